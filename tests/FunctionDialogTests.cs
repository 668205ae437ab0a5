/*
 * Opens NMainForm_p112, picks a model and an action and runs CallForm1, then works the dialog it
 * opens: the single-control OK writes its frame to tbx and a store copies it into key 1's row,
 * other models open other dialog types, and an empty delay is refused.
 */
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace TALBETO.Tests
{
    public class FunctionDialogTests
    {
        // Picks the model (0 unless given) and the action at the given list position, then runs the form's own
        // CallForm1 handler.
        static NMainForm_p112 CallForm1(int action, int model = 0)
        {
            NMainForm_p112 form = new NMainForm_p112();
            form.Show();
            Ui.Get<ComboBox>(form, "comboModel").SelectedIndex = model;
            Ui.Get<ComboBox>(form, "comboBox_Action").SelectedIndex = action;
            Ui.Click(form, "CallForm1_Click");
            return form;
        }

        static void Ok(Form dialog)
        {
            dialog.Controls.OfType<MetroButton>().Single(b => b.Text == "確定").PerformClick();
        }

        [Fact]
        public void SingleControlPutsItsFrameInTheTxBoxAndStoringWritesItToTheKeyRow()
        {
            using (NMainForm_p112 form = CallForm1(2))
            {
                // Action 2 of model 0 opens an FSingle_5685; Single also checks that only one is
                // open.
                FSingle_5685 dialog = Application.OpenForms.OfType<FSingle_5685>().Single();
                dialog.Controls.OfType<MetroTextBox>().Single().Text = "3";
                dialog.Controls.OfType<MetroComboBox>().Single().SelectedIndex = 1;
                Ok(dialog);
                Assert.Equal("A6-00-00-57-02-03-00-00-00-FE", form.tbx);
                // OK closes and disposes the dialog once tbx is set.
                Assert.True(dialog.IsDisposed);

                Ui.Click(form, "metroButton1_Click");
                DataGridViewRow row = Ui.Get<DataGridView>(form, "dataGridView1").Rows[1];
                // The store puts the frame's byte count, 10 as 0A, in cell 12 and its ten bytes in
                // cells 13-22 of row 1, the key selected at start.
                Assert.Equal("0A-A6-00-00-57-02-03-00-00-00-FE",
                    string.Join("-", Enumerable.Range(12, 11).Select(i => row.Cells[i].Value)));
            }
        }

        [Fact]
        public void Models1And2OpenTheDialogTheirListNames()
        {
            // The same action index opens a different dialog per model: model 1's action 1 opens
            // FSingle_9821, model 2's action 12 opens FSingle_5685.
            using (CallForm1(1, 1))
                Application.OpenForms.OfType<FSingle_9821>().Single().Dispose();
            using (CallForm1(12, 2))
                Application.OpenForms.OfType<FSingle_5685>().Single().Dispose();
        }

        [Fact]
        public void AnEmptyDelayGivesAMessageAndLeavesTheTxBox()
        {
            using (NMainForm_p112 form = CallForm1(15))
            using (Delaytime dialog = Application.OpenForms.OfType<Delaytime>().Single())
            {
                form.tbx = "11-22";
                dialog.Controls.OfType<MetroTextBox>().Single().Text = "";
                using (var d = new Ui.Dialogs())
                {
                    Ok(dialog);
                    // An empty delay is outside 1-65535, so the message shows, tbx keeps its
                    // earlier text and the dialog stays open.
                    Assert.Equal(new[] { "秒 輸入錯誤 (1-65535)" }, d.Texts);
                }
                Assert.Equal("11-22", form.tbx);
                Assert.False(dialog.IsDisposed);
            }
        }
    }
}
