using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits an unsigned 64-bit integer element.
/// </summary>
public sealed class NumericInputForm : Form
{
    private NumericUpDown nudNumber;

    public NumericInputForm(string caption)
    {
        nudNumber = new NumericUpDown();
        nudNumber.Name = "nudNumber";
        nudNumber.Minimum = 0m;
        nudNumber.Maximum = ulong.MaxValue;
        nudNumber.DecimalPlaces = 0;
        nudNumber.Location = new Point(16, 16);
        nudNumber.Size = new Size(240, 20);
        Controls.Add(nudNumber);
        DialogLayout.Finish(this, caption, 272, 52);
    }

    public void SetNumber(decimal value)
    {
        nudNumber.Value = value;
    }

    public decimal GetNumber()
    {
        return nudNumber.Value;
    }
}
