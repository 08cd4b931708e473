using System;
using System.Globalization;
using System.ComponentModel;
using System.Management;

public sealed class BcdIntegerElement : Component
{
	ObjectProperties properties;
	ManagementObject managementObject;
	bool autoCommit;
	ManagementBaseObject embeddedObject;
	ManagementBaseObject currentObject;
	bool isEmbedded;

	public BcdIntegerElement (ManagementObject source)
	{
		Initialize ();
		if (!CheckIfProperClass (source)) {
			throw new ArgumentException ("Class path is not correct.");
		}
		managementObject = source;
		properties = new ObjectProperties (managementObject);
		currentObject = managementObject;
	}
	
	public BcdIntegerElement (ManagementBaseObject source)
	{
		Initialize ();
		if (!CheckIfProperClass (source)) {
			throw new ArgumentException ("Class path is not correct.");
		}
		embeddedObject = source;
		properties = new ObjectProperties (source);
		currentObject = embeddedObject;
		isEmbedded = true;
	}

	static string defaultNamespace = ".";
	static string className = "BcdIntegerElement";
	static ManagementScope defaultScope = null;
	
	public string GetDefaultNamespace ()
	{
		return ".";
	}
	
	public string GetClassName ()
	{
		string name = className;
		string result;
		if (currentObject != null) {
			if (currentObject.ClassPath != null) {
				name = (string)currentObject ["__CLASS"];
				if (name == null || name == string.Empty) {
					name = className;
				}
			}
		}
		result = name;
		return result;
	}

	public ObjectProperties GetSystemProperties ()
	{
		return properties;
	}

	public ManagementBaseObject GetBaseObject ()
	{
		return currentObject;
	}

	public ManagementScope GetScope ()
	{
		ManagementScope result;
		if (!isEmbedded) {
			result = managementObject.Scope;
		} else {
			result = null;
		}
		return result;
	}
	
	public void SetScope (ManagementScope scope)
	{
		if (!isEmbedded) {
			managementObject.Scope = scope;
		}
	}
	
	public bool GetAutoCommit ()
	{
		return autoCommit;
	}
	
	public void SetAutoCommit (bool value)
	{
		autoCommit = value;
	}
	
	public ManagementPath GetPath ()
	{
		ManagementPath result;
		if (!isEmbedded) {
			result = managementObject.Path;
		} else {
			result = null;
		}
		return result;
	}
	
	public void SetPath (ManagementPath path)
	{
		if (!isEmbedded) {
			if (!CheckIfProperInstance (null, path, null)) {
				throw new ArgumentException ("Class path is not correct.");
			}
			managementObject.Path = path;
		}
	}
	
	public static ManagementScope GetDefaultScope ()
	{
		return defaultScope;
	}
	
	public static void SetDefaultScope (ManagementScope scope)
	{
		defaultScope = scope;
	}
	
	public bool IsIntegerNull ()
	{
		bool result;
		if (currentObject ["Integer"] == null) {
			result = true;
		} else {
			result = false;
		}
		return result;
	}
	
	public ulong GetInteger ()
	{
		ulong result;
		if (currentObject ["Integer"] == null) {
			result = System.Convert.ToUInt64 (0);
		} else {
			result = (ulong)currentObject ["Integer"];
		}
		return result;
	}
	
	public void SetInteger (ulong value)
	{
		currentObject ["Integer"] = value;
		if (!isEmbedded && autoCommit) {
			managementObject.Put ();
		}
	}
	
	public string GetPrimaryString ()
	{
		return (string)currentObject ["ApplicationIdentifier"];
	}
	
	public void SetPrimaryString (string value)
	{
		currentObject ["ApplicationIdentifier"] = value;
		if (!isEmbedded && autoCommit) {
			managementObject.Put ();
		}
	}
	
	public string GetSecondaryString ()
	{
		return (string)currentObject ["ApplicationPath"];
	}
	
	public void SetSecondaryString (string value)
	{
		currentObject ["ApplicationPath"] = value;
		if (!isEmbedded && autoCommit) {
			managementObject.Put ();
		}
	}
	
	public bool IsUInt32Null ()
	{
		bool result;
		if (currentObject ["Element"] == null) {
			result = true;
		} else {
			result = false;
		}
		return result;
	}
	
	public uint GetUInt32Value ()
	{
		uint result;
		if (currentObject ["Element"] == null) {
			result = System.Convert.ToUInt32 (0);
		} else {
			result = (uint)currentObject ["Element"];
		}
		return result;
	}
	
	public void SetUInt32Value (uint value)
	{
		currentObject ["Element"] = value;
		if (!isEmbedded && autoCommit) {
			managementObject.Put ();
		}
	}
	
	bool CheckIfProperInstance (ManagementScope scope, ManagementPath path, ObjectGetOptions options)
	{
		bool needsCheck = path == null || string.Compare (path.ClassName, GetClassName (), true, CultureInfo.InvariantCulture) != 0;
		if (needsCheck) {
			bool isProper = CheckIfProperClass (new ManagementObject (scope, path, options));
			return isProper;
		}
		bool matches = true;
		return matches;
	}
	
	bool CheckIfProperClass (ManagementBaseObject source)
	{
		bool needsCheck = source == null || string.Compare ((string)source ["__CLASS"], GetClassName (), true, CultureInfo.InvariantCulture) != 0;
		if (needsCheck) {
			Array derivation = (Array)source ["__DERIVATION"];
			if (derivation != null) {
				int index;
				for (index = 0; index < derivation.Length; index++) {
					if (string.Compare ((string)derivation.GetValue (index), GetClassName (), true, CultureInfo.InvariantCulture) == 0) {
						bool derived = true;
						return derived;
					}
				}
			}
			bool notDerived = false;
			return notDerived;
		}
		bool matches = true;
		return matches;
	}

	[Browsable(true)]
	public void CommitChanges ()
	{
		if (!isEmbedded) {
			managementObject.Put ();
		}
	}

	[Browsable(true)]
	public void CommitChangesWithOptions (PutOptions options)
	{
		if (!isEmbedded) {
			managementObject.Put (options);
		}
	}
	
	void Initialize ()
	{
		autoCommit = true;
		isEmbedded = false;
	}

	public static WmiObjectCollection GetAll ()
	{
		return QueryInstances (null, null, null);
	}
	
	public static WmiObjectCollection GetByCondition (string condition)
	{
		return QueryInstances (null, condition, null);
	}
	
	public static WmiObjectCollection GetBySelectedProperties (string[] selectedProperties)
	{
		return QueryInstances (null, null, selectedProperties);
	}
	
	public static WmiObjectCollection GetByConditionAndProperties (string condition, string[] selectedProperties)
	{
		return QueryInstances (null, condition, selectedProperties);
	}
	
	public static WmiObjectCollection EnumerateInstances (ManagementScope scope, EnumerationOptions options)
	{
		if (scope == null) {
			if (defaultScope == null) {
				scope = new ManagementScope ();
				scope.Path.NamespacePath = ".";
			} else {
				scope = defaultScope;
			}
		}
		ManagementPath path = new ManagementPath ();
		path.ClassName = "BcdIntegerElement";
		path.NamespacePath = ".";
		ManagementClass managementClass = new ManagementClass (scope, path, null);
		if (options == null) {
			options = new EnumerationOptions ();
			options.EnsureLocatable = true;
		}
		return new WmiObjectCollection (managementClass.GetInstances (options));
	}

	public static WmiObjectCollection GetByConditionInScope (ManagementScope scope, string condition)
	{
		return QueryInstances (scope, condition, null);
	}
	
	public static WmiObjectCollection GetBySelectedPropertiesInScope (ManagementScope scope, string[] selectedProperties)
	{
		return QueryInstances (scope, null, selectedProperties);
	}
	
	public static WmiObjectCollection QueryInstances (ManagementScope scope, string condition, string[] selectedProperties)
	{
		if (scope == null) {
			if (defaultScope == null) {
				scope = new ManagementScope ();
				scope.Path.NamespacePath = ".";
			} else {
				scope = defaultScope;
			}
		}
		SelectQuery query = new SelectQuery ("BcdIntegerElement", condition, selectedProperties);
		ManagementObjectSearcher searcher = new ManagementObjectSearcher (scope, query);
		EnumerationOptions options = new EnumerationOptions ();
		options.EnsureLocatable = true;
		searcher.Options = options;
		return new WmiObjectCollection (searcher.Get ());
	}
	
	[Browsable(true)]
	public static BcdIntegerElement CreateInstance6 ()
	{
		ManagementScope scope = null;
		if (defaultScope == null) {
			scope = new ManagementScope ();
			scope.Path.NamespacePath = defaultNamespace;
		} else {
			scope = defaultScope;
		}
		ManagementPath path = new ManagementPath (className);
		ManagementClass managementClass = new ManagementClass (scope, path, null);
		return new BcdIntegerElement (managementClass.CreateInstance ());
	}
	
	[Browsable(true)]
	public void Delete ()
	{
		managementObject.Delete ();
	}

	public sealed class WmiObjectCollection : System.Collections.ICollection
	{
		ManagementObjectCollection collection;
		
		public WmiObjectCollection (ManagementObjectCollection source)
		{
			collection = source;
		}

		public int Count {
			get {
				int result = collection.Count;
				return result;
			}
		}

		public bool IsSynchronized {
			get {
				bool result = collection.IsSynchronized;
				return result;
			}
		}

		public object SyncRoot {
			get {
				object result = this;
				return result;
			}
		}
		
		public void CopyTo (Array array, int index)
		{
			collection.CopyTo (array, index);
			int position;
			for (position = 0; position < array.Length; position++) {
				array.SetValue (new BcdIntegerElement ((ManagementObject)array.GetValue (position)), position);
			}
		}
		
		public System.Collections.IEnumerator GetEnumerator ()
		{
			return new WmiObjectEnumerator (collection.GetEnumerator ());
		}
		
		public sealed class WmiObjectEnumerator : System.Collections.IEnumerator
		{
			ManagementObjectCollection.ManagementObjectEnumerator enumerator;
			
			public WmiObjectEnumerator (ManagementObjectCollection.ManagementObjectEnumerator source)
			{
				enumerator = source;
			}

			public object Current {
				get {
					object result = new BcdIntegerElement ((ManagementObject)enumerator.Current);
					return result;
				}
			}
			
			public bool MoveNext ()
			{
				return enumerator.MoveNext ();
			}
			
			public void Reset ()
			{
				enumerator.Reset ();
			}
		}
	}
	
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class ObjectProperties
	{
		ManagementBaseObject baseObject;
		
		public ObjectProperties (ManagementBaseObject source)
		{
			baseObject = source;
		}

		public int GetOrdinalValue ()
		{
			return (int)baseObject ["RecommendedDisplayOrder"];
		}

		public string GetClassName ()
		{
			return (string)baseObject ["__CLASS"];
		}

		public string GetRelativePath ()
		{
			return (string)baseObject ["__DYNASTY"];
		}

		public string GetServerValue ()
		{
			return (string)baseObject ["__RELPATH"];
		}

		public string GetNamespaceValue ()
		{
			return (string)baseObject ["__SERVER"];
		}

		public int GetFlagsValue ()
		{
			return (int)baseObject ["__GENUS"];
		}

		public string[] GetKeysValue ()
		{
			return (string[])baseObject ["__DERIVATION"];
		}

		public string GetDescriptionValue ()
		{
			return (string)baseObject ["__NAMESPACE"];
		}

		public string GetStatusValue ()
		{
			return (string)baseObject ["__PATH"];
		}

		public string GetSourceValue ()
		{
			return (string)baseObject ["__PROPERTY_COUNT"];
		}
	}
	
	public sealed class ManagementConverter : TypeConverter
	{
		TypeConverter baseConverter;
		Type baseType;
		
		public ManagementConverter (Type type)
		{
			baseConverter = TypeDescriptor.GetConverter (type);
			baseType = type;
		}

		public override bool CanConvertFrom (ITypeDescriptorContext context, Type sourceType)
		{
			return baseConverter.CanConvertFrom (context, sourceType);
		}

		public override bool CanConvertTo (ITypeDescriptorContext context, Type destinationType)
		{
			return baseConverter.CanConvertTo (context, destinationType);
		}

		public override object ConvertFrom (ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			return baseConverter.ConvertFrom (context, culture, value);
		}

		public override object CreateInstance (ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
		{
			return baseConverter.CreateInstance (context, propertyValues);
		}

		public override bool GetCreateInstanceSupported (ITypeDescriptorContext context)
		{
			return baseConverter.GetCreateInstanceSupported (context);
		}

		public override PropertyDescriptorCollection GetProperties (ITypeDescriptorContext context, object value, Attribute[] attributeFilter)
		{
			return baseConverter.GetProperties (context, value, attributeFilter);
		}

		public override bool GetPropertiesSupported (ITypeDescriptorContext context)
		{
			return baseConverter.GetPropertiesSupported (context);
		}

		public override StandardValuesCollection GetStandardValues (ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValues (context);
		}

		public override bool GetStandardValuesExclusive (ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValuesExclusive (context);
		}

		public override bool GetStandardValuesSupported (ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValuesSupported (context);
		}
		
		public override object ConvertTo (ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			object result;
			if (baseType.BaseType == typeof(System.Enum)) {
				if (value.GetType () == destinationType) {
					result = value;
				} else if (value == null && context != null && !context.PropertyDescriptor.ShouldSerializeValue (context.Instance)) {
					result = string.Empty;
				} else {
					result = baseConverter.ConvertTo (context, culture, value, destinationType);
				}
			} else if (baseType == typeof(bool) && baseType.BaseType == typeof(ValueType)) {
				if (value == null && context != null && !context.PropertyDescriptor.ShouldSerializeValue (context.Instance)) {
					result = string.Empty;
				} else {
					result = baseConverter.ConvertTo (context, culture, value, destinationType);
				}
			} else if (context != null && !context.PropertyDescriptor.ShouldSerializeValue (context.Instance)) {
				result = string.Empty;
			} else {
				result = baseConverter.ConvertTo (context, culture, value, destinationType);
			}
			return result;
		}
	}
}
