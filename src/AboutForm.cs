using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Help > About: the program's name and version.
/// </summary>
public sealed class AboutForm : Form
{
    private Label lbAbout;
    private Button btnOK;

    public AboutForm()
    {
        lbAbout = new Label();
        lbAbout.Location = new Point(16, 16);
        lbAbout.Size = new Size(256, 40);
        lbAbout.Text = Application.ProductName + "\r\nVersion " + Application.ProductVersion;
        btnOK = new Button();
        btnOK.DialogResult = DialogResult.OK;
        btnOK.Location = new Point(197, 64);
        btnOK.Size = new Size(75, 26);
        btnOK.Text = "OK";
        Controls.AddRange(new Control[] { lbAbout, btnOK });
        AcceptButton = btnOK;
        CancelButton = btnOK;
        ClientSize = new Size(288, 106);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowIcon = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "About " + Application.ProductName;
    }
}
