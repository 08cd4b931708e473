using System.Drawing;
using System.Windows.Forms;

namespace RepairLib
{
    /// <summary>
    /// Asks for the Windows folder that the boot files and a new store are made from, and the
    /// drive that receives them. The first drive item is the default that Tools > Repair BCD
    /// passes on without a target drive.
    /// </summary>
    public sealed class RepairBcdDialog : Form
    {
        private Label lbFolder;
        private TextBox tbFolder;
        private Button btnBrowse;
        private Label lbDrive;
        private ComboBox cbDrive;

        public RepairBcdDialog()
        {
            InitializeComponent();

            cbDrive.Items.Add(StringTable.DecodeString(234131476));

            string[] drives = Util.GetFixedDrives();

            for (int i = 0; drives[i] != null; i++)
                cbDrive.Items.Add(drives[i]);

            cbDrive.SelectedIndex = 0;
        }

        /// <summary>
        /// The Windows folder, or an empty string when none is given.
        /// </summary>
        public string OSFolder
        {
            get { return tbFolder.Text.Trim(); }
        }

        public string BcdDrive
        {
            get { return cbDrive.Text; }
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Windows folder";
            dialog.SelectedPath = tbFolder.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
                tbFolder.Text = dialog.SelectedPath;
        }

        private void InitializeComponent()
        {
            this.lbFolder = new Label();
            this.tbFolder = new TextBox();
            this.btnBrowse = new Button();
            this.lbDrive = new Label();
            this.cbDrive = new ComboBox();
            this.SuspendLayout();
            this.lbFolder.AutoSize = true;
            this.lbFolder.Location = new Point(16, 20);
            this.lbFolder.Text = "Windows folder";
            this.tbFolder.Location = new Point(112, 16);
            this.tbFolder.Size = new Size(152, 20);
            this.btnBrowse.Location = new Point(272, 14);
            this.btnBrowse.Size = new Size(67, 24);
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.lbDrive.AutoSize = true;
            this.lbDrive.Location = new Point(16, 56);
            this.lbDrive.Text = "Target drive";
            this.cbDrive.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDrive.Location = new Point(112, 52);
            this.cbDrive.Size = new Size(152, 21);
            this.Controls.AddRange(new Control[] { this.lbFolder, this.tbFolder, this.btnBrowse, this.lbDrive, this.cbDrive });
            DialogLayout.Finish(this, "Repair BCD", 356, 96);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
