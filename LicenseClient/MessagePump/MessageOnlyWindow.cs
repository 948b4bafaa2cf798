using System;
using System.Runtime.InteropServices;

namespace MessagePump
{
    /// <summary>
    /// WindowsMessage is a C# representation of the important part of a WindowsMessage
    /// that we are using.
    /// </summary>
    public struct WindowsMessage
    {
        private IntPtr m_hwnd;
        private uint m_uMessage;
        private UIntPtr m_wParam;
        private IntPtr m_lParam;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="hWnd">IntPtr</param>
        /// <param name="message">uint</param>
        /// <param name="wParam">uint</param>
        /// <param name="lParam">int</param>
        public WindowsMessage(IntPtr hWnd, uint message, uint wParam, int lParam)
        {
            // Only the low 32 bits of wParam and lParam reach this struct, because the callback
            // interface passes them as uint and int; they are widened again here to pointer size.
            m_hwnd      = hWnd;
            m_uMessage  = message;
            m_wParam    = (UIntPtr)wParam;
            m_lParam    = (IntPtr)lParam;
        }

        public IntPtr HWnd
        {
            get { return m_hwnd; }
        }

        public uint Message
        {
            get { return m_uMessage; }
        }

        public UIntPtr WParam
        {
            get { return m_wParam; }
        }

        public IntPtr LParam
        {
            get { return m_lParam; }
        }
    }

    /// <summary>
    /// The MessageOnlyWindow class encapsulates functionality for creating a Windows
    /// message-only window. Windows messages to this window will be received and
    /// passed to the native application's WndProc function for processing.
    /// </summary>
    public class MessageOnlyWindow : IMessageCallback, IDisposable
    {
        /// <summary>
        /// The native native MessageOnlyWindow handle.
        /// </summary>
        unsafe NativeMessageOnlyWindow* m_pNativeMessageOnlyWindow;

        public MessageOnlyWindow()
        {
            unsafe { m_pNativeMessageOnlyWindow = Module1.CreateNativeMessageOnlyWindow(); }
        }

        /// <summary>
        /// Called from the native window procedure for every message. The return value becomes the
        /// window procedure's result, and IntPtr.Zero is returned when no handler is attached.
        /// </summary>
        protected virtual IntPtr OnMessageReceivedCallback(
                IntPtr hWnd, uint message, uint wParam,	int lParam)
        {
            WindowsMessage windowsMessage = new WindowsMessage(hWnd, message, wParam, lParam);
            // The delegate is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot cause a null dereference.
            Func<WindowsMessage, IntPtr> handler = this.MessageReceived;
            return ((handler != null) ?
                          handler(windowsMessage) : IntPtr.Zero);
        }

        IntPtr IMessageCallback.OnMessageReceivedCallback(
                IntPtr hWnd, uint message, uint wParam, int lParam)
        {
            return this.OnMessageReceivedCallback(hWnd, message, wParam, lParam);
        }

        /// <summary>
        /// Handlers run on the thread that called StartMessageLoop, not on the thread that created
        /// this object.
        /// </summary>
        public event Func<WindowsMessage, IntPtr> MessageReceived;

        /// <summary>
        /// Stops the message loop of the message only window.
        /// </summary>
        public void StopMessageLoop()
        {
            // The native loop is stopped from whatever thread calls this. StartMessageLoop returns
            // on its own thread only after the window is destroyed.
            unsafe
            {
                Module1.StopNativeMessageLoop(m_pNativeMessageOnlyWindow);
            }
        }
        /// <summary>
        /// This call will trigger the execution of the message loop for the message
        /// only window associated with the calling thread. Note that this call will not
        /// return until the message only window has been destroyed.
        /// </summary>
        public void StartMessageLoop()
        {
            unsafe
            {
                Module1.StartNativeMessageLoop(m_pNativeMessageOnlyWindow);
            }
        }
        /// <summary>
        /// Gets the message only winow handle. 
        /// </summary>
        public IntPtr WindowHandle
        {
            // The window handle is read as the first 32-bit field of the native object. It stays
            // zero until the loop thread has created the window, so callers poll until it is
            // non-zero.
            get { unsafe { return (IntPtr)(*((int*)m_pNativeMessageOnlyWindow)); } }
        }

        /// <summary>
        /// Destroys and releases the native message only window.
        /// </summary>
        unsafe private void DestroyNativeWindow()
        {
            // The native object is destroyed first, then its memory is freed with the same size of
            // 12 bytes that delete is given here.
            if (m_pNativeMessageOnlyWindow != null)
            {
                Module1.DestroyNativeMessageOnlyWindow(m_pNativeMessageOnlyWindow);
                Module1.delete(((void*)m_pNativeMessageOnlyWindow), 12);
            }
        }

        protected virtual
        void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native window is released only on an explicit Dispose, because no finalizer
            // calls Dispose(false).
            if (disposing)
            {
                DestroyNativeWindow();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };
};
