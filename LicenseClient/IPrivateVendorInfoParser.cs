namespace LicenseClient
{
    /// <summary>
    /// Reads the fields the vendor puts in a licence's private vendor information.
    /// </summary>
    public interface IPrivateVendorInfoParser
    {
        /// <summary>
        /// The licensed version; throws when the information holds none.
        /// </summary>
        string GetVersion(string privateVendorInfo);
    };
}
