namespace RalnoTo.Questor.Core.Application
{
    /// <summary>
    /// The kind of a settings file, which decides the folder it is kept in.
    /// </summary>
    public enum QSettingType
    {
        /// <summary>
        /// Settings of the current user, kept in the user settings folder.
        /// </summary>
        User = 0,
        /// <summary>
        /// Settings of the application, kept in the application settings folder.
        /// </summary>
        Application = 1
    }
}
