using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace MyData.Tests
{
    /// <summary>
    /// Shows a modal window as the program does and, once it is up, works it as a user would
    /// (on the UI thread); whatever is still open afterwards is closed.
    /// </summary>
    internal static class Ui
    {
        public static void WhileShown(Action showModal, Action steps)
        {
            Exception error = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    var shown = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
                    if (shown == null) return;
                    timer.Stop();
                    try { steps(); }
                    catch (Exception e) { error = e; }
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList()) form.Close();
                };
                timer.Start();
                showModal();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                var match = child as T;
                if (match != null && (name == null || child.Name == name)) return match;
                var nested = Find<T>(child, name);
                if (nested != null) return nested;
            }
            return null;
        }

        public static Button Button(Control parent, string text)
        {
            return all(parent).OfType<Button>().First(button => button.Text == text);
        }

        public static System.Collections.Generic.IEnumerable<Control> all(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var nested in all(child)) yield return nested;
            }
        }

        /// <summary>
        /// Until disposed, answers each window the program opens that matches (a modal window
        /// shown from deep inside a job), on the UI thread.
        /// </summary>
        public static IDisposable Answer(Func<Form, bool> matches, Action<Form> answer)
        {
            var answered = new System.Collections.Generic.HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !answered.Contains(f) && matches(f)).ToList())
                {
                    answered.Add(form);
                    answer(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Lets the window handle what the last action queued.</summary>
        public static void Settle()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }
    }
}
