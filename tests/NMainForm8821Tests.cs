/*
 * Opens NMainForm_8821 directly, or through the program's entry point, and drives it by calling
 * its handlers: selecting keys, storing them into the grid and the template file, saving, opening,
 * clearing and copying key rows, the hold-time controls, the serial settings byte and the function
 * dialog. The grid has one row per key, with fields at fixed cells (8 relay, 12 Tx count, 13 on Tx
 * bytes, 60 Rx count, 119 name) that the store, save and open tests check. Temp removes a chosen
 * file before use, so each check reads this run's output.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Xunit;

namespace TALBETO.Tests
{
    public class NMainForm8821Tests
    {
        static NMainForm_8821 Open()
        {
            var form = new NMainForm_8821();
            form.Show();
            return form;
        }

        static DataGridView Grid(Form f) => Ui.Get<DataGridView>(f, "dataGridView1");
        static string Cell(Form f, int row, int col) => (string)Grid(f).Rows[row].Cells[col].Value;
        static void SetCell(Form f, int row, int col, string v) => Grid(f).Rows[row].Cells[col].Value = v;
        static string Text(Form f, string control) => Ui.Get<Control>(f, control).Text;
        static void SetText(Form f, string control, string v) => Ui.Get<Control>(f, control).Text = v;
        static string[] FileRow(string path, int row) => File.ReadAllLines(path)[row].Split(',');
        /// <summary>
        /// Gives an absolute path in the working directory and deletes any file already there, so
        /// the asserts read only what this test writes; File.Delete does nothing if the file is
        /// absent.
        /// </summary>
        static string Temp(string name)
        {
            string path = Path.GetFullPath(name);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void ProgramOpensThe8821WindowByName()
        {
            // Main runs on its own STA thread, as Windows Forms needs, with the form's name as its
            // only argument, while the test thread polls.
            Thread main = new Thread(() => typeof(NMainForm_8821).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "NMainForm_8821" } }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = null;
            // Polls every 100 ms for up to 300 tries, about 30 s, until a visible 8821 window is
            // listed in OpenForms.
            for (int i = 0; i < 300 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is NMainForm_8821 && f.Visible);
            }
            Assert.NotNull(form);
            // The form belongs to Main's thread, so its state is read and the form is closed there
            // through Invoke.
            form.Invoke(new MethodInvoker(() =>
            {
                Assert.Equal("8821", Ui.Get<ComboBox>(form, "metroComboBox1").SelectedItem);
                Assert.Equal("A6-00-00-57-02-00-00-01-00-FE", Text(form, "metroTextBox1"));
                Assert.Equal("Green", Ui.Get<MetroTile>(form, "metroTile1").Style.ToString());
                form.Close();
            }));
            // Closing the window should let Main return; the join waits up to 10 s for that.
            Assert.True(main.Join(10000));
        }

        [Fact]
        public void ModelSwitchesTheKeyLayoutBetween8821And9821()
        {
            using (var f = Open())
            {
                var model = Ui.Get<ComboBox>(f, "metroComboBox1");
                var layout = Ui.Get<ComboBox>(f, "metroComboBox2");
                // Model 0 (8821) starts on the 2X4 layout, where key 9 is disabled and picture
                // tile 69 is hidden.
                Assert.Equal("2X4", layout.SelectedItem);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile9").Enabled);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile69").Visible);

                // Model 1 switches to 3X3: key 9 moves to (158, 132), tile 69 shows and the
                // picture becomes 156 by 262.
                model.SelectedIndex = 1;
                Assert.Equal("3X3", layout.SelectedItem);
                Assert.True(Ui.Get<MetroTile>(f, "metroTile9").Enabled);
                Assert.Equal(new System.Drawing.Point(158, 132), Ui.Get<MetroTile>(f, "metroTile9").Location);
                Assert.True(Ui.Get<MetroTile>(f, "metroTile69").Visible);
                Assert.Equal(new System.Drawing.Size(156, 262), Ui.Get<PictureBox>(f, "pictureBox1").Size);

                // Going back to model 0 restores the 2X4 state, so the switch works both ways.
                model.SelectedIndex = 0;
                Assert.Equal("2X4", layout.SelectedItem);
                Assert.True(Ui.Get<MetroTile>(f, "metroTile8").Enabled);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile9").Enabled);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile69").Visible);
            }
        }

        [Fact]
        public void ClickingAKeyShowsItsRowAndLightsItsTiles()
        {
            using (var f = Open())
            {
                // Row 3's cells are set before the click, so the selection shows the grid's
                // values: the name from 119, the relay index from 8, comboBox1's index from 106
                // and comboBox2's text from 99, where 0A shows as 10.
                SetCell(f, 3, 119, "DOOR");
                SetCell(f, 3, 8, "01");
                SetCell(f, 3, 106, "02");
                SetCell(f, 3, 99, "0A");
                Ui.Click(f, "metroTile3_Click");
                Assert.Equal(3, Ui.Get<int>(f, "SelectTile"));
                Assert.Equal("DOOR", Text(f, "metroTextBox5"));
                Assert.Equal(1, Ui.Get<ComboBox>(f, "cmbrelay").SelectedIndex);
                Assert.Equal(2, Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex);
                Assert.Equal("10", Text(f, "comboBox2"));
                // The chosen key's tile and its picture tile (63 for key 3) turn Green; the others
                // stay Blue.
                Assert.Equal(MetroColorStyle.Green, Ui.Get<MetroTile>(f, "metroTile3").Style);
                Assert.Equal(MetroColorStyle.Green, Ui.Get<MetroTile>(f, "metroTile63").Style);
                Assert.Equal(MetroColorStyle.Blue, Ui.Get<MetroTile>(f, "metroTile1").Style);

                // The small picture tiles 61-69 select keys 1-9.
                Ui.Click(f, "metroTile64_Click");
                Assert.Equal(4, Ui.Get<int>(f, "SelectTile"));
                Assert.Equal(MetroColorStyle.Green, Ui.Get<MetroTile>(f, "metroTile4").Style);
            }
        }

        [Fact]
        public void StoreWritesTheKeyIntoItsRowAndTheTemplateCopy()
        {
            using (var f = Open())
            {
                // Key 3 is selected first because the store writes to the selected key's row.
                Ui.Click(f, "metroTile3_Click");
                SetText(f, "metroTextBox5", "Door");
                SetText(f, "metroTextBox1", "0a-a6-00-00-57-02");
                SetText(f, "metroTextBox7", "01-02");
                Ui.Get<ComboBox>(f, "cmbrelay").SelectedIndex = 1;
                Ui.Click(f, "metroButton1_Click");

                // The store also rewrites key 3's row of Template_1.DAT, which the asserts below
                // read back.
                Assert.Equal("存檔完成", Text(f, "label1"));
                Assert.Equal("3-Door", Text(f, "metroTile3"));
                // From the inputs: 6 Tx bytes give 06 in cell 12 and 6 in 116, with the bytes
                // uppercased in 13-18; 2 Rx bytes give 02 in 60, the bytes in 61-62 and 2 in 117;
                // the name is stored as DOOR while the tile keeps Door.
                string[] row = FileRow("Template_1.DAT", 3);
                Assert.Equal(123, row.Length);
                Assert.Equal("01", row[8]);
                Assert.Equal("06", row[12]);
                Assert.Equal(new[] { "0A", "A6", "00", "00", "57", "02" }, row.Skip(13).Take(6));
                Assert.Equal("02", row[60]);
                Assert.Equal(new[] { "01", "02" }, row.Skip(61).Take(2));
                Assert.Equal("6", row[116]);
                Assert.Equal("2", row[117]);
                Assert.Equal("DOOR", row[119]);
            }
        }

        [Fact]
        public void StoreRefusesWithoutAKeyOrWithMoreThan15RxBytes()
        {
            using (var f = Open())
            {
                DateTime before = File.GetLastWriteTimeUtc("Template_1.DAT");
                // With SelectTile at 0 no key is chosen, so the store refuses with a message.
                Ui.Set(f, "SelectTile", 0);
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal("請選取按鈕後再儲存", Text(f, "label1"));

                Ui.Click(f, "metroTile2_Click");
                // Sixteen 01 bytes, one more than the 15 allowed.
                SetText(f, "metroTextBox7", string.Join("-", Enumerable.Repeat("01", 16)));
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal("輸入字串最大為15 BYTES", Text(f, "label1"));
                // The file's write time is unchanged, so neither refused store reached the file.
                Assert.Equal(before, File.GetLastWriteTimeUtc("Template_1.DAT"));
            }
        }

        [Fact]
        public void SaveAsWritesTheChosenFileAndNoneReloadsAsNone()
        {
            string path = Temp("t8821_saveas.DAT");
            using (var f = Open())
            {
                Ui.Click(f, "metroTile2_Click");
                // comboBox1 index 0 is None, which the save writes as FF in cell 106.
                Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                SetText(f, "metroTextBox5", "Fan");
                using (new Ui.Dialogs(path))
                    Ui.Click(f, "BtnTest_Click");
                Assert.Equal("存檔完成", Text(f, "label1"));
                string[] row = FileRow(path, 2);
                Assert.Equal("FAN", row[119]);
                Assert.Equal("FF", row[106]);

                // Index 3 is set but not stored; leaving key 2 and coming back reads FF from the
                // grid, which shows as index 0.
                Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex = 3;
                Ui.Click(f, "metroTile1_Click");
                Ui.Click(f, "metroTile2_Click");
                Assert.Equal(0, Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex);
            }
        }

        [Fact]
        public void OpenLoadsTheFileAndNamesTheTiles()
        {
            string path = Temp("t8821_open.DAT");
            // Copies Template.DAT with one change, key 5's name LAMP, into the test's own file.
            string[] lines = File.ReadAllLines("Template.DAT");
            string[] row5 = lines[5].Split(',');
            row5[119] = "LAMP";
            lines[5] = string.Join(",", row5);
            File.WriteAllLines(path, lines);
            using (var f = Open())
            {
                using (var d = new Ui.Dialogs(path))
                    Ui.Click(f, "metroButton4_Click");
                // A named key's tile shows number-name and key 6's tile just its number; the open
                // also records the path in FileName and selects key 1.
                Assert.Equal("5-LAMP", Text(f, "metroTile5"));
                Assert.Equal("6", Text(f, "metroTile6"));
                Assert.Equal(path, Ui.Get<string>(f, "FileName"));
                Assert.Equal(1, Ui.Get<int>(f, "SelectTile"));

                // Once a file was opened, the next open first offers to save a copy; No opens.
                SetText(f, "metroTile5", "5");
                // The tile text was changed above, so 5-LAMP coming back shows the file was read
                // again after the No.
                using (var d = new Ui.Dialogs(path, DialogResult.No))
                {
                    Ui.Click(f, "metroButton4_Click");
                    Assert.Equal(new[] { "是否另存新檔?" }, d.Texts);
                }
                Assert.Equal("5-LAMP", Text(f, "metroTile5"));
            }
        }

        [Fact]
        public void OpenAnsweredYesSavesAsInstead()
        {
            string path = Temp("t8821_open_yes.DAT");
            using (var f = Open())
            {
                // Changing label2 puts the form where an open first asks about saving a copy.
                Ui.Get<Label>(f, "label2").Text = "other";
                Ui.Click(f, "metroTile4_Click");
                SetText(f, "metroTextBox5", "Bell");
                // Yes makes the open save the grid to path: key 4's name goes into row 4
                // uppercased, and the tile keeps the typed Bell.
                using (new Ui.Dialogs(path, DialogResult.Yes))
                    Ui.Click(f, "metroButton4_Click");
                Assert.Equal("BELL", FileRow(path, 4)[119]);
                Assert.Equal("4-Bell", Text(f, "metroTile4"));
            }
        }

        [Fact]
        public void SaveGridWritesEveryRow()
        {
            string path = Temp("t8821_grid.DAT");
            using (var f = Open())
            {
                SetCell(f, 7, 119, "GATE");
                using (new Ui.Dialogs(path))
                    Ui.Click(f, "metroButton5_Click");
                string[] lines = File.ReadAllLines(path);
                // The grid file has 65 lines, rows 0 to 64, each of 123 fields, and the edited row
                // 7 keeps GATE.
                Assert.Equal(65, lines.Length);
                Assert.All(lines, l => Assert.Equal(123, l.Split(',').Length));
                Assert.Equal("GATE", lines[7].Split(',')[119]);
            }
        }

        [Fact]
        public void ClearPutsTheBlankKeyBackOnlyWhenConfirmed()
        {
            using (var f = Open())
            {
                SetCell(f, 3, 119, "DOOR");
                SetCell(f, 3, 8, "05");
                Ui.Click(f, "metroTile3_Click");
                SetText(f, "metroTile3", "3-DOOR");
                // Clearing asks first; No leaves row 3 untouched.
                using (new Ui.Dialogs(null, DialogResult.No))
                    Ui.Click(f, "metroButton8_Click");
                Assert.Equal("DOOR", Cell(f, 3, 119));

                using (var d = new Ui.Dialogs(null, DialogResult.Yes))
                {
                    Ui.Click(f, "metroButton8_Click");
                    Assert.Equal(new[] { "確定清除?" }, d.Texts);
                }
                Assert.Equal("已清除3的資料", Text(f, "label1"));
                // Yes copies row 63, the blank key, over row 3, resets the tile to its number and
                // leaves it Green as the selected key.
                Assert.Equal(Cell(f, 63, 119), Cell(f, 3, 119));
                Assert.Equal(Cell(f, 63, 8), Cell(f, 3, 8));
                Assert.Equal("3", Text(f, "metroTile3"));
                Assert.Equal(MetroColorStyle.Green, Ui.Get<MetroTile>(f, "metroTile3").Style);
            }
        }

        [Fact]
        public void CopyTakesTheChosenKeysSettings()
        {
            using (var f = Open())
            {
                SetCell(f, 5, 119, "LAMP");
                SetCell(f, 5, 8, "07");
                Ui.Click(f, "metroTile2_Click");
                Ui.Click(f, "metroTile70_Click");
                // With no source chosen in cmbcopy, the test expects K in key 2's name cell.
                Assert.Equal("K", Cell(f, 2, 119));

                // Index 5 names key 5 as the source: its name and relay cell are copied to key 2
                // and shown at once in the name box and relay list.
                Ui.Get<ComboBox>(f, "cmbcopy").SelectedIndex = 5;
                Ui.Click(f, "metroTile70_Click");
                Assert.Equal("已複製5的資料", Text(f, "label1"));
                Assert.Equal("LAMP", Cell(f, 2, 119));
                Assert.Equal("07", Cell(f, 2, 8));
                Assert.Equal("LAMP", Text(f, "metroTextBox5"));
                Assert.Equal(7, Ui.Get<ComboBox>(f, "cmbrelay").SelectedIndex);
            }
        }

        [Fact]
        public void HoldTimeStepsShowsHalfSecondsAndIsStored()
        {
            using (var f = Open())
            {
                var bar = Ui.Get<TrackBar>(f, "metroTrackBar1");
                Ui.Click(f, "metroTile2_Click");
                // Three half-second steps up and one down leave 2, shown as 1.0 s (2 × 0.5) in the
                // current culture's number format, and check checkBox4; the store writes 2 in cell
                // 120 and 02 in cell 96.
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button5_Click");
                Assert.Equal(2, bar.Value);
                Assert.Equal((1.0).ToString() + "s", Text(f, "metroLabel15"));
                Assert.True(Ui.Get<CheckBox>(f, "checkBox4").Checked);
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal("2", Cell(f, 2, 120));
                Assert.Equal("02", Cell(f, 2, 96));

                bar.Value = 123;
                // The handler is called by hand because setting Value in code does not raise
                // Scroll.
                Ui.Click(f, "metroTrackBar1_Scroll");
                Assert.Equal("C", Text(f, "trackval1"));
                Assert.Equal("3", Text(f, "trackval2"));

                // checkBox4 works both ways: unchecking it clears the hold time.
                Ui.Get<CheckBox>(f, "checkBox4").Checked = false;
                Assert.Equal(0, bar.Value);
                Assert.Equal("0s", Text(f, "metroLabel15"));
            }
        }

        [Fact]
        public void SerialSettingsByteGoesToEveryKeyAndReloads()
        {
            string path = Temp("t8821_serial.DAT");
            using (var f = Open())
            {
                // The baud rate goes into cell 7 of every key row at once: 2400 gives 28 in rows
                // 1-64 while row 0 keeps 58.
                Ui.Get<ComboBox>(f, "SelBaudrate").SelectedItem = "2400";
                Assert.All(Enumerable.Range(1, 64), r => Assert.Equal("28", Cell(f, r, 7)));
                Assert.Equal("58", Cell(f, 0, 7));
                using (new Ui.Dialogs(path))
                    Ui.Click(f, "BtnTest_Click");
            }
            using (var f = Open())
            {
                // A new form starts at 9600; opening the saved file brings back 2400 from cell 7.
                Assert.Equal("9600", Ui.Get<ComboBox>(f, "SelBaudrate").SelectedItem);
                using (new Ui.Dialogs(path))
                    Ui.Click(f, "metroButton4_Click");
                Assert.Equal("2400", Ui.Get<ComboBox>(f, "SelBaudrate").SelectedItem);

                // 1200 baud with 2 stop bits packs to 00.
                Ui.Get<ComboBox>(f, "SelStop").SelectedItem = "2 bits";
                Ui.Get<ComboBox>(f, "SelBaudrate").SelectedItem = "1200";
                // Changing a setting rewrites the cell at once, and selecting key 3 reads 00 back
                // as 1200.
                Assert.Equal("00", Cell(f, 3, 7));
                Ui.Click(f, "metroTile3_Click");
                Assert.Equal("1200", Ui.Get<ComboBox>(f, "SelBaudrate").SelectedItem);
            }
        }
    

        [Fact]
        public void FunctionDialogPutsItsFrameInTheTxBoxAndStoringWritesIt()
        {
            using (var f = Open())
            {
                Ui.Click(f, "metroTile2_Click");
                var action = Ui.Get<ComboBox>(f, "comboBox_Action");
                // The placeholder entry opens nothing.
                Ui.Click(f, "CallForm1_Click");
                Assert.Empty(Application.OpenForms.OfType<FSingle_8821>());

                // Model 1 gives a three-entry action list; action 2, 電源, opens FSingle_8821 and
                // the list returns to its first entry.
                Ui.Get<ComboBox>(f, "comboModel").SelectedIndex = 1;
                Assert.Equal(new object[] { "Function", "單控", "電源" }, action.Items.Cast<object>());
                action.SelectedIndex = 2;
                Ui.Click(f, "CallForm1_Click");
                Assert.Equal(0, action.SelectedIndex);
                using (FSingle_8821 dialog = Application.OpenForms.OfType<FSingle_8821>().Single())
                {
                    // tbx stays empty while the dialog is open; only OK fills it.
                    Assert.Equal("", f.tbx);
                    dialog.Controls.OfType<MetroTextBox>().Single().Text = "3";
                    dialog.Controls.OfType<MetroComboBox>().Single().SelectedIndex = 1;
                    dialog.Controls.OfType<MetroButton>().Single(b => b.Text == "確定").PerformClick();
                    Assert.True(dialog.IsDisposed);
                }
                Assert.Equal("A6-00-00-57-01-03-00-00-00-FE", f.tbx);

                Ui.Click(f, "metroButton1_Click");
                // The store puts the byte count, 10 as 0A, in cell 12 and the frame in cells 13-22
                // of key 2's row.
                Assert.Equal("0A-A6-00-00-57-01-03-00-00-00-FE", string.Join("-", Enumerable.Range(12, 11).Select(i => Cell(f, 2, i))));
            }
        }
    }
}
