using System.Windows.Forms;

namespace VisualBcd.Tests
{
    internal static class FormControls
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
