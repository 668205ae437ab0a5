/*
 * Builds one button's configuration record in the form's grid from the current control values,
 * then saves the grid to a file. The selected tile number (SelectTile) is the grid row that most
 * writes go to. A few writes are shared instead: columns 7 and 9 go to every row from 1 to 63, and
 * row 1, column 115 holds the device model and layout. The serial settings are packed into an
 * 8-character binary string. The header text is split on '-' into columns 13 to 59, and the two
 * trailing strings into columns 61 to 75 and 79 to 93. The counts of those parts go into TXTID,
 * RXTID and RXTID2, which are later converted into columns 12, 60 and 78. Any failed check returns
 * early without undoing grid writes already made, and the file is written only at the end, when
 * the save dialog is confirmed.
 */
using MetroFramework;
using MetroFramework.Forms;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Runs the whole save in a fixed order: tile caption, serial settings, per-button codes,
        /// the three dash-separated strings, model code, and finally the file dialog. Each stage
        /// can return early, so the grid is never rolled back. For example, a format error in the
        /// second string leaves the tile caption, serial code, relay and ID cells already updated,
        /// but no file is written.
        /// </summary>
        private void OtherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            label1.Text = "";

            // A non-empty header with an empty caption gets the caption "OK", so the tile label
            // and column 119 below never end up blank for a button that has header data.
            if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
            {
                metroTextBox5.Text = "OK";
            }

            label1.Text = "";
            // Zero means no tile is selected; in that case only the prompt is shown, nothing in
            // the grid is touched, and no save dialog opens.
            if (SelectTile == 0)
            {
                label1.Text = "請選取按鈕後再儲存";
            }
            else
            {

                // Caption is "<tile number>-<caption text>", e.g. tile 7 with caption "OK" gives
                // "7-OK". Only tiles 1 to 42 and 61 to 69 have cases; any other SelectTile value
                // leaves every tile caption unchanged here, though the grid writes below still use
                // it as a row index.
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

                //B對照 波特率
                string B = "";
                // Maps the selected baud rate to a 4-bit code, e.g. 9600 gives "0101". A rate not
                // listed leaves B empty, which shortens the packed string built below.
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200":
                        B = "0000";
                        break;
                    case "1800":
                        B = "0001";
                        break;
                    case "2400":
                        B = "0010";
                        break;
                    case "4800":
                        B = "0011";
                        break;
                    case "7200":
                        B = "0100";
                        break;
                    case "9600":
                        B = "0101";
                        break;
                    case "14400":
                        B = "0110";
                        break;
                    case "19200":
                        B = "0111";
                        break;
                    case "38400":
                        B = "1000";
                        break;
                }

                //C對照 同位位元
                string C = "";
                // Two-bit parity code: None "00", Odd "10", Even "11". An unlisted item leaves C
                // empty.
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None":
                        C = "00";
                        break;
                    case "Odd":
                        C = "10";
                        break;
                    case "Even":
                        C = "11";
                        break;
                }

                //D對照 資料位元
                string D = "";
                // One-bit data-length code, 0 for 8 bits and 1 for 7 bits.
                switch (selDatabits.SelectedItem.ToString())
                {
                    case "8 bits":
                        D = "0";
                        break;
                    case "7 bits":
                        D = "1";
                        break;
                }

                //E對照 停止位元
                string E = "";
                // One-bit stop code; note the inverse sense here, 1 stop bit is "1" and 2 stop
                // bits is "0".
                switch (SelStop.SelectedItem.ToString())
                {
                    case "1 bit":
                        E = "1";
                        break;
                    case "2 bits":
                        E = "0";
                        break;
                }
                // Packs the fields in the order baud, stop, data bits, parity, not in declaration
                // order. For example, 9600 baud, 1 stop bit, 8 data bits and no parity give "0101"
                // + "1" + "0" + "00" = "01011000", which is 0x58 as a binary number.
                string F = string.Concat(B, E, D, C);
                // The packed binary string is turned into hex text by the form's own
                // BinaryStringToHexString helper before it is stored.
                string G = BinaryStringToHexString(F);
                // The serial code is written to column 7 of rows 1 to 63, not only to the selected
                // row, so every button shares the last saved serial settings; the grid must
                // already have at least 64 rows.
                for (int j = 1; j < 64; j++)
                {
                    dataGridView1.Rows[j].Cells[7].Value = G.ToString();
                }

                // Column 10 of the selected row records the checkbox as "03" when checked and "00"
                // when not.
                if (checkBox1.Checked)
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }
                string realy_bit = "FF";

                // Converts the relay action text into a one-byte code in column 8. Any text not
                // listed, including "None", leaves the default "FF".
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None":
                        realy_bit = "FF";
                        break;
                    case "1 ON":
                        realy_bit = "01";
                        break;
                    case "1 OFF":
                        realy_bit = "02";
                        break;
                    case "2 ON":
                        realy_bit = "03";
                        break;
                    case "2 OFF":
                        realy_bit = "04";
                        break;
                    case "1 ON 2 OFF":
                        realy_bit = "05";
                        break;
                    case "1 OFF 2 ON":
                        realy_bit = "06";
                        break;
                    case "ALL ON":
                        realy_bit = "07";
                        break;
                    case "ALL OFF":
                        realy_bit = "08";
                        break;
                }

                // I.R Relay No
                dataGridView1.Rows[SelectTile].Cells[8].Value = realy_bit.ToUpper();

                // Column 9 is set to "01" on every row from 1 to 63 each time any button is saved.
                for (int k = 1; k < 64; k++)
                {
                    dataGridView1.Rows[k].Cells[9].Value = "01";
                }

                string Key_Led;

                // Only the first entry of Keybtn maps to "FF"; every other selection, including a
                // negative index when nothing is chosen, maps to "01".
                if (Keybtn.SelectedIndex == 0)
                    Key_Led = "FF";
                else
                    Key_Led = "01";

                //Key Led
                dataGridView1.Rows[SelectTile].Cells[110].Value = Key_Led.ToUpper();

                //Key Led Color R
                string Key_Led_R = "00";

                //Key Led Color G
                string Key_Led_G = "00";

                //Key Led Color B
                string Key_Led_B = "00";

                // The three colour bytes in columns 112 to 114 are always written as "00"; they
                // are not read from any control here.
                dataGridView1.Rows[SelectTile].Cells[112].Value = Key_Led_R.ToUpper();

                dataGridView1.Rows[SelectTile].Cells[113].Value = Key_Led_G.ToUpper();

                dataGridView1.Rows[SelectTile].Cells[114].Value = Key_Led_B.ToUpper();

                // A trackbar value of 0 becomes "FF". Any other value goes through transsixteen,
                // and the result is later padded by addzero before it lands in column 96.
                string SetType = (metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value));

                string Id, Sub_id_1, Sub_id_2, Page_no;
                // Each box is read as a decimal integer and rendered as hex with
                // Convert.ToString(value, 16), which gives lowercase digits, e.g. "10" becomes "a"
                // before addzero. An empty box becomes "FF". Text that is not an integer, or is
                // out of Int32 range, throws and reaches the catch.
                try
                {
                    Id = (comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16)));

                    Sub_id_1 = (comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16)));

                    Sub_id_2 = (comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16)));

                    Page_no = (comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16)));
                }
                catch
                {
                    // Returning here keeps the caption, serial code and relay/key cells already
                    // written above, and skips the save dialog.
                    MessageBox.Show("輸入字串格式錯誤");
                    return;
                }

                //英汉字動作
                string modaction = "00";

                // Converts the action text into a byte code. Unlike the relay code, unmatched text
                // leaves "00", while the explicit "None" choice gives "FF".
                switch (comboBox1.Text)
                {
                    case "None":
                        modaction = "FF";
                        break;
                    case "1S":
                        modaction = "01";
                        break;
                    case "2S":
                        modaction = "02";
                        break;
                    case "3S":
                        modaction = "03";
                        break;
                }

                string ENmod = modaction;

                // Column 96 is forced to "00" only when checkBox4 is on and metroLabel15 reads
                // exactly "0s"; otherwise it gets the padded trackbar code from SetType, which is
                // "FF" when the trackbar is at 0.
                if (checkBox4.Checked && metroLabel15.Text == "0s")
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(SetType.ToUpper());
                }

                dataGridView1.Rows[SelectTile].Cells[106].Value = ENmod.ToUpper();

                // Column 106 gets the action code and column 99 the main ID; the other three
                // parsed IDs are written only in the final block, after both trailing strings pass
                // their checks.
                dataGridView1.Rows[SelectTile].Cells[99].Value = Id.ToUpper();



                //上行為表頭

                string str1 = metroTextBox1.Text;

                int c1 = str1.Length;

                int Lenght1 = metroTextBox1.Text.Length;


                // '-' 分隔字元

                string[] sArray = new string[]

                {};


                //當字串長度小於 2 BYTES 時
                if (metroTextBox1.Text.Length < 2)
                {
                    // A header shorter than two characters, including an empty one, counts as zero
                    // parts and marks column 13 as "FF". Columns 14 to 59 are not cleared, so they
                    // keep any value from an earlier save of this row.
                    TXTID.Text = "0";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }

                else if (metroTextBox1.Text.Length == 2)
                {
                    // Exactly two characters are taken as a single byte written straight into
                    // column 13, with no '-' splitting; the part count "1" drives column 12 below.
                    TXTID.Text = "1";

                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";

                    string Upstr1 = metroTextBox1.Text.ToUpper();

                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(Upstr1);
                }
                else
                {
                    try
                    {
                        // Longer headers are read as dash-separated byte texts such as "01-A0-FF";
                        // RemoveEmptyEntries means "01--02" yields two parts, not three.
                        sArray = str1.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                        int arrayLenght = sArray.Length;

                        // Reading index 1 requires at least two non-empty parts. A three-character
                        // header such as "ABC" has one part, throws here, and ends in the
                        // format-error message and early return.
                        string Tast = sArray[1].ToUpper();

                        //為了設定 "TX去除字數" 參數用

                        TXTID.Text = sArray.Length.ToString();

                        // Part i goes to column 13 + i, so the first part is column 13 and part 47
                        // (index 46) is column 59. Parts past index 46 are dropped, but TXTID
                        // still counts them.
                        for (int sArrayNo = 0; sArrayNo < arrayLenght; sArrayNo++)

                        {

                            if (sArrayNo == 0)

                            {

                                dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 1)

                            {

                                dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 2)

                            {

                                dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 3)

                            {

                                dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 4)

                            {

                                dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 5)

                            {

                                dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 6)

                            {

                                dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 7)

                            {

                                dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 8)

                            {

                                dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 9)

                            {

                                dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 10)

                            {

                                dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 11)

                            {

                                dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 12)

                            {

                                dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 13)

                            {

                                dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 14)

                            {

                                dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 15)

                            {

                                dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 16)

                            {

                                dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 17)

                            {

                                dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 18)

                            {

                                dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 19)

                            {

                                dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 20)

                            {

                                dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 21)

                            {

                                dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 22)

                            {

                                dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 23)

                            {

                                dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 24)

                            {

                                dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 25)

                            {

                                dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 26)

                            {

                                dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 27)

                            {

                                dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 28)

                            {

                                dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 29)

                            {

                                dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 30)

                            {

                                dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 31)

                            {

                                dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 32)

                            {

                                dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 33)

                            {

                                dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 34)

                            {

                                dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 35)

                            {

                                dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 36)

                            {

                                dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 37)

                            {

                                dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 38)

                            {

                                dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 39)

                            {

                                dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                            if (sArrayNo == 40)

                            {

                                dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 41)

                            {

                                dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 42)

                            {

                                dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 43)

                            {

                                dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 44)

                            {

                                dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 45)

                            {

                                dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(sArray[sArrayNo].ToUpper());

                            }
                            if (sArrayNo == 46)

                            {

                                dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(sArray[sArrayNo].ToUpper());

                            }

                        }
                    }
                    catch
                    {
                        // Returns without saving; cells already written for this row, and those of
                        // earlier stages, stay as they are.
                        MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }

                }


                // 下行字串

                if (metroTextBox7.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Length > 15)
                {
                    // More than 15 parts in the first trailing string is rejected with a message
                    // and focus moved to RXTID; exactly 15 is allowed. The earlier grid writes are
                    // kept.
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();
                    return;
                }

                string[] sArray2 = new string[] { };
                // The same split rules as the header apply, so empty segments between dashes are
                // ignored and do not count toward the limit.
                sArray2 = metroTextBox7.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                int arrayLenght2 = sArray2.Length;

                // RXTID holds the part count as decimal text; the final block converts it for
                // column 60 and also stores it raw in column 117.
                RXTID.Text = sArray2.Length.ToString();

                try
                {
                    // Part i goes to column 61 + i, so the 15 allowed parts fill columns 61 to 75.
                    // Columns for parts not present keep older values.
                    for (int sArrayNo2 = 0; sArrayNo2 < arrayLenght2; sArrayNo2++)
                    {
                        if (sArrayNo2 == 0)
                        {
                            dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 1)
                        {
                            dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }


                        if (sArrayNo2 == 2)
                        {
                            dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 3)
                        {
                            dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 4)
                        {
                            dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 5)
                        {
                            dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 6)
                        {
                            dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 7)
                        {
                            dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 8)
                        {
                            dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 9)
                        {
                            dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 10)
                        {
                            dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 11)
                        {
                            dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 12)
                        {
                            dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 13)
                        {
                            dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }

                        if (sArrayNo2 == 14)
                        {
                            dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(sArray2[sArrayNo2].ToUpper());
                        }
                    }

                    // Column 119 stores the caption text. Because the caption was defaulted to
                    // "OK" at the start when a header exists, the caption branch is the one taken
                    // in that case.
                    if (metroTextBox5.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                    }
                    else if (metroTextBox1.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                    }

                    // 按鈕上類比

                    metroTile1.Text = strparser(1);
                    // Tiles 1 to 42 get their captions rebuilt through strparser, replacing the
                    // caption set by the switch above. Tiles 61 to 69 are not refreshed here, so
                    // they keep the switch's text.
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
                    // Any exception in this block ends the save silently, with no message and no
                    // file written.
                    return;
                }



                // '-' 分隔字元

                string[] sArray3 = new string[] { };


                //轉換字串到空白那行, 當字串長度大於15 BYTES 時

                if (metroTextBox8.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Length > 15)
                {
                    // Same 15-part limit for the second trailing string, with focus moved to
                    // RXTID2.
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID2.Focus();
                    return;
                }
                // Split with the same rules; the count goes to RXTID2 for columns 78 and 118.
                sArray3 = metroTextBox8.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                int arrayLenght3 = sArray3.Length;

                RXTID2.Text = sArray3.Length.ToString();
                try
                {
                    // Part i goes to column 79 + i, giving columns 79 to 93 for up to 15 parts.
                    for (int sArrayNo3 = 0; sArrayNo3 < arrayLenght3; sArrayNo3++)
                    {

                        if (sArrayNo3 == 0)
                        {

                            dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }


                        if (sArrayNo3 == 1)
                        {

                            dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 2)
                        {

                            dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 3)
                        {

                            dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 4)
                        {

                            dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 5)
                        {

                            dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 6)
                        {

                            dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 7)
                        {

                            dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 8)
                        {

                            dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 9)
                        {

                            dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 10)
                        {

                            dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 11)
                        {

                            dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 12)
                        {

                            dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 13)
                        {

                            dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(sArray3[sArrayNo3].ToUpper());

                        }

                        if (sArrayNo3 == 14)
                        {

                            dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(sArray3[sArrayNo3].ToUpper());


                        }

                        if (sArrayNo3 == 15)
                        {

                            dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(sArray3[sArrayNo3].ToUpper());
                        }

                    }


                    // 原本第一頁表頭設定, 改為每個按鈕設定表頭


                    if (metroTextBox5.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                    }
                    else if (metroTextBox1.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                    }

                    // Column 120 keeps the raw trackbar number when checkBox4 is on and "0" when
                    // it is off, separately from the hex code in column 96.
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




                    // The model code goes to row 1, column 115, not to the selected row, so it
                    // acts as a file-wide setting. Indices 0 and 1 give fixed codes, while 2 and 3
                    // combine a model prefix with a layout from metroComboBox2. Any other index
                    // leaves the cell unchanged.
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
                        // Layout indices 0 to 7 map to 1x1, 1x2, 1x3, 2x2, 2x3, 2x4, 3x3 and 3x4;
                        // an index outside that range writes nothing.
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

                    if (metroComboBox1.SelectedIndex == 3)
                    {
                        if (metroComboBox2.SelectedIndex == 0)
                        {
                            // Same layout table as the previous model, with the other prefix.
                            dataGridView1.Rows[1].Cells[115].Value = "812_1x1";
                        }

                        if (metroComboBox2.SelectedIndex == 1)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "812_1x2";
                        }


                        if (metroComboBox2.SelectedIndex == 2)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "812_1x3";
                        }


                        if (metroComboBox2.SelectedIndex == 3)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "812_2x2";
                        }


                        if (metroComboBox2.SelectedIndex == 4)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "812_2x3";
                        }


                        if (metroComboBox2.SelectedIndex == 5)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "812_2x4";
                        }

                        if (metroComboBox2.SelectedIndex == 6)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "812_3x3";
                        }

                        if (metroComboBox2.SelectedIndex == 7)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "812_3x4";
                        }
                    }

                    // These hold the three part counts as decimal text before conversion; they are
                    // stored unchanged in columns 116 to 118.
                    var Main_Setting = TXTID.Text;

                    var Aux_Setting_1 = RXTID.Text;

                    var Aux_Setting_2 = RXTID2.Text;

                    // A count of "0" becomes "FF" instead of a converted number. A nonzero count
                    // is parsed, passed through transsixteen, uppercased and padded by addzero.
                    // The two-character header case therefore replaces the "01" written earlier in
                    // column 12 with the converted count of 1.
                    dataGridView1.Rows[SelectTile].Cells[12].Value = (TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper()));

                    dataGridView1.Rows[SelectTile].Cells[60].Value = (RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper()));

                    dataGridView1.Rows[SelectTile].Cells[78].Value = (RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper()));

                    // Columns 116 to 118 keep the raw decimal counts alongside the converted forms
                    // in columns 12, 60 and 78.
                    dataGridView1.Rows[SelectTile].Cells[116].Value = Main_Setting.ToUpper();

                    dataGridView1.Rows[SelectTile].Cells[117].Value = Aux_Setting_1.ToUpper();

                    dataGridView1.Rows[SelectTile].Cells[118].Value = Aux_Setting_2.ToUpper();

                    // The sub IDs and page number parsed earlier are only stored now, so an early
                    // return in the string stages leaves their columns unchanged.
                    dataGridView1.Rows[SelectTile].Cells[77].Value = Sub_id_1.ToUpper();

                    dataGridView1.Rows[SelectTile].Cells[95].Value = Sub_id_2.ToUpper();

                    dataGridView1.Rows[SelectTile].Cells[97].Value = Page_no.ToUpper();

                    // The free-text note is stored as typed in column 122, without case change or
                    // padding.
                    dataGridView1.Rows[SelectTile].Cells[122].Value = txtnote.Text;

                }

                catch
                {
                    // Silent return; the model code and counts written before the exception stay
                    // in the grid.
                    return;
                }



                // The dialog opens with the current FileName field as its suggested name;
                // cancelling leaves the grid updated but nothing written to disk.
                saveFileDialog1.FileName = FileName;
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // WriteFile is given the path chosen in the dialog; the success message
                    // appears only when it returns true.
                    if (WriteFile(saveFileDialog1.FileName))
                        label1.Text = "存檔完成";
                }

                // The label shows the FileName field, which is updated even when the dialog was
                // cancelled or the write failed.
                lblname.Text = FileName;

            }
        }
    }
}
