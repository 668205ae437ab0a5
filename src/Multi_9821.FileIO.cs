/*
 * Loads CSV template rows into dataGridView1, writes them back, and copies one row at a time into
 * the edit controls; each row holds one tile's settings as hex-byte text at fixed column
 * positions. ReadFile fills the grid first, then openFileDialog1_FileOk labels tiles 1–42 from
 * grid rows 1–42 through strparser. getdata and getdatacopy decode a chosen row into the controls
 * through ReadDataGrid, and getdata first saves the previously shown row through savetemp, using
 * the shared defaultmetro and status1 fields. WriteFile and GetMaxColumnUsed turn the grid back
 * into CSV, and a serial handler shows a port's reply in metroTextBox1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using Newtonsoft.Json;

namespace TALBETO
{
    // 9821 主程式
    public partial class Multi_9821 : MetroFramework.Forms.MetroForm
    {
        private void metroButton9_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the selected port name over a Connect opened at 19200 baud, no parity, 8 data
        /// bits, 1 stop bit, and shows the reply text in metroTextBox1.
        /// </summary>
        private void metroButton10_Click(object sender, EventArgs e)
        {
            // The connection object is built before the index check, so conn is replaced even when
            // the first list entry is selected and nothing is sent.
            conn = new Connect(SelComPort.SelectedItem.ToString(), "19200", "n", "8", "1");
            if (SelComPort.SelectedIndex != 0)
            {
                try
                {
                    // Write and read run in one try block, so a failed write skips the read, and
                    // the exception text is shown in a message box instead of being thrown.
                    conn.WriteId(SelComPort.SelectedItem.ToString());
                    String rcvstr = conn.receiveData();
                    metroTextBox1.Text = rcvstr;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.ToString(), "ERROR");
                }
            }
        }

        /// <summary>
        /// Parses a built-in space-separated hex string into the shared data array and also adds
        /// its tokens as one grid row. The data field must hold at least as many elements as there
        /// are tokens, or the loop throws IndexOutOfRangeException.
        /// </summary>
        public void initialData()
        {
            string alldata = "" +
"0A AA A0 17 0D F4 00 58 00 01 03 FF 0A A6 00 00 57 02 00 00 01 00 FE FF " +
"FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF " +
"FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 0A " +
"A6 00 00 57 02 00 00 00 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF " +
"FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF " +
"FF 00 00 00 FF";

            // RemoveEmptyEntries drops the empty tokens that doubled or trailing spaces would
            // otherwise produce, so each array element is exactly one two-digit hex token.
            string[] strArray = alldata.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[strArray.Length];

            for (int i = 0; i < strArray.Length; i++)
            {
                // AllowHexSpecifier parses a token such as "A6" without a 0x prefix, giving 166; a
                // token that is not hex throws FormatException, which is not caught here.
                data[i] = byte.Parse(strArray[i], System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            // The grid receives the token strings, not the parsed bytes, so each cell holds text
            // such as "0A".
            dataGridView1.Rows.Add(strArray);
        }

        /// <summary>
        /// Splits the hex text in metroTextBox1 on '-' and then saves the currently edited tile
        /// through savetemp.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            string[] allvalue = new String[0];
            string values = metroTextBox1.Text;
            try
            {
                // With RemoveEmptyEntries, "0A--B1" splits into two tokens, "0A" and "B1", and an
                // empty box yields an empty array.
                allvalue = values.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                MessageBox.Show("輸入字串格式錯誤");
                return;
            }
            // defaultmetro is the row that getdata last switched to, so this writes the edits back
            // to the tile currently shown.
            savetemp(defaultmetro);
        }

        private void metroButton5_Click(object sender, EventArgs e)
        {
            // Seeds the save dialog with the path last set by ReadFile, WriteFile or
            // metroButton4_Click.
            saveFileDialog1.FileName = FileName;
            if (saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Builds a tile caption from the row number and the cell at column index 119 of that row;
        /// a null cell value makes ToString throw.
        /// </summary>
        private string strparser(int row)
        {
            // The result always starts with the row number and a dash, for example row 5 with cell
            // "AB" gives "5-AB".
            string re = row.ToString() + "-" + dataGridView1.Rows[row].Cells[119].Value.ToString();
            if (re == "K") { re = row.ToString(); }
            // A "K" cell gives "5-K", which the Replace turns into "5"; every "-K" in the text is
            // removed, so a cell "K2" gives "5-K2" and then "52".
            return re.Replace("-K", "");
        }

        /// <summary>
        /// Runs when the open dialog accepts a file: reloads the grid and relabels the 42 tiles.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (openFileDialog1.FileName != "")
            {
                dataGridView1.Rows.Clear();
                // Tiles read grid rows 1 through 42, so a file with fewer than 43 rows returns
                // early and leaves the tile captions unchanged even though the grid was cleared.
                if (!ReadFile(openFileDialog1.FileName, "1") || dataGridView1.Rows.Count < 43)
                {
                    return;
                }
                string tempstring = openFileDialog1.FileName;
                string extension = System.IO.Path.GetExtension(tempstring);
                // Row 0 is skipped; tile n is labelled from grid row n.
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
        }

        /// <summary>
        /// Replaces the grid contents with the rows of a CSV file, one grid row per CSV record;
        /// returns false and puts the message in label1 on any exception.
        /// </summary>
        private bool ReadFile(string filename, string defvalue)
        {
            try
            {
                dataGridView1.Rows.Clear();
                List<string> line = new List<string>();
                // The reader refills the same list on each ReadRow call, so each row is copied
                // with ToArray before it is handed to the grid.
                using (var reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    while (reader.ReadRow(line))
                    {
                        string[] columns = line.ToArray();
                        dataGridView1.Rows.Add(line.ToArray());
                    }
                }
                // FileName changes only after the whole file has been read; a failure partway
                // leaves the earlier rows in the grid and keeps the old FileName.
                FileName = filename;
                return true;
            }
            catch (Exception ex)
            {
                label1.Text = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Returns one cell's text; callers decode these strings as hex or decimal, and a cell
        /// whose Value is null makes ToString throw.
        /// </summary>
        private string ReadDataGrid(int row1, int cell1)
        {
            DataGridViewCell cell = dataGridView1.Rows[row1].Cells[cell1];
            return cell.Value.ToString();
        }

        /// <summary>
        /// Joins the first 121 cells of a row with single spaces; the row must have at least 121
        /// columns.
        /// </summary>
        private string ReadDataGrid(int rownum)
        {
            string temp = "";
            int rowcol = 121;
            for (int i = 0; i < rowcol; i++)
            {
                temp += dataGridView1.Rows[rownum].Cells[i].Value.ToString() + " ";
            }
            // TrimEnd with an empty character array trims whitespace, so the trailing space after
            // the last cell is removed, giving for example "0A AA A0".
            return temp.TrimEnd(new char[] { }).ToString();
        }

        /// <summary>
        /// Writes every committed grid row to a CSV file, MaxColumns cells per row, and on success
        /// records the path and clears Modified.
        /// </summary>
        private bool WriteFile(string filename)
        {
            label1.Text = "";
            int i = 0;
            try
            {
                int columns = GetMaxColumnUsed(); // get max column count used in any row

                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow dr in dataGridView1.Rows)
                    {
                        if (!dr.IsNewRow)
                        {
                            List<string> row = new List<string>();
                            // A null cell is written as an empty field; i is declared outside the
                            // loop so the catch block can report the column index where the write
                            // stopped.
                            for (i = 0; i < MaxColumns; i++) row.Add((string)dr.Cells[i].Value ?? string.Empty);
                            writer.WriteRow(row);
                        }
                    }
                }
                // These updates run only after the writer has been disposed without error.
                FileName = filename;
                Modified = false;
                return true;
            }
            catch (Exception ex)
            {
                // The message ends with the last column index reached, for example "...3" when the
                // fourth cell failed.
                label1.Text = ex.Message + i;
            }
            finally
            {
            }
            return false;
        }

        /// <summary>
        /// Returns the highest column count any committed row actually uses, counting up to its
        /// last non-null cell.
        /// </summary>
        private int GetMaxColumnUsed()
        {
            int maxColumn = 0;
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                if (!dr.IsNewRow)
                {
                    // Scanning from the right stops at the first non-null cell, so a row whose
                    // cells at indexes 0–4 are set and the rest null contributes 5; an empty grid
                    // returns 0.
                    for (int i = dr.Cells.Count - 1; i >= 0; i--)
                    {
                        if (dr.Cells[i].Value != null)
                        {
                            if (maxColumn < (i + 1)) maxColumn = i + 1;
                            break;
                        }
                    }
                }
            }
            return maxColumn;
        }

        /// <summary>
        /// label2.Text acts as a mode flag with values "default" and "other" that decides whether
        /// the user is offered a save-as or goes straight to the open dialog.
        /// </summary>
        private void metroButton4_Click(object sender, EventArgs e)
        {
            if (label2.Text != "default")
            {
                // Choosing Yes switches the flag back to "default" and hands off to BtnTest's
                // click handler.
                if (MessageBox.Show("是否另存新檔?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    label2.Text = "default";
                    this.BtnTest.PerformClick();
                }
                else
                {
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Row headers are numbered from 1, so grid row 0 shows "1"; this runs
                        // after the dialog closes, over whatever rows the grid then holds.
                        for (int z = 0; z < dataGridView1.Rows.Count; z++)
                        {
                            DataGridViewRowHeaderCell row_Header_Cell = dataGridView1.Rows[z].HeaderCell;
                            row_Header_Cell.Value = (z + 1).ToString();
                            dataGridView1.Rows[z].HeaderCell = row_Header_Cell;
                        }
                        // After loading, tile 1 is shown through getdata2 and painted green to
                        // mark it as the selected tile.
                        getdata2(1);
                        metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                    }
                }
            }
            else
            {
                label2.Text = "other";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Only this branch copies the chosen path into FileName here; the other branch
                    // leaves FileName as it was.
                    FileName = openFileDialog1.FileName;
                    for (int z = 0; z < dataGridView1.Rows.Count; z++)
                    {
                        DataGridViewRowHeaderCell row_Header_Cell = dataGridView1.Rows[z].HeaderCell;
                        row_Header_Cell.Value = (z + 1).ToString();
                        dataGridView1.Rows[z].HeaderCell = row_Header_Cell;
                    }
                    getdata2(1);
                    metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                }
            }
        }

        /// <summary>
        /// Creates MaxColumns text columns named Column1 upward, so grid index i carries the name
        /// Column{i+1}; ReadDataGrid reads up to index 121, so that many columns must exist.
        /// </summary>
        private void InitializeGrid()
        {
            for (int i = 1; i <= MaxColumns; i++)
            {
                dataGridView1.Columns.Add(string.Format("Column{0}", i), string.Format("Column{0}", i));
            }
        }

        /// <summary>
        /// Resets the grid and the file state so the next WriteFile needs a path again.
        /// </summary>
        private void ClearFile()
        {
            dataGridView1.Rows.Clear();
            FileName = null;
            Modified = false;
        }

        // 載入範本資料
        public void getdata(int column)
        {
            
            // The parameter picks a grid row, not a column. status1 equal to "first" marks the
            // first call: that call skips savetemp, sets status1 to "two", and leaves defaultmetro
            // unchanged; each later call saves the row in defaultmetro before switching
            // defaultmetro to the new row.
            returnTileTX(column);
            if (status1 != "first")
            {
                savetemp(defaultmetro);
                defaultmetro = column;
            }
            else { status1 = "two"; }
            
            // A non-empty lblT1status suppresses the control refresh for one call, because the
            // last line of this method clears it again.
            if (this.lblT1status.Text == "")
            {
                // Rows above 12 disable Keybtn, comboBox1 and comboBox2 but keep their current
                // values; getdatacopy also resets them.
                if (column > 12)
                {
                    this.Keybtn.Enabled = false;
                    this.comboBox1.Enabled = false;
                    this.comboBox2.Enabled = false;
                }
                else
                {
                    this.Keybtn.Enabled = true;
                    this.comboBox1.Enabled = true;
                    this.comboBox2.Enabled = true;
                }
                // The cell at index 7 is turned into binary text and its first four digits choose
                // the baud index; Substring throws if the helper returns fewer than four digits.
                String strAO = HexStringToBinaryString(
                    ReadDataGrid(column, 7)).Substring(0, 4); //AO波特率

                // "0000" maps to 0 and "0010" to "1000" map to 1–7; any other pattern, including
                // "0001", leaves SelBaudrate unchanged.
                switch (strAO.ToString())//波特率
                {
                    case "0000":
                        this.SelBaudrate.SelectedIndex = 0;
                        break;

                    case "0010":
                        this.SelBaudrate.SelectedIndex = 1;
                        break;

                    case "0011":
                        this.SelBaudrate.SelectedIndex = 2;
                        break;

                    case "0100":
                        this.SelBaudrate.SelectedIndex = 3;
                        break;

                    case "0101":
                        this.SelBaudrate.SelectedIndex = 4;
                        break;

                    case "0110":
                        this.SelBaudrate.SelectedIndex = 5;
                        break;

                    case "0111":
                        this.SelBaudrate.SelectedIndex = 6;
                        break;

                    case "1000":
                        this.SelBaudrate.SelectedIndex = 7;
                        break;

                }
                this.checkBox4.Checked = false;

                if (metroTextBox5.Text == "OK"){metroTextBox5.Text = "";}
                

                EditNum.Text = column.ToString();
                // Indexes 116, 117 and 118 hold decimal byte counts that size the three hex
                // sequences read further down.
                TXTID.Text = ReadDataGrid(column, 116);
                RXTID.Text = ReadDataGrid(column, 117);
                RXTID2.Text = ReadDataGrid(column, 118);
                // "K" in this cell stands for an empty header and is shown as a blank
                // metroTextBox5 below.
                string strY = ReadDataGrid(column, 119);//標頭

                string I2 = ReadDataGrid(column, 121);

                if (I2 == "1")
                {
                    metroCheckBox1.Checked = true;
                }
                else
                {
                    metroCheckBox1.Checked = false;
                }

                // "FF" selects relay index 0 and "01" to "08" select 1 to 8; any other text leaves
                // cmbrelay unchanged.
                switch (ReadDataGrid(column, 8))
                {
                    case "FF":
                        cmbrelay.SelectedIndex = 0;
                        break;

                    case "01":
                        cmbrelay.SelectedIndex = 1;
                        break;

                    case "02":
                        cmbrelay.SelectedIndex = 2;
                        break;

                    case "03":
                        cmbrelay.SelectedIndex = 3;
                        break;

                    case "04":
                        cmbrelay.SelectedIndex = 4;
                        break;

                    case "05":
                        cmbrelay.SelectedIndex = 5;
                        break;

                    case "06":
                        cmbrelay.SelectedIndex = 6;
                        break;

                    case "07":
                        cmbrelay.SelectedIndex = 7;
                        break;

                    case "08":
                        cmbrelay.SelectedIndex = 8;
                        break;
                }

                // Any value other than "FF" selects Keybtn index 1.
                string I22 = ReadDataGrid(column, 110);
                 
                if (I22== "FF")
                {
                    this.Keybtn.SelectedIndex = 0;
                }
                else
                {
                    this.Keybtn.SelectedIndex = 1;
                }

                // "FF", "01" and "02" map to indexes 0, 1 and 2; every other value falls to index
                // 3.
                string I23 = ReadDataGrid(column, 106);
                if (I23 == "FF")
                {
                    //06 OFF
                    comboBox1.SelectedIndex = 0;
                }
                else if (I23 == "01")
                {
                    comboBox1.SelectedIndex = 1;
                }
                else if (I23 == "02")
                {
                    comboBox1.SelectedIndex = 2;
                }
                else
                {
                    comboBox1.SelectedIndex = 3;
                }
                // Each of cells 99, 77, 95 and 97 is either "FF" for an empty box or a hex byte
                // shown in decimal, for example "1E" becomes 30 before delzero; non-hex text
                // throws FormatException, which is not caught here.
                int B2 = 0; int B3 = 0; int B4 = 0; int B5 = 0;
                if (ReadDataGrid(column, 99) == "FF")
                {
                    comboBox2.Text = "";
                }
                else
                {
                    B2 = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                    comboBox2.Text = delzero(B2.ToString());
                }

                if (ReadDataGrid(column, 77) == "FF")
                {
                    comboBox3.Text = "";
                }
                else
                {
                    B3 = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                    comboBox3.Text = delzero(B3.ToString());
                }

                if (ReadDataGrid(column, 95) == "FF")
                {
                    comboBox4.Text = "";
                }
                else
                {
                    B4 = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                    comboBox4.Text = delzero(B4.ToString());
                }

                if (ReadDataGrid(column, 97) == "FF")
                {
                    comboBox5.Text = "";
                }
                else
                {
                    B5 = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                    comboBox5.Text = delzero(B5.ToString());
                }

                string I6 = ReadDataGrid(column, 96);
                // Cell 120 is decimal and counts half-seconds, so 5 shows as "2.5s". A nonzero
                // value checks checkBox4; zero checks it only when cell 96 is "00", otherwise it
                // stays unchecked from earlier in this method.
                metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));
                if (metroTrackBar1.Value != 0)
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = (Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5).ToString()+"s";
                }
                else if (I6 == "00")
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = "0s";
                }
                else
                {
                    metroTrackBar1.Value = 0;
                    metroLabel15.Text = "0s";
                }

                // Only "03" at index 10 checks checkBox1.
                string I1 = ReadDataGrid(column, 10);
                if (I1 == "03") //重送控制
                {
                    checkBox1.Checked = true;
                }
                else
                {
                    checkBox1.Checked = false;
                }

                if (strY != "K")
                {
                    metroTextBox5.Text = strY;
                }
                else
                {
                    metroTextBox5.Text = "";
                }
                // The three count boxes are parsed as decimal outside the try block below, so
                // non-numeric text here throws to the caller; an empty box counts as 0.
                int intTXTID = 0;
                if (TXTID.Text != "")
                {
                    intTXTID = Convert.ToInt32(TXTID.Text);
                }

                int intRXTID = 0;
                if (RXTID.Text != "")
                {
                    intRXTID = Convert.ToInt32(RXTID.Text);
                }

                int intRXTID2 = 0;
                if (RXTID2.Text != "")
                {
                    intRXTID2 = Convert.ToInt32(RXTID2.Text);
                }
                // SelectTile records the row now loaded in the editor.
                SelectTile = column;

                // Any exception in the three loops skips all six text box assignments, so the
                // boxes keep the previous row's values; the catch block swallows the exception.
                try
                {
                    string tempTXTID = "";
                    if (TXTID.Text != "0")
                    {
                        // The loop reads cells 13 through 13+count−1; with a count of 3 it joins
                        // cells 13, 14 and 15 as "xx-yy-zz-" before the trailing dash is trimmed.
                        for (int i = 14; i <= intTXTID + 13; i++)
                        {
                            tempTXTID = tempTXTID + ReadDataGrid(column, i - 1) + "-";
                        }
                    }

                    string tempRXTID = "";
                    if (RXTID.Text != "0")
                    {
                        // The second sequence starts at index 61, so a count of 2 reads cells 61
                        // and 62.
                        for (int i = 62; i <= intRXTID + 61; i++)
                        {
                            tempRXTID = tempRXTID + ReadDataGrid(column, i - 1) + "-";
                        }
                    }

                    string tempRXTID2 = "";
                    if (RXTID2.Text != "0")
                    {
                        // The third sequence starts at index 79, so a count of 2 reads cells 79
                        // and 80.
                        for (int i = 80; i <= intRXTID2 + 79; i++)
                        {
                            tempRXTID2 = tempRXTID2 + ReadDataGrid(column, i - 1) + "-";
                        }
                    }

                    // Trimming removes the final separator and ToUpper normalizes the hex letters,
                    // so "0a-b1-" becomes "0A-B1".
                    metroTextBox1.Text = tempTXTID.TrimEnd(new char[] { '-' }).ToUpper();
                    metroTextBox7.Text = tempRXTID.TrimEnd(new char[] { '-' }).ToUpper();
                    metroTextBox8.Text = tempRXTID2.TrimEnd(new char[] { '-' }).ToUpper();
                    metroTextBox2.Text = ReadDataGrid(column, 112);
                    metroTextBox3.Text = ReadDataGrid(column, 113);
                    metroTextBox4.Text = ReadDataGrid(column, 114);
                }
                catch
                {
                }

                metroTextBox5.Focus();
            }
            // Clearing the flag here means the suppression set by another handler applies to one
            // call only.
            this.lblT1status.Text = "";
        }

        // 載入範本資料
        public void getdatacopy(int column)
        {
            // Loads a row into the same controls as getdata, decoding the same cells, but without
            // savetemp, defaultmetro, status1 or the lblT1status gate, then resets the tile
            // colors.
            String strAO = HexStringToBinaryString(
                ReadDataGrid(column, 7)).Substring(0, 4); //AO波特率

            switch (strAO.ToString())//波特率
            {
                case "0000":
                    this.SelBaudrate.SelectedIndex = 0;
                    break;

                case "0010":
                    this.SelBaudrate.SelectedIndex = 1;
                    break;

                case "0011":
                    this.SelBaudrate.SelectedIndex = 2;
                    break;

                case "0100":
                    this.SelBaudrate.SelectedIndex = 3;
                    break;

                case "0101":
                    this.SelBaudrate.SelectedIndex = 4;
                    break;

                case "0110":
                    this.SelBaudrate.SelectedIndex = 5;
                    break;

                case "0111":
                    this.SelBaudrate.SelectedIndex = 6;
                    break;

                case "1000":
                    this.SelBaudrate.SelectedIndex = 7;
                    break;

            }
            this.checkBox4.Checked = false;

            if (metroTextBox5.Text == "OK") { metroTextBox5.Text = ""; }

            // 事件
            EditNum.Text = column.ToString();
            // The cell layout matches getdata: counts at 116–118, header at 119, flag at 121,
            // relay at 8.
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);
            string strY = ReadDataGrid(column, 119);

            string I2 = ReadDataGrid(column, 121);

            if (I2 == "1")
            {
                metroCheckBox1.Checked = true;
            }
            else
            {
                metroCheckBox1.Checked = false;
            }
            // 繼電器
            switch (ReadDataGrid(column, 8))
            {
                case "FF":
                    cmbrelay.SelectedIndex = 0;
                    break;

                case "01":
                    cmbrelay.SelectedIndex = 1;
                    break;

                case "02":
                    cmbrelay.SelectedIndex = 2;
                    break;

                case "03":
                    cmbrelay.SelectedIndex = 3;
                    break;

                case "04":
                    cmbrelay.SelectedIndex = 4;
                    break;

                case "05":
                    cmbrelay.SelectedIndex = 5;
                    break;

                case "06":
                    cmbrelay.SelectedIndex = 6;
                    break;

                case "07":
                    cmbrelay.SelectedIndex = 7;
                    break;

                case "08":
                    cmbrelay.SelectedIndex = 8;
                    break;
            }
            //k1
            string I22 = ReadDataGrid(column, 110);

            if (I22 == "FF")
            {
                this.Keybtn.SelectedIndex = 0;
            }
            else
            {
                this.Keybtn.SelectedIndex = 1;
            }

            // PWR
            string I23 = ReadDataGrid(column, 106);
            if (I23 == "FF")
            {
                comboBox1.SelectedIndex = 0;
            }
            else if (I23 == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (I23 == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }

            // A6-83
            int B2 = 0; int B3 = 0; int B4 = 0; int B5 = 0;
            // Cells 99, 77, 95 and 97 follow the same rule as in getdata: "FF" blanks the box,
            // anything else is read as hex and shown in decimal.
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                B2 = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = delzero(B2.ToString());
            }

            // A6-61
            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                B3 = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = delzero(B3.ToString());
            }

            // A6-79
            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                B4 = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = delzero(B4.ToString());
            }

            // A6-81
            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                B5 = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = delzero(B5.ToString());
            }

            string I6 = ReadDataGrid(column, 96);

            // The delay is read in half-second units, as in getdata, with the same fallback
            // through cell 96.
            metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = (Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5).ToString() + "s";
            }
            else if (I6 == "00")
            {
                checkBox4.Checked = true;
                metroLabel15.Text = "0s";
            }
            else
            {
                metroTrackBar1.Value = 0;
                metroLabel15.Text = "0s";
            }

            string I1 = ReadDataGrid(column, 10);
            if (I1 == "03")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            // 測試項目
            if (strY != "K")
            {
                metroTextBox5.Text = strY;
            }
            else
            {
                metroTextBox5.Text = "";
            }

            int intTXTID = 0;
            if (TXTID.Text != "")
            {
                intTXTID = Convert.ToInt32(TXTID.Text);
            }

            int intRXTID = 0;
            if (RXTID.Text != "")
            {
                intRXTID = Convert.ToInt32(RXTID.Text);
            }
            int intRXTID2 = 0;
            if (RXTID2.Text != "")
            {
                intRXTID2 = Convert.ToInt32(RXTID2.Text);
            }
            // SelectTile is updated before the byte sequences load, so a failure inside the try
            // block still leaves the new row selected.
            SelectTile = column;

            // As in getdata, an exception here keeps all six boxes at their old values and is
            // swallowed.
            try
            {
                string tempTXTID = "";
                if (TXTID.Text != "0")
                {
                    for (int i = 14; i <= intTXTID + 13; i++)
                    {
                        tempTXTID = tempTXTID + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                string tempRXTID = "";
                if (RXTID.Text != "0")
                {
                    for (int i = 62; i <= intRXTID + 61; i++)
                    {
                        tempRXTID = tempRXTID + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                string tempRXTID2 = "";
                if (RXTID2.Text != "0")
                {
                    for (int i = 80; i <= intRXTID2+79; i++)
                    {
                        tempRXTID2 = tempRXTID2 + ReadDataGrid(column, i - 1) + "-";
                    }
                }
                metroTextBox1.Text = tempTXTID.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox7.Text = tempRXTID.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox8.Text = tempRXTID2.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox2.Text = ReadDataGrid(column, 112);
                metroTextBox3.Text = ReadDataGrid(column, 113);
                metroTextBox4.Text = ReadDataGrid(column, 114);
            }
            catch
            {
            }

            // Tiles 1–42 go back to blue and tiles 61–69 to white, clearing any highlight such as
            // the green set by metroButton4_Click.
            metroTile1.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile2.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile3.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile4.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile5.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile6.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile7.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile8.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile9.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile10.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile11.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile12.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile13.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile14.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile15.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile16.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile17.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile18.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile19.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile20.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile21.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile22.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile23.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile24.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile25.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile26.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile27.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile28.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile29.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile30.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile31.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile32.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile33.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile34.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile35.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile36.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile37.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile38.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile39.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile40.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile41.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile42.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile61.Style = MetroFramework.MetroColorStyle.White;
            metroTile62.Style = MetroFramework.MetroColorStyle.White;
            metroTile63.Style = MetroFramework.MetroColorStyle.White;
            metroTile64.Style = MetroFramework.MetroColorStyle.White;
            metroTile65.Style = MetroFramework.MetroColorStyle.White;
            metroTile66.Style = MetroFramework.MetroColorStyle.White;
            metroTile67.Style = MetroFramework.MetroColorStyle.White;
            metroTile68.Style = MetroFramework.MetroColorStyle.White;
            metroTile69.Style = MetroFramework.MetroColorStyle.White;
            metroTextBox5.Focus();
            // This check runs last, so for rows above 12 it overrides the Keybtn, comboBox1 and
            // comboBox2 values just read from the grid.
            if (column > 12)
            {
                this.Keybtn.Enabled = false;
                this.comboBox1.Enabled = false;
                this.comboBox2.Enabled = false;
                // Index 0 and an empty comboBox2 match the "FF" readings decoded above.
                this.Keybtn.SelectedIndex = 0;
                this.comboBox1.SelectedIndex = 0;
                this.comboBox2.Text = "";
            }
            else
            {
                this.Keybtn.Enabled = true;
                this.comboBox1.Enabled = true;
                this.comboBox2.Enabled = true;
            }
        }
    }
}
