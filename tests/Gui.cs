using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Drives forms the way a user does: calls their handlers, pumps the message loop, and
    // closes the message boxes they open, remembering each one's text.
    static class Gui
    {
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(target, args);
        }

        public static object CallStatic(Type type, string method, params object[] args)
        {
            return type.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static System.Collections.Generic.List<string> Closed = new System.Collections.Generic.List<string>();

        // Closes every open form but keep (message boxes, dialogs) while the test runs,
        // remembering each one's message (Mono's message box keeps it in msgbox_text).
        public static System.Windows.Forms.Timer AutoClose(Form keep)
        {
            Closed.Clear();
            // forms already open (another test's) are not this test's boxes
            var handled = new System.Collections.Generic.HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (f == keep || !f.Visible || !handled.Add(f)) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Closed.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    // a box shown by another thread (the wizard's polling thread) is closed there,
                    // and waited for: Mono's closing touches this thread's windows, never while they paint
                    if (f.InvokeRequired)
                        f.Invoke(new MethodInvoker(f.Close));
                    else
                        f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        // Pumps messages until done() or the timeout.
        public static void PumpUntil(Func<bool> done, int timeoutMs = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static string Repo
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(d, "README.md"))) d = Path.GetDirectoryName(d);
                return d;
            }
        }
    }
}
