/*
 * Loads one stored configuration from the grid into this form's editing controls, and handles the
 * tile buttons that choose which configuration is loaded. getdata2 reads cells through
 * ReadDataGrid by column and row, mostly as two-digit hex codes, and turns each code into a combo
 * box index, a check box state or a text. HexStringToBinaryString splits the serial-settings byte
 * into bit fields for it. Each tile handler resets cmbcopy, calls getdata with the tile's number
 * and turns its tile green. BinaryStringToHexString and HexStringToBinaryString convert between
 * bit strings and hex, and Checkrule tests a dash-separated byte string and reports problems
 * through label1 and a status code.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using Newtonsoft.Json;

namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {
        //放入值
        public void getdata2(int column)
        {
            //A.B結構面板
            string model = ReadDataGrid(1, 115);
            // getdata2 copies column's stored values into the controls, with each grid row holding
            // one setting. The model code is always read from column 1, row 115, whatever column
            // is loaded, so every configuration shares one model. "88" selects index 0 and "98"
            // selects index 1 in metroComboBox1.
            if (model == "88") { metroComboBox1.SelectedIndex = 0; };
            if (model == "98") { metroComboBox1.SelectedIndex = 1; };
            // Any model containing "112" rebuilds metroComboBox2 with eight layout entries in a
            // fixed order. The exact matches below select by index, so this order must stay in
            // step with them. For example, "112_2x3" picks index 4, which is the fifth entry
            // "2X3".
            var mmm = model.Contains("112");
            if (mmm)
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
            // These matches are exact and case-sensitive on the lowercase x. A "112" value not
            // listed here leaves the layout list filled but makes no new selection in either combo
            // box.
            if (model == "112_1x1") { metroComboBox1.SelectedIndex = 2; metroComboBox2.SelectedIndex = 0; }
            if (model == "112_1x2") { metroComboBox1.SelectedIndex = 2; metroComboBox2.SelectedIndex = 1; }
            if (model == "112_1x3") { metroComboBox1.SelectedIndex = 2; metroComboBox2.SelectedIndex = 2; }
            if (model == "112_2x2") { metroComboBox1.SelectedIndex = 2; metroComboBox2.SelectedIndex = 3; }
            if (model == "112_2x3") { metroComboBox1.SelectedIndex = 2; metroComboBox2.SelectedIndex = 4; }
            if (model == "112_2x4") { metroComboBox1.SelectedIndex = 2; metroComboBox2.SelectedIndex = 5; }
            if (model == "112_3x3") { metroComboBox1.SelectedIndex = 2; metroComboBox2.SelectedIndex = 6; }
            if (model == "112_3x4") { metroComboBox1.SelectedIndex = 2; metroComboBox2.SelectedIndex = 7; }
            // PerformClick raises btnmodel's Click event only after the model and layout are
            // chosen, so that handler sees the new selection.
            btnmodel.PerformClick();
            // Columns above 12 lock Keybtn, comboBox1 and comboBox2, and columns 1 to 12 unlock
            // them.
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
            //baudrate
            string baudrate = HexStringToBinaryString(ReadDataGrid(column, 7)).Substring(0, 4);
            // Row 7 holds one byte of serial settings as hex. It is converted to at least eight
            // bit characters, and the first four choose the baud rate entry. Codes without a case,
            // such as "0001" or "1001", leave SelBaudrate as it was. Example: "2B" gives
            // "00101011", and its baud bits "0010" select index 1.
            string baudstring = HexStringToBinaryString(ReadDataGrid(column, 7));
            switch (baudrate.ToString())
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
            //parity 
            string stops = baudstring.Substring(4, 1);
            // The same byte holds three more fields: bit 4 is the stop bits, bit 5 the data bits,
            // and bits 6 and 7 the parity. Continuing "00101011": stop "1" selects SelStop index
            // 0, data bit "0" selects selDatabits index 0, and parity "11" selects SelsParity
            // index 2. Parity "01" has no case and leaves the earlier selection.
            string datebits = baudstring.Substring(5, 1);
            string parity = baudstring.Substring(6, 2);
            switch (parity.ToString())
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
            switch (datebits.ToString())
            {
                case "1":
                    selDatabits.SelectedIndex = 1;
                    break;
                case "0":
                    selDatabits.SelectedIndex = 0;
                    break;
            }
            switch (stops.ToString())
            {
                case "1":
                    SelStop.SelectedIndex = 0;
                    break;
                case "0":
                    SelStop.SelectedIndex = 1;
                    break;
            }
            // checkBox4 starts cleared here and is only checked again by the delay section below.
            // An "OK" left in metroTextBox5 is cleared before the key name is loaded.
            checkBox4.Checked = false;
            if (metroTextBox5.Text == "OK")
            {
                metroTextBox5.Text = "";
            }
            // Rows 116, 117 and 118 hold the byte counts for the A text and the two B texts. They
            // are parsed back from these boxes below to decide how many rows to join. Row 122 is a
            // free note.
            EditNum.Text = column.ToString();
            TXTID.Text = ReadDataGrid(column, 116);
            RXTID.Text = ReadDataGrid(column, 117);
            RXTID2.Text = ReadDataGrid(column, 118);
            txtnote.Text = ReadDataGrid(column, 122);
            //按鍵名稱
            string bind = ReadDataGrid(column, 119);
            //按鍵screen ON
            string on = ReadDataGrid(column, 121);
            // Row 121 checks metroCheckBox1 only when it is exactly "1"; any other value,
            // including empty, clears it.
            if (on == "1")
            {
                metroCheckBox1.Checked = true;
            }
            else
            {
                metroCheckBox1.Checked = false;
            }

            // Row 8 maps "FF" to index 0 and "01" through "08" to indexes 1 to 8. Any other code
            // leaves cmbrelay unchanged.
            switch (ReadDataGrid(column, 8))
            {
                case "FF": cmbrelay.SelectedIndex = 0;
                    break;
                case "01": cmbrelay.SelectedIndex = 1;
                    break;
                case "02": cmbrelay.SelectedIndex = 2;
                    break;
                case "03": cmbrelay.SelectedIndex = 3;
                    break;
                case "04": cmbrelay.SelectedIndex = 4;
                    break;
                case "05": cmbrelay.SelectedIndex = 5;
                    break;
                case "06": cmbrelay.SelectedIndex = 6;
                    break;
                case "07":
                    cmbrelay.SelectedIndex = 7;
                    break;
                case "08":
                    cmbrelay.SelectedIndex = 8;
                    break;
            }

            //是否要加鎖
            string Keybtn1 = ReadDataGrid(column, 110);
            // Row 110 "FF" selects Keybtn index 0, and every other value selects index 1.
            if (Keybtn1 == "FF")
            {
                Keybtn.SelectedIndex = 0;
            }
            else
            {
                Keybtn.SelectedIndex = 1;
            }

            //---A面--
            string data2_1 = ReadDataGrid(column, 106);

            // Row 106 maps "FF", "01" and "02" to indexes 0 to 2, and any other value falls to
            // index 3.
            if (data2_1 == "FF") { comboBox1.SelectedIndex = 0; }
            else if (data2_1 == "01") { comboBox1.SelectedIndex = 1; }
            else if (data2_1 == "02") {  comboBox1.SelectedIndex = 2;}
            else {  comboBox1.SelectedIndex = 3;}
          
            ///////////////////////////////////left
            //Left-1
            int l1 = 0;
            //Left-2
            int l2 = 0;
            //Left-3
            int l3 = 0;
            //Left-4
            int l4 = 0;
            // Rows 99, 77, 95 and 97 feed comboBox2 to comboBox5, in that order. "FF" means unset
            // and blanks the box. Otherwise the cell is parsed as hex and its decimal form is
            // passed through delzero; for example, "0C" becomes "12" before delzero. A cell that
            // is not valid hex throws here, outside any try.
            if (ReadDataGrid(column, 99) == "FF")
            {
                comboBox2.Text = "";
            }
            else
            {
                l1 = Convert.ToInt32(ReadDataGrid(column, 99), 16);

                comboBox2.Text = delzero(l1.ToString());
            }
            if (ReadDataGrid(column, 77) == "FF")
            {
                comboBox3.Text = "";
            }
            else
            {
                l2 = Convert.ToInt32(ReadDataGrid(column, 77), 16);

                comboBox3.Text = delzero(l2.ToString());
            }


            if (ReadDataGrid(column, 95) == "FF")
            {
                comboBox4.Text = "";
            }
            else
            {
                l3 = Convert.ToInt32(ReadDataGrid(column, 95), 16);

                comboBox4.Text = delzero(l3.ToString());

            }

            if (ReadDataGrid(column, 97) == "FF")
            {
                comboBox5.Text = "";
            }
            else
            {
                l4 = Convert.ToInt32(ReadDataGrid(column, 97), 16);

                comboBox5.Text = delzero(l4.ToString());

            }

            //layer1_1
            string layer1_116 = ReadDataGrid(column, 96);
            // Row 120 is parsed as a decimal count of half-second steps, so 3 shows "1.5s". A
            // non-zero value checks checkBox4. With a zero value, row 96 equal to "00" still
            // checks it and shows "0s".
            metroTrackBar1.Value = Convert.ToInt32(ReadDataGrid(column, 120));
            if (metroTrackBar1.Value != 0)
            {
                checkBox4.Checked = true;
                metroLabel15.Text = (Convert.ToInt32(ReadDataGrid(column, 120)) * 0.5).ToString() + "s";
            }

            else if (layer1_116 == "00")
            {
                checkBox4.Checked = true;
                metroLabel15.Text = "0s";
            }

            else
            {
                // This branch runs when row 120 is 0 and row 96 is not "00". checkBox4 stays
                // cleared from the reset above.
                metroTrackBar1.Value = 0;
                metroLabel15.Text = "0s";
            }

            //颱燈 LED
            string led = ReadDataGrid(column, 10);
            // Row 10 checks checkBox1 only for "03".
            if (led == "03")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            // Row 119 is the key name, and the value "K" is treated as no name, so metroTextBox5
            // is left empty.
            if (bind != "K")
            {
                metroTextBox5.Text = bind;
            }
            else
            {
                metroTextBox5.Text = "";
            }

            //初始化bytes
            int Txt_long = 0;
            // The counts are parsed as decimal from the text boxes filled above, and an empty box
            // counts as 0. Non-numeric text throws here, because these parses sit before the try.
            if (TXTID.Text != "")
            {
                Txt_long = Convert.ToInt32(TXTID.Text);
            }
            int Rxt_long = 0;
            if (RXTID.Text != "")
            {
                Rxt_long = Convert.ToInt32(RXTID.Text);
            }
            int Rxt2_long = 0;
            if (RXTID2.Text != "")
            {
                Rxt2_long = Convert.ToInt32(RXTID2.Text);
            }
            
            SelectTile = column;
            try
            {

                // Each byte string starts at a fixed row: A at 13, B1 at 61 and B2 at 79. The
                // loops start one higher and read i - 1, so an A count of 3 reads rows 13, 14 and
                // 15 and builds "xx-yy-zz-". A box holding "0", or an empty box, reads nothing.
                string A_TEXT = "";
                if (TXTID.Text != "0")
                {
                    for (int i = 14; i <= Txt_long + 13; i++)
                    {
                        A_TEXT = A_TEXT + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                string B_1_TEXT = "";
                if (RXTID.Text != "0")
                {
                    // With RXTID at 2, this loop runs i = 62 and 63 and reads rows 61 and 62.
                    for (int i = 62; i <= Rxt_long + 61; i++)
                    {
                        B_1_TEXT = B_1_TEXT + ReadDataGrid(column, i - 1) + "-";
                    }
                }
                string B_2_TEXT = "";
                if (RXTID2.Text != "0")
                {
                    // B2 works the same way from row 79; an RXTID2 of 4 reads rows 79 to 82.
                    for (int i = 80; i <= Rxt2_long + 79; i++)
                    {
                        B_2_TEXT = B_2_TEXT + ReadDataGrid(column, i - 1) + "-";
                    }
                }

                // Only trailing dashes are trimmed. Any exception in the loops skips these three
                // assignments, so the boxes keep their previous contents.
                metroTextBox1.Text = A_TEXT.TrimEnd(new char[] { '-' });
                metroTextBox7.Text = B_1_TEXT.TrimEnd(new char[] { '-' });
                metroTextBox8.Text = B_2_TEXT.TrimEnd(new char[] { '-' });
            }
            catch
            {

            }
          
            //上方button顏色
            metroTile1.Style = MetroFramework.MetroColorStyle.Blue;
            // Tiles 1 to 42 return to blue and tiles 61 to 72 to white, so no tile stays marked
            // green from an earlier selection.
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

            // Focus ends in metroTextBox5, which holds the key name read from row 119.
            metroTextBox5.Focus();

        }
        //1
        private void metroTile1_Click(object sender, EventArgs e)
        {
            // Tiles 1 to 12 unlock the same controls that getdata2 locks for columns above 12, and
            // each also turns its paired tile, 61 to 72, green.
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            // cmbcopy returns to its first entry on every tile click.
            cmbcopy.SelectedIndex = 0;
            string[] labelValue = new string[0];
            string labelcut = metroTextBox1.Text;
            string B2 = "1";   //距離開始切片點差
            // Text longer than two characters is split on dashes into byte pieces, with empty
            // entries dropped. Any exception from the split ends the handler before column 1 is
            // loaded.
            if (metroTextBox1.Text.Length > 2)
            {
                try
                {
                    labelValue = labelcut.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                }
                catch
                {
                    return;
                }
            }
            // getdata(1) loads column 1, and then tile 1 and its pair, tile 61, turn green.
            getdata(1);
            metroTile1.Style = MetroFramework.MetroColorStyle.Green;
            metroTile61.Style = MetroFramework.MetroColorStyle.Green;
        }
        //2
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
        //3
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
        //4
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
        //5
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
        //6
        private void metroTile6_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;

            getdata(6);
            metroTile6.Style = MetroFramework.MetroColorStyle.Green;

            // Tiles 6 to 12 also make their paired tile visible before colouring it, which tiles 1
            // to 5 do not do.
            metroTile66.Visible = true;
            metroTile66.Style = MetroFramework.MetroColorStyle.Green;
        }
        //7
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
        //8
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
        //9
        private void metroTile9_Click(object sender, EventArgs e)
        {
            Keybtn.Enabled = true;
            comboBox1.Enabled = true;
            comboBox2.Enabled = true;
            cmbcopy.SelectedIndex = 0;
            getdata(9);
            metroTile9.Style = MetroFramework.MetroColorStyle.Green;

            metroTile69.Visible = true;
            metroTile69.Style = MetroFramework.MetroColorStyle.Green;
        }

        //10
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
        //11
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
        //12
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
        //13
        private void metroTile13_Click(object sender, EventArgs e)
        {
            // Tiles 13 to 42 leave the enabled state of Keybtn and the combo boxes unchanged and
            // have no paired tile. They also turn green before getdata runs, the reverse of the
            // order used by tiles 1 to 12.
            cmbcopy.SelectedIndex = 0;
            metroTile13.Style = MetroFramework.MetroColorStyle.Green;
            getdata(13);
        }
        //14
        private void metroTile14_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile14.Style = MetroFramework.MetroColorStyle.Green;
            getdata(14);
        }

        //15
        private void metroTile15_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile15.Style = MetroFramework.MetroColorStyle.Green;
            getdata(15);
        }
        //16
        private void metroTile16_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile16.Style = MetroFramework.MetroColorStyle.Green;
            getdata(16);
        }
        //17
        private void metroTile17_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile17.Style = MetroFramework.MetroColorStyle.Green;
            getdata(17);
        }
        //18
        private void metroTile18_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile18.Style = MetroFramework.MetroColorStyle.Green;
            getdata(18);
        }
        //19
        private void metroTile19_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile19.Style = MetroFramework.MetroColorStyle.Green;
            getdata(19);
        }
        //20
        private void metroTile20_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile20.Style = MetroFramework.MetroColorStyle.Green;
            getdata(20);
        }
        //21
        private void metroTile21_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile21.Style = MetroFramework.MetroColorStyle.Green;
            getdata(21);
        }
        //22
        private void metroTile22_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile22.Style = MetroFramework.MetroColorStyle.Green;
            getdata(22);
        }
        //23
        private void metroTile23_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile23.Style = MetroFramework.MetroColorStyle.Green;
            getdata(23);
        } 
        //24
        private void metroTile24_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile24.Style = MetroFramework.MetroColorStyle.Green;
            getdata(24);
        }
        //25
        private void metroTile25_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile25.Style = MetroFramework.MetroColorStyle.Green;
            getdata(25);
        }
        //26
        private void metroTile26_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile26.Style = MetroFramework.MetroColorStyle.Green;
            getdata(26);
        }
        //27
        private void metroTile27_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile27.Style = MetroFramework.MetroColorStyle.Green;
            getdata(27);
        }
        //28
        private void metroTile28_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile28.Style = MetroFramework.MetroColorStyle.Green;
            getdata(28);
        }
        //29
        private void metroTile29_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile29.Style = MetroFramework.MetroColorStyle.Green;
            getdata(29);
        }
        //30
        private void metroTile30_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile30.Style = MetroFramework.MetroColorStyle.Green;
            getdata(30);
        }
        //31
        private void metroTile31_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile31.Style = MetroFramework.MetroColorStyle.Green;
            getdata(31);
        }
        //32
        private void metroTile32_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile32.Style = MetroFramework.MetroColorStyle.Green;
            getdata(32);
        } 
        //33
        private void metroTile33_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile33.Style = MetroFramework.MetroColorStyle.Green;
            getdata(33);
        }
        //34
        private void metroTile34_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile34.Style = MetroFramework.MetroColorStyle.Green;
            getdata(34);
        }
        //35
        private void metroTile35_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile35.Style = MetroFramework.MetroColorStyle.Green;
            getdata(35);
        }
        //36
        private void metroTile36_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile36.Style = MetroFramework.MetroColorStyle.Green;
            getdata(36);
        }
        //37
        private void metroTile37_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile37.Style = MetroFramework.MetroColorStyle.Green;
            getdata(37);
        } 
        //38
        private void metroTile38_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile38.Style = MetroFramework.MetroColorStyle.Green;
            getdata(38);
        }  
        //39
        private void metroTile39_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile39.Style = MetroFramework.MetroColorStyle.Green;
            getdata(39);
        }
        //40
        private void metroTile40_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile40.Style = MetroFramework.MetroColorStyle.Green;
            getdata(40);
        } 
        //41
        private void metroTile41_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile41.Style = MetroFramework.MetroColorStyle.Green;
            getdata(41);
        }
        //42
        private void metroTile42_Click(object sender, EventArgs e)
        {
            cmbcopy.SelectedIndex = 0;
            metroTile42.Style = MetroFramework.MetroColorStyle.Green;
            getdata(42);
        }



        private void metroButton2_Click(object sender, EventArgs e)
        {
            // This clears every grid row, the A byte box, the B1 count and the B1 byte box.
            // RXTID2, TXTID and metroTextBox8 keep their contents.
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

        //Bin2Hex 
        public static String BinaryStringToHexString(String binary)
        {
            // The input must contain only '0' and '1', or Convert.ToByte throws. An empty input
            // gives an empty result.
            StringBuilder result = new StringBuilder(binary.Length / 8 + 1);

            // 二進位長度需要補足8的倍數，所以需要對二進位進行高位補足0
            int mod = binary.Length % 8;

            // Left padding keeps the value unchanged. The 9-bit "111100001" becomes
            // "0000000111100001" and converts to "01E1", while already aligned input such as
            // "00000101" gives "05".
            if (mod != 0)
            {
                // 不足補0
                binary = binary.PadLeft((binary.Length / 8 + 1) * 8, '0');
            }

            //每8位二進位轉換為2位16進位
            for (int i = 0; i < binary.Length; i += 8)
            {
                // Each eight-character slice is parsed in base 2 and written as two uppercase hex
                // digits, so the output is always twice the padded byte count.
                String eachByte = binary.Substring(i, 8);
                result.AppendFormat("{0:X2}", Convert.ToByte(eachByte, 2));
            }

            return result.ToString();
        }


        //自己寫判斷式 mycode
        public string HexStringToBinaryString(string strHex)
        {
            // The whole string is parsed as one base-16 int, so "2B" becomes 43, then "101011",
            // padded to "00101011". Padding only adds zeros up to eight characters, and a value
            // above FF keeps every digit. Callers that slice fixed positions therefore expect one
            // byte. Text that is not valid hex throws.
            int strval = Convert.ToInt32(strHex, 16);
            string hex_code = Convert.ToString(strval, 2);
            string source = hex_code;
            string PaddingEquals = source.PadLeft(8, '0');
            return PaddingEquals;
        }

        //鍵盤設定
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        //尺寸顯示
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void metroTextBox7_KeyPress(object sender, KeyPressEventArgs e)
        {

            // A lowercase key is written into the current selection as its uppercase form. It is
            // then marked handled so the lowercase character is not inserted as well. Every other
            // key passes through unchanged.
            if (char.IsLower(e.KeyChar))
            {
                metroTextBox7.SelectedText = char.ToUpper(e.KeyChar).ToString();
                e.Handled = true;
            }


        }

        //檢查發送格式
        private string Checkrule(string poststring)
        {
            // Status "0" means accepted, "1" means a piece that is not exactly two characters, and
            // "2" means a character other than a hex digit or dash. The character check runs last,
            // so when both problems occur the result is "2" and label1 shows that message.
            string status = "0";
            string compareString = "ABCDEF0123456789-";

            List<string> checkList = new List<string>();

            checkList.Add("b");

            var result = checkList.Any(word => compareString.Contains(word));

            //如果包含指定字元
            String checkString = poststring;
            string[] poststringarr = new string[0];
            // Empty pieces are dropped, so runs of dashes such as "0A--1B" pass the length test.
            // "0A-123" fails it because of "123".
            poststringarr = checkString.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

            for (int j = poststringarr.Length, i = 0; i < j; i++)
            {
                if (poststringarr[i].Length != 2)
                {
                    label1.Text = "輸入bytes有誤";
                    status = "1";

                }
            }


            for (int i = 0; i < checkString.Length; i++)
            {
                // Each character is uppercased before the test, so lowercase hex is accepted,
                // while "0a-1g" fails on "G". An empty string passes both loops and returns "0".
                String check1 = checkString.Substring(i, 1).ToUpper();
                var result1 = check1.Any(word => compareString.Contains(word));
                if (!result1)
                {
                    label1.Text = "格式不符合，包含其他字元";
                    status = "2";
                }

            }



            return status;


        }

        private void metroButton7_Click(object sender, EventArgs e)
        {
        }
    }
}
