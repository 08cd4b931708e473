using System;
using Microsoft.Win32;

sealed class InstallPathRegistry
{
	static string registryKeyPath = "Software\\VisualBCD\\";
	static string valueName = "Lang";
	public static string ReadInstallPath ()
	{
		object value = null;
		RegistryKey key = null;
		string result;
		try {
			RegistryKey openedKey = Registry.LocalMachine.OpenSubKey (registryKeyPath);
			key = openedKey;
			value = key.GetValue (valueName, 0);
			if (value == null) {
				result = null;
			} else {
				result = value.ToString ();
			}
		} catch (Exception) {
			result = null;
		}
		return result;
	}
	
	public static bool WriteInstallPath (string value)
	{
		RegistryKey key = default(RegistryKey);
		bool result;
		try {
			RegistryKey createdKey = Registry.LocalMachine.CreateSubKey (registryKeyPath);
			key = createdKey;
			key.SetValue (valueName, value, RegistryValueKind.String);
			bool succeeded = true;
			result = succeeded;
		} catch (Exception) {
			result = false;
		}
		return result;
	}
}
