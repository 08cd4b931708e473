using System;
using System.Globalization;
using System.Management;

/// <summary>
/// The class check that the device wrappers share: an object passes when its own class or any
/// class in its derivation chain has the expected name, compared without case.
/// </summary>
internal static class WmiClassCheck
{
    public static bool IsOfClass(ManagementBaseObject theObject, string className)
    {
        if (theObject == null)
            return false;

        if (string.Compare((string)theObject["__CLASS"], className, true, CultureInfo.InvariantCulture) == 0)
            return true;

        Array parentClasses = (Array)theObject["__DERIVATION"];

        if (parentClasses != null)
        {
            foreach (object parent in parentClasses)
            {
                if (string.Compare((string)parent, className, true, CultureInfo.InvariantCulture) == 0)
                    return true;
            }
        }

        return false;
    }

    public static void Require(ManagementBaseObject theObject, string className)
    {
        if (!IsOfClass(theObject, className))
            throw new ArgumentException("Class name does not match.");
    }
}
