using System;
using System.ComponentModel;
using System.Management;
using System.Globalization; 
using System.Collections;

public sealed class BcdStringElement : Component
{
    // Private members
    private ObjectProperties  data;
    private ManagementObject  priv;
    private bool              isModified;
    private ManagementBaseObject embedded;
    private ManagementBaseObject initWmi;
    private bool              isEmbedded;

    /// <summary>
    /// Class constructor from System.Management.ManagementObject
    /// </summary>
    public BcdStringElement (ManagementObject theObject)
    {
        // Initialize private members
        Init();
        // The class check runs before any member is assigned, so a mismatching object leaves no
        // partially bound wrapper behind.
        if (CheckIfProperClass(theObject) != true)
        {
            throw new ArgumentException("Class name does not match.");
        }
        priv         = theObject;
        data         = new ObjectProperties(priv);
        initWmi      = priv;

    }

    /// <summary>
    /// Class constructor from System.Management.ManagementBaseObject
    /// </summary>
    public BcdStringElement (ManagementBaseObject theObject)
    {
        // Initialize private members
        Init();
        if (CheckIfProperClass(theObject) != true)
        {
            throw new ArgumentException("Class name does not match.");
        }
        // Objects passed as a ManagementBaseObject are treated as embedded: they have no scope or
        // path of their own and are never committed with Put.
        embedded   = theObject;
        data       = new ObjectProperties(theObject)     ;
        initWmi    = embedded  ;
        isEmbedded = true;
    }

    // Theentire scope of this WMI class and its default values
    private static string  scopeStr   = "COMPUTER\\ROOT\\BCD";
    private static string  classStr   = "BcdStringElement";
    private static ManagementScope staticManagementScope;

    /// <summary>
    /// The WMI namespace of the class
    /// </summary>
    public string GetNamespacePath()
    {
        return "COMPUTER\\ROOT\\BCD";

    }

    /// <summary>
    /// The WMI class name: "BcdStringElement"
    /// </summary>
    public string GetClassName()
    {
        string className = BcdStringElement.classStr;
        // The name is read from the wrapped object when one is set, falling back to the default
        // class name when it is missing or empty; the class checks rely on this value.
        if(initWmi != null)
            if(initWmi.ClassPath != null)
                {
                    className = (string) initWmi["__CLASS"];
                    if(className == null || className == string.Empty)
                    className = BcdStringElement.classStr;
                }
        return className;
    }

    /// <summary>
    /// The class properties wrapper
    /// </summary>
    public ObjectProperties GetSystemProperties()
    {
        return data;
    }

    /// <summary>
    /// The underlying WMI object
    /// </summary>
    public  ManagementBaseObject GetBaseObject()
    {
         return initWmi;
    }

    /// <summary>
    /// The underlying WMI object's scope
    /// </summary>
    public ManagementScope GetScope()
    {
        // Embedded objects have no scope, so null is returned and SetScope ignores the value.
        if (isEmbedded == false)
         return priv.Scope;
        else
         return null;

    }

    /// <summary>
    /// Sets the underlying WMI object's scope
    /// </summary>
    public void SetScope(ManagementScope value)
    {
        if(isEmbedded == false)
            priv.Scope = value;

    }

    /// <summary>
    /// The underlying WMI object's auto-commit mode flag
    /// </summary>
    public bool GetAutoCommit()
    {
        // This flag is the auto-commit switch, not a record of pending changes.
        return isModified;
    }

    /// <summary>
    /// Sets the underlying WMI object's auto-commit mode flag
    /// </summary>
    public void SetAutoCommit(bool value)
    {
        isModified = value;
    }

    /// <summary>
    /// The underlying WMI object's path
    /// </summary>
    public ManagementPath GetPath()
    {
        if (isEmbedded == false)
         return priv.Path;
        else
         return null;
    }

    /// <summary>
    /// Sets the underlying WMI object's path
    /// </summary>
    public void SetPath(ManagementPath value)
    {
        // For embedded objects the path cannot be changed and the call is silently ignored.
        if(isEmbedded == false)
        {
            // The new path must name this class or a class derived from it, otherwise the old path
            // is kept and an exception is thrown.
            if(CheckIfProperClass(null, value, null) !=true)
                throw new ArgumentException("Class name does not match.");

            priv.Path = value;
        }
    }

    /// <summary>
    /// The static WMI scope used as default scope (if set) in new instances
    /// (else WMI namespace defaults (the BCD default) are used)
    /// </summary>
    public static ManagementScope GetDefaultScope()
    {
        return BcdStringElement.staticManagementScope;
    }

    /// <summary>
    /// Sets the static WMI scope used as default scope in new instances
    /// </summary>
    public static void SetDefaultScope(ManagementScope value)
    {
        BcdStringElement.staticManagementScope = value;
    }

    public string GetPrimaryText()
    {
        return (string) initWmi[StringTable.DecodeString(234150152)];
    }

    public void SetPrimaryText(string value)
    {
        initWmi[StringTable.DecodeString(234150152)] = value;
        // Setters commit immediately only for a bound object in auto-commit mode; otherwise the
        // change stays local until Save or SaveWithOptions is called.
        if (!isEmbedded && isModified)
            priv.Put();
    }

    public string GetSecondaryText()
    {
        return (string) initWmi[StringTable.DecodeString(234150167)];
    }

    public void SetSecondaryText(string value)
    {
        initWmi[StringTable.DecodeString(234150167)] = value;
        if (!isEmbedded && isModified)
            priv.Put();
    }

    public string GetString()
    {
        return (string) initWmi[StringTable.DecodeString(234145614)];
    }

    public void SetString(string value)
    {
        initWmi[StringTable.DecodeString(234145614)] = value;
        if (!isEmbedded && isModified)
            priv.Put();
    }

    public bool IsUnsignedValueNull()
    {
        return initWmi[StringTable.DecodeString(234150187)] == null;
    }

    public uint GetUnsignedValue()
    {
        // A missing value reads as 0, so callers that must tell "unset" from 0 use
        // IsUnsignedValueNull first.
        if (initWmi[StringTable.DecodeString(234150187)] == null)
            return Convert.ToUInt32(0);

        return (uint) initWmi[StringTable.DecodeString(234150187)];
    }

    public void SetUnsignedValue(uint value)
    {
        initWmi[StringTable.DecodeString(234150187)] = value;
        if (!isEmbedded && isModified)
            priv.Put();
    }

    // Methods

    /// <summary>
    /// Returns true if the passed path is valid for the class path
    /// </summary>
    private bool CheckIfProperClass(ManagementScope mgmtScope, ManagementPath path, ObjectGetOptions OptionsParam)
    {
      // A path whose class name matches is accepted without contacting the service; otherwise the
      // object is bound from the scope and path and its class and derivation chain are checked
      // instead.
      return 	(path != null && string.Compare(path.ClassName, GetClassName(), true, CultureInfo.InvariantCulture) == 0) ||
                (CheckIfProperClass(new ManagementObject(mgmtScope, path, OptionsParam)));

    }

    /// <summary>
    /// Returns true if the passed object is valid for the class path
    /// </summary>
    private bool CheckIfProperClass(ManagementBaseObject theObject)
    {
         // Comparison is case-insensitive and culture-invariant, so a class name in any casing is
         // accepted.
         if ((theObject != null) && string.Compare((string)theObject["__CLASS"], GetClassName(), true, CultureInfo.InvariantCulture ) ==0)
         {
          return true;
         }

         // Reached also when theObject is null, so a null argument fails here on the indexer
         // rather than returning false.
         System.Array parents = (System.Array)theObject["__DERIVATION"];
         if (parents != null)
         {
          // Derived classes are accepted: any ancestor listed in the derivation chain that matches
          // the expected class name counts as a match.
          for (int i = 0; i < parents.Length; i++)
          {
              if(string.Compare((string)parents.GetValue(i), GetClassName(), true, CultureInfo.InvariantCulture) == 0)
              {
               return true; //found AllowedClassName in the derivation chain
              }
          }
         }

         return false; //no match
    }

    private void ResetPrimaryText()
    {
        initWmi[StringTable.DecodeString(234150152)] = null;
        if (!isEmbedded && isModified)
            priv.Put();
    }

    private void ResetSecondaryText()
    {
        initWmi[StringTable.DecodeString(234150167)] = null;
        if (!isEmbedded && isModified)
            priv.Put();
    }

    private void ResetString()
    {
        initWmi[StringTable.DecodeString(234145614)] = null;
        if (!isEmbedded && isModified)
            priv.Put();
    }

    /// <summary>
    /// Used by designer serialization: the value is written only when it is present.
    /// </summary>
    private bool ShouldSerializeUnsignedValue()
    {
        return !IsUnsignedValueNull();
    }

    private void ResetUnsignedValue()
    {
        initWmi[StringTable.DecodeString(234150187)] = null;
        if (!isEmbedded && isModified)
            priv.Put();
    }

    /// <summary>
    /// Commits the object
    /// </summary>
    [Browsable(true)]
    public void Save()
    {
        if (!isEmbedded)
            priv.Put();
    }

    /// <summary>
    /// Commits the object with options
    /// </summary>
    [Browsable(true)]
    public void SaveWithOptions(PutOptions options)
    {
        if (!isEmbedded)
            priv.Put(options);

    }

    // Private methods

    void Init()
    {
        // New wrappers start in auto-commit mode, so each setter call writes to the store unless
        // SetAutoCommit(false) is called first.
        isModified    = true;
        isEmbedded    = false;
        return;
    }

    static string DefaultPath()
    {
        return scopeStr + ":" + classStr;

    }

    private void ConstructEmbedded(ManagementScope mgmtScope,ManagementPath mgmtPath, ObjectGetOptions getOptions)
    {
        Init();
        // A null path skips the class check and binds an unbound object in the given scope.
        if(mgmtPath != null)
        {
            if (CheckIfProperClass(mgmtScope, mgmtPath, getOptions) != true)
            {
                throw new ArgumentException("Class name does not match.");
            }
        }

        priv      = new ManagementObject(mgmtScope, mgmtPath, getOptions);
        data      = new ObjectProperties(priv);
        initWmi   = priv;
        return;
    }

    /// <summary>
    /// Enumerates all instances of this class in the default scope (BCD)
    /// </summary>
    public static WmiObjectCollection GetAll()
    {
        return BcdStringElement.QueryInstances(null, null, null);
    }

    /// <summary>
    /// Enumerates the instances of this class that match the condition
    /// </summary>
    public static WmiObjectCollection GetByCondition(string condition)
    {
        return BcdStringElement.QueryInstances(null, condition, null);
    }

    /// <summary>
    /// Enumerates all instances of this class with the selected properties
    /// </summary>
    public static WmiObjectCollection GetBySelectedProperties(string[] selectedProperties)
    {
        return BcdStringElement.QueryInstances(null, null, selectedProperties);
    }

    /// <summary>
    /// Enumerates the instances of this class that match the condition, with the selected properties
    /// </summary>
    public static WmiObjectCollection GetBySelectedPropertiesWhere(string condition, string[] selectedProperties)
    {
        return BcdStringElement.QueryInstances(null, condition, selectedProperties);
    }

    /// <summary>
    /// Enumerates all instances of this WMI class
    /// </summary>
    public static WmiObjectCollection GetInstances(ManagementScope mgmtScope, EnumerationOptions enumOptions)
    {
        // Scope precedence: the passed scope, then the static default scope, then a new scope on
        // the BCD namespace.
        if (mgmtScope == null)
        {
             if (staticManagementScope == null)
             {
               mgmtScope = new ManagementScope();
               mgmtScope.Path.NamespacePath = scopeStr;
             }
             else
              mgmtScope = BcdStringElement.staticManagementScope;
        }

        ManagementPath mgmtPath   = new ManagementPath();
        mgmtPath.ClassName                = classStr;
        mgmtPath.NamespacePath            = scopeStr;

        ManagementClass clsObject = new ManagementClass(
            mgmtScope,
            mgmtPath, null);

        // Caller-supplied options are used as given, so EnsureLocatable is only forced for the
        // default options.
        if(enumOptions == null)
        {
            enumOptions = new EnumerationOptions();
            // Locatable results carry a path, so each returned object can later be saved or
            // deleted.
            enumOptions.EnsureLocatable = true;
        }

        return new WmiObjectCollection(clsObject.GetInstances(enumOptions));
    }

    /// <summary>
    /// Enumerates all instances of this WMI class
    /// </summary>
    public static WmiObjectCollection GetByConditionInScope(ManagementScope mgmtScope, string condition)
    {
      return BcdStringElement.QueryInstances(mgmtScope, condition, null);
    }

    /// <summary>
    /// Enumerates all instances of this WMI class
    /// </summary>
    public static WmiObjectCollection GetBySelectedPropertiesInScope(ManagementScope mgmtScope, string[] selectedProperties)
    {
      return BcdStringElement.QueryInstances(mgmtScope, null, selectedProperties);
    }

    /// <summary>
    /// Enumerates all instances of this WMI class
    /// </summary>
    public static WmiObjectCollection QueryInstances(ManagementScope mgmtScope, string condition, string[] selectedProperties)
    {
        if (mgmtScope == null)
        {
            if (staticManagementScope == null)
            {
                mgmtScope = new ManagementScope();
                mgmtScope.Path.NamespacePath = scopeStr;
            }
            else
                mgmtScope = BcdStringElement.staticManagementScope;
        }
        // A null condition or null property list yields an unfiltered query over all properties of
        // the class.
        ManagementObjectSearcher ObjectSearcher = 
            new ManagementObjectSearcher(mgmtScope,
            new SelectQuery(BcdStringElement.classStr,condition, selectedProperties));

        EnumerationOptions enumOptions = new EnumerationOptions();
        enumOptions.EnsureLocatable = true;
        ObjectSearcher.Options = enumOptions;

        return new WmiObjectCollection(ObjectSearcher.Get());
    }

    /// <summary>
    /// Constructs a new object that is not bound to any WMI object
    /// </summary>
    [Browsable(true)]
    public static BcdStringElement CreateInstance7()
    {
        ManagementScope mgmtScope = null;
        if (staticManagementScope == null)
        {
            mgmtScope = new ManagementScope();
            mgmtScope.Path.NamespacePath = BcdStringElement.scopeStr;
        }
        else
            mgmtScope = BcdStringElement.staticManagementScope;

        // Only the class name is given; the namespace comes from the chosen scope.
        ManagementPath mgmtPath   = new ManagementPath(BcdStringElement.classStr);

        ManagementClass clsObject = new ManagementClass(mgmtScope,  mgmtPath, null);

        // The new instance is not yet stored; it is created in the store only when it is saved.
        return new BcdStringElement(clsObject.CreateInstance());
    }

    /// <summary>
    /// Deletes the underlying WMI object
    /// </summary>
    [Browsable(true)]
    public void Delete()
    {
        // Embedded wrappers have no bound object, so calling this on one fails on the null member.
        priv.Delete();
    }

    // Collection implementation for enumerating instances of the class
    public sealed class WmiObjectCollection : ICollection
    {
        ManagementObjectCollection privColObj;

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
                // The wrapper itself serves as the lock object rather than the inner collection.
                return this;
            }
        }

        public void CopyTo(System.Array array, int index)
        {
            // Items are first copied as raw management objects and then replaced in place by
            // wrappers.
            privColObj.CopyTo(array,index);
            // The loop covers the whole array, not just the range starting at index, so every
            // element must already be a ManagementObject.
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(
                new BcdStringElement((ManagementObject)array.GetValue(i)),i);
            }
        }

        public IEnumerator GetEnumerator()
        {
            IEnumerator enumerator = 
                new WmiObjectEnumerator(privColObj.GetEnumerator());
                return enumerator;
        }

        // Enumerator implementation for enumerating instances of the class
        public sealed class WmiObjectEnumerator : IEnumerator
        {
            ManagementObjectCollection.ManagementObjectEnumerator privObjEnum;

            public WmiObjectEnumerator(ManagementObjectCollection.ManagementObjectEnumerator objEnum)
            {
                privObjEnum = objEnum;
            }

            public object Current
            {
                get
                {
                    // Each read of Current builds a new wrapper, so repeated reads return distinct
                    // objects over the same item.
                    return new BcdStringElement(
                        (ManagementObject)privObjEnum.Current);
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

    // TypeConverter that delegates to the converter of the wrapped type and handles null values
    public sealed class DelegatingTypeConverter : TypeConverter
    {
        TypeConverter objConverter;
        Type marshalType;

        public DelegatingTypeConverter(Type t)
        {
            objConverter = TypeDescriptor.GetConverter(t);
            marshalType  = t;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return  objConverter.CanConvertFrom(context, t);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type t)
        {
            return objConverter.CanConvertTo(context, t);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value)
        {
            return objConverter.ConvertFrom(context, info, value);
        }

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary dictionary)
        {
            return objConverter.CreateInstance(context, dictionary);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return objConverter.GetCreateInstanceSupported(context);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributeVar)
        {
            return objConverter.GetProperties(context, value, attributeVar);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return objConverter.GetPropertiesSupported(context);
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return objConverter.GetStandardValues(context);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return objConverter.GetStandardValuesExclusive(context);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return objConverter.GetStandardValuesSupported(context);
        }

        public override object ConvertTo(
            ITypeDescriptorContext context,
            CultureInfo info,
            object value,
            Type destinationType)
        {
            // Enum properties: a value already of the target type is returned unchanged, and an
            // unset value shows the placeholder text "NULL_ENUM_VALUE".
            if (marshalType.BaseType == typeof(System.Enum))
            {
                if(value != null && value.GetType() == destinationType)
                    return value;

                if ((value == null) && 
                    (context != null) && 
                    context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)
                    return "NULL_ENUM_VALUE" ;

                return objConverter.ConvertTo(context, info, value, destinationType);
            }

            // An unset boolean shows as an empty string instead of False.
            if (marshalType == typeof(bool) && marshalType.BaseType == typeof(System.ValueType))
            {
                if ((value == null) &&
                    (context != null) && 
                    context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)
                    return string.Empty;
                
                return objConverter.ConvertTo(context, info, value, destinationType);
            }

            // Any other property that should not be serialized shows as an empty string whatever
            // its value.
            if ((context != null) && 
                context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)
                return string.Empty;

            return objConverter.ConvertTo(context, info, value, destinationType);
        } 
    }

    // Embedded class to represent WMI object BcdObject
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class ObjectProperties
    {

        private ManagementBaseObject privObj;

        public ObjectProperties(ManagementBaseObject parentObj)
        {
                privObj = parentObj;
        }

        public int GetIntegerOne()
        {
            return (int) privObj["RTTIAccessCount"];
        }

        public string GetStringOne()
        {
            return (string) privObj["__CLASS"];
        }

        public string GetStringTwo()
        {
            return (string) privObj["__PATH"];
        }

        public string GetStringThree()
        {
            return (string) privObj["__NAMESPACE"];
        }

        public string GetStringFour()
        {
            return (string) privObj["__SERVER"];
        }

        public int GetIntegerTwo()
        {
            return (int) privObj["__GENUS"];
        }

        public string[] GetStringArray()
        {
            return (string[]) privObj["__DERIVATION"];
        }

        public string GetStringFive()
        {
            return (string) privObj["__DYNASTY"];
        }

        public string GetStringSix()
        {
            return (string) privObj["__RELPATH"];
        }

        public string GetStringSeven()
        {
            // The cast assumes the property holds a string; a numeric value would throw
            // InvalidCastException here.
            return (string) privObj["__PROPERTY_COUNT"];
        }
    }
}
