using System;
using System.Threading;
using EMSClient;
using EMSClient.EMS_WSDL;
using EmsService;
using LicenseClient;
using OnlineActivation.EMS;
using OnlineActivation.Model.Activate;
using Xunit;

namespace Questor.Tests.Licensing
{
    /// <summary>The online activation's model against the refusing EMS stand-in on this machine.</summary>
    // The EMS client's settings are shared by the process: these tests don't run side by side.
    [Collection("EMS client settings")]
    public class OnlineActivationTests
    {
        private static EntitlementLineItem LineItem(LicenseClient.LicenseClient licenseClient)
        {
            var key = new entitlementProductKey
            {
                Item = new entitlementProductKeyItem
                {
                    availableQuantity = "1",
                    product = new entitlementProductKeyItemProduct { feature = new entitlementProductKeyItemProductFeature[0] }
                }
            };
            return new EntitlementLineItem(new LicenseClientFacade(licenseClient), key, LicenseClientFactory.CreatePrivateVendorInfoParser());
        }

        [Fact]
        public void ActivationEndsInTheRefusalOfTheEntitlementServer()
        {
            using (var service = new EmsServer(EmsClientTests.FreePort()))
            using (var licenseClient = new LicenseClient.LicenseClient())
            {
                var adapter = new EmsAdapter();
                var model = new ActivateModel(new LicenseClientFacade(licenseClient), adapter,
                    LicenseClientFactory.CreatePrivateVendorInfoParser(), new string[0]);

                var error = Assert.Throws<EmsClientException>(() => adapter.Connect(service.Uri, "EID-0001"));

                Assert.Contains("received 401", error.Message);
                Assert.Equal(1, service.RefusedRequests);
                Assert.False(adapter.IsConnected);
                Assert.False(model.CanActivate);
                Assert.Empty(model.GetEntitlementLineItemsAsync(CancellationToken.None).Result);
                Assert.Empty(model.Activate(LineItem(licenseClient), 1));
            }
        }

        [Fact]
        public void AnActivationReplyWithoutFeaturesIsAnError()
        {
            using (var licenseClient = new LicenseClient.LicenseClient())
            {
                var parser = new EmsResponseParser(new LicenseClientFacade(licenseClient), new string[0],
                    LicenseClientFactory.CreatePrivateVendorInfoParser());
                var reply = new groupActivation
                {
                    activation = new groupActivationActivation[0],
                    licenseKeyInfo = new groupActivationLicenseKeyInfo[0]
                };

                Assert.Throws<EmsResponseParserException>(() => parser.ParseAndValidateGroupActivation(reply));
            }
        }
    }
}
