namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// One way of working out a gas Z-factor from its molecular weight, temperature (deg C) and
    /// pressure (bara).
    /// </summary>
    public interface IGasCompressibilityCalc
    {
        double Calculate(double molWeight, double temperatureDegreesC, double pressureBara);
    }
}
