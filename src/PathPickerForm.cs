using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits a path element: a file, or with folderMode a folder, on the drive of the entry's device.
/// The path is kept as the element stores it, without the drive.
/// </summary>
public sealed class PathPickerForm : Form
{
    private TextBox tbPath;
    private Button btnBrowse;
    private string drive;
    private bool folderMode;

    public PathPickerForm(string drive, string currentValue, bool folderMode)
    {
        this.drive = drive;
        this.folderMode = folderMode;
        tbPath = new TextBox();
        tbPath.Name = "tbPath";
        tbPath.Location = new Point(16, 16);
        tbPath.Size = new Size(256, 20);
        tbPath.Text = currentValue;
        btnBrowse = new Button();
        btnBrowse.Name = "btnBrowse";
        btnBrowse.Location = new Point(280, 14);
        btnBrowse.Size = new Size(72, 24);
        btnBrowse.Text = "Browse";
        btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
        Controls.AddRange(new Control[] { tbPath, btnBrowse });
        DialogLayout.Finish(this, "Path", 368, 52);
    }

    public string GetSelectedPath()
    {
        return tbPath.Text;
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        string picked = null;

        if (folderMode)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = drive + tbPath.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
                picked = dialog.SelectedPath;
        }
        else
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = drive + "\\";
            dialog.FileName = drive + tbPath.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
                picked = dialog.FileName;
        }

        // A path on another drive cannot be stored for this device and is not taken.
        if (picked != null && picked.StartsWith(drive, StringComparison.OrdinalIgnoreCase))
            tbPath.Text = picked.Substring(drive.Length);
    }
}
