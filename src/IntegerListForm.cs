using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Edits an integer list element as text: values separated by spaces, either all hexadecimal
/// with a "0x" prefix or all decimal. Switching the base rewrites the values in the other one.
/// </summary>
public sealed class IntegerListForm : Form
{
    private TextBox tbValues;
    private RadioButton rbHex;
    private RadioButton rbDecimal;

    public IntegerListForm()
    {
        tbValues = new TextBox();
        tbValues.Name = "tbValues";
        tbValues.Location = new Point(16, 16);
        tbValues.Size = new Size(336, 20);
        rbHex = new RadioButton();
        rbHex.Name = "rbHex";
        rbHex.AutoSize = true;
        rbHex.Checked = true;
        rbHex.Location = new Point(16, 48);
        rbHex.Text = "Hexadecimal";
        rbDecimal = new RadioButton();
        rbDecimal.Name = "rbDecimal";
        rbDecimal.AutoSize = true;
        rbDecimal.Location = new Point(136, 48);
        rbDecimal.Text = "Decimal";
        rbHex.CheckedChanged += new EventHandler(this.rbHex_CheckedChanged);
        Controls.AddRange(new Control[] { tbValues, rbHex, rbDecimal });
        DialogLayout.Finish(this, "Integer list", 368, 80);
    }

    /// <summary>
    /// Takes the list as it is shown: hexadecimal values, each followed by a space.
    /// </summary>
    public void SetValues(string values)
    {
        rbHex.Checked = true;
        tbValues.Text = values;
    }

    public string GetValues()
    {
        return tbValues.Text;
    }

    public bool IsHexadecimal()
    {
        return rbHex.Checked;
    }

    private void rbHex_CheckedChanged(object sender, EventArgs e)
    {
        string[] parts = tbValues.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string text = string.Empty;
        ulong value;

        foreach (string part in parts)
        {
            // The text is rewritten only when every value is valid in the base it is leaving.
            if (rbHex.Checked && ulong.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                text += "0x" + value.ToString("X", CultureInfo.InvariantCulture) + " ";
            else if (!rbHex.Checked && part.StartsWith("0x", StringComparison.OrdinalIgnoreCase) &&
                     ulong.TryParse(part.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
                text += value.ToString(CultureInfo.InvariantCulture) + " ";
            else
                return;
        }

        tbValues.Text = text;
    }
}
