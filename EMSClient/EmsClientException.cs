using System;

namespace EMSClient
{
    /// <summary>
    /// A failure of the EMS web service or of the way to it: transport, HTTP status or an EMS
    /// error reply.
    /// </summary>
    public class EmsClientException : Exception
    {
        public EmsClientException(string message)
            : base(message)
        {
        }

        public EmsClientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
