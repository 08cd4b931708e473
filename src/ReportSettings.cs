/// <summary>
/// The values of one device element as the device dialog shows them: the device type, the
/// additional options (Title), the drive or parent (Author) and the file path (Comment).
/// DescribeDevice fills it, RepairTargetForm starts from it and EditDevice compares against it.
/// </summary>
public sealed class ReportSettings
{
    private BcdDeviceData.BootDeviceType mode = BcdDeviceData.BootDeviceType.NULL_ENUM_VALUE;
    private string title = string.Empty;
    private string author = string.Empty;
    private string comment = string.Empty;

    public BcdDeviceData.BootDeviceType GetMode()
    {
        return mode;
    }

    public void SetMode(BcdDeviceData.BootDeviceType value)
    {
        mode = value;
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public string GetAuthor()
    {
        return author;
    }

    public void SetAuthor(string value)
    {
        author = value;
    }

    public string GetComment()
    {
        return comment;
    }

    public void SetComment(string value)
    {
        comment = value;
    }
}
