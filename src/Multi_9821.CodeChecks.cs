/*
 * Checks three text boxes on a MetroFramework form each time one of them is clicked: one TX box
 * (metroTextBox1) and two RX boxes (metroTextBox7 and metroTextBox8). Each click handler first
 * compares every character of its box with the char array field this.letters. Text longer than two
 * characters is then split on hyphens, and the entry count goes to that box's label (TXTID, RXTID
 * or RXTID2). The text is also checked against a length limit: under 144 characters for TX and
 * under 48 for each RX box. All three handlers write to the same labels, newlblone and
 * lblT1status, so the last click decides what those labels show. A bad character or a failed split
 * disables the other two boxes, and a disabled WinForms control receives no clicks, so a box comes
 * back only when another box's handler enables it again.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.DirectoryServices;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Drawing;
using MetroFramework.Controls;
using Newtonsoft.Json;



namespace TALBETO
{
    public partial class Multi_9821 : MetroForm
    {
        /// <summary>
        /// Click handler for the TX list. It checks each character against this.letters, writes
        /// the count of hyphen-separated entries to TXTID, applies a length limit under 144 and
        /// enables or disables the two RX boxes (metroTextBox7 and metroTextBox8). It runs on
        /// click, not on text change, so the labels show the text as it was when the box was
        /// clicked.
        /// </summary>
        private void metroTextBox1_Click(object sender, EventArgs e)
        {
            // letter holds the current character as a one-character string, because IndexOfAny is
            // called on a string. The local array letters hides the field of the same name, so the
            // field with the allowed characters has to be reached as this.letters inside the loop.
            string letter = "";
            char[] letters = metroTextBox1.Text.ToCharArray();
            bool result = false;

            // Empty text skips the scan and clears the shared message. It does not touch
            // metroTextBox7 or metroTextBox8, so they stay enabled or disabled as an earlier click
            // in another box left them.
            if (letters.Length != 0)
            {
                for (int i = 0; i < letters.Length; i++)
                {
                    // Each pass reads one character. The first bad character ends the loop.
                    letter = letters[i].ToString();
                    // IndexOfAny returns -1 when the character is absent, so this branch runs only
                    // when the character is one of this.letters.
                    if (!(letter.IndexOfAny(this.letters) < 0))
                    {
                        // Every good character clears the message and enables both RX boxes. Text
                        // made only of good characters therefore ends with the message empty, and
                        // a bad character later in the same text overrides what the good ones
                        // before it did.
                        newlblone.Text = "";
                        metroTextBox7.Enabled = true;
                        metroTextBox8.Enabled = true;
                    }
                    else
                    {

                        // A bad character disables both RX boxes. They come back only when a
                        // later check in one of the three handlers enables them, or through the
                        // path further down.
                        newlblone.Text = "TX輸入錯誤字元";
                        metroTextBox7.Enabled = false;
                        metroTextBox8.Enabled = false;
                        break;
                    }

                }

            }
            else
            {
                newlblone.Text = "";
            }
            int byt = metroTextBox1.Text.Length;



            // Texts of one or two characters skip the split, so TXTID keeps its last value and
            // only lblT1status changes. Texts of three or four characters are split and counted,
            // but no switch case matches them, so no entry is indexed.
            if (metroTextBox1.Text.Length > 2)
            {
                // Starts as an empty array so the variable is assigned before the try; Split
                // replaces it straight away.
                string[] bigtest = new string[0];

                string longstring = metroTextBox1.Text;

                // The try covers the split and the switch. An index lookup inside the switch
                // throws IndexOutOfRangeException when the text has fewer hyphen-separated entries
                // than its length implies, and the catch below turns that into the format message.
                try
                {
                    // RemoveEmptyEntries drops the empty pieces that doubled, leading or trailing
                    // hyphens would produce. Example: "-AB--CD-" gives ["AB", "CD"], a count of 2
                    // instead of 5.
                    bigtest = longstring.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    int i = (bigtest.Length);

                    string frthv= "";


                    // The count is written before the length test and before any lookup that could
                    // throw, so TXTID updates even when the text is over the limit or ends up in
                    // the catch.
                    TXTID.Text = i.ToString();
                    // 143 characters still pass and 144 or more get the limit message. The test
                    // uses string.Length, so it counts UTF-16 characters, not encoded bytes.
                    if (longstring.Length < 144)
                    {
                        // Each case reads the entry at index (Length - 2) / 3, so every three
                        // extra characters move the read one entry to the right. With n entries of
                        // two characters joined by single hyphens, the length is 3n - 1 and the
                        // index is n - 1, which is the last entry. Example: "AB-CD-EF" has length
                        // 8, (8 - 2) / 3 = 2, so frthv becomes "EF".
                        switch (longstring.Length)
                        {
                            case 5:
                                // Lengths 5 to 7 need at least two entries. "AB-CD" gives "CD",
                                // and "AB-CD-" (length 6, trailing hyphen dropped) also gives
                                // "CD". "ABCDE" has only one entry, so bigtest[1] throws and
                                // control goes to the catch.
                                frthv = (bigtest[1]).ToUpper();
                                break;
                            case 6:
                                frthv = (bigtest[1]).ToUpper();
                                break;
                            case 7:
                                frthv = (bigtest[1]).ToUpper();
                                break;
                            case 8:
                                // Lengths 8 to 10 need three entries. "A1-B2-C3" gives "C3".
                                // "AB-CDEFGH" has length 9 but only two entries, so this lookup
                                // throws.
                                frthv = (bigtest[2]).ToUpper();
                                break;
                            case 9:
                                frthv = (bigtest[2]).ToUpper();
                                break;
                            case 10:
                                frthv = (bigtest[2]).ToUpper();
                                break;
                            case 11:
                                frthv = (bigtest[3]).ToUpper();
                                break;
                            case 12:
                                frthv = (bigtest[3]).ToUpper();
                                break;
                            case 13:
                                frthv = (bigtest[3]).ToUpper();
                                break;
                            case 14:
                                frthv = (bigtest[4]).ToUpper();
                                break;
                            case 15:
                                frthv = (bigtest[4]).ToUpper();
                                break;
                            case 16:
                                frthv = (bigtest[4]).ToUpper();
                                break;
                            case 17:
                                frthv = (bigtest[5]).ToUpper();
                                break;
                            case 18:
                                frthv = (bigtest[5]).ToUpper();
                                break;
                            case 19:
                                frthv = (bigtest[5]).ToUpper();
                                break;
                            case 20:
                                // (20 - 2) / 3 = 6. Seven two-character entries with six hyphens
                                // make exactly 20 characters, and index 6 is the last of them.
                                frthv = (bigtest[6]).ToUpper();
                                break;
                            case 21:
                                frthv = (bigtest[6]).ToUpper();
                                break;
                            case 22:
                                frthv = (bigtest[6]).ToUpper();
                                break;
                            case 23:
                                frthv = (bigtest[7]).ToUpper();
                                break;
                            case 24:
                                frthv = (bigtest[7]).ToUpper();
                                break;
                            case 25:
                                frthv = (bigtest[7]).ToUpper();
                                break;
                            case 26:
                                frthv = (bigtest[8]).ToUpper();
                                break;
                            case 27:
                                frthv = (bigtest[8]).ToUpper();
                                break;
                            case 28:
                                frthv = (bigtest[8]).ToUpper();
                                break;
                            case 29:
                                frthv = (bigtest[9]).ToUpper();
                                break;
                            case 30:
                                frthv = (bigtest[9]).ToUpper();
                                break;
                            case 31:
                                frthv = (bigtest[9]).ToUpper();
                                break;
                            case 32:
                                // (32 - 2) / 3 = 10. Eleven two-character entries take 22 + 10 =
                                // 32 characters, so this reads the eleventh entry.
                                frthv = (bigtest[10]).ToUpper();
                                break;
                            case 33:
                                frthv = (bigtest[10]).ToUpper();
                                break;
                            case 34:
                                frthv = (bigtest[10]).ToUpper();
                                break;
                            case 35:
                                frthv = (bigtest[11]).ToUpper();
                                break;
                            case 36:
                                frthv = (bigtest[11]).ToUpper();
                                break;
                            case 37:
                                frthv = (bigtest[11]).ToUpper();
                                break;
                            case 38:
                                frthv = (bigtest[12]).ToUpper();
                                break;
                            case 39:
                                frthv = (bigtest[12]).ToUpper();
                                break;
                            case 40:
                                frthv = (bigtest[12]).ToUpper();
                                break;
                            case 41:
                                frthv = (bigtest[13]).ToUpper();
                                break;
                            case 42:
                                frthv = (bigtest[13]).ToUpper();
                                break;
                            case 43:
                                frthv = (bigtest[13]).ToUpper();
                                break;
                            case 44:
                                frthv = (bigtest[14]).ToUpper();
                                break;
                            case 45:
                                frthv = (bigtest[14]).ToUpper();
                                break;
                            case 46:
                                frthv = (bigtest[14]).ToUpper();
                                break;
                            case 47:
                                frthv = (bigtest[15]).ToUpper();
                                break;
                            case 48:
                                frthv = (bigtest[15]).ToUpper();
                                break;
                            case 49:
                                frthv = (bigtest[15]).ToUpper();
                                break;
                            case 50:
                                frthv = (bigtest[16]).ToUpper();
                                break;
                            case 51:
                                frthv = (bigtest[16]).ToUpper();
                                break;
                            case 52:
                                frthv = (bigtest[16]).ToUpper();
                                break;
                            case 53:
                                frthv = (bigtest[17]).ToUpper();
                                break;
                            case 54:
                                frthv = (bigtest[17]).ToUpper();
                                break;
                            case 55:
                                frthv = (bigtest[17]).ToUpper();
                                break;
                            case 56:
                                frthv = (bigtest[18]).ToUpper();
                                break;
                            case 57:
                                frthv = (bigtest[18]).ToUpper();
                                break;
                            case 58:
                                frthv = (bigtest[18]).ToUpper();
                                break;
                            case 59:
                                frthv = (bigtest[19]).ToUpper();
                                break;
                            case 60:
                                frthv = (bigtest[19]).ToUpper();
                                break;
                            case 61:
                                frthv = (bigtest[19]).ToUpper();
                                break;
                            case 62:
                                // (62 - 2) / 3 = 20. Twenty-one two-character entries take 42 + 20
                                // = 62 characters, and index 20 is the last one.
                                frthv = (bigtest[20]).ToUpper();
                                break;
                            case 63:
                                frthv = (bigtest[20]).ToUpper();
                                break;
                            case 64:
                                frthv = (bigtest[20]).ToUpper();
                                break;
                            case 65:
                                frthv = (bigtest[21]).ToUpper();
                                break;
                            case 66:
                                frthv = (bigtest[21]).ToUpper();
                                break;
                            case 67:
                                frthv = (bigtest[21]).ToUpper();
                                break;
                            case 68:
                                frthv = (bigtest[22]).ToUpper();
                                break;
                            case 69:
                                frthv = (bigtest[22]).ToUpper();
                                break;
                            case 70:
                                frthv = (bigtest[22]).ToUpper();
                                break;
                            case 71:
                                frthv = (bigtest[23]).ToUpper();
                                break;
                            case 72:
                                frthv = (bigtest[23]).ToUpper();
                                break;
                            case 73:
                                frthv = (bigtest[23]).ToUpper();
                                break;
                            case 74:
                                frthv = (bigtest[24]).ToUpper();
                                break;
                            case 75:
                                frthv = (bigtest[24]).ToUpper();
                                break;
                            case 76:
                                frthv = (bigtest[24]).ToUpper();
                                break;
                            case 77:
                                frthv = (bigtest[25]).ToUpper();
                                break;
                            case 78:
                                frthv = (bigtest[25]).ToUpper();
                                break;
                            case 79:
                                frthv = (bigtest[25]).ToUpper();
                                break;
                            case 80:
                                frthv = (bigtest[26]).ToUpper();
                                break;
                            case 81:
                                frthv = (bigtest[26]).ToUpper();
                                break;
                            case 82:
                                frthv = (bigtest[26]).ToUpper();
                                break;
                            case 83:
                                frthv = (bigtest[27]).ToUpper();
                                break;
                            case 84:
                                frthv = (bigtest[27]).ToUpper();
                                break;
                            case 85:
                                frthv = (bigtest[27]).ToUpper();
                                break;
                            case 86:
                                frthv = (bigtest[28]).ToUpper();
                                break;
                            case 87:
                                frthv = (bigtest[28]).ToUpper();
                                break;
                            case 88:
                                frthv = (bigtest[28]).ToUpper();
                                break;
                            case 89:
                                frthv = (bigtest[29]).ToUpper();
                                break;
                            case 90:
                                frthv = (bigtest[29]).ToUpper();
                                break;
                            case 91:
                                frthv = (bigtest[29]).ToUpper();
                                break;
                            case 92:
                                // (92 - 2) / 3 = 30. Thirty-one two-character entries take 62 + 30
                                // = 92 characters.
                                frthv = (bigtest[30]).ToUpper();
                                break;
                            case 93:
                                frthv = (bigtest[30]).ToUpper();
                                break;
                            case 94:
                                frthv = (bigtest[30]).ToUpper();
                                break;
                            case 95:
                                frthv = (bigtest[31]).ToUpper();
                                break;
                            case 96:
                                frthv = (bigtest[31]).ToUpper();
                                break;
                            case 97:
                                frthv = (bigtest[31]).ToUpper();
                                break;
                            case 98:
                                frthv = (bigtest[32]).ToUpper();
                                break;
                            case 99:
                                frthv = (bigtest[32]).ToUpper();
                                break;
                            case 100:
                                frthv = (bigtest[32]).ToUpper();
                                break;
                            case 101:
                                frthv = (bigtest[33]).ToUpper();
                                break;
                            case 102:
                                frthv = (bigtest[33]).ToUpper();
                                break;
                            case 103:
                                frthv = (bigtest[33]).ToUpper();
                                break;
                            case 104:
                                frthv = (bigtest[34]).ToUpper();
                                break;
                            case 105:
                                frthv = (bigtest[34]).ToUpper();
                                break;
                            case 106:
                                frthv = (bigtest[34]).ToUpper();
                                break;
                            case 107:
                                frthv = (bigtest[35]).ToUpper();
                                break;
                            case 108:
                                frthv = (bigtest[35]).ToUpper();
                                break;
                            case 109:
                                frthv = (bigtest[35]).ToUpper();
                                break;
                            case 110:
                                frthv = (bigtest[36]).ToUpper();
                                break;
                            case 111:
                                frthv = (bigtest[36]).ToUpper();
                                break;
                            case 112:
                                frthv = (bigtest[36]).ToUpper();
                                break;
                            case 114:
                                frthv = (bigtest[37]).ToUpper();
                                break;
                            case 115:
                                frthv = (bigtest[37]).ToUpper();
                                break;
                            case 116:
                                frthv = (bigtest[37]).ToUpper();
                                break;
                            case 117:
                                frthv = (bigtest[38]).ToUpper();
                                break;
                            case 118:
                                frthv = (bigtest[38]).ToUpper();
                                break;
                            case 119:
                                frthv = (bigtest[38]).ToUpper();
                                break;
                            case 120:
                                frthv = (bigtest[39]).ToUpper();
                                break;
                            case 121:
                                frthv = (bigtest[39]).ToUpper();
                                break;
                            case 122:
                                frthv = (bigtest[39]).ToUpper();
                                break;
                            case 123:
                                // (123 - 2) / 3 = 40, so lengths 123 to 125 need at least 41
                                // entries; a text with fewer, longer entries throws here.
                                frthv = (bigtest[40]).ToUpper();
                                break;
                            case 124:
                                frthv = (bigtest[40]).ToUpper();
                                break;
                            case 125:
                                frthv = (bigtest[40]).ToUpper();
                                break;
                            case 126:
                                frthv = (bigtest[41]).ToUpper();
                                break;
                            case 127:
                                frthv = (bigtest[41]).ToUpper();
                                break;
                            case 128:
                                frthv = (bigtest[41]).ToUpper();
                                break;
                            case 129:
                                frthv = (bigtest[42]).ToUpper();
                                break;
                            case 130:
                                frthv = (bigtest[42]).ToUpper();
                                break;
                            case 131:
                                frthv = (bigtest[42]).ToUpper();
                                break;
                            case 132:
                                frthv = (bigtest[43]).ToUpper();
                                break;
                            case 133:
                                frthv = (bigtest[43]).ToUpper();
                                break;
                            case 134:
                                frthv = (bigtest[43]).ToUpper();
                                break;
                            case 135:
                                frthv = (bigtest[44]).ToUpper();
                                break;
                            case 136:
                                frthv = (bigtest[44]).ToUpper();
                                break;
                            case 137:
                                frthv = (bigtest[44]).ToUpper();
                                break;
                            case 138:
                                frthv = (bigtest[45]).ToUpper();
                                break;
                            case 139:
                                frthv = (bigtest[45]).ToUpper();
                                break;
                            case 140:
                                frthv = (bigtest[45]).ToUpper();
                                break;
                            case 141:
                                // (141 - 2) / 3 = 46, so the longest texts under the limit need 47
                                // entries. Forty-seven two-character entries take 94 + 46 = 140
                                // characters, which falls on the case before this one.
                                frthv = (bigtest[46]).ToUpper();
                                break;
                            case 142:
                                frthv = (bigtest[46]).ToUpper();
                                break;
                            case 143:
                                frthv = (bigtest[46]).ToUpper();
                                break;
                            case 144:
                                frthv = (bigtest[46]).ToUpper();
                                break;
                        }

                    }
                    else
                    {
                        // Over the limit the switch is skipped, so no lookup runs and nothing can
                        // throw from indexing. This message overwrites any character message, and
                        // because newlblone is then not empty, the next two lines disable both RX
                        // boxes.
                        newlblone.Text = "超過byte限制";
                    }

                    // These lines run on both sides of the limit test and after the character
                    // check. They enable metroTextBox7 and metroTextBox8 only when neither the
                    // character check nor the limit test set a message. The character message stays
                    // in newlblone unless the limit message replaced it.
                    metroTextBox7.Enabled = newlblone.Text == "";
                    metroTextBox8.Enabled = newlblone.Text == "";
                }
                catch
                {
                    // The bare catch takes any exception from the split or a lookup. The two
                    // enable lines after the switch never run in this case, because the throw
                    // comes before them, so the boxes are disabled here directly.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox7.Enabled = false;
                    metroTextBox8.Enabled = false;

                }
            }
            else
            {

                // Short text makes lblT1status visible with empty text. The shared message and the
                // RX boxes keep whatever the character scan set.
                lblT1status.Visible = true;
                lblT1status.Text = "";
            }


        }

        /// <summary>
        /// Click handler for the first RX box. It repeats the TX steps with its own targets: the
        /// scan toggles metroTextBox1 and metroTextBox8, the count goes to RXTID, and the limit is
        /// under 48 characters. It has no step after the switch that enables boxes, so an
        /// over-limit text sets the message but leaves the other boxes as the scan left them.
        /// </summary>
        private void metroTextBox7_Click(object sender, EventArgs e)
        {
            // The allowed characters again come from this.letters, so TX and RX text are checked
            // against the same set.
            string letter = "";
            char[] letters = metroTextBox7.Text.ToCharArray();
            bool result = false;

            // Empty text clears the message without touching metroTextBox1 or metroTextBox8, so
            // clicking this empty box erases a message that another box's click had set.
            if (letters.Length != 0)
            {
                for (int i = 0; i < letters.Length; i++)
                {
                    // Each pass tests one character. The first bad character ends the loop.
                    letter = letters[i].ToString();
                    if (!(letter.IndexOfAny(this.letters) < 0))
                    {
                        // A good first character is enough to erase any earlier message, including
                        // a TX limit or format message, even though this box cannot change the TX
                        // text.
                        newlblone.Text = "";
                        metroTextBox1.Enabled = true;
                        metroTextBox8.Enabled = true;
                    }
                    else
                    {
                        // The first bad character disables the TX box and the second RX box, and
                        // the break leaves the characters after it unchecked.
                        newlblone.Text = "RX輸入錯誤字元";
                        metroTextBox1.Enabled = false;
                        metroTextBox8.Enabled = false;
                        break;
                    }

                }

            }
            else
            {
                newlblone.Text = "";

            }
            int byt = metroTextBox7.Text.Length;
            // Same short-text rule as the TX handler: two characters or fewer skip the split, and
            // RXTID keeps its old value.
            if (metroTextBox7.Text.Length > 2)
            {
                string[] bigtest = new string[0];

                string longstring = metroTextBox7.Text;

                try
                {
                    // Empty pieces from repeated or edge hyphens are dropped before counting, as
                    // in the TX handler.
                    bigtest = longstring.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    int i = (bigtest.Length);

                    string end = "";



                    // RXTID gets the count of non-empty entries before the limit test. Example:
                    // "01-02-03" gives 3.
                    RXTID.Text = i.ToString();
                    // 47 characters pass and 48 or more get the limit message. Sixteen
                    // two-character entries take 3 * 16 - 1 = 47 characters, which is the most
                    // that passes.
                    if (longstring.Length < 48)
                    {
                        // Same index rule, (Length - 2) / 3, but the entry is kept as typed and
                        // not upper-cased. Example: "ab-cd-ef-gh" has length 11 and gives
                        // bigtest[3] = "gh".
                        switch (longstring.Length)
                        {
                            case 5:
                                end = bigtest[1];
                                break;
                            case 6:
                                end = bigtest[1];
                                break;
                            case 7:
                                end = bigtest[1];
                                break;
                            case 8:
                                // Lengths 8 to 10 read index 2. "ab--cd-ef" is 9 characters; the
                                // empty piece is dropped, three entries remain, and the result is
                                // "ef".
                                end = bigtest[2];
                                break;
                            case 9:
                                end = bigtest[2];
                                break;
                            case 10:
                                end = bigtest[2];
                                break;
                            case 11:
                                end = bigtest[3];
                                break;
                            case 12:
                                end = bigtest[3];
                                break;
                            case 13:
                                end = bigtest[3];
                                break;
                            case 14:
                                end = bigtest[4];
                                break;
                            case 15:
                                end = bigtest[4];
                                break;
                            case 16:
                                end = bigtest[4];
                                break;
                            case 17:
                                end = bigtest[5];
                                break;
                            case 18:
                                end = bigtest[5];
                                break;
                            case 19:
                                end = bigtest[5];
                                break;
                            case 20:
                                end = bigtest[6];
                                break;
                            case 21:
                                end = bigtest[6];
                                break;
                            case 22:
                                end = bigtest[6];
                                break;
                            case 23:
                                end = bigtest[7];
                                break;
                            case 24:
                                end = bigtest[7];
                                break;
                            case 25:
                                end = bigtest[7];
                                break;
                            case 26:
                                end = bigtest[8];
                                break;
                            case 27:
                                end = bigtest[8];
                                break;
                            case 28:
                                end = bigtest[8];
                                break;
                            case 29:
                                end = bigtest[9];
                                break;
                            case 30:
                                end = bigtest[9];
                                break;
                            case 31:
                                end = bigtest[9];
                                break;
                            case 32:
                                // Lengths 32 to 34 read index 10. Eleven two-character entries
                                // joined by ten hyphens make 32 characters.
                                end = bigtest[10];
                                break;
                            case 33:
                                end = bigtest[10];
                                break;
                            case 34:
                                end = bigtest[10];
                                break;
                            case 35:
                                end = bigtest[11];
                                break;
                            case 36:
                                end = bigtest[11];
                                break;
                            case 37:
                                end = bigtest[11];
                                break;
                            case 38:
                                end = bigtest[12];
                                break;
                            case 39:
                                end = bigtest[12];
                                break;
                            case 40:
                                end = bigtest[12];
                                break;
                            case 41:
                                end = bigtest[13];
                                break;
                            case 42:
                                end = bigtest[13];
                                break;
                            case 43:
                                end = bigtest[13];
                                break;
                            case 44:
                                end = bigtest[14];
                                break;
                            case 45:
                                end = bigtest[14];
                                break;
                            case 46:
                                end = bigtest[14];
                                break;
                            case 47:
                                // Length 47 is the largest that passes the limit; it reads index
                                // 15, the sixteenth entry.
                                end = bigtest[15];
                                break;
                            case 48:
                                end = bigtest[15];
                                break;
                            case 49:
                                end = bigtest[15];
                                break;
                        }
                    }
                    else
                    {
                        // Over-limit RX text only sets the message. metroTextBox1 and
                        // metroTextBox8 keep the state the scan gave them, which is enabled when
                        // every character was good.
                        newlblone.Text = "超過byte限制";
                    }
                }
                catch
                {
                    // Any exception from the split or a lookup lands here. The format message
                    // replaces the scan's message, and the TX box and the second RX box stay
                    // disabled until a clean click in another box enables them.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox1.Enabled = false;
                    metroTextBox8.Enabled = false;

                }   
                }
            else
            {
                // Short text shows lblT1status empty; the rest stays as the scan left it.
                lblT1status.Visible = true;
                lblT1status.Text = "";
            }


        }
        /// <summary>
        /// Click handler for the second RX box, with the same steps and the same 48-character limit
        /// as the first RX handler. Its scan and its catch toggle metroTextBox7 and metroTextBox1,
        /// and its count goes to RXTID2.
        /// </summary>
        private void metroTextBox8_Click(object sender, EventArgs e)
        {
            string letter = "";
            char[] letters = metroTextBox8.Text.ToCharArray();
            bool result = false;

            // Empty text clears the shared message and leaves the other two boxes untouched.
            if (letters.Length != 0)
            {
                for (int i = 0; i < letters.Length; i++)
                {
                    // Each pass tests one character. The first bad character ends the loop.
                    letter = letters[i].ToString();
                    if (!(letter.IndexOfAny(this.letters) < 0))
                    {
                        // Each good character clears the message and enables the first RX box and
                        // the TX box. A bad character later in the same text overrides this.
                        newlblone.Text = "";
                        metroTextBox7.Enabled = true;
                        metroTextBox1.Enabled = true;
                    }
                    else
                    {
                        // The message names the second RX box, so the user can tell which of the
                        // three boxes failed the scan.
                        newlblone.Text = "RX2輸入錯誤字元";
                        metroTextBox7.Enabled = false;
                        metroTextBox1.Enabled = false;
                        break;
                    }

                }

            }
            else
            {
                newlblone.Text = "";
            
            }
            int byt = metroTextBox8.Text.Length;
            // More than two characters go on to the split; "x-y" has length 3, is counted as 2,
            // and matches no case.
            if (metroTextBox8.Text.Length > 2)
            {
                string[] bigtest = new string[0];

                string longstring = metroTextBox8.Text;

                try
                {
                    // As in the other handlers, doubled and edge hyphens produce no empty entries.
                    bigtest = longstring.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    int i = (bigtest.Length);

                    string end = "";



                    // The count is shown before the limit test, so RXTID2 updates even for
                    // over-limit text.
                    RXTID2.Text = i.ToString();
                    // Same limit as the first RX box: 47 characters pass and 48 or more get the
                    // limit message.
                    if (longstring.Length < 48)
                    {
                        // Index rule (Length - 2) / 3 again. "10-20-30-40-50" is 14 characters,
                        // (14 - 2) / 3 = 4, so end is "50", the last entry. "1-2-3-4-5" is 9
                        // characters with five entries and gives index 2, "3", so the last entry
                        // is picked only when entries are two characters long.
                        switch (longstring.Length)
                        {
                            case 5:
                                end = bigtest[1];
                                break;
                            case 6:
                                end = bigtest[1];
                                break;
                            case 7:
                                end = bigtest[1];
                                break;
                            case 8:
                                // Lengths 8 to 10 need three entries. "aa-bbbbbb" is 9 characters
                                // but has only two entries, so this lookup throws into the catch.
                                end = bigtest[2];
                                break;
                            case 9:
                                end = bigtest[2];
                                break;
                            case 10:
                                end = bigtest[2];
                                break;
                            case 11:
                                end = bigtest[3];
                                break;
                            case 12:
                                end = bigtest[3];
                                break;
                            case 13:
                                end = bigtest[3];
                                break;
                            case 14:
                                end = bigtest[4];
                                break;
                            case 15:
                                end = bigtest[4];
                                break;
                            case 16:
                                end = bigtest[4];
                                break;
                            case 17:
                                end = bigtest[5];
                                break;
                            case 18:
                                end = bigtest[5];
                                break;
                            case 19:
                                end = bigtest[5];
                                break;
                            case 20:
                                end = bigtest[6];
                                break;
                            case 21:
                                end = bigtest[6];
                                break;
                            case 22:
                                end = bigtest[6];
                                break;
                            case 23:
                                end = bigtest[7];
                                break;
                            case 24:
                                end = bigtest[7];
                                break;
                            case 25:
                                end = bigtest[7];
                                break;
                            case 26:
                                end = bigtest[8];
                                break;
                            case 27:
                                end = bigtest[8];
                                break;
                            case 28:
                                end = bigtest[8];
                                break;
                            case 29:
                                end = bigtest[9];
                                break;
                            case 30:
                                end = bigtest[9];
                                break;
                            case 31:
                                end = bigtest[9];
                                break;
                            case 32:
                                // Lengths 32 to 34 need eleven entries; a 33-character text made
                                // of a few long entries throws here.
                                end = bigtest[10];
                                break;
                            case 33:
                                end = bigtest[10];
                                break;
                            case 34:
                                end = bigtest[10];
                                break;
                            case 35:
                                end = bigtest[11];
                                break;
                            case 36:
                                end = bigtest[11];
                                break;
                            case 37:
                                end = bigtest[11];
                                break;
                            case 38:
                                end = bigtest[12];
                                break;
                            case 39:
                                end = bigtest[12];
                                break;
                            case 40:
                                end = bigtest[12];
                                break;
                            case 41:
                                end = bigtest[13];
                                break;
                            case 42:
                                end = bigtest[13];
                                break;
                            case 43:
                                end = bigtest[13];
                                break;
                            case 44:
                                end = bigtest[14];
                                break;
                            case 45:
                                end = bigtest[14];
                                break;
                            case 46:
                                end = bigtest[14];
                                break;
                            case 47:
                                // Length 47, the largest accepted, reads the sixteenth entry.
                                end = bigtest[15];
                                break;
                            case 48:
                                end = bigtest[15];
                                break;
                            case 49:
                                end = bigtest[15];
                                break;
                        }
                    }
                    else
                    {
                        // Over-limit text gets the message only; metroTextBox7 and metroTextBox1
                        // keep their state from the scan.
                        newlblone.Text = "超過byte限制";
                    }
                }
                catch
                {
                    // A failed split or lookup disables the first RX box and the TX box and
                    // replaces the message with the format error.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox1.Enabled = false;
                    metroTextBox7.Enabled = false;

                }
            }
            else
            {
                // Short text makes lblT1status visible with empty text and changes nothing else.
                lblT1status.Visible = true;
                lblT1status.Text = "";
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
