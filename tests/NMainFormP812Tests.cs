/*
 * Drives the P812 editor window through its own handlers and checks grid cells, control texts and
 * the message-box texts it raises. Most tests build a shown form with Open, edit text boxes or
 * grid cells, click tiles, buttons or menu items, and then read back the grid row of the chosen
 * key. Grid row n holds key n. In that row, column 12 holds the TX byte count and columns 13
 * onward hold the TX bytes. Row 1, column 115 holds the layout tag and column 119 holds the key
 * name. Serial tests pair the form with a Panel through FormOnPort and Load. Update tests start an
 * UpdateServer and check the requests it received.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using Microsoft.Win32;
using Xunit;

namespace TALBETO.Tests
{
    /// <summary>
    /// The P812 editor (TALBETO.exe NMainForm_p812): each job through the window's own handlers.
    /// </summary>
    public class NMainFormP812Tests
    {
        /// <summary>
        /// Show raises the form's load; DoEvents then drains pending messages so controls are
        /// settled before a test reads them.
        /// </summary>
        static NMainForm_p812 Open()
        {
            var form = new NMainForm_p812();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static DataGridView Grid(Form f) { return Ui.Get<DataGridView>(f, "dataGridView1"); }
        /// <summary>
        /// Casts the cell value to string, so a cell holding any other type would throw here.
        /// </summary>
        static string Cell(Form f, int row, int col) { return (string)Grid(f).Rows[row].Cells[col].Value; }
        static string Text(Form f, string control) { return Ui.Get<Control>(f, control).Text; }
        static void Click(Form f, string control) { Ui.Get<Button>(f, control).PerformClick(); }

        [Fact]
        public void ProgramOpensTheP812WindowOnKey1OfAP812Panel()
        {
            // Starts the program's entry point on its own thread with the argument
            // "NMainForm_p812", the way a launch would. WinForms needs an STA thread for this.
            Thread main = new Thread(() => typeof(NMainForm_p812).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "NMainForm_p812" } }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = null;
            // Polls every 100 ms, up to 300 times (30 s in all), for a visible P812 window among
            // the open forms.
            for (int i = 0; i < 300 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is NMainForm_p812 && f.Visible);
            }
            Assert.NotNull(form);
            string shown = null;
            // The window belongs to the program's thread, so reading its controls and closing it
            // run through Invoke on that thread.
            form.Invoke(new MethodInvoker(() =>
            {
                shown = Text(form, "metroComboBox1") + " " + Text(form, "metroComboBox2") + " " + Ui.Get<int>(form, "SelectTile") + " " + Text(form, "TXTID");
                form.Close();
            }));
            // Closing the only window must let the entry point return within 10 s.
            Assert.True(main.Join(10000));
            // The startup state is model P812, layout 2X3, key 1 selected and a TX count of 10.
            Assert.Equal("P812 2X3 1 10", shown);
        }

        [Fact]
        public void ClickingAKeyLoadsItsRowUnlessTheLastOneFailsToStore()
        {
            using (var f = Open())
            {
                // Fills row 5's name (119), note (122), column 116 and first TX byte (13) before
                // clicking key 5, so the click has to load these from the grid.
                Grid(f).Rows[5].Cells[119].Value = "Lamp";
                Grid(f).Rows[5].Cells[122].Value = "hall";
                Grid(f).Rows[5].Cells[116].Value = "2";
                Grid(f).Rows[5].Cells[13].Value = "0B";
                Click(f, "metroTile5");
                Assert.Equal(5, Ui.Get<int>(f, "SelectTile"));
                Assert.Equal("Lamp", Text(f, "metroTextBox5"));
                Assert.Equal("hall", Text(f, "txtnote"));
                Assert.Equal("0B-00", Text(f, "metroTextBox1"));
                // Loading this row turns metroTile65 Green.
                Assert.Equal(MetroFramework.MetroColorStyle.Green, Ui.Get<MetroTile>(f, "metroTile65").Style);

                // A code the auto-save can't parse keeps key 5 in the editor instead of loading 6.
                Ui.Get<TextBox>(f, "metroTextBox1").Text = "ABC";
                using (var d = new Ui.Dialogs())
                {
                    Click(f, "metroTile6");
                    Assert.Equal(new[] { "輸入字串格式錯誤" }, d.Texts);
                }
                Assert.Equal("ABC", Text(f, "metroTextBox1"));
                Assert.Equal("Lamp", Text(f, "metroTextBox5"));
                Assert.Equal(5, Ui.Get<int>(f, "SelectTile"));
                Assert.Equal("", Text(f, "lblT1status"));
            }
        }

        [Fact]
        public void TypedCodesAreCountedAndBadOnesFlagged()
        {
            using (var f = Open())
            {
                var tx = Ui.Get<TextBox>(f, "metroTextBox1");
                // Three dash-separated hex bytes give a count of 3 and clear the error label.
                tx.Text = "01-02-0A";
                Assert.Equal("3", Text(f, "TXTID"));
                Assert.Equal("", Text(f, "newlblone"));
                tx.Text = "01-0G";
                Assert.Equal("TX輸入錯誤字元", Text(f, "newlblone"));
                // Ten hex digits without dashes count as a format error rather than a bad
                // character, and the RX box is disabled while TX is in error.
                tx.Text = "0102030405";
                Assert.Equal("輸入字串格式錯誤", Text(f, "newlblone"));
                Assert.False(Ui.Get<TextBox>(f, "metroTextBox7").Enabled);
                tx.Text = "01";
                // Lower-case hex is accepted: "0a-0b" counts as 2 bytes in RXTID.
                Ui.Get<TextBox>(f, "metroTextBox7").Text = "0a-0b";
                Assert.Equal("2", Text(f, "RXTID"));
                Ui.Get<TextBox>(f, "metroTextBox8").Text = "0x";
                Assert.Equal("RX2輸入錯誤字元", Text(f, "newlblone"));
            }
        }

        [Fact]
        public void StoreKeepsTheKeyAndSaveAsWritesTheFile()
        {
            // A relative name resolves against the current directory. The file is deleted first so
            // the reads below only see this save.
            string file = Path.GetFullPath("p812_saved.DAT");
            File.Delete(file);
            using (var f = Open())
            {
                Click(f, "metroTile3");
                Ui.Get<TextBox>(f, "metroTextBox5").Text = "Lamp";
                Ui.Get<TextBox>(f, "metroTextBox1").Text = "01-02-0A";
                Ui.Get<ComboBox>(f, "cmbrelay").SelectedItem = "1 ON";
                Click(f, "metroButton1");
                // Storing key 3 puts the last TX byte in column 15, and the relay choice "1 ON"
                // ends up as "01" in column 8.
                Assert.Equal("0A", Cell(f, 3, 15));
                Assert.Equal("01", Cell(f, 3, 8));
                // A stored key's tile shows its number, a dash and its name.
                Assert.Equal("3-Lamp", Text(f, "metroTile3"));

                using (new Ui.Dialogs(file))
                    Ui.Get<ToolStripMenuItem>(f, "另存新檔ToolStripMenuItem").PerformClick();
                Assert.Equal("存檔完成", Text(f, "label1"));
                string[] row = File.ReadAllLines(file)[3].Split(',');
                Assert.Equal(new[] { "03", "01", "02", "0A" }, row.Skip(12).Take(4));
                Assert.Equal("01", row[8]);
                Assert.Equal("Lamp", row[119]);
                Assert.Equal("812_2x3", File.ReadAllLines(file)[1].Split(',')[115]);

                // The checks the save makes before writing anything.
                Ui.Get<TextBox>(f, "metroTextBox7").Text = string.Join("-", Enumerable.Repeat("11", 16));
                Ui.Get<ToolStripMenuItem>(f, "另存新檔ToolStripMenuItem").PerformClick();
                Assert.Equal("輸入字串最大為15 BYTES", Text(f, "label1"));
                // SelectTile 0 means no key is chosen, and saving is refused with its own message.
                Ui.Set(f, "SelectTile", 0);
                Ui.Get<ToolStripMenuItem>(f, "另存新檔ToolStripMenuItem").PerformClick();
                Assert.Equal("請選取按鈕後再儲存", Text(f, "label1"));
            }
        }

        [Fact]
        public void SwitchingKeysStoresTheP812LayoutInRow1()
        {
            using (var f = Open())
            {
                Click(f, "metroTile2");
                // Only key 2's RX2 box is edited. Switching to key 3 stores key 2, putting its
                // last RX2 byte in row 2, column 78, and the layout tag in row 1, column 115.
                Ui.Get<TextBox>(f, "metroTextBox8").Text = "01-02";
                Click(f, "metroTile3");
                Assert.Equal("812_2x3", Cell(f, 1, 115));
                Assert.Equal("02", Cell(f, 2, 78));
            }
        }

        [Fact]
        public void OpenReadsTheFileWithItsModelLayoutAndNames()
        {
            string file = Path.GetFullPath("p812_open.DAT");
            string[] lines = File.ReadAllLines("Template.DAT");
            lines[1] = SetField(lines[1], 115, "812_3x3");
            lines[2] = SetField(lines[2], 119, "Fan");
            File.WriteAllLines(file, lines);
            using (var f = Open())
            using (var d = new Ui.Dialogs(file))
            {
                Ui.Get<ToolStripMenuItem>(f, "開啟舊檔ToolStripMenuItem").PerformClick();
                Assert.Contains("切換面板為:P812", d.Texts);
                Assert.Equal("P812", Text(f, "metroComboBox1"));
                // The tag "812_3x3" sets the layout combo to 3X3. Tile 9 is then enabled because a
                // 3X3 panel has nine keys.
                Assert.Equal("3X3", Text(f, "metroComboBox2"));
                Assert.Equal("2-Fan", Text(f, "metroTile2"));
                Assert.Equal(file, Text(f, "lblname"));
                Assert.False(Ui.Get<PictureBox>(f, "pictureBox2").Visible);
                Assert.True(Ui.Get<MetroTile>(f, "metroTile9").Enabled);
            }
        }

        [Fact]
        public void AfterOpenTheNextKeyClickLeavesTheKeyChosenBeforeAlone()
        {
            string file = Path.GetFullPath("p812_reopen.DAT");
            string[] lines = File.ReadAllLines("Template.DAT");
            lines[5] = SetField(lines[5], 119, "Heater");
            File.WriteAllLines(file, lines);
            using (var f = Open())
            {
                // Key 5 is stored with new values and then a file is opened with No as the answer.
                // The later clicks on keys 3 and 4 must leave the file's row 5 untouched.
                Click(f, "metroTile5");
                Ui.Get<TextBox>(f, "metroTextBox5").Text = "Fan";
                Ui.Get<TextBox>(f, "metroTextBox1").Text = "A1-B2-C3-D4";
                Click(f, "metroButton1");
                using (new Ui.Dialogs(file, DialogResult.No))
                    Ui.Get<ToolStripMenuItem>(f, "開啟舊檔ToolStripMenuItem").PerformClick();
                Click(f, "metroTile3");
                Click(f, "metroTile4");
                Assert.Equal("Heater", Cell(f, 5, 119));
                Assert.Equal(lines[5].Split(',').Skip(12).Take(4), Enumerable.Range(12, 4).Select(c => Cell(f, 5, c)));
            }
        }

        /// <summary>
        /// Splits on every comma with no quoting; index must be below the field count or the
        /// assignment throws.
        /// </summary>
        static string SetField(string line, int index, string value)
        {
            string[] cells = line.Split(',');
            cells[index] = value;
            return string.Join(",", cells);
        }

        [Fact]
        public void NewFromTemplateSetsEachModelAndLayout()
        {
            // Each entry gives a menu item's name, the model it should select and the layout it
            // should select (18 entries).
            string[][] menu =
            {
                new[] { "toolStripMenuItem2", "8821", "2X4" }, new[] { "toolStripMenuItem3", "9821", "3X3" },
                new[] { "x1ToolStripMenuItem", "P112", "1X1" }, new[] { "x2ToolStripMenuItem", "P112", "1X2" },
                new[] { "x3ToolStripMenuItem", "P112", "1X3" }, new[] { "x2ToolStripMenuItem1", "P112", "2X2" },
                new[] { "x3ToolStripMenuItem1", "P112", "2X3" }, new[] { "x4ToolStripMenuItem", "P112", "2X4" },
                new[] { "x3ToolStripMenuItem2", "P112", "3X3" }, new[] { "x4ToolStripMenuItem1", "P112", "3X4" },
                new[] { "x1ToolStripMenuItem1", "P812", "1X1" }, new[] { "x2ToolStripMenuItem2", "P812", "1X2" },
                new[] { "x3ToolStripMenuItem3", "P812", "1X3" }, new[] { "x2ToolStripMenuItem3", "P812", "2X2" },
                new[] { "x3ToolStripMenuItem4", "P812", "2X3" }, new[] { "x3ToolStripMenuItem5", "P812", "2X4" },
                new[] { "x4ToolStripMenuItem2", "P812", "3X3" }, new[] { "x4ToolStripMenuItem3", "P812", "3X4" },
            };
            string file = Path.GetFullPath("p812_new.DAT");
            using (var f = Open())
            {
                // The first pick finds the cover still up and asks nothing; each later one offers
                // to save the key first (Yes: saved to file).
                foreach (string[] m in menu)
                {
                    File.Delete(file);
                    using (var d = new Ui.Dialogs(file))
                    {
                        Ui.Get<ToolStripMenuItem>(f, m[0]).PerformClick();
                        Assert.Equal(m[1] + " " + m[2], Text(f, "metroComboBox1") + " " + Text(f, "metroComboBox2"));
                        // For the first entry only the model-switch text appears. Every later one
                        // is preceded by the save-as question.
                        Assert.Equal((m == menu[0] ? "" : "是否另存新檔?,") + "切換面板為:" + m[1], string.Join(",", d.Texts));
                    }
                }
                // After any template pick the cover picture, pictureBox2, is hidden.
                Assert.False(Ui.Get<PictureBox>(f, "pictureBox2").Visible);
            }
        }

        [Fact]
        public void SwitchingModelAndLayoutLaysOutTheTiles()
        {
            using (var f = Open())
            using (var d = new Ui.Dialogs())
            {
                var model = Ui.Get<ComboBox>(f, "metroComboBox1");
                var layout = Ui.Get<ComboBox>(f, "metroComboBox2");
                // With the startup model P812, layout index 7 enables all 12 key tiles and moves
                // metroTile67 to (775, 74).
                layout.SelectedIndex = 7;
                Click(f, "btnmodel");
                Assert.Equal("切換面板為:P812", d.Texts.Last());
                Assert.True(Enumerable.Range(1, 12).All(n => Ui.Get<MetroTile>(f, "metroTile" + n).Enabled));
                Assert.Equal(new Point(775, 74), Ui.Get<MetroTile>(f, "metroTile67").Location);

                // Model index 2 forces the layout to 1X1, so key 2's tile is disabled.
                model.SelectedIndex = 2;
                Click(f, "btnmodel");
                Assert.Equal("1X1", layout.Text);
                Assert.Equal(new Point(676, 47), Ui.Get<MetroTile>(f, "metroTile67").Location);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile2").Enabled);

                // Model index 0 switches to 8821 with layout 2X4. Tile 9 and the small tile 69 are
                // hidden.
                model.SelectedIndex = 0;
                Click(f, "btnmodel");
                Assert.Equal("切換面板為:8821", d.Texts.Last());
                Assert.Equal("2X4", layout.Text);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile9").Visible);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile69").Visible);

                // Back to P812: the small tiles 8821 hid come back over its picture.
                model.SelectedIndex = 3;
                Click(f, "btnmodel");
                Assert.True(Ui.Get<MetroTile>(f, "metroTile69").Visible);
                Assert.Equal(new Point(688, 86), Ui.Get<MetroTile>(f, "metroTile61").Location);
            }
        }

        [Fact]
        public void RefreshListsTheDisconnectEntryFirstThenThePorts()
        {
            using (var panel = new Panel(P112, 110))
            using (var f = Open())
            {
                // Selecting the panel's port adds exactly one grid row, so the row count is taken
                // before the refresh.
                int rows = Grid(f).Rows.Count;
                Click(f, "metroTile43");
                var ports = Ui.Get<ComboBox>(f, "SelComPort");
                // After a refresh, item 0 is the disconnect entry. Selecting it disables the load
                // button, metroButton3, and selecting a real port enables it.
                Assert.Equal("中斷", ports.Items[0]);
                ports.SelectedIndex = 0;
                Assert.False(Ui.Get<Button>(f, "metroButton3").Enabled);
                ports.SelectedItem = panel.PortName;
                Assert.True(Ui.Get<Button>(f, "metroButton3").Enabled);
                Assert.Equal(rows + 1, Grid(f).Rows.Count);
            }
        }

        /// <summary>
        /// Identity replies the fake panels send. The P812 form accepts the P112 one and refuses
        /// C9821.
        /// </summary>
        const string P112 = "57-44-48-20-43-2D-50-31-31-32";
        const string C9821 = "57-44-48-20-43-2D-39-38-32-31";

        /// <summary>
        /// The port list must be refreshed first so the panel's port name is among the items when
        /// it is selected.
        /// </summary>
        static NMainForm_p812 FormOnPort(Panel panel, string layout)
        {
            var form = Open();
            Click(form, "metroTile43");
            Ui.Get<ComboBox>(form, "SelComPort").SelectedItem = panel.PortName;
            Ui.Get<ComboBox>(form, "metroComboBox2").SelectedItem = layout;
            return form;
        }

        /// <summary>
        /// 載入, Yes, each box answered 2 s after it shows (longer than the window's 0.7 s wait); returns the boxes'
        /// texts once the given one has shown and every box has gone.
        /// </summary>
        static string[] Load(NMainForm_p812 f, string last)
        {
            using (var d = new Ui.Dialogs(2000, null, DialogResult.Yes))
            {
                Click(f, "metroButton3");
                // Polls every 100 ms, up to 200 times (20 s), until the expected last text has
                // been seen and no form of type MessageBoxForm is still open.
                for (int i = 0; i < 200 && !(d.Texts.Contains(last) && Application.OpenForms.OfType<Form>().All(x => x.GetType().Name != "MessageBoxForm")); i++)
                    Thread.Sleep(100);
                return d.Texts;
            }
        }

        [Fact]
        public void LoadWritesEveryKeyAndThePanelsOwnBlockWithTheLayout()
        {
            // A P812 answers with the identity the code checks for it (the P112's); this one's reply
            // also carries bytes after the layout area, which block 64 must send back in place.
            string identity = P112 + "-" + string.Join("-", Enumerable.Range(0x10, 70).Select(b => b.ToString("X2")));
            // Each layout table is 48 bytes: 2X3 has 24 layout bytes plus 24 FF, and 2X2 has 16
            // plus 32 FF.
            var layouts = new[] {
                new[] { "2X3", "2C-B4-74-D4-2C-70-74-90-2C-2C-74-4C-8C-B4-D4-D4-8C-70-D4-90-8C-2C-D4-4C" + string.Concat(Enumerable.Repeat("-FF", 24)) },
                new[] { "2X2", "2C-94-74-D4-2C-2C-74-6C-94-94-D4-D4-94-2C-D4-74" + string.Concat(Enumerable.Repeat("-FF", 32)) } };
            using (var panel = new Panel(identity, 110))
            using (var f = FormOnPort(panel, "2X3"))
            {
                // Answering No to the hardware prompt sends nothing.
                using (var d = new Ui.Dialogs(null, DialogResult.No))
                    Click(f, "metroButton3");
                Assert.Empty(panel.Blocks);

                // Gives rows 1 to 63 distinct first TX bytes (row 10 gets "0A"), so each block can
                // be matched to its row.
                for (int r = 1; r < 64; r++)
                    Grid(f).Rows[r].Cells[13].Value = r.ToString("X2");
                // A second load on the same form, in another layout, runs the whole way again.
                for (int load = 0; load < 2; load++)
                {
                    Ui.Get<ComboBox>(f, "metroComboBox2").SelectedItem = layouts[load][0];
                    Assert.Equal(new[] { "請確認硬體後確定             ", "載入完成" }, Load(f, "載入完成"));
                    Assert.Equal("載入完成", Text(f, "label1"));
                    // Each load adds 64 blocks, so the second load's blocks start at index 64.
                    var blocks = panel.Blocks.Skip(64 * load).ToList();
                    Assert.Equal(64, blocks.Count);
                    // Every key block is the 115 grid bytes of its row followed by 3 FF and 137
                    // zero bytes, 255 bytes in all. Rows 1 to 63 become blocks 0 to 62.
                    byte[] tail = new byte[] { 0xFF, 0xFF, 0xFF }.Concat(new byte[137]).ToArray();
                    for (int r = 1; r < 64; r++)
                        Assert.Equal(Enumerable.Range(0, 115).Select(c => Convert.ToByte(Cell(f, r, c), 16)).Concat(tail), blocks[r - 1]);
                    // The expected reply is the identity's 80 bytes plus 3F, padded with FF and
                    // cut to 110 bytes.
                    byte[] reply = Hex(identity + "-3F").Concat(Enumerable.Repeat((byte)0xFF, 110)).Take(110).ToArray();
                    // Block 63 is 6 header bytes, reply bytes 0 to 21, the 48 layout bytes that
                    // replace reply bytes 22 to 69, and then reply bytes 70 onward: 6 + 22 + 48 +
                    // 40 = 116 bytes.
                    byte[] expected = Hex("0A-AA-A0-17-0D-F4").Concat(reply.Take(22)).Concat(Hex(layouts[load][1])).Concat(reply.Skip(70)).ToArray();
                    Assert.Equal(expected, blocks[63].Take(116));
                }
            }
        }

        [Fact]
        public void ReadIdShowsThePanelsReply()
        {
            using (var panel = new Panel(P112, 110))
            using (var f = FormOnPort(panel, "2X3"))
            {
                Click(f, "metroButton10");
                // The reply starts with the identity and then 3F FF.
                Assert.StartsWith(P112 + "-3F-FF", Text(f, "metroTextBox1"));
            }
        }

        static byte[] Hex(string s) { return s.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray(); }

        [Fact]
        public void PanelOfAnotherModelIsRefusedAndTheNextLoadStillSucceeds()
        {
            using (var other = new Panel(C9821, 110))
            using (var panel = new Panel(P112, 110))
            using (var f = FormOnPort(other, "2X3"))
            {
                // The worker's box waits for the user, so the window's abort lands after it, in the catch that reports it.
                Assert.Equal(new[] { "請確認硬體後確定             ", "版本錯誤", "載入失敗", "硬體連接錯誤" }, Load(f, "硬體連接錯誤"));
                Assert.Equal("載入失敗", Text(f, "label1"));
                Assert.Empty(other.Blocks);

                // After a failed load, picking the right port lets the next load write all 64
                // blocks.
                Ui.Get<ComboBox>(f, "SelComPort").SelectedItem = panel.PortName;
                Assert.Equal(new[] { "請確認硬體後確定             ", "載入完成" }, Load(f, "載入完成"));
                Assert.Equal(64, panel.Blocks.Count);
            }
        }

        [Fact]
        public void CopyTakesAnotherKeysSettings()
        {
            using (var f = Open())
            {
                Click(f, "metroTile2");
                Grid(f).Rows[1].Cells[119].Value = "Src";
                Grid(f).Rows[1].Cells[13].Value = "0B";
                var copy = Ui.Get<ComboBox>(f, "cmbcopy");
                // Index 1 copies key 1 into the current key 2, across columns 7 to 122 including
                // the name, which also shows in metroTextBox5.
                copy.SelectedIndex = 1;
                Click(f, "metroTilecopy");
                Assert.Equal("已複製1的資料", Text(f, "label1"));
                Assert.Equal(Enumerable.Range(7, 116).Select(c => Cell(f, 1, c)), Enumerable.Range(7, 116).Select(c => Cell(f, 2, c)));
                Assert.Equal("Src", Text(f, "metroTextBox5"));

                // Text that isn't a key number makes the copy raise the range prompt.
                copy.SelectedIndex = -1;
                copy.Text = "x";
                using (var d = new Ui.Dialogs())
                {
                    Click(f, "metroTilecopy");
                    Assert.Equal(new[] { "請輸入1~42數字" }, d.Texts);
                }
            }
        }

        [Fact]
        public void ClearPutsTheBlankKeyBack()
        {
            using (var f = Open())
            {
                Click(f, "metroTile4");
                Grid(f).Rows[4].Cells[119].Value = "Fan";
                Grid(f).Rows[4].Cells[13].Value = "0B";
                Ui.Get<MetroTile>(f, "metroTile4").Text = "4-Fan";
                // Answering Yes to the confirmation resets row 4, columns 7 to 122, to match row
                // 63, and the tile goes back to its bare number.
                using (var d = new Ui.Dialogs(null, DialogResult.Yes))
                {
                    Click(f, "metroButton8");
                    Assert.Equal(new[] { "確定清除?" }, d.Texts);
                }
                Assert.Equal("已清除4的資料", Text(f, "label1"));
                Assert.Equal(Enumerable.Range(7, 116).Select(c => Cell(f, 63, c)), Enumerable.Range(7, 116).Select(c => Cell(f, 4, c)));
                Assert.Equal("4", Text(f, "metroTile4"));
            }
        }

        [Fact]
        public void FunctionDialogPutsItsFrameInTheTxBox()
        {
            using (var f = Open())
            {
                Ui.Get<ComboBox>(f, "comboModel").SelectedIndex = 0;
                Ui.Get<ComboBox>(f, "comboBox_Action").SelectedIndex = 2;
                // The handler is invoked by name. The dialog it opens is found among the open
                // forms and confirmed with the value 3, which lands in the frame's sixth byte.
                Ui.Click(f, "CallForm1_Click");
                using (FSingle_5685 dialog = Application.OpenForms.OfType<FSingle_5685>().Single())
                {
                    dialog.Controls.OfType<MetroTextBox>().Single().Text = "3";
                    dialog.Controls.OfType<MetroButton>().Single(b => b.Text == "確定").PerformClick();
                }
                Assert.Equal("A6-00-00-57-02-03-00-01-00-FE", f.tbx);
                // The frame goes into the tbx field, not the TX box, so TXTID keeps its startup
                // count of 10.
                Assert.Equal("10", Text(f, "TXTID"));
            }
        }

        [Fact]
        public void HoldTimeStepsInHalfSeconds()
        {
            using (var f = Open())
            {
                var bar = Ui.Get<TrackBar>(f, "metroTrackBar1");
                // Setting Value doesn't raise Scroll, so the handler is called directly. Each step
                // is half a second: 41 × 0.5 = 20.5 s.
                bar.Value = 41;
                Ui.Call(f, "metroTrackBar1_Scroll", bar, EventArgs.Empty);
                Assert.Equal("20.5s", Text(f, "metroLabel15"));
                Assert.True(Ui.Get<CheckBox>(f, "checkBox4").Checked);
                // button6 adds one step (42 → 21 s). Unchecking checkBox4 resets the bar to 0.
                Click(f, "button6");
                Assert.Equal(42, bar.Value);
                Assert.Equal("21s", Text(f, "metroLabel15"));
                Ui.Get<CheckBox>(f, "checkBox4").Checked = false;
                Assert.Equal(0, bar.Value);
                Assert.Equal("0s", Text(f, "metroLabel15"));
            }
        }

        [Fact]
        public void AboutShowsTheReadme()
        {
            using (var f = Open())
            {
                Click(f, "metroTile44");
                // Single also checks that exactly one readme window opened.
                Form about = Application.OpenForms.OfType<ReadmeForm>().Single();
                about.Close();
            }
        }

        [Fact]
        public void ProtocolToolOffersToInstallAMissingModule()
        {
            // Makes sure this Uninstall key exists under the current user before the tool looks
            // for the module.
            Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall").Close();
            using (var f = Open())
            using (var d = new Ui.Dialogs(null, DialogResult.No))
            {
                Ui.Get<ComboBox>(f, "comboModel").SelectedIndex = 1;
                Click(f, "metroTile45");
                Assert.Equal(new[] { "該模組未安裝，是否安裝該組?" }, d.Texts);
                // The missing module is named in label1 after the install offer is declined.
                Assert.EndsWith(" DO-5685 未安裝", Text(f, "label1"));
            }
        }

        [Fact]
        public void UpdateKeepsTheServersTitleAndOffersTheNewerVersion()
        {
            using (var server = new UpdateServer(highversion: "2", title: "Keypad Editor 2"))
            using (var f = Open())
            using (var d = new Ui.Dialogs(null, DialogResult.No))
            {
                // The last step opens the vendor's page, which the desktop opener can't do here.
                Assert.Throws<System.ComponentModel.Win32Exception>(() => Click(f, "button8"));
                // The request carries the running version, 1, and the name KP21.
                Assert.Equal(new[] { "GET /update.aspx?version=1&name=KP21" }, server.Requests);
                Assert.Equal(new[] { "已有新版軟體是否要更新?" }, d.Texts);
                Assert.Equal("Keypad Editor 2", f.Text);
                string dad = Ui.Get<string>(f, "DADFileName");
                // The file named by DADFileName gets one comma line whose field 3 holds the
                // description. It is deleted afterwards so later runs start clean.
                Assert.Equal("Keypad panel editor.", File.ReadAllLines(dad).Single().Split(',')[3]);
                File.Delete(dad);

                // With the server stopped, whatever the click throws is recorded, and the last box
                // text must be the network-check message.
                server.Stop();
                Record.Exception(() => Click(f, "button8"));
                Assert.Equal("請檢查網路連線", d.Texts.Last());
            }
        }

        [Fact]
        public void VersionCheckComparesWithTheServersVersion()
        {
            using (var server = new UpdateServer(highversion: "2"))
            using (var f = Open())
            using (var d = new Ui.Dialogs(null, DialogResult.No))
            {
                // The version check requests /service.php. Server version 2 is newer than the
                // running 1, so the update offer appears. Server version 1 gives the up-to-date
                // message instead.
                Click(f, "metroButton5");
                Assert.Equal(new[] { "GET /service.php" }, server.Requests);
                Assert.Equal(new[] { "已有新版軟體是否要更新?" }, d.Texts);
            }
            using (new UpdateServer(highversion: "1"))
            using (var f = Open())
            using (var d = new Ui.Dialogs())
            {
                Click(f, "metroButton5");
                Assert.Equal(new[] { "已是最新版本" }, d.Texts);
            }
        }
    }
}
