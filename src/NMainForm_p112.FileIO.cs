/*
 * Loads and saves a key-template table kept in dataGridView1 as CSV, labels the 42 tiles from it,
 * reads header fields from a DAD CSV, asks a serial device for its id and checks a web service for
 * a newer release. dataGridView1 is the shared state: ReadFile fills it, openFileDialog1_FileOk
 * then labels the tiles through strparser, ReadDataGrid turns a row into a space-separated hex
 * string, and WriteFile or WriteFileDAD write it back. The grid must be loaded before any of these
 * readers run. FileName holds the path of the last successful read or write.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;
using System.Net;
using System.Configuration;
using Newtonsoft.Json;

namespace TALBETO
{  
    public partial class NMainForm_p112 : MetroForm
	{
        /// <summary>
        /// Static, so every instance of the form shares one connection; metroButton10_Click
        /// replaces it each time it runs.
        /// </summary>
        public static Connect conn;
        /// <summary>
        /// Set only after a complete read by ReadFile or ReadFile2 or a complete write by WriteFile
        /// or WriteFileDAD; a failed call leaves the previous path.
        /// </summary>
        protected string FileName;
        /// <summary>
        /// Set by ReadDADFile only after the whole DAD file has been read.
        /// </summary>
        protected string DADFileName;
        /// <summary>
        /// WriteFile and WriteFileDAD clear this after a successful write.
        /// </summary>
        protected bool Modified;
		/// <summary>
		/// model, version, Title, readme, readme2 and Defurl are filled by ReadDADFile from fields
		/// 0, 1, 2, 3, 4 and 7 of each row it reads.
		/// </summary>
		public string model;
		public string version;
		public string Title;
		public string readme;
		public string readme2;
		public string Defurl;
		private Label label1;
        private OpenFileDialog openFileDialog1;
        private ComboBox SelComPort;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private MetroTile metroTile7;
        private MetroTile metroTile36;
        private MetroTile metroTile30;
        private MetroTile metroTile29;
        private MetroTile metroTile31;
        private MetroTile metroTile32;
        private MetroTile metroTile33;
        private MetroTile metroTile34;
        private MetroTile metroTile35;
        private MetroTile metroTile37;
        private MetroTile metroTile38;
        private MetroTile metroTile39;
        private MetroTile metroTile40;
        private MetroTile metroTile41;
        private MetroTile metroTile42;
        private MetroTextBox metroTextBox1;
        private MetroTile metroTile28;
        private MetroTile metroTile27;
        private MetroTile metroTile26;
        private MetroTile metroTile25;
        private MetroTile metroTile17;
        private MetroTile metroTile16;
        private MetroTile metroTile18;
        private MetroTile metroTile19;
        private MetroTile metroTile15;
        private MetroTile metroTile20;
        private MetroTile metroTile21;
        private MetroTile metroTile22;
        private MetroTile metroTile14;
        private MetroTile metroTile23;
        private MetroTile metroTile24;
        private MetroTile metroTile13;
        private MetroTile metroTile12;
        private MetroTile metroTile8;
        private MetroTile metroTile11;
        private MetroTile metroTile10;
        private MetroTile metroTile6;
        private MetroTile metroTile9;
        private MetroTile metroTile5;
        private MetroTile metroTile4;
        private MetroTile metroTile3;
        private MetroTile metroTile2;
        private MetroTile metroTile1;
        // One frame: the READ request in import0 fills 122 bytes.
        byte[] data = new byte[122];
        private SerialPort port;
        private string receiveString;
        // Acknowledge of a written block ("OK").
        private byte[] data_receiver = new byte[2];
        // Reply to the READ request: with the 6-byte prefix import0 adds it makes one 116-byte frame.
        private byte[] data_receiver1 = new byte[110];
        private string rparser;
        private string rparser2;
        private string replacestr;
        public string error_stg = "";
        private string error_tag = "ok";
        public int burn = 0;
        public int machstatus = 0;
        private int counter = 0;
        private Byte[] Buffer = new Byte[8];
        private int Rcved = 0;
        private int bit_8;
        private int bit_9;
        public int SelectTile = 0;
        public string status1 = "first";
        // Cells 0..122 of a template row; cell 122 is the note.
        private const int MaxColumns = 123;
        private char[] letters = new char[] {
            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f',
            'A', 'B', 'C', 'D', 'E', 'F', '-'
         };
        private NMainForm_p112 mainForm = null;
        private RijndaelManaged AES;
        private MD5CryptoServiceProvider MD5;

        #region 程式

        /// <summary>
        /// metroButton1_Click passes this value to savetemp.
        /// </summary>
        public int defaultmetro;

        private void metroButton9_Click(object sender, EventArgs e)
        {
        }

        //送出功能
        private void metroButton10_Click(object sender, EventArgs e)
        {
            //測試用
            conn = new Connect(SelComPort.SelectedItem.ToString(), "19200", "n", "8", "1");
            // Index 0 of the port list is skipped, so no id request is sent when the first entry
            // is selected.
            if (SelComPort.SelectedIndex != 0)
            {
                try
                {
                    // Sends the id request and then reads the reply synchronously into the text
                    // box; a failure in either call ends in the error box below.
                    conn.WriteId(SelComPort.SelectedItem.ToString());
                    string id = conn.receiveData();
                    metroTextBox1.Text = id;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.ToString(), "ERROR");
                }
            }
        }


        /// <summary>
        /// Fills the data frame and adds one row to dataGridView1 from a fixed hex text, so the
        /// grid cells hold the same two-digit hex strings that ReadDataGrid later joins back
        /// together.
        /// </summary>
        public void initialData()
        {
            //初始化數值：
            string value = "0A AA A0 17 0D F4 00 58 00 01 03 FF 0A A6 00 00 57 02 00 00 01 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 0A A6 00 00 57 02 00 00 00 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 00 00 00 FF";
            // RemoveEmptyEntries keeps doubled or trailing spaces from producing empty tokens,
            // which byte.Parse would reject.
            var arr = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] buffer = new byte[arr.Length];
            for (var i = 0; i < arr.Length; i++)
            {
                // AllowHexSpecifier parses "FF" as 255 with no "0x" prefix; the text must hold no
                // more tokens than data has room for, or this index throws.
                data[i] = byte.Parse(arr[i], NumberStyles.AllowHexSpecifier);
            }
            // The string tokens go into the grid, not the parsed bytes, so the row shows the hex
            // text as written.
            dataGridView1.Rows.Add(arr);
        }

        //TEST
        private void metroButton1_Click(object sender, EventArgs e)
        {
            string[] arr = new string[0];
            string str = metroTextBox1.Text;
            try
            {
                arr = str.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                MessageBox.Show("輸入字串格式錯誤");
                return;
            }
            // savetemp is given the tile index held in defaultmetro.
            savetemp(defaultmetro);
        }




        //檢查更新
        private void metroButton5_Click(object sender, EventArgs e)
        {
            label1.Text = "";

            try
            {              
                using (WebClient wc = new WebClient())
                {
                    var json = wc.DownloadString("https://updates.example/service.php");
                    var data = JsonConvert.DeserializeObject<JsonString>(json);
                    // A missing "version" setting makes ToString throw, which the catch below
                    // reports as a connection problem.
                    var runver = ConfigurationManager.AppSettings["version"].ToString();

                    // Both versions must be plain integers; for example a local "7" and a server
                    // "8" lead to the update prompt, equal values to the "already latest" message,
                    // and a value such as "1.2" throws FormatException into the catch.
                    if (Convert.ToInt32(runver) < Convert.ToInt32(data.version))
                    {

                        DialogResult dialogResult = MessageBox.Show("已有新版軟體是否要更新?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dialogResult == DialogResult.Yes)
                        {

                            // Opens the download link with the system's default handler and then
                            // closes the form.
                            System.Diagnostics.Process.Start("https://updates.example/GALMERIA_KeyPad_Editor.exe");
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("已是最新版本");
                    }
                }
            }
            catch {
                // Every failure in the block (download, JSON parse, version parse) reaches this
                // same message.
                MessageBox.Show("請檢查網路連線");
            }

        }


        //預設按鍵文字
        private string strparser(int row)
        {
            // Joins the row number and cell 119, then strips "-K"; for example row 3 with "K"
            // gives "3-K" and returns "3", while row 3 with "A" returns "3-A". Cell 119 must be
            // non-null or ToString throws.
            string rtn = row + "-" + (dataGridView1.Rows[row].Cells[119].Value.ToString());
            if (rtn == "K")
            {
                rtn = row.ToString();
            }
            return rtn.Replace("-K", "");
        }
        
        //開啟DAD
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            if (openFileDialog1.FileName != "")
            {

                dataGridView1.Rows.Clear();
                // A read failure stops here with the grid left as ReadFile left it and the tile
                // captions unchanged.
                if (!ReadFile(openFileDialog1.FileName, "1"))
                {
                    return;
                }
                string s = openFileDialog1.FileName;
                string ext = Path.GetExtension(s);

                // Tiles take captions from rows 1 to 42, so row 0 labels no tile; the file needs
                // at least 43 rows with cell 119 filled, otherwise the exception is not caught in
                // this handler.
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




        //WRITE SIGN===============
        private bool ReadFile(string filename, string defvalue)
        {
            try
            {
                // Clearing first means a failed read leaves only the rows added before the error.
                dataGridView1.Rows.Clear();
                List<string> readBuffer = new List<string>();
                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    while (reader.ReadRow(readBuffer))
                    {
                        string[] strbuf = readBuffer.ToArray();

                        // Each CSV row becomes one grid row, its fields filling the cells from
                        // column 0 onward.
                        dataGridView1.Rows.Add((object[])readBuffer.ToArray());
                    }
                }

                // Only reached when every row was read without an exception.
                FileName = filename;
                return true;
            }
            catch (Exception ex)
            {
                // The error text goes to label1 and the method returns false.
                label1.Text = ex.Message;
            }
            return false;
        }


        private bool ReadFile2(string filename, string defvalue)
        {
            try
            {
                // Same as ReadFile but fills dataGridView2; it also overwrites FileName on
                // success.
                dataGridView2.Rows.Clear();
                List<string> readBuffer = new List<string>();
                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    while (reader.ReadRow(readBuffer))
                    {
                        string[] strbuf = readBuffer.ToArray();

                        dataGridView2.Rows.Add((object[])readBuffer.ToArray());
                    }
                }

                FileName = filename;
                return true;
            }
            catch (Exception ex)
            {
                label1.Text = ex.Message;
            }
            return false;
        }

        private bool ReadDADFile(string filename, string defvalue)
        {
            // Any exception is swallowed and the method returns false, and the fields keep
            // whatever was read before the failure.
            try
            {
                List<string> readBuffer = new List<string>();
                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {          
                    while (reader.ReadRow(readBuffer))
                    {
                        string[] strbuf = readBuffer.ToArray();
                        // i counts fields within the row; fields 5 and 6 are read but not stored.
                        int i = 0;
                        string STRING = "";

                        foreach (var result in strbuf)
                        {
                            // Every row overwrites these fields, so the last row that has enough
                            // fields decides each value; a shorter last row leaves values from
                            // earlier rows in place.
                            if (i == 0)
                            {
                                model = result;
                            }
                            if (i == 1)
                            {
                                version = result;
                            }
                            if (i == 2)
                            {
                                Title = result;
                            }
                            if (i == 3)
                            {
                                readme = result;
                            }
                            if (i == 4)
                            {
                                readme2 = result;
                            }
                            if (i == 7)
                            {
                                Defurl = result;
                            }
                            i++;
                        }

                    }
                }

                DADFileName = filename;
                // The stored Title is passed through decrypt and the result becomes the form
                // caption.
                this.Text = decrypt(Title, "");
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        private string ReadDataGrid (int row1, int cell1)
        {
            // Throws if the row or cell index is out of range or the cell value is null.
            DataGridViewCell cell = dataGridView1.Rows[row1].Cells[cell1];
            return cell.Value.ToString();
        }

        //讀取將值填入
        private string ReadDataGrid(int rownum)
        {
            string stringbuffer = "";
            // Only cells 0 to 121 are joined, one per byte of the 122-byte frame; cell 122, the
            // note, is left out.
            for (int i = 0; i < 122; i++)
            {
                // Every cell in the range must hold a value, since ToString on a null value
                // throws.
                stringbuffer = stringbuffer + dataGridView1.Rows[rownum].Cells[i].Value.ToString() + " ";
            }
            // TrimEnd drops the space left after the last cell, giving for example "0A AA A0" for
            // three cells.
            return stringbuffer.TrimEnd().ToString();
        }

        //讀取將值填入
        private string ReadDataGridp112(int rownum)
        {
            string stringbuffer = "";
            for (int i = 0; i < 122; i++)
            {
               
                if(i > 16 || i <= 80) 
                {
                    stringbuffer = stringbuffer + dataGridView1.Rows[rownum].Cells[i].Value.ToString() + " ";
                }
                else
                {
                    stringbuffer = stringbuffer + dataGridView2.Rows[rownum].Cells[i].Value.ToString() + " ";
                }
            }
            return stringbuffer.TrimEnd().ToString();
        }

        //WRITE FILE
        private bool WriteFile(string filename)
        {
            // Cleared first so label1 only shows an error from this write.
            label1.Text = "";
            int column = 0;
            try
            {

                int i = GetMaxColumnUsed();
                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            List<String> rowBuffer = new List<string>();
                            column = 0;
                            // column <= 122 writes 123 cells per row, the MaxColumns count,
                            // including the note cell.
                            while (column <= 122)
                                rowBuffer.Add((string)row.Cells[column++].Value ?? string.Empty);
                            writer.WriteRow(rowBuffer);
                        }
                    }
                }

                FileName = filename;
                Modified = false;
                return true;
            }
            catch (Exception ex)
            {
                // column has already been advanced past the cell being read when the indexer or
                // cast throws, so the number shown is one more than the index of the failing cell.
                label1.Text = ex.Message + column;
            }
            finally { }

            return false;
        }


        //寫入DAD
        private bool WriteFileDAD(string filename)
        {
            // Writes the same 123 cells of every row of dataGridView1 as WriteFile and records the
            // path in FileName, not DADFileName.
            label1.Text = "";
            int column = 0;
            try
            {

                int i = GetMaxColumnUsed();
                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            List<String> rowBuffer = new List<string>();
                            column = 0;
                            // column <= 122 writes 123 cells per row, matching MaxColumns and
                            // including the note cell.
                            while (column <= 122)
                                rowBuffer.Add((string)row.Cells[column++].Value ?? string.Empty);
                            writer.WriteRow(rowBuffer);
                        }
                    }
                }

                FileName = filename;
                Modified = false;

                return true;
            }
            catch (Exception ex)
            {
                // As in WriteFile, the number shown is one past the cell that failed.
                label1.Text = ex.Message + column;
            }
            finally { }

            return false;
        }
        #endregion

        #region 副程式

        #region 其它副程式

        /// <summary>
        /// Returns one more than the highest cell index holding a non-null value in any real row,
        /// or 0 for an empty grid.
        /// </summary>
        private int GetMaxColumnUsed()
        {
            int MaxColumn = 0;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Scans each row from its last cell down; for example, a row whose cells 0 to
                    // 4 hold values and whose cell 5 is null gives 5.
                    int j = row.Cells.Count - 1;
                    while (j >= 0)
                    {
                        if (row.Cells[j].Value != null)
                        {
                            // Only raises MaxColumn, so a row with fewer used cells cannot lower a
                            // width already found in an earlier row.
                            if (MaxColumn < j + 1)
                                MaxColumn = j + 1;
                        }
                        else
                        {
                        }
                        j--;
                    }
                }
            }
            return MaxColumn;
        }
        #endregion

        #endregion
    }
}
