/*
 * Handles a button click that either picks a settings file or saves the selected button's settings
 * from the form's controls into dataGridView1 and then to disk. The text of label2 acts as the
 * mode switch. FileName carries the opened path into the save dialog, and SelectTile is the grid
 * row that receives the per-button values. On a confirmed save the steps run in a fixed order:
 * tile caption, shared serial columns, timing bytes, command bytes, socket reply, network reply,
 * length and timing cells, then WriteFile. An early return leaves every cell already written in
 * place.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.DirectoryServices;
using System.Diagnostics.Contracts;
using System.Security.Cryptography.X509Certificates;
using MetroFramework.Forms;

using System.Net.NetworkInformation;
using Microsoft.Win32;
using static System.Net.Mime.MediaTypeNames;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using TextBox = MetroFramework.Controls.MetroTextBox;

namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {

        /// <summary>
        /// This one button handles three cases: opening the first file, saving the selected
        /// button's settings into the grid and to a file, and opening a file when the user declines
        /// to save.
        /// </summary>
        private void metroButton4_Click(object sender, EventArgs e)
        {
            // Clearing label1 first means no status from an earlier click survives. Any text seen
            // after this click was set during it, whether it is the refusal, the 15-byte limit or
            // the save-complete message.
            label1.Text = "";
            // While label2 still reads "default", no file has been chosen. This first click only
            // opens a file, keeps its path in FileName, and switches label2 to "other" even if the
            // dialog is cancelled. Only later clicks reach the save path.
            if (label2.Text != "default")
            {
                // The prompt asks whether to save as a new file. Answering No skips every grid
                // write and only shows the open dialog.
                if (MessageBox.Show("是否另存新檔?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // label1 is cleared again inside the Yes branch. The only texts this path can
                    // put into it later are the select-a-button refusal, the 15-byte limit and the
                    // completion text after WriteFile. Format errors use a message box instead.
                    label1.Text = "";
                    // If a command is entered without a label, "OK" is used as the label, so the
                    // tile and column 119 never show an empty name for a button that sends
                    // something.
                    if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
                    {
                        // The substituted label is written back into metroTextBox5 itself, not
                        // kept in a local. The tile caption built below and both column 119 writes
                        // read it from there, and it is still in the box after the save finishes.
                        metroTextBox5.Text = "OK";
                    }
                    label1.Text = "";
                    // A SelectTile of 0 means no button is selected. Every grid write below
                    // indexes the row by SelectTile, so saving is refused until a button is
                    // chosen.
                    if (SelectTile == 0)

                    {
                        // After this text is set, the handler runs to its end without opening a
                        // dialog. The tiles, the grid and the file all stay as they were.
                        label1.Text = "請選取按鈕後再儲存";
                    }
                    else
                    {
                        // Only tiles 1 to 42 and 61 to 69 are renamed here. Any other number falls
                        // to default, but its grid row is still written below.
                        switch (SelectTile)
                        {
                            // The caption is the tile number, a dash and the label. For example,
                            // SelectTile 5 with label Lamp gives "5-Lamp". The int is turned into
                            // decimal text by string concatenation. Only the tile that matches
                            // SelectTile changes here, and the others keep their captions until
                            // the later refresh.
                            case 1:
                                this.metroTile1.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 2:
                                this.metroTile2.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 3:
                                this.metroTile3.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 4:
                                this.metroTile4.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 5:
                                this.metroTile5.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 6:
                                this.metroTile6.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 7:
                                this.metroTile7.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 8:
                                this.metroTile8.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 9:
                                this.metroTile9.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 10:
                                this.metroTile10.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 11:
                                this.metroTile11.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 12:
                                this.metroTile12.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 13:
                                this.metroTile13.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 14:
                                this.metroTile14.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 15:
                                this.metroTile15.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 16:
                                this.metroTile16.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 17:
                                this.metroTile17.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 18:
                                this.metroTile18.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 19:
                                this.metroTile19.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 20:
                                this.metroTile20.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 21:
                                this.metroTile21.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 22:
                                this.metroTile22.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 23:
                                this.metroTile23.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 24:
                                this.metroTile24.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 25:
                                this.metroTile25.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 26:
                                this.metroTile26.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 27:
                                this.metroTile27.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 28:
                                this.metroTile28.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 29:
                                this.metroTile29.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 30:
                                this.metroTile30.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 31:
                                this.metroTile31.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 32:
                                this.metroTile32.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 33:
                                this.metroTile33.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 34:
                                this.metroTile34.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 35:
                                this.metroTile35.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 36:
                                this.metroTile36.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 37:
                                this.metroTile37.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 38:
                                this.metroTile38.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 39:
                                this.metroTile39.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 40:
                                this.metroTile40.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 41:
                                this.metroTile41.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 42:
                                this.metroTile42.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            // A SelectTile from 61 to 69 still indexes grid rows 61 to 69
                            // directly, so the grid needs at least 70 rows for these buttons. Rows
                            // 64 to 69 lie outside the 1 to 63 loops, so columns 7 and 9 are not
                            // written for them here.
                            case 61:
                                this.metroTile61.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 62:
                                this.metroTile62.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 63:
                                this.metroTile63.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 64:
                                this.metroTile64.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 65:
                                this.metroTile65.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 66:
                                this.metroTile66.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 67:
                                this.metroTile67.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 68:
                                this.metroTile68.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            case 69:
                                this.metroTile69.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                            // Values 43 to 60, or any value above 69, change no caption but still
                            // pass the SelectTile check. Their grid row is still written as long
                            // as the grid has a row at that index.
                            default:
                                break;
                        }
                        // Each code string starts empty, so an item missing from its switch adds
                        // no characters rather than a default code. This is why the packed string
                        // can come out shorter than eight characters.
                        string Baudrate_bin = "";
                        // SelectedItem must not be null, because ToString would throw. Baud rate,
                        // parity, data bits and stop bits all need a selection before saving.
                        switch (this.SelBaudrate.SelectedItem.ToString())
                        {
                            // The nine rates take four-bit codes in ascending order from 0000.
                            // 1200 is 0000, and 38400, the ninth rate, is 1000. No rate in this
                            // switch produces 1001 through 1111.
                            case "1200":
                                Baudrate_bin = "0000";
                                break;
                            case "1800":
                                Baudrate_bin = "0001";
                                break;
                            case "2400":
                                Baudrate_bin = "0010";
                                break;
                            case "4800":
                                Baudrate_bin = "0011";
                                break;
                            case "7200":
                                Baudrate_bin = "0100";
                                break;
                            // Worked example: 9600 gives 0101. With 1 stop bit (1), 8 data bits
                            // (0) and Odd parity (10), the packed string becomes 0101 + 1 + 0 + 10
                            // = 01011010.
                            case "9600":
                                Baudrate_bin = "0101";
                                break;
                            case "14400":
                                Baudrate_bin = "0110";
                                break;
                            case "19200":
                                Baudrate_bin = "0111";
                                break;
                            case "38400":
                                Baudrate_bin = "1000";
                                break;
                            // An unlisted rate leaves Baudrate_bin empty. The packed string then
                            // loses its first four characters, and the stop bit moves to the
                            // front.
                            default:
                                break;

                        }
                        // Parity fills the last two characters of the packed string, after the
                        // stop and data bits.
                        string SelsParity_bin = "";
                        switch (this.SelsParity.SelectedItem.ToString())
                        {
                            // None, Odd and Even give 00, 10 and 11. No item in this switch
                            // produces 01.
                            case "None":
                                SelsParity_bin = "00";
                                break;
                            case "Odd":
                                SelsParity_bin = "10";
                                break;
                            case "Even":
                                SelsParity_bin = "11";
                                break;
                            default:
                                break;
                        }
                        // Data bits take one character: 8 bits gives 0 and 7 bits gives 1.
                        string selDatabits_bin = "";
                        switch (this.selDatabits.SelectedItem.ToString())
                        {
                            case "8 bits":
                                selDatabits_bin = "0";
                                break;
                            case "7 bits":
                                selDatabits_bin = "1";
                                break;
                            default:
                                break;
                        }
                        // Stop bits also take one character, but here the first listed item gives
                        // 1: 1 bit gives 1 and 2 bits gives 0. That is the reverse of the data-bit
                        // switch, where the first item gives 0.
                        string SelStop_bin = "";
                        switch (this.SelStop.SelectedItem.ToString())
                        {
                            case "1 bit":
                                SelStop_bin = "1";
                                break;
                            case "2 bits":
                                SelStop_bin = "0";
                                break;
                            default:
                                break;
                        }
                        // The field order is fixed: 4 baud bits, then 1 stop bit, 1 data bit and 2
                        // parity bits, giving eight characters. For example 9600, 1 bit, 8 bits
                        // and None give "0101" + "1" + "0" + "00" = "01011000", which is 0x58 as a
                        // binary number. Any combo holding an item not listed in its switch adds
                        // nothing, and the string comes out shorter than eight.
                        string Databits = Baudrate_bin + SelStop_bin + selDatabits_bin + SelsParity_bin;
                        // The packed bits are passed to BinaryStringToHexString, and its result is
                        // stored in column 7 exactly as returned. It does not go through addzero
                        // or ToUpper, so its case and width are whatever that helper gives.
                        string Databits_new = BinaryStringToHexString(Databits);
                        // The serial byte is written to rows 1 through 63 whatever button is
                        // selected, so every button shares one port setting and the grid must hold
                        // at least 64 rows. Row 0 is never touched here.
                        for (int i = 1; i < 64; i++)
                        {
                            // Any value loaded from file into column 7 of these rows is replaced
                            // on every save, including rows whose buttons were never edited in
                            // this session.
                            dataGridView1.Rows[i].Cells[7].Value = Databits_new;
                        }
                        // checkBox1 decides column 10 for the selected row only: 03 when ticked,
                        // 00 when not. Other rows keep their column 10 values.
                        if (checkBox1.Checked == true)
                            dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                        else
                            dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                        // FF is both the starting value and the value for None, so an empty or
                        // unknown relay choice cannot be told apart from None in the saved file.
                        string combined_byte = "FF";
                        // An unlisted relay item keeps the initial FF, so it is treated the same
                        // as "None".
                        switch (cmbrelay.SelectedItem.ToString())
                        {
                            case "None":
                                combined_byte = "FF";
                                break;
                            // The relay items map to 01 through 08 in the order listed. For
                            // example, 1 OFF 2 ON gives 06, and ALL OFF gives 08.
                            case "1 ON":
                                combined_byte = "01";
                                break;
                            case "1 OFF":
                                combined_byte = "02";
                                break;
                            case "2 ON":
                                combined_byte = "03";
                                break;
                            case "2 OFF":
                                combined_byte = "04";
                                break;
                            case "1 ON 2 OFF":
                                combined_byte = "05";
                                break;
                            case "1 OFF 2 ON":
                                combined_byte = "06";
                                break;
                            case "ALL ON":
                                combined_byte = "07";
                                break;
                            case "ALL OFF":
                                combined_byte = "08";
                                break;
                            default:
                                break;
                        }
                        // Every value the relay switch can produce is already upper case, so
                        // ToUpper leaves it unchanged. Column 8 is set for the selected row only,
                        // unlike columns 7 and 9.
                        dataGridView1.Rows[SelectTile].Cells[8].Value = combined_byte.ToUpper();
                        //新增Singal_press欄位           //2카드 리모콘 Protocol 
                        for (int i = 1; i < 64; i++)
                        {
                            // Like the serial byte, this value goes to rows 1 to 63 on every save,
                            // not only to the selected row.
                            dataGridView1.Rows[i].Cells[9].Value = "01";
                        }
                        //Panel側是否啟用白名單功能
                        string combined_byte1 = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                        // Keybtn index 0 gives FF. Any other index gives 01.
                        dataGridView1.Rows[SelectTile].Cells[110].Value = combined_byte1.ToUpper();
                        // The three colour bytes go to three consecutive columns of the selected
                        // row: red to 112, green to 113 and blue to 114.
                        string combined_byte_red = "00";
                        string combined_byte_green = "00";
                        string combined_byte_blue = "00";
                        // The colour bytes are always 00 on this path. No colour control feeds
                        // them.
                        dataGridView1.Rows[SelectTile].Cells[112].Value = combined_byte_red.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[113].Value = combined_byte_green.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[114].Value = combined_byte_blue.ToUpper();
                        // A track bar at 0 means no display time and becomes FF. Any other value
                        // is converted by transsixteen.
                        string string_dispalytime = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
                        // Empty text means FF. Otherwise the text must be a decimal integer;
                        // anything else shows the format message and ends the save. Convert.ToString(n, 16) gives lowercase hex with no
                        // padding, so 10 becomes "a" and is padded and upper-cased later. The same
                        // rule applies to comboBox3, 4 and 5.
                        int parsed;
                        // All four boxes are checked before any of them is converted. One bad
                        // entry therefore stops the save before columns 96, 99 and 106 are
                        // written. By then the tile caption and columns 7 to 10, 110 and 112 to
                        // 114 already hold their new values and are not rolled back.
                        if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                        {
                            // Returning here means no save dialog opens and FileName is left as it
                            // was. The user can correct the box and click again.
                            MessageBox.Show("輸入字串格式錯誤");
                            return;
                        }
                        // Worked example: comboBox2 holding 255 gives Convert.ToInt32 = 255, then
                        // Convert.ToString(255, 16) = "ff", and that string is passed to addzero.
                        // The result is upper-cased only when it is written to column 99.
                        string string_waittime = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString((Convert.ToInt32(comboBox2.Text)), 16));
                        // TCKTime, ACKTime and timeouttimes stay in locals for now. They reach
                        // columns 77, 95 and 97 only inside the network-reply block, so any return
                        // before that block drops them.
                        string TCKTime = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString((Convert.ToInt32(comboBox3.Text)), 16));
                        string ACKTime = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString((Convert.ToInt32(comboBox4.Text)), 16));
                        string timeouttimes = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString((Convert.ToInt32(comboBox5.Text)), 16));
                        // 00 is the starting value and is kept for any comboBox1 text other than
                        // the four listed. Because the switch reads Text rather than SelectedItem,
                        // typed text counts as well.
                        string ShowStringAfterCheck_time_01h_byte = "00";
                        // An item not listed here leaves "00", which is different from "None".
                        // "None" writes FF.
                        switch (comboBox1.Text)
                        {
                            case "None":
                                ShowStringAfterCheck_time_01h_byte = "FF";
                                break;
                            // The seconds items map straight across: 1S gives 01, 2S gives 02 and
                            // 3S gives 03.
                            case "1S":
                                ShowStringAfterCheck_time_01h_byte = "01";
                                break;
                            case "2S":
                                ShowStringAfterCheck_time_01h_byte = "02";
                                break;
                            case "3S":
                                ShowStringAfterCheck_time_01h_byte = "03";
                                break;
                            default:
                                break;
                        }
                        string ShowStringAfterCheck_time_01h = ShowStringAfterCheck_time_01h_byte;
                        // When checkBox4 is ticked and the label reads "0s", 00 is written instead
                        // of the track bar value, so 00 and FF stay two different settings in
                        // column 96.
                        if (checkBox4.Checked == true && metroLabel15.Text == "0s") { dataGridView1.Rows[SelectTile].Cells[96].Value = "00"; }
                        else { dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(string_dispalytime.ToUpper()); }
                        // Column 106 is set for the selected row before any command text is
                        // parsed. Its value therefore stays in the grid even if the command text
                        // later fails with a format error.
                        dataGridView1.Rows[SelectTile].Cells[106].Value = ShowStringAfterCheck_time_01h.ToUpper();
                        // The wait time is upper-cased as it is stored. FF is unchanged, and
                        // lowercase hex from Convert.ToString becomes upper case, so ff becomes
                        // FF.
                        dataGridView1.Rows[SelectTile].Cells[99].Value = string_waittime.ToUpper();
                        {
                            // The command text is copied into s0069h, and the split below works on
                            // that copy. The length tests read metroTextBox1 directly, and both
                            // hold the same text during this handler.
                            string s0069h = metroTextBox1.Text;
                            int textlen = s0069h.Length;
                            int len_nospilit = metroTextBox1.Text.Length;
                            // The array starts empty so it is assigned before the try. Only the
                            // split inside the try gives it any parts.
                            string[] s0069hsplit = new string[] { };

                            // Text shorter than two characters counts as no command, and only
                            // column 13 is set to FF. Exactly two characters is taken as one byte,
                            // and the count is set to 1.
                            if (metroTextBox1.Text.Length < 2)
                            {
                                // A TXTID of 0 later makes column 12 FF. Columns 14 to 59 are not
                                // written on this path, so they keep whatever the selected row
                                // held before.
                                TXTID.Text = "0";
                                dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                            }
                            else if (metroTextBox1.Text.Length == 2)
                            {
                                // The 01 written to column 12 here is replaced near the end by the
                                // value built from TXTID, which is 1 in this case.
                                TXTID.Text = "1";
                                dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                                // For example, 0a is upper-cased to 0A and passed to addzero for
                                // column 13. A two-character entry is not checked for a dash or
                                // for hex digits.
                                string CharToTXAll_RXReg = metroTextBox1.Text.ToUpper();
                                dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(CharToTXAll_RXReg);
                            }
                            else
                            {
                                // Any exception inside this block goes to the catch below, whether
                                // it comes from the element 1 read, from addzero or from a grid
                                // index. All of them get the same format message.
                                try
                                {

                                    // RemoveEmptyEntries drops empty pieces. So 01--02- gives two
                                    // parts, 01 and 02, and leading, doubled or trailing dashes
                                    // add nothing.
                                    s0069hsplit = s0069h.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                    int s0069hsplitlen = s0069hsplit.Length;
                                    // Reading element 1 means text longer than two characters must
                                    // split into at least two parts. "0A1B" with no dash throws
                                    // here, and the catch reports a format error and returns
                                    // before anything after this block is written. The tile text
                                    // has already changed by then.
                                    string CharToTXAll_RXReg2 = s0069hsplit[1].ToUpper();
                                    // TXTID receives the part count as text. Near the end it is
                                    // turned into column 12 and copied as-is to column 116.
                                    TXTID.Text = s0069hsplit.Length.ToString();
                                    // Part i goes to column 13 + i, so up to 47 bytes fit in
                                    // columns 13 to 59. Extra parts are not stored, but TXTID
                                    // still counts them. Example: "01-0A-FF" fills columns 13, 14
                                    // and 15 and sets TXTID to "3".
                                    for (int i = 0; i < s0069hsplitlen; i++)
                                    {
                                        // Each part is upper-cased and passed to addzero. Nothing
                                        // here checks that the part is hex, so any text between
                                        // dashes is stored in its column.
                                        if (i == 0) { dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 1) { dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 2) { dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 3) { dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 4) { dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 5) { dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 6) { dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 7) { dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 8) { dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 9) { dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 10) { dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 11) { dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 12) { dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 13) { dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 14) { dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 15) { dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 16) { dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 17) { dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 18) { dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 19) { dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 20) { dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 21) { dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 22) { dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 23) { dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 24) { dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 25) { dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 26) { dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 27) { dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 28) { dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 29) { dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 30) { dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 31) { dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 32) { dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 33) { dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 34) { dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 35) { dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 36) { dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 37) { dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 38) { dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 39) { dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 40) { dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 41) { dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 42) { dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 43) { dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 44) { dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 45) { dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(s0069hsplit[i].ToUpper()); }
                                        if (i == 46) { dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(s0069hsplit[i].ToUpper()); }

                                    }
                                }
                                catch
                                {
                                    // Returning here skips the socket reply, the network reply,
                                    // the length cells and the save. The caption and every cell
                                    // written before the command block keep their new values.
                                    MessageBox.Show("輸入字串格式錯誤");
                                    return;
                                }
                            }
                        }
                        //Socket
                        string s006Ah = metroTextBox7.Text;
                        string[] a;
                        // Empty socket text splits into zero parts. RXTID then becomes 0, and
                        // column 60 later gets FF.
                        a = s006Ah.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        // More than 15 parts is rejected with a message and focus moves to the
                        // count box. In that case nothing below is written and the save dialog
                        // never opens, so the grid keeps the changes made above with no file
                        // written.
                        if (a.Length > 15)
                        {
                            // Unlike the format errors, this limit is reported in label1 rather
                            // than in a message box, so it stays visible after the click.
                            label1.Text = "輸入字串最大為15 BYTES";
                            // Focus goes to RXTID, the count box, rather than to metroTextBox7,
                            // which holds the text that was too long.
                            this.RXTID.Focus();
                        }
                        else
                        {
                            int a_len = a.Length;
                            // RXTID carries the socket part count forward to the length cell near
                            // the end. The same text is also copied to column 117.
                            RXTID.Text = a.Length.ToString(); //RS232 欄位 byte
                            // This try covers the socket byte writes, the column 119 label and the
                            // refresh of captions 1 to 42 together. A failure in any of them ends
                            // the handler with no message.
                            try
                            {
                                // Part i goes to column 61 + i, so the 15-byte limit ends at
                                // column 75. Parts must already be hex text, because they are only
                                // passed to addzero and upper-cased, never parsed.
                                for (int i = 0; i < a_len; i++)
                                {
                                    // Worked example: 0a-1B-ff gives three parts, stored in
                                    // columns 61, 62 and 63 as addzero of 0A, 1B and FF, and RXTID
                                    // shows 3. The unused columns up to 75 are not cleared.
                                    if (i == 0) { dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(a[i].ToUpper()); } //006Ah //FF
                                    if (i == 1) { dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(a[i].ToUpper()); }
                                    if (i == 2) { dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(a[i].ToUpper()); }
                                    if (i == 3) { dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(a[i].ToUpper()); }
                                    if (i == 4) { dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(a[i].ToUpper()); }
                                    if (i == 5) { dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(a[i].ToUpper()); }
                                    if (i == 6) { dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(a[i].ToUpper()); }
                                    if (i == 7) { dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(a[i].ToUpper()); }
                                    if (i == 8) { dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(a[i].ToUpper()); }
                                    if (i == 9) { dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(a[i].ToUpper()); }
                                    if (i == 10) { dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(a[i].ToUpper()); }
                                    if (i == 11) { dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(a[i].ToUpper()); }
                                    if (i == 12) { dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(a[i].ToUpper()); }
                                    if (i == 13) { dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(a[i].ToUpper()); }
                                    if (i == 14) { dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(a[i].ToUpper()); }
                                }
                                // Column 119 holds the button label and is written again after the
                                // second reply. If both text boxes are empty, the old label stays.
                                if (metroTextBox5.Text != "")
                                {
                                    // Column 119 is written only when the label box or the command
                                    // box has text. The label box wins when both are filled.
                                    dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                                }
                                else if (metroTextBox1.Text != "")
                                { dataGridView1.Rows[SelectTile].Cells[119].Value = "OK"; }

                                // Tiles 1 to 42 have their text rebuilt here by strparser after
                                // the grid row is written, replacing the "number-label" text set
                                // in the first switch. Tiles 61 to 69 keep that earlier text, and
                                // tiles 43 to 60 are never renamed.
                                this.metroTile1.Text = strparser(1); this.metroTile2.Text = strparser(2); this.metroTile3.Text = strparser(3);
                                // All 42 captions are reassigned on every save, whichever tile is
                                // selected. Any change to what strparser returns appears on all of
                                // these tiles at once.
                                this.metroTile4.Text = strparser(4); this.metroTile5.Text = strparser(5); this.metroTile6.Text = strparser(6);
                                this.metroTile7.Text = strparser(7); this.metroTile8.Text = strparser(8); this.metroTile9.Text = strparser(9);
                                this.metroTile10.Text = strparser(10); this.metroTile11.Text = strparser(11); this.metroTile12.Text = strparser(12);
                                this.metroTile13.Text = strparser(13); this.metroTile14.Text = strparser(14); this.metroTile15.Text = strparser(15);
                                this.metroTile16.Text = strparser(16); this.metroTile17.Text = strparser(17); this.metroTile18.Text = strparser(18);
                                this.metroTile19.Text = strparser(19); this.metroTile20.Text = strparser(20); this.metroTile21.Text = strparser(21);
                                this.metroTile22.Text = strparser(22); this.metroTile23.Text = strparser(23); this.metroTile24.Text = strparser(24);
                                this.metroTile25.Text = strparser(25); this.metroTile26.Text = strparser(26); this.metroTile27.Text = strparser(27);
                                this.metroTile28.Text = strparser(28); this.metroTile29.Text = strparser(29); this.metroTile30.Text = strparser(30);
                                this.metroTile31.Text = strparser(31); this.metroTile32.Text = strparser(32); this.metroTile33.Text = strparser(33);
                                this.metroTile34.Text = strparser(34); this.metroTile35.Text = strparser(35); this.metroTile36.Text = strparser(36);
                                this.metroTile37.Text = strparser(37); this.metroTile38.Text = strparser(38); this.metroTile39.Text = strparser(39);
                                this.metroTile40.Text = strparser(40); this.metroTile41.Text = strparser(41); this.metroTile42.Text = strparser(42);
                            }
                            catch
                            {
                                // Any exception while writing the socket reply or refreshing tiles
                                // ends the handler with no message, and nothing is saved.
                                return;
                            }
                            // The network reply is read from metroTextBox8 and split on dashes
                            // with empty pieces dropped, the same way as the socket reply.
                            string s006Bh = metroTextBox8.Text;
                            string[] b;
                            b = s006Bh.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            // The network reply has the same 15-byte limit as the socket reply,
                            // and its count goes to RXTID2.
                            if (b.Length > 15)
                            {
                                // This uses the same limit text as the socket reply. The socket
                                // bytes, column 119 and the refreshed captions written above stay
                                // in the grid, and no file is written.
                                label1.Text = "輸入字串最大為15 BYTES";
                                // Focus goes to RXTID2, the count box for the network reply.
                                this.RXTID2.Focus();
                            }
                            else
                            {
                                int b_len = b.Length;
                                // RXTID2 becomes the source for column 78 and for the plain-text
                                // copy in column 118 further down.
                                RXTID2.Text = b.Length.ToString();//網路欄位 byte
                                // This try also covers the label, the two flags, the row 1 code
                                // and all length and timing cells. A failure anywhere in it skips
                                // the save entirely.
                                try
                                {
                                    // Part i goes to column 79 + i. The 15-part check above keeps
                                    // i below 15, so the last column filled is 93.
                                    for (int i = 0; i < b_len; i++)
                                    {
                                        // Worked example: 01-02 fills column 79 with addzero of 01
                                        // and column 80 with addzero of 02, and RXTID2 shows 2.
                                        // Columns after the last part keep their earlier values.
                                        if (i == 0) { dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(b[i].ToUpper()); }//006Bh //FF
                                        if (i == 1) { dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(b[i].ToUpper()); }//地一筆資料存入
                                        if (i == 2) { dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(b[i].ToUpper()); }//地二筆資料存入
                                        if (i == 3) { dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(b[i].ToUpper()); }
                                        if (i == 4) { dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(b[i].ToUpper()); }
                                        if (i == 5) { dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(b[i].ToUpper()); }
                                        if (i == 6) { dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(b[i].ToUpper()); }
                                        if (i == 7) { dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(b[i].ToUpper()); }
                                        if (i == 8) { dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(b[i].ToUpper()); }
                                        if (i == 9) { dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(b[i].ToUpper()); }
                                        if (i == 10) { dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(b[i].ToUpper()); }
                                        if (i == 11) { dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(b[i].ToUpper()); }
                                        if (i == 12) { dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(b[i].ToUpper()); }
                                        if (i == 13) { dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(b[i].ToUpper()); }
                                        if (i == 14) { dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(b[i].ToUpper()); }
                                        if (i == 15) { dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(b[i].ToUpper()); }

                                    }
                                    // The label rule is applied again here and gives the same
                                    // result as after the socket reply, because neither text box
                                    // changes in between.
                                    if (metroTextBox5.Text != "")
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                                    }
                                    else if (metroTextBox1.Text != "")
                                    { dataGridView1.Rows[SelectTile].Cells[119].Value = "OK"; }

                                    // Column 120 keeps the raw track bar value as a decimal
                                    // string, unlike the hex display time in column 96. It is "0"
                                    // whenever checkBox4 is off.
                                    if (checkBox4.Checked == false)
                                    { dataGridView1.Rows[SelectTile].Cells[120].Value = "0"; }
                                    else
                                        dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();

                                    // Column 121 is a plain "0" or "1" flag, not a hex byte.
                                    if (metroCheckBox1.Checked == false)
                                    { dataGridView1.Rows[SelectTile].Cells[121].Value = "0"; }
                                    else
                                        dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                                    //------------------------------------ 指令 --------------------------------------------
                                    if (metroComboBox1.SelectedIndex == 0)
                                        dataGridView1.Rows[1].Cells[115].Value = "88";
                                    // Index 1 writes 98, where index 0 writes 88. Every choice
                                    // here goes to row 1, whatever SelectTile is, so column 115 of
                                    // row 1 acts as one setting for the whole file. An index other
                                    // than 0, 1 or 2 leaves the cell as it was.
                                    if (metroComboBox1.SelectedIndex == 1)
                                        dataGridView1.Rows[1].Cells[115].Value = "98";
                                    // Index 2 defers to metroComboBox2. Its indexes 0 to 7 pick
                                    // one of eight text codes, from 112_1x1 to 112_3x4, in the
                                    // listed order. Any other index of metroComboBox2 leaves
                                    // column 115 unchanged.
                                    if (metroComboBox1.SelectedIndex == 2)
                                    {
                                        if (metroComboBox2.SelectedIndex == 0)
                                            dataGridView1.Rows[1].Cells[115].Value = "112_1x1";
                                        if (metroComboBox2.SelectedIndex == 1)
                                            dataGridView1.Rows[1].Cells[115].Value = "112_1x2";
                                        if (metroComboBox2.SelectedIndex == 2)
                                            dataGridView1.Rows[1].Cells[115].Value = "112_1x3";
                                        if (metroComboBox2.SelectedIndex == 3)
                                            dataGridView1.Rows[1].Cells[115].Value = "112_2x2";
                                        if (metroComboBox2.SelectedIndex == 4)
                                            dataGridView1.Rows[1].Cells[115].Value = "112_2x3";
                                        if (metroComboBox2.SelectedIndex == 5)
                                            dataGridView1.Rows[1].Cells[115].Value = "112_2x4";
                                        if (metroComboBox2.SelectedIndex == 6)
                                            dataGridView1.Rows[1].Cells[115].Value = "112_3x3";
                                        if (metroComboBox2.SelectedIndex == 7)
                                            dataGridView1.Rows[1].Cells[115].Value = "112_3x4";
                                    }
                                    //--------------------------------------------------------------------------------

                                    //memo
                                    string memo_TXTID = TXTID.Text;
                                    // The three count texts are copied into locals and written to
                                    // columns 116 to 118 below as plain decimal text. ToUpper does
                                    // not change digits.
                                    string memo_RXTID = RXTID.Text;
                                    string memo_RXTID2 = RXTID2.Text;
                                    // The byte counts kept in TXTID, RXTID and RXTID2 become the
                                    // length cells 12, 60 and 78. A count of "0" is written as FF,
                                    // meaning empty. Columns 116 to 118 keep the same counts as
                                    // plain text, so a loaded file can show them without
                                    // converting back.
                                    dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                                    dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                                    dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
                                    dataGridView1.Rows[SelectTile].Cells[116].Value = memo_TXTID.ToUpper();
                                    dataGridView1.Rows[SelectTile].Cells[117].Value = memo_RXTID.ToUpper();
                                    dataGridView1.Rows[SelectTile].Cells[118].Value = memo_RXTID2.ToUpper();
                                    // The timing values prepared before the command parsing are
                                    // written last, each upper-cased. FF stays FF, and a value
                                    // such as 1e becomes 1E.
                                    dataGridView1.Rows[SelectTile].Cells[77].Value = TCKTime.ToUpper();
                                    dataGridView1.Rows[SelectTile].Cells[95].Value = ACKTime.ToUpper();
                                    dataGridView1.Rows[SelectTile].Cells[97].Value = timeouttimes.ToUpper();
                                }
                                catch
                                {
                                    // An exception in this block, such as a count box holding
                                    // something other than a whole number, ends the handler before
                                    // the save dialog opens.
                                    return;
                                }

                                // The save dialog starts with the file opened earlier, so saving
                                // overwrites that file unless the user picks another.
                                saveFileDialog1.FileName = this.FileName;
                                // WriteFile's return value decides the status. A cancelled dialog
                                // or a false result leaves label1 empty, since it was cleared at
                                // the start of the click.
                                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                                {
                                    if (this.WriteFile(saveFileDialog1.FileName))
                                        label1.Text = "存檔完成";
                                }
                                // After saving, an open dialog is shown, but this handler only
                                // renumbers the row headers once it closes. Any loading has to
                                // happen elsewhere.
                                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                                {
                                    // Headers count from 1, so row 0 shows "1" and row 63 shows
                                    // "64", one more than the index that SelectTile uses.
                                    for (int i = 0; i < dataGridView1.Rows.Count; i++)//做行標 header  
                                    {
                                        // The header cell is read, given its new text and assigned
                                        // back to the same row. The loop runs to Rows.Count, so it
                                        // numbers every row the grid holds, not only the first 64.
                                        DataGridViewRowHeaderCell headCell = dataGridView1.Rows[i].HeaderCell;
                                        headCell.Value = (i + 1).ToString();
                                        dataGridView1.Rows[i].HeaderCell = headCell;
                                    }

                                }
                            }
                        }
                    }
                }
                else
                {
                    // Choosing No only shows the open dialog. The chosen path is not stored in
                    // FileName, so the next save dialog still starts from the earlier path.
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // This is the same header numbering as after a save. It runs only when a
                        // file is chosen and OK is pressed.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)//做行標 header  
                        {
                            DataGridViewRowHeaderCell headCell = dataGridView1.Rows[i].HeaderCell;
                            headCell.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = headCell;
                        }
                    }
                }
            }
            else
            {
                // This handler sets label2 only here and never sets it back to default, so every
                // later click in this session goes to the save prompt.
                label2.Text = "other";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // FileName is set only when the dialog returns OK. On later clicks it becomes
                    // the starting name of the save dialog.
                    this.FileName = openFileDialog1.FileName;
                    // The headers are renumbered from 1 right after the file is picked, which is
                    // the same numbering the other two branches apply.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)//做行標 header  
                    {
                        DataGridViewRowHeaderCell headCell = dataGridView1.Rows[i].HeaderCell;
                        headCell.Value = (i + 1).ToString();
                        dataGridView1.Rows[i].HeaderCell = headCell;
                    }
                }
            }
        }
    }
}
