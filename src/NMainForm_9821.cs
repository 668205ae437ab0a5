/*
 * A Windows Forms editor for touch-key data that loads a template file into a grid and sends it to
 * a device over a serial port. The constructor fills the serial-setting lists, probes which ports
 * can be opened, copies and reads the template, wires the handlers and shows key 1.
 * metroButton3_Click runs import0 on a worker thread with the chosen port name. import0 first
 * sends a version query and checks the reply, then sends grid rows 1 to 63 as fixed frames and
 * reads an acknowledgement for each. The two threads share port, data, data_receiver and the
 * status fields burn, machstatus, error_tag and error_stg without locking. The UI thread polls the
 * status fields every 100 ms to decide whether the transfer stalled, finished or failed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Forms;
namespace TALBETO
{
    /// <summary>
    /// 這是主要的觸控軟體 內有各種功能
    /// 
    /// </summary>
    public partial class NMainForm_9821 : MetroForm
    {
        /// <summary>
        /// Builds the editor: combo lists, the grid, the default template (Template.DAT, read from
        /// its copy Template_1.DAT), the handlers the designer leaves out, the 9821 layout the
        /// designer draws, and key 1 shown.
        /// </summary>
        public NMainForm_9821()
        {
            this.InitializeComponent();
            SelBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "7200", "9600", "14400", "19200", "38400" });
            SelsParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            selDatabits.Items.AddRange(new object[] { "8 bits", "7 bits" });
            SelStop.Items.AddRange(new object[] { "1 bit", "2 bits" });
            // Index 0 is the disconnect entry, not a port.
            SelComPort.Items.Add("中斷");
            // Each port is opened and closed at 9600 baud, 8N1. A port that throws, for example
            // one already held by another program, is left out, so the list holds only ports that
            // could be opened while the form was being built.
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
            // Clears the field so the last probing port is not mistaken for the transfer port,
            // which import0 creates again.
            port = null;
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

            InitializeGrid();
            ClearFile();
            // Template_1.DAT is rebuilt from Template.DAT every time the form is built. If the old
            // copy cannot be deleted, the IOException text is shown, the copy is skipped and the
            // older Template_1.DAT is read as it is. File.Copy throws when Template.DAT is absent,
            // and nothing here catches that.
            bool templateCopied = true;
            if (File.Exists("Template_1.DAT"))
            {
                try { File.Delete("Template_1.DAT"); }
                catch (IOException ex) { templateCopied = false; MessageBox.Show(ex.Message); }
            }
            if (templateCopied)
                File.Copy("Template.DAT", "Template_1.DAT", true);
            ReadFile("Template_1.DAT", "0");
            // Row headers count from 1, so the header "n" labels row index n-1; for example, row
            // index 0 shows "1".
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
            // The handler is attached after SelectedIndex was set to 0, so the initial selection
            // does not run it.
            SelComPort.SelectedIndexChanged += new EventHandler(SelCom_SelectedIndexChanged);
            metroTrackBar1.Scroll += new EventHandler(metroTrackBar1_Scroll);
            openFileDialog1.FileOk += new CancelEventHandler(openFileDialog1_FileOk);

            // 9821 in its 3X3 layout, as the designer draws it.
            metroComboBox1.Items.AddRange(new object[] { "8821", "9821" });
            metroComboBox1.SelectedIndex = 1;
            changemodel2();
            // The designer's placeholder text would keep getdata from loading key 1, and the first
            // change of key would then store the empty editor into row 1.
            lblT1status.Text = "";
            getdata(1);
            metroTile1.Style = "Green";
            metroTile61.Style = "Green";
            // The baud handler is attached only after the initial index 4 was set, so that first
            // selection does not fire it.
            SelBaudrate.SelectedIndexChanged += new EventHandler(SelBaudrate_SelectedIndexChanged);
            // Every occurrence of "Template.DAT" is removed from FileName, so a FileName of
            // exactly "Template.DAT" leaves the label empty.
            lblfilename.Text = FileName.Replace("Template.DAT", "").ToString();
        }

        /// <summary>
        /// Worker-thread body started by metroButton3_Click. ob must be the port name as a string,
        /// or the cast throws before the try. The status fields are reset first, so the UI's
        /// polling sees a fresh run: burn stays 0 until the write phase starts, and machstatus
        /// counts acknowledged frames.
        /// </summary>
        public void import0(Object ob)
        {
         // error_stg "" means no hardware box has been shown in this run yet. The guarded paths
         // set it to "1" after their first box, so a run shows at most one such box.
         error_stg = "";
         burn = 0;
         machstatus = 0;
         error_tag = "ok";

            string apath = (string)ob;
            string[] SPlit;
            
            //讀取版本型
            try
            {
                // The query phase always uses 19200 baud, 8N1. The values chosen in the baud,
                // parity, data-bit and stop-bit lists play no part here.
                port = new SerialPort(apath, 19200, Parity.None, 8, StopBits.One);
                port.Open();
                // The query frame is written as space-separated hex text. Each token is parsed
                // with AllowHexSpecifier into the shared data array, starting at index 0.
                String data_check = "0A AA A0 17 0D FE 00 52 45 41 44 2D 45 40 FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF";
                SPlit = data_check.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); ; //Cutting the string with delimiter as space

                byte[] toSend = new byte[SPlit.Length];
                string stoSend = "";
                for (int ap = 0; ap < SPlit.Length; ap++)//填入字串
                {
                    data[ap] = byte.Parse(SPlit[ap], System.Globalization.NumberStyles.AllowHexSpecifier);

                    stoSend += SPlit[ap].ToString() + "-";//restore to　string
                }

                // All of data, data.Length bytes, is written, not only the parsed tokens, so any
                // bytes past the query keep their earlier values.
                port.Write(data, 0, data.Length);
                // Gives the device 50 ms to start answering before the reads.
                System.Threading.Thread.Sleep(50);
                string temp_1 = String.Empty;
              
                // One ReadByte runs for each slot of data_receiver1. With SerialPort's default
                // infinite ReadTimeout, a short reply blocks here, and the UI's 3.2 s check on
                // burn ends the wait.
                for (int i = 0; i < data_receiver1.Length; i++)
                {
                    try
                    {
                        data_receiver1[i] = (byte)port.ReadByte();
                        temp_1 = data_receiver1[i].ToString();
                    }
                    catch (System.IO.IOException)
                    {
                        port.Close();
                        port.Dispose();
                    }
                }

                // BitConverter.ToString writes each byte as two uppercase hex digits joined by
                // dashes; for example, bytes 0A, FF become "0A-FF". A dash always separates the
                // bytes, so Contains("3F") can match only a whole byte 3F and never a pair
                // spanning two bytes.
                receiveString = BitConverter.ToString(data_receiver1);//轉成硬體碼答出
                string aData = receiveString;
                bool b = aData.Contains("3F");
                // A missing 3F only records tag "1" and lets the run go on; the tag is reported
                // when frame 63 finishes.
                if (b == false)
                {
                    error_tag = "1";
                }
                // The reply must contain this exact run of bytes, in order and adjacent. Without
                // it the run returns before burn is set, so the UI reports failure after its 3.2 s
                // wait.
                bool c = aData.Contains("57-44-48-20-43-2D-39-38-32-31");

                if (c == false)
                {
                    error_tag = "2";

                    if (error_stg == "")
                    {
                        // In a finally block, so that the UI's abort of this thread after 3.2 s waits
                        // until the box is closed (as for a native message box).
                        try { } finally { System.Windows.Forms.MessageBox.Show("版本錯誤"); }
                        error_stg = "1";
                    }

                    port.Close();
                    port.Dispose();
                    return;
                }
               

                // A 20 ms pause before the query port is closed and the write port is opened.
                System.Threading.Thread.Sleep(20);
            }
            catch
            {
                // Any exception in the query phase closes the port and returns with burn still 0,
                // which the UI treats as a failed load.
                port.Close();
                port.Dispose();
                return;
            }
            port.Close();

            //實際寫入
            try
            {
                // A new SerialPort object is created for the write phase with the same settings,
                // and the field now points to it, so the UI's later calls on port act on this one.
                port = new SerialPort(apath, 19200, Parity.None, 8, StopBits.One);
                port.Open();



                // i runs from 1 to 63, one frame per grid row, 63 frames in all. burn is set to i
                // so the UI can see that the write phase has started.
                for (int i = 1; i < 64; i++)
                {
                    burn = i;
                    string Apath = "";
                    
                    // The row's text is split on spaces and must yield at least 115 tokens. Fewer
                    // tokens throw IndexOutOfRangeException in the loop below, and the outer catch
                    // then ends the run with machstatus short of 64.
                    Apath = ReadDataGrid(i).TrimEnd();//取得所有原始資料


                    string[] SPlit1;
                    SPlit1 = Apath.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); ; //Cutting the string with delimiter as space


                    byte[] toSend = new byte[SPlit1.Length];


                    // Tokens 0 to 114 become data[0] to data[114], and data[115] is always FF.
                    // Tokens past 115 are ignored, and any bytes past index 115 keep what earlier
                    // writes left there.
                    for (int ap = 0; ap < 115; ap++)//填入字串
                    {
                        data[ap] = byte.Parse(SPlit1[ap], System.Globalization.NumberStyles.AllowHexSpecifier);
                        data[115] = byte.Parse("FF", System.Globalization.NumberStyles.AllowHexSpecifier);
                    }


                    port.Write(data, 0, data.Length);


                    // data_receiver.Length bytes are read for each frame. After every byte the
                    // whole buffer is rendered as hex text and must hold a 4F somewhere. If it
                    // does not, tag "3" is set, a box is shown and the method returns, so
                    // machstatus stops rising and the UI's stall tests end the wait.
                    for (int i1 = 0; i1 < data_receiver.Length; i1++)
                    {
                        try
                        {

                            // Zeroes the tick count that timer1_Tick raises, so each byte read
                            // restarts its count of ten.
                            counter = 0;
                         
                            data_receiver[i1] = (byte)port.ReadByte();
                            receiveString = BitConverter.ToString(data_receiver);

                            if (!(receiveString.Contains("4F")))//
                            {
                                error_tag = "3";
                                System.Windows.Forms.MessageBox.Show("回傳錯誤");
                                port.Close();
                                return;
                            }

                            // machstatus becomes the current frame number after each accepted
                            // byte. With 63 frames, it rises 1, 2, … 63 before the last frame sets
                            // it to 64.
                            machstatus = i;
                        }


                        catch (System.IO.EndOfStreamException k)
                        {
                            System.Windows.Forms.MessageBox.Show(k.ToString());
                            break;
                        }
                    }

                    // Reached only on frame 63, after its acknowledgement reads. The result box
                    // reports "ok" as complete and any other tag as a failure with the tag
                    // appended.
                    if (burn == 63)//完成
                    {

                        // Any value other than "ok" is reported together with its tag: 1 is a
                        // reply without 3F, 2 is a version mismatch, 3 is an acknowledgement
                        // without 4F.
                        // machstatus 64 ends the UI's wait, however long the box stays open; the UI then
                        // aborts this thread, and inside a finally block the abort waits until the box is
                        // closed (as for a native message box).
                        if (error_tag != "ok")
                        {
                            try { } finally { machstatus = 64; System.Windows.Forms.MessageBox.Show("載入失敗=" + error_tag); }
                        }
                        else
                        {
                            try { } finally { machstatus = 64; System.Windows.Forms.MessageBox.Show("載入完成"); }

                        }
                    }

                    
                    // This block runs only when data_receiver is null; otherwise the loop goes
                    // straight on to the next row.
                    if (data_receiver == null)
                    {
                        if (error_stg == "")
                        {
                            System.Windows.Forms.MessageBox.Show("硬體連接錯誤");
                            error_stg = "1";
                        }



                        port.Close();
                        return;

                    }

                }
                //實際寫入迴圈結束


            }
            catch (System.Exception)//寫入過程錯誤//一般不會有
            {
                port.Close();
                port.Dispose();
            }
            // burn returns to 0 when the run ends, whether it finished or failed.
            burn = 0;
            port.Close();
            port.Dispose();

        }
        /// <summary>
        /// BeginInvoke queues the label change on the UI thread and returns at once, so this can be
        /// called from a worker thread.
        /// </summary>
        public void DoWork(Object data)
        {
            string state = (string)data;

            label1.BeginInvoke(new Action(() => label1.Text = "載入中"));
        }


        /// <summary>
        /// Posts ten updates, one a second. The lambda captures count, so each text shows the value
        /// count has when the delegate runs on the UI thread. The text ends with the four
        /// characters /r/n exactly as written, not with a line break.
        /// </summary>
        public void testThread1(Object o)
        {

            int count = 0;
            while (count++ < 10)
            {
                System.Threading.Thread.Sleep(1000);
                label1.BeginInvoke(new Action(() => label1.Text = "Thread 1 Executed " + count + " times/r/n"));
                System.Threading.Thread.Sleep(0001);
            }

        }
        /// <summary>
        /// The update is posted only when called from a thread other than the UI thread; called on
        /// the UI thread, nothing happens.
        /// </summary>
        public void testThread21(Object o)
        {
            if (progressBar1.InvokeRequired)
                progressBar1.BeginInvoke(new Action(() => this.progressBar1.Visible = false));
        }
        /// <summary>
        /// Started as the second thread of a load; with an empty body it ends almost at once.
        /// </summary>
        public void testThread2(Object o)
        {
        }
        /// <summary>
        /// Shows the Progform window and asks for confirmation; "No" closes it and returns. On
        /// "Yes", import0 and testThread2 are started with the selected port name. The UI thread
        /// then blocks for 3.2 s and checks burn, then polls machstatus for up to 200 ticks of 100
        /// ms. Each way out closes the progress window.
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            label1.Text = "";

            Progform ed2 = new Progform();
            ed2.Show();


            DialogResult result3 = System.Windows.Forms.MessageBox.Show("請確認硬體後確定             ", "資料載入", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result3 == System.Windows.Forms.DialogResult.Yes)
            {

            }
            else
            {
                ed2.Close();
                return;
            }
            try
            {
                Thread.Sleep(1);
                ParameterizedThreadStart start = new ParameterizedThreadStart(import0);
                ParameterizedThreadStart start2 = new ParameterizedThreadStart(testThread2);
                Thread[] threads = new Thread[2]
                                {
                                new Thread(start),
                                  new Thread(start2)
                                };
                foreach (var thread in threads)
                {
                    // Both threads get the selected item's text as their argument, including the
                    // "中斷" entry at index 0 if that is selected.
                    thread.Start(SelComPort.SelectedItem.ToString());
                }


                // The UI thread sleeps here, so the form does not repaint for 3.2 s. By then
                // import0 must have passed the version check and set burn to a frame number.
                Thread.Sleep(3200);
                if (burn == 0)//準備寫入
                {
                    // DiscardOutBuffer and DiscardInBuffer throw InvalidOperationException when
                    // the port is closed, and NullReferenceException when port is null. Either one
                    // lands in the catch, which shows the same failure message.
                    try
                    {
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        // ThreadState.ToString() equals "Running" only when the state is exactly
                        // Running. Combined or other states, such as WaitSleepJoin or Stopped,
                        // skip the abort.
                        if (threads[0].ThreadState.ToString() == "Running")
                        {
                            threads[0].Abort();
                            threads[1].Abort();
                        }

                        if (threads[1].ThreadState.ToString() == "Running")
                        {
                            threads[0].Abort();
                            threads[1].Abort();
                        }

                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(new Form() { TopMost = true, TopLevel = true },
                            "載入失敗");

                        label1.Text = "載入失敗";
                        ed2.Close();
                        return;
                    }

                    System.Windows.Forms.MessageBox.Show(new Form() { TopMost = true, TopLevel = true },
                        "載入失敗");

                    label1.Text = "載入失敗";


                    ed2.Close();
                    return;
                }

                label1.Text = "載入中";
                // At most 200 polls, about 20 s. If none of the tests below fires and machstatus
                // never reaches 64, the loop ends, the load counts as failed and the port is closed.
                for (int i = 0; i < 200; i++)
                {
                    Thread.Sleep(100);


                    // j is how far the tick count has run ahead of the frames acknowledged. Each
                    // test pairs a limit on j with an upper bound on machstatus, so a transfer
                    // stuck at an early frame is cut off sooner. For example, at tick 6 with
                    // machstatus 1, j = 5 meets j > 4 && machstatus < 3, and the wait ends with
                    // "硬體中斷".
                    int j = i - machstatus;
                    if (j > 4 && machstatus < 3)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        // On every stall path the port is flushed, closed and disposed from the UI
                        // thread, so the worker's next read or write on that same object throws.
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 5 && machstatus < 4)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 8 && machstatus < 5)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 10 && machstatus < 6)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 13 && machstatus < 7)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 16 && machstatus < 8)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 19 && machstatus < 9)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 22 && machstatus < 10)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 25 && machstatus < 11)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 28 && machstatus < 12)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 31 && machstatus < 13)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 32 && machstatus < 15)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 35 && machstatus < 15)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 38 && machstatus < 16)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 41 && machstatus < 17)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 44 && machstatus < 18)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 47 && machstatus < 19)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 50 && machstatus < 20)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 53 && machstatus < 21)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 56 && machstatus < 22)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 59 && machstatus < 23)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 62 && machstatus < 24)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 65 && machstatus < 25)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 68 && machstatus < 26)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }


                    // The later tests step by ten frames. For example, at tick 130 with machstatus
                    // 30, j = 100 meets j > 98 && machstatus < 36.
                    if (j > 98 && machstatus < 36)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 128 && machstatus < 46)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (j > 158 && machstatus < 56)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        ed2.Close();

                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();

                        port.Close();
                        port.Dispose();
                        return;
                    }

                    // 64 is set only by import0, once frame 63 has finished. The label test keeps
                    // the closing steps from running twice.
                    if (machstatus == 64)//結束
                    {


                        if (label1.Text != "載入完成")
                        {
                            label1.Text = "載入完成";
                            ed2.Close();
                            port.Close();
                            port.Dispose();
                            // The worker may still be showing its result box; a thread that is not
                            // exactly Running is not aborted.
                            try
                            {
                                if (threads[0].ThreadState.ToString() == "Running")
                                {
                                    threads[0].Abort();
                                    threads[1].Abort();
                                }

                                if (threads[1].ThreadState.ToString() == "Running")
                                {
                                    threads[0].Abort();
                                    threads[1].Abort();
                                }

                            }
                            catch
                            {
                                return;
                            }


                        }
                        // Runs on every path through the 64 test, so the method returns as soon as
                        // machstatus reaches 64.
                        ed2.Close();
                        return;
                    }
                    if (j > 200)
                    {


                        label1.Text = "載入失敗";
                        ed2.Close();


                        try
                        {


                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();

                            port.Close();
                            port.Dispose();

                            if (threads[0].ThreadState.ToString() == "Running")
                            {
                                threads[0].Abort();
                                threads[1].Abort();
                            }

                            if (threads[1].ThreadState.ToString() == "Running")
                            {
                                threads[0].Abort();
                                threads[1].Abort();
                            }

                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(new Form() { TopMost = true, TopLevel = true },
                                "載入失敗");

                            label1.Text = "載入失敗";
                            ed2.Close();
                            return;
                        }
                    }
                }



                // Reached after all 200 polls. The progress window is closed by the last statement
                // of the method, after the try.
                label1.Text = "載入失敗";
                port.Close();
                port.Dispose();
                if (threads[0].ThreadState.ToString() == "Running")
                {
                    threads[0].Abort();
                    threads[1].Abort();
                }

                if (threads[1].ThreadState.ToString() == "Running")
                {
                    threads[0].Abort();
                    threads[1].Abort();
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("載入失敗");
                label1.Text = "載入失敗";
                ed2.Close();
                return;
            }




            ed2.Close();

        }

    
        /// <summary>
        /// The designer wires timer2 but nothing enables it, so this has nothing to do.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Counts timer1 ticks and, on the tenth, resets the count and disables the timer. import0
        /// zeroes counter before each acknowledgement byte it reads, which restarts the count of
        /// ten.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            counter++;
            if (counter == 10)
            {
                counter = 0;
                timer1.Enabled = false;
            }
        }
 
        /// <summary>
        /// DataReceived handlers run on a thread other than the UI thread. Rcved is the running
        /// count of bytes in Buffer, and each call asks for only 8 - Rcved more, so the total stops
        /// at 8. For example, a first call that reads 3 bytes sets Rcved to 3, and the next call
        /// reads at most 5 bytes starting at offset 3. Exceptions are ignored.
        /// </summary>
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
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
        /// ReadExisting takes all buffered input as text, so those bytes are no longer in the
        /// port's input buffer.
        /// </summary>
        private static void DataReceivedHandler2(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            string incoming = sp.ReadExisting();
        }


        /// <summary>
        /// Clears the buffer, then fills it one byte at a time until it is full or a read throws,
        /// for example when ReadTimeout is set and passes. Slots that were not read stay 0.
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
                catch (System.Exception)
                {
                    break;
                }

            }
            receiveString = BitConverter.ToString(data_receiver);
            // Returns the dash-separated hex text only when the first byte is B6; for example,
            // bytes B6 01 … give "B6-01-…", while a first byte of 0A gives "".
            if (receiveString.Split('-')[0].Equals("B6"))
            {
                return receiveString;
            }
            return "";

        }
        /// <summary>
        /// No exceptions are caught here, so a read timeout or a closed port throws to the caller.
        /// The result is the first byte in decimal; for example, byte B6 gives "182".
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
        /// Any port entry enables the load button. Picking index 0 again does not disable it.
        /// </summary>
        private void SelCom_SelectedIndexChanged(object sender, EventArgs e)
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
        /// Wired in the constructor, but the empty body means switching between 8821 and 9821
        /// changes nothing in this handler.
        /// </summary>
        private void metroComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}//end namespce
