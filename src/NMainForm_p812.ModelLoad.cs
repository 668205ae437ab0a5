/*
 * Loads one stored record from the data grid into the editing controls of this form, and handles
 * clicks on the first eight numbered tiles. getdata2 reads the model key from column 1 and then
 * every other value from the chosen column through ReadDataGrid, maps each cell to a combo index,
 * check state or text, and marks the column in SelectTile. The model key sets the model and layout
 * combos and the layout picture before btnmodel is clicked, so that button's handler sees the new
 * selections. Each tile handler re-enables three controls, resets cmbcopy, calls getdata with its
 * own number and then colours itself and its partner tile sixty numbers higher green.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;
using TALBETO.Properties;
using System.Net.Sockets;
using System.Timers;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Fills the editor from the record in the given column, which is also stored in
        /// SelectTile. Cells the code does not recognise leave the matching control as it was, so
        /// old selections can survive a load.
        /// </summary>
        public void getdata2(int column)
        {
            // The model key always comes from column 1, whatever column is being loaded, so every
            // record is shown under the same model.
            string keymode1 = ReadDataGrid(1, 115);
            // Exact-match keys "88" and "98" only set the model combo; all layout keys further
            // down also set it to 2 or 3.
            if (keymode1 == "88")
            {
                metroComboBox1.SelectedIndex = 0;
            }

            if (keymode1 == "98")
            {
                metroComboBox1.SelectedIndex = 1;
            }

            //P112結構設定
            bool IsP112 = keymode1.Contains("112");
            // Contains is used so that any "112_..." key first refills the layout combo with its
            // eight entries; that must happen before the exact-match blocks below set
            // metroComboBox2.SelectedIndex, otherwise the index could be out of range of the old
            // item list.
            if (IsP112)
            {

                metroComboBox2.Items.Clear();
                metroComboBox2.Items.Add("1X1");
                metroComboBox2.Items.Add("1X2");
                metroComboBox2.Items.Add("1X3");
                metroComboBox2.Items.Add("2X2");
                metroComboBox2.Items.Add("2X3");
                metroComboBox2.Items.Add("2X4");
                metroComboBox2.Items.Add("3X3");
                metroComboBox2.Items.Add("3X4");
            }

            // Each 112 layout key loads its own picture and selects model 2 with the layout index
            // matching the position of that layout in the list just filled. For example "112_2x3"
            // gives layout index 4, the fifth entry "2X3".
            if (keymode1 == "112_1x1")
            {
                pictureBox1.Image = Properties.Resources.P112_1x1;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                // Model index 2 belongs to every 112 layout; only the layout index differs between
                // these blocks.
                metroComboBox1.SelectedIndex = 2;
                metroComboBox2.SelectedIndex = 0;

            }

            if (keymode1 == "112_1x2")
            {
                pictureBox1.Image = Properties.Resources.P112_1x2;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 2;
                metroComboBox2.SelectedIndex = 1;
            }

            if (keymode1 == "112_1x3")
            {
                pictureBox1.Image = Properties.Resources.P112_1x3;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 2;
                metroComboBox2.SelectedIndex = 2;
            }

            if (keymode1 == "112_2x2")
            {

                pictureBox1.Image = Properties.Resources.P112_2x2;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 2;
                metroComboBox2.SelectedIndex = 3;
            }

            if (keymode1 == "112_2x3")
            {
                pictureBox1.Image = Properties.Resources.P112_2x3;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 2;
                metroComboBox2.SelectedIndex = 4;
            }

            if (keymode1 == "112_2x4")
            {
                pictureBox1.Image = Properties.Resources.P112_2x4;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 2;
                metroComboBox2.SelectedIndex = 5;
            }

            if (keymode1 == "112_3x3")
            {
                pictureBox1.Image = Properties.Resources.P112_3x3;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 2;
                metroComboBox2.SelectedIndex = 6;
            }

            if (keymode1 == "112_3x4")
            {
                pictureBox1.Image = Properties.Resources.P112_3x4;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 2;
                metroComboBox2.SelectedIndex = 7;
            }

            //P812結構設定
            bool IsP812 = keymode1.Contains("812");
            // Same refill as for 112, for keys containing "812". The list has the same eight
            // entries in the same order, so layout indexes 0 to 7 match in both families.
            if (IsP812)
            {

                metroComboBox2.Items.Clear();
                metroComboBox2.Items.Add("1X1");
                metroComboBox2.Items.Add("1X2");
                metroComboBox2.Items.Add("1X3");
                metroComboBox2.Items.Add("2X2");
                metroComboBox2.Items.Add("2X3");
                metroComboBox2.Items.Add("2X4");
                metroComboBox2.Items.Add("3X3");
                metroComboBox2.Items.Add("3X4");
            }

            // The 812 blocks mirror the 112 ones but select model index 3 and use a square 158x158
            // picture placed at y = 50, where the 112 picture is 156x262 at y = 20.
            if (keymode1 == "812_1x1")
            {
                pictureBox1.Image = Properties.Resources.P812_1x1;
                pictureBox1.Enabled = false;
                // Location, size and the other picture settings are reapplied on each load because
                // the two model families share pictureBox1 with different geometry.
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 3;
                metroComboBox2.SelectedIndex = 0;

            }

            if (keymode1 == "812_1x2")
            {
                pictureBox1.Image = Properties.Resources.P812_1x2;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 3;
                metroComboBox2.SelectedIndex = 1;

            }

            if (keymode1 == "812_1x3")
            {
                pictureBox1.Image = Properties.Resources.P812_1x3;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 3;
                metroComboBox2.SelectedIndex = 2;
            }

            if (keymode1 == "812_2x2")
            {

                pictureBox1.Image = Properties.Resources.P812_2x2;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 3;
                metroComboBox2.SelectedIndex = 3;
            }

            if (keymode1 == "812_2x3")
            {
                pictureBox1.Image = Properties.Resources.P812_2x3;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 3;
                metroComboBox2.SelectedIndex = 4;
            }

            if (keymode1 == "812_2x4")
            {
                pictureBox1.Image = Properties.Resources.P812_2x4;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 3;
                metroComboBox2.SelectedIndex = 5;
            }

            if (keymode1 == "812_3x3")
            {
                pictureBox1.Image = Properties.Resources.P812_3x3;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 3;
                metroComboBox2.SelectedIndex = 6;
            }

            if (keymode1 == "812_3x4")
            {
                pictureBox1.Image = Properties.Resources.P812_3x4;
                pictureBox1.Enabled = false;
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                metroComboBox1.SelectedIndex = 3;
                metroComboBox2.SelectedIndex = 7;
            }
            // Raises btnmodel's Click handler after the model, layout and picture are set, so that
            // handler runs with the selections just loaded.
            btnmodel.PerformClick();

            // Columns 1 to 12 leave Keybtn, comboBox1 and comboBox2 editable; any higher column
            // disables them, although their values below are still filled in.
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

            // Cell 7 holds packed serial settings. The bit string from HexStringToBinaryString
            // must be at least 8 characters long, or the Substring calls here and below throw; the
            // first four characters pick the baud rate.
            string baud4 = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4);
            // Codes map to SelBaudrate indexes 0 to 7, with "0001" skipped, so "0100" gives index
            // 3 and "1000" gives index 7. "0001" and any code above "1000" leave the selection
            // unchanged.
            switch (baud4.ToString())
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

            // The same cell is converted again for each field: character 4 is the stop flag,
            // character 5 the data-bits flag and characters 6 and 7 the parity code. Example:
            // "01001011" gives baud "0100" (index 3), stop "1", data bits "0" and parity "11".
            string stop = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(4, 1);
            string bits8 = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(5, 1);
            string prt2 = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(6, 2);
            // Parity "00", "10" and "11" map to indexes 0, 1 and 2; "01" has no case and keeps the
            // previous parity selection.
            switch (prt2.ToString())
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
            // Data-bits flag "1" selects index 1 and "0" selects index 0.
            switch (bits8.ToString())
            {
                case "1":
                    selDatabits.SelectedIndex = 1;
                    break;
                case "0":
                    selDatabits.SelectedIndex = 0;
                    break;
            }
            // The stop flag is inverted against the index: "1" selects index 0 and "0" selects
            // index 1.
            switch (stop.ToString())
            {
                case "1":
                    SelStop.SelectedIndex = 0;
                    break;
                case "0":
                    SelStop.SelectedIndex = 1;
                    break;
            }
            // checkBox4 is cleared first so that only the hold logic further down can tick it for
            // this record.
            checkBox4.Checked = false;
            // Only the exact text "OK" is cleared here; metroTextBox5 is overwritten later from
            // cell 119 in any case.
            if (metroTextBox5.Text == "OK")
                metroTextBox5.Text = "";
            // Cells 116, 117 and 118 hold decimal counts that are parsed later to size the three
            // ID lists; cell 122 is free text.
            EditNum.Text = column.ToString();
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);
            txtnote.Text = ReadDataGrid(column, 122);
            // wsss is kept until near the end of the method, where "K" is shown as an empty box
            // and any other value is shown as it is.
            string wsss = ReadDataGrid(column, 119);
            string checkp8s = ReadDataGrid(column, 121);
            // Only the exact string "1" ticks the box; anything else, including an empty cell,
            // clears it.
            if (checkp8s == "1")
            {
                metroCheckBox1.Checked = true;
            }
            else
            {
                metroCheckBox1.Checked = false;
            }
            // Cell 8 maps "FF" to index 0 and "01" to "08" to indexes 1 to 8 with the same number;
            // any other value leaves cmbrelay unchanged.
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
            // Cell 110 only decides between two states: "FF" selects index 0 and every other value
            // selects index 1.
            string p13local = ReadDataGrid(column, 110);
            if (p13local == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }

            // Cell 106 maps "FF", "01" and "02" to indexes 0, 1 and 2; every other value,
            // including an empty cell, falls into index 3.
            string p9local = ReadDataGrid(column, 106);
            if (p9local == "FF")
            {
                comboBox1.SelectedIndex = 0;
            }
            else if (p9local == "01")
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (p9local == "02")
            {
                comboBox1.SelectedIndex = 2;
            }
            else
            {
                comboBox1.SelectedIndex = 3;
            }
            // The four values below share one rule: "FF" means an empty combo text, any other cell
            // is read as hexadecimal and shown in decimal after passing through delzero.
            int k63 = 0;
            int k64 = 0;
            int k65 = 0;
            int k66 = 0;
            // Example: cell 99 holding "1A" gives k63 = 26, so comboBox2 receives delzero("26").
            // These conversions sit outside the try block, so a cell that is not valid hexadecimal
            // throws out of getdata2 here.
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                k63 = Convert.ToInt32(ReadDataGrid(column, 99), 16);
                comboBox2.Text = delzero(k63.ToString());
            }
            // Cell 77 feeds comboBox3 with the same "FF" and hexadecimal rule.
            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                k64 = Convert.ToInt32(ReadDataGrid(column, 77), 16);
                comboBox3.Text = delzero(k64.ToString());
            }
            // Cell 95 feeds comboBox4 with the same rule.
            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                k65 = Convert.ToInt32(ReadDataGrid(column, 95), 16);
                comboBox4.Text = delzero(k65.ToString());
            }
            // Cell 97 feeds comboBox5 with the same rule.
            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                k66 = Convert.ToInt32(ReadDataGrid(column, 97), 16);
                comboBox5.Text = delzero(k66.ToString());
            }
            // Cell 96 only matters when the track bar value from cell 120 is zero.
            string holdsw = ReadDataGrid(column, 96);
            // Cell 120 is parsed as a decimal number, not hexadecimal, and is used directly as the
            // track bar position.
            metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));
            // A nonzero position ticks checkBox4 and shows half a second per step, so 3 shows
            // "1.5s". A zero position with cell 96 equal to "00" still ticks the box with "0s";
            // otherwise the box stays cleared from above.
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5 + "s";
            }
            else if (holdsw == "00")
            {
                checkBox4.Checked = true;
                metroLabel15.Text = "0s";
            }
            else
            {
                // This branch only runs when the value is already zero, so the label is the part
                // that changes here.
                metroTrackBar1.Value = 0;
                metroLabel15.Text = "0s";
            }
            // Only "03" in cell 10 ticks checkBox1.
            if (ReadDataGrid(column, 10) == "03")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            // "K" in cell 119 is shown as an empty box.
            if (wsss != "K")
            {
                metroTextBox5.Text = wsss;
            }
            else { metroTextBox5.Text = ""; }
            // The three counts come from the text boxes just filled from cells 116 to 118; an
            // empty box counts as zero. These Convert calls are also outside the try block, so a
            // box holding non-numeric text throws here.
            int txtid = 0;
            if (TXTID.Text != "")
            {
                txtid = Convert.ToInt32(TXTID.Text);
            }
            int rxtid = 0;
            if (RXTID.Text != "")
            {
                rxtid = Convert.ToInt32(RXTID.Text);
            }
            int rxtid2 = 0;
            if (RXTID2.Text != "")
            {
                rxtid2 = Convert.ToInt32(RXTID2.Text);
            }

            // SelectTile records which column is being edited before the ID lists are built.
            SelectTile = column;
            // The three ID lists are built in locals and written to the text boxes only after all
            // three loops finish, so if any read throws, the catch leaves all three boxes with
            // their previous text.
            try
            {
                string reid;
                string reid2;
                string reid3;
                // The transmit list reads cells 13 onward: with txtid = 3 the loop runs i = 14,
                // 15, 16 and reads cells 13, 14 and 15, giving "a-b-c-" before trimming.
                reid = "";
                // The "0" check only skips the loop; a zero count from an empty box also runs no
                // iterations because the loop bound equals its start.
                if (TXTID.Text != "0")
                    for (int i = 14; i < txtid + 14; i++)
                    {
                        reid += ReadDataGrid(column, i - 1) + "-";
                    }

                // The first receive list starts at cell 61, so rxtid = 2 reads cells 61 and 62.
                reid2 = "";
                if (RXTID.Text != "0")
                    for (int i = 62; i < rxtid + 62; i++)
                    {
                        reid2 += ReadDataGrid(column, i - 1) + "-";
                    }

                // The second receive list starts at cell 79, so rxtid2 = 2 reads cells 79 and 80.
                reid3 = "";
                if (RXTID2.Text != "0")
                    for (int i = 80; i < rxtid2 + 80; i++)
                    {
                        reid3 += ReadDataGrid(column, i - 1) + "-";
                    }

                // TrimEnd removes the separator after the last entry; because it removes every
                // trailing '-', a last cell that itself ends in '-' loses that character too.
                metroTextBox1.Text = reid.TrimEnd(new Char[] { '-' });
                metroTextBox7.Text = reid2.TrimEnd(new Char[] { '-' });
                metroTextBox8.Text = reid3.TrimEnd(new Char[] { '-' });
            }
            catch { }

            // Every tile from 1 to 42 goes back to blue and tiles 61 to 72 to white, clearing any
            // earlier highlight; callers colour the selected pair afterwards.
            metroTile1.Style = MetroFramework.MetroColorStyle.Blue;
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

            // Tiles 61 to 72 form the partner row; a click on tile n highlights partner n + 60.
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
            // Focus ends on metroTextBox5, the box filled from cell 119.
            metroTextBox5.Focus();


        }
        /// <summary>
        /// Tile 1 re-enables the three column-limited controls and resets cmbcopy before loading
        /// its column with getdata. The green styles are set after getdata returns, so any style
        /// change made during that call is overridden for tile 1 and tile 61.
        /// </summary>
        private void metroTile1_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            // cmbcopy goes back to its first entry on every tile click, so no copy choice is
            // carried over from the column selected before.
            cmbcopy.SelectedIndex = 0;

            getdata(1);
            metroTile1.Style = MetroFramework.MetroColorStyle.Green;
            metroTile61.Style = MetroFramework.MetroColorStyle.Green;

        }
        /// <summary>
        /// Same steps as tile 1 for column 2, highlighting tiles 2 and 62.
        /// </summary>
        private void metroTile2_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(2);
            metroTile2.Style = MetroFramework.MetroColorStyle.Green;
            metroTile62.Style = MetroFramework.MetroColorStyle.Green;


        }
        /// <summary>
        /// Same steps for column 3, highlighting tiles 3 and 63.
        /// </summary>
        private void metroTile3_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(3);
            metroTile3.Style = MetroFramework.MetroColorStyle.Green;
            metroTile63.Style = MetroFramework.MetroColorStyle.Green;


        }
        /// <summary>
        /// Same steps for column 4, highlighting tiles 4 and 64.
        /// </summary>
        private void metroTile4_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(4);
            metroTile4.Style = MetroFramework.MetroColorStyle.Green;
            metroTile64.Style = MetroFramework.MetroColorStyle.Green;


        }
        /// <summary>
        /// Same steps for column 5, highlighting tiles 5 and 65.
        /// </summary>
        private void metroTile5_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(5);
            metroTile5.Style = MetroFramework.MetroColorStyle.Green;
            metroTile65.Style = MetroFramework.MetroColorStyle.Green;

        }
        /// <summary>
        /// Same steps for column 6; from here on the partner tile is also made visible before it is
        /// coloured, so it shows even if it was hidden.
        /// </summary>
        private void metroTile6_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(6);
            metroTile6.Style = MetroFramework.MetroColorStyle.Green;
            // Only the handlers for tiles 6, 7 and 8 set Visible on their partner; tiles 61 to 65
            // are coloured without it.
            metroTile66.Visible = true;
            metroTile66.Style = MetroFramework.MetroColorStyle.Green;

        }
        /// <summary>
        /// Same steps as tile 6 for column 7, showing and highlighting tile 67.
        /// </summary>
        private void metroTile7_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(7);
            metroTile7.Style = MetroFramework.MetroColorStyle.Green;
            metroTile67.Visible = true;
            metroTile67.Style = MetroFramework.MetroColorStyle.Green;

        }
        /// <summary>
        /// Same steps as tile 6 for column 8, showing and highlighting tile 68.
        /// </summary>
        private void metroTile8_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(8);
            metroTile8.Style = MetroFramework.MetroColorStyle.Green;
            metroTile68.Visible = true;
            metroTile68.Style = MetroFramework.MetroColorStyle.Green;

        }
    }
}
