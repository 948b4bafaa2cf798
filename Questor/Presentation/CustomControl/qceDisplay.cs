using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Holds the root cost value shown on the cost sheet.
    /// </summary>
    internal class qceDisplay
    {
        /// <summary>
        /// Gets the root cost value.
        /// </summary>
        public QCostValue RootCostValue { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="qceDisplay"/> class.
        /// </summary>
        /// <param name="rootCostValue">The root cost value.</param>
        public qceDisplay(QCostValue rootCostValue)
        {
            // Keeps the given reference as is, so changes made through it show on this display.
            RootCostValue = rootCostValue;
        }
    }
}
