/*
 * Turns the form's inputs into hex-text cells of dataGridView1, then saves the grid. initialData
 * adds one template row parsed from a fixed hex string. metroButton1_Click then overwrites cells
 * of the row whose index equals SelectTile, plus shared serial and group columns on rows 1 to 64.
 * The click handler reads, in a fixed order, the tile label, serial combos, relay, light, colour,
 * backlight, timing combos and three dash-separated ID lists, storing the list counts in the
 * TXTID, RXTID and RXTID2 text boxes before reading them back for the count columns. Any check
 * that fails stops the handler before WriteFile runs, leaving earlier cells changed; WriteFile
 * writes either to a path picked in the dialog, when FileName is the template name, or straight to
 * FileName.
 */
using System;
using System.Windows.Forms;
using System.Timers;

using System.Net.Sockets;
using System.IO.Ports;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Globalization;
using MetroFramework.Controls;
using MetroFramework;
using MetroFramework.Forms;
using Newtonsoft.Json;

namespace TALBETO
{
    public partial class NMainForm_8821 : MetroForm
    {

      

        /// <summary>
        /// Fills the grid with one template row of configuration bytes.
        /// </summary>
        public void initialData()
        {
            // Each space-separated two-digit hex token becomes one cell, so column N holds byte N.
            // Column 7 is 58, the 9600, 1-stop, 8-bit, no-parity byte from the bit layout in
            // metroButton1_Click. Column 10 is 03, the value written there when checkBox1 is
            // ticked.
            string dataRow = "0A AA A0 17 0D F4 00 58 00 01 03 FF 0A A6 00 00 57 02 00 00 01 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 0A A6 00 00 57 02 00 00 00 00 FE FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF 00 00 00 FF";

            // 將字串分割為String陣列
            string[] bytes = dataRow.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // 創建等於字串陣列大小的byte陣列
            byte[] dataBytes = new byte[bytes.Length];
            // Every token is parsed before the row is added, so one bad token throws out of
            // initialData and the grid gets no row at all, rather than a partial one.
            for (int i = 0; i < bytes.Length; i++)
            {
                // AllowHexSpecifier parses the token as hex without a prefix. A non-hex token
                // throws FormatException.
                data[i] = byte.Parse(bytes[i], System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            // The row is added from the text tokens, so the cells hold strings such as "0A", the
            // same form metroButton1_Click writes.
            dataGridView1.Rows.Add(bytes);
        }

        /// <summary>
        /// Writes the selected tile's settings into its grid row, sets the shared serial and group
        /// columns on rows 1 to 64, then saves the file. Each step writes straight into the grid,
        /// so if a later step fails or returns early, the cells set before it stay changed.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // An empty label becomes "OK" first, so tile 5 with no label is captioned "5-OK".
            if (metroTextBox5.Text == "")
            {
                // The default is written into the text box itself, not kept in a local. The
                // caption below and column 119 near the end both receive "OK", and the box keeps
                // showing it after the click.
                metroTextBox5.Text = "OK";
            }

            // Cleared first so that only messages from this run are shown.
            label1.Text = "";

            // SelectTile 0 means no tile is picked; in that case nothing is written to the grid or
            // the file.
            if (SelectTile == 0)
            {
                // label1 was just cleared, so this prompt is the only output of a click with no
                // tile chosen. The method then ends without touching the grid, the captions or the
                // file.
                label1.Text = "請選取按鈕後再儲存";
            }
            else
            {
                // The grid row index is the tile number itself, so tile 61 writes row 61. The grid
                // needs a row for every tile number used.
                switch (SelectTile)
                {
                    // Only the caption changes here; the tile's data lives in its grid row.
                    // SelectTile 3 with the label "Door" gives the caption "3-Door". The switch
                    // lists tiles 1 to 42 and 61 to 69, so a SelectTile of 43 to 60 or above 69
                    // updates no caption but still goes on to write its grid row.
                    case 1:
                        metroTile1.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;

                    case 2:
                        metroTile2.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;

                    case 3:
                        metroTile3.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;

                    case 4:
                        metroTile4.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;

                    case 5:
                        metroTile5.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;

                    case 6:
                        metroTile6.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;

                    case 7:
                        metroTile7.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;

                    case 8:
                        metroTile8.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;

                    case 9:
                        metroTile9.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 10:
                        metroTile10.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 11:
                        metroTile11.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 12:
                        metroTile12.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 13:
                        metroTile13.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 14:
                        metroTile14.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 15:
                        metroTile15.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 16:
                        metroTile16.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 17:
                        metroTile17.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 18:
                        metroTile18.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 19:
                        metroTile19.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 20:
                        metroTile20.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 21:
                        metroTile21.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 22:
                        metroTile22.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 23:
                        metroTile23.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 24:
                        metroTile24.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 25:
                        metroTile25.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 26:
                        metroTile26.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 27:
                        metroTile27.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 28:
                        metroTile28.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 29:
                        metroTile29.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 30:
                        metroTile30.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 31:
                        metroTile31.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 32:
                        metroTile32.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 33:
                        metroTile33.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 34:
                        metroTile34.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 35:
                        metroTile35.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 36:
                        metroTile36.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 37:
                        metroTile37.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 38:
                        metroTile38.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 39:
                        metroTile39.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 40:
                        metroTile40.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 41:
                        metroTile41.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 42:
                        metroTile42.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    // Tiles 61 to 69 follow the same caption rule. Their rows straddle the shared
                    // loops below, which stop at row 64, so rows 65 to 69 get only the per-tile
                    // cells and keep whatever columns 7 and 9 already held.
                    case 61:
                        metroTile61.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 62:
                        metroTile62.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 63:
                        metroTile63.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 64:
                        metroTile64.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 65:
                        metroTile65.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 66:
                        metroTile66.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 67:
                        metroTile67.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 68:
                        metroTile68.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                    case 69:
                        metroTile69.Text = SelectTile.ToString() + "-" + metroTextBox5.Text;
                        break;
                }


                #region baudrate
                // Each of the four serial parts starts empty, so an item that no case lists adds
                // no characters at all, rather than a default code.
                String baudrate = "";

                // This switch and the three below match the item text exactly. An unmatched item
                // leaves its part empty, which makes the combined bit string shorter than 8.
                // SelectedItem must not be null, because nothing in this method catches that
                // exception.
                switch (SelBaudrate.SelectedItem.ToString())
                {

                    // The nine rates are numbered in ascending order: 1200 is 0000, each next
                    // listed rate adds one, and 38400 ends at 1000. Codes 1001 to 1111 are never
                    // produced.
                    case "1200":
                        baudrate = "0000";
                        break;
                    case "1800":
                        baudrate = "0001";
                        break;
                    case "2400":
                        baudrate = "0010";
                        break;
                    case "4800":
                        baudrate = "0011";
                        break;
                    case "7200":
                        baudrate = "0100";
                        break;
                    case "9600":
                        baudrate = "0101";
                        break;
                    case "14400":
                        baudrate = "0110";
                        break;
                    case "19200":
                        baudrate = "0111";
                        break;
                    case "38400":
                        baudrate = "1000";
                        break;
                }
                #endregion

                #region parity
                // There are two parity bits: None is 00, Odd is 10 and Even is 11. This switch
                // never produces the pattern 01.
                String parity = "";

                switch (SelsParity.SelectedItem.ToString())
                {

                    case "None":
                        parity = "00";
                        break;
                    case "Odd":
                        parity = "10";
                        break;
                    case "Even":
                        parity = "11";
                        break;

                }
                #endregion

                #region data bits
                // One bit gives the word length: 8 bits is 0 and 7 bits is 1.
                String databits = "";

                switch (selDatabits.SelectedItem.ToString())
                {

                    case "8 bits":
                        databits = "0";
                        break;
                    case "7 bits":
                        databits = "1";
                        break;
                }
                #endregion

                #region stop
                // The stop bit is 1 for one stop bit and 0 for two, so this bit is not the
                // stop-bit count.
                String stop = "";

                switch (SelStop.SelectedItem.ToString())
                {

                    case "1 bit":
                        stop = "1";
                        break;
                    case "2 bits":
                        stop = "0";
                        break;
                }
                #endregion

                // The four parts form one 8-bit string, high bit first: 4 bits of baud, 1 stop
                // bit, 1 data-length bit and 2 parity bits. For 9600, 1 stop bit, 8 bits and no
                // parity this is "0101"+"1"+"0"+"00" = "01011000", byte 0x58. That is the value
                // the template row holds in column 7.
                String tempstring = baudrate + stop + databits + parity;

                // The bit string is converted by BinaryStringToHexString, and the result goes to
                // column 7 exactly as returned. The ToUpper and addzero calls used on other cells
                // are not applied to it.
                String baud = BinaryStringToHexString(tempstring);

                // Serial settings are shared: column 7 of every row from 1 to 64 gets the same
                // byte, while row 0 keeps the template value. The grid must already have these
                // rows.
                for (int i = 1; i < 65; i++)
                {
                    // This loop runs on every save, so changing the serial combos and saving any
                    // single tile rewrites column 7 on all 64 rows, not only on the selected one.
                    dataGridView1.Rows[i].Cells[7].Value = baud;
                }

                // Column 10 holds 03 when checkBox1 is ticked and 00 otherwise, and only on the
                // selected row.
                if (checkBox1.Checked)
                {
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    // An unticked box writes 00, replacing the 03 that a row built from the
                    // template starts with.
                    dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                }

                // Group starts at FF, so relay text that matches no case still puts a defined
                // two-character value into column 8. SelectedItem must be set, as with the serial
                // combos.
                string Group = "FF";

                // An unlisted relay choice leaves Group at FF, outside the 00 to 08 range of the
                // listed choices.
                switch (cmbrelay.SelectedItem.ToString())
                {
                    // The codes run 00 for None, then 01 to 04 for one relay switched on or off,
                    // 05 and 06 for the two mixed states, and 07 and 08 for all on and all off.
                    case "None":
                        Group = "00";
                        break;
                    case "1 ON":
                        Group = "01";
                        break;
                    case "1 OFF":
                        Group = "02";
                        break;
                    case "2 ON":
                        Group = "03";
                        break;
                    case "2 OFF":
                        Group = "04";
                        break;
                    case "1 ON 2 OFF":
                        Group = "05";
                        break;
                    case "1 OFF 2 ON":
                        Group = "06";
                        break;
                    case "ALL ON":
                        Group = "07";
                        break;
                    case "ALL OFF":
                        Group = "08";
                        break;

                }
                // Only the selected row's column 8 changes. Unlike the serial byte, the relay
                // group is kept per tile.
                dataGridView1.Rows[SelectTile].Cells[8].Value = Group.ToUpper();

                // 連動群組
                for (int i = 1; i < 65; i++)
                {
                    // Column 9 is set to 01 on rows 1 to 64, whichever tile is selected.
                    dataGridView1.Rows[i].Cells[9].Value = "01";
                }

                // Index 0 of Keybtn writes FF to column 110; any other index writes 01.
                string Light = Keybtn.SelectedIndex == 0 ?  "FF" : "01";


                // Column 110 is per tile. A SelectedIndex of -1, meaning nothing chosen, is not 0,
                // so it writes 01 just like any picked item after the first.
                dataGridView1.Rows[SelectTile].Cells[110].Value = Light.ToUpper();


                // The three colour boxes are read once here: metroTextBox2 feeds column 112,
                // metroTextBox3 column 113 and metroTextBox4 column 114.
                string txRGB = metroTextBox2.Text;
                string txGGB = metroTextBox3.Text;
                string txBGB = metroTextBox4.Text;

                // Colour text goes in as typed, only uppercased. Nothing checks that it is two hex
                // digits.
                dataGridView1.Rows[SelectTile].Cells[112].Value = txRGB.ToUpper();
                // An empty colour box writes an empty string to its cell; these fields get no FF
                // default, unlike the timing values.
                dataGridView1.Rows[SelectTile].Cells[113].Value = txGGB.ToUpper();
                dataGridView1.Rows[SelectTile].Cells[114].Value = txBGB.ToUpper();


                // 背光
                string Backlight = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();


                // DONAKEY DATA
                // 閃爍

                int parsed;
                // All four timing boxes are checked before any is converted, so a bad value in
                // comboBox5 stops the method before comboBox2 is turned into hex. Empty text
                // passes this check and later means FF. The Convert.ToInt32 calls below read the
                // same text that passed here.
                if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                {
                    // This check runs before columns 96, 99 and 106 are written, so those cells
                    // keep their old values for this row when the text is rejected.
                    label1.Text = "輸入字串格式錯誤";
                    return;
                }
                // comboBox2 feeds column 99. For example, 255 becomes "ff" and 256 becomes "100",
                // so values above 255 give three or more hex digits, and addzero receives that
                // longer text.
                string lblstrobebtn = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                // 切換
                string switchdonkey = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));

                // These four combo values are read as decimal and turned into lowercase hex by
                // Convert.ToString(value, 16); for example, "12" gives "c". ToUpper at write time
                // fixes the case. Empty text means FF. Text that is not a decimal integer is turned away
                // above, after the baud, relay and colour cells are already written.
                string donkeyInterval = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));

                // comboBox4 ends up in column 95 and comboBox5 in column 97. Both are written near
                // the end, and only if the ID lists pass their checks.
                string dlongtime = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));


                // The flash colour is read from comboBox1.Text, so typed text that exactly matches
                // a case counts the same as a picked item. The match is case-sensitive, so "1s"
                // stays FF.
                string wColor = "FF";
                // An empty or unlisted flash colour keeps FF, the same as "None".
                switch (comboBox1.Text)
                {
                    case "None":
                        wColor = "FF";
                        break;
                    case "1S":
                        wColor = "01";
                        break;
                    case "2S":
                        wColor = "02";
                        break;
                    case "3S":
                        wColor = "03";
                        break;


                }
                // colorchagne is a second name for wColor, and it is the value written to column
                // 106.
                string colorchagne = wColor;


                // With checkBox4 ticked and metroLabel15 showing "0s", column 96 gets 00 instead
                // of the backlight value. Otherwise a trackbar at 0 gives FF, so 00 and FF in this
                // column come from different settings.
                if (checkBox4.Checked && metroLabel15.Text == "0s")
                {
                    // The test compares the label's visible text, so it matches only the exact
                    // string "0s".
                    dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                }
                else
                {
                    // Backlight is uppercased before addzero, so anything addzero prepends is
                    // added after the case change. The FF from a trackbar at 0 goes through the
                    // same call.
                    dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(Backlight.ToUpper());
                }

                dataGridView1.Rows[SelectTile].Cells[106].Value = colorchagne.ToUpper();//閃爍顏色

                // The strobe value is stored now, before the ID lists, so a failure in an ID list
                // below leaves this cell already changed.
                dataGridView1.Rows[SelectTile].Cells[99].Value = lblstrobebtn.ToUpper();

                // metroTextBox1 holds the transmit ID list, which feeds column 12 and columns 13
                // onward. The branches below test its length directly.
                var RXID = metroTextBox1.Text;
                int slen = RXID.Length;
                int len = metroTextBox1.Text.Length;
                // StringArray stays empty unless the dash branch replaces it.
                string[] StringArray = new string[] { };

                // Column 13 gets FF for fewer than two characters and TXTID a count of 0, which
                // is later written to column 12.
                if (metroTextBox1.Text.Length < 2)
                {
                    TXTID.Text = "0";
                    // Only column 13 is reset. Columns 14 onward keep any bytes from an earlier,
                    // longer ID on this row.
                    dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                }
                else if (metroTextBox1.Text.Length == 2)
                {
                    // Exactly two characters are taken as one ID byte, with no check that they are
                    // hex.
                    TXTID.Text = "1";

                    // Column 12 is set to 01 here and rewritten at the end from TXTID "1" through
                    // addzero and transsixteen.
                    dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                    dataGridView1.Rows[SelectTile].Cells[13].Value = metroTextBox1.Text.ToUpper();
                }
                else
                {
                    // Any exception in this block, not only the single-piece case, reaches the
                    // catch and ends the method with the format message.
                    try
                    {
                        // Longer input must use '-' between bytes. Empty pieces from doubled or
                        // trailing dashes are dropped, so "0a--1b-" gives two bytes.
                        StringArray = RXID.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        // num counts every piece, including those past the 47th that have no
                        // column.
                        int num = StringArray.Length;
                        // Reading index 1 throws when the text splits into a single piece, such as
                        // "ABC". The catch then shows the format message.
                        String tempstr = StringArray[1];


                        // TXTID shows the full piece count, so it can exceed the 47 pieces
                        // actually stored.
                        TXTID.Text = StringArray.Length.ToString();
                        // This column 12 value does not last: the final count step rewrites column
                        // 12 from TXTID using the same conversion.
                        dataGridView1.Rows[SelectTile].Cells[12].Value = addzero(transsixteen(StringArray.Length)).ToUpper();

                        // Piece i goes to column 13 + i, for up to 47 pieces (columns 13 to 59).
                        // Extra pieces are counted in TXTID but not stored. For example,
                        // "0a-1b-2c" puts 0A, 1B and 2C in columns 13 to 15 and sets TXTID to 3.
                        // Columns past the new count keep their earlier contents.
                        for (int i = 0; i < num; i++)
                        {

                            // Each test matches exactly one i, so each pass writes a single cell
                            // at column 13 + i. Pieces are uppercased but not checked for length
                            // or hex digits, so a piece such as "abc" is stored as "ABC".
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[13].Value = StringArray[0].ToUpper();
                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[14].Value = StringArray[1].ToUpper();
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[15].Value = StringArray[2].ToUpper();
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[16].Value = StringArray[3].ToUpper();
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[17].Value = StringArray[4].ToUpper();
                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[18].Value = StringArray[5].ToUpper();
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[19].Value = StringArray[6].ToUpper();
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[20].Value = StringArray[7].ToUpper();
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[21].Value = StringArray[8].ToUpper();
                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[22].Value = StringArray[9].ToUpper();
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[23].Value = StringArray[10].ToUpper();
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[24].Value = StringArray[11].ToUpper();
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[25].Value = StringArray[12].ToUpper();
                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[26].Value = StringArray[13].ToUpper();
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[27].Value = StringArray[14].ToUpper();
                            }
                            if (i == 15)
                            {
                                dataGridView1.Rows[SelectTile].Cells[28].Value = StringArray[15].ToUpper();
                            }
                            if (i == 16)
                            {
                                dataGridView1.Rows[SelectTile].Cells[29].Value = StringArray[16].ToUpper();
                            }
                            if (i == 17)
                            {
                                dataGridView1.Rows[SelectTile].Cells[30].Value = StringArray[17].ToUpper();
                            }
                            if (i == 18)
                            {
                                dataGridView1.Rows[SelectTile].Cells[31].Value = StringArray[18].ToUpper();
                            }
                            if (i == 19)
                            {
                                dataGridView1.Rows[SelectTile].Cells[32].Value = StringArray[19].ToUpper();
                            }
                            if (i == 20)
                            {
                                dataGridView1.Rows[SelectTile].Cells[33].Value = StringArray[20].ToUpper();
                            }
                            if (i == 21)
                            {
                                dataGridView1.Rows[SelectTile].Cells[34].Value = StringArray[21].ToUpper();
                            }
                            if (i == 22)
                            {
                                dataGridView1.Rows[SelectTile].Cells[35].Value = StringArray[22].ToUpper();
                            }
                            if (i == 23)
                            {
                                dataGridView1.Rows[SelectTile].Cells[36].Value = StringArray[23].ToUpper();
                            }
                            if (i == 24)
                            {
                                dataGridView1.Rows[SelectTile].Cells[37].Value = StringArray[24].ToUpper();
                            }
                            if (i == 25)
                            {
                                dataGridView1.Rows[SelectTile].Cells[38].Value = StringArray[25].ToUpper();
                            }
                            if (i == 26)
                            {
                                dataGridView1.Rows[SelectTile].Cells[39].Value = StringArray[26].ToUpper();
                            }
                            if (i == 27)
                            {
                                dataGridView1.Rows[SelectTile].Cells[40].Value = StringArray[27].ToUpper();
                            }
                            if (i == 28)
                            {
                                dataGridView1.Rows[SelectTile].Cells[41].Value = StringArray[28].ToUpper();
                            }
                            if (i == 29)
                            {
                                dataGridView1.Rows[SelectTile].Cells[42].Value = StringArray[29].ToUpper();
                            }
                            if (i == 30)
                            {
                                dataGridView1.Rows[SelectTile].Cells[43].Value = StringArray[30].ToUpper();
                            }
                            if (i == 31)
                            {
                                dataGridView1.Rows[SelectTile].Cells[44].Value = StringArray[31].ToUpper();
                            }
                            if (i == 32)
                            {
                                dataGridView1.Rows[SelectTile].Cells[45].Value = StringArray[32].ToUpper();
                            }
                            if (i == 33)
                            {
                                dataGridView1.Rows[SelectTile].Cells[46].Value = StringArray[33].ToUpper();
                            }
                            if (i == 34)
                            {
                                dataGridView1.Rows[SelectTile].Cells[47].Value = StringArray[34].ToUpper();
                            }
                            if (i == 35)
                            {
                                dataGridView1.Rows[SelectTile].Cells[48].Value = StringArray[35].ToUpper();
                            }
                            if (i == 36)
                            {
                                dataGridView1.Rows[SelectTile].Cells[49].Value = StringArray[36].ToUpper();
                            }
                            if (i == 37)
                            {
                                dataGridView1.Rows[SelectTile].Cells[50].Value = StringArray[37].ToUpper();
                            }
                            if (i == 38)
                            {
                                dataGridView1.Rows[SelectTile].Cells[51].Value = StringArray[38].ToUpper();
                            }
                            if (i == 39)
                            {
                                dataGridView1.Rows[SelectTile].Cells[52].Value = StringArray[39].ToUpper();
                            }
                            if (i == 40)
                            {
                                dataGridView1.Rows[SelectTile].Cells[53].Value = StringArray[40].ToUpper();
                            }
                            if (i == 41)
                            {
                                dataGridView1.Rows[SelectTile].Cells[54].Value = StringArray[41].ToUpper();
                            }
                            if (i == 42)
                            {
                                dataGridView1.Rows[SelectTile].Cells[55].Value = StringArray[42].ToUpper();
                            }
                            if (i == 43)
                            {
                                dataGridView1.Rows[SelectTile].Cells[56].Value = StringArray[43].ToUpper();
                            }
                            if (i == 44)
                            {
                                dataGridView1.Rows[SelectTile].Cells[57].Value = StringArray[44].ToUpper();
                            }
                            if (i == 45)
                            {
                                dataGridView1.Rows[SelectTile].Cells[58].Value = StringArray[45].ToUpper();
                            }
                            if (i == 46)
                            {
                                // Piece 46 is the last with a column. Column 60 comes next and
                                // holds the first receive count.
                                dataGridView1.Rows[SelectTile].Cells[59].Value = StringArray[46].ToUpper();
                            }

                        }

                    }
                    catch
                    {
                        // After this message the method stops, and no file is written.
                        label1.Text = "輸入字串格式錯誤";
                        return;
                    }
                }
               


                // metroTextBox7 holds the first receive ID list. It is split on '-' like the
                // transmit list, but with no two-character case, so "0A" alone is simply one
                // piece.
                String RTXID = metroTextBox7.Text;
                


                // Empty pieces are dropped, so "0a--" counts as one piece and empty text as zero
                // pieces.
                String[] array = RTXID.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // More than 15 pieces stops the whole method here. No further cells change and no
                // file is written, but the cells set above stay changed in the grid.
                if (array.Length > 15)
                {
                    label1.Text = "輸入字串最大為15 BYTES";

                    // Focus moves to RXTID, the count box, not to metroTextBox7 where the list was
                    // typed.
                    RXTID.Focus();
                }
                else
                {
                    // The count goes into RXTID before the cells are written, so RXTID shows the
                    // new count even if the block below fails.
                    int arraynum = array.Length;
                    RXTID.Text = array.Length.ToString();

                    try
                    {

                        // Piece i goes to column 61 + i, covering columns 61 to 75. Empty text
                        // gives zero pieces, a count of "0", and FF in column 60 below.
                        for (int i = 0; i < arraynum; i++)
                        {
                            // Each test handles one index. Columns past the new count keep the
                            // bytes from an earlier, longer list on this row.
                            if (i == 0)
                            {
                                dataGridView1.Rows[SelectTile].Cells[61].Value = array[0].ToUpper();

                            }
                            if (i == 1)
                            {
                                dataGridView1.Rows[SelectTile].Cells[62].Value = array[1].ToUpper();
                            }
                            if (i == 2)
                            {
                                dataGridView1.Rows[SelectTile].Cells[63].Value = array[2].ToUpper();
                            }
                            if (i == 3)
                            {
                                dataGridView1.Rows[SelectTile].Cells[64].Value = array[3].ToUpper();
                            }
                            if (i == 4)
                            {
                                dataGridView1.Rows[SelectTile].Cells[65].Value = array[4].ToUpper();

                            }
                            if (i == 5)
                            {
                                dataGridView1.Rows[SelectTile].Cells[66].Value = array[5].ToUpper();
                            }
                            if (i == 6)
                            {
                                dataGridView1.Rows[SelectTile].Cells[67].Value = array[6].ToUpper();
                            }
                            if (i == 7)
                            {
                                dataGridView1.Rows[SelectTile].Cells[68].Value = array[7].ToUpper();
                            }
                            if (i == 8)
                            {
                                dataGridView1.Rows[SelectTile].Cells[69].Value = array[8].ToUpper();

                            }
                            if (i == 9)
                            {
                                dataGridView1.Rows[SelectTile].Cells[70].Value = array[9].ToUpper();
                            }
                            if (i == 10)
                            {
                                dataGridView1.Rows[SelectTile].Cells[71].Value = array[10].ToUpper();
                            }
                            if (i == 11)
                            {
                                dataGridView1.Rows[SelectTile].Cells[72].Value = array[11].ToUpper();
                            }
                            if (i == 12)
                            {
                                dataGridView1.Rows[SelectTile].Cells[73].Value = array[12].ToUpper();

                            }
                            if (i == 13)
                            {
                                dataGridView1.Rows[SelectTile].Cells[74].Value = array[13].ToUpper();
                            }
                            if (i == 14)
                            {
                                dataGridView1.Rows[SelectTile].Cells[75].Value = array[14].ToUpper();
                            }
                        }


                        // Column 119 gets the uppercased label. Because an empty label was
                        // replaced with "OK" at the start, this test normally passes. The same
                        // write is repeated after the second list.
                        if (metroTextBox5.Text != "")
                        {
                            dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text.ToUpper();
                        }


                    }
                    catch
                    {
                        // A failure here leaves without writing the file, and this step shows no
                        // message.
                        return;
                    }

                    // metroTextBox8 holds the second receive list. It is handled like the first,
                    // with cells from column 79 and RXTID2 as its count box.
                    String RTXID2 = metroTextBox8.Text;
                    String[] array2 = RTXID2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    // The same 15-piece limit applies, and exceeding it also skips the save.
                    if (array2.Length > 15)
                    {
                        label1.Text = "輸入字串最大為15 BYTES";
                        // As with the first list, focus goes to the count box, here RXTID2.
                        RXTID2.Focus();
                    }
                    else
                    {
                        int arraynum2 = array2.Length;
                        // RXTID2 is set before its cells, so its text is updated even if this
                        // block fails.
                        RXTID2.Text = array2.Length.ToString();

                        try
                        {

                            // Piece i goes to column 79 + i, covering columns 79 to 93.
                            for (int i = 0; i < arraynum2; i++)
                            {
                                // Column 78, just before this block, receives the count of this
                                // list at the end of the method.
                                if (i == 0)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[79].Value = array2[0].ToUpper();

                                }
                                if (i == 1)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[80].Value = array2[1].ToUpper();
                                }
                                if (i == 2)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[81].Value = array2[2].ToUpper();
                                }
                                if (i == 3)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[82].Value = array2[3].ToUpper();
                                }
                                if (i == 4)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[83].Value = array2[4].ToUpper();
                                }
                                if (i == 5)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[84].Value = array2[5].ToUpper();
                                }
                                if (i == 6)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[85].Value = array2[6].ToUpper();
                                }
                                if (i == 7)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[86].Value = array2[7].ToUpper();
                                }
                                if (i == 8)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[87].Value = array2[8].ToUpper();
                                }
                                if (i == 9)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[88].Value = array2[9].ToUpper();
                                }
                                if (i == 10)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[89].Value = array2[10].ToUpper();
                                }
                                if (i == 11)
                                {

                                    dataGridView1.Rows[SelectTile].Cells[90].Value = array2[11].ToUpper();
                                }
                                if (i == 12)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[91].Value = array2[12].ToUpper();
                                }
                                if (i == 13)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[92].Value = array2[13].ToUpper();
                                }
                                if (i == 14)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[93].Value = array2[14].ToUpper();
                                }
                                if (i == 15)
                                {
                                    dataGridView1.Rows[SelectTile].Cells[94].Value = array2[15].ToUpper();
                                }
                            }


                            if (metroTextBox5.Text != "")
                            {
                                dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text.ToUpper();
                            }

                            // checkBox4 also decides column 96 above. With it ticked and the label
                            // at "0s", column 96 holds 00 while column 120 holds the trackbar
                            // value.
                            if (checkBox4.Checked)
                            {
                                // Column 120 holds the trackbar value as decimal text, unlike
                                // column 96, which holds the converted backlight value. It is "0"
                                // when checkBox4 is clear.
                                dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                            }

                            // metroCheckBox1 maps to column 121 as "1" or "0", stored as decimal
                            // text like column 120.
                            if (metroCheckBox1.Checked)
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                            }
                            else
                            {
                                dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                            }


                            // These read the three count boxes after every list branch has run.
                            // TXTID holds "0", "1" or the piece count, depending on which transmit
                            // branch was taken.
                            var TXID = TXTID.Text;
                            var RXIDCount = RXTID.Text;
                            var RTXIDCount = RXTID2.Text;


                            // Counts are taken from the text boxes set above. "0" gives FF, and
                            // any other text goes through Convert.ToInt32. A box holding
                            // non-numeric text throws, the catch returns, and no file is written.
                            // Column 12 is rewritten here, replacing the value set in the RX ID
                            // branch.
                            dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text))).ToUpper();
                            // RXTID holds "0" for empty receive text, which gives FF, the same
                            // marker other fields use when left empty.
                            dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text))).ToUpper();

                            // The second receive count follows the same rule: "0" gives FF, and
                            // any other count is converted and uppercased.
                            dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text))).ToUpper();

                            // Columns 116 to 118 keep the same counts as plain decimal text,
                            // alongside the converted forms in columns 12, 60 and 78.
                            dataGridView1.Rows[SelectTile].Cells[116].Value = TXID.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[117].Value = RXIDCount.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[118].Value = RTXIDCount.ToUpper();

                            // The donkey values computed earlier land here in columns 77, 95 and
                            // 97. The strobe value went to column 99 above.
                            dataGridView1.Rows[SelectTile].Cells[77].Value = switchdonkey.ToUpper();
                            // comboBox4's interval value goes to column 95 and comboBox5's to
                            // column 97. These are the last cells written before the save.
                            dataGridView1.Rows[SelectTile].Cells[95].Value = donkeyInterval.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[97].Value = dlongtime.ToUpper();



                        }
                        catch
                        {
                            // This catch shows no message either, so label1 stays empty, as it was
                            // cleared at the start of the click.
                            return;
                        }


                        // The template file is not written in place. With FileName "Template.DAT"
                        // the user must pick a target, and a cancelled dialog writes nothing. Any
                        // other name is written to directly, with no dialog.
                        if (FileName == "Template.DAT")
                        {
                            // ShowDialog(this) is modal, so the save waits for the user, and only
                            // DialogResult.OK leads to a write.
                            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                            {
                                // WriteFile reports success as a bool, and the done message
                                // appears only on true. On false, label1 stays empty and nothing
                                // else is reported here.
                                if (WriteFile(saveFileDialog1.FileName))
                                    label1.Text = "存檔完成";
                            }
                        }
                        else
                        {
                            // Copying FileName into the dialog keeps the two matching, so a later
                            // dialog opens showing this name.
                            saveFileDialog1.FileName = FileName;
                            // When FileName is not the template name, each click writes straight
                            // to that name, with no prompt.
                            if (WriteFile(saveFileDialog1.FileName))
                                label1.Text = "存檔完成";
                        }
                    }
                      

                }
            }
        }
    }
}
