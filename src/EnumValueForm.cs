using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits an integer element that takes the members of an enumeration, listed by name.
/// </summary>
public sealed class EnumValueForm : Form
{
    private ComboBox cbValues;
    private Type enumType;

    public EnumValueForm(Type enumType, int value)
    {
        this.enumType = enumType;
        cbValues = new ComboBox();
        cbValues.Name = "cbValues";
        cbValues.DropDownStyle = ComboBoxStyle.DropDownList;
        cbValues.Location = new Point(16, 16);
        cbValues.Size = new Size(320, 21);
        cbValues.Items.AddRange(Enum.GetNames(enumType));
        Controls.Add(cbValues);
        DialogLayout.Finish(this, enumType.Name, 352, 52);

        // A value that is no member of the enumeration starts on the first member.
        string name = Enum.GetName(enumType, Enum.ToObject(enumType, value));
        cbValues.SelectedIndex = name == null ? 0 : cbValues.Items.IndexOf(name);
    }

    /// <summary>
    /// The value of the chosen member.
    /// </summary>
    public long GetValue()
    {
        return Convert.ToInt64(Enum.Parse(enumType, (string)cbValues.SelectedItem));
    }
}
