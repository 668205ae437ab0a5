/*
 * Runs the P112 key editor: the constructor fills the option lists, lists the serial ports that
 * open, loads the default template and shows key 1, and the load button sends the key data to a
 * device over a serial port. metroButton3_Click picks a 48-token layout string, starts import0 on
 * a worker thread with "port,model" and then watches it from the UI thread. import0 sends one
 * query frame and checks the reply for a model marker. It then sends 64 blocks: 63 come from
 * ReadDataGridp112 (ReadDataGrid for other models), and the last is the query reply, with the
 * layout spliced in for P112. The two threads share burn, machstatus, counter, error_tag,
 * error_stg and the port field as plain fields; the UI reads burn once after 3.2 s and machstatus
 * every 100 ms.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using MetroFramework.Forms;
using MetroFramework.Controls;

namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {
        /// <summary>
        /// Builds the editor: combo lists, the grid, the default template (Template.DAT, read from
        /// its copy Template_1.DAT), the handlers the designer leaves out, and key 1 shown.
        /// </summary>
        public NMainForm_p112()
        {
            this.InitializeComponent();
            SelBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "7200", "9600", "14400", "19200", "38400" });
            SelsParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            selDatabits.Items.AddRange(new object[] { "8 bits", "7 bits" });
            SelStop.Items.AddRange(new object[] { "1 bit", "2 bits" });
            // Index 0 is the disconnect entry, not a port.
            SelComPort.Items.Add("中斷");
            // Each port is opened and closed once at 9600 8N1, and only ports that open are
            // listed, so a port already held open elsewhere is left out. The port field ends up
            // holding the last probed SerialPort, closed.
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
            cmbrelay.Items.AddRange(new object[] { "None", "1 ON", "1 OFF", "2 ON", "2 OFF", "1 ON 2 OFF", "1 OFF 2 ON", "ALL ON", "ALL OFF" });
            // Index 0 is stored as FF, index 1 as 01.
            Keybtn.Items.AddRange(new object[] { "None", "ON" });
            comboBox1.Items.AddRange(new object[] { "None", "1S", "2S", "3S" });
            // 9600 baud, no parity, 8 data bits, 1 stop bit.
            SelBaudrate.SelectedIndex = 4;
            SelsParity.SelectedIndex = 0;
            selDatabits.SelectedIndex = 0;
            SelStop.SelectedIndex = 0;
            SelComPort.SelectedIndex = 0;
            cmbrelay.SelectedIndex = 0;
            Keybtn.SelectedIndex = 0;
            comboBox1.SelectedIndex = 0;

            // The grid is set up before ReadFile loads the template into it.
            InitializeGrid();
            ClearFile();
            // Template.DAT is copied over Template_1.DAT and the copy is what gets read. If an old
            // copy cannot be deleted, the error is shown, no copy is made and the existing
            // Template_1.DAT is read as it is. File.Copy throws here if Template.DAT is missing.
            bool templateCopied = true;
            if (File.Exists("Template_1.DAT"))
            {
                try { File.Delete("Template_1.DAT"); }
                catch (IOException ex) { templateCopied = false; MessageBox.Show(ex.Message); }
            }
            if (templateCopied)
                File.Copy("Template.DAT", "Template_1.DAT", true);
            ReadFile("Template_1.DAT", "0");
            // Row headers are numbered from 1, so row index 0 shows 1.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
            label2.Text = "default";
            defaultmetro = 1;

            comboModel.Items.Add("Item");
            comboModel.Items.Add("DO-5685");
            comboModel.Items.Add("EZ-5645S");
            comboModel.Items.Add("EZ-L824F");
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;
            // Item i of the copy list is key i; item 0 copies nothing.
            cmbcopy.Items.Add("");
            // Items 1 to 60 carry the key numbers, so the list holds 61 entries in all.
            for (int i = 1; i <= 60; i++)
            {
                cmbcopy.Items.Add(i.ToString());
            }
            cmbcopy.SelectedIndex = 0;
            trackval1.Text = "FF";
            trackval2.Text = "FF";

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
            metroComboBox2.SelectedIndexChanged += new EventHandler(metroComboBox2_SelectedIndexChanged);
            metroButton1.Click += new EventHandler(metroButton1_Click);
            BtnTest.Click += new EventHandler(BtnTest_Click);
            metroButton4.Click += new EventHandler(metroButton4_Click);
            metroButton3.Click += new EventHandler(metroButton3_Click);
            // Subscribed before metroComboBox1 gets its selection below, so that selection runs
            // the handler and fills metroComboBox2.
            metroComboBox1.SelectedIndexChanged += new EventHandler(metroComboBox1_SelectedIndexChanged);
            // Subscribed after SelComPort was set to index 0, so that default does not run the
            // handler.
            SelComPort.SelectedIndexChanged += new EventHandler(SelCom_SelectedIndexChanged);
            metroTrackBar1.Scroll += new EventHandler(metroTrackBar1_Scroll);
            openFileDialog1.FileOk += new CancelEventHandler(openFileDialog1_FileOk);

            // P112 in the designer's 2X3 layout, as its picture shows.
            metroComboBox1.Items.AddRange(new object[] { "8821", "9821", "P112" });
            // Selecting P112 runs metroComboBox1_SelectedIndexChanged, which fills metroComboBox2
            // with eight layouts; index 4 is the fifth of them.
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 4;
            // The designer's placeholder text would make getdata skip loading key 1.
            lblT1status.Text = "";
            getdata(1);
            metroTile1.Style = "Green";
            metroTile61.Style = "Green";
            // Subscribed only now, so setting the baud default earlier did not raise this event.
            SelBaudrate.SelectedIndexChanged += new EventHandler(SelBaudrate_SelectedIndexChanged);
            // Any "Template.DAT" text in FileName is removed before it is shown.
            lblfilename.Text = FileName.Replace("Template.DAT", "").ToString();
        }


        /// <summary>
        /// Runs on the worker thread that metroButton3_Click starts. It opens the port, sends the
        /// query frame and keeps the reply in rparser, and a copy with the layout string spliced in
        /// as rparser2. It stops if the reply lacks the model's marker. Otherwise it reopens the
        /// port, sends 64 blocks and reads reply bytes after each, reporting progress through burn
        /// and machstatus.
        /// </summary>
        public void import0(object ob)
        {
            // Resets the shared progress fields so that the UI's checks start from zero for this
            // load.
            error_stg = "";
            burn = 0;
            machstatus = 0;
            string o = (string)ob;


            // The argument splits into keys[0], the port name, and keys[1], the model name;
            // "COM3,P112" gives COM3 and P112.
            string[] parts = o.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] keys = new string[2];
            for (int i = 0; i < parts.Length; i++)
            {
                keys[i] = parts[i].ToString();
            }

            try
            {
                // The load always runs at 19200 8N1, whatever serial settings are chosen in the
                // combo lists.
                port = new SerialPort(keys[0], 19200, Parity.None, 8, StopBits.One);
                port.Open();

    
                string DATA; string[] math;
                DATA = "0A AA A0 17 0D FE 00 52 45 41 44 2D 45 40 FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF ";
                math = DATA.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] regmap = new byte[math.Length];
                string reg_rw = "";
                // Each space-separated hex token becomes one byte of data, starting at index 0;
                // reg_rw only gathers the same tokens joined by dashes.
                for (int i = 0; i < math.Length; i++)
                {
                    data[i]= byte.Parse(math[i], System.Globalization.NumberStyles.AllowHexSpecifier);
                    reg_rw = reg_rw + math[i].ToString() + "-";
                }
                // The whole data array is written, and then the thread waits 50 ms before it
                // starts reading.
                port.Write(data, 0, data.Length);
                System.Threading.Thread.Sleep(50);
               
                string receiptSucc = string.Empty;
                // Reads one byte into each slot of data_receiver1. An IOException closes and
                // disposes the port but the loop goes on, so the next read throws something other
                // than an IOException and leaves through the outer catch with burn still 0.
                for (var i=0;i < data_receiver1.Length;i++)
                {
                    try
                    {
                        data_receiver1[i] = (byte)port.ReadByte();
                        receiptSucc = data_receiver1[i].ToString();
    
                    }
                    catch (System.IO.IOException ex)
                    {
                        port.Close();
                        port.Dispose();
                      
                    }

                }
                // BitConverter gives uppercase hex pairs joined by dashes; bytes 0A and 1B give
                // "0A-1B".
                receiveString = BitConverter.ToString(data_receiver1);
                // Six fixed tokens are put in front of the reply, so reply byte k becomes token
                // k+6. Block 64 later sends tokens 0 to 115 of this string.
                rparser = "0A-AA-A0-17-0D-F4-" + receiveString;
                // Each token takes three characters, so index 84 is token 28 (reply byte 22), and
                // 143 characters are 48 tokens without the last dash. That span is replaced by
                // replacestr to make rparser2; Replace changes every occurrence of the span. A
                // string shorter than 227 characters makes Substring throw, and the outer catch
                // then ends the load.
                var startindex = 84;
                var length = 143;
                string res = rparser.Substring(startindex, length);
                int tl = rparser.Length;
                rparser2 = rparser.Replace(res, replacestr);
                int tll = rparser2.Length;
                // A missing 3F token only sets error_tag to 1, and the load goes on.
                bool check = rparser.Contains("3F");
          
                if (!check)
                {
                    error_tag = "1";
                         
                }
                bool check2 = false;
                // For P112 the marker is searched for in rparser2, the string that carries the new
                // layout; other models check the reply as received.
                if (keys[1] == "P112")
                {
       
                    check2 = rparser2.Contains("57-44-48-20-43-2D-50-31-31-32");
  
                }
                else
                {
                    check2 = rparser.Contains("57-44-48-20-43-2D-39-38-32-31");
                
                }
    
            // Without the marker, the error is shown once per load (error_stg guards it), the port
            // is closed and the thread returns before burn is set. The UI's 3.2 s check therefore
            // reports failure.
            if (!check2)
                {
                    error_tag = "2";
                    if (error_stg == "")
                    {
                        // In a finally block, so that the UI's Abort of this thread after 3.2 s waits
                        // until the box is closed (as for a native message box).
                        try { } finally { MessageBox.Show( "版本錯誤" ); }
                        error_stg = "1";
                    }
                    port.Close();
                    port.Dispose();
                    return;

                    
                }
                System.Threading.Thread.Sleep(20);


            }
            catch  
            {

                // Any exception in the query step ends here with burn still 0.
                port.Close();
                port.Dispose();
                
                return;

            }
            // The query port is closed, and a new SerialPort is opened for the block transfer.
            port.Close();
            try
            {

                port = new SerialPort(keys[0], 19200, Parity.None, 8, StopBits.One);
                port.Open();

                // Blocks run from 1 to 64. burn holds the current block, so the UI's 3.2 s check
                // sees a nonzero value once the transfer has begun.
                for (int i = 1; i < 65; i++)
                {
                    burn = i;
                    string key = "";
                    // The block text comes from ReadDataGridp112 for P112 and from ReadDataGrid
                    // otherwise, with trailing spaces removed.
                    if (keys[1] == "P112")
                    {
                         key = ReadDataGridp112(i).TrimEnd();
                      
                    }
                    else
                    {
                        key = ReadDataGrid(i).TrimEnd();
                    }
                    

                    string[] math = key.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    byte[] regmap = new byte[math.Length];
                    // Blocks 1 to 63 fill data[0..114] from the first 115 tokens and set data[115]
                    // to FF. Fewer than 115 tokens throws, and the outer catch ends the transfer.
                    if (i < 64)
                    {
                        for (int g = 0; g < 115; g++)
                        {
                            data[g] = byte.Parse(math[g], System.Globalization.NumberStyles.AllowHexSpecifier);
                            data[115] = byte.Parse("FF", System.Globalization.NumberStyles.AllowHexSpecifier);
                        }

                    }
                    // Both reply strings are split on every block but used only by block 64.
                    string[] parts1 = rparser.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] parts2 = rparser2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // Block 64 resends tokens 0 to 115 of the query reply: the layout-spliced
                    // string for P112, or the reply as received for other models.
                    // AllowHexSpecifier also accepts the lowercase tokens that come from
                    // replacestr.
                    if (i == 64)
                    {
                        if (keys[1] == "P112")
                        {
                            for (int p = 0; p < 116; p++)
                            {
                                data[p] = byte.Parse(parts2[p], System.Globalization.NumberStyles.AllowHexSpecifier);
                            }
                        }
                        else
                        {
                            for (int p = 0; p < 116; p++)
                            {
                                data[p] = byte.Parse(parts1[p], System.Globalization.NumberStyles.AllowHexSpecifier);
                            }
                        }
                    }
                    port.Write(data, 0, data.Length);

                    // After each byte the whole buffer is checked for a 4F token. The buffer is
                    // not cleared between blocks, so a 4F kept from an earlier reply also passes.
                    // Without one, error_tag becomes 3, a message is shown and the thread returns,
                    // leaving machstatus where it was.
                    for (var h = 0; h < data_receiver.Length; h++)
                    {
                        try
                        {
                            // counter is the field that timer1_Tick counts up; it is zeroed here
                            // before each read.
                            counter = 0;
                            data_receiver[h] = (byte)port.ReadByte();
                            receiveString = BitConverter.ToString(data_receiver);
                            bool check2 = receiveString.Contains("4F");
                            if (!check2)
                            {
                                error_tag = "3";                      
                                MessageBox.Show("回傳錯誤");
                                port.Close();
                                return;
                            }

                            // machstatus advances once a block's reply bytes are accepted. The
                            // UI's watchdog compares its ticks against this value. Block 64
                            // leaves it at 63: 64 ends the UI's wait and is set below, once the
                            // result has been shown.
                            machstatus = Math.Min(i, 63);

                        }
                        catch (System.IO.EndOfStreamException ex)
                        {
                            // End of stream shows the exception text and stops reading this
                            // block's reply; the next block is still sent.
                            MessageBox.Show(ex.ToString());
                            break;
                        }

                    }
                    // Only block 64 gets here. machstatus becomes 64 once the box is closed, and
                    // that value tells the UI the load is done.
                    if (burn == 64)
                    {
                        // Shown inside a finally block: the UI aborts this thread once machstatus is 64,
                        // and the abort must wait until the box is closed (as for a native message box).
                        try { } finally { MessageBox.Show("載入完成"); }
                        machstatus = 64;
                    }
                    if (data_receiver == null)
                    {
                        if (error_stg == "")
                        {
                            MessageBox.Show("硬體連接錯誤");
                            error_stg = "1";
                        }
                        port.Close();

                        return;

                    }

                }


            }
            catch (Exception es)
            {
                if (error_stg == "")
                {
                }

                port.Close();
                port.Dispose();
            }
            // Runs after all 64 blocks or after the catch above; burn goes back to 0 for the next
            // load.
            burn = 0;
            port.Close();
            port.Dispose();

        }
        /// <summary>
        /// Sets label1 through BeginInvoke, so the text change runs on the UI thread even when this
        /// is called from a worker thread.
        /// </summary>
        public void DoWork(object data)
        {
            String SelectedCom = (string)data;
            this.label1.BeginInvoke(new Action(() => { this.label1.Text = "載入中"; }));

        }
        /// <summary>
        /// Updates label1 once a second for ten rounds, each time through BeginInvoke.
        /// </summary>
        public void testThread1(object o)

        {

            int count = 0;

            while (count++ < 10)

            {

                Thread.Sleep(1000);
                this.label1.BeginInvoke(new Action(() => { this.label1.Text = ("Thread 1 Executed " + count + " times/r/n"); }));
                Thread.Sleep(1);

            }


        }
        /// <summary>
        /// Hides progressBar1 only when called off the UI thread; on the UI thread InvokeRequired
        /// is false, so nothing happens.
        /// </summary>
        public void testThread21(object o)
        {

            if (progressBar1.InvokeRequired)
                this.progressBar1.BeginInvoke(new Action(() => { this.progressBar1.Visible = false; }));



        }

        /// <summary>
        /// Empty body; started as the second thread of a load, it ends at once.
        /// </summary>
        public void testThread2(object o)
        {

        }
        /// <summary>
        /// Load button handler, run wholly on the UI thread. It chooses the layout string, asks for
        /// confirmation, starts import0 and then polls the shared fields until the load finishes,
        /// stalls or fails. The UI thread sleeps between polls, so the form does not repaint or
        /// take input during a load.
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            string model = metroComboBox1.SelectedItem.ToString();
            // The selected layout in metroComboBox2 picks the 48-token string that import0 splices
            // into the reply. If nothing matches, replacestr keeps its previous value; the 3X4
            // string fills all 48 tokens, while shorter layouts are padded with ff.
            if (metroComboBox2.SelectedItem == "1X1")
            {
                replacestr = "3c-3c-c4-c4-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff";
            }
            if (metroComboBox2.SelectedItem == "1X2")
            {
                replacestr = "2c-8c-d4-d4-2c-2c-d4-74-2c-2c-d4-4c-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff";
            }
            if (metroComboBox2.SelectedItem == "1X3")
            {
                replacestr = "2c-b4-d4-d4-2c-70-d4-90-2c-2c-d4-4c-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff";
            }
            if (metroComboBox2.SelectedItem == "2X2")
            {
                replacestr = "2c-94-74-d4-2c-2c-74-6c-94-94-d4-d4-94-2c-d4-74-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff";
            }
            if (metroComboBox2.SelectedItem == "2X3")
            {
                replacestr = "2c-b4-74-d4-2c-70-74-90-2c-2c-74-4c-8c-b4-d4-d4-8c-70-d4-90-8c-2c-d4-4c-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff";
            }
            if (metroComboBox2.SelectedItem == "2X4")
            {
                replacestr = "2c-bc-74-d4-2c-8c-74-a4-2c-5c-74-74-2c-2c-74-44-8c-bc-d4-d4-8c-8c-d4-a4-8c-5c-d4-74-8c-2c-d4-44-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff";
            }
            if (metroComboBox2.SelectedItem == "3X3")
            {
                replacestr = "2c-a4-54-d4-2c-6c-54-94-2c-2c-54-54-6c-a4-94-d4-6c-6c-94-94-6c-2c-94-54-ac-ac-d4-d4-ac-6c-d4-94-ac-2c-d4-54-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff-ff";
            }
            if (metroComboBox2.SelectedItem == "3X4")
            {

                replacestr = "2c-bc-54-d4-2c-8c-54-a4-2c-5c-54-74-2c-2c-54-44-6c-bc-94-d4-6c-8c-94-a4-6c-5c-94-74-6c-2c-94-44-ac-bc-d4-d4-ac-8c-d4-a4-ac-5c-d4-74-ac-2c-d4-44";
            }

            label1.Text = "";
            // Any answer other than Yes cancels the load before any thread is started.
            DialogResult result = MessageBox.Show("請確認硬體後確定             ", "資料載入", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result == DialogResult.Yes) ;
            else
            {
                return;
            }
            
           
            try {
                Thread.Sleep(1);


                //個 別 執 行 
                ParameterizedThreadStart pts1 = new ParameterizedThreadStart(import0);
                ParameterizedThreadStart pts2 = new ParameterizedThreadStart(testThread2);

                //執 行 緒 陣 列 
                Thread[] ThreadArray = new Thread[2];
                // Both threads receive the same "port,model" argument, such as "COM3,P112";
                // testThread2 does nothing with it.
                ThreadArray[0] = new Thread(pts1);
                ThreadArray[1] = new Thread(pts2);

                foreach (Thread t in ThreadArray)


                {
                    //啟 動 執 行 緒 同 時 傳 入 參 數 ( 型 別 為 object) 
                    t.Start(this.SelComPort.SelectedItem.ToString() + "," + metroComboBox1.SelectedItem.ToString());
                }
                // After 3.2 s, burn is still 0 unless import0 has passed the query step and begun
                // block 1. A 0 is treated as failure: the port is closed, and both threads are
                // aborted if either one is running.
                Thread.Sleep(3200);
                if (burn == 0)
                {
                    try {
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        if (ThreadArray [0].ThreadState.ToString() == "Running")
                        {
                            ThreadArray[0].Abort();
                            ThreadArray[1].Abort();

                        }
                        if (ThreadArray[1].ThreadState.ToString() == "Running")
                        {
                            ThreadArray[0].Abort();
                            ThreadArray[1].Abort();

                        }
                    }
                    catch
                    {
                        // If closing or aborting throws, the same failure message is shown, owned
                        // by a topmost form.
                        MessageBox.Show(new Form { TopMost = true, TopLevel = true }, "載入失敗");
                        label1.Text = "載入失敗";
                        return;
                    }                 
                    MessageBox.Show(new Form { TopMost = true, TopLevel = true }, "載入失敗");
                    label1.Text = "載入失敗";
                    return;
                }
 
                label1.Text = "載入中";
                // Up to 200 polls 100 ms apart, about 20 s in all. checkp is how many ticks the UI
                // has counted beyond machstatus, the number of blocks import0 has acknowledged.
                for (int i = 0; i < 200; i++)
                {
                    progressBar2.Visible = true;
                    // progressBar2.Maximum is 199, the last tick.
                    progressBar2.Value = i;
                    Thread.Sleep(100);
                    int checkp= i - machstatus;
                    // Each test below pairs a lag with a block count: if the lag passes its limit
                    // while fewer blocks are done, the load is reported as interrupted and the
                    // port is closed. At tick 10 with machstatus 2, checkp is 8, and since 8 > 4
                    // and 2 < 3 this first test fires. With machstatus 3 it passes here, but the
                    // next test fires (7 > 5, 3 < 4).
                    if (checkp > 4 && machstatus < 3)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 5 && machstatus < 4)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 8 && machstatus < 5)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 10 && machstatus < 6)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 13 && machstatus < 7)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 16 && machstatus < 8)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 19 && machstatus < 9)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 22 && machstatus < 10)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 25 && machstatus < 11)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 28 && machstatus < 12)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 31 && machstatus < 13)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 32 && machstatus < 15)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 35 && machstatus < 15)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 38 && machstatus < 16)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 41 && machstatus < 17)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 44 && machstatus < 18)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 47 && machstatus < 19)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 50 && machstatus < 20)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 53 && machstatus < 21)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 56 && machstatus < 22)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 59 && machstatus < 23)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 62 && machstatus < 24)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 65 && machstatus < 25)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 68 && machstatus < 26)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    // From here the limits step by 30 ticks for every 10 blocks; once machstatus
                    // reaches 56, none of the lag tests can fire.
                    if (checkp > 98 && machstatus < 36)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (checkp > 128 && machstatus < 46)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;

                    }
                    if (checkp > 158 && machstatus < 56)
                    {
                        MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;

                    }
                    // import0 sets 64 only after its completion box is closed. The label test
                    // keeps this branch from running twice, and the threads are aborted only if
                    // one is still running.
                    if (machstatus == 64)
                    {
                        if (label1.Text != "載入完成")
                        {
                            label1.Text = "載入完成";
                            progressBar2.Visible = false;
                            port.Close();
                            port.Dispose();
                            try
                            {
                                if (ThreadArray[0].ThreadState.ToString() == "Running")
                                {
                                    ThreadArray[0].Abort();
                                    ThreadArray[1].Abort();

                                }
                                if (ThreadArray[1].ThreadState.ToString() == "Running")
                                {
                                    ThreadArray[0].Abort();
                                    ThreadArray[1].Abort();

                                }
                            }
                            catch
                            {
                                return;
                            }

                        }
                        return;
                    }
                    if (checkp > 200)
                    {
                        label1.Text = "載入失敗";
                        try {
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            if (ThreadArray[0].ThreadState.ToString() == "Running")
                            {
                                ThreadArray[0].Abort();
                                ThreadArray[1].Abort();

                            }
                            if (ThreadArray[1].ThreadState.ToString() == "Running")
                            {
                                ThreadArray[0].Abort();
                                ThreadArray[1].Abort();

                            }
                        }
                        catch
                        {
                            MessageBox.Show(new Form { TopMost = true, TopLevel = true }, "載入失敗");
                            label1.Text = "載入失敗";
                            return;
                        }
                    }
                }
                // After 200 polls without reaching 64, the bar is hidden and label1 keeps the
                // in-progress text.
                progressBar2.Visible = false;
  


            }

            catch
            {
                // Any exception during polling ends the load quietly with the bar hidden.
                progressBar2.Visible = false;
                return;
            }       progressBar2.Visible = false;
        }

        /// <summary>
        /// Counts up to 10, then resets and disables the timer. import0 sets counter back to 0 on
        /// every received byte.
        /// </summary>
        /// <summary>
        /// The designer wires timer2 but nothing enables it, so this has nothing to do.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// counter is shared with import0, which zeroes it on the worker thread before each
        /// reply-byte read. The tenth tick is reached only when ten ticks pass with no read started
        /// in between, and it then resets counter and stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            counter++;


            if (counter == 1)
            {
               
            }
            if (counter == 10)
            {
                counter = 0;
                timer1.Enabled = false;
            }

        }

        /// <summary>
        /// Appends bytes to Buffer until it holds 8. Rcved is the count so far, so each read asks
        /// for 8 - Rcved more bytes. Any exception is dropped, and Rcved stays as it was.
        /// </summary>
        void DataReceivedHandler(
                    object sender,
                    SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = (SerialPort)sender;
                Rcved += sp.Read(Buffer, Rcved, 8 - Rcved);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads all text waiting in the port's buffer; the string stays local.
        /// </summary>
        private static void DataReceivedHandler2(
                            object sender,
                            SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            string indata = sp.ReadExisting();
        }
        /// <summary>
        /// Clears data_receiver and fills it byte by byte until a read throws, so bytes after a
        /// failed read stay 0. Returns the dashed hex string only if the first byte is B6, and an
        /// empty string otherwise.
        /// </summary>
        public String receiveData()
        {
            Array.Clear(data_receiver, 0, data_receiver.Length);
            for (int i = 0; i < data_receiver.Length; i++)
            {
                try
                {
                    data_receiver[i] = (byte)port.ReadByte();
                }
                catch (Exception receiveE)
                {
                    break;
                }

            }
            receiveString = BitConverter.ToString(data_receiver);
            if (receiveString.Split(new char[] { '-' })[0].Equals("B6"))
            {
                return receiveString;
            }
            return "";

        }
        /// <summary>
        /// Reads until data_receiver is full, with no exception handling, and returns the first
        /// byte in decimal: byte 0x4F gives "79".
        /// </summary>
        public String receiveDatao()
        {

            for (int i = 0; i < data_receiver.Length; i++)
            {
                data_receiver[i] = (byte)port.ReadByte();
            }

            return data_receiver[0].ToString();
        }

        /// <summary>
        /// Any entry other than the disconnect entry enables the load button; going back to index 0
        /// leaves it enabled.
        /// </summary>
        private void SelCom_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (SelComPort.SelectedIndex != 0)
            {
                this.metroButton3.Enabled = true;
            }
        }
        private void InitializeComponent2()
        {

        }
        public void check(string check)
        {

        }

        /// <summary>
        /// Only P112 gets layouts. For any other model metroComboBox2 stays empty, and a later load
        /// keeps the previous replacestr.
        /// </summary>
        private void metroComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string log = metroComboBox1.SelectedItem.ToString();
            metroComboBox2.Items.Clear();
            if (log == "P112")
            {
                metroComboBox2.Items.Add("1X1");
                metroComboBox2.Items.Add("1X2");
                metroComboBox2.Items.Add("1X3");
                metroComboBox2.Items.Add("2X2");
                metroComboBox2.Items.Add("2X3");
                metroComboBox2.Items.Add("2X4");
                metroComboBox2.Items.Add("3X3");
                metroComboBox2.Items.Add("3X4");
                metroComboBox2.SelectedIndex = 0;
            }


        }

    }
}
