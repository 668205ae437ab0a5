/*
 * Drives a tile-layout form: a layout combo box enables the first rows-times-columns of twelve
 * tiles, and a track bar value is shown as half-seconds and split into two hex text fields. The
 * track bar, its two step buttons and checkBox4 are linked: every change marks the box checked,
 * and unchecking it resets the track bar and its related fields. Small helpers convert between
 * decimal and hex text and pad or strip a leading zero. NewData copies grid cells 7 to 120 from a
 * source row (row 63 when clearing) into the row at SelectTile, then paints that tile green, so
 * SelectTile must already point at a valid row.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.DirectoryServices;

namespace TALBETO
{
    public partial class Multi_9821 : MetroForm
    {
        /// <summary>
        /// Each call first resets all twelve tiles to disabled and Blue so that picking a smaller
        /// layout after a larger one leaves no tile enabled. The switch then enables the first
        /// rows-times-columns tiles and paints the rest White; enabled tiles stay Blue. For example
        /// "2X3" enables tiles 1 to 6 and whitens 7 to 12. An item not listed leaves all twelve
        /// disabled and Blue. A null SelectedItem throws NullReferenceException at the ToString
        /// call.
        /// </summary>
        private void metroComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.metroTile1.Enabled = false;
            this.metroTile2.Enabled = false;
            this.metroTile3.Enabled = false;
            this.metroTile4.Enabled = false;
            this.metroTile5.Enabled = false;
            this.metroTile6.Enabled = false;
            this.metroTile7.Enabled = false;
            this.metroTile8.Enabled = false;
            this.metroTile9.Enabled = false;
            this.metroTile10.Enabled = false;
            this.metroTile11.Enabled = false;
            this.metroTile12.Enabled = false;

            this.metroTile1.Style = "Blue";
            this.metroTile2.Style = "Blue";
            this.metroTile3.Style = "Blue";
            this.metroTile4.Style = "Blue";
            this.metroTile5.Style = "Blue";
            this.metroTile6.Style = "Blue";
            this.metroTile7.Style = "Blue";
            this.metroTile8.Style = "Blue";
            this.metroTile9.Style = "Blue";
            this.metroTile10.Style = "Blue";
            this.metroTile11.Style = "Blue";
            this.metroTile12.Style = "Blue";


            // The case labels are matched exactly, so the item text must use an uppercase X with
            // no spaces.
            switch (metroComboBox2.SelectedItem.ToString())
            {
                case "1X1":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Style = "White";
                    this.metroTile3.Style = "White";
                    this.metroTile4.Style = "White";
                    this.metroTile5.Style = "White";
                    this.metroTile6.Style = "White";
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "1X2":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Style = "White";
                    this.metroTile4.Style = "White";
                    this.metroTile5.Style = "White";
                    this.metroTile6.Style = "White";
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "1X3":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Style = "White";
                    this.metroTile5.Style = "White";
                    this.metroTile6.Style = "White";
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "1X4":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Enabled = true;
                    this.metroTile5.Style = "White";
                    this.metroTile6.Style = "White";
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "2X1":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Style = "White";
                    this.metroTile4.Style = "White";
                    this.metroTile5.Style = "White";
                    this.metroTile6.Style = "White";
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "2X2":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Enabled = true;
                    this.metroTile5.Style = "White";
                    this.metroTile6.Style = "White";
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "2X3":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Enabled = true;
                    this.metroTile5.Enabled = true;
                    this.metroTile6.Enabled = true;
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "2X4":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Enabled = true;
                    this.metroTile5.Enabled = true;
                    this.metroTile6.Enabled = true;
                    this.metroTile7.Enabled = true;
                    this.metroTile8.Enabled = true;
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "3X1":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Style = "White";
                    this.metroTile5.Style = "White";
                    this.metroTile6.Style = "White";
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "3X2":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Enabled = true;
                    this.metroTile5.Enabled = true;
                    this.metroTile6.Enabled = true;
                    this.metroTile7.Style = "White";
                    this.metroTile8.Style = "White";
                    this.metroTile9.Style = "White";
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                case "3X3":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Enabled = true;
                    this.metroTile5.Enabled = true;
                    this.metroTile6.Enabled = true;
                    this.metroTile7.Enabled = true;
                    this.metroTile8.Enabled = true;
                    this.metroTile9.Enabled = true;
                    this.metroTile10.Style = "White";
                    this.metroTile11.Style = "White";
                    this.metroTile12.Style = "White";
                    break;
                // "3X4" is the only layout that enables all twelve tiles, so it whitens none.
                case "3X4":
                    this.metroTile1.Enabled = true;
                    this.metroTile2.Enabled = true;
                    this.metroTile3.Enabled = true;
                    this.metroTile4.Enabled = true;
                    this.metroTile5.Enabled = true;
                    this.metroTile6.Enabled = true;
                    this.metroTile7.Enabled = true;
                    this.metroTile8.Enabled = true;
                    this.metroTile9.Enabled = true;
                    this.metroTile10.Enabled = true;
                    this.metroTile11.Enabled = true;
                    this.metroTile12.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Values above 99 are split into tens and units, and each part is written as uppercase hex
        /// with no padding. For example, 125 gives bit_8 = 12 and bit_9 = 5, which appear as "C"
        /// and "5". Smaller values go whole into the first field, so 50 shows "32", and the second
        /// field is set to "FF".
        /// </summary>
        private void metroTrackBar1_Scroll(object sender, EventArgs e)
        {
            int xxx = this.metroTrackBar1.Value;
            if (metroTrackBar1.Value > 99)
            {
                //表示大於99
                bit_8 = xxx / 10;
                bit_9 = xxx % 10;
                // The value passes through a char and back to an int before being formatted with
                // {0:X}.
                string xxx1 = string.Format("{0:X}", Convert.ToInt32((char)this.bit_8));
                string xxx2 = string.Format("{0:X}", Convert.ToInt32((char)this.bit_9));

                this.trackval1.Text = xxx1.ToString();
                this.trackval2.Text = xxx2.ToString();
            }
            else
            {
                bit_8 = xxx;
                string xxx1 = string.Format("{0:X}", Convert.ToInt32((char)this.bit_8));

                this.trackval1.Text = xxx1.ToString();
                // When there is no units part, the second field holds "FF" instead of being left
                // empty.
                this.trackval2.Text = "FF";
            }
            
           
            // Each track bar step is half a second, so a value of 125 shows as "62.5s".
            metroLabel15.Text = (this.metroTrackBar1.Value * 0.5).ToString() + "s";
            this.lblTrack.Text = this.metroTrackBar1.Value.ToString();

            // Any track bar change marks checkBox4 checked. That box's handler acts only on
            // unchecking, so checking it here resets nothing.
            this.checkBox4.Checked = true;
        }
        /// <summary>
        /// Unchecking the box sets the track bar back to 0, empties both hex fields and comboBox2's
        /// text, and selects the first entry in Keybtn and comboBox1. Checking it does nothing
        /// here. SelectedIndex = 0 assumes each of those combo boxes has at least one item.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked == false)
            {
                metroTrackBar1.Value = 0;

                metroLabel15.Text = "0s";
                trackval1.Text = "";
                trackval2.Text = "";
                Keybtn.SelectedIndex = 0;
                comboBox1.SelectedIndex = 0;
                comboBox2.Text = "";
            }
        }
        /// <summary>
        /// Parses two hex strings into bytes 7 and 8 of data, for example "C" gives 12 and "FF"
        /// gives 255. byte.Parse throws FormatException on an empty or non-hex string, such as the
        /// empty fields left after unchecking checkBox4, and OverflowException above FF.
        /// </summary>
        public void OrgTrack(string set1, string set2)
        {
            data[7] = byte.Parse(set1, System.Globalization.NumberStyles.AllowHexSpecifier);
            data[8] = byte.Parse(set2, System.Globalization.NumberStyles.AllowHexSpecifier);
        }
        /// <summary>
        /// Steps the track bar down by one, but not below Minimum. Programmatically setting Value
        /// does not call the Scroll handler, so it is called directly to refresh the hex fields and
        /// labels. That call also rewrites metroLabel15 with the same Value * 0.5 text.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            this.checkBox4.Checked = true;
            // The bound check comes before the decrement because setting Value below Minimum
            // throws ArgumentOutOfRangeException.
            if (this.metroTrackBar1.Value > metroTrackBar1.Minimum)
            {
                this.metroTrackBar1.Value--;
                double xxx = this.metroTrackBar1.Value;
                metroLabel15.Text = (xxx / 2) + "s";
                this.metroTrackBar1_Scroll(this.metroTrackBar1, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Steps the track bar up by one, but not past Maximum, and then reruns the Scroll handler
        /// to refresh the displayed values. Checking the box first keeps it checked even when the
        /// value is already at Maximum and nothing changes.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            this.checkBox4.Checked = true;
            if (this.metroTrackBar1.Value < metroTrackBar1.Maximum)
            {
                this.metroTrackBar1.Value += 1;
                double xxx = this.metroTrackBar1.Value;
                metroLabel15.Text = (xxx / 2) + "s";
                this.metroTrackBar1_Scroll(this.metroTrackBar1, EventArgs.Empty);
            }
        }

      
        /// <summary>
        /// Each of these click handlers passes its tile number to getdata and then paints both the
        /// main tile and its matching tile in the 61 to 69 row green. Tile 6n pairs with tile n:
        /// for example, metroTile63 pairs with metroTile3 and getdata(3).
        /// </summary>
        private void metroTile61_Click(object sender, EventArgs e)
        {
            this.getdata(1);
            this.metroTile1.Style = "Green";
            this.metroTile61.Style = "Green";
            
        }

        private void metroTile62_Click(object sender, EventArgs e)
        {
            this.getdata(2);
            this.metroTile2.Style = "Green";
            this.metroTile62.Style = "Green";
        }

        private void metroTile63_Click(object sender, EventArgs e)
        {
            this.getdata(3);
            this.metroTile3.Style = "Green";
            this.metroTile63.Style = "Green";
        }

        private void metroTile64_Click(object sender, EventArgs e)
        {
            this.getdata(4);
            this.metroTile4.Style = "Green";
            this.metroTile64.Style = "Green";
        }

        private void metroTile65_Click(object sender, EventArgs e)
        {
            this.getdata(5);
            this.metroTile5.Style = "Green";
            this.metroTile65.Style = "Green";
        }

        private void metroTile66_Click(object sender, EventArgs e)
        {
            this.getdata(6);
            this.metroTile6.Style = "Green";
            this.metroTile66.Style = "Green";
        }

        private void metroTile67_Click(object sender, EventArgs e)
        {
            this.getdata(7);
            this.metroTile7.Style = "Green";
            this.metroTile67.Style = "Green";
        }

        private void metroTile68_Click(object sender, EventArgs e)
        {
            this.getdata(8);
            this.metroTile8.Style = "Green";
            this.metroTile68.Style = "Green";
        }

        private void metroTile69_Click(object sender, EventArgs e)
        {
            this.getdata(9);
            this.metroTile9.Style = "Green";
            this.metroTile69.Style = "Green";
        }
       

        /// <summary>
        /// Convert.ToString with base 16 returns lowercase hex without padding, so 10 gives "a". A
        /// negative value gives its 32-bit two's-complement form, so -1 gives "ffffffff".
        /// </summary>
        private string transsixteen(int value)//十進轉十六進
        {
            string i = Convert.ToString(value, 16);
            return i;
        }


        /// <summary>
        /// Parses hex text in either letter case, so "ff" and "FF" both give 255. Text that is not
        /// valid hex throws FormatException.
        /// </summary>
        private int transten(string value)//十六進轉十進
        {
            int i = Convert.ToInt32(value, 16);
            return i;
        }


        /// <summary>
        /// Only text that is exactly two characters long is returned unchanged; anything else gets
        /// a single "0" in front. So "a" becomes "0a", "" becomes "0" and "abc" becomes "0abc". It
        /// is not a pad-to-length function.
        /// </summary>
        private string addzero(string value)
        {
            string i = "";
            if (value.Length == 2)
                i = value;
            else
                i = "0" + value;
            return i;
        }

        /// <summary>
        /// Strips the leading zero only from the nine strings "01" to "09". "00", "0a" and any
        /// other text come back unchanged, so it does not undo addzero for hex digits a to f.
        /// </summary>
        private string delzero(string value)
        {
            string i = value;
            switch (value)
            {
                case "01":
                    i = "1";
                    break;
                case "02":
                    i = "2";
                    break;
                case "03":
                    i = "3";
                    break;
                case "04":
                    i = "4";
                    break;
                case "05":
                    i = "5";
                    break;
                case "06":
                    i = "6";
                    break;
                case "07":
                    i = "7";
                    break;
                case "08":
                    i = "8";
                    break;
                case "09":
                    i = "9";
                    break;

                default:
                    break;
            }
            return i;
        }

        private void cmbcopy_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Asks for confirmation, then clears by calling NewData(0), which copies row 63 over the
        /// selected tile's row. ClearTitle(0) is called after the grid copy.
        /// </summary>
        private void metroButton8_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("確定清除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                NewData(0);
                ClearTitle(0);
            }
        }

        /// <summary>
        /// column is the source row index, and 0 means clear. Clearing uses row 63 as the source
        /// and reports the selected tile; any other value copies that row and reports its number.
        /// Cells 7 through 120, which is 114 cells, are copied into row SelectTile. The grid must
        /// have a row 63 and the SelectTile row, plus at least 121 columns, or the indexers throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void NewData(int column)
        {
             int i = column;

             if (i == 0)
             {
                  i = 63;
                  label1.Text = "已清除" + this.SelectTile + "的資料";
             }
             else
             {
                 i = column;
                 label1.Text = "已複製" + i + "的資料";
             }

             // Only cells from index 7 up are copied, so cells 0 to 6 of the target row keep their
             // values.
             for (int j = 7; j < 121; j++)
             {
                 this.dataGridView1.Rows[this.SelectTile].Cells[j].Value = dataGridView1.Rows[i].Cells[j].Value;
             }
             // getdatacopy runs after the grid row has been overwritten, so it sees the copied
             // values.
             this.getdatacopy(this.SelectTile);
             // Tiles 1 to 9 have a matching tile in the 61 to 69 row, so both are painted green.
             // Tiles 10 to 42 paint only the main tile. Any other SelectTile value paints nothing.
             switch (this.SelectTile)
             {
                 case 1:
                    this.metroTile1.Style = "Green";
                    this.metroTile61.Style = "Green";
                    break;
                 case 2:
                     this.metroTile2.Style = "Green";
                     this.metroTile62.Style = "Green";
                     break;
                 case 3:
                     this.metroTile3.Style = "Green";
                     this.metroTile63.Style = "Green";
                     break;
                 case 4:
                     this.metroTile4.Style = "Green";
                     this.metroTile64.Style = "Green";
                     break;
                 case 5:
                     this.metroTile5.Style = "Green";
                     this.metroTile65.Style = "Green";
                     break;
                 case 6:
                     this.metroTile6.Style = "Green";
                     this.metroTile66.Style = "Green"; 
                     break;
                 case 7:
                     this.metroTile7.Style = "Green";
                     this.metroTile67.Style = "Green";
                     break;
                 case 8:
                     this.metroTile8.Style = "Green";
                     this.metroTile68.Style = "Green";
                     break;
                 case 9:
                     this.metroTile9.Style = "Green";
                     this.metroTile69.Style = "Green";
                     break;
                 case 10:
                     this.metroTile10.Style = "Green";
                     break;
                 case 11:
                     this.metroTile11.Style = "Green";
                     break;
                 case 12:
                     this.metroTile12.Style = "Green";
                     break;
                 case 13:
                     this.metroTile13.Style = "Green";
                     break;
                 case 14:
                     this.metroTile14.Style = "Green";
                     break;
                 case 15:
                     this.metroTile15.Style = "Green";
                     break;
                 case 16:
                     this.metroTile16.Style = "Green";
                     break;
                 case 17:
                     this.metroTile17.Style = "Green";
                     break;
                 case 18:
                     this.metroTile18.Style = "Green";
                     break;
                 case 19:
                     this.metroTile19.Style = "Green";
                     break;
                 case 20:
                     this.metroTile20.Style = "Green";
                     break;
                 case 21:
                     this.metroTile21.Style = "Green";
                     break;
                 case 22:
                     this.metroTile22.Style = "Green";
                     break;
                 case 23:
                     this.metroTile23.Style = "Green";
                     break;
                 case 24:
                     this.metroTile24.Style = "Green";
                     break;
                 case 25:
                     this.metroTile25.Style = "Green";
                     break;
                 case 26:
                     this.metroTile26.Style = "Green";
                     break;
                 case 27:
                     this.metroTile27.Style = "Green";
                     break;
                 case 28:
                     this.metroTile28.Style = "Green";
                     break;
                 case 29:
                     this.metroTile29.Style = "Green";
                     break;
                 case 30:
                     this.metroTile30.Style = "Green";
                     break;
                 case 31:
                     this.metroTile31.Style = "Green";
                     break;
                 case 32:
                     this.metroTile32.Style = "Green";
                     break;
                 case 33:
                     this.metroTile33.Style = "Green";
                     break;
                 case 34:
                     this.metroTile34.Style = "Green";
                     break;
                 case 35:
                     this.metroTile35.Style = "Green";
                     break;
                 case 36:
                     this.metroTile36.Style = "Green";
                     break;
                 case 37:
                     this.metroTile37.Style = "Green";
                     break;
                 case 38:
                     this.metroTile38.Style = "Green";
                     break;
                 case 39:
                     this.metroTile39.Style = "Green";
                     break;
                 case 40:
                     this.metroTile40.Style = "Green";
                     break;
                 case 41:
                     this.metroTile41.Style = "Green"; 
                     break;
                 case 42:
                     this.metroTile42.Style = "Green";
                     break;

             }
        } 
    }
}
