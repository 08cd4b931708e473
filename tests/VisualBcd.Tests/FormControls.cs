using System;
using System.Reflection;
using System.Windows.Forms;

namespace VisualBcd.Tests
{
    internal static class FormControls
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // A click on a form that is not shown, where PerformClick does nothing.
        public static void Click(Button button)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }
    }
}
