/*
 * Saves the settings for the tile picked in SelectTile into dataGridView1, then asks for a file
 * name and writes the grid out through WriteFile. The click handler reads the form's combo boxes,
 * text boxes, check boxes and track bar, turns each choice into a short hex code, and stores it in
 * a fixed column of the grid row whose index equals SelectTile. The serial settings and the blink
 * flag go into every row from 1 to 63, and the hardware model goes into row 1. The helpers
 * addzero, transsixteen, BinaryStringToHexString and strparser live elsewhere in the partial
 * class, as do SelectTile and FileName. The sections run in a fixed order, and any early return
 * leaves the cells already written in the grid without opening the save dialog.
 */
using System;
using Newtonsoft.Json;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System.Threading;

namespace TALBETO
{
    public partial class Multi_9821 : MetroForm
    {
        /// <summary>
        /// Runs the whole save as one pass. It validates as it goes and stops at the first problem,
        /// shown either in label1 or in a message box. The file dialog opens only if every section
        /// finishes without returning.
        /// </summary>
        private void BtnTest_Click(object sender, EventArgs e)
        {
            // Clearing label1 first means any status text seen after the click belongs to this
            // attempt.
            label1.Text = "";
            // With a command in metroTextBox1 and no name, the name becomes "OK". The tile caption
            // built below and cell 119 then carry "OK" rather than an empty name.
            if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
            {
                //自訂名稱沒有輸入, 指令不為空
                metroTextBox5.Text = "OK";
            }

            label1.Text = "";
            // SelectTile is the row index for every per-tile write below. Zero means no tile is
            // chosen, so label1 shows a prompt and nothing is written to the grid.
            if (SelectTile == 0)
            {
                label1.Text = "請選取按鈕後再儲存";
                return;
            }
            else
            {

                // The caption is the tile number, a dash and the name; tile 7 with the name "Fan"
                // shows "7-Fan". Only numbers 1–42 and 61–69 have a case here. Any other value
                // changes no caption, but the grid writes below still target that row number.
                switch (SelectTile)
                {
                    case 1:
                        metroTile1.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 2:
                        metroTile2.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 3:
                        metroTile3.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 4:
                        metroTile4.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 5:
                        metroTile5.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 6:
                        metroTile6.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 7:
                        metroTile7.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 8:
                        metroTile8.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 9:
                        metroTile9.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 10:
                        metroTile10.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 11:
                        metroTile11.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 12:
                        metroTile12.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 13:
                        metroTile13.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 14:
                        metroTile14.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 15:
                        metroTile15.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 16:
                        metroTile16.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 17:
                        metroTile17.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 18:
                        metroTile18.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 19:
                        metroTile19.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 20:
                        metroTile20.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 21:
                        metroTile21.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 22:
                        metroTile22.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 23:
                        metroTile23.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 24:
                        metroTile24.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 25:
                        metroTile25.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 26:
                        metroTile26.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 27:
                        metroTile27.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 28:
                        metroTile28.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 29:
                        metroTile29.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 30:
                        metroTile30.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 31:
                        metroTile31.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 32:
                        metroTile32.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 33:
                        metroTile33.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 34:
                        metroTile34.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 35:
                        metroTile35.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 36:
                        metroTile36.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 37:
                        metroTile37.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 38:
                        metroTile38.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 39:
                        metroTile39.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 40:
                        metroTile40.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 41:
                        metroTile41.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 42:
                        metroTile42.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 61:
                        metroTile61.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 62:
                        metroTile62.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 63:
                        metroTile63.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 64:
                        metroTile64.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 65:
                        metroTile65.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 66:
                        metroTile66.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 67:
                        metroTile67.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 68:
                        metroTile68.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 69:
                        metroTile69.Text = SelectTile + "-" + metroTextBox5.Text; break;
                }


                #region Baudrate,Parity, Data bit, Stop bit
                // Each baud rate maps to a four-character binary code, from "0000" for 1200 up to
                // "1000" for 38400. A value with no case leaves BaudBits empty, which makes the
                // combined string below shorter than eight characters.
                string BaudBits = "";
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200":
                        BaudBits = "0000"; break;
                    case "1800":
                        BaudBits = "0001"; break;
                    case "2400":
                        BaudBits = "0010"; break;
                    case "4800":
                        BaudBits = "0011"; break;
                    case "7200":
                        BaudBits = "0100"; break;
                    case "9600":
                        BaudBits = "0101"; break;
                    case "14400":
                        BaudBits = "0110"; break;
                    case "19200":
                        BaudBits = "0111"; break;
                    case "38400":
                        BaudBits = "1000"; break;
                }
                string ParityBits = "";
                // Parity takes two characters: None is "00", Odd is "10" and Even is "11".
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None":
                        ParityBits = "00"; break;
                    case "Odd":
                        ParityBits = "10"; break;
                    case "Even":
                        ParityBits = "11"; break;
                }
                string DataBits = "";
                // The data-bit flag is "0" for 8 bits and "1" for 7 bits.
                switch (selDatabits.SelectedItem.ToString())
                {
                    case "8 bits":
                        DataBits = "0"; break;
                    case "7 bits":
                        DataBits = "1"; break;
                }
                string StopBits = "";
                // The stop-bit flag is "1" for one stop bit and "0" for two.
                switch (SelStop.SelectedItem.ToString())
                {
                    case "1 bit":
                        StopBits = "1"; break;
                    case "2 bits":
                        StopBits = "0"; break;
                }
                // The parts are joined in the order baud (4), stop (1), data (1), parity (2),
                // giving eight characters. For example, 9600, 1 bit, 8 bits and None give "0101" +
                // "1" + "0" + "00" = "01011000".
                string CtrlbitsTMP = BaudBits + StopBits + DataBits + ParityBits;
                // BinaryStringToHexString turns the eight-character binary string into the hex
                // text stored in column 7.
                string HexCtrlBits = BinaryStringToHexString(CtrlbitsTMP);
                // The loop covers rows 1 through 63, so the serial settings are shared by all of
                // those tile rows, not only the selected one. Row 0 is never touched here.
                for (int tmp = 1; tmp < 64; tmp++)
                {
                    dataGridView1.Rows[tmp].Cells[7].Value = HexCtrlBits;
                }
                #endregion

                #region Power On Led
                // The power-on LED is stored in column 10 of the selected row only: "03" when
                // checkBox1 is ticked and "00" when it is not.
                if (checkBox1.Checked)
                {
                    //開機燈
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }
                #endregion


                #region 繼電器
                // The code starts as "FF" so that a choice with no case also stores "FF". The
                // eight named relay states map to "01" through "08".
                string relaystat = "FF";
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None":
                        relaystat = "FF"; break;
                    case "1 ON":
                        relaystat = "01"; break;
                    case "1 OFF":
                        relaystat = "02"; break;
                    case "2 ON":
                        relaystat = "03"; break;
                    case "2 OFF":
                        relaystat = "04"; break;
                    case "1 ON 2 OFF":
                        relaystat = "05"; break;
                    case "1 OFF 2 ON":
                        relaystat = "06"; break;
                    case "ALL ON":
                        relaystat = "07"; break;
                    case "ALL OFF":
                        relaystat = "08"; break;
                }
                // Column 8 of the selected row gets the relay code. These codes are already
                // uppercase, so ToUpper leaves them unchanged.
                dataGridView1.Rows[SelectTile].Cells[8].Value = relaystat.ToUpper();

                #endregion

                #region Blink
                // Every save sets column 9 to "01" for rows 1 through 63, whatever the form shows.
                for (int tmp = 1; tmp < 64; tmp++)
                {
                    dataGridView1.Rows[tmp].Cells[9].Value = "01";
                }
                #endregion

                #region Key Lock
                // Only the first entry of Keybtn gives "FF". Any other index, including -1 when
                // nothing is selected, gives "01", which goes into column 110.
                string lockStat1 = (Keybtn.SelectedIndex == 0) ? "FF" : "01";
                dataGridView1.Rows[SelectTile].Cells[110].Value = lockStat1.ToUpper();
                #endregion
                #region kEY lED
                // The three key LED boxes are copied as typed, only uppercased. An empty box
                // becomes "00". These values are not passed through addzero and are not checked
                // for hex digits.
                string keyon = metroTextBox2.Text;
                string keyoff = metroTextBox3.Text;
                string keytimeout = metroTextBox4.Text;
                if (keyon == "") keyon = "00";
                if (keyoff == "") keyoff = "00";
                if (keytimeout == "") keytimeout = "00";
                dataGridView1.Rows[SelectTile].Cells[112].Value = keyon.ToUpper();//按鍵亮
                dataGridView1.Rows[SelectTile].Cells[113].Value = keyoff.ToUpper();//按鍵滅
                dataGridView1.Rows[SelectTile].Cells[114].Value = keytimeout.ToUpper();//按鍵OFF
                #endregion

                #region 音量 傳送代碼 傳送間隔 FF
                // A track bar at 0 gives "FF"; any other value goes through transsixteen. The
                // result is written to column 96 further down.
                string Volume = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
                // The combo text is read as a decimal number and turned into lowercase hex before
                // addzero; for example "12" gives "c" and "300" gives "12c". An empty box stores
                // "FF". Text that is not a number shows the format message and ends the save
                // here, before anything from the TX ID onward is written.
                int parsed;
                // Each of the four boxes is checked on its own, and one bad box is enough to stop.
                // By this point the caption, serial, LED, relay, blink, key lock and key LED cells
                // are already written and stay in the grid.
                if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                {
                    MessageBox.Show("輸入字串格式錯誤");
                    return;
                }
                // Period goes to column 99 in the next region. TXIDLenA, RXIDLenA and RXIDLen2A
                // are written only at the very end of the RX ID2 block, so any return before then
                // leaves columns 77, 95 and 97 unchanged.
                string Period = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                string TXIDLenA = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
                string RXIDLenA = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                string RXIDLen2A = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
                // The mode starts as "00", so comboBox1 text that matches none of the four cases
                // stores "00". "None" gives "FF", and "1S" to "3S" give "01" to "03". The switch
                // reads Text rather than SelectedItem, so typed text that matches a case counts
                // too.
                string SendMode = "00";
                switch (comboBox1.Text)
                {
                    case "None":
                        SendMode = "FF"; break;
                    case "1S":
                        SendMode = "01"; break;
                    case "2S":
                        SendMode = "02"; break;
                    case "3S":
                        SendMode = "03"; break;
                }
                string SendModeA = SendMode;

                #endregion

                #region 寫入音量 傳送模式
                // Column 96 is forced to "00" only when checkBox4 is ticked and metroLabel15 reads
                // exactly "0s". Otherwise the Volume string goes through addzero, so a track bar
                // at 0 stores addzero("FF").
                if (checkBox4.Checked && metroLabel15.Text == "0s")
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(Volume.ToUpper());
                }

                // Column 106 gets the send mode and column 99 the period, both as computed above.
                dataGridView1.Rows[SelectTile].Cells[106].Value = SendModeA.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[99].Value = Period.ToUpper();
                #endregion
                #region Tx ID
                // The TX ID text fills cell 13 onward of the selected row. How it is read depends
                // on its length: under two characters, exactly two, or longer.
                string TXID = metroTextBox1.Text;
                int TxLen = TXID.Length;
                int SelTxLen = metroTextBox1.Text.Length;
                string[] TxID; //0-10-5 0-10-position
                if (metroTextBox1.Text.Length < 2)
                {
                    // With fewer than two characters, cell 13 is set to "FF" here. Cell 12 is
                    // filled later from the count of zero set in TXTID.
                    TXTID.Text = "0";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }
                else if (metroTextBox1.Text.Length == 2)
                {
                    // Exactly two characters are taken as one byte. The count is "1", cell 12 gets
                    // "01" and cell 13 gets the uppercased pair; for example, "a5" stores
                    // addzero("A5"). Cell 12 is written again later from TXTID.
                    TXTID.Text = "1";
                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                    string tmp = metroTextBox1.Text.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(tmp);
                }
                else
                {
                    // Longer text is split on '-', and empty parts are dropped, so "01--02" gives
                    // two parts. Reading TxID[1] throws when there is only one part, as with "ABC"
                    // or "0A-", so such input ends in the catch below.
                    try
                    {
                        TxID = TXID.Split(new Char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
                        int txidcnt = TxID.Length;
                        string id = TxID[1].ToUpper();

                        // TXTID keeps the part count as decimal text. It is read back later for
                        // cells 12 and 116.
                        TXTID.Text = TxID.Length.ToString();
                        // Part i goes to cell 13 + i, so "01-A-2F" fills cells 13, 14 and 15 with
                        // addzero("01"), addzero("A") and addzero("2F"). Only indexes 0–46 have a
                        // target cell, ending at cell 59.
                        for (int i = 0; i < txidcnt; i++)
                        {
                            if (i == 0)
                                dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(TxID[i].ToUpper());
                            if (i == 1)
                                dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(TxID[i].ToUpper());
                            if (i == 2)
                                dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(TxID[i].ToUpper());
                            if (i == 3)
                                dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(TxID[i].ToUpper());
                            if (i == 4)
                                dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(TxID[i].ToUpper());
                            if (i == 5)
                                dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(TxID[i].ToUpper());
                            if (i == 6)
                                dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(TxID[i].ToUpper());
                            if (i == 7)
                                dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(TxID[i].ToUpper());
                            if (i == 8)
                                dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(TxID[i].ToUpper());
                            if (i == 9)
                                dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(TxID[i].ToUpper());
                            if (i == 10)
                                dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(TxID[i].ToUpper());
                            if (i == 11)
                                dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(TxID[i].ToUpper());
                            if (i == 12)
                                dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(TxID[i].ToUpper());
                            if (i == 13)
                                dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(TxID[i].ToUpper());
                            if (i == 14)
                                dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(TxID[i].ToUpper());
                            if (i == 15)
                                dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(TxID[i].ToUpper());
                            if (i == 16)
                                dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(TxID[i].ToUpper());
                            if (i == 17)
                                dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(TxID[i].ToUpper());
                            if (i == 18)
                                dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(TxID[i].ToUpper());
                            if (i == 19)
                                dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(TxID[i].ToUpper());
                            if (i == 20)
                                dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(TxID[i].ToUpper());
                            if (i == 21)
                                dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(TxID[i].ToUpper());
                            if (i == 22)
                                dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(TxID[i].ToUpper());
                            if (i == 23)
                                dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(TxID[i].ToUpper());
                            if (i == 24)
                                dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(TxID[i].ToUpper());
                            if (i == 25)
                                dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(TxID[i].ToUpper());
                            if (i == 26)
                                dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(TxID[i].ToUpper());
                            if (i == 27)
                                dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(TxID[i].ToUpper());
                            if (i == 28)
                                dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(TxID[i].ToUpper());
                            if (i == 29)
                                dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(TxID[i].ToUpper());
                            if (i == 30)
                                dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(TxID[i].ToUpper());
                            if (i == 31)
                                dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(TxID[i].ToUpper());
                            if (i == 32)
                                dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(TxID[i].ToUpper());
                            if (i == 33)
                                dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(TxID[i].ToUpper());
                            if (i == 34)
                                dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(TxID[i].ToUpper());
                            if (i == 35)
                                dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(TxID[i].ToUpper());
                            if (i == 36)
                                dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(TxID[i].ToUpper());
                            if (i == 37)
                                dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(TxID[i].ToUpper());
                            if (i == 38)
                                dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(TxID[i].ToUpper());
                            if (i == 39)
                                dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(TxID[i].ToUpper());
                            if (i == 40)
                                dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(TxID[i].ToUpper());
                            if (i == 41)
                                dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(TxID[i].ToUpper());
                            if (i == 42)
                                dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(TxID[i].ToUpper());
                            if (i == 43)
                                dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(TxID[i].ToUpper());
                            if (i == 44)
                                dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(TxID[i].ToUpper());
                            if (i == 45)
                                dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(TxID[i].ToUpper());
                            if (i == 46)
                                dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(TxID[i].ToUpper());
                        }
                    }
                    catch
                    {
                        // Any exception from splitting, indexing or addzero shows the format
                        // message and ends the save. Cells written earlier in this pass keep their
                        // new values.
                        MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }
                }

                #endregion
                #region Rst ID
                // The first RX ID list comes from metroTextBox7 and uses the same dash splitting
                // with empty parts dropped. Empty text gives zero parts, so RXTID becomes "0" and
                // cell 60 later gets "FF".
                string RXID = metroTextBox7.Text;
                string[] RXarray;
                int RXLen;
                RXarray = RXID.Split(new Char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
                RXLen = RXarray.Length;
                // More than 15 parts sets the limit message in label1, moves focus to RXTID and
                // returns. All TX ID cells are already written by this point.
                if (RXLen > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();
                    return;
                }

                RXTID.Text = RXarray.Length.ToString();
                try
                {
                    // Part i goes to cell 61 + i, covering cells 61 to 75. The check above keeps i
                    // at 14 or less.
                    for (int i = 0; i < RXLen; i++)
                    {
                        if (i == 0)
                            dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(RXarray[i].ToUpper());
                        if (i == 1)
                            dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(RXarray[i].ToUpper());
                        if (i == 2)
                            dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(RXarray[i].ToUpper());
                        if (i == 3)
                            dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(RXarray[i].ToUpper());
                        if (i == 4)
                            dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(RXarray[i].ToUpper());
                        if (i == 5)
                            dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(RXarray[i].ToUpper());
                        if (i == 6)
                            dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(RXarray[i].ToUpper());
                        if (i == 7)
                            dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(RXarray[i].ToUpper());
                        if (i == 8)
                            dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(RXarray[i].ToUpper());
                        if (i == 9)
                            dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(RXarray[i].ToUpper());
                        if (i == 10)
                            dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(RXarray[i].ToUpper());
                        if (i == 11)
                            dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(RXarray[i].ToUpper());
                        if (i == 12)
                            dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(RXarray[i].ToUpper());
                        if (i == 13)
                            dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(RXarray[i].ToUpper());
                        if (i == 14)
                            dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(RXarray[i].ToUpper());

                    }
                    //儲存TAB
                    if (metroTextBox5.Text != "")
                    {
                        // Cell 119 holds the tile name. When both the name box and the command box
                        // are empty, neither branch runs and the cell keeps its previous value.
                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text; //自訂名稱
                    }
                    else
                    {
                        if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK"; //自訂名稱
                        }
                    }

                    // Captions for tiles 1–42 are rebuilt from the grid by strparser, replacing
                    // the caption set in the switch near the top. Tiles 61–69 are not rebuilt
                    // here, so they keep that earlier caption.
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
                    // Any exception in this block ends the save with no message and no file
                    // dialog.
                    return;
                }

                #endregion
                #region Rst ID2
                // The second RX ID list comes from metroTextBox8. It has the same 15-part limit
                // and focus behaviour, and its bytes go to cell 79 onward.
                string RXID2 = metroTextBox8.Text;
                string[] RXarray2;
                int RXLen2;
                RXarray2 = RXID2.Split(new Char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
                RXLen2 = RXarray2.Length;
                if (RXLen2 > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID2.Focus();
                    return;
                }
                RXTID2.Text = RXarray2.Length.ToString();
                try
                {
                    // Part i goes to cell 79 + i, following the same pattern as the first list.
                    for (int i = 0; i < RXLen2; i++)
                    {
                        if (i == 0)
                            dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 1)
                            dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 2)
                            dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 3)
                            dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 4)
                            dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 5)
                            dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 6)
                            dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 7)
                            dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 8)
                            dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 9)
                            dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 10)
                            dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 11)
                            dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 12)
                            dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 13)
                            dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 14)
                            dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(RXarray2[i].ToUpper());
                        if (i == 15)
                            dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(RXarray2[i].ToUpper());

                    }
                    //自訂名稱
                    if (metroTextBox5.Text != "")
                    {
                        // Cell 119 is set again by the same rule as in the first RX block.
                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text; //自訂名稱
                    }
                    else
                    {
                        if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK"; //自訂名稱
                        }
                    }

                    //滾輪音量
                    if (checkBox4.Checked)
                    {
                        // Column 120 stores the raw track bar value as decimal text, for example
                        // "12", unlike column 96, which holds the hex form. It is "0" when
                        // checkBox4 is clear.
                        dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString(); //滾輪音量
                    }
                    else
                    {
                        dataGridView1.Rows[SelectTile].Cells[120].Value = "0"; //滾輪音量
                    }

                    //按鍵音量
                    if (metroCheckBox1.Checked)
                    {
                        // Column 121 is "1" when metroCheckBox1 is ticked and "0" otherwise.
                        dataGridView1.Rows[SelectTile].Cells[121].Value = "1"; //按鍵音效
                    }
                    else
                    {
                        dataGridView1.Rows[SelectTile].Cells[121].Value = "0"; //按鍵音效
                    }

                    //輸出型號
                    if (metroComboBox1.SelectedIndex == 0)
                    {
                        // The model code goes into row 1, not the selected row. Index 0 gives "88"
                        // and index 1 gives "98". Any other index leaves the cell as it was.
                        dataGridView1.Rows[1].Cells[115].Value = "88"; //硬體型號
                    }
                    if (metroComboBox1.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[1].Cells[115].Value = "98"; //硬體型號
                    }



                    // These three counts were set as decimal text by the TX and RX sections above.
                    // TXTID is "0" for a TX ID shorter than two characters.
                    string XTIDCNT = TXTID.Text;
                    string XRIDCNT = RXTID.Text;
                    string XRID2CNT = RXTID2.Text;

                    // A count of "0" gives "FF". Any other count goes through transsixteen, then
                    // ToUpper, then addzero, and lands in cells 12, 60 and 78. Cells 116–118 keep
                    // the same counts as plain decimal text, so 12 parts store "12" there.
                    dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                    dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                    dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
                    dataGridView1.Rows[SelectTile].Cells[116].Value = XTIDCNT.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[117].Value = XRIDCNT.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[118].Value = XRID2CNT.ToUpper();

                    //其他設置
                    //TxID ToneLen
                    dataGridView1.Rows[SelectTile].Cells[77].Value = TXIDLenA.ToUpper();
                    // Together with cell 77 just above, cells 95 and 97 take the hex values built
                    // from comboBox4 and comboBox5. An empty box stores "FF".
                    dataGridView1.Rows[SelectTile].Cells[95].Value = RXIDLenA.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[97].Value = RXIDLen2A.ToUpper();

                }
                catch
                {
                    // An exception here also ends the save silently and skips the file dialog.
                    return;
                }
                // The dialog opens with the current FileName. label1 shows the done message only
                // when WriteFile returns true. Cancelling, or a false result, leaves label1 empty
                // as it was cleared at the start.
                saveFileDialog1.FileName = FileName;
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    if (WriteFile(saveFileDialog1.FileName))
                        label1.Text = "存檔完成";
                }
                #endregion
            }


        }

    }
}
