/*
 * Copies the settings entered for one tile into dataGridView1 and then refreshes the tile
 * captions. The tile number is the grid row, and each setting has a fixed column. savetemp reads
 * the serial, relay, timer and count controls, turns each one into a short code string (FF stands
 * for unset) and writes it to that row. The BLE key, remote list and not-recognized list are typed
 * as dash-separated entries, and each entry goes into its own column. Some writes are shared
 * rather than per tile: columns 7 and 9 of rows 1–63, and column 115 of row 1. Checks run in
 * stages and each failure returns at once, so a failed call can leave the row partly updated;
 * label1, lblT1status, TXTID, RXTID and RXTID2 carry status and counts between the steps before
 * saveFileDialog1 is prepared.
 */
using MetroFramework;
using MetroFramework.Forms;
using Newtonsoft.Json;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Stores the form's current settings for the tile numbered defaultmetro into row
        /// defaultmetro of dataGridView1. A value of 0 means no tile is selected: the method then
        /// only writes the prompt into label1. Validation happens in stages, and nothing here
        /// undoes columns that were written before a later check fails. SelBaudrate, SelsParity,
        /// selDatabits, SelStop and cmbrelay are read through SelectedItem.ToString() outside any
        /// try, so each needs a selected item when a nonzero tile is saved.
        /// </summary>
        public void savetemp(int defaultmetro)
        {

            // Starts as an empty array and is replaced only in the BLE branch that handles text of
            // three or more characters.
            string[] S_2 = new string[] { };

            // Snapshot of the BLE key text. The split further down works on this copy, while the
            // length tests read metroTextBox1 directly.
            string BLE = this.metroTextBox1.Text;
            // SelectTile is a form field, set here so that every later write targets the same row.
            // The DataGridView indexer is [column, row], so tile 61 writes row 61, and saving
            // tiles 61–69 needs a grid with at least 70 rows.
            this.SelectTile = defaultmetro;
            // Clears the message and the status left by the previous save.
            this.label1.Text = "";
            this.lblT1status.Text = "";
            // Tile 0 never reaches the grid: only the prompt is set, and control falls through to
            // the end of the method.
            if (defaultmetro == 0)
            {
                // The prompt asks the user to pick a button before saving. It goes to label1, the
                // inline message area, not to a MessageBox.
                this.label1.Text = "請選取按鈕後再儲存";

            }
            else
            {
                // The two ifs test opposite conditions on metroTextBox5, so exactly one caption
                // switch runs. With no label, the caption is just the tile number.
                if (this.metroTextBox5.Text == "")
                {
                    // Only tile numbers 1–42 and 61–69 have cases. Any other nonzero value changes
                    // no caption but is still used as the grid row in every write below. ToUpper
                    // on a number string changes nothing, e.g. tile 7 is captioned "7".
                    switch (this.SelectTile)
                    {
                        #region Mode 1
                        case 1:
                            // Every case has the same shape: the tile control whose number matches
                            // SelectTile gets the caption. Adding a tile means adding a case here
                            // and in the labelled switch below.
                            this.metroTile1.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 2:
                            this.metroTile2.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 3:
                            this.metroTile3.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 4:
                            this.metroTile4.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 5:
                            this.metroTile5.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 6:
                            this.metroTile6.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 7:
                            this.metroTile7.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 8:
                            this.metroTile8.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 9:
                            this.metroTile9.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 10:
                            this.metroTile10.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 11:
                            this.metroTile11.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 12:
                            this.metroTile12.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 13:
                            this.metroTile13.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 14:
                            this.metroTile14.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 15:
                            this.metroTile15.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 16:
                            this.metroTile16.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 17:
                            this.metroTile17.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 18:
                            this.metroTile18.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 19:
                            this.metroTile19.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 20:
                            this.metroTile20.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 21:
                            this.metroTile21.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 22:
                            this.metroTile22.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 23:
                            this.metroTile23.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 24:
                            this.metroTile24.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 25:
                            this.metroTile25.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 26:
                            this.metroTile26.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 27:
                            this.metroTile27.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 28:
                            this.metroTile28.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 29:
                            this.metroTile29.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 30:
                            this.metroTile30.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 31:
                            this.metroTile31.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 32:
                            this.metroTile32.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 33:
                            this.metroTile33.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 34:
                            this.metroTile34.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 35:
                            this.metroTile35.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 36:
                            this.metroTile36.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 37:
                            this.metroTile37.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 38:
                            this.metroTile38.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 39:
                            this.metroTile39.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 40:
                            this.metroTile40.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 41:
                            this.metroTile41.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 42:
                            this.metroTile42.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 61:
                            this.metroTile61.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 62:
                            this.metroTile62.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 63:
                            this.metroTile63.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 64:
                            this.metroTile64.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 65:
                            this.metroTile65.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 66:
                            this.metroTile66.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 67:
                            this.metroTile67.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 68:
                            this.metroTile68.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        case 69:
                            this.metroTile69.Text = (this.SelectTile.ToString().ToUpper());
                            break;
                        #endregion
                    }
                }
                // With a label, the caption is number, dash, label: tile 7 with "Door" becomes
                // "7-Door". Only case 1 uppercases the result; the other cases keep the typed
                // case. Tiles 1–42 are captioned again from strparser later in this call, so for
                // them this caption stays only when the method returns before that point.
                if (this.metroTextBox5.Text != "")
                {
                    switch (this.SelectTile)
                    {
                        #region Mode 1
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
                            #endregion
                    }
                }


                // Maps the baud-rate text to a 4-bit string. A rate not listed leaves an empty
                // string, which makes the combined bit string shorter.
                string TrueBaudRate = "";
                // The comparison uses the item's ToString text, so the combo items must read
                // exactly "1200" … "38400".
                switch (SelBaudrate.SelectedItem.ToString())
                {
                    case "1200":
                        TrueBaudRate = "0000";
                        break;
                    case "1800":
                        TrueBaudRate = "0001";
                        break;
                    case "2400":
                        TrueBaudRate = "0010";
                        break;
                    case "4800":
                        TrueBaudRate = "0011";
                        break;
                    case "7200":
                        TrueBaudRate = "0100";
                        break;
                    case "9600":
                        TrueBaudRate = "0101";
                        break;
                    case "14400":
                        TrueBaudRate = "0110";
                        break;
                    case "19200":
                        TrueBaudRate = "0111";
                        break;
                    case "38400":
                        TrueBaudRate = "1000";
                        break;
                }

                // Parity becomes two bits: None 00, Odd 10, Even 11. Any other text leaves it
                // empty.
                string TrueParity = "";
                switch (SelsParity.SelectedItem.ToString())
                {
                    case "None":
                        TrueParity = "00";
                        break;
                    case "Odd":
                        TrueParity = "10";
                        break;
                    case "Even":
                        TrueParity = "11";
                        break;
                }
                // Data bits become one bit: "8 bits" gives 0 and "7 bits" gives 1.
                string TrueDatabits = "";
                switch (this.selDatabits.SelectedItem.ToString())
                {
                    case "8 bits":
                        TrueDatabits = "0";
                        break;
                    case "7 bits":
                        TrueDatabits = "1";
                        break;
                }

                // Stop bits become one bit: "1 bit" gives 1 and "2 bits" gives 0, the opposite
                // order to the data-bit mapping.
                string TrueStop = "";
                switch (this.SelStop.SelectedItem.ToString())
                {
                    case "1 bit":
                        TrueStop = "1";
                        break;
                    case "2 bits":
                        TrueStop = "0";
                        break;
                }

                /* byte 234567*/
                string RS232Structure = TrueBaudRate + TrueStop + TrueDatabits + TrueParity;
                /* byte 61*/
                string RS232HexSet = BinaryStringToHexString(RS232Structure);

                // The bits are joined in the order baud, stop, data, parity. For example, 9600
                // baud, 1 stop bit, 8 data bits and no parity give "0101"+"1"+"0"+"00" =
                // "01011000" before BinaryStringToHexString converts it. The result is written to
                // column 7 of rows 1 to 63, so the serial setting is shared by all tiles and each
                // save overwrites it for every one of those rows. Row 0 is not touched.
                for (int y = 1; y < 64; y++)
                {
                    dataGridView1[7, y].Value = RS232HexSet.ToString();
                }

                // Column 10 is per tile: 03 when checkBox1 is ticked, 00 otherwise.
                if (this.checkBox1.Checked)
                {
                    dataGridView1[10, this.SelectTile].Value = "03";
                }
                else
                {
                    dataGridView1[10, this.SelectTile].Value = "00";
                }

                // FF is the default, so text not in the list below stores the same code as "None".
                string relayValue = "FF";
                // Relay actions map to codes 01–08 in the order listed; the text must match the
                // combo item exactly.
                switch (cmbrelay.SelectedItem.ToString())
                {
                    case "None":
                        relayValue = "FF";
                        break;
                    case "1 ON":
                        relayValue = "01";
                        break;
                    case "1 OFF":
                        relayValue = "02";
                        break;
                    case "2 ON":
                        relayValue = "03";
                        break;
                    case "2 OFF":
                        relayValue = "04";
                        break;
                    case "1 ON 2 OFF":
                        relayValue = "05";
                        break;
                    case "1 OFF 2 ON":
                        relayValue = "06";
                        break;
                    case "ALL ON":
                        relayValue = "07";
                        break;
                    case "ALL OFF":
                        relayValue = "08";
                        break;
                }
                // Only the selected row gets the relay code. ToUpper leaves these fixed
                // two-character codes unchanged.
                dataGridView1[8, this.SelectTile].Value = (relayValue.ToUpper());
                // Column 9 is set to 01 on rows 1–63 on every save, in the same way as column 7.
                for (int i = 1; i < 64; i++)
                {
                    dataGridView1[9, i].Value = "01";
                }
                // The initial FF is replaced straight away by the conditional on the next line.
                string KeybtnValue = "FF";
                // Index 0 stores FF. Any other index stores 01, including -1 when nothing is
                // selected.
                KeybtnValue = (Keybtn.SelectedIndex == 0) ? "FF" : "01";
                dataGridView1[110, this.SelectTile].Value = (KeybtnValue.ToUpper());
                // Columns 112–114 get fixed 00 values on each save, replacing whatever the row
                // held.
                string SftKey_Stat = "00";
                string SftKey_Code = "00";
                string DevVersion = "00";
                dataGridView1[112, this.SelectTile].Value = (SftKey_Stat.ToUpper());
                dataGridView1[113, this.SelectTile].Value = (SftKey_Code.ToUpper());
                dataGridView1[114, this.SelectTile].Value = (DevVersion.ToUpper());
                // A track-bar value of 0 becomes FF; any other value goes through transsixteen.
                // The result is written to column 96 further down, unless the checkBox4 case
                // applies.
                String ToPowerOn_NoActionOFF = (metroTrackBar1.Value.ToString() == "0") ? "FF" : transsixteen(this.metroTrackBar1.Value).ToString();
                // Empty combo text means unset and is stored as FF. Otherwise the text is read as
                // decimal and written as hex: "12" becomes "c" from Convert.ToString(…, 16) before
                // addzero, and it is uppercased when it reaches the grid. Non-numeric text shows
                // the format message and leaves savetemp after the earlier columns are already
                // written.
                int parsed;
                if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                {
                    // This exit comes before any count is converted, so columns 77, 95, 97, 99 and
                    // 106 keep their old values, while the serial, relay and fixed columns above
                    // are already updated.
                    MessageBox.Show("輸入字串格式錯誤");
                    return;
                }
                // TryParse above has already accepted each nonempty text, so Convert.ToInt32 here
                // parses the same value without throwing. A negative number also passes;
                // Convert.ToString with base 16 writes it in two's complement, e.g. -1 gives
                // "ffffffff".
                String ToPowerOn_NoActionRemind = (comboBox2.Text == "") ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                // The NFC, set and store-mode values are only prepared here; they are written to
                // columns 77, 95 and 97 after the list checks further down.
                string cnt_C8821E_NFC = (comboBox3.Text == "") ? "FF" : (addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16)));
                string cnt_Set = (comboBox4.Text == "") ? "FF" : (addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16)));
                string cnt_Store_Mode = (comboBox5.Text == "") ? "FF" : (addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16)));
                string ToPowerOn_BeepRemaind = "00";
                // Beep times: "None" gives FF, and "1S" to "3S" give 01 to 03. Text not listed,
                // including an empty box, keeps the 00 default.
                switch (comboBox1.Text)
                {
                    case "None":
                        ToPowerOn_BeepRemaind = "FF";
                        break;
                    case "1S":
                        ToPowerOn_BeepRemaind = "01";
                        break;
                    case "2S":
                        ToPowerOn_BeepRemaind = "02";
                        break;
                    case "3S":
                        ToPowerOn_BeepRemaind = "03";
                        break;
                }
                // BeepRemindIfChange is a plain copy of the beep code; it is the value written to
                // column 106.
                string BeepRemindIfChange = ToPowerOn_BeepRemaind;
                // A ticked checkBox4 with metroLabel15 reading "0s" overrides the track-bar code
                // with 00. In every other case, column 96 gets the code after addzero, which is
                // built from FF when the track bar is at 0.
                if (checkBox4.Checked && metroLabel15.Text == "0s")
                {
                    dataGridView1[96, this.SelectTile].Value = ("00");

                }
                else
                {
                    // ToUpper runs before addzero here, while the count values below run addzero
                    // first and ToUpper after.
                    dataGridView1[96, this.SelectTile].Value = (addzero(ToPowerOn_NoActionOFF.ToUpper()));
                }
                // Column 106 and column 99 are written before the BLE step, so they change even
                // when the BLE text later fails to parse.
                dataGridView1[106, this.SelectTile].Value = (BeepRemindIfChange.ToUpper());
                // Column 99 takes comboBox2's value; it is FF when the box is empty.
                dataGridView1[99, this.SelectTile].Value = (ToPowerOn_NoActionRemind.ToUpper());


                string tempstring = BLE;
                int getLength = tempstring.Length;
                int getLength2 = this.metroTextBox1.Text.Length;
                // Fewer than two characters counts as no BLE key. Only column 13 is reset to FF,
                // and TXTID to 0.
                if (this.metroTextBox1.Text.Length < 2)
                {
                    // TXTID carries the key count to the end of the method, where a count of "0"
                    // turns column 12 into FF. This branch leaves columns 14–59 as they were.
                    TXTID.Text = "0";
                    // Column 12 is not written in this branch until the final count step sets it
                    // to FF.
                    dataGridView1[13, this.SelectTile].Value = ("FF");
                }
                else if (this.metroTextBox1.Text.Length == 2)
                {
                    // Exactly two characters count as one key entry: TXTID becomes 1, column 12
                    // becomes 01, and column 13 gets the text as typed, without addzero or
                    // uppercasing.
                    TXTID.Text = "1";
                    dataGridView1[12, this.SelectTile].Value = ("01");
                    // Columns 14–59 are not reset in this branch.
                    dataGridView1[13, this.SelectTile].Value = (this.metroTextBox1.Text);

                    // savestatus is set to "1" only in the two branches that store a BLE key; the
                    // short-text branch leaves it unchanged.
                    this.savestatus = "1";
                }
                else
                {
                    try
                    {
                        // Splits on '-' and drops empty entries, so "A1--B2-" yields A1 and B2, a
                        // count of 2.
                        S_2 = tempstring.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        // k is the number of entries and sets how many columns the loop below
                        // fills.
                        int k = S_2.Length;
                        // Reading index 1 throws when the split yields fewer than two entries,
                        // e.g. "ABC" with no dash, and that sends control to the catch. This
                        // branch therefore accepts only two or more entries.
                        string str = S_2[1];
                        // TXTID keeps the count as decimal text; it is read back when columns 12
                        // and 116 are written at the end.
                        TXTID.Text = S_2.Length.ToString();// 字數

                        // Column 12 takes the entry count through transsixteen and addzero. It is
                        // written again from TXTID near the end of the method, with the same
                        // count.
                        dataGridView1[12, this.SelectTile].Value = (addzero(transsixteen(S_2.Length)).ToUpper());//字數
                        // Columns 13–59 are reset to FF before filling, so entries from a longer
                        // earlier key do not remain past the new count.
                        dataGridView1[13, this.SelectTile].Value = ("FF");
                        dataGridView1[14, this.SelectTile].Value = ("FF");
                        dataGridView1[15, this.SelectTile].Value = ("FF");
                        dataGridView1[16, this.SelectTile].Value = ("FF");

                        dataGridView1[17, this.SelectTile].Value = ("FF");
                        dataGridView1[18, this.SelectTile].Value = ("FF");
                        dataGridView1[19, this.SelectTile].Value = ("FF");
                        dataGridView1[20, this.SelectTile].Value = ("FF");

                        dataGridView1[21, this.SelectTile].Value = ("FF");
                        dataGridView1[22, this.SelectTile].Value = ("FF");
                        dataGridView1[23, this.SelectTile].Value = ("FF");
                        dataGridView1[24, this.SelectTile].Value = ("FF");

                        dataGridView1[25, this.SelectTile].Value = ("FF");
                        dataGridView1[26, this.SelectTile].Value = ("FF");
                        dataGridView1[27, this.SelectTile].Value = ("FF");
                        dataGridView1[28, this.SelectTile].Value = ("FF");

                        dataGridView1[29, this.SelectTile].Value = ("FF");
                        dataGridView1[30, this.SelectTile].Value = ("FF");
                        dataGridView1[31, this.SelectTile].Value = ("FF");
                        dataGridView1[32, this.SelectTile].Value = ("FF");

                        dataGridView1[33, this.SelectTile].Value = ("FF");
                        dataGridView1[34, this.SelectTile].Value = ("FF");
                        dataGridView1[35, this.SelectTile].Value = ("FF");
                        dataGridView1[36, this.SelectTile].Value = ("FF");

                        dataGridView1[37, this.SelectTile].Value = ("FF");
                        dataGridView1[38, this.SelectTile].Value = ("FF");
                        dataGridView1[39, this.SelectTile].Value = ("FF");
                        dataGridView1[40, this.SelectTile].Value = ("FF");

                        dataGridView1[41, this.SelectTile].Value = ("FF");
                        dataGridView1[42, this.SelectTile].Value = ("FF");
                        dataGridView1[43, this.SelectTile].Value = ("FF");
                        dataGridView1[44, this.SelectTile].Value = ("FF");
                        dataGridView1[45, this.SelectTile].Value = ("FF");
                        dataGridView1[46, this.SelectTile].Value = ("FF");
                        dataGridView1[47, this.SelectTile].Value = ("FF");
                        dataGridView1[48, this.SelectTile].Value = ("FF");
                        dataGridView1[49, this.SelectTile].Value = ("FF");
                        dataGridView1[50, this.SelectTile].Value = ("FF");
                        dataGridView1[51, this.SelectTile].Value = ("FF");
                        dataGridView1[52, this.SelectTile].Value = ("FF");
                        dataGridView1[53, this.SelectTile].Value = ("FF");
                        dataGridView1[54, this.SelectTile].Value = ("FF");
                        dataGridView1[55, this.SelectTile].Value = ("FF");
                        dataGridView1[56, this.SelectTile].Value = ("FF");
                        dataGridView1[57, this.SelectTile].Value = ("FF");
                        dataGridView1[58, this.SelectTile].Value = ("FF");
                        dataGridView1[59, this.SelectTile].Value = ("FF");



                        // Entry i goes to column 13 + i, so "A1-B2-C3" fills columns 13, 14 and
                        // 15. Only the first 47 entries have a column; any later entries are
                        // counted in column 12 but not stored.
                        for (int i = 0; i < k; i++)
                        {
                            // Each entry is uppercased and then passed through addzero. Entries
                            // are not checked for being hex, so any text in an entry is stored as
                            // typed.
                            if (i == 0) { dataGridView1[13, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 1) { dataGridView1[14, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 2) { dataGridView1[15, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 3) { dataGridView1[16, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 4) { dataGridView1[17, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 5) { dataGridView1[18, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 6) { dataGridView1[19, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 7) { dataGridView1[20, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 8) { dataGridView1[21, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 9) { dataGridView1[22, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 10) { dataGridView1[23, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 11) { dataGridView1[24, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 12) { dataGridView1[25, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 13) { dataGridView1[26, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 14) { dataGridView1[27, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 15) { dataGridView1[28, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 16) { dataGridView1[29, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 17) { dataGridView1[30, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 18) { dataGridView1[31, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 19) { dataGridView1[32, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 20) { dataGridView1[33, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 21) { dataGridView1[34, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 22) { dataGridView1[35, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 23) { dataGridView1[36, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 24) { dataGridView1[37, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 25) { dataGridView1[38, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 26) { dataGridView1[39, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 27) { dataGridView1[40, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 28) { dataGridView1[41, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 29) { dataGridView1[42, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 30) { dataGridView1[43, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 31) { dataGridView1[44, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 32) { dataGridView1[45, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 33) { dataGridView1[46, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 34) { dataGridView1[47, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 35) { dataGridView1[48, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 36) { dataGridView1[49, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 37) { dataGridView1[50, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 38) { dataGridView1[51, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 39) { dataGridView1[52, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 40) { dataGridView1[53, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 41) { dataGridView1[54, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 42) { dataGridView1[55, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 43) { dataGridView1[56, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 44) { dataGridView1[57, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 45) { dataGridView1[58, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                            if (i == 46) { dataGridView1[59, this.SelectTile].Value = (addzero(S_2[i].ToUpper())); }
                        }

                        // Reached only when every entry was stored without an exception.
                        this.savestatus = "1";
                    }
                    catch
                    {
                        // Any exception in this try shows the format message, calls returnTileTX
                        // for the tile, shows the tile number in lblT1status, and returns. Columns
                        // written earlier in this call stay in the grid. So does the FF reset of
                        // columns 13–59, if the failure came after it.
                        MessageBox.Show("輸入字串格式錯誤"); returnTileTX(defaultmetro); this.lblT1status.Visible = true; this.lblT1status.Text = defaultmetro.ToString(); return;

                    }
                }



                // A nonempty lblT1status marks a failed BLE parse. It is cleared at the start of
                // each call, so a later call writes the remote, not-recognized, count, NFC and note
                // columns and reaches the save prompt again.
                if (this.lblT1status.Text == "")
                {
                    string t0 = this.metroTextBox7.Text;
                    // The remote list is split the same way as the BLE key. Empty text gives zero
                    // entries and a count of 0.
                    string[] S_3 = t0.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // More than 15 entries stops here, with the message in label1 and focus on
                    // RXTID, after the BLE columns and the earlier settings are already in the
                    // grid.
                    if (S_3.Length > 15)
                    { this.label1.Text = "輸入字串最大為15 BYTES"; this.RXTID.Focus(); return; }
                    int k1 = S_3.Length;
                    // RXTID keeps the count as decimal text; it is read back for columns 60 and
                    // 117.
                    this.RXTID.Text = S_3.Length.ToString();// 字數
                    try
                    {
                        //----順序初始化＝＝＝＝＝
                        dataGridView1[61, this.SelectTile].Value = ("FF");//初始化
                        dataGridView1[62, this.SelectTile].Value = ("FF");
                        dataGridView1[63, this.SelectTile].Value = ("FF");
                        dataGridView1[64, this.SelectTile].Value = ("FF");
                        dataGridView1[65, this.SelectTile].Value = ("FF");
                        dataGridView1[66, this.SelectTile].Value = ("FF");
                        dataGridView1[67, this.SelectTile].Value = ("FF");
                        dataGridView1[68, this.SelectTile].Value = ("FF");
                        dataGridView1[69, this.SelectTile].Value = ("FF");
                        dataGridView1[70, this.SelectTile].Value = ("FF");
                        dataGridView1[71, this.SelectTile].Value = ("FF");
                        dataGridView1[72, this.SelectTile].Value = ("FF");
                        dataGridView1[73, this.SelectTile].Value = ("FF");
                        dataGridView1[74, this.SelectTile].Value = ("FF");
                        dataGridView1[75, this.SelectTile].Value = ("FF");

                        // Entry i goes to column 61 + i. With no entries, columns 61–75 stay FF
                        // after the reset above.
                        for (int i = 0; i < k1; i++)
                        {//---順序字串＝＝＝＝＝
                            // As with the BLE entries, each remote entry is uppercased and passed
                            // through addzero without a hex check.
                            if (i == 0) { dataGridView1[61, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 1) { dataGridView1[62, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 2) { dataGridView1[63, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 3) { dataGridView1[64, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 4) { dataGridView1[65, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 5) { dataGridView1[66, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 6) { dataGridView1[67, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 7) { dataGridView1[68, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 8) { dataGridView1[69, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 9) { dataGridView1[70, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 10) { dataGridView1[71, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 11) { dataGridView1[72, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 12) { dataGridView1[73, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 13) { dataGridView1[74, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }
                            if (i == 14) { dataGridView1[75, this.SelectTile].Value = (addzero(S_3[i].ToUpper())); }

                        }
                        // Column 119 takes the tile label if there is one. Otherwise it takes OK
                        // when a BLE key is typed or when a relay other than the first item is
                        // chosen. If none of these holds, the column keeps its earlier value.
                        if (this.metroTextBox5.Text != "") { dataGridView1[119, this.SelectTile].Value = this.metroTextBox5.Text; }
                        else if (this.metroTextBox1.Text != "") { dataGridView1[119, this.SelectTile].Value = "OK"; }
                        else if (this.cmbrelay.SelectedIndex != 0) dataGridView1[119, this.SelectTile].Value = "OK";
                        // Tiles 1–42 are captioned again from strparser, replacing the caption set
                        // by the switches at the top. Tiles 61–69 are not in this list and keep
                        // the switch caption.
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
                    catch { return; }

                    // The not-recognized list is split like the remote list. It is also limited to
                    // 15 entries, and RXTID2 takes its count.
                    string t2 = this.metroTextBox8.Text;
                    string[] S_4 = t2.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // Too many entries stops here, with the message in label1 and focus on RXTID2.
                    // The remote columns and captions written above stay in place.
                    if (S_4.Length > 15)
                    { this.label1.Text = "輸入字串最大為15 BYTES"; this.RXTID2.Focus(); return; }
                    int k2 = S_4.Length;
                    this.RXTID2.Text = S_4.Length.ToString();// 字數
                    try
                    {
                        // Entry i goes to column 79 + i, so 15 entries reach column 93. Unlike the
                        // remote columns, columns 79 onward get no FF reset first.
                        for (int i = 0; i < k2; i++)
                        {
                            if (i == 0) { dataGridView1[79, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 1) { dataGridView1[80, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 2) { dataGridView1[81, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 3) { dataGridView1[82, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 4) { dataGridView1[83, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 5) { dataGridView1[84, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 6) { dataGridView1[85, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 7) { dataGridView1[86, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 8) { dataGridView1[87, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 9) { dataGridView1[88, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 10) { dataGridView1[89, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 11) { dataGridView1[90, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 12) { dataGridView1[91, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 13) { dataGridView1[92, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 14) { dataGridView1[93, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                            if (i == 15) { dataGridView1[94, this.SelectTile].Value = (addzero(S_4[i].ToUpper())); }
                        }
                        // Column 119 is set again by the same rule used in the remote block, so it
                        // ends with the same value.
                        if (this.metroTextBox5.Text != "") { dataGridView1[119, this.SelectTile].Value = this.metroTextBox5.Text; }
                        else if (this.metroTextBox1.Text != "") { dataGridView1[119, this.SelectTile].Value = "OK"; }
                        else if (this.cmbrelay.SelectedIndex != 0) dataGridView1[119, this.SelectTile].Value = "OK";

                        // The captions are refreshed again after the not-recognized columns are
                        // written.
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

                        // Column 120 stores the track-bar value as decimal text when checkBox4 is
                        // ticked, so 12 is stored as "12". Column 96 instead uses the transsixteen
                        // code. When checkBox4 is unticked, column 120 gets "0".
                        if (checkBox4.Checked)
                        {
                            dataGridView1[120, this.SelectTile].Value = metroTrackBar1.Value.ToString();
                        }
                        else
                        {
                            dataGridView1[120, this.SelectTile].Value = ("0");
                        }
                        // Column 121 records metroCheckBox1 as 1 or 0.
                        if (metroCheckBox1.Checked)
                        {
                            dataGridView1[121, this.SelectTile].Value = ("1");
                        }
                        else
                        {
                            dataGridView1[121, this.SelectTile].Value = ("0");
                        }
                        // Column 115 in row 1 holds a panel-wide model setting, not a per-key
                        // value. It is written also when metroTextBox8 has no entry, and a
                        // selection index outside the listed ones leaves it unchanged.
                        for (int i = 0; i < Math.Max(k2, 1); i++)
                        {
                            // Model index 0 gives 88 and index 1 gives 98. Indexes 2 and 3 combine
                            // a prefix with the layout chosen in metroComboBox2, e.g. index 3 with
                            // layout index 4 gives "812_2x3". Every pass of the loop writes the
                            // same value, so the number of passes does not change the result.
                            if (metroComboBox1.SelectedIndex == 0)
                            {
                                dataGridView1[115, 1].Value = ("88");
                            }
                            if (metroComboBox1.SelectedIndex == 1)
                            {
                                dataGridView1[115, 1].Value = ("98");
                            }
                            if (metroComboBox1.SelectedIndex == 2)
                            {
                                // For model index 2, a layout index outside 0–7, such as -1 when
                                // nothing is selected, leaves column 115 unchanged.
                                if (metroComboBox2.SelectedIndex == 0)
                                {
                                    dataGridView1[115, 1].Value = ("112_1x1");

                                }
                                if (metroComboBox2.SelectedIndex == 1)
                                {
                                    dataGridView1[115, 1].Value = ("112_1x2");
                                }
                                if (metroComboBox2.SelectedIndex == 2)
                                {
                                    dataGridView1[115, 1].Value = ("112_1x3");
                                }
                                if (metroComboBox2.SelectedIndex == 3)
                                {
                                    dataGridView1[115, 1].Value = ("112_2x2");
                                }
                                if (metroComboBox2.SelectedIndex == 4)
                                {
                                    dataGridView1[115, 1].Value = ("112_2x3");
                                }
                                if (metroComboBox2.SelectedIndex == 5)
                                {
                                    dataGridView1[115, 1].Value = ("112_2x4");
                                }
                                if (metroComboBox2.SelectedIndex == 6)
                                {
                                    dataGridView1[115, 1].Value = ("112_3x3");
                                }
                                if (metroComboBox2.SelectedIndex == 7)
                                {
                                    dataGridView1[115, 1].Value = ("112_3x4");
                                }
                            }
                            // Model index 3 uses the same eight layouts as index 2, in the same
                            // order, with an 812 prefix.
                            if (metroComboBox1.SelectedIndex == 3)
                            {
                                if (metroComboBox2.SelectedIndex == 0) { dataGridView1[115, 1].Value = ("812_1x1"); }
                                if (metroComboBox2.SelectedIndex == 1) { dataGridView1[115, 1].Value = ("812_1x2"); }
                                if (metroComboBox2.SelectedIndex == 2) { dataGridView1[115, 1].Value = ("812_1x3"); }
                                if (metroComboBox2.SelectedIndex == 3) { dataGridView1[115, 1].Value = ("812_2x2"); }
                                if (metroComboBox2.SelectedIndex == 4) { dataGridView1[115, 1].Value = ("812_2x3"); }
                                if (metroComboBox2.SelectedIndex == 5) { dataGridView1[115, 1].Value = ("812_2x4"); }
                                if (metroComboBox2.SelectedIndex == 6) { dataGridView1[115, 1].Value = ("812_3x3"); }
                                if (metroComboBox2.SelectedIndex == 7) { dataGridView1[115, 1].Value = ("812_3x4"); }
                            }
                        }
                        // TXTID, RXTID and RXTID2 were all set earlier in this call, so
                        // Convert.ToInt32 reads decimal digits. A count of 0 becomes FF; any other
                        // count goes through transsixteen, addzero and ToUpper.
                        String Ble_Key_NUM = (this.TXTID.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(this.TXTID.Text)).ToUpper());
                        String Remote_Control_NUM = (this.RXTID.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(this.RXTID.Text)).ToUpper());
                        String Not_Recognized_NUM = (this.RXTID2.Text == "0") ? "FF" : addzero(transsixteen(Convert.ToInt32(this.RXTID2.Text)).ToUpper());
                        // Column 12 is overwritten with the same count the BLE branch wrote, or
                        // with FF when fewer than two characters were typed. Columns 60 and 78
                        // hold the remote and not-recognized counts.
                        dataGridView1[12, this.SelectTile].Value = (Ble_Key_NUM);
                        dataGridView1[60, this.SelectTile].Value = (Remote_Control_NUM);
                        dataGridView1[78, this.SelectTile].Value = (Not_Recognized_NUM);
                        // Columns 116–118 keep the counts as decimal text, e.g. "3", next to the
                        // converted values.
                        dataGridView1[116, this.SelectTile].Value = (TXTID.Text.ToUpper());
                        dataGridView1[117, this.SelectTile].Value = (RXTID.Text.ToUpper());
                        dataGridView1[118, this.SelectTile].Value = (RXTID2.Text.ToUpper());
                        // The NFC, set and store-mode values prepared after the number check are
                        // written only here. Any early return above therefore leaves columns 77,
                        // 95 and 97 unchanged.
                        dataGridView1[77, this.SelectTile].Value = (cnt_C8821E_NFC.ToUpper());
                        dataGridView1[95, this.SelectTile].Value = (cnt_Set.ToUpper());
                        dataGridView1[97, this.SelectTile].Value = (cnt_Store_Mode.ToUpper());
                        // Column 122 takes the note text exactly as typed.
                        dataGridView1[122, this.SelectTile].Value = (txtnote.Text);
                    }
                    catch { return; }

                    // FileName decides the save target. The template name opens the save dialog,
                    // and its OK result takes no action here. Any other name is copied into
                    // saveFileDialog1.FileName. No file is written in this method.
                    if (this.FileName == "Template.DAT")
                    {

                        if (saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {

                        }
                    }
                    else
                    {
                        // Presets the dialog to the file already in use, so a later dialog opens
                        // on that name.
                        saveFileDialog1.FileName = this.FileName;

                    }
                }

                // Runs only after a complete pass. The early returns skip it, so after a BLE
                // failure lblT1status keeps showing the tile number until the next call clears it
                // at the top.
                this.lblT1status.Text = "";
            }
        }
    }
}
