/*
 * Windows Forms editor form, one part of a partial class, that lists the serial ports that can be
 * opened, loads a working copy of a template file into its grid and selection controls, and
 * downloads that data to a device over a serial port. A load starts in metroButton3_Click, which
 * asks the user to confirm and then runs import0 on a worker thread with the chosen port name.
 * import0 first exchanges a version request and then sends blocks 0x01 to 0x40, building the last
 * block from the version reply. The two threads share the port, data and receive-buffer fields and
 * report through burn, machstatus and error_tag: the UI thread checks burn once after 3.2 s, then
 * polls machstatus against elapsed time to spot a stall.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using MetroFramework.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.DirectoryServices;
using System.Security.Principal;
using System.Diagnostics;
using System.Timers;
using System.Security.Policy;

using System.Net.Mail;
using System.Media;


namespace TALBETO
{
    public partial class NMainForm_New : MetroForm
    {
        /// <summary>
        /// Builds the editor: combo lists, the grid, the default template (Template.DAT, read from
        /// its copy Template_1.DAT), the handlers the designer leaves out, and key 1 shown.
        /// </summary>
        public NMainForm_New()
        {
            this.InitializeComponent();
            SelBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "7200", "9600", "14400", "19200", "38400" });
            SelsParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            selDatabits.Items.AddRange(new object[] { "8 bits", "7 bits" });
            SelStop.Items.AddRange(new object[] { "1 bit", "2 bits" });
            // Index 0 is the disconnect entry, not a port.
            SelComPort.Items.Add("中斷");
            // A port name is kept only if it opens and closes at 9600 8N1 without throwing, so
            // ports another program already holds are left out of the list. The probe assigns the
            // shared port field, which afterwards refers to the last name tried.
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
            // This runs before SelCom_SelectedIndexChanged is attached below, so metroButton3
            // keeps its designer Enabled state until the user picks a port.
            SelComPort.SelectedIndex = 0;
            cmbrelay.SelectedIndex = 0;
            Keybtn.SelectedIndex = 0;
            comboBox1.SelectedIndex = 0;

            InitializeGrid();
            ClearFile();
            // templateCopied turns false only when the old copy cannot be deleted. In that case
            // the copy is skipped and ReadFile reads whatever Template_1.DAT already holds.
            // Otherwise File.Copy overwrites it with a fresh copy of Template.DAT.
            bool templateCopied = true;
            if (File.Exists("Template_1.DAT"))
            {
                try { File.Delete("Template_1.DAT"); }
                catch (IOException ex) { templateCopied = false; MessageBox.Show(ex.Message); }
            }
            if (templateCopied)
                File.Copy("Template.DAT", "Template_1.DAT", true);
            ReadFile("Template_1.DAT", "0");
            // Row headers are numbered from 1, so the header reading n labels grid row n-1.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
            label2.Text = "default";

            comboModel.Items.Add("Item");
            comboModel.Items.Add("DO-5685");
            comboModel.Items.Add("EZ-5645S");
            comboModel.Items.Add("EZ-L824F");
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;
            // Item i of the copy list is key i; item 0 copies nothing.
            cmbcopy.Items.Add("");
            for (int i = 1; i <= 60; i++)
            {
                cmbcopy.Items.Add(i.ToString());
            }
            cmbcopy.SelectedIndex = 0;
            trackval1.Text = "FF";
            trackval2.Text = "FF";

            // The designer draws the 9821's 3X3 layout (tiles 10 to 12 hidden).
            metroComboBox2.Items.Add("2X4");
            metroComboBox2.Items.Add("3X3");
            // This is set before metroComboBox2's SelectedIndexChanged handler is attached, so
            // choosing the default 3X3 here does not run metroComboBox2_SelectedIndexChanged and
            // the designer layout stands as drawn.
            metroComboBox2.SelectedIndex = 1;

            // These handlers are attached in code. Each += adds another subscription, so attaching
            // one of them again elsewhere would run that handler twice per event.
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
            metroComboBox1.SelectedIndexChanged += new EventHandler(metroComboBox1_SelectedIndexChanged);
            SelComPort.SelectedIndexChanged += new EventHandler(SelCom_SelectedIndexChanged);
            metroTrackBar1.Scroll += new EventHandler(metroTrackBar1_Scroll);
            openFileDialog1.FileOk += new CancelEventHandler(openFileDialog1_FileOk);

            metroComboBox1.Items.Add("8821");
            metroComboBox1.Items.Add("9821");
            // metroComboBox1's handler is already attached at this point, so this selection runs
            // metroComboBox1_SelectedIndexChanged once during construction.
            metroComboBox1.SelectedIndex = 1;
            // The designer's caption would make getdata skip loading key 1 into the editor.
            lblT1status.Text = "";
            getdata(1);
            metroTile1.Style = "Green";
            metroTile61.Style = "Green";
            // This is attached after the default 9600 is chosen, so
            // SelBaudrate_SelectedIndexChanged runs only when the user changes the baud rate.
            SelBaudrate.SelectedIndexChanged += new EventHandler(SelBaudrate_SelectedIndexChanged);
            // Replace removes every occurrence of Template.DAT from FileName. For example, a
            // FileName of just Template.DAT shows as an empty label.
            lblfilename.Text = FileName.Replace("Template.DAT", "").ToString();
        }

        /// <summary>
        /// Worker-thread half of the load. It runs a version exchange on one port connection and
        /// then 64 blocks on a second. Progress goes back to the UI through burn and machstatus,
        /// and the outcome through error_tag. The port name arrives as object because the thread is
        /// started through ParameterizedThreadStart.
        /// </summary>
        public void import0(object ob)
        {
            // These are reset on every run. error_stg lets only the first version or hardware
            // failure message show, and error_tag stays ok unless a check below fails.
            error_stg = "";
            error_tag = "ok";
            // burn stays 0 through the whole version phase. metroButton3_Click treats a 0 after
            // its 3.2 s wait as a failed or unfinished handshake.
            burn = 0;
            string portnum = (string)ob;
            try {
                
                // The 19200 8N1 settings are fixed here; the baud, parity, data-bit and stop-bit
                // combo boxes are not applied to this connection.
                port = new SerialPort(portnum, 19200, Parity.None, 8, StopBits.One);
                port.Open();
                string hexreadversion = "0A AA A0 17 0D FE 00 52 45 41 44 2D 45 40 FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF";
                string[] tempr = hexreadversion.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] buffer = new byte[tempr.Length];
                string snread = "";
                // The request bytes go into the shared data field, the same array the block loop
                // fills later. data must therefore be at least as long as this string's token
                // count.
                for (int i = 0; i < tempr.Length; i++)
                {
                    data[i] = byte.Parse(tempr[i], System.Globalization.NumberStyles.AllowHexSpecifier);
                    snread = snread + tempr[i].ToString() + "-";
                }

                // The whole data array is written, so the array's length, not the token count,
                // fixes the frame size.
                port.Write(data, 0, data.Length);
                Thread.Sleep(50);
                string receiveData1 = string.Empty;
                // Each ReadByte takes one byte until data_receiver1 is full. With no ReadTimeout
                // set, the SerialPort default lets a read wait indefinitely; the UI thread closing
                // port after its 3.2 s check is what can end a stalled wait. An IOException closes
                // the port here, so the next ReadByte throws out to the outer catch.
                for (int i = 0; i < data_receiver1.Length; i++)
                {
                    try
                    {
                        data_receiver1[i] = ((byte)(port.ReadByte()));
                        receiveData1 = data_receiver1[i].ToString();
                    }
                    catch (System.IO.IOException ex1)
                    {

                        port.Close();
                        port.Dispose();
                    }
                }

                // BitConverter.ToString gives upper-case two-digit hex pairs joined by hyphens, so
                // bytes 3F 57 become 3F-57. The six pairs prefixed below make rparser begin with
                // the header that block 0x40 resends later.
                receiveString = BitConverter.ToString(data_receiver1);
                rparser = "0A-AA-A0-17-"+"0D-F4-" + receiveString;

                // Every byte is its own hyphen-separated pair, so Contains finds 3F only as a
                // whole byte value; the prefix holds none. A miss only records error_tag 1, and
                // the load carries on and reports that tag at the end.
                bool res1 = rparser.Contains("3F");

                if ((res1 == false))
                {
                    error_tag = "1";
                }

                
                // This matches only the three consecutive bytes 57 44 48. Without them the version
                // phase stops here and leaves burn at 0, so the UI takes its failure path.
                bool res = rparser.Contains("57-44-48");
                if ((res == false) )
                {
                    error_tag = "2";
                    if (error_stg == "")
                    {
                        // In a finally block, so that the UI's abort of this thread after 3.2 s waits
                        // until the box is closed (as for a native message box).
                        try { } finally { MessageBox.Show("版本錯誤"); }
                        error_stg = "1";
                    }
                    port.Close();
                    port.Dispose();
                    return;
                }
                
                Thread.Sleep(20);
            } catch
            {
                
                port.Close();
                port.Dispose();
                return;
            }

            // The version connection is closed and a fresh SerialPort is opened for the block
            // transfer. Both connections use the same port field that the UI thread closes on a
            // timeout.
            port.Close();


            try
            {

                port = new SerialPort(portnum, 19200, Parity.None, 8, StopBits.One);
                port.Open();
                // Blocks 0x01 to 0x40 are sent in order, one write and one full reply each. burn
                // is set before any other work, so the UI sees that the block phase has started
                // even if this block then fails.
                for (int j = 0x01; j < 0x41; j++)
                {
                    burn = j;
                    string commandh = "";

                     // The block arrives as space-separated hex pairs. TrimEnd plus
                     // RemoveEmptyEntries keep trailing or doubled spaces from producing empty
                     // tokens.
                     commandh = ReadDataGrid(j).TrimEnd();
                     
        
                        
                    string[] temp = commandh.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    
                    byte[] buffer = new byte[temp.Length];
                    
                    // Blocks below 0x40 need at least 115 tokens. Tokens past index 114 are
                    // ignored, and byte 115 is always FF.
                    if (j < 0x40)
                    {
                        
                        for (int i = 0; i < 115; i++)
                        {
                            data[i] = byte.Parse(temp[i], System.Globalization.NumberStyles.AllowHexSpecifier);
                            data[115] = byte.Parse("FF", System.Globalization.NumberStyles.AllowHexSpecifier);
                        }
                    }


                    

                    // Block 0x40 is not taken from the grid; it resends rparser. Bytes 0 to 5 are
                    // 0A AA A0 17 0D F4 and bytes 6 to 115 are the first 110 bytes of the version
                    // reply. data_receiver1 must therefore hold at least 110 bytes, and the
                    // version phase must run before the blocks on every load.
                    string[] version_data = rparser.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    if (j == 0x40)
                    {

                        for (int i = 0; i < 116; i++)
                        {
                            data[i] = byte.Parse(version_data[i], System.Globalization.NumberStyles.AllowHexSpecifier);
                        }
                    }

                    // As with the version request, the whole data array is written. If data is
                    // longer than 116 bytes, the bytes past index 115 still hold whatever earlier
                    // fills left there.
                    port.Write(data, 0, data.Length);
                   
                  
                    // Each reply must fill data_receiver. The buffer is not cleared between
                    // blocks, so after each byte the 4F check scans the new bytes together with
                    // any bytes left from earlier replies.
                    for (int i = 0; i < data_receiver.Length; i++)
                    {
                        try
                        {
                            // Resetting counter on every byte keeps timer1_Tick's count from
                            // reaching 10 while data is arriving.
                            counter = 0;
                            data_receiver[i] = ((byte)(port.ReadByte()));
                            receiveString = BitConverter.ToString(data_receiver);
                            // Because of the hyphen-separated pairs, this finds 4F only as a whole
                            // byte value.
                            bool res = receiveString.Contains("4F");
                            if ((res == false))
                            {
                                error_tag = "3";
                                // This box is not in a finally block. The return leaves burn at j
                                // and machstatus at the previous block, so the UI learns of the
                                // failure only through its lag checks.
                                MessageBox.Show("回傳錯誤");
                                port.Close();
                                return;
                            }
                            // machstatus rises to j once a byte of block j's reply has arrived.
                            // The UI thread compares it against elapsed time to detect a stall.
                            // The last block leaves it at 0x3F: 0x40 ends the UI's wait and is
                            // set below, once the result has been shown.
                            machstatus = Math.Min(j, 0x3F);
                        }
                        catch (EndOfStreamException ex)
                        {

                            // This stops reading the current reply early; the outer loop then goes
                            // on to send the next block.
                            MessageBox.Show(ex.ToString());
                            break;
                        }
                    }

                    // burn equals j, so this runs once, after the reply to the last block.
                    if (burn == 0x40)
                    {
                        if (error_tag != "ok")
                        {
                            // The failure message shows error_tag so the operator can see which
                            // check set it.
                            // Shown inside a finally block: the UI aborts this thread once machstatus is
                            // 0x40, and the abort must wait until the box is closed (as for a native one).
                            try { } finally { MessageBox.Show("載入失敗="+ error_tag ); }
                        } else
                        {
                            try { } finally { MessageBox.Show("載入完成"); }
                        }

                        machstatus = 0x40;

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
            catch (Exception ex)
            {
                // Any exception in the block loop lands here, including a read on a port the UI
                // thread has closed.
                port.Close();
                port.Dispose();
            }

            // burn returns to 0 on the normal exit and after the catch. The early returns above
            // leave it at the block reached.
            burn = 0;
            port.Close();
            port.Dispose();
            return;


        }
 
        public void DoWork(Object data)
        {
            string portnum = (string)data;
            // BeginInvoke queues the label change on label1's UI thread and returns at once, so
            // this can be called from a worker thread.
            this.label1.BeginInvoke(
               new Action(() => this.label1.Text = "載入中"));
            
            return;
        }

        /// <summary>
        /// Ten updates, one second apart. The lambda captures the count variable itself, not a
        /// copy, so each queued update shows count's value at the moment the UI thread runs it.
        /// </summary>
        public void testThread1(Object o)
        {

            int count = 0;
            while (count++ < 10)
            {
                Thread.Sleep(1000);
                this.label1.BeginInvoke(
                new Action(() => this.label1.Text = "Thread 1 Executed " + count + " times/r/n"));

                Thread.Sleep(1);
            }
        }


        public void testThread21(Object o)
        {

            // progressBar1 is hidden only when this is called from another thread. On the UI
            // thread InvokeRequired is false and nothing changes.
            if (progressBar1.InvokeRequired)
            {
                progressBar1.BeginInvoke(
                    new Action(() => progressBar1.Visible = false));

            }


            return;
        }
     




        



        /// <summary>
        /// metroButton3_Click starts this as its second thread. It returns immediately, so that
        /// thread has normally stopped by the time the UI checks ThreadState.
        /// </summary>
        public void testThread2(Object o)
        {

        }


    /// <summary>
    /// UI half of the load. It confirms with the user, starts import0, then polls the shared burn
    /// and machstatus fields from this thread. It blocks in Thread.Sleep for up to about 3.2 s plus
    /// 200 polls of 100 ms, and the form handles no input meanwhile.
    /// </summary>
    private void metroButton3_Click(object sender, EventArgs e)
        {
            label1.Text = "";

            // Progform is shown modeless. It is closed on every exit below, including when the
            // user answers No.
            Progform withEventsField_user_win = new Progform();
            withEventsField_user_win.Show();
           

            DialogResult question = MessageBox.Show("請確認硬體後確定             ", "資料載入", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if ((question == DialogResult.Yes))
            {
                
            }
            else
            {
                withEventsField_user_win.Close();
                return;
            }

            try
            {
                Thread.Sleep(1);

                ParameterizedThreadStart p1 = new ParameterizedThreadStart(import0);
                ParameterizedThreadStart p2 = new ParameterizedThreadStart(testThread2);
                Thread[] thread2 = new Thread[2];

                thread2[0] = new Thread(p1);


                thread2[1] = new Thread(p2);


                foreach (Thread t in thread2)
                {
                    // Both threads get the selected item's text as the port name. If no port is
                    // picked, that text is entry 0's.
                    string obj = SelComPort.SelectedItem.ToString();
                    t.Start(obj);
                }

                // During this wait import0 runs the version exchange. Afterwards, burn is nonzero
                // only if import0 has entered the block loop.
                Thread.Sleep(3200);


                

                // A burn still at 0 means the version phase failed, is still waiting or never
                // started. The port is discarded and closed to end any blocked read. If the port
                // is already closed, the Discard calls throw and the catch shows the same failure
                // message.
                if (burn == 0)
                {
                    
                        try
                        {
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();

                            // ThreadState.ToString() must equal exactly Running. A thread that is
                            // sleeping or waiting reports WaitSleepJoin and is not aborted. Both
                            // threads are aborted when either one matches.
                            if (thread2[0].ThreadState.ToString() == "Running")
                            {
                                thread2[0].Abort();
                                thread2[1].Abort();
                            }
                            if (thread2[1].ThreadState.ToString() == "Running")
                            {
                                thread2[0].Abort();
                                thread2[1].Abort();
                            }
                        }
                        catch (Exception)
                        {
                            System.Windows.Forms.MessageBox.Show(new Form { TopMost = true, TopLevel = true }, "載入失敗"); label1.Text = "載入失敗";
                            withEventsField_user_win.Close();
                            return;
                        }
                        
                        System.Windows.Forms.MessageBox.Show(new Form { TopMost = true, TopLevel = true }, "載入失敗"); label1.Text = "載入失敗";
                        withEventsField_user_win.Close();
                        return;
                    
                    
                }

                label1.Text = "載入中";

                // Up to 200 polls 100 ms apart, about 20 s in all. a2 is how far the poll count
                // has run ahead of the last block acknowledged; at i = 8 with machstatus 2, a2 is
                // 6.
                for (int i = 0; i < 200; i++)
                {

                    Thread.Sleep(100);

                    int a2 = i - machstatus;

                    // Each tier pairs a lag limit with a minimum block count. With the i = 8,
                    // machstatus 2 example, a2 of 6 is above 4 and 2 is below 3, so the load stops
                    // here. Every tier repeats the same shutdown and returns without aborting
                    // import0.
                    if ((a2) > 4) {
                        if (machstatus < 0x03)
                        {
                            MessageBox.Show("硬體中斷");

                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            

                            return;
                        }

                    }

                    // Worked case: at i = 10 with machstatus 3, a2 is 7. That passes the first
                    // tier, since 3 is not below 3, but fails this one because 7 is above 5 and 3
                    // is below 4.
                    if ((a2) > 5)
                    {
                        if (machstatus < 0x04)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();

                            return;
                        }

                    }
                    if ((a2) > 8)
                    {
                        if (machstatus < 0x05)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            

                            return;
                        }

                    }
                  
                    if ((a2) > 10)
                    {
                        if (machstatus < 0x06)
                        {

                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 13)
                    {
                        if (machstatus < 0x07)
                        {

                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 16)
                    {
                        if (machstatus < 0x08)
                        {

                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 19)
                    {
                        if (machstatus < 0x09)
                        {

                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 22)
                    {
                        if (machstatus < 0x0a)
                        {

                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 25)
                    {
                        if (machstatus < 0x0b)
                        {

                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 28)
                    {
                        if (machstatus < 0x0c)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 31)
                    {
                        if (machstatus < 0x0d)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 32)
                    {
                        if (machstatus < 0x0f)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 35)
                    {
                        if (machstatus < 0x0f)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 38)
                    {
                        if (machstatus < 0x10)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 41)
                    {
                        if (machstatus < 0x11)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 44)
                    {
                        if (machstatus < 0x12)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 47)
                    {
                        if (machstatus < 0x13)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 50)
                    {
                        if (machstatus < 0x14)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 53)
                    {
                        if (machstatus < 0x15)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 56)
                    {
                        if (machstatus < 0x16)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 59)
                    {
                        if (machstatus < 0x17)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 62)
                    {
                        if (machstatus < 0x18)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 65)
                    {
                        if (machstatus < 0x19)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 68)
                    {
                        if (machstatus < 0x1a)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    
                    // Past 0x1a the tiers widen. For example, at i = 150 with machstatus 0x30, a2
                    // is 102: above 98, but 0x30 is not below 0x24, and 102 is not above 128, so
                    // polling continues.
                    if ((a2) > 98)
                    {
                        if (machstatus < 0x24)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 128)
                    {
                        if (machstatus < 0x2e)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }
                    if ((a2) > 158)
                    {
                        if (machstatus < 0x38)
                        {
                            MessageBox.Show("硬體中斷");
                            withEventsField_user_win.Close();
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();
                            return;
                        }

                    }

                    // import0 writes 0x40 only after its final message box has closed, whichever
                    // outcome that box reported. label1 therefore shows the completion text here
                    // even when error_tag marked a failure.
                    if (machstatus == 0x40)

                    {

                        if (label1.Text != "載入完成")
                        {
                           
                            label1.Text = "載入完成";
                            withEventsField_user_win.Close();
                            port.Close();
                            port.Dispose();
                            // By this point import0 is past its last message box, so the abort
                            // lands in its closing steps.
                            try
                            {
                                if (thread2[0].ThreadState.ToString() == "Running")
                                {
                                    thread2[0].Abort();
                                    thread2[1].Abort();
                                }
                                if (thread2[1].ThreadState.ToString() == "Running")
                                {
                                    thread2[0].Abort();
                                    thread2[1].Abort();
                                }
                            }
                            catch (Exception)
                            {
                                return;
                            }

                        }
                        withEventsField_user_win.Close();

                        return;

                    }

                    else if ((a2 > 200))
                    {
                        label1.Text = "載入失敗";
                        withEventsField_user_win.Close();
                        

                        try
                        {
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();

                            if (thread2[0].ThreadState.ToString() == "Running")
                            {
                                thread2[0].Abort();
                                thread2[1].Abort();
                            }
                            if (thread2[1].ThreadState.ToString() == "Running")
                            {
                                thread2[0].Abort();
                                thread2[1].Abort();
                            }
                        }
                        catch (Exception)
                        {

                            System.Windows.Forms.MessageBox.Show(new Form { TopMost = true, TopLevel = true }, "載入失敗"); label1.Text = "載入失敗";
                            withEventsField_user_win.Close();
                            return;
                        }

                    }


                }

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("載入失敗");

                label1.Text = "載入失敗";
                withEventsField_user_win.Close();
                return;
            }
            
            // Reached when the 200 polls end without any return above. Progform closes, but label1
            // keeps the in-progress text and no message is shown.
            withEventsField_user_win.Close();
           
        }


        /// <summary>
        /// The designer wires timer2 but nothing enables it, so this has nothing to do.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Counts ticks, and on the tenth resets counter to 0 and stops timer1. import0 writes
        /// counter back to 0 on every byte it reads, which restarts this count while data flows.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            counter++;


            if ((counter == 10))
            {

                counter = 0;
                timer1.Enabled = false;
            }




        }

        /// <summary>
        /// Appends whatever is available to Buffer at offset Rcved, never past 8 bytes in total.
        /// With Rcved at 3, at most 5 more bytes land in Buffer[3..7]; at Rcved 8 the count is 0.
        /// SerialPort raises DataReceived on a secondary thread, not the UI thread, and read errors
        /// are swallowed here.
        /// </summary>
        private void DataReceivedHandler(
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
        /// Drains everything currently buffered on the sending port. The text read is discarded.
        /// </summary>
        private static void DataReceivedHandler2(
            object sender,
            SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            string indata = sp.ReadExisting();
        }
        /// <summary>
        /// Clears data_receiver, then fills it byte by byte until it is full or a read throws, for
        /// example a timeout when the port has a ReadTimeout; unread slots stay 0. The hyphenated
        /// hex is returned only when the first byte is B6. For example, B6 01 then a timeout on a
        /// 4-byte buffer gives B6-01-00-00. Any other first byte gives an empty string.
        /// </summary>
        public string receiveData()
        {
            
                Array.Clear(data_receiver, 0, data_receiver.Length);
                for (int i = 0; i < data_receiver.Length; i++)
                {
                    try
                    {
                        data_receiver[i] = ((byte)(port.ReadByte()));
                    }
                    catch (Exception ex)
                    {
                        break;
                    }

                }

                receiveString = BitConverter.ToString(data_receiver);

                if (receiveString.Split('-')[0].Equals("B6"))
                {
                    return receiveString;
                }
                else return "";

           
       }
        /// <summary>
        /// Fills data_receiver with no error handling, so any read exception reaches the caller. It
        /// returns the first byte in decimal: a first byte of B6 gives 182.
        /// </summary>
        public string receiveDatao()
        {

            for (int i = 0; i < data_receiver.Length; i++)
            {
                data_receiver[i] = ((byte)(port.ReadByte()));
            }




            return data_receiver[0].ToString();
        }

        /// <summary>
        /// Enables metroButton3 for any real port. Choosing entry 0 again does not disable it.
        /// </summary>
        private void SelCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.SelComPort.SelectedIndex != 0))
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
        /// Attached in the constructor before the default is chosen, so this runs once during
        /// construction. Its body is empty, so choosing 8821 or 9821 triggers nothing here.
        /// </summary>
        private void metroComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        
    }
}
