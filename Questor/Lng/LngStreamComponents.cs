namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// One value per component of an LNG stream (molar flows, percentages, recovery factors...).
    /// A value type: a copy can be scaled without touching the stream it came from.
    /// </summary>
    public struct LngStreamComponents
    {
        public double C1;
        public double C2;
        public double C3;
        public double C4;
        public double C5;
        public double N2;
    }
}
