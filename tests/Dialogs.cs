using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TalsaNix.Tests
{
    // Answers the modal dialogs that a job opens, as a user would: each one is closed with the given
    // result, and the texts it showed are kept so that a test can check what the user was told.
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Shown = new List<string>();

        // fill (if given) does in each dialog what the user does before answering.
        public Dialogs(DialogResult answer, Action<Form> fill = null)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Shown.Add(form.Text + ": " + string.Join(" ", Texts(form)));
                    fill?.Invoke(form);
                    form.DialogResult = answer;
                }
            };
            timer.Start();
        }

        private static IEnumerable<string> Texts(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c))).Where(t => !string.IsNullOrEmpty(t));

        public void Dispose() => timer.Dispose();
    }
}
