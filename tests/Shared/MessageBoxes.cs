using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MyData.Tests
{
    /// <summary>
    /// Runs code that shows message boxes (under Xvfb) and records each box's caption and text,
    /// closing it as a user would, so that the code goes on.
    /// </summary>
    public static class MessageBoxes
    {
        public static List<KeyValuePair<string, string>> Capture(Action action)
        {
            var shown = new List<KeyValuePair<string, string>>();
            var done = false;
            var watcher = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(100);
                    try
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.GetType().FullName != "System.Windows.Forms.MessageBox+MessageBoxForm" || !form.IsHandleCreated) continue;
                            form.Invoke((Action)(() =>
                            {
                                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                                lock (shown) shown.Add(new KeyValuePair<string, string>(form.Text, (string)text?.GetValue(form)));
                                form.Close();
                            }));
                            break;
                        }
                    }
                    catch (InvalidOperationException) { } // the list changed while it was read
                }
            }) { IsBackground = true };
            watcher.Start();
            try { action(); }
            finally { Volatile.Write(ref done, true); watcher.Join(); }
            return shown;
        }

        /// <summary>Runs an exe's Main as the program would be started.</summary>
        public static object RunMain(Assembly program, params string[] args)
        {
            try { return program.EntryPoint.Invoke(null, new object[] { args }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
    }
}
