/*
 * Moves and restyles one shared set of form controls so the on-screen keypad matches a chosen
 * device model and key layout. changemodel2 branches on the text of metroComboBox1. The "8821" and
 * "9821" branches each refill metroComboBox2 with a single layout, swap the picture in
 * pictureBox1, and put key tiles 1 to 12 and small tiles 61 to 69 at fixed coordinates. Any other
 * text only resets tiles 61 to 72 to the "White" style. changemodel3 and changemodel4 instead read
 * the layout from metroComboBox2, load a picture by a name built from it, compute a grid for tiles
 * 1 to 12 and take tiles 61 to 72 from a coordinate table. Every method writes to the same
 * controls and leaves alone what it doesn't set, so after a call the untouched properties still
 * hold whatever earlier calls left there.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TALBETO
{
    public partial class NMainForm_p812 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Lays the form out for the model picked in metroComboBox1 by setting each control's
        /// properties directly, one block per tile. Only the properties written in a branch change.
        /// Enabled on tiles 1 to 8 and 61 to 68 is never set in this method, and the 8821 branch
        /// never sets Visible on tiles 1 to 8, so they keep what the designer or an earlier call
        /// gave them. Running the 8821 branch after 9821 therefore hides tiles 9 to 12 and 69 but
        /// leaves the Visible flag of tiles 1 to 8 as it was.
        /// </summary>
        public void changemodel2()
        {
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            // SelectedItem must not be null here: with nothing picked in metroComboBox1 the
            // ToString call throws a NullReferenceException. The text is then compared with == as
            // an exact, case-sensitive string, so any model name other than "8821" or "9821" falls
            // through to the final else branch.
            var selectedModel = metroComboBox1.SelectedItem.ToString();

            // 8821 uses two columns of four key tiles, tiles 1 to 4 at x = 4 and tiles 5 to 8 at x
            // = 81, and a matching two-by-four block of small tiles within the picture. The third
            // key column, tiles 9 to 12, is hidden.
            if (selectedModel == "8821")
            {
                // Clearing first means the list holds only "2X4" afterwards, whatever a previous
                // model had put there, so changemodel3 and changemodel4, which read
                // metroComboBox2, can only see this one layout.
                metroComboBox2.Items.Clear();
                metroComboBox2.Items.Add("2X4");
                // Clear leaves no selection, so setting index 0 is a real change and the combo box
                // raises SelectedIndexChanged right here. Any handler on that event runs before
                // the picture and tiles below are moved, and so sees the previous layout of the
                // controls.
                metroComboBox2.SelectedIndex = 0;

                // With Enabled false the picture box takes no mouse or keyboard input. The small
                // tiles placed below fall inside its bounds: x 685 to 771 lies within its 649 to
                // 807 span, and y 86 to 173 within 50 to 208.
                pictureBox1.Enabled = false;
                // The 8821 image goes in a 158 by 158 box at (649, 50), and StretchImage scales it
                // to fill exactly that box whatever its own pixel size.
                pictureBox1.Image = global::TALBETO.Properties.Resources._8821;
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                // TabIndex 206 and TabStop false are the same in both model branches, so the Tab
                // key never lands on the picture.
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;
                // 
                // metroTile12
                // 
                this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tiles 12, 11, 10 and 9 stand in a third column at x = 158, at y 161, 131, 102
                // and 74, and all four are hidden for the 2X4 layout.
                this.metroTile12.Location = new System.Drawing.Point(158, 161);
                this.metroTile12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile12.Name = "metroTile12";
                this.metroTile12.Size = new System.Drawing.Size(72, 26);
                this.metroTile12.Style = "Blue";
                this.metroTile12.TabIndex = 103;
                this.metroTile12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile12.Visible = false;
                // 
                // metroTile11
                // 
                this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile11.Location = new System.Drawing.Point(158, 131);
                this.metroTile11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile11.Name = "metroTile11";
                this.metroTile11.Size = new System.Drawing.Size(72, 26);
                this.metroTile11.Style = "Blue";
                this.metroTile11.TabIndex = 104;
                this.metroTile11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile11.Visible = false;
                // 
                // metroTile10
                // 
                this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // No Size is set for tiles 10 and 9 in this branch, so they keep the size they
                // already had. Tile 10 gets the style name "Gary", while every other key tile here
                // gets "Blue".
                this.metroTile10.Location = new System.Drawing.Point(158, 102);
                this.metroTile10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile10.Name = "metroTile10";
                this.metroTile10.Style = "Gary";
                this.metroTile10.TabIndex = 102;
                this.metroTile10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile10.Visible = false;
                // 
                // metroTile9
                // 
                this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile9.Location = new System.Drawing.Point(158, 74);
                this.metroTile9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile9.Name = "metroTile9";
                this.metroTile9.Style = "Blue";
                this.metroTile9.TabIndex = 101;
                this.metroTile9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile9.Visible = false;
                // 
                // metroTile8
                // 
                this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Second key column at x = 81, which is 4 + 72 + 5: the first column's left edge,
                // the 72 pixel tile width and a 5 pixel gap. Tiles 8, 7, 6 and 5 fill it from the
                // bottom row at y 161 up to the top at y 74.
                this.metroTile8.Location = new System.Drawing.Point(81, 161);
                this.metroTile8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile8.Name = "metroTile8";
                this.metroTile8.Size = new System.Drawing.Size(72, 26);
                this.metroTile8.Style = "Blue";
                this.metroTile8.TabIndex = 94;
                this.metroTile8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile7
                // 
                this.metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile7.Location = new System.Drawing.Point(81, 131);
                this.metroTile7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile7.Name = "metroTile7";
                this.metroTile7.Size = new System.Drawing.Size(72, 26);
                this.metroTile7.Style = "Blue";
                this.metroTile7.TabIndex = 95;
                this.metroTile7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile6
                // 
                this.metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile6.Location = new System.Drawing.Point(81, 102);
                this.metroTile6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile6.Name = "metroTile6";
                this.metroTile6.Size = new System.Drawing.Size(72, 26);
                this.metroTile6.Style = "Blue";
                this.metroTile6.TabIndex = 96;
                this.metroTile6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile5
                // 
                this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile5.Location = new System.Drawing.Point(81, 74);
                this.metroTile5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile5.Name = "metroTile5";
                this.metroTile5.Size = new System.Drawing.Size(72, 26);
                this.metroTile5.Style = "Blue";
                this.metroTile5.TabIndex = 92;
                this.metroTile5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile4
                // 
                this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tiles 4 to 1 fill the first column at x = 4, from y 161 up to y 74. Row tops are
                // 74, 102, 131 or 132, and 161, which puts 26 pixel tiles 2 to 4 pixels apart.
                // This branch moves tiles 1 to 8 but never sets their Visible flag.
                this.metroTile4.Location = new System.Drawing.Point(4, 161);
                this.metroTile4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile4.Name = "metroTile4";
                this.metroTile4.Size = new System.Drawing.Size(72, 26);
                this.metroTile4.Style = "Blue";
                this.metroTile4.TabIndex = 97;
                this.metroTile4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile3
                // 
                this.metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile3.Location = new System.Drawing.Point(4, 132);
                this.metroTile3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile3.Name = "metroTile3";
                this.metroTile3.Size = new System.Drawing.Size(72, 26);
                this.metroTile3.Style = "Blue";
                this.metroTile3.TabIndex = 98;
                this.metroTile3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile2
                // 
                this.metroTile2.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile2.Location = new System.Drawing.Point(4, 102);
                this.metroTile2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile2.Name = "metroTile2";
                this.metroTile2.Size = new System.Drawing.Size(72, 26);
                this.metroTile2.Style = "Blue";
                this.metroTile2.TabIndex = 93;
                this.metroTile2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile1
                // 
                this.metroTile1.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile1.Location = new System.Drawing.Point(4, 74);
                this.metroTile1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile1.Name = "metroTile1";
                this.metroTile1.Size = new System.Drawing.Size(72, 26);
                this.metroTile1.Style = "Blue";
                this.metroTile1.TabIndex = 91;
                this.metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile61
                // 
                this.metroTile61.ForeColor = System.Drawing.Color.White;
                // Small tiles 61 to 64 form a column at x = 685 with tops 86, 108, 130 and 152;
                // each step of 22 is the 21 pixel height plus 1. Tiles 65 to 68 form a second
                // column at x = 729, which is 685 + 43 + 1, and are one pixel narrower. Together
                // they make the same two columns of four as the key tiles.
                this.metroTile61.Location = new System.Drawing.Point(685, 86);
                this.metroTile61.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile61.Name = "metroTile61";
                this.metroTile61.Size = new System.Drawing.Size(43, 21);
                this.metroTile61.Style = "White";
                this.metroTile61.TabIndex = 214;
                this.metroTile61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile62
                // 
                this.metroTile62.Location = new System.Drawing.Point(685, 108);
                this.metroTile62.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile62.Name = "metroTile62";
                this.metroTile62.Size = new System.Drawing.Size(43, 21);
                this.metroTile62.Style = "White";
                this.metroTile62.TabIndex = 330;
                this.metroTile62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile63
                // 
                this.metroTile63.Location = new System.Drawing.Point(685, 130);
                this.metroTile63.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile63.Name = "metroTile63";
                this.metroTile63.Size = new System.Drawing.Size(43, 21);
                this.metroTile63.Style = "White";
                this.metroTile63.TabIndex = 331;
                this.metroTile63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile64
                // 
                this.metroTile64.Location = new System.Drawing.Point(685, 152);
                this.metroTile64.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile64.Name = "metroTile64";
                this.metroTile64.Size = new System.Drawing.Size(43, 21);
                this.metroTile64.Style = "White";
                this.metroTile64.TabIndex = 332;
                this.metroTile64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile65
                // 
                this.metroTile65.Location = new System.Drawing.Point(729, 86);
                this.metroTile65.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile65.Name = "metroTile65";
                this.metroTile65.Size = new System.Drawing.Size(42, 21);
                this.metroTile65.Style = "White";
                this.metroTile65.TabIndex = 333;
                this.metroTile65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile66
                // 
                this.metroTile66.Location = new System.Drawing.Point(729, 108);
                this.metroTile66.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile66.Name = "metroTile66";
                this.metroTile66.Size = new System.Drawing.Size(42, 21);
                this.metroTile66.Style = "White";
                this.metroTile66.TabIndex = 334;
                this.metroTile66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile67
                // 
                this.metroTile67.Location = new System.Drawing.Point(729, 130);
                this.metroTile67.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile67.Name = "metroTile67";
                this.metroTile67.Size = new System.Drawing.Size(42, 21);
                this.metroTile67.Style = "White";
                this.metroTile67.TabIndex = 335;
                this.metroTile67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile68
                // 
                this.metroTile68.Location = new System.Drawing.Point(729, 152);
                this.metroTile68.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile68.Name = "metroTile68";
                this.metroTile68.Size = new System.Drawing.Size(42, 21);
                this.metroTile68.Style = "White";
                this.metroTile68.TabIndex = 251;
                this.metroTile68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile69
                // 
                this.metroTile69.Location = new System.Drawing.Point(760, 247);
                this.metroTile69.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile69.Name = "metroTile69";
                this.metroTile69.Size = new System.Drawing.Size(29, 32);
                this.metroTile69.Style = "White";
                this.metroTile69.TabIndex = 252;
                this.metroTile69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile69.Visible = false;
                this.metroTile69.Enabled = false;
            }
            else if(selectedModel == "9821") {
                // 9821 uses a three-by-three grid. Key tiles 1 to 9 sit in three columns (x 4, 81,
                // 158) and three rows (y 74, 102, 132), and small tiles 61 to 69 sit in three
                // columns within the tall picture. Tiles 10 to 12 are hidden in the bottom row.
                metroComboBox2.Items.Clear();
                // As in the 8821 branch, the list is cut to one entry, here "3X3", and selecting
                // it raises SelectedIndexChanged before the layout below is applied.
                metroComboBox2.Items.Add("3X3");
                metroComboBox2.SelectedIndex = 0;

                pictureBox1.Enabled = false;
                // The picture box becomes the tall 156 by 262 box at (649, 20) holding the _9821F
                // image. changemodel3 and changemodel4 use this same box.
                pictureBox1.Image = global::TALBETO.Properties.Resources._9821F;
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;
                // 
                // metroTile7
                // 
                this.metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tiles fill the grid column by column: tile n goes to column (n - 1) / 3 and row
                // (n - 1) % 3. Tile 7 is column 2, row 0, at (158, 74), and tile 6 is column 1,
                // row 2, at (81, 132). This is the same grid the loops in changemodel3 and
                // changemodel4 compute.
                this.metroTile7.Location = new System.Drawing.Point(158, 74);
                this.metroTile7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile7.Name = "metroTile7";
                this.metroTile7.Size = new System.Drawing.Size(72, 26);
                this.metroTile7.Style = "Blue";
                this.metroTile7.TabIndex = 95;
                this.metroTile7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile12
                // 
                this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tiles 12, 11 and 10 stand in the bottom row at y 161, at x 158, 81 and 4, and
                // all three are hidden, leaving nine keys for the 3X3 layout.
                this.metroTile12.Location = new System.Drawing.Point(158, 161);
                this.metroTile12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile12.Name = "metroTile12";
                this.metroTile12.Size = new System.Drawing.Size(72, 26);
                this.metroTile12.Style = "Blue";
                this.metroTile12.TabIndex = 103;
                this.metroTile12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile12.Visible = false;
                // 
                // metroTile8
                // 
                this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile8.Location = new System.Drawing.Point(158, 102);
                this.metroTile8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile8.Name = "metroTile8";
                this.metroTile8.Size = new System.Drawing.Size(72, 26);
                this.metroTile8.Style = "Blue";
                this.metroTile8.TabIndex = 94;
                this.metroTile8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile11
                // 
                this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile11.Location = new System.Drawing.Point(81, 161);
                this.metroTile11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile11.Name = "metroTile11";
                this.metroTile11.Size = new System.Drawing.Size(72, 26);
                this.metroTile11.Style = "Blue";
                this.metroTile11.TabIndex = 104;
                this.metroTile11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile11.Visible = false;
                // 
                // metroTile10
                // 
                this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile10.Location = new System.Drawing.Point(4, 161);
                this.metroTile10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile10.Name = "metroTile10";
                this.metroTile10.Size = new System.Drawing.Size(72, 26);
                this.metroTile10.Style = "Gary";
                this.metroTile10.TabIndex = 102;
                this.metroTile10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile10.Visible = false;
                // 
                // metroTile6
                // 
                this.metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile6.Location = new System.Drawing.Point(81, 132);
                this.metroTile6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile6.Name = "metroTile6";
                this.metroTile6.Size = new System.Drawing.Size(72, 26);
                this.metroTile6.Style = "Blue";
                this.metroTile6.TabIndex = 96;
                this.metroTile6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile9
                // 
                this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile9.Location = new System.Drawing.Point(158, 132);
                this.metroTile9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile9.Name = "metroTile9";
                this.metroTile9.Size = new System.Drawing.Size(72, 26);
                this.metroTile9.Style = "Blue";
                this.metroTile9.TabIndex = 101;
                this.metroTile9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Tile 9 is shown and enabled explicitly, which undoes the 8821 branch, where it
                // is hidden. Tiles 10 to 12 stay hidden.
                this.metroTile9.Visible = true;
                this.metroTile9.Enabled = true;
                // 
                // metroTile5
                // 
                this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile5.Location = new System.Drawing.Point(81, 102);
                this.metroTile5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile5.Name = "metroTile5";
                this.metroTile5.Size = new System.Drawing.Size(72, 26);
                this.metroTile5.Style = "Blue";
                this.metroTile5.TabIndex = 92;
                this.metroTile5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile4
                // 
                this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile4.Location = new System.Drawing.Point(81, 74);
                this.metroTile4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile4.Name = "metroTile4";
                this.metroTile4.Size = new System.Drawing.Size(72, 26);
                this.metroTile4.Style = "Blue";
                this.metroTile4.TabIndex = 97;
                this.metroTile4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile3
                // 
                this.metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile3.Location = new System.Drawing.Point(4, 132);
                this.metroTile3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile3.Name = "metroTile3";
                this.metroTile3.Size = new System.Drawing.Size(72, 26);
                this.metroTile3.Style = "Blue";
                this.metroTile3.TabIndex = 98;
                this.metroTile3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile2
                // 
                this.metroTile2.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile2.Location = new System.Drawing.Point(4, 102);
                this.metroTile2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile2.Name = "metroTile2";
                this.metroTile2.Size = new System.Drawing.Size(72, 26);
                this.metroTile2.Style = "Blue";
                this.metroTile2.TabIndex = 93;
                this.metroTile2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile1
                // 
                this.metroTile1.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile1.Location = new System.Drawing.Point(4, 74);
                this.metroTile1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile1.Name = "metroTile1";
                this.metroTile1.Size = new System.Drawing.Size(72, 26);
                this.metroTile1.Style = "Blue";
                this.metroTile1.TabIndex = 91;
                this.metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // metroTile61
                // 
                this.metroTile61.ForeColor = System.Drawing.Color.White;
                // Small tiles 61 to 69 follow the same column-by-column order as the key tiles: 61
                // to 63 run down x = 676, 64 to 66 down x = 712, and 67 to 69 down x = 749. Their
                // tops are 95, 135 and 176, about 40 pixels apart, and their sizes are 29 or 30
                // wide by 31 or 32 high.
                this.metroTile61.Location = new System.Drawing.Point(676, 95);
                this.metroTile61.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile61.Name = "metroTile61";
                this.metroTile61.Size = new System.Drawing.Size(29, 31);
                this.metroTile61.Style = "White";
                this.metroTile61.TabIndex = 214;
                this.metroTile61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Removing the handler before adding it stops repeated runs of this branch from
                // stacking subscriptions. A -= with a delegate for the same method and target
                // removes one matching earlier copy, and does nothing when none is attached. So
                // with at most one copy before the call, exactly one is attached after it, and a
                // click runs metroTile61_Click once.
                this.metroTile61.Click -= new System.EventHandler(this.metroTile61_Click);
                this.metroTile61.Click += new System.EventHandler(this.metroTile61_Click);
                // 
                // metroTile62
                // 
                this.metroTile62.Location = new System.Drawing.Point(676, 135);
                this.metroTile62.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile62.Name = "metroTile62";
                this.metroTile62.Size = new System.Drawing.Size(29, 32);
                this.metroTile62.Style = "White";
                this.metroTile62.TabIndex = 330;
                this.metroTile62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Tiles 62 to 69 get the same remove-then-add pattern for their own Click
                // handlers. The 8821 branch touches no handler, so whatever subscriptions exist
                // there stay in place.
                this.metroTile62.Click -= new System.EventHandler(this.metroTile62_Click);
                this.metroTile62.Click += new System.EventHandler(this.metroTile62_Click);
                // 
                // metroTile63
                // 
                this.metroTile63.Location = new System.Drawing.Point(676, 176);
                this.metroTile63.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile63.Name = "metroTile63";
                this.metroTile63.Size = new System.Drawing.Size(29, 31);
                this.metroTile63.Style = "White";
                this.metroTile63.TabIndex = 331;
                this.metroTile63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile63.Click -= new System.EventHandler(this.metroTile63_Click);
                this.metroTile63.Click += new System.EventHandler(this.metroTile63_Click);
                // 
                // metroTile64
                // 
                this.metroTile64.Location = new System.Drawing.Point(712, 95);
                this.metroTile64.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile64.Name = "metroTile64";
                this.metroTile64.Size = new System.Drawing.Size(30, 31);
                this.metroTile64.Style = "White";
                this.metroTile64.TabIndex = 332;
                this.metroTile64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile64.Click -= new System.EventHandler(this.metroTile64_Click);
                this.metroTile64.Click += new System.EventHandler(this.metroTile64_Click);
                // 
                // metroTile65
                // 
                this.metroTile65.Location = new System.Drawing.Point(712, 135);
                this.metroTile65.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile65.Name = "metroTile65";
                this.metroTile65.Size = new System.Drawing.Size(30, 32);
                this.metroTile65.Style = "White";
                this.metroTile65.TabIndex = 333;
                this.metroTile65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile65.Click -= new System.EventHandler(this.metroTile65_Click);
                this.metroTile65.Click += new System.EventHandler(this.metroTile65_Click);
                // 
                // metroTile66
                // 
                this.metroTile66.Location = new System.Drawing.Point(712, 176);
                this.metroTile66.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile66.Name = "metroTile66";
                this.metroTile66.Size = new System.Drawing.Size(30, 31);
                this.metroTile66.Style = "White";
                this.metroTile66.TabIndex = 334;
                this.metroTile66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile66.Click -= new System.EventHandler(this.metroTile66_Click);
                this.metroTile66.Click += new System.EventHandler(this.metroTile66_Click);
                // 
                // metroTile67
                // 
                this.metroTile67.Location = new System.Drawing.Point(749, 95);
                this.metroTile67.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile67.Name = "metroTile67";
                this.metroTile67.Size = new System.Drawing.Size(29, 31);
                this.metroTile67.Style = "White";
                this.metroTile67.TabIndex = 335;
                this.metroTile67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile67.Click -= new System.EventHandler(this.metroTile67_Click);
                this.metroTile67.Click += new System.EventHandler(this.metroTile67_Click);
                // 
                // metroTile68
                // 
                this.metroTile68.Location = new System.Drawing.Point(749, 135);
                this.metroTile68.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile68.Name = "metroTile68";
                this.metroTile68.Size = new System.Drawing.Size(29, 32);
                this.metroTile68.Style = "White";
                this.metroTile68.TabIndex = 251;
                this.metroTile68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile68.Click -= new System.EventHandler(this.metroTile68_Click);
                this.metroTile68.Click += new System.EventHandler(this.metroTile68_Click);
                // 
                // metroTile69
                // 
                this.metroTile69.Location = new System.Drawing.Point(749, 176);
                this.metroTile69.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile69.Name = "metroTile69";
                this.metroTile69.Size = new System.Drawing.Size(29, 31);
                this.metroTile69.Style = "White";
                this.metroTile69.TabIndex = 252;
                this.metroTile69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile69.Click -= new System.EventHandler(this.metroTile69_Click);
                this.metroTile69.Click += new System.EventHandler(this.metroTile69_Click);
                // Tile 69 is the one small tile the 8821 branch hides and disables, so it is
                // turned back on here. Tiles 61 to 68 are never hidden in this method, and their
                // Visible flag is not set.
                this.metroTile69.Visible = true;
                this.metroTile69.Enabled = true;
                // Tiles 1 to 8 are shown explicitly. With tile 9 above, that makes the nine keys
                // of the 3X3 grid visible, while 10 to 12 stay hidden.
                this.metroTile1.Visible = true;
                this.metroTile2.Visible = true;
                this.metroTile3.Visible = true;
                this.metroTile4.Visible = true;
                this.metroTile5.Visible = true;
                this.metroTile6.Visible = true;
                this.metroTile7.Visible = true;
                this.metroTile8.Visible = true;
            }
            else
            {
                // Any other model changes no positions, sizes, pictures or list entries. It only
                // resets tiles 61 to 72 to the "White" style, so metroComboBox2 and the tile
                // layout keep whatever the last branch or method set.
                this.metroTile61.Style = "White";
                this.metroTile62.Style = "White";
                this.metroTile63.Style = "White";
                this.metroTile64.Style = "White";
                this.metroTile65.Style = "White";
                this.metroTile66.Style = "White";
                this.metroTile67.Style = "White";
                this.metroTile68.Style = "White";
                this.metroTile69.Style= "White";
                // This is the only place in changemodel2 that touches tiles 70 to 72; the two
                // model branches above leave them as they are.
                this.metroTile70.Style = "White";
                this.metroTile71.Style = "White";
                this.metroTile72.Style= "White";
            }
        }

        /// <summary>
        /// Lays out the form for P112: the picture of the layout picked in metroComboBox2, the key
        /// tiles 1 to 12 and the small tiles 61 to 72 back at the designer's places (8821 and 9821
        /// move them) and shown. Which tiles are enabled is left to metroComboBox2_SelectedIndexChanged.
        /// </summary>
        public void changemodel3()
        {
            // metroComboBox2 must have a selected item, otherwise ToString throws. Within
            // changemodel2, only the 8821 and 9821 branches fill that list and select an entry.
            string layout = metroComboBox2.SelectedItem.ToString();
            // The resource name is "P112_" plus the layout in lower case, so "3X3" looks up
            // "P112_3x3". ResourceManager.GetObject returns null when no resource has that name,
            // which leaves the picture box empty. A resource that is not an Image makes the cast
            // throw.
            pictureBox1.Image = (System.Drawing.Image)global::TALBETO.Properties.Resources.ResourceManager.GetObject("P112_" + layout.ToLower());
            pictureBox1.Enabled = false;
            // This is the same tall box as the 9821 branch, so the small tiles below are placed
            // against a 156 by 262 picture at (649, 20). Margin, Name and TabIndex are left as
            // they are.
            pictureBox1.Location = new System.Drawing.Point(649, 20);
            pictureBox1.Size = new System.Drawing.Size(156, 262);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            // Array position i holds tile i + 1, and the loop below turns that index into a grid
            // place, so the order of this list decides where each tile lands.
            MetroFramework.Controls.MetroTile[] keys = { metroTile1, metroTile2, metroTile3, metroTile4, metroTile5, metroTile6,
                metroTile7, metroTile8, metroTile9, metroTile10, metroTile11, metroTile12 };
            for (int i = 0; i < keys.Length; i++)
            {
                // The first nine tiles fill three columns of three: column i / 3 sits at x = 4 +
                // 77 * column, and row i % 3 at y 74, 102 or 132. The last three tiles form a
                // bottom row at y 161, at x = 4 + 77 * (i - 9). For example, i = 5 (tile 6) gives
                // (81, 132) and i = 11 (tile 12) gives (158, 161).
                keys[i].Location = new System.Drawing.Point(i < 9 ? 4 + 77 * (i / 3) : 4 + 77 * (i - 9), i < 9 ? new int[] { 74, 102, 132 }[i % 3] : 161);
                keys[i].Size = new System.Drawing.Size(72, 26);
                // All twelve tiles are made visible, including 10 to 12, which the 9821 branch
                // hides. Enabled is not set here.
                keys[i].Visible = true;
            }
            // Tiles and places are paired by index, so small[i] goes to places[i]. Both arrays
            // must keep twelve entries in the same order: a shorter places array makes the loop
            // throw IndexOutOfRangeException.
            MetroFramework.Controls.MetroTile[] small = { metroTile61, metroTile62, metroTile63, metroTile64, metroTile65, metroTile66,
                metroTile67, metroTile68, metroTile69, metroTile70, metroTile71, metroTile72 };
            // The table has three groups. Tiles 61 to 66 form two columns of three at x 686 and
            // 730 with tops 92, 134 and 176. Tiles 67 to 69 form a row near the top of the picture
            // at x 676, 712 and 747, y 46 or 47. Tiles 70 to 72 form a column at x 810 (y 21, 52,
            // 83), just right of the picture box, which ends at x 805.
            System.Drawing.Point[] places = { new System.Drawing.Point(686, 92), new System.Drawing.Point(686, 134), new System.Drawing.Point(686, 176),
                new System.Drawing.Point(730, 92), new System.Drawing.Point(730, 134), new System.Drawing.Point(730, 176), new System.Drawing.Point(676, 47),
                new System.Drawing.Point(712, 46), new System.Drawing.Point(747, 47), new System.Drawing.Point(810, 21), new System.Drawing.Point(810, 52),
                new System.Drawing.Point(810, 83) };
            for (int i = 0; i < small.Length; i++)
            {
                small[i].Location = places[i];
                // The size follows the same groups. Below i = 6 a tile is 38 by 33. For i from 6
                // to 8 it is 29 wide and 31 high, except i = 7 (tile 68), which is 32 high. From i
                // = 9 on it is 26 by 24. Tile 66, at i = 5, therefore spans (730, 176) to (768,
                // 209).
                small[i].Size = i < 6 ? new System.Drawing.Size(38, 33) : i < 9 ? new System.Drawing.Size(29, i == 7 ? 32 : 31) : new System.Drawing.Size(26, 24);
                // Every small tile is reset to "White" and shown, including tile 69, which the
                // 8821 branch hides. Enabled, ForeColor and the Click handlers are not touched.
                small[i].Style = "White";
                small[i].Visible = true;
            }
        }

        /// <summary>
        /// Lays out the form for P812: the P812 picture of the layout picked in metroComboBox2 in
        /// the tall box, the key tiles 1 to 12 on the same grid as P112, and the small tiles 61 to
        /// 69 over the picture where the P812_2x3 layout in changemodel puts them (two columns of
        /// three, then a narrow third column), all shown; 70 to 72 stay at the designer's places.
        /// Which tiles are enabled is left to metroComboBox2_SelectedIndexChanged.
        /// </summary>
        public void changemodel4()
        {
            string layout = metroComboBox2.SelectedItem.ToString();
            // This works as in changemodel3 but with the prefix "P812_", so "2X4" looks up
            // "P812_2x4". A missing resource leaves the picture box empty, and a non-image
            // resource makes the cast throw.
            pictureBox1.Image = (System.Drawing.Image)global::TALBETO.Properties.Resources.ResourceManager.GetObject("P812_" + layout.ToLower());
            pictureBox1.Enabled = false;
            pictureBox1.Location = new System.Drawing.Point(649, 20);
            // This is the same 156 by 262 box at (649, 20) as in changemodel3 and the 9821 branch.
            pictureBox1.Size = new System.Drawing.Size(156, 262);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            MetroFramework.Controls.MetroTile[] keys = { metroTile1, metroTile2, metroTile3, metroTile4, metroTile5, metroTile6,
                metroTile7, metroTile8, metroTile9, metroTile10, metroTile11, metroTile12 };
            for (int i = 0; i < keys.Length; i++)
            {
                // Same grid as changemodel3: i = 2 (tile 3) lands at (4, 132), and i = 9 (tile 10)
                // at (4, 161).
                keys[i].Location = new System.Drawing.Point(i < 9 ? 4 + 77 * (i / 3) : 4 + 77 * (i - 9), i < 9 ? new int[] { 74, 102, 132 }[i % 3] : 161);
                keys[i].Size = new System.Drawing.Size(72, 26);
                // All twelve key tiles are shown, and their Enabled state is left as it was.
                keys[i].Visible = true;
            }
            MetroFramework.Controls.MetroTile[] small = { metroTile61, metroTile62, metroTile63, metroTile64, metroTile65, metroTile66,
                metroTile67, metroTile68, metroTile69, metroTile70, metroTile71, metroTile72 };
            // Tiles 61 to 66 form two columns of three at x 688 and 730, with tops 86, 134 and
            // 182, 48 pixels apart. Tiles 67 to 69 form a narrow third column at x 775 (y 74, 109,
            // 145) instead of the top row used in changemodel3. Tiles 70 to 72 take the same x =
            // 810 column as in changemodel3.
            System.Drawing.Point[] places = { new System.Drawing.Point(688, 86), new System.Drawing.Point(688, 134), new System.Drawing.Point(688, 182),
                new System.Drawing.Point(730, 86), new System.Drawing.Point(730, 134), new System.Drawing.Point(730, 182), new System.Drawing.Point(775, 74),
                new System.Drawing.Point(775, 109), new System.Drawing.Point(775, 145), new System.Drawing.Point(810, 21), new System.Drawing.Point(810, 52),
                new System.Drawing.Point(810, 83) };
            for (int i = 0; i < small.Length; i++)
            {
                small[i].Location = places[i];
                // Below i = 6 the tiles are 36 wide and 37 high, except the bottom row (i % 3 ==
                // 2, tiles 63 and 66), which is 36 high. So tile 61 spans y 86 to 123 and tile 63
                // spans y 182 to 218. Tiles 67 to 72 get the same sizes as in changemodel3.
                small[i].Size = i < 6 ? new System.Drawing.Size(36, i % 3 == 2 ? 36 : 37) : i < 9 ? new System.Drawing.Size(29, i == 7 ? 32 : 31) : new System.Drawing.Size(26, 24);
                small[i].Style = "White";
                // As in changemodel3, every small tile ends up "White" and visible, while Enabled
                // and the Click handlers keep what earlier code set.
                small[i].Visible = true;
            }
        }
    }
}
