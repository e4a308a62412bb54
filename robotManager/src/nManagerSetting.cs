/// <summary>
/// Named by DownloadContents for its thread name.
/// </summary>
internal static class nManagerSetting
{
    public static int GetLogicalCpuCount()
    {
        return System.Environment.ProcessorCount;
    }
}
