using RepairLib;

partial class ChoiceForm
{
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button OKButton;
    private System.Windows.Forms.RadioButton trueButton;
    private System.Windows.Forms.RadioButton falseButton;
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
        this.cancelButton = new System.Windows.Forms.Button();
        this.OKButton = new System.Windows.Forms.Button();
        this.trueButton = new System.Windows.Forms.RadioButton();
        this.falseButton = new System.Windows.Forms.RadioButton();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(96, 84);
        this.cancelButton.Name = StringTable.DecodeString(234150065);
        this.cancelButton.Size = new System.Drawing.Size(75, 26);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = StringTable.DecodeString(234150084);
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // OKButton
        // 
        this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.OKButton.Location = new System.Drawing.Point(192, 84);
        this.OKButton.Name = StringTable.DecodeString(234150097);
        this.OKButton.Size = new System.Drawing.Size(75, 26);
        this.OKButton.TabIndex = 3;
        this.OKButton.Text = StringTable.DecodeString(234150112);
        this.OKButton.UseVisualStyleBackColor = true;
        // 
        // trueButton
        // 
        this.trueButton.AutoSize = true;
        this.trueButton.Location = new System.Drawing.Point(40, 32);
        this.trueButton.Name = StringTable.DecodeString(234149100);
        this.trueButton.Size = new System.Drawing.Size(47, 17);
        this.trueButton.TabIndex = 0;
        this.trueButton.Text = StringTable.DecodeString(234148866);
        this.trueButton.UseVisualStyleBackColor = true;
        // 
        // falseButton
        // 
        this.falseButton.AutoSize = true;
        this.falseButton.Location = new System.Drawing.Point(136, 32);
        this.falseButton.Name = StringTable.DecodeString(234148877);
        this.falseButton.Size = new System.Drawing.Size(50, 17);
        this.falseButton.TabIndex = 1;
        this.falseButton.Text = StringTable.DecodeString(234148900);
        this.falseButton.UseVisualStyleBackColor = true;
        // 
        // ChoiceForm
        // 
        this.AcceptButton = this.OKButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(288, 128);
        this.ControlBox = false;
        this.Controls.Add(this.falseButton);
        this.Controls.Add(this.trueButton);
        this.Controls.Add(this.OKButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.DecodeString(234148912);
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
