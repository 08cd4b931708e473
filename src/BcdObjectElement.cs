using System;
using System.Management;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

/// <summary>
/// Wraps an instance of a WMI class, either bound to a live object or embedded.
/// </summary>
public sealed class BcdObjectElement : Component
{
    private WmiObjectProperties propertyData;
    private ManagementObject wmiObject;
    private bool updated;
    private ManagementBaseObject embeddedObject;
    private ManagementBaseObject wmiLocalObject;
    private bool embedded;

    /// <summary>
    /// Wraps a live WMI object.
    /// </summary>
    /// <param name="obj">The WMI object.</param>
    public BcdObjectElement(ManagementObject obj)
    {
        Initialize();
        if (!IsObjectPath(obj))
            throw new ArgumentException(StringTable.DecodeString(234150351));

        wmiObject = obj;
        propertyData = new WmiObjectProperties(wmiObject);
        wmiLocalObject = wmiObject;
    }

    /// <summary>
    /// Wraps an embedded WMI object.
    /// </summary>
    /// <param name="obj">The embedded WMI object.</param>
    public BcdObjectElement(ManagementBaseObject obj)
    {
        Initialize();
        if (!IsObjectPath(obj))
            throw new ArgumentException(StringTable.DecodeString(234150351));

        embeddedObject = obj;
        propertyData = new WmiObjectProperties(obj);
        wmiLocalObject = embeddedObject;
        embedded = true;
    }

    private static string managedNamespace = StringTable.DecodeString(234150384);
    private static string managedClassName = StringTable.DecodeString(234150230);
    private static ManagementScope staticScope = null;

    /// <summary>
    /// Gets the namespace path of the wrapped class.
    /// </summary>
    public string GetNamespacePath()
    {
        return StringTable.DecodeString(234150384);
    }

    /// <summary>
    /// Gets the class name of the wrapped object.
    /// </summary>
    public string GetClassName()
    {
        string managedClass = managedClassName;

        if (wmiLocalObject != null)
        {
            if (wmiLocalObject.ClassPath != null)
            {
                managedClass = (string)wmiLocalObject[StringTable.DecodeString(234149942)];
                if (managedClass == null || managedClass == string.Empty)
                    managedClass = managedClassName;
            }
        }

        return managedClass;
    }

    /// <summary>
    /// Gets the system properties of the wrapped object.
    /// </summary>
    public WmiObjectProperties GetSystemProperties()
    {
        return propertyData;
    }

    /// <summary>
    /// Gets the wrapped object.
    /// </summary>
    public ManagementBaseObject GetBaseObject()
    {
        return wmiLocalObject;
    }

    /// <summary>
    /// Gets the scope of the object, or null if it is embedded.
    /// </summary>
    public ManagementScope GetScope()
    {
        return embedded ? null : wmiObject.Scope;
    }

    /// <summary>
    /// Sets the scope of the object unless it is embedded.
    /// </summary>
    public void SetScope(ManagementScope scope)
    {
        if (!embedded) wmiObject.Scope = scope;
    }

    /// <summary>
    /// Gets whether changes are saved at once.
    /// </summary>
    public bool GetAutoCommit()
    {
        return updated;
    }

    /// <summary>
    /// Sets whether changes are saved at once.
    /// </summary>
    public void SetAutoCommit(bool value)
    {
        updated = value;
    }

    /// <summary>
    /// Gets the path of the object, or null if it is embedded.
    /// </summary>
    public ManagementPath GetManagementPath()
    {
        return embedded ? null : wmiObject.Path;
    }

    /// <summary>
    /// Sets the path of the object unless it is embedded.
    /// </summary>
    public void SetManagementPath(ManagementPath path)
    {
        if (!embedded)
        {
            if (!IsClassPath(null, path, null))
                throw new ArgumentException(StringTable.DecodeString(234150351));
            wmiObject.Path = path;
        }
    }

    /// <summary>
    /// Gets the default scope used by the static queries.
    /// </summary>
    public static ManagementScope GetDefaultScope()
    {
        return staticScope;
    }

    /// <summary>
    /// Sets the default scope used by the static queries.
    /// </summary>
    public static void SetDefaultScope(ManagementScope scope)
    {
        staticScope = scope;
    }

    public string GetId()
    {
        return (string)wmiLocalObject[StringTable.DecodeString(234150399)];
    }

    public void SetId(string value)
    {
        wmiLocalObject[StringTable.DecodeString(234150399)] = value;
        if (!embedded && updated)
            wmiObject.Put();
    }

    public string GetDescription()
    {
        return (string)wmiLocalObject[StringTable.DecodeString(234150152)];
    }

    public void SetDescription(string value)
    {
        wmiLocalObject[StringTable.DecodeString(234150152)] = value;
        if (!embedded && updated)
            wmiObject.Put();
    }

    public string GetDisplayName()
    {
        return (string)wmiLocalObject[StringTable.DecodeString(234150167)];
    }

    public void SetDisplayName(string value)
    {
        wmiLocalObject[StringTable.DecodeString(234150167)] = value;
        if (!embedded && updated)
            wmiObject.Put();
    }

    /// <summary>
    /// Gets whether the numeric value is null.
    /// </summary>
    public bool IsNumericNull()
    {
        return wmiLocalObject[StringTable.DecodeString(234150187)] == null;
    }

    /// <summary>
    /// Gets the numeric value, or 0 if it is null.
    /// </summary>
    public uint GetNumericValue()
    {
        return (wmiLocalObject[StringTable.DecodeString(234150187)] == null)
                    ? Convert.ToUInt32(0) : (uint)wmiLocalObject[StringTable.DecodeString(234150187)];
    }

    public void SetNumericValue(uint value)
    {
        wmiLocalObject[StringTable.DecodeString(234150187)] = value;
        if (!embedded && updated)
            wmiObject.Put();
    }

    /// <summary>
    /// Checks that the path names this class, or else that the object it leads to is of this class.
    /// </summary>
    private bool IsClassPath(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
    {
        if (path != null && string.Compare(path.ClassName, GetClassName(), true, CultureInfo.InvariantCulture) == 0)
            return true;

        return IsObjectPath(new ManagementObject(scope, path, options));
    }

    /// <summary>
    /// Checks that the object is of this class or derives from it.
    /// </summary>
    private bool IsObjectPath(ManagementBaseObject obj)
    {
        if (obj != null && string.Compare((string)obj[StringTable.DecodeString(234149942)], GetClassName(), true, CultureInfo.InvariantCulture) == 0)
            return true;

        Array superClasses = (Array)obj[StringTable.DecodeString(234150286)];
        if (superClasses != null)
            for (int i = 0; i < superClasses.Length; i++)
                if (string.Compare((string)superClasses.GetValue(i), GetClassName(), true, CultureInfo.InvariantCulture) == 0)
                    return true;
        return false;
    }

    /// <summary>
    /// Saves the object to WMI using the default put options.
    /// </summary>
    [Browsable(true)]
    public void CommitChanges()
    {
        if (!embedded)
            wmiObject.Put();
    }

    /// <summary>
    /// Saves the object to WMI using the given put options.
    /// </summary>
    [Browsable(true)]
    public void CommitChangesWithOptions(PutOptions putOptions)
    {
        if (!embedded)
            wmiObject.Put(putOptions);
    }

    private void Initialize()
    {
        this.updated = true;
        this.embedded = false;
    }

    private static string GetObjectPath()
    {
        return StringTable.DecodeString(234150198);
    }

    private void InitializeObject(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
    {
        Initialize();

        if (path != null)
            if (!IsClassPath(scope, path, options))
                throw new ArgumentException(StringTable.DecodeString(234150351));

        wmiObject = new ManagementObject(scope, path, options);
        propertyData = new WmiObjectProperties(wmiObject);
        wmiLocalObject = wmiObject;
    }

    public static WmiObjectCollection GetAll()
    {
        return QueryInstances(null, null, null);
    }

    public static WmiObjectCollection GetWhere(string condition)
    {
        return QueryInstances(null, condition, null);
    }

    public static WmiObjectCollection GetSelected(string[] selectedProperties)
    {
        return QueryInstances(null, null, selectedProperties);
    }

    public static WmiObjectCollection GetWhereSelected(string condition, string[] selectedProperties)
    {
        return QueryInstances(null, condition, selectedProperties);
    }

    /// <summary>
    /// Retrieves all instances with the given enumeration options.
    /// </summary>
    public static WmiObjectCollection GetAllWithOptions(ManagementScope scope, EnumerationOptions options)
    {
        if (scope == null)
            if (staticScope == null)
                scope = new ManagementScope { Path = { NamespacePath = StringTable.DecodeString(234150384) } };
            else
                scope = staticScope;

        ManagementPath path = new ManagementPath();
        path.ClassName = StringTable.DecodeString(234150230);
        path.NamespacePath = StringTable.DecodeString(234150384);

        ManagementClass managementClass = new ManagementClass(scope, path, null);
        if (options == null)
            options = new EnumerationOptions { EnsureLocatable = true };
        return new WmiObjectCollection(managementClass.GetInstances(options));
    }

    public static WmiObjectCollection GetWhereInScope(ManagementScope scope, string condition)
    {
        return QueryInstances(scope, condition, null);
    }

    public static WmiObjectCollection GetSelectedInScope(ManagementScope scope, string[] selectedProperties)
    {
        return QueryInstances(scope, null, selectedProperties);
    }

    /// <summary>
    /// Queries the instances of the class.
    /// </summary>
    /// <param name="scope">The scope to query; if null, the default scope is used.</param>
    /// <param name="condition">The WQL condition clause.</param>
    /// <param name="selectedProperties">The properties to select.</param>
    public static WmiObjectCollection QueryInstances(ManagementScope scope, string condition, string[] selectedProperties)
    {
        if (scope == null)
            if (staticScope == null)
                scope = new ManagementScope { Path = { NamespacePath = StringTable.DecodeString(234150384) } };
            else
                scope = staticScope;

        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope,
            new SelectQuery(StringTable.DecodeString(234150230), condition, selectedProperties));
        searcher.Options = new EnumerationOptions { EnsureLocatable = true };
        return new WmiObjectCollection(searcher.Get());
    }

    /// <summary>
    /// Creates a new instance of the class.
    /// </summary>
    [Browsable(true)]
    public static BcdObjectElement CreateNew()
    {
        ManagementScope managementScope = null;
        if (staticScope == null)
        {
            managementScope = new ManagementScope
                              { Path = { NamespacePath = managedNamespace } };
        }
        else
            managementScope = staticScope;

        ManagementPath path = new ManagementPath(managedClassName);
        ManagementClass clas = new ManagementClass(managementScope, path, null);

        return new BcdObjectElement(clas.CreateInstance());
    }

    /// <summary>
    /// Deletes the object from WMI.
    /// </summary>
    [Browsable(true)]
    public void Remove()
    {
        wmiObject.Delete();
    }

    /// <summary>
    /// Type converter that forwards to the converter of the underlying type.
    /// </summary>
    public sealed class WmiTypeConverter : TypeConverter
    {
        private TypeConverter baseConverter;
        private Type expandedType;

        public WmiTypeConverter(Type type)
        {
            baseConverter = TypeDescriptor.GetConverter(type);
            expandedType = type;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return baseConverter.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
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

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return baseConverter.GetProperties(context, value, attributes);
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

        /// <summary>
        /// Converts the value, giving a placeholder for null values that are not to be serialized.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (expandedType.BaseType == typeof(Enum))
            {
                if (value != null && value.GetType() == destinationType)
                    return value;

                if (value == null && context != null && !context.PropertyDescriptor.ShouldSerializeValue(context.Instance))
                    return StringTable.DecodeString(234149906);

                return baseConverter.ConvertTo(context, culture, value, destinationType);
            }

            if (expandedType == typeof(bool) && expandedType.BaseType == typeof(ValueType))
            {
                if (value == null && context != null && !context.PropertyDescriptor.ShouldSerializeValue(context.Instance))
                    return string.Empty;

                return baseConverter.ConvertTo(context, culture, value, destinationType);
            }

            if (context != null && !context.PropertyDescriptor.ShouldSerializeValue(context.Instance))
                return string.Empty;

            return baseConverter.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Collection of wrapped WMI objects.
    /// </summary>
    public sealed class WmiObjectCollection : ICollection, IEnumerable
    {
        private ManagementObjectCollection collection;

        public WmiObjectCollection(ManagementObjectCollection objects)
        {
            collection = objects;
        }

        public int Count
        {
            get { return collection.Count; }
        }

        public bool IsSynchronized
        {
            get { return collection.IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// Copies the collection to an array, wrapping each object.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            collection.CopyTo(array, index);
            for (int i = 0; i < array.Length; i++)
                array.SetValue(new BcdObjectElement((ManagementObject)array.GetValue(i)), i);
        }

        public IEnumerator GetEnumerator()
        {
            return new WmiObjectEnumerator(collection.GetEnumerator());
        }

        /// <summary>
        /// Enumerator that wraps each object it returns.
        /// </summary>
        public sealed class WmiObjectEnumerator : IEnumerator
        {
            private ManagementObjectCollection.ManagementObjectEnumerator innerEnumerator;

            public WmiObjectEnumerator(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
            {
                innerEnumerator = enumerator;
            }

            public object Current
            {
                get { return new BcdObjectElement((ManagementObject)innerEnumerator.Current); }
            }

            public bool MoveNext()
            {
                return innerEnumerator.MoveNext();
            }

            public void Reset()
            {
                innerEnumerator.Reset();
            }
        }
    }

    /// <summary>
    /// System properties of a WMI object.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class WmiObjectProperties
    {
        private ManagementBaseObject wmiObject;

        public WmiObjectProperties(ManagementBaseObject obj)
        {
            wmiObject = obj;
        }

        public int GetGenus()
        {
            return (int)wmiObject[StringTable.DecodeString(234149928)];
        }

        public string GetClassNameProperty()
        {
            return (string)wmiObject[StringTable.DecodeString(234149942)];
        }

        public string GetSuperClass()
        {
            return (string)wmiObject[StringTable.DecodeString(234149956)];
        }

        public string GetDynasty()
        {
            return (string)wmiObject[StringTable.DecodeString(234149975)];
        }

        public string GetRelativePath()
        {
            return (string)wmiObject[StringTable.DecodeString(234149991)];
        }

        public int GetPropertyCount()
        {
            return (int)wmiObject[StringTable.DecodeString(234150007)];
        }

        public string[] GetDerivation()
        {
            return (string[])wmiObject[StringTable.DecodeString(234150286)];
        }

        public string GetServer()
        {
            return (string)wmiObject[StringTable.DecodeString(234150305)];
        }

        public string GetNamespace()
        {
            return (string)wmiObject[StringTable.DecodeString(234150320)];
        }

        public string GetPathProperty()
        {
            return (string)wmiObject[StringTable.DecodeString(234150338)];
        }
    }
}
