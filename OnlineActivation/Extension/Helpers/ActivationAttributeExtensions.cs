using System;
using System.Linq;
using EMSClient;

namespace OnlineActivation.Extension.Helpers
{
    /// <summary>
    /// Tells the attribute groups and attributes of an activation apart.
    /// </summary>
    public static class ActivationAttributeExtensions
    {
        /// <summary>
        /// The vendor group is the one holding the vendor's private info (the version); the
        /// locking group never does.
        /// </summary>
        public static bool IsVendor(this activationAttributesAttributeGroup group)
        {
            return group?.attribute != null && group.attribute.Any(IsPrivateInfo);
        }

        /// <summary>
        /// Matches the attribute name exactly, as EntitlementHelpers does for entitlements.
        /// </summary>
        public static bool IsPrivateInfo(this activationAttributesAttributeGroupAttribute attribute)
        {
            return attribute != null && string.Equals(attribute.attributeName, EmsConstants.VersionAttribute, StringComparison.Ordinal);
        }
    }
}
