using System;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class NMainForm_9821 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Stores the editor's fields into grid row SelectTile, refreshes the tiles, then writes
        /// the grid to a CSV file picked in the save dialog. An early return leaves the cells
        /// written so far changed in the grid but not in any file.
        /// </summary>
        private void OtherToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			label1.Text = "";
			// A key with TX bytes but no label gets "OK", so its tile and cell 119 are never
			// blank.
			if (metroTextBox5.Text == "" && metroTextBox1.Text != "") {
				metroTextBox5.Text = "OK";
			}
			label1.Text = "";
			// Row 0 is not a key, so 0 means nothing is selected.
			if (SelectTile == 0) {
				label1.Text = "請選取按鈕後再儲存";
			} else {
				// Keys 43 to 60 have no tile; their caption is not touched here.
				switch (SelectTile) {
					case 1:
						metroTile1.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 2:
						metroTile2.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 3:
						metroTile3.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 4:
						metroTile4.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 5:
						metroTile5.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 6:
						metroTile6.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 7:
						metroTile7.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 8:
						metroTile8.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 9:
						metroTile9.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 10:
						metroTile10.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 11:
						metroTile11.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 12:
						metroTile12.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 13:
						metroTile13.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 14:
						metroTile14.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 15:
						metroTile15.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 16:
						metroTile16.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 17:
						metroTile17.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 18:
						metroTile18.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 19:
						metroTile19.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 20:
						metroTile20.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 21:
						metroTile21.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 22:
						metroTile22.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 23:
						metroTile23.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 24:
						metroTile24.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 25:
						metroTile25.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 26:
						metroTile26.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 27:
						metroTile27.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 28:
						metroTile28.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 29:
						metroTile29.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 30:
						metroTile30.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 31:
						metroTile31.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 32:
						metroTile32.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 33:
						metroTile33.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 34:
						metroTile34.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 35:
						metroTile35.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 36:
						metroTile36.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 37:
						metroTile37.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 38:
						metroTile38.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 39:
						metroTile39.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 40:
						metroTile40.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 41:
						metroTile41.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 42:
						metroTile42.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 61:
						metroTile61.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 62:
						metroTile62.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 63:
						metroTile63.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 64:
						metroTile64.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 65:
						metroTile65.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 66:
						metroTile66.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 67:
						metroTile67.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 68:
						metroTile68.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
					case 69:
						metroTile69.Text = SelectTile + "-" + metroTextBox5.Text;
						break;
				}
				string Baud = "";
				// Each of the four serial combos needs a selection: a null SelectedItem throws,
				// and nothing catches it. An unlisted item leaves its part empty and the code
				// shorter than 8 bits.
				switch (SelBaudrate.SelectedItem.ToString()) {
					case "1200":
						Baud = "0000";
						break;
					case "1800":
						Baud = "0001";
						break;
					case "2400":
						Baud = "0010";
						break;
					case "4800":
						Baud = "0011";
						break;
					case "7200":
						Baud = "0100";
						break;
					case "9600":
						Baud = "0101";
						break;
					case "14400":
						Baud = "0110";
						break;
					case "19200":
						Baud = "0111";
						break;
					case "38400":
						Baud = "1000";
						break;
				}
				string Parit = "";
				switch (SelsParity.SelectedItem.ToString()) {
					case "None":
						Parit = "00";
						break;
					case "Odd":
						Parit = "10";
						break;
					case "Even":
						Parit = "11";
						break;
				}
				string dbits = "";
				switch (selDatabits.SelectedItem.ToString()) {
					case "8 bits":
						dbits = "0";
						break;
					case "7 bits":
						dbits = "1";
						break;
				}
				string stop = "";
				switch (SelStop.SelectedItem.ToString()) {
					case "1 bit":
						stop = "1";
						break;
					case "2 bits":
						stop = "0";
						break;
				}
				// The code is 4 baud bits, 1 stop bit, 1 data-bit flag and 2 parity bits. 19200, 1
				// bit, 8 bits, None gives "0111"+"1"+"0"+"00" = "01111000", 0x78.
				string serialfmt = Baud + stop + dbits + Parit;
				
				string strfmt = BinaryStringToHexString(serialfmt);
				
				// The serial byte is shared: rows 1 to 63 all get it, so the grid must hold at
				// least 64 rows, or this throws uncaught.
				for (int i = 1; i < 64; i++) {
					dataGridView1.Rows[i].Cells[7].Value = strfmt;
				}
				if (checkBox1.Checked) {
					// getdata reads "03" in cell 10 back as a ticked checkBox1.
					dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
				} else {
					dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
				}
				string strTmp = "FF";
				switch (cmbrelay.SelectedItem.ToString()) {
					case "None":
						strTmp = "FF";
						break;
					case "1 ON":
						strTmp = "01";
						break;
					case "1 OFF":
						strTmp = "02";
						break;
					case "2 ON":
						strTmp = "03";
						break;
					case "2 OFF":
						strTmp = "04";
						break;
					case "1 ON 2 OFF":
						strTmp = "05";
						break;
					case "1 OFF 2 ON":
						strTmp = "06";
						break;
					case "ALL ON":
						strTmp = "07";
						break;
					case "ALL OFF":
						strTmp = "08";
						break;
				}
				// An unmatched relay entry keeps "FF".
				dataGridView1.Rows[SelectTile].Cells[8].Value = strTmp.ToUpper();

				// Cell 9 becomes "01" on every key row at each save.
				for (int i = 1; i < 64; i++) {
					dataGridView1.Rows[i].Cells[9].Value = "01";
				}
				//txtYESNOKEY
				string strTmp3 = Keybtn.SelectedIndex == 0 ? "FF" : "01";
				dataGridView1.Rows[SelectTile].Cells[110].Value = strTmp3.ToUpper();

				//--------------trans or add
				string strTmp4 = "00";
				string strTmp5 = "00";
				string strTmp6 = "00";
				// Cells 112 to 114 are reset to "00" on every save.
				dataGridView1.Rows[SelectTile].Cells[112].Value = strTmp4.ToUpper();
				dataGridView1.Rows[SelectTile].Cells[113].Value = strTmp5.ToUpper();
				dataGridView1.Rows[SelectTile].Cells[114].Value = strTmp6.ToUpper();
				//--------------trans or add
				string strTmp2 = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
				//(16Byte)Toneon_base_value
				int parsed;
				// All four tone fields are checked before any is converted; blank means FF. By now
				// cells 7 to 10 and 110 to 114 are already written, so a failure here leaves them
				// changed.
				if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
				{
					MessageBox.Show("輸入字串格式錯誤");
					return;
				}
				// Decimal input is stored as hex: 30 becomes "1e", made upper case when written.
				string strTmp7 = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
				//(17Byte)Toneoff_base_value
				string strTmp8 = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
				//hyk
				string strTmp9 = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
				//hyh
				string strTmp10 = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
				//LockOutTime
				
				string strTmp12 = "00";
				// Text outside these four entries keeps "00".
				switch (comboBox1.Text) {
					case "None":
						strTmp12 = "FF";
						break;
					case "1S":
						strTmp12 = "01";
						break;
					case "2S":
						strTmp12 = "02";
						break;
					case "3S":
						strTmp12 = "03";
						break;
				}
				
				string str_lockouttime = strTmp12;
				
				// A ticked box at 0s is marked "00" so getdata can tell it from an unticked one.
				// Otherwise the delay code is stored, or FF when the trackbar is at 0.
				if (checkBox4.Checked && metroLabel15.Text == "0s") {
					dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
				} else {
					dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(strTmp2.ToUpper());
				}

				dataGridView1.Rows[SelectTile].Cells[106].Value = str_lockouttime.ToUpper();
				// Cell 99 is written now, but cells 77, 95 and 97 only after RX2 succeeds. An
				// early return below updates 99 and not the other three.
				dataGridView1.Rows[SelectTile].Cells[99].Value = strTmp7.ToUpper();
				string strCount = metroTextBox1.Text;
				int charCount = strCount.Length;
				int charCount2 = metroTextBox1.Text.Length;
				string[] array = new string[0];
				// Under 2 characters means no TX bytes (count 0, cell 13 FF). Exactly 2 is one
				// byte. Longer text is split on '-', and byte i goes to cell 13+i.
				if (metroTextBox1.Text.Length < 2) {
					TXTID.Text = "0";
					dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
				} else if (metroTextBox1.Text.Length == 2) {
					TXTID.Text = "1";
					dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
					string strvalue = metroTextBox1.Text.ToUpper();
					dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(strvalue);
				} else {
					try {
						array = strCount.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
						int length = array.Length;
						// Needs at least two parts: text such as "ABC" with no dash fails here and
						// shows the format error.
						string str = array[1].ToUpper();
						TXTID.Text = array.Length.ToString();
						// Bytes past the 47th (cell 59) are counted but not stored. Cells past the
						// new count keep their old values; readers use the count in cell 116.
						for (int i = 0; i < length; i++) {
							if (i == 0) {
								dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(array[i].ToUpper());
							}

							if (i == 1) {
								dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(array[i].ToUpper());
							}
							if (i == 2) {
								dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(array[i].ToUpper());
							}
							if (i == 3) {
								dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(array[i].ToUpper());
							}
							if (i == 4) {
								dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(array[i].ToUpper());
							}
							if (i == 5) {
								dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(array[i].ToUpper());
							}
							if (i == 6) {
								dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(array[i].ToUpper());
							}
							if (i == 7) {
								dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(array[i].ToUpper());
							}
							if (i == 8) {
								dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(array[i].ToUpper());
							}
							if (i == 9) {
								dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(array[i].ToUpper());
							}
							if (i == 10) {
								dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(array[i].ToUpper());
							}
							if (i == 11) {
								dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(array[i].ToUpper());
							}
							if (i == 12) {
								dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(array[i].ToUpper());
							}
							if (i == 13) {
								dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(array[i].ToUpper());
							}
							if (i == 14) {
								dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(array[i].ToUpper());
							}
							if (i == 15) {
								dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(array[i].ToUpper());
							}
							if (i == 16) {
								dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(array[i].ToUpper());
							}
							if (i == 17) {
								dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(array[i].ToUpper());
							}
							if (i == 18) {
								dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(array[i].ToUpper());
							}
							if (i == 19) {
								dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(array[i].ToUpper());
							}
							if (i == 20) {
								dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(array[i].ToUpper());
							}
							if (i == 21) {
								dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(array[i].ToUpper());
							}
							if (i == 22) {
								dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(array[i].ToUpper());
							}
							if (i == 23) {
								dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(array[i].ToUpper());
							}
							if (i == 24) {
								dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(array[i].ToUpper());
							}
							if (i == 25) {
								dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(array[i].ToUpper());
							}
							if (i == 26) {
								dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(array[i].ToUpper());
							}
							if (i == 27) {
								dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(array[i].ToUpper());
							}
							if (i == 28) {
								dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(array[i].ToUpper());
							}
							if (i == 29) {
								dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(array[i].ToUpper());
							}
							if (i == 30) {
								dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(array[i].ToUpper());
							}
							if (i == 31) {
								dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(array[i].ToUpper());
							}
							if (i == 32) {
								dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(array[i].ToUpper());
							}
							if (i == 33) {
								dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(array[i].ToUpper());
							}
							if (i == 34) {
								dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(array[i].ToUpper());
							}
							if (i == 35) {
								dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(array[i].ToUpper());
							}
							if (i == 36) {
								dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(array[i].ToUpper());
							}
							if (i == 37) {
								dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(array[i].ToUpper());
							}
							if (i == 38) {
								dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(array[i].ToUpper());
							}
							if (i == 39) {
								dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(array[i].ToUpper());
							}
							if (i == 40) {
								dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(array[i].ToUpper());
							}
							if (i == 41) {
								dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(array[i].ToUpper());
							}
							if (i == 42) {
								dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(array[i].ToUpper());
							}
							if (i == 43) {
								dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(array[i].ToUpper());
							}
							if (i == 44) {
								dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(array[i].ToUpper());
							}
							if (i == 45) {
								dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(array[i].ToUpper());
							}
							if (i == 46) {
								dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(array[i].ToUpper());
							}
							
						}
					} catch (Exception) {
						MessageBox.Show("輸入字串格式錯誤");
						return;
					}
				}
				//---------------------edit
				string strCount2 = metroTextBox7.Text;
				
				string[] array2 = strCount2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
				// RX holds at most 15 bytes, cells 61 to 75.
				if (array2.Length > 15) {
					label1.Text = "輸入字串最大為15 BYTES";
					RXTID.Focus();
					return;
				} else {
					int length2 = array2.Length;
					RXTID.Text = array2.Length.ToString();
					try {
						for (int i = 0; i < length2; i++) {
							if (i == 0) {
								dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(array2[i].ToUpper());
							}
							if (i == 1) {
								dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(array2[i].ToUpper());
							}
							if (i == 2) {
								dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(array2[i].ToUpper());
							}
							if (i == 3) {
								dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(array2[i].ToUpper());
							}
							if (i == 4) {
								dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(array2[i].ToUpper());
							}
							if (i == 5) {
								dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(array2[i].ToUpper());
							}
							if (i == 6) {
								dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(array2[i].ToUpper());
							}
							if (i == 7) {
								dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(array2[i].ToUpper());
							}
							if (i == 8) {
								dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(array2[i].ToUpper());
							}
							if (i == 9) {
								dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(array2[i].ToUpper());
							}
							if (i == 10) {
								dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(array2[i].ToUpper());
							}
							if (i == 11) {
								dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(array2[i].ToUpper());
							}
							if (i == 12) {
								dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(array2[i].ToUpper());
							}
							if (i == 13) {
								dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(array2[i].ToUpper());
							}
							if (i == 14) {
								dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(array2[i].ToUpper());
							}
						}
						// With no label and no TX, cell 119 keeps its old value.
						if (metroTextBox5.Text != "") {
							dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
						} else {
							if (metroTextBox1.Text != "") {
								dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
							}
						}
						// Only tiles 1 to 42 are refreshed from the grid.
						metroTile1.Text = strparser(1);
						metroTile2.Text = strparser(2);
						metroTile3.Text = strparser(3);
						metroTile4.Text = strparser(4);
						metroTile5.Text = strparser(5);
						metroTile6.Text = strparser(6);
						metroTile7.Text = strparser(7);
						metroTile8.Text = strparser(8);
						metroTile9.Text = strparser(9);
						metroTile10.Text = strparser(10);
						metroTile11.Text = strparser(11);
						metroTile12.Text = strparser(12);
						metroTile13.Text = strparser(13);
						metroTile14.Text = strparser(14);
						metroTile15.Text = strparser(15);
						metroTile16.Text = strparser(16);
						metroTile17.Text = strparser(17);
						metroTile18.Text = strparser(18);
						metroTile19.Text = strparser(19);
						metroTile20.Text = strparser(20);
						metroTile21.Text = strparser(21);
						metroTile22.Text = strparser(22);
						metroTile23.Text = strparser(23);
						metroTile24.Text = strparser(24);
						metroTile25.Text = strparser(25);
						metroTile26.Text = strparser(26);
						metroTile27.Text = strparser(27);
						metroTile28.Text = strparser(28);
						metroTile29.Text = strparser(29);
						metroTile30.Text = strparser(30);
						metroTile31.Text = strparser(31);
						metroTile32.Text = strparser(32);
						metroTile33.Text = strparser(33);
						metroTile34.Text = strparser(34);
						metroTile35.Text = strparser(35);
						metroTile36.Text = strparser(36);
						metroTile37.Text = strparser(37);
						metroTile38.Text = strparser(38);
						metroTile39.Text = strparser(39);
						metroTile40.Text = strparser(40);
						metroTile41.Text = strparser(41);
						metroTile42.Text = strparser(42);
					} catch (Exception) {
						return;
					}
				}
				//---------------------edit
				string strCount3 = metroTextBox8.Text;
				string[] array3 = strCount3.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
				// RX2 holds at most 15 bytes, cells 79 to 93.
				if (array3.Length > 15) {
					label1.Text = "輸入字串最大為15 BYTES";
					RXTID2.Focus();
					return;
				}
				int length3 = array3.Length;
				
				RXTID2.Text = array3.Length.ToString();
				try {
					for (int i = 0; i < length3; i++) {
						if (i == 0) {
							dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(array3[i].ToUpper());
						}
						if (i == 1) {
							dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(array3[i].ToUpper());
						}
						if (i == 2) {
							dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(array3[i].ToUpper());
						}
						if (i == 3) {
							dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(array3[i].ToUpper());
						}
						if (i == 4) {
							dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(array3[i].ToUpper());
						}
						if (i == 5) {
							dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(array3[i].ToUpper());
						}
						if (i == 6) {
							dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(array3[i].ToUpper());
						}
						if (i == 7) {
							dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(array3[i].ToUpper());
						}
						if (i == 8) {
							dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(array3[i].ToUpper());
						}
						if (i == 9) {
							dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(array3[i].ToUpper());
						}
						if (i == 10) {
							dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(array3[i].ToUpper());
						}
						if (i == 11) {
							dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(array3[i].ToUpper());
						}
						if (i == 12) {
							dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(array3[i].ToUpper());
						}
						if (i == 13) {
							dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(array3[i].ToUpper());
						}
						if (i == 14) {
							dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(array3[i].ToUpper());
						}
						if (i == 15) {
							dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(array3[i].ToUpper());
						}
					}
					if (metroTextBox5.Text != "") {
						dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
					} else {
						if (metroTextBox1.Text != "") {
							dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
						}
					}
					if (checkBox4.Checked) {
						// Cell 120 gets the trackbar value in half-seconds; an unticked box stores
						// 0 wherever the trackbar sits.
						dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
					} else {
						dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
					}
					if (metroCheckBox1.Checked) {
						dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
					} else {
						dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
					}
					// Cell 115 is set on row 1 only; other selections leave it unchanged.
					if (metroComboBox1.SelectedIndex == 0) {
						dataGridView1.Rows[1].Cells[115].Value = "88";
					}
					if (metroComboBox1.SelectedIndex == 1) {
						dataGridView1.Rows[1].Cells[115].Value = "98";
					}
					string strR = TXTID.Text;
					string strS = RXTID.Text;
					string strT = RXTID2.Text;
					// Counts go to cells 12, 60 and 78 through transsixteen, or FF when zero. They
					// also go as decimal text to cells 116 to 118, which getdata reads back.
					dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
					dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
					dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
					dataGridView1.Rows[SelectTile].Cells[116].Value = strR.ToUpper();
					dataGridView1.Rows[SelectTile].Cells[117].Value = strS.ToUpper();
					dataGridView1.Rows[SelectTile].Cells[118].Value = strT.ToUpper();
					//(17Byte)Toneoff_base_value
					dataGridView1.Rows[SelectTile].Cells[77].Value = strTmp8.ToUpper();
					
					//hyk
					
					dataGridView1.Rows[SelectTile].Cells[95].Value = strTmp9.ToUpper();
					
					//hyh
					
					dataGridView1.Rows[SelectTile].Cells[97].Value = strTmp10.ToUpper();
					
					dataGridView1.Rows[SelectTile].Cells[122].Value = txtnote.Text;

				} catch (Exception) {
					return;
				}
				// WriteFile changes FileName only on success, so lblname keeps the old name after
				// a cancel or failure.
				saveFileDialog1.FileName = FileName;
				if (saveFileDialog1.ShowDialog(this) == DialogResult.OK) {
					if (WriteFile(saveFileDialog1.FileName))
						label1.Text = "存檔完成";
				}
				lblname.Text = FileName;
			}
		}
    }

}
