/*
 * Copies one stored record from the data grid into the editor form, reading each setting from a
 * fixed cell position through ReadDataGrid and turning the cell text into a selector index, a
 * checkbox state or text. getdatacopy and getdata2 read the same layout: cell 7 packs the serial
 * settings as bits, cells 116 to 118 give the lengths of three dash-joined byte lists that start
 * at cells 13, 61 and 79, and cell 120 holds a delay in half-second steps. Both loaders store the
 * shown record number in SelectTile, reset tiles 1 to 42 and 61 to 69 to their plain colours, and
 * move the focus to the upper text box. The tile click handlers for records 1 to 24 reset cmbcopy,
 * paint the chosen tile green and then call getdata with the record number. The handlers for
 * records 1 to 12 also enable the key controls first.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;


namespace TALBETO
{
    public partial class NMainForm_9821 : MetroForm
    {
        /// <summary>
        /// Fills the editor from one record, where column picks the record and the second
        /// ReadDataGrid argument picks a fixed cell. Unlike getdata2, it decodes only the baud-rate
        /// bits of cell 7 and leaves the stop, data and parity selectors as they were. It also
        /// upper-cases the byte lists and leaves defaultmetro alone. For records above 12 it clears
        /// the key, return-count and comboBox2 values it has just loaded.
        /// </summary>
        public void getdatacopy(int column)
        {
            // The first four characters of the binary text of cell 7 choose the baud-rate entry.
            // "0001" and any pattern above "1000" match no case, so SelBaudrate keeps its previous
            // selection. Substring(0, 4) throws if the converted text is shorter than four
            // characters.
            String lengthbit = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4);
            switch (lengthbit.ToString())
            {
                case "0000":
                    SelBaudrate.SelectedIndex = 0;
                    break;
                case "0010":
                    SelBaudrate.SelectedIndex = 1;
                    break;
                case "0011":
                    SelBaudrate.SelectedIndex = 2;
                    break;
                case "0100":
                    SelBaudrate.SelectedIndex = 3;
                    break;
                case "0101":
                    SelBaudrate.SelectedIndex = 4;
                    break;
                case "0110":
                    SelBaudrate.SelectedIndex = 5;
                    break;
                case "0111":
                    SelBaudrate.SelectedIndex = 6;
                    break;
                case "1000":
                    SelBaudrate.SelectedIndex = 7;
                    break;
            }

            // checkBox4 starts cleared, so only the delay logic further down can tick it for this
            // record.
            checkBox4.Checked = false;

            // A leftover "OK" in the upper text box is blanked here. The box is set again from
            // cell 119 further down.
            if (metroTextBox5.Text == "OK")
            {
                metroTextBox5.Text = "";
            }

            // EditNum shows the number of the record being edited.
            EditNum.Text = column.ToString();

            // Cells 116, 117 and 118 hold the decimal lengths of the three byte lists. They go
            // straight into TXTID, RXTID and RXTID2, and the loops below read the lengths back
            // from those boxes. Cell 122 is the note text.
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);
            txtnote.Text = ReadDataGrid(column, 122);
            // Cell 119 is the upper text, where "K" stands for empty. Cell 121 drives
            // metroCheckBox1, which is ticked only when that cell is exactly "1".
            string TXString = ReadDataGrid(column, 119);
            string Temp1 = ReadDataGrid(column, 121);

            if (Temp1 == "1")
            {
                metroCheckBox1.Checked = true;
            }
            else
            {
                metroCheckBox1.Checked = false;
            }


            // In cell 8, "FF" maps to relay index 0 and "01" to "08" map to indexes 1 to 8. Any
            // other text leaves cmbrelay unchanged.
            switch (ReadDataGrid(column, 8))
            {
                case "FF":
                    cmbrelay.SelectedIndex = 0;
                    break;
                case "01":
                    cmbrelay.SelectedIndex = 1;
                    break;
                case "02":
                    cmbrelay.SelectedIndex = 2;
                    break;
                case "03":
                    cmbrelay.SelectedIndex = 3;
                    break;
                case "04":
                    cmbrelay.SelectedIndex = 4;
                    break;
                case "05":
                    cmbrelay.SelectedIndex = 5;
                    break;
                case "06":
                    cmbrelay.SelectedIndex = 6;
                    break;
                case "07":
                    cmbrelay.SelectedIndex = 7;
                    break;
                case "08":
                    cmbrelay.SelectedIndex = 8;
                    break;
            }
            // Keybtn has two states: index 0 when cell 110 is "FF", and index 1 for any other
            // value, including an empty cell.
            string keybit = ReadDataGrid(column, 110);
            if (keybit == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }
            // Cell 106 maps "FF", "01" and "02" to indexes 0 to 2. Every other value, such as "03"
            // or "0A", falls into index 3.
            string ReturnCountbit = ReadDataGrid(column, 106);
            if (ReturnCountbit == "FF")
            {
                comboBox1.SelectedIndex = 0;
            }
            else if (ReturnCountbit == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (ReturnCountbit == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }

            // Cells 99, 77, 95 and 97 are two-digit hex counts, with "FF" meaning unset, which
            // blanks the matching combo box. Any other value is parsed as base 16, so "0C" becomes
            // 12, and the decimal text goes through delzero. A cell that is not valid hex makes
            // Convert.ToInt32 throw, and nothing in this method catches that.
            int cnt1 = 0;
            int cnt2 = 0;
            int cnt3 = 0;
            int cnt4 = 0;
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                cnt1 = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = delzero(cnt1.ToString());
            }
            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                cnt2 = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = delzero(cnt2.ToString());
            }
            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                cnt3 = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = delzero(cnt3.ToString());
            }
            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                cnt4 = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = delzero(cnt4.ToString());
            }
            // Cell 96 is only consulted when the delay in cell 120 is zero.
            string DelayCountbit = ReadDataGrid(column, 96);

            // Delay count
            metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));
            // Cell 120 is parsed as a decimal count of half seconds, so 3 shows as "1.5s", using
            // the current culture's decimal separator. A non-zero delay ticks checkBox4. A zero
            // delay ticks it only when cell 96 is "00", so cell 96 separates an explicit zero
            // delay from no delay.
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5 + "s";
            }
            else
            {
                if (DelayCountbit == "00")
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = "0s";
                }
                else
                {
                    metroTrackBar1.Value = 0;
                    metroLabel15.Text = "0s";
                }
            }
            // Saveapram enable second
            if (ReadDataGrid(column, 10) == "03")
            {
                // checkBox1 is ticked only when cell 10 holds exactly "03".
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }

            // upper display
            if (TXString != "K")
            {
                // Any value other than "K", including an empty cell, is shown unchanged in the
                // upper box.
                metroTextBox5.Text = TXString;
            }
            else
            {
                metroTextBox5.Text = ("");
            }
            // TextBox 1 display
            int cnt = 0;
            // The three lengths are parsed as decimals from the boxes filled above, and an empty
            // box counts as zero. Non-numeric text makes Convert.ToInt32 throw here, outside the
            // try block below.
            if (TXTID.Text != "")
            {
                cnt = Convert.ToInt32(TXTID.Text);
            }
            int cnt0 = 0;
            if (RXTID.Text != "")
            {
                cnt0 = Convert.ToInt32(RXTID.Text);
            }
            int cnt00 = 0;
            if (RXTID2.Text != "")
            {
                cnt00 = Convert.ToInt32(RXTID2.Text);
            }
            // SelectTile records which record the editor now shows. This loader does not set
            // defaultmetro, unlike getdata2.
            SelectTile = column;
            // Any exception inside this block, for example from ReadDataGrid, is swallowed. The
            // three text boxes are assigned only after all three loops finish, so a failure leaves
            // all three showing their earlier lists.
            try
            {
                string reply = "";
                // The first list starts at cell 13: i runs from 14 to cnt + 13 and reads cell i -
                // 1. A length of 3 therefore reads cells 13, 14 and 15 and builds "a-b-c-". A
                // length of "0" skips the loop, and an empty length gives cnt 0, so the loop does
                // not run.
                if (TXTID.Text != "0")
                {
                    for (int i = 14; i <= cnt + 13; i++)
                    {
                        reply = reply + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                string reply0 = "";
                if (RXTID.Text != "0")
                {
                    // The second list works the same way from cell 61, so a length of 2 reads
                    // cells 61 and 62.
                    for (int i = 62; i <= cnt0 + 61; i++)
                    {
                        reply0 = reply0 + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                string reply00 = "";
                if (RXTID2.Text != "0")
                {
                    // The third list starts at cell 79, so a length of 4 reads cells 79 to 82.
                    for (int i = 80; i <= cnt00 + 79; i++)
                    {
                        reply00 = reply00 + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                // The last punctuation point is removed
                metroTextBox1.Text = reply.TrimEnd(new char[] { '-' }).ToUpper();
                // Trailing dashes are trimmed and the text is upper-cased, so "0a-1b-" shows as
                // "0A-1B". getdata2 trims but keeps the case.
                metroTextBox7.Text = reply0.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox8.Text = reply00.TrimEnd(new char[] { '-' }).ToUpper();
            }
            catch
            {

            }
            // Reset the page menu status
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
            metroTile13.Style = MetroColorStyle.Blue;
            metroTile14.Style = MetroColorStyle.Blue;
            metroTile15.Style = MetroColorStyle.Blue;
            metroTile16.Style = MetroColorStyle.Blue;
            metroTile17.Style = MetroColorStyle.Blue;
            metroTile18.Style = MetroColorStyle.Blue;
            metroTile19.Style = MetroColorStyle.Blue;
            metroTile20.Style = MetroColorStyle.Blue;
            metroTile21.Style = MetroColorStyle.Blue;
            metroTile22.Style = MetroColorStyle.Blue;
            metroTile23.Style = MetroColorStyle.Blue;
            metroTile24.Style = MetroColorStyle.Blue;
            metroTile25.Style = MetroColorStyle.Blue;
            metroTile26.Style = MetroColorStyle.Blue;
            metroTile27.Style = MetroColorStyle.Blue;
            metroTile28.Style = MetroColorStyle.Blue;
            metroTile29.Style = MetroColorStyle.Blue;
            metroTile30.Style = MetroColorStyle.Blue;
            metroTile31.Style = MetroColorStyle.Blue;
            metroTile32.Style = MetroColorStyle.Blue;
            metroTile33.Style = MetroColorStyle.Blue;
            metroTile34.Style = MetroColorStyle.Blue;
            metroTile35.Style = MetroColorStyle.Blue;
            metroTile36.Style = MetroColorStyle.Blue;
            metroTile37.Style = MetroColorStyle.Blue;
            metroTile38.Style = MetroColorStyle.Blue;
            metroTile39.Style = MetroColorStyle.Blue;
            metroTile40.Style = MetroColorStyle.Blue;
            metroTile41.Style = MetroColorStyle.Blue;
            metroTile42.Style = MetroColorStyle.Blue;
            // Tiles 61 to 69 go back to white rather than blue. The handlers for records 1 to 9
            // paint these tiles green next to the record's own tile.
            metroTile61.Style = MetroColorStyle.White;
            metroTile62.Style = MetroColorStyle.White;
            metroTile63.Style = MetroColorStyle.White;
            metroTile64.Style = MetroColorStyle.White;
            metroTile65.Style = MetroColorStyle.White;
            metroTile66.Style = MetroColorStyle.White;
            metroTile67.Style = MetroColorStyle.White;
            metroTile68.Style = MetroColorStyle.White;
            metroTile69.Style = MetroColorStyle.White;
            // Focus moves to the upper text box after every tile style is reset.
            metroTextBox5.Focus();
            // Enable or disable key switches and indicator lights based on the scene number
            if (column <= 12)
            {
                // Records 1 to 12 get the key, return-count and comboBox2 controls enabled.
                Keybtn.Enabled = true;
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
            }
            else
            {
                // For records 13 and up, these controls are disabled and reset to index 0 and
                // empty text. This replaces what was loaded from cells 110, 106 and 99 above, so
                // the loading must come before this block for the reset to take effect.
                Keybtn.Enabled = false;
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                Keybtn.SelectedIndex = 0;
                comboBox1.SelectedIndex = 0;
                comboBox2.Text = "";
            }
        }
        /// <summary>
        /// Loads the same record layout as getdatacopy but decodes all of cell 7 into baud rate,
        /// stop bit, data bits and parity. It reads the key position from record 1 whatever column
        /// is given, and sets defaultmetro as well as SelectTile. It shows the byte lists without
        /// changing their case. For records above 12 it only disables the key controls, without
        /// resetting their values.
        /// </summary>
        public void getdata2(int column)
        {
            // Cell 115 is always read from record 1, so every record shares one key position. "88"
            // selects index 0, "98" selects index 1, and any other value leaves metroComboBox1
            // unchanged.
            String Keyposition = ReadDataGrid(1, 115);
            if (Keyposition == "88")
            {
                metroComboBox1.SelectedIndex = 0;
            }
            if (Keyposition == "98")
            {
                metroComboBox1.SelectedIndex = 1;
            }
            // Determine if the key is in the opening section
            if (column <= 12)
            {
                // The enabled state is set before the values load, so for records above 12 the
                // disabled controls still show the record's own key, return-count and comboBox2
                // values.
                Keybtn.Enabled = true;
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
            }
            else
            {
                Keybtn.Enabled = false;
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
            }
            // Baud rate and check bit display
            String lengthbit = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4); // Baud rate

            // The binary text of cell 7 is split by position: characters 0 to 3 are the baud rate,
            // 4 the stop bit, 5 the data bits and 6 to 7 the parity. The Substring calls below
            // need at least eight characters, or they throw and the rest of the load does not run.
            String shebit = HexStringToBinaryString(ReadDataGrid(column, 7)); // Check bit
            switch (lengthbit.ToString())
            {
                case "0000":
                    SelBaudrate.SelectedIndex = 0;
                    break;
                case "0010":
                    SelBaudrate.SelectedIndex = 1;
                    break;
                case "0011":
                    SelBaudrate.SelectedIndex = 2;
                    break;
                case "0100":
                    SelBaudrate.SelectedIndex = 3;
                    break;
                case "0101":
                    SelBaudrate.SelectedIndex = 4;
                    break;
                case "0110":
                    SelBaudrate.SelectedIndex = 5;
                    break;
                case "0111":
                    SelBaudrate.SelectedIndex = 6;
                    break;
                case "1000":
                    SelBaudrate.SelectedIndex = 7;
                    break;
            }

            // For example, the binary text "00110110" gives baud "0011" (SelBaudrate index 2),
            // stop "0" (SelStop index 1), data "1" (selDatabits index 1) and parity "10"
            // (SelsParity index 1).
            string stoptop = shebit.Substring(4, 1);//停止位
            string databasebit = shebit.Substring(5, 1);//数据位
            string chenkbit = shebit.Substring(6, 2);

            // Parity "01" matches no case and leaves SelsParity unchanged.
            switch (chenkbit.ToString())
            {
                case "00":
                    SelsParity.SelectedIndex = 0;
                    break;
                case "10":
                    SelsParity.SelectedIndex = 1;
                    break;
                case "11":
                    SelsParity.SelectedIndex = 2;
                    break;
            }

            switch (databasebit.ToString())
            {
                case "1":
                    selDatabits.SelectedIndex = 1;
                    break;
                case "0":
                    selDatabits.SelectedIndex = 0;
                    break;
            }

            // The stop-bit mapping runs the other way from the data bits: "1" selects index 0 and
            // "0" selects index 1.
            switch (stoptop.ToString())
            {
                case "1":
                    SelStop.SelectedIndex = 0;
                    break;
                case "0":
                    SelStop.SelectedIndex = 1;
                    break;
            }
            // From here on, the cell positions and value mappings are the same as in getdatacopy.
            checkBox4.Checked = false;

            if (metroTextBox5.Text == "OK")
            {
                metroTextBox5.Text = "";
            }

            EditNum.Text = column.ToString();

            // Cells 116 to 118 are the list lengths, 122 the note, 119 the upper text and 121 the
            // checkbox flag.
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);
            txtnote.Text = ReadDataGrid(column, 122);
            string TXString = ReadDataGrid(column, 119);
            string Temp1 = ReadDataGrid(column, 121);
            
            if (Temp1 == "1")
            {
                metroCheckBox1.Checked = true;
            }
            else
            {
                metroCheckBox1.Checked = false;
            }

            // The relay mapping is the same as above: "FF" gives index 0, "01" to "08" give 1 to
            // 8, and other text changes nothing.
            switch (ReadDataGrid(column, 8))
            {
                case "FF":
                    cmbrelay.SelectedIndex = 0;
                    break;
                case "01":
                    cmbrelay.SelectedIndex = 1;
                    break;
                case "02":
                    cmbrelay.SelectedIndex = 2;
                    break;
                case "03":
                    cmbrelay.SelectedIndex = 3;
                    break;
                case "04":
                    cmbrelay.SelectedIndex = 4;
                    break;
                case "05":
                    cmbrelay.SelectedIndex = 5;
                    break;
                case "06":
                    cmbrelay.SelectedIndex = 6;
                    break;
                case "07":
                    cmbrelay.SelectedIndex = 7;
                    break;
                case "08":
                    cmbrelay.SelectedIndex = 8;
                    break;
            }
            string keybit = ReadDataGrid(column, 110);
            if (keybit == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }
            // "FF", "01" and "02" give indexes 0 to 2, and anything else gives 3.
            string ReturnCountbit = ReadDataGrid(column, 106);
            if (ReturnCountbit == "FF")
            {
                comboBox1.SelectedIndex = 0;
            }
            else if (ReturnCountbit == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (ReturnCountbit == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }
            int cnt1 = 0;
            int cnt2 = 0;
            int cnt3 = 0;
            int cnt4 = 0;
            // Each count cell is either "FF", which blanks its box, or hex parsed in base 16. For
            // example, "14" shows as 20 after delzero.
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                cnt1 = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = delzero(cnt1.ToString());
            }
            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                cnt2 = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = delzero(cnt2.ToString());
            }
            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                cnt3 = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = delzero(cnt3.ToString());
            }
            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                cnt4 = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = delzero(cnt4.ToString());
            }
            // Cell 96 only matters when the delay below is zero.
            string DelayCountbit = ReadDataGrid(column, 96);

            metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));
            //If the delay latency time exists (Exception for the first press with no delay latency time)
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                // A stored 4 shows as "2s", with the delay counted in half-second steps.
                metroLabel15.Text = Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5 + "s";
            }
            else
            {
                if (DelayCountbit == "00")
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = "0s";
                }
                else
                {
                    metroTrackBar1.Value = 0;
                    metroLabel15.Text = "0s";
                }
            }
            // Save auxiliary parameter display
            if (ReadDataGrid(column, 10) == "03")
            {
                // Ticked only when cell 10 is exactly "03".
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }


            // upper display
            if (TXString != "K")
            {
                // "K" marks an empty upper text, and any other value is shown as is.
                metroTextBox5.Text = TXString;
            }
            else
            {
                metroTextBox5.Text = ("");
            }
            // TextBox 1 display
            int cnt = 0;
            // The lengths are read back from the text boxes filled above. Non-numeric text throws
            // here, before the try block is reached.
            if (TXTID.Text != "")
            {
                cnt = Convert.ToInt32(TXTID.Text);
            }
            int cnt0 = 0;
            if (RXTID.Text != "")
            {
                cnt0 = Convert.ToInt32(RXTID.Text);
            }
            int cnt00 = 0;
            if (RXTID2.Text != "")
            {
                cnt00 = Convert.ToInt32(RXTID2.Text);
            }


            // Both SelectTile and defaultmetro are set before the lists are read, so they point at
            // this record even if the try block below fails.
            SelectTile = column;
            // The next change of key stores the editor into this row.
            defaultmetro = column;
            // Exceptions from the list loops are swallowed, and then the three boxes keep their
            // earlier text.
            try
            {
                string reply = "";
                if (TXTID.Text != "0")
                {
                    // With a length of 3, i runs from 14 to 16 and cells 13 to 15 are joined.
                    for (int i = 14; i <= cnt + 13; i++)
                    {
                        reply = reply + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                string reply0 = "";
                if (RXTID.Text != "0")
                {
                    for (int i = 62; i <= cnt0 + 61; i++)
                    {
                        reply0 = reply0 + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                string reply00 = "";
                if (RXTID2.Text != "0")
                {
                    for (int i = 80; i <= cnt00 + 79; i++)
                    {
                        reply00 = reply00 + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                // The last punctuation point is removed
                metroTextBox1.Text = reply.TrimEnd(new char[] { '-' });
                // Unlike getdatacopy, the lists keep whatever case ReadDataGrid returned.
                metroTextBox7.Text = reply0.TrimEnd(new char[] { '-' });
                metroTextBox8.Text = reply00.TrimEnd(new char[] { '-' });
            }
            catch
            {

            }
            // Reset the page menu status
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
            metroTile13.Style = MetroColorStyle.Blue;
            metroTile14.Style = MetroColorStyle.Blue;
            metroTile15.Style = MetroColorStyle.Blue;
            metroTile16.Style = MetroColorStyle.Blue;
            metroTile17.Style = MetroColorStyle.Blue;
            metroTile18.Style = MetroColorStyle.Blue;
            metroTile19.Style = MetroColorStyle.Blue;
            metroTile20.Style = MetroColorStyle.Blue;
            metroTile21.Style = MetroColorStyle.Blue;
            metroTile22.Style = MetroColorStyle.Blue;
            metroTile23.Style = MetroColorStyle.Blue;
            metroTile24.Style = MetroColorStyle.Blue;
            metroTile25.Style = MetroColorStyle.Blue;
            metroTile26.Style = MetroColorStyle.Blue;
            metroTile27.Style = MetroColorStyle.Blue;
            metroTile28.Style = MetroColorStyle.Blue;
            metroTile29.Style = MetroColorStyle.Blue;
            metroTile30.Style = MetroColorStyle.Blue;
            metroTile31.Style = MetroColorStyle.Blue;
            metroTile32.Style = MetroColorStyle.Blue;
            metroTile33.Style = MetroColorStyle.Blue;
            metroTile34.Style = MetroColorStyle.Blue;
            metroTile35.Style = MetroColorStyle.Blue;
            metroTile36.Style = MetroColorStyle.Blue;
            metroTile37.Style = MetroColorStyle.Blue;
            metroTile38.Style = MetroColorStyle.Blue;
            metroTile39.Style = MetroColorStyle.Blue;
            metroTile40.Style = MetroColorStyle.Blue;
            metroTile41.Style = MetroColorStyle.Blue;
            metroTile42.Style = MetroColorStyle.Blue;
            // Tiles 61 to 69 reset to white, while record tiles 1 to 42 reset to blue.
            metroTile61.Style = MetroColorStyle.White;
            metroTile62.Style = MetroColorStyle.White;
            metroTile63.Style = MetroColorStyle.White;
            metroTile64.Style = MetroColorStyle.White;
            metroTile65.Style = MetroColorStyle.White;
            metroTile66.Style = MetroColorStyle.White;
            metroTile67.Style = MetroColorStyle.White;
            metroTile68.Style = MetroColorStyle.White;
            metroTile69.Style = MetroColorStyle.White;
            // No enable or reset block follows the focus call here, because the enabled state was
            // already set at the start of the method.
            metroTextBox5.Focus();
        }
        /// <summary>
        /// Before loading record 1, the handler enables the key controls and sets cmbcopy back to
        /// its first entry. If metroTextBox1 holds more than two characters, its text is split on
        /// '-' into str with empty pieces dropped, and the handler returns early if that split
        /// throws. Otherwise tile 1 and tile 61 are painted green and getdata(1) loads the record.
        /// </summary>
        private void metroTile1_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            string[] str = { };
            string string1 = metroTextBox1.Text;
            string string13 = "1";
            if (metroTextBox1.Text.Length > 2)
            {
                try
                {
                    str = string1.Split(new char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
                }
                catch
                {
                    return;
                }
            }
            // Data display
            metroTile1.Style = MetroColorStyle.Green;
            metroTile61.Style = MetroColorStyle.Green;
            getdata(1);
        }
        //2
        private void metroTile2_Click(object sender, EventArgs e)
        {
            // The handlers for records 2 to 9 follow tile 1 without the split. Each enables the
            // key controls, resets cmbcopy, paints the record tile and the tile numbered 60 higher
            // green, and then loads the record.
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;

            metroTile2.Style = MetroColorStyle.Green;
            metroTile62.Style = MetroColorStyle.Green;
            getdata(2);
        }
        //3
        private void metroTile3_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile3.Style = MetroColorStyle.Green;
            metroTile63.Style = MetroColorStyle.Green;
            getdata(3);
        }
        //4
        private void metroTile4_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;

            metroTile4.Style = MetroColorStyle.Green;
            metroTile64.Style = MetroColorStyle.Green;
            getdata(4);
        }
        //5
        private void metroTile5_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;

            metroTile5.Style = MetroColorStyle.Green;
            metroTile65.Style = MetroColorStyle.Green;
            getdata(5);
        }
        //6
        private void metroTile6_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile6.Style = MetroColorStyle.Green;
            metroTile66.Style = MetroColorStyle.Green;
            getdata(6);

        }
        //7
        private void metroTile7_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile7.Style = MetroColorStyle.Green;
            metroTile67.Style = MetroColorStyle.Green;
            getdata(7);
        }
        //8
        private void metroTile8_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile8.Style = MetroColorStyle.Green;
            metroTile68.Style = MetroColorStyle.Green;
            getdata(8);
        }
        //9
        private void metroTile9_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile9.Style = MetroColorStyle.Green;
            metroTile69.Style = MetroColorStyle.Green;
            getdata(9);
        }

        //10
        private void metroTile10_Click(object sender, EventArgs e)
        {
            // Records 10 to 12 still enable the key controls, but they have no companion tile, so
            // only the record tile turns green.
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile10.Style = MetroColorStyle.Green;
            getdata(10);
        }
        //11
        private void metroTile11_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile11.Style = MetroColorStyle.Green;
            getdata(11);
        }
        //12
        private void metroTile12_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile12.Style = MetroColorStyle.Green;
            getdata(12);
        }
        //13
        private void metroTile13_Click(object sender, EventArgs e)
        {
            // From record 13 onward the handlers do not touch Keybtn, comboBox1 or comboBox2, so
            // those controls keep whatever enabled state the previous load left. cmbcopy is still
            // reset and the tile is painted before getdata runs.
            cmbcopy.SelectedIndex = 0;
            metroTile13.Style = MetroColorStyle.Green;
            getdata(13);

        }
        //14
        private void metroTile14_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile14.Style = MetroColorStyle.Green;
            getdata(14);

        }
        //15
        private void metroTile15_Click(object sender, EventArgs e)
        {
            // Only the record number and tile differ between the handlers for records 13 to 24.
            cmbcopy.SelectedIndex = 0;

            metroTile15.Style = MetroColorStyle.Green;
            getdata(15);
        }
        //16
        private void metroTile16_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile16.Style = MetroColorStyle.Green;
            getdata(16);
        }
        //17
        private void metroTile17_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile17.Style = MetroColorStyle.Green;
            getdata(17);

        }
        //18
        private void metroTile18_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile18.Style = MetroColorStyle.Green;
            getdata(18);

        }
        //19
        private void metroTile19_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile19.Style = MetroColorStyle.Green;
            getdata(19);

        }
        //20
        private void metroTile20_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile20.Style = MetroColorStyle.Green;
            getdata(20);

        }
        //21
        private void metroTile21_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile21.Style = MetroColorStyle.Green;
            getdata(21);

        }
        //22
        private void metroTile22_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile22.Style = MetroColorStyle.Green;
            getdata(22);

        }
        //23
        private void metroTile23_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile23.Style = MetroColorStyle.Green;
            getdata(23);

        }
        //24
        private void metroTile24_Click(object sender, EventArgs e)
        {
            // Record 24 is the highest record any handler loads.
            cmbcopy.SelectedIndex = 0;
            metroTile24.Style = MetroColorStyle.Green;
            getdata(24);

        }


    }
}
