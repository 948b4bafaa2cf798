namespace OnlineActivation.Extension
{
    /// <summary>
    /// Turns a product name as the entitlement server keeps it into the name the screens show.
    /// </summary>
    public static class ProductNameMapper
    {
        /// <summary>
        /// The server's names are identifiers such as "QUESTOR_OFFSHORE"; the screens show them
        /// with spaces ("QUESTOR OFFSHORE"). A null name gives an empty string.
        /// </summary>
        public static string MapProductName(string productName)
        {
            return (productName ?? string.Empty).Replace('_', ' ').Trim();
        }
    }
}
