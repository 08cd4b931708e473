using System;
using System.ComponentModel;  
using System.Collections;
using System.Management;
 

// Early-bound wrapper around a WMI class.
public sealed class BcdStore : System.ComponentModel.Component
{
	// Wrapper exposing the system properties of the underlying object.
	private ObjectProperties privateSystemProperties;

	// Private property to hold the WMI object which represents the WMI instance
	private ManagementObject _privateSystemProperties;
	
	// Flag to indicate if the object has been committed.
	private bool _isCommitted;

	// Holds the object when this instance wraps an embedded object.
	private ManagementBaseObject _embeddedObject;

	// Underlying late-bound object.
	private ManagementBaseObject privateLateBoundObject;
	
	// Flag to indicate if the instance is an embedded object.
	private bool _isEmbedded;
	
	// Initializes a new instance of the <see cref="BcdStore"/> class that represents an existing 
	// WMI object through a ManagementObject instance.
	public BcdStore(ManagementObject theObject)
	{
		InitializeObject();
		if (CheckIfProperClass(theObject) == true)
		{
			_privateSystemProperties = theObject;
			privateSystemProperties = new ObjectProperties(_privateSystemProperties);
			privateLateBoundObject = _privateSystemProperties;
			return;
		}

		throw new ArgumentException(StringTable.DecodeString(234150351));
	}

	// Initializes a new instance of the <see cref="BcdStore"/> class that represents an existing 
	// WMI object through a ManagementBaseObject instance representing an embedded object.
	public BcdStore(ManagementBaseObject theObject)
	{
		InitializeObject();
		if (CheckIfProperClass(theObject) == true)
		{
			_embeddedObject = theObject;
			privateSystemProperties = new ObjectProperties(theObject);
			privateLateBoundObject = _embeddedObject;
			_isEmbedded = true;
			return;
		}
		throw new ArgumentException(StringTable.DecodeString(234150351));
	}
	
	// Binds the store at filePath ("" for the system store) in the given scope.
	public BcdStore(ManagementScope scope, string filePath)
	{
		GetObjectFromManagementPath(scope, new ManagementPath(GetManagementPath(filePath)), null);
	}

	// Binds the store at the given object path in the given scope.
	public BcdStore(ManagementScope scope, ManagementPath path)
	{
		GetObjectFromManagementPath(scope, path, null);
	}
	
	#region Property Definitions
	// Property containing the name of the class.
	private static string _ClassName = StringTable.DecodeString(234151362);

	// Property containing the Namespace where the class resides
	private static string _ManagementPath = StringTable.DecodeString(234151027);

	// Private property to hold the ManagementScope of the object.
	private static ManagementScope statMgmtScope = null;

	// Returns the namespace of the class.
	public string GetNamespace()
	{
		string tmpStr;
		tmpStr = StringTable.DecodeString(234151027);
		return tmpStr;
	}

	// Returns the WMI Class for this object.
	public string GetClassName()
	{
		string tmpStr;
		tmpStr = _ClassName;
		if ((this.privateLateBoundObject != null))
		{
			if ((this.privateLateBoundObject.ClassPath != null))
			{
				tmpStr = ((string)(this.privateLateBoundObject[StringTable.DecodeString(234149942)]));
				if (((tmpStr == null) 
							|| (tmpStr == string.Empty)))
				{
					tmpStr = _ClassName;
				}
			}
		}
		return tmpStr;
	}

	// Returns the system properties wrapper.
	public BcdStore.ObjectProperties GetSystemProperties()
	{
		return privateSystemProperties;
	}
	
	// Returns the underlying lateBound object
	public System.Management.ManagementBaseObject GetBaseObject()
	{
		return privateLateBoundObject;
	}
	
	// Returns the ManagementScope of the object.
	public ManagementScope GetScope()
	{
		if ((_isEmbedded == false))
		{
			return _privateSystemProperties.Scope;
		}
		else
		{
			return null;
		}
	}

	// Sets the ManagementScope of the object.
	public void SetScope(ManagementScope value)
	{
		if ((_isEmbedded == false))
		{
			_privateSystemProperties.Scope = value;
		}
	}
	
	// Returns whether the object is committed.
	public bool GetEnabled()
	{
		return _isCommitted;
	}

	// Sets whether the object is committed.
	public void SetEnabled(bool value)
	{
		_isCommitted = value;
	}
	
	// Returns the ManagementPath of the object.
	public ManagementPath GetPath()
	{
		if ((_isEmbedded == false))
		{
			return _privateSystemProperties.Path;
		}
		else
		{
			return null;
		}
	}

	// Sets the ManagementPath of the object.
	public void SetPath(ManagementPath value)
	{
		if ((_isEmbedded == false))
		{
			if ((CheckIfProperClass(null, value, null) != true))
			{
				throw new ArgumentException(StringTable.DecodeString(234150351));
			}
			_privateSystemProperties.Path = value;
		}
	}
	
	// Returns the static WMI scope.
	public static ManagementScope GetDefaultScope()
	{
		return statMgmtScope;
	}

	// Sets the static WMI scope.
	public static void SetDefaultScope(ManagementScope value)
	{
		statMgmtScope = value;
	}

	// Returns a system property of the underlying object.
	public string GetSystemProperty()
	{
		return ((string)(privateLateBoundObject[StringTable.DecodeString(234151298)]));
	}
	#endregion
	
	#region Private, Protected, Internal methods.
	// Checks that the object at the given path is of this class.
	private bool CheckIfProperClass(ManagementScope mgmtScope, ManagementPath path, ObjectGetOptions OptionsParam)
	{
		if (((path != null) 
					&& (string.Compare(path.ClassName, this.GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0)))
		{
			return true;
		}
		else
		{
			return CheckIfProperClass(new ManagementObject(mgmtScope, path, OptionsParam));
		}
	}
	
	// Checks that the given object is of this class or derives from it.
	private bool CheckIfProperClass(ManagementBaseObject theObj)
	{
		if (((theObj != null) 
					&& (string.Compare(((string)(theObj[StringTable.DecodeString(234149942)])), this.GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) != 0)) 
					|| (theObj == null))
		{
			System.Array parentClasses = ((System.Array)(theObj[StringTable.DecodeString(234150286)]));
			if ((parentClasses != null))
			{
				int count = 0;
				for (count = 0; (count < parentClasses.Length); count = (count + 1))
				{
					if ((string.Compare(((string)(parentClasses.GetValue(count))), this.GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0))
					{
						return true;
					}
				}
			}
			return false;
		}
		return true;
	}
						
	// Commits the object. Only applies to non-embedded objects.
	[System.ComponentModel.Browsable(true)]
	public void Save()
	{
		if ((_isEmbedded == false))
		{
			_privateSystemProperties.Put();
		}
	}
	
	// Overload of Save() which takes in options for the commit.
	[System.ComponentModel.Browsable(true)]
	public void Save(PutOptions options)
	{
		if ((_isEmbedded == false))
		{
			_privateSystemProperties.Put(options);
		}
	}
	
	// Function to initialize the state of this instance.
	private void InitializeObject()
	{
		_isCommitted = true;
		_isEmbedded = false;
	}
	
	// Builds a path string for the given server.
	private static string GetManagementPath(string server)
	{
		string path = StringTable.DecodeString(234151313);
		path += string.Concat(StringTable.DecodeString(234151337), string.Concat(StringTable.DecodeString(234151354), server + StringTable.DecodeString(234151354)));
		return path;
	}
	
	// Function to perform the binding between this object and its corresponding WMI object.
	private void GetObjectFromManagementPath(ManagementScope mgmtScope, ManagementPath path, ObjectGetOptions OptionsParam)
	{
		InitializeObject();
		if ((path != null) 
					&& (CheckIfProperClass(mgmtScope, path, OptionsParam) != true))
		{
			throw new ArgumentException(StringTable.DecodeString(234150351));
		}
		_privateSystemProperties = new ManagementObject(mgmtScope, path, OptionsParam);
		privateSystemProperties = new ObjectProperties(_privateSystemProperties);
		privateLateBoundObject = _privateSystemProperties;
	}
	#endregion
	
	#region Static Methods
	// Function to return all instances of WMI object represented by this class.
	public static WmiObjectCollection GetAllInstances()
	{
		return QueryInstances(null, null, null);
	}
	
	// Function to return all instances of WMI object represented by this class.
	public static WmiObjectCollection GetInstancesWhere(string condition)
	{
		return QueryInstances(null, condition, null);
	}
	
	// Function to return all instances of WMI object represented by this class.
	public static WmiObjectCollection GetInstancesSelecting(string[] selectedProperties)
	{
		return QueryInstances(null, null, selectedProperties);
	}
	
	// Function to return all instances of WMI object represented by this class.
	public static WmiObjectCollection GetInstancesWhereSelecting(string condition, string[] selectedProperties)
	{
		return QueryInstances(null, condition, selectedProperties);
	}
	
	// Function to return all instances of WMI object represented by this class.
	public static WmiObjectCollection EnumerateInstances(ManagementScope mgmtScope, System.Management.EnumerationOptions enumOptions)
	{
		if ((mgmtScope == null))
		{
			if ((statMgmtScope == null))
			{
				mgmtScope = new ManagementScope();
				mgmtScope.Path.NamespacePath = StringTable.DecodeString(234151027);
			}
			else
			{
				mgmtScope = statMgmtScope;
			}
		}
		ManagementPath pathObj = new ManagementPath();
		pathObj.ClassName = StringTable.DecodeString(234151362);
		pathObj.NamespacePath = StringTable.DecodeString(234151027);
		ManagementClass clsObject = new ManagementClass(mgmtScope, pathObj, null);
		if ((enumOptions == null))
		{
			enumOptions = new System.Management.EnumerationOptions();
			enumOptions.EnsureLocatable = true;
		}
		return new WmiObjectCollection(clsObject.GetInstances(enumOptions));
	}
	
	// Function to return all instances of WMI object represented by this class.
	public static WmiObjectCollection QueryInstancesWhere(ManagementScope mgmtScope, string condition)
	{
		return QueryInstances(mgmtScope, condition, null);
	}
	
	// Function to return all instances of WMI object represented by this class.
	public static WmiObjectCollection QueryInstancesSelecting(ManagementScope mgmtScope, string[] selectedProperties)
	{
		return QueryInstances(mgmtScope, null, selectedProperties);
	}
	
	// Function to return all instances of WMI object represented by this class.
	public static WmiObjectCollection QueryInstances(ManagementScope mgmtScope, string condition, string[] selectedProperties)
	{
		if ((mgmtScope == null))
		{
			if ((statMgmtScope == null))
			{
				mgmtScope = new ManagementScope();
				mgmtScope.Path.NamespacePath = StringTable.DecodeString(234151027);
			}
			else
			{
				mgmtScope = statMgmtScope;
			}
		}

		ManagementObjectSearcher ObjectSearcher = new ManagementObjectSearcher(mgmtScope, new SelectQuery(StringTable.DecodeString(234151362), condition, selectedProperties));

		System.Management.EnumerationOptions enumOptions = new System.Management.EnumerationOptions();
		enumOptions.EnsureLocatable = true;
		ObjectSearcher.Options = enumOptions;

		return new WmiObjectCollection(ObjectSearcher.Get());
	}
	
	// Function to create an Instance of the given class.
	[System.ComponentModel.Browsable(true)]
	public static BcdStore CreateInstance4()
	{
		ManagementScope mgmtScope = null;
		if ((statMgmtScope == null))
		{
			mgmtScope = new ManagementScope();
			mgmtScope.Path.NamespacePath = _ManagementPath;
		}
		else
		{
			mgmtScope = statMgmtScope;
		}
		ManagementPath mgmtPath = new ManagementPath(_ClassName);
		ManagementClass tmpMgmtClass = new ManagementClass(mgmtScope, mgmtPath, null);
		return new BcdStore(tmpMgmtClass.CreateInstance());
	}

	// Deletes the WMI instance.
	[System.ComponentModel.Browsable(true)]
	public void Delete()
	{
		this._privateSystemProperties.Delete();
	}

	public bool InvokeWithOutputObject(uint type, string name, string value, out System.Management.ManagementBaseObject outObject)
	{
		if ((_isEmbedded == false))
		{
			ManagementBaseObject inParams = null;
			inParams = _privateSystemProperties.GetMethodParameters(StringTable.DecodeString(234151377));
			inParams[StringTable.DecodeString(234151394)] = type;
			inParams[StringTable.DecodeString(234151406)] = name;
			inParams[StringTable.DecodeString(234151421)] = value;
			
			ManagementBaseObject outParams = _privateSystemProperties.InvokeMethod(StringTable.DecodeString(234151377), inParams, null);
			outObject = ((ManagementBaseObject)(outParams.Properties[StringTable.DecodeString(234151187)].Value));
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			outObject = null;
			return Convert.ToBoolean(0);
		}
	}
	
	public bool InvokeStatusMethod(uint type, string value, uint version)
	{
		if ((_isEmbedded == false))
		{
			ManagementBaseObject inParams = null;
			inParams = _privateSystemProperties.GetMethodParameters(StringTable.DecodeString(234151218));
			inParams[StringTable.DecodeString(234151394)] = type;
			inParams[StringTable.DecodeString(234151421)] = value;
			inParams[StringTable.DecodeString(234150187)] = version;
			
			ManagementBaseObject outParams = _privateSystemProperties.InvokeMethod(StringTable.DecodeString(234151218), inParams, null);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			return Convert.ToBoolean(0);
		}
	}

	public bool InvokeWithObjectOutput(string id, uint version, out System.Management.ManagementBaseObject outObject)
	{
		if ((_isEmbedded == false))
		{
			ManagementBaseObject inParams = null;
			inParams = _privateSystemProperties.GetMethodParameters(StringTable.DecodeString(234151236));
			inParams[StringTable.DecodeString(234150399)] = id;
			inParams[StringTable.DecodeString(234150187)] = version;
			
			ManagementBaseObject outParams = _privateSystemProperties.InvokeMethod(StringTable.DecodeString(234151236), inParams, null);
			outObject = ((ManagementBaseObject)(outParams.Properties[StringTable.DecodeString(234151187)].Value));
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			outObject = null;
			return Convert.ToBoolean(0);
		}
	}

	public static bool InvokeStaticWithOutput(string filePath, out System.Management.ManagementBaseObject outObject)
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			inParams = classObj.GetMethodParameters(StringTable.DecodeString(234151255));
			inParams[StringTable.DecodeString(234151273)] = filePath;
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151255), inParams, null);
			outObject = ((ManagementBaseObject)(outParams.Properties[StringTable.DecodeString(234151284)].Value));
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			outObject = null;
			return Convert.ToBoolean(0);
		}
	}

	public bool InvokeSimpleMethod(string id)
	{
		if ((_isEmbedded == false))
		{
			ManagementBaseObject inParams = null;
			inParams = _privateSystemProperties.GetMethodParameters(StringTable.DecodeString(234151552));
			inParams[StringTable.DecodeString(234150399)] = id;
			ManagementBaseObject outParams = _privateSystemProperties.InvokeMethod(StringTable.DecodeString(234151552), inParams, null);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			return Convert.ToBoolean(0);
		}
	}

	public static bool InvokeStaticNoArgs()
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151571), inParams, null);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			return Convert.ToBoolean(0);
		}
	}

	public bool InvokeWithArrayOutput(uint version, out System.Management.ManagementBaseObject[] outObjects)
	{
		if ((_isEmbedded == false))
		{
			ManagementBaseObject inParams = null;
			inParams = _privateSystemProperties.GetMethodParameters(StringTable.DecodeString(234151595));
			inParams[StringTable.DecodeString(234150187)] = version;
			ManagementBaseObject outParams = _privateSystemProperties.InvokeMethod(StringTable.DecodeString(234151595), inParams, null);
			outObjects = ((ManagementBaseObject[])(outParams.Properties[StringTable.DecodeString(234151618)].Value));
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			outObjects = null;
			return Convert.ToBoolean(0);
		}
	}

	public static bool InvokeStaticWithString(string filePath)
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			inParams = classObj.GetMethodParameters(StringTable.DecodeString(234151632));
			inParams[StringTable.DecodeString(234151273)] = filePath;
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151632), inParams, null);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			return Convert.ToBoolean(0);
		}
	}

	public static bool InvokeStaticWithStringOutput(out string value)
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151650), inParams, null);
			value = System.Convert.ToString(outParams.Properties[StringTable.DecodeString(234151670)].Value);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			value = null;
			return Convert.ToBoolean(0);
		}
	}

	public static bool InvokeStaticWithOutputString(out string value)
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151425), inParams, null);
			value = System.Convert.ToString(outParams.Properties[StringTable.DecodeString(234151450)].Value);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			value = null;
			return Convert.ToBoolean(0);
		}
	}
	
	public static bool InvokeStaticWithStringArg(string filePath)
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			inParams = classObj.GetMethodParameters(StringTable.DecodeString(234151466));
			inParams[StringTable.DecodeString(234151273)] = filePath;
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151466), inParams, null);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			return Convert.ToBoolean(0);
		}
	}
	
	public static bool InvokeStaticWithStringAndUint(string filePath, uint type)
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			inParams = classObj.GetMethodParameters(StringTable.DecodeString(234151484));
			inParams[StringTable.DecodeString(234151273)] = filePath;
			inParams[StringTable.DecodeString(234151394)] = type;
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151484), inParams, null);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			return Convert.ToBoolean(0);
		}
	}
	
	public bool InvokeWithStringAndObjectOutput(string id, out System.Management.ManagementBaseObject outObject)
	{
		if ((_isEmbedded == false))
		{
			ManagementBaseObject inParams = null;
			inParams = _privateSystemProperties.GetMethodParameters(StringTable.DecodeString(234151511));
			inParams[StringTable.DecodeString(234150399)] = id;
			ManagementBaseObject outParams = _privateSystemProperties.InvokeMethod(StringTable.DecodeString(234151511), inParams, null);
			outObject = ((ManagementBaseObject)(outParams.Properties[StringTable.DecodeString(234151187)].Value));
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			outObject = null;
			return Convert.ToBoolean(0);
		}
	}

	public static bool InvokeStaticWithObjectOutput(string filePath, out System.Management.ManagementBaseObject outObject)
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			inParams = classObj.GetMethodParameters(StringTable.DecodeString(234151528));
			inParams[StringTable.DecodeString(234151273)] = filePath;
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151528), inParams, null);
			outObject = ((ManagementBaseObject)(outParams.Properties[StringTable.DecodeString(234151284)].Value));
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			outObject = null;
			return Convert.ToBoolean(0);
		}
	}

	public static bool InvokeStaticWithStringArgTwo(string value)
	{
		if ((true == true))
		{
			ManagementBaseObject inParams = null;
			ManagementPath mgmtPath = new ManagementPath(_ClassName);
			ManagementClass classObj = new ManagementClass(statMgmtScope, mgmtPath, null);
			inParams = classObj.GetMethodParameters(StringTable.DecodeString(234151544));
			inParams[StringTable.DecodeString(234151450)] = value;
			ManagementBaseObject outParams = classObj.InvokeMethod(StringTable.DecodeString(234151544), inParams, null);
			return Convert.ToBoolean(outParams.Properties[StringTable.DecodeString(234151200)].Value);
		}
		else
		{
			return Convert.ToBoolean(0);
		}
	}
	#endregion
	
	// Exposes the system properties of a WMI object.
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public sealed class ObjectProperties
	{
		private ManagementBaseObject embeddedObj;
		public ObjectProperties(ManagementBaseObject obj)
		{
			embeddedObj = obj;
		}
		
		public int GetOrdinal()
		{
			return ((int)(embeddedObj[StringTable.DecodeString(234149928)]));
		}
		
		public string GetClassName()
		{
			return ((string)(embeddedObj[StringTable.DecodeString(234149942)]));
		}
		
		public string GetServerName()
		{
			return ((string)(embeddedObj[StringTable.DecodeString(234149956)]));
		}
		
		public string GetNamespaceName()
		{
			return ((string)(embeddedObj[StringTable.DecodeString(234149975)]));
		}
		
		public string GetPathName()
		{
			return ((string)(embeddedObj[StringTable.DecodeString(234149991)]));
		}
		
		public int GetSize()
		{
			return ((int)(embeddedObj[StringTable.DecodeString(234150007)]));
		}
		
		public string[] GetDerivation()
		{
			return ((string[])(embeddedObj[StringTable.DecodeString(234150286)]));
		}
		
		public string GetDescription()
		{
			return ((string)(embeddedObj[StringTable.DecodeString(234150305)]));
		}
		
		public string GetCaption()
		{
			return ((string)(embeddedObj[StringTable.DecodeString(234150320)]));
		}
		
		public string GetVersion()
		{
			return ((string)(embeddedObj[StringTable.DecodeString(234150338)]));
		}
	}
	
	// TypeConverter to handle null values for ValueType properties
	public sealed class TypeConverterWrapper : TypeConverter
	{
		private TypeConverter baseConverter;
		private System.Type baseType;

		public TypeConverterWrapper(System.Type inBaseType)
		{
			baseConverter = TypeDescriptor.GetConverter(inBaseType);
			baseType = inBaseType;
		}

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type srcType)
		{
			return baseConverter.CanConvertFrom(context, srcType);
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			return baseConverter.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			return baseConverter.ConvertFrom(context, culture, value);
		}

		public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary dictionary)
		{
			return baseConverter.CreateInstance(context, dictionary);
		}

		public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetCreateInstanceSupported(context);
		}

		public override PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributeVar)
		{
			return baseConverter.GetProperties(context, value, attributeVar);
		}

		public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetPropertiesSupported(context);
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValues(context);
		}

		public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValuesExclusive(context);
		}

		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return baseConverter.GetStandardValuesSupported(context);
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			if ((baseType.BaseType == typeof(System.Enum)))
			{
				if (((value != null) 
							&& (value.GetType() == destinationType)))
				{
					return value;
				}
				else
				{
					if ((((value == null) 
								&& (context != null)) 
								&& (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))
					{
						return StringTable.DecodeString(234149906);
					}
					else
					{
						return baseConverter.ConvertTo(context, culture, value, destinationType);
					}
				}
			}
			if (((baseType == typeof(bool)) 
						&& (baseType.BaseType == typeof(System.ValueType))))
			{
				if (((value == null) 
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
			if (((context != null) 
						&& (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))
			{
				return string.Empty;
			}
			return baseConverter.ConvertTo(context, culture, value, destinationType);
		}
	}
	
	// Enumerator implementation for enumerating instances of the class.
	public sealed class WmiObjectCollection : object, ICollection, IEnumerable
	{
		private ManagementObjectCollection privColObj;
		
		public WmiObjectCollection(ManagementObjectCollection objCollection)
		{
			privColObj = objCollection;
		}
		
		public int Count
		{
			get
			{
				return privColObj.Count;
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return privColObj.IsSynchronized;
			}
		}

		public object SyncRoot
		{
			get
			{
				return this;
			}
		}

		public void CopyTo(System.Array array, int index)
		{
			privColObj.CopyTo(array, index);
			int nCtr = 0;
			for (; (nCtr < array.Length); nCtr = (nCtr + 1))
			{
				array.SetValue(new BcdStore(((ManagementObject)(array.GetValue(nCtr)))), nCtr);
			}
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new WmiObjectEnumerator(privColObj.GetEnumerator());
		}

		public sealed class WmiObjectEnumerator : object, IEnumerator
		{
			private ManagementObjectCollection.ManagementObjectEnumerator privObjEnum;
			
			public WmiObjectEnumerator(ManagementObjectCollection.ManagementObjectEnumerator objEnum)
			{
				privObjEnum = objEnum;
			}
			
			public object Current
			{
				get
				{
					return new BcdStore(((ManagementObject)(privObjEnum.Current)));
				}
			}

			public bool MoveNext()
			{
				return privObjEnum.MoveNext();
			}

			public void Reset()
			{
				privObjEnum.Reset();
			}
		}
	}
}
