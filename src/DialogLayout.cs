using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The frame that the editor and entry dialogs share: buttons that close with their
/// DialogResult, and a fixed, centred window without icon.
/// </summary>
internal static class DialogLayout
{
    public static Button NewButton(string name, string text, DialogResult result, Point location)
    {
        Button button = new Button();
        button.DialogResult = result;
        button.Name = name;
        button.Location = location;
        button.Size = new Size(75, 26);
        button.Text = text;
        return button;
    }

    public static void Frame(Form form, string title, Size clientSize)
    {
        form.ClientSize = clientSize;
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.MaximizeBox = false;
        form.MinimizeBox = false;
        form.ShowIcon = false;
        form.StartPosition = FormStartPosition.CenterScreen;
        form.Text = title;
    }

    /// <summary>
    /// Adds OK and Cancel below the given height, as AcceptButton and CancelButton, and frames the
    /// dialog.
    /// </summary>
    public static void Finish(Form form, string title, int width, int top)
    {
        Button btnCancel = NewButton("btnCancel", "Cancel", DialogResult.Cancel, new Point(width - 176, top));
        Button btnOK = NewButton("btnOK", "OK", DialogResult.OK, new Point(width - 91, top));

        form.Controls.Add(btnCancel);
        form.Controls.Add(btnOK);
        form.AcceptButton = btnOK;
        form.CancelButton = btnCancel;
        Frame(form, title, new Size(width, top + 42));
    }
}
