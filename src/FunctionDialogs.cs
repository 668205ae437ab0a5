using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TALBETO
{
    /// <summary>
    /// What the function dialogs share. A main form builds each with itself (CallForm1_Click); as the main
    /// forms' SetName(Form) shows, the dialog keeps the caller, builds its controls and clears the caller's
    /// TX box (its public tbx property). On 確定 it builds one 10-byte frame shaped like the template key's
    /// A6-00-00-57-02-00-00-01-00-FE, puts it into tbx and closes:
    ///   byte 1 A6 (start) | bytes 2-4 00-00-57 as in the template | byte 5 the function (its comboBox_Action
    ///   position in the model-0 list) | bytes 6-9 what the dialog's fields set, 00 where none | byte 10 FE (end).
    /// A field left empty or outside its range gives a message and nothing is set.
    /// A dialog passes its title and function byte to this constructor and adds its fields with Number,
    /// OnOff and Channels.
    /// </summary>
    public class FunctionDialog : MetroForm
    {
        private readonly Form mainForm;
        private readonly PropertyInfo tbx;
        private readonly byte[] frame = new byte[] { 0xA6, 0x00, 0x00, 0x57, 0x00, 0x00, 0x00, 0x00, 0x00, 0xFE };
        // Each field writes its value into the frame, or returns the message for a wrong input.
        private readonly List<Func<byte[], string>> fields = new List<Func<byte[], string>>();
        private int rows;

        public FunctionDialog(Form callingForm, string title, byte function)
        {
            mainForm = callingForm;
            frame[4] = function;
            InitializeComponent();
            this.Text = title;
            tbx = mainForm == null ? null : mainForm.GetType().GetProperty("tbx", typeof(string));
            if (tbx != null)
                tbx.SetValue(mainForm, "");
        }

        /// <summary>A whole number min..max typed in a box; above 255 it takes bytes n and n+1 (high, low).</summary>
        protected void Number(string label, int n, int min, int max)
        {
            MetroTextBox box = new MetroTextBox();
            box.Text = min.ToString();
            AddRow(label + " (" + min + "-" + max + ")", box);
            fields.Add(f =>
            {
                int value;
                if (!int.TryParse(box.Text.Trim(), out value) || value < min || value > max)
                    return label + " 輸入錯誤 (" + min + "-" + max + ")";
                if (max > 255)
                    f[n - 1] = (byte)(value >> 8);
                f[max > 255 ? n : n - 1] = (byte)value;
                return null;
            });
        }

        /// <summary>ON or OFF: byte n is 01 or 00.</summary>
        protected void OnOff(int n)
        {
            MetroComboBox box = new MetroComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Items.AddRange(new object[] { "ON", "OFF" });
            box.SelectedIndex = 0;
            AddRow("開關", box);
            fields.Add(f => { f[n - 1] = (byte)(box.SelectedIndex == 0 ? 1 : 0); return null; });
        }

        /// <summary>Channels 1..count ticked together: byte n holds them as bits (bit 0 = channel 1); none ticked is wrong.</summary>
        protected void Channels(string label, int n, int count)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Size = new System.Drawing.Size(50 * count, 24);
            CheckBox[] boxes = new CheckBox[count];
            for (int i = 0; i < count; i++)
            {
                boxes[i] = new CheckBox();
                boxes[i].Text = (i + 1).ToString();
                boxes[i].Width = 44;
                panel.Controls.Add(boxes[i]);
            }
            AddRow(label, panel);
            fields.Add(f =>
            {
                int mask = 0;
                for (int i = 0; i < count; i++)
                    if (boxes[i].Checked) mask |= 1 << i;
                if (mask == 0)
                    return "請選取" + label;
                f[n - 1] = (byte)mask;
                return null;
            });
        }

        private void AddRow(string label, Control control)
        {
            MetroLabel text = new MetroLabel();
            text.AutoSize = true;
            text.Text = label;
            text.Location = new System.Drawing.Point(20, 23 + 35 * rows);
            control.Location = new System.Drawing.Point(140, 20 + 35 * rows);
            if (control.Width < 120) control.Width = 120;
            this.Controls.Add(text);
            this.Controls.Add(control);
            rows++;
            this.btnOK.Top = this.btnCancel.Top = 30 + 35 * rows;
            this.ClientSize = new System.Drawing.Size(Math.Max(this.ClientSize.Width, control.Right + 20), this.btnOK.Bottom + 20);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            byte[] f = (byte[])frame.Clone();
            foreach (Func<byte[], string> field in fields)
            {
                string error = field(f);
                if (error != null)
                {
                    MessageBox.Show(error);
                    return;
                }
            }
            if (tbx != null)
                tbx.SetValue(mainForm, BitConverter.ToString(f));
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(20, 30);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "確定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(110, 30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // FunctionDialog
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 75);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroButton btnCancel;
    }

    // Bytes set (byte 1 = A6 ... byte 10 = FE; byte 5 = function): 02, byte 6 relay 1-8, byte 8 ON 01 / OFF 00.
    public class FSingle_5685 : FunctionDialog
    {
        public FSingle_5685(Form callingForm) : base(callingForm, "DO-5685 單控", 0x02) { Number("迴路", 6, 1, 8); OnOff(8); }
    }

    // Byte 5 = 03, byte 6 relays 1-8 as bits, byte 8 ON 01 / OFF 00.
    public class FMulti_5685 : FunctionDialog
    {
        public FMulti_5685(Form callingForm) : base(callingForm, "DO-5685 連控", 0x03) { Channels("迴路", 6, 8); OnOff(8); }
    }

    // Byte 5 = 04, byte 6 scene 1-10.
    public class Scene_10 : FunctionDialog
    {
        public Scene_10(Form callingForm) : base(callingForm, "DO-5685 場景記憶", 0x04) { Number("場景", 6, 1, 10); }
    }

    // Byte 5 = 06, byte 6 relay 1-8, byte 8 ON 01 / OFF 00.
    public class FSingle_9821 : FunctionDialog
    {
        public FSingle_9821(Form callingForm) : base(callingForm, "EZ-5645S 單控", 0x06) { Number("迴路", 6, 1, 8); OnOff(8); }
    }

    // Byte 5 = 07, byte 6 relays 1-8 as bits, byte 8 ON 01 / OFF 00.
    public class FMulti_9821 : FunctionDialog
    {
        public FMulti_9821(Form callingForm) : base(callingForm, "EZ-5645S 連控", 0x07) { Channels("迴路", 6, 8); OnOff(8); }
    }

    // Byte 5 = 08, byte 6 scene 1-16.
    public class Scene : FunctionDialog
    {
        public Scene(Form callingForm) : base(callingForm, "EZ-5645S 場景記憶", 0x08) { Number("場景", 6, 1, 16); }
    }

    // Byte 5 = 0A, byte 8 ON 01 / OFF 00.
    public class Power : FunctionDialog
    {
        public Power(Form callingForm) : base(callingForm, "EZ-L824F 電源", 0x0A) { OnOff(8); }
    }

    // Opened by 自動亮度 (auto brightness): byte 5 = 0B, byte 8 ON 01 / OFF 00.
    public class AutoBrightCtrl : FunctionDialog
    {
        public AutoBrightCtrl(Form callingForm) : base(callingForm, "EZ-L824F 自動亮度", 0x0B) { OnOff(8); }
    }

    // Opened by 直接亮度控制 (direct brightness): byte 5 = 0C, byte 8 brightness 0-100.
    public class AutoBright : FunctionDialog
    {
        public AutoBright(Form callingForm) : base(callingForm, "EZ-L824F 直接亮度控制", 0x0C) { Number("亮度", 8, 0, 100); }
    }

    // Byte 5 = 0D, byte 8 ON 01 / OFF 00.
    public class AutoBrightMix : FunctionDialog
    {
        public AutoBrightMix(Form callingForm) : base(callingForm, "EZ-L824F 自動混色", 0x0D) { OnOff(8); }
    }

    // Opened by 指定混色 (set colour mix): byte 5 = 0E, bytes 6, 7, 8 red, green, blue 0-255.
    public class ManualBrightCtrl : FunctionDialog
    {
        public ManualBrightCtrl(Form callingForm) : base(callingForm, "EZ-L824F 指定混色", 0x0E)
        {
            Number("紅", 6, 0, 255); Number("綠", 7, 0, 255); Number("藍", 8, 0, 255);
        }
    }

    // Byte 5 = 0F, bytes 7-8 delay-off time 1-65535 seconds (high, low).
    public class Delaytime : FunctionDialog
    {
        public Delaytime(Form callingForm) : base(callingForm, "EZ-L824F 延時關閉時間", 0x0F) { Number("秒", 7, 1, 65535); }
    }

    // Byte 5 = 10, byte 6 scene 1-8.
    public class Scene_8 : FunctionDialog
    {
        public Scene_8(Form callingForm) : base(callingForm, "EZ-L824F 場景記憶", 0x10) { Number("場景", 6, 1, 8); }
    }
}
