/*
 * Partial class of the main form that declares its controls and state and handles a tile grid, a
 * timing track bar and text conversions. Shared state includes a 116-byte frame buffer, a serial
 * port, receive buffers and the static connection. Tile handlers turn a tile green and pass its
 * number to getdata. The layout combo box enables the first rows×cols of twelve tiles. The track
 * bar's value is split into two hex texts, and OrgTrack writes such hex texts into bytes 7 and 8
 * of the frame. Small helpers convert between binary, hex and decimal text and check
 * dash-separated hex byte input.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using MetroFramework.Forms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;
using System.Security.Cryptography;

namespace TALBETO
{
	public partial class NMainForm_New : MetroForm
	{
		/// <summary>
		/// The track-bar Scroll handler and HexStringToBinaryString each declare a local named
		/// value, so neither reads or writes this field.
		/// </summary>
		private int value  = 0;
        /// <summary>
        /// bit_8 and bit_9 hold the two parts the Scroll handler splits the track-bar value into.
        /// For values above 99 they are the value divided by 10 and its last decimal digit;
        /// otherwise bit_8 is the whole value and bit_9 keeps its earlier contents.
        /// </summary>
        private int bit_8 = 0;
        private int bit_9 = 0;

        private Label label1;
		private DataGridView dataGridView1;
		private MetroTile metroTile69;
		private MetroTile metroTile64;
		private ComboBox cmbcopy;
		private MetroTile metroTile61;
		private MetroTile metroTile62;
		private MetroTile metroTile63;
		private Label lblTrack;
		private MetroTile metroTile65;
		private MetroTile metroTile66;
		private MetroTile metroTile67;
		private MetroTile metroTile68;
		private MetroComboBox metroComboBox2;
		private ComboBox comboBox2;
		private Label metroLabel15;
		private Label trackval2;
		private Label trackval1;
		private TrackBar metroTrackBar1;
		private ComboBox Keybtn;
		private ComboBox comboBox1;
		private CheckBox checkBox4;
		private MetroTile metroTile7;
		private MetroTile metroTile36;
		private MetroTile metroTile30;
		private MetroTile metroTile29;
		private MetroTile metroTile31;
		private MetroTile metroTile32;
		private MetroTile metroTile33;
		private MetroTile metroTile34;
		private MetroTile metroTile35;
		private MetroTile metroTile37;
		private MetroTile metroTile38;
		private MetroTile metroTile39;
		private MetroTile metroTile40;
		private MetroTile metroTile41;
		private MetroTile metroTile42;
		private MetroTextBox metroTextBox7;
		private MetroTextBox RXTID;
		private MetroTextBox metroTextBox1;
		private MetroTile metroTile28;
		private MetroTile metroTile27;
		private MetroTile metroTile26;
		private MetroTile metroTile25;
		private MetroTile metroTile12;
		private MetroTile metroTile8;
		private MetroTile metroTile11;
		private MetroTile metroTile10;
		private MetroTile metroTile6;
		private MetroTile metroTile9;
		private MetroTile metroTile5;
		private MetroTile metroTile4;
		private MetroTile metroTile3;
		private MetroTile metroTile2;
		private MetroTile metroTile1;

		// One frame: the READ request and every block import0 sends are 116 bytes.
		private byte[] data = new byte[116];
		public static Connect conn;
		protected string FileName;
		protected string DADFileName;
		protected bool Modified;
		public string model;
		public string version;
		public string Title;
		public string readme;
		public string readme2;
		public string Defurl;
		private SerialPort port;
		private string receiveString;
		// Acknowledge of a written block ("OK").
		private byte[] data_receiver = new byte[2];
		// Reply to the READ request: with the 6-byte prefix import0 adds it makes block 0x40's 116 bytes.
		private byte[] data_receiver1 = new byte[110];
		private string rparser;
		public string error_stg = "";
		private string error_tag = "ok";
		public int burn = 0;
		public int machstatus = 0;
		private int counter = 0;
		private Byte[] Buffer = new Byte[8];
		private int Rcved = 0;
		public int SelectTile = 0;
		public string status1 = "first";
		public int defaultmetro = 1;
		// Cells 0..122 of a template row; cell 122 is the note.
		private const int MaxColumns = 123;
		/// <summary>
		/// The sixteen hex digits in both cases plus '-'. This is the same set of characters
		/// Checkrule accepts once it upper-cases its input.
		/// </summary>
		private char[] letters = new char[] {
			'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f',
			'A', 'B', 'C', 'D', 'E', 'F', '-'
		 };
		private NMainForm_New mainForm = null;
		private RijndaelManaged AES;
		private MD5CryptoServiceProvider MD5;

		/// <summary>
		/// Tiles 25 to 42 share one pattern: reset cmbcopy to its first entry, colour the tile
		/// green, then pass the tile's own number to getdata. When copying a handler, the argument
		/// must be changed to match the new tile.
		/// </summary>
		private void metroTile25_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile25.Style = MetroColorStyle.Green;
			getdata(25);
		}

		private void metroTile26_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile26.Style = MetroColorStyle.Green;
			getdata(26);
		}

		private void metroTile27_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile27.Style = MetroColorStyle.Green;
			getdata(27);
		}

		private void metroTile28_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile28.Style = MetroColorStyle.Green;
			getdata(28);
		}

		private void metroTile29_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile29.Style = MetroColorStyle.Green;
			getdata(29);
		}

		private void metroTile30_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile30.Style = MetroColorStyle.Green;
			getdata(30);
		}

		private void metroTile31_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile31.Style = MetroColorStyle.Green;
			getdata(31);
		}

		private void metroTile32_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile32.Style = MetroColorStyle.Green;
			getdata(32);
		}

		private void metroTile33_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile33.Style = MetroColorStyle.Green;
			getdata(33);
		}

		private void metroTile34_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile34.Style = MetroColorStyle.Green;
			getdata(34);
		}

		private void metroTile35_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile35.Style = MetroColorStyle.Green;
			getdata(35);
		}

		private void metroTile36_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile36.Style = MetroColorStyle.Green;
			getdata(36);
		}

		private void metroTile37_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile37.Style = MetroColorStyle.Green;
			getdata(37);
		}

		private void metroTile38_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile38.Style = MetroColorStyle.Green;
			getdata(38);
		}

		private void metroTile39_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile39.Style = MetroColorStyle.Green;
			getdata(39);
		}

		private void metroTile40_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile40.Style = MetroColorStyle.Green;
			getdata(40);
		}

		private void metroTile41_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile41.Style = MetroColorStyle.Green;
			getdata(41);
		}

		private void metroTile42_Click(object sender, EventArgs e)
		{
			cmbcopy.SelectedIndex = 0;
			metroTile42.Style = MetroColorStyle.Green;
			getdata(42);
		}

		/// <summary>
		/// Empties the grid and the three text boxes at once. Unlike metroButton8 it asks for no
		/// confirmation.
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
        /// Returns two upper-case hex digits per 8 bits, reading from the left. For example,
        /// "00001010" gives "0A". An empty string returns "".
        /// </summary>
        public static string BinaryStringToHexString(string binary)
        {
            StringBuilder result = new StringBuilder(binary.Length / 8 + 1);

            int mod4Len = binary.Length % 8;
            // Padding goes on the left, so the first byte is the short one. For example,
            // "111100001" (9 bits) becomes "0000000111100001", which gives "01E1".
            if (mod4Len != 0)
            {
                // pad to length multiple of 8
                binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
            }

            for (int i = 0; i < binary.Length; i += 8)
            {
                String eightBits = binary.Substring(i, 8);
                // Convert.ToByte with base 2 throws FormatException if the 8 characters contain
                // anything other than 0 and 1.
                result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
            }

            return result.ToString();
        }

        /// <summary>
        /// Parses hex text to an int and returns its binary digits, padded on the left to at least
        /// 8. For example, "A" gives 10, then "1010", then "00001010". Values above FF are not cut
        /// off: "1FF" gives the 9 characters "111111111".
        /// </summary>
        public string HexStringToBinaryString(string strHex)
        {
            int value = Convert.ToInt32(strHex, 16);
            string binary = Convert.ToString(value, 2);
            string t = binary;
            string result = t.PadLeft(8, '0');
            return result;
         
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
	
		}

		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Replaces a typed lower-case letter with its upper-case form at the caret. Setting
		/// Handled stops the original key from also being inserted, so the box only ever receives
		/// upper-case letters from typing.
		/// </summary>
		private void metroTextBox7_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsLower(e.KeyChar))
			{
				metroTextBox7.SelectedText = char.ToUpper(e.KeyChar).ToString();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Checks text of the form "0A-1B-FF" and returns "0" when valid. It returns "1" when a
		/// dash-separated group is not exactly two characters, and "2" when any character is
		/// neither a hex digit nor '-'. Each failure also writes a message to label1. Empty input
		/// has no groups and no characters, so it returns "0".
		/// </summary>
		private string Checkrule(string poststring)
		{
			string result = "0";
			string compareString = "ABCDEF0123456789-";
			List<string> list = new List<string>();
			list.Add("b");
			bool flag = list.Any((string word) => compareString.Contains(word));
			string text = poststring;
			string[] array = new string[0];
			// RemoveEmptyEntries drops the empty pieces around doubled or edge dashes. So "0A--1B"
			// and "-0A" pass the length check.
			array = text.Split(new char[1]
			{
				'-'
			}, StringSplitOptions.RemoveEmptyEntries);
			string[] array2 = array;
			foreach (string text2 in array2)
			{
				if (text2.Length != 2)
				{
					label1.Text = "輸入bytes有誤";
					result = "1";
				}
			}
			// Each character is upper-cased before the lookup, so lower-case hex such as "0a" is
			// accepted even though compareString lists only capitals.
			for (int j = 0; j < text.Length; j++)
			{
				string current = text.Substring(j, 1).ToUpper();
				bool flag2 = current.Any((char word) => compareString.Contains(word));
				if (!flag2)
				{
					label1.Text = "格式不符合，包含其他字元";
					result = "2";
				}
			}
			// The character check runs after the length check, so input that fails both returns
			// "2". In that case label1 shows the character message.
			return result;
		}

		private void metroButton7_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Applies a rows×cols layout to tiles 1 to 12. All tiles are first disabled and turned
		/// blue. Then the first rows×cols tiles in order are enabled, and every tile after them
		/// turns white.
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
			
			string a;
			// An item that matches none of the cases leaves all twelve tiles disabled and blue.
			if ((a = metroComboBox2.SelectedItem.ToString()) != null)
			{
				switch (a)
				{
				// Each case enables rows×cols tiles counting from tile 1. For example, "2X3"
				// enables tiles 1 to 6 and whitens tiles 7 to 12, and "3X4" enables all twelve,
				// leaving none white.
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
					return;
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
					return;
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
					return;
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
					return;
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
					return;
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
					return;
				case "2X3":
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
					return;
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
					return;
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
					return;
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
					return;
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
					return;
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
		}

		/// <summary>
		/// Splits the slider value into the two hex texts shown in trackval1 and trackval2 and
		/// shows the matching duration. The local value here hides the field of the same name.
		/// </summary>
		private void metroTrackBar1_Scroll(object sender, EventArgs e)
		{
		 int value = this.metroTrackBar1.Value;
			// Above 99 the value is split into tens and last digit. For example, 125 gives bit_8 =
			// 12, shown as "C", and bit_9 = 5, shown as "5". At 99 or below the whole value goes
			// to trackval1, so 30 shows as "1E", and trackval2 is set to "FF".
			if (metroTrackBar1.Value > 99)
			{
				bit_8 = value / 0xA;
				bit_9 = value % 0xA;
                // Casting to char and back leaves the number unchanged. {0:X} then prints it as
                // upper-case hex with no padding, so 12 prints as "C".
                string @string = string.Format("{0:X}", Convert.ToInt32((char)bit_8));
                string string2 = string.Format("{0:X}", Convert.ToInt32((char)bit_9));
                trackval1.Text = @string.ToString();
                trackval2.Text = string2.ToString();

            }
            else
            {
                bit_8 = value;
                string string1 = string.Format("{0:X}", Convert.ToInt32((char)bit_8));
                trackval1.Text = string1.ToString();
                trackval2.Text = "FF";
            }

            // Each step is half a second. For example, a value of 30 shows as "15s".
            metroLabel15.Text = (metroTrackBar1.Value * 0.5).ToString() + "s";
            lblTrack.Text = metroTrackBar1.Value.ToString();
            // Moving the slider re-checks checkBox4, so it cannot stay unchecked while a non-zero
            // time is being set.
            checkBox4.Checked = true;
        }

		/// <summary>
		/// Unchecking the box resets the timing controls. Setting TrackBar.Value from code does not
		/// raise Scroll, so the seconds label and the two hex texts are cleared by hand here.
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
				comboBox2.Text = "";
			}
		}

		/// <summary>
		/// Parses the two strings as bare hex, with no "0x" prefix, into bytes 7 and 8 of the
		/// frame. Each must be between 0 and FF, for example "C" or "FF"; anything else makes
		/// byte.Parse throw. The texts the Scroll handler produces for values up to 99 are in this
		/// form.
		/// </summary>
		public void OrgTrack(string set1, string set2)
		{
			 data[7] = byte.Parse(set1, System.Globalization.NumberStyles.AllowHexSpecifier);
                data[8] = byte.Parse(set2, System.Globalization.NumberStyles.AllowHexSpecifier);
        }

		/// <summary>
		/// Steps the slider down by one half-second unit if it is above its minimum, and re-checks
		/// checkBox4. At the minimum only the label and the checkbox change.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			label1.Text = "";
			checkBox4.Checked = true;
			if (metroTrackBar1.Value > metroTrackBar1.Minimum)
			{
				metroTrackBar1.Value--;
				double num = (double)metroTrackBar1.Value;
				metroLabel15.Text = (num / 2.0).ToString() + "s";
				// A change to Value made in code raises no Scroll event. The handler is called
				// directly so bit_8, bit_9 and the hex texts follow the new value.
				metroTrackBar1_Scroll(metroTrackBar1, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Counterpart of button5 that steps up by one unit, stopping at the slider's maximum.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			checkBox4.Checked = true;
			if (metroTrackBar1.Value < metroTrackBar1.Maximum)
			{
				metroTrackBar1.Value++;
				double num = (double)metroTrackBar1.Value;
				metroLabel15.Text = (num / 2.0).ToString() + "s";
				metroTrackBar1_Scroll(metroTrackBar1, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Tiles 61 to 69 stand for tiles 1 to 9. Each handler passes the paired tile's number to
		/// getdata and turns both tiles green. Unlike tiles 25 to 42, it calls getdata first and
		/// leaves cmbcopy unchanged.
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

		/// <summary>
		/// Returns lower-case hex with no padding. For example, 10 gives "a" and 255 gives "ff"; a
		/// negative number gives its 32-bit two's-complement form.
		/// </summary>
		private string transsixteen(int value)
		{
			string text = Convert.ToString(value, 16);
			return text;
		}

		/// <summary>
		/// Inverse of transsixteen: "ff" gives 255. Text that is not hex makes Convert.ToInt32
		/// throw.
		/// </summary>
		private int transten(string value)
		{
			int result = Convert.ToInt32(value, 16);
			return result;
		}

		/// <summary>
		/// Prefixes one '0' to any string that is not exactly two characters long. So
		/// transsixteen(10) = "a" becomes "0a". Longer input also gets the prefix, for example
		/// "abc" becomes "0abc", and "" becomes "0".
		/// </summary>
		private string addzero(string value)
		{
			string text = "";
			if (value.Length == 2)
			{
				text = value;
				 
			}
			else
			{
				text = "0" + value;
			}
			return text;
		}

		/// <summary>
		/// Undoes addzero only for "01" to "09", returning the digit alone. Every other input,
		/// including "00" and "0a", is returned unchanged.
		/// </summary>
		private string delzero(string value)
		{
			string text = value;
			string result;
			switch (value)
			{
			case "01":
				text = "1";
				result = text;
				break;
			case "02":
				text = "2";
				result = text;
				break;
			case "03":
				text = "3";
				result = text;
				break;
			case "04":
				text = "4";
				result = text;
				break;
			case "05":
				text = "5";
				result = text;
				break;
			case "06":
				text = "6";
				result = text;
				break;
			case "07":
				text = "7";
				result = text;
				break;
			case "08":
				text = "8";
				result = text;
				break;
			case "09":
				text = "9";
				result = text;
				break;
			default:
				result = text;
				break;
			}
			return result;
		}

		private void cmbcopy_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Asks for confirmation first. Only Yes goes on to call NewData(0) and then ClearTitle(0),
		/// in that order; No leaves everything as it was.
		/// </summary>
		private void metroButton8_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("確定清除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				this.NewData(0);
				this.ClearTitle(0);
			}
		}
	}
}
