// Stand-in for the MetroFramework UI library (not served by any registry here).
// Only the types and members the TALBETO forms use, built on the plain Windows Forms controls.
// A tile's Style takes a MetroColorStyle value or a colour name string and paints the tile in that colour.
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework
{
    public enum MetroColorStyle { Default, White, Silver, Blue, Green, Brown }

    internal static class MetroPaint
    {
        // Unknown names (e.g. "Gary") get the default colour.
        public static Color BackColor(object style)
        {
            MetroColorStyle s;
            if (style == null || !Enum.TryParse(style.ToString(), true, out s)) s = MetroColorStyle.Default;
            switch (s)
            {
                case MetroColorStyle.White: return Color.White;
                case MetroColorStyle.Silver: return Color.Silver;
                case MetroColorStyle.Green: return Color.FromArgb(0, 177, 89);
                case MetroColorStyle.Brown: return Color.FromArgb(165, 81, 0);
                case MetroColorStyle.Blue: return Color.FromArgb(0, 174, 219);
                default: return Color.FromArgb(0, 174, 219);
            }
        }

        public static Font Font(MetroFontSize size, MetroFontWeight weight)
        {
            float pt = size == MetroFontSize.Small ? 9f : size == MetroFontSize.Medium ? 11f : size == MetroFontSize.Tall ? 14f : 18f;
            FontStyle fs = weight == MetroFontWeight.Bold ? FontStyle.Bold : FontStyle.Regular;
            return new Font(FontFamily.GenericSansSerif, pt, fs);
        }
    }
}

namespace MetroFramework.Drawing
{
    public enum MetroFontSize { Small, Medium, Tall, Taller, ExtraTall }
    public enum MetroFontWeight { Light, Regular, Bold }
    public enum MetroBorderStyle { None, FixedSingle }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        private bool resizable = true;

        // The designers scale by font from 6x12, and Mono's default font measures larger; the forms' own layout code
        // (changemodel…) places controls at the designer's coordinates, which are never scaled, so scaled designer
        // controls and code-placed ones would overlap. The stand-in keeps the designer's coordinates.
        public new AutoScaleMode AutoScaleMode
        {
            get { return base.AutoScaleMode; }
            set { }
        }

        public bool Resizable
        {
            get { return resizable; }
            set { resizable = value; FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}

namespace MetroFramework.Controls
{
    public class MetroButtonBase : Button
    {
        private object style = MetroColorStyle.Default;

        // Takes a MetroColorStyle value or its name as a string.
        public object Style
        {
            get { return style; }
            set { style = value; BackColor = MetroPaint.BackColor(value); }
        }
    }

    public class MetroTile : MetroButtonBase
    {
        private MetroFontSize fontSize = MetroFontSize.Medium;

        public MetroTile()
        {
            FlatStyle = FlatStyle.Flat;
            ForeColor = Color.White;
            Style = MetroColorStyle.Blue;
        }

        public MetroFontSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroPaint.Font(value, MetroFontWeight.Regular); }
        }

        // Mono's button leaves out a caption taller than its inner area; the tile draws its caption whatever its height.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (TextRenderer.MeasureText(Text, Font).Height <= ClientSize.Height - 8) return;
            Rectangle inner = Rectangle.Inflate(ClientRectangle, -1, -1);
            using (SolidBrush back = new SolidBrush(BackColor)) e.Graphics.FillRectangle(back, inner);
            TextRenderer.DrawText(e.Graphics, Text, Font, inner, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.NoClipping);
        }
    }

    public class MetroButton : MetroButtonBase
    {
    }

    public class MetroLabel : Label
    {
        private MetroFontSize fontSize = MetroFontSize.Medium;

        // The forms' auto-sized message labels lie where the editor panel stacks above them under Mono: a shown
        // label's new text brings it to the front, as the real library shows it (sent back first: Mono restacks
        // nothing for a label already first in its parent's list).
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!AutoSize || !IsHandleCreated) return;
            SendToBack();
            BringToFront();
        }

        public MetroFontSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroPaint.Font(value, MetroFontWeight.Regular); }
        }
    }

    public class MetroTextBox : TextBox
    {
        private MetroFontSize fontSize = MetroFontSize.Small;
        private MetroFontWeight fontWeight = MetroFontWeight.Regular;

        public MetroFontSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroPaint.Font(value, fontWeight); }
        }

        public MetroFontWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = MetroPaint.Font(fontSize, value); }
        }

        public bool UseStyleColors { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
    }

    public class MetroTabControl : TabControl
    {
    }

    public class MetroTabPage : TabPage
    {
        private object style = MetroColorStyle.Default;

        // Mono stacks the page's child windows in the order their handles are made, which need not be the designer's
        // z-order (the key tiles drawn over the panel picture): restack them in z-order once the page is made.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            BeginInvoke(new MethodInvoker(() =>
            {
                Control[] children = new Control[Controls.Count];
                Controls.CopyTo(children, 0);
                for (int i = children.Length - 1; i >= 0; i--)
                    children[i].BringToFront();
            }));
        }

        // Takes a MetroColorStyle value or its name as a string.
        public object Style
        {
            get { return style; }
            set { style = value; BackColor = MetroPaint.BackColor(value); }
        }

        public bool HorizontalScrollbar { get; set; }
        public bool VerticalScrollbar { get; set; }
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroUserControl : UserControl
    {
        private MetroBorderStyle borderStyle = MetroBorderStyle.None;

        public new MetroBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == MetroBorderStyle.FixedSingle ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None; }
        }
    }
}
