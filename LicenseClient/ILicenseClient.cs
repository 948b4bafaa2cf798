using System;

namespace LicenseClient
{
    /// <summary>
    /// The client of the native licence library: its connection, configuration, computer codes and
    /// licences.
    /// </summary>
    public interface ILicenseClient : IDisposable
    {
        event EventHandler ConnectionStatusChanged;

        event EventHandler LicenseCountChanged;

        event EventHandler LicensingHeartbeatLost;

        bool IsConnected { get; }

        bool IsStandalone { get; }

        /// <summary>
        /// The licence server named in the configuration file for the application; setting it
        /// writes the file.
        /// </summary>
        string ApplicationContactServer { get; set; }

        /// <summary>
        /// Sets licensing up for an application; with <paramref name="connectToService"/> it also
        /// connects to the licence service and throws when that fails.
        /// </summary>
        void InitializeLicensingByApplication(string applicationName, bool connectToService);

        bool VerifyConnectionToService();

        ComputerCode GetComputerCode(LicenseProducts product);

        /// <summary>
        /// Asks the licence service for one licence of a feature; false when it is refused.
        /// </summary>
        bool RequestLicense(string featureName, string version);

        void ReleaseLicense(string featureName, string version);

        void Disconnect();
    }
}
