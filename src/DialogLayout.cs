using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The frame that the editor and entry dialogs share: OK and Cancel buttons with their
/// DialogResult, set as AcceptButton and CancelButton, below the given height, on a fixed,
/// centred window.
/// </summary>
internal static class DialogLayout
{
    public static void Finish(Form form, string title, int width, int top)
    {
        Button btnCancel = new Button();
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Name = "btnCancel";
        btnCancel.Location = new Point(width - 176, top);
        btnCancel.Size = new Size(75, 26);
        btnCancel.Text = "Cancel";

        Button btnOK = new Button();
        btnOK.DialogResult = DialogResult.OK;
        btnOK.Name = "btnOK";
        btnOK.Location = new Point(width - 91, top);
        btnOK.Size = new Size(75, 26);
        btnOK.Text = "OK";

        form.Controls.Add(btnCancel);
        form.Controls.Add(btnOK);
        form.AcceptButton = btnOK;
        form.CancelButton = btnCancel;
        form.ClientSize = new Size(width, top + 42);
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.MaximizeBox = false;
        form.MinimizeBox = false;
        form.ShowIcon = false;
        form.StartPosition = FormStartPosition.CenterScreen;
        form.Text = title;
    }
}
