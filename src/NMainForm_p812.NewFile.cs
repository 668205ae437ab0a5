/*
 * Encodes the editor settings of the tile numbered SelectTile into that tile's row of
 * dataGridView1 as hex text, after the user answers Yes to a save prompt. It runs validation
 * first, then the tile caption, the serial code shared by rows 1 to 63, flags and colours. Next it
 * splits the send string and two receive strings on dashes into one cell per byte, then writes the
 * byte counts. The counts pass through the TXTID, RXTID and RXTID2 text boxes, so parsing must
 * come before the count step. The save dialog and WriteFile run only when every step succeeds.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using MetroFramework.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Newtonsoft.Json;
namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Copies the selected tile's settings from the form into its row of dataGridView1 and
        /// refreshes the tile captions. After a Yes answer, it writes the file chosen in
        /// saveFileDialog1.
        /// </summary>
        private void OpenFile()
        {
            // status1 is set on every call, before the pictureBox2 check and before any
            // validation, so it keeps this value even when the method returns early or the user
            // answers No.
            status1 = "first";
             // The whole prompt-and-save path runs only while pictureBox2 is hidden.
             if(!this.pictureBox2.Visible){
                // A No answer skips every grid write and the save dialog, but control still falls
                // through to changemodel2 and the tile restyling below.
                if (MessageBox.Show("是否另存新檔?","提示", MessageBoxButtons.YesNo)==DialogResult.Yes)
                {
                    // Clearing label1 first keeps an earlier status such as "存檔完成" or the 15-byte
                    // limit message from showing through a new attempt.
                    this.label1.Text = "";
                    // An empty name with a command present is shown as "OK", so the caption and
                    // column 119 are never blank for a configured button.
                    if (metroTextBox5.Text == "" && metroTextBox1.Text != "") { metroTextBox5.Text = "OK"; }
                    // SelectTile is both the tile number and the grid row index. Zero means no
                    // tile is selected, so this returns before anything is written.
                    this.label1.Text = ""; if (SelectTile == 0) { label1.Text = "請選取按鈕後再儲存"; return; }
                    // colourValue only receives the out result of TryParse and is never read
                    // afterward. The stored colours are converted again below with
                    // Convert.ToInt32.
                    int colourValue;
                    // Each box is checked only when it is not empty. For example, "12a" fails
                    // TryParse, shows the format message and returns. By then metroTextBox5 may
                    // already hold "OK" from the step above, and that change stays. An
                    // out-of-range value such as "99999999999" also fails TryParse. A negative
                    // value such as "-1" passes.
                    if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out colourValue)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out colourValue)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out colourValue)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out colourValue)))
                    { MessageBox.Show("輸入字串格式錯誤"); return; }
                    switch(SelectTile)
                    {
                        // Only tiles 1 to 42 and 61 to 69 have a case. Any other SelectTile leaves
                        // every caption unchanged here but still writes that row. The caption is
                        // the tile number, a dash and the name, such as "7-OK".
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
                    // A baud rate not listed below leaves this code empty rather than raising an
                    // error.
                    string baudbinarycode="";
                    // SelectedItem is dereferenced directly, so every serial combo box and
                    // cmbrelay must have a selection. A null item throws before any grid write.
                    switch (SelBaudrate.SelectedItem.ToString() )
                    {
                        // The nine listed rates map to four-bit codes 0000 to 1000 in ascending
                        // order of rate. For example, 19200 gives 0111 and 38400 gives 1000.
                        case "1200":baudbinarycode="0000";   break;
                        case "1800":baudbinarycode="0001";   break;
                        case "2400":baudbinarycode="0010";   break;
                        case "4800":baudbinarycode="0011";   break;
                        case "7200":baudbinarycode="0100";  break;
                        case "9600":baudbinarycode="0101";   break;
                        case "14400":baudbinarycode="0110";  break;
                        case "19200":baudbinarycode="0111";   break;
                        case "38400":baudbinarycode="1000";   break;
                    }
                    string sParitycode ="";
                    // Parity uses two bits: None is 00, Odd is 10 and Even is 11. No entry here
                    // produces 01.
                    switch (SelsParity.SelectedItem.ToString())
                    {
                        case "None":  sParitycode = "00"; break;
                        case "Odd":   sParitycode = "10"; break;
                        case "Even":   sParitycode = "11"; break;  
                    }
                    string sDatabitcode="";
                    // The data-bit flag counts the other way from the label: "8 bits" gives 0 and
                    // "7 bits" gives 1.
                    switch (selDatabits.SelectedItem.ToString())
                    {
                        case "8 bits": sDatabitcode = "0"; break;
                        case "7 bits": sDatabitcode = "1"; break;
                    }
                    string sStopbitcode = "";
                    // The stop-bit flag is also reversed: "1 bit" gives 1 and "2 bits" gives 0.
                    switch (SelStop.SelectedItem.ToString())
                    {
                        case "1 bit":  sStopbitcode = "1" ; break;
                        case "2 bits": sStopbitcode = "0"; break;
                    }

                   // The field order is baud, stop, data, parity: four, one, one and two bits. For
                   // example, 9600 with 1 stop bit, 8 data bits and no parity gives
                   // "0101"+"1"+"0"+"00" = "01011000". A selection not listed in a switch adds an
                   // empty string, which makes the bit string shorter.
                   string serialcode = baudbinarycode+sStopbitcode+sDatabitcode+sParitycode;

                   // The hex text is computed once and the same string is then written to every
                   // row in the loop below. An exception raised by the conversion is not inside
                   // any try.
                   string retcode=BinaryStringToHexString(serialcode);

                    // Every row from 1 to 63 gets the same serial code in column 7, so the serial
                    // settings are shared by all buttons, not kept per tile. Row 0 is never
                    // written, and the grid must have at least 64 rows or this throws outside any
                    // try.
                    for (int i = 1; i < 64; i++)
                    {
                        dataGridView1.Rows[i].Cells[7].Value = retcode;
                    }
                    // Column 10 holds "03" when checkBox1 is ticked and "00" otherwise.
                    if(checkBox1.Checked)
                    {
                        dataGridView1.Rows[SelectTile].Cells[10].Value="03";
                    }else
                    {
                        dataGridView1.Rows[SelectTile].Cells[10].Value="00";
                    }

                    string sPageSvalue;
                    // "None" and any unlisted relay entry both leave "FF".
                    sPageSvalue="FF";
                    switch(cmbrelay.SelectedItem.ToString())
                    {
                        case "None": sPageSvalue = "FF"; break;
                        // Relay codes 01 to 08 follow the order of the entries from "1 ON" to "ALL
                        // OFF".
                        case "1 ON": sPageSvalue = "01"; break;
                        case "1 OFF": sPageSvalue = "02"; break;
                        case "2 ON": sPageSvalue = "03"; break;
                        case "2 OFF": sPageSvalue = "04"; break;
                        case "1 ON 2 OFF": sPageSvalue = "05"; break;
                        case "1 OFF 2 ON": sPageSvalue = "06"; break;
                        case "ALL ON": sPageSvalue = "07"; break;
                        case "ALL OFF": sPageSvalue = "08"; break;
                    }
                    // Unlike columns 7 and 9, the relay code is written only to the selected
                    // tile's row. ToUpper does not change these literal codes.
                    dataGridView1.Rows[SelectTile].Cells[8].Value = sPageSvalue.ToUpper();

                    // Column 9 is forced to "01" for every row from 1 to 63 on each save, not only
                    // for the selected tile.
                    for (int j = 1; j < 64; j++)
                    {
                        dataGridView1.Rows[j].Cells[9].Value = "01";
                    }
                    string pageMvalue;
                    // Index 0 stores "FF" in column 110, and any other index stores "01".
                    if (Keybtn.SelectedIndex == 0)
                    {
                        pageMvalue = "FF";
                    }else
                    {
                        pageMvalue = "01";
                    }
                    // Only the selected row receives this value. Every other row keeps whatever
                    // column 110 held before.
                    dataGridView1.Rows[SelectTile].Cells[110].Value = pageMvalue.ToUpper();
                    string pPosXvalue;
                    // Position X, position Y and mapping are always written as "00".
                    pPosXvalue="00"; 

                    string pPosYvalue;
                    pPosYvalue = "00";
                    string pMetMapping;
                    pMetMapping = "00";
                    // Columns 112 to 114 of the selected row are reset to "00" on each save,
                    // whatever they held before.
                    dataGridView1.Rows[SelectTile].Cells[112].Value = pPosXvalue.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[113].Value = pPosYvalue.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[114].Value = pMetMapping.ToUpper();

                    string pLightValue;
                    // A slider value of 0 is stored as "FF". Any other value goes through
                    // transsixteen and is later passed to addzero when column 96 is written.
                    pLightValue = metroTrackBar1.Value.ToString() == "0"?"FF":transsixteen(metroTrackBar1.Value).ToString();

                    string pFontColor;
                    // The colour boxes take decimal text and are stored as hex; empty text means
                    // "FF". For example, "200" becomes Convert.ToString(200, 16) = "c8", which is
                    // upper-cased to "C8" when stored. Non-numeric text is rejected before the
                    // tile caption or any row is changed.
                    pFontColor = comboBox2.Text==""?"FF":addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox2.Text), 16));

                    string pbgColor;
                    // The background colour follows the same rule as the font colour, but it is
                    // stored in column 77 only at the end of the second receive-string block.
                    pbgColor = comboBox3.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox3.Text), 16));

                    string prColor;
                    // This value goes to column 95, and only after both receive strings are
                    // stored.
                    prColor = comboBox4.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox4.Text), 16));

                    string pcColor;
                    // This value goes to column 97 at the same late point as the other two
                    // colours.
                    pcColor = comboBox5.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox5.Text), 16));

                    string rToenable;
                    // Unlisted timeout text keeps "00", while "None" stores "FF". The result goes
                    // to column 106.
                    string responsetoStatus = "00";
                    // The comparison uses the combo box's Text, not its selected item, so text
                    // that differs in case, such as "1s", matches no case and stays "00".
                    switch (comboBox1.Text)
                    {
                        case "None": responsetoStatus = "FF";break;
                        case "1S":   responsetoStatus = "01"; break;
                        case "2S":   responsetoStatus = "02"; break;
                        case "3S":   responsetoStatus = "03"; break;
                    }

                    // rToenable is a second name for the same timeout code and is what column 106
                    // receives.
                    rToenable = responsetoStatus;

                    // Only the exact label text "0s" together with checkBox4 forces brightness
                    // "00". Any other label text stores the slider value.
                    if (checkBox4.Checked && this.metroLabel15.Text == "0s")
                    {
                        dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                    }
                    else
                    {
                        // Both pLightValue forms pass through ToUpper and addzero here, so the
                        // "FF" stored for a zero slider is also passed to addzero.
                        dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(pLightValue.ToUpper());
                    }
                    dataGridView1.Rows[SelectTile].Cells[106].Value = rToenable.ToUpper();
                    // The font colour is stored at this point, before the command text is parsed,
                    // so it stays in the row even when parsing below fails and returns.
                    dataGridView1.Rows[SelectTile].Cells[99].Value = pFontColor.ToUpper();

                    string UD1addvalue1;
                    string UD1_2ox = this.metroTextBox1.Text;
                    int tlenge =UD1_2ox.Length;
                    int tdeslenge = this.metroTextBox1.Text.Length;
                    string[] splask1 = new string[] { };
                    // With fewer than two characters the first command byte is "FF" and TXTID is
                    // 0; column 12 is not set here.
                    if (this.metroTextBox1.Text.Length < 2)
                    {
                        // Columns 14 to 59 are not touched on this path, so bytes stored earlier
                        // from a longer command remain in the row.
                        this.TXTID.Text = "0";
                        dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                    }
                    else if (this.metroTextBox1.Text.Length == 2)
                    {
                        // A two-character command is stored as one byte without splitting. For
                        // example, "0a" becomes "0A" in column 13 and TXTID becomes "1". The "01"
                        // written to column 12 is replaced later by the value derived from TXTID.
                        this.TXTID.Text = "1";
                        dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                        UD1addvalue1 = metroTextBox1.Text.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(UD1addvalue1);
                    }
                    else // 09-00-FD-09-00-06-07
                    {
                        try
                        {
                            // RemoveEmptyEntries drops the pieces left by doubled or trailing
                            // dashes. "09-00-FD-09-00-06-07" gives seven tokens: token i goes to
                            // column 13+i (columns 13 to 19) and TXTID becomes "7". The highest
                            // index handled is 46, column 59, and later tokens are still counted
                            // in TXTID.
                            splask1 = UD1_2ox.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            // ii is the token count after empty pieces are dropped. For "AA--BB-",
                            // ii is 2.
                            int ii = splask1.Length;
                            // Reading index 1 throws when the text has no dash, such as a
                            // three-character string. The catch below then shows the format
                            // message and returns.
                            string valueOEM = splask1[1].ToUpper();
                            // TXTID is set before the loop so that the count step at the end reads
                            // it. That step runs Convert.ToInt32 on it, and the text is always a
                            // decimal number here.
                            this.TXTID.Text = splask1.Length.ToString();
                            for (int i = 0; i < ii; i++)
                            {
                                // Exactly one branch matches each i, so each token is written once
                                // to its own column.
                                if (i == 0)
                                {
                                    // The token is not checked as hex here. Text such as "ZZ" is
                                    // upper-cased and passed to addzero as it is.
                                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 1)
                                {
                                    // Index 1 always exists when the loop reaches it, because
                                    // splask1[1] was already read above without throwing.
                                    dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 3)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 4)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 5)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 6)
                                {
                                    // This is the last column filled by the seven-token example
                                    // string shown at the else branch.
                                    dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 7)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 8)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 9)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 16)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 17)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 18)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 19)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 20)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 21)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 22)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 23)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 24)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 25)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 26)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 27)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 28)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 29)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 30)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 31)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 32)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 33)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 34)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 35)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 36)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 37)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 38)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 39)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 40)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 41)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 42)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 43)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 44)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 45)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(splask1[i].ToUpper());
                                }
                                if (i == 46)
                                {
                                    // Column 59 ends the send bytes. Column 60, written near the
                                    // end of the method, holds the count of the first receive
                                    // string.
                                    dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(splask1[i].ToUpper());
                                }
                            }
                        }
                        catch
                        {
                            // This returns after the tile caption and columns 7 to 10, 96, 99, 106
                            // and 110 to 114 of this row have already been written. Those values
                            // stay in the grid, and nothing is saved.
                            MessageBox.Show("輸入字串格式錯誤");
                            // Unlike a return from the receive-string checks, this path also shows
                            // a message. Like them, it skips changemodel2 and leaves lblname
                            // unchanged.
                            return;
                        }
                    }

                    // The first receive string comes from metroTextBox7. Empty text splits into
                    // zero tokens and leaves columns 61 to 75 untouched.
                    string UD3_1ox = metroTextBox7.Text;

                    // Split with RemoveEmptyEntries turns "01-02--03-" into three tokens, so
                    // doubled or trailing dashes do not count against the limit.
                    string[] splask3 = UD3_1ox.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

                    // The 15-token limit is checked before any of columns 61 to 75 are written.
                    // Rejecting here still leaves the command columns written above unchanged in
                    // the row.
                    if (splask3.Length > 15)
                    {
                        // This rejection goes to label1 rather than a message box, and focus moves
                        // to RXTID.
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID.Focus();
                        return;
                    }
                    int ll = splask3.Length;
                    // RXTID is updated only after the limit check passes, so a rejected string
                    // leaves the previous count in that box.
                    RXTID.Text = splask3.Length.ToString();
                    try
                    {
                        // Token i goes to column 61+i, so at most 15 tokens fill columns 61 to 75,
                        // and RXTID holds the token count.
                        for (int i = 0; i < ll; i++)
                        {
                            if (i == 0)
                            {
                                // For example, "A1-B2" writes columns 61 and 62 and sets RXTID to
                                // "2". Columns beyond the last token keep their previous values.
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(splask3[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                // Column 75 is the last receive byte here. Column 76 is not
                                // written by this method, and column 77 gets the background colour
                                // at the end.
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(splask3[i].ToUpper());
                            }

                        }

                        // Column 119 holds the display name and is written again after the second
                        // receive string, with the same result.
                        if (metroTextBox5.Text != "") { dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text; }else
                        { if (metroTextBox1.Text != "") { dataGridView1.Rows[SelectTile].Cells[119].Value = "OK"; } }

                        // Captions for tiles 1 to 42 are rebuilt through strparser after this
                        // row's columns are written. Tiles 61 to 69 keep the caption set above.
                        metroTile1.Text = strparser(1);
                        // Each call receives a literal tile number, so every caption from 1 to 42
                        // is rebuilt on each save, not only the one for SelectTile.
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
                        // Any exception from the receive-string block through the caption refresh
                        // returns without a message. Changing the tile style, calling
                        // changemodel2, clearing lblname and saving are all skipped.
                        return;
                    }


                    // The second receive string comes from metroTextBox8 and is split and limited
                    // exactly like the first.
                    string UD5_2_2x = metroTextBox8.Text;

                    string[] splask5 = UD5_2_2x.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

                    // This limit matches the first receive string and is checked before columns 79
                    // and up are touched.
                    if (splask5.Length > 15)
                    {
                        // As with the first string, the rejection is shown in label1 and focus
                        // moves to RXTID2. Everything written to the row so far stays.
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID2.Focus();
                        return;
                    }
                    int mm = splask5.Length;
                    // RXTID2 changes only after the limit check passes, and the count step below
                    // reads it.
                    RXTID2.Text = splask5.Length.ToString();
                    try
                    {
                        // Token i goes to column 79+i, so the 15-token limit above fills at most
                        // columns 79 to 93. RXTID2 holds the count.
                        for (int i = 0; i < mm; i++)
                        {
                            if (i == 0)
                            {
                                // For example, "10-20-30" writes columns 79, 80 and 81 and sets
                                // RXTID2 to "3". Columns after the last token are left as they
                                // were.
                                dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(splask5[i].ToUpper());
                            }
                            if (i == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(splask5[i].ToUpper());
                            }

                        }
                        if (metroTextBox5.Text != "") { dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text; }
                        else
                        { if (metroTextBox1.Text != "") { dataGridView1.Rows[SelectTile].Cells[119].Value = "OK"; } }

                        // Column 120 keeps the raw decimal slider value only when checkBox4 is
                        // ticked, and "0" otherwise.
                        if (checkBox4.Checked == true) { dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString(); } else { dataGridView1.Rows[SelectTile].Cells[120].Value = "0"; }

                        // Column 121 is a "1"/"0" flag taken from metroCheckBox1.
                        if (metroCheckBox1.Checked == true) { dataGridView1.Rows[SelectTile].Cells[121].Value = "1" ; } else { dataGridView1.Rows[SelectTile].Cells[121].Value = "0" ;}

                        // The model code is stored only in row 1, column 115, as a setting for the
                        // whole file. Index 2 or 3 combines the model with a layout chosen from
                        // metroComboBox2 index 0 to 7. Any other pair of indices leaves the
                        // previous value in that cell.
                        if (metroComboBox1.SelectedIndex == 0) { dataGridView1.Rows[1].Cells[115].Value = "88"; }
                        if (metroComboBox1.SelectedIndex == 1) { dataGridView1.Rows[1].Cells[115].Value = "98"; }

                        if (metroComboBox1.SelectedIndex ==2)
                        {
                            // For example, model index 2 with layout index 3 stores "112_2x2". For
                            // model indices 0 and 1, the layout selection is ignored.
                            if (metroComboBox2.SelectedIndex == 0) { dataGridView1.Rows[1].Cells[115].Value = "112_1x1"; }
                            if (metroComboBox2.SelectedIndex == 1) { dataGridView1.Rows[1].Cells[115].Value = "112_1x2"; }
                            if (metroComboBox2.SelectedIndex == 2) { dataGridView1.Rows[1].Cells[115].Value = "112_1x3"; }
                            if (metroComboBox2.SelectedIndex == 3) { dataGridView1.Rows[1].Cells[115].Value = "112_2x2"; }
                            if (metroComboBox2.SelectedIndex == 4) { dataGridView1.Rows[1].Cells[115].Value = "112_2x3"; }
                            if (metroComboBox2.SelectedIndex == 5) { dataGridView1.Rows[1].Cells[115].Value = "112_2x4"; }
                            if (metroComboBox2.SelectedIndex == 6) { dataGridView1.Rows[1].Cells[115].Value = "112_3x3"; }
                            if (metroComboBox2.SelectedIndex == 7) { dataGridView1.Rows[1].Cells[115].Value = "112_3x4"; }
                        }
                        if (metroComboBox1.SelectedIndex == 3)
                        {
                            // Index 3 uses the same eight layouts with an "812_" prefix. For
                            // example, layout index 7 stores "812_3x4".
                            if (metroComboBox2.SelectedIndex == 0) { dataGridView1.Rows[1].Cells[115].Value = "812_1x1"; }
                            if (metroComboBox2.SelectedIndex == 1) { dataGridView1.Rows[1].Cells[115].Value = "812_1x2"; }
                            if (metroComboBox2.SelectedIndex == 2) { dataGridView1.Rows[1].Cells[115].Value = "812_1x3"; }
                            if (metroComboBox2.SelectedIndex == 3) { dataGridView1.Rows[1].Cells[115].Value = "812_2x2"; }
                            if (metroComboBox2.SelectedIndex == 4) { dataGridView1.Rows[1].Cells[115].Value = "812_2x3"; }
                            if (metroComboBox2.SelectedIndex == 5) { dataGridView1.Rows[1].Cells[115].Value = "812_2x4"; }
                            if (metroComboBox2.SelectedIndex == 6) { dataGridView1.Rows[1].Cells[115].Value = "812_3x3"; }
                            if (metroComboBox2.SelectedIndex == 7) { dataGridView1.Rows[1].Cells[115].Value = "812_3x4"; }
                        }

                        string x1, x2, x3;
                        // The three decimal counts are captured before the hex conversion below,
                        // and these copies are what columns 116 to 118 receive.
                        x1 = TXTID.Text;
                        x2 = RXTID.Text;
                        x3 = RXTID2.Text;

                        // The byte counts are stored as hex, and "0" becomes "FF". For example,
                        // empty receive text splits into zero tokens, so RXTID is "0" and column
                        // 60 holds "FF". TXTID is "0" when the command text is shorter than two
                        // characters.
                        dataGridView1.Rows[SelectTile].Cells[12].Value = this.TXTID.Text == "0" ? "FF" : addzero(transsixteen(System.Convert.ToInt32(this.TXTID.Text)).ToUpper());
                        // Column 60 sits between the send bytes ending at 59 and the receive bytes
                        // starting at 61. RXTID always holds a count set above, so the conversion
                        // gets a decimal number.
                        dataGridView1.Rows[SelectTile].Cells[60].Value = this.RXTID.Text == "0" ? "FF" : addzero(transsixteen(System.Convert.ToInt32(this.RXTID.Text)).ToUpper());
                        // Column 78 sits just before the second receive bytes, which start at 79.
                        dataGridView1.Rows[SelectTile].Cells[78].Value = this.RXTID2.Text == "0" ? "FF" : addzero(transsixteen(System.Convert.ToInt32(this.RXTID2.Text)).ToUpper());

                        // The same counts are also kept in decimal, exactly as they appear in the
                        // text boxes, in columns 116 to 118.
                        dataGridView1.Rows[SelectTile].Cells[116].Value = x1.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[117].Value = x2.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[118].Value = x3.ToUpper();

                        // The background and the other two colours are written only after the
                        // receive strings succeed, unlike the font colour, which is written
                        // earlier.
                        dataGridView1.Rows[SelectTile].Cells[77].Value = pbgColor.ToUpper();
                        // Column 95 lies between the second receive bytes and the brightness in
                        // column 96.
                        dataGridView1.Rows[SelectTile].Cells[95].Value = prColor.ToUpper();
                        // Column 97 follows the brightness column, and column 99 holds the font
                        // colour written earlier.
                        dataGridView1.Rows[SelectTile].Cells[97].Value = pcColor.ToUpper();
                    }
                    catch
                    {
                        // The same silent return applies to the second receive string and the
                        // trailing columns. Whatever was written to the row before the failure
                        // stays.
                        return;
                    }

                    // The dialog starts from FileName, and WriteFile runs only when the user
                    // confirms.
                    saveFileDialog1.FileName = FileName;
                    // If the user cancels, every change made above stays in the grid, nothing is
                    // written to disk, and label1 remains empty.
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        // label1 reports completion only when WriteFile returns true. A false
                        // result leaves the label blank.
                        if (WriteFile(saveFileDialog1.FileName))
                            label1.Text = "存檔完成";
                    }

                }
                    // This runs after both the Yes and No answers, but not after any early return
                    // above.
                    changemodel2();

                                  // Tiles 1 and 61 are restyled green after the prompt, whichever
                                  // answer was given.
                                  metroTile1.Style =MetroColorStyle.Green;
                                  // Tile 61 is the first of the tiles numbered from 61 and is
                                  // restyled together with tile 1.
                                  metroTile61.Style = MetroColorStyle.Green;
             }

            // lblname is cleared on every path that reaches the end, including when pictureBox2 is
            // visible.
            lblname.Text = "";
        }

    }
}
