using System.Drawing;
using System.Windows.Forms;

namespace RepairLib
{
    /// <summary>
    /// Asks how the boot code of a volume is rewritten: the boot code kind (NT 6 or NT 5), the
    /// target volume, whether volumes are dismounted by force, and whether the master boot record
    /// is written as well. Tools > Repair boot turns the choices into the repair tool's arguments.
    /// </summary>
    public sealed class RepairBootDialog : Form
    {
        private RadioButton rbNt60;
        private RadioButton rbNt52;
        private Label lbDrive;
        private ComboBox cbDrive;
        private CheckBox chkForce;
        private CheckBox chkFixMbr;

        public RepairBootDialog()
        {
            InitializeComponent();

            string[] drives = Util.GetFixedDrives();

            for (int i = 0; drives[i] != null; i++)
                cbDrive.Items.Add(drives[i]);

            cbDrive.Items.Add("SYS");
            cbDrive.Items.Add("ALL");
            cbDrive.SelectedIndex = 0;
        }

        public bool NT60
        {
            get { return rbNt60.Checked; }
        }

        public string Drive
        {
            get { return cbDrive.Text; }
        }

        public bool Force
        {
            get { return chkForce.Checked; }
        }

        public bool FixMbr
        {
            get { return chkFixMbr.Checked; }
        }

        private void InitializeComponent()
        {
            this.rbNt60 = new RadioButton();
            this.rbNt52 = new RadioButton();
            this.lbDrive = new Label();
            this.cbDrive = new ComboBox();
            this.chkForce = new CheckBox();
            this.chkFixMbr = new CheckBox();
            this.SuspendLayout();
            this.rbNt60.AutoSize = true;
            this.rbNt60.Checked = true;
            this.rbNt60.Location = new Point(16, 16);
            this.rbNt60.Text = "Boot code for Windows Vista and later (NT 6)";
            this.rbNt52.AutoSize = true;
            this.rbNt52.Location = new Point(16, 40);
            this.rbNt52.Text = "Boot code for Windows XP and earlier (NT 5)";
            this.lbDrive.AutoSize = true;
            this.lbDrive.Location = new Point(16, 76);
            this.lbDrive.Text = "Volume";
            this.cbDrive.Location = new Point(88, 72);
            this.cbDrive.Size = new Size(96, 21);
            this.chkForce.AutoSize = true;
            this.chkForce.Location = new Point(16, 108);
            this.chkForce.Text = "Dismount the volume by force";
            this.chkFixMbr.AutoSize = true;
            this.chkFixMbr.Location = new Point(16, 132);
            this.chkFixMbr.Text = "Write the master boot record too";
            this.Controls.AddRange(new Control[] { this.rbNt60, this.rbNt52, this.lbDrive, this.cbDrive, this.chkForce, this.chkFixMbr });
            DialogLayout.Finish(this, "Repair boot", 356, 168);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
