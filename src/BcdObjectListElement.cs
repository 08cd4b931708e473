using System;
using System.Management;
using System.ComponentModel;
using System.Collections;
using System.Globalization;

public sealed class BcdObjectListElement : System.ComponentModel.Component {

	// Private property to hold the WMI namespace scope
	private static ManagementScope statScope = null;

	private static string CreatedWmiNamespace = "ROOT\\BCD";
	private static string CreatedClassName = "BcdObjectListElement";

	private ObjectProperties bcdPropertiesVal;
	private ManagementObject privObject;
	private bool privAutoCommit;
	private ManagementBaseObject privSystemObject;
	private ManagementBaseObject privLateBoundObject;
	private bool isEmbedded;

	public sealed class EnumAwareConverter : TypeConverter {
		private TypeConverter cnvObjectConverter;
		private Type cnvObjectType;
		public EnumAwareConverter(Type type){
			cnvObjectConverter = TypeDescriptor.GetConverter(type);
			cnvObjectType = type;
		}

		// Overrides the CanConvertFrom method of TypeConverter.
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type destinationType){
			 return cnvObjectConverter.CanConvertFrom(context, destinationType);
		}

		// Overrides the CanConvertTo method of TypeConverter.
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType){
			 return cnvObjectConverter.CanConvertTo(context, destinationType);
		}

		// Overrides the ConvertFrom method of TypeConverter.
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value){
			 return cnvObjectConverter.ConvertFrom(context, culture, value);
		}

		// Overrides the CreateInstance method of TypeConverter.
		public override object CreateInstance(ITypeDescriptorContext context, IDictionary dictionary){
			 return cnvObjectConverter.CreateInstance(context, dictionary);
		}

		// Overrides the GetCreateInstanceSupported method of TypeConverter.
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context){
			 return cnvObjectConverter.GetCreateInstanceSupported(context);
		}

		// Overrides the GetProperties method of TypeConverter.
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes){
			 return cnvObjectConverter.GetProperties(context, value, attributes);
		}

		// Overrides the GetPropertiesSupported method of TypeConverter.
		public override bool GetPropertiesSupported(ITypeDescriptorContext context){
			 return cnvObjectConverter.GetPropertiesSupported(context);
		}

		// Overrides the GetStandardValues method of TypeConverter.
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context){
			 return cnvObjectConverter.GetStandardValues(context);
		}

		// Overrides the GetStandardValuesExclusive method of TypeConverter.
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context){
			 return cnvObjectConverter.GetStandardValuesExclusive(context);
		}

		// Overrides the GetStandardValuesSupported method of TypeConverter.
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context){
			 return cnvObjectConverter.GetStandardValuesSupported(context);
		}

		// Overrides the ConvertTo method of TypeConverter.
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType){
			// Enum properties return a value already of the target type unchanged, so the grid can
			// use the enum member itself.
			if (cnvObjectType.BaseType == typeof(Enum)) {
				if (value != null && value.GetType() == destinationType)
					return value;
				if ((value == null) && context != null && !context.PropertyDescriptor.ShouldSerializeValue(context.Instance))
					return "<none>";
				return cnvObjectConverter.ConvertTo(context, culture, value, destinationType);
			}
			else if((cnvObjectType == typeof(bool) && cnvObjectType.BaseType == typeof(ValueType))){
				if((value == null) && context != null && !context.PropertyDescriptor.ShouldSerializeValue(context.Instance))
					return "";
				else
					return cnvObjectConverter.ConvertTo(context, culture, value, destinationType);
			}
			else if(context != null && (!context.PropertyDescriptor.ShouldSerializeValue(context.Instance)))
					return "";
			else
					return cnvObjectConverter.ConvertTo(context, culture, value, destinationType);
		}
	}

	// Constructor for initializing instance by existing WMI object
	// The WMI object must be of the current class type
	public BcdObjectListElement(ManagementObject theObject){
		// Initialize private properties
		InitializeObject();
		// Check if the WMI object is of the current class
		if (!CheckIfProperClass(theObject))
			throw new ArgumentException("Class name does not match.");
		// Store the reference
		privObject = theObject;
		// Create the embedded class
		bcdPropertiesVal = new ObjectProperties(privObject);
		// Property access goes through privLateBoundObject so both constructors share one code
		// path; privObject stays set only for objects that can be saved.
		privLateBoundObject = privObject;
	}

	// Constructor for initializing instance by existing WMI object
	// The WMI object must be of the current class type
	public BcdObjectListElement(ManagementBaseObject theObject){
		// Initialize private properties
		InitializeObject();
		// Check if the WMI object is of the current class
		if (!CheckIfProperClass(theObject))
			throw new ArgumentException("Class name does not match.");
		// Store the reference
		privSystemObject = theObject;
		// Create the embedded class
		bcdPropertiesVal = new ObjectProperties(theObject);
		// Embedded objects have no privObject, so Put, Delete, Scope and Path cannot act on them;
		// isEmbedded guards those members, but Delete does not check it.
		privLateBoundObject = privSystemObject;
		// Mark the variable
		isEmbedded = true;
	}

	// WMI namespace of the wrapped class
	public string GetNamespacePath() {
		return "ROOT\\BCD";
	}

	// You can cast only to the native object.
	public string GetClassName() {
		string className = CreatedClassName;
		// Falls back to CreatedClassName when the object has no class path or an empty __CLASS, so
		// CheckIfProperClass always has a name to compare against.
		if((privLateBoundObject != null) && (privLateBoundObject.ClassPath != null)){
			className = ((string)(privLateBoundObject["__CLASS"]));
			if(className == null || className == string.Empty)
				className = CreatedClassName;
		}
		return className;
	}

	// Embedded properties collection class
	public ObjectProperties GetObjectProperties() {
		return bcdPropertiesVal;
	}

	// Read access to the underlying WMI object
	public ManagementBaseObject GetCurrentObject() {
		return privLateBoundObject;
	}

	// Read/write access to Scope property
	public ManagementScope GetScope() {
		// Embedded objects have no scope or path of their own, so these getters return null and
		// the setters do nothing.
		if((isEmbedded == false))
			return privObject.Scope;
		else
			return null;
	}

	public void SetScope(ManagementScope value) {
		if((isEmbedded == false))
			privObject.Scope = value;
	}

	// Read/write access to IsAutoCommit property
	public bool GetAutoCommit() {
		return privAutoCommit;
	}

	public void SetAutoCommit(bool value) {
		privAutoCommit = value;
	}

	// Read/write access to Path property
	public ManagementPath GetPath() {
		if((isEmbedded == false))
			return privObject.Path;
		else
			return null;
	}

	public void SetPath(ManagementPath value) {
		if ((isEmbedded == false)) {
			// The new path must name the same class or a class it derives from; a null path takes
			// the slower check that binds a new ManagementObject.
			if (CheckIfProperClass(null, value, null) != true)
				throw new ArgumentException("Class name does not match.");
			privObject.Path = value;
		}
	}

	// Read/write access to Class Scope property
	public static ManagementScope GetDefaultScope() {
		return statScope;
	}

	public static void SetDefaultScope(ManagementScope value) {
		statScope = value;
	}

	public string[] GetIds() {
		return ((string[])(privLateBoundObject[StringTable.DecodeString(234156372)]));
	}

	public void SetIds(string[] value) {
		privLateBoundObject[StringTable.DecodeString(234156372)] = value;
		// With auto commit on, each setter writes the whole object back at once, so setting
		// several properties costs one Put per property; turn auto commit off and call Save to
		// batch them.
		if (isEmbedded == false && privAutoCommit == true)
			privObject.Put();
	}

	public string GetName() {
		return ((string)(privLateBoundObject[StringTable.DecodeString(234150152)]));
	}

	public void SetName(string value) {
		privLateBoundObject[StringTable.DecodeString(234150152)] = value;
		if (isEmbedded == false && privAutoCommit == true)
			privObject.Put();
	}

	public string GetDescription() {
		return ((string)(privLateBoundObject[StringTable.DecodeString(234150167)]));
	}

	public void SetDescription(string value) {
		privLateBoundObject[StringTable.DecodeString(234150167)] = value;
		if (isEmbedded == false && privAutoCommit == true)
			privObject.Put();
	}

	public bool IsNumericValueNull() {
		if (privLateBoundObject[StringTable.DecodeString(234150187)] == null)
			return true;
		else
			return false;
	}

	public uint GetNumericValue() {
		// A missing value reads as 0; callers that must tell 0 from unset should call
		// IsNumericValueNull first.
		if (privLateBoundObject[StringTable.DecodeString(234150187)] == null)
			return Convert.ToUInt32(0);
		else
			return ((uint)(privLateBoundObject[StringTable.DecodeString(234150187)]));
	}

	public void SetNumericValue(uint value) {
		privLateBoundObject[StringTable.DecodeString(234150187)] = value;
		if (isEmbedded == false && privAutoCommit == true)
			privObject.Put();
	}

	private bool CheckIfProperClass(ManagementScope mgtScope, ManagementPath path, ObjectGetOptions getOptions) {
		// A matching class name on the path settles it without a WMI round trip; otherwise the
		// object is bound and its own class and ProviderTypes are checked.
		if (path != null && string.Compare(path.ClassName, GetClassName(), true, CultureInfo.InvariantCulture) == 0)
			return true;
		return CheckIfProperClass(new ManagementObject(mgtScope, path, getOptions));
	}

	private bool CheckIfProperClass(ManagementBaseObject theObject) {
		// A null object skips the class test but is then indexed, so callers must pass a non-null
		// object.
		if (theObject != null && string.Compare((string)(theObject["__CLASS"]), GetClassName(), true, CultureInfo.InvariantCulture) == 0)
			return true;
		// Also accepts an object when any entry of its ProviderTypes array matches the class name,
		// case-insensitively.
		Array parentClasses = ((Array)(theObject["ProviderTypes"]));
		if (parentClasses != null) {
			int nCtr;
			for (nCtr = 0; (nCtr < parentClasses.Length); nCtr = (nCtr + 1)) {
				if (string.Compare((string)(parentClasses.GetValue(nCtr)), GetClassName(), true, CultureInfo.InvariantCulture) == 0)
					return true;
			}
		}
		return false;
	}

	private void ResetIds() {
		privLateBoundObject[StringTable.DecodeString(234156372)] = null;
		if (isEmbedded == false && privAutoCommit == true)
			privObject.Put();
	}

	private void ResetName() {
		privLateBoundObject[StringTable.DecodeString(234150152)] = null;
		if (isEmbedded == false && privAutoCommit == true)
			privObject.Put();
	}

	private void ResetDescription() {
		privLateBoundObject[StringTable.DecodeString(234150167)] = null;
		if (isEmbedded == false && privAutoCommit == true)
			privObject.Put();
	}

	/// <summary>
	/// The grid finds ShouldSerialize and Reset members by name through reflection, which is why
	/// these private methods have no callers here.
	/// </summary>
	private bool ShouldSerializeNumericValue() {
		if (IsNumericValueNull() == false)
			return true;
		return false;
	}

	private void ResetNumericValue() {
		privLateBoundObject[StringTable.DecodeString(234150187)] = null;
		if (isEmbedded == false && privAutoCommit == true)
			privObject.Put();
	}

	[Browsable(true)]
	public void Save() {
		if (isEmbedded == false)
			privObject.Put();
	}

	[Browsable(true)]
	public void SaveWithOptions(PutOptions putOptions) {
		if (isEmbedded == false)
			privObject.Put(putOptions);
	}

	// Initialize private properties
	private void InitializeObject() {
		// Auto commit is on by default, so every setter writes to WMI at once unless
		// SetAutoCommit(false) is called.
		privAutoCommit = true;
		isEmbedded = false;
	}

	private static string ConstructPath() {
		return StringTable.DecodeString(234133147);
	}

	private void InitializeObject(ManagementScope mgtScope, ManagementPath path, ObjectGetOptions getOptions) {
		InitializeObject();
		if (path != null) {
			if (CheckIfProperClass(mgtScope, path, getOptions) != true)
				throw new ArgumentException("Class name does not match.");
		}
		// A null path yields an unbound ManagementObject and skips the class check.
		privObject = new ManagementObject(mgtScope, path, getOptions);
		bcdPropertiesVal = new ObjectProperties(privObject);
		privLateBoundObject = privObject;
	}

	// The following groups of static methods pass the request
	// to the QueryObjects() method.

	// All instances
	public static ObjectCollection QueryAll() {
		return BcdObjectListElement.QueryObjects(null, null, null);
	}

	// All instances with specific filter
	public static ObjectCollection QueryWhere(string condition) {
		return BcdObjectListElement.QueryObjects(null, condition, null);
	}

	// All instances with specific selection
	public static ObjectCollection QuerySelected(string[] selectedProperties) {
		return BcdObjectListElement.QueryObjects(null, null, selectedProperties);
	}

	// All instances with specific filter and selection
	public static ObjectCollection QueryWhereSelected(string condition, string[] selectedProperties) {
		return BcdObjectListElement.QueryObjects(null, condition, selectedProperties);
	}

	// All instances with specific scope and options
	public static ObjectCollection GetInstances(ManagementScope mgtScope, EnumerationOptions enumOptions) {
		// Scope precedence: the caller's scope, then the class-wide default from SetDefaultScope,
		// then a new scope on ROOT\BCD.
		if (mgtScope == null) {
			if (statScope == null) {
				mgtScope = new ManagementScope();
				mgtScope.Path.NamespacePath = "ROOT\\BCD";
			}
			else
				mgtScope = statScope;
		}
		ManagementPath mgtPath = new ManagementPath();
		mgtPath.ClassName = "BcdObjectListElement";
		mgtPath.NamespacePath = "ROOT\\BCD";
		ManagementClass mgtClass = new ManagementClass(mgtScope, mgtPath, null);
		// Caller-supplied options are used as given; only the default options set EnsureLocatable,
		// so returned objects carry paths usable for Put and Delete.
		if (enumOptions == null) {
			enumOptions = new EnumerationOptions();
			enumOptions.EnsureLocatable = true;
		}
		return new ObjectCollection(mgtClass.GetInstances(enumOptions));
	}

	// Instances with specific scope and filter
	public static ObjectCollection QueryWhereInScope(ManagementScope mgtScope, string condition) {
		return BcdObjectListElement.QueryObjects(mgtScope, condition, null);
	}

	// Instances with specific scope and selection
	public static ObjectCollection QuerySelectedInScope(ManagementScope mgtScope, string[] selectedProperties) {
		return BcdObjectListElement.QueryObjects(mgtScope, null, selectedProperties);
	}

	// Query with all specifications
	public static ObjectCollection QueryObjects(ManagementScope mgtScope, string condition, string[] selectedProperties){
		if (mgtScope == null) {
			if (statScope == null) {
				mgtScope = new ManagementScope();
				mgtScope.Path.NamespacePath = "ROOT\\BCD";
			}
			else
				mgtScope = statScope;
		}
		// A null condition or selection list yields a plain select of every instance and every
		// property.
		ObjectQuery query = new SelectQuery("BcdObjectListElement", condition, selectedProperties);
		ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(mgtScope, query);
		EnumerationOptions enumOptions = new EnumerationOptions();
		// EnsureLocatable makes each result carry a full path, so wrappers built from results can
		// be saved and deleted.
		enumOptions.EnsureLocatable = true;
		objectSearcher.Options = enumOptions;
		return new ObjectCollection(objectSearcher.Get());
	}

	[Browsable(true)]
	public static BcdObjectListElement CreateNew() {
		ManagementScope mgtScope = null;
		if (statScope == null) {
			mgtScope = new ManagementScope();
			mgtScope.Path.NamespacePath = CreatedWmiNamespace;
		}
		else
			mgtScope = statScope;
		ManagementPath mgtPath = new ManagementPath(CreatedClassName);
		ManagementClass tmpMgtClass = new ManagementClass(mgtScope, mgtPath, null);
		// The new instance is not written to WMI until Save or SaveWithOptions is called; a setter
		// with auto commit on also writes it, since CreateInstance returns a ManagementObject and
		// the first constructor is chosen.
		return new BcdObjectListElement(tmpMgtClass.CreateInstance());
	}

	[Browsable(true)]
	public void Delete() {
		privObject.Delete();
	}

	// ManagementBaseObject materializations
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class ObjectProperties {
		private ManagementBaseObject privObject;
		public ObjectProperties(ManagementBaseObject theObject) {
			privObject = theObject;
		}

		public int GetIntegerPropertyA() {
			// Each getter casts the raw WMI value directly, so a null or differently typed value
			// throws an InvalidCastException or NullReferenceException.
			return ((int)(privObject["Depth"]));
		}

		public string GetStringPropertyA() {
			return ((string)(privObject["__CLASS"]));
		}

		public string GetStringPropertyB() {
			return ((string)(privObject["__NAMESPACE"]));
		}

		public string GetStringPropertyC() {
			return ((string)(privObject["__NAMESPACE_TYPE"]));
		}

		public string GetStringPropertyD() {
			return ((string)(privObject["__PARENT"]));
		}

		public int GetIntegerPropertyB() {
			return ((int)(privObject["ProviderType"]));
		}

		public string[] GetStringArrayProperty() {
			return ((string[])(privObject["ProviderTypes"]));
		}

		public string GetStringPropertyE() {
			return ((string)(privObject["Type"]));
		}

		public string GetStringPropertyF() {
			return ((string)(privObject["__NamespaceClass"]));
		}

		public string GetStringPropertyG() {
			return ((string)(privObject["Name"]));
		}
	}

	// Class implements ICollection interface and
	// enumerates wrapped objects
	public sealed class ObjectCollection : ICollection, IEnumerable {
		private ManagementObjectCollection privColObj;
		public ObjectCollection(ManagementObjectCollection objCollection){
			privColObj = objCollection;
		}

		// ICollection interface
		public int Count {
			get {
				// Count may enumerate the whole underlying result set, so call it sparingly on
				// large queries.
				return privColObj.Count;
			}
		}

		public bool IsSynchronized {
			get {
				return privColObj.IsSynchronized;
			}
		}

		public object SyncRoot {
			get {
				// Returns this collection rather than the underlying one, so locks on SyncRoot do
				// not synchronise with other users of the WMI collection.
				return this;
			}
		}

		// Type-safe CopyTo function
		public void CopyTo(Array array, int index){
			// The raw ManagementObjects are copied first and then replaced in place by wrappers;
			// the loop runs over the whole array from 0, not from index, so every slot must hold a
			// ManagementObject.
			privColObj.CopyTo(array, index);
			int nCtr;
			for(nCtr = 0; (nCtr < array.Length); nCtr = (nCtr + 1)){
				array.SetValue(new BcdObjectListElement(((ManagementObject)(array.GetValue(nCtr)))), nCtr);
			}
		}

		// IEnumerable
		public IEnumerator GetEnumerator() {
			return new ObjectCollectionEnumerator(privColObj.GetEnumerator());
		}

		// IEnumerator implementation
		public sealed class ObjectCollectionEnumerator : IEnumerator {
			private ManagementObjectCollection.ManagementObjectEnumerator privObjEnum;
			public ObjectCollectionEnumerator(ManagementObjectCollection.ManagementObjectEnumerator objEnum) {
				privObjEnum = objEnum;
			}

			public object Current {
				get {
					// A new wrapper is built on every read of Current, so two reads give different
					// wrapper objects around the same WMI object.
					return new BcdObjectListElement(((ManagementObject)(privObjEnum.Current)));
				}
			}

			public bool MoveNext() {
				return privObjEnum.MoveNext();
			}

			public void Reset() {
				// Reset depends on the underlying enumerator; forward-only WMI results cannot be
				// rewound.
				privObjEnum.Reset();
			}
		}
	}
}
