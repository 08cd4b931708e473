using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Management;

/// <summary>
/// Wraps one instance of the BcdDeviceUnknownData class, either a live object that can be saved or
/// an embedded object that has no path, scope or save of its own.
/// </summary>
public sealed class BcdDeviceUnknownData : Component
{
    private WmiProperties privateSystemProperties;
    private ManagementObject privateObject;
    private bool committed;
    private ManagementBaseObject embeddedObject;
    private ManagementBaseObject privateLateBoundObject;
    private bool isEmbedded;

	/// <summary>
	/// Throws ArgumentException unless the object is a BcdStore or derives from it; the same check
	/// applies to the embedded constructor.
	/// </summary>
	public BcdDeviceUnknownData (ManagementObject theObject)
	{
        InitializeObject();
		if(CheckIfProperClass(theObject)== true)
		{
			privateObject = theObject;
			privateSystemProperties = new WmiProperties(privateObject);
			privateLateBoundObject = privateObject;
		}
		else
		{
			throw new ArgumentException("Class name does not match.");
		}
	}

	public BcdDeviceUnknownData (ManagementBaseObject theObject)
	{
        // Sets committed to true and isEmbedded to false before the class check, so both
        // constructors start with every setter auto-saving.
        InitializeObject();
		if(CheckIfProperClass(theObject)==true)
		{
			embeddedObject = theObject;
			privateSystemProperties = new WmiProperties(theObject);
			privateLateBoundObject = embeddedObject;
			isEmbedded = true;
		}
		else
		{
			throw new ArgumentException("Class name does not match.");
		}
	}

    private static string createdWmiNamespace = "\\\\.\\root\\microsoft\\windows\\bcdstore";
    private static string createdClassName = "BcdDeviceUnknownData";
    private static ManagementScope statMgmtScope = null;

    public string GetNamespace()
    {
        return ("\\\\.\\root\\microsoft\\windows\\bcdstore");
    }

    /// <summary>
    /// Falls back to "BcdDeviceUnknownData" while no object is bound or its __CLASS is null or empty, which
    /// lets the class checks run during construction.
    /// </summary>
    public string GetClassName()
    {
        string _val = createdClassName;
        string _cls;
        if ((!((privateLateBoundObject == null)))
                    && (!((privateLateBoundObject.ClassPath == null))))
        {
            _val = ((string)(privateLateBoundObject["__CLASS"]));
            if (((_val == null)
                        || (_val == string.Empty)))
            {
                _val = createdClassName;
            }
        }

        _cls = _val;
        return _cls;
    }

    public WmiProperties GetSystemProperties()
    {
        return privateSystemProperties;
    }

    public ManagementBaseObject GetBaseObject()
    {
        return privateLateBoundObject;
    }

    /// <summary>
    /// Embedded objects have no scope or path; these getters return null and the setters do nothing
    /// for them.
    /// </summary>
    public ManagementScope GetScope()
    {
        ManagementScope _val;
        if ((isEmbedded == false))
        {
            _val = privateObject.Scope;
        }
        else
        {
            _val = null;
        }

        return _val;
    }

    public void SetScope(ManagementScope value)
    {
        if ((isEmbedded == false))
        {
            privateObject.Scope = value;
        }
    }

    public bool GetAutoCommit()
    {
        return committed;
    }

    public void SetAutoCommit(bool value)
    {
        committed = value;
    }

    public ManagementPath GetPath()
    {
        ManagementPath _val;
        if ((isEmbedded == false))
        {
            _val = privateObject.Path;
        }
        else
        {
            _val = null;
        }

        return _val;
    }

    public void SetPath(ManagementPath value)
    {
        if ((isEmbedded == false))
        {
            // A new path must name a BcdStore (or derived) class, or the assignment is refused
            // with ArgumentException.
            if ((CheckIfProperClass(null, value, null) != true))
            {
                throw new ArgumentException("Class name does not match.");
            }

            privateObject.Path = value;
        }
    }

    public static ManagementScope GetDefaultScope()
    {
        return statMgmtScope;
    }

    public static void SetDefaultScope(ManagementScope value)
    {
        statMgmtScope = value;
    }

    public string GetTextProperty()
    {
        return ((string)(privateLateBoundObject["Description"]));
    }

    /// <summary>
    /// With auto-commit on, every property setter writes the whole object back with Put at once;
    /// turn it off to batch several changes and then call Save.
    /// </summary>
    public void SetTextProperty(string value)
    {
        privateLateBoundObject["Description"] = (object)value;
        if (((isEmbedded == false)
                    && (committed == true)))
        {
            privateObject.Put();
        }
    }

    public byte[] GetData()
    {
        return ((byte[])(privateLateBoundObject["Data"]));
    }

    public void SetData(byte[] value)
    {
        privateLateBoundObject["Data"] = (object)value;
        if (((isEmbedded == false)
                    && (committed == true)))
        {
            privateObject.Put();
        }
    }

    public bool IsValueNull()
    {
        return (privateLateBoundObject["Type"] == null);
    }

    /// <summary>
    /// A missing Type reads as 0, so use IsValueNull to tell an unset value from a real zero.
    /// </summary>
    public uint GetUintProperty()
    {
        if ((privateLateBoundObject["Type"] == null))
        {
            return System.Convert.ToUInt32(0);
        }
        else
        {
            return ((uint)(privateLateBoundObject["Type"]));
        }
    }

    public void SetUintProperty(uint value)
    {
        privateLateBoundObject["Type"] = (object)value;
        if (((isEmbedded == false)
                    && (committed == true)))
        {
            privateObject.Put();
        }
    }

    private bool CheckIfProperClass(ManagementScope mgmtScope, ManagementPath path, ObjectGetOptions OptionsParam)
    {
        // A path whose class name matches needs no server round trip; otherwise the object is
        // bound from the path and its class or ancestors are checked.
        if (((path != null)
                    && (string.Compare(path.ClassName, GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0)))
        {
            return true;
        }
        else
        {
            return CheckIfProperClass(new ManagementObject(mgmtScope, path, OptionsParam));
        }
    }

    private bool CheckIfProperClass(ManagementBaseObject theObject)
    {
        if (((theObject != null)
                    && (string.Compare(((string)(theObject["__CLASS"])), GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0)))
        {
            return true;
        }
        else
        {
            // Reached also when theObject is null, in which case this indexer access throws
            // instead of returning false.
            System.Array _parents = ((System.Array)(theObject["__DERIVATION"]));
            if ((_parents != null))
            {
                int i = 0;
                // Accepts any instance whose __DERIVATION list names the class, so objects of
                // derived classes pass the same check as direct instances.
                for (i = 0; (i < _parents.Length); i = (i + 1))
                {
                    if ((string.Compare(((string)(_parents.GetValue(i))), GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }

    private void ResetType()
    {
        privateLateBoundObject["Type"] = null;
        if (((isEmbedded == false)
                    && (committed == true)))
        {
            privateObject.Put();
        }
    }

    private void ResetElement()
    {
        privateLateBoundObject["Data"] = null;
        if (((isEmbedded == false)
                    && (committed == true)))
        {
            privateObject.Put();
        }
    }

    private bool ShouldSerializeType()
    {
        return (!((privateLateBoundObject["Type"] == null)));
    }

    private void ResetDescription()
    {
        privateLateBoundObject["Description"] = null;
        if (((isEmbedded == false)
                    && (committed == true)))
        {
            privateObject.Put();
        }
    }

    /// <summary>
    /// Does nothing for embedded objects, which can only be saved through the object that contains
    /// them.
    /// </summary>
    [Browsable(true)]
    public void Save()
    {
        if ((isEmbedded == false))
        {
            privateObject.Put();
        }
    }

    [Browsable(true)]
    public void Save(PutOptions putOptions)
    {
        if ((isEmbedded == false))
        {
            privateObject.Put(putOptions);
        }
    }

    private void InitializeObject()
    {
        committed = true;
        isEmbedded = false;
    }

    public static BcdDeviceUnknownData.WmiObjectCollection GetAll()
    {
        return QueryInstances(null, null, null);
    }

    public static WmiObjectCollection GetWhere(string condition)
    {
        return QueryInstances(null, condition, null);
    }

    public static WmiObjectCollection GetWithProperties(string[] selectedProperties)
    {
        return QueryInstances(null, null, selectedProperties);
    }

    public static WmiObjectCollection GetWhereWithProperties(string condition, string[] selectedProperties)
    {
        return QueryInstances(null, condition, selectedProperties);
    }

    public static WmiObjectCollection GetAllInstances(ManagementScope mgmtScope, EnumerationOptions enumOptions)
    {
#region mgmtspc
        // An explicit scope wins, then the shared default scope, then a new scope on the local
        // bcdstore namespace.
        if (((mgmtScope == null)
                    && (statMgmtScope == null)))
        {
            mgmtScope = new ManagementScope();
            mgmtScope.Path.NamespacePath = "\\\\.\\root\\microsoft\\windows\\bcdstore";
        }
        else
        {
            if ((mgmtScope == null))
            {
                mgmtScope = statMgmtScope;
            }
        }
#endregion
        ManagementPath _pathObj = new ManagementPath();
        _pathObj.ClassName = "BcdDeviceUnknownData";
        _pathObj.NamespacePath = "\\\\.\\root\\microsoft\\windows\\bcdstore";
        ManagementClass _clsObject = new ManagementClass(mgmtScope, _pathObj, null);
        if ((enumOptions == null))
        {
            enumOptions = new EnumerationOptions();
            // EnsureLocatable makes each returned object carry a full path, so it can later be
            // saved with Put or deleted.
            enumOptions.EnsureLocatable = true;
        }

        return new WmiObjectCollection(_clsObject.GetInstances(enumOptions));
    }

    public static WmiObjectCollection GetWhereInScope(ManagementScope mgmtScope, string condition)
    {
        return QueryInstances(mgmtScope, condition, null);
    }

    public static WmiObjectCollection GetWithPropertiesInScope(ManagementScope mgmtScope, string[] selectedProperties)
    {
        return QueryInstances(mgmtScope, null, selectedProperties);
    }

    public static WmiObjectCollection QueryInstances(ManagementScope mgmtScope, string condition, string[] selectedProperties)
    {
#region mgmtspc
        if (((mgmtScope == null)
                    && (statMgmtScope == null)))
        {
            mgmtScope = new ManagementScope();
            mgmtScope.Path.NamespacePath = "\\\\.\\root\\microsoft\\windows\\bcdstore";
        }
        else
        {
            if ((mgmtScope == null))
            {
                mgmtScope = statMgmtScope;
            }
        }
#endregion
        // A null condition or property list selects all instances and all properties.
        SelectQuery _oq = new SelectQuery("BcdDeviceUnknownData", condition, selectedProperties);
        ManagementObjectSearcher _search = new ManagementObjectSearcher(mgmtScope, _oq);
        EnumerationOptions _enumOptions = new EnumerationOptions();
        _enumOptions.EnsureLocatable = true;
        _search.Options = _enumOptions;
        return new WmiObjectCollection(_search.Get());
    }

    /// <summary>
    /// The new instance exists only on the client until Save is called.
    /// </summary>
    [Browsable(true)]
    public static BcdDeviceUnknownData CreateNew()
    {
        ManagementScope _mgmtScope = null;
        if ((statMgmtScope == null))
        {
            _mgmtScope = new ManagementScope();
            _mgmtScope.Path.NamespacePath = createdWmiNamespace;
        }
        else
        {
            _mgmtScope = statMgmtScope;
        }
        ManagementPath _pathObj = new ManagementPath(createdClassName);
        ManagementClass _clsObject = new ManagementClass(_mgmtScope, _pathObj, null);
        return new BcdDeviceUnknownData(_clsObject.CreateInstance());
    }

    [Browsable(true)]
    public void Delete()
    {
        // Valid only for live objects; on an embedded wrapper privateObject is null and this
        // throws.
        privateObject.Delete();
    }

    /// <summary>
    /// Thin read-only view over the system properties of the bound object; each getter casts
    /// directly, so a null numeric value throws on the int casts.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class WmiProperties
    {
        private ManagementBaseObject privateLateBoundObject;
        public WmiProperties(ManagementBaseObject obj)
        {
            privateLateBoundObject = obj;
        }

        public int ReadIntValue()
        {
            return ((int)(privateLateBoundObject["ReturnValue"]));
        }

        public string ReadStringValue()
        {
            return ((string)(privateLateBoundObject["__CLASS"]));
        }

        public string ReadSecondStringValue()
        {
            return ((string)(privateLateBoundObject["__DYNASTY"]));
        }

        public string ReadThirdStringValue()
        {
            return ((string)(privateLateBoundObject["__GENUS"]));
        }

        public string ReadFourthStringValue()
        {
            return ((string)(privateLateBoundObject["__NAMESPACE"]));
        }

        public int ReadSecondIntValue()
        {
            return ((int)(privateLateBoundObject["__PROPERTY_COUNT"]));
        }

        public string[] ReadStringArrayValue()
        {
            return ((string[])(privateLateBoundObject["__DERIVATION"]));
        }

        public string ReadFifthStringValue()
        {
            return ((string)(privateLateBoundObject["__RELPATH"]));
        }

        public string ReadSixthStringValue()
        {
            return ((string)(privateLateBoundObject["__SERVER"]));
        }

        public string ReadSeventhStringValue()
        {
            return ((string)(privateLateBoundObject["__SUPERCLASS"]));
        }
    }

    /// <summary>
    /// Forwards everything to the converter of the wrapped type, except that ConvertTo shows an
    /// unset value as empty text instead of a default.
    /// </summary>
    public sealed class WmiObjectConverter : TypeConverter
    {
        private TypeConverter baseConverter;
        private Type baseType;
        public WmiObjectConverter(Type inBaseType)
        {
            baseConverter = TypeDescriptor.GetConverter(inBaseType);
            baseType = inBaseType;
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

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributeVars)
        {
            return baseConverter.GetProperties(context, value, attributeVars);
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

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // For enums, a value already of the target type is returned unchanged, and an unset
            // value becomes a fixed placeholder string.
            if (((object)(baseType.BaseType) == (object)(typeof(Enum))))
            {
                if ((value != null)
                            && ((object)(value.GetType()) == (object)(destinationType)))
                {
                    return value;
                }

                if ((value == null)
                            && ((context != null)
                            && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))
                {
                    return StringTable.DecodeString(234149906);
                }

                return baseConverter.ConvertTo(context, culture, value, destinationType);
            }

            // Booleans that are unset show as empty, so a missing flag is not displayed as False.
            if ((((object)(baseType) == (object)(typeof(bool))) && ((object)(baseType.BaseType) == (object)(typeof(ValueType)))))
            {
                if ((value == null)
                            && ((context != null)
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
            else
            {
                return baseConverter.ConvertTo(context, culture, value, destinationType);
            }
        }
    }

    public sealed class WmiObjectCollection : ICollection, IEnumerable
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
                int _val = privColObj.Count;
                return _val;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                bool _val = privColObj.IsSynchronized;
                return _val;
            }
        }

        public object SyncRoot
        {
            get
            {
                // The wrapper itself is the lock object, not the underlying collection.
                return this;
            }
        }

        /// <summary>
        /// The source array is filled with raw objects first and then each slot is replaced by a
        /// wrapper; every slot must hold a ManagementObject, including those before index.
        /// </summary>
        public void CopyTo(System.Array array, int index)
        {
            privColObj.CopyTo(array, index);
            int i = 0;
            for (i = 0; (i < array.Length); i = (i + 1))
            {
                array.SetValue(new BcdDeviceUnknownData(((ManagementObject)(array.GetValue(i)))), i);
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {

            return new WmiObjectCollection.WmiObjectEnumerator(privColObj.GetEnumerator());
        }

        public sealed class WmiObjectEnumerator : System.Collections.IEnumerator
        {
            private ManagementObjectCollection.ManagementObjectEnumerator privObjEnum;
            public WmiObjectEnumerator(ManagementObjectCollection.ManagementObjectEnumerator objEnum)
            {
                privObjEnum = objEnum;
            }

            /// <summary>
            /// A new wrapper is built on each read, so two reads of Current give different wrapper
            /// objects over the same instance.
            /// </summary>
            public object Current
            {
                get
                {
                    object _res = new BcdDeviceUnknownData(((ManagementObject)(privObjEnum.Current)));
                    return _res;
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
