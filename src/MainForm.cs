/*
 * Drives a WinForms editor for a Windows boot configuration (BCD) store, reached through WMI with
 * System.Management. The tree on the left holds one root with four fixed category nodes, and each
 * store object hangs under one of them. The list on the right shows the elements of the selected
 * object, and each row keeps its WMI element in Tag. Every edit, add and delete builds a fresh
 * BcdObject from the selected node's Name (the object id) and the shared storePath, writes through
 * it, and then re-reads the element. storePath and store are shared state: whenever storePath
 * changes, Setup must run again so ConnectStore rebuilds store and the tree is reloaded from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    /// <summary>
    /// Win32 QueryDosDevice maps an MS-DOS device name such as "C:" to its NT device path, writing
    /// into lpTargetPath. It returns the number of characters stored, or 0 on failure.
    /// FindDriveForVolume and GetDosDeviceTarget use it to convert between the drive letters the
    /// user sees and the volume paths the store holds.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "QueryDosDevice", CharSet = CharSet.Unicode)]
    private static extern uint QueryDosDevice(string lpDeviceName, StringBuilder lpTargetPath, int ucchMax);

    /// <summary>
    /// Designer container for components that need disposal, such as the context menu strip.
    /// Dispose releases it.
    /// </summary>
    private IContainer components = null;
    /// <summary>
    /// Empty means the system store. Any other value is a store file path. Every BcdObject made in
    /// this class receives this value, and ConnectStore reads it to decide how to reach the store,
    /// so a change has to be followed by Setup.
    /// </summary>
    private string storePath = string.Empty;
    /// <summary>
    /// The connected store object, used to create, enumerate and delete whole objects. It stays
    /// null until ConnectStore runs during Setup. The COM fallback in GetStoreEntries or
    /// GetObjectsOfType can replace it with a system-store connection.
    /// </summary>
    private BcdStore store = null;

    private Panel pnlTree;
    private Panel pnlContent;
    private TabControl tcMain;
    private TabPage tpEntry;
    private TabPage tpElements;
    private Label lbGuidValue;
    private Label lbGuid;
    private Label lbEntryNameValue;
    private Label lbEntryName;
    private Label lbTypeValue;
    private Label lbType;
    private ListView lvListView;
    private ColumnHeader chType;
    private ColumnHeader chSetting;
    private ColumnHeader chValue;
    private Button btnModify;
    private Button btnDelete;
    private Panel pnlButtons;
    private Button btnAdd;
    private ContextMenuStrip cmsTree;
    private ToolStripMenuItem miNewOsLoader;
    private ToolStripMenuItem miDeleteEntry;
    private ToolStripSeparator tssContext;
    private Label lbHint;
    private MenuStrip msMain;
    private ToolStripMenuItem miFile;
    private ToolStripMenuItem miExit;
    private ToolStripMenuItem miHelp;
    private ToolStripMenuItem miAbout;
    private ToolStripMenuItem miOpenStore;
    private ToolStripMenuItem miSystemStore;
    private ToolStripSeparator tssFile;
    private ToolStripMenuItem miNewLegacy;
    private Button btnCopyGuid;
    private Button btnSetDefault;
    private ToolStripMenuItem miExport;
    private ToolStripMenuItem miNew;
    private ToolStripMenuItem miNewObject;
    private ToolStripMenuItem miNewDeviceOptions;
    private TreeView tvTreeView;
    private ToolStripMenuItem miHelpContents;
    private ToolStripMenuItem miBackup;
    private ToolStripMenuItem miImport;
    private ToolStripMenuItem miHelpLink;
    private ToolStripMenuItem miTools;
    private ToolStripMenuItem miRepairBoot;
    private ToolStripMenuItem miRepairBcd;
    private ToolStripMenuItem miSystemTool;
    private ToolStripMenuItem miNewBootSector;
    private ToolStripMenuItem miNewPreset;
    private Button btnQuickEdit;
    private Panel pnlEntry;
    private Label lbStatus;
    private ToolStripMenuItem miAutoDetect;
    private ToolStripMenuItem miHelpFile;
    private ToolStripMenuItem miRename;
    private ToolStripMenuItem miBootSequence;
    private ToolStripSeparator tssContext2;
    private ToolStripMenuItem miContextBootSequence;

    #region Constructors + Dispose

    /// <summary>
    /// Opens the system store: storePath stays empty, so the Setup call below connects to the
    /// system store and fills the tree.
    /// </summary>
    public MainForm()
        : base()
    {
        InitializeComponent();

        // The title gets a fixed store label, because there is no file name to show.
        this.SetFormText(StringTable.DecodeString(234155599));

        this.Setup();
    }

    /// <summary>
    /// Opens a store file. storePath must be assigned before Setup, because ConnectStore reads it
    /// to build the store path.
    /// </summary>
    public MainForm(string storePath)
        : base()
    {
        InitializeComponent();

        this.SetFormText(storePath);

        this.storePath = storePath;

        this.Setup();
    }

    /// <summary>
    /// Standard designer dispose. The components container is released only on an explicit dispose,
    /// not from the finalizer path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();

        base.Dispose(disposing);
    }

    #endregion

    #region Designer

    /// <summary>
    /// Designer-built layout. The root node and its four category nodes get fixed Name keys, and
    /// other code finds them through Nodes.Find and IsCategoryNodeName. Changing any of these Names
    /// breaks RegisterBcdNode, ClearBcdStoreNodes, AddApplicationNode, miNewObject_Click and
    /// miBootSequence_Click. The context menu and the main menu bind F1 to F10, F2 and Delete as
    /// shortcuts. miContextBootSequence and miBootSequence both call miBootSequence_Click.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        TreeNode applicationsNode = new TreeNode(StringTable.DecodeString(234157387));
        TreeNode resumeNode = new TreeNode(StringTable.DecodeString(234157401));
        TreeNode inheritNode = new TreeNode(StringTable.DecodeString(234157426));
        TreeNode devicesNode = new TreeNode(StringTable.DecodeString(234157697));
        TreeNode rootNode = new TreeNode(StringTable.DecodeString(234151362),
                                         new TreeNode[] { applicationsNode, resumeNode, inheritNode, devicesNode });
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.pnlTree = new Panel();
        this.lbStatus = new Label();
        this.tvTreeView = new TreeView();
        this.cmsTree = new ContextMenuStrip(this.components);
        this.miNewLegacy = new ToolStripMenuItem();
        this.miNewOsLoader = new ToolStripMenuItem();
        this.miNewBootSector = new ToolStripMenuItem();
        this.miAutoDetect = new ToolStripMenuItem();
        this.tssContext = new ToolStripSeparator();
        this.miDeleteEntry = new ToolStripMenuItem();
        this.miRename = new ToolStripMenuItem();
        this.tssContext2 = new ToolStripSeparator();
        this.miContextBootSequence = new ToolStripMenuItem();
        this.msMain = new MenuStrip();
        this.miFile = new ToolStripMenuItem();
        this.miOpenStore = new ToolStripMenuItem();
        this.miSystemStore = new ToolStripMenuItem();
        this.miExport = new ToolStripMenuItem();
        this.miImport = new ToolStripMenuItem();
        this.miBackup = new ToolStripMenuItem();
        this.tssFile = new ToolStripSeparator();
        this.miExit = new ToolStripMenuItem();
        this.miNew = new ToolStripMenuItem();
        this.miNewPreset = new ToolStripMenuItem();
        this.miNewObject = new ToolStripMenuItem();
        this.miNewDeviceOptions = new ToolStripMenuItem();
        this.miBootSequence = new ToolStripMenuItem();
        this.miTools = new ToolStripMenuItem();
        this.miRepairBoot = new ToolStripMenuItem();
        this.miRepairBcd = new ToolStripMenuItem();
        this.miSystemTool = new ToolStripMenuItem();
        this.miHelp = new ToolStripMenuItem();
        this.miHelpContents = new ToolStripMenuItem();
        this.miHelpLink = new ToolStripMenuItem();
        this.miHelpFile = new ToolStripMenuItem();
        this.miAbout = new ToolStripMenuItem();
        this.pnlContent = new Panel();
        this.tcMain = new TabControl();
        this.tpEntry = new TabPage();
        this.btnSetDefault = new Button();
        this.btnCopyGuid = new Button();
        this.lbTypeValue = new Label();
        this.lbType = new Label();
        this.lbEntryName = new Label();
        this.lbEntryNameValue = new Label();
        this.lbGuidValue = new Label();
        this.lbGuid = new Label();
        this.pnlEntry = new Panel();
        this.tpElements = new TabPage();
        this.pnlButtons = new Panel();
        this.btnQuickEdit = new Button();
        this.lbHint = new Label();
        this.btnAdd = new Button();
        this.btnModify = new Button();
        this.btnDelete = new Button();
        this.lvListView = new ListView();
        this.chType = new ColumnHeader();
        this.chSetting = new ColumnHeader();
        this.chValue = new ColumnHeader();
        this.pnlTree.SuspendLayout();
        this.cmsTree.SuspendLayout();
        this.msMain.SuspendLayout();
        this.pnlContent.SuspendLayout();
        this.tcMain.SuspendLayout();
        this.tpEntry.SuspendLayout();
        this.tpElements.SuspendLayout();
        this.pnlButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlTree
        // 
        this.pnlTree.Controls.Add(this.lbStatus);
        this.pnlTree.Controls.Add(this.tvTreeView);
        this.pnlTree.Controls.Add(this.msMain);
        this.pnlTree.Dock = DockStyle.Left;
        this.pnlTree.Location = new Point(0, 0);
        this.pnlTree.Name = StringTable.DecodeString(234145970);
        this.pnlTree.Size = new Size(208, 359);
        this.pnlTree.TabIndex = 0;
        // 
        // lbStatus
        // 
        this.lbStatus.Dock = DockStyle.Bottom;
        this.lbStatus.Location = new Point(0, 332);
        this.lbStatus.Name = StringTable.DecodeString(234145834);
        this.lbStatus.Size = new Size(208, 27);
        this.lbStatus.TabIndex = 2;
        this.lbStatus.Text = StringTable.DecodeString(234157718);
        this.lbStatus.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // tvTreeView
        // 
        this.tvTreeView.BorderStyle = BorderStyle.None;
        this.tvTreeView.ContextMenuStrip = this.cmsTree;
        this.tvTreeView.Dock = DockStyle.Fill;
        this.tvTreeView.HideSelection = false;
        this.tvTreeView.Location = new Point(0, 24);
        this.tvTreeView.Name = StringTable.DecodeString(234157758);
        applicationsNode.Name = StringTable.DecodeString(234157773);
        applicationsNode.Text = StringTable.DecodeString(234157387);
        resumeNode.Name = StringTable.DecodeString(234157791);
        resumeNode.Text = StringTable.DecodeString(234157401);
        inheritNode.Name = StringTable.DecodeString(234157810);
        inheritNode.Text = StringTable.DecodeString(234157426);
        devicesNode.Name = StringTable.DecodeString(234157573);
        devicesNode.Text = StringTable.DecodeString(234157697);
        rootNode.Name = StringTable.DecodeString(234157597);
        rootNode.Text = StringTable.DecodeString(234151362);
        this.tvTreeView.Nodes.AddRange(new TreeNode[] { rootNode });
        this.tvTreeView.Size = new Size(208, 335);
        this.tvTreeView.TabIndex = 0;
        this.tvTreeView.AfterSelect += new TreeViewEventHandler(this.tvTreeView_AfterSelect);
        // 
        // cmsTree
        // 
        this.cmsTree.Items.AddRange(new ToolStripItem[] {
            this.miNewLegacy,
            this.miNewOsLoader,
            this.miNewBootSector,
            this.miAutoDetect,
            this.tssContext,
            this.miDeleteEntry,
            this.miRename,
            this.tssContext2,
            this.miContextBootSequence});
        this.cmsTree.Name = StringTable.DecodeString(234157613);
        this.cmsTree.RenderMode = ToolStripRenderMode.Professional;
        this.cmsTree.Size = new Size(267, 192);
        // 
        // miNewLegacy
        // 
        this.miNewLegacy.Name = StringTable.DecodeString(234157637);
        this.miNewLegacy.ShortcutKeys = Keys.F6;
        this.miNewLegacy.Size = new Size(266, 22);
        this.miNewLegacy.Text = StringTable.DecodeString(234157663);
        this.miNewLegacy.Click += new EventHandler(this.miNewLegacy_Click);
        // 
        // miNewOsLoader
        // 
        this.miNewOsLoader.Name = StringTable.DecodeString(234157694);
        this.miNewOsLoader.ShortcutKeys = Keys.F7;
        this.miNewOsLoader.Size = new Size(266, 22);
        this.miNewOsLoader.Text = StringTable.DecodeString(234157976);
        this.miNewOsLoader.Click += new EventHandler(this.miNewOsLoader_Click);
        // 
        // miNewBootSector
        // 
        this.miNewBootSector.Name = StringTable.DecodeString(234158005);
        this.miNewBootSector.ShortcutKeys = Keys.F8;
        this.miNewBootSector.Size = new Size(266, 22);
        this.miNewBootSector.Text = StringTable.DecodeString(234158034);
        this.miNewBootSector.Click += new EventHandler(this.miNewBootSector_Click);
        // 
        // miAutoDetect
        // 
        this.miAutoDetect.ForeColor = Color.FromArgb(0, 192, 0);
        this.miAutoDetect.Name = StringTable.DecodeString(234158074);
        this.miAutoDetect.ShortcutKeys = Keys.F9;
        this.miAutoDetect.Size = new Size(266, 22);
        this.miAutoDetect.Text = StringTable.DecodeString(234157847);
        this.miAutoDetect.Click += new EventHandler(this.miAutoDetect_Click);
        // 
        // tssContext
        // 
        this.tssContext.Name = StringTable.DecodeString(234157884);
        this.tssContext.Size = new Size(263, 6);
        // 
        // miDeleteEntry
        // 
        this.miDeleteEntry.Name = StringTable.DecodeString(234157910);
        this.miDeleteEntry.ShortcutKeys = Keys.Delete;
        this.miDeleteEntry.Size = new Size(266, 22);
        this.miDeleteEntry.Text = StringTable.DecodeString(234157931);
        this.miDeleteEntry.Click += new EventHandler(this.miDeleteEntry_Click);
        // 
        // miRename
        // 
        this.miRename.Name = StringTable.DecodeString(234154120);
        this.miRename.ShortcutKeys = Keys.F2;
        this.miRename.Size = new Size(266, 22);
        this.miRename.Text = StringTable.DecodeString(234154141);
        this.miRename.Click += new EventHandler(this.miRename_Click);
        // 
        // tssContext2
        // 
        this.tssContext2.Name = StringTable.DecodeString(234154171);
        this.tssContext2.Size = new Size(263, 6);
        // 
        // miContextBootSequence
        // 
        this.miContextBootSequence.Name = StringTable.DecodeString(234154197);
        this.miContextBootSequence.Size = new Size(266, 22);
        this.miContextBootSequence.Text = StringTable.DecodeString(234154225);
        this.miContextBootSequence.Click += new EventHandler(this.miBootSequence_Click);
        // 
        // msMain
        // 
        this.msMain.Items.AddRange(new ToolStripItem[] {
            this.miFile,
            this.miNew,
            this.miTools,
            this.miHelp});
        this.msMain.Location = new Point(0, 0);
        this.msMain.Name = StringTable.DecodeString(234153989);
        this.msMain.Size = new Size(208, 24);
        this.msMain.TabIndex = 1;
        // 
        // miFile
        // 
        this.miFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.miOpenStore,
            this.miSystemStore,
            this.miExport,
            this.miImport,
            this.miBackup,
            this.tssFile,
            this.miExit});
        this.miFile.Name = StringTable.DecodeString(234154009);
        this.miFile.Size = new Size(45, 20);
        this.miFile.Text = StringTable.DecodeString(234154037);
        // 
        // miOpenStore
        // 
        this.miOpenStore.Name = StringTable.DecodeString(234154050);
        this.miOpenStore.Size = new Size(205, 22);
        this.miOpenStore.Text = StringTable.DecodeString(234154078);
        this.miOpenStore.Click += new EventHandler(this.miOpenStore_Click);
        // 
        // miSystemStore
        // 
        this.miSystemStore.Name = StringTable.DecodeString(234154096);
        this.miSystemStore.ShortcutKeys = Keys.F5;
        this.miSystemStore.Size = new Size(205, 22);
        this.miSystemStore.Text = StringTable.DecodeString(234154386);
        this.miSystemStore.Click += new EventHandler(this.miSystemStore_Click);
        // 
        // miExport
        // 
        this.miExport.Name = StringTable.DecodeString(234154415);
        this.miExport.ShortcutKeys = Keys.F4;
        this.miExport.Size = new Size(205, 22);
        this.miExport.Text = StringTable.DecodeString(234154445);
        this.miExport.Click += new EventHandler(this.miExport_Click);
        // 
        // miImport
        // 
        this.miImport.Name = StringTable.DecodeString(234154465);
        this.miImport.ShortcutKeys = Keys.F3;
        this.miImport.Size = new Size(205, 22);
        this.miImport.Text = StringTable.DecodeString(234154495);
        this.miImport.Click += new EventHandler(this.miImport_Click);
        // 
        // miBackup
        // 
        this.miBackup.Name = StringTable.DecodeString(234154259);
        this.miBackup.Size = new Size(205, 22);
        this.miBackup.Text = StringTable.DecodeString(234154289);
        this.miBackup.Click += new EventHandler(this.miBackup_Click);
        // 
        // tssFile
        // 
        this.tssFile.Name = StringTable.DecodeString(234154313);
        this.tssFile.Size = new Size(202, 6);
        // 
        // miExit
        // 
        this.miExit.Name = StringTable.DecodeString(234154339);
        this.miExit.Size = new Size(205, 22);
        this.miExit.Text = StringTable.DecodeString(234154362);
        this.miExit.Click += new EventHandler(this.miExit_Click);
        // 
        // miNew
        // 
        this.miNew.DropDownItems.AddRange(new ToolStripItem[] {
            this.miNewPreset,
            this.miNewObject,
            this.miNewDeviceOptions,
            this.miBootSequence});
        this.miNew.Name = StringTable.DecodeString(234154630);
        this.miNew.Size = new Size(40, 20);
        this.miNew.Text = StringTable.DecodeString(234154660);
        // 
        // miNewPreset
        // 
        this.miNewPreset.Name = StringTable.DecodeString(234154671);
        this.miNewPreset.Size = new Size(146, 22);
        this.miNewPreset.Text = StringTable.DecodeString(234154699);
        this.miNewPreset.Click += new EventHandler(this.miNewPreset_Click);
        // 
        // miNewObject
        // 
        this.miNewObject.Name = StringTable.DecodeString(234154718);
        this.miNewObject.Size = new Size(146, 22);
        this.miNewObject.Text = StringTable.DecodeString(234154748);
        this.miNewObject.Click += new EventHandler(this.miNewObject_Click);
        // 
        // miNewDeviceOptions
        // 
        this.miNewDeviceOptions.Name = StringTable.DecodeString(234154508);
        this.miNewDeviceOptions.Size = new Size(146, 22);
        this.miNewDeviceOptions.Text = StringTable.DecodeString(234154543);
        this.miNewDeviceOptions.Click += new EventHandler(this.miNewDeviceOptions_Click);
        // 
        // miBootSequence
        // 
        this.miBootSequence.Name = StringTable.DecodeString(234154565);
        this.miBootSequence.Size = new Size(146, 22);
        this.miBootSequence.Text = StringTable.DecodeString(234154596);
        this.miBootSequence.Click += new EventHandler(this.miBootSequence_Click);
        // 
        // miTools
        // 
        this.miTools.DropDownItems.AddRange(new ToolStripItem[] {
            this.miRepairBoot,
            this.miRepairBcd,
            this.miSystemTool});
        this.miTools.Name = StringTable.DecodeString(234154617);
        this.miTools.Size = new Size(50, 20);
        this.miTools.Text = StringTable.DecodeString(234154901);
        // 
        // miRepairBoot
        // 
        this.miRepairBoot.Name = StringTable.DecodeString(234154915);
        this.miRepairBoot.Size = new Size(183, 22);
        this.miRepairBoot.Text = StringTable.DecodeString(234154944);
        this.miRepairBoot.Click += new EventHandler(this.miRepairBoot_Click);
        // 
        // miRepairBcd
        // 
        this.miRepairBcd.Name = StringTable.DecodeString(234154971);
        this.miRepairBcd.Size = new Size(183, 22);
        this.miRepairBcd.Text = StringTable.DecodeString(234154999);
        this.miRepairBcd.Click += new EventHandler(this.miRepairBcd_Click);
        // 
        // miSystemTool
        // 
        this.miSystemTool.Name = StringTable.DecodeString(234154761);
        this.miSystemTool.ShortcutKeys = Keys.F10;
        this.miSystemTool.Size = new Size(183, 22);
        this.miSystemTool.Text = StringTable.DecodeString(234154794);
        this.miSystemTool.Click += new EventHandler(this.miSystemTool_Click);
        // 
        // miHelp
        // 
        this.miHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.miHelpContents,
            this.miHelpLink,
            this.miHelpFile,
            this.miAbout});
        this.miHelp.Name = StringTable.DecodeString(234154817);
        this.miHelp.Size = new Size(40, 20);
        this.miHelp.Text = StringTable.DecodeString(234154845);
        // 
        // miHelpContents
        // 
        this.miHelpContents.Name = StringTable.DecodeString(234154857);
        this.miHelpContents.Size = new Size(147, 22);
        this.miHelpContents.Text = StringTable.DecodeString(234155143);
        this.miHelpContents.Click += new EventHandler(this.miHelpContents_Click);
        // 
        // miHelpLink
        // 
        this.miHelpLink.Name = StringTable.DecodeString(234155163);
        this.miHelpLink.Size = new Size(147, 22);
        this.miHelpLink.Text = StringTable.DecodeString(234155190);
        this.miHelpLink.Click += new EventHandler(this.miHelpLink_Click);
        // 
        // miHelpFile
        // 
        this.miHelpFile.Name = StringTable.DecodeString(234155212);
        this.miHelpFile.ShortcutKeys = Keys.F1;
        this.miHelpFile.Size = new Size(147, 22);
        this.miHelpFile.Text = StringTable.DecodeString(234155240);
        this.miHelpFile.Click += new EventHandler(this.miHelpFile_Click);
        // 
        // miAbout
        // 
        this.miAbout.Name = StringTable.DecodeString(234155258);
        this.miAbout.Size = new Size(147, 22);
        this.miAbout.Text = StringTable.DecodeString(234155026);
        this.miAbout.Click += new EventHandler(this.miAbout_Click);
        // 
        // pnlContent
        // 
        this.pnlContent.AutoSize = true;
        this.pnlContent.BackColor = SystemColors.ControlDark;
        this.pnlContent.Controls.Add(this.tcMain);
        this.pnlContent.Dock = DockStyle.Fill;
        this.pnlContent.Location = new Point(208, 0);
        this.pnlContent.Name = StringTable.DecodeString(234145809);
        this.pnlContent.Size = new Size(472, 359);
        this.pnlContent.TabIndex = 1;
        // 
        // tcMain
        // 
        this.tcMain.Controls.Add(this.tpEntry);
        this.tcMain.Controls.Add(this.tpElements);
        this.tcMain.Dock = DockStyle.Fill;
        this.tcMain.Location = new Point(0, 0);
        this.tcMain.Name = StringTable.DecodeString(234155039);
        this.tcMain.SelectedIndex = 0;
        this.tcMain.Size = new Size(472, 359);
        this.tcMain.TabIndex = 0;
        // 
        // tpEntry
        // 
        this.tpEntry.AutoScroll = true;
        this.tpEntry.Controls.Add(this.btnSetDefault);
        this.tpEntry.Controls.Add(this.btnCopyGuid);
        this.tpEntry.Controls.Add(this.lbTypeValue);
        this.tpEntry.Controls.Add(this.lbType);
        this.tpEntry.Controls.Add(this.lbEntryName);
        this.tpEntry.Controls.Add(this.lbEntryNameValue);
        this.tpEntry.Controls.Add(this.lbGuidValue);
        this.tpEntry.Controls.Add(this.lbGuid);
        this.tpEntry.Controls.Add(this.pnlEntry);
        this.tpEntry.Location = new Point(4, 22);
        this.tpEntry.Name = StringTable.DecodeString(234155056);
        this.tpEntry.Padding = new Padding(3);
        this.tpEntry.Size = new Size(464, 333);
        this.tpEntry.TabIndex = 0;
        this.tpEntry.Text = StringTable.DecodeString(234151187);
        this.tpEntry.UseVisualStyleBackColor = true;
        // 
        // btnSetDefault
        // 
        this.btnSetDefault.Location = new Point(225, 228);
        this.btnSetDefault.Name = StringTable.DecodeString(234155076);
        this.btnSetDefault.Size = new Size(154, 23);
        this.btnSetDefault.TabIndex = 7;
        this.btnSetDefault.Text = StringTable.DecodeString(234155100);
        this.btnSetDefault.UseVisualStyleBackColor = true;
        this.btnSetDefault.Click += new EventHandler(this.btnSetDefault_Click);
        // 
        // btnCopyGuid
        // 
        this.btnCopyGuid.Location = new Point(49, 228);
        this.btnCopyGuid.Name = StringTable.DecodeString(234155128);
        this.btnCopyGuid.Size = new Size(154, 23);
        this.btnCopyGuid.TabIndex = 6;
        this.btnCopyGuid.Text = StringTable.DecodeString(234155405);
        this.btnCopyGuid.UseVisualStyleBackColor = true;
        this.btnCopyGuid.Click += new EventHandler(this.btnCopyGuid_Click);
        // 
        // lbTypeValue
        // 
        this.lbTypeValue.AutoSize = true;
        this.lbTypeValue.Location = new Point(97, 127);
        this.lbTypeValue.Name = StringTable.DecodeString(234155434);
        this.lbTypeValue.Size = new Size(27, 13);
        this.lbTypeValue.TabIndex = 5;
        this.lbTypeValue.Text = StringTable.DecodeString(234155450);
        // 
        // lbType
        // 
        this.lbType.AutoSize = true;
        this.lbType.Location = new Point(57, 127);
        this.lbType.Name = StringTable.DecodeString(234148656);
        this.lbType.Size = new Size(34, 13);
        this.lbType.TabIndex = 4;
        this.lbType.Text = StringTable.DecodeString(234155461);
        // 
        // lbEntryName
        // 
        this.lbEntryName.AutoSize = true;
        this.lbEntryName.Location = new Point(28, 81);
        this.lbEntryName.Name = StringTable.DecodeString(234148631);
        this.lbEntryName.Size = new Size(63, 13);
        this.lbEntryName.TabIndex = 3;
        this.lbEntryName.Text = StringTable.DecodeString(234155473);
        // 
        // lbEntryNameValue
        // 
        this.lbEntryNameValue.AutoSize = true;
        this.lbEntryNameValue.Location = new Point(97, 81);
        this.lbEntryNameValue.Name = StringTable.DecodeString(234155492);
        this.lbEntryNameValue.Size = new Size(58, 13);
        this.lbEntryNameValue.TabIndex = 2;
        this.lbEntryNameValue.Text = StringTable.DecodeString(234155515);
        // 
        // lbGuidValue
        // 
        this.lbGuidValue.AutoSize = true;
        this.lbGuidValue.Location = new Point(97, 35);
        this.lbGuidValue.Name = StringTable.DecodeString(234155277);
        this.lbGuidValue.Size = new Size(75, 13);
        this.lbGuidValue.TabIndex = 1;
        this.lbGuidValue.Text = StringTable.DecodeString(234155293);
        // 
        // lbGuid
        // 
        this.lbGuid.AutoSize = true;
        this.lbGuid.Location = new Point(54, 35);
        this.lbGuid.Name = StringTable.DecodeString(234150731);
        this.lbGuid.Size = new Size(37, 13);
        this.lbGuid.TabIndex = 0;
        this.lbGuid.Text = StringTable.DecodeString(234155312);
        // 
        // pnlEntry
        // 
        this.pnlEntry.Dock = DockStyle.Fill;
        this.pnlEntry.Location = new Point(3, 3);
        this.pnlEntry.Name = StringTable.DecodeString(234155324);
        this.pnlEntry.Size = new Size(458, 327);
        this.pnlEntry.TabIndex = 8;
        // 
        // tpElements
        // 
        this.tpElements.Controls.Add(this.pnlButtons);
        this.tpElements.Controls.Add(this.lvListView);
        this.tpElements.Location = new Point(4, 22);
        this.tpElements.Name = StringTable.DecodeString(234155337);
        this.tpElements.Padding = new Padding(3, 3, 3, 0);
        this.tpElements.Size = new Size(464, 333);
        this.tpElements.TabIndex = 1;
        this.tpElements.Text = StringTable.DecodeString(234156256);
        this.tpElements.UseVisualStyleBackColor = true;
        // 
        // pnlButtons
        // 
        this.pnlButtons.Controls.Add(this.btnQuickEdit);
        this.pnlButtons.Controls.Add(this.lbHint);
        this.pnlButtons.Controls.Add(this.btnAdd);
        this.pnlButtons.Controls.Add(this.btnModify);
        this.pnlButtons.Controls.Add(this.btnDelete);
        this.pnlButtons.Dock = DockStyle.Bottom;
        this.pnlButtons.Location = new Point(3, 308);
        this.pnlButtons.Name = StringTable.DecodeString(234155359);
        this.pnlButtons.Size = new Size(458, 25);
        this.pnlButtons.TabIndex = 3;
        // 
        // btnQuickEdit
        // 
        this.btnQuickEdit.Dock = DockStyle.Right;
        this.btnQuickEdit.Font = new Font(StringTable.DecodeString(234150690), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.btnQuickEdit.Location = new Point(358, 0);
        this.btnQuickEdit.Name = StringTable.DecodeString(234155372);
        this.btnQuickEdit.Size = new Size(100, 25);
        this.btnQuickEdit.TabIndex = 4;
        this.btnQuickEdit.Text = StringTable.DecodeString(234155649);
        this.btnQuickEdit.UseVisualStyleBackColor = true;
        this.btnQuickEdit.Click += new EventHandler(this.btnQuickEdit_Click);
        // 
        // lbHint
        // 
        this.lbHint.AutoSize = true;
        this.lbHint.Location = new Point(237, 6);
        this.lbHint.Name = StringTable.DecodeString(234148680);
        this.lbHint.Size = new Size(104, 13);
        this.lbHint.TabIndex = 4;
        this.lbHint.Text = StringTable.DecodeString(234155671);
        // 
        // btnAdd
        // 
        this.btnAdd.Dock = DockStyle.Left;
        this.btnAdd.Location = new Point(150, 0);
        this.btnAdd.Name = StringTable.DecodeString(234155700);
        this.btnAdd.Size = new Size(75, 25);
        this.btnAdd.TabIndex = 3;
        this.btnAdd.Text = StringTable.DecodeString(234154660);
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
        // 
        // btnModify
        // 
        this.btnModify.Dock = DockStyle.Left;
        this.btnModify.Location = new Point(75, 0);
        this.btnModify.Name = StringTable.DecodeString(234155716);
        this.btnModify.Size = new Size(75, 25);
        this.btnModify.TabIndex = 1;
        this.btnModify.Text = StringTable.DecodeString(234155733);
        this.btnModify.UseVisualStyleBackColor = true;
        this.btnModify.Click += new EventHandler(this.btnModify_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.Dock = DockStyle.Left;
        this.btnDelete.Location = new Point(0, 0);
        this.btnDelete.Name = StringTable.DecodeString(234146184);
        this.btnDelete.Size = new Size(75, 25);
        this.btnDelete.TabIndex = 2;
        this.btnDelete.Text = StringTable.DecodeString(234155745);
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
        // 
        // lvListView
        // 
        this.lvListView.BorderStyle = BorderStyle.None;
        this.lvListView.Columns.AddRange(new ColumnHeader[] {
            this.chType,
            this.chSetting,
            this.chValue});
        this.lvListView.Dock = DockStyle.Fill;
        this.lvListView.Font = new Font(StringTable.DecodeString(234150690), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.lvListView.FullRowSelect = true;
        this.lvListView.GridLines = true;
        this.lvListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.lvListView.HideSelection = false;
        this.lvListView.Location = new Point(3, 3);
        this.lvListView.MultiSelect = false;
        this.lvListView.Name = StringTable.DecodeString(234155759);
        this.lvListView.ShowItemToolTips = true;
        this.lvListView.Size = new Size(458, 330);
        this.lvListView.TabIndex = 0;
        this.lvListView.UseCompatibleStateImageBehavior = false;
        this.lvListView.View = View.Details;
        this.lvListView.MouseDoubleClick += new MouseEventHandler(this.lvListView_MouseDoubleClick);
        // 
        // chType
        // 
        this.chType.Text = StringTable.DecodeString(234150187);
        this.chType.Width = 75;
        // 
        // chSetting
        // 
        this.chSetting.Text = StringTable.DecodeString(234155520);
        this.chSetting.Width = 140;
        // 
        // chValue
        // 
        this.chValue.Text = StringTable.DecodeString(234155531);
        this.chValue.Width = 800;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.ClientSize = new Size(680, 359);
        this.Controls.Add(this.pnlContent);
        this.Controls.Add(this.pnlTree);
        this.Icon = (Icon)resources.GetObject(StringTable.DecodeString(234155543));
        this.MainMenuStrip = this.msMain;
        this.Name = StringTable.DecodeString(234155560);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.DecodeString(234155575);
        this.pnlTree.ResumeLayout(false);
        this.pnlTree.PerformLayout();
        this.cmsTree.ResumeLayout(false);
        this.msMain.ResumeLayout(false);
        this.msMain.PerformLayout();
        this.pnlContent.ResumeLayout(false);
        this.tcMain.ResumeLayout(false);
        this.tpEntry.ResumeLayout(false);
        this.tpEntry.PerformLayout();
        this.tpElements.ResumeLayout(false);
        this.pnlButtons.ResumeLayout(false);
        this.pnlButtons.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    #region Form Text

    /// <summary>
    /// Resets Text to the fixed title and then appends a separator and the store name. Calling it
    /// again therefore replaces the store name rather than stacking several names onto the title.
    /// </summary>
    private void SetFormText(string storeName)
    {
        this.Text = StringTable.DecodeString(234155575);

        this.Text += StringTable.DecodeString(234155618) + storeName;
    }

    #endregion

    #region Tree + List View Events

    /// <summary>
    /// Refreshes the entry tab and the element list for the newly selected node. All value labels
    /// are cleared and the extra controls hidden first, so a category or root node leaves an empty
    /// view. Only nodes whose Name starts with the object-id prefix are real store objects and get
    /// filled in. BeginUpdate is matched by EndUpdate on both the normal path and the early-return
    /// path.
    /// </summary>
    private void tvTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
        lbGuidValue.Text = string.Empty;
        lbEntryNameValue.Text = string.Empty;
        lbTypeValue.Text = string.Empty;

        lbGuid.Visible = false;
        lbEntryName.Visible = false;
        lbType.Visible = false;
        btnCopyGuid.Visible = false;
        btnSetDefault.Visible = false;

        this.lvListView.BeginUpdate();
        this.lvListView.Items.Clear();

        // The node's Name holds the object id. RegisterNode stores it lowercased, and the creation
        // helpers store the id they generated.
        string guid = tvTreeView.SelectedNode.Name;

        if (guid.StartsWith(StringTable.DecodeString(234155628)))
        {
            lbGuid.Visible = true;
            lbEntryName.Visible = true;
            lbType.Visible = true;

            lbGuidValue.Text = guid;

            object tag = tvTreeView.SelectedNode.Tag;

            // Tag holds the object type as a boxed uint, set by RegisterNode and by every creation
            // helper. It is shown with the same hex format string used for element keys, so
            // CanSetAsDefault can compare the label text directly. Storing any other boxed type in
            // Tag would make this unboxing cast throw.
            if (tag != null)
                lbTypeValue.Text = string.Format(StringTable.DecodeString(234150939), (uint)tag);

            btnCopyGuid.Visible = true;
            // The set-default button is offered only when the formatted type text matches one of
            // the four strings in CanSetAsDefault.
            btnSetDefault.Visible = CanSetAsDefault(lbTypeValue.Text);

            string entryName = this.GetEntryDescription(guid);

            // GetEntryDescription returns null when reading the description raised a COMException,
            // meaning the object could not be read. An object that simply has no description
            // returns an empty string and is still listed.
            if (entryName == null)
            {
                MessageBox.Show(StringTable.DecodeString(234155636), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);

                this.lvListView.EndUpdate();

                return;
            }

            lbEntryNameValue.Text = entryName;

            // A new BcdObject is built for the id, and FillListView adds one row per element the
            // store enumerates.
            FillListView(new BcdObject(guid, this.storePath));
        }

        this.lvListView.EndUpdate();
    }

    /// <summary>
    /// Decides whether the selected object may become the boot manager's default. The decision is
    /// an exact string match of the formatted type label against four fixed strings, so the format
    /// string in AfterSelect and these strings must stay in step.
    /// </summary>
    private bool CanSetAsDefault(string typeText)
    {
        return typeText == StringTable.DecodeString(234155948) ||
               typeText == StringTable.DecodeString(234155965) ||
               typeText == StringTable.DecodeString(234155982) ||
               typeText == StringTable.DecodeString(234155999);
    }

    /// <summary>
    /// Opens the editor for the selected element row. An empty list and a list with no selection
    /// show different messages under the same caption. MultiSelect is off, so slvic[0] is the only
    /// possible selection.
    /// </summary>
    private void btnModify_Click(object sender, EventArgs e)
    {
        if (this.lvListView.Items != null && this.lvListView.Items.Count > 0)
        {
            ListView.SelectedListViewItemCollection slvic = this.lvListView.SelectedItems;

            if (slvic.Count > 0)
            {
                this.EditElement(slvic[0]);
            }
            else
            {
                MessageBox.Show(StringTable.DecodeString(234156016), StringTable.DecodeString(234155786), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        else
        {
            MessageBox.Show(StringTable.DecodeString(234155805), StringTable.DecodeString(234155786), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Same selection checks as btnModify_Click, but it leads to DeleteElement. Focus then returns
    /// to the list so the keyboard can continue from there.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        if (this.lvListView.Items != null && this.lvListView.Items.Count > 0)
        {
            ListView.SelectedListViewItemCollection slvic = this.lvListView.SelectedItems;

            if (slvic.Count > 0)
            {
                this.DeleteElement(slvic[0]);
            }
            else
            {
                MessageBox.Show(StringTable.DecodeString(234156016), StringTable.DecodeString(234152007), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        else
        {
            MessageBox.Show(StringTable.DecodeString(234155805), StringTable.DecodeString(234152007), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        this.lvListView.Select();
    }

    /// <summary>
    /// Double-click reuses the modify path, including its empty-list and no-selection messages.
    /// </summary>
    private void lvListView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        btnModify_Click(sender, new EventArgs());
    }

    /// <summary>
    /// Jumps to one specific element of the first object under the root. Setting SelectedNode fires
    /// AfterSelect, which refills the list before the search below runs. FindItemWithText searches
    /// sub-items too, starting at index 0, and matches by text prefix. If the row is found it is
    /// selected and handed to btnModify_Click; the null arguments do no harm because that handler
    /// ignores them.
    /// </summary>
    private void btnQuickEdit_Click(object sender, EventArgs e)
    {
        if (!(tvTreeView.Nodes != null || tvTreeView.Nodes[0] != null))
            return;

        tvTreeView.SelectedNode = tvTreeView.Nodes[0].FirstNode;

        // The root may have no children, for example in an empty store. Then there is nothing to
        // edit.
        if (tvTreeView.SelectedNode == null)
            return;

        if (lvListView != null && lvListView.Items.Count != 0)
        {
            ListViewItem item = lvListView.FindItemWithText(StringTable.DecodeString(234145595), true, 0);

            if (item != null)
            {
                item.Focused = true;
                item.Selected = true;
                btnModify_Click(null, null);
            }
        }
    }

    /// <summary>
    /// Rename is carried out by editing one fixed element row of the selected object. The node must
    /// have a parent, which excludes the root, and the list must already be filled by AfterSelect.
    /// EditText then updates the tree text when that element changes.
    /// </summary>
    private void miRename_Click(object sender, EventArgs e)
    {
        TreeNode node = tvTreeView.SelectedNode;

        if (node != null && node.Parent != null &&
            lvListView != null && lvListView.Items.Count != 0)
        {
            ListViewItem item = lvListView.FindItemWithText(StringTable.DecodeString(234149200), true, 0);

            if (item != null)
            {
                item.Focused = true;
                item.Selected = true;
                btnModify_Click(null, null);
            }
        }
    }

    #endregion

    #region EditElement

    /// <summary>
    /// Chooses an editor from bits 24 to 27 of the element type, the format nibble. For example,
    /// 0x12000004 &amp; 0x0F000000 = 0x02000000 leads to EditString. The type is read from the same
    /// property of the row's WMI element that AddListViewItem uses. Each editor gets a fresh
    /// BcdObject for the selected node, so the tree selection must still match the row's owner.
    /// </summary>
    private void EditElement(ListViewItem slvi)
    {
        ManagementBaseObject target = (ManagementBaseObject)slvi.Tag;

        BcdObject instance = new BcdObject(this.tvTreeView.SelectedNode.Name, this.storePath);

        string basicType = target[StringTable.DecodeString(234150187)].ToString();
        uint numType = Convert.ToUInt32(basicType);

        if ((numType & 0x0F000000u) == 0x06000000u)
        {
            this.EditBoolean(slvi, instance, numType);
        }
        else if ((numType & 0x0F000000u) == 0x05000000u)
        {
            this.EditInteger(slvi, instance, numType);
        }
        else if ((numType & 0x0F000000u) == 0x01000000u)
        {
            this.EditDevice(slvi, instance, numType);
        }
        else if ((numType & 0x0F000000u) == 0x02000000u)
        {
            this.EditString(slvi, instance, numType);
        }
        else if ((numType & 0x0F000000u) == 0x04000000u)
        {
            this.EditObjectList(slvi, instance, numType);
        }
        else if ((numType & 0x0F000000u) == 0x03000000u)
        {
            this.EditObject(slvi, instance, numType);
        }
        else if ((numType & 0x0F000000u) == 0x07000000u)
        {
            this.EditIntegerList(slvi, instance, numType);
        }
        else
        {
            // Formats with no editor only show an information box, captioned with the setting name
            // from column 1.
            MessageBox.Show(StringTable.DecodeString(234155822), slvi.SubItems[1].Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    #endregion

    #region Element editors

    /// <summary>
    /// Re-reads the element from the store after a successful write. Tag and the value column then
    /// show what the store actually holds, not what the dialog returned. With addToList false,
    /// AddListViewItem returns only the value text and adds no row.
    /// </summary>
    private void RefreshItem(BcdObject instance, ListViewItem slvi, uint type)
    {
        ManagementBaseObject target;

        instance.InvokeGetObject(type, out target);
        slvi.Tag = target;
        slvi.SubItems[2].Text = AddListViewItem(instance, target, false);
    }

    /// <summary>
    /// Edits a list of integers as space-separated text. If the dialog is cancelled, or the text
    /// equals the current column text, nothing is written.
    /// </summary>
    private void EditIntegerList(ListViewItem slvi, BcdObject instance, uint type)
    {
        string currentValue = slvi.SubItems[2].Text;

        IntegerListForm form = new IntegerListForm();
        form.Text = slvi.SubItems[1].Text;
        form.SetValues(currentValue);
        form.ShowDialog();

        if (form.DialogResult != DialogResult.OK || currentValue.Equals(form.GetValues()))
            return;

        // Empty entries are dropped, so runs of spaces do not produce zeros. The array is sized to
        // the number of non-empty parts.
        string[] parts = form.GetValues().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        ulong[] values = new ulong[parts.Length];
        int index = 0;

        foreach (string part in parts)
        {
            // In hex mode each part loses its first two characters before parsing. For example,
            // "0x1F" becomes "1F", which parses to 31. Decimal mode parses the whole part.
            if (form.IsHexadecimal())
                values[index++] = Convert.ToUInt64(part.Substring(2), 16);
            else
                values[index++] = Convert.ToUInt64(part, 10);
        }

        // The whole list is written in one call, replacing the stored list. The row is refreshed
        // only when the write succeeds.
        if (instance.InvokeSetLongArray(values, type))
            RefreshItem(instance, slvi, type);

        lvListView.Focus();
    }

    /// <summary>
    /// Edits a list of object ids. Multi-selection is turned off only for the inherited-objects
    /// list; every other object list allows it.
    /// </summary>
    private void EditObjectList(ListViewItem slvi, BcdObject instance, uint type)
    {
        bool multiSelect = (type != (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryObjectList_InheritedObjects);

        string currentValue = slvi.SubItems[2].Text;

        PathListForm form = new PathListForm(currentValue, this.storePath, multiSelect, false);
        form.Text = slvi.SubItems[1].Text;

        if (form.ShowDialog() != DialogResult.OK)
            return;

        // Ids are written in the dialog's list order and lowercased through GetLowerCaseText. The
        // whole stored list is replaced.
        ListBox list = form.GetPathList();
        string[] values = new string[list.Items.Count];

        for (int iCount = 0; iCount < list.Items.Count; iCount++)
        {
            PathListForm.PathListItem entry = (PathListForm.PathListItem)list.Items[iCount];

            values[iCount] = entry.GetLowerCaseText();
        }

        if (instance.InvokeSetNames(values, type))
            RefreshItem(instance, slvi, type);

        lvListView.Focus();
    }

    /// <summary>
    /// Edits a single object reference. Only the first entry in the dialog's list is used, so any
    /// further entries are ignored.
    /// </summary>
    private void EditObject(ListViewItem slvi, BcdObject instance, uint type)
    {
        string currentValue = slvi.SubItems[2].Text;

        PathListForm form = new PathListForm(currentValue, this.storePath, true, true);
        form.Text = slvi.SubItems[1].Text;

        if (form.ShowDialog() != DialogResult.OK)
            return;

        ListBox list = form.GetPathList();
        PathListForm.PathListItem entry = (PathListForm.PathListItem)list.Items[0];
        string value = entry.GetLowerCaseText();

        if (instance.InvokeSetName(value, type))
            RefreshItem(instance, slvi, type);

        lvListView.Focus();
    }

    /// <summary>
    /// Routes string elements by exact element type. The four path-like types go to EditPath with a
    /// key that names the list row holding the matching device, so the path picker can start on
    /// that device's drive. The locale type gets the culture picker, and every other string gets
    /// free text. 0x22000002 is also the path type that EditDevice pairs with device type
    /// 0x21000001.
    /// </summary>
    private void EditString(ListViewItem slvi, BcdObject instance, uint type)
    {
        switch (type)
        {
            case (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrString_BcdFilePath:
                EditPath(instance, slvi, StringTable.DecodeString(234155853), type);
                break;
            case (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath:
                EditPath(instance, slvi, StringTable.DecodeString(234155870), type);
                break;
            case (uint)BcdConstants.BcdDeviceObjectElementTypes.BcdDeviceInteger_SdiPath:
                EditPath(instance, slvi, StringTable.DecodeString(234155887), type);
                break;
            case 0x22000002u:
                EditPath(instance, slvi, StringTable.DecodeString(234152064), type);
                break;
            case (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_PreferredLocale:
                EditLocale(slvi, instance, type);
                break;
            default:
                EditText(slvi, instance, type);
                break;
        }
    }

    /// <summary>
    /// Writes the chosen culture through the same string setter used for other string elements. It
    /// does not compare with the old value, so choosing the same culture still writes.
    /// </summary>
    private void EditLocale(ListViewItem slvi, BcdObject instance, uint type)
    {
        string currentValue = slvi.SubItems[2].Text;

        CultureSelectionForm form = new CultureSelectionForm(currentValue);

        if (form.ShowDialog() != DialogResult.OK)
            return;

        string culture = form.GetSelectedCulture();

        if (instance.InvokeSetDescription(culture, type))
            RefreshItem(instance, slvi, type);

        lvListView.Focus();
    }

    /// <summary>
    /// Free-text string editor. Besides writing, it keeps the tree and the entry tab in step when
    /// the changed element is the description.
    /// </summary>
    private void EditText(ListViewItem slvi, BcdObject instance, uint type)
    {
        string currentValue = slvi.SubItems[2].Text;

        InputDialog dialog = new InputDialog();
        dialog.Text = slvi.SubItems[1].Text;
        dialog.SetInput(currentValue);
        dialog.ShowDialog();

        if (dialog.DialogResult != DialogResult.OK || currentValue.Equals(dialog.GetInput()))
            return;

        if (instance.InvokeSetDescription(dialog.GetInput(), type))
        {
            ManagementBaseObject target;

            instance.InvokeGetObject(type, out target);
            slvi.Tag = target;

            string value = AddListViewItem(instance, target, false);
            slvi.SubItems[2].Text = value;

            if (type == (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_Description)
            {
                // Objects whose id is in CodeTable keep their mapped name in the tree, the same
                // rule RegisterNode uses, so only their entry label changes.
                if (!CodeTable.ContainsName(tvTreeView.SelectedNode.Name))
                    tvTreeView.SelectedNode.Text = value;

                lbEntryNameValue.Text = value;
            }
        }

        lvListView.Focus();
    }

    /// <summary>
    /// The first option of ChoiceForm stands for true. Nothing is written when the choice equals
    /// the current flag.
    /// </summary>
    private void EditBoolean(ListViewItem slvi, BcdObject instance, uint type)
    {
        ManagementBaseObject target = (ManagementBaseObject)slvi.Tag;
        bool currentValue = new BcdBooleanElement(target).GetFlag();

        ChoiceForm form = new ChoiceForm(slvi.SubItems[1].Text, currentValue);

        if (form.ShowDialog() != DialogResult.OK || currentValue == form.IsFirstOptionChecked())
            return;

        if (instance.InvokeSetFlag(form.IsFirstOptionChecked(), type))
            RefreshItem(instance, slvi, type);

        lvListView.Focus();
    }

    /// <summary>
    /// An integer with an enum mapping in GetEnumTypeForElement gets a named-value picker; any
    /// other integer gets a number box. One exception: the test-to-fail enum is edited as a plain
    /// number when the object is the well-known id that CreateBootManager and the display-order
    /// helpers also use.
    /// </summary>
    private void EditInteger(ListViewItem slvi, BcdObject instance, uint type)
    {
        ManagementBaseObject target = (ManagementBaseObject)slvi.Tag;
        ulong currentValue = new BcdIntegerElement(target).GetInteger();
        Type enumType = GetEnumTypeForElement(type);
        bool numeric = false;

        if (enumType == null)
            numeric = true;

        if (enumType == typeof(BcdConstants.BcdMemDiag_TesttoFail) &&
            instance.GetName() == CodeTable.FindNameByCode(StringTable.DecodeString(234150611)).ToLower())
            numeric = true;

        if (numeric)
        {
            NumericInputForm form = new NumericInputForm(slvi.SubItems[1].Text);
            // The current value goes through decimal. The number box's result is compared as
            // decimal and written back as a ulong cast of that decimal.
            form.SetNumber((decimal)currentValue);
            form.ShowDialog();

            if (form.DialogResult == DialogResult.OK && (decimal)currentValue != form.GetNumber())
            {
                if (instance.InvokeSetLongValue((ulong)form.GetNumber(), type))
                    RefreshItem(instance, slvi, type);

                lvListView.Focus();
            }
        }
        else
        {
            // The current value is truncated to int for the enum form. The result is compared as
            // long, and a write happens only if the value differs.
            EnumValueForm form = new EnumValueForm(enumType, (int)currentValue);
            form.ShowDialog();

            if (form.DialogResult == DialogResult.OK && (long)currentValue != form.GetValue())
            {
                if (instance.InvokeSetLongValue((ulong)form.GetValue(), type))
                    RefreshItem(instance, slvi, type);

                lvListView.Focus();
            }
        }
    }

    /// <summary>
    /// Maps integer element types to the enum that names their values, or returns null for a plain
    /// number. FormatInteger uses the same map, so the list display and the editor agree about
    /// which elements have names.
    /// </summary>
    private Type GetEnumTypeForElement(uint type)
    {
        switch (type)
        {
            case (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryInteger_FirstMegabytePolicy: return typeof(BcdConstants.BcdLibrary_FirstMegabytePolicy);
            case (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryInteger_DebuggerType: return typeof(BcdConstants.BcdLibrary_DebuggerType);
            case (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryInteger_DebuggerStartPolicy: return typeof(BcdConstants.BcdLibrary_DebuggerStartPolicy);
            case (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryInteger_ConfigAccessPolicy: return typeof(BcdConstants.BcdLibrary_ConfigAccessPolicy);
            case (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryInteger_SiPolicy: return typeof(BcdConstants.BcdLibrary_SiPolicy);
            case (uint)BcdConstants.BcdMemDiagElementTypes.BcdMemDiagInteger_TestMix: return typeof(BcdConstants.BcdMemDiag_TestMix);
            case (uint)BcdConstants.BcdMemDiagElementTypes.BcdMemDiagInteger_TestToFail: return typeof(BcdConstants.BcdMemDiag_TesttoFail);
            case (uint)BcdConstants.BcdResumeElementTypes.BcdResumeInteger_BootUxPolicy: return typeof(BcdConstants.BcdOSLoader_BootUxPolicy);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_NxPolicy: return typeof(BcdConstants.BcdOSLoader_NxPolicy);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_PAEPolicy: return typeof(BcdConstants.BcdOSLoader_PAEPolicy);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_BootStatusPolicy: return typeof(BcdConstants.BcdOSLoader_BootStatusPolicy);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_BootUxPolicy: return typeof(BcdConstants.BcdOSLoader_BootUxPolicy);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_DriverLoadFailurePolicy: return typeof(BcdConstants.BcdOSLoader_DriverLoadFailurePolicy);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_HypervisorDebuggerType: return typeof(BcdConstants.BcdOSLoader_HypervisorDebuggerType);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_HypervisorLaunchType: return typeof(BcdConstants.BcdOSLoader_HypervisorLaunchType);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_X2ApicPolicy: return typeof(BcdConstants.BcdOSLoader_X2APICPolicy);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_SafeBoot: return typeof(BcdConstants.BcdOSLoader_SafeBoot);
            case (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderInteger_TpmBootEntropyPolicy: return typeof(BcdConstants.BcdOSLoader_TpmBootEntropyPolicy);
            case (uint)BcdConstants.BcdSetupTemplateElementTypes.BcdSetupInteger_DeviceType: return typeof(BcdConstants.BcdSetup_DeviceType);
            default: return null;
        }
    }

    /// <summary>
    /// Edits a device element. DescribeDevice first fills settings with the current drive, path,
    /// type and options, and DeviceForm starts from those. The write happens only when at least one
    /// of the four values differs after OK. Each device type then calls a different BcdObject
    /// writer. Drive letters are turned into NT device paths with QueryDosDevice before they are
    /// written.
    /// </summary>
    private void EditDevice(ListViewItem slvi, BcdObject instance, uint type)
    {
        DeviceSettings settings = new DeviceSettings();
        DescribeDevice(instance, (ManagementBaseObject)slvi.Tag, ref settings);

        DeviceForm form = new DeviceForm(settings);
        form.Text = slvi.SubItems[1].Text;
        form.ShowDialog();

        if (form.DialogResult != DialogResult.OK)
            return;

        bool changed = settings.GetAdditionalOptions() != form.GetAdditionalOptions() ||
                       settings.GetDeviceType() != form.GetSelectedDeviceType() ||
                       settings.GetDrive() != form.GetDriveLetter() ||
                       settings.GetFilePath() != form.GetFileName();

        if (!changed)
            return;

        bool bSuccess = false;

        if (form.GetSelectedDeviceType() == BcdDeviceData.BootDeviceType.PartitionDevice)
        {
            string drive = form.GetDriveLetter();

            // The drive must look like an uppercase letter and a colon. A letter that
            // QueryDosDevice cannot resolve gives an empty string, and then nothing is written.
            if (IsDriveLetter(drive))
            {
                drive = GetDosDeviceTarget(drive);

                if (drive != string.Empty)
                {
                    bSuccess = instance.InvokeWithStrings(form.GetAdditionalOptions(), 2u, drive, type);

                    if (bSuccess)
                        RefreshItem(instance, slvi, type);
                }
            }
        }
        else if (form.GetSelectedDeviceType() == BcdDeviceData.BootDeviceType.BootDevice)
        {
            bSuccess = instance.InvokeWithText(form.GetAdditionalOptions(), 1u, type);

            if (bSuccess)
                RefreshItem(instance, slvi, type);
        }
        else if (form.GetSelectedDeviceType() == BcdDeviceData.BootDeviceType.LocateExDevice)
        {
            // This branch also writes a path element, so it picks the path type that matches this
            // device element: application device with application path, 0x21000001 with
            // 0x22000002, and the BCD device with the BCD file path. Any other device element
            // falls back to the application path.
            uint pathType = (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath;

            switch (type)
            {
                case (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryDevice_ApplicationDevice:
                    pathType = (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath;
                    break;
                case 0x21000001u:
                    pathType = 0x22000002u;
                    break;
                case (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrDevice_BcdDevice:
                    pathType = (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrString_BcdFilePath;
                    break;
            }

            // Two fixed drive choices that are not letters pass selector 8u or 1u with an empty
            // device. A real letter passes 2u with its NT path. If nothing matches, bSuccess stays
            // false and the store is not touched. These comparisons are case-sensitive, unlike
            // those in the ramdisk and file branches.
            if (form.GetDriveLetter() == StringTable.DecodeString(234152081))
            {
                bSuccess = instance.InvokeWithMixedArgs(pathType, form.GetAdditionalOptions(), 8u, string.Empty, form.GetFileName(), type);
            }
            else if (form.GetDriveLetter() == StringTable.DecodeString(234152096))
            {
                bSuccess = instance.InvokeWithMixedArgs(pathType, form.GetAdditionalOptions(), 1u, string.Empty, form.GetFileName(), type);
            }
            else if (IsDriveLetter(form.GetDriveLetter()))
            {
                bSuccess = instance.InvokeWithMixedArgs(pathType, form.GetAdditionalOptions(), 2u, GetDosDeviceTarget(form.GetDriveLetter()), form.GetFileName(), type);
            }

            if (bSuccess)
                RefreshItem(instance, slvi, type);
        }
        else if (form.GetSelectedDeviceType() == BcdDeviceData.BootDeviceType.RamdiskDevice)
        {
            // Ramdisk and file devices share InvokeConfigure and differ only in the first
            // selector, 4u or 3u. The second selector follows the same letter-versus-fixed-string
            // choice as above, with the drive text uppercased before comparison.
            if (IsDriveLetter(form.GetDriveLetter()))
            {
                bSuccess = instance.InvokeConfigure(form.GetAdditionalOptions(), 4u, string.Empty, 2u, GetDosDeviceTarget(form.GetDriveLetter()), form.GetFileName(), type);
            }
            else if (form.GetDriveLetter().ToUpper() == StringTable.DecodeString(234152096))
            {
                bSuccess = instance.InvokeConfigure(form.GetAdditionalOptions(), 4u, string.Empty, 1u, string.Empty, form.GetFileName(), type);
            }

            if (bSuccess)
                RefreshItem(instance, slvi, type);
        }
        else if (form.GetSelectedDeviceType() == BcdDeviceData.BootDeviceType.FileDevice)
        {
            if (IsDriveLetter(form.GetDriveLetter()))
            {
                bSuccess = instance.InvokeConfigure(form.GetAdditionalOptions(), 3u, string.Empty, 2u, GetDosDeviceTarget(form.GetDriveLetter()), form.GetFileName(), type);
            }
            else if (form.GetDriveLetter().ToUpper() == StringTable.DecodeString(234152096))
            {
                bSuccess = instance.InvokeConfigure(form.GetAdditionalOptions(), 3u, string.Empty, 1u, string.Empty, form.GetFileName(), type);
            }
            else if (form.GetDriveLetter().ToUpper() == StringTable.DecodeString(234152081))
            {
                bSuccess = instance.InvokeConfigure(form.GetAdditionalOptions(), 3u, string.Empty, 8u, StringTable.DecodeString(234148998), form.GetFileName(), type);
            }

            if (bSuccess)
                RefreshItem(instance, slvi, type);
        }
        else
        {
            // Any other device type is not written. Its name is looked up only to build the
            // information message.
            bSuccess = false;
            string deviceName;

            switch (form.GetSelectedDeviceType())
            {
                case BcdDeviceData.BootDeviceType.LocateDevice:
                    deviceName = StringTable.DecodeString(234148469);
                    break;
                case BcdDeviceData.BootDeviceType.NULL_ENUM_VALUE:
                    deviceName = StringTable.DecodeString(234149906);
                    break;
                case BcdDeviceData.BootDeviceType.QualifiedPartition:
                    deviceName = StringTable.DecodeString(234148444);
                    break;
                case BcdDeviceData.BootDeviceType.UnknownDevice:
                    deviceName = StringTable.DecodeString(234148424);
                    break;
                default:
                    deviceName = StringTable.DecodeString(234152109);
                    break;
            }

            MessageBox.Show(StringTable.DecodeString(234152124) + deviceName + StringTable.DecodeString(234152144),
                            StringTable.DecodeString(234152172),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }

        // The success message follows the row refresh, so the list already shows the stored value
        // when the box appears.
        if (bSuccess)
            MessageBox.Show(StringTable.DecodeString(234151946), StringTable.DecodeString(234145112));

        lvListView.Focus();
    }

    /// <summary>
    /// True only for exactly two characters: an uppercase A to Z followed by a colon. "C:" passes;
    /// "c:" and "C:\" do not. Callers pass form text unchanged, so lowercase input fails here.
    /// </summary>
    private static bool IsDriveLetter(string drive)
    {
        return drive.Length == 2 && drive[0] >= 'A' && drive[0] <= 'Z' && drive[1] == ':';
    }

    /// <summary>
    /// Edits a path string. The picker starts on the drive parsed from the related device row; when
    /// the setting name equals a fixed caption, the picker also gets a flag. Nothing is written
    /// when the picked path equals the current text.
    /// </summary>
    private void EditPath(BcdObject instance, ListViewItem slvi, string key, uint type)
    {
        string currentValue = slvi.SubItems[2].Text;
        string drive = GetDriveFromItem(key);
        string caption = slvi.SubItems[1].Text;
        bool flag = caption == StringTable.DecodeString(234151981);

        PathPickerForm form = new PathPickerForm(drive, currentValue, flag);
        form.Text = caption;
        form.ShowDialog();

        if (form.DialogResult != DialogResult.OK || currentValue.Equals(form.GetSelectedPath()))
            return;

        if (instance.InvokeSetDescription(form.GetSelectedPath(), type))
            RefreshItem(instance, slvi, type);

        lvListView.Focus();
    }

    /// <summary>
    /// Finds the row whose Name is key, which is the formatted element type, and reads its value
    /// column. It takes the two characters after the first '('. For example, value text ending in
    /// "(D:)" yields "D:". The position + 3 check ensures those two characters exist. With no row,
    /// no '(' or too little text, the fixed default drive string is returned.
    /// </summary>
    private string GetDriveFromItem(string key)
    {
        string drive = StringTable.DecodeString(234151998);
        ListViewItem[] items = lvListView.Items.Find(key, true);

        if (items.Length > 0)
        {
            string text = items[0].SubItems[2].Text;

            if (text.Length > 0)
            {
                int position = text.IndexOf('(');

                if (position != -1 && position + 3 <= text.Length)
                    drive = text.Substring(position + 1, 2);
            }
        }

        return drive;
    }

    /// <summary>
    /// Deletes one element after an OK/Cancel confirmation. The type comes from the row's WMI
    /// element, and the store call takes only that type. The row leaves the list only when the
    /// store reports success, so a failure leaves the list unchanged and silent.
    /// </summary>
    private void DeleteElement(ListViewItem slvi)
    {
        string name = slvi.SubItems[1].Text;

        DialogResult result = MessageBox.Show(StringTable.DecodeString(234152028) + name + StringTable.DecodeString(234152050),
                                              StringTable.DecodeString(234152058),
                                              MessageBoxButtons.OKCancel,
                                              MessageBoxIcon.Question);

        if (result != DialogResult.OK)
            return;

        ManagementBaseObject target = (ManagementBaseObject)slvi.Tag;
        string basicType = target[StringTable.DecodeString(234150187)].ToString();
        uint type = Convert.ToUInt32(basicType);

        BcdObject instance = new BcdObject(tvTreeView.SelectedNode.Name, this.storePath);

        if (instance.InvokeUIntMethod(type))
        {
            slvi.Remove();
            MessageBox.Show(StringTable.DecodeString(234152328) + name + StringTable.DecodeString(234152343), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    #endregion

    #region Display Order

    /// <summary>
    /// Appends an id to the boot manager's display order. The current order comes back as text from
    /// FormatObjectList, the separator string and the id are added, and SetDisplayOrder splits the
    /// text on spaces and writes the result as a list.
    /// </summary>
    private void AddToDisplayOrder(string guid)
    {
        string order = GetDisplayOrder();
        SetDisplayOrder(order + StringTable.DecodeString(234151141) + guid);
    }

    /// <summary>
    /// Removes the first occurrence of the lowercased id from the order text, together with the one
    /// character that follows it. FormatObjectList writes the separator after every id, so that
    /// character is normally the separator. If the id is absent, nothing is written.
    /// </summary>
    private void RemoveFromDisplayOrder(string guid)
    {
        string order = GetDisplayOrder();
        int position = order.IndexOf(guid.ToLower());

        if (position != -1)
        {
            int length = guid.Length;
            SetDisplayOrder(order.Substring(0, position) + order.Substring(position + length + 1));
        }
    }

    /// <summary>
    /// Reads the display order of the well-known id also used by CreateBootManager. It returns an
    /// empty string when the element is missing or any exception occurs.
    /// </summary>
    private string GetDisplayOrder()
    {
        string order = string.Empty;

        try
        {
            BcdObject bootManager = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150611)), this.storePath);
            ManagementBaseObject target;

            if (bootManager.InvokeGetObject((uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrObjectList_DisplayOrder, out target))
                order = FormatObjectList(target);
        }
        catch
        {
        }

        return order;
    }

    /// <summary>
    /// Splits on spaces, dropping empty parts, and writes the ids as the display order list.
    /// Failures are swallowed, so callers get no report that the write did not happen.
    /// </summary>
    private void SetDisplayOrder(string order)
    {
        try
        {
            string[] ids = order.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            BcdObject bootManager = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150611)), this.storePath);

            bootManager.InvokeSetNames(ids, (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrObjectList_DisplayOrder);
        }
        catch
        {
        }
    }

    #endregion

    #region Entry Creation

    /// <summary>
    /// Creates the well-known object that this class uses as the boot manager, unless one already
    /// exists. After the store creates it, a fixed set of elements is written in order:
    /// description, device, path, locale, inherited list, default object, display order, tools
    /// display order, a timeout of 10, and the show-menu flag. Each write's result is ignored. The
    /// node is inserted at index 0 of the root, the same place RegisterNode puts this name.
    /// </summary>
    private void CreateBootManager(uint type)
    {
        ManagementBaseObject created;
        string guid = CodeTable.FindNameByCode(StringTable.DecodeString(234150611));

        if (ObjectExists(guid))
        {
            MessageBox.Show(StringTable.DecodeString(234152359), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (!store.InvokeWithObjectOutput(guid, type, out created))
        {
            MessageBox.Show(StringTable.DecodeString(234152274), StringTable.DecodeString(234152256), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        BcdObject entry = new BcdObject(guid, this.storePath);
        entry.InvokeSetDescription(StringTable.DecodeString(234152390), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_Description);
        entry.InvokeWithStrings(string.Empty, 2u, StringTable.DecodeString(234152417), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryDevice_ApplicationDevice);
        entry.InvokeSetDescription(StringTable.DecodeString(234152447), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath);
        entry.InvokeSetDescription(StringTable.DecodeString(234152206), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_PreferredLocale);
        entry.InvokeSetNames(new string[] { CodeTable.FindNameByCode(StringTable.DecodeString(234150510)) }, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryObjectList_InheritedObjects);
        entry.InvokeSetName(CodeTable.FindNameByCode(StringTable.DecodeString(234159962)), (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrObject_DefaultObject);
        entry.InvokeSetNames(new string[] { CodeTable.FindNameByCode(StringTable.DecodeString(234159962)) }, (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrObjectList_DisplayOrder);
        entry.InvokeSetNames(new string[] { CodeTable.FindNameByCode(StringTable.DecodeString(234150627)) }, (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrObjectList_ToolsDisplayOrder);
        entry.InvokeSetLongValue(10ul, (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrInteger_Timeout);
        entry.InvokeSetFlag(true, (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrBoolean_DisplayBootMenu);

        TreeNode node = new TreeNode(StringTable.DecodeString(234150611));
        node.Name = guid;
        node.Tag = type;

        tvTreeView.SelectedNode = tvTreeView.Nodes.Find(StringTable.DecodeString(234157597), true)[0];
        tvTreeView.SelectedNode.Nodes.Insert(0, node);

        MessageBox.Show(StringTable.DecodeString(234152218), StringTable.DecodeString(234152256));
    }

    /// <summary>
    /// Creates the well-known memory diagnostic object, unless it exists, with device, path,
    /// locale, inherited list and a bad-memory flag. Its node is inserted at index 3 of the root,
    /// after the category nodes that fill the earlier slots at that point.
    /// </summary>
    private void CreateMemoryDiagnostic(uint type)
    {
        ManagementBaseObject created;
        string guid = CodeTable.FindNameByCode(StringTable.DecodeString(234150627));

        if (ObjectExists(guid))
        {
            MessageBox.Show(StringTable.DecodeString(234152577), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (!store.InvokeWithObjectOutput(guid, type, out created))
        {
            MessageBox.Show(StringTable.DecodeString(234152473), StringTable.DecodeString(234152520), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        BcdObject entry = new BcdObject(guid, this.storePath);
        entry.InvokeSetDescription(StringTable.DecodeString(234152608), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_Description);
        entry.InvokeWithStrings(string.Empty, 2u, StringTable.DecodeString(234152417), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryDevice_ApplicationDevice);
        entry.InvokeSetDescription(StringTable.DecodeString(234152640), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath);
        entry.InvokeSetDescription(StringTable.DecodeString(234152206), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_PreferredLocale);
        entry.InvokeSetNames(new string[] { CodeTable.FindNameByCode(StringTable.DecodeString(234150510)) }, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryObjectList_InheritedObjects);
        entry.InvokeSetFlag(true, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryBoolean_AllowBadMemoryAccess);

        TreeNode node = new TreeNode(StringTable.DecodeString(234150627));
        node.Name = guid;
        node.Tag = type;

        tvTreeView.SelectedNode = tvTreeView.Nodes.Find(StringTable.DecodeString(234157597), true)[0];
        tvTreeView.SelectedNode.Nodes.Insert(3, node);

        MessageBox.Show(StringTable.DecodeString(234152664), StringTable.DecodeString(234152702));
    }

    /// <summary>
    /// Fills a newly created OS loader object. An empty drive keeps the fixed default device
    /// string; otherwise the drive's NT path is used for both the application device and the OS
    /// device. Results are combined with &amp;=, so every write is still attempted and any single
    /// failure makes the result false. The tree node and the display-order entry are added whatever
    /// the result, and CreateOsLoaderEntry and miNewPreset_Click discard the returned value.
    /// </summary>
    private bool CreateOsLoader(string guid, string description, uint type, string drive)
    {
        bool success = true;
        string device = StringTable.DecodeString(234152417);

        if (drive != string.Empty)
            device = GetDosDeviceTarget(drive);

        BcdObject entry = new BcdObject(guid, this.storePath);
        success &= entry.InvokeSetDescription(description, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_Description);
        success &= entry.InvokeWithStrings(string.Empty, 2u, device, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryDevice_ApplicationDevice);
        success &= entry.InvokeSetDescription(StringTable.DecodeString(234152538), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath);
        success &= entry.InvokeSetDescription(StringTable.DecodeString(234152206), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_PreferredLocale);
        success &= entry.InvokeSetNames(new string[] { CodeTable.FindNameByCode(StringTable.DecodeString(234150789)) }, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryObjectList_InheritedObjects);
        success &= entry.InvokeSetFlag(false, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryBoolean_DebuggerEnabled);
        success &= entry.InvokeWithStrings(string.Empty, 2u, device, (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderDevice_OSDevice);
        success &= entry.InvokeSetDescription(StringTable.DecodeString(234152574), (uint)BcdConstants.BcdOSLoaderElementTypes.BcdOSLoaderString_SystemRoot);

        AddApplicationNode(guid, description, type);

        return success;
    }

    /// <summary>
    /// Fills a newly created legacy loader with a description, a device and a path only. The drive
    /// rule is the same as in CreateOsLoader, and write results are not checked.
    /// </summary>
    private void CreateLegacyLoader(string guid, string description, uint type, string drive)
    {
        string device = StringTable.DecodeString(234152417);

        if (drive != string.Empty)
            device = GetDosDeviceTarget(drive);

        BcdObject entry = new BcdObject(guid, this.storePath);
        entry.InvokeSetDescription(description, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_Description);
        entry.InvokeWithStrings(string.Empty, 2u, device, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryDevice_ApplicationDevice);
        entry.InvokeSetDescription(StringTable.DecodeString(234152845), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath);

        AddApplicationNode(guid, description, type);
    }

    /// <summary>
    /// Fills a newly created boot-sector entry with a description, the default device and a fixed
    /// path. Results are not checked.
    /// </summary>
    private void CreateBootSector(string guid, string description, uint type)
    {
        BcdObject entry = new BcdObject(guid, this.storePath);
        entry.InvokeSetDescription(description, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_Description);
        entry.InvokeWithStrings(string.Empty, 2u, StringTable.DecodeString(234152417), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryDevice_ApplicationDevice);
        entry.InvokeSetDescription(StringTable.DecodeString(234152858), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath);

        AddApplicationNode(guid, description, type);
    }

    /// <summary>
    /// Fills a generic boot application entry: description, default device, fixed path, locale, and
    /// the debugger flag set to false.
    /// </summary>
    private void CreateBootApplication(string guid, string description, uint type)
    {
        BcdObject entry = new BcdObject(guid, this.storePath);
        entry.InvokeSetDescription(description, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_Description);
        entry.InvokeWithStrings(string.Empty, 2u, StringTable.DecodeString(234152417), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryDevice_ApplicationDevice);
        entry.InvokeSetDescription(StringTable.DecodeString(234152880), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_ApplicationPath);
        entry.InvokeSetDescription(StringTable.DecodeString(234152206), (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_PreferredLocale);
        entry.InvokeSetFlag(false, (uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryBoolean_DebuggerEnabled);

        AddApplicationNode(guid, description, type);
    }

    /// <summary>
    /// Adds the new entry's node under the applications category and appends its id to the display
    /// order. Selecting the category fires AfterSelect, which clears the element list because
    /// category nodes are not objects.
    /// </summary>
    private void AddApplicationNode(string guid, string description, uint type)
    {
        TreeNode node = new TreeNode(description);
        node.Name = guid;
        node.Tag = type;

        tvTreeView.SelectedNode = tvTreeView.Nodes.Find(StringTable.DecodeString(234157773), true)[0];
        tvTreeView.SelectedNode.Nodes.Add(node);

        AddToDisplayOrder(guid);
    }

    /// <summary>
    /// Creates a device options object with a fresh id made of the id prefix, a new Guid and a
    /// suffix, and type 0x30000000. It writes a default SDI device and path and adds the node under
    /// the devices category. If creation fails it returns without any message.
    /// </summary>
    private void CreateDeviceOptions()
    {
        string guid = StringTable.DecodeString(234155628) + Guid.NewGuid().ToString() + StringTable.DecodeString(234152705);
        uint type = 0x30000000u;
        ManagementBaseObject created;

        if (!store.InvokeWithObjectOutput(guid, type, out created))
            return;

        BcdObject entry = new BcdObject(guid, this.storePath);
        entry.InvokeWithStrings(string.Empty, 2u, StringTable.DecodeString(234152417), (uint)BcdConstants.BcdDeviceObjectElementTypes.BcdDeviceInteger_SdiDevice);
        entry.InvokeSetDescription(StringTable.DecodeString(234152713), (uint)BcdConstants.BcdDeviceObjectElementTypes.BcdDeviceInteger_SdiPath);

        TreeNode node = new TreeNode(StringTable.DecodeString(234152738));
        node.Name = guid;
        node.Tag = type;

        tvTreeView.SelectedNode = tvTreeView.Nodes.Find(StringTable.DecodeString(234157573), true)[0];
        tvTreeView.SelectedNode.Nodes.Add(node);

        MessageBox.Show(StringTable.DecodeString(234152758) + guid + StringTable.DecodeString(234152921), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    #endregion

    #region LvList

    /// <summary>
    /// Adds one row per element that the store enumerates. If enumeration fails, the list stays
    /// empty.
    /// </summary>
    private void FillListView(BcdObject instance)
    {
        ManagementBaseObject[] elements;

        if (instance.InvokeEnumerateMethod(out elements))
        {
            foreach (ManagementBaseObject element in elements)
                AddListViewItem(instance, element, true);
        }
    }

    /// <summary>
    /// Formats one element as a key, a setting name and a value, and either adds a row or returns
    /// the value text. The key is the type in the shared hex format, and it becomes the row's Name
    /// so that ElementExists and GetDriveFromItem can find the row. Any exception returns the fixed
    /// error text; in add mode an exception before Items.Add means no row is added.
    /// </summary>
    private string AddListViewItem(BcdObject instance, ManagementBaseObject element, bool addToList)
    {
        string result;

        try
        {
            // The type property must be a boxed uint. Any other type throws here and ends in the
            // error text.
            uint type = (uint)element.GetPropertyValue(StringTable.DecodeString(234150187));
            string key = string.Format(StringTable.DecodeString(234150939), type);
            // The top four bits give the element class. For example, 0x25000004 >> 28 = 2, so the
            // name comes from the enum that matches the owning object's type.
            int elementClass = (int)(type >> 28);
            string name = string.Empty;
            string value = string.Empty;
            bool isBootManager = false;

            switch (elementClass)
            {
                case 1:
                    FormatLibraryElement(element, type, ref name);
                    break;
                case 2:
                    // Class 2 names depend on the owning object. An object of type 0x10100002 also
                    // sets isBootManager, which makes FormatInteger show plain numbers instead of
                    // enum names.
                    if (instance.GetObjectType() == 0x10100002u)
                    {
                        isBootManager = true;
                        FormatBootMgrElement(element, type, ref name);
                    }
                    else if (instance.GetObjectType() == 0x10200003u)
                    {
                        FormatOsLoaderElement(element, type, ref name);
                    }
                    else if (instance.GetObjectType() == 0x10200004u)
                    {
                        FormatResumeElement(element, type, ref name);
                    }
                    else if (instance.GetObjectType() == 0x10200005u)
                    {
                        FormatMemDiagElement(element, type, ref name);
                    }
                    else if (instance.GetObjectType() == 0x20200003u)
                    {
                        FormatTemplateOsLoaderElement(element, type, ref name);
                    }
                    else
                    {
                        name = StringTable.DecodeString(234152804);
                    }
                    break;
                case 3:
                    FormatDeviceElement(element, type, ref name);
                    break;
                case 4:
                    FormatSetupTemplateElement(element, type, ref name);
                    break;
                case 5:
                    // Class 5 and all unlisted classes are shown as a fixed prefix plus the hex
                    // type, because no enum is consulted for them.
                    name = StringTable.DecodeString(234152830) + string.Format(StringTable.DecodeString(234150939), type);
                    break;
                default:
                    name = StringTable.DecodeString(234153104) + string.Format(StringTable.DecodeString(234150939), type);
                    break;
            }

            // The value text is chosen by the same format nibble that EditElement uses. The
            // two switches must stay in step, or an element would be shown one way and edited
            // another way.
            switch (type & 0x0F000000u)
            {
                case 0x06000000u:
                    value = new BcdBooleanElement(element).GetFlag().ToString();
                    break;
                case 0x01000000u:
                    DeviceSettings settings = new DeviceSettings();
                    value = DescribeDevice(instance, element, ref settings);
                    break;
                case 0x05000000u:
                    value = FormatInteger(element, type, isBootManager);
                    break;
                case 0x07000000u:
                    value = FormatIntegerList(element);
                    break;
                case 0x03000000u:
                    value = new BcdObjectElement(element).GetId();
                    break;
                case 0x04000000u:
                    value = FormatObjectList(element);
                    break;
                case 0x02000000u:
                    value = new BcdStringElement(element).GetString();
                    break;
                default:
                    value = StringTable.DecodeString(234153118);
                    break;
            }

            // Add mode returns an empty string, so callers that use the return value, RefreshItem
            // and GetOsDescriptionForEntry, must pass false.
            if (addToList)
            {
                ListViewItem item = new ListViewItem(key);
                item.Name = key;
                item.Tag = element;
                item.SubItems.Add(name);
                item.SubItems.Add(value);
                lvListView.Items.Add(item);

                result = string.Empty;
            }
            else
            {
                result = value;
            }
        }
        catch (Exception)
        {
            result = StringTable.DecodeString(234153138);
        }

        return result;
    }

    /// <summary>
    /// Shows an integer by enum name when GetEnumTypeForElement maps the type and the owner is not
    /// the boot manager. Enum.GetName returns null for a value with no named member.
    /// </summary>
    private string FormatInteger(ManagementBaseObject element, uint type, bool isBootManager)
    {
        Type enumType = GetEnumTypeForElement(type);
        ulong value = new BcdIntegerElement(element).GetInteger();

        if (enumType == null)
            return value.ToString();

        if (isBootManager)
            return value.ToString();

        return Enum.GetName(enumType, value);
    }

    /// <summary>
    /// Element names come from the enum member's ToString with everything up to the first '_'
    /// removed. For example, BcdLibraryString_Description becomes "Description". A value with no
    /// member turns into digits with no '_', which leads to the fixed unknown prefix plus the hex
    /// type.
    /// </summary>
    private void FormatLibraryElement(ManagementBaseObject element, uint type, ref string name)
    {
        name = ((BcdConstants.BcdLibraryElementTypes)type).ToString();
        int position = name.IndexOf('_');

        if (position == -1)
            name = StringTable.DecodeString(234153154) + string.Format(StringTable.DecodeString(234150939), type);
        else
            name = name.Substring(position + 1);
    }

    /// <summary>
    /// Same naming rule for setup template elements. 0x47000005 has its own fixed name when no
    /// member exists, and exceptions are swallowed, which leaves name empty.
    /// </summary>
    private void FormatSetupTemplateElement(ManagementBaseObject element, uint type, ref string name)
    {
        try
        {
            name = ((BcdConstants.BcdSetupTemplateElementTypes)type).ToString();
            int position = name.IndexOf('_');

            if (position != -1)
                name = name.Substring(position + 1);
            else if (type == 0x47000005u)
                name = StringTable.DecodeString(234153176);
            else
                name = StringTable.DecodeString(234153202) + string.Format(StringTable.DecodeString(234150939), type);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Same member-name rule, using the device object enum.
    /// </summary>
    private void FormatDeviceElement(ManagementBaseObject element, uint type, ref string name)
    {
        name = ((BcdConstants.BcdDeviceObjectElementTypes)type).ToString();
        int position = name.IndexOf('_');

        if (position == -1)
            name = StringTable.DecodeString(234152967) + string.Format(StringTable.DecodeString(234150939), type);
        else
            name = name.Substring(position + 1);
    }

    /// <summary>
    /// Same member-name rule, using the OS loader enum, for objects of the template OS loader type.
    /// </summary>
    private void FormatTemplateOsLoaderElement(ManagementBaseObject element, uint type, ref string name)
    {
        name = ((BcdConstants.BcdOSLoaderElementTypes)type).ToString();
        int position = name.IndexOf('_');

        if (position == -1)
            name = StringTable.DecodeString(234152988) + string.Format(StringTable.DecodeString(234150939), type);
        else
            name = name.Substring(position + 1);
    }

    /// <summary>
    /// Same member-name rule, using the memory diagnostic enum. It is static because it uses no
    /// instance state.
    /// </summary>
    private static void FormatMemDiagElement(ManagementBaseObject element, uint type, ref string name)
    {
        name = ((BcdConstants.BcdMemDiagElementTypes)type).ToString();
        int position = name.IndexOf('_');

        if (position == -1)
            name = StringTable.DecodeString(234153013) + string.Format(StringTable.DecodeString(234150939), type);
        else
            name = name.Substring(position + 1);
    }

    /// <summary>
    /// Same member-name rule, using the resume enum.
    /// </summary>
    private void FormatResumeElement(ManagementBaseObject element, uint type, ref string name)
    {
        name = ((BcdConstants.BcdResumeElementTypes)type).ToString();
        int position = name.IndexOf('_');

        if (position == -1)
            name = StringTable.DecodeString(234153035) + string.Format(StringTable.DecodeString(234150939), type);
        else
            name = name.Substring(position + 1);
    }

    /// <summary>
    /// Same member-name rule, using the OS loader enum.
    /// </summary>
    private void FormatOsLoaderElement(ManagementBaseObject element, uint type, ref string name)
    {
        name = ((BcdConstants.BcdOSLoaderElementTypes)type).ToString();
        int position = name.IndexOf('_');

        if (position == -1)
            name = StringTable.DecodeString(234153056) + string.Format(StringTable.DecodeString(234150939), type);
        else
            name = name.Substring(position + 1);
    }

    /// <summary>
    /// Same member-name rule, using the boot manager enum.
    /// </summary>
    private void FormatBootMgrElement(ManagementBaseObject element, uint type, ref string name)
    {
        name = ((BcdConstants.BcdBootMgrElementTypes)type).ToString();
        int position = name.IndexOf('_');

        if (position == -1)
            name = StringTable.DecodeString(234153077) + string.Format(StringTable.DecodeString(234150939), type);
        else
            name = name.Substring(position + 1);
    }

    /// <summary>
    /// Turns a device element into display text and fills settings with the values DeviceForm
    /// edits. AddListViewItem calls it for the list, and EditDevice calls it for the editor's
    /// starting state, so both always agree. The inner device object's type chooses the branch.
    /// Types without a case fall to a generic text built from the type name and the options.
    /// </summary>
    private string DescribeDevice(BcdObject instance, ManagementBaseObject element, ref DeviceSettings settings)
    {
        string result = string.Empty;
        ManagementBaseObject inner = new BcdDeviceElement(element).GetDevice();
        BcdDeviceData config = new BcdDeviceData(inner);
        string caption = config.GetAdditionalOptions();

        settings.SetAdditionalOptions(caption);
        settings.SetDeviceType(config.GetDeviceType());

        BcdDevicePartitionData partition;
        BcdDeviceFileData file;
        BcdDeviceLocateStringData text;

        switch (settings.GetDeviceType())
        {
            // A partition shows its volume path with the matching drive letter, which
            // FindDriveForVolume finds by comparing NT device paths. A volume on no fixed drive
            // gives an empty letter.
            case BcdDeviceData.BootDeviceType.PartitionDevice:
                partition = new BcdDevicePartitionData(inner);
                result = partition.GetVolumePath() + StringTable.DecodeString(234153355) + FindDriveForVolume(partition.GetVolumePath()) + StringTable.DecodeString(234153363);
                settings.SetDrive(FindDriveForVolume(partition.GetVolumePath()));
                break;

            case BcdDeviceData.BootDeviceType.FileDevice:
            case BcdDeviceData.BootDeviceType.RamdiskDevice:
                file = new BcdDeviceFileData(inner);

                if (BcdDeviceData.BootDeviceType.RamdiskDevice == config.GetDeviceType())
                    result = StringTable.DecodeString(234153394);
                else
                    result = StringTable.DecodeString(234153409);

                // File and ramdisk devices sit on a parent device, and the parent's type chooses
                // the drive text: a letter for a partition, or one of two fixed strings for boot
                // and locate parents. The file path follows, and the options are appended only
                // when they are not empty.
                BcdDeviceData parentConfig = new BcdDeviceData(file.GetParent());

                if (parentConfig.GetDeviceType() == BcdDeviceData.BootDeviceType.PartitionDevice)
                {
                    partition = new BcdDevicePartitionData(parentConfig.GetBaseObject());
                    result = result + StringTable.DecodeString(234153355) + FindDriveForVolume(partition.GetVolumePath()) + StringTable.DecodeString(234153363);
                    settings.SetDrive(FindDriveForVolume(partition.GetVolumePath()));
                }
                else if (parentConfig.GetDeviceType() == BcdDeviceData.BootDeviceType.BootDevice)
                {
                    result += StringTable.DecodeString(234148729);
                    settings.SetDrive(StringTable.DecodeString(234148729));
                }
                else if (parentConfig.GetDeviceType() == BcdDeviceData.BootDeviceType.LocateExDevice)
                {
                    result += StringTable.DecodeString(234148998);
                    settings.SetDrive(StringTable.DecodeString(234148998));
                }

                result += file.GetPath();
                settings.SetFilePath(file.GetPath());

                if (caption != string.Empty)
                    result = result + StringTable.DecodeString(234153421) + caption;
                break;

            // For locate devices, an element-child lookup goes through a wrapper to the file and
            // then to the file's parent device. A partition parent yields a drive and path; any
            // other parent yields the locate path text. A plain string lookup shows only its path.
            case BcdDeviceData.BootDeviceType.LocateExDevice:
                BcdDeviceLocateData kind = new BcdDeviceLocateData(inner);

                if (kind.GetLocateType() == BcdDeviceLocateData.LocateType.ElementChild)
                {
                    ElementChildWrapper child = new ElementChildWrapper(inner);
                    file = new BcdDeviceFileData(child.GetParent());

                    BcdDeviceData childConfig = new BcdDeviceData(file.GetParent());

                    if (childConfig.GetDeviceType() == BcdDeviceData.BootDeviceType.PartitionDevice)
                    {
                        partition = new BcdDevicePartitionData(childConfig.GetBaseObject());
                        result = StringTable.DecodeString(234153456) + FindDriveForVolume(partition.GetVolumePath()) +
                                 StringTable.DecodeString(234153468) + file.GetPath() +
                                 string.Format(StringTable.DecodeString(234153220), child.GetElementType());
                        settings.SetDrive(FindDriveForVolume(partition.GetVolumePath()));
                        settings.SetFilePath(file.GetPath());
                    }
                    else
                    {
                        text = new BcdDeviceLocateStringData(childConfig.GetBaseObject());
                        result = StringTable.DecodeString(234153243) + text.GetPath() +
                                 string.Format(StringTable.DecodeString(234153220), child.GetElementType());
                        settings.SetDrive(StringTable.DecodeString(234148998));
                        settings.SetFilePath(text.GetPath());
                    }
                }
                else if (kind.GetLocateType() == BcdDeviceLocateData.LocateType.String)
                {
                    text = new BcdDeviceLocateStringData(inner);
                    result = text.GetPath();
                    settings.SetFilePath(text.GetPath());
                }
                break;

            case BcdDeviceData.BootDeviceType.BootDevice:
                result = StringTable.DecodeString(234148729);
                break;

            // Re-reads an element with selector 1u and the object's own type, then reads disk
            // signature and partition id from it. The display and the path stored in settings use
            // different fixed prefixes for MBR and for other partition styles. If the read fails,
            // the result stays empty.
            case BcdDeviceData.BootDeviceType.QualifiedPartition:
                ManagementBaseObject qualified;

                if (instance.InvokeGetObjectWithParams(1u, instance.GetObjectType(), out qualified))
                {
                    ManagementBaseObject diskObject = new BcdDeviceElement(qualified).GetDevice();
                    BcdDeviceQualifiedPartitionData disk = new BcdDeviceQualifiedPartitionData(diskObject);

                    if (disk.GetPartitionStyle() == BcdDeviceQualifiedPartitionData.PartitionStyle.MBR)
                    {
                        result = StringTable.DecodeString(234153262) + disk.GetDiskSignature() + StringTable.DecodeString(234153287) + disk.GetPartitionIdentifier();
                        settings.SetFilePath(StringTable.DecodeString(234153322) + disk.GetDiskSignature() + StringTable.DecodeString(234153336) + disk.GetPartitionIdentifier());
                    }
                    else
                    {
                        result = StringTable.DecodeString(234153603) + disk.GetDiskSignature() + StringTable.DecodeString(234153628) + disk.GetPartitionIdentifier();
                        settings.SetFilePath(StringTable.DecodeString(234153656) + disk.GetDiskSignature() + StringTable.DecodeString(234153336) + disk.GetPartitionIdentifier());
                    }
                }
                break;

            // Unknown devices are shown only by the length of their raw data.
            case BcdDeviceData.BootDeviceType.UnknownDevice:
                BcdDeviceUnknownData raw = new BcdDeviceUnknownData(inner);
                result = StringTable.DecodeString(234153670) + raw.GetData().GetLength(0).ToString() + StringTable.DecodeString(234153468);
                settings.SetFilePath(StringTable.DecodeString(234153704) + raw.GetData().GetLength(0).ToString() + StringTable.DecodeString(234153468));
                break;

            default:
                result = StringTable.DecodeString(234153723) + config.GetDeviceType().ToString() + StringTable.DecodeString(234153479) + config.GetAdditionalOptions();
                break;
        }

        return result;
    }

    /// <summary>
    /// Joins the ids with the separator string after each one, so a non-empty result ends with the
    /// separator and an empty list gives an empty string. The display order helpers parse this text
    /// back.
    /// </summary>
    private string FormatObjectList(ManagementBaseObject element)
    {
        string result = string.Empty;

        foreach (string id in new BcdObjectListElement(element).GetIds())
            result = result + id + StringTable.DecodeString(234151141);

        return result;
    }

    /// <summary>
    /// Formats each integer with the shared hex format and ends each with the separator.
    /// EditIntegerList and ParseHexList parse the text back by dropping two characters from each
    /// part, so those parsers must stay in step with this format string.
    /// </summary>
    private string FormatIntegerList(ManagementBaseObject element)
    {
        string result = string.Empty;

        foreach (ulong value in new BcdIntegerListElement(element).GetIntegers())
            result = result + string.Format(StringTable.DecodeString(234150939), value) + StringTable.DecodeString(234151141);

        return result;
    }

    /// <summary>
    /// Looks for a row named with the element's key; searchAllSubItems false matches only the item
    /// Name. It checks only the currently shown list, so it is reliable only while that list
    /// belongs to the object being changed.
    /// </summary>
    private bool ElementExists(uint type)
    {
        string key = string.Format(StringTable.DecodeString(234150939), type);
        ListViewItem[] items = lvListView.Items.Find(key, false);

        return items.Length > 0;
    }

    #endregion

    #region Drives

    /// <summary>
    /// Finds the drive letter whose NT device path equals volume. Only fixed drives are checked. A
    /// name such as "C:\" is cut to "C:" by Remove(2). The comparison is exact and case-sensitive,
    /// and with no match the result is an empty string.
    /// </summary>
    public static string FindDriveForVolume(string volume)
    {
        foreach (DriveInfo drive in DriveInfo.GetDrives())
        {
            if (drive.DriveType == DriveType.Fixed)
            {
                string name = drive.Name;
                name = name.Remove(2);

                StringBuilder target = new StringBuilder(128);

                if (QueryDosDevice(name, target, 127) != 0u)
                {
                    if (volume.Equals(target.ToString()))
                        return name;
                }
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns the NT device path for a drive such as "d:", which is uppercased first, or an empty
    /// string when QueryDosDevice fails. The buffer has 512 characters, and 511 are passed as its
    /// size.
    /// </summary>
    public static string GetDosDeviceTarget(string drive)
    {
        StringBuilder target = new StringBuilder(512);
        drive = drive.ToUpper();

        if (QueryDosDevice(drive, target, 511) != 0u)
            return target.ToString();

        return string.Empty;
    }

    #endregion

    #region BCD Register

    /// <summary>
    /// Loads the whole tree from the store. A null entry list ends the process with exit code 0.
    /// The tree is cleared of store nodes and each object is registered. Then the root's first
    /// child is selected, which fills the element list, the applications category is expanded, and
    /// the elements tab is shown. A wait window stays open while this runs.
    /// </summary>
    private void Setup()
    {
        ManagementBaseObject[] broStore = this.GetStoreEntries();

        if (broStore == null)
            System.Environment.Exit(0);

        this.tvTreeView.BeginUpdate();
        this.lvListView.BeginUpdate();

        fmPleaseWait wait = new fmPleaseWait();

        wait.Show();
        wait.Update();

        this.ClearBcdStoreNodes();

        foreach (ManagementBaseObject target in broStore)
            this.RegisterNode(target);

        this.tvTreeView.SelectedNode = this.tvTreeView.Nodes[0];

        if (this.tvTreeView.SelectedNode.GetNodeCount(false) > 0)
        {
            this.tvTreeView.SelectedNode = this.tvTreeView.SelectedNode.Nodes[0];

            TreeNode enumNode = this.tvTreeView.Nodes[0].FirstNode;

            while (enumNode != null)
            {
                if (enumNode.Name == StringTable.DecodeString(234157773))
                    enumNode.ExpandAll();

                enumNode = enumNode.NextNode;
            }
        }

        this.tcMain.SelectedTab = this.tpElements;

        wait.Close();

        this.tvTreeView.EndUpdate();
        this.lvListView.EndUpdate();
    }

    /// <summary>
    /// Adds one object to the tree. RegisterBcdNode picks the parent by changing SelectedNode, and
    /// this method then adds under SelectedNode, so these two calls must stay in that order. The
    /// node text is the description unless CodeTable knows the id; known ids and objects without a
    /// description show the mapped or type name. Under the root, two fixed names go to index 0 and
    /// others are appended.
    /// </summary>
    private void RegisterNode(ManagementBaseObject target)
    {
        string guid = target.GetPropertyValue(StringTable.DecodeString(234150399)).ToString().ToLower();
        string name = CodeTable.FindCodeByName(guid);
        bool isMappedName = (name != string.Empty);

        string typeText = target.GetPropertyValue(StringTable.DecodeString(234150187)).ToString();
        uint type = Convert.ToUInt32(typeText);
        // Top four bits of the type: 1, 2 and 3 choose category nodes in RegisterBcdNode and the
        // naming branch in GetObjectTypeString.
        int objectClass = (int)(type >> 28);

        if (name.Equals(string.Empty))
            name = GetObjectTypeString(type, objectClass);

        RegisterBcdNode(this.tvTreeView, name, objectClass);

        TreeNode node = new TreeNode();

        node.Name = guid;

        string value = GetEntryDescription(guid);

        if ((value != string.Empty) && (!isMappedName))
            node.Text = value;
        else
            node.Text = name;

        node.Tag = type;

        if (this.tvTreeView.SelectedNode.Equals(this.tvTreeView.Nodes[0]))
        {
            int pos = -1;

            if ((name.Equals(StringTable.DecodeString(234150611))) ||
                (name.Equals(StringTable.DecodeString(234159480)))
               )
            {
                pos = 0;
            }

            if (pos != -1)
            {
                // Insert(pos, key, text) makes a new node named by id with text name, so the node
                // built above is discarded here and its Tag is set again.
                node = this.tvTreeView.Nodes[0].Nodes.Insert(pos, guid, name);
                node.Tag = type;
            }
            else
            {
                this.tvTreeView.Nodes[0].Nodes.Add(node);
            }
        }
        else
            this.tvTreeView.SelectedNode.Nodes.Add(node);
    }

    /// <summary>
    /// Connects and enumerates every object, using selector 0u. A failed call exits with -1. A
    /// COMException on the system store exits; on a store file it reports the error, switches back
    /// to the system store and retries once with no further handling. A ManagementException exits.
    /// </summary>
    private ManagementBaseObject[] GetStoreEntries()
    {
        ManagementScope scope = ConnectStore();
        ManagementBaseObject[] entries = null;

        try
        {
            if (!store.InvokeWithArrayOutput(0u, out entries))
            {
                MessageBox.Show(StringTable.DecodeString(234153490), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Environment.Exit(-1);
            }
        }
        catch (COMException ex)
        {
            if (this.storePath == string.Empty)
            {
                MessageBox.Show(StringTable.DecodeString(234153530), StringTable.DecodeString(234153584) + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Environment.Exit(-1);
            }
            else
            {
                MessageBox.Show(StringTable.DecodeString(234153597) + this.storePath + StringTable.DecodeString(234153866), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SetFormText(StringTable.DecodeString(234155599));
                this.storePath = string.Empty;
                store = new BcdStore(scope, this.storePath);
                store.InvokeWithArrayOutput(0u, out entries);
            }
        }
        catch (ManagementException ex)
        {
            MessageBox.Show(StringTable.DecodeString(234153921), StringTable.DecodeString(234153584) + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            System.Environment.Exit(-1);
        }

        return entries;
    }

    /// <summary>
    /// Enumerates objects of one type through the same fallback rules as GetStoreEntries. It
    /// connects only while store is null; otherwise it reuses the open store. A failed call shows a
    /// message and returns null entries.
    /// </summary>
    private ManagementBaseObject[] GetObjectsOfType(uint type)
    {
        ManagementScope scope = new ManagementScope();

        if (store == null)
            scope = ConnectStore();

        ManagementBaseObject[] entries = null;

        try
        {
            if (!store.InvokeWithArrayOutput(type, out entries))
                MessageBox.Show(StringTable.DecodeString(234153490), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        catch (COMException ex)
        {
            if (this.storePath == string.Empty)
            {
                MessageBox.Show(StringTable.DecodeString(234153530), StringTable.DecodeString(234153584) + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Environment.Exit(-1);
            }
            else
            {
                MessageBox.Show(StringTable.DecodeString(234153597) + this.storePath + StringTable.DecodeString(234153866), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SetFormText(StringTable.DecodeString(234155599));
                this.storePath = string.Empty;
                store = new BcdStore(scope, this.storePath);
                store.InvokeWithArrayOutput(type, out entries);
            }
        }
        catch (ManagementException ex)
        {
            MessageBox.Show(StringTable.DecodeString(234153921), StringTable.DecodeString(234153584) + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            System.Environment.Exit(-1);
        }

        return entries;
    }

    /// <summary>
    /// Checks whether any object in the store has this id, ignoring case. If enumeration yields
    /// null, the answer is false.
    /// </summary>
    private bool ObjectExists(string guid)
    {
        ManagementBaseObject[] entries = null;
        store.InvokeWithArrayOutput(0u, out entries);

        if (entries != null)
        {
            foreach (ManagementBaseObject entry in entries)
            {
                if (entry.GetPropertyValue(StringTable.DecodeString(234150399)).ToString().ToLower() == guid.ToLower())
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Builds a WMI scope with impersonation and privileges enabled, then sets store. An empty
    /// storePath opens the system store; a file path is wrapped in a fixed relative path. The scope
    /// is returned so that the COM fallback can reopen the system store on the same connection.
    /// </summary>
    private ManagementScope ConnectStore()
    {
        ConnectionOptions options = new ConnectionOptions();
        options.Impersonation = ImpersonationLevel.Impersonate;
        options.EnablePrivileges = true;

        ManagementScope scope = new ManagementScope(StringTable.DecodeString(234150384), options);

        if (this.storePath == string.Empty)
        {
            store = new BcdStore(scope, this.storePath);
        }
        else
        {
            ManagementPath path = new ManagementPath(StringTable.DecodeString(234153756));
            path.RelativePath = StringTable.DecodeString(234153780) + this.storePath + StringTable.DecodeString(234149345);
            store = new BcdStore(scope, path);
        }

        return scope;
    }

    /// <summary>
    /// Makes a backup through a static store call on a new scope. That scope becomes the store
    /// class's default, which also affects later static calls such as the one in miExport_Click.
    /// Success and failure each show a message, and exceptions are reported with their full text.
    /// </summary>
    private void BackupStore(string fileName)
    {
        ConnectionOptions options = new ConnectionOptions();
        options.Impersonation = ImpersonationLevel.Impersonate;
        options.EnablePrivileges = true;

        ManagementScope scope = new ManagementScope(StringTable.DecodeString(234150384), options);
        BcdStore.SetDefaultScope(scope);

        try
        {
            ManagementBaseObject result;

            if (BcdStore.InvokeStaticWithOutput(fileName, out result))
                MessageBox.Show(StringTable.DecodeString(234153806) + fileName, StringTable.DecodeString(234145112));
            else
                MessageBox.Show(StringTable.DecodeString(234153844) + fileName, StringTable.DecodeString(234133664), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.DecodeString(234133676) + ex.ToString(), StringTable.DecodeString(234133693));
        }
    }

    /// <summary>
    /// Imports a store file through a static call on a new default scope. On success it reloads the
    /// view from the system store through miSystemStore_Click.
    /// </summary>
    private void ImportStore(string fileName)
    {
        ConnectionOptions options = new ConnectionOptions();
        options.Impersonation = ImpersonationLevel.Impersonate;
        options.EnablePrivileges = true;

        ManagementScope scope = new ManagementScope(StringTable.DecodeString(234150384), options);
        BcdStore.SetDefaultScope(scope);

        try
        {
            if (BcdStore.InvokeStaticWithStringArg(fileName))
            {
                MessageBox.Show(StringTable.DecodeString(234133716) + fileName, StringTable.DecodeString(234145112));
                miSystemStore_Click(null, null);
            }
            else
            {
                MessageBox.Show(StringTable.DecodeString(234133743) + fileName, StringTable.DecodeString(234133664), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.DecodeString(234133676) + ex.ToString(), StringTable.DecodeString(234133527));
        }
    }

    /// <summary>
    /// Builds a display name from the type. First a generic name: for class 1 from the low 20 bits,
    /// for class 2 from the exact type, and a fixed name for class 3 and any other class. A second
    /// switch gives exact types a specific name, which wins when present. For example, 0x10200003
    /// has low bits 3 but also an exact case, so the exact case wins; 0x10400009 has no exact case
    /// and falls back to the class 1 name for 9.
    /// </summary>
    private string GetObjectTypeString(uint type, int objectClass)
    {
        string typeName;

        if (objectClass == 1)
        {
            switch (type & 0xFFFFFu)
            {
                case 1u: typeName = StringTable.DecodeString(234133546); break;
                case 2u: typeName = StringTable.DecodeString(234133574); break;
                case 3u: typeName = StringTable.DecodeString(234133601); break;
                case 4u: typeName = StringTable.DecodeString(234133627); break;
                case 5u: typeName = StringTable.DecodeString(234133916); break;
                case 6u: typeName = StringTable.DecodeString(234133936); break;
                case 7u: typeName = StringTable.DecodeString(234133955); break;
                case 8u: typeName = StringTable.DecodeString(234133977); break;
                case 9u: typeName = StringTable.DecodeString(234133995); break;
                case 10u: typeName = StringTable.DecodeString(234133760); break;
                default: typeName = StringTable.DecodeString(234133786); break;
            }
        }
        else if (objectClass == 2)
        {
            switch (type)
            {
                case 0x20100000u: typeName = StringTable.DecodeString(234133810); break;
                case 0x20200001u: typeName = StringTable.DecodeString(234133831); break;
                case 0x20200002u: typeName = StringTable.DecodeString(234133855); break;
                case 0x20200003u: typeName = StringTable.DecodeString(234133877); break;
                case 0x20200004u: typeName = StringTable.DecodeString(234134155); break;
                case 0x20200005u: typeName = StringTable.DecodeString(234134179); break;
                case 0x20200006u: typeName = StringTable.DecodeString(234134201); break;
                case 0x20200008u: typeName = StringTable.DecodeString(234134221); break;
                case 0x20300000u: typeName = StringTable.DecodeString(234134246); break;
                default: typeName = StringTable.DecodeString(234134267); break;
            }
        }
        else if (objectClass == 3)
        {
            typeName = StringTable.DecodeString(234134040);
        }
        else
        {
            typeName = StringTable.DecodeString(234134061);
        }

        string result;

        switch (type)
        {
            case 0x10100002u: result = StringTable.DecodeString(234134099); break;
            case 0x10200003u: result = StringTable.DecodeString(234134120); break;
            case 0x10200004u: result = StringTable.DecodeString(234134140); break;
            case 0x10200005u: result = StringTable.DecodeString(234134419); break;
            case 0x10300006u: result = StringTable.DecodeString(234134441); break;
            case 0x10400008u: result = StringTable.DecodeString(234134462); break;
            case 0x20100000u: result = StringTable.DecodeString(234133810); break;
            case 0x20200003u: result = StringTable.DecodeString(234133877); break;
            case 0x20200004u: result = StringTable.DecodeString(234134155); break;
            case 0x30000000u: result = StringTable.DecodeString(234152738); break;
            default: result = StringTable.DecodeString(234134479); break;
        }

        // The sentinel string marks "no exact case", and in that case the generic name is
        // returned.
        if (result == StringTable.DecodeString(234134479))
            result = typeName;

        return result;
    }

    /// <summary>
    /// Chooses the parent node by selecting it. Three fixed names go to the root. Class 3 goes to
    /// devices, and one specific name goes to the resume category before the class check;
    /// 0x10200004 gets that name from GetObjectTypeString, so it lands there although its class is
    /// 1. Other class 1 objects go to applications, class 2 to the inherit category, and the rest
    /// to the root. An exception leaves the earlier selection in place.
    /// </summary>
    private void RegisterBcdNode(TreeView tree, string name, int objectClass)
    {
        try
        {
            if (name.Equals(StringTable.DecodeString(234150611)) ||
                name.Equals(StringTable.DecodeString(234159480)) ||
                name.Equals(StringTable.DecodeString(234150627)))
            {
                tree.SelectedNode = tree.Nodes[0];
                return;
            }

            if (objectClass == 3)
            {
                tree.SelectedNode = tree.Nodes.Find(StringTable.DecodeString(234157573), true)[0];
            }
            else if (name.Equals(StringTable.DecodeString(234134140)))
            {
                tree.SelectedNode = tree.Nodes.Find(StringTable.DecodeString(234157791), true)[0];
            }
            else if (objectClass == 1)
            {
                tree.SelectedNode = tree.Nodes.Find(StringTable.DecodeString(234157773), true)[0];
            }
            else if (objectClass == 2)
            {
                tree.SelectedNode = tree.Nodes.Find(StringTable.DecodeString(234157810), true)[0];
            }
            else
            {
                tree.SelectedNode = tree.Nodes[0];
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Reads an object's description element. It returns an empty string when the element is absent
    /// and null when the read throws a COMException. AfterSelect treats null as an unreadable
    /// object, and RegisterNode treats empty as "use the type name".
    /// </summary>
    public string GetEntryDescription(string guid)
    {
        string description = string.Empty;
        BcdObject entry = new BcdObject(guid, this.storePath);

        try
        {
            ManagementBaseObject target;

            if (entry.InvokeGetObject((uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryString_Description, out target))
                description = target[StringTable.DecodeString(234145614)].ToString();
        }
        catch (COMException)
        {
            description = null;
        }

        return description;
    }

    /// <summary>
    /// True for the Name keys of the four category nodes made in InitializeComponent.
    /// </summary>
    private bool IsCategoryNodeName(string name)
    {
        return name == StringTable.DecodeString(234157773) ||
               name == StringTable.DecodeString(234157791) ||
               name == StringTable.DecodeString(234157810) ||
               name == StringTable.DecodeString(234157573);
    }

    /// <summary>
    /// Removes every store node and keeps the root and the four categories. The first pass empties
    /// each category. The second pass removes other direct children of the root, walking from the
    /// end so that each removal does not shift the indices still to be visited.
    /// </summary>
    private void ClearBcdStoreNodes()
    {
        this.tvTreeView.SelectedNode = this.tvTreeView.Nodes[0];

        TreeNodeCollection nodes = this.tvTreeView.Nodes[0].Nodes;

        for (int i = 0; i < nodes.Count; i++)
        {
            if (IsCategoryNodeName(nodes[i].Name))
                nodes[i].Nodes.Clear();
        }

        nodes = this.tvTreeView.Nodes[0].Nodes;

        for (int i = nodes.Count - 1; i >= 0; i--)
        {
            if (!IsCategoryNodeName(nodes[i].Name))
                nodes[i].Remove();
        }
    }

    #endregion

    #region Menu + Buttons

    /// <summary>
    /// Opens a store file. The title and storePath are set before Setup, so ConnectStore connects
    /// to the chosen file.
    /// </summary>
    private void miOpenStore_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Multiselect = false;
        dialog.Title = StringTable.DecodeString(234134496);
        dialog.InitialDirectory = StringTable.DecodeString(234134513);

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            SetFormText(dialog.FileName);
            this.storePath = dialog.FileName;
            Setup();
        }
    }

    /// <summary>
    /// Switches back to the system store by clearing storePath and reloading.
    /// </summary>
    private void miSystemStore_Click(object sender, EventArgs e)
    {
        SetFormText(StringTable.DecodeString(234155599));
        this.storePath = string.Empty;
        Setup();
    }

    /// <summary>
    /// Exports the current store to a file whose default name ends with a short date. The open
    /// store's scope is set as the default before the static export call.
    /// </summary>
    private void miExport_Click(object sender, EventArgs e)
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Title = StringTable.DecodeString(234134523);
        dialog.InitialDirectory = StringTable.DecodeString(234134298);
        dialog.ValidateNames = true;
        dialog.FileName = StringTable.DecodeString(234134308) + RepairLib.Util.ShortDateStr();

        if (dialog.ShowDialog() != DialogResult.OK)
            return;

        BcdStore.SetDefaultScope(store.GetScope());

        if (BcdStore.InvokeStaticWithString(dialog.FileName))
            MessageBox.Show(StringTable.DecodeString(234134326) + dialog.FileName + StringTable.DecodeString(234134351), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        else
            MessageBox.Show(StringTable.DecodeString(234134373), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// Imports from the chosen file. Only Cancel stops it; any other dialog result goes on to
    /// ImportStore.
    /// </summary>
    private void miImport_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = StringTable.DecodeString(234135438);
        dialog.RestoreDirectory = true;
        dialog.InitialDirectory = StringTable.DecodeString(234134513);

        if (dialog.ShowDialog() != DialogResult.Cancel)
            ImportStore(dialog.FileName);
    }

    /// <summary>
    /// Backs up into a fixed folder, creating the folder first if needed, with a file name stamped
    /// with the current time. Errors from folder creation or the backup call are shown with their
    /// full text.
    /// </summary>
    private void miBackup_Click(object sender, EventArgs e)
    {
        string fileName = StringTable.DecodeString(234135059) + DateTime.Now.ToString(StringTable.DecodeString(234135082));

        try
        {
            if (!Directory.Exists(StringTable.DecodeString(234135108)))
                Directory.CreateDirectory(StringTable.DecodeString(234135108));

            BackupStore(fileName);
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.DecodeString(234135122) + fileName + StringTable.DecodeString(234135166) + ex.ToString(), StringTable.DecodeString(234133693), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Application.Exit closes all forms, which runs their normal close and dispose path.
    /// </summary>
    private void miExit_Click(object sender, EventArgs e)
    {
        Application.Exit();
    }

    /// <summary>
    /// Shows the about box modally.
    /// </summary>
    private void miAbout_Click(object sender, EventArgs e)
    {
        new AboutForm().ShowDialog();
    }

    /// <summary>
    /// Shows the help window without blocking this form.
    /// </summary>
    private void miHelpContents_Click(object sender, EventArgs e)
    {
        new MessageForm().Show();
    }

    /// <summary>
    /// Starts a fixed program with fixed arguments and does not wait for it.
    /// </summary>
    private void miHelpLink_Click(object sender, EventArgs e)
    {
        Process process = new Process();
        process.EnableRaisingEvents = false;
        process.StartInfo.FileName = StringTable.DecodeString(234135472);
        process.StartInfo.Arguments = StringTable.DecodeString(234135487);
        process.Start();
    }

    /// <summary>
    /// Same launch as miHelpLink_Click, with a different fixed argument.
    /// </summary>
    private void miHelpFile_Click(object sender, EventArgs e)
    {
        Process process = new Process();
        process.EnableRaisingEvents = false;
        process.StartInfo.FileName = StringTable.DecodeString(234135472);
        process.StartInfo.Arguments = StringTable.DecodeString(234132499);
        process.Start();
    }

    /// <summary>
    /// Copies the id shown on the entry tab to the clipboard, clearing the clipboard first.
    /// </summary>
    private void btnCopyGuid_Click(object sender, EventArgs e)
    {
        Clipboard.Clear();
        Clipboard.SetText(this.lbGuidValue.Text);
    }

    /// <summary>
    /// Makes the selected object the default entry by writing its lowercased id into the boot
    /// manager's default-object element. A message appears only on success; failures and exceptions
    /// are silent.
    /// </summary>
    private void btnSetDefault_Click(object sender, EventArgs e)
    {
        try
        {
            BcdObject bootManager = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150611)), this.storePath);

            if (bootManager.InvokeSetName(lbGuidValue.Text.ToLower(), (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrObject_DefaultObject))
                MessageBox.Show(lbEntryNameValue.Text + StringTable.DecodeString(234134659));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Adds a new element to the selected object. Only real objects, whose Name starts with the id
    /// prefix, are allowed. The dialog is built for the object's type taken from Tag, and a
    /// returned type of 0 means nothing was chosen.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        string guid = tvTreeView.SelectedNode.Name;

        if (guid.StartsWith(StringTable.DecodeString(234155628)))
        {
            NewElementDialog dialog = new NewElementDialog((uint)tvTreeView.SelectedNode.Tag);
            dialog.ShowDialog();

            if (dialog.DialogResult == DialogResult.OK)
            {
                uint type = dialog.GetSelectedValue();

                if (type != 0u)
                    AddElement(new BcdObject(guid, this.storePath), type);
            }
        }
        else
        {
            MessageBox.Show(StringTable.DecodeString(234134689), StringTable.DecodeString(234145112));
        }
    }

    /// <summary>
    /// Writes a default value picked by the format nibble, refuses a key already listed, then
    /// re-reads the element and adds its row. Defaults: false for booleans, 0 for integers, a
    /// one-item list holding 0 for integer lists, a fixed device string, a fixed text, and a
    /// well-known id for objects. If the re-read fails after a good write, no row appears and no
    /// message is shown. An unhandled format leaves bSuccess false, which shows the error message.
    /// </summary>
    private void AddElement(BcdObject instance, uint type)
    {
        string key = string.Format(StringTable.DecodeString(234150939), type);

        if (ElementExists(type))
        {
            MessageBox.Show(StringTable.DecodeString(234134735) + key + StringTable.DecodeString(234134758), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        bool bSuccess = false;

        switch (type & 0x0F000000u)
        {
            case 0x06000000u:
                bSuccess = instance.InvokeSetFlag(false, type);
                break;
            case 0x01000000u:
                bSuccess = instance.InvokeWithStrings(string.Empty, 2u, StringTable.DecodeString(234152417), type);
                break;
            case 0x05000000u:
                bSuccess = instance.InvokeSetLongValue(0ul, type);
                break;
            case 0x07000000u:
                // new ulong[1] holds one zero, so the new list has a single 0 entry.
                bSuccess = instance.InvokeSetLongArray(new ulong[1], type);
                break;
            case 0x03000000u:
                // New object and object list elements both start out pointing at one well-known
                // id. A list is written as a list holding that single id.
                bSuccess = instance.InvokeSetName(CodeTable.FindNameByCode(StringTable.DecodeString(234158630)), type);
                break;
            case 0x04000000u:
                bSuccess = instance.InvokeSetNames(new string[] { CodeTable.FindNameByCode(StringTable.DecodeString(234158630)) }, type);
                break;
            case 0x02000000u:
                bSuccess = instance.InvokeSetDescription(StringTable.DecodeString(234134781), type);
                break;
        }

        if (bSuccess)
        {
            ManagementBaseObject target;

            if (instance.InvokeGetObject(type, out target))
            {
                AddListViewItem(instance, target, true);
                MessageBox.Show(StringTable.DecodeString(234134543) + key, StringTable.DecodeString(234145112));
            }
        }
        else
        {
            MessageBox.Show(StringTable.DecodeString(234134578) + key + StringTable.DecodeString(234134601), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Creates a named well-known object chosen in NewObjectForm, with an id from CodeTable. An
    /// existing id is refused. On success the node goes under the inherit category with the chosen
    /// name as its text.
    /// </summary>
    private void miNewObject_Click(object sender, EventArgs e)
    {
        NewObjectForm form = new NewObjectForm();
        form.ShowDialog();

        if (form.DialogResult == DialogResult.Cancel)
            return;

        if (form.GetObjectType() == 0)
            return;

        string guid = CodeTable.FindNameByCode(form.GetObjectName());
        ManagementBaseObject created;

        if (ObjectExists(guid))
        {
            MessageBox.Show(StringTable.DecodeString(234134649) + form.GetObjectName() + StringTable.DecodeString(234134919), StringTable.DecodeString(234134934), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else if (store.InvokeWithObjectOutput(guid, (uint)form.GetObjectType(), out created))
        {
            TreeNode node = new TreeNode(form.GetObjectName());
            node.Name = guid;
            node.Tag = (uint)form.GetObjectType();

            tvTreeView.SelectedNode = tvTreeView.Nodes.Find(StringTable.DecodeString(234157810), true)[0];
            tvTreeView.SelectedNode.Nodes.Add(node);

            MessageBox.Show(StringTable.DecodeString(234134953) + guid, StringTable.DecodeString(234134934));
        }
        else
        {
            MessageBox.Show(StringTable.DecodeString(234135009) + form.GetObjectName() + StringTable.DecodeString(234135038), StringTable.DecodeString(234134934), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Creates an object from a preset. Two preset types have their own creators with an existence
    /// check, and one type is refused with a message. Every other preset gets a fresh id, is
    /// created in the store, and then gets type-specific default elements. The success message
    /// appears after creation even for a type with no case, with an empty description.
    /// </summary>
    private void miNewPreset_Click(object sender, EventArgs e)
    {
        PresetSelectionForm form = new PresetSelectionForm();
        form.ShowDialog();

        if (form.DialogResult != DialogResult.OK || form.GetSelectedValue() == 0)
            return;

        uint type = (uint)form.GetSelectedValue();

        if (form.GetSelectedValue() == 0x10200004)
        {
            MessageBox.Show(StringTable.DecodeString(234134798), StringTable.DecodeString(234145112));
        }
        else if (form.GetSelectedValue() == 0x10100002)
        {
            CreateBootManager(type);
        }
        else if (form.GetSelectedValue() == 0x10200005)
        {
            CreateMemoryDiagnostic(type);
        }
        else
        {
            string guid = StringTable.DecodeString(234155628) + Guid.NewGuid().ToString() + StringTable.DecodeString(234152705);
            string description = string.Empty;
            ManagementBaseObject created;

            if (store.InvokeWithObjectOutput(guid, type, out created))
            {
                switch (type)
                {
                    case 0x10200003u:
                        description = StringTable.DecodeString(234134874);
                        CreateOsLoader(guid, description, type, string.Empty);
                        break;
                    case 0x10300006u:
                        description = StringTable.DecodeString(234134894);
                        CreateLegacyLoader(guid, description, type, string.Empty);
                        break;
                    case 0x10400008u:
                        description = StringTable.DecodeString(234135170);
                        CreateBootSector(guid, description, type);
                        break;
                    case 0x10200004u:
                        break;
                    case 0x10400009u:
                        description = StringTable.DecodeString(234135198);
                        CreateBootApplication(guid, description, type);
                        break;
                }

                MessageBox.Show(StringTable.DecodeString(234135223) + description + StringTable.DecodeString(234135239) + guid + StringTable.DecodeString(234135258),
                                StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(StringTable.DecodeString(234135290) + description + StringTable.DecodeString(234152921), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// Creates a device options object through CreateDeviceOptions.
    /// </summary>
    private void miNewDeviceOptions_Click(object sender, EventArgs e)
    {
        CreateDeviceOptions();
    }

    /// <summary>
    /// Creates a legacy entry on the default device and shows a confirmation.
    /// </summary>
    private void miNewLegacy_Click(object sender, EventArgs e)
    {
        CreateLegacyEntry(string.Empty, true);
    }

    /// <summary>
    /// Creates an OS loader on the default device and shows a confirmation.
    /// </summary>
    private void miNewOsLoader_Click(object sender, EventArgs e)
    {
        CreateOsLoaderEntry(string.Empty, true);
    }

    /// <summary>
    /// Creates a boot-sector entry with a fresh id and a fixed description. Nothing is shown if the
    /// store refuses it.
    /// </summary>
    private void miNewBootSector_Click(object sender, EventArgs e)
    {
        string guid = StringTable.DecodeString(234155628) + Guid.NewGuid().ToString() + StringTable.DecodeString(234152705);
        string description = StringTable.DecodeString(234131746);
        uint type = 0x10400008u;
        ManagementBaseObject created;

        if (store.InvokeWithObjectOutput(guid, type, out created))
        {
            CreateBootSector(guid, description, type);

            MessageBox.Show(StringTable.DecodeString(234135223) + description + StringTable.DecodeString(234135239) + guid + StringTable.DecodeString(234131774),
                            StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Adds entries for installed systems that have none yet. It gathers the device texts of the
    /// existing legacy and OS loader entries, then asks RepairLib for drives with a system. A drive
    /// counts as covered when its letter text appears anywhere in any gathered text, so a letter
    /// contained in another entry's device text also counts. Each uncovered drive gets an entry by
    /// version, and a summary lists them or shows a fixed text when none were added.
    /// </summary>
    private void miAutoDetect_Click(object sender, EventArgs e)
    {
        DialogResult result = MessageBox.Show(StringTable.DecodeString(234132114), StringTable.DecodeString(234132005), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

        if (result == DialogResult.Cancel)
            return;

        ManagementBaseObject[] legacyEntries = GetObjectsOfType(0x10300006u);
        ManagementBaseObject[] osEntries = GetObjectsOfType(0x10200003u);
        List<string> legacyDescriptions = new List<string>();
        List<string> osDescriptions = new List<string>();

        foreach (ManagementBaseObject entry in legacyEntries)
        {
            string description = GetOsDescriptionForEntry(entry);

            if (description != null)
                legacyDescriptions.Add(description);
        }

        foreach (ManagementBaseObject entry in osEntries)
        {
            string description = GetOsDescriptionForEntry(entry);

            if (description != null)
                osDescriptions.Add(description);
        }

        List<RepairLib.Util.DriveWindowsVersion> drives = new List<RepairLib.Util.DriveWindowsVersion>();
        RepairLib.Util.GetDriveOSList(drives);

        string added = string.Empty;

        foreach (RepairLib.Util.DriveWindowsVersion drive in drives)
        {
            string letter = drive.Drive;

            bool inOsEntries = false;

            foreach (string description in osDescriptions)
            {
                if (description.IndexOf(letter) != -1)
                    inOsEntries = true;
            }

            bool inLegacyEntries = false;

            foreach (string description in legacyDescriptions)
            {
                if (description.IndexOf(letter) != -1)
                    inLegacyEntries = true;
            }

            if (!inLegacyEntries && !inOsEntries)
            {
                CreateEntryForVersion(letter, drive.Version);
                added = added + StringTable.DecodeString(234132460) + letter + StringTable.DecodeString(234151141) + drive.Description + StringTable.DecodeString(234132452);
            }
        }

        if (added == string.Empty)
            added = StringTable.DecodeString(234132242);

        MessageBox.Show(added, StringTable.DecodeString(234132344), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Deletes the selected object from the store, refusing the root and the category nodes. After
    /// confirmation and a successful store call, the id is removed from the display order and the
    /// node from the tree. On failure the tree is left unchanged.
    /// </summary>
    private void miDeleteEntry_Click(object sender, EventArgs e)
    {
        TreeNode node = tvTreeView.SelectedNode;

        if (node.Name == StringTable.DecodeString(234157597) || IsCategoryNodeName(node.Name))
        {
            MessageBox.Show(StringTable.DecodeString(234152895) + node.Text + StringTable.DecodeString(234152921), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        DialogResult result = MessageBox.Show(StringTable.DecodeString(234152930) + node.Text + StringTable.DecodeString(234152952), StringTable.DecodeString(234152058), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

        if (result == DialogResult.OK)
        {
            if (store.InvokeSimpleMethod(node.Name))
            {
                RemoveFromDisplayOrder(node.Name);
                node.Remove();
            }

            tvTreeView.Focus();
        }
    }

    /// <summary>
    /// Runs a repair program from this executable's folder with arguments built from the dialog. It
    /// starts with the separator, adds one of two fixed flags chosen by NT60, then the drive and
    /// optional flags. WaitForExit blocks the UI thread until the program ends. Exit code 0 counts
    /// as success; any other code is reported.
    /// </summary>
    private void miRepairBoot_Click(object sender, EventArgs e)
    {
        RepairLib.RepairBootDialog dialog = new RepairLib.RepairBootDialog();

        if (dialog.ShowDialog() == DialogResult.Cancel)
            return;

        string arguments = StringTable.DecodeString(234151141);

        if (dialog.NT60)
            arguments += StringTable.DecodeString(234135517);
        else
            arguments += StringTable.DecodeString(234135530);

        arguments += dialog.Drive;

        if (dialog.Force)
            arguments += StringTable.DecodeString(234135543);

        if (dialog.FixMbr)
            arguments += StringTable.DecodeString(234135302);

        Process process = new Process();
        process.EnableRaisingEvents = false;

        string folder = Application.ExecutablePath;
        // Keeps the path up to and including the last backslash, which gives the executable's
        // folder with a trailing separator.
        folder = folder.Substring(0, folder.LastIndexOf('\\') + 1);

        process.StartInfo.FileName = folder + StringTable.DecodeString(234135314);
        process.StartInfo.Arguments = arguments;

        try
        {
            process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            process.Start();
            process.WaitForExit();

            int exitCode = process.ExitCode;

            if (exitCode == 0)
                MessageBox.Show(StringTable.DecodeString(234135333), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show(StringTable.DecodeString(234135366) + exitCode.ToString(), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.DecodeString(234135402) + ex.Message, StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Runs a second program from the startup folder to rebuild the store from a system folder. The
    /// folder must be set, must exist, and must pass RepairLib's system check. It is quoted with
    /// trailing backslashes trimmed, for example C:\Windows\ becomes "C:\Windows". A drive argument
    /// is added unless the dialog holds the fixed default.
    /// </summary>
    private void miRepairBcd_Click(object sender, EventArgs e)
    {
        RepairLib.RepairBcdDialog dialog = new RepairLib.RepairBcdDialog();

        if (dialog.ShowDialog() == DialogResult.Cancel)
            return;

        string folder = dialog.OSFolder;

        if (folder == string.Empty)
        {
            MessageBox.Show(StringTable.DecodeString(234131634), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (!Directory.Exists(folder))
        {
            MessageBox.Show(folder + StringTable.DecodeString(234131668), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (!RepairLib.Util.NT_DLL_7orVista(folder))
        {
            MessageBox.Show(folder + StringTable.DecodeString(234131691), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
            string arguments = "\"" + folder.TrimEnd('\\') + "\"";

            if (dialog.BcdDrive != StringTable.DecodeString(234131476))
                arguments = arguments + StringTable.DecodeString(234131489) + dialog.BcdDrive;

            Process process = new Process();
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = Application.StartupPath + StringTable.DecodeString(234131500);
            process.StartInfo.Arguments = arguments;

            try
            {
                process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                process.Start();
                process.WaitForExit();

                int exitCode = process.ExitCode;

                if (exitCode == 0)
                    MessageBox.Show(StringTable.DecodeString(234131519), StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(StringTable.DecodeString(234131552) + exitCode.ToString(), StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.DecodeString(234131843) + ex.Message, StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// Starts a program from the system folder without waiting. Start errors are shown.
    /// </summary>
    private void miSystemTool_Click(object sender, EventArgs e)
    {
        Process process = new Process();
        process.EnableRaisingEvents = false;
        process.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + StringTable.DecodeString(234131913);

        try
        {
            process.Start();
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.DecodeString(234131933) + ex.Message, StringTable.DecodeString(234151015), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    #endregion

    #region Auto Detection

    /// <summary>
    /// Returns the formatted application device of an existing entry, or null. The device is
    /// accepted only when its inner WMI class path equals one fixed class name. AddListViewItem
    /// with addToList false formats it without touching the list.
    /// </summary>
    private string GetOsDescriptionForEntry(ManagementBaseObject entry)
    {
        BcdObject instance = new BcdObject(entry[StringTable.DecodeString(234150399)].ToString(), this.storePath);
        ManagementBaseObject device;

        if (instance.InvokeGetObject((uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryDevice_ApplicationDevice, out device))
        {
            ManagementBaseObject inner = new BcdDeviceElement(device).GetDevice();
            string className = inner.ClassPath.ToString();

            if (className == StringTable.DecodeString(234149449))
                return AddListViewItem(instance, device, false);
        }

        return null;
    }

    /// <summary>
    /// Picks the entry kind from the version prefix: three prefixes make an OS loader and one makes
    /// a legacy entry. Any other version gets no entry, although miAutoDetect_Click still lists the
    /// drive as added.
    /// </summary>
    private void CreateEntryForVersion(string drive, string version)
    {
        if (version.StartsWith(StringTable.DecodeString(234132640)) ||
            version.StartsWith(StringTable.DecodeString(234132651)) ||
            version.StartsWith(StringTable.DecodeString(234132661)))
        {
            CreateOsLoaderEntry(drive, false);
        }
        else if (version.StartsWith(StringTable.DecodeString(234132671)))
        {
            CreateLegacyEntry(drive, false);
        }
    }

    /// <summary>
    /// Creates a legacy entry with a fresh id and a fixed description. An empty drive keeps the
    /// default device. notify is false during auto-detection so that only the summary appears.
    /// </summary>
    private void CreateLegacyEntry(string drive, bool notify)
    {
        string guid = StringTable.DecodeString(234155628) + Guid.NewGuid().ToString() + StringTable.DecodeString(234152705);
        string description = StringTable.DecodeString(234132682);
        uint type = 0x10300006u;
        ManagementBaseObject created;

        if (store.InvokeWithObjectOutput(guid, type, out created))
        {
            CreateLegacyLoader(guid, description, type, drive);

            if (notify)
                MessageBox.Show(StringTable.DecodeString(234135223) + description + StringTable.DecodeString(234132702) + guid + StringTable.DecodeString(234135258),
                                StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Same as CreateLegacyEntry for an OS loader, type 0x10200003.
    /// </summary>
    private void CreateOsLoaderEntry(string drive, bool notify)
    {
        string guid = StringTable.DecodeString(234155628) + Guid.NewGuid().ToString() + StringTable.DecodeString(234152705);
        string description = StringTable.DecodeString(234132722);
        uint type = 0x10200003u;
        ManagementBaseObject created;

        if (store.InvokeWithObjectOutput(guid, type, out created))
        {
            CreateOsLoader(guid, description, type, drive);

            if (notify)
                MessageBox.Show(StringTable.DecodeString(234135223) + description + StringTable.DecodeString(234132702) + guid + StringTable.DecodeString(234135258),
                                StringTable.DecodeString(234145112), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    #endregion

    #region Boot Sequence

    /// <summary>
    /// Edits the boot manager's custom sequence. The application node ids are collected in tree
    /// order, both as joined text for the dialog and as an array the dialog indexes into. No means
    /// remove the chosen entry; OK means bind an application to an id and record it in the custom
    /// actions list. Afterwards the root and then its first child are selected, which refreshes the
    /// element list.
    /// </summary>
    private void miBootSequence_Click(object sender, EventArgs e)
    {
        string entries = string.Empty;
        TreeNode[] found = tvTreeView.Nodes.Find(StringTable.DecodeString(234157773), true);

        if (found == null || found.GetLength(0) == 0)
            return;

        TreeNodeCollection nodes = found[0].Nodes;
        string[] ids = new string[nodes.Count];
        int index = 0;

        foreach (TreeNode node in nodes)
        {
            entries = entries + node.Name + StringTable.DecodeString(234132548);
            ids[index++] = node.Name;
        }

        bool flag = GetSequenceFlag();
        string sequenceEntries = GetSequenceEntriesText();
        string sequence = GetSequenceText();

        BootSequenceDialog dialog = new BootSequenceDialog(this, entries, sequenceEntries, sequence, flag);
        dialog.ShowDialog();

        if (dialog.DialogResult == DialogResult.Cancel)
            return;

        if (dialog.DialogResult == DialogResult.No)
        {
            string entryName = dialog.GetSelectedEntryName();

            if (RemoveSequenceEntry(ref sequence, entryName))
                MessageBox.Show(StringTable.DecodeString(234132556), StringTable.DecodeString(234145112));
            else
                MessageBox.Show(StringTable.DecodeString(234132585), StringTable.DecodeString(234151015));
        }

        if (dialog.DialogResult == DialogResult.OK)
        {
            BcdObject bootManager = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150611)), this.storePath);

            // The chosen application is written as a one-item object list at element type
            // 0x54000000 + id. For example, id 1 gives 0x54000001. The dialog's device index must
            // be valid for ids.
            bool bSuccess = bootManager.InvokeSetNames(new string[] { ids[dialog.GetSelectedDeviceIndex()] },
                                                       (uint)(0x54000000 + dialog.GetSelectedId()));

            if (!bSuccess)
            {
                MessageBox.Show(StringTable.DecodeString(234132879) + dialog.GetSelectedId(), StringTable.DecodeString(234151015));
                return;
            }

            bool replaced = false;
            bSuccess &= AddSequenceEntry(dialog.GetSelectedId(), dialog.GetSelectedDeviceKey(), flag, ref replaced);

            if (bSuccess)
                MessageBox.Show((replaced ? StringTable.DecodeString(234132931) : StringTable.DecodeString(234145667)) + StringTable.DecodeString(234132942), StringTable.DecodeString(234145112));
            else
                MessageBox.Show(StringTable.DecodeString(234132976), StringTable.DecodeString(234151015));
        }

        tvTreeView.SelectedNode = tvTreeView.Nodes[0];
        tvTreeView.SelectedNode = tvTreeView.Nodes[0].Nodes[0];
    }

    /// <summary>
    /// Removes one sequence entry. entryName's text after its first two characters is parsed as hex
    /// and that element is deleted. The matching pair of values is then cut from the sequence text,
    /// starting prefixLength + 1 characters before the key. If no text remains, the custom actions
    /// list is deleted; otherwise it is rewritten from the remaining hex parts.
    /// </summary>
    private bool RemoveSequenceEntry(ref string sequence, string entryName)
    {
        string key = string.Empty;

        if (entryName != null)
            key = entryName;

        BcdObject bootManager = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150611)), this.storePath);

        bool bSuccess = bootManager.InvokeUIntMethod(uint.Parse(key.Substring(2), NumberStyles.HexNumber));

        int position = sequence.IndexOf(key);
        int prefixLength = StringTable.DecodeString(234132763).Length;

        sequence = sequence.Remove(position - 1 - prefixLength, prefixLength + StringTable.DecodeString(234132785).Length + 2);

        if (sequence == string.Empty)
            bSuccess &= bootManager.InvokeUIntMethod((uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrIntegerList_CustomActionsList);
        else
            bSuccess &= bootManager.InvokeSetLongArray(ParseHexList(sequence), (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrIntegerList_CustomActionsList);

        return bSuccess;
    }

    /// <summary>
    /// Adds or updates one pair in the custom actions list: a key value 0x0001000000000001 +
    /// (device &lt;&lt; 24), followed by 0x54000000 + id. If that id entry already exists, the slot
    /// before it is overwritten in place and replaced is set. Otherwise the pair goes at the end of
    /// an array with two extra slots, so an empty list becomes exactly [key, entry]. For example, a
    /// device of 0x1C gives a key value of 0x000100001C000001.
    /// </summary>
    private bool AddSequenceEntry(int id, string deviceKey, bool flag, ref bool replaced)
    {
        BcdObject bootManager = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150611)), this.storePath);
        ManagementBaseObject target;

        bootManager.InvokeGetObject((uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrIntegerList_CustomActionsList, out target);

        ulong[] current = new ulong[0];

        if (target != null)
            current = new BcdIntegerListElement(target).GetIntegers();

        ulong[] extended = new ulong[current.GetLength(0) + 2];
        ulong entry = 0x54000000ul + (ulong)id;
        int found = -1;
        int i;

        for (i = 0; i < current.GetLength(0); i++)
        {
            extended[i] = current[i];

            if (entry == current[i])
                found = i;
        }

        // deviceKey's text after its first two characters is parsed as hex.
        ulong device = ulong.Parse(deviceKey.Substring(2), NumberStyles.HexNumber);

        if (found != -1)
        {
            replaced = true;
            current[found - 1] = 0x0001000000000001ul + (device << 24);

            return bootManager.InvokeSetLongArray(current, (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrIntegerList_CustomActionsList);
        }

        replaced = false;
        extended[i++] = 0x0001000000000001ul + (device << 24);
        extended[i++] = 0x54000000ul + (ulong)id;

        return bootManager.InvokeSetLongArray(extended, (uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrIntegerList_CustomActionsList);
    }

    /// <summary>
    /// Parses space-separated parts by dropping each part's first two characters and reading base
    /// 16, so "0x10" gives 16. Empty parts are skipped.
    /// </summary>
    private static ulong[] ParseHexList(string text)
    {
        string[] parts = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        ulong[] values = new ulong[parts.Length];
        int index = 0;

        foreach (string part in parts)
            values[index++] = Convert.ToUInt64(part.Substring(2), 16);

        return values;
    }

    /// <summary>
    /// Returns the custom actions list as text from FormatIntegerList, or an empty string when the
    /// element is absent.
    /// </summary>
    private string GetSequenceText()
    {
        string text = string.Empty;
        BcdObject bootManager = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150611)), this.storePath);
        ManagementBaseObject target;

        bootManager.InvokeGetObject((uint)BcdConstants.BcdBootMgrElementTypes.BcdBootMgrIntegerList_CustomActionsList, out target);

        if (target != null)
            text = FormatIntegerList(target);

        return text;
    }

    /// <summary>
    /// Lists every boot manager element whose formatted key starts with a fixed prefix, as the key,
    /// a space, its id list, and "|". Returns an empty string when enumeration yields nothing.
    /// </summary>
    private string GetSequenceEntriesText()
    {
        string text = string.Empty;
        BcdObject bootManager = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150611)), this.storePath);
        ManagementBaseObject[] elements = null;

        bootManager.InvokeEnumerateMethod(out elements);

        if (elements == null)
            return text;

        foreach (ManagementBaseObject element in elements)
        {
            uint type = (uint)element.GetPropertyValue(StringTable.DecodeString(234150187));
            string key = string.Format(StringTable.DecodeString(234150939), type);

            if (key.StartsWith(StringTable.DecodeString(234132802)))
            {
                ManagementBaseObject value;

                bootManager.InvokeGetObject(type, out value);
                text = text + key + " " + FormatObjectList(value) + "|";
            }
        }

        return text;
    }

    /// <summary>
    /// Reads a boolean from a well-known object. It is false when the element is absent, and
    /// otherwise the stored flag.
    /// </summary>
    private bool GetSequenceFlag()
    {
        BcdObject entry = new BcdObject(CodeTable.FindNameByCode(StringTable.DecodeString(234150510)), this.storePath);
        ManagementBaseObject target = null;

        bool flag = entry.InvokeGetObject((uint)BcdConstants.BcdLibraryElementTypes.BcdLibraryBoolean_ConsoleExtendedInput, out target);

        if (flag)
            flag = new BcdBooleanElement(target).GetFlag();

        return flag;
    }

    #endregion
}
