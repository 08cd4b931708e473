using System.ComponentModel;
using System.Management;

/// <summary>
/// Wraps a BcdDeviceFileData object, which describes a file or ramdisk device: the device that
/// holds the file, and the file's path on it.
/// </summary>
public sealed class BcdDeviceFileData : Component
{
    private static string className = "BcdDeviceFileData";
    private ManagementBaseObject embeddedObject;

    public BcdDeviceFileData(ManagementBaseObject theObject)
    {
        WmiClassCheck.Require(theObject, className);
        embeddedObject = theObject;
    }

    public ManagementBaseObject GetParent()
    {
        return (ManagementBaseObject)embeddedObject["Parent"];
    }

    public string GetPath()
    {
        return (string)embeddedObject["Path"];
    }
}
