/*
 * Turns server responses into activation items and line items. For a group activation it pairs
 * each activated feature with the key entry whose licenseKeyRef matches and checks that the counts
 * agree. For an entitlement it keeps only product keys that have not ended, have a positive
 * available quantity, are complete, pass the enforcement check, and whose features agree with each
 * other and with the activation mode. The supported feature list is copied once; an empty list
 * accepts every feature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EMSClient;
using EMSClient.EMS_WSDL;
using LicenseClient;
using OnlineActivation.Extension;
using OnlineActivation.Model.Activate;

namespace OnlineActivation.Model.Activate
{
    public class EmsResponseParser : IEmsResponseParser
    {
        private readonly LicenseClientFacade _licenseClient;
        private readonly IPrivateVendorInfoParser _parser;
        private readonly List<string> _supportedFeatureList;

        public EmsResponseParser(LicenseClientFacade licenseClient, IEnumerable<string> supportedFeatureList, IPrivateVendorInfoParser parser)
        {
            // Copied, so later changes to the caller's sequence are not seen.
            _supportedFeatureList = supportedFeatureList.ToList();
            _licenseClient = licenseClient;
            _parser = parser;
        }

        public IEnumerable<ActivationItem> ParseAndValidateGroupActivation(groupActivation groupAct)
        {
            // Flattens activation, product and feature; a feature with no matching key entry makes
            // the factory throw before the count checks run. Example: three features against two
            // key entries fails the count check.
            var items = groupAct.activation.SelectMany(a => a.activatedProduct)
                    .SelectMany(ap => ap.activatedfeature)
                    .Select(af => ActivationItemFactory(af, groupAct.licenseKeyInfo))
                    .ToArray();

            if (items.Length == 0) throw new EmsResponseParserException("Activation feature info was not found");

            if (items.Length != groupAct.licenseKeyInfo.Length) throw new EmsResponseParserException("Activation feature info count does not match license key info count");

            return items;
        }

        private ActivationItem ActivationItemFactory(groupActivationActivationActivatedProductActivatedfeature feature,
            IEnumerable<groupActivationLicenseKeyInfo> licenseKeyInfos)
        {
            // The first key entry with an equal reference wins; a later entry with the same
            // reference is never used.
            var licenseKeyInfoItem =
                licenseKeyInfos.FirstOrDefault(lki => lki.licenseKeyRef.Equals(feature.licenseKeyRef));
            if (licenseKeyInfoItem == null)
            {
                throw new EmsResponseParserException("Activation license key reference has no corresponding feature info");
            }

            return new ActivationItem
            {
                Feature = feature.featureName,
                Version = feature.GetVersion(_parser),
                LicenseKey = licenseKeyInfoItem.licenseKey.Value
            };
        }

        public IEnumerable<EntitlementLineItem> ParseEntitlement(entitlement entitlement, ActivationMode mode)
        {
            // Lazy: the filters run and the line items are built each time the result is
            // enumerated.
            return entitlement.productKey.Where(p => IsUsableProduct(p, mode))
                .Select(p => new EntitlementLineItem(_licenseClient, p, _parser));
        }

        private bool IsUsableProduct(entitlementProductKey productKey, ActivationMode mode)
        {
            // The checks short-circuit in this order, so the feature checks run only for products
            // that passed the simpler ones.
            return ValidateProductDates(productKey) &&
                            ValidateQuantity(productKey) &&
                            ValidateState(productKey) &&
                            ValidateEnforcement(productKey) &&
                            ValidateFeatures(productKey.Item.product.feature, mode);
        }

        private static bool ValidateEnforcement(entitlementProductKey productKey)
        {
            return productKey.Item.enforcementIdentifier.IsSentinelRms();
        }

        private static bool ValidateProductDates(entitlementProductKey productKey)
        {
            // A product whose end date has passed, or is exactly now, is dropped.
            return DateTime.Now < productKey.endDate;
        }

        private static bool ValidateQuantity(entitlementProductKey productKey)
        {
            int quantity;
            // Text that is not an integer, or a value of zero or below, makes the product
            // unusable; for example "3" passes, while "0" and "abc" fail.
            return int.TryParse(productKey.Item.availableQuantity, out quantity) && quantity > 0;
        }

        private static bool ValidateState(entitlementProductKey productKey)
        {
            // A key can be redeemed once it is complete (released to the customer); ItemState has
            // no Redeemed member.
            return productKey.GetItemState() == ItemState.Complete;
        }

        private bool ValidateFeatures(IEnumerable<entitlementProductKeyItemProductFeature> features, ActivationMode mode)
        {
            // A product with no features is rejected; otherwise all features must share one
            // license model name and one version, each version must be valid, and each must fit
            // the mode, be supported and not have ended. Example: features at 1.0 and 2.0 fail
            // because two distinct versions remain.
            return features.Any() && features.Select(f => f.licenseModel.licenseModelIdentifier.licenseModelName).Distinct().Count() == 1 &&
                features.All(f => f.IsVersionValid(_parser)) &&
                    features.Select(f => f.GetVersion(_parser)).Distinct().Count() == 1 &&
                    features.All(f => ValidateLicenseModel(f, mode)) && features.All(f => IsFeatureSupported(f)) && features.All(f => ValidateFeatureDate(f));
        }

        private static bool ValidateFeatureDate(entitlementProductKeyItemProductFeature feature)
        {
            // Compared in universal time against the feature's end date.
            DateTime now = DateTime.Now.ToUniversalTime();
            return now < feature.GetEndDate();
        }

        private bool IsFeatureSupported(entitlementProductKeyItemProductFeature feature)
        {
            // Names match ignoring case.
            return !_supportedFeatureList.Any() || _supportedFeatureList.Any(s => s.Equals(feature.featureIdentifier.ftrNameVersion.featureName, StringComparison.OrdinalIgnoreCase));
        }

        private static bool ValidateLicenseModel(entitlementProductKeyItemProductFeature feature, ActivationMode mode)
        {
            bool isNetwork = feature.IsNetworkLicenseModel();
            // Network features fit only network-client mode and all others only standalone, so a
            // product mixing both never passes in either mode.
            return (isNetwork && mode == ActivationMode.NetworkClient) || (!isNetwork && mode == ActivationMode.Standalone);
        }
    }
}
