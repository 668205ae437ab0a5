/*
 * Copies, clears and recolors rows of dataGridView1 tied to numbered tiles, resets tile captions,
 * offers small hex-string helpers, switches timer1 on and off, and opens device dialogs from a
 * model/action pair of combo boxes. A copy goes from metroTilecopy_Click into NewData, and so does
 * a clear from the confirmed clear button. NewData overwrites columns 7–122 of row SelectTile,
 * calls getdatacopy on that row and turns its tiles green; a clear then resets the caption in
 * ClearTitle. SelectTile is not assigned in these methods and must already name the destination
 * row. CallForm1_Click reads indices from the list that comboModel's handler rebuilds.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using TALBETO;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MetroFramework;
using MetroFramework.Forms;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Passes 11 to getdata, then marks both tile 11 and tile 71 green. This is the same 11/71
        /// pairing that NewData uses when SelectTile is 11.
        /// </summary>
        private void metroTile71_Click(object sender, EventArgs e)
        {
            getdata(11);
            metroTile11.Style = MetroFramework.MetroColorStyle.Green;
            metroTile71.Style = MetroFramework.MetroColorStyle.Green;
        }

        /// <summary>
        /// Same pattern as metroTile71_Click, for the 12/72 tile pair.
        /// </summary>
        private void metroTile72_Click(object sender, EventArgs e)
        {
            getdata(12);
            metroTile12.Style = MetroFramework.MetroColorStyle.Green;
            metroTile72.Style = MetroFramework.MetroColorStyle.Green;
        }

        //int轉16進位字串
        private String transsixteen(int value)
        {
            // Convert.ToString with base 16 gives lowercase hex with no padding, e.g. 255 → "ff"
            // and 10 → "a". A negative int comes out as its 32-bit two's-complement form, so -1 →
            // "ffffffff".
            string data = System.Convert.ToString(value, 16);
            return data;
        }

        // 十六進位轉十進位
        private int transten(string value)
        {
            // Accepts hex digits in either case, e.g. "ff" or "FF" → 255 and "0a" → 10.
            // Eight-digit values with the top bit set wrap negative ("ffffffff" → -1), and any
            // non-hex character throws FormatException.
            int data = System.Convert.ToInt32(value, 16);
            return data;
        }

        /// <summary>
        /// Prepends exactly one "0" to any string whose length is not 2, so "a" → "0a" while "ff"
        /// is returned as is. Longer input also gets the zero, e.g. "1ff" → "01ff", so callers are
        /// expected to pass one or two digits.
        /// </summary>
        private string addzero(string value)
        {
            string data = "";
            if (value.Length == 2)
                data = value;
            else
                data = "0" + value;

            return data;
        }

        /// <summary>
        /// Removes the leading zero only from "01" through "09". Every other string is returned
        /// unchanged, including "00", "0a" and single characters, so "05" → "5" but "0b" stays
        /// "0b".
        /// </summary>
        private string delzero(string value)
        {
            string data = value;
            switch (value)
            {
                case "01":
                    data = "1";
                    break;
                case "02":
                    data = "2";
                    break;
                case "03":
                    data = "3";
                    break;
                case "04":
                    data = "4";
                    break;
                case "05":
                    data = "5";
                    break;
                case "06":
                    data = "6";
                    break;
                case "07":
                    data = "7";
                    break;
                case "08":
                    data = "8";
                    break;
                case "09":
                    data = "9";
                    break;

            }
            return data;


        }

        /// <summary>
        /// Left empty; the copy source is read from cmbcopy only when metroTilecopy_Click runs.
        /// </summary>
        private void cmbcopy_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void metroButton8_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes. The data is overwritten first through
            // NewData(0), and then ClearTitle restores the tile's caption to its number.
            if (MessageBox.Show("確定清除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                NewData(0);
                ClearTitle(0);
            }
        }

        /// <summary>
        /// Copies one grid row into the row at index SelectTile, or clears that row when column is
        /// 0, then calls getdatacopy and colors the destination tiles. Any other column value is a
        /// source row index; 0 is reserved for clearing, which is why metroTilecopy_Click never
        /// passes 0.
        /// </summary>
        public void NewData(int column)
        {
            int tt = column;
            if (tt == 0)
            {
                // Clearing is done as a copy from row 63, so a cleared row ends up holding
                // whatever row 63 currently holds. The label names the cleared tile here, while
                // the copy branch names the source row instead.
                tt = 63;
                label1.Text = "已清除" + SelectTile + "的資料";
            }
            else
            {
                tt = column;
                label1.Text = "已複製" + tt + "的資料";
            }
            // Only columns 7 through 122 inclusive (116 cells) are overwritten; columns 0–6 of the
            // destination row keep their values. Example: SelectTile 5 with column 12 assigns row
            // 12's cells 7–122 into row 5, and the label reports that 12 was copied. Both rows
            // must exist, or the Rows indexer throws.
            for (int i = 7; i <= 122; i++)
            {
                dataGridView1.Rows[SelectTile].Cells[i].Value = dataGridView1.Rows[tt].Cells[i].Value;
            }
            // getdatacopy runs after the loop so that it sees the destination row's new values.
            getdatacopy(SelectTile);
            // Tiles 1–12 each have a partner numbered 60 higher (1→61 through 12→72), and both
            // turn green. Tiles 13–42 have a single tile each, and any other SelectTile value
            // colors nothing.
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
                    metroTile70.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 11:
                    metroTile11.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile71.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 12:
                    metroTile12.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile72.Style = MetroFramework.MetroColorStyle.Green;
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
        /// Works like NewData, but converts each source cell to a string before assigning it and
        /// writes the copied values to copy.log. Unlike NewData, it does not call getdatacopy, and
        /// it sets the label only when clearing.
        /// </summary>
        public void NewDatabak(int column)
        {

            int tt = column;
            if (tt == 0)
            {
                tt = 63;
                label1.Text = "已清除" + SelectTile + "的資料";
            }
            else
            {
                tt = column;
            }
            // Collects the source row's values one per line, separated by CRLF, for the log file.
            string CopyDataOld = "";
            //存檔
            string FILE_NAME = "copy.log";
            String value = "";
            
                                  // Every source cell in columns 7–122 must hold a non-null Value,
                                  // since ToString is called on it both when copying and when
                                  // logging.
                                  for (int i = 7; i <= 122; i++)
                                  {
                                      value = dataGridView1.Rows[tt].Cells[i].Value.ToString();
                                      dataGridView1.Rows[SelectTile].Cells[i].Value = value;
                                      value = "";
                                      CopyDataOld += dataGridView1.Rows[tt].Cells[i].Value.ToString() + "\r\n";
                                  }

                                  // File.WriteAllText replaces copy.log on each call, so the file
                                  // holds only the most recently copied row. The relative name
                                  // resolves against the process's current directory.
                                  System.IO.File.WriteAllText(FILE_NAME, CopyDataOld.ToString());
            // Only tiles 1–9 get their partner tile (61–69) colored here. Tiles 10–42 color a
            // single tile, which differs from NewData's pairing for tiles 1–12.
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
        /// Resets the caption of the tile numbered SelectTile back to that number, e.g. SelectTile
        /// 7 sets metroTile7.Text to "7". Values outside 1–42 change nothing, and the partner tiles
        /// 61–72 keep their captions.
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

        private void CopyBtn_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the source row number for a copy into the currently selected tile and hands it to
        /// NewData; the label is emptied first so an old message does not linger.
        /// </summary>
        private void metroTilecopy_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            int no = -1;
            // A picked list item takes precedence. -1 marks that nothing was picked, and in that
            // case the text typed into the combo box is used instead.
            if (cmbcopy.SelectedItem != null && cmbcopy.SelectedItem.ToString() != "")
            {
                no = Convert.ToInt32(cmbcopy.SelectedItem);
            }
            if (no == -1)
            {
                try
                {
                    // Blank or non-numeric text throws here. The exception is turned into a prompt
                    // asking for a number from 1 to 42, and the click ends without copying.
                    no = Convert.ToInt32(cmbcopy.Text);
                }
                catch
                {
                    MessageBox.Show("請輸入1~42數字");
                    return;
                }
            }
            // 0 is skipped because NewData would treat it as a clear request, and values of 44 or
            // more are ignored, so only a proper row number reaches NewData.
            if ((no != 0) && (no < 44))
            {
                NewData(no);
            }

        }

        /// <summary>
        /// Enabling timer1 starts its ticks; setting Enabled again while it already runs has no
        /// further effect.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Setting Enabled to false and calling Stop both halt the timer, so no further ticks
            // arrive after this handler.
            timer1.Enabled = false;
            timer1.Stop();
        }

        private void SelBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds comboBox_Action's list for the chosen model. CallForm1_Click reads its selected
        /// index against this list, so the two methods must stay in step whenever entries are added
        /// or reordered.
        /// </summary>
        private void comboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
           // The list is emptied and "Function" is added first every time, so index 0 always means
           // that no action is chosen.
           comboBox_Action.Items.Clear();
           comboBox_Action.Items.Add("Function");
            // Model 0 groups its actions under three header entries at indices 1, 5 and 9, and
            // those headers open nothing. Models 1 and 2 get the same flat list of 13 actions in
            // another order. Any other model index leaves only "Function".
            switch (comboModel.SelectedIndex)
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
                    comboBox_Action.Items.Add("5685-連控");
                    break;
            }

        }
        /// <summary>
        /// Opens the dialog for the action chosen in comboBox_Action, numbered as in model 0's
        /// list, and then resets both combo boxes.
        /// </summary>
        private void CallForm1_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            int no = comboBox_Action.SelectedIndex;
            // Index 0 ("Function") opens nothing. With no selection the index is -1, which passes
            // this test but matches no case below.
            if (no != 0)
            {
                // All thirteen dialogs are constructed on each click, each given this form, but
                // only the one matching the case below is shown.
                FSingle_5685 f1 = new FSingle_5685(this);
                FMulti_5685 f2 = new FMulti_5685(this);
                Scene_10 Scene10 = new Scene_10(this);
                FSingle_9821 f3 = new FSingle_9821(this);
                FMulti_9821 f4 = new FMulti_9821(this);
                Scene Scene = new Scene(this);
                Power Power = new Power(this);
                AutoBrightCtrl AutoBrightCtrl = new AutoBrightCtrl(this);
                AutoBright AutoBright = new AutoBright(this);
                AutoBrightMix AutoBrightMix = new AutoBrightMix(this);
                ManualBrightCtrl ManualBrightCtrl = new ManualBrightCtrl(this);
                Delaytime Delaytime = new Delaytime(this);
                Scene_8 Scene8 = new Scene_8(this);
                // Models 1 and 2 list the actions in another order, so map them onto the model 0 indices.
                if ((comboModel.SelectedIndex == 1 || comboModel.SelectedIndex == 2) && no > 0 && no < 14)
                    no = new int[] { 0, 6, 7, 10, 8, 11, 12, 13, 14, 15, 16, 4, 2, 3 }[no];
                // Worked mapping: with model 1, index 3 ("L824-電源") becomes 10 and shows Power,
                // the same form as index 10 in model 0's list. Index 12 ("5685-單控") becomes 2 and
                // shows FSingle_5685.
                switch (no)
                {
                    // Cases 1, 5 and 9 are the header rows of model 0's list and open nothing.
                    // Each shown dialog is non-modal, and its FormClosed event is routed to
                    // Form2_FormClosed.
                    case 1:
                        break;
                    case 2:
                        f1.Show();
                        f1.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 3:
                        f2.Show();
                        f2.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 4:
                        Scene10.Show();
                        Scene10.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 5:
                        break;
                    case 6:
                        f3.Show();
                        f3.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 7:
                        f4.Show();
                        f4.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 8:
                        Scene.Show();
                        Scene.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 9:
                        break;
                    case 10:
                        Power.Show();
                        Power.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 11:
                        AutoBrightCtrl.Show();
                        AutoBrightCtrl.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 12:
                        AutoBright.Show();
                        AutoBright.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 13:
                        AutoBrightMix.Show();
                        AutoBrightMix.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 14:
                        ManualBrightCtrl.Show();
                        ManualBrightCtrl.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 15:
                        Delaytime.Show();
                        Delaytime.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 16:
                        Scene8.Show();
                        Scene8.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                }
            }
            // comboModel is reset first, so its SelectedIndexChanged rebuilds model 0's action
            // list whenever the model actually changes. Index 0 on the next line then selects
            // "Function" in that rebuilt list.
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;
        }
        /// <summary>
        /// Returns keyboard focus to metroTextBox1 whenever a dialog opened from CallForm1_Click
        /// closes.
        /// </summary>
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            metroTextBox1.Focus();
        }


        /// <summary>
        /// Links this form to an NMainForm_9821, builds the controls and empties that form's tbx
        /// text. callingForm must be an NMainForm_9821: otherwise the as cast yields null and the
        /// tbx assignment throws NullReferenceException.
        /// </summary>
        public void SetName(Form callingForm)
        {
            mainForm = callingForm as NMainForm_9821;
            InitializeComponent();
            mainForm.tbx = "";
        }

        /// <summary>
        /// Exposes metroTextBox1's text as a string property, so another form can read or replace
        /// it without reaching the control directly, as SetName does with mainForm.tbx.
        /// </summary>
        public string tbx
        {
            get { return metroTextBox1.Text; }
            set { metroTextBox1.Text = value; }
        }



    }

}
