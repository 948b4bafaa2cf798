using System;
using System.Net;
using System.Net.Sockets;
using EMSClient;
using EMSClient.ClientImplementation;
using EMSClient.Properties;
using EmsService;
using Xunit;

namespace Questor.Tests.Licensing
{
    /// <summary>The EMS client against the refusing EMS stand-in on this machine.</summary>
    // The EMS client's settings are shared by the process: these tests don't run side by side.
    [Collection("EMS client settings")]
    public class EmsClientTests
    {
        /// <summary>A loopback port no one listens on, for a stand-in service.</summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ReportsTheRefusalOfAnEntitlementLogin()
        {
            using (var service = new EmsServer(FreePort()))
            {
                Settings.Default["EmsServiceUri"] = service.Uri.ToString();

                var error = Assert.Throws<EmsClientException>(
                    () => new ClientFactory().GetInstance(new Uri(Settings.Default.EmsServiceUri), "EID-0001"));

                Assert.Contains("received 401", error.Message);
                Assert.Equal(1, service.RefusedRequests);
            }
        }
    }
}
