using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PiggybackControl;
using PWLib.UserControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PiggybackControl.Tests
{
    /// <summary>
    /// Uses PiggybackMainForm as a person would: its controls by their designer names, and its
    /// handlers by name where no click reaches them.
    /// </summary>
    static class FormDriver
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static PiggybackMainForm ShowForm()
        {
            var form = new PiggybackMainForm();
            form.Show();
            return form;
        }

        public static void Click(Form form, string control)
        {
            Get<Button>(form, control).PerformClick();
        }

        public static void Tick(PiggybackMainForm form)
        {
            typeof(PiggybackMainForm).GetMethod("timerRefresh_Tick", Members).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        public static string Status(PiggybackMainForm form)
        {
            return Get<TextBox>(form, "textBoxStatus").Text;
        }

        /// <summary>
        /// Raises MouseDown or MouseUp on a button, as pressing or releasing it does.
        /// </summary>
        public static void Mouse(PiggybackMainForm form, string button, bool down)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            typeof(Control).GetMethod(down ? "OnMouseDown" : "OnMouseUp", Members).Invoke(Get<Button>(form, button), new object[] { args });
        }

        /// <summary>
        /// Adds a calibration point while disconnected, through the manual boxes and "Add point".
        /// </summary>
        public static void AddManualPoint(PiggybackMainForm form, double altitudeDegs, double position)
        {
            Get<ucDoubleUpDown>(form, "numericAltitudeDegs").DoubleValue = altitudeDegs;
            Get<ucDoubleUpDown>(form, "numericPiggybackPosition").DoubleValue = position;
            Tick(form);
            Click(form, "buttonAddCalibrationPoint");
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and answers them in order: types fileName, if
        /// given, into the dialog's focused box and clicks the button with the given text. Returns
        /// the labels that the dialogs showed.
        /// </summary>
        public static List<string> AnswerDialogs(Action action, string fileName, params string[] buttons)
        {
            var seen = new List<string>();
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null || answered.Count == buttons.Length)
                    return;
                answered.Add(dialog);
                seen.AddRange(All(dialog).OfType<Label>().Select(l => l.Text));
                if (fileName != null && dialog.ActiveControl is ComboBox)
                    dialog.ActiveControl.Text = fileName;
                All(dialog).OfType<Button>().Single(b => b.Text == buttons[answered.Count - 1]).PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(buttons.Length, answered.Count);
            return seen;
        }

        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
