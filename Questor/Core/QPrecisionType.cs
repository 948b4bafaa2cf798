namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Defines the precision types which can be used to control the formatting precision of a Qvalue
    /// when converting it to a string or to a double. The type tells whether the precision is given
    /// as no precision, significant figures or decimal places. The types corresponds to the different
    /// ToString methods of Doubles.
    /// </summary>
    public enum QPrecisionType
    {
        /// <summary>
        /// None means the value is formatted without any precision control.
        /// </summary>
        None = 0,
        SignificantFigures = 1, // o sf = Significant Figures, a specified number of
                               // significant figures that should be present in the return string
        DecimalPlaces = 2 // f or F = Fix point, the number of decimal places
    }
}
