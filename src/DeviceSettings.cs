/// <summary>
/// The values of one device element as the device dialog shows them: the device type, the
/// additional options, the drive or parent and the file path.
/// DescribeDevice fills it, DeviceForm starts from it and EditDevice compares against it.
/// </summary>
public sealed class DeviceSettings
{
    private BcdDeviceData.BootDeviceType deviceType = BcdDeviceData.BootDeviceType.NULL_ENUM_VALUE;
    private string additionalOptions = string.Empty;
    private string drive = string.Empty;
    private string filePath = string.Empty;

    public BcdDeviceData.BootDeviceType GetDeviceType()
    {
        return deviceType;
    }

    public void SetDeviceType(BcdDeviceData.BootDeviceType value)
    {
        deviceType = value;
    }

    public string GetAdditionalOptions()
    {
        return additionalOptions;
    }

    public void SetAdditionalOptions(string value)
    {
        additionalOptions = value;
    }

    public string GetDrive()
    {
        return drive;
    }

    public void SetDrive(string value)
    {
        drive = value;
    }

    public string GetFilePath()
    {
        return filePath;
    }

    public void SetFilePath(string value)
    {
        filePath = value;
    }
}
