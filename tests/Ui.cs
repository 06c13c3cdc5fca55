using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The screens share one display and message loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    /// <summary>
    /// Drives the screens as a person would: hosts a control on a shown form, finds its parts by
    /// name, and answers the modal dialogs it opens.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Puts the control on a shown form, as a host does.
        /// </summary>
        public static T Host<T>(T control) where T : Control
        {
            var form = new Form { Width = control.Width + 40, Height = control.Height + 60 };
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the action and answers, in order, the modal dialogs it opens, a dialog opened by an
        /// answer included. Returns what each dialog said: a message box's message, else its title.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var said = new List<string>();
            var timers = new List<Timer>();
            Watch(said, answers, new HashSet<Form>(Application.OpenForms.Cast<Form>()), timers);
            try
            {
                action();
            }
            finally
            {
                timers.ForEach(x => x.Dispose());
            }
            return said;
        }

        /// <summary>
        /// Waits for the next dialog with a timer of its own, since a timer does not tick again
        /// while its answer waits in a nested dialog.
        /// </summary>
        private static void Watch(List<string> said, Action<Form>[] answers, HashSet<Form> open, List<Timer> timers)
        {
            var timer = new Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(x => !open.Contains(x) && x.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                open.Add(dialog);
                // Mono's message box draws its text itself and keeps it in this field.
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                said.Add(message != null ? (string)message.GetValue(dialog) : dialog.Text);
                if (said.Count < answers.Length)
                    Watch(said, answers, open, timers);
                answers[said.Count - 1](dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Raises an event of the control the way its own input handling does, through its
        /// protected On... method: a pick from a list, a double-click, a menu click.
        /// </summary>
        public static void Raise(Control control, string onMethod, EventArgs e)
        {
            control.GetType().GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Types the text into the box and leaves it; returns the messages shown.
        /// </summary>
        public static List<string> Validate(TextBox box, string text)
        {
            box.Text = text;
            return Answer(() => box.FindForm().ValidateChildren(), x => x.Close());
        }

        public static Action<Form> Click(string buttonText)
        {
            return dialog => AllControls(dialog).OfType<Button>().First(x => x.Text == buttonText).PerformClick();
        }

        /// <summary>
        /// Answers a file dialog with a file, chosen under its filterIndex-th filter (from 1), and
        /// its Open or Save button.
        /// </summary>
        public static Action<Form> ChooseFile(string fileName, int filterIndex = 1, string button = "Open")
        {
            return dialog =>
            {
                var combos = dialog.Controls.OfType<ComboBox>().ToList();
                combos.Single(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = filterIndex - 1;
                combos.Single(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                Click(button)(dialog);
            };
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
    }
}
