/*
 * Keeps a grid of tiles highlighted and fills a serial-port chooser for a partial main form.
 * returnTileTX and btnmodel_Click both reset the same tiles (1–42 to blue, 61–72 to white) before
 * marking one choice green. Only returnTileTX records that choice in the shared SelectTile field.
 * Two routines refill the SelComPort combo box: one test-opens every system port, the other takes
 * names from conn.getCOMports(); both work alongside connclose, which owns closing and clearing
 * the shared port field. runbar shows a modal progress dialog that a worker thread advances and
 * then closes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading;

namespace TALBETO {
    public partial class NMainForm_p112 : MetroFramework.Forms.MetroForm {
        /// <summary>
        /// Highlights the tile for id and records id in SelectTile. For ids 1–12 it also highlights
        /// a partner tile, id + 60. For example, id 7 turns metroTile7 and metroTile67 green, while
        /// id 20 turns only metroTile20 green. An id outside 1–42 matches no case, so every tile
        /// stays reset, but SelectTile still takes the value.
        /// </summary>
        public void returnTileTX(int id)
        {
            // The reset to blue must come before the switch, or the tile picked by an earlier call
            // would stay green beside the new one.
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
            // The companion row 61–72 uses white, not blue, as its unselected colour, and only ids
            // 1–12 ever turn these tiles green.
            metroTile61.Style = MetroFramework.MetroColorStyle.White;
            metroTile62.Style = MetroFramework.MetroColorStyle.White;
            metroTile63.Style = MetroFramework.MetroColorStyle.White;
            metroTile64.Style = MetroFramework.MetroColorStyle.White;
            metroTile65.Style = MetroFramework.MetroColorStyle.White;
            metroTile66.Style = MetroFramework.MetroColorStyle.White;
            metroTile67.Style = MetroFramework.MetroColorStyle.White;
            metroTile68.Style = MetroFramework.MetroColorStyle.White;
            metroTile69.Style = MetroFramework.MetroColorStyle.White;
            metroTile70.Style = MetroFramework.MetroColorStyle.White;
            metroTile71.Style = MetroFramework.MetroColorStyle.White;
            metroTile72.Style = MetroFramework.MetroColorStyle.White;
            // SelectTile is assigned before the switch and whatever the value, so other code
            // reading it sees the raw id even when no tile matched.
            SelectTile = id;
            switch (SelectTile)
            {
                // Cases 1 through 12 each pair tile N with tile N+60. That keeps the two rows in
                // step for the first twelve ids.
                case 1:
                    metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile61.Style = MetroFramework.MetroColorStyle.Green;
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
                case 10:
                    metroTile10.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile70.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 11:
                    metroTile11.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile71.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 12:
                    metroTile12.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile72.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                // From 13 to 42 there is no partner tile, so the whole companion row stays white.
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
        /// <summary>
        /// Rebuilds the port list by probing each system port. A port is listed only if it opens
        /// and closes without throwing at 9600 baud, no parity, 8 data bits and one stop bit. The
        /// "中斷" entry is placed first here, ahead of the probed names.
        /// </summary>
        private void metroTile43_Click(object sender, EventArgs e)
        {
            // Clears any status text from an earlier action before the list is rebuilt.
            label1.Text = "";
            // Closes the live connection before probing. Otherwise the port this form already
            // holds open could fail its own test open and drop out of the list.
            connclose();
            SelComPort.Items.Clear();
            SelComPort.Items.Add("中斷");
            foreach (string portName in SerialPort.GetPortNames())
            {
                // The shared port field is reused for each probe, so after the loop it refers to
                // the last port tried, not to a live connection.
                port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
                try
                {
                    // A port that throws on Open, for instance one held by another process, goes
                    // to the empty catch and is skipped without any message.
                    port.Open();
                    port.Close();
                    SelComPort.Items.Add(portName);
                }
                catch (Exception) { }
            }
            // Clearing the field here stops a later connclose from acting on the last probe
            // object.
            port = null;
            initialData();
            // The field is cleared again after initialData, so it is null when the handler
            // returns, whatever initialData left in it.
            port = null;
        }
        /// <summary>
        /// Closes and forgets the current port. The null check makes repeat calls harmless, and
        /// setting the field to null lets other code treat null as "no connection".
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
        /// Fills SelComPort from conn.getCOMports() instead of probing, then adds the "中斷" entry
        /// last and selects it as the default.
        /// </summary>
        void checkPortAvailable()
        {
            string[] portnames;
            // The list is emptied first. If getCOMports throws, the catch leaves the box empty
            // with nothing selected and no "中斷" entry.
            SelComPort.Items.Clear();
            portnames = SerialPort.GetPortNames();
            try
            {
                SelComPort.Items.AddRange(conn.getCOMports());
                SelComPort.Items.Add("中斷");
                // The Add just above guarantees at least one item, so this branch always runs and
                // selects the last item, which is "中斷".
                if (SelComPort.Items.Count != 0)
                {
                    SelComPort.SelectedIndex = SelComPort.Items.Count - 1;
                }
            }
            catch
            {
                string[] s = SerialPort.GetPortNames();
            }
        }
        /// <summary>
        /// Blocks the calling thread behind a modal ProgressDialog for about 7.5 seconds. That is
        /// 150 steps of 50 ms each, with the worker reporting steps 0 to 149 through
        /// UpdateProgress.
        /// </summary>
        public void runbar() {
            ProgressDialog pd = new ProgressDialog();
            // The loop runs on a separate thread because ShowDialog below does not return until
            // the dialog closes. Running the loop on the calling thread would block it before the
            // dialog appeared.
            Thread thd = new Thread(() =>
            {
                for (int i = 0; i < 150; i++)
                {
                    Thread.Sleep(50);
                    pd.UpdateProgress(i);
                }
                // The close is posted to the dialog's own thread with BeginInvoke, and only when
                // InvokeRequired reports a cross-thread call. When it is false, no close is sent
                // from here.
                if (pd.InvokeRequired) pd.BeginInvoke(new Action(() => pd.Close()));
            });
            // The thread is started before ShowDialog because ShowDialog blocks. By the first
            // update 50 ms later the dialog is normally being shown.
            thd.Start();
            pd.ShowDialog();
        }
        /// <summary>
        /// Handles a model change. It resets the tile grid the same way returnTileTX does, switches
        /// the form layout by the chosen model, and then highlights tile 1 and its partner tile 61.
        /// </summary>
        private void btnmodel_Click(object sender, EventArgs e) {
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
            metroTile61.Style = MetroFramework.MetroColorStyle.White;
            metroTile62.Style = MetroFramework.MetroColorStyle.White;
            metroTile63.Style = MetroFramework.MetroColorStyle.White;
            metroTile64.Style = MetroFramework.MetroColorStyle.White;
            metroTile65.Style = MetroFramework.MetroColorStyle.White;
            metroTile66.Style = MetroFramework.MetroColorStyle.White;
            metroTile67.Style = MetroFramework.MetroColorStyle.White;
            metroTile68.Style = MetroFramework.MetroColorStyle.White;
            metroTile69.Style = MetroFramework.MetroColorStyle.White;
            metroTile70.Style = MetroFramework.MetroColorStyle.White;
            metroTile71.Style = MetroFramework.MetroColorStyle.White;
            metroTile72.Style = MetroFramework.MetroColorStyle.White;
            // Moves input focus to metroTextBox5 before the layout change.
            metroTextBox5.Focus();
            // SelectedItem is null when nothing is chosen in metroComboBox1, and calling ToString
            // on it then throws NullReferenceException.
            string model = metroComboBox1.SelectedItem.ToString();
            // Only the exact text "P112" uses the changemodel3 layout, and any other item falls
            // back to changemodel2, this form's 8821/9821 layout.
            if (model == "P112")
            {
                changemodel3();
            }
            else
            {
                changemodel2();
            }
            // These two lines look the same as returnTileTX(1), but SelectTile is not updated, so
            // it keeps whatever value it held before the model change.
            metroTile1.Style = MetroFramework.MetroColorStyle.Green;
            metroTile61.Style = MetroFramework.MetroColorStyle.Green;
        }
	}
}
