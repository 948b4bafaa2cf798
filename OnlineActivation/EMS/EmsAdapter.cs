/*
 * Keeps the connection as a single nullable client reference: a non-null client means connected,
 * and SetClient is the only place it changes. The synchronous operations block on the client's
 * tasks with GetAwaiter().GetResult(), which rethrows the task's own exception rather than an
 * AggregateException. The Async members and the blocking enumerables are handed back without
 * waiting. Every operation goes through the Client property, so calling one while disconnected
 * throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EMSClient;
using EMSClient.ClientImplementation;
using EMSClient.Factory;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;

namespace OnlineActivation.EMS
{
    /// <summary>
    /// The connection to the entitlement server through EMSClient: connecting signs in (by contact
    /// or by entitlement ID) and every later call hands on to the signed-in client's entitlement,
    /// activation and revocation clients. A refused sign-in leaves the adapter disconnected and
    /// the client's error goes to the caller.
    /// </summary>
    public class EmsAdapter : IEmsAdapter
    {
        private readonly IClientFactory _clientFactory;
        /// <summary>
        /// Null until a sign-in succeeds, and null again after Disconnect.
        /// </summary>
        private IClient _client;

        public EmsAdapter()
            : this(new ClientFactory())
        {
        }

        public EmsAdapter(IClientFactory clientFactory)
        {
            _clientFactory = clientFactory;
        }

        public bool IsConnected
        {
            get { return _client != null; }
        }

        public event EventHandler<EventArgs> ConnectionStatusChanged;

        public void Connect(Uri uri, string username, string password)
        {
            // If the factory throws, SetClient is never reached and the adapter keeps the client
            // it had before.
            SetClient(_clientFactory.GetInstanceByContact(uri, username, password));
        }

        public void Connect(Uri uri, string eid)
        {
            SetClient(_clientFactory.GetInstance(uri, eid));
        }

        public void Disconnect()
        {
            // Disconnecting while already disconnected changes nothing and raises no event.
            SetClient(null);
        }

        public int Activate(entitlementProductKey item, int quantity, LicenseClient.ComputerCode computerCode)
        {
            // Only the computer code's RawCode reaches the server.
            return Client.ActivationClient.ActivateAsync(item, quantity, computerCode.RawCode).GetAwaiter().GetResult();
        }

        public RevocationRequest CreateRevocationRequest(groupActivationActivation activation)
        {
            return Client.RevocationClient.CreateRevocationRequestAsync(activation).GetAwaiter().GetResult();
        }

        public void UploadRevocationProof(string rid, IEnumerable<sbyte> revocationProof)
        {
            Client.RevocationClient.UploadRevocationProof(rid, revocationProof).GetAwaiter().GetResult();
        }

        public groupActivation GetActivation(int activationId)
        {
            return Client.ActivationClient.GetActivationAsync(activationId).GetAwaiter().GetResult();
        }

        public Task<entitlement> GetEntitlementAsync(int entitlementId, CancellationToken cancellationToken)
        {
            return Client.EntitlementClient.GetEntitlementAsync(entitlementId, cancellationToken);
        }

        public Task<string> GetRawEntitlementAsync(int entitlementId, CancellationToken cancellationToken)
        {
            return Client.EntitlementClient.GetRawEntitlementAsync(entitlementId, cancellationToken);
        }

        public Task<IEnumerable<int>> GetEntitlementIdsAsync(CancellationToken cancellationToken)
        {
            return Client.GetEntitlementIdsAsync(cancellationToken);
        }

        public IBlockingConsumingEnumerable<groupActivation> GetActiveActivationsByEidAsync(CancellationToken refreshCancellationToken, int[] eids)
        {
            return Client.ActivationClient.GetActiveActivationsByEidAsync(refreshCancellationToken, eids);
        }

        public IBlockingConsumingEnumerable<groupActivation> GetInProgressRevocations(CancellationToken cancellationToken, params int[] eids)
        {
            return Client.RevocationClient.GetInProgressRevocations(cancellationToken, eids);
        }

        private IClient Client
        {
            get
            {
                // Read once into a local, so the null check and the returned value are the same
                // reference even if another thread disconnects in between.
                var client = _client;
                if (client == null)
                {
                    throw new InvalidOperationException("Not connected to the entitlement server.");
                }
                return client;
            }
        }

        private void SetClient(IClient client)
        {
            // The event fires only on a change of connected state: null to a client raises it, one
            // client replaced by another does not, and a client to null raises it.
            bool wasConnected = IsConnected;
            _client = client;
            if (wasConnected != IsConnected)
            {
                // Raised on the thread that called Connect or Disconnect.
                ConnectionStatusChanged?.Raise(this, EventArgs.Empty);
            }
        }
    }
}
