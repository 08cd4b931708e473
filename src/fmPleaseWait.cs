using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shown while the entries of a store are read.
/// </summary>
public sealed class fmPleaseWait : Form
{
    private Label lbWait;

    public fmPleaseWait()
    {
        lbWait = new Label();
        lbWait.Dock = DockStyle.Fill;
        lbWait.TextAlign = ContentAlignment.MiddleCenter;
        lbWait.Text = "Reading the store, please wait...";
        Controls.Add(lbWait);
        ClientSize = new Size(256, 64);
        ControlBox = false;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Please wait";
    }
}
