using System;

namespace MessagePump
{
    /// <summary>
    /// Called by the native message-only window for every message it receives.
    /// </summary>
    public interface IMessageCallback
    {
        IntPtr OnMessageReceivedCallback(IntPtr hWnd, uint message, uint wParam, int lParam);
    }
}
