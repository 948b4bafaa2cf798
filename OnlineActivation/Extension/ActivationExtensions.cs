/*
 * Extension methods that read the version, dates, private info, product name and locking criteria
 * out of activation and entitlement objects. Version lookups pass a private-info attribute string
 * to an IPrivateVendorInfoParser. Entitlement private info and dates come from EntitlementHelpers.
 * The locking value depends on the license model name. Most lookups dereference the first match
 * directly, so a missing group, attribute or product raises an exception instead of returning a
 * default.
 */
using LicenseClient;
using OnlineActivation.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using OnlineActivation.Extension.Helpers;
using EMSClient.Helpers;
using EMSClient;

namespace OnlineActivation.Extension
{
    public static class ActivationExtensions
    {
        public static string GetVersion(this groupActivationActivationActivatedProductActivatedfeature feature, IPrivateVendorInfoParser parser)
        {
            // Takes the attributes of the first vendor attribute group in the feature's license
            // model and passes them to the private overload below.
            return GetVersion(feature.activatedLicenseModel.activationAttributes.FirstOrDefault(x => x.IsVendor()).attribute, parser);
        }

        private static string GetVersion(IEnumerable<activationAttributesAttributeGroupAttribute> attributes, IPrivateVendorInfoParser parser)
        {
            // Only the first attribute flagged as private info is given to the parser, which
            // returns the version string.
            return parser.GetVersion(attributes.FirstOrDefault(x => x.IsPrivateInfo()).attributeValue);
        }

        public static string GetVersion(this entitlementProductKeyItemProductFeature feature, IPrivateVendorInfoParser parser)
        {
            string privateInfo = GetPrivateInfo(feature);
            return parser.GetVersion(privateInfo);
        }

        /// <summary>
        /// Any exception thrown while reading or parsing the private info makes the version count
        /// as invalid.
        /// </summary>
        public static bool IsVersionValid(this entitlementProductKeyItemProductFeature feature, IPrivateVendorInfoParser parser)
        {
            try
            {
                string privateInfo = GetPrivateInfo(feature);
                parser.GetVersion(privateInfo);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static uint GetLockingCriteria(this groupActivationActivation activation)
        {
            // Only the first activated product and that product's first feature are examined.
            var activatedProduct = activation.activatedProduct.FirstOrDefault();
            var activatedFeature = activatedProduct.activatedfeature.FirstOrDefault();
            var activatedLicenseModel = activatedFeature.activatedLicenseModel;
            var attributes = activatedLicenseModel.activationAttributes.FirstOrDefault(
                                          ag => ag.groupName.Equals(EmsConstants.LockingAttributeGroupName, StringComparison.InvariantCultureIgnoreCase)).attribute;
            activationAttributesAttributeGroupAttribute lockingCriteria = null;
            // A license model name containing "network" in any case, such as "Network-Floating",
            // selects the network locking attribute; every other name selects the standalone one.
            if (activatedLicenseModel.licenseModelName.ToLowerInvariant().Contains("network"))
            {
                lockingCriteria = attributes.FirstOrDefault(attr => attr.attributeName.Equals(EmsConstants.NetworkLockingCriteria, StringComparison.InvariantCultureIgnoreCase));
            }
            else
            {
                lockingCriteria = attributes.FirstOrDefault(attr => attr.attributeName.Equals(EmsConstants.StandaloneLockingCriteria, StringComparison.InvariantCultureIgnoreCase));

            }
            // Reads the value as hexadecimal, so "1F" gives 31; a value above FFFFFFFF throws
            // OverflowException.
            return Convert.ToUInt32(lockingCriteria.attributeValue, 16);
        }

        public static string GetPrivateInfo(entitlementProductKeyItemProductFeature feature)
        {
            return EntitlementHelpers.GetPrivateInfo(feature).value;
        }

        public static DateTime GetStartDate(this entitlementProductKeyItemProductFeature feature)
        {
            // Convert.ToDateTime parses the helper's string using the current culture.
            return Convert.ToDateTime(EntitlementHelpers.GetStartDate(feature).value);
        }

        public static DateTime GetEndDate(this entitlementProductKeyItemProductFeature feature)
        {
            return Convert.ToDateTime(EntitlementHelpers.GetEndDate(feature).value);
        }

        public static string GetProduct(this groupActivationActivation activation)
        {
            // Uses the first activated product's name, mapped through ProductNameMapper.
            return ProductNameMapper.MapProductName(activation.activatedProduct[0].productName);
        }
    }
}
