using RepairLib;

partial class DeviceForm
{
    private System.Windows.Forms.ComboBox OsDeviceCombo;
    private System.Windows.Forms.TextBox PasteBox;
    private System.Windows.Forms.Button OKButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.ComboBox PartitionCombo;
    private System.Windows.Forms.TextBox FilePathBox;
    private System.Windows.Forms.Label OsDeviceLabel;
    private System.Windows.Forms.Label PasteLabel;
    private System.Windows.Forms.Label PartitionLabel;
    private System.Windows.Forms.Label FilePathLabel;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.Button BrowseButton;
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.OsDeviceCombo = new System.Windows.Forms.ComboBox();
        this.PasteBox = new System.Windows.Forms.TextBox();
        this.OKButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.PartitionCombo = new System.Windows.Forms.ComboBox();
        this.FilePathBox = new System.Windows.Forms.TextBox();
        this.OsDeviceLabel = new System.Windows.Forms.Label();
        this.PasteLabel = new System.Windows.Forms.Label();
        this.PartitionLabel = new System.Windows.Forms.Label();
        this.FilePathLabel = new System.Windows.Forms.Label();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.BrowseButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // OsDeviceCombo
        // 
        this.OsDeviceCombo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
        this.OsDeviceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.OsDeviceCombo.FormattingEnabled = true;
        this.OsDeviceCombo.Items.AddRange(new object[] {
        StringTable.DecodeString(234149906),
        StringTable.DecodeString(234148604),
        StringTable.DecodeString(234148365),
        StringTable.DecodeString(234148387),
        StringTable.DecodeString(234148404),
        StringTable.DecodeString(234148424),
        StringTable.DecodeString(234148444),
        StringTable.DecodeString(234148469),
        StringTable.DecodeString(234148744)});
        this.OsDeviceCombo.Location = new System.Drawing.Point(32, 28);
        this.OsDeviceCombo.Name = StringTable.DecodeString(234148765);
        this.OsDeviceCombo.Size = new System.Drawing.Size(144, 21);
        this.OsDeviceCombo.TabIndex = 0;
        // 
        // PasteBox
        // 
        this.PasteBox.Location = new System.Drawing.Point(32, 72);
        this.PasteBox.Name = StringTable.DecodeString(234148784);
        this.PasteBox.Size = new System.Drawing.Size(344, 20);
        this.PasteBox.TabIndex = 1;
        // 
        // OKButton
        // 
        this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.OKButton.Location = new System.Drawing.Point(342, 201);
        this.OKButton.Name = StringTable.DecodeString(234150097);
        this.OKButton.Size = new System.Drawing.Size(75, 26);
        this.OKButton.TabIndex = 6;
        this.OKButton.Text = StringTable.DecodeString(234148800);
        this.OKButton.UseVisualStyleBackColor = true;
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(246, 201);
        this.cancelButton.Name = StringTable.DecodeString(234150065);
        this.cancelButton.Size = new System.Drawing.Size(75, 26);
        this.cancelButton.TabIndex = 5;
        this.cancelButton.Text = StringTable.DecodeString(234148810);
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // PartitionCombo
        // 
        this.PartitionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.PartitionCombo.FormattingEnabled = true;
        this.PartitionCombo.Location = new System.Drawing.Point(32, 115);
        this.PartitionCombo.Name = StringTable.DecodeString(234148824);
        this.PartitionCombo.Size = new System.Drawing.Size(120, 21);
        this.PartitionCombo.TabIndex = 2;
        // 
        // FilePathBox
        // 
        this.FilePathBox.Location = new System.Drawing.Point(32, 159);
        this.FilePathBox.Name = StringTable.DecodeString(234148844);
        this.FilePathBox.Size = new System.Drawing.Size(344, 20);
        this.FilePathBox.TabIndex = 3;
        // 
        // OsDeviceLabel
        // 
        this.OsDeviceLabel.AutoSize = true;
        this.OsDeviceLabel.Location = new System.Drawing.Point(30, 54);
        this.OsDeviceLabel.Name = StringTable.DecodeString(234150731);
        this.OsDeviceLabel.Size = new System.Drawing.Size(92, 13);
        this.OsDeviceLabel.TabIndex = 6;
        this.OsDeviceLabel.Text = StringTable.DecodeString(234148862);
        // 
        // PasteLabel
        // 
        this.PasteLabel.AutoSize = true;
        this.PasteLabel.Location = new System.Drawing.Point(30, 97);
        this.PasteLabel.Name = StringTable.DecodeString(234148631);
        this.PasteLabel.Size = new System.Drawing.Size(32, 13);
        this.PasteLabel.TabIndex = 7;
        this.PasteLabel.Text = StringTable.DecodeString(234148644);
        // 
        // PartitionLabel
        // 
        this.PartitionLabel.AutoSize = true;
        this.PartitionLabel.Location = new System.Drawing.Point(30, 141);
        this.PartitionLabel.Name = StringTable.DecodeString(234148656);
        this.PartitionLabel.Size = new System.Drawing.Size(29, 13);
        this.PartitionLabel.TabIndex = 8;
        this.PartitionLabel.Text = StringTable.DecodeString(234148669);
        // 
        // FilePathLabel
        // 
        this.FilePathLabel.AutoSize = true;
        this.FilePathLabel.Location = new System.Drawing.Point(30, 10);
        this.FilePathLabel.Name = StringTable.DecodeString(234148680);
        this.FilePathLabel.Size = new System.Drawing.Size(31, 13);
        this.FilePathLabel.TabIndex = 9;
        this.FilePathLabel.Text = StringTable.DecodeString(234150187);
        // 
        // BrowseButton
        // 
        this.BrowseButton.Image = Resources.GetImage();
        this.BrowseButton.Location = new System.Drawing.Point(390, 158);
        this.BrowseButton.Name = StringTable.DecodeString(234148693);
        this.BrowseButton.Size = new System.Drawing.Size(23, 23);
        this.BrowseButton.TabIndex = 4;
        this.BrowseButton.UseVisualStyleBackColor = true;
        this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
        // 
        // DeviceForm
        // 
        this.AcceptButton = this.OKButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(429, 240);
        this.ControlBox = false;
        this.Controls.Add(this.BrowseButton);
        this.Controls.Add(this.FilePathLabel);
        this.Controls.Add(this.PartitionLabel);
        this.Controls.Add(this.PasteLabel);
        this.Controls.Add(this.OsDeviceLabel);
        this.Controls.Add(this.FilePathBox);
        this.Controls.Add(this.PartitionCombo);
        this.Controls.Add(this.OKButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.PasteBox);
        this.Controls.Add(this.OsDeviceCombo);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.DecodeString(234148710);
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.DecodeString(234151141);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
