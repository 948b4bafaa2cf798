/*
 * Checks the licence client when no licence service can be reached. Initialisation and the
 * computer code throw LicenseClientException, while the connection checks and licence requests
 * answer false without raising ConnectionStatusChanged. The last test checks which contact server
 * names mark a standalone server.
 */
using LicenseClient;
using Xunit;

namespace Questor.Tests.Licensing
{
    /// <summary>The licence client against the refusing stand-in of the native licence library.</summary>
    public class LicenseClientTests
    {
        [Fact]
        public void ReportsNoConnectionAndNoLicence()
        {
            // The client is disposable, and using releases it even when an assertion fails.
            using (ILicenseClient client = LicenseClientFactory.CreateClient())
            {
                bool statusChanged = false;
                client.ConnectionStatusChanged += (s, e) => statusChanged = true;

                // The failed initialisation throws, and must neither set IsConnected nor raise the
                // status event.
                Assert.Throws<LicenseClientException>(() => client.InitializeLicensingByApplication("QUESTOR", true));
                Assert.False(client.IsConnected);
                Assert.False(statusChanged);
                Assert.False(client.VerifyConnectionToService());
                Assert.False(client.RequestLicense("QUESTOR_OFFSHORE", "1.0"));
                Assert.Throws<LicenseClientException>(() => client.GetComputerCode(LicenseProducts.Quantum));
            }
        }

        /// <summary>
        /// Both the lowercase hyphenated and the uppercase underscored spelling mark a standalone
        /// server; an ordinary server name does not.
        /// </summary>
        [Theory]
        [InlineData("no-net", true)]
        [InlineData("NO_NET", true)]
        [InlineData("licserver", false)]
        public void TellsAStandaloneServerByItsName(string contactServer, bool standalone)
        {
            using (var client = new LicenseClient.LicenseClient())
            {
                Assert.Equal(standalone, client.IsStandaloneServer(contactServer));
            }
        }
    }
}
