using System.Net;
using System.Security;

namespace OnlineActivation.Extension
{
    public static class Extensions
    {
        /// <summary>
        /// Converts a SecureString to Unsecure string using NetworkCredential
        /// </summary>
        /// <param name="secureStr">secure string </param>
        /// <returns>unsecured string</returns>
        public static string ToPlainString(this SecureString secureStr)
        {
            // The password is copied into a managed string that stays in memory until collected
            // and cannot be cleared.
            return new NetworkCredential(string.Empty, secureStr).Password;
        }

        /// <summary>
        /// Converts unsecure string to secure string using NetworkCredential
        /// </summary>
        /// <param name="plainStr">unsecure string</param>
        /// <returns>secure string</returns>
        public static SecureString ToSecureString(this string plainStr)
        {
            // A null input yields an empty SecureString rather than throwing.
            return new NetworkCredential("", plainStr).SecurePassword;
        }
    }
}
