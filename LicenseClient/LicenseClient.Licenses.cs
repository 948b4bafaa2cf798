using System;
using System.Runtime.InteropServices;

namespace LicenseClient
{
    public partial class LicenseClient
    {
        #region Methods

        public virtual void InitializeLicensingByApplication(string applicationName,
                [MarshalAs(UnmanagedType.U1)] bool connectToService)
        {
            ThrowIfError(Module1.fnInitializeLicensingByApplication(applicationName, connectToService));

            // Only a client that reached the service counts as connected and listens for the
            // heartbeat.
            if (connectToService)
            {
                InitializeLicensingByApplicationCommon();
            }
        }

        /// <summary>
        /// Quantum licences are locked with the new lock selector.
        /// </summary>
        public virtual ComputerCode GetComputerCode(LicenseProducts product)
        {
            return GetComputerCode(NewLockSelector);
        }

        public virtual ComputerCode GetComputerCode(uint lockSelector)
        {
            ComputerCode computerCode;
            if (!_computerCodeCache.TryGetValue((int)lockSelector, out computerCode))
            {
                string rawCode;
                ThrowIfError(Module1.fnGetComputerCode(lockSelector, out rawCode));
                computerCode = new ComputerCode(rawCode);
                _computerCodeCache[(int)lockSelector] = computerCode;
            }

            return computerCode;
        }

        public virtual void InstallLicense(string licenseKey)
        {
            ThrowIfError(Module1.fnAddLicense(licenseKey));
            this.raise_LicenseCountChanged(this, new EventArgs());
        }

        /// <summary>
        /// The product an installed licence's feature belongs to; throws when no licence of the
        /// feature is known.
        /// </summary>
        public virtual string GetProductNameFromFeatureName(string featureName)
        {
            string productName;
            ThrowIfError(Module1.fnGetProductNameFromFeatureName(featureName, out productName));
            return productName;
        }

        /// <summary>
        /// True when a standalone licence of the feature, not one borrowed from a server, is
        /// installed with these start and end dates.
        /// </summary>
        public virtual bool DoNonCommuterStandAloneLicenseDatesMatch(string featureName, DateTime startDate, DateTime endDate)
        {
            DateTime installedStart, installedEnd;
            return Module1.fnGetStandaloneLicenseDates(featureName, out installedStart, out installedEnd)
                && installedStart.Date == startDate.Date && installedEnd.Date == endDate.Date;
        }

        public virtual bool RequestLicense(string featureName, string version)
        {
            if (!Module1.fnRequestLicense(featureName, version))
            {
                return false;
            }

            this.raise_LicenseCountChanged(this, new EventArgs());
            return true;
        }

        public virtual void ReleaseLicense(string featureName, string version)
        {
            Module1.fnReleaseLicense(featureName, version);
            this.raise_LicenseCountChanged(this, new EventArgs());
        }

        /// <summary>
        /// The proof, from the licence service, that the licences of a revocation request are
        /// removed; throws when it is refused.
        /// </summary>
        public virtual sbyte[] GetRevocationProof(string revocationRequestId)
        {
            sbyte[] revocationProof;
            ThrowIfError(Module1.fnGetRevocationProof(revocationRequestId, out revocationProof));
            return revocationProof;
        }

        #endregion Methods

        #region Properties

        public virtual string ApplicationContactServer
        {
            get
            {
                string contactServer;
                ThrowIfError(Module1.fnGetApplicationContactServer(out contactServer));
                return contactServer;
            }

            set
            {
                ThrowIfError(Module1.fnSetApplicationContactServer(value));
            }
        }

        #endregion Properties

        #region Helpers

        /// <summary>
        /// Turns the library's last error into an exception.
        /// </summary>
        private static void ThrowIfError()
        {
            string message;
            long errorCode = Module1.fnGetLastError(out message);
            throw new LicenseClientException(message, errorCode);
        }

        #endregion Helpers
    };
}
