using System;
using System.ComponentModel;
using System.Management;

/// <summary>
/// Wraps a BcdDeviceLocateElementChildData object: a located device given by an element type and
/// the parent device it is searched on.
/// </summary>
public sealed class ElementChildWrapper : Component
{
    private static string className = "BcdDeviceLocateElementChildData";
    private ManagementBaseObject embeddedObject;

    public ElementChildWrapper(ManagementBaseObject theObject)
    {
        WmiClassCheck.Require(theObject, className);
        embeddedObject = theObject;
    }

    public ManagementBaseObject GetParent()
    {
        return (ManagementBaseObject)embeddedObject["Parent"];
    }

    public uint GetElementType()
    {
        return Convert.ToUInt32(embeddedObject["Element"]);
    }
}
