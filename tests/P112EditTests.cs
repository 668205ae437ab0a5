/*
 * Exercises the P112 startup window by calling its handlers by name, with most tests never showing
 * the form. Each key's settings live in grid row n. Column 8 holds the relay, columns 12 to 16
 * hold the TX count and bytes padded with FF, and columns 96 and 120 hold the hold time. Saving
 * writes the grid as a comma file, and opening it restores the tiles and each key's boxes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace TALBETO.Tests
{
    /// <summary>The startup window's editing jobs, through its own handlers.</summary>
    public class P112EditTests
    {
        static string Cell(Form f, int row, int cell)
        {
            return (string)Ui.Get<DataGridView>(f, "dataGridView1").Rows[row].Cells[cell].Value;
        }

        static string Text(Form f, string control)
        {
            return Ui.Get<Control>(f, control).Text;
        }

        [Fact]
        public void ModelAndLayoutChangeTheTilesAndPicture()
        {
            using (var f = new NMainForm_p112())
            {
                // The form is shown here so sizes and visibility reflect the chosen layout.
                f.Show();
                var model = Ui.Get<ComboBox>(f, "metroComboBox1");
                var layout = Ui.Get<ComboBox>(f, "metroComboBox2");
                var picture = Ui.Get<PictureBox>(f, "pictureBox1");
                model.SelectedItem = "8821";
                Ui.Click(f, "btnmodel_Click");
                // The 8821 model gives a 158×158 picture and hides tile 9.
                Assert.Equal(new System.Drawing.Size(158, 158), picture.Size);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile9").Visible);

                model.SelectedItem = "P112";
                layout.SelectedItem = "3X4";
                Ui.Click(f, "btnmodel_Click");
                // P112 with 3X4 gives a 156×262 picture with an image, and all 12 key tiles are
                // enabled.
                Assert.Equal(new System.Drawing.Size(156, 262), picture.Size);
                Assert.NotNull(picture.Image);
                Assert.All(Enumerable.Range(1, 12), n => Assert.True(Ui.Get<MetroTile>(f, "metroTile" + n).Enabled));
                Assert.True(Ui.Get<MetroTile>(f, "metroTile12").Visible);
                Assert.True(Ui.Get<MetroTile>(f, "metroTile72").Visible);

                layout.SelectedItem = "2X3";
                Ui.Click(f, "btnmodel_Click");
                Assert.True(Ui.Get<MetroTile>(f, "metroTile6").Enabled);
                // Under 2X3, tiles beyond 6 are disabled and drawn White.
                Assert.False(Ui.Get<MetroTile>(f, "metroTile7").Enabled);
                Assert.Equal("White", Ui.Get<MetroTile>(f, "metroTile7").Style.ToString());
            }
        }

        [Fact]
        public void SelectingAKeyLoadsItsSettings()
        {
            using (var f = new NMainForm_p112())
            {
                // A new form starts with this TX frame before any key is chosen.
                Assert.Equal("A6-00-00-57-02-00-00-01-00-FE", Text(f, "metroTextBox1"));
                Ui.Click(f, "metroTile30_Click");
                Assert.Equal("30", Text(f, "EditNum"));
                Assert.Equal("10", Text(f, "TXTID"));
                Assert.Equal("A6-00-00-57-02-00-00-00-00-FE", Text(f, "metroTextBox7"));
                Assert.Equal("Green", Ui.Get<MetroTile>(f, "metroTile30").Style.ToString());
                // The handler for tile 62 selects key 2.
                Ui.Click(f, "metroTile62_Click");
                Assert.Equal("2", Text(f, "EditNum"));
                Assert.Equal("A6-00-00-57-02-00-00-01-00-FE", Text(f, "metroTextBox1"));
            }
        }

        [Fact]
        public void TypedCodesAreCheckedAsTheyAreTyped()
        {
            using (var f = new NMainForm_p112())
            {
                // Three valid bytes count as 3. A bad character is flagged whether it comes first
                // or last.
                Ui.Get<Control>(f, "metroTextBox1").Text = "01-0A-FF";
                Assert.Equal("3", Text(f, "TXTID"));
                Ui.Get<Control>(f, "metroTextBox1").Text = "01-0G";
                Assert.Equal("TX輸入錯誤字元", Text(f, "newlblone"));
                Ui.Get<Control>(f, "metroTextBox1").Text = "0G-01";
                Assert.Equal("TX輸入錯誤字元", Text(f, "newlblone"));
                Ui.Get<Control>(f, "metroTextBox1").Text = "01";
                Ui.Get<Control>(f, "metroTextBox7").Text = "0A-0B";
                Assert.Equal("2", Text(f, "RXTID"));
                Ui.Get<Control>(f, "metroTextBox7").Text = "0A-0X";
                Assert.Equal("RX輸入錯誤字元", Text(f, "newlblone"));
                // metroTextBox7 is emptied first so the label then reflects metroTextBox8 alone.
                Ui.Get<Control>(f, "metroTextBox7").Text = "";
                Ui.Get<Control>(f, "metroTextBox8").Text = "0C-0Z";
                Assert.Equal("RX2輸入錯誤字元", Text(f, "newlblone"));
            }
        }

        [Fact]
        public void StoredKeysAreSavedAsADatFileAndOpenedAgain()
        {
            string path = Path.GetFullPath("p112-saved.DAT");
            File.Delete(path);
            using (var f = new NMainForm_p112())
            {
                Ui.Click(f, "metroTile3_Click");
                Ui.Get<Control>(f, "metroTextBox5").Text = "Lamp";
                Ui.Get<Control>(f, "metroTextBox1").Text = "01-02-03";
                Ui.Get<ComboBox>(f, "cmbrelay").SelectedItem = "2 ON";
                Ui.Click(f, "metroButton1_Click");
                // Three TX bytes are stored as count 03, the bytes, and FF in the next column. The
                // relay choice "2 ON" is stored as "03".
                Assert.Equal(new[] { "03", "01", "02", "03", "FF" }, Enumerable.Range(12, 5).Select(c => Cell(f, 3, c)));
                Assert.Equal("03", Cell(f, 3, 8));
                Assert.Equal("3-Lamp", Text(f, "metroTile3"));

                Ui.Click(f, "metroTile5_Click");
                // An empty TX box stores FF in both the count and the first byte.
                Ui.Get<Control>(f, "metroTextBox1").Text = "";
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal(new[] { "FF", "FF" }, new[] { Cell(f, 5, 12), Cell(f, 5, 13) });

                Ui.Click(f, "metroTile4_Click");
                Ui.Get<Control>(f, "metroTextBox1").Text = "0D-0E";
                using (new Ui.Dialogs(path))
                    Ui.Click(f, "OtherToolStripMenuItem_Click");
                Assert.Equal("存檔完成", Text(f, "label1"));
            }
            string[] rows = File.ReadAllLines(path);
            // One line per grid row, 65 lines, each with 123 fields.
            Assert.Equal(65, rows.Length);
            Assert.All(rows, r => Assert.Equal(123, r.Split(',').Length));
            Assert.StartsWith("02,0D,0E,", string.Join(",", rows[4].Split(',').Skip(12)));

            using (var f = new NMainForm_p112())
            {
                // The file is opened with No as the answer, and then each stored key's name, TX
                // and relay come back when its tile is clicked.
                using (var d = new Ui.Dialogs(path, DialogResult.No))
                    Ui.Click(f, "OpenToolStripMenuItem_Click");
                Assert.Equal("3-Lamp", Text(f, "metroTile3"));
                Ui.Click(f, "metroTile3_Click");
                Assert.Equal("01-02-03", Text(f, "metroTextBox1"));
                Assert.Equal("2 ON", Ui.Get<ComboBox>(f, "cmbrelay").SelectedItem);
                Ui.Click(f, "metroTile4_Click");
                Assert.Equal("0D-0E", Text(f, "metroTextBox1"));
            }
        }

        [Fact]
        public void CopyClearAndHoldTime()
        {
            using (var f = new NMainForm_p112())
            {
                Ui.Click(f, "metroTile3_Click");
                Ui.Get<Control>(f, "metroTextBox1").Text = "11-22";
                // Three steps up and one down leave 2 half-second steps, which shows as 1s and is
                // stored as "2" in column 120 and "02" in column 96.
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button5_Click");
                Assert.Equal("1s", Text(f, "metroLabel15"));
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal("2", Cell(f, 3, 120));
                Assert.Equal("02", Cell(f, 3, 96));

                Ui.Click(f, "metroTile5_Click");
                // Index 3 copies key 3 into the current key 5, across columns 7 to 122.
                Ui.Get<ComboBox>(f, "cmbcopy").SelectedIndex = 3;
                Ui.Click(f, "metroTilecopy_Click");
                Assert.Equal("11-22", Text(f, "metroTextBox1"));
                Assert.Equal(Enumerable.Range(7, 116).Select(c => Cell(f, 3, c)), Enumerable.Range(7, 116).Select(c => Cell(f, 5, c)));

                // Answering Yes to the clear resets row 5 to match row 63 and strips the tile text
                // back to its bare number.
                using (var d = new Ui.Dialogs(null, DialogResult.Yes))
                    Ui.Click(f, "metroButton8_Click");
                Assert.Equal(Enumerable.Range(7, 116).Select(c => Cell(f, 63, c)), Enumerable.Range(7, 116).Select(c => Cell(f, 5, c)));
                Assert.Equal("5", Text(f, "metroTile5"));

                var bar = Ui.Get<TrackBar>(f, "metroTrackBar1");
                // At 123 steps the label reads 61.5s (123 × 0.5), and the two value labels read C
                // and 3.
                bar.Value = 123;
                Ui.Call(f, "metroTrackBar1_Scroll", bar, EventArgs.Empty);
                Assert.Equal("61.5s", Text(f, "metroLabel15"));
                Assert.Equal("C", Text(f, "trackval1"));
                Assert.Equal("3", Text(f, "trackval2"));
            }
        }

        [Fact]
        public void SavingRejectsNoKeyBadTxAndLongRx()
        {
            using (var f = new NMainForm_p112())
            {
                // With no key chosen, saving stops with the choose-a-key message.
                Ui.Set(f, "SelectTile", 0);
                Ui.Click(f, "OtherToolStripMenuItem_Click");
                Assert.Equal("請選取按鈕後再儲存", Text(f, "label1"));

                Ui.Click(f, "metroTile2_Click");
                // A TX that can't be parsed raises the format error on store, and lblT1status then
                // reads 2, the selected key.
                Ui.Get<Control>(f, "metroTextBox1").Text = "ABC";
                using (var d = new Ui.Dialogs())
                {
                    Ui.Click(f, "metroButton1_Click");
                    Assert.Contains("輸入字串格式錯誤", d.Texts);
                }
                Assert.Equal("2", Text(f, "lblT1status"));

                Ui.Get<Control>(f, "metroTextBox1").Text = "01-02";
                // A non-numeric comboBox2 text raises a single format-error box. It is cleared
                // again so it doesn't block the next store.
                Ui.Get<ComboBox>(f, "comboBox2").Text = "abc";
                using (var d = new Ui.Dialogs())
                {
                    Ui.Click(f, "metroButton1_Click");
                    Assert.Equal(new[] { "輸入字串格式錯誤" }, d.Texts);
                }
                Ui.Get<ComboBox>(f, "comboBox2").Text = "";

                Ui.Get<Control>(f, "metroTextBox1").Text = "01-02";
                Ui.Click(f, "metroTile6_Click");
                // Key 6 gets a valid TX and a 16-byte RX, one byte over the limit, so storing
                // reports the 15-byte maximum in label1.
                Ui.Get<Control>(f, "metroTextBox1").Text = "01-02";
                Ui.Get<Control>(f, "metroTextBox7").Text = string.Join("-", Enumerable.Repeat("0A", 16));
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal("輸入字串最大為15 BYTES", Text(f, "label1"));
            }
        }
    }
}
