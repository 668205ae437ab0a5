/*
 * Each test drives a fresh Multi_9821 editor by calling its handlers by name through Ui.Click,
 * reading its members through Ui.Get and its grid cells as strings. File tests build .DAT files
 * from Template.DAT in the working directory, and some names are reused across tests. Ui.Dialogs
 * answers the file and message boxes a click raises and records their texts. The load tests put a
 * Panel on a serial port, choose that port, press 載入, and check the message texts, the form's
 * labels and the blocks the Panel received.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace TALBETO.Tests
{
    /// <summary>
    /// The Multi_9821 editor's jobs, each from a form built as Program builds it for "Multi_9821".
    /// </summary>
    public class Multi9821Tests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of this class for every fact, so each test starts from a
        /// newly built form, which Dispose then releases.
        /// </summary>
        readonly Multi_9821 form = new Multi_9821();

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Members are looked up by name, so a renamed designer field or handler breaks only at run
        /// time, inside Ui.Get.
        /// </summary>
        T Get<T>(string field)
        {
            return Ui.Get<T>(form, field);
        }

        string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        /// <summary>
        /// Cells are cast to string, so a null cell reads as null and a non-string value throws.
        /// </summary>
        string Cell(int row, int column)
        {
            return (string)Get<DataGridView>("dataGridView1").Rows[row].Cells[column].Value;
        }

        /// <summary>
        /// Style may hold a MetroColorStyle value or a name string; ToString gives the same name
        /// for both, so "Green" matches either.
        /// </summary>
        string Style(string tile)
        {
            return Get<MetroTile>(tile).Style.ToString();
        }

        /// <summary>
        /// A template made from Template.DAT where key n sends the one byte n (cells 12/13/116) and is
        /// named "Nn" (cell 119).
        /// </summary>
        static string MakeTemplate(string name)
        {
            // The built file has as many rows as Template.DAT. For example, row 7 gets "07" in
            // cell 13 and "N7" in cell 119, which the opening test reads back as the caption
            // "7-N7".
            string[] lines = File.ReadAllLines("Template.DAT");
            var made = new string[lines.Length];
            for (int n = 0; n < lines.Length; n++)
            {
                string[] cells = lines[n].Split(',');
                cells[12] = "01";
                // X2 gives two upper-case hex digits, so row 10 becomes "0A" and row 63 becomes
                // "3F".
                cells[13] = n.ToString("X2");
                cells[116] = "1";
                cells[119] = "N" + n;
                made[n] = string.Join(",", cells);
            }
            File.WriteAllLines(name, made);
            // The full path is returned because the opening test compares it with the form's
            // FileName.
            return Path.GetFullPath(name);
        }

        /// <summary>開啟舊檔 on the given file, answering No to the save question of later opens.</summary>
        void Open(string path)
        {
            // The using block limits the dialog answers to this one click, so later clicks see no
            // queued answers.
            using (new Ui.Dialogs(path, DialogResult.No))
                Ui.Click(form, "metroButton4_Click");
        }

        [Fact]
        public void ProgramOpensTheWindowWithTheDefaultTemplateAndKey1Shown()
        {
            Multi_9821 shown = null;
            // The real entry point runs on its own STA thread, since Windows Forms needs a
            // single-threaded apartment and its Run blocks until the window closes.
            Thread main = new Thread(() => typeof(Multi_9821).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "Multi_9821" } }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            // Polls up to 300 times at 100 ms, about 30 s, for a visible Multi_9821 among the open
            // forms.
            for (int i = 0; i < 300 && shown == null; i++)
            {
                Thread.Sleep(100);
                shown = Application.OpenForms.OfType<Multi_9821>().FirstOrDefault(f => f.Visible);
            }
            Assert.NotNull(shown);
            string[] lines = null, rows = null;
            string tx = null;
            // Controls are read on the window's own thread. Closing the window there ends that
            // thread's Run, which lets main.Join return.
            shown.Invoke(new MethodInvoker(() =>
            {
                lines = File.ReadAllLines("Template_1.DAT");
                // The grid's trailing new row is skipped so that only data rows are joined back
                // into comma lines.
                rows = Ui.Get<DataGridView>(shown, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                tx = Ui.Get<MetroTextBox>(shown, "metroTextBox1").Text;
                shown.Close();
            }));
            Assert.True(main.Join(10000));
            Assert.Equal(File.ReadAllLines("Template.DAT"), lines);
            Assert.Equal(lines, rows);
            Assert.Equal("A6-00-00-57-02-00-00-01-00-FE", tx);
        }

        [Fact]
        public void ChoosingTheModelLaysOutItsKeys()
        {
            form.Show();
            var model = Get<MetroComboBox>("metroComboBox1");
            // Model index 0 offers only the 2X4 layout and hides tile 9. Model index 1 offers 3X3,
            // with tiles 1 to 9 shown and enabled and tile 10 hidden.
            model.SelectedIndex = 0;
            Assert.Equal(new object[] { "2X4" }, Get<MetroComboBox>("metroComboBox2").Items.Cast<object>());
            Assert.NotNull(Get<PictureBox>("pictureBox1").Image);
            Assert.False(Get<MetroTile>("metroTile9").Visible);
            model.SelectedIndex = 1;
            Assert.Equal(new object[] { "3X3" }, Get<MetroComboBox>("metroComboBox2").Items.Cast<object>());
            Assert.True(Enumerable.Range(1, 9).All(n => Get<MetroTile>("metroTile" + n).Enabled && Get<MetroTile>("metroTile" + n).Visible));
            Assert.False(Get<MetroTile>("metroTile10").Visible);
        }

        [Fact]
        public void SelectingAKeyShowsItsRow()
        {
            Open(MakeTemplate("m9821_keys.DAT"));
            // Tiles 1 to 42 and 61 to 69 are clicked. A tile above 60 maps to row n-60, so tile 61
            // opens row 1 and tile 69 opens row 9, and rows 1 to 9 are each reached through two
            // tiles.
            foreach (int n in Enumerable.Range(1, 42).Concat(Enumerable.Range(61, 9)))
            {
                Ui.Click(form, "metroTile" + n + "_Click");
                int row = n > 60 ? n - 60 : n;
                Assert.Equal(row.ToString("X2"), Text("metroTextBox1"));
                Assert.Equal("N" + row, Text("metroTextBox5"));
                Assert.Equal(row.ToString(), Text("EditNum"));
                Assert.Equal("Green", Style("metroTile" + n));
                // The key lock list is enabled only for rows 1 to 12.
                Assert.Equal(row > 12, !Get<ComboBox>("Keybtn").Enabled);
            }
        }

        [Fact]
        public void TxAndRxBoxesAreCheckedAsTyped()
        {
            // TXTID counts the dash-separated bytes, here 4, and valid input leaves newlblone
            // empty.
            Get<MetroTextBox>("metroTextBox1").Text = "A6-00-00-57";
            Assert.Equal("4", Text("TXTID"));
            Assert.Equal("", Text("newlblone"));
            Get<MetroTextBox>("metroTextBox7").Text = "0A-0B";
            Assert.Equal("2", Text("RXTID"));
            // Text without dashes gives the format message and disables the first RX box.
            Get<MetroTextBox>("metroTextBox1").Text = "12345";
            Assert.Equal("輸入字串格式錯誤", Text("newlblone"));
            Assert.False(Get<MetroTextBox>("metroTextBox7").Enabled);
            // The short value is typed first, so the last edit is the one that adds the non-hex X,
            // which is reported against RX2.
            Get<MetroTextBox>("metroTextBox8").Text = "0A-0";
            Get<MetroTextBox>("metroTextBox8").Text = "0A-0X";
            Assert.Equal("RX2輸入錯誤字元", Text("newlblone"));
        }

        /// <summary>
        /// Runs ms/50 rounds of DoEvents and a 50 ms sleep, so 1500 gives 30 rounds. This lets the
        /// shown form lay out and paint on the test thread.
        /// </summary>
        static void Pump(int ms)
        {
            for (int i = 0; i < ms / 50; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void TheTxCheckMessageIsSeenOnScreen()
        {
            form.Show();
            Pump(1500);
            Get<MetroTextBox>("metroTextBox1").Text = "01-0G";
            Pump(1000);
            var label = Get<MetroLabel>("newlblone");
            Assert.False(label.Size.IsEmpty);
            // The pixels are copied from the screen, not from the control, so the test fails if
            // anything stacked above the label hides its red text. Any pixel with red above 200
            // and green and blue below 90 passes.
            var shot = new System.Drawing.Bitmap(label.Width, label.Height);
            using (var g = System.Drawing.Graphics.FromImage(shot))
                g.CopyFromScreen(label.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, label.Size);
            bool red = false;
            for (int x = 0; x < shot.Width; x++)
                for (int y = 0; y < shot.Height; y++)
                {
                    var c = shot.GetPixel(x, y);
                    red |= c.R > 200 && c.G < 90 && c.B < 90;
                }
            Assert.True(red, "the red TX check message is not drawn where the label lies");
        }

        [Fact]
        public void StoringAKeyWritesItsRow()
        {
            // Tile 5 is selected first, so the store writes into row 5.
            Ui.Click(form, "metroTile5_Click");
            Get<MetroTextBox>("metroTextBox1").Text = "11-22-33";
            Get<MetroTextBox>("metroTextBox7").Text = "44";
            Get<TextBox>("metroTextBox5").Text = "Lamp";
            Get<ComboBox>("cmbrelay").SelectedIndex = 1;
            Get<ComboBox>("comboBox1").SelectedIndex = 2;
            Ui.Click(form, "metroButton1_Click");
            // Three TX bytes give the count "03" in cell 12 and the bytes in cells 13 to 15.
            Assert.Equal(new[] { "03", "11", "22", "33" }, Enumerable.Range(12, 4).Select(c => Cell(5, c)));
            // One RX byte gives the count "01" in cell 60 and the byte in cell 61.
            Assert.Equal(new[] { "01", "44" }, new[] { Cell(5, 60), Cell(5, 61) });
            // Cell 8 holds the relay choice. comboBox1's third entry is written as "02", following
            // its FF/01/02/03 mapping.
            Assert.Equal(new[] { "01", "02" }, new[] { Cell(5, 8), Cell(5, 106) });
            Assert.Equal(new[] { "3", "1", "Lamp" }, new[] { Cell(5, 116), Cell(5, 117), Cell(5, 119) });
            // After a store the tile caption becomes the key number, a dash and the name.
            Assert.Equal("5-Lamp", Text("metroTile5"));
        }

        [Fact]
        public void StoringRefusesBadTxAndLongRx()
        {
            Ui.Click(form, "metroTile3_Click");
            // "ABC" fails the format check, so the store shows one message box with the format
            // text and no row is changed.
            Get<MetroTextBox>("metroTextBox1").Text = "ABC";
            using (var d = new Ui.Dialogs())
            {
                Ui.Click(form, "metroButton1_Click");
                Assert.Equal(new[] { "輸入字串格式錯誤" }, d.Texts);
            }
            Assert.Equal("3", Text("lblT1status"));
            // Corrected in place, never as short as the two characters that clear the mark as typed.
            Get<MetroTextBox>("metroTextBox1").Text = "AB-C";
            // Sixteen one-byte entries, one more than the 15-byte limit named in label1's message.
            Get<MetroTextBox>("metroTextBox7").Text = string.Join("-", Enumerable.Repeat("1", 16));
            // The store right after the failed one reads the RX box again.
            Ui.Click(form, "metroButton1_Click");
            Assert.Equal("輸入字串最大為15 BYTES", Text("label1"));
            // The refused RX leaves row 3's RX count cell at its earlier value.
            Assert.Equal("0A", Cell(3, 60));
        }

        [Fact]
        public void SaveAsWritesTheGridAndSaysSoOnlyWhenWritten()
        {
            string path = Path.GetFullPath("m9821_saved.DAT");
            // The file is deleted first, so the file read below can only come from this save.
            File.Delete(path);
            Ui.Click(form, "metroTile2_Click");
            Get<MetroTextBox>("metroTextBox1").Text = "5A";
            using (new Ui.Dialogs(path))
                Ui.Click(form, "BtnTest_Click");
            Assert.Equal("存檔完成", Text("label1"));
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(File.ReadAllLines("Template.DAT").Length, lines.Length);
            // Every saved line must have 123 comma-separated cells.
            Assert.All(lines, l => Assert.Equal(123, l.Split(',').Length));
            Assert.Equal(new[] { "01", "5A" }, lines[2].Split(',').Skip(12).Take(2));
            Assert.Equal("98", lines[1].Split(',')[115]);

            // A directory bearing the target name makes the write fail. label1 must then show some
            // message, but not the success one.
            Directory.CreateDirectory("m9821_dir.DAT");
            using (new Ui.Dialogs(Path.GetFullPath("m9821_dir.DAT")))
                Ui.Click(form, "BtnTest_Click");
            Assert.NotEqual("存檔完成", Text("label1"));
            Assert.NotEqual("", Text("label1"));
        }

        [Fact]
        public void OpeningADatShowsItsKeysAndModel()
        {
            string first = MakeTemplate("m9821_first.DAT");
            string[] lines = File.ReadAllLines(first);
            string[] row1 = lines[1].Split(',');
            // Row 1, cell 115 is changed to "88", and after opening, the model list shows "8821".
            row1[115] = "88";
            lines[1] = string.Join(",", row1);
            File.WriteAllLines(first, lines);
            Open(first);
            Assert.Equal("8821", Get<MetroComboBox>("metroComboBox1").SelectedItem);
            Assert.Equal("01", Text("metroTextBox1"));
            Assert.Equal("7-N7", Text("metroTile7"));
            Assert.Equal(first, Get<string>("FileName"));

            string second = Path.GetFullPath("m9821_second.DAT");
            File.WriteAllLines(second, File.ReadAllLines("Template.DAT"));
            // Opening a second file asks the save question once, answered No. The form then shows
            // the new file's blank tile 7 and the default TX text.
            using (var d = new Ui.Dialogs(second, DialogResult.No))
            {
                Ui.Click(form, "metroButton4_Click");
                Assert.Equal(new[] { "是否另存新檔?" }, d.Texts);
            }
            Assert.Equal("7", Text("metroTile7"));
            Assert.Equal("A6-00-00-57-02-00-00-01-00-FE", Text("metroTextBox1"));
        }

        [Fact]
        public void ClearingAKeyCopiesTheBlankRowIntoIt()
        {
            Ui.Click(form, "metroTile4_Click");
            Get<MetroTextBox>("metroTextBox1").Text = "77";
            // Row 4 is stored with "77". A clear answered No must leave cell 13 unchanged.
            Ui.Click(form, "metroButton1_Click");
            using (new Ui.Dialogs(null, DialogResult.No))
                Ui.Click(form, "metroButton8_Click");
            Assert.Equal("77", Cell(4, 13));
            using (new Ui.Dialogs(null, DialogResult.Yes))
                Ui.Click(form, "metroButton8_Click");
            Assert.Equal("已清除4的資料", Text("label1"));
            // A clear answered Yes copies cells 7 to 120 of row 63 into row 4, as Range(7, 114)
            // ends at 120.
            Assert.Equal(Enumerable.Range(7, 114).Select(c => Cell(63, c)), Enumerable.Range(7, 114).Select(c => Cell(4, c)));
            Assert.Equal("A6-00-00-57-02-00-00-01-00-FE", Text("metroTextBox1"));
            Assert.Equal("4", Text("metroTile4"));
        }

        [Fact]
        public void CopyingTakesAnotherKeysSettings()
        {
            Open(MakeTemplate("m9821_keys.DAT"));
            Ui.Click(form, "metroTile6_Click");
            // Copy-list index 2 picks key 2 as the source, and tile 70 copies it into the selected
            // key 6.
            Get<ComboBox>("cmbcopy").SelectedIndex = 2;
            Ui.Click(form, "metroTile70_Click");
            Assert.Equal("已複製2的資料", Text("label1"));
            Assert.Equal(Enumerable.Range(7, 114).Select(c => Cell(2, c)), Enumerable.Range(7, 114).Select(c => Cell(6, c)));
            Assert.Equal("02", Text("metroTextBox1"));
            Assert.Equal("Green", Style("metroTile6"));
        }

        [Fact]
        public void SerialSettingsGoIntoEveryKeysControlByte()
        {
            Get<ComboBox>("SelsParity").SelectedIndex = 2;
            Get<ComboBox>("SelStop").SelectedIndex = 1;
            Get<ComboBox>("SelBaudrate").SelectedIndex = 6;
            // 19200 = 0111, two stop bits = 0, 8 bits = 0, even = 11.
            Assert.All(Enumerable.Range(1, 63), r => Assert.Equal("73", Cell(r, 7)));
            Assert.Equal("58", Cell(0, 7));
        }

        [Fact]
        public void HoldTimeStepsByHalfSecondsAndIsStored()
        {
            Ui.Click(form, "metroTile8_Click");
            // Three steps up and one down leave 2 half-second steps, shown as "1s". Storing writes
            // "02" in cell 96 and "2" in cell 120.
            Ui.Click(form, "button6_Click");
            Ui.Click(form, "button6_Click");
            Ui.Click(form, "button6_Click");
            Ui.Click(form, "button5_Click");
            Assert.Equal("1s", Text("metroLabel15"));
            Assert.True(Get<CheckBox>("checkBox4").Checked);
            Ui.Click(form, "metroButton1_Click");
            Assert.Equal(new[] { "02", "2" }, new[] { Cell(8, 96), Cell(8, 120) });
            // Unchecking the hold box returns the track bar to 0 and the label to "0s".
            Get<CheckBox>("checkBox4").Checked = false;
            Assert.Equal(0, Get<TrackBar>("metroTrackBar1").Value);
            Assert.Equal("0s", Text("metroLabel15"));
        }

        [Fact]
        public void RefreshListsThePortsAfterTheDisconnectEntry()
        {
            Ui.Click(form, "metroTile43_Click");
            // The list is 中斷 followed by the system's port names, in GetPortNames order.
            Assert.Equal(new[] { "中斷" }.Concat(System.IO.Ports.SerialPort.GetPortNames()), Get<ComboBox>("SelComPort").Items.Cast<string>());
        }

        [Fact]
        public void FunctionMenuOpensTheChosenDialogWhichFillsTheTxBox()
        {
            form.Show();
            // Action index 7 opens an FMulti_9821 dialog and resets the menu to 0. Ticking its
            // first box and pressing 確定 writes a TX frame of 10 bytes.
            Get<ComboBox>("comboBox_Action").SelectedIndex = 7;
            Ui.Click(form, "CallForm1_Click");
            Form dialog = Application.OpenForms.OfType<FMulti_9821>().Single();
            Assert.Equal(0, Get<ComboBox>("comboBox_Action").SelectedIndex);
            dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<CheckBox>().First().Checked = true;
            dialog.Controls.OfType<MetroButton>().Single(b => b.Text == "確定").PerformClick();
            Assert.StartsWith("A6-00-00-57-07-01-", Text("metroTextBox1"));
            Assert.Equal("10", Text("TXTID"));
        }

        /// <summary>
        /// The identity the Panel answers with for this model. The refusal test passes a different
        /// one.
        /// </summary>
        const string Panel9821 = "57-44-48-20-43-2D-39-38-32-31";

        /// <summary>
        /// 重整, the panel's port chosen, 載入, each box answered 2 s after it shows (longer than the window's 0.9 s
        /// wait); returns the message boxes' texts once the given one has shown and every box and the progress
        /// window have gone. An abort that lands in a window's message handling (which ends the program) fails it.
        /// </summary>
        string[] Load(Panel panel, string last)
        {
            Exception landed = null;
            // Records any exception raised through Application.ThreadException during a load. It
            // is unhooked in finally, so a later test does not record into this one.
            System.Threading.ThreadExceptionEventHandler record = (s, e) => landed = e.Exception;
            Application.ThreadException += record;
            try
            {
                using (var d = new Ui.Dialogs(2000, null))
                {
                    Ui.Click(form, "metroTile43_Click");
                    Get<ComboBox>("SelComPort").SelectedItem = panel.PortName;
                    Assert.True(Get<MetroButton>("metroButton3").Enabled);
                    Ui.Click(form, "metroButton3_Click");
                    // Waits up to 200 rounds of 100 ms, about 20 s, for the expected text and no
                    // open message box. It then waits 200 ms more before checking that the
                    // progress window is gone.
                    for (int i = 0; i < 200 && !(d.Texts.Contains(last) && Application.OpenForms.OfType<Form>().All(f => f.GetType().Name != "MessageBoxForm")); i++)
                        Thread.Sleep(100);
                    Thread.Sleep(200);
                    Assert.Empty(Application.OpenForms.OfType<ProgressDialog>());
                    Assert.Null(landed);
                    return d.Texts;
                }
            }
            finally
            {
                Application.ThreadException -= record;
            }
        }

        [Fact]
        public void LoadSendsKeyRows1To64ToThePanel()
        {
            // Row 2 gets TX "5A" and RX "01" before the load, so the panel's second block must
            // carry 01 and 5A in bytes 12 and 13.
            Ui.Click(form, "metroTile2_Click");
            Get<MetroTextBox>("metroTextBox1").Text = "5A";
            Get<MetroTextBox>("metroTextBox8").Text = "01";
            Ui.Click(form, "metroButton1_Click");
            using (var panel = new Panel(Panel9821, 20))
            {
                Assert.Equal(new[] { "載入完成" }, Load(panel, "載入完成"));
                Assert.Equal("載入完成", Text("label1"));
                // Each of rows 1 to 64 becomes 116 bytes parsed from hex cells 0 to 115. The panel
                // must have received exactly these blocks, in order.
                var rows = Enumerable.Range(1, 64).Select(r => Enumerable.Range(0, 116).Select(c => Convert.ToByte(Cell(r, c), 16)));
                Assert.Equal(rows, panel.Blocks);
                Assert.Equal(new byte[] { 0x01, 0x5A }, panel.Blocks[1].Skip(12).Take(2));
                Assert.Equal(0x98, panel.Blocks[0][115]);
            }
        }

        [Fact]
        public void LoadRefusesAPanelOfAnotherModelOrNoneAndTheNextLoadStillSucceeds()
        {
            using (var other = new Panel("57-44-48-20-43-2D-50-31-31-32", 20))
            using (var none = new Panel())
            using (var panel = new Panel(Panel9821, 20))
            {
                // The texts are sorted so the assertion holds whichever box shows first. A refused
                // model sends no blocks.
                Assert.Equal(new[] { "版本錯誤", "載入失敗" }, Load(other, "載入失敗").OrderBy(t => t));
                Assert.Equal("載入失敗", Text("label1"));
                Assert.Empty(other.Blocks);
                // A Panel with no identity gives only the failure text. The later full load shows
                // that failed loads leave the form able to load again.
                Assert.Equal(new[] { "載入失敗" }, Load(none, "載入失敗"));
                Assert.Equal(new[] { "載入完成" }, Load(panel, "載入完成"));
                Assert.Equal(64, panel.Blocks.Count);
            }
        }
    }
}
