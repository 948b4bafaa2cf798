/*
 * Sizes a non-regenerable mercury adsorption unit for a gas stream and reports it as an
 * equipment-list entry. Inputs come from an adapter and are parsed into the shared property set
 * _qPropTE; derived values such as train count and capacity per train are then read back from that
 * set. The adsorbent and vessel sub-devices get adapters over this object and pull mercury levels,
 * per-train flow and stream conditions on demand, so their results follow the latest parsed
 * properties. Calculate fills all seven properties, and Recalculate refreshes one input together
 * with its dependents.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Component class for upstream gas processing mercury remover.
    /// </summary>
    public class MercuryRemover : QFieldDevSubComponent,
        IQTechnicalEngine,
        IRecalculable,
        EquipmentList.IEquipmentSubSystem
    {
        #region Private static classes

        /// <summary>
        /// Gives the maximum gas flow one train can take, interpolated on inlet pressure from
        /// paired points: 30 MMscfd at 0 bara, 300 at 35 bara and 400 at 80 bara.
        /// </summary>
        private static class FlowratePerTrain
        {
            public static double GetMaximum_MMscfd(double pressure_bara)
            {
                return Interpolation.OneDimensional(pressure_bara, _pressure_bara, _gasFlowrate_MMscfd);
            }

            private static readonly double[] _pressure_bara = { 0d, 35d, 80d };
            private static readonly double[] _gasFlowrate_MMscfd = { 30d, 300d, 400d };
        }

        #endregion Private static classes       

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MercuryRemover"/> class.
        /// </summary>
        /// <param name="name">The name of the <see cref="MercuryRemover"/> object.</param>
        /// <param name="adapter">Adapter object used to supply and update data to the component.</param>
        public MercuryRemover(string name, IMercuryRemoverAdapter adapter)
            : base(name, adapter)
        {
            // Adapter is set before the sub-devices are built; both sub-device adapters wrap this
            // instance and read its live properties later, not copies of them.
            Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            Adsorbent = new MercuryRemoverAdsorbent(new MercuryRemoverAdsorbentAdapter(this));
            Vessel = new MercuryRemoverVessel(new MercuryRemoverVesselAdapter(this));
        }

        #endregion Constructors

        #region Public static classes

        /// <summary>
        /// Each constant is both the key into _qPropTE and the name that Recalculate switches on,
        /// and its attribute declares the value type and unit category.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition("InletHg", "Inlet mercury", QValueType.Real, QUnitCategoryID.MercuryConcentrationGas)]
            public const string InletHg = "InletHg";

            [QValueDefinition("Spec", "Mercury spec", QValueType.Real, QUnitCategoryID.MercuryConcentrationGas)]
            public const string Spec = "Spec";

            [QValueDefinition("NumberOfTrains", "Number of trains", QValueType.Integer)]
            public const string NumberOfTrains = "NumberOfTrains";

            [QValueDefinition("DesignCapacityPerTrain", "Design cap/train", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string DesignCapacityPerTrain = "DesignCapacityPerTrain";

            [QValueDefinition("InletFlow", "Inlet flow", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string InletFlow = "InletFlow";

            [QValueDefinition("ProcessDescription", "Process", QValueType.Text, default(QUnitCategoryID))]
            public const string ProcessDescription = "ProcessDescription";

            [QValueDefinition("TrainsxDuty", "Trains x duty", QValueType.Text, default(QUnitCategoryID))]
            public const string TrainsxDuty = "TrainsxDuty";
        }

        #endregion Public static classes
      
        #region Publc properties

        public IMercuryRemoverAdapter Adapter { get; }

        /// <summary>
        /// Stream which is output from the unit.
        /// </summary>
        public QStream OutputStream
        {
            get
            {
                // Models a fixed 1.5 bar drop across the unit, floored at the pressure returned
                // for one atmosphere: 50 bara in flashes at 48.5 bara, while 2 bara in would give
                // 0.5 and is raised to that floor.
                var pressureMinus_bar = Adapter.InputStream.Pressure - 1.5;
                var pressureToUse_bara = System.Math.Max(Pressure.AtmospheresToBara.Calculate(1), pressureMinus_bar);
                return Adapter.InputStream.Flash(pressureToUse_bara);
            }
        }

        /// <summary>
        /// Adsorbent sub-device. This is used to calculate the weight of the adsorbent and its volume.
        /// </summary>
        public MercuryRemoverAdsorbent Adsorbent { get; }

        /// <summary>
        /// The Mercury remover vessel sub-device. This is used to the weight of the vessel and its footprint.
        /// </summary>
        public MercuryRemoverVessel Vessel { get; }

        /// <summary>
        /// Calculated inlet mercury in μg/nm3.
        /// </summary>
        public double InletHg_ug_nm3 => _qPropTE[PropertyName.InletHg].ToDouble(QUnitID.Mercury_concentration_in_gas_microgram_per_normal_cubic_metre);

        /// <summary>
        /// Specified mercury in μg/nm3.
        /// </summary>
        public double Spec_ug_nm3 => _qPropTE[PropertyName.Spec].ToDouble(QUnitID.Mercury_concentration_in_gas_microgram_per_normal_cubic_metre);

        /// <summary>
        /// Number of absorption trains.
        /// </summary>
        public int NumberOfTrains => _qPropTE[PropertyName.NumberOfTrains].ToInt();

        /// <summary>
        /// Design capacity per train in percentage.
        /// </summary>
        public double DesignCapacityPerTrain_pct => _qPropTE[PropertyName.DesignCapacityPerTrain].ToDouble(QUnitID.Dimensionless_Dimensionless);

        /// <summary>
        /// Lifecycle duration of the adsorbent in years.
        /// </summary>
        public int LifeCycle_yr => Adapter.LifeCycle_yr;

        /// <summary>
        /// The test is strictly greater, so an inlet equal to the spec counts as no removal, which
        /// gives one train and 0% design capacity.
        /// </summary>
        private bool IsMercuryRemovalRequired => InletHg_ug_nm3 > Spec_ug_nm3;

        /// <summary>
        /// The stored capacity is a plain percentage (100 / trains), divided by 100 here; with one
        /// train at 100 this gives the full inlet flow.
        /// </summary>
        private double FlowPerTrain_MMscfd => Adapter.InputStream.GasEquivalentFlowMMScfperDay * (DesignCapacityPerTrain_pct / 100);

        private double FlowPerTrain_sm3_day => CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardVolume, QUnitID.Gas_standard_volume_Millions_standard_cubic_feet, QUnitID.Gas_standard_volume_Standard_cubic_metres, FlowPerTrain_MMscfd) * 1000000;

        /// <summary>
        /// Rescales standard (15 °C) volume to normal (0 °C) volume by the absolute-temperature
        /// ratio 273.15/288.15 ≈ 0.948, so 1,000,000 sm3/day becomes about 947,944 nm3/day; both
        /// sub-device adapters read this value.
        /// </summary>
        public double FlowPerTrain_nm3_day => FlowPerTrain_sm3_day * 273.15 / 288.15;
        
        /// <summary>
        /// Total weight mercury remover in tonnes.
        /// </summary>
        public double Weight_te => NumberOfTrains * (Adsorbent.AdsorbentRequiredOverLifeCycle_te + Vessel.Weight_te);

        /// <summary>
        /// Total footprint of the mercury remover absorbers in square metres.
        /// </summary>
        public double FootprintArea_m2 => NumberOfTrains * Vessel.FootprintArea_m2;

        #endregion Properties

        #region Calculation method

        /// <summary>
        /// Parses the adapter's inlet mercury, then reruns the train-count and capacity chain
        /// because the removal decision depends on it; the returned list holds every value changed.
        /// </summary>
        private QValueList CalculateInletHg()
        {
            var inletHg = _qPropTE[PropertyName.InletHg];
            inletHg.Parse(Adapter.InletHg_ug_nm3, QUnitID.Mercury_concentration_in_gas_microgram_per_normal_cubic_metre);
            var output = new QValueList(inletHg);
            output.Append(CalculateNumberOfTrains());
            return output;
        }

        /// <summary>
        /// Runs the same chain as for inlet mercury, since the spec is the other side of the
        /// removal comparison.
        /// </summary>
        private QValueList CalculateSpec()
        {
            var specHg = _qPropTE[PropertyName.Spec];
            specHg.Parse(Adapter.Spec_ug_nm3, QUnitID.Mercury_concentration_in_gas_microgram_per_normal_cubic_metre);
            var output = new QValueList(specHg);
            output.Append(CalculateNumberOfTrains());
            return output;
        }

        /// <summary>
        /// When removal is required, the inlet flow divided by the pressure-based per-train maximum
        /// goes to Maths.RoundUp; for example, 500 MMscfd at 35 bara gives 500/300 ≈ 1.67. Without
        /// removal, a single train is recorded.
        /// </summary>
        private QValueList CalculateNumberOfTrains()
        {
            var qv = _qPropTE[PropertyName.NumberOfTrains];

            int noOfTrains;
            if (IsMercuryRemovalRequired)
            {
                var pressure_bara = Adapter.InputStream.Pressure;
                var inletFlow_MMscfd = Adapter.InputStream.GasEquivalentFlowMMScfperDay;
                var maxFlow_MMscfd = FlowratePerTrain.GetMaximum_MMscfd(pressure_bara);

                // A non-positive maximum cannot serve as a divisor, so one train is used instead.
                noOfTrains = (maxFlow_MMscfd > 0) ? Maths.RoundUp(inletFlow_MMscfd / maxFlow_MMscfd) : 1;
            }
            else
            {
                noOfTrains = 1;
            }

            qv.Parse(noOfTrains);

            var output = new QValueList(qv);
            // The count is parsed first because the capacity step reads NumberOfTrains back from
            // the property.
            output.Append(CalculateDesignCapacityPerTrain());
            return output;
        }

        /// <summary>
        /// Splits 100% evenly over the trains, so 2 trains give 50; no removal or zero trains give
        /// 0, which makes the per-train flow read by the sub-devices zero.
        /// </summary>
        private QValueList CalculateDesignCapacityPerTrain()
        {
            var qv = _qPropTE[PropertyName.DesignCapacityPerTrain];

            int noOfTrains = NumberOfTrains;

            double designCapacity;
            if (IsMercuryRemovalRequired && noOfTrains > 0)
                designCapacity = 100.0 / noOfTrains;
            else
                designCapacity = 0;

            qv.Parse(designCapacity, QUnitID.Dimensionless_Dimensionless);
            return new QValueList(qv);
        }

        private QValueList CalculateProcessDescription()
        {
            var processDescription = _qPropTE[PropertyName.ProcessDescription];
            processDescription.Parse("Non-regenerable mercury adsorption column");
            return new QValueList(processDescription);
        }

        /// <summary>
        /// Stores the adapter stream's flow in MMscfd; GetEquipment reuses this property as the
        /// item's capacity.
        /// </summary>
        private QValueList CalculateInletFlow()
        {
            var inletFlow = _qPropTE[PropertyName.InletFlow];
            inletFlow.Parse(Adapter.InputStream.GasEquivalentFlowMMScfperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            return new QValueList(inletFlow);
        }

        /// <summary>
        /// Builds text such as "2 x 50%" from the stored properties; with 3 trains, the 33.33…
        /// percentage is cut to three significant figures.
        /// </summary>
        private QValueList CalculateTrainsxDuty()
        {
            var trainsxDuty = _qPropTE[PropertyName.TrainsxDuty];
            trainsxDuty.Parse($"{NumberOfTrains} x {Maths.RoundSigFig(DesignCapacityPerTrain_pct, 3)}%");
            return new QValueList(trainsxDuty);
        }

        #endregion Calculation method

        #region QProps and IQTechinical members

        /// <summary>
        /// Exposes the shared property set, so replacing it through the setter changes what every
        /// calculation and both sub-device adapters read.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }

            set { _qPropTE = value; }
        }

        /// <summary>
        /// Order matters here. CalculateInletHg runs its chain before the spec is refreshed, so
        /// CalculateSpec reruns the chain with both values current. TrainsxDuty runs last to format
        /// the final count and capacity. The returned lists are discarded.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            CalculateProcessDescription();
            CalculateInletFlow();
            CalculateInletHg();
            CalculateSpec();
            CalculateTrainsxDuty();
        }

        /// <summary>
        /// Only the four inputs that drive sizing are handled; process description, inlet flow,
        /// trains-by-duty or any other name throws.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.InletHg: return CalculateInletHg();
                case PropertyName.Spec: return CalculateSpec();
                case PropertyName.NumberOfTrains: return CalculateNumberOfTrains();
                case PropertyName.DesignCapacityPerTrain: return CalculateDesignCapacityPerTrain();
            }

            throw new ArgumentOutOfRangeException(nameof(ValueToRecalculate), ValueToRecalculate.Name, "Invalid mercury property for recalculation.");
        }

        /// <summary>
        /// Describes all trains as one row: the item count is trains × vessels per train (2 × 3
        /// gives 6), the dimensions are per vessel, and the dry weight is the total for all trains
        /// with adsorbent included. Capacity and remarks read stored properties, so Calculate must
        /// have run first.
        /// </summary>
        public EquipmentList.EquipmentSubSystem GetEquipment()
        {
            var equipmentSubSystem = new EquipmentList.EquipmentSubSystem("Mercury removal");

            var equipmentItem = equipmentSubSystem.CreateEquipmentItem();

            equipmentItem.AddData(EquipmentList.EquipmentListColumn.Description, "Mercury removal");
            equipmentItem.AddData(EquipmentList.EquipmentListColumn.ItemCount, NumberOfTrains * Vessel.VesselsPerTrain);
            equipmentItem.AddData(EquipmentList.EquipmentListColumn.CapacityPerItem_pct, DesignCapacityPerTrain_pct);

            equipmentItem.AddCapacityData(_qPropTE[PropertyName.InletFlow]);

            equipmentItem.AddData(EquipmentList.EquipmentListColumn.PressureOperating, QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, Adapter.InputStream.Pressure);
            equipmentItem.AddData(EquipmentList.EquipmentListColumn.PressureDesign, QUnitCategoryID.DesignPressure, QUnitID.Design_pressure_Bar_gauge, Vessel.DesignPressure_barg);
            equipmentItem.AddData(EquipmentList.EquipmentListColumn.TemperatureOperating, QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, Adapter.InputStream.Temperature);

            equipmentItem.AddData(EquipmentList.EquipmentListColumn.Width, QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, Vessel.Diameter_m);
            equipmentItem.AddData(EquipmentList.EquipmentListColumn.Height, QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, Vessel.Height_m);
            equipmentItem.AddData(EquipmentList.EquipmentListColumn.DryWeight, QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, Weight_te);

            equipmentItem.AddData(EquipmentList.EquipmentListColumn.Remarks, _qPropTE[PropertyName.ProcessDescription]);

            return equipmentSubSystem;
        }

        #endregion QProps and IQTechinical members
    }
}
