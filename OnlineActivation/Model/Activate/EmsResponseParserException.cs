using System;

namespace OnlineActivation.Model.Activate
{
    /// <summary>
    /// A reply of the entitlement server does not hold what an activation needs.
    /// </summary>
    public class EmsResponseParserException : Exception
    {
        public EmsResponseParserException(string message)
            : base(message)
        {
        }
    }
}
