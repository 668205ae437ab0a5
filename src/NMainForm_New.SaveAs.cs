/*
 * Turns the edit panel's settings into hex byte strings in one row of dataGridView1 and then saves
 * the grid through a save-file dialog. SelectTile picks both the tile to relabel and the grid row
 * to write, so tile N's settings live in row N. The serial byte (column 7) and column 9 are
 * written to rows 1 to 63. The transmit and receive byte lists are split on dashes into
 * consecutive columns, and their counts go into count columns. Grid writes happen step by step, so
 * an early return leaves the earlier columns already changed. Only a fully successful pass opens
 * the dialog and calls WriteFile.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using MetroFramework.Forms;

namespace TALBETO
{
    public partial class NMainForm_New : MetroForm
    {
        /// <summary>
        /// Save handler for the selected tile. It rebuilds that row's columns from the panel's
        /// controls, refreshes the tile captions, and asks for a file name. Validation failures
        /// show a message in label1 or a message box and return before the dialog, but they do not
        /// undo grid cells written before the failure. The grid must have at least 64 rows and 122
        /// columns, because rows 1 to 63 and columns up to 121 are indexed directly.
        /// </summary>
        private void BtnTest_Click(object sender, EventArgs e)
        {

            label1.Text = "";
            // The "OK" default is filled in before the tile check, so it happens even when the
            // handler then stops because no tile is selected. Later steps copy this text to the
            // tile caption and column 119.
            if (metroTextBox5.Text == "" && metroTextBox1.Text != "") metroTextBox5.Text = "OK";

            label1.Text = "";
            // SelectTile 0 means no tile is chosen. The message asks the user to select a button
            // before saving, and nothing else is written.
            if (SelectTile == 0)
            {
                label1.Text = "請選取按鈕後再儲存";
                return;
            }   //尚未選定要設定的資料，結束BUTTON OCCUR
            else
            {
                // The caption is the tile number, a dash and metroTextBox5's text. For example,
                // SelectTile 7 with "OK" gives "7-OK". Numbers 43 to 60 have no case, so those
                // values leave every caption unchanged here but are still used as the grid row
                // below.
                switch (SelectTile)
                {
                    case 1: metroTile1.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 2: metroTile2.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 3: metroTile3.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 4: metroTile4.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 5: metroTile5.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 6: metroTile6.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 7: metroTile7.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 8: metroTile8.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 9: metroTile9.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 10: metroTile10.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 11: metroTile11.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 12: metroTile12.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 13: metroTile13.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 14: metroTile14.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 15: metroTile15.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 16: metroTile16.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 17: metroTile17.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 18: metroTile18.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 19: metroTile19.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 20: metroTile20.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 21: metroTile21.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 22: metroTile22.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 23: metroTile23.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 24: metroTile24.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 25: metroTile25.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 26: metroTile26.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 27: metroTile27.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 28: metroTile28.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 29: metroTile29.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 30: metroTile30.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 31: metroTile31.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 32: metroTile32.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 33: metroTile33.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 34: metroTile34.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 35: metroTile35.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 36: metroTile36.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 37: metroTile37.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 38: metroTile38.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 39: metroTile39.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 40: metroTile40.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 41: metroTile41.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 42: metroTile42.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 61: metroTile61.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 62: metroTile62.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 63: metroTile63.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 64: metroTile64.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 65: metroTile65.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 66: metroTile66.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 67: metroTile67.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 68: metroTile68.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 69: metroTile69.Text = SelectTile + "-" + metroTextBox5.Text; break;
                }


                // Builds an 8-character bit string from four combo boxes: 4 bits for baud rate,
                // then 1 bit for stop bits, 1 bit for data bits and 2 bits for parity.
                string strtxtcase = "";
                // A selection outside the listed cases leaves its piece empty, so the joined
                // string comes out shorter than eight characters.
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200": strtxtcase = "0000"; break;
                    case "1800": strtxtcase = "0001"; break;
                    case "2400": strtxtcase = "0010"; break;
                    case "4800": strtxtcase = "0011"; break;
                    case "7200": strtxtcase = "0100"; break;
                    case "9600": strtxtcase = "0101"; break;
                    case "14400": strtxtcase = "0110"; break;
                    case "19200": strtxtcase = "0111"; break;
                    case "38400": strtxtcase = "1000"; break;
                }
                string strtxtcase1 = "";
                switch (SelsParity.SelectedItem.ToString())
                {
                    // Parity uses two bits: None is 00, Odd is 10 and Even is 11. The 01 pattern
                    // is not produced.
                    case "None": strtxtcase1 = "00"; break;
                    case "Odd": strtxtcase1 = "10"; break;
                    case "Even": strtxtcase1 = "11"; break;
                }
                string strtxtcase2 = "";
                switch (selDatabits.SelectedItem.ToString())
                {
                    // The data-bit flag is 0 for 8 bits and 1 for 7 bits.
                    case "8 bits": strtxtcase2 = "0"; break;
                    case "7 bits": strtxtcase2 = "1"; break;
                }
                string strtxtcase3 = "";
                switch (SelStop.SelectedItem.ToString())
                {
                    // The stop-bit flag is 1 for one stop bit and 0 for two.
                    case "1 bit": strtxtcase3 = "1"; break;
                    case "2 bits": strtxtcase3 = "0"; break;
                }
                // The order is baud, stop, data, parity. For example, 9600 baud, 1 stop bit, 8
                // data bits and no parity give "0101" + "1" + "0" + "00" = "01011000", which
                // BinaryStringToHexString turns into the value stored below.
                string strfinaltxt = strtxtcase + strtxtcase3 + strtxtcase2 + strtxtcase1;
                String hexFinalText = BinaryStringToHexString(strfinaltxt);

                // The serial setting is shared: the same value goes into column 7 of every row
                // from 1 to 63, not only the selected row. Row 0 is never written.
                for (int i = 1; i < 64; i++)
                    dataGridView1.Rows[i].Cells[7].Value = hexFinalText;
                // Column 10 of the selected row gets "03" when checkBox1 is ticked and "00"
                // otherwise.
                if (checkBox1.Checked) //relay default check
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                else
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                //---------------------------------------------
                string str7B = "FF";
                // Column 8 holds a one-byte relay action code. "None", or any text not listed,
                // stays "FF"; the listed combinations map to 01 through 08.
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None": str7B = "FF"; break;
                    case "1 ON": str7B = "01"; break;
                    case "1 OFF": str7B = "02"; break;
                    case "2 ON": str7B = "03"; break;
                    case "2 OFF": str7B = "04"; break;
                    case "1 ON 2 OFF": str7B = "05"; break;
                    case "1 OFF 2 ON": str7B = "06"; break;
                    case "ALL ON": str7B = "07"; break;
                    case "ALL OFF": str7B = "08"; break;
                }
                dataGridView1.Rows[SelectTile].Cells[8].Value = str7B.ToUpper();
                // Column 9 is set to "01" for all rows 1 to 63 on every save.
                for (int j = 1; j < 64; j++)
                    dataGridView1.Rows[j].Cells[9].Value = "01";
                //---------------------------------------

                string string110 = Keybtn.SelectedIndex == 0 ? "FF" : "01"; //Key btn function

                // Keybtn index 0 stores "FF" in column 110; any other index stores "01".
                dataGridView1.Rows[SelectTile].Cells[110].Value = string110.ToUpper();

                //--------------------------------
                string string112 = "00"; //mouse
                // Columns 112 to 114 are always written as "00"; no control on the panel feeds
                // them here.
                string string113 = "00"; //KEY function
                string string114 = "00"; //Touch sensor function
                dataGridView1.Rows[SelectTile].Cells[112].Value = string112.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[113].Value = string113.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[114].Value = string114.ToUpper();
                //-------------------------------
                string string96 = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();  //Brightness
                // Empty text means not set and stores FF. Otherwise the text must be a decimal
                // integer, e.g. "20" becomes hex "14". Convert.ToInt32 throws on other text, and
                // the catch below shows the format message and returns.
                string string99, string77, string95, string97;
                try
                {
                    string99 = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));    //Delay
                    string77 = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));    //Repeat time
                    string95 = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));    //Mouse repeat
                    string97 = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));    //Touch repeat
                }
                catch
                {
                    // The message reads as an input-format error. Returning here skips the dialog,
                    // but columns 7 to 10, 110 and 112 to 114 have already been written.
                    MessageBox.Show("輸入字串格式錯誤");
                    return;
                }
                // comboBox1 maps "None" to "FF" and "1S" to "3S" to "01" to "03". Any other text
                // keeps the initial "00".
                string strtxtcase106 = "00";
                switch (comboBox1.Text)
                {
                    case "None": strtxtcase106 = "FF"; break;
                    case "1S": strtxtcase106 = "01"; break;
                    case "2S": strtxtcase106 = "02"; break;
                    case "3S": strtxtcase106 = "03"; break;
                }
                string string106 = strtxtcase106; //Response Time

                // When checkBox4 is ticked and metroLabel15 reads "0s", column 96 is forced to
                // "00" whatever brightness value was computed above.
                if (checkBox4.Checked && metroLabel15.Text == "0s")
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                else
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(string96.ToUpper());

                // Response time and delay are written now. The repeat values (string77, string95,
                // string97) wait until the end of the last try block.
                dataGridView1.Rows[SelectTile].Cells[106].Value = string106.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[99].Value = string99.ToUpper();
                //------------------------------------------------切割KEY VALUE
                string strdataG = metroTextBox1.Text;
                int nLen = strdataG.Length;

                int nLen1 = metroTextBox1.Text.Length;
                string[] s = new string[] { };
                // Text shorter than two characters stores FF in column 13 and a count of 0 in
                // TXTID.
                if (metroTextBox1.Text.Length < 2)
                {
                    // A count of 0 in TXTID later makes column 12 "FF" as well.
                    TXTID.Text = "0";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }
                else if (metroTextBox1.Text.Length == 2)
                {
                    // Exactly two characters are taken as one byte without splitting on dashes.
                    // Column 12's "01" is written again later from TXTID.
                    TXTID.Text = "1";
                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                    string string13 = metroTextBox1.Text.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(string13);
                }
                else
                {
                    try
                    {
                        // Several bytes are typed as dash-separated pieces, and empty pieces from
                        // doubled dashes are dropped. For example, "0a-1b--2c" becomes
                        // ["0a","1b","2c"].
                        s = strdataG.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                        int n1 = s.Length;
                        // Reading s[1] requires at least two pieces. Text longer than two
                        // characters with no dash, such as "ABC", throws here and ends in the
                        // format-error message.
                        string strr = s[1].ToUpper();
                        // TXTID keeps the piece count as decimal text. It is later read for column
                        // 12, which is converted, and copied unchanged to column 116.
                        TXTID.Text = s.Length.ToString();

                        // Piece j goes to column 13 + j, so pieces 0 to 46 fill columns 13 to 59.
                        // Pieces past the 47th are counted in TXTID but not written to any column.
                        for (int j = 0; j < n1; j++)
                        {
                            if (j == 0)
                                dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(s[j].ToUpper());
                            if (j == 1)
                                dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(s[j].ToUpper());
                            if (j == 2)
                                dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(s[j].ToUpper());
                            if (j == 3)
                                dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(s[j].ToUpper());
                            if (j == 4)
                                dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(s[j].ToUpper());
                            if (j == 5)
                                dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(s[j].ToUpper());
                            if (j == 6)
                                dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(s[j].ToUpper());
                            if (j == 7)
                                dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(s[j].ToUpper());
                            if (j == 8)
                                dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(s[j].ToUpper());
                            if (j == 9)
                                dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(s[j].ToUpper());
                            if (j == 10)
                                dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(s[j].ToUpper());
                            if (j == 11)
                                dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(s[j].ToUpper());
                            if (j == 12)
                                dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(s[j].ToUpper());
                            if (j == 13)
                                dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(s[j].ToUpper());
                            if (j == 14)
                                dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(s[j].ToUpper());
                            if (j == 15)
                                dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(s[j].ToUpper());
                            if (j == 16)
                                dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(s[j].ToUpper());
                            if (j == 17)
                                dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(s[j].ToUpper());
                            if (j == 18)
                                dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(s[j].ToUpper());
                            if (j == 19)
                                dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(s[j].ToUpper());
                            if (j == 20)
                                dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(s[j].ToUpper());
                            if (j == 21)
                                dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(s[j].ToUpper());
                            if (j == 22)
                                dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(s[j].ToUpper());
                            if (j == 23)
                                dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(s[j].ToUpper());
                            if (j == 24)
                                dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(s[j].ToUpper());
                            if (j == 25)
                                dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(s[j].ToUpper());
                            if (j == 26)
                                dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(s[j].ToUpper());
                            if (j == 27)
                                dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(s[j].ToUpper());
                            if (j == 28)
                                dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(s[j].ToUpper());
                            if (j == 29)
                                dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(s[j].ToUpper());
                            if (j == 30)
                                dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(s[j].ToUpper());
                            if (j == 31)
                                dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(s[j].ToUpper());
                            if (j == 32)
                                dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(s[j].ToUpper());
                            if (j == 33)
                                dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(s[j].ToUpper());
                            if (j == 34)
                                dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(s[j].ToUpper());
                            if (j == 35)
                                dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(s[j].ToUpper());
                            if (j == 36)
                                dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(s[j].ToUpper());
                            if (j == 37)
                                dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(s[j].ToUpper());
                            if (j == 38)
                                dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(s[j].ToUpper());
                            if (j == 39)
                                dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(s[j].ToUpper());
                            if (j == 40)
                                dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(s[j].ToUpper());
                            if (j == 41)
                                dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(s[j].ToUpper());
                            if (j == 42)
                                dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(s[j].ToUpper());
                            if (j == 43)
                                dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(s[j].ToUpper());
                            if (j == 44)
                                dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(s[j].ToUpper());
                            if (j == 45)
                                dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(s[j].ToUpper());
                            if (j == 46)
                                dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(s[j].ToUpper());
                        }
                    }
                    catch
                    {
                        // Any failure while splitting or writing these pieces shows the
                        // format-error message and stops before the dialog.
                        MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }
                }
                //------------------------------切割KEY VALUE1
                string strdatagG1 = metroTextBox7.Text;
                // The first receive list comes from metroTextBox7 and is split the same way, with
                // empty pieces dropped. Empty text gives zero pieces and a count of "0".
                string[] s1 = strdatagG1.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                // More than 15 pieces shows the 15-byte limit message and moves focus to RXTID.
                // The save stops without a dialog, but the transmit columns written above stay
                // changed.
                if (s1.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();
                }
                else
                {
                    int n2 = s1.Length;
                    RXTID.Text = s1.Length.ToString();
                    try
                    {
                        // Piece k goes to column 61 + k, which covers columns 61 to 75 for up to
                        // 15 pieces.
                        for (int k = 0; k < n2; k++)
                        {
                            if (k == 0)
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(s1[k].ToUpper());
                            if (k == 1)
                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(s1[k].ToUpper());
                            if (k == 2)
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(s1[k].ToUpper());
                            if (k == 3)
                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(s1[k].ToUpper());
                            if (k == 4)
                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(s1[k].ToUpper());
                            if (k == 5)
                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(s1[k].ToUpper());
                            if (k == 6)
                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(s1[k].ToUpper());
                            if (k == 7)
                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(s1[k].ToUpper());
                            if (k == 8)
                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(s1[k].ToUpper());
                            if (k == 9)
                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(s1[k].ToUpper());
                            if (k == 10)
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(s1[k].ToUpper());
                            if (k == 11)
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(s1[k].ToUpper());
                            if (k == 12)
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(s1[k].ToUpper());
                            if (k == 13)
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(s1[k].ToUpper());
                            if (k == 14)
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(s1[k].ToUpper());
                        }
                        // Column 119 takes metroTextBox5's text, or "OK" when only key text was
                        // entered. If both are empty, it keeps its previous value.
                        if (metroTextBox5.Text != "")
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        else if (metroTextBox1.Text != "")
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                        // Each caption for tiles 1 to 42 is rebuilt from the grid by strparser.
                        // Tiles 61 to 69 are not refreshed here and keep the caption set at the
                        // top of the handler.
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
                        // A failure here returns silently: no message, no dialog, and the grid
                        // keeps whatever was already written.
                        return;
                    }
                    //------------------------------切割KEY VALUE2
                    string strdatagG2 = metroTextBox8.Text;
                    // The second receive list comes from metroTextBox8. It has the same 15-piece
                    // limit, and RXTID2 gets focus when the limit is exceeded.
                    string[] s2 = strdatagG2.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (s2.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID2.Focus();
                    }
                    else
                    {
                        int n3 = s2.Length;
                        RXTID2.Text = s2.Length.ToString();
                        try
                        {
                            // Piece x goes to column 79 + x.
                            for (int x = 0; x < n3; x++)
                            {
                                if (x == 0)
                                    dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(s2[x].ToUpper());
                                if (x == 1)
                                    dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(s2[x].ToUpper());
                                if (x == 2)
                                    dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(s2[x].ToUpper());
                                if (x == 3)
                                    dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(s2[x].ToUpper());
                                if (x == 4)
                                    dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(s2[x].ToUpper());
                                if (x == 5)
                                    dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(s2[x].ToUpper());
                                if (x == 6)
                                    dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(s2[x].ToUpper());
                                if (x == 7)
                                    dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(s2[x].ToUpper());
                                if (x == 8)
                                    dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(s2[x].ToUpper());
                                if (x == 9)
                                    dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(s2[x].ToUpper());
                                if (x == 10)
                                    dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(s2[x].ToUpper());
                                if (x == 11)
                                    dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(s2[x].ToUpper());
                                if (x == 12)
                                    dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(s2[x].ToUpper());
                                if (x == 13)
                                    dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(s2[x].ToUpper());
                                if (x == 14)
                                    dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(s2[x].ToUpper());
                                if (x == 15)
                                    dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(s2[x].ToUpper());
                            }
                            // This repeats the column 119 rule, so the label is set even when the
                            // first receive list was empty.
                            if (metroTextBox5.Text != "")
                                dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                            else if (metroTextBox1.Text != "")
                                dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                            // Column 120 stores the track bar value in decimal, not hex, when
                            // checkBox4 is ticked, and "0" otherwise.
                            if (checkBox4.Checked)
                                dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();//adjust-brightness
                            else
                                dataGridView1.Rows[SelectTile].Cells[120].Value = "0";//adjust-brightness

                            // Column 121 is "1" or "0" depending on whether metroCheckBox1 is
                            // ticked.
                            if (metroCheckBox1.Checked)
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "1";//enable/disable
                            else
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "0";//enable/disable

                            // The mode byte in column 115 is always written to row 1, whichever
                            // tile is selected. An index other than 0 or 1 leaves the cell
                            // unchanged.
                            if (metroComboBox1.SelectedIndex == 0)
                                dataGridView1.Rows[1].Cells[115].Value = "88";//切換KeyTiles
                            if (metroComboBox1.SelectedIndex == 1)
                                dataGridView1.Rows[1].Cells[115].Value = "98";//觸控與Key區分

                            // The three counts are read back from the text boxes set during
                            // splitting, so this step relies on those assignments having run first
                            // in this call.
                            string string116 = TXTID.Text;
                            string string117 = RXTID.Text;
                            string string118 = RXTID2.Text;

                            // Each count column gets "FF" when its count is "0". Otherwise the
                            // decimal count goes through transsixteen and then addzero. For
                            // example, TXTID "3" is converted from 3, and columns 12, 60 and 78
                            // sit just before the byte runs that start at 13, 61 and 79.
                            dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                            dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                            dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
                            // Columns 116 to 118 keep the same counts as plain decimal text.
                            dataGridView1.Rows[SelectTile].Cells[116].Value = string116.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[117].Value = string117.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[118].Value = string118.ToUpper();
                            // These are the repeat values parsed in the first try block. They are
                            // stored only when every earlier step succeeded.
                            dataGridView1.Rows[SelectTile].Cells[77].Value = string77.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[95].Value = string95.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[97].Value = string97.ToUpper();
                        }
                        catch
                        {
                            // The return here is silent, like the one after the first receive
                            // list.
                            return;
                        }
                        // The dialog starts with the FileName field's value. If the user cancels,
                        // the grid stays edited but nothing is written to disk. The completion
                        // text appears only when WriteFile returns true.
                        saveFileDialog1.FileName = FileName;
                        if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                            if (WriteFile(saveFileDialog1.FileName))
                                label1.Text = "存檔完成";
                        }
                    }
                }
            }
        }
    }
}
