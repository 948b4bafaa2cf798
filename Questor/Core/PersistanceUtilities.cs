using System;
using System.Globalization;

namespace RalnoTo.Questor.Core
{
    //! <summary>
    //! Class implementing methods which can be used when constructing a collection
    //! </summary>
    public static class PersistanceUtilities
    {
        //! <summary>
        //! Convert a double value to a string using standard formatting
        //! </summary>
        public static string DoubleToString(double Value)
        {
            // "R" round-trip format with the invariant culture, so saved doubles parse back to the
            // same value whatever the user's locale.
            return Value.ToString("R", _InvariantCulture);
        }

        //! <summary>
        //! Convert a bool value to a string using standard formatting
        //! </summary>
        public static string BoolToString(bool Value)
        {
            // Invariant culture gives "True" or "False" on every machine.
            return Value.ToString(_InvariantCulture);
        }

        //! <summary>
        //! Convert a Int value to a string using standard formatting
        //! </summary>
        public static string IntToString(int Value)
        {
            // Invariant culture keeps saved integers free of locale formatting.
            return Value.ToString(_InvariantCulture);
        }

        //! <summary>
        //! Data member storing the invariant info
        //! </summary>
        private static readonly CultureInfo _InvariantCulture = CultureInfo.InvariantCulture;
    }
}
