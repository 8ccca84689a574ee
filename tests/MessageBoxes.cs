using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Answers the message boxes that a call opens: a WinForms timer, ticking inside the box's own
    /// modal loop, records each box's text and caption and presses the button for the answer.
    /// </summary>
    static class MessageBoxes
    {
        public static List<string> Answer(DialogResult answer, System.Action call)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    seen.Add(box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box) + " | " + box.Text);
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer)
                                    ?? box.Controls.OfType<Button>().First();
                    button.PerformClick();
                }
            };
            timer.Start();
            try { call(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }
}
