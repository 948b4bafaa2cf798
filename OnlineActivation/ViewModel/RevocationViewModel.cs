/*
 * Runs the revocation screen. It loads revokable products from an IRevokeModel into Products and
 * reports progress and empty results through Messages. It also runs revocations, or completes
 * partial revocations, on a background task after a Yes/No confirmation. Each RefreshProducts call
 * cancels the previous one through a shared CancellationTokenSource, so only the newest result
 * fills the list. Product-list changes from the model trigger a reload unless a revocation is
 * running, and each revocation reloads the products itself once it ends. Partial-revocation
 * updates are passed on as a HasPartialRevoke change notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

using GARRALIN.Licensing.Presentation.Infrastructure.Collection;
using GARRALIN.Licensing.Presentation.Infrastructure.Command;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using GARRALIN.Licensing.Presentation.Infrastructure.ViewModel;

using OnlineActivation.Model.Revoke;
using OnlineActivation.Properties;


namespace OnlineActivation.ViewModel
{
    public sealed class RevocationViewModel : INotifyPropertyChanged, IDisposable, IIsBusy
    {
        #region read-only state

        private readonly IMessageBox _messageBox;
        private readonly IRevokeModel _revokeModel;

        #endregion read-only state

        #region manipulated state

        private CancellationTokenSource _refreshCancellationTokenSource;
        private bool _isLoading;
        private bool _isBusy;
        /// <summary>
        /// Id of the no-activations message added by the last empty refresh, removed again when the
        /// next refresh starts.
        /// </summary>
        Guid _noActivationsMessageToken = Guid.Empty;

        #endregion


        public MessageStack Messages { get; } = new MessageStack();

        /// <summary>
        /// Commands and model subscriptions are set up before the first RefreshProducts call, which
        /// starts loading as soon as the view model is built.
        /// </summary>
        public RevocationViewModel(IMessageBox messageBox, IRevokeModel revokeModel)
        {
            _messageBox = messageBox;
            _revokeModel = revokeModel;

            RevokeCommand = new RelayCommand(RevokeSelectedFeatures, CanRevokeSelectedFeatures);
            CompletePartialRevokeCommand = new RelayCommand(CompletePartialRevocations, CanCompletePartialRevocations);
            _revokeModel.RevokeProductsChanged += OnRevokeProductListChanged;
            _revokeModel.PartialRevocationsUpdated += OnPartialRevocationsUpdated;

            Products = new ThreadAffineObservableCollection<RevokeProduct>();
            RefreshProducts();
        }

        public ThreadAffineObservableCollection<RevokeProduct> Products { get; }

        public ICommand RevokeCommand { get; }

        public ICommand CompletePartialRevokeCommand { get; }

        public bool IsLoading
        {
            get { return _isLoading; }
            private set
            {
                if (_isLoading == value)
                {
                    return;
                }

                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        public bool IsBusy 
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Read directly from the model; OnPartialRevocationsUpdated tells bindings when to re-read
        /// it.
        /// </summary>
        public bool HasPartialRevoke => _revokeModel.HasPartialRevoke;

        private void OnPartialRevocationsUpdated(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(HasPartialRevoke));
        }

        /// <summary>
        /// Ignored while busy, because DoRevoke calls RefreshProducts itself once the revoke action
        /// has finished.
        /// </summary>
        private void OnRevokeProductListChanged(object sender, EventArgs e)
        {
            if (!IsBusy)
            {
                RefreshProducts();
            }
        }

        /// <summary>
        /// ReloadPartialActivations runs synchronously before the asynchronous product fetch
        /// starts. The cancel, loading flag and message handling follow the same pattern as the
        /// activation refresh. A cancelled refresh leaves IsLoading to the refresh that replaced
        /// it.
        /// </summary>
        public void RefreshProducts()
        {
            _refreshCancellationTokenSource?.Cancel();
            IsLoading = true;
            Messages.Remove(_noActivationsMessageToken);

            _refreshCancellationTokenSource = new CancellationTokenSource();
            CancellationToken refreshCancellationToken = _refreshCancellationTokenSource.Token;

            _revokeModel.ReloadPartialActivations();
            _revokeModel
                .GetRevokeProductsAsync(refreshCancellationToken)
                .ContinueWith(groupActivations =>
                {
                    if (refreshCancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    IsLoading = false;

                    if (groupActivations.IsFaulted)
                    {
                        _messageBox.Show(
                            String.Format(Properties.Resources.RevocationViewModel_FeatureRetrieveFailed, _messageBox.ConstructExceptionMessage(groupActivations.Exception)),
                            Properties.Resources.RevocateMsgTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    }
                    else
                    {
                        // Populate replaces the contents of Products with the fetched products.
                        Products.Populate(groupActivations.Result);
                        if (Products.Count == 0)
                        {
                            _noActivationsMessageToken = Messages.Add(Properties.Resources.RevocationViewModel_RefreshProducts_MsgNoActivations);
                        }
                    }
                }, refreshCancellationToken);
        }

        /// <summary>
        /// The confirmation runs on the calling thread. Only a Yes answer starts the background
        /// revoke. Items are revoked one after another, and the first exception stops the rest and
        /// is reported by DoRevoke.
        /// </summary>
        private void RevokeSelectedFeatures(object revokeItems)
        {
            MessageBoxResult result = _messageBox.Show(
                Properties.Resources.RevocationViewModel_RevokeConfirmation,
                Properties.Resources.RevocateMsgTitle,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                DoRevoke(() =>
                {
                    // Converted inside the background action, so a parameter that is not a list
                    // surfaces as a revoke-failed message instead of escaping to the caller.
                    IList<RevokeProduct> items = ToRevokeItems(revokeItems);
                    foreach (RevokeProduct item in items)
                    {
                        using (new MessageStacker(Messages, String.Format(
                            Properties.Resources.RevocationViewModel_Revoke_MsgLineItem,
                            item.ProductName)))
                        {
                            _revokeModel.Revoke(item);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Any() is evaluated first, so a parameter that is not an IList throws here before the
        /// model's CanRevoke is consulted.
        /// </summary>
        private bool CanRevokeSelectedFeatures(object revokeItems)
        {
            return ToRevokeItems(revokeItems).Any()
                   && _revokeModel.CanRevoke;
        }

        /// <summary>
        /// Requires an IList, such as selected list items; otherwise ArgumentException is thrown.
        /// Cast throws if an element is not a RevokeProduct.
        /// </summary>
        private static IList<RevokeProduct> ToRevokeItems(object activationItems)
        {
            IList list = activationItems as IList;

            if (list == null)
            {
                throw new ArgumentException(@"Need a System.Collections.IList instance", nameof(activationItems));
            }

            return list.Cast<RevokeProduct>().ToList();
        }

        private void CompletePartialRevocations(object obj)
        {
            MessageBoxResult result = _messageBox.Show(
                Properties.Resources.RevocationViewModel_PartialRevokeConfirmation,
                Properties.Resources.RevocateMsgTitle,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                DoRevoke(() => _revokeModel.CompletePartialRevocations());
            }
        }

        private bool CanCompletePartialRevocations(object obj)
        {
            return _revokeModel.CanCompletePartialRevocations();
        }

        /// <summary>
        /// Runs the action on a thread-pool task, inside the busy scope and the general revoke
        /// message. Any exception is caught and shown with the RevokeFailed text. RefreshProducts
        /// runs outside those scopes, whether or not the action threw.
        /// </summary>
        private void DoRevoke(Action revokeAction)
        {
            Task.Factory.StartNew(() =>
            {
                using (new IsBusySetter(this))
                using (new MessageStacker(Messages, Properties.Resources.RevocationViewModel_Revoke_MsgGeneral))
                {
                    try
                    {
                        revokeAction.Invoke();
                    }
                    catch (Exception ex)
                    {
                        _messageBox.Show(
                            String.Format(Properties.Resources.RevocationViewModel_RevokeFailed, _messageBox.ConstructExceptionMessage(ex)),
                            Properties.Resources.RevocateMsgTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    }
                }

                RefreshProducts();
            });
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_refreshCancellationTokenSource")]
        public void Dispose()
        {
            // Only cancels a pending refresh, so its continuation returns without updating
            // Products.
            _refreshCancellationTokenSource?.Cancel();
        }
    }
}
