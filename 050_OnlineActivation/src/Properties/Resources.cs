namespace OnlineActivation.Properties
{
    /// <summary>
    /// The texts of the activation screens, written from what their callers show.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// AssemblyConfigurationReader reads only application-scoped settings.
        /// </summary>
        internal static string DllConfigurationManager_GetPathPrefix_ScopeFail
        {
            get { return "Only application-scoped settings can be read from an assembly's configuration file."; }
        }
    }
}
