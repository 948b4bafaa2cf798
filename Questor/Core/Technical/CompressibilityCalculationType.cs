namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// The Z-factor method asked of GasHCCompressibility. Questor uses the reduced-conditions
    /// table; every other method is worked out by Inpro.
    /// </summary>
    public enum CompressibilityCalculationType
    {
        Questor,
        Inpro,
        Default,
        AGA,
        AGA8,
        AGAICorrelation,
        Brill_Beggs,
        CZRK,
        Density,
        FORCEDGAS,
        HH,
        KayAverage,
        MakogonMethod,
        Method448,
        MolarVolume,
        Pressure,
        RhoT,
        SRK
    }
}
