using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed class MessageForm : Form
{
    private RichTextBox textBox;

    public MessageForm()
    {
        this.InitializeComponent();
    }

    #region General/Designer FormCode
    // - General/Designer FormCode
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
        this.textBox = new RichTextBox();
        this.SuspendLayout();
        // 
        // textBox
        this.textBox.Dock = DockStyle.Fill;
        this.textBox.Font = new Font(StringTable.DecodeString(234148018), 10.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.textBox.Location = new Point(0, 0);
        this.textBox.Name = StringTable.DecodeString(234148241);
        this.textBox.ReadOnly = true;
        this.textBox.Size = new Size(539, 188);
        this.textBox.TabIndex = 0;
        this.textBox.Text = StringTable.DecodeString(234148259);
        this.textBox.TextChanged += new EventHandler((object sender, EventArgs e) => {
        });
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(539, 188);
        this.Controls.Add(this.textBox);
        this.Name = StringTable.DecodeString(234148192);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.DecodeString(234148214);
        this.ResumeLayout(false);
    }
}
#endregion
