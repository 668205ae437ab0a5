/*
 * Loads a CSV file into dataGridView1, one CSV record per grid row, labels tiles 1 to 42 from
 * those rows, and writes the grid back to CSV. openFileDialog1_FileOk calls ReadFile and then
 * builds each tile caption with strparser from cell 119 of the matching row. Clicking a tile calls
 * getdata with the tile's number, which decodes fixed cell positions of that grid row into the
 * form's controls, resets every tile colour, and leaves the caller to paint its own tile green.
 * WriteFile and ReadFile share the FileName field, and errors from either are shown in label1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MetroFramework.Forms;
using System.IO;
using MetroFramework;
using System.ComponentModel;

namespace TALBETO
{
    public partial class NMainForm_8821 : MetroForm
    {
        #region 下載檔案事件

        /// <summary>
        /// Opens the save dialog with the current FileName already filled in, so the old name is
        /// offered by default.
        /// </summary>
        private void metroButton5_Click(object sender, EventArgs e)
        {
            //備份檔時若有中文檔名會有亂碼,所以一開始先抓舊檔名做為
            //儲存的預設檔名
            saveFileDialog1.FileName = FileName;

            //判斷儲存檔案的對話盒開啟後是否有按下「確定」鈕
            //並將回傳值與DialogResult.OK進行比較
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The bool from WriteFile is not checked here. A failed write shows up only as the
                // message WriteFile puts in label1.
                WriteFile(saveFileDialog1.FileName);


            }
        }

        #endregion 下載檔案事件

        /// <summary>
        /// Builds a tile caption as "row-value" from cell 119 of the given row. For example, row 3
        /// holding "AB" gives "3-AB". Indexing throws if the row or cell is missing, or if the
        /// cell's Value is null.
        /// </summary>
        private string strparser(int row)
        {
            string s = row + "-" + dataGridView1.Rows[row].Cells[119].Value.ToString();
            if (s == "K")
            {
                s  = row.ToString();
            }
            // Every "-K" is removed, so a cell holding "K" gives just the row number: row 3
            // becomes "3-K", which becomes "3". A value that starts with K is shortened too: "KA"
            // on row 3 gives "3A".
            return s.Replace("-K", "");
        }

        /// <summary>
        /// Runs while the open dialog is being confirmed, before ShowDialog returns OK to
        /// metroButton4_Click. The grid is therefore already loaded when that handler renumbers the
        /// headers and calls getdata(1).
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            if (openFileDialog1.FileName != "")
            {
                // The grid is emptied before the read, so a failed or short read leaves no rows
                // from the previous file.
                dataGridView1.Rows.Clear();
                // Tiles read rows 1 to 42, so at least 43 rows are needed. With fewer rows, or if
                // ReadFile fails, the handler returns and the tiles keep their old captions.
                if (!ReadFile(openFileDialog1.FileName, "1") || dataGridView1.Rows.Count < 43)
                {
                    return;
                }
                string a = openFileDialog1.FileName;
                string ext = Path.GetExtension(a);

                // Row 0 is never shown on a tile; the tile numbers match the grid row indexes one
                // for one.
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
        /// Returns true after every CSV row has been added to the grid, and false if anything
        /// throws.
        /// </summary>
        private bool ReadFile(string filename, string defvalue)
        {
            try
            {
                // Clears the grid again so that ReadFile also works when called on its own,
                // without rows piling up.
                dataGridView1.Rows.Clear();


                List<string> values = new List<string>();

                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {

                    // The same list is handed to ReadRow on each pass. It is turned into a fresh
                    // array before being added, so each grid row gets its own cell values.
                    while (reader.ReadRow(values))
                    {
                        string [] data = values.ToArray();
                        // The string array fills the params object[] of Rows.Add, so the first
                        // field goes to the first cell, the second to the next, and so on.
                        dataGridView1.Rows.Add(values.ToArray());
                    }
                }
                // FileName is updated only after the whole file has been read.
                FileName = filename;
                return true;
            }
            catch (Exception msg)
            {
                // On failure the message goes to label1, and any rows added before the exception
                // stay in the grid.
                label1.Text = msg.Message;
            }
            return false;
        }

        /// <summary>
        /// Returns the text of one cell. The first argument is the grid row and the second is the
        /// cell index. getdata passes its own argument as the row.
        /// </summary>
        private string ReadDataGrid(int row1, int cell1)
        {


            DataGridViewCell cell = dataGridView1.Rows[row1].Cells[cell1];
            // Throws a NullReferenceException if the cell's Value is null, and an
            // ArgumentOutOfRangeException if either index is out of range.
            return cell.Value.ToString();


        }

        /// <summary>
        /// Joins cells 0 to 120 of a row, each followed by a space. TrimEnd with an empty array
        /// trims white space, so the last space is dropped: cells "A" and "B" give "A B". The row
        /// must have at least 121 cells.
        /// </summary>
        private string ReadDataGrid(int rownum)
        {
            string rowdata="";
            for (int i = 0; i < 121; i++)
            {
                rowdata = rowdata + dataGridView1.Rows[rownum].Cells[i].Value.ToString()+" ";
            }
            return rowdata.TrimEnd(new char[] { }).ToString();
        }
        /// <summary>
        /// Writes every row except the editor's new-row placeholder. Each row gets exactly
        /// MaxColumns fields. On success it records the file name and clears Modified.
        /// </summary>
        private bool WriteFile(string filename)
        {
            // Clears any earlier message so that label1 shows only the result of this write.
            label1.Text = "";
            // Declared outside the try so the catch can add the column reached when the failure
            // happened to the message.
            int iRowIndex = 0;
            try
            {
                int iMaxUsedColumn = GetMaxColumnUsed();

                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        // Skips the blank row the grid keeps for user entry; otherwise it would be
                        // written as an extra empty record.
                        if (!row.IsNewRow)
                        {
                            List<string> oRow = new List<string>();
                            // A null cell is written as an empty string. This keeps the field
                            // count per row fixed, so ReadFile gets the same column positions
                            // back.
                            for (iRowIndex = 0; iRowIndex < MaxColumns; iRowIndex++) oRow.Add((string)row.Cells[iRowIndex].Value ?? string.Empty);
                            writer.WriteRow(oRow);
                        }
                    }
                }
                // FileName and Modified change only once the writer has closed without an
                // exception.
                FileName = filename;
                Modified = false;
                return true;
            }
            catch (Exception msg)
            {
                // The message ends with the column index that was being written. For example, a
                // failure in column 7 gives "message7".
                label1.Text = msg.Message + iRowIndex;
            }
            finally
            {
            }
            return false;
        }

        /// <summary>
        /// Returns one more than the highest cell index holding a non-null value in any real row.
        /// For example, if one row's last filled cell is index 4 and another's is index 9, the
        /// result is 10. An empty grid gives 0.
        /// </summary>
        private int GetMaxColumnUsed()
        {
            int iMaxUsedColumn = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Scans each row from its last cell backwards, so the first non-null cell
                    // found is that row's rightmost used cell, and the break stops the scan there.
                    for (int i = row.Cells.Count - 1; i >= 0; i--)
                    {
                        if (row.Cells[i].Value != null)
                        {
                            if (iMaxUsedColumn < i + 1) iMaxUsedColumn = i + 1;
                            break;
                        }
                    }
                }
            }
            return iMaxUsedColumn;
        }

        /// <summary>
        /// label2.Text works as a mode flag. When it is not "default", the user is asked "Save as a
        /// new file?". Yes sends the work to BtnTest's click handler. No opens a file.
        /// </summary>
        private void metroButton4_Click(object sender, EventArgs e)
        {
            if (label2.Text != "default")
            {
                if (MessageBox.Show("是否另存新檔?", "提示",
                  MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The mode is set to "other" before BtnTest runs, so its handler sees the new
                    // value.
                    label2.Text = "other";
                    BtnTest.PerformClick();
                }
                else
                {
                    // Loading happens in openFileDialog1_FileOk. This code only renumbers headers
                    // and shows row 1, and not after Cancel.
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Numbers the row headers from 1, so that header N matches grid row N-1.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            DataGridViewRowHeaderCell r = dataGridView1.Rows[i].HeaderCell;
                            r.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = r;
                        }
                        // Shows row 1 right after loading. The green style is set after getdata,
                        // because getdata turns every tile blue.
                        getdata(1);
                        metroTile1.Style = MetroColorStyle.Green;
                    }
                }
            }
            else
            {
                // Set before the dialog opens, so the mode changes to "other" even if the user
                // cancels.
                label2.Text = "other";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRowHeaderCell r = dataGridView1.Rows[i].HeaderCell;
                        r.Value = (i + 1).ToString();
                        dataGridView1.Rows[i].HeaderCell = r;
                    }
                    getdata(1);
                    metroTile1.Style = MetroColorStyle.Green;
                }
            }
        }

        /// <summary>
        /// Adds MaxColumns columns whose names and header texts both count from 1. With MaxColumns
        /// 3 they are Column1, Column2 and Column3.
        /// </summary>
        private void InitializeGrid()
        {
            for (int i = 1; i <= MaxColumns; i++)
            {
                dataGridView1.Columns.Add(string.Format("Column{0}", i), string.Format("Column{0}", i));
            }
        }



        /// <summary>
        /// Empties the grid and forgets the file, so a later save starts with no default name and
        /// no unsaved-change flag.
        /// </summary>
        private void ClearFile()
        {
            dataGridView1.Rows.Clear();
            FileName = null;
            Modified = false;
        }

        /// <summary>
        /// Loads one grid row into the editing controls. Despite its name, column is used as the
        /// row index for every ReadDataGrid call. It also stores that row in SelectTile and resets
        /// every tile colour.
        /// </summary>
        public void getdata(int column)
        {
            // Rows above 12 lock the key, comboBox1 and comboBox2 controls. Rows 1 to 12 unlock
            // them.
            if (column > 12)
            {
                Keybtn.Enabled = false;
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
            }
            else
            {
                Keybtn.Enabled = true;
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
            }
            // Converts cell 7 with HexStringToBinaryString and keeps its first four characters.
            // Substring throws if the result is shorter than four.
            string sBR = HexStringToBinaryString( ReadDataGrid(column, 7) ).Substring(0,4);
            // Maps the bit pattern to a baud-rate index: 0000 gives 0, 0010 to 1000 give 1 to 7.
            // Any other pattern, 0001 included, leaves the previous selection.
            switch (sBR.ToString())
            {
                case "0000":
                    SelBaudrate.SelectedIndex=0;
                    break;
                case "0010":
                    SelBaudrate.SelectedIndex = 1;
                    break;
                case "0011":
                    SelBaudrate.SelectedIndex = 2;
                    break;
                case "0100":
                    SelBaudrate.SelectedIndex = 3;
                    break;
                case "0101":
                    SelBaudrate.SelectedIndex = 4;
                    break;
                case "0110":
                    SelBaudrate.SelectedIndex = 5;
                    break;
                case "0111":
                    SelBaudrate.SelectedIndex = 6;
                    break;
                case "1000":
                    SelBaudrate.SelectedIndex = 7;
                    break;
            }


            // Cleared here, so it ends up checked only when the delay branches below set it.
            checkBox4.Checked = false;
            if (metroTextBox5.Text == "OK")
            {
                metroTextBox5.Text = "";
            }
            // Shows which grid row is being edited.
            EditNum.Text = column.ToString();

            // Cells 116, 117 and 118 hold decimal byte counts. They set how many cells the three
            // ID text boxes read further down.
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);

            RXTID2.Text = ReadDataGrid(column, 118);
            // Cell 119 is the same cell strparser uses for the tile captions. "K" there stands for
            // an empty value.
            string com = ReadDataGrid(column, 119);
            // Reads cell 121, so the row needs at least 122 cells. Only the exact text "1" checks
            // the box.
            string moduleen = ReadDataGrid(column, 121);
            if (moduleen == "1")
            {
                metroCheckBox1.Checked = true;
            }
            else
            {
                metroCheckBox1.Checked = false;
            }


            // Cell 8 holds the relay. "FF" and "00" (None as this form stores it) map to index 0,
            // and "01" to "08" map to indexes 1 to 8. Any other value keeps the previous selection.
            switch (ReadDataGrid(column, 8))
            {
                case "FF":
                case "00":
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
            // Only "FF" selects index 0. Any other value in cell 110 selects index 1.
            string strss = ReadDataGrid(column, 110);
            if (strss == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }

            // Cell 106: "FF" gives index 0, "01" gives 1, "02" gives 2, and anything else falls
            // back to index 3.
            string ls = ReadDataGrid(column, 106);
            if (ls == "FF")
            {
                comboBox1.SelectedIndex = 0;

            }
            else if(ls == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (ls == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }
            Int32 setnum = 0;
            Int32 yigan = 0;
            Int32 yradr = 0;
            Int32 yradr2 = 0;
            // "FF" in cell 99 means unset and blanks the box. Any other value is read as hex and
            // shown in decimal through delzero: "1A" becomes 26. Text that is not hex throws a
            // FormatException here, outside the try.
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                setnum = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = delzero(setnum.ToString());
            }

            // Cell 77 follows the same rule: "FF" blanks the box, and anything else is parsed as
            // hex and shown in decimal.
            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                yigan = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = delzero(yigan.ToString());
            }


            // Same hex-to-decimal rule for cell 95.
            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                yradr = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = delzero(yradr.ToString());
            }


            // Same hex-to-decimal rule for cell 97.
            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                yradr2 = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = delzero(yradr2.ToString());
            }
            string delay = ReadDataGrid(column, 96);

            // Cell 120 is read as a decimal number of half-second steps.
            metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));

            // A nonzero step count checks the box and shows half the count in seconds: 3 gives
            // "1.5s". Otherwise, "00" in cell 96 still checks the box at "0s". Any other delay
            // leaves the box unchecked and the bar at 0.
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = (Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5) + "s";
            }
            else if (delay == "00")
            {
                checkBox4.Checked = true;
                metroLabel15.Text = "0s";
            }
            else
            {
                metroTrackBar1.Value=0;
                 metroLabel15.Text = "0s";
             }
            // Only "03" in cell 10 checks the box.
            if (ReadDataGrid(column, 10) == "03")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }

            // "K" is shown as an empty box, the same as on the tile, where strparser removes "-K".
            if (com != "K")
            {
                metroTextBox5.Text = com;
            }
            else
            {
                metroTextBox5.Text = "";
            }
            // Empty ID-count boxes count as 0 bytes. Text that is not a number makes
            // Convert.ToInt32 throw before the try below.
            int dellength = 0;
            if (TXTID.Text != "")
            {
                dellength = Convert.ToInt32(TXTID.Text);
            }
         
            int dellength2 = 0;
            if (RXTID.Text != "")
            {
                dellength2 = Convert.ToInt32(RXTID.Text);
            }

            int dellength3 = 0;
            if (RXTID2.Text != "")
            {
                dellength3 = Convert.ToInt32(RXTID2.Text);
            }
            // Records the row now being edited for the rest of the form to use.
            SelectTile = column;

            try
            {
                string aa = "";
                if (TXTID.Text != "0")
                {
                    // With count n, i runs from 14 to 13+n and reads cells 13 to 12+n. For n = 3
                    // that is cells 13, 14 and 15, shown as "A-B-C".
                    for (int i = 14; i <= (dellength + 13); i++)
                    {
                        aa = aa + ReadDataGrid(column, i - 1) + "-";
                    }
                }
                string bb = "";

                if (RXTID.Text != "0")
                {
                    // Second ID: with count n, it reads cells 61 to 60+n.
                    for (int i = 62; i <= (dellength2 + 61); i++)
                    {
                        bb = bb + ReadDataGrid(column, i - 1) + "-";
                    }
                }
                string cc = "";


                if (RXTID2.Text != "0")
                {
                    // Third ID: with count n, it reads cells 79 to 78+n.
                    for (int i = 80; i <= (dellength3 + 79); i++)
                    {
                        cc = cc + ReadDataGrid(column, i - 1) + "-";
                    }
                }
                // Removes the trailing dash left by the last cell added.
                metroTextBox1.Text = aa.TrimEnd(new char[] { '-' });
                metroTextBox7.Text = bb.TrimEnd(new char[] { '-' });
                metroTextBox8.Text = cc.TrimEnd(new char[] { '-' });
                // Cells 112, 113 and 114 are copied as text without conversion.
                metroTextBox2.Text = ReadDataGrid(column, 112);
                metroTextBox3.Text = ReadDataGrid(column, 113);
                metroTextBox4.Text = ReadDataGrid(column, 114);
            }
            catch
            {
            }
            // Every tile is reset here: tiles 1 to 42 to blue and tiles 61 to 69 to white. Callers
            // must set their green highlight after getdata returns, or it would be overwritten.
            metroTile1.Style = MetroColorStyle.Blue;
            metroTile2.Style = MetroColorStyle.Blue;
            metroTile3.Style = MetroColorStyle.Blue;
            metroTile4.Style = MetroColorStyle.Blue;
            metroTile5.Style = MetroColorStyle.Blue;
            metroTile6.Style = MetroColorStyle.Blue;
            metroTile7.Style = MetroColorStyle.Blue;
            metroTile8.Style = MetroColorStyle.Blue;
            metroTile9.Style = MetroColorStyle.Blue;
            metroTile10.Style = MetroColorStyle.Blue;
            metroTile11.Style = MetroColorStyle.Blue;
            metroTile12.Style = MetroColorStyle.Blue;
            metroTile13.Style = MetroColorStyle.Blue;
            metroTile14.Style = MetroColorStyle.Blue;
            metroTile15.Style = MetroColorStyle.Blue;
            metroTile16.Style = MetroColorStyle.Blue;
            metroTile17.Style = MetroColorStyle.Blue;
            metroTile18.Style = MetroColorStyle.Blue;
            metroTile19.Style = MetroColorStyle.Blue;
            metroTile20.Style = MetroColorStyle.Blue;
            metroTile21.Style = MetroColorStyle.Blue;
            metroTile22.Style = MetroColorStyle.Blue;
            metroTile23.Style = MetroColorStyle.Blue;
            metroTile24.Style = MetroColorStyle.Blue;
            metroTile25.Style = MetroColorStyle.Blue;
            metroTile26.Style = MetroColorStyle.Blue;
            metroTile27.Style = MetroColorStyle.Blue;
            metroTile28.Style = MetroColorStyle.Blue;
            metroTile29.Style = MetroColorStyle.Blue;
            metroTile30.Style = MetroColorStyle.Blue;
            metroTile31.Style = MetroColorStyle.Blue;
            metroTile32.Style = MetroColorStyle.Blue;
            metroTile33.Style = MetroColorStyle.Blue;
            metroTile34.Style = MetroColorStyle.Blue;
            metroTile35.Style = MetroColorStyle.Blue;
            metroTile36.Style = MetroColorStyle.Blue;
            metroTile37.Style = MetroColorStyle.Blue;
            metroTile38.Style = MetroColorStyle.Blue;
            metroTile39.Style = MetroColorStyle.Blue;
            metroTile40.Style = MetroColorStyle.Blue;
            metroTile41.Style = MetroColorStyle.Blue;
            metroTile42.Style = MetroColorStyle.Blue;
            metroTile61.Style = MetroColorStyle.White;
            metroTile62.Style = MetroColorStyle.White;
            metroTile63.Style = MetroColorStyle.White;
            metroTile64.Style = MetroColorStyle.White;
            metroTile65.Style = MetroColorStyle.White;
            metroTile66.Style = MetroColorStyle.White;
            metroTile67.Style = MetroColorStyle.White;
            metroTile68.Style = MetroColorStyle.White;
            metroTile69.Style = MetroColorStyle.White;
            // Leaves the cursor in the box that shows cell 119, so the user can type into it at
            // once.
            metroTextBox5.Focus();
        }
        #region Target值按鈕
        /// <summary>
        /// Tiles 1 to 9 also light companion tiles 61 to 69. Tiles 10 to 12 light only themselves.
        /// </summary>
        private void metroTile1_Click(object sender, EventArgs e)
        {
            // Unlocks the controls before loading. getdata unlocks them again itself for rows 12
            // and below.
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            // Resets the copy selector to its first entry each time a different row is opened.
            cmbcopy.SelectedIndex = 0;
            getdata(1);
            // Set after getdata, because getdata turns every tile blue.
            metroTile1.Style = MetroColorStyle.Green;
            metroTile61.Style = MetroColorStyle.Green;
        }

        private void metroTile2_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(2);

            metroTile2.Style = MetroColorStyle.Green;
            metroTile62.Style = MetroColorStyle.Green;
        }

        private void metroTile3_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(3);

            metroTile3.Style = MetroColorStyle.Green;
            metroTile63.Style = MetroColorStyle.Green;
        }

        private void metroTile4_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(4);
            metroTile4.Style = MetroColorStyle.Green;
            metroTile64.Style = MetroColorStyle.Green;
        }

        private void metroTile5_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(5);


            metroTile5.Style = MetroColorStyle.Green;
            metroTile65.Style = MetroColorStyle.Green;
        }

        private void metroTile6_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(6);

            metroTile6.Style = MetroColorStyle.Green;
            metroTile66.Style = MetroColorStyle.Green;
        }

        private void metroTile7_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(7);

            metroTile7.Style = MetroColorStyle.Green;
            metroTile67.Style = MetroColorStyle.Green;
        }

        private void metroTile8_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(8);

            metroTile8.Style = MetroColorStyle.Green;
            metroTile68.Style = MetroColorStyle.Green;
        }

        private void metroTile9_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(9);
            metroTile9.Style = MetroColorStyle.Green;
            metroTile69.Style = MetroColorStyle.Green;
        }

        private void metroTile10_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(10);
                // Tiles 10 to 12 have no companion tile to highlight.
                metroTile10.Style = MetroColorStyle.Green;
           
        }

        private void metroTile11_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(11);
            
                metroTile11.Style = MetroColorStyle.Green;
              
        }

        private void metroTile12_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(12);

                metroTile12.Style = MetroColorStyle.Green;
               
           
        }

        /// <summary>
        /// Tiles 13 and up do not unlock the controls; getdata locks them for any row above 12.
        /// </summary>
        private void metroTile13_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(13);
            // Painted green after getdata, for the same reason as tile 1.
            metroTile13.Style = MetroColorStyle.Green;
        }

        private void metroTile14_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(14);

            metroTile14.Style = MetroColorStyle.Green;
        }

        private void metroTile15_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(15);

            metroTile15.Style = MetroColorStyle.Green;
        }

        private void metroTile16_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(16);

            metroTile16.Style = MetroColorStyle.Green;
        }

        private void metroTile17_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(17);

            metroTile17.Style = MetroColorStyle.Green;
        }

        private void metroTile18_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(18);

            metroTile18.Style = MetroColorStyle.Green;
        }

        private void metroTile19_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(19);

            metroTile19.Style = MetroColorStyle.Green;
        }

        private void metroTile20_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(20);

            metroTile20.Style = MetroColorStyle.Green;
        }

        private void metroTile21_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(21);

            metroTile21.Style = MetroColorStyle.Green;
        }

        private void metroTile22_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(22);

            metroTile22.Style = MetroColorStyle.Green;
        }

        private void metroTile23_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(23);

            metroTile23.Style = MetroColorStyle.Green;
        }

        private void metroTile24_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(24);

            metroTile24.Style = MetroColorStyle.Green;
        }

        private void metroTile25_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(25);

            metroTile25.Style = MetroColorStyle.Green;
        }

        private void metroTile26_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(26);

            metroTile26.Style = MetroColorStyle.Green;
        }

        private void metroTile27_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(27);

            metroTile27.Style = MetroColorStyle.Green;
        }

        private void metroTile28_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(28);

            metroTile28.Style = MetroColorStyle.Green;
        }

        private void metroTile29_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(29);

            metroTile29.Style = MetroColorStyle.Green;
        }

        private void metroTile30_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(30);

            metroTile30.Style = MetroColorStyle.Green;
        }

        private void metroTile31_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(31);

            metroTile31.Style = MetroColorStyle.Green;
        }

        private void metroTile32_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(32);

            metroTile32.Style = MetroColorStyle.Green;
        }

        private void metroTile33_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(33);

            metroTile33.Style = MetroColorStyle.Green;
        }

        private void metroTile34_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(34);

            metroTile34.Style = MetroColorStyle.Green;
        }

        private void metroTile35_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(35);

            metroTile35.Style = MetroColorStyle.Green;
        }

        private void metroTile36_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(36);

            metroTile36.Style = MetroColorStyle.Green;
        }

        private void metroTile37_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(37);

            metroTile37.Style = MetroColorStyle.Green;
        }

        private void metroTile38_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(38);

            metroTile38.Style = MetroColorStyle.Green;
        }

        private void metroTile39_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(39);

            metroTile39.Style = MetroColorStyle.Green;
        }

        private void metroTile40_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(40);

            metroTile40.Style = MetroColorStyle.Green;
        }

        private void metroTile41_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            getdata(41);

            metroTile41.Style = MetroColorStyle.Green;
        }


        #endregion Target值按鈕
    }
}
