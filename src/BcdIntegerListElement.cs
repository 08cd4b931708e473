using System;
using System.ComponentModel;
using System.Management;
using System.Globalization;

public sealed class BcdIntegerListElement : System.ComponentModel.Component
{
    // Internal properties
    private BcdIntegerListElement.BcdIntegerListElementProperties _objProperties;
    private System.Management.ManagementObject _objManagementObject;
    private bool utilizeImplicitPut;
    private ManagementBaseObject _objClassObject;
    private ManagementBaseObject _objInstanceObject;
    private bool isEmbedded;

    // Construct the object from a ManagementObject
    public BcdIntegerListElement(ManagementObject objInstanceObject)
    {
        InitializeObject();

        if (!CheckIfProperClass(objInstanceObject))
        {
            throw new ArgumentException("Class is not " + "Registry");
        }
        else
        {
            _objManagementObject = objInstanceObject;
            _objProperties = new BcdIntegerListElement.BcdIntegerListElementProperties(_objManagementObject);
            _objInstanceObject = _objManagementObject;
        }
    }

    // Construct the object from a ManagementBaseObject (not bound)
    public BcdIntegerListElement(ManagementBaseObject objInstanceObject)
    {
        InitializeObject();

        if (!CheckIfProperClass(objInstanceObject))
        {
            throw new ArgumentException("Class is not " + "Registry");
        }
        else
        {
            _objClassObject = objInstanceObject;
            _objProperties = new BcdIntegerListElement.BcdIntegerListElementProperties(objInstanceObject);
            _objInstanceObject = _objClassObject;
            isEmbedded = true;
        }
    }

    // Static default namespace, class name and default scope
    static string _classNamespace = "root\\WMI";
    static string _className = "BcdIntegerListElement";
    static System.Management.ManagementScope _managementScope = null;

    /// <summary>
    ///    Gets the namespace of the class
    /// </summary>
    public string GetNamespacePath()
    {
        return "root\\WMI";
    }

    /// <summary>
    ///    Gets the class name of the wrapped object
    /// </summary>
    public string GetClassName()
    {
        string strRet = _className;

        if (_objInstanceObject != null)
        {
            if (!(_objInstanceObject.ClassPath == null))
            {
                strRet = ((string)(_objInstanceObject["__CLASS"]));

                if (((strRet == null) || (strRet == string.Empty)))
                {
                    strRet = _className;
                }
            }
        }
        return strRet;
    }

    /// <summary>
    ///    Gets the property reader of the wrapped object
    /// </summary>
    public BcdIntegerListElement.BcdIntegerListElementProperties GetEntryProperties()
    {
        return _objProperties;
    }

    /// <summary>
    ///    Gets the wrapped <see cref='System.Management.ManagementBaseObject'/> instance
    /// </summary>
    public ManagementBaseObject GetBaseObject()
    {
        return _objInstanceObject;
    }

    /// <summary>
    ///    Gets the current scope
    /// </summary>
    public System.Management.ManagementScope GetScope()
    {
        System.Management.ManagementScope mgmtScope;
        if ((isEmbedded == true))
        {
            mgmtScope = null;
        }
        else
        {
            mgmtScope = _objManagementObject.Scope;
        }
        return mgmtScope;
    }

    /// <summary>
    ///    Sets the current scope
    /// </summary>
    public void SetScope(System.Management.ManagementScope value)
    {
        if ((isEmbedded == false))
        {
            _objManagementObject.Scope = value;
        }
    }

    /// <summary>
    ///    Gets the use of implicit PUT
    /// </summary>
    public bool GetAutoCommit()
    {
        return utilizeImplicitPut;
    }

    /// <summary>
    ///    Sets the use of implicit PUT
    /// </summary>
    public void SetAutoCommit(bool value)
    {
        this.utilizeImplicitPut = value;
    }

    /// <summary>
    ///    Gets the current path
    /// </summary>
    public System.Management.ManagementPath GetPath()
    {
        System.Management.ManagementPath mgmtPath;
        if ((isEmbedded == true))
        {
            mgmtPath = null;
        }
        else
        {
            mgmtPath = _objManagementObject.Path;
        }
        return mgmtPath;
    }

    /// <summary>
    ///    Sets the current path
    /// </summary>
    public void SetPath(System.Management.ManagementPath value)
    {
        if ((isEmbedded == false))
        {
            if ((CheckPath(null, value, null) == false))
            {
                throw new ArgumentException("Class is not " + "Registry");
            }
            _objManagementObject.Path = value;
        }
    }

    /// <summary>
    ///    Gets the current default scope
    /// </summary>
    public static System.Management.ManagementScope GetDefaultScope()
    {
        return _managementScope;
    }

    /// <summary>
    ///    Sets the current default scope
    /// </summary>
    public static void SetDefaultScope(System.Management.ManagementScope value)
    {
        _managementScope = value;
    }

    public System.UInt64[] GetIntegers()
    {
        return ((System.UInt64[])(_objInstanceObject["Integers"]));
    }

    public void SetIntegers(System.UInt64[] value)
    {
        _objInstanceObject["Integers"] = value;
        if (((isEmbedded == false) && (utilizeImplicitPut == true)))
        {
            _objManagementObject.Put();
        }
    }

    public string GetDescription()
    {
        return ((string)(_objInstanceObject["CreatePath"]));
    }

    public void SetDescription(string value)
    {
        _objInstanceObject["CreatePath"] = value;
        if (((isEmbedded == false) && (utilizeImplicitPut == true)))
        {
            _objManagementObject.Put();
        }
    }

    public string GetFriendlyName()
    {
        return ((string)(_objInstanceObject["CreateValue"]));
    }

    public void SetFriendlyName(string value)
    {
        _objInstanceObject["CreateValue"] = value;
        if (((isEmbedded == false) && (utilizeImplicitPut == true)))
        {
            _objManagementObject.Put();
        }
    }

    /// <summary>
    ///    Returns true if the timeout value is not set
    /// </summary>
    public bool IsTimeoutMissing()
    {
        bool _var;
        if ((_objInstanceObject["DefaultOwnerLsa"] == null))
        {
            _var = true;
        }
        else
        {
            _var = false;
        }
        return _var;
    }

    public uint GetTimeout()
    {
        uint retValue;
        if ((_objInstanceObject["DefaultOwnerLsa"] == null))
        {
            retValue = System.Convert.ToUInt32(0);
        }
        else
        {
            retValue = ((uint)(_objInstanceObject["DefaultOwnerLsa"]));
        }
        return retValue;
    }

    public void SetTimeout(uint value)
    {
        _objInstanceObject["DefaultOwnerLsa"] = value;
        if (((isEmbedded == false) && (utilizeImplicitPut == true)))
        {
            _objManagementObject.Put();
        }
    }

    // Checks whether the passed path is of correct class
    private bool CheckPath(ManagementScope scope, ManagementPath path, ObjectGetOptions optionsParam)
    {
        bool isOK;
        if (((path == null) || (string.Compare(path.ClassName, this.GetClassName(), true, CultureInfo.InvariantCulture) != 0)))
        {
            // Get it from the server
            isOK = CheckIfProperClass(new ManagementObject(scope, path, optionsParam));
        }
        else
        {
            isOK = true;
        }

        return isOK;
    }

    // Checks whether the passed ManagementObject is of correct class
    private bool CheckIfProperClass(ManagementBaseObject objInstanceObject)
    {
        bool isOK;
        if (((objInstanceObject == null) || (string.Compare((string)(objInstanceObject["__CLASS"]), this.GetClassName(), true, CultureInfo.InvariantCulture) != 0)))
        {
            System.Array props = ((System.Array)(objInstanceObject["__DERIVATION"]));
            if ((props != null))
            {
                for (int i = 0; i < props.Length; i++)
                {
                    if ((string.Compare((string)props.GetValue(i), this.GetClassName(), true, CultureInfo.InvariantCulture) == 0))
                    {
                        return true;
                    }
                }
            }
            isOK = false;
        }
        else
        {
            isOK = true;
        }

        return isOK;
    }

    /// <summary>
    ///    Saves the object to persistent store
    /// </summary>
    [Browsable(true)]
    public void Commit()
    {
        if ((isEmbedded == false))
        {
            _objManagementObject.Put();
        }
    }

    /// <summary>
    ///    Saves the object to persistent store with the PutOptions specified
    /// </summary>
    [Browsable(true)]
    public void CommitWithOptions(PutOptions putOptions)
    {
        if ((isEmbedded == false))
        {
            _objManagementObject.Put(putOptions);
        }
    }

    // Helper method to initialize properties
    private void InitializeObject()
    {
        utilizeImplicitPut = true;
        isEmbedded = false;
    }

    /// <summary>
    ///    Returns all the instances of the class that exist in current namespace
    /// </summary>
    public static BcdIntegerListElementCollection GetAll()
    {
        return QueryEntries(null, null, null);
    }

    public static BcdIntegerListElementCollection GetByCondition(string condition)
    {
        return QueryEntries(null, condition, null);
    }

    public static BcdIntegerListElementCollection GetByProperties(string[] selectedProperties)
    {
        return QueryEntries(null, null, selectedProperties);
    }

    public static BcdIntegerListElementCollection GetByConditionAndProperties(string condition, string[] selectedProperties)
    {
        return QueryEntries(null, condition, selectedProperties);
    }

    public static BcdIntegerListElementCollection GetAllInScope(ManagementScope scope, EnumerationOptions enumOptions)
    {
        if ((scope == null))
        {
            if ((_managementScope == null))
            {
                scope = new ManagementScope();
                scope.Path.NamespacePath = "root\\WMI";
            }
            else
            {
                scope = _managementScope;
            }
        }
        ManagementPath pathObj = new ManagementPath();
        pathObj.ClassName = "BcdIntegerListElement";
        pathObj.NamespacePath = "root\\WMI";
        ManagementClass clsObject = new ManagementClass(scope, pathObj, null);
        if ((enumOptions == null))
        {
            enumOptions = new EnumerationOptions();
            enumOptions.EnsureLocatable = true;
        }

        return new BcdIntegerListElementCollection(clsObject.GetInstances(enumOptions));
    }

    public static BcdIntegerListElementCollection GetByConditionInScope(ManagementScope scope, string condition)
    {
        return QueryEntries(scope, condition, null);
    }

    public static BcdIntegerListElementCollection GetByPropertiesInScope(ManagementScope scope, string[] selectedProperties)
    {
        return QueryEntries(scope, null, selectedProperties);
    }

    public static BcdIntegerListElementCollection QueryEntries(ManagementScope scope, string condition, string[] selectedProperties)
    {
        if ((scope == null))
        {
            if ((_managementScope == null))
            {
                scope = new ManagementScope();
                scope.Path.NamespacePath = "root\\WMI";
            }
            else
            {
                scope = _managementScope;
            }
        }
        ManagementObjectSearcher srch = new ManagementObjectSearcher(scope, new SelectQuery("BcdIntegerListElement", condition, selectedProperties));
        EnumerationOptions enumOptions = new EnumerationOptions();
        enumOptions.EnsureLocatable = true;
        srch.Options = enumOptions;
        return new BcdIntegerListElementCollection(srch.Get());
    }

    /// <summary>
    ///    Creates a new instance of the class
    /// </summary>
    [Browsable(true)]
    public static BcdIntegerListElement CreateNew()
    {
        ManagementScope scope = null;
        if ((_managementScope == null))
        {
            scope = new ManagementScope();
            scope.Path.NamespacePath = _classNamespace;
        }
        else
        {
            scope = _managementScope;
        }
        ManagementPath path = new ManagementPath(_className);
        ManagementClass clsObject = new ManagementClass(scope, path, null);
        return new BcdIntegerListElement(clsObject.CreateInstance());
    }

    [Browsable(true)]
    public void Delete()
    {
        if ((isEmbedded == false))
        {
            _objManagementObject.Delete();
        }
    }

    // Type converter for the properties of the class
    public sealed class BcdIntegerListElementTypeConverter : TypeConverter
    {
        private TypeConverter _classConverter;
        private Type _baseType;

        // Constructor
        public BcdIntegerListElementTypeConverter(Type t)
        {
            _classConverter = TypeDescriptor.GetConverter(t);
            _baseType = t;
        }

        // Overrides the CanConvertFrom method
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return _classConverter.CanConvertFrom(context, sourceType);
        }

        // Overrides the CanConvertTo method
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return _classConverter.CanConvertTo(context, destinationType);
        }

        // Overrides the ConvertFrom method
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return _classConverter.ConvertFrom(context, culture, value);
        }

        // Overrides the CreateInstance method
        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            return _classConverter.CreateInstance(context, propertyValues);
        }

        // Overrides the GetCreateInstanceSupported method
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return _classConverter.GetCreateInstanceSupported(context);
        }

        // Overrides the GetProperties method
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return _classConverter.GetProperties(context, value, attributes);
        }

        // Overrides the GetPropertiesSupported method
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return _classConverter.GetPropertiesSupported(context);
        }

        // Overrides the GetStandardValues method
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return _classConverter.GetStandardValues(context);
        }

        // Overrides the GetStandardValuesExclusive method
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return _classConverter.GetStandardValuesExclusive(context);
        }

        // Overrides the GetStandardValuesSupported method
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return _classConverter.GetStandardValuesSupported(context);
        }

        // Overrides the ConvertTo method
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (_baseType.BaseType == typeof(System.Enum))
            {
                if (value != null && value.GetType() == destinationType)
                {
                    return value;
                }
                if ((value == null) && (context != null) && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
                {
                    return StringTable.DecodeString(234149906);
                }
                return _classConverter.ConvertTo(context, culture, value, destinationType);
            }

            if ((_baseType == typeof(bool)) && (_baseType.BaseType == typeof(System.ValueType)))
            {
                if ((value == null) && (context != null) && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
                {
                    return string.Empty;
                }
                return _classConverter.ConvertTo(context, culture, value, destinationType);
            }

            if ((context != null) && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
            {
                return string.Empty;
            }
            return _classConverter.ConvertTo(context, culture, value, destinationType);
        }
    }

    // Collection of class instances
    public sealed class BcdIntegerListElementCollection : System.Collections.ICollection, System.Collections.IEnumerable
    {
        // Private value to hold the collection
        private ManagementObjectCollection collection;

        // Constructor
        public BcdIntegerListElementCollection(ManagementObjectCollection collection)
        {
            this.collection = collection;
        }

        public int Count
        {
            get {
                return this.collection.Count;
            }
        }

        public bool IsSynchronized
        {
            get {
                return this.collection.IsSynchronized;
            }
        }

        public object SyncRoot
        {
            get {
                return this;
            }
        }

        // Copies the items and converts them to BcdIntegerListElement instances
        public void CopyTo(Array array, int index)
        {
            this.collection.CopyTo(array, index);
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(new BcdIntegerListElement((ManagementObject)array.GetValue(i)), i);
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new BcdIntegerListElementCollection.BcdIntegerListElementEnumerator(this.collection.GetEnumerator());
        }

        // Enumerator that wraps each item in a BcdIntegerListElement
        public sealed class BcdIntegerListElementEnumerator : System.Collections.IEnumerator
        {
            private ManagementObjectCollection.ManagementObjectEnumerator enumerator;

            // Constructor
            public BcdIntegerListElementEnumerator(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
            {
                this.enumerator = enumerator;
            }

            public object Current
            {
                get {
                    return new BcdIntegerListElement((ManagementObject)enumerator.Current);
                }
            }

            // Passthrough to the enumerator given at construction
            public bool MoveNext()
            {
                return this.enumerator.MoveNext();
            }

            // Passthrough to the enumerator given at construction
            public void Reset()
            {
                this.enumerator.Reset();
            }
        }
    }

    // Reads the values of the wrapped object
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class BcdIntegerListElementProperties
    {
        // Private property to hold the wrapped object
        private ManagementBaseObject embeddedObject;

        public BcdIntegerListElementProperties(ManagementBaseObject theObj)
        {
            embeddedObject = theObj;
        }

        public int GetId()
        {
            return (int)embeddedObject[StringTable.DecodeString(234149928)];
        }

        public string GetClassName()
        {
            return (string)embeddedObject["__CLASS"];
        }

        public string GetName()
        {
            return (string)embeddedObject[StringTable.DecodeString(234149956)];
        }

        public string GetDescriptionValue()
        {
            return (string)embeddedObject[StringTable.DecodeString(234149975)];
        }

        public string GetFriendlyNameValue()
        {
            return (string)embeddedObject[StringTable.DecodeString(234149991)];
        }

        public int GetTimeoutValue()
        {
            return (int)embeddedObject[StringTable.DecodeString(234150007)];
        }

        public string[] GetAliases()
        {
            return (string[])embeddedObject["__DERIVATION"];
        }

        public string GetVersion()
        {
            return (string)embeddedObject[StringTable.DecodeString(234150305)];
        }

        public string GetVendor()
        {
            return (string)embeddedObject[StringTable.DecodeString(234150320)];
        }

        public string GetLocation()
        {
            return (string)embeddedObject[StringTable.DecodeString(234150338)];
        }
    }
}
