namespace EMSClient.EMS_WSDL
{
    /// <summary>
    ///     Useful helpers for some WSDL objects that could use some flesing out...
    /// </summary>
    public static class EmsWsdlExtensions
    {
        /// <summary>
        /// Any null along the path, or a name without "network" in any case, gives false.
        /// </summary>
        public static bool IsNetworkLicenseModel(this entitlementProductKeyItemProductFeature feature)
        {
            // Assumption:
            // - License Model Identifier can be counted on to have a name with 'Network' in it for Network License Models.
            
            var name = feature?.licenseModel?.licenseModelIdentifier?.licenseModelName?.ToLowerInvariant();
            
            return name?.Contains("network") == true;
        }

        public static bool IsSentinelRms(this entitlementProductKeyItemEnforcementIdentifier enforcementIdentifier)
        {
            var name = enforcementIdentifier?.enforcementName?.ToLowerInvariant();

            // Both words must appear somewhere in the name, in any case and in any order.
            return name?.Contains("sentinel") == true && name.Contains("rms");
        }

        public static ItemState GetItemState(this entitlementProductKey productKey)
        {
            // A null key or item gives ItemState.Disabled.
            return (productKey?.Item).GetItemState();
        }

        public static void SetItemState(this entitlementProductKey productKey, ItemState state)
        {
            (productKey?.Item).SetItemState(state);
        }
        

        public static ItemState GetItemState(this entitlementProductKeyItem item)
        {
            if (item == null)
                return ItemState.Disabled;

            // A missing or non-numeric state reads as Disabled; any number is cast without a range
            // check.
            if (!int.TryParse(item.itemState, out var state))
                return ItemState.Disabled;

            return (ItemState)state;
        }

        public static void SetItemState(this entitlementProductKeyItem item, ItemState state)
        {
            // A null item is ignored silently; the state is stored as its integer text.
            if (item != null)
                item.itemState = ((int) state).ToString();
        }
    }
}
