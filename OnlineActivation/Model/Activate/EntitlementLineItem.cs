/*
 * Wraps one entitlement product key as a row for activation, exposing its family, product name,
 * version, dates, seat counts and lock selector. Most values are read on demand; version and dates
 * come from the key's first feature, and the version is read through the injected vendor-info
 * parser. The seat count to activate starts at the available quantity and is validated by throwing
 * ArgumentException. When the license client is standalone, that count always reads as 1.
 */
using System;
using System.Linq;
using EMSClient;
using LicenseClient;
using OnlineActivation.Extension;

namespace OnlineActivation.Model.Activate
{
    public class EntitlementLineItem
    {
        private readonly LicenseClient.IPrivateVendorInfoParser _parser;
        private readonly LicenseClientFacade _licenseClient;
        private int _activationQuantity = 0;

        public EntitlementLineItem(LicenseClientFacade licenseClient, entitlementProductKey productKey,
            LicenseClient.IPrivateVendorInfoParser parser)
        {
            _licenseClient = licenseClient;
            _parser = parser;
            Family = GetProductFamily(licenseClient, productKey);
            EntitlementProductKey = productKey;
            // availableQuantity arrives as a string, and a non-numeric value makes int.Parse
            // throw, so the constructor fails.
            AvailableQuantity = int.Parse(productKey.Item.availableQuantity);
            // Defaults to activating every available seat. If the available quantity is below 1,
            // the setter throws here and construction fails.
            ActivationQuantity = AvailableQuantity;
        }

        public string Family { get; set; }

        public string Product
        {
            get
            {
                return ProductNameMapper.MapProductName(EntitlementProductKey.Item.product.productIdentifier.productNameVersion.productName);
            }
        }

        /// <summary>
        /// These members read only feature[0], so a key with no features throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string Version { get { return EntitlementProductKey.Item.product.feature[0].GetVersion(_parser); } }
        public DateTime StartDate { get { return EntitlementProductKey.Item.product.feature[0].GetStartDate(); } }
        public DateTime EndDate { get { return EntitlementProductKey.Item.product.feature[0].GetEndDate(); } }
        public int AvailableQuantity { get; private set; }

        public int ActivationQuantity
        {
            // In standalone mode the getter reports 1 whatever value was stored.
            get { return _licenseClient.IsStandalone ? 1 : _activationQuantity; }
            set
            {
                if (value < 1 || value > AvailableQuantity)
                {
                    // The out-of-range value is stored before throwing. For example, with 5 seats
                    // available, setting 7 stores 7 and throws, and a later read in network mode
                    // returns 7.
                    _activationQuantity = value;
                    throw new ArgumentException("Seats to Activate must be between 1 and number of Seats Available.");
                }
                _activationQuantity = value;
            }
        }

        public string ActivationQuantityString
        {
            get
            {
                return ActivationQuantity.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    // Empty input resets the stored count to 0 before throwing.
                    _activationQuantity = 0;
                    throw new ArgumentException("Seats to Activate cannot be empty.");
                }

                int tempInt = 0;
                // For example, "abc" fails TryParse, stores 0 and throws, while "3" with 5 seats
                // available passes through and becomes 3.
                if (!int.TryParse(value,out tempInt))
                {
                    _activationQuantity = 0;
                    throw new ArgumentException("Seats to Activate must be an integer.");
                }
                // Parses the same string that TryParse accepted, then goes through
                // ActivationQuantity so its range check still applies.
                ActivationQuantity = Convert.ToInt32(value);
            }
        }

        public int FeatureCount { get { return EntitlementProductKey.Item.product.feature.Length; } }

        public UInt32 LockSelector
        {
            get
            {
                // Finds the locking attribute group, prefers the network locking criterion over
                // the standalone one, and parses the chosen value as hexadecimal, so "1F" gives
                // 31.
                var lockingAttributeGroup = EntitlementProductKey.Item.activationAttributes
                    .FirstOrDefault(ag => ag.groupName.Equals(EmsConstants.LockingAttributeGroupName, StringComparison.InvariantCultureIgnoreCase));

                var networkLockSelector = lockingAttributeGroup.attribute
                    .FirstOrDefault(attr => attr.attributeName.Equals(EmsConstants.NetworkLockingCriteria, StringComparison.InvariantCultureIgnoreCase));

                if (networkLockSelector == null)
                {
                    networkLockSelector = lockingAttributeGroup.attribute
                        .FirstOrDefault(attr => attr.attributeName.Equals(EmsConstants.StandaloneLockingCriteria, StringComparison.InvariantCultureIgnoreCase));
                }

                if (networkLockSelector == null)
                {
                    // Neither criterion is present, so 0 is returned.
                    return 0;
                }

                return Convert.ToUInt32(networkLockSelector.attributeValue, 16);
            }
        }

        public entitlementProductKey EntitlementProductKey { get; private set; }
        
        private static string GetProductFamily(LicenseClientFacade licenseClient, entitlementProductKey productKey)
        {
            string family;
            try
            {
                // Maps each feature to a product name through the license client and requires
                // exactly one distinct name. Single throws on zero or several groups, and the
                // catch turns that, or any failed lookup, into UNKNOWN. For example, names {A, A}
                // give A, and {A, B} give UNKNOWN.
                family = productKey.Item.product.feature.GroupBy(f => licenseClient.GetProductNameFromFeatureName(f.featureIdentifier.ftrNameVersion.featureName)).Single().Key;
            }
            catch (Exception)
            {
                family = "UNKNOWN";
            }

            return family;
        }
    }
}
