using System;
using System.Reflection;
using System.Windows.Forms;

namespace TallaVia.Tests
{
    /// <summary>
    /// Reaches a form's private members and answers the modal windows it opens, from a timer that
    /// runs inside their message loop.
    /// </summary>
    static class FormDriver
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); ; t = t.BaseType)
                if (t.GetField(name, Any) != null)
                    return (T)t.GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            for (Type t = owner.GetType(); ; t = t.BaseType)
                if (t.GetMethod(method, Any) != null)
                    return t.GetMethod(method, Any).Invoke(owner, args);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Runs act on the first open form with that title, once, as soon as it is shown.
        /// </summary>
        public static void WhenShown(string title, Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Text == title && f.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Types path into the file dialog with that title and presses its Save or Open button.
        /// </summary>
        public static void AnswerFileDialog(string title, string path)
        {
            WhenShown(title, delegate (Form dialog)
            {
                foreach (Control c in dialog.Controls)
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList)
                        c.Text = path;
                foreach (Control c in dialog.Controls)
                    if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                        ((Button)c).PerformClick();
            });
        }
    }
}
