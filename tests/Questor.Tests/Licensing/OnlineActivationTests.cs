/*
 * Drives the online activation model, its revoke counterpart and the activation reply parser.
 * Against a local EMS server that refuses its one request with 401, each path ends in refusal:
 * connecting throws, nothing can be activated or revoked, and the lists come back empty. The last
 * test reads the activation screen's markup from an embedded resource and matches its bindings
 * against the view models by reflection.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Input;
using EMSClient;
using EMSClient.EMS_WSDL;
using EmsService;
using LicenseClient;
using OnlineActivation.EMS;
using OnlineActivation.Model.Activate;
using OnlineActivation.Model.Revoke;
using OnlineActivation.ViewModel;
using Xunit;

namespace Questor.Tests.Licensing
{
    /// <summary>The online activation's model against the refusing EMS stand-in on this machine.</summary>
    // The EMS client's settings are shared by the process: these tests don't run side by side.
    [Collection("EMS client settings")]
    public class OnlineActivationTests
    {
        /// <summary>
        /// Builds a line item from a key that offers a quantity of one and an empty feature list,
        /// which is enough to call Activate with.
        /// </summary>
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
            // EmsServer listens on a free local port, and both it and the licence client are
            // disposed when the test ends.
            using (var service = new EmsServer(EmsClientTests.FreePort()))
            using (var licenseClient = new LicenseClient.LicenseClient())
            {
                var adapter = new EmsAdapter();
                var model = new ActivateModel(new LicenseClientFacade(licenseClient), adapter,
                    LicenseClientFactory.CreatePrivateVendorInfoParser(), new string[0]);

                // Connecting with an entitlement ID makes one request, which is refused with 401
                // and surfaces as EmsClientException.
                var error = Assert.Throws<EmsClientException>(() => adapter.Connect(service.Uri, "EID-0001"));

                Assert.Contains("received 401", error.Message);
                Assert.Equal(1, service.RefusedRequests);
                Assert.False(adapter.IsConnected);
                // After the failed connection, the model can't activate, lists no entitlement
                // items and activates nothing.
                Assert.False(model.CanActivate);
                // .Result blocks until the task is done, and the task completes with an empty
                // list.
                Assert.Empty(model.GetEntitlementLineItemsAsync(CancellationToken.None).Result);
                Assert.Empty(model.Activate(LineItem(licenseClient), 1));
                // The licence client StandaloneOnlineActivation opens without a licence service can't revoke either.
                var revokeModel = new RevokeModel(new LicenseClientFacade(licenseClient), adapter,
                    LicenseClientFactory.CreatePrivateVendorInfoParser(), new string[0]);
                Assert.False(revokeModel.CanRevoke);
                Assert.Empty(revokeModel.GetRevokeProductsAsync(CancellationToken.None).Result);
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

                // A reply whose activation and licence-key arrays are empty has no features, so
                // parsing throws instead of returning an empty result.
                Assert.Throws<EmsResponseParserException>(() => parser.ParseAndValidateGroupActivation(reply));
            }
        }

        /// <summary>
        /// The activation screen binds its boxes, sign-in choice, messages and grids to the view models' members and
        /// gives each command a button (the view models can't run under Mono: their message box signatures need WPF).
        /// </summary>
        [Fact]
        public void TheActivationScreenBindsEachCommandOfItsViewModels()
        {
            string markup;
            using (var stream = typeof(OnlineActivationTests).Assembly.GetManifestResourceStream("ActivationControl.xaml"))
            using (var reader = new System.IO.StreamReader(stream))
                markup = reader.ReadToEnd();
            // Captures each attribute name, optionally dotted, that is set to a plain {Binding
            // Path}, together with the path; bindings with further settings after the path don't
            // match and go unchecked.
            var bound = Regex.Matches(markup, @"(\w+(?:\.\w+)?)=""\{Binding (\w+(?:\.\w+)*)}""").Cast<Match>()
                .Select(m => (Target: m.Groups[1].Value, Path: m.Groups[2].Value)).ToList();

            // The sign-in choice offers each connection type, and each view model's messages are shown.
            Assert.Contains(bound, b => b.Path == "ConnectionViewModel.ConnectionType");
            // Every ConnectionType name must appear as a markup element, in declaration order and
            // with none extra.
            Assert.Equal(Enum.GetNames(typeof(ConnectionType)),
                Regex.Matches(markup, @"<\w+:ConnectionType>(\w+)</").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains(bound, b => b.Path == "Messages.Message");
            Assert.Contains(bound, b => b.Path == "RevocationViewModel.Messages.Message");
            // Each path is walked member by member from ActivationViewModel by reflection, so a
            // member the view models lack fails the test, and a Command attribute must end on an
            // ICommand.
            foreach (var (target, path) in bound)
            {
                var type = typeof(ActivationViewModel);
                foreach (var name in path.Split('.'))
                    type = type.GetProperty(name)?.PropertyType;
                Assert.True(type != null, path);
                if (target == "Command") Assert.Equal(typeof(ICommand), type);
            }
            var commands = new[] { typeof(ActivationViewModel), typeof(EmsConnectionViewModel), typeof(RevocationViewModel) }
                .SelectMany(t => t.GetProperties().Where(p => p.PropertyType == typeof(ICommand)).Select(p => p.Name));
            // The sorted lists are compared whole, so each command is bound exactly once and no
            // Command binding names anything else; a command name shared by two view models must
            // be bound twice.
            Assert.Equal(commands.OrderBy(n => n),
                bound.Where(b => b.Target == "Command").Select(b => b.Path.Split('.').Last()).OrderBy(n => n));
        }
    }
}
