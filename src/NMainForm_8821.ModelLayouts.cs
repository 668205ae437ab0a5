/*
 * Moves the key tiles, the device picture and the overlay tiles whenever a model is picked in
 * metroComboBox1, so the editor matches that model's key arrangement. The "8821" branch builds two
 * columns of four keys and the "9821" branch a three by three block. Each branch sets the
 * position, size and style of every tile it places, so switching between the two models in either
 * order ends in the same layout. Tiles 1 to 12 form the on-screen key grid, and tiles 61 to 69 sit
 * on top of the device picture in matching positions. The constructor attaches this handler and
 * then selects the first model, so it runs once at startup, before the constructor paints key 1
 * and its overlay green.
 */
using MetroFramework.Forms;
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace TALBETO
{
    public partial class NMainForm_8821 : MetroForm
    {
        /// <summary>
        /// Expects an item to be selected, since it calls ToString on SelectedItem directly. The
        /// model test below is an exact, case-sensitive comparison of that text.
        /// </summary>
        private void metroComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The side panel is reset to a hidden 8 by 269 strip at (640, 20) on every model
            // change, whichever branch runs after it.
            this.flowLayoutPanel1.Location = new Point(640, 20);
            this.flowLayoutPanel1.Margin = new Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(8, 269);
            this.flowLayoutPanel1.TabIndex = 361;
            this.flowLayoutPanel1.Visible = false;
            // The arrangement list is emptied and refilled with the one arrangement the chosen
            // model offers. The fallback branch adds nothing, so for an unknown model the list
            // stays empty.
            this.metroComboBox2.Items.Clear();
            string str1 = this.metroComboBox1.SelectedItem.ToString();
            if (str1 == "8821")
            {
                // Clearing the list put its SelectedIndex at -1, so choosing index 0 changes it
                // and raises metroComboBox2's SelectedIndexChanged. The constructor attaches that
                // handler before this one first runs.
                this.metroComboBox2.Items.Add((object)"2X4");
                this.metroComboBox2.SelectedIndex = 0;
                // Column three (x = 158) holds tiles 9 to 12 at y = 74, 102, 131 and 161. All four
                // are hidden for this model, which leaves two visible columns of four.
                this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile12.Location = new Point(158, 161);
                this.metroTile12.Margin = new Padding(3, 2, 3, 2);
                this.metroTile12.Name = "metroTile12";
                this.metroTile12.Size = new Size(72,26);
                this.metroTile12.Style = "Blue";
                this.metroTile12.TabIndex = 103;
                this.metroTile12.Text = "12";
                this.metroTile12.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile12.Visible = false;
                // Tile 11 goes back to row three of column three after the 9821 branch moved it to
                // the fourth row at (81, 161).
                this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile11.Location = new Point(158, 131);
                this.metroTile11.Margin = new Padding(3, 2, 3, 2);
                this.metroTile11.Name = "metroTile11";
                this.metroTile11.Size = new Size(72,26);
                this.metroTile11.Style = "Blue";
                this.metroTile11.TabIndex = 104;
                this.metroTile11.Text = "11";
                this.metroTile11.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile11.Visible = false;
                this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile10.Location = new Point(158, 102);
                this.metroTile10.Margin = new Padding(3, 2, 3, 2);
                this.metroTile10.Name = "metroTile10";
                this.metroTile10.Size = new Size(72,26);
                this.metroTile10.Style = "Gary";
                this.metroTile10.TabIndex = 102;
                this.metroTile10.Text = "10";
                this.metroTile10.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile10.Visible = false;
                // Tile 9 is hidden here, but the 9821 branch shows and enables it. Both branches
                // therefore set its visibility explicitly.
                this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile9.Location = new Point(158, 74);
                this.metroTile9.Margin = new Padding(3, 2, 3, 2);
                this.metroTile9.Name = "metroTile9";
                this.metroTile9.Size = new Size(72,26);
                this.metroTile9.Style = "Blue";
                this.metroTile9.TabIndex = 101;
                this.metroTile9.Text = "9";
                this.metroTile9.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile9.Visible = false;
                // Column two (x = 81) holds tiles 5 to 8 from top to bottom. Their Visible
                // property is not set in either branch, so they keep their current state.
                this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile8.Location = new Point(81, 161);
                this.metroTile8.Margin = new Padding(3, 2, 3, 2);
                this.metroTile8.Name = "metroTile8";
                this.metroTile8.Size = new Size(72,26);
                this.metroTile8.Style = "Blue";
                this.metroTile8.TabIndex = 94;
                this.metroTile8.Text = "8";
                this.metroTile8.TextAlign = ContentAlignment.MiddleCenter;
                // Tile 7 returns to column two, row three, undoing the 9821 branch's move to the
                // top of column three at (158, 74).
                this.metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile7.Location = new Point(81, 131);
                this.metroTile7.Margin = new Padding(3, 2, 3, 2);
                this.metroTile7.Name = "metroTile7";
                this.metroTile7.Size = new Size(72,26);
                this.metroTile7.Style = "Blue";
                this.metroTile7.TabIndex = 95;
                this.metroTile7.Text = "7";
                this.metroTile7.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile6.Location = new Point(81, 102);
                this.metroTile6.Margin = new Padding(3, 2, 3, 2);
                this.metroTile6.Name = "metroTile6";
                this.metroTile6.Size = new Size(72,26);
                this.metroTile6.Style = "Blue";
                this.metroTile6.TabIndex = 96;
                this.metroTile6.Text = "6";
                this.metroTile6.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile5.Location = new Point(81, 74);
                this.metroTile5.Margin = new Padding(3, 2, 3, 2);
                this.metroTile5.Name = "metroTile5";
                this.metroTile5.Size = new Size(72,26);
                this.metroTile5.Style = "Blue";
                this.metroTile5.TabIndex = 92;
                this.metroTile5.Text = "5";
                this.metroTile5.TextAlign = ContentAlignment.MiddleCenter;
                // Column one (x = 4) holds tiles 1 to 4, so keys are numbered down each column.
                // Tile 2 sits below tile 1, and tile 5 starts the next column at the top.
                this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile4.Location = new Point(4, 161);
                this.metroTile4.Margin = new Padding(3, 2, 3, 2);
                this.metroTile4.Name = "metroTile4";
                this.metroTile4.Size = new Size(72,26);
                this.metroTile4.Style = "Blue";
                this.metroTile4.TabIndex = 97;
                this.metroTile4.Text = "4";
                this.metroTile4.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile3.Location = new Point(4, 132);
                this.metroTile3.Margin = new Padding(3, 2, 3, 2);
                this.metroTile3.Name = "metroTile3";
                this.metroTile3.Size = new Size(72,26);
                this.metroTile3.Style = "Blue";
                this.metroTile3.TabIndex = 98;
                this.metroTile3.Text = "3";
                this.metroTile3.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile2.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile2.Location = new Point(4, 102);
                this.metroTile2.Margin = new Padding(3, 2, 3, 2);
                this.metroTile2.Name = "metroTile2";
                this.metroTile2.Size = new Size(72,26);
                this.metroTile2.Style = "Blue";
                this.metroTile2.TabIndex = 93;
                this.metroTile2.Text = "2";
                this.metroTile2.TextAlign = ContentAlignment.MiddleCenter;
                // Tile 1 is reset to Blue like the others. The constructor turns it green only
                // after this handler has run, so that colour survives.
                this.metroTile1.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile1.Location = new Point(4, 74);
                this.metroTile1.Margin = new Padding(3, 2, 3, 2);
                this.metroTile1.Name = "metroTile1";
                this.metroTile1.Size = new Size(72,26);
                this.metroTile1.Style = "Blue";
                this.metroTile1.TabIndex = 91;
                this.metroTile1.Text = "1";
                this.metroTile1.TextAlign = ContentAlignment.MiddleCenter;
                // The 8821 picture is stretched into a 158 by 158 box at (649, 50); StretchImage
                // scales the image to the box whatever its own size. The picture box is disabled
                // and kept out of the tab order.
                this.pictureBox1.Enabled = false;
                this.pictureBox1.Image = (Image)Properties.Resources._8821;
                this.pictureBox1.Location = new Point(649, 50);
                this.pictureBox1.Margin = new Padding(2);
                this.pictureBox1.Name = "pictureBox1";
                this.pictureBox1.Size = new Size(158,158);
                this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                this.pictureBox1.TabIndex = 206;
                this.pictureBox1.TabStop = false;
                // Only tile 61 gets a white fore colour, in either branch. The other overlays keep
                // whatever fore colour they already have.
                this.metroTile61.ForeColor = Color.White;
                // Overlays 61 to 64 form the left column at x = 685 and 65 to 68 the right column
                // at x = 729, stepping 22 pixels down from y = 86. That puts overlay 60 + n in the
                // same row and column as key tile n; for example, 65 sits beside 61 just as tile 5
                // sits beside tile 1.
                this.metroTile61.Location = new Point(685, 86);
                this.metroTile61.Margin = new Padding(3, 2, 3, 2);
                this.metroTile61.Name = "metroTile61";
                this.metroTile61.Size = new Size(43,21);
                // Each overlay is set to White here, which clears a Green style such as the one
                // the constructor puts on tile 61.
                this.metroTile61.Style = "White";
                this.metroTile61.TabIndex = 214;
                this.metroTile61.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile62.Location = new Point(685, 108);
                this.metroTile62.Margin = new Padding(3, 2, 3, 2);
                this.metroTile62.Name = "metroTile62";
                this.metroTile62.Size = new Size(43,21);
                this.metroTile62.Style = "White";
                this.metroTile62.TabIndex = 330;
                this.metroTile62.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile63.Location = new Point(685, 130);
                this.metroTile63.Margin = new Padding(3, 2, 3, 2);
                this.metroTile63.Name = "metroTile63";
                this.metroTile63.Size = new Size(43,21);
                this.metroTile63.Style = "White";
                this.metroTile63.TabIndex = 331;
                this.metroTile63.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile64.Location = new Point(685, 152);
                this.metroTile64.Margin = new Padding(3, 2, 3, 2);
                this.metroTile64.Name = "metroTile64";
                this.metroTile64.Size = new Size(43,21);
                this.metroTile64.Style = "White";
                this.metroTile64.TabIndex = 332;
                this.metroTile64.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile65.Location = new Point(729, 86);
                this.metroTile65.Margin = new Padding(3, 2, 3, 2);
                this.metroTile65.Name = "metroTile65";
                this.metroTile65.Size = new Size(42,21);
                this.metroTile65.Style = "White";
                this.metroTile65.TabIndex = 333;
                this.metroTile65.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile66.Location = new Point(729, 108);
                this.metroTile66.Margin = new Padding(3, 2, 3, 2);
                this.metroTile66.Name = "metroTile66";
                this.metroTile66.Size = new Size(42,21);
                this.metroTile66.Style = "White";
                this.metroTile66.TabIndex = 334;
                this.metroTile66.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile67.Location = new Point(729, 130);
                this.metroTile67.Margin = new Padding(3, 2, 3, 2);
                this.metroTile67.Name = "metroTile67";
                this.metroTile67.Size = new Size(42,21);
                this.metroTile67.Style = "White";
                this.metroTile67.TabIndex = 335;
                this.metroTile67.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile68.Location = new Point(729, 152);
                this.metroTile68.Margin = new Padding(3, 2, 3, 2);
                this.metroTile68.Name = "metroTile68";
                this.metroTile68.Size = new Size(42,21);
                this.metroTile68.Style = "White";
                this.metroTile68.TabIndex = 251;
                this.metroTile68.TextAlign = ContentAlignment.MiddleCenter;
                // Overlay 69 has no slot in the two by four arrangement. It is parked below the
                // picture at (760, 247), hidden and disabled until the 9821 branch brings it back.
                this.metroTile69.Location = new Point(760, 247);
                this.metroTile69.Margin = new Padding(3, 2, 3, 2);
                this.metroTile69.Name = "metroTile69";
                this.metroTile69.Size = new Size(29,32);
                this.metroTile69.Style = "White";
                this.metroTile69.TabIndex = 252;
                this.metroTile69.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile69.Visible = false;
                this.metroTile69.Visible = false;
                this.metroTile69.Enabled = false;
            }
            else if (str1 == "9821")
            {
                // 9821 offers only the 3X3 arrangement, and choosing index 0 again raises
                // metroComboBox2's handler.
                this.metroComboBox2.Items.Add((object)"3X3");
                this.metroComboBox2.SelectedIndex = 0;
                // Keys again count down each column over three rows: 1 to 3 at x = 4, 4 to 6 at x
                // = 81 and 7 to 9 at x = 158, each at y = 74, 102 and 132. That puts tile 7 at the
                // top of column three.
                this.metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile7.Location = new Point(158, 74);
                this.metroTile7.Margin = new Padding(3, 2, 3, 2);
                this.metroTile7.Name = "metroTile7";
                this.metroTile7.Size = new Size(72,26);
                this.metroTile7.Style = "Blue";
                this.metroTile7.TabIndex = 95;
                this.metroTile7.Text = "7";
                this.metroTile7.TextAlign = ContentAlignment.MiddleCenter;
                // Tiles 10, 11 and 12 move to a fourth row at y = 161 (x = 4, 81 and 158) and are
                // hidden there.
                this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile12.Location = new Point(158, 161);
                this.metroTile12.Margin = new Padding(3, 2, 3, 2);
                this.metroTile12.Name = "metroTile12";
                this.metroTile12.Size = new Size(72,26);
                this.metroTile12.Style = "Blue";
                this.metroTile12.TabIndex = 103;
                this.metroTile12.Text = "12";
                this.metroTile12.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile12.Visible = false;
                this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile8.Location = new Point(158, 102);
                this.metroTile8.Margin = new Padding(3, 2, 3, 2);
                this.metroTile8.Name = "metroTile8";
                this.metroTile8.Size = new Size(72,26);
                this.metroTile8.Style = "Blue";
                this.metroTile8.TabIndex = 94;
                this.metroTile8.Text = "8";
                this.metroTile8.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile11.Location = new Point(81, 161);
                this.metroTile11.Margin = new Padding(3, 2, 3, 2);
                this.metroTile11.Name = "metroTile11";
                this.metroTile11.Size = new Size(72,26);
                this.metroTile11.Style = "Blue";
                this.metroTile11.TabIndex = 104;
                this.metroTile11.Text = "11";
                this.metroTile11.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile11.Visible = false;
                this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile10.Location = new Point(4, 161);
                this.metroTile10.Margin = new Padding(3, 2, 3, 2);
                this.metroTile10.Name = "metroTile10";
                this.metroTile10.Size = new Size(72,26);
                this.metroTile10.Style = "Gary";
                this.metroTile10.TabIndex = 102;
                this.metroTile10.Text = "10";
                this.metroTile10.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile10.Visible = false;
                this.metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile6.Location = new Point(81, 132);
                this.metroTile6.Margin = new Padding(3, 2, 3, 2);
                this.metroTile6.Name = "metroTile6";
                this.metroTile6.Size = new Size(72,26);
                this.metroTile6.Style = "Blue";
                this.metroTile6.TabIndex = 96;
                this.metroTile6.Text = "6";
                this.metroTile6.TextAlign = ContentAlignment.MiddleCenter;
                // Tile 9 is made visible and enabled explicitly because the 8821 branch hides it.
                // Without these lines the ninth key would stay hidden after switching back from
                // 8821.
                this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile9.Location = new Point(158, 132);
                this.metroTile9.Margin = new Padding(3, 2, 3, 2);
                this.metroTile9.Name = "metroTile9";
                this.metroTile9.Size = new Size(72,26);
                this.metroTile9.Style = "Blue";
                this.metroTile9.TabIndex = 101;
                this.metroTile9.Text = "9";
                this.metroTile9.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile9.Visible = true;
                this.metroTile9.Enabled = true;
                this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile5.Location = new Point(81, 102);
                this.metroTile5.Margin = new Padding(3, 2, 3, 2);
                this.metroTile5.Name = "metroTile5";
                this.metroTile5.Size = new Size(72,26);
                this.metroTile5.Style = "Blue";
                this.metroTile5.TabIndex = 92;
                this.metroTile5.Text = "5";
                this.metroTile5.TextAlign = ContentAlignment.MiddleCenter;
                // Tile 4 moves from the bottom of column one, where 8821 put it, to the top of
                // column two.
                this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile4.Location = new Point(81, 74);
                this.metroTile4.Margin = new Padding(3, 2, 3, 2);
                this.metroTile4.Name = "metroTile4";
                this.metroTile4.Size = new Size(72,26);
                this.metroTile4.Style = "Blue";
                this.metroTile4.TabIndex = 97;
                this.metroTile4.Text = "4";
                this.metroTile4.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile3.Location = new Point(4, 132);
                this.metroTile3.Margin = new Padding(3, 2, 3, 2);
                this.metroTile3.Name = "metroTile3";
                this.metroTile3.Size = new Size(72,26);
                this.metroTile3.Style = "Blue";
                this.metroTile3.TabIndex = 98;
                this.metroTile3.Text = "3";
                this.metroTile3.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile2.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile2.Location = new Point(4, 102);
                this.metroTile2.Margin = new Padding(3, 2, 3, 2);
                this.metroTile2.Name = "metroTile2";
                this.metroTile2.Size = new Size(72,26);
                this.metroTile2.Style = "Blue";
                this.metroTile2.TabIndex = 93;
                this.metroTile2.Text = "2";
                this.metroTile2.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile1.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
                this.metroTile1.Location = new Point(4, 74);
                this.metroTile1.Margin = new Padding(3, 2, 3, 2);
                this.metroTile1.Name = "metroTile1";
                this.metroTile1.Size = new Size(72,26);
                this.metroTile1.Style = "Blue";
                this.metroTile1.TabIndex = 91;
                this.metroTile1.Text = "1";
                this.metroTile1.TextAlign = ContentAlignment.MiddleCenter;
                // The taller 9821 picture fills 156 by 262 and starts higher, at (649, 20), so the
                // overlays below use a different grid than in 8821.
                this.pictureBox1.Enabled = false;
                this.pictureBox1.Image = (Image)Properties.Resources._9821F;
                this.pictureBox1.Location = new Point(649, 20);
                this.pictureBox1.Margin = new Padding(2);
                this.pictureBox1.Name = "pictureBox1";
                this.pictureBox1.Size = new Size(156,262);
                this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                this.pictureBox1.TabIndex = 206;
                this.pictureBox1.TabStop = false;
                this.metroTile61.ForeColor = Color.White;
                // The overlays form three columns at x = 676, 712 and 749, with rows at y = 95,
                // 135 and 176. They are numbered down each column like the key tiles: 61 to 63,
                // then 64 to 66, then 67 to 69, so overlay 60 + n again sits where key n sits.
                this.metroTile61.Location = new Point(676, 95);
                this.metroTile61.Margin = new Padding(3, 2, 3, 2);
                this.metroTile61.Name = "metroTile61";
                this.metroTile61.Size = new Size(29,31);
                this.metroTile61.Style = "White";
                this.metroTile61.TabIndex = 214;
                this.metroTile61.TextAlign = ContentAlignment.MiddleCenter;
                // Removing the handler before adding it keeps the subscription count from growing
                // by one on each visit to this branch. Removing a handler that is not attached
                // does nothing.
                this.metroTile61.Click -= new EventHandler(this.metroTile61_Click);
                this.metroTile61.Click += new EventHandler(this.metroTile61_Click);
                this.metroTile62.Location = new Point(676, 135);
                this.metroTile62.Margin = new Padding(3, 2, 3, 2);
                this.metroTile62.Name = "metroTile62";
                this.metroTile62.Size = new Size(29,32);
                this.metroTile62.Style = "White";
                this.metroTile62.TabIndex = 330;
                this.metroTile62.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile63.Location = new Point(676, 176);
                this.metroTile63.Margin = new Padding(3, 2, 3, 2);
                this.metroTile63.Name = "metroTile63";
                this.metroTile63.Size = new Size(29,31);
                this.metroTile63.Style = "White";
                this.metroTile63.TabIndex = 331;
                this.metroTile63.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile64.Location = new Point(712, 95);
                this.metroTile64.Margin = new Padding(3, 2, 3, 2);
                this.metroTile64.Name = "metroTile64";
                this.metroTile64.Size = new Size(30,31);
                this.metroTile64.Style = "White";
                this.metroTile64.TabIndex = 332;
                this.metroTile64.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile65.Location = new Point(712, 135);
                this.metroTile65.Margin = new Padding(3, 2, 3, 2);
                this.metroTile65.Name = "metroTile65";
                this.metroTile65.Size = new Size(30,32);
                this.metroTile65.Style = "White";
                this.metroTile65.TabIndex = 333;
                this.metroTile65.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile66.Location = new Point(712, 176);
                this.metroTile66.Margin = new Padding(3, 2, 3, 2);
                this.metroTile66.Name = "metroTile66";
                this.metroTile66.Size = new Size(30,31);
                this.metroTile66.Style = "White";
                this.metroTile66.TabIndex = 334;
                this.metroTile66.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile67.Location = new Point(749, 95);
                this.metroTile67.Margin = new Padding(3, 2, 3, 2);
                this.metroTile67.Name = "metroTile67";
                this.metroTile67.Size = new Size(29,31);
                this.metroTile67.Style = "White";
                this.metroTile67.TabIndex = 335;
                this.metroTile67.TextAlign = ContentAlignment.MiddleCenter;
                this.metroTile68.Location = new Point(749, 135);
                this.metroTile68.Margin = new Padding(3, 2, 3, 2);
                this.metroTile68.Name = "metroTile68";
                this.metroTile68.Size = new Size(29,32);
                this.metroTile68.Style = "White";
                this.metroTile68.TabIndex = 251;
                this.metroTile68.TextAlign = ContentAlignment.MiddleCenter;
                // Overlay 69 takes the ninth slot at (749, 176), the bottom of the third column.
                this.metroTile69.Location = new Point(749, 176);
                this.metroTile69.Margin = new Padding(3, 2, 3, 2);
                this.metroTile69.Name = "metroTile69";
                this.metroTile69.Size = new Size(29,31);
                this.metroTile69.Style = "White";
                this.metroTile69.TabIndex = 252;
                this.metroTile69.TextAlign = ContentAlignment.MiddleCenter;
                // The 8821 branch hides and disables overlay 69, so it is made visible and enabled
                // again here.
                this.metroTile69.Visible = true;
                this.metroTile69.Enabled = true;
            }
            else
            {
                // Any other model text only resets the nine overlays to White. The positions,
                // picture and key tiles of the previous model stay as they were.
                this.metroTile61.Style = "White";
                this.metroTile62.Style = "White";
                this.metroTile63.Style = "White";
                this.metroTile64.Style = "White";
                this.metroTile65.Style = "White";
                this.metroTile66.Style = "White";
                this.metroTile67.Style = "White";
                this.metroTile68.Style = "White";
                this.metroTile69.Style = "White";
            }
        }
    }
}
