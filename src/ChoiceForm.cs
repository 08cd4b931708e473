using System.Windows.Forms;
using RepairLib;

public sealed partial class ChoiceForm : Form
{
    public ChoiceForm(string title, bool value)
    {
        InitializeComponent();

        this.Text = title;
        trueButton.Checked = value;
        falseButton.Checked = !value;
    }

    public bool IsFirstOptionChecked()
    {
        return trueButton.Checked;
    }
}
