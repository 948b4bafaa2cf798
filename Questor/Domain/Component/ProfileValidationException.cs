using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Thrown when the profile's values fail the checks run after a recalculation; the message tells the user why.
    /// </summary>
    public class ProfileValidationException : ApplicationException
    {
        public ProfileValidationException(string message) : base(message)
        {
        }
    }
}
