using System;
using System.ComponentModel;
using System.Management;

/// <summary>
/// Wraps a BcdDeviceData object, the root class of all device data: its device type and its
/// additional options.
/// </summary>
public sealed class BcdDeviceData : Component
{
    private static string className = "BcdDeviceData";
    private ManagementBaseObject embeddedObject;

    public BcdDeviceData(ManagementBaseObject theObject)
    {
        WmiClassCheck.Require(theObject, className);
        embeddedObject = theObject;
    }

    /// <summary>
    /// The additional options of the device: another object's id in braces, or an empty string.
    /// </summary>
    public string GetAdditionalOptions()
    {
        return (string)embeddedObject["AdditionalOptions"];
    }

    public BootDeviceType GetDeviceType()
    {
        if (embeddedObject["DeviceType"] == null)
            return BootDeviceType.NULL_ENUM_VALUE;

        return (BootDeviceType)Convert.ToInt32(embeddedObject["DeviceType"]);
    }

    public ManagementBaseObject GetBaseObject()
    {
        return embeddedObject;
    }

    /// <summary>
    /// The provider's device types. DeviceForm lists one item for each value, in this order,
    /// and maps the selected index straight onto it.
    /// </summary>
    public enum BootDeviceType
    {
        NULL_ENUM_VALUE = 0,
        BootDevice = 1,
        PartitionDevice = 2,
        FileDevice = 3,
        RamdiskDevice = 4,
        UnknownDevice = 5,
        QualifiedPartition = 6,
        LocateDevice = 7,
        LocateExDevice = 8
    }
}
