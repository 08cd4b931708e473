using System;
using System.Management;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

// Summary:
//     Wraps a WMI management object and exposes typed access to its properties and instances.
public sealed class BcdBooleanElement : System.ComponentModel.Component
{
	#region Class Private Fields

	private WmiObjectProperties curObj;
	private ManagementObject PrivateLateBoundObject;
	private bool AutoCommitProp;
	private ManagementBaseObject embeddedObj;
	private ManagementBaseObject PrivateSystemProperties;
	private bool isEmbedded;

	#endregion Class Private Fields

	// Summary:
	//     Initializes a new instance for a management object.
	public BcdBooleanElement(ManagementObject theObject)
	{
		InitializeObject();
		if(CheckIfProperClass(theObject) == true)
		{
			PrivateLateBoundObject = theObject;
			curObj = new WmiObjectProperties(PrivateLateBoundObject);
			PrivateSystemProperties = PrivateLateBoundObject;
		}
		else
			throw new ArgumentException(StringTable.DecodeString(234150351));
	}
	//
	// Summary:
	//     Initializes a new instance for an embedded object.
	public BcdBooleanElement(ManagementBaseObject theObject)
	{
		InitializeObject();
		if(CheckIfProperClass(theObject) == true)
		{
			embeddedObj = theObject;
			this.curObj = new WmiObjectProperties(theObject);
			PrivateSystemProperties = embeddedObj;
			isEmbedded = true;
		}
		else
			throw new ArgumentException(StringTable.DecodeString(234150351));
	}

	//Field to hold the namespace path used for WMI operations
	private static string BPath = StringTable.DecodeString(234150384);
	//Field to hold the WMI class name
	private static string WmiClassName = StringTable.DecodeString(234145461);
	//Field to hold the scope under which operations are performed
	private static ManagementScope statObj = null;

	//
	// Summary:
	//     Gets the default namespace.
	public string GetDefaultNamespace()
	{
		return StringTable.DecodeString(234150384);
	}
	//
	// Summary:
	//     Gets the name of the WMI class of this object.
	public string GetClassName()
	{
		string strRet = WmiClassName;
		if((PrivateSystemProperties != null))
		{
			if((PrivateSystemProperties.ClassPath != null))
			{
				strRet = (string)(PrivateSystemProperties[StringTable.DecodeString(234149942)]);
				if(((strRet == null) || (strRet == string.Empty)))
				{
					strRet = WmiClassName;
				}
			}
		}
		return strRet;
	}
	//
	// Summary:
	//     Gets the system properties for this object.
	public WmiObjectProperties GetSystemProperties()
	{
		return curObj;
	}
	//
	// Summary:
	//     Gets the underlying object.
	public System.Management.ManagementBaseObject GetWrappedObject()
	{
		return PrivateSystemProperties;
	}
	//
	// Summary:
	//     Gets the scope (namespace) that is used for WMI operations on this instance.
	public System.Management.ManagementScope GetScope()
	{
		if((isEmbedded == false))
		{
			return PrivateLateBoundObject.Scope;
		}
		else
			return null;
	}
	//
	// Summary:
	//     Sets the scope (namespace) that is used for WMI operations on this instance.
	public void SetScope(System.Management.ManagementScope value)
	{
		if((isEmbedded == false))
		{
			PrivateLateBoundObject.Scope = value;
		}
	}
	//
	// Summary:
	//     Gets whether property changes are saved automatically.
	public bool GetAutoCommit()
	{
		return AutoCommitProp;
	}
	//
	// Summary:
	//     Sets whether property changes are saved automatically.
	public void SetAutoCommit(bool value)
	{
		AutoCommitProp = value;
	}
	//
	// Summary:
	//     Gets the ManagementPath to this object's location in WMI.
	public System.Management.ManagementPath GetPath()
	{
		if((isEmbedded == false))
		{
			return PrivateLateBoundObject.Path;
		}
		else
			return null;
	}
	//
	// Summary:
	//     Sets the ManagementPath to this object's location in WMI.
	public void SetPath(System.Management.ManagementPath value)
	{
		if((isEmbedded == false))
		{
			bool isValidType = CheckIfProperClass(null, value, null);
			if((isValidType == false))
			{
				throw new ArgumentException(StringTable.DecodeString(234150351));
			}
			PrivateLateBoundObject.Path = value;
		}
	}
	//
	// Summary:
	//     Gets the scope (namespace) that is used for WMI operations on created instances of this class.
	public static System.Management.ManagementScope GetDefaultScope()
	{
		return statObj;
	}
	//
	// Summary:
	//     Sets the scope (namespace) that is used for WMI operations on created instances of this class.
	public static void SetDefaultScope(System.Management.ManagementScope value)
	{
		statObj = value;
	}
	//
	// Summary:
	//     Indicates whether the flag property has no value.
	public bool IsFlagMissing()
	{
		if((PrivateSystemProperties[StringTable.DecodeString(234145414)] == null))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	//
	// Summary:
	//     Gets the flag property.
	public bool GetFlag()
	{
		if((PrivateSystemProperties[StringTable.DecodeString(234145414)] == null))
		{
			return Convert.ToBoolean(0);
		}
		else
		{
			return ((bool)(PrivateSystemProperties[StringTable.DecodeString(234145414)]));
		}
	}
	//
	// Summary:
	//     Sets the flag property.
	public void SetFlag(bool value)
	{
		PrivateSystemProperties[StringTable.DecodeString(234145414)] = value;
		if(((isEmbedded == false) 
					&& (AutoCommitProp == true)))
		{
			PrivateLateBoundObject.Put();
		}
	}
	//
	// Summary:
	//     Gets the first text property.
	public string GetTextProperty1()
	{
		return ((string)(PrivateSystemProperties[StringTable.DecodeString(234150152)]));
	}
	//
	// Summary:
	//     Sets the first text property.
	public void SetTextProperty1(string value)
	{
		PrivateSystemProperties[StringTable.DecodeString(234150152)] = value;
		if(((isEmbedded == false) 
					&& (AutoCommitProp == true)))
		{
			PrivateLateBoundObject.Put();
		}
	}
	//
	// Summary:
	//     Gets the second text property.
	public string GetTextProperty2()
	{
		return ((string)(PrivateSystemProperties[StringTable.DecodeString(234150167)]));
	}
	//
	// Summary:
	//     Sets the second text property.
	public void SetTextProperty2(string value)
	{
		PrivateSystemProperties[StringTable.DecodeString(234150167)] = value;
		if(((isEmbedded == false) 
					&& (AutoCommitProp == true)))
		{
			PrivateLateBoundObject.Put();
		}
	}
	//
	// Summary:
	//     Indicates whether the numeric property has no value.
	public bool IsUintMissing()
	{
		if((PrivateSystemProperties[StringTable.DecodeString(234150187)] == null))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	//
	// Summary:
	//     Gets the numeric property.
	public uint GetUintValue()
	{
		if((PrivateSystemProperties[StringTable.DecodeString(234150187)] == null))
		{
			return Convert.ToUInt32(0);
		}
		else
		{
			return ((uint)(PrivateSystemProperties[StringTable.DecodeString(234150187)]));
		}
	}
	//
	// Summary:
	//     Sets the numeric property.
	public void SetUintValue(uint value)
	{
		PrivateSystemProperties[StringTable.DecodeString(234150187)] = value;
		if(((isEmbedded == false) 
					&& (AutoCommitProp == true)))
		{
			PrivateLateBoundObject.Put();
		}
	}
	//
	// Summary:
	//     Checks whether the object at the given path belongs to this class.
	private bool CheckIfProperClass(ManagementScope mgmtScope, ManagementPath path, ObjectGetOptions OptionsParam)
	{
		if(((path != null) 
					&& (string.Compare(path.ClassName, this.GetClassName(), true, CultureInfo.InvariantCulture) == 0)))
		{
			return true;
		}
		else
		{
			ManagementObject tmpObject = new ManagementObject(mgmtScope, path, OptionsParam);
			return CheckIfProperClass(tmpObject);
		}
	}
	//
	// Summary:
	//     Checks whether the object belongs to this class or derives from it.
	private bool CheckIfProperClass(ManagementBaseObject theObj)
	{
		if(((theObj != null) 
					&& (string.Compare((string)(theObj[StringTable.DecodeString(234149942)]), this.GetClassName(), true, CultureInfo.InvariantCulture) == 0)))
		{
			return true;
		}
		System.Array parentClasses = ((System.Array)(theObj[StringTable.DecodeString(234150286)]));
		if((parentClasses != null))
		{
			for (int count = 0; (count < parentClasses.Length); count = (count + 1))
			{
				if((string.Compare((string)(parentClasses.GetValue(count)), this.GetClassName(), true, CultureInfo.InvariantCulture) == 0))
				{
					return true;
				}
			}
		}
		return false;
	}
	//
	// Summary:
	//     Indicates whether the flag property has a value.
	private bool IsFlagSet()
	{
		if((IsFlagMissing() == false))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	//
	// Summary:
	//     Clears the flag property.
	private void ResetFlag()
	{
		PrivateSystemProperties[StringTable.DecodeString(234145414)] = null;
		if(((isEmbedded == false) 
					&& (AutoCommitProp == true)))
		{
			PrivateLateBoundObject.Put();
		}
	}
	//
	// Summary:
	//     Clears the first text property.
	private void ResetTextProperty1()
	{
		PrivateSystemProperties[StringTable.DecodeString(234150152)] = null;
		if(((isEmbedded == false) 
					&& (AutoCommitProp == true)))
		{
			PrivateLateBoundObject.Put();
		}
	}
	//
	// Summary:
	//     Clears the second text property.
	private void ResetTextProperty2()
	{
		PrivateSystemProperties[StringTable.DecodeString(234150167)] = null;
		if(((isEmbedded == false) 
					&& (AutoCommitProp == true)))
		{
			PrivateLateBoundObject.Put();
		}
	}
	//
	// Summary:
	//     Indicates whether the numeric property has a value.
	private bool IsUintSet()
	{
		if((IsUintMissing() == false))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	//
	// Summary:
	//     Clears the numeric property.
	private void ResetUintValue()
	{
		PrivateSystemProperties[StringTable.DecodeString(234150187)] = null;
		if(((isEmbedded == false) 
					&& (AutoCommitProp == true)))
		{
			PrivateLateBoundObject.Put();
		}
	}
	// Summary:
	//     Saves the object to WMI.
	[Browsable(true)]
	public void CommitChanges()
	{
		if((this.isEmbedded == false))
		{
			PrivateLateBoundObject.Put();
		}
	}
	//
	// Summary:
	//     Saves the object to WMI with the given options.
	[Browsable(true)]
	public void CommitChangesWithOptions(PutOptions options)
	{
		if((this.isEmbedded == false))
		{
			PrivateLateBoundObject.Put(options);
		}
	}
	private void InitializeObject()
	{
		AutoCommitProp = true;
		isEmbedded = false;
	}
	private static string CreatedClassName {
		get {
			string strRet = StringTable.DecodeString(234145428);
			return strRet;
		}
	}
	//
	// Summary:
	//     Binds this instance to the object at the given path.
	private void PrivateLateBoundObject_Constructor(ManagementScope mgmtScope, ManagementPath path, ObjectGetOptions OptionsParam)
	{
		InitializeObject();
		if((path != null))
		{
			if(CheckIfProperClass(mgmtScope, path, OptionsParam) != true)
			{
				throw new ArgumentException(StringTable.DecodeString(234150351));
			}
		}
		PrivateLateBoundObject = new ManagementObject(mgmtScope, path, OptionsParam);
		this.curObj = new WmiObjectProperties(PrivateLateBoundObject);
		PrivateSystemProperties = PrivateLateBoundObject;
	}
	//
	// Summary:
	//     Gets all instances of the WMI class.
	public static WmiObjectCollection GetAll()
	{
		return QueryInstances(null, null, null);
	}
	//
	// Summary:
	//     Gets the instances of the WMI class that match a condition.
	public static WmiObjectCollection GetWhere(string condition)
	{
		return QueryInstances(null, condition, null);
	}
	//
	// Summary:
	//     Gets all instances of the WMI class with the selected properties.
	public static WmiObjectCollection GetWithProperties(string[] selectedProperties)
	{
		return QueryInstances(null, null, selectedProperties);
	}
	//
	// Summary:
	//     Gets the instances of the WMI class that match a condition, with the selected properties.
	public static WmiObjectCollection GetWhereWithProperties(string condition, string[] selectedProperties)
	{
		return QueryInstances(null, condition, selectedProperties);
	}
	//
	// Summary:
	//     Gets the instances of the WMI class in a scope. If enumOptions is null, an
	//     EnumerationOptions with EnsureLocatable set to true is used.
	public static WmiObjectCollection GetInstances(System.Management.ManagementScope mgmtScope, System.Management.EnumerationOptions enumOptions)
	{
		if((mgmtScope == null))
		{
			if((statObj == null))
			{
				mgmtScope = new ManagementScope();
				mgmtScope.Path.NamespacePath = BPath;
			}
			else
			{
				mgmtScope = statObj;
			}
		}
		ManagementPath pathObj = new ManagementPath();
		pathObj.ClassName = WmiClassName;
		pathObj.NamespacePath = BPath;
		ManagementClass clsObject = new System.Management.ManagementClass(mgmtScope, pathObj, null);
		if((enumOptions == null))
		{
			enumOptions = new System.Management.EnumerationOptions();
			enumOptions.EnsureLocatable = true;
		}
		return new WmiObjectCollection(clsObject.GetInstances(enumOptions));
	}
	//
	// Summary:
	//     Gets the instances of the WMI class in a scope that match a condition.
	public static WmiObjectCollection GetWhereInScope(ManagementScope mgmtScope, string condition)
	{
		return QueryInstances(mgmtScope, condition, null);
	}
	//
	// Summary:
	//     Gets the instances of the WMI class in a scope with the selected properties.
	public static WmiObjectCollection GetWithPropertiesInScope(ManagementScope mgmtScope, string[] selectedProperties)
	{
		return QueryInstances(mgmtScope, null, selectedProperties);
	}
	//
	// Summary:
	//     Queries the instances of the WMI class in a scope.
	public static WmiObjectCollection QueryInstances(ManagementScope mgmtScope, string condition, string[] selectedProperties)
	{
		if((mgmtScope == null))
		{
			if((statObj == null))
			{
				mgmtScope = new ManagementScope();
				mgmtScope.Path.NamespacePath = BPath;
			}
			else
			{
				mgmtScope = statObj;
			}
		}
		ManagementObjectSearcher ObjectSearcher = new ManagementObjectSearcher(mgmtScope, new System.Management.SelectQuery(WmiClassName, condition, selectedProperties));
		System.Management.EnumerationOptions enumOptions = new System.Management.EnumerationOptions();
		enumOptions.EnsureLocatable = true;
		ObjectSearcher.Options = enumOptions;
		return new WmiObjectCollection(ObjectSearcher.Get());
	}
	//
	// Summary:
	//     Creates a new instance of the WMI class.
	[Browsable(true)]
	public static BcdBooleanElement CreateNew()
	{
		ManagementScope mgmtScope = null;
		if((statObj == null))
		{
			mgmtScope = new ManagementScope();
			mgmtScope.Path.NamespacePath = BPath;
		}
		else
		{
			mgmtScope = statObj;
		}
		ManagementPath mgmtPath = new ManagementPath(WmiClassName);
		ManagementClass tmpMgmtClass = new System.Management.ManagementClass(mgmtScope, mgmtPath, null);
		return new BcdBooleanElement(tmpMgmtClass.CreateInstance());
	}
	//
	// Summary:
	//     Deletes the WMI object corresponding to this instance.
	[Browsable(true)]
	public void DeleteObject()
	{
		PrivateLateBoundObject.Delete();
	}
	//
	// Summary:
	//     Represents the collection of instances of the WMI class. The objects are
	//     instantiated on demand.
	public sealed class WmiObjectCollection : System.Collections.ICollection, System.Collections.IEnumerable
	{
		private ManagementObjectCollection colObj;

		public WmiObjectCollection(ManagementObjectCollection objCol)
		{
			this.colObj = objCol;
		}
		//
		// Summary:
		//     Gets the number of objects in the collection.
		public int Count {
			get {
				return colObj.Count;
			}
		}
		//
		// Summary:
		//     Gets a value indicating whether the collection is synchronized.
		public bool IsSynchronized {
			get {
				return colObj.IsSynchronized;
			}
		}
		//
		// Summary:
		//     Gets an object that can be used to synchronize access to the collection.
		public object SyncRoot {
			get {
				return this;
			}
		}
		//
		// Summary:
		//     Copies the elements of the collection to an array, starting at a particular index.
		public void CopyTo(System.Array array, int index)
		{
			colObj.CopyTo(array, index);
			for (int i = 0; (i < array.Length); i = (i + 1))
			{
				array.SetValue(new BcdBooleanElement(((ManagementObject)(array.GetValue(i)))), i);
			}
		}
		//
		// Summary:
		//     Returns an enumerator that can iterate through the collection.
		public IEnumerator GetEnumerator()
		{
			return new WmiObjectEnumerator(colObj.GetEnumerator());
		}
		//
		// Summary:
		//     Enumerates the individual members of the collection. This class cannot
		//     be inherited.
		public sealed class WmiObjectEnumerator : IEnumerator
		{
			private ManagementObjectCollection.ManagementObjectEnumerator enumObj;

			public WmiObjectEnumerator(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
			{
				this.enumObj = enumerator;
			}
			//
			// Summary:
			//     Gets the current member of the collection.
			public object Current {
				get {
					return new BcdBooleanElement(((ManagementObject)(enumObj.Current)));
				}
			}
			//
			// Summary:
			//     Advances to the next member of the collection.
			public bool MoveNext()
			{
				return enumObj.MoveNext();
			}
			//
			// Summary:
			//     Resets the enumerator to the beginning of the collection.
			public void Reset()
			{
				enumObj.Reset();
			}
		}
	}
	//
	// Summary:
	//     Provides access to the system properties of a management object.
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class WmiObjectProperties
	{
		private ManagementBaseObject curObj;

		public WmiObjectProperties(ManagementBaseObject component)
		{
			curObj = component;
		}
		public int GetIntValue1()
		{
			return ((int)(curObj[StringTable.DecodeString(234149928)]));
		}
		public string GetStringValue1()
		{
			return ((string)(curObj[StringTable.DecodeString(234149942)]));
		}
		public string GetStringValue2()
		{
			return ((string)(curObj[StringTable.DecodeString(234149956)]));
		}
		public string GetStringValue3()
		{
			return ((string)(curObj[StringTable.DecodeString(234149975)]));
		}
		public string GetStringValue4()
		{
			return ((string)(curObj[StringTable.DecodeString(234149991)]));
		}
		public int GetIntValue2()
		{
			return ((int)(curObj[StringTable.DecodeString(234150007)]));
		}
		public string[] GetStringArrayValue()
		{
			return ((string[])(curObj[StringTable.DecodeString(234150286)]));
		}
		public string GetStringValue5()
		{
			return ((string)(curObj[StringTable.DecodeString(234150305)]));
		}
		public string GetStringValue6()
		{
			return ((string)(curObj[StringTable.DecodeString(234150320)]));
		}
		public string GetStringValue7()
		{
			return ((string)(curObj[StringTable.DecodeString(234150338)]));
		}
	}
	//
	// Summary:
	//     Forwards type conversion to the default converter of a given type.
	public sealed class ForwardingTypeConverter : TypeConverter
	{
		private TypeConverter baseConverter;
		private System.Type ValueType;

		public ForwardingTypeConverter(System.Type theType)
		{
			this.baseConverter = System.ComponentModel.TypeDescriptor.GetConverter(theType);
			this.ValueType = theType;
		}
		// This member overrides System.ComponentModel.TypeConverter.CanConvertFrom.
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
		{
			return baseConverter.CanConvertFrom(context, sourceType);
		}
		// This member overrides System.ComponentModel.TypeConverter.CanConvertTo.
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			return baseConverter.CanConvertTo(context, destinationType);
		}
		// This member overrides System.ComponentModel.TypeConverter.ConvertFrom.
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			return baseConverter.ConvertFrom(context, culture, value);
		}
		// This member overrides System.ComponentModel.TypeConverter.CreateInstance.
		public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary dictionary)
		{
			return baseConverter.CreateInstance(context, dictionary);
		}
		// This member overrides System.ComponentModel.TypeConverter.GetCreateInstanceSupported.
		public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetCreateInstanceSupported(context);
		}
		// This member overrides System.ComponentModel.TypeConverter.GetProperties.
		public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, System.Attribute[] attributeVar)
		{
			return baseConverter.GetProperties(context, value, attributeVar);
		}
		// This member overrides System.ComponentModel.TypeConverter.GetPropertiesSupported.
		public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetPropertiesSupported(context);
		}
		// This member overrides System.ComponentModel.TypeConverter.GetStandardValues.
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValues(context);
		}
		// This member overrides System.ComponentModel.TypeConverter.GetStandardValuesExclusive.
		public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValuesExclusive(context);
		}
		// This member overrides System.ComponentModel.TypeConverter.GetStandardValuesSupported.
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValuesSupported(context);
		}
		// This member overrides System.ComponentModel.TypeConverter.ConvertTo.
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			if((ValueType.BaseType == typeof(System.Enum)))
			{
				if((value.GetType() == destinationType))
				{
					return value;
				}
				if(((value == null) 
							&& (context != null) 
							&& (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))
				{
					return StringTable.DecodeString(234149906);
				}
				return baseConverter.ConvertTo(context, culture, value, destinationType);
			}
			else
			{
				if(((ValueType == typeof(bool)) 
							&& (ValueType.BaseType == typeof(System.ValueType))))
				{
					if(((value == null) 
								&& (context != null) 
								&& (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))
					{
						return string.Empty;
					}
					else
					{
						return baseConverter.ConvertTo(context, culture, value, destinationType);
					}
				}
				else
				{
					if(((context != null) 
								&& (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))
					{
						return string.Empty;
					}
					else
					{
						return baseConverter.ConvertTo(context, culture, value, destinationType);
					}
				}
			}
		}
	}
}

public sealed class InputDialog : Form
{
    private Button btnOK;
    private Button btnCancel;
    private TextBox tbCoolInput;
    private IContainer components = null;

    #region Windows Form Designer generated code / Disposing
    public InputDialog()
    {
        this.InitializeComponent();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.tbCoolInput = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(279, 72);
        this.btnOK.Name = StringTable.DecodeString(234150675);
        this.btnOK.Size = new System.Drawing.Size(75, 26);
        this.btnOK.TabIndex = 2;
        this.btnOK.Text = StringTable.DecodeString(234150112);
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(190, 72);
        this.btnCancel.Name = StringTable.DecodeString(234150065);
        this.btnCancel.Size = new System.Drawing.Size(75, 26);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = StringTable.DecodeString(234150084);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // tbCoolInput
        // 
        this.tbCoolInput.Font = new System.Drawing.Font(StringTable.DecodeString(234150690), 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.tbCoolInput.Location = new System.Drawing.Point(16, 23);
        this.tbCoolInput.Name = StringTable.DecodeString(234150717);
        this.tbCoolInput.Size = new System.Drawing.Size(336, 23);
        this.tbCoolInput.TabIndex = 0;
        // 
        // InputDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(370, 116);
        this.ControlBox = false;
        this.Controls.Add(this.tbCoolInput);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Name = StringTable.DecodeString(234149181);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.DecodeString(234149200);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// Returns the text typed in the input box.
    /// </summary>
    public string GetInput()
    {
        return tbCoolInput.Text;
    }

    /// <summary>
    /// Sets the text of the input box.
    /// </summary>
    public void SetInput(string value)
    {
        tbCoolInput.Text = value;
    }
}
