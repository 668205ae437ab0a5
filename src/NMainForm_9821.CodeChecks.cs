/*
 * Three event handlers validate the dash-separated text in metroTextBox1, metroTextBox7 and
 * metroTextBox8, and lock the other two boxes while one of them holds bad input. Each handler
 * first checks every character against the letters array. Once the text is longer than two
 * characters, it splits the text on '-', shows the segment count in that box's label (TXTID, RXTID
 * or RXTID2), and uses a switch on the text length to read one segment by index. If the text has
 * too few segments for its length, that read throws and the catch reports a format error. All
 * three handlers write to the shared newlblone and lblT1status labels, so whichever handler ran
 * last decides what newlblone shows.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace TALBETO
{
    public partial class NMainForm_9821 : MetroForm

    {
        #region Windows 窗體設計工具產生的程式碼

        /// <summary>
        /// Validates metroTextBox1 in two passes: a per-character check, then a segment check
        /// bounded by a 144-character limit. Each failure writes a message to newlblone and
        /// disables metroTextBox7 and metroTextBox8. Those boxes stay unusable until this handler
        /// runs again on acceptable text.
        /// </summary>
        private void metroTextBox1_Click(object sender, EventArgs e)
        {
            // Holds the current character as a one-character string, because the membership test
            // below is done with a string method.
            string str = "";
            char[] charValue = metroTextBox1.Text.ToCharArray();
            bool num = false;
            // Empty text skips the loop and only clears the message; the enabled state of the
            // other two boxes is left as the previous run set it.
            if (charValue.Length > 0)
            {
                // Each accepted character clears the message and re-enables the other boxes again,
                // which repeats harmlessly. The first rejected character overrides this and ends
                // the loop.
                for (int i = 0; i < charValue.Length; i++)
                {
                    str = charValue[i].ToString();
                    // On a one-character string, IndexOfAny returns 0 when that character is in
                    // letters and -1 otherwise, so this is a plain membership test.
                    if (str.IndexOfAny(letters) >= 0)
                    {
                        newlblone.Text = "";
                        metroTextBox7.Enabled = true;
                         metroTextBox8.Enabled = true;
                    }
                    else
                    {
                        // Message for a character outside letters in this box. The other two
                        // handlers use their own prefixes, so the shared label shows which box
                        // failed.
                        newlblone.Text = "TX輸入錯誤字元";
                        metroTextBox7.Enabled = false;
                        metroTextBox8.Enabled = false;
                        // Stopping here keeps the error in place; if the loop went on, a later
                        // accepted character would clear the message and re-enable the boxes.
                        break;
                        
                    }
                }
            }
            else
            {
                // Clears any message left by an earlier run, including one written by the other
                // two handlers, since newlblone is shared.
                newlblone.Text = "";

            }
            //判斷欄位 -到一半判斷是否有錯誤 要等到輸入完成才確定是否有錯誤

            int a = metroTextBox1.Text.Length;
            // Text of two characters or fewer skips the segment check. newlblone keeps whatever
            // the character check set, and TXTID is not updated.
            if (metroTextBox1.Text.Length > 2)
            {

                // Assigned up front so the array has a value before the try block; the Split
                // result replaces it.
                string[] Arraylimit = new string[0];

                string str1 = metroTextBox1.Text;
                try
                {

                    // RemoveEmptyEntries drops the blanks from leading, trailing or doubled
                    // dashes. "AB--CD" gives the two segments "AB" and "CD", the same as "AB-CD",
                    // while "-ABCD" gives the single segment "ABCD".
                    Arraylimit = str1.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int Express = Arraylimit.Length;
                    string llkc = "";
                    // The segment count is shown before the length limit is checked, so TXTID
                    // changes even when the text is then rejected as too long.
                    TXTID.Text = Express.ToString();

                    // Text made of two-character groups joined by dashes is 3n − 1 characters long
                    // for n groups. Under 144 characters, that allows at most 48 groups (143
                    // characters).
                    if (str1.Length < 144)
                    {

                        // Each case reads the segment at an index chosen by the text length;
                        // through case 112 that index is (length − 2) / 3 rounded down. An index
                        // past the end of the split array throws IndexOutOfRangeException, which
                        // turns too few dashes into the format error in the catch. Lengths 3 and 4
                        // match no case and pass with no lookup.
                        switch (str1.Length)
                        {

                            // Length 5 reads index 1. "AB-CD" splits into two segments and yields
                            // "CD", while "ABCDE" splits into one segment, so the read throws.
                            case 5:
                                // Upper-casing makes lower-case and upper-case input produce the
                                // same segment text.
                                llkc = Arraylimit[1].ToUpper(); //轉大寫
                                break;
                            case 6:
                                llkc = Arraylimit[1].ToUpper();
                                break;
                            case 7:

                                llkc = Arraylimit[1].ToUpper();

                                break;
                            case 8:
                                // Length 8 reads index 2. "AB-CD-EF" has three segments and yields
                                // "EF"; "ABC-DEFG" has only two, so the read throws.
                                llkc = Arraylimit[2].ToUpper();
                                break;
                            case 9:
                                llkc = Arraylimit[2].ToUpper();

                                break;
                            case 10:

                                llkc = Arraylimit[2].ToUpper();

                                break;
                            case 11:
                                llkc = Arraylimit[3].ToUpper();
                                break;
                            case 12:
                                llkc = Arraylimit[3].ToUpper();
                                break;
                            case 13:
                                llkc = Arraylimit[3].ToUpper();
                                break;
                            case 14:
                                llkc = Arraylimit[4].ToUpper();
                                break;
                            case 15:
                                llkc = Arraylimit[4].ToUpper();
                                break;
                            case 16:

                                llkc = Arraylimit[4].ToUpper();

                                break;
                            case 17:
                                // Length 17 fits six two-character groups, as in
                                // "AA-BB-CC-DD-EE-FF", and index 5 is the last group, "FF".
                                llkc = Arraylimit[5].ToUpper();
                                break;
                            case 18:

                                llkc = Arraylimit[5].ToUpper();


                                break;
                            case 19:

                                llkc = Arraylimit[5].ToUpper();

                                break;
                            case 20:

                                llkc = Arraylimit[6].ToUpper();

                                break;
                            case 21:

                                llkc = Arraylimit[6].ToUpper();

                                break;
                            case 22:

                                llkc = Arraylimit[6].ToUpper();

                                break;
                            case 23:

                                llkc = Arraylimit[7].ToUpper();

                                break;
                            case 24:

                                llkc = Arraylimit[7].ToUpper();

                                break;
                            case 25:

                                llkc = Arraylimit[7].ToUpper();

                                break;
                            case 26:

                                llkc = Arraylimit[8].ToUpper();

                                break;
                            case 27:

                                llkc = Arraylimit[8].ToUpper();

                                break;
                            case 28:

                                llkc = Arraylimit[8].ToUpper();

                                break;
                            case 29:

                                llkc = Arraylimit[9].ToUpper();

                                break;
                            case 30:

                                llkc = Arraylimit[9].ToUpper();

                                break;
                            case 31:

                                llkc = Arraylimit[9].ToUpper();

                                break;
                            case 32:

                                llkc = Arraylimit[10].ToUpper();

                                break;
                            case 33:
                                llkc = Arraylimit[10].ToUpper();

                                break;
                            case 34:

                                llkc = Arraylimit[10].ToUpper();

                                break;
                            case 35:

                                llkc = Arraylimit[11].ToUpper();

                                break;
                            case 36:

                                llkc = Arraylimit[11].ToUpper();

                                break;
                            case 37:

                                llkc = Arraylimit[11].ToUpper();

                                break;
                            case 38:

                                llkc = Arraylimit[12].ToUpper();

                                break;
                            case 39:

                                llkc = Arraylimit[12].ToUpper();

                                break;
                            case 40:

                                llkc = Arraylimit[12].ToUpper();

                                break;
                            case 41:

                                llkc = Arraylimit[13].ToUpper();

                                break;
                            case 42:

                                llkc = Arraylimit[13].ToUpper();

                                break;
                            case 43:

                                llkc = Arraylimit[13].ToUpper();


                                break;
                            case 44:
                                // Length 44 is 15 two-character groups joined by dashes, so index
                                // 14 is the last of them; text with fewer dashes throws here.
                                llkc = Arraylimit[14].ToUpper();
                                break;
                            case 45:
                                llkc = Arraylimit[14].ToUpper();
                                break;
                            case 46:

                                llkc = Arraylimit[14].ToUpper();

                                break;
                            case 47:
                                llkc = Arraylimit[15].ToUpper();
                                break;
                            case 48:
                                llkc = Arraylimit[15].ToUpper();
                                break;
                            case 49:
                                llkc = Arraylimit[15].ToUpper();
                                break;
                            case 50:
                                llkc = Arraylimit[16].ToUpper();
                                break;
                            case 51:
                                llkc = Arraylimit[16].ToUpper();
                                break;
                            case 52:
                                llkc = Arraylimit[16].ToUpper();
                                break;
                            case 53:
                                llkc = Arraylimit[17].ToUpper();
                                break;
                            case 54:
                                llkc = Arraylimit[17].ToUpper();
                                break;
                            case 55:
                                llkc = Arraylimit[17].ToUpper();
                                break;
                            case 56:
                                llkc = Arraylimit[18].ToUpper();
                                break;
                            case 57:
                                llkc = Arraylimit[18].ToUpper();
                                break;
                            case 58:
                                llkc = Arraylimit[18].ToUpper();
                                break;
                            case 59:
                                llkc = Arraylimit[19].ToUpper();
                                break;
                            case 60:
                                llkc = Arraylimit[19].ToUpper();
                                break;
                            case 61:
                                llkc = Arraylimit[19].ToUpper();
                                break;
                            case 62:
                                // Length 62 is 21 groups (3 × 21 − 1), and index 20 is the
                                // twenty-first and last group.
                                llkc = Arraylimit[20].ToUpper();
                                break;
                            case 63:
                                llkc = Arraylimit[20].ToUpper();
                                break;
                            case 64:
                                llkc = Arraylimit[20].ToUpper();
                                break;
                            case 65:
                                llkc = Arraylimit[21].ToUpper();
                                break;
                            case 66:
                                llkc = Arraylimit[21].ToUpper();
                                break;
                            case 67:
                                llkc = Arraylimit[21].ToUpper();
                                break;
                            case 68:
                                llkc = Arraylimit[22].ToUpper();
                                break;
                            case 69:
                                llkc = Arraylimit[22].ToUpper();
                                break;
                            case 70:
                                llkc = Arraylimit[22].ToUpper();
                                break;
                            case 71:
                                llkc = Arraylimit[23].ToUpper();
                                break;
                            case 72:
                                llkc = Arraylimit[23].ToUpper();
                                break;
                            case 73:
                                llkc = Arraylimit[23].ToUpper();
                                break;
                            case 74:
                                llkc = Arraylimit[24].ToUpper();
                                break;
                            case 75:
                                llkc = Arraylimit[24].ToUpper();
                                break;
                            case 76:
                                llkc = Arraylimit[24].ToUpper();
                                break;
                            case 77:
                                llkc = Arraylimit[25].ToUpper();
                                break;
                            case 78:
                                llkc = Arraylimit[25].ToUpper();
                                break;
                            case 79:
                                llkc = Arraylimit[25].ToUpper();
                                break;
                            case 80:
                                llkc = Arraylimit[26].ToUpper();
                                break;
                            case 81:
                                llkc = Arraylimit[26].ToUpper();
                                break;
                            case 82:
                                llkc = Arraylimit[26].ToUpper();
                                break;
                            case 83:
                                llkc = Arraylimit[27].ToUpper();
                                break;
                            case 84:
                                llkc = Arraylimit[27].ToUpper();
                                break;
                            case 85:
                                llkc = Arraylimit[27].ToUpper();
                                break;
                            case 86:
                                llkc = Arraylimit[28].ToUpper();
                                break;
                            case 87:
                                llkc = Arraylimit[28].ToUpper();
                                break;
                            case 88:
                                llkc = Arraylimit[28].ToUpper();
                                break;
                            case 89:
                                llkc = Arraylimit[29].ToUpper();
                                break;
                            case 90:
                                llkc = Arraylimit[29].ToUpper();
                                break;
                            case 91:
                                llkc = Arraylimit[29].ToUpper();
                                break;
                            case 92:
                                llkc = Arraylimit[30].ToUpper();
                                break;
                            case 93:
                                llkc = Arraylimit[30].ToUpper();
                                break;
                            case 94:
                                llkc = Arraylimit[30].ToUpper();
                                break;
                            case 95:
                                llkc = Arraylimit[31].ToUpper();
                                break;
                            case 96:
                                llkc = Arraylimit[31].ToUpper();
                                break;
                            case 97:
                                llkc = Arraylimit[31].ToUpper();
                                break;
                            case 98:
                                // Length 98 is 33 groups (3 × 33 − 1), and index 32 is the last
                                // group.
                                llkc = Arraylimit[32].ToUpper();
                                break;
                            case 99:
                                llkc = Arraylimit[32].ToUpper();
                                break;
                            case 100:
                                llkc = Arraylimit[32].ToUpper();
                                break;
                            case 101:
                                llkc = Arraylimit[33].ToUpper();
                                break;
                            case 102:
                                llkc = Arraylimit[33].ToUpper();
                                break;
                            case 103:
                                llkc = Arraylimit[33].ToUpper();
                                break;
                            case 104:
                                llkc = Arraylimit[34].ToUpper();
                                break;
                            case 105:
                                llkc = Arraylimit[34].ToUpper();
                                break;
                            case 106:
                                llkc = Arraylimit[34].ToUpper();
                                break;
                            case 107:
                                llkc = Arraylimit[35].ToUpper();
                                break;
                            case 108:
                                llkc = Arraylimit[35].ToUpper();
                                break;
                            case 109:
                                llkc = Arraylimit[35].ToUpper();
                                break;
                            case 110:
                                llkc = Arraylimit[36].ToUpper();
                                break;
                            case 111:
                                llkc = Arraylimit[36].ToUpper();
                                break;
                            case 112:
                                llkc = Arraylimit[36].ToUpper();
                                break;

                            case 114:
                                llkc = Arraylimit[37].ToUpper();
                                break;
                            case 115:
                                llkc = Arraylimit[37].ToUpper();
                                break;
                            case 116:
                                llkc = Arraylimit[37].ToUpper();
                                break;
                            case 117:
                                llkc = Arraylimit[38].ToUpper();
                                break;
                            case 118:
                                llkc = Arraylimit[38].ToUpper();
                                break;
                            case 119:
                                llkc = Arraylimit[38].ToUpper();
                                break;
                            case 120:
                                llkc = Arraylimit[39].ToUpper();
                                break;
                            case 121:
                                llkc = Arraylimit[39].ToUpper();
                                break;
                            case 122:
                                llkc = Arraylimit[39].ToUpper();
                                break;
                            case 123:
                                llkc = Arraylimit[40].ToUpper();
                                break;
                            case 124:
                                llkc = Arraylimit[40].ToUpper();
                                break;
                            case 125:
                                llkc = Arraylimit[40].ToUpper();
                                break;
                            case 126:
                                llkc = Arraylimit[41].ToUpper();
                                break;
                            case 127:
                                llkc = Arraylimit[41].ToUpper();
                                break;
                            case 128:
                                llkc = Arraylimit[41].ToUpper();
                                break;
                            case 129:
                                llkc = Arraylimit[42].ToUpper();
                                break;
                            case 130:
                                llkc = Arraylimit[42].ToUpper();
                                break;
                            case 131:
                                llkc = Arraylimit[42].ToUpper();
                                break;
                            case 132:
                                llkc = Arraylimit[43].ToUpper();
                                break;
                            case 133:
                                llkc = Arraylimit[43].ToUpper();
                                break;
                            case 134:
                                llkc = Arraylimit[43].ToUpper();
                                break;
                            case 135:
                                llkc = Arraylimit[44].ToUpper();
                                break;
                            case 136:
                                llkc = Arraylimit[44].ToUpper();
                                break;
                            case 137:
                                llkc = Arraylimit[44].ToUpper();
                                break;
                            case 138:
                                llkc = Arraylimit[45].ToUpper();
                                break;
                            case 139:
                                llkc = Arraylimit[45].ToUpper();
                                break;
                            case 140:
                                llkc = Arraylimit[45].ToUpper();
                                break;
                            case 141:
                                llkc = Arraylimit[46].ToUpper();
                                break;
                            case 142:
                                llkc = Arraylimit[46].ToUpper();
                                break;
                            case 143:
                                llkc = Arraylimit[46].ToUpper();
                                break;
                            case 144:
                                llkc = Arraylimit[46].ToUpper();
                                break;

                        }
                    }
                    else
                    {
                        // Reached for text of 144 characters or more, and no segment is read.
                        // Because the message is now non-empty, the two lines below disable both
                        // other boxes.
                        newlblone.Text = "超過byte限制";
                    }

                    //確定沒有錯誤帶入確定
                    metroTextBox7.Enabled = newlblone.Text == "";
                    // Both boxes are enabled only when newlblone is empty, after the character
                    // check and the length limit. A character error from the loop therefore keeps
                    // them disabled even when the segment read succeeded.
                    metroTextBox8.Enabled = newlblone.Text == "";
                }
                catch
                {
                    // Reached when the switch reads a segment index that the split array lacks.
                    // This message replaces any character-check message, and both other boxes are
                    // disabled.
                    newlblone.Text = "輸入字串格式錯誤"; //RX-1-50 判定錯誤欄位
                    metroTextBox7.Enabled = false;
                    metroTextBox8.Enabled = false;
                }


            }
            else
            {
                // For text of two characters or fewer, the shared status label is made visible and
                // emptied.
                lblT1status.Visible = true;
                lblT1status.Text = "";


            }
        }
        /// <summary>
        /// Runs the same two-pass check on metroTextBox7 and locks metroTextBox1 and metroTextBox8
        /// on failure. The length limit is tighter at 48 characters, and the chosen segment is kept
        /// as typed rather than upper-cased.
        /// </summary>
        private void metroTextBox7_Click(object sender, EventArgs e)
        {
            string str = "";
            char[] charValue = metroTextBox7.Text.ToCharArray();
            bool num = false;
            if (charValue.Length > 0)
            {
                for (int i = 0; i < charValue.Length; i++)
                {
                    str = charValue[i].ToString();
                    if (str.IndexOfAny(letters) >= 0)
                    {
                        newlblone.Text = "";
                        // On success the boxes re-enabled are metroTextBox1 and metroTextBox8, the
                        // two other than the one being checked.
                        metroTextBox1.Enabled = true;
                        metroTextBox8.Enabled = true;
                    }
                    else
                    {
                        // Uses the RX prefix, so the shared label shows that metroTextBox7 holds
                        // the bad character.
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
            int a = metroTextBox7.Text.Length;
            if (metroTextBox7.Text.Length > 2)
            {

                string[] Arraylimit = new string[0];

                // Split behaves exactly as in the metroTextBox1 handler, with blanks between
                // doubled dashes dropped.
                string str1 = metroTextBox7.Text;
                try
                {

                    Arraylimit = str1.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int Express = Arraylimit.Length;
                    string llkc = "";

                    // The segment count goes to RXTID before the length limit is checked.
                    RXTID.Text = Express.ToString();
                    // Under 48 characters there is room for at most 16 two-character groups joined
                    // by dashes (47 characters).
                    if (str1.Length < 48)
                    {
                        // For every reachable length from 5 to 47, the index read is (length − 2)
                        // / 3 rounded down: for example 5 → 1, 20 → 6 and 47 → 15. A missing
                        // segment throws into the catch, as in the metroTextBox1 handler.
                        switch (str1.Length)
                        {

                            case 5:
                                llkc = Arraylimit[1];
                                break;
                            case 6:
                                llkc = Arraylimit[1];
                                break;
                            case 7:

                                llkc = Arraylimit[1];

                                break;
                            case 8:
                                llkc = Arraylimit[2];
                                break;
                            case 9:
                                llkc = Arraylimit[2];

                                break;
                            case 10:

                                llkc = Arraylimit[2];

                                break;
                            case 11:
                                llkc = Arraylimit[3];
                                break;
                            case 12:
                                llkc = Arraylimit[3];
                                break;
                            case 13:
                                llkc = Arraylimit[3];
                                break;
                            case 14:
                                llkc = Arraylimit[4];
                                break;
                            case 15:
                                llkc = Arraylimit[4];
                                break;
                            case 16:

                                llkc = Arraylimit[4];

                                break;
                            case 17:
                                llkc = Arraylimit[5];
                                break;
                            case 18:

                                llkc = Arraylimit[5];


                                break;
                            case 19:

                                llkc = Arraylimit[5];

                                break;
                            case 20:

                                // Length 20 fits seven groups, as in "AA-BB-CC-DD-EE-FF-GG", and
                                // index 6 yields "GG".
                                llkc = Arraylimit[6];

                                break;
                            case 21:

                                llkc = Arraylimit[6];

                                break;
                            case 22:

                                llkc = Arraylimit[6];

                                break;
                            case 23:

                                llkc = Arraylimit[7];

                                break;
                            case 24:

                                llkc = Arraylimit[7];

                                break;
                            case 25:

                                llkc = Arraylimit[7];

                                break;
                            case 26:

                                llkc = Arraylimit[8];

                                break;
                            case 27:

                                llkc = Arraylimit[8];

                                break;
                            case 28:

                                llkc = Arraylimit[8];

                                break;
                            case 29:

                                llkc = Arraylimit[9];

                                break;
                            case 30:

                                llkc = Arraylimit[9];

                                break;
                            case 31:

                                llkc = Arraylimit[9];

                                break;
                            case 32:

                                llkc = Arraylimit[10];

                                break;
                            case 33:
                                llkc = Arraylimit[10];

                                break;
                            case 34:

                                llkc = Arraylimit[10];

                                break;
                            case 35:

                                llkc = Arraylimit[11];

                                break;
                            case 36:

                                llkc = Arraylimit[11];

                                break;
                            case 37:

                                llkc = Arraylimit[11];

                                break;
                            case 38:

                                llkc = Arraylimit[12];

                                break;
                            case 39:

                                llkc = Arraylimit[12];

                                break;
                            case 40:

                                llkc = Arraylimit[12];

                                break;
                            case 41:

                                llkc = Arraylimit[13];

                                break;
                            case 42:

                                llkc = Arraylimit[13];

                                break;
                            case 43:

                                llkc = Arraylimit[13];


                                break;
                            case 44:
                                llkc = Arraylimit[14];
                                break;
                            case 45:
                                llkc = Arraylimit[14];
                                break;
                            case 46:

                                llkc = Arraylimit[14];

                                break;
                            case 47:
                                // Length 47 is 16 groups, the longest text this box accepts, and
                                // index 15 is the sixteenth and last group.
                                llkc = Arraylimit[15];
                                break;
                            case 48:
                                llkc = Arraylimit[15];
                                break;
                            case 49:
                                llkc = Arraylimit[15];
                                break;

                        }
                    }
                    else
                    {
                        // Unlike the metroTextBox1 handler, this branch only sets the message.
                        // metroTextBox1 and metroTextBox8 keep the enabled state the character
                        // check gave them, so text made only of accepted characters leaves them
                        // enabled even when it is over the limit.
                        newlblone.Text = "超過byte限制";
                    }
                }
                catch
                {
                    // A segment index past the end of the split array lands here, locking
                    // metroTextBox1 and metroTextBox8 until a later run passes.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox1.Enabled = false;
                    metroTextBox8.Enabled = false;
                }
            }

            else
            {
                // As in the metroTextBox1 handler, short text only empties and shows lblT1status;
                // newlblone keeps the character-check result.
                lblT1status.Visible = true;
                lblT1status.Text = "";

            }
        }
        /// <summary>
        /// Runs the same check on metroTextBox8 with the 48-character limit used for metroTextBox7.
        /// It writes the segment count to RXTID2 and locks metroTextBox7 and metroTextBox1 on
        /// failure.
        /// </summary>
        private void metroTextBox8_Click(object sender, EventArgs e)
        {
            string str = "";
            char[] charValue = metroTextBox8.Text.ToCharArray();
            bool num = false;
            if (charValue.Length > 0)
            {
                for (int i = 0; i < charValue.Length; i++)
                {
                    str = charValue[i].ToString();
                    if (str.IndexOfAny(letters) >= 0)
                    {
                        newlblone.Text = "";
                        metroTextBox7.Enabled = true;
                        metroTextBox1.Enabled = true;
                    }
                    else
                    {
                        // Uses the RX2 prefix, so a character error in this box can be told apart
                        // from one in metroTextBox7.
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
            int a = metroTextBox8.Text.Length;
            if (metroTextBox8.Text.Length > 2)
            {

                string[] Arraylimit = new string[0];

                string str1 = metroTextBox8.Text;
                try
                {

                    // The same dash split is used, so doubled or edge dashes add no empty
                    // segments.
                    Arraylimit = str1.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int Express = Arraylimit.Length;
                    string llkc = "";
                    // The count is written before the limit check, so RXTID2 reflects even
                    // over-long text.
                    RXTID2.Text = Express.ToString();
                    if (str1.Length < 48)
                    {
                        switch (str1.Length)
                        {

                            case 5:
                                llkc = Arraylimit[1];
                                break;
                            case 6:
                                llkc = Arraylimit[1];
                                break;
                            case 7:

                                llkc = Arraylimit[1];

                                break;
                            case 8:
                                llkc = Arraylimit[2];
                                break;
                            case 9:
                                llkc = Arraylimit[2];

                                break;
                            case 10:

                                llkc = Arraylimit[2];

                                break;
                            case 11:
                                // Length 11 reads index 3. "AB-CD-EF-GH" has four segments and
                                // yields "GH"; "ABCD-EFGHIJ" has two, so the read throws into the
                                // catch.
                                llkc = Arraylimit[3];
                                break;
                            case 12:
                                llkc = Arraylimit[3];
                                break;
                            case 13:
                                llkc = Arraylimit[3];
                                break;
                            case 14:
                                llkc = Arraylimit[4];
                                break;
                            case 15:
                                llkc = Arraylimit[4];
                                break;
                            case 16:

                                llkc = Arraylimit[4];

                                break;
                            case 17:
                                llkc = Arraylimit[5];
                                break;
                            case 18:

                                llkc = Arraylimit[5];


                                break;
                            case 19:

                                llkc = Arraylimit[5];

                                break;
                            case 20:

                                llkc = Arraylimit[6];

                                break;
                            case 21:

                                llkc = Arraylimit[6];

                                break;
                            case 22:

                                llkc = Arraylimit[6];

                                break;
                            case 23:

                                llkc = Arraylimit[7];

                                break;
                            case 24:

                                llkc = Arraylimit[7];

                                break;
                            case 25:

                                llkc = Arraylimit[7];

                                break;
                            case 26:

                                llkc = Arraylimit[8];

                                break;
                            case 27:

                                llkc = Arraylimit[8];

                                break;
                            case 28:

                                llkc = Arraylimit[8];

                                break;
                            case 29:

                                llkc = Arraylimit[9];

                                break;
                            case 30:

                                llkc = Arraylimit[9];

                                break;
                            case 31:

                                llkc = Arraylimit[9];

                                break;
                            case 32:

                                llkc = Arraylimit[10];

                                break;
                            case 33:
                                llkc = Arraylimit[10];

                                break;
                            case 34:

                                llkc = Arraylimit[10];

                                break;
                            case 35:

                                llkc = Arraylimit[11];

                                break;
                            case 36:

                                llkc = Arraylimit[11];

                                break;
                            case 37:

                                llkc = Arraylimit[11];

                                break;
                            case 38:

                                llkc = Arraylimit[12];

                                break;
                            case 39:

                                llkc = Arraylimit[12];

                                break;
                            case 40:

                                llkc = Arraylimit[12];

                                break;
                            case 41:

                                llkc = Arraylimit[13];

                                break;
                            case 42:

                                llkc = Arraylimit[13];

                                break;
                            case 43:

                                llkc = Arraylimit[13];


                                break;
                            case 44:
                                llkc = Arraylimit[14];
                                break;
                            case 45:
                                llkc = Arraylimit[14];
                                break;
                            case 46:

                                llkc = Arraylimit[14];

                                break;
                            case 47:
                                llkc = Arraylimit[15];
                                break;
                            case 48:
                                llkc = Arraylimit[15];
                                break;
                            case 49:
                                llkc = Arraylimit[15];
                                break;

                        }
                    }
                    else
                    {
                        // As in the metroTextBox7 handler, this sets only the message;
                        // metroTextBox7 and metroTextBox1 keep the state from the character check.
                        newlblone.Text = "超過byte限制";
                    }

                }
                catch
                {
                    // Any segment read past the end of the array ends here, and both other boxes
                    // are disabled.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox1.Enabled = false;
                    metroTextBox7.Enabled = false;
                }
            }
            else
            {
                // Short text leaves newlblone as the character check set it and only resets the
                // status label.
                lblT1status.Visible = true;
                lblT1status.Text = "";
            }
        }
        
        
        /// <summary>
        /// The body is empty, so raising this handler changes nothing on the form.
        /// </summary>
        private void metroTextBox5_Click(object sender, EventArgs e)
        {

        }

        

        

        /// <summary>
        /// Empty body; a selection change here has no effect in this handler.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty body; a selection change here has no effect in this handler.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty body; a selection change here has no effect in this handler.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        
       

        

        
       
        #endregion
    }
}
