using System;
using System.Collections;
using System.Management;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;

public sealed class ManagementObjectComponent : System.ComponentModel.Component
{
    private ManagementObjectComponent.WmiPropertyAccessor systemProperties;
    private System.Management.ManagementObject path;
    private bool currentObject;
    private System.Management.ManagementBaseObject embeddedObj;
    private System.Management.ManagementBaseObject curObj;
    private bool isEmbedded;
    public ManagementObjectComponent(System.Management.ManagementObject theObject)
    {
        initialize();
        // Check that the object path represents this class
        if (ValidatePath(theObject))
        {
            this.path = theObject;
            this.systemProperties = new ManagementObjectComponent.WmiPropertyAccessor(this.path);
            curObj = path;
        }
        else
        {
            throw new System.ArgumentException(StringTable.DecodeString(234150351));
        }
    }

    public ManagementObjectComponent(System.Management.ManagementBaseObject theObject)
    {
        initialize();
        // Check that the object path represents this class
        if (ValidatePath(theObject))
        {
            this.embeddedObj = theObject;
            this.systemProperties = new ManagementObjectComponent.WmiPropertyAccessor(theObject);
            curObj = this.embeddedObj;
            this.isEmbedded = true;
        }
        else
        {
            throw new System.ArgumentException(StringTable.DecodeString(234150351));
        }
    }
    // Shared helper variables for static methods
    private static string staticScopePath = StringTable.DecodeString(234151027);
    private static string staticClassPath = StringTable.DecodeString(234156647);
    private static System.Management.ManagementScope staticScope = null;
    public string GetNamespaceName()
    {
        string outPath = StringTable.DecodeString(234151027);
        return outPath;
    }

    public string GetClassName()
    {
        string outPath = staticClassPath;
        if ((!(curObj == null)))
        {
            if ((!(curObj.ClassPath == null)))
            {
                outPath = ((string)(curObj[StringTable.DecodeString(234149942)]));
                if (((outPath == null) 
                            || (outPath == string.Empty)))
                {
                    outPath = staticClassPath;
                }
            }
        }
        return outPath;
    }

    public ManagementObjectComponent.WmiPropertyAccessor GetPropertyAccessor()
    {
        ManagementObjectComponent.WmiPropertyAccessor systemProperties;
        systemProperties = this.systemProperties;
        return systemProperties;
    }

    public System.Management.ManagementBaseObject GetBaseObject()
    {
        System.Management.ManagementBaseObject objCurObj;
        objCurObj = curObj;
        return objCurObj;
    }

    public System.Management.ManagementScope GetScope()
    {
        System.Management.ManagementScope scope;
        if ((this.isEmbedded == false))
        {
            scope = this.path.Scope;
        }
        else
        {
            scope = null;
        }
        return scope;
    }

    public void SetScope(System.Management.ManagementScope value)
    {
        if ((this.isEmbedded == false))
        {
            this.path.Scope = value;
        }
    }

    public bool GetCommitChanges()
    {
        bool tempIsPutAllowed;
        tempIsPutAllowed = this.currentObject;
        return tempIsPutAllowed;
    }

    public void SetCommitChanges(bool value)
    {
        this.currentObject = value;
    }

    public System.Management.ManagementPath GetPath()
    {
        System.Management.ManagementPath outPath;
        if ((this.isEmbedded == false))
        {
            outPath = this.path.Path;
        }
        else
        {
            outPath = null;
        }
        return outPath;
    }

    public void SetPath(System.Management.ManagementPath value)
    {
        if ((this.isEmbedded == false))
        {
            if ((ValidatePath(null, value, null) == false))
            {
                throw new System.ArgumentException(StringTable.DecodeString(234150351));
            }
            this.path.Path = value;
        }
    }

    public static System.Management.ManagementScope GetDefaultScope()
    {
        System.Management.ManagementScope tempStaticScope;
        tempStaticScope = ManagementObjectComponent.staticScope;
        return tempStaticScope;
    }

    public static void SetDefaultScope(System.Management.ManagementScope value)
    {
        ManagementObjectComponent.staticScope = value;
    }

    public string GetTextProperty()
    {
        string keyRootDirectory;
        keyRootDirectory = ((string)(curObj[StringTable.DecodeString(234150152)]));
        return keyRootDirectory;
    }

    public void SetTextProperty(string value)
    {
        curObj[StringTable.DecodeString(234150152)] = value;
        if (((this.isEmbedded == false) 
                    && (this.currentObject == true)))
        {
            this.path.Put();
        }
    }

    public string GetAltTextProperty()
    {
        string name;
        name = ((string)(curObj[StringTable.DecodeString(234150167)]));
        return name;
    }

    public void SetAltTextProperty(string value)
    {
        curObj[StringTable.DecodeString(234150167)] = value;
        if (((this.isEmbedded == false) 
                    && (this.currentObject == true)))
        {
            this.path.Put();
        }
    }

    public bool IsUnsignedValueNull()
    {
        bool isNull;
        if ((curObj[StringTable.DecodeString(234150187)] == null))
        {
            isNull = true;
        }
        else
        {
            isNull = false;
        }
        return isNull;
    }

    public uint GetUnsignedValue()
    {
        System.UInt32 componentValue;
        if ((curObj[StringTable.DecodeString(234150187)] == null))
        {
            componentValue = System.Convert.ToUInt32(0);
        }
        else
        {
            componentValue = ((uint)(curObj[StringTable.DecodeString(234150187)]));
        }
        return componentValue;
    }

    public void SetUnsignedValue(uint value)
    {
        curObj[StringTable.DecodeString(234150187)] = value;
        if (((this.isEmbedded == false) 
                    && (this.currentObject == true)))
        {
            this.path.Put();
        }
    }

    private bool ValidatePath(System.Management.ManagementScope theScope, System.Management.ManagementPath thePath, System.Management.ObjectGetOptions tryOptions)
    {
        bool isOK;
        if (((thePath == null) 
                    || (string.Compare(thePath.ClassName, GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) != 0)))
        {
            isOK = ValidatePath(new System.Management.ManagementObject(theScope, thePath, tryOptions));
        }
        else
        {
            isOK = true;
        }
        return isOK;
    }

    private bool ValidatePath(System.Management.ManagementBaseObject objBase)
    {
        bool isOK;
        if ((objBase == null) 
                    || (string.Compare(((string)(objBase[StringTable.DecodeString(234149942)]))
                            , GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) != 0))
        {
            System.Array derivedClasses;
            int derivedClsIndex;
            isOK = false;
            derivedClasses = ((System.Array)(objBase[StringTable.DecodeString(234150286)]));
            if ((derivedClasses != null))
            {
                for (derivedClsIndex = 0; (derivedClsIndex < derivedClasses.Length); derivedClsIndex = (derivedClsIndex + 1))
                {
                    if ((string.Compare(((string)(derivedClasses.GetValue(derivedClsIndex))), GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0))
                    {
                        isOK = true;
                        break;
                    }
                }
            }
        }
        else
        {
            isOK = true;
        }
        return isOK;
    }

    private void ResetTextProperty()
    {
        curObj[StringTable.DecodeString(234150152)] = null;
        if (((this.isEmbedded == false) 
                    && (this.currentObject == true)))
        {
            this.path.Put();
        }
    }

    private void ResetAltTextProperty()
    {
        curObj[StringTable.DecodeString(234150167)] = null;
        if (((this.isEmbedded == false) 
                    && (this.currentObject == true)))
        {
            this.path.Put();
        }
    }

    private bool ShouldSerializeUnsignedValue()
    {
        bool TempBool;
        bool isNull;
        TempBool = IsUnsignedValueNull();
        if ((TempBool == false))
        {
            isNull = true;
        }
        else
        {
            isNull = false;
        }
        return isNull;
    }

    private void ResetUnsignedValue()
    {
        curObj[StringTable.DecodeString(234150187)] = null;
        if (((this.isEmbedded == false) 
                    && (this.currentObject == true)))
        {
            this.path.Put();
        }
    }
    [System.ComponentModel.Browsable(true)]
    public void Save()
    {
        if ((this.isEmbedded == false))
        {
            this.path.Put();
        }
    }
    [System.ComponentModel.Browsable(true)]
    public void SaveWithOptions(System.Management.PutOptions putOptions)
    {
        if ((this.isEmbedded == false))
        {
            this.path.Put(putOptions);
        }
    }

    private void initialize()
    {
        this.currentObject = true;
        this.isEmbedded = false;
    }

    private static string ConstructPath()
    {
        string strPath;
        strPath = StringTable.DecodeString(234156621);
        return strPath;
    }

    private void AssignEmbeddedObject(System.Management.ManagementScope theScope, System.Management.ManagementPath thePath, System.Management.ObjectGetOptions putOptions)
    {
        initialize();
        if ((thePath != null))
        {
            if ((ValidatePath(theScope, thePath, putOptions) == false))
            {
                throw new System.ArgumentException(StringTable.DecodeString(234150351));
            }
        }
        this.path = new System.Management.ManagementObject(theScope, thePath, putOptions);
        this.systemProperties = new ManagementObjectComponent.WmiPropertyAccessor(this.path);
        curObj = this.path;
    }

    public static ManagementObjectComponent.WmiObjectCollection GetAll()
    {
        ManagementObjectComponent.WmiObjectCollection collection = Query(((System.Management.ManagementScope)(null)), null, null);
        return collection;
    }

    public static ManagementObjectComponent.WmiObjectCollection GetByCondition(string condition)
    {
        ManagementObjectComponent.WmiObjectCollection collection = Query(((System.Management.ManagementScope)(null)), condition, null);
        return collection;
    }

    public static ManagementObjectComponent.WmiObjectCollection GetBySelectedProperties(string[] selectedProperties)
    {
        ManagementObjectComponent.WmiObjectCollection collection = Query(((System.Management.ManagementScope)(null)), null, selectedProperties);
        return collection;
    }

    public static ManagementObjectComponent.WmiObjectCollection GetByConditionAndProperties(string condition, string[] selectedProperties)
    {
        ManagementObjectComponent.WmiObjectCollection collection = Query(null, condition, selectedProperties);
        return collection;
    }

    public static ManagementObjectComponent.WmiObjectCollection GetInstancesOf(System.Management.ManagementScope theScope, System.Management.EnumerationOptions enumOptions)
    {
        System.Management.ManagementPath clsPath;
        System.Management.ManagementClass clsObject;
        ManagementObjectComponent.WmiObjectCollection collection;
        if ((theScope == null))
        {
            if ((GetDefaultScope() == null))
            {
                theScope = new System.Management.ManagementScope();
                theScope.Path.NamespacePath = StringTable.DecodeString(234151027);
            }
            else
            {
                theScope = GetDefaultScope();
            }
        }
        clsPath = new System.Management.ManagementPath();
        clsPath.ClassName = StringTable.DecodeString(234156647);
        clsPath.NamespacePath = StringTable.DecodeString(234151027);
        clsObject = new System.Management.ManagementClass(theScope, clsPath, null);
        if ((enumOptions == null))
        {
            enumOptions = new System.Management.EnumerationOptions();
            enumOptions.EnsureLocatable = true;
        }
        collection = new ManagementObjectComponent.WmiObjectCollection(clsObject.GetInstances(enumOptions));
        return collection;
    }

    public static ManagementObjectComponent.WmiObjectCollection GetByConditionInScope(System.Management.ManagementScope theScope, string condition)
    {
        ManagementObjectComponent.WmiObjectCollection collection = Query(theScope, condition, null);
        return collection;
    }

    public static ManagementObjectComponent.WmiObjectCollection GetBySelectedPropertiesInScope(System.Management.ManagementScope theScope, string[] selectedProperties)
    {
        ManagementObjectComponent.WmiObjectCollection collection = Query(theScope, null, selectedProperties);
        return collection;
    }

    public static ManagementObjectComponent.WmiObjectCollection Query(System.Management.ManagementScope theScope, string condition, string[] selectedProperties)
    {
        System.Management.ManagementObjectSearcher ObjectSearcher;
        System.Management.EnumerationOptions enumOptions;
        ManagementObjectComponent.WmiObjectCollection collection;
        if ((theScope == null))
        {
            if ((GetDefaultScope() == null))
            {
                theScope = new System.Management.ManagementScope();
                theScope.Path.NamespacePath = StringTable.DecodeString(234151027);
            }
            else
            {
                theScope = GetDefaultScope();
            }
        }
        ObjectSearcher = new System.Management.ManagementObjectSearcher(theScope, new System.Management.SelectQuery(StringTable.DecodeString(234156647), condition, selectedProperties));
        enumOptions = new System.Management.EnumerationOptions();
        enumOptions.EnsureLocatable = true;
        ObjectSearcher.Options = enumOptions;
        collection = new ManagementObjectComponent.WmiObjectCollection(ObjectSearcher.Get());
        return collection;
    }

    [System.ComponentModel.Browsable(true)]
    public static ManagementObjectComponent CreateNew()
    {
        System.Management.ManagementScope mgmtScope = null;
        if ((staticScope == null))
        {
            mgmtScope = new System.Management.ManagementScope();
            mgmtScope.Path.NamespacePath = staticScopePath;
        }
        else
        {
            mgmtScope = staticScope;
        }
        System.Management.ManagementPath mgmtPath = new System.Management.ManagementPath(staticClassPath);
        System.Management.ManagementClass clsObject = new System.Management.ManagementClass(mgmtScope, mgmtPath, null);
        ManagementObjectComponent newInst = new ManagementObjectComponent(clsObject.CreateInstance());
        return newInst;
    }
    [System.ComponentModel.Browsable(true)]
    public void DeleteObject()
    {
        this.path.Delete();
    }

    public sealed class WmiObjectCollection : System.Collections.ICollection, System.Collections.IEnumerable
    {
        private System.Management.ManagementObjectCollection collectionObject;
        public WmiObjectCollection(System.Management.ManagementObjectCollection collection)
        {
            collectionObject = collection;
        }
        public int Count
        {
            get
            {
                int count;
                count = collectionObject.Count;
                return count;
            }
        }
        public bool IsSynchronized
        {
            get
            {
                bool syncronizedStatus;
                syncronizedStatus = collectionObject.IsSynchronized;
                return syncronizedStatus;
            }
        }
        public object SyncRoot
        {
            get
            {
                object objSyncRoot;
                objSyncRoot = this;
                return objSyncRoot;
            }
        }
        public void CopyTo(System.Array array, int index)
        {
            collectionObject.CopyTo(array, index);
            int i;
            for (i = 0; (i < array.Length); i = (i + 1))
            {
                array.SetValue(new ManagementObjectComponent(((System.Management.ManagementObject)(array.GetValue(i)))), i);
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            System.Collections.IEnumerator enumerator;
            enumerator = new WmiObjectEnumerator(collectionObject.GetEnumerator());
            return enumerator;
        }

        public sealed class WmiObjectEnumerator : System.Collections.IEnumerator
        {

            private System.Management.ManagementObjectCollection.ManagementObjectEnumerator baseObject;

            public WmiObjectEnumerator(System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator)
            {
                baseObject = enumerator;
            }

            public object Current
            {
                get
                {
                    object TempObject;
                    TempObject = new ManagementObjectComponent(((System.Management.ManagementObject)(baseObject.Current)));
                    return TempObject;
                }
            }

            public bool MoveNext()
            {
                bool res;
                res = baseObject.MoveNext();
                return res;
            }

            public void Reset()
            {
                baseObject.Reset();
            }
        }
    }

    public sealed class DelegatingTypeConverter : System.ComponentModel.TypeConverter
    {

        private System.ComponentModel.TypeConverter baseConverter;

        private System.Type baseType;

        public DelegatingTypeConverter(System.Type theType)
        {
            baseConverter = System.ComponentModel.TypeDescriptor.GetConverter(theType);
            baseType = theType;
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type srcType)
        {
            bool canConvert;
            canConvert = baseConverter.CanConvertFrom(context, srcType);
            return canConvert;
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
        {
            bool canConvert;
            canConvert = baseConverter.CanConvertTo(context, destinationType);
            return canConvert;
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            object convertedValue;
            convertedValue = baseConverter.ConvertFrom(context, culture, value);
            return convertedValue;
        }

        public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary dictionary)
        {
            object newInstance;
            newInstance = baseConverter.CreateInstance(context, dictionary);
            return newInstance;
        }

        public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            bool supported;
            supported = baseConverter.GetCreateInstanceSupported(context);
            return supported;
        }

        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, System.Attribute[] attributeVars)
        {
            System.ComponentModel.PropertyDescriptorCollection properties;
            properties = baseConverter.GetProperties(context, value, attributeVars);
            return properties;
        }

        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            bool supported;
            supported = baseConverter.GetPropertiesSupported(context);
            return supported;
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            System.ComponentModel.TypeConverter.StandardValuesCollection baseValues;
            baseValues = baseConverter.GetStandardValues(context);
            return baseValues;
        }

        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            bool isExlusive;
            isExlusive = baseConverter.GetStandardValuesExclusive(context);
            return isExlusive;
        }

        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            bool supported;
            supported = baseConverter.GetStandardValuesSupported(context);
            return supported;
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destType)
        {
            object convertedValue;
            if ((this.baseType.BaseType == typeof(System.Enum)))
            {
                if ((value.GetType() == destType))
                {
                    convertedValue = value;
                }
                else if ((((value == null) 
                            && ((context != null) 
                            && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))))
                {
                    convertedValue = StringTable.DecodeString(234149906);
                }
                else
                {
                    convertedValue = baseConverter.ConvertTo(context, culture, value, destType);
                }
            }
            else if ((((this.baseType == typeof(System.Boolean)) 
                        && (this.baseType.BaseType == typeof(System.ValueType)))))
            {
                if ((((value == null) 
                            && ((context != null) 
                            && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false)))))
                {
                    convertedValue = string.Empty;
                }
                else
                {
                    convertedValue = baseConverter.ConvertTo(context, culture, value, destType);
                }
            }
            else if ((((context != null) 
                        && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))))
            {
                convertedValue = string.Empty;
            }
            else
            {
                convertedValue = baseConverter.ConvertTo(context, culture, value, destType);
            }
            return convertedValue;
        }
    }

    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public sealed class WmiPropertyAccessor
    {
        private System.Management.ManagementBaseObject __wrappedObject;
        public WmiPropertyAccessor(System.Management.ManagementBaseObject wrappedObject)
        {
            this.__wrappedObject = wrappedObject;
        }

        public int GetIntValue1()
        {
            int value;
            value = ((int)(this.__wrappedObject[StringTable.DecodeString(234149928)]));
            return value;
        }

        public string GetStringValue1()
        {
            string value;
            value = ((string)(this.__wrappedObject[StringTable.DecodeString(234149942)]));
            return value;
        }

        public string GetStringValue2()
        {
            string value;
            value = ((string)(this.__wrappedObject[StringTable.DecodeString(234149956)]));
            return value;
        }

        public string GetStringValue3()
        {
            string value;
            value = ((string)(this.__wrappedObject[StringTable.DecodeString(234149975)]));
            return value;
        }

        public string GetStringValue4()
        {
            string value;
            value = ((string)(this.__wrappedObject[StringTable.DecodeString(234149991)]));
            return value;
        }

        public int GetIntValue2()
        {
            int value;
            value = ((int)(this.__wrappedObject[StringTable.DecodeString(234150007)]));
            return value;
        }

        public string[] GetStringArrayValue()
        {
            string[] value;
            value = ((string[])(this.__wrappedObject[StringTable.DecodeString(234150286)]));
            return value;
        }

        public string GetStringValue5()
        {
            string value;
            value = ((string)(this.__wrappedObject[StringTable.DecodeString(234150305)]));
            return value;
        }

        public string GetStringValue6()
        {
            string value;
            value = ((string)(this.__wrappedObject[StringTable.DecodeString(234150320)]));
            return value;
        }

        public string GetStringValue7()
        {
            string value;
            value = ((string)(this.__wrappedObject[StringTable.DecodeString(234150338)]));
            return value;
        }
    }
}
