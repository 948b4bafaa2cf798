using System;
using System.Linq;

namespace LicenseClient
{
    public partial class PrivateVendorInfoParser
    {
        private const string VersionField = "VERSION";

        /// <summary>
        /// The private vendor information is a list of NAME=value fields separated by semicolons;
        /// the version is the value of the VERSION field, in any letter case.
        /// </summary>
        public virtual string GetVersion(string privateVendorInfo)
        {
            string version = privateVendorInfo.Split(';')
                .Select(field => field.Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2 && pair[0].Trim().Equals(VersionField, StringComparison.OrdinalIgnoreCase))
                .Select(pair => pair[1].Trim())
                .FirstOrDefault();
            if (string.IsNullOrEmpty(version))
            {
                throw new FormatException("The private vendor information holds no version: " + privateVendorInfo);
            }

            return version;
        }
    };
}
