/*
 * Forwards every member unchanged to the LicenseClient given at construction and keeps no state of
 * its own, so its results, exceptions and events are exactly the wrapped client's.
 */
using System;

namespace LicenseClient
{
    /// <summary>
    /// The licence client as the activation screens use it: its connection, the computer code for
    /// a lock selector, and the installed licences.
    /// </summary>
    public class LicenseClientFacade
    {
        private readonly LicenseClient _licenseClient;

        /// <summary>
        /// Nothing checks for null; a null client fails only when a member is first used.
        /// </summary>
        public LicenseClientFacade(LicenseClient licenseClient)
        {
            _licenseClient = licenseClient;
        }

        /// <summary>
        /// The accessors attach handlers straight to the wrapped client, so the sender a handler
        /// receives is whatever that client passes.
        /// </summary>
        public event EventHandler ConnectionStatusChanged
        {
            add { _licenseClient.ConnectionStatusChanged += value; }
            remove { _licenseClient.ConnectionStatusChanged -= value; }
        }

        public bool IsConnected
        {
            get { return _licenseClient.IsConnected; }
        }

        public bool IsStandalone
        {
            get { return _licenseClient.IsStandalone; }
        }

        public ComputerCode GetComputerCode(uint lockSelector)
        {
            return _licenseClient.GetComputerCode(lockSelector);
        }

        public void InstallLicense(string licenseKey)
        {
            _licenseClient.InstallLicense(licenseKey);
        }

        public string GetProductNameFromFeatureName(string featureName)
        {
            return _licenseClient.GetProductNameFromFeatureName(featureName);
        }

        /// <summary>
        /// The proof is returned as the client's signed bytes, the form that
        /// EmsAdapter.UploadRevocationProof takes as IEnumerable&lt;sbyte&gt;.
        /// </summary>
        public sbyte[] GetRevocationProof(string revocationRequestId)
        {
            return _licenseClient.GetRevocationProof(revocationRequestId);
        }

        public bool DoNonCommuterStandAloneLicenseDatesMatch(string featureName, DateTime startDate, DateTime endDate)
        {
            return _licenseClient.DoNonCommuterStandAloneLicenseDatesMatch(featureName, startDate, endDate);
        }
    };
}
