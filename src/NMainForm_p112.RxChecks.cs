/*
 * Checks the two receive fields, metroTextBox7 and metroTextBox8, each time one is clicked. Each
 * handler first tests every character against letters and locks the other two input fields on a
 * bad one. It then splits the text on dashes, shows the segment count in its own count label
 * (RXTID or RXTID2), and picks one segment according to the text's total length. Both handlers
 * write messages to the shared newlblone and lblT1status labels and toggle each other's Enabled
 * flag, so whichever handler ran last decides which fields are usable. The metroTextBox5 and
 * combo-box handlers have empty bodies.
 */
namespace TALBETO
{
    using System;
    using System.IO.Ports;
    using System.Net.Sockets;
    using System.Windows.Forms;

    public partial class NMainForm_p112 : MetroFramework.Forms.MetroForm
    {
        private void metroTextBox7_Click(object sender, EventArgs e)
        {
            // Holds one character at a time as a string so that IndexOfAny can test it against the
            // letters array.
            string text = "";
            char[] chArray = this.metroTextBox7.Text.ToCharArray();
            if (chArray.Length != 0)
            {
                for (int i = 0; i < chArray.Length; i++)
                {
                    text = chArray[i].ToString();
                    // Each character is tested against letters. At the first one not found, an
                    // error shows, the other two fields are locked and the check stops. Otherwise
                    // the message is cleared and both fields are unlocked.
                    if (text.IndexOfAny(this.letters) < 0)
                    {
                        this.newlblone.Text = "RX輸入錯誤字元";
                        this.metroTextBox1.Enabled = false;
                        this.metroTextBox8.Enabled = false;
                        break;
                    }
                    else
                    {
                        this.newlblone.Text = "";
                        this.metroTextBox1.Enabled = true;
                        this.metroTextBox8.Enabled = true;
                    }
                }
            }
            else
            {
                // An empty field clears the message but leaves the Enabled flags as an earlier
                // call set them.
                this.newlblone.Text = "";
            }
            // This step runs whatever the character check found, so a field that failed that check
            // is still split and counted. Only the overflow and format messages below replace the
            // character error text.
            if (this.metroTextBox7.Text.Length > 2)
            {
                string[] strArray = new string[0];
                string s = this.metroTextBox7.Text;
                try
                {
                    char[] separator = new char[] { '-' };
                    // RemoveEmptyEntries drops the blanks that doubled or edge dashes would
                    // create. For example, "A--B" gives two segments, not three, so the count
                    // shown is the number of non-empty pieces.
                    strArray = s.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    int num3 = strArray.Length;
                    string str2 = "";
                    // RXTID is only updated for texts longer than two characters; a shorter text
                    // leaves the previous count in place.
                    this.RXTID.Text = num3.ToString();
                    // 0x30 is 48, so a text of 48 or more characters skips segment selection and
                    // reports the byte-limit message instead.
                    if (s.Length < 0x30)
                    {
                        // Lengths are grouped in threes, matching two-character segments joined by
                        // dashes, where 3n+2 characters hold n+1 segments. The last segment is at
                        // index n. For example, "12-34" has length 5, so it hits the first group
                        // and takes strArray[1] = "34". "12-34-56" has length 8 and takes
                        // strArray[2] = "56". A length outside every group, such as 3 or 4,
                        // selects nothing.
                        switch (s.Length)
                        {
                            case 5:
                            case 6:
                            case 7:
                                // If the text holds fewer segments than this index assumes, for
                                // example five characters with no dash, the indexing throws and
                                // control passes to the catch block.
                                str2 = strArray[1];
                                break;

                            case 8:
                            case 9:
                            case 10:
                                str2 = strArray[2];
                                break;

                            case 11:
                            case 12:
                            case 13:
                                str2 = strArray[3];
                                break;

                            case 14:
                            case 15:
                            case 0x10:
                                str2 = strArray[4];
                                break;

                            case 0x11:
                            case 0x12:
                            case 0x13:
                                str2 = strArray[5];
                                break;

                            case 20:
                            case 0x15:
                            case 0x16:
                                str2 = strArray[6];
                                break;

                            case 0x17:
                            case 0x18:
                            case 0x19:
                                str2 = strArray[7];
                                break;

                            case 0x1a:
                            case 0x1b:
                            case 0x1c:
                                str2 = strArray[8];
                                break;

                            case 0x1d:
                            case 30:
                            case 0x1f:
                                str2 = strArray[9];
                                break;

                            case 0x20:
                            case 0x21:
                            case 0x22:
                                str2 = strArray[10];
                                break;

                            case 0x23:
                            case 0x24:
                            case 0x25:
                                str2 = strArray[11];
                                break;

                            case 0x26:
                            case 0x27:
                            case 40:
                                str2 = strArray[12];
                                break;

                            case 0x29:
                            case 0x2a:
                            case 0x2b:
                                str2 = strArray[13];
                                break;

                            case 0x2c:
                            case 0x2d:
                            case 0x2e:
                                str2 = strArray[14];
                                break;

                            case 0x2f:
                            case 0x30:
                            case 0x31:
                                str2 = strArray[15];
                                break;
                        }
                    }
                    else
                    {
                        // Only the message changes here; the Enabled flags keep whatever the
                        // character check set.
                        this.newlblone.Text = "超過byte限制";
                    }
                }
                catch
                {
                    // Any exception from splitting or indexing lands here. The other two receive
                    // fields are locked and stay locked until a later call finds only valid
                    // characters.
                    this.newlblone.Text = "輸入字串格式錯誤";
                    this.metroTextBox1.Enabled = false;
                    this.metroTextBox8.Enabled = false;
                }
            }
            else
            {
                // A text of two characters or fewer shows lblT1status with empty text. This label
                // is shared with the metroTextBox8 handler, so either handler can reset it.
                this.lblT1status.Visible = true;
                this.lblT1status.Text = "";
            }
        }

        private void metroTextBox8_Click(object sender, EventArgs e)
        {
            // Same flow as the metroTextBox7 handler, with its roles turned around: this field is
            // the one checked, and metroTextBox7 and metroTextBox1 are the fields locked or
            // unlocked.
            string text = "";
            char[] chArray = this.metroTextBox8.Text.ToCharArray();
            if (chArray.Length != 0)
            {
                for (int i = 0; i < chArray.Length; i++)
                {
                    text = chArray[i].ToString();
                    // As in the other handler, each valid character clears the message and unlocks
                    // both other fields. The loop breaks at the first character not in letters, so
                    // the error text and the locked state remain.
                    if (text.IndexOfAny(this.letters) < 0)
                    {
                        // The error text names this field, which tells the user apart from the
                        // metroTextBox7 error.
                        this.newlblone.Text = "RX2輸入錯誤字元";
                        this.metroTextBox7.Enabled = false;
                        this.metroTextBox1.Enabled = false;
                        break;
                    }
                    else
                    {
                        this.newlblone.Text = "";
                        this.metroTextBox7.Enabled = true;
                        this.metroTextBox1.Enabled = true;
                    }
                }
            }
            else
            {
                this.newlblone.Text = "";
            }
            // The length branch runs even after a failed character check, so only an overflow or
            // format error message overwrites the character error set above.
            if (this.metroTextBox8.Text.Length > 2)
            {
                string[] strArray = new string[0];
                string s = this.metroTextBox8.Text;
                try
                {
                    char[] separator = new char[] { '-' };
                    strArray = s.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    int num3 = strArray.Length;
                    string str2 = "";
                    // Writes to RXTID2, this field's own count label, so the two counts stay
                    // separate.
                    this.RXTID2.Text = num3.ToString();
                    // The same 48-character bound and the same length-to-segment grouping as the
                    // metroTextBox7 handler.
                    if (s.Length < 0x30)
                    {
                        switch (s.Length)
                        {
                            case 5:
                            case 6:
                            case 7:
                                str2 = strArray[1];
                                break;

                            case 8:
                            case 9:
                            case 10:
                                str2 = strArray[2];
                                break;

                            case 11:
                            case 12:
                            case 13:
                                str2 = strArray[3];
                                break;

                            case 14:
                            case 15:
                            case 0x10:
                                str2 = strArray[4];
                                break;

                            case 0x11:
                            case 0x12:
                            case 0x13:
                                str2 = strArray[5];
                                break;

                            case 20:
                            case 0x15:
                            case 0x16:
                                str2 = strArray[6];
                                break;

                            case 0x17:
                            case 0x18:
                            case 0x19:
                                str2 = strArray[7];
                                break;

                            case 0x1a:
                            case 0x1b:
                            case 0x1c:
                                str2 = strArray[8];
                                break;

                            case 0x1d:
                            case 30:
                            case 0x1f:
                                str2 = strArray[9];
                                break;

                            case 0x20:
                            case 0x21:
                            case 0x22:
                                str2 = strArray[10];
                                break;

                            case 0x23:
                            case 0x24:
                            case 0x25:
                                str2 = strArray[11];
                                break;

                            case 0x26:
                            case 0x27:
                            case 40:
                                str2 = strArray[12];
                                break;

                            case 0x29:
                            case 0x2a:
                            case 0x2b:
                                str2 = strArray[13];
                                break;

                            case 0x2c:
                            case 0x2d:
                            case 0x2e:
                                str2 = strArray[14];
                                break;

                            case 0x2f:
                            case 0x30:
                            case 0x31:
                                str2 = strArray[15];
                                break;
                        }
                    }
                    else
                    {
                        // The message changes, but the Enabled flags keep what the character check
                        // set.
                        this.newlblone.Text = "超過byte限制";
                    }
                }
                catch
                {
                    // This field itself stays enabled so the user can correct it; only the other
                    // two fields are locked. They stay locked until a later call finds only valid
                    // characters.
                    this.newlblone.Text = "輸入字串格式錯誤";
                    this.metroTextBox1.Enabled = false;
                    this.metroTextBox7.Enabled = false;
                }
            }
            else
            {
                // Writes to the same lblT1status label as the metroTextBox7 handler, so either
                // field's short text resets it.
                this.lblT1status.Visible = true;
                this.lblT1status.Text = "";
            }
        }

        private void metroTextBox5_Click(object sender, EventArgs e)
        {
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
