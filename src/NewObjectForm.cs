using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// New > Object: picks one of the well-known inheritable objects, by its bcdedit name, and gives
/// the object type to create it with.
/// </summary>
public sealed class NewObjectForm : Form
{
    // The bcdedit names that CodeTable knows, with the inherit object type of each.
    private static readonly string[] names = { "{badmemory}", "{bootloadersettings}", "{dbgsettings}",
                                               "{emssettings}", "{globalsettings}", "{resumeloadersettings}" };
    private static readonly int[] types = { 0x20100000, 0x20200003, 0x20100000,
                                            0x20100000, 0x20100000, 0x20200004 };
    private ListBox lbObjects;

    public NewObjectForm()
    {
        lbObjects = new ListBox();
        lbObjects.Name = "lbObjects";
        lbObjects.Location = new Point(16, 16);
        lbObjects.Size = new Size(240, 96);
        lbObjects.Items.AddRange(names);
        Controls.Add(lbObjects);
        DialogLayout.Finish(this, "New object", 272, 124);
    }

    public string GetObjectName()
    {
        return lbObjects.SelectedIndex == -1 ? string.Empty : names[lbObjects.SelectedIndex];
    }

    /// <summary>
    /// The object type of the chosen object, or 0 when none is chosen.
    /// </summary>
    public int GetObjectType()
    {
        return lbObjects.SelectedIndex == -1 ? 0 : types[lbObjects.SelectedIndex];
    }
}
