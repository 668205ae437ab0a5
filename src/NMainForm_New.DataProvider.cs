/*
 * Fills the key editor from one column of the data grid, and handles clicks on the numbered tiles
 * that choose which column to edit. getdatacopy and getdata2 read fixed rows through
 * ReadDataGrid(column, row). They turn hex cells into combo box indexes, turn decimal cells into
 * counts and text, and join runs of byte rows into dash-separated lists. Both store the column in
 * SelectTile, set every tile back to its unselected colour and put focus on metroTextBox5.
 * getdata2 also decodes the serial frame bits, reads a display setting from column 1 and stores
 * the column in defaultmetro. Each tile handler resets cmbcopy, turns its tile green and passes
 * its own number to getdata.
 */
using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using MetroFramework.Controls;
using System.Windows.Forms;


namespace TALBETO
{
    public partial class NMainForm_New : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Loads one column into the editor but leaves the stop, data and parity boxes,
        /// metroComboBox1 and defaultmetro as they are. Unlike getdata2, it uppercases the three
        /// byte lists. For columns above 12 it also forces Keybtn and comboBox1 to index 0 and
        /// blanks comboBox2 after loading. The grid is read before the tiles are recoloured, so an
        /// exception from a conversion outside the try block propagates to the caller with the tile
        /// colours unchanged.
        /// </summary>
        public void getdatacopy(int column)
        {
            // Row 7 holds a hex byte, and the first four characters of its binary form choose the
            // baud rate: "0011" selects index 2. Any pattern not listed, such as "0001" or one
            // above "1000", matches no case and leaves SelBaudrate on its previous index.
            // Substring throws if the converted string is shorter than four characters.
            string sparam1 = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4);
            switch (sparam1.ToString())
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
            // checkBox4 is cleared first so that only the delay branches below can tick it again;
            // a zero count whose row 96 is not "00" leaves it cleared.
            checkBox4.Checked = false;
            // A leftover "OK" is cleared here, but metroTextBox5 is written again from row 119
            // further down in every case.
            if (metroTextBox5.Text == "OK")
            {
                metroTextBox5.Text = "";
            }
            // EditNum shows the column being edited. Rows 116 to 118 give decimal counts that
            // later decide how many byte rows each list reads.
            EditNum.Text = column.ToString();
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);
            txtnote.Text = ReadDataGrid(column, 122);
            // Row 119 holds the key text and row 121 a flag; only the exact string "1" ticks
            // metroCheckBox1, and any other value, empty included, clears it.
            string getkey = ReadDataGrid(column, 119);
            string note = ReadDataGrid(column, 121);


            if (note == "1")
            {
                metroCheckBox1.Checked = true;
            }
            else
            {
                metroCheckBox1.Checked = false;
            }

            // Row 8 maps "FF" to index 0 and "01" through "08" to indexes 1 through 8. Any other
            // value, lowercase hex included, leaves cmbrelay unchanged.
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

            // Row 110 only tells "FF" (index 0) apart from everything else (index 1).
            string typeout = ReadDataGrid(column, 110);
            if (typeout == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }

            // In row 106, "FF", "01" and "02" give indexes 0 to 2, and every other value,
            // including an empty cell, falls through to index 3.
            string keytype = ReadDataGrid(column, 106);
            if (keytype == "FF")
            {
                comboBox1.SelectedIndex = 0;
            }
            else if (keytype == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (keytype == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }

            // Rows 99, 77, 95 and 97 each hold either "FF", shown as a blank box, or a hex byte
            // that is parsed in base 16 and passed to delzero in decimal; "1A" becomes "26" before
            // delzero. A non-hex cell makes Convert.ToInt32 throw here, outside the try block.
            int param2 = 0;
            int param3 = 0;
            int param5 = 0;
            int param7 = 0;
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                param2 = System.Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = delzero(param2.ToString());
            }

            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                param3 = System.Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = delzero(param3.ToString());
            }

            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                param5 = System.Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = delzero(param5.ToString());
            }

            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                param7 = System.Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = delzero(param7.ToString());
            }

            // Row 120 is a decimal count of half-second steps and goes straight into
            // metroTrackBar1. A nonzero count ticks checkBox4 and the label shows count times 0.5,
            // so 3 gives "1.5s". The label is computed from the cell again, not from the track
            // bar.
            string denttime = ReadDataGrid(column, 96);
            metroTrackBar1.Value = System.Convert.ToInt32(ReadDataGrid(column, 120));
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = System.Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5 + "s";
            }
            else
            {
                // For a zero count, row 96 decides the check box: "00" ticks checkBox4, and any
                // other value leaves it cleared from the reset above. The label reads "0s" either
                // way.
                if (denttime == "00")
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
            // Only "03" in row 10 ticks checkBox1; every other value clears it.
            if (ReadDataGrid(column, 10) == "03")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }


            // A stored "K" shows as an empty key box; any other text, an empty cell included, is
            // shown as it is.
            if (getkey != "K")
            {
                 metroTextBox5.Text = getkey;
            }
            else
            {
                 metroTextBox5.Text = "";
            }

            // The counts are parsed as decimal from the text boxes just filled. An empty box
            // counts as 0, and non-numeric text throws here, before the try block.
            int param = 0;
            if (TXTID.Text != "")
            {
                param = System.Convert.ToInt32(TXTID.Text);
            }

            int param12 = 0;
            if (RXTID.Text != "")
            {
                param12 = System.Convert.ToInt32(RXTID.Text);
            }

            int param13 = 0;
            if (RXTID2.Text != "")
            {
                param13 = System.Convert.ToInt32(RXTID2.Text);
            }
            // SelectTile now holds the column shown in the editor.
            SelectTile = column;

            // Each list starts at a fixed row and runs for its count. With TXTID at 3 the loop
            // visits i = 14, 15, 16, reads rows 13, 14 and 15 and, for example, builds
            // "AA-BB-CC-"; the trailing dash is trimmed afterwards. A count of "0" skips the loop,
            // and an empty box gives a count of 0, so the loop body never runs; both leave an
            // empty list.
            try
            {
                string strA = "";
                string strB1 = "";
                string strC = "";

                if (TXTID.Text != "0")
                {
                    for (int i = 14; i <= param + 13; i++)
                    {
                        strA += ReadDataGrid(column, i - 1) + "-";
                    }
                }

                // The second list covers rows 61 up to 60 plus RXTID, so a count of 2 reads rows
                // 61 and 62.
                if (RXTID.Text != "0")
                {
                    for (int i = 62; i <= param12 + 61; i++)
                    {
                        strB1 += ReadDataGrid(column, i - 1) + "-";
                    }
                }

                if (RXTID2.Text != "0")
                {
                    // The third list covers rows 79 up to 78 plus RXTID2, so a count of 4 reads
                    // rows 79 to 82.
                    for (int i = 80; i <= param13 + 79; i++)
                    {
                        strC += ReadDataGrid(column, i - 1) + "-";
                    }
                }

                // The boxes are only written after all three loops finish. An exception in any
                // ReadDataGrid call is swallowed by the empty catch, and all three boxes keep
                // their previous contents.
                metroTextBox1.Text = strA.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox7.Text = strB1.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox8.Text = strC.TrimEnd(new char[] { '-' }).ToUpper();
            }
            catch { }
            // Tiles 1 to 42 go back to blue and tiles 61 to 69 to white, which removes any green
            // left by an earlier tile click.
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
            metroTile13.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile14.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile15.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile16.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile17.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile18.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile19.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile20.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile21.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile22.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile23.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile24.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile25.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile26.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile27.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile28.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile29.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile30.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile31.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile32.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile33.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile34.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile35.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile36.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile37.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile38.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile39.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile40.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile41.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile42.Style = MetroFramework.MetroColorStyle.Blue;

            metroTile61.Style = MetroFramework.MetroColorStyle.White;
            metroTile62.Style = MetroFramework.MetroColorStyle.White;
            metroTile63.Style = MetroFramework.MetroColorStyle.White;
            metroTile64.Style = MetroFramework.MetroColorStyle.White;
            metroTile65.Style = MetroFramework.MetroColorStyle.White;
            metroTile66.Style = MetroFramework.MetroColorStyle.White;
            metroTile67.Style = MetroFramework.MetroColorStyle.White;
            metroTile68.Style = MetroFramework.MetroColorStyle.White;
            metroTile69.Style = MetroFramework.MetroColorStyle.White;

            // Focus goes to the key box so that typing right away edits this column's key.
            metroTextBox5.Focus();
            // Columns above 12 lock Keybtn, comboBox1 and comboBox2 and overwrite the values just
            // loaded from rows 110, 106 and 99 with index 0, index 0 and a blank. Columns 1 to 12
            // unlock them and keep the loaded values.
            if (column>12)
            {
                Keybtn.Enabled = false;
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                Keybtn.SelectedIndex = 0;
                comboBox1.SelectedIndex = 0;
                comboBox2.Text = "";
            }
            else 
            {
                Keybtn.Enabled = true;
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
               
            }
        }

        /// <summary>
        /// Loads the same rows as getdatacopy and also decodes the serial frame bits, reads the
        /// display setting and sets defaultmetro. It sets the enabled state of the key controls
        /// before loading, not after, and does not reset their values. For columns above 12, the
        /// values from rows 110, 106 and 99 therefore stay visible in disabled controls. The byte
        /// lists keep the letter case stored in the grid.
        /// </summary>
        public void getdata2(int column)
        {
            // Row 115 is always read from column 1, whatever column is loaded: "88" gives index 0,
            // "98" gives index 1, and any other value leaves metroComboBox1 as it was.
            string showinfo = ReadDataGrid(1, 115);
            if (showinfo == "88")
            {
                metroComboBox1.SelectedIndex = 0;
            }
            if (showinfo == "98")
            {
                metroComboBox1.SelectedIndex = 1;
            }

            // The enabled state is decided before any cell is read, so it is already set even if a
            // later conversion throws.
            if (column > 12)
            {
                Keybtn.Enabled = false;
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
            }
            else
            {
                Keybtn.Enabled = true;
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
            }
            // sparam1 takes the first four binary characters for the baud rate, mapped as in
            // getdatacopy; sparam keeps the whole string for the frame bits that follow.
            string sparam1 = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4);
            string sparam = HexStringToBinaryString(ReadDataGrid(column, 7));
            switch (sparam1.ToString())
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

            // Character 4 is the stop bit, character 5 the data bit, and characters 6 and 7 the
            // parity, so the string needs at least eight characters or Substring throws. For
            // "00110101" the baud bits "0011" give index 2, stop "0" gives SelStop index 1, data
            // "1" gives selDatabits index 1, and parity "01" matches no case.
            string Stopbit = sparam.Substring(4, 1);
            string Databit = sparam.Substring(5, 1);
            string Parity = sparam.Substring(6, 2);
            // Parity "01" is not listed, so it leaves SelsParity on its previous index.
            switch (Parity.ToString())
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
            switch (Databit.ToString())
            {
                case "1":
                    selDatabits.SelectedIndex = 1;
                    break;
                case "0":
                    selDatabits.SelectedIndex = 0;
                    break;
            }
            // The stop bit maps the other way round from the data bit: "1" selects index 0 and "0"
            // selects index 1.
            switch (Stopbit.ToString())
            {
                case "1":
                    SelStop.SelectedIndex = 0;
                    break;
                case "0":
                    SelStop.SelectedIndex = 1;
                    break;
            }


            // From here to the tile reset, the steps match getdatacopy row for row, so a change to
            // the row layout has to be made in both methods.
            checkBox4.Checked = false;
            if (metroTextBox5.Text == "OK")
            {
                metroTextBox5.Text = "";
            }
            EditNum.Text = column.ToString();
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);
            txtnote.Text = ReadDataGrid(column, 122);
            string getkey = ReadDataGrid(column, 119);
            string note = ReadDataGrid(column, 121);


            if (note == "1")
            {
                metroCheckBox1.Checked = true;
            }
            else
            {
                metroCheckBox1.Checked = false;
            }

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

            string typeout = ReadDataGrid(column, 110);
            if (typeout == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }

            string keytype = ReadDataGrid(column, 106);
            if (keytype == "FF")
            {
                comboBox1.SelectedIndex = 0;
            }
            else if (keytype == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (keytype == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }

            int param2 = 0;
            int param3 = 0;
            int param5 = 0;
            int param7 = 0;
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                param2 = System.Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = delzero(param2.ToString());
            }

            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                param3 = System.Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = delzero(param3.ToString());
            }

            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                param5 = System.Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = delzero(param5.ToString());
            }

            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                param7 = System.Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = delzero(param7.ToString());
            }

            string denttime = ReadDataGrid(column, 96);
            // As in getdatacopy, a nonzero half-second count ticks checkBox4, and a zero count
            // relies on row 96 being "00".
            metroTrackBar1.Value = System.Convert.ToInt32(ReadDataGrid(column, 120));
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = System.Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5 + "s";
            }
            else
            {
                if (denttime == "00")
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
            if (ReadDataGrid(column, 10) == "03")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }


            if (getkey != "K")
            {
                metroTextBox5.Text = getkey;
            }
            else
            {
                metroTextBox5.Text = "";
            }

            int param = 0;
            if (TXTID.Text != "")
            {
                param = System.Convert.ToInt32(TXTID.Text);
            }

            int param12 = 0;
            if (RXTID.Text != "")
            {
                param12 = System.Convert.ToInt32(RXTID.Text);
            }

            int param13 = 0;
            if (RXTID2.Text != "")
            {
                param13 = System.Convert.ToInt32(RXTID2.Text);
            }
            SelectTile = column;
            // The next change of key stores the editor into this row.
            defaultmetro = column;

            // Uses the same start rows 13, 61 and 79 and the same swallowed exceptions as
            // getdatacopy.
            try
            {
                string strA = "";
                string strB1 = "";
                string strC = "";

                if (TXTID.Text != "0")
                {
                    for (int i = 14; i <= param + 13; i++)
                    {
                        strA += ReadDataGrid(column, i - 1) + "-";
                    }
                }

                if (RXTID.Text != "0")
                {
                    for (int i = 62; i <= param12 + 61; i++)
                    {
                        strB1 += ReadDataGrid(column, i - 1) + "-";
                    }
                }

                if (RXTID2.Text != "0")
                {
                    for (int i = 80; i <= param13 + 79; i++)
                    {
                        strC += ReadDataGrid(column, i - 1) + "-";
                    }
                }

                // These lists are not uppercased, so lowercase hex in the grid appears in
                // lowercase, unlike after getdatacopy.
                metroTextBox1.Text = strA.TrimEnd(new char[] { '-' });
                metroTextBox7.Text = strB1.TrimEnd(new char[] { '-' });
                metroTextBox8.Text = strC.TrimEnd(new char[] { '-' });
            }
            catch { }
            // The tiles are reset after loading, so the green highlight set by a tile click before
            // its load call does not survive a call to this method.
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
            metroTile13.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile14.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile15.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile16.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile17.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile18.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile19.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile20.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile21.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile22.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile23.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile24.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile25.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile26.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile27.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile28.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile29.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile30.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile31.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile32.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile33.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile34.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile35.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile36.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile37.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile38.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile39.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile40.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile41.Style = MetroFramework.MetroColorStyle.Blue;
            metroTile42.Style = MetroFramework.MetroColorStyle.Blue;

            metroTile61.Style = MetroFramework.MetroColorStyle.White;
            metroTile62.Style = MetroFramework.MetroColorStyle.White;
            metroTile63.Style = MetroFramework.MetroColorStyle.White;
            metroTile64.Style = MetroFramework.MetroColorStyle.White;
            metroTile65.Style = MetroFramework.MetroColorStyle.White;
            metroTile66.Style = MetroFramework.MetroColorStyle.White;
            metroTile67.Style = MetroFramework.MetroColorStyle.White;
            metroTile68.Style = MetroFramework.MetroColorStyle.White;
            metroTile69.Style = MetroFramework.MetroColorStyle.White;

            // No enable step follows here because it already ran at the start of the method.
            metroTextBox5.Focus();
        }
        /// <summary>
        /// Tile handlers 1 to 12 unlock the key controls before loading. Tiles 1 to 9 also turn a
        /// partner tile numbered 60 higher green. Every handler moves cmbcopy back to its first
        /// entry and passes its own number to getdata.
        /// </summary>
        private void metroTile1_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            // cmbcopy is reset on every tile click before the new column is loaded.
            cmbcopy.SelectedIndex = 0;
            string[] sList = new string[] { };
            string strA = metroTextBox1.Text;
            string test = "1";
            if (metroTextBox1.Text.Length > 2)
            {
                try
                {
                    sList = strA.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                }
                catch
                {
                    return;
                }
            }

            // Tile 1 pairs with tile 61. Both turn green before getdata(1) runs, so any
            // recolouring inside getdata would apply after this.
            metroTile1.Style = MetroFramework.MetroColorStyle.Green;
            metroTile61.Style = MetroFramework.MetroColorStyle.Green;
            getdata(1);
            
        }

        /// <summary>
        /// Same steps as tile 1 for column 2, with partner tile 62.
        /// </summary>
        private void metroTile2_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile2.Style = MetroFramework.MetroColorStyle.Green;
            metroTile62.Style = MetroFramework.MetroColorStyle.Green;
            getdata(2);
            
        }

        /// <summary>
        /// Column 3, with partner tile 63.
        /// </summary>
        private void metroTile3_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile3.Style = MetroFramework.MetroColorStyle.Green;
            metroTile63.Style = MetroFramework.MetroColorStyle.Green;
            getdata(3);
        }

        private void metroTile4_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile4.Style = MetroFramework.MetroColorStyle.Green;
            metroTile64.Style = MetroFramework.MetroColorStyle.Green;
            getdata(4);
            
        }

        /// <summary>
        /// Column 5, with partner tile 65.
        /// </summary>
        private void metroTile5_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile5.Style = MetroFramework.MetroColorStyle.Green;
            metroTile65.Style = MetroFramework.MetroColorStyle.Green;
            getdata(5);
            
        }

        private void metroTile6_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile6.Style = MetroFramework.MetroColorStyle.Green;
            metroTile66.Style = MetroFramework.MetroColorStyle.Green;
            getdata(6);
            
        }

        private void metroTile7_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile7.Style = MetroFramework.MetroColorStyle.Green;
            metroTile67.Style = MetroFramework.MetroColorStyle.Green;
            getdata(7);
            
        }

        private void metroTile8_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile8.Style = MetroFramework.MetroColorStyle.Green;
            metroTile68.Style = MetroFramework.MetroColorStyle.Green;
            getdata(8);
            
        }

        /// <summary>
        /// Tile 9 is the last handler with a partner tile (69); from tile 10 on, only the clicked
        /// tile turns green.
        /// </summary>
        private void metroTile9_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile9.Style = MetroFramework.MetroColorStyle.Green;
            metroTile69.Style = MetroFramework.MetroColorStyle.Green;
            getdata(9);
            
        }

        /// <summary>
        /// Tiles 10 to 12 still unlock Keybtn, comboBox1 and comboBox2 but have no partner tile to
        /// highlight.
        /// </summary>
        private void metroTile10_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile10.Style = MetroFramework.MetroColorStyle.Green;
            getdata(10);
            
        }

        private void metroTile11_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile11.Style = MetroFramework.MetroColorStyle.Green;
            getdata(11);
            
        }

        private void metroTile12_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            metroTile12.Style = MetroFramework.MetroColorStyle.Green;
            getdata(12);
            
        }

        /// <summary>
        /// From tile 13 on, the handlers do not change whether Keybtn, comboBox1 and comboBox2 are
        /// enabled; that is left to whatever code last set it.
        /// </summary>
        private void metroTile13_Click(object sender, EventArgs e)
        {
            
            cmbcopy.SelectedIndex = 0;
            metroTile13.Style = MetroFramework.MetroColorStyle.Green;
            getdata(13);
            
        }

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

        /// <summary>
        /// Column 16: reset cmbcopy, turn the tile green, load.
        /// </summary>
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

        private void metroTile20_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile20.Style = MetroFramework.MetroColorStyle.Green;
            getdata(20);
            
        }

        /// <summary>
        /// Column 21 follows the same three steps as tiles 13 to 20.
        /// </summary>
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

        /// <summary>
        /// Tile 24 is the highest handler here. Like tiles 13 to 23, it only resets cmbcopy, turns
        /// itself green and loads column 24.
        /// </summary>
        private void metroTile24_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile24.Style = MetroFramework.MetroColorStyle.Green;
            getdata(24);
        }

        
    }
}
