// Stand-in for the native message-only window of the licence library, written from the project's
// callers (LicenseClient's MessageOnlyWindow): 12 bytes whose first 32-bit field is the window
// handle, which stays zero until a window exists.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct NativeMessageOnlyWindow
{
	public int hWnd;
	public int threadId;
	public int callback;
}
