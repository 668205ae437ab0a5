/*
 * Drives NMainForm_9821 through its handlers: selecting keys and storing them into the grid, the
 * Tx and Rx input checks, opening and saving template files, copy and clear, the model layouts,
 * hold time, loading every key row into a panel over a serial port, the update check against a
 * local server, and the search for a protocol tool among the current user's uninstall entries. Dat
 * builds input files from Template.DAT, Panel sits on the other end of a port, and Ui.Dialogs
 * answers and records the message boxes a handler shows.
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
    /// The 8821/9821 keypad editor (NMainForm_9821), opened as Program opens it, driven through its own handlers.
    /// </summary>
    public class NMainForm9821Tests
    {
        static string Cell(Form f, int row, int cell)
        {
            return (string)Ui.Get<DataGridView>(f, "dataGridView1").Rows[row].Cells[cell].Value;
        }

        static void SetCell(Form f, int row, int cell, string value)
        {
            Ui.Get<DataGridView>(f, "dataGridView1").Rows[row].Cells[cell].Value = value;
        }

        /// <summary>
        /// Cells from and to, both included, of one row; 7 to 122 is 116 cells.
        /// </summary>
        static string[] Cells(Form f, int row, int from, int to)
        {
            return Enumerable.Range(from, to - from + 1).Select(c => Cell(f, row, c)).ToArray();
        }

        static string Tx(Form f) { return Ui.Get<MetroTextBox>(f, "metroTextBox1").Text; }

        /// <summary>A template file whose given cells ("row,cell" → value) differ from Template.DAT.</summary>
        static string Dat(string name, params string[] changes)
        {
            string[][] rows = File.ReadAllLines("Template.DAT").Select(l => l.Split(',')).ToArray();
            // changes come in pairs: a "row,cell" position, then the value for it.
            for (int i = 0; i < changes.Length; i += 2)
            {
                int[] at = changes[i].Split(',').Select(int.Parse).ToArray();
                rows[at[0]][at[1]] = changes[i + 1];
            }
            string path = Path.GetFullPath(name);
            File.WriteAllLines(path, rows.Select(r => string.Join(",", r)));
            return path;
        }

        /// <summary>
        /// The open handler runs inside a dialog helper given the path and any answers to its
        /// questions.
        /// </summary>
        static void OpenFile(Form f, string path, params DialogResult[] answers)
        {
            using (new Ui.Dialogs(path, answers))
                Ui.Click(f, "OpenToolStripMenuItem_Click");
        }

        [Fact]
        public void ProgramOpensTheEditorByItsName()
        {
            // Runs Main as the program does, on its own STA thread with the editor's name as
            // argument, and polls up to 30 s for the window.
            Thread main = new Thread(() => typeof(NMainForm_9821).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "NMainForm_9821" } }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = null;
            for (int i = 0; i < 300 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is NMainForm_9821 && x.Visible);
            }
            Assert.NotNull(form);
            Assert.Equal("中斷", Ui.Get<ComboBox>(form, "SelComPort").Items[0]);
            // The form lives on Main's thread, so it is closed there; Main must then return within
            // 10 s.
            form.Invoke(new MethodInvoker(form.Close));
            Assert.True(main.Join(10000));
        }

        /// <summary>
        /// Two ten-byte answers: the load accepts the panel given C9821 and refuses the one given
        /// P112 with 版本錯誤.
        /// </summary>
        const string C9821 = "57-44-48-20-43-2D-39-38-32-31";
        const string P112 = "57-44-48-20-43-2D-50-31-31-32";
        /// <summary>
        /// The first box of every load; its trailing spaces are part of the text.
        /// </summary>
        const string Confirm = "請確認硬體後確定             ";

        // The editor with the panel's port chosen after 重整; the panel answers READ with 20 bytes, as the form reads.
        static NMainForm_9821 FormOnPort(Panel panel)
        {
            // The port list is refreshed first, since a port opened after the form was built is
            // not in the list until then.
            var f = new NMainForm_9821();
            Ui.Click(f, "metroTile43_Click");
            Ui.Get<ComboBox>(f, "SelComPort").SelectedItem = panel.PortName;
            return f;
        }

        // 載入, answering Yes, each box 4 s after it shows (longer than the window's 3.2 s wait); returns once the
        // given message has shown and every box and the loading window have gone.
        static string[] Load(NMainForm_9821 f, string last)
        {
            using (var d = new Ui.Dialogs(4000, null, DialogResult.Yes))
            {
                Ui.Click(f, "metroButton3_Click");
                // Polls every 100 ms, at most 100 times (10 s), until the last message has been
                // recorded and no MessageBoxForm remains open; the loading window must be gone by
                // then.
                for (int i = 0; i < 100 && !(d.Texts.Contains(last) && Application.OpenForms.OfType<Form>().All(x => x.GetType().Name != "MessageBoxForm")); i++)
                    Thread.Sleep(100);
                Assert.Empty(Application.OpenForms.OfType<Progform>());
                return d.Texts;
            }
        }

        [Fact]
        public void RefreshListsThePanelsPort()
        {
            using (var f = new NMainForm_9821())
            using (var panel = new Panel(C9821, 20))
            {
                var ports = Ui.Get<ComboBox>(f, "SelComPort");
                // The panel's port, opened after the form, is missing until 重整 (metroTile43)
                // refreshes the list.
                Assert.DoesNotContain(panel.PortName, ports.Items.Cast<object>());
                Ui.Click(f, "metroTile43_Click");
                Assert.Equal("中斷", ports.Items[0]);
                Assert.Contains(panel.PortName, ports.Items.Cast<object>());
            }
        }

        [Fact]
        public void ChoosingAPortEnablesLoad()
        {
            using (var panel = new Panel(C9821, 20))
            using (var f = new NMainForm_9821())
            {
                // Load stays disabled until a port is chosen.
                Assert.False(Ui.Get<MetroButton>(f, "metroButton3").Enabled);
                Ui.Get<ComboBox>(f, "SelComPort").SelectedItem = panel.PortName;
                Assert.True(Ui.Get<MetroButton>(f, "metroButton3").Enabled);
            }
        }

        [Fact]
        public void EachLoadWritesEveryKeyRowIntoThePanel()
        {
            using (var panel = new Panel(C9821, 20))
            using (var f = FormOnPort(panel))
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
                // Each key row gets its own value in cell 13, so each block can be matched to its
                // row.
                for (int r = 1; r < 64; r++)
                    grid.Rows[r].Cells[13].Value = r.ToString("X2");
                // A second load on the same form must run the whole way again.
                for (int load = 0; load < 2; load++)
                {
                    Assert.Equal(new[] { Confirm, "載入完成" }, Load(f, "載入完成"));
                    Assert.Equal("載入完成", Ui.Get<Label>(f, "label1").Text);
                    // The panel keeps every block it received, so the second load's blocks start
                    // after the first 63.
                    var blocks = panel.Blocks.Skip(63 * load).ToList();
                    Assert.Equal(63, blocks.Count);
                    for (int r = 1; r < 64; r++)
                        Assert.Equal(Enumerable.Range(0, 115).Select(c => Convert.ToByte(Cell(f, r, c), 16)).Concat(new byte[] { 0xFF }),
                            blocks[r - 1]);
                }
            }
        }

        [Fact]
        public void PanelOfAnotherModelIsRefusedAndTheNextLoadStillSucceeds()
        {
            using (var other = new Panel(P112, 20))
            using (var panel = new Panel(C9821, 20))
            using (var f = FormOnPort(other))
            {
                // The P112 answer gets 版本錯誤, the load fails and nothing is sent to that panel;
                // after switching the port, the next load on the same form succeeds.
                Assert.Equal(new[] { Confirm, "版本錯誤", "載入失敗" }, Load(f, "載入失敗"));
                Assert.Equal("載入失敗", Ui.Get<Label>(f, "label1").Text);
                Assert.Empty(other.Blocks);
                Ui.Get<ComboBox>(f, "SelComPort").SelectedItem = panel.PortName;
                Assert.Equal(new[] { Confirm, "載入完成" }, Load(f, "載入完成"));
            }
        }

        [Fact]
        public void KeyRowThatIsNotHexStopsTheLoad()
        {
            using (var panel = new Panel(C9821, 20))
            using (var f = FormOnPort(panel))
            {
                // ZZ in key 5's row can't be read as hex: rows 1 to 4 have been sent, 4 blocks,
                // when the load stops with 載入失敗.
                SetCell(f, 5, 13, "ZZ");
                Assert.Equal(new[] { Confirm, "載入失敗" }, Load(f, "載入失敗"));
                Assert.Equal("載入失敗", Ui.Get<Label>(f, "label1").Text);
                Assert.Equal(4, panel.Blocks.Count);
            }
        }

        [Fact]
        public void StartShowsKey1AndLeavingItKeepsItsCode()
        {
            using (var f = new NMainForm_9821())
            {
                // Key 1 is selected at start, and the Tx box shows its frame without the count.
                Assert.Equal("A6-00-00-57-02-00-00-01-00-FE", Tx(f));
                Ui.Click(f, "metroTile2_Click");
                // Leaving key 1 stores it: its ten bytes give 0A in cell 12, then the frame from
                // cell 13.
                Assert.Equal(new[] { "0A", "A6", "00" }, Cells(f, 1, 12, 14));
            }
        }

        [Fact]
        public void SelectingAKeyShowsItsRow()
        {
            using (var f = new NMainForm_9821())
            {
                // Row 3's count is 03 and its three bytes make 11-22-33 in the Tx box; the name in
                // 119 is shown as stored.
                SetCell(f, 3, 12, "03"); SetCell(f, 3, 13, "11"); SetCell(f, 3, 14, "22"); SetCell(f, 3, 15, "33");
                SetCell(f, 3, 116, "3"); SetCell(f, 3, 119, "Lamp");
                Ui.Click(f, "metroTile3_Click");
                Assert.Equal("11-22-33", Tx(f));
                Assert.Equal("Lamp", Ui.Get<TextBox>(f, "metroTextBox5").Text);
                Assert.Equal(3, Ui.Get<int>(f, "SelectTile"));
                Assert.Equal(MetroFramework.MetroColorStyle.Green, Ui.Get<MetroTile>(f, "metroTile3").Style);
            }
        }

        [Fact]
        public void StoreWritesTheKeyIntoItsRow()
        {
            using (var f = new NMainForm_9821())
            {
                Ui.Click(f, "metroTile2_Click");
                Ui.Get<MetroTextBox>(f, "metroTextBox1").Text = "01-02-0A";
                Ui.Get<MetroTextBox>(f, "metroTextBox7").Text = "4F";
                Ui.Get<TextBox>(f, "metroTextBox5").Text = "Door";
                Ui.Get<ComboBox>(f, "cmbrelay").SelectedItem = "2 ON";
                Ui.Click(f, "metroButton1_Click");
                // 01-02-0A is 3 bytes, so 03 comes first and the bytes follow in 12-15; the one Rx
                // byte gives 01, 4F in 60-61; 116 and 117 hold the counts in decimal, and the name
                // keeps its case, unlike on the 8821 form.
                Assert.Equal(new[] { "03", "01", "02", "0A" }, Cells(f, 2, 12, 15));
                Assert.Equal(new[] { "01", "4F" }, Cells(f, 2, 60, 61));
                Assert.Equal(new[] { "3", "1", "0", "Door" }, Cells(f, 2, 116, 119));
                Assert.Equal("2-Door", Ui.Get<MetroTile>(f, "metroTile2").Text);
                // The relay choice 2 ON reaches cell 8 as 03 once key 2 is left.
                Ui.Click(f, "metroTile3_Click");
                Assert.Equal("03", Cell(f, 2, 8));
            }
        }

        [Fact]
        public void StoreRejectsBadInputAndTheFixGoesToTheSameKey()
        {
            using (var f = new NMainForm_9821())
            {
                Ui.Click(f, "metroTile2_Click");
                // Row 3 is kept to show later that the rejected input never reached key 3.
                string[] row3 = Cells(f, 3, 7, 122);
                Ui.Get<MetroTextBox>(f, "metroTextBox1").Text = "ABC";
                using (var d = new Ui.Dialogs())
                {
                    // Leaving key 2 with ABC (no dashes) shows 輸入字串格式錯誤 and key 2 stays selected,
                    // so the next store goes to row 2.
                    Ui.Click(f, "metroTile3_Click");
                    Assert.Equal(new[] { "輸入字串格式錯誤" }, d.Texts);
                }
                Ui.Get<MetroTextBox>(f, "metroTextBox1").Text = "AB-CD";
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal(new[] { "02", "AB", "CD" }, Cells(f, 2, 12, 14));
                Assert.Equal(row3, Cells(f, 3, 7, 122));

                // Sixteen Rx bytes exceed the limit of 15.
                Ui.Get<MetroTextBox>(f, "metroTextBox7").Text = string.Join("-", Enumerable.Repeat("01", 16));
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal("輸入字串最大為15 BYTES", Ui.Get<Label>(f, "label1").Text);
            }
        }

        [Fact]
        public void SaveAsWritesTheGridToTheChosenFile()
        {
            string path = Path.GetFullPath("saved9821.DAT");
            File.Delete(path);
            using (var f = new NMainForm_9821())
            {
                Ui.Click(f, "metroTile4_Click");
                Ui.Get<TextBox>(f, "metroTextBox5").Text = "Fan";
                using (new Ui.Dialogs(path))
                    Ui.Click(f, "OtherToolStripMenuItem_Click");
                Assert.Equal("存檔完成", Ui.Get<Label>(f, "label1").Text);
                Assert.Equal(path, Ui.Get<Label>(f, "lblname").Text);
                string[] lines = File.ReadAllLines(path);
                Assert.Equal(Ui.Get<DataGridView>(f, "dataGridView1").Rows.Count - 1, lines.Length);
                Assert.Equal(string.Join(",", Cells(f, 4, 0, 122)), lines[4]);
                Assert.Equal("Fan", lines[4].Split(',')[119]);
            }
        }

        [Fact]
        public void OpenLoadsTheFileAndItsModel()
        {
            // Setting key 1's cell 115 to 88 makes the open pick model 8821 and its 2X4 layout
            // (tile 7 at 81,131); B1 in cell 13 is the first Tx byte shown, since the open selects
            // key 1.
            string path = Dat("open9821.DAT", "1,115", "88", "4,119", "Fan", "1,13", "B1");
            using (var f = new NMainForm_9821())
            {
                OpenFile(f, path);
                Assert.Equal(path, Ui.Get<Label>(f, "lblname").Text);
                Assert.Equal("4-Fan", Ui.Get<MetroTile>(f, "metroTile4").Text);
                Assert.Equal("B1-00-00-57-02-00-00-01-00-FE", Tx(f));
                Assert.Equal("8821", Ui.Get<MetroComboBox>(f, "metroComboBox1").SelectedItem);
                Assert.Equal(new Point(81, 131), Ui.Get<MetroTile>(f, "metroTile7").Location);
            }
        }

        [Fact]
        public void AfterOpenTheNextKeyChangeStoresKey1NotTheKeyBefore()
        {
            string path = Dat("open9821b.DAT", "1,13", "B1");
            using (var f = new NMainForm_9821())
            {
                // Key 5 is selected before the open; afterwards, leaving the selection must store
                // to key 1, so row 5 keeps A6 and row 1 keeps the B1 from the file.
                Ui.Click(f, "metroTile5_Click");
                OpenFile(f, path);
                Ui.Click(f, "metroTile3_Click");
                Assert.Equal("A6", Cell(f, 5, 13));
                Assert.Equal("B1", Cell(f, 1, 13));
            }
        }

        [Fact]
        public void OpeningAgainOffersSaveAsFirst()
        {
            string path = Dat("open9821c.DAT");
            string other = Path.GetFullPath("other9821.DAT");
            File.Delete(other);
            using (var f = new NMainForm_9821())
            {
                OpenFile(f, path);
                // The second open asks whether to save a copy; Yes writes the grid to other, with
                // as many lines as the opened file.
                using (var d = new Ui.Dialogs(other, DialogResult.Yes))
                {
                    Ui.Click(f, "OpenToolStripMenuItem_Click");
                    Assert.Equal(new[] { "是否另存新檔?" }, d.Texts);
                }
                Assert.True(File.Exists(other));
                Assert.Equal(File.ReadAllLines(path).Length, File.ReadAllLines(other).Length);
            }
        }

        [Fact]
        public void CopyCopiesAnotherKeyOntoTheSelectedOne()
        {
            using (var f = new NMainForm_9821())
            {
                SetCell(f, 2, 13, "C2"); SetCell(f, 2, 119, "Door");
                Ui.Click(f, "metroTile5_Click");
                // cmbcopy index 2 names key 2 as the source: row 2's cells 7-122 are copied onto
                // the selected key 5, and the Tx box starts with C2.
                Ui.Get<ComboBox>(f, "cmbcopy").SelectedIndex = 2;
                Ui.Click(f, "metroTile70_Click");
                Assert.Equal(Cells(f, 2, 7, 122), Cells(f, 5, 7, 122));
                Assert.Equal("已複製2的資料", Ui.Get<Label>(f, "label1").Text);
                Assert.StartsWith("C2-", Tx(f));

                // With no index chosen and text that is not a number, the copy refuses with
                // 請輸入1~42數字.
                Ui.Get<ComboBox>(f, "cmbcopy").SelectedIndex = -1;
                Ui.Get<ComboBox>(f, "cmbcopy").Text = "x";
                using (var d = new Ui.Dialogs())
                {
                    Ui.Click(f, "metroTile70_Click");
                    Assert.Equal(new[] { "請輸入1~42數字" }, d.Texts);
                }
            }
        }

        [Fact]
        public void ClearResetsTheKeyFromRow63()
        {
            using (var f = new NMainForm_9821())
            {
                SetCell(f, 5, 13, "C2"); SetCell(f, 5, 119, "Door");
                Ui.Click(f, "metroTile5_Click");
                using (var d = new Ui.Dialogs(null, DialogResult.Yes))
                {
                    Ui.Click(f, "metroButton8_Click");
                    Assert.Equal(new[] { "確定清除?" }, d.Texts);
                }
                // Yes copies row 63's cells 7-122 over key 5 and resets its tile to the number.
                Assert.Equal(Cells(f, 63, 7, 122), Cells(f, 5, 7, 122));
                Assert.Equal("已清除5的資料", Ui.Get<Label>(f, "label1").Text);
                Assert.Equal("5", Ui.Get<MetroTile>(f, "metroTile5").Text);
            }
        }

        [Fact]
        public void ModelButtonSwitchesLayout()
        {
            using (var f = new NMainForm_9821())
            {
                var model = Ui.Get<MetroComboBox>(f, "metroComboBox1");
                var layout = Ui.Get<MetroComboBox>(f, "metroComboBox2");
                // The layout is applied on btnmodel: model 0 gives a single 2X4 entry with tile 7
                // at (81,131) and tile 69 disabled; model 1 gives a single 3X3 entry with tile 7
                // at (158,74) and tile 69 enabled.
                model.SelectedIndex = 0;
                Ui.Click(f, "btnmodel_Click");
                Assert.Equal(new object[] { "2X4" }, layout.Items.Cast<object>());
                Assert.Equal(new Point(81, 131), Ui.Get<MetroTile>(f, "metroTile7").Location);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile69").Enabled);
                model.SelectedIndex = 1;
                Ui.Click(f, "btnmodel_Click");
                Assert.Equal(new object[] { "3X3" }, layout.Items.Cast<object>());
                Assert.Equal(new Point(158, 74), Ui.Get<MetroTile>(f, "metroTile7").Location);
                Assert.True(Ui.Get<MetroTile>(f, "metroTile69").Enabled);
            }
        }

        [Fact]
        public void HoldTimeStepsHalfSecondsAndIsStored()
        {
            using (var f = new NMainForm_9821())
            {
                Ui.Click(f, "metroTile3_Click");
                // Three steps up and one down leave 2 half-seconds, shown as 1.0 s in the
                // culture's format and stored as 02 in cell 96 and 2 in cell 120.
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button6_Click");
                Ui.Click(f, "button5_Click");
                Assert.Equal((1.0).ToString() + "s", Ui.Get<Label>(f, "metroLabel15").Text);
                Ui.Click(f, "metroButton1_Click");
                Assert.Equal("02", Cell(f, 3, 96));
                Assert.Equal("2", Cell(f, 3, 120));
            }
        }

        [Fact]
        public void TxAndRxBoxesCheckWhatIsTyped()
        {
            using (var f = new NMainForm_9821())
            {
                var tx = Ui.Get<MetroTextBox>(f, "metroTextBox1");
                var rx = Ui.Get<MetroTextBox>(f, "metroTextBox7");
                var message = Ui.Get<MetroLabel>(f, "newlblone");
                // Seven characters without dashes are refused, and Rx is locked until Tx is valid;
                // 01-02-03 clears the message and TXTID counts 3 bytes.
                tx.Text = "0102030";
                Assert.Equal("輸入字串格式錯誤", message.Text);
                Assert.False(rx.Enabled);
                tx.Text = "01-02-03";
                Assert.Equal("", message.Text);
                Assert.Equal("3", Ui.Get<MetroTextBox>(f, "TXTID").Text);
                Assert.True(rx.Enabled);
                // G is not a hex digit, so Rx shows its own error and Tx is locked in turn.
                rx.Text = "4G";
                Assert.Equal("RX輸入錯誤字元", message.Text);
                Assert.False(tx.Enabled);
            }
        }

        // Runs Update and gives back the .DAD row it wrote (the file is removed). Its last step hands a web page to
        // the desktop, which Mono can't do: how the click ends is ignored.
        static string[] Update(NMainForm_9821 f)
        {
            // The .DAD path comes from the form's DADFileName; the file holds a single row and is
            // deleted once read.
            Record.Exception(() => Ui.Click(f, "button8_Click"));
            string dad = Ui.Get<string>(f, "DADFileName");
            string[] row = File.ReadAllLines(dad).Single().Split(',');
            File.Delete(dad);
            return row;
        }

        [Fact]
        public void UpdateKeepsTheServersTitleAndOffersTheNewerVersion()
        {
            using (var server = new UpdateServer(highversion: "2", title: "Keypad Editor 2"))
            using (var f = new NMainForm_9821())
            using (var d = new Ui.Dialogs(null, DialogResult.No))
            {
                string[] row = Update(f);
                // One GET carries the form's version, 1; the row starts with KP and that version,
                // its third field turns back into the server's title through the form's decrypt,
                // and that title becomes the window title; version 2 on the server brings the
                // update question, answered No.
                Assert.Equal(new[] { "GET /update.aspx?version=1" }, server.Requests);
                Assert.Equal(new[] { "KP", "1" }, row.Take(2));
                Assert.Equal("Keypad Editor 2", f.decrypt(row[2], ""));
                Assert.Equal("Keypad Editor 2", f.Text);
                Assert.Equal(new[] { "已有新版軟體是否要更新?" }, d.Texts);
            }
        }

        [Fact]
        public void UpdateAtTheNewestVersionOrWithoutServerSaysSo()
        {
            // Server version 1 equals the form's, so the check says it is current; with the server
            // stopped, the same click asks for the network to be checked.
            using (var server = new UpdateServer(highversion: "1"))
            using (var f = new NMainForm_9821())
            {
                using (var d = new Ui.Dialogs())
                {
                    Update(f);
                    Assert.Equal(new[] { "已是最新版本" }, d.Texts);
                }
                server.Stop();
                using (var d = new Ui.Dialogs())
                {
                    Record.Exception(() => Ui.Click(f, "button8_Click"));
                    Assert.Equal(new[] { "請檢查網路連線" }, d.Texts);
                }
            }
        }

        [Fact]
        public void AboutShowsTheReadmeTheUpdateBrought()
        {
            using (new UpdateServer(readme: "First line.", readme2: "Second line."))
            using (var f = new NMainForm_9821())
            using (new Ui.Dialogs())
            {
                // The update fetches both readme texts; the About button then shows them in
                // ReadmeForm's text box.
                Record.Exception(() => Ui.Click(f, "button8_Click"));
                Ui.Click(f, "button7_Click");
                File.Delete(Ui.Get<string>(f, "DADFileName"));
                using (Form about = Application.OpenForms.OfType<ReadmeForm>().Single())
                {
                    string text = about.Controls.OfType<TextBox>().Single().Text;
                    Assert.Contains("First line.", text);
                    Assert.Contains("Second line.", text);
                }
            }
        }

        [Fact]
        public void ProtocolToolNotInstalledOffersItsInstall()
        {
            const string uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
            // An HKCU uninstall entry named Tool9821 with another DisplayName, so the search finds
            // entries but not the tool; finally removes it whatever the outcome.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(uninstall + @"\Tool9821"))
                key.SetValue("DisplayName", "Other Tool");
            try
            {
                using (var f = new NMainForm_9821())
                {
                    // Model 1's tool is DO-5685: not found, the form asks to install it (answered
                    // No), writes the name as missing in label1 and lists the display names it
                    // read, Other Tool among them.
                    Ui.Get<ComboBox>(f, "comboModel").SelectedIndex = 1;
                    using (var d = new Ui.Dialogs(null, DialogResult.No))
                    {
                        Ui.Click(f, "metroTile45_Click");
                        Assert.Equal(new[] { "該模組未安裝，是否安裝該組?" }, d.Texts);
                    }
                    Assert.EndsWith(" DO-5685 未安裝", Ui.Get<Label>(f, "label1").Text);
                    Assert.Contains("Other Tool", Ui.Get<ListBox>(f, "listBox1").Items.Cast<object>());
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(uninstall + @"\Tool9821");
            }
        }

        [Fact]
        public void ProtocolToolInstalledIsFoundInTheUninstallEntries()
        {
            const string uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(uninstall + @"\Tool9821"))
                key.SetValue("DisplayName", "Other Tool");
            try
            {
                using (var f = new NMainForm_9821())
                using (var d = new Ui.Dialogs(null, DialogResult.No))
                {
                    // Model 3's tool is EZ-L824; the first click reports it missing, which gives
                    // the full name the search looks for.
                    Ui.Get<ComboBox>(f, "comboModel").SelectedIndex = 3;
                    Label label = Ui.Get<Label>(f, "label1");
                    // The tool's name is the one the job reports missing.
                    Ui.Click(f, "metroTile45_Click");
                    string name = label.Text.Replace(" 未安裝", "");
                    Assert.EndsWith(" EZ-L824", name);
                    // Renaming the entry's DisplayName to that name makes the second click find
                    // the tool: label1 stays empty and no second install question comes.
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(uninstall + @"\Tool9821"))
                        key.SetValue("DisplayName", name);
                    label.Text = "";
                    // Found: the tool is started (a file handed to the desktop, which Mono can't do).
                    Record.Exception(() => Ui.Click(f, "metroTile45_Click"));
                    Assert.Equal("", label.Text);
                    Assert.Equal(new[] { "該模組未安裝，是否安裝該組?" }, d.Texts);
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(uninstall + @"\Tool9821");
            }
        }
    }
}
