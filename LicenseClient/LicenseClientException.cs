using System;

namespace LicenseClient
{
    /// <summary>
    /// An error of the licence library, with its error code.
    /// </summary>
    public class LicenseClientException : Exception
    {
        public LicenseClientException(string message, long errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public long ErrorCode { get; }
    };
}
