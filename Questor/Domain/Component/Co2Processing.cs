using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Calculation;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// CO2 processing on a topside: takes the CO2 rich stream from the acid gas unit and
    /// compresses it to the pressure its product spec needs (vapour, dense or supercritical).
    /// Its inputs come from the owner through an <see cref="ICo2ProcessingAdapter"/>.
    /// </summary>
    public class Co2Processing : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Constructors

        public Co2Processing(string name, ICo2ProcessingAdapter adapter) : base(name, adapter)
        {
            Adapter = adapter;

            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitTechnicalCalculations(() => { return Adapter; });
        }

        #endregion

        #region Public Properties

        public ICo2ProcessingAdapter Adapter { get; }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// True while there is CO2 to process, i.e. the inlet stream has a flow and holds CO2.
        /// </summary>
        public bool IsProcessingOccurring
        {
            get { return _qPropTE[PropertyName.Co2MassFlow].ToDouble(QUnitID.Mass_flow_Tonnes_per_day) > 0; }
        }

        /// <summary>
        /// The compression power; zero when there is no processing.
        /// </summary>
        public double PowerRequirement_MW
        {
            get { return IsProcessingOccurring ? _qPropTE[PropertyName.PowerRequirement].ToDouble(QUnitID.Mechanical_power_Megawatts) : 0; }
        }

        #endregion

        #region Technical Calculations

        /// <summary>Does the technical calculations in the correct order.</summary>
        public QValueList CalculateTechnical()
        {
            return TechnicalCalculationManager.Calculate();
        }

        /// <summary>The owner's spec, unless the user has locked a spec of his own.</summary>
        [QValueCalculation(PropertyName.ProductSpec)]
        private void CalculateProductSpec(IQValueCalculationArgs<ICo2ProcessingAdapter> args)
        {
            if (!args.Result.IsLocked)
            {
                args.Result.Parse((int)args.Adapter.ProductSpec);
            }
        }

        [QValueCalculation(PropertyName.Co2MassFlow)]
        private void CalculateCo2MassFlow(IQValueCalculationArgs<ICo2ProcessingAdapter> args)
        {
            double co2Kmol_s = MolarFlow_kmol_s(args.Adapter.MainInputGasFlowMMscfPerDay) * args.Adapter.MainInputCo2Percentage / 100.0;
            args.Result.Parse(Math.Max(0, co2Kmol_s) * _cCO2_MOLECULAR_WEIGHT * 86400.0 / 1000.0, QUnitID.Mass_flow_Tonnes_per_day);
        }

        /// <summary>
        /// Ideal gas compression of the whole inlet stream from its pressure to the product spec's
        /// pressure, in equal-ratio stages (at most <see cref="_cMAX_STAGE_RATIO"/> each) with
        /// cooling back to the inlet temperature between stages.
        /// </summary>
        [QValueCalculation(PropertyName.PowerRequirement, PropertyName.ProductSpec)]
        private void CalculatePowerRequirement(IQValueCalculationArgs<ICo2ProcessingAdapter> args)
        {
            double suctionBara = args.Adapter.MainInputPressureBara;
            double dischargeBara = DischargePressure_bara((Co2ProcessingProductSpec)args.LocalInputs[PropertyName.ProductSpec].ToInt());
            double power_kW = 0;
            if (suctionBara > 0 && dischargeBara > suctionBara)
            {
                double totalRatio = dischargeBara / suctionBara;
                int stages = (int)Math.Ceiling(Math.Log(totalRatio) / Math.Log(_cMAX_STAGE_RATIO));
                double stageRatio = Math.Pow(totalRatio, 1.0 / stages);
                double exponent = (_cHEAT_CAPACITY_RATIO - 1) / _cHEAT_CAPACITY_RATIO;
                double suctionK = args.Adapter.MainInputTemperatureDegC + 273.15;
                // kJ per kmol for one stage
                double stageWork = _cGAS_CONSTANT * suctionK / exponent * (Math.Pow(stageRatio, exponent) - 1);
                power_kW = Math.Max(0, MolarFlow_kmol_s(args.Adapter.MainInputGasFlowMMscfPerDay)) * stages * stageWork / _cISENTROPIC_EFFICIENCY;
            }
            args.Result.Parse(power_kW / 1000.0, QUnitID.Mechanical_power_Megawatts);
        }

        #endregion

        #region Private Methods

        private static double MolarFlow_kmol_s(double flowMMscfPerDay)
        {
            return flowMMscfPerDay * _cKMOL_PER_MMSCF / 86400.0;
        }

        private static double DischargePressure_bara(Co2ProcessingProductSpec productSpec)
        {
            switch (productSpec)
            {
                case Co2ProcessingProductSpec.Vapor: return 35.0;
                case Co2ProcessingProductSpec.Supercritical: return 110.0;
                default: return 150.0;
            }
        }

        private const double _cKMOL_PER_MMSCF = 1195.3;         // 1e6 scf at 60 degF, 14.696 psia
        private const double _cCO2_MOLECULAR_WEIGHT = 44.01;
        private const double _cGAS_CONSTANT = 8.314;            // kJ/(kmol K)
        private const double _cHEAT_CAPACITY_RATIO = 1.29;      // CO2
        private const double _cISENTROPIC_EFFICIENCY = 0.75;
        private const double _cMAX_STAGE_RATIO = 3.5;

        #endregion

        #region Interface implementations

        QProperties IQTechnicalEngine.Properties { get { return _qPropTE; } set { _qPropTE = value; } }

        void IQTechnicalEngine.Calculate()
        {
            CalculateTechnical();
        }

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }

        #endregion

        #region Inner classes

        public static class PropertyName
        {
            [QValueDefinition(ProductSpec, "Product specification", typeof(Co2ProcessingProductSpec))]
            public const string ProductSpec = "ProductSpec";
            [QValueDefinition(Co2MassFlow, "CO2 mass flow", QValueType.Real, QUnitCategoryID.MassFlow)]
            public const string Co2MassFlow = "Co2MassFlow";
            [QValueDefinition(PowerRequirement, "Power requirement", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string PowerRequirement = "PowerRequirement";
        }

        #endregion
    }
}
