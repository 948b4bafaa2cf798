/*
 * Lay vessel choices with values stepped by 100 from None = 0. Each choice is labelled through
 * EnumOptionTextAttribute with a LayVesselDisplayName constant, and the last member is shown as
 * Global high-spec.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Offshore
{
    public enum LinePipeLayVessel
    {
        [EnumOptionTextAttribute(LayVesselDisplayName.NONE)]
        None = 0,
        [EnumOptionTextAttribute(LayVesselDisplayName.REELLAY)]
        ReelShipSteel = 100,
        [EnumOptionTextAttribute(LayVesselDisplayName.SLAY)]
        SLay = 200,
        [EnumOptionTextAttribute(LayVesselDisplayName.SLAYDP)]
        SLayDP = 300,
        [EnumOptionTextAttribute(LayVesselDisplayName.JLAY)]
        JLay = 400,
        [EnumOptionTextAttribute(LayVesselDisplayName.GLOBALHIGHSPEC)]
        Solitaire = 500
    }
}
