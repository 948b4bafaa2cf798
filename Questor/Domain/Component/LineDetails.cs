namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// One group of lines of a single diameter: the diameter in inches and how many lines there are.
    /// </summary>
    internal class LineDetails
    {
        internal LineDetails(double lineDiameter_in, int numberOfLines)
        {
            LineDiameterIn = lineDiameter_in;
            NumberOfLines = numberOfLines;
        }

        internal double LineDiameterIn { get; }

        internal int NumberOfLines { get; }
    }
}
