namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Day rates (per day) of the vessels that install a bridge link: tugs, the barge and the
    /// installation vessel, taken from the topsides it joins.
    /// </summary>
    public class InstallationUnitRates
    {
        public double Tugs { get; set; }
        public double Barge { get; set; }
        public double Install { get; set; }
    }
}
