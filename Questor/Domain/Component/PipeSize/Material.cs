namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// The line pipe materials. The values are the material option ids stored in the
    /// pipeline and flowline properties (see PipelineMaterialExtensions.EnumOption).
    /// </summary>
    public enum Material {
        CarbonSteelX60 = 0,
        Duplex = 1,
        CRA = 2,
        Flexible = 3,
        Clad316Stainless = 4,
        Grp = 5,
        Clad825Alloy = 6,
        CarbonSteelX65 = 7,
        CarbonSteelX70 = 8,
        CarbonSteelX80 = 9,
        CarbonSteelX52 = 10,
        HDPE = 11,

        GRP = Grp,

        // Materials that only the riser, installation, insulation and decommissioning rates of other
        // program versions name. No line of this program is given them (PipelineMaterialList), so
        // they stand only as case labels; they take free numbers after HDPE.
        Steel = 12,
        Aluminium = 13,
        Titanium = 14,
        TitaniumLined = 15,
        ThermoplasticLined = 16,
        GRE_Lined_Steel = 17,
        CompositePipe = 18,
        ReducedYield = 20,
        X42 = 21,
        X90 = 22,
        X65ExtraThick = 23,
        LowAlloyFerriticSteel = 24,
        BuildUp = 25,
        SS13Cr = 26,
        SS22Cr25CrCladOverlaid = 27,
        SuperDuplex = 28,
        CarbonSteelAPI5L = 29,
        FBESteelAPI5L = 30,
        PolypropyleneSteelAPI5L = 31,
        PolyurethaneSteelAPI5L = 32,
        CarbonSteelAPI5LCS = 33,
        FBESteelAPI5LCS = 34,
        CarbonSteelAPI5LX = 35,
        CompositeHDPE = 36,
        CompositeHDPEXLPE = 37,
        CompositeGRE = 38,
        c_20C = 39,
        API5LC = 40,
        // Subsea manifold and item piping materials of another program version (cost factors only).
        ThermoplasticReinforced = 41,
        CoatedSteel = 42,
        CladCarbonSteel = 43,
        CladCre = 44,
        // Gas export line material of another program version.
        CuNi90_10ClosedEuroNorm = 45,

        // Other names of the materials above.
        Fiberglass = Grp,
        AluminiumBs8494And8493 = Aluminium,
        CarbonSteelAPI5LX60 = CarbonSteelX60,
        SS25Cr = SuperDuplex,
        API5LX = CarbonSteelAPI5LX,
        CarbonSteel = CarbonSteelX60,
        Cre = CRA,
        Gre = Grp
    }
}
