using System.Windows.Forms;

namespace TALBETO
{
    /// <summary>
    /// The "loading" window a load shows before it asks to check the hardware; closed when the load ends.
    /// </summary>
    public class Progform : Form
    {
        public Progform()
        {
            Label text = new Label();
            text.Text = "載入中";
            text.Dock = DockStyle.Fill;
            text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(text);
            Text = "資料載入";
            ClientSize = new System.Drawing.Size(240, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
        }

        /// <summary>
        /// Mono's Close does nothing while another window is the active modal one (the load worker's
        /// 版本錯誤 or 載入完成 box when the editor closes this window), so the window is disposed instead.
        /// </summary>
        public new void Close()
        {
            Dispose();
        }
    }
}
