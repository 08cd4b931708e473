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
        btnOK = DialogLayout.NewButton("btnOK", "OK", DialogResult.OK, new Point(197, 64));
        Controls.AddRange(new Control[] { lbAbout, btnOK });
        AcceptButton = btnOK;
        CancelButton = btnOK;
        DialogLayout.Frame(this, "About " + Application.ProductName, new Size(288, 106));
    }
}
