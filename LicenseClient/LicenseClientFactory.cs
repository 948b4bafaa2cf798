/*
 * Builds a new license client or vendor-info parser on every call and hands it back only through
 * its interface.
 */
namespace LicenseClient
{
    public static class LicenseClientFactory
    {
        public static ILicenseClient CreateClient()
        {
            return new LicenseClient();
        }

        public static IPrivateVendorInfoParser CreatePrivateVendorInfoParser()
        {
            return new PrivateVendorInfoParser();
        }
    };
}
