/*
 * Handles a save-menu click. It requires a selected tile (SelectTile nonzero) and relabels that
 * tile. It then turns the form's serial, relay, key, color, buzzer and text settings into short
 * codes and writes them into columns of dataGridView1 row SelectTile; a few columns are written
 * for rows 1 to 63, and one for row 1 only. Key, feedback and configuration texts are split on '-'
 * with one part per column, and their part counts pass through TXTID, RXTID and RXTID2 to the
 * count columns written near the end. Error and length-limit paths end the handler early, so cells
 * written before them stay changed and the save dialog is not shown.
 */
using System;

using System.IO.Ports;


using System.Net.Sockets;

using System.Windows;
using System.Windows.Forms;




using Newtonsoft.Json;

using Microsoft.Win32;
using MetroFramework.Forms;

namespace TALBETO
{
	public partial class NMainForm_New : MetroForm
	{

        /// <summary>
        /// SelectTile is both the tile number and the grid row index, so tile N's settings live in
        /// dataGridView1 row N. The grid must hold at least 64 rows, because later loops index rows
        /// 1 to 63 outside any try block.
        /// </summary>
        private void OtherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            // When the label box is empty but key text exists, the label defaults to "OK". The
            // tile caption and column 119 then get a value instead of an empty suffix.
            if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
                metroTextBox5.Text = "OK";

            label1.Text = "";
            // Zero means no tile is selected. The handler shows a prompt in label1 and returns
            // before touching any tile or grid cell.
            if (SelectTile == 0)
            {
                label1.Text = "請選取按鈕後再儲存";
                return;
            }
            else
            {
                // Each case puts the tile number, a dash and the label on the matching tile. For
                // example, SelectTile 7 with label "OK" gives "7-OK". Tiles 1 to 42 are
                // overwritten again later by strparser, while tiles 61 to 69 keep this caption.
                switch (SelectTile)
                {
                    case 1: metroTile1.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 2: metroTile2.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 3: metroTile3.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 4: metroTile4.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 5: metroTile5.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 6: metroTile6.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 7: metroTile7.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 8: metroTile8.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 9: metroTile9.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 10: metroTile10.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 11: metroTile11.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 12: metroTile12.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 13: metroTile13.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 14: metroTile14.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 15: metroTile15.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 16: metroTile16.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 17: metroTile17.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 18: metroTile18.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 19: metroTile19.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 20: metroTile20.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 21: metroTile21.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 22: metroTile22.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 23: metroTile23.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 24: metroTile24.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 25: metroTile25.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 26: metroTile26.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 27: metroTile27.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 28: metroTile28.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 29: metroTile29.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 30: metroTile30.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 31: metroTile31.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 32: metroTile32.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 33: metroTile33.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 34: metroTile34.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 35: metroTile35.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 36: metroTile36.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 37: metroTile37.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 38: metroTile38.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 39: metroTile39.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 40: metroTile40.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 41: metroTile41.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 42: metroTile42.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;

                    // No cases exist for 43 to 60 or above 69. Such a SelectTile changes no
                    // caption, but the handler still goes on and writes that row's cells.
                    case 61: metroTile61.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 62: metroTile62.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 63: metroTile63.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 64: metroTile64.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 65: metroTile65.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 66: metroTile66.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 67: metroTile67.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 68: metroTile68.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;
                    case 69: metroTile69.Text = SelectTile.ToString() + "-" + metroTextBox5.Text; break;

                }


                // The four serial selections are turned into bit strings and joined in a fixed
                // order. A selection that matches no case leaves its part empty, which makes the
                // joined string shorter.
                string Baudrate = "";
                // Nine baud rates map to four-bit codes, from "0000" for 1200 up to "1000" for
                // 38400.
                switch (SelBaudrate.SelectedItem.ToString())
                {

                    case "1200": Baudrate = "0000"; break;
                    case "1800": Baudrate = "0001"; break;
                    case "2400": Baudrate = "0010"; break;
                    case "4800": Baudrate = "0011"; break;
                    case "7200": Baudrate = "0100"; break;
                    case "9600": Baudrate = "0101"; break;
                    case "14400": Baudrate = "0110"; break;
                    case "19200": Baudrate = "0111"; break;
                    case "38400": Baudrate = "1000"; break;

                }
                string Parity = "";
                // Parity takes two bits: "00" for None, "10" for Odd and "11" for Even.
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None": Parity = "00"; break;
                    case "Odd": Parity = "10"; break;
                    case "Even": Parity = "11"; break;

                }
                string databit = "";
                // The data-bit and stop-bit choices take one bit each. Note that 8 bits maps to
                // "0" and 1 stop bit maps to "1".
                switch (selDatabits.SelectedItem.ToString())
                {
                    case "8 bits": databit = "0"; break;
                    case "7 bits": databit = "1"; break;
                }
                string stopbit = "";
                switch (SelStop.SelectedItem.ToString())
                {
                    case "1 bit": stopbit = "1"; break;
                    case "2 bits": stopbit = "0"; break;
                }



                // The bits are joined as baud, stop, data, parity. For example, 9600, 1 bit, 8
                // bits and None give "0101" + "1" + "0" + "00" = "01011000", which is eight
                // characters.
                string compare = Baudrate + stopbit + databit + Parity;
                // The joined bit string goes through BinaryStringToHexString, and the result is
                // the one value written to column 7 below.
                string tmpcompare = BinaryStringToHexString(compare);
                // Column 7 is written for rows 1 through 63, not just the selected row, so every
                // tile row shares the same serial setting. Row 0 is skipped.
                for (int i = 1; i < 64; i++)
                {
                    dataGridView1.Rows[i].Cells[7].Value = tmpcompare;
                }




                // Column 10 of the selected row is "03" when checkBox1 is checked and "00"
                // otherwise.
                if (checkBox1.Checked == true)
                {

                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }

                // The relay choice becomes a code from "01" to "08" in column 8. "None", and any
                // item not listed, keeps the starting value "FF".
                string ContrraryRelay = "FF";
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None": ContrraryRelay = "FF"; break;
                    case "1 ON": ContrraryRelay = "01"; break;
                    case "1 OFF": ContrraryRelay = "02"; break;
                    case "2 ON": ContrraryRelay = "03"; break;
                    case "2 OFF": ContrraryRelay = "04"; break;
                    case "1 ON 2 OFF": ContrraryRelay = "05"; break;
                    case "1 OFF 2 ON": ContrraryRelay = "06"; break;
                    case "ALL ON": ContrraryRelay = "07"; break;
                    case "ALL OFF": ContrraryRelay = "08"; break;
                }


                dataGridView1.Rows[SelectTile].Cells[8].Value = ContrraryRelay.ToUpper();


                // Column 9 is set to "01" for rows 1 to 63 on every save, whatever tile is
                // selected.
                for (int i = 1; i < 64; i++)
                {
                    dataGridView1.Rows[i].Cells[9].Value = "01";
                }

                //B008 Relay Status key pressed or released
                string tmpkeystatus = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                // Keybtn index 0 stores "FF" in column 110, and any other index stores "01".
                dataGridView1.Rows[SelectTile].Cells[110].Value = tmpkeystatus.ToUpper();




                // Columns 112 to 114 always receive "00" here. They are not read from any control.
                string Row1 = "00";
                string Row2 = "00";
                string Row3 = "00";
                dataGridView1.Rows[SelectTile].Cells[112].Value = Row1.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[113].Value = Row2.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[114].Value = Row3.ToUpper();

                // A trackbar value of 0 gives "FF". Any other value stores the text returned by
                // transsixteen for it. The result passes through addzero before it reaches column
                // 96, unless the checkBox4 rule further down applies.
                string waitTime = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();


                // The combo text must be a decimal integer. It is parsed with Convert.ToInt32 and
                // rewritten in lowercase base 16, e.g. "12" becomes "c" and "255" becomes "ff",
                // before addzero and the later ToUpper. Non-numeric text shows the format message
                // and the handler stops with the earlier cells already written. A
                // negative number yields eight hex digits, e.g. -1 gives "ffffffff". An empty box
                // stores "FF".
                string forecolor, backcolor, confbackcolor, time;
                try
                {
                    forecolor = comboBox2.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox2.Text), 16));
                    backcolor = comboBox3.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox3.Text), 16));
                    confbackcolor = comboBox4.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox4.Text), 16));
                    time = comboBox5.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox5.Text), 16));
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("輸入字串格式錯誤");
                    return;
                }


                // comboBox1 text maps to a buzzer code in column 106. "None" gives "FF", "1S" to
                // "3S" give "01" to "03", and any other text keeps "00".
                string buzzer = "00";
                switch (comboBox1.Text)
                {
                    case "None": buzzer = "FF"; break;
                    case "1S": buzzer = "01"; break;
                    case "2S": buzzer = "02"; break;
                    case "3S": buzzer = "03"; break;
                }
                String buzzertime = buzzer;

                //B010 wait time

                if (checkBox4.Checked == true && metroLabel15.Text=="0s")                
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                else
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(waitTime.ToUpper());

                //B015 Setting Buzzer Time
                               
                dataGridView1.Rows[SelectTile].Cells[106].Value = buzzertime.ToUpper();



                //B019 Key text's foreground color
                
                dataGridView1.Rows[SelectTile].Cells[99].Value = forecolor.ToUpper();

                // The key text from metroTextBox1 goes to columns 13 and up. Its part count ends
                // in TXTID, which later decides column 12. How it is split depends on its length.
                String TextData = metroTextBox1.Text;
                int length = TextData.Length;
                int Textbytes = metroTextBox1.Text.Length;
                String[] splt = new string[0];

                // With fewer than two characters, including empty, column 13 is set to "FF" and
                // TXTID to 0, and column 12 is later derived from that text.
                if (metroTextBox1.Text.Length < 2)
                {
                    TXTID.Text = "0";

                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";


                }
                else if (metroTextBox1.Text.Length == 2)
                {
                    // Exactly two characters are one part. TXTID becomes "1", column 12 gets "01"
                    // for now, and the uppercased text goes through addzero into column 13. Column
                    // 12 is written again later from TXTID.
                    TXTID.Text = "1";
                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";

                    string texto = metroTextBox1.Text.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(texto);

                }
                else
                {
                    try
                    {
                        // Empty entries are dropped, so "0A--1B" gives two parts, the same as
                        // "0A-1B". Text of three or more characters with no dash, such as "ABC",
                        // gives one part. Reading splt[1] then throws, and the catch shows the
                        // format message and returns.
                        splt = TextData.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        int textnum = splt.Length;

                        string lessthantwo = splt[1].ToUpper();

                        // TXTID holds the full part count, even when there are more than 47 parts
                        // and the extra ones get no column.
                        TXTID.Text = splt.Length.ToString();

                        // Part k goes to column 13 + k for k from 0 to 46. For example, "0A-1B-2C"
                        // fills columns 13, 14 and 15. Columns past the last part are not cleared,
                        // so a shorter text leaves the values of an earlier save in place.
                        for (int strinx = 0; strinx < textnum; strinx++)
                        {

                            if (strinx == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 1)
                            {

                                dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 3)
                            {

                                dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 4)
                            {

                                dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 5)
                            {

                                dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 6)
                            {

                                dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 7)
                            {

                                dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 8)
                            {

                                dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 9)
                            {

                                dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 16)
                            {
                                dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(splt[strinx].ToUpper());
                            }

                            if (strinx == 17)
                            {
                                dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 18)
                            {
                                dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 19)
                            {
                                dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 20)
                            {
                                dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 21)
                            {
                                dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 22)
                            {
                                dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 23)
                            {
                                dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 24)
                            {
                                dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 25)
                            {
                                dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 26)
                            {
                                dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 27)
                            {
                                dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 28)
                            {
                                dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 29)
                            {
                                dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 30)
                            {
                                dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 31)
                            {
                                dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 32)
                            {
                                dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 33)
                            {
                                dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 34)
                            {
                                dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 35)
                            {
                                dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 36)
                            {
                                dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 37)
                            {
                                dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 38)
                            {
                                dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 39)
                            {
                                dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 40)
                            {
                                dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 41)
                            {
                                dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 42)
                            {
                                dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 43)
                            {
                                dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 44)
                            {
                                dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 45)
                            {
                                dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(splt[strinx].ToUpper());
                            }
                            if (strinx == 46)
                            {
                                dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(splt[strinx].ToUpper());
                            }


                        }
                    }
                    catch
                    {
                        // This catch ends the handler. Columns 7 to 11, 96, 99, 106 and 110 to 114
                        // are already updated, and the tile caption has changed.
                        System.Windows.Forms.MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }
                }



                //B025 Feedback text byte quantity

                string FeedbackText = metroTextBox7.Text;

                // The feedback text is split on '-' with empty entries dropped, just like the key
                // text. A text with no parts gives RXTID "0", and column 60 later becomes "FF".
                string[] splt1 = FeedbackText.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);


                // More than 15 parts puts a length message in label1 and moves focus to RXTID.
                // Everything after this sits in the else branch, so the feedback cells, the
                // configuration stage, the tile refresh and the save dialog are all skipped.
                if (splt1.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();
                }
                else
                {
                    int textnum = splt1.Length;
                    // RXTID is the count handed to the column 60 and column 117 writes near the
                    // end of the handler.
                    RXTID.Text = splt1.Length.ToString();
                    try
                    {
                        // Part k goes to column 61 + k. Because of the 15-part limit, at most
                        // columns 61 to 75 are written. For example, "01-02" fills 61 and 62 and
                        // leaves 63 to 75 as they were.
                        for (int strinx = 0; strinx < textnum; strinx++)
                        {

                            if (strinx == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 1)
                            {

                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 3)
                            {

                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 4)
                            {

                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 5)
                            {

                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 6)
                            {

                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 7)
                            {

                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 8)
                            {

                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 9)
                            {

                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(splt1[strinx].ToUpper());
                            }
                            if (strinx == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(splt1[strinx].ToUpper());
                            }
                        }
                        //Work around to make lables shorter
                        if (metroTextBox5.Text != "")
                        {
                            // Column 119 takes the label text if there is one, or "OK" if there is
                            // only key text. If both boxes are empty, the column keeps its old
                            // value.
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        }
                        else if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                        }


                        // Tiles 1 to 42 get fresh captions from strparser, one call per tile
                        // number. Tiles 61 to 69 are not refreshed here and keep the caption set
                        // by the switch above.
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

                        // Any exception in this block, including from addzero or strparser,
                        // returns without a message. The save dialog is skipped, and the cells
                        // written so far remain.
                        return;
                    }






                    string conConfigurationText = metroTextBox8.Text;

                    // The configuration text follows the same split rules. Its count goes to
                    // RXTID2 and its parts go to columns 79 and up.
                    string[] splconConfigurationText = conConfigurationText.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);


                    // The same 15-part limit applies here. Going over it shows the message, moves
                    // focus to RXTID2, and skips the rest of the save along with the dialog.
                    if (splconConfigurationText.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID2.Focus();
                    }
                    else
                    {
                        // textnum is reused from the feedback stage and now holds the
                        // configuration part count.
                        textnum = splconConfigurationText.Length;

                        RXTID2.Text = splconConfigurationText.Length.ToString();
                        try
                        {
                            // Part k goes to column 79 + k. With at most 15 parts, only columns 79
                            // to 93 are filled. As with the other texts, columns past the last
                            // part keep their earlier values.
                            for (int strinx = 0; strinx < textnum; strinx++)
                            {

                                if (strinx == 0)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 1)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 3)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 4)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 5)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 6)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 7)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 8)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 9)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                                if (strinx == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(splconConfigurationText[strinx].ToUpper());
                                }
                            }
                            //Work around to make lables shorter
                            if (metroTextBox5.Text != "")
                            {
                                // Column 119 is written again with the same rule as in the
                                // feedback stage, so it still holds the current label after this
                                // block.
                                dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                            }
                            else if (metroTextBox1.Text != "")
                            {
                                dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                            }

                            //Save settings for labels 
                            if (checkBox4.Checked == true)
                            {
                                // Column 120 keeps the raw trackbar value as decimal text, or "0"
                                // when checkBox4 is off. Column 96, by contrast, holds the
                                // converted wait code.
                                dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                            }

                            // Column 121 records metroCheckBox1 as "1" or "0".
                            if (metroCheckBox1.Checked == true)
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                            }

                            // This setting always goes to row 1, column 115, whatever the selected
                            // tile. Index 0 gives "88" and index 1 gives "98". Any other index
                            // leaves the cell unchanged.
                            if (metroComboBox1.SelectedIndex == 0)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "88";
                            }

                            if (metroComboBox1.SelectedIndex == 1)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "98";
                            }

                            //Save Row1, Row 2, and Row 3        
                            string TextRow1 = TXTID.Text;
                            // TXTID, RXTID and RXTID2 were set by the three split stages and now
                            // carry the part counts. Column 116 would get "3" for a three-part key
                            // text.
                            string TextRow2 = RXTID.Text;
                            string TextRow3 = RXTID2.Text;

                            // A count of "0" stores "FF". Any other count goes through
                            // transsixteen, is uppercased, then goes through addzero. This
                            // replaces the "01" written for two-character key text with the value
                            // derived from TXTID "1".
                            dataGridView1.Rows[SelectTile].Cells[12].Value = (TXTID.Text == "0") ? "FF" : addzero(transsixteen(System.Convert.ToInt32(TXTID.Text)).ToUpper());
                            dataGridView1.Rows[SelectTile].Cells[60].Value = (RXTID.Text == "0") ? "FF" : addzero(transsixteen(System.Convert.ToInt32(RXTID.Text)).ToUpper());
                            dataGridView1.Rows[SelectTile].Cells[78].Value = (RXTID2.Text == "0") ? "FF" : addzero(transsixteen(System.Convert.ToInt32(RXTID2.Text)).ToUpper());

                            // Columns 116 to 118 keep the same three counts as plain decimal text,
                            // next to the converted forms in 12, 60 and 78.
                            dataGridView1.Rows[SelectTile].Cells[116].Value = TextRow1.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[117].Value = TextRow2.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[118].Value = TextRow3.ToUpper();
                            

                            //B011 Key Text' background color
                            dataGridView1.Rows[SelectTile].Cells[77].Value = backcolor.ToUpper();

                            //B024 Configuration text's background color
                            dataGridView1.Rows[SelectTile].Cells[95].Value = confbackcolor.ToUpper();
                            
                            // The background, configuration background and comboBox5 values
                            // computed before the buzzer step are written only now. A failure in
                            // an earlier stage therefore leaves columns 77, 95 and 97 with their
                            // old contents.
                            dataGridView1.Rows[SelectTile].Cells[97].Value = time.ToUpper();
                            //Memo
                            dataGridView1.Rows[SelectTile].Cells[122].Value = txtnote.Text;
                        }
                        catch
                        {
                            // An exception here also ends the handler silently, before the dialog
                            // opens.
                            return;
                        }



                        // The dialog opens with the current FileName, and WriteFile runs only when
                        // the user confirms; a failed write leaves its error message in label1.
                        saveFileDialog1.FileName = FileName;
                        if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {

                            // WriteFile's result is turned into uppercase text. Only "TRUE" shows
                            // the completion message, so a bool true counts as success. Any other
                            // result leaves label1 untouched by this handler.
                            String r = WriteFile(saveFileDialog1.FileName).ToString().ToUpper();
                            if (r == "TRUE")
                                label1.Text = "存檔完成";
                        }

                        // lblname is set from the FileName field whether or not the user confirmed
                        // the dialog. The dialog's chosen path is only passed to WriteFile, and
                        // this handler never copies it back into FileName.
                        lblname.Text = FileName;

                    }


                }
            }
        }
	}
}
