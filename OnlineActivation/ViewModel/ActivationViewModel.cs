/*
 * Runs the activation screen. It loads activatable entitlement line items from an ActivateModel
 * into EntitlementLineItems, activates selected items on a background task, and saves raw
 * entitlement strings to a file. The activation and revocation models share one vendor-info parser
 * and one feature list, and a child RevocationViewModel handles the revoke side.
 * CurrentUserActivity picks which side Refresh reloads. Each reload or save cancels the one before
 * it through a shared CancellationTokenSource, so only the latest continuation updates the list or
 * the loading flag. Status text goes to Messages, and errors are shown through IMessageBox.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

using GARRALIN.Licensing.Presentation.Infrastructure.Collection;
using GARRALIN.Licensing.Presentation.Infrastructure.Command;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using GARRALIN.Licensing.Presentation.Infrastructure.ViewModel;

using LicenseClient;

using Microsoft.Win32;

using OnlineActivation.EMS;
using OnlineActivation.Model;
using OnlineActivation.Model.Activate;
using OnlineActivation.Model.Revoke;
using OnlineActivation.Properties;


namespace OnlineActivation.ViewModel
{
    public sealed class ActivationViewModel : INotifyPropertyChanged, IIsBusy, IDisposable
    {
        /// <summary>
        /// Raised at the end of each Refresh call. It fires once the reload has been started, not
        /// when its asynchronous result arrives.
        /// </summary>
        public event EventHandler<EventArgs> OnlineActivationRefreshHasOccurred ;


        public ICommand RefreshCommand { get; }
        public ICommand ActivateCommand { get; }
        public ICommand SaveToFileCommand { get; }
        public ICommand OpenOnlineHelp { get; }

        /// <summary>
        /// Also picks which hint follows the empty-list message in RefreshEntitlements.
        /// </summary>
        public bool IsStandalone => _licenseClient.IsStandalone;

        public EmsConnectionViewModel ConnectionViewModel { get; }

        private readonly IMessageBox                _messageBox;
        private readonly IActivateModel             _activateModel;
        private readonly IEmsAdapter                _emsAdapter;
        private readonly LicenseClientFacade        _licenseClient;
        /// <summary>
        /// Shared by RefreshEntitlements and SaveEntitlementStrings. Each starts by cancelling
        /// whatever token is current, so a save cancels a pending list refresh, and a refresh
        /// cancels a save that is still waiting.
        /// </summary>
        private CancellationTokenSource              _refreshCancellationTokenSource;

        private bool _isBusy;
        private bool _isLoading;

        /// <summary>
        /// Holds the id returned by Messages.Add for the no-entitlements hint, so the next refresh
        /// or save can remove exactly that message before it starts.
        /// </summary>
        Guid _noEntitlementsMessageToken = Guid.Empty;
        ActivateOrRevoke    _currentUserActivity;


        /// <summary>
        /// Only a disconnect is passed on: when the license client reports it is no longer
        /// connected, the EMS connection is dropped too. Reconnecting is left to the user.
        /// </summary>
        private void OnLsConnectionStatusChanged(object sender, EventArgs e)
        {
            if (!_licenseClient.IsConnected) _emsAdapter.Disconnect();
        }


        /// <summary>
        /// Settings.Upgrade copies user settings from the previous application version. Clearing
        /// UpgradeRequired and saving means later launches skip the copy.
        /// </summary>
        private static void UpgradeSettings()
        {
            if (!Settings.Default.UpgradeRequired) return;
            Settings.Default.Upgrade();
            Settings.Default.UpgradeRequired = false;
            Settings.Default.Save();
        }


        public MessageStack Messages { get; } = new MessageStack();

        public ThreadAffineObservableCollection<EntitlementLineItem> EntitlementLineItems { get; } = new ThreadAffineObservableCollection<EntitlementLineItem>();

        public ActivationViewModel(LicenseClientFacade licenseClient, IMessageBox messageBox, IEmsAdapter emsAdapter, IEnumerable<string> supportedFeatureList )
        {
            // On application launch, we want to make sure to grab user settings from previous version to this version
            // and clear that "new version" settings
            UpgradeSettings();
            IPrivateVendorInfoParser vendorInfoParser = LicenseClientFactory.CreatePrivateVendorInfoParser();
            // Reuses the sequence when it already is an IList, so it is enumerated at most once.
            // Both models receive the same list instance.
            IList<string>  supportedFeatures = (supportedFeatureList as IList<string>) ?? supportedFeatureList.ToList();

            _activateModel = new ActivateModel(licenseClient, emsAdapter, vendorInfoParser, supportedFeatures);

            _emsAdapter = emsAdapter;
            _licenseClient = licenseClient;
            _messageBox = messageBox;

            _licenseClient.ConnectionStatusChanged += OnLsConnectionStatusChanged;

            // Any change the activate model reports reloads the entitlement list.
            _activateModel.EntitlementLineItemsChanged +=
                (sender, args) => RefreshEntitlements();

            SaveToFileCommand = new RelayCommand(OnSaveToFile);
            ActivateCommand = new RelayCommand(ActivateSelectedLineItems, CanActivateSelectedLineItems);
            RefreshCommand = new RelayCommand(OnRefresh);
            OpenOnlineHelp = new RelayCommand(OpenOnlineHelpUrl);

            RevokeModel revokeModel = new RevokeModel(licenseClient, emsAdapter, vendorInfoParser, supportedFeatures);
            // Revocations can change what is activatable, so a change in the revoke product list
            // also reloads entitlements (see OnRevokeProductListChanged).
            revokeModel.RevokeProductsChanged += OnRevokeProductListChanged;
            RevocationViewModel = new RevocationViewModel(messageBox, revokeModel);
            ConnectionViewModel = new EmsConnectionViewModel(messageBox, emsAdapter);

            // Set last, because the setter calls Refresh whenever the value differs from the
            // field's current value. In the Revoke case Refresh reaches RevocationViewModel, which
            // must already exist.
            CurrentUserActivity = ActivateOrRevoke.Activate;
        }


        private void OnRevokeProductListChanged(object sender, EventArgs e)
        {
            // Skipped while disconnected or while an activation is running.
            // ActivateSelectedLineItems reloads entitlements itself once it finishes.
            if (!ConnectionViewModel.Connected || IsBusy) return;
            RefreshEntitlements();
        }


        private void OnSaveToFile(object obj)
        {
            // Only the Activate side has something to save; in Revoke mode the command does
            // nothing.
            switch (CurrentUserActivity )
            {
                case ActivateOrRevoke.Activate:
                    {
                        SaveEntitlementStrings();
                        break;
                    }
                case ActivateOrRevoke.Revoke:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Same start-up pattern as RefreshEntitlements, but it blocks the calling thread on Wait
        /// until the raw strings have arrived, then opens the save dialog. If the token is
        /// cancelled before the continuation completes, Wait throws and SaveToFile is not reached.
        /// </summary>
        private void SaveEntitlementStrings()
        {
            _refreshCancellationTokenSource?.Cancel();
            IsLoading = true;
            Messages.Remove(_noEntitlementsMessageToken);

            _refreshCancellationTokenSource = new CancellationTokenSource();
            CancellationToken refreshCancellationToken = _refreshCancellationTokenSource.Token;

            // Starts empty, so after a failed fetch SaveToFile still runs, with no lines to write.
            IEnumerable<string> content = new List<string>();

            _activateModel
                .GetRawEntitlementLineItemsAsync(refreshCancellationToken)
                .ContinueWith(res =>
                {
                    // A newer refresh or save has taken over. IsLoading and the list are left to
                    // that operation.
                    if (refreshCancellationToken.IsCancellationRequested) return;

                    IsLoading = false;

                    if (res.IsFaulted)
                    {
                        _messageBox.Show(
                            String.Format(Properties.Resources.RevocationViewModel_FeatureRetrieveFailed, _messageBox.ConstructExceptionMessage(res.Exception)),
                            Properties.Resources.ActivateMsgTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    }
                    else
                    {
                        content = res.Result;

                    }
                }, refreshCancellationToken)
                .Wait(refreshCancellationToken);

            SaveToFile( content );
        }

        private void SaveToFile(IEnumerable<string> content)
        {
            try
            {
                // Opens the dialog with the default name EntitlementInfo and an XML filter.
                // RestoreDirectory puts the working directory back after the dialog closes.
                SaveFileDialog didlg = new SaveFileDialog
                {
                    Filter = "XML files (*.xml)|*.xml",
                    Title = "Save Entitlement Information",
                    FileName = "EntitlementInfo",
                    RestoreDirectory = true
                };

                // ShowDialog returns a nullable bool; anything other than true (Cancel, closed
                // window) ends the save without writing.
                if (didlg.ShowDialog() != true)
                    return;

                StreamWriter stream = new StreamWriter(didlg.OpenFile());
                // Each entitlement string is written on its own line, in the order the model
                // returned them.
                foreach ( string entitlement in content )
                    stream.WriteLine(entitlement);


                stream.Close();

            }
            catch(Exception ex)
            {
                _messageBox.Show(ex, Properties.Resources.ActivateMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }


        private void OnRefresh(object obj)
        {
            Refresh();
        }

        private void OpenOnlineHelpUrl(object obj)
        {
            Process.Start(Properties.Resources.HelpUrl);
        }

        /// <summary>
        /// Runs on a thread-pool task so the UI stays responsive. Each line item is activated with
        /// its own ActivationQuantity, and an ActivationException on one item is recorded without
        /// stopping the others. Any other exception ends the whole run and is shown as is. The
        /// entitlement list is reloaded afterwards in every case.
        /// </summary>
        private void ActivateSelectedLineItems(object activationItems)
        {
            Task.Factory.StartNew(() =>
            {
                List<ActivationItem> successItems = new List<ActivationItem>();
                List<ActivationException> failItems = new List<ActivationException>();
                try
                {
                    // The busy flag and the general progress message cover only the activation
                    // loop, not the result dialog shown afterwards.
                    using (new IsBusySetter(this))
                    using (new MessageStacker(Messages, Properties.Resources.ActivationViewModel_Activate_MsgGeneral))
                    {
                        IList<EntitlementLineItem> lineItems = ToSelectedItems(activationItems);
                        foreach (EntitlementLineItem lineItem in lineItems)
                        {
                            try
                            {
                                using (new MessageStacker(Messages, String.Format(
                                    Properties.Resources.ActivationViewModel_Activate_MsgLineItem,
                                    lineItem.Product)))
                                {
                                    // One line item can yield several ActivationItems, and all of
                                    // them are collected for the success report.
                                    successItems.AddRange(_activateModel.Activate(lineItem, lineItem.ActivationQuantity));
                                }
                            }
                            catch (ActivationException ex)
                            {
                                failItems.Add(ex);
                            }
                        }
                    }

                    // Failures are listed first; if there were also successes, they follow after a
                    // blank line in the same error dialog. With no failures, only the success list
                    // is shown.
                    if (failItems.Count > 0)
                    {
                        string errorMessages = CreateFeatureInstallFailedMessage(failItems);
                        if (successItems.Count > 0 )
                            errorMessages += Environment.NewLine + Environment.NewLine + CreateFeatureInstallSuccessMessage(successItems);
                        _messageBox.Show(errorMessages, Properties.Resources.ActivateMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    else
                    {
                        _messageBox.Show(CreateFeatureInstallSuccessMessage(successItems), Properties.Resources.ActivateMsgTitle, MessageBoxButton.OK);
                    }
                }
                catch (Exception ex)
                {
                    _messageBox.Show(ex, Properties.Resources.ActivateMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                RefreshEntitlements();
            });
        }

        /// <summary>
        /// The command parameter must be an IList, such as a list control's selected items;
        /// otherwise ArgumentException is thrown. Cast throws if any element is not an
        /// EntitlementLineItem. The result is a copied list.
        /// </summary>
        private static IList<EntitlementLineItem> ToSelectedItems(object activationItems)
        {
            IList list = activationItems as IList;

            if (list == null)
            {
                throw new ArgumentException(@"Need a System.Collections.IList instance", nameof(activationItems));
            }

            return list.Cast<EntitlementLineItem>().ToList();
        }

        /// <summary>
        /// One line per item, e.g. two items give "Successfully installed license: A 1.0" and
        /// "Successfully installed license: B 2.0" joined by a newline.
        /// </summary>
        private static string CreateFeatureInstallSuccessMessage(IEnumerable<ActivationItem> installItems)
        {
            return String.Join(Environment.NewLine, installItems.Select(item => $"Successfully installed license: {item.Feature} {item.Version}"));
        }

        /// <summary>
        /// Each failure takes two lines: the product and version of the line item, then the
        /// exception text built by the message box helper.
        /// </summary>
        private string CreateFeatureInstallFailedMessage(IEnumerable<ActivationException> failedItems)
        {
            return String.Join(Environment.NewLine, failedItems.Select(fi => $"Failed to install: {fi.FailedLineItem.Product} {fi.FailedLineItem.Version}{Environment.NewLine}{_messageBox.ConstructExceptionMessage(fi)}"));
        }

        /// <summary>
        /// Enabled only when the model allows activation and at least one item is selected. Because
        /// ToSelectedItems runs here too, the command parameter has to be an IList whenever the
        /// command is queried.
        /// </summary>
        private bool CanActivateSelectedLineItems(object activationItems)
        {
            IList<EntitlementLineItem> lineItems = ToSelectedItems(activationItems);
            return _activateModel.CanActivate && lineItems.Count > 0;
        }

        /// <summary>
        /// This method will cause Activation view model to refresh the list of entitlement line items which the user can activate
        /// </summary>
        public void Refresh()
        {
            switch (CurrentUserActivity )
            {
                case ActivateOrRevoke.Activate:
                    RefreshEntitlements();
                    break;
                case ActivateOrRevoke.Revoke :
                    RevocationViewModel.RefreshProducts();
                    break;
            }

            OnlineActivationRefreshHasOccurred?.Raise( this, new EventArgs() );
        }

        /// <summary>
        /// Each call cancels the previous fetch, marks loading, clears the old no-entitlements
        /// message and starts a new fetch under a fresh token. Passing the token to ContinueWith
        /// skips the continuation if cancellation comes first. The check inside covers cancellation
        /// that arrives while the fetch is finishing.
        /// </summary>
        private void RefreshEntitlements()
        {
            _refreshCancellationTokenSource?.Cancel();
            IsLoading = true;
            Messages.Remove(_noEntitlementsMessageToken);

            _refreshCancellationTokenSource = new CancellationTokenSource();
            CancellationToken refreshCancellationToken = _refreshCancellationTokenSource.Token;

            _activateModel
                .GetEntitlementLineItemsAsync(refreshCancellationToken)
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
                            Properties.Resources.ActivateMsgTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    }
                    else
                    {
                        // Populate replaces the collection contents with the fetched line items.
                        EntitlementLineItems.Populate(groupActivations.Result);
                        if (EntitlementLineItems.Count == 0)
                        {
                            string msg = Properties.Resources.ActivationViewModel_RefreshEntitlements_MsgNoEntitlements + Environment.NewLine + Environment.NewLine;
                            // A standalone client gets the SolutionNetwork text appended, and a
                            // networked client gets the SolutionStandalone text.
                            if (IsStandalone)
                            {
                                msg += Properties.Resources.ActivationViewModel_RefreshEntitlements_SolutionNetwork;
                            }
                            else
                            {
                                msg += Properties.Resources.ActivationViewModel_RefreshEntitlements_SolutionStandalone;
                            }

                            _noEntitlementsMessageToken = Messages.Add(msg);
                        }
                    }
                }, refreshCancellationToken);
        }

        public RevocationViewModel RevocationViewModel { get; }

        /// <summary>
        /// IsViewModelBusy depends on this flag, so both notifications are raised when it changes.
        /// </summary>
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
                OnPropertyChanged(nameof(IsViewModelBusy));
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value)
                {
                    return;
                }

                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        /// Setting the same value does nothing. A new value reloads the matching side before
        /// PropertyChanged is raised.
        /// </summary>
        public ActivateOrRevoke CurrentUserActivity 
        {
            get
            {
                return _currentUserActivity;
            }

            set
            {
                if( value == _currentUserActivity ) return;

                _currentUserActivity = value;
                Refresh();
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// True while this view model, the revocation view model or the connection view model is
        /// busy. A notification for it is raised only when this view model's own IsBusy changes.
        /// </summary>
        public bool IsViewModelBusy => IsBusy || this.RevocationViewModel.IsBusy || ConnectionViewModel.IsBusy;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is passed, as in
        /// CurrentUserActivity.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_refreshCancellationTokenSource")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "<ConnectionViewModel>k__BackingField")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "<RevocationViewModel>k__BackingField")]
        public void Dispose()
        {
            // Cancelling stops a pending refresh continuation from touching the list after
            // disposal.
            _refreshCancellationTokenSource?.Cancel();
            RevocationViewModel?.Dispose();
            ConnectionViewModel?.Dispose();
        }
    }
}
