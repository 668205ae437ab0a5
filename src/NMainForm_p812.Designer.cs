namespace TALBETO
{
	public partial class NMainForm_p812 : global::MetroFramework.Forms.MetroForm
	{
		/// <summary>
		/// Disposes the components the designer put in its container (the timer) with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			 System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NMainForm_p812));
			 MetroFramework.Controls.MetroTabControl metroTabControl1 = new MetroFramework.Controls.MetroTabControl();
			 this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
			 this.metroTile72 = new MetroFramework.Controls.MetroTile();
			 this.metroTile71 = new MetroFramework.Controls.MetroTile();
			 this.metroTile70 = new MetroFramework.Controls.MetroTile();
			 this.listBox1 = new System.Windows.Forms.ListBox();
			 this.metroTile45 = new MetroFramework.Controls.MetroTile();
			 this.txtnote = new System.Windows.Forms.TextBox();
			 this.newlblone = new MetroFramework.Controls.MetroLabel();
			 this.lblT1status = new MetroFramework.Controls.MetroLabel();
			 this.comboModel = new System.Windows.Forms.ComboBox();
			 this.btnmodel = new MetroFramework.Controls.MetroTile();
			 this.EditNum = new System.Windows.Forms.Label();
			 this.comboBox_Action = new System.Windows.Forms.ComboBox();
			 this.metroTile69 = new MetroFramework.Controls.MetroTile();
			 this.CallForm1 = new MetroFramework.Controls.MetroTile();
			 this.metroTilecopy = new MetroFramework.Controls.MetroTile();
			 this.metroTile64 = new MetroFramework.Controls.MetroTile();
			 this.cmbcopy = new System.Windows.Forms.ComboBox();
			 this.metroTile61 = new MetroFramework.Controls.MetroTile();
			 this.checkBox1 = new System.Windows.Forms.CheckBox();
			 this.metroTile62 = new MetroFramework.Controls.MetroTile();
			 this.metroTile63 = new MetroFramework.Controls.MetroTile();
			 this.label1 = new System.Windows.Forms.Label();
			 this.lblTrack = new System.Windows.Forms.Label();
			 this.metroTile65 = new MetroFramework.Controls.MetroTile();
			 this.metroComboBox1 = new MetroFramework.Controls.MetroComboBox();
			 this.button5 = new System.Windows.Forms.Button();
			 this.metroTile66 = new MetroFramework.Controls.MetroTile();
			 this.button6 = new System.Windows.Forms.Button();
			 this.metroTile67 = new MetroFramework.Controls.MetroTile();
			 this.metroTile68 = new MetroFramework.Controls.MetroTile();
			 this.metroTextBox5 = new System.Windows.Forms.TextBox();
			 this.metroComboBox2 = new MetroFramework.Controls.MetroComboBox();
			 this.pictureBox1 = new System.Windows.Forms.PictureBox();
			 this.comboBox2 = new System.Windows.Forms.ComboBox();
			 this.metroLabel15 = new System.Windows.Forms.Label();
			 this.trackval2 = new System.Windows.Forms.Label();
			 this.trackval1 = new System.Windows.Forms.Label();
			 this.comboBox5 = new System.Windows.Forms.ComboBox();
			 this.comboBox4 = new System.Windows.Forms.ComboBox();
			 this.metroTrackBar1 = new System.Windows.Forms.TrackBar();
			 this.comboBox3 = new System.Windows.Forms.ComboBox();
			 this.Keybtn = new System.Windows.Forms.ComboBox();
			 this.cmbrelay = new System.Windows.Forms.ComboBox();
			 this.comboBox1 = new System.Windows.Forms.ComboBox();
			 this.metroButton8 = new MetroFramework.Controls.MetroButton();
			 this.checkBox4 = new System.Windows.Forms.CheckBox();
			 this.metroTile7 = new MetroFramework.Controls.MetroTile();
			 this.label2 = new System.Windows.Forms.Label();
			 this.RXTID2 = new MetroFramework.Controls.MetroTextBox();
			 this.metroTextBox8 = new MetroFramework.Controls.MetroTextBox();
			 this.metroButton1 = new MetroFramework.Controls.MetroButton();
			 this.metroTile36 = new MetroFramework.Controls.MetroTile();
			 this.metroTile30 = new MetroFramework.Controls.MetroTile();
			 this.metroTile29 = new MetroFramework.Controls.MetroTile();
			 this.metroTile31 = new MetroFramework.Controls.MetroTile();
			 this.metroTile32 = new MetroFramework.Controls.MetroTile();
			 this.metroTile33 = new MetroFramework.Controls.MetroTile();
			 this.metroTile34 = new MetroFramework.Controls.MetroTile();
			 this.metroTile35 = new MetroFramework.Controls.MetroTile();
			 this.metroTile37 = new MetroFramework.Controls.MetroTile();
			 this.metroTile38 = new MetroFramework.Controls.MetroTile();
			 this.metroTile39 = new MetroFramework.Controls.MetroTile();
			 this.metroTile40 = new MetroFramework.Controls.MetroTile();
			 this.metroTile41 = new MetroFramework.Controls.MetroTile();
			 this.metroTile42 = new MetroFramework.Controls.MetroTile();
			 this.metroTextBox7 = new MetroFramework.Controls.MetroTextBox();
			 this.RXTID = new MetroFramework.Controls.MetroTextBox();
			 this.metroTextBox1 = new MetroFramework.Controls.MetroTextBox();
			 this.TXTID = new MetroFramework.Controls.MetroTextBox();
			 this.metroTile28 = new MetroFramework.Controls.MetroTile();
			 this.metroTile27 = new MetroFramework.Controls.MetroTile();
			 this.metroTile26 = new MetroFramework.Controls.MetroTile();
			 this.metroTile25 = new MetroFramework.Controls.MetroTile();
			 this.metroTile17 = new MetroFramework.Controls.MetroTile();
			 this.metroTile16 = new MetroFramework.Controls.MetroTile();
			 this.metroTile18 = new MetroFramework.Controls.MetroTile();
			 this.metroTile19 = new MetroFramework.Controls.MetroTile();
			 this.metroTile15 = new MetroFramework.Controls.MetroTile();
			 this.metroTile20 = new MetroFramework.Controls.MetroTile();
			 this.metroTile21 = new MetroFramework.Controls.MetroTile();
			 this.metroTile22 = new MetroFramework.Controls.MetroTile();
			 this.metroTile14 = new MetroFramework.Controls.MetroTile();
			 this.metroTile23 = new MetroFramework.Controls.MetroTile();
			 this.metroTile24 = new MetroFramework.Controls.MetroTile();
			 this.metroTile13 = new MetroFramework.Controls.MetroTile();
			 this.metroTile12 = new MetroFramework.Controls.MetroTile();
			 this.metroTile8 = new MetroFramework.Controls.MetroTile();
			 this.metroTile11 = new MetroFramework.Controls.MetroTile();
			 this.metroTile10 = new MetroFramework.Controls.MetroTile();
			 this.metroTile6 = new MetroFramework.Controls.MetroTile();
			 this.metroTile9 = new MetroFramework.Controls.MetroTile();
			 this.metroTile5 = new MetroFramework.Controls.MetroTile();
			 this.metroTile4 = new MetroFramework.Controls.MetroTile();
			 this.metroTile3 = new MetroFramework.Controls.MetroTile();
			 this.metroTile2 = new MetroFramework.Controls.MetroTile();
			 this.metroTile1 = new MetroFramework.Controls.MetroTile();
			 this.metroCheckBox1 = new System.Windows.Forms.CheckBox();
			 this.BtnTest = new MetroFramework.Controls.MetroButton();
			 this.metroButton3 = new MetroFramework.Controls.MetroButton();
			 this.metroButton4 = new MetroFramework.Controls.MetroButton();
			 this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			 this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			 this.timer1 = new System.Windows.Forms.Timer(this.components);
			 this.metroButton2 = new MetroFramework.Controls.MetroButton();
			 this.SelComPort = new System.Windows.Forms.ComboBox();
			 this.SelStop = new System.Windows.Forms.ComboBox();
			 this.SelsParity = new System.Windows.Forms.ComboBox();
			 this.selDatabits = new System.Windows.Forms.ComboBox();
			 this.SelBaudrate = new System.Windows.Forms.ComboBox();
			 this.metroTile43 = new MetroFramework.Controls.MetroTile();
			 this.progressBar1 = new System.Windows.Forms.ProgressBar();
			 this.dataGridView1 = new System.Windows.Forms.DataGridView();
			 this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			 this.FileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.開啟舊檔ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.另存新檔ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.button8 = new System.Windows.Forms.Button();
			 this.button7 = new System.Windows.Forms.Button();
			 this.lblname = new System.Windows.Forms.Label();
			 this.dataGridView2 = new System.Windows.Forms.DataGridView();
			 this.progressBar2 = new System.Windows.Forms.ProgressBar();
			 this.pictureBox2 = new System.Windows.Forms.PictureBox();
			 this.metroTile44 = new MetroFramework.Controls.MetroTile();
			 this.metroButton5 = new MetroFramework.Controls.MetroButton();
			 this.metroButton10 = new MetroFramework.Controls.MetroButton();
			 this.button1 = new System.Windows.Forms.Button();
			 this.dataGridView3 = new System.Windows.Forms.DataGridView();
			 this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			 this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			 this.p112ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.x1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.x2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.x3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.x2ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x3ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.x3ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x4ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			 this.p812ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			 this.x1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x2ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x3ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x2ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x3ToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x3ToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x4ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			 this.x4ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			 metroTabControl1.SuspendLayout();
			 this.metroTabPage1.SuspendLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.metroTrackBar1)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			 this.menuStrip1.SuspendLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
			 this.SuspendLayout();
			 //metroTabControl1
			 metroTabControl1.Controls.Add(this.metroTabPage1);
			 metroTabControl1.ItemSize = new System.Drawing.Size(54, 1);
			 metroTabControl1.Location = new System.Drawing.Point(28, 99);
			 metroTabControl1.Margin = new System.Windows.Forms.Padding(2);
			 metroTabControl1.Name = "metroTabControl1";
			 metroTabControl1.SelectedIndex = 0;
			 metroTabControl1.Size = new System.Drawing.Size(848, 575);
			 metroTabControl1.TabIndex = 339;
			 //metroTabPage1
			 this.metroTabPage1.AutoScroll = true;
			 this.metroTabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			 this.metroTabPage1.Controls.Add(this.metroTile44);
			 this.metroTabPage1.Controls.Add(this.metroButton5);
			 this.metroTabPage1.Controls.Add(this.metroButton10);
			 this.metroTabPage1.Controls.Add(this.button1);
			 this.metroTabPage1.Controls.Add(this.metroTile72);
			 this.metroTabPage1.Controls.Add(this.metroTile71);
			 this.metroTabPage1.Controls.Add(this.metroTile70);
			 this.metroTabPage1.Controls.Add(this.listBox1);
			 this.metroTabPage1.Controls.Add(this.metroTile45);
			 this.metroTabPage1.Controls.Add(this.txtnote);
			 this.metroTabPage1.Controls.Add(this.newlblone);
			 this.metroTabPage1.Controls.Add(this.lblT1status);
			 this.metroTabPage1.Controls.Add(this.comboModel);
			 this.metroTabPage1.Controls.Add(this.btnmodel);
			 this.metroTabPage1.Controls.Add(this.EditNum);
			 this.metroTabPage1.Controls.Add(this.comboBox_Action);
			 this.metroTabPage1.Controls.Add(this.metroTile69);
			 this.metroTabPage1.Controls.Add(this.CallForm1);
			 this.metroTabPage1.Controls.Add(this.metroTilecopy);
			 this.metroTabPage1.Controls.Add(this.metroTile64);
			 this.metroTabPage1.Controls.Add(this.cmbcopy);
			 this.metroTabPage1.Controls.Add(this.metroTile61);
			 this.metroTabPage1.Controls.Add(this.checkBox1);
			 this.metroTabPage1.Controls.Add(this.metroTile62);
			 this.metroTabPage1.Controls.Add(this.metroTile63);
			 this.metroTabPage1.Controls.Add(this.label1);
			 this.metroTabPage1.Controls.Add(this.lblTrack);
			 this.metroTabPage1.Controls.Add(this.metroTile65);
			 this.metroTabPage1.Controls.Add(this.metroComboBox1);
			 this.metroTabPage1.Controls.Add(this.button5);
			 this.metroTabPage1.Controls.Add(this.metroTile66);
			 this.metroTabPage1.Controls.Add(this.button6);
			 this.metroTabPage1.Controls.Add(this.metroTile67);
			 this.metroTabPage1.Controls.Add(this.metroTile68);
			 this.metroTabPage1.Controls.Add(this.metroTextBox5);
			 this.metroTabPage1.Controls.Add(this.metroComboBox2);
			 this.metroTabPage1.Controls.Add(this.pictureBox2);
			 this.metroTabPage1.Controls.Add(this.pictureBox1);
			 this.metroTabPage1.Controls.Add(this.comboBox2);
			 this.metroTabPage1.Controls.Add(this.metroLabel15);
			 this.metroTabPage1.Controls.Add(this.trackval2);
			 this.metroTabPage1.Controls.Add(this.trackval1);
			 this.metroTabPage1.Controls.Add(this.comboBox5);
			 this.metroTabPage1.Controls.Add(this.comboBox4);
			 this.metroTabPage1.Controls.Add(this.metroTrackBar1);
			 this.metroTabPage1.Controls.Add(this.comboBox3);
			 this.metroTabPage1.Controls.Add(this.Keybtn);
			 this.metroTabPage1.Controls.Add(this.cmbrelay);
			 this.metroTabPage1.Controls.Add(this.comboBox1);
			 this.metroTabPage1.Controls.Add(this.metroButton8);
			 this.metroTabPage1.Controls.Add(this.checkBox4);
			 this.metroTabPage1.Controls.Add(this.metroTile7);
			 this.metroTabPage1.Controls.Add(this.label2);
			 this.metroTabPage1.Controls.Add(this.RXTID2);
			 this.metroTabPage1.Controls.Add(this.metroTextBox8);
			 this.metroTabPage1.Controls.Add(this.metroButton1);
			 this.metroTabPage1.Controls.Add(this.metroTile36);
			 this.metroTabPage1.Controls.Add(this.metroTile30);
			 this.metroTabPage1.Controls.Add(this.metroTile29);
			 this.metroTabPage1.Controls.Add(this.metroTile31);
			 this.metroTabPage1.Controls.Add(this.metroTile32);
			 this.metroTabPage1.Controls.Add(this.metroTile33);
			 this.metroTabPage1.Controls.Add(this.metroTile34);
			 this.metroTabPage1.Controls.Add(this.metroTile35);
			 this.metroTabPage1.Controls.Add(this.metroTile37);
			 this.metroTabPage1.Controls.Add(this.metroTile38);
			 this.metroTabPage1.Controls.Add(this.metroTile39);
			 this.metroTabPage1.Controls.Add(this.metroTile40);
			 this.metroTabPage1.Controls.Add(this.metroTile41);
			 this.metroTabPage1.Controls.Add(this.metroTile42);
			 this.metroTabPage1.Controls.Add(this.metroTextBox7);
			 this.metroTabPage1.Controls.Add(this.RXTID);
			 this.metroTabPage1.Controls.Add(this.metroTextBox1);
			 this.metroTabPage1.Controls.Add(this.TXTID);
			 this.metroTabPage1.Controls.Add(this.metroTile28);
			 this.metroTabPage1.Controls.Add(this.metroTile27);
			 this.metroTabPage1.Controls.Add(this.metroTile26);
			 this.metroTabPage1.Controls.Add(this.metroTile25);
			 this.metroTabPage1.Controls.Add(this.metroTile17);
			 this.metroTabPage1.Controls.Add(this.metroTile16);
			 this.metroTabPage1.Controls.Add(this.metroTile18);
			 this.metroTabPage1.Controls.Add(this.metroTile19);
			 this.metroTabPage1.Controls.Add(this.metroTile15);
			 this.metroTabPage1.Controls.Add(this.metroTile20);
			 this.metroTabPage1.Controls.Add(this.metroTile21);
			 this.metroTabPage1.Controls.Add(this.metroTile22);
			 this.metroTabPage1.Controls.Add(this.metroTile14);
			 this.metroTabPage1.Controls.Add(this.metroTile23);
			 this.metroTabPage1.Controls.Add(this.metroTile24);
			 this.metroTabPage1.Controls.Add(this.metroTile13);
			 this.metroTabPage1.Controls.Add(this.metroTile12);
			 this.metroTabPage1.Controls.Add(this.metroTile8);
			 this.metroTabPage1.Controls.Add(this.metroTile11);
			 this.metroTabPage1.Controls.Add(this.metroTile10);
			 this.metroTabPage1.Controls.Add(this.metroTile6);
			 this.metroTabPage1.Controls.Add(this.metroTile9);
			 this.metroTabPage1.Controls.Add(this.metroTile5);
			 this.metroTabPage1.Controls.Add(this.metroTile4);
			 this.metroTabPage1.Controls.Add(this.metroTile3);
			 this.metroTabPage1.Controls.Add(this.metroTile2);
			 this.metroTabPage1.Controls.Add(this.metroTile1);
			 this.metroTabPage1.HorizontalScrollbar = true;
			 this.metroTabPage1.HorizontalScrollbarBarColor = true;
			 this.metroTabPage1.HorizontalScrollbarSize = 8;
			 this.metroTabPage1.Location = new System.Drawing.Point(4, 5);
			 this.metroTabPage1.Margin = new System.Windows.Forms.Padding(2);
			 this.metroTabPage1.Name = "metroTabPage1";
			 this.metroTabPage1.Size = new System.Drawing.Size(840, 566);
			 this.metroTabPage1.TabIndex = 0;
			 this.metroTabPage1.VerticalScrollbar = true;
			 this.metroTabPage1.VerticalScrollbarBarColor = true;
			 this.metroTabPage1.VerticalScrollbarSize = 8;
			 //metroTile72
			 this.metroTile72.Location = new System.Drawing.Point(810, 83);
			 this.metroTile72.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile72.Name = "metroTile72";
			 this.metroTile72.Size = new System.Drawing.Size(26, 24);
			 this.metroTile72.Style = "White";
			 this.metroTile72.TabIndex = 258;
			 this.metroTile72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile72.Click += new System.EventHandler(this.metroTile72_Click);
			 //metroTile71
			 this.metroTile71.Location = new System.Drawing.Point(810, 52);
			 this.metroTile71.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile71.Name = "metroTile71";
			 this.metroTile71.Size = new System.Drawing.Size(26, 24);
			 this.metroTile71.Style = "White";
			 this.metroTile71.TabIndex = 257;
			 this.metroTile71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile71.Click += new System.EventHandler(this.metroTile71_Click);
			 //metroTile70
			 this.metroTile70.Location = new System.Drawing.Point(810, 21);
			 this.metroTile70.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile70.Name = "metroTile70";
			 this.metroTile70.Size = new System.Drawing.Size(26, 24);
			 this.metroTile70.Style = "White";
			 this.metroTile70.TabIndex = 256;
			 this.metroTile70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile70.Click += new System.EventHandler(this.metroTile70_Click);
			 //listBox1
			 this.listBox1.FormattingEnabled = true;
			 this.listBox1.ItemHeight = 12;
			 this.listBox1.Location = new System.Drawing.Point(275, 203);
			 this.listBox1.Name = "listBox1";
			 this.listBox1.Size = new System.Drawing.Size(26, 16);
			 this.listBox1.TabIndex = 398;
			 this.listBox1.Visible = false;
			 //metroTile45
			 this.metroTile45.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile45.Location = new System.Drawing.Point(560, 221);
			 this.metroTile45.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile45.Name = "metroTile45";
			 this.metroTile45.Size = new System.Drawing.Size(38, 22);
			 this.metroTile45.Style = "Silver";
			 this.metroTile45.TabIndex = 186;
			 this.metroTile45.Text = "確定";
			 this.metroTile45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile45.Click += new System.EventHandler(this.metroTile45_Click);
			 //txtnote
			 this.txtnote.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			 this.txtnote.Location = new System.Drawing.Point(97, 221);
			 this.txtnote.Margin = new System.Windows.Forms.Padding(2);
			 this.txtnote.Name = "txtnote";
			 this.txtnote.Size = new System.Drawing.Size(204, 22);
			 this.txtnote.TabIndex = 397;
			 //newlblone
			 this.newlblone.AutoSize = true;
			 this.newlblone.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			 this.newlblone.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.newlblone.ForeColor = System.Drawing.Color.Red;
			 this.newlblone.Location = new System.Drawing.Point(64, 336);
			 this.newlblone.Name = "newlblone";
			 this.newlblone.Size = new System.Drawing.Size(0, 0);
			 this.newlblone.TabIndex = 382;
			 //lblT1status
			 this.lblT1status.AutoSize = true;
			 this.lblT1status.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			 this.lblT1status.FontSize = MetroFramework.Drawing.MetroFontSize.ExtraTall;
			 this.lblT1status.ForeColor = System.Drawing.Color.Red;
			 this.lblT1status.Location = new System.Drawing.Point(201, 336);
			 this.lblT1status.Name = "lblT1status";
			 this.lblT1status.Size = new System.Drawing.Size(55, 25);
			 this.lblT1status.TabIndex = 381;
			 //comboModel
			 this.comboModel.FormattingEnabled = true;
			 this.comboModel.Location = new System.Drawing.Point(477, 222);
			 this.comboModel.Name = "comboModel";
			 this.comboModel.Size = new System.Drawing.Size(77, 20);
			 this.comboModel.TabIndex = 376;
			 this.comboModel.SelectedIndexChanged += new System.EventHandler(this.comboModel_SelectedIndexChanged);
			 //btnmodel
			 this.btnmodel.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.btnmodel.Location = new System.Drawing.Point(118, 34);
			 this.btnmodel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.btnmodel.Name = "btnmodel";
			 this.btnmodel.Size = new System.Drawing.Size(42, 28);
			 this.btnmodel.Style = "Silver";
			 this.btnmodel.TabIndex = 186;
			 this.btnmodel.Text = "確定";
			 this.btnmodel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.btnmodel.Click += new System.EventHandler(this.btnmodel_Click);
			 //EditNum
			 this.EditNum.AutoSize = true;
			 this.EditNum.Location = new System.Drawing.Point(15, 203);
			 this.EditNum.Name = "EditNum";
			 this.EditNum.Size = new System.Drawing.Size(0, 12);
			 this.EditNum.TabIndex = 375;
			 //comboBox_Action
			 this.comboBox_Action.Enabled = false;
			 this.comboBox_Action.FormattingEnabled = true;
			 this.comboBox_Action.Location = new System.Drawing.Point(385, 198);
			 this.comboBox_Action.Name = "comboBox_Action";
			 this.comboBox_Action.Size = new System.Drawing.Size(104, 20);
			 this.comboBox_Action.TabIndex = 221;
			 //metroTile69
			 this.metroTile69.Location = new System.Drawing.Point(747, 47);
			 this.metroTile69.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile69.Name = "metroTile69";
			 this.metroTile69.Size = new System.Drawing.Size(29, 31);
			 this.metroTile69.Style = "White";
			 this.metroTile69.TabIndex = 252;
			 this.metroTile69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile69.Click += new System.EventHandler(this.metroTile69_Click);
			 //CallForm1
			 this.CallForm1.Enabled = false;
			 this.CallForm1.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.CallForm1.Location = new System.Drawing.Point(495, 199);
			 this.CallForm1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.CallForm1.Name = "CallForm1";
			 this.CallForm1.Size = new System.Drawing.Size(42, 22);
			 this.CallForm1.Style = "Silver";
			 this.CallForm1.TabIndex = 186;
			 this.CallForm1.Text = "確定";
			 this.CallForm1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.CallForm1.Visible = false;
			 this.CallForm1.Click += new System.EventHandler(this.CallForm1_Click);
			 //metroTilecopy
			 this.metroTilecopy.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTilecopy.Location = new System.Drawing.Point(379, 220);
			 this.metroTilecopy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTilecopy.Name = "metroTilecopy";
			 this.metroTilecopy.Size = new System.Drawing.Size(38, 22);
			 this.metroTilecopy.Style = "Silver";
			 this.metroTilecopy.TabIndex = 185;
			 this.metroTilecopy.Text = "確定";
			 this.metroTilecopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTilecopy.Click += new System.EventHandler(this.metroTilecopy_Click);
			 //metroTile64
			 this.metroTile64.Location = new System.Drawing.Point(730, 92);
			 this.metroTile64.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile64.Name = "metroTile64";
			 this.metroTile64.Size = new System.Drawing.Size(38, 33);
			 this.metroTile64.Style = "Blue";
			 this.metroTile64.TabIndex = 217;
			 this.metroTile64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile64.Click += new System.EventHandler(this.metroTile64_Click);
			 //cmbcopy
			 this.cmbcopy.FormattingEnabled = true;
			 this.cmbcopy.Location = new System.Drawing.Point(330, 222);
			 this.cmbcopy.Margin = new System.Windows.Forms.Padding(2);
			 this.cmbcopy.Name = "cmbcopy";
			 this.cmbcopy.Size = new System.Drawing.Size(40, 20);
			 this.cmbcopy.TabIndex = 372;
			 this.cmbcopy.SelectedIndexChanged += new System.EventHandler(this.cmbcopy_SelectedIndexChanged);
			 //metroTile61
			 this.metroTile61.ForeColor = System.Drawing.Color.White;
			 this.metroTile61.Location = new System.Drawing.Point(686, 92);
			 this.metroTile61.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile61.Name = "metroTile61";
			 this.metroTile61.Size = new System.Drawing.Size(38, 33);
			 this.metroTile61.Style = "Blue";
			 this.metroTile61.TabIndex = 214;
			 this.metroTile61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile61.Click += new System.EventHandler(this.metroTile61_Click);
			 //checkBox1
			 this.checkBox1.AutoSize = true;
			 this.checkBox1.Location = new System.Drawing.Point(64, 356);
			 this.checkBox1.Margin = new System.Windows.Forms.Padding(2);
			 this.checkBox1.Name = "checkBox1";
			 this.checkBox1.Size = new System.Drawing.Size(15, 14);
			 this.checkBox1.TabIndex = 370;
			 this.checkBox1.UseVisualStyleBackColor = true;
			 //metroTile62
			 this.metroTile62.Location = new System.Drawing.Point(686, 134);
			 this.metroTile62.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile62.Name = "metroTile62";
			 this.metroTile62.Size = new System.Drawing.Size(38, 33);
			 this.metroTile62.Style = "Blue";
			 this.metroTile62.TabIndex = 215;
			 this.metroTile62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile62.Click += new System.EventHandler(this.metroTile62_Click);
			 //metroTile63
			 this.metroTile63.Location = new System.Drawing.Point(686, 176);
			 this.metroTile63.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile63.Name = "metroTile63";
			 this.metroTile63.Size = new System.Drawing.Size(38, 33);
			 this.metroTile63.Style = "Blue";
			 this.metroTile63.TabIndex = 216;
			 this.metroTile63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile63.Click += new System.EventHandler(this.metroTile63_Click);
			 //label1
			 this.label1.AutoSize = true;
			 this.label1.BackColor = System.Drawing.Color.White;
			 this.label1.ForeColor = System.Drawing.Color.Red;
			 this.label1.Location = new System.Drawing.Point(35, 522);
			 this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			 this.label1.Name = "label1";
			 this.label1.Size = new System.Drawing.Size(0, 12);
			 this.label1.TabIndex = 355;
			 //lblTrack
			 this.lblTrack.AutoSize = true;
			 this.lblTrack.Location = new System.Drawing.Point(72, 503);
			 this.lblTrack.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			 this.lblTrack.Name = "lblTrack";
			 this.lblTrack.Size = new System.Drawing.Size(0, 12);
			 this.lblTrack.TabIndex = 367;
			 this.lblTrack.Visible = false;
			 //metroTile65
			 this.metroTile65.Location = new System.Drawing.Point(730, 134);
			 this.metroTile65.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile65.Name = "metroTile65";
			 this.metroTile65.Size = new System.Drawing.Size(38, 33);
			 this.metroTile65.Style = "Blue";
			 this.metroTile65.TabIndex = 218;
			 this.metroTile65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile65.Click += new System.EventHandler(this.metroTile65_Click);
			 //metroComboBox1
			 this.metroComboBox1.FormattingEnabled = true;
			 this.metroComboBox1.ItemHeight = 23;
			 this.metroComboBox1.Location = new System.Drawing.Point(41, 33);
			 this.metroComboBox1.Margin = new System.Windows.Forms.Padding(2);
			 this.metroComboBox1.Name = "metroComboBox1";
			 this.metroComboBox1.Size = new System.Drawing.Size(71, 29);
			 this.metroComboBox1.TabIndex = 359;
			 //button5
			 this.button5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			 this.button5.Location = new System.Drawing.Point(46, 468);
			 this.button5.Name = "button5";
			 this.button5.Size = new System.Drawing.Size(18, 29);
			 this.button5.TabIndex = 366;
			 this.button5.Text = "«";
			 this.button5.UseVisualStyleBackColor = true;
			 this.button5.Click += new System.EventHandler(this.button5_Click);
			 //metroTile66
			 this.metroTile66.Location = new System.Drawing.Point(730, 176);
			 this.metroTile66.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile66.Name = "metroTile66";
			 this.metroTile66.Size = new System.Drawing.Size(38, 33);
			 this.metroTile66.Style = "Blue";
			 this.metroTile66.TabIndex = 219;
			 this.metroTile66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile66.Click += new System.EventHandler(this.metroTile66_Click);
			 //button6
			 this.button6.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			 this.button6.Location = new System.Drawing.Point(503, 468);
			 this.button6.Name = "button6";
			 this.button6.Size = new System.Drawing.Size(18, 29);
			 this.button6.TabIndex = 365;
			 this.button6.Text = "»";
			 this.button6.UseVisualStyleBackColor = true;
			 this.button6.Click += new System.EventHandler(this.button6_Click);
			 //metroTile67
			 this.metroTile67.Location = new System.Drawing.Point(676, 47);
			 this.metroTile67.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile67.Name = "metroTile67";
			 this.metroTile67.Size = new System.Drawing.Size(29, 31);
			 this.metroTile67.Style = "White";
			 this.metroTile67.TabIndex = 335;
			 this.metroTile67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile67.Click += new System.EventHandler(this.metroTile67_Click);
			 //metroTile68
			 this.metroTile68.Location = new System.Drawing.Point(712, 46);
			 this.metroTile68.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile68.Name = "metroTile68";
			 this.metroTile68.Size = new System.Drawing.Size(29, 32);
			 this.metroTile68.Style = "White";
			 this.metroTile68.TabIndex = 251;
			 this.metroTile68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile68.Click += new System.EventHandler(this.metroTile68_Click);
			 //metroTextBox5
			 this.metroTextBox5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			 this.metroTextBox5.Location = new System.Drawing.Point(14, 221);
			 this.metroTextBox5.Margin = new System.Windows.Forms.Padding(2);
			 this.metroTextBox5.Name = "metroTextBox5";
			 this.metroTextBox5.Size = new System.Drawing.Size(76, 22);
			 this.metroTextBox5.TabIndex = 362;
			 this.metroTextBox5.Click += new System.EventHandler(this.metroTextBox5_Click);
			 //metroComboBox2
			 this.metroComboBox2.FormattingEnabled = true;
			 this.metroComboBox2.ItemHeight = 23;
			 this.metroComboBox2.Location = new System.Drawing.Point(166, 33);
			 this.metroComboBox2.Margin = new System.Windows.Forms.Padding(2);
			 this.metroComboBox2.Name = "metroComboBox2";
			 this.metroComboBox2.Size = new System.Drawing.Size(60, 29);
			 this.metroComboBox2.TabIndex = 361;
			 //pictureBox1
			 this.pictureBox1.Enabled = false;
			 this.pictureBox1.Image = global::TALBETO.Properties.Resources.P812_2x3;
			 this.pictureBox1.Location = new System.Drawing.Point(649, 20);
			 this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
			 this.pictureBox1.Name = "pictureBox1";
			 this.pictureBox1.Size = new System.Drawing.Size(156, 262);
			 this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			 this.pictureBox1.TabIndex = 206;
			 this.pictureBox1.TabStop = false;
			 //comboBox2
			 this.comboBox2.Enabled = false;
			 this.comboBox2.FormattingEnabled = true;
			 this.comboBox2.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			 this.comboBox2.Location = new System.Drawing.Point(760, 411);
			 this.comboBox2.Margin = new System.Windows.Forms.Padding(2);
			 this.comboBox2.MaxLength = 2;
			 this.comboBox2.Name = "comboBox2";
			 this.comboBox2.Size = new System.Drawing.Size(56, 20);
			 this.comboBox2.TabIndex = 357;
			 //metroLabel15
			 this.metroLabel15.AutoSize = true;
			 this.metroLabel15.ForeColor = System.Drawing.Color.Red;
			 this.metroLabel15.Location = new System.Drawing.Point(137, 452);
			 this.metroLabel15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			 this.metroLabel15.Name = "metroLabel15";
			 this.metroLabel15.Size = new System.Drawing.Size(15, 12);
			 this.metroLabel15.TabIndex = 356;
			 this.metroLabel15.Text = "0s";
			 //trackval2
			 this.trackval2.AutoSize = true;
			 this.trackval2.Location = new System.Drawing.Point(437, 453);
			 this.trackval2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			 this.trackval2.Name = "trackval2";
			 this.trackval2.Size = new System.Drawing.Size(0, 12);
			 this.trackval2.TabIndex = 229;
			 this.trackval2.Visible = false;
			 //trackval1
			 this.trackval1.AutoSize = true;
			 this.trackval1.Location = new System.Drawing.Point(360, 453);
			 this.trackval1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			 this.trackval1.Name = "trackval1";
			 this.trackval1.Size = new System.Drawing.Size(0, 12);
			 this.trackval1.TabIndex = 228;
			 this.trackval1.Visible = false;
			 //comboBox5
			 this.comboBox5.FormattingEnabled = true;
			 this.comboBox5.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			 this.comboBox5.Location = new System.Drawing.Point(551, 471);
			 this.comboBox5.Margin = new System.Windows.Forms.Padding(2);
			 this.comboBox5.MaxLength = 2;
			 this.comboBox5.Name = "comboBox5";
			 this.comboBox5.Size = new System.Drawing.Size(53, 20);
			 this.comboBox5.TabIndex = 227;
			 this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
			 //comboBox4
			 this.comboBox4.FormattingEnabled = true;
			 this.comboBox4.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			 this.comboBox4.Location = new System.Drawing.Point(551, 411);
			 this.comboBox4.Margin = new System.Windows.Forms.Padding(2);
			 this.comboBox4.MaxLength = 2;
			 this.comboBox4.Name = "comboBox4";
			 this.comboBox4.Size = new System.Drawing.Size(53, 20);
			 this.comboBox4.TabIndex = 226;
			 this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
			 //metroTrackBar1
			 this.metroTrackBar1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			 this.metroTrackBar1.Location = new System.Drawing.Point(64, 471);
			 this.metroTrackBar1.Maximum = 254;
			 this.metroTrackBar1.Name = "metroTrackBar1";
			 this.metroTrackBar1.Size = new System.Drawing.Size(436, 45);
			 this.metroTrackBar1.TabIndex = 230;
			 //comboBox3
			 this.comboBox3.FormattingEnabled = true;
			 this.comboBox3.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			 this.comboBox3.Location = new System.Drawing.Point(551, 377);
			 this.comboBox3.Margin = new System.Windows.Forms.Padding(2);
			 this.comboBox3.MaxLength = 2;
			 this.comboBox3.Name = "comboBox3";
			 this.comboBox3.Size = new System.Drawing.Size(53, 20);
			 this.comboBox3.TabIndex = 225;
			 this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
			 //Keybtn
			 this.Keybtn.Enabled = false;
			 this.Keybtn.FormattingEnabled = true;
			 this.Keybtn.Location = new System.Drawing.Point(724, 369);
			 this.Keybtn.Margin = new System.Windows.Forms.Padding(2);
			 this.Keybtn.Name = "Keybtn";
			 this.Keybtn.Size = new System.Drawing.Size(92, 20);
			 this.Keybtn.TabIndex = 222;
			 //cmbrelay
			 this.cmbrelay.FormattingEnabled = true;
			 this.cmbrelay.Location = new System.Drawing.Point(724, 333);
			 this.cmbrelay.Margin = new System.Windows.Forms.Padding(2);
			 this.cmbrelay.Name = "cmbrelay";
			 this.cmbrelay.Size = new System.Drawing.Size(92, 20);
			 this.cmbrelay.TabIndex = 221;
			 //comboBox1
			 this.comboBox1.Enabled = false;
			 this.comboBox1.FormattingEnabled = true;
			 this.comboBox1.Location = new System.Drawing.Point(659, 412);
			 this.comboBox1.Margin = new System.Windows.Forms.Padding(2);
			 this.comboBox1.Name = "comboBox1";
			 this.comboBox1.Size = new System.Drawing.Size(56, 20);
			 this.comboBox1.TabIndex = 223;
			 //metroButton8
			 this.metroButton8.Location = new System.Drawing.Point(733, 474);
			 this.metroButton8.Margin = new System.Windows.Forms.Padding(2);
			 this.metroButton8.Name = "metroButton8";
			 this.metroButton8.Size = new System.Drawing.Size(74, 25);
			 this.metroButton8.TabIndex = 215;
			 this.metroButton8.Text = "清除";
			 this.metroButton8.Click += new System.EventHandler(this.metroButton8_Click);
			 //checkBox4
			 this.checkBox4.AutoSize = true;
			 this.checkBox4.Location = new System.Drawing.Point(117, 451);
			 this.checkBox4.Margin = new System.Windows.Forms.Padding(2);
			 this.checkBox4.Name = "checkBox4";
			 this.checkBox4.Size = new System.Drawing.Size(15, 14);
			 this.checkBox4.TabIndex = 208;
			 this.checkBox4.UseVisualStyleBackColor = true;
			 this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			 //metroTile7
			 this.metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile7.Location = new System.Drawing.Point(158, 74);
			 this.metroTile7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile7.Name = "metroTile7";
			 this.metroTile7.Size = new System.Drawing.Size(72, 26);
			 this.metroTile7.Style = "Blue";
			 this.metroTile7.TabIndex = 95;
			 this.metroTile7.Text = "7";
			 this.metroTile7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //label2
			 this.label2.AutoSize = true;
			 this.label2.ForeColor = System.Drawing.Color.Red;
			 this.label2.Location = new System.Drawing.Point(75, 41);
			 this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			 this.label2.Name = "label2";
			 this.label2.Size = new System.Drawing.Size(0, 12);
			 this.label2.TabIndex = 183;
			 this.label2.Visible = false;
			 //RXTID2
			 this.RXTID2.BackColor = System.Drawing.Color.WhiteSmoke;
			 this.RXTID2.Enabled = false;
			 this.RXTID2.FontSize = MetroFramework.Drawing.MetroFontSize.Tall;
			 this.RXTID2.Location = new System.Drawing.Point(14, 408);
			 this.RXTID2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.RXTID2.Name = "RXTID2";
			 this.RXTID2.Size = new System.Drawing.Size(46, 27);
			 this.RXTID2.TabIndex = 179;
			 this.RXTID2.UseStyleColors = true;
			 //metroTextBox8
			 this.metroTextBox8.BackColor = System.Drawing.Color.White;
			 this.metroTextBox8.FontSize = MetroFramework.Drawing.MetroFontSize.Tall;
			 this.metroTextBox8.FontWeight = MetroFramework.Drawing.MetroFontWeight.Regular;
			 this.metroTextBox8.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			 this.metroTextBox8.Location = new System.Drawing.Point(64, 407);
			 this.metroTextBox8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTextBox8.MaxLength = 44;
			 this.metroTextBox8.Multiline = true;
			 this.metroTextBox8.Name = "metroTextBox8";
			 this.metroTextBox8.Size = new System.Drawing.Size(466, 28);
			 this.metroTextBox8.TabIndex = 178;
			 this.metroTextBox8.UseStyleColors = true;
			 this.metroTextBox8.TextChanged += new System.EventHandler(this.metroTextBox8_Click);
			 //metroButton1
			 this.metroButton1.Location = new System.Drawing.Point(641, 474);
			 this.metroButton1.Margin = new System.Windows.Forms.Padding(2);
			 this.metroButton1.Name = "metroButton1";
			 this.metroButton1.Size = new System.Drawing.Size(74, 25);
			 this.metroButton1.TabIndex = 159;
			 this.metroButton1.Text = "儲存";
			 //metroTile36
			 this.metroTile36.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile36.Location = new System.Drawing.Point(459, 161);
			 this.metroTile36.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile36.Name = "metroTile36";
			 this.metroTile36.Size = new System.Drawing.Size(72, 26);
			 this.metroTile36.Style = "Blue";
			 this.metroTile36.TabIndex = 128;
			 this.metroTile36.Text = "36";
			 this.metroTile36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile30
			 this.metroTile30.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile30.Location = new System.Drawing.Point(386, 161);
			 this.metroTile30.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile30.Name = "metroTile30";
			 this.metroTile30.Size = new System.Drawing.Size(72, 26);
			 this.metroTile30.Style = "Blue";
			 this.metroTile30.TabIndex = 134;
			 this.metroTile30.Text = "30";
			 this.metroTile30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile29
			 this.metroTile29.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile29.Location = new System.Drawing.Point(386, 134);
			 this.metroTile29.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile29.Name = "metroTile29";
			 this.metroTile29.Size = new System.Drawing.Size(72, 26);
			 this.metroTile29.Style = "Blue";
			 this.metroTile29.TabIndex = 114;
			 this.metroTile29.Text = "29";
			 this.metroTile29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile31
			 this.metroTile31.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile31.Location = new System.Drawing.Point(459, 25);
			 this.metroTile31.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile31.Name = "metroTile31";
			 this.metroTile31.Size = new System.Drawing.Size(72, 26);
			 this.metroTile31.Style = "Blue";
			 this.metroTile31.TabIndex = 133;
			 this.metroTile31.Text = "31";
			 this.metroTile31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile32
			 this.metroTile32.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile32.Location = new System.Drawing.Point(459, 52);
			 this.metroTile32.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile32.Name = "metroTile32";
			 this.metroTile32.Size = new System.Drawing.Size(72, 26);
			 this.metroTile32.Style = "Blue";
			 this.metroTile32.TabIndex = 137;
			 this.metroTile32.Text = "32";
			 this.metroTile32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile33
			 this.metroTile33.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile33.Location = new System.Drawing.Point(459, 79);
			 this.metroTile33.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile33.Name = "metroTile33";
			 this.metroTile33.Size = new System.Drawing.Size(72, 26);
			 this.metroTile33.Style = "Blue";
			 this.metroTile33.TabIndex = 142;
			 this.metroTile33.Text = "33";
			 this.metroTile33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile34
			 this.metroTile34.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile34.Location = new System.Drawing.Point(459, 106);
			 this.metroTile34.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile34.Name = "metroTile34";
			 this.metroTile34.Size = new System.Drawing.Size(72, 26);
			 this.metroTile34.Style = "Blue";
			 this.metroTile34.TabIndex = 136;
			 this.metroTile34.Text = "34";
			 this.metroTile34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile35
			 this.metroTile35.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile35.Location = new System.Drawing.Point(459, 134);
			 this.metroTile35.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile35.Name = "metroTile35";
			 this.metroTile35.Size = new System.Drawing.Size(72, 26);
			 this.metroTile35.Style = "Blue";
			 this.metroTile35.TabIndex = 140;
			 this.metroTile35.Text = "35";
			 this.metroTile35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile37
			 this.metroTile37.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile37.Location = new System.Drawing.Point(532, 25);
			 this.metroTile37.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile37.Name = "metroTile37";
			 this.metroTile37.Size = new System.Drawing.Size(72, 26);
			 this.metroTile37.Style = "Blue";
			 this.metroTile37.TabIndex = 141;
			 this.metroTile37.Text = "37";
			 this.metroTile37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile38
			 this.metroTile38.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile38.Location = new System.Drawing.Point(532, 52);
			 this.metroTile38.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile38.Name = "metroTile38";
			 this.metroTile38.Size = new System.Drawing.Size(72, 26);
			 this.metroTile38.Style = "Blue";
			 this.metroTile38.TabIndex = 139;
			 this.metroTile38.Text = "38";
			 this.metroTile38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile39
			 this.metroTile39.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile39.Location = new System.Drawing.Point(532, 79);
			 this.metroTile39.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile39.Name = "metroTile39";
			 this.metroTile39.Size = new System.Drawing.Size(72, 26);
			 this.metroTile39.Style = "Blue";
			 this.metroTile39.TabIndex = 129;
			 this.metroTile39.Text = "39";
			 this.metroTile39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile40
			 this.metroTile40.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile40.Location = new System.Drawing.Point(532, 106);
			 this.metroTile40.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile40.Name = "metroTile40";
			 this.metroTile40.Size = new System.Drawing.Size(72, 26);
			 this.metroTile40.Style = "Blue";
			 this.metroTile40.TabIndex = 138;
			 this.metroTile40.Text = "40";
			 this.metroTile40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile41
			 this.metroTile41.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile41.Location = new System.Drawing.Point(532, 134);
			 this.metroTile41.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile41.Name = "metroTile41";
			 this.metroTile41.Size = new System.Drawing.Size(72, 26);
			 this.metroTile41.Style = "Blue";
			 this.metroTile41.TabIndex = 132;
			 this.metroTile41.Text = "41";
			 this.metroTile41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile42
			 this.metroTile42.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile42.Location = new System.Drawing.Point(532, 161);
			 this.metroTile42.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile42.Name = "metroTile42";
			 this.metroTile42.Size = new System.Drawing.Size(72, 26);
			 this.metroTile42.Style = "Blue";
			 this.metroTile42.TabIndex = 135;
			 this.metroTile42.Text = "42";
			 this.metroTile42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTextBox7
			 this.metroTextBox7.BackColor = System.Drawing.Color.White;
			 this.metroTextBox7.FontSize = MetroFramework.Drawing.MetroFontSize.Tall;
			 this.metroTextBox7.FontWeight = MetroFramework.Drawing.MetroFontWeight.Regular;
			 this.metroTextBox7.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			 this.metroTextBox7.Location = new System.Drawing.Point(64, 374);
			 this.metroTextBox7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTextBox7.MaxLength = 44;
			 this.metroTextBox7.Multiline = true;
			 this.metroTextBox7.Name = "metroTextBox7";
			 this.metroTextBox7.Size = new System.Drawing.Size(466, 28);
			 this.metroTextBox7.TabIndex = 134;
			 this.metroTextBox7.UseStyleColors = true;
			 this.metroTextBox7.TextChanged += new System.EventHandler(this.metroTextBox7_Click);
			 this.metroTextBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.metroTextBox7_KeyPress);
			 //RXTID
			 this.RXTID.BackColor = System.Drawing.Color.WhiteSmoke;
			 this.RXTID.Enabled = false;
			 this.RXTID.FontSize = MetroFramework.Drawing.MetroFontSize.Tall;
			 this.RXTID.Location = new System.Drawing.Point(14, 374);
			 this.RXTID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.RXTID.Name = "RXTID";
			 this.RXTID.Size = new System.Drawing.Size(46, 28);
			 this.RXTID.TabIndex = 131;
			 this.RXTID.UseStyleColors = true;
			 //metroTextBox1
			 this.metroTextBox1.BackColor = System.Drawing.Color.White;
			 this.metroTextBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			 this.metroTextBox1.FontSize = MetroFramework.Drawing.MetroFontSize.Tall;
			 this.metroTextBox1.FontWeight = MetroFramework.Drawing.MetroFontWeight.Regular;
			 this.metroTextBox1.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			 this.metroTextBox1.Location = new System.Drawing.Point(64, 247);
			 this.metroTextBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTextBox1.MaxLength = 140;
			 this.metroTextBox1.Multiline = true;
			 this.metroTextBox1.Name = "metroTextBox1";
			 this.metroTextBox1.Size = new System.Drawing.Size(540, 87);
			 this.metroTextBox1.TabIndex = 126;
			 this.metroTextBox1.UseStyleColors = true;
			 this.metroTextBox1.TextChanged += new System.EventHandler(this.metroTextBox1_Click);
			 //TXTID
			 this.TXTID.BackColor = System.Drawing.Color.WhiteSmoke;
			 this.TXTID.Enabled = false;
			 this.TXTID.FontSize = MetroFramework.Drawing.MetroFontSize.Tall;
			 this.TXTID.ForeColor = System.Drawing.Color.Black;
			 this.TXTID.Location = new System.Drawing.Point(14, 269);
			 this.TXTID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.TXTID.Name = "TXTID";
			 this.TXTID.Size = new System.Drawing.Size(46, 26);
			 this.TXTID.TabIndex = 124;
			 this.TXTID.UseStyleColors = true;
			 //metroTile28
			 this.metroTile28.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile28.Location = new System.Drawing.Point(386, 106);
			 this.metroTile28.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile28.Name = "metroTile28";
			 this.metroTile28.Size = new System.Drawing.Size(72, 26);
			 this.metroTile28.Style = "Blue";
			 this.metroTile28.TabIndex = 113;
			 this.metroTile28.Text = "28";
			 this.metroTile28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile27
			 this.metroTile27.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile27.Location = new System.Drawing.Point(386, 79);
			 this.metroTile27.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile27.Name = "metroTile27";
			 this.metroTile27.Size = new System.Drawing.Size(72, 26);
			 this.metroTile27.Style = "Blue";
			 this.metroTile27.TabIndex = 116;
			 this.metroTile27.Text = "27";
			 this.metroTile27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile26
			 this.metroTile26.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile26.Location = new System.Drawing.Point(386, 52);
			 this.metroTile26.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile26.Name = "metroTile26";
			 this.metroTile26.Size = new System.Drawing.Size(72, 26);
			 this.metroTile26.Style = "Blue";
			 this.metroTile26.TabIndex = 121;
			 this.metroTile26.Text = "26";
			 this.metroTile26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile25
			 this.metroTile25.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile25.Location = new System.Drawing.Point(386, 25);
			 this.metroTile25.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile25.Name = "metroTile25";
			 this.metroTile25.Size = new System.Drawing.Size(72, 26);
			 this.metroTile25.Style = "Blue";
			 this.metroTile25.TabIndex = 115;
			 this.metroTile25.Text = "25";
			 this.metroTile25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile17
			 this.metroTile17.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile17.Location = new System.Drawing.Point(238, 134);
			 this.metroTile17.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile17.Name = "metroTile17";
			 this.metroTile17.Size = new System.Drawing.Size(72, 26);
			 this.metroTile17.Style = "Blue";
			 this.metroTile17.TabIndex = 119;
			 this.metroTile17.Text = "17";
			 this.metroTile17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile16
			 this.metroTile16.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile16.Location = new System.Drawing.Point(238, 106);
			 this.metroTile16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile16.Name = "metroTile16";
			 this.metroTile16.Size = new System.Drawing.Size(72, 26);
			 this.metroTile16.Style = "Blue";
			 this.metroTile16.TabIndex = 108;
			 this.metroTile16.Text = "16";
			 this.metroTile16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile18
			 this.metroTile18.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile18.Location = new System.Drawing.Point(238, 161);
			 this.metroTile18.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile18.Name = "metroTile18";
			 this.metroTile18.Size = new System.Drawing.Size(72, 26);
			 this.metroTile18.Style = "Blue";
			 this.metroTile18.TabIndex = 120;
			 this.metroTile18.Text = "18";
			 this.metroTile18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile19
			 this.metroTile19.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile19.Location = new System.Drawing.Point(312, 25);
			 this.metroTile19.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile19.Name = "metroTile19";
			 this.metroTile19.Size = new System.Drawing.Size(72, 26);
			 this.metroTile19.Style = "Blue";
			 this.metroTile19.TabIndex = 118;
			 this.metroTile19.Text = "19";
			 this.metroTile19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile15
			 this.metroTile15.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile15.Location = new System.Drawing.Point(238, 79);
			 this.metroTile15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile15.Name = "metroTile15";
			 this.metroTile15.Size = new System.Drawing.Size(72, 26);
			 this.metroTile15.Style = "Blue";
			 this.metroTile15.TabIndex = 109;
			 this.metroTile15.Text = "15";
			 this.metroTile15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile20
			 this.metroTile20.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile20.Location = new System.Drawing.Point(312, 52);
			 this.metroTile20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile20.Name = "metroTile20";
			 this.metroTile20.Size = new System.Drawing.Size(72, 26);
			 this.metroTile20.Style = "Blue";
			 this.metroTile20.TabIndex = 117;
			 this.metroTile20.Text = "20";
			 this.metroTile20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile21
			 this.metroTile21.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile21.Location = new System.Drawing.Point(312, 79);
			 this.metroTile21.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile21.Name = "metroTile21";
			 this.metroTile21.Size = new System.Drawing.Size(72, 26);
			 this.metroTile21.Style = "Blue";
			 this.metroTile21.TabIndex = 112;
			 this.metroTile21.Text = "21";
			 this.metroTile21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile22
			 this.metroTile22.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile22.Location = new System.Drawing.Point(312, 106);
			 this.metroTile22.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile22.Name = "metroTile22";
			 this.metroTile22.Size = new System.Drawing.Size(72, 26);
			 this.metroTile22.Style = "Blue";
			 this.metroTile22.TabIndex = 114;
			 this.metroTile22.Text = "22";
			 this.metroTile22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile14
			 this.metroTile14.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile14.Location = new System.Drawing.Point(238, 52);
			 this.metroTile14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile14.Name = "metroTile14";
			 this.metroTile14.Size = new System.Drawing.Size(72, 26);
			 this.metroTile14.Style = "Blue";
			 this.metroTile14.TabIndex = 107;
			 this.metroTile14.Text = "14";
			 this.metroTile14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile23
			 this.metroTile23.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile23.Location = new System.Drawing.Point(312, 134);
			 this.metroTile23.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile23.Name = "metroTile23";
			 this.metroTile23.Size = new System.Drawing.Size(72, 26);
			 this.metroTile23.Style = "Blue";
			 this.metroTile23.TabIndex = 111;
			 this.metroTile23.Text = "23";
			 this.metroTile23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile24
			 this.metroTile24.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile24.Location = new System.Drawing.Point(312, 161);
			 this.metroTile24.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile24.Name = "metroTile24";
			 this.metroTile24.Size = new System.Drawing.Size(72, 26);
			 this.metroTile24.Style = "Blue";
			 this.metroTile24.TabIndex = 110;
			 this.metroTile24.Text = "24";
			 this.metroTile24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile13
			 this.metroTile13.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile13.Location = new System.Drawing.Point(238, 25);
			 this.metroTile13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile13.Name = "metroTile13";
			 this.metroTile13.Size = new System.Drawing.Size(72, 26);
			 this.metroTile13.Style = "Blue";
			 this.metroTile13.TabIndex = 105;
			 this.metroTile13.Text = "13";
			 this.metroTile13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile12
			 this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile12.Location = new System.Drawing.Point(158, 161);
			 this.metroTile12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile12.Name = "metroTile12";
			 this.metroTile12.Size = new System.Drawing.Size(72, 26);
			 this.metroTile12.Style = "Blue";
			 this.metroTile12.TabIndex = 103;
			 this.metroTile12.Text = "12";
			 this.metroTile12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile12.Visible = false;
			 //metroTile8
			 this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile8.Location = new System.Drawing.Point(158, 102);
			 this.metroTile8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile8.Name = "metroTile8";
			 this.metroTile8.Size = new System.Drawing.Size(72, 26);
			 this.metroTile8.Style = "Blue";
			 this.metroTile8.TabIndex = 94;
			 this.metroTile8.Text = "8";
			 this.metroTile8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile11
			 this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile11.Location = new System.Drawing.Point(81, 161);
			 this.metroTile11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile11.Name = "metroTile11";
			 this.metroTile11.Size = new System.Drawing.Size(72, 26);
			 this.metroTile11.Style = "Blue";
			 this.metroTile11.TabIndex = 104;
			 this.metroTile11.Text = "11";
			 this.metroTile11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile11.Visible = false;
			 //metroTile10
			 this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile10.Location = new System.Drawing.Point(4, 161);
			 this.metroTile10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile10.Name = "metroTile10";
			 this.metroTile10.Size = new System.Drawing.Size(72, 26);
			 this.metroTile10.Style = "Gary";
			 this.metroTile10.TabIndex = 102;
			 this.metroTile10.Text = "10";
			 this.metroTile10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile10.Visible = false;
			 //metroTile6
			 this.metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile6.Location = new System.Drawing.Point(81, 132);
			 this.metroTile6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile6.Name = "metroTile6";
			 this.metroTile6.Size = new System.Drawing.Size(72, 26);
			 this.metroTile6.Style = "Blue";
			 this.metroTile6.TabIndex = 96;
			 this.metroTile6.Text = "6";
			 this.metroTile6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile9
			 this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile9.Location = new System.Drawing.Point(158, 132);
			 this.metroTile9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile9.Name = "metroTile9";
			 this.metroTile9.Size = new System.Drawing.Size(72, 26);
			 this.metroTile9.Style = "Blue";
			 this.metroTile9.TabIndex = 101;
			 this.metroTile9.Text = "9";
			 this.metroTile9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile5
			 this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile5.Location = new System.Drawing.Point(81, 102);
			 this.metroTile5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile5.Name = "metroTile5";
			 this.metroTile5.Size = new System.Drawing.Size(72, 26);
			 this.metroTile5.Style = "Blue";
			 this.metroTile5.TabIndex = 92;
			 this.metroTile5.Text = "5";
			 this.metroTile5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile4
			 this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile4.Location = new System.Drawing.Point(81, 74);
			 this.metroTile4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile4.Name = "metroTile4";
			 this.metroTile4.Size = new System.Drawing.Size(72, 26);
			 this.metroTile4.Style = "Blue";
			 this.metroTile4.TabIndex = 97;
			 this.metroTile4.Text = "4";
			 this.metroTile4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile3
			 this.metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile3.Location = new System.Drawing.Point(4, 132);
			 this.metroTile3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile3.Name = "metroTile3";
			 this.metroTile3.Size = new System.Drawing.Size(72, 26);
			 this.metroTile3.Style = "Blue";
			 this.metroTile3.TabIndex = 98;
			 this.metroTile3.Text = "3";
			 this.metroTile3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile2
			 this.metroTile2.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile2.Location = new System.Drawing.Point(4, 102);
			 this.metroTile2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile2.Name = "metroTile2";
			 this.metroTile2.Size = new System.Drawing.Size(72, 26);
			 this.metroTile2.Style = "Blue";
			 this.metroTile2.TabIndex = 93;
			 this.metroTile2.Text = "2";
			 this.metroTile2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroTile1
			 this.metroTile1.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile1.Location = new System.Drawing.Point(4, 74);
			 this.metroTile1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile1.Name = "metroTile1";
			 this.metroTile1.Size = new System.Drawing.Size(72, 26);
			 this.metroTile1.Style = "Blue";
			 this.metroTile1.TabIndex = 91;
			 this.metroTile1.Text = "1";
			 this.metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 //metroCheckBox1
			 this.metroCheckBox1.AutoSize = true;
			 this.metroCheckBox1.Checked = true;
			 this.metroCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			 this.metroCheckBox1.Location = new System.Drawing.Point(85, 442);
			 this.metroCheckBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroCheckBox1.Name = "metroCheckBox1";
			 this.metroCheckBox1.Size = new System.Drawing.Size(70, 19);
			 this.metroCheckBox1.TabIndex = 368;
			 this.metroCheckBox1.Text = "RX/UP--";
			 this.metroCheckBox1.UseVisualStyleBackColor = true;
			 //BtnTest
			 this.BtnTest.Location = new System.Drawing.Point(363, 43);
			 this.BtnTest.Margin = new System.Windows.Forms.Padding(2);
			 this.BtnTest.Name = "BtnTest";
			 this.BtnTest.Size = new System.Drawing.Size(34, 25);
			 this.BtnTest.TabIndex = 352;
			 this.BtnTest.Text = "另存新檔";
			 this.BtnTest.Visible = false;
			 //metroButton3
			 this.metroButton3.Enabled = false;
			 this.metroButton3.Location = new System.Drawing.Point(363, 74);
			 this.metroButton3.Margin = new System.Windows.Forms.Padding(2);
			 this.metroButton3.Name = "metroButton3";
			 this.metroButton3.Size = new System.Drawing.Size(61, 25);
			 this.metroButton3.TabIndex = 350;
			 this.metroButton3.Text = "載入";
			 //metroButton4
			 this.metroButton4.Location = new System.Drawing.Point(427, 43);
			 this.metroButton4.Margin = new System.Windows.Forms.Padding(2);
			 this.metroButton4.Name = "metroButton4";
			 this.metroButton4.Size = new System.Drawing.Size(20, 25);
			 this.metroButton4.TabIndex = 351;
			 this.metroButton4.Text = "開啟舊檔";
			 this.metroButton4.Visible = false;
			 //saveFileDialog1
			 this.saveFileDialog1.DefaultExt = "csv";
			 this.saveFileDialog1.Filter = "DAT files|*.DAT";
			 //openFileDialog1
			 this.openFileDialog1.Filter = "DAT Files|*.DAT";
			 //timer1
			 this.timer1.Interval = 1000;
			 this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			 //metroButton2
			 this.metroButton2.Enabled = false;
			 this.metroButton2.Location = new System.Drawing.Point(427, 74);
			 this.metroButton2.Margin = new System.Windows.Forms.Padding(2);
			 this.metroButton2.Name = "metroButton2";
			 this.metroButton2.Size = new System.Drawing.Size(67, 25);
			 this.metroButton2.TabIndex = 363;
			 this.metroButton2.Text = "上傳";
			 this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
			 //SelComPort
			 this.SelComPort.FormattingEnabled = true;
			 this.SelComPort.Location = new System.Drawing.Point(247, 77);
			 this.SelComPort.Name = "SelComPort";
			 this.SelComPort.Size = new System.Drawing.Size(68, 20);
			 this.SelComPort.TabIndex = 383;
			 //SelStop
			 this.SelStop.FormattingEnabled = true;
			 this.SelStop.Location = new System.Drawing.Point(659, 78);
			 this.SelStop.Name = "SelStop";
			 this.SelStop.Size = new System.Drawing.Size(68, 20);
			 this.SelStop.TabIndex = 384;
			 //SelsParity
			 this.SelsParity.FormattingEnabled = true;
			 this.SelsParity.Location = new System.Drawing.Point(547, 77);
			 this.SelsParity.Name = "SelsParity";
			 this.SelsParity.Size = new System.Drawing.Size(70, 20);
			 this.SelsParity.TabIndex = 385;
			 //selDatabits
			 this.selDatabits.FormattingEnabled = true;
			 this.selDatabits.Location = new System.Drawing.Point(659, 51);
			 this.selDatabits.Name = "selDatabits";
			 this.selDatabits.Size = new System.Drawing.Size(68, 20);
			 this.selDatabits.TabIndex = 386;
			 //SelBaudrate
			 this.SelBaudrate.FormattingEnabled = true;
			 this.SelBaudrate.Location = new System.Drawing.Point(546, 51);
			 this.SelBaudrate.Name = "SelBaudrate";
			 this.SelBaudrate.Size = new System.Drawing.Size(68, 20);
			 this.SelBaudrate.TabIndex = 387;
			 //metroTile43
			 this.metroTile43.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile43.Location = new System.Drawing.Point(317, 77);
			 this.metroTile43.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile43.Name = "metroTile43";
			 this.metroTile43.Size = new System.Drawing.Size(41, 20);
			 this.metroTile43.Style = "Silver";
			 this.metroTile43.TabIndex = 142;
			 this.metroTile43.Text = "重整";
			 this.metroTile43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile43.Click += new System.EventHandler(this.metroTile43_Click);
			 //progressBar1
			 this.progressBar1.Location = new System.Drawing.Point(708, 9);
			 this.progressBar1.Name = "progressBar1";
			 this.progressBar1.Size = new System.Drawing.Size(19, 21);
			 this.progressBar1.TabIndex = 388;
			 this.progressBar1.Visible = false;
			 //dataGridView1
			 this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			 this.dataGridView1.Location = new System.Drawing.Point(593, 9);
			 this.dataGridView1.Name = "dataGridView1";
			 this.dataGridView1.RowTemplate.Height = 24;
			 this.dataGridView1.Size = new System.Drawing.Size(21, 26);
			 this.dataGridView1.TabIndex = 389;
			 this.dataGridView1.Visible = false;
			 //menuStrip1
			 this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			 this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.FileFToolStripMenuItem});
			 this.menuStrip1.Location = new System.Drawing.Point(28, 74);
			 this.menuStrip1.Name = "menuStrip1";
			 this.menuStrip1.Padding = new System.Windows.Forms.Padding(0);
			 this.menuStrip1.Size = new System.Drawing.Size(179, 24);
			 this.menuStrip1.TabIndex = 400;
			 this.menuStrip1.Text = "menuStrip1";
			 //FileFToolStripMenuItem
			 this.FileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.NewToolStripMenuItem, this.開啟舊檔ToolStripMenuItem, this.另存新檔ToolStripMenuItem});
			 this.FileFToolStripMenuItem.Name = "FileFToolStripMenuItem";
			 this.FileFToolStripMenuItem.Size = new System.Drawing.Size(58, 24);
			 this.FileFToolStripMenuItem.Text = "檔案(F)";
			 //開啟舊檔ToolStripMenuItem
			 this.開啟舊檔ToolStripMenuItem.Name = "開啟舊檔ToolStripMenuItem";
			 this.開啟舊檔ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.開啟舊檔ToolStripMenuItem.Text = "開啟舊檔";
			 this.開啟舊檔ToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
			 //另存新檔ToolStripMenuItem
			 this.另存新檔ToolStripMenuItem.Name = "另存新檔ToolStripMenuItem";
			 this.另存新檔ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.另存新檔ToolStripMenuItem.Text = "另存新檔";
			 this.另存新檔ToolStripMenuItem.Click += new System.EventHandler(this.OtherToolStripMenuItem_Click);
			 //button8
			 this.button8.BackColor = System.Drawing.Color.Gold;
			 this.button8.ForeColor = System.Drawing.Color.Red;
			 this.button8.Location = new System.Drawing.Point(744, 72);
			 this.button8.Name = "button8";
			 this.button8.Size = new System.Drawing.Size(107, 27);
			 this.button8.TabIndex = 21281;
			 this.button8.Text = "Update";
			 this.button8.UseVisualStyleBackColor = false;
			 this.button8.Click += new System.EventHandler(this.button8_Click);
			 //button7
			 this.button7.BackColor = System.Drawing.SystemColors.HotTrack;
			 this.button7.ForeColor = System.Drawing.Color.White;
			 this.button7.Location = new System.Drawing.Point(744, 44);
			 this.button7.Name = "button7";
			 this.button7.Size = new System.Drawing.Size(107, 27);
			 this.button7.TabIndex = 21280;
			 this.button7.Text = "關於";
			 this.button7.UseVisualStyleBackColor = false;
			 this.button7.Click += new System.EventHandler(this.button7_Click);
			 //lblname
			 this.lblname.AutoSize = true;
			 this.lblname.BackColor = System.Drawing.Color.White;
			 this.lblname.Location = new System.Drawing.Point(26, 50);
			 this.lblname.Name = "lblname";
			 this.lblname.Size = new System.Drawing.Size(0, 12);
			 this.lblname.TabIndex = 21282;
			 //dataGridView2
			 this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			 this.dataGridView2.Location = new System.Drawing.Point(637, 9);
			 this.dataGridView2.Name = "dataGridView2";
			 this.dataGridView2.RowTemplate.Height = 24;
			 this.dataGridView2.Size = new System.Drawing.Size(20, 20);
			 this.dataGridView2.TabIndex = 21283;
			 this.dataGridView2.Visible = false;
			 //progressBar2
			 this.progressBar2.Location = new System.Drawing.Point(233, 12);
			 this.progressBar2.Maximum = 199;
			 this.progressBar2.Name = "progressBar2";
			 this.progressBar2.Size = new System.Drawing.Size(349, 23);
			 this.progressBar2.TabIndex = 21284;
			 this.progressBar2.Visible = false;
			 //pictureBox2
			 this.pictureBox2.BackColor = System.Drawing.Color.White;
			 this.pictureBox2.Location = new System.Drawing.Point(649, 20);
			 this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
			 this.pictureBox2.Name = "pictureBox2";
			 this.pictureBox2.Size = new System.Drawing.Size(156, 262);
			 this.pictureBox2.TabIndex = 207;
			 this.pictureBox2.TabStop = false;
			 //metroTile44
			 this.metroTile44.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			 this.metroTile44.Location = new System.Drawing.Point(641, 505);
			 this.metroTile44.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			 this.metroTile44.Name = "metroTile44";
			 this.metroTile44.Size = new System.Drawing.Size(74, 25);
			 this.metroTile44.Style = "Silver";
			 this.metroTile44.TabIndex = 399;
			 this.metroTile44.Text = "說明";
			 this.metroTile44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.metroTile44.Click += new System.EventHandler(this.metroTile44_Click);
			 //metroButton5
			 this.metroButton5.Location = new System.Drawing.Point(733, 505);
			 this.metroButton5.Margin = new System.Windows.Forms.Padding(2);
			 this.metroButton5.Name = "metroButton5";
			 this.metroButton5.Size = new System.Drawing.Size(74, 25);
			 this.metroButton5.TabIndex = 400;
			 this.metroButton5.Text = "檢查更新";
			 this.metroButton5.Click += new System.EventHandler(this.metroButton5_Click);
			 //metroButton10
			 this.metroButton10.Location = new System.Drawing.Point(641, 535);
			 this.metroButton10.Margin = new System.Windows.Forms.Padding(2);
			 this.metroButton10.Name = "metroButton10";
			 this.metroButton10.Size = new System.Drawing.Size(74, 25);
			 this.metroButton10.TabIndex = 401;
			 this.metroButton10.Text = "讀取ID";
			 this.metroButton10.Click += new System.EventHandler(this.metroButton10_Click);
			 //button1
			 this.button1.Location = new System.Drawing.Point(733, 535);
			 this.button1.Name = "button1";
			 this.button1.Size = new System.Drawing.Size(74, 25);
			 this.button1.TabIndex = 402;
			 this.button1.Text = "下載";
			 this.button1.UseVisualStyleBackColor = true;
			 this.button1.Click += new System.EventHandler(this.button1_Click);
			 //dataGridView3
			 this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			 this.dataGridView3.Location = new System.Drawing.Point(659, 9);
			 this.dataGridView3.Name = "dataGridView3";
			 this.dataGridView3.RowTemplate.Height = 24;
			 this.dataGridView3.Size = new System.Drawing.Size(20, 20);
			 this.dataGridView3.TabIndex = 21285;
			 this.dataGridView3.Visible = false;
			 this.dataGridView3.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView3_CellFormatting);
			 //NewToolStripMenuItem
			 this.NewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripMenuItem2, this.toolStripMenuItem3, this.p112ToolStripMenuItem, this.p812ToolStripMenuItem});
			 this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
			 this.NewToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.NewToolStripMenuItem.Text = "開新檔案";
			 this.NewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
			 //toolStripMenuItem2
			 this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			 this.toolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
			 this.toolStripMenuItem2.Text = "8821";
			 this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			 //toolStripMenuItem3
			 this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			 this.toolStripMenuItem3.Size = new System.Drawing.Size(124, 22);
			 this.toolStripMenuItem3.Text = "9821";
			 this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
			 //p112ToolStripMenuItem
			 this.p112ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.x1ToolStripMenuItem, this.x2ToolStripMenuItem, this.x3ToolStripMenuItem, this.x2ToolStripMenuItem1, this.x3ToolStripMenuItem1, this.x4ToolStripMenuItem, this.x3ToolStripMenuItem2, this.x4ToolStripMenuItem1});
			 this.p112ToolStripMenuItem.Name = "p112ToolStripMenuItem";
			 this.p112ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.p112ToolStripMenuItem.Text = "P112";
			 //x1ToolStripMenuItem
			 this.x1ToolStripMenuItem.Name = "x1ToolStripMenuItem";
			 this.x1ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.x1ToolStripMenuItem.Text = "1X1";
			 this.x1ToolStripMenuItem.Click += new System.EventHandler(this.x1ToolStripMenuItem_Click);
			 //x2ToolStripMenuItem
			 this.x2ToolStripMenuItem.Name = "x2ToolStripMenuItem";
			 this.x2ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.x2ToolStripMenuItem.Text = "1X2";
			 this.x2ToolStripMenuItem.Click += new System.EventHandler(this.x2ToolStripMenuItem_Click);
			 //x3ToolStripMenuItem
			 this.x3ToolStripMenuItem.Name = "x3ToolStripMenuItem";
			 this.x3ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.x3ToolStripMenuItem.Text = "1X3";
			 this.x3ToolStripMenuItem.Click += new System.EventHandler(this.x3ToolStripMenuItem_Click);
			 //x2ToolStripMenuItem1
			 this.x2ToolStripMenuItem1.Name = "x2ToolStripMenuItem1";
			 this.x2ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
			 this.x2ToolStripMenuItem1.Text = "2X2";
			 this.x2ToolStripMenuItem1.Click += new System.EventHandler(this.x2ToolStripMenuItem1_Click);
			 //x3ToolStripMenuItem1
			 this.x3ToolStripMenuItem1.Name = "x3ToolStripMenuItem1";
			 this.x3ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
			 this.x3ToolStripMenuItem1.Text = "2X3";
			 this.x3ToolStripMenuItem1.Click += new System.EventHandler(this.x3ToolStripMenuItem1_Click);
			 //x4ToolStripMenuItem
			 this.x4ToolStripMenuItem.Name = "x4ToolStripMenuItem";
			 this.x4ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.x4ToolStripMenuItem.Text = "2X4";
			 this.x4ToolStripMenuItem.Click += new System.EventHandler(this.x4ToolStripMenuItem_Click);
			 //x3ToolStripMenuItem2
			 this.x3ToolStripMenuItem2.Name = "x3ToolStripMenuItem2";
			 this.x3ToolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
			 this.x3ToolStripMenuItem2.Text = "3X3";
			 this.x3ToolStripMenuItem2.Click += new System.EventHandler(this.x3ToolStripMenuItem2_Click);
			 //x4ToolStripMenuItem1
			 this.x4ToolStripMenuItem1.Name = "x4ToolStripMenuItem1";
			 this.x4ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
			 this.x4ToolStripMenuItem1.Text = "3X4";
			 this.x4ToolStripMenuItem1.Click += new System.EventHandler(this.x4ToolStripMenuItem1_Click);
			 //p812ToolStripMenuItem
			 this.p812ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.x1ToolStripMenuItem1, this.x2ToolStripMenuItem2, this.x3ToolStripMenuItem3, this.x2ToolStripMenuItem3, this.x3ToolStripMenuItem4, this.x3ToolStripMenuItem5, this.x4ToolStripMenuItem2, this.x4ToolStripMenuItem3});
			 this.p812ToolStripMenuItem.Name = "p812ToolStripMenuItem";
			 this.p812ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			 this.p812ToolStripMenuItem.Text = "P812";
			 //x1ToolStripMenuItem1
			 this.x1ToolStripMenuItem1.Name = "x1ToolStripMenuItem1";
			 this.x1ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
			 this.x1ToolStripMenuItem1.Text = "1X1";
			 this.x1ToolStripMenuItem1.Click += new System.EventHandler(this.x1ToolStripMenuItem1_Click);
			 //x2ToolStripMenuItem2
			 this.x2ToolStripMenuItem2.Name = "x2ToolStripMenuItem2";
			 this.x2ToolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
			 this.x2ToolStripMenuItem2.Text = "1X2";
			 this.x2ToolStripMenuItem2.Click += new System.EventHandler(this.x2ToolStripMenuItem2_Click);
			 //x3ToolStripMenuItem3
			 this.x3ToolStripMenuItem3.Name = "x3ToolStripMenuItem3";
			 this.x3ToolStripMenuItem3.Size = new System.Drawing.Size(124, 22);
			 this.x3ToolStripMenuItem3.Text = "1X3";
			 this.x3ToolStripMenuItem3.Click += new System.EventHandler(this.x3ToolStripMenuItem3_Click);
			 //x2ToolStripMenuItem3
			 this.x2ToolStripMenuItem3.Name = "x2ToolStripMenuItem3";
			 this.x2ToolStripMenuItem3.Size = new System.Drawing.Size(124, 22);
			 this.x2ToolStripMenuItem3.Text = "2X2";
			 this.x2ToolStripMenuItem3.Click += new System.EventHandler(this.x2ToolStripMenuItem3_Click);
			 //x3ToolStripMenuItem4
			 this.x3ToolStripMenuItem4.Name = "x3ToolStripMenuItem4";
			 this.x3ToolStripMenuItem4.Size = new System.Drawing.Size(124, 22);
			 this.x3ToolStripMenuItem4.Text = "2X3";
			 this.x3ToolStripMenuItem4.Click += new System.EventHandler(this.x3ToolStripMenuItem4_Click);
			 //x3ToolStripMenuItem5
			 this.x3ToolStripMenuItem5.Name = "x3ToolStripMenuItem5";
			 this.x3ToolStripMenuItem5.Size = new System.Drawing.Size(124, 22);
			 this.x3ToolStripMenuItem5.Text = "2X4";
			 this.x3ToolStripMenuItem5.Click += new System.EventHandler(this.x3ToolStripMenuItem5_Click);
			 //x4ToolStripMenuItem2
			 this.x4ToolStripMenuItem2.Name = "x4ToolStripMenuItem2";
			 this.x4ToolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
			 this.x4ToolStripMenuItem2.Text = "3X3";
			 this.x4ToolStripMenuItem2.Click += new System.EventHandler(this.x4ToolStripMenuItem2_Click);
			 //x4ToolStripMenuItem3
			 this.x4ToolStripMenuItem3.Name = "x4ToolStripMenuItem3";
			 this.x4ToolStripMenuItem3.Size = new System.Drawing.Size(124, 22);
			 this.x4ToolStripMenuItem3.Text = "3X4";
			 this.x4ToolStripMenuItem3.Click += new System.EventHandler(this.x4ToolStripMenuItem3_Click);
			 //NMainForm_p812
			 this.AllowDrop = true;
			 this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			 this.ClientSize = new System.Drawing.Size(881, 665);
			 this.Controls.Add(this.dataGridView1);
			 this.Controls.Add(this.progressBar2);
			 this.Controls.Add(this.dataGridView2);
			 this.Controls.Add(this.dataGridView3);
			 this.Controls.Add(this.lblname);
			 this.Controls.Add(this.button8);
			 this.Controls.Add(this.button7);
			 this.Controls.Add(this.menuStrip1);
			 this.Controls.Add(this.progressBar1);
			 this.Controls.Add(this.metroTile43);
			 this.Controls.Add(this.SelBaudrate);
			 this.Controls.Add(this.selDatabits);
			 this.Controls.Add(this.SelsParity);
			 this.Controls.Add(this.SelStop);
			 this.Controls.Add(this.SelComPort);
			 this.Controls.Add(this.metroButton2);
			 this.Controls.Add(this.BtnTest);
			 this.Controls.Add(this.metroButton3);
			 this.Controls.Add(this.metroButton4);
			 this.Controls.Add(metroTabControl1);
			 this.ForeColor = System.Drawing.Color.Black;
			 this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			 this.Margin = new System.Windows.Forms.Padding(2);
			 this.MaximizeBox = false;
			 this.MaximumSize = new System.Drawing.Size(881, 665);
			 this.MinimumSize = new System.Drawing.Size(881, 665);
			 this.Name = "NMainForm_p812";
			 this.Padding = new System.Windows.Forms.Padding(60, 60, 0, 0);
			 this.Resizable = false;
			 this.Text = "KeyPad Editor";
			 metroTabControl1.ResumeLayout(false);
			 this.metroTabPage1.ResumeLayout(false);
			 this.metroTabPage1.PerformLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.metroTrackBar1)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			 this.menuStrip1.ResumeLayout(false);
			 this.menuStrip1.PerformLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
			 this.ResumeLayout(false);
			 this.PerformLayout();

		}


		private System.ComponentModel.IContainer components = null;
		private MetroFramework.Controls.MetroTabPage metroTabPage1;
		private MetroFramework.Controls.MetroTile metroTile72;
		private MetroFramework.Controls.MetroTile metroTile71;
		private MetroFramework.Controls.MetroTile metroTile70;
		private System.Windows.Forms.ListBox listBox1;
		private MetroFramework.Controls.MetroTile metroTile45;
		private System.Windows.Forms.TextBox txtnote;
		private MetroFramework.Controls.MetroLabel newlblone;
		private MetroFramework.Controls.MetroLabel lblT1status;
		private System.Windows.Forms.ComboBox comboModel;
		private MetroFramework.Controls.MetroTile btnmodel;
		private System.Windows.Forms.Label EditNum;
		private System.Windows.Forms.ComboBox comboBox_Action;
		private MetroFramework.Controls.MetroTile metroTile69;
		private MetroFramework.Controls.MetroTile CallForm1;
		private MetroFramework.Controls.MetroTile metroTilecopy;
		private MetroFramework.Controls.MetroTile metroTile64;
		private System.Windows.Forms.ComboBox cmbcopy;
		private MetroFramework.Controls.MetroTile metroTile61;
		private System.Windows.Forms.CheckBox checkBox1;
		private MetroFramework.Controls.MetroTile metroTile62;
		private MetroFramework.Controls.MetroTile metroTile63;
		private System.Windows.Forms.Label lblTrack;
		private MetroFramework.Controls.MetroTile metroTile65;
		private MetroFramework.Controls.MetroComboBox metroComboBox1;
		private System.Windows.Forms.Button button5;
		private MetroFramework.Controls.MetroTile metroTile66;
		private System.Windows.Forms.Button button6;
		private MetroFramework.Controls.MetroTile metroTile67;
		private MetroFramework.Controls.MetroTile metroTile68;
		private System.Windows.Forms.TextBox metroTextBox5;
		private MetroFramework.Controls.MetroComboBox metroComboBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label metroLabel15;
		private System.Windows.Forms.Label trackval2;
		private System.Windows.Forms.Label trackval1;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.TrackBar metroTrackBar1;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.ComboBox Keybtn;
		private System.Windows.Forms.ComboBox cmbrelay;
		private System.Windows.Forms.ComboBox comboBox1;
		private MetroFramework.Controls.MetroButton metroButton8;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.Label label2;
		private MetroFramework.Controls.MetroTextBox RXTID2;
		private MetroFramework.Controls.MetroTextBox metroTextBox8;
		private MetroFramework.Controls.MetroButton metroButton1;
		private MetroFramework.Controls.MetroTextBox metroTextBox7;
		private MetroFramework.Controls.MetroTextBox RXTID;
		private MetroFramework.Controls.MetroTextBox TXTID;
		private System.Windows.Forms.CheckBox metroCheckBox1;
		private MetroFramework.Controls.MetroButton BtnTest;
		private MetroFramework.Controls.MetroButton metroButton3;
		private MetroFramework.Controls.MetroButton metroButton4;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Timer timer1;
		private MetroFramework.Controls.MetroButton metroButton2;
		private System.Windows.Forms.ComboBox SelStop;
		private System.Windows.Forms.ComboBox SelsParity;
		private System.Windows.Forms.ComboBox selDatabits;
		private System.Windows.Forms.ComboBox SelBaudrate;
		private MetroFramework.Controls.MetroTile metroTile43;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem FileFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 開啟舊檔ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 另存新檔ToolStripMenuItem;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Label lblname;
		private System.Windows.Forms.ProgressBar progressBar2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private MetroFramework.Controls.MetroTile metroTile44;
		private MetroFramework.Controls.MetroButton metroButton5;
		private MetroFramework.Controls.MetroButton metroButton10;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.DataGridView dataGridView3;
		private System.Windows.Forms.ToolStripMenuItem NewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem p112ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x2ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem x3ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem x4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x3ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem x4ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem p812ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x1ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem x2ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem x3ToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem x2ToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem x3ToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem x3ToolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem x4ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem x4ToolStripMenuItem3;
	}
}
