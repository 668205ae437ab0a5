/*
 * Part of the main form that labels tiles, drives the model and action combo boxes, runs a 20-tick
 * counter and encodes serial settings into a hex code. Picking a model fills the action list, and
 * picking an action, by selection change or the CallForm1 button, opens an FSingle_8821 window
 * given this form; when that window closes, focus returns to metroTextBox1. The tbx property reads
 * and writes metroTextBox1 directly, so other forms holding this one can reach its text through
 * it.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using MetroFramework.Forms;
using MetroFramework.Controls;
using MetroFramework;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace TALBETO
{
    public partial class NMainForm_8821 : MetroForm
    {
        /// <summary>
        /// Writes the tile's own number as its text for the tile chosen by SelectTile, not by the
        /// column argument; a SelectTile outside 1 to 42 changes no tile.
        /// </summary>
        public void ClearTitle(int column)
        {
            switch (SelectTile)
            {
                case 1: metroTile1.Text = SelectTile.ToString(); break;
                case 2: metroTile2.Text = SelectTile.ToString(); break;
                case 3: metroTile3.Text = SelectTile.ToString(); break;
                case 4: metroTile4.Text = SelectTile.ToString(); break;
                case 5: metroTile5.Text = SelectTile.ToString(); break;
                case 6: metroTile6.Text = SelectTile.ToString(); break;
                case 7: metroTile7.Text = SelectTile.ToString(); break;
                case 8: metroTile8.Text = SelectTile.ToString(); break;
                case 9: metroTile9.Text = SelectTile.ToString(); break;
                case 10: metroTile10.Text = SelectTile.ToString(); break;
                case 11: metroTile11.Text = SelectTile.ToString(); break;
                case 12: metroTile12.Text = SelectTile.ToString(); break;
                case 13: metroTile13.Text = SelectTile.ToString(); break;
                case 14: metroTile14.Text = SelectTile.ToString(); break;
                case 15: metroTile15.Text = SelectTile.ToString(); break;
                case 16: metroTile16.Text = SelectTile.ToString(); break;
                case 17: metroTile17.Text = SelectTile.ToString(); break;
                case 18: metroTile18.Text = SelectTile.ToString(); break;
                case 19: metroTile19.Text = SelectTile.ToString(); break;
                case 20: metroTile20.Text = SelectTile.ToString(); break;
                case 21: metroTile21.Text = SelectTile.ToString(); break;
                case 22: metroTile22.Text = SelectTile.ToString(); break;
                case 23: metroTile23.Text = SelectTile.ToString(); break;
                case 24: metroTile24.Text = SelectTile.ToString(); break;
                case 25: metroTile25.Text = SelectTile.ToString(); break;
                case 26: metroTile26.Text = SelectTile.ToString(); break;
                case 27: metroTile27.Text = SelectTile.ToString(); break;
                case 28: metroTile28.Text = SelectTile.ToString(); break;
                case 29: metroTile29.Text = SelectTile.ToString(); break;
                case 30: metroTile30.Text = SelectTile.ToString(); break;
                case 31: metroTile31.Text = SelectTile.ToString(); break;
                case 32: metroTile32.Text = SelectTile.ToString(); break;
                case 33: metroTile33.Text = SelectTile.ToString(); break;
                case 34: metroTile34.Text = SelectTile.ToString(); break;
                case 35: metroTile35.Text = SelectTile.ToString(); break;
                case 36: metroTile36.Text = SelectTile.ToString(); break;
                case 37: metroTile37.Text = SelectTile.ToString(); break;
                case 38: metroTile38.Text = SelectTile.ToString(); break;
                case 39: metroTile39.Text = SelectTile.ToString(); break;
                case 40: metroTile40.Text = SelectTile.ToString(); break;
                case 41: metroTile41.Text = SelectTile.ToString(); break;
                case 42: metroTile42.Text = SelectTile.ToString(); break;
            }
        }
        #region Event Subroutines
        private void CopyBtn_Click(object sender, EventArgs e)
        {

        }
        #endregion
        private void CallForm1_Click(object sender, EventArgs e)
        {
            // Index 0 is the placeholder entry, so nothing opens while it is selected.
            int select = comboBox_Action.SelectedIndex;
            if (select != 0)
            {
                // The new window gets this form so it can call back into it, for example through
                // tbx.
                FSingle_8821 fm3 = new FSingle_8821(this);
                switch (select)
                {
                    case 1: //單控
                        fm3.Show();
                        // Subscribing after Show is enough because the window cannot close before
                        // this handler returns; on close, Form2_FormClosed puts the cursor back in
                        // metroTextBox1.
                        fm3.FormClosed += Form2_FormClosed;
                        break;
                    case 2: //電源
                        fm3.Show();
                        fm3.FormClosed += Form2_FormClosed;
                        break;
                }
            }
            // Resetting both lists to the placeholder fires their SelectedIndexChanged handlers,
            // which do nothing at index 0, so no second window opens here.
            comboModel.SelectedIndex = 0;
            comboBox_Action.SelectedIndex = 0;
        }
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            metroTextBox1.Focus();
        }

        /// <summary>
        /// 清除使用中的任何資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控的資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 外觀設定
        public void SetName(Form callingForm)
        {
            // callingForm is expected to be an NMainForm_8821; the text cleared below goes to that
            // form's metroTextBox1 through tbx.
            mainForm = callingForm as NMainForm_8821;
            // Controls exist only after InitializeComponent, so it must run before any control is
            // touched.
            InitializeComponent();
            mainForm.tbx = "";
        }
        #endregion
        #region 碼表控制
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Ticks then continue from the current timeLeft.
            timer1.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Counts timeLeft up to 20 and shows one more than the new value: with timeLeft at 0
            // the tick sets it to 1 and shows 2, and the tick from 19 to 20 shows 21. The
            // following tick stops the timer and shows "stop".
            if (timeLeft < 20)
            {
                timeLeft++;
                txtreceive.Text = (timeLeft + 1).ToString() + Environment.NewLine;
                metroTextBox1.Text = (timeLeft + 1).ToString() + Environment.NewLine;
            }
            else
            {
                timer1.Stop();
                MessageBox.Show("stop");
            }
        }
        #endregion
        /// <summary>
        /// Has no backing field; the value lives only in metroTextBox1.Text.
        /// </summary>
        public string tbx
        {
            set { metroTextBox1.Text = value; }
            get { return metroTextBox1.Text; }
        }
        /// <summary>
        /// Packs the four serial settings into one 8-bit pattern, baud (4 bits), stop (1), data
        /// bits (1), parity (2), in that order. Each of the four combo boxes must have a selection,
        /// since SelectedItem is converted with ToString.
        /// </summary>
        private void SelBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            string baud = "", parity = "", bit = "", stop = "", allbit = "", tmp = "";

            switch (SelBaudrate.SelectedItem.ToString())
            {
                case "1200": baud = "0000"; break;
                case "1800": baud = "0001"; break;
                case "2400": baud = "0010"; break;
                case "4800": baud = "0011"; break;
                case "7200": baud = "0100"; break;
                case "9600": baud = "0101"; break;
                case "14400": baud = "0110"; break;
                case "19200": baud = "0111"; break;
                // An item matched by no case leaves its piece empty, which makes the joined bit
                // string shorter than 8.
                case "38400": baud = "1000"; break;
            }
            switch (SelsParity.SelectedItem.ToString())
            {
                case "None": parity = "00"; break;
                case "Odd": parity = "10"; break;
                case "Even": parity = "11"; break;
            }
            switch (selDatabits.SelectedItem.ToString())
            {
                case "8 bits": bit = "0"; break;
                case "7 bits": bit = "1"; break;
            }
            switch (SelStop.SelectedItem.ToString())
            {
                case "1 bit": stop = "1"; break;
                case "2 bits": stop = "0"; break;
            }
            // Example: 9600, 1 bit, 8 bits and None give 0101 + 1 + 0 + 00 = 01011000, value 0x58,
            // which BinaryStringToHexString turns into the text written below.
            allbit = baud + stop + bit + parity;
            tmp = BinaryStringToHexString(allbit);
            // Writes the same code to column index 7 of rows 1 through 64, leaving row 0
            // unchanged; the grid needs at least 65 rows.
            for (int i = 1; i <= 64; i++)
            {
                dataGridView1.Rows[i].Cells[7].Value = tmp;
            }
        }
        private void comboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int select = comboModel.SelectedIndex;
            if (select != 0)
            {
                // Going back to the placeholder first keeps the selection from pointing at an item
                // that is about to be removed; the change handler does nothing at index 0.
                if (comboBox_Action.SelectedIndex > 0)
                    comboBox_Action.SelectedIndex = 0;
                // Removes every entry after index 0, so the placeholder stays and the model's
                // actions are not added twice.
                while (comboBox_Action.Items.Count > 1)
                    comboBox_Action.Items.RemoveAt(1);
                switch (select)
                {
                    // Both models offer the same two actions. They replace any actions after
                    // the placeholder entry.
                    case 1:
                        comboBox_Action.Items.Add("單控");
                        comboBox_Action.Items.Add("電源");
                        break;
                    case 2:
                        comboBox_Action.Items.Add("單控");
                        comboBox_Action.Items.Add("電源");
                        break;
                }
            }
        }

        private void comboBox_Action_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on every selection change, including the resets above, so index 0 must open
            // nothing.
            int select = comboBox_Action.SelectedIndex;
            if (select != 0)
            {
                FSingle_8821 fm3 = new FSingle_8821(this);
                switch (select)
                {
                    case 1: //單控
                        fm3.Show();
                        fm3.FormClosed += Form2_FormClosed;
                        break;
                    case 2: //電源
                        fm3.Show();
                        fm3.FormClosed += Form2_FormClosed;
                        break;
                }
            }
        }

        private void metroTile70_Click(object sender, EventArgs e)
        {
            // cmbcopy index 0 is a placeholder and does nothing; any other index is passed
            // unchanged to NewData as the target device.
            int target_device = cmbcopy.SelectedIndex;
            if (target_device == 0)
            { }
            else
                NewData(target_device);
        }
    }
}
