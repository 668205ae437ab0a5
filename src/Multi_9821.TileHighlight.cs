/*
 * Partial code for a MetroFramework form that keeps one numbered tile highlighted as the current
 * selection, fills the SelComPort list from the machine's serial ports, runs a timed progress
 * dialog, and disposes the form's components. returnTileTX stores the chosen number in SelectTile
 * and repaints the tiles so that only that number shows as green. The port tile and the progress
 * tile are click handlers that work independently of the selection. runbar couples a worker thread
 * with a modal dialog: the thread drives the progress and then asks the dialog to close, while the
 * UI thread waits inside ShowDialog.
 */
namespace TALBETO
{
    partial class Multi_9821 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Repaints the tile selection from scratch: every tile gets its idle color, then the tiles
        /// for id turn green. Ids 1 to 9 highlight two tiles, n and 60+n. Ids 10 to 42 highlight
        /// one tile. Any other id highlights nothing. For example, id 3 turns metroTile3 and
        /// metroTile63 green and leaves the rest blue or white.
        /// </summary>
        public void returnTileTX(int id)
        {
            // Resetting all 42 tiles first removes the previous highlight; without it, every
            // earlier selection would stay green.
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
            // The second group idles in White rather than Blue, so resetting these tiles needs its
            // own color.
            metroTile61.Style = MetroFramework.MetroColorStyle.White;
            metroTile62.Style = MetroFramework.MetroColorStyle.White;
            metroTile63.Style = MetroFramework.MetroColorStyle.White;
            metroTile64.Style = MetroFramework.MetroColorStyle.White;
            metroTile65.Style = MetroFramework.MetroColorStyle.White;
            metroTile66.Style = MetroFramework.MetroColorStyle.White;
            metroTile67.Style = MetroFramework.MetroColorStyle.White;
            metroTile68.Style = MetroFramework.MetroColorStyle.White;
            metroTile69.Style = MetroFramework.MetroColorStyle.White;
            // SelectTile is stored before the switch, so an id with no matching case (0, 43, a
            // negative value) is still recorded even though no tile turns green.
            SelectTile = id;
            switch (SelectTile)
            {
                // For ids 1 to 9, the tile in the first group is paired with the tile numbered 60
                // higher, so both groups show the same selection.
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
                    metroTile4.Style = MetroFramework.MetroColorStyle.Green ;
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
                // From 10 upward the second group has no matching tile, so only the first-group
                // tile turns green.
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
                // 42 is the highest handled id; larger values fall out of the switch with every
                // tile left in its idle color.
                case 42:
                    metroTile42.Style = MetroFramework.MetroColorStyle.Green;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the SelComPort list: the list is cleared, a fixed first entry is added, and
        /// then every port name the system reports is appended in the order returned.
        /// </summary>
        private void metroTile43_Click(object sender, System.EventArgs e)
        {
            string[] port = null;
            // Starting at -1 means the increment at the top of the loop makes the first index read
            // 0.
            int port2 = -1;
            string NullPort = null;
            SelComPort.Items.Clear();
            SelComPort.Items.Add("中斷");
            // GetPortNames returns the current port names as an array, which may be empty on a
            // machine with no serial ports.
            port = System.IO.Ports.SerialPort.GetPortNames();
            // The loop stops after the last index (GetUpperBound(0)) or at a null entry. With
            // ports COM1 and COM3, it adds COM1 at index 0, continues because 0 is not the upper
            // bound 1, adds COM3 at index 1, then stops. With no ports, reading index 0 throws,
            // and the empty catch ends the method with only the fixed entry in the list.
            try
            {
                do
                {
                    port2++;
                    SelComPort.Items.Add(port[port2]);
                } while (port[port2] != NullPort && port2 != port.GetUpperBound(0));
            }
            catch { }
        }

        /// <summary>
        /// Clicking this tile simply starts the progress dialog run.
        /// </summary>
        private void metroTile44_Click(object sender, System.EventArgs e)
        {
            runbar();
        }

        /// <summary>
        /// Creates the dialog and a worker thread, starts the thread, and then blocks in ShowDialog
        /// until the dialog is closed. Whoever calls this waits about as long as the worker loop
        /// runs.
        /// </summary>
        public void runbar()
        {
            ProgressDialog progressDialog = new ProgressDialog();

            // Setup a thread that does the 'work' for the sake of the example.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // 150 steps of 50 ms each give roughly 7.5 seconds of work, passing values 0
                // through 149 to UpdateProgress from the worker thread.
                for (int i = 0; i < 150; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    progressDialog.UpdateProgress(i);
                }
                

                // Closing a form must happen on the thread that owns its handle, so the close is
                // posted with BeginInvoke. This only happens when InvokeRequired reports that the
                // calling thread differs from the owner.
                if (progressDialog.InvokeRequired)
                        progressDialog.BeginInvoke((System.Action)(() => progressDialog.Close()));
                
                
            });

            // The thread has to start before ShowDialog, because ShowDialog does not return until
            // the dialog closes.
            thread.Start();

            // Show the Form as a modal dialog box.
            progressDialog.ShowDialog();
        }

        /// <summary>
        /// Standard form disposal: the components container is released only on an explicit
        /// dispose, and then the base MetroForm cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization, and managed objects such
            // as components are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
