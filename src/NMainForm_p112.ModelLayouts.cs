/*
 * Rearranges the main form's controls to match the device model picked in metroComboBox1 and the
 * key layout picked in metroComboBox2. changemodel2 branches on the model text. For 8821 and 9821
 * it loads one layout into metroComboBox2, swaps the product picture, and moves the large key
 * tiles (metroTile1 to metroTile12) and the small tiles (metroTile61 onward) into a grid for that
 * layout. For any other model it only resets the small tiles' style. changemodel3 places all
 * twelve keys and twelve small tiles with two loops, then runs metroComboBox2's selection handler
 * itself. Both methods only write properties of this form's controls, so they must run on its UI
 * thread.
 */
using MetroFramework;
using MetroFramework.Drawing;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.DirectoryServices;
using System.Drawing;
using Microsoft.Win32;
using System.Security.Principal;
using System.Windows.Forms;
using TALBETO.Properties;

namespace TALBETO
{
	public partial class NMainForm_p112 : MetroForm
	{
        /// <summary>
        /// Requires metroComboBox1 to have a selected item, since SelectedItem is turned into text
        /// with no null check. Each recognised model returns early after its own layout. Any
        /// property a branch does not write keeps the value left by the designer or an earlier
        /// call, so switching from 9821 to 8821 (or back) only overwrites what the new branch
        /// lists.
        /// </summary>
        public void changemodel2()
        {
            // The checks below are exact, case-sensitive string matches, so any other spelling
            // falls through to the style reset at the end.
            string text = metroComboBox1.SelectedItem.ToString();
            if (text == "8821")
            {
                // Clearing first leaves only the one layout this model supports and drops layouts
                // added for another model.
                metroComboBox2.Items.Clear();
                metroComboBox2.Items.Add("2X4");
                // After Clear the selected index is -1, so setting it to 0 is a real change and
                // lets the combo box raise its SelectedIndexChanged event for the new layout
                // before the tiles below move.
                metroComboBox2.SelectedIndex = 0;
                // The picture is only a reference image of the model; disabled, it does not react
                // to the mouse.
                pictureBox1.Enabled = false;
                pictureBox1.Image = Resources._8821;
                // 8821 uses a square 158 by 158 image placed at y 50, while the 9821 picture is
                // 156 by 262 at y 20.
                pictureBox1.Location = new Point(649, 50);
                pictureBox1.Margin = new Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new Size(158, 158);
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;
                // Key tiles sit on a grid with columns at x 4, 81 and 158 and rows at y 74, 102,
                // 131 or 132, and 161. For 8821 the third column (metroTile9 to metroTile12) is
                // hidden, leaving the two columns of four that "2X4" names.
                metroTile12.FontSize = MetroFontSize.Medium;
                metroTile12.Location = new Point(158, 161);
                metroTile12.Margin = new Padding(3, 2, 3, 2);
                metroTile12.Name = "metroTile12";
                metroTile12.Size = new Size(72, 26);
                metroTile12.Style = "Blue";
                metroTile12.TabIndex = 103;
                metroTile12.TextAlign = ContentAlignment.MiddleCenter;
                metroTile12.Visible = false;
                metroTile11.FontSize = MetroFontSize.Medium;
                metroTile11.Location = new Point(158, 131);
                metroTile11.Margin = new Padding(3, 2, 3, 2);
                metroTile11.Name = "metroTile11";
                metroTile11.Size = new Size(72, 26);
                metroTile11.Style = "Blue";
                metroTile11.TabIndex = 104;
                metroTile11.TextAlign = ContentAlignment.MiddleCenter;
                metroTile11.Visible = false;
                // metroTile10 and metroTile9 get no Size here, so they keep their earlier size;
                // both are hidden in this layout.
                metroTile10.FontSize = MetroFontSize.Medium;
                metroTile10.Location = new Point(158, 102);
                metroTile10.Margin = new Padding(3, 2, 3, 2);
                metroTile10.Name = "metroTile10";
                metroTile10.Style = "Gary";
                metroTile10.TabIndex = 102;
                metroTile10.TextAlign = ContentAlignment.MiddleCenter;
                metroTile10.Visible = false;
                metroTile9.FontSize = MetroFontSize.Medium;
                metroTile9.Location = new Point(158, 74);
                metroTile9.Margin = new Padding(3, 2, 3, 2);
                metroTile9.Name = "metroTile9";
                metroTile9.Style = "Blue";
                metroTile9.TabIndex = 101;
                metroTile9.TextAlign = ContentAlignment.MiddleCenter;
                metroTile9.Visible = false;
                // metroTile5 to metroTile8 fill the second column from top to bottom, 72 by 26
                // each, at rows 28 to 30 pixels apart.
                metroTile8.FontSize = MetroFontSize.Medium;
                metroTile8.Location = new Point(81, 161);
                metroTile8.Margin = new Padding(3, 2, 3, 2);
                metroTile8.Name = "metroTile8";
                metroTile8.Size = new Size(72, 26);
                metroTile8.Style = "Blue";
                metroTile8.TabIndex = 94;
                metroTile8.TextAlign = ContentAlignment.MiddleCenter;
                metroTile7.FontSize = MetroFontSize.Medium;
                metroTile7.Location = new Point(81, 131);
                metroTile7.Margin = new Padding(3, 2, 3, 2);
                metroTile7.Name = "metroTile7";
                metroTile7.Size = new Size(72, 26);
                metroTile7.Style = "Blue";
                metroTile7.TabIndex = 95;
                metroTile7.TextAlign = ContentAlignment.MiddleCenter;
                metroTile6.FontSize = MetroFontSize.Medium;
                metroTile6.Location = new Point(81, 102);
                metroTile6.Margin = new Padding(3, 2, 3, 2);
                metroTile6.Name = "metroTile6";
                metroTile6.Size = new Size(72, 26);
                metroTile6.Style = "Blue";
                metroTile6.TabIndex = 96;
                metroTile6.TextAlign = ContentAlignment.MiddleCenter;
                metroTile5.FontSize = MetroFontSize.Medium;
                metroTile5.Location = new Point(81, 74);
                metroTile5.Margin = new Padding(3, 2, 3, 2);
                metroTile5.Name = "metroTile5";
                metroTile5.Size = new Size(72, 26);
                metroTile5.Style = "Blue";
                metroTile5.TabIndex = 92;
                metroTile5.TextAlign = ContentAlignment.MiddleCenter;
                // metroTile4 down to metroTile1 form the first column at x 4, written bottom to
                // top. This branch never sets Visible on metroTile1 to metroTile8, so they show
                // only if they were already visible.
                metroTile4.FontSize = MetroFontSize.Medium;
                metroTile4.Location = new Point(4, 161);
                metroTile4.Margin = new Padding(3, 2, 3, 2);
                metroTile4.Name = "metroTile4";
                metroTile4.Size = new Size(72, 26);
                metroTile4.Style = "Blue";
                metroTile4.TabIndex = 97;
                metroTile4.TextAlign = ContentAlignment.MiddleCenter;
                metroTile3.FontSize = MetroFontSize.Medium;
                metroTile3.Location = new Point(4, 132);
                metroTile3.Margin = new Padding(3, 2, 3, 2);
                metroTile3.Name = "metroTile3";
                metroTile3.Size = new Size(72, 26);
                metroTile3.Style = "Blue";
                metroTile3.TabIndex = 98;
                metroTile3.TextAlign = ContentAlignment.MiddleCenter;
                metroTile2.FontSize = MetroFontSize.Medium;
                metroTile2.Location = new Point(4, 102);
                metroTile2.Margin = new Padding(3, 2, 3, 2);
                metroTile2.Name = "metroTile2";
                metroTile2.Size = new Size(72, 26);
                metroTile2.Style = "Blue";
                metroTile2.TabIndex = 93;
                metroTile2.TextAlign = ContentAlignment.MiddleCenter;
                metroTile1.FontSize = MetroFontSize.Medium;
                metroTile1.Location = new Point(4, 74);
                metroTile1.Margin = new Padding(3, 2, 3, 2);
                metroTile1.Name = "metroTile1";
                metroTile1.Size = new Size(72, 26);
                metroTile1.Style = "Blue";
                metroTile1.TabIndex = 91;
                metroTile1.TextAlign = ContentAlignment.MiddleCenter;
                // The small tiles form a two-column, four-row grid over the picture: metroTile61
                // to metroTile64 at x 685 and metroTile65 to metroTile68 at x 729, rows 22 pixels
                // apart from y 86 to 152. Only metroTile61 gets a white fore colour.
                metroTile61.ForeColor = Color.White;
                metroTile61.Location = new Point(685, 86);
                metroTile61.Margin = new Padding(3, 2, 3, 2);
                metroTile61.Name = "metroTile61";
                metroTile61.Size = new Size(43, 21);
                metroTile61.Style = "White";
                metroTile61.TabIndex = 214;
                metroTile61.TextAlign = ContentAlignment.MiddleCenter;
                metroTile62.Location = new Point(685, 108);
                metroTile62.Margin = new Padding(3, 2, 3, 2);
                metroTile62.Name = "metroTile62";
                metroTile62.Size = new Size(43, 21);
                metroTile62.Style = "White";
                metroTile62.TabIndex = 330;
                metroTile62.TextAlign = ContentAlignment.MiddleCenter;
                metroTile63.Location = new Point(685, 130);
                metroTile63.Margin = new Padding(3, 2, 3, 2);
                metroTile63.Name = "metroTile63";
                metroTile63.Size = new Size(43, 21);
                metroTile63.Style = "White";
                metroTile63.TabIndex = 331;
                metroTile63.TextAlign = ContentAlignment.MiddleCenter;
                metroTile64.Location = new Point(685, 152);
                metroTile64.Margin = new Padding(3, 2, 3, 2);
                metroTile64.Name = "metroTile64";
                metroTile64.Size = new Size(43, 21);
                metroTile64.Style = "White";
                metroTile64.TabIndex = 332;
                metroTile64.TextAlign = ContentAlignment.MiddleCenter;
                metroTile65.Location = new Point(729, 86);
                metroTile65.Margin = new Padding(3, 2, 3, 2);
                metroTile65.Name = "metroTile65";
                metroTile65.Size = new Size(42, 21);
                metroTile65.Style = "White";
                metroTile65.TabIndex = 333;
                metroTile65.TextAlign = ContentAlignment.MiddleCenter;
                metroTile66.Location = new Point(729, 108);
                metroTile66.Margin = new Padding(3, 2, 3, 2);
                metroTile66.Name = "metroTile66";
                metroTile66.Size = new Size(42, 21);
                metroTile66.Style = "White";
                metroTile66.TabIndex = 334;
                metroTile66.TextAlign = ContentAlignment.MiddleCenter;
                metroTile67.Location = new Point(729, 130);
                metroTile67.Margin = new Padding(3, 2, 3, 2);
                metroTile67.Name = "metroTile67";
                metroTile67.Size = new Size(42, 21);
                metroTile67.Style = "White";
                metroTile67.TabIndex = 335;
                metroTile67.TextAlign = ContentAlignment.MiddleCenter;
                metroTile68.Location = new Point(729, 152);
                metroTile68.Margin = new Padding(3, 2, 3, 2);
                metroTile68.Name = "metroTile68";
                metroTile68.Size = new Size(42, 21);
                metroTile68.Style = "White";
                metroTile68.TabIndex = 251;
                metroTile68.TextAlign = ContentAlignment.MiddleCenter;
                // metroTile69 has no cell in the 4 by 2 grid, so it is parked at (760, 247),
                // hidden and disabled; the 9821 branch turns it back on.
                metroTile69.Location = new Point(760, 247);
                metroTile69.Margin = new Padding(3, 2, 3, 2);
                metroTile69.Name = "metroTile69";
                metroTile69.Size = new Size(29, 32);
                metroTile69.Style = "White";
                metroTile69.TabIndex = 252;
                metroTile69.TextAlign = ContentAlignment.MiddleCenter;
                metroTile69.Visible = false;
                metroTile69.Enabled = false;
                // Returning here keeps the 8821 layout from also getting the 9821 settings or the
                // default style reset.
                return;
            }
            // 9821 has nine keys arranged as three columns of three.
            if (text == "9821")
            {
                metroComboBox2.Items.Clear();
                metroComboBox2.Items.Add("3X3");
                metroComboBox2.SelectedIndex = 0;
                pictureBox1.Enabled = false;
                // This tall picture uses the same place and size that changemodel3 uses.
                pictureBox1.Image = Resources._9821F;
                pictureBox1.Location = new Point(649, 20);
                pictureBox1.Margin = new Padding(2);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new Size(156, 262);
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;
                // Tiles are placed column by column: metroTile1 to metroTile3 at x 4, metroTile4
                // to metroTile6 at x 81, and metroTile7 to metroTile9 at x 158. Each column uses
                // rows 74, 102 and 132, so metroTile6 ends at (81, 132), the bottom of the middle
                // column.
                metroTile7.FontSize = MetroFontSize.Medium;
                metroTile7.Location = new Point(158, 74);
                metroTile7.Margin = new Padding(3, 2, 3, 2);
                metroTile7.Name = "metroTile7";
                metroTile7.Size = new Size(72, 26);
                metroTile7.Style = "Blue";
                metroTile7.TabIndex = 95;
                metroTile7.TextAlign = ContentAlignment.MiddleCenter;
                // metroTile10 to metroTile12 move onto the fourth row (y 161) but stay hidden,
                // since a 3 by 3 layout does not use them.
                metroTile12.FontSize = MetroFontSize.Medium;
                metroTile12.Location = new Point(158, 161);
                metroTile12.Margin = new Padding(3, 2, 3, 2);
                metroTile12.Name = "metroTile12";
                metroTile12.Size = new Size(72, 26);
                metroTile12.Style = "Blue";
                metroTile12.TabIndex = 103;
                metroTile12.TextAlign = ContentAlignment.MiddleCenter;
                metroTile12.Visible = false;
                metroTile8.FontSize = MetroFontSize.Medium;
                metroTile8.Location = new Point(158, 102);
                metroTile8.Margin = new Padding(3, 2, 3, 2);
                metroTile8.Name = "metroTile8";
                metroTile8.Size = new Size(72, 26);
                metroTile8.Style = "Blue";
                metroTile8.TabIndex = 94;
                metroTile8.TextAlign = ContentAlignment.MiddleCenter;
                metroTile11.FontSize = MetroFontSize.Medium;
                metroTile11.Location = new Point(81, 161);
                metroTile11.Margin = new Padding(3, 2, 3, 2);
                metroTile11.Name = "metroTile11";
                metroTile11.Size = new Size(72, 26);
                metroTile11.Style = "Blue";
                metroTile11.TabIndex = 104;
                metroTile11.TextAlign = ContentAlignment.MiddleCenter;
                metroTile11.Visible = false;
                metroTile10.FontSize = MetroFontSize.Medium;
                metroTile10.Location = new Point(4, 161);
                metroTile10.Margin = new Padding(3, 2, 3, 2);
                metroTile10.Name = "metroTile10";
                metroTile10.Size = new Size(72, 26);
                metroTile10.Style = "Gary";
                metroTile10.TabIndex = 102;
                metroTile10.TextAlign = ContentAlignment.MiddleCenter;
                metroTile10.Visible = false;
                metroTile6.FontSize = MetroFontSize.Medium;
                metroTile6.Location = new Point(81, 132);
                metroTile6.Margin = new Padding(3, 2, 3, 2);
                metroTile6.Name = "metroTile6";
                metroTile6.Size = new Size(72, 26);
                metroTile6.Style = "Blue";
                metroTile6.TabIndex = 96;
                metroTile6.TextAlign = ContentAlignment.MiddleCenter;
                metroTile9.FontSize = MetroFontSize.Medium;
                metroTile9.Location = new Point(158, 132);
                metroTile9.Margin = new Padding(3, 2, 3, 2);
                metroTile9.Name = "metroTile9";
                metroTile9.Size = new Size(72, 26);
                metroTile9.Style = "Blue";
                metroTile9.TabIndex = 101;
                metroTile9.TextAlign = ContentAlignment.MiddleCenter;
                // The 8821 branch hides metroTile9, so switching to 9821 must show and enable it
                // explicitly.
                metroTile9.Visible = true;
                metroTile9.Enabled = true;
                metroTile5.FontSize = MetroFontSize.Medium;
                metroTile5.Location = new Point(81, 102);
                metroTile5.Margin = new Padding(3, 2, 3, 2);
                metroTile5.Name = "metroTile5";
                metroTile5.Size = new Size(72, 26);
                metroTile5.Style = "Blue";
                metroTile5.TabIndex = 92;
                metroTile5.TextAlign = ContentAlignment.MiddleCenter;
                metroTile4.FontSize = MetroFontSize.Medium;
                metroTile4.Location = new Point(81, 74);
                metroTile4.Margin = new Padding(3, 2, 3, 2);
                metroTile4.Name = "metroTile4";
                metroTile4.Size = new Size(72, 26);
                metroTile4.Style = "Blue";
                metroTile4.TabIndex = 97;
                metroTile4.TextAlign = ContentAlignment.MiddleCenter;
                metroTile3.FontSize = MetroFontSize.Medium;
                metroTile3.Location = new Point(4, 132);
                metroTile3.Margin = new Padding(3, 2, 3, 2);
                metroTile3.Name = "metroTile3";
                metroTile3.Size = new Size(72, 26);
                metroTile3.Style = "Blue";
                metroTile3.TabIndex = 98;
                metroTile3.TextAlign = ContentAlignment.MiddleCenter;
                metroTile2.FontSize = MetroFontSize.Medium;
                metroTile2.Location = new Point(4, 102);
                metroTile2.Margin = new Padding(3, 2, 3, 2);
                metroTile2.Name = "metroTile2";
                metroTile2.Size = new Size(72, 26);
                metroTile2.Style = "Blue";
                metroTile2.TabIndex = 93;
                metroTile2.TextAlign = ContentAlignment.MiddleCenter;
                metroTile1.FontSize = MetroFontSize.Medium;
                metroTile1.Location = new Point(4, 74);
                metroTile1.Margin = new Padding(3, 2, 3, 2);
                metroTile1.Name = "metroTile1";
                metroTile1.Size = new Size(72, 26);
                metroTile1.Style = "Blue";
                metroTile1.TabIndex = 91;
                metroTile1.TextAlign = ContentAlignment.MiddleCenter;
                // The small tiles become a 3 by 3 grid like the keys: columns at x 676, 712 and
                // 749, rows at y 95, 135 and 176. Each tile is 29 or 30 by 31 or 32 pixels.
                metroTile61.ForeColor = Color.White;
                metroTile61.Location = new Point(676, 95);
                metroTile61.Margin = new Padding(3, 2, 3, 2);
                metroTile61.Name = "metroTile61";
                metroTile61.Size = new Size(29, 31);
                metroTile61.Style = "White";
                metroTile61.TabIndex = 214;
                metroTile61.TextAlign = ContentAlignment.MiddleCenter;
                // Removing the handler before adding it stops repeated runs of this branch from
                // growing the number of subscriptions. Removing a delegate that was never added
                // does nothing; without the removal, every call would add one more and a click
                // would run the handler once per call.
                metroTile61.Click -= new EventHandler(metroTile61_Click);
                metroTile61.Click += new EventHandler(metroTile61_Click);
                metroTile62.Location = new Point(676, 135);
                metroTile62.Margin = new Padding(3, 2, 3, 2);
                metroTile62.Name = "metroTile62";
                metroTile62.Size = new Size(29, 32);
                metroTile62.Style = "White";
                metroTile62.TabIndex = 330;
                metroTile62.TextAlign = ContentAlignment.MiddleCenter;
                metroTile62.Click -= new EventHandler(metroTile62_Click);
                metroTile62.Click += new EventHandler(metroTile62_Click);
                metroTile63.Location = new Point(676, 176);
                metroTile63.Margin = new Padding(3, 2, 3, 2);
                metroTile63.Name = "metroTile63";
                metroTile63.Size = new Size(29, 31);
                metroTile63.Style = "White";
                metroTile63.TabIndex = 331;
                metroTile63.TextAlign = ContentAlignment.MiddleCenter;
                metroTile63.Click -= new EventHandler(metroTile63_Click);
                metroTile63.Click += new EventHandler(metroTile63_Click);
                metroTile64.Location = new Point(712, 95);
                metroTile64.Margin = new Padding(3, 2, 3, 2);
                metroTile64.Name = "metroTile64";
                metroTile64.Size = new Size(30, 31);
                metroTile64.Style = "White";
                metroTile64.TabIndex = 332;
                metroTile64.TextAlign = ContentAlignment.MiddleCenter;
                metroTile64.Click -= new EventHandler(metroTile64_Click);
                metroTile64.Click += new EventHandler(metroTile64_Click);
                metroTile65.Location = new Point(712, 135);
                metroTile65.Margin = new Padding(3, 2, 3, 2);
                metroTile65.Name = "metroTile65";
                metroTile65.Size = new Size(30, 32);
                metroTile65.Style = "White";
                metroTile65.TabIndex = 333;
                metroTile65.TextAlign = ContentAlignment.MiddleCenter;
                metroTile65.Click -= new EventHandler(metroTile65_Click);
                metroTile65.Click += new EventHandler(metroTile65_Click);
                metroTile66.Location = new Point(712, 176);
                metroTile66.Margin = new Padding(3, 2, 3, 2);
                metroTile66.Name = "metroTile66";
                metroTile66.Size = new Size(30, 31);
                metroTile66.Style = "White";
                metroTile66.TabIndex = 334;
                metroTile66.TextAlign = ContentAlignment.MiddleCenter;
                metroTile66.Click -= new EventHandler(metroTile66_Click);
                metroTile66.Click += new EventHandler(metroTile66_Click);
                metroTile67.Location = new Point(749, 95);
                metroTile67.Margin = new Padding(3, 2, 3, 2);
                metroTile67.Name = "metroTile67";
                metroTile67.Size = new Size(29, 31);
                metroTile67.Style = "White";
                metroTile67.TabIndex = 335;
                metroTile67.TextAlign = ContentAlignment.MiddleCenter;
                metroTile67.Click -= new EventHandler(metroTile67_Click);
                metroTile67.Click += new EventHandler(metroTile67_Click);
                metroTile68.Location = new Point(749, 135);
                metroTile68.Margin = new Padding(3, 2, 3, 2);
                metroTile68.Name = "metroTile68";
                metroTile68.Size = new Size(29, 32);
                metroTile68.Style = "White";
                metroTile68.TabIndex = 251;
                metroTile68.TextAlign = ContentAlignment.MiddleCenter;
                metroTile68.Click -= new EventHandler(metroTile68_Click);
                metroTile68.Click += new EventHandler(metroTile68_Click);
                metroTile69.Location = new Point(749, 176);
                metroTile69.Margin = new Padding(3, 2, 3, 2);
                metroTile69.Name = "metroTile69";
                metroTile69.Size = new Size(29, 31);
                metroTile69.Style = "White";
                metroTile69.TabIndex = 252;
                metroTile69.TextAlign = ContentAlignment.MiddleCenter;
                metroTile69.Click -= new EventHandler(metroTile69_Click);
                metroTile69.Click += new EventHandler(metroTile69_Click);
                // The 8821 branch hides and disables metroTile69, and as the ninth small tile it
                // has to be restored here.
                metroTile69.Visible = true;
                metroTile69.Enabled = true;
                // The first eight keys are shown explicitly because nothing else in this branch
                // sets their Visible flag; metroTile9 was handled above.
                metroTile1.Visible = true;
                metroTile2.Visible = true;
                metroTile3.Visible = true;
                metroTile4.Visible = true;
                metroTile5.Visible = true;
                metroTile6.Visible = true;
                metroTile7.Visible = true;
                metroTile8.Visible = true;
                return;
            }
            // Any other model only resets metroTile61 to metroTile72 to the "White" style;
            // positions, the picture and metroComboBox2's items stay as they were.
            metroTile61.Style = "White";
            metroTile62.Style = "White";
            metroTile63.Style = "White";
            metroTile64.Style = "White";
            metroTile65.Style = "White";
            metroTile66.Style = "White";
            metroTile67.Style = "White";
            metroTile68.Style = "White";
            metroTile69.Style = "White";
            metroTile70.Style = "White";
            metroTile71.Style = "White";
            metroTile72.Style = "White";
        }

        /// <summary>
        /// Lays out the form for P112: the picture of the layout picked in metroComboBox2, the key
        /// tiles 1 to 12 and the small tiles 61 to 72 back at the designer's places (8821 and 9821
        /// move them), and the layout's tiles enabled again after btnmodel's colour reset.
        /// </summary>
        public void changemodel3()
        {
            // Requires an item to be selected in metroComboBox2, for the same reason as
            // metroComboBox1 in changemodel2.
            string layout = metroComboBox2.SelectedItem.ToString();
            // The layout text, lowercased, becomes the resource-name suffix, so "3X3" looks up
            // "P112_3x3". ResourceManager.GetObject returns null for a missing name, which leaves
            // the picture box empty rather than throwing. A resource that is not an Image makes
            // the cast throw.
            pictureBox1.Image = (Image)Resources.ResourceManager.GetObject("P112_" + layout.ToLower());
            pictureBox1.Enabled = false;
            // This matches the 9821 picture's place and size and replaces the 158 by 158 square
            // that 8821 sets.
            pictureBox1.Location = new Point(649, 20);
            pictureBox1.Size = new Size(156, 262);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            // Array index i holds metroTile(i+1), which the position formula below relies on.
            MetroFramework.Controls.MetroTile[] keys = { metroTile1, metroTile2, metroTile3, metroTile4, metroTile5, metroTile6,
                metroTile7, metroTile8, metroTile9, metroTile10, metroTile11, metroTile12 };
            for (int i = 0; i < keys.Length; i++)
            {
                // For the first nine keys, i / 3 picks the column (x 4, 81, 158) and i % 3 the row
                // (y 74, 102, 132). Keys 10 to 12 share row y 161, with i - 9 as the column. For
                // example, i = 5 gives x = 4 + 77 * 1 = 81 and y = 132, so metroTile6 lands at
                // (81, 132); i = 10 puts metroTile11 at (81, 161).
                keys[i].Location = new Point(i < 9 ? 4 + 77 * (i / 3) : 4 + 77 * (i - 9), i < 9 ? new int[] { 74, 102, 132 }[i % 3] : 161);
                keys[i].Size = new Size(72, 26);
                // All twelve keys are shown, undoing the hiding of metroTile9 to metroTile12 by
                // changemodel2's model branches.
                keys[i].Visible = true;
            }
            // small and places are parallel arrays of twelve entries each. Adding a tile to one
            // without the other makes places[i] run past its end or leaves a tile unplaced.
            MetroFramework.Controls.MetroTile[] small = { metroTile61, metroTile62, metroTile63, metroTile64, metroTile65, metroTile66,
                metroTile67, metroTile68, metroTile69, metroTile70, metroTile71, metroTile72 };
            // The first six places form a two-column, three-row block (x 686 and 730, y 92, 134,
            // 176). The next three form a row near the top (y 46 or 47), and the last three a
            // column at x 810.
            Point[] places = { new Point(686, 92), new Point(686, 134), new Point(686, 176), new Point(730, 92), new Point(730, 134),
                new Point(730, 176), new Point(676, 47), new Point(712, 46), new Point(747, 47), new Point(810, 21), new Point(810, 52),
                new Point(810, 83) };
            for (int i = 0; i < small.Length; i++)
            {
                small[i].Location = places[i];
                // Sizes follow the same grouping. Indices 0 to 5 get 38 by 33. Indices 6 to 8 get
                // 29 wide and 31 high, except index 7 (metroTile68) at 32. Indices 9 to 11 get 26
                // by 24.
                small[i].Size = i < 6 ? new Size(38, 33) : i < 9 ? new Size(29, i == 7 ? 32 : 31) : new Size(26, 24);
                // Resetting the style clears any style the tiles held before, the same reset
                // changemodel2 applies for unlisted models.
                small[i].Style = "White";
                // metroTile69, hidden by the 8821 layout, becomes visible again with the rest.
                // Enabled is not touched, so a tile disabled earlier stays disabled.
                small[i].Visible = true;
            }
            // Calling the selection handler directly runs it even when the selected index has not
            // changed, so whatever it sets for the current layout is applied after the positions
            // above. It gets the combo box as sender and empty event arguments.
            metroComboBox2_SelectedIndexChanged(metroComboBox2, EventArgs.Empty);
        }

    }
}
