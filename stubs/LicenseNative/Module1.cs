// Stand-in for the native licence library behind LicenseClient (Module1), written from the
// project's callers. The real library talks to a licence server; this one connects to nothing and
// always refuses: no connection, no computer code, no licence. Only the local configuration file
// (the contact server of an application) is read and written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

public static unsafe class Module1
{
	/// <summary>The window message the library posts when the licence heartbeat is lost.</summary>
	public const uint LLL_HEARTBEAT_LOST = 0x8000 + 0x101;

	/// <summary>The error code of every refusal: no licence service can be reached.</summary>
	public const long LS_NO_SERVER_RUNNING = 3;

	/// <summary>The error code of a feature that has no licence here.</summary>
	public const long LS_NO_LICENSE = 4;

	private const string NoService = "No licence service can be reached.";

	private static string _applicationName;
	private static long _lastErrorCode;
	private static string _lastErrorMessage;

	#region Configuration file

	/// <summary>
	/// The configuration file that SetRmsLicense also creates; the variable LICENSENATIVE_CONFIG,
	/// when set, names another one.
	/// </summary>
	public static string ConfigurationFile
	{
		get
		{
			return Environment.GetEnvironmentVariable("LICENSENATIVE_CONFIG")
				?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
					@"GARRALIN Caldera\lservrc.cfg");
		}
	}

	private static string ContactServerKey
	{
		get { return (_applicationName ?? "") + "_CONTACT_SERVER="; }
	}

	/// <summary>Reads the contact server of the initialised application, or "" when none is set.</summary>
	public static bool fnGetApplicationContactServer(out string contactServer)
	{
		contactServer = null;
		if (!IsInitialized())
			return false;
		string line = File.Exists(ConfigurationFile)
			? File.ReadAllLines(ConfigurationFile).LastOrDefault(l => l.StartsWith(ContactServerKey, StringComparison.OrdinalIgnoreCase))
			: null;
		contactServer = line == null ? "" : line.Substring(ContactServerKey.Length);
		return true;
	}

	/// <summary>Writes the contact server of the initialised application into the configuration file.</summary>
	public static bool fnSetApplicationContactServer(string contactServer)
	{
		if (!IsInitialized())
			return false;
		try
		{
			List<string> lines = File.Exists(ConfigurationFile)
				? File.ReadAllLines(ConfigurationFile).Where(l => !l.StartsWith(ContactServerKey, StringComparison.OrdinalIgnoreCase)).ToList()
				: new List<string>();
			lines.Add(ContactServerKey + contactServer);
			File.WriteAllLines(ConfigurationFile, lines);
			return true;
		}
		catch (Exception x)
		{
			return SetError(x.HResult, x.Message);
		}
	}

	#endregion

	#region Licensing

	/// <summary>
	/// Sets the library up for an application. Set up alone it reads the configuration; asked to
	/// connect, it refuses, as no licence service can be reached.
	/// </summary>
	public static bool fnInitializeLicensingByApplication(string applicationName, bool connectToService)
	{
		_applicationName = applicationName;
		return !connectToService || SetError(LS_NO_SERVER_RUNNING, NoService);
	}

	public static bool fnVerifyConnectionToService()
	{
		return SetError(LS_NO_SERVER_RUNNING, NoService);
	}

	public static bool fnIsClientOnTerminalServices()
	{
		return false;
	}

	/// <summary>Refuses: no computer code is given without a licence service.</summary>
	public static bool fnGetComputerCode(uint lockSelector, out string rawCode)
	{
		rawCode = null;
		return SetError(LS_NO_SERVER_RUNNING, NoService);
	}

	/// <summary>Refuses every licence key: none is installed.</summary>
	public static bool fnAddLicense(string licenseKey)
	{
		return SetError(LS_NO_SERVER_RUNNING, NoService);
	}

	/// <summary>No licence is installed, so no feature has a product.</summary>
	public static bool fnGetProductNameFromFeatureName(string featureName, out string productName)
	{
		productName = null;
		return SetError(LS_NO_LICENSE, "No licence of the feature " + featureName + " is installed.");
	}

	/// <summary>No licence is installed, so no feature has dates.</summary>
	public static bool fnGetStandaloneLicenseDates(string featureName, out DateTime startDate, out DateTime endDate)
	{
		startDate = endDate = DateTime.MinValue;
		return SetError(LS_NO_LICENSE, "No licence of the feature " + featureName + " is installed.");
	}

	/// <summary>Refuses every licence.</summary>
	public static bool fnRequestLicense(string featureName, string version)
	{
		return SetError(LS_NO_SERVER_RUNNING, NoService);
	}

	/// <summary>Refuses: no revocation proof is given without a licence service.</summary>
	public static bool fnGetRevocationProof(string revocationRequestId, out sbyte[] revocationProof)
	{
		revocationProof = null;
		return SetError(LS_NO_SERVER_RUNNING, NoService);
	}

	public static void fnReleaseLicense(string featureName, string version)
	{
	}

	public static void fnCleanup()
	{
		_applicationName = null;
	}

	public static void SetUseLicenseVerificationTool(bool useVerificationTool)
	{
	}

	public static bool fnSetTracingLevel(int tracingLevel)
	{
		return true;
	}

	public static bool fnClearTracingLogs()
	{
		return true;
	}

	/// <summary>The code and message of the last refusal or failure.</summary>
	public static long fnGetLastError(out string message)
	{
		message = _lastErrorMessage;
		return _lastErrorCode;
	}

	private static bool IsInitialized()
	{
		return _applicationName != null || SetError(LS_NO_SERVER_RUNNING, "Licensing is not initialized.");
	}

	private static bool SetError(long code, string message)
	{
		_lastErrorCode = code;
		_lastErrorMessage = message;
		return false;
	}

	#endregion

	#region Message-only window

	public static NativeMessageOnlyWindow* CreateNativeMessageOnlyWindow()
	{
		var window = (NativeMessageOnlyWindow*)Marshal.AllocHGlobal(sizeof(NativeMessageOnlyWindow));
		*window = new NativeMessageOnlyWindow();
		return window;
	}

	/// <summary>The stand-in makes no window: the loop ends at once and the handle stays zero.</summary>
	public static void StartNativeMessageLoop(NativeMessageOnlyWindow* window)
	{
	}

	public static void StopNativeMessageLoop(NativeMessageOnlyWindow* window)
	{
	}

	public static void DestroyNativeMessageOnlyWindow(NativeMessageOnlyWindow* window)
	{
		if (window != null)
			window->hWnd = 0;
	}

	public static void delete(void* pointer, int size)
	{
		Marshal.FreeHGlobal((IntPtr)pointer);
	}

	#endregion
}
