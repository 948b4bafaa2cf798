/*
 * Resolves the file-system path of a .NET special folder through a chain of fallbacks:
 * Environment.GetFolderPath first, then the shell through SHGetSpecialFolderLocation and
 * SHGetPathFromIDList, then an environment variable for three folders. Each stage runs only when
 * the one before it left the path as an empty string. Exceptions from the first two stages are
 * written to Trace rather than passed to the caller. One trailing directory separator is removed
 * from the result, so callers can append a fragment that starts with a separator.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace RalnoTo.Questor.Core.Application
{
	internal static class Environs
	{
		#region SHGetSpecialFolderLocation

		/// <summary>
		/// Fills ppidl with an item ID list for the CSIDL value in nFolder; WinAPIFolder treats a
		/// zero return as success before reading the path.
		/// </summary>
		[DllImport("Shell32.DLL", EntryPoint = "SHGetSpecialFolderLocation")]
		private static extern int SHGetSpecialFolderLocation(
			IntPtr hwndOwner,int nFolder,out IntPtr ppidl);

		/// <summary>
		/// Writes the file-system path for the item ID list into the caller-supplied buffer
		/// pszPath, whose capacity must cover the path.
		/// </summary>
		[DllImport("Shell32.DLL", EntryPoint = "SHGetPathFromIDList")]
		public static extern int SHGetPathFromIDList(IntPtr pidl, StringBuilder pszPath);

		/// <summary>
		/// Shell CSIDL identifiers passed to SHGetSpecialFolderLocation; this class uses only the
		/// members that WinAPIFolder maps to.
		/// </summary>
		private enum FolderID
		{
			CSIDL_ADMINTOOLS                = 0x0030,
			CSIDL_ALTSTARTUP                = 0x001d,
			CSIDL_APPDATA                   = 0x001a, // Application Data
			CSIDL_BITBUCKET                 = 0x000a,
			CSIDL_CDBURN_AREA               = 0x003b, // Windows XP SP2, Windows 2003 SP1 and later
			CSIDL_COMMON_ADMINTOOLS         = 0x002f,
			CSIDL_COMMON_ALTSTARTUP         = 0x001e,
			CSIDL_COMMON_APPDATA            = 0x0023, // Windows 2000 and later
			CSIDL_COMMON_DESKTOPDIRECTORY   = 0x0019,
			CSIDL_COMMON_DOCUMENTS          = 0x002e,
			CSIDL_COMMON_FAVORITES          = 0x001f,
			CSIDL_COMMON_MUSIC              = 0x0035, // Windows XP SP2, Windows 2003 SP1 and later
			CSIDL_COMMON_PICTURES           = 0x0036, // Windows XP SP2, Windows 2003 SP1 and later
			CSIDL_COMMON_PROGRAMS           = 0x0017,
			CSIDL_COMMON_STARTMENU          = 0x0016,
			CSIDL_COMMON_STARTUP            = 0x0018,
			CSIDL_COMMON_TEMPLATES          = 0x002d,
			CSIDL_COMMON_VIDEO              = 0x0037, // Windows XP SP2, Windows 2003 SP1 and later
			CSIDL_CONTROLS                  = 0x0003,
			CSIDL_COOKIES                   = 0x0021, 
			CSIDL_DESKTOP                   = 0x0000, // Desktop
			CSIDL_DESKTOPDIRECTORY          = 0x0010, // File System directory used to physically store file objects on the desktop
			CSIDL_DRIVES                    = 0x0011, // My Computer
			CSIDL_FAVORITES                 = 0x0006,
			CSIDL_FONTS                     = 0x0014, // Windows fonts
			CSIDL_HISTORY                   = 0x0022,
			CSIDL_INTERNET                  = 0x0001,
			CSIDL_INTERNET_CACHE            = 0x0020,
			CSIDL_LOCAL_APPDATA             = 0x001c, // non-roaming, user\Local Settings\Application Data
			CSIDL_MYDOCUMENTS               = 0x000c, // not used, use CSIDL_Personal
			CSIDL_MYMUSIC                   = 0x000d, 
			CSIDL_MYPICTURES                = 0x0027, 
			CSIDL_MYVIDEO                   = 0x000e,
			CSIDL_NETHOOD                   = 0x0013,
			CSIDL_NETWORK                   = 0x0012,
			CSIDL_PERSONAL                  = 0x0005,
			CSIDL_PRINTERS                  = 0x0004,
			CSIDL_PRINTHOOD                 = 0x001b,
			CSIDL_PROFILE                   = 0x0028, // user's profile folder
			CSIDL_PROFILES                  = 0x003e, // Windows XP SP2
			CSIDL_PROGRAM_FILES             = 0x0026, // Program Files
			CSIDL_PROGRAM_FILES_COMMON      = 0x002b, // Program Files\Common
			CSIDL_PROGRAMS                  = 0x0002,
			CSIDL_RECENT                    = 0x0008,
			CSIDL_SENDTO                    = 0x0009,
			CSIDL_STARTMENU                 = 0x000b,
			CSIDL_STARTUP                   = 0x0007,
			CSIDL_SYSTEM                    = 0x0025,
			CSIDL_TEMPLATES                 = 0x0015,
			CSIDL_WINDOWS                   = 0x0024,
		};

		#endregion

		// C# method to return Special Folder path
		internal static string GetFolderPath(Environment.SpecialFolder specialFolder)
		{
			// Stays empty when Environment.GetFolderPath throws or returns an empty string, and
			// that empty value is what triggers the fallbacks below.
			string folderPath = string.Empty;
			string folder = string.Empty;
			try
			{
				//try using existing static method
				folderPath = Environment.GetFolderPath(specialFolder);
			}
			catch (Exception ex)
			{
				// The exception only goes to Trace output and never reaches the caller, so the
				// empty path moves on to the next stage.
				Trace.WriteLine(ex.ToString());
			}

			// The test is against string.Empty, so only an empty result from the stage above leads
			// to the shell lookup.
			if (folderPath == string.Empty)
			{
				try
				{
					// WinAPIFolder throws ArgumentOutOfRangeException for folders outside its
					// mapping; the catch records it and leaves folderPath empty for the
					// environment-variable stage.
					folderPath = WinAPIFolder(specialFolder);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.ToString());
				}

				if (folderPath == string.Empty)
				{
					// The last resort covers only ApplicationData, LocalApplicationData and
					// Personal; for any other folder EnvironmentVariableFolder returns
					// string.Empty.
					folderPath = EnvironmentVariableFolder(specialFolder);
				}
			}

			// For example, "C:\Data\" becomes "C:\Data", while an empty path passes through
			// unchanged.
			return RemoveTrailingPathSeparator(folderPath);
		}

		private static string RemoveTrailingPathSeparator(string Path)
		{
			string output = Path;

			// Only one character is removed, so a path ending in two separators keeps one of them.
			if (Path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
			{
				output = Path.Remove(Path.Length - 1, 1);
			}

			return output;
		}

		/// <summary>
		/// Maps a SpecialFolder to its CSIDL value and asks the shell for the path. Returns an
		/// empty string when SHGetSpecialFolderLocation does not return zero.
		/// </summary>
		internal static unsafe string WinAPIFolder(Environment.SpecialFolder specialFolder)
		{
			FolderID folder;

			switch(specialFolder)
			{
				// Each case pairs a SpecialFolder with the CSIDL member for the same folder; any
				// value not listed falls to the default case.
				case(Environment.SpecialFolder.ApplicationData):
					folder = FolderID.CSIDL_APPDATA;
					break;
				case(Environment.SpecialFolder.Desktop):
					folder = FolderID.CSIDL_DESKTOP;
					break;
				case(Environment.SpecialFolder.DesktopDirectory):
					folder = FolderID.CSIDL_DESKTOPDIRECTORY;
					break;
				case(Environment.SpecialFolder.Favorites):
					folder = FolderID.CSIDL_FAVORITES;
					break;
				case(Environment.SpecialFolder.Fonts):
					folder = FolderID.CSIDL_FONTS;
					break;
				case(Environment.SpecialFolder.History):
					folder = FolderID.CSIDL_HISTORY;
					break;
				case(Environment.SpecialFolder.InternetCache):
					folder = FolderID.CSIDL_INTERNET_CACHE;
					break;
				case(Environment.SpecialFolder.LocalApplicationData):
					folder = FolderID.CSIDL_LOCAL_APPDATA;
					break;
				case (Environment.SpecialFolder.MyPictures):
					folder = FolderID.CSIDL_MYPICTURES;
					break;
				case(Environment.SpecialFolder.MyMusic):
					folder = FolderID.CSIDL_MYMUSIC;
					break;
				case(Environment.SpecialFolder.Personal):
					folder = FolderID.CSIDL_PERSONAL;
					break;
				case(Environment.SpecialFolder.ProgramFiles):
					folder = FolderID.CSIDL_PROGRAM_FILES;
					break;
				case(Environment.SpecialFolder.Programs):
					folder = FolderID.CSIDL_PROGRAMS;
					break;
				case(Environment.SpecialFolder.CommonProgramFiles):
					folder = FolderID.CSIDL_PROGRAM_FILES_COMMON;
					break;
				case(Environment.SpecialFolder.CommonApplicationData):
					folder = FolderID.CSIDL_COMMON_APPDATA;
					break;
				case(Environment.SpecialFolder.Recent):
					folder = FolderID.CSIDL_RECENT;
					break;
				case(Environment.SpecialFolder.SendTo):
					folder = FolderID.CSIDL_SENDTO;
					break;
				case(Environment.SpecialFolder.StartMenu):
					folder = FolderID.CSIDL_STARTMENU;
					break;
				case(Environment.SpecialFolder.Startup):
					folder = FolderID.CSIDL_STARTUP;
					break;
				case(Environment.SpecialFolder.System):
					folder = FolderID.CSIDL_SYSTEM;
					break;
				case(Environment.SpecialFolder.Templates):
					folder = FolderID.CSIDL_TEMPLATES;
					break;
				case(Environment.SpecialFolder.Cookies):
					folder = FolderID.CSIDL_COOKIES;
					break;
				case(Environment.SpecialFolder.MyComputer):
					folder = FolderID.CSIDL_DRIVES;
					break;
				default:
					// GetFolderPath catches this and continues with the environment-variable
					// fallback.
					throw new ArgumentOutOfRangeException("specialFolder", specialFolder, "Unrecognised special folder");
			}

			IntPtr pidl = IntPtr.Zero;
			int folderId = (int)folder;

			string folderString = "";

			// Passes no owner window. On a nonzero return the shell call has failed, folderString
			// stays empty, and the caller moves to its next fallback.
			if (SHGetSpecialFolderLocation(System.IntPtr.Zero, folderId, out pidl)==0)
			{
				// The StringBuilder capacity is the size of the buffer that SHGetPathFromIDList
				// writes into.
				StringBuilder path	= new StringBuilder(1000);
				SHGetPathFromIDList(pidl, path);
				folderString = path.ToString();
			}

			return folderString;
		}


		/// <summary>
		/// Reads the folder from an environment variable for three folders only. Any other folder,
		/// or an exception while reading, returns string.Empty.
		/// </summary>
		private static string EnvironmentVariableFolder(Environment.SpecialFolder specialFolder)
		{
			string folderPath = string.Empty;
			string variable = string.Empty;
			switch(specialFolder)
			{
				case(Environment.SpecialFolder.ApplicationData):
					variable = "APPDATA";
					break;
				case(Environment.SpecialFolder.LocalApplicationData):
					variable = "LOCALAPPDATA";
					break;
				case(Environment.SpecialFolder.Personal):
					variable = "USERPROFILE";
					break;
			}
			if (variable != string.Empty)
			{
				try
				{
					folderPath = Environment.GetEnvironmentVariable(variable);
				}
				catch 
				{
				}
			}
			return folderPath;

		}

	
	}
}
