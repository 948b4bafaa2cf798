using System;

namespace OnlineActivation.Model.Activate
{
    /// <summary>
    /// An activation of one entitlement line item failed; the line item travels with the error so
    /// the screen can name it.
    /// </summary>
    public class ActivationException : Exception
    {
        public ActivationException(string message)
            : base(message)
        {
        }

        public ActivationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public EntitlementLineItem FailedLineItem { get; set; }
    }
}
