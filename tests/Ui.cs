using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the windows that a call opens: a WinForms timer, ticking inside the modal loop of a
    /// message box or dialog, hands each open window of the given kind to the test.
    /// </summary>
    static class Ui
    {
        public static void WhileOpen(string formType, Action<Form> act, Action call)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == formType && f.Visible).ToList())
                {
                    act(form);
                }
            };
            timer.Start();
            try { call(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Presses the button for the answer (else the only one) in each message box; gives "text | caption" of each.</summary>
        public static List<string> AnswerMessageBoxes(DialogResult answer, Action call)
        {
            var seen = new List<string>();
            WhileOpen("MessageBoxForm", box =>
            {
                seen.Add(Field<string>(box, "msgbox_text") + " | " + box.Text);
                Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer)
                                ?? box.Controls.OfType<Button>().First();
                button.PerformClick();
            }, call);
            return seen;
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Raises a control's event the way the control itself does, through its protected On... method.</summary>
        public static void Raise(object control, string onEvent, EventArgs args)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
        }
    }
}
