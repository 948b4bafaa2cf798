using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The manifold's view for its multiphase pump: the pump takes the production arriving on the
    /// manifold's inbound links and delivers it into the outbound production flowline; the subsea
    /// values come from the manifold's own adapter.
    /// </summary>
    internal class SubseaManifoldMultiphasePumpAdapter : ISubseaMultiphasePumpAdapter
    {
        private readonly SubseaManifold _manifold;

        internal SubseaManifoldMultiphasePumpAdapter(SubseaManifold manifold)
        {
            _manifold = manifold;
        }

        private IEnumerable<SubseaLink> InboundLinks => _manifold.InboundLinks.OfType<SubseaLink>();

        private IEnumerable<SubseaFlowline> InboundProductionFlowlines =>
            InboundLinks.Select(l => l.GetFlowlineFromFluidType(FlowlineFluidType.Production)).Where(f => f != null && f.NumberOfFlowlines > 0);

        public double OilFlowrate_Mbbld => InboundLinks.Sum(l => l.GetTotalHCLiquidFlowMbblPerDay(FlowlineFluidType.Production));

        public double WaterFlowrate_Mbbld => InboundLinks.Sum(l => l.GetTotalWaterFlowMbblPerDay(FlowlineFluidType.Production));

        public double GasFlowrate_MMscfd => InboundLinks.Sum(l => l.GetTotalGasFlowMMScfPerDay(FlowlineFluidType.Production));

        /// <summary>
        /// The pump delivers the inlet pressure of the outbound production flowline; 0 when there
        /// is none.
        /// </summary>
        public double DischargePressure_bara =>
            _manifold.OutboundLinks.OfType<SubseaLink>()
                     .Select(l => l.GetFlowlineFromFluidType(FlowlineFluidType.Production))
                     .Where(f => f != null && f.NumberOfFlowlines > 0)
                     .Select(f => f.InletPressure_bara).DefaultIfEmpty(0.0).Max();

        /// <summary>
        /// The streams mix at the manifold: the lowest arriving temperature is taken.
        /// </summary>
        public double SuctionTemperature_degC => InboundProductionFlowlines.Select(f => f.InletTemperature_degC).DefaultIfEmpty(0.0).Min();

        public double OilDensity_API => _manifold.Adapter.OilDensity_API;

        public double GasMolecularWeight => _manifold.Adapter.GasMolecularWeight;

        public double Co2Content_pct => _manifold.Adapter.Co2Content_pct;

        public double H2sContent_pct => _manifold.Adapter.H2sContent_pct;

        public double GetPumpEfficiency(double gvf_pct)
        {
            return _manifold.TechnicalDatabase.GetItemFromTable(DataItem.SubseaMultiphasePumpEfficiencyTable, gvf_pct, TabSSMPPEfficiency.MppGvf, TabSSMPPEfficiency.MppEfficiency);
        }

        public double MaxPumpPower_MW => _manifold.TechnicalDatabase.GetItem(DataItem.SubseaMultiphasePumpMaximumPowerPerPump, QUnitID.Mechanical_power_Megawatts);

        public SoilCondition SoilCondition => _manifold.Adapter.SoilCondition;

        public double WaterDepth_m => _manifold.Adapter.WaterDepthM;

        public double UmbilicalDistanceToTieBack_km => _manifold.Adapter.GetUmbilicalDistanceToTieBack_km(_manifold);

        public bool IsTrawlerProtectionRequired => _manifold.Adapter.IsTrawlerProtectionRequired;

        public bool DiverlessSystems => _manifold.Adapter.DiverlessInstallation;
    }
}
