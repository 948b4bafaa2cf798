/*
 * Contract for the revocation side of the model. It lists revocable products asynchronously and
 * revokes one of them, raising change events. It also tracks partial revocations, which can be
 * reloaded, checked with CanCompletePartialRevocations, and completed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace OnlineActivation.Model.Revoke
{
    public interface IRevokeModel
    {
        void Revoke(RevokeProduct productToRevoke);

        bool CanRevoke { get; }

        event EventHandler<EventArgs> RevokeProductsChanged;

        Task<IEnumerable<RevokeProduct>> GetRevokeProductsAsync(CancellationToken cancellationToken);

        event EventHandler<EventArgs> PartialRevocationsUpdated;
        bool HasPartialRevoke { get; }
        void ReloadPartialActivations();
        void CompletePartialRevocations();
        bool CanCompletePartialRevocations();
    }
}
