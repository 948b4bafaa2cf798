using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Thrown when a production profile cannot be recalculated from its values; the message tells the user why.
    /// </summary>
    public class ProfileRecalculationException : ApplicationException
    {
        public ProfileRecalculationException(string message) : base(message)
        {
        }
    }
}
