using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EMSClient;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using LicenseClient;
using OnlineActivation.EMS;
using OnlineActivation.Extension;

namespace OnlineActivation.Model.Revoke
{
    /// <summary>
    /// Lists the activations of the signed-in entitlements by product and revokes them: the server
    /// gives a revocation request, the request is journalled on disk (so an unfinished revocation
    /// can be completed later), and the revocation proof is uploaded against it.
    /// </summary>
    public class RevokeModel : IRevokeModel
    {
        private readonly LicenseClientFacade _licenseClientFacade;
        private readonly IEmsAdapter _emsAdapter;
        private readonly List<string> _supportedFeatureList;
        private readonly DurableRevokeManager _durableRevokeManager;

        public RevokeModel(LicenseClientFacade licenseClient, IEmsAdapter emsAdapter, IPrivateVendorInfoParser parser,
            IEnumerable<string> supportedFeatureList)
        {
            _licenseClientFacade = licenseClient;
            _emsAdapter = emsAdapter;
            _supportedFeatureList = supportedFeatureList.ToList();
            _durableRevokeManager = new DurableRevokeManager(emsAdapter);
            _durableRevokeManager.PartialRevocationsUpdated += (sender, args) => PartialRevocationsUpdated?.Raise(this, new EventArgs());
            // As for activation, either connection changing changes what can be revoked.
            _emsAdapter.ConnectionStatusChanged += (sender, args) => RevokeProductsChanged?.Raise(this, new EventArgs());
            _licenseClientFacade.ConnectionStatusChanged += (sender, args) => RevokeProductsChanged?.Raise(this, new EventArgs());
        }

        public event EventHandler<EventArgs> RevokeProductsChanged;

        public event EventHandler<EventArgs> PartialRevocationsUpdated;

        public bool CanRevoke
        {
            get { return _emsAdapter.IsConnected && _licenseClientFacade.IsConnected; }
        }

        public bool HasPartialRevoke
        {
            get { return _durableRevokeManager.PartialRevocations.Any(); }
        }

        /// <summary>
        /// Does nothing unless both sides are connected. Each activation of the product is revoked
        /// in turn; a failure stops the rest and leaves the journal of the failed one on disk.
        /// </summary>
        public void Revoke(RevokeProduct productToRevoke)
        {
            if (!CanRevoke) return;

            try
            {
                foreach (var activation in productToRevoke.Activations)
                {
                    var request = _emsAdapter.CreateRevocationRequest(activation);
                    var journal = new RevokeJournal { Rid = request.Rid };
                    _durableRevokeManager.RecordPartialRevoke(journal);
                    CompleteRevocation(journal);
                }
            }
            finally
            {
                RevokeProductsChanged?.Raise(this, new EventArgs());
            }
        }

        public Task<IEnumerable<RevokeProduct>> GetRevokeProductsAsync(CancellationToken cancellationToken)
        {
            if (!_emsAdapter.IsConnected)
            {
                var tcs = new TaskCompletionSource<IEnumerable<RevokeProduct>>();
                tcs.SetResult(Enumerable.Empty<RevokeProduct>());
                return tcs.Task;
            }

            return _emsAdapter.GetEntitlementIdsAsync(cancellationToken)
                .ContinueWith<IEnumerable<RevokeProduct>>(eids =>
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    using (var groupActivations = _emsAdapter.GetActiveActivationsByEidAsync(cancellationToken, eids.Result.ToArray()))
                    {
                        // One row per product; activations with a feature outside the supported
                        // list are not offered.
                        return groupActivations.SelectMany(ga => ga.activation)
                            .Where(IsSupported)
                            .GroupBy(a => a.GetProduct())
                            .Select(g => new RevokeProduct(_licenseClientFacade, g))
                            .ToArray();
                    }
                }, cancellationToken);
        }

        public void ReloadPartialActivations()
        {
            _durableRevokeManager.LoadPartialRevocationsAsync();
        }

        public bool CanCompletePartialRevocations()
        {
            return CanRevoke && HasPartialRevoke;
        }

        public void CompletePartialRevocations()
        {
            foreach (var journal in _durableRevokeManager.PartialRevocations.ToArray())
            {
                CompleteRevocation(journal);
            }
            RevokeProductsChanged?.Raise(this, new EventArgs());
        }

        private void CompleteRevocation(RevokeJournal journal)
        {
            _emsAdapter.UploadRevocationProof(journal.Rid, CreateRevocationProof(journal));
            _durableRevokeManager.DeletePartialRevoke(journal);
        }

        /// <summary>
        /// The proof that the licences of a revocation request are gone comes from the licence
        /// library; when it is refused the revocation stays partial.
        /// </summary>
        private IEnumerable<sbyte> CreateRevocationProof(RevokeJournal journal)
        {
            return _licenseClientFacade.GetRevocationProof(journal.Rid);
        }

        private bool IsSupported(groupActivationActivation activation)
        {
            return !_supportedFeatureList.Any() || activation.activatedProduct
                .SelectMany(ap => ap.activatedfeature)
                .All(f => _supportedFeatureList.Any(s => s.Equals(f.featureName, StringComparison.OrdinalIgnoreCase)));
        }
    }
}
