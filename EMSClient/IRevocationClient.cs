/*
 * Revocation workflow: create a request from an activation, upload proof as signed bytes against a
 * string rid, fetch a request by id, and list in-progress revocations for given eids. Only the
 * fetch and the listing take a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.EMS_WSDL;

namespace EMSClient
{
    public interface IRevocationClient
    {
        Task<RevocationRequest> CreateRevocationRequestAsync(groupActivationActivation activation);
        Task UploadRevocationProof(string rid, IEnumerable<sbyte> revocationProof);

        Task<RevocationRequest> GetRevocationRequestAsync(string revocationId, CancellationToken cancellationToken);

        IBlockingConsumingEnumerable<groupActivation> GetInProgressRevocations(
            CancellationToken cancellationToken, params int[] eids);
    }
}
