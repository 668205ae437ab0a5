/*
 * Loads 64 rows of hex data into a device over a serial port from a Windows form. The button
 * handler starts import0 and a progress-dialog thread, passing both the selected port name. It
 * then polls the shared fields burn and machstatus, which import0 updates, and aborts both threads
 * if progress stalls. import0 first sends a fixed request and checks the reply. It then reopens
 * the port and writes one grid row per frame, checking the reply bytes. The guarded error boxes
 * appear at most once per run, because error_stg is reset at the start and set to "1" by the first
 * of them.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Net.Mail;
using Control = System.Windows.Forms.Control;

namespace TALBETO
{
    public partial class Multi_9821 : MetroForm
    {
        public void import0(object ob)
        {
            // Resetting these before any I/O means burn stays 0 until the loading phase begins,
            // which the click handler checks after 900 ms.
            error_stg = "";
            burn = 0;
            machstatus = 0;
            string comport = (string)ob;
            try
            {
                port = new SerialPort(comport, 19200, Parity.None, 8, StopBits.One);   //指定實體通訊連接埠
                //進行連接
                port.Open();
                // The request frame is kept as space-separated hex text and parsed into the shared
                // data buffer below.
                string storg0 = "0A AA A0 17 0D FE 00 52 45 41 44 2D 45 40 FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF";
                string[] words0 = storg0.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] bit0 = new byte[words0.Length];
                string data0 = "";
                for (int i = 0; i < words0.Length; i++)
                {
                    // Each token is parsed as hex into data at the same index, so data must be at
                    // least as long as the frame. The whole data array, not just the parsed
                    // tokens, is written next.
                    data[i] = byte.Parse(words0[i], System.Globalization.NumberStyles.AllowHexSpecifier);
                    data0 += words0[i].ToString() + "-";
                }

                port.Write(data, 0, data.Length);
                string stg = String.Empty;
                // ReadByte blocks until a byte arrives or the read timeout elapses, so this loop
                // waits for exactly data_receiver1.Length bytes. A timeout throws into the catch
                // below, which closes the port without a message.
                for (int i = 0; i < data_receiver1.Length; i++)
                {
                    data_receiver1[i] = (byte)port.ReadByte();
                    stg = data_receiver1[i].ToString();
                }

                // BitConverter writes each byte as two uppercase hex digits joined by hyphens,
                // e.g. {0x3F, 0x10} gives "3F-10". So Contains("3F") only matches a whole byte of
                // that value, and the longer pattern below only matches that run of consecutive
                // bytes.
                receiveString = BitConverter.ToString(data_receiver1);
                string test = receiveString;

                // A reply with no such byte ends the load.
                if (!test.Contains("3F"))
                {
                    if (error_stg == "")
                    {
                        MessageBox.Show("回傳錯誤");
                        error_stg = "1";
                    }
   
                    port.Close();
                    return;
                }

                if (!test.Contains("57-44-48-20-43-2D-39-38-32-31"))
                {
                    if (error_stg == "")
                    {
                        // In a finally block, so that the UI's abort of this thread after 900 ms waits
                        // until the box is closed (as for a native message box).
                        try { } finally { MessageBox.Show("版本錯誤"); }
                        error_stg = "1";
                    }
                    
                    port.Close();
                    port.Dispose();
                    return;
                }
            }
            catch
            {
                port.Close();
                port.Dispose();
                return;
            }
            // The port is closed here and opened again for the loading phase.
            port.Close();



            try
            {
                port = new SerialPort(comport, 19200, Parity.None, 8, StopBits.One);   //指定實體通訊連接埠
                //進行連接
                port.Open();

               
             
                // burn is set before each row is sent, so the click handler sees a nonzero value
                // as soon as row 1 starts.
                for (int n = 1; n < 65; n++)
                {
                    burn = n;
                    string stg0 = "";
                    // ReadDataGrid supplies row n as space-separated hex text.
                    stg0 = ReadDataGrid(n).TrimEnd();

                    string[] words = stg0.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    byte[] bit = new byte[words.Length];
                    // Exactly 116 tokens are parsed. A row with fewer throws, which the outer
                    // catch reports as a hardware connection error and ends the load.
                    for (int i = 0; i < 116; i++)
                    {
                        data[i] = byte.Parse(words[i], System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                    port.Write(data, 0, data.Length);
               
              
                    {
                        // The reply is read one byte at a time, and the whole buffer is re-checked
                        // after each byte. data_receiver is not cleared between rows here, so the
                        // check also sees bytes kept from earlier rows.
                        for (int i = 0; i < data_receiver.Length; i++)
                        {
                            try
                            {
                                // timer1_Tick counts up from this value.
                                counter = 0;

                                data_receiver[i] = (byte)port.ReadByte();
                                Thread.Sleep(10);
                                receiveString = BitConverter.ToString(data_receiver);

                                if (!receiveString.Contains("4F"))
                                {
                                    if (error_stg == "")
                                    {
                                        MessageBox.Show("硬體連接錯誤");
                                        error_stg = "1";
                                    }
                                
                                    port.Close();
                                    return;
                                }
                                // machstatus reaches n only after a byte of row n passes the
                                // check. The click handler treats 64 as done and measures stalls
                                // against it.
                                machstatus = n;
                            }
                            catch (EndOfStreamException exception)
                            {
                                // An end-of-stream error ends only this row's reads, and the loop
                                // moves on to the next row.
                                MessageBox.Show(exception.ToString());
                                break;
                            }

                        }

                    }

                }

            }
            catch (Exception ex)
            {
                if (error_stg == "")
                {
                    // In a finally block: the UI aborts this thread when the load falls behind.
                    try { } finally { MessageBox.Show("硬體連接錯誤"); }
                    error_stg = "1";
                }
             
                port.Close();
                port.Dispose();
                return;
            }

            // burn is 64 only when the loop reached the last row without returning early.
            if(burn ==64)
            {
                MessageBox.Show("載入完成");
                port.Close();
                port.Dispose();
            }
               

            burn = 0;
         
            port.Close();
            port.Dispose();

        }

        public void DoWork(object data)
        {
            string comport = (string)data;
            // BeginInvoke queues the label change on the UI thread, since this runs on a worker
            // thread.
            this.label1.BeginInvoke(new Action(() => this.label1.Text = "載入中"));
        }

        public void testThread1(Object o)
        {
            // Each lambda reads count when the UI thread runs it, not when it was queued.
            int count = 0;
            while (count++ < 10)
            {
                Thread.Sleep(1000);
                this.label1.BeginInvoke(new Action(() => this.label1.Text = "Thread 1 Executed " + count + " times/r/n"));
                Thread.Sleep(1);
            }
        }

        public void testThread2(Object o)
        {
            ProgressDialog pd = new ProgressDialog();
            if (pd.InvokeRequired) pd.BeginInvoke(new Action(() => pd.Close()));

            try
            {
                // count0 is set only after ShowDialog returns. While the dialog is open, this
                // thread stays inside its modal loop until closed or aborted.
                if (count0 == 0)
                {
                    pd.ShowDialog();
                    count0 = 1;

                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs import0 and the progress dialog on separate threads, then watches the shared
        /// progress fields from the UI thread.
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            try
            {
                Thread.Sleep(1);
                ParameterizedThreadStart tobj0 = new ParameterizedThreadStart(import0);
                ParameterizedThreadStart tobj2 = new ParameterizedThreadStart(testThread2);

                var th = new Thread[]
                {   //執行序初始化
                        //執行序一：設定副TASK，叫用import副程式
                new Thread(tobj0),
                new Thread(tobj2)

                };
                foreach (var threads in th)
                {
                    threads.Start(SelComPort.SelectedItem.ToString());  //執行序開始
                }
                // import0 gets 900 ms for its request phase. If burn is still 0, that phase failed
                // or is still running, and both threads are stopped.
                Thread.Sleep(900);

                if (burn == 0)
                {
                    MessageBox.Show("載入失敗");
                    this.label1.Text = "載入失敗";
                    try
                    {
                        port.Close();
                        port.Dispose();
                        th[0].Abort();
                        th[1].Abort();
                    }
                    catch
                    {

                    }

                    return;
                }

                this.label1.Text = "載入中";
                // Polls every 100 ms for up to 200 passes, about 20 seconds.
                for (int i = 0; i < 200; i++)
                {
                    Thread.Sleep(100);
                    if (i == 199)
                    {
                        int temp = i;
                        port.Close();
                        port.Dispose();
                    }
                    // stop is how far the poll count has run ahead of the acknowledged rows. For
                    // example, with machstatus stuck at 10, stop first exceeds 130 at i = 141,
                    // about 14 seconds in.
                    int stop = i - machstatus;
                    if (machstatus == 64)
                    {

                        if (this.label1.Text != "載入完成")
                        {
                            this.label1.Text = "載入完成";
                            // Only the dialog thread is aborted here, and import0 is left to
                            // finish its reads.
                            th[1].Abort();
                        }

                        return;
                    }

                    if (stop > 130)
                    {
                        this.label1.Text = "載入失敗";
                        try
                        {
                            port.Close();
                            port.Dispose();
                            th[0].Abort();
                            th[1].Abort();
                        }
                        catch
                        {

                        }

                        return;
                    }
                }
            }
            catch
            {

            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            // The count restarts from zero whenever import0 resets counter before a read.
            counter++;

            if (counter == 1)
            {

            }

            // On the tenth tick the count resets and the timer turns itself off.
            if (counter == 10)
            {
                counter = 0;
                timer1.Enabled = false;
            }


        }

        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort comPort = (SerialPort)sender;  //取得觸發的SerialPort物件
                // Rcved accumulates across events, and the request is capped so Buffer never
                // receives more than 8 bytes. For example, with Rcved = 3, up to 5 bytes land in
                // Buffer[3..7].
                Rcved += comPort.Read(Buffer, Rcved, 8 - Rcved); //進行字元讀取
            }
            catch
            {

            }
        }

        private static void DataReceivedHandler2(
                               object sender,
                               SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            // ReadExisting empties the port's receive buffer as text into a local.
            string indata = sp.ReadExisting();
        }

        public string receiveData()
        {

            // Clearing first means bytes that are never read stay zero.
            Array.Clear(data_receiver, 0, data_receiver.Length);
            for (int i = 0; i < data_receiver.Length; i++)
            {
                {
                    try
                    {
                        // A failed read, such as a timeout, stops the loop, leaving the rest of
                        // the buffer zero.
                        data_receiver[i] = (byte)port.ReadByte();
                    }
                    catch (Exception) { break; }

                }

            }
            receiveString = BitConverter.ToString(data_receiver);

            // Only a reply whose first byte is B6 is returned, as in "B6-01-00-…". Anything else
            // yields an empty string.
            if (receiveString.Split('-')[0].Equals("B6"))
            {
                return receiveString;
            }
            else return "";
        }

        public string receiveDatao()
        {
            {
                for (int i = 0; i < data_receiver.Length; i++)
                {
                    // There is no catch here, so a timeout propagates to the caller. The result is
                    // the first byte in decimal, e.g. 0x4F gives "79".
                    data_receiver[i] = (byte)port.ReadByte();

                }
            }

            return data_receiver[0].ToString();
        }



        private void SelCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 0 enables the load button, and nothing here disables it again.
            if (SelComPort.SelectedIndex != 0)
                metroButton3.Enabled = true;
        }
        private void InitializeComponent2()
        {
        }
    }
}
