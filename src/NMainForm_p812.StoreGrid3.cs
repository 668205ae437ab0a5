/*
 * Copies the settings entered on the form for the selected tile into row SelectTile of
 * dataGridView3. The grid works as a table indexed by tile number, with each setting stored as
 * short upper-case code text (such as FF, 01 or 00) in a fixed column. The single method
 * data1todata3 reads combo boxes, check boxes, a track bar and three dash-separated text boxes,
 * turns each choice into a code, and writes it to its column. A few form-wide values go to every
 * row from 1 to 63 or only to row 1. SelectTile must be set before the call, and the grid needs at
 * least 64 rows.
 */
using System;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using System.IO.Ports;

using MetroFramework.Controls;
using Microsoft.Win32;
using System.Linq;

using MetroFramework.Drawing;
using System.Net.Sockets;

using Newtonsoft.Json;


namespace TALBETO
{
    public partial class NMainForm_p812 : MetroForm
    {
        /// <summary>
        /// Runs in fixed stages, and the early exits decide how much of a row is saved. A malformed
        /// metroTextBox1 string returns after the serial, relay, key and timing columns are
        /// written. A metroTextBox7 string with more than 15 tokens stops before metroTextBox8 is
        /// read. An exception in either later try block ends the method silently. Nothing already
        /// written to the grid is rolled back in these cases, so a partial save leaves a row that
        /// mixes new and old values.
        /// </summary>
        private void data1todata3()
        {
            // label1 carries this method's error prompts, so it is cleared first. Otherwise a
            // message from an earlier failed save would stay visible after a good one.
            this.label1.Text = "";
            // Gives the caption a default. When metroTextBox1 holds a command but metroTextBox5 is
            // empty, metroTextBox5 becomes OK. The tile caption built below and column 119 then
            // show OK rather than a bare number and dash such as 5-.
            if (this.metroTextBox5.Text == "" && this.metroTextBox1.Text != "")
            {
                this.metroTextBox5.Text = "OK";
            }
            this.label1.Text = "";
            // A SelectTile of 0 means no tile is chosen. The prompt asks the user to pick a button
            // before saving. Row 0 is never written, because all the remaining work sits in the
            // else branch.
            if (this.SelectTile == 0)
            {
                this.label1.Text = "請選取按鈕後再儲存";
            }
            else
            {
                // Gives the chosen tile a provisional caption made of its number, a dash and the
                // metroTextBox5 text. For SelectTile 7 and the text OK, the caption is 7-OK. Only
                // 1 to 42 and 61 to 69 have a case. Another value such as 50 changes no caption,
                // but its grid row is still written below. For tiles 1 to 42, this caption is
                // replaced later by strparser when that block is reached. Tiles 61 to 69 keep the
                // caption set here.
                switch (this.SelectTile)
                {
                    case 1:
                        {
                            // string.Concat boxes SelectTile as an object and formats it as
                            // decimal text, so tile 12 yields 12 followed by the dash and the
                            // caption text.
                            this.metroTile1.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 2:
                        {
                            this.metroTile2.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 3:
                        {
                            this.metroTile3.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 4:
                        {
                            this.metroTile4.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 5:
                        {
                            this.metroTile5.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 6:
                        {
                            this.metroTile6.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 7:
                        {
                            this.metroTile7.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 8:
                        {
                            this.metroTile8.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 9:
                        {
                            this.metroTile9.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 10:
                        {
                            this.metroTile10.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 11:
                        {
                            this.metroTile11.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 12:
                        {
                            this.metroTile12.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 13:
                        {
                            this.metroTile13.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 14:
                        {
                            this.metroTile14.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 15:
                        {
                            this.metroTile15.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 16:
                        {
                            this.metroTile16.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 17:
                        {
                            this.metroTile17.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 18:
                        {
                            this.metroTile18.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 19:
                        {
                            this.metroTile19.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 20:
                        {
                            this.metroTile20.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 21:
                        {
                            this.metroTile21.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 22:
                        {
                            this.metroTile22.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 23:
                        {
                            this.metroTile23.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 24:
                        {
                            this.metroTile24.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 25:
                        {
                            this.metroTile25.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 26:
                        {
                            this.metroTile26.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 27:
                        {
                            this.metroTile27.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 28:
                        {
                            this.metroTile28.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 29:
                        {
                            this.metroTile29.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 30:
                        {
                            this.metroTile30.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 31:
                        {
                            this.metroTile31.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 32:
                        {
                            this.metroTile32.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 33:
                        {
                            this.metroTile33.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 34:
                        {
                            this.metroTile34.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 35:
                        {
                            this.metroTile35.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 36:
                        {
                            this.metroTile36.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 37:
                        {
                            this.metroTile37.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 38:
                        {
                            this.metroTile38.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 39:
                        {
                            this.metroTile39.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 40:
                        {
                            this.metroTile40.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 41:
                        {
                            this.metroTile41.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 42:
                        {
                            this.metroTile42.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    // The numbering jumps from 42 to 61: tiles 43 to 60 have no case. The
                    // strparser refresh further down covers only 1 to 42, so this switch is the
                    // only place that sets the caption of tiles 61 to 69.
                    case 61:
                        {
                            this.metroTile61.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 62:
                        {
                            this.metroTile62.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 63:
                        {
                            this.metroTile63.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 64:
                        {
                            this.metroTile64.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 65:
                        {
                            this.metroTile65.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 66:
                        {
                            this.metroTile66.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 67:
                        {
                            this.metroTile67.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 68:
                        {
                            this.metroTile68.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                    case 69:
                        {
                            this.metroTile69.Text = string.Concat(new object[]
                            {
                                this.SelectTile,
                                "-",
                                this.metroTextBox5.Text
                            });
                            break;
                        }
                }

                // The next four blocks turn the serial settings into bit fields. Baud rate becomes
                // a 4-bit code, stop bits one bit, data bits one bit, and parity two bits. An item
                // outside the listed texts leaves its field as an empty string, so the joined
                // binary string comes out shorter than 8 characters.
                string byte2 = "";
                // The baud combo needs a selected item, since ToString is called on SelectedItem
                // directly. The null test below checks the resulting text.
                string text = this.SelBaudrate.SelectedItem.ToString();
                if (text != null)
                {
                    // Each negated test removes one baud rate, and the else branch of the first
                    // test that matches sets the code. For example, 9600 passes the first five
                    // negated tests, fails the sixth and lands on 0101. The codes climb from 0000
                    // for 1200 to 1000 for 38400 in the order the rates are tested. Any other
                    // text, such as 57600, leaves byte2 empty.
                    if (!(text == "1200"))
                    {
                        if (!(text == "1800"))
                        {
                            if (!(text == "2400"))
                            {
                                if (!(text == "4800"))
                                {
                                    if (!(text == "7200"))
                                    {
                                        if (!(text == "9600"))
                                        {
                                            if (!(text == "14400"))
                                            {
                                                if (!(text == "19200"))
                                                {
                                                    if (text == "38400")
                                                    {
                                                        byte2 = "1000";
                                                    }
                                                }
                                                else
                                                {
                                                    byte2 = "0111";
                                                }
                                            }
                                            else
                                            {
                                                byte2 = "0110";
                                            }
                                        }
                                        else
                                        {
                                            byte2 = "0101";
                                        }
                                    }
                                    else
                                    {
                                        byte2 = "0100";
                                    }
                                }
                                else
                                {
                                    byte2 = "0011";
                                }
                            }
                            else
                            {
                                byte2 = "0010";
                            }
                        }
                        else
                        {
                            byte2 = "0001";
                        }
                    }
                    else
                    {
                        byte2 = "0000";
                    }
                }
                string text4 = "";
                // Parity None maps to 00, Odd to 10 and Even to 11. No choice produces 01. Any
                // other text leaves text4 empty.
                string text2 = this.SelsParity.SelectedItem.ToString();
                if (text2 != null)
                {
                    if (!(text2 == "None"))
                    {
                        if (!(text2 == "Odd"))
                        {
                            if (text2 == "Even")
                            {
                                text4 = "11";
                            }
                        }
                        else
                        {
                            text4 = "10";
                        }
                    }
                    else
                    {
                        text4 = "00";
                    }
                }
                string text5 = "";
                // 8 bits gives 0 and 7 bits gives 1. The texts must match exactly, including the
                // space and the word bits. Any other item leaves text5 empty.
                string text3 = this.selDatabits.SelectedItem.ToString();
                if (text3 != null)
                {
                    if (!(text3 == "8 bits"))
                    {
                        if (text3 == "7 bits")
                        {
                            text5 = "1";
                        }
                    }
                    else
                    {
                        text5 = "0";
                    }
                }
                string text6 = "";
                // 1 bit gives 1 and 2 bits gives 0, the reverse of the data-bit flag. So this
                // field is set when only one stop bit is used. Other text leaves text6 empty.
                string text7 = this.SelStop.SelectedItem.ToString();
                if (text7 != null)
                {
                    if (!(text7 == "1 bit"))
                    {
                        if (text7 == "2 bits")
                        {
                            text6 = "0";
                        }
                    }
                    else
                    {
                        text6 = "1";
                    }
                }

                // The fields are joined in the order baud, stop, data, parity, giving 8 characters
                // when every combo matched. For 9600 baud, 1 stop bit, 8 data bits and no parity,
                // this is 0101 + 1 + 0 + 00 = 01011000. That string is passed to
                // BinaryStringToHexString, and its result is stored unchanged.
                string binaryString = byte2 + text6 + text5 + text4;
                string text8 = BinaryStringToHexString(binaryString);
                // The serial setting is form-wide. The same text goes to column 7 of every row
                // from 1 to 63, not just the selected row, so the grid must have at least 64 rows.
                // Row 0 is left alone.
                for (int i = 1; i < 64; i++)
                {
                    this.dataGridView3.Rows[i].Cells[7].Value = text8;
                }
                // checkBox1 becomes a per-tile flag in column 10: 03 when checked and 00
                // otherwise.
                if (this.checkBox1.Checked)
                {
                    this.dataGridView3.Rows[this.SelectTile].Cells[10].Value = "03";
                }
                else
                {
                    this.dataGridView3.Rows[this.SelectTile].Cells[10].Value = "00";
                }

                // The relay choice becomes a one-byte code for column 8. None and any unlisted
                // text give FF. 1 ON through ALL OFF give 01 to 08 in the order they are tested.
                // For example, 1 ON 2 OFF is the sixth test and yields 05.
                string text9 = "FF";
                // text2 is reused here. The parity code it produced was already copied into text4
                // and used in the binary string above.
                text2 = this.cmbrelay.SelectedItem.ToString();
                if (text2 != null)
                {
                    if (!(text2 == "None"))
                    {
                        if (!(text2 == "1 ON"))
                        {
                            if (!(text2 == "1 OFF"))
                            {
                                if (!(text2 == "2 ON"))
                                {
                                    if (!(text2 == "2 OFF"))
                                    {
                                        if (!(text2 == "1 ON 2 OFF"))
                                        {
                                            if (!(text2 == "1 OFF 2 ON"))
                                            {
                                                if (!(text2 == "ALL ON"))
                                                {
                                                    if (text2 == "ALL OFF")
                                                    {
                                                        text9 = "08";
                                                    }
                                                }
                                                else
                                                {
                                                    text9 = "07";
                                                }
                                            }
                                            else
                                            {
                                                text9 = "06";
                                            }
                                        }
                                        else
                                        {
                                            text9 = "05";
                                        }
                                    }
                                    else
                                    {
                                        text9 = "04";
                                    }
                                }
                                else
                                {
                                    text9 = "03";
                                }
                            }
                            else
                            {
                                text9 = "02";
                            }
                        }
                        else
                        {
                            text9 = "01";
                        }
                    }
                    else
                    {
                        text9 = "FF";
                    }
                }
                // ToUpper changes none of these fixed codes but keeps the upper-case form used in
                // the other columns.
                this.dataGridView3.Rows[this.SelectTile].Cells[8].Value = text9.ToUpper();

                // Like column 7, column 9 is set to 01 in every row from 1 to 63 on each save. No
                // control on the form feeds it.
                for (int j = 1; j < 64; j++)
                {
                    this.dataGridView3.Rows[j].Cells[9].Value = "01";
                }
                string text10;
                // Keybtn's first entry stores FF in column 110. Any other index stores 01,
                // including -1 when nothing is selected.
                if (this.Keybtn.SelectedIndex == 0)
                {
                    text10 = "FF";
                }
                else
                {
                    text10 = "01";
                }
                this.dataGridView3.Rows[this.SelectTile].Cells[110].Value = text10.ToUpper();

                // Columns 112 to 114 of the selected row are reset to 00 on every save and take no
                // input from the form.
                string text11 = "00";
                string text12 = "00";
                string text13 = "00";
                this.dataGridView3.Rows[this.SelectTile].Cells[112].Value = text11.ToUpper();
                this.dataGridView3.Rows[this.SelectTile].Cells[113].Value = text12.ToUpper();
                this.dataGridView3.Rows[this.SelectTile].Cells[114].Value = text13.ToUpper();

                string text14;
                // A track bar value of 0 is stored as FF. Any other value goes through
                // transsixteen. The test compares the decimal text with 0, which is the same as
                // comparing the integer with 0.
                if (this.metroTrackBar1.Value.ToString() == "0")
                {
                    text14 = "FF";
                }
                else
                {
                    // transsixteen takes the integer track bar value. Its result is made a string
                    // here, then passed to addzero and upper-cased before it is stored in column
                    // 96.
                    text14 = this.transsixteen(this.metroTrackBar1.Value).ToString();
                }
                string text15;
                // Each of comboBox2 to comboBox5 is read as a decimal integer and converted to
                // base 16 with Convert.ToString. That call gives lower-case digits and no leading
                // zero, so 12 becomes c and 255 becomes ff. The result then goes through addzero
                // and is upper-cased when written. Empty text stores FF. Convert.ToInt32 throws on
                // non-numeric text, and these conversions sit outside the method's try blocks.
                if (this.comboBox2.Text == "")
                {
                    text15 = "FF";
                }
                else
                {
                    // For comboBox2 text 10, Convert.ToInt32 gives 10 and Convert.ToString(10, 16)
                    // gives a. addzero is applied to a, and the value is upper-cased when written
                    // to column 99.
                    text15 = this.addzero(Convert.ToString(Convert.ToInt32(this.comboBox2.Text), 16));
                }
                string text16;
                if (this.comboBox3.Text == "")
                {
                    text16 = "FF";
                }
                else
                {
                    text16 = this.addzero(Convert.ToString(Convert.ToInt32(this.comboBox3.Text), 16));
                }
                string text17;
                if (this.comboBox4.Text == "")
                {
                    text17 = "FF";
                }
                else
                {
                    text17 = this.addzero(Convert.ToString(Convert.ToInt32(this.comboBox4.Text), 16));
                }
                string text18;
                if (this.comboBox5.Text == "")
                {
                    text18 = "FF";
                }
                else
                {
                    text18 = this.addzero(Convert.ToString(Convert.ToInt32(this.comboBox5.Text), 16));
                }
                string text20 = "00";
                // comboBox1 picks a code: None gives FF, and 1S, 2S and 3S give 01, 02 and 03.
                // Text matching no case keeps the default 00. So an empty box stores 00 here, not
                // the FF that empty comboBox2 to comboBox5 store.
                switch (this.comboBox1.Text)
                {
                    case "None":
                        {
                            text20 = "FF";
                            break;
                        }
                    case "1S":
                        {
                            text20 = "01";
                            break;
                        }
                    case "2S":
                        {
                            text20 = "02";
                            break;
                        }
                    case "3S":
                        {
                            text20 = "03";
                            break;
                        }
                }
                string text21 = text20;

                // Column 96 stores 00 when checkBox4 is checked and metroLabel15 reads 0s.
                // Otherwise it stores the track bar code from above, which is FF when the bar is
                // at 0.
                if (this.checkBox4.Checked && this.metroLabel15.Text == "0s")
                {
                    this.dataGridView3.Rows[this.SelectTile].Cells[96].Value = "00";
                }
                else
                {
                    this.dataGridView3.Rows[this.SelectTile].Cells[96].Value = this.addzero(text14.ToUpper());
                }

                // Column 106 takes the comboBox1 code and column 99 the comboBox2 code. comboBox3
                // to comboBox5 are written at the end, and only when both later token strings pass
                // their checks.
                this.dataGridView3.Rows[this.SelectTile].Cells[106].Value = text21.ToUpper();
                this.dataGridView3.Rows[this.SelectTile].Cells[99].Value = text15.ToUpper();
                // text22 and length hold the metroTextBox1 command text. The array sized to that
                // length is replaced at once by an empty array, so array only matters once Split
                // fills it below.
                string text22 = this.metroTextBox1.Text;
                int length = text22.Length;
                string[] array = new string[this.metroTextBox1.Text.Length];
                array = new string[0];
                // Command text shorter than two characters, including empty text, stores FF as the
                // first send byte and a count of 0 in TXTID, and does not touch column 12 here.
                if (this.metroTextBox1.Text.Length < 2)
                {
                    this.TXTID.Text = "0";
                    this.dataGridView3.Rows[this.SelectTile].Cells[13].Value = "FF";
                }
                else
                {
                    // A two-character command is one byte given without dashes. TXTID becomes 1,
                    // and the upper-cased text goes to column 13, so 1a becomes 1A. Column 12 is
                    // set to 01 here and set again near the end from TXTID.
                    if (this.metroTextBox1.Text.Length == 2)
                    {
                        this.TXTID.Text = "1";
                        this.dataGridView3.Rows[this.SelectTile].Cells[12].Value = "01";
                        string text23 = this.metroTextBox1.Text.ToUpper();
                        this.dataGridView3.Rows[this.SelectTile].Cells[13].Value = this.addzero(text23);
                    }
                    else
                    {
                        // Longer text is split on dashes with empty pieces dropped, so 01--02
                        // gives two tokens. Reading array[1] throws when only one token results,
                        // as with ABC or 0102. The catch then shows the format error and returns,
                        // but the serial, relay and timing columns already written stay changed.
                        try
                        {
                            array = text22.Split(new char[]
                            {
                                '-'
                            }, StringSplitOptions.RemoveEmptyEntries);
                            int num = array.Length;
                            string text24 = array[1].ToUpper();
                            // TXTID records how many tokens were found, even beyond the 47 that
                            // have columns. It later drives the counts written to columns 12 and
                            // 116.
                            this.TXTID.Text = array.Length.ToString();
                            // Token k goes to column 13 + k, so tokens 0 to 46 fill columns 13 to
                            // 59. For 01-02-03, columns 13, 14 and 15 get 01, 02 and 03. A 48th or
                            // later token is counted but not stored. Columns past the token count
                            // keep whatever they held before, so a shorter command leaves older
                            // bytes in place.
                            for (int k = 0; k < num; k++)
                            {
                                if (k == 0)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[13].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 1)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[14].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 2)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[15].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 3)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[16].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 4)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[17].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 5)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[18].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 6)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[19].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 7)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[20].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 8)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[21].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 9)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[22].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 10)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[23].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 11)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[24].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 12)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[25].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 13)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[26].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 14)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[27].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 15)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[28].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 16)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[29].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 17)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[30].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 18)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[31].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 19)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[32].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 20)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[33].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 21)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[34].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 22)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[35].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 23)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[36].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 24)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[37].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 25)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[38].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 26)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[39].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 27)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[40].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 28)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[41].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 29)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[42].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 30)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[43].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 31)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[44].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 32)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[45].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 33)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[46].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 34)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[47].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 35)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[48].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 36)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[49].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 37)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[50].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 38)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[51].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 39)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[52].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 40)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[53].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 41)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[54].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 42)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[55].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 43)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[56].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 44)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[57].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 45)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[58].Value = this.addzero(array[k].ToUpper());
                                }
                                if (k == 46)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[59].Value = this.addzero(array[k].ToUpper());
                                }
                            }
                        }
                        catch
                        {
                            // The prompt reports a malformed input string. Returning here skips
                            // metroTextBox7, metroTextBox8, column 119, the caption refresh and
                            // the count columns.
                            MessageBox.Show("輸入字串格式錯誤");
                            return;
                        }
                    }
                }
                // metroTextBox7 is split on dashes the same way, with a limit of 15 tokens. An
                // empty box gives zero tokens, so RXTID becomes 0 and column 60 later gets FF.
                string text25 = this.metroTextBox7.Text;
                string[] array2 = text25.Split(new char[]
                {
                    '-'
                }, StringSplitOptions.RemoveEmptyEntries);
                // More than 15 tokens shows the 15-byte limit in label1 and moves focus to RXTID.
                // Everything after this point is then skipped, including metroTextBox8, the
                // caption refresh and the count columns, because it all lies in the else branch.
                if (array2.Length > 15)
                {
                    this.label1.Text = "輸入字串最大為15 BYTES";
                    this.RXTID.Focus();
                }
                else
                {
                    // num2 is the token count. It is shown in RXTID and bounds the copy loop.
                    int num2 = array2.Length;
                    this.RXTID.Text = array2.Length.ToString();
                    try
                    {
                        // Token l goes to column 61 + l, so at most 15 tokens fill columns 61 to
                        // 75. Each is upper-cased and passed through addzero. Columns past the
                        // token count keep their old values.
                        for (int l = 0; l < num2; l++)
                        {
                            if (l == 0)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[61].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 1)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[62].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 2)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[63].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 3)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[64].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 4)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[65].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 5)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[66].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 6)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[67].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 7)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[68].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 8)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[69].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 9)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[70].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 10)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[71].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 11)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[72].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 12)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[73].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 13)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[74].Value = this.addzero(array2[l].ToUpper());
                            }
                            if (l == 14)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[75].Value = this.addzero(array2[l].ToUpper());
                            }
                        }
                        // Column 119 receives the caption text from metroTextBox5. If that box is
                        // empty and metroTextBox1 has text, it receives OK instead. With both
                        // empty, the column keeps its old value. The same step is repeated after
                        // metroTextBox8 is stored.
                        if (this.metroTextBox5.Text != "")
                        {
                            this.dataGridView3.Rows[this.SelectTile].Cells[119].Value = this.metroTextBox5.Text;
                        }
                        else
                        {
                            if (this.metroTextBox1.Text != "")
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[119].Value = "OK";
                            }
                        }
                        // Captions for tiles 1 to 42 are rebuilt from strparser, replacing the
                        // provisional caption from the switch above. Tiles 61 to 69 are not
                        // refreshed here. An exception anywhere in this try, including from
                        // strparser, goes to the catch below.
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
                        // Returning here, with no message, leaves metroTextBox8, the flag columns,
                        // the row 1 model string and the count columns unwritten.
                        return;
                    }

                    // metroTextBox8 follows the same dash split and 15-token limit as
                    // metroTextBox7. Its count goes to RXTID2 and its tokens to columns starting
                    // at 79.
                    string text29 = this.metroTextBox8.Text;

                    string[] array3 = text29.Split(new char[]
                    {
                        '-'
                    }, StringSplitOptions.RemoveEmptyEntries);

                    // More than 15 tokens shows the limit message in label1 and focuses RXTID2.
                    // The flags, model string and count columns below are then not written.
                    if (array3.Length > 15)
                    {
                        this.label1.Text = "輸入字串最大為15 BYTES";
                        this.RXTID2.Focus();
                    }
                    else
                    {
                        // num3 is the token count. It is shown in RXTID2, bounds the loop, and is
                        // later turned into the column 78 and 118 values.
                        int num3 = array3.Length;
                        this.RXTID2.Text = array3.Length.ToString();

                        // An exception anywhere in this block is caught by an empty catch. A
                        // failure therefore leaves the remaining cells unwritten and shows no
                        // message.
                        try
                        {
                            // Token m goes to column 79 + m. With the 15-token limit above, the
                            // last column used is 93.
                            for (int m = 0; m < num3; m++)
                            {
                                if (m == 0)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[79].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 1)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[80].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 2)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[81].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 3)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[82].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 4)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[83].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 5)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[84].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 6)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[85].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 7)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[86].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 8)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[87].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 9)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[88].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 10)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[89].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 11)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[90].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 12)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[91].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 13)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[92].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 14)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[93].Value = this.addzero(array3[m].ToUpper());
                                }
                                if (m == 15)
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[94].Value = this.addzero(array3[m].ToUpper());
                                }
                            }
                            // Repeats the column 119 step. Neither text box changes in between, so
                            // the stored value is the same.
                            if (this.metroTextBox5.Text != "")
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[119].Value = this.metroTextBox5.Text;
                            }
                            else
                            {
                                if (this.metroTextBox1.Text != "")
                                {
                                    this.dataGridView3.Rows[this.SelectTile].Cells[119].Value = "OK";
                                }
                            }
                            // When checkBox4 is checked, column 120 keeps the raw track bar value
                            // as decimal text, such as 5. Otherwise it stores 0. Column 96 above
                            // holds the converted form.
                            if (this.checkBox4.Checked)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[120].Value = this.metroTrackBar1.Value.ToString();
                            }
                            else
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[120].Value = "0";
                            }
                            // metroCheckBox1 is stored as 1 or 0 in column 121 of the selected
                            // row.
                            if (this.metroCheckBox1.Checked)
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[121].Value = "1";
                            }
                            else
                            {
                                this.dataGridView3.Rows[this.SelectTile].Cells[121].Value = "0";
                            }
                            // The model and layout string is form-wide and is kept only in row 1,
                            // column 115, whichever tile is selected. Index 0 gives 88 and index 1
                            // gives 98. Indexes 2 and 3 join a prefix, 112 or 812, with the
                            // metroComboBox2 layout. Any other index combination leaves the cell
                            // unchanged.
                            if (this.metroComboBox1.SelectedIndex == 0)
                            {
                                this.dataGridView3.Rows[1].Cells[115].Value = "88";
                            }
                            if (this.metroComboBox1.SelectedIndex == 1)
                            {
                                this.dataGridView3.Rows[1].Cells[115].Value = "98";
                            }
                            // Layout indexes 0 to 7 map in order to 1x1, 1x2, 1x3, 2x2, 2x3, 2x4,
                            // 3x3 and 3x4. So prefix index 2 with layout index 4 stores 112_2x3.
                            // The same table is repeated below for the 812 prefix.
                            if (this.metroComboBox1.SelectedIndex == 2)
                            {
                                if (this.metroComboBox2.SelectedIndex == 0)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "112_1x1";
                                }
                                if (this.metroComboBox2.SelectedIndex == 1)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "112_1x2";
                                }
                                if (this.metroComboBox2.SelectedIndex == 2)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "112_1x3";
                                }
                                if (this.metroComboBox2.SelectedIndex == 3)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "112_2x2";
                                }
                                if (this.metroComboBox2.SelectedIndex == 4)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "112_2x3";
                                }
                                if (this.metroComboBox2.SelectedIndex == 5)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "112_2x4";
                                }
                                if (this.metroComboBox2.SelectedIndex == 6)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "112_3x3";
                                }
                                if (this.metroComboBox2.SelectedIndex == 7)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "112_3x4";
                                }
                            }
                            if (this.metroComboBox1.SelectedIndex == 3)
                            {
                                if (this.metroComboBox2.SelectedIndex == 0)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "812_1x1";
                                }
                                if (this.metroComboBox2.SelectedIndex == 1)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "812_1x2";
                                }
                                if (this.metroComboBox2.SelectedIndex == 2)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "812_1x3";
                                }
                                if (this.metroComboBox2.SelectedIndex == 3)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "812_2x2";
                                }
                                if (this.metroComboBox2.SelectedIndex == 4)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "812_2x3";
                                }
                                if (this.metroComboBox2.SelectedIndex == 5)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "812_2x4";
                                }
                                if (this.metroComboBox2.SelectedIndex == 6)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "812_3x3";
                                }
                                if (this.metroComboBox2.SelectedIndex == 7)
                                {
                                    this.dataGridView3.Rows[1].Cells[115].Value = "812_3x4";
                                }
                            }
                            // The three counts are read back from the text boxes filled above. A
                            // count of 0 is stored as FF in its length column: 12, 60 or 78. Any
                            // other count goes through transsixteen, then upper-casing and
                            // addzero. For a three-token command, TXTID is 3 and column 12
                            // receives the converted 3.
                            string text30 = this.TXTID.Text;
                            string text31 = this.RXTID.Text;
                            string text32 = this.RXTID2.Text;
                            // This overwrites the 01 written to column 12 for a two-character
                            // command. It also sets column 12 to FF when the command was shorter
                            // than two characters. Every count text on this path was written from
                            // an integer above, so Convert.ToInt32 receives digits.
                            this.dataGridView3.Rows[this.SelectTile].Cells[12].Value = (this.TXTID.Text == "0" ? "FF" : this.addzero(this.transsixteen(Convert.ToInt32(this.TXTID.Text)).ToUpper()));
                            this.dataGridView3.Rows[this.SelectTile].Cells[60].Value = (this.RXTID.Text == "0" ? "FF" : this.addzero(this.transsixteen(Convert.ToInt32(this.RXTID.Text)).ToUpper()));
                            this.dataGridView3.Rows[this.SelectTile].Cells[78].Value = (this.RXTID2.Text == "0" ? "FF" : this.addzero(this.transsixteen(Convert.ToInt32(this.RXTID2.Text)).ToUpper()));
                            // Columns 116 to 118 keep the same counts as plain decimal text, so 3
                            // stays 3 there. ToUpper does nothing to digits.
                            this.dataGridView3.Rows[this.SelectTile].Cells[116].Value = text30.ToUpper();
                            this.dataGridView3.Rows[this.SelectTile].Cells[117].Value = text31.ToUpper();
                            this.dataGridView3.Rows[this.SelectTile].Cells[118].Value = text32.ToUpper();
                            // The comboBox3, comboBox4 and comboBox5 codes go to columns 77, 95
                            // and 97. Each is FF when its box was empty.
                            this.dataGridView3.Rows[this.SelectTile].Cells[77].Value = text16.ToUpper();
                            this.dataGridView3.Rows[this.SelectTile].Cells[95].Value = text17.ToUpper();
                            this.dataGridView3.Rows[this.SelectTile].Cells[97].Value = text18.ToUpper();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
    }
}
