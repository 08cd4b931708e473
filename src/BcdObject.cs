using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Management;

/// <summary>
/// Wraps one management-instrumentation object. The object is either a bound ManagementObject,
/// which can be saved, deleted and have methods invoked, or an embedded ManagementBaseObject, for
/// which those operations do nothing or return false.
/// </summary>
public sealed class BcdObject: System.ComponentModel.Component	{
	private WmiProperties privProperties;
	private System.Management.ManagementObject PrivateManagementObject;
	private bool AutoCommitProp;
	private ManagementBaseObject embeddedObj;
	private ManagementBaseObject PrivateLateBoundObject;
	private bool isEmbedded;

	/// <summary>
	/// Throws ArgumentException when the object is neither of this class nor derived from it, so
	/// every constructed wrapper refers to a matching class.
	/// </summary>
	public BcdObject(System.Management.ManagementObject theObject)	{
		Initialize();
		if(CheckIfProperClass(theObject) == true){
			PrivateManagementObject = theObject;
			privProperties = new WmiProperties(PrivateManagementObject);
			PrivateLateBoundObject = PrivateManagementObject;
		}
		else {
			throw new System.ArgumentException(StringTable.DecodeString(234150351));
		}
		
	}
	
	/// <summary>
	/// Embedded form: there is no path or scope, and isEmbedded makes Save, method calls, GetScope
	/// and GetPath return early with null or false.
	/// </summary>
	public BcdObject(System.Management.ManagementBaseObject theObject)	{
		Initialize();
		if(CheckIfProperClass(theObject) == true){
			embeddedObj = theObject;
			privProperties = new WmiProperties(theObject);
			PrivateLateBoundObject = embeddedObj;
			isEmbedded = true;
		}
		else {
			throw new System.ArgumentException(StringTable.DecodeString(234150351));
		}
		
	}

	/// <summary>
	/// Binds the store object with the given id in the store at storeFilePath ("" for the system
	/// store).
	/// </summary>
	public BcdObject(string id, string storeFilePath)	{
		InitializeObject(null, new System.Management.ManagementPath(ConstructPath(id, storeFilePath)), null);
	}

	/// <summary>
	/// The namespace and class name are decoded once, when the type is first used. Each path built
	/// below must use the same namespace and class name, or CheckIfProperClass would reject the
	/// instances it produces.
	/// </summary>
	private static string CreatedWmiNamespace = StringTable.DecodeString(234151027);
	private static string CreatedClassName = StringTable.DecodeString(234156196);
	private static ManagementScope statMgmtScope = null;

	public string GetNamespacePath()	{
		return StringTable.DecodeString(234151027);
	}

	/// <summary>
	/// Reads the class-name property from the live object when there is one, and falls back to the
	/// static name when the object is null, has no class path, or the property is null or empty.
	/// </summary>
	public string GetClassName()	{
		string strRet = CreatedClassName;
		if(PrivateLateBoundObject != null) {
			if(PrivateLateBoundObject.ClassPath != null) {
				strRet = (string)(PrivateLateBoundObject[StringTable.DecodeString(234149942)]);
				if((strRet == null) || (strRet == string.Empty)) {
					strRet = CreatedClassName;
				}
			}
		}
		return strRet;
	}

	public WmiProperties GetSystemProperties()	{
		return privProperties;
	}

	public ManagementBaseObject GetCurrentObject()	{
		return PrivateLateBoundObject;
	}

	/// <summary>
	/// Embedded objects have no scope of their own, so the result is null and SetScope does nothing
	/// for them.
	/// </summary>
	public ManagementScope GetScope()	{
		if(isEmbedded == false) { 
			return PrivateManagementObject.Scope; 
		} else { 
			return null;
		}
	}

	public void SetScope(ManagementScope value)	{
		if(isEmbedded == false) { 
			PrivateManagementObject.Scope = value;
		}
	}

	public bool GetAutoCommit()	{
		return AutoCommitProp;
	}

	public void SetAutoCommit(bool value)	{
		AutoCommitProp = value;
	}

	public System.Management.ManagementPath GetPath()	{
		if(isEmbedded == false) { 
			return PrivateManagementObject.Path; 
		} 
		else { 
			return null;
		}
	}

	/// <summary>
	/// The new path is checked before assignment, so a path of another class throws and leaves the
	/// current path unchanged. For embedded objects the value is ignored.
	/// </summary>
	public void SetPath(System.Management.ManagementPath value)	{
		if(isEmbedded == false) { 
			if((CheckIfProperClass(null, value, null) != true))
			{
				throw new System.ArgumentException(StringTable.DecodeString(234150351));
			}
			PrivateManagementObject.Path = value;
		}
	}

	/// <summary>
	/// The default scope is shared by every query and creation call that passes no scope. A null
	/// value means each call builds a fresh scope on the namespace.
	/// </summary>
	public static ManagementScope GetDefaultScope()	{
		return statMgmtScope;
	}

	public static void SetDefaultScope(ManagementScope value)	{
		statMgmtScope = value;
	}

	public string GetName()	{
		return (string)(PrivateLateBoundObject[StringTable.DecodeString(234150399)]);
	}

	public string GetCaption()	{
		return (string)(PrivateLateBoundObject[StringTable.DecodeString(234150167)]);
	}

	/// <summary>
	/// True when the object type has no value. GetObjectType then returns 0, so
	/// callers cannot tell "unset" from "zero" without this check.
	/// </summary>
	public bool IsObjectTypeNull()	{
		if((PrivateLateBoundObject[StringTable.DecodeString(234150187)] == null)) {
			return true;
		}
		else {
			return false;
		}
	}

	public uint GetObjectType()	{
		if((PrivateLateBoundObject[StringTable.DecodeString(234150187)] == null)) {
			return System.Convert.ToUInt32(0);
		}
		else{
			return (uint)(PrivateLateBoundObject[StringTable.DecodeString(234150187)]);
		}
	}

	/// <summary>
	/// A matching class name in the path is accepted without a round trip. Otherwise a
	/// ManagementObject is built from the path, so its class and ancestors can be inspected.
	/// </summary>
	private bool CheckIfProperClass(ManagementScope mgmtScope, System.Management.ManagementPath path, ObjectGetOptions optionsParam)	{
		if((path != null) && (string.Compare(path.ClassName, GetClassName(), true, CultureInfo.InvariantCulture) == 0)) {
			return true;
		}
		else {
			return CheckIfProperClass(new System.Management.ManagementObject(mgmtScope, path, optionsParam));
		}
	}
	
	/// <summary>
	/// Accepts an exact class match or a match with any entry in the ancestor array, compared
	/// without case in the invariant culture. For example, an object whose own class differs but
	/// whose ancestors include this class still passes. When theObj is null, the ancestor lookup
	/// dereferences it.
	/// </summary>
	private bool CheckIfProperClass(ManagementBaseObject theObj)	{
		if((theObj != null) && (string.Compare((string)theObj[StringTable.DecodeString(234149942)], GetClassName(), true, CultureInfo.InvariantCulture) == 0))
			return true;
		System.Array parentClasses = (System.Array)theObj[StringTable.DecodeString(234150286)];
		if(parentClasses != null)	{
			int count = 0;
			for(count = 0; count < parentClasses.Length; count++) {
				if((string.Compare((string)parentClasses.GetValue(count), GetClassName(), true, CultureInfo.InvariantCulture) == 0))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Used by designer serialization through naming convention. A null property is not persisted.
	/// </summary>
	private bool ShouldSerializeObjectType()	{
		if(IsObjectTypeNull() == false)
		{
			return true; 
		} 
		else  { 
			return false;
		}
	}
	
	/// <summary>
	/// Writes pending property changes back to the provider. Embedded objects have no path to write
	/// to, so nothing happens.
	/// </summary>
	[Browsable(true)]
	public void Save()
	{
		if((isEmbedded == false))
			PrivateManagementObject.Put();
	}

	[Browsable(true)]
	public void Save(System.Management.PutOptions putOptions)
	{
		if((isEmbedded == false))
			PrivateManagementObject.Put(putOptions);
	}	

	private void Initialize()	{
		AutoCommitProp = true;
		isEmbedded = false;
	}
	
	/// <summary>
	/// Builds an object path from two key values. Each key is wrapped in its own quote delimiter
	/// before it is appended.
	/// </summary>
	private static string ConstructPath(string firstKey, string secondKey)
	{
		string strPath = StringTable.DecodeString(234159978);
		strPath += string.Concat(StringTable.DecodeString(234156163), string.Concat(StringTable.DecodeString(234151354), firstKey + StringTable.DecodeString(234151354)));
		strPath += string.Concat(StringTable.DecodeString(234156174), string.Concat(StringTable.DecodeString(234149345), secondKey + StringTable.DecodeString(234149345)));
		return strPath;
	}
	
	/// <summary>
	/// The path is validated before the object is bound, so a wrong class throws before any state
	/// is replaced. A null path yields an unbound object.
	/// </summary>
	private void InitializeObject(ManagementScope mgmtScope, System.Management.ManagementPath path, ObjectGetOptions getOptions)	{
		Initialize();
		if((path != null)) {
			if(CheckIfProperClass(mgmtScope, path, getOptions) != true) {
				throw new System.ArgumentException(StringTable.DecodeString(234150351));
			}
		}
		PrivateManagementObject = new System.Management.ManagementObject(mgmtScope, path, getOptions);
		privProperties = new WmiProperties(PrivateManagementObject);
		PrivateLateBoundObject = PrivateManagementObject;
	}
	
	public static WmiInstanceCollection GetAllInstances()
	{
		return QueryInstances(null, null, null);
	}
	
	public static WmiInstanceCollection GetInstances(string condition)
	{
		return QueryInstances(null, condition, null);
	}
	
	public static WmiInstanceCollection GetInstances(string [] selectedProperties)
	{
		return QueryInstances(null, null, selectedProperties);
	}
	
	public static WmiInstanceCollection GetInstances(string condition, string [] selectedProperties)
	{
		return QueryInstances(null, condition, selectedProperties);
	}

	/// <summary>
	/// Scope precedence: the argument, then the shared default, then a new scope on the class
	/// namespace. When no options are given, EnsureLocatable is set so that returned instances
	/// carry a usable path for later method calls.
	/// </summary>
	public static WmiInstanceCollection GetInstances(ManagementScope mgmtScope, EnumerationOptions enumOptions)
	{
		if ((mgmtScope == null)) {
			if ((statMgmtScope == null)) {
				mgmtScope = new ManagementScope();
				mgmtScope.Path.NamespacePath = StringTable.DecodeString(234151027);
			}
			else {
				mgmtScope = statMgmtScope;
			}
		}
		System.Management.ManagementPath mgmtPath = new System.Management.ManagementPath();
		mgmtPath.ClassName = StringTable.DecodeString(234156196);
		mgmtPath.NamespacePath = StringTable.DecodeString(234151027);
		ManagementClass mgmtObj = new ManagementClass(mgmtScope, mgmtPath, null);
		if ((enumOptions == null)) {
			enumOptions = new EnumerationOptions();
			enumOptions.EnsureLocatable = true;
		}
		return new WmiInstanceCollection(mgmtObj.GetInstances(enumOptions));
	}

	public static WmiInstanceCollection QueryInstances(ManagementScope mgmtScope, string condition)
	{
		return QueryInstances(mgmtScope, condition, null);
	}
	
	public static WmiInstanceCollection QueryInstances(ManagementScope mgmtScope, string [] selectedProperties)
	{
		return QueryInstances(mgmtScope, null, selectedProperties);
	}

	/// <summary>
	/// A null condition or a null property list selects all instances or all properties. The same
	/// scope fallback applies as in GetInstances.
	/// </summary>
	public static WmiInstanceCollection QueryInstances(ManagementScope mgmtScope, string condition, string [] selectedProperties)
	{
		if ((mgmtScope == null)) {
			if ((statMgmtScope == null)) {
				mgmtScope = new ManagementScope();
				mgmtScope.Path.NamespacePath = StringTable.DecodeString(234151027);
			}
			else {
				mgmtScope = statMgmtScope;
			}
		}
		ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(mgmtScope, new SelectQuery(StringTable.DecodeString(234156196), condition, selectedProperties));
		EnumerationOptions enumOptions = new EnumerationOptions();
		enumOptions.EnsureLocatable = true;
		objectSearcher.Options = enumOptions;
		return new WmiInstanceCollection(objectSearcher.Get());
	}

	// Creates a WMI object. The new object is initialized with default values, if any, specified in the WMI class.
	[Browsable(true)]
	public static BcdObject CreateInstance()
	{
		ManagementScope newScope = null;
		if ((statMgmtScope == null))
{
			newScope = new ManagementScope();
			newScope.Path.NamespacePath = CreatedWmiNamespace;
}
else {
			newScope = statMgmtScope;
}
		System.Management.ManagementPath newPath = new System.Management.ManagementPath(CreatedClassName);
		ManagementClass newClass = new ManagementClass(newScope, newPath, null);
		return new BcdObject(newClass.CreateInstance());
	}

	// Deletes the WMI object
	[Browsable(true)]
	public void Delete()
	{
		PrivateManagementObject.Delete();
	}

	/// <summary>
	/// Every Invoke method returns the method's own boolean result, converted from its return
	/// value. Embedded instances skip the call and return false, so false does not always mean that
	/// the provider refused.
	/// </summary>
	public bool InvokeUIntMethod(uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156212));
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156212), inParams, null);
			// Convert.ToBoolean treats any nonzero return value as true and zero as false.
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	/// <summary>
	/// The method takes no input parameters, so null is passed instead of a parameter object.
	/// results is null whenever the call is skipped.
	/// </summary>
	public bool InvokeEnumerateMethod(out System.Management.ManagementBaseObject[] results)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156232), inParams, null);
			// The out array is read before the status is read. If OutParams lacks the property,
			// the indexer throws before any status is returned.
			results = (System.Management.ManagementBaseObject[])(OutParams.Properties[StringTable.DecodeString(234156256)].Value);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			results = null;
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeGetUintArray(out uint[] ids)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156271), inParams, null);
			// The uint[] cast requires the provider to return an unsigned 32-bit array. Another
			// element type throws InvalidCastException.
			ids = (uint[])(OutParams.Properties[StringTable.DecodeString(234156043)].Value);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			ids = null;
			return System.Convert.ToBoolean(0);
		}		
	}
	
	/// <summary>
	/// result is valid only when the returned status is true. Otherwise it may be null.
	/// </summary>
	public bool InvokeGetObject(uint index, out System.Management.ManagementBaseObject result)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156055));
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156055), inParams, null);
			result = (System.Management.ManagementBaseObject)(OutParams.Properties[StringTable.DecodeString(234156072)].Value);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			result = null;
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeGetObjectWithParams(uint entryId, uint index, out System.Management.ManagementBaseObject result)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156086));
			inParams[StringTable.DecodeString(234151394)] = entryId;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156086), inParams, null);
			result = (System.Management.ManagementBaseObject)(OutParams.Properties[StringTable.DecodeString(234156072)].Value);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			result = null;
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeSetFlag(bool enable, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156112));
			inParams[StringTable.DecodeString(234145414)] = enable;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156112), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeWithText(string text, uint elementId, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156136));
			inParams[StringTable.DecodeString(234149218)] = text;
			inParams[StringTable.DecodeString(234149242)] = elementId;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156136), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	/// <summary>
	/// Each parameter name must match the method's declared input parameters. An unknown name
	/// throws when it is assigned, before the method is invoked.
	/// </summary>
	public bool InvokeConfigure(string text, uint elementId, string optionName, uint mode, string path, string value, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156159));
			inParams[StringTable.DecodeString(234149218)] = text;
			inParams[StringTable.DecodeString(234149242)] = elementId;
			inParams[StringTable.DecodeString(234156442)] = optionName;
			inParams[StringTable.DecodeString(234156472)] = mode;
			inParams[StringTable.DecodeString(234156495)] = path;
			inParams[StringTable.DecodeString(234148669)] = value;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156159), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeSetLongValue(ulong value, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156512));
			inParams[StringTable.DecodeString(234156536)] = value;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156512), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeSetLongArray(ulong[] values, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156294));
			inParams[StringTable.DecodeString(234148524)] = values;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156294), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeSetName(string name, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156322));
			inParams[StringTable.DecodeString(234150399)] = name;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156322), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeSetNames(string[] names, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156345));
			inParams[StringTable.DecodeString(234156372)] = names;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156345), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeWithStrings(string text, uint elementId, string value, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156382));
			inParams[StringTable.DecodeString(234149218)] = text;
			inParams[StringTable.DecodeString(234149242)] = elementId;
			inParams[StringTable.DecodeString(234148669)] = value;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156382), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeAdjust(string text, uint elementId, uint entryId, string value, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156414));
			inParams[StringTable.DecodeString(234149218)] = text;
			inParams[StringTable.DecodeString(234149242)] = elementId;
			inParams[StringTable.DecodeString(234151394)] = entryId;
			inParams[StringTable.DecodeString(234148669)] = value;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156414), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeChangeOwner(string ownerName, string groupName, uint flags, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156711));
			inParams[StringTable.DecodeString(234149515)] = ownerName;
			inParams[StringTable.DecodeString(234149535)] = groupName;
			inParams[StringTable.DecodeString(234149561)] = flags;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156711), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	public bool InvokeSetDescription(string description, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156752));
			inParams[StringTable.DecodeString(234145614)] = description;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156752), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}
	
	/// <summary>
	/// Same structure as InvokeConfigure, but with a type argument in place of the text and element
	/// id.
	/// </summary>
	public bool InvokeWithMixedArgs(uint type, string optionName, uint mode, string path, string value, uint index)
	{
		if(!isEmbedded)	{
			ManagementBaseObject inParams = null;
			inParams = PrivateManagementObject.GetMethodParameters(StringTable.DecodeString(234156775));
			inParams[StringTable.DecodeString(234156545)] = type;
			inParams[StringTable.DecodeString(234156442)] = optionName;
			inParams[StringTable.DecodeString(234156472)] = mode;
			inParams[StringTable.DecodeString(234156495)] = path;
			inParams[StringTable.DecodeString(234148669)] = value;
			inParams[StringTable.DecodeString(234150187)] = index;
			
			// Execute the method and obtain the return values.
			ManagementBaseObject OutParams = PrivateManagementObject.InvokeMethod(StringTable.DecodeString(234156775), inParams, null);
			return System.Convert.ToBoolean((OutParams.Properties[StringTable.DecodeString(234151200)].Value));
		}
		else {
			return System.Convert.ToBoolean(0);
		}		
	}

	/// <summary>
	/// Read-only view of the wrapped object's properties. The casts throw when a property is null
	/// and the target is a value type, as in GetIntegerValue and GetCount.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class WmiProperties{
		private ManagementBaseObject privManagementBaseObject;

		public WmiProperties(ManagementBaseObject obj)	{
			privManagementBaseObject = obj;
		}

		public int GetIntegerValue()
		{
			return ((int)(privManagementBaseObject[StringTable.DecodeString(234149928)]));
		}
		
		public string GetClassName()
		{
			return ((string)(privManagementBaseObject[StringTable.DecodeString(234149942)]));
		}
		
		public string GetFirstText()
		{
			return ((string)(privManagementBaseObject[StringTable.DecodeString(234149956)]));
		}
		
		public string GetSecondText()
		{
			return ((string)(privManagementBaseObject[StringTable.DecodeString(234149975)]));
		}
		
		public string GetThirdText()
		{
			return ((string)(privManagementBaseObject[StringTable.DecodeString(234149991)]));
		}
		
		public int GetCount()
		{
			return ((int)(privManagementBaseObject[StringTable.DecodeString(234150007)]));
		}
		
		public string[] GetStringArray()
		{
			return (string[])(privManagementBaseObject[StringTable.DecodeString(234150286)]);
		}
		
		public string GetFourthText()
		{
			return ((string)(privManagementBaseObject[StringTable.DecodeString(234150305)]));
		}
		
		public string GetFifthText()
		{
			return ((string)(privManagementBaseObject[StringTable.DecodeString(234150320)]));
		}
		
		public string GetSixthText()
		{
			return ((string)(privManagementBaseObject[StringTable.DecodeString(234150338)]));
		}
	}

	// TypeConverter to handle null values for ValueType properties
	public sealed class WmiTypeConverter: TypeConverter {

		private TypeConverter converter;
		private Type sourceType;

		public WmiTypeConverter(Type inType) {
			converter = TypeDescriptor.GetConverter(inType);
			sourceType = inType;
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType) {
			return converter.CanConvertFrom (context, srcType);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) {
			return converter.CanConvertTo(context, destType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value) {
			return converter.ConvertFrom(context, info, value);
		}
		public override object CreateInstance(ITypeDescriptorContext context, IDictionary dictionary) {
			return converter.CreateInstance(context, dictionary);
		}
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) {
			return converter.GetCreateInstanceSupported(context);
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributeVar) {
			return converter.GetProperties(context, value, attributeVar);
		}
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
			return converter.GetPropertiesSupported(context);
		}
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			return converter.GetStandardValues(context);
		}
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
			return converter.GetStandardValuesExclusive(context);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return converter.GetStandardValuesSupported(context);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {		
			// For enum types, a value that already has the target type is returned unchanged. A
			// null value that is not serialized renders as a fixed decoded placeholder. The
			// value.GetType() call runs before the null test, so it dereferences value first.
			if (sourceType.BaseType == typeof(System.Enum)) {
				if (value.GetType() == destinationType)
					return value;
				if ((value == null) && (context != null) && !(context.PropertyDescriptor.ShouldSerializeValue(context.Instance)))
					return StringTable.DecodeString(234149906);
				return converter.ConvertTo(context, culture, value, destinationType);
			}

			// This is true only for bool. Other value types go to the general rule below, which
			// blanks any non-serialized value.
			bool bValueTypeType = (sourceType == typeof(bool)) &&
				(sourceType.BaseType == typeof(System.ValueType));
			if (bValueTypeType) {
				if ((value == null) && (context != null) && !(context.PropertyDescriptor.ShouldSerializeValue(context.Instance)))
					return string.Empty;
				return converter.ConvertTo(context, culture, value, destinationType);
			}

			return ((context != null) && !(context.PropertyDescriptor.ShouldSerializeValue(context.Instance)))? 
				string.Empty : converter.ConvertTo(context, culture, value, destinationType);						
		}
	}

	// Enumerator implementation for enumerating instances of the class.
	public sealed class WmiInstanceCollection : ICollection, IEnumerable
	{	
		/// <summary>
		/// Wraps a ManagementObjectCollection so that its consumers get BcdObject objects
		/// instead of raw ManagementObjects.
		/// </summary>
		private ManagementObjectCollection privColObj;
                
		public  WmiInstanceCollection(ManagementObjectCollection objCollection)			
		{
			privColObj = objCollection;
		}
		public int  Count		
		{
			get { return privColObj.Count;}
		}

		public bool  IsSynchronized	
		{
			get { return privColObj.IsSynchronized;}
		}

		/// <summary>
		/// Returns the wrapper, not the inner collection, so locks on it do not coordinate with
		/// code that locks the inner collection.
		/// </summary>
		public object  SyncRoot		
		{
			get { return this;}
		}

		/// <summary>
		/// Copies the raw objects first, then wraps every slot of the array in place. Slots outside
		/// the copied range are wrapped as well, and those throw unless they already hold
		/// ManagementObjects.
		/// </summary>
		public  void  CopyTo(Array array, int index)			
		{
			privColObj.CopyTo(array,index);
			int nCtr;
			for(nCtr = 0; nCtr < array.Length;nCtr++)
				array.SetValue(new BcdObject((System.Management.ManagementObject)array.GetValue(nCtr)), nCtr);
		}		
		public IEnumerator GetEnumerator()
		{
			return new WmiInstanceEnumerator(privColObj.GetEnumerator());			
		}

		// Individual object enumerator implementation.
		public sealed class WmiInstanceEnumerator : IEnumerator
		{
			private ManagementObjectCollection.ManagementObjectEnumerator privObjEnumerator;
			    
			public WmiInstanceEnumerator(ManagementObjectCollection.ManagementObjectEnumerator objEnum)
			{
				privObjEnumerator = objEnum;
			}

			/// <summary>
			/// A new wrapper is built on every read of Current, so two reads give distinct
			/// instances for the same object.
			/// </summary>
			public object Current
			{
				get { return new BcdObject((System.Management.ManagementObject)privObjEnumerator.Current);}
			}			

			public bool MoveNext()
			{
				return privObjEnumerator.MoveNext();
			}

			public void Reset()
			{
				privObjEnumerator.Reset();
			}
		}
		    	
	}
}
