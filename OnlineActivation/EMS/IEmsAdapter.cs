/*
 * Contract for an EMS client. It connects either with a username and password or with an eid, and
 * raises ConnectionStatusChanged as IsConnected changes. It activates product keys for a computer
 * code and fetches entitlements, entitlement ids and activations. Revocation is driven by creating
 * a request and then uploading its proof under an rid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EMSClient;

namespace OnlineActivation.EMS
{
    public interface IEmsAdapter
    {
        bool IsConnected { get; }

        event EventHandler<EventArgs> ConnectionStatusChanged;

        void Connect(Uri uri, string username, string password);

        void Connect(Uri uri, string eid);

        void Disconnect();

        int Activate(entitlementProductKey item, int quantity, LicenseClient.ComputerCode computerCode);

        RevocationRequest CreateRevocationRequest(groupActivationActivation activation);

        void UploadRevocationProof(string rid, IEnumerable<sbyte> revocationProof);

        groupActivation GetActivation(int activationId);
        
        Task<entitlement> GetEntitlementAsync(int entitlementId, CancellationToken cancellationToken);

        Task<string> GetRawEntitlementAsync(int entitlementId, CancellationToken cancellationToken);
        
        Task<IEnumerable<int>> GetEntitlementIdsAsync(CancellationToken cancellationToken);

        IBlockingConsumingEnumerable<groupActivation> GetActiveActivationsByEidAsync(
            CancellationToken refreshCancellationToken, int[] eids);

        /// <summary>
        /// Because eids is a params array, callers may pass any number of ids, including none.
        /// </summary>
        IBlockingConsumingEnumerable<groupActivation> GetInProgressRevocations(CancellationToken cancellationToken,
            params int[] eids);
    }
}
