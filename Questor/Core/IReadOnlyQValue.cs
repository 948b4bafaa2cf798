using System;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Defines the basic set of methods to extract values from a read only Qvalue.
    /// 
    /// Since the value is read only no conversions are required. See also INotifyQPropertyChanged and
    /// INotifyQPropertyChanging. A comparison will show that IReadOnlyQValue is a subset of INotifyQPropertyChanged. 
    /// </summary>
    public interface IReadOnlyQValue
    {
        /// <summary>
        /// The target unit is given per call. ToInt and ToBoolean take no unit, so they are read as
        /// unitless.
        /// </summary>
        double ToDouble(QUnitID qunidDst);
        double ToDoubleWithinLimits(QUnitID unit);
        int ToInt();
        int ToIntWithinLimits();
        bool ToBoolean();
        Array ToArray(QUnitID unitID);
        /// <summary>
        /// Check this before extracting a value.
        /// </summary>
        bool IsNull { get; }
    }
}
