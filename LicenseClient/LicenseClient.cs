/*
 * Wraps a native licensing module for connecting, disconnecting, connection checks and trace
 * control, and surfaces state changes as events. InitializeLicensingByApplicationCommon marks the
 * client standalone and connected, then creates a message-only window whose native message loop
 * runs on a background task. OnMessageReceived raises LicensingHeartbeatLost when the native
 * heartbeat-lost message arrives. Disconnect reverses this: it tears down the window, runs native
 * cleanup and clears the connected flag. Dispose(true) routes to Disconnect.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using MessagePump;

namespace LicenseClient
{
    #region Types

    public partial class LicenseClient : ILicenseClient
    {
        #region Event Handlers

        public virtual event EventHandler ConnectionStatusChanged;

        /// <summary>
        /// Copying the delegate to a local first means a subscriber removed between the null check
        /// and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected virtual void raise_ConnectionStatusChanged(object sender, EventArgs e)
        {
            EventHandler handler = ConnectionStatusChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual event EventHandler LicenseCountChanged;

        protected virtual void raise_LicenseCountChanged(object sender, EventArgs e)
        {
            EventHandler handler = LicenseCountChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual event EventHandler LicensingHeartbeatLost;

        protected virtual void raise_LicensingHeartbeatLost(object sender, EventArgs e)
        {
            EventHandler handler = LicensingHeartbeatLost;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// The window is unhooked and its loop stopped before native cleanup runs. Setting
        /// IsConnected to false raises ConnectionStatusChanged and empties the computer code cache
        /// only if the client was connected, so a second Disconnect raises nothing.
        /// </summary>
        public virtual void Disconnect()
        {
            this.UninitializeMessageOnlyWindow();

            Module1.fnCleanup();

            IsConnected = false;
        }

        public virtual bool VerifyConnectionToService()
        {
            return Module1.fnVerifyConnectionToService();
        }

        /// <summary>
        /// The check ignores case because both sides are lowered with the invariant culture, so
        /// "NO-NET" and "No_Net" both return true. A null contactServer throws
        /// NullReferenceException from the ToLowerInvariant call.
        /// </summary>
        public virtual bool IsStandaloneServer(string contactServer)
        {
            return (contactServer.ToLowerInvariant().Equals("no-net")
                     || contactServer.ToLowerInvariant().Equals("no_net"));
        }

        public virtual bool IsClientOnTerminalServices
        {
            get { return Module1.fnIsClientOnTerminalServices(); }
        }

        public virtual uint NewLockSelector
        {
            get { return 8200u; }
        }

        public virtual uint OldLockSelector
        {
            get { return 12292u; }
        }

        public virtual void UseLicenseVerificationTool(
                [MarshalAs(UnmanagedType.U1)] bool useVerificationTool)
        {
            Module1.SetUseLicenseVerificationTool(useVerificationTool);
        }

        /// <summary>
        /// A false result from the native call defers to the parameterless ThrowIfError. A true
        /// result returns without further action.
        /// </summary>
        public virtual void SetTracingLevel(int tracingLevel)
        {
            if (!Module1.fnSetTracingLevel(tracingLevel))
            {
                ThrowIfError();
            }
        }

        public virtual void ClearTracingLogs()
        {
            if (!Module1.fnClearTracingLogs())
            {
                ThrowIfError();
            }
        }

        #endregion Methods

        #region Fields

        private bool _isConnected;

        private bool _isStandalone;

        private MessageOnlyWindow _messageOnlyWindow;

        /// <summary>
        /// The cache is emptied whenever IsConnected changes value, so entries from one connection
        /// do not carry over into the next.
        /// </summary>
        private readonly Dictionary<int, ComputerCode> _computerCodeCache =
            new Dictionary<int, ComputerCode>();

        #endregion Fields

        #region Disposal

        /// <summary>
        /// When disposing is false, nothing is released or disconnected.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Disconnect();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Disposal

        #region Properties

        public virtual bool IsConnected
        {
            get
            {
                return _isConnected;
            }

            // The setter acts only on an actual change. It clears the cache, stores the value and
            // then raises ConnectionStatusChanged, so listeners see the new value and an empty
            // cache.
            private set
            {
                if (value != _isConnected)
                {
                    _computerCodeCache.Clear();
                    _isConnected = value;
                    this.raise_ConnectionStatusChanged(this, new EventArgs());
                }
            }
        }

        public virtual bool IsStandalone
        {
            get
            {
                return _isStandalone;
            }

            private set
            {
                if (value != _isStandalone)
                {
                    _isStandalone = value;
                }
            }
        }

        #endregion Properties

        #region Helpers

        /// <summary>
        /// If ok is true this does nothing. If ok is false it calls the parameterless ThrowIfError.
        /// </summary>
        private static void ThrowIfError(
                [MarshalAs(UnmanagedType.U1)] bool ok)
        {
            if (!ok)
            {
                ThrowIfError();
            }
        }

        /// <summary>
        /// An existing window is reused. The message loop is started on a task so this method can
        /// return, then the window handle is polled until the native side has created it.
        /// </summary>
        private void InitializeMessageOnlyWindow()
        {
            if (_messageOnlyWindow == null)
            {
                _messageOnlyWindow = new MessageOnlyWindow();
                _messageOnlyWindow.MessageReceived += OnMessageReceived;
                Task.Factory.StartNew(this.StartMessageLoop);

                int sleepTimeInMillisec = 0;
                IntPtr hWnd = _messageOnlyWindow.WindowHandle;
                if (IntPtr.Zero == hWnd)
                {
                    // Each pass sleeps 100 ms. If the handle never appears, the counter reaches
                    // 5100 after 51 passes, the loop ends, and the check below throws
                    // LicenseClientException.
                    while (sleepTimeInMillisec <= 5000)
                    {
                        Thread.Sleep(100);
                        sleepTimeInMillisec += 100;

                        hWnd = _messageOnlyWindow.WindowHandle;
                        if (IntPtr.Zero != hWnd)
                        {
                            break;
                        }
                    }

                    if (sleepTimeInMillisec >= 5000)
                    {
                        throw new LicenseClientException(
                            "Message loop could not be initialized, heartbeat handler NOT active.",
                            0L);
                    }
                }
            }
        }

        /// <summary>
        /// The handler is removed first so no heartbeat event fires during teardown. Setting the
        /// field to null lets a later initialization build a fresh window.
        /// </summary>
        private void UninitializeMessageOnlyWindow()
        {
            if (_messageOnlyWindow != null)
            {
                _messageOnlyWindow.MessageReceived -= OnMessageReceived;
                _messageOnlyWindow.StopMessageLoop();
                if (_messageOnlyWindow != null)
                {
                    _messageOnlyWindow.Dispose();
                }
                _messageOnlyWindow = null;
            }
        }

        private void StartMessageLoop()
        {
            _messageOnlyWindow.StartMessageLoop();
        }

        /// <summary>
        /// Every message returns IntPtr.Zero. Only the heartbeat-lost message raises an event.
        /// </summary>
        private IntPtr OnMessageReceived(WindowsMessage arg)
        {
            if (arg.Message == Module1.LLL_HEARTBEAT_LOST)
            {
                this.raise_LicensingHeartbeatLost(this, new EventArgs());
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// The standalone flag is written through the field, which raises no event. Setting
        /// IsConnected raises ConnectionStatusChanged before the window exists, so those handlers
        /// run before heartbeat monitoring starts.
        /// </summary>
        private void InitializeLicensingByApplicationCommon()
        {
            const bool isStd = true;
            if (isStd != _isStandalone)
            {
                _isStandalone = true;
            }
            this.IsConnected = true;
            InitializeMessageOnlyWindow();
        }

        #endregion Helpers
    };

    #endregion

    public partial class PrivateVendorInfoParser : IPrivateVendorInfoParser
    {
    };
}
