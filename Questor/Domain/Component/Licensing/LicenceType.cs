namespace RalnoTo.Questor.Domain.Component.Licensing
{
    /// <summary>
    /// The licences (products and options) the program and its components may need. Several
    /// names of one licence are kept as aliases of one value.
    /// </summary>
    public enum LicenceType
    {
        None = 0,
        Questor,
        Offshore,
        Onshore,
        LngRegas,
        LngLiq,
        Subsea,
        Advanced,
        eCapsDesign,
        DaySatellite,
        OffshoreSimple,
        OnshoreSimple,
        OffshoreOption,
        OnshoreOption,
        LngOnshoreRegasOption,
        LngOnshoreLiquefactionOption,
        DatabaseEditorOffshore,
        DatabaseEditorOnshore,
        DatabaseEditorRegasOnshore,

        QuestorOnshoreLicence = Onshore,
        LngRegasOnshore = LngRegas,
        OnshoreRegasification = LngRegas,
        LNGRegasification = LngRegas,
        LngLiquefaction = LngLiq,
        LngLiquefactionOnshore = LngLiq,
        OnshoreLiquefaction = LngLiq
    }
}
