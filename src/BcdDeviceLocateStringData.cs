using System.ComponentModel;
using System.Management;

/// <summary>
/// Wraps a BcdDeviceLocateStringData object: a located device given by a path.
/// </summary>
public sealed class BcdDeviceLocateStringData : Component
{
    private static string className = "BcdDeviceLocateStringData";
    private ManagementBaseObject embeddedObject;

    public BcdDeviceLocateStringData(ManagementBaseObject theObject)
    {
        WmiClassCheck.Require(theObject, className);
        embeddedObject = theObject;
    }

    public string GetPath()
    {
        return (string)embeddedObject["Path"];
    }
}
