/*
 * Checks the form's load job against a Panel process reached over a serial link. FormOnPort builds
 * a form, runs its metroTile43 handler and picks the panel's port and a layout. Each test then
 * runs the metroButton3 handler under a Ui.Dialogs that answers the first box Yes and later ones
 * OK. WaitFor holds off until the final status text has been shown, and only then are the frames
 * in panel.Blocks compared with the grid and the layout.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace TALBETO.Tests
{
    public class P112LoadTests
    {
        /// <summary>
        /// Identities handed to the Panel process: P112 must also appear in the header of the last
        /// frame written, and C9821 gives the panel an identity the job rejects.
        /// </summary>
        const string P112 = "57-44-48-20-43-2D-50-31-31-32";
        const string C9821 = "57-44-48-20-43-2D-39-38-32-31";

        static NMainForm_p112 FormOnPort(Panel panel, string layout)
        {
            var form = new NMainForm_p112();
            Ui.Click(form, "metroTile43_Click");
            Ui.Get<ComboBox>(form, "SelComPort").SelectedItem = panel.PortName;
            Ui.Get<MetroComboBox>(form, "metroComboBox2").SelectedItem = layout;
            return form;
        }

        /// <summary>
        /// Polls up to 50 times at 100 ms, about 5 s, and returns quietly on timeout, so the next
        /// assertion reports whatever texts were seen.
        /// </summary>
        static void WaitFor(Ui.Dialogs d, string text)
        {
            for (int i = 0; i < 50 && !d.Texts.Contains(text); i++)
                Thread.Sleep(100);
        }

        [Fact]
        public void EachLoadWritesEveryGridRowAndTheChosenLayoutIntoThePanel()
        {
            using (var panel = new Panel(P112, 110))
            using (var form = FormOnPort(panel, "3X4"))
            {
                Assert.True(Ui.Get<MetroButton>(form, "metroButton3").Enabled);
                DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
                // Row r gets r as two hex digits in column 13, for example row 10 gets "0A", so no
                // two written frames are alike; row 0 is left as it is.
                for (int r = 1; r < 64; r++)
                    grid.Rows[r].Cells[13].Value = r.ToString("X2");
                var layouts = new[] {
                    "2C-BC-54-D4-2C-8C-54-A4-2C-5C-54-74-2C-2C-54-44-6C-BC-94-D4-6C-8C-94-A4-6C-5C-94-74-6C-2C-94-44-AC-BC-D4-D4-AC-8C-D4-A4-AC-5C-D4-74-AC-2C-D4-44",
                    "2C-94-74-D4-2C-2C-74-6C-94-94-D4-D4-94-2C-D4-74-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF" };

                // A second load on the same form (now 2X2) must run the whole way again.
                for (int load = 0; load < 2; load++)
                {
                    if (load == 1)
                        Ui.Get<MetroComboBox>(form, "metroComboBox2").SelectedItem = "2X2";
                    using (var d = new Ui.Dialogs(null, DialogResult.Yes))
                    {
                        Ui.Click(form, "metroButton3_Click");
                        WaitFor(d, "載入完成");
                        Assert.Equal(new[] { "請確認硬體後確定             ", "載入完成" }, d.Texts);
                    }
                    Assert.Equal("載入完成", Ui.Get<Label>(form, "label1").Text);
                    // Blocks holds every frame from both loads, so the second pass skips the first
                    // 64 and checks frames 64 to 127.
                    var blocks = panel.Blocks.Skip(64 * load).ToList();
                    Assert.Equal(64, blocks.Count);
                    for (int r = 1; r < 64; r++)
                    {
                        // The expected frame for grid row r is its 115 cells parsed as hex bytes
                        // followed by seven 0xFF bytes, 122 in all. Row r is frame r-1, and frame
                        // 63 is the layout frame checked below.
                        byte[] row = Enumerable.Range(0, 115).Select(c => Convert.ToByte((string)grid.Rows[r].Cells[c].Value, 16))
                            .Concat(Enumerable.Repeat((byte)0xFF, 7)).ToArray();
                        Assert.Equal(row, blocks[r - 1]);
                    }
                    string last = BitConverter.ToString(blocks[63]);
                    Assert.StartsWith("0A-AA-A0-17-0D-F4-" + P112 + "-3F-", last);
                    Assert.Contains(layouts[load], last);
                }
            }
        }

        [Fact]
        public void PanelOfAnotherModelIsRefusedAndNothingIsWritten()
        {
            using (var panel = new Panel(C9821, 110))
            using (var form = FormOnPort(panel, "2X3"))
            using (var d = new Ui.Dialogs(null, DialogResult.Yes))
            {
                Ui.Click(form, "metroButton3_Click");
                WaitFor(d, "載入失敗");

                Assert.Equal(new[] { "請確認硬體後確定             ", "版本錯誤", "載入失敗" }, d.Texts);
                Assert.Equal("載入失敗", Ui.Get<Label>(form, "label1").Text);
                Assert.Empty(panel.Blocks);
            }
        }
    }
}
