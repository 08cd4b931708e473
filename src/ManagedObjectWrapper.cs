using System;
using System.Collections;
using System.ComponentModel;
using System.Management;
using System.Reflection;

public sealed class ManagedObjectWrapper : System.ComponentModel.Component {
#region Private Data Members

	//Private property to hold the system properties
	private PropertyBag systemProperties;

	//Private property to hold the 'ManagementObject' object
	private System.Management.ManagementObject lateBoundObject;

	//Private property to hold the flag which indicates
	//whether to commit object's changes immediately to the
	//repository or to wait on the user to invoke commit
	private bool autoCommit;

	//Property used only if we have been
	//instantiated using an IL-less instance
	private System.Management.ManagementBaseObject embeddedObject; private System.Management.ManagementBaseObject currentObject; private bool isEmbedded;
#endregion

#region of ManagementClass constructor
	public ManagedObjectWrapper(System.Management.ManagementObject theObject)
	{
		Initialize();
			if((CheckIfProperClass(theObject) == true))
			{
				//Attach the incoming object to the privately
				//held 'ManagementObject'
				lateBoundObject = theObject;
				//Create the system properties
				systemProperties = new PropertyBag(lateBoundObject);

				//Assign the privately held baseObject
				currentObject = lateBoundObject;
			}
			else
			{
				throw new System.ArgumentException(StringTable.DecodeString(234150351));
			}
	}

	//This constructor is called directly by the user to obtain
	//a WMI .NET IL-less object.
	public ManagedObjectWrapper(System.Management.ManagementBaseObject theObject)
	{
		Initialize();
			//Verify that it is possible to use the
			//IL-less object as an instance of this class
			if((CheckIfProperClass(theObject) == true))
			{
				embeddedObject = theObject;
				//Create the system properties based on this IL-less instance
				systemProperties = new PropertyBag(theObject);
				//Assing the privately held baseObject
				currentObject = embeddedObject;
				isEmbedded = true;
			}
			else
			{
				throw new System.ArgumentException(StringTable.DecodeString(234150351));
			}
	}
#endregion


#region of CreatedClassNames
//Functions provides strongly typed version as well as
//weakly typed version to get the names of the class from
//which this instance was created
	private static string createdWmiNamespace = StringTable.DecodeString(234150384); private static string createdClassName = StringTable.DecodeString(234133123);
	private static System.Management.ManagementScope defaultScope = null;

	public string GetRootNamespace()
	{
		string retValue = StringTable.DecodeString(234150384);
		return retValue;
	}

	public string GetClassName()
	{
		string retValue = createdClassName;
		if(currentObject != null)
		{
			if(currentObject.ClassPath != null)
			{
				retValue = (string) currentObject[StringTable.DecodeString(234149942)];

				if((retValue == null) || (retValue == string.Empty))
				{
					retValue = createdClassName;
				}
			}
		}
		return retValue;
	}
#endregion


#region of Other Functions
//System properties of the object
	public PropertyBag GetPropertyBag()
	{
		PropertyBag retValue = systemProperties;
		return retValue;
	}

//IL-less version of the Underlying Object
	public System.Management.ManagementBaseObject GetWrappedObject()
	{
		System.Management.ManagementBaseObject retValue =  currentObject;
		return retValue;
	}
#endregion


#region of Properties

//Scope properties.
//Only valid for client-side objects

	public System.Management.ManagementScope GetScope()
	{
		System.Management.ManagementScope retValue;
		if(isEmbedded == false)
		{
			retValue = lateBoundObject.Scope;
		}
		else
		{
			retValue = null;
		}
		return retValue;
	}

	public void SetScope(System.Management.ManagementScope value)
	{
		if(isEmbedded == false)
			lateBoundObject.Scope = value;
	}

	public bool GetAutoCommit()
	{
		bool retValue = autoCommit;
		return retValue;
	}

	public void SetAutoCommit(bool value)
	{
		autoCommit = value;
	}

//Path properties.
//Only valid for client-side objects.
	public System.Management.ManagementPath GetPath()
	{
		System.Management.ManagementPath retValue;
		if(isEmbedded == false)
		{
			retValue = lateBoundObject.Path;
		}
		else
		{
			retValue = null;
		}
		return retValue;
	}

	public void SetPath(System.Management.ManagementPath value)
	{
		if(isEmbedded == false)
		{
			bool canInitialize = CheckIfProperClass(null, value, null);

			if(canInitialize == false)
			{
				throw new System.ArgumentException(StringTable.DecodeString(234150351));
			}
			else
			{
				lateBoundObject.Path = value;
			}
		}
	}


	public static System.Management.ManagementScope GetDefaultScope()
	{
		System.Management.ManagementScope retValue = defaultScope;
		return retValue;
	}

	public static void SetDefaultScope(System.Management.ManagementScope value)
	{
		defaultScope = value;
	}

	public bool IsUnsignedIdNull()
	{
		bool retValue;
		if((currentObject[StringTable.DecodeString(234132817)] == null))
		{
			retValue = true;
		}
		else
		{
			retValue = false;
		}
		return retValue;
	}

	public uint GetUnsignedId()
	{
		uint retValue;
		if((currentObject[StringTable.DecodeString(234132817)] == null))
		{
			retValue = Convert.ToUInt32(0);
		}
		else
		{
			retValue = (uint) currentObject[StringTable.DecodeString(234132817)];
		}
		return retValue;
	}

	public void SetUnsignedId(uint value)
	{
		currentObject[StringTable.DecodeString(234132817)] = value;

		if((isEmbedded == false) && (autoCommit == true))
		{
			lateBoundObject.Put();
		}
	}

	public string GetFirstStringProperty()
	{
		string retValue = (string) currentObject[StringTable.DecodeString(234150152)];
		return retValue;
	}

	public void SetFirstStringProperty(string value)
	{
		currentObject[StringTable.DecodeString(234150152)] = value;

		if((isEmbedded == false) && (autoCommit == true))
		{
			lateBoundObject.Put();
		}
	}

	public string GetSecondStringProperty()
	{
		string retValue = (string) currentObject[StringTable.DecodeString(234150167)];
		return retValue;
	}

   	public void SetSecondStringProperty(string value)
	{
		   currentObject[StringTable.DecodeString(234150167)] = value;

		if((isEmbedded == false) && (autoCommit == true))
		{
			lateBoundObject.Put();
		}
	}

	public bool IsThirdIdNull()
	{
		bool retValue;
		if((currentObject[StringTable.DecodeString(234150187)] == null))
		{
			retValue = true;
		}
		else
		{
			retValue = false;
		}
		return retValue;
	}

	public uint GetThirdId()
	{
		uint retValue;
		if((currentObject[StringTable.DecodeString(234150187)] == null))
		{
			retValue = Convert.ToUInt32(0);
		}
		else
		{
			retValue = (uint) currentObject[StringTable.DecodeString(234150187)];
		}
		return retValue;
	}

	public void SetThirdId(uint value)
	{
		currentObject[StringTable.DecodeString(234150187)] = value;

		if((isEmbedded == false) && (autoCommit == true))
		{
			lateBoundObject.Put();
		}
	}

	private bool CheckIfProperClass(System.Management.ManagementScope mgmtScope, System.Management.ManagementPath path, System.Management.ObjectGetOptions optionsParam)
	{
		if((path != null) && (string.Compare(path.ClassName, GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0))
		{
			return true;
		}
		return CheckIfProperClass(new System.Management.ManagementObject(mgmtScope, path, optionsParam));
	}

	private bool CheckIfProperClass(System.Management.ManagementBaseObject theObj)
	{
		if((theObj != null) && (string.Compare((string) theObj[StringTable.DecodeString(234149942)], GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0))
		{
			return true;
		}
		System.Array parentClasses = (System.Array) theObj[StringTable.DecodeString(234150286)];
		if(parentClasses != null)
		{
			for(int count = 0; count < parentClasses.Length; count++)
			{
				if(string.Compare((string) parentClasses.GetValue(count), GetClassName(), true, System.Globalization.CultureInfo.InvariantCulture) == 0)
				{
					return true;
				}
			}
		}
		return false;
	}

	private bool ShouldSerializeUnsignedId()
	{
		bool retValue;
		if(IsUnsignedIdNull() == false)
		{
			retValue = true;
		}
		else
		{
			retValue = false;
		}
		return retValue;
	}

	private void ResetUnsignedId()
	{
		currentObject[StringTable.DecodeString(234132817)] = null;

		if((isEmbedded == false) && (autoCommit == true))
		{
			lateBoundObject.Put();
		}
	}

	private void ResetFirstStringProperty()
	{
		currentObject[StringTable.DecodeString(234150152)] = null;

		if((isEmbedded == false) && (autoCommit == true))
		{
			lateBoundObject.Put();
		}
	}

	private void ResetSecondStringProperty()
	{
		currentObject[StringTable.DecodeString(234150167)] = null;

		if((isEmbedded == false) && (autoCommit == true))
		{
			lateBoundObject.Put();
		}
	}

	private bool ShouldSerializeThirdId()
	{
		bool retValue;
		if(IsThirdIdNull() == false)
		{
			retValue = true;
		}
		else
		{
			retValue = false;
		}
		return retValue;
	}

	private void ResetThirdId()
	{
		currentObject[StringTable.DecodeString(234150187)] = null;

		if((isEmbedded == false) && (autoCommit == true))
		{
			lateBoundObject.Put();
		}
	}
#endregion


#region of The functions used for calling up the WMI .NET PUT and DELETE
//PUT
	[System.ComponentModel.Browsable(true)]
	public void SaveChanges()
	{
		if(isEmbedded == false)
		{
			lateBoundObject.Put();
		}
	}

//PUT
	[System.ComponentModel.Browsable(true)]
	public void SaveChangesWithOptions(System.Management.PutOptions putOptions)
	{
		if(isEmbedded == false)
		{
			lateBoundObject.Put(putOptions);
		}
	}

	private void Initialize()
	{
		autoCommit = true;
		isEmbedded = false;
	}

	private static string GetBuildTag() { string buildId = StringTable.DecodeString(234132834); return buildId; }

	private void InitializeObject(System.Management.ManagementScope scopeScope, System.Management.ManagementPath pathPath, System.Management.ObjectGetOptions getObjectOptions)
	{
		Initialize();
		if(pathPath != null)
		{
			bool canInitialize = CheckIfProperClass(scopeScope, pathPath, getObjectOptions);
			if(canInitialize == false)
			{
				throw new System.ArgumentException(StringTable.DecodeString(234150351));
			}
		}
		lateBoundObject = new System.Management.ManagementObject(scopeScope, pathPath, getObjectOptions);
		systemProperties = new PropertyBag(lateBoundObject);

		currentObject = lateBoundObject;
	}

	public static ObjectCollection QueryAll()
	{
		ObjectCollection retValue = ExecuteQuery(null, null, null);
		return retValue;
	}

	public static ObjectCollection QueryWhere(string condition)
	{
		ObjectCollection retValue = ExecuteQuery(null, condition, null);
		return retValue;
	}

	public static ObjectCollection QuerySelected(string[] selectedProperties)
	{
		ObjectCollection retValue = ExecuteQuery(null, null, selectedProperties);
		return retValue;
	}

	public static ObjectCollection QueryWhereSelected(string condition, string[] selectedProperties)
	{
		ObjectCollection retValue = ExecuteQuery(null, condition, selectedProperties);
		return retValue;
	}

	public static ObjectCollection EnumerateInstances(System.Management.ManagementScope mgmtScope, System.Management.EnumerationOptions enumOptions)
	{
		if(mgmtScope == null)
		{
			if(defaultScope == null)
			{
				mgmtScope = new System.Management.ManagementScope();
				mgmtScope.Path.NamespacePath = StringTable.DecodeString(234150384);
			}
			else
			{
				mgmtScope = defaultScope;
			}
		}
		System.Management.ManagementPath pathObj = new System.Management.ManagementPath();
		pathObj.ClassName = StringTable.DecodeString(234133123);
		pathObj.NamespacePath = StringTable.DecodeString(234150384);
		System.Management.ManagementClass clsObject = new System.Management.ManagementClass(mgmtScope, pathObj, (System.Management.ObjectGetOptions) null);
		if(enumOptions == null)
		{
			enumOptions = new System.Management.EnumerationOptions();
			enumOptions.EnsureLocatable = true;
		}
		ObjectCollection retValue = new ObjectCollection(clsObject.GetInstances(enumOptions));
		return retValue;
	}

	public static ObjectCollection QueryScoped(System.Management.ManagementScope mgmtScope, string condition)
	{
		ObjectCollection retValue = ExecuteQuery(mgmtScope, condition, null);
		return retValue;
	}

	public static ObjectCollection QueryScopedSelected(System.Management.ManagementScope mgmtScope, string[] selectedProperties)
	{
		ObjectCollection retValue = ExecuteQuery(mgmtScope, null, selectedProperties);
		return retValue;
	}

	public static ObjectCollection ExecuteQuery(System.Management.ManagementScope mgmtScope, string condition, string[] selectedProperties)
	{
		if(mgmtScope == null)
		{
			if(defaultScope == null)
			{
				mgmtScope = new System.Management.ManagementScope();
				mgmtScope.Path.NamespacePath = StringTable.DecodeString(234150384);
			}
			else
			{
				mgmtScope = defaultScope;
			}
		}
		System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(mgmtScope, new System.Management.SelectQuery(StringTable.DecodeString(234133123), condition, selectedProperties));
		System.Management.EnumerationOptions enumOptions = new System.Management.EnumerationOptions();
		enumOptions.EnsureLocatable = true;
		objectSearcher.Options = enumOptions;
		ObjectCollection retValue = new ObjectCollection(objectSearcher.Get());
		return retValue;
	}

	[System.ComponentModel.Browsable(true)]
	public static ManagedObjectWrapper CreateNewInstance()
	{
		System.Management.ManagementScope mgmtScope = null;
		if(defaultScope == null)
		{
			mgmtScope = new System.Management.ManagementScope();
			mgmtScope.Path.NamespacePath = createdWmiNamespace;
		}
		else
		{
			mgmtScope = defaultScope;
		}
		System.Management.ManagementPath mgmtPath = new System.Management.ManagementPath(createdClassName);
		System.Management.ManagementClass tmpMgmtClass = new System.Management.ManagementClass(mgmtScope, mgmtPath, (System.Management.ObjectGetOptions) null);
		ManagedObjectWrapper retValue = new ManagedObjectWrapper(tmpMgmtClass.CreateInstance());
		return retValue;
	}

	[System.ComponentModel.Browsable(true)]
	public void DeleteObject()
	{
		lateBoundObject.Delete();
	}

#endregion


#region of Enumerator implementation for strongly typed collections
	public sealed class ObjectCollection : System.Collections.ICollection, System.Collections.IEnumerable {
	   //Private property to hold the collection
		private ManagementObjectCollection collection;

		//Constructor
		public ObjectCollection(ManagementObjectCollection objCollection) { collection = objCollection; }

		//Return the underlying object as soon as someone
		//does a for each on the collection
		public System.Collections.IEnumerator GetEnumerator()
		{
			System.Collections.IEnumerator retValue = new ObjectCollectionEnumerator(collection.GetEnumerator());
			return retValue;
		}

		public sealed class ObjectCollectionEnumerator : System.Collections.IEnumerator
		{
			private ManagementObjectCollection.ManagementObjectEnumerator enumerator;

			public ObjectCollectionEnumerator(ManagementObjectCollection.ManagementObjectEnumerator objEnum) { enumerator = objEnum; }

			public object Current
			{
				get
				{
					object retValue = new ManagedObjectWrapper((System.Management.ManagementObject) enumerator.Current);
					return retValue;
				}
			}

			public bool MoveNext()
			{
				bool retValue = enumerator.MoveNext();
				return retValue;
			}

			public void Reset()
			{
				enumerator.Reset();
				return;
			}
		}

		//ICollection
		public int Count
		{
			get
			{
				int retValue = collection.Count;
				return retValue;
			}
		}

		public bool IsSynchronized
		{
			get
			{
				bool retValue = collection.IsSynchronized;
				return retValue;
			}
		}

		public object SyncRoot
		{
			get
			{
				object retValue = this;
				return retValue;
			}
		}

		public void CopyTo(System.Array array, int index)
		{
			collection.CopyTo(array, index);
			for(int I = 0; I < array.Length; I++)
			{
				array.SetValue(new ManagedObjectWrapper((System.Management.ManagementObject) array.GetValue(I)), I);
			}
		}
	}
#endregion


#region of TypeConverter implementation for proper ValueType/Enum properties display at Property Browser
	public sealed class WrappedTypeConverter : System.ComponentModel.TypeConverter  {
		private System.ComponentModel.TypeConverter baseConverter;
		private System.Type baseType;

		public WrappedTypeConverter(System.Type tclass)
		{
			baseConverter = System.ComponentModel.TypeDescriptor.GetConverter(tclass);
			baseType = tclass;
		}

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			bool retValue = baseConverter.CanConvertFrom(context, destinationType);
			return retValue;
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			bool retValue = baseConverter.CanConvertTo(context, destinationType);
			return retValue;
		}

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			object retValue = baseConverter.ConvertFrom(context, culture, value);
			return retValue;
		}

		public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary dictionary)
		{
			object retValue = baseConverter.CreateInstance(context, dictionary);
			return retValue;
		}

		public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			bool retValue = baseConverter.GetCreateInstanceSupported(context);
			return retValue;
		}

		public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			System.ComponentModel.PropertyDescriptorCollection retValue = baseConverter.GetProperties(context, value, attributes);
			return retValue;
		}

		public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			bool retValue = baseConverter.GetPropertiesSupported(context);
			return retValue;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			System.ComponentModel.TypeConverter.StandardValuesCollection retValue = baseConverter.GetStandardValues(context);
			return retValue;
		}

		public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
		{
			bool retValue = baseConverter.GetStandardValuesExclusive(context);
			return retValue;
		}

		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			bool retValue = baseConverter.GetStandardValuesSupported(context);
			return retValue;
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			object result;

			if ((baseType.BaseType == typeof(System.Enum)))
			{
				if((value != null) && (value.GetType() == destinationType))
				{
					result = value;
				}
				else
				{
					if((value == null) && (context != null) && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
					{
						result = StringTable.DecodeString(234149906);
						return result;
					}
					else
					{
						//can always convert from enum to string ...
						result = baseConverter.ConvertTo(context, culture, value, destinationType);
					}
				}
			}

			else if((baseType == typeof(bool)) && (baseType.BaseType == typeof(ValueType)))
			{
				if((value == null) && (context != null) && (context.PropertyDescriptor.ShouldSerializeValue(context.Instance) == false))
				{
					result = String.Empty;
				}
				else
				{
					result = baseConverter.ConvertTo(context, culture, value, destinationType);
				}
			}

			else if((context == null) || (context.PropertyDescriptor.ShouldSerializeValue(context.Instance)))
			{
				result = baseConverter.ConvertTo(context, culture, value, destinationType);
			}
			else
			{
				result = String.Empty;
			}

			return result;
		}
	}
#endregion


#region of Embedded class for the system properties
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))] public sealed class PropertyBag
	{
		private System.Management.ManagementBaseObject underlyingObject;

		public PropertyBag(System.Management.ManagementBaseObject managedObject)
		{
			underlyingObject = managedObject;
		}

		public int GetFirstIntValue()
		{
			int retValue = (int) underlyingObject[StringTable.DecodeString(234149928)];
			return retValue;
		}

		public string GetClassValue()
		{
			string retValue = (string) underlyingObject[StringTable.DecodeString(234149942)];
			return retValue;
		}

		public string GetFirstTextValue()
		{
			string retValue = (string) underlyingObject[StringTable.DecodeString(234149956)];
			return retValue;
		}

		public string GetSecondTextValue()
		{
			string retValue = (string) underlyingObject[StringTable.DecodeString(234149975)];
			return retValue;
		}

		public string GetThirdTextValue()
		{
			string retValue = (string) underlyingObject[StringTable.DecodeString(234149991)];
			return retValue;
		}

		public int GetSecondIntValue()
		{
			int retValue = (int) underlyingObject[StringTable.DecodeString(234150007)];
			return retValue;
		}

		public string[] GetArrayValue()
		{
			string[] retValue = (string[]) underlyingObject[StringTable.DecodeString(234150286)];
			return retValue;
		}

		public string GetFourthTextValue()
		{
			string retValue = (string) underlyingObject[StringTable.DecodeString(234150305)];
			return retValue;
		}

		public string GetFifthTextValue()
		{
			string retValue = (string) underlyingObject[StringTable.DecodeString(234150320)];
			return retValue;
		}

		public string GetSixthTextValue()
		{
			string retValue = (string) underlyingObject[StringTable.DecodeString(234150338)];
			return retValue;
		}
	}
#endregion
}

internal static class StringTable
{
	private static readonly System.Collections.Generic.Dictionary<int, string> cache = new System.Collections.Generic.Dictionary<int, string>(971);
	private static System.IO.BinaryReader reader;
	private static byte[] sharedKey;
	private static short keyLength;
	private static int state;
	private static byte[] publicKeyToken;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static string DecodeString(int id)
	{
		lock (cache)
		{
			while (true)
			{
				string text;
				if (cache.TryGetValue(id, out text))
					return text;

				if (reader == null)
				{
					System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
					state = 1610370;
					System.IO.Stream resource = assembly.GetManifestResourceStream("\u200A\u2003\u200A\u2003\u2004\u2005\u2002\u2000\u2005\u200B\u2004");
					System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(1, false);
					state ^= 6471;
					System.Diagnostics.StackFrame frame = trace.GetFrame(0);
					System.Reflection.MethodBase caller = frame == null ? null : frame.GetMethod();
					state ^= 128;
					System.Type callerType = caller == null ? null : caller.DeclaringType;
					if (frame == null)
						state ^= 219315;
					bool suspicious = callerType == typeof(System.RuntimeMethodHandle);
					state ^= 160;
					if (!suspicious && callerType == null)
					{
						suspicious = true;
						state ^= 219283;
					}
					if (suspicious)
						state ^= 32;
					state ^= 6503;

					reader = new System.IO.BinaryReader(resource);
					short header = (short)(reader.ReadInt16() ^ unchecked((short)0xCEBB));
					if (header == 0)
						keyLength = (short)(reader.ReadInt16() ^ -18903);
					else
						sharedKey = reader.ReadBytes(header);

					System.Reflection.AssemblyName assemblyName;
					try
					{
						assemblyName = assembly.GetName();
					}
					catch
					{
						assemblyName = new System.Reflection.AssemblyName(assembly.FullName);
					}
					publicKeyToken = assemblyName.GetPublicKeyToken();
					if (publicKeyToken != null && publicKeyToken.Length == 0)
						publicKeyToken = null;
					state = (state & 268435314) ^ 6788;
				}

				int position = id ^ 234150016;
				reader.BaseStream.Position = position;
				byte[] key;
				if (sharedKey != null)
				{
					key = sharedKey;
				}
				else
				{
					short length = keyLength == -1 ? (short)(reader.ReadInt16() ^ 4689 ^ position) : keyLength;
					key = length == 0 ? null : reader.ReadBytes(length);
				}

				int dataLength = reader.ReadInt32() ^ position ^ 887101143;
				if (dataLength == -2)
				{
					byte[] alias = reader.ReadBytes(4);
					id = (alias[2] | alias[3] << 16 | alias[0] << 8 | alias[1] << 24) ^ -887101143;
					continue;
				}

				bool isSingleByte = (dataLength & int.MinValue) != 0;
				bool isCompressed = (dataLength & 0x40000000) != 0;
				dataLength &= 0x3FFFFFFF;
				byte[] data = ByteScrambler.Decrypt(key, reader.ReadBytes(dataLength));
				if ((publicKeyToken != null) == (state == 1607814))
				{
					for (int i = 0; i < dataLength; i++)
					{
						byte mask = publicKeyToken[i & 7];
						mask = (byte)(mask << 3 | mask >> 5);
						data[i] ^= mask;
					}
				}

				int check = state - 12;
				byte[] plain;
				int charCount;
				if (isCompressed)
				{
					charCount = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;
					plain = new byte[charCount];
					DecompressLzf(data, 4, plain);
				}
				else
				{
					plain = data;
					charCount = dataLength;
				}

				if (isSingleByte && check == 1607802)
				{
					char[] chars = new char[charCount];
					for (int i = 0; i < charCount; i++)
						chars[i] = (char)plain[i];
					text = new string(chars);
				}
				else
				{
					text = System.Text.Encoding.Unicode.GetString(plain, 0, plain.Length);
				}

				check += (127 + (check & 3)) << 5;
				if (check != 1611930)
					text = ((id + dataLength) ^ 936568 ^ (check & 1293)).ToString("X");

				text = string.Intern(text);
				cache.Add(id, text);
				if (cache.Count == 971)
				{
					reader.Close();
					reader = null;
					publicKeyToken = null;
					sharedKey = null;
				}
				return text;
			}
		}
	}

	private static int DecompressLzf(byte[] input, int inPos, byte[] output)
	{
		int op = 0, control = 0, bit = 128;
		int outLen = output.Length;
		while (op < outLen)
		{
			if ((bit <<= 1) == 256)
			{
				bit = 1;
				control = input[inPos++];
			}
			if ((control & bit) != 0)
			{
				int len = (input[inPos] >> 2) + 3;
				int refpos = ((input[inPos] << 8) | input[inPos + 1]) & 0x3ff;
				inPos += 2;
				int source = op - refpos;
				if (source < 0)
					return -1;
				while ((--len >= 0) && (op < outLen))
					output[op++] = output[source++];
			}
			else
			{
				output[op++] = input[inPos++];
			}
		}
		return 0;
	}
}
