/*
 * Keeps the form's tile highlighting and serial-port housekeeping in step with the user's actions.
 * returnTileTX first resets display tiles 1–42 to blue and shortcut tiles 61–69 to white. It then
 * stores the chosen id in SelectTile and turns the matching display tile green, plus its shortcut
 * tile for ids 1–9. metroTile43_Click rebuilds the SelComPort list by probing every port name the
 * system reports, and it shares the form's port field with connclose. runbar blocks the caller
 * behind a modal progress dialog that a worker thread advances and finally closes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Threading;
using Microsoft.Win32;
using System.Drawing.Text;
using MetroFramework.Controls;
using Newtonsoft.Json;


namespace TALBETO
{
    public partial class NMainForm_9821 : MetroFramework.Forms.MetroForm
    {
        #region ==按鈕==
        /// <summary>
        /// Reset comes before highlight so that whatever tile was green from the previous call
        /// loses its colour. Each call therefore leaves at most one display tile and one shortcut
        /// tile green, and an id with no matching case leaves every tile in its reset colour.
        /// </summary>
        public void returnTileTX(int id)
        {
            // Display tiles are reset to blue, and shortcut tiles 61–69 below are reset to white,
            // so the two rows use different idle colours.
            metroTile1.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile2.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile3.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile4.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile5.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile6.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile7.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile8.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile9.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile10.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile11.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile12.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile13.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile14.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile15.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile16.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile17.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile18.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile19.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile20.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile21.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile22.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile23.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile24.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile25.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile26.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile27.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile28.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile29.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile30.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile31.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile32.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile33.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile34.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile35.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile36.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile37.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile38.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile39.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile40.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile41.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile42.Style = MetroFramework.MetroColorStyle.Blue;
            //快速鍵狀態
            metroTile61.Style = MetroFramework.MetroColorStyle.White;
            metroTile62.Style = MetroFramework.MetroColorStyle.White;
            metroTile63.Style = MetroFramework.MetroColorStyle.White;
            metroTile64.Style = MetroFramework.MetroColorStyle.White;
            metroTile65.Style = MetroFramework.MetroColorStyle.White;
            metroTile66.Style = MetroFramework.MetroColorStyle.White;
            metroTile67.Style = MetroFramework.MetroColorStyle.White;
            metroTile68.Style = MetroFramework.MetroColorStyle.White;
            metroTile69.Style = MetroFramework.MetroColorStyle.White;
            // SelectTile is assigned before the switch, so it holds the new id even when no case
            // matches. For example, id 0 clears every highlight and still leaves SelectTile at 0.
            SelectTile = id;
            switch (SelectTile)
            {
                // Ids 1–9 also light the shortcut tile numbered 60 + id. For example, id 3 turns
                // both metroTile3 and metroTile63 green.
                case 1:
                    metroTile1.Style = MetroFramework.MetroColorStyle.Green;//Style  顯示區域
                    metroTile61.Style = MetroFramework.MetroColorStyle.Green;//Style  快速鍵區域
                    break;
                case 2:
                    metroTile2.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile62.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 3:
                    metroTile3.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile63.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 4:
                    metroTile4.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile64.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 5:
                    metroTile5.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile65.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 6:
                    metroTile6.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile66.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 7:
                    metroTile7.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile67.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 8:
                    metroTile8.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile68.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 9:
                    metroTile9.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile69.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                // From id 10 upward there is no shortcut tile, so only the display tile changes
                // and all shortcut tiles stay white.
                case 10:
                    metroTile10.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 11:
                    metroTile11.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 12:
                    metroTile12.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 13:
                    metroTile13.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 14:
                    metroTile14.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 15:
                    metroTile15.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 16:
                    metroTile16.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 17:
                    metroTile17.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 18:
                    metroTile18.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 19:
                    metroTile19.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 20:
                    metroTile20.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 21:
                    metroTile21.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 22:
                    metroTile22.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 23:
                    metroTile23.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 24:
                    metroTile24.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 25:
                    metroTile25.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 26:
                    metroTile26.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 27:
                    metroTile27.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 28:
                    metroTile28.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 29:
                    metroTile29.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 30:
                    metroTile30.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 31:
                    metroTile31.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 32:
                    metroTile32.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 33:
                    metroTile33.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 34:
                    metroTile34.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 35:
                    metroTile35.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 36:
                    metroTile36.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 37:
                    metroTile37.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 38:
                    metroTile38.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 39:
                    metroTile39.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 40:
                    metroTile40.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 41:
                    metroTile41.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 42:
                    metroTile42.Style = MetroFramework.MetroColorStyle.Green;
                    break;
            }

        }
        #endregion


        #region ==功能==
        /// <summary>
        /// Any connection the form holds is closed before probing. Otherwise a port this form
        /// already has open could fail its probe and be left out of the list.
        /// </summary>
        private void metroTile43_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            connclose();
            SelComPort.Items.Clear();
            // The disconnect entry is added first, so it sits at index 0 here. checkPortAvailable
            // appends it last instead.
            SelComPort.Items.Add("中斷");
            foreach (string portName in SerialPort.GetPortNames())
            {
                // Each name is probed by opening and immediately closing a port at 9600 baud, no
                // parity, 8 data bits and one stop bit. Only names whose Open succeeds are listed.
                // A port that throws, for example because another program holds it, is skipped
                // without any message.
                port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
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
            // The field is cleared so the last probe object is not mistaken for a live connection
            // by connclose or initialData.
            port = null;
            initialData();
            // The field is cleared again after initialData, so any port it stores there does not
            // survive this handler.
            port = null;
        }
        /// <summary>
        /// This method does nothing when no port is held, so callers can run it before every rescan
        /// without checking first.
        /// </summary>
        public void connclose()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
        }
        /// <summary>
        /// The combo list is refilled from conn.getCOMports() rather than from
        /// SerialPort.GetPortNames(). The disconnect entry is appended after the ports and then
        /// selected, so it becomes the default choice.
        /// </summary>
        private void checkPortAvailable()
        {
            string[] ports = null;
            SelComPort.Items.Clear();
            ports = SerialPort.GetPortNames();

            try
            {
                // Items.Clear has already run, so if getCOMports throws, the list stays empty and
                // the disconnect entry is never added.
                SelComPort.Items.AddRange(conn.getCOMports());
                SelComPort.Items.Add("中斷");
                if (SelComPort.Items.Count > 0) { SelComPort.SelectedIndex = SelComPort.Items.Count - 1; }
            }
            catch
            {
                string[] comlist = SerialPort.GetPortNames();
            }
        }
        /// <summary>
        /// The method blocks the calling thread for the life of the dialog. The worker thread
        /// reports progress values 0 to 149 at 50 ms intervals, which takes about 7.5 seconds, and
        /// then asks the dialog to close.
        /// </summary>
        public void runbar()
        {
            ProgressDialog dialog = new ProgressDialog();
            Thread thread = new Thread(() =>
            {
                for (int i = 0; i < 150; i++)
                {
                    Thread.Sleep(50);
                    dialog.UpdateProgress(i);
                }

                // The dialog was created on the calling thread, so Close is posted back to that
                // thread with BeginInvoke. This lets the worker finish without waiting for the
                // close to run.
                if (dialog.InvokeRequired) dialog.BeginInvoke(new Action(() => dialog.Close()));
            });
            // The thread has to start before ShowDialog because ShowDialog does not return until
            // the dialog is closed.
            thread.Start();
            dialog.ShowDialog();
        }
        /// <summary>
        /// The click only forwards to changemodel2, so any model-switch behaviour lives there.
        /// </summary>
        private void btnmodel_Click(object sender, EventArgs e)
        {
            changemodel2();
        }

        #endregion
    }
}
