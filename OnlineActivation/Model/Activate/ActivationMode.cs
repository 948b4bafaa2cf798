/*
 * Declares the activation mode enum and a parser contract that turns group activations and
 * entitlements into items, where entitlement parsing depends on the mode.
 */
using System.Collections.Generic;
using EMSClient;

namespace OnlineActivation.Model.Activate
{
    public enum ActivationMode {NetworkClient, Standalone}

    public interface IEmsResponseParser
    {
        IEnumerable<ActivationItem> ParseAndValidateGroupActivation(groupActivation groupAct);

        IEnumerable<EntitlementLineItem> ParseEntitlement(entitlement entitlement, ActivationMode mode);
    }
}
