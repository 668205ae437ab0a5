/*
 * Hosts an editor for per-key settings, which it keeps as upper-case hex text in the cells of
 * dataGridView1, one grid row per key. The constructor fills the option lists, probes the serial
 * ports, refreshes a working copy of the template file, reads it and attaches handlers. It then
 * selects the first model so the layout code runs. BtnTest_Click converts the form's controls into
 * cell values for the row numbered SelectTile and then offers to write the grid to a file. Some
 * values, such as the serial setting in column 7 and the buzzer format in column 9, go into every
 * row from 1 to 64. metroButton10_Click calls conn.WriteId on the chosen port and puts the reply
 * into the TX ID box that the save parses.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
namespace TALBETO
{
    public partial class NMainForm_8821 : MetroForm
    {
        /// <summary>
        /// Shared by all instances of the form; metroButton10_Click replaces it with a new Connect
        /// on every click.
        /// </summary>
        public static Connect conn;
        /// <summary>
        /// Number of the key the save works on; 0 means none, and BtnTest_Click refuses to save at
        /// 0. Otherwise the number picks the tile whose text changes (1 to 42 or 61 to 69) and is
        /// also the grid row index. It must therefore stay below the grid's row count.
        /// </summary>
        public int SelectTile = 0;
        // Cells 0..122 of a template row, as Template.DAT holds them.
        private const int MaxColumns = 123;
        /// <summary>
        /// Default file name that BtnTest_Click offers in the save dialog.
        /// </summary>
        protected string FileName;
        protected bool Modified;
        private byte[] data = new byte[0x74];
        private int bit_8;
        private int bit_9;
        private int timeLeft = 0;
        private NMainForm_8821 mainForm = null;
        /// <summary>
        /// Holds the last port object the constructor probed. Each probe opens it and closes it
        /// straight away.
        /// </summary>
        private SerialPort port;

        /// <summary>
        /// Builds the editor: combo lists, the grid, the default template (Template.DAT, read from
        /// its copy Template_1.DAT), the handlers the designer leaves out, and key 1 shown.
        /// </summary>
        public NMainForm_8821()
        {
            // Must come first, because every line below uses controls this call creates.
            InitializeComponent();
            // The grid and its button stay hidden on every machine except the one named in the
            // "appkey" setting.
            string vv = ConfigurationManager.AppSettings["appkey"].ToString();
            if (vv.ToUpper() == Environment.MachineName)
            {
                metroButton5.Visible = true;
                dataGridView1.Visible = true;
            }
            metroTabPage3.Text = "";
            metroTabPage4.Text = "";
            // BtnTest_Click matches these baud texts literally against its four-bit codes, so a
            // new entry here needs a matching case there.
            SelBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "7200", "9600", "14400", "19200", "38400" });
            // The parity, data bit and stop bit texts are likewise matched word for word when
            // saving.
            SelsParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            selDatabits.Items.AddRange(new object[] { "8 bits", "7 bits" });
            SelStop.Items.AddRange(new object[] { "1 bit", "2 bits" });
            // Index 0 is the disconnect entry, not a port.
            SelComPort.Items.Add("中斷");
            // Each port that GetPortNames reports is opened and closed once at 9600, no parity, 8
            // data bits, 1 stop bit as a probe. A port that throws on opening, for example one
            // already in use, is left out of the list with no message.
            foreach (string s in SerialPort.GetPortNames())
            {
                port = new SerialPort(s, 9600, Parity.None, 8, StopBits.One);
                try
                {
                    port.Open();
                    port.Close();
                    SelComPort.Items.Add(s);
                }
                catch (Exception)
                {
                }
            }
            // The list order follows the relay codes 00 to 08 that BtnTest_Click stores, but the
            // save maps by text, not by index.
            cmbrelay.Items.AddRange(new object[] { "None", "1 ON", "1 OFF", "2 ON", "2 OFF", "1 ON 2 OFF", "1 OFF 2 ON", "ALL ON", "ALL OFF" });
            cmbshut.Items.AddRange(new object[] { "一次碼" });
            cmbread.Items.AddRange(new object[] { "255" });
            // Index 0 is stored as FF, index 1 as 01.
            Keybtn.Items.AddRange(new object[] { "None", "ON" });
            // None, 1S, 2S and 3S become FF, 01, 02 and 03 in cell 106 when saving.
            comboBox1.Items.AddRange(new object[] { "None", "1S", "2S", "3S" });
            // 9600 baud, no parity, 8 data bits, 1 stop bit.
            SelBaudrate.SelectedIndex = 4;
            SelsParity.SelectedIndex = 0;
            selDatabits.SelectedIndex = 0;
            SelStop.SelectedIndex = 0;
            SelComPort.SelectedIndex = 0;
            cmbrelay.SelectedIndex = 0;
            cmbshut.SelectedIndex = 0;
            cmbread.SelectedIndex = 0;
            Keybtn.SelectedIndex = 0;
            comboBox1.SelectedIndex = 0;
            checkBox2.Checked = true;

            // Called in this order before the template file is read below.
            InitializeGrid();
            ClearFile();
            // Starts true, so when Template_1.DAT does not exist the copy is simply made.
            bool templateCopied = true;
            if (File.Exists("Template_1.DAT"))
            {
                // Only an IOException from the delete is caught. Its message is shown, the copy is
                // skipped, and ReadFile then reads the old Template_1.DAT still on disk. Any other
                // exception, or File.Copy failing when Template.DAT is absent, propagates out of
                // the constructor.
                try { File.Delete("Template_1.DAT"); }
                catch (IOException ex) { templateCopied = false; MessageBox.Show(ex.Message); }
            }
            if (templateCopied)
                File.Copy("Template.DAT", "Template_1.DAT", true);
            ReadFile("Template_1.DAT", "0");
            // Headers are 1-based: row index i gets i + 1. BtnTest_Click addresses rows by key
            // number, so key 5's row, index 5, shows header 6.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
            label2.Text = "default";

            comboModel.Items.Add("Item");
            comboModel.Items.Add("DO-5685");
            comboModel.Items.Add("EZ-5645S");
            comboModel.Items.Add("EZ-L824F");
            // Entry 0 is the placeholder that CallForm1_Click skips.
            comboBox_Action.Items.Add("Function");
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;
            // Item i of the copy list is key i; item 0 copies nothing.
            cmbcopy.Items.Add("");
            for (int i = 1; i <= 60; i++)
            {
                cmbcopy.Items.Add(i.ToString());
            }
            cmbcopy.SelectedIndex = 0;
            // Both labels start at FF, the same text the save stores for an unset value.
            trackval1.Text = "FF";
            trackval2.Text = "FF";

            // Click handlers for tiles 1 to 42 are attached here in code. None are attached here
            // for the overlay tiles; tile 61's handler is added by the 9821 layout branch.
            metroTile1.Click += new EventHandler(metroTile1_Click);
            metroTile2.Click += new EventHandler(metroTile2_Click);
            metroTile3.Click += new EventHandler(metroTile3_Click);
            metroTile4.Click += new EventHandler(metroTile4_Click);
            metroTile5.Click += new EventHandler(metroTile5_Click);
            metroTile6.Click += new EventHandler(metroTile6_Click);
            metroTile7.Click += new EventHandler(metroTile7_Click);
            metroTile8.Click += new EventHandler(metroTile8_Click);
            metroTile9.Click += new EventHandler(metroTile9_Click);
            metroTile10.Click += new EventHandler(metroTile10_Click);
            metroTile11.Click += new EventHandler(metroTile11_Click);
            metroTile12.Click += new EventHandler(metroTile12_Click);
            metroTile13.Click += new EventHandler(metroTile13_Click);
            metroTile14.Click += new EventHandler(metroTile14_Click);
            metroTile15.Click += new EventHandler(metroTile15_Click);
            metroTile16.Click += new EventHandler(metroTile16_Click);
            metroTile17.Click += new EventHandler(metroTile17_Click);
            metroTile18.Click += new EventHandler(metroTile18_Click);
            metroTile19.Click += new EventHandler(metroTile19_Click);
            metroTile20.Click += new EventHandler(metroTile20_Click);
            metroTile21.Click += new EventHandler(metroTile21_Click);
            metroTile22.Click += new EventHandler(metroTile22_Click);
            metroTile23.Click += new EventHandler(metroTile23_Click);
            metroTile24.Click += new EventHandler(metroTile24_Click);
            metroTile25.Click += new EventHandler(metroTile25_Click);
            metroTile26.Click += new EventHandler(metroTile26_Click);
            metroTile27.Click += new EventHandler(metroTile27_Click);
            metroTile28.Click += new EventHandler(metroTile28_Click);
            metroTile29.Click += new EventHandler(metroTile29_Click);
            metroTile30.Click += new EventHandler(metroTile30_Click);
            metroTile31.Click += new EventHandler(metroTile31_Click);
            metroTile32.Click += new EventHandler(metroTile32_Click);
            metroTile33.Click += new EventHandler(metroTile33_Click);
            metroTile34.Click += new EventHandler(metroTile34_Click);
            metroTile35.Click += new EventHandler(metroTile35_Click);
            metroTile36.Click += new EventHandler(metroTile36_Click);
            metroTile37.Click += new EventHandler(metroTile37_Click);
            metroTile38.Click += new EventHandler(metroTile38_Click);
            metroTile39.Click += new EventHandler(metroTile39_Click);
            metroTile40.Click += new EventHandler(metroTile40_Click);
            metroTile41.Click += new EventHandler(metroTile41_Click);
            metroTile42.Click += new EventHandler(metroTile42_Click);
            metroTabPage1.Click += new EventHandler(metroTabPage1_Click);
            metroTabPage3.Click += new EventHandler(metroTabPage3_Click);
            // Attached before a model is selected below, so the layout code's choice of
            // arrangement reaches this handler on the very first run.
            metroComboBox2.SelectedIndexChanged += new EventHandler(metroComboBox2_SelectedIndexChanged);
            metroButton1.Click += new EventHandler(metroButton1_Click);
            metroButton5.Click += new EventHandler(metroButton5_Click);
            BtnTest.Click += new EventHandler(BtnTest_Click);
            metroButton4.Click += new EventHandler(metroButton4_Click);
            // Attached before the model items are added, so selecting index 0 a few lines below
            // runs the layout code once during construction.
            metroComboBox1.SelectedIndexChanged += new EventHandler(metroComboBox1_SelectedIndexChanged);
            metroTrackBar1.Scroll += new EventHandler(metroTrackBar1_Scroll);
            openFileDialog1.FileOk += new CancelEventHandler(openFileDialog1_FileOk);

            // 8821 in its 2X4 layout, as the designer's picture shows.
            metroComboBox1.Items.Add("8821");
            metroComboBox1.Items.Add("9821");
            metroComboBox1.SelectedIndex = 0;
            getdata(1);
            // These come after the layout handler and getdata because the layout resets tile 1 to
            // Blue and tile 61 to White. Moved any earlier, the green would be overwritten.
            metroTile1.Style = "Green";
            metroTile61.Style = "Green";
            // Attached last, so the default baud selection above does not raise it.
            SelBaudrate.SelectedIndexChanged += new EventHandler(SelBaudrate_SelectedIndexChanged);
        }
        #region 設定存檔鈕
        /// <summary>
        /// Writes the form's values for the selected key into that key's grid row and then asks
        /// where to save. Checks run in stages and any failure returns at once. Earlier stages have
        /// already changed the grid and nothing is undone, so a failed save can leave the row
        /// partly updated.
        /// </summary>
        private void BtnTest_Click(object sender, EventArgs e)//存檔
        {
            // An empty label becomes "OK", so the later tests on metroTextBox5 find text and cell
            // 119 gets written.
            if (metroTextBox5.Text == "")
            {
                metroTextBox5.Text = "OK"; 
            }
            label1.Text = "";
            if (SelectTile == 0) { label1.Text = "請選取按鈕後再儲存"; }
            else
            {
                #region MetroTile顯示
                // The tile text becomes key number, dash, label: key 5 with label OK shows "5-OK".
                // A number with no case here, such as 50, changes no tile, but the save still goes
                // on.
                switch (SelectTile)
                {
                    case 1: metroTile1.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 2: metroTile2.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 3: metroTile3.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 4: metroTile4.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 5: metroTile5.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 6: metroTile6.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 7: metroTile7.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 8: metroTile8.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 9: metroTile9.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 10: metroTile10.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 11: metroTile11.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 12: metroTile12.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 13: metroTile13.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 14: metroTile14.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 15: metroTile15.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 16: metroTile16.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 17: metroTile17.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 18: metroTile18.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 19: metroTile19.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 20: metroTile20.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 21: metroTile21.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 22: metroTile22.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 23: metroTile23.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 24: metroTile24.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 25: metroTile25.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 26: metroTile26.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 27: metroTile27.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 28: metroTile28.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 29: metroTile29.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 30: metroTile30.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 31: metroTile31.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 32: metroTile32.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 33: metroTile33.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 34: metroTile34.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 35: metroTile35.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 36: metroTile36.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 37: metroTile37.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 38: metroTile38.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 39: metroTile39.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 40: metroTile40.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 41: metroTile41.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 42: metroTile42.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 61: metroTile61.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 62: metroTile62.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 63: metroTile63.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 64: metroTile64.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 65: metroTile65.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 66: metroTile66.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 67: metroTile67.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 68: metroTile68.Text = SelectTile + "-" + metroTextBox5.Text; break;
                    case 69: metroTile69.Text = SelectTile + "-" + metroTextBox5.Text; break;
                }
                #endregion
                #region RS232參數
                string P2 = "";
                // A baud text with no case leaves P2 empty, and the joined bit string is then four
                // digits shorter.
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200": P2 = "0000"; break;
                    case "1800": P2 = "0001"; break;
                    case "2400": P2 = "0010"; break;
                    case "4800": P2 = "0011"; break;
                    case "7200": P2 = "0100"; break;
                    case "9600": P2 = "0101"; break;
                    case "14400": P2 = "0110"; break;
                    case "19200": P2 = "0111"; break;
                    case "38400": P2 = "1000"; break;
                }
                string parity = "";
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None": parity = "00"; break;
                    case "Odd": parity = "10"; break;
                    case "Even": parity = "11"; break;
                }
                string Databits = "";
                switch (selDatabits.SelectedItem.ToString())
                {
                    case "8 bits": Databits = "0"; break;
                    case "7 bits": Databits = "1"; break;
                }
                string Stopbits = "";
                switch (SelStop.SelectedItem.ToString())
                {
                    case "1 bit": Stopbits = "1"; break;
                    case "2 bits": Stopbits = "0"; break;
                }
                // Joined as baud code, stop bit, data bit and two parity bits, eight binary digits
                // in all. For example, 9600 with 1 stop bit, 8 data bits and no parity gives 0101
                // + 1 + 0 + 00 = 01011000.
                string CRS232 = P2 + Stopbits + Databits + parity;
                string CRD565 = BinaryStringToHexString(CRS232);


                // The serial setting is copied into column 7 of rows 1 to 64, every key row and
                // not just the selected one. The grid must have at least 65 rows for this loop.
                for (int i = 1; i < 65; i++)
                {
                    dataGridView1.Rows[i].Cells[7].Value = CRD565;
                }
                #endregion
                #region 開啟通訊保護
                // Cell 10 of the selected row only: 03 when checkBox1 is ticked, 00 when not.
                if (checkBox1.Checked == true)
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }

                #endregion
                #region 繼電器控制

                // FF remains only if the selected text matches no case; every entry in cmbrelay's
                // list has one.
                string Crelay = "FF";
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None": Crelay = "00"; break;
                    case "1 ON": Crelay = "01"; break;
                    case "1 OFF": Crelay = "02"; break;
                    case "2 ON": Crelay = "03"; break;
                    case "2 OFF": Crelay = "04"; break;
                    case "1 ON 2 OFF": Crelay = "05"; break;
                    case "1 OFF 2 ON": Crelay = "06"; break;
                    case "ALL ON": Crelay = "07"; break;
                    case "ALL OFF": Crelay = "08"; break;
                }
                dataGridView1.Rows[SelectTile].Cells[8].Value = Crelay.ToUpper();
                #endregion
                #region Buzzer訊號格式
                // Column 9 of every key row is set to 01 on each save, whatever it held before.
                for (int i = 1; i < 65; i++)
                {
                    dataGridView1.Rows[i].Cells[9].Value = "01";
                }
                #endregion
                #region 按鍵提示燈
                string KeyIllumination = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                dataGridView1.Rows[SelectTile].Cells[110].Value = KeyIllumination.ToUpper();
                #endregion
                #region 自定義按鍵色碼
                // The three colour boxes are stored as typed, only upper-cased, with no length or
                // hex check.
                string CkeyR = metroTextBox2.Text;
                string CkeyG = metroTextBox3.Text;
                string CkeyB = metroTextBox4.Text;
                dataGridView1.Rows[SelectTile].Cells[112].Value = CkeyR.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[113].Value = CkeyG.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[114].Value = CkeyB.ToUpper();
                #endregion
                #region 按鍵背景燈亮度 Timeout Timer
                // A track bar at 0 is stored as FF, and any other value is converted with
                // transsixteen.
                string Knob = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
                // Convert.ToString(n, 16) gives lowercase hex with no padding, e.g. 10 becomes
                // "a", so addzero is applied and the cells are upper-cased later. Non-numeric text
                // shows the format error and stops the save here. Empty text stores "FF".
                int parsed;
                if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                {
                    label1.Text = "輸入字串格式錯誤";
                    return;
                }
                // int.TryParse and Convert.ToInt32 both parse with the current culture's integer
                // rules, and TryParse also fails on values outside the Int32 range. After the
                // check above, these conversions cannot throw.
                string TimeoutTimer = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                string LEDValue = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
                string BeepFreq = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                string BeepTimer = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
                // 00 remains only when comboBox1's text is none of its four listed entries.
                string BuzzerTimer="00",CBuzzerTimer="00";
                switch (comboBox1.Text)
                {
                    case "None": BuzzerTimer = "FF"; break;
                    case "1S": BuzzerTimer = "01"; break;
                    case "2S": BuzzerTimer = "02"; break;
                    case "3S": BuzzerTimer = "03"; break;
                       
                }
                CBuzzerTimer = BuzzerTimer;

                // With checkBox4 ticked and metroLabel15 reading "0s", cell 96 gets 00 instead of
                // the brightness code.
                if (checkBox4.Checked== true && metroLabel15.Text == "0s")
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(Knob.ToUpper());
                }
                dataGridView1.Rows[SelectTile].Cells[106].Value = CBuzzerTimer.ToUpper();

                // Cells 77, 95 and 97 for the other three values are written later, inside the TX2
                // block. A return before that point leaves them as they were.
                dataGridView1.Rows[SelectTile].Cells[99].Value = TimeoutTimer.ToUpper();

                #endregion

                #region 自定義ID
                #region TX自定義ID
                string TXID = metroTextBox1.Text;
                int long1 = TXID.Length;
                int long2 = metroTextBox1.Text.Length;//總長度
                string[] Guid = new string[0];
                // Text shorter than two characters stores no ID: the count becomes 0, which is
                // later written as FF in cell 12, and cell 13 is FF.
                if (metroTextBox1.Text.Length < 2)
                    {
                        TXTID.Text = "0";
                        dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                    }
                    else if (metroTextBox1.Text.Length == 2)
                    {
                        // Exactly two characters are taken as a single ID byte and stored as
                        // typed, without upper-casing.
                        TXTID.Text="1";
                        dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                        dataGridView1.Rows[SelectTile].Cells[13].Value = metroTextBox1.Text;
                    }
                    else
                    {
                        try
                        {
                            // Longer text must be dash-separated bytes, and empty parts from
                            // doubled dashes are dropped. For example, "ab-cd-ef" gives three
                            // parts and a count of 3. Part i lands in cell 13 + i, so cells 13 to
                            // 15 get AB, CD and EF.
                            Guid = TXID.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            int lenGid = Guid.Length;
                            // Reading Guid[1] throws when there are fewer than two parts, for
                            // example "ABC" with no dash. The catch then reports a format error
                            // and stops the save.
                            string lenghtGid = Guid[1];
                            TXTID.Text = Guid.Length.ToString();
                            dataGridView1.Rows[SelectTile].Cells[12].Value = addzero(transsixteen(Guid.Length)).ToUpper();
                            // Only parts 0 to 46 have a target cell (13 to 59); any parts beyond
                            // that are skipped.
                            for (int TX=0;TX< lenGid; TX++)
                            {
                                if (TX == 0) { dataGridView1.Rows[SelectTile].Cells[13].Value = Guid[TX].ToUpper(); }
                                if (TX == 1) { dataGridView1.Rows[SelectTile].Cells[14].Value = Guid[TX].ToUpper(); }
                                if (TX == 2) { dataGridView1.Rows[SelectTile].Cells[15].Value = Guid[TX].ToUpper(); }
                                if (TX == 3) { dataGridView1.Rows[SelectTile].Cells[16].Value = Guid[TX].ToUpper(); }
                                if (TX == 4) { dataGridView1.Rows[SelectTile].Cells[17].Value = Guid[TX].ToUpper(); }
                                if (TX == 5) { dataGridView1.Rows[SelectTile].Cells[18].Value = Guid[TX].ToUpper(); }
                                if (TX == 6) { dataGridView1.Rows[SelectTile].Cells[19].Value = Guid[TX].ToUpper(); }
                                if (TX == 7) { dataGridView1.Rows[SelectTile].Cells[20].Value = Guid[TX].ToUpper(); }
                                if (TX == 8) { dataGridView1.Rows[SelectTile].Cells[21].Value = Guid[TX].ToUpper(); }
                                if (TX == 9) { dataGridView1.Rows[SelectTile].Cells[22].Value = Guid[TX].ToUpper(); }
                                if (TX == 10) { dataGridView1.Rows[SelectTile].Cells[23].Value = Guid[TX].ToUpper(); }
                                if (TX == 11) { dataGridView1.Rows[SelectTile].Cells[24].Value = Guid[TX].ToUpper(); }
                                if (TX == 12) { dataGridView1.Rows[SelectTile].Cells[25].Value = Guid[TX].ToUpper(); }
                                if (TX == 13) { dataGridView1.Rows[SelectTile].Cells[26].Value = Guid[TX].ToUpper(); }
                                if (TX == 14) { dataGridView1.Rows[SelectTile].Cells[27].Value = Guid[TX].ToUpper(); }
                                if (TX == 15) { dataGridView1.Rows[SelectTile].Cells[28].Value = Guid[TX].ToUpper(); }
                                if (TX == 16) { dataGridView1.Rows[SelectTile].Cells[29].Value = Guid[TX].ToUpper(); }
                                if (TX == 17) { dataGridView1.Rows[SelectTile].Cells[30].Value = Guid[TX].ToUpper(); }
                                if (TX == 18) { dataGridView1.Rows[SelectTile].Cells[31].Value = Guid[TX].ToUpper(); }
                                if (TX == 19) { dataGridView1.Rows[SelectTile].Cells[32].Value = Guid[TX].ToUpper(); }
                                if (TX == 20) { dataGridView1.Rows[SelectTile].Cells[33].Value = Guid[TX].ToUpper(); }
                                if (TX == 21) { dataGridView1.Rows[SelectTile].Cells[34].Value = Guid[TX].ToUpper(); }
                                if (TX == 22) { dataGridView1.Rows[SelectTile].Cells[35].Value = Guid[TX].ToUpper(); }
                                if (TX == 23) { dataGridView1.Rows[SelectTile].Cells[36].Value = Guid[TX].ToUpper(); }
                                if (TX == 24) { dataGridView1.Rows[SelectTile].Cells[37].Value = Guid[TX].ToUpper(); }
                                if (TX == 25) { dataGridView1.Rows[SelectTile].Cells[38].Value = Guid[TX].ToUpper(); }
                                if (TX == 26) { dataGridView1.Rows[SelectTile].Cells[39].Value = Guid[TX].ToUpper(); }
                                if (TX == 27) { dataGridView1.Rows[SelectTile].Cells[40].Value = Guid[TX].ToUpper(); }
                                if (TX == 28) { dataGridView1.Rows[SelectTile].Cells[41].Value = Guid[TX].ToUpper(); }
                                if (TX == 29) { dataGridView1.Rows[SelectTile].Cells[42].Value = Guid[TX].ToUpper(); }
                                if (TX == 30) { dataGridView1.Rows[SelectTile].Cells[43].Value = Guid[TX].ToUpper(); }
                                if (TX == 31) { dataGridView1.Rows[SelectTile].Cells[44].Value = Guid[TX].ToUpper(); }
                                if (TX == 32) { dataGridView1.Rows[SelectTile].Cells[45].Value = Guid[TX].ToUpper(); }
                                if (TX == 33) { dataGridView1.Rows[SelectTile].Cells[46].Value = Guid[TX].ToUpper(); }
                                if (TX == 34) { dataGridView1.Rows[SelectTile].Cells[47].Value = Guid[TX].ToUpper(); }
                                if (TX == 35) { dataGridView1.Rows[SelectTile].Cells[48].Value = Guid[TX].ToUpper(); }
                                if (TX == 36) { dataGridView1.Rows[SelectTile].Cells[49].Value = Guid[TX].ToUpper(); }
                                if (TX == 37) { dataGridView1.Rows[SelectTile].Cells[50].Value = Guid[TX].ToUpper(); }
                                if (TX == 38) { dataGridView1.Rows[SelectTile].Cells[51].Value = Guid[TX].ToUpper(); }
                                if (TX == 39) { dataGridView1.Rows[SelectTile].Cells[52].Value = Guid[TX].ToUpper(); }
                                if (TX == 40) { dataGridView1.Rows[SelectTile].Cells[53].Value = Guid[TX].ToUpper(); }
                                if (TX == 41) { dataGridView1.Rows[SelectTile].Cells[54].Value = Guid[TX].ToUpper(); }
                                if (TX == 42) { dataGridView1.Rows[SelectTile].Cells[55].Value = Guid[TX].ToUpper(); }
                                if (TX == 43) { dataGridView1.Rows[SelectTile].Cells[56].Value = Guid[TX].ToUpper(); }
                                if (TX == 44) { dataGridView1.Rows[SelectTile].Cells[57].Value = Guid[TX].ToUpper(); }
                                if (TX == 45) { dataGridView1.Rows[SelectTile].Cells[58].Value = Guid[TX].ToUpper(); }
                                if (TX == 46) { dataGridView1.Rows[SelectTile].Cells[59].Value = Guid[TX].ToUpper(); }
                            } 
                        }
                        catch
                        {
                            label1.Text = "輸入字串格式錯誤";
                            return;
                        }
                    }
                #endregion
                #region Rx自定義ID
                string ID = metroTextBox7.Text;
                string[] Guid2 = ID.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // More than 15 RX parts stops the save before any RX cell is written and moves
                // focus to the count box.
                if (Guid2.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID.Focus();
                    return;
                }
                int lenRid = Guid2.Length;
                RXTID.Text = Guid2.Length.ToString();
                try
                {
                    // RX part i goes to cell 61 + i, up to cell 75. Empty text gives zero parts
                    // and a count of 0, which is later stored as FF in cell 60.
                    for (int RX = 0; RX < lenRid ; RX++)
                    {
                        if (RX == 0) { dataGridView1.Rows[SelectTile].Cells[61].Value = Guid2[RX].ToUpper(); }
                        if (RX == 1) { dataGridView1.Rows[SelectTile].Cells[62].Value = Guid2[RX].ToUpper(); }
                        if (RX == 2) { dataGridView1.Rows[SelectTile].Cells[63].Value = Guid2[RX].ToUpper(); }
                        if (RX == 3) { dataGridView1.Rows[SelectTile].Cells[64].Value = Guid2[RX].ToUpper(); }
                        if (RX == 4) { dataGridView1.Rows[SelectTile].Cells[65].Value = Guid2[RX].ToUpper(); }
                        if (RX == 5) { dataGridView1.Rows[SelectTile].Cells[66].Value = Guid2[RX].ToUpper(); }
                        if (RX == 6) { dataGridView1.Rows[SelectTile].Cells[67].Value = Guid2[RX].ToUpper(); }
                        if (RX == 7) { dataGridView1.Rows[SelectTile].Cells[68].Value = Guid2[RX].ToUpper(); }
                        if (RX == 8) { dataGridView1.Rows[SelectTile].Cells[69].Value = Guid2[RX].ToUpper(); }
                        if (RX == 9) { dataGridView1.Rows[SelectTile].Cells[70].Value = Guid2[RX].ToUpper(); }
                        if (RX == 10) { dataGridView1.Rows[SelectTile].Cells[71].Value = Guid2[RX].ToUpper(); }
                        if (RX == 11) { dataGridView1.Rows[SelectTile].Cells[72].Value = Guid2[RX].ToUpper(); }
                        if (RX == 12) { dataGridView1.Rows[SelectTile].Cells[73].Value = Guid2[RX].ToUpper(); }
                        if (RX == 13) { dataGridView1.Rows[SelectTile].Cells[74].Value = Guid2[RX].ToUpper(); }
                        if (RX == 14) { dataGridView1.Rows[SelectTile].Cells[75].Value = Guid2[RX].ToUpper(); }
                        
                    }
                   
                    if (metroTextBox5.Text != "")
                    { dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text.ToUpper(); }
                }
                    catch
                {
                    return;
                }
                #endregion
                #region TX2
                string ID2 = metroTextBox8.Text;
                string[] Guid3 = ID2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // TX2 uses the same dash format and the same 15-part cap. Its parts land in cell
                // 79 + i, and the count goes to cell 78 further down.
                if (Guid3.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";
                    RXTID2.Focus();
                    return;
                }
                int lenRid2 = Guid3.Length;
                RXTID2.Text = Guid3.Length.ToString();
                try
                {
                    for (int RX2 = 0; RX2 < lenRid2; RX2++)
                    {
                        if (RX2 == 0) { dataGridView1.Rows[SelectTile].Cells[79].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 1) { dataGridView1.Rows[SelectTile].Cells[80].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 2) { dataGridView1.Rows[SelectTile].Cells[81].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 3) { dataGridView1.Rows[SelectTile].Cells[82].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 4) { dataGridView1.Rows[SelectTile].Cells[83].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 5) { dataGridView1.Rows[SelectTile].Cells[84].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 6) { dataGridView1.Rows[SelectTile].Cells[85].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 7) { dataGridView1.Rows[SelectTile].Cells[86].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 8) { dataGridView1.Rows[SelectTile].Cells[87].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 9) { dataGridView1.Rows[SelectTile].Cells[88].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 10) { dataGridView1.Rows[SelectTile].Cells[89].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 11) { dataGridView1.Rows[SelectTile].Cells[90].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 12) { dataGridView1.Rows[SelectTile].Cells[91].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 13) { dataGridView1.Rows[SelectTile].Cells[92].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 14) { dataGridView1.Rows[SelectTile].Cells[93].Value = Guid3[RX2].ToUpper(); }
                        if (RX2 == 15) { dataGridView1.Rows[SelectTile].Cells[94].Value = Guid3[RX2].ToUpper(); }

                    }
                    if (metroTextBox5.Text != "")
                    {
                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text.ToUpper();
                    }

                    // Cell 120 holds the raw track bar value in decimal when checkBox4 is ticked,
                    // unlike cell 96, which holds the transsixteen form.
                    if (checkBox4.Checked == true)
                    { dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString(); }
                    else
                    { dataGridView1.Rows[SelectTile].Cells[120].Value = "0"; }
                    #region 長按
                    // Cell 121 is 1 or 0, following metroCheckBox1.
                    if (metroCheckBox1.Checked == true)
                    { dataGridView1.Rows[SelectTile].Cells[121].Value = "1"; }
                    else
                    { dataGridView1.Rows[SelectTile].Cells[121].Value = "0"; }
                    #endregion
                    #region ID長度
                    // The three count texts are still decimal. They are stored in cells 116 to 118
                    // beside their converted forms in cells 12, 60 and 78. For example, a TX count
                    // of 12 puts "12" in cell 116 and transsixteen(12) in cell 12.
                    string cmb1text = TXTID.Text;
                    string cmb2text = RXTID.Text;
                    string cmb3text = RXTID2.Text;
                    #endregion

                    #region 存檔回傳，檢查需要回傳檔案
                    // This overwrites the count in cell 12 written in the TX block, using whatever
                    // TXTID holds now. When the TX text was shorter than two characters, TXTID was
                    // set to "0". A count of "0" is stored as "FF".
                    dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper();
                    // RXTID and RXTID2 were set from part counts above, so Convert.ToInt32 gets
                    // plain decimal text here, and a count of 0 becomes FF.
                    dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[116].Value = cmb1text.ToUpper();                   
                    dataGridView1.Rows[SelectTile].Cells[117].Value = cmb2text.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[118].Value = cmb3text.ToUpper();

                    // These values were computed before the ID blocks but are stored only now,
                    // after every ID check has passed.
                    dataGridView1.Rows[SelectTile].Cells[77].Value = LEDValue.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[95].Value = BeepFreq.ToUpper();
                    dataGridView1.Rows[SelectTile].Cells[97].Value = BeepTimer.ToUpper();
                    #endregion

                    
                    
                    #endregion
                }catch{ return; }

                    #region save file & showmessage
                // The dialog starts from the name in FileName; the file written is whatever path
                // is confirmed in it.
                saveFileDialog1.FileName = FileName;
                    // WriteFile runs only when the dialog is confirmed, and the completion text
                    // only when it wrote the file.
                    if (saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (WriteFile(saveFileDialog1.FileName))
                            label1.Text = "存檔完成";
                    }
                    #endregion
                #endregion
            }
        }
        #endregion
        #region 掃描我置
        private void metroButton9_Click(object sender, EventArgs e)
        {
            
        }
        #endregion
        #region 掃描ID
        /// <summary>
        /// Calls conn.WriteId with the selected port name and puts conn.receiveData's reply into
        /// metroTextBox1, the box BtnTest_Click parses as the TX ID.
        /// </summary>
        private void metroButton10_Click(object sender, EventArgs e)
        {
            // A new Connect replaces conn on each click, always with 19200, n, 8, 1 rather than
            // the values chosen in the combo boxes. It is built before the index test, so one is
            // created even when the disconnect entry is selected.
            conn = new Connect(SelComPort.SelectedItem.ToString(), "19200", "n", "8", "1");
            // Index 0 is the disconnect entry, so nothing is sent or read for it.
            if (SelComPort.SelectedIndex != 0)
            {
                try
                {
                    conn.WriteId(SelComPort.SelectedItem.ToString());
                    string msg = conn.receiveData();

                    // The reply replaces the TX ID text as it is. For the next save to accept it,
                    // it must follow the TX ID format: two characters, or dash-separated parts.
                    metroTextBox1.Text = msg;
                }
                catch (Exception ex)
                {
                    // Any exception from sending or receiving is shown in full through
                    // Exception.ToString, including its stack trace.
                    MessageBox.Show("Error: " + ex.ToString(), "ERROR");
                }
            }
        }
        #endregion


    }
}
