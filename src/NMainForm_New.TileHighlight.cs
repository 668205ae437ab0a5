/*
 * Manages tile highlighting, serial-port discovery, a timed progress dialog and a model-button
 * click for the main form. returnTileTX first resets a block of 42 tiles to Blue and a row of nine
 * tiles to White, then records the chosen id in the shared SelectTile field and paints the
 * matching tile green. metroTile43_Click and checkPortAvailable both rebuild the SelComPort
 * drop-down, but in different ways and with the fixed "中斷" entry in different positions.
 * metroTile43_Click and connclose share the form's port field, and the click handler closes any
 * open port before probing the others.
 */
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using Newtonsoft.Json;

namespace TALBETO
{
    public partial class NMainForm_New : MetroForm
    {
        /// <summary>
        /// Highlights one tile by id. For ids 1 to 9 it also highlights the paired tile numbered 60
        /// plus id. Example: id 7 turns metroTile7 and metroTile67 green. Id 25 turns only
        /// metroTile25 green. Id 0 or 43 leaves every tile in its reset colour, yet SelectTile
        /// still becomes that id.
        /// </summary>
        public void returnTileTX(int id)
        {
            // The full reset must run before the switch, because each case colours only its own
            // tiles. Without it, the previously selected tile would stay green next to the new
            // one.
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

            // These nine tiles follow ids 1 to 9 and rest at White instead of Blue. This gives
            // them a separate default from the 42-tile block.
            metroTile61.Style = MetroFramework.MetroColorStyle.White;
            metroTile62.Style = MetroFramework.MetroColorStyle.White;
            metroTile63.Style = MetroFramework.MetroColorStyle.White;
            metroTile64.Style = MetroFramework.MetroColorStyle.White;
            metroTile65.Style = MetroFramework.MetroColorStyle.White;
            metroTile66.Style = MetroFramework.MetroColorStyle.White;
            metroTile67.Style = MetroFramework.MetroColorStyle.White;
            metroTile68.Style = MetroFramework.MetroColorStyle.White;
            metroTile69.Style = MetroFramework.MetroColorStyle.White;

            // The id is stored without any range check, so later readers of SelectTile can see a
            // value that matched no case.
            SelectTile = id;

            // Each case sets only the green style. The blue or white reset above is what
            // un-highlights every other tile.
            switch (SelectTile)
            {
                case 1:metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile61.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 2:metroTile2.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile62.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 3:metroTile3.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile63.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 4:metroTile4.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile64.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 5:metroTile5.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile65.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 6:metroTile6.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile66.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 7:metroTile7.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile67.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 8:metroTile8.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile68.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 9:metroTile9.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile69.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 10:metroTile10.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 11:metroTile11.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 12:metroTile12.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 13:metroTile13.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 14:metroTile14.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 15:metroTile15.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 16:metroTile16.Style = MetroFramework.MetroColorStyle.Green ;
                    break;
                case 17:metroTile17.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 18:metroTile18.Style= MetroFramework.MetroColorStyle.Green;
                    break;
                case 19:metroTile19.Style =MetroFramework.MetroColorStyle.Green;
                    break;
                case 20:metroTile20.Style =MetroFramework.MetroColorStyle.Green;
                    break;
                case 21:metroTile21.Style =MetroFramework.MetroColorStyle.Green;
                    break;
                case 22:metroTile22.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 23:metroTile23.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 24:metroTile24.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 25:metroTile25.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 26:metroTile26.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 27:metroTile27.Style= MetroFramework.MetroColorStyle.Green;
                    break;
                case 28:metroTile28.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 29:metroTile29.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 30:metroTile30.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 31:metroTile31.Style= MetroFramework.MetroColorStyle.Green;
                    break;
                case 32:metroTile32.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 33:metroTile33.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 34:metroTile34.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 35:metroTile35.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 36:metroTile36.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 37:metroTile37.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 38:metroTile38.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 39:metroTile39.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 40:metroTile40.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 41:metroTile41.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 42:metroTile42.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                // Ids outside 1 to 42 fall through here and change nothing more, which leaves all
                // tiles in their reset colours.
                default:
                    break;
            } 
        }

        /// <summary>
        /// Rebuilds the port list from a probe of the machine's serial ports. It clears label1 and
        /// closes any connection held in port before probing, so the form's own open port is
        /// released. That port can then be listed again instead of failing the probe as busy. The
        /// fixed "中斷" entry is added first, ahead of the ports that pass the probe.
        /// </summary>
        private void metroTile43_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            connclose();
            SelComPort.Items.Clear();
            SelComPort.Items.Add("中斷");
            // Names are listed in the order SerialPort.GetPortNames returns them, which is not
            // guaranteed to be sorted.
            foreach (string s in SerialPort.GetPortNames())
            {
                // Each probe uses 9600 baud, no parity, 8 data bits and one stop bit. It
                // overwrites the shared port field, so the field holds only the most recent probe
                // object.
                port = new SerialPort(s, 9600, Parity.None, 8, StopBits.One);
                // A name is added only if Open and Close both succeed. Any exception, such as the
                // port being used by another program, skips that name silently.
                try
                {
                    port.Open();
                    port.Close();
                    SelComPort.Items.Add(s);
                }
                catch (Exception)//串口已被佔用
                {

                }
            }
            // The probe object is dropped before initialData runs, so port holds no probe object
            // while initialData executes.
            port = null;
            initialData();

            port = null;
        }
        /// <summary>
        /// Closes and forgets the current connection. When port is already null it does nothing, so
        /// calling it twice in a row is harmless.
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
        /// Fills the drop-down from conn.getCOMports() rather than probing each port. It adds "中斷"
        /// after those ports, the opposite order to metroTile43_Click.
        /// </summary>
        private void checkPortAvailable()
        {
            string[] MyDataPorts = null;
            SelComPort.Items.Clear();
            MyDataPorts = SerialPort.GetPortNames();
            try
            {
                // If getCOMports or AddRange throws, control jumps to the catch before "中斷" is
                // added. The list is then left without that entry and with no selection.
                SelComPort.Items.AddRange(conn.getCOMports());
                SelComPort.Items.Add("中斷");
                if (SelComPort.Items.Count != 0)
                {
                    // Selecting the last item makes the "中斷" entry the default choice after every
                    // rebuild.
                    SelComPort.SelectedIndex = SelComPort.Items.Count - 1;
                }
            }
            catch
            {
                string[] MyDataP = SerialPort.GetPortNames();
            }
        }

        /// <summary>
        /// Shows a modal progress dialog for about 7.5 seconds while a worker thread drives it. The
        /// worker thread steps i from 0 to 149 with a 50 ms sleep between steps (150 × 50 ms).
        /// </summary>
        public void runbar()
        {
            var waitForm = new ProgressDialog();

            // The worker closes the dialog through BeginInvoke because the form belongs to the UI
            // thread. Calling Close directly from this thread would cross threads on a WinForms
            // control.
            Thread thread = new Thread(() =>
            {
                for (int i = 0; i < 150; i++)
                {
                    Thread.Sleep(50);
                    waitForm.UpdateProgress(i);
                }
                //完成則關閉WaitForm
                if (waitForm.InvokeRequired)
                    waitForm.BeginInvoke(new Action(() => waitForm.Close()));
            });
            // The thread is started before ShowDialog, so progress updates can begin while the
            // dialog is still being created.
            thread.Start();
            // ShowDialog blocks the caller until the worker's queued Close runs. runbar therefore
            // returns only after the dialog has been dismissed.
            waitForm.ShowDialog();        
        }
        /// <summary>
        /// Delegates all work to changemodel2. The click event arguments are not used.
        /// </summary>
        private void btnmodel_Click(object sender, EventArgs e)
        {
            changemodel2();
        }
    }
}
