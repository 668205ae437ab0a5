using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace TALBETO
{
    /// <summary>
    /// Modal progress window; UpdateProgress may be called from any thread, before or after the window shows.
    /// </summary>
    public class ProgressDialog : Form
    {
        private readonly ProgressBar progressBar1;

        public ProgressDialog()
        {
            progressBar1 = new ProgressBar();
            progressBar1.Maximum = 150;
            progressBar1.Dock = DockStyle.Fill;
            Controls.Add(progressBar1);
            Text = "載入中";
            ClientSize = new System.Drawing.Size(300, 30);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
        }

        /// <summary>
        /// Shown from a thread with no message loop (Multi_9821's load shows it from a worker thread and aborts
        /// that thread when done), it is that thread's only window, as a worker's modal dialog is on Windows: the
        /// other threads' windows stay enabled, and it goes away when its thread is aborted. An abort that lands
        /// inside Mono's message loop ends the program, so the loop runs in a finally block, where the abort
        /// waits, and ends once it sees the abort asked for.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (Application.MessageLoop)
                return base.ShowDialog();
            Timer watch = new Timer { Interval = 100 };
            watch.Tick += (s, e) => { if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0) Application.ExitThread(); };
            try
            {
            }
            finally
            {
                watch.Start();
                Application.Run(this);
                watch.Dispose();
                Dispose();
            }
            return DialogResult;
        }

        public void UpdateProgress(int value)
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() => progressBar1.Value = value));
            else
                progressBar1.Value = value;
        }
    }
}
