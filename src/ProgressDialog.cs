using System.Windows.Forms;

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

        public void UpdateProgress(int value)
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() => progressBar1.Value = value));
            else
                progressBar1.Value = value;
        }
    }
}
