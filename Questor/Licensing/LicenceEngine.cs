using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LicenseClient;
using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Licensing
{
	/// <summary>
	/// The program's one licence engine: it asks the licence service, through the licence client,
	/// for the licences of the program and its components, and keeps those it was granted until
	/// it is stopped or the licence heartbeat is lost. Nothing is granted without the service.
	/// </summary>
	public class LicenceEngine
	{
		#region Fields

		/// <summary>The application whose licences are asked for.</summary>
		private const string ApplicationName = "QUESTOR";

		private static readonly object _lock = new object();
		private static LicenceEngine _engine;

		private readonly ILicenseClient _licenseClient;
		private readonly List<LicenceType> _licencesHeld = new List<LicenceType>();
		private Control _ui;

		#endregion

		#region Events

		/// <summary>A request with progress shown has started.</summary>
		public event EventHandler<QLicenceEventArgs> LicenceRequestStart;

		/// <summary>The licence service is being asked for the licence.</summary>
		public event EventHandler<QLicenceEventArgs> LicenceRequestInProgress;

		/// <summary>A request with progress shown has ended, granted or not.</summary>
		public event EventHandler<QLicenceEventArgs> LicenceRequestEnd;

		#endregion

		#region Construction

		private LicenceEngine(ILicenseClient licenseClient)
		{
			_licenseClient = licenseClient;
			// A lost heartbeat means the service no longer knows of this client's licences.
			_licenseClient.LicensingHeartbeatLost += (sender, e) => { lock (_licencesHeld) _licencesHeld.Clear(); };
		}

		/// <summary>
		/// The engine, started on first use.
		/// </summary>
		public static LicenceEngine Engine
		{
			get
			{
				lock (_lock)
				{
					if (_engine == null)
						_engine = new LicenceEngine(LicenseClientFactory.CreateClient());
					return _engine;
				}
			}
		}

		/// <summary>
		/// Gives back every licence held and disconnects; the next use starts a new engine.
		/// </summary>
		public static void StopEngine()
		{
			LicenceEngine engine;
			lock (_lock)
			{
				engine = _engine;
				_engine = null;
			}

			if (engine != null)
				engine.Stop();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Lets the engine report to the given window: its request events are raised on that
		/// window's thread.
		/// </summary>
		public void SetUIEnabled(Control ui)
		{
			_ui = ui;
		}

		/// <summary>
		/// Asks for one licence; true when it is held. With <paramref name="showProgress"/> the
		/// request raises its start, progress and end events.
		/// </summary>
		public bool RequestLicence(LicenceType licenceType, bool showProgress)
		{
			if (showProgress)
				Raise(LicenceRequestStart, licenceType);
			try
			{
				if (LicenceAlreadyHeld(licenceType))
					return true;

				if (showProgress)
					Raise(LicenceRequestInProgress, licenceType);

				if (!Connect() || !_licenseClient.RequestLicense(FeatureName(licenceType), FeatureVersion))
					return false;

				lock (_licencesHeld)
					_licencesHeld.Add(licenceType);
				return true;
			}
			finally
			{
				if (showProgress)
					Raise(LicenceRequestEnd, licenceType);
			}
		}

		/// <summary>
		/// Asks for every licence of the list in turn; true only when all are held. The first
		/// refusal ends the request.
		/// </summary>
		public bool RequestLicences(LicenceTypeList licenceTypes, bool showProgress)
		{
			return licenceTypes.All(licenceType => RequestLicence(licenceType, showProgress));
		}

		/// <summary>
		/// True when the licence is held or the licence service grants it now.
		/// </summary>
		public bool LicenceAvailable(LicenceType licenceType)
		{
			return RequestLicence(licenceType, false);
		}

		public bool LicenceAlreadyHeld(LicenceType licenceType)
		{
			lock (_licencesHeld)
				return _licencesHeld.Contains(licenceType);
		}

		/// <summary>
		/// Borrows a licence from the network licence service, so that it is held on this computer;
		/// false when the service is a standalone one, which lends nothing, or refuses it.
		/// </summary>
		public bool BorrowLicence(LicenceType licenceType)
		{
			if (!Connect() || _licenseClient.IsStandalone
				|| !_licenseClient.RequestLicense(FeatureName(licenceType), FeatureVersion))
				return false;

			lock (_licencesHeld)
			{
				if (!_licencesHeld.Contains(licenceType))
					_licencesHeld.Add(licenceType);
			}
			return true;
		}

		/// <summary>
		/// How long a held licence lasts, as shown to the user; null when it is not held. The licence
		/// client tells no end date: a standalone licence lasts as installed, one from the network
		/// service until it is given back.
		/// </summary>
		public string GetExpiryInfo(LicenceType licenceType)
		{
			if (!LicenceAlreadyHeld(licenceType))
				return null;

			return _licenseClient.IsStandalone
				? "As installed on this computer"
				: "Until given back to the licence service";
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Connects the licence client to the service when it is not connected; a refusal leaves
		/// it unconnected.
		/// </summary>
		private bool Connect()
		{
			if (!_licenseClient.IsConnected)
			{
				try
				{
					_licenseClient.InitializeLicensingByApplication(ApplicationName, true);
				}
				catch (LicenseClientException)
				{
				}
			}

			return _licenseClient.IsConnected;
		}

		private void Stop()
		{
			lock (_licencesHeld)
			{
				if (_licenseClient.IsConnected)
				{
					foreach (LicenceType licenceType in _licencesHeld)
						_licenseClient.ReleaseLicense(FeatureName(licenceType), FeatureVersion);
				}
				_licencesHeld.Clear();
			}
			_licenseClient.Dispose();
		}

		/// <summary>
		/// The licence service's feature of a licence: the first name the licence type declares,
		/// in capitals, so that aliases ask for the same feature.
		/// </summary>
		internal static string FeatureName(LicenceType licenceType)
		{
			return typeof(LicenceType).GetFields(BindingFlags.Public | BindingFlags.Static)
				.First(field => (LicenceType)field.GetValue(null) == licenceType)
				.Name.ToUpperInvariant();
		}

		/// <summary>
		/// The version the licences are asked for: the program's major and minor version.
		/// </summary>
		internal static string FeatureVersion
		{
			get
			{
				Version version = typeof(LicenceEngine).Assembly.GetName().Version;
				return version.Major + "." + version.Minor;
			}
		}

		private void Raise(EventHandler<QLicenceEventArgs> handler, LicenceType licenceType)
		{
			if (handler == null)
				return;

			var args = new QLicenceEventArgs(licenceType);
			if (_ui != null && _ui.InvokeRequired)
				_ui.Invoke(handler, this, args);
			else
				handler(this, args);
		}

		#endregion
	}
}
