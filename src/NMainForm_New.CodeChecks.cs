/*
 * Checks the text of three MetroFramework text boxes when each is clicked and reports problems in
 * the shared label newlblone. The three boxes tag their messages TX, RX and RX2. Each handler
 * first tests every character against the letters array. For text longer than two characters it
 * then splits the text on dashes, shows the part count in its own ID label, and reads one part at
 * an index worked out from the text length. Too few parts makes that read throw, and the catch
 * turns this into a format message. While one box holds a bad value the handler disables the other
 * two boxes. Because all three handlers write to newlblone and lblT1status, the message on screen
 * comes from whichever handler ran last.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.DirectoryServices;
namespace TALBETO
{
  public partial class NMainForm_New : MetroForm
  {
    /// <summary>
    /// Handles clicks on metroTextBox1, the TX box: it validates the characters, then the
    /// dash-separated layout, and toggles metroTextBox7 and metroTextBox8 to match. The TX box
    /// accepts up to 143 characters, while the two RX handlers below cap at 47.
    /// </summary>
    void metroTextBox1_Click(object sender, EventArgs e)
    {
      // Holds the current character as a one-character string, because IndexOfAny is called on a
      // string and takes the letters array as its set.
      string text1 = "";
      char[] chArray1 = this.metroTextBox1.Text.ToCharArray();
      // For empty text the label is only cleared, and the Enabled state of the other two boxes is
      // left as it was.
      if (chArray1.Length != 0)
      {
        for (int index = 0; index < chArray1.Length; ++index)
        {
          // Each pass reads the next character, and the first one that fails decides the status
          // and the enabled state.
          text1 = chArray1[index].ToString();
          // On a one-character string IndexOfAny returns 0 when that character is in letters and
          // -1 when it is not, so the test asks whether this single character is allowed.
          if (text1.IndexOfAny(this.letters) >= 0)
          {
            // Every passing character clears the label again, which also wipes any message left by
            // the RX handlers; the label stays empty only if all characters pass.
            this.newlblone.Text = "";
            this.metroTextBox7.Enabled = true;
            this.metroTextBox8.Enabled = true;
          }
          else
          {
            this.newlblone.Text = "TX輸入錯誤字元";
            this.metroTextBox7.Enabled = false;
            this.metroTextBox8.Enabled = false;
            // Stops at the first bad character, but the length check below still runs and may
            // overwrite this message.
            break;
          }
        }
      }
      else
        this.newlblone.Text = "";
      // Text of one or two characters skips the split entirely and goes to the else branch at the
      // end.
      if (this.metroTextBox1.Text.Length > 2)
      {
        string str1 = this.metroTextBox1.Text;
        try
        {
          // RemoveEmptyEntries drops empty pieces, so "AA--BB" yields two parts and a leading or
          // trailing dash adds none.
          string[] strArray2 = str1.Split(new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries);
          int num2 = strArray2.Length;
          string str2 = "";
          // TXTID gets the part count before the length limit is checked, so even over-long text
          // updates it.
          this.TXTID.Text = num2.ToString();
          if (str1.Length < 144)
          {
            // Each case reads strArray2[(length − 2) / 3] in integer division, which assumes
            // groups of two characters joined by dashes. For "AA-BB-CC" (length 8) the index is 6
            // / 3 = 2, giving "CC". For "AABBCCDD" (also length 8) there is only one part, so
            // strArray2[2] throws IndexOutOfRangeException and the catch reports a format error.
            // Lengths 3 and 4 match no case, so nothing is read and nothing can fail here.
            switch (str1.Length)
            {
              case 5:
                // In this handler the chosen part is upper-cased into str2; the RX handlers store
                // it as is.
                str2 = strArray2[1].ToUpper();
                break;
              case 6:
                str2 = strArray2[1].ToUpper();
                break;
              case 7:
                str2 = strArray2[1].ToUpper();
                break;
              case 8:
                str2 = strArray2[2].ToUpper();
                break;
              case 9:
                str2 = strArray2[2].ToUpper();
                break;
              case 10:
                str2 = strArray2[2].ToUpper();
                break;
              case 11:
                str2 = strArray2[3].ToUpper();
                break;
              case 12:
                str2 = strArray2[3].ToUpper();
                break;
              case 13:
                str2 = strArray2[3].ToUpper();
                break;
              case 14:
                str2 = strArray2[4].ToUpper();
                break;
              case 15:
                str2 = strArray2[4].ToUpper();
                break;
              case 16:
                str2 = strArray2[4].ToUpper();
                break;
              case 17:
                str2 = strArray2[5].ToUpper();
                break;
              case 18:
                str2 = strArray2[5].ToUpper();
                break;
              case 19:
                str2 = strArray2[5].ToUpper();
                break;
              case 20:
                str2 = strArray2[6].ToUpper();
                break;
              case 21:
                str2 = strArray2[6].ToUpper();
                break;
              case 22:
                str2 = strArray2[6].ToUpper();
                break;
              case 23:
                str2 = strArray2[7].ToUpper();
                break;
              case 24:
                str2 = strArray2[7].ToUpper();
                break;
              case 25:
                str2 = strArray2[7].ToUpper();
                break;
              case 26:
                str2 = strArray2[8].ToUpper();
                break;
              case 27:
                str2 = strArray2[8].ToUpper();
                break;
              case 28:
                str2 = strArray2[8].ToUpper();
                break;
              case 29:
                str2 = strArray2[9].ToUpper();
                break;
              case 30:
                str2 = strArray2[9].ToUpper();
                break;
              case 31:
                str2 = strArray2[9].ToUpper();
                break;
              case 32:
                str2 = strArray2[10].ToUpper();
                break;
              case 33:
                str2 = strArray2[10].ToUpper();
                break;
              case 34:
                str2 = strArray2[10].ToUpper();
                break;
              case 35:
                str2 = strArray2[11].ToUpper();
                break;
              case 36:
                str2 = strArray2[11].ToUpper();
                break;
              case 37:
                str2 = strArray2[11].ToUpper();
                break;
              case 38:
                str2 = strArray2[12].ToUpper();
                break;
              case 39:
                str2 = strArray2[12].ToUpper();
                break;
              case 40:
                str2 = strArray2[12].ToUpper();
                break;
              case 41:
                str2 = strArray2[13].ToUpper();
                break;
              case 42:
                str2 = strArray2[13].ToUpper();
                break;
              case 43:
                str2 = strArray2[13].ToUpper();
                break;
              case 44:
                str2 = strArray2[14].ToUpper();
                break;
              case 45:
                str2 = strArray2[14].ToUpper();
                break;
              case 46:
                str2 = strArray2[14].ToUpper();
                break;
              case 47:
                str2 = strArray2[15].ToUpper();
                break;
              case 48:
                str2 = strArray2[15].ToUpper();
                break;
              case 49:
                str2 = strArray2[15].ToUpper();
                break;
              case 50:
                str2 = strArray2[16].ToUpper();
                break;
              case 51:
                str2 = strArray2[16].ToUpper();
                break;
              case 52:
                str2 = strArray2[16].ToUpper();
                break;
              case 53:
                str2 = strArray2[17].ToUpper();
                break;
              case 54:
                str2 = strArray2[17].ToUpper();
                break;
              case 55:
                str2 = strArray2[17].ToUpper();
                break;
              case 56:
                str2 = strArray2[18].ToUpper();
                break;
              case 57:
                str2 = strArray2[18].ToUpper();
                break;
              case 58:
                str2 = strArray2[18].ToUpper();
                break;
              case 59:
                str2 = strArray2[19].ToUpper();
                break;
              case 60:
                str2 = strArray2[19].ToUpper();
                break;
              case 61:
                str2 = strArray2[19].ToUpper();
                break;
              case 62:
                str2 = strArray2[20].ToUpper();
                break;
              case 63:
                str2 = strArray2[20].ToUpper();
                break;
              case 64:
                str2 = strArray2[20].ToUpper();
                break;
              case 65:
                str2 = strArray2[21].ToUpper();
                break;
              case 66:
                str2 = strArray2[21].ToUpper();
                break;
              case 67:
                str2 = strArray2[21].ToUpper();
                break;
              case 68:
                str2 = strArray2[22].ToUpper();
                break;
              case 69:
                str2 = strArray2[22].ToUpper();
                break;
              case 70:
                str2 = strArray2[22].ToUpper();
                break;
              case 71:
                str2 = strArray2[23].ToUpper();
                break;
              case 72:
                str2 = strArray2[23].ToUpper();
                break;
              case 73:
                str2 = strArray2[23].ToUpper();
                break;
              case 74:
                str2 = strArray2[24].ToUpper();
                break;
              case 75:
                str2 = strArray2[24].ToUpper();
                break;
              case 76:
                str2 = strArray2[24].ToUpper();
                break;
              case 77:
                str2 = strArray2[25].ToUpper();
                break;
              case 78:
                str2 = strArray2[25].ToUpper();
                break;
              case 79:
                str2 = strArray2[25].ToUpper();
                break;
              case 80:
                str2 = strArray2[26].ToUpper();
                break;
              case 81:
                str2 = strArray2[26].ToUpper();
                break;
              case 82:
                str2 = strArray2[26].ToUpper();
                break;
              case 83:
                str2 = strArray2[27].ToUpper();
                break;
              case 84:
                str2 = strArray2[27].ToUpper();
                break;
              case 85:
                str2 = strArray2[27].ToUpper();
                break;
              case 86:
                str2 = strArray2[28].ToUpper();
                break;
              case 87:
                str2 = strArray2[28].ToUpper();
                break;
              case 88:
                str2 = strArray2[28].ToUpper();
                break;
              case 89:
                str2 = strArray2[29].ToUpper();
                break;
              case 90:
                str2 = strArray2[29].ToUpper();
                break;
              case 91:
                str2 = strArray2[29].ToUpper();
                break;
              case 92:
                str2 = strArray2[30].ToUpper();
                break;
              case 93:
                str2 = strArray2[30].ToUpper();
                break;
              case 94:
                str2 = strArray2[30].ToUpper();
                break;
              case 95:
                str2 = strArray2[31].ToUpper();
                break;
              case 96:
                str2 = strArray2[31].ToUpper();
                break;
              case 97:
                str2 = strArray2[31].ToUpper();
                break;
              case 98:
                str2 = strArray2[32].ToUpper();
                break;
              case 99:
                str2 = strArray2[32].ToUpper();
                break;
              case 100:
                str2 = strArray2[32].ToUpper();
                break;
              case 101:
                str2 = strArray2[33].ToUpper();
                break;
              case 102:
                str2 = strArray2[33].ToUpper();
                break;
              case 103:
                str2 = strArray2[33].ToUpper();
                break;
              case 104:
                str2 = strArray2[34].ToUpper();
                break;
              case 105:
                str2 = strArray2[34].ToUpper();
                break;
              case 106:
                str2 = strArray2[34].ToUpper();
                break;
              case 107:
                str2 = strArray2[35].ToUpper();
                break;
              case 108:
                str2 = strArray2[35].ToUpper();
                break;
              case 109:
                str2 = strArray2[35].ToUpper();
                break;
              case 110:
                str2 = strArray2[36].ToUpper();
                break;
              case 111:
                str2 = strArray2[36].ToUpper();
                break;
              case 112:
                str2 = strArray2[36].ToUpper();
                break;
              case 114:
                str2 = strArray2[37].ToUpper();
                break;
              case 115:
                str2 = strArray2[37].ToUpper();
                break;
              case 116:
                str2 = strArray2[37].ToUpper();
                break;
              case 117:
                str2 = strArray2[38].ToUpper();
                break;
              case 118:
                str2 = strArray2[38].ToUpper();
                break;
              case 119:
                str2 = strArray2[38].ToUpper();
                break;
              case 120:
                str2 = strArray2[39].ToUpper();
                break;
              case 121:
                str2 = strArray2[39].ToUpper();
                break;
              case 122:
                str2 = strArray2[39].ToUpper();
                break;
              case 123:
                str2 = strArray2[40].ToUpper();
                break;
              case 124:
                str2 = strArray2[40].ToUpper();
                break;
              case 125:
                str2 = strArray2[40].ToUpper();
                break;
              case 126:
                str2 = strArray2[41].ToUpper();
                break;
              case 127:
                str2 = strArray2[41].ToUpper();
                break;
              case 128:
                str2 = strArray2[41].ToUpper();
                break;
              case 129:
                str2 = strArray2[42].ToUpper();
                break;
              case 130:
                str2 = strArray2[42].ToUpper();
                break;
              case 131:
                str2 = strArray2[42].ToUpper();
                break;
              case 132:
                str2 = strArray2[43].ToUpper();
                break;
              case 133:
                str2 = strArray2[43].ToUpper();
                break;
              case 134:
                str2 = strArray2[43].ToUpper();
                break;
              case 135:
                str2 = strArray2[44].ToUpper();
                break;
              case 136:
                str2 = strArray2[44].ToUpper();
                break;
              case 137:
                str2 = strArray2[44].ToUpper();
                break;
              case 138:
                str2 = strArray2[45].ToUpper();
                break;
              case 139:
                str2 = strArray2[45].ToUpper();
                break;
              case 140:
                str2 = strArray2[45].ToUpper();
                break;
              case 141:
                str2 = strArray2[46].ToUpper();
                break;
              case 142:
                str2 = strArray2[46].ToUpper();
                break;
              case 143:
                str2 = strArray2[46].ToUpper();
                break;
              case 144:
                str2 = strArray2[46].ToUpper();
                break;
            }
          }
          else
            this.newlblone.Text = "超過byte限制";
          // The Enabled state is recomputed from whatever the label now holds. So a character
          // error left over from the loop keeps both boxes disabled even when the split succeeded,
          // and the over-limit message disables them too.
          this.metroTextBox7.Enabled = this.newlblone.Text == "";
          this.metroTextBox8.Enabled = this.newlblone.Text == "";
        }
        catch
        {
          // Catches any exception from the try block, chiefly the out-of-range index from the
          // switch. Its format message replaces any character-check message and disables both
          // other boxes.
          this.newlblone.Text = "輸入字串格式錯誤";
          this.metroTextBox7.Enabled = false;
          this.metroTextBox8.Enabled = false;
        }
      }
      else
      {
        // For text of one or two characters, lblT1status is shown with empty text while newlblone
        // and the Enabled states keep what the character loop set. The two RX handlers use the
        // same label here.
        this.lblT1status.Visible = true;
        this.lblT1status.Text = "";
      }
    }

    /// <summary>
    /// Handles clicks on metroTextBox7, the RX box, with the same character and layout checks as
    /// the TX handler. It toggles metroTextBox1 and metroTextBox8, writes its part count to RXTID
    /// and caps the text below 48 characters.
    /// </summary>
    void metroTextBox7_Click(object sender, EventArgs e)
    {
      // Same role as in the TX handler: the current character as a string, so IndexOfAny can test
      // it against letters.
      string text1 = "";
      char[] chArray1 = this.metroTextBox7.Text.ToCharArray();
      // Empty text clears the label and leaves the Enabled state of metroTextBox1 and
      // metroTextBox8 unchanged.
      if (chArray1.Length != 0)
      {
        for (int index = 0; index < chArray1.Length; ++index)
        {
          // Each pass reads the next character, and the first one that fails decides the
          // status here too.
          text1 = chArray1[index].ToString();
          // Returns 0 for an allowed character and -1 otherwise, exactly as in the TX handler.
          if (text1.IndexOfAny(this.letters) >= 0)
          {
            // Each passing character clears the shared label, including a message set by the TX or
            // RX2 handler.
            this.newlblone.Text = "";
            this.metroTextBox1.Enabled = true;
            this.metroTextBox8.Enabled = true;
          }
          else
          {
            // The RX tag in this message is what tells the user which of the three boxes failed,
            // since all three share newlblone.
            this.newlblone.Text = "RX輸入錯誤字元";
            this.metroTextBox1.Enabled = false;
            this.metroTextBox8.Enabled = false;
            break;
          }
        }
      }
      else
        this.newlblone.Text = "";
      // One or two characters skip the split and only reset lblT1status.
      if (this.metroTextBox7.Text.Length > 2)
      {
        string str1 = this.metroTextBox7.Text;
        try
        {
          // Empty pieces are dropped, so repeated, leading or trailing dashes do not count as
          // parts.
          string[] strArray2 = str1.Split(new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries);
          int num2 = strArray2.Length;
          string str2 = "";
          // RXTID shows the number of non-empty parts, even when the text turns out to be too
          // long.
          this.RXTID.Text = num2.ToString();
          // Text of 48 or more characters gets the over-limit message instead of the switch.
          // Unlike the TX handler, this handler does not recompute Enabled afterwards, so
          // metroTextBox1 and metroTextBox8 keep whatever state the character loop gave them.
          if (str1.Length < 48)
          {
            // Uses the same index rule (length − 2) / 3. For example, fifteen "AA-" groups
            // followed by "AA" give 47 characters and sixteen parts, so (47 − 2) / 3 = 15 reads
            // strArray2[15], the last part. Text of that length with fewer parts throws and lands
            // in the catch.
            switch (str1.Length)
            {
              case 5:
                // The part is kept in its original case here, unlike the TX handler's ToUpper.
                str2 = strArray2[1];
                break;
              case 6:
                str2 = strArray2[1];
                break;
              case 7:
                str2 = strArray2[1];
                break;
              case 8:
                str2 = strArray2[2];
                break;
              case 9:
                str2 = strArray2[2];
                break;
              case 10:
                str2 = strArray2[2];
                break;
              case 11:
                str2 = strArray2[3];
                break;
              case 12:
                str2 = strArray2[3];
                break;
              case 13:
                str2 = strArray2[3];
                break;
              case 14:
                str2 = strArray2[4];
                break;
              case 15:
                str2 = strArray2[4];
                break;
              case 16:
                str2 = strArray2[4];
                break;
              case 17:
                str2 = strArray2[5];
                break;
              case 18:
                str2 = strArray2[5];
                break;
              case 19:
                str2 = strArray2[5];
                break;
              case 20:
                str2 = strArray2[6];
                break;
              case 21:
                str2 = strArray2[6];
                break;
              case 22:
                str2 = strArray2[6];
                break;
              case 23:
                str2 = strArray2[7];
                break;
              case 24:
                str2 = strArray2[7];
                break;
              case 25:
                str2 = strArray2[7];
                break;
              case 26:
                str2 = strArray2[8];
                break;
              case 27:
                str2 = strArray2[8];
                break;
              case 28:
                str2 = strArray2[8];
                break;
              case 29:
                str2 = strArray2[9];
                break;
              case 30:
                str2 = strArray2[9];
                break;
              case 31:
                str2 = strArray2[9];
                break;
              case 32:
                str2 = strArray2[10];
                break;
              case 33:
                str2 = strArray2[10];
                break;
              case 34:
                str2 = strArray2[10];
                break;
              case 35:
                str2 = strArray2[11];
                break;
              case 36:
                str2 = strArray2[11];
                break;
              case 37:
                str2 = strArray2[11];
                break;
              case 38:
                str2 = strArray2[12];
                break;
              case 39:
                str2 = strArray2[12];
                break;
              case 40:
                str2 = strArray2[12];
                break;
              case 41:
                str2 = strArray2[13];
                break;
              case 42:
                str2 = strArray2[13];
                break;
              case 43:
                str2 = strArray2[13];
                break;
              case 44:
                str2 = strArray2[14];
                break;
              case 45:
                str2 = strArray2[14];
                break;
              case 46:
                str2 = strArray2[14];
                break;
              case 47:
                str2 = strArray2[15];
                break;
              case 48:
                str2 = strArray2[15];
                break;
              case 49:
                str2 = strArray2[15];
                break;
            }
          }
          else
            this.newlblone.Text = "超過byte限制";
        }
        catch
        {
          // A failed read, such as too few dash-separated parts for the length, disables the TX
          // box and the RX2 box and replaces any earlier message in the label.
          this.newlblone.Text = "輸入字串格式錯誤";
          this.metroTextBox1.Enabled = false;
          this.metroTextBox8.Enabled = false;
        }
      }
      else
      {
        // Short RX text reveals lblT1status with empty text, the same label the TX and RX2
        // handlers use.
        this.lblT1status.Visible = true;
        this.lblT1status.Text = "";
      }
    }

    /// <summary>
    /// Handles clicks on metroTextBox8, the RX2 box. It mirrors the RX handler but toggles
    /// metroTextBox7 and metroTextBox1 and writes its part count to RXTID2.
    /// </summary>
    void metroTextBox8_Click(object sender, EventArgs e)
    {
      // Holds the current character as a string for the IndexOfAny test against letters.
      string text1 = "";
      char[] chArray1 = this.metroTextBox8.Text.ToCharArray();
      // Empty text only clears the label; the other two boxes keep their current Enabled state.
      if (chArray1.Length != 0)
      {
        for (int index = 0; index < chArray1.Length; ++index)
        {
          // Each pass reads the next character, and the first one that fails decides the status.
          text1 = chArray1[index].ToString();
          // A single-character string gives 0 from IndexOfAny when the character is in letters and
          // -1 when it is not.
          if (text1.IndexOfAny(this.letters) >= 0)
          {
            // Every passing character clears the shared label and re-enables the RX and TX boxes,
            // so the final state reflects only this box's characters.
            this.newlblone.Text = "";
            this.metroTextBox7.Enabled = true;
            this.metroTextBox1.Enabled = true;
          }
          else
          {
            // The RX2 tag distinguishes this box's character error from the TX and RX messages in
            // the same label.
            this.newlblone.Text = "RX2輸入錯誤字元";
            this.metroTextBox7.Enabled = false;
            this.metroTextBox1.Enabled = false;
            break;
          }
        }
      }
      else
        this.newlblone.Text = "";
      // Text of one or two characters goes straight to the lblT1status reset below.
      if (this.metroTextBox8.Text.Length > 2)
      {
        string str1 = this.metroTextBox8.Text;
        try
        {
          // Splitting with RemoveEmptyEntries means doubled, leading or trailing dashes add no
          // parts.
          string[] strArray2 = str1.Split(new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries);
          int num2 = strArray2.Length;
          string str2 = "";
          // RXTID2 shows the part count whether or not the text passes the length limit.
          this.RXTID2.Text = num2.ToString();
          // The limit is 47 characters. As in the RX handler, the over-limit message is set
          // without recomputing the other boxes' Enabled state.
          if (str1.Length < 48)
          {
            // The index is (length − 2) / 3. For example "AA-BB" (length 5) reads strArray2[1] =
            // "BB", while "AABBC" (also length 5) has one part and throws, which sends control to
            // the catch.
            switch (str1.Length)
            {
              case 5:
                // The selected part is stored without changing its case.
                str2 = strArray2[1];
                break;
              case 6:
                str2 = strArray2[1];
                break;
              case 7:
                str2 = strArray2[1];
                break;
              case 8:
                str2 = strArray2[2];
                break;
              case 9:
                str2 = strArray2[2];
                break;
              case 10:
                str2 = strArray2[2];
                break;
              case 11:
                str2 = strArray2[3];
                break;
              case 12:
                str2 = strArray2[3];
                break;
              case 13:
                str2 = strArray2[3];
                break;
              case 14:
                str2 = strArray2[4];
                break;
              case 15:
                str2 = strArray2[4];
                break;
              case 16:
                str2 = strArray2[4];
                break;
              case 17:
                str2 = strArray2[5];
                break;
              case 18:
                str2 = strArray2[5];
                break;
              case 19:
                str2 = strArray2[5];
                break;
              case 20:
                str2 = strArray2[6];
                break;
              case 21:
                str2 = strArray2[6];
                break;
              case 22:
                str2 = strArray2[6];
                break;
              case 23:
                str2 = strArray2[7];
                break;
              case 24:
                str2 = strArray2[7];
                break;
              case 25:
                str2 = strArray2[7];
                break;
              case 26:
                str2 = strArray2[8];
                break;
              case 27:
                str2 = strArray2[8];
                break;
              case 28:
                str2 = strArray2[8];
                break;
              case 29:
                str2 = strArray2[9];
                break;
              case 30:
                str2 = strArray2[9];
                break;
              case 31:
                str2 = strArray2[9];
                break;
              case 32:
                str2 = strArray2[10];
                break;
              case 33:
                str2 = strArray2[10];
                break;
              case 34:
                str2 = strArray2[10];
                break;
              case 35:
                str2 = strArray2[11];
                break;
              case 36:
                str2 = strArray2[11];
                break;
              case 37:
                str2 = strArray2[11];
                break;
              case 38:
                str2 = strArray2[12];
                break;
              case 39:
                str2 = strArray2[12];
                break;
              case 40:
                str2 = strArray2[12];
                break;
              case 41:
                str2 = strArray2[13];
                break;
              case 42:
                str2 = strArray2[13];
                break;
              case 43:
                str2 = strArray2[13];
                break;
              case 44:
                str2 = strArray2[14];
                break;
              case 45:
                str2 = strArray2[14];
                break;
              case 46:
                str2 = strArray2[14];
                break;
              case 47:
                str2 = strArray2[15];
                break;
              case 48:
                str2 = strArray2[15];
                break;
              case 49:
                str2 = strArray2[15];
                break;
            }
          }
          else
            this.newlblone.Text = "超過byte限制";
        }
        catch
        {
          // Any exception in the split or indexing shows the format message and disables the TX
          // box and the RX box.
          this.newlblone.Text = "輸入字串格式錯誤";
          this.metroTextBox1.Enabled = false;
          this.metroTextBox7.Enabled = false;
        }
      }
      else
      {
        // Short RX2 text shows lblT1status with empty text and leaves newlblone as the character
        // loop set it.
        this.lblT1status.Visible = true;
        this.lblT1status.Text = "";
      }
    }

    /// <summary>
    /// The body is empty, so clicking metroTextBox5 runs no validation and changes no control.
    /// </summary>
    void metroTextBox5_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The body is empty; changing the selection in comboBox3 updates nothing on the form.
    /// </summary>
    void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The body is empty; a new selection in comboBox4 has no effect here.
    /// </summary>
    void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The body is empty; a new selection in comboBox5 has no effect here.
    /// </summary>
    void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
  }
}
