/// <summary>
/// The machine's logical processor count (DownloadContents names its window thread by it).
/// </summary>
internal static class nManagerSetting
{
    public static int GetLogicalCpuCount()
    {
        return System.Environment.ProcessorCount;
    }
}
