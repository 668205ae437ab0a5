/*
 * Moves key-pad configuration between CSV files, a DataGridView and the editor controls. Each grid
 * row holds one key's settings as hex-text cells, and row N feeds tile N. The open dialog's FileOk
 * handler loads a file through ReadFile into dataGridView1, and the tiles then take their captions
 * from each row's label cell 119. getdata first saves the previously edited key with savetemp,
 * then copies one row into the editor controls; WriteFile and WriteFileDAD write every row back as
 * 123 CSV fields. Other handlers read ReadDADFile's header fields, talk to a serial link and check
 * an update service for a newer version.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using MetroFramework.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json;
using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;

namespace TALBETO
{
    public partial class NMainForm_New : MetroForm
    {
        private void metroButton9_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a Connect from the selected port name with the settings "19200", "n", "8", "1",
        /// sends the port name through WriteId and shows whatever receiveData returns in
        /// metroTextBox1.
        /// </summary>
        private void metroButton10_Click(object sender, EventArgs e)
        {
            // The Connect object is created and assigned to conn before the index check, so conn
            // is replaced even when the first list entry is selected; only the write and read are
            // skipped for index 0.
            conn = new Connect((string)SelComPort.SelectedItem.ToString(), "19200", "n", "8", "1");
            if (SelComPort.SelectedIndex != 0)
            {
                try
                {
                    conn.WriteId(SelComPort.SelectedItem.ToString());
                    string a = conn.receiveData();
                    metroTextBox1.Text = a;
                }
                catch (Exception ex)
                {
                    // Any exception from WriteId or receiveData is shown with its full ToString
                    // text, including type and stack trace, and the handler then returns normally.
                    MessageBox.Show("Error: " + ex.ToString(), "ERROR");
                }
            }

        }


        /// <summary>
        /// Parses a fixed table of space-separated hex tokens into the data array index by index,
        /// then adds the same token strings as one new grid row, so grid cell i and data[i] hold
        /// the same value.
        /// </summary>
        public void initialData() {
            string hexData = "0A AA A0 17 0D F4 00 58 00 01 03 FF 0A A6 00 00 57 02 00 00 01 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 0A A6 00 00 57 02 00 00 00 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 00 00 00 FF";
            string[] value1 = hexData.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] ret = new byte[value1.Length];
            // AllowHexSpecifier parses two-digit tokens without a 0x prefix; data must be at least
            // as long as the token list or this loop throws IndexOutOfRangeException.
            for (int i = 0; i < value1.Length; ++i) { data[i] = byte.Parse(value1[i], System.Globalization.NumberStyles.AllowHexSpecifier); }

            dataGridView1.Rows.Add(value1);
        }

        /// <summary>
        /// Saves the key currently being edited (defaultmetro) back through savetemp; metroTextBox1
        /// holds the TX buffer that getdata writes as hex bytes joined by '-'.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            string[] numArray = new string[0];
            string s = metroTextBox1.Text;
            try
            {
                numArray = s.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                MessageBox.Show("輸入字串格式錯誤");
                return;
            }
            savetemp(defaultmetro);

        }

        /// <summary>
        /// Asks the update service for its latest version number and offers to download a newer
        /// build when the local number is smaller.
        /// </summary>
        private void metroButton5_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            try

            {

                using (var httpClient = new WebClient())

                {
                    var json = httpClient.DownloadString("http://update-server.example/service.php");
                    // The JSON reply is mapped onto JsonString, and only its version member is
                    // read.
                    JsonString obj = JsonConvert.DeserializeObject<JsonString>(json);

                    string version = ConfigurationManager.AppSettings["version"].ToString();
                    // Both versions are compared as integers: local 12 against remote 13 offers
                    // the update, while an equal or higher local value reports up to date. A
                    // missing app setting or a non-numeric value throws into the catch below.
                    if (Convert.ToInt32(version) < Convert.ToInt32(obj.version))
                    {
                       
                        DialogResult dr = MessageBox.Show("已有新版軟體是否要更新?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dr == DialogResult.Yes)
                        {
                            // Opens the download link with the system's default handler, then
                            // closes this form.
                            System.Diagnostics.Process.Start("http://update-server.example/GALMERIA_KeyPad_Editor.exe");
                            this.Close();
                        }

                    }
                    else {
                        MessageBox.Show("已是最新版本");
                    }
                }

            }

            catch

            {

                // Every failure shows this same network-check message, whether it comes from the
                // network, the JSON, a missing setting or the number format.
                MessageBox.Show("請檢查網路連線");
            }


        }

        /// <summary>
        /// Builds a tile caption from the row number and the row's label cell 119, where "K" marks
        /// a key with no label. Row 3 with "K" gives "3-K", and removing "-K" leaves "3"; row 3
        /// with "UP" gives "3-UP".
        /// </summary>
        string strparser(int row) {
            string ret = row+"-"+dataGridView1.Rows[row].Cells[119].Value.ToString();


            if(ret == "K")
            {
                ret = row.ToString();
            }

            return ret.Replace("-K", "");

        }


        /// <summary>
        /// Loads the chosen file into the grid and sets the captions of tiles 1 to 42 from rows 1
        /// to 42; row 0 feeds no tile.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (openFileDialog1.FileName != "")
            {
                dataGridView1.Rows.Clear();



                // The tiles read rows 1 through 42, so a file with fewer than 43 rows leaves the
                // tiles unchanged. The grid keeps whatever ReadFile loaded, or stays empty after a
                // failed read.
                if (!ReadFile(openFileDialog1.FileName, "1") || dataGridView1.Rows.Count < 43)
                {
                    return;
                }
                string source = openFileDialog1.FileName;
                string extension = Path.GetExtension(source);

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
        /// 讀CSV檔(格式轉換)
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="defvalue"></param>
        /// <returns></returns>
        private bool ReadFile(string filename, string defvalue)
        {
            // Each CSV row becomes one grid row in file order, and FileName changes only after the
            // whole file has been read. On an exception the error text goes to label1 and false is
            // returned, leaving any rows added before the failure in the grid. defvalue is not
            // read.
            try
            {
                dataGridView1.Rows.Clear();
                List<string> rowValues = new List<string>();
                // rowValues is reused for every ReadRow call, and ToArray copies its current
                // contents before the row is added to the grid.
                using (CsvFileReader csvFileReader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    while (csvFileReader.ReadRow(rowValues))
                    {
                        string[] arr = rowValues.ToArray<string>();


                        dataGridView1.Rows.Add(rowValues.ToArray<string>());
                    }
                }
                FileName = filename;
                  
                
                return true;
            }
            catch (Exception error)
            {
                label1.Text = error.Message;
            }
            return false;
        }

        /// <summary>
        /// 讀dad檔GetDate
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="defvalue"></param>
        /// <returns></returns>
        private bool ReadDADFile(string filename, string defvalue)
        {
            // Fields 0 to 4 and 7 of each row go to model, version, Title, readme, readme2 and
            // Defurl; fields 5, 6 and any beyond 7 are ignored. Every row is processed, so a later
            // row overwrites values from an earlier one, while positions a shorter row lacks keep
            // their earlier value.
            try
            {
                List<string> rowValues = new List<string>();
                using (CsvFileReader csvFileReader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    while (csvFileReader.ReadRow(rowValues))
                    {
                        string[] arr = rowValues.ToArray<string>();
                        int ccc = 0;
                        String aaa = "";

                        // ccc is the field position within the current row and restarts at 0 for
                        // each row.
                        foreach (string loop in arr)
                        {
                          
                            if (ccc == 0)
                            {
                                model = loop;
                            }
                            if (ccc == 1)
                            {
                                version = loop;
                            }
                            if (ccc == 2)
                            {
                                Title = loop;
                            }
                            if (ccc == 3)
                            {
                                readme = loop;
                            }
                            if (ccc == 4)
                            {
                                readme2 = loop;
                            }
                            if (ccc == 7)
                            {
                                Defurl = loop;
                            }


                            ccc++;

                        }

                    }
                }
                // DADFileName and the window title change only after a full read; the title is
                // Title passed through decrypt with an empty second argument.
                DADFileName = filename;
                this.Text = decrypt(Title, "");
              
                return true;
            }
            catch (Exception error)
            {
                // On failure the error goes to label1 and false is returned; fields already set
                // before the failure keep their new values.
                label1.Text = error.Message;
            }
            return false;
        }

        /// <summary>
        /// Returns one cell's text; a cell whose Value is null throws NullReferenceException, so
        /// callers need that cell filled.
        /// </summary>
        private string ReadDataGrid(int row1,int cell1)
        {
            DataGridViewCell cell = dataGridView1.Rows[row1].Cells[cell1];

            return (string)cell.Value.ToString();
              
        }

        /// <summary>
        /// Joins cells 0 to 121 of a row with single spaces and drops the trailing space, so cells
        /// "0A", "AA", … give "0A AA …". The row needs at least 122 cells, all non-null.
        /// </summary>
        private string ReadDataGrid(int rownum)
        {

            string ccrc = "";
            for (int ccc = 0; ccc < 122; ccc++)
            {
                ccrc = ccrc + dataGridView1.Rows[rownum].Cells[ccc].Value.ToString() + " ";
            }

            return ccrc.TrimEnd().ToString();


        }

        /// <summary>
        /// Writes every row except the grid's new-row placeholder as 123 CSV fields, cells 0 to
        /// 122, with a null cell written as an empty field. On success FileName points at the
        /// written file and Modified is cleared. On failure label1 shows the error text followed by
        /// k, the column index reached.
        /// </summary>
        private bool WriteFile(string filename)
        {
            label1.Text = "";
            int k = 0;
            try
            {
                int maxColumnUsed = GetMaxColumnUsed();
                using (CsvFileWriter csvFileWriter = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (row.IsNewRow == false)
                        {
                            List<string> rowValue = new List<string>();
                            for (k = 0; k <= 122; k++)
                                rowValue.Add((string)row.Cells[k].Value ?? String.Empty);
                            csvFileWriter.WriteRow(rowValue);
                        }

                    }
                }
                FileName = filename;
                Modified = false;
                return true;
            }
            catch (Exception error)
            {
                label1.Text = error.Message + k;
            }
            finally
            {

            }

            return false;
        }

        /// <summary>
        /// Writes the grid with the same layout and rules as WriteFile, and likewise sets FileName
        /// and clears Modified on success.
        /// </summary>
        private bool WriteFileDAD(string filename)
        {
            label1.Text = "";
            int k = 0;
            try
            {
                int maxColumnUsed = GetMaxColumnUsed();
                using (CsvFileWriter csvFileWriter = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (row.IsNewRow == false)
                        {
                            List<string> rowValue = new List<string>();
                            for (k = 0; k <= 122; k++)
                                rowValue.Add((string)row.Cells[k].Value ?? String.Empty);
                            csvFileWriter.WriteRow(rowValue);
                        }

                    }
                }
                FileName = filename;
                Modified = false;
                return true;
            }
            catch (Exception error)
            {
                label1.Text = error.Message + k;
            }
            finally
            {

            }

            return false;
        }

        /// <summary>
        /// Returns one more than the highest cell index holding a non-null value in any
        /// non-placeholder row, or 0 for an empty grid. A row with values in cells 0 and 5 plus
        /// another with a value in cell 2 gives 6.
        /// </summary>
        private int GetMaxColumnUsed()
        {
            int maxcolumnused = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow == false)
                {
                    int n = row.Cells.Count - 1;
                    // Each row is scanned from its last cell down to 0, and the max check keeps
                    // the largest index seen.
                    while (n >= 0)
                    {
                        if (row.Cells[n].Value != null)
                        {
                            if (maxcolumnused < n + 1) maxcolumnused = n + 1;
                        }
                        n--;
                    }
                }
            }
            return maxcolumnused;
        }

        /// <summary>
        /// label2 serves as a mode flag with the values "default" and "other". In default mode the
        /// flag becomes other, the open dialog is shown, and FileName is taken from the chosen
        /// file. In other mode the user is first asked about saving as a new file: Yes resets the
        /// flag and clicks BtnTest, No shows the open dialog. changemodel2 runs on every path,
        /// including a cancelled dialog.
        /// </summary>
        private void metroButton4_Click(object sender, EventArgs e)
        {
            label1.Text ="";


            


            if (label2.Text != "default")
            {


                if (MessageBox.Show("是否另存新檔?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    label2.Text = "default";


                    BtnTest.PerformClick();

                }
                else
                {
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                       

                        // Numbers the row headers from 1, so grid row i shows header i+1.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            DataGridViewRowHeaderCell headerCell = dataGridView1.Rows[i].HeaderCell;
                            headerCell.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = headerCell;
                        }

                        // After the dialog, key 1 is shown through getdata2 and its tile is marked
                        // green.
                        getdata2(1);
                        metroTile1.Style = "Green";
                    }
                }

            }
            else {
                label2.Text = "other";
                // The flag becomes other before the dialog opens, so it stays other even when the
                // dialog is cancelled.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {

                    FileName = openFileDialog1.FileName;

                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRowHeaderCell headerCell = dataGridView1.Rows[i].HeaderCell;
                        headerCell.Value = (i + 1).ToString();
                        dataGridView1.Rows[i].HeaderCell = headerCell;
                    }


                    getdata2(1);
                    metroTile1.Style = "Green";
                }
            }
           

            changemodel2();

        }

        /// <summary>
        /// Adds MaxColumns text columns named Column1, Column2 and so on. WriteFile reads cells 0
        /// to 122, so MaxColumns must be at least 123 for writing to succeed.
        /// </summary>
        private void InitializeGrid()
        {
            for (int i = 1; i <= MaxColumns; i++)
            {
                dataGridView1.Columns.Add(String.Format("Column{0}", i),
                    String.Format("Column{0}", i));
            }
        }

        /// <summary>
        /// Empties the grid, forgets the current file name and marks the now-empty data as
        /// unmodified.
        /// </summary>
        private void ClearFile()
        {
            this.dataGridView1.Rows.Clear();
            FileName = null;
            Modified = false;
        }

        /// <summary>
        /// Shows key column, a grid row with the same number as its tile, in the editor. It calls
        /// returnTileTX first, then, except on the first call, saves the previously edited key
        /// defaultmetro through savetemp. The editor is filled only while lblT1status is empty.
        /// </summary>
        public void getdata(int column)
        {
         
            returnTileTX(column);

            if (status1 != "first")
            {
                savetemp(defaultmetro);
                // A TX format error leaves its key's number in lblT1status: that key stays the one edited.
                if (lblT1status.Text == "") defaultmetro = column;

            }
            else
            {
                // On the first call nothing is saved and defaultmetro is left unchanged; status1
                // becomes "two", so later calls take the save path.
                status1 = "two";
            }

            if (lblT1status.Text == "")
            {

               
                if (column <= 12)
                {
                    Keybtn.Enabled = true;
                    //只有1~12才開啟 多功能鍵
                    comboBox1.Enabled = true;
                    comboBox2.Enabled = true;

                }
                else
                {
                    Keybtn.Enabled = false;
                    comboBox1.Enabled = false;
                    comboBox2.Enabled = false;
                }

                // The first four characters of the binary form of cell 7 pick the baud-rate entry,
                // so a string starting 0011 selects index 2. Patterns not listed, such as 0001,
                // leave SelBaudrate as it was.
                String three_one = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0,4);



                switch (three_one.ToString())
                { 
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
                    default:
                        
                        break;

                }

                // checkBox4 starts unchecked and is set again below from cells 120 and 96.
                checkBox4.Checked = false;

                if (metroTextBox5.Text == "OK")
                {
                    metroTextBox5.Text = "";
                }



                    // Cells 116, 117 and 118 hold the TX, RX and second RX byte counts as decimal
                    // text, and these counts bound the buffer loops below. Cell 122 is a note,
                    // where "0" means no note.
                    EditNum.Text = column.ToString();
                    TXTID.Text = ReadDataGrid(column, 116);
                    RXTID.Text = ReadDataGrid(column, 117);
                    RXTID2.Text = ReadDataGrid(column, 118);
                txtnote.Text = ReadDataGrid(column, 122);

                if (txtnote.Text == "0")
                {
                    txtnote.Text = "";
                }
                

                    // Cell 119 is the key's label, with "K" meaning none; cell 121 drives
                    // metroCheckBox1, which is checked only for "1".
                    String ddd = ReadDataGrid(column, 119);
                    String vvv = ReadDataGrid(column, 121);


                    if (vvv == "1")
                    {
                        metroCheckBox1.Checked = true;
                    }
                    else {
                        metroCheckBox1.Checked =false;
                   
                    }
                    

                    // Cell 8 maps "FF" to relay entry 0 and "01" to "08" to entries 1 to 8; any
                    // other value leaves cmbrelay unchanged.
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
                        default:

                            break;

                    }
                  //多功能鍵
                    String keybtn = ReadDataGrid(column, 110);


                // Any value in cell 110 other than "FF" selects entry 1.
                if (keybtn == "FF")
                {
                    Keybtn.SelectedIndex = 0;
                }
                else
                {
                    Keybtn.SelectedIndex = 1;
                }
                  

                    String co2 = ReadDataGrid(column, 106);

                    // In cell 106, "FF", "01" and "02" pick entries 0 to 2, and every other value
                    // picks entry 3.
                    if (co2 == "FF")
                    {
                        comboBox1.SelectedIndex = 0;
                    }
                    else if (co2 == "01")
                    {
                        comboBox1.SelectedIndex = 1;
                    }
                    else if (co2 == "02")
                    {
                        comboBox1.SelectedIndex = 2;
                    }
                    else
                    {
                        comboBox1.SelectedIndex = 3;
                    }

                    int s1 = 0;
                    int s2 = 0;
                    int s3 = 0;
                    int s4 = 0;

                    // Cells 99, 77, 95 and 97 each hold a hex byte shown in decimal through
                    // delzero, with "FF" meaning empty; "0A" becomes 10 before delzero. A non-hex
                    // value throws FormatException out of getdata.
                    if (ReadDataGrid(column, 99) == "FF")
                    {
                        comboBox2.Text = "";
                    }
                    else
                    {
                        s1 = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                        comboBox2.Text= delzero(s1.ToString());

                    }

                    if (ReadDataGrid(column, 77) == "FF")
                    {
                        comboBox3.Text = "";
                    }
                    else
                    {
                        s2 = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                        comboBox3.Text=delzero( s2.ToString());
                    }
 
                    if (ReadDataGrid(column, 95) == "FF")
                    {
                        comboBox4.Text = "";
                    }
                    else
                    {
                        s3 = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                        comboBox4.Text=delzero(s3.ToString());
                    }

                    if (ReadDataGrid(column, 97) == "FF")
                    {
                        comboBox5.Text = "";
                    }
                    else
                    {
                        s4 = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                        comboBox5.Text=delzero(s4.ToString());
                    }
                    String nnnn = ReadDataGrid(column, 96);
                    // Cell 120 is parsed as decimal, not hex, and counts half seconds, so 3 is
                    // shown as 1.5s.
                    metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));



                    // A non-zero delay ticks checkBox4. A zero delay also ticks it when cell 96 is
                    // "00"; otherwise the box stays unchecked and the slider stays at 0.
                    if (metroTrackBar1.Value != 0)
                    {
                        checkBox4.Checked = true;
                        metroLabel15.Text = (Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5) + "s";
                    }
                    else if (nnnn == "00")
                    {
                        checkBox4.Checked = true;
                        metroLabel15.Text = "0s";
                    }
                    else
                    {
                        metroTrackBar1.Value = 0;
                        metroLabel15.Text = "0s";
                    }


                    // checkBox1 is ticked only when cell 10 is "03".
                    if (ReadDataGrid(column, 10) == "03")
                    {
                        checkBox1.Checked = true;
                    }
                    else
                    {
                        checkBox1.Checked = false;
                    }

                    


                    if (ddd != "K")
                    {
                        metroTextBox5.Text = ddd;
                    }
                    else
                    {
                        metroTextBox5.Text = "";
                    }
                   


                    // An empty count box counts as 0; non-numeric text throws FormatException
                    // here, before the try below.
                    int TXPr1 = 0;
                    

                    if (TXTID.Text != "") {
                        TXPr1 = Convert.ToInt32(TXTID.Text);
                    }
                    
                    int TXPr2 = 0;
                    
                    
                    if (RXTID.Text != "")
                    {
                        TXPr2 = Convert.ToInt32(RXTID.Text);
                    }
                    
                    int TXPr3 = 0;
                    if (RXTID2.Text != "")
                    {
                        TXPr3 = Convert.ToInt32(RXTID2.Text);
                    }

                    // SelectTile is set before the buffers are read, so it changes even if reading
                    // them fails.
                    SelectTile = column;
                try
                {
                    //TX BUFFER
                    string txbuffer = "";
                if (TXTID.Text != "0")
                {
                    // TX bytes start at cell 13: mmm runs from 14 to count+13 and reads cell
                    // mmm-1, so a count of 3 joins cells 13, 14 and 15 as "xx-xx-xx".
                    for (int mmm = 14; mmm <= TXPr1 + 13; mmm++)
                    {
                            txbuffer = txbuffer + ReadDataGrid(column, mmm - 1) + "-";
                    }
                }
                    

                    //RX BUFFER
                    string rxbuffer = "";
                    if (RXTID.Text != "0")
                    {
                        // RX bytes start at cell 61 and second RX bytes at cell 79, read the same
                        // way from their own counts.
                        for (int mmm = 62; mmm <= TXPr2 + 61; mmm++)
                        {
                            rxbuffer = rxbuffer + ReadDataGrid(column, mmm - 1) + "-";
                        }
                    }
                        

                    //RX2 BUFFER
                    string rxbuffer2 = "";
                    if (RXTID2.Text != "0")
                    {
                        for (int mmm = 80; mmm <= TXPr3 + 79; mmm++)
                        {
                            rxbuffer2 = rxbuffer2 + ReadDataGrid(column, mmm - 1) + "-";
                        }
                    }
                        
                    
                    // The three boxes are set only after all loops finish, so a missing or null
                    // cell in any buffer jumps to the empty catch and leaves all three boxes with
                    // their previous text.
                    metroTextBox1.Text = (txbuffer.TrimEnd(new char[]{'-'})).ToUpper();
                    metroTextBox7.Text = (rxbuffer.TrimEnd(new char[] { '-' })).ToUpper();
                    metroTextBox8.Text = (rxbuffer2.TrimEnd(new char[] { '-' })).ToUpper();
                }
                catch {

                }
                    metroTextBox5.Focus();

                }

                // The status is cleared on every call, so a status set during this call blocks
                // only this one switch.
                lblT1status.Text = "";
            
        }
    }
}
