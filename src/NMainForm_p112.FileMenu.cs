namespace TALBETO {
    public partial class NMainForm_p112 : MetroFramework.Forms.MetroForm {
        /// <summary>
        /// Click event handler whose body is empty, so clicking does nothing.
        /// </summary>
        private void FileFToolStripMenuItem_Click(object sender, System.EventArgs e) {
        }
    }
}
