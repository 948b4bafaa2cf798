/*
 * Runs each sign-in on a worker thread and shows any failure, including an unreadable server
 * address, in a message box instead of letting it escape. Connected is read live from the adapter,
 * and the adapter's status event becomes a PropertyChanged for it. The can-execute checks of the
 * two commands read Connected and IsBusy, so at most one command is available at a time. Dispose
 * undoes the only subscription the constructor makes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

using EMSClient;

using GARRALIN.Licensing.Presentation.Infrastructure.Command;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using GARRALIN.Licensing.Presentation.Infrastructure.ViewModel;

using OnlineActivation.EMS;
using OnlineActivation.Extension;
using OnlineActivation.Helper;

namespace OnlineActivation.ViewModel
{
    /// <summary>
    /// The sign-in to the entitlement server, by contact (user name and password) or by
    /// entitlement ID. The server's address is EMSClient's EmsServiceUri setting, read from
    /// EMSClient's own configuration file. A refused sign-in is shown in a message box.
    /// </summary>
    public sealed class EmsConnectionViewModel : INotifyPropertyChanged, IIsBusy, IDisposable
    {
        private readonly IMessageBox _messageBox;
        private readonly IEmsAdapter _emsAdapter;
        private bool _isBusy;

        public EmsConnectionViewModel(IMessageBox messageBox, IEmsAdapter emsAdapter)
        {
            _messageBox = messageBox;
            _emsAdapter = emsAdapter;
            _emsAdapter.ConnectionStatusChanged += OnConnectionStatusChanged;

            // With Connected false and IsBusy false, only Connect is enabled; while busy, neither
            // command is.
            ConnectCommand = new RelayCommand(OnConnect, o => !Connected && !IsBusy);
            DisconnectCommand = new RelayCommand(o => _emsAdapter.Disconnect(), o => Connected && !IsBusy);
        }

        public ICommand ConnectCommand { get; }
        public ICommand DisconnectCommand { get; }

        public ConnectionType ConnectionType { get; set; }
        public string UserName { get; set; }
        public SecureString Password { get; set; }
        public string EntitlementId { get; set; }

        public bool Connected => _emsAdapter.IsConnected;

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // Setting the same value raises no notification.
                if (_isBusy == value) return;
                _isBusy = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The address of the entitlement server from EMSClient's settings (its class is internal
        /// to EMSClient, so it is found by name).
        /// </summary>
        private static Uri EmsServiceUri
        {
            get
            {
                var clientAssembly = typeof(IClient).Assembly;
                // Passing true makes a missing settings type throw TypeLoadException rather than
                // return null.
                var property = clientAssembly.GetType("EMSClient.Properties.Settings", true).GetProperty("EmsServiceUri");
                // Evaluated anew on every connect; a relative or malformed address throws
                // UriFormatException.
                return new Uri(new AssemblyConfigurationReader(clientAssembly).GetSetting(property));
            }
        }

        private void OnConnect(object obj)
        {
            // Exceptions from the address lookup and from the sign-in are caught inside the task,
            // and the task itself is not kept.
            Task.Factory.StartNew(() =>
            {
                using (new IsBusySetter(this))
                {
                    try
                    {
                        if (ConnectionType == ConnectionType.Contact)
                        {
                            // A null Password is passed on as a null password rather than an empty
                            // one.
                            _emsAdapter.Connect(EmsServiceUri, UserName, Password?.ToPlainString());
                        }
                        else
                        {
                            // Any ConnectionType other than Contact signs in by entitlement ID.
                            _emsAdapter.Connect(EmsServiceUri, EntitlementId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed attempt leaves the adapter disconnected, so Connect stays
                        // available for another try.
                        _messageBox.Show(ex, Properties.Resources.ConnectMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            });
        }

        private void OnConnectionStatusChanged(object sender, EventArgs e)
        {
            // Connected has no field of its own; notifying it makes bindings read the adapter
            // again.
            OnPropertyChanged(nameof(Connected));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            // Without this, the adapter would keep this view model reachable through the handler.
            _emsAdapter.ConnectionStatusChanged -= OnConnectionStatusChanged;
        }
    }
}
