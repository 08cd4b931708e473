using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

public sealed class NewElementDialog : Form
{
    private readonly IContainer _iComponents = null;
    private ComboBox _cboClassType;
    private ComboBox _cboElementTypes;
    private Label _lblClassType;
    private Label _lblElementType;
    private TextBox _txtDataType;
    private Label _lblDataType;
    private Button _btnOk;
    private Button _btnCancel;
    private StatusStrip _ssMain;
    private ToolStripStatusLabel _tssStatus;
    private CheckBox _chkCustomValue;
    private NumericUpDown _nudCustomValue;

    private Type _etType = null;
    private uint _currentClassType = 0;
    private int _classTypeIndex = 2;
    private uint _newElementType = 0;

    public NewElementDialog(uint currentElementType)
    {
        _currentClassType = currentElementType;
        _classTypeIndex = TranslateClassTypeToIndex(currentElementType);
        InitializeComponent();
        this._cboClassType.SelectedIndex = 0;
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && (_iComponents != null))
            _iComponents.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        _cboClassType = new ComboBox();
        _cboElementTypes = new ComboBox();
        _lblClassType = new Label();
        _lblElementType = new Label();
        _txtDataType = new TextBox();
        _lblDataType = new Label();
        _btnOk = new Button();
        _btnCancel = new Button();
        _ssMain = new StatusStrip();
        _tssStatus = new ToolStripStatusLabel();
        _chkCustomValue = new CheckBox();
        _nudCustomValue = new NumericUpDown();
        _ssMain.SuspendLayout();
        ((ISupportInitialize)(_nudCustomValue)).BeginInit();
        SuspendLayout();
        // 
        // _cboClassType
        // 
        _cboClassType.DropDownStyle = ComboBoxStyle.DropDownList;
        _cboClassType.Items.AddRange(new object[] {
        "BOOT_MGR",
        StringTable.DecodeString(234150565),
        "LIBRARY",
        StringTable.DecodeString(234156819),
        "OSLOADER",
        "RESUME",
        "SETUP"});
        _cboClassType.Location = new System.Drawing.Point(81, 30);
        _cboClassType.Name = "_cboClassType";
        _cboClassType.Size = new System.Drawing.Size(335, 21);
        _cboClassType.TabIndex = 0;
        _cboClassType.SelectedIndexChanged += ChangeClassType;
        // 
        // _cboElementTypes
        // 
        _cboElementTypes.DropDownStyle = ComboBoxStyle.DropDownList;
        _cboElementTypes.Location = new System.Drawing.Point(81, 78);
        _cboElementTypes.Name = "_cboElementTypes";
        _cboElementTypes.Size = new System.Drawing.Size(335, 21);
        _cboElementTypes.TabIndex = 1;
        _cboElementTypes.SelectedIndexChanged += (sender, e) =>
        {
            int[] values = ReadEnumValues(_etType);

            int dObj = values[_cboElementTypes.SelectedIndex];
            _newElementType = (uint)dObj;

            _txtDataType.Text = string.Format("0x{0:X}", _newElementType) + " // " + GetDataType(_newElementType) + " Type";
        };
        // 
        // _lblClassType
        // 
        _lblClassType.AutoSize = true;
        _lblClassType.Location = new System.Drawing.Point(16, 33);
        _lblClassType.Name = "_lblClassType";
        _lblClassType.Size = new System.Drawing.Size(38, 13);
        _lblClassType.TabIndex = 2;
        _lblClassType.Text = "Class Type";
        // 
        // _lblElementType
        // 
        _lblElementType.AutoSize = true;
        _lblElementType.Location = new System.Drawing.Point(16, 81);
        _lblElementType.Name = "_lblElementType";
        _lblElementType.Size = new System.Drawing.Size(45, 13);
        _lblElementType.TabIndex = 3;
        _lblElementType.Text = "Element Type";
        // 
        // _txtDataType
        // 
        _txtDataType.Location = new System.Drawing.Point(81, 128);
        _txtDataType.Name = "_txtDataType";
        _txtDataType.ReadOnly = true;
        _txtDataType.Size = new System.Drawing.Size(335, 20);
        _txtDataType.TabIndex = 4;
        // 
        // _lblDataType
        // 
        _lblDataType.AutoSize = true;
        _lblDataType.Location = new System.Drawing.Point(16, 131);
        _lblDataType.Name = "_lblDataType";
        _lblDataType.Size = new System.Drawing.Size(50, 13);
        _lblDataType.TabIndex = 5;
        _lblDataType.Text = "Data Type";
        // 
        // _btnOk
        // 
        _btnOk.DialogResult = DialogResult.OK;
        _btnOk.Location = new System.Drawing.Point(342, 211);
        _btnOk.Name = "_btnOk";
        _btnOk.Size = new System.Drawing.Size(75, 23);
        _btnOk.TabIndex = 6;
        _btnOk.Text = "Add";
        _btnOk.UseVisualStyleBackColor = true;
        // 
        // _btnCancel
        // 
        _btnCancel.DialogResult = DialogResult.Cancel;
        _btnCancel.Location = new System.Drawing.Point(246, 211);
        _btnCancel.Name = "_btnCancel";
        _btnCancel.Size = new System.Drawing.Size(75, 23);
        _btnCancel.TabIndex = 7;
        _btnCancel.Text = "Cancel";
        _btnCancel.UseVisualStyleBackColor = true;
        // 
        // _ssMain
        // 
        _ssMain.Items.AddRange(new ToolStripItem[] {
        _tssStatus});
        _ssMain.Location = new System.Drawing.Point(0, 250);
        _ssMain.Name = "_ssMain";
        _ssMain.Size = new System.Drawing.Size(443, 22);
        _ssMain.SizingGrip = false;
        _ssMain.TabIndex = 8;
        _ssMain.Text = "statusStrip1";
        // 
        // _tssStatus
        // 
        _tssStatus.ForeColor = System.Drawing.Color.Red;
        _tssStatus.Name = "_tssStatus";
        _tssStatus.Size = new System.Drawing.Size(388, 17);
        _tssStatus.Text = "Element Type must match Class Type and Data Type for the current element.";
        // 
        // _chkCustomValue
        // 
        _chkCustomValue.AutoSize = true;
        _chkCustomValue.Location = new System.Drawing.Point(16, 178);
        _chkCustomValue.Name = "_chkCustomValue";
        _chkCustomValue.Size = new System.Drawing.Size(77, 17);
        _chkCustomValue.TabIndex = 9;
        _chkCustomValue.Text = "Hex Value";
        _chkCustomValue.UseVisualStyleBackColor = true;
        _chkCustomValue.CheckedChanged += OnCustomValueCheckedChanged;
        // 
        // _nudCustomValue
        // 
        _nudCustomValue.Enabled = false;
        _nudCustomValue.Hexadecimal = true;
        _nudCustomValue.Location = new System.Drawing.Point(89, 176);
        _nudCustomValue.Maximum = new decimal(new int[] {
        1215752191,
        23,
        0,
        0});
        _nudCustomValue.Name = "_nudCustomValue";
        _nudCustomValue.Size = new System.Drawing.Size(120, 20);
        _nudCustomValue.TabIndex = 12;
        _nudCustomValue.Value = new decimal(new int[] {
        1409286145,
        0,
        0,
        0});
        // 
        // NewElementDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = this._btnCancel;
        ClientSize = new System.Drawing.Size(443, 272);
        ControlBox = false;
        Controls.Add(this._nudCustomValue);
        Controls.Add(this._chkCustomValue);
        Controls.Add(this._ssMain);
        Controls.Add(this._btnCancel);
        Controls.Add(this._btnOk);
        Controls.Add(this._lblDataType);
        Controls.Add(this._txtDataType);
        Controls.Add(this._lblElementType);
        Controls.Add(this._lblClassType);
        Controls.Add(this._cboElementTypes);
        Controls.Add(this._cboClassType);
        FormBorderStyle = FormBorderStyle.Fixed3D;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ElementDlg";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Element Dialog";
        this._ssMain.ResumeLayout(false);
        this._ssMain.PerformLayout();
        ((ISupportInitialize)(this._nudCustomValue)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private int TranslateClassTypeToIndex(uint classType)
    {
        uint classTypeMask = (classType & 0xF0000000) >> 28;

        int classTypeIndex = 2;
        switch ((int)classTypeMask)
        {
            case 1:
                if (classType == 0x10100002)
                    classTypeIndex = 0;
                else if (classType == 0x10200003)
                    classTypeIndex = 4;
                else if (classType == 0x10200004)
                    classTypeIndex = 5;
                else if (classType == 0x10200005)
                    classTypeIndex = 3;
                else
                    classTypeIndex = 2;
                break;
            case 2:
                if (classType == 0x20200003)
                    classTypeIndex = 4;
                else
                    classTypeIndex = 2;
                break;
            case 3:
                classTypeIndex = 1;
                break;
            case 4:
                classTypeIndex = 6;
                break;
            case 5:
                classTypeIndex = 2;
                break;
            default:
                classTypeIndex = 2;
                break;
        }

        return classTypeIndex;
    }

    // Returns whether the selected class type matches the current element.
    private bool VerifyClassTypeMatches()
    {
        var verify = ((_cboClassType.SelectedIndex == 2 ||
                      _cboClassType.SelectedIndex == 6 ||
                      _cboClassType.SelectedIndex == this._classTypeIndex));
        return verify;
    }

    private void ChangeClassType(object sender, EventArgs e)
    {
        switch (this._cboClassType.SelectedIndex)
        {
            case (0):
                this._etType = typeof(BcdConstants.BcdBootMgrElementTypes);
                break;

            case (1):
                this._etType = typeof(BcdConstants.BcdDeviceObjectElementTypes);
                break;

            case (2):
                this._etType = typeof(BcdConstants.BcdLibraryElementTypes);
                break;

            case (3):
                this._etType = typeof(BcdConstants.BcdMemDiagElementTypes);
                break;

            case (4):
                this._etType = typeof(BcdConstants.BcdOSLoaderElementTypes);
                break;

            case (5):
                this._etType = typeof(BcdConstants.BcdResumeElementTypes);
                break;

            case (6):
                this._etType = typeof(BcdConstants.BcdSetupTemplateElementTypes);
                break;

            default:
                this._etType = typeof(BcdConstants.BcdLibraryElementTypes);
                break;
        }

        AssignElementsToClassTypeForm(this._etType);
        ChangeElementType();
    }

    private void AssignElementsToClassTypeForm(Type etType)
    {
        if (etType != null)
        {
            var etTypeNames = ReadEnumNames(etType);
            this._cboElementTypes.Items.Clear();

            foreach (var etName in etTypeNames)
            {
                var uIndex = etName.IndexOf('_');
                this._cboElementTypes.Items.Add(etName.Substring(uIndex + 1));
            }

            this._cboElementTypes.SelectedIndex = 0;
        }
    }

    private string GetDataType(uint etValue)
    {
        var uMask = etValue & 0x0F000000;
        string strVal;

        switch (uMask)
        {
            case 0x06000000:
                {
                    strVal = StringTable.DecodeString(234145414);
                    break;
                }
            case 0x01000000:
                {
                    strVal = StringTable.DecodeString(234157024);
                    break;
                }
            case 0x07000000:
                {
                    strVal = StringTable.DecodeString(234151114);
                    break;
                }
            case 0x05000000:
                {
                    strVal = StringTable.DecodeString(234156536);
                    break;
                }
            case 0x04000000:
                {
                    strVal = StringTable.DecodeString(234157167);
                    break;
                }
            case 0x03000000:
                {
                    strVal = StringTable.DecodeString(234151187);
                    break;
                }
            case 0x02000000:
                {
                    strVal = StringTable.DecodeString(234145614);
                    break;
                }
            case 0:
                {
                    strVal = "Unknown";
                    break;
                }
            default:
                {
                    strVal = "Unknown";
                    break;
                }
        }

        return strVal;
    }

    public uint GetSelectedValue()
    {
        uint nElementType;

        if (this._chkCustomValue.Checked)
        {
            nElementType = (uint)_nudCustomValue.Value;
        }
        else if (this.VerifyClassTypeMatches())
        {
            nElementType = this._newElementType;
        }
        else
        {
            nElementType = 0;
        }
        return nElementType;
    }

    private void ChangeElementType()
    {
        if (this.VerifyClassTypeMatches())
        {
            this._tssStatus.ForeColor = System.Drawing.Color.Green;
            this._tssStatus.BackColor = System.Drawing.Color.LightGray;
        }
        else
        {
            this._tssStatus.ForeColor = System.Drawing.Color.Red;
            this._tssStatus.BackColor = System.Drawing.Color.White;
        }
    }

    private void OnCustomValueCheckedChanged(object sender, EventArgs e)
    {
        // when the custom value box is checked, enable
        // the custom value input box, and disable the class
        // and element type boxes.
        if (this._chkCustomValue.Checked)
        {
            this._cboClassType.Enabled = false;
            this._cboElementTypes.Enabled = false;
            this._nudCustomValue.Enabled = true;

            this._tssStatus.ForeColor = System.Drawing.Color.Green;
            this._tssStatus.BackColor = System.Drawing.Color.LightGray;
        }
        else
        {
            this._cboClassType.Enabled = true;
            this._cboElementTypes.Enabled = true;
            this._nudCustomValue.Enabled = false;

            // be sure to validate element matching.
            ChangeElementType();

        }
    }

    private string[] ReadEnumNames(Type enumType)
    {
        FieldInfo[] EnumFieldInfo = enumType.GetFields();

        string[] names = new string[EnumFieldInfo.GetLength(0) - 1];
        for (int count = 1; count < EnumFieldInfo.GetLength(0); count++)
        {
            names[count - 1] = EnumFieldInfo[count].Name;
        }
        return names;
    }

    private int[] ReadEnumValues(Type enumType)
    {
        FieldInfo[] EnumFieldInfo = enumType.GetFields();

        int[] values = new int[EnumFieldInfo.GetLength(0) - 1];
        for (int count = 1; count < EnumFieldInfo.GetLength(0); count++)
        {
            values[count - 1] = (int)EnumFieldInfo[count].GetValue(null);
        }
        return values;
    }

}
