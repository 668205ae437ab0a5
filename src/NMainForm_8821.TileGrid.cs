/*
 * Event handlers and helpers behind the form's numbered tiles, its data grid, a layout selector, a
 * delay trackbar and hex text input. Clicking a tile calls getdata with the tile's number and
 * paints that tile green. NewData copies cells 7 to 120 from one dataGridView1 row into the row
 * held in SelectTile, then calls getdata and repaints that tile the same way. The layout combo box
 * enables the first rows-times-columns tiles and whitens the rest. The trackbar value is split
 * into hex text for trackval1 and trackval2, which OrgTrack can parse into data[7] and data[8].
 * The remaining helpers convert between binary, hex and decimal strings and check typed hex input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;
using System.Net.Sockets;
using System.Text;
using System.Net.NetworkInformation;

namespace TALBETO
{
    public partial class NMainForm_8821 : MetroForm
    {

        //metroTile42
        private void metroTile42_Click(object sender, EventArgs e)
        {
            // Resets cmbcopy to its first entry before loading tile 42, which the metroTile61 to
            // metroTile69 handlers below do not do.
            cmbcopy.SelectedIndex = 0;
            getdata(42);
            metroTile42.Style = MetroColorStyle.Green;
        }
        private void metroButton2_Click(object sender, EventArgs e)
        {
            // Empties the grid and the three input boxes in one step; no rows remain afterwards,
            // so any later code that indexes dataGridView1.Rows needs them rebuilt first.
            dataGridView1.Rows.Clear();
            metroTextBox1.Text = "";
            RXTID.Text = "";
            metroTextBox7.Text = "";
        }

        private void metroTabPage1_Click(object sender, EventArgs e)
        {

        }

        private void metroTabPage3_Click(object sender, EventArgs e)
        {

        }

        public static string BinaryStringToHexString(string binary)
        {
            // Capacity is one character per input bit-group estimate; the StringBuilder grows if
            // two hex digits per byte need more room.
            StringBuilder result = new StringBuilder(binary.Length / 8 + 1);

            // Any length that is not a multiple of 8 gets zeros added on the left, so the first
            // group carries the high bits: "101" becomes "00000101" and gives "05", and nine bits
            // "111100001" become "0000000111100001" and give "01E1". An empty string skips both
            // the padding and the loop and returns an empty string.
            int mod4Len = binary.Length % 8;
            if (mod4Len != 0)
            {
                // pad to length multiple of 8
                binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
            }

            for (int i = 0; i < binary.Length; i += 8)
            {
                String eightBits = binary.Substring(i, 8);
                // Convert.ToByte with base 2 throws FormatException on any character other than 0
                // or 1, so no partial result is returned for bad input.
                result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
            }

            return result.ToString();
        }

        /// <summary>
        /// Parses hex to an int and writes it in binary, left-padded with zeros to 8 characters:
        /// "80" gives "10000000", "7F" gives "01111111", and "0F" gives "00001111". Non-hex input
        /// throws FormatException.
        /// </summary>
        public string HexStringToBinaryString(string strHex)
        {

            int num = Convert.ToInt32(strHex, 16);   //這兩個參數一個是你要轉換的16進制字符串，一個是轉換進制數（這裡填16，表示從16進制到10進制）

            string str2 = Convert.ToString(num, 2);   //參數2是要轉換的進制數！
            string str3 = "";
            // PadLeft does nothing once the text has 8 or more digits, so values above FF come
            // back longer than 8 characters: "1FF" gives "111111111".
            if (str2.Length == 8)
            {
                str3 = str2;

            }
            else
            {
                str3 = str2.PadLeft(8, '0');
            }


            return str3;
        }


        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps checkBox2 and checkBox3 mutually exclusive; clearing the other box raises its
            // CheckedChanged, which does nothing because that box is now unchecked, so the two
            // handlers never loop.
            if (checkBox2.Checked)
            {
                checkBox3.Checked = false;
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                checkBox2.Checked = false; ;
            }
        }
    

        private void metroTextBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            // A lowercase key is replaced by its uppercase form inserted at the caret, and Handled
            // stops the original key from also being typed; digits, dashes and other keys pass
            // through unchanged.
            if (Char.IsLower(e.KeyChar)) 
            {
                metroTextBox7.SelectedText = Char.ToUpper(e.KeyChar).ToString();
                e.Handled = true;
            }
            
        }

        /// <summary>
        /// Returns "0" when the input passes, "1" when a dash-separated group is not exactly two
        /// characters, and "2" when any character is outside hex digits and the dash. The character
        /// check runs second, so "2" wins when both fail, and label1 keeps the last message
        /// written. Examples: "0A-1B-C" gives "1", "0A-ZZ" gives "2", and an empty string gives
        /// "0".
        /// </summary>
        private string Checkrule(string poststring)
        {
            string r="0";
            string compareString = "ABCDEF0123456789-";
            List<string> words = new List<string>();
            words.Add("b");
            bool result = words.Any(word => compareString.Contains(word));

            // RemoveEmptyEntries drops empty groups, so doubled or trailing dashes such as
            // "0A--1B-" do not count as wrong lengths.
            string[] recymsg = poststring.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var val1 in recymsg)
            {

                if (val1.Length != 2)
                {
                    label1.Text = "輸入bytes有誤";
                    r = "1";

                }
            }

            string m;
            for (int y = 0; y < poststring.Length; y++)
            {
                // Each character is uppercased before the lookup, so lowercase a to f are accepted
                // as hex digits.
                m = poststring.Substring(y, 1).ToUpper();
                bool find1 = m.Any(word => compareString.Contains(word));

                if (find1 == false)
                {
                    label1.Text = "格式不符合，包含其他字元";
                    r = "2";
                }
            }

            return r;
        }

        private void metroButton7_Click(object sender, EventArgs e)
        {
          
        }

        private void metroComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every one of tiles 1 to 12 is first disabled and painted blue, so each case only has
            // to enable its tiles and whiten the rest. Tiles it enables stay blue.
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

            metroTile1.Style = MetroColorStyle.Blue;
            metroTile2.Style = MetroColorStyle.Blue;
            metroTile3.Style = MetroColorStyle.Blue;
            metroTile4.Style = MetroColorStyle.Blue;
            metroTile5.Style = MetroColorStyle.Blue;
            metroTile6.Style = MetroColorStyle.Blue;
            metroTile7.Style = MetroColorStyle.Blue;
            metroTile8.Style = MetroColorStyle.Blue;
            metroTile9.Style = MetroColorStyle.Blue;
            metroTile10.Style = MetroColorStyle.Blue;
            metroTile11.Style = MetroColorStyle.Blue;
            metroTile12.Style = MetroColorStyle.Blue;

            // SelectedItem must not be null, or ToString throws NullReferenceException. An item
            // matching no case leaves all twelve tiles disabled and blue.
            switch (metroComboBox2.SelectedItem.ToString())
            {
                // Each case enables the first rows-times-columns tiles in order: "2X3" enables
                // tiles 1 to 6 and whitens 7 to 12, while "3X4" enables all twelve and whitens
                // none.
                case "1X1":
                    metroTile1.Enabled = true;
                    metroTile2.Style = MetroColorStyle.White;
                    metroTile3.Style = MetroColorStyle.White;
                    metroTile4.Style = MetroColorStyle.White;
                    metroTile5.Style = MetroColorStyle.White;
                    metroTile6.Style = MetroColorStyle.White;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
               
                case "1X2":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Style = MetroColorStyle.White;
                    metroTile4.Style = MetroColorStyle.White;
                    metroTile5.Style = MetroColorStyle.White;
                    metroTile6.Style = MetroColorStyle.White;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
                case "1X3":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Style = MetroColorStyle.White;
                    metroTile5.Style = MetroColorStyle.White;
                    metroTile6.Style = MetroColorStyle.White;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;

                case "1X4":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
               
                    metroTile5.Style = MetroColorStyle.White;
                    metroTile6.Style = MetroColorStyle.White;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
                case "2X1":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Style = MetroColorStyle.White;
                    metroTile4.Style = MetroColorStyle.White;
                    metroTile5.Style = MetroColorStyle.White;
                    metroTile6.Style = MetroColorStyle.White;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
                case "2X2":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Style = MetroColorStyle.White;
                    metroTile6.Style = MetroColorStyle.White;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
                case "2X3":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled =true ;
                    metroTile5.Enabled = true;
                    metroTile6.Enabled = true;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
                case "2X4":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Enabled = true;
                    metroTile6.Enabled = true;
                    metroTile7.Enabled = true;
                    metroTile8.Enabled = true;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
                case "3X1":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Style = MetroColorStyle.White;
                    metroTile5.Style = MetroColorStyle.White;
                    metroTile6.Style = MetroColorStyle.White;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
                case "3X2":
                    metroTile1.Enabled = true;
                    metroTile2.Enabled = true;
                    metroTile3.Enabled = true;
                    metroTile4.Enabled = true;
                    metroTile5.Enabled = true;
                    metroTile6.Enabled = true;
                    metroTile7.Style = MetroColorStyle.White;
                    metroTile8.Style = MetroColorStyle.White;
                    metroTile9.Style = MetroColorStyle.White;
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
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
                    metroTile10.Style = MetroColorStyle.White;
                    metroTile11.Style = MetroColorStyle.White;
                    metroTile12.Style = MetroColorStyle.White;
                    break;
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
                    break;
            }
        }

        private void metroTrackBar1_Scroll(object sender, EventArgs e)
        {
            // For values of 100 and up, the tens and the units go to separate fields: 125 gives
            // bit_8 = 12 and bit_9 = 5, shown as "C" and "5". For 99 or below the whole value goes
            // in bit_8 and trackval2 is set to "FF": 30 shows "1E" and "FF".
            int trackval = metroTrackBar1.Value;
            if (metroTrackBar1.Value>99)
            {
                bit_8 = trackval / 10;
                bit_9 = trackval % 10;

                // Hex is written in uppercase with no padding, so values under 16 give a single
                // digit, such as "5" rather than "05".
                string trackval8_16 = string.Format("{0:X}", System.Convert.ToInt32((char)bit_8));
                string trackval9_16 = string.Format("{0:X}", System.Convert.ToInt32((char)bit_9));
                trackval1.Text = trackval8_16.ToString();
                trackval2.Text = trackval9_16.ToString();

            }
            else
            {
                bit_8 = trackval;
                string trackval8_16 = string.Format("{0:X}", System.Convert.ToInt32((char)bit_8));
                trackval1.Text = trackval8_16.ToString();
                trackval2.Text = "FF";
            }
            
            // Each trackbar step is half a second: a value of 30 shows "15s".
            metroLabel15.Text = (metroTrackBar1.Value*0.5).ToString()+"s";
            lblTrack.Text = metroTrackBar1.Value.ToString();

            // Moving the trackbar re-checks checkBox4, so unchecking that box, which resets the
            // trackbar below, does not stay in effect once the value changes again.
            checkBox4.Checked = true;
       }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Only the unchecked state does anything: the trackbar goes back to 0 and both hex
            // boxes are emptied.
            if (!checkBox4.Checked)
            {
                metroTrackBar1.Value = 0;
                metroLabel15.Text = "0s";
                trackval1.Text = "";
                trackval2.Text = "";
            }

        }

        /// <summary>
        /// Each argument must be hex text from 0 to FF, such as "1E" giving 30 or "FF" giving 255.
        /// Empty text throws FormatException, and values above FF throw OverflowException, leaving
        /// data unchanged for that byte.
        /// </summary>
        public void OrgTrack(string set1,string set2)
        {
            data[7] = byte.Parse(set1, System.Globalization.NumberStyles.AllowHexSpecifier);
            data[8] = byte.Parse(set2, System.Globalization.NumberStyles.AllowHexSpecifier);           
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Checks checkBox4 before stepping, and the bound test keeps the value within Minimum
            // and Maximum, so the button does nothing at the low end.
            checkBox4.Checked = true;
            if (metroTrackBar1.Value> metroTrackBar1.Minimum)
            {
                metroTrackBar1.Value--;
                double output = metroTrackBar1.Value;              
                // Value divided by 2 gives the same seconds text as the Scroll handler. The Scroll
                // handler is then called directly to refresh the hex boxes, since changing Value
                // in code is not relied on to raise it.
                metroLabel15.Text = (output / 2).ToString() + "s";
                metroTrackBar1_Scroll(metroTrackBar1, EventArgs.Empty);
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Mirror of button5_Click, stepping up one and stopping at Maximum.
            checkBox4.Checked = true;
            if (metroTrackBar1.Value < metroTrackBar1.Maximum)
            {
                metroTrackBar1.Value++;
                double output = metroTrackBar1.Value ;              
                metroLabel15.Text = (output / 2).ToString() + "s";
                metroTrackBar1_Scroll(metroTrackBar1, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Loads entry 1 and paints both tile 1 and its twin tile 61 green; the handlers for tiles
        /// 62 to 69 repeat this for entries 2 to 9.
        /// </summary>
        private void metroTile61_Click(object sender, EventArgs e)
        {
            getdata(1);
            metroTile1.Style = MetroColorStyle.Green;
            metroTile61.Style = MetroColorStyle.Green;
        }
        private void metroTile62_Click(object sender, EventArgs e)
        {
            getdata(2);
            metroTile2.Style = MetroColorStyle.Green;
            metroTile62.Style = MetroColorStyle.Green;
        }

        private void metroTile63_Click(object sender, EventArgs e)
        {
            getdata(3);
            metroTile3.Style = MetroColorStyle.Green;
            metroTile63.Style = MetroColorStyle.Green;
        }

        private void metroTile64_Click(object sender, EventArgs e)
        {
            getdata(4);
            metroTile4.Style = MetroColorStyle.Green;
            metroTile64.Style = MetroColorStyle.Green;
        }

        private void metroTile65_Click(object sender, EventArgs e)
        {
            getdata(5);
            metroTile5.Style = MetroColorStyle.Green;
            metroTile65.Style = MetroColorStyle.Green;
        }

        private void metroTile66_Click(object sender, EventArgs e)
        {
            getdata(6);
            metroTile6.Style = MetroColorStyle.Green;
            metroTile66.Style = MetroColorStyle.Green;
        }

        private void metroTile67_Click(object sender, EventArgs e)
        {
            getdata(7);
            metroTile7.Style = MetroColorStyle.Green;
            metroTile67.Style = MetroColorStyle.Green;
        }

        private void metroTile68_Click(object sender, EventArgs e)
        {
            getdata(8);
            metroTile8.Style = MetroColorStyle.Green;
            metroTile68.Style = MetroColorStyle.Green;
        }

        private void metroTile69_Click(object sender, EventArgs e)
        {
            getdata(9);
            metroTile9.Style = MetroColorStyle.Green;
            metroTile69.Style = MetroColorStyle.Green;
        }

            private string transsixteen(int value)
        {
            
            // Gives lowercase hex with no padding: 255 gives "ff" and 10 gives "a". A negative
            // value gives its 32-bit two's-complement form, so -1 gives "ffffffff".
            string s = Convert.ToString(value, 16);
            return s;
        }

        private int transten(string value)
        {
           
            // Accepts upper- or lowercase digits: "ff" and "FF" both give 255. Text that is not
            // hex throws FormatException.
            int s = Convert.ToInt32(value, 16);   //這兩個參數一個是你要轉換的16進制字符串，一個是轉換進制數（這裡填16，表示從16進制到10進制）
            return s;
        }

        /// <summary>
        /// Only two-character text is left alone; anything else gets one "0" in front, so "a" gives
        /// "0a", but an empty string gives "0" and "abc" gives "0abc".
        /// </summary>
        private string addzero(string value)
        {
            string str1="";
            if (value.Length == 2)
            {
                str1 = value;

            }
            else
            {
                str1 = "0" + value;
            }
            return str1;
        }
        private string delzero(string value)
        {
            string c = value;
            // Only "01" to "09" lose their leading zero; "00", "0A" and every other value come
            // back unchanged, so this undoes addzero just for the digits 1 to 9.
            switch (value)
            {               
                case "01":
                    c = "1";
                    break;
                case "02":
                    c = "2";
                    break;
                case "03":
                    c = "3";
                    break;
                case "04":
                    c = "4";
                    break;
                case "05":
                    c = "5";
                    break;
                case "06":
                    c = "6";
                    break;
                case "07":
                    c = "7";
                    break;
                case "08":
                    c = "8";
                    break;
                case "09":
                    c = "9";
                    break;
                
            }
            return c;
        }

        private void cmbcopy_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void metroButton8_Click(object sender, EventArgs e)
        {
            // Both calls run only after the user answers Yes, and NewData runs first. Choosing No
            // changes nothing.
            if (MessageBox.Show("確定清除?", "提示",MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                NewData(0);
                ClearTitle(0);
            }

        }
        public void NewData(int column)
        {
            //column 為勾選複製欄位，0的情況下代表清除
            int copy = column;
            // Clearing is a copy too: with column 0 the source row becomes row 63, and its cells 7
            // to 120 overwrite the selected row.
            if (copy == 0) {
                copy = 63;
                // The label is set before any cell is copied, so it still shows even if the copy
                // below throws.
                label1.Text = "已清除" + SelectTile + "的資料";
            } else {
                copy = column;
                label1.Text = "已複製" + copy + "的資料";
            }
            // Copies the 114 cells from index 7 to 120; cells 0 to 6 of the target row keep their
            // values. The grid needs rows at both SelectTile and the source index and at least 121
            // columns, or the indexer throws ArgumentOutOfRangeException. Example: NewData(5) with
            // SelectTile 3 copies row 5 into row 3.
            for (int i = 7; i < 121; i++)
            {
                
                dataGridView1.Rows[SelectTile].Cells[i].Value = dataGridView1.Rows[copy].Cells[i].Value;
            }
            // getdata runs after the copy so it reads the row's new values.
            getdata(SelectTile);
            
            // Tiles 1 to 9 also paint their twins 61 to 69, matching the metroTile61 to
            // metroTile69 handlers, while 10 to 42 paint a single tile. A SelectTile outside 1 to
            // 42 repaints nothing.
            switch (SelectTile)
            {
                case 1:
                    metroTile1.Style = MetroColorStyle.Green;
                    metroTile61.Style = MetroColorStyle.Green;
                    break;
                case 2:
                    metroTile2.Style = MetroColorStyle.Green;
                    metroTile62.Style = MetroColorStyle.Green;
                    break;
                case 3:
                    metroTile3.Style = MetroColorStyle.Green;
                    metroTile63.Style = MetroColorStyle.Green;
                    break;
                case 4:
                    metroTile4.Style = MetroColorStyle.Green;
                    metroTile64.Style = MetroColorStyle.Green;
                    break;

                case 5:
                    metroTile5.Style = MetroColorStyle.Green;
                    metroTile65.Style = MetroColorStyle.Green;
                    break;

                case 6:
                    metroTile6.Style = MetroColorStyle.Green;
                    metroTile66.Style = MetroColorStyle.Green;
                    break;

                case 7:
                    metroTile7.Style = MetroColorStyle.Green;
                    metroTile67.Style = MetroColorStyle.Green;
                    break;

                case 8:
                    metroTile8.Style = MetroColorStyle.Green;
                    metroTile68.Style = MetroColorStyle.Green;
                    break;

                case 9:
                    metroTile9.Style = MetroColorStyle.Green;
                    metroTile69.Style = MetroColorStyle.Green;
                    break;

                case 10:
                    metroTile10.Style = MetroColorStyle.Green;
                    break;

                case 11:
                    metroTile11.Style = MetroColorStyle.Green;
                    break;

                case 12:
                    metroTile12.Style = MetroColorStyle.Green;
                    break;

                case 13:
                    metroTile13.Style = MetroColorStyle.Green;
                    break;

                case 14:
                    metroTile14.Style = MetroColorStyle.Green;
                    break;

                case 15:
                    metroTile15.Style = MetroColorStyle.Green;
                    break;

                case 16:
                    metroTile16.Style = MetroColorStyle.Green;
                    break;

                case 17:
                    metroTile17.Style = MetroColorStyle.Green;
                    break;

                case 18:
                    metroTile18.Style = MetroColorStyle.Green;
                    break;

                case 19:
                    metroTile19.Style = MetroColorStyle.Green;
                    break;

                case 20:
                    metroTile20.Style = MetroColorStyle.Green;
                    break;

                case 21:
                    metroTile21.Style = MetroColorStyle.Green;
                    break;

                case 22:
                    metroTile22.Style = MetroColorStyle.Green;
                    break;

                case 23:
                    metroTile23.Style = MetroColorStyle.Green;
                    break;

                case 24:
                    metroTile24.Style = MetroColorStyle.Green;
                    break;

                case 25:
                    metroTile25.Style = MetroColorStyle.Green;
                    break;

                case 26:
                    metroTile26.Style = MetroColorStyle.Green;
                    break;

                case 27:
                    metroTile27.Style = MetroColorStyle.Green;
                    break;

                case 28:
                    metroTile28.Style = MetroColorStyle.Green;
                    break;

                case 29:
                    metroTile29.Style = MetroColorStyle.Green;
                    break;

                case 30:
                    metroTile30.Style = MetroColorStyle.Green;
                    break;

                case 31:
                    metroTile31.Style = MetroColorStyle.Green;
                    break;

                case 32:
                    metroTile32.Style = MetroColorStyle.Green;
                    break;

                case 33:
                    metroTile33.Style = MetroColorStyle.Green;
                    break;

                case 34:
                    metroTile34.Style = MetroColorStyle.Green;
                    break;

                case 35:
                    metroTile35.Style = MetroColorStyle.Green;
                    break;

                case 36:
                    metroTile36.Style = MetroColorStyle.Green;
                    break;

                case 37:
                    metroTile37.Style = MetroColorStyle.Green;
                    break;

                case 38:
                    metroTile38.Style = MetroColorStyle.Green;
                    break;

                case 39:
                    metroTile39.Style = MetroColorStyle.Green;
                    break;

                case 40:
                    metroTile40.Style = MetroColorStyle.Green;
                    break;

                case 41:
                    metroTile41.Style = MetroColorStyle.Green;
                    break;

                case 42:
                    metroTile42.Style = MetroColorStyle.Green;
                    break;


            }

            

        }

    }
}
