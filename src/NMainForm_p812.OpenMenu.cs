/*
 * Handles the Open menu command. When savestatus is "1", it can first fold the editor's fields
 * into the selected tile's row of dataGridView1, write the grid to a file, and then load another
 * file; otherwise it goes straight to the open dialog. The save path turns combo boxes, check
 * boxes, text boxes and a track bar into two-digit hex strings stored at fixed column indexes of
 * row SelectTile, with a few values applied to rows 1 to 63 or to row 1 only. Dash-separated byte
 * texts fill runs of consecutive cells, and their piece counts go both to TXTID, RXTID and RXTID2
 * and, in hex, to count cells. After a file is opened, rows get 1-based headers, getdata2(1) runs,
 * and tiles 1 and 61 turn green before changemodel2 is called.
 */
using System;
using System.Data.OleDb;
using Newtonsoft.Json;
using MetroFramework.Forms;
using System.IO.Ports;
using System.Windows.Forms;


namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        #region EVENT    

        /// <summary>
        /// Runs on the Open menu item, and savestatus chooses the path. With "1", a Yes/No prompt
        /// appears: Yes saves the current edit before opening, and No opens without saving. Any
        /// other value opens directly. Only that last path stores the chosen path in FileName,
        /// which lblname shows at the end. Every return inside the save path exits before the
        /// closing lines, so lblname, pictureBox2 and changemodel2 are then left unchanged, and
        /// validation failures leave any grid writes made before them in place.
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // status1 is set before anything else, so it reads "first" even when the handler later
            // returns early on a validation error.
            status1 = "first";
            // The comparison is against the string "1", not a number; any other value, including
            // null, takes the plain open path at the end.
            if (savestatus == "1")
            {
                // The prompt asks whether to save to a new file before opening. Yes runs the whole
                // save sequence below, ending in both a save dialog and an open dialog; No skips
                // the save and goes straight to the open dialog.
                if (MessageBox.Show("是否另存新檔?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    //----另存文件
                    label1.Text = "";
                    // An empty tile label is defaulted to "OK" when metroTextBox1 has content, so
                    // the caption built below gets a non-empty name. Example: metroTextBox5 empty
                    // and metroTextBox1 holding "01-02" gives the label "OK".
                    if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
                    {
                        metroTextBox5.Text = "OK";
                    }
                    // label1 is cleared again so that a message from an earlier attempt does not
                    // stay visible while this save runs.
                    label1.Text = "";
                    // 选中那个按钮
                    if (SelectTile == 0)
                    {
                        // The message asks the user to select a button before saving. At this
                        // point nothing in the grid has been changed yet, so returning here leaves
                        // the data as it was.
                        label1.Text = "請選取按鈕後再儲存";
                        return;
                    }
                    // The tile caption becomes "<number>-<label>". For example, SelectTile 7 with
                    // the label "OK" gives "7-OK". Cases cover 1 to 42 and 61 to 69. Any other
                    // value leaves every caption unchanged, but the grid writes below still target
                    // row SelectTile.
                    switch (SelectTile)
                    {
                        case 1:
                            metroTile1.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 2:
                            metroTile2.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 3:
                            metroTile3.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 4:
                            metroTile4.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;

                        case 5:
                            metroTile5.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 6:
                            metroTile6.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 7:
                            metroTile7.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 8:
                            metroTile8.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 9:
                            metroTile9.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 10:
                            metroTile10.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 11:
                            metroTile11.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;

                        case 12:
                            metroTile12.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 13:
                            metroTile13.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 14:
                            metroTile14.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 15:
                            metroTile15.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;

                        case 16:
                            metroTile16.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 17:
                            metroTile17.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 18:
                            metroTile18.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 19:
                            metroTile19.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 20:
                            metroTile20.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 21:
                            metroTile21.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;

                        case 22:
                            metroTile22.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 23:
                            metroTile23.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 24:
                            metroTile24.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 25:
                            metroTile25.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;

                        case 26:
                            metroTile26.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 27:
                            metroTile27.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 28:
                            metroTile28.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 29:
                            metroTile29.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 30:
                            metroTile30.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 31:
                            metroTile31.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;

                        case 32:
                            metroTile32.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 33:
                            metroTile33.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 34:
                            metroTile34.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 35:
                            metroTile35.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;

                        case 36:
                            metroTile36.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 37:
                            metroTile37.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 38:
                            metroTile38.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 39:
                            metroTile39.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 40:
                            metroTile40.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 41:
                            metroTile41.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;

                        case 42:
                            metroTile42.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        // Tiles 61 to 69 form a second group. The strparser refresh further down
                        // covers only tiles 1 to 42, so a caption set here for this group is not
                        // recomputed afterwards.
                        case 61:
                            metroTile61.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 62:
                            metroTile62.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 63:
                            metroTile63.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 64:
                            metroTile64.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 65:
                            metroTile65.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 66:
                            metroTile66.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 67:
                            metroTile67.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 68:
                            metroTile68.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                        case 69:
                            metroTile69.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                            break;
                    }
                    //----另存文件
                    string speednum = "";
                    // The serial settings are packed into one bit string: four bits of baud code,
                    // one stop bit, one data-bit flag and two parity bits, joined in that order
                    // where str is built. A baud rate that is not listed leaves speednum empty,
                    // which makes the string shorter. SelectedItem must not be null, because
                    // ToString is called on it directly and no try block surrounds this part.
                    switch (SelBaudrate.SelectedItem.ToString())
                    {
                        case "1200":
                            speednum = "0000";
                            break;
                        case "1800":
                            speednum = "0001";
                            break;
                        case "2400":
                            speednum = "0010";
                            break;
                        case "4800":
                            speednum = "0011";
                            break;
                        case "7200":
                            speednum = "0100";
                            break;
                        case "9600":
                            speednum = "0101";
                            break;
                        case "14400":
                            speednum = "0110";
                            break;
                        case "19200":
                            speednum = "0111";
                            break;
                        case "38400":
                            speednum = "1000";
                            break;
                    }
                    string Pnum = "";
                    // Parity maps to two bits: None gives 00, Odd gives 10 and Even gives 11. An
                    // item that is not listed leaves Pnum empty.
                    switch (SelsParity.SelectedItem.ToString())
                    {
                        case "None":
                            Pnum = "00";
                            break;
                        case "Odd":
                            Pnum = "10";
                            break;
                        case "Even":
                            Pnum = "11";
                            break;
                    }
                    string dataNum = "";
                    // Data bits use a single flag bit: 8 bits gives 0 and 7 bits gives 1. Any
                    // other text leaves dataNum empty.
                    switch (selDatabits.SelectedItem.ToString())
                    {
                        case "8 bits":
                            dataNum = "0";
                            break;
                        case "7 bits":
                            dataNum = "1";
                            break;
                    }
                    string stopNum = "";
                    // The stop-bit flag runs opposite to the count: "1 bit" writes "1" and "2
                    // bits" writes "0".
                    switch (SelStop.SelectedItem.ToString())
                    {
                        case "1 bit":
                            stopNum = "1";
                            break;
                        case "2 bits":
                            stopNum = "0";
                            break;
                    }
                    // Example: 9600 baud, 1 stop bit, 8 data bits and no parity give "0101" + "1"
                    // + "0" + "00" = "01011000", and that string is what BinaryStringToHexString
                    // receives.
                    string str = speednum + stopNum + dataNum + Pnum;
                    string str_byte = BinaryStringToHexString(str);
                    // The serial value is written to column 7 of rows 1 to 63, not only the
                    // selected row, so all of those rows share one serial setting. The grid must
                    // already hold at least 64 rows, or the row indexer throws.
                    for (int i = 1; i < 64; i++)
                    {
                        dataGridView1.Rows[i].Cells[7].Value = str_byte;
                    }

                    // Only the selected row's column 10 changes: "03" when checkBox1 is ticked,
                    // otherwise "00".
                    if (checkBox1.Checked)
                    {
                        dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                    }
                    else
                    {
                        dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                    }


                    // relaystr starts as "FF", so item text outside the listed cases still writes
                    // "FF". The listed cases map to codes 01 through 08 in list order, and "None"
                    // also gives "FF".
                    string relaystr = "FF";
                    switch (cmbrelay.SelectedItem.ToString())
                    {
                        case "None":
                            relaystr = "FF";
                            break;
                        case "1 ON":
                            relaystr = "01";
                            break;
                        case "1 OFF":
                            relaystr = "02";
                            break;
                        case "2 ON":
                            relaystr = "03";
                            break;
                        case "2 OFF":
                            relaystr = "04";
                            break;
                        case "1 ON 2 OFF":
                            relaystr = "05";
                            break;
                        case "1 OFF 2 ON":
                            relaystr = "06";
                            break;
                        case "ALL ON":
                            relaystr = "07";
                            break;
                        case "ALL OFF":
                            relaystr = "08";
                            break;
                    }
                    // All the relay codes are already uppercase, so ToUpper leaves them unchanged.
                    // Column 8 holds the relay code for the selected row only.
                    dataGridView1.Rows[SelectTile].Cells[8].Value = relaystr.ToUpper();

                    // Column 9 is set to "01" on rows 1 to 63 on every save, replacing whatever
                    // the loaded file had in those cells.
                    for (int i = 1; i < 64; i++)
                    {
                        dataGridView1.Rows[i].Cells[9].Value = "01";
                    }

                    string s1 = "";
                    // Index 0 of Keybtn stores "FF" in column 110; every other index stores "01".
                    if (Keybtn.SelectedIndex == 0)
                        s1 = "FF";
                    else
                        s1 = "01";

                    dataGridView1.Rows[SelectTile].Cells[110].Value = s1.ToUpper();
                    string s2 = "00";
                    string s3 = "00";
                    string s4 = "00";

                    // Columns 112 to 114 of the selected row are always written as "00", whatever
                    // they held before.
                    dataGridView1.Rows[SelectTile].Cells[112].Value = s2.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[113].Value = s3.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[114].Value = s4.ToUpper();

                    string k1 = "FF";
                    // A track bar value of 0 gives "FF"; any other value goes through
                    // transsixteen, and addzero is applied later before it reaches column 96.
                    // Comparing the string form with "0" is the same as testing the integer for
                    // zero.
                    if (metroTrackBar1.Value.ToString() == "0")
                        k1 = "FF";
                    else
                        k1 = transsixteen(metroTrackBar1.Value).ToString();

                    string k2 = "FF";
                    int parsed;
                    // All four combo box texts are checked before any of them is converted. A
                    // non-empty text that int.TryParse rejects shows the format error and returns.
                    // Values already written to the grid and the tile caption stay in place, and
                    // no file is saved. Empty texts pass the check and become "FF" below.
                    if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                    {
                        MessageBox.Show("輸入字串格式錯誤");
                        return;
                    }
                    // Convert.ToString(value, 16) gives lowercase hex without padding: 10 gives
                    // "a" and 255 gives "ff". The result goes through addzero, and ToUpper is
                    // applied when the value is stored. A negative number gives its
                    // two's-complement form, so -1 gives "ffffffff".
                    if (comboBox2.Text == "")
                        k2 = "FF";
                    else
                        k2 = addzero(Convert. ToString(Convert.ToInt32(comboBox2.Text), 16));

                    string k3 = "FF";
                    // k3, k4 and k5 follow the same rule as k2. They are stored only at the end of
                    // the second try block, in columns 77, 95 and 97, so a failure in between
                    // leaves those columns unchanged.
                    if (comboBox3.Text == "")
                        k3 = "FF";
                    else
                        k3 = addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));

                    string k4 = "FF";
                    if (comboBox4.Text == "")
                        k4 = "FF";
                    else
                        k4 = addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));

                    string k5 = "FF";
                    if (comboBox5.Text == "")
                        k5 = "FF";
                    else
                        k5 = addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));

                    string k6 = "00";
                    // k6 starts as "00", which is what any unmatched text yields, including an
                    // empty combo box. "None" explicitly gives "FF". Example: "2S" gives "02".
                    switch (comboBox1.Text)
                    {
                        case "None":
                            k6 = "FF";
                            break;
                        case "1S":
                            k6 = "01";
                            break;
                        case "2S":
                            k6 = "02";
                            break;
                        case "3S":
                            k6 = "03";
                            break;
                    }

                    // k8 is a copy of k6 and is what ends up in column 106.
                    string k8 = k6;
                    // When checkBox4 is ticked and metroLabel15 reads "0s", column 96 is forced to
                    // "00" whatever the track bar says. Otherwise column 96 gets k1 from above,
                    // uppercased and passed through addzero.
                    if (checkBox4.Checked && metroLabel15.Text == "0s")
                    {
                        dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                    }
                    else
                    {
                        dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(k1.ToUpper());

                    }
                    dataGridView1.Rows[SelectTile].Cells[106].Value = k8.ToUpper();
                    // Column 99 receives k2, the first of the four combo box values; the other
                    // three are written much later.
                    dataGridView1.Rows[SelectTile].Cells[99].Value = k2.ToUpper();

                    string S1 = metroTextBox1.Text;
                    int plen11 = S1.Length;
                    int clen11 = metroTextBox1.Text.Length;
                    string[] NM1 = new string[0];

                    // Texts shorter than 2 characters mark the first byte cell as "FF" and set
                    // TXTID to 0, from which cell 12 is set further down.
                    if (metroTextBox1.Text.Length < 2)
                    {
                        TXTID.Text = "0";
                        dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                    }
                    else if (metroTextBox1.Text.Length == 2)
                    {
                        // Exactly two characters are taken as one byte without splitting: TXTID
                        // becomes "1" and the text goes to cell 13. Cell 12 gets "01" here, and
                        // the count step near the end writes cell 12 again from TXTID.
                        TXTID.Text = "1";
                        dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                        string aa = metroTextBox1.Text.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(aa);
                    }
                    else
                    {
                        // Longer texts are split on '-' with empty pieces dropped, so "01--02" and
                        // "01-02" both give two pieces. Reading NM1[1] throws when there is only
                        // one piece. A text such as "ABC" with no dash therefore ends in the
                        // catch, which shows the format error and returns before anything is
                        // saved.
                        try
                        {
                            NM1 = S1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            int plen = NM1.Length;
                            string NM1N = NM1[1].ToUpper();
                            // TXTID holds the total piece count even when more than 47 pieces are
                            // given, though only the first 47 are stored in cells.
                            TXTID.Text = NM1.Length.ToString();
                            if (plen > 0)
                            {
                                // Piece i goes to cell 13 + i, so pieces 0 to 46 fill cells 13 to
                                // 59. Example: "0A-1B-2C" writes the uppercased pieces, passed
                                // through addzero, into cells 13, 14 and 15. Cells beyond the last
                                // piece keep whatever value they had before.
                                for (int i = 0; i < plen; i++)
                                {
                                    if (i == 0)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[13].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 1)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[14].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 2)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[15].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 3)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[16].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 4)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[17].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 5)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[18].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 6)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[19].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 7)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[20].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 8)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[21].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 9)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[22].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 10)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[23].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 11)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[24].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 12)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[25].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 13)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[26].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 14)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[27].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 15)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[28].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 16)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[29].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 17)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[30].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 18)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[31].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 19)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[32].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 20)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[33].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 21)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[34].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 22)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[35].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 23)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[36].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 24)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[37].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 25)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[38].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 26)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[39].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 27)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[40].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 28)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[41].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 29)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[42].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 30)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[43].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 31)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[44].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 32)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[45].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 33)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[46].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 34)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[47].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 35)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[48].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 36)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[49].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 37)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[50].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 38)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[51].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 39)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[52].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 40)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[53].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 41)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[54].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 42)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[55].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 43)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[56].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 44)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[57].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 45)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[58].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                    if (i == 46)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[59].Value = (addzero(NM1[i].ToUpper()));
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any exception from the split or the cell writes lands here. Cells
                            // written before the failure stay changed, and the handler ends with
                            // the format error message.
                            MessageBox.Show("輸入字串格式錯誤");
                            return;
                        }
                    }
                    // The second byte text is split the same way but limited to 15 pieces. More
                    // pieces put a message in label1, move focus to RXTID and return without
                    // saving.
                    string[] NM11T = metroTextBox7.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (NM11T.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        ((Control)RXTID).Focus();
                        return;
                    }
                    // RXTID takes the piece count, which is zero for an empty text. An empty text
                    // writes no cells, and the count step later turns zero into "FF".
                    int j11 = NM11T.Length;
                    RXTID.Text = NM11T.Length.ToString();
                    try
                    {
                        // Piece i goes to cell 61 + i, so up to 15 pieces fill cells 61 to 75.
                        for (int i = 0; i < j11; i++)
                        {
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(NM11T[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(NM11T[i].ToUpper());
                            }
                        }
                        // Column 119 stores the tile label, falling back to "OK" when the label is
                        // empty but metroTextBox1 is not. If both are empty, the cell keeps its
                        // old value. The same assignment is repeated in the next try block.
                        if (metroTextBox5.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                        }
                        else if (metroTextBox1.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                        }
                        // Captions of tiles 1 to 42 are rebuilt from strparser after the selected
                        // row has been updated. Any caption the switch above set for those tiles
                        // is replaced by what strparser returns.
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
                        // A failure in this block returns without any message, unlike the format
                        // errors above, and skips both dialogs.
                        return;
                    }
                    // The third byte text follows the same 15-piece rule, and an overflow moves
                    // focus to RXTID2 instead.
                    string[] NM21 = metroTextBox8.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (NM21.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        ((Control)RXTID2).Focus();
                        return;
                    }
                    int j21 = NM21.Length;
                    RXTID2.Text = NM21.Length.ToString();
                    try
                    {
                        if (j21 > 0)
                        {
                            // Piece i goes to cell 79 + i, so 15 pieces fill cells 79 to 93.
                            for (int i = 0; i < j21; i++)
                            {
                                if (i == 0)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 1)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 3)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 4)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 5)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 6)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 7)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 8)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 9)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(NM21[i].ToUpper());
                                }
                                if (i == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(NM21[i].ToUpper());
                                }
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
                        // Column 120 keeps the raw decimal track bar value when checkBox4 is
                        // ticked and "0" otherwise, while column 96 holds the hex form of the same
                        // value.
                        if (checkBox4.Checked)
                        {
                            dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                        }
                        // Column 121 stores the state of metroCheckBox1 as "1" or "0" for the
                        // selected row.
                        if (metroCheckBox1.Checked)
                        {
                            dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                        }

                        // The model code always goes to row 1, column 115, not to the selected
                        // row. Indexes 0 and 1 give "88" and "98". Indexes 2 and 3 join a prefix
                        // with the layout chosen in metroComboBox2; for example, index 3 with
                        // layout index 4 gives "812_2x3". Index pairs with no match leave the cell
                        // unchanged.
                        if (metroComboBox1.SelectedIndex == 0)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "88";
                        }

                        if (metroComboBox1.SelectedIndex == 1)
                        {
                            dataGridView1.Rows[1].Cells[115].Value = "98";
                        }
                        // Layout indexes 0 to 7 map to 1x1, 1x2, 1x3, 2x2, 2x3, 2x4, 3x3 and 3x4,
                        // in the same order for both prefixes.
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
                        if (metroComboBox1.SelectedIndex == 3)
                        {
                            if (metroComboBox2.SelectedIndex == 0)
                            {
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

                        string s11 = TXTID.Text;
                        string s22 = RXTID.Text;
                        string s33 = RXTID2.Text;
                        // Each count cell gets "FF" when its count is zero. Otherwise it gets the
                        // count passed through transsixteen, padded by addzero and uppercased.
                        // Example: three pieces in the first byte text give TXTID "3", so cell 12
                        // receives the transsixteen form of 3, while cell 116 below keeps the
                        // decimal "3".
                        dataGridView1.Rows[SelectTile].Cells[12].Value = (TXTID.Text == "0" ? "FF" :
                            addzero((transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper())));
                        dataGridView1.Rows[SelectTile].Cells[60].Value = (RXTID.Text == "0" ? "FF" :
                            addzero((transsixteen(Convert.ToInt32(RXTID.Text))).ToUpper()));
                        dataGridView1.Rows[SelectTile].Cells[78].Value = (RXTID2.Text == "0" ? "FF" :
                            addzero((transsixteen(Convert.ToInt32(RXTID2.Text))).ToUpper()));

                        // Cells 116 to 118 keep the decimal counts as plain strings, next to the
                        // hex-form counts in cells 12, 60 and 78.
                        dataGridView1.Rows[SelectTile].Cells[116].Value = s11.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[117].Value = s22.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[118].Value = s33.ToUpper();


                        // The three remaining combo box values are written last, so they reach the
                        // grid only once every step above has succeeded.
                        dataGridView1.Rows[SelectTile].Cells[77].Value = k3.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[95].Value = k4.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[97].Value = k5.ToUpper();
                    }
                    catch
                    {
                        // A failure here also skips both the save dialog and the open dialog,
                        // returning without a message.
                        return;
                    }
                    // The save dialog is pre-filled with the current FileName. WriteFile's boolean
                    // result only decides whether label1 reports completion. A cancelled save
                    // dialog skips writing, but the open dialog below is still shown.
                    saveFileDialog1.FileName = FileName;
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        if (WriteFile(saveFileDialog1.FileName))
                            label1.Text = "存檔完成";
                    }

                    int sdfc = dataGridView3.Rows.Count;
                    // The grid is reloaded (openFileDialog1_FileOk) only when a file is chosen in
                    // the open dialog, so the rows in memory stay when the dialog is cancelled.
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Row headers are numbered from 1, so grid row 0 shows "1". Each header
                        // cell is fetched, changed and assigned back to its row.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            DataGridViewRowHeaderCell r_hear = dataGridView1.Rows[i].HeaderCell;
                            r_hear.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = r_hear;
                        }

                        // With more than one row, getdata2(1) is called and tiles 1 and 61 are
                        // colored green. With one row or none, ReadFile is called instead, with
                        // the chosen path and "0".
                        if (dataGridView1.Rows.Count > 1)
                        {
                            getdata2(1);
                            metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                            metroTile61.Style = MetroFramework.MetroColorStyle.Green;
                        }
                        else
                            ReadFile(openFileDialog1.FileName, "0");
                    }

                }
                else
                {
                    // openFileDialog1.FileName still holds the path from the dialog's previous
                    // use, so the grid is cleared only when that path differs from FileName. The
                    // clear runs before the dialog opens, so it happens whether or not a file is
                    // then picked.
                    if (openFileDialog1.FileName != FileName)
                    {
                        dataGridView1.Rows.Clear();
                    }

                    // The dialog's result decides whether a file is loaded here; on cancel, only
                    // the closing lines of the handler run.
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // This uses the same header numbering and first-tile load as the Yes path,
                        // but getdata2(1) is called without checking the row count first.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            DataGridViewRowHeaderCell r_hear = dataGridView1.Rows[i].HeaderCell;
                            r_hear.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = r_hear;
                        }
                        getdata2(1);
                        metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile61.Style = MetroFramework.MetroColorStyle.Green;
                    }
                }
            }
            else
            {
                // label2 is set to "other" to mark this path, which runs whenever savestatus is
                // not "1".
                label2.Text = "other";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Only this path copies the chosen path into FileName, which the final lines
                    // show in lblname.
                    FileName = openFileDialog1.FileName;
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRowHeaderCell r_hear = dataGridView1.Rows[i].HeaderCell;
                        r_hear.Value = (i + 1).ToString();
                        dataGridView1.Rows[i].HeaderCell = r_hear;
                    }
                    getdata2(1);
                    metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile61.Style = MetroFramework.MetroColorStyle.Green;
                }

            }

            // These closing steps run on every path that reaches the end of the handler, including
            // cancelled dialogs, but not after any early return. changemodel2 is called after
            // lblname and pictureBox2 have been updated.
            lblname.Text = FileName;
            pictureBox2.Visible = false;
            changemodel2();

            // Tiles 1 and 61 are colored green here as well, so they end up green even when no
            // file was opened.
            metroTile1.Style = MetroFramework.MetroColorStyle.Green;
            metroTile61.Style = MetroFramework.MetroColorStyle.Green;

        }
        #endregion
    }
}
