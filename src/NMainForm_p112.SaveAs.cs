/*
 * Turns the form's settings for one selected tile into hex text in the grid row whose index equals
 * SelectTile, then offers to save the grid through WriteFile. Serial settings and the keypad-mode
 * code go into rows 1 to 63, and the panel-layout tag goes into row 1; everything else goes only
 * into the selected tile's row. The steps must run in order. Parsing the ID, RX and second RX
 * strings sets the counts in TXTID, RXTID and RXTID2, and the last block reads those counts to
 * fill columns 12, 60, 78 and 116 to 118. Each handled failure (a format error, or more than 15
 * parts in an RX string) ends the handler before the save dialog opens.
 */
using MetroFramework.Forms;
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework;
namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {
        /// <summary>
        /// Runs as a click handler. It reads SelectTile, many combo boxes, check boxes and text
        /// boxes, and writes dataGridView1 cells by row and column index. Each combo box read
        /// through SelectedItem.ToString() needs a selection. With none, SelectedItem is null and
        /// the call throws outside any try block. The grid must have at least 64 rows and at least
        /// 122 columns, or the index-based writes below throw.
        /// </summary>
        private void BtnTest_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            // An empty metroTextBox5 with a non-empty metroTextBox1 is filled with "OK". The
            // caption suffix below and column 119 later then show "OK" instead of nothing. If both
            // boxes are empty, the caption ends in a bare "-".
            if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
            { metroTextBox5.Text = "OK"; }
            label1.Text = "";
            // A SelectTile of zero means no tile is chosen, so nothing is written and only the
            // prompt is shown. Because the tile number is also used as the row index, row 0 is
            // never written by the per-tile steps that follow.
            if (SelectTile == 0)
                label1.Text = "請選取按鈕後再儲存";
            else
            {
                // Sets the chosen tile's caption to its number, a hyphen and metroTextBox5, e.g.
                // tile 7 with "OK" becomes "7-OK". Only tiles 1 to 42 and 61 to 69 have cases; any
                // other SelectTile leaves every caption alone. Tiles 1 to 42 are later
                // re-captioned by strparser if the RX parsing succeeds, so this text lasts only
                // for tiles 61 to 69.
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
                //計算baudrate
                string a12 = "",a11 = "",a4 = "";
                // Maps the baud-rate choice to a 4-character bit string, counting upward from
                // "0000" for 1200 to "1000" for 38400. A value outside these nine cases leaves a12
                // empty, which shortens the combined bit string built further down.
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200":
                        a12 = "0000";
                        break;
                    case "1800":
                        a12 = "0001";
                        break;
                    case "2400":
                        a12 = "0010";
                        break;
                    case "4800":
                        a12 = "0011";
                        break;
                    case "7200":
                        a12 = "0100";
                        break;
                    case "9600":
                        a12 = "0101";
                        break;
                    case "14400":
                        a12 = "0110";
                        break;
                    case "19200":
                        a12 = "0111";
                        break;
                    case "38400":
                        a12 = "1000";
                        break;
                }
                // Parity takes two bit characters: "00" for None, "10" for Odd and "11" for Even.
                // An unlisted item leaves a11 empty.
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None":
                        a11 = "00";
                        break;
                    case "Odd":
                        a11 = "10";
                        break;
                    case "Even":
                        a11 = "11";
                        break;
                }
                // Data bits take one character, "0" for 8 bits and "1" for 7 bits. The stop-bit
                // choice below also takes one character, but inverted: "1" means one stop bit and
                // "0" means two.
                switch (selDatabits.SelectedItem.ToString())
                {
                    case "8 bits":
                        a4 = "0";
                        break;
                    case "7 bits":
                        a4 = "1";
                        break;
                }
                string a13 = "";
                switch (SelStop.SelectedItem.ToString())
                {
                    case "1 bit":
                        a13 = "1";
                        break;
                    case "2 bits":
                        a13 = "0";
                        break;
                }
                // The fields are joined in the order baud, stop, data, parity, not in the order
                // they were read. Example: 9600, 1 bit, 8 bits, None gives "0101" + "1" + "0" +
                // "00" = "01011000", eight characters, which is passed to BinaryStringToHexString.
                string a10 = a12 + a13 + a4 + a11;
                string svalue = BinaryStringToHexString(a10);
                // Column 7 gets the same serial-settings value in every row from 1 to 63, not just
                // the selected tile's row. Changing the port settings while editing any tile
                // therefore changes them for all tiles.
                for (int value = 1; value < 64 ; value++)
                {
                    dataGridView1.Rows[value].Cells[7].Value = svalue;
                }
                // Column 10 of the selected row holds "03" when checkBox1 is ticked and "00"
                // otherwise.
                if (checkBox1.Checked == true)
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }
                //relay
                string svalue90 = "FF";
                // Relay actions map to codes "01" to "08". "None", and any text not listed, keeps
                // the initial "FF".
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None":
                        svalue90 = "FF";
                        break;
                    case "1 ON":
                        svalue90 = "01";
                        break;
                    case "1 OFF":
                        svalue90 = "02";
                        break;
                    case "2 ON":
                        svalue90 = "03";
                        break;
                    case "2 OFF":
                        svalue90 = "04";
                        break;
                    case "1 ON 2 OFF":
                        svalue90 = "05";
                        break;
                    case "1 OFF 2 ON":
                        svalue90 = "06";
                        break;
                    case "ALL ON":
                        svalue90 = "07";
                        break;
                    case "ALL OFF":
                        svalue90 = "08";
                        break;
                }
                // All relay codes are already upper case, so ToUpper does not change the value
                // stored in column 8.
                dataGridView1.Rows[SelectTile].Cells[8].Value = svalue90.ToUpper();
                //Keypad mode
                for (int value = 1; value < 64; value++)
                {
                    // Column 9 is set to "01" in every row from 1 to 63, whatever tile is
                    // selected.
                    dataGridView1.Rows[value].Cells[9].Value = "01";
                }
                // Only index 0 of Keybtn gives "FF". Every other index, including -1 when nothing
                // is selected, gives "01", which goes into column 110 of the selected row.
                string svalue100 = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                dataGridView1.Rows[SelectTile].Cells[110].Value = svalue100.ToUpper();
                //powersaving
                string svalue109 = "00", svalue110 = "00", svalue111 = "00";
                // Columns 112 to 114 are always written as "00". No control on the form feeds
                // these three cells.
                dataGridView1.Rows[SelectTile].Cells[112].Value = svalue109.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[113].Value = svalue110.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[114].Value = svalue111.ToUpper();
                // A trackbar value of 0 becomes "FF"; any other value goes through transsixteen.
                // The result reaches column 96 through addzero further down unless the override
                // for checkBox4 applies.
                string svalue101 = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
                // comboBox2 to comboBox5 must be empty or hold a decimal integer. Empty gives
                // "FF". Otherwise Convert.ToInt32 parses the number and Convert.ToString(n, 16)
                // renders it in lower-case hex, e.g. "12" becomes "c" before addzero. An exception
                // from Convert.ToInt32 shows the format message and ends the handler.
                string svalue102, svalue103, svalue104, svalue105;
                try
                {
                    svalue102 = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                    svalue103 = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
                    svalue104 = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                    svalue105 = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
                }
                catch
                {
                    MessageBox.Show("輸入字串格式錯誤");
                    return;
                }
                string svalue106 = "00";
                // The timing choice maps "1S" to "01", "2S" to "02" and "3S" to "03", and "None"
                // maps to "FF". Unlike the relay switch, any unlisted text keeps "00", not "FF".
                // The value is copied unchanged into svalue107 and stored in column 106.
                switch (comboBox1.Text)
                {
                    case "None":
                        svalue106 = "FF";
                        break;
                    case "1S":
                        svalue106 = "01";
                        break;
                    case "2S":
                        svalue106 = "02";
                        break;
                    case "3S":
                        svalue106 = "03";
                        break;
                }
                string svalue107 = svalue106;
                // When checkBox4 is ticked and metroLabel15 reads exactly "0s", column 96 is
                // forced to "00" and the trackbar-derived value is ignored. In every other case
                // the value from svalue101 is stored, passed through addzero, including the "FF"
                // produced by a zero trackbar.
                if (checkBox4.Checked == true && metroLabel15.Text == "0s")
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(svalue101.ToUpper());
                }
                dataGridView1.Rows[SelectTile].Cells[106].Value = svalue107.ToUpper();
                // Only the first of the four combo-box values is stored here, in column 99.
                // svalue103 to svalue105 are written near the end, to columns 77, 95 and 97, and
                // only if the RX parsing that follows succeeds.
                dataGridView1.Rows[SelectTile].Cells[99].Value = svalue102.ToUpper();
                //id的值要由string轉成16進位
                string stringid1 = metroTextBox1.Text;
                int baishu = stringid1.Length;
                int leng = (metroTextBox1.Text.Length)/3;
                string[] Aarry = {};
                // With fewer than two characters, column 13 is set to "FF". TXTID becomes "0",
                // and that value later feeds columns 12 and 116.
                if (metroTextBox1.Text.Length < 2)
                {
                    TXTID.Text = "0";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }
                else if (metroTextBox1.Text.Length == 2)
                {
                    // An ID of exactly two characters is taken as one byte without splitting.
                    // TXTID becomes "1", column 12 is set to "01" and later overwritten from
                    // TXTID, and column 13 gets the upper-cased text through addzero, e.g. "a5"
                    // becomes "A5" before addzero.
                    TXTID.Text = "1";
                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                    string a1 = metroTextBox1.Text.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(a1);

                }
                else
                {
                    try
                    {
                        // IDs longer than two characters are split on '-', and empty pieces are
                        // dropped, so "0A--1B" yields two parts. Reading Aarry[1] throws when
                        // fewer than two parts remain, e.g. "ABC" with no hyphen, and the catch
                        // below reports a format error and returns.
                        Aarry = stringid1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        int valuesLength = Aarry.Length;
                        string test = Aarry[1].ToUpper();
                        // TXTID receives the part count as decimal text, which the end of the
                        // handler reads back. It counts every part, even parts past index 46 that
                        // the loop below does not store.
                        TXTID.Text = Aarry.Length.ToString();
                        // Before the parts are written, columns 13 to 59 and 61 to 75 of the
                        // selected row are reset to "FF". Column 60 is left out and gets the RX
                        // count later. This reset clears the ID slots and the first RX slots, so
                        // cells beyond the new part count read "FF" rather than stale bytes.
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
                        // Part i goes to column 13 + i, so "0A-1B-2C" fills columns 13, 14 and 15
                        // with "0A", "1B" and "2C" (each through addzero). The remaining ID
                        // columns keep the "FF" just written. Only indexes 0 to 46 (columns 13 to
                        // 59) have branches.
                        for (int i = 0; i < valuesLength; i++)
                        {
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[13].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[14].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[15].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[16].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[17].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[18].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[19].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[20].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[21].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[22].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[23].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[24].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[25].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[26].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[27].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[28].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 16)
                            {
                                dataGridView1.Rows[SelectTile].Cells[29].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 17)
                            {
                                dataGridView1.Rows[SelectTile].Cells[30].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 18)
                            {
                                dataGridView1.Rows[SelectTile].Cells[31].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 19)
                            {
                                dataGridView1.Rows[SelectTile].Cells[32].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 20)
                            {
                                dataGridView1.Rows[SelectTile].Cells[33].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 21)
                            {
                                dataGridView1.Rows[SelectTile].Cells[34].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 22)
                            {
                                dataGridView1.Rows[SelectTile].Cells[35].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 23)
                            {
                                dataGridView1.Rows[SelectTile].Cells[36].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 24)
                            {
                                dataGridView1.Rows[SelectTile].Cells[37].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 25)
                            {
                                dataGridView1.Rows[SelectTile].Cells[38].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 26)
                            {
                                dataGridView1.Rows[SelectTile].Cells[39].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 27)
                            {
                                dataGridView1.Rows[SelectTile].Cells[40].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 28)
                            {
                                dataGridView1.Rows[SelectTile].Cells[41].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 29)
                            {
                                dataGridView1.Rows[SelectTile].Cells[42].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 30)
                            {
                                dataGridView1.Rows[SelectTile].Cells[43].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 31)
                            {
                                dataGridView1.Rows[SelectTile].Cells[44].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 32)
                            {
                                dataGridView1.Rows[SelectTile].Cells[45].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 33)
                            {
                                dataGridView1.Rows[SelectTile].Cells[46].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 34)
                            {
                                dataGridView1.Rows[SelectTile].Cells[47].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 35)
                            {
                                dataGridView1.Rows[SelectTile].Cells[48].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 36)
                            {
                                dataGridView1.Rows[SelectTile].Cells[49].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 37)
                            {
                                dataGridView1.Rows[SelectTile].Cells[50].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 38)
                            {
                                dataGridView1.Rows[SelectTile].Cells[51].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 39)
                            {
                                dataGridView1.Rows[SelectTile].Cells[52].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 40)
                            {
                                dataGridView1.Rows[SelectTile].Cells[53].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 41)
                            {
                                dataGridView1.Rows[SelectTile].Cells[54].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 42)
                            {
                                dataGridView1.Rows[SelectTile].Cells[55].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 43)
                            {
                                dataGridView1.Rows[SelectTile].Cells[56].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 44)
                            {
                                dataGridView1.Rows[SelectTile].Cells[57].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 45)
                            {
                                dataGridView1.Rows[SelectTile].Cells[58].Value = addzero((Aarry[i]).ToUpper());
                            }
                            if (i == 46)
                            {
                                dataGridView1.Rows[SelectTile].Cells[59].Value = addzero((Aarry[i]).ToUpper());
                            }

                        }
                    }
                    catch
                    {
                        // Any exception in the multi-part ID branch, including a too-short split,
                        // shows the format message and leaves the handler before the RX strings,
                        // the counts or the file are touched.
                        MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }
                }
                string stringid2 = metroTextBox7.Text;
                // The first RX string is split on '-' with empty pieces dropped, so an empty
                // metroTextBox7 gives zero parts and RXTID becomes "0".
                string[] rarry = stringid2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // More than 15 parts shows the size message and moves focus to RXTID. The else
                // branch, which holds all the remaining writes and the save dialog, is skipped, so
                // nothing from here on is applied.
                if (rarry.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();
                }
                else 
                {
                    int rvaluesLength = rarry.Length;
                    // RXTID holds the RX part count as decimal text; it later fills columns 60 and
                    // 117.
                    RXTID.Text = rarry.Length.ToString();

                    try
                    {
                        // Part j goes to column 61 + j, covering columns 61 to 75 for the at most
                        // 15 parts allowed. Each part is upper-cased and passed through addzero
                        // without any check that it is valid hex.
                        for (int j = 0; j < rvaluesLength; j++)
                        {
                            if (j == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero((rarry[j]).ToUpper());
                            }
                            if (j == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero((rarry[j]).ToUpper());
                            }
                        }
                        // Column 119 gets metroTextBox5's text, or "OK" when that box is empty but
                        // an ID was entered. The same assignment is repeated after the second RX
                        // string, so the value holds on both paths.
                        if (metroTextBox5.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        }
                        else if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                        }
                        // Tiles 1 to 42 are re-captioned with strparser's result for each tile
                        // number, replacing the caption set at the top for tiles in that range.
                        // Tiles 61 to 69 are not touched here.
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
                        // A failure in this block ends the handler without any message, unlike the
                        // ID parsing, which shows the format message first.
                        return;
                    }
                    string stringid3 = metroTextBox8.Text;
                    // The second RX string follows the same rules as the first: split on '-',
                    // empty pieces dropped, at most 15 parts. Its count goes to RXTID2, and more
                    // than 15 parts focuses RXTID2 and stops before any further write.
                    string[] rarry2 = stringid3.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (rarry2.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        RXTID2.Focus();
                    }
                    else
                    {
                        int rvaluesLength2 = rarry2.Length;
                        RXTID2.Text = rarry2.Length.ToString();
                        try
                        {
                            // Part i goes to column 79 + i, so the allowed parts fill columns 79
                            // to 93. Unlike the first RX string, these columns are not reset to
                            // "FF" beforehand.
                            for (int i = 0; i < rvaluesLength2; i++)
                            {
                                if (i == 0)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[79].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 1)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[80].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[81].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 3)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[82].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 4)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[83].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 5)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[84].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 6)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[85].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 7)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[86].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 8)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[87].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 9)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[88].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[89].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[90].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[91].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[92].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[93].Value = addzero((rarry2[i]).ToUpper());
                                }
                                if (i == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[94].Value = addzero((rarry2[i]).ToUpper());
                                }
                            }
                            //排程顯示
                            if (metroTextBox5.Text != "")
                            {
                                dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                            }
                            else if (metroTextBox1.Text != "")
                            {
                                dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                            }
                            //powersaving value
                            if (checkBox4.Checked == true)
                            {
                                // Column 120 keeps the trackbar value as plain decimal text, e.g.
                                // "5", when checkBox4 is ticked, and "0" otherwise. This is
                                // separate from the hex form stored in column 96.
                                dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                            }
                            if (metroCheckBox1.Checked == true)
                            {
                                // Column 121 records metroCheckBox1 as "1" or "0".
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                            }
                            if (metroComboBox1.SelectedIndex == 0)
                            {
                                // The layout tag in column 115 is written to row 1 only, not to
                                // the selected tile's row, so it acts as one setting for the whole
                                // grid. Index 0 gives "88" and index 1 gives "98".
                                dataGridView1.Rows[1].Cells[115].Value = "88";
                            }
                            if (metroComboBox1.SelectedIndex == 1)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "98";
                            }
                            if (metroComboBox1.SelectedIndex == 2)
                            {
                                // For the third model choice, metroComboBox2 picks a grid size,
                                // stored as "112_" followed by rows "x" columns, e.g. index 3
                                // gives "112_2x2". Indexes outside 0 to 7, or a metroComboBox1
                                // index other than 0 to 2, leave row 1 column 115 as it was.
                                switch (metroComboBox2.SelectedIndex)
                                {
                                    case 0:
                                        dataGridView1.Rows[1].Cells[115].Value = "112_1x1";
                                        break;
                                    case 1:
                                        dataGridView1.Rows[1].Cells[115].Value = "112_1x2";
                                        break;
                                    case 2:
                                        dataGridView1.Rows[1].Cells[115].Value = "112_1x3";
                                        break;
                                    case 3:
                                        dataGridView1.Rows[1].Cells[115].Value = "112_2x2";
                                        break;
                                    case 4:
                                        dataGridView1.Rows[1].Cells[115].Value = "112_2x3";
                                        break;
                                    case 5:
                                        dataGridView1.Rows[1].Cells[115].Value = "112_2x4";
                                        break;
                                    case 6:
                                        dataGridView1.Rows[1].Cells[115].Value = "112_3x3";
                                        break;
                                    case 7:
                                        dataGridView1.Rows[1].Cells[115].Value = "112_3x4";
                                        break;
                                }
                            }
                            //tag資料群傳輸順序設定
                            string groupid1,groupid2,groupid3;
                            // The three counts set during parsing are read back here, so this
                            // block depends on the ID and both RX steps having run first in this
                            // same click.
                            groupid1 = TXTID.Text;
                            groupid2 = RXTID.Text;
                            groupid3 = RXTID2.Text;

                            // A count of "0" stores "FF"; any other count is converted with
                            // Convert.ToInt32, then transsixteen, then addzero. With fewer than
                            // two ID characters, TXTID is "0", so column 12 is "FF". With a
                            // two-character ID, the "01" written earlier is replaced by the result
                            // for a count of 1.
                            dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                            dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                            dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32 (RXTID2.Text)).ToUpper());
                            // Columns 116 to 118 keep the raw decimal counts, e.g. "3" for a
                            // three-part ID. Columns 12, 60 and 78 hold the converted forms of the
                            // same counts.
                            dataGridView1.Rows[SelectTile].Cells[116].Value = groupid1.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[117].Value = groupid2.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[118].Value = groupid3.ToUpper();
                            // The combo-box values parsed earlier, each "FF" or a number passed
                            // through addzero, are written only at this point. A failure at any
                            // step before this one leaves columns 77, 95 and 97 unchanged.
                            dataGridView1.Rows[SelectTile].Cells[77].Value = svalue103.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[95].Value = svalue104.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[97].Value = svalue105.ToUpper();

                        }
                        catch
                        {
                            return;
                        }
                        // The dialog starts from the FileName field, and every grid write above is
                        // already done before it opens. Cancelling the dialog keeps those grid
                        // changes, but nothing is written to disk.
                        saveFileDialog1.FileName = FileName;
                        if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                            // WriteFile receives the chosen path, and the completion text follows
                            // only a written file. Cancelling the dialog skips the write.
                            if (WriteFile(saveFileDialog1.FileName))
                                label1.Text = "存檔完成";
                        }

                    }
                }
            }
 //儲存
        }
    }
}
