/*
 * Copies the selected button's settings from the form's controls into that button's row of
 * dataGridView1, mostly as hex text such as "FF" or "01", then refreshes the tile captions and
 * offers to write the grid to a file. The row index is SelectTile, which this handler reads
 * throughout but never changes, and FileName supplies the default name in the save dialog. The
 * steps run in a fixed order: caption, settings shared by rows 1-63, single-row flags, combo
 * values, send bytes, first read bytes, captions 1-42, second read bytes, counts, and finally the
 * save. TXTID, RXTID and RXTID2 are text boxes that carry the byte counts from the parsing steps
 * to the count columns. A failed check or an exception stops the click before the save, and cells
 * already written are not undone.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;
using MetroFramework.Forms;
using System.Net.NetworkInformation;
using Newtonsoft.Json;


namespace TALBETO
{
	public partial class NMainForm_9821 : MetroFramework.Forms.MetroForm
	{
        /// <summary>
        /// Writes the selected button's settings into grid row SelectTile, refreshes the captions,
        /// then offers to save the layout. Columns written here: 7 serial byte, 8 relay, 9 fixed
        /// "01", 10 checkBox1, 12 send count, 13-59 send bytes, 60 read count, 61-75 read bytes,
        /// 77/95/97 from comboBox3/4/5, 78 second read count, 79-93 second read bytes, 96 delay, 99
        /// comboBox2, 106 comboBox1 code, 110 Keybtn, 112-114 fixed "00", 115 unlock code (row 1
        /// only), 116-118 decimal counts, 119 label, 120 track bar value, 121 metroCheckBox1.
        /// SelectTile is used directly as a row index, so the grid needs a row for every tile
        /// number, up to 69.
        /// </summary>
        private void BtnTest_Click(object sender, EventArgs e)
        {
            // label1 is the status line for this handler: the no-selection prompt, the 15-byte
            // limit message and the completion text all go there. Clearing it first keeps a
            // message from an earlier click from lasting into this one.
            label1.Text = "";

            // A button that sends bytes but has no label gets "OK". That value then feeds both the
            // caption below and column 119.
            if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
            {
                // This changes the text box itself, not a local copy, so the user sees "OK"
                // afterwards. The later checks of metroTextBox5 against "" then no longer reach
                // their fallback branches.
                metroTextBox5.Text = "OK";
            }

            label1.Text = "";

            // SelectTile 0 means no button is picked. Only a prompt is shown and nothing in the
            // grid changes.
            if (SelectTile == 0) { label1.Text = "請選取按鈕後再儲存"; }
            else
            {

                // Captions are set before any input is parsed. If a later step returns early, this
                // caption and the grid cells written before that step stay changed, and no file is
                // saved. The caption reads "<tile>-<label>", for example tile 7 with label "OK"
                // gives "7-OK". Tiles 1-42 are rebuilt again from the grid further down, so only
                // tiles 61-69 keep the text set here. Any other SelectTile value leaves every
                // caption as it was.
                switch (SelectTile)
                {
                    // There is no case for 43-60. For those values this switch does nothing, but
                    // every grid write below still uses SelectTile as the row index.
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
                    // Tiles 61-69 are left out of the strparser refresh further down, so this is
                    // the only place in the handler where their captions change. The shared serial
                    // value and column 9 are written only to rows 1-63, so rows 64-69 get neither
                    // from this handler.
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
                // Each of the four serial selectors must have a selection. SelectedItem.ToString()
                // throws on an empty selection, and these lines are outside any try block. A value
                // with no matching case leaves its part empty, which makes the combined bit string
                // shorter than 8.
                string Bitnum = "";
                // The nine listed rates map to the 4-bit codes 0000-1000 in ascending order. For
                // example, 19200 is the eighth entry and gives 0111. The case labels are compared
                // as exact strings, so an item whose text differs in spacing or suffix falls
                // through and leaves Bitnum empty.
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200": Bitnum = "0000"; break;
                    case "1800": Bitnum = "0001"; break;
                    case "2400": Bitnum = "0010"; break;
                    case "4800": Bitnum = "0011"; break;
                    case "7200": Bitnum = "0100"; break;
                    case "9600": Bitnum = "0101"; break;
                    case "14400": Bitnum = "0110"; break;
                    case "19200": Bitnum = "0111"; break;
                    case "38400": Bitnum = "1000"; break;
                }

                string myParity = "";
                // Only three parity names are mapped, to 00, 10 and 11, so this switch never
                // produces 01. Any other item text, including one with different casing, leaves
                // myParity empty.
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None": myParity = "00"; break;
                    case "Odd": myParity = "10"; break;
                    case "Even": myParity = "11"; break;
                }

                string myData = "";
                // The data-bit flag is 0 for 8 bits and 1 for 7 bits, so the larger width gets the
                // lower value.
                switch (selDatabits.SelectedItem.ToString())
                {
                    case "8 bits": myData = "0"; break;
                    case "7 bits": myData = "1"; break;
                }

                string myStop = "";
                // The stop bit is inverted in the same way: one stop bit gives 1 and two give 0.
                switch (SelStop.SelectedItem.ToString())
                {
                    case "1 bit": myStop = "1"; break;
                    case "2 bits": myStop = "0"; break;
                }
                // The bit order is baud (4 bits), stop (1), data (1), parity (2). For example,
                // 9600 baud, 1 stop bit, 8 data bits and no parity give "0101" + "1" + "0" + "00"
                // = "01011000".
                string allbitnum = Bitnum + myStop + myData + myParity;
                // allhex is whatever BinaryStringToHexString returns for the joined bits. It is
                // stored as returned, without the addzero and ToUpper steps that most other cells
                // go through.
                string allhex = BinaryStringToHexString(allbitnum);
                // The serial setting is shared by every button. It is written to rows 1-63
                // whatever tile is selected, and row 0 is never touched.
                for (int i = 1; i < 64; i++)
                {
                    // Every row gets the same value, so column 7 is identical for all buttons and
                    // the most recent save sets the serial setting for the whole layout. The loop
                    // indexes rows 1-63 directly and needs the grid to hold at least 64 rows.
                    dataGridView1.Rows[i].Cells[7].Value = allhex;
                }

                // checkBox1 affects only column 10 of the selected row. Other rows keep the value
                // from their own last save or from the loaded file.
                if (checkBox1.Checked)
                {
                    // "03" when checkBox1 is ticked, "00" otherwise. Only the selected row is
                    // written.
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    // Both branches write column 10, so every save replaces the value this row had
                    // when it was loaded.
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }
                // "FF" means no relay action. It also stays "FF" when the selection matches none
                // of the listed texts.
                string cmbrelaystr = "FF";
                // After "None", the eight relay actions are numbered 01-08 in list order. For
                // example, "2 OFF" is the fourth action and gives "04". Like the serial selectors,
                // this line needs cmbrelay to have a selection.
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None": cmbrelaystr = "FF"; break;
                    case "1 ON": cmbrelaystr = "01"; break;
                    case "1 OFF": cmbrelaystr = "02"; break;
                    case "2 ON": cmbrelaystr = "03"; break;
                    case "2 OFF": cmbrelaystr = "04"; break;
                    case "1 ON 2 OFF": cmbrelaystr = "05"; break;
                    case "1 OFF 2 ON": cmbrelaystr = "06"; break;
                    case "ALL ON": cmbrelaystr = "07"; break;
                    case "ALL OFF": cmbrelaystr = "08"; break;
                }
                // Column 8 of the selected row therefore always holds one of the nine
                // two-character strings above. ToUpper leaves these digits and "FF" as they are.
                dataGridView1.Rows[SelectTile].Cells[8].Value = cmbrelaystr.ToUpper();
                // Column 9 is forced to "01" on rows 1-63 on every save.
                for (int i = 1; i < 64; i++)
                {
                    dataGridView1.Rows[i].Cells[9].Value = "01";
                }
                // Keybtn index 0 maps to "FF". Every other index maps to "01".
                string ispassstr = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                // The test uses the index, not the item text, so reordering Keybtn's items changes
                // which entry means "FF". An index of -1, meaning no selection, is not 0 and so
                // also gives "01".
                dataGridView1.Rows[SelectTile].Cells[110].Value = ispassstr.ToUpper();

                // These three codes are always written as "00" from this form.
                string Mcodestr = "00";

                string Logstr = "00";
                string alarmlevel = "00";


                // Columns 112-114 of the selected row are reset on every save, so any other value
                // loaded from a file for this row is replaced.
                dataGridView1.Rows[SelectTile].Cells[112].Value = Mcodestr.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[113].Value = Logstr.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[114].Value = alarmlevel.ToUpper();

                // A track bar value of 0 becomes "FF". Otherwise the value goes through
                // transsixteen.
                string tb1val = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
                // comboBox2-5 take decimal text. Empty text becomes "FF"; otherwise the number is
                // written in lowercase base 16 (12 gives "c") before addzero. Non-numeric text
                // shows the format-error message and leaves the handler, after the caption and the
                // serial, relay and key cells are already written.
                string comboBox2val, comboBox3val, comboBox4val, comboBox5val;
                // All four conversions share one try block, so one bad field discards all four
                // results. None of these values has reached the grid yet, because columns 99, 77,
                // 95 and 97 are written later.
                try
                {
                    // Convert.ToInt32 accepts a leading sign and surrounding whitespace. A
                    // negative number becomes a two's-complement base-16 string, for example
                    // "ffffffff" for -1, and that string is passed to addzero.
                    comboBox2val = comboBox2.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox2.Text), 16));
                    comboBox3val = comboBox3.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox3.Text), 16));
                    comboBox4val = comboBox4.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox4.Text), 16));
                    comboBox5val = comboBox5.Text == "" ? "FF" : addzero(System.Convert.ToString(System.Convert.ToInt32(comboBox5.Text), 16));
                }
                catch
                {
                    // The bare catch handles every exception from the four conversions, including
                    // OverflowException for numbers outside the int range, with this same message.
                    MessageBox.Show("輸入字串格式錯誤");
                    return;
                }
                // Only "None", "1S", "2S" and "3S" are mapped. Any other text, including empty,
                // gives "00", which is not the same as "FF" for "None".
                string comboBox2s = "00";
                // This switch reads Text rather than SelectedItem, so an empty comboBox1 does not
                // throw, unlike the serial and relay selectors. It simply falls through to "00".
                switch (comboBox1.Text)
                {
                    // For example, comboBox1 showing "2S" gives "02" in column 106 of the selected
                    // row.
                    case "None": comboBox2s = "FF"; break;
                    case "1S": comboBox2s = "01"; break;
                    case "2S": comboBox2s = "02"; break;
                    case "3S": comboBox2s = "03"; break;
                }
                string comboBox1va = comboBox2s;


                // With checkBox4 ticked and the label reading "0s", the delay is stored as "00".
                // In every other case the track bar result is used, so a bar at 0 stores
                // addzero("FF").
                if (checkBox4.Checked && metroLabel15.Text == "0s")
                {
                    // Only the label's exact text is compared in this test. The track bar value
                    // itself is not checked in this branch.
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                }
                else
                {
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(tb1val.ToUpper());
                }

                dataGridView1.Rows[SelectTile].Cells[106].Value = comboBox1va.ToUpper();
                // Column 99 takes comboBox2's value now, while the values from comboBox3-5 are
                // held until the end of the second read block. A failure in between leaves column
                // 99 updated but columns 77, 95 and 97 as they were.
                dataGridView1.Rows[SelectTile].Cells[99].Value = comboBox2val.ToUpper();

                string stxt = this.metroTextBox1.Text;
                // Multitmp starts as an empty array so it has a value on the short-text paths,
                // which never split.
                string[] Multitmp = new string[0];
                // This checks the raw text length, before any split. One character means no send
                // bytes: column 13 becomes "FF". TXTID is set to "0" in that case, so column 12
                // further down becomes "FF" as well.
                if (this.metroTextBox1.Text.Length < 2)
                {
                    // TXTID is a text box used as a counter. It carries the send-byte count from
                    // here to the count block near the end, where the count is converted for
                    // column 12 and copied as text into column 116.
                    this.TXTID.Text = "0";
                    // Only column 13 is reset on this path. Columns 14-59 keep any bytes from an
                    // earlier save of this row.
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }
                else
                {
                    // Exactly two characters are taken as one byte without splitting. For example,
                    // "1B" gives count 1 and column 13 = addzero("1B").
                    if (this.metroTextBox1.Text.Length == 2)
                    {
                        this.TXTID.Text = "1";
                        dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                        string datasize = this.metroTextBox1.Text.ToUpper();
                        // The two characters are only uppercased before addzero, so text such as
                        // "zz" is passed on as "ZZ" without a check that it is hex.
                        dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(datasize);
                    }
                    else
                    {
                        // This try covers the split, the read of Multitmp[1] and every addzero
                        // call below. An exception from any of them ends in the same catch and
                        // message.
                        try
                        {

                            // Longer text must be dash-separated. Empty parts are dropped, so
                            // "01--02" yields two tokens. Reading Multitmp[1] needs at least two
                            // tokens: "ABC" has only one, so it jumps to the format-error message.
                            Multitmp = stxt.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            int Multitmp2 = Multitmp.Length;
                            string stmpIDCount = Multitmp[1].ToUpper();

                            // TXTID counts every token, but only the first 47 (i = 0-46) get a
                            // column. Token i goes to column 13 + i. For example, "01-A-FF" sets
                            // TXTID to "3" and fills columns 13, 14 and 15. Columns after the last
                            // token keep whatever an earlier save put there.
                            this.TXTID.Text = Multitmp.Length.ToString();
                            for (int i = 0; i < Multitmp2; i++)
                            {
                                if (i == 0)
                                {
                                    // Only '-' separates tokens, so spaces stay inside them: "01 -
                                    // 02" gives "01 " and " 02". Each token is uppercased and
                                    // passed to addzero with no trimming or length check.
                                    dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 1)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 3)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 4)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 5)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 6)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 7)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 8)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 9)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 16)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 17)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 18)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 19)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 20)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 21)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 22)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 23)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 24)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 25)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 26)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 27)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 28)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 29)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 30)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 31)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 32)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 33)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 34)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 35)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 36)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 37)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 38)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 39)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 40)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 41)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 42)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 43)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 44)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(Multitmp[i].ToUpper());
                                }

                                if (i == 45)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(Multitmp[i].ToUpper());
                                }
                                if (i == 46)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(Multitmp[i].ToUpper());
                                }

                            }


                        }
                        catch
                        {
                            // Leaving here skips the read fields, the caption refresh and the file
                            // save, but the grid cells written above stay as they are.
                            MessageBox.Show("輸入字串格式錯誤");
                            return;

                        }
                    }
                }

                //2017/10/26 增加Read欄可輸入
                string rsizetxt = this.metroTextBox7.Text;
                // Read bytes use the same dash format. Empty text gives zero tokens, so RXTID
                // becomes "0" and column 60 later becomes "FF".
                string[] rsizetmp2 = rsizetxt.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // More than 15 read bytes skips everything that follows: the second read field,
                // the counts and the file save. Nothing of the read field is written, and the
                // message is shown instead.
                if (rsizetmp2.Length > 15)
                {
                    // This limit is reported only in label1, with no message box as for the format
                    // errors. The send-byte cells written above keep their new values.
                    label1.Text = "輸入字串最大為15 BYTES";
                    // Focus moves to the RXTID count box, not to metroTextBox7 where the bytes
                    // were typed.
                    this.RXTID.Focus();
                }
                else
                {
                    // Len is at most 15 on this path, so the fifteen index checks below cover
                    // every token.
                    int Len = rsizetmp2.Length;
                    // RXTID is set before any read byte is written. If the try block below fails,
                    // the new count stays on screen while the row is not saved.
                    this.RXTID.Text = rsizetmp2.Length.ToString();

                    // Any exception from here to the caption refresh ends the handler with no
                    // message and no save.
                    try
                    {

                        // Read byte i goes to column 61 + i, so 15 bytes fill columns 61-75.
                        for (int i = 0; i < Len; i++)
                        {
                            // For example, "0A-FF" writes columns 61 and 62 and leaves 63-75 as
                            // they were. The read count for column 60 is set later from RXTID.
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(rsizetmp2[i].ToUpper());
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(rsizetmp2[i].ToUpper());
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(rsizetmp2[i].ToUpper());
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(rsizetmp2[i].ToUpper());
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(rsizetmp2[i].ToUpper());
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(rsizetmp2[i].ToUpper());
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(rsizetmp2[i].ToUpper());
                            }

                        }
                        // Column 119 holds the button label. If metroTextBox5 and metroTextBox1
                        // are both empty, neither branch writes and the cell keeps its earlier
                        // text.
                        if (this.metroTextBox5.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = this.metroTextBox5.Text;
                        }
                        else
                        {
                            if (this.metroTextBox1.Text != "")
                            {
                                dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                            }

                        }
                        // Captions 1-42 are rebuilt from the grid by strparser, replacing the
                        // caption set at the top. Tiles 61-69 are not refreshed here.
                        this.metroTile1.Text = strparser(1);
                        // strparser is called for each tile number from 1 to 42, whether or not
                        // that tile was edited, and its result replaces the caption. The calls run
                        // in order, so a throw partway leaves the earlier tiles with new captions
                        // and the later ones unchanged.
                        this.metroTile2.Text = strparser(2);
                        this.metroTile3.Text = strparser(3);
                        this.metroTile4.Text = strparser(4);
                        this.metroTile5.Text = strparser(5);
                        this.metroTile6.Text = strparser(6);
                        this.metroTile7.Text = strparser(7);
                        this.metroTile8.Text = strparser(8);
                        this.metroTile9.Text = strparser(9);
                        this.metroTile10.Text = strparser(10);
                        this.metroTile11.Text = strparser(11);
                        this.metroTile12.Text = strparser(12);
                        this.metroTile13.Text = strparser(13);
                        this.metroTile14.Text = strparser(14);
                        this.metroTile15.Text = strparser(15);
                        this.metroTile16.Text = strparser(16);
                        this.metroTile17.Text = strparser(17);
                        this.metroTile18.Text = strparser(18);
                        this.metroTile19.Text = strparser(19);
                        this.metroTile20.Text = strparser(20);
                        this.metroTile21.Text = strparser(21);
                        this.metroTile22.Text = strparser(22);
                        this.metroTile23.Text = strparser(23);
                        this.metroTile24.Text = strparser(24);
                        this.metroTile25.Text = strparser(25);
                        this.metroTile26.Text = strparser(26);
                        this.metroTile27.Text = strparser(27);
                        this.metroTile28.Text = strparser(28);
                        this.metroTile29.Text = strparser(29);
                        this.metroTile30.Text = strparser(30);
                        this.metroTile31.Text = strparser(31);
                        this.metroTile32.Text = strparser(32);
                        this.metroTile33.Text = strparser(33);
                        this.metroTile34.Text = strparser(34);
                        this.metroTile35.Text = strparser(35);
                        this.metroTile36.Text = strparser(36);
                        this.metroTile37.Text = strparser(37);
                        this.metroTile38.Text = strparser(38);
                        this.metroTile39.Text = strparser(39);
                        this.metroTile40.Text = strparser(40);
                        this.metroTile41.Text = strparser(41);
                        this.metroTile42.Text = strparser(42);
                    }

                    catch
                    {
                        // The click ends with label1 still empty. The serial, relay, send and
                        // first read cells written so far stay in the grid.
                        return;
                    }

                    //2017/10/26 增加Read2欄可輸入

                    string rsizetxt2 = this.metroTextBox8.Text;
                    // The second read field has the same 15-token limit. Exceeding it skips the
                    // counts, the remaining settings and the file save.
                    string[] rsizetmp2two = rsizetxt2.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (rsizetmp2two.Length > 15)
                    {
                        // This check comes after the first read bytes and the captions were
                        // written, so those changes stay when the limit is hit.
                        label1.Text = "輸入字串最大為15 BYTES";
                        // Focus moves to the RXTID2 count box, not to metroTextBox8 where the
                        // bytes were typed.
                        this.RXTID2.Focus();
                    }
                    else
                    {
                        int Len2 = rsizetmp2two.Length;
                        // RXTID2 carries the second read count to columns 78 and 118 in the count
                        // block below.
                        this.RXTID2.Text = rsizetmp2two.Length.ToString();

                        try
                        {

                            // Second read byte i goes to column 79 + i. With at most 15 tokens,
                            // columns 79-93 are filled.
                            for (int i = 0; i < Len2; i++)
                            {
                                // For example, "01-02-03" writes columns 79, 80 and 81. Columns
                                // 82-93 keep any bytes from an earlier save.
                                if (i == 0)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 1)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 2)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 3)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(rsizetmp2two[i].ToUpper());
                                }
                                if (i == 4)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 5)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(rsizetmp2two[i].ToUpper());
                                }
                                if (i == 6)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 7)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(rsizetmp2two[i].ToUpper());
                                }
                                if (i == 8)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 9)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(rsizetmp2two[i].ToUpper());
                                }
                                if (i == 10)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 11)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(rsizetmp2two[i].ToUpper());
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(rsizetmp2two[i].ToUpper());
                                }
                                if (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                                if (i == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(rsizetmp2two[i].ToUpper());
                                }

                            }
                            // This repeats the label write made after the first read block, with
                            // the same inputs, so column 119 gets the same value again.
                            if (this.metroTextBox5.Text != "")
                            {
                                dataGridView1.Rows[SelectTile].Cells[119].Value = this.metroTextBox5.Text;
                            }
                            else
                            {
                                if (this.metroTextBox1.Text != "")

                                {
                                    dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                                }

                            }

                            if (this.checkBox4.Checked)
                            {
                                // Column 120 holds the raw track bar value in decimal, unlike
                                // column 96, which holds the converted form. It is "0" when
                                // checkBox4 is off.
                                dataGridView1.Rows[SelectTile].Cells[120].Value = this.metroTrackBar1.Value.ToString();
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[120].Value = "0";

                            }

                            // Column 121 stores metroCheckBox1 as the decimal text "1" or "0", not
                            // as a two-digit code like column 10.
                            if (this.metroCheckBox1.Checked)
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                            }



                            //解鎖選項

                            if (this.metroComboBox1.SelectedIndex == 0)
                            {
                                // The unlock code is a single setting for the whole layout, so it
                                // is always stored on row 1, not on the selected row. An index
                                // other than 0 or 1 leaves the stored value unchanged.
                                dataGridView1.Rows[1].Cells[115].Value = "88";       //I原本值為88
                            }

                            if (this.metroComboBox1.SelectedIndex == 1)
                            {
                                dataGridView1.Rows[1].Cells[115].Value = "98";       //A原本值為98
                            }


                            // The counts are read as decimal strings and kept unconverted in
                            // columns 116-118. Columns 12, 60 and 78 get the converted byte, and a
                            // count of "0" becomes "FF".
                            string tmpTXTID = this.TXTID.Text;
                            string tmpRXTID = this.RXTID.Text;
                            string tmpRXTID2 = this.RXTID2.Text;
                            // This overwrites the "01" written for a single byte above, so column
                            // 12 always follows TXTID. A non-numeric TXTID throws here and is
                            // caught silently, so nothing is saved.
                            dataGridView1.Rows[SelectTile].Cells[12].Value = this.TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(this.TXTID.Text)).ToUpper());

                            // RXTID was set from a token count above, so it holds a number here.
                            // For example, two read bytes give RXTID "2" and column 60 gets
                            // addzero of transsixteen(2), uppercased. Zero tokens give "FF".
                            dataGridView1.Rows[SelectTile].Cells[60].Value = this.RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(this.RXTID.Text)).ToUpper());
                            //設定對應選項的值
                            dataGridView1.Rows[SelectTile].Cells[78].Value = this.RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(this.RXTID2.Text)).ToUpper());
                            // Column 116 gets TXTID's text as it stands, for example "3" after
                            // three send tokens or "0" when the send field was shorter than two
                            // characters.
                            dataGridView1.Rows[SelectTile].Cells[116].Value = tmpTXTID.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[117].Value = tmpRXTID.ToUpper();

                            dataGridView1.Rows[SelectTile].Cells[118].Value = tmpRXTID2.ToUpper();
                            // Column 77 gets comboBox3's converted value, which was computed near
                            // the start and held until both read blocks succeeded. Columns 95 and
                            // 97 below get comboBox4's and comboBox5's values in the same way.
                            dataGridView1.Rows[SelectTile].Cells[77].Value = comboBox3val.ToUpper(); ;    //設定Read2的文字

                            dataGridView1.Rows[SelectTile].Cells[95].Value = comboBox4val.ToUpper(); ;   //設定Read1前棟文字

                            dataGridView1.Rows[SelectTile].Cells[97].Value = comboBox5val.ToUpper(); ;

                        }
                        catch
                        {
                            // This silent return stops the save. The unlock code on row 1 and
                            // columns 119-121 of the selected row may already be updated.
                            return;
                        }

                        //寫入檔案
                        saveFileDialog1.FileName = FileName;
                        // The file name offered in the dialog defaults to FileName. The grid is
                        // written to the file only when the user confirms.
                        if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                            // WriteFile gets the path chosen in the dialog, and label1 shows the
                            // completion text only when it returns true. FileName itself is not
                            // changed here, so the next save offers the same default name again.
                            if (WriteFile(saveFileDialog1.FileName))
                                label1.Text = "存檔完成";
                        }

                    }
                }

            }
        }
	}
}
