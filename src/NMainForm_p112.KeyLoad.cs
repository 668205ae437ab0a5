/*
 * Loads one entry's stored settings from the data grid into the form's editing controls. getdata
 * and getdatacopy both read values by index through ReadDataGrid for the given column. They map
 * hex codes such as "FF" or "01" onto combo-box indices, turn hex bytes into decimal text, and
 * rebuild three dash-separated byte lists whose lengths come from indices 116 to 118. getdata
 * first calls returnTileTX and, on every call after the first, savetemp for the entry shown
 * before; it loads nothing while lblT1status holds text. getdatacopy skips that step but repaints
 * the tiles and, above entry 12, resets the key controls.
 */
using System;
using System.Windows.Forms;
using TALBETO;
using System.IO.Ports;
using MetroFramework.Forms;
using MetroFramework.Controls;

namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {
        /// <summary>
        /// Gives both grids the same MaxColumns columns, named and headed Column1 to ColumnN, so
        /// that entries in either grid use matching column names.
        /// </summary>
        private void InitializeGrid()
        {
            // The count starts at 1, so with a MaxColumns of 3 the columns are Column1, Column2
            // and Column3, with no Column0.
            for (int column = 1; column <= MaxColumns; column++)
                dataGridView1.Columns.Add(string.Format("Column{0}", column), string.Format("Column{0}", column));
            for (int column = 1; column <= MaxColumns; column++)
                dataGridView2.Columns.Add(string.Format("Column{0}", column), string.Format("Column{0}", column));
        }
        /// <summary>
        /// Resets only dataGridView1 and the file state; dataGridView2 keeps its rows.
        /// </summary>
        private void ClearFile()
        {
            dataGridView1.Rows.Clear();
            // Clearing FileName and Modified together marks the grid as a fresh, unsaved document
            // with no pending changes.
            FileName = null;
            Modified = false;
        }

        //This function puts the data in the grid to the design
        public void getdata(int column)
        {
            // returnTileTX runs on every call, even when lblT1status later stops the load.
            returnTileTX(column);

            // status1 is "first" only before the first load. That call just moves it to "two", so
            // savetemp is skipped and defaultmetro is left unchanged. Each later call saves the
            // entry recorded in defaultmetro before it records the new column.
            if (status1 != "first")
            {
                // The save has to come before defaultmetro is overwritten, or the outgoing entry's
                // edits would be written under the new column.
                savetemp(defaultmetro);
                defaultmetro = column; 
            }
            else
            {
                status1 = "two";
            }

            // Any text in lblT1status suppresses the whole load for this call. Because the label
            // is cleared at the end, exactly one load is skipped.
            if (lblT1status.Text == "")
            {
                // Entries 1 to 12 can edit the key and the two first combo boxes; for higher
                // entries these controls are disabled but still filled below.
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
                
                // Only the first four characters of the binary string for index 7 choose the baud
                // rate, so the converted string needs at least four characters or Substring
                // throws.
                string bin_a = HexStringToBinaryString((ReadDataGrid(column, 7))).Substring(0, 4);
                // Patterns with no case here, such as "0001" or those starting with "1001", leave
                // SelBaudrate on its previous selection.
                switch (bin_a.ToString())
                {
                    case "0000":
                        this.SelBaudrate.SelectedIndex = 0;
                        break;
                    case "0010":
                        this.SelBaudrate.SelectedIndex = 1;
                        break;
                    case "0011":
                        this.SelBaudrate.SelectedIndex = 2;
                        break;
                    case "0100":
                        this.SelBaudrate.SelectedIndex = 3;
                        break;
                    case "0101":
                        this.SelBaudrate.SelectedIndex = 4;
                        break;
                    case "0110":
                        this.SelBaudrate.SelectedIndex = 5;
                        break;
                    case "0111":
                        this.SelBaudrate.SelectedIndex = 6;
                        break;
                    case "1000":
                        this.SelBaudrate.SelectedIndex = 7;
                        break;
                }

                checkBox4.Checked = false;

                if (metroTextBox5.Text == "OK")
                    metroTextBox5.Text = "";
                
                // EditNum shows the loaded column number, and SelectTile is set to the same value
                // further down.
                EditNum.Text = column.ToString();
                // Indices 116, 117 and 118 hold the lengths of the three byte lists built at the
                // end. They are shown as text and parsed back into integers below.
                TXTID.Text = ReadDataGrid(column, 116);
                RXTID.Text = ReadDataGrid(column, 117);
                RXTID2.Text = ReadDataGrid(column, 118);
                txtnote.Text = ReadDataGrid(column, 122);  
                // A stored note of "0" counts as no note and shows an empty box.
                if (txtnote.Text == "0")
                    txtnote.Text = "";
                // The name at index 119 is applied near the end, once the other fields are set; a
                // stored "K" is shown as an empty name.
                string nameless = ReadDataGrid(column, 119);              

                string ifon = ReadDataGrid(column, 121);
                // Only the exact text "1" checks metroCheckBox1; any other value, including an
                // empty one, unchecks it.
                if (ifon == "1")
                     metroCheckBox1.Checked = true;
                else
                metroCheckBox1.Checked = false;

                // Index 8 maps "FF" to the first relay entry and "01" to "08" to entries 1 to 8.
                // Any other code leaves cmbrelay unchanged.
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
                string mockfunc = ReadDataGrid(column, 110);
                // Keybtn has two states here: "FF" picks index 0, and any other value picks index
                // 1.
                if (mockfunc == "FF")
                {
                    Keybtn.SelectedIndex = 0;
                }
                else
                {
                    Keybtn.SelectedIndex = 1;
                }
                string filmode = ReadDataGrid(column, 106);
                // For index 106, "FF", "01" and "02" pick indices 0 to 2, and every other value
                // falls through to index 3.
                if (filmode == "FF")
                {
                    comboBox1.SelectedIndex = 0;
                }
                else if (filmode == "01")
                {
                    comboBox1.SelectedIndex = 1;
                }
                else if (filmode == "02")
                {
                    comboBox1.SelectedIndex = 2;
                }
                else
                {
                    comboBox1.SelectedIndex = 3;
                }
                // Indices 99, 77, 95 and 97 are hex bytes where "FF" means empty. Any other value
                // is read as base 16, so "0A" becomes 10 and "1E" becomes 30, before delzero
                // formats it. A non-hex value makes Convert throw.
                int a = 0, b = 0, c = 0, d = 0;
                if (ReadDataGrid(column, 99) == "FF")
                {
                    comboBox2.Text = "";
                }
                else
                {
                     a = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                     comboBox2.Text = delzero(a.ToString());
                }
                if (ReadDataGrid(column, 77) == "FF")
                {
                    comboBox3.Text = "";
                }
                else
                {
                     b = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                     comboBox3.Text = delzero(b.ToString());
                }
                if (ReadDataGrid(column, 95) == "FF")
                {
                    comboBox4.Text = "";
                }
                else
                {
                     c = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                     comboBox4.Text = delzero(c.ToString());
                }
                if (ReadDataGrid(column, 97) == "FF")
                {
                    comboBox5.Text = "";
                }
                else
                {
                     d = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                     comboBox5.Text = delzero(d.ToString());
                }
                string test = ReadDataGrid(column, 96);
                // Index 120 holds the trackbar position in half-second steps, so a stored 4 shows
                // "2s" and a stored 3 shows "1.5s". The value must be decimal text inside the
                // trackbar's range, or the assignment throws.
                metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));
                if (metroTrackBar1.Value != 0)
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = (Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5) + "s";
                }
                else if (test == "00")
                {
                    checkBox4.Checked = true;
                    metroLabel15.Text = "0s";
                }
                else
                {
                    metroTrackBar1.Value = 0;
                    metroLabel15.Text = "0s";
                }
                // Only the code "03" at index 10 checks checkBox1.
                if (ReadDataGrid(column, 10) == "03")
                {
                    checkBox1.Checked = true;
                }
                else
                {
                    checkBox1.Checked = false;
                }

                if (nameless != "K")
                    metroTextBox5.Text = nameless;
                else
                    metroTextBox5.Text = "";
                // The three lengths are parsed outside the try block, so non-numeric text in
                // TXTID, RXTID or RXTID2 throws out of getdata. Empty text counts as zero.
                int TXTID2 = 0;
                if (TXTID.Text != "")
                {
                    TXTID2 = Convert.ToInt32(TXTID.Text);
                }
                int RXTIDNum = 0;
                if (RXTID.Text != "")
                {
                    RXTIDNum = Convert.ToInt32(RXTID.Text);
                }
                int RXTID3 = 0;
                if (RXTID2.Text != "")
                {
                    RXTID3 = Convert.ToInt32(RXTID2.Text);
                }
                // SelectTile is set before the byte lists are read, so it changes even when
                // reading the lists fails.
                SelectTile = column;
                try
                {
                string a1 = "";
                if (TXTID.Text != "0")
                {
                    // The loop runs i from 14 to TXTID2 + 13 and reads index i - 1, which covers
                    // indices 13 to TXTID2 + 12. With a length of 3 it reads indices 13, 14 and
                    // 15.
                    for (int i = 14; i <= (TXTID2 + 13); i++)
                    {
                        a1 = a1 + ReadDataGrid(column, i-1) + "-";
                    }
                }

                string a2 = "";
                if (RXTID.Text != "0")
                {
                    // The second list starts at index 61. With RXTIDNum 2 it reads indices 61 and
                    // 62.
                    for (int j = 62; j <= RXTIDNum + 61; j++)
                    {
                        a2 = a2 + ReadDataGrid(column, j-1) + "-";
                    }
                }

                string a3 = "";
                if (RXTID2.Text != "0")
                {
                    // The third list starts at index 79. With RXTID3 4 it reads indices 79 to 82.
                    for (int j = 80; j <= RXTID3 + 79; j++)
                    {
                        a3 = a3 + ReadDataGrid(column, j - 1) + "-";
                    }
                }
                
                // Each list is joined with "-", so the trailing dash is trimmed and the text
                // upper-cased. Bytes "0a" and "ff" show as "0A-FF". A length of zero gives an
                // empty box.
                metroTextBox1.Text = a1.TrimEnd(new char[] { '-' }).ToUpper(); 
                metroTextBox7.Text = a2.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox8.Text = a3.TrimEnd(new char[] { '-' }).ToUpper();
                }
                catch { }
                metroTextBox5.Focus();
            }
            // Cleared on every call, so a status text set elsewhere blocks only the next load.
            lblT1status.Text = "";
        }

        /// <summary>
        /// Fills the same controls as getdata, in the same order and with the same mappings. It
        /// does not call returnTileTX or savetemp, does not check lblT1status and keeps a note of
        /// "0" as it is; afterwards it repaints the tiles and locks the key controls for entries
        /// above 12.
        /// </summary>
        public void getdatacopy(int column)
        {
            // As in getdata, the first four characters of the binary form of index 7 pick the baud
            // rate, and an unmatched pattern keeps the current selection.
            string bin_a = HexStringToBinaryString((ReadDataGrid(column, 7))).Substring(0, 4);
            switch (bin_a.ToString())
            {
                case "0000":
                    this.SelBaudrate.SelectedIndex = 0;
                    break;
                case "0010":
                    this.SelBaudrate.SelectedIndex = 1;
                    break;
                case "0011":
                    this.SelBaudrate.SelectedIndex = 2;
                    break;
                case "0100":
                    this.SelBaudrate.SelectedIndex = 3;
                    break;
                case "0101":
                    this.SelBaudrate.SelectedIndex = 4;
                    break;
                case "0110":
                    this.SelBaudrate.SelectedIndex = 5;
                    break;
                case "0111":
                    this.SelBaudrate.SelectedIndex = 6;
                    break;
                case "1000":
                    this.SelBaudrate.SelectedIndex = 7;
                    break;
            }

            checkBox4.Checked = false;

            if (metroTextBox5.Text == "OK")
                metroTextBox5.Text = "";

            EditNum.Text = column.ToString();
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);
            // The note text is copied as stored, so a stored "0" appears as "0" here.
            txtnote.Text = ReadDataGrid(column, 122);
            string nameless = ReadDataGrid(column, 119);

           string ifon = ReadDataGrid(column, 121);
           if (ifon == "1")
               metroCheckBox1.Checked = true;
           else
               metroCheckBox1.Checked = false;

            // Same relay mapping as in getdata: "FF" is index 0, "01" to "08" are indices 1 to 8,
            // and any other code leaves the selection alone.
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
            string mockfunc = ReadDataGrid(column, 110);
            if (mockfunc == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }
            string filmode = ReadDataGrid(column, 106);
            if (filmode == "FF")
            {
                comboBox1.SelectedIndex = 0;
            }
            else if (filmode == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (filmode == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }
            int a = 0, b = 0, c = 0, d = 0;
            // "FF" marks an empty field; any other value is read as hex, so "14" shows as 20 after
            // delzero.
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                 a = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = delzero(a.ToString());
            }
            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                 b = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = delzero(b.ToString());
            }
            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                 c = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = delzero(c.ToString());
            }
            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                 d = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = delzero(d.ToString());
            }
            string test = ReadDataGrid(column, 96);
            // The stored value counts half seconds, so 6 shows "3s"; a non-numeric or out-of-range
            // value throws.
            metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = (Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5) + "s";
            }
            else if (test == "00")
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
            if (nameless != "K")
                metroTextBox5.Text = nameless;
            else
                metroTextBox5.Text = "";

            // These parses sit outside the try block, like in getdata, so bad length text escapes
            // the method.
            int TXTID2 = 0;
            if (TXTID.Text != "")
            {
                 TXTID2 = Convert.ToInt32(TXTID.Text);
                    }
                    int RXTIDNum = 0;
            if (RXTID.Text != "")
            {
                 RXTIDNum = Convert.ToInt32(RXTID.Text);
                    }
            int RXTID3 = 0;
            if (RXTID2.Text != "")
            {
                 RXTID3 = Convert.ToInt32(RXTID2.Text);
                    }
            SelectTile = column;
            // Same index ranges as getdata: 13 onward for the first list, 61 onward for the second
            // and 79 onward for the third, each as long as its count.
            try
            {
                string a1 = "";
                if (TXTID.Text != "0")
                {
                    for (int i = 14; i <= (TXTID2 + 13); i++)
                    {
                        a1 = a1 + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                string a2 = "";
                if (RXTID.Text != "0")
                {
                    for (int j = 62; j <= RXTIDNum + 61; j++)
                    {
                        a2 = a2 + ReadDataGrid(column, j - 1) + "-";
                    }
                }

                string a3 = "";
                if (RXTID2.Text != "0")
                {
                    for (int j = 80; j <= RXTID3 + 79; j++)
                    {
                        a3 = a3 + ReadDataGrid(column, j - 1) + "-";
                    }
                }
                // All three boxes change together only if every read succeeded; on an exception
                // the catch keeps their earlier text.
                metroTextBox1.Text = a1.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox7.Text = a2.TrimEnd(new char[] { '-' }).ToUpper();
                metroTextBox8.Text = a3.TrimEnd(new char[] { '-' }).ToUpper();
            }
            catch { }

            // Tiles 1 to 42 go back to Blue and tiles 61 to 72 to White, with no tile picked out
            // for the loaded column.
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
            metroTile70.Style = MetroFramework.MetroColorStyle.White;
            metroTile71.Style = MetroFramework.MetroColorStyle.White;
            metroTile72.Style = MetroFramework.MetroColorStyle.White;

            // Focus moves to the name box before the key controls are adjusted below.
            metroTextBox5.Focus();

            // Unlike getdata, entries above 12 also reset Keybtn and comboBox1 to index 0 and
            // clear comboBox2. This overwrites the values loaded from the grid above, so those
            // entries always show the defaults.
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
