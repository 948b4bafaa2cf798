/*
 * Supplies a fixed set of flowline inputs for use when no project-specific data is given. The
 * length of 20 km and the inlet and outlet elevations of 100 m are built once in the constructor
 * as unit-bearing values in a private property collection, and their getters read them back by
 * name. Every other input is a constant returned directly. Nothing changes after construction, so
 * an instance reports the same values on every read.
 */
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    #region Default Flowline Adapter Class

    public class DefaultWellpadFlowlineAdapter : IWellpadFlowlineAdapter, ICompAdapter
    {
        /// <summary>
        /// Holds the three unit-tagged defaults, keyed by the WellpadFlowline property names; each
        /// getter reads back with the same key the constructor used, so a key created here must
        /// match the one read.
        /// </summary>
        private QProperties _Defaults;

        public DefaultWellpadFlowlineAdapter()
            : base()
        {
            _Defaults = new QProperties();

            // Each property is created under a unit category and then parsed in a given unit:
            // length in kilometres under the long-length category, and both elevations in metres
            // under the medium one.
            _Defaults.CreateProperty(WellpadFlowline.PropertyName.Length, QValueType.Real, QUnitCategoryID.LengthLong)
                .Parse(20d, QUnitID.Length_Kilometres);

            _Defaults.CreateProperty(WellpadFlowline.PropertyName.ElevationIn, QValueType.Real, QUnitCategoryID.LengthMedium)
                .Parse(100d, QUnitID.Length_Metres);

            _Defaults.CreateProperty(WellpadFlowline.PropertyName.ElevationOut, QValueType.Real, QUnitCategoryID.LengthMedium)
                .Parse(100d, QUnitID.Length_Metres);
        }

        public QValue Length
        {
            get { return _Defaults[WellpadFlowline.PropertyName.Length]; }
        }

        public QValue ElevationIn
        {
            get { return _Defaults[WellpadFlowline.PropertyName.ElevationIn]; }
        }

        public QValue ElevationOut
        {
            get { return _Defaults[WellpadFlowline.PropertyName.ElevationOut]; }
        }

        public Material FlowlineMaterial
        {
            get { return Material.CarbonSteelX60; }
        }

        public TerrainConstructionType ConstructionType
        {
            get { return TerrainConstructionType.AboveGroundCold; }
        }

        public TerrainType WellpadTerrain
        {
            get { return TerrainType.Mountainous; }
        }

        public FlowType FlowType
        {
            get { return FlowType.TwoPhase; }
        }

        public double HCLiquidFlowrate_bbld
        {
            get { return 1000.0; }
        }

        public double WaterFlowrate_bbld
        {
            get { return 1000.0; }
        }

        public double GasFlowrate_Mscfd
        {
            get { return 20.0; }
        }

        public bool UseInletPressure
        {
            get { return true; }
        }

        public double PressureIn_barg
        {
            // Inlet and outlet pressures are equal, so the defaults describe no pressure drop
            // along the line.
            get { return 130.0; }
        }

        public double PressureOut_barg
        {
            get { return 130.0; }
        }

        public InsulationSpecificType SelectedInsulationType
        {
            get { return InsulationSpecificType.RockwoolR; }
        }

        public double InsulationHeatTransferCoefficient_WPerM2K
        {
            get { return 2.0; }
        }

        public double AverageAirTemperature_degC
        {
            get { return 10.0; }
        }

        public double Temperature_degC
        {
            get { return 20.0; }
        }

        public double LiquidDensity_Api
        {
            get { return 36.4; }
        }

        public double GasMolecularWeight
        {
            get { return 20.0; }
        }
    }

    #endregion Default Flowline Adapter Class
}
