/*
 * Loads, edits and saves key templates kept as CSV rows in dataGridView1, and talks to a device
 * over a serial port and to an update service over HTTP. A file picked in openFileDialog1 is read
 * into the grid by ReadFile. Tiles 1 to 42 are labelled from rows 1 to 42 through strparser, but
 * only when the read yields at least 43 rows. WriteFile and WriteFileDAD write those rows back,
 * 123 cells each, and they share FileName with the readers as the current file. ReadDADFile
 * instead fills the model, version and title fields from a separate CSV and sets the caption.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Net;
using System.Diagnostics;
using System.Configuration;
using MetroFramework.Forms;
using System.DirectoryServices;
using Newtonsoft.Json;
using System.Security.Principal;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {   // MetroForm

        /// <summary>
        /// Static, so every instance of the form shares one connection; metroButton10_Click
        /// replaces it on each click.
        /// </summary>
        public static Connect conn;

        /// <summary>
        /// Overwritten by each successful ReadFile, ReadFile2, WriteFile and WriteFileDAD, so after
        /// ReadFile2 it names the file shown in dataGridView2.
        /// </summary>
        protected string FileName;            // Default CSV filename for this form.
        protected string DADFileName;         //for Defaul DAD Read
        /// <summary>
        /// WriteFile and WriteFileDAD set it back to false after a successful save.
        /// </summary>
        protected Boolean Modified = false;  // A flag to know when the data has been modified.
        /// <summary>
        /// Filled by ReadDADFile from columns 0 to 4 of each DAD row. With several rows, a later
        /// row overwrites each of these it reaches, and a short row leaves the earlier values in
        /// place.
        /// </summary>
        public string model;
        public string version;
        public string Title;
        public string readme;
        public string readme2;
        /// <summary>
        /// Taken from column 7 of a DAD row; columns 5 and 6 are stepped over without being stored.
        /// </summary>
        public string Defurl;


        Label label1;
        OpenFileDialog openFileDialog1;
        ComboBox SelComPort;
        DataGridView dataGridView1;
        private MetroFramework.Controls.MetroTile metroTile7;

        private MetroFramework.Controls.MetroTile metroTile36;
        private MetroFramework.Controls.MetroTile metroTile30;
        private MetroFramework.Controls.MetroTile metroTile29;
        private MetroFramework.Controls.MetroTile metroTile31;
        private MetroFramework.Controls.MetroTile metroTile32;
        private MetroFramework.Controls.MetroTile metroTile33;
        private MetroFramework.Controls.MetroTile metroTile34;
        private MetroFramework.Controls.MetroTile metroTile35;
        private MetroFramework.Controls.MetroTile metroTile37;
        private MetroFramework.Controls.MetroTile metroTile38;
        private MetroFramework.Controls.MetroTile metroTile39;
        private MetroFramework.Controls.MetroTile metroTile40;
        private MetroFramework.Controls.MetroTile metroTile41;
        private MetroFramework.Controls.MetroTile metroTile42;
        private MetroFramework.Controls.MetroTextBox metroTextBox1;
        private MetroFramework.Controls.MetroTile metroTile28;
        private MetroFramework.Controls.MetroTile metroTile27;
        private MetroFramework.Controls.MetroTile metroTile26;
        private MetroFramework.Controls.MetroTile metroTile25;
        private MetroFramework.Controls.MetroTile metroTile17;
        private MetroFramework.Controls.MetroTile metroTile16;
        private MetroFramework.Controls.MetroTile metroTile18;
        private MetroFramework.Controls.MetroTile metroTile19;
        private MetroFramework.Controls.MetroTile metroTile15;
        private MetroFramework.Controls.MetroTile metroTile20;
        private MetroFramework.Controls.MetroTile metroTile21;
        private MetroFramework.Controls.MetroTile metroTile22;
        private MetroFramework.Controls.MetroTile metroTile14;
        private MetroFramework.Controls.MetroTile metroTile23;
        private MetroFramework.Controls.MetroTile metroTile24;
        private MetroFramework.Controls.MetroTile metroTile13;
        private MetroFramework.Controls.MetroTile metroTile12;
        private MetroFramework.Controls.MetroTile metroTile8;
        private MetroFramework.Controls.MetroTile metroTile11;
        private MetroFramework.Controls.MetroTile metroTile10;

        private MetroFramework.Controls.MetroTile metroTile6;
        private MetroFramework.Controls.MetroTile metroTile9;
        private MetroFramework.Controls.MetroTile metroTile5;
        private MetroFramework.Controls.MetroTile metroTile4;
        private MetroFramework.Controls.MetroTile metroTile3;
        private MetroFramework.Controls.MetroTile metroTile2;
        private MetroFramework.Controls.MetroTile metroTile1;
        private DataGridView dataGridView2;

        // One frame: the READ request and every block import0 sends are 255 bytes.
        byte[] data = new byte[255];
        public int defaultmetro;
        private System.IO.Ports.SerialPort port;
        private string receiveString;
        // Acknowledge of a written block ("OK").
        private byte[] data_receiver = new byte[2];
        // Reply to the READ request: with the 6-byte prefix import0 adds it makes the 116 bytes block 64 sends.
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
        // "1" once a key's edits went into the grid and the file is not saved.
        public string savestatus;
        // Cells 0..122 of a template row; cell 122 is the note.
        private const int MaxColumns = 123;
        /// <summary>
        /// Hex digits in both cases plus the '-' separator, the characters of a dash-separated hex
        /// string such as the one metroButton1_Click splits from metroTextBox1.
        /// </summary>
        private char[] letters = new char[] {
            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f',
            'A', 'B', 'C', 'D', 'E', 'F', '-'
         };
        private NMainForm_9821 mainForm = null;
        private System.Security.Cryptography.RijndaelManaged AES;
        private System.Security.Cryptography.MD5CryptoServiceProvider MD5;

        private void metroButton9_Click(object sender, EventArgs e)
        {



        }

        /// <summary>
        /// Opens a Connect on the selected port with its settings passed as text (19200, n, 8, 1).
        /// Unless the first list entry is selected, it then sends the port name through WriteId and
        /// shows the reply from receiveData in metroTextBox1.
        /// </summary>
        private void metroButton10_Click(object sender, EventArgs e)
        {

            // The connection is created before the index check, so choosing entry 0 still replaces
            // the shared conn even though nothing is sent.
            conn = new Connect(SelComPort.SelectedItem.ToString(), "19200", "n", "8", "1");
            if (SelComPort.SelectedIndex != 0)           //-----Send UN
            {
                try
                {

                    conn.WriteId(SelComPort.SelectedItem.ToString());
                    string vdata = conn.receiveData();
                    metroTextBox1.Text = vdata;
                }
                catch (Exception x)
                {
                    // Any failure of the write or the read ends here with the full exception text,
                    // and metroTextBox1 keeps its earlier contents.
                    MessageBox.Show("Error: " + x.ToString(), "ERROR");
                }
            }
        }

        /// <summary>
        /// Turns the space-separated hex string into bytes in the shared data frame, and also adds
        /// its tokens, still as text, as one new row of dataGridView1.
        /// </summary>
        public void initialData()
        {

            string s2 = "0A AA A0 17 0D F4 00 58 00 01 03 FF 0A A6 00 00 57 02 00 00 01 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 0A A6 00 00 57 02 00 00 00 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 00 00 00 FF";

            // RemoveEmptyEntries makes repeated spaces harmless, so each token is one hex byte.
            string[] s3 = s2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);//【確定回應資料
            byte[] buf = new byte[s3.Length];
            // data holds 255 bytes, so the string may hold at most 255 tokens; bytes past the last
            // token keep their earlier values.
            for (int i = 0; i < s3.Length; i++)
            {
                // AllowHexSpecifier reads the token without a 0x prefix, so "0A" becomes 10 and
                // "FF" becomes 255.
                data[i] = byte.Parse(s3[i], System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            dataGridView1.Rows.Add(s3);

        }

        /// <summary>
        /// If splitting the text box on '-' throws, a format error is shown and nothing is saved;
        /// otherwise savetemp runs with defaultmetro.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            string[] vdatabuf = new string[0];
            string vdata = metroTextBox1.Text;
            try
            {
                 vdatabuf = vdata.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                MessageBox.Show("輸入字串格式錯誤");
                return;
            }
            
            savetemp(defaultmetro);
        }

   

        /// <summary>
        /// Fetches the update service's JSON and compares its version with the version app setting
        /// as integers. When the server version is newer, it offers to open the installer link and
        /// then closes the form.
        /// </summary>
        private void metroButton5_Click(object sender, EventArgs e)
        {
            label1.Text = "";

            try
            {
                using (WebClient client = new WebClient())
                {
                    string json = client.DownloadString("http://updates.example/service.php");
                    JsonString responseBody = JsonConvert.DeserializeObject<JsonString>(json);
                    // This local hides the version field that ReadDADFile fills, so the check uses
                    // only the app setting.
                    string version = ConfigurationManager.AppSettings["version"].ToString();
                    // Both sides must parse as whole numbers: setting "12" against server "13"
                    // brings up the prompt, while "13" against "13" shows the up-to-date message.
                    if (Convert.ToInt32(version) < Convert.ToInt32(responseBody.version))
                    {
                        DialogResult dr = MessageBox.Show("已有新版軟體是否要更新?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dr == DialogResult.Yes)
                        {
                            // Process.Start with a URL hands it to the shell's default handler,
                            // and the form closes right after without waiting for the download.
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
                // The bare catch reports every failure as a network problem, including a missing
                // setting, a non-numeric version or unreadable JSON.
                MessageBox.Show("請檢查網路連線");
            }
        }

        /// <summary>
        /// Builds a tile label from the row number and cell 119 of that row, then deletes every
        /// "-K": row 5 holding "K" gives "5-K" and then "5", while row 5 holding "F1" stays "5-F1".
        /// The cell must hold a value, since ToString is called on it.
        /// </summary>
        private string strparser(int row)
        {
            string keyvalue = row + "-" + dataGridView1.Rows[row].Cells[119].Value.ToString();
            if (keyvalue == "K") { keyvalue = row.ToString(); }
            return keyvalue.Replace("-K", "");
        }

        /// <summary>
        /// Reloads the grid from the chosen file, and labels the 42 tiles only when the read worked
        /// and left at least 43 real rows.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (openFileDialog1.FileName != "")
            {
                
                dataGridView1.Rows.Clear();
               
                // The placeholder row for new entries is not counted, so rows 0 to 42 must all
                // come from the file; row 0 labels no tile.
                if (!ReadFile(openFileDialog1.FileName, "1") ||
                    dataGridView1.Rows.Count - (dataGridView1.AllowUserToAddRows ? 1 : 0) < 43) return;
                string path = openFileDialog1.FileName;
                string ext = Path.GetExtension(path);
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
        /// Clears dataGridView1 and adds one grid row per CSV row, in file order. The same list t
        /// is handed to ReadRow for every row and copied with ToArray before the grid gets it.
        /// </summary>
        private bool ReadFile(string filename, string defvalue)
        //讀取CVS檔案格式
        {
            try
            {
                dataGridView1.Rows.Clear();
                List<string> t = new List<string>();

                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {

                    while (reader.ReadRow(t))
                    {
                        string[] words = t.ToArray();
                        dataGridView1.Rows.Add(t.ToArray()); //列增加

                    }
                }
                FileName = filename;
                return true;
            }
            catch (Exception ex)
            {
                // On failure the grid keeps the rows added before the error, FileName keeps its
                // old value and the message goes to label1.
                label1.Text = ex.Message;

            }
            return false;

        }

        /// <summary>
        /// Reads the same way as ReadFile but into dataGridView2; it also sets FileName, which then
        /// names this second file.
        /// </summary>
        private bool ReadFile2(string filename, string defvalue)
        //讀取CVS檔案格式
        {
            try
            {
                dataGridView2.Rows.Clear();
                List<string> t = new List<string>();

                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {

                    while (reader.ReadRow(t))
                    {
                        string[] words = t.ToArray();
                        dataGridView2.Rows.Add(t.ToArray()); //列增加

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

        /// <summary>
        /// Reads the DAD CSV into the descriptive fields by column position, then sets the form
        /// caption to decrypt(Title, "").
        /// </summary>
        private bool ReadDADFile(string filename, string defvalue)
        //讀取DAD檔案格式
        {

            try
            {

                List<string> t = new List<string>();
                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {

                    while (reader.ReadRow(t))
                    {
                        string[] words = t.ToArray();
                        int m = 0;
                        string n = "";
                        // m counts columns within the current row and restarts at 0 for each row.
                        foreach (string s in words)
                        {
                            if (m == 0) { model = s; }
                            if (m == 1) { version = s; }
                            if (m == 2) { Title = s; }
                            if (m == 3) { readme = s; }
                            if (m == 4) { readme2 = s; }
                            if (m == 7) { Defurl = s; }


                            m++;
                        }
                    }
                }
                // DADFileName is set before decrypt runs, so if decrypt throws, the fields and
                // DADFileName are already updated while the method returns false.
                DADFileName = filename;
                this.Text = decrypt(Title, "");
                return true;
            }
            catch (Exception)
            {

            }
            // Reached after any exception, which is swallowed without a message, unlike ReadFile,
            // which writes it to label1.
            return false;

        }

        /// <summary>
        /// Returns the cell's text, or "" when the row or cell index is out of range or the cell
        /// has no value.
        /// </summary>
        private string ReadDataGrid(int row1, int cell1)
        {
            DataGridViewCell cell = null;
            string vdata;

            try
            {

                cell = dataGridView1.Rows[row1].Cells[0];
                cell = dataGridView1.Rows[row1].Cells[cell1];
                vdata = cell.Value.ToString();
            }
            catch { return ""; }
            return vdata;

        }

        /// <summary>
        /// Joins cells 0 to 121 of a row with single spaces, leaving out cell 122, the note. There
        /// is no try here, so an empty cell throws to the caller.
        /// </summary>
        private string ReadDataGrid(int rownum)
        {
            string vdata = "";
            for (int i = 0; i < 122; i++)
            {
                vdata = vdata + dataGridView1.Rows[rownum].Cells[i].Value.ToString() + " ";
            }
            // TrimEnd drops the space added after the last cell, giving for example "0A AA A0" for
            // three cells.
            return vdata.TrimEnd().ToString();
        }
        /// <summary>
        /// Joins 122 cells of the row with single spaces, in the same form as ReadDataGrid(int).
        /// </summary>
        private string ReadDataGridp112(int rownum)
        {
            string vdata = "";
            for (int i = 0; i < 122; i++)
            {
                if (i > 16 || i <= 80)
                {vdata = vdata + dataGridView1.Rows[rownum].Cells[i].Value.ToString() + " ";
                }
                else
                {
                    vdata = vdata + dataGridView2.Rows[rownum].Cells[i].Value.ToString() + " ";
                }
             
            }
            return vdata.TrimEnd().ToString();
        }

        /// <summary>
        /// Writes each real row of dataGridView1 as a CSV line of exactly 123 cells, 0 to 122, then
        /// records the file and clears Modified.
        /// </summary>
        private bool WriteFile(string filename)
        {
            label1.Text = "";
            int temp = 0;

            try
            {
                int nColumn = GetMaxColumnUsed();


                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            List<string> cells = new List<string>();
                            // A null cell is written as an empty field; any non-string value makes
                            // the cast throw.
                            for (temp = 0; temp <= 122; temp++) cells.Add((string)row.Cells[temp].Value ?? string.Empty);
                            writer.WriteRow(cells);
                        }
                    }
                }



                FileName = filename;
                Modified = false;
                return true;

            }
            catch (Exception ex)
            {
                // temp is appended so the message shows the cell index reached: with a 110-column
                // grid, Cells[110] throws and the message ends in 110.
                label1.Text = ex.Message + temp;

            }

            finally
            {

            }


            return false;
        }

        /// <summary>
        /// Writes the same 123-cell rows as WriteFile, likewise sets FileName rather than
        /// DADFileName, and clears Modified.
        /// </summary>
        private bool WriteFileDAD(string filename)
        {
            label1.Text = "";
            int temp = 0;
            try
            {
                int nColumn = GetMaxColumnUsed();


                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            List<string> cells = new List<string>();
                            for (temp = 0; temp <= 122; temp++) cells.Add((string)row.Cells[temp].Value ?? string.Empty);
                            writer.WriteRow(cells);
                        }
                    }
                }


                FileName = filename;
                Modified = false;
                return true;

            }
            catch (Exception ex)
            {
                label1.Text = ex.Message + temp;

            }

            finally
            {

            }


            return false;
        }


        /// <summary>
        /// Returns one past the highest index of any non-null cell across the real rows. A row
        /// whose last value is at index 4 counts 5 and one at index 9 counts 10, so the result is
        /// 10; an empty grid gives 0.
        /// </summary>
        private int GetMaxColumnUsed()
        {
            int nColumn = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Scanning from the last cell backward lets the first non-null hit settle the
                    // row, and break moves on to the next row.
                    for (int ncellCnt = row.Cells.Count - 1; ncellCnt >= 0; ncellCnt--)
                    {
                        if (row.Cells[ncellCnt].Value != null)
                        {
                            if (nColumn < ncellCnt + 1) nColumn = ncellCnt + 1;
                            break;
                        }
                    }
                }
            }
            return nColumn;
        }


    }

}
