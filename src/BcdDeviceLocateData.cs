using System;
using System.ComponentModel;
using System.Management;

/// <summary>
/// Wraps a BcdDeviceLocateData object, the root class of the locate devices: it tells how the
/// device is located.
/// </summary>
public sealed class BcdDeviceLocateData : Component
{
    private static string className = "BcdDeviceLocateData";
    private ManagementBaseObject embeddedObject;

    public BcdDeviceLocateData(ManagementBaseObject theObject)
    {
        WmiClassCheck.Require(theObject, className);
        embeddedObject = theObject;
    }

    public LocateType GetLocateType()
    {
        return (LocateType)Convert.ToInt32(embeddedObject["Type"]);
    }

    /// <summary>
    /// The provider's locate types.
    /// </summary>
    public enum LocateType
    {
        Element = 0,
        String = 1,
        ElementChild = 2
    }
}
