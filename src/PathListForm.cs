using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

/// <summary>
/// Edits an object or object list element: the ids of objects of the open store, in order. The
/// objects to pick from are read from the store when the dialog is shown.
/// </summary>
public sealed class PathListForm : Form
{
    private ListBox lbObjects;
    private ListBox lbPaths;
    private Button btnAdd;
    private Button btnRemove;
    private Button btnUp;
    private Button btnDown;
    private string storePath;
    private bool onlyOne;

    /// <summary>
    /// currentValue is the shown id list, each id followed by a space. With multiSelect false, or
    /// for a single object, only one id may stay in the list.
    /// </summary>
    public PathListForm(string currentValue, string storePath, bool multiSelect, bool singleObject)
    {
        this.storePath = storePath;
        this.onlyOne = !multiSelect || singleObject;
        lbObjects = new ListBox();
        lbObjects.Name = "lbObjects";
        lbObjects.Location = new Point(16, 16);
        lbObjects.Size = new Size(272, 160);
        lbObjects.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
        lbPaths = new ListBox();
        lbPaths.Name = "lbPaths";
        lbPaths.Location = new Point(376, 16);
        lbPaths.Size = new Size(272, 160);
        btnAdd = NewButton("btnAdd", "Add >", 16, new EventHandler(this.btnAdd_Click));
        btnRemove = NewButton("btnRemove", "< Remove", 48, new EventHandler(this.btnRemove_Click));
        btnUp = NewButton("btnUp", "Up", 96, new EventHandler(this.btnUp_Click));
        btnDown = NewButton("btnDown", "Down", 128, new EventHandler(this.btnDown_Click));
        Controls.AddRange(new Control[] { lbObjects, lbPaths, btnAdd, btnRemove, btnUp, btnDown });
        DialogLayout.Finish(this, "Objects", 664, 192);

        foreach (string id in currentValue.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            lbPaths.Items.Add(new PathListItem(id));

        UpdateOK();
    }

    /// <summary>
    /// The chosen ids, as PathListItems, in order.
    /// </summary>
    public ListBox GetPathList()
    {
        return lbPaths;
    }

    /// <summary>
    /// Adds an id to the end of the list; where only one may stay, it replaces the list.
    /// </summary>
    internal void AddId(string id)
    {
        if (onlyOne)
            lbPaths.Items.Clear();

        lbPaths.Items.Add(new PathListItem(id));
        UpdateOK();
    }

    // Where only one id may stay, OK does not close the dialog with none.
    private void UpdateOK()
    {
        ((Button)AcceptButton).Enabled = !onlyOne || lbPaths.Items.Count > 0;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        ConnectionOptions options = new ConnectionOptions();
        options.Impersonation = ImpersonationLevel.Impersonate;
        options.EnablePrivileges = true;

        BcdStore store = new BcdStore(new ManagementScope(StringTable.DecodeString(234150384), options), storePath);
        ManagementBaseObject[] entries;

        if (store.InvokeWithArrayOutput(0u, out entries))
        {
            foreach (ManagementBaseObject entry in entries)
                lbObjects.Items.Add(entry.GetPropertyValue(StringTable.DecodeString(234150399)).ToString().ToLower());
        }
    }

    private Button NewButton(string name, string text, int top, EventHandler click)
    {
        Button button = new Button();
        button.Name = name;
        button.Location = new Point(296, top);
        button.Size = new Size(72, 26);
        button.Text = text;
        button.Click += click;
        return button;
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        foreach (object id in lbObjects.SelectedItems)
        {
            AddId((string)id);

            if (onlyOne)
                break;
        }
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
        if (lbPaths.SelectedIndex != -1)
            lbPaths.Items.RemoveAt(lbPaths.SelectedIndex);

        UpdateOK();
    }

    private void btnUp_Click(object sender, EventArgs e)
    {
        MoveSelected(-1);
    }

    private void btnDown_Click(object sender, EventArgs e)
    {
        MoveSelected(1);
    }

    private void MoveSelected(int step)
    {
        int index = lbPaths.SelectedIndex;

        if (index == -1 || index + step < 0 || index + step >= lbPaths.Items.Count)
            return;

        object item = lbPaths.Items[index];
        lbPaths.Items.RemoveAt(index);
        lbPaths.Items.Insert(index + step, item);
        lbPaths.SelectedIndex = index + step;
    }

    /// <summary>
    /// One id of the list.
    /// </summary>
    public sealed class PathListItem
    {
        private string text;

        public PathListItem(string text)
        {
            this.text = text;
        }

        public string GetLowerCaseText()
        {
            return text.ToLower();
        }

        public override string ToString()
        {
            return text;
        }
    }
}
