using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SoftwareLicensing.Tests
{
    /// <summary>What the tests do with the client's windows as a user would.</summary>
    static class Ui
    {
        /// <summary>Every control inside the root, depth first.</summary>
        public static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child)) yield return descendant;
            }
        }

        /// <summary>Whether a user sees the control: it and each control it sits in are visible, and more than half of each is inside the one around it.</summary>
        public static bool Shown(Control control)
        {
            for (; control.Parent != null; control = control.Parent)
            {
                Rectangle seen = Rectangle.Intersect(control.Parent.ClientRectangle, control.Bounds);
                if (!control.Visible || seen.Width * 2 <= control.Width || seen.Height * 2 <= control.Height) return false;
            }
            return control.Visible;
        }

        /// <summary>Raises the control's event through its On... method, as the control does on a user's act.</summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>Answers the next modal form of that type (a MessageBox is a plain Form) with the action.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(open => open.Modal);
                if (form == null) return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }
    }
}
