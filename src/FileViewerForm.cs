using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The first-run notice. Program records the acceptance after OK; any other result ends the
/// process.
/// </summary>
public sealed class FileViewerForm : Form
{
    private Label lbNotice;

    public FileViewerForm()
    {
        lbNotice = new Label();
        lbNotice.Location = new Point(16, 16);
        lbNotice.Size = new Size(400, 96);
        lbNotice.Text = "This program changes the boot configuration of this computer. A wrong change " +
                        "can leave Windows unable to start. Make a backup of the store before you edit " +
                        "it, and use the program at your own risk.\r\n\r\nChoose OK to accept this notice.";
        Controls.Add(lbNotice);
        DialogLayout.Finish(this, "Notice", 432, 124);
        // OK takes the first focus, so Enter accepts the notice.
        ActiveControl = (Button)AcceptButton;
    }
}
