namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Defines the method Recalculate which recalculates the calling value based on the value
    /// given. Going beyond simple read only value these values can be calculated when other values
    /// are changed. When placing a recalculable value into a value list the recalculable will be
    /// called thus enabling possible recalulations. Another way would be to simply call
    /// Recalculate directly.
    /// </summary>
    public interface IRecalculable
    {
        /// <summary>
        /// Recalculation returns a list of values instead of changing a single value.
        /// </summary>
        QValueList Recalculate(QValue ValueToRecalculate);
    }
}
