/*
 * Handles the open menu command for a form whose grid, dataGridView1, keeps one row of hex-text
 * settings per tile, with SelectTile choosing the row. When label2 does not read "default", a
 * Yes/No prompt first decides whether the current tile's settings are gathered from the form's
 * boxes into that grid row and written out through a save dialog and WriteFile. Every path that
 * gets past its checks then shows the open dialog. On a confirmed pick it renumbers the row
 * headers and calls getdata2(1). A failed check during gathering ends the method with a return,
 * which also skips the closing lblname and changemodel2 steps; otherwise those steps run after
 * every branch.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Drawing;
using MetroFramework.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json;

namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {
        /// <summary>
        /// The method has three paths. When label2 reads "default", it goes straight to the open
        /// dialog. When the prompt is answered Yes, it gathers, saves, then opens. When answered
        /// No, it only opens. SelectTile picks both the grid row written and the tile caption
        /// changed, and 0 stops the save path before any cell is written. The grid needs at least
        /// 122 cells per row, at least 64 rows, and a row for each SelectTile value used, because
        /// columns up to 121 and rows 1 to 63 are written.
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // label2 acts as a first-open flag. Only while it reads "default" does the open dialog
            // appear without the save prompt, and that branch sets it to "other", so every later
            // call asks first.
            if (label2.Text != "default")
            {
                // Yes runs the whole gather-and-save block and then the open dialog. No goes to
                // the else branch further down, which only opens a file and writes nothing to the
                // grid.
                if (MessageBox.Show("是否另存新檔?",  "提示",  MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    label1.Text = "";
                    // A tile with text in metroTextBox1 but no name in metroTextBox5 gets the name
                    // "OK", so the caption below and column 119 later show "OK". With both boxes
                    // empty the name stays empty and the caption ends in a bare dash, e.g. "5-".
                    if ((metroTextBox5.Text == "") && (metroTextBox1.Text != ""))
                    {
                        metroTextBox5.Text = "OK";
                    }
                    label1.Text = "";
                    // SelectTile 0 means no tile is chosen. label1 shows a prompt and the method
                    // returns at once, so neither dialog opens, and the closing lines that set
                    // lblname and call changemodel2 are skipped as well.
                    if (SelectTile == 0)
                    {
                        label1.Text = "請選取按鈕後再儲存";
                        return;
                    }
                        // The caption is the tile number, a dash and the name, e.g. SelectTile 7
                        // with name "OK" gives "7-OK" on metroTile7. Only 1 to 42 and 61 to 69
                        // have cases, so another value changes no caption. strparser rebuilds the
                        // captions of tiles 1 to 42 once the grid row is filled, so this text only
                        // remains on those tiles if a later step returns before that point.
                        switch (SelectTile)//切換存檔暫存區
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




                        // The four serial settings are packed into one byte, built as a string of
                        // bit characters. The baud rate takes the top four bits, from 1200 as 0000
                        // up to 38400 as 1000, one step per listed rate. A rate not in the list
                        // leaves an empty string, which makes the packed string shorter than eight
                        // characters. Each of the four boxes needs a selected item, because
                        // ToString is called on SelectedItem.
                        string byte2stp_77 = "";
                    switch (SelBaudrate.SelectedItem.ToString())//1200
                    {
                        case "1200":
                            byte2stp_77 = "0000";
                            break;
                        case "1800":
                            byte2stp_77 = "0001";
                            break;
                        case "2400":
                            byte2stp_77 = "0010";
                            break;
                        case "4800":
                            byte2stp_77 = "0011";
                            break;
                        case "7200":
                            byte2stp_77 = "0100";
                            break;
                        case "9600":
                            byte2stp_77 = "0101";
                            break;
                        case "14400":
                            byte2stp_77 = "0110";
                            break;
                        case "19200":
                            byte2stp_77 = "0111";
                            break;
                        case "38400":
                            byte2stp_77 = "1000";
                            break;
                    }//end 1200

                    string byte2stp_76 = "";
                    // Parity takes the two lowest bits: None is 00, Odd is 10, Even is 11. An
                    // unlisted choice contributes nothing.
                    switch (SelsParity.SelectedItem.ToString())//Parity
                    {

                        case "None":
                            byte2stp_76 = "00";
                            break;
                        case "Odd":
                            byte2stp_76 = "10";
                            break;
                        case "Even":
                            byte2stp_76 = "11";
                            break;
                    }

                    string byte2stp_75 = "";
                    // Data bits take one bit, 0 for eight and 1 for seven. The stop setting below
                    // takes another bit, 1 for one stop bit and 0 for two.
                    switch (selDatabits.SelectedItem.ToString())
                    {
                        case "8 bits":
                            byte2stp_75 = "0";
                            break;
                        case "7 bits":
                            byte2stp_75 = "1";
                            break;
                    }

                    string byte2stp_74 = "";
                    switch (SelStop.SelectedItem.ToString())
                    {
                        case "1 bit":
                            byte2stp_74 = "1";
                            break;
                        case "2 bits":
                            byte2stp_74 = "0";
                            break;
                    }


                    // The order is baud, stop, data, parity, which is not the order the boxes were
                    // read in. Worked example: 9600, 1 bit, 8 bits, None gives "0101" + "1" + "0"
                    // + "00" = "01011000", which read as binary is 0x58. hex_data is computed once
                    // from this string and copied unchanged into every row by the loop below.
                    string byte2stp = byte2stp_77 + byte2stp_74 + byte2stp_75 + byte2stp_76;

                    string hex_data = BinaryStringToHexString(byte2stp);



                    // The serial byte goes to column 7 of rows 1 to 63, not only the selected row,
                    // so all of those rows share one serial setting after each save. Row 0 is not
                    // touched.
                    for (int j = 1; j < 64; j++)
                    {

                        dataGridView1.Rows[j].Cells[7].Value = hex_data;

                    }

                    // checkBox1 sets column 10 of the selected row only: "03" when checked, "00"
                    // when not.
                    if (checkBox1.Checked)
                    {
                        dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                    }
                    else
                    {
                        dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                    }

                    // Each relay choice maps to a code from 01 to 08. "None" and any text not in
                    // the list keep the starting value "FF". The code is stored in column 8 of the
                    // selected row.
                    string relay = "FF";

                    switch(cmbrelay.SelectedItem.ToString())
                    {
                        case "None":
                            relay = "FF";
                            break;
                        case "1 ON":
                            relay = "01";
                            break;
                        case "1 OFF":
                            relay = "02";
                            break;
                        case "2 ON":
                            relay = "03";
                            break;
                        case "2 OFF":
                            relay = "04";
                            break;
                        case "1 ON 2 OFF":
                            relay = "05";
                            break;
                        case "1 OFF 2 ON":
                            relay = "06";
                            break;
                        case "ALL ON":
                            relay = "07";
                            break;
                        case "ALL OFF":
                            relay = "08";
                            break;

                    }

                    dataGridView1.Rows[SelectTile].Cells[8].Value = relay.ToUpper();
                    
                    // Like column 7, column 9 is set to "01" in rows 1 to 63 on every save,
                    // whatever tile is selected.
                    for (int j = 1; j < 64; j++)
                    {

                        dataGridView1.Rows[j].Cells[9].Value = "01";

                    }

                    // Keybtn index 0 gives "FF". Any other index, including -1 when nothing is
                    // selected, gives "01". The code lands in column 110 of the selected row.
                    string lan = Keybtn.SelectedIndex == 0 ? "FF" : "01";

                    dataGridView1.Rows[SelectTile].Cells[110].Value = lan.ToUpper();

                    // Columns 112 to 114 of the selected row are reset to "00" on every save,
                    // whatever they held before.
                    string word2 = "00";
                    string word1 = "00";
                    string word0 = "00";

                    dataGridView1.Rows[SelectTile].Cells[112].Value = word2.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[113].Value = word1.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[114].Value = word0.ToUpper();

                    // A track bar at 0 stores "FF". Any other value goes through transsixteen, and
                    // the result is held for column 96 below.
                    string buzzvol = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen((int)(metroTrackBar1.Value)).ToString();
                    // Each box must be empty or hold decimal integer text; other text shows the
                    // format message and ends the save. Convert.ToString(n, 16) gives
                    // lower-case hex, e.g. 30 gives "1e", which is upper-cased to "1E" when
                    // written.
                    int parsed;
                    if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                    {
                        MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }
                    // These four values are only computed here. scrollspeed is written to column
                    // 99 just below, while mintemp, maxtemp and alarmlen wait until columns 77, 95
                    // and 97 near the end of the later block, so an early return before then
                    // leaves those columns as they were. A negative number passes the check, and
                    // Convert.ToString writes it as eight-digit two's complement, e.g. -1 gives
                    // "ffffffff".
                    string scrollspeed = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                    string mintemp = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
                    string maxtemp = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                    string alarmlen = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));

                  

                    


                    //轉換
                    string f8_word3 = "00";
                    // comboBox1's text picks a code: "None" gives "FF", "1S" to "3S" give 01 to
                    // 03, and any other text keeps "00". The result is written to column 106.
                    switch (comboBox1.Text)
                    {
                        case "None":
                            f8_word3 = "FF";
                            break;
                        case "1S":
                            f8_word3 = "01";
                            break;
                        case "2S":
                            f8_word3 = "02";
                            break;
                        case "3S":
                            f8_word3 = "03";
                            break;
                    }

                    string wordtmp = f8_word3;

                    // Column 96 is forced to "00" only when checkBox4 is checked and metroLabel15
                    // reads "0s". In every other case it gets buzzvol, which is "FF" when the
                    // track bar is at 0.
                    if ((checkBox4.Checked) && (metroLabel15.Text == "0s"))
                    {
                        dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                    }
                    else
                    {
                        dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(buzzvol.ToUpper());
                    }
                    
                    dataGridView1.Rows[SelectTile].Cells[106].Value = wordtmp.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[99].Value = scrollspeed.ToUpper();


                    

                    #region 文字
                    // The text of metroTextBox1 goes into columns 13 onward, and its part count
                    // goes into TXTID, which is turned into column 12 near the end. The length
                    // decides how the text is read: under two characters, exactly two, or longer
                    // and split on dashes.
                    string test = metroTextBox1.Text;

                    int txtlen = test.Length;//字串長度
                    int tbleng = metroTextBox1.Text.Length;

                    string[] txttemp = new string[] { };


                    // Text under two characters counts as empty. Column 13 becomes "FF" and TXTID
                    // "0", which near the end also turns column 12 into "FF".
                    if (metroTextBox1.Text.Length < 2)
                    {
                        dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                        TXTID.Text = "0";
                    }
                    else if (metroTextBox1.Text.Length == 2)
                    {
                        // Two characters are taken as one value without splitting, e.g. "4a" goes
                        // to column 13 as addzero("4A"). The "01" written to column 12 here is
                        // replaced near the end by the value converted from TXTID "1".
                        TXTID.Text = "1";
                        dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                        string test2 = metroTextBox1.Text.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(test2);

                    }
                    else
                    {
                        try
                        {
                            // Empty parts from doubled dashes are dropped. Reading txttemp[1]
                            // requires at least two parts, so longer text with no dash, such as
                            // "ABC", throws, shows the format message and returns before the save
                            // dialog. Part i goes to column 13 + i, so "41-42-43" fills columns
                            // 13, 14 and 15 and sets TXTID to "3". Only the first 47 parts are
                            // written (columns 13 to 59), though TXTID counts them all. Columns
                            // past the last part keep their earlier values.
                            txttemp = test.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            int count = txttemp.Length;
                            string test2 = txttemp[1].ToUpper();
                            TXTID.Text = txttemp.Length.ToString();
                            for (int i = 0; i < count; i++)
                            {



                                if (i == 0)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 1)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 3)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 4)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 5)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 6)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 7)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 8)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 9)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 16)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 17)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 18)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 19)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 20)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 21)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 22)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 23)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 24)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 25)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 26)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 27)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 28)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 29)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 30)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 31)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 32)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 33)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 34)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 35)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 36)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 37)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 38)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 39)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 40)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 41)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 42)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 43)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 44)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 45)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(txttemp[i].ToUpper());
                                }
                                if (i == 46)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(txttemp[i].ToUpper());
                                }




                            }
                        }
                        catch
                        {
                            MessageBox.Show("輸入字串格式錯誤");
                            return;
                        }
                    }
                    #endregion
                    // metroTextBox7 may hold at most 15 dash-separated parts. More than 15 puts a
                    // message in label1, moves focus to RXTID and returns without saving or
                    // opening. Empty parts are dropped before counting, so "01--02" counts 2. Part
                    // i goes to column 61 + i, e.g. "0A-0B" fills columns 61 and 62 and sets RXTID
                    // to "2".
                    string hextemp1 = metroTextBox7.Text;
                    string[] tmp1 = hextemp1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    if (tmp1.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID.Focus();
                        return;
                    }
                    int count1 = tmp1.Length;

                    // RXTID gets the count before any cell is written, so a failure inside the
                    // loop still leaves the new count displayed.
                    RXTID.Text = tmp1.Length.ToString();
                    try
                    {

                        for (int i = 0; i < count1; i++)
                        {
                                if (i == 0)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 1)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 3)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 4)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 5)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 6)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 7)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 8)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 9)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(tmp1[i].ToUpper());
                                }
                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(tmp1[i].ToUpper());
                                }
                                if  (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(tmp1[i].ToUpper());
                                }
                        }

                        // Column 119 copies metroTextBox5, which already holds "OK" from the start
                        // of the save when only metroTextBox1 had text.
                        if (metroTextBox5.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        }
                        else if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                        }



                        // strparser rebuilds the captions of tiles 1 to 42 after the grid row is
                        // written, replacing the number-dash-name text set by the switch near the
                        // top. Tiles 61 to 69 are not rebuilt here and keep that text.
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

                        // Any exception in the loop or the caption refresh ends the method with no
                        // message. Cells already written keep their new values, and neither dialog
                        // opens.
                        return;
                    }


                    #region 字串轉換
                    // metroTextBox8 follows the same rules as metroTextBox7: at most 15 parts, the
                    // count shown in RXTID2 (which gets focus when the limit is exceeded), and
                    // part i written to column 79 + i.
                    string hextemp2 = metroTextBox8.Text;
                    string[] tmp2 = hextemp2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (tmp2.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID2.Focus();
                        return;
                    }
                    int count2 = tmp2.Length;
                    RXTID2.Text = tmp2.Length.ToString();
                    try
                    {

                        for (int i = 0; i < count2; i++)
                        {

                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(tmp2[i].ToUpper());
                            }
                            if (i == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(tmp2[i].ToUpper());
                            }

                        }


                        

                        if (metroTextBox5.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        }
                        else if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                        }

                        // Column 120 keeps the track bar value as decimal text, not hex, when
                        // checkBox4 is checked, e.g. 30 stays "30". Unchecked gives "0". Column
                        // 121 below records metroCheckBox1 as "1" or "0".
                        if (checkBox4.Checked)
                        {
                            dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                        }

                        if (metroCheckBox1.Checked)
                        {
                            dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                        }

                        // The model code goes to column 115 of row 1, whatever tile is selected.
                        // Index 0 gives "88" and 1 gives "98". Index 2 takes a "112_" code from
                        // metroComboBox2, where indexes 0 to 7 give 1x1 through 3x4. Any other
                        // index, or index 2 with metroComboBox2 outside 0 to 7, leaves the cell
                        // unchanged.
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





                        // The counts are read back from TXTID, RXTID and RXTID2 after the steps
                        // above filled them. Their decimal text goes to columns 116 to 118, and
                        // their converted form to columns 12, 60 and 78.
                        string view_text_1 = TXTID.Text;
                        string view_text_2 = RXTID.Text;
                        string view_text_3 = RXTID2.Text;

                        // A count of "0" writes "FF"; any other count goes through transsixteen
                        // and addzero. When the label is shorter than two characters, TXTID is "0".
                        dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                        // RXTID and RXTID2 read "0" when their box is empty or holds only dashes.
                        dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                        dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
                        dataGridView1.Rows[SelectTile].Cells[116].Value = view_text_1.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[117].Value = view_text_2.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[118].Value = view_text_3.ToUpper();
                        // The values computed from comboBox3 to comboBox5 before the label text
                        // was processed are written here. Each is "FF" when its box was empty.
                        dataGridView1.Rows[SelectTile].Cells[77].Value = mintemp.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[95].Value = maxtemp.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[97].Value = alarmlen.ToUpper();
                    }
                    catch
                    {

                        // Any exception in this block returns with no message before the save
                        // dialog, leaving the cells written so far in place.
                        return;
                    }

                    #endregion


                    #region 顯示值轉換


                    // The save dialog starts with FileName. label1 shows a completion message only
                    // when WriteFile returns true.
                    saveFileDialog1.FileName = FileName;
                    // The file is written only when the dialog is confirmed. A cancel still
                    // reaches the open dialog.
                    if (saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (WriteFile(saveFileDialog1.FileName))
                            label1.Text = "存檔完成";
                    }
                    #endregion

                    

                    // Loading needs a confirmed dialog and a non-empty FileName.
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog1.FileName != "")
                    {

                        // Rows get 1-based header numbers, so row 0 shows "1". After that,
                        // getdata2 is called with 1 and tiles 1 and 61 are marked green, whatever
                        // SelectTile was before.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {


                            // The header cell is fetched, given its new value and assigned back to
                            // the same row.
                            DataGridViewRowHeaderCell header = dataGridView1.Rows[i].HeaderCell;
                            header.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = header;
                        }
                        getdata2(1);
                        metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile61.Style = MetroFramework.MetroColorStyle.Green;


                    }

                }
                else
                {
                    
                    // Answering No skips every grid write and the save dialog. label2 keeps its
                    // value, so the prompt appears again on the next call.
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog1.FileName != "")
                    {
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {


                            DataGridViewRowHeaderCell header = dataGridView1.Rows[i].HeaderCell;
                            header.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = header;
                        }
                        getdata2(1);
                        metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile61.Style = MetroFramework.MetroColorStyle.Green;


                    }


                }
            }
            else
            {
                // label2 is set to "other" before the dialog appears, so even a cancelled first
                // open makes later calls show the save prompt.
                label2.Text = "other";
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog1.FileName != "")
                {

                    // The chosen path is copied into FileName, which the label below shows.
                    FileName = openFileDialog1.FileName;
                    // Only this branch copies the opened path into FileName. The two prompt
                    // branches open a file without changing FileName, so lblname and later save
                    // dialogs keep the earlier name.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {


                        DataGridViewRowHeaderCell header = dataGridView1.Rows[i].HeaderCell;
                        header.Value = (i + 1).ToString();
                        dataGridView1.Rows[i].HeaderCell = header;
                    }
                    getdata2(1);
                    metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile61.Style = MetroFramework.MetroColorStyle.Green;


                }
            }
            // These lines run after every branch that did not return early, even when the open
            // dialog was cancelled. lblname shows FileName, changemodel2 is called, and tiles 1
            // and 61 are set green again.
            lblname.Text = FileName;
            changemodel2();
            metroTile1.Style = MetroFramework.MetroColorStyle.Green;
            metroTile61.Style = MetroFramework.MetroColorStyle.Green;
        }
    }
}
