/*
 * Supplies integer entitlement ids asynchronously, with cancellation; the interface has no access
 * modifier, so it is internal to this assembly.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EMSClient.Authentication
{
    interface IEntitlementIdRetriever
    {
        Task<IEnumerable<int>> GetEntitlementIdsAsync(CancellationToken cancellationToken);
    }
}
