/*
 * Turns the settings typed for one selected key tile into text cells of that tile's row in
 * dataGridView1, then asks for a file name and writes the table out through WriteFile. SelectTile
 * picks both the tile whose caption is updated and the grid row that gets the per-key cells. The
 * serial format, cell 9 and the display layout are written to shared rows instead. Input is
 * handled in a fixed order: caption, serial format, relay and press mode, volume and axis values,
 * TX bytes, RX1 bytes, RX2 bytes, counts, and last the save dialog. A format error or a byte list
 * that is too long stops the handler part way, leaves the cells already written as they are, and
 * skips the save.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroFramework.Forms.MetroForm
    {


        /// <summary>
        /// Runs when the save button is clicked. SelectTile is used both as the tile number in the
        /// caption switch and directly as the row index into dataGridView1, so tile n maps to grid
        /// row n. The cell indexes below are fixed column positions in that row: 7-10 serial and
        /// output settings, 12-59 TX count and bytes, 60-75 RX1 count and bytes, 77-95 Y, RX2
        /// count, RX2 bytes and Z, and 96-121 volume, options, counts and name.
        /// </summary>
        private void BtnTest_Click(object sender, EventArgs e)
        {
    
            // Clears the message left by the previous click, so the status line shows only this
            // attempt's result.
            label1.Text = "";
            //按鍵名稱處理 ////////////start
            if (metroTextBox5.Text=="" &&metroTextBox1.Text!="")
            {
                metroTextBox5.Text = "OK";
            }
            //按鍵名稱處理 ////////////end

            label1.Text = "";
            // SelectTile 0 means no tile has been chosen. In that case nothing is written and no
            // save happens, so row 0 of the grid is never the target of the per-tile writes.
            if (SelectTile==0)
            {
                // label1 is the status line that every message in this handler uses. This one asks
                // the user to pick a button before saving.
                label1.Text = "請選取按鈕後再儲存" ;
            }
            else
            {
                // Updates the chosen tile's caption at once to its number, a dash and the name;
                // for example, tile 5 named "OK" shows "5-OK". Only tiles 1-42 and 61-69 have
                // cases. Any other SelectTile value changes no caption, but the row writes below
                // still go to that row number. Tiles 1-42 are captioned again from strparser once
                // the RX1 bytes are stored.
                switch (SelectTile)
                {
                    case 1:
                        metroTile1.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 2:
                        metroTile2.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 3:
                        metroTile3.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 4:
                        metroTile4.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 5:
                        metroTile5.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 6:
                        metroTile6.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 7:
                        metroTile7.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 8:
                        metroTile8.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 9:
                        metroTile9.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 10:
                        metroTile10.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 11:
                        metroTile11.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 12:
                        metroTile12.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 13:
                        metroTile13.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 14:
                        metroTile14.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 15:
                        metroTile15.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 16:
                        metroTile16.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 17:
                        metroTile17.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 18:
                        metroTile18.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 19:
                        metroTile19.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 20:
                        metroTile20.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 21:
                        metroTile21.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 22:
                        metroTile22.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 23:
                        metroTile23.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 24:
                        metroTile24.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 25:
                        metroTile25.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 26:
                        metroTile26.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 27:
                        metroTile27.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 28:
                        metroTile28.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 29:
                        metroTile29.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 30:
                        metroTile30.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 31:
                        metroTile31.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 32:
                        metroTile32.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 33:
                        metroTile33.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 34:
                        metroTile34.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 35:
                        metroTile35.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 36:
                        metroTile36.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 37:
                        metroTile37.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 38:
                        metroTile38.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 39:
                        metroTile39.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 40:
                        metroTile40.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 41:
                        metroTile41.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 42:
                        metroTile42.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;


                    // Tiles 61-69 get no later strparser refresh, so this caption is the one they
                    // keep after the save.
                    case 61:
                        metroTile61.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;

                    case 62:
                        metroTile62.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 63:
                        metroTile63.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 64:
                        metroTile64.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;

                    case 65:
                        metroTile65.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 66:
                        metroTile66.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 67:
                        metroTile67.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 68:
                        metroTile68.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                    case 69:
                        metroTile69.Text = (SelectTile) + "-" + metroTextBox5.Text;

                        break;
                }

                //Baudrate _start
                string bd = "";
                // Maps the selected baud rate to a 4-bit code, counting up from 0000 for 1200 to
                // 1000 for 38400 in the order listed. A rate with no case leaves bd empty, which
                // makes the combined bit string below four characters shorter.
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200":
                        bd = "0000";
                        break;
                    case "1800":
                        bd = "0001";
                        break;

                    case "2400":
                        bd = "0010";
                        break;

                    case "4800":
                        bd = "0011";
                        break;


                    case "7200":
                        bd = "0100";
                        break;
                    case "9600":
                        bd = "0101";
                        break;
                    case "14400":
                        bd = "0110";
                        break;

                    case "19200":
                        bd = "0111";
                        break;

                    case "38400":
                        bd = "1000";
                        break;
                }
                //Baudrate _end

            

                //Paritybit _start
                string par = "";
                // Parity becomes two bits: None is 00, Odd is 10 and Even is 11. The combination
                // 01 is never produced.
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None":
                        par = "00";
                        break;
                    case "Odd":
                        par = "10";
                        break;
                    case "Even":
                        par = "11";
                        break;

                       
                }
                //Paritybit _end

                //databit start
                string dbit = "";
                // Data length takes one bit: 0 for 8 bits and 1 for 7 bits. Any other text leaves
                // the bit out of the string.
                switch (selDatabits.SelectedItem.ToString())
                {
                    case "8 bits":
                        dbit = "0";
                        break;
                    case "7 bits":
                        dbit = "1";
                        break;


                }
                //databit end

                //StopBit start
                string sbit = "";
                // Stop bits take one bit, with 1 for a single stop bit and 0 for two.
                switch (SelStop.SelectedItem.ToString())
                {
                    case "1 bit":
                        sbit = "1";
                        break;
                    case "2 bits":
                        sbit = "0";
                        break;


                }
                //StopBit end
                string ff = bd + sbit + dbit + par;
                // The bits are joined in the order baud, stop, data, parity, which gives 8
                // characters when every selection matched. For example, 9600, 1 bit, 8 bits and
                // None give "0101" + "1" + "0" + "00" = "01011000". BinaryStringToHexString
                // converts that string before it is stored.
                string ff1 = BinaryStringToHexString(ff);


                // The serial format is shared, not per key. It goes to cell 7 of every row from 1
                // to 63, whatever tile is selected. Row 0 is left unchanged, and the grid must
                // hold at least 64 rows or the row indexer throws.
                for (int p = 1; p < 64; p++)
                {
                    dataGridView1.Rows[p].Cells[7].Value = ff1;//設定 baudrate 
                }

                // Output mode applies to this key only: cell 10 is "03" when checkBox1 is ticked
                // and "00" otherwise.
                if (checkBox1.Checked == true)
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";//設定 輸出模式
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";//設定 輸出模式
                }

                //設定 操作連動
                string aa = "FF";
                // Relay action for this key, stored in cell 8. "FF" means no relay action, and
                // 01-08 encode the on/off combinations of relays 1 and 2 in the order listed. Text
                // that matches no case keeps the "FF" default.
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None":
                        aa = "FF";
                        break;
                    case "1 ON":
                        aa = "01";
                        break;
                    case "1 OFF":
                        aa = "02";
                        break;
                    case "2 ON":
                        aa = "03";
                        break;
                    case "2 OFF":
                        aa = "04";
                        break;
                    case "1 ON 2 OFF":
                        aa = "05";
                        break;
                    case "1 OFF 2 ON":
                        aa = "06";
                        break;
                    case "ALL ON":
                        aa = "07";
                        break;
                    case "ALL OFF":
                        aa = "08";
                        break;


                }
                
                dataGridView1.Rows[SelectTile].Cells[8].Value = aa.ToUpper();//設定 NO
                //設定 操作連動
                for (int p = 1; p < 64; p++)
                {
                    // Cell 9 is set to "01" in every row from 1 to 63 on each save, whichever key
                    // is selected.
                    dataGridView1.Rows[p].Cells[9].Value = "01";//設定 NO
                }

                //點選或長按功能
		
		string aa1 = "FF";
                // Press mode goes to cell 110. List index 0 stores "FF" and every other index
                // stores "01", including -1 when nothing is selected.
                if (Keybtn.SelectedIndex==0)
                {
                    aa1 = "FF";//  長按 
                } 
		else
		{
		    aa1 = "01";//  點選 
		}
         	
                dataGridView1.Rows[SelectTile].Cells[110].Value = aa1.ToUpper();//設定 NO

                //長按時間
            	string dbm1 = "00";
		string dbm2 = "00";
		string dbm3 = "00";
                // The three timing cells 112-114 always get "00"; no control feeds them in this
                // handler.
                dataGridView1.Rows[SelectTile].Cells[112].Value = dbm1.ToUpper();//設定 NO
			dataGridView1.Rows[SelectTile].Cells[113].Value = dbm2.ToUpper();//設定 NO
			dataGridView1.Rows[SelectTile].Cells[114].Value = dbm3.ToUpper();//設定 NO

                //設定 音量按鍵按下會掃音量
                string pbm = "FF";
                // Volume code: a track bar at 0 stores "FF", and any other position is passed to
                // transsixteen. The value is turned into text before the comparison, so only
                // position zero matches "0".
                if (metroTrackBar1.Value.ToString() == "0")
                {
                    pbm = "FF";
                }
                else
                {
                    // transsixteen gets the raw track bar position. Its result is passed through
                    // ToString here and later through addzero before it reaches cell 96.
                    pbm = transsixteen(metroTrackBar1.Value).ToString();//設定 NO
                }
                    // Each of these values defaults to "FF", the same value the row stores
                    // elsewhere for a field that is not set.
                    string xscoll = "FF";
                    string yscoll = "FF";
                    string zscoll = "FF";
               
                    // Each axis or power field must be empty, which gives "FF", or a decimal
                    // integer. The value is converted to lowercase hex, for example "200" becomes
                    // "c8", and is uppercased only when written. A non-numeric entry shows the
                    // format-error message and ends the handler after the serial, relay and
                    // press-mode cells are already set.
                    string power = "FF";
                    // The four fields are converted in the order X, Y, Z, power. If a later one
                    // fails, the earlier results are dropped as well, because the return comes
                    // before any of them is written.
                    try
                    {
                        xscoll = (comboBox2.Text == "") ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox2.Text), 16));
                        yscoll = (comboBox3.Text == "") ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox3.Text), 16));
                        zscoll = (comboBox4.Text == "") ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox4.Text), 16));
                        power = (comboBox5.Text == "") ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox5.Text), 16));
                    }
                    catch
                    {
                        // Because the return happens here, the TX and RX lists and the save are
                        // skipped. The tile caption and cells 7-10, 110 and 112-114 already hold
                        // the new values.
                        MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }


                // Cell 106 gets "FF" for None and 01-03 for 1S-3S. The default here is "00",
                // unlike the "FF" defaults above, so text that matches no case stores "00".
                string fool = "00";
                switch (comboBox1.Text)
                {
                    case "None":
                        fool = "FF";
                        break;
                    case "1S":
                        fool = "01";
                        break;
                    case "2S":
                        fool = "02";
                        break;
                    case "3S":
                        fool = "03";
                        break;

                  
                        
                }

                
                 string failed1 = fool;//設定 FAILED
                 // Cell 96 is forced to "00" only when checkBox4 is ticked and metroLabel15 reads
                 // exactly "0s". Otherwise the volume code from above goes through addzero.
                 if (checkBox4.Checked == true && metroLabel15.Text == "0s")
                 {
                     dataGridView1.Rows[SelectTile].Cells[96].Value = "00";//音量設定值
                 }
                 else
                 {
                     dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(pbm.ToUpper());//音量設定值
                 }
                
                dataGridView1.Rows[SelectTile].Cells[106].Value = failed1.ToUpper();//設定 FAILED


                // Only the X value is written at this point. Y, Z and power go to cells 77, 95 and
                // 97 near the end, so a return after this line leaves cell 99 updated and those
                // three unchanged.
                dataGridView1.Rows[SelectTile].Cells[99].Value = xscoll.ToUpper();//設定 Xscoll

                #region dataEx1            

                // TX bytes come from metroTextBox1 in one of three forms, chosen by its raw
                // character count. Fewer than 2 characters means no data, exactly 2 characters is
                // one byte, and longer text is a dash-separated list of bytes. TXTID.Text records
                // the byte count, which becomes cell 12 near the end.
                string TXstr1 = metroTextBox1.Text;
                int TXstr1len = TXstr1.Length;

                int TXlen = metroTextBox1.Text.Length;
                string[] TXarray_fir;
                // The test counts characters, not tokens, so "1-2" (three characters) takes the
                // split path and yields the two tokens "1" and "2".
                if (metroTextBox1.Text.Length < 2)
                { 
                    // With fewer than two characters, only the first TX cell is set to "FF". TXTID
                    // is set to "0", so cell 12 is later stored as "FF".
                    // Bytes in cells 14-59 from an earlier save are left as they were.
                    TXTID.Text = "0";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }
                else if (metroTextBox1.Text.Length == 2)
                {
                    // The one-byte case stores its byte in cell 13. Cell 12 is set to "01" here
                    // but is overwritten at the end from TXTID, which holds "1".
                    TXTID.Text = "1"; 
                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";//設定 NO

                    string tx = metroTextBox1.Text.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(tx);

                }             


                else
                {
                    try
                    {
                        
                        // RemoveEmptyEntries drops doubled or trailing dashes, so "01--02-" yields
                        // two tokens. At least two tokens are needed. With one token, such as
                        // "ABC", reading element 1 throws, the catch shows the format-error
                        // message and the handler ends.
                        TXarray_fir = TXstr1.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);


                        int Txl = TXarray_fir.Length;

                        string tx = TXarray_fir[1].ToUpper();
                        // The token count becomes the TX count even when it exceeds the 47 byte
                        // cells that follow.
                        TXTID.Text = TXarray_fir.Length.ToString();
                        // All TX byte cells 13-59 and all RX1 byte cells 61-75 are reset to "FF"
                        // before filling, so a list shorter than the previous save leaves no old
                        // bytes in those cells. This reset happens only on this multi-byte path.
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

                        // Token k goes to cell 13 + k. For example, "01-02-03" fills cells 13, 14
                        // and 15 and leaves 16-59 at "FF". Only the first 47 tokens (k up to 46,
                        // cell 59) are stored, and any further tokens are ignored. Tokens are
                        // uppercased and passed to addzero, with no other check.
                        for (int at = 0; at < Txl; at++)
                        {
                            if (at == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                        
                            if (at == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 16)
                            {
                                dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 17)
                            {
                                dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 18)
                            {
                                dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 19)
                            {
                                dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 20)
                            {
                                dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 21)
                            {
                                dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 22)
                            {
                                dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 23)
                            {
                                dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 24)
                            {
                                dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(TXarray_fir[at].ToUpper());
                            }

                            if (at == 25)
                            {
                                dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 26)
                            {
                                dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 27)
                            {
                                dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 28)
                            {
                                dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 29)
                            {
                                dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 30)
                            {
                                dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 31)
                            {
                                dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 32)
                            {
                                dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 33)
                            {
                                dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 34)
                            {
                                dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 35)
                            {
                                dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 36)
                            {
                                dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 37)
                            {
                                dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 38)
                            {
                                dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 39)
                            {
                                dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 40)
                            {
                                dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 41)
                            {
                                dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 42)
                            {
                                dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 43)
                            {
                                dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 44)
                            {
                                dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 45)
                            {
                                dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                            if (at == 46)
                            {
                                dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(TXarray_fir[at].ToUpper());
                            }
                        }
                    }
                    catch
                    {
                        // Same message as for the axis fields. If the exception arises after the
                        // reset above, the TX and RX1 byte cells stay at "FF".
                        MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }
                }

                // RX1 bytes come from metroTextBox7 as a dash-separated list. Empty text gives
                // zero tokens, a count of "0", and later "FF" in cell 60.
                string RXstr1 = metroTextBox7.Text;
                string[] RXarray_fir = RXstr1.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                int RXTXlen = RXarray_fir.Length;
                // More than 15 tokens rejects RX1. The limit message is shown, and the rest of the
                // handler, including RX2 and the save dialog, is skipped because it all lies in
                // the else branch. Cells written before this point stay changed.
                if (RXarray_fir.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();//指定焦點移至錯誤欄位
                }
                else
                {
                    int RXl = RXarray_fir.Length;
                    // RXTID.Text holds the decimal token count, which feeds cells 60 and 117 at
                    // the end.
                    RXTID.Text = RXarray_fir.Length.ToString();

                    try
                    {
                        // Token k goes to cell 61 + k, up to cell 75 for the fifteenth token.
                        // Cells past the new count are cleared only if the multi-byte TX path
                        // reset them. After a one-byte or empty TX entry, RX1 bytes from an
                        // earlier save remain.
                        for (int at = 0; at < RXl; at++)
                        {

                            if (at == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            if (at == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(RXarray_fir[at].ToUpper());
                            }
                            
                        }


                        // Cell 119 gets the name typed in metroTextBox5, or "OK" when only TX text
                        // is present. With both boxes empty, the cell keeps its earlier value.
                        if (metroTextBox5.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;//設定 按鍵名稱
                        }
                        else if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";//設定 按鍵名稱
                        }
                        // Once the row has been updated, tiles 1-42 are captioned again from
                        // strparser, replacing the caption written at the start for those tiles.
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
                        // Any exception in the RX1 loop, the name write or the caption refresh
                        // ends the handler silently: no message is shown and nothing is saved.
                        return;
                    }





                #endregion
                #region dataEx2


                // RX2 bytes come from metroTextBox8 with the same splitting and 15-token limit as
                // RX1. Going over the limit shows the limit message, focuses RXTID2 and skips the
                // save, after the RX1 cells have already been written.
                string RXstr2 = metroTextBox8.Text;
                string[] RXarray_sec = RXstr2.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                if (RXarray_sec.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID2.Focus();//指定焦點移至錯誤欄位
                }
                else
                {
                    int RXl2 = RXarray_sec.Length;
                    // RXTID2.Text holds the RX2 token count, which is turned into cells 78 and 118
                    // at the end.
                    RXTID2.Text = RXarray_sec.Length.ToString();
                    try
                    {
                        // Token k goes to cell 79 + k, so the fifteen allowed tokens fill cells
                        // 79-93. These cells are never reset in this handler, so a shorter RX2
                        // list leaves later bytes from an earlier save in place.
                        for (int at = 0; at < RXl2; at++)
                        {

                            if (at == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                            if (at == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(RXarray_sec[at].ToUpper());
                            }
                        }
                        // The name cell is written again with the same rule as in the RX1 block,
                        // so its value does not change here.
                        if (metroTextBox5.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;//設定 按鍵名稱
                        }
                        else if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";//設定 按鍵名稱
                        }
                        //取資料類型
                        if (checkBox4.Checked == true)
                        {
                            // Cell 120 holds the track bar position as decimal text when checkBox4
                            // is ticked, for example "5", and "0" otherwise. The same checkbox
                            // decides the forced "00" in cell 96.
                            dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();//設定 DATA TYPE
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[120].Value = "0";//設定 DATA TYPE
                        }
                        //設定是否記憶音量值在按料內功能選項
                        if (metroCheckBox1.Checked == true)
                        {
                            // Cell 121 is "1" when metroCheckBox1 is ticked and "0" otherwise,
                            // stored per key.
                            dataGridView1.Rows[SelectTile].Cells[121].Value = "1";//設定 音量值在按料內功能選項
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[121].Value = "0";//設定 音量值在按料內功能選項
                        }
                        // 設定Text的功能設定以及RS232的通道內容
                        if (metroComboBox1.SelectedIndex == 0)
                        {
                            // The display setting is global. It is always written to row 1, cell
                            // 115, not to the selected key's row. Index 0 stores "88" and index 1
                            // stores "98".
                            dataGridView1.Rows[1].Cells[115].Value = "88";//設定 顯示功能
                        }
                        if (metroComboBox1.SelectedIndex == 1)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "98";//設定 顯示功能
                        }
                        if (metroComboBox1.SelectedIndex == 2)
                        {
                            // For index 2, the layout from metroComboBox2 is appended: index 0-7
                            // gives 1x1, 1x2, 1x3, 2x2, 2x3, 2x4, 3x3 and 3x4. For example, index
                            // 4 stores "112_2x3". An index outside 0-7 leaves cell 115 unchanged.
                            if (metroComboBox2.SelectedIndex == 0)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_1x1";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 1)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_1x2";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 2)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_1x3";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 3)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_2x2";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 4)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_2x3";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 5)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_2x4";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 6)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_3x3";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 7)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "112_3x4";//設定 顯示功能
                            }

                        }
                        // Index 3 uses the same layout list with the "812_" prefix. An index
                        // outside 0-3 in metroComboBox1, including -1 with nothing selected,
                        // writes nothing to cell 115.
                        if (metroComboBox1.SelectedIndex == 3)
                        {
                            if (metroComboBox2.SelectedIndex == 0)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "812_1x1";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 1)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "812_1x2";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 2)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "812_1x3";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 3)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "812_2x2";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 4)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "812_2x3";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 5)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "812_2x4";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 6)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "812_3x3";//設定 顯示功能
                            }
                            if (metroComboBox2.SelectedIndex == 7)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "812_3x4";//設定 顯示功能
                            }

                        }
                        #endregion

                                    

                        // One of the TX branches above has always set TXTID, so its text is a
                        // decimal count at this point.
                        string TXstr = TXTID.Text;
                        string RXstr1_N = RXTID.Text;
                        string RXstr2_N = RXTID2.Text;
                        // Count cells: a count of "0" is stored as "FF". Any other count is parsed
                        // as decimal, passed to transsixteen, uppercased and given to addzero. For
                        // example, TX "01-02-03" gives TXTID "3", so cell 12 gets the converted 3.
                        // Cells 12, 60 and 78 sit just before the TX, RX1 and RX2 byte runs.
                        dataGridView1.Rows[SelectTile].Cells[12].Value = (TXTID.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                        dataGridView1.Rows[SelectTile].Cells[60].Value = (RXTID.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                        dataGridView1.Rows[SelectTile].Cells[78].Value = (RXTID2.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
                        // Cells 116-118 keep the same three counts in their plain decimal form,
                        // such as "3", alongside the converted values in 12, 60 and 78.
                        dataGridView1.Rows[SelectTile].Cells[116].Value = TXstr.ToUpper();//設定 TXT ID
                        dataGridView1.Rows[SelectTile].Cells[117].Value = RXstr1_N.ToUpper();//設定 RX1 ID
                        dataGridView1.Rows[SelectTile].Cells[118].Value = RXstr2_N.ToUpper();//設定 RX2 ID

                        // The Y, Z and power values parsed earlier are written only now, after
                        // both RX lists have passed the length check.
                        dataGridView1.Rows[SelectTile].Cells[77].Value = yscoll.ToUpper();//設定 Yscoll
                        dataGridView1.Rows[SelectTile].Cells[95].Value = zscoll.ToUpper();//設定 Zscoll
                        dataGridView1.Rows[SelectTile].Cells[97].Value = power.ToUpper();//設定  power on value                                            


                    }
                    catch
                    {
                        // A failure anywhere in this block ends the handler with no message and
                        // before the save dialog opens.
                        return;
                    }

                    // The dialog is prefilled with the FileName field. The grid has already been
                    // updated, so cancelling the dialog keeps the new values in memory but writes
                    // no file.
                    saveFileDialog1.FileName = FileName;
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        // WriteFile gets the chosen path. The completion message is set only when
                        // it returns true.
                        if (WriteFile(saveFileDialog1.FileName))
                            label1.Text = "存檔完成";
                    }

                }

             
			}
            }

        }


    }
}
