/*
 * Serial-port editor form for panel key settings: the constructor fills the option lists, copies
 * and loads a template into dataGridView1 and wires the handlers, and the other methods format
 * cells, handle closing and read replies. The main path starts in metroButton3_Click, which stores
 * the chosen layout bytes in replacestr and starts import0 on a worker thread with "port,type".
 * import0 requests the device's current data, checks it and splices the layout into it. It then
 * writes 63 blocks built from grid rows and a 64th built from that reply, waiting for an
 * acknowledging byte after each. Meanwhile the UI thread sleeps 700 ms, checks burn, and polls
 * machstatus every 100 ms to report a stall or completion, so both threads share the port, data
 * and data_receiver fields and replacestr must be set before the worker starts.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using MetroFramework.Forms;
using System.Threading;
using System.Linq;




namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Builds the editor: combo lists, the grid, the default template (Template.DAT, read from
        /// its copy Template_1.DAT), the handlers the designer leaves out, and key 1 of a P812 2X3
        /// panel shown.
        /// </summary>
        public NMainForm_p812()
        {
            this.InitializeComponent();
            // The SelectedIndex defaults set further down pick entries in these lists by position,
            // so adding or reordering entries here moves the defaults.
            SelBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "7200", "9600", "14400", "19200", "38400" });
            SelsParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            selDatabits.Items.AddRange(new object[] { "8 bits", "7 bits" });
            SelStop.Items.AddRange(new object[] { "1 bit", "2 bits" });
            // Index 0 is the disconnect entry, not a port.
            SelComPort.Items.Add("中斷");
            // Each port name is opened and closed once at 9600 8N1 as a probe; a port whose Open
            // throws, for instance one already held by another program, is left out of SelComPort,
            // so the list can be shorter than GetPortNames.
            foreach (string s in SerialPort.GetPortNames())
            {
                // The probe reuses the shared port field, so after the loop it holds the last
                // probed port, closed; with no ports found it keeps whatever it held before.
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
            // This index is set before the constructor subscribes SelCom_SelectedIndexChanged, so
            // that handler does not run for this default.
            SelComPort.SelectedIndex = 0;
            cmbrelay.SelectedIndex = 0;
            Keybtn.SelectedIndex = 0;
            comboBox1.SelectedIndex = 0;

            InitializeGrid();
            ClearFile();
            // If deleting the old working copy fails, the error is shown, the copy is skipped, and
            // ReadFile below reads the Template_1.DAT left from before rather than a fresh copy of
            // Template.DAT.
            bool templateCopied = true;
            if (File.Exists("Template_1.DAT"))
            {
                try { File.Delete("Template_1.DAT"); }
                catch (IOException ex) { templateCopied = false; MessageBox.Show(ex.Message); }
            }
            if (templateCopied)
                File.Copy("Template.DAT", "Template_1.DAT", true);
            ReadFile("Template_1.DAT", "0");
            // Row headers are numbered from 1: row index i shows i + 1, so row 0 shows "1".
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
            // Adds "1" to "60" after the empty item, 61 entries in all, so the selected index
            // equals the key number.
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
            // This subscription must come before the selection of metroComboBox1 below: that
            // selection runs the handler, which fills metroComboBox2 with the eight layouts, and
            // the later choice of index 4 on metroComboBox2 relies on that list.
            metroComboBox1.SelectedIndexChanged += new EventHandler(metroComboBox1_SelectedIndexChanged);
            // Attached after SelComPort received its default index, so that default does not pass
            // through this handler.
            SelComPort.SelectedIndexChanged += new EventHandler(SelCom_SelectedIndexChanged);
            metroTrackBar1.Scroll += new EventHandler(metroTrackBar1_Scroll);
            // Only the displayed text is uppercased; the values stored in the cells keep their
            // case.
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            dataGridView2.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView2_CellFormatting);
            openFileDialog1.FileOk += new CancelEventHandler(openFileDialog1_FileOk);

            // P812 in the 2X3 layout, as the designer's picture shows.
            metroComboBox1.Items.AddRange(new object[] { "8821", "9821", "P112", "P812" });
            // Index 3 is "P812"; setting it runs metroComboBox1_SelectedIndexChanged, which lists
            // the eight P112/P812 layouts and selects "1X1".
            metroComboBox1.SelectedIndex = 3;
            // Index 4 of that list is "2X3", counting 1X1, 1X2, 1X3, 2X2, 2X3.
            metroComboBox2.SelectedIndex = 4;
            changemodel4();
            getdata(1);
            metroTile1.Style = "Green";
            metroTile61.Style = "Green";
            // Subscribed last, after SelBaudrate received its default, so that default choice does
            // not reach this handler through this subscription.
            SelBaudrate.SelectedIndexChanged += new EventHandler(SelBaudrate_SelectedIndexChanged);
        }

        /// <summary>
        /// Offers a save only when savestatus is "1", with "Templates.DAT" as the suggested file
        /// name. Answering No sets e.Cancel to false; answering Yes and then cancelling the save
        /// dialog leaves e.Cancel as it was, so the close still goes ahead unless something else
        /// cancelled it.
        /// </summary>
        void memberFormClosing(object sender, FormClosingEventArgs e)
        {
            if (savestatus == "1")
            {
                if (System.Windows.Forms.MessageBox.Show("是否儲存檔案?", "GALMERIA Panel Editor", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    saveFileDialog1.FileName = "Templates.DAT";
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        WriteFile(saveFileDialog1.FileName).ToString().ToUpper();
                    }
                }
                else
                    e.Cancel = false;

            }
        }
        /// <summary>
        /// Answering Yes sets e.Cancel, which keeps the form open; No lets the close proceed.
        /// Nothing is saved in this handler.
        /// </summary>
        private void NMainForm_p812_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (MessageBox.Show("Do you want to save changes to your text?", "GALMERIA Panel Editor",
    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        void download()
        {
        }

        /// <summary>
        /// Hands a fixed address string to Process.Start and then closes this form; if
        /// Process.Start throws, Close is not reached and the form stays open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Process.Start("http://updates.example/C-8821F-2.exe");
            this.Close();

    }


        /// <summary>
        /// Focus goes to metroTextBox5 before base.OnShown raises the Shown event, so Shown
        /// handlers already see that box focused; TopMost is cleared afterwards.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {

            metroTextBox5.Focus();
            base.OnShown(e);
            this.TopMost = false;
        }




        /// <summary>
        /// Setting FormattingApplied tells the grid the value needs no further formatting; null
        /// values are left to the grid's default formatting.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                e.Value = e.Value.ToString().ToUpper();
                e.FormattingApplied = true;
            }
        }
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                e.Value = e.Value.ToString().ToUpper();
                e.FormattingApplied = true;
            }
        }
        /// <summary>
        /// The constructor attaches the formatting handlers of dataGridView1 and dataGridView2
        /// only; this one is not among them.
        /// </summary>
        private void dataGridView3_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                e.Value = e.Value.ToString().ToUpper();
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Casts the argument to string and has no other effect; the second cast yields the same
        /// null.
        /// </summary>
        private void RunSample02(object o)
        {

            string list = (string)o;
            if (list == null)
            {

                list = (string)o;

            }
        }

        /// <summary>
        /// Worker-thread body started by metroButton3_Click with "port,type", for example
        /// "COM3,P812". First phase: request the device's current data, check it and splice
        /// replacestr into it. Second phase: send 64 blocks, each built in the first 116 bytes of
        /// data, and wait for an acknowledging byte after each. Progress reaches the UI only
        /// through the shared fields burn and machstatus, and errors are shown as message boxes
        /// from this thread.
        /// </summary>
        public void import0(object ob)
        {
            // The UI thread reads these fields, so they are cleared before any serial work: a burn
            // or machstatus left from an earlier run would let the UI treat this run as already
            // started or finished.
            error_stg = "";
            burn = 0;
            machstatus = 0;
            string info = (string)ob;
            // Empty entries are dropped, so "COM3,P812" gives ["COM3", "P812"], leaving the port
            // name at index 0 of strArrays and the model at index 1.
            string[] infoSplit = info.Split(new Char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

            string[] strArrays = new string[2];

            for (int i = 0; i < infoSplit.Length; i++)
            {

                strArrays[i] = infoSplit[i].ToString();
            }
            string ty = strArrays[1].ToString();
            try
            {
                // Uses 19200 baud, no parity, 8 data bits and one stop bit, whatever serial
                // settings are chosen in the combo boxes.
                port = new SerialPort(strArrays[0], 19200, Parity.None, 8, StopBits.One);
                port.Open();
                var sendString = "0A AA A0 17 0D FE 00 52 45 41 44 2D 45 40 FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF";

                string[] strArray = sendString.Split(new Char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                byte[] newarray = new byte[strArray.Length];
                string r = "";
                for (int i = 0; i < strArray.Length; i++)
                {
                    // The request is parsed into the shared data buffer from index 0; bytes past
                    // the request keep whatever the buffer held, and the whole buffer is written
                    // below.
                    data[i] = byte.Parse(strArray[i], System.Globalization.NumberStyles.AllowHexSpecifier);
                    r = r + strArray[i].ToString() + "-";
                }
                port.Write(data, 0, data.Length);
                // Gives the device 50 ms before reading starts.
                Thread.Sleep(50);

                var hext = string.Empty;

                // Reads exactly data_receiver1.Length bytes, one ReadByte at a time. SerialPort's
                // default ReadTimeout is infinite, so a silent device blocks here with burn still
                // 0, which the UI treats as failure after its 700 ms wait.
                for (int i = 0; i < data_receiver1.Length; i++)
                {
                    try
                    {

                        data_receiver1[i] = (byte)port.ReadByte();
                        hext = data_receiver1[i].ToString();

                    }
                    catch (IOException)
                    {
                        // After this close, the next ReadByte in the loop throws
                        // InvalidOperationException, which is not an IOException, so control
                        // passes to the outer catch.
                        port.Close();
                        port.Dispose();
                    }
                }
                // BitConverter gives uppercase pairs joined by dashes, for example bytes 0x0A,
                // 0xFF become "0A-FF"; every byte takes three characters except the last.
                receiveString = BitConverter.ToString(data_receiver1);
                // Six fixed header bytes (18 characters) go in front, so byte n of the reply is
                // byte n + 6 of rparser.
                rparser = "0A-AA-A0-17-0D-F4-" + receiveString;

                // In the "XX-" layout, character 84 starts byte 84 / 3 = 28 of rparser, and 143
                // characters are 48 bytes minus the final dash (48 × 3 − 1). The span covers
                // rparser bytes 28 to 75, that is reply bytes 22 to 69.
                int start = 84;
                int fun = 143;
                string serststr = rparser.Substring(start, fun);

                int asdd = rparser.Length;

                // replacestr holds lowercase pairs from metroButton3_Click; the 3X4 string, for
                // instance, is 48 pairs and 143 characters, the same length as the span, so the
                // byte positions stay as in rparser. String.Replace changes every occurrence of
                // that text, not only the one at character 84.
                rparser2 = rparser.Replace(serststr, replacestr);

               int dddasd = rparser2.Length;





                // Because each byte occupies an aligned pair, Contains("3F") is true only when
                // some byte, header included, equals 0x3F. A miss sets error_tag to "1" but does
                // not stop the load.
                bool status = rparser.Contains("3F");
                
                if (!status)
                {
                    error_tag = "1";
                }
                bool status2 = false;
                // P112 and P812 check the spliced rparser2 and other models the unmodified
                // rparser, each for its own byte sequence; for P models that sequence must lie
                // outside the replaced span to survive the splice.
                if(ty == "P112" || ty == "P812")
                {
                    status2 = rparser2.Contains("57-44-48-20-43-2D-50-31-31-32");
                }
                else
                {
                  status2  = rparser.Contains("57-44-48-20-43-2D-39-38-32-31");
                }
                if (!status2)
                {
                    error_tag = "2";
                    if (error_stg == "")
                    {
                        // In a finally block, so that the UI's abort of this thread after 700 ms waits
                        // until the box is closed (as for a native message box).
                        try { } finally { System.Windows.Forms.MessageBox.Show("版本錯誤"); }
                        error_stg = "1";
                    }
                    // Returning here leaves burn at 0, so the UI thread, after its 700 ms wait,
                    // reports failure and does not start polling.
                    port.Close();
                    port.Dispose();
                    return;
                }

                Thread.Sleep(20);
            }
            catch
            {
                port.Close();
                port.Dispose();
                MessageBox.Show("硬體連接錯誤");
                return;
            }
            port.Close();
            try
            {


                port = new SerialPort(strArrays[0], 19200, Parity.None, 8, StopBits.One);
                port.Open();

                // Blocks 1 to 63 come from grid rows and block 64 from the device's reply.
                for (int i = 1; i < 65; i++)
                {
                    // Setting burn at the start of block 1 is what the UI's check after 700 ms
                    // takes as proof that the first phase succeeded.
                    burn = i;
                    string hextemp = "";
                    if(ty == "P112" || ty == "P812")
                    {
                         // The row text is split on spaces into hex pairs after TrimEnd, with
                         // empty entries dropped; P112/P812 use ReadDataGridp112 and other models
                         // ReadDataGrid.
                         hextemp = ReadDataGridp112(i).TrimEnd();

                    }
                    else
                    {
                         hextemp = ReadDataGrid(i).TrimEnd();
                    }
                   
                    string[] strArray = hextemp.Split(new Char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                    byte[] newarray = new byte[strArray.Length];

                    // Only the first 115 pairs are parsed and byte 115 is set to FF. A row with
                    // fewer pairs throws IndexOutOfRangeException, caught by the outer catch,
                    // which stops the sends while machstatus stops rising, so the UI watchdog
                    // later reports a stall.
                    if (i < 64)
                    {
                        for (int j = 0; j < 115; j++)
                        {
                            data[j] = byte.Parse(strArray[j], System.Globalization.NumberStyles.AllowHexSpecifier);
                            data[115] = byte.Parse("FF", System.Globalization.NumberStyles.AllowHexSpecifier);
                        }
                    }
                    string[] strArray2 = rparser.Split(new Char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
                    string[] strArray2pasre0 = rparser2.Split(new Char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
                    // For block 64, data[0..5] take the six header bytes put in front of the reply
                    // and data[6..115] take reply bytes 0 to 109, from rparser2 with the layout
                    // spliced in for P112/P812 or from rparser otherwise; the reply must supply at
                    // least 110 bytes.
                    if (i == 64)
                    {
                        if(ty == "P112" || ty == "P812")
                        {
                            for (int j = 0; j < 116; j++)
                            {
                                data[j] = byte.Parse(strArray2pasre0[j], System.Globalization.NumberStyles.AllowHexSpecifier);
                                

                            }
                        }
                        else
                        {
                            for (int j = 0; j < 116; j++)
                            {
                                data[j] = byte.Parse(strArray2[j], System.Globalization.NumberStyles.AllowHexSpecifier);


                            }
                        }
                      
                    }
                    


                    // Writes the whole data buffer, so the buffer's length sets the frame size,
                    // not the 116 bytes filled above.
                    port.Write(data, 0, data.Length);

                    // data_receiver is not cleared between blocks here, so any byte not yet
                    // overwritten still holds the reply to the previous block.
                    for (int b = 0; b < data_receiver.Length; b++)
                    {
                        try
                        {
                            counter = 0;
                            // Blocks like the first-phase reads; a silent device leaves machstatus
                            // unchanged and the UI watchdog ends the wait.
                            data_receiver[b] = (byte)port.ReadByte();
                            receiveString = BitConverter.ToString(data_receiver);

                            // The check runs after every byte over the whole buffer: it passes as
                            // long as any byte, new or left from the previous block, equals 0x4F,
                            // and otherwise shows an error box, closes the port and returns with
                            // burn still at the current block.
                            if (!receiveString.Contains("4F"))
                            {
                                error_tag = "3";
                                MessageBox.Show("回傳錯誤");
                                port.Close();
                                return;
                            }
                            // machstatus is the number of blocks the device has acknowledged. The
                            // UI thread's watchdog in metroButton3_Click reads it. Block 64 leaves
                            // it at 63: 64 ends the UI's wait and is set below, once the result
                            // has been shown.
                            machstatus = Math.Min(i, 63);


                        }
                        catch (EndOfStreamException e)
                        {
                            // An EndOfStreamException shows its text and stops reading this
                            // block's reply; the next block is still sent.
                            MessageBox.Show(e.ToString());
                            break;
                        }
                    }
                    // burn equals i here, so this runs only once, after the reply to block 64 has
                    // been read.
                    if (burn == 64)
                    {
                        // Shown inside a finally block: the UI aborts this thread once machstatus is
                        // 64, and the abort must wait until the box is closed (as for a native
                        // message box).
                        try { } finally { MessageBox.Show("載入完成"); }
                        machstatus = 64;
                    }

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



            }
            catch (Exception)
            {
                if (error_stg == "")
                {
                }
                // Any other failure in the block phase closes the port, and execution continues to
                // the reset of burn below.
                port.Close();
                port.Dispose();

            }

            // burn returns to 0 on the paths that reach here; the early returns above leave it at
            // their block number.
            burn = 0;
            port.Close();
            port.Dispose();
        }

        public void DoWork(object data)
        {

            string datatoUI = (string)data;

            // BeginInvoke queues the label change on the UI thread and returns without waiting for
            // it.
            label1.BeginInvoke(new Action(() => label1.Text = "載入中"));


        }

        /// <summary>
        /// Updates label1 once per second for ten rounds through BeginInvoke. The lambda captures
        /// count itself, not a copy, so the text shows count's value when the UI thread runs it,
        /// which can be higher than when it was queued.
        /// </summary>
        public void testThread1(object o)
        {
            int count = 0;
            while (count++ < 10)
            {
                Thread.Sleep(1000);
                label1.BeginInvoke(new Action(() => label1.Text = "Thread 1 Executed " + count + " times/r/n"));
                Thread.Sleep(1);

            }
        }

        /// <summary>
        /// Hides progressBar1 only when called from another thread; on the UI thread InvokeRequired
        /// is false and nothing happens.
        /// </summary>
        public void testThread21(object o)
        {
            if (progressBar1.InvokeRequired)
                progressBar1.BeginInvoke(new Action(() => progressBar1.Visible = false));
        }

        /// <summary>
        /// Started alongside import0 as the second thread; it returns at once.
        /// </summary>
        public void testThread2(object o)
        {




        }

        /// <summary>
        /// Load button: picks the layout string for metroComboBox2's choice, asks for confirmation,
        /// starts import0 and an empty companion thread, then blocks the UI thread while it waits
        /// and polls. The UI and the worker both use the shared port field, so the UI closes the
        /// same SerialPort the worker reads from.
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {

 string type = metroComboBox1.SelectedItem.ToString();




            // SelectedItem is an object, so == against a string literal compares references; it
            // matches because the items were added as the same interned literals. An equal string
            // built at run time would not match, and then replacestr keeps its previous value.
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

            // Cleared so that the completion branch below, which tests label1's text, runs on this
            // load even if an earlier load finished.
            label1.Text = "";


            // Any answer other than Yes returns before a thread starts or replacestr is used.
            DialogResult dialogResult = MessageBox.Show("請確認硬體後確定             ", "資料載入", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.Yes)
            {

            }
            else
            {
                return;
            }


            try
            {
                Thread.Sleep(1);
                ParameterizedThreadStart pts = new ParameterizedThreadStart(import0);
                ParameterizedThreadStart pts2 = new ParameterizedThreadStart(testThread2);

                Thread[] send_output = new Thread[2];
                send_output[0] = new Thread(pts);
                send_output[1] = new Thread(pts2);


                foreach (var item in send_output)
                {
                    // Both threads receive "port,type", for example "COM3,P812"; choosing the
                    // disconnect entry passes its text as the port name, which import0 then fails
                    // to open.
                    item.Start(SelComPort.SelectedItem.ToString() + ',' + metroComboBox1.SelectedItem.ToString());
                }

                // The UI thread sleeps, so the form neither repaints nor responds for these 700
                // ms; by then import0 must have passed the first phase and set burn.
                Thread.Sleep(700);
                if (burn == 0)
                {
                    try
                    {
                        // If import0 already closed the port, these calls throw
                        // InvalidOperationException and the catch below shows the same failure
                        // message.
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();

                        // The string compare matches the plain Running state only; a thread inside
                        // Thread.Sleep reports WaitSleepJoin and is not aborted here.
                        if (send_output[0].ThreadState.ToString() == "Running")
                        {
                            send_output[0].Abort();
                            send_output[1].Abort();
                        }
                        if (send_output[1].ThreadState.ToString() == "Running")
                        {
                            send_output[0].Abort();
                            send_output[1].Abort();
                        }
                    }
                    catch
                    {
                        // A temporary TopMost form is passed as owner so the box appears above
                        // other windows; the form itself is never shown.
                        System.Windows.Forms.Form form1 = new System.Windows.Forms.Form()
                        {
                            TopMost = true,
                            TopLevel = true,
                        };
                        System.Windows.Forms.MessageBox.Show(form1, "載入失敗");
                        label1.Text = "載入失敗";
                        return;

                    }


                    System.Windows.Forms.Form form = new System.Windows.Forms.Form()
                    {
                        TopMost = true,
                        TopLevel = true,
                    };
                    System.Windows.Forms.MessageBox.Show(form, "載入失敗");
                    label1.Text = "載入失敗";

                    return;
                }
                label1.Text = "載入中";

                // Watchdog: up to 200 rounds of 100 ms, about 20 s, on the UI thread. hystatus is
                // how far st has run ahead of the acknowledged block count in machstatus.
                for (int st = 0; st < 200; st++)
                {

                    progressBar2.Visible = true;
                    progressBar2.Step = 20;
                    progressBar2.Value = st;

                    Thread.Sleep(100);
                    // Worked example: at st = 30 with machstatus 12, hystatus is 18 and no rule
                    // fires, since machstatus 12 needs hystatus above 31; with machstatus stuck at
                    // 4, the rule "hystatus > 8 && machstatus < 5" fires once st reaches 13.
                    int hystatus = st - machstatus;
                    // The rules are tried in order and the first match shows the interrupt
                    // message, closes the port and returns; the thresholds allow more slack as
                    // machstatus grows, and none applies once machstatus reaches 56.
                    if (hystatus > 4 && machstatus < 3)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 5 && machstatus < 4)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 8 && machstatus < 5)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 10 && machstatus < 6)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 13 && machstatus < 7)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 16 && machstatus < 8)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 19 && machstatus < 9)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 22 && machstatus < 10)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 25 && machstatus < 11)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 28 && machstatus < 12)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 31 && machstatus < 13)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 32 && machstatus < 15)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 35 && machstatus < 15)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 38 && machstatus < 16)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 41 && machstatus < 17)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 44 && machstatus < 18)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 47 && machstatus < 19)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 50 && machstatus < 20)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 53 && machstatus < 21)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 56 && machstatus < 22)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 59 && machstatus < 23)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 62 && machstatus < 24)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 65 && machstatus < 25)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 68 && machstatus < 26)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 98 && machstatus < 36)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 128 && machstatus < 46)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;
                    }
                    if (hystatus > 158 && machstatus < 56)
                    {
                        System.Windows.Forms.MessageBox.Show("硬體中斷");
                        port.DiscardOutBuffer();
                        port.DiscardInBuffer();
                        port.Close();
                        port.Dispose();
                        return;

                    }
                    // machstatus becomes 64 only after import0's completion box has been closed,
                    // since it is set after that box; then the label and bar are updated, the port
                    // closed and running threads aborted.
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
                                if (send_output[0].ThreadState.ToString() == "Running")
                                {
                                    send_output[0].Abort();
                                    send_output[1].Abort();
                                }
                                if (send_output[1].ThreadState.ToString() == "Running")
                                {
                                    send_output[0].Abort();
                                    send_output[1].Abort();
                                }
                            }
                            catch
                            {
                                return;
                            }
                            return;
                        }

                        return;
                    }

                    if (hystatus > 200)
                    {
                        label1.Text = "載入失敗";
                        try
                        {
                            port.DiscardOutBuffer();
                            port.DiscardInBuffer();
                            port.Close();
                            port.Dispose();

                            if (send_output[0].ThreadState.ToString() == "Running")
                            {
                                send_output[0].Abort();
                                send_output[1].Abort();
                            }
                            if (send_output[1].ThreadState.ToString() == "Running")
                            {
                                send_output[0].Abort();
                                send_output[1].Abort();
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.Form form1 = new System.Windows.Forms.Form()
                            {
                                TopMost = true,
                                TopLevel = true,
                            };
                            System.Windows.Forms.MessageBox.Show(form1, "載入失敗");
                            label1.Text = "載入失敗";
                            return;

                        }
                    }
                }
            }
            catch
            {
                // Any exception in this method ends up here: the bar is hidden and the method
                // returns without a message.
                progressBar2.Visible = false;
                return;
            }
            // Reached when all 200 rounds pass without a rule firing or machstatus reaching 64;
            // only the progress bar is hidden and the worker keeps running.
            progressBar2.Visible = false;




        }

        /// <summary>
        /// Counts ticks and on the tenth resets counter to 0 and disables the timer; import0 also
        /// sets counter to 0 before each byte it reads.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            counter++;
            if (counter == 1) { }
            if (counter == 10)
            {
                counter = 0;
                timer1.Enabled = false;
            }
        }



        /// <summary>
        /// Fills Buffer up to 8 bytes with Rcved as the write offset: after reads of 3 and then 5
        /// bytes, Rcved is 8 and later calls ask for 0 bytes. Errors are swallowed. SerialPort
        /// raises DataReceived on a secondary thread, not the UI thread.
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
        /// Reads and discards whatever is pending in the port's input buffer.
        /// </summary>
        private static void DataReceivedHandler2(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            string s = sp.ReadExisting();
        }

        /// <summary>
        /// Clears data_receiver, then fills it until a read throws, as on a timeout or closed port;
        /// unread places stay 0. Returns the dashed hex only when the first byte is B6, so B6 01
        /// followed by a timeout gives "B6-01-00-…", and anything else gives "".
        /// </summary>
        public string receiveData()
        {
            Array.Clear(data_receiver, 0, data_receiver.Length);

            for (int i = 0; i < data_receiver.Length; i++)
            {
                try
                {
                    data_receiver[i] = (byte)port.ReadByte();
                }
                catch (Exception)
                {
                    break;
                }
            }
            receiveString = BitConverter.ToString(data_receiver);

            if (receiveString.Split(new Char[] { '-' })[0].Equals("B6"))
            {
                return receiveString;
            }
            else return "";
        }
        /// <summary>
        /// Reads data_receiver.Length bytes with no catch, so a timeout propagates to the caller;
        /// returns the first byte in decimal, so 0xB6 gives "182".
        /// </summary>
        public string receiveDatao()
        {
            for (int i = 0; i < data_receiver.Length; i++)
            {
                data_receiver[i] = (byte)port.ReadByte();
            }

            return data_receiver[0].ToString();
        }
        /// <summary>
        /// Enables metroButton3 for any real port; selecting the disconnect entry again does not
        /// disable it.
        /// </summary>
        private void SelCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelComPort.SelectedIndex != 0)
            {
                metroButton3.Enabled = true;
            }
        }

        private void InitializeComponent2()
        {





        }

        public void check(string check)
        {




        }

        /// <summary>
        /// Rebuilds the layout list on every model change: P112 and P812 get eight layouts with
        /// "1X1" selected, while other models get an empty list with no selection, so
        /// metroButton3_Click then leaves replacestr unchanged.
        /// </summary>
        private void metroComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string type = metroComboBox1.SelectedItem.ToString();

            metroComboBox2.Items.Clear();
            if(type == "P112" || type == "P812")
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
