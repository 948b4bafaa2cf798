/*
 * Fills Simple MAPI message records in unmanaged memory and passes them to MAPISendMail, so the
 * user's mail program opens a prepared compose window. EmailSupport fixes the recipient to
 * SupportAddress and forwards to OpenSendMailDialog. OpenSendMailDialog marshals one recipient and
 * the attachment list into HGlobal blocks, calls the native function, and releases every block in
 * a finally. The three layout classes mirror the native records field for field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI.FaultHandling
{
	/// <summary>
	/// Opens the user's e-mail program (Simple MAPI, MAPISendMail) with a new message filled in,
	/// for the user to check and send. Attachments that are null or not on disk are left out.
	/// Failures are raised as MapiException.
	/// </summary>
	public static class MAPI
	{
		private const string SupportAddress = "support@vendor.example";

		/// <summary>
		/// These values come from Simple MAPI. The call passes 0x1 | 0x8 = 0x9, which allows a
		/// logon prompt and shows the compose window instead of sending at once.
		/// </summary>
		private const int MAPI_LOGON_UI = 0x1;
		private const int MAPI_DIALOG = 0x8;
		private const int SUCCESS_SUCCESS = 0;
		private const int MAPI_USER_ABORT = 1;
		private const int MAPI_TO = 1;

		/// <summary>
		/// Sequential layout makes field order part of the contract with the native record:
		/// reordering or adding a field shifts every later offset.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiMessage
		{
			public int reserved;
			public string subject;
			public string noteText;
			public string messageType;
			public string dateReceived;
			public string conversationID;
			public int flags;
			public IntPtr originator;
			public int recipCount;
			public IntPtr recips;
			public int fileCount;
			public IntPtr files;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiRecipDesc
		{
			public int reserved;
			public int recipClass;
			public string name;
			public string address;
			public int eIDSize;
			public IntPtr entryID;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiFileDesc
		{
			public int reserved;
			public int flags;
			/// <summary>
			/// -1 leaves the attachment's place in the body text to the mail program.
			/// </summary>
			public int position = -1;
			public string path;
			public string name;
			public IntPtr type;
		}

		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
		private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

		public static void EmailSupport(IWin32Window owner, string subject, string body)
		{
			EmailSupport(owner, subject, body, null);
		}

		public static void EmailSupport(IWin32Window owner, string subject, string body, string[] attachments)
		{
			OpenSendMailDialog(owner, SupportAddress, subject, body, attachments);
		}

		public static void OpenSendMailDialog(IWin32Window owner, string to, string subject, string body, string[] attachments)
		{
			var message = new MapiMessage { subject = subject, noteText = body };
			var allocated = new List<IntPtr>();
			// Every record marshaled into unmanaged memory is listed here, so DestroyStructure can
			// free its strings before the blocks in allocated are released. Freeing a block first
			// would leak those strings.
			var filled = new List<KeyValuePair<IntPtr, Type>>();
			try
			{
				var recip = new MapiRecipDesc { recipClass = MAPI_TO, name = to, address = "SMTP:" + to };
				message.recips = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MapiRecipDesc)));
				allocated.Add(message.recips);
				Marshal.StructureToPtr(recip, message.recips, false);
				filled.Add(new KeyValuePair<IntPtr, Type>(message.recips, typeof(MapiRecipDesc)));
				message.recipCount = 1;

				var files = new List<string>();
				foreach (string file in attachments ?? new string[0])
				{
					if (!string.IsNullOrEmpty(file) && File.Exists(file))
						files.Add(file);
				}
				if (files.Count > 0)
				{
					int size = Marshal.SizeOf(typeof(MapiFileDesc));
					message.files = Marshal.AllocHGlobal(size * files.Count);
					allocated.Add(message.files);
					for (int i = 0; i < files.Count; i++)
					{
						var desc = new MapiFileDesc { path = files[i], name = Path.GetFileName(files[i]) };
						// Records sit back to back. For example, with a 40-byte record the third
						// file (i = 2) starts 80 bytes into the block.
						var ptr = new IntPtr(message.files.ToInt64() + i * size);
						Marshal.StructureToPtr(desc, ptr, false);
						filled.Add(new KeyValuePair<IntPtr, Type>(ptr, typeof(MapiFileDesc)));
					}
					message.fileCount = files.Count;
				}

				int result;
				try
				{
					result = MAPISendMail(IntPtr.Zero, owner != null ? owner.Handle : IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
				}
				catch (Exception ex)
				{
					throw new MapiException("No e-mail program is available.", ex);
				}
				// A user who closes the compose window without sending (result 1) is not treated
				// as a failure.
				if (result != SUCCESS_SUCCESS && result != MAPI_USER_ABORT)
					throw new MapiException("The e-mail program reported error " + result + ".");
			}
			finally
			{
				foreach (var entry in filled)
					Marshal.DestroyStructure(entry.Key, entry.Value);
				foreach (IntPtr p in allocated)
					Marshal.FreeHGlobal(p);
			}
		}
	}
}
