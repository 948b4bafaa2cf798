/*
 * Supplies an empty set of entitlement IDs for ISV logins, returned as an already completed task
 * so callers can await it like the other retrievers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EMSClient.Authentication
{
    internal class IsvEntitlementIdRetriever : IEntitlementIdRetriever
    {
        public Task<IEnumerable<int>> GetEntitlementIdsAsync(CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<IEnumerable<int>>();
            tcs.SetResult(Enumerable.Empty<int>());
            return tcs.Task;
        }
    }
}
