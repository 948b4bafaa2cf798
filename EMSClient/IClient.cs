/*
 * Groups the six per-area clients behind one object and exposes entitlement id retrieval, with and
 * without a cancellation token.
 */
using EMSClient.Authentication;
using System.Threading;
using System.Threading.Tasks;

namespace EMSClient
{
    using System.Collections.Generic;

    public interface IClient
    {
        IEntitlementClient EntitlementClient { get; }

        IActivationClient ActivationClient { get; }

        IRevocationClient RevocationClient { get; }

        IContactClient ContactClient { get; }

        ICustomerClient CustomerClient { get; }

        IProductClient ProductClient { get; }

        /// <summary>
        /// Same shape as IEntitlementIdRetriever's method, although IClient does not declare that
        /// it implements that interface.
        /// </summary>
        Task<IEnumerable<int>> GetEntitlementIdsAsync();

        Task<IEnumerable<int>> GetEntitlementIdsAsync(CancellationToken cancellationToken);
    }
}
