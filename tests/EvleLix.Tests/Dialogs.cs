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
        // A dialog that closes by itself, such as WaitForm, can come and go between two ticks, so
        // each one is also looked at on its Shown. Mono tells of each form it shows, before its
        // Shown, through the internal Application.FormAdded.
        static readonly EventInfo formAdded = typeof(Application).GetEvent("FormAdded", BindingFlags.Static | BindingFlags.NonPublic);
        readonly HashSet<Form> hooked = new HashSet<Form>();
        readonly EventHandler check;
        readonly EventHandler hook;

        public Dialogs(Func<Form, DialogResult?> answer)
        {
            check = (sender, e) =>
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
            hook = (sender, e) =>
            {
                if (hooked.Add((Form)sender))
                    ((Form)sender).Shown += check;
            };
            timer.Tick += check;
            timer.Start();
            formAdded.GetAddMethod(true).Invoke(null, new object[] { hook });
        }

        public void Dispose()
        {
            formAdded.GetRemoveMethod(true).Invoke(null, new object[] { hook });
            foreach (Form form in hooked)
                form.Shown -= check;
            timer.Dispose();
        }
    }
}
