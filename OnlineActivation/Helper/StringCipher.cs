/*
 * Protects strings with Windows DPAPI for the current user and carries the result as Base64 text.
 * A pass phrase, when given, is UTF-8 encoded as additional entropy, so Decrypt must receive the
 * same pass phrase that Encrypt received. Null and empty pass phrases both mean no entropy.
 */
using System.Security.Cryptography;
using System.Text;
using System;

namespace OnlineActivation.Helper
{
    public static class StringCipher
    {
        public static string Encrypt(string plainText, string passPhrase)
        {
            if (plainText == null)
            {
                throw new ArgumentNullException(nameof(plainText));
            }

            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            var additionalEntropy = EntropyBytes(passPhrase);
            // Only the same Windows user can unprotect the result.
            byte[] cipherTextBytes = ProtectedData.Protect(plainTextBytes, additionalEntropy, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(cipherTextBytes);
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            if (cipherText == null)
            {
                throw new ArgumentNullException(nameof(cipherText));
            }

            // Input that is not valid Base64 throws FormatException before any decryption is
            // attempted.
            var cipherTextBytes = Convert.FromBase64String(cipherText);
            var additionalEntropy = EntropyBytes(passPhrase);
            byte[] plainTextBytes = ProtectedData.Unprotect(cipherTextBytes, additionalEntropy, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(plainTextBytes);
        }

        private static byte[] EntropyBytes(String passPhrase) => string.IsNullOrEmpty(passPhrase) ? null : Encoding.UTF8.GetBytes(passPhrase);
    }
}
