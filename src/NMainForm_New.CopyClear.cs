/*
 * Handles copying and clearing tile data in dataGridView1 and opening the action popup forms.
 * NewData and NewDatabak take a source row and overwrite cells 7–122 of the row given by the
 * shared SelectTile field. The source is a tile number, or row 63 when the argument is 0. Both
 * then turn the matching tile green, and NewDatabak also writes the copied values to copy.log.
 * Choosing a model in comboModel rebuilds comboBox_Action; CallForm1_Click turns the chosen
 * position into a case number, shows one child form and resets both combo boxes. SelectTile must
 * already hold the target row before any of the copy, clear or title routines run.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace TALBETO
{
    public partial class NMainForm_New : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Overwrites the selected tile's row with another row's values. Column 0 means clear: row
        /// 63 is used as the template and copied over the selected row. Any other value is used
        /// directly as the source row index. Example: column 5 with SelectTile 12 copies cells
        /// 7–122 of row 5 into row 12, shows the copy message with 5 and turns metroTile12 green.
        /// The grid needs a row at the source index (row 63 when clearing) and at least 123
        /// columns, or the DataGridView indexers throw.
        /// </summary>
        public void NewData(int column)
        {
            int s_column = column; //要複製哪個flag
            // Zero is taken as the clear request, so a copy from row 0 cannot be asked for through
            // this method.
            if (s_column == 0)
            {
                s_column = 63;  //清除用的 column
                // The clear message names the target tile (SelectTile), while the copy message in
                // the other branch names the source row.
                label1.Text = "已清除" + SelectTile + @"的資料";
            }
            else
            {
                s_column = column;  //要複製哪個flag
                label1.Text = "已複製" + s_column + @"的資料";
            }
            // Only columns 7 through 122 inclusive are written, which is 116 cells. Columns 0–6 of
            // the target row keep whatever they held, so a copy or clear never touches them.
            for (int j = 7; j <= 122; j++)
            {
                // The source cell's Value object is assigned to the target cell without
                // conversion, so a null source cell gives a null target cell and no exception
                // here.
                dataGridView1.Rows[SelectTile].Cells[j].Value = dataGridView1.Rows[s_column].Cells[j].Value;
            }
            // Called after the loop, so getdatacopy is given the target tile index only once its
            // row already holds the new values.
            getdatacopy(this.SelectTile);
            // Tiles 1–9 each have a partner tile (61–69) that is turned green too; tiles 10–42
            // recolour a single tile. A SelectTile outside 1–42 still gets its data copied, but no
            // tile changes colour.
            switch (SelectTile)
            {
                case 1:
                    {
                        metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile61.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 2:
                    {
                        metroTile2.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile62.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 3:
                    {
                        metroTile3.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile63.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 4:
                    {
                        metroTile4.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile64.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 5:
                    {
                        metroTile5.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile65.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 6:
                    {
                        metroTile6.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile66.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 7:
                    {
                        metroTile7.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile67.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 8:
                    {
                        metroTile8.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile68.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 9:
                    {
                        metroTile9.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile69.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 10:
                    {
                        metroTile10.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 11:
                    {
                        metroTile11.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 12:
                    {
                        metroTile12.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 13:
                    {
                        metroTile13.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 14:
                    {
                        metroTile14.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 15:
                    {
                        metroTile15.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 16:
                    {
                        metroTile16.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 17:
                    {
                        metroTile17.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 18:
                    {
                        metroTile18.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 19:
                    {
                        metroTile19.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 20:
                    {
                        metroTile20.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 21:
                    {
                        metroTile21.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 22:
                    {
                        metroTile22.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 23:
                    {
                        metroTile23.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 24:
                    {
                        metroTile24.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 25:
                    {
                        metroTile25.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 26:
                    {
                        metroTile26.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 27:
                    {
                        metroTile27.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 28:
                    {
                        metroTile28.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 29:
                    {
                        metroTile29.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 30:
                    {
                        metroTile30.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 31:
                    {
                        metroTile31.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 32:
                    {
                        metroTile32.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 33:
                    {
                        metroTile33.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 34:
                    {
                        metroTile34.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 35:
                    {
                        metroTile35.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 36:
                    {
                        metroTile36.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 37:
                    {
                        metroTile37.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 38:
                    {
                        metroTile38.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 39:
                    {
                        metroTile39.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 40:
                    {
                        metroTile40.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 41:
                    {
                        metroTile41.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 42:
                    {
                        metroTile42.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
            }
        }

        /// <summary>
        /// Performs the same copy or clear as NewData, with four differences. Each cell is turned
        /// into a string before assignment. The copied values are written to copy.log. getdatacopy
        /// is not called. label1 is set only when clearing. Every source cell in columns 7–122 must
        /// have a non-null Value, because ToString on a null Value throws a NullReferenceException
        /// partway through the loop; cells already written stay written.
        /// </summary>
        public void NewDatabak(int column)
        {
            int s_column = column; //要複製哪個flag
            if (s_column == 0)
            {
                s_column = 63;  //清除用的 column
                // Only the clear branch sets label1; on a copy, label1 keeps whatever text it had
                // before.
                label1.Text = "已清除" + SelectTile + @"的資料";
            }
            else
            {
                s_column = column;  //要複製哪個flag
            }

            // NowData collects one line per copied cell. A full run gives 116 lines, each ending
            // in CRLF, in column order 7 to 122.
            string NowData = "";
            // This is a relative path, so the file is resolved against the process's current
            // directory, not the executable's folder.
            string dataPath = "copy.log";
            string NowData_tbx2 = "";

            for (int j = 7; j <= 122; j++)
            {
                // ToString turns every value into text whatever its type. After this method the
                // target row holds strings even where the source held numbers; for example, an int
                // 30 in row 5 becomes the string "30" in the target row.
                NowData_tbx2 = dataGridView1.Rows[s_column].Cells[j].Value.ToString();
                dataGridView1.Rows[SelectTile].Cells[j].Value = NowData_tbx2;
                NowData_tbx2 = "";
                // The value is read again from the source row. The source is unchanged by the copy
                // unless s_column equals SelectTile, so the log records the source row's values.
                NowData = NowData + dataGridView1.Rows[s_column].Cells[j].Value.ToString() + "\r\n";
            }
            // WriteAllText replaces any earlier copy.log, so only the most recent copy is kept. If
            // the write throws, the grid is already updated but the tile recolouring below is
            // skipped.
            File.WriteAllText(dataPath, NowData.ToString());
            // Uses the same colour rule as NewData: tiles 1–9 plus their partners 61–69, tiles
            // 10–42 alone, and nothing for other values.
            switch (SelectTile)
            {
                case 1:
                    {
                        metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile61.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 2:
                    {
                        metroTile2.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile62.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 3:
                    {
                        metroTile3.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile63.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 4:
                    {
                        metroTile4.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile64.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 5:
                    {
                        metroTile5.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile65.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 6:
                    {
                        metroTile6.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile66.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 7:
                    {
                        metroTile7.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile67.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 8:
                    {
                        metroTile8.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile68.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 9:
                    {
                        metroTile9.Style = MetroFramework.MetroColorStyle.Green;
                        metroTile69.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 10:
                    {
                        metroTile10.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 11:
                    {
                        metroTile11.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 12:
                    {
                        metroTile12.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 13:
                    {
                        metroTile13.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 14:
                    {
                        metroTile14.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 15:
                    {
                        metroTile15.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 16:
                    {
                        metroTile16.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 17:
                    {
                        metroTile17.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 18:
                    {
                        metroTile18.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 19:
                    {
                        metroTile19.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 20:
                    {
                        metroTile20.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 21:
                    {
                        metroTile21.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 22:
                    {
                        metroTile22.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 23:
                    {
                        metroTile23.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 24:
                    {
                        metroTile24.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 25:
                    {
                        metroTile25.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 26:
                    {
                        metroTile26.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 27:
                    {
                        metroTile27.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 28:
                    {
                        metroTile28.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 29:
                    {
                        metroTile29.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 30:
                    {
                        metroTile30.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 31:
                    {
                        metroTile31.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 32:
                    {
                        metroTile32.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 33:
                    {
                        metroTile33.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 34:
                    {
                        metroTile34.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 35:
                    {
                        metroTile35.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 36:
                    {
                        metroTile36.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 37:
                    {
                        metroTile37.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 38:
                    {
                        metroTile38.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 39:
                    {
                        metroTile39.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 40:
                    {
                        metroTile40.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 41:
                    {
                        metroTile41.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
                case 42:
                    {
                        metroTile42.Style = MetroFramework.MetroColorStyle.Green;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the selected tile's caption back to its bare number; for example, SelectTile 7 sets
        /// metroTile7.Text to "7". The column argument is never read, so only SelectTile decides
        /// which tile changes. Partner tiles 61–69 keep their text, and a SelectTile outside 1–42
        /// changes nothing.
        /// </summary>
        public void ClearTitle(int column)
        {
            switch (SelectTile)
            {
                case 1:
                    {
                        metroTile1.Text = SelectTile.ToString();
                        break;
                    }
                case 2:
                    {
                        metroTile2.Text = SelectTile.ToString();
                        break;
                    }
                case 3:
                    {
                        metroTile3.Text = SelectTile.ToString();
                        break;
                    }
                case 4:
                    {
                        metroTile4.Text = SelectTile.ToString();
                        break;
                    }
                case 5:
                    {
                        metroTile5.Text = SelectTile.ToString();
                        break;
                    }
                case 6:
                    {
                        metroTile6.Text = SelectTile.ToString();
                        break;
                    }
                case 7:
                    {
                        metroTile7.Text = SelectTile.ToString();
                        break;
                    }
                case 8:
                    {
                        metroTile8.Text = SelectTile.ToString();
                        break;
                    }
                case 9:
                    {
                        metroTile9.Text = SelectTile.ToString();
                        break;
                    }
                case 10:
                    {
                        metroTile10.Text = SelectTile.ToString();
                        break;
                    }
                case 11:
                    {
                        metroTile11.Text = SelectTile.ToString();
                        break;
                    }
                case 12:
                    {
                        metroTile12.Text = SelectTile.ToString();
                        break;
                    }
                case 13:
                    {
                        metroTile13.Text = SelectTile.ToString();
                        break;
                    }
                case 14:
                    {
                        metroTile14.Text = SelectTile.ToString();
                        break;
                    }
                case 15:
                    {
                        metroTile15.Text = SelectTile.ToString();
                        break;
                    }
                case 16:
                    {
                        metroTile16.Text = SelectTile.ToString();
                        break;
                    }
                case 17:
                    {
                        metroTile17.Text = SelectTile.ToString();
                        break;
                    }
                case 18:
                    {
                        metroTile18.Text = SelectTile.ToString();
                        break;
                    }
                case 19:
                    {
                        metroTile19.Text = SelectTile.ToString();
                        break;
                    }
                case 20:
                    {
                        metroTile20.Text = SelectTile.ToString();
                        break;
                    }
                case 21:
                    {
                        metroTile21.Text = SelectTile.ToString();
                        break;
                    }
                case 22:
                    {
                        metroTile22.Text = SelectTile.ToString();
                        break;
                    }
                case 23:
                    {
                        metroTile23.Text = SelectTile.ToString();
                        break;
                    }
                case 24:
                    {
                        metroTile24.Text = SelectTile.ToString();
                        break;
                    }
                case 25:
                    {
                        metroTile25.Text = SelectTile.ToString();
                        break;
                    }
                case 26:
                    {
                        metroTile26.Text = SelectTile.ToString();
                        break;
                    }
                case 27:
                    {
                        metroTile27.Text = SelectTile.ToString();
                        break;
                    }
                case 28:
                    {
                        metroTile28.Text = SelectTile.ToString();
                        break;
                    }
                case 29:
                    {
                        metroTile29.Text = SelectTile.ToString();
                        break;
                    }
                case 30:
                    {
                        metroTile30.Text = SelectTile.ToString();
                        break;
                    }
                case 31:
                    {
                        metroTile31.Text = SelectTile.ToString();
                        break;
                    }
                case 32:
                    {
                        metroTile32.Text = SelectTile.ToString();
                        break;
                    }
                case 33:
                    {
                        metroTile33.Text = SelectTile.ToString();
                        break;
                    }
                case 34:
                    {
                        metroTile34.Text = SelectTile.ToString();
                        break;
                    }
                case 35:
                    {
                        metroTile35.Text = SelectTile.ToString();
                        break;
                    }
                case 36:
                    {
                        metroTile36.Text = SelectTile.ToString();
                        break;
                    }
                case 37:
                    {
                        metroTile37.Text = SelectTile.ToString();
                        break;
                    }
                case 38:
                    {
                        metroTile38.Text = SelectTile.ToString();
                        break;
                    }
                case 39:
                    {
                        metroTile39.Text = SelectTile.ToString();
                        break;
                    }
                case 40:
                    {
                        metroTile40.Text = SelectTile.ToString();
                        break;
                    }
                case 41:
                    {
                        metroTile41.Text = SelectTile.ToString();
                        break;
                    }
                case 42:
                    {
                        metroTile42.Text = SelectTile.ToString();
                        break;
                    }
            }
        }
        private void CopyBtn_Click(object sender, EventArgs e)
        {
        }

        private void metroTilecopy_Click(object sender, EventArgs e)
        {
            // The label is emptied first, so a message from an earlier copy does not stay on
            // screen when this click copies nothing.
            label1.Text = "";
            // The list position is used directly as the source row, so picking entry n copies row
            // n. SelectedIndex is -1 when no list entry is selected, for example after the user
            // types into the box instead.
            int s_column = cmbcopy.SelectedIndex; //要複製哪個flag
            if (s_column == -1)
            {
                try
                {
                    // Typed text is parsed as an integer; "12" gives 12. Text that is not a whole
                    // number, or is too large for an int, throws. The catch block shows the prompt
                    // and returns before the grid is touched.
                    s_column = Convert.ToInt32(cmbcopy.Text);
                }
                catch
                {
                    MessageBox.Show("請輸入1~42數字");
                    return;
                }
            }
            // Zero, whether from list position 0 or typed "0", never reaches NewData, so this
            // handler cannot start the clear path. Any other value below 44 is passed on as the
            // source row.
            if ((s_column != 0) && (s_column < 44))
            {
                NewData(s_column);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
              // Setting Enabled to true starts the timer, which then raises Tick events at its
              // configured interval.
              timer1.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Setting Enabled to false and calling Stop both halt the timer; with both calls, it
            // is stopped either way.
            timer1.Enabled = false;
            timer1.Stop();
        }

        private void SelBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the action list from scratch for the chosen model. "Function" is always added
        /// first at position 0, which CallForm1_Click treats as "no action". Model 0 gets header
        /// lines at positions 1, 5 and 9, with actions at 2–4, 6–8 and 10–16. CallForm1_Click's
        /// cases use these positions directly. Models 1 and 2 get the same 13 entries in another
        /// order at positions 1–13, which CallForm1_Click translates with a table. Any other model
        /// index, including -1, leaves only "Function".
        /// </summary>
        private void comboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first stops entries from an earlier model from piling up behind the new
            // ones.
            comboBox_Action.Items.Clear();
            comboBox_Action.Items.Add("Function");

            switch (comboModel.SelectedIndex)
            {
                // The lines of the form "---…---" are group headers at positions 1, 5 and 9.
                // CallForm1_Click opens no form for them.
                case 0:
                    comboBox_Action.Items.Add("---DO-5685---");
                    comboBox_Action.Items.Add("單控");
                    comboBox_Action.Items.Add("連控");
                    comboBox_Action.Items.Add("場景記憶");
                    comboBox_Action.Items.Add("---EZ-5645S---");
                    comboBox_Action.Items.Add("單控");
                    comboBox_Action.Items.Add("連控");
                    comboBox_Action.Items.Add("場景記憶");
                    comboBox_Action.Items.Add("---EZ-L824F---");
                    comboBox_Action.Items.Add("電源");
                    comboBox_Action.Items.Add("自動亮度");
                    comboBox_Action.Items.Add("直接亮度控制");
                    comboBox_Action.Items.Add("自動混色");
                    comboBox_Action.Items.Add("指定混色");
                    comboBox_Action.Items.Add("延時關閉時間");
                    comboBox_Action.Items.Add("場景記憶");
                    break;
                // The order differs from model 0. Device names are written into each entry in
                // place of header lines, and the lookup table in CallForm1_Click maps each entry
                // back to its model 0 position.
                case 1:
                    comboBox_Action.Items.Add("5645S-單控");
                    comboBox_Action.Items.Add("5645S-連控");
                    comboBox_Action.Items.Add("L824-電源");
                    comboBox_Action.Items.Add("5645S-場景記憶");
                    comboBox_Action.Items.Add("L824-自動亮度");
                    comboBox_Action.Items.Add("L824-直接亮度控制");
                    comboBox_Action.Items.Add("L824-自動混色");
                    comboBox_Action.Items.Add("L824指定混色");
                    comboBox_Action.Items.Add("L824-延時關閉時間");
                    comboBox_Action.Items.Add("L824-場景記憶");
                    comboBox_Action.Items.Add("5685-場景記憶");
                    comboBox_Action.Items.Add("5685-單控");
                    comboBox_Action.Items.Add("5685-連控");
                    break;
                // This list is identical to model 1's, which lets the one lookup table in
                // CallForm1_Click serve both models.
                case 2:
                    comboBox_Action.Items.Add("5645S-單控");
                    comboBox_Action.Items.Add("5645S-連控");
                    comboBox_Action.Items.Add("L824-電源");
                    comboBox_Action.Items.Add("5645S-場景記憶");
                    comboBox_Action.Items.Add("L824-自動亮度");
                    comboBox_Action.Items.Add("L824-直接亮度控制");
                    comboBox_Action.Items.Add("L824-自動混色");
                    comboBox_Action.Items.Add("L824指定混色");
                    comboBox_Action.Items.Add("L824-延時關閉時間");
                    comboBox_Action.Items.Add("L824-場景記憶");
                    comboBox_Action.Items.Add("5685-場景記憶");
                    comboBox_Action.Items.Add("5685-單控");
                    comboBox_Action.Items.Add("5685-連控");
                    break;
            }
        }

        private void CallForm1_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            // This starts as the position in comboBox_Action, which is the model 0 layout when
            // comboModel is 0.
            int s_column = comboBox_Action.SelectedIndex; //要複製哪個flag
            // For models 1 and 2, the table gives the model 0 position of the same action. For
            // example, position 1 "5645S-單控" maps to 6, the 單控 entry under the EZ-5645S header.
            // Position 4 "5645S-場景記憶" maps to 8, and position 11 "5685-場景記憶" maps to 4. The table
            // has 14 entries, one for "Function" plus the 13 items, and entry 0 is never read
            // because the guard needs a position above 0. A position of -1 skips the lookup.
            if ((comboModel.SelectedIndex == 1 || comboModel.SelectedIndex == 2) && s_column > 0)
                s_column = new int[] { 0, 6, 7, 10, 8, 11, 12, 13, 14, 15, 16, 4, 2, 3 }[s_column];
            // Position 0 ("Function") opens nothing. A position of -1 passes this test, builds the
            // forms below and then matches no case.
            if (s_column != 0)
            {
                // All thirteen forms are built with this form as their argument before the switch,
                // whatever the choice; only the one whose case matches is shown.
                FSingle_5685 Form2 = new FSingle_5685(this);
                FMulti_5685 Form3 = new FMulti_5685(this);
                Scene_10 Form4 = new Scene_10(this);

                FSingle_9821 Form8 = new FSingle_9821(this);
                FMulti_9821 Form9 = new FMulti_9821(this);
                Scene Form10 = new Scene(this);
                Power Form11 = new Power(this);
                AutoBrightCtrl Form12 = new AutoBrightCtrl(this);
                AutoBright Form13 = new AutoBright(this);
                AutoBrightMix Form14 = new AutoBrightMix(this);
                ManualBrightCtrl Form15 = new ManualBrightCtrl(this);
                Delaytime Form16 = new Delaytime(this);
                Scene_8 Form17 = new Scene_8(this);
                switch (s_column)
                {
                    // Cases 1, 5 and 9 are the header positions in the model 0 list, so picking a
                    // header opens nothing.
                    case 1:
                        {
                            // Nothing
                            break;
                        }
                    case 2:
                        {
                            // Each case attaches Form2_FormClosed after Show, so closing any
                            // opened form sends focus back to metroTextBox1.
                            Form2.Show();
                            Form2.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 3:
                        {
                            Form3.Show();
                            Form3.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 4:
                        {
                            Form4.Show();
                            Form4.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 5:
                        {
                            break;
                        }
                    case 6:
                        {
                            // Case 6 is reached either from model 0 position 6 or from model 1/2
                            // position 1 through the table.
                            Form8.Show();
                            Form8.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 7:
                        {
                            Form9.Show();
                            Form9.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 8:
                        {
                            Form10.Show();
                            Form10.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 9:
                        {
                            break;
                        }
                    case 10:
                        {
                            // Case 10 is the first entry under the EZ-L824F header in model 0, and
                            // it is model 1/2 position 3 ("L824-電源") through the table.
                            Form11.Show();
                            Form11.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 11:
                        {
                            Form12.Show();
                            Form12.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 12:
                        {
                            Form13.Show();
                            Form13.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 13:
                        {
                            Form14.Show();
                            Form14.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 14:
                        {
                            Form15.Show();
                            Form15.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 15:
                        {
                            Form16.Show();
                            Form16.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                    case 16:
                        {
                            // Case 16 is the last model 0 entry, 場景記憶 under EZ-L824F, and it is
                            // model 1/2 position 10 through the table.
                            Form17.Show();
                            Form17.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                            break;
                        }
                }
            }
            // The order of these two resets matters. Changing comboModel to 0 raises its
            // SelectedIndexChanged when the index really changes, which rebuilds comboBox_Action;
            // selecting position 0 afterwards lands on the rebuilt "Function" entry. In the
            // reverse order, the rebuild's Clear would drop the selection. Both resets run whether
            // or not a form was opened.
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;
        }

        /// <summary>
        /// This handler is shared by every child form opened in CallForm1_Click; sender and e are
        /// not read.
        /// </summary>
        void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            metroTextBox1.Focus();
        }
        /// <summary>
        /// Links this form to the calling form. When callingForm is not an NMainForm_New, the "as"
        /// cast yields null and the assignment to mainForm.tbx throws.
        /// </summary>
        public void SetName(Form callingForm)
        {
            // After the cast, mainForm points at the calling form, so the next statements act on
            // that instance.
            mainForm = callingForm as NMainForm_New;
            InitializeComponent();
            // This clears metroTextBox1 on the calling form through its tbx property. It is this
            // form's own box only when callingForm is this same instance.
            mainForm.tbx = "";
        }

        /// <summary>
        /// Reads and writes go straight to metroTextBox1.Text, so no separate copy of the text is
        /// stored. A write raises the box's TextChanged event only when the new text differs from
        /// the current text.
        /// </summary>
        public string tbx
        {
            get { return metroTextBox1.Text; }
            set { metroTextBox1.Text = value; }
        }
    }
}
