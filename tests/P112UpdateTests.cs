/*
 * Drives the startup form's Update, About and protocol-tool handlers against an UpdateServer whose
 * settings each test picks, and against the current user's registry. Update reads back the .DAD
 * file named by the form's DADFileName field, so the fields the job stored can be checked after
 * the click. About relies on the same Update run having fetched both readme texts. The Dialogs
 * answers decide where a job stops: No turns down the newer-version offer or the install offer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TALBETO.Tests
{
    /// <summary>
    /// The startup window's Update (button8), About (button7) and protocol tool (comboModel + metroTile45) jobs. The
    /// calls that hand a URL or a file to the desktop can't run under Mono and throw: each test asserts what the job did
    /// before them and ignores how the click ends.
    /// </summary>
    public class P112UpdateTests
    {
        /// <summary>
        /// The current user's uninstall entries, where the second protocol-tool test adds a
        /// temporary subkey whose DisplayName is the tool's name.
        /// </summary>
        const string Uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";

        static NMainForm_p112 Open()
        {
            var form = new NMainForm_p112();
            form.Show();
            return form;
        }

        // Runs Update and gives back the .DAD row it wrote (the file is removed).
        static string[] Update(NMainForm_p112 form)
        {
            Record.Exception(() => Ui.Click(form, "button8_Click"));
            string dad = Ui.Get<string>(form, "DADFileName");
            Assert.NotNull(dad);
            // Single fails the test unless the file holds exactly one line; its fields are
            // comma-separated, with the model first and the version second.
            string[] row = File.ReadAllLines(dad).Single().Split(',');
            File.Delete(dad);
            return row;
        }

        [Fact]
        public void UpdateKeepsTheServersTitleAndOffersTheNewerVersion()
        {
            using (var server = new UpdateServer(highversion: "2", title: "Keypad Editor 2"))
            using (var form = Open())
            using (var dialogs = new Ui.Dialogs(null, DialogResult.No))
            {
                string[] row = Update(form);
                // The form sends version 1 while the server's Highversion is 2, so the one request
                // leads to the newer-version offer checked below.
                Assert.Equal(new[] { "GET /update.aspx?version=1" }, server.Requests);
                Assert.Equal(new[] { "KP", "1" }, row.Take(2));
                // Field 2 holds the server's title in a form unlike its plain text, and
                // form.decrypt turns it back into that text.
                Assert.NotEqual("Keypad Editor 2", row[2]);
                Assert.Equal("Keypad Editor 2", form.decrypt(row[2], ""));
                Assert.Equal("Keypad panel editor.", row[3]);
                Assert.Equal("Keypad Editor 2", form.Text);
                Assert.Equal(new[] { "已有新版軟體是否要更新?" }, dialogs.Texts);
            }
        }

        [Fact]
        public void UpdateSaysTheVersionIsTheNewest()
        {
            // A Highversion equal to the version the form sends gives the newest-version message
            // and no offer.
            using (var server = new UpdateServer(highversion: "1", title: "Keypad Editor 1"))
            using (var form = Open())
            using (var dialogs = new Ui.Dialogs())
            {
                Update(form);
                Assert.Equal("Keypad Editor 1", form.Text);
                Assert.Equal(new[] { "已是最新版本" }, dialogs.Texts);
            }
        }

        [Fact]
        public void UpdateWithTheServerDownAsksToCheckTheNetwork()
        {
            using (var server = new UpdateServer())
            using (var form = Open())
            using (var dialogs = new Ui.Dialogs())
            {
                // Stopping the process while http_proxy still names its port makes the request
                // fail, so the title must stay unchanged and the network message must be the only
                // box.
                server.Stop();
                string title = form.Text;
                Record.Exception(() => Ui.Click(form, "button8_Click"));
                Assert.Equal(title, form.Text);
                Assert.Equal(new[] { "請檢查網路連線" }, dialogs.Texts);
            }
        }

        [Fact]
        public void AboutShowsTheReadmeTheUpdateBrought()
        {
            using (new UpdateServer(readme: "First line.", readme2: "Second line."))
            using (var form = Open())
            using (new Ui.Dialogs())
            {
                Record.Exception(() => Ui.Click(form, "button8_Click"));
                Ui.Click(form, "button7_Click");
                File.Delete(Ui.Get<string>(form, "DADFileName"));
                // Single requires exactly one ReadmeForm to be open; disposing it at the end of
                // the block closes it.
                using (Form about = Application.OpenForms.OfType<ReadmeForm>().Single())
                {
                    Assert.True(about.Visible);
                    string text = about.Controls.OfType<TextBox>().Single().Text;
                    Assert.Contains("First line.", text);
                    Assert.Contains("Second line.", text);
                }
            }
        }

        [Fact]
        public void ProtocolToolNotInstalledIsOfferedForInstall()
        {
            using (var form = Open())
            using (var dialogs = new Ui.Dialogs(null, DialogResult.No))
            {
                Ui.Get<ComboBox>(form, "comboModel").SelectedIndex = 1;
                Ui.Click(form, "metroTile45_Click");
                // Index 1 picks a tool that has no uninstall entry, so the label shows its name
                // with the missing suffix, and the install offer is answered No.
                Assert.EndsWith(" DO-5685 未安裝", Ui.Get<Label>(form, "label1").Text);
                Assert.Equal(new[] { "該模組未安裝，是否安裝該組?" }, dialogs.Texts);
            }
        }

        [Fact]
        public void ProtocolToolInstalledIsFoundInTheUninstallEntries()
        {
            using (var form = Open())
            using (var dialogs = new Ui.Dialogs(null, DialogResult.No))
            {
                Ui.Get<ComboBox>(form, "comboModel").SelectedIndex = 2;
                Label label = Ui.Get<Label>(form, "label1");
                // The tool's name is the one the job reports missing.
                Ui.Click(form, "metroTile45_Click");
                // The first click reports the tool missing; dropping the suffix leaves the exact
                // name the job looks for, which is then written as DisplayName.
                string name = label.Text.Replace(" 未安裝", "");
                Assert.EndsWith(" EZ-5645S", name);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Uninstall + @"\P112UpdateTests"))
                    key.SetValue("DisplayName", name);
                try
                {
                    // Cleared so that a label still empty after the second click shows that the
                    // tool was found.
                    label.Text = "";
                    Record.Exception(() => Ui.Click(form, "metroTile45_Click"));
                    Assert.Equal("", label.Text);
                    Assert.Equal(new[] { "該模組未安裝，是否安裝該組?" }, dialogs.Texts); // the first click's offer only
                    Assert.Contains(name, Ui.Get<ListBox>(form, "listBox1").Items.Cast<object>());
                }
                finally
                {
                    // Runs even when an assertion fails, so the added entry never outlives the
                    // test.
                    Registry.CurrentUser.DeleteSubKeyTree(Uninstall + @"\P112UpdateTests");
                }
            }
        }
    }
}
