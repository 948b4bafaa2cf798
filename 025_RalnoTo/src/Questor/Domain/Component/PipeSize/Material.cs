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

        GRP = Grp
    }
}
