using System;
using System.Management;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.ComponentModel.Design;
using System.Windows.Forms;


/// <summary>
/// Represents a CIM managed object.
/// </summary>
public sealed class BcdDeviceQualifiedPartitionData : Component
{
    
    private PropertyAccessor pd;
    
    private ManagementObject managementObject;
    
    private bool isPutCompleted;
    
    private ManagementBaseObject privateLateBoundObject;
    
    private ManagementBaseObject lateBoundObject;
    
    private bool isLateBound;
    /// <summary>
    /// Initializes a new instance of the BcdDeviceQualifiedPartitionData class.
    /// </summary>
    public BcdDeviceQualifiedPartitionData(ManagementObject theObject)
    {

        Initialize();
        if ((CheckIfProperClass(theObject) == true))
        {
            managementObject = theObject;
            pd = new PropertyAccessor(managementObject);
            lateBoundObject = managementObject;
        }
        else
        {
            throw new ArgumentException("Class name does not match.");
        }
    }

    /// <summary>
    /// Initializes a new instance of the BcdDeviceQualifiedPartitionData class.
    /// </summary>
    public BcdDeviceQualifiedPartitionData(ManagementBaseObject theObject)
    {
        Initialize();
        if ((CheckIfProperClass(theObject) == true))
        {
            privateLateBoundObject = theObject;
            pd = new PropertyAccessor(theObject);
            lateBoundObject = privateLateBoundObject;
            isLateBound = true;
        }
        else
        {
            throw new ArgumentException("Class name does not match.");
        }
    }

    private static string CreatedClassPath = "BcdDeviceQualifiedPartitionData";

    private static string CreatedWmiNamespace = "root\\WMI";

    private static ManagementScope statMgmtScope = null;

    /// <summary>
    /// Gets the namespace the class is qualified in.
    /// </summary>
    public string GetNamespace()
    {
        return "root\\WMI";
    }

    /// <summary>
    /// Gets the class name of the WMI object.
    /// </summary>
    public string GetClassName()
    {
        string retval = CreatedClassPath;
        if (((lateBoundObject != null) 
                    && (lateBoundObject.ClassPath != null)))
        {
            retval = ((string)(lateBoundObject["__CLASS"]));
            if (((retval == null) 
                        || (retval == string.Empty)))
            {
                retval = CreatedClassPath;
            }
        }
        return retval;
    }
    
    /// <summary>
    /// Gets the system properties of the object.
    /// </summary>
    public PropertyAccessor GetSystemProperties()
    {
        return pd;
    }

    /// <summary>
    /// Gets an object representing the underlying WMI object.
    /// </summary>
    public ManagementBaseObject GetWrappedObject()
    {
        return lateBoundObject;
    }
    
    /// <summary>
    /// Gets the ManagementScope the object is qualified in.
    /// </summary>
    public ManagementScope GetScope()
    {
        ManagementScope scope;
        if ((isLateBound == false))
        {
            scope = managementObject.Scope;
        }
        else
        {
            scope = null;
        }
        return scope;
    }

    /// <summary>
    /// Sets the ManagementScope the object is qualified in.
    /// </summary>
    public void SetScope(ManagementScope value)
    {
        if ((isLateBound == false))
        {
            managementObject.Scope = value;
        }
    }
    
    /// <summary>
    /// Gets whether changes are saved right away.
    /// </summary>
    public bool GetAutoCommit()
    {
        return isPutCompleted;
    }

    /// <summary>
    /// Sets whether changes are saved right away.
    /// </summary>
    public void SetAutoCommit(bool value)
    {
        isPutCompleted = value;
    }
    
    /// <summary>
    /// Gets the full path of the CIM object.
    /// </summary>
    public ManagementPath GetPath()
    {
        ManagementPath path;
        if ((isLateBound == false))
        {
            path = managementObject.Path;
        }
        else
        {
            path = null;
        }
        return path;
    }

    /// <summary>
    /// Sets the ManagementPath of the object, which completely describes
    /// the object, and identifies the server and namespace.
    /// </summary>
    public void SetPath(ManagementPath value)
    {
        if ((isLateBound == false))
        {
            bool checkPath = CheckIfProperClass(null, value,null);
            if ((checkPath == false))
            {
                throw new ArgumentException("Class name does not match.");
            }
            else
            {
                managementObject.Path = value;
            }
        }
    }
    
    /// <summary>
    /// Gets the default ManagementScope used for new objects and queries.
    /// </summary>
    public static ManagementScope GetDefaultScope()
    {
        return statMgmtScope;
    }

    /// <summary>
    /// Sets the default ManagementScope used for new objects and queries.
    /// </summary>
    public static void SetDefaultScope(ManagementScope value)
    {
        statMgmtScope = value;
    }

    public string GetName()
    {
        return ((string)(lateBoundObject["SupportedFirmwareTypes"]));
    }

    public void SetName(string value)
    {
        lateBoundObject["SupportedFirmwareTypes"] = value;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

    public bool IsHandleNull()
    {
        if ((lateBoundObject["Version"] == null))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public uint GetHandle()
    {
        if ((lateBoundObject["Version"] == null))
        {
            return System.Convert.ToUInt32(0);
        }
        else
        {
            return ((uint)(lateBoundObject["Version"]));
        }
    }

    public void SetHandle(uint value)
    {
        lateBoundObject["Version"] = value;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

    public string GetDiskSignature()
    {
        return ((string)(lateBoundObject["DiskSignature"]));
    }

    public void SetDiskSignature(string value)
    {
        lateBoundObject["DiskSignature"] = value;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

    public string GetPartitionIdentifier()
    {
        return ((string)(lateBoundObject["PartitionIdentifier"]));
    }

    public void SetPartitionIdentifier(string value)
    {
        lateBoundObject["PartitionIdentifier"] = value;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

    public bool IsPartitionStyleNull()
    {
        if ((lateBoundObject["PartitionStyle"] == null))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public BcdDeviceQualifiedPartitionData.PartitionStyle GetPartitionStyle()
    {
        if ((lateBoundObject["PartitionStyle"] == null))
        {
            return BcdDeviceQualifiedPartitionData.PartitionStyle.NULL_ENUM_VALUE;
        }
        else
        {
            return ((BcdDeviceQualifiedPartitionData.PartitionStyle)(System.Convert.ToInt32(lateBoundObject["PartitionStyle"])));
        }
    }

    public void SetPartitionStyle(BcdDeviceQualifiedPartitionData.PartitionStyle value)
    {
        if ((BcdDeviceQualifiedPartitionData.PartitionStyle.NULL_ENUM_VALUE == value))
        {
            lateBoundObject["PartitionStyle"] = null;
        }
        else
        {
            lateBoundObject["PartitionStyle"] = value;
        }
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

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

    private bool CheckIfProperClass(ManagementBaseObject theObj)
    {
        if (((theObj != null) 
                    && (string.Compare(((string)(theObj["__CLASS"])), this.GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0)))
        {
            return true;
        }
        else
        {
            System.Array parentClasses = ((System.Array)(theObj["__DERIVATION"]));
            if ((parentClasses != null))
            {
                for (int i = 0; (i < parentClasses.Length); i = (i + 1))
                {
                    if ((string.Compare(((string)(parentClasses.GetValue(i))), this.GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    private void ResetName()
    {
        lateBoundObject["SupportedFirmwareTypes"] = null;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

    /// <returns>true if the value has been set; otherwise, false.</returns>
    private bool ShouldSerializeHandle()
    {
        if ((this.IsHandleNull() == false))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private void ResetHandle()
    {
        lateBoundObject["Version"] = null;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

    private void ResetDiskSignature()
    {
        lateBoundObject["DiskSignature"] = null;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

    private void ResetPartitionIdentifier()
    {
        lateBoundObject["PartitionIdentifier"] = null;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }

    /// <returns>true if the value has been set; otherwise, false.</returns>
    private bool ShouldSerializePartitionStyle()
    {
        if ((IsPartitionStyleNull() == false))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private void ResetPartitionStyle()
    {
        lateBoundObject["PartitionStyle"] = null;
        if (((isLateBound == false) 
                    && (isPutCompleted == true)))
        {
            managementObject.Put();
        }
    }
    
    /// <summary>
    /// Updates the object in the WMI repository.
    /// Invokes the Put method of the underlying ManagementObject.
    /// </summary>
    [Browsable(true)]
    public void Save()
    {
        if ((isLateBound == false))
        {
            managementObject.Put();
        }
    }
    
    /// <summary>
    /// Updates the object in the WMI repository.
    /// Invokes the Put method of the underlying ManagementObject
    /// with the wmi putoptions.
    /// </summary>
    [Browsable(true)]
    public void SaveWithOptions(PutOptions putOptions)
    {
        if ((isLateBound == false))
        {
            managementObject.Put(putOptions);
        }
    }
    
    private void Initialize()
    {
        isPutCompleted = true;
        isLateBound = false;
    }
    
    private static string GetRelativePath()
    {
        string absolutePath;
        absolutePath = "BcdDeviceQualifiedPartitionData";
        return absolutePath;
    }
    
    private void InitializeObject(ManagementScope mgmtScope, ManagementPath path, ObjectGetOptions getOptions)
    {
        Initialize();
        if ((path != null))
        {
            bool checkPath;
            checkPath = CheckIfProperClass(mgmtScope, path, getOptions);
            if ((checkPath == false))
            {
                throw new ArgumentException("Class name does not match.");
            }
        }
        managementObject = new ManagementObject(mgmtScope, path, getOptions);
        pd = new PropertyAccessor(managementObject);
        lateBoundObject = managementObject;
    }
    /// <summary>
    /// Returns all instances of the class.
    /// </summary>
    public static InstanceCollection GetInstances()
    {
        return QueryInstances(null, null, null);
    }

    /// <summary>
    /// Returns the desired properties for all instances of the class.
    /// </summary>
    public static InstanceCollection GetInstancesSelecting(string [] selectedProperties)
    {
        return QueryInstances(null, null, selectedProperties);
    }

    /// <summary>
    /// Returns all instances of the class where the condition holds.
    /// </summary>
    public static InstanceCollection GetInstancesWhere(string condition)
    {
        return QueryInstances(null, condition, null);
    }

    /// <summary>
    /// Returns the desired properties for instances of the class where the condition holds.
    /// </summary>
    public static InstanceCollection GetInstancesWhereSelecting(string condition, string [] selectedProperties)
    {
        return QueryInstances(null, condition, selectedProperties);
    }

    #region "ConvertersOrStaticMethods"
    /// <summary>
    /// Returns all instances of the class within the specified ManagementScope.
    /// </summary>
    public static InstanceCollection GetInstancesInScope(ManagementScope mgmtScope, EnumerationOptions options)
    {
        ManagementScope tmpMgmtScope;
        if ((mgmtScope == null))
        {
            if ((statMgmtScope == null))
            {
                tmpMgmtScope = new ManagementScope();
                tmpMgmtScope.Path.NamespacePath = "root\\WMI";
            }
            else
            {
                tmpMgmtScope = statMgmtScope;
            }
        }
        else
        {
            tmpMgmtScope = mgmtScope;
        }
        ManagementPath pathObj = new ManagementPath();
        pathObj.ClassName = "BcdDeviceQualifiedPartitionData";
        pathObj.NamespacePath = "root\\WMI";
        ManagementClass clsObject = new ManagementClass(tmpMgmtScope, pathObj, null);
        if ((options == null))
        {
            options = new EnumerationOptions();
            options.EnsureLocatable = true;
        }
        return new BcdDeviceQualifiedPartitionData.InstanceCollection(clsObject.GetInstances(options));
    }

    /// <summary>
    /// Returns all instances of the class where the condition holds within the specified ManagementScope.
    /// </summary>
    public static InstanceCollection GetInstancesInScopeWhere(ManagementScope mgmtScope, string condition)
    {
        return QueryInstances(mgmtScope, condition, null);
    }

    /// <summary>
    /// Returns the desired properties for instances of the class within the specified ManagementScope.
    /// </summary>
    public static InstanceCollection GetInstancesInScopeSelecting(ManagementScope mgmtScope, string [] selectedProperties)
    {
        return QueryInstances(mgmtScope, null, selectedProperties);
    }

    /// <summary>
    /// Returns the desired properties for instances of the class where the condition holds within the specified ManagementScope.
    /// </summary>
    public static InstanceCollection QueryInstances(ManagementScope mgmtScope, string condition, string [] selectedProperties)
    {
        ManagementScope tmpMgmtScope;
        if ((mgmtScope == null))
        {
            if ((statMgmtScope == null))
            {
                tmpMgmtScope = new ManagementScope();
                tmpMgmtScope.Path.NamespacePath = "root\\WMI";
            }
            else
            {
                tmpMgmtScope = statMgmtScope;
            }
        }
        else
        {
            tmpMgmtScope = mgmtScope;
        }
        ManagementObjectSearcher ObjectSearcher = new ManagementObjectSearcher(tmpMgmtScope, new SelectQuery("BcdDeviceQualifiedPartitionData", condition, selectedProperties));
        EnumerationOptions enumOptions = new EnumerationOptions();
        enumOptions.EnsureLocatable = true;
        ObjectSearcher.Options = enumOptions;
        return new BcdDeviceQualifiedPartitionData.InstanceCollection(ObjectSearcher.Get());
    }
    
    /// <summary>
    /// Creates a new instance of the BcdDeviceQualifiedPartitionData class and returns it to the caller.
    /// </summary>
    [Browsable(true)]
    public static BcdDeviceQualifiedPartitionData CreateInstance()
    {
        ManagementScope mgmtScope = null;
        if ((statMgmtScope == null))
        {
            mgmtScope = new ManagementScope();
            mgmtScope.Path.NamespacePath = CreatedWmiNamespace;
        }
        else
        {
            mgmtScope = statMgmtScope;
        }
        ManagementPath mgmtPath = new ManagementPath(CreatedClassPath);
        ManagementClass tmpMgmtClass = new ManagementClass(mgmtScope, mgmtPath, null);
        return new BcdDeviceQualifiedPartitionData(tmpMgmtClass.CreateInstance());
    }

    #endregion

    #region "InstanceCollection"

    /// <summary>
    /// Represents a typed collection of CIM objects.
    /// </summary>
    public sealed class InstanceCollection : System.Collections.ICollection
    {
        
        private ManagementObjectCollection colObj;
        /// <summary>
        /// InstanceCollection constructor
        /// </summary>
        public InstanceCollection(ManagementObjectCollection coll)
        {
            colObj = coll;
        }
        
        /// <summary>
        /// Gets the number of elements contained in the ICollection.
        /// </summary>
        public int Count
        {
            get
            {
                int count = colObj.Count;
                return count;
            }
        }
        
        /// <summary>
        /// Gets whether access to the collection is synchronized.
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                bool isSync = colObj.IsSynchronized;
                return isSync;
            }
        }
        
        /// <summary>
        /// Gets an object that can be used to synchronize access to the ICollection.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                object sync = this;
                return sync;
            }
        }
        
        /// <summary>
        /// Copies the collection to an array.
        /// </summary>
        public void CopyTo(System.Array array, int index)
        {
            colObj.CopyTo(array, index);
            int nCtr;
            for (nCtr = 0; (nCtr < array.Length); nCtr = (nCtr + 1))
            {
                array.SetValue(new BcdDeviceQualifiedPartitionData(((ManagementObject)(array.GetValue(nCtr)))), nCtr);
            }
        }
        
        /// <summary>
        /// Returns object that can be used to get walk through this collection.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new InstanceCollection.InstanceEnumerator(colObj.GetEnumerator());
        }
        
        /// <summary>
        /// Enumerates a typed collection of CIM objects.
        /// </summary>
        public sealed class InstanceEnumerator : object, System.Collections.IEnumerator
        {
            
            private ManagementObjectCollection.ManagementObjectEnumerator wbemEnumerator;
            
            /// <summary>
            /// InstanceEnumerator constructor
            /// </summary>
            public InstanceEnumerator(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
            {
                wbemEnumerator = enumerator;
            }
            
            /// <summary>
            /// Gets the current element in the collection.
            /// </summary>
            public object Current
            {
                get
                {
                    object curObj = new BcdDeviceQualifiedPartitionData(((ManagementObject)(wbemEnumerator.Current)));
                    return curObj;
                }
            }
            
            /// <summary>
            /// Moves to the next element in the collection.
            /// </summary>
            public bool MoveNext()
            {
                return wbemEnumerator.MoveNext();
            }
            
            /// <summary>
            /// Resets the enumerator to the first element in the collection.
            /// </summary>
            public void Reset()
            {
                wbemEnumerator.Reset();
            }
        }
    }
    #endregion

    #region "TypeConverter"

    /// <summary>
    /// TypeConverter to handle null values for ValueType properties
    /// </summary>
    public sealed class DelegatingConverter : TypeConverter
    {
        
        private TypeConverter baseConverter;
        
        private System.Type baseType;
        
        public DelegatingConverter(System.Type inBaseType)
        {
            baseConverter = TypeDescriptor.GetConverter(inBaseType);
            baseType = inBaseType;
        }
        
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type srcType)
        {
            return baseConverter.CanConvertFrom(context, srcType);
        }
        
        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        {
            return baseConverter.CanConvertTo(context, destinationType);
        }
        
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return baseConverter.ConvertFrom(context, culture, value);
        }
        
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary dictionary)
        {
            return baseConverter.CreateInstance(context, dictionary);
        }
        
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return baseConverter.GetCreateInstanceSupported(context);
        }
        
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributeVar)
        {
            return baseConverter.GetProperties(context, value, attributeVar);
        }
        
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return baseConverter.GetPropertiesSupported(context);
        }
        
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return baseConverter.GetStandardValues(context);
        }
        
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return baseConverter.GetStandardValuesExclusive(context);
        }
        
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return baseConverter.GetStandardValuesSupported(context);
        }
        
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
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
                    if (((value == null) 
                                && (context != null)))
                    {
                        if ((context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
                        {
                            return string.Empty;
                        }
                    }
                    return baseConverter.ConvertTo(context, culture, value, destinationType);
                }
            }
            else
            {
                if (((baseType == typeof(bool)) 
                            && (baseType.BaseType == typeof(System.ValueType))))
                {
                    if (((value == null) 
                                && (context != null)))
                    {
                        if ((context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
                        {
                            return string.Empty;
                        }
                    }
                    return baseConverter.ConvertTo(context, culture, value, destinationType);
                }
                else
                {
                    if (((context != null) 
                                && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return this.baseConverter.ConvertTo(context, culture, value, destinationType);
                    }
                }
            }
        }
    }

    #endregion

    #region "Properties"

    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

    /// <summary>
    /// Represents a wrapper class for a CIM managed object.
    /// </summary>
    public sealed class PropertyAccessor
    {
        private ManagementBaseObject lateObject;
        
        public PropertyAccessor(ManagementBaseObject WMI_TreeBcdStore)
        {
            lateObject = WMI_TreeBcdStore;
        }
        
        public int GetIndex()
        {
            return (int)lateObject["Count"];
        }
        
        public string GetClassNameValue()
        {
            return (string)lateObject["__CLASS"];
        }
        
        public string GetServerName()
        {
            return (string)lateObject["FilePath"];
        }
        
        public string GetNamespaceName()
        {
            return (string)lateObject["High"];
        }
        
        public string GetCaptionValue()
        {
            return (string)lateObject["Low"];
        }
        
        public int GetProcessId()
        {
            return (int)lateObject["ReferenceCount"];
        }
        
        public string[] GetDerivation()
        {
            return (string[])lateObject["__DERIVATION"];
        }
        
        public string GetDescriptionValue()
        {
            return (string)lateObject["SQLDefaultProvider"];
        }
        
        public string GetSystemName()
        {
            return (string)lateObject["SupportedFirmwareTypes"];
        }
        
        public string GetStatusValue()
        {
            return (string)lateObject["Version"];
        }
    }
    #endregion
    
    #region "Methods"

    /// <summary>
    /// Deletes the WMI object from the repository.
    /// </summary>
    [Browsable(true)]
    public void Delete()
    {
        managementObject.Delete();
    }

    /// <summary>
    /// Enum for partition style
    /// </summary>
    public enum PartitionStyle : int
    {
        MBR = 0,
        GPT = 1,
        NULL_ENUM_VALUE = 2,
    }
    #endregion

}
