using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Picks the preferred locale of an entry from the specific cultures, by name such as "en-US".
/// </summary>
public sealed class CultureSelectionForm : Form
{
    private ComboBox cbCultures;

    public CultureSelectionForm(string current)
    {
        cbCultures = new ComboBox();
        cbCultures.Name = "cbCultures";
        cbCultures.DropDownStyle = ComboBoxStyle.DropDownList;
        cbCultures.Location = new Point(16, 16);
        cbCultures.Size = new Size(240, 21);
        cbCultures.Sorted = true;

        foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            cbCultures.Items.Add(culture.Name);

        Controls.Add(cbCultures);
        DialogLayout.Finish(this, "Locale", 272, 52);

        int index = -1;

        for (int i = 0; i < cbCultures.Items.Count && index == -1; i++)
        {
            if (string.Equals((string)cbCultures.Items[i], current, StringComparison.OrdinalIgnoreCase))
                index = i;
        }

        cbCultures.SelectedIndex = index;
    }

    public string GetSelectedCulture()
    {
        return cbCultures.Text;
    }
}
