using System;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Used to determine the text displayed in a built-in unit set, but otherwise
    /// has no practical use.
    /// </summary>
    /// <remarks>
    /// This class was created because of the need to display the name of a built-in unit
    /// set that is distinct from the source filename (i.e., Imperial instead of Imperial.qud.xml).</remarks>
    public class BuiltInUnitSetInfo
    {
        #region Construction

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="UnitSet"><see cref="BuiltInUnitSet"/> objection for this instance to represent.</param>
        public BuiltInUnitSetInfo(BuiltInUnitSet UnitSet)
        {
            // The value is not validated here, so an undefined enum value only fails later, in
            // Text.
            _UnitSet = UnitSet;
        }

        #endregion


        #region Overloads

        /// <summary>
        /// Gets the appropriate string based on the built-in unit set that is referenced.
        /// </summary>
        /// <returns>Text description for the built-in unit set referenced.</returns>
        public override string ToString()
        {
            return (BuiltInUnitSetInfo.Text(_UnitSet));
        }

        #endregion


        #region Public static methods

        /// <summary>
        /// Gets the appropriate string based on the given built-in unit set.
        /// </summary>
        /// <param name="UnitSet">Built-in unit set to get text for.</param>
        /// <returns>Text description for the built-in unit set referenced.</returns>
        /// <exception cref="ApplicationException">Invalid built-in unit set parameter.</exception>
        public static string Text(BuiltInUnitSet UnitSet)
        {
            // Every BuiltInUnitSet member needs a case here and in EmbeddedResourceName; otherwise
            // both throw ApplicationException.
            switch (UnitSet)
            {
                case BuiltInUnitSet.Imperial:
                    return ("Imperial");

                case BuiltInUnitSet.Oilfield:
                    return ("Oilfield");

                case BuiltInUnitSet.Metric:
                    return ("Metric");
            }

            throw (new ApplicationException("Unknown built-in unit set (" + UnitSet.ToString() + ")."));
        }

        /// <summary>
        /// Gets embedded resource name of built-in unit database for a given unit set.
        /// </summary>
        /// <param name="UnitSet">Built-in unit set identifier.</param>
        /// <returns>Filename of built-in unit set.</returns>
        /// <exception cref="ApplicationException">Invalid built-in unit set parameter.</exception>
        internal static string EmbeddedResourceName(BuiltInUnitSet UnitSet)
        {
            string sFilename;
            switch (UnitSet)
            {
                case BuiltInUnitSet.Imperial:
                    sFilename = "Imperial.qud.xml";
                    break;

                case BuiltInUnitSet.Oilfield:
                    sFilename = "Oilfield.qud.xml";
                    break;

                case BuiltInUnitSet.Metric:
                    sFilename = "Metric.qud.xml";
                    break;

                default:
                    throw (new ApplicationException("Unknown built-in unit set (" + UnitSet.ToString() + ")."));
            }

            // The manifest resource name is the namespace prefix followed by the file name, for
            // example the prefix plus Metric.qud.xml.
            return (CoreUnitDatabase._c_sPATH_EMBEDDED_DATA + sFilename);
        }

        #endregion


        #region Public properties

        /// <summary>
        /// Gets the <see cref="BuiltInUnitSet"/> referenced by this instance.
        /// </summary>
        public BuiltInUnitSet UnitSet
        {
            get
            {
                return (_UnitSet);
            }
        }

        #endregion


        #region Private fields

        BuiltInUnitSet _UnitSet;

        #endregion
    }
}
