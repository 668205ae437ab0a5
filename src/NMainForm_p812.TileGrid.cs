/*
 * Event handlers of the main Metro form that drive a numbered tile grid, a layout selector, a
 * delay track bar and a few hex and binary string helpers. Clicking a tile or its companion tile
 * passes the tile's number to getdata and paints the tile green, so getdata is the one place the
 * chosen number goes. The layout combo box first disables tiles 1 to 12 and resets them to blue,
 * then enables only as many tiles as the chosen rows-by-columns string allows. The track bar, the
 * two step buttons and checkBox4 share the track value, the trackval1/trackval2 hex texts and the
 * seconds label. OrgTrack writes two hex strings into data[7] and data[8].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Tiles 9 to 12 share one handler pattern: it re-enables the key and the two combo boxes,
        /// puts cmbcopy back on its first entry, loads data for the tile's number, and shows the
        /// matching companion tile (number plus 60) in green.
        /// </summary>
        private void metroTile9_Click(object sender, EventArgs e)
        {
            // These three controls are enabled only here among the shown handlers, so they become
            // usable once one of tiles 9 to 12 is chosen.
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            // cmbcopy is reset to index 0 before getdata runs, so getdata sees the first entry
            // rather than whatever was selected for the previous tile.
            cmbcopy.SelectedIndex = 0;
            // The argument is the tile's own number; getdata is the only call in this handler that
            // receives it.
            getdata(9);
            metroTile9.Style = MetroFramework.MetroColorStyle.Green;
            // metroTile69 pairs with metroTile9. Its own click handler further down calls
            // getdata(9) as well, so either tile of the pair selects the same data.
            metroTile69.Visible = true;
            metroTile69.Style = MetroFramework.MetroColorStyle.Green;
        }

        /// <summary>
        /// Same pattern as tile 9, with 10 as the data number and metroTile70 as the companion.
        /// </summary>
        private void metroTile10_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(10);
            metroTile10.Style = MetroFramework.MetroColorStyle.Green;
            metroTile70.Visible = true;
            metroTile70.Style = MetroFramework.MetroColorStyle.Green;
        }

        /// <summary>
        /// Same pattern as tile 9, with 11 as the data number and metroTile71 as the companion.
        /// </summary>
        private void metroTile11_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(11);
            metroTile11.Style = MetroFramework.MetroColorStyle.Green;
            metroTile71.Visible = true;
            metroTile71.Style = MetroFramework.MetroColorStyle.Green;
        }

        /// <summary>
        /// Same pattern as tile 9, with 12 as the data number and metroTile72 as the companion.
        /// </summary>
        private void metroTile12_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(12);
            metroTile12.Style = MetroFramework.MetroColorStyle.Green;
            metroTile72.Visible = true;
            metroTile72.Style = MetroFramework.MetroColorStyle.Green;
        }

        /// <summary>
        /// Tiles 13 to 42 use a shorter pattern. It resets cmbcopy, paints the tile green, then
        /// calls getdata with the tile number. It does not enable the key and combo controls or
        /// touch any companion tile.
        /// </summary>
        private void metroTile13_Click(object sender, EventArgs e)
        {
            // Index 0 is assumed to exist in cmbcopy; setting SelectedIndex to 0 on an empty combo
            // box throws ArgumentOutOfRangeException.
            cmbcopy.SelectedIndex = 0;
            metroTile13.Style = MetroFramework.MetroColorStyle.Green;
            getdata(13);
        }

        /// <summary>
        /// Tile 14: the same three steps as tile 13 with data number 14.
        /// </summary>
        private void metroTile14_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile14.Style = MetroFramework.MetroColorStyle.Green;
            getdata(14);
        }

        private void metroTile15_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile15.Style = MetroFramework.MetroColorStyle.Green;
            getdata(15);
        }

        private void metroTile16_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile16.Style = MetroFramework.MetroColorStyle.Green;
            getdata(16);
        }

        private void metroTile17_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile17.Style = MetroFramework.MetroColorStyle.Green;
            getdata(17);
        }

        private void metroTile18_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile18.Style = MetroFramework.MetroColorStyle.Green;
            getdata(18);
        }

        private void metroTile19_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile19.Style = MetroFramework.MetroColorStyle.Green;
            getdata(19);
        }

        /// <summary>
        /// Tile 20: the same three steps as tile 13 with data number 20.
        /// </summary>
        private void metroTile20_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile20.Style = MetroFramework.MetroColorStyle.Green;
            getdata(20);
        }

        private void metroTile21_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile21.Style = MetroFramework.MetroColorStyle.Green;
            getdata(21);
        }

        private void metroTile22_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile22.Style = MetroFramework.MetroColorStyle.Green;
            getdata(22);
        }

        private void metroTile23_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile23.Style = MetroFramework.MetroColorStyle.Green;
            getdata(23);
        }

        private void metroTile24_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile24.Style = MetroFramework.MetroColorStyle.Green;
            getdata(24);
        }

        private void metroTile25_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile25.Style = MetroFramework.MetroColorStyle.Green;
            getdata(25);
        }

        private void metroTile26_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile26.Style = MetroFramework.MetroColorStyle.Green;
            getdata(26);
        }

        private void metroTile27_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile27.Style = MetroFramework.MetroColorStyle.Green;
            getdata(27);
        }

        private void metroTile28_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile28.Style = MetroFramework.MetroColorStyle.Green;
            getdata(28);
        }

        private void metroTile29_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile29.Style = MetroFramework.MetroColorStyle.Green;
            getdata(29);
        }

        /// <summary>
        /// Tile 30: the same three steps as tile 13 with data number 30.
        /// </summary>
        private void metroTile30_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile30.Style = MetroFramework.MetroColorStyle.Green;
            getdata(30);
        }

        private void metroTile31_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile31.Style = MetroFramework.MetroColorStyle.Green;
            getdata(31);
        }

        private void metroTile32_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile32.Style = MetroFramework.MetroColorStyle.Green;
            getdata(32);
        }

        private void metroTile33_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile33.Style = MetroFramework.MetroColorStyle.Green;
            getdata(33);
        }

        private void metroTile34_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile34.Style = MetroFramework.MetroColorStyle.Green;
            getdata(34);
        }

        private void metroTile35_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile35.Style = MetroFramework.MetroColorStyle.Green;
            getdata(35);
        }

        private void metroTile36_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile36.Style = MetroFramework.MetroColorStyle.Green;
            getdata(36);
        }

        private void metroTile37_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile37.Style = MetroFramework.MetroColorStyle.Green;
            getdata(37);
        }

        private void metroTile38_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile38.Style = MetroFramework.MetroColorStyle.Green;
            getdata(38);
        }

        private void metroTile39_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile39.Style = MetroFramework.MetroColorStyle.Green;
            getdata(39);
        }

        private void metroTile40_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile40.Style = MetroFramework.MetroColorStyle.Green;
            getdata(40);
        }

        private void metroTile41_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile41.Style = MetroFramework.MetroColorStyle.Green;
            getdata(41);
        }

        /// <summary>
        /// Tile 42 is the last tile in this numbered run; it loads data number 42.
        /// </summary>
        private void metroTile42_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile42.Style = MetroFramework.MetroColorStyle.Green;
            getdata(42);
        }
        /// <summary>
        /// Clears the result grid and three text boxes. Tile styles, the track bar and the combo
        /// boxes are left as they are.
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
        /// Converts a string of '0' and '1' characters to uppercase hex, two hex digits per eight
        /// bits. For example, "101" is padded to "00000101" and returns "05", and nine ones become
        /// "0000000111111111", which returns "01FF".
        /// </summary>
        public static string BinaryStringToHexString(string binary)
        {
            // The capacity is one byte-slot more than the whole bytes in the input, which covers
            // the partial byte added by padding.
            StringBuilder result = new StringBuilder(binary.Length / 8 + 1);

            // The remainder against 8 decides whether padding is needed. An empty string gives 0
            // and skips padding, so the loop never runs and "" is returned.
            int mod4Len = binary.Length % 8;
            if (mod4Len != 0)
            {
                // Leading zeros round the length up to the next multiple of 8. This keeps the
                // value unchanged and lets every Substring(i, 8) below stay in range.
                binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
            }

            for (int i = 0; i < binary.Length; i += 8)
            {
                string eightBits = binary.Substring(i, 8);

                // Convert.ToByte with base 2 parses the eight characters as an unsigned byte. Any
                // character other than '0' or '1' makes it throw FormatException, and the
                // exception passes out of this method.
                result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
            }
            return result.ToString();
        }

        /// <summary>
        /// Converts a hex string to its binary digits, left-padded to at least eight characters.
        /// "A" gives "00001010". "1FF" gives nine digits, "111111111", because PadLeft never
        /// shortens.
        /// </summary>
        public string HexStringToBinaryString(string strHex)
        {
            // Parsing as a signed 32-bit value caps the input at eight hex digits; more throws
            // OverflowException. Values with the top bit set, such as "FFFFFFFF", come back as
            // negative numbers.
            int sourceOctInt = Convert.ToInt32(strHex, 16);
            // Base-2 formatting of a negative Int32 yields its full 32-bit two's-complement
            // pattern, so such inputs return 32 characters.
            string strOct = Convert.ToString(sourceOctInt, 2);

            string temp = strOct;
            string TestNo2 = temp.PadLeft(8, '0');
            return TestNo2;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user type hex in lowercase while metroTextBox7 always receives uppercase.
        /// </summary>
        private void metroTextBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLower(e.KeyChar))
            {
                // Writing to SelectedText inserts the uppercase character at the caret, or
                // replaces any selected text, the same way a normal keystroke would.
                metroTextBox7.SelectedText = char.ToUpper(e.KeyChar).ToString();
                // Marking the event handled stops the original lowercase character from also being
                // inserted.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates a dash-separated byte string such as "0A-1B" and returns a code: "0" if it
        /// passes, "1" if some chunk is not exactly two characters, "2" if some character is not a
        /// hex digit or a dash. It also writes the matching message to label1.
        /// </summary>
        private string Checkrule(string poststring)
        {
            // Defaults to "0", meaning valid. label1 is not cleared on success, so a message from
            // an earlier failed check stays on screen.
            string res = "0";
            var compareString = "ABCDEF0123456789-";
            var x = new List<string>();
            x.Add("b");

            var item = x.Any(word => compareString.Contains(word));

            //測試bytes-bytes，bytes數量有誤
            string inputstring = poststring;
            string[] words = new string[] { };
            // RemoveEmptyEntries drops the empty pieces made by doubled, leading or trailing
            // dashes. So "0A--1B" passes the length test, while "A--B" fails it because "A" and
            // "B" are one character each. A null input throws here.
            words = inputstring.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var word in words)
            {
                // Every chunk is checked without stopping early. Several short chunks still give
                // the same code "1".
                if (word.Length != 2)
                {

                    label1.Text = "輸入bytes有誤";
                    res = "1";
                }
            }

            // The character scan runs after the length test and can overwrite its result. "0G-1"
            // passes neither test and returns "2" with the character message. "0G-12" has valid
            // lengths but still returns "2".
            for (int i = 0; i < inputstring.Length; i++)
            {
                // Each character is uppercased first, so lowercase hex such as "0a-1b" is
                // accepted.
                var ch = inputstring.Substring(i, 1).ToUpper();

                // ch is a one-character string. Any() over it is true only when that character
                // appears in compareString, which holds the uppercase hex digits and the dash.
                if (!ch.Any(word => compareString.Contains(word)))
                {
                    label1.Text = "格式不符合，包含其他字元";
                    res = "2";
                }
            }

            // An empty input has no chunks and no characters, so it returns "0".
            return res;
        }


        private void metroButton7_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the layout chosen in metroComboBox2, written as rows X columns. It enables tiles
        /// 1 to rows×columns and shows the unused tiles in white.
        /// </summary>
        private void metroComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All twelve tiles are first disabled and, below, reset to blue. This clears the
            // previous layout, so each case only has to enable tiles and whiten the spare ones.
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
            // SelectedItem must be non-null here; ToString on a null item throws
            // NullReferenceException. A string that matches none of the cases leaves every tile
            // disabled and blue.
            switch (metroComboBox2.SelectedItem.ToString())
            {
                // 1×1 enables only tile 1. Tiles 2 to 12 turn white but stay disabled from the
                // reset above.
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
                // 2X1 enables the same two tiles as 1X2, because only the product of rows and
                // columns decides how many tiles are used. The same holds for 3X1 versus 1X3 and
                // 3X2 versus 2X3.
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
                // 3×3 enables tiles 1 to 9 and leaves 10 to 12 disabled and white.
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
                    metroTile10.Enabled = false;
                    metroTile11.Enabled = false;
                    metroTile10.Style = MetroFramework.MetroColorStyle.White;
                    metroTile11.Style = MetroFramework.MetroColorStyle.White;
                    metroTile12.Style = MetroFramework.MetroColorStyle.White;
                    // Companion tiles 69 to 72 are made visible only by the 3X3 and 3X4 cases and
                    // by clicks on tiles 9 to 12. This handler never hides them again.
                    metroTile69.Visible = true;
                    metroTile70.Visible = true;
                    metroTile71.Visible = true;
                    metroTile72.Visible = true;
                    break;
                // 3×4 enables all twelve tiles, but tiles 10 to 12 are still painted white here.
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
            }
        }

        /// <summary>
        /// Turns the track value into two hex-digit texts and a delay in seconds, then checks
        /// checkBox4.
        /// </summary>
        private void metroTrackBar1_Scroll(object sender, EventArgs e)
        {
            int i = (int)metroTrackBar1.Value;
            // Values of 100 and above are split into a tens part and a units digit. For example,
            // 125 gives bit_8 = 12, shown as "C", and bit_9 = 5, shown as "5".
            if (metroTrackBar1.Value > 99)
            {
                bit_8 = i / 10;
                bit_9 = i % 10;
                string hexNum1 = String.Format("{0:X}", Convert.ToInt32(bit_8));
                string hexNum2 = String.Format("{0:X}", Convert.ToInt32(bit_9));
                trackval1.Text = hexNum1.ToString();
                trackval2.Text = hexNum2.ToString();
            }
            else
            {
                // Below 100 the whole value goes into bit_8, and trackval2 is set to "FF". For
                // example, 42 shows "2A" and "FF".
                bit_8 = i;
                string hexNum = String.Format("{0:X}", Convert.ToInt32(bit_8));
                trackval1.Text = hexNum.ToString();
                trackval2.Text = "FF";
            }
            // Each track step is half a second. 125 shows "62.5s" and 42 shows "21s".
            metroLabel15.Text = (metroTrackBar1.Value * 0.5).ToString() + "s";
            lblTrack.Text = metroTrackBar1.Value.ToString();
            // Moving the track bar always checks checkBox4. The reset in checkBox4_CheckedChanged
            // only runs on unchecking, so this cannot clear the values just set.
            checkBox4.Checked = true;
        }

        /// <summary>
        /// Unchecking checkBox4 resets the delay settings: track value 0, "0s", empty hex texts,
        /// the first Keybtn and comboBox1 entries, and empty comboBox2 text. Checking it does
        /// nothing.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox4.Checked)
            {
                metroTrackBar1.Value = 0;
                metroLabel15.Text = "0s";
                trackval1.Text = "";
                trackval2.Text = "";
                // Keybtn and comboBox1 need at least one item, or SelectedIndex = 0 throws
                // ArgumentOutOfRangeException.
                Keybtn.SelectedIndex = 0;
                comboBox1.SelectedIndex = 0;
                comboBox2.Text = "";
            }
        }

        /// <summary>
        /// Stores two hex strings into data[7] and data[8], for example "C" and "5" as 12 and 5.
        /// The track handler produces hex digit strings of this form.
        /// </summary>
        public void OrgTrack(string set1, string set2)
        {
            // AllowHexSpecifier accepts digits only, with no "0x" prefix. Values above FF throw
            // OverflowException, and an empty string throws FormatException.
            data[7] = Byte.Parse(set1, System.Globalization.NumberStyles.AllowHexSpecifier);
            data[8] = Byte.Parse(set2, System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Steps the track value down by one, half a second, and checks checkBox4 first so the step
        /// counts as an active setting. It also clears label1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            checkBox4.Checked = true;
            // The Minimum check keeps the value in range. Setting Value below Minimum would throw
            // ArgumentOutOfRangeException.
            if (metroTrackBar1.Value > metroTrackBar1.Minimum)
            {
                metroTrackBar1.Value = metroTrackBar1.Value - 1;
                double val = (double)metroTrackBar1.Value;
                // Only the seconds label is updated here. The trackval hex texts are written only
                // in the Scroll handler.
                metroLabel15.Text = (val / 2).ToString() + "s";
            }
        }

        /// <summary>
        /// Steps the track value up by one, half a second, checks checkBox4 and updates the seconds
        /// label. Unlike button5 it leaves label1 as it is.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            checkBox4.Checked = true;
            // The Maximum check keeps the value in range, so clicks at the upper end do nothing.
            if (metroTrackBar1.Value < metroTrackBar1.Maximum)
            {
                metroTrackBar1.Value = metroTrackBar1.Value + 1;
                double val = (double)metroTrackBar1.Value;
                metroLabel15.Text = (val / 2).ToString() + "s";
            }
        }

        /// <summary>
        /// Companion tiles 61 to 70 select the same data as tiles 1 to 10. Each calls getdata with
        /// its number minus 60 and paints both tiles of the pair green. Unlike tiles 9 to 42, they
        /// do not reset cmbcopy.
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
        /// metroTile69 loads data number 9, the same as metroTile9, and marks both tiles green.
        /// </summary>
        private void metroTile69_Click(object sender, EventArgs e)
        {
            getdata(9);
            metroTile9.Style = MetroFramework.MetroColorStyle.Green;
            metroTile69.Style = MetroFramework.MetroColorStyle.Green;
        }

        /// <summary>
        /// metroTile70 loads data number 10 and marks both it and metroTile10 green.
        /// </summary>
        private void metroTile70_Click(object sender, EventArgs e)
        {
            getdata(10);
            metroTile10.Style = MetroFramework.MetroColorStyle.Green;
            metroTile70.Style = MetroFramework.MetroColorStyle.Green;
        }
    }
}
