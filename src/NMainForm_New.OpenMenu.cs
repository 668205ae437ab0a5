/*
 * Handles the Open menu command. The path depends on label2's text: it either asks a Yes/No
 * question first or goes straight to the file dialog. After a file is picked, it renumbers the
 * grid's row headers, loads data through getdata2(1) and turns metroTile1 green.
 */
using MetroFramework.Forms;
using System;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class NMainForm_New : MetroForm
    {
        private void FileFToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (label2.Text != "default")
            {
                if (MessageBox.Show("是否另存新檔?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Answering Yes resets the mode to "default" and runs BtnTest's click handler
                    // instead of opening a file.
                    label2.Text = "default";
                    BtnTest.PerformClick();
                }
                else
                {
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Row headers get 1-based numbers from the row index; for example, row 0
                        // shows "1" and row 4 shows "5".
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            DataGridViewRowHeaderCell headerCell = dataGridView1.Rows[i].HeaderCell;
                            string str = (i + 1).ToString();
                            headerCell.Value = str;
                            dataGridView1.Rows[i].HeaderCell = headerCell;
                        }
                        getdata2(1);
                        this.metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                    }
                }
            }
            else
            {
                // The mode changes to "other" before the dialog opens, so it stays "other" even if
                // the dialog is cancelled.
                label2.Text = "other";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FileName = openFileDialog1.FileName;
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRowHeaderCell headerCell = dataGridView1.Rows[i].HeaderCell;
                        string str = (i + 1).ToString();
                        headerCell.Value = str;
                        dataGridView1.Rows[i].HeaderCell = headerCell;
                    }
                    getdata2(1);
                    this.metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                }
            }
            // These two lines run on every path, including a cancelled dialog or the Yes answer
            // above.
            lblname.Text = FileName;
            changemodel2();
        }
    }
}
