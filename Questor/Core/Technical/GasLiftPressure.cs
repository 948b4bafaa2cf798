/*
 * The gas lift pressure is GasInjectionPressure's default result minus the perforation loss. Every
 * argument is passed through to that calculation unchanged.
 */
namespace RalnoTo.Questor.Core.Technical
{
    public static class GasLiftPressure
    {
        public static double DefaultPressureBara(bool oilCase, double reservoirPressureBara, double reservoirDepthm, double GasMW, double TubingLossBara, double PerforationLossBara)
        {
            return GasInjectionPressure.DefaultPressureBara(oilCase, reservoirPressureBara, reservoirDepthm, GasMW, TubingLossBara, PerforationLossBara) - PerforationLossBara;
        }
    }
}
