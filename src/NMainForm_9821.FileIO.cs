/*
 * Edits a grid of key templates and moves them between CSV files, a serial port and the editing
 * controls. The grid has 123 columns, so each row holds cells 0..122 with the note in cell 122.
 * ReadFile or ReadDADFile fill the grid or the description fields, and WriteFile or WriteFileDAD
 * write the grid back. getdata moves one row into the editing controls, after first calling
 * savetemp to store the previous row. defaultmetro, status1 and lblT1status record which row is
 * being edited and whether that save failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;
using System.IO.Ports;
using System.Security.Cryptography;

namespace TALBETO
{
    public partial class NMainForm_9821 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Static, so every instance of the form shares the last port opened by
        /// metroButton10_Click.
        /// </summary>
        public static Connect conn;
        /// <summary>
        /// Path of the last grid CSV that was read or written; each is set only after the call
        /// succeeds.
        /// </summary>
        protected string FileName;
        protected string DADFileName;
        /// <summary>
        /// Set to false after a successful write; nothing shown here sets it to true.
        /// </summary>
        protected bool Modified;
        /// <summary>
        /// Filled by ReadDADFile from fields 0 to 4 and 7 of the DAD file; on multi-row files the
        /// last row's values remain.
        /// </summary>
        public string model;
        public string version;
        public string Title;
        public string readme;
        public string readme2;
        public string Defurl;
        // One frame: the READ request and each block are 116 bytes (cell 115 is sent as FF).
        private byte[] data = new byte[0x74];
        private SerialPort port;
        private string receiveString;
        // Acknowledge of a written block ("OK").
        private byte[] data_receiver = new byte[2];
        // Reply to the READ request: the panel's identity and 3F, then the rest of its frame.
        private byte[] data_receiver1 = new byte[20];
        public string error_stg = "";
        private string error_tag = "ok";
        public int burn = 0;
        public int machstatus = 0;
        private int counter = 0;
        private Byte[] Buffer = new Byte[8];
        private int Rcved = 0;
        private int bit_8;
        private int bit_9;
        /// <summary>
        /// Row number of the key last loaded by getdata.
        /// </summary>
        public int SelectTile = 0;
        /// <summary>
        /// Stays "first" until getdata runs once, so the first load stores nothing back into the
        /// grid.
        /// </summary>
        public string status1 = "first";
        /// <summary>
        /// Row that savetemp writes the editor contents into; it starts at row 1.
        /// </summary>
        public int defaultmetro = 1;
        // Cells 0..122 of a template row; cell 122 is the note.
        private const int MaxColumns = 123;
        private char[] letters = new char[] {
            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f',
            'A', 'B', 'C', 'D', 'E', 'F', '-'
         };
        private NMainForm_9821 mainForm = null;
        private RijndaelManaged AES;
        private MD5CryptoServiceProvider MD5;

        private void metroButton9_Click(object sender, EventArgs e)
        {
        }

        private void metroButton10_Click(object sender, EventArgs e)
        {

            // The connection is built before the index check, so it is replaced even when the
            // first list entry is selected; 19200 baud, no parity, 8 data bits, 1 stop bit.
            conn = new Connect(SelComPort.SelectedItem.ToString(), "19200", "n", "8", "1");
            if (this.SelComPort.SelectedIndex != 0)
            {
                try
                {
                    // Any reply is shown in the TX text box, and any exception from writing or
                    // reading is shown in full in a message box.
                    conn.WriteId(SelComPort.SelectedItem.ToString());
                    string recdata = conn.receiveData();
                    metroTextBox1.Text = recdata;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error: " + err.ToString(), "ERROR");
                }
            }
        }

        /// <summary>
        /// Loads one fixed frame into both the data buffer and a new grid row, one byte per token.
        /// </summary>
        public void initialData()
        {
            string s = "0A AA A0 17 0D F4 00 58 00 01 03 FF 0A A6 00 00 57 02 00 00 01 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 0A A6 00 00 57 02 00 00 00 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 00 00 00 FF";
            string[] ss = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] buf = new byte[ss.Length];
            // data has 116 cells, so the string may hold at most 116 tokens; each token is parsed
            // as hex, so "FF" becomes 255.
            for (int i = 0; i < ss.Length; i++)
            {
                data[i] = byte.Parse(ss[i], System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            // The tokens are added as text, so the grid row keeps the same spelling as the string.
            dataGridView1.Rows.Add(ss);
        }

        /// <summary>
        /// Splits the TX text on '-' only to check it, because the resulting array is not used
        /// further.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            string[] buffer1 = new string[0];
            string str1 = metroTextBox1.Text;
            try
            {
                buffer1 = str1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                MessageBox.Show("輸入字串格式錯誤");
                return;
            }

            // Writes the editor contents back into the row of the key being edited.
            savetemp(defaultmetro);
        }

        /// <summary>
        /// Compares the integer "version" app setting with the version field of the JSON reply from
        /// the update service.
        /// </summary>
        private void metroButton5_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            try
            {
                using (System.Net.WebClient wb = new System.Net.WebClient())
                {
                    string result = wb.DownloadString("http://updates.example/service.php");
                    JsonString productDecoded = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonString>(result);
                    string verno = ConfigurationManager.AppSettings["version"].ToString();

                    // Both values must parse as integers; a missing setting, a non-numeric value,
                    // a bad reply or a network failure all end in the catch below.
                    if (Convert.ToInt32(verno) < Convert.ToInt32(productDecoded.version))
                    {
                        DialogResult dr = MessageBox.Show("已有新版軟體是否要更新?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dr == DialogResult.Yes)
                        {
                            // Opens the installer address with the shell's default handler and
                            // closes this form.
                            Process.Start("http://updates.example/GALMERIA_KeyPad_Editor.exe");
                            this.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("已是最新版本");
                    }
                }
            }
            catch
            {
                MessageBox.Show("請檢查網路連線");
            }
        }

        /// <summary>
        /// Builds a tile caption from the row number and cell 119, where "K" marks an empty action;
        /// for example row 5 with "K" gives "5-K" and then "5", while row 5 with "AB" gives "5-AB".
        /// </summary>
        private string strparser(int row)
        {
            string text = row + "-" + Convert.ToString(dataGridView1.Rows[row].Cells[119].Value);
            if (text == "K")
            {
                text = row.ToString();
            }
            // Every "-K" in the text is removed, not only the one added for an empty action.
            return text.Replace("-K", "");
        }

        //Load another one file and import it into datagridview.
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // Loads the chosen CSV into the grid and then relabels tiles 1 to 42 from grid rows 1
            // to 42.
            if (openFileDialog1.FileName != "")
            {
                dataGridView1.Rows.Clear();
                // At least 43 rows are needed because strparser reads rows 1 to 42; on failure or
                // a short file the grid keeps whatever ReadFile loaded.
                if (!ReadFile(openFileDialog1.FileName, "1") || dataGridView1.Rows.Count < 43)
                {
                    return;
                }

                string filename = openFileDialog1.FileName;
                string Extension = System.IO.Path.GetExtension(filename);

                // Row 0 is not shown on any tile.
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

        //Read File
        private bool ReadFile(string filename, string defvalue)
        {
            // Replaces the grid contents with one row per CSV line; defvalue is not used.
            List<string> newrow;
            try
            {
                dataGridView1.Rows.Clear();

                newrow = new List<string>();

                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    // ReadRow refills the same list for each line, so each row is copied to an
                    // array before it is added.
                    while (reader.ReadRow(newrow))
                    {
                        string[] str = newrow.ToArray();
                        dataGridView1.Rows.Add(newrow.ToArray());
                        
                    }
                }
                // Recorded only when every line was added; any exception leaves FileName
                // unchanged.
                FileName = filename;
                return true;
            }
            catch (Exception ex)
            {
                // The error text goes to label1, and the rows added before the failure stay in the
                // grid.
                label1.Text = ex.Message;
                return false;
            }
        }

        //Read File
        private bool ReadDADFile(string filename, string defvalue)
        {
            // Reads the description file without touching the grid; only fields 0 to 4 and 7 of a
            // row are kept.
            List<string> newrow;
            try
            {
                newrow = new List<string>();

                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    while (reader.ReadRow(newrow))
                    {
                        string[] str = newrow.ToArray();
                        int i = 0;
                        string result = "";
                        // i counts the position of each field in the row, so fields 5 and 6 and
                        // those after 7 are skipped.
                        foreach (string s in str)
                        {
                            if (i == 0)
                            {
                                model = s;
                            }
                            if (i == 1)
                            {
                                version = s;
                            }
                            if (i == 2)
                            {
                                Title = s;
                            }
                            if (i == 3)
                            {
                                readme = s;
                            }
                            if (i == 4)
                            {
                                readme2 = s;
                            }
                            if (i == 7)
                            {
                                Defurl = s;
                            }
                            i++;
                        }
                        
                    }
                }
                DADFileName = filename;
                // The window caption comes from decrypt applied to Title, the third field of the
                // last row read.
                this.Text = decrypt(Title, "");
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, including one in decrypt, returns false without a message and
                // leaves DADFileName unchanged.
                return false;
            }
        }

        //DataGridView read Data
        private string ReadDataGrid(int row1, int cell1)
        {
            DataGridViewCell cell;

            // Throws NullReferenceException when the cell has no value, so callers need rows that
            // are filled in.
            cell = dataGridView1.Rows[row1].Cells[cell1];
            return cell.Value.ToString();
        }

        //DataGridView read Data
        private string ReadDataGrid(int rownum)
        {
            // Joins cells 0 to 121 with spaces, leaving out the note in cell 122.
            string fline = "";
            for (int a = 0; a < 122; a++)
            {
                fline = fline + dataGridView1.Rows[rownum].Cells[a].Value.ToString() + " ";
            }
            // TrimEnd removes the trailing separator, so three cells "0A", "AA", "A0" would give
            // "0A AA A0".
            return fline.TrimEnd().ToString();
        }


        //Write File
        private bool WriteFile(string filename)
        {
            // j is kept outside the loop so that a failure message can report the column where
            // writing stopped.
            int j = 0;
            label1.Text = "";
            try
            {
                int maxColsUsed = GetMaxColumnUsed();
                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            List<string> newrow = new List<string>();
                            // Writes all 123 cells, 0 to 122, and writes an empty value for a cell
                            // holding null; the grid's placeholder new row is skipped.
                            for (j = 0; j <= 122; j++)
                                newrow.Add((string)(row.Cells[j].Value ?? String.Empty));
                            writer.WriteRow(newrow);
                        }
                    }
                }
                // Only a complete write updates FileName and clears Modified.
                FileName = filename;
                Modified = false;
                return true;
            }
            catch (Exception ex)
            {
                // The column index is appended straight after the message, so the output looks
                // like "...message122".
                label1.Text = ex.Message + j;
                return false;
            }
            finally
            {

            }
        }


        //Write File DAD
        private bool WriteFileDAD(string filename)
        {
            // Writes the grid in the same 123-cell CSV layout as WriteFile and updates the same
            // FileName and Modified fields.
            int j = 0;
            label1.Text = "";
            try
            {
                int maxColsUsed = GetMaxColumnUsed();
                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            List<string> newrow = new List<string>();
                            for (j = 0; j <= 122; j++)
                                newrow.Add((string)(row.Cells[j].Value ?? String.Empty));
                            writer.WriteRow(newrow);
                        }
                    }
                }
                FileName = filename;
                Modified = false;
                return true;
            }
            catch (Exception ex)
            {
                label1.Text = ex.Message + j;
                return false;
            }
            finally
            {

            }
        }


        //GetMaxCOlumnUsed
        private int GetMaxColumnUsed()
        {
            // Finds the highest 1-based column that holds a value in any real row; an empty grid
            // gives 0.
            int maxColsUsed = 0;
            //For each row in the dataGridView.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (!row.IsNewRow)
                {
                    //Start at the end of the cells in the row. 
                    int i = row.Cells.Count - 1;
                    while (i >= 0)
                    {
                        //If the cell has a value, it is the last column used.
                        if (row.Cells[i].Value != null)
                        {
                            // The scan walks down every cell and keeps the largest i + 1, so a row
                            // whose last value is in cell 119 gives 120.
                            if (maxColsUsed < i + 1)
                                maxColsUsed = i + 1;
                        }
                        else
                        {

                        }
                        i--;
                    }
                }
            }
            return maxColsUsed;
        }

        private void metroButton4_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            // label2 acts as a mode flag: "default" means no file has been chosen yet.
            if (label2.Text != "default")
            {
                //開新檔
                if (MessageBox.Show("是否另存新檔?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    label2.Text = "default";
                    // After switching back to "default", the BtnTest handler runs on the same
                    // thread before this method goes on.
                    BtnTest.PerformClick();


                }
                else //載入欄位
                {
                    // Cancelling the dialog skips the relabelling, but changemodel2 below still
                    // runs.
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Row headers are numbered from 1, so grid row 0 is labelled "1" and row
                        // 42 is labelled "43".
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            DataGridViewRowHeaderCell header = dataGridView1.Rows[i].HeaderCell;
                            header.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = header;
                        }
                        // Loads key 1 and marks its tile green.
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
                    // Only this branch stores the chosen path in FileName before the grid is
                    // relabelled.
                    FileName = openFileDialog1.FileName;
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRowHeaderCell header = dataGridView1.Rows[i].HeaderCell;
                        header.Value = (i + 1).ToString();
                        dataGridView1.Rows[i].HeaderCell = header;
                    }
                    getdata2(1);


                    metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                }
            }
            // Runs on every path through this handler, including a cancelled dialog.
            changemodel2();

        }

        //Initial each Column in the DataGridView
        private void InitializeGrid()
        {
            // Adds 123 columns named Column1 to Column123, so cell index k lives in column
            // "Column{k+1}"; rows of 123 cells can be added only after this has run.
            for (int i = 1; i <= MaxColumns; ++i)
            {
                dataGridView1.Columns.Add(string.Format("Column{0}", i), string.Format("Column{0}", i));
            }
        }

        /// <summary>
        /// Empties the grid and forgets the current file but keeps the columns.
        /// </summary>
        private void ClearFile()
        {
            dataGridView1.Rows.Clear();

            FileName = null;
            Modified = false;
        }

        /// <summary>
        /// column is a grid row index, one per key; savetemp first stores the key being edited, and
        /// the new key's row is then loaded into the editing controls.
        /// </summary>
        public void getdata(int column)
        {
            // returnTileTX runs before the save, whether or not the save later fails.
            returnTileTX(column);
            //初始
            if (status1 != "first")
            {
                // On every call after the first, the editor contents go back into row defaultmetro
                // before anything is loaded.
                savetemp(defaultmetro);
                // A TX format error leaves its key's number in lblT1status: that key stays the one edited.
                if (lblT1status.Text == "") defaultmetro = column;

            }
            else
            {
                // The first call saves nothing and leaves defaultmetro unchanged.
                status1 = "two";
            }
            // If the save reported an error, nothing is loaded and the editor keeps its current
            // contents.
            if (lblT1status.Text == "")
            {
                // Only keys 1 to 12 can use Keybtn, comboBox1 and comboBox2.
                if (column <= 12)
                {
                    Keybtn.Enabled = true;
                    comboBox1.Enabled = true;
                    comboBox2.Enabled = true;
                }
                else
                {
                    Keybtn.Enabled = false;
                    comboBox1.Enabled = false;
                    comboBox2.Enabled = false;
                }


                // Uses the first four characters of the binary string built from cell 7.
                string hex1 = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4); ;
                switch (hex1.ToString())
                {
                    // Patterns with no case, such as "0001", leave the baud selection as it was;
                    // "0101" selects index 4.
                    case "0000":
                        SelBaudrate.SelectedIndex = 0;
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

                // Cleared here and set again below when cell 120 is non-zero or cell 96 is "00".
                checkBox4.Checked = false;
                if (metroTextBox5.Text == "OK")
                {
                    metroTextBox5.Text = "";
                }

                EditNum.Text = column.ToString();

                // Cells 116, 117 and 118 hold the byte counts of the TX, RX and second RX
                // sequences as decimal text.
                TXTID.Text = ReadDataGrid(column, 116);
                RXTID.Text = ReadDataGrid(column, 117);
                RXTID2.Text = ReadDataGrid(column, 118);
                // A note of "0" is shown as blank.
                txtnote.Text = ReadDataGrid(column, 122);
                if (txtnote.Text == "0")
                {
                    txtnote.Text = "";
                }

                // Cell 119 holds the action text, where "K" means none; cell 121 is "1" when the
                // mode box is checked.
                string action = ReadDataGrid(column, 119);
                string MightyMode = ReadDataGrid(column, 121);
                if (MightyMode == "1")
                {
                    metroCheckBox1.Checked = true;
                }
                else
                {
                    metroCheckBox1.Checked = false;
                }

                // "FF" selects index 0 and "01" to "08" select indexes 1 to 8; any other text
                // keeps the current relay selection.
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

                // Only "FF" selects index 0; any other value selects 1.
                switch (ReadDataGrid(column, 110))
                {

                    case "FF":
                        Keybtn.SelectedIndex = 0;
                        break;
                    default:
                        Keybtn.SelectedIndex = 1;
                        break;

                }


                // Any value other than "FF", "01" or "02" selects index 3.
                String defvalue = ReadDataGrid(column, 106);
                if (defvalue == "FF")
                {
                    this.comboBox1.SelectedIndex = 0;
                }
                else if (defvalue == "01")
                {
                    this.comboBox1.SelectedIndex = 1;
                }
                else if (defvalue == "02")
                {
                    this.comboBox1.SelectedIndex = 2;
                }
                else
                {
                    this.comboBox1.SelectedIndex = 3;
                }

                int getnum = 0, getnum2 = 0, getnum3 = 0, getnum4 = 0;

                // Each of cells 99, 77, 95 and 97 is blank when "FF"; otherwise it is read as hex
                // and passed to delzero as decimal, so "1A" becomes delzero("26").
                if (ReadDataGrid(column, 99) == "FF")
                {

                    comboBox2.Text = "";
                }
                else
                {
                    // These conversions are outside the try below, so non-hex text throws out of
                    // getdata before lblT1status is cleared.
                    getnum = System.Convert.ToInt32(ReadDataGrid(column, 99), 16);
                    comboBox2.Text = delzero(getnum.ToString());
                }
                if (ReadDataGrid(column, 77) == "FF")
                {

                    comboBox3.Text = "";
                }
                else
                {
                    getnum2 = System.Convert.ToInt32(ReadDataGrid(column, 77), 16);
                    comboBox3.Text = delzero(getnum2.ToString());
                }
                if (ReadDataGrid(column, 95) == "FF")
                {

                    comboBox4.Text = "";
                }
                else
                {
                    getnum3 = System.Convert.ToInt32(ReadDataGrid(column, 95), 16);
                    comboBox4.Text = delzero(getnum3.ToString());
                }
                if (ReadDataGrid(column, 97) == "FF")
                {

                    comboBox5.Text = "";
                }
                else
                {
                    getnum4 = System.Convert.ToInt32(ReadDataGrid(column, 97), 16);
                    comboBox5.Text = delzero(getnum4.ToString());
                }

                string defvalue2 = ReadDataGrid(column, 96);



                // Cell 120 is decimal and counts half seconds: 3 shows "1.5s".
                metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));

                // A delay of zero still ticks the box when cell 96 is "00"; otherwise the delay
                // shows "0s".
                if (metroTrackBar1.Value != 0)
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5 + "s";
                }
                else if (defvalue2 == "00")
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = "0s";
                }

                else
                {
                    metroTrackBar1.Value = 0;
                    metroLabel15.Text = "0s";
                }

                // The box is ticked only when cell 10 is exactly "03".
                if (ReadDataGrid(column, 10) == "03")
                {
                    checkBox1.Checked = true;
                }
                else
                {
                    checkBox1.Checked = false;
                }

                if (action != "K")
                {
                    metroTextBox5.Text = action;

                }
                else
                {
                    metroTextBox5.Text = "";
                }

                int charnum = 0;
                int charnum1 = 0;
                int charnum2 = 0;
                // Empty count boxes leave the count at 0, so the matching loop below does not run.
                if (TXTID.Text != "")
                {
                    charnum = System.Convert.ToInt32(TXTID.Text);
                }
                if (RXTID.Text != "")
                {
                    charnum1 = System.Convert.ToInt32(RXTID.Text);
                }
                if (RXTID2.Text != "")
                {
                    charnum2 = System.Convert.ToInt32(RXTID2.Text);
                }
                // Set before the byte sequences are read, so it changes even if reading them
                // fails.
                SelectTile = column;

                try
                {
                    string valuedata = "";

                    // TX bytes come from cells 13 onward: a count of 3 reads cells 13, 14 and 15
                    // and gives "XX-XX-XX-" before trimming.
                    if (TXTID.Text != "0")
                    {
                        for (int i = 14; i <= charnum + 13; i++)
                        {
                            valuedata = valuedata + ReadDataGrid(column, i - 1) + "-";
                        }

                    }

                    string valuedata2 = "";
                    if (RXTID.Text != "0")
                    {
                        // RX bytes start at cell 61, so a count of n reads cells 61 to 60 + n.
                        for (int i = 62; i <= charnum1 + 61; i++)
                        {
                            valuedata2 = valuedata2 + ReadDataGrid(column, i - 1) + "-";
                        }
                    }

                    string valuedata3 = "";
                    if (RXTID2.Text != "0")
                    {
                        // Second RX bytes start at cell 79, so a count of n reads cells 79 to 78 +
                        // n.
                        for (int i = 80; i <= charnum2 + 79; i++)
                        {
                            valuedata3 = valuedata3 + ReadDataGrid(column, i - 1) + "-";
                        }
                    }

                    // The three boxes are filled only after all three loops finish, so an
                    // exception in any loop leaves all three unchanged, because the catch below
                    // ignores it.
                    metroTextBox1.Text = valuedata.TrimEnd('-').ToUpper();
                    metroTextBox7.Text = valuedata2.TrimEnd('-').ToUpper();
                    metroTextBox8.Text = valuedata3.TrimEnd('-').ToUpper();
                }
                catch
                { }
                metroTextBox5.Focus();
            }

            // Cleared on every call that reaches here, so an error from the save blocks only one
            // switch of key.
            lblT1status.Text = "";
        }
    }
}
