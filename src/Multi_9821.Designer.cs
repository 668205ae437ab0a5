using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace TALBETO
{
    public partial class Multi_9821 : MetroForm
    {
        /// <summary>
        /// Layout stays suspended until every control is added; the tab control exists only as
        /// local e.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            MetroFramework.Controls.MetroTabControl e;
            System.ComponentModel.ComponentResourceManager o = new System.ComponentModel.ComponentResourceManager(typeof(Multi_9821));
            metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            newlblone = new MetroFramework.Controls.MetroLabel();
            lblT1status = new MetroFramework.Controls.MetroLabel();
            metroLabel14 = new MetroFramework.Controls.MetroLabel();
            lblfilename = new System.Windows.Forms.Label();
            metroLabel10 = new MetroFramework.Controls.MetroLabel();
            comboModel = new System.Windows.Forms.ComboBox();
            EditNum = new System.Windows.Forms.Label();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            comboBox_Action = new System.Windows.Forms.ComboBox();
            metroTile69 = new MetroFramework.Controls.MetroTile();
            CallForm1 = new MetroFramework.Controls.MetroTile();
            metroTile70 = new MetroFramework.Controls.MetroTile();
            metroTile64 = new MetroFramework.Controls.MetroTile();
            cmbcopy = new System.Windows.Forms.ComboBox();
            metroTile61 = new MetroFramework.Controls.MetroTile();
            metroLabel17 = new MetroFramework.Controls.MetroLabel();
            checkBox1 = new System.Windows.Forms.CheckBox();
            metroTile62 = new MetroFramework.Controls.MetroTile();
            checkBox5 = new System.Windows.Forms.CheckBox();
            metroTile63 = new MetroFramework.Controls.MetroTile();
            lblTrack = new System.Windows.Forms.Label();
            metroTile65 = new MetroFramework.Controls.MetroTile();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            button5 = new System.Windows.Forms.Button();
            metroTile66 = new MetroFramework.Controls.MetroTile();
            button6 = new System.Windows.Forms.Button();
            metroTile67 = new MetroFramework.Controls.MetroTile();
            metroTile68 = new MetroFramework.Controls.MetroTile();
            metroTextBox5 = new System.Windows.Forms.TextBox();
            metroComboBox2 = new MetroFramework.Controls.MetroComboBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            comboBox2 = new System.Windows.Forms.ComboBox();
            metroLabel15 = new System.Windows.Forms.Label();
            trackval2 = new System.Windows.Forms.Label();
            trackval1 = new System.Windows.Forms.Label();
            comboBox5 = new System.Windows.Forms.ComboBox();
            comboBox4 = new System.Windows.Forms.ComboBox();
            metroTrackBar1 = new System.Windows.Forms.TrackBar();
            comboBox3 = new System.Windows.Forms.ComboBox();
            Keybtn = new System.Windows.Forms.ComboBox();
            cmbrelay = new System.Windows.Forms.ComboBox();
            comboBox1 = new System.Windows.Forms.ComboBox();
            metroLabel27 = new MetroFramework.Controls.MetroLabel();
            metroLabel26 = new MetroFramework.Controls.MetroLabel();
            metroLabel18 = new MetroFramework.Controls.MetroLabel();
            metroLabel16 = new MetroFramework.Controls.MetroLabel();
            metroButton8 = new MetroFramework.Controls.MetroButton();
            checkBox4 = new System.Windows.Forms.CheckBox();
            metroLabel13 = new MetroFramework.Controls.MetroLabel();
            metroUserControl9 = new MetroFramework.Controls.MetroUserControl();
            metroTile7 = new MetroFramework.Controls.MetroTile();
            label2 = new System.Windows.Forms.Label();
            metroCopyBtn = new MetroFramework.Controls.MetroLabel();
            RXTID2 = new MetroFramework.Controls.MetroTextBox();
            metroTextBox8 = new MetroFramework.Controls.MetroTextBox();
            metroLabel6 = new MetroFramework.Controls.MetroLabel();
            metroButton1 = new MetroFramework.Controls.MetroButton();
            metroUserControl2 = new MetroFramework.Controls.MetroUserControl();
            metroTile36 = new MetroFramework.Controls.MetroTile();
            metroTile30 = new MetroFramework.Controls.MetroTile();
            metroTile29 = new MetroFramework.Controls.MetroTile();
            metroTile31 = new MetroFramework.Controls.MetroTile();
            metroTile32 = new MetroFramework.Controls.MetroTile();
            metroTile33 = new MetroFramework.Controls.MetroTile();
            metroTile34 = new MetroFramework.Controls.MetroTile();
            metroTile35 = new MetroFramework.Controls.MetroTile();
            metroTile37 = new MetroFramework.Controls.MetroTile();
            metroTile38 = new MetroFramework.Controls.MetroTile();
            metroTile39 = new MetroFramework.Controls.MetroTile();
            metroTile40 = new MetroFramework.Controls.MetroTile();
            metroTile41 = new MetroFramework.Controls.MetroTile();
            metroTile42 = new MetroFramework.Controls.MetroTile();
            metroLabel12 = new MetroFramework.Controls.MetroLabel();
            metroTextBox7 = new MetroFramework.Controls.MetroTextBox();
            metroLabel8 = new MetroFramework.Controls.MetroLabel();
            RXTID = new MetroFramework.Controls.MetroTextBox();
            metroUserControl5 = new MetroFramework.Controls.MetroUserControl();
            metroTextBox1 = new MetroFramework.Controls.MetroTextBox();
            metroLabel7 = new MetroFramework.Controls.MetroLabel();
            TXTID = new MetroFramework.Controls.MetroTextBox();
            metroTile28 = new MetroFramework.Controls.MetroTile();
            metroTile27 = new MetroFramework.Controls.MetroTile();
            metroTile26 = new MetroFramework.Controls.MetroTile();
            metroTile25 = new MetroFramework.Controls.MetroTile();
            metroTile17 = new MetroFramework.Controls.MetroTile();
            metroTile16 = new MetroFramework.Controls.MetroTile();
            metroTile18 = new MetroFramework.Controls.MetroTile();
            metroLabel9 = new MetroFramework.Controls.MetroLabel();
            metroTile19 = new MetroFramework.Controls.MetroTile();
            metroTile15 = new MetroFramework.Controls.MetroTile();
            metroTile20 = new MetroFramework.Controls.MetroTile();
            metroTile21 = new MetroFramework.Controls.MetroTile();
            metroTile22 = new MetroFramework.Controls.MetroTile();
            metroTile14 = new MetroFramework.Controls.MetroTile();
            metroTile23 = new MetroFramework.Controls.MetroTile();
            metroTile24 = new MetroFramework.Controls.MetroTile();
            metroTile13 = new MetroFramework.Controls.MetroTile();
            metroLabel5 = new MetroFramework.Controls.MetroLabel();
            metroTile12 = new MetroFramework.Controls.MetroTile();
            metroTile8 = new MetroFramework.Controls.MetroTile();
            metroTile11 = new MetroFramework.Controls.MetroTile();
            metroTile10 = new MetroFramework.Controls.MetroTile();
            metroTile6 = new MetroFramework.Controls.MetroTile();
            metroTile9 = new MetroFramework.Controls.MetroTile();
            metroTile5 = new MetroFramework.Controls.MetroTile();
            metroTile4 = new MetroFramework.Controls.MetroTile();
            metroTile3 = new MetroFramework.Controls.MetroTile();
            metroTile2 = new MetroFramework.Controls.MetroTile();
            metroTile1 = new MetroFramework.Controls.MetroTile();
            metroUserControl3 = new MetroFramework.Controls.MetroUserControl();
            metroUserControl4 = new MetroFramework.Controls.MetroUserControl();
            metroUserControl1 = new MetroFramework.Controls.MetroUserControl();
            metroTabPage3 = new MetroFramework.Controls.MetroTabPage();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            metroButton5 = new MetroFramework.Controls.MetroButton();
            metroTabPage4 = new MetroFramework.Controls.MetroTabPage();
            btnStop = new System.Windows.Forms.Button();
            btnStart = new System.Windows.Forms.Button();
            txtreceive = new System.Windows.Forms.TextBox();
            metroLabel25 = new MetroFramework.Controls.MetroLabel();
            metroLabel11 = new MetroFramework.Controls.MetroLabel();
            checkBox3 = new System.Windows.Forms.CheckBox();
            checkBox2 = new System.Windows.Forms.CheckBox();
            metroTextBox4 = new MetroFramework.Controls.MetroTextBox();
            metroTextBox3 = new MetroFramework.Controls.MetroTextBox();
            metroTextBox2 = new MetroFramework.Controls.MetroTextBox();
            metroLabel24 = new MetroFramework.Controls.MetroLabel();
            metroLabel23 = new MetroFramework.Controls.MetroLabel();
            metroLabel22 = new MetroFramework.Controls.MetroLabel();
            cmbread = new MetroFramework.Controls.MetroComboBox();
            metroLabel21 = new MetroFramework.Controls.MetroLabel();
            metroLabel20 = new MetroFramework.Controls.MetroLabel();
            cmbshut = new MetroFramework.Controls.MetroComboBox();
            metroLabel19 = new MetroFramework.Controls.MetroLabel();
            metroCheckBox1 = new System.Windows.Forms.CheckBox();
            BtnTest = new MetroFramework.Controls.MetroButton();
            metroButton3 = new MetroFramework.Controls.MetroButton();
            metroLabel4 = new MetroFramework.Controls.MetroLabel();
            metroLabel3 = new MetroFramework.Controls.MetroLabel();
            metroLabel1 = new MetroFramework.Controls.MetroLabel();
            metroButton4 = new MetroFramework.Controls.MetroButton();
            metroLabel2 = new MetroFramework.Controls.MetroLabel();
            metroLabel31 = new MetroFramework.Controls.MetroLabel();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            metroComboBox1 = new MetroFramework.Controls.MetroComboBox();
            lblpanel = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            metroUserControl6 = new MetroFramework.Controls.MetroUserControl();
            directoryEntry1 = new System.DirectoryServices.DirectoryEntry();
            timer1 = new System.Windows.Forms.Timer(components);
            label3 = new System.Windows.Forms.Label();
            metroButton2 = new MetroFramework.Controls.MetroButton();
            importstatus = new System.Windows.Forms.Label();
            SelComPort = new System.Windows.Forms.ComboBox();
            SelStop = new System.Windows.Forms.ComboBox();
            SelsParity = new System.Windows.Forms.ComboBox();
            selDatabits = new System.Windows.Forms.ComboBox();
            SelBaudrate = new System.Windows.Forms.ComboBox();
            metroTile43 = new MetroFramework.Controls.MetroTile();
            e = new MetroFramework.Controls.MetroTabControl();
            e.SuspendLayout();
            metroTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(metroTrackBar1)).BeginInit();
            metroTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            metroTabPage4.SuspendLayout();
            SuspendLayout();
            // 
            // metroTabControl1
            // 
            e.Controls.Add(metroTabPage1);
            e.Controls.Add(metroTabPage3);
            e.Controls.Add(metroTabPage4);
            e.Location = new System.Drawing.Point(28, 80);
            e.Margin = new System.Windows.Forms.Padding(2);
            e.Name = "metroTabControl1";
            e.SelectedIndex = 0;
            e.Size = new System.Drawing.Size(848, 575);
            e.TabIndex = 339;
            // 
            // metroTabPage1
            // 
            metroTabPage1.AutoScroll = true;
            metroTabPage1.Controls.Add(newlblone);
            metroTabPage1.Controls.Add(lblT1status);
            metroTabPage1.Controls.Add(metroLabel14);
            metroTabPage1.Controls.Add(lblfilename);
            metroTabPage1.Controls.Add(metroLabel10);
            metroTabPage1.Controls.Add(comboModel);
            metroTabPage1.Controls.Add(EditNum);
            metroTabPage1.Controls.Add(flowLayoutPanel1);
            metroTabPage1.Controls.Add(comboBox_Action);
            metroTabPage1.Controls.Add(metroTile69);
            metroTabPage1.Controls.Add(CallForm1);
            metroTabPage1.Controls.Add(metroTile70);
            metroTabPage1.Controls.Add(metroTile64);
            metroTabPage1.Controls.Add(cmbcopy);
            metroTabPage1.Controls.Add(metroTile61);
            metroTabPage1.Controls.Add(metroLabel17);
            metroTabPage1.Controls.Add(checkBox1);
            metroTabPage1.Controls.Add(metroTile62);
            metroTabPage1.Controls.Add(checkBox5);
            metroTabPage1.Controls.Add(metroTile63);
            metroTabPage1.Controls.Add(lblTrack);
            metroTabPage1.Controls.Add(metroTile65);
            metroTabPage1.Controls.Add(flowLayoutPanel2);
            metroTabPage1.Controls.Add(button5);
            metroTabPage1.Controls.Add(metroTile66);
            metroTabPage1.Controls.Add(button6);
            metroTabPage1.Controls.Add(metroTile67);
            metroTabPage1.Controls.Add(metroTile68);
            metroTabPage1.Controls.Add(metroTextBox5);
            metroTabPage1.Controls.Add(metroComboBox2);
            metroTabPage1.Controls.Add(pictureBox1);
            metroTabPage1.Controls.Add(comboBox2);
            metroTabPage1.Controls.Add(metroLabel15);
            metroTabPage1.Controls.Add(trackval2);
            metroTabPage1.Controls.Add(trackval1);
            metroTabPage1.Controls.Add(comboBox5);
            metroTabPage1.Controls.Add(comboBox4);
            metroTabPage1.Controls.Add(metroTrackBar1);
            metroTabPage1.Controls.Add(comboBox3);
            metroTabPage1.Controls.Add(Keybtn);
            metroTabPage1.Controls.Add(cmbrelay);
            metroTabPage1.Controls.Add(comboBox1);
            metroTabPage1.Controls.Add(metroLabel27);
            metroTabPage1.Controls.Add(metroLabel26);
            metroTabPage1.Controls.Add(metroLabel18);
            metroTabPage1.Controls.Add(metroLabel16);
            metroTabPage1.Controls.Add(metroButton8);
            metroTabPage1.Controls.Add(checkBox4);
            metroTabPage1.Controls.Add(metroLabel13);
            metroTabPage1.Controls.Add(metroUserControl9);
            metroTabPage1.Controls.Add(metroTile7);
            metroTabPage1.Controls.Add(label2);
            metroTabPage1.Controls.Add(metroCopyBtn);
            metroTabPage1.Controls.Add(RXTID2);
            metroTabPage1.Controls.Add(metroTextBox8);
            metroTabPage1.Controls.Add(metroLabel6);
            metroTabPage1.Controls.Add(metroButton1);
            metroTabPage1.Controls.Add(metroUserControl2);
            metroTabPage1.Controls.Add(metroTile36);
            metroTabPage1.Controls.Add(metroTile30);
            metroTabPage1.Controls.Add(metroTile29);
            metroTabPage1.Controls.Add(metroTile31);
            metroTabPage1.Controls.Add(metroTile32);
            metroTabPage1.Controls.Add(metroTile33);
            metroTabPage1.Controls.Add(metroTile34);
            metroTabPage1.Controls.Add(metroTile35);
            metroTabPage1.Controls.Add(metroTile37);
            metroTabPage1.Controls.Add(metroTile38);
            metroTabPage1.Controls.Add(metroTile39);
            metroTabPage1.Controls.Add(metroTile40);
            metroTabPage1.Controls.Add(metroTile41);
            metroTabPage1.Controls.Add(metroTile42);
            metroTabPage1.Controls.Add(metroLabel12);
            metroTabPage1.Controls.Add(metroTextBox7);
            metroTabPage1.Controls.Add(metroLabel8);
            metroTabPage1.Controls.Add(RXTID);
            metroTabPage1.Controls.Add(metroUserControl5);
            metroTabPage1.Controls.Add(metroTextBox1);
            metroTabPage1.Controls.Add(metroLabel7);
            metroTabPage1.Controls.Add(TXTID);
            metroTabPage1.Controls.Add(metroTile28);
            metroTabPage1.Controls.Add(metroTile27);
            metroTabPage1.Controls.Add(metroTile26);
            metroTabPage1.Controls.Add(metroTile25);
            metroTabPage1.Controls.Add(metroTile17);
            metroTabPage1.Controls.Add(metroTile16);
            metroTabPage1.Controls.Add(metroTile18);
            metroTabPage1.Controls.Add(metroLabel9);
            metroTabPage1.Controls.Add(metroTile19);
            metroTabPage1.Controls.Add(metroTile15);
            metroTabPage1.Controls.Add(metroTile20);
            metroTabPage1.Controls.Add(metroTile21);
            metroTabPage1.Controls.Add(metroTile22);
            metroTabPage1.Controls.Add(metroTile14);
            metroTabPage1.Controls.Add(metroTile23);
            metroTabPage1.Controls.Add(metroTile24);
            metroTabPage1.Controls.Add(metroTile13);
            metroTabPage1.Controls.Add(metroLabel5);
            metroTabPage1.Controls.Add(metroTile12);
            metroTabPage1.Controls.Add(metroTile8);
            metroTabPage1.Controls.Add(metroTile11);
            metroTabPage1.Controls.Add(metroTile10);
            metroTabPage1.Controls.Add(metroTile6);
            metroTabPage1.Controls.Add(metroTile9);
            metroTabPage1.Controls.Add(metroTile5);
            metroTabPage1.Controls.Add(metroTile4);
            metroTabPage1.Controls.Add(metroTile3);
            metroTabPage1.Controls.Add(metroTile2);
            metroTabPage1.Controls.Add(metroTile1);
            metroTabPage1.Controls.Add(metroUserControl3);
            metroTabPage1.Controls.Add(metroUserControl4);
            metroTabPage1.Controls.Add(metroUserControl1);
            metroTabPage1.HorizontalScrollbar = true;
            metroTabPage1.HorizontalScrollbarBarColor = true;
            metroTabPage1.HorizontalScrollbarSize = 8;
            metroTabPage1.Location = new System.Drawing.Point(4, 26);
            metroTabPage1.Margin = new System.Windows.Forms.Padding(2);
            metroTabPage1.Name = "metroTabPage1";
            metroTabPage1.Size = new System.Drawing.Size(840, 545);
            metroTabPage1.Style = "Brown";
            metroTabPage1.TabIndex = 0;
            metroTabPage1.VerticalScrollbar = true;
            metroTabPage1.VerticalScrollbarBarColor = true;
            metroTabPage1.VerticalScrollbarSize = 8;
            // 
            // newlblone
            // 
            newlblone.AutoSize = true;
            newlblone.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            newlblone.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            newlblone.ForeColor = System.Drawing.Color.Red;
            newlblone.Location = new System.Drawing.Point(64, 336);
            newlblone.Name = "newlblone";
            newlblone.Size = new System.Drawing.Size(0, 0);
            newlblone.TabIndex = 382;
            // 
            // lblT1status
            // 
            lblT1status.AutoSize = true;
            lblT1status.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lblT1status.FontSize = MetroFramework.Drawing.MetroFontSize.Tall;
            lblT1status.ForeColor = System.Drawing.Color.Red;
            lblT1status.Location = new System.Drawing.Point(201, 336);
            lblT1status.Name = "lblT1status";
            lblT1status.Size = new System.Drawing.Size(55, 25);
            lblT1status.TabIndex = 381;
            lblT1status.Text = "";
            // 
            // metroLabel14
            // 
            metroLabel14.AutoSize = true;
            metroLabel14.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel14.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel14.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            metroLabel14.Location = new System.Drawing.Point(509, 336);
            metroLabel14.Name = "metroLabel14";
            metroLabel14.Size = new System.Drawing.Size(98, 15);
            metroLabel14.TabIndex = 380;
            metroLabel14.Text = "e.g. 11-22-AA-BB";
            // 
            // lblfilename
            // 
            lblfilename.AutoSize = true;
            lblfilename.Location = new System.Drawing.Point(644, 455);
            lblfilename.Name = "lblfilename";
            lblfilename.Size = new System.Drawing.Size(0, 12);
            lblfilename.TabIndex = 378;
            lblfilename.Visible = false;
            // 
            // metroLabel10
            // 
            metroLabel10.AutoSize = true;
            metroLabel10.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel10.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel10.Location = new System.Drawing.Point(86, 450);
            metroLabel10.Name = "metroLabel10";
            metroLabel10.Size = new System.Drawing.Size(31, 15);
            metroLabel10.TabIndex = 377;
            metroLabel10.Text = "時間";
            // 
            // comboModel
            // 
            comboModel.FormattingEnabled = true;
            comboModel.Location = new System.Drawing.Point(336, 221);
            comboModel.Name = "comboModel";
            comboModel.Size = new System.Drawing.Size(77, 20);
            comboModel.TabIndex = 376;
            comboModel.SelectedIndexChanged += new System.EventHandler(comboModel_SelectedIndexChanged);
            // 
            // EditNum
            // 
            EditNum.AutoSize = true;
            EditNum.Location = new System.Drawing.Point(15, 225);
            EditNum.Name = "EditNum";
            EditNum.Size = new System.Drawing.Size(0, 12);
            EditNum.TabIndex = 375;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.BackColor = System.Drawing.Color.Gray;
            flowLayoutPanel1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            flowLayoutPanel1.Location = new System.Drawing.Point(633, 20);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(8, 269);
            flowLayoutPanel1.TabIndex = 361;
            flowLayoutPanel1.Visible = false;
            // 
            // comboBox_Action
            // 
            comboBox_Action.FormattingEnabled = true;
            comboBox_Action.Location = new System.Drawing.Point(432, 218);
            comboBox_Action.Name = "comboBox_Action";
            comboBox_Action.Size = new System.Drawing.Size(104, 20);
            comboBox_Action.TabIndex = 221;
            // 
            // metroTile69
            // 
            metroTile69.Location = new System.Drawing.Point(749, 176);
            metroTile69.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile69.Name = "metroTile69";
            metroTile69.Size = new System.Drawing.Size(29, 31);
            metroTile69.Style = "White";
            metroTile69.TabIndex = 252;
            metroTile69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile69.Click += new System.EventHandler(metroTile69_Click);
            // 
            // CallForm1
            // 
            CallForm1.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            CallForm1.Location = new System.Drawing.Point(542, 216);
            CallForm1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            CallForm1.Name = "CallForm1";
            CallForm1.Size = new System.Drawing.Size(42, 22);
            CallForm1.Style = "Silver";
            CallForm1.TabIndex = 186;
            CallForm1.Text = "確定";
            CallForm1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            CallForm1.Click += new System.EventHandler(CallForm1_Click);
            // 
            // metroTile70
            // 
            metroTile70.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile70.Location = new System.Drawing.Point(250, 220);
            metroTile70.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile70.Name = "metroTile70";
            metroTile70.Size = new System.Drawing.Size(38, 22);
            metroTile70.Style = "Silver";
            metroTile70.TabIndex = 185;
            metroTile70.Text = "確定";
            metroTile70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile70.Click += new System.EventHandler(metroTile70_Click);
            // 
            // metroTile64
            // 
            metroTile64.Location = new System.Drawing.Point(712, 95);
            metroTile64.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile64.Name = "metroTile64";
            metroTile64.Size = new System.Drawing.Size(30, 31);
            metroTile64.Style = "White";
            metroTile64.TabIndex = 332;
            metroTile64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile64.Click += new System.EventHandler(metroTile64_Click);
            // 
            // cmbcopy
            // 
            cmbcopy.FormattingEnabled = true;
            cmbcopy.Location = new System.Drawing.Point(201, 222);
            cmbcopy.Margin = new System.Windows.Forms.Padding(2);
            cmbcopy.Name = "cmbcopy";
            cmbcopy.Size = new System.Drawing.Size(40, 20);
            cmbcopy.TabIndex = 372;
            // 
            // metroTile61
            // 
            metroTile61.ForeColor = System.Drawing.Color.White;
            metroTile61.Location = new System.Drawing.Point(676, 95);
            metroTile61.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile61.Name = "metroTile61";
            metroTile61.Size = new System.Drawing.Size(29, 31);
            metroTile61.Style = "White";
            metroTile61.TabIndex = 214;
            metroTile61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile61.Click += new System.EventHandler(metroTile61_Click);
            // 
            // metroLabel17
            // 
            metroLabel17.AutoSize = true;
            metroLabel17.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel17.Location = new System.Drawing.Point(166, 222);
            metroLabel17.Name = "metroLabel17";
            metroLabel17.Size = new System.Drawing.Size(37, 19);
            metroLabel17.TabIndex = 371;
            metroLabel17.Text = "複製";
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(64, 356);
            checkBox1.Margin = new System.Windows.Forms.Padding(2);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(15, 14);
            checkBox1.TabIndex = 370;
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // metroTile62
            // 
            metroTile62.Location = new System.Drawing.Point(676, 135);
            metroTile62.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile62.Name = "metroTile62";
            metroTile62.Size = new System.Drawing.Size(29, 32);
            metroTile62.Style = "White";
            metroTile62.TabIndex = 330;
            metroTile62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile62.Click += new System.EventHandler(metroTile62_Click);
            // 
            // checkBox5
            // 
            checkBox5.AutoSize = true;
            checkBox5.Location = new System.Drawing.Point(543, 199);
            checkBox5.Margin = new System.Windows.Forms.Padding(2);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new System.Drawing.Size(60, 16);
            checkBox5.TabIndex = 369;
            checkBox5.Text = "一次碼";
            checkBox5.UseVisualStyleBackColor = true;
            checkBox5.Visible = false;
            // 
            // metroTile63
            // 
            metroTile63.Location = new System.Drawing.Point(676, 176);
            metroTile63.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile63.Name = "metroTile63";
            metroTile63.Size = new System.Drawing.Size(29, 31);
            metroTile63.Style = "White";
            metroTile63.TabIndex = 331;
            metroTile63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile63.Click += new System.EventHandler(metroTile63_Click);
            // 
            // lblTrack
            // 
            lblTrack.AutoSize = true;
            lblTrack.Location = new System.Drawing.Point(72, 503);
            lblTrack.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblTrack.Name = "lblTrack";
            lblTrack.Size = new System.Drawing.Size(0, 12);
            lblTrack.TabIndex = 367;
            lblTrack.Visible = false;
            // 
            // metroTile65
            // 
            metroTile65.Location = new System.Drawing.Point(712, 135);
            metroTile65.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile65.Name = "metroTile65";
            metroTile65.Size = new System.Drawing.Size(30, 32);
            metroTile65.Style = "White";
            metroTile65.TabIndex = 333;
            metroTile65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile65.Click += new System.EventHandler(metroTile65_Click);
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Location = new System.Drawing.Point(232, 2);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(2, 194);
            flowLayoutPanel2.TabIndex = 362;
            flowLayoutPanel2.Visible = false;
            // 
            // button5
            // 
            button5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            button5.Location = new System.Drawing.Point(46, 468);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(18, 29);
            button5.TabIndex = 366;
            button5.Text = "«";
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(button5_Click);
            // 
            // metroTile66
            // 
            metroTile66.Location = new System.Drawing.Point(712, 176);
            metroTile66.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile66.Name = "metroTile66";
            metroTile66.Size = new System.Drawing.Size(30, 31);
            metroTile66.Style = "White";
            metroTile66.TabIndex = 334;
            metroTile66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile66.Click += new System.EventHandler(metroTile66_Click);
            // 
            // button6
            // 
            button6.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            button6.Location = new System.Drawing.Point(503, 468);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(18, 29);
            button6.TabIndex = 365;
            button6.Text = "»";
            button6.UseVisualStyleBackColor = true;
            button6.Click += new System.EventHandler(button6_Click);
            // 
            // metroTile67
            // 
            metroTile67.Location = new System.Drawing.Point(749, 95);
            metroTile67.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile67.Name = "metroTile67";
            metroTile67.Size = new System.Drawing.Size(29, 31);
            metroTile67.Style = "White";
            metroTile67.TabIndex = 335;
            metroTile67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile67.Click += new System.EventHandler(metroTile67_Click);
            // 
            // metroTile68
            // 
            metroTile68.Location = new System.Drawing.Point(749, 135);
            metroTile68.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile68.Name = "metroTile68";
            metroTile68.Size = new System.Drawing.Size(29, 32);
            metroTile68.Style = "White";
            metroTile68.TabIndex = 251;
            metroTile68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile68.Click += new System.EventHandler(metroTile68_Click);
            // 
            // metroTextBox5
            // 
            metroTextBox5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            metroTextBox5.Location = new System.Drawing.Point(64, 220);
            metroTextBox5.Margin = new System.Windows.Forms.Padding(2);
            metroTextBox5.Name = "metroTextBox5";
            metroTextBox5.Size = new System.Drawing.Size(76, 22);
            metroTextBox5.TabIndex = 362;
            metroTextBox5.Click += new System.EventHandler(metroTextBox5_Click);
            // 
            // metroComboBox2
            // 
            metroComboBox2.Enabled = false;
            metroComboBox2.FormattingEnabled = true;
            metroComboBox2.ItemHeight = 23;
            metroComboBox2.Location = new System.Drawing.Point(81, 33);
            metroComboBox2.Margin = new System.Windows.Forms.Padding(2);
            metroComboBox2.Name = "metroComboBox2";
            metroComboBox2.Size = new System.Drawing.Size(72, 29);
            metroComboBox2.TabIndex = 361;
            // 
            // pictureBox1
            // 
            pictureBox1.Enabled = false;
            pictureBox1.Location = new System.Drawing.Point(649, 20);
            pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(156, 262);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 206;
            pictureBox1.TabStop = false;
            // 
            // comboBox2
            // 
            comboBox2.Enabled = false;
            comboBox2.FormattingEnabled = true;
            comboBox2.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            comboBox2.Location = new System.Drawing.Point(760, 411);
            comboBox2.Margin = new System.Windows.Forms.Padding(2);
            comboBox2.MaxLength = 2;
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(56, 20);
            comboBox2.TabIndex = 357;
            // 
            // metroLabel15
            // 
            metroLabel15.AutoSize = true;
            metroLabel15.ForeColor = System.Drawing.Color.Red;
            metroLabel15.Location = new System.Drawing.Point(137, 452);
            metroLabel15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            metroLabel15.Name = "metroLabel15";
            metroLabel15.Size = new System.Drawing.Size(15, 12);
            metroLabel15.TabIndex = 356;
            metroLabel15.Text = "0s";
            // 
            // trackval2
            // 
            trackval2.AutoSize = true;
            trackval2.Location = new System.Drawing.Point(437, 453);
            trackval2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            trackval2.Name = "trackval2";
            trackval2.Size = new System.Drawing.Size(0, 12);
            trackval2.TabIndex = 229;
            trackval2.Visible = false;
            // 
            // trackval1
            // 
            trackval1.AutoSize = true;
            trackval1.Location = new System.Drawing.Point(360, 453);
            trackval1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            trackval1.Name = "trackval1";
            trackval1.Size = new System.Drawing.Size(0, 12);
            trackval1.TabIndex = 228;
            trackval1.Visible = false;
            // 
            // comboBox5
            // 
            comboBox5.FormattingEnabled = true;
            comboBox5.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            comboBox5.Location = new System.Drawing.Point(551, 471);
            comboBox5.Margin = new System.Windows.Forms.Padding(2);
            comboBox5.MaxLength = 2;
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new System.Drawing.Size(53, 20);
            comboBox5.TabIndex = 227;
            comboBox5.SelectedIndexChanged += new System.EventHandler(comboBox5_SelectedIndexChanged);
            // 
            // comboBox4
            // 
            comboBox4.FormattingEnabled = true;
            comboBox4.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            comboBox4.Location = new System.Drawing.Point(551, 411);
            comboBox4.Margin = new System.Windows.Forms.Padding(2);
            comboBox4.MaxLength = 2;
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new System.Drawing.Size(53, 20);
            comboBox4.TabIndex = 226;
            comboBox4.SelectedIndexChanged += new System.EventHandler(comboBox4_SelectedIndexChanged);
            // 
            // metroTrackBar1
            // 
            metroTrackBar1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroTrackBar1.Location = new System.Drawing.Point(64, 471);
            metroTrackBar1.Maximum = 254;
            metroTrackBar1.Name = "metroTrackBar1";
            metroTrackBar1.Size = new System.Drawing.Size(436, 45);
            metroTrackBar1.TabIndex = 230;
            // 
            // comboBox3
            // 
            comboBox3.FormattingEnabled = true;
            comboBox3.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            comboBox3.Location = new System.Drawing.Point(551, 377);
            comboBox3.Margin = new System.Windows.Forms.Padding(2);
            comboBox3.MaxLength = 2;
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new System.Drawing.Size(53, 20);
            comboBox3.TabIndex = 225;
            comboBox3.SelectedIndexChanged += new System.EventHandler(comboBox3_SelectedIndexChanged);
            // 
            // Keybtn
            // 
            Keybtn.Enabled = false;
            Keybtn.FormattingEnabled = true;
            Keybtn.Location = new System.Drawing.Point(724, 369);
            Keybtn.Margin = new System.Windows.Forms.Padding(2);
            Keybtn.Name = "Keybtn";
            Keybtn.Size = new System.Drawing.Size(92, 20);
            Keybtn.TabIndex = 222;
            // 
            // cmbrelay
            // 
            cmbrelay.FormattingEnabled = true;
            cmbrelay.Location = new System.Drawing.Point(724, 333);
            cmbrelay.Margin = new System.Windows.Forms.Padding(2);
            cmbrelay.Name = "cmbrelay";
            cmbrelay.Size = new System.Drawing.Size(92, 20);
            cmbrelay.TabIndex = 221;
            // 
            // comboBox1
            // 
            comboBox1.Enabled = false;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(659, 412);
            comboBox1.Margin = new System.Windows.Forms.Padding(2);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(56, 20);
            comboBox1.TabIndex = 223;
            // 
            // metroLabel27
            // 
            metroLabel27.AutoSize = true;
            metroLabel27.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel27.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel27.Location = new System.Drawing.Point(728, 414);
            metroLabel27.Name = "metroLabel27";
            metroLabel27.Size = new System.Drawing.Size(31, 15);
            metroLabel27.TabIndex = 219;
            metroLabel27.Text = "連結";
            // 
            // metroLabel26
            // 
            metroLabel26.AutoSize = true;
            metroLabel26.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel26.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel26.ForeColor = System.Drawing.Color.Black;
            metroLabel26.Location = new System.Drawing.Point(627, 415);
            metroLabel26.Name = "metroLabel26";
            metroLabel26.Size = new System.Drawing.Size(31, 15);
            metroLabel26.TabIndex = 218;
            metroLabel26.Text = "延遲";
            // 
            // metroLabel18
            // 
            metroLabel18.AutoSize = true;
            metroLabel18.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel18.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel18.ForeColor = System.Drawing.Color.Black;
            metroLabel18.Location = new System.Drawing.Point(658, 371);
            metroLabel18.Name = "metroLabel18";
            metroLabel18.Size = new System.Drawing.Size(55, 15);
            metroLabel18.TabIndex = 217;
            metroLabel18.Text = "鎖鍵設定";
            // 
            // metroLabel16
            // 
            metroLabel16.AutoSize = true;
            metroLabel16.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel16.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel16.ForeColor = System.Drawing.Color.Black;
            metroLabel16.Location = new System.Drawing.Point(647, 338);
            metroLabel16.Name = "metroLabel16";
            metroLabel16.Size = new System.Drawing.Size(67, 15);
            metroLabel16.TabIndex = 216;
            metroLabel16.Text = "繼電器設定";
            // 
            // metroButton8
            // 
            metroButton8.Location = new System.Drawing.Point(733, 474);
            metroButton8.Margin = new System.Windows.Forms.Padding(2);
            metroButton8.Name = "metroButton8";
            metroButton8.Size = new System.Drawing.Size(74, 25);
            metroButton8.TabIndex = 215;
            metroButton8.Text = "清除";
            metroButton8.Click += new System.EventHandler(metroButton8_Click);
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Location = new System.Drawing.Point(117, 451);
            checkBox4.Margin = new System.Windows.Forms.Padding(2);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(15, 14);
            checkBox4.TabIndex = 208;
            checkBox4.UseVisualStyleBackColor = true;
            checkBox4.CheckedChanged += new System.EventHandler(checkBox4_CheckedChanged);
            // 
            // metroLabel13
            // 
            metroLabel13.AutoSize = true;
            metroLabel13.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel13.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel13.ForeColor = System.Drawing.Color.Black;
            metroLabel13.Location = new System.Drawing.Point(551, 452);
            metroLabel13.Name = "metroLabel13";
            metroLabel13.Size = new System.Drawing.Size(55, 15);
            metroLabel13.TabIndex = 207;
            metroLabel13.Text = "執行連結";
            // 
            // metroUserControl9
            // 
            metroUserControl9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroUserControl9.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            metroUserControl9.Location = new System.Drawing.Point(616, 311);
            metroUserControl9.Margin = new System.Windows.Forms.Padding(2);
            metroUserControl9.Name = "metroUserControl9";
            metroUserControl9.Size = new System.Drawing.Size(215, 127);
            metroUserControl9.TabIndex = 203;
            // 
            // metroTile7
            // 
            metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile7.Location = new System.Drawing.Point(158, 74);
            metroTile7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile7.Name = "metroTile7";
            metroTile7.Size = new System.Drawing.Size(72, 26);
            metroTile7.Style = "Blue";
            metroTile7.TabIndex = 95;
            metroTile7.Text = "7";
            metroTile7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(75, 41);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(0, 12);
            label2.TabIndex = 183;
            label2.Visible = false;
            // 
            // metroCopyBtn
            // 
            metroCopyBtn.AutoSize = true;
            metroCopyBtn.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroCopyBtn.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroCopyBtn.ForeColor = System.Drawing.Color.Black;
            metroCopyBtn.Location = new System.Drawing.Point(545, 356);
            metroCopyBtn.Name = "metroCopyBtn";
            metroCopyBtn.Size = new System.Drawing.Size(55, 15);
            metroCopyBtn.TabIndex = 182;
            metroCopyBtn.Text = "執行連結";
            // 
            // RXTID2
            // 
            RXTID2.BackColor = System.Drawing.Color.WhiteSmoke;
            RXTID2.Enabled = false;
            RXTID2.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
            RXTID2.Location = new System.Drawing.Point(14, 408);
            RXTID2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            RXTID2.Name = "RXTID2";
            RXTID2.Size = new System.Drawing.Size(46, 27);
            RXTID2.TabIndex = 179;
            RXTID2.UseStyleColors = true;
            // 
            // metroTextBox8
            // 
            metroTextBox8.BackColor = System.Drawing.Color.White;
            metroTextBox8.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
            metroTextBox8.FontWeight = MetroFramework.Drawing.MetroFontWeight.Regular;
            metroTextBox8.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            metroTextBox8.Location = new System.Drawing.Point(64, 407);
            metroTextBox8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTextBox8.MaxLength = 44;
            metroTextBox8.Multiline = true;
            metroTextBox8.Name = "metroTextBox8";
            metroTextBox8.Size = new System.Drawing.Size(466, 28);
            metroTextBox8.TabIndex = 178;
            metroTextBox8.UseStyleColors = true;
            metroTextBox8.TextChanged += new System.EventHandler(metroTextBox8_Click);
            // 
            // metroLabel6
            // 
            metroLabel6.AutoSize = true;
            metroLabel6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel6.Location = new System.Drawing.Point(26, 221);
            metroLabel6.Name = "metroLabel6";
            metroLabel6.Size = new System.Drawing.Size(37, 19);
            metroLabel6.TabIndex = 176;
            metroLabel6.Text = "定義";
            // 
            // metroButton1
            // 
            metroButton1.Location = new System.Drawing.Point(641, 474);
            metroButton1.Margin = new System.Windows.Forms.Padding(2);
            metroButton1.Name = "metroButton1";
            metroButton1.Size = new System.Drawing.Size(74, 25);
            metroButton1.TabIndex = 159;
            metroButton1.Text = "儲存";
            // 
            // metroUserControl2
            // 
            metroUserControl2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroUserControl2.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            metroUserControl2.Location = new System.Drawing.Point(616, 444);
            metroUserControl2.Margin = new System.Windows.Forms.Padding(2);
            metroUserControl2.Name = "metroUserControl2";
            metroUserControl2.Size = new System.Drawing.Size(215, 76);
            metroUserControl2.TabIndex = 175;
            // 
            // metroTile36
            // 
            metroTile36.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile36.Location = new System.Drawing.Point(459, 161);
            metroTile36.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile36.Name = "metroTile36";
            metroTile36.Size = new System.Drawing.Size(72, 26);
            metroTile36.Style = "Blue";
            metroTile36.TabIndex = 128;
            metroTile36.Text = "36";
            metroTile36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile30
            // 
            metroTile30.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile30.Location = new System.Drawing.Point(386, 161);
            metroTile30.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile30.Name = "metroTile30";
            metroTile30.Size = new System.Drawing.Size(72, 26);
            metroTile30.Style = "Blue";
            metroTile30.TabIndex = 134;
            metroTile30.Text = "30";
            metroTile30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile29
            // 
            metroTile29.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile29.Location = new System.Drawing.Point(386, 134);
            metroTile29.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile29.Name = "metroTile29";
            metroTile29.Size = new System.Drawing.Size(72, 26);
            metroTile29.Style = "Blue";
            metroTile29.TabIndex = 114;
            metroTile29.Text = "29";
            metroTile29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile31
            // 
            metroTile31.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile31.Location = new System.Drawing.Point(459, 25);
            metroTile31.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile31.Name = "metroTile31";
            metroTile31.Size = new System.Drawing.Size(72, 26);
            metroTile31.Style = "Blue";
            metroTile31.TabIndex = 133;
            metroTile31.Text = "31";
            metroTile31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile32
            // 
            metroTile32.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile32.Location = new System.Drawing.Point(459, 52);
            metroTile32.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile32.Name = "metroTile32";
            metroTile32.Size = new System.Drawing.Size(72, 26);
            metroTile32.Style = "Blue";
            metroTile32.TabIndex = 137;
            metroTile32.Text = "32";
            metroTile32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile33
            // 
            metroTile33.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile33.Location = new System.Drawing.Point(459, 79);
            metroTile33.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile33.Name = "metroTile33";
            metroTile33.Size = new System.Drawing.Size(72, 26);
            metroTile33.Style = "Blue";
            metroTile33.TabIndex = 142;
            metroTile33.Text = "33";
            metroTile33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile34
            // 
            metroTile34.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile34.Location = new System.Drawing.Point(459, 106);
            metroTile34.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile34.Name = "metroTile34";
            metroTile34.Size = new System.Drawing.Size(72, 26);
            metroTile34.Style = "Blue";
            metroTile34.TabIndex = 136;
            metroTile34.Text = "34";
            metroTile34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile35
            // 
            metroTile35.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile35.Location = new System.Drawing.Point(459, 134);
            metroTile35.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile35.Name = "metroTile35";
            metroTile35.Size = new System.Drawing.Size(72, 26);
            metroTile35.Style = "Blue";
            metroTile35.TabIndex = 140;
            metroTile35.Text = "35";
            metroTile35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile37
            // 
            metroTile37.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile37.Location = new System.Drawing.Point(532, 25);
            metroTile37.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile37.Name = "metroTile37";
            metroTile37.Size = new System.Drawing.Size(72, 26);
            metroTile37.Style = "Blue";
            metroTile37.TabIndex = 141;
            metroTile37.Text = "37";
            metroTile37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile38
            // 
            metroTile38.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile38.Location = new System.Drawing.Point(532, 52);
            metroTile38.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile38.Name = "metroTile38";
            metroTile38.Size = new System.Drawing.Size(72, 26);
            metroTile38.Style = "Blue";
            metroTile38.TabIndex = 139;
            metroTile38.Text = "38";
            metroTile38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile39
            // 
            metroTile39.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile39.Location = new System.Drawing.Point(532, 79);
            metroTile39.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile39.Name = "metroTile39";
            metroTile39.Size = new System.Drawing.Size(72, 26);
            metroTile39.Style = "Blue";
            metroTile39.TabIndex = 129;
            metroTile39.Text = "39";
            metroTile39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile40
            // 
            metroTile40.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile40.Location = new System.Drawing.Point(532, 106);
            metroTile40.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile40.Name = "metroTile40";
            metroTile40.Size = new System.Drawing.Size(72, 26);
            metroTile40.Style = "Blue";
            metroTile40.TabIndex = 138;
            metroTile40.Text = "40";
            metroTile40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile41
            // 
            metroTile41.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile41.Location = new System.Drawing.Point(532, 134);
            metroTile41.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile41.Name = "metroTile41";
            metroTile41.Size = new System.Drawing.Size(72, 26);
            metroTile41.Style = "Blue";
            metroTile41.TabIndex = 132;
            metroTile41.Text = "41";
            metroTile41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile42
            // 
            metroTile42.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile42.Location = new System.Drawing.Point(532, 161);
            metroTile42.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile42.Name = "metroTile42";
            metroTile42.Size = new System.Drawing.Size(72, 26);
            metroTile42.Style = "Blue";
            metroTile42.TabIndex = 135;
            metroTile42.Text = "42";
            metroTile42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel12
            // 
            metroLabel12.AutoSize = true;
            metroLabel12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel12.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel12.Location = new System.Drawing.Point(14, 446);
            metroLabel12.Name = "metroLabel12";
            metroLabel12.Size = new System.Drawing.Size(55, 15);
            metroLabel12.TabIndex = 140;
            metroLabel12.Text = "排程設定";
            // 
            // metroTextBox7
            // 
            metroTextBox7.BackColor = System.Drawing.Color.White;
            metroTextBox7.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
            metroTextBox7.FontWeight = MetroFramework.Drawing.MetroFontWeight.Regular;
            metroTextBox7.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            metroTextBox7.Location = new System.Drawing.Point(64, 374);
            metroTextBox7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTextBox7.MaxLength = 44;
            metroTextBox7.Multiline = true;
            metroTextBox7.Name = "metroTextBox7";
            metroTextBox7.Size = new System.Drawing.Size(466, 28);
            metroTextBox7.TabIndex = 134;
            metroTextBox7.UseStyleColors = true;
            metroTextBox7.TextChanged += new System.EventHandler(metroTextBox7_Click);
            // 
            // metroLabel8
            // 
            metroLabel8.AutoSize = true;
            metroLabel8.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel8.Location = new System.Drawing.Point(12, 351);
            metroLabel8.Name = "metroLabel8";
            metroLabel8.Size = new System.Drawing.Size(47, 19);
            metroLabel8.TabIndex = 133;
            metroLabel8.Text = "RX/UP";
            // 
            // RXTID
            // 
            RXTID.BackColor = System.Drawing.Color.WhiteSmoke;
            RXTID.Enabled = false;
            RXTID.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
            RXTID.Location = new System.Drawing.Point(14, 374);
            RXTID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            RXTID.Name = "RXTID";
            RXTID.Size = new System.Drawing.Size(46, 28);
            RXTID.TabIndex = 131;
            RXTID.UseStyleColors = true;
            // 
            // metroUserControl5
            // 
            metroUserControl5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroUserControl5.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            metroUserControl5.Location = new System.Drawing.Point(0, 444);
            metroUserControl5.Margin = new System.Windows.Forms.Padding(2);
            metroUserControl5.Name = "metroUserControl5";
            metroUserControl5.Size = new System.Drawing.Size(612, 76);
            metroUserControl5.TabIndex = 129;
            // 
            // metroTextBox1
            // 
            metroTextBox1.BackColor = System.Drawing.Color.White;
            metroTextBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            metroTextBox1.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
            metroTextBox1.FontWeight = MetroFramework.Drawing.MetroFontWeight.Regular;
            metroTextBox1.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            metroTextBox1.Location = new System.Drawing.Point(64, 247);
            metroTextBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTextBox1.MaxLength = 140;
            metroTextBox1.Multiline = true;
            metroTextBox1.Name = "metroTextBox1";
            metroTextBox1.Size = new System.Drawing.Size(540, 87);
            metroTextBox1.TabIndex = 126;
            metroTextBox1.UseStyleColors = true;
            metroTextBox1.TextChanged += new System.EventHandler(metroTextBox1_Click);
            // 
            // metroLabel7
            // 
            metroLabel7.AutoSize = true;
            metroLabel7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel7.Location = new System.Drawing.Point(17, 248);
            metroLabel7.Name = "metroLabel7";
            metroLabel7.Size = new System.Drawing.Size(24, 19);
            metroLabel7.TabIndex = 125;
            metroLabel7.Text = "TX";
            // 
            // TXTID
            // 
            TXTID.BackColor = System.Drawing.Color.WhiteSmoke;
            TXTID.Enabled = false;
            TXTID.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
            TXTID.ForeColor = System.Drawing.Color.Black;
            TXTID.Location = new System.Drawing.Point(14, 269);
            TXTID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            TXTID.Name = "TXTID";
            TXTID.Size = new System.Drawing.Size(46, 26);
            TXTID.TabIndex = 124;
            TXTID.UseStyleColors = true;
            // 
            // metroTile28
            // 
            metroTile28.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile28.Location = new System.Drawing.Point(386, 106);
            metroTile28.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile28.Name = "metroTile28";
            metroTile28.Size = new System.Drawing.Size(72, 26);
            metroTile28.Style = "Blue";
            metroTile28.TabIndex = 113;
            metroTile28.Text = "28";
            metroTile28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile27
            // 
            metroTile27.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile27.Location = new System.Drawing.Point(386, 79);
            metroTile27.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile27.Name = "metroTile27";
            metroTile27.Size = new System.Drawing.Size(72, 26);
            metroTile27.Style = "Blue";
            metroTile27.TabIndex = 116;
            metroTile27.Text = "27";
            metroTile27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile26
            // 
            metroTile26.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile26.Location = new System.Drawing.Point(386, 52);
            metroTile26.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile26.Name = "metroTile26";
            metroTile26.Size = new System.Drawing.Size(72, 26);
            metroTile26.Style = "Blue";
            metroTile26.TabIndex = 121;
            metroTile26.Text = "26";
            metroTile26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile25
            // 
            metroTile25.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile25.Location = new System.Drawing.Point(386, 25);
            metroTile25.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile25.Name = "metroTile25";
            metroTile25.Size = new System.Drawing.Size(72, 26);
            metroTile25.Style = "Blue";
            metroTile25.TabIndex = 115;
            metroTile25.Text = "25";
            metroTile25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile17
            // 
            metroTile17.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile17.Location = new System.Drawing.Point(238, 134);
            metroTile17.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile17.Name = "metroTile17";
            metroTile17.Size = new System.Drawing.Size(72, 26);
            metroTile17.Style = "Blue";
            metroTile17.TabIndex = 119;
            metroTile17.Text = "17";
            metroTile17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile16
            // 
            metroTile16.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile16.Location = new System.Drawing.Point(238, 106);
            metroTile16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile16.Name = "metroTile16";
            metroTile16.Size = new System.Drawing.Size(72, 26);
            metroTile16.Style = "Blue";
            metroTile16.TabIndex = 108;
            metroTile16.Text = "16";
            metroTile16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile18
            // 
            metroTile18.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile18.Location = new System.Drawing.Point(238, 161);
            metroTile18.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile18.Name = "metroTile18";
            metroTile18.Size = new System.Drawing.Size(72, 26);
            metroTile18.Style = "Blue";
            metroTile18.TabIndex = 120;
            metroTile18.Text = "18";
            metroTile18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel9
            // 
            metroLabel9.AutoSize = true;
            metroLabel9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel9.Location = new System.Drawing.Point(236, 1);
            metroLabel9.Name = "metroLabel9";
            metroLabel9.Size = new System.Drawing.Size(65, 19);
            metroLabel9.TabIndex = 106;
            metroLabel9.Text = "連結設定";
            // 
            // metroTile19
            // 
            metroTile19.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile19.Location = new System.Drawing.Point(312, 25);
            metroTile19.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile19.Name = "metroTile19";
            metroTile19.Size = new System.Drawing.Size(72, 26);
            metroTile19.Style = "Blue";
            metroTile19.TabIndex = 118;
            metroTile19.Text = "19";
            metroTile19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile15
            // 
            metroTile15.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile15.Location = new System.Drawing.Point(238, 79);
            metroTile15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile15.Name = "metroTile15";
            metroTile15.Size = new System.Drawing.Size(72, 26);
            metroTile15.Style = "Blue";
            metroTile15.TabIndex = 109;
            metroTile15.Text = "15";
            metroTile15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile20
            // 
            metroTile20.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile20.Location = new System.Drawing.Point(312, 52);
            metroTile20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile20.Name = "metroTile20";
            metroTile20.Size = new System.Drawing.Size(72, 26);
            metroTile20.Style = "Blue";
            metroTile20.TabIndex = 117;
            metroTile20.Text = "20";
            metroTile20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile21
            // 
            metroTile21.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile21.Location = new System.Drawing.Point(312, 79);
            metroTile21.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile21.Name = "metroTile21";
            metroTile21.Size = new System.Drawing.Size(72, 26);
            metroTile21.Style = "Blue";
            metroTile21.TabIndex = 112;
            metroTile21.Text = "21";
            metroTile21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile22
            // 
            metroTile22.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile22.Location = new System.Drawing.Point(312, 106);
            metroTile22.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile22.Name = "metroTile22";
            metroTile22.Size = new System.Drawing.Size(72, 26);
            metroTile22.Style = "Blue";
            metroTile22.TabIndex = 114;
            metroTile22.Text = "22";
            metroTile22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile14
            // 
            metroTile14.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile14.Location = new System.Drawing.Point(238, 52);
            metroTile14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile14.Name = "metroTile14";
            metroTile14.Size = new System.Drawing.Size(72, 26);
            metroTile14.Style = "Blue";
            metroTile14.TabIndex = 107;
            metroTile14.Text = "14";
            metroTile14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile23
            // 
            metroTile23.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile23.Location = new System.Drawing.Point(312, 134);
            metroTile23.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile23.Name = "metroTile23";
            metroTile23.Size = new System.Drawing.Size(72, 26);
            metroTile23.Style = "Blue";
            metroTile23.TabIndex = 111;
            metroTile23.Text = "23";
            metroTile23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile24
            // 
            metroTile24.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile24.Location = new System.Drawing.Point(312, 161);
            metroTile24.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile24.Name = "metroTile24";
            metroTile24.Size = new System.Drawing.Size(72, 26);
            metroTile24.Style = "Blue";
            metroTile24.TabIndex = 110;
            metroTile24.Text = "24";
            metroTile24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile13
            // 
            metroTile13.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile13.Location = new System.Drawing.Point(238, 25);
            metroTile13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile13.Name = "metroTile13";
            metroTile13.Size = new System.Drawing.Size(72, 26);
            metroTile13.Style = "Blue";
            metroTile13.TabIndex = 105;
            metroTile13.Text = "13";
            metroTile13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel5
            // 
            metroLabel5.AutoSize = true;
            metroLabel5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel5.Location = new System.Drawing.Point(3, 1);
            metroLabel5.Name = "metroLabel5";
            metroLabel5.Size = new System.Drawing.Size(65, 19);
            metroLabel5.TabIndex = 99;
            metroLabel5.Text = "按鍵設定";
            // 
            // metroTile12
            // 
            metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile12.Location = new System.Drawing.Point(158, 161);
            metroTile12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile12.Name = "metroTile12";
            metroTile12.Size = new System.Drawing.Size(72, 26);
            metroTile12.Style = "Blue";
            metroTile12.TabIndex = 103;
            metroTile12.Text = "12";
            metroTile12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile12.Visible = false;
            // 
            // metroTile8
            // 
            metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile8.Location = new System.Drawing.Point(158, 102);
            metroTile8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile8.Name = "metroTile8";
            metroTile8.Size = new System.Drawing.Size(72, 26);
            metroTile8.Style = "Blue";
            metroTile8.TabIndex = 94;
            metroTile8.Text = "8";
            metroTile8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile11
            // 
            metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile11.Location = new System.Drawing.Point(81, 161);
            metroTile11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile11.Name = "metroTile11";
            metroTile11.Size = new System.Drawing.Size(72, 26);
            metroTile11.Style = "Blue";
            metroTile11.TabIndex = 104;
            metroTile11.Text = "11";
            metroTile11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile11.Visible = false;
            // 
            // metroTile10
            // 
            metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile10.Location = new System.Drawing.Point(4, 161);
            metroTile10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile10.Name = "metroTile10";
            metroTile10.Size = new System.Drawing.Size(72, 26);
            metroTile10.Style = "Gary";
            metroTile10.TabIndex = 102;
            metroTile10.Text = "10";
            metroTile10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile10.Visible = false;
            // 
            // metroTile6
            // 
            metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile6.Location = new System.Drawing.Point(81, 132);
            metroTile6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile6.Name = "metroTile6";
            metroTile6.Size = new System.Drawing.Size(72, 26);
            metroTile6.Style = "Blue";
            metroTile6.TabIndex = 96;
            metroTile6.Text = "6";
            metroTile6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile9
            // 
            metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile9.Location = new System.Drawing.Point(158, 132);
            metroTile9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile9.Name = "metroTile9";
            metroTile9.Size = new System.Drawing.Size(72, 26);
            metroTile9.Style = "Blue";
            metroTile9.TabIndex = 101;
            metroTile9.Text = "9";
            metroTile9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile5
            // 
            metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile5.Location = new System.Drawing.Point(81, 102);
            metroTile5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile5.Name = "metroTile5";
            metroTile5.Size = new System.Drawing.Size(72, 26);
            metroTile5.Style = "Blue";
            metroTile5.TabIndex = 92;
            metroTile5.Text = "5";
            metroTile5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile4
            // 
            metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile4.Location = new System.Drawing.Point(81, 74);
            metroTile4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile4.Name = "metroTile4";
            metroTile4.Size = new System.Drawing.Size(72, 26);
            metroTile4.Style = "Blue";
            metroTile4.TabIndex = 97;
            metroTile4.Text = "4";
            metroTile4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile3
            // 
            metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile3.Location = new System.Drawing.Point(4, 132);
            metroTile3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile3.Name = "metroTile3";
            metroTile3.Size = new System.Drawing.Size(72, 26);
            metroTile3.Style = "Blue";
            metroTile3.TabIndex = 98;
            metroTile3.Text = "3";
            metroTile3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile2
            // 
            metroTile2.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile2.Location = new System.Drawing.Point(4, 102);
            metroTile2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile2.Name = "metroTile2";
            metroTile2.Size = new System.Drawing.Size(72, 26);
            metroTile2.Style = "Blue";
            metroTile2.TabIndex = 93;
            metroTile2.Text = "2";
            metroTile2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroTile1
            // 
            metroTile1.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile1.Location = new System.Drawing.Point(4, 74);
            metroTile1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile1.Name = "metroTile1";
            metroTile1.Size = new System.Drawing.Size(72, 26);
            metroTile1.Style = "Blue";
            metroTile1.TabIndex = 91;
            metroTile1.Text = "1";
            metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroUserControl3
            // 
            metroUserControl3.BackColor = System.Drawing.Color.WhiteSmoke;
            metroUserControl3.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            metroUserControl3.Location = new System.Drawing.Point(236, 20);
            metroUserControl3.Margin = new System.Windows.Forms.Padding(2);
            metroUserControl3.Name = "metroUserControl3";
            metroUserControl3.Size = new System.Drawing.Size(376, 172);
            metroUserControl3.TabIndex = 100;
            // 
            // metroUserControl4
            // 
            metroUserControl4.BackColor = System.Drawing.Color.WhiteSmoke;
            metroUserControl4.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            metroUserControl4.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroUserControl4.Location = new System.Drawing.Point(0, 21);
            metroUserControl4.Margin = new System.Windows.Forms.Padding(2);
            metroUserControl4.Name = "metroUserControl4";
            metroUserControl4.Size = new System.Drawing.Size(232, 172);
            metroUserControl4.TabIndex = 185;
            // 
            // metroUserControl1
            // 
            metroUserControl1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroUserControl1.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            metroUserControl1.Location = new System.Drawing.Point(0, 197);
            metroUserControl1.Margin = new System.Windows.Forms.Padding(2);
            metroUserControl1.Name = "metroUserControl1";
            metroUserControl1.Size = new System.Drawing.Size(612, 242);
            metroUserControl1.TabIndex = 174;
            // 
            // metroTabPage3
            // 
            metroTabPage3.Controls.Add(dataGridView1);
            metroTabPage3.Controls.Add(metroButton5);
            metroTabPage3.HorizontalScrollbarBarColor = true;
            metroTabPage3.HorizontalScrollbarSize = 8;
            metroTabPage3.Location = new System.Drawing.Point(4, 26);
            metroTabPage3.Margin = new System.Windows.Forms.Padding(2);
            metroTabPage3.Name = "metroTabPage3";
            metroTabPage3.Size = new System.Drawing.Size(840, 545);
            metroTabPage3.TabIndex = 2;
            metroTabPage3.Text = "CSVFILE";
            metroTabPage3.VerticalScrollbarBarColor = true;
            metroTabPage3.VerticalScrollbarSize = 15;
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new System.Drawing.Point(2, 2);
            dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridView1.RowHeadersWidth = 50;
            dataGridView1.RowTemplate.Height = 27;
            dataGridView1.Size = new System.Drawing.Size(838, 519);
            dataGridView1.TabIndex = 160;
            dataGridView1.Visible = false;
            // 
            // metroButton5
            // 
            metroButton5.Location = new System.Drawing.Point(2, 6);
            metroButton5.Margin = new System.Windows.Forms.Padding(2);
            metroButton5.Name = "metroButton5";
            metroButton5.Size = new System.Drawing.Size(56, 25);
            metroButton5.TabIndex = 159;
            metroButton5.Text = "儲存CSV";
            metroButton5.Visible = false;
            // 
            // metroTabPage4
            // 
            metroTabPage4.Controls.Add(btnStop);
            metroTabPage4.Controls.Add(btnStart);
            metroTabPage4.Controls.Add(txtreceive);
            metroTabPage4.Controls.Add(metroLabel25);
            metroTabPage4.Controls.Add(metroLabel11);
            metroTabPage4.Controls.Add(checkBox3);
            metroTabPage4.Controls.Add(checkBox2);
            metroTabPage4.Controls.Add(metroTextBox4);
            metroTabPage4.Controls.Add(metroTextBox3);
            metroTabPage4.Controls.Add(metroTextBox2);
            metroTabPage4.Controls.Add(metroLabel24);
            metroTabPage4.Controls.Add(metroLabel23);
            metroTabPage4.Controls.Add(metroLabel22);
            metroTabPage4.Controls.Add(cmbread);
            metroTabPage4.Controls.Add(metroLabel21);
            metroTabPage4.Controls.Add(metroLabel20);
            metroTabPage4.Controls.Add(cmbshut);
            metroTabPage4.Controls.Add(metroLabel19);
            metroTabPage4.HorizontalScrollbarBarColor = true;
            metroTabPage4.HorizontalScrollbarSize = 8;
            metroTabPage4.Location = new System.Drawing.Point(4, 26);
            metroTabPage4.Margin = new System.Windows.Forms.Padding(2);
            metroTabPage4.Name = "metroTabPage4";
            metroTabPage4.Size = new System.Drawing.Size(840, 545);
            metroTabPage4.TabIndex = 4;
            metroTabPage4.Text = "OtherCon";
            metroTabPage4.VerticalScrollbarBarColor = true;
            metroTabPage4.VerticalScrollbarSize = 8;
            // 
            // btnStop
            // 
            btnStop.Location = new System.Drawing.Point(111, 11);
            btnStop.Name = "btnStop";
            btnStop.Size = new System.Drawing.Size(75, 23);
            btnStop.TabIndex = 213;
            btnStop.Text = "btnStop";
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Visible = false;
            btnStop.Click += new System.EventHandler(btnStop_Click);
            // 
            // btnStart
            // 
            btnStart.Location = new System.Drawing.Point(11, 11);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(75, 23);
            btnStart.TabIndex = 212;
            btnStart.Text = "btnStart";
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Visible = false;
            btnStart.Click += new System.EventHandler(btnStart_Click);
            // 
            // txtreceive
            // 
            txtreceive.Location = new System.Drawing.Point(11, 45);
            txtreceive.Multiline = true;
            txtreceive.Name = "txtreceive";
            txtreceive.Size = new System.Drawing.Size(538, 215);
            txtreceive.TabIndex = 211;
            txtreceive.Visible = false;
            // 
            // metroLabel25
            // 
            metroLabel25.AutoSize = true;
            metroLabel25.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel25.Location = new System.Drawing.Point(687, 31);
            metroLabel25.Name = "metroLabel25";
            metroLabel25.Size = new System.Drawing.Size(23, 19);
            metroLabel25.TabIndex = 210;
            metroLabel25.Text = "減";
            metroLabel25.Visible = false;
            // 
            // metroLabel11
            // 
            metroLabel11.AutoSize = true;
            metroLabel11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel11.Location = new System.Drawing.Point(647, 31);
            metroLabel11.Name = "metroLabel11";
            metroLabel11.Size = new System.Drawing.Size(23, 19);
            metroLabel11.TabIndex = 209;
            metroLabel11.Text = "加";
            metroLabel11.Visible = false;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Location = new System.Drawing.Point(674, 33);
            checkBox3.Margin = new System.Windows.Forms.Padding(2);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(15, 14);
            checkBox3.TabIndex = 208;
            checkBox3.UseVisualStyleBackColor = true;
            checkBox3.Visible = false;
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new System.Drawing.Point(634, 34);
            checkBox2.Margin = new System.Windows.Forms.Padding(2);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(15, 14);
            checkBox2.TabIndex = 207;
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.Visible = false;
            // 
            // metroTextBox4
            // 
            metroTextBox4.BackColor = System.Drawing.Color.White;
            metroTextBox4.Location = new System.Drawing.Point(766, 61);
            metroTextBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTextBox4.Name = "metroTextBox4";
            metroTextBox4.Size = new System.Drawing.Size(46, 20);
            metroTextBox4.TabIndex = 206;
            metroTextBox4.UseStyleColors = true;
            metroTextBox4.Visible = false;
            // 
            // metroTextBox3
            // 
            metroTextBox3.BackColor = System.Drawing.Color.White;
            metroTextBox3.Location = new System.Drawing.Point(766, 36);
            metroTextBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTextBox3.Name = "metroTextBox3";
            metroTextBox3.Size = new System.Drawing.Size(46, 20);
            metroTextBox3.TabIndex = 205;
            metroTextBox3.UseStyleColors = true;
            metroTextBox3.Visible = false;
            // 
            // metroTextBox2
            // 
            metroTextBox2.BackColor = System.Drawing.Color.White;
            metroTextBox2.Location = new System.Drawing.Point(766, 11);
            metroTextBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTextBox2.Name = "metroTextBox2";
            metroTextBox2.Size = new System.Drawing.Size(46, 20);
            metroTextBox2.TabIndex = 204;
            metroTextBox2.UseStyleColors = true;
            metroTextBox2.Visible = false;
            // 
            // metroLabel24
            // 
            metroLabel24.AutoSize = true;
            metroLabel24.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel24.Location = new System.Drawing.Point(732, 61);
            metroLabel24.Name = "metroLabel24";
            metroLabel24.Size = new System.Drawing.Size(41, 19);
            metroLabel24.TabIndex = 203;
            metroLabel24.Text = "2 ON";
            metroLabel24.Visible = false;
            // 
            // metroLabel23
            // 
            metroLabel23.AutoSize = true;
            metroLabel23.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel23.Location = new System.Drawing.Point(734, 38);
            metroLabel23.Name = "metroLabel23";
            metroLabel23.Size = new System.Drawing.Size(34, 19);
            metroLabel23.TabIndex = 202;
            metroLabel23.Text = "OFF";
            metroLabel23.Visible = false;
            // 
            // metroLabel22
            // 
            metroLabel22.AutoSize = true;
            metroLabel22.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel22.Location = new System.Drawing.Point(732, 14);
            metroLabel22.Name = "metroLabel22";
            metroLabel22.Size = new System.Drawing.Size(41, 19);
            metroLabel22.TabIndex = 201;
            metroLabel22.Text = "1 ON";
            metroLabel22.Visible = false;
            // 
            // cmbread
            // 
            cmbread.ForeColor = System.Drawing.Color.Black;
            cmbread.FormattingEnabled = true;
            cmbread.ItemHeight = 23;
            cmbread.Location = new System.Drawing.Point(634, 51);
            cmbread.Margin = new System.Windows.Forms.Padding(2);
            cmbread.Name = "cmbread";
            cmbread.Size = new System.Drawing.Size(78, 29);
            cmbread.TabIndex = 200;
            cmbread.Visible = false;
            // 
            // metroLabel21
            // 
            metroLabel21.AutoSize = true;
            metroLabel21.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel21.Location = new System.Drawing.Point(639, 14);
            metroLabel21.Name = "metroLabel21";
            metroLabel21.Size = new System.Drawing.Size(79, 19);
            metroLabel21.TabIndex = 199;
            metroLabel21.Text = "讀取值設定";
            metroLabel21.Visible = false;
            // 
            // metroLabel20
            // 
            metroLabel20.AutoSize = true;
            metroLabel20.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel20.Location = new System.Drawing.Point(559, 33);
            metroLabel20.Name = "metroLabel20";
            metroLabel20.Size = new System.Drawing.Size(53, 19);
            metroLabel20.TabIndex = 197;
            metroLabel20.Text = "IR-BOX";
            metroLabel20.Visible = false;
            // 
            // cmbshut
            // 
            cmbshut.ForeColor = System.Drawing.Color.Black;
            cmbshut.FormattingEnabled = true;
            cmbshut.ItemHeight = 23;
            cmbshut.Location = new System.Drawing.Point(734, 90);
            cmbshut.Margin = new System.Windows.Forms.Padding(2);
            cmbshut.Name = "cmbshut";
            cmbshut.Size = new System.Drawing.Size(78, 29);
            cmbshut.TabIndex = 196;
            cmbshut.Visible = false;
            // 
            // metroLabel19
            // 
            metroLabel19.AutoSize = true;
            metroLabel19.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            metroLabel19.Location = new System.Drawing.Point(645, 90);
            metroLabel19.Name = "metroLabel19";
            metroLabel19.Size = new System.Drawing.Size(65, 19);
            metroLabel19.TabIndex = 195;
            metroLabel19.Text = "發射方式";
            metroLabel19.Visible = false;
            // 
            // metroCheckBox1
            // 
            metroCheckBox1.AutoSize = true;
            metroCheckBox1.Checked = true;
            metroCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            metroCheckBox1.Location = new System.Drawing.Point(85, 442);
            metroCheckBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroCheckBox1.Name = "metroCheckBox1";
            metroCheckBox1.Size = new System.Drawing.Size(70, 19);
            metroCheckBox1.TabIndex = 368;
            metroCheckBox1.Text = "RX/UP--";
            metroCheckBox1.UseVisualStyleBackColor = true;
            // 
            // BtnTest
            // 
            BtnTest.Location = new System.Drawing.Point(675, 31);
            BtnTest.Margin = new System.Windows.Forms.Padding(2);
            BtnTest.Name = "BtnTest";
            BtnTest.Size = new System.Drawing.Size(61, 25);
            BtnTest.TabIndex = 352;
            BtnTest.Text = "另存新檔";
            // 
            // metroButton3
            // 
            metroButton3.Enabled = false;
            metroButton3.Location = new System.Drawing.Point(675, 67);
            metroButton3.Margin = new System.Windows.Forms.Padding(2);
            metroButton3.Name = "metroButton3";
            metroButton3.Size = new System.Drawing.Size(61, 25);
            metroButton3.TabIndex = 350;
            metroButton3.Text = "載入";
            // 
            // metroLabel4
            // 
            metroLabel4.AutoSize = true;
            metroLabel4.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel4.Location = new System.Drawing.Point(389, 73);
            metroLabel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            metroLabel4.Name = "metroLabel4";
            metroLabel4.Size = new System.Drawing.Size(31, 15);
            metroLabel4.TabIndex = 346;
            metroLabel4.Text = "停止";
            // 
            // metroLabel3
            // 
            metroLabel3.AutoSize = true;
            metroLabel3.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel3.Location = new System.Drawing.Point(284, 72);
            metroLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            metroLabel3.Name = "metroLabel3";
            metroLabel3.Size = new System.Drawing.Size(31, 15);
            metroLabel3.TabIndex = 344;
            metroLabel3.Text = "資料";
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel1.Location = new System.Drawing.Point(284, 35);
            metroLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(31, 15);
            metroLabel1.TabIndex = 340;
            metroLabel1.Text = "鮑率";
            // 
            // metroButton4
            // 
            metroButton4.Location = new System.Drawing.Point(740, 31);
            metroButton4.Margin = new System.Windows.Forms.Padding(2);
            metroButton4.Name = "metroButton4";
            metroButton4.Size = new System.Drawing.Size(67, 25);
            metroButton4.TabIndex = 351;
            metroButton4.Text = "開啟舊檔";
            // 
            // metroLabel2
            // 
            metroLabel2.AutoSize = true;
            metroLabel2.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel2.Location = new System.Drawing.Point(386, 35);
            metroLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new System.Drawing.Size(31, 15);
            metroLabel2.TabIndex = 342;
            metroLabel2.Text = "檢查";
            // 
            // metroLabel31
            // 
            metroLabel31.AutoSize = true;
            metroLabel31.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroLabel31.Location = new System.Drawing.Point(490, 71);
            metroLabel31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            metroLabel31.Name = "metroLabel31";
            metroLabel31.Size = new System.Drawing.Size(56, 15);
            metroLabel31.TabIndex = 348;
            metroLabel31.Text = "Com Port";
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "csv";
            saveFileDialog1.Filter = "DAT files|*.DAT";
            // 
            // metroComboBox1
            // 
            metroComboBox1.FormattingEnabled = true;
            metroComboBox1.ItemHeight = 23;
            metroComboBox1.Location = new System.Drawing.Point(78, 64);
            metroComboBox1.Margin = new System.Windows.Forms.Padding(2);
            metroComboBox1.Name = "metroComboBox1";
            metroComboBox1.Size = new System.Drawing.Size(76, 29);
            metroComboBox1.TabIndex = 359;
            // 
            // lblpanel
            // 
            lblpanel.AutoSize = true;
            lblpanel.BackColor = System.Drawing.Color.White;
            lblpanel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lblpanel.ForeColor = System.Drawing.Color.Black;
            lblpanel.Location = new System.Drawing.Point(37, 73);
            lblpanel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblpanel.Name = "lblpanel";
            lblpanel.Size = new System.Drawing.Size(31, 12);
            lblpanel.TabIndex = 358;
            lblpanel.Text = "型號";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.White;
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(810, 52);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(0, 12);
            label1.TabIndex = 355;
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "DAT Files|*.DAT";
            // 
            // metroUserControl6
            // 
            metroUserControl6.BackColor = System.Drawing.Color.WhiteSmoke;
            metroUserControl6.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            metroUserControl6.Location = new System.Drawing.Point(-7, -7);
            metroUserControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroUserControl6.Name = "metroUserControl6";
            metroUserControl6.Size = new System.Drawing.Size(395, 427);
            metroUserControl6.TabIndex = 363;
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(176, 55);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(78, 12);
            label3.TabIndex = 362;
            label3.Text = "V1.10_A70313";
            // 
            // metroButton2
            // 
            metroButton2.Enabled = false;
            metroButton2.Location = new System.Drawing.Point(740, 67);
            metroButton2.Margin = new System.Windows.Forms.Padding(2);
            metroButton2.Name = "metroButton2";
            metroButton2.Size = new System.Drawing.Size(67, 25);
            metroButton2.TabIndex = 363;
            metroButton2.Text = "上傳";
            // 
            // importstatus
            // 
            importstatus.AutoSize = true;
            importstatus.Location = new System.Drawing.Point(424, 17);
            importstatus.Name = "importstatus";
            importstatus.Size = new System.Drawing.Size(61, 12);
            importstatus.TabIndex = 364;
            importstatus.Text = "importstatus";
            importstatus.Visible = false;
            // 
            // SelComPort
            // 
            SelComPort.FormattingEnabled = true;
            SelComPort.Location = new System.Drawing.Point(548, 69);
            SelComPort.Name = "SelComPort";
            SelComPort.Size = new System.Drawing.Size(68, 20);
            SelComPort.TabIndex = 383;
            // 
            // SelStop
            // 
            SelStop.FormattingEnabled = true;
            SelStop.Location = new System.Drawing.Point(419, 69);
            SelStop.Name = "SelStop";
            SelStop.Size = new System.Drawing.Size(68, 20);
            SelStop.TabIndex = 384;
            // 
            // SelsParity
            // 
            SelsParity.FormattingEnabled = true;
            SelsParity.Location = new System.Drawing.Point(417, 32);
            SelsParity.Name = "SelsParity";
            SelsParity.Size = new System.Drawing.Size(68, 20);
            SelsParity.TabIndex = 385;
            // 
            // selDatabits
            // 
            selDatabits.FormattingEnabled = true;
            selDatabits.Location = new System.Drawing.Point(316, 70);
            selDatabits.Name = "selDatabits";
            selDatabits.Size = new System.Drawing.Size(68, 20);
            selDatabits.TabIndex = 386;
            // 
            // SelBaudrate
            // 
            SelBaudrate.FormattingEnabled = true;
            SelBaudrate.Location = new System.Drawing.Point(314, 32);
            SelBaudrate.Name = "SelBaudrate";
            SelBaudrate.Size = new System.Drawing.Size(68, 20);
            SelBaudrate.TabIndex = 387;
            // 
            // metroTile43
            // 
            metroTile43.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
            metroTile43.Location = new System.Drawing.Point(618, 68);
            metroTile43.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            metroTile43.Name = "metroTile43";
            metroTile43.Size = new System.Drawing.Size(41, 22);
            metroTile43.Style = "Silver";
            metroTile43.TabIndex = 142;
            metroTile43.Text = "重整";
            metroTile43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroTile43.Click += new System.EventHandler(metroTile43_Click);
            // 
            // Multi_9821
            // 
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(881, 630);
            Controls.Add(metroTile43);
            Controls.Add(SelBaudrate);
            Controls.Add(selDatabits);
            Controls.Add(SelsParity);
            Controls.Add(SelStop);
            Controls.Add(SelComPort);
            Controls.Add(importstatus);
            Controls.Add(metroButton2);
            Controls.Add(label3);
            Controls.Add(BtnTest);
            Controls.Add(metroButton3);
            Controls.Add(metroLabel4);
            Controls.Add(metroLabel3);
            Controls.Add(metroLabel1);
            Controls.Add(metroButton4);
            Controls.Add(metroLabel2);
            Controls.Add(metroLabel31);
            Controls.Add(metroComboBox1);
            Controls.Add(lblpanel);
            Controls.Add(label1);
            Controls.Add(e);
            Icon = ((System.Drawing.Icon)(o.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(2);
            Name = "Multi_9821";
            Padding = new System.Windows.Forms.Padding(0, 60, 0, 0);
            Resizable = false;
            Text = "GALMERIA Control Interface";
            e.ResumeLayout(false);
            metroTabPage1.ResumeLayout(false);
            metroTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(metroTrackBar1)).EndInit();
            metroTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            metroTabPage4.ResumeLayout(false);
            metroTabPage4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
