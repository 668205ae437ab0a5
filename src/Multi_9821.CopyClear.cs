/*
 * Copies one grid row's settings into the row of the selected tile, encodes serial settings into
 * the grid, and opens function forms for the chosen device model. Most methods act on the row and
 * tile given by SelectTile, and the only file written is copy.log. The serial handler writes its
 * code into column 7 of rows 1 to 63, and column 7 is the first column NewDatabak copies, so each
 * copy or clear carries the current serial code. The model combo box fills the action list,
 * CallForm1_Click turns the chosen entry into a form, and closing that form returns focus to
 * metroTextBox1.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System.IO;

namespace TALBETO
{
    public partial class Multi_9821 : MetroForm
    {
        #region 新增、清除資料
        /// <summary>
        /// Copies columns 7 to 120 from row column into row SelectTile, writes the copied values to
        /// copy.log, then colours the selected tile green. A column of 0 copies from row 63 instead
        /// and reports the tile as cleared. For example, NewDatabak(5) with SelectTile 3 copies row
        /// 5 into row 3 and turns metroTile3 and metroTile63 green.
        /// </summary>
        public void NewDatabak(int column)
        {
            int a = column; //複製的index
            // Row 0 is never used as a source. A value of 0 switches the source to row 63, so the
            // clear path copies whatever row 63 holds at that moment.
            if (a == 0)
            {
                a = 63;
                // The label changes only on the clear path. A plain copy leaves the previous
                // message in place.
                label1.Text = "已清除" + SelectTile + "的資料";
            }
            else
            {
                // Reassigns the value a already holds, so a non-zero column is used unchanged as
                // the source row index.
                a = column;
            }
            string textbak = "";
            string strpath = @"copy.log"; //檔名
            string tmstr = "";
            // Runs from i = 7 to 120, which is 114 columns. Every row used, source and target,
            // must have at least 121 cells, or Cells[i] throws.
            for (int i = 7; i < 121; i++)
            {
                //資料傳送
                tmstr = dataGridView1.Rows[a].Cells[i].Value.ToString();
                // Writes into row SelectTile. If SelectTile equals the source row, each cell gets
                // its own value back and the grid does not change.
                dataGridView1.Rows[SelectTile].Cells[i].Value = tmstr;
                tmstr = "";
                //複製到檔案
                textbak = textbak + dataGridView1.Rows[a].Cells[i].Value.ToString() + "/r/n";
            }
            // Replaces the whole file on each call, so copy.log holds only the latest copy. The
            // relative name is resolved against the process's current directory, not the
            // executable's folder.
            File.WriteAllText(strpath, textbak.ToString());
            // Only tiles 1 to 42 are recoloured, and tiles 1 to 9 also recolour metroTile61 to
            // metroTile69. If SelectTile is outside 1 to 42, the grid row is still overwritten but
            // no tile changes colour.
            switch (SelectTile) //選擇格子
            {
                case 1:
                    metroTile1.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile61.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 2:
                    metroTile2.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile62.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 3:
                    metroTile3.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile63.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 4:
                    metroTile4.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile64.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 5:
                    metroTile5.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile65.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 6:
                    metroTile6.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile66.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 7:
                    metroTile7.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile67.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 8:
                    metroTile8.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile68.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 9:
                    metroTile9.Style = MetroFramework.MetroColorStyle.Green;
                    metroTile69.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 10:
                    metroTile10.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 11:
                    metroTile11.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 12:
                    metroTile12.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 13:
                    metroTile13.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 14:
                    metroTile14.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 15:
                    metroTile15.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 16:
                    metroTile16.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 17:
                    metroTile17.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 18:
                    metroTile18.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 19:
                    metroTile19.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 20:
                    metroTile20.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 21:
                    metroTile21.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 22:
                    metroTile22.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 23:
                    metroTile23.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 24:
                    metroTile24.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 25:
                    metroTile25.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 26:
                    metroTile26.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 27:
                    metroTile27.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 28:
                    metroTile28.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 29:
                    metroTile29.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 30:
                    metroTile30.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 31:
                    metroTile31.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 32:
                    metroTile32.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 33:
                    metroTile33.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 34:
                    metroTile34.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 35:
                    metroTile35.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 36:
                    metroTile36.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 37:
                    metroTile37.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 38:
                    metroTile38.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 39:
                    metroTile39.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 40:
                    metroTile40.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 41:
                    metroTile41.Style = MetroFramework.MetroColorStyle.Green;
                    break;
                case 42:
                    metroTile42.Style = MetroFramework.MetroColorStyle.Green;
                    break;
            }
        }
        /// <summary>
        /// Resets the caption of the selected tile to its own number. For example, SelectTile 7
        /// sets metroTile7.Text to "7". The argument plays no part in the result. If SelectTile is
        /// outside 1 to 42, no tile changes.
        /// </summary>
        public void ClearTitle(int column)
        {
            switch (SelectTile) //選擇格子
            {
                case 1:
                    metroTile1.Text = SelectTile.ToString();
                    break;
                case 2:
                    metroTile2.Text = SelectTile.ToString();
                    break;
                case 3:
                    metroTile3.Text = SelectTile.ToString();
                    break;
                case 4:
                    metroTile4.Text = SelectTile.ToString();
                    break;
                case 5:
                    metroTile5.Text = SelectTile.ToString();
                    break;
                case 6:
                    metroTile6.Text = SelectTile.ToString();
                    break;
                case 7:
                    metroTile7.Text = SelectTile.ToString();
                    break;
                case 8:
                    metroTile8.Text = SelectTile.ToString();
                    break;
                case 9:
                    metroTile9.Text = SelectTile.ToString();
                    break;
                case 10:
                    metroTile10.Text = SelectTile.ToString();
                    break;
                case 11:
                    metroTile11.Text = SelectTile.ToString();
                    break;
                case 12:
                    metroTile12.Text = SelectTile.ToString();
                    break;
                case 13:
                    metroTile13.Text = SelectTile.ToString();
                    break;
                case 14:
                    metroTile14.Text = SelectTile.ToString();
                    break;
                case 15:
                    metroTile15.Text = SelectTile.ToString();
                    break;
                case 16:
                    metroTile16.Text = SelectTile.ToString();
                    break;
                case 17:
                    metroTile17.Text = SelectTile.ToString();
                    break;
                case 18:
                    metroTile18.Text = SelectTile.ToString();
                    break;
                case 19:
                    metroTile19.Text = SelectTile.ToString();
                    break;
                case 20:
                    metroTile20.Text = SelectTile.ToString();
                    break;
                case 21:
                    metroTile21.Text = SelectTile.ToString();
                    break;
                case 22:
                    metroTile22.Text = SelectTile.ToString();
                    break;
                case 23:
                    metroTile23.Text = SelectTile.ToString();
                    break;
                case 24:
                    metroTile24.Text = SelectTile.ToString();
                    break;
                case 25:
                    metroTile25.Text = SelectTile.ToString();
                    break;
                case 26:
                    metroTile26.Text = SelectTile.ToString();
                    break;
                case 27:
                    metroTile27.Text = SelectTile.ToString();
                    break;
                case 28:
                    metroTile28.Text = SelectTile.ToString();
                    break;
                case 29:
                    metroTile29.Text = SelectTile.ToString();
                    break;
                case 30:
                    metroTile30.Text = SelectTile.ToString();
                    break;
                case 31:
                    metroTile31.Text = SelectTile.ToString();
                    break;
                case 32:
                    metroTile32.Text = SelectTile.ToString();
                    break;
                case 33:
                    metroTile33.Text = SelectTile.ToString();
                    break;
                case 34:
                    metroTile34.Text = SelectTile.ToString();
                    break;
                case 35:
                    metroTile35.Text = SelectTile.ToString();
                    break;
                case 36:
                    metroTile36.Text = SelectTile.ToString();
                    break;
                case 37:
                    metroTile37.Text = SelectTile.ToString();
                    break;
                case 38:
                    metroTile38.Text = SelectTile.ToString();
                    break;
                case 39:
                    metroTile39.Text = SelectTile.ToString();
                    break;
                case 40:
                    metroTile40.Text = SelectTile.ToString();
                    break;
                case 41:
                    metroTile41.Text = SelectTile.ToString();
                    break;
                case 42:
                    metroTile42.Text = SelectTile.ToString();
                    break;
            }
        }
        private void CopyBtn_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs a copy from the row whose index matches the cmbcopy choice. Index 0 does nothing.
        /// When nothing is selected, SelectedIndex is -1, which passes the check and is passed to
        /// NewData.
        /// </summary>
        private void metroTile70_Click(object sender, EventArgs e)
        {
            int copy = cmbcopy.SelectedIndex;
            if (copy != 0)
            {
                NewData(copy);
            }
        }
        /// <summary>
        /// Enabling the timer starts its Tick events. The interval and what each tick does are set
        /// elsewhere on timer1.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Setting Enabled to false already stops the timer, so the Stop call after it has no
            // further effect.
            timer1.Enabled = false;
            timer1.Stop();
        }
        #endregion
        #region 選擇字模、校驗、通訊
        /// <summary>
        /// Builds an 8-bit binary code from the four serial combo boxes and stores its hex form in
        /// column 7 of every device row. The bits are, in order: 4 for baud rate, 1 for stop bits,
        /// 1 for data length, 2 for parity. Example: 9600, 1 bit, 8 bits, None gives "0101" + "1" +
        /// "0" + "00" = "01011000".
        /// </summary>
        private void SelBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Brate = "";
            // All four combo boxes are read each time any of them triggers this handler, so each
            // must have a selection. A null SelectedItem throws on ToString.
            switch (SelBaudrate.SelectedItem.ToString())
            {
                // A baud rate not listed here leaves Brate empty. The joined string is then
                // shorter than 8 bits and every field shifts left.
                case "1200":
                    Brate = "0000";
                    break;
                case "1800":
                    Brate = "0001";
                    break;
                case "2400":
                    Brate = "0010";
                    break;
                case "4800":
                    Brate = "0011";
                    break;
                case "7200":
                    Brate = "0100";
                    break;
                case "9600":
                    Brate = "0101";
                    break;
                case "14400":
                    Brate = "0110";
                    break;
                case "19200":
                    Brate = "0111";
                    break;
                case "38400":
                    Brate = "1000";
                    break;
            }
            string Parity = "";
            switch (SelsParity.SelectedItem.ToString())
            {
                case "None":
                    Parity = "00";
                    break;
                case "Odd":
                    Parity = "10";
                    break;
                case "Even":
                    Parity = "11";
                    break;
            }

            string Length = "";

            switch (selDatabits.SelectedItem.ToString())
            {
                case "8 bits":
                    Length = "0";
                    break;
                case "7 bits":
                    Length = "1";
                    break;
            }
            // Here 1 stop bit encodes as "1" and 2 stop bits as "0", which is the reverse of the
            // order used for data length.
            string Bits = "";
            switch (SelStop.SelectedItem.ToString())
            {
                case "1 bit":
                    Bits = "1";
                    break;
                case "2 bits":
                    Bits = "0";
                    break;
            }
            // Concatenates the fields in bit order, which differs from the order of the switches
            // above: baud rate, then stop bits, then data length, then parity.
            string tt = Brate + Bits + Length + Parity;
            string dd = BinaryStringToHexString(tt);
            // Covers rows 1 to 63 and skips row 0. Row 63, the source for clearing in NewDatabak,
            // also gets the code, so clearing a tile keeps the current serial setting.
            for (int i = 1; i < 64; i++)
            {
                dataGridView1.Rows[i].Cells[7].Value = dd;
            }
        }
        #endregion

        private void comboModel_SelectedIndexChanged(object sender, EventArgs e) // 型號選擇
        {
            // Clearing the list also clears its selection. Index 0 is always "Function", which
            // CallForm1_Click treats as no action.
            comboBox_Action.Items.Clear();
            comboBox_Action.Items.Add("Function");
            // CallForm1_Click opens forms by index, following the layout of the model 0 list and
            // translating the model 1 and 2 lists to it. Adding, removing or reordering entries
            // here changes which form each choice opens.
            switch (comboModel.SelectedIndex)
            {
                // Entries 1, 5 and 9 are device headings. CallForm1_Click has empty cases for
                // them, so choosing a heading opens nothing.
                case 0:
                    comboBox_Action.Items.Add("---DO-5685---");
                    comboBox_Action.Items.Add("單控");
                    comboBox_Action.Items.Add("連控");
                    comboBox_Action.Items.Add("場景記憶");
                    comboBox_Action.Items.Add("---EZ-5645S---");
                    comboBox_Action.Items.Add("單控");
                    comboBox_Action.Items.Add("連控");
                    comboBox_Action.Items.Add("場景記憶");
                    comboBox_Action.Items.Add("---EZ-L824F---");
                    comboBox_Action.Items.Add("電源");
                    comboBox_Action.Items.Add("自動亮度");
                    comboBox_Action.Items.Add("直接亮度控制");
                    comboBox_Action.Items.Add("自動混色");
                    comboBox_Action.Items.Add("指定混色");
                    comboBox_Action.Items.Add("延時關閉時間");
                    comboBox_Action.Items.Add("場景記憶");
                    break;
                // Models 1 and 2 get the same 13 entries, so one translation table in
                // CallForm1_Click serves both.
                case 1:
                    comboBox_Action.Items.Add("5645S-單控");
                    comboBox_Action.Items.Add("5645S-連控");
                    comboBox_Action.Items.Add("L824-電源");
                    comboBox_Action.Items.Add("5645S-場景記憶");
                    comboBox_Action.Items.Add("L824-自動亮度");
                    comboBox_Action.Items.Add("L824-直接亮度控制");
                    comboBox_Action.Items.Add("L824-自動混色");
                    comboBox_Action.Items.Add("L824指定混色");
                    comboBox_Action.Items.Add("L824-延時關閉時間");
                    comboBox_Action.Items.Add("L824-場景記憶");
                    comboBox_Action.Items.Add("5685-場景記憶");
                    comboBox_Action.Items.Add("5685-單控");
                    comboBox_Action.Items.Add("5685-連控");
                    break;
                case 2:
                    comboBox_Action.Items.Add("5645S-單控");
                    comboBox_Action.Items.Add("5645S-連控");
                    comboBox_Action.Items.Add("L824-電源");
                    comboBox_Action.Items.Add("5645S-場景記憶");
                    comboBox_Action.Items.Add("L824-自動亮度");
                    comboBox_Action.Items.Add("L824-直接亮度控制");
                    comboBox_Action.Items.Add("L824-自動混色");
                    comboBox_Action.Items.Add("L824指定混色");
                    comboBox_Action.Items.Add("L824-延時關閉時間");
                    comboBox_Action.Items.Add("L824-場景記憶");
                    comboBox_Action.Items.Add("5685-場景記憶");
                    comboBox_Action.Items.Add("5685-單控");
                    comboBox_Action.Items.Add("5685-連控");
                    break;
            }
        }
        /// <summary>
        /// Opens the form for the selected action, then resets both combo boxes. The selection
        /// index is first translated to the model 0 layout, then switched on to pick one form.
        /// </summary>
        private void CallForm1_Click(object sender, EventArgs e) // function選擇
        {
            // Treats any index other than 0 as a choice. Index -1, with nothing selected, also
            // enters here but matches no case, so nothing opens.
            if (comboBox_Action.SelectedIndex != 0)
            {
                // All thirteen forms are constructed on every click, each given this form. Only
                // the one picked by the switch is shown.
                Power _Power = new Power(this);
                FSingle_9821 _Single = new FSingle_9821(this);
                FMulti_9821 _Multi = new FMulti_9821(this);
                Scene _Scene = new Scene(this);
                AutoBrightCtrl _AutoBrightCtrl = new AutoBrightCtrl(this);
                AutoBright _AutoBright = new AutoBright(this);
                AutoBrightMix _AutoBrightMix = new AutoBrightMix(this);
                ManualBrightCtrl _ManualBrightCtrl = new ManualBrightCtrl(this);
                Delaytime _Delaytime = new Delaytime(this);
                Scene_8 _Scene_8 = new Scene_8(this);
                Scene_10 _Scene_10 = new Scene_10(this);
                FSingle_5685 _Single2 = new FSingle_5685(this);
                FMulti_5685 _Multi2 = new FMulti_5685(this);
                int index = comboBox_Action.SelectedIndex;
                // The upper bound 14 equals the length of the table below, so the index can never
                // run past the end of it.
                if ((comboModel.SelectedIndex == 1 || comboModel.SelectedIndex == 2) && index > 0 && index < 14)
                {
                    // Translates a model 1 or 2 position to the matching model 0 position. For
                    // example, 3 ("L824-電源") becomes 10, which opens Power. Position 11
                    // ("5685-場景記憶") becomes 4, which opens Scene_10.
                    index = new int[] { 0, 6, 7, 10, 8, 11, 12, 13, 14, 15, 16, 4, 2, 3 }[index];
                }
                // Cases 1, 5 and 9 match the heading entries and do nothing. Indexes above 16 or
                // below 1 match no case.
                switch (index)
                {
                    case 1:
                        break;
                    case 2:
                        // Show is non-modal, so this method continues at once. Subscribing after
                        // Show still catches the later close, because the close happens on a later
                        // UI event.
                        _Single2.Show();
                        _Single2.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 3:
                        _Multi2.Show();
                        _Multi2.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 4:
                        _Scene_10.Show();
                        _Scene_10.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 5:
                        break;
                    case 6:
                        _Single.Show();
                        _Single.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 7:
                        _Multi.Show();
                        _Multi.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 8:
                        _Scene.Show();
                        _Scene.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 9:
                        break;
                    case 10:
                        _Power.Show();
                        _Power.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 11:
                        _AutoBrightCtrl.Show();
                        _AutoBrightCtrl.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 12:
                        _AutoBright.Show();
                        _AutoBright.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 13:
                        _AutoBrightMix.Show();
                        _AutoBrightMix.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 14:
                        _ManualBrightCtrl.Show();
                        _ManualBrightCtrl.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 15:
                        _Delaytime.Show();
                        _Delaytime.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                    case 16:
                        _Scene_8.Show();
                        _Scene_8.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                        break;
                }
            }
            // The model must be reset before the action. Changing the model rebuilds the action
            // list and clears its selection, so resetting the action first would leave it at -1.
            // If the model is already 0, no rebuild happens and only the action resets.
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;
        }
        /// <summary>
        /// Called when any child form opened from CallForm1_Click closes. It puts the focus back on
        /// metroTextBox1 so typing continues there.
        /// </summary>
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            metroTextBox1.Focus();
        }
        public void SetName(Form callingForm)
        {
            // callingForm must be a Multi_9821. Otherwise mainForm is null and the line after
            // InitializeComponent throws.
            mainForm = callingForm as Multi_9821;
            // Builds this form's controls from inside this method, not from a constructor shown
            // here.
            InitializeComponent();
            // Clears the caller's metroTextBox1 through its tbx property. This form's own text box
            // is not changed.
            mainForm.tbx = "";
        }
        /// <summary>
        /// Reads and writes metroTextBox1.Text directly, which lets another Multi_9821 instance,
        /// such as the one in SetName, change this form's text box.
        /// </summary>
        public string tbx
        {
            get { return metroTextBox1.Text; }
            set { metroTextBox1.Text = value; }
        }
    }
}
