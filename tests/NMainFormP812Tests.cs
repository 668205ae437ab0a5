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
        static NMainForm_p812 Open()
        {
            var form = new NMainForm_p812();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static DataGridView Grid(Form f) { return Ui.Get<DataGridView>(f, "dataGridView1"); }
        static string Cell(Form f, int row, int col) { return (string)Grid(f).Rows[row].Cells[col].Value; }
        static string Text(Form f, string control) { return Ui.Get<Control>(f, control).Text; }
        static void Click(Form f, string control) { Ui.Get<Button>(f, control).PerformClick(); }

        [Fact]
        public void ProgramOpensTheP812WindowOnKey1OfAP812Panel()
        {
            Thread main = new Thread(() => typeof(NMainForm_p812).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "NMainForm_p812" } }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = null;
            for (int i = 0; i < 300 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is NMainForm_p812 && f.Visible);
            }
            Assert.NotNull(form);
            form.Invoke(new MethodInvoker(() =>
            {
                Assert.Equal("P812", Text(form, "metroComboBox1"));
                Assert.Equal("2X3", Text(form, "metroComboBox2"));
                Assert.Equal(1, Ui.Get<int>(form, "SelectTile"));
                Assert.Equal("10", Text(form, "TXTID"));
                Assert.Equal(64, Grid(form).Rows.Count - 1);
                form.Close();
            }));
            Assert.True(main.Join(10000));
        }

        [Fact]
        public void ClickingAKeyLoadsItsRowUnlessTheLastOneFailsToStore()
        {
            using (var f = Open())
            {
                Grid(f).Rows[5].Cells[119].Value = "Lamp";
                Grid(f).Rows[5].Cells[122].Value = "hall";
                Grid(f).Rows[5].Cells[116].Value = "2";
                Grid(f).Rows[5].Cells[13].Value = "0B";
                Click(f, "metroTile5");
                Assert.Equal(5, Ui.Get<int>(f, "SelectTile"));
                Assert.Equal("Lamp", Text(f, "metroTextBox5"));
                Assert.Equal("hall", Text(f, "txtnote"));
                Assert.Equal("0B-00", Text(f, "metroTextBox1"));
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
                tx.Text = "01-02-0A";
                Assert.Equal("3", Text(f, "TXTID"));
                Assert.Equal("", Text(f, "newlblone"));
                tx.Text = "01-0G";
                Assert.Equal("TX輸入錯誤字元", Text(f, "newlblone"));
                tx.Text = "0102030405";
                Assert.Equal("輸入字串格式錯誤", Text(f, "newlblone"));
                Assert.False(Ui.Get<TextBox>(f, "metroTextBox7").Enabled);
                tx.Text = "01";
                Ui.Get<TextBox>(f, "metroTextBox7").Text = "0a-0b";
                Assert.Equal("2", Text(f, "RXTID"));
                Ui.Get<TextBox>(f, "metroTextBox8").Text = "0x";
                Assert.Equal("RX2輸入錯誤字元", Text(f, "newlblone"));
            }
        }

        [Fact]
        public void StoreKeepsTheKeyAndSaveAsWritesTheFile()
        {
            string file = Path.GetFullPath("p812_saved.DAT");
            File.Delete(file);
            using (var f = Open())
            {
                Click(f, "metroTile3");
                Ui.Get<TextBox>(f, "metroTextBox5").Text = "Lamp";
                Ui.Get<TextBox>(f, "metroTextBox1").Text = "01-02-0A";
                Click(f, "metroButton1");
                Assert.Equal("0A", Cell(f, 3, 15));
                Assert.Equal("3-Lamp", Text(f, "metroTile3"));

                using (new Ui.Dialogs(file))
                    Ui.Get<ToolStripMenuItem>(f, "另存新檔ToolStripMenuItem").PerformClick();
                Assert.Equal("存檔完成", Text(f, "label1"));
                string[] row = File.ReadAllLines(file)[3].Split(',');
                Assert.Equal(new[] { "03", "01", "02", "0A" }, row.Skip(12).Take(4));
                Assert.Equal("Lamp", row[119]);
                Assert.Equal("812_2x3", File.ReadAllLines(file)[1].Split(',')[115]);

                // The checks the save makes before writing anything.
                Ui.Get<TextBox>(f, "metroTextBox7").Text = string.Join("-", Enumerable.Repeat("11", 16));
                Ui.Get<ToolStripMenuItem>(f, "另存新檔ToolStripMenuItem").PerformClick();
                Assert.Equal("輸入字串最大為15 BYTES", Text(f, "label1"));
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
                Assert.Equal("3X3", Text(f, "metroComboBox2"));
                Assert.Equal("2-Fan", Text(f, "metroTile2"));
                Assert.Equal(file, Text(f, "lblname"));
                Assert.False(Ui.Get<PictureBox>(f, "pictureBox2").Visible);
                Assert.True(Ui.Get<MetroTile>(f, "metroTile9").Enabled);
            }
        }

        static string SetField(string line, int index, string value)
        {
            string[] cells = line.Split(',');
            cells[index] = value;
            return string.Join(",", cells);
        }

        [Fact]
        public void NewFromTemplateSetsEachModelAndLayout()
        {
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
                        Assert.Equal((m == menu[0] ? "" : "是否另存新檔?,") + "切換面板為:" + m[1], string.Join(",", d.Texts));
                    }
                }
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
                layout.SelectedIndex = 7;
                Click(f, "btnmodel");
                Assert.Equal("切換面板為:P812", d.Texts.Last());
                Assert.True(Enumerable.Range(1, 12).All(n => Ui.Get<MetroTile>(f, "metroTile" + n).Enabled));
                Assert.Equal(new Point(775, 74), Ui.Get<MetroTile>(f, "metroTile67").Location);

                model.SelectedIndex = 2;
                Click(f, "btnmodel");
                Assert.Equal("1X1", layout.Text);
                Assert.Equal(new Point(676, 47), Ui.Get<MetroTile>(f, "metroTile67").Location);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile2").Enabled);

                model.SelectedIndex = 0;
                Click(f, "btnmodel");
                Assert.Equal("切換面板為:8821", d.Texts.Last());
                Assert.Equal("2X4", layout.Text);
                Assert.False(Ui.Get<MetroTile>(f, "metroTile9").Visible);
            }
        }

        [Fact]
        public void RefreshListsTheDisconnectEntryFirst()
        {
            using (var f = Open())
            {
                int rows = Grid(f).Rows.Count;
                Click(f, "metroTile43");
                var ports = Ui.Get<ComboBox>(f, "SelComPort");
                Assert.Equal("中斷", ports.Items[0]);
                ports.SelectedIndex = 0;
                Assert.False(Ui.Get<Button>(f, "metroButton3").Enabled);
                Assert.Equal(rows + 1, Grid(f).Rows.Count);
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
                copy.SelectedIndex = 1;
                Click(f, "metroTilecopy");
                Assert.Equal("已複製1的資料", Text(f, "label1"));
                Assert.Equal(Enumerable.Range(7, 116).Select(c => Cell(f, 1, c)), Enumerable.Range(7, 116).Select(c => Cell(f, 2, c)));
                Assert.Equal("Src", Text(f, "metroTextBox5"));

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
        public void HoldTimeStepsInHalfSeconds()
        {
            using (var f = Open())
            {
                var bar = Ui.Get<TrackBar>(f, "metroTrackBar1");
                bar.Value = 41;
                Ui.Call(f, "metroTrackBar1_Scroll", bar, EventArgs.Empty);
                Assert.Equal("20.5s", Text(f, "metroLabel15"));
                Assert.True(Ui.Get<CheckBox>(f, "checkBox4").Checked);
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
                Form about = Application.OpenForms.OfType<ReadmeForm>().Single();
                about.Close();
            }
        }

        [Fact]
        public void ProtocolToolOffersToInstallAMissingModule()
        {
            Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall").Close();
            using (var f = Open())
            using (var d = new Ui.Dialogs())
            {
                Ui.Get<ComboBox>(f, "comboModel").SelectedIndex = 1;
                // Yes opens the vendor's pages, which the desktop opener can't do here.
                Assert.Throws<System.ComponentModel.Win32Exception>(() => Click(f, "metroTile45"));
                Assert.Equal(new[] { "該模組未安裝，是否安裝該組?" }, d.Texts);
                Assert.EndsWith(" DO-5685 未安裝", Text(f, "label1"));
            }
        }
    }
}
