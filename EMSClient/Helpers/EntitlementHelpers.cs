using EMSClient.EMS_WSDL;
using System.Linq;

namespace EMSClient.Helpers
{
    /// <summary>
    /// Helper methods for commonly used Entitlement data
    /// </summary>
    public static class EntitlementHelpers
    {        
        /// <summary>
        /// Retrieve the Version attribute for the feature
        /// </summary>
        public static entitlementProductKeyItemProductFeatureLicenseModelAttribute GetPrivateInfo(this entitlementProductKeyItemProductFeature feature)
        {
            // Throws if licenseModel or its attribute list is null, and also if any attribute
            // checked has a null Name; returns null when nothing matches.
            return feature.licenseModel.attribute.FirstOrDefault(IsPrivateInfo);
        }

        /// <summary>
        /// Retrieve the StartDate attribute for the feature
        /// </summary>
        public static entitlementProductKeyItemProductFeatureLicenseModelAttribute GetStartDate(this entitlementProductKeyItemProductFeature feature)
        {
            // Same null rules as GetPrivateInfo; the first attribute with the start-date name
            // wins.
            return feature.licenseModel.attribute.FirstOrDefault(IsStartDate);
        }

        /// <summary>
        /// Retrieve the EndDate attribute for the feature
        /// </summary>
        public static entitlementProductKeyItemProductFeatureLicenseModelAttribute GetEndDate(this entitlementProductKeyItemProductFeature feature)
        {
            // Same null rules as GetPrivateInfo; the first attribute with the end-date name wins.
            return feature.licenseModel.attribute.FirstOrDefault(IsEndDate);
        }

        private static bool IsPrivateInfo(entitlementProductKeyItemProductFeatureLicenseModelAttribute attr)
        {
            // The match is on the version constant, not on a private-info name; the comparison is
            // exact and case-sensitive.
            return attr.Name.Equals(EmsConstants.VersionAttribute);
        }

        private static bool IsStartDate(entitlementProductKeyItemProductFeatureLicenseModelAttribute attr)
        {
            return attr.Name.Equals(EmsConstants.StartDateAttribute);
        }

        private static bool IsEndDate(entitlementProductKeyItemProductFeatureLicenseModelAttribute attr)
        {
            return attr.Name.Equals(EmsConstants.EndDateAttribute);
        }
    }
}
