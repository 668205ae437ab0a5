/*
 * Drives the NMainForm_New editor from outside. Each fact builds a new form, or once runs the
 * program's entry point on its own thread. It then sets controls through the Ui helpers and raises
 * clicks through OnClick. Finally it reads back the dataGridView1 cells, labels, tiles and the
 * message-box texts that a Ui.Dialogs scope records. The grid is the state most assertions check:
 * row n holds key n, and row 63 is the blank row that Clear copies. Port tests create a Panel
 * before the form picks its port, and update tests start an UpdateServer before clicking button8.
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
    /// The NMainForm_New editor's jobs, each from a fresh form as Program opens it, through the controls' own events.
    /// </summary>
    public class NMainFormNewTests
    {
        /// <summary>
        /// Reads a member of the form by name as T, so private controls can be reached without
        /// changing the form.
        /// </summary>
        static T Get<T>(object form, string field) => Ui.Get<T>(form, field);

        /// <summary>Raises the control's Click event, so the wiring is tested along with the handler.</summary>
        static void Click(object form, string control) => Ui.Call(Ui.Get<object>(form, control), "OnClick", EventArgs.Empty);

        /// <summary>
        /// The cast throws if a cell holds a non-string value; an empty cell gives null.
        /// </summary>
        static string Cell(NMainForm_New form, int row, int col) =>
            (string)Get<DataGridView>(form, "dataGridView1").Rows[row].Cells[col].Value;

        /// <summary>
        /// Both ends are inclusive, so from 12 to 14 yields the three cells 12, 13 and 14.
        /// </summary>
        static string[] Cells(NMainForm_New form, int row, int from, int to) =>
            Enumerable.Range(from, to - from + 1).Select(c => Cell(form, row, c)).ToArray();

        [Fact]
        public void ProgramOpensTheEditorWithKeyOneShown()
        {
            // WinForms needs an STA thread, and the entry point blocks in its message loop, so it
            // runs apart from the test thread with the argument that names this editor.
            Thread main = new Thread(() => typeof(NMainForm_New).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "NMainForm_New" } }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = null;
            // Polls for up to 30 s (300 tries of 100 ms) until a visible NMainForm_New shows up in
            // Application.OpenForms.
            for (int i = 0; i < 300 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is NMainForm_New && f.Visible);
            }
            Assert.NotNull(form);
            string tx = null;
            // The form belongs to the other thread, so its text is read through Invoke. The
            // expected value is the ten-byte default TX code.
            form.Invoke(new MethodInvoker(() => tx = Get<MetroTextBox>(form, "metroTextBox1").Text));
            Assert.Equal("A6-00-00-57-02-00-00-01-00-FE", tx);
            // Closing the form ends the message loop, which lets the entry-point thread finish
            // within the 10 s join.
            form.Invoke(new MethodInvoker(form.Close));
            Assert.True(main.Join(10000));
        }

        [Fact]
        public void EveryKeyTileSelectsItsKey()
        {
            using (var form = new NMainForm_New())
            {
                // Gives rows 1 to 42 distinct names in column 119, so each tile click can be
                // checked by the name it copies into metroTextBox5.
                for (int n = 1; n <= 42; n++)
                    Get<DataGridView>(form, "dataGridView1").Rows[n].Cells[119].Value = "L" + n;
                Get<TextBox>(form, "metroTextBox5").Text = "L1";
                // Tiles 61 to 69 select keys 1 to 9, and 60 is subtracted for them: metroTile65
                // must show key 5 and name "L5".
                foreach (int tile in Enumerable.Range(1, 42).Concat(Enumerable.Range(61, 9)))
                {
                    int key = tile > 60 ? tile - 60 : tile;
                    Click(form, "metroTile" + tile);
                    Assert.Equal(key.ToString(), Get<Label>(form, "EditNum").Text);
                    Assert.Equal("L" + key, Get<TextBox>(form, "metroTextBox5").Text);
                }
            }
        }

        [Fact]
        public void StoreWritesTheEditedKeyIntoItsRow()
        {
            using (var form = new NMainForm_New())
            {
                // Selecting key 3 after the store is what makes the checks read row 2 once key 2
                // is no longer shown.
                Click(form, "metroTile2");
                Get<MetroTextBox>(form, "metroTextBox1").Text = "0A-B1";
                Get<TextBox>(form, "metroTextBox5").Text = "Light";
                Get<ComboBox>(form, "cmbrelay").SelectedItem = "1 ON";
                Click(form, "metroButton1");
                Click(form, "metroTile3");
                // Column 8 holds the relay code, here "01" for "1 ON". Column 12 holds the TX byte
                // count in hex, followed by the bytes. Column 116 holds the same count in decimal,
                // and column 119 holds the name.
                Assert.Equal(new[] { "01" }, Cells(form, 2, 8, 8));
                Assert.Equal(new[] { "02", "0A", "B1" }, Cells(form, 2, 12, 14));
                Assert.Equal(new[] { "2", "10", "0", "Light" }, Cells(form, 2, 116, 119));
                // A tile with a stored name shows "key-name".
                Assert.Equal("2-Light", Get<MetroTile>(form, "metroTile2").Text);
            }
        }

        [Fact]
        public void StoreRefusesMalformedCodes()
        {
            using (var form = new NMainForm_New())
            using (var d = new Ui.Dialogs())
            {
                // Sixteen RX bytes is one more than the 15 allowed. The store stops with a label
                // message, and row 1 keeps its old column 117.
                Get<MetroTextBox>(form, "metroTextBox7").Text = string.Join("-", Enumerable.Repeat("0A", 16));
                Click(form, "metroButton1");
                Assert.Equal("輸入字串最大為15 BYTES", Get<Label>(form, "label1").Text);
                Assert.Equal("10", Cell(form, 1, 117));

                // Bytes must be separated by hyphens. Column 116 stays "10", the decimal count of
                // the ten default bytes.
                Get<MetroTextBox>(form, "metroTextBox1").Text = "0AB1C";
                Click(form, "metroButton1");
                Assert.Equal(new[] { "輸入字串格式錯誤" }, d.Texts);
                Assert.Equal("10", Cell(form, 1, 116));
            }
        }

        [Fact]
        public void MalformedTxKeepsItsKeySelectedUntilMended()
        {
            using (var form = new NMainForm_New())
            using (var d = new Ui.Dialogs())
            {
                // With a malformed TX code, clicking another tile shows the format error and does
                // not move the selection off key 1.
                Get<MetroTextBox>(form, "metroTextBox1").Text = "0AB1C";
                Click(form, "metroTile2");
                Assert.Equal(new[] { "輸入字串格式錯誤" }, d.Texts);
                // Once the code is mended, switching to key 3 stores the pending edit into key 1.
                // Row 2 keeps its default bytes, starting with count "0A" (10).
                Get<MetroTextBox>(form, "metroTextBox1").Text = "0A-B1";
                Click(form, "metroTile3");
                Assert.Equal(new[] { "02", "0A", "B1" }, Cells(form, 1, 12, 14));
                Assert.Equal(new[] { "0A", "A6", "00" }, Cells(form, 2, 12, 14));
            }
        }

        [Fact]
        public void SaveAsWritesTheTableToTheChosenFile()
        {
            // Deleting the file first makes sure the checks below read what this save wrote.
            string file = Path.GetFullPath("new_saveas.DAT");
            File.Delete(file);
            using (var form = new NMainForm_New())
            {
                Get<MetroTextBox>(form, "metroTextBox1").Text = "0A-A6-00-00-57";
                Get<TextBox>(form, "metroTextBox5").Text = "Light";
                Get<ComboBox>(form, "cmbrelay").SelectedItem = "1 ON";
                using (new Ui.Dialogs(file))
                    Click(form, "另存新檔ToolStripMenuItem");
                Assert.Equal("存檔完成", Get<Label>(form, "label1").Text);
                Assert.Equal(file, Get<Label>(form, "lblname").Text);

                // A file cannot be created under /proc, so this save must fail. It must not report
                // success, and the file from the first save is left as it was.
                using (new Ui.Dialogs("/proc/new_saveas.DAT"))
                    Click(form, "另存新檔ToolStripMenuItem");
                Assert.NotEqual("存檔完成", Get<Label>(form, "label1").Text);
            }
            string[] lines = File.ReadAllLines(file);
            // Expects 65 lines, with 123 comma-separated columns in each row line. Row 1 carries
            // count "05" and the five TX bytes in columns 12 to 17, and the decimal count 5 in
            // column 116.
            Assert.Equal(65, lines.Length);
            string[] row1 = lines[1].Split(',');
            Assert.Equal(123, row1.Length);
            Assert.Equal(new[] { "58", "01" }, row1.Skip(7).Take(2));
            Assert.Equal(new[] { "05", "0A", "A6", "00", "00", "57" }, row1.Skip(12).Take(6));
            Assert.Equal(new[] { "98", "5", "10", "0", "Light" }, row1.Skip(115).Take(5));
        }

        [Fact]
        public void OpenLoadsTheFileAndShowsKeyOne()
        {
            string file = Path.GetFullPath("new_open.DAT");
            // Template.DAT from the working directory is the base. Only row 1 is changed, to a
            // two-byte code, relay "03", model code "88" and name "Door".
            string[] lines = File.ReadAllLines("Template.DAT");
            string[] row1 = lines[1].Split(',');
            row1[8] = "03";
            row1[12] = "02"; row1[13] = "C1"; row1[14] = "C2"; row1[116] = "2";
            row1[115] = "88";
            row1[119] = "Door";
            lines[1] = string.Join(",", row1);
            File.WriteAllLines(file, lines);
            using (var form = new NMainForm_New())
            {
                using (new Ui.Dialogs(file))
                    Click(form, "開啟舊檔ToolStripMenuItem");
                Assert.Equal(file, Get<Label>(form, "lblname").Text);
                Assert.Equal("C1-C2", Get<MetroTextBox>(form, "metroTextBox1").Text);
                // Relay code "03" in column 8 is shown as "2 ON", and model code "88" in column
                // 115 as model "8821".
                Assert.Equal("2 ON", Get<ComboBox>(form, "cmbrelay").SelectedItem);
                Assert.Equal("1-Door", Get<MetroTile>(form, "metroTile1").Text);
                Assert.Equal("8821", Get<MetroComboBox>(form, "metroComboBox1").SelectedItem);
            }
            // Opened while another key is selected: key 1 is shown, and a store goes to key 1.
            using (var form = new NMainForm_New())
            {
                // Key 5 is selected before the file is opened. Row 5 still holding "K" afterwards
                // shows that the store went to key 1, not key 5.
                Click(form, "metroTile5");
                using (new Ui.Dialogs(file))
                    Click(form, "開啟舊檔ToolStripMenuItem");
                Get<TextBox>(form, "metroTextBox5").Text = "Hall";
                Click(form, "metroButton1");
                Assert.Equal("Hall", Cell(form, 1, 119));
                Assert.Equal("K", Cell(form, 5, 119));
            }
        }

        [Fact]
        public void TypingChecksTheCodesLive()
        {
            using (var form = new NMainForm_New())
            {
                var tx = Get<MetroTextBox>(form, "metroTextBox1");
                var rx = Get<MetroTextBox>(form, "metroTextBox7");
                var rx2 = Get<MetroTextBox>(form, "metroTextBox8");
                var status = Get<MetroLabel>(form, "newlblone");
                // Validation runs on each text change. A non-hex character and a missing hyphen
                // give different messages in newlblone.
                tx.Text = "0A-G";
                Assert.Equal("TX輸入錯誤字元", status.Text);
                tx.Text = "0AB12";
                Assert.Equal("輸入字串格式錯誤", status.Text);
                // A one-character final group is still accepted, and TXTID shows the group count,
                // 3.
                tx.Text = "0A-B1-C";
                Assert.Equal("", status.Text);
                Assert.Equal("3", Get<MetroTextBox>(form, "TXTID").Text);
                rx.Text = "0A-X";
                Assert.Equal("RX輸入錯誤字元", status.Text);
                // RX is cleared first so its own error does not hide the RX2 message.
                rx.Text = "";
                rx2.Text = "0A-X";
                Assert.Equal("RX2輸入錯誤字元", status.Text);
            }
        }

        [Fact]
        public void CopyTakesAnotherKeysSettings()
        {
            using (var form = new NMainForm_New())
            using (var d = new Ui.Dialogs())
            {
                // Distinct values in key 2's row make it possible to tell the copied data in key 3
                // from key 3's own.
                Get<DataGridView>(form, "dataGridView1").Rows[2].Cells[119].Value = "Fan";
                Get<DataGridView>(form, "dataGridView1").Rows[2].Cells[13].Value = "B2";
                Click(form, "metroTile3");
                Get<ComboBox>(form, "cmbcopy").Text = "2";
                Click(form, "metroTilecopy");
                Assert.Equal("已複製2的資料", Get<Label>(form, "label1").Text);
                // The copy covers every column from 7 to 122 of the source row.
                Assert.Equal(Cells(form, 2, 7, 122), Cells(form, 3, 7, 122));
                Assert.Equal("Fan", Get<TextBox>(form, "metroTextBox5").Text);
                Assert.StartsWith("B2-", Get<MetroTextBox>(form, "metroTextBox1").Text);

                // The selection is cleared so the typed text "x" is what the copy reads, and it is
                // refused because it is not a key number.
                Get<ComboBox>(form, "cmbcopy").SelectedIndex = -1;
                Get<ComboBox>(form, "cmbcopy").Text = "x";
                Click(form, "metroTilecopy");
                Assert.Equal(new[] { "請輸入1~42數字" }, d.Texts);
            }
        }

        [Fact]
        public void ClearPutsTheBlankRowIntoTheKeyOnlyWhenConfirmed()
        {
            using (var form = new NMainForm_New())
            {
                Click(form, "metroTile3");
                Get<TextBox>(form, "metroTextBox5").Text = "Fan";
                Click(form, "metroButton1");
                Assert.Equal("Fan", Cell(form, 3, 119));
                // Answering No to the confirmation must leave the stored name in row 3.
                using (var d0 = new Ui.Dialogs(null, DialogResult.No))
                {
                    Click(form, "metroButton8");
                    Assert.Equal(new[] { "確定清除?" }, d0.Texts);
                }
                Assert.Equal("Fan", Cell(form, 3, 119));
                using (var d = new Ui.Dialogs(null, DialogResult.Yes))
                    Click(form, "metroButton8");
                Assert.Equal("已清除3的資料", Get<Label>(form, "label1").Text);
                // After Yes, row 3 equals blank row 63 in columns 7 to 122, and the tile goes back
                // to showing only its number.
                Assert.Equal(Cells(form, 63, 7, 122), Cells(form, 3, 7, 122));
                Assert.Equal("3", Get<MetroTile>(form, "metroTile3").Text);
            }
        }

        [Fact]
        public void HoldTimeStepsByHalfSecondsAndIsStored()
        {
            using (var form = new NMainForm_New())
            {
                // Hold time takes effect only with checkBox4 ticked. Three button6 clicks and one
                // button5 click end at 1 s.
                Get<CheckBox>(form, "checkBox4").Checked = true;
                Click(form, "button6");
                Click(form, "button6");
                Click(form, "button6");
                Click(form, "button5");
                Assert.Equal("1s", Get<Label>(form, "metroLabel15").Text);
                Click(form, "metroButton1");
                // 1 s is stored as two half-second steps: "02" in hex in column 96, and "2" in
                // decimal in column 120.
                Assert.Equal("02", Cell(form, 1, 96));
                Assert.Equal("2", Cell(form, 1, 120));
            }
        }

        [Fact]
        public void ModelButtonLaysOutTheChosenPanel()
        {
            using (var form = new NMainForm_New())
            {
                // A 2X4 layout has eight keys, so with model 8821 the tile for key 9 (metroTile69)
                // is disabled. Model 9821 uses 3X3 and enables it again.
                Get<MetroComboBox>(form, "metroComboBox1").SelectedItem = "8821";
                Click(form, "btnmodel");
                Assert.Equal(new object[] { "2X4" }, Get<MetroComboBox>(form, "metroComboBox2").Items.Cast<object>());
                Assert.Equal(new System.Drawing.Size(158, 158), Get<PictureBox>(form, "pictureBox1").Size);
                Assert.False(Get<MetroTile>(form, "metroTile69").Enabled);
                Get<MetroComboBox>(form, "metroComboBox1").SelectedItem = "9821";
                Click(form, "btnmodel");
                Assert.Equal("3X3", Get<MetroComboBox>(form, "metroComboBox2").SelectedItem);
                Assert.Equal(new System.Drawing.Size(156, 262), Get<PictureBox>(form, "pictureBox1").Size);
                Assert.True(Get<MetroTile>(form, "metroTile69").Enabled);
            }
        }

        [Fact]
        public void AboutOpensTheReadmeWindow()
        {
            using (var form = new NMainForm_New())
            {
                // The click returns while ReadmeForm is still open, so the window is shown without
                // blocking, and the test closes it itself.
                Click(form, "button7");
                Form about = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ReadmeForm);
                Assert.NotNull(about);
                about.Close();
            }
        }

        [Fact]
        public void ProtocolToolOffersInstallUnlessItIsInstalled()
        {
            const string uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
            // Makes sure the Uninstall key exists in the current user's hive, because the test
            // adds an entry under it later.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(uninstall).Dispose();
            using (var form = new NMainForm_New())
            {
                Get<ComboBox>(form, "comboModel").SelectedIndex = 1;
                using (var d = new Ui.Dialogs(null, DialogResult.No))
                {
                    Click(form, "metroTile45");
                    Assert.Equal(new[] { "該模組未安裝，是否安裝該組?" }, d.Texts);
                }
                // After a refused install, the label names the product followed by " 未安裝". That
                // name, without the suffix, is then written as an installed DisplayName.
                string label = Get<Label>(form, "label1").Text;
                Assert.EndsWith(" DO-5685 未安裝", label);
                using (var app = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(uninstall + @"\NMainFormNewTests"))
                    app.SetValue("DisplayName", label.Replace(" 未安裝", ""));
                try
                {
                    using (var d = new Ui.Dialogs())
                    {
                        // Installed: the tool is started; this machine has no shell to start it with.
                        Exception e = Record.Exception(() => Click(form, "metroTile45"));
                        // Once the name is listed, no dialog appears; the form tries to start the
                        // tool instead, and that raises a Win32Exception here.
                        Assert.True(e is System.ComponentModel.Win32Exception, e.ToString());
                        Assert.Empty(d.Texts);
                    }
                }
                finally
                {
                    // The entry is removed even when the asserts fail, so later runs start without
                    // it.
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(uninstall + @"\NMainFormNewTests");
                }
            }
        }

        /// <summary>
        /// The identity a Panel answers with, written as hyphenated hex. The load test also expects
        /// it inside the final block.
        /// </summary>
        const string C9821 = "57-44-48-20-43-2D-39-38-32-31";
        /// <summary>
        /// The trailing spaces are part of the box text and must match exactly.
        /// </summary>
        const string Confirm = "請確認硬體後確定             ";

        static NMainForm_New FormOnPort(Panel panel)
        {
            var form = new NMainForm_New();
            // metroTile43 is clicked before the port is chosen, so the port is picked from the
            // list that exists after that click. The caller disposes the form.
            Click(form, "metroTile43");
            Get<ComboBox>(form, "SelComPort").SelectedItem = panel.PortName;
            return form;
        }

        [Fact]
        public void RefreshedPortLoadsEveryRowIntoThePanel()
        {
            using (var panel = new Panel(C9821, 110))
            using (var form = FormOnPort(panel))
            {
                Assert.True(Get<MetroButton>(form, "metroButton3").Enabled);
                // Each row gets its own number in hex in column 13, so the test can tell which
                // block came from which row.
                for (int r = 1; r < 64; r++)
                    Get<DataGridView>(form, "dataGridView1").Rows[r].Cells[13].Value = r.ToString("X2");
                // A second load from the same form must run the whole way again.
                for (int load = 0; load < 2; load++)
                {
                    Assert.Equal(new[] { Confirm, "載入完成" }, Load(form, "載入完成"));
                    Assert.Equal("載入完成", Get<Label>(form, "label1").Text);
                    // Blocks pile up on the panel, so the second load's 64 blocks start at index
                    // 64.
                    var blocks = panel.Blocks.Skip(64 * load).ToList();
                    Assert.Equal(64, blocks.Count);
                    for (int r = 1; r < 64; r++)
                        Assert.Equal(Cells(form, r, 0, 114).Select(c => Convert.ToByte(c, 16)).Concat(new byte[] { 0xFF }), blocks[r - 1]);
                    // The 64th block is a fixed header that carries the panel identity.
                    Assert.StartsWith("0A-AA-A0-17-0D-F4-" + C9821 + "-3F-", BitConverter.ToString(blocks[63]));
                }
            }
        }

        /// <summary>
        /// 載入, Yes, each box answered 4 s after it shows (longer than the window's 3.2 s wait); returns the boxes' texts
        /// once the given one has been answered and the loading window has gone.
        /// </summary>
        static string[] Load(NMainForm_New form, string last)
        {
            // Each box is answered after 4 s, which is longer than the loading window's wait, so
            // the load does not depend on a quick reply.
            using (var d = new Ui.Dialogs(4000, null, DialogResult.Yes))
            {
                Click(form, "metroButton3");
                // Waits up to 10 s (100 tries of 100 ms) until the expected text has been seen and
                // no message box is still open.
                for (int i = 0; i < 100 && !(d.Texts.Contains(last) && Application.OpenForms.OfType<Form>().All(f => f.GetType().Name != "MessageBoxForm")); i++)
                    Thread.Sleep(100);
                // The loading window must be closed by the time the last box is answered.
                Assert.Empty(Application.OpenForms.OfType<Progform>());
                return d.Texts;
            }
        }

        [Fact]
        public void LoadStopsUnlessConfirmedOrThePanelAnswersWithItsIdentity()
        {
            using (var other = new Panel("41-42-43", 110))
            using (var panel = new Panel(C9821, 110))
            using (var form = FormOnPort(other))
            {
                // Answering No to the hardware prompt ends the load with no further boxes.
                using (var d = new Ui.Dialogs(null, DialogResult.No))
                {
                    Click(form, "metroButton3");
                    Assert.Equal(new[] { Confirm }, d.Texts);
                }
                // A panel with another identity gets the version error and a failed load. No block
                // is written to it.
                Assert.Equal(new[] { Confirm, "版本錯誤", "載入失敗" }, Load(form, "載入失敗"));
                Assert.Equal("載入失敗", Get<Label>(form, "label1").Text);
                Assert.Empty(other.Blocks);

                // The right panel, right after: the load runs the whole way.
                Get<ComboBox>(form, "SelComPort").SelectedItem = panel.PortName;
                Assert.Equal(new[] { Confirm, "載入完成" }, Load(form, "載入完成"));
                Assert.Equal(64, panel.Blocks.Count);
            }
        }

        // Runs Update (whose last step, opening the vendor page, throws under Mono) and gives back the .DAD row it wrote.
        static string[] Update(NMainForm_New form)
        {
            // The exception from the last step is recorded and ignored, so the .DAD row can still
            // be checked.
            Record.Exception(() => Click(form, "button8"));
            string dad = Get<string>(form, "DADFileName");
            // The file must hold exactly one line. Deleting it afterwards keeps the next run from
            // reading an old row.
            string[] row = File.ReadAllLines(dad).Single().Split(',');
            File.Delete(dad);
            return row;
        }

        [Fact]
        public void UpdateKeepsTheServersTitleAndOffersTheNewerVersion()
        {
            using (var server = new UpdateServer(highversion: "2", title: "Keypad Editor 2"))
            using (var form = new NMainForm_New())
            using (var d = new Ui.Dialogs(null, DialogResult.No))
            {
                string[] row = Update(form);
                // The form asks for the update page with its own version, 1.
                Assert.Equal(new[] { "GET /update.aspx?version=1" }, server.Requests);
                Assert.Equal(new[] { "KP", "1" }, row.Take(2));
                // The third field is the server title in encrypted form. It decrypts to the title,
                // which the form also takes as its caption.
                Assert.Equal("Keypad Editor 2", form.decrypt(row[2], ""));
                Assert.Equal("Keypad Editor 2", form.Text);
                // The server's version 2 is higher than 1, so the form offers the update; No is
                // chosen.
                Assert.Equal(new[] { "已有新版軟體是否要更新?" }, d.Texts);
            }
        }

        [Fact]
        public void UpdateSaysWhenTheVersionIsTheNewestOrTheServerIsDown()
        {
            using (var server = new UpdateServer(highversion: "1"))
            using (var form = new NMainForm_New())
            {
                using (var d = new Ui.Dialogs())
                {
                    Update(form);
                    Assert.Equal(new[] { "已是最新版本" }, d.Texts);
                }
                // Once the server is stopped, the same button must report a network problem.
                server.Stop();
                using (var d = new Ui.Dialogs())
                {
                    // Clicks directly instead of calling Update, so no .DAD row is read back here.
                    Record.Exception(() => Click(form, "button8"));
                    Assert.Equal(new[] { "請檢查網路連線" }, d.Texts);
                }
            }
        }
    }
}
