using System.ComponentModel;
using System.Management;

/// <summary>
/// Wraps a BcdDeviceElement: a device element of a store object, which holds its device data.
/// </summary>
public sealed class BcdDeviceElement : Component
{
    private static string className = "BcdDeviceElement";
    private ManagementBaseObject embeddedObject;

    public BcdDeviceElement(ManagementBaseObject theObject)
    {
        WmiClassCheck.Require(theObject, className);
        embeddedObject = theObject;
    }

    /// <summary>
    /// The device data of the element, a BcdDeviceData or one of the classes derived from it.
    /// </summary>
    public ManagementBaseObject GetDevice()
    {
        return (ManagementBaseObject)embeddedObject["Device"];
    }
}
