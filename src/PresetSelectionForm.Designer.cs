using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class PresetSelectionForm : Form
{
	Button buttonOk;
	Button buttonCancel;
	ComboBox comboBoxEntries;
	
	public PresetSelectionForm ()
	{
		InitializeComponent ();
		comboBoxEntries.SelectedIndex = 0;
	}
	
	int selectedValue = 0;

	public int GetSelectedValue ()
	{
		return selectedValue;
	}

	System.ComponentModel.IContainer components = null;

	protected override void Dispose (bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose ();
		}
		base.Dispose (disposing);
	}

	void InitializeComponent ()
	{
		buttonOk = new Button ();
		buttonCancel = new Button ();
		comboBoxEntries = new ComboBox ();
		SuspendLayout ();
		buttonOk.DialogResult = DialogResult.OK;
		buttonOk.Location = new Point (192, 152);
		buttonOk.Name = "buttonOk";
		buttonOk.Size = new Size (72, 24);
		buttonOk.TabIndex = 1;
		buttonOk.Text = "OK";
		buttonOk.UseVisualStyleBackColor = true;
		buttonCancel.DialogResult = DialogResult.Cancel;
		buttonCancel.Location = new Point (88, 152);
		buttonCancel.Name = "buttonCancel";
		buttonCancel.Size = new Size (72, 24);
		buttonCancel.TabIndex = 2;
		buttonCancel.Text = "Cancel";
		buttonCancel.UseVisualStyleBackColor = true;
		comboBoxEntries.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBoxEntries.FormattingEnabled = true;
		comboBoxEntries.Items.AddRange (new object[] {
			"Default Windows Boot Manager",
			"Windows Boot Loader",
			"Earlier Version of Windows",
			"Windows Memory Diagnostics Tool",
			"Windows Resume Application",
			"Legacy OS Loader",
			"Real Mode Boot Sector"
		});
		comboBoxEntries.Location = new Point (38, 47);
		comboBoxEntries.Name = "comboBoxEntries";
		comboBoxEntries.Size = new Size (194, 21);
		comboBoxEntries.TabIndex = 0;
		comboBoxEntries.SelectedIndexChanged += (sender, e) => {
			switch (comboBoxEntries.SelectedIndex) {
			case 0:
				selectedValue = unchecked((int)0x10100002);
				break;
			case 1:
				selectedValue = unchecked((int)0x10200003);
				break;
			case 2:
				selectedValue = unchecked((int)0x10400009);
				break;
			case 3:
				selectedValue = unchecked((int)0x10200005);
				break;
			case 4:
				selectedValue = unchecked((int)0x10200004);
				break;
			case 5:
				selectedValue = unchecked((int)0x10300006);
				break;
			case 6:
				selectedValue = unchecked((int)0x10400008);
				break;
			default:
				selectedValue = 0;
				break;
			}
		};
		AcceptButton = buttonOk;
		AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = buttonCancel;
		ClientSize = new Size (292, 215);
		ControlBox = false;
		Controls.Add (comboBoxEntries);
		Controls.Add (buttonCancel);
		Controls.Add (buttonOk);
		FormBorderStyle = FormBorderStyle.Fixed3D;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "FormNewBootEntry";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "New Boot Entry";
		ResumeLayout (false);
	}
}
