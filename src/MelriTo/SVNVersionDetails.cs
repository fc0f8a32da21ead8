namespace MelriTo
{
    /// <summary>
    /// The version the main window and the trace log's header show: the program's assembly version.
    /// </summary>
    public static class SVNVersionDetails
    {
        public static string VersionString => typeof(SVNVersionDetails).Assembly.GetName().Version.ToString();
    }
}
