/*
 * Rearranges the form's device area when a model is chosen. changemodel2 reads the text selected
 * in metroComboBox1. For "8821" or "9821" it refills metroComboBox2 with one layout label, swaps
 * the preview image, and writes fixed coordinates, sizes and styles onto key tiles 1–12 and
 * indicator tiles 61–69. All state lives in the form's own controls, so the result depends on
 * which branch ran last plus the properties a branch leaves alone, such as tile 10's size under
 * 8821 or the visibility of tiles 1–8. Only the 9821 branch wires the indicator Click handlers,
 * removing each one before adding it again. Any call that gets past reading the selection leaves
 * all nine indicators with Style "White".
 */
using System;
using System.IO.Ports;
using System.Management;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using Newtonsoft.Json;
using System.Timers;
using System.Xml.Serialization;

namespace TALBETO
{
    public partial class NMainForm_9821 : MetroForm
    {
        /// <summary>
        /// Lays out the preview picture, key tiles (metroTile1–12) and indicator tiles
        /// (metroTile61–69) for the model picked in metroComboBox1. Each branch sets absolute
        /// positions rather than offsets, so running it twice for the same model gives the same
        /// layout. Switching models repeatedly in either direction always ends in that model's
        /// layout. Name and TabIndex get the same values in both branches, so tab order follows the
        /// tile, not its grid cell.
        /// </summary>
        public void changemodel2()
        {
            // Cleared for every model, including unrecognised ones. The else branch adds nothing
            // back, so metroComboBox2 is then left empty with no selection.
            metroComboBox2.Items.Clear();
            // A model must be selected: with none, SelectedItem is null and ToString throws. The
            // match below is exact and case-sensitive on the item text.
            var modeltext = metroComboBox1.SelectedItem.ToString();
            if (modeltext == "8821")
            {
                // After Clear the index is -1, so selecting 0 changes it and raises
                // SelectedIndexChanged. Any handler runs before the tiles below are moved and
                // still sees the previous model's layout.
                metroComboBox2.Items.Add("2X4");
                metroComboBox2.SelectedIndex = 0;
                // The preview is display only and takes no input.
                pictureBox1.Enabled = false;
                // The image comes from the generated resources class and replaces whatever picture
                // the box held before, since neither branch clears Image first.
                pictureBox1.Image = Properties.Resources._8821;
                // With the 158×158 size below, the box covers x 649 to 807 and y 50 to 208. That
                // encloses the whole indicator grid placed further down, which spans x 685 to 771
                // and y 86 to 173.
                pictureBox1.Location = new System.Drawing.Point(649, 50);
                // Margin only changes spacing when a parent panel arranges its children by layout.
                // With an absolute Location it does not move the box.
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                // Name is set to the field's own name in both branches, so lookups by name, such
                // as Controls.Find, match the same control whichever model ran.
                pictureBox1.Name = "pictureBox1";
                // StretchImage scales the picture to this box, so the box size sets the on-screen
                // aspect: 158×158 here against 156×262 for 9821.
                pictureBox1.Size = new System.Drawing.Size(158, 158);
                // StretchImage ignores the image's own pixel size, so swapping the resource never
                // moves or resizes the box. Only the Location and Size lines do that.
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox1.TabIndex = 206;
                // TabStop false keeps keyboard focus from landing on the preview when Tab is
                // pressed.
                pictureBox1.TabStop = false;
                // Row 161 in the third column. Tiles 10, 11 and 12 are hidden for both models, but
                // are still positioned so they have a defined place.
                this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // The right edge is 158 + 72 = 230, the outer edge of the key area for both
                // models.
                this.metroTile12.Location = new System.Drawing.Point(158, 161);
                // Padding arguments run left, top, right, bottom, giving 3 px at each side and 2
                // px above and below.
                this.metroTile12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile12.Name = "metroTile12";
                this.metroTile12.Size = new System.Drawing.Size(72, 26);
                // Style is assigned as a string, so the names it accepts are decided by the tile
                // type at run time rather than checked when compiling.
                this.metroTile12.Style = "Blue";
                // Tile 12's TabIndex, 103, is below tile 11's, 104, so tile 12 would come first in
                // tab order if both were shown. While they are hidden, Tab skips both.
                this.metroTile12.TabIndex = 103;
                this.metroTile12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // A hidden tile gets neither mouse clicks nor keyboard focus, so the user cannot
                // click or tab to it while this layout is in place.
                this.metroTile12.Visible = false;

                // Tile 11 sits at (158, 131) here but moves to (81, 161) for 9821. It is hidden
                // either way.
                this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Under 8821 tile 11 takes (158, 131), the third-column cell of row three. Under
                // 9821 that area belongs to tile 9 at y 132.
                this.metroTile11.Location = new System.Drawing.Point(158, 131);
                this.metroTile11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile11.Name = "metroTile11";
                this.metroTile11.Size = new System.Drawing.Size(72, 26);
                this.metroTile11.Style = "Blue";
                this.metroTile11.TabIndex = 104;
                this.metroTile11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile11.Visible = false;

                // No Size is written for tile 10 in this branch, so it keeps whatever size it
                // already had.
                this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 10 holds (158, 102) only under this model, where it is hidden. Under 9821
                // the visible tile 8 takes that cell.
                this.metroTile10.Location = new System.Drawing.Point(158, 102);
                this.metroTile10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile10.Name = "metroTile10";
                // Tile 10 alone gets the style "Gary" in both branches, while the other key tiles
                // use "Blue".
                this.metroTile10.Style = "Gary";
                this.metroTile10.TabIndex = 102;
                this.metroTile10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile10.Visible = false;

                // Tile 9 is the only key tile this branch hides that the 9821 branch shows again.
                // The 9821 branch must set Visible back to true, because nothing else here does.
                this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // (158, 74) is the cell tile 7 takes under 9821, and tile 9 moves down to (158,
                // 132) there.
                this.metroTile9.Location = new System.Drawing.Point(158, 74);
                this.metroTile9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile9.Name = "metroTile9";
                this.metroTile9.Style = "Blue";
                this.metroTile9.TabIndex = 101;
                this.metroTile9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile9.Visible = false;

                // The visible keys form two columns of four. Tiles 1–4 sit at x = 4 and tiles 5–8
                // at x = 81, with rows at y = 74, 102, 131/132 and 161. Column pitch is 77 px (4 →
                // 81 → 158) against a 72 px width, leaving a 5 px gap. Row pitch is 28–30 px
                // against a 26 px height.
                this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 8 ends the second column, covering x 81 to 153 and y 161 to 187. Under 9821
                // it moves up to (158, 102).
                this.metroTile8.Location = new System.Drawing.Point(81, 161);
                this.metroTile8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile8.Name = "metroTile8";
                this.metroTile8.Size = new System.Drawing.Size(72, 26);
                this.metroTile8.Style = "Blue";
                // TabIndex values are the same in both branches. For this grid, tiles that share a
                // container are reached by Tab in the order 1 (4,74), 5 (81,74), 2 (4,102), 8
                // (81,161), 7 (81,131), 6 (81,102), 4 (4,161), 3 (4,132), following indices 91 to
                // 98.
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
                // Tile 6 stays in the second column for both models and only moves from row 102
                // here to row 132 under 9821.
                this.metroTile6.Location = new System.Drawing.Point(81, 102);
                this.metroTile6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile6.Name = "metroTile6";
                this.metroTile6.Size = new System.Drawing.Size(72, 26);
                this.metroTile6.Style = "Blue";
                this.metroTile6.TabIndex = 96;
                this.metroTile6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 5 heads the second column here. Under 9821 tile 4 heads that column, with
                // tile 5 one row lower at (81, 102).
                this.metroTile5.Location = new System.Drawing.Point(81, 74);
                this.metroTile5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile5.Name = "metroTile5";
                this.metroTile5.Size = new System.Drawing.Size(72, 26);
                this.metroTile5.Style = "Blue";
                this.metroTile5.TabIndex = 92;
                this.metroTile5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Tiles 1–8 never have Visible written in either branch, so they keep their
                // current visibility through every model switch.
                this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 4 closes the first column at (4, 161). Under 9821 it moves to the top of
                // the second column at (81, 74), so its screen position is not tied to its number.
                this.metroTile4.Location = new System.Drawing.Point(4, 161);
                this.metroTile4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile4.Name = "metroTile4";
                this.metroTile4.Size = new System.Drawing.Size(72, 26);
                this.metroTile4.Style = "Blue";
                this.metroTile4.TabIndex = 97;
                this.metroTile4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile3.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 3 keeps (4, 132) under both models, as do tile 1 at (4, 74) and tile 2 at
                // (4, 102), so the first column's top three cells never move.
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
                // Tile 1 has the lowest key TabIndex, 91, so within a shared container it is the
                // first key Tab reaches under either model.
                this.metroTile1.TabIndex = 91;
                this.metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Indicators 61–68 form a 2×4 grid over the square preview: columns x = 685 and
                // 729 (pitch 44), rows y = 86, 108, 130, 152 (pitch 22, tile height 21). Widths
                // are 43 in the first column and 42 in the second.
                this.metroTile61.ForeColor = System.Drawing.Color.White;
                // Tile 61's right edge is 685 + 43 = 728 and its bottom is 86 + 21 = 107. Tile 62
                // at y 108 and tile 65 at x 729 therefore each start 1 px away.
                this.metroTile61.Location = new System.Drawing.Point(685, 86);
                this.metroTile61.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile61.Name = "metroTile61";
                this.metroTile61.Size = new System.Drawing.Size(43, 21);
                this.metroTile61.Style = "White";
                // Indicator TabIndex values are not in grid order: 61 has 214, 68 and 69 have 251
                // and 252, and 62 to 67 run 330 to 335. Where they share a container and can take
                // focus, Tab reaches 61, then 68 and 69, then 62 through 67.
                this.metroTile61.TabIndex = 214;
                this.metroTile61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Tiles 62 to 69 get no FontSize or ForeColor line in either branch, so those
                // properties keep their current values across model switches.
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
                // The second column is 1 px narrower, at 42, than the first at 43, so its right
                // edge is 729 + 42 = 771.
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

                // The 2×4 grid has no ninth cell, so tile 69 is parked at (760, 247), hidden and
                // disabled. The 9821 branch has to turn both Visible and Enabled back on.
                this.metroTile69.Location = new System.Drawing.Point(760, 247);
                this.metroTile69.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile69.Name = "metroTile69";
                this.metroTile69.Size = new System.Drawing.Size(29, 32);
                this.metroTile69.Style = "White";
                this.metroTile69.TabIndex = 252;
                this.metroTile69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile69.Visible = false;
                // With Enabled also false, the tile cannot be selected or focused even if other
                // code makes it visible, until the 9821 branch enables it.
                this.metroTile69.Enabled = false;
            }
            else if (modeltext == "9821")
            {
                // This model has a single layout option, so the same SelectedIndexChanged timing
                // as the 8821 branch applies.
                metroComboBox2.Items.Add("3X3");
                metroComboBox2.SelectedIndex = 0;
                pictureBox1.Enabled = false;
                // The 9821 picture is a different resource, _9821F, assigned over whatever image
                // the box held before.
                pictureBox1.Image = Properties.Resources._9821F;
                // Moved up to y = 20 from 50, so the taller 262 px picture fits in the same area.
                pictureBox1.Location = new System.Drawing.Point(649, 20);
                pictureBox1.Margin = new System.Windows.Forms.Padding(2);
                pictureBox1.Name = "pictureBox1";
                // At 156×262 the box covers x 649 to 805 and y 20 to 282. That holds the 3×3
                // indicator grid, which spans x 676 to 778 (749 + 29) and y 95 to 207 (176 + 31).
                pictureBox1.Size = new System.Drawing.Size(156, 262);
                pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                // Enabled, Margin, Name, SizeMode, TabIndex and TabStop match the 8821 branch, so
                // only the image, position and size differ between the two previews.
                pictureBox1.TabIndex = 206;
                pictureBox1.TabStop = false;

                // Keys fill a 3×3 grid column by column. Tiles 1–3 are at x = 4, tiles 4–6 at x =
                // 81 and tiles 7–9 at x = 158, with rows y = 74, 102, 132 in each column.
                // Statements are not in tile order, so a tile's cell is set only by its Location
                // line.
                this.metroTile7.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 7 tops the third column at (158, 74). Under 8821 that cell is held by the
                // hidden tile 9.
                this.metroTile7.Location = new System.Drawing.Point(158, 74);
                this.metroTile7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile7.Name = "metroTile7";
                this.metroTile7.Size = new System.Drawing.Size(72, 26);
                this.metroTile7.Style = "Blue";
                this.metroTile7.TabIndex = 95;
                this.metroTile7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Row 161 stays unused for this model. Tiles 10, 11 and 12 are placed across it at
                // x = 4, 81 and 158 and hidden.
                this.metroTile12.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 12 gets the same cell (158, 161), size, style, TabIndex and hidden state
                // under both models, so the two branches write identical values for it.
                this.metroTile12.Location = new System.Drawing.Point(158, 161);
                this.metroTile12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile12.Name = "metroTile12";
                this.metroTile12.Size = new System.Drawing.Size(72, 26);
                this.metroTile12.Style = "Blue";
                this.metroTile12.TabIndex = 103;
                this.metroTile12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile12.Visible = false;

                this.metroTile8.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 8 moves from (81, 161) under 8821 to the middle of the third column here.
                this.metroTile8.Location = new System.Drawing.Point(158, 102);
                this.metroTile8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile8.Name = "metroTile8";
                this.metroTile8.Size = new System.Drawing.Size(72, 26);
                this.metroTile8.Style = "Blue";
                this.metroTile8.TabIndex = 94;
                this.metroTile8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile11.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 11 moves to (81, 161), the cell tile 8 uses under 8821, and stays hidden.
                this.metroTile11.Location = new System.Drawing.Point(81, 161);
                this.metroTile11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile11.Name = "metroTile11";
                this.metroTile11.Size = new System.Drawing.Size(72, 26);
                this.metroTile11.Style = "Blue";
                this.metroTile11.TabIndex = 104;
                this.metroTile11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile11.Visible = false;

                this.metroTile10.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // This branch writes tile 10's size and the 8821 branch does not. After a 9821
                // layout tile 10 is 72×26, and it keeps that size through a later 8821 layout.
                this.metroTile10.Location = new System.Drawing.Point(4, 161);
                this.metroTile10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile10.Name = "metroTile10";
                this.metroTile10.Size = new System.Drawing.Size(72, 26);
                this.metroTile10.Style = "Gary";
                this.metroTile10.TabIndex = 102;
                this.metroTile10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile10.Visible = false;

                this.metroTile6.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 6 drops from (81, 102) to (81, 132), the bottom of the middle column.
                this.metroTile6.Location = new System.Drawing.Point(81, 132);
                this.metroTile6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile6.Name = "metroTile6";
                this.metroTile6.Size = new System.Drawing.Size(72, 26);
                this.metroTile6.Style = "Blue";
                this.metroTile6.TabIndex = 96;
                this.metroTile6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // Cell (158, 132) completes the 3×3 grid. Visible and Enabled are set explicitly
                // because the 8821 branch hides this tile.
                this.metroTile9.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                this.metroTile9.Location = new System.Drawing.Point(158, 132);
                this.metroTile9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile9.Name = "metroTile9";
                this.metroTile9.Size = new System.Drawing.Size(72, 26);
                this.metroTile9.Style = "Blue";
                this.metroTile9.TabIndex = 101;
                // With rows at 74, 102 and 132, the bottom key row ends at 132 + 26 = 158, which
                // leaves row 161 to the hidden tiles 10 to 12.
                this.metroTile9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile9.Visible = true;
                this.metroTile9.Enabled = true;

                this.metroTile5.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // Tile 5 is the centre cell of the grid at (81, 102).
                this.metroTile5.Location = new System.Drawing.Point(81, 102);
                this.metroTile5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile5.Name = "metroTile5";
                this.metroTile5.Size = new System.Drawing.Size(72, 26);
                this.metroTile5.Style = "Blue";
                this.metroTile5.TabIndex = 92;
                this.metroTile5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                this.metroTile4.FontSize = MetroFramework.Drawing.MetroFontSize.Small;
                // With the same TabIndex values as under 8821, Tab over a shared container visits
                // 1 (4,74), 5 (81,102), 2 (4,102), 8 (158,102), 7 (158,74), 6 (81,132), 4 (81,74),
                // 3 (4,132) and then 9 (158,132), because tile 9's 101 follows 91 to 98.
                this.metroTile4.Location = new System.Drawing.Point(81, 74);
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

                // Indicators 61–69 form a 3×3 grid over the tall preview, again column by column.
                // Columns are x = 676, 712, 749 (pitch 36–37) and rows are y = 95, 135, 176 (pitch
                // 40–41), with tiles about 29–30 × 31–32.
                this.metroTile61.ForeColor = System.Drawing.Color.White;
                // Tile 61 ends at x 676 + 29 = 705 and y 95 + 31 = 126. Tile 64 at x 712 therefore
                // starts 7 px away, and tile 62 at y 135 starts 9 px below.
                this.metroTile61.Location = new System.Drawing.Point(676, 95);
                this.metroTile61.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile61.Name = "metroTile61";
                // Heights run 31, 32, 31 down each column, so row two is 1 px taller than the
                // others. Widths are 29 in the outer columns and 30 in the middle one.
                this.metroTile61.Size = new System.Drawing.Size(29, 31);
                this.metroTile61.Style = "White";
                this.metroTile61.TabIndex = 214;
                this.metroTile61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Only this branch attaches the indicator Click handlers. The 8821 branch changes
                // position and size but leaves subscriptions as they are.
                this.metroTile61.Click -= new System.EventHandler(this.metroTile61_Click);
                // After the pair, the number of metroTile61_Click subscriptions on this tile is
                // the same as before the call, or one if there were none. Reapplying the 9821
                // layout therefore never adds another.
                this.metroTile61.Click += new System.EventHandler(this.metroTile61_Click);

                this.metroTile62.Location = new System.Drawing.Point(676, 135);
                this.metroTile62.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile62.Name = "metroTile62";
                this.metroTile62.Size = new System.Drawing.Size(29, 32);
                this.metroTile62.Style = "White";
                this.metroTile62.TabIndex = 330;
                this.metroTile62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Each indicator is wired to the handler carrying its own number, from
                // metroTile62_Click for tile 62 through metroTile69_Click for tile 69.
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

                // Tile 69 fills the ninth cell at (749, 176), the bottom of the third column, with
                // the same 29×31 size as the other three corner tiles.
                this.metroTile69.Location = new System.Drawing.Point(749, 176);
                this.metroTile69.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.metroTile69.Name = "metroTile69";
                this.metroTile69.Size = new System.Drawing.Size(29, 31);
                this.metroTile69.Style = "White";
                this.metroTile69.TabIndex = 252;
                this.metroTile69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.metroTile69.Click -= new System.EventHandler(this.metroTile69_Click);
                this.metroTile69.Click += new System.EventHandler(this.metroTile69_Click);
                // Turns tile 69 back on after the 8821 layout hid and disabled it. It is the ninth
                // indicator cell and is needed only for this model.
                this.metroTile69.Visible = true;
                this.metroTile69.Enabled = true;
            }
            else
            {
                // Any other model text moves nothing. Positions, sizes and visibility stay as the
                // last recognised model left them, and only the indicator styles are reset to
                // White.
                this.metroTile61.Style = "White";
                // Only Style changes here. Enabled and the Click subscriptions of the indicators
                // also stay as the last recognised model set them, so tile 69 stays hidden and
                // disabled if 8821 came before.
                this.metroTile62.Style = "White";
                this.metroTile63.Style = "White";
                this.metroTile64.Style = "White";
                this.metroTile65.Style = "White";
                this.metroTile66.Style = "White";
                this.metroTile67.Style = "White";
                this.metroTile68.Style = "White";
                // Tile 69 is included, so its Style matches the others even while it stays hidden
                // from an earlier 8821 layout.
                this.metroTile69.Style = "White";
            }
        }
    }
}
