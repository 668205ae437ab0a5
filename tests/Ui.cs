using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALBETO.Tests
{
    /// <summary>
    /// Reaches a form's private handlers and controls, and answers the modal dialogs its jobs open.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object form, string field)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, field);
        }

        public static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, Any).SetValue(form, value);
        }

        public static object Call(object form, string method, params object[] args)
        {
            MethodInfo m = form.GetType().GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(form, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs a handler as the control's event would: (sender, EventArgs.Empty).</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Answers every message box with the next of the given answers (OK when none is left), and
        /// every file dialog with the given path; keeps the texts the boxes showed.
        /// </summary>
        public sealed class Dialogs : IDisposable
        {
            public readonly List<string> Shown = new List<string>();
            readonly Queue<DialogResult> answers;
            readonly string file;
            readonly int delay;
            readonly Thread watcher;
            volatile bool done;

            public Dialogs(string file = null, params DialogResult[] answers) : this(0, file, answers)
            {
            }

            /// <summary>Answers each message box only delay ms after it shows, as a user who reads it first.</summary>
            public Dialogs(int delay, string file, params DialogResult[] answers)
            {
                this.file = file;
                this.delay = delay;
                // Mono's file dialogs open in the desktop folder and refuse to save or open while it is missing.
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                this.answers = new Queue<DialogResult>(answers);
                watcher = new Thread(Watch) { IsBackground = true };
                watcher.Start();
            }

            void Watch()
            {
                var handled = new HashSet<Form>();
                var due = new Dictionary<Form, DateTime>();
                var replies = new Dictionary<Form, DialogResult>();
                while (!done)
                {
                    Thread.Sleep(100);
                    Form[] open;
                    try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (Form f in open)
                    {
                        if (handled.Contains(f) || !f.Visible || !f.IsHandleCreated) continue;
                        string type = f.GetType().FullName;
                        if (type.EndsWith("MessageBoxForm"))
                        {
                            if (!due.ContainsKey(f))
                            {
                                due[f] = DateTime.Now.AddMilliseconds(delay);
                                lock (Shown)
                                {
                                    Shown.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                                    replies[f] = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                                }
                            }
                            if (DateTime.Now < due[f]) continue;
                            // A box that another thread's box disables ignores the click, as a user's: with a delay,
                            // it is clicked again while it stays open.
                            if (delay == 0) handled.Add(f);
                            due[f] = DateTime.Now.AddMilliseconds(delay);
                            Button[] buttons = (Button[])f.GetType().GetField("buttons", Any).GetValue(f);
                            // Mono's message box buttons carry no DialogResult: find them by their text ("Yes", "No" ...).
                            Button b = buttons.FirstOrDefault(x => x != null && x.DialogResult == replies[f])
                                ?? buttons.FirstOrDefault(x => x != null && x.Text.Replace("&", "") == replies[f].ToString())
                                ?? buttons.First(x => x != null);
                            try { f.BeginInvoke(new MethodInvoker(b.PerformClick)); }
                            catch (InvalidOperationException) { }
                        }
                        else if (type.EndsWith("DialogForm") && file != null)
                        {
                            handled.Add(f);
                            FileDialog dialog = FindDialog(f);
                            ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog);
                            Button ok = (Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog);
                            f.BeginInvoke(new MethodInvoker(() => { name.Text = file; ok.PerformClick(); }));
                        }
                    }
                }
            }

            static FileDialog FindDialog(Form dialogForm)
            {
                foreach (FieldInfo fi in dialogForm.GetType().GetFields(Any))
                {
                    if (typeof(FileDialog).IsAssignableFrom(fi.FieldType) || fi.FieldType == typeof(CommonDialog))
                        return (FileDialog)fi.GetValue(dialogForm);
                }
                throw new MissingFieldException("DialogForm", "owner");
            }

            public string[] Texts
            {
                get { lock (Shown) return Shown.ToArray(); }
            }

            public void Dispose()
            {
                done = true;
                watcher.Join();
            }
        }
    }
}
