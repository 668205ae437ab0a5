/*
 * Keeps a grid of tiles and the serial port list for a form in step with the user's choice.
 * returnTileTX and btnmodel_Click both repaint tiles 1–42 blue and tiles 61–72 white, then paint
 * the chosen tile green. For ids 1 to 12 the chosen tile's partner in the 61–72 row is painted
 * green as well. metroTile43_Click and checkPortAvailable refill SelComPort, and both work through
 * the shared port field and connclose. runbar blocks the calling thread behind a modal progress
 * dialog until a worker thread closes it. btnmodel_Click also switches the panel layout according
 * to metroComboBox1 and then selects tile 1 by clicking it.
 */
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using System.DirectoryServices.AccountManagement;
using System.Net.NetworkInformation;
using MetroFramework;
using System.Diagnostics.Tracing;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Selects one tile by id. Ids 1 to 12 light a tile from 1–42 and its partner from 61–72,
        /// ids 13 to 42 light only the first, and any other id leaves everything in its reset
        /// colors while SelectTile still takes the value.
        /// </summary>
        public void returnTileTX(int id)
        {
            // Reset step: the switch below only turns tiles green and never turns any back, so
            // without these lines an earlier selection would stay lit beside the new one.
            metroTile1.Style = MetroColorStyle.Blue;
            metroTile2.Style = MetroColorStyle.Blue;
            metroTile3.Style = MetroColorStyle.Blue;
            metroTile4.Style = MetroColorStyle.Blue;
            metroTile5.Style = MetroColorStyle.Blue;
            metroTile6.Style = MetroColorStyle.Blue;
            metroTile7.Style = MetroColorStyle.Blue;
            metroTile8.Style = MetroColorStyle.Blue;
            metroTile9.Style = MetroColorStyle.Blue;
            metroTile10.Style = MetroColorStyle.Blue;
            metroTile11.Style = MetroColorStyle.Blue;
            metroTile12.Style = MetroColorStyle.Blue;
            metroTile13.Style = MetroColorStyle.Blue;
            metroTile14.Style = MetroColorStyle.Blue;
            metroTile15.Style = MetroColorStyle.Blue;
            metroTile16.Style = MetroColorStyle.Blue;
            metroTile17.Style = MetroColorStyle.Blue;
            metroTile18.Style = MetroColorStyle.Blue;
            metroTile19.Style = MetroColorStyle.Blue;
            metroTile20.Style = MetroColorStyle.Blue;
            metroTile21.Style = MetroColorStyle.Blue;
            metroTile22.Style = MetroColorStyle.Blue;
            metroTile23.Style = MetroColorStyle.Blue;
            metroTile24.Style = MetroColorStyle.Blue;
            metroTile25.Style = MetroColorStyle.Blue;
            metroTile26.Style = MetroColorStyle.Blue;
            metroTile27.Style = MetroColorStyle.Blue;
            metroTile28.Style = MetroColorStyle.Blue;
            metroTile29.Style = MetroColorStyle.Blue;
            metroTile30.Style = MetroColorStyle.Blue;
            metroTile31.Style = MetroColorStyle.Blue;
            metroTile32.Style = MetroColorStyle.Blue;
            metroTile33.Style = MetroColorStyle.Blue;
            metroTile34.Style = MetroColorStyle.Blue;
            metroTile35.Style = MetroColorStyle.Blue;
            metroTile36.Style = MetroColorStyle.Blue;
            metroTile37.Style = MetroColorStyle.Blue;
            metroTile38.Style = MetroColorStyle.Blue;
            metroTile39.Style = MetroColorStyle.Blue;
            metroTile40.Style = MetroColorStyle.Blue;
            metroTile41.Style = MetroColorStyle.Blue;
            metroTile42.Style = MetroColorStyle.Blue;

            // The second row uses White, not Blue, as its unselected color; these twelve tiles
            // pair with ids 1 to 12.
            metroTile61.Style = MetroColorStyle.White;
            metroTile62.Style = MetroColorStyle.White;
            metroTile63.Style = MetroColorStyle.White;
            metroTile64.Style = MetroColorStyle.White;
            metroTile65.Style = MetroColorStyle.White;
            metroTile66.Style = MetroColorStyle.White;
            metroTile67.Style = MetroColorStyle.White;
            metroTile68.Style = MetroColorStyle.White;
            metroTile69.Style = MetroColorStyle.White;
            metroTile70.Style = MetroColorStyle.White;
            metroTile71.Style = MetroColorStyle.White;
            metroTile72.Style = MetroColorStyle.White;

            // Stored before the switch, so SelectTile holds the id even when no case matches it.
            SelectTile = id;
            switch (SelectTile)
            {
                // Case n paints metroTile n, and for n up to 12 also metroTile(60+n); for example,
                // id 12 lights metroTile12 and metroTile72.
                case 1:
                    metroTile1.Style = MetroColorStyle.Green;
                    metroTile61.Style = MetroColorStyle.Green;
                    break;
                case 2:
                    metroTile2.Style = MetroColorStyle.Green;
                    metroTile62.Style = MetroColorStyle.Green;
                    break;
                case 3:
                    metroTile3.Style = MetroColorStyle.Green;
                    metroTile63.Style = MetroColorStyle.Green;
                    break;
                case 4:
                    metroTile4.Style = MetroColorStyle.Green;
                    metroTile64.Style = MetroColorStyle.Green;
                    break;
                case 5:
                    metroTile5.Style = MetroColorStyle.Green;
                    metroTile65.Style = MetroColorStyle.Green;
                    break;
                case 6:
                    metroTile6.Style = MetroColorStyle.Green;
                    metroTile66.Style = MetroColorStyle.Green;
                    break;
                case 7:
                    metroTile7.Style = MetroColorStyle.Green;
                    metroTile67.Style = MetroColorStyle.Green;
                    break;
                case 8:
                    metroTile8.Style = MetroColorStyle.Green;
                    metroTile68.Style = MetroColorStyle.Green;
                    break;
                case 9:
                    metroTile9.Style = MetroColorStyle.Green;
                    metroTile69.Style = MetroColorStyle.Green;
                    break;
                case 10:
                    metroTile10.Style = MetroColorStyle.Green;
                    metroTile70.Style = MetroColorStyle.Green;
                    break;
                case 11:
                    metroTile11.Style = MetroColorStyle.Green;
                    metroTile71.Style = MetroColorStyle.Green;
                    break;
                case 12:
                    metroTile12.Style = MetroColorStyle.Green;
                    metroTile72.Style = MetroColorStyle.Green;
                    break;
                // From this case on there is no partner tile in the 61–72 row.
                case 13:
                    metroTile13.Style = MetroColorStyle.Green;
                    break;
                case 14:
                    metroTile14.Style = MetroColorStyle.Green;
                    break;
                case 15:
                    metroTile15.Style = MetroColorStyle.Green;
                    break;
                case 16:
                    metroTile16.Style = MetroColorStyle.Green;
                    break;
                case 17:
                    metroTile17.Style = MetroColorStyle.Green;
                    break;
                case 18:
                    metroTile18.Style = MetroColorStyle.Green;
                    break;
                case 19:
                    metroTile19.Style = MetroColorStyle.Green;
                    break;
                case 20:
                    metroTile20.Style = MetroColorStyle.Green;
                    break;
                case 21:
                    metroTile21.Style = MetroColorStyle.Green;
                    break;
                case 22:
                    metroTile22.Style = MetroColorStyle.Green;
                    break;
                case 23:
                    metroTile23.Style = MetroColorStyle.Green;
                    break;
                case 24:
                    metroTile24.Style = MetroColorStyle.Green;
                    break;
                case 25:
                    metroTile25.Style = MetroColorStyle.Green;
                    break;
                case 26:
                    metroTile26.Style = MetroColorStyle.Green;
                    break;
                case 27:
                    metroTile27.Style = MetroColorStyle.Green;
                    break;
                case 28:
                    metroTile28.Style = MetroColorStyle.Green;
                    break;
                case 29:
                    metroTile29.Style = MetroColorStyle.Green;
                    break;
                case 30:
                    metroTile30.Style = MetroColorStyle.Green;
                    break;
                case 31:
                    metroTile31.Style = MetroColorStyle.Green;
                    break;
                case 32:
                    metroTile32.Style = MetroColorStyle.Green;
                    break;
                case 33:
                    metroTile33.Style = MetroColorStyle.Green;
                    break;
                case 34:
                    metroTile34.Style = MetroColorStyle.Green;
                    break;
                case 35:
                    metroTile35.Style = MetroColorStyle.Green;
                    break;
                case 36:
                    metroTile36.Style = MetroColorStyle.Green;
                    break;
                case 37:
                    metroTile37.Style = MetroColorStyle.Green;
                    break;
                case 38:
                    metroTile38.Style = MetroColorStyle.Green;
                    break;
                case 39:
                    metroTile39.Style = MetroColorStyle.Green;
                    break;
                case 40:
                    metroTile40.Style = MetroColorStyle.Green;
                    break;
                case 41:
                    metroTile41.Style = MetroColorStyle.Green;
                    break;
                case 42:
                    metroTile42.Style = MetroColorStyle.Green;
                    break;
            }
        }
        
        /// <summary>
        /// Rebuilds the port list. It closes the form's port, empties the list and adds the
        /// disconnect entry first, then lists each system port that opens without throwing at 9600
        /// baud, no parity, 8 data bits and one stop bit.
        /// </summary>
        private void metroTile43_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            // Closes the form's own port before probing, so that port is not still open when the
            // loop below tries to open it again.
            connclose();
            SelComPort.Items.Clear();
            //新增斷線選項
            SelComPort.Items.Add("中斷");

            //取得連線器所有可用通訊埠
            foreach (string portName in SerialPort.GetPortNames())
            {
                // Each probe overwrites the shared port field; the object is opened and closed at
                // once, so it holds the port only for the test.
                port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
                // An exception from Open or Close is swallowed, so a busy, missing or refused port
                // is simply left off the list and the loop continues with the next name.
                try
                {
                    port.Open();
                    port.Close();
                    SelComPort.Items.Add(portName);
                }
                catch (Exception)
                {
                }
            }

            //檢查顯示器的連線狀態
            port = null;
            // port is cleared before and after initialData, so initialData runs with no port
            // object and the last probe object is not left in the field afterwards.
            initialData();
            port = null;
        }
        /// <summary>
        /// Closes and drops the shared port; with port already null it does nothing, so callers can
        /// invoke it whenever a port might be open.
        /// </summary>
        public void connclose()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
        }

        //檢查可用Serial Port
        private void checkPortAvailable()
        {
            string[] ports = null;

            // The list is rebuilt from scratch on every call, so any earlier selection is lost.
            SelComPort.Items.Clear();
            ports = SerialPort.GetPortNames();
            try
            {
                // Entries come from conn.getCOMports rather than the system list, and the last one
                // is preselected. If that call throws, the catch below skips the selection and the
                // disconnect entry is still added.
                SelComPort.Items.AddRange(conn.getCOMports());

                // With an empty result no selection is made; the disconnect entry is appended
                // after this step, so it is never the one selected here.
                if (SelComPort.Items.Count != 0)
                {
                    SelComPort.SelectedIndex = SelComPort.Items.Count - 1;
                }
            }
            catch
            {
                String[] strTemp = SerialPort.GetPortNames();
            }
            //新增斷線選項
            SelComPort.Items.Add("中斷");
        }
        /// <summary>
        /// Differs from checkPortAvailable in order. The disconnect entry is added inside the try
        /// before selecting, so the count is at least one and that entry becomes the selected item.
        /// If getCOMports throws, the entry is not added at all.
        /// </summary>
        private void checkPortAvailableOld()
        {
            string[] ports = null;


            SelComPort.Items.Clear();
            ports = SerialPort.GetPortNames();
            try
            {
                // An exception here skips both the disconnect entry and the selection below,
                // leaving the list empty.
                SelComPort.Items.AddRange(conn.getCOMports());
                //新增斷線選項
                SelComPort.Items.Add("中斷");
                if (SelComPort.Items.Count != 0)
                {
                    SelComPort.SelectedIndex = SelComPort.Items.Count - 1;
                }

            
            }
            catch
            {
                String[] strTemp = SerialPort.GetPortNames();

            }
        }

        //進度條
        public void runbar()
        {
            // The dialog is created on the calling thread; ShowDialog below blocks that thread
            // until the worker closes the dialog.
            ProgressDialog fp = new ProgressDialog();
            Thread thr = new Thread(() =>
            {
                // 150 steps at 50 ms each keep the dialog open for about 7.5 seconds, passing
                // values 0 to 149 to UpdateProgress.
                for (int i = 0; i < 150; i++)
                {
                    Thread.Sleep(50);
                    fp.UpdateProgress(i);
                }
                // Close is posted through BeginInvoke so it runs on the thread that owns the
                // dialog, not on this worker thread.
                if (fp.InvokeRequired)
                    fp.BeginInvoke(new Action(() => fp.Close()));
            });
            // The worker starts before ShowDialog because ShowDialog does not return until the
            // dialog closes; started afterwards, nothing would close it.
            thr.Start();
            fp.ShowDialog();
        }



        /// <summary>
        /// Switches the panel model. It resets tile colors the same way returnTileTX does, calls
        /// changemodel3 for "P112", changemodel4 for "P812" and changemodel for any other choice.
        /// It then highlights tile 1 with its partner 61, reports the choice and clicks tile 1.
        /// </summary>
        private void btnmodel_Click(object sender, EventArgs e)
        {
            metroTile1.Style = MetroColorStyle.Blue;
            metroTile2.Style = MetroColorStyle.Blue;
            metroTile3.Style = MetroColorStyle.Blue;
            metroTile4.Style = MetroColorStyle.Blue;
            metroTile5.Style = MetroColorStyle.Blue;
            metroTile6.Style = MetroColorStyle.Blue;
            metroTile7.Style = MetroColorStyle.Blue;
            metroTile8.Style = MetroColorStyle.Blue;
            metroTile9.Style = MetroColorStyle.Blue;
            metroTile10.Style = MetroColorStyle.Blue;
            metroTile11.Style = MetroColorStyle.Blue;
            metroTile12.Style = MetroColorStyle.Blue;
            metroTile13.Style = MetroColorStyle.Blue;
            metroTile14.Style = MetroColorStyle.Blue;
            metroTile15.Style = MetroColorStyle.Blue;
            metroTile16.Style = MetroColorStyle.Blue;
            metroTile17.Style = MetroColorStyle.Blue;
            metroTile18.Style = MetroColorStyle.Blue;
            metroTile19.Style = MetroColorStyle.Blue;
            metroTile20.Style = MetroColorStyle.Blue;
            metroTile21.Style = MetroColorStyle.Blue;
            metroTile22.Style = MetroColorStyle.Blue;
            metroTile23.Style = MetroColorStyle.Blue;
            metroTile24.Style = MetroColorStyle.Blue;
            metroTile25.Style = MetroColorStyle.Blue;
            metroTile26.Style = MetroColorStyle.Blue;
            metroTile27.Style = MetroColorStyle.Blue;
            metroTile28.Style = MetroColorStyle.Blue;
            metroTile29.Style = MetroColorStyle.Blue;
            metroTile30.Style = MetroColorStyle.Blue;
            metroTile31.Style = MetroColorStyle.Blue;
            metroTile32.Style = MetroColorStyle.Blue;
            metroTile33.Style = MetroColorStyle.Blue;
            metroTile34.Style = MetroColorStyle.Blue;
            metroTile35.Style = MetroColorStyle.Blue;
            metroTile36.Style = MetroColorStyle.Blue;
            metroTile37.Style = MetroColorStyle.Blue;
            metroTile38.Style = MetroColorStyle.Blue;
            metroTile39.Style = MetroColorStyle.Blue;
            metroTile40.Style = MetroColorStyle.Blue;
            metroTile41.Style = MetroColorStyle.Blue;
            metroTile42.Style = MetroColorStyle.Blue;

            metroTile61.Style = MetroColorStyle.White;
            metroTile62.Style = MetroColorStyle.White;
            metroTile63.Style = MetroColorStyle.White;
            metroTile64.Style = MetroColorStyle.White;
            metroTile65.Style = MetroColorStyle.White;
            metroTile66.Style = MetroColorStyle.White;
            metroTile67.Style = MetroColorStyle.White;
            metroTile68.Style = MetroColorStyle.White;
            metroTile69.Style = MetroColorStyle.White;
            metroTile70.Style = MetroColorStyle.White;
            metroTile71.Style = MetroColorStyle.White;
            metroTile72.Style = MetroColorStyle.White;

            metroTextBox5.Focus();
      
            // metroComboBox1 must have a selected item here; with none, SelectedItem is null and
            // the ToString call throws before any layout change.
            String SelectModel = metroComboBox1.SelectedItem.ToString();

            
            // The comparison is exact and case-sensitive, so an item differing only in case or
            // spacing falls through to changemodel.
            if (SelectModel == "P112")
            {
                changemodel3();
                
            }
            else if (SelectModel == "P812")
            {
                        changemodel4();
            }
            else
            {
                changemodel();

            }


            // Paints the same highlight returnTileTX(1) would give, but without setting
            // SelectTile, and after the layout methods have run.
            metroTile1.Style = MetroColorStyle.Green;
            metroTile61.Style = MetroColorStyle.Green;
            // The message box is modal, so PerformClick below runs only after the user dismisses
            // it.
            MessageBox.Show("切換面板為:" + SelectModel);
            // PerformClick runs metroTile1's click handlers as if the user had selected the first
            // tile, so a new model always starts on tile 1.
            metroTile1.PerformClick();

        }
      
    }
}
