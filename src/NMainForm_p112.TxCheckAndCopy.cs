/*
 * Copies cells 7 to 122 of one dataGridView1 row into the row of the tile held in SelectTile, logs
 * the copied values to copy.log and turns that tile green, or resets a tile's caption to its
 * number. SelectTile is the shared link: it names both the destination grid row and the metroTile
 * control to update, so it must be set before NewDatabak or ClearTitle runs. metroTilecopy_Click
 * turns the cmbcopy choice into a number for NewData. comboModel_SelectedIndexChanged fills
 * comboBox_Action for the chosen model, and CallForm1_Click reads that list's position, maps it
 * onto the model 0 order and opens the matching device form, whose closing returns focus to
 * metroTextBox1. metroTextBox1_Click checks that box's text character by character and by its
 * '-'-separated layout, and enables metroTextBox7 and metroTextBox8 only when both checks leave no
 * message.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;


using MetroFramework;
using MetroFramework.Forms;

using Newtonsoft.Json;
using System.IO;


namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {

        /// <summary>
        /// Overwrites cells 7 to 122 of the grid row numbered SelectTile with the text of the same
        /// cells in row column. It then writes those values to copy.log and colours the tile for
        /// SelectTile green. SelectTile must already name an existing row and tile. A column of 0
        /// is treated as a clear request and reads row 63 instead. Example: with SelectTile 5 and
        /// column 12, row 12's cells are copied into row 5, and metroTile5 and metroTile65 turn
        /// green.
        /// </summary>
        public void NewDatabak(int column)
        {
            int cloumn = column;
            // Zero never serves as a source row here. It switches the source to row 63 and puts a
            // message naming SelectTile in label1, so a clear is really a copy from row 63. Any
            // other value, including one outside the grid, is used unchanged as the row index. A
            // row that does not exist makes the Rows indexer throw on the first pass, before any
            // cell is written.
            if (cloumn == 0)
            {
                cloumn = 63;
                label1.Text = "已清除" + SelectTile + "的資料";
            }
            else
            {
                cloumn = column;
            }
            // newCopy collects every copied value in cell order for the log file. It starts empty,
            // so each call logs only its own copy.
            string newCopy="";
            string copyPath = "copy.log";
            string newTitle = "";
            // The bounds are inclusive, so 116 cells (7 through 122) move, and cells 0 to 6 of the
            // destination keep their values. The grid needs at least 123 columns. Cells are
            // written one at a time. If a source cell's Value is null, ToString throws part way:
            // the destination keeps the cells copied so far, no log is written and no tile is
            // recoloured.
            for (int i = 7; i <= 122; i++)
            {
                // ToString means the destination always receives text, whatever type the source
                // cell held; a number 5 arrives as the string "5".
                newTitle = dataGridView1.Rows[cloumn].Cells[i].Value.ToString();
                // The destination row index is SelectTile itself, so the tile number and the grid
                // row number are the same value.
                dataGridView1.Rows[SelectTile].Cells[i].Value = newTitle;
                newTitle = "";
                // The same source cell is read again for the log, and each value is followed by
                // the four characters /r/n exactly as written.
                newCopy = newCopy + (dataGridView1.Rows[cloumn].Cells[i].Value.ToString() + "/r/n");
            }
            // WriteAllText creates copy.log or replaces its whole content, so only the latest copy
            // is kept. The path is relative, so the file lands in the process's current directory.
            // The write comes after the grid change and before the colours are set, so an I/O
            // exception here leaves the copied row in place but the tile not turned green.
            File.WriteAllText(copyPath, newCopy.ToString());

            // The colour step is keyed on SelectTile, not on the source row. For 1 to 9 two tiles
            // turn green: the tile with the same number and the one numbered 60 higher, so
            // SelectTile 3 gives metroTile3 and metroTile63. For 10 to 42 only the matching tile
            // changes. Any other value matches no case, so no colour changes, although the grid
            // copy and the log have already happened.
            switch (SelectTile)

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
        /// Resets the caption of the tile named by SelectTile to that tile's own number; for
        /// example, SelectTile 12 sets metroTile12.Text to "12". Only the caption changes. The
        /// tile's Style, including a green colour set by NewDatabak, and the grid row are left as
        /// they are. SelectTile values outside 1 to 42 match no case and change no tile.
        /// </summary>
        public void ClearTitle(int column)
        {
            switch (SelectTile)
            {
                    
                case 1:
                    // Adding an empty string turns the int into its decimal text, so SelectTile 1
                    // becomes "1".
                    metroTile1.Text = SelectTile + "" ;
                    break;
                case 2:
                    metroTile2.Text = SelectTile+"";
                    break;
                case 3:
                    metroTile3.Text = SelectTile+"";
                    break;
                case 4:
                    metroTile4.Text = SelectTile+"";
                    break;
                case 5:
                    metroTile5.Text = SelectTile+"";
                    break;
                case 6:
                    metroTile6.Text = SelectTile+"";
                    break;
                case 7:
                    metroTile7.Text = SelectTile+"";
                    break;
                case 8:
                    metroTile8.Text = SelectTile+"";
                    break;
                case 9:
                    metroTile9.Text = SelectTile+"";
                    break;
                case 10:
                    metroTile10.Text = SelectTile+"";
                    break;
                case 11:
                    metroTile11.Text = SelectTile+"";
                    break;
                case 12:
                    metroTile12.Text = SelectTile+"";
                    break;
                case 13:
                    metroTile13.Text = SelectTile+"";
                    break;
                case 14:
                    metroTile14.Text = SelectTile+"";
                    break;

                case 15:
                    metroTile15.Text = SelectTile+"";
                    break;
                case 16:
                    metroTile16.Text = SelectTile+"";
                    break;
                case 17:
                    metroTile17.Text = SelectTile+"";
                    break;
                case 18:
                    metroTile18.Text = SelectTile+"";
                    break;
                case 19:
                    metroTile19.Text = SelectTile+"";
                    break;
                case 20:
                    metroTile20.Text = SelectTile+"";
                    break;
                case 21:
                    metroTile21.Text = SelectTile+"";
                    break;
                case 22:
                    metroTile22.Text = SelectTile+"";
                    break;
                case 23:
                    metroTile23.Text = SelectTile+"";
                    break;
                case 24:
                    metroTile24.Text = SelectTile+"";
                    break;
                case 25:
                    metroTile25.Text = SelectTile+"";
                    break;
                case 26:
                    metroTile26.Text = SelectTile+"";
                    break;
                case 27:
                    metroTile27.Text = SelectTile+"";
                    break;
                case 28:
                    metroTile28.Text = SelectTile+"";
                    break;
                case 29:
                    metroTile29.Text = SelectTile+"";
                    break;
                case 30:
                    metroTile30.Text = SelectTile+"";
                    break;
                case 31:
                    metroTile31.Text = SelectTile+"";
                    break;
                case 32:
                    metroTile32.Text = SelectTile+"";
                    break;
                case 33:
                    metroTile33.Text = SelectTile+"";
                    break;
                case 34:
                    metroTile34.Text = SelectTile+"";
                    break;
                case 35:
                    metroTile35.Text = SelectTile+"";
                    break;
                case 36:
                    metroTile36.Text = SelectTile+"";
                    break;
                case 37:
                    metroTile37.Text = SelectTile+"";
                    break;
                case 38:
                    metroTile38.Text = SelectTile+"";
                    break;
                case 39:
                    metroTile39.Text = SelectTile+"";
                    break;
                case 40:
                    metroTile40.Text = SelectTile+"";
                    break;
                case 41:
                    metroTile41.Text = SelectTile+"";
                    break;
                case 42:
                    metroTile42.Text = SelectTile+"";
                    break;
            }
        }
        void CopyBtn_Click(object sender, EventArgs e)
        {
        
		}

        /// <summary>
        /// Turns the cmbcopy choice into a number and hands it to NewData. A chosen list item
        /// supplies its position in the list. Typed text with no item chosen is parsed as an
        /// integer, and text that will not parse shows a prompt for a number from 1 to 42 and
        /// stops. label1 is emptied first so that a message left by an earlier copy or clear does
        /// not stay on screen.
        /// </summary>
        void metroTilecopy_Click(object sender, EventArgs e)
        {
            label1.Text = "";
            // SelectedIndex is the item's position, not its text, so the item at position 7 passes
            // 7 whatever it displays.
            int shuchu = cmbcopy.SelectedIndex;
            // A value of -1 means no list item is chosen, which happens when the user types into
            // the box instead of picking an item.
            if(shuchu == -1)
            {
                try
                {
                    // Convert.ToInt32 throws FormatException for empty or non-numeric text such as
                    // "abc", and OverflowException for a value beyond the int range such as
                    // "99999999999". The bare catch handles both the same way. A leading sign is
                    // accepted, so "-3" parses to -3.
                    shuchu = Convert.ToInt32(cmbcopy.Text);            
                }
                catch
                {
                    MessageBox.Show("請輸入1~42數字");
                    return;
                }
            }
            // Only 0 and values of 44 or more are stopped here. The values 1 to 43 reach NewData,
            // and so does any negative number parsed from typed text. A list position of 0
            // therefore does nothing.
            if(shuchu!=0 &&shuchu<44)
            {
                NewData(shuchu);
            }
        }
        
        void btnStart_Click(object sender, EventArgs e)
        {
            // Setting Enabled to true starts timer1, and it keeps running until btnStop_Click
            // disables it.
            timer1.Enabled = true;
        }
        void btnStop_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            timer1.Stop();
        }
        void SelBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //選相對應的顯示模式
        void comboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is rebuilt from scratch on every model change. Clear also drops the current
            // selection. "Function" is always added first, so position 0 is the same placeholder
            // for every model, and CallForm1_Click treats it as a choice that opens nothing.
            comboBox_Action.Items.Clear();
            comboBox_Action.Items.Add("Function");
            // A SelectedIndex of -1 (nothing chosen) or any index above 2 matches no case, so the
            // action list then holds only "Function".
            int num = comboModel.SelectedIndex;
            switch (num)
            {
                // Model 0 gets 17 entries: the "Function" placeholder, three headings and 13
                // actions. These are the positions that CallForm1_Click's switch uses directly.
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
                // Models 1 and 2 get a flat list of 14 entries with no headings; each item carries
                // its device name, in an order that differs from model 0. CallForm1_Click
                // translates positions 1 to 13 of this list to model 0 positions. For example,
                // "L824-電源" sits at position 3 here and is mapped to 10, the same action's place
                // in model 0.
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
                // Model 2 builds the same list, in the same order, as model 1 and shares its
                // position mapping. Changing one list without the other would send model 2 to a
                // different form than model 1.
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

        //testbit切換視窗。
        void CallForm1_Click(object sender, EventArgs e)
        {
            // label1 is cleared and the chosen action position is read. For models 1 and 2 that
            // position is mapped onto the model 0 layout, and the matching form then opens as a
            // separate window. Both combo boxes are reset afterwards, so each click starts again
            // from model 0 and "Function".
            label1.Text = "";
            // With no action chosen this is -1. It is not mapped, it passes the non-zero test
            // below and it matches no case, so no form opens.
            int key = comboBox_Action.SelectedIndex;
            // Models 1 and 2 list the actions in another order, so map them onto the model 0 indices.
            if ((comboModel.SelectedIndex == 1 || comboModel.SelectedIndex == 2) && key > 0 && key < 14)
                key = new int[] { 0, 6, 7, 10, 8, 11, 12, 13, 14, 15, 16, 4, 2, 3 }[key];
            if (key != 0)
            {
                // All thirteen forms are created on every click with a non-zero key, and each is
                // given this form through its constructor. Only the one that matches key is shown.
                FSingle_5685 ACC = new FSingle_5685(this);
                FMulti_5685 DD = new FMulti_5685(this);
                Scene_10 Power8 = new Scene_10(this);
                FSingle_9821 FS9821 = new FSingle_9821(this);
                FMulti_9821 MS9821 = new FMulti_9821(this);
                Scene Scene9821 = new Scene(this);
                Power PowerL9821 = new Power(this);
                AutoBrightCtrl AutoBr = new AutoBrightCtrl(this);
                AutoBright Auto4 = new AutoBright(this);
                AutoBrightMix Auto5 = new AutoBrightMix(this);
                ManualBrightCtrl ManualBr = new ManualBrightCtrl(this);
                Delaytime Delaytime405 = new Delaytime(this);
                Scene_8 Scene49 = new Scene_8(this);
                // The cases follow the item order that comboModel_SelectedIndexChanged builds for
                // model 0. Items 1, 5 and 9 are its heading rows and open nothing. Items 2 to 4
                // are the DO-5685 group, 6 to 8 the EZ-5645S group and 10 to 16 the EZ-L824F
                // group. Adding, removing or moving an item there shifts every later case. The
                // lists for models 1 and 2 are ordered differently and are mapped to it above.
                switch (key)
                {
                    case 1:
                        
                        break;
                    case 2:
                        // Show opens the form without blocking, so this form stays usable while it
                        // is open. The FormClosed hookup returns focus to metroTextBox1 when it
                        // closes. Each click creates new instances, so clicking the same action
                        // twice opens two windows.
                        ACC.Show();
                        ACC.FormClosed += Form2_FormClosed;
                        break;
                    case 3:
                        DD.Show();
                        DD.FormClosed += Form2_FormClosed;
                        break;
                    case 4:
                        Power8.Show();
                        Power8.FormClosed += Form2_FormClosed;
                        break;
                    case 5:
                       
                        break;
                    case 6:
                        FS9821.Show();
                        FS9821.FormClosed += Form2_FormClosed;
                        break;
                    case 7:
                        MS9821.Show();
                        MS9821.FormClosed += Form2_FormClosed;
                        break;
                    case 8:
                        Scene9821.Show();
                        Scene9821.FormClosed += Form2_FormClosed;
                        break;
                    case 9:

                        break;
                    case 10:
                        PowerL9821.Show();
                        PowerL9821.FormClosed += Form2_FormClosed;
                        break;
                    case 11:
                        AutoBr.Show();
                        AutoBr.FormClosed += Form2_FormClosed;
                        break;
                    case 12:
                        Auto4.Show();
                        Auto4.FormClosed += Form2_FormClosed;
                        break;
                    case 13:
                        Auto5.Show();
                        Auto5.FormClosed += Form2_FormClosed;
                        break;

                    case 14:
                        ManualBr.Show();
                        ManualBr.FormClosed += Form2_FormClosed;
                        break;
                    case 15:
                        Delaytime405.Show();
                        Delaytime405.FormClosed += Form2_FormClosed;
                        break;
                    case 16:
                        Scene49.Show();
                        Scene49.FormClosed += Form2_FormClosed;
                        break;                   
                }
            }
            // The model is reset before the action on purpose. Setting comboModel raises
            // comboModel_SelectedIndexChanged when the index actually changes, and that handler
            // clears and rebuilds the action list, dropping its selection. Selecting position 0
            // afterwards lands on "Function" in the rebuilt list. In the other order, the rebuild
            // would clear that selection again.
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;
        }
        /// <summary>
        /// One FormClosed handler is shared by every form that CallForm1_Click opens. Whichever one
        /// closes, focus moves to metroTextBox1 on this form.
        /// </summary>
        void Form2_FormClosed(object sender, FormClosedEventArgs e)
		{
            metroTextBox1.Focus();
		}
        //NEW改建跳出視窗。
        public void SetName(Form callingForm)
        {
            // callingForm must be an NMainForm_p112. For any other form the cast yields null, and
            // mainForm.tbx then throws NullReferenceException.
            mainForm = callingForm as NMainForm_p112;
            InitializeComponent();
            // mainForm must be assigned before this line. The write goes through the calling
            // form's tbx property, so it empties metroTextBox1 on that form, which is this
            // instance only when callingForm is this.
            mainForm.tbx = "";

        }
        /// <summary>
        /// Reads and writes metroTextBox1.Text, so another NMainForm_p112 instance can get or clear
        /// that box without reaching the control itself, as SetName does through mainForm.
        /// </summary>
        public string tbx
        {
            get
            {
                return metroTextBox1.Text;
            }
            set
            {
                metroTextBox1.Text = value;
            }
        }
        //NEW改建跳出視窗。
        void metroTextBox1_Click(object sender, EventArgs e)
        {
            // Validates metroTextBox1 each time it is clicked, in two stages. First, every
            // character must appear in letters. Then text longer than two characters is split on
            // '-' and measured. newlblone carries the verdict: an empty message leaves
            // metroTextBox7 and metroTextBox8 enabled, and any message disables them.
            string s = "";
            var myString = metroTextBox1.Text.ToCharArray();
            //轉換字串類型為陣列類型。
            bool flag = false;

            if (myString.Length != 0)
            {
                // Each pass tests one character, and the first bad one ends the loop. A character
                // found in letters counts as valid.
                for (int i = 0; i < myString.Length; i++)
                {
                    s = myString[i].ToString();
                    // s holds one character, so IndexOfAny returns 0 when that character is in
                    // letters and -1 when it is not.
                    if (s.IndexOfAny(letters) >= 0)
                    {
                        // This runs for every valid character, so after a fully valid text the
                        // message is empty and both boxes are enabled. An error left by an earlier
                        // click is cleared this way.
                        newlblone.Text = "";
                        metroTextBox7.Enabled = true;
                        metroTextBox8.Enabled = true;
                    }
                    else
                    {                        
                        // The first character not in letters sets the error, disables both boxes
                        // and ends the loop, so later characters are not checked. The error then
                        // stays for the rest of the method unless the length or format step
                        // replaces it.
                        newlblone.Text = "TX輸入錯誤字元";
                        metroTextBox7.Enabled = false;
                        metroTextBox8.Enabled = false;
                        break;
                    }
                }
            }
            else
            {
                // Empty text skips the character check and only clears the message. Boxes 7 and 8
                // keep whatever enabled state the previous click left.
                newlblone.Text = "";
            }

            int totaldatatx = metroTextBox1.Text.Length;
            // Only text of three or more characters gets the layout check. Shorter text goes to
            // the else branch, which leaves newlblone and the boxes as the character check set
            // them.
            if (metroTextBox1.Text.Length > 2)
            {
                string[] ary = new string[0];
                string strT1 = metroTextBox1.Text;
                
                try
                {
                    // RemoveEmptyEntries drops empty pieces, so doubled or trailing dashes add no
                    // entries: "AA--BB-" gives two entries, "AA" and "BB".
                    ary = strT1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int aryCount = ary.Length;
                    string convTX1 = "";
                    // The entry count goes to TXTID before the switch, so it is shown even when
                    // the switch's indexing throws.
                    TXTID.Text = aryCount.ToString();
                    // Text of 144 characters or more is not indexed at all; it only sets the
                    // length message.
                    if (strT1.Length < 144)
                    {
                        // Picks one entry by text length, assuming two-character groups joined by
                        // single dashes. With n groups the text has 3n-1 characters, and that
                        // length and the next two select entry (length-2)/3, which is the last
                        // group. Example: "AA-BB-CC" has 8 characters and selects ary[2], "CC".
                        // Text with fewer entries than the chosen index throws, and the catch
                        // below reports a format error. Lengths 3 and 4 match no case, so convTX1
                        // stays empty and no error is raised.
                        switch (strT1.Length)
                        {
                            case 5:
                                convTX1 = ary[1].ToUpper();
                                break;
                            case 6:
                                convTX1 = ary[1].ToUpper();
                                break;
                            case 7:
                                convTX1 = ary[1].ToUpper();
                                break;
                            case 8:
                                convTX1 = ary[2].ToUpper();
                                break;
                            case 9:
                                convTX1 = ary[2].ToUpper();
                                break;
                            case 10:
                                convTX1 = ary[2].ToUpper();
                                break;
                            case 11:
                                convTX1 = ary[3].ToUpper();
                                break;
                            case 12:
                                convTX1 = ary[3].ToUpper();
                                break;
                            case 13:
                                convTX1 = ary[3].ToUpper();
                                break;
                            case 14:
                                convTX1 = ary[4].ToUpper();
                                break;
                            case 15:
                                convTX1 = ary[4].ToUpper();
                                break;
                            case 16:
                                convTX1 = ary[4].ToUpper();
                                break;
                            case 17:
                                convTX1 = ary[5].ToUpper();
                                break;
                            case 18:
                                convTX1 = ary[5].ToUpper();
                                break;
                            case 19:
                                convTX1 = ary[5].ToUpper();
                                break;
                            case 20:
                                convTX1 = ary[6].ToUpper();
                                break;
                            case 21:
                                convTX1 = ary[6].ToUpper();
                                break;
                            case 22:
                                convTX1 = ary[6].ToUpper();
                                break;
                            case 23:
                                convTX1 = ary[7].ToUpper();
                                break;
                            case 24:
                                convTX1 = ary[7].ToUpper();
                                break;
                            case 25:
                                convTX1 = ary[7].ToUpper();
                                break;
                            case 26:
                                convTX1 = ary[8].ToUpper();
                                break;
                            case 27:
                                convTX1 = ary[8].ToUpper();
                                break;
                            case 28:
                                convTX1 = ary[8].ToUpper();
                                break;
                            case 29:
                                convTX1 = ary[9].ToUpper();
                                break;
                            case 30:
                                convTX1 = ary[9].ToUpper();
                                break;
                            case 31:
                                convTX1 = ary[9].ToUpper();
                                break;
                            case 32:
                                convTX1 = ary[10].ToUpper();
                                break;
                            case 33:
                                convTX1 = ary[10].ToUpper();
                                break;
                            case 34:
                                convTX1 = ary[10].ToUpper();
                                break;
                            case 35:
                                convTX1 = ary[11].ToUpper();
                                break;
                            case 36:
                                convTX1 = ary[11].ToUpper();
                                break;
                            case 37:
                                convTX1 = ary[11].ToUpper();
                                break;
                            case 38:
                                convTX1 = ary[12].ToUpper();
                                break;
                            case 39:
                                convTX1 = ary[12].ToUpper();
                                break;
                            case 40:
                                convTX1 = ary[12].ToUpper();
                                break;
                            case 41:
                                convTX1 = ary[13].ToUpper();
                                break;
                            case 42:
                                convTX1 = ary[13].ToUpper();
                                break;
                            case 43:
                                convTX1 = ary[13].ToUpper();
                                break;
                            case 44:
                                convTX1 = ary[14].ToUpper();
                                break;
                            case 45:
                                convTX1 = ary[14].ToUpper();
                                break;
                            case 46:
                                convTX1 = ary[14].ToUpper();
                                break;
                            case 47:
                                convTX1 = ary[15].ToUpper();
                                break;
                            case 48:
                                convTX1 = ary[15].ToUpper();
                                break;
                            case 49:
                                convTX1 = ary[15].ToUpper();
                                break;
                            case 50:
                                convTX1 = ary[16].ToUpper();
                                break;
                            case 51:
                                convTX1 = ary[16].ToUpper();
                                break;
                            case 52:
                                convTX1 = ary[16].ToUpper();
                                break;
                            case 53:
                                convTX1 = ary[17].ToUpper();
                                break;
                            case 54:
                                convTX1 = ary[17].ToUpper();
                                break;
                            case 55:
                                convTX1 = ary[17].ToUpper();
                                break;
                            case 56:
                                convTX1 = ary[18].ToUpper();
                                break;
                            case 57:
                                convTX1 = ary[18].ToUpper();
                                break;
                            case 58:
                                convTX1 = ary[18].ToUpper();
                                break;
                            case 59:
                                convTX1 = ary[19].ToUpper();
                                break;
                            case 60:
                                convTX1 = ary[19].ToUpper();
                                break;
                            case 61:
                                convTX1 = ary[19].ToUpper();
                                break;
                            case 62:
                                convTX1 = ary[20].ToUpper();
                                break;
                            case 63:
                                convTX1 = ary[20].ToUpper();
                                break;
                            case 64:
                                convTX1 = ary[20].ToUpper();
                                break;
                            case 65:
                                convTX1 = ary[21].ToUpper();
                                break;
                            case 66:
                                convTX1 = ary[21].ToUpper();
                                break;
                            case 67:
                                convTX1 = ary[21].ToUpper();
                                break;
                            case 68:
                                convTX1 = ary[22].ToUpper();
                                break;
                            case 69:
                                convTX1 = ary[22].ToUpper();
                                break;
                            case 70:
                                convTX1 = ary[22].ToUpper();
                                break;
                            case 71:
                                convTX1 = ary[23].ToUpper();
                                break;
                            case 72:
                                convTX1 = ary[23].ToUpper();
                                break;
                            case 73:
                                convTX1 = ary[23].ToUpper();
                                break;
                            case 74:
                                convTX1 = ary[24].ToUpper();
                                break;
                            case 75:
                                convTX1 = ary[24].ToUpper();
                                break;
                            case 76:
                                convTX1 = ary[24].ToUpper();
                                break;
                            case 77:
                                convTX1 = ary[25].ToUpper();
                                break;
                            case 78:
                                convTX1 = ary[25].ToUpper();
                                break;
                            case 79:
                                convTX1 = ary[25].ToUpper();
                                break;
                            case 80:
                                convTX1 = ary[26].ToUpper();
                                break;
                            case 81:
                                convTX1 = ary[26].ToUpper();
                                break;
                            case 82:
                                convTX1 = ary[26].ToUpper();
                                break;
                            case 83:
                                convTX1 = ary[27].ToUpper();
                                break;
                            case 84:
                                convTX1 = ary[27].ToUpper();
                                break;
                            case 85:
                                convTX1 = ary[27].ToUpper();
                                break;
                            case 86:
                                convTX1 = ary[28].ToUpper();
                                break;
                            case 87:
                                convTX1 = ary[28].ToUpper();
                                break;
                            case 88:
                                convTX1 = ary[28].ToUpper();
                                break;
                            case 89:
                                convTX1 = ary[29].ToUpper();
                                break;
                            case 90:
                                convTX1 = ary[29].ToUpper();
                                break;
                            case 91:
                                convTX1 = ary[29].ToUpper();
                                break;
                            case 92:
                                convTX1 = ary[30].ToUpper();
                                break;
                            case 93:
                                convTX1 = ary[30].ToUpper();
                                break;
                            case 94:
                                convTX1 = ary[30].ToUpper();
                                break;
                            case 95:
                                convTX1 = ary[31].ToUpper();
                                break;
                            case 96:
                                convTX1 = ary[31].ToUpper();
                                break;
                            case 97:
                                convTX1 = ary[31].ToUpper();
                                break;
                            case 98:
                                convTX1 = ary[32].ToUpper();
                                break;
                            case 99:
                                convTX1 = ary[32].ToUpper();
                                break;
                            case 100:
                                convTX1 = ary[32].ToUpper();
                                break;
                            case 101:
                                convTX1 = ary[33].ToUpper();
                                break;
                            case 102:
                                convTX1 = ary[33].ToUpper();
                                break;
                            case 103:
                                convTX1 = ary[33].ToUpper();
                                break;
                            case 104:
                                convTX1 = ary[34].ToUpper();
                                break;
                            case 105:
                                convTX1 = ary[34].ToUpper();
                                break;
                            case 106:
                                convTX1 = ary[34].ToUpper();
                                break;
                            case 107:
                                convTX1 = ary[35].ToUpper();
                                break;
                            case 108:
                                convTX1 = ary[35].ToUpper();
                                break;
                            case 109:
                                convTX1 = ary[35].ToUpper();
                                break;
                            case 110:
                                convTX1 = ary[36].ToUpper();
                                break;
                            case 111:
                                convTX1 = ary[36].ToUpper();
                                break;
                            case 112:
                                convTX1 = ary[36].ToUpper();
                                break;
                            // For lengths 114 to 143 the chosen entry is (length-3)/3, so 114
                            // selects entry 37 and 143 selects entry 46.
                            case 114:
                                convTX1 = ary[37].ToUpper();
                                break;
                            case 115:
                                convTX1 = ary[37].ToUpper();
                                break;
                            case 116:
                                convTX1 = ary[37].ToUpper();
                                break;
                            case 117:
                                convTX1 = ary[38].ToUpper();
                                break;
                            case 118:
                                convTX1 = ary[38].ToUpper();
                                break;
                            case 119:
                                convTX1 = ary[38].ToUpper();
                                break;
                            case 120:
                                convTX1 = ary[39].ToUpper();
                                break;
                            case 121:
                                convTX1 = ary[39].ToUpper();
                                break;
                            case 122:
                                convTX1 = ary[39].ToUpper();
                                break;
                            case 123:
                                convTX1 = ary[40].ToUpper();
                                break;
                            case 124:
                                convTX1 = ary[40].ToUpper();
                                break;
                            case 125:
                                convTX1 = ary[40].ToUpper();
                                break;
                            case 126:
                                convTX1 = ary[41].ToUpper();
                                break;
                            case 127:
                                convTX1 = ary[41].ToUpper();
                                break;
                            case 128:
                                convTX1 = ary[41].ToUpper();
                                break;
                            case 129:
                                convTX1 = ary[42].ToUpper();
                                break;
                            case 130:
                                convTX1 = ary[42].ToUpper();
                                break;
                            case 131:
                                convTX1 = ary[42].ToUpper();
                                break;
                            case 132:
                                convTX1 = ary[43].ToUpper();
                                break;
                            case 133:
                                convTX1 = ary[43].ToUpper();
                                break;
                            case 134:
                                convTX1 = ary[43].ToUpper();
                                break;
                            case 135:
                                convTX1 = ary[44].ToUpper();
                                break;
                            case 136:
                                convTX1 = ary[44].ToUpper();
                                break;
                            case 137:
                                convTX1 = ary[44].ToUpper();
                                break;
                            case 138:
                                convTX1 = ary[45].ToUpper();
                                break;
                            case 139:
                                convTX1 = ary[45].ToUpper();
                                break;
                            case 140:
                                convTX1 = ary[45].ToUpper();
                                break;
                            case 141:
                                convTX1 = ary[46].ToUpper();
                                break;
                            case 142:
                                convTX1 = ary[46].ToUpper();
                                break;
                            case 143:
                                convTX1 = ary[46].ToUpper();
                                break;
                            case 144:
                                convTX1 = ary[46].ToUpper();
                                break;
                        }
                    }
                    else
                    {
                        // This replaces any invalid-character message, so for long text only the
                        // length problem is reported.
                        newlblone.Text = "超過byte限制";
                    }
                    // This runs on every path in the try that does not throw, including the
                    // over-length branch, and enables boxes 7 and 8 only when neither the
                    // character check nor the limit test set a message.
                    metroTextBox7.Enabled = newlblone.Text == "";
                    metroTextBox8.Enabled = newlblone.Text == "";
                }
                catch
                {
                    
                    // Reached when the chosen entry index is past the end of ary. For example,
                    // "ABCDEFG" has 7 characters and no dash, so it gives one entry but asks for
                    // ary[1]. The format message replaces any earlier message, and both boxes are
                    // disabled here directly because the enabling lines at the end of the try were
                    // skipped.
                    newlblone.Text = "輸入字串格式錯誤";
                    metroTextBox7.Enabled = false;
                    metroTextBox8.Enabled = false;
                }
            }
            else
            {
                // Text of one or two characters only makes lblT1status visible with empty text.
                // TXTID keeps its last count, and the boxes keep the state set by the character
                // loop.
                lblT1status.Visible = true;
                lblT1status.Text = "";
            }
        }
    }
}
