/*
 * Validates three dash-separated text inputs, one handler per text box, and reports problems
 * through the shared label newlblone. Each handler first tests every character against the letters
 * array. For text longer than two characters it then splits the text on '-', shows the number of
 * pieces in a count label, and indexes into the pieces by text length, so text with too few pieces
 * throws and is reported as a format error. While its own input is rejected, each handler disables
 * the other two text boxes; they come back once that box passes the character check again. The
 * metroTextBox5 and combo box handlers have empty bodies.
 */
using System;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Checks the TX text in metroTextBox1 in a fixed order. The character loop sets newlblone
        /// and the Enabled state of metroTextBox7 and metroTextBox8. The split fills TXTID, and the
        /// length switch may throw into the catch. Last, the message decides whether those two
        /// boxes are enabled. Because that final step reads newlblone, a character error found
        /// first keeps both boxes disabled even when the split and the switch succeed.
        /// </summary>
        private void metroTextBox1_Click(object sender, EventArgs e)
        {
            // str holds one character at a time as a one-character string, so that IndexOfAny can
            // test it against the letters array.
            String str = "";

            char[] strarr = metroTextBox1.Text.ToCharArray();

            bool containsChar = false;
            // Empty text skips the loop. The else branch only clears the message and leaves the
            // Enabled state of the other two boxes as an earlier call set it.
            if (strarr.Length > 0)
            {
                // The loop stops at the first character not found in letters. Until then each
                // passing character clears the message and enables the other boxes again. Example:
                // if the third character fails, the first two iterations enable metroTextBox7 and
                // metroTextBox8 and the third disables them and breaks.
                for (var i = 0; i < strarr.Length; i++)
                {
                    str = strarr[i].ToString();

                    // On a one-character string IndexOfAny returns 0 when that character is in
                    // letters and -1 otherwise, so this is a membership test for a single
                    // character.
                    if (str.IndexOfAny(letters) >= 0)
                    {
                        newlblone.Text = "";
                        metroTextBox7.Enabled = true;
                        metroTextBox8.Enabled = true;
                    }
                    else
                    {
                        // Breaking here keeps this message in newlblone. The enable check after
                        // the switch then keeps metroTextBox7 and metroTextBox8 disabled, unless
                        // the catch overwrites the message first.
                        newlblone.Text = "TX輸入錯誤字元";
                        metroTextBox7.Enabled = false;
                        metroTextBox8.Enabled = false;
                        break;
                    }
                }
            }
            else
            { 
                // Clearing the message for empty text lets other handlers' boxes be judged afresh;
                // it does not re-enable anything by itself.
                newlblone.Text = "";
            }



            var Txtlenth = metroTextBox1.Text.Length;

            // Text of one or two characters is neither split nor counted. Only the status label is
            // reset, and TXTID keeps its previous value unless the text is empty.
            if (metroTextBox1.Text.Length > (2))
            {


                // words starts as an empty array so it is definitely assigned before the try
                // block.
                string[] words = new string[0];
                string txt = metroTextBox1.Text;
                try
                {
                    // RemoveEmptyEntries drops the pieces produced by leading, trailing or doubled
                    // dashes. Example: "AB--CD-" splits into "AB" and "CD", so count is 2. Its
                    // length of 7 selects words[1], which exists, so this text passes.
                    words = txt.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int count = words.Length;
                    string Tidsstring = "";
                    // The piece count is written before the length switch. TXTID therefore shows
                    // the count even when the switch then throws and the catch reports a format
                    // error.
                    TXTID.Text = count.ToString();




                    // Text of 144 characters or more skips the switch and gets the over-limit
                    // message instead of the index check.
                    if (txt.Length < 144)
                    {
                        // For lengths 5 through 112 the selected index equals (length - 2) / 3
                        // with integer division. For text made of two-character pieces joined by
                        // single dashes, that index is the last piece, so text of that shape does
                        // not throw. Lengths 3 and 4 match no case, leaving Tidsstring empty
                        // without any index check.
                        switch (txt.Length)
                        {
                            // Example: "AB-CD" (length 5) has two pieces and words[1] is "CD".
                            // "ABCDE" has no dash, so words holds one piece and words[1] throws
                            // IndexOutOfRangeException, which the catch reports as a format error.
                            case 5:
                                Tidsstring = words[1].ToUpper();
                                break;
                            case 6:
                                Tidsstring = words[1].ToUpper();
                                break;
                            case 7:
                                Tidsstring = words[1].ToUpper();
                                break;

                            // Example: "AB-CD-EF" (length 8) gives three pieces and selects "EF".
                            // "AB-CDEFG" has the same length but only two pieces, so words[2]
                            // throws.
                            case 8:
                                Tidsstring = words[2].ToUpper();
                                break;

                            case 9:
                                Tidsstring = words[2].ToUpper();
                                break;

                            case 10:
                                Tidsstring = words[2].ToUpper();
                                break;

                            case 11:
                                Tidsstring = words[3].ToUpper();
                                break;

                            case 12:
                                Tidsstring = words[3].ToUpper();
                                break;

                            case 13:
                                Tidsstring = words[3].ToUpper();
                                break;

                            // Example: "AB-CD-EF-GH-IJ" is 14 characters with five pieces, so
                            // words[4] is "IJ".
                            case 14:
                                Tidsstring = words[4].ToUpper();
                                break;

                            case 15:
                                Tidsstring = words[4].ToUpper();
                                break;

                            case 16:
                                Tidsstring = words[4].ToUpper();
                                break;

                            case 17:
                                Tidsstring = words[5].ToUpper();
                                break;

                            case 18:
                                Tidsstring = words[5].ToUpper();
                                break;

                            case 19:
                                Tidsstring = words[5].ToUpper();
                                break;

                            case 20:
                                Tidsstring = words[6].ToUpper();
                                break;

                            case 21:
                                Tidsstring = words[6].ToUpper();
                                break;

                            case 22:
                                Tidsstring = words[6].ToUpper();
                                break;

                            case 23:
                                Tidsstring = words[7].ToUpper();
                                break;

                            case 24:
                                Tidsstring = words[7].ToUpper();
                                break;

                            case 25:
                                Tidsstring = words[7].ToUpper();
                                break;

                            case 26:
                                Tidsstring = words[8].ToUpper();
                                break;

                            case 27:
                                Tidsstring = words[8].ToUpper();
                                break;

                            case 28:
                                Tidsstring = words[8].ToUpper();
                                break;

                            case 29:
                                Tidsstring = words[9].ToUpper();
                                break;

                            case 30:
                                Tidsstring = words[9].ToUpper();
                                break;

                            case 31:
                                Tidsstring = words[9].ToUpper();
                                break;

                            // Eleven two-character pieces joined by dashes take 32 characters, and
                            // index 10 is the last of them.
                            case 32:
                                Tidsstring = words[10].ToUpper();
                                break;

                            case 33:
                                Tidsstring = words[10].ToUpper();
                                break;

                            case 34:
                                Tidsstring = words[10].ToUpper();
                                break;

                            case 35:
                                Tidsstring = words[11].ToUpper();
                                break;

                            case 36:
                                Tidsstring = words[11].ToUpper();
                                break;

                            case 37:
                                Tidsstring = words[11].ToUpper();
                                break;

                            case 38:
                                Tidsstring = words[12].ToUpper();
                                break;

                            case 39:
                                Tidsstring = words[12].ToUpper();
                                break;

                            case 40:
                                Tidsstring = words[12].ToUpper();
                                break;

                            case 41:
                                Tidsstring = words[13].ToUpper();
                                break;

                            case 42:
                                Tidsstring = words[13].ToUpper();
                                break;

                            case 43:
                                Tidsstring = words[13].ToUpper();
                                break;

                            case 44:
                                Tidsstring = words[14].ToUpper();
                                break;

                            case 45:
                                Tidsstring = words[14].ToUpper();
                                break;

                            case 46:
                                Tidsstring = words[14].ToUpper();
                                break;

                            case 47:
                                Tidsstring = words[15].ToUpper();
                                break;

                            case 48:
                                Tidsstring = words[15].ToUpper();
                                break;

                            case 49:
                                Tidsstring = words[15].ToUpper();
                                break;

                            case 50:
                                Tidsstring = words[16].ToUpper();
                                break;

                            case 51:
                                Tidsstring = words[16].ToUpper();
                                break;

                            case 52:
                                Tidsstring = words[16].ToUpper();
                                break;

                            case 53:
                                Tidsstring = words[17].ToUpper();
                                break;

                            case 54:
                                Tidsstring = words[17].ToUpper();
                                break;

                            case 55:
                                Tidsstring = words[17].ToUpper();
                                break;

                            case 56:
                                Tidsstring = words[18].ToUpper();
                                break;

                            case 57:
                                Tidsstring = words[18].ToUpper();
                                break;

                            case 58:
                                Tidsstring = words[18].ToUpper();
                                break;

                            case 59:
                                Tidsstring = words[19].ToUpper();
                                break;

                            case 60:
                                Tidsstring = words[19].ToUpper();
                                break;

                            case 61:
                                Tidsstring = words[19].ToUpper();
                                break;

                            case 62:
                                Tidsstring = words[20].ToUpper();
                                break;

                            case 63:
                                Tidsstring = words[20].ToUpper();
                                break;

                            case 64:
                                Tidsstring = words[20].ToUpper();
                                break;

                            case 65:
                                Tidsstring = words[21].ToUpper();
                                break;

                            case 66:
                                Tidsstring = words[21].ToUpper();
                                break;

                            case 67:
                                Tidsstring = words[21].ToUpper();
                                break;

                            case 68:
                                Tidsstring = words[22].ToUpper();
                                break;

                            case 69:
                                Tidsstring = words[22].ToUpper();
                                break;

                            case 70:
                                Tidsstring = words[22].ToUpper();
                                break;

                            case 71:
                                Tidsstring = words[23].ToUpper();
                                break;

                            case 72:
                                Tidsstring = words[23].ToUpper();
                                break;

                            case 73:
                                Tidsstring = words[23].ToUpper();
                                break;

                            case 74:
                                Tidsstring = words[24].ToUpper();
                                break;

                            case 75:
                                Tidsstring = words[24].ToUpper();
                                break;

                            case 76:
                                Tidsstring = words[24].ToUpper();
                                break;

                            case 77:
                                Tidsstring = words[25].ToUpper();
                                break;

                            case 78:
                                Tidsstring = words[25].ToUpper();
                                break;

                            case 79:
                                Tidsstring = words[25].ToUpper();
                                break;

                            case 80:
                                Tidsstring = words[26].ToUpper();
                                break;

                            case 81:
                                Tidsstring = words[26].ToUpper();
                                break;

                            case 82:
                                Tidsstring = words[26].ToUpper();
                                break;

                            case 83:
                                Tidsstring = words[27].ToUpper();
                                break;

                            case 84:
                                Tidsstring = words[27].ToUpper();
                                break;

                            case 85:
                                Tidsstring = words[27].ToUpper();
                                break;

                            case 86:
                                Tidsstring = words[28].ToUpper();
                                break;

                            case 87:
                                Tidsstring = words[28].ToUpper();
                                break;

                            case 88:
                                Tidsstring = words[28].ToUpper();
                                break;

                            case 89:
                                Tidsstring = words[29].ToUpper();
                                break;

                            case 90:
                                Tidsstring = words[29].ToUpper();
                                break;

                            case 91:
                                Tidsstring = words[29].ToUpper();
                                break;

                            case 92:
                                Tidsstring = words[30].ToUpper();
                                break;

                            case 93:
                                Tidsstring = words[30].ToUpper();
                                break;

                            case 94:
                                Tidsstring = words[30].ToUpper();
                                break;

                            case 95:
                                Tidsstring = words[31].ToUpper();
                                break;

                            case 96:
                                Tidsstring = words[31].ToUpper();
                                break;

                            case 97:
                                Tidsstring = words[31].ToUpper();
                                break;

                            case 98:
                                Tidsstring = words[32].ToUpper();
                                break;

                            case 99:
                                Tidsstring = words[32].ToUpper();
                                break;

                            case 100:
                                Tidsstring = words[32].ToUpper();
                                break;

                            case 101:
                                Tidsstring = words[33].ToUpper();
                                break;

                            case 102:
                                Tidsstring = words[33].ToUpper();
                                break;

                            case 103:
                                Tidsstring = words[33].ToUpper();
                                break;

                            case 104:
                                Tidsstring = words[34].ToUpper();
                                break;

                            case 105:
                                Tidsstring = words[34].ToUpper();
                                break;

                            case 106:
                                Tidsstring = words[34].ToUpper();
                                break;

                            case 107:
                                Tidsstring = words[35].ToUpper();
                                break;

                            case 108:
                                Tidsstring = words[35].ToUpper();
                                break;

                            case 109:
                                Tidsstring = words[35].ToUpper();
                                break;

                            case 110:
                                Tidsstring = words[36].ToUpper();
                                break;

                            case 111:
                                Tidsstring = words[36].ToUpper();
                                break;

                            case 112:
                                Tidsstring = words[36].ToUpper();
                                break;

                            case 114:
                                Tidsstring = words[37].ToUpper();
                                break;

                            case 115:
                                Tidsstring = words[37].ToUpper();
                                break;

                            case 116:
                                Tidsstring = words[37].ToUpper();
                                break;

                            case 117:
                                Tidsstring = words[38].ToUpper();
                                break;

                            case 118:
                                Tidsstring = words[38].ToUpper();
                                break;

                            case 119:
                                Tidsstring = words[38].ToUpper();
                                break;

                            case 120:
                                Tidsstring = words[39].ToUpper();
                                break;

                            case 121:
                                Tidsstring = words[39].ToUpper();
                                break;

                            case 122:
                                Tidsstring = words[39].ToUpper();
                                break;

                            case 123:
                                Tidsstring = words[40].ToUpper();
                                break;

                            case 124:
                                Tidsstring = words[40].ToUpper();
                                break;

                            case 125:
                                Tidsstring = words[40].ToUpper();
                                break;

                            case 126:
                                Tidsstring = words[41].ToUpper();
                                break;

                            case 127:
                                Tidsstring = words[41].ToUpper();
                                break;

                            case 128:
                                Tidsstring = words[41].ToUpper();
                                break;

                            case 129:
                                Tidsstring = words[42].ToUpper();
                                break;

                            case 130:
                                Tidsstring = words[42].ToUpper();
                                break;

                            case 131:
                                Tidsstring = words[42].ToUpper();
                                break;

                            case 132:
                                Tidsstring = words[43].ToUpper();
                                break;

                            case 133:
                                Tidsstring = words[43].ToUpper();
                                break;

                            case 134:
                                Tidsstring = words[43].ToUpper();
                                break;

                            case 135:
                                Tidsstring = words[44].ToUpper();
                                break;

                            case 136:
                                Tidsstring = words[44].ToUpper();
                                break;

                            case 137:
                                Tidsstring = words[44].ToUpper();
                                break;

                            case 138:
                                Tidsstring = words[45].ToUpper();
                                break;

                            case 139:
                                Tidsstring = words[45].ToUpper();
                                break;

                            case 140:
                                Tidsstring = words[45].ToUpper();
                                break;

                            // Lengths 141, 142 and 143 all read words[46], so text of these
                            // lengths needs at least 47 pieces to pass.
                            case 141:
                                Tidsstring = words[46].ToUpper();
                                break;

                            case 142:
                                Tidsstring = words[46].ToUpper();
                                break;

                            case 143:
                                Tidsstring = words[46].ToUpper();
                                break;

                            case 144:
                                Tidsstring = words[46].ToUpper();
                                break;




                        }


                    }
                    else

                    {
                        // Over-limit text keeps its piece count in TXTID but sets this message.
                        // The enable check that follows turns the message into disabled boxes.
                        newlblone.Text = "超過byte限制";
                    }
                    // Both boxes follow the final message. They are enabled only when neither the
                    // character loop nor the length limit left text in newlblone.
                    metroTextBox7.Enabled = newlblone.Text == "";
                    metroTextBox8.Enabled = newlblone.Text == "";

                }


                catch
                {
                    // An index past the last piece throws inside the switch and ends up here. This
                    // message replaces whatever the character loop wrote, and both other boxes are
                    // disabled.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox7.Enabled = false;
                    metroTextBox8.Enabled = false;
                    // Returning skips the TXTID reset below. That reset only concerns empty text,
                    // and this path only runs for text longer than two characters.
                    return;

                }
            }
            else
            {

                // Short text only makes the status label visible and empties it. newlblone keeps
                // what the character loop wrote, and the Enabled state stays as the loop set it.
                lblT1status.Visible = true;
                lblT1status.Text = "";

            }
            // Resetting TXTID to 0 covers empty text, which the length branch above skips. One-
            // and two-character text leaves the count from the last longer text.
            if (metroTextBox1.Text == "")
            {
                TXTID.Text = "0";
            }

        }





        /// <summary>
        /// Checks the RX text in metroTextBox7 in the same order as the metroTextBox1 handler, with
        /// some differences. It writes the count to RXTID, limits length to under 48 characters,
        /// keeps the selected piece in its typed case, and toggles metroTextBox1 and metroTextBox8.
        /// It has no enable check after the switch, so the other boxes' state comes only from the
        /// character loop or the catch.
        /// </summary>
        private void metroTextBox7_Click(object sender, EventArgs e)
        {
            String str = "";

            // Each character is tested on its own as a one-character string.
            char[] strarr = metroTextBox7.Text.ToCharArray();

            bool containsChar = false;
            if (strarr.Length > 0)
            {
                // The first character missing from letters sets the RX message, disables
                // metroTextBox1 and metroTextBox8, and ends the loop. Characters before it each
                // clear the message and enable those boxes again.
                for (var i = 0; i < strarr.Length; i++)
                {
                    str = strarr[i].ToString();

                    if (str.IndexOfAny(letters) >= 0)
                    {
                        newlblone.Text = "";
                        metroTextBox1.Enabled = true;
                        metroTextBox8.Enabled = true;
                    }
                    else
                    {
                        // This message stays in newlblone unless the over-limit branch or the
                        // catch replaces it; no later step in this handler re-enables the boxes.
                        newlblone.Text = "RX輸入錯誤字元";
                        metroTextBox1.Enabled = false;
                        metroTextBox8.Enabled = false;
                        break;
                    }
                }
            }
            else
            {
                // Empty text clears the message and leaves the other boxes' Enabled state
                // unchanged.
                newlblone.Text = "";
            }

            var Rxtlenth = metroTextBox7.Text.Length;

            // One- and two-character text skips splitting, so RXTID keeps its previous value; this
            // handler has no reset to 0 for empty text.
            if (metroTextBox7.Text.Length > (2))
            {


                string[] words = new string[0];
                string txt = metroTextBox7.Text;
                try
                {
                    // Empty pieces are dropped. Example: "-AB-CD" splits into "AB" and "CD",
                    // giving a count of 2.
                    words = txt.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int count = words.Length;
                    string Tidsstring = "";
                    // The count is shown before the switch, so it stays visible even if indexing
                    // throws.
                    RXTID.Text = count.ToString();




                    // Here the limit is 48 instead of the 144 used for metroTextBox1, so at most
                    // sixteen two-character pieces fit: 3 × 16 - 1 = 47 characters.
                    if (txt.Length < 48)
                    {
                        switch (txt.Length)
                        {
                            // Pieces are read as typed, without ToUpper. For lengths 5 through 47
                            // the index is (length - 2) / 3 with integer division, and lengths 3
                            // and 4 match no case.
                            case 5:
                                Tidsstring = words[1];
                                break;
                            case 6:
                                Tidsstring = words[1];
                                break;
                            case 7:
                                Tidsstring = words[1];
                                break;

                            // Example: "01-02-03" is 8 characters, splits into three pieces and
                            // selects "03". "01-0203" is 7 characters and selects words[1], which
                            // is "0203", so it passes even though its second piece is four
                            // characters long.
                            case 8:
                                Tidsstring = words[2];
                                break;

                            case 9:
                                Tidsstring = words[2];
                                break;

                            case 10:
                                Tidsstring = words[2];
                                break;

                            case 11:
                                Tidsstring = words[3];
                                break;

                            case 12:
                                Tidsstring = words[3];
                                break;

                            case 13:
                                Tidsstring = words[3];
                                break;

                            case 14:
                                Tidsstring = words[4];
                                break;

                            case 15:
                                Tidsstring = words[4];
                                break;

                            case 16:
                                Tidsstring = words[4];
                                break;

                            case 17:
                                Tidsstring = words[5];
                                break;

                            case 18:
                                Tidsstring = words[5];
                                break;

                            case 19:
                                Tidsstring = words[5];
                                break;

                            case 20:
                                Tidsstring = words[6];
                                break;

                            case 21:
                                Tidsstring = words[6];
                                break;

                            case 22:
                                Tidsstring = words[6];
                                break;

                            case 23:
                                Tidsstring = words[7];
                                break;

                            case 24:
                                Tidsstring = words[7];
                                break;

                            case 25:
                                Tidsstring = words[7];
                                break;

                            case 26:
                                Tidsstring = words[8];
                                break;

                            case 27:
                                Tidsstring = words[8];
                                break;

                            case 28:
                                Tidsstring = words[8];
                                break;

                            case 29:
                                Tidsstring = words[9];
                                break;

                            case 30:
                                Tidsstring = words[9];
                                break;

                            case 31:
                                Tidsstring = words[9];
                                break;

                            case 32:
                                Tidsstring = words[10];
                                break;

                            case 33:
                                Tidsstring = words[10];
                                break;

                            case 34:
                                Tidsstring = words[10];
                                break;

                            case 35:
                                Tidsstring = words[11];
                                break;

                            case 36:
                                Tidsstring = words[11];
                                break;

                            case 37:
                                Tidsstring = words[11];
                                break;

                            case 38:
                                Tidsstring = words[12];
                                break;

                            case 39:
                                Tidsstring = words[12];
                                break;

                            case 40:
                                Tidsstring = words[12];
                                break;

                            case 41:
                                Tidsstring = words[13];
                                break;

                            case 42:
                                Tidsstring = words[13];
                                break;

                            case 43:
                                Tidsstring = words[13];
                                break;

                            case 44:
                                Tidsstring = words[14];
                                break;

                            case 45:
                                Tidsstring = words[14];
                                break;

                            case 46:
                                Tidsstring = words[14];
                                break;

                            // At 47 characters, the longest length below the limit, sixteen pieces
                            // are needed for words[15] to exist.
                            case 47:
                                Tidsstring = words[15];
                                break;

                            case 48:
                                Tidsstring = words[15];
                                break;

                            case 49:
                                Tidsstring = words[15];
                                break;

                        }


                    }
                    else

                    {
                        // The count in RXTID is kept and only the message is set. metroTextBox1
                        // and metroTextBox8 keep the state the character loop gave them.
                        newlblone.Text = "超過byte限制";
                    }

                }


                catch
                {
                    // An index past the last piece lands here. The format message replaces any
                    // character error, and metroTextBox1 and metroTextBox8 are disabled.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox1.Enabled = false;
                    metroTextBox8.Enabled = false;
                    return;

                }
            }
            else
            {

                // Short text makes the status label visible and empties it; newlblone keeps what
                // the character loop wrote.
                lblT1status.Visible = true;
                lblT1status.Text = "";

            }
        }



        /// <summary>
        /// Checks the RX2 text in metroTextBox8 the same way as the metroTextBox7 handler. Its
        /// count goes to RXTID2, it toggles metroTextBox7 and metroTextBox1, and it also has no
        /// enable check after the switch.
        /// </summary>
        private void metroTextBox8_Click(object sender, EventArgs e)
        {
            String str = "";

            // The text is broken into characters so that each one can be tested against letters.
            char[] strarr = metroTextBox8.Text.ToCharArray();

            bool containsChar = false;
            if (strarr.Length > 0)
            {
                // The first character not found in letters sets the RX2 message, disables
                // metroTextBox7 and metroTextBox1, and stops the loop. Each passing character
                // before it enables them again.
                for (var i = 0; i < strarr.Length; i++)
                {
                    str = strarr[i].ToString();

                    if (str.IndexOfAny(letters) >= 0)
                    {
                        newlblone.Text = "";
                        metroTextBox7.Enabled = true;
                        metroTextBox1.Enabled = true;
                    }
                    else
                    {
                        // Because newlblone is shared, this message replaces any TX or RX message
                        // another handler left there, and later handlers can clear it again.
                        newlblone.Text = "RX2輸入錯誤字元";
                        metroTextBox7.Enabled = false;
                        metroTextBox1.Enabled = false;
                        break;
                    }
                }
            }
            else
            { 
                // Empty text only clears the message; the other boxes keep their Enabled state.
                newlblone.Text = "";
            }

            var Rxtlenth2 = metroTextBox8.Text.Length;

            // One- and two-character text is not split, so RXTID2 keeps its previous count.
            if (metroTextBox8.Text.Length > (2))
            {


                string[] words = new string[0];
                string txt = metroTextBox8.Text;
                try
                {
                    // Doubled, leading and trailing dashes produce no pieces. Example: "AA--BB"
                    // splits into "AA" and "BB"; its length of 6 selects words[1], which exists.
                    words = txt.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int count = words.Length;
                    string Tidsstring = "";
                    // RXTID2 shows the piece count before the switch runs, so a later index
                    // failure still leaves the count visible.
                    RXTID2.Text = count.ToString();




                    // Text of 48 characters or more gets the over-limit message and skips the
                    // index check.
                    if (txt.Length < 48)
                    {
                        switch (txt.Length)
                        {
                            // Example: "AA-BB" (length 5) selects "BB". "AABBC" has one piece, so
                            // words[1] throws and the catch reports a format error.
                            case 5:
                                Tidsstring = words[1];
                                break;
                            case 6:
                                Tidsstring = words[1];
                                break;
                            case 7:
                                Tidsstring = words[1];
                                break;

                            case 8:
                                Tidsstring = words[2];
                                break;

                            case 9:
                                Tidsstring = words[2];
                                break;

                            case 10:
                                Tidsstring = words[2];
                                break;

                            case 11:
                                Tidsstring = words[3];
                                break;

                            case 12:
                                Tidsstring = words[3];
                                break;

                            case 13:
                                Tidsstring = words[3];
                                break;

                            case 14:
                                Tidsstring = words[4];
                                break;

                            case 15:
                                Tidsstring = words[4];
                                break;

                            case 16:
                                Tidsstring = words[4];
                                break;

                            case 17:
                                Tidsstring = words[5];
                                break;

                            case 18:
                                Tidsstring = words[5];
                                break;

                            case 19:
                                Tidsstring = words[5];
                                break;

                            case 20:
                                Tidsstring = words[6];
                                break;

                            case 21:
                                Tidsstring = words[6];
                                break;

                            case 22:
                                Tidsstring = words[6];
                                break;

                            case 23:
                                Tidsstring = words[7];
                                break;

                            case 24:
                                Tidsstring = words[7];
                                break;

                            case 25:
                                Tidsstring = words[7];
                                break;

                            case 26:
                                Tidsstring = words[8];
                                break;

                            case 27:
                                Tidsstring = words[8];
                                break;

                            case 28:
                                Tidsstring = words[8];
                                break;

                            case 29:
                                Tidsstring = words[9];
                                break;

                            case 30:
                                Tidsstring = words[9];
                                break;

                            case 31:
                                Tidsstring = words[9];
                                break;

                            case 32:
                                Tidsstring = words[10];
                                break;

                            case 33:
                                Tidsstring = words[10];
                                break;

                            case 34:
                                Tidsstring = words[10];
                                break;

                            case 35:
                                Tidsstring = words[11];
                                break;

                            case 36:
                                Tidsstring = words[11];
                                break;

                            case 37:
                                Tidsstring = words[11];
                                break;

                            case 38:
                                Tidsstring = words[12];
                                break;

                            case 39:
                                Tidsstring = words[12];
                                break;

                            case 40:
                                Tidsstring = words[12];
                                break;

                            case 41:
                                Tidsstring = words[13];
                                break;

                            case 42:
                                Tidsstring = words[13];
                                break;

                            case 43:
                                Tidsstring = words[13];
                                break;

                            case 44:
                                Tidsstring = words[14];
                                break;

                            case 45:
                                Tidsstring = words[14];
                                break;

                            case 46:
                                Tidsstring = words[14];
                                break;

                            // Sixteen pieces are needed at 47 characters, the longest length that
                            // reaches the switch.
                            case 47:
                                Tidsstring = words[15];
                                break;

                            case 48:
                                Tidsstring = words[15];
                                break;

                            case 49:
                                Tidsstring = words[15];
                                break;

                        }


                    }
                    else

                    {
                        // Only the message is set here; the count stays in RXTID2 and the Enabled
                        // state of the other boxes is unchanged.
                        newlblone.Text = "超過byte限制";
                    }
                }


                catch
                {
                    // An index past the last piece lands here. The format message replaces any
                    // character error, and metroTextBox1 and metroTextBox7 are disabled.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox1.Enabled = false;
                    metroTextBox7.Enabled = false;

                }
            }
            else
            {

                // Short text makes the status label visible and empties it, as in the other two
                // handlers.
                lblT1status.Visible = true;
                lblT1status.Text = "";

            }
        }

        /// <summary>
        /// The body is empty, so raising this event changes no state.
        /// </summary>
        private void metroTextBox5_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The body is empty; a selection change in comboBox3 runs no code here.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }



        /// <summary>
        /// The body is empty; a selection change in comboBox4 runs no code here.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// The body is empty; a selection change in comboBox5 runs no code here.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {

        }











    }
}
