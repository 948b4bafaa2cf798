namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// The fluids a line is sized for. The values are the flow type option ids stored in
    /// the line properties.
    /// </summary>
    public enum FlowType {
        Oil = 0,
        Liquid = 1,
        WaterInjection = 2,
        GasInjection = 3,
        Methanol = 4,
        Gas = 5,
        TwoPhase = 6,
        GasLift = 7,
        NGL = 8,
        LPG = 9,
        Gasoline = 10,
        Water = 11,
        OilAndGas = 12,
        OilAndWater = 13,
        Other = 14,
        Condensate = 15,
        LNG = 16,

        NaturalGasLiquids = NGL,
        /// <summary>
        /// The one flow type every onshore product export line is sized under.
        /// </summary>
        OilWatergasOther = Other,

        // Flow types of other program versions with no option here.
        LiquidGas = 17,
        CondensateInjection = 18,
        MultiproductMulti = 19,
        MultiproductTriple = 20,
        MultiproductDual = 21,
        MultiphaseGasCondensate_Export = 22
    }
}
