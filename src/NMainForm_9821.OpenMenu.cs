/*
 * Handles the menu command that opens a data file into the grid. The text of label2 acts as a mode
 * marker. While it reads "default", the chosen path is stored in FileName. Otherwise a Yes/No
 * prompt comes first, and Yes resets the marker and hands off to OtherToolStripMenuItem_Click. An
 * accepted open numbers the row headers, calls getdata2(1) and turns metroTile1 green; lblname and
 * changemodel2 run afterward in every case.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TALBETO
{
    public partial class NMainForm_9821 : MetroForm
    {
        /// <summary>
        /// Empty handler, so clicking the File menu itself does nothing.
        /// </summary>
        private void FileFToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (label2.Text != "default")
            {
                if (MessageBox.Show("是否另存新檔?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Reset the marker before saving as, so the next open counts as the first.
                    label2.Text = "default";
                    OtherToolStripMenuItem_Click(sender, e);
                }
                else
                {
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Numbers each row header from 1, so a grid with 3 rows shows 1, 2, 3.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            DataGridViewRowHeaderCell h = dataGridView1.Rows[i].HeaderCell;
                            h.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = h;
                        }
                        getdata2(1);
                        metroTile1.Style = MetroColorStyle.Green;
                    }
                }
            }
            else
            {
                // The marker flips before the dialog, so later opens take the prompt path even if
                // this dialog is cancelled.
                label2.Text = "other";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FileName = openFileDialog1.FileName;
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRowHeaderCell h = dataGridView1.Rows[i].HeaderCell;
                        h.Value = (i + 1).ToString();
                        dataGridView1.Rows[i].HeaderCell = h;
                    }
                    getdata2(1);
                    metroTile1.Style = MetroColorStyle.Green;
                }
            }
            // Runs even after a cancelled dialog or a Yes answer, so the label shows whatever
            // FileName last held.
            lblname.Text = FileName;
            changemodel2();
        }
    }
}
