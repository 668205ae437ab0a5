/*
 * Starts the program through its assembly entry point on an STA thread and waits up to 30 s (300
 * polls of 100 ms) for a visible NMainForm_p112. It checks that metroTile1 to metroTile42 each
 * show their own number, closes the form on its own thread through Invoke, and expects the program
 * thread to end within 10 s.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace TALBETO.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramOpensTheStartupWindowWithItsKeyTiles()
        {
            Thread main = new Thread(() => typeof(NMainForm_p112).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = null;
            for (int i = 0; i < 300 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is NMainForm_p112 && f.Visible);
            }
            Assert.NotNull(form);
            for (int n = 1; n <= 42; n++)
                Assert.Equal(n.ToString(), Ui.Get<MetroTile>(form, "metroTile" + n).Text);
            form.Invoke(new MethodInvoker(form.Close));
            Assert.True(main.Join(10000));
        }
    }
}
