/*
 * Saves the settings of the selected tile. Form choices are turned into short code strings,
 * written into fixed columns of dataGridView1, and then the grid is written out through a save
 * dialog. SelectTile picks both the tile control whose caption changes and the grid row that
 * receives most values, while a few values go to rows 1 to 63 or to row 1 for the whole panel. The
 * steps run in a fixed order, and several exits stop part-way: a bad number, a malformed send
 * string or an over-long receive string ends the handler after earlier columns are already
 * written. The file dialog is reached only when every stage completes without one of these exits.
 */
using System;
using Newtonsoft.Json;
using System.DirectoryServices;
using System.Windows.Forms;

using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {
        /// <summary>
        /// Runs the whole save in stages. It checks the selection, writes the serial settings
        /// shared by the panel, then the tile's own columns: options, send bytes, first receive
        /// bytes, second receive bytes and counts. It then refreshes the tile captions and finally
        /// asks for a file name. Each stage writes straight into the grid, so an early return keeps
        /// whatever earlier stages stored.
        /// </summary>
        private void OtherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // label1 is the status line for this handler. Clearing it first keeps a message from
            // an earlier save from lingering when this save ends without one.
            label1.Text = "";
            // When a send string exists but no caption was typed, the caption defaults to "OK".
            // The caption then feeds both the quick tile text below and column 119.
            if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
            {
                metroTextBox5.Text = "OK";
            }

            label1.Text = "";
            // SelectTile 0 means no tile is chosen. Only the prompt is shown, and neither the grid
            // nor any tile changes.
            if (SelectTile == 0)
            {
                label1.Text = "請選取按鈕後再儲存";
            }
            else
            {
                // Shows the new caption at once as "number-caption", so SelectTile 7 with caption
                // OK gives "7-OK". Only 1 to 42 and 61 to 69 have a tile here. Any other value
                // skips this step, but grid row SelectTile is still written below. Tiles 1 to 42
                // are overwritten again if the handler reaches the strparser refresh, so this text
                // lasts for tiles 61 to 69 or when the handler stops earlier.
                switch (SelectTile)
                {
                    case 1:
                        metroTile1.Text = SelectTile + "-" + metroTextBox5.Text;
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
                string br1 = "";
                // Four-bit rate code. A rate not listed leaves br1 empty, which shortens the bit
                // string built below. SelectedItem must be set, because ToString on a null
                // selection throws here outside any try block. The same holds for the parity,
                // data-bit, stop-bit and relay lists that follow.
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200":
                        br1 = "0000";
                        break;
                    case "1800":
                        br1 = "0001";
                        break;
                    case "2400":
                        br1 = "0010";
                        break;
                    case "4800":
                        br1 = "0011";
                        break;
                    case "7200":
                        br1 = "0100";
                        break;
                    case "9600":
                        br1 = "0101";
                        break;
                    case "14400":
                        br1 = "0110";
                        break;
                    case "19200":
                        br1 = "0111";
                        break;
                    case "38400":
                        br1 = "1000";
                        break;
                }
                string by = "";
                // Two-bit parity code: None 00, Odd 10, Even 11. An unlisted item leaves the code
                // empty.
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None":
                        by = "00";
                        break;
                    case "Odd":
                        by = "10";
                        break;
                    case "Even":
                        by = "11";
                        break;
                }
                string sd = "";
                // One data-length bit: 8 bits maps to 0 and 7 bits maps to 1.
                switch (selDatabits.SelectedItem.ToString())
                {
                    case "8 bits":
                        sd = "0";
                        break;
                    case "7 bits":
                        sd = "1";
                        break;
                }
                string stop = "";
                // Stop flag is 1 for one stop bit and 0 for two stop bits.
                switch (SelStop.SelectedItem.ToString())
                {
                    case "1 bit":
                        stop = "1";
                        break;
                    case "2 bits":
                        stop = "0";
                        break;
                }

                // Bits are joined in the order rate, stop, data, parity, giving eight characters
                // when every choice is listed. Example: 9600, 1 bit, 8 bits, None gives 0101 + 1 +
                // 0 + 00 = 01011000.
                string BaudrateA = br1 + stop + sd + by;
                // The joined bit string is handed to BinaryStringToHexString, and its result
                // becomes the serial setting shared by every row.
                string PublicSetB = BinaryStringToHexString(BaudrateA);

                // The serial setting belongs to the whole panel, so it is copied into column 7 of
                // rows 1 to 63, not just the selected row. Row 0 is left alone. The grid must have
                // at least 64 rows or the row indexer throws.
                for (int i = 1; i < 64; i++)
                {
                    dataGridView1.Rows[i].Cells[7].Value = PublicSetB;
                }
                // Column 10 of the selected row only: 03 when checkBox1 is ticked, 00 otherwise.
                if (checkBox1.Checked)
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }
                // tile relay 控制
                string tilerelay = "FF";

                // Relay action code for the tile: 01 to 08 for the listed on/off combinations and
                // FF for None. An unlisted item keeps the FF default set just above.
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None":
                        tilerelay = "FF";
                        break;
                    case "1 ON":
                        tilerelay = "01";
                        break;
                    case "1 OFF":
                        tilerelay = "02";
                        break;
                    case "2 ON":
                        tilerelay = "03";
                        break;
                    case "2 OFF":
                        tilerelay = "04";
                        break;
                    case "1 ON 2 OFF":
                        tilerelay = "05";
                        break;
                    case "1 OFF 2 ON":
                        tilerelay = "06";
                        break;
                    case "ALL ON":
                        tilerelay = "07";
                        break;
                    case "ALL OFF":
                        tilerelay = "08";
                        break;
                }
                // The relay code goes to column 8 of the selected row. These fixed codes are
                // already upper case, so ToUpper leaves them as they are.
                dataGridView1.Rows[SelectTile].Cells[8].Value = tilerelay.ToUpper(); ;

                // Column 9 is set to 01 in rows 1 to 63 on every save, whichever tile is selected.
                for (int i = 1; i < 64; i++)
                {
                    dataGridView1.Rows[i].Cells[9].Value = "01";
                }

                string setid = "";
                string setval = "";
                string shot, p1, p2, p3, p4, send_delay;

                // Keybtn index 0 stores FF in column 110; any other index stores 01.
                setid = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                dataGridView1.Rows[SelectTile].Cells[110].Value = setid.ToUpper();
                setval = "00";

                // Send delay, shot and setval are fixed at 00 and written to columns 112, 113 and
                // 114 of the selected row. No control on the form feeds them in this handler.
                send_delay = "00"; // tile send delay
                shot = "00";
                dataGridView1.Rows[SelectTile].Cells[112].Value = send_delay.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[113].Value = shot.ToUpper();

                dataGridView1.Rows[SelectTile].Cells[114].Value = setval.ToUpper();

                //按鍵大小

                p1 = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();

                //設定此面板的位置
                int parsed;
                // Each of the four position and vibration boxes must be empty or hold an integer;
                // any other text shows a message and ends the handler. By this point the tile
                // caption and columns 7 to 10, 110 and 112 to 114 are already written, so a
                // rejected save keeps those changes in the grid. TryParse accepts a leading sign,
                // so an entry like -1 passes this check.
                if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                {
                    MessageBox.Show("輸入字串格式錯誤");
                    return;
                }
                // An empty box stores FF. Otherwise the number becomes lowercase base-16 text
                // through Convert.ToString(value, 16) and is passed to addzero, so 12 becomes "c"
                // before addzero. A negative entry yields eight digits; for example, -1 becomes
                // ffffffff. p2 is stored in column 99 shortly after this, while p3, p4 and p5 are
                // written only at the very end.
                p2 = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));

                //X軸坐標+
                p3 = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));

                //Y軸坐標+
                p4 = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                //按鍵振動
                string p5 = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
                //快速按鍵
                string set101 = "00";
                // Fast-key code from comboBox1's text: None gives FF, and 1S to 3S give 01 to 03.
                // Text not in the list keeps the 00 default, which differs from the FF used for
                // None.
                switch (comboBox1.Text)
                {
                    case "None":
                        set101 = "FF";
                        break;
                    case "1S":
                        set101 = "01";
                        break;
                    case "2S":
                        set101 = "02";
                        break;
                    case "3S":
                        set101 = "03";
                        break;
                }
                string p6x = set101;
                // Column 96 normally holds the key size from p1, which is FF when the trackbar
                // sits at 0. It is forced to 00 instead when checkBox4 is ticked and metroLabel15
                // reads exactly 0s.
                if (checkBox4.Checked && metroLabel15.Text == "0s")
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                }
                else
                {
                    // addzero is applied to p1 only here, whereas p2 to p5 already went through
                    // addzero when they were built.
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(p1.ToUpper()); ;
                 }
                // Column 106 gets the fast-key code, and column 99 gets the panel position from
                // comboBox2.
                dataGridView1.Rows[SelectTile].Cells[106].Value = p6x.ToUpper(); ;
                dataGridView1.Rows[SelectTile].Cells[99].Value = p2.ToUpper();

                string SetText = metroTextBox1.Text;
                int tt1 = SetText.Length; //多少個byte
                int len = metroTextBox1.Text.Length; //查看長度
                //字串處理
                string[] Tile_Ascii;
                // Starts as an empty array so the variable is assigned even when the split branch
                // is not taken.
                Tile_Ascii = new string[0];

                //字串
                if (metroTextBox1.Text.Length < 2)
                {
                    // A send string under two characters sets column 13 to "FF" and a count of 0.
                    // Columns 14 onward keep their old values.
                    TXTID.Text = "0";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }
                else if (metroTextBox1.Text.Length == 2)
                {
                    // Exactly two characters are taken as a single byte with no dash needed: the
                    // count is 1, and column 13 gets the text upper-cased and passed through
                    // addzero. For example, "4a" stores addzero("4A").
                    TXTID.Text = "1";
                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                    string upperstr = metroTextBox1.Text.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(upperstr);
                }
                else
                {
                    try
                    {
                        // Longer send strings are dash-separated byte pieces. RemoveEmptyEntries
                        // drops empty pieces, so "41--42" counts as two pieces, not three.
                        Tile_Ascii = SetText.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        int length = Tile_Ascii.Length;
                        // Reading index 1 throws when there are fewer than two pieces. So a string
                        // of three or more characters with no dash, such as "ABC", lands in the
                        // catch and the save stops with the format message.
                        string test = Tile_Ascii[1].ToUpper();
                        // TXTID holds the piece count as decimal text. It later feeds both column
                        // 12 and column 116.
                        TXTID.Text = Tile_Ascii.Length.ToString();


                        // Piece i goes to column 13 + i, so "41-42-43" fills columns 13, 14 and 15
                        // and sets TXTID to 3. Only pieces 0 to 46 have a column (13 to 59);
                        // further pieces are still counted in TXTID but are not stored. Columns
                        // past the last piece keep whatever the row held before.
                        for (int i = 0; i < length; i++)
                        {
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 16)
                            {
                                dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 17)
                            {
                                dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 18)
                            {
                                dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 19)
                            {
                                dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 20)
                            {
                                dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 21)
                            {
                                dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 22)
                            {
                                dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 23)
                            {
                                dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 24)
                            {
                                dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 25)
                            {
                                dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 26)
                            {
                                dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 27)
                            {
                                dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 28)
                            {
                                dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 29)
                            {
                                dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 30)
                            {
                                dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 31)
                            {
                                dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 32)
                            {
                                dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 33)
                            {
                                dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 34)
                            {
                                dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 35)
                            {
                                dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 36)
                            {
                                dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 37)
                            {
                                dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 38)
                            {
                                dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 39)
                            {
                                dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 40)
                            {
                                dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 41)
                            {
                                dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 42)
                            {
                                dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 43)
                            {
                                dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 44)
                            {
                                dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 45)
                            {
                                dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                            if (i == 46)
                            {
                                dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(Tile_Ascii[i].ToUpper());
                            }
                        }
                    }
                    catch
                    {
                        // Any exception in the split-and-store block, including one thrown by
                        // addzero, shows the format message and ends the save. Columns written so
                        // far stay in place, and the receive strings and file dialog are skipped.
                        MessageBox.Show("輸入字串格式錯誤");
                        return;

                    }


                }

                string AscBaud = metroTextBox7.Text;
                // First receive string, split on dashes like the send string, with empty pieces
                // dropped.
                string[] AscB = AscBaud.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                // More than 15 pieces puts a limit message in label1 and moves focus to RXTID. The
                // rest of the save is skipped, including the second receive string, the caption
                // refresh and the file dialog.
                if (AscB.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();
                }
                else
                {
                    // RXTID gets the piece count as decimal text. It later feeds columns 60 and
                    // 117.
                    int length1 = AscB.Length;
                    RXTID.Text = AscB.Length.ToString();
                    try
                    {
                        // Piece i goes to column 61 + i, so up to 15 pieces fill columns 61 to 75.
                        // For example, "0D-0A" fills 61 and 62 and leaves 63 onward unchanged.
                        for (int i = 0; i < length1; i++)
                        {
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(AscB[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(AscB[i].ToUpper());

                            }
                        }


                        //屬性
                        if (metroTextBox5.Text != "")
                        {
                            // Column 119 stores the caption. When both the caption and the send
                            // string are empty, it keeps its previous value.
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        }
                        else if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                        }

                        // Every tile caption from 1 to 42 is rebuilt through strparser with its
                        // own number, replacing the quick caption set at the start. Tiles 61 to 69
                        // are not refreshed here, so they keep the "number-caption" text.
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
                        // A failure in this block ends the save without any message, so label1
                        // stays as it was cleared at the start and no file dialog opens.
                        return;

                    }

                    // The second receive string follows the same rules as the first:
                    // dash-separated pieces, at most 15, with the count kept in RXTID2.
                    string AscBaud2 = metroTextBox8.Text;
                    string[] AscB2 = AscBaud2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    // More than 15 pieces shows the limit message, focuses RXTID2 and skips the
                    // rest, including the file dialog. The first receive string and the refreshed
                    // captions are already in place by then.
                    if (AscB2.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID2.Focus();
                    }
                    else
                    {
                        int length2 = AscB2.Length;
                        RXTID2.Text = AscB2.Length.ToString();
                        try
                        {
                            // Piece i goes to column 79 + i, so 15 pieces fill columns 79 to 93.
                            for (int i = 0; i < length2; i++)
                            {
                                if (i == 0)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 1)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 3)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 4)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 5)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 6)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 7)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 8)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 9)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(AscB2[i].ToUpper());
                                }
                                if (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(AscB2[i].ToUpper());

                                }
                                if (i == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(AscB2[i].ToUpper());

                                }
                            }

                            //屬性
                            if (metroTextBox5.Text != "")
                            {
                                dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                            }
                            else if (metroTextBox1.Text != "")
                            {
                                dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                            }

                            // Column 120 keeps the raw trackbar value as decimal text when
                            // checkBox4 is ticked, so 20 stays "20". Column 96 holds
                            // transsixteen's form instead. When checkBox4 is unticked, column 120
                            // stores 0.
                            if (checkBox4.Checked)
                            {
                                dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                            }
                            // Column 121 is a 1 or 0 flag that mirrors metroCheckBox1.
                            if (metroCheckBox1.Checked)
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                            }
                            // The panel model is stored once in row 1, column 115, not in the
                            // selected row. Index 0 gives 88 and index 1 gives 98. Index 2 adds a
                            // layout from metroComboBox2, so layout index 3 gives 112_2x2. Any
                            // other index, or index 2 with a layout index outside 0 to 7, leaves
                            // the previous value.
                            if (metroComboBox1.SelectedIndex == 0)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "88";
                            }
                            if (metroComboBox1.SelectedIndex == 1)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "98";
                            }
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

                            string txtid2 = TXTID.Text;
                            string rxtid3 = RXTID.Text;
                            string rxtid4 = RXTID2.Text;

                            // Each byte block is preceded by its count column: 12 for the send
                            // bytes (13 to 59), 60 for the first receive string (61 to 75) and 78
                            // for the second (79 to 93). A count of "0" is stored as "FF".
                            // Convert.ToInt32 throws on non-numeric text, which lands in the catch
                            // below and ends the handler without saving. Column 12 is rewritten
                            // here from TXTID, so the "01" from the two-character branch is
                            // replaced by the count-derived value. For a send string shorter than
                            // two characters TXTID is set to "0" above, so column 12 gets "FF".
                            dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                            dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                            dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());

                            // The plain decimal piece counts are kept beside the converted ones in
                            // columns 12, 60 and 78. For example, three send pieces put "3" in
                            // column 116.
                            dataGridView1.Rows[SelectTile].Cells[116].Value = txtid2.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[117].Value = rxtid3.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[118].Value = rxtid4.ToUpper();

                            // The X, Y and vibration values checked near the start are stored only
                            // here. Any earlier exit therefore leaves columns 77, 95 and 97 with
                            // their old values, even though column 99 was already updated.
                            dataGridView1.Rows[SelectTile].Cells[77].Value = p3.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[95].Value = p4.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[97].Value = p5.ToUpper();

                            // Column 122 takes the note text exactly as typed, without ToUpper.
                            dataGridView1.Rows[SelectTile].Cells[122].Value = txtnote.Text;
                        }
                        catch
                        {
                            // Ends the save without a message and without opening the save dialog.
                            // Columns written up to the failure stay in the grid.
                            return;

                        }
                        // The dialog is pre-filled with the FileName field. label1 reports
                        // completion only when WriteFile returns true, and cancelling the dialog
                        // writes nothing.
                        saveFileDialog1.FileName = FileName;
                        if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                            if (WriteFile(saveFileDialog1.FileName))
                                label1.Text = "存檔完成";
                        }
                        // lblname shows the FileName field whether or not the dialog was
                        // confirmed. The name picked in the dialog is not copied to it here.
                        lblname.Text = FileName;
                    }
                }

            }
        }
    }
}
