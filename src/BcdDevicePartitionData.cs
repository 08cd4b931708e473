using System;
using System.ComponentModel;
using System.Management;
using System.Collections;

public sealed class BcdDevicePartitionData : Component
{
    private BcdDevicePartitionData.WmiObjectProperties properties;

    // The WMI object that represents the current management object
    private ManagementObject managementObject;

    // Flag indicating whether property changes are written back immediately
    private bool autoCommit;

    // The embedded WMI object given to the constructor
    private ManagementBaseObject embeddedObject;

    // The generic WMI object that backs up properties above in all logic
    private ManagementBaseObject currentObject;

    // A flag indicating if the constructor was activated with an embedded WMI object
    private bool isEmbedded;
    // Constructor. Wraps a ManagementObject after checking that it is
    // of the expected class. This is used in the static methods below where the
    // WMI object is known to be a correctly typed object
    public BcdDevicePartitionData(ManagementObject obj)
    {

        Initialize();
        bool isInvalid = !CheckIfProperClass(obj);

        if (!isInvalid)
        {
            managementObject = obj;
            properties = new BcdDevicePartitionData.WmiObjectProperties(managementObject);
            currentObject = managementObject;
            return;
        }
        else
        {
            throw new ArgumentException("009~z^~{~d~M~Z~WVslTTdLsspTdLsuTTdL~[~z's~tdMz~SsuspT~Wr~aKsr~^pTFdL~opTpT^octqs^pTTdL~L");
        }

    }
    // Constructor. Wraps an embedded ManagementBaseObject after checking that it is
    // of the expected class
    public BcdDevicePartitionData(ManagementBaseObject obj)
    {

        Initialize();
        bool isInvalid = !CheckIfProperClass(obj);

        if (!isInvalid)
        {
            embeddedObject = obj;
            properties = new BcdDevicePartitionData.WmiObjectProperties(obj);
            currentObject = embeddedObject;
            isEmbedded = true;
            return;
        }
        else
        {
            throw new ArgumentException("009~z^~{~d~M~Z~WVslTTdLsspTdLsuTTdL~[~z's~tdMz~SsuspT~Wr~aKsr~^pTFdL~opTpT^octqs^pTTdL~L");
        }

    }
    // The namespace of the WMI class
    private static string namespaceName = "ExTOdVZTvPO~RNR";
    // The name of the WMI class that is expected as a backup-store for the various methods here
    private static string wmiClassName = "~SsuspT~Wr~aKsr~^pTFdL~obcd_lib";
    // The default scope used when no scope is given
    private static ManagementScope defaultScope = null;

    public string GetDefaultNamespacePath()
    {

        string path = "ExTOdVZTvPO~RNR";

        return path;

    }
    public string GetClassName()
    {

        string className = wmiClassName;

        if (!(currentObject == null))
        {

            if (!(currentObject.ClassPath == null))
            {

                className = ((string)(currentObject[("~Dz^OlsOBoss")]));

                if ((className == null) || className == string.Empty)
                {

                    className = wmiClassName;

                }

            }

        }

        return className;

    }
    public BcdDevicePartitionData.WmiObjectProperties GetSystemProperties()
    {

        BcdDevicePartitionData.WmiObjectProperties result = properties;

        return result;

    }
    public ManagementBaseObject GetWrappedObject()
    {

        ManagementBaseObject result = currentObject;

        return result;

    }
    public ManagementScope GetScope()
    {

        ManagementScope scope;

        if (!(isEmbedded != true))
        {
            scope = null;
        }
        else
        {
            scope = managementObject.Scope;
        }
        return scope;

    }
    public void SetScope(ManagementScope scope)
    {

        if (!(isEmbedded != true))
        {

        }
        else
        {
            managementObject.Scope = scope;
        }
    }
    public bool GetAutoCommit()
    {

        bool result = autoCommit;

        return result;

    }
    public void SetAutoCommit(bool value)
    {

        autoCommit = value;

    }
    public ManagementPath GetPath()
    {

        ManagementPath path;

        if (!(isEmbedded != true))
        {
            path = null;
        }
        else
        {
            path = managementObject.Path;
        }
        return path;

    }
    public void SetPath(ManagementPath path)
    {

        if (!(isEmbedded != true))
        {

        }
        else
        {

            bool isValid = CheckIfProperClass(null, path, null);

            if (!isValid)
            {
                throw new ArgumentException("009~z^~{~d~M~Z~WVslTTdLsspTdLsuTTdL~[~z's~tdMz~SsuspT~Wr~aKsr~^pTFdL~opTpT^octqs^pTTdL~L");
            }

            managementObject.Path = path;

        }
    }
    public static ManagementScope GetDefaultScope()
    {

        ManagementScope scope = defaultScope;

        return scope;

    }
    public static void SetDefaultScope(ManagementScope scope)
    {

        defaultScope = scope;

    }
    // Call this function to get the value of the name property of the object
    public string GetName()
    {

        string name = ((string)(currentObject[("~ShsMz~tdMz")]));

        return name;

    }
    // Call this function to set the value of the name property of the object
    public void SetName(string value)
    {

        currentObject[("~ShsMz~tdMz")] = value;

        if (isEmbedded != true && autoCommit == true)
        {
            managementObject.Put();
        }
    }
    // Returns true when the process id property holds no value
    public bool HasProcessIdValue()
    {

        bool result;

        if (!(currentObject[("~Dz^OlsOB~NddlsMscpTt")] == null))
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;

    }
    // Call this function to get the value of the process id property of the object
    public uint GetProcessId()
    {

        uint processId;

        if (!(currentObject[("~Dz^OlsOB~NddlsMscpTt")] == null))
        {
            processId = ((uint)(currentObject[("~Dz^OlsOB~NddlsMscpTt")]));
        }
        else
        {
            processId = System.Convert.ToUInt32(0);
        }
        return processId;

    }
    // Call this function to set the value of the process id property of the object
    public void SetProcessId(uint value)
    {

        currentObject[("~Dz^OlsOB~NddlsMscpTt")] = value;

        if (isEmbedded != true && autoCommit == true)
        {
            managementObject.Put();
        }
    }
    // Call this function to get the value of the volume path property of the object
    public string GetVolumePath()
    {

        string description = ((string)(currentObject[("~In~NdscVKO")]));

        return description;

    }
    // Call this function to set the value of the volume path property of the object
    public void SetVolumePath(string value)
    {

        currentObject[("~In~NdscVKO")] = value;

        if (isEmbedded != true && autoCommit == true)
        {
            managementObject.Put();
        }
    }
    // Private method to validate that a path points to an object of the correct class
    private bool CheckIfProperClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
    {

        if (path != null && (0 == System.String.Compare(path.ClassName, GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture)))
        {

            return true;

        }

        return CheckIfProperClass(new ManagementObject(scope, path, options));

    }
    // Private method to validate an input WMI object to make sure that its the correct class type.
    private bool CheckIfProperClass(ManagementBaseObject obj)
    {

        if (obj != null && (0 == System.String.Compare(((string)(obj[("~Dz^OlsOBoss")])), GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture)))
        {

            return true;

        }

        System.Array derivation = ((System.Array)(obj[("~Dz^OlsOB~s]Ookp")]));

        if (!(derivation == null))
        {

            for (int index = 0; index < derivation.Length; index = index + 1)
            {

                if ((0 == System.String.Compare(((string)(derivation.GetValue(index))), GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture)))
                {
                    return true;
                }

            }

        }

        return false;

    }
    // An explicit method to reset the name property
    private void ResetName()
    {

        currentObject[("~ShsMz~tdMz")] = null;

        if (isEmbedded != true && autoCommit == true)
        {
            managementObject.Put();
        }
    }
    // A method that lets you know if the process id property holds a non null value.
    private bool ShouldSerializeProcessId()
    {

        bool result;

        if (!(HasProcessIdValue() == false))
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;

    }
    // An explicit method to reset the process id property
    private void ResetProcessId()
    {

        currentObject[("~Dz^OlsOB~NddlsMscpTt")] = null;

        if (isEmbedded != true && autoCommit == true)
        {
            managementObject.Put();
        }
    }
    // An explicit method to reset the volume path property
    private void ResetVolumePath()
    {

        currentObject[("~In~NdscVKO")] = null;

        if (isEmbedded != true && autoCommit == true)
        {
            managementObject.Put();
        }
    }
    // Method to persist the WMI object
    [Browsable(true)]
    public void Commit()
    {

        if (isEmbedded != true)
        {
            managementObject.Put();
        }
    }
    // Method to persist the WMI object
    [Browsable(true)]
    public void CommitWithOptions(PutOptions options)
    {

        if (isEmbedded != true)
        {
            managementObject.Put(options);
        }
    }
    // Method that initializes the flags of this object.
    private void Initialize()
    {

        autoCommit = true;
        isEmbedded = false;

    }
    // Accessor to the generated namespace
    private static string GetGeneratedNamespace()
    {

        string generatedNamespace = ("~OpTcd^Vvslcuvm]OdOO~tulTgot~uf~{KF]XXNNPAAOcyO]Sz~s]OdO]]|AKTPAsoAdVOXcOcdhKNZTsT]");

        return generatedNamespace;

    }
    // Private method to initialize an object
    private void InitializeObject(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
    {

        Initialize();

        if (!(path == null))
        {

            bool isValid = CheckIfProperClass(scope, path, options);

            if (!isValid)
            {
                throw new ArgumentException("009~z^~{~d~M~Z~WVslTTdLsspTdLsuTTdL~[~z's~tdMz~SsuspT~Wr~aKsr~^pTFdL~opTpT^octqs^pTTdL~L");
            }

        }

        managementObject = new ManagementObject(scope, path, options);
        properties = new BcdDevicePartitionData.WmiObjectProperties(managementObject);
        currentObject = managementObject;

    }
    // Get-only static method to get a collection of objects. It returns in a custom collection 
    // form to provide type-safety
    public static BcdDevicePartitionData.WmiObjectCollection GetAllInstances()
    {

        BcdDevicePartitionData.WmiObjectCollection instances = QueryInstances(null, null, null);

        return instances;

    }
    // Get-only static method to get a collection of objects. It returns in a custom collection 
    // form to provide type-safety
    public static BcdDevicePartitionData.WmiObjectCollection GetInstancesWhere(string condition)
    {

        BcdDevicePartitionData.WmiObjectCollection instances = QueryInstances(null, condition, null);

        return instances;

    }
    // An overload method that can be used to specify which props to retrieve
    public static BcdDevicePartitionData.WmiObjectCollection GetInstancesWithSelect(string[] selectedProperties)
    {

        BcdDevicePartitionData.WmiObjectCollection instances = QueryInstances(null, null, selectedProperties);

        return instances;

    }
    // An overload method that can be used for fine-tuning of the retrieval request
    public static BcdDevicePartitionData.WmiObjectCollection GetInstancesWhereWithSelect(string condition, string[] selectedProperties)
    {

        BcdDevicePartitionData.WmiObjectCollection instances = QueryInstances(null, condition, selectedProperties);

        return instances;

    }
    public static BcdDevicePartitionData.WmiObjectCollection GetInstancesInScope(ManagementScope scope, EnumerationOptions options)
    {

        if (scope == null)
        {

            if (defaultScope == null)
            {
                scope = new ManagementScope();
                scope.Path.NamespacePath = "ExTOdVZTvPO~RNR";
            }
            else
            {
                scope = defaultScope;
            }

        }

        ManagementPath path = new ManagementPath();
        path.ClassName = "~SsuspT~Wr~aKsr~^pTFdL~obcd_lib";
        path.NamespacePath = "ExTOdVZTvPO~RNR";

        ManagementClass managementClass = new ManagementClass(scope, path, null);

        if (options == null)
        {

            options = new EnumerationOptions();
            options.EnsureLocatable = true;

        }

        BcdDevicePartitionData.WmiObjectCollection instances = new BcdDevicePartitionData.WmiObjectCollection(managementClass.GetInstances(options));

        return instances;

    }
    public static BcdDevicePartitionData.WmiObjectCollection GetInstancesInScopeWhere(ManagementScope scope, string condition)
    {

        BcdDevicePartitionData.WmiObjectCollection instances = QueryInstances(scope, condition, null);

        return instances;

    }
    public static BcdDevicePartitionData.WmiObjectCollection GetInstancesInScopeWithSelect(ManagementScope scope, string[] selectedProperties)
    {

        BcdDevicePartitionData.WmiObjectCollection instances = QueryInstances(scope, null, selectedProperties);

        return instances;

    }
    public static BcdDevicePartitionData.WmiObjectCollection QueryInstances(ManagementScope scope, string condition, string[] selectedProperties)
    {

        if (scope == null)
        {

            if (defaultScope == null)
            {
                scope = new ManagementScope();
                scope.Path.NamespacePath = "ExTOdVZTvPO~RNR";
            }
            else
            {
                scope = defaultScope;
            }
        }

        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, new SelectQuery("~SsuspT~Wr~aKsr~^pTFdL~obcd_lib", condition, selectedProperties));

        EnumerationOptions options = new EnumerationOptions();
        options.EnsureLocatable = true;

        searcher.Options = options;
        return new BcdDevicePartitionData.WmiObjectCollection(searcher.Get());

    }
    // Creates a new instance of the WMI class
    [Browsable(true)]
    public static BcdDevicePartitionData CreateNewInstance()
    {

        ManagementScope scope = null;

        if (!(defaultScope == null))
        {
            scope = defaultScope;
        }
        else
        {
            scope = new ManagementScope();
            scope.Path.NamespacePath = namespaceName;
        }

        ManagementPath path = new ManagementPath(wmiClassName);

        ManagementClass managementClass = new ManagementClass(scope, path, null);
        return new BcdDevicePartitionData(managementClass.CreateInstance());

    }
    // Helper method to let you explicitly delete the WMI object instead of relying on GC
    [Browsable(true)]
    public void DeleteInstance()
    {

        managementObject.Delete();

    }
    public sealed class WmiObjectTypeConverter : TypeConverter
    {
        private TypeConverter baseConverter;
        private System.Type baseType;
        public WmiObjectTypeConverter(System.Type type)
        {
            baseConverter = TypeDescriptor.GetConverter(type);
            baseType = type;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            return baseConverter.CanConvertFrom(context, sourceType);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        {
            return baseConverter.CanConvertTo(context, destinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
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
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributeFilter)
        {
            return baseConverter.GetProperties(context, value, attributeFilter);
        }
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return baseConverter.GetPropertiesSupported(context);
        }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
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
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {

            if (((baseType.BaseType == typeof(System.Enum))))
            {

                if (((object)value).GetType().Equals(destinationType))
                {

                    return (value);

                }

                else if ((value == null) && (context != null) && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
                {

                    return "~N]scOwlKFVw~o^NXwAOOFswKw~o~OOyAOOFsNKFVGw~sulZysFVw~OPPVKOVTFG~yKIFw~loKZAV~FVO]K~zHFXO~O]Z";

                }
                else
                {

                    return baseConverter.ConvertTo(context, culture, value, destinationType);

                }

            }
            else if (((baseType == typeof(bool)) && (baseType.BaseType == typeof(System.ValueType))))
            {

                if ((value == null) && (context != null) && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
                {

                    return (string.Empty);

                }

                else
                {

                    return baseConverter.ConvertTo(context, culture, value, destinationType);

                }

            }

            else if ((context != null) && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
            {

                return (string.Empty);

            }
            else
            {

                return baseConverter.ConvertTo(context, culture, value, destinationType);

            }

        }
    }
    public sealed class WmiObjectCollection : System.Collections.ICollection, System.Collections.IEnumerable
    {

        private ManagementObjectCollection collection;

        public WmiObjectCollection(ManagementObjectCollection objectCollection)
        {
            collection = objectCollection;
        }
        public int Count
        {
            get
            {
                int count = collection.Count;
                return count;
            }
        }
        public bool IsSynchronized
        {
            get
            {
                bool isSynchronized = collection.IsSynchronized;
                return isSynchronized;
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
            collection.CopyTo(array, index);
            int position = 0;

            while (position < array.Length)
            {

                array.SetValue(new BcdDevicePartitionData((ManagementObject)(array.GetValue(position))), position);

                position = position + 1;

            }

        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new BcdDevicePartitionData.WmiObjectCollection.WmiObjectEnumerator(collection.GetEnumerator());
        }
        public sealed class WmiObjectEnumerator : System.Collections.IEnumerator
        {

            private ManagementObjectCollection.ManagementObjectEnumerator enumerator;

            public WmiObjectEnumerator(ManagementObjectCollection.ManagementObjectEnumerator objectEnumerator)
            {
                enumerator = objectEnumerator;
            }
            public object Current
            {
                get
                {
                    object current = new BcdDevicePartitionData((ManagementObject)(enumerator.Current));
                    return current;
                }
            }
            public bool MoveNext()
            {
                return enumerator.MoveNext();
            }
            public void Reset()
            {

                enumerator.Reset();

            }
        }
    }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class WmiObjectProperties
    {
        private ManagementBaseObject systemObject;
        public WmiObjectProperties(ManagementBaseObject obj)
        {
            systemObject = obj;
        }
        public int GetCounter()
        {
            return ((int)(systemObject[("~IsWuk~dz")]));
        }
        public string GetClassName()
        {
            return ((string)(systemObject[("~Dz^OlsOBoss")]));
        }
        public string GetCaption()
        {
            return ((string)(systemObject[("~DsDmO~uit")]));
        }
        public string GetStatus()
        {
            return ((string)(systemObject[("~Ds]~e~x~`l")]));
        }
        public string GetVersion()
        {
            return ((string)(systemObject[("~ExT~{sIVT")]));
        }
        public int GetExitCode()
        {
            return ((int)(systemObject[("~Us~yKVswG~yN")]));
        }
        public string[] GetDerivation()
        {
            return ((string[])(systemObject[("~Dz^OlsOB~s]Ookp")]));
        }
        public string GetObjectPath()
        {
            return ((string)(systemObject[("~]GG~t~N]sc")]));
        }
        public string GetServer()
        {
            return ((string)(systemObject[("~{tKa~NsOw~]GG~gKPSwl]")]));
        }
        public string GetSource()
        {
            return ((string)(systemObject[("~XcHsOBoAdVOX~_ts~_ts~_ts")]));
        }
    }
}
