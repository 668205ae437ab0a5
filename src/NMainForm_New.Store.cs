  /*
   * Copies the form's settings for one tile into the dataGridView1 row whose index is that tile's
   * number, mostly as hex text, and updates the tile captions to match. savetemp first checks the
   * tile number and labels the tile. It then encodes the serial settings and writes them to rows 1
   * to 63, and writes the chosen tile's relay, beep, brightness and colour cells. After that it
   * splits the transmit string and two receive strings on '-' into one cell per part, and finishes
   * with the counts, the status and note cells and the file name. Between steps it uses the
   * SelectTile field and the TXTID, RXTID, RXTID2 and lblT1status controls as scratch state. Each
   * early return keeps every cell already written, so a failed save leaves a partly updated row.
   */
  using System;
  using System.Windows.Forms;
  using Newtonsoft.Json;
  using Newtonsoft.Json.Linq;
  using MetroFramework;

  namespace TALBETO
  {
      public partial class NMainForm_New : MetroFramework.Forms.MetroForm
      {
          /// <summary>
          /// defaultmetro is the tile number and also the row index used in dataGridView1 for every
          /// per-tile cell. Rows 1 to 63 and the selected row must exist, and the grid needs at
          /// least 123 columns (cells up to 122 are written), or the indexer throws. No try covers
          /// the steps before the transmit string, so any exception there leaves the method to its
          /// caller.
          /// </summary>
          public void savetemp(int defaultmetro)
          {
              // Starts as an empty array and is replaced by the split result only when the
              // transmit string has three or more characters.
              string[] tempspilit = new string[] { };
              // The transmit text is read once here. Later steps read metroTextBox1.Text directly,
              // and both hold the same value because nothing in between changes the box.
              string textid = metroTextBox1.Text;
              // SelectTile is assigned before the zero check, so after a call with 0 the field
              // also holds 0.
              SelectTile = defaultmetro;
              // label1 is cleared so that it shows only messages raised by this call, such as the
              // missing-tile prompt or the 15-part limit.
              label1.Text = "";
              // Zero means no tile is selected. label1 gets a prompt and no cell or caption
              // changes, because the whole save sits in the else branch.
              if (defaultmetro == 0)
              {
                  label1.Text = "請選取按鈕後再儲存";

              }
              else
              {
                  // With no caption in metroTextBox5, the selected tile's caption becomes just its
                  // number. For example, tile 7 shows "7". Upper-casing a string of digits leaves
                  // it unchanged.
                  if (metroTextBox5.Text == "")
                  {
                      // Only tiles 1 to 42 and 61 to 69 have a case. Any other number, such as 50,
                      // changes no caption, but the grid row of that number is still written by
                      // the steps below.
                      switch (SelectTile)
                      {
                          case 1:
                              metroTile1.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 2:
                              metroTile2.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 3:
                              metroTile3.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 4:
                              metroTile4.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 5:
                              metroTile5.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 6:
                              metroTile6.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 7:
                              metroTile7.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 8:
                              metroTile8.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 9:
                              metroTile9.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 10:
                              metroTile10.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 11:
                              metroTile11.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 12:
                              metroTile12.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 13:
                              metroTile13.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 14:
                              metroTile14.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 15:
                              metroTile15.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 16:
                              metroTile16.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 17:
                              metroTile17.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 18:
                              metroTile18.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 19:
                              metroTile19.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 20:
                              metroTile20.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 21:
                              metroTile21.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 22:
                              metroTile22.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 23:
                              metroTile23.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 24:
                              metroTile24.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 25:
                              metroTile25.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 26:
                              metroTile26.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 27:
                              metroTile27.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 28:
                              metroTile28.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 29:
                              metroTile29.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 30:
                              metroTile30.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 31:
                              metroTile31.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 32:
                              metroTile32.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 33:
                              metroTile33.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 34:
                              metroTile34.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 35:
                              metroTile35.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 36:
                              metroTile36.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 37:
                              metroTile37.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 38:
                              metroTile38.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 39:
                              metroTile39.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 40:
                              metroTile40.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 41:
                              metroTile41.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 42:
                              metroTile42.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 61:
                              metroTile61.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 62:
                              metroTile62.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 63:
                              metroTile63.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 64:
                              metroTile64.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 65:
                              metroTile65.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 66:
                              metroTile66.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 67:
                              metroTile67.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 68:
                              metroTile68.Text = SelectTile.ToString().ToUpper();
                              break;
                          case 69:
                              metroTile69.Text = SelectTile.ToString().ToUpper();
                              break;
                      }
                  }
                  // This branch and the one above exclude each other, since metroTextBox5 is not
                  // changed between the two checks. The caption becomes number, dash and text, for
                  // example tile 7 with "Lamp" gives "7-Lamp". Only tile 1 is upper-cased
                  // ("1-LAMP"). The captions of tiles 1 to 42 are overwritten again by strparser
                  // further down when the save gets that far, while tiles 61 to 69 keep the text
                  // set here.
                  if (metroTextBox5.Text != "")
                  {
                      switch (SelectTile)
                      {
                          case 1:
                              metroTile1.Text = (SelectTile + "-" + metroTextBox5.Text).ToUpper();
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
                  }
                  // Maps the selected baud rate to a four-bit binary code, from 0000 for 1200 up
                  // to 1000 for 38400. A rate with no case leaves the code empty, which makes the
                  // combined bit string shorter.
                  string modbuscomm = "";
                  // SelectedItem must not be null for this and the three switches below. Calling
                  // ToString on a missing selection throws before any grid cell is written.
                  switch (SelBaudrate.SelectedItem.ToString())
                  {
                      case "1200":
                          modbuscomm = "0000";
                          break;
                      case "1800":
                          modbuscomm = "0001";
                          break;
                      case "2400":
                          modbuscomm = "0010";
                          break;
                      case "4800":
                          modbuscomm = "0011";
                          break;
                      case "7200":
                          modbuscomm = "0100";
                          break;
                      case "9600":
                          modbuscomm = "0101";
                          break;
                      case "14400":
                          modbuscomm = "0110";
                          break;
                      case "19200":
                          modbuscomm = "0111";
                          break;
                      case "38400":
                          modbuscomm = "1000";
                          break;
                  }
                  // Parity is two bits: 00 for None, 10 for Odd, 11 for Even. No listed choice
                  // produces 01.
                  string parity = "";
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
                  // Data bits is a single bit, 0 for 8 bits and 1 for 7 bits.
                  string databits = "";
                  switch (selDatabits.SelectedItem.ToString())
                  {
                      case "8 bits":
                          databits = "0";
                          break;
                      case "7 bits":
                          databits = "1";
                          break;
                  }
                  // The stop setting is a single bit: 1 for one stop bit and 0 for two.
                  string stop = "";
                  switch (SelStop.SelectedItem.ToString())
                  {
                      case "1 bit":
                          stop = "1";
                          break;
                      case "2 bits":
                          stop = "0";
                          break;
                  }
                  // The bit order is baud (4), stop (1), data bits (1), parity (2). For example,
                  // 9600, 1 bit, 8 bits and None give "0101" + "1" + "0" + "00" = "01011000". That
                  // eight-character string is what BinaryStringToHexString converts for the grid.
                  string comm2 = modbuscomm + stop + databits + parity;
                  string comm16 = BinaryStringToHexString(comm2);

                  // The serial byte is shared. Every row from 1 to 63 gets the same value in cell
                  // 7, whichever tile is being saved. Row 0 is never written, and rows above 63
                  // are not reached by this loop.
                  for (int i = 1; i < 64; i++)
                  {
                      dataGridView1.Rows[i].Cells[7].Value = comm16;
                  }
                  // Cell 10 is per tile: "03" when checkBox1 is ticked and "00" otherwise.
                  if (checkBox1.Checked == true)
                  {
                      dataGridView1.Rows[SelectTile].Cells[10].Value = "03";
                  }
                  else
                  {
                      dataGridView1.Rows[SelectTile].Cells[10].Value = "00";
                  }

                  // FF is the relay value when cmbrelay's text matches none of the cases below, as
                  // well as for "None". Each listed choice maps to its own code from 01 to 08.
                  string relayCtrl = "FF";

                  switch (cmbrelay.SelectedItem.ToString())
                  {
                      case "None":
                          relayCtrl = "FF";
                          break;
                      case "1 ON":
                          relayCtrl = "01";
                          break;
                      case "1 OFF":
                          relayCtrl = "02";
                          break;
                      case "2 ON":
                          relayCtrl = "03";
                          break;
                      case "2 OFF":
                          relayCtrl = "04";
                          break;
                      case "1 ON 2 OFF":
                          relayCtrl = "05";
                          break;
                      case "1 OFF 2 ON":
                          relayCtrl = "06";
                          break;
                      case "ALL ON":
                          relayCtrl = "07";
                          break;
                      case "ALL OFF":
                          relayCtrl = "08";
                          break;
                  }

                  // Unlike the serial byte, the relay code goes only into the selected tile's row.
                  dataGridView1.Rows[SelectTile].Cells[8].Value = relayCtrl.ToUpper();
                  // Cell 9 is set to "01" on every row from 1 to 63 on each save, so a value
                  // edited there by hand does not survive.
                  for (int i = 1; i < 64; i++)
                  {
                      dataGridView1.Rows[i].Cells[9].Value = "01";
                  }
                  //Item 2: Key beep
                  string keybeep = "FF";
                  // The first entry of Keybtn stores FF and any other entry stores 01, in cell 110
                  // of the selected row.
                  keybeep = Keybtn.SelectedIndex == 0 ? "FF" : "01";
                  dataGridView1.Rows[SelectTile].Cells[110].Value = keybeep.ToUpper();

                  // The three cells 112, 113 and 114 are always reset to "00" for the selected
                  // tile. No control on the form feeds them.
                  string colorWhite = "00";
                  string colorRed = "00";
                  string colorGreen = "00";

                  dataGridView1.Rows[SelectTile].Cells[112].Value = colorWhite.ToUpper();
                  dataGridView1.Rows[SelectTile].Cells[113].Value = colorRed.ToUpper();
                  dataGridView1.Rows[SelectTile].Cells[114].Value = colorGreen.ToUpper();

                  // A track bar at 0 stores the literal FF. Any other position is passed through
                  // transsixteen and turned into text for cell 96 below.
                  string light = metroTrackBar1.Value.ToString() == "0" ? "FF" : transsixteen(metroTrackBar1.Value).ToString();
                  // An empty box stores FF. Otherwise the decimal text becomes lowercase hex, e.g.
                  // "200" gives "c8" and "5" gives "5" before addzero. It is upper-cased when
                  // written. Non-numeric text shows the format message and ends the save here,
                  // after the cells above are written. A negative number yields eight hex digits,
                  // e.g. -1 gives "ffffffff".
                  int parsed;
                  // Only whole numbers in Int32 range pass, with the same current-culture parse
                  // that Convert.ToInt32 uses below, so those conversions cannot fail afterwards.
                  // An empty box is allowed and skips the check for that box. The parsed value
                  // itself is not kept.
                  if ((comboBox2.Text != "" && !int.TryParse(comboBox2.Text, out parsed)) || (comboBox3.Text != "" && !int.TryParse(comboBox3.Text, out parsed)) || (comboBox4.Text != "" && !int.TryParse(comboBox4.Text, out parsed)) || (comboBox5.Text != "" && !int.TryParse(comboBox5.Text, out parsed)))
                  {
                      MessageBox.Show("輸入字串格式錯誤");
                      return;
                  }
                  // The four colour values follow one pattern. With comboBox2 at "255",
                  // Convert.ToString(255, 16) gives "ff", addzero is applied, and the result is
                  // upper-cased when written to cell 99. Red, green and blue go to cells 77, 95
                  // and 97 much later, inside the second receive block.
                  string white = comboBox2.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox2.Text), 16));
                  string red = comboBox3.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox3.Text), 16));
                  string greed = comboBox4.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox4.Text), 16));
                  string blue = comboBox5.Text == "" ? "FF" : addzero(Convert.ToString(Convert.ToInt32(comboBox5.Text), 16));
                  // "00" is the fallback when comboBox1's text matches none of the cases,
                  // including an empty box. "None" stores FF and "1S" to "3S" store 01 to 03.
                  string backScreenTime = "00";
                  switch (comboBox1.Text)
                  {
                      case "None":
                          backScreenTime = "FF";
                          break;
                      case "1S":
                          backScreenTime = "01";
                          break;
                      case "2S":
                          backScreenTime = "02";
                          break;
                      case "3S":
                          backScreenTime = "03";
                          break;
                  }
                  string backScrTime = backScreenTime;
                  // Cell 96 gets "00" only when checkBox4 is ticked and metroLabel15 reads exactly
                  // "0s". Otherwise it gets the brightness text from transsixteen, or FF for a
                  // track bar at zero, passed through addzero.
                  if (checkBox4.Checked == true && metroLabel15.Text == "0s")
                  {
                      dataGridView1.Rows[SelectTile].Cells[96].Value = "00";
                  }
                  else
                  {
                      dataGridView1.Rows[SelectTile].Cells[96].Value = addzero(light.ToUpper());
                  }

                  // The back-screen code goes to cell 106 and the white level to cell 99, both
                  // upper-cased.
                  dataGridView1.Rows[SelectTile].Cells[106].Value = backScrTime.ToUpper();
                  dataGridView1.Rows[SelectTile].Cells[99].Value = white.ToUpper();
                  int length = textid.Length;
                  int length2 = metroTextBox1.Text.Length;
                  // A transmit string shorter than 2 characters sets cell 13 to FF. TXTID is set
                  // to 0 here, and that value later becomes cells 12 and 116.
                  if (metroTextBox1.Text.Length < 2)
                  {
                      TXTID.Text = "0";
                      dataGridView1.Rows[SelectTile].Cells[13].Value = "FF";
                  }
                  else if (metroTextBox1.Text.Length == 2)
                  {
                      // Exactly two characters count as one byte. The text is copied into cell 13
                      // as typed, without upper-casing or addzero, so "0a" stays "0a". Cell 12
                      // here gets "01", which is rewritten from TXTID near the end.
                      TXTID.Text = "1";
                      dataGridView1.Rows[SelectTile].Cells[12].Value = "01";
                      dataGridView1.Rows[SelectTile].Cells[13].Value = metroTextBox1.Text;
                  }
                  else
                  {
                      // The try also covers the grid writes below, so an exception in any of them,
                      // not only a bad split, ends in the format-error path.
                      try
                      {
                          // Empty pieces are dropped, so "01--02-" yields two parts, "01" and
                          // "02". The parts are not checked to be hex, only upper-cased and passed
                          // through addzero.
                          tempspilit = textid.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                          int a = tempspilit.Length;
                          // Three or more characters must split into at least two parts. "ABC" or
                          // "AB-" gives one part, so reading index 1 throws and the catch reports
                          // a format error before any transmit cell is written.
                          string transtr = tempspilit[1];
                          // TXTID holds the part count in decimal, for example "3" for "01-0A-FF".
                          // The final block converts it again for cell 12 and copies it into cell
                          // 116.
                          TXTID.Text = tempspilit.Length.ToString();
                          // Cell 12 gets the count through transsixteen and addzero. This value is
                          // written again, from TXTID, in the final block.
                          dataGridView1.Rows[SelectTile].Cells[12].Value = addzero(transsixteen(tempspilit.Length)).ToUpper();
                          // Part i goes to cell 13 + i, so parts 0 to 46 fill cells 13 to 59. With
                          // more than 47 parts the extra ones are counted in TXTID but not stored.
                          // Cells for positions past the last part keep whatever an earlier save
                          // left in them.
                          for (int i = 0; i < a; i++)
                          {
                              if (i == 0)
                              {
                                  // For "01-0a-ff", the parts go to cells 13, 14 and 15 as
                                  // addzero("01"), addzero("0A") and addzero("FF").
                                  dataGridView1.Rows[SelectTile].Cells[13].Value = addzero(tempspilit[i].ToUpper());
                              }
                              if (i == 1)
                              {

                                  dataGridView1.Rows[SelectTile].Cells[14].Value = addzero(tempspilit[i].ToUpper());
                              }
                              if (i == 2)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[15].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 3)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[16].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 4)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[17].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 5)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[18].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 6)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[19].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 7)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[20].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 8)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[21].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 9)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[22].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 10)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[23].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 11)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[24].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 12)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[25].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 13)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[26].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 14)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[27].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 15)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[28].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 16)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[29].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 17)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[30].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 18)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[31].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 19)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[32].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 20)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[33].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 21)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[34].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 22)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[35].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 23)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[36].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 24)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[37].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 25)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[38].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 26)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[39].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 27)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[40].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 28)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[41].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 29)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[42].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 30)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[43].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 31)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[44].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 32)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[45].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 33)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[46].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 34)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[47].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 35)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[48].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 36)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[49].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 37)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[50].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 38)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[51].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 39)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[52].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 40)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[53].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 41)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[54].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 42)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[55].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 43)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[56].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 44)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[57].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 45)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[58].Value = addzero(tempspilit[i].ToUpper());

                              }
                              if (i == 46)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[59].Value = addzero(tempspilit[i].ToUpper());

                              }
                          }
                      }
                      catch
                      {
                          // On any failure in the transmit block, the user sees the format message
                          // and returnTileTX is called with the tile number. lblT1status is then
                          // shown holding that number, and the save returns before either receive
                          // string, the counts or the file name are handled.
                          MessageBox.Show("輸入字串格式錯誤");
                          returnTileTX(defaultmetro);
                          lblT1status.Visible = true;
                          lblT1status.Text = defaultmetro.ToString();
                          return;
                      }
                  }
                  // Runs only while lblT1status is empty. A number left there by an earlier parse
                  // failure is cleared here, since the transmit string has parsed in this call.
                  lblT1status.Text = "";
                  if (lblT1status.Text == "")
                  {

                      // The first receive string is split on '-' with empty pieces dropped. An
                      // empty box gives zero parts, so RXTID becomes "0" and cell 60 ends up as
                      // FF.
                      string strtemp2 = metroTextBox7.Text;
                      string[] SRID = strtemp2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                      // Up to 15 parts are accepted. Sixteen or more put the size message in
                      // label1, move focus to RXTID and return. By then the transmit cells and the
                      // settings cells are already written, but no receive cell is.
                      if (SRID.Length > 15)
                      {
                          label1.Text = "輸入字串最大為15 BYTES";
                          RXTID.Focus();
                          return;
                      }
                      int b = SRID.Length;
                      // RXTID keeps the decimal part count. The final block turns it into cell 60
                      // and copies it into cell 117.
                      RXTID.Text = SRID.Length.ToString();
                      try
                      {
                          // Part i goes to cell 61 + i, so the 15 allowed parts fill cells 61 to
                          // 75, each upper-cased and passed through addzero.
                          for (int i = 0; i < b; i++)
                          {
                              if (i == 0)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[61].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 1)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[62].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 2)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[63].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 3)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[64].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 4)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[65].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 5)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[66].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 6)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[67].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 7)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[68].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 8)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[69].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 9)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[70].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 10)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[71].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 11)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[72].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 12)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[73].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 13)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[74].Value = addzero(SRID[i].ToUpper());

                              }
                              if (i == 14)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[75].Value = addzero(SRID[i].ToUpper());

                              }
                          }
                          // Cell 119 gets the caption text when metroTextBox5 has one. Otherwise
                          // it gets "OK" when there is a transmit string or any relay choice other
                          // than the first. With none of these it keeps its previous value.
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
                              else
                              {
                                  if (cmbrelay.SelectedIndex != 0)
                                  {
                                      dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                                  }
                              }
                          }

                          // Tiles 1 to 42 take their captions from strparser with their own
                          // number, replacing what the caption switches set above. Tiles 61 to 69
                          // are not refreshed here.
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
                          // A failure while writing the first receive string's cells or the
                          // captions ends the save silently: no message is shown, and the second
                          // receive string, the counts and the file name step are skipped.
                          return;
                      }

                      // The second receive string follows the same rules as the first: split on
                      // '-', empty parts dropped, at most 15 parts. Its count is kept in RXTID2.
                      string strtemp3 = metroTextBox8.Text;
                      string[] SRID2 = strtemp3.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                      // With 16 or more parts the save stops with the size message and focus on
                      // RXTID2, after the first receive string's cells are already stored.
                      if (SRID2.Length > 15)
                      {
                          label1.Text = "輸入字串最大為15 BYTES";
                          RXTID2.Focus();
                          return;
                      }
                      int c = SRID2.Length;
                      RXTID2.Text = SRID2.Length.ToString();
                      try
                      {
                          // Part i goes to cell 79 + i. With the 15-part limit, the stored parts
                          // land in cells 79 to 93.
                          for (int i = 0; i < c; i++)
                          {
                              if (i == 0)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[79].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 1)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[80].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 2)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[81].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 3)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[82].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 4)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[83].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 5)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[84].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 6)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[85].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 7)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[86].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 8)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[87].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 9)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[88].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 10)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[89].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 11)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[90].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 12)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[91].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 13)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[92].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 14)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[93].Value = addzero(SRID2[i].ToUpper());

                              }
                              if (i == 15)
                              {
                                  dataGridView1.Rows[SelectTile].Cells[94].Value = addzero(SRID2[i].ToUpper());

                              }
                          }
                          // This repeats the cell 119 status rule from the first receive block.
                          // The inputs are unchanged, so it yields the same value on this path.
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
                              else
                              {
                                  if (cmbrelay.SelectedIndex != 0)
                                  {
                                      dataGridView1.Rows[SelectTile].Cells[119].Value = "OK";
                                  }
                              }
                          }

                          // The captions of tiles 1 to 42 are refreshed again, now that the second
                          // receive string's cells are also in the grid.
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
                          // Cell 120 stores the track bar position as plain decimal text, for
                          // example "35", when checkBox4 is ticked, and "0" otherwise. Cell 96
                          // holds the converted form of the same value.
                          if (checkBox4.Checked == true)
                          {
                              dataGridView1.Rows[SelectTile].Cells[120].Value = metroTrackBar1.Value.ToString();
                          }
                          else
                          {
                              dataGridView1.Rows[SelectTile].Cells[120].Value = "0";
                          }

                          // Cell 121 stores metroCheckBox1 as "1" or "0".
                          if (metroCheckBox1.Checked == true)
                          {
                              dataGridView1.Rows[SelectTile].Cells[121].Value = "1";
                          }
                          else
                          {
                              dataGridView1.Rows[SelectTile].Cells[121].Value = "0";
                          }

                          // Row 1 cell 115 gets 88 or 98 from metroComboBox1, always on row 1
                          // whatever tile is selected. The loop runs at least once, so the cell
                          // is written also with no bytes in the second receive string. Other combo
                          // indexes write nothing.
                          for (int j = 0; j < Math.Max(c, 1); j++)
                          {
                              if (metroComboBox1.SelectedIndex == 0)
                              {
                                  dataGridView1.Rows[1].Cells[115].Value = "88";
                              }
                              if (metroComboBox1.SelectedIndex == 1)
                              {
                                  dataGridView1.Rows[1].Cells[115].Value = "98";
                              }
                          }

                          // The three counts are copied before they are written, to be stored in
                          // cells 116 to 118 as plain decimal text.
                          string temp1 = TXTID.Text;
                          string temp2 = RXTID.Text;
                          string temp3 = RXTID2.Text;

                          // Each count becomes a byte-count cell: "0" stores FF, and any other
                          // count goes through transsixteen, is upper-cased and passed through
                          // addzero. For example, RXTID "0" gives FF in cell 60. Each of the three
                          // boxes was set to a count earlier in this call, so Convert.ToInt32 gets
                          // digits here. Cell 12 is overwritten, so its final value always comes
                          // from TXTID.
                          dataGridView1.Rows[SelectTile].Cells[12].Value = TXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(TXTID.Text)).ToUpper());
                          dataGridView1.Rows[SelectTile].Cells[60].Value = RXTID.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID.Text)).ToUpper());
                          dataGridView1.Rows[SelectTile].Cells[78].Value = RXTID2.Text == "0" ? "FF" : addzero(transsixteen(Convert.ToInt32(RXTID2.Text)).ToUpper());
                          // Cells 116 to 118 keep the same counts in decimal, for example "3",
                          // alongside the converted form in cells 12, 60 and 78.
                          dataGridView1.Rows[SelectTile].Cells[116].Value = temp1.ToUpper();
                          dataGridView1.Rows[SelectTile].Cells[117].Value = temp2.ToUpper();
                          dataGridView1.Rows[SelectTile].Cells[118].Value = temp3.ToUpper();
                          // The colour values parsed earlier are stored now: red in 77, green in
                          // 95 and blue in 97. Because this happens after both receive strings, a
                          // return for a receive string that is too long leaves these cells
                          // unchanged.
                          dataGridView1.Rows[SelectTile].Cells[77].Value = red.ToUpper();
                          dataGridView1.Rows[SelectTile].Cells[95].Value = greed.ToUpper();
                          dataGridView1.Rows[SelectTile].Cells[97].Value = blue.ToUpper();

                          // Cell 122 stores the free-text note exactly as typed.
                          dataGridView1.Rows[SelectTile].Cells[122].Value = txtnote.Text;
                      }
                      catch
                      {
                          // A failure in the final writes returns silently, before the file name
                          // step and before lblT1status is cleared.
                          return;
                      }
                      // With the current FileName equal to "Template.DAT", saveFileDialog1 is
                      // shown so the user can choose a file. No other step in this method acts on
                      // the dialog's result.
                      if (FileName == "Template.DAT")
                      {
                          if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                          {
                          }
                      }
                      else
                      {
                          // With any other name, the dialog is not shown and its FileName is set
                          // to the current FileName.
                          saveFileDialog1.FileName = FileName;

                      }
                  }

                  // Reached only on the path that passes every check above. It clears lblT1status
                  // once more at the end of a full save.
                  lblT1status.Text = "";
              }

          }
      }
  }
