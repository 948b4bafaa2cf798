namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Contains enumerations for Q$ sidebar styles
    /// </summary>
    public static class Styles
    {
        /// <summary>
        /// Section Title
        /// </summary>
        public const string SectionTitle = "SectionTitle";

        /// <summary>
        /// Column Title
        /// </summary>
        public const string ColumnTitle = "ColumnTitle";

        /// <summary>
        /// Property Title Bold
        /// </summary>
        public const string PropertyTitleBold = "PropertyTitleBold";

        /// <summary>
        /// Property Title
        /// </summary>
        public const string PropertyTitle = "PropertyTitle";

        /// <summary>
        /// Property Value String
        /// </summary>
        public const string PropertyValueString = "PropertyValueString";

        /// <summary>
        /// Property Value Integer
        /// </summary>
        public const string PropertyValueInteger = "PropertyValueInteger";

        /// <summary>
        /// Property Value Real
        /// </summary>
        public const string PropertyValueReal = "PropertyValueReal";

        /// <summary>
        /// Property Value Unit
        /// </summary>
        public const string PropertyValueUnit = "PropertyValueUnit";

        /// <summary>
        /// White Space
        /// </summary>
        public const string WhiteSpace = "WhiteSpace";

        /// <summary>
        /// Sheet Title
        /// </summary>
        public const string SheetTitle = "SheetTitle";
    }
}
