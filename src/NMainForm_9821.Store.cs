/*
 * Takes the tile number chosen by the caller and copies the form's settings into that tile's row
 * of dataGridView1, then refreshes the tile captions. savetemp first sets the chosen tile's
 * caption from its number and metroTextBox5. It then packs the serial-port choices into one value
 * stored in rows 1 to 63, and fills the relay, key, delay, track-bar and combo-box columns of the
 * selected row. Next it splits the dash-separated send text in metroTextBox1 and the two receive
 * texts in metroTextBox7 and metroTextBox8 into fixed column ranges, each placed right after its
 * count column. SelectTile, label1 and lblT1status are form state that other methods also use:
 * label1 carries messages for the user, and lblT1status carries the tile number after a failed
 * send parse. The call ends by preparing saveFileDialog1 according to FileName.
 */
namespace TALBETO
{
    using MetroFramework.Forms;
    using Newtonsoft.Json;
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;

    public partial class NMainForm_9821 : MetroForm
    {
        /// <summary>
        /// The row index equals the tile number, so dataGridView1 needs at least 70 rows for tile
        /// 69, and at least 64 rows for the loops over rows 1 to 63. A number that matches no tile
        /// case still skips the caption switches, but its grid row is written.
        /// </summary>
        public void savetemp(int defaultmetro)
        {
            // Starts as an empty array so the variable is assigned even when the send text takes
            // one of the short branches that never split it.
            string[] txBytes = new string[0];
            // The send text is read once here, and the split further down works on this copy. The
            // length checks read metroTextBox1 again.
            string txText = this.metroTextBox1.Text;
            // SelectTile is set before the zero check, so a call with 0 still leaves SelectTile at
            // 0 for other methods.
            this.SelectTile = defaultmetro;
            // Both status labels are cleared on every call. The later check of lblT1status depends
            // on this reset, since only a failed send parse puts text back into it, and that path
            // returns at once.
            this.label1.Text = "";
            this.lblT1status.Text = "";
            // With 0 no tile is chosen. Only the prompt text in label1 is set, and nothing in the
            // grid or on the tiles changes.
            if (defaultmetro == 0)
            {
                this.label1.Text = "請選取按鈕後再儲存";
            }
            else
            {
                // With no name in metroTextBox5 the caption is just the tile number, so tile 7
                // reads "7". Numbers 43 to 60 have no tile and match no case.
                if (this.metroTextBox5.Text == "")
                {
                    switch (this.SelectTile)
                    {
                        case 1:
                            this.metroTile1.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 2:
                            this.metroTile2.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 3:
                            this.metroTile3.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 4:
                            this.metroTile4.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 5:
                            this.metroTile5.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 6:
                            this.metroTile6.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 7:
                            this.metroTile7.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 8:
                            this.metroTile8.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 9:
                            this.metroTile9.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 10:
                            this.metroTile10.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 11:
                            this.metroTile11.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 12:
                            this.metroTile12.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 13:
                            this.metroTile13.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 14:
                            this.metroTile14.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 15:
                            this.metroTile15.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 16:
                            this.metroTile16.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 17:
                            this.metroTile17.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 18:
                            this.metroTile18.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 19:
                            this.metroTile19.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 20:
                            this.metroTile20.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 21:
                            this.metroTile21.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 22:
                            this.metroTile22.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 23:
                            this.metroTile23.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 24:
                            this.metroTile24.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 25:
                            this.metroTile25.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 26:
                            this.metroTile26.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 27:
                            this.metroTile27.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 28:
                            this.metroTile28.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 29:
                            this.metroTile29.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 30:
                            this.metroTile30.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 31:
                            this.metroTile31.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 32:
                            this.metroTile32.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 33:
                            this.metroTile33.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 34:
                            this.metroTile34.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 35:
                            this.metroTile35.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 36:
                            this.metroTile36.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 37:
                            this.metroTile37.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 38:
                            this.metroTile38.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 39:
                            this.metroTile39.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 40:
                            this.metroTile40.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 41:
                            this.metroTile41.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 42:
                            this.metroTile42.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 61:
                            this.metroTile61.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 62:
                            this.metroTile62.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 63:
                            this.metroTile63.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 64:
                            this.metroTile64.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 65:
                            this.metroTile65.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 66:
                            this.metroTile66.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 67:
                            this.metroTile67.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 68:
                            this.metroTile68.Text = this.SelectTile.ToString().ToUpper();
                            break;
                        case 69:
                            this.metroTile69.Text = this.SelectTile.ToString().ToUpper();
                            break;
                    }
                }
                // With a name, the caption is number, dash and name, so tile 7 with the name
                // "Lamp" reads "7-Lamp".
                if (this.metroTextBox5.Text != "")
                {
                    switch (this.SelectTile)
                    {
                        case 1:
                            this.metroTile1.Text = (this.SelectTile + "-" + this.metroTextBox5.Text).ToUpper();
                            break;
                        case 2:
                            this.metroTile2.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 3:
                            this.metroTile3.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 4:
                            this.metroTile4.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 5:
                            this.metroTile5.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 6:
                            this.metroTile6.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 7:
                            this.metroTile7.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 8:
                            this.metroTile8.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 9:
                            this.metroTile9.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 10:
                            this.metroTile10.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 11:
                            this.metroTile11.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 12:
                            this.metroTile12.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 13:
                            this.metroTile13.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 14:
                            this.metroTile14.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 15:
                            this.metroTile15.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 16:
                            this.metroTile16.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 17:
                            this.metroTile17.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 18:
                            this.metroTile18.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 19:
                            this.metroTile19.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 20:
                            this.metroTile20.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 21:
                            this.metroTile21.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 22:
                            this.metroTile22.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 23:
                            this.metroTile23.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 24:
                            this.metroTile24.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 25:
                            this.metroTile25.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 26:
                            this.metroTile26.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 27:
                            this.metroTile27.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 28:
                            this.metroTile28.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 29:
                            this.metroTile29.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 30:
                            this.metroTile30.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 31:
                            this.metroTile31.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 32:
                            this.metroTile32.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 33:
                            this.metroTile33.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 34:
                            this.metroTile34.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 35:
                            this.metroTile35.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 36:
                            this.metroTile36.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 37:
                            this.metroTile37.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 38:
                            this.metroTile38.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 39:
                            this.metroTile39.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 40:
                            this.metroTile40.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 41:
                            this.metroTile41.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 42:
                            this.metroTile42.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 61:
                            this.metroTile61.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 62:
                            this.metroTile62.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 63:
                            this.metroTile63.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 64:
                            this.metroTile64.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 65:
                            this.metroTile65.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 66:
                            this.metroTile66.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 67:
                            this.metroTile67.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 68:
                            this.metroTile68.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                        case 69:
                            this.metroTile69.Text = this.SelectTile + "-" + this.metroTextBox5.Text;
                            break;
                    }
                }

                // Each serial setting becomes a short bit string by exact match on the selected
                // item's text. Text that matches nothing leaves that part empty. A control with
                // nothing selected has a null SelectedItem, so calling ToString on it throws out
                // of savetemp.
                string baudBits = "";
                switch (this.SelBaudrate.SelectedItem.ToString())
                {
                    // Baud rates map to four bits in increasing order, from "0000" for 1200 to
                    // "1000" for 38400.
                    case "1200":  baudBits = "0000"; break;
                    case "1800":  baudBits = "0001"; break;
                    case "2400":  baudBits = "0010"; break;
                    case "4800":  baudBits = "0011"; break;
                    case "7200":  baudBits = "0100"; break;
                    case "9600":  baudBits = "0101"; break;
                    case "14400": baudBits = "0110"; break;
                    case "19200": baudBits = "0111"; break;
                    case "38400": baudBits = "1000"; break;
                }
                string parityBits = "";
                // Parity is two bits: "00" for None, "10" for Odd and "11" for Even. Any other
                // parity text adds nothing.
                switch (this.SelsParity.SelectedItem.ToString())
                {
                    case "None": parityBits = "00"; break;
                    case "Odd":  parityBits = "10"; break;
                    case "Even": parityBits = "11"; break;
                }
                string dataBits = "";
                // Data bits take one bit, "0" for 8 bits and "1" for 7 bits.
                switch (this.selDatabits.SelectedItem.ToString())
                {
                    case "8 bits": dataBits = "0"; break;
                    case "7 bits": dataBits = "1"; break;
                }
                string stopBits = "";
                // Stop bits take one bit, "1" for one stop bit and "0" for two.
                switch (this.SelStop.SelectedItem.ToString())
                {
                    case "1 bit":  stopBits = "1"; break;
                    case "2 bits": stopBits = "0"; break;
                }
                // The order is baud, stop, data, parity, which gives eight bits when every part
                // matched. For example, 9600, 1 bit, 8 bits and None give "0101" + "1" + "0" +
                // "00" = "01011000".
                string serialBits = baudBits + stopBits + dataBits + parityBits;
                // The stored value is whatever BinaryStringToHexString returns for this bit
                // string. If any part was empty, the string passed in is shorter than eight bits.
                string serialHex = BinaryStringToHexString(serialBits);

                // The serial value goes into column 7 of rows 1 through 63, not just the selected
                // row, so saving any tile changes the serial value of all of them. Row 0 is never
                // written here.
                for (int i = 1; i < 0x40; i++)
                {
                    this.dataGridView1.Rows[i].Cells[7].Value = serialHex;
                }
                // checkBox1 sets column 10 of the selected row only: "03" when checked and "00"
                // otherwise.
                if (this.checkBox1.Checked)
                {
                    this.dataGridView1.Rows[this.SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    this.dataGridView1.Rows[this.SelectTile].Cells[10].Value = "00";
                }
                // Starts at FF, so relay text that matches none of the listed items is stored the
                // same way as None.
                string relayCode = "FF";
                switch (this.cmbrelay.SelectedItem.ToString())
                {
                    case "None":    relayCode = "FF"; break;
                    case "1 ON":    relayCode = "01"; break;
                    case "1 OFF":   relayCode = "02"; break;
                    case "2 ON":    relayCode = "03"; break;
                    case "2 OFF":   relayCode = "04"; break;
                    case "1 ON 2 OFF": relayCode = "05"; break;
                    case "1 OFF 2 ON": relayCode = "06"; break;
                    case "ALL ON":  relayCode = "07"; break;
                    case "ALL OFF": relayCode = "08"; break;
                }
                // Column 8 of the selected row takes the relay code; for example, "1 OFF 2 ON"
                // stores "06".
                this.dataGridView1.Rows[this.SelectTile].Cells[8].Value = relayCode.ToUpper();
                // Column 9 is set to "01" in rows 1 through 63 on every save, whatever tile was
                // chosen.
                for (int i = 1; i < 0x40; i++)
                {
                    this.dataGridView1.Rows[i].Cells[9].Value = "01";
                }
                // Column 110 holds FF when the first Keybtn entry is chosen. It holds "01" for any
                // other index, including -1 when nothing is selected.
                string keyCode = this.Keybtn.SelectedIndex == 0 ? "FF" : "01";
                this.dataGridView1.Rows[this.SelectTile].Cells[110].Value = keyCode.ToUpper();
                // Columns 112 to 114 of the selected row are reset to "00" on each save, whatever
                // they held before.
                string relayByte1 = "00";
                string relayByte2 = "00";
                string relayByte3 = "00";
                this.dataGridView1.Rows[this.SelectTile].Cells[112].Value = relayByte1.ToUpper();
                this.dataGridView1.Rows[this.SelectTile].Cells[113].Value = relayByte2.ToUpper();
                this.dataGridView1.Rows[this.SelectTile].Cells[114].Value = relayByte3.ToUpper();

                // A track-bar value of 0 gives FF. Any other value goes through transsixteen, and
                // is later upper-cased and passed to addzero before it is stored in column 96.
                string trackValue = this.metroTrackBar1.Value.ToString() == "0" ? "FF" : this.transsixteen(this.metroTrackBar1.Value).ToString();
                // An empty combo box gives FF. Otherwise its text is parsed as a decimal integer
                // and written in lowercase base 16 before addzero, so "26" becomes "1a" and is
                // upper-cased when stored. Text that is not a number makes Convert.ToInt32 throw
                // out of savetemp, after the serial, relay, key and relay-byte columns above are
                // already written.
                string comboBox2Hex = this.comboBox2.Text == "" ? "FF" : this.addzero(Convert.ToString(Convert.ToInt32(this.comboBox2.Text), 16));
                string comboBox3Hex = this.comboBox3.Text == "" ? "FF" : this.addzero(Convert.ToString(Convert.ToInt32(this.comboBox3.Text), 16));
                string comboBox4Hex = this.comboBox4.Text == "" ? "FF" : this.addzero(Convert.ToString(Convert.ToInt32(this.comboBox4.Text), 16));
                string comboBox5Hex = this.comboBox5.Text == "" ? "FF" : this.addzero(Convert.ToString(Convert.ToInt32(this.comboBox5.Text), 16));
                // Starts at "00", so comboBox1 text other than the four listed stores "00" in
                // column 106, while "None" stores FF.
                string delayCode = "00";
                switch (this.comboBox1.Text)
                {
                    case "None": delayCode = "FF"; break;
                    case "1S":   delayCode = "01"; break;
                    case "2S":   delayCode = "02"; break;
                    case "3S":   delayCode = "03"; break;
                }

                // Column 96 takes "00" only when checkBox4 is checked and metroLabel15 shows
                // exactly "0s". In every other case it gets the track-bar code from above, where a
                // value of 0 already means FF.
                if ((this.checkBox4.Checked) && (this.metroLabel15.Text == "0s"))
                {
                    this.dataGridView1.Rows[this.SelectTile].Cells[0x60].Value = "00";
                }
                else
                {
                    this.dataGridView1.Rows[this.SelectTile].Cells[0x60].Value = this.addzero(trackValue.ToUpper());
                }
                this.dataGridView1.Rows[this.SelectTile].Cells[106].Value = delayCode.ToUpper();
                // Only comboBox2 is stored at this point. The other three combo-box values are
                // stored near the end, inside the second receive block, so any earlier return
                // leaves their columns as they were.
                this.dataGridView1.Rows[this.SelectTile].Cells[99].Value = comboBox2Hex.ToUpper();

                // Parse representative string
                if (this.metroTextBox1.Text.Length < 2)
                {
                    // Fewer than two characters, including empty text, means no send bytes: TXTID
                    // is "0" and column 13 gets FF. Column 12 is set later from TXTID, which turns
                    // "0" into FF.
                    this.TXTID.Text = "0";
                    this.dataGridView1.Rows[this.SelectTile].Cells[13].Value = "FF";
                }
                else if (this.metroTextBox1.Text.Length == 2)
                {
                    // Exactly two characters count as one byte, stored as typed in column 13 with
                    // the count "01" in column 12. This branch does no dash splitting, no
                    // upper-casing and no addzero.
                    this.TXTID.Text = "1";
                    this.dataGridView1.Rows[this.SelectTile].Cells[12].Value = "01";
                    this.dataGridView1.Rows[this.SelectTile].Cells[13].Value = this.metroTextBox1.Text;
                }
                else
                {
                    try
                    {
                        // Dashes separate the bytes and empty pieces are dropped, so "01--02-"
                        // gives two pieces.
                        txBytes = txText.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        int txCount = txBytes.Length;
                        // Reading the second piece throws when the text splits into fewer than two
                        // pieces. So three or more characters with no dash, such as "ABC", end in
                        // the catch below.
                        string secondByte = txBytes[1];

                        // TXTID holds the piece count as decimal text. Column 12 gets it through
                        // transsixteen and addzero here, and is written again from TXTID near the
                        // end.
                        this.TXTID.Text = txBytes.Length.ToString();
                        this.dataGridView1.Rows[this.SelectTile].Cells[12].Value =
                            this.addzero(this.transsixteen(txBytes.Length)).ToUpper();

                        // Piece i goes to column 13 + i, and only the first 47 pieces are kept, so
                        // at most columns 13 to 59 are filled. Column 60, which holds the receive
                        // count, is never overwritten by send data. Columns past the new count
                        // keep values from earlier saves.
                        for (int index = 0; index < txCount; index++)
                        {
                            if (index < 47)
                            {
                                // Each piece is upper-cased before it is passed to addzero.
                                this.dataGridView1.Rows[this.SelectTile].Cells[13 + index].Value = this.addzero(txBytes[index].ToUpper());
                            }
                        }
                    }
                    catch
                    {
                        // Any exception in the split or the column writes lands here. The user
                        // sees the message box, returnTileTX is called with the tile number, and
                        // lblT1status is shown holding that number. The call then returns without
                        // touching the receive columns or the dialog.
                        MessageBox.Show("輸入字串格式錯誤");
                        this.returnTileTX(defaultmetro);
                        this.lblT1status.Visible = true;
                        this.lblT1status.Text = defaultmetro.ToString();
                        return;
                    }
                }

                // This block runs only when lblT1status is empty. A failed send parse leaves the
                // tile number in it until the next call clears it at the start.
                if (this.lblT1status.Text == "")
                {
                    char[] separator = new char[] { '-' };
                    string rxText = this.metroTextBox7.Text;
                    // The first receive text uses the same dash splitting as the send text.
                    string[] rxBytes = rxText.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    // More than 15 pieces sets the limit message in label1 and returns before any
                    // receive column is written. The send columns and tile caption already stored
                    // stay as they are.
                    if (rxBytes.Length > 15) { this.label1.Text = "輸入字串最大為15 BYTES"; this.RXTID.Focus(); return; }
                    int rxCount = rxBytes.Length;
                    // RXTID takes the decimal count, which near the end becomes columns 60 and
                    // 117.
                    this.RXTID.Text = rxBytes.Length.ToString();

                    try
                    {
                        // The first receive bytes fill columns 61 up to at most 75, right after
                        // count column 60. Piece i goes to column 61 + i, upper-cased before
                        // addzero.
                        for (int index = 0; index < rxCount; index++)
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[61 + index].Value = this.addzero(rxBytes[index].ToUpper());
                        }
                        // Column 119 gets the name when there is one. Otherwise it gets "OK" when
                        // there is send text, or a relay choice other than the first entry. With
                        // none of these it keeps its earlier value.
                        if (this.metroTextBox5.Text != "")
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[119].Value = this.metroTextBox5.Text;
                        }
                        else if (this.metroTextBox1.Text != "")
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[119].Value = "OK";
                        }
                        else if (this.cmbrelay.SelectedIndex != 0)
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[119].Value = "OK";
                        }

                        // The captions of tiles 1 to 42 are set again from strparser, so they may
                        // replace the caption set at the start of the call. Tiles 61 to 69 are not
                        // refreshed here.
                        this.metroTile1.Text = this.strparser(1);
                        this.metroTile2.Text = this.strparser(2);
                        this.metroTile3.Text = this.strparser(3);
                        this.metroTile4.Text = this.strparser(4);
                        this.metroTile5.Text = this.strparser(5);
                        this.metroTile6.Text = this.strparser(6);
                        this.metroTile7.Text = this.strparser(7);
                        this.metroTile8.Text = this.strparser(8);
                        this.metroTile9.Text = this.strparser(9);
                        this.metroTile10.Text = this.strparser(10);
                        this.metroTile11.Text = this.strparser(11);
                        this.metroTile12.Text = this.strparser(12);
                        this.metroTile13.Text = this.strparser(13);
                        this.metroTile14.Text = this.strparser(14);
                        this.metroTile15.Text = this.strparser(15);
                        this.metroTile16.Text = this.strparser(16);
                        this.metroTile17.Text = this.strparser(17);
                        this.metroTile18.Text = this.strparser(18);
                        this.metroTile19.Text = this.strparser(19);
                        this.metroTile20.Text = this.strparser(20);
                        this.metroTile21.Text = this.strparser(21);
                        this.metroTile22.Text = this.strparser(22);
                        this.metroTile23.Text = this.strparser(23);
                        this.metroTile24.Text = this.strparser(24);
                        this.metroTile25.Text = this.strparser(25);
                        this.metroTile26.Text = this.strparser(26);
                        this.metroTile27.Text = this.strparser(27);
                        this.metroTile28.Text = this.strparser(28);
                        this.metroTile29.Text = this.strparser(29);
                        this.metroTile30.Text = this.strparser(30);
                        this.metroTile31.Text = this.strparser(31);
                        this.metroTile32.Text = this.strparser(32);
                        this.metroTile33.Text = this.strparser(33);
                        this.metroTile34.Text = this.strparser(34);
                        this.metroTile35.Text = this.strparser(35);
                        this.metroTile36.Text = this.strparser(36);
                        this.metroTile37.Text = this.strparser(37);
                        this.metroTile38.Text = this.strparser(38);
                        this.metroTile39.Text = this.strparser(39);
                        this.metroTile40.Text = this.strparser(40);
                        this.metroTile41.Text = this.strparser(41);
                        this.metroTile42.Text = this.strparser(42);
                    }
                    catch
                    {
                        // An exception in this block returns with no message, before the second
                        // receive bytes, the count columns and the dialog are handled.
                        return;
                    }

                    // The second receive text follows the same rules as the first. Its limit
                    // message moves the focus to RXTID2 instead.
                    string rx2Text = this.metroTextBox8.Text;
                    string[] rx2Bytes = rx2Text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    if (rx2Bytes.Length > 15) { this.label1.Text = "輸入字串最大為15 BYTES"; this.RXTID2.Focus(); return; }
                    int rx2Count = rx2Bytes.Length;
                    this.RXTID2.Text = rx2Bytes.Length.ToString();

                    try
                    {
                        for (int index = 0; index < rx2Count; index++)
                        {
                            // Piece i goes to column 79 + i, right after count column 78, filling
                            // at most columns 79 to 93.
                            this.dataGridView1.Rows[this.SelectTile].Cells[79 + index].Value = this.addzero(rx2Bytes[index].ToUpper());
                        }
                        // Column 119 is chosen again by the same rule, so it ends with the same
                        // value set after the first receive text.
                        if (this.metroTextBox5.Text != "")
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[119].Value = this.metroTextBox5.Text;
                        }
                        else if (this.metroTextBox1.Text != "")
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[119].Value = "OK";
                        }
                        else if (this.cmbrelay.SelectedIndex != 0)
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[119].Value = "OK";
                        }

                        // The tile captions are refreshed a second time, now that the second
                        // receive bytes are in the grid.
                        this.metroTile1.Text = this.strparser(1);
                        this.metroTile2.Text = this.strparser(2);
                        this.metroTile3.Text = this.strparser(3);
                        this.metroTile4.Text = this.strparser(4);
                        this.metroTile5.Text = this.strparser(5);
                        this.metroTile6.Text = this.strparser(6);
                        this.metroTile7.Text = this.strparser(7);
                        this.metroTile8.Text = this.strparser(8);
                        this.metroTile9.Text = this.strparser(9);
                        this.metroTile10.Text = this.strparser(10);
                        this.metroTile11.Text = this.strparser(11);
                        this.metroTile12.Text = this.strparser(12);
                        this.metroTile13.Text = this.strparser(13);
                        this.metroTile14.Text = this.strparser(14);
                        this.metroTile15.Text = this.strparser(15);
                        this.metroTile16.Text = this.strparser(16);
                        this.metroTile17.Text = this.strparser(17);
                        this.metroTile18.Text = this.strparser(18);
                        this.metroTile19.Text = this.strparser(19);
                        this.metroTile20.Text = this.strparser(20);
                        this.metroTile21.Text = this.strparser(21);
                        this.metroTile22.Text = this.strparser(22);
                        this.metroTile23.Text = this.strparser(23);
                        this.metroTile24.Text = this.strparser(24);
                        this.metroTile25.Text = this.strparser(25);
                        this.metroTile26.Text = this.strparser(26);
                        this.metroTile27.Text = this.strparser(27);
                        this.metroTile28.Text = this.strparser(28);
                        this.metroTile29.Text = this.strparser(29);
                        this.metroTile30.Text = this.strparser(30);
                        this.metroTile31.Text = this.strparser(31);
                        this.metroTile32.Text = this.strparser(32);
                        this.metroTile33.Text = this.strparser(33);
                        this.metroTile34.Text = this.strparser(34);
                        this.metroTile35.Text = this.strparser(35);
                        this.metroTile36.Text = this.strparser(36);
                        this.metroTile37.Text = this.strparser(37);
                        this.metroTile38.Text = this.strparser(38);
                        this.metroTile39.Text = this.strparser(39);
                        this.metroTile40.Text = this.strparser(40);
                        this.metroTile41.Text = this.strparser(41);
                        this.metroTile42.Text = this.strparser(42);

                        // Column 120 keeps the raw decimal track-bar value when checkBox4 is
                        // checked, so 5 stores "5". Otherwise it stores "0". This is separate from
                        // the hex form in column 96.
                        if (this.checkBox4.Checked)
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[120].Value = this.metroTrackBar1.Value.ToString();
                        }
                        else
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[120].Value = "0";
                        }
                        // Column 121 holds "1" or "0" according to metroCheckBox1.
                        if (this.metroCheckBox1.Checked)
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[121].Value = "1";
                        }
                        else
                        {
                            this.dataGridView1.Rows[this.SelectTile].Cells[121].Value = "0";
                        }
                        // This always writes row 1, not the selected row, and runs once per
                        // second-receive byte, and once with no such bytes. Any index other than 0
                        // or 1 leaves the cell as it was.
                        for (int index = 0; index < Math.Max(rx2Count, 1); index++)
                        {
                            if (this.metroComboBox1.SelectedIndex == 0)
                            {
                                this.dataGridView1.Rows[1].Cells[115].Value = "88";
                            }
                            if (this.metroComboBox1.SelectedIndex == 1)
                            {
                                this.dataGridView1.Rows[1].Cells[115].Value = "98";
                            }
                        }

                        // Final RXTID / TXTID serialisation
                        string txCountText = this.TXTID.Text;
                        string rxCountText = this.RXTID.Text;
                        string rx2CountText = this.RXTID2.Text;
                        // The hex counts are rebuilt from the count labels, and "0" becomes FF.
                        // When the send text has fewer than two characters, TXTID is set to "0"
                        // in this call, so cell 12 takes FF.
                        this.dataGridView1.Rows[this.SelectTile].Cells[12].Value = (this.TXTID.Text == "0") ? "FF" : this.addzero(this.transsixteen(Convert.ToInt32(this.TXTID.Text)).ToUpper());
                        // The receive counts follow the same rule as column 12: a count of 0 gives
                        // FF in column 60 or 78. Any other count goes through transsixteen and
                        // addzero.
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x3c].Value = (this.RXTID.Text == "0") ? "FF" : this.addzero(this.transsixteen(Convert.ToInt32(this.RXTID.Text)).ToUpper());
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x4e].Value = (this.RXTID2.Text == "0") ? "FF" : this.addzero(this.transsixteen(Convert.ToInt32(this.RXTID2.Text)).ToUpper());
                        // Columns 116 to 118 keep the same three counts as plain decimal text. So
                        // a count of 12 stays "12" here, while columns 12, 60 and 78 get the
                        // transsixteen form.
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x74].Value = txCountText.ToUpper();
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x75].Value = rxCountText.ToUpper();
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x76].Value = rx2CountText.ToUpper();
                        // Columns 77, 95 and 97 take the comboBox3, comboBox4 and comboBox5 values
                        // computed earlier, with FF for an empty box.
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x4d].Value = comboBox3Hex.ToUpper();
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x5f].Value = comboBox4Hex.ToUpper();
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x61].Value = comboBox5Hex.ToUpper();
                        // Column 122 stores the note text as typed, without upper-casing.
                        this.dataGridView1.Rows[this.SelectTile].Cells[0x7a].Value = this.txtnote.Text;
                    }
                    catch
                    {
                        // As in the first receive block, an exception returns without a message.
                        // It skips the dialog step and the final clear of lblT1status.
                        return;
                    }

                    // When FileName is exactly "Template.DAT", the save dialog is shown to the
                    // user. The branch taken on OK is empty in this method.
                    if (FileName == "Template.DAT")
                    {
                        if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                        }
                    }
                    else
                    {
                        // For any other FileName, the dialog's FileName is preset to it without
                        // showing the dialog.
                        this.saveFileDialog1.FileName = FileName;
                    }
                }
                // Clearing lblT1status here keeps it empty for the next call. The early returns
                // above never reach this line.
                this.lblT1status.Text = "";
            }
        }
    }
}
