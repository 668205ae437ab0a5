/*
 * A WinForms Metro form that sets up serial-port options, a data grid loaded from a template file,
 * and a bank of tiles and combo boxes. The parameterless constructor does all of the setup. It
 * fills the option lists and probes which COM ports can be opened. It then copies Template.DAT to
 * Template_1.DAT and reads that copy into the grid, and wires the control events. Controls get
 * their first selections before most handlers are attached, so those selections do not run the
 * handlers; metroComboBox1 and the tiles styled after getdata(1) are the exceptions. OnShown then
 * drops the always-on-top state the constructor set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using TALBETO.Properties;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TALBETO
{
    public partial class Multi_9821 : MetroForm
    {
        /// <summary>
        /// These serial settings and the connection are static, so every instance of this form, and
        /// any code using the class name, shares one copy.
        /// </summary>
        public static string getCOMPORT;
        public static string getID;
        public static Connect conn;
        /// <summary>
        /// The constructor reassigns this for each port it probes. Afterwards it holds the last
        /// port tried, closed, or stays null if no port names were found.
        /// </summary>
        private SerialPort port;
        public static string getBaudrate;
        public static string getsParity;
        public static string getDatabits;
        public static string getStop;
        private string receiveString;
        /// <summary>
        /// Fixed-size buffers: 0x71 is 113 bytes and 0x74 is 116 bytes. Their lengths are set here
        /// and never resized in this code.
        /// </summary>
        private byte[] data0 = new byte[0x71];
        private byte[] data_receiver0 = new byte[12];
        private byte[] data = new byte[0x74];
        private byte[] data_receiver = new byte[2];
        private byte[] data_receiver1 = new byte[20];
        private byte[] data3 = new byte[0x74];
        private byte[] data_receiver3 = new byte[20];
        private byte[] data2 = new byte[10];
        private byte[] data_receiver2 = new byte[10];
        public int SelectTile = 0;
        public string status1 = "first";
        public int defaultmetro = 1;
        public string ABC = "qq";
        public string error_stg = "";
        public int burn = 0;
        public int machstatus = 0;
        public int count0 = 0;
        private int counter = 0;
        // Cells 0..122 of a template row, as Template.DAT and the other forms' files hold them.
        private const int MaxColumns = 0x7b;
        protected string FileName;
        private MetroButton BtnTest;
        private MetroButton metroButton3;
        private Label trackval2;
        private Label trackval1;
        private ComboBox comboBox5;
        private ComboBox comboBox4;
        private ComboBox comboBox3;
        private ComboBox comboBox1;
        private ComboBox Keybtn;
        private MetroLabel metroLabel27;
        private MetroLabel metroLabel26;
        private MetroLabel metroLabel18;
        private MetroLabel metroLabel16;
        private MetroButton metroButton8;
        private CheckBox checkBox4;
        private MetroLabel metroLabel13;
        private MetroUserControl metroUserControl9;
        private MetroLabel metroLabel4;
        private MetroTile metroTile7;
        private Label label2;
        private MetroLabel metroCopyBtn;
        private MetroTextBox RXTID2;
        private MetroTextBox metroTextBox8;
        private MetroLabel metroLabel6;
        private MetroButton metroButton1;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel1;
        private MetroTile metroTile36;
        private MetroButton metroButton4;
        private MetroTile metroTile29;
        private MetroTile metroTile31;
        private MetroLabel metroLabel2;
        private MetroTile metroTile30;
        private MetroTile metroTile32;
        private MetroLabel metroLabel23;
        private ComboBox cmbrelay;
        private MetroLabel metroLabel31;
        private MetroTile metroTile33;
        private MetroTile metroTile34;
        private MetroTile metroTile35;
        private MetroTile metroTile37;
        private MetroTile metroTile38;
        private MetroLabel metroLabel19;
        private MetroTile metroTile39;
        private MetroTile metroTile40;
        private MetroTile metroTile41;
        private MetroTile metroTile42;
        private MetroComboBox cmbread;
        private MetroLabel metroLabel12;
        private MetroLabel metroLabel21;
        private MetroLabel metroLabel20;
        private MetroComboBox cmbshut;
        private SaveFileDialog saveFileDialog1;
        private MetroLabel metroLabel22;
        private MetroTextBox metroTextBox7;
        private MetroLabel metroLabel8;
        private MetroTextBox RXTID;
        private MetroTextBox metroTextBox1;
        private MetroLabel metroLabel7;
        private MetroTextBox TXTID;
        private MetroTile metroTile27;
        private MetroTile metroTile26;
        private MetroTile metroTile25;
        private MetroTile metroTile17;
        private MetroTile metroTile16;
        private MetroTile metroTile18;
        private MetroLabel metroLabel9;
        private ComboBox comboBox2;
        private MetroComboBox metroComboBox1;
        private MetroComboBox metroComboBox2;
        private TrackBar metroTrackBar1;
        private Label lblpanel;
        private ComboBox comboBox_Action;
        private MetroTile metroTile28;
        private Label metroLabel15;
        private Label label1;
        private MetroTile metroTile19;
        private MetroTile metroTile15;
        private MetroTile metroTile20;
        private MetroTile metroTile21;
        private MetroTile metroTile22;
        private MetroTile metroTile14;
        private MetroTile metroTile23;
        private MetroTile metroTile24;
        private MetroTile metroTile13;
        private MetroLabel metroLabel5;
        private MetroTile metroTile12;
        private MetroTile metroTile8;
        private MetroTile metroTile11;
        private MetroTile metroTile10;
        private MetroTile metroTile6;
        private MetroTile metroTile9;
        private MetroTile metroTile5;
        private MetroTile metroTile4;
        private MetroTabPage metroTabPage1;
        private MetroTile metroTile3;
        private MetroTile metroTile2;
        private MetroTile metroTile1;
        private MetroUserControl metroUserControl3;
        private MetroUserControl metroUserControl4;
        private MetroUserControl metroUserControl1;
        private MetroTabPage metroTabPage3;
        private DataGridView dataGridView1;
        private MetroButton metroButton5;
        private MetroTabPage metroTabPage4;
        private MetroLabel metroLabel25;
        private MetroLabel metroLabel11;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private MetroTextBox metroTextBox4;
        private MetroTextBox metroTextBox3;
        private MetroTextBox metroTextBox2;
        private MetroLabel metroLabel24;
        private OpenFileDialog openFileDialog1;
        private int value;
        private int bit_8;
        private int bit_9;
        /// <summary>
        /// Sixteen hex digits in lower case, six upper-case letters, and '-', for 23 characters in
        /// all.
        /// </summary>
        private char[] letters = new char[] { 
            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f', 
            'A', 'B', 'C', 'D', 'E', 'F', '-'
         };
        private MetroUserControl metroUserControl2;
        /// <summary>
        /// An eight-byte buffer paired with the Rcved count, which starts at zero.
        /// </summary>
        private Byte[] Buffer = new Byte[8];
        private int Rcved = 0;
        private string boilerplate;
        private MetroUserControl metroUserControl5;
        private Multi_9821 mainForm = null;
        private TextBox metroTextBox5;
        private MetroUserControl metroUserControl6;
        private PictureBox pictureBox1;
        private MetroTile metroTile61;
        private MetroTile metroTile62;
        private MetroTile metroTile63;
        private MetroTile metroTile64;
        private MetroTile metroTile65;
        private MetroTile metroTile66;
        private MetroTile metroTile67;
        protected bool Modified;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button button5;
        private Button button6;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lblTrack;
        private CheckBox metroCheckBox1;
        private MetroTile metroTile68;
        /// <summary>
        /// Overwrites metroTextBox1 with the fixed text "123". It needs InitializeComponent to have
        /// run first, or the text box is still null.
        /// </summary>
        public void postdata()
        {
            this.metroTextBox1.Text = "123";
        }
        private System.DirectoryServices.DirectoryEntry directoryEntry1;
        private CheckBox checkBox5;
        private CheckBox checkBox1;
        private ComboBox cmbcopy;
        private MetroLabel metroLabel17;
        private MetroTile metroTile69;
        private MetroTile metroTile70;
        private TextBox txtreceive;
        private ComboBox SelComPort;
        private ComboBox SelStop;
        private ComboBox SelsParity;
        private ComboBox selDatabits;
        private ComboBox SelBaudrate;
        private Timer timer1;
        private Button btnStop;
        private Button btnStart;
        private MetroTile CallForm1;
        private Label label3;
        private MetroButton metroButton2;
        private Label EditNum;
        private ComboBox comboModel;
        private MetroLabel metroLabel10;
        private Label lblfilename;
        private MetroLabel metroLabel14;
        private MetroLabel lblT1status;
        private MetroLabel newlblone;
        private Label importstatus;
        private MetroTile metroTile43;
        private IContainer components = null;
        /// <summary>
        /// Runs only InitializeComponent before setting the text box. None of the parameterless
        /// constructor's setup happens here: no option lists, no port probing, no template loading
        /// and no event wiring.
        /// </summary>
        public Multi_9821(string DataFromnmain)
        {
            InitializeComponent();
            this.metroTextBox1.Text = DataFromnmain;
     
        }
        public Multi_9821()
        {
            // These are set before InitializeComponent. TopMost keeps the new form above other
            // windows until OnShown clears it.
            this.AutoScaleMode = AutoScaleMode.None;
            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.InitializeComponent();
            // Collects the physical address of every Ethernet-type interface as a hex string
            // without separators. Interfaces of other types, such as wireless or loopback, are
            // skipped.
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            System.Collections.Generic.List<string> bddableMACA = new System.Collections.Generic.List<string>();
            foreach (NetworkInterface network in networkInterfaces)
            {
                if (network.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    bddableMACA.Add(network.GetPhysicalAddress().ToString());
               }
            }
            // The appkey setting must exist, since calling ToString on a missing key throws. Only
            // the setting is upper-cased, so the machine name must already be upper case to match.
            // On a match, metroButton5 and the grid are shown.
            string vv = ConfigurationManager.AppSettings["appkey"].ToString();
            if (vv.ToUpper() == Environment.MachineName)
            {
                metroButton5.Visible = true;
               dataGridView1.Visible = true;      
            }
            metroTabPage3.Text = "";
            metroTabPage4.Text = "";
            string des_Number = BinaryStringToHexString("01011000");
            // Selecting index 4 below picks "9600" from this list.
            SelBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "7200", "9600", "14400", "19200", "38400" });
                   SelsParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            selDatabits.Items.AddRange(new object[] { "8 bits", "7 bits" });
            SelStop.Items.AddRange(new object[] { "1 bit", "2 bits" });
            // The INTERRUPTION resource is the first entry, ahead of any real port names. Index 0
            // therefore selects it and not a port.
            SelComPort.Items.AddRange(new object[] { ResourcesZhtw.INTERRUPTION });               

            //找出有哪些port可以用
            foreach (string s in SerialPort.GetPortNames())
            {
                //測試該port是否能用1
                port = new SerialPort(s, 9600, Parity.None, 8, StopBits.One);
                // Each port is opened at 9600 8N1 and closed at once. A port that throws on Open,
                // for example because it is in use, is silently left out of the list.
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

            // Nine relay options; index 0, "None", is selected below and again before the tiles
            // are styled.
            cmbrelay.Items.AddRange(new object[] { "None", "1 ON", "1 OFF", "2 ON", "2 OFF", "1 ON 2 OFF", "1 OFF 2 ON", "ALL ON", "ALL OFF" });
            cmbshut.Items.AddRange(new object[] { "一次碼" });
            cmbread.Items.AddRange(new object[] { "255" });
         
            Keybtn.Items.Add(ResourcesZhtw.Keybtn1);
            Keybtn.Items.Add(ResourcesZhtw.Keybtn2);
            comboBox1.Items.Add(ResourcesZhtw.comboBox1_0);
            comboBox1.Items.Add(ResourcesZhtw.comboBox1_1);
            comboBox1.Items.Add(ResourcesZhtw.comboBox1_2);
            comboBox1.Items.Add(ResourcesZhtw.comboBox1_3);
                              
            // Indexes are set only after the items are added, since selecting in an empty list
            // throws ArgumentOutOfRangeException. SelComPort and SelBaudrate get their change
            // handlers later, so these first selections do not fire them.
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
                
            // Row headers are numbered from one, so row 0 shows "1". The header cell is the same
            // object that is assigned back.
            InitializeGrid();
            ClearFile();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRowHeaderCell headCell = dataGridView1.Rows[i].HeaderCell;
                headCell.Value = (i + 1).ToString();
                dataGridView1.Rows[i].HeaderCell = headCell;
            }
          
            // comboModel is hidden but still filled, and index 0 below selects "GALMERIA-Item".
            comboModel.Visible = false;
            comboModel.Items.Add("GALMERIA-Item");
            comboModel.Items.Add("DO-5685");
            comboModel.Items.Add("EZ-5645S");
            comboModel.Items.Add("EZ-L824F");
            comboBox_Action.Items.Add("Function");
            comboBox_Action.SelectedIndex = 0;
            // Sets checkBox2 before the template is read.
            checkBox2.Checked = true;
           
            // If the old copy can't be deleted, the error is shown and the existing copy is read
            // as it is, so the rest of the setup still runs.
            bool templateCopied = true;
            // Any old working copy is removed first.
            if (File.Exists("Template_1.DAT"))
            {
                try { File.Delete("Template_1.DAT"); }
                catch (IOException ex) { templateCopied = false; MessageBox.Show(ex.Message); }
            }

            // Overwrite is allowed. If Template.DAT itself is missing, File.Copy throws and the
            // exception leaves the constructor.
            if (templateCopied)
                File.Copy("Template.DAT", "Template_1.DAT", true);
         
            // Reads the working copy, not Template.DAT, with "0" as the second argument.
            ReadFile("Template_1.DAT", "0");
            label2.Text = "default";
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;

            metroComboBox2.Items.Add("2X4");
            metroComboBox2.Items.Add("3X3");
            // Index 1 selects "3X3". The change handler is attached afterwards, so it does not run
            // for this selection.
            metroComboBox2.SelectedIndex = 1;

            // Tiles 10 to 12 start disabled and white.
            metroTile10.Enabled = false;
            metroTile11.Enabled = false;
            metroTile12.Enabled = false;
         

            metroTile10.Style = "White";
            metroTile11.Style = "White";
            metroTile12.Style = "White";

            // Each tile gets its own click handler. The attachment comes after the first
            // selections above, so those selections ran without the handlers.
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
            // Attached before metroComboBox1's items are set, so its handler runs once during
            // construction when index 1 is selected below.
            metroComboBox2.SelectedIndexChanged += new EventHandler(metroComboBox2_SelectedIndexChanged);
            metroButton1.Click += new EventHandler(metroButton1_Click);
            metroTabPage3.Click += new EventHandler(metroTabPage3_Click);
            metroButton5.Click += new EventHandler(metroButton5_Click);
            BtnTest.Click += new EventHandler(BtnTest_Click);
            metroButton4.Click += new EventHandler(metroButton4_Click);
            metroButton3.Click += new EventHandler(metroButton3_Click);
            metroComboBox1.SelectedIndexChanged += new EventHandler(metroComboBox1_SelectedIndexChanged);
            // Attached after SelComPort already holds index 0, so choosing a port later is what
            // first runs SelCom_SelectedIndexChanged.
            SelComPort.SelectedIndexChanged += new EventHandler(SelCom_SelectedIndexChanged);
            metroTrackBar1.Scroll += new EventHandler(metroTrackBar1_Scroll);
            // Keeps displayed grid text upper case without changing the stored cell values.
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            openFileDialog1.FileOk += new CancelEventHandler(openFileDialog1_FileOk);

            // Both track labels start at "FF".
            trackval1.Text = "FF";
            trackval2.Text = "FF";
            metroComboBox1.Items.Add("8821");
            metroComboBox1.Items.Add("9821");
            // Selects "9821". Because the handler was attached earlier,
            // metroComboBox1_SelectedIndexChanged runs here, inside the constructor.
            metroComboBox1.SelectedIndex = 1;
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            cmbrelay.SelectedIndex = 0;

            // Tiles 61 to 69 are reset to white before getdata(1). Afterwards tiles 1 and 61 alone
            // are marked green.
            metroTile61.Style = "White";
            metroTile62.Style = "White";
            metroTile63.Style = "White";
            metroTile64.Style = "White";
            metroTile65.Style = "White";
            metroTile66.Style = "White";
            metroTile67.Style = "White";
            metroTile68.Style = "White";
            metroTile69.Style = "White";
            getdata(1);
            metroTile1.Style = "Green";
            metroTile61.Style = "Green";

            // A blank entry followed by "1" to "60", 61 items in all. Index 0 leaves the box
            // blank.
            cmbcopy.Items.Add("");
            for (int i = 1; i <= 60; i++)
            {
                cmbcopy.Items.Add(i.ToString());
            }
            cmbcopy.SelectedIndex = 0;
            // Attached last, so the index 4 set earlier never triggered it; only later user
            // changes do.
            SelBaudrate.SelectedIndexChanged += new EventHandler(SelBaudrate_SelectedIndexChanged);
            // FileName must be non-null by now. Removing "Template.DAT" turns a value such as
            // "C:\\data\\Template.DAT" into "C:\\data\\".
            lblfilename.Text = FileName.Replace("Template.DAT", "").ToString();
           }

        /// <summary>
        /// Focuses metroTextBox5 and runs the base handlers. Only then is TopMost cleared, so the
        /// form opens above other windows once and afterwards stacks like a normal window.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            metroTextBox5.Focus();

            // Call the base class OnShown().
            base.OnShown(e);
            // Set the form back to non topmost.
            this.TopMost = false;
        }

        /// <summary>
        /// Only the displayed text is changed. A cell holding "ab" shows "AB" but keeps "ab". Null
        /// values are left to the grid's default formatting.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                // Convert the value to uppercase only for display.
                e.Value = e.Value.ToString().ToUpper();
                // Tells the grid that the value is final, so it applies no further conversion of
                // its own.
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Casts its argument to string. A non-string argument throws InvalidCastException, and a
        /// null argument stays null.
        /// </summary>
        private void RunSample02(object o)
        {
            string obj = (string)o;
            if (obj == null)
                obj = (string)o;
          }

       
    }
}
