/*
 * Activation operations: an activation is created from a product key, a quantity and a computer
 * code, and the call returns an int id. Single activations are fetched by id. Listing activations,
 * by eids or by search state, returns an IBlockingConsumingEnumerable instead of a Task.
 */
using System.Threading;
using System.Threading.Tasks;
using EMSClient.EMS_WSDL;

namespace EMSClient
{
    public interface IActivationClient
    {
        Task<int> ActivateAsync(entitlementProductKey productKey, int quantity, string computerCode);
        Task<groupActivation> GetActivationAsync(int activationId);
        Task<groupActivation> GetActivationAsync(int activationId, CancellationToken cancellationToken);
        IBlockingConsumingEnumerable<groupActivation> GetActiveActivationsByEidAsync(params int[] eids);

        /// <summary>
        /// The cancellation token comes first here because a params array must be the last
        /// parameter.
        /// </summary>
        IBlockingConsumingEnumerable<groupActivation> GetActiveActivationsByEidAsync(
            CancellationToken cancellationToken,
            params int[] eids);

        IBlockingConsumingEnumerable<ActivationSearchResult> SearchActivationsByStateAsync(
            ActivationSearchStates state,
            CancellationToken cancellationToken);

    }
}
