using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EvleLix.Tests
{
    /// <summary>
    /// Answers the modal dialogs and message boxes the program shows while a test runs, as a user
    /// would, and keeps what each one said. A null answer leaves the dialog to close by itself.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        // The dialogs answered while they are shown; one shown again is answered again.
        readonly HashSet<Form> answered = new HashSet<Form>();
        // Mono leaves a dialog shown again out of Application.OpenForms, so those seen are kept.
        readonly HashSet<Form> known = new HashSet<Form>();
        public readonly List<string> Seen = new List<string>();

        public Dialogs(Func<Form, DialogResult?> answer)
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => known.Add(f)))
                    form.VisibleChanged += (s, a) => answered.Remove((Form)s);
                foreach (Form form in known.Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(message != null ? (string)message.GetValue(form) : form.Text);
                    DialogResult? result = answer(form);
                    answered.Add(form);
                    if (result.HasValue)
                        form.DialogResult = result.Value;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
