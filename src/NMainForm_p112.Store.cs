/*
 * Copies the settings a user picks for one numbered tile into the matching row of dataGridView1,
 * then refreshes the tile captions. savetemp reads the serial-port combos, relay, key, timing and
 * text boxes, and turns each choice into a short hex-style string stored in a fixed grid column.
 * Three dash-separated byte lists (metroTextBox1, metroTextBox7, metroTextBox8) are split into the
 * column ranges that start at 13, 61 and 79, and their counts go into TXTID, RXTID and RXTID2.
 * Each check that fails returns at once, so grid writes made before that point stay in place. At
 * the end the method only prepares saveFileDialog1; this method writes nothing to disk.
 */
using System;
using System.Drawing.Text;
using MetroFramework;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using MetroFramework.Forms;
using System.Net.NetworkInformation;
using System.DirectoryServices;
using Microsoft.Win32;
using MetroFramework.Controls;
using System.Security.Principal;
using System.Security.AccessControl;
namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {
        /// <summary>
        /// Grid row SelectTile and the tile control with the same number are both updated, so the
        /// row index doubles as the tile number. The shared setting columns 7 and 9 go to rows 1 to
        /// 63, and column 115 goes only to row 1.
        /// </summary>
        public void savetemp(int defaultmetro)
        {
            // It stays empty unless the transmit text is longer than two characters. In that case
            // it holds the dash-separated parts of that text.
            string[] array = new string[0];
            // This is the same text that is checked by length further down. Both reads happen with
            // no user input in between, so they see the same value.
            string text = metroTextBox1.Text;
            // SelectTile is a field, not a local, so its value stays set after the method returns.
            // Every grid write below uses it as the row index.
            SelectTile = defaultmetro;
            // Both labels are cleared first. lblT1status is then empty unless the transmit-parse
            // catch block sets it, and the check before the receive steps relies on that.
            label1.Text = "";
            lblT1status.Text = "";
            // A value of 0 means no tile is selected. The method stops here before any grid or
            // tile change.
            if (defaultmetro == 0)
            {
                label1.Text = "請選取按鈕後再儲存";
                return;
            }
            // With no label text, the tile caption is just its number. Numbers 43 to 60 and above
            // 69 match no case, so no caption changes, but the grid row with that index is still
            // written below.
            if (metroTextBox5.Text == "")
            {
                switch (SelectTile)
                {
                    case 1:
                        // ToUpper has no effect on a string of digits, so tile 7 gets the caption
                        // "7".
                        metroTile1.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 2:
                        metroTile2.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 3:
                        metroTile3.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 4:
                        metroTile4.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 5:
                        metroTile5.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 6:
                        metroTile6.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 7:
                        metroTile7.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 8:
                        metroTile8.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 9:
                        metroTile9.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 10:
                        metroTile10.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 11:
                        metroTile11.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 12:
                        metroTile12.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 13:
                        metroTile13.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 14:
                        metroTile14.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 15:
                        metroTile15.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 16:
                        metroTile16.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 17:
                        metroTile17.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 18:
                        metroTile18.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 19:
                        metroTile19.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 20:
                        metroTile20.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 21:
                        metroTile21.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 22:
                        metroTile22.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 23:
                        metroTile23.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 24:
                        metroTile24.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 25:
                        metroTile25.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 26:
                        metroTile26.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 27:
                        metroTile27.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 28:
                        metroTile28.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 29:
                        metroTile29.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 30:
                        metroTile30.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 31:
                        metroTile31.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 32:
                        metroTile32.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 33:
                        metroTile33.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 34:
                        metroTile34.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 35:
                        metroTile35.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 36:
                        metroTile36.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 37:
                        metroTile37.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 38:
                        metroTile38.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 39:
                        metroTile39.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 40:
                        metroTile40.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 41:
                        metroTile41.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 42:
                        metroTile42.Text = SelectTile.ToString().ToUpper();
                        break;
                    // The tile numbers jump from 42 to 61. Tiles 61 to 69 get captions here, but
                    // the strparser refresh further down covers only tiles 1 to 42.
                    case 61:
                        metroTile61.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 62:
                        metroTile62.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 63:
                        metroTile63.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 64:
                        metroTile64.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 65:
                        metroTile65.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 66:
                        metroTile66.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 67:
                        metroTile67.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 68:
                        metroTile68.Text = SelectTile.ToString().ToUpper();
                        break;
                    case 69:
                        metroTile69.Text = SelectTile.ToString().ToUpper();
                        break;
                }
            }
            // With label text, the caption is the number, a hyphen and the label, so tile 5 with
            // "ab" shows "5-ab".
            if (metroTextBox5.Text != "")
            {
                switch (SelectTile)
                {
                    case 1:
                        // Only tile 1 upper-cases its combined caption, so label "ab" gives
                        // "1-AB". The other tiles keep the label's case. Captions for tiles 1 to
                        // 42 are rebuilt later by strparser if the receive steps succeed.
                        metroTile1.Text = (SelectTile + "-" + metroTextBox5.Text).ToUpper();
                        break;
                    case 2:
                        metroTile2.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 3:
                        metroTile3.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 4:
                        metroTile4.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 5:
                        metroTile5.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 6:
                        metroTile6.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 7:
                        metroTile7.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 8:
                        metroTile8.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 9:
                        metroTile9.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 10:
                        metroTile10.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 11:
                        metroTile11.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 12:
                        metroTile12.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 13:
                        metroTile13.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 14:
                        metroTile14.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 15:
                        metroTile15.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 16:
                        metroTile16.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 17:
                        metroTile17.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 18:
                        metroTile18.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 19:
                        metroTile19.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 20:
                        metroTile20.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 21:
                        metroTile21.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 22:
                        metroTile22.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 23:
                        metroTile23.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 24:
                        metroTile24.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 25:
                        metroTile25.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 26:
                        metroTile26.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 27:
                        metroTile27.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 28:
                        metroTile28.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 29:
                        metroTile29.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 30:
                        metroTile30.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 31:
                        metroTile31.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 32:
                        metroTile32.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 33:
                        metroTile33.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 34:
                        metroTile34.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 35:
                        metroTile35.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 36:
                        metroTile36.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 37:
                        metroTile37.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 38:
                        metroTile38.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 39:
                        metroTile39.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 40:
                        metroTile40.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 41:
                        metroTile41.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 42:
                        metroTile42.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 61:
                        metroTile61.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 62:
                        metroTile62.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 63:
                        metroTile63.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 64:
                        metroTile64.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 65:
                        metroTile65.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 66:
                        metroTile66.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 67:
                        metroTile67.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 68:
                        metroTile68.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                    case 69:
                        metroTile69.Text = SelectTile + "-" + metroTextBox5.Text;
                        break;
                }
            }
            // Maps the baud-rate text to a four-character binary code, for example 9600 to "0101".
            // Text that matches no case leaves the code empty, which makes the combined bit string
            // shorter. SelectedItem must be set, because calling ToString on a null item throws.
            string text2 = "";
            switch (SelBaudrate.SelectedItem.ToString())
            {
                case "1200":
                    text2 = "0000";
                    break;
                case "1800":
                    text2 = "0001";
                    break;
                case "2400":
                    text2 = "0010";
                    break;
                case "4800":
                    text2 = "0011";
                    break;
                case "7200":
                    text2 = "0100";
                    break;
                case "9600":
                    text2 = "0101";
                    break;
                case "14400":
                    text2 = "0110";
                    break;
                case "19200":
                    text2 = "0111";
                    break;
                case "38400":
                    text2 = "1000";
                    break;
            }
            // Parity becomes two binary characters. None, Odd and Even use three of the four
            // two-bit patterns.
            string text3 = "";
            switch (SelsParity.SelectedItem.ToString())
            {
                case "None":
                    text3 = "00";
                    break;
                case "Odd":
                    text3 = "10";
                    break;
                case "Even":
                    text3 = "11";
                    break;
            }
            // The data-bit width becomes a single binary character: "0" for 8 bits and "1" for 7
            // bits.
            string text4 = "";
            switch (selDatabits.SelectedItem.ToString())
            {
                case "8 bits":
                    text4 = "0";
                    break;
                case "7 bits":
                    text4 = "1";
                    break;
            }
            // The stop-bit choice becomes one binary character. One stop bit gives "1", and two
            // give "0".
            string text5 = "";
            switch (SelStop.SelectedItem.ToString())
            {
                case "1 bit":
                    text5 = "1";
                    break;
                case "2 bits":
                    text5 = "0";
                    break;
            }
            // The order is baud, stop, data, parity, which makes eight characters. For example,
            // 9600 with 1 stop bit, 8 data bits and no parity gives "0101" + "1" + "0" + "00" =
            // "01011000".
            string str = text2 + text5 + text4 + text3;
            // The eight-character bit string is passed to BinaryStringToHexString. Its result is
            // stored unchanged.
            string obj = BinaryStringToHexString(str);
            // The serial setting is shared, so it is written to column 7 of rows 1 to 63, not only
            // to the selected row. Row 0 is left alone, and the grid must have at least 64 rows or
            // the indexer throws.
            for (int i = 1; i < 64; i++)
            {
                dataGridView1.Rows[i].Cells[7].Value = obj;
            }
            // Column 10 of the selected row records checkBox1: "03" when checked and "00" when
            // not.
            if (checkBox1.Checked)
            {
                dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
            }
            else
            {
                dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
            }
            // Column 8 receives a two-character relay code. Relay text that matches none of the
            // cases keeps the starting value "FF", the same as "None".
            string obj2 = "FF";
            switch (cmbrelay.SelectedItem.ToString())
            {
                case "None":
                    obj2 = "FF";
                    break;
                case "1 ON":
                    obj2 = "01";
                    break;
                case "1 OFF":
                    obj2 = "02";
                    break;
                case "2 ON":
                    obj2 = "03";
                    break;
                case "2 OFF":
                    obj2 = "04";
                    break;
                case "1 ON 2 OFF":
                    obj2 = "05";
                    break;
                case "1 OFF 2 ON":
                    obj2 = "06";
                    break;
                case "ALL ON":
                    obj2 = "07";
                    break;
                case "ALL OFF":
                    obj2 = "08";
                    break;

            }
            // This value is already in upper case, so ToUpper leaves it unchanged.
            dataGridView1.Rows[SelectTile].Cells[8].Value = obj2.ToUpper();
            // Like the serial code, column 9 is set to "01" for rows 1 to 63, whichever tile is
            // selected.
            for (int j = 1; j < 64; j++)
            {
                dataGridView1.Rows[j].Cells[9].Value = "01";
            }
            // Keybtn's first entry gives "FF", and any other selected index, including -1 when
            // nothing is selected, gives "01".
            string obj3 = (Keybtn.SelectedIndex == 0) ? "FF" : "01";
            dataGridView1.Rows[SelectTile].Cells[110].Value = obj3.ToUpper();
            // These three fixed values are written to columns 112, 113 and 114 of the selected row
            // at every save.
            string text6 = "00";
            string text7 = "00";
            string text8 = "00";
            dataGridView1.Rows[SelectTile].Cells[112].Value = text6.ToUpper();
            dataGridView1.Rows[SelectTile].Cells[113].Value = text7.ToUpper();
            dataGridView1.Rows[SelectTile].Cells[114].Value = text8.ToUpper();
            // A track-bar value of 0 gives "FF". Any other value is passed to transsixteen, and
            // column 96 further down stores that result through addzero.
            string text9 = (metroTrackBar1.Value.ToString() == "0") ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
            // These combos take decimal text that is turned into lowercase hex, for example "12"
            // becomes "c", and is upper-cased when stored. Empty text gives FF. Text that is not
            // numeric shows a message and ends the save here.
            string text10, text11, text12, text13;
            // Only a FormatException from these conversions is handled here. When it returns, the
            // relay, key and serial columns written above keep their new values.
            try
            {
                text10 = (comboBox2.Text == "") ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                text11 = (comboBox3.Text == "") ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
                text12 = (comboBox4.Text == "") ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                text13 = (comboBox5.Text == "") ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
            }
            catch (FormatException)
            {
                // The message is shown in a modal box, not in label1, and the method ends before
                // columns 96, 99 and 106 are touched.
                System.Windows.Forms.MessageBox.Show("輸入字串格式錯誤");
                return;
            }
            // comboBox1.Text is read as typed. "None" gives "FF", "1S" to "3S" give "01" to "03",
            // and any other text keeps the starting "00".
            string text14 = "00";
            switch (comboBox1.Text)
            {
                case "None":
                    text14 = "FF";
                    break;
                case "1S":
                    text14 = "01";
                    break;
                case "2S":
                    text14 = "02";
                    break;
                case "3S":
                    text14 = "03";
                    break;
            }
            // text15 is a plain copy of text14. Column 106 below stores it in upper case.
            string text15 = text14;
            // Column 96 is forced to "00" only when checkBox4 is checked and metroLabel15 shows
            // exactly "0s". Otherwise it gets the track-bar code, which is "FF" when the bar is at
            // 0.
            if (checkBox4.Checked && metroLabel15.Text == "0s")
            {
                dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
            }
            else
            {
                dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(text9.ToUpper());
            }
            // Column 106 holds the timing code, and column 99 holds comboBox2's converted value,
            // which is "FF" when the box is empty.
            dataGridView1.Rows[SelectTile].Cells[106].Value = text15.ToUpper();
            dataGridView1.Rows[SelectTile].Cells[99].Value = text10.ToUpper();
            int length = text.Length;
            int length2 = metroTextBox1.Text.Length;
            // With fewer than two characters, only column 13 is reset. TXTID is set to 0, so
            // column 12 is rebuilt as FF further down. Columns 14 to 59 keep their previous values.
            if (metroTextBox1.Text.Length < 2)
            {
                TXTID.Text = "0";
                dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
            }
            else if (metroTextBox1.Text.Length == 2)
            {
                TXTID.Text = "1";
                dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                dataGridView1.Rows[SelectTile].Cells[13].Value = metroTextBox1.Text;
            }
            else
            {
                // Any exception in this block, from the split or from the helpers, lands in the
                // catch below. That catch reports a format error and ends the method.
                try
                {
                    // RemoveEmptyEntries drops empty pieces, so "01--02-" splits into two parts,
                    // and a leading or trailing dash adds nothing to the count.
                    array = text.Split(new char[]
					{
						'-'
					}, StringSplitOptions.RemoveEmptyEntries);
                    int num = array.Length;
                    // Reading the second part requires at least two parts. A text such as "ABC"
                    // with no dash throws IndexOutOfRangeException here and goes to the catch
                    // block.
                    string a = array[1];
                    // The count includes every part, even those past the 47 that fit in columns 13
                    // to 59.
                    TXTID.Text = array.Length.ToString();
                    dataGridView1.Rows[SelectTile].Cells[12].Value = addzero(transsixteen(array.Length)).ToUpper();
                    // Columns 13 to 59 are all reset to "FF" before filling. A shorter byte list
                    // therefore leaves "FF" where an earlier, longer list had bytes.
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[14].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[15].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[16].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[17].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[18].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[19].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[20].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[21].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[22].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[23].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[24].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[25].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[26].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[27].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[28].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[29].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[30].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[31].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[32].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[33].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[34].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[35].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[36].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[37].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[38].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[39].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[40].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[41].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[42].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[43].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[44].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[45].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[46].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[47].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[48].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[49].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[50].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[51].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[52].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[53].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[54].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[55].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[56].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[57].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[58].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[59].Value = "FF";
                    // Part k goes to column 13 + k, up to k = 46 (column 59). For "01-02-03",
                    // columns 13, 14 and 15 get the upper-cased parts through addzero, and columns
                    // 16 to 59 stay "FF".
                    for (int k = 0; k < num; k++)
                    {
                        if (k == 0)
                        {
                            dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 1)
                        {
                            dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 2)
                        {
                            dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 3)
                        {
                            dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 4)
                        {
                            dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 5)
                        {
                            dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 6)
                        {
                            dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 7)
                        {
                            dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 8)
                        {
                            dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 9)
                        {
                            dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 10)
                        {
                            dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 11)
                        {
                            dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 12)
                        {
                            dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 13)
                        {
                            dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 14)
                        {
                            dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 15)
                        {
                            dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 16)
                        {
                            dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 17)
                        {
                            dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 18)
                        {
                            dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 19)
                        {
                            dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 20)
                        {
                            dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 21)
                        {
                            dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 22)
                        {
                            dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 23)
                        {
                            dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 24)
                        {
                            dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 25)
                        {
                            dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 26)
                        {
                            dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 27)
                        {
                            dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 28)
                        {
                            dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 29)
                        {
                            dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 30)
                        {
                            dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 31)
                        {
                            dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 32)
                        {
                            dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 33)
                        {
                            dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 34)
                        {
                            dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 35)
                        {
                            dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 36)
                        {
                            dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 37)
                        {
                            dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 38)
                        {
                            dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 39)
                        {
                            dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 40)
                        {
                            dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 41)
                        {
                            dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 42)
                        {
                            dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 43)
                        {
                            dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 44)
                        {
                            dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 45)
                        {
                            dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(array[k].ToUpper());
                        }
                        if (k == 46)
                        {
                            dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(array[k].ToUpper());
                        }
                    }
                }
                catch
                {
                    // This is the only place in the method that sets lblT1status. The method then
                    // returns, so the receive steps are never reached after a transmit parse
                    // error.
                    System.Windows.Forms.MessageBox.Show("輸入字串格式錯誤");
                    // returnTileTX gets the tile number as passed in. It runs before lblT1status
                    // is made visible.
                    returnTileTX(defaultmetro);
                    // lblT1status keeps the tile number after this return until the next call
                    // clears it at the start.
                    lblT1status.Visible = true;
                    lblT1status.Text = defaultmetro.ToString();
                    return;
                }
            }
            // lblT1status was cleared at the start, and the only step in this method that sets it
            // returns before this point. The block is therefore entered whenever execution reaches
            // it.
            if (lblT1status.Text == "")
            {
                string text16 = metroTextBox7.Text;
                // The first receive list is split on '-' with empty pieces dropped, the same way
                // as the transmit list.
                string[] array2 = text16.Split(new char[]
				{
					'-'
				}, StringSplitOptions.RemoveEmptyEntries);
                // More than 15 parts is rejected with a message in label1, and focus moves to
                // RXTID. By this point the tile caption and the transmit columns are already
                // written.
                if (array2.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();
                    return;
                }
                int num2 = array2.Length;
                RXTID.Text = array2.Length.ToString();
                try
                {
                    // Columns 61 to 75 are reset to "FF" first. Fewer parts therefore leave "FF"
                    // in the trailing positions, not older bytes.
                    dataGridView1.Rows[SelectTile].Cells[61].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[62].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[63].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[64].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[65].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[66].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[67].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[68].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[69].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[70].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[71].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[72].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[73].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[74].Value = "FF";
                    dataGridView1.Rows[SelectTile].Cells[75].Value = "FF";
                    // Part l goes to column 61 + l. Because of the earlier limit of 15, l is at
                    // most 14 (column 75). For "A1-B2", columns 61 and 62 get the upper-cased
                    // parts through addzero.
                    for (int l = 0; l < num2; l++)
                    {
                        if (l == 0)
                        {
                            dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 1)
                        {
                            dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 2)
                        {
                            dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 3)
                        {
                            dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 4)
                        {
                            dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 5)
                        {
                            dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 6)
                        {
                            dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 7)
                        {
                            dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 8)
                        {
                            dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 9)
                        {
                            dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 10)
                        {
                            dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 11)
                        {
                            dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 12)
                        {
                            dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 13)
                        {
                            dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(array2[l].ToUpper());
                        }
                        if (l == 14)
                        {
                            dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(array2[l].ToUpper());
                        }
                    }
                    // Column 119 gets the label text, or "OK" if transmit text or a relay action
                    // other than the first entry is set. If none applies, the column keeps its old
                    // value.
                    if (metroTextBox5.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                    }
                    else if (metroTextBox1.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                    }
                    else if (cmbrelay.SelectedIndex != 0)
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                    }
                    // After the row is updated, tiles 1 to 42 get their captions from strparser by
                    // number. This replaces the captions set by the switch at the top of the
                    // method.
                    metroTile1.Text = strparser(1);
                    metroTile2.Text = strparser(2);
                    metroTile3.Text = strparser(3);
                    metroTile4.Text = strparser(4);
                    metroTile5.Text = strparser(5);
                    metroTile6.Text = strparser(6);
                    metroTile7.Text = strparser(7);
                    metroTile8.Text = strparser(8);
                    metroTile9.Text = strparser(9);
                    metroTile10.Text = strparser(10);
                    metroTile11.Text = strparser(11);
                    metroTile12.Text = strparser(12);
                    metroTile13.Text = strparser(13);
                    metroTile14.Text = strparser(14);
                    metroTile15.Text = strparser(15);
                    metroTile16.Text = strparser(16);
                    metroTile17.Text = strparser(17);
                    metroTile18.Text = strparser(18);
                    metroTile19.Text = strparser(19);
                    metroTile20.Text = strparser(20);
                    metroTile21.Text = strparser(21);
                    metroTile22.Text = strparser(22);
                    metroTile23.Text = strparser(23);
                    metroTile24.Text = strparser(24);
                    metroTile25.Text = strparser(25);
                    metroTile26.Text = strparser(26);
                    metroTile27.Text = strparser(27);
                    metroTile28.Text = strparser(28);
                    metroTile29.Text = strparser(29);
                    metroTile30.Text = strparser(30);
                    metroTile31.Text = strparser(31);
                    metroTile32.Text = strparser(32);
                    metroTile33.Text = strparser(33);
                    metroTile34.Text = strparser(34);
                    metroTile35.Text = strparser(35);
                    metroTile36.Text = strparser(36);
                    metroTile37.Text = strparser(37);
                    metroTile38.Text = strparser(38);
                    metroTile39.Text = strparser(39);
                    metroTile40.Text = strparser(40);
                    metroTile41.Text = strparser(41);
                    metroTile42.Text = strparser(42);
                }
                catch
                {
                    // Any exception in the first receive block ends the method without a message.
                    // Columns already written keep their values, and lblT1status stays empty.
                    return;
                }
                string text17 = metroTextBox8.Text;
                // The second receive list is split the same way and checked against the same
                // 15-part limit.
                string[] array3 = text17.Split(new char[]
				{
					'-'
				}, StringSplitOptions.RemoveEmptyEntries);
                // A rejected second list leaves the first receive columns and the refreshed
                // captions in place. The counts, columns 116 to 122, column 12 and the file name
                // are not updated.
                if (array3.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID2.Focus();
                    return;
                }
                int num3 = array3.Length;
                RXTID2.Text = array3.Length.ToString();
                try
                {
                    // Part m goes to column 79 + m. These columns are not reset to "FF"
                    // beforehand, so when fewer parts are given, columns past the new count keep
                    // whatever they held before.
                    for (int m = 0; m < num3; m++)
                    {
                        if (m == 0)
                        {
                            dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 1)
                        {
                            dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 2)
                        {
                            dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 3)
                        {
                            dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 4)
                        {
                            dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 5)
                        {
                            dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 6)
                        {
                            dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 7)
                        {
                            dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 8)
                        {
                            dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 9)
                        {
                            dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 10)
                        {
                            dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 11)
                        {
                            dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 12)
                        {
                            dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 13)
                        {
                            dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 14)
                        {
                            dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(array3[m].ToUpper());
                        }
                        if (m == 15)
                        {
                            dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(array3[m].ToUpper());
                        }
                    }
                    // This repeats the column 119 choice and the caption refresh from the first
                    // receive block, with the same inputs.
                    if (metroTextBox5.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                    }
                    else if (metroTextBox1.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                    }
                    else if (cmbrelay.SelectedIndex != 0)
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                    }

                    metroTile1.Text = strparser(1);
                    metroTile2.Text = strparser(2);
                    metroTile3.Text = strparser(3);
                    metroTile4.Text = strparser(4);
                    metroTile5.Text = strparser(5);
                    metroTile6.Text = strparser(6);
                    metroTile7.Text = strparser(7);
                    metroTile8.Text = strparser(8);
                    metroTile9.Text = strparser(9);
                    metroTile10.Text = strparser(10);
                    metroTile11.Text = strparser(11);
                    metroTile12.Text = strparser(12);
                    metroTile13.Text = strparser(13);
                    metroTile14.Text = strparser(14);
                    metroTile15.Text = strparser(15);
                    metroTile16.Text = strparser(16);
                    metroTile17.Text = strparser(17);
                    metroTile18.Text = strparser(18);
                    metroTile19.Text = strparser(19);
                    metroTile20.Text = strparser(20);
                    metroTile21.Text = strparser(21);
                    metroTile22.Text = strparser(22);
                    metroTile23.Text = strparser(23);
                    metroTile24.Text = strparser(24);
                    metroTile25.Text = strparser(25);
                    metroTile26.Text = strparser(26);
                    metroTile27.Text = strparser(27);
                    metroTile28.Text = strparser(28);
                    metroTile29.Text = strparser(29);
                    metroTile30.Text = strparser(30);
                    metroTile31.Text = strparser(31);
                    metroTile32.Text = strparser(32);
                    metroTile33.Text = strparser(33);
                    metroTile34.Text = strparser(34);
                    metroTile35.Text = strparser(35);
                    metroTile36.Text = strparser(36);
                    metroTile37.Text = strparser(37);
                    metroTile38.Text = strparser(38);
                    metroTile39.Text = strparser(39);
                    metroTile40.Text = strparser(40);
                    metroTile41.Text = strparser(41);
                    metroTile42.Text = strparser(42);

                    // Column 120 stores the track-bar value as decimal text, such as "12", when
                    // checkBox4 is checked. Otherwise it stores "0". Column 96 held the converted
                    // form.
                    if (checkBox4.Checked)
                    {
                        dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                    }
                    else
                    {
                        dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                    }
                    // Column 121 records metroCheckBox1 as "1" or "0".
                    if (metroCheckBox1.Checked)
                    {
                        dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                    }
                    else
                    {
                        dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                    }
                    // Every pass of this loop writes the same value. The loop runs at least once,
                    // so column 115 is written even when the second receive code is empty.
                    for (int n = 0; n < Math.Max(num3, 1); n++)
                    {
                        if (metroComboBox1.SelectedIndex == 0)
                        {
                            // Column 115 is written to row 1, not to the selected row. Metro combo
                            // index 0 gives "88" and index 1 gives "98". Any other index except 2
                            // leaves the cell unchanged.
                            dataGridView1.Rows[1].Cells[115].Value = "88";
                        }
                        if (metroComboBox1.SelectedIndex == 1)
                        {

                            dataGridView1.Rows[1].Cells[115].Value = "98";
                        }
                        // With index 2, the value comes from metroComboBox2's index 0 to 7, from
                        // "112_1x1" to "112_3x4". Any other index leaves the cell unchanged.
                        if (metroComboBox1.SelectedIndex == 2)
                        {
                            if (metroComboBox2.SelectedIndex == 0)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_1x1";
                            }
                            if (metroComboBox2.SelectedIndex == 1)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_1x2";
                            }
                            if (metroComboBox2.SelectedIndex == 2)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_1x3";
                            }
                            if (metroComboBox2.SelectedIndex == 3)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_2x2";
                            }
                            if (metroComboBox2.SelectedIndex == 4)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_2x3";
                            }
                            if (metroComboBox2.SelectedIndex == 5)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_2x4";
                            }
                            if (metroComboBox2.SelectedIndex == 6)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_3x3";
                            }
                            if (metroComboBox2.SelectedIndex == 7)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_3x4";
                            }
                        }

                    }
                    // These count strings are read after both receive parses, so each one reflects
                    // the last successful split.
                    string text18 = TXTID.Text;
                    string text19 = RXTID.Text;
                    string text20 = RXTID2.Text;

                    // A count of "0" becomes "FF". Any other count goes through transsixteen and
                    // addzero. For the two-character case, TXTID "1" replaces the "01" stored
                    // earlier with the converted value of 1.
                    dataGridView1.Rows[SelectTile].Cells[12].Value = (TXTID.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                    // Column 60 stores the first receive count in the same way. An empty
                    // metroTextBox7 gives RXTID "0" and so "FF".
                    dataGridView1.Rows[SelectTile].Cells[60].Value = (RXTID.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                    // Column 78 stores the second receive count. An empty metroTextBox8 gives
                    // "FF", even though columns 79 to 93 may still hold earlier bytes.
                    dataGridView1.Rows[SelectTile].Cells[78].Value = (RXTID2.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
                    // Columns 116 to 118 keep the three counts as plain decimal text, next to the
                    // converted forms in columns 12, 60 and 78.
                    dataGridView1.Rows[SelectTile].Cells[116].Value = text18.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[117].Value = text19.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[118].Value = text20.ToUpper();
                    // The converted values of comboBox3 to comboBox5, read near the top, are
                    // stored only now, after both receive parses have succeeded.
                    dataGridView1.Rows[SelectTile].Cells[77].Value = text11.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[95].Value = text12.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[97].Value = text13.ToUpper();
                    // The note text is stored exactly as typed in column 122.
                    dataGridView1.Rows[SelectTile].Cells[122].Value = txtnote.Text;
                }
                catch
                {
                    // Exceptions from the second receive block, including Convert.ToInt32 on the
                    // count labels, end the method silently.
                    return;
                }
                // Only a form whose FileName is "Template.DAT" opens the save dialog, with this
                // form as owner. The dialog result is not acted on here.
                if (FileName == "Template.DAT")
                {
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                    }
                }
                else
                {
                    // Other file names are copied into the dialog's FileName so that it holds the
                    // current name.
                    saveFileDialog1.FileName = FileName;
                }
            }
            // Reached only after a complete pass. Early returns skip this line, and after a
            // transmit parse error lblT1status keeps showing the tile number.
            lblT1status.Text = "";
        }
    }
}
