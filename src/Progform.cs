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
    }
}
