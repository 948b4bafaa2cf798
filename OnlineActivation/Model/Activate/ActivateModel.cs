/*
 * Activates an entitlement line item on the entitlement server, installs the returned licences
 * locally, and lists the line items that can be activated. Activate builds a computer code from
 * the line item's lock selector and sends it to the adapter with the product key and quantity. The
 * adapter turns the response into a group activation, and the response parser splits that into one
 * ActivationItem per feature, whose key is installed through the licence facade. Listing fetches
 * entitlement ids, then each entitlement, and the parser keeps only the usable product keys for
 * the current mode. A change in either connection raises EntitlementLineItemsChanged so listeners
 * can reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EMSClient;
using EMSClient.Helpers;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using LicenseClient;
using OnlineActivation.Model.Activate;

namespace OnlineActivation.Model.Activate
{
    public class ActivateModel : IActivateModel
    {
        private readonly LicenseClientFacade _licenseClientFacade;
        private readonly OnlineActivation.EMS.IEmsAdapter _emsAdapter;
        private readonly IEmsResponseParser _responseParser;

        /// <summary>
        /// Builds the default response parser from the same licence facade, the vendor-info parser
        /// and the feature list, so the parser and this model share one facade.
        /// </summary>
        public ActivateModel(LicenseClientFacade licenseClient, OnlineActivation.EMS.IEmsAdapter emsAdapter, IPrivateVendorInfoParser parser,
            IEnumerable<string> supportedFeatureList)
            : this(licenseClient, emsAdapter, new EmsResponseParser(licenseClient, supportedFeatureList, parser))
        { }

        internal ActivateModel(LicenseClientFacade licenseClient, OnlineActivation.EMS.IEmsAdapter emsAdapter, IEmsResponseParser responseParser)
        {
            _licenseClientFacade = licenseClient;
            _emsAdapter = emsAdapter;
            _responseParser = responseParser;
            // Either connection changing alters what can be activated, so both handlers only tell
            // listeners to reload; the event args carry nothing.
            _emsAdapter.ConnectionStatusChanged += (sender, args) => EntitlementLineItemsChanged?.Raise(this, new EventArgs());
            _licenseClientFacade.ConnectionStatusChanged += (sender, args) => EntitlementLineItemsChanged?.Raise(this, new EventArgs());
        }

        /// <summary>
        /// Returns the installed items, or an empty sequence without contacting anything when
        /// either side is disconnected. Any failure from the server call onward is rethrown as
        /// ActivationException carrying the line item, and keys installed before the failing one
        /// stay installed.
        /// </summary>
        public IEnumerable<ActivationItem> Activate(EntitlementLineItem item, int quantity)
        {
            if (CanActivate)
            {
                //Standalone check. Only perform if all features are standalone
                if (_licenseClientFacade.IsStandalone && item.EntitlementProductKey.Item.product.feature.Select(f => f.featureIdentifier).All(fi => _licenseClientFacade.DoNonCommuterStandAloneLicenseDatesMatch(fi.ftrNameVersion.featureName, item.StartDate, item.EndDate)))
                {
                    // Thrown only when the facade is standalone and every feature of the product
                    // already has a non-commuter standalone licence with the line item's start and
                    // end dates; if even one feature differs, activation goes ahead. This throw is
                    // outside the try, so it is not rewrapped below.
                    throw new ActivationException("Cannot install software because it is already installed")
                    {
                        FailedLineItem = item
                    };
                }

                var result = new List<ActivationItem>();
                try
                {
                    var computerCode = _licenseClientFacade.GetComputerCode(item.LockSelector);
                    // The product key, quantity and computer code go to the server together; the
                    // raw response is turned into a group activation by a separate adapter call.
                    var activationResponse = _emsAdapter.Activate(item.EntitlementProductKey, quantity, computerCode);
                    var activation = _emsAdapter.GetActivation(activationResponse);
                    // Throws if the response has no features or the feature count differs from the
                    // key count, before anything is installed.
                    var items = _responseParser.ParseAndValidateGroupActivation(activation);
                    foreach (var one in items)
                    {
                        // Keys are installed in the parser's order, and an item joins the result
                        // only after its own install succeeds.
                        _licenseClientFacade.InstallLicense(one.LicenseKey);
                        result.Add(one);
                    }

                    return result;
                }
                catch (Exception e)
                {
                    // The original exception becomes the inner exception and its message is kept,
                    // so the caller sees the server or install error text along with the line item
                    // that failed.
                    throw new ActivationException(e.Message, e)
                    {
                        FailedLineItem = item
                    };
                }
            }

            return Enumerable.Empty<ActivationItem>();
        }

        public bool CanActivate
        {
            // The adapter is needed to get keys and the facade to compute the computer code and
            // install them, so both must be connected.
            get { return _emsAdapter.IsConnected && _licenseClientFacade.IsConnected; }
        }

        public event EventHandler<EventArgs> EntitlementLineItemsChanged;

        public Task<IEnumerable<EntitlementLineItem>> GetEntitlementLineItemsAsync(CancellationToken cancellationToken)
        {
            if(_emsAdapter.IsConnected)
            {
                // The token is passed to ContinueWith, so a cancellation before the ids arrive
                // cancels the returned task without running the continuation; the check inside
                // catches a cancellation that comes later.
                return _emsAdapter.GetEntitlementIdsAsync(cancellationToken)
                            .ContinueWith<IEnumerable<EntitlementLineItem>>(eids =>
                            {
                                cancellationToken.ThrowIfCancellationRequested();
                                // Creates one fetch-and-parse task per entitlement id, then reads
                                // each Result in turn, which blocks this continuation until that
                                // entitlement is parsed, and flattens the usable items into one
                                // array; a failure in any entitlement fails the whole list.
                                return eids.Result.Select(
                                    eid => GetEntitlementLineItems(eid, cancellationToken))
                                    .ForceEvaluation()
                                    .SelectMany(t => t.Result)
                                    .ToArray();
                            }, cancellationToken);
            }
            else
            {
                // Not connected: a task already completed with an empty list, so callers await it
                // the same way as a real fetch.
                var tcs = new TaskCompletionSource<IEnumerable<EntitlementLineItem>>();
                tcs.SetResult(Enumerable.Empty<EntitlementLineItem>());
                return tcs.Task;
            }
        }

        public Task<IEnumerable<string>> GetRawEntitlementLineItemsAsync(CancellationToken cancellationToken)
        {
            if(_emsAdapter.IsConnected)
            {
                return _emsAdapter.GetEntitlementIdsAsync(cancellationToken)
                        .ContinueWith(eids =>
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            // Here the blocking read happens inside Select, so each raw
                            // entitlement string is waited for as the sequence is evaluated.
                            return eids.Result.Select(
                                eid => GetRawEntitlementLineItems(eid, cancellationToken).Result).ForceEvaluation();
                        }, cancellationToken);
            }
            else
            {
                var tcs = new TaskCompletionSource<IEnumerable<string>>();
                tcs.SetResult(Enumerable.Empty<string>());
                return tcs.Task;
            }
        }

        private Task<IEnumerable<EntitlementLineItem>> GetEntitlementLineItems(int entitlementId, CancellationToken cancellationToken)
        {
            return _emsAdapter.GetEntitlementAsync(entitlementId, cancellationToken).ContinueWith(entitlementTask =>
                            {
                                cancellationToken.ThrowIfCancellationRequested();
                                // The mode is read from the facade when each entitlement arrives:
                                // standalone keeps only non-network features, otherwise only
                                // network ones.
                                return _responseParser.ParseEntitlement(entitlementTask.Result, _licenseClientFacade.IsStandalone ? ActivationMode.Standalone : ActivationMode.NetworkClient);

                            }, cancellationToken);
        }

        private Task<string> GetRawEntitlementLineItems(int entitlementId, CancellationToken cancellationToken)
        {
            return _emsAdapter.GetRawEntitlementAsync(entitlementId, cancellationToken);
        }
    }
}
