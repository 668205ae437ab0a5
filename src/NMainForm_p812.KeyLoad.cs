/*
 * Moves data between a grid of hex-string cells and the form's editing controls, one grid column
 * per record. InitializeGrid builds the columns of both grids, and ClearFile empties the first
 * grid and resets the file state. getdata and getdatacopy read fixed rows of one column through
 * ReadDataGrid and set the combo boxes, check boxes, track bar and text boxes from them. getdata
 * first passes the column shown until now to savetemp and moves defaultmetro to the new one, and
 * it skips the load for one call whenever lblT1status holds text. getdatacopy does the same load
 * without that bookkeeping, then recolours the tiles and applies the column-12 lock last.
 */
#region Using directives

using MetroFramework.Forms;
using MetroFramework.Controls;
using System;

using System.Windows.Forms;

using System.IO;
using MetroFramework;

#endregion

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Adds MaxColumns columns to each grid, each named and headed Column1 to ColumnN; with
        /// MaxColumns 3 each grid gets Column1, Column2 and Column3.
        /// </summary>
        private void InitializeGrid()
        {

            //Create the appropriate number of grid columns.
            for (int i = 1; i <= MaxColumns; i++)
            {
                dataGridView1.Columns.Add(string.Format("Column{0}", i), string.Format("Column{0}", i));
            }
            // The second grid gets the same names, so a column name or index addresses the same
            // position in both grids.
            for (int i = 1; i <= MaxColumns; i++)
            {
                dataGridView2.Columns.Add(string.Format("Column{0}", i), string.Format("Column{0}", i));
            }
        }

        /// <summary>
        /// File operation methods
        /// </summary>
        /// 

        private void ClearFile()
        {
            //Clear the grid. To clear and remove columns, use dataGridView1.Columns.Clear().
            dataGridView1.Rows.Clear();

            // Only rows are removed and the columns stay, so InitializeGrid need not run again;
            // FileName and Modified are reset along with the emptied grid.
            FileName = null;
            Modified = false;
        }

        /// <summary>
        /// Shows the record held in the given grid column. The row numbers passed to ReadDataGrid
        /// below form the record layout, and getdatacopy reads the same rows, so a change to one
        /// row number must be made in both methods.
        /// </summary>
        public void getdata(int column)
        {
            returnTileTX(column);
            // savetemp gets the column shown until now, so it must run before defaultmetro moves
            // to the new column. On a first call (status1 "first": at start and after Open or New)
            // there is no earlier column, so nothing is passed and status1 changes so that later
            // calls do pass it; defaultmetro moves to the new column either way.
            if (status1 != "first")
            {
                savetemp(defaultmetro);
            }
            else
            {
                status1 = "two";

            }
            // From here on defaultmetro names the column now on screen, and the next getdata call
            // hands it to savetemp.
            defaultmetro = column;
            // A non-empty lblT1status skips every control update for this call, because the label
            // is cleared at the end either way; the column switch above still happens.
            if (lblT1status.Text == "")
            {

                // Keybtn and the first two combo boxes are editable only for columns 1 to 12. The
                // lock is set before loading, so for higher columns these controls still show the
                // loaded values, unlike in getdatacopy.
                if (column <= 12)
                {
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
                string str1;
                // Row 7 is turned into a binary string and only its first four characters pick the
                // baud rate entry, so a string starting 0101 selects index 4. A pattern not listed
                // leaves SelectedIndex as it was, so the previous column's choice stays on screen.
                str1 = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4);
                switch (str1.ToString())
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
                // checkBox4 is cleared here and ticked again only by the track bar rules further
                // down, so a column never inherits the tick from the column shown before.
                checkBox4.Checked = false;
                if (metroTextBox5.Text == "OK")
                {
                    metroTextBox5.Text = "";
                }
                EditNum.Text = column.ToString();

                // Rows 116 to 118 give how many rows each of the three hyphen-joined strings at
                // the end reads; they are kept as text and parsed as decimal further down.
                TXTID.Text = ReadDataGrid(column, 116);
                RXTID.Text = ReadDataGrid(column, 117);
                RXTID2.Text = ReadDataGrid(column, 118);

                // Row 122 goes to txtnote, and a stored 0 is shown as an empty box.
                txtnote.Text = ReadDataGrid(column, 122);
                if (txtnote.Text == "0")
                {
                    txtnote.Text = "";
                }
                // Row 119 is shown only after the other controls are set. The value K shows as an
                // empty metroTextBox5, and any other value is shown as it is, replacing the text
                // cleared just above.
                string note = ReadDataGrid(column, 119);

                string csuqr = ReadDataGrid(column, 121);
                // Only the exact text 1 in row 121 ticks metroCheckBox1; any other value, empty
                // included, clears it.
                if (csuqr == "1")
                {
                    metroCheckBox1.Checked = true;
                }
                else {
                    metroCheckBox1.Checked = false;
                }
                // In row 8, FF selects relay entry 0 and 01 to 08 select entries 1 to 8; any other
                // value leaves cmbrelay unchanged.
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
                // Row 110 is a two-way choice: FF gives Keybtn entry 0, and every other value
                // gives entry 1.
                string cddssp = ReadDataGrid(column, 110);
                if (cddssp == "FF")
                {
                    Keybtn.SelectedIndex = 0;
                }
                else {
                    Keybtn.SelectedIndex = 1;
                }
                // In row 106, FF, 01 and 02 map to entries 0, 1 and 2. Anything else, such as 03
                // or an empty cell, falls to entry 3, so comboBox1 always gets a selection here.
                string srys = ReadDataGrid(column, 106);
                if (srys == "FF")
                {
                    comboBox1.SelectedIndex = 0;
                }
                else if (srys == "01")
                {
                    comboBox1.SelectedIndex = 1;
                }
                else if (srys == "02")
                {
                    comboBox1.SelectedIndex = 2;
                }
                else
                {
                    comboBox1.SelectedIndex = 3;
                }

                int ytjzl = 0;
                int cwd1 = 0;
                int cwd2 = 0;
                int cd = 0;

                // Rows 99, 77, 95 and 97 share one rule: FF shows an empty box, and any other
                // value is parsed as hexadecimal and its decimal text goes through delzero, so 1A
                // becomes 26 before delzero. These parses are outside the try below, so a non-hex
                // cell throws out of getdata with the controls set so far left as they are.
                if (ReadDataGrid(column, 99) == "FF")
                {
                    comboBox2.Text = "";
                }
                else {
                    ytjzl = System.Convert.ToInt32(ReadDataGrid(column, 99), 16);
                    comboBox2.Text = (delzero(ytjzl.ToString()));
                }
                if (ReadDataGrid(column, 77) == "FF")
                {
                    comboBox3.Text = "";
                }
                else {
                    cwd1 = System.Convert.ToInt32(ReadDataGrid(column, 77), 16);
                    comboBox3.Text = (delzero(cwd1.ToString()));
                }
                if (ReadDataGrid(column, 95) == "FF")
                {
                    comboBox4.Text = "";
                }
                else {
                    cwd2 = System.Convert.ToInt32(ReadDataGrid(column, 95), 16);
                    comboBox4.Text = (delzero(cwd2.ToString()));
                }
                if (ReadDataGrid(column, 97) == "FF")
                {
                    comboBox5.Text = "";
                }
                else {
                    cd = System.Convert.ToInt32(ReadDataGrid(column, 97), 16);
                    comboBox5.Text = (delzero(cd.ToString()));
                }
                string yibz = ReadDataGrid(column, 96);
                // Row 120 is parsed as decimal, not hex like the rows above. A nonzero value ticks
                // checkBox4 and shows half that value in seconds, so 7 shows 3.5s.
                metroTrackBar1.Value = System.Convert.ToInt32(ReadDataGrid(column, 120));
                if (metroTrackBar1.Value != 0)
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = System.Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5 + "s";
                }
                else if (yibz == "00")
                {
                    // When the value is zero, row 96 holding 00 still ticks checkBox4. Otherwise
                    // the box stays unticked from above and the label is reset to 0s.
                    checkBox4.Checked = true;
                    metroLabel15.Text = "0s";
                }
                else
                {
                    metroTrackBar1.Value = 0;
                    metroLabel15.Text = "0s";
                }
                // Only the exact text 03 in row 10 ticks checkBox1.
                if (ReadDataGrid(column, 10) == "03")
                {
                    checkBox1.Checked = true;
                }
                else
                {
                    checkBox1.Checked = false;
                }
                if (note != "K")
                {
                    metroTextBox5.Text = note;
                }
                else
                {
                    metroTextBox5.Text = "";
                }
                // An empty count becomes 0, while text that is not a decimal number makes
                // Convert.ToInt32 throw here, before the try.
                int a1 = 0, a2 = 0, a3 = 0;
                if (TXTID.Text != "")
                {
                    a1 = System.Convert.ToInt32(TXTID.Text);
                }
                if (RXTID.Text != "")
                {
                    a2 = System.Convert.ToInt32(RXTID.Text);
                }
                if (RXTID2.Text != "")
                {
                    a3 = System.Convert.ToInt32(RXTID2.Text);
                }

                // SelectTile follows the loaded column outside the try, so it is updated even when
                // reading the key rows fails.
                SelectTile = column;
                // Any exception while the key rows are read is swallowed. The three text boxes are
                // assigned only after all three loops, so a failure leaves all three showing the
                // previous column's strings.
                try
                {
                    string k1 = "";
                    if (TXTID.Text != "0")
                    {
                        // The counter starts one above the row it reads, so the rows read are 13
                        // to 12 + a1. With TXTID 3, rows 13, 14 and 15 are joined, for example
                        // A1-B2-C3, and a count of 0 or an empty count reads nothing.
                        for (int i = 14; i <= (a1 + 13); i++)
                        {
                            k1 = k1 + ReadDataGrid(column, i - 1) + "-";
                        }
                    }
                    string k2 = "";
                    if (RXTID.Text != "0")
                    {
                        // The second string reads rows 61 to 60 + a2, so an RXTID of 2 reads rows
                        // 61 and 62.
                        for (int i = 62; i <= (a2 + 61); i++)
                        {
                            k2 = k2 + ReadDataGrid(column, i - 1) + "-";
                        }
                    }
                    string k3 = "";
                    if (RXTID2.Text != "0")
                    {
                        // The third string reads rows 79 to 78 + a3, so an RXTID2 of 4 reads rows
                        // 79 to 82.
                        for (int i = 80; i <= (a3 + 79); i++)
                        {
                            k3 = k3 + ReadDataGrid(column, i - 1) + "-";
                        }
                    }

                    // Each cell was followed by a hyphen, so TrimEnd drops the trailing hyphens,
                    // and the result is upper-cased whatever case the cells hold.
                    metroTextBox1.Text = k1.TrimEnd('-').ToUpper();
                    metroTextBox7.Text = k2.TrimEnd('-').ToUpper();
                    metroTextBox8.Text = k3.TrimEnd('-').ToUpper();
                }
                catch
                {

                }

                metroTextBox5.Focus();

            }
            // Cleared on every call, so text placed in lblT1status before a call suppresses the
            // load for exactly that one call.
            lblT1status.Text = "";
        }

        /// <summary>
        /// Loads a column into the controls the same way as getdata, but without returnTileTX or
        /// savetemp and without touching defaultmetro, status1 or lblT1status. The next getdata
        /// call therefore still saves into the column getdata last moved to. It then recolours the
        /// tiles and applies the column-12 rule last.
        /// </summary>
        public void getdatacopy(int column)
        {
            string str1;
            // Same four-character pattern table as in getdata; unlisted patterns leave the baud
            // rate selection unchanged.
            str1 = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4);
            switch (str1.ToString())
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
            checkBox4.Checked = false;
            if (metroTextBox5.Text == "OK")
            {
                metroTextBox5.Text = "";
            }
            EditNum.Text = column.ToString();

            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);

            // Unlike in getdata, a 0 in row 122 is shown in txtnote as it is.
            txtnote.Text = ReadDataGrid(column, 122);
            string note = ReadDataGrid(column, 119);

            string csuqr = ReadDataGrid(column, 121);
            if (csuqr == "1")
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
            string cddssp = ReadDataGrid(column, 110);
            if (cddssp == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }
            string srys = ReadDataGrid(column, 106);
            if (srys == "FF")
            {
                comboBox1.SelectedIndex = 0;
            }
            else if (srys == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (srys == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }

            int ytjzl = 0;
            int cwd1 = 0;
            int cwd2 = 0;
            int cd = 0;
            // Same FF-or-hex rule for rows 99, 77, 95 and 97; a non-hex cell throws out of the
            // method before the tiles are recoloured.
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                ytjzl = System.Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = (delzero(ytjzl.ToString()));
            }
            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                cwd1 = System.Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = (delzero(cwd1.ToString()));
            }
            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                cwd2 = System.Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = (delzero(cwd2.ToString()));
            }
            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                cd = System.Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = (delzero(cd.ToString()));
            }
            string yibz = ReadDataGrid(column, 96);
            // Row 120 is read as decimal, so a value of 4 shows 2s and ticks checkBox4; a zero
            // ticks it only when row 96 is 00.
            metroTrackBar1.Value = System.Convert.ToInt32(ReadDataGrid(column, 120));
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = System.Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5 + "s";
            }
            else if (yibz == "00")
            {
                checkBox4.Checked = true;
                metroLabel15.Text = "0s";
            }
            else
            {
                metroTrackBar1.Value = 0;
                metroLabel15.Text = "0s";
            }
            if (ReadDataGrid(column, 10) == "03")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            if (note != "K")
            {
                metroTextBox5.Text = note;
            }
            else
            {
                metroTextBox5.Text = "";
            }
            // Same parse rule as in getdata: empty becomes 0, and non-decimal text throws before
            // the try.
            int a1 = 0, a2 = 0, a3 = 0;
            if (TXTID.Text != "")
            {
                a1 = System.Convert.ToInt32(TXTID.Text);
            }
            if (RXTID.Text != "")
            {
                a2 = System.Convert.ToInt32(RXTID.Text);
            }
            if (RXTID2.Text != "")
            {
                a3 = System.Convert.ToInt32(RXTID2.Text);
            }

            SelectTile = column;
            // A swallowed exception here still lets the tile colours and the lock rule run, since
            // they come after the try.
            try
            {
                string k1 = "";
                if (TXTID.Text != "0")
                {
                    for (int i = 14; i <= (a1 + 13); i++)
                    {
                        k1 = k1 + ReadDataGrid(column, i - 1) + "-";
                    }
                }
                string k2 = "";
                if (RXTID.Text != "0")
                {
                    for (int i = 62; i <= (a2 + 61); i++)
                    {
                        k2 = k2 + ReadDataGrid(column, i - 1) + "-";
                    }
                }
                string k3 = "";
                if (RXTID2.Text != "0")
                {
                    for (int i = 80; i <= (a3 + 79); i++)
                    {
                        k3 = k3 + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                metroTextBox1.Text = k1.TrimEnd('-').ToUpper();
                metroTextBox7.Text = k2.TrimEnd('-').ToUpper();
                metroTextBox8.Text = k3.TrimEnd('-').ToUpper();
            }
            catch
            {

            }
            // Tiles 1 to 42 are set to blue and tiles 61 to 72 to white; no tile is picked out for
            // the loaded column in this method.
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
            metroTile41.Style = MetroColorStyle.Blue; metroTile42.Style = MetroColorStyle.Blue;
            metroTile61.Style = MetroColorStyle.White;
            metroTile62.Style = MetroColorStyle.White;
            metroTile63.Style = MetroColorStyle.White;
            metroTile64.Style = MetroColorStyle.White;
            metroTile65.Style = MetroColorStyle.White;
            metroTile66.Style = MetroColorStyle.White;
            metroTile67.Style = MetroColorStyle.White;
            metroTile68.Style = MetroColorStyle.White;
            metroTile69.Style = MetroColorStyle.White;
            metroTile70.Style = MetroColorStyle.White;
            metroTile71.Style = MetroColorStyle.White;
            metroTile72.Style = MetroColorStyle.White;
            metroTextBox5.Focus();
            // This runs after loading, so columns above 12 get these controls both locked and
            // reset: Keybtn and comboBox1 go to entry 0 and comboBox2 is emptied, discarding what
            // rows 110, 106 and 99 set.
            if (column <= 12)
            {
                Keybtn.Enabled = true;
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
            }
            else
            {
                Keybtn.Enabled = false;
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                Keybtn.SelectedIndex = 0;
                comboBox1.SelectedIndex = 0;
                comboBox2.Text = "";
            }
        }

    }
}
