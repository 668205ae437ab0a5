/*
 * Rearranges the main form's controls to match the model string selected in metroComboBox1. For
 * "8821" and "9821", it loads that model's picture into pictureBox1, moves metroTile1 to
 * metroTile12 into a grid whose visible part matches the model's shape, and lays metroTile61 to
 * metroTile69 out as a second grid inside the picture's bounds. metroComboBox2 is emptied first,
 * then given the single layout label for the model and set to it. Each branch writes only some
 * properties, so any property a branch leaves alone keeps the value from the designer or from an
 * earlier call. That is why visibility, enabled state and click wiring are set explicitly where
 * the two models differ.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.DirectoryServices;
using Newtonsoft.Json;
namespace TALBETO
{
    public partial class NMainForm_New : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Can be called any number of times in any order of models; each call only overwrites the
        /// properties its branch names. Tiles are numbered column by column: the first column is
        /// filled top to bottom, then the next column. For "8821", tiles 1 to 4 go down x=4 and
        /// tiles 5 to 8 go down x=81. For "9821", tiles 1 to 3, 4 to 6 and 7 to 9 fill three
        /// columns.
        /// </summary>
        public void changemodel2()
        {
            int i = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int j = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            // The list is cleared before anything else, so metroComboBox2 never carries a label
            // left over from a previous model. For an unknown model it stays empty, because the
            // final branch adds nothing.
            metroComboBox2.Items.Clear();
            // A selection must already exist: with none, SelectedItem is null and the ToString
            // call throws before any control is changed, though metroComboBox2 has already been
            // cleared.
            string wintype = metroComboBox1.SelectedItem.ToString();
            // The model is matched by exact, case-sensitive string equality, so a value with extra
            // spaces or other text falls through to the final branch.
            if (wintype == "8821")
            {
                // Exactly one item is added, so index 0 is the only valid selection and always
                // picks "2X4" for this model.
                metroComboBox2.Items.Add("2X4");
                metroComboBox2.SelectedIndex = 0;
                // The picture is disabled so it takes no input of its own; the overlay tiles
                // placed over its area handle the clicks. With 158 by 158 at (649, 50), it spans x
                // 649 to 807 and y 50 to 208.
                this.pictureBox1.Enabled = false;
                this.pictureBox1.Image = global::TALBETO.Properties.Resources._8821;
                this.pictureBox1.Location = new System.Drawing.Point(649, 50);
                this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                this.pictureBox1.Name = "pictureBox1";
                this.pictureBox1.Size = new System.Drawing.Size(158, 158);
                this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                this.pictureBox1.TabIndex = 206;
                this.pictureBox1.TabStop = false;


                // The x=158 column (tiles 9 to 12) is positioned like the others but hidden here,
                // leaving the two visible columns the "2X4" label describes. Rows sit at y=74,
                // 102, 131 and 161, roughly 28 to 30 pixels apart for 26-pixel-high tiles.
                this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile12.Location = new System.Drawing.Point(158, 161);
                this.metroTile12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile12.Name = "metroTile12";
                this.metroTile12.Size = new System.Drawing.Size(72, 26);
                this.metroTile12.Style = "Blue";
                this.metroTile12.TabIndex = 103;
                this.metroTile12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile12.Visible = false;

                this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile11.Location = new System.Drawing.Point(158, 131);
                this.metroTile11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile11.Name = "metroTile11";
                this.metroTile11.Size = new System.Drawing.Size(72, 26);
                this.metroTile11.Style = "Blue";
                this.metroTile11.TabIndex = 104;
                this.metroTile11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile11.Visible = false;

                // Tiles 10 and 9 get no Size in this branch, so they keep whatever size they had
                // before, from the designer or from a "9821" call that sets them to 72 by 26.
                this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile10.Location = new System.Drawing.Point(158, 102);
                this.metroTile10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile10.Name = "metroTile10";
                this.metroTile10.Style = "Gary";
                this.metroTile10.TabIndex = 102;
                this.metroTile10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile10.Visible = false;


                // Tile 9 is hidden but its Enabled value is not touched, so after a "9821" call it
                // stays enabled while invisible.
                this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile9.Location = new System.Drawing.Point(158, 74);
                this.metroTile9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile9.Name = "metroTile9";
                this.metroTile9.Style = "Blue";
                this.metroTile9.TabIndex = 101;
                this.metroTile9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile9.Visible = false;



                // Tiles 5 to 8 form the second visible column at x=81. Like tiles 1 to 4, their
                // Visible property is never set by this method, so they show only if the designer
                // or other code made them visible.
                this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile8.Location = new System.Drawing.Point(81, 161);
                this.metroTile8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile8.Name = "metroTile8";
                this.metroTile8.Size = new System.Drawing.Size(72, 26);
                this.metroTile8.Style = "Blue";
                this.metroTile8.TabIndex = 94;
                this.metroTile8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile7.Location = new System.Drawing.Point(81, 131);
                this.metroTile7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile7.Name = "metroTile7";
                this.metroTile7.Size = new System.Drawing.Size(72, 26);
                this.metroTile7.Style = "Blue";
                this.metroTile7.TabIndex = 95;
                this.metroTile7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile6.Location = new System.Drawing.Point(81, 102);
                this.metroTile6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile6.Name = "metroTile6";
                this.metroTile6.Size = new System.Drawing.Size(72, 26);
                this.metroTile6.Style = "Blue";
                this.metroTile6.TabIndex = 96;
                this.metroTile6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile5.Location = new System.Drawing.Point(81, 74);
                this.metroTile5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile5.Name = "metroTile5";
                this.metroTile5.Size = new System.Drawing.Size(72, 26);
                this.metroTile5.Style = "Blue";
                this.metroTile5.TabIndex = 92;
                this.metroTile5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Tiles 1 to 4 form the first column at x=4, with tile 1 at the top and tile 4 at
                // the bottom (y=161). Tile 3 sits at y=132 while its neighbours in the other
                // columns sit at 131, a one-pixel offset carried in the coordinates.
                this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile4.Location = new System.Drawing.Point(4, 161);
                this.metroTile4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile4.Name = "metroTile4";
                this.metroTile4.Size = new System.Drawing.Size(72, 26);
                this.metroTile4.Style = "Blue";
                this.metroTile4.TabIndex = 97;
                this.metroTile4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile3.Location = new System.Drawing.Point(4, 132);
                this.metroTile3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile3.Name = "metroTile3";
                this.metroTile3.Size = new System.Drawing.Size(72, 26);
                this.metroTile3.Style = "Blue";
                this.metroTile3.TabIndex = 98;
                this.metroTile3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile2.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile2.Location = new System.Drawing.Point(4, 102);
                this.metroTile2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile2.Name = "metroTile2";
                this.metroTile2.Size = new System.Drawing.Size(72, 26);
                this.metroTile2.Style = "Blue";
                this.metroTile2.TabIndex = 93;
                this.metroTile2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile1.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile1.Location = new System.Drawing.Point(4, 74);
                this.metroTile1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile1.Name = "metroTile1";
                this.metroTile1.Size = new System.Drawing.Size(72, 26);
                this.metroTile1.Style = "Blue";
                this.metroTile1.TabIndex = 91;
                this.metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Tiles 61 to 68 form a two-column, four-row overlay: columns at x=685 and 729,
                // rows at y=86, 108, 130 and 152. Each row is 22 pixels below the last, for tiles
                // 21 pixels high, leaving a 1-pixel gap. Every position lies inside the picture's
                // 649–807 by 50–208 area.
                this.metroTile61.ForeColor = System.Drawing.Color.White;
                this.metroTile61.Location = new System.Drawing.Point(685, 86);
                this.metroTile61.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile61.Name = "metroTile61";
                this.metroTile61.Size = new System.Drawing.Size(43, 21);
                this.metroTile61.Style = "White";
                this.metroTile61.TabIndex = 214;
                this.metroTile61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


                // This branch attaches no click handlers. Any subscriptions added by an earlier
                // "9821" call stay in place, so the overlay tiles keep reacting to clicks after
                // switching to this model.
                this.metroTile62.Location = new System.Drawing.Point(685, 108);
                this.metroTile62.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile62.Name = "metroTile62";
                this.metroTile62.Size = new System.Drawing.Size(43, 21);
                this.metroTile62.Style = "White";
                this.metroTile62.TabIndex = 330;
                this.metroTile62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile63.Location = new System.Drawing.Point(685, 130);
                this.metroTile63.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile63.Name = "metroTile63";
                this.metroTile63.Size = new System.Drawing.Size(43, 21);
                this.metroTile63.Style = "White";
                this.metroTile63.TabIndex = 331;
                this.metroTile63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   
                this.metroTile64.Location = new System.Drawing.Point(685, 152);
                this.metroTile64.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile64.Name = "metroTile64";
                this.metroTile64.Size = new System.Drawing.Size(43, 21);
                this.metroTile64.Style = "White";
                this.metroTile64.TabIndex = 332;
                this.metroTile64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile65.Location = new System.Drawing.Point(729, 86);
                this.metroTile65.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile65.Name = "metroTile65";
                this.metroTile65.Size = new System.Drawing.Size(42, 21);
                this.metroTile65.Style = "White";
                this.metroTile65.TabIndex = 333;
                this.metroTile65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
       
                this.metroTile66.Location = new System.Drawing.Point(729, 108);
                this.metroTile66.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile66.Name = "metroTile66";
                this.metroTile66.Size = new System.Drawing.Size(42, 21);
                this.metroTile66.Style = "White";
                this.metroTile66.TabIndex = 334;
                this.metroTile66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         
                this.metroTile67.Location = new System.Drawing.Point(729, 130);
                this.metroTile67.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile67.Name = "metroTile67";
                this.metroTile67.Size = new System.Drawing.Size(42, 21);
                this.metroTile67.Style = "White";
                this.metroTile67.TabIndex = 335;
                this.metroTile67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile68.Location = new System.Drawing.Point(729, 152);
                this.metroTile68.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile68.Name = "metroTile68";
                this.metroTile68.Size = new System.Drawing.Size(42, 21);
                this.metroTile68.Style = "White";
                this.metroTile68.TabIndex = 251;
                this.metroTile68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


                // Tile 69 has no place in the 2 by 4 overlay. It is parked at (760, 247), below
                // the picture's bottom edge at y=208, and both hidden and disabled, so it neither
                // shows nor takes clicks for this model.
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
            else if (wintype=="9821")
            {
                // As in the "8821" branch, the single added item makes index 0 select the only
                // label, "3X3".
                metroComboBox2.Items.Add("3X3");
                metroComboBox2.SelectedIndex = 0;
                this.pictureBox1.Enabled = false;
                // The picture is taller for this model: 156 by 262 at (649, 20) spans y 20 to 282.
                // The 3 by 3 overlay below needs that larger area.
                this.pictureBox1.Image = global::TALBETO.Properties.Resources._9821F; 
                this.pictureBox1.Location = new System.Drawing.Point(649, 20);
                this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                this.pictureBox1.Name = "pictureBox1";

                this.pictureBox1.Size = new System.Drawing.Size(156, 262);
                this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

                this.pictureBox1.TabIndex = 206;
                this.pictureBox1.TabStop = false;

                // Tile 7 moves to the top of the third column (158, 74) here, where in the "8821"
                // layout it sat in the middle column. Every tile keeps the same TabIndex in both
                // layouts, so the Tab key follows the numbers 91 to 104, not the grid position.
                // For example, the top row here is tiles 1, 4 and 7 with TabIndex 91, 97 and 95.
                this.metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile7.Location = new System.Drawing.Point(158, 74);
                this.metroTile7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile7.Name = "metroTile7";
                this.metroTile7.Size = new System.Drawing.Size(72, 26);
                this.metroTile7.Style = "Blue";
                this.metroTile7.TabIndex = 95;
                this.metroTile7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // The bottom row at y=161 holds tiles 12, 11 and 10 across the three columns; all
                // three are hidden, leaving a 3 by 3 visible block from y=74 to y=132.
                this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile12.Location = new System.Drawing.Point(158, 161);
                this.metroTile12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile12.Name = "metroTile12";
                this.metroTile12.Size = new System.Drawing.Size(72, 26);
                this.metroTile12.Style = "Blue";
                this.metroTile12.TabIndex = 103;
                this.metroTile12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile12.Visible = false;

                this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile8.Location = new System.Drawing.Point(158, 102);
                this.metroTile8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile8.Name = "metroTile8";
                this.metroTile8.Size = new System.Drawing.Size(72, 26);
                this.metroTile8.Style = "Blue";
                this.metroTile8.TabIndex = 94;
                this.metroTile8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile11.Location = new System.Drawing.Point(81, 161);
                this.metroTile11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile11.Name = "metroTile11";
                this.metroTile11.Size = new System.Drawing.Size(72, 26);
                this.metroTile11.Style = "Blue";
                this.metroTile11.TabIndex = 104;
                this.metroTile11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile11.Visible = false;

                // Tile 10 now gets an explicit 72 by 26 size, which the "8821" branch leaves
                // unchanged.
                this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile10.Location = new System.Drawing.Point(4, 161);
                this.metroTile10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile10.Name = "metroTile10";
                this.metroTile10.Size = new System.Drawing.Size(72, 26);
                this.metroTile10.Style = "Gary";
                this.metroTile10.TabIndex = 102;
                this.metroTile10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile10.Visible = false;

                this.metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile6.Location = new System.Drawing.Point(81, 132);
                this.metroTile6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile6.Name = "metroTile6";
                this.metroTile6.Size = new System.Drawing.Size(72, 26);
                this.metroTile6.Style = "Blue";
                this.metroTile6.TabIndex = 96;
                this.metroTile6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Tile 9 completes the third column at (158, 132). It is explicitly shown and
                // enabled because the "8821" branch hides it, and without these two lines it would
                // stay hidden after switching models.
                this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile9.Location = new System.Drawing.Point(158, 132);
                this.metroTile9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile9.Name = "metroTile9";
                this.metroTile9.Size = new System.Drawing.Size(72, 26);
                this.metroTile9.Style = "Blue";
                this.metroTile9.TabIndex = 101;
                this.metroTile9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile9.Visible = true;
                this.metroTile9.Enabled = true;

                this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile5.Location = new System.Drawing.Point(81, 102);
                this.metroTile5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile5.Name = "metroTile5";
                this.metroTile5.Size = new System.Drawing.Size(72, 26);
                this.metroTile5.Style = "Blue";
                this.metroTile5.TabIndex = 92;
                this.metroTile5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Tile 4 leaves the bottom of the first column, where "8821" puts it, and becomes
                // the top of the middle column, which shifts tiles 4 to 6 into the second column.
                this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile4.Location = new System.Drawing.Point(81, 74);
                this.metroTile4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile4.Name = "metroTile4";
                this.metroTile4.Size = new System.Drawing.Size(72, 26);
                this.metroTile4.Style = "Blue";
                this.metroTile4.TabIndex = 97;
                this.metroTile4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Tiles 1 to 3 keep the first column at x=4 with rows 74, 102 and 132. Tile 3 is
                // at the same coordinates in both layouts, while tile 10 takes the x=4 bottom slot
                // that tile 4 holds for "8821".
                this.metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile3.Location = new System.Drawing.Point(4, 132);
                this.metroTile3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile3.Name = "metroTile3";
                this.metroTile3.Size = new System.Drawing.Size(72, 26);
                this.metroTile3.Style = "Blue";
                this.metroTile3.TabIndex = 98;
                this.metroTile3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile2.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile2.Location = new System.Drawing.Point(4, 102);
                this.metroTile2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile2.Name = "metroTile2";
                this.metroTile2.Size = new System.Drawing.Size(72, 26);
                this.metroTile2.Style = "Blue";
                this.metroTile2.TabIndex = 93;
                this.metroTile2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile1.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile1.Location = new System.Drawing.Point(4, 74);
                this.metroTile1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile1.Name = "metroTile1";
                this.metroTile1.Size = new System.Drawing.Size(72, 26);
                this.metroTile1.Style = "Blue";
                this.metroTile1.TabIndex = 91;
                this.metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // The overlay becomes a 3 by 3 grid of roughly 29 by 31 tiles. Columns are at
                // x=676, 712 and 749, and rows at y=95, 135 and 176, so steps are about 36 to 37
                // pixels across and 40 to 41 down. Tiles 61 to 63 fill the first column, 64 to 66
                // the second and 67 to 69 the third.
                this.metroTile61.ForeColor = System.Drawing.Color.White;
                this.metroTile61.Location = new System.Drawing.Point(676, 95);
                this.metroTile61.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile61.Name = "metroTile61";
                this.metroTile61.Size = new System.Drawing.Size(29, 31);
                this.metroTile61.Style = "White";

                this.metroTile61.TabIndex = 214;
                this.metroTile61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Removing the handler before adding it keeps exactly one subscription, however
                // many times this branch runs. Removing a delegate that was never attached does
                // nothing, so the first call is also fine. Without the removal, each model switch
                // back to "9821" would add another handler and a click would run it repeatedly.
                this.metroTile61.Click -= new System.EventHandler(this.metroTile61_Click);
                this.metroTile61.Click += new System.EventHandler(this.metroTile61_Click);

                this.metroTile62.Location = new System.Drawing.Point(676, 135);
                this.metroTile62.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile62.Name = "metroTile62";
                this.metroTile62.Size = new System.Drawing.Size(29, 32);
                this.metroTile62.Style = "White";
                this.metroTile62.TabIndex = 330;
                this.metroTile62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile62.Click -= new System.EventHandler(this.metroTile62_Click);
                this.metroTile62.Click += new System.EventHandler(this.metroTile62_Click);

                this.metroTile63.Location = new System.Drawing.Point(676, 176);
                this.metroTile63.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile63.Name = "metroTile63";
                this.metroTile63.Size = new System.Drawing.Size(29, 31);
                this.metroTile63.Style = "White";
                this.metroTile63.TabIndex = 331;
                this.metroTile63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile63.Click -= new System.EventHandler(this.metroTile63_Click);
                this.metroTile63.Click += new System.EventHandler(this.metroTile63_Click);

                this.metroTile64.Location = new System.Drawing.Point(712, 95);
                this.metroTile64.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile64.Name = "metroTile64";
                this.metroTile64.Size = new System.Drawing.Size(30, 31);
                this.metroTile64.Style = "White";
                this.metroTile64.TabIndex = 332;
                this.metroTile64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile64.Click -= new System.EventHandler(this.metroTile64_Click);
                this.metroTile64.Click += new System.EventHandler(this.metroTile64_Click);

                this.metroTile65.Location = new System.Drawing.Point(712, 135);
                this.metroTile65.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile65.Name = "metroTile65";
                this.metroTile65.Size = new System.Drawing.Size(30, 32);
                this.metroTile65.Style = "White";
                this.metroTile65.TabIndex = 333;
                this.metroTile65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile65.Click -= new System.EventHandler(this.metroTile65_Click);
                this.metroTile65.Click += new System.EventHandler(this.metroTile65_Click);

                this.metroTile66.Location = new System.Drawing.Point(712, 176);
                this.metroTile66.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile66.Name = "metroTile66";
                this.metroTile66.Size = new System.Drawing.Size(30, 31);
                this.metroTile66.Style = "White";
                this.metroTile66.TabIndex = 334;
                this.metroTile66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile66.Click -= new System.EventHandler(this.metroTile66_Click);
                this.metroTile66.Click += new System.EventHandler(this.metroTile66_Click);

                this.metroTile67.Location = new System.Drawing.Point(749, 95);
                this.metroTile67.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile67.Name = "metroTile67";
                this.metroTile67.Size = new System.Drawing.Size(29, 31);
                this.metroTile67.Style = "White";
                this.metroTile67.TabIndex = 335;
                this.metroTile67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile67.Click -= new System.EventHandler(this.metroTile67_Click);
                this.metroTile67.Click += new System.EventHandler(this.metroTile67_Click);

                this.metroTile68.Location = new System.Drawing.Point(749, 135);
                this.metroTile68.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile68.Name = "metroTile68";
                this.metroTile68.Size = new System.Drawing.Size(29, 32);
                this.metroTile68.Style = "White";
                this.metroTile68.TabIndex = 251;
                this.metroTile68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile68.Click -= new System.EventHandler(this.metroTile68_Click);
                this.metroTile68.Click += new System.EventHandler(this.metroTile68_Click);

                // Tile 69 fills the bottom of the third overlay column, the slot the "8821" layout
                // has no use for.
                this.metroTile69.Location = new System.Drawing.Point(749, 176);
                this.metroTile69.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile69.Name = "metroTile69";
                this.metroTile69.Size = new System.Drawing.Size(29, 31);
                this.metroTile69.Style = "White";
                this.metroTile69.TabIndex = 252;
                this.metroTile69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile69.Click -= new System.EventHandler(this.metroTile69_Click);
                this.metroTile69.Click += new System.EventHandler(this.metroTile69_Click);
                // Shown and enabled again because the "8821" branch hides and disables it; these
                // lines are what make the ninth overlay cell usable after switching models.
                this.metroTile69.Visible = true;
                this.metroTile69.Enabled = true;
            }
            else
            {


                // Any other model resets only the overlay tiles' Style. The picture, positions,
                // sizes, visibility and click wiring all stay as the last recognised model left
                // them, and metroComboBox2 stays empty with nothing selected.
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
