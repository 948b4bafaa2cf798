/*
 * Entitlement operations: fetch by int id or string eid, fetch the raw string form, look up a
 * product, search by external id or by parameters, and save, save completed, delete or create.
 * Most reads have overloads with and without a cancellation token, but the product lookup has no
 * token. Every write operation requires one.
 */
using System.Threading;
using System.Threading.Tasks;
using EMSClient.EMS_WSDL;

namespace EMSClient
{
    public interface IEntitlementClient
    {
        Task<entitlement> GetEntitlementAsync(int entId);
        Task<entitlement> GetEntitlementAsync(string eId);
        Task<entitlement> GetEntitlementAsync(int entId, CancellationToken cancellationToken);
        Task<entitlement> GetEntitlementAsync(string eid, CancellationToken cancellationToken);
        Task<string> GetRawEntitlementAsync(int entId);
        Task<string> GetRawEntitlementAsync(int entId, CancellationToken cancellationToken);
        Task<product> GetProductByProductIdAsync(int productId);
        Task<listResponse> SearchForEntitlementByExternalId(string entitlementExternalId, CancellationToken cancellationToken);
        /// <summary>
        /// Unlike the external-id search, this returns a blocking enumerable rather than a Task.
        /// </summary>
        IBlockingConsumingEnumerable<EntitlementSearchResult> SearchEntitlements(
            EntitlementSearchParameters searchParameters, CancellationToken cancellationToken);
        Task SaveEntitlementAsync(entitlement ent, CancellationToken cancellationToken);
        Task SaveCompletedEntitlementAsync(entitlement ent, CancellationToken cancellationToken);
        Task DeleteEntitlementAsync(int entId, CancellationToken cancellationToken);
        Task<int> CreateEntitlementAsync(entitlement ent, CancellationToken cancellationToken);
    }
}
