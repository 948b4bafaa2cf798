namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Values of the onshore LNG liquefaction Situation qualifier; the default (0) is no barrier,
    /// which makes the component an ordinary LngLiqOnshore.
    /// </summary>
    public enum LngLiquefactionOnshore_BarrierAtMainTank
    {
        NoBarrierAtMainTank = 0,
        BarrierAtMainTank = 1
    }
}
