/*
 * Takes the number of a button (tile) on a MetroFramework form, checks the entry fields, and saves
 * that button's settings as hex text into the matching row of dataGridView1. It labels the tile,
 * packs the serial baud rate, stop bits, data bits and parity into one eight-bit value, then
 * stores the relay, key, picture, TX, RX and RX2 byte fields. The TX, RX and RX2 byte counts pass
 * through the TXTID, RXTID and RXTID2 text boxes and are turned into count cells near the end.
 * Tile captions are then rebuilt through strparser, and the save name is set up last. SelectTile
 * and the lblT1status failure mark are form state shared across calls.
 */
using Newtonsoft.Json;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class Multi_9821 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Row index in dataGridView1 equals the button number, so button 61 writes row 61. The
        /// grid must have more rows than the largest number passed in and at least 122 columns,
        /// since column 121 is the highest one written. An early return can leave the row half
        /// written, because cells are set step by step and nothing is rolled back.
        /// </summary>
        public void savetemp(int defaultmetro)
        {
            // Holds the last TX part written. It is only used inside the TX loop below.
            String text = "";
            // Starts as an empty array and is replaced by the split result. It is not read if the
            // TX text has two or fewer characters.
            string[] myArray = new string[] { };
            // Reads the TX entry once for splitting. The length checks further down read
            // metroTextBox1.Text again, which gives the same text during this call.
            string xDESC = metroTextBox1.Text;
            // SelectTile is stored on the form before any check, so it keeps the new number even
            // when the call stops early, including when the number is zero.
            SelectTile = defaultmetro;
            label1.Text = "";
            // Clearing the failure mark here lets a call after a failed TX parse reach the RX
            // block again. A mark left by the last call would otherwise stay on screen.
            lblT1status.Text = "";
            // Zero means no button was picked. The method then only shows a prompt in label1 and
            // changes no tile or grid cell.
            if(defaultmetro==0)
            {
                label1.Text = "請選取按鈕後再儲存";
            }
            else
            {
                // picCheck is only a throwaway out target for the four parse checks.
                int picCheck;
                // Each picture box may be empty, or it must parse as an int. int.TryParse and the
                // later Convert.ToInt32 accept the same forms, including a sign and surrounding
                // spaces, and both refuse values outside int range. A value that passes here
                // therefore cannot make the hex conversion below throw. For example, "12a" is
                // refused here, while "200" and "" pass.
                if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out picCheck))
                    || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out picCheck))
                    || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out picCheck))
                    || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out picCheck)))
                {
                    // The return comes before any tile caption or grid cell is written, so a bad
                    // picture value leaves the whole form as it was, apart from SelectTile and the
                    // cleared labels.
                    MessageBox.Show("輸入字串格式錯誤");
                    return;
                }
                // With no suffix text, the caption is just the button number. This if and the one
                // below test opposite conditions, so exactly one of them runs.
                if (metroTextBox5.Text == "")
                {

                    // Only buttons 1 to 42 and 61 to 69 have a case here. Any other number changes
                    // no caption but still goes on to write its grid row.
                    switch (SelectTile)
                    {
                        case 1:
                            // ToUpper has no effect on a string of digits, so tile 1 shows "1"
                            // like the others show their number.
                            metroTile1.Text = SelectTile.ToString().ToUpper(); break;
                        case 2:
                            metroTile2.Text = SelectTile.ToString(); break;
                        case 3:
                            metroTile3.Text = SelectTile.ToString(); break;
                        case 4:
                            metroTile4.Text = SelectTile.ToString(); break;
                        case 5:
                            metroTile5.Text = SelectTile.ToString(); break;
                        case 6:
                            metroTile6.Text = SelectTile.ToString(); break;
                        case 7:
                            metroTile7.Text = SelectTile.ToString(); break;
                        case 8:
                            metroTile8.Text = SelectTile.ToString(); break;
                        case 9:
                            metroTile9.Text = SelectTile.ToString(); break;
                        case 10:
                            metroTile10.Text = SelectTile.ToString(); break;
                        case 11:
                            metroTile11.Text = SelectTile.ToString(); break;
                        case 12:
                            metroTile12.Text = SelectTile.ToString(); break;
                        case 13:
                            metroTile13.Text = SelectTile.ToString(); break;
                        case 14:
                            metroTile14.Text = SelectTile.ToString(); break;
                        case 15:
                            metroTile15.Text = SelectTile.ToString(); break;
                        case 16:
                            metroTile16.Text = SelectTile.ToString(); break;
                        case 17:
                            metroTile17.Text = SelectTile.ToString(); break;
                        case 18:
                            metroTile18.Text = SelectTile.ToString(); break;
                        case 19:
                            metroTile19.Text = SelectTile.ToString(); break;
                        case 20:
                            metroTile20.Text = SelectTile.ToString(); break;
                        case 21:
                            metroTile21.Text = SelectTile.ToString(); break;
                        case 22:
                            metroTile22.Text = SelectTile.ToString(); break;
                        case 23:
                            metroTile23.Text = SelectTile.ToString(); break;
                        case 24:
                            metroTile24.Text = SelectTile.ToString(); break;
                        case 25:
                            metroTile25.Text = SelectTile.ToString(); break;
                        case 26:
                            metroTile26.Text = SelectTile.ToString(); break;
                        case 27:
                            metroTile27.Text = SelectTile.ToString(); break;
                        case 28:
                            metroTile28.Text = SelectTile.ToString(); break;
                        case 29:
                            metroTile29.Text = SelectTile.ToString(); break;
                        case 30:
                            metroTile30.Text = SelectTile.ToString(); break;
                        case 31:
                            metroTile31.Text = SelectTile.ToString(); break;
                        case 32:
                            metroTile32.Text = SelectTile.ToString(); break;
                        case 33:
                            metroTile33.Text = SelectTile.ToString(); break;
                        case 34:
                            metroTile34.Text = SelectTile.ToString(); break;
                        case 35:
                            metroTile35.Text = SelectTile.ToString(); break;
                        case 36:
                            metroTile36.Text = SelectTile.ToString(); break;
                        case 37:
                            metroTile37.Text = SelectTile.ToString(); break;
                        case 38:
                            metroTile38.Text = SelectTile.ToString(); break;
                        case 39:
                            metroTile39.Text = SelectTile.ToString(); break;
                        case 40:
                            metroTile40.Text = SelectTile.ToString(); break;
                        case 41:
                            metroTile41.Text = SelectTile.ToString(); break;
                        case 42:
                            metroTile42.Text = SelectTile.ToString(); break;
                        case 61:
                            metroTile61.Text = SelectTile.ToString(); break;
                        case 62:
                            metroTile62.Text = SelectTile.ToString(); break;
                        case 63:
                            metroTile63.Text = SelectTile.ToString(); break;
                        case 64:
                            metroTile64.Text = SelectTile.ToString(); break;
                        case 65:
                            metroTile65.Text = SelectTile.ToString(); break;
                        case 66:
                            metroTile66.Text = SelectTile.ToString(); break;
                        case 67:
                            metroTile67.Text = SelectTile.ToString(); break;
                        case 68:
                            metroTile68.Text = SelectTile.ToString(); break;
                        case 69:
                            metroTile69.Text = SelectTile.ToString(); break;
                    }
                }
                // With suffix text, the caption becomes number, dash, suffix. For example, button
                // 7 with "ab" shows "7-ab".
                if (metroTextBox5.Text != "")
                {
                    switch (SelectTile)
                    {
                        case 1:
                            metroTile1.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            // Only tile 1 is upper-cased, so button 1 with "ab" shows "1-AB",
                            // while every other tile keeps the suffix as typed.
                            metroTile1.Text = metroTile1.Text.ToUpper();
                            break;
                        case 2:
                            metroTile2.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 3:
                            metroTile3.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 4:
                            metroTile4.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 5:
                            metroTile5.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 6:
                            metroTile6.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 7:
                            metroTile7.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 8:
                            metroTile8.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 9:
                            metroTile9.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 10:
                            metroTile10.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 11:
                            metroTile11.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 12:
                            metroTile12.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 13:
                            metroTile13.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 14:
                            metroTile14.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 15:
                            metroTile15.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 16:
                            metroTile16.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 17:
                            metroTile17.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 18:
                            metroTile18.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 19:
                            metroTile19.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 20:
                            metroTile20.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 21:
                            metroTile21.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 22:
                            metroTile22.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 23:
                            metroTile23.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 24:
                            metroTile24.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 25:
                            metroTile25.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 26:
                            metroTile26.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 27:
                            metroTile27.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 28:
                            metroTile28.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 29:
                            metroTile29.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 30:
                            metroTile30.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 31:
                            metroTile31.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 32:
                            metroTile32.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 33:
                            metroTile33.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 34:
                            metroTile34.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 35:
                            metroTile35.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 36:
                            metroTile36.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 37:
                            metroTile37.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 38:
                            metroTile38.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 39:
                            metroTile39.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 40:
                            metroTile40.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 41:
                            metroTile41.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 42:
                            metroTile42.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 61:
                            metroTile61.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 62:
                            metroTile62.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 63:
                            metroTile63.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 64:
                            metroTile64.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 65:
                            metroTile65.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 66:
                            metroTile66.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 67:
                            metroTile67.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 68:
                            metroTile68.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                        case 69:
                            metroTile69.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    }
                }
                // SelectedItem.ToString() is called directly, so SelBaudrate, SelsParity,
                // selDatabits, SelStop and cmbrelay each need a selected item when this runs. A
                // rate not in the list leaves the four-bit part empty.
                String xBaurdrate = SelBaudrate.SelectedItem.ToString();
                String Baurdratecmd = "";
                switch (xBaurdrate)
                {
                    // The nine listed rates map to four-bit codes in rising order, from 0000 for
                    // 1200 up to 1000 for 38400.
                    case "1200": Baurdratecmd = "0000"; break;
                    case "1800": Baurdratecmd = "0001"; break;
                    case "2400": Baurdratecmd = "0010"; break;
                    case "4800": Baurdratecmd = "0011"; break;
                    case "7200": Baurdratecmd = "0100"; break;
                    case "9600": Baurdratecmd = "0101"; break;
                    case "14400": Baurdratecmd = "0110"; break;
                    case "19200": Baurdratecmd = "0111"; break;
                    case "38400": Baurdratecmd = "1000"; break;
                }
                // Parity takes two bits: None is 00, Odd is 10 and Even is 11. Any other text
                // leaves the part empty.
                String BaurdratecmdParity = "";
                String parity = SelsParity.SelectedItem.ToString();
                switch (parity)
                {
                    case "None": BaurdratecmdParity = "00"; break;
                    case "Odd": BaurdratecmdParity = "10"; break;
                    case "Even": BaurdratecmdParity = "11"; break;
                }
                // Data bits take one bit: 0 for 8 bits and 1 for 7 bits.
                String BaurdratecmdDatabits = "";
                String Databits = selDatabits.SelectedItem.ToString();
                switch (Databits)
                {
                    case "8 bits": BaurdratecmdDatabits = "0"; break;
                    case "7 bits": BaurdratecmdDatabits = "1"; break;
                }
                // Stop bits take one bit: 1 for one stop bit and 0 for two.
                String BaurdratecmdStop = "";
                String Stop = SelStop.SelectedItem.ToString();
                switch (Stop)
                {
                    case "1 bit": BaurdratecmdStop = "1"; break;
                    case "2 bits": BaurdratecmdStop = "0"; break;
                }
                // The bit order is baud, then stop, then data bits, then parity. For example,
                // 9600, 1 bit, 8 bits and None give "0101" + "1" + "0" + "00" = "01011000", which
                // is 0x58 as a number. An unmatched choice makes the string shorter than eight
                // characters.
                String BaurC = Baurdratecmd + BaurdratecmdStop + BaurdratecmdDatabits + BaurdratecmdParity;
                // The packed bit string is passed to BinaryStringToHexString, and its result is
                // the value shared by all rows below.
                String BaurdrateA = BinaryStringToHexString(BaurC);
                // The serial setting is global, so column 7 is written for rows 1 to 63 and not
                // only the selected row. Row 0 is left alone, and the grid needs at least 64 rows
                // for this loop.
                for (int i = 1; i < 64; i++)
                {
                    dataGridView1.Rows[i].Cells[7].Value = BaurdrateA;
                }
                // Column 10 of the selected row only records checkBox1, as "03" when checked and
                // "00" when not.
                if (checkBox1.Checked == true)
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }
                // Starts at "FF", so a relay choice not in the list stores the same value as
                // "None".
                String xrelay = "FF";
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None": xrelay = "FF"; break;
                    case "1 ON": xrelay = "01"; break;
                    case "1 OFF": xrelay = "02"; break;
                    case "2 ON": xrelay = "03"; break;
                    case "2 OFF": xrelay = "04"; break;
                    case "1 ON 2 OFF": xrelay = "05"; break;
                    case "1 OFF 2 ON": xrelay = "06"; break;
                    case "ALL ON": xrelay = "07"; break;
                    case "ALL OFF": xrelay = "08"; break;
                }
                // The relay code goes into column 8. ToUpper changes none of these literals.
                dataGridView1.Rows[SelectTile].Cells[8].Value = xrelay.ToUpper();
                // Column 9 is set to "01" for rows 1 to 63 on every save, whichever button is
                // selected.
                for (int i = 1; i < 64; i++)
                {
                    dataGridView1.Rows[i].Cells[9].Value = "01";
                }
                // Only index 0 gives "FF". Any other index, including -1 when nothing is chosen,
                // gives "01", which is stored in column 110.
                String xKeyAddCheck = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                dataGridView1.Rows[SelectTile].Cells[110].Value = xKeyAddCheck.ToUpper();
                String Rowkeyadd = metroTextBox2.Text;
                String Colkeyadd = metroTextBox3.Text;
                String Dallykeyadd = metroTextBox4.Text;
                // An empty box stores "00". Any other text is only upper-cased, with no padding or
                // hex check, so "a" is stored as "A" and "123" as "123".
                if (Rowkeyadd == "")Rowkeyadd = "00";
                if (Colkeyadd == "") Colkeyadd = "00";
                if (Dallykeyadd == "") Dallykeyadd = "00";
                dataGridView1.Rows[SelectTile].Cells[112].Value = Rowkeyadd.ToUpper();// Rowkeyadd
                dataGridView1.Rows[SelectTile].Cells[113].Value = Colkeyadd.ToUpper();// Colkeyadd

                dataGridView1.Rows[SelectTile].Cells[114].Value = Dallykeyadd.ToUpper();// Dallykeyadd
                // A track bar value of 0 gives "FF". Otherwise the value goes through
                // transsixteen, and later through addzero when it is written to column 96.
                String picValue = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
                // These four boxes take decimal text that is stored as hex. For example, "200"
                // gives Convert.ToString(200, 16) = "c8", which is upper-cased to "C8" when
                // stored. An empty box gives "FF". Non-numeric text is turned away at the start
                // of this method, before any cell is written.
                String Jpeglegth = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                // Width, height and buffer length are worked out here but written only near the
                // end, after RX2 succeeds. A failure in between leaves columns 77, 95 and 97
                // unchanged.
                String Jpgwidth = comboBox3.Text == ""?"FF": addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
                String Jpgheight = comboBox4.Text == ""?"FF": addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                String Picbuflength = comboBox5.Text == ""?"FF": addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
                // This reads comboBox1.Text, not SelectedItem, so typed text counts. Any text
                // other than the four listed values stores "00".
                String CMPicadd = "00";
                switch (comboBox1.Text)
                {
                    case "None": CMPicadd = "FF"; break;
                    case "1S": CMPicadd = "01"; break;
                    case "2S": CMPicadd = "02"; break;
                    case "3S": CMPicadd = "03"; break;
                }
                String xCMPicadd = CMPicadd;
                // Column 96 is forced to "00" only when checkBox4 is checked and metroLabel15
                // reads exactly "0s". In every other case the track bar value is stored. For
                // example, a value of 0 with checkBox4 unchecked stores addzero("FF").
                if (checkBox4.Checked == true && metroLabel15.Text == "0s")
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";// picSecondTouch
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(picValue.ToUpper());// picSecondTouch
                }
                // Column 106 gets the code picked from comboBox1, and column 99 gets the first
                // picture value worked out above.
                dataGridView1.Rows[SelectTile].Cells[106].Value = xCMPicadd.ToUpper();// xCMPicadd
                dataGridView1.Rows[SelectTile].Cells[99].Value = Jpeglegth.ToUpper();// Jpeglegth

                // A TX entry shorter than two characters stores "FF" as the first byte. Column 12
                // is not set here. It is filled later from TXTID, which is set to 0 here.
                if (metroTextBox1.Text.Length < 2)
                {
                    TXTID.Text = "0";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }
                else if (Convert.ToInt32(metroTextBox1.Text.Length) == 2)
                {
                    // Exactly two characters are stored in column 13 as typed, with no ToUpper and
                    // no addzero, so "ab" stays "ab". The "01" in column 12 is rewritten later
                    // from TXTID "1".
                    TXTID.Text = "1";
                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = metroTextBox1.Text;
                }
                else
                {
                    //=============如果不為兩個字元==============================================
                    try
                    {
                        // The text is split on '-' and empty pieces are dropped, so "01--02" gives
                        // two parts and "-01-" gives one.
                        myArray = xDESC.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries); //分割
                        int my = Convert.ToInt32(myArray.Length);
                        // Reading index 1 throws when there are fewer than two parts. For example,
                        // "ABC", which has three characters and no dash, goes straight to the
                        // catch below.
                        String myO = myArray[1];
                        // The part count is kept in decimal in TXTID. Columns 12 and 116 are later
                        // worked out from this text.
                        TXTID.Text = myArray.Length.ToString(); // TXBuffer Long
                        // Column 12 is written here from the part count and written again near the
                        // end from TXTID by the same formula, so the later write decides the
                        // stored value.
                        dataGridView1.Rows[SelectTile].Cells[12].Value = addzero(transsixteen(myArray.Length)).ToUpper();
                        // Part i goes to column 13 + i, so "01-02-03" fills columns 13, 14 and 15.
                        // Only parts 0 to 46 have a branch, up to column 59. Any parts after the
                        // 47th still count in TXTID but are not stored.
                        for (int i = 0; i < my; i++)
                        {
                            if (i == 0)
                            {
                                // Each part is upper-cased and then passed to addzero before it is
                                // stored. For example, "a" is upper-cased to "A" and then passed
                                // to addzero.
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[13].Value = text;
                            }
                            if (i == 1)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[14].Value = text;
                            }
                            if (i == 2)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[15].Value = text;
                            }
                            if (i == 3)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[16].Value = text;
                            }
                            if (i == 4)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[17].Value = text;
                            }
                            if (i == 5)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[18].Value = text;
                            }
                            if (i == 6)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[19].Value = text;
                            }
                            if (i == 7)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[20].Value = text;
                            }
                            if (i == 8)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[21].Value = text;
                            }
                            if (i == 9)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[22].Value = text;
                            }
                            if (i == 10)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[23].Value = text;
                            }
                            if (i == 11)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[24].Value = text;
                            }
                            if (i == 12)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[25].Value = text;
                            }
                            if (i == 13)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[26].Value = text;
                            }
                            if (i == 14)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[27].Value = text;
                            }
                            if (i == 15)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[28].Value = text;
                            }
                            if (i == 16)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[29].Value = text;
                            }
                            if (i == 17)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[30].Value = text;
                            }
                            if (i == 18)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[31].Value = text;
                            }
                            if (i == 19)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[32].Value = text;
                            }
                            if (i == 20)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[33].Value = text;
                            }
                            if (i == 21)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[34].Value = text;
                            }
                            if (i == 22)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[35].Value = text;
                            }
                            if (i == 23)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[36].Value = text;
                            }
                            if (i == 24)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[37].Value = text;
                            }
                            if (i == 25)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[38].Value = text;
                            }
                            if (i == 26)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[39].Value = text;
                            }
                            if (i == 27)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[40].Value = text;
                            }
                            if (i == 28)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[41].Value = text;
                            }
                            if (i == 29)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[42].Value = text;
                            }
                            if (i == 30)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[43].Value = text;
                            }
                            if (i == 31)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[44].Value = text;
                            }
                            if (i == 32)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[45].Value = text;
                            }
                            if (i == 33)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[46].Value = text;
                            }
                            if (i == 34)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[47].Value = text;
                            }
                            if (i == 35)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[48].Value = text;
                            }
                            if (i == 36)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[49].Value = text;
                            }
                            if (i == 37)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[50].Value = text;
                            }
                            if (i == 38)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[51].Value = text;
                            }
                            if (i == 39)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[52].Value = text;
                            }
                            if (i == 40)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[53].Value = text;
                            }
                            if (i == 41)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[54].Value = text;
                            }
                            if (i == 42)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[55].Value = text;
                            }
                            if (i == 43)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[56].Value = text;
                            }
                            if (i == 44)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[57].Value = text;
                            }
                            if (i == 45)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[58].Value = text;
                            }
                            if (i == 46)
                            {
                                text = addzero(myArray[i].ToUpper());
                                dataGridView1.Rows[SelectTile].Cells[59].Value = text;
                            }
                        }
                    }
                    catch
                    {
                        // On a TX parse failure, the button is reset through returnTileTX, and its
                        // number is left in lblT1status as a failure mark until the next call
                        // clears it at the start. Cells written earlier in this call stay changed.
                        MessageBox.Show("輸入字串格式錯誤");
                        returnTileTX(defaultmetro);
                        lblT1status.Visible = true;
                        lblT1status.Text = defaultmetro.ToString();

                        return;
                    }
                }
                //======================特別注意==============================================
                if (lblT1status.Text=="")
                {
                    
                    // This block runs only when lblT1status is empty. The mark is cleared at the
                    // start of each call, so a call after a TX parse failure reads RX, RX2,
                    // counts, picture sizes and the save target again.
                    String nM4 = metroTextBox7.Text;
                    // The RX text is split like the TX text. An empty box gives zero parts, so
                    // RXTID becomes "0" and column 60 later stores "FF".
                    String[] _M4arar = nM4.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries); //分割
                    // More than 15 parts are refused with a length notice in label1. Everything
                    // written earlier in this call stays in the grid, while RX, RX2, the counts
                    // and the picture sizes are not written.
                    if (_M4arar.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        // Moves focus to the count box of the field that was too long, RXTID for
                        // RX and RXTID2 for RX2, as the user prompt.
                        RXTID.Focus();
                        return;
                    }
                    int _M4arar_len = Convert.ToInt32(_M4arar.Length);
                    // The RX count is kept as decimal text and is turned into columns 60 and 117
                    // near the end.
                    RXTID.Text = _M4arar.Length.ToString(); // RXBuffer Long
                    try
                    {
                        // Part i goes to column 61 + i, so at most columns 61 to 75 are filled,
                        // matching the 15-part limit above.
                        for (int i = 0; i < _M4arar_len; i++)
                        {
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(_M4arar[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(_M4arar[i].ToUpper());
                            }
                        }
                        // Column 119 gets the suffix text if there is one, otherwise "OK" if the
                        // TX box has text. When both are empty, column 119 keeps its old value.
                        if (metroTextBox5.Text != "") dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        else if (metroTextBox1.Text != "") dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";

                        // Captions 1 to 42 are rebuilt from the grid through strparser, replacing
                        // the text set by the switch above. Tiles 61 to 69 are not rebuilt and
                        // keep the switch text.
                        metroTile1.Text = strparser(1);// 資料 Serial
                        metroTile2.Text = strparser(2);// 資料 
                        metroTile3.Text = strparser(3);// 資料 
                        metroTile4.Text = strparser(4);// 資料 
                        metroTile5.Text = strparser(5);// 資料 
                        metroTile6.Text = strparser(6);// 資料 
                        metroTile7.Text = strparser(7);// 資料 
                        metroTile8.Text = strparser(8);// 資料 
                        metroTile9.Text = strparser(9);// 資料 
                        metroTile10.Text = strparser(10);// 資料 
                        metroTile11.Text = strparser(11);// 資料 
                        metroTile12.Text = strparser(12);// 資料 
                        metroTile13.Text = strparser(13);// 資料 
                        metroTile14.Text = strparser(14);// 資料 
                        metroTile15.Text = strparser(15);// 資料 
                        metroTile16.Text = strparser(16);// 資料 
                        metroTile17.Text = strparser(17);// 資料 
                        metroTile18.Text = strparser(18);// 資料 
                        metroTile19.Text = strparser(19);// 資料 
                        metroTile20.Text = strparser(20);// 資料 
                        metroTile21.Text = strparser(21);// 資料 
                        metroTile22.Text = strparser(22);// 資料 
                        metroTile23.Text = strparser(23);// 資料 
                        metroTile24.Text = strparser(24);// 資料 
                        metroTile25.Text = strparser(25);// 資料 
                        metroTile26.Text = strparser(26);// 資料 
                        metroTile27.Text = strparser(27);// 資料 
                        metroTile28.Text = strparser(28);// 資料 
                        metroTile29.Text = strparser(29);// 資料 
                        metroTile30.Text = strparser(30);// 資料 
                        metroTile31.Text = strparser(31);// 資料 
                        metroTile32.Text = strparser(32);// 資料 
                        metroTile33.Text = strparser(33);// 資料 
                        metroTile34.Text = strparser(34);// 資料 
                        metroTile35.Text = strparser(35);// 資料 
                        metroTile36.Text = strparser(36);// 資料 
                        metroTile37.Text = strparser(37);// 資料 
                        metroTile38.Text = strparser(38);// 資料 
                        metroTile39.Text = strparser(39);// 資料 
                        metroTile40.Text = strparser(40);// 資料 
                        metroTile41.Text = strparser(41);// 資料 
                        metroTile42.Text = strparser(42);// 資料 
                    }
                    catch
                    {
                        // An exception while storing RX or rebuilding captions ends the call with
                        // no message, and RX2, the counts and the picture sizes stay unwritten.
                        return;
                    }

                   String nM4x = metroTextBox8.Text;
                   // RX2 is split on '-' like RX, with the same 15-part limit and the same notice
                   // in label1.
                   String[] _M4arar2 = nM4x.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries); //分割
                    if (_M4arar2.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID2.Focus();
                        return;
                    }
                    int _M4arar2_len = Convert.ToInt32(_M4arar2.Length);
                    // The RX2 count is kept as decimal text for columns 78 and 118.
                    RXTID2.Text = _M4arar2.Length.ToString(); // RX2Buffer Long
                    
                    try
                    {
                        // Part i goes to column 79 + i. With at most 15 parts accepted, RX2 fills
                        // columns 79 to 93.
                        for (int i = 0; i < _M4arar2_len; i++)
                        {
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(_M4arar2[i].ToUpper());
                            }
                            if (i == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(_M4arar2[i].ToUpper());
                            }
                        }
                        // Column 119 and captions 1 to 42 are set again after RX2 is stored, so
                        // the captions reflect the RX2 cells too.
                        if (metroTextBox5.Text != "") dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        else if (metroTextBox1.Text != "") dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                        metroTile1.Text = strparser(1);// 資料 Serial
                        metroTile2.Text = strparser(2);// 資料 
                        metroTile3.Text = strparser(3);// 資料 
                        metroTile4.Text = strparser(4);// 資料 
                        metroTile5.Text = strparser(5);// 資料 
                        metroTile6.Text = strparser(6);// 資料 
                        metroTile7.Text = strparser(7);// 資料 
                        metroTile8.Text = strparser(8);// 資料 
                        metroTile9.Text = strparser(9);// 資料 
                        metroTile10.Text = strparser(10);// 資料 
                        metroTile11.Text = strparser(11);// 資料 
                        metroTile12.Text = strparser(12);// 資料 
                        metroTile13.Text = strparser(13);// 資料 
                        metroTile14.Text = strparser(14);// 資料 
                        metroTile15.Text = strparser(15);// 資料 
                        metroTile16.Text = strparser(16);// 資料 
                        metroTile17.Text = strparser(17);// 資料 
                        metroTile18.Text = strparser(18);// 資料 
                        metroTile19.Text = strparser(19);// 資料 
                        metroTile20.Text = strparser(20);// 資料 
                        metroTile21.Text = strparser(21);// 資料 
                        metroTile22.Text = strparser(22);// 資料 
                        metroTile23.Text = strparser(23);// 資料 
                        metroTile24.Text = strparser(24);// 資料 
                        metroTile25.Text = strparser(25);// 資料 
                        metroTile26.Text = strparser(26);// 資料 
                        metroTile27.Text = strparser(27);// 資料 
                        metroTile28.Text = strparser(28);// 資料 
                        metroTile29.Text = strparser(29);// 資料 
                        metroTile30.Text = strparser(30);// 資料 
                        metroTile31.Text = strparser(31);// 資料 
                        metroTile32.Text = strparser(32);// 資料 
                        metroTile33.Text = strparser(33);// 資料 
                        metroTile34.Text = strparser(34);// 資料 
                        metroTile35.Text = strparser(35);// 資料 
                        metroTile36.Text = strparser(36);// 資料 
                        metroTile37.Text = strparser(37);// 資料 
                        metroTile38.Text = strparser(38);// 資料 
                        metroTile39.Text = strparser(39);// 資料 
                        metroTile40.Text = strparser(40);// 資料 
                        metroTile41.Text = strparser(41);// 資料 
                        metroTile42.Text = strparser(42);// 資料 
                        // Column 120 stores the track bar value in decimal, for example "50", or
                        // "0" when checkBox4 is off. Column 96 holds the same setting passed
                        // through transsixteen.
                        if (checkBox4.Checked)
                        {
                            dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();//背光亮度
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[120].Value = "0";//背光亮度
                        }
                        // Column 121 records metroCheckBox1 as "1" or "0".
                        if (metroCheckBox1.Checked)
                        {
                            dataGridView1.Rows[SelectTile].Cells[121].Value = "1";//文字開關背光
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[121].Value = "0";//文字開關背光
                        }
                        // The loop runs once. It writes row 1, not the selected row, so this
                        // display setting stays on row 1 whichever button is saved. An index other
                        // than 0 or 1 leaves the cell unchanged.
                        for (int i = 0; i < 1; i++)
                        {
                            if (metroComboBox1.SelectedIndex == 0)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "88";//顯示型號
                            }
                            if (metroComboBox1.SelectedIndex == 1)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "98";//顯示型號
                            }
                        }
                        // The three counts are read here as plain text for columns 116 to 118,
                        // next to the converted forms in columns 12, 60 and 78.
                        String xtxid = TXTID.Text;
                        String xrxid = RXTID.Text;
                        String xrxid2 = RXTID2.Text;
                        // Column 12 is worked out again from TXTID here and overrides the earlier
                        // writes. "0" stores "FF", and any other count goes through transsixteen,
                        // ToUpper and addzero. For example, a TX of "01-02-03" gives TXTID "3", so
                        // 3 is passed through that chain.
                        dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                        // The RX and RX2 counts follow the same rule into columns 60 and 78. The
                        // text was set from an array length above, so Convert.ToInt32 always gets
                        // digits.
                        dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                        dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
                        // Columns 116 to 118 keep the counts in decimal as they stand in the text
                        // boxes, for example "3".
                        dataGridView1.Rows[SelectTile].Cells[116].Value = xtxid.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[117].Value = xrxid.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[118].Value = xrxid2.ToUpper();
                        // The picture width, height and buffer values were worked out before the
                        // TX parse and are written only now, after every earlier step has
                        // succeeded.
                        dataGridView1.Rows[SelectTile].Cells[77].Value = Jpgwidth.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[95].Value = Jpgheight.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[97].Value = Picbuflength.ToUpper();
                    }

                    catch
                    {
                        // Any exception in the RX2 block ends the call with no message. The save
                        // name below is not set up, and the final clear is skipped.
                        return;
                    }
                    //===================存位置
                    
                    if (FileName == "Template.DAT") 
                    {
                        if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                        }                       
                    }
                    else
                    {
                        // For any other name, the dialog is not shown and its FileName is set to
                        // the current FileName.
                        saveFileDialog1.FileName = FileName;
                    }
                }
                // Clears the failure mark, as the start of each call does too. This line is not
                // reached after any of the early returns above.
                lblT1status.Text = "";
            }
        }
    }
}
