namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The products an onshore facility stores and exports.
    /// </summary>
    public enum ProductType
    {
        Oil,
        NGL,
        LPG,
        Gasoline,
        OilAndWater,
        Water
    }
}
