/*
 * Contract for the activation side of the model. It lists entitlement line items, parsed or raw,
 * asynchronously with cancellation. It also reports whether activation is possible and turns an
 * item and a quantity into activation items.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LicenseClient;

namespace OnlineActivation.Model.Activate
{
    public interface IActivateModel
    {
        IEnumerable<ActivationItem> Activate(EntitlementLineItem item, int quantity);

        bool CanActivate { get; }

        event EventHandler<EventArgs> EntitlementLineItemsChanged;

        Task<IEnumerable<EntitlementLineItem>> GetEntitlementLineItemsAsync(CancellationToken cancellationToken);

        Task<IEnumerable<string>> GetRawEntitlementLineItemsAsync(CancellationToken cancellationToken);
    }
}
