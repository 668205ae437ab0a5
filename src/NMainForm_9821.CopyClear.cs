/*
 * Copies a block of grid cells from one row of dataGridView1 into the row of the selected tile,
 * reports the action in label1, and turns that tile green (and, for tiles 1 to 9, a partner tile
 * too). A second copy variant also writes the copied values to a log file, and a third routine
 * resets a tile's caption to its number. All three act on the SelectTile field, which must hold
 * the target row before they are called, and they share dataGridView1, label1 and the metroTile
 * controls. The copy-page tile handler reads a source row number from cmbcopy and passes it to
 * NewData. The model combo fills the function list, and CallForm1_Click maps the chosen function
 * to a child window, opens it, and resets both combos to the placeholder.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Forms;

using System.IO;
using System.IO.Ports;
using System.DirectoryServices;
using MetroFramework.Controls;

namespace TALBETO
{
    public partial class NMainForm_9821 : MetroForm
    {
        /// <summary>
        /// Public pass-through to metroTextBox1.Text, so code holding a reference to this form can
        /// read or overwrite the text box; SetName uses the setter to empty it.
        /// </summary>
        public string tbx
        {
            get
            {
                return metroTextBox1.Text;
            }
            set
            {
                metroTextBox1.Text = value;
            }
        }

        //複制功能
        public void NewData(int column)
        {
            // Copies cells 7 through 122 of row column into row SelectTile, so column is a source
            // row index, not a grid column. A column of 0 is treated as a clear request: row 63
            // becomes the source, so whatever row 63 holds overwrites the selected row. Example:
            // with SelectTile 12 and column 5, row 12 receives row 5's 116 cells, label1 reads
            // 已複製5的資料, and metroTile12 turns green.
            int target = column;
            if (target == 0)
            {
                // Row 63 is the fixed source for the clear path, so the grid must have at least 64
                // rows or the row lookup below throws ArgumentOutOfRangeException.
                target = 63;
                // The clear message names the destination row (SelectTile), while the copy message
                // below names the source row.
                label1.Text = "已清除" + SelectTile + "的資料";
            }
            else
            {
                target = column;
                label1.Text = "已複製" + target + "的資料";
            }
            // Both bounds are inclusive, so each call copies 116 cells (7 to 122). Cells 0 through
            // 6 of the destination row keep their own values, and the grid needs at least 123
            // columns.
            for (int i = 7; i <= 122; i++)
            {
                // Each cell of row SelectTile takes the Value of the same cell index in the source
                // row. If SelectTile equals target, the row ends up as it was.
                dataGridView1.Rows[SelectTile].Cells[i].Value = dataGridView1.Rows[target].Cells[i].Value;
            }
            // Called only after all 116 cells of the destination row have been written.
            getdatacopy(SelectTile);
            // Marks the edited tile green. Values 1 to 9 also colour a partner tile numbered 60
            // higher (1 gives metroTile61, 9 gives metroTile69). Values 10 to 42 colour only their
            // own tile. Any other SelectTile matches no case, so no tile changes even though the
            // row was already overwritten.
            switch (SelectTile)
            {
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
                case 42:
                    metroTile42.Style = MetroFramework.MetroColorStyle.Green;
                    break;

            }
        }
        /// <summary>
        /// Variant of NewData that converts each source cell to text before writing it and records
        /// the values in copy.log. Unlike NewData, it sets label1 only on the clear path and does
        /// not call getdatacopy. Every source cell from 7 to 122 must hold a non-null Value,
        /// because ToString is called on it. A null cell throws NullReferenceException before the
        /// log is written, and the cells already copied stay in place.
        /// </summary>
        public void NewDatabak(int column)
        {
            int target = column;
            if (target == 0)
            {
                target = 63;
                label1.Text = "已清除" + SelectTile + "的資料";
            }
            else
            {
                target = column;
            }
            // Collects one line per copied cell, each ending in \r\n, so the log holds 116 lines
            // in source column order.
            string all_0 = "";
            // A relative path, resolved against the process's current working directory.
            string filePath = "copy.log"; //將字串存成.log檔
            string data = "";



            for (int i = 7; i <= 122; i++)
            {
                // The destination receives a string rather than the original object, so a typed
                // source value arrives as its ToString text.
                data = dataGridView1.Rows[target].Cells[i].Value.ToString();
                dataGridView1.Rows[SelectTile].Cells[i].Value = data;
                data = "";
                // Reads the source cell again. Only the destination row has been written, so this
                // gives the same text as data, unless target equals SelectTile, in which case the
                // cell now holds that text.
                all_0 = all_0 + dataGridView1.Rows[target].Cells[i].Value.ToString() + "\r\n";
            }
            // WriteAllText replaces any earlier copy.log, so the file holds only the latest copy.
            // It runs after the loop, so an exception inside the loop leaves the file untouched.
            System.IO.File.WriteAllText(filePath, all_0.ToString());
            // Same tile colouring as in NewData: tiles 1 to 9 together with their partners 61 to
            // 69, and tiles 10 to 42 alone.
            switch (SelectTile)
            {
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
                case 42:
                    metroTile42.Style = MetroFramework.MetroColorStyle.Green;
                    break;
            }
        }
        /// <summary>
        /// Resets the caption of the tile for SelectTile to its own number; for example, SelectTile
        /// 7 sets metroTile7.Text to "7". Only values 1 through 42 have a case. The partner tiles
        /// 61 to 69 are not touched, and any other value leaves every caption as it is.
        /// </summary>
        public void ClearTitle(int column)
        {
            switch (SelectTile)
            {
                case 1:
                    metroTile1.Text = SelectTile.ToString();
                    break;
                case 2:
                    metroTile2.Text = SelectTile.ToString();
                    break;
                case 3:
                    metroTile3.Text = SelectTile.ToString();
                    break;
                case 4:
                    metroTile4.Text = SelectTile.ToString();
                    break;
                case 5:
                    metroTile5.Text = SelectTile.ToString();
                    break;
                case 6:
                    metroTile6.Text = SelectTile.ToString();
                    break;
                case 7:
                    metroTile7.Text = SelectTile.ToString();
                    break;
                case 8:
                    metroTile8.Text = SelectTile.ToString();
                    break;
                case 9:
                    metroTile9.Text = SelectTile.ToString();
                    break;
                case 10:
                    metroTile10.Text = SelectTile.ToString();
                    break;
                case 11:
                    metroTile11.Text = SelectTile.ToString();
                    break;
                case 12:
                    metroTile12.Text = SelectTile.ToString();
                    break;
                case 13:
                    metroTile13.Text = SelectTile.ToString();
                    break;
                case 14:
                    metroTile14.Text = SelectTile.ToString();
                    break;
                case 15:
                    metroTile15.Text = SelectTile.ToString();
                    break;
                case 16:
                    metroTile16.Text = SelectTile.ToString();
                    break;
                case 17:
                    metroTile17.Text = SelectTile.ToString();
                    break;
                case 18:
                    metroTile18.Text = SelectTile.ToString();
                    break;
                case 19:
                    metroTile19.Text = SelectTile.ToString();
                    break;
                case 20:
                    metroTile20.Text = SelectTile.ToString();
                    break;
                case 21:
                    metroTile21.Text = SelectTile.ToString();
                    break;
                case 22:
                    metroTile22.Text = SelectTile.ToString();
                    break;
                case 23:
                    metroTile23.Text = SelectTile.ToString();
                    break;
                case 24:
                    metroTile24.Text = SelectTile.ToString();
                    break;
                case 25:
                    metroTile25.Text = SelectTile.ToString();
                    break;
                case 26:
                    metroTile26.Text = SelectTile.ToString();
                    break;
                case 27:
                    metroTile27.Text = SelectTile.ToString();
                    break;
                case 28:
                    metroTile28.Text = SelectTile.ToString();
                    break;
                case 29:
                    metroTile29.Text = SelectTile.ToString();
                    break;
                case 30:
                    metroTile30.Text = SelectTile.ToString();
                    break;

                case 31:
                    metroTile31.Text = SelectTile.ToString();
                    break;
                case 32:
                    metroTile32.Text = SelectTile.ToString();
                    break;
                case 33:
                    metroTile33.Text = SelectTile.ToString();
                    break;
                case 34:
                    metroTile34.Text = SelectTile.ToString();
                    break;
                case 35:
                    metroTile35.Text = SelectTile.ToString();
                    break;
                case 36:
                    metroTile36.Text = SelectTile.ToString();
                    break;
                case 37:
                    metroTile37.Text = SelectTile.ToString();
                    break;
                case 38:
                    metroTile38.Text = SelectTile.ToString();
                    break;
                case 39:
                    metroTile39.Text = SelectTile.ToString();
                    break;
                case 40:
                    metroTile40.Text = SelectTile.ToString();
                    break;
                case 41:
                    metroTile41.Text = SelectTile.ToString();
                    break;
                case 42:
                    metroTile42.Text = SelectTile.ToString();
                    break;
            }

        }
        //複製資料
        private void CopyBtn_Click(object sender, EventArgs e)
        {
        }
        //複製分頁
        private void metroTile70_Click(object sender, EventArgs e)
        {
            // Cleared first, so if the click ends without a copy (text that does not parse, or 0),
            // the label stays empty.
            label1.Text = "";
            // The selected index itself, not the item's text, is taken as the source row, so the
            // item order in cmbcopy decides which row gets copied.
            int copys = cmbcopy.SelectedIndex;
            // -1 means no list item is selected, for example when the user typed into the box, so
            // the typed text is parsed instead.
            if (copys==-1)
            {
                try
                {
                    // Convert.ToInt32 throws FormatException for non-numeric or empty text and
                    // OverflowException for numbers outside the int range. Both are caught below,
                    // and the click ends after the message box.
                    copys = Convert.ToInt32(cmbcopy.Text);
                }
                catch
                {
                    MessageBox.Show("請輸入1~42數字");
                    return;
                }
            }
            // 0 is filtered out, so this handler never reaches NewData's clear path. Example: a
            // typed 5 calls NewData(5), which copies row 5 into row SelectTile.
            if (copys != 0 && copys < 44)
            {
                NewData(copys);
            }
        }

        //開始按鈕
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Enabling timer1 starts its Tick events.
            timer1.Enabled = true;
        }

        //停止按鈕
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Disabling timer1 stops further Tick events until btnStart_Click enables it again.
            timer1.Enabled = false;
            timer1.Stop();//關閉計數器
        }

        #region /* 數據格式、顯示區域 */

        private void SelBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds comboBox_Action for the chosen model, so its items, and therefore the index
        /// CallForm1_Click receives, depend on comboModel. Item 0 is always the Function
        /// placeholder, which CallForm1_Click treats as no action.
        /// </summary>
        private void comboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps items from a previous model from piling up; it also drops the
            // current selection.
            comboBox_Action.Items.Clear();
            comboBox_Action.Items.Add("Function");
            // For model 0, the list positions equal the case numbers in CallForm1_Click (1 through
            // 16). The three --- rows at positions 1, 5 and 9 act as group headers that open
            // nothing.
            int tmpindex = comboModel.SelectedIndex;
            switch (tmpindex)
            {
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
                // Models 1 and 2 list their functions in a different order from model 0.
                // CallForm1_Click maps their positions to the model 0 positions before dispatch.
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
                    comboBox_Action.Items.Add("5685-連控"); ;
                    break;
                // Any other index, including -1 when the selection is cleared, leaves only the
                // placeholder.
                default:
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Opens the child window for the selected function, passing this form to its constructor,
        /// then resets the model and function combos to their first items.
        /// </summary>
        private void CallForm1_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            // 0 is the Function placeholder and -1 means nothing is selected; neither opens a
            // window.
            int tmpindex = comboBox_Action.SelectedIndex;
            // Models 1 and 2 use another order, so their positions are mapped to model 0 positions.
            if ((comboModel.SelectedIndex == 1 || comboModel.SelectedIndex == 2) && tmpindex > 0 && tmpindex < 14)
                tmpindex = new int[] { 0, 6, 7, 10, 8, 11, 12, 13, 14, 15, 16, 4, 2, 3 }[tmpindex];
            // After the mapping above, model 1 item 3 (L824-電源) becomes 10, which opens Power, and
            // item 12 (5685-單控) becomes 2, which opens FSingle_5685. Index 0 and indices 14 or
            // more are not remapped.
            if (tmpindex != 0)
            {
                // All thirteen windows are constructed on every nonzero selection, each receiving
                // this form, but the switch shows at most one of them. For -1 or a header row,
                // none is shown.
                FSingle_5685 Form2 = new FSingle_5685(this);
                FMulti_5685 Form3 = new FMulti_5685(this);
                Scene_10 Form4 = new Scene_10(this);
                FSingle_9821 Form5 = new FSingle_9821(this);
                FMulti_9821 Form6 = new FMulti_9821(this);
                Scene Form7 = new Scene(this);
                Power Form8 = new Power(this);
                AutoBrightCtrl Form9 = new AutoBrightCtrl(this);
                AutoBright Form10 = new AutoBright(this);
                AutoBrightMix Form11 = new AutoBrightMix(this);
                ManualBrightCtrl Form12 = new ManualBrightCtrl(this);
                Delaytime Form13 = new Delaytime(this);
                Scene_8 Form14 = new Scene_8(this);
                // Show opens the window modeless, so this handler goes on at once and resets the
                // combos while the child window is still open.
                switch (tmpindex)
                {
                    // Header rows 1, 5 and 9 open nothing.
                    case 1://---DO-5685---
                        break;
                    case 2://5685單控
                        Form2.Show();
                        // Every child window shares Form2_FormClosed. Attaching it after Show
                        // still works, because the window can only close while a later UI message
                        // is being handled.
                        Form2.FormClosed += Form2_FormClosed;
                        break;
                    case 3://5685連控
                        Form3.Show();
                        Form3.FormClosed += Form2_FormClosed;
                        break;
                    case 4://5685場景記憶
                        Form4.Show();
                        Form4.FormClosed += Form2_FormClosed;
                        break;
                    case 5://---EZ-5645S---
                        break;
                    case 6://5645單控
                        Form5.Show();
                        Form5.FormClosed += Form2_FormClosed;
                        break;
                    case 7://5645連控
                        Form6.Show();
                        Form6.FormClosed += Form2_FormClosed;
                        break;
                    case 8://5645場景
                        Form7.Show();
                        Form7.FormClosed += Form2_FormClosed;
                        break;
                    case 9://---EZ-L824F---
                        break;
                    case 10://L824電源
                        Form8.Show();
                        Form8.FormClosed += Form2_FormClosed;
                        break;
                    case 11://L824自動亮度
                        Form9.Show();
                        Form9.FormClosed += Form2_FormClosed;
                        break;
                    case 12://L824直接亮度
                        Form10.Show();
                        Form10.FormClosed += Form2_FormClosed;
                        break;
                    case 13://L824自動混色
                        Form11.Show();
                        Form11.FormClosed += Form2_FormClosed;
                        break;
                    case 14://L824指定混色
                        Form12.Show();
                        Form12.FormClosed += Form2_FormClosed;
                        break;
                    case 15://L824延時
                        Form13.Show();
                        Form13.FormClosed += Form2_FormClosed;
                        break;
                    case 16://L824場景
                        Form14.Show();
                        Form14.FormClosed += Form2_FormClosed;
                        break;
                }
            }
            // Setting comboModel to 0 raises comboModel_SelectedIndexChanged when the index
            // actually changes, which rebuilds the function list for model 0. The function combo
            // is reset afterwards, so it selects the placeholder in the rebuilt list. If
            // comboModel was already 0, the model 0 list is already in place.
            comboModel.SelectedIndex = 0;
            // After this reset, a second click without a new choice sees index 0 and opens
            // nothing.
            comboBox_Action.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared by all child windows opened in CallForm1_Click. It returns keyboard focus to
        /// metroTextBox1 whenever any of them closes.
        /// </summary>
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            metroTextBox1.Focus();
        }

        /// <summary>
        /// Stores callingForm in mainForm, builds this form's controls, then empties the calling
        /// form's text box through tbx. callingForm must be an NMainForm_9821: the as cast gives
        /// null for any other type or for null, and the tbx write then throws
        /// NullReferenceException.
        /// </summary>
        public void SetName(Form callingForm)
        {
            // Cast the calling form to type NMainForm_9821 and store it in the member variable.
            mainForm = callingForm as NMainForm_9821;

            // Builds this form's controls. When callingForm is this same form, the tbx write below
            // targets the metroTextBox1 created here.
            InitializeComponent();
            // Empties the text box of mainForm, which may be a different window from the one whose
            // controls were just built.
            mainForm.tbx = "";
        }
    }
}
