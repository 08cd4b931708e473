using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>
/// The boot sequence editor of the boot manager. A custom boot sequence 0x54000000 + id starts
/// an application entry when its key is pressed at boot; the key and the id are kept as a pair in
/// the boot manager's custom actions list. Add (OK) adds or replaces the sequence with the chosen
/// id, Remove (No) removes the chosen existing sequence.
/// </summary>
public sealed class BootSequenceDialog : Form
{
    // The function keys F1 to F12 and their keyboard scan codes. F11 and F12 need extended console
    // input, so they are offered only where it is on.
    private static readonly string[] keyNames = { "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12" };
    private static readonly int[] keyCodes = { 0x3B, 0x3C, 0x3D, 0x3E, 0x3F, 0x40, 0x41, 0x42, 0x43, 0x44, 0x85, 0x86 };
    private ComboBox cbEntries;
    private NumericUpDown nudId;
    private ComboBox cbKey;
    private ListBox lbSequences;
    private TextBox tbSequence;
    private Button btnAdd;
    private Button btnRemove;
    private Button btnCancel;

    /// <summary>
    /// entries holds the application ids, each followed by the list separator; sequenceEntries
    /// the existing sequences as "key ids|"; sequence the custom actions list as shown; flag
    /// whether extended console input is on.
    /// </summary>
    public BootSequenceDialog(MainForm owner, string entries, string sequenceEntries, string sequence, bool flag)
    {
        InitializeComponent();

        // Every store id stands in braces, so the ids are found whatever separator joins them.
        foreach (Match id in Regex.Matches(entries, "\\{[^}]*\\}"))
            cbEntries.Items.Add(owner == null ? id.Value : owner.GetEntryDescription(id.Value) + " " + id.Value);

        foreach (string entry in sequenceEntries.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            lbSequences.Items.Add(entry);

        for (int i = 0; i < (flag ? keyNames.Length : 10); i++)
            cbKey.Items.Add(keyNames[i]);

        tbSequence.Text = sequence;

        if (cbEntries.Items.Count > 0)
            cbEntries.SelectedIndex = 0;

        cbKey.SelectedIndex = 0;
        btnAdd.Enabled = cbEntries.Items.Count > 0;
        btnRemove.Enabled = false;
    }

    /// <summary>
    /// The sequence number: the sequence is element 0x54000000 plus this id.
    /// </summary>
    public int GetSelectedId()
    {
        return (int)nudId.Value;
    }

    /// <summary>
    /// The index of the chosen application in the order of the entries handed in.
    /// </summary>
    public int GetSelectedDeviceIndex()
    {
        return cbEntries.SelectedIndex;
    }

    /// <summary>
    /// The scan code of the chosen key, as "0x" and hex digits.
    /// </summary>
    public string GetSelectedDeviceKey()
    {
        return "0x" + keyCodes[cbKey.SelectedIndex].ToString("X");
    }

    /// <summary>
    /// The key of the chosen existing sequence, such as "0x54000001", or null when none is chosen.
    /// </summary>
    public string GetSelectedEntryName()
    {
        if (lbSequences.SelectedIndex == -1)
            return null;

        string entry = (string)lbSequences.SelectedItem;
        int space = entry.IndexOf(' ');

        return space == -1 ? entry : entry.Substring(0, space);
    }

    private void InitializeComponent()
    {
        cbEntries = new ComboBox();
        cbEntries.Name = "cbEntries";
        cbEntries.DropDownStyle = ComboBoxStyle.DropDownList;
        cbEntries.Location = new Point(96, 16);
        cbEntries.Size = new Size(336, 21);
        nudId = new NumericUpDown();
        nudId.Name = "nudId";
        nudId.Minimum = 1;
        nudId.Maximum = 255;
        nudId.Location = new Point(96, 48);
        nudId.Size = new Size(64, 20);
        cbKey = new ComboBox();
        cbKey.Name = "cbKey";
        cbKey.DropDownStyle = ComboBoxStyle.DropDownList;
        cbKey.Location = new Point(256, 48);
        cbKey.Size = new Size(64, 21);
        lbSequences = new ListBox();
        lbSequences.Name = "lbSequences";
        lbSequences.Location = new Point(16, 88);
        lbSequences.Size = new Size(416, 82);
        lbSequences.SelectedIndexChanged += new EventHandler((object sender, EventArgs e) => {
            btnRemove.Enabled = lbSequences.SelectedIndex != -1;
        });
        tbSequence = new TextBox();
        tbSequence.Name = "tbSequence";
        tbSequence.ReadOnly = true;
        tbSequence.Location = new Point(16, 176);
        tbSequence.Size = new Size(416, 20);
        btnAdd = DialogLayout.NewButton("btnAdd", "Add", DialogResult.OK, new Point(357, 208));
        btnRemove = DialogLayout.NewButton("btnRemove", "Remove", DialogResult.No, new Point(272, 208));
        btnCancel = DialogLayout.NewButton("btnCancel", "Cancel", DialogResult.Cancel, new Point(187, 208));
        Controls.AddRange(new Control[] { NewLabel("Application", 16, 20), NewLabel("Sequence", 16, 52), NewLabel("Key", 208, 52),
                                          cbEntries, nudId, cbKey, lbSequences, tbSequence, btnAdd, btnRemove, btnCancel });
        AcceptButton = btnAdd;
        CancelButton = btnCancel;
        DialogLayout.Frame(this, "Boot sequence", new Size(448, 250));
    }

    private static Label NewLabel(string text, int left, int top)
    {
        Label label = new Label();
        label.AutoSize = true;
        label.Location = new Point(left, top);
        label.Text = text;
        return label;
    }
}
