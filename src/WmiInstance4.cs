using System.ComponentModel;
using System.Management;

/// <summary>
/// Wraps a BcdDeviceLocateStringData object: a located device given by a path.
/// </summary>
public sealed class WmiInstance4 : Component
{
    private static string className = "BcdDeviceLocateStringData";
    private ManagementBaseObject embeddedObject;

    public WmiInstance4(ManagementBaseObject theObject)
    {
        WmiClassCheck.Require(theObject, className);
        embeddedObject = theObject;
    }

    public string GetDescription()
    {
        return (string)embeddedObject["Path"];
    }
}
