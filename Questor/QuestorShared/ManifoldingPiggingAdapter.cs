using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
   /// <summary>
   /// Lets the pigging calculation read its inputs from a Manifolding instance.
   /// </summary>
   internal class ManifoldingPiggingAdapter : IPiggingAdapter
    {
        private Manifolding _manifolding;

        internal ManifoldingPiggingAdapter(Manifolding manifolding)
        {
            _manifolding = manifolding;
        }

        private ManifoldingPiggingAdapter()
        { }

        bool IPiggingAdapter.IsPiggingAvailable { get { return true; } }

        bool IPiggingAdapter.IsPiggingSelected { get { return _manifolding.IsRemotePiggingSelected; } }

        string IPiggingAdapter.PiggingSelectedDisplayName { get { return "Subsea pig launchers and receivers selected"; } }

        string IPiggingAdapter.PiggingWeightDisplayName { get { return "Subsea pig launchers and receivers weight"; } }

        string IPiggingAdapter.EquipmentListDescription { get { return "Subsea pig launchers and receivers"; } }

        string IPiggingAdapter.EquipmentListRemarks { get { return "Twin system, including launcher and receiver"; } }

        bool IPiggingAdapter.IsFlowOil { get { return _manifolding.OilCase; } }

        bool IPiggingAdapter.HasReceiver { get { return true; } }

        /// <summary>
        /// Uses the production manifold design pressure when there is production, and a fixed
        /// default otherwise.
        /// </summary>
        double IPiggingAdapter.DesignPressureBarg
        {
            get
            {
                double designPressureBarg;
                if (_manifolding.HasProduction)
                {
                    designPressureBarg = _manifolding.ProductionManifoldDesignPressure_barg;
                }
                else
                {
                    designPressureBarg = 172.368932;
                }
                return designPressureBarg;
            }
        }

        /// <summary>
        /// Falls back to a single 10 in line when no pigged riser diameters are given, so the list
        /// returned always has at least one entry.
        /// </summary>
        System.Collections.Generic.IEnumerable<double> IPiggingAdapter.LineDiametersInch
        {
            get
            {
                var diameters = _manifolding.SubseaProductionPiggedRisersUniqueDiametersInch;
                if (System.Linq.Enumerable.Any(diameters))
                {
                    return diameters;
                }
                return new[] { 10.0 }; 
            }
        }
    }



    /// <summary>
    /// Fixed inputs for standalone manifolding. Every value is a constant, so the default case can
    /// be estimated with no other component present.
    /// </summary>
    internal class DefaultManifoldingAdapter : SubComponentDataAdapter, IManifoldingAdapter
    {
        #region Input Data
        /// <summary>
        /// a defauled valued of true -- sufficient for standalone component of manifolding
        /// </summary>
        public bool OilCase { get { return true; } }

        /// <summary>
        /// a defauled valued of true -- sufficient for standalone component of manifolding
        /// </summary>
        public bool Offshore { get { return true; } }

        /// <summary>
        /// a defauled valued of false -- sufficient for standalone component of manifolding
        /// </summary>
        public bool AcidGas { get { return false; } }

        

        /// <summary>
        /// an interface parameter that is used in manifolding - not really applicable to standalone manifolding
        /// hence a default value is returned.
        /// </summary>
        public int MaxSlotsPerWellBayCount { get { return 32; } }

        /// <summary>
        /// an interface parameter that is used in manifolding - not really applicable to standalone manifolding
        /// hence a default value is returned.
        /// </summary>
        public string PlatformCountDisplayName { get { return "Platform well count"; } }

        /// <summary>
        /// a default of 11 is good as a starting point
        /// </summary>
        public int ProductionPlatformWellCount { get { return 11; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int ProductionRemoteWellCount { get { return 0; } }
        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int ProductionRemoteRiserCount { get { return 0; } }

        /// <summary>
        /// a default of 25.4 is good as a starting point
        /// </summary>
        public double ProductionOilFlow_mbpd { get { return 25.4; } } //mbpd

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public double ProductionGasFlow_mmscfd { get { return 0; } }

        /// <summary>
        /// a default of 2.54 is good as a starting point
        /// </summary>
        public double ProductionWaterFlow_mbpd { get { return 2.54; } }

        /// <summary>
        /// a default of 100 is good as a starting point
        /// </summary>
        public double ProductionOpPressure_bara { get { return 100; } }

        /// <summary>
        /// a default of 159.1 is good as a starting point
        /// </summary>
        public double DesignWellheadPressure_bara { get { return 159.1; } }

        /// <summary>
        /// an interface parameter that is used in manifolding - not really applicable to standalone manifolding
        /// hence a default value is returned.
        /// </summary>
        public int TestPlatformWellCount { get { return 0; } }

        /// <summary>
        /// a default of 5 is good as a starting point
        /// </summary>
        public int WaterInjPlatformWellCount { get { return 5; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int WaterInjRemoteWellCount { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int WaterInjRemoteRiserCount { get { return 0; } }

        /// <summary>
        /// a default of 20 is good as a starting point
        /// </summary>
        public double WaterInjFlow_mbpd { get { return 20; } }

        /// <summary>
        /// a default of 125 is good as a starting point
        /// </summary>
        public double WaterInjOpPressure_bara { get { return 125; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int GasInjPlatformWellCount { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int GasInjRemoteWellCount { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int GasInjRemoteRiserCount { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public double GasInjFlow_mmscfd { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public double GasInjOpPressure_bara { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int GasLiftPlatformWellCount { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int GasLiftRemoteWellCount { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public int GasLiftRemoteRiserCount { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public double GasLiftFlow_mmscfd { get { return 0; } }

        /// <summary>
        /// a default of 0 is good as a starting point
        /// </summary>
        public double GasLiftOpPressure_bara { get { return 0.0; } }

        /// <summary>
        /// a default value of true is returned because there must alwayse a kill line on the platform
        /// </summary>
        public bool WellKillRequired { get { return true; } }

        /// <summary>
        /// a default value of 102 bara is used
        /// </summary>
        public double WellKillOpPressure_bara { get { return 102; } }
        
        /// <summary>
        /// a detaul values of true is used 
        /// </summary>
        public bool ControlPackageRequired { get { return true; } }
        
        /// <summary>
        /// a default value of true is used to satisfy the manifolding interface
        /// </summary>
        public bool HydraulicPowerRequired { get { return true; } }

        /// <summary>
        /// a default value of 1.0909 is used as a starting point for the gross liquids flow factor
        /// </summary>
        public double GrossLiquidsFlowFactor { get { return 1.0909; } }

        /// <summary>
        /// a default value of 0.86 is used as a starting point for oil density
        /// </summary>
        public double OilDensity_sg { get { return 0.86; } }

        /// <summary>
        /// a default value of 18.6 is used as a starting point for GasMW
        /// </summary>
        public double GasMW { get { return 18.6; } }

        #endregion Input Data

        #region Queries

        /// <summary>
        /// Gives an empty list, so there are no remote production or test design pressures.
        /// </summary>
        public IEnumerable<double> RemoteProdTestDesignPressuresBarg { get { return new List<double>(); } }

        /// <summary>
        /// Pigging is never selected in the default case.
        /// </summary>
        public bool IsRemotePiggingSelected { get { return false; } }

        /// <summary>
        /// Gives one 10 in diameter, the same value ManifoldingPiggingAdapter falls back to.
        /// </summary>
        public IEnumerable<double> SubseaProductionPiggedRisersUniqueDiametersInch { get { return new[] { 10.0 }; } }

        #endregion
    }
}
