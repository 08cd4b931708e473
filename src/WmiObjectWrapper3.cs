using System;
using System.Collections;
using System.ComponentModel;
using System.Management;
using System.Globalization;
 
// Typed wrapper around a WMI class instance.
 
public sealed class WmiObjectWrapper3 : Component
{    
    // Summary:
    //     Type converter that forwards to the default converter of a given type and
    //     shows null values as empty text.
    public sealed class WmiPropertiesConverter : TypeConverter
    {
        // Declare the internal converter object we use to do all the legwork.
        private TypeConverter converter;
        // The type the converter was created for.
        private Type typeForConvert;
        // Class constructor
        public WmiPropertiesConverter(Type typeForConvert)
        {
            converter = TypeDescriptor.GetConverter(typeForConvert);
            this.typeForConvert = typeForConvert;
        }
        
        // Summary:
        //     Returns the value of calling the CanConvertFrom method of the contained converter.
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            bool result = converter.CanConvertFrom(context, sourceType);
            return result;
        }
        // Summary:
        //     Returns the value of calling the CanConvertTo method of the contained converter.
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            bool result = converter.CanConvertTo(context, destinationType);
            return result;
        }
        // Summary:
        //     Returns the result of calling the ConvertFrom method of the contained converter.
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object result = converter.ConvertFrom(context, culture, value);
            return result;
        }

        // Summary:
        //     Converts the given value object to the specified type. Values that should
        //     not be serialized are shown as empty text.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (typeForConvert.BaseType == typeof(System.Enum))
            {
                if (value.GetType() == destinationType)
                {
                    return value;
                }
                if (value == null && context != null &&
                    context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)
                {
                    return StringTable.DecodeString(234149906);
                }
                return converter.ConvertTo(context, culture, value, destinationType);
            }
            if (typeForConvert == typeof(System.Boolean) && typeForConvert.BaseType == 
                typeof(System.ValueType))
            {
                if (value == null && context != null &&
                    context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)
                {
                    return string.Empty;
                }
                return converter.ConvertTo(context, culture, value, destinationType);
            }
            if (context != null && context.PropertyDescriptor.ShouldSerializeValue(
                context.Instance) == false)
            {
                return string.Empty;
            }
            return converter.ConvertTo(context, culture, value, destinationType);
        }

        // Summary:
        //     Returns the result of calling the CreateInstance method of the contained converter.
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            object result = converter.CreateInstance(context, propertyValues);
            return result;
        }
        // Summary:
        //     Returns the result of calling the GetCreateInstanceSupported method of the
        //     contained converter.
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            bool result = converter.GetCreateInstanceSupported(context);
            return result;
        }
        // Summary:
        //     Returns the result of calling the GetProperties method of the contained converter.
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection result = converter.GetProperties(context, value, attributes);
            return result;
        }
        // Summary:
        //     Returns the result of calling the GetPropertiesSupported method of the contained converter.
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            bool result = converter.GetPropertiesSupported(context);
            return result;
        }
        // Summary:
        //     Returns the result of calling the GetStandardValues method of the contained converter.
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            TypeConverter.StandardValuesCollection result = converter.GetStandardValues(context);
            return result;
        }
        // Summary:
        //     Returns the result of calling the GetStandardValuesExclusive method of the
        //     contained converter.
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            bool result = converter.GetStandardValuesExclusive(context);
            return result;
        }
        // Summary:
        //     Returns the result of calling the GetStandardValuesSupported method of the
        //     contained converter.
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            bool result = converter.GetStandardValuesSupported(context);
            return result;
        }
    }

    // Summary:
    //     Collection of wrapped WMI objects.
    public sealed class WmiObjectCollection : ICollection, IEnumerable
    {
        // Declare the internal collection object we use to do all the legwork.
        private ManagementObjectCollection wmiCollection;
        //
        // Constructor
        //
        // Parameters:
        //   collection:
        //     Specifies the WMI collection to contain.
        public WmiObjectCollection(ManagementObjectCollection collection)
        {
            wmiCollection = collection;
        }

        // Summary:
        //     Gets the number of items in the collection.
        //
        // Returns:
        //     The value of the Count property of the internal collection.
        public int Count
        {
            get
            {
                int result = wmiCollection.Count;
                return result;
            }
        }

        // Summary:
        //     Gets a value indicating if the collection is synchronized.
        //
        // Returns:
        //     The value of the System.Management.ManagementObjectCollection.IsSynchronized
        //     property of the internal collection.
        public bool IsSynchronized
        {
            get
            {
                bool result = wmiCollection.IsSynchronized;
                return result;
            }
        }
        // Summary:
        //     Gets an object that can be used to synchronize access to the collection.
        //
        // Returns:
        //     The current instance of the collection.
        public object SyncRoot
        {
            get
            {
                object result = this;
                return result;
            }
        }

        // Summary:
        //     Copies the entire collection to a compatible one-dimensional array and wraps
        //     each element.
        // Parameters:
        //   array:
        //     An System.Array that represents the one-dimensional array that is the destination
        //     of the elements copied from the collection.
        //
        //   index:
        //     An integer that represents the index in the System.Array at which copying begins.
        public void CopyTo(Array array, int index)
        {
            wmiCollection.CopyTo(array, index);
            for (int i = 0; i < array.Length; i += 1)
            {
                array.SetValue(new WmiObjectWrapper3((ManagementObject)array.GetValue(i)), i);
            }
        }

        // Summary:
        //     Returns an enumerator that can iterate through the collection.
        //
        // Returns:
        //     A System.Collections.IEnumerator representing a collection of objects that can
        //     be enumerated individually.
        public IEnumerator GetEnumerator()
        {
            IEnumerator result = new WmiObjectEnumerator(wmiCollection.GetEnumerator());
            return result;
        }
        // Summary:
        //     Enumerator that wraps each WMI object of the collection.
        public sealed class WmiObjectEnumerator : IEnumerator
        {
            // Declare the internal collection object we use to do all the legwork.
            private ManagementObjectCollection.ManagementObjectEnumerator wmiCollectionEnumerator;
            //
            // Constructor
            //
            // Parameters:
            //   enumerator:
            //     Specifies the WMI collection enumerator we use to contain.
            public WmiObjectEnumerator(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
            {
                wmiCollectionEnumerator = enumerator;
            }
            // Summary:
            //     Gets the current element in the collection.
            //
            // Returns:
            //     The value of the current element as a System.Object.
            public object Current
            {
                get
                {
                    object result = new WmiObjectWrapper3((ManagementObject)wmiCollectionEnumerator.Current);
                    return result;
                }
            }
            // Summary:
            //     Advances the enumerator to the next element in the collection.
            //
            // Returns:
            //     true if the enumerator can be successfully advanced to the next element;
            //     false if the enumerator has reached the end of the collection.
            public bool MoveNext()
            {
                bool result = wmiCollectionEnumerator.MoveNext();
                return result;
            }
            // Summary:
            //     Resets the enumerator to the beginning of the collection.
            public void Reset()
            {
                wmiCollectionEnumerator.Reset();
            }
        }
    }

    private static string defaultNamespace = StringTable.DecodeString(234150384);
    private static string mgmtClassName = StringTable.DecodeString(234129572);
    private static ManagementScope staticManagementScope = null;

    private WmiObjectProperties privateProperties;
    private ManagementObject wmiObject;
    private ManagementBaseObject clonedObject;
    private ManagementBaseObject wmiBaseObject;
    private bool wmiObjectIsClone;
           
    // Summary:
    //     Initializes a new instance based on an existing WMI
    //     System.Management.ManagementObject.
    // Parameters:
    //   theObject:
    //     A System.Management.ManagementObject to be contained.
    public WmiObjectWrapper3(ManagementObject theObject)
    {
        InitializeObject();
        if (CheckIfProperClass(theObject) != true)
        {
            throw new ArgumentException(StringTable.DecodeString(234150351));
        }
        wmiObject = theObject;
        privateProperties = new WmiObjectProperties(wmiObject);
        wmiBaseObject = wmiObject;
    }
    // Summary:
    //     Initializes a new instance based on an existing embedded
    //     System.Management.ManagementBaseObject.
    // Parameters:
    //   theObject:
    //     A System.Management.ManagementBaseObject to be contained.
    public WmiObjectWrapper3( System.Management.ManagementBaseObject theObject)
	{
        InitializeObject();
        if (CheckIfProperClass(theObject) != true)
        {
            throw new ArgumentException(StringTable.DecodeString(234150351));
        }
        clonedObject = theObject;
        privateProperties = new WmiObjectProperties(theObject);
        wmiBaseObject = clonedObject;
        wmiObjectIsClone = true;
	}
    // Summary:
    //     The default namespace path of the class.
    public string GetDefaultNamespacePath()
    {
        string namespacePath = StringTable.DecodeString(234150384);
        return namespacePath;
    }
    // Summary:
    //     The name of the class of the wrapped object.
    public string GetClassName()
    {
        string wmiClassName = mgmtClassName;
        if (wmiBaseObject != null)
        {
            if (wmiBaseObject.ClassPath != null)
            {
                wmiClassName = ((string)(wmiBaseObject[StringTable.DecodeString(234149942)]));
                if (((wmiClassName == null) || 
                    (wmiClassName == string.Empty)))
                {
                    wmiClassName = mgmtClassName;
                }
            }
        }
        return wmiClassName;
    }
    // Summary:
    //     The object exposing the system properties of the wrapped object.
    public WmiObjectProperties GetSystemProperties()
    {
        WmiObjectProperties properties = privateProperties;
        return properties;
    }
    // Summary:
    //     The wrapped WMI object.
    public ManagementBaseObject GetCurrentObject()
    {
        ManagementBaseObject theObject = wmiBaseObject;
        return theObject;
    }
    // Summary:
    //     The System.Management.ManagementScope of the wrapped object; null for an
    //     embedded object.
    public ManagementScope GetScope()
    {
        if ((wmiObjectIsClone != true))
        {
            return wmiObject.Scope;
        }
        else
        {
            return null;
        }
    }
    public void SetScope(ManagementScope value)
    {
        if ((wmiObjectIsClone != true))
        {
            wmiObject.Scope = value;
        }
    }
    // Summary:
    //     Gets or sets whether property changes are saved immediately.
    public bool GetAutoCommit()
    {
        bool autoCommit = wmiObjectGiven;
        return autoCommit;
    }
    public void SetAutoCommit(bool value)
    {
        wmiObjectGiven = value;
    }
    // Summary:
    //     The System.Management.ManagementPath of the wrapped object; null for an
    //     embedded object.
    public ManagementPath GetPath()
    {
        if ((wmiObjectIsClone != true))
        {
            return wmiObject.Path;
        }
        else
        {
            return null;
        }
    }
    public void SetPath(ManagementPath value)
    {
        if ((wmiObjectIsClone != true))
        {
            bool result = CheckPath(null, value, null);
            if ((result != true))
            {
                throw new ArgumentException(StringTable.DecodeString(234150351));
            }
            wmiObject.Path = value;
        }
    }
    // Summary:
    //     Gets or sets the default System.Management.ManagementScope used by the static
    //     methods.
    public static ManagementScope GetDefaultScope()
    {
        ManagementScope staticscope = staticManagementScope;
        return staticscope;
    }
    public static void SetDefaultScope(ManagementScope value)
    {
        staticManagementScope = value;
    }
    public string GetTextProperty()
    {
        string text = ((string)(wmiBaseObject[StringTable.DecodeString(234149218)]));
        return text;
    }
    public void SetTextProperty(string value)
    {
        wmiBaseObject[StringTable.DecodeString(234149218)] = value;
        if (((wmiObjectIsClone != true) 
                    && (wmiObjectGiven == true)))
        {
            wmiObject.Put();
        }
    }
    public bool IsTextPropertyNull()
    {
        if ((wmiBaseObject[StringTable.DecodeString(234149242)] == null))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public uint GetTimeoutSeconds()
    {
        if ((wmiBaseObject[StringTable.DecodeString(234149242)] == null))
        {
            return Convert.ToUInt32(0);
        }
        return ((uint)(wmiBaseObject[StringTable.DecodeString(234149242)]));
    }
    public void SetTimeoutSeconds(uint value)
    {
        wmiBaseObject[StringTable.DecodeString(234149242)] = value;
        if (((wmiObjectIsClone != true) 
                    && (wmiObjectGiven == true)))
        {
            wmiObject.Put();
        }
    }
    public bool IsMaxCountNull()
    {
        if ((wmiBaseObject[StringTable.DecodeString(234156072)] == null))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public uint GetMaxCount()
    {
        if ((wmiBaseObject[StringTable.DecodeString(234156072)] == null))
        {
            return Convert.ToUInt32(0);
        }
        return ((uint)(wmiBaseObject[StringTable.DecodeString(234156072)]));
    }
    public void SetMaxCount(uint value)
    {
        wmiBaseObject[StringTable.DecodeString(234156072)] = value;
        if (((wmiObjectIsClone != true) 
                    && (wmiObjectGiven == true)))
        {
            wmiObject.Put();
        }
    }
    public bool IsPriorityNull()
    {
        if ((wmiBaseObject[StringTable.DecodeString(234150187)] == null))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public uint GetPriority()
    {
        if ((wmiBaseObject[StringTable.DecodeString(234150187)] == null))
        {
            return Convert.ToUInt32(0);
        }
        return ((uint)(wmiBaseObject[StringTable.DecodeString(234150187)]));
    }
    public void SetPriority(uint value)
    {
        wmiBaseObject[StringTable.DecodeString(234150187)] = value;
        if (((wmiObjectIsClone != true) 
                    && (wmiObjectGiven == true)))
        {
            wmiObject.Put();
        }
    }
    // Summary:
    //     Determines whether the path points to an object of the right class.
    private bool CheckPath(ManagementScope managementScope, ManagementPath managementPath, ObjectGetOptions getOptions)
    {
        if (managementPath != null && string.Compare(managementPath.ClassName, GetClassName(), true, CultureInfo.InvariantCulture) == 0)
        {
            return true;
        }
        return CheckIfProperClass(new ManagementObject(managementScope, managementPath, getOptions));
    }
    // Summary:
    //     Determines whether the object is of the right class or derives from it.
    private bool CheckIfProperClass(ManagementBaseObject theObject)
    {
        if (theObject != null && string.Compare((string)theObject[StringTable.DecodeString(234149942)], GetClassName(), true, CultureInfo.InvariantCulture) == 0)
        {
            return true;
        }
        Array parentClasses = (Array)theObject[StringTable.DecodeString(234150286)];
        if (parentClasses != null)
        {
            for (int i = 0; i < parentClasses.Length; i++)
            {
                if (string.Compare((string)parentClasses.GetValue(i), GetClassName(), true, CultureInfo.InvariantCulture) == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }
    private void ResetTextProperty()
    {
        wmiBaseObject[StringTable.DecodeString(234149218)] = null;
        if (((wmiObjectIsClone != true) 
                    && (wmiObjectGiven == true)))
        {
            wmiObject.Put();
        }
    }
    private bool ShouldSerializeTimeoutSeconds()
    {
        return IsTextPropertyNull() == false;
    }
    private void ResetTimeoutSeconds()
    {
        wmiBaseObject[StringTable.DecodeString(234149242)] = null;
        if (((wmiObjectIsClone != true) 
                    && (wmiObjectGiven == true)))
        {
            wmiObject.Put();
        }
    }
    private bool ShouldSerializeMaxCount()
    {
        return IsMaxCountNull() == false;
    }
    private void ResetMaxCount()
    {
        wmiBaseObject[StringTable.DecodeString(234156072)] = null;
        if (((wmiObjectIsClone != true) 
                    && (wmiObjectGiven == true)))
        {
            wmiObject.Put();
        }
    }
    private bool ShouldSerializePriority()
    {
        return IsPriorityNull() == false;
    }
    private void ResetPriority()
    {
        wmiBaseObject[StringTable.DecodeString(234150187)] = null;
        if (((wmiObjectIsClone != true) 
                    && (wmiObjectGiven == true)))
        {
            wmiObject.Put();
        }
    }
    
    // Summary:
    //     Flag: when true, property setters save the object immediately.
    private bool wmiObjectGiven;
    // Summary:
    //     Provides access to the system properties of the WMI object.
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class WmiObjectProperties
    {
        // Declare the internal property object we use to do all the legwork.
        private ManagementBaseObject baseObject;

        public WmiObjectProperties(ManagementBaseObject theObject)
        {
            baseObject = theObject;
        }
        public int GetCode()
        {
            int result = ((int)(baseObject[StringTable.DecodeString(234149928)]));
            return result;
        }
        public string GetTitle()
        {
            string result = ((string)(baseObject[StringTable.DecodeString(234149942)]));
            return result;
        }
        public string GetSummary()
        {
            string result = ((string)(baseObject[StringTable.DecodeString(234149956)]));
            return result;
        }
        public string GetDetail()
        {
            string result = ((string)(baseObject[StringTable.DecodeString(234149975)]));
            return result;
        }
        public string GetLocation()
        {
            string result = ((string)(baseObject[StringTable.DecodeString(234149991)]));
            return result;
        }
        public int GetLevel()
        {
            int result = ((int)(baseObject[StringTable.DecodeString(234150007)]));
            return result;
        }
        public string[] GetTags()
        {
            string[] result = ((string[])(baseObject[StringTable.DecodeString(234150286)]));
            return result;
        }
        public string GetOwner()
        {
            string result = ((string)(baseObject[StringTable.DecodeString(234150305)]));
            return result;
        }
        public string GetSource()
        {
            string result = ((string)(baseObject[StringTable.DecodeString(234150320)]));
            return result;
        }
        public string GetReference()
        {
            string result = ((string)(baseObject[StringTable.DecodeString(234150338)]));
            return result;
        }
    }

    // Summary:
    //     Saves the wrapped object.
    [Browsable(true)]
    public void Commit()
    {
        if ((wmiObjectIsClone != true))
        {
            wmiObject.Put();
        }
    }
    // Summary:
    //     Saves the wrapped object.
    // Parameters:
    //   putOptions:
    //     Options for how the save operation should be performed.
    [Browsable(true)]
    public void CommitWithOptions(PutOptions putOptions)
    {
        if ((wmiObjectIsClone != true))
        {
            wmiObject.Put(putOptions);
        }
    }
    // Summary:
    //     Post constructor initialization.
    private void InitializeObject()
    {
        wmiObjectGiven = true;
        wmiObjectIsClone = false;
    }
    // Summary:
    //     Returns the default object path.
    // Returns:
    //     A System.String containing the path.
    private static string ComposeDefaultPath()
    {
        string composeddefaultpath = StringTable.DecodeString(234133370);
        return composeddefaultpath;
    }
    // Summary:
    //     Binds to the WMI object given by the scope, path and options.
    // Parameters:
    //   managementScope:
    //     A System.Management.ManagementScope that represents the WMI scope to use.
    //
    //   managementPath:
    //     A System.Management.ManagementPath representing the path to the WMI object.
    //
    //   getOptions:
    //     An System.Management.ObjectGetOptions that represents additional getter options.
    private void InitializeObject(ManagementScope managementScope, ManagementPath managementPath, ObjectGetOptions getOptions)
    {
        InitializeObject();
        if ((managementPath != null))
        {
            if ((CheckPath(managementScope, managementPath, getOptions) != true))
            {
                throw new ArgumentException(StringTable.DecodeString(234150351));
            }
        }
        wmiObject = new ManagementObject(managementScope, managementPath, getOptions);
        privateProperties = new WmiObjectProperties(wmiObject);
        wmiBaseObject = wmiObject;
    }
    // Summary:
    //     Returns all instances of the class.
    public static WmiObjectCollection GetAll()
    {
        WmiObjectCollection result = QueryInstances(null, null, null);
        return result;
    }
    // Summary:
    //     Returns the instances of the class that match a condition.
    // Parameters:
    //   condition:
    //     A WHERE condition to be used in retrieving the collection.
    public static WmiObjectCollection GetWhere(string condition)
    {
        WmiObjectCollection result = QueryInstances(null, condition, null);
        return result;
    }
    // Summary:
    //     Returns all instances of the class with the selected properties.
    // Parameters:
    //   selectedProperties:
    //     An array of property names to be retrieved.
    public static WmiObjectCollection GetSelected(string[] selectedProperties)
    {
        WmiObjectCollection result = QueryInstances(null, null, selectedProperties);
        return result;
    }
    // Summary:
    //     Returns the instances of the class that match a condition, with the selected
    //     properties.
    public static WmiObjectCollection GetSelected(string condition, string[] selectedProperties)
    {
        WmiObjectCollection result = QueryInstances(null, condition, selectedProperties);
        return result;
    }
    // Summary:
    //     Returns all instances of the class in a scope.
    // Parameters:
    //   mgtScope:
    //     A System.Management.ManagementScope that represents the WMI scope to be used.
    //
    //   options:
    //     An System.Management.EnumerationOptions that represents additional enumeration
    //     options.
    public static WmiObjectCollection GetAllInstances(ManagementScope mgtScope, EnumerationOptions options)
    {
        ManagementScope tempMgtScope = mgtScope;
        if ((tempMgtScope == null))
        {
            if ((staticManagementScope == null))
            {
                tempMgtScope = new ManagementScope();
                tempMgtScope.Path.NamespacePath = StringTable.DecodeString(234150384);
            }
            else
            {
                tempMgtScope = staticManagementScope;
            }
        }
        ManagementPath mgtPath = new ManagementPath();
        mgtPath.ClassName = StringTable.DecodeString(234129572);
        mgtPath.NamespacePath = StringTable.DecodeString(234150384);
        ManagementClass classobject = new ManagementClass(tempMgtScope, mgtPath, null);
        if ((options == null))
        {
            options = new EnumerationOptions();
            options.EnsureLocatable = true;
        }
        WmiObjectCollection theCollection = new WmiObjectCollection(classobject.GetInstances(options));
        return theCollection;
    }
    // Summary:
    //     Returns the instances of the class in a scope that match a condition.
    public static WmiObjectCollection GetWhereInScope(ManagementScope mgtScope, string condition)
    {
        WmiObjectCollection result = QueryInstances(mgtScope, condition, null);
        return result;
    }
    // Summary:
    //     Returns all instances of the class in a scope with the selected properties.
    public static WmiObjectCollection GetSelectedInScope(ManagementScope mgtScope, string[] selectedProperties)
    {
        WmiObjectCollection result = QueryInstances(mgtScope, null, selectedProperties);
        return result;
    }
    // Summary:
    //     Returns the instances of the class in a scope that match a condition, with
    //     the selected properties.
    // Parameters:
    //   mgtScope:
    //     A System.Management.ManagementScope that represents the WMI scope to be used.
    //
    //   condition:
    //     A WHERE condition to be used in retrieving the collection.
    //
    //   selectedProperties:
    //     An array of property names to be retrieved.
    public static WmiObjectCollection QueryInstances(ManagementScope mgtScope, string condition, string[] selectedProperties)
    {
        ManagementScope tempMgtScope = mgtScope;
        if ((tempMgtScope == null))
        {
            if ((staticManagementScope == null))
            {
                tempMgtScope = new ManagementScope();
                tempMgtScope.Path.NamespacePath = StringTable.DecodeString(234150384);
            }
            else
            {
                tempMgtScope = staticManagementScope;
            }
        }
        ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(tempMgtScope, new SelectQuery(StringTable.DecodeString(234129572), condition, selectedProperties));
        EnumerationOptions enumOptions = new EnumerationOptions();
        enumOptions.EnsureLocatable = true;
        objectSearcher.Options = enumOptions;
        WmiObjectCollection theCollection = new WmiObjectCollection(objectSearcher.Get());
        return theCollection;
    }
    // Summary:
    //     Creates a new instance of the class.
    [Browsable(true)]
    public static WmiObjectWrapper3 CreateNew()
    {
        ManagementScope mgtScope = null;
        if ((staticManagementScope == null))
        {
            mgtScope = new ManagementScope();
            mgtScope.Path.NamespacePath = defaultNamespace;
        }
        else
        {
            mgtScope = staticManagementScope;
        }
        ManagementPath mgtPath = new ManagementPath(mgmtClassName);
        ManagementClass managementClass = new ManagementClass(mgtScope, mgtPath, null);
        WmiObjectWrapper3 theWrapper = new WmiObjectWrapper3(managementClass.CreateInstance());
        return theWrapper;
    }
    // Summary:
    //     Deletes the wrapped object.
    [Browsable(true)]
    public void Delete()
    {
        wmiObject.Delete();
    }
}
