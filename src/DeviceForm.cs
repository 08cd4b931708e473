using System;
using System.Windows.Forms;
using System.IO;
using RepairLib;

public sealed partial class DeviceForm : Form
{
    public DeviceForm(DeviceSettings settings)
    {
        InitializeComponent();

        OsDeviceCombo.SelectedIndex = (int)settings.GetDeviceType();
        PasteBox.Text = settings.GetAdditionalOptions();

        string[] drives = Util.GetFixedDrives();
        int i = 0;
        while (drives[i] != null)
        {
            PartitionCombo.Items.Add(drives[i++]);
        }
        PartitionCombo.Items.Add(StringTable.DecodeString(234148729));
        PartitionCombo.Items.Add(StringTable.DecodeString(234148998));
        PartitionCombo.Text = settings.GetDrive();
        FilePathBox.Text = settings.GetFilePath();
    }

    public BcdDeviceData.BootDeviceType GetSelectedDeviceType()
    {
        return (BcdDeviceData.BootDeviceType)OsDeviceCombo.SelectedIndex;
    }

    public string GetAdditionalOptions()
    {
        return PasteBox.Text;
    }

    public string GetFileName()
    {
        return FilePathBox.Text;
    }

    public string GetDriveLetter()
    {
        return PartitionCombo.Text.ToUpper();
    }

    private void BrowseButton_Click(object sender, EventArgs e)
    {
        if (!Util.IsValidDriveLetter(GetDriveLetter()))
        {
            MessageBox.Show(StringTable.DecodeString(234149013), StringTable.DecodeString(234151015));
        }
        else
        {
            openFileDialog1.Title = StringTable.DecodeString(234149048);
            openFileDialog1.RestoreDirectory = true;
            string guessAtPathname = GetDriveLetter() + FilePathBox.Text;
            openFileDialog1.FileName = guessAtPathname;
            if (!Util.isFileNameOK(guessAtPathname))
            {
                MessageBox.Show(StringTable.DecodeString(234149066), StringTable.DecodeString(234151015));
            }
            else
            {
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(guessAtPathname);

                DialogResult result = openFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string pathname = openFileDialog1.FileName;
                    FilePathBox.Text = pathname.Substring(2);
                    PartitionCombo.Text = pathname.Substring(0, 2);
                }
            }
        }
    }
}
