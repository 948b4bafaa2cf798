using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// The precision a QValue control displays a real value to. It is a QPrecision, so it can be
    /// handed to the QValue and Maths rounding methods directly; the designer sets it through the
    /// (type, digits) constructor.
    /// </summary>
    public class Precision : QPrecision
    {
        /// <summary>
        /// No precision: values are shown unrounded.
        /// </summary>
        public Precision()
        {
        }

        /// <summary>
        /// A precision of the given type and number of digits.
        /// </summary>
        public Precision(QPrecisionType type, int digits)
            : base(type, digits)
        {
        }
    }
}
