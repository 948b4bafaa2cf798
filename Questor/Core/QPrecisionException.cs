using System;

namespace RalnoTo.Questor.Core
{
    //! <summary>
    //! Exception thrown for errors inside the QPrecision class
    //! </summary>
    public class QPrecisionException : System.ApplicationException
    {
        //! <summary>
        //! Constructor taking an exception message string.
        //! </summary>
        internal QPrecisionException(string sMessage)
            : base(sMessage)
        {
        }
    }
}
