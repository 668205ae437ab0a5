/*
 * Writes the settings of the selected tile into one row of dataGridView1, saves the grid with a
 * save dialog, and then shows an open dialog. The row index is the tile number in SelectTile, and
 * columns hold two-character codes built from the form's combo boxes, check boxes, track bar and
 * three dash-separated code boxes. A few values go to every row from 1 to 63: the serial-settings
 * code in column 7 and "01" in column 9. One value goes to row 1 only, the model and layout name
 * in column 115. The counts of the three codes are kept in TXTID, RXTID and RXTID2 and turned into
 * the count columns near the end, so those text boxes must be filled before they are read.
 * FileName holds the save dialog's starting name, and only the path without a pending save assigns
 * it.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Click handler for the save/open button. With savestatus "1" and a Yes answer it fills
        /// the row for SelectTile, saves the grid and then shows the open dialog. A No answer, or
        /// any other savestatus value, goes straight to the open dialog. Rejected input returns
        /// early, so neither dialog is shown. A format error shows a message first. An exception in
        /// the two receive-code blocks returns with no message. A third code longer than 15 pieces
        /// shows its message and skips the rest.
        /// </summary>
        private void metroButton4_Click(object sender, System.EventArgs e)
        {
            // label1 is the status line for this handler. It is cleared first so that only
            // messages from this click remain visible, whichever branch runs.
            label1.Text = "";
            // The string comparison also handles a null savestatus. Any value other than "1", null
            // included, takes the plain open-dialog branch at the bottom of the method.
            if (savestatus == "1")
            {
                // Only Yes writes to the grid. No skips every write and goes to the open dialog,
                // so the grid and the tile captions stay as they were.
                if (MessageBox.Show("是否另存新檔?", "提示", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    label1.Text = "";
                    // An empty label box with a non-empty send code gets the default caption "OK".
                    // With an empty label and the code "01-02", tile 3 later reads "3-OK", and
                    // column 119 gets "OK" as well.
                    if (metroTextBox5.Text == "" && metroTextBox1.Text != "")
                    {
                        metroTextBox5.Text = "OK";
                    }

                    label1.Text = "";
                    // SelectTile 0 means no tile has been picked. The message is shown and the
                    // method ends without touching the grid and without opening either dialog.
                    if (SelectTile == 0)
                    {
                        label1.Text = "請選取按鈕後再儲存";
                    }
                    else
                    {
                        // The caption is the tile number, a dash and the label text, so tile 7
                        // with the label "Lamp" becomes "7-Lamp". Cases exist only for 1–42 and
                        // 61–69. Any other nonzero SelectTile leaves every caption alone but is
                        // still used as the row index below. The grid must have a row at that
                        // index for the writes to succeed.
                        switch (SelectTile)
                        {
                            case 1:
                                metroTile1.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 2:
                                metroTile2.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 3:
                                metroTile3.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 4:
                                metroTile4.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 5:
                                metroTile5.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 6:
                                metroTile6.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 7:
                                metroTile7.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 8:
                                metroTile8.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 9:
                                metroTile9.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 10:
                                metroTile10.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 11:
                                metroTile11.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 12:
                                metroTile12.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 13:
                                metroTile13.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 14:
                                metroTile14.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 15:
                                metroTile15.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 16:
                                metroTile16.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 17:
                                metroTile17.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 18:
                                metroTile18.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 19:
                                metroTile19.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 20:
                                metroTile20.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 21:
                                metroTile21.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 22:
                                metroTile22.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 23:
                                metroTile23.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 24:
                                metroTile24.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 25:
                                metroTile25.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 26:
                                metroTile26.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 27:
                                metroTile27.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 28:
                                metroTile28.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 29:
                                metroTile29.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 30:
                                metroTile30.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 31:
                                metroTile31.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 32:
                                metroTile32.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 33:
                                metroTile33.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 34:
                                metroTile34.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 35:
                                metroTile35.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 36:
                                metroTile36.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 37:
                                metroTile37.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 38:
                                metroTile38.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 39:
                                metroTile39.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 40:
                                metroTile40.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 41:
                                metroTile41.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 42:
                                metroTile42.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 61:
                                metroTile61.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 62:
                                metroTile62.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 63:
                                metroTile63.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 64:
                                metroTile64.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 65:
                                metroTile65.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 66:
                                metroTile66.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 67:
                                metroTile67.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 68:
                                metroTile68.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;

                            case 69:
                                metroTile69.Text = SelectTile + "-" + metroTextBox5.Text;
                                break;
                        }

                        // The baud rate becomes a four-character binary field. The listed rates
                        // from 1200 to 38400 map to the patterns from 0000 to 1000. An item not
                        // listed leaves the field empty, which shortens the combined string. Like
                        // the three lookups after it, this one calls SelectedItem.ToString
                        // directly, so it expects an item to be selected.
                        string sbaudrate = "";
                        switch (SelBaudrate.SelectedItem.ToString())
                        {
                            case "1200":
                                sbaudrate = "0000";
                                break;

                            case "1800":
                                sbaudrate = "0001";
                                break;

                            case "2400":
                                sbaudrate = "0010";
                                break;

                            case "4800":
                                sbaudrate = "0011";
                                break;

                            case "7200":
                                sbaudrate = "0100";
                                break;

                            case "9600":
                                sbaudrate = "0101";
                                break;

                            case "14400":
                                sbaudrate = "0110";
                                break;

                            case "19200":
                                sbaudrate = "0111";
                                break;

                            case "38400":
                                sbaudrate = "1000";
                                break;
                        }

                        // Parity gives a two-character field: None is 00, Odd is 10 and Even is
                        // 11. An unlisted item leaves the field empty.
                        string sparity = "";
                        switch (SelsParity.SelectedItem.ToString())
                        {
                            case "None":
                                sparity = "00";
                                break;

                            case "Odd":
                                sparity = "10";
                                break;

                            case "Even":
                                sparity = "11";
                                break;
                        }

                        // The data-bit field is one character: "8 bits" gives 0 and "7 bits" gives
                        // 1.
                        string sdatabit = "";
                        switch (selDatabits.SelectedItem.ToString())
                        {
                            case "8 bits":
                                sdatabit = "0";
                                break;

                            case "7 bits":
                                sdatabit = "1";
                                break;
                        }

                        // The stop-bit field is one character and its mapping is reversed from the
                        // option text: "1 bit" gives 1 and "2 bits" gives 0.
                        string sstop = "";
                        switch (SelStop.SelectedItem.ToString())
                        {
                            case "1 bit":
                                sstop = "1";
                                break;

                            case "2 bits":
                                sstop = "0";
                                break;
                        }

                        // The fields join in the order baud, stop, data bits, parity, giving eight
                        // characters. For 9600, 1 bit, 8 bits and Even the result is
                        // "0101"+"1"+"0"+"11" = "01011011", which as a binary number is 0x5B.
                        string Stop_Data_Parity_Bit = $"{sbaudrate}{sstop}{sdatabit}{sparity}";
                        // The binary string goes through BinaryStringToHexString, and its result
                        // is the value written in the loop below.
                        string sbit = BinaryStringToHexString(Stop_Data_Parity_Bit);
                        // The loop runs over rows 1 to 63, so every one of those rows gets the
                        // same serial code in column 7, not only the selected row. Row 0 is never
                        // written here, and the grid needs at least 64 rows.
                        for (int rowall = 1; rowall < 64; rowall++)
                        {
                            dataGridView1.Rows[rowall].Cells[7].Value = sbit;
                        }
                        // Key Light
                        if (checkBox1.Checked)
                        {
                            // Column 10 of the selected row holds the key-light flag: "03" when
                            // checkBox1 is checked.
                            dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                        }
                        else
                        {
                            // "00" when checkBox1 is unchecked.
                            dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                        }
                        // "FF" is the starting value, so a relay item that matches no case is
                        // stored the same way as "None".
                        var Relay = "FF";
                        // Relay
                        switch (cmbrelay.SelectedItem.ToString())
                        {
                            case "None":
                                Relay = "FF";
                                break;

                            case "1 ON":
                                Relay = "01";
                                break;

                            case "1 OFF":
                                Relay = "02";
                                break;

                            case "2 ON":
                                Relay = "03";
                                break;

                            case "2 OFF":
                                Relay = "04";
                                break;

                            case "1 ON 2 OFF":
                                Relay = "05";
                                break;

                            case "1 OFF 2 ON":
                                Relay = "06";
                                break;

                            case "ALL ON":
                                Relay = "07";
                                break;

                            case "ALL OFF":
                                Relay = "08";
                                break;
                        }
                        // The relay code lands in column 8 of the selected row only. ToUpper has
                        // no effect on the fixed codes above but keeps the stored form upper-case.
                        dataGridView1.Rows[SelectTile].Cells[8].Value = Relay.ToUpper();
                        //all rows to slave mOde 01
                        for (int rowall = 1; rowall < 64; rowall++)
                        {
                            // Column 9 is set to "01" on rows 1–63 on every save, so a value
                            // entered by hand in that column for any of those rows is replaced.
                            dataGridView1.Rows[rowall].Cells[9].Value = "01";
                        }
                        // Illii Info ---for Edit screen
                        string kk = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                        // Column 110 gets "FF" only for Keybtn index 0. Every other index,
                        // including -1 when nothing is selected, gives "01".
                        dataGridView1.Rows[SelectTile].Cells[110].Value = kk.ToUpper();
                        // Columns 112, 113 and 114 of the selected row are reset to "00" on every
                        // save, whatever they held before.
                        string keylight = "00";
                        string backlight = "00";
                        string onbacklight = "00";
                        dataGridView1.Rows[SelectTile].Cells[112].Value = keylight.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[113].Value = backlight.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[114].Value = onbacklight.ToUpper();
                        // Illii Info ---for Edit screen +++++++++++++++++++++++++
                        string brightness = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
                        // Empty text gives "FF". Any other text is read as a decimal integer and
                        // turned into lowercase hex without padding before addzero: "10" becomes
                        // "a" and "255" becomes "ff". Upper-casing happens only when the value is
                        // stored. Values above 255 give three or more digits ("300" gives "12c"),
                        // and a negative value gives eight ("-1" gives "ffffffff"). Non-numeric
                        // text shows the format message and ends the save.
                        string keylightR, keylightG, keylightB, keylightI;
                        // The four colour conversions share one try block. If any of them fails,
                        // the method returns after the message. The tile caption and columns 7–10
                        // and 110–114 written above are already changed, while no file is saved.
                        try
                        {
                            keylightR = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                            keylightG = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
                            keylightB = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                            keylightI = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
                        }
                        catch
                        {
                            MessageBox.Show("輸入字串格式錯誤");
                            return;
                        }
                        // The buzzer lookup matches comboBox1.Text, so typed text counts too. Text
                        // matching no case keeps "00", and "None" gives "FF", so "None" and an
                        // unmatched entry are stored differently.
                        string buzr = "00";
                        switch (comboBox1.Text)
                        {
                            case "None":
                                buzr = "FF";
                                break;

                            case "1S":
                                buzr = "01";
                                break;

                            case "2S":
                                buzr = "02";
                                break;

                            case "3S":
                                buzr = "03";
                                break;
                        }
                        // The buzzer code is copied to buzrt and written from that copy into
                        // column 106.
                        string buzrt = buzr;
                        // When checkBox4 is checked and metroLabel15 reads "0s", column 96 is
                        // forced to "00". Otherwise column 96 holds the brightness passed through
                        // addzero, and a track-bar value of 0 gives "FF".
                        if (checkBox4.Checked && metroLabel15.Text == "0s")
                        {
                            dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                        }
                        else
                        {
                            dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(brightness.ToUpper());
                        }
                        // Column 106 takes the buzzer code and column 99 the red value. Green,
                        // blue and the fourth value are written only at the end, after all three
                        // codes have been accepted.
                        dataGridView1.Rows[SelectTile].Cells[106].Value = buzrt.ToUpper();
                        dataGridView1.Rows[SelectTile].Cells[99].Value = keylightR.ToUpper();
                        // Illii Info ---for Edit screen +++++++++++++++++++++++++
                        string data0 = metroTextBox1.Text;
                        int data0Len = data0.Length;
                        int strlen = metroTextBox1.Text.Length;
                        string[] dateArry1 = new string[] { };
                        // A send code shorter than two characters stores "FF" in column 13. This
                        // branch sets TXTID to "0", so near the end column 12 is recomputed as
                        // "FF".
                        if (metroTextBox1.Text.Length < 2)
                        {
                            TXTID.Text = "0";
                            dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                        }
                        else if (metroTextBox1.Text.Length == 2)
                        {
                            // An exactly two-character code counts as one piece. Column 12 gets
                            // "01" and column 13 gets the text upper-cased through addzero, so
                            // "ab" is stored from "AB". The text itself is not checked to be hex
                            // here.
                            TXTID.Text = "1";
                            dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                            string data0val = metroTextBox1.Text.ToUpper();
                            dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(data0val);
                        }
                        else
                        {
                            try
                            {
                                // Longer codes are split at dashes and empty pieces are dropped,
                                // so "01--02" gives the two pieces "01" and "02".
                                dateArry1 = data0.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

                                int arylen1 = dateArry1.Length;
                                // Reading piece 1 requires at least two pieces. A longer code
                                // without a dash, such as "ABC", throws here and goes to the catch
                                // block, which shows the format message and returns.
                                string databits = dateArry1[1].ToUpper();
                                // TXTID keeps the piece count as decimal text. Near the end of the
                                // method it becomes column 12 and is also stored raw in column
                                // 116.
                                TXTID.Text = dateArry1.Length.ToString();
                                // Piece i goes to column 13+i, so pieces 0 to 46 fill columns 13
                                // to 59. "01-A-FF" writes columns 13, 14 and 15. Pieces past 46
                                // are counted in TXTID but not stored. Columns past the last piece
                                // keep whatever an earlier, longer code left there.
                                for (int i = 0; i <= arylen1 - 1; i++)
                                {
                                    if (i == 0)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 1)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 2)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 3)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 4)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 5)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 6)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 7)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 8)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 9)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 10)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 11)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 12)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 13)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 14)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 15)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 16)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 17)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 18)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 19)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 20)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 21)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 22)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 23)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 24)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 25)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 26)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 27)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 28)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 29)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 30)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 31)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 32)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 33)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 34)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 35)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 36)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 37)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 38)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 39)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 40)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 41)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 42)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 43)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 44)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 45)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(dateArry1[i].ToUpper());
                                    }

                                    if (i == 46)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(dateArry1[i].ToUpper());
                                    }
                                }
                            }
                            catch
                            {
                                // This message-and-return path leaves the caption and the columns
                                // written so far changed, and no dialog opens.
                                MessageBox.Show("輸入字串格式錯誤");
                                return;
                            }
                        }
                        string data1 = metroTextBox7.Text;
                        // The receive code in metroTextBox7 is split the same way. Empty text
                        // gives zero pieces, and the count 0 later becomes "FF" in column 60.
                        string[] dateArry = data1.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                        // More than 15 pieces is rejected. The message is shown, focus moves to
                        // RXTID, and nothing after this point runs, including the later columns
                        // and both dialogs.
                        if (dateArry.Length > 15)
                        {
                            label1.Text = "輸入字串最大為15 BYTES";
                            RXTID.Focus();
                        }
                        else
                        {
                            int arylen = dateArry.Length;

                            // RXTID takes the count of receive pieces and feeds columns 60 and 117
                            // later.
                            RXTID.Text = dateArry.Length.ToString();
                            try
                            {
                                // Piece i goes to column 61+i, so the at most 15 pieces fill
                                // columns 61 to 75. Unused columns keep their earlier contents.
                                for (int i = 0; i <= arylen - 1; i++)
                                {
                                    if (i == 0)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 1)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 2)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 3)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 4)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 5)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 6)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 7)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 8)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 9)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 10)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 11)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 12)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 13)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(dateArry[i].ToUpper());
                                    }

                                    if (i == 14)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(dateArry[i].ToUpper());
                                    }
                                }
                                // Icon info

                                if (metroTextBox5.Text != "")
                                {
                                    // Column 119 holds the label text when there is one. Otherwise
                                    // it holds "OK" when a send code exists. When both boxes are
                                    // empty the column keeps its previous value.
                                    dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                                }
                                else
                                {
                                    if (metroTextBox1.Text != "")
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                                    }
                                }
                                // Tile captions 1–42 are rebuilt by strparser from the tile
                                // number. For those tiles this replaces the caption set by the
                                // switch above, while tiles 61–69 keep the switch's caption.
                                metroTile1.Text = strparser(1);
                                metroTile2.Text = strparser(2);
                                metroTile3.Text = strparser(3);
                                metroTile4.Text = strparser(4);
                                metroTile5.Text = strparser(5);
                                metroTile6.Text = strparser(6);
                                metroTile7.Text = strparser(7);
                                metroTile8.Text = strparser(8);
                                metroTile9.Text = strparser(9);
                                metroTile10.Text = strparser(10);
                                metroTile11.Text = strparser(11);
                                metroTile12.Text = strparser(12);
                                metroTile13.Text = strparser(13);
                                metroTile14.Text = strparser(14);
                                metroTile15.Text = strparser(15);
                                metroTile16.Text = strparser(16);
                                metroTile17.Text = strparser(17);
                                metroTile18.Text = strparser(18);
                                metroTile19.Text = strparser(19);
                                metroTile20.Text = strparser(20);
                                metroTile21.Text = strparser(21);
                                metroTile22.Text = strparser(22);
                                metroTile23.Text = strparser(23);
                                metroTile24.Text = strparser(24);
                                metroTile25.Text = strparser(25);
                                metroTile26.Text = strparser(26);
                                metroTile27.Text = strparser(27);
                                metroTile28.Text = strparser(28);
                                metroTile29.Text = strparser(29);
                                metroTile30.Text = strparser(30);
                                metroTile31.Text = strparser(31);
                                metroTile32.Text = strparser(32);
                                metroTile33.Text = strparser(33);
                                metroTile34.Text = strparser(34);
                                metroTile35.Text = strparser(35);
                                metroTile36.Text = strparser(36);
                                metroTile37.Text = strparser(37);
                                metroTile38.Text = strparser(38);
                                metroTile39.Text = strparser(39);
                                metroTile40.Text = strparser(40);
                                metroTile41.Text = strparser(41);
                                metroTile42.Text = strparser(42);
                            }
                            catch
                            {
                                // An exception in this block returns without any message.
                                // Everything written so far stays in the grid, and neither dialog
                                // opens.
                                return;
                            }
                            // Dis
                            string data2 = metroTextBox8.Text;
                            // The third code in metroTextBox8 uses the same dash splitting, and
                            // its count goes to RXTID2.
                            string[] dateArry2 = data2.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            // The same limit of 15 pieces applies. On rejection the message is
                            // shown, focus moves to RXTID2, and the remaining columns and both
                            // dialogs are skipped.
                            if (dateArry2.Length > 15)
                            {
                                label1.Text = "輸入字串最大為15 BYTES";
                                RXTID2.Focus();
                            }
                            else
                            {
                                int arylen2 = dateArry2.Length;

                                RXTID2.Text = dateArry2.Length.ToString();
                                try
                                {
                                    // Piece i goes to column 79+i, starting at column 79.
                                    for (int i = 0; i <= arylen2 - 1; i++)
                                    {
                                        if (i == 0)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 1)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 2)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 3)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 4)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 5)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 6)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 7)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 8)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 9)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 10)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 11)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 12)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 13)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 14)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(dateArry2[i].ToUpper());
                                        }

                                        if (i == 15)
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(dateArry2[i].ToUpper());
                                        }
                                    }

                                    // icon info
                                    if (metroTextBox5.Text != "")
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[119].Value = metroTextBox5.Text;
                                    }
                                    else
                                    {
                                        if (metroTextBox1.Text != "")
                                        {
                                            dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                                        }
                                    }
                                    // Column 120 stores the track-bar value as decimal text when
                                    // checkBox4 is checked, otherwise "0". Column 96 holds the hex
                                    // brightness separately.
                                    if (checkBox4.Checked)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                                    }
                                    else
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                                    }
                                    // Column 121 records metroCheckBox1 as "1" or "0".
                                    if (metroCheckBox1.Checked)
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                                    }
                                    else
                                    {
                                        dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                                    }

                                    // The model and layout name is written to row 1, column 115,
                                    // whatever tile is selected. Index 0 gives "88" and index 1
                                    // gives "98". Any index other than 0 to 3 leaves the cell
                                    // unchanged.
                                    if (metroComboBox1.SelectedIndex == 0)
                                    {
                                        dataGridView1.Rows[1].Cells[115].Value = "88";
                                    }
                                    if (metroComboBox1.SelectedIndex == 1)
                                    {
                                        dataGridView1.Rows[1].Cells[115].Value = "98";
                                    }
                                    if (metroComboBox1.SelectedIndex == 2)
                                    {
                                        // For index 2 the name joins the "112_" prefix with the
                                        // layout picked in metroComboBox2, so index 3 gives
                                        // "112_2x2". A layout index outside 0–7 leaves the cell
                                        // unchanged.
                                        if (metroComboBox2.SelectedIndex == 0)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "112_1x1";
                                        }
                                        if (metroComboBox2.SelectedIndex == 1)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "112_1x2";
                                        }
                                        if (metroComboBox2.SelectedIndex == 2)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "112_1x3";
                                        }
                                        if (metroComboBox2.SelectedIndex == 3)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "112_2x2";
                                        }
                                        if (metroComboBox2.SelectedIndex == 4)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "112_2x3";
                                        }
                                        if (metroComboBox2.SelectedIndex == 5)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "112_2x4";
                                        }
                                        if (metroComboBox2.SelectedIndex == 6)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "112_3x3";
                                        }
                                        if (metroComboBox2.SelectedIndex == 7)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "112_3x4";
                                        }
                                    }
                                    if (metroComboBox1.SelectedIndex == 3)
                                    {
                                        // Index 3 uses the same eight layouts with the "812_"
                                        // prefix, so layout index 7 gives "812_3x4".
                                        if (metroComboBox2.SelectedIndex == 0)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "812_1x1";
                                        }
                                        if (metroComboBox2.SelectedIndex == 1)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "812_1x2";
                                        }
                                        if (metroComboBox2.SelectedIndex == 2)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "812_1x3";
                                        }
                                        if (metroComboBox2.SelectedIndex == 3)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "812_2x2";
                                        }
                                        if (metroComboBox2.SelectedIndex == 4)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "812_2x3";
                                        }
                                        if (metroComboBox2.SelectedIndex == 5)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "812_2x4";
                                        }
                                        if (metroComboBox2.SelectedIndex == 6)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "812_3x3";
                                        }
                                        if (metroComboBox2.SelectedIndex == 7)
                                        {
                                            dataGridView1.Rows[1].Cells[115].Value = "812_3x4";
                                        }
                                    }
                                    // The three counts are copied as text before they are
                                    // converted, so the raw decimal forms can be stored in columns
                                    // 116–118.
                                    string Txt1 = TXTID.Text;
                                    string Txt2 = RXTID.Text;
                                    string Txt3 = RXTID2.Text;
                                    // A count of "0" is stored as "FF". Any other count is parsed
                                    // as an integer, passed through transsixteen, upper-cased and
                                    // then through addzero. This recomputes column 12 even when
                                    // the two-character branch set it to "01". A count that fails
                                    // to parse goes to the catch block below.
                                    dataGridView1.Rows[SelectTile].Cells[12].Value = (TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper()));
                                    dataGridView1.Rows[SelectTile].Cells[60].Value = (RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper()));
                                    dataGridView1.Rows[SelectTile].Cells[78].Value = (RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper()));
                                    // The raw decimal counts go to columns 116, 117 and 118, so
                                    // three send pieces store "3" in column 116.
                                    dataGridView1.Rows[SelectTile].Cells[116].Value = Txt1.ToUpper();
                                    dataGridView1.Rows[SelectTile].Cells[117].Value = Txt2.ToUpper();
                                    dataGridView1.Rows[SelectTile].Cells[118].Value = Txt3.ToUpper();
                                    // Green, blue and the fourth value are written only here. If a
                                    // code was rejected earlier, column 99 holds the new red value
                                    // while columns 77, 95 and 97 keep their old values.
                                    dataGridView1.Rows[SelectTile].Cells[77].Value = keylightG.ToUpper();
                                    dataGridView1.Rows[SelectTile].Cells[95].Value = keylightB.ToUpper();
                                    dataGridView1.Rows[SelectTile].Cells[97].Value = keylightI.ToUpper();
                                }
                                catch
                                {
                                    // As with the previous block, this catch returns silently with
                                    // the partial row left in the grid.
                                    return;
                                }
                                // The save dialog starts at the current FileName. WriteFile runs
                                // only when the dialog returns OK, and the completion text only
                                // when it wrote the file.
                                saveFileDialog1.FileName = FileName;
                                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                                {
                                    // WriteFile receives the chosen path and returns a bool. The
                                    // completion text appears only on true. On false, label1 keeps
                                    // the text it had, which on this path is empty.
                                    if (WriteFile(saveFileDialog1.FileName))
                                        label1.Text = "存檔完成";
                                }
                                // An open dialog follows every save that reaches this point. Row
                                // headers are renumbered only when a file is chosen.
                                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                                {
                                    // Row headers are numbered from 1, so row 0 shows "1". Each
                                    // header cell is read, given its number and assigned back to
                                    // its row.
                                    for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                    {
                                        DataGridViewRowHeaderCell rowHeaderCell1 = dataGridView1.Rows[i].HeaderCell;
                                        rowHeaderCell1.Value = (i + 1).ToString();
                                        dataGridView1.Rows[i].HeaderCell = rowHeaderCell1;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The No answer skips every grid write and the save, and goes straight to the
                    // open dialog. As in the other branches, choosing a file renumbers the row
                    // headers.
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        for (var i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            DataGridViewRowHeaderCell rowHeaderCell1 = dataGridView1.Rows[i].HeaderCell;
                            rowHeaderCell1.Value = (i + 1).ToString();
                            dataGridView1.Rows[i].HeaderCell = rowHeaderCell1;
                        }
                    }
                }
            }
            else
            {
                // label2 shows "other" when this branch runs, that is, when savestatus is anything
                // but "1".
                label2.Text = "other";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Only this branch stores the chosen path in FileName, which the save dialog
                    // uses as its starting name.
                    FileName = openFileDialog1.FileName;

                    // The same 1-based header numbering as the other two branches runs after a
                    // file is chosen here.
                    for (var i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRowHeaderCell rowHeaderCell1 = dataGridView1.Rows[i].HeaderCell;
                        rowHeaderCell1.Value = (i + 1).ToString();
                        dataGridView1.Rows[i].HeaderCell = rowHeaderCell1;
                    }
                }
            }
        }
    }
}
