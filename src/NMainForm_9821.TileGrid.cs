/*
 * Event handlers and helpers for a MetroFramework form that holds a grid of numbered tiles, a
 * layout selector, a timing track bar and text conversion routines. A tile click paints the tile
 * green and passes a fixed tile number to getdata. Choosing a layout in metroComboBox2 disables
 * tiles 1 to 12, paints them blue, then enables the first rows-times-columns of them. The track
 * bar and the two step buttons turn its position into hex digit text in trackval1 and trackval2,
 * store the parts in bit_8 and bit_9, and show the time at half a second per step, while checkBox4
 * is ticked by every bar change and resets the bar and several combo boxes when unticked. The
 * remaining helpers convert between binary, hex and decimal strings and check hyphen-separated hex
 * byte text, reporting problems in label1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class NMainForm_9821 : MetroFramework.Forms.MetroForm
    {
        #region

        /// <summary>
        /// Tiles 25 to 42 all run the same three steps with their own number: cmbcopy goes back to
        /// its first entry, the clicked tile turns green, and getdata receives the tile number.
        /// Because the reset comes first, getdata always runs with cmbcopy already at index 0.
        /// </summary>
        private void metroTile25_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            // Only tiles 1 to 12 are set back to blue, in metroComboBox2_SelectedIndexChanged, so
            // tiles 25 to 42 stay green after a click.
            metroTile25.Style = MetroFramework.MetroColorStyle.Green;
            getdata(25);
        }

        private void metroTile26_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile26.Style = MetroFramework.MetroColorStyle.Green;
            getdata(26);
        }

        private void metroTile27_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile27.Style = MetroFramework.MetroColorStyle.Green;
            getdata(27);
        }

        private void metroTile28_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile28.Style = MetroFramework.MetroColorStyle.Green;
            getdata(28);
        }

        private void metroTile29_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile29.Style = MetroFramework.MetroColorStyle.Green;
            getdata(29);
        }

        private void metroTile30_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile30.Style = MetroFramework.MetroColorStyle.Green;
            getdata(30);
        }

        private void metroTile31_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile31.Style = MetroFramework.MetroColorStyle.Green;
            getdata(31);
        }

        private void metroTile32_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile32.Style = MetroFramework.MetroColorStyle.Green;
            getdata(32);
        }

        private void metroTile33_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile33.Style = MetroFramework.MetroColorStyle.Green;
            getdata(33);
        }

        private void metroTile34_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile34.Style = MetroFramework.MetroColorStyle.Green;
            getdata(34);
        }

        private void metroTile35_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile35.Style = MetroFramework.MetroColorStyle.Green;
            getdata(35);
        }

        private void metroTile36_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile36.Style = MetroFramework.MetroColorStyle.Green;
            getdata(36);
        }

        private void metroTile37_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile37.Style = MetroFramework.MetroColorStyle.Green;
            getdata(37);
        }

        private void metroTile38_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile38.Style = MetroFramework.MetroColorStyle.Green;
            getdata(38);
        }

        private void metroTile39_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile39.Style = MetroFramework.MetroColorStyle.Green;
            getdata(39);
        }

        private void metroTile40_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile40.Style = MetroFramework.MetroColorStyle.Green;
            getdata(40);
        }

        private void metroTile41_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile41.Style = MetroFramework.MetroColorStyle.Green;
            getdata(41);
        }

        private void metroTile42_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;//只要圖圖鈕被按下,就重置覆制
            metroTile42.Style = MetroFramework.MetroColorStyle.Green;
            getdata(42);
        }

        #endregion
        /// <summary>
        /// Empties dataGridView1 and three text boxes at once, with no confirmation prompt, unlike
        /// metroButton8_Click, which asks first.
        /// </summary>
        private void metroButton2_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Turns a string of '0' and '1' characters into uppercase hex, two digits per eight bits.
        /// For example "101" is padded to "00000101" and gives "05", and the ten-character
        /// "1111111100" is padded to sixteen characters and gives "03FC". An empty string gives an
        /// empty result, and a null argument fails at the first Length access.
        /// </summary>
        public static string BinaryStringToHexString(string binary)
        {
            // The capacity is only a starting size: each byte adds two characters, so the builder
            // grows past it for any input of 16 or more bits.
            StringBuilder result = new StringBuilder(binary.Length / 8 + 1);

            // mod4Len holds the remainder of the length divided by 8, so zero means the string
            // already splits into whole bytes.
            int mod4Len = binary.Length % 8;
            // Zeros go on the left so the numeric value is unchanged; a length of 10 becomes ((10
            // / 8) + 1) * 8 = 16.
            if (mod4Len != 0)
            {
                // pad to length multiple of 8
                binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
            }

            // Once padded, the length is a multiple of 8, so each Substring call takes exactly
            // eight characters and never runs past the end.
            for (int i = 0; i < binary.Length; i += 8)
            {
                string eightBits = binary.Substring(i, 8);
                // Convert.ToByte with base 2 throws FormatException if a chunk holds anything
                // other than '0' and '1', and X2 always writes two digits, so a value of 5 becomes
                // "05".
                result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
            }

            return result.ToString();
        }

        /// <summary>
        /// Parses hex text to an int and writes it in binary, padded on the left to at least eight
        /// digits. "A" is 10, which gives "1010" and then "00001010"; "1FF" is 511, which gives
        /// nine digits, because PadLeft never shortens a longer result. Text that isn't hex throws
        /// FormatException, and more than eight hex digits throws OverflowException.
        /// </summary>
        public string HexStringToBinaryString(string strHex)
        {
            // 16轉2进制数的代码
            //2進制轉化16進制   Convert.ToString(Convert.ToInt32("1111", 2), 16)  
            //16進制轉化2進制   Convert.ToString(Convert.ToInt32("ff", 16), 2)
            int num = Convert.ToInt32(strHex, 16);

            //2表示二进制，   
            string str2 = Convert.ToString(num, 2);
            //如果不够八位，二进制左侧缺0补全八位
            string x = str2.PadLeft(8, '0');
            // A value whose top bit is set, such as "FFFFFFFF", parses as a negative int and comes
            // back as 32 binary digits.
            return x;
        }

        #region//顯示控制
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forces typed letters in metroTextBox7 to uppercase while leaving digits, uppercase
        /// letters and control keys unchanged.
        /// </summary>
        private void metroTextBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLower(e.KeyChar))
            {
                // Assigning SelectedText puts the uppercase character at the caret, or in place of
                // any selected text, just as normal typing would.
                metroTextBox7.SelectedText = Char.ToUpper(e.KeyChar).ToString();
                // Marking the event handled stops the original lowercase character from also being
                // inserted, which would otherwise give two characters per key.
                e.Handled = true;
            }
        }
        #endregion
        /// <summary>
        /// Checks text such as "0A-1B-FF" and returns "0" when it passes, "1" when a
        /// hyphen-separated part is not exactly two characters, and "2" when any character is not a
        /// hex digit or hyphen. Both checks always run, so when both fail the result is "2". An
        /// empty string returns "0".
        /// </summary>
        private string Checkrule(string poststring)
        {
            //檢查routine格式
            string notice = "0";
            // The hyphen is in the allowed set so that separators pass the per-character check
            // below.
            String compareString = "ABCDEF0123456789-";
            // Is a partial match using LINQ
            List<String> list = new List<String> { "b" };
            bool matches = list.Any(word => compareString.Contains(word));

            // RemoveEmptyEntries drops the empty pieces left by doubled, leading or trailing
            // hyphens, so "0A--1B-" still passes the length check.
            string[] straywords = poststring.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string poststring_1 in straywords)
            {
                // "0A-1B-C" fails here because "C" has one character. label1 keeps the last
                // message written to it, and it is never cleared on success.
                if (poststring_1.Length != 2)
                {
                    label1.Text = "輸入bytes有誤";
                    notice = "1";
                }
            }
            // This pass runs after the length pass and covers every character, hyphens included,
            // so its notice of "2" replaces an earlier "1".
            for (int i = 0; i < poststring.Length; i++)
            {
                // Uppercasing first means lowercase hex digits such as "0a-ff" are accepted.
                string stringwordindex = poststring.Substring(i, 1).ToUpper();
                // Any runs over the single character of stringwordindex, so ismatch is true only
                // if that one character appears in compareString; "0G" fails on "G".
                bool ismatch = stringwordindex.Any(word => compareString.Contains(word));
                if (!ismatch)
                {
                    label1.Text = "格式不符合，包含其他字元";
                    notice = "2";
                }
            }
            return notice;
        }

        private void metroButton7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the layout chosen in metroComboBox2 to tiles 1 to 12: the number of enabled
        /// tiles is rows times columns, counted from tile 1, and the tiles after them are painted
        /// white.
        /// </summary>
        private void metroComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tile is disabled first, so each case only has to switch on the tiles it uses,
            // and nothing stays enabled from an earlier layout.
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

            // Blue is the base style; enabled tiles keep it, and the cases overwrite the unused
            // tiles with white.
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
            // If no item is selected, SelectedItem is null and ToString throws. Any text not
            // listed below leaves all twelve tiles disabled and blue.
            switch (metroComboBox2.SelectedItem.ToString())
            {
                // A single cell enables only tile 1 and whitens tiles 2 to 12.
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
                // Only the product matters, so "1X2" here and "2X1" below both enable tiles 1 and
                // 2 with the same result.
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
                // 2 times 3 gives six enabled tiles, tiles 1 to 6, and tiles 7 to 12 turn white.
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
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    break;
                // The largest layout uses all twelve tiles, so no tile is painted white.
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

        /// <summary>
        /// Turns the bar position into two hex digit strings and a time label, stores the parts in
        /// bit_8 and bit_9, and ticks checkBox4. The step buttons also call it directly after
        /// changing the value.
        /// </summary>
        private void metroTrackBar1_Scroll(object sender, EventArgs e)
        {
            int a = metroTrackBar1.Value;
            // Values above 99 are split into decimal parts: 123 gives bit_8 = 12 and bit_9 = 3,
            // shown as "C" and "3".
            if (metroTrackBar1.Value > 99)
            {
                bit_8 = a / 10;
                bit_9 = a % 10;

                // bit_9 is always 0 to 9, so its hex text matches its decimal digit, while bit_8
                // can reach two hex digits; the format adds no leading zero.
                string a8 = string.Format("{0:X}", Convert.ToInt32(bit_8));
                string a9 = string.Format("{0:X}", Convert.ToInt32(bit_9));

                trackval1.Text = a8.ToString();
                trackval2.Text = a9.ToString();
            }
            else 
            {
                // Up to 99, the whole value goes into bit_8: 50 shows as "32", and trackval2 is
                // fixed at "FF". bit_9 keeps whatever value it had before.
                bit_8 = a;
                string a8 = string.Format("{0:X}", Convert.ToInt32(bit_8));
                trackval1.Text = a8.ToString();
                trackval2.Text = "FF";
            }

            // Each step is half a second, so a value of 7 shows "3.5s". The decimal separator
            // follows the current culture.
            metroLabel15.Text = (metroTrackBar1.Value * 0.5).ToString() + "s";
            lblTrack.Text = metroTrackBar1.Value.ToString();

            // Any bar movement turns the option on, so checkBox4 never stays unticked while a
            // value is set through the bar.
            checkBox4.Checked = true;

        }

        /// <summary>
        /// Only unticking does anything. Ticking, which the bar handlers do on every change, leaves
        /// the current settings alone.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked == false)//取消選取
            {
                // Puts the bar back to 0, blanks both hex fields and comboBox2, and sends Keybtn
                // and comboBox1 to their first entries. Setting SelectedIndex to 0 throws if a
                // combo box has no items.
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
        /// Parses two hex strings into data[7] and data[8]. AllowHexSpecifier takes plain digits
        /// without a "0x" prefix, so "FF" gives 255. An empty string throws FormatException, and
        /// "100" throws OverflowException because it is too large for a byte.
        /// </summary>
        public void OrgTrack(string set1, string set2)
        {


            data[7] = byte.Parse(set1, System.Globalization.NumberStyles.AllowHexSpecifier);
            data[8] = byte.Parse(set2, System.Globalization.NumberStyles.AllowHexSpecifier);
        
        }

        #region//120
        /// <summary>
        /// Moves the bar down one step and updates everything derived from it. At the minimum it
        /// only clears label1 and ticks checkBox4.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            // The box is ticked before the value changes, so the reset in checkBox4_CheckedChanged
            // cannot run during the step.
            checkBox4.Checked = true;
            // Checking against Minimum keeps the decrement inside the bar's range.
            if (metroTrackBar1.Value > metroTrackBar1.Minimum)
            {
                metroTrackBar1.Value--;
                double setslide = metroTrackBar1.Value;
                // The scroll handler below writes the same text again with Value * 0.5, so a value
                // of 5 shows "2.5s" either way.
                metroLabel15.Text = (setslide / 2.00) + "s";
                // Calling the handler directly brings bit_8, bit_9, trackval1, trackval2 and
                // lblTrack up to date with the new value.
                metroTrackBar1_Scroll(metroTrackBar1, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mirror of button5_Click, stepping up to Maximum, except that it does not clear label1.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            checkBox4.Checked = true;
            if (metroTrackBar1.Value < metroTrackBar1.Maximum)
            {
                metroTrackBar1.Value++;
                double setslide = metroTrackBar1.Value;
                metroLabel15.Text = (setslide / 2.00) + "s";
                metroTrackBar1_Scroll(metroTrackBar1, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Tiles 61 to 69 each stand for tiles 1 to 9: the handler calls getdata with the number
        /// minus 60 and paints both tiles green. Unlike the handlers for tiles 25 to 42, these
        /// leave cmbcopy alone and call getdata before changing any style.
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

        private void metroTile69_Click(object sender, EventArgs e)
        {
            getdata(9);
            metroTile9.Style = MetroFramework.MetroColorStyle.Green;
            metroTile69.Style = MetroFramework.MetroColorStyle.Green;
        }


        /// <summary>
        /// Writes an int as lowercase hex with no padding: 10 gives "a" and 255 gives "ff". A
        /// negative value gives its full 32-bit two's-complement form, so -1 gives "ffffffff".
        /// </summary>
        private string transsixteen(int value)
        {
            string sig1 = Convert.ToString(value, 16);
            return sig1;
        }

        /// <summary>
        /// Reads hex text in either case as an int, so "ff" and "FF" both give 255. Text that isn't
        /// hex throws FormatException.
        /// </summary>
        private int transten(string value)
        {
            // 16转10，第一个参数是要求转换的值，第二个参数是被转换的进制设备
            int num = Convert.ToInt32(value, 16);
            return num;
        }

        /// <summary>
        /// Only a length of exactly 2 is kept as it is; any other length gets one leading zero, so
        /// "a" becomes "0a", "" becomes "0" and "123" becomes "0123".
        /// </summary>
        private string addzero(string value)
        {
            string getzero = "";
            if (value.Length == 2)
            {
                getzero = value;
            }
            else
            {
                getzero = "0" + value;
            }
            return getzero;
        }

        /// <summary>
        /// Strips the leading zero only from "01" through "09". Every other input, including "00",
        /// "0A" and "10", comes back unchanged.
        /// </summary>
        private string delzero(string value)
        {
            string delzero = value;
            switch (value)
            {
                case "01":
                    delzero = "1";
                    break;
                case "02":
                    delzero = "2";
                    break;
                case "03":
                    delzero = "3";
                    break;
                case "04":
                    delzero = "4";
                    break;
                case "05":
                    delzero = "5";
                    break;
                case "06":
                    delzero = "6";
                    break;
                case "07":
                    delzero = "7";
                    break;
                case "08":
                    delzero = "8";
                    break;
                case "09":
                    delzero = "9";
                    break;

            }
            return delzero;
        }

        private void cmbcopy_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs NewData(0) and then ClearTitle(0), in that order, only after the user answers Yes.
        /// Answering No leaves everything as it was.
        /// </summary>
        private void metroButton8_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("確定清除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                NewData(0);
                ClearTitle(0);
            }
        }
    }
}
