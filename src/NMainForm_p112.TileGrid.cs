/*
 * Drives one part of the form's tile editor: a layout combo box decides which of the twelve grid
 * tiles (metroTile1 to metroTile12) are enabled, a trackbar sets a time in half-second steps and
 * shows it as hex text, and clicking a side tile (metroTile61 to metroTile72) hands its number to
 * getdata and turns that pair Green. Small helpers convert between decimal and hex strings and add
 * or strip a leading zero. Clearing or copying moves cells 7 to 122 of one dataGridView1 row into
 * the row indexed by the shared SelectTile field, then calls getdatacopy and recolours the
 * matching tile.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class NMainForm_p112 : MetroFramework.Forms.MetroForm
    {

        #region metroComboBox2_SelectedIndexChanged(繪圖)
        /// <summary>
        /// Rebuilds the grid for the chosen layout in two passes: first tiles 1 to 12 are all
        /// disabled and reset to Blue, then the matching case enables a leading run of tiles and
        /// paints the rest White. The reset pass matters because each case only sets what it turns
        /// on, so without it tiles enabled or whitened by the previous layout would carry over.
        /// SelectedItem must be non-null for ToString, and a string matching no case leaves all
        /// twelve disabled and Blue.
        /// </summary>
        private void metroComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            metroTile1.Enabled = false;
            metroTile2.Enabled = false;
            metroTile3.Enabled = false;
            metroTile4.Enabled = false;
            metroTile5.Enabled = false;
            metroTile6.Enabled = false;
            metroTile7.Enabled = false;
            metroTile8.Enabled = false;
            metroTile9.Enabled = false;
            metroTile10.Enabled = false;
            metroTile11.Enabled = false;
            metroTile12.Enabled = false;
            //颜色还原
            metroTile1.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile2.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile3.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile4.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile5.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile6.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile7.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile8.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile9.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile10.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile11.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile12.Style = MetroFramework.MetroColorStyle.Blue;

            //做圖
            switch (metroComboBox2.SelectedItem.ToString())
            {
                #region "1X1"
                // For most layouts the number of enabled tiles is the two figures multiplied,
                // counting from tile 1: 1X4 enables 1 to 4 and whitens 5 to 12, and 2X3 enables 1
                // to 6 and whitens 7 to 12. Only the enabled tiles keep the Blue from the reset
                // pass.
                case "1X1":
                    metroTile1.Enabled = true;
                    metroTile2.Style = MetroFramework.MetroColorStyle.White;
                    metroTile3.Style = MetroFramework.MetroColorStyle.White;
                    metroTile4.Style = MetroFramework.MetroColorStyle.White;
                    metroTile5.Style = MetroFramework.MetroColorStyle.White;
                    metroTile6.Style = MetroFramework.MetroColorStyle.White;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "1X2"
                case "1X2":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Style = MetroFramework.MetroColorStyle.White;
                    metroTile4.Style = MetroFramework.MetroColorStyle.White;
                    metroTile5.Style = MetroFramework.MetroColorStyle.White;
                    metroTile6.Style = MetroFramework.MetroColorStyle.White;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "1X3"
                case "1X3":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Style = MetroFramework.MetroColorStyle.White;
                    metroTile5.Style = MetroFramework.MetroColorStyle.White;
                    metroTile6.Style = MetroFramework.MetroColorStyle.White;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "1X4"
                case "1X4":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Style = MetroFramework.MetroColorStyle.White;
                    metroTile6.Style = MetroFramework.MetroColorStyle.White;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "2X1"
                // 2X1 sets exactly the same tiles as 1X2, and 3X1 likewise matches 1X3, since only
                // the tile count decides what each case does.
                case "2X1":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Style = MetroFramework.MetroColorStyle.White;
                    metroTile4.Style = MetroFramework.MetroColorStyle.White;
                    metroTile5.Style = MetroFramework.MetroColorStyle.White;
                    metroTile6.Style = MetroFramework.MetroColorStyle.White;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "2X2"
                case "2X2":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Style = MetroFramework.MetroColorStyle.White;
                    metroTile6.Style = MetroFramework.MetroColorStyle.White;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "2X3"
                case "2X3":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Enabled = true;
                    metroTile6.Enabled = true;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "2X4"
                case "2X4":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Enabled = true;
                    metroTile6.Enabled = true;
                    metroTile7.Enabled = true;
                    metroTile8.Enabled = true;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "3X1"
                case "3X1":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Style = MetroFramework.MetroColorStyle.White;
                    metroTile5.Style = MetroFramework.MetroColorStyle.White;
                    metroTile6.Style = MetroFramework.MetroColorStyle.White;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "3X2"
                case "3X2":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Enabled = true;
                    metroTile6.Enabled = true;
                    metroTile7.Style = MetroFramework.MetroColorStyle.White;
                    metroTile8.Style = MetroFramework.MetroColorStyle.White;
                    metroTile9.Style = MetroFramework.MetroColorStyle.White;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                #endregion

                #region "3X3"
                // Enables tiles 1 to 11 and then paints 10 to 12 White, so tiles 10 and 11 end up
                // enabled while White and tile 12 stays disabled.
                case "3X3":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Enabled = true;
                    metroTile6.Enabled = true;
                    metroTile7.Enabled = true;
                    metroTile8.Enabled = true;
                    metroTile9.Enabled = true;
                    metroTile10.Enabled = true;
                    metroTile11.Enabled = true;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;

                    // Shows side tiles 69 to 72, the partners of grid tiles 9 to 12 in the click
                    // handlers below. Nothing in this handler hides them again, so after switching
                    // to a smaller layout they remain visible.
                    metroTile69.Visible = true;
                    metroTile70.Visible = true;
                    metroTile71.Visible = true;
                    metroTile72.Visible = true;

                    break;
                #endregion

                #region "3X4"
                // All twelve tiles are enabled here, yet tiles 10 to 12 are still painted White
                // afterwards, the same as in the 3X3 case.
                case "3X4":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Enabled = true;
                    metroTile6.Enabled = true;
                    metroTile7.Enabled = true;
                    metroTile8.Enabled = true;
                    metroTile9.Enabled = true;
                    metroTile10.Enabled = true;
                    metroTile11.Enabled = true;
                    metroTile12.Enabled = true;

                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;

                    metroTile69.Visible = true;
                    metroTile70.Visible = true;
                    metroTile71.Visible = true;
                    metroTile72.Visible = true;
                    break;
                    #endregion
            }
        }

        #endregion

        #region metroTrackBar1_Scroll
        /// <summary>
        /// Turns the trackbar position into two hex strings. Above 99 the value is split into its
        /// tens part and last digit: 125 gives bit_8 = 12 and bit_9 = 5, shown as "C" and "5". At
        /// 99 or less the whole value goes into bit_8 and trackval2 gets "FF": 45 shows "2D" and
        /// "FF".
        /// </summary>
        private void metroTrackBar1_Scroll(object sender, EventArgs e)
        {
            int t1 = metroTrackBar1.Value;
            if (metroTrackBar1.Value > 99)
            {
                bit_8 = t1 / 10;
                bit_9 = t1 % 10;
                // Casting to char and back through Convert.ToInt32 yields the same number, so
                // "{0:X}" gives plain uppercase hex with no padding: 12 gives "C" and 5 gives "5".
                string s8 = string.Format(@"{0:X}", Convert.ToInt32((char)bit_8));
                string s9 = string.Format(@"{0:X}", Convert.ToInt32((char)bit_9));
                trackval1.Text = s8.ToString(); ;
                trackval2.Text = s9.ToString();
            }
            else
            {
                bit_8 = t1;
                string s8 = string.Format(@"{0:X}", Convert.ToInt32((char)bit_8));
                trackval1.Text = s8.ToString();
                trackval2.Text = "FF";
            }
            // Each trackbar step is half a second, so a value of 45 shows "22.5s".
            metroLabel15.Text = (metroTrackBar1.Value * 0.5).ToString() + "s";
            lblTrack.Text = metroTrackBar1.Value.ToString();

            // Any movement turns checkBox4 on; its CheckedChanged handler acts only when the box
            // is unchecked, so this never triggers the reset there.
            checkBox4.Checked = true;
        }
        #endregion


        #region checkBox4_CheckedChanged(toggle更改)
        /// <summary>
        /// Unchecking checkBox4 puts the time setting back to its zero state: trackbar 0, "0s",
        /// both hex texts empty, Keybtn and comboBox1 at index 0 and comboBox2 text cleared.
        /// Checking it does nothing here; the trackbar and both step buttons check it themselves.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox4.Checked)
            {
                metroTrackBar1.Value = 0;
                metroLabel15.Text = "0s";
                trackval1.Text = "";
                trackval2.Text = "";
                Keybtn.SelectedIndex = 0;
                comboBox1.SelectedIndex = 0;
                comboBox2.Text = ("");
            }
        }
        #endregion

        #region OrginTrack(trackBar帶入)
        /// <summary>
        /// Parses two hex strings into positions 7 and 8 of the shared data array: "2D" gives 45
        /// and "FF" gives 255. AllowHexSpecifier accepts only hex digits, so a "0x" prefix or an
        /// empty string throws FormatException and anything above FF throws OverflowException. If
        /// the first parse succeeds and the second throws, data[7] has already been written.
        /// </summary>
        public void OrgTrack(string set1, string set2)
        {
            data[7] = byte.Parse(set1, System.Globalization.NumberStyles.AllowHexSpecifier);
            data[8] = byte.Parse(set2, System.Globalization.NumberStyles.AllowHexSpecifier);
        }
        #endregion

        #region button5_Click/button6_Click(trackbar增減)
        /// <summary>
        /// Steps the trackbar down by one, guarded by Minimum so Value stays in range. label1 is
        /// cleared first, and checkBox4 is checked before the change so the reset branch of its
        /// handler cannot run. The Scroll handler is then called directly so bit_8, bit_9 and the
        /// hex texts follow the new value; it rewrites metroLabel15 with the same text, since s / 2
        /// equals Value * 0.5.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            checkBox4.Checked = true;
            if (metroTrackBar1.Value > metroTrackBar1.Minimum)
            {
                metroTrackBar1.Value--;
                double s = metroTrackBar1.Value;
                metroLabel15.Text = (s / 2).ToString() + "s";
                metroTrackBar1_Scroll(metroTrackBar1, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Works like button5_Click but goes up, bounded by Maximum, and leaves label1 as it is.
        /// Example: at 99 one click gives 100, which moves the display from the single-value form
        /// "63" and "FF" to the split form "A" and "0".
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            checkBox4.Checked = true;
            if (metroTrackBar1.Value < metroTrackBar1.Maximum)
            {
                metroTrackBar1.Value++;
                double s = metroTrackBar1.Value;
                metroLabel15.Text = (s / 2).ToString() + "s";
                metroTrackBar1_Scroll(metroTrackBar1, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Each of the twelve side-tile handlers follows one pattern: pass the grid number to
        /// getdata, then paint both that grid tile and this side tile Green. Side tile 60 + n pairs
        /// with grid tile n, so metroTile61 handles 1 and metroTile72 handles 12. The layout combo
        /// box resets grid tiles 1 to 12 to Blue but does not touch the side tiles, which keep
        /// their Green.
        /// </summary>
        private void metroTile61_Click(object sender, EventArgs e)
        {
            getdata(1);
            metroTile1.Style = MetroFramework.MetroColorStyle.Green;
            metroTile61.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile62_Click(object sender, EventArgs e)
        {
            getdata(2);
            metroTile2.Style = MetroFramework.MetroColorStyle.Green;
            metroTile62.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile63_Click(object sender, EventArgs e)
        {
            getdata(3);
            metroTile3.Style = MetroFramework.MetroColorStyle.Green;
            metroTile63.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile64_Click(object sender, EventArgs e)
        {
            getdata(4);
            metroTile4.Style = MetroFramework.MetroColorStyle.Green;
            metroTile64.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile65_Click(object sender, EventArgs e)
        {
            getdata(5);
            metroTile5.Style = MetroFramework.MetroColorStyle.Green;
            metroTile65.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile66_Click(object sender, EventArgs e)
        {
            getdata(6);
            metroTile6.Style = MetroFramework.MetroColorStyle.Green;
            metroTile66.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile67_Click(object sender, EventArgs e)
        {
            getdata(7);
            metroTile7.Style = MetroFramework.MetroColorStyle.Green;
            metroTile67.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile68_Click(object sender, EventArgs e)
        {
            getdata(8);
            metroTile8.Style = MetroFramework.MetroColorStyle.Green;
            metroTile68.Style = MetroFramework.MetroColorStyle.Green;
        }

        /// <summary>
        /// Tiles 69 to 72 are the four side tiles that the 3X3 and 3X4 layouts make visible.
        /// </summary>
        private void metroTile69_Click(object sender, EventArgs e)
        {
            getdata(9);
            metroTile9.Style = MetroFramework.MetroColorStyle.Green;
            metroTile69.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile70_Click(object sender, EventArgs e)
        {
            getdata(10);
            metroTile10.Style = MetroFramework.MetroColorStyle.Green;
            metroTile70.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile71_Click(object sender, EventArgs e)
        {
            getdata(11);
            metroTile11.Style = MetroFramework.MetroColorStyle.Green;
            metroTile71.Style = MetroFramework.MetroColorStyle.Green;
        }

        private void metroTile72_Click(object sender, EventArgs e)
        {
            getdata(12);
            metroTile12.Style = MetroFramework.MetroColorStyle.Green;
            metroTile72.Style = MetroFramework.MetroColorStyle.Green;
        }

        #region 十進位轉十六進位
        /// <summary>
        /// Gives the value in lowercase hex without padding: 255 becomes "ff" and 10 becomes "a".
        /// Negative numbers come out as 32-bit two's complement, so -1 becomes "ffffffff".
        /// </summary>
        private string transsixteen(int value)
        {
            string txtvalue = Convert.ToString(value, 16);
            return txtvalue;
        }
        #endregion

        #region 十六進位轉十進位
        /// <summary>
        /// Reads a base-16 string back into an int, ignoring letter case: "ff" gives 255 and "2D"
        /// gives 45. Eight digits are read as two's complement, so "ffffffff" gives -1, and a
        /// non-hex character throws FormatException.
        /// </summary>
        private int transten(string value)
        {
            int txtvalue = Convert.ToInt32(value, 16);
            return txtvalue;
        }
        #endregion

        #region 補0至兩位數
        /// <summary>
        /// Pads to two characters only in the one-character case: "f" gives "0f". A value already
        /// two long is returned as it is, and any other length still gets one "0", so "" gives "0"
        /// and "123" gives "0123". A null value throws on the Length check.
        /// </summary>
        private string addzero(string value)
        {
            string a = "";
            if (value.Length == 2)
            {
                a = value;
            }
            else
            {
                a = "0" + value;
            }
            return a;
        }
        #endregion

        #region 將開頭0刪除
        /// <summary>
        /// Strips the leading zero only from the nine strings "01" to "09"; everything else comes
        /// back unchanged, including "00", "0a" and "0F". It therefore reverses addzero only for
        /// the digits 1 to 9: addzero("a") gives "0a", which stays "0a" here.
        /// </summary>
        private string delzero(string value)
        {
            string a = value;
            switch (value)
            {
                case "01":
                    a = "1";
                    break;
                case "02":
                    a = "2";
                    break;
                case "03":
                    a = "3";
                    break;
                case "04":
                    a = "4";
                    break;
                case "05":
                    a = "5";
                    break;
                case "06":
                    a = "6";
                    break;
                case "07":
                    a = "7";
                    break;
                case "08":
                    a = "8";
                    break;
                case "09":
                    a = "9";
                    break;
            }

            return a;
        }
        #endregion

        private void cmbcopy_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region button8_Click(清除)
        /// <summary>
        /// Asks for a yes/no confirmation first, so nothing changes unless Yes is chosen.
        /// NewData(0) overwrites the selected tile's row from row 63 before ClearTitle(0) runs.
        /// </summary>
        private void metroButton8_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("確定清除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                NewData(0);
                ClearTitle(0);
            }
        }
        #endregion

        #region NewData(全新資料)
        /// <summary>
        /// Copies cells 7 to 122 from a source row into the row at SelectTile. A column of 0 means
        /// clear: the source becomes row 63 and label1 reports a clear; any other value is used
        /// directly as the source row and label1 reports a copy, so row 0 can never be a source.
        /// Rows must exist at both SelectTile and the source index, each with at least 123 cells,
        /// or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void NewData(int column)
        {
            int column1 = column;
            if (column1 == 0)
            {
                column1 = 63;
                label1.Text = "已清除" + SelectTile + "的資料";
            }
            else
            {
                column1 = column;
                label1.Text = "已複製" + column1 + "的資料";
            }
            // Cells 0 to 6 of the target row are left untouched and 116 cells are overwritten.
            // When the source and SelectTile are the same row the loop changes nothing. Example:
            // SelectTile 5 with column 0 copies row 63's cells 7 to 122 into row 5.
            for (int x = 7; x <= 122; x++)
            {
                dataGridView1.Rows[SelectTile].Cells[x].Value = dataGridView1.Rows[column1].Cells[x].Value;
            }
            // getdatacopy receives SelectTile only after all 116 cells have been copied.
            getdatacopy(SelectTile);
            // Marks the tile for SelectTile Green. Numbers 1 to 12 also colour their side tile 61
            // to 72, numbers 13 to 42 colour a single tile, and any other number leaves the
            // colours as they are even though the row was still copied.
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
        #endregion
    }
}
