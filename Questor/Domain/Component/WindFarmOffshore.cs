/*
 * Models the cable, voltage, validation, metrics, decommissioning and installation-vessel pieces
 * of an offshore wind farm. ArrayCableConfiguration.Calculate builds one ArrayCable per cable run
 * for a line or grid layout. The water depth decides whether each run lies on the seabed or hangs
 * suspended and is then buried. The totals are summed from the stored list. The vessel base class
 * turns per-activity day counts into stored properties; transit, weather downtime, mobilisation
 * and the total are then derived from those stored values rather than recomputed. The adapter,
 * validator and decommissioning classes read the owning WindFarmOffshore live on each access.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// One cable run: its full length and the part of it resting on the seabed, both in metres. The
    /// constructor is internal, so only this assembly builds runs.
    /// </summary>
    [DebuggerDisplay("Length {Length_m} m; Seabed length {LengthOnSeabed_m} m")]
    public struct ArrayCable
    {
        internal ArrayCable(double length_m, double lengthOnSeabed_m)
        {
            Length_m = length_m;
            LengthOnSeabed_m = lengthOnSeabed_m;
        }

        public double Length_m { get; }
        public double LengthOnSeabed_m { get; }
    }

    /// <summary>
    /// Conductor area options for array cables, passed as a fixed list to the ConductorArea base.
    /// The static field is set by the type initializer before any instance is built, so declaring
    /// it after the constructor is harmless.
    /// </summary>
    internal class ArrayCableConductorArea : ConductorArea
    {
        public ArrayCableConductorArea() : base(supportedAreas_mm2)
        {
        }

        private static readonly double[] supportedAreas_mm2 = new double[] { 95, 120, 150, 185, 240, 300, 400, 500, 630, 800, 1000 };
    }

    /// <summary>
    /// Holds the cable list from the last Calculate call; the totals and CableList all read that
    /// stored list.
    /// </summary>
    public class ArrayCableConfiguration
    {
        /// <summary>
        /// Depths at or below this value use the seabed layout (200 m itself counts as seabed);
        /// anything deeper uses the suspended-and-buried layout.
        /// </summary>
        public const double MaxWaterDepthForCableOnSeabed_m = 200;
        /// <summary>
        /// Stays null until Calculate assigns it, and keeps its previous value if the layout
        /// matches neither switch case.
        /// </summary>
        private IEnumerable<ArrayCable> _cableList = null;

        /// <summary>
        /// Callers never see null: before any Calculate the list is empty and both totals come out
        /// as 0.
        /// </summary>
        public IEnumerable<ArrayCable> CableList => _cableList ?? Enumerable.Empty<ArrayCable>();

        /// <summary>
        /// A single turbine or none clears the list, since there is nothing to link. Otherwise the
        /// layout picks the builder; any layout other than Line or Grid leaves the old list in
        /// place.
        /// </summary>
        public void Calculate(int turbineCount, double waterDepth_m, double interTurbineDistance_m, int maxTurbinesPerGroup,
            WindFarmLayout layout, int maxTurbinesPerRow, double interRowDistance_m)
        {
            if (turbineCount > 1)
            {
                switch (layout)
                {
                    case WindFarmLayout.Line:
                        _cableList = GetArrayCables_RadialLine(turbineCount, waterDepth_m, interTurbineDistance_m, maxTurbinesPerGroup);
                        break;
                    case WindFarmLayout.Grid:
                        _cableList = GetArrayCables_RadialGrid(turbineCount, waterDepth_m, interTurbineDistance_m, maxTurbinesPerGroup, maxTurbinesPerRow, interRowDistance_m);
                        break;
                }
            }
            else
            {
                _cableList = Enumerable.Empty<ArrayCable>();
            }
        }

        public double GetTotalCableLength_m()
        {
            return CableList.Sum(cable => cable.Length_m);
        }

        public double GetTotalCableLengthOnSeabed_m()
        {
            return CableList.Sum(cable => cable.LengthOnSeabed_m);
        }

        public static bool IsOnSeabed(double waterDepth_m)
        {
            return waterDepth_m <= MaxWaterDepthForCableOnSeabed_m;
        }

        /// <summary>
        /// Produces exactly one cable per turbine. A turbine that opens a group gets a run straight
        /// back over the distance covered by all turbines before it; every other turbine gets one
        /// inter-turbine span. maxTurbinesPerGroup is not clamped here, so it must be at least 1 or
        /// the modulo throws.
        /// </summary>
        private static IEnumerable<ArrayCable> GetArrayCables_RadialLine(int numberOfTurbines, double waterDepth_m, double interTurbineDistance_m, int maxTurbinesPerGroup)
        {
            var cables = new List<ArrayCable>();
            var cableLength_m = GetArrayCableLength_m(interTurbineDistance_m, waterDepth_m); // Turbines trend nominally SSW-NNE, so cable HorizontalDistance = TurbineDistance
            var cableLengthOnSeabed_m = GetArrayCableLengthOnSeabed_m(interTurbineDistance_m, waterDepth_m);
            for (int index = 1; index <= numberOfTurbines; index++)
            {
                double length_m, lengthOnSeabed_m;
                // Example with 5 turbines, groups of 2 and 1000 m spacing: indexes 1, 3 and 5 open
                // groups at horizontal distances of 0, 2000 and 4000 m, while indexes 2 and 4 take
                // the single-span cable.
                if (((index - 1) % maxTurbinesPerGroup) == 0) // Restart after FULL group
                {
                    // For index 1 this distance is 0, and both length helpers return 0 for a
                    // distance of 0 or less, so the first cable has zero length.
                    var horizDistance_m = ((index - 1) * interTurbineDistance_m);
                    length_m = GetArrayCableLength_m(horizDistance_m, waterDepth_m);
                    lengthOnSeabed_m = GetArrayCableLengthOnSeabed_m(horizDistance_m, waterDepth_m);
                }
                else
                {
                    length_m = cableLength_m;
                    lengthOnSeabed_m = cableLengthOnSeabed_m;
                }

                cables.Add(new ArrayCable(length_m, lengthOnSeabed_m));
            }
            return cables;
        }

        /// <summary>
        /// Produces one cable from the substation to the first row, followed by one cable per
        /// turbine, so the list holds turbines + 1 entries. Inside each row, group openers get a
        /// run measured from the row's first turbine; the others get one spacing.
        /// </summary>
        private static IEnumerable<ArrayCable> GetArrayCables_RadialGrid(int numberOfTurbines, double waterDepth_m, double interTurbineDistance_m,
            int maxTurbinesPerGroup, int maxTurbinesPerRow, double interRowDistance_m)
        {
            var cables = new List<ArrayCable>();
            var cableLength_m = GetArrayCableLength_m(interTurbineDistance_m, waterDepth_m); // Turbines trend nominally SSW-NNE, so cable HorizontalDistance = TurbineDistance
            var cableLengthOnSeabed_m = GetArrayCableLengthOnSeabed_m(interTurbineDistance_m, waterDepth_m);
            // Clamping stops a zero or negative row or group size from dividing by zero in the row
            // count and in the modulo tests below.
            maxTurbinesPerRow = Math.Max(1, maxTurbinesPerRow);
            maxTurbinesPerGroup = Math.Max(1, maxTurbinesPerGroup);

            // Line from main substation to the first (northernmost) turbine on the 1st line
            var noOfRows = Maths.RoundUp((double)numberOfTurbines / maxTurbinesPerRow);
            // Example: 6 turbines with 3 per row make 2 rows, so with 800 m between rows this run
            // spans 800 m. A single row gives 0 m and hence a zero-length first cable.
            var verticalDist_m = (noOfRows - 1) * interRowDistance_m;
            var substAtoT1_m = GetArrayCableLength_m(verticalDist_m, waterDepth_m); 
            var substAtoT1OnSeabed_m = GetArrayCableLengthOnSeabed_m(verticalDist_m, waterDepth_m);
            cables.Add(new ArrayCable(substAtoT1_m, substAtoT1OnSeabed_m));

            for (int index = 1; index <= numberOfTurbines; index++)
            {
                // 1-based position within the current row, for example 1, 2, 3, 1, 2, 3 for six
                // turbines with three per row.
                var turbinesInRow = (index - 1) % maxTurbinesPerRow + 1;
                double length_m, lengthOnSeabed_m;
                // With groups of 2 in rows of 3, positions 1 and 3 open groups at horizontal
                // distances of 0 and 2000 m (at 1000 m spacing), and position 2 takes one spacing.
                // Row distance is not added here; only the first cable above covers it.
                if (((turbinesInRow - 1) % maxTurbinesPerGroup == 0) || ((index - 1) % maxTurbinesPerRow == 0))
                {
                    var horizDistance_m = ((turbinesInRow - 1) * interTurbineDistance_m);
                    length_m = GetArrayCableLength_m(horizDistance_m, waterDepth_m);
                    lengthOnSeabed_m = GetArrayCableLengthOnSeabed_m(horizDistance_m, waterDepth_m);
                }
                else
                {
                    length_m = cableLength_m;
                    lengthOnSeabed_m = cableLengthOnSeabed_m;
                }
                cables.Add(new ArrayCable(length_m, lengthOnSeabed_m));
            }

            return cables;
        }

        // Shallow water cable config: Running along the bottom of sea
        // Deep water cable config: Suspended between catenaries then buried below seabed
        private static double GetArrayCableLength_m(double horizontalDistance_m, double waterDepth_m)
        {
            // The seabed layout needs the water depth for its vertical drops. The suspended layout
            // uses fixed geometry and ignores depth.
            if (IsOnSeabed(waterDepth_m))
            {
                return GetArrayCableLengthSeabedConfiguration_m(horizontalDistance_m, waterDepth_m);
            }
            else
            {
                return GetArrayCableLengthSuspendedConfiguration_m(horizontalDistance_m);
            }
        }

        /// <summary>
        /// A distance of 0 or less yields no cable at all, not even the vertical drops.
        /// </summary>
        private static double GetArrayCableLengthSeabedConfiguration_m(double horizontalDistance_m, double waterDepth_m)
        {
            if (horizontalDistance_m <= 0)
            {
                return 0;
            }
            else
            {
                // Example: 1000 m spacing in 30 m water gives 30 × 1.4 × 2 = 84 m of drop plus 940
                // m on the seabed, 1024 m in total.
                var totalDepth_m = waterDepth_m * 1.4 * 2; // Factor accounts for Array cable "freespan" profile
                var onSeabedDistance_m = GetArrayCableLengthOnSeabed_m(horizontalDistance_m, waterDepth_m);
                return totalDepth_m + onSeabedDistance_m;
            }
        }

        /// <summary>
        /// Returns 0 for a distance of 0 or less and for deep water, so suspended cables add
        /// nothing to the seabed total. Because of the 100 m floor, short spans can show more
        /// seabed length than span: 120 m in 30 m water still gives 100 m.
        /// </summary>
        private static double GetArrayCableLengthOnSeabed_m(double horizontalDistance_m, double waterDepth_m)
        {
            if (horizontalDistance_m <= 0)
            {
                return 0;
            }
            else if (IsOnSeabed(waterDepth_m))
            {
                var totalDepth_m = 2 * waterDepth_m; // Most suspension is removed with this
                // A cable touches down once on each side, with at least 50 m per side. It never
                // goes below 100 m in total. Example: 1000 m spacing in 30 m water gives max(100,
                // 1000-60) = 940 m on the seabed.
                return Math.Max(50 * 2, horizontalDistance_m - totalDepth_m); // Minimum 50m of cable length on seabed per side
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The length depends only on the horizontal distance. Two fixed 120 m risers are added to
        /// the buried stretch, which is the span minus twice the horizontal run of a right triangle
        /// with a 120 m hypotenuse and a 100 m side, about 132.7 m in total.
        /// </summary>
        private static double GetArrayCableLengthSuspendedConfiguration_m(double horizontalDistance_m)
        {
            if (horizontalDistance_m <= 0)
            {
                return 0;
            }
            else
            {
                var suspensionDist_m = Math.Sqrt(Math.Pow(120, 2) - Math.Pow(100, 2)) * 2; // Uses 120m max trench depth
                // Example: a 1000 m span gives max(50, 867.3) × 1.25 ≈ 1084.2 m buried, so the
                // full length is ≈ 1324.2 m. A 100 m span hits the 50 m floor: 62.5 + 240 = 302.5
                // m.
                var buriedDist_m = Math.Max(50, horizontalDistance_m - suspensionDist_m) * 1.25; // Minimum 50m of cable buried after suspension
                return (120 * 2) + buriedDist_m;
            }
        }
    }

    /// <summary>
    /// Only the voltages declared in Value_kV are accepted; the helpers convert QValues to
    /// kilovolts before comparing.
    /// </summary>
    public static class ArrayCableVoltage
    {
        /// <summary>
        /// IsValidOption finds these constants by reflection, so a new public static field here
        /// becomes valid at once. SelectDataColumn, SelectClosestVoltage_V and GetDisplayList still
        /// name 33 and 66 kV explicitly.
        /// </summary>
        public static class Value_kV
        {
            public const double v033 = 33;
            public const double v066 = 66;
        }

        public static bool IsValidOption(QValue voltage)
        {
            return IsValidOption(voltage.ToDouble(QUnitID.Voltage_kiloVolts));
        }

        public static bool IsValidOption(double voltage_kV)
        {
            var validOptions_kV = typeof(Value_kV).GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (var validOption_kV in validOptions_kV)
            {
                // Each field value is unboxed as double, so a field of any other type here would
                // raise InvalidCastException. The match uses Maths.Equal rather than ==.
                if (Maths.Equal(voltage_kV, (double)validOption_kV.GetValue(null)))
                {
                    return true;
                }
            }
            return false;
        }

        public static T SelectDataColumn<T>(QValue voltage, T vcol33kV, T vcol66kV)
        {
            return SelectDataColumn<T>(voltage.ToDouble(QUnitID.Voltage_kiloVolts), vcol33kV, vcol66kV);
        }

        /// <summary>
        /// Returns the argument that matches the voltage; any voltage other than 33 or 66 kV throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static T SelectDataColumn<T>(double voltage_kV, T vcol33kV, T vcol66kV)
        {
            if (Maths.Equal(voltage_kV, Value_kV.v033))
            {
                return vcol33kV;
            }
            else if (Maths.Equal(voltage_kV, Value_kV.v066))
            {
                return vcol66kV;
            }
            else
            {
                throw new ArgumentOutOfRangeException("voltage_kV", "Invalid voltage");
            }
        }

        public static double SelectClosestVoltage_V(double voltage_V)
        {
            return SelectClosestVoltage_V(voltage_V, Value_kV.v033, Value_kV.v066);
        }

        /// <summary>
        /// The lookup works in kilovolts, so the input is divided by 1000 and the chosen option is
        /// multiplied by 1000 to return volts.
        /// </summary>
        private static double SelectClosestVoltage_V(double voltage_V, params double[] voltageOptions_kV)
        {
            return Lookup.SelectClosest(voltage_V / 1000.0, voltageOptions_kV) * 1000.0;
        }

        /// <summary>
        /// Each entry uses the converted value as both key and value, in 33 kV then 66 kV order.
        /// </summary>
        public static ListDictionary GetDisplayList(QUnitID displayUnit)
        {
            var list = new ListDictionary();
            var voltageCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Voltage);
            AddToList(list, Value_kV.v033, voltageCategory, displayUnit);
            AddToList(list, Value_kV.v066, voltageCategory, displayUnit);
            return list;
        }

        private static void AddToList(ListDictionary list, double voltage_kV, QUnitCategory voltageCategory, QUnitID displayUnit)
        {
            var converted = voltageCategory.Convert(QUnitID.Voltage_kiloVolts, displayUnit, voltage_kV);
            list.Add(converted, converted);
        }

    }

    /// <summary>
    /// Checks towing against the farm's distance to the operations base. Any other transport method
    /// leaves the status untouched.
    /// </summary>
    internal class SubstructureTransportMethodValidator : IQValueValidator
    {
        public const double MaxTowDistance_km = 300;

        private WindFarmOffshore WindFarm { get; }
        /// <summary>
        /// Views the farm through IQTechnicalEngine so its Properties collection can be read by
        /// name.
        /// </summary>
        private IQTechnicalEngine WindFarmTe => WindFarm;

        public SubstructureTransportMethodValidator(WindFarmOffshore windFarm)
        {
            WindFarm = windFarm;
        }

        void IQValueValidator.Validate(QValueValidatorOptions e)
        {
            var transportMethodSelected = e.QValueToValidate.ToInt();
            if (transportMethodSelected == (int)WindFarmSubstructureMarineTransportMethod.Towing)
            {
                var distanceSubstToOps = WindFarmTe.Properties["TransportSubstructureDistance"];
                // The test is strictly greater than, so exactly 300 km passes. Longer distances
                // mark the value Critical, with the limit put into the message.
                if (distanceSubstToOps.ToDouble(QUnitID.Length_Kilometres) > MaxTowDistance_km)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = StaticRangeQValueValidator.CreateMessage("Towing not suitable for distances over #limit#.", distanceSubstToOps, QUnitID.Length_Kilometres, MaxTowDistance_km);
                }
            }
        }
    }

    /// <summary>
    /// Collects one subsection per WindFarmOffshore in args.Components under a single parent
    /// section, which stays empty if there are none.
    /// </summary>
    internal class WindFarmOffshoreMetrics : IComponentMetricsSection
    {
        #region IComponentMetricsSection Members

        public MetricsSection GetSection(ComponentMetricsSectionArgs args)
        {
            var windFarmOffshoreSection = new MetricsSection("Offshore wind farms");
            foreach (var windFarm in args.Components.OfType<WindFarmOffshore>())
            {
                var section = windFarm.GetMetrics(args);
                windFarmOffshoreSection.AddMetricsSection(section);
            }
            return windFarmOffshoreSection;
        }
        #endregion
    }

    /// <summary>
    /// Supplies quantities and unit rates for two scrap line items that replace the generic scrap
    /// item in the ScrapT cost value.
    /// </summary>
    internal class DecommissionWindFarmOffshore : Decommission
    {
        public DecommissionWindFarmOffshore(WindFarmOffshore windFarm)
            :base(windFarm.Name, true, true, false, true, true, false, true) // Removal
        {
            WindFarm = windFarm;
        }

        /// <summary>
        /// These names must match the keys added in OnPostResetQCostValues; any other name reaching
        /// GetQuantity or GetUnitRate throws.
        /// </summary>
        private static class QValueDecommValueWindFarmOffshore
        {
            public const string ScrapSteel = "ScrapSteel";
            public const string ScrapPowerCable = "ScrapPowerCable";
        }

        private WindFarmOffshore WindFarm { get; }
        /// <summary>
        /// The quantity is 0 when the adapter says material is not scrapped, which zeroes the line
        /// item even though GetUnitRate still returns a rate.
        /// </summary>
        protected override double GetQuantity(string name, QUnitID qunid)
        {
            return name switch
            {
                QValueDecommValueWindFarmOffshore.ScrapSteel => Adapter.IsMaterialScrapped ? WindFarm.GetScrapSteel_unit(qunid) : 0,
                QValueDecommValueWindFarmOffshore.ScrapPowerCable => Adapter.IsMaterialScrapped ? WindFarm.GetScrapPowerCable_unit(qunid) : 0,
                _ => throw new ArgumentOutOfRangeException("name", name, "Invalid offshore wind decommissioning line item."),
            };
        }

        protected override double GetUnitRate(string Name, QUnitID qunid)
        {
            return Name switch
            {
                QValueDecommValueWindFarmOffshore.ScrapSteel => WindFarm.GetScrapSteelUnitRate(qunid),
                QValueDecommValueWindFarmOffshore.ScrapPowerCable => WindFarm.GetScrapPowerCableUnitRate(qunid),
                _ => throw new ArgumentOutOfRangeException("Name", Name, "Invalid offshore wind decommissioning line item."),
            };
        }

        /// <summary>
        /// Runs after the cost values are reset. It removes the generic Scrap item from ScrapT and
        /// then adds the steel and power-cable items, whose keys match the switch cases below.
        /// </summary>
        protected override void OnPostResetQCostValues()
        {
            // Normal "Scrap" line item is removed
            var scrapT = DecommCosts.ReturnQCostValue("ScrapT");
            scrapT.RemoveLineItem("Scrap");

            // Different scrap line items used for component
            scrapT.AddLineItem("ScrapSteel", "Scrap steel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            scrapT.AddLineItem("ScrapPowerCable", "Scrap power cable", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
        }
    }

    /// <summary>
    /// Exposes the farm's inputs to the installation calculations. Every member reads the current
    /// farm value or property on each access; nothing is cached.
    /// </summary>
    internal class WindFarmOffshoreInstallationAdapter : IWindFarmOffshoreInstallationAdapter, ICompAdapter
    {
        private WindFarmOffshore WindFarm { get; }
        private IQTechnicalEngine WindFarmTe => WindFarm;

        public WindFarmOffshoreInstallationAdapter(WindFarmOffshore windFarm)
        {
            WindFarm = windFarm;
        }

        double IWindFarmOffshoreInstallationAdapter.DistanceToOperationsBase_km => WindFarm.Adapter.DistanceToOperationsBase_km;
        double IWindFarmOffshoreInstallationAdapter.TurbineSize_MW => WindFarm.TurbineSizeMW;
        int IWindFarmOffshoreInstallationAdapter.TurbineCount => WindFarm.NumberOfTurbines;
        WindFarmSubstructureType IWindFarmOffshoreInstallationAdapter.SubstructureType => WindFarm.SubstructureType;
        bool IWindFarmOffshoreInstallationAdapter.IsBurial => WindFarmTe.Properties["CableBurial"].ToBoolean();
        bool IWindFarmOffshoreInstallationAdapter.IsRockInstallation => WindFarmTe.Properties["CableRockInstallation"].ToBoolean();
        IEnumerable<ArrayCable> IWindFarmOffshoreInstallationAdapter.ArrayCableList => WindFarm.ArrayCableList;
        double IWindFarmOffshoreInstallationAdapter.WaterDepth_m => WindFarmTe.Properties["WaterDepth"].ToDoubleWithinLimits(QUnitID.Length_Metres);
        int IWindFarmOffshoreInstallationAdapter.MooringTotalLineCount => WindFarm.MooringTotalLineCount;
        /// <summary>
        /// Turbine count times the sum of chain, wire and rope lengths. Example: 10 turbines with
        /// 300 + 200 + 100 m gives 6000 m. It uses the TurbineCount property, not
        /// MooringTotalLineCount.
        /// </summary>
        double IWindFarmOffshoreInstallationAdapter.MooringTotalLineLength_m => WindFarmTe.Properties["TurbineCount"].ToIntWithinLimits() *
            (WindFarmTe.Properties["MooringChainLength"].ToDoubleWithinLimits(QUnitID.Length_Metres) +
             WindFarmTe.Properties["MooringWireLength"].ToDoubleWithinLimits(QUnitID.Length_Metres) +
             WindFarmTe.Properties["MooringRopeLength"].ToDoubleWithinLimits(QUnitID.Length_Metres));
        /// <summary>
        /// The anchor type is stored as text and mapped through MooringCalc.AnchorTypeID.
        /// </summary>
        MooringCalc.AnchorType IWindFarmOffshoreInstallationAdapter.MooringAnchorType => 
            MooringCalc.AnchorTypeID(WindFarmTe.Properties["MooringAnchorType"].ToString());
    }

    /// <summary>
    /// Binds the shared VesselDuration validator, loaded from the Core validator definitions at the
    /// given path.
    /// </summary>
    internal class QValueValidatorVesselDurationAttribute : QValueSharedValidatorAttribute
    {
        public QValueValidatorVesselDurationAttribute() : base("Core", @"RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml", "VesselDuration")
        {
        }
    }

    /// <summary>
    /// Subclasses override the Get*_days members for the activities a vessel performs and must
    /// supply MobDemobDuration_days. The calculations store rounded activity days in properties,
    /// and transit, weather, mobilisation and total are then computed from those stored values.
    /// </summary>
    internal abstract class WindFarmOffshoreInstallationVessel : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        protected IWindFarmOffshoreInstallationVesselAdapter Adapter;

        private protected WindFarmOffshoreInstallationVessel(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name)
        {
            Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(WindFarmOffshoreInstallationVesselPropertyName));
            // The lambda reads the Adapter field each time it runs, not once at construction.
            InitTechnicalCalculations<IWindFarmOffshoreInstallationVesselAdapter>(typeof(WindFarmOffshoreInstallationVessel), () => Adapter);
        }

        /// <summary>
        /// These read the stored, limit-checked property values, not the overridable Get*_days
        /// members, so derived results follow whatever the activity calculations last wrote.
        /// </summary>
        private double ActivityTimeSurveying_days => _qPropTE["Surveying"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double ActivityTimeAnchorInstallation_days => _qPropTE["AnchorInstallation"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double ActivityTimeHullPreparation_days => _qPropTE["HullPreparation"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double ActivityTimeTurbineMating_days => _qPropTE["TurbineMating"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double ActivityTimeTransportToSite_days => _qPropTE["TransportToSite"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double ActivityTimeMooringAttachment_days => _qPropTE["MooringAttachment"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double ActivityTimeArrayCableLaying_days => _qPropTE["ArrayCableLaying"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double ActivityTimeTrenching_days => _qPropTE["Trenching"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double ActivityTimeRockInstallation_days => _qPropTE["RockInstallation"].ToDoubleWithinLimits(QUnitID.Time_Days);
        /// <summary>
        /// Sum of the nine stored activity durations. Transit, weather and mobilisation use it to
        /// decide whether the vessel is used at all.
        /// </summary>
        protected double ActivityTime_days => 
              ActivityTimeSurveying_days
            + ActivityTimeAnchorInstallation_days
            + ActivityTimeHullPreparation_days
            + ActivityTimeTurbineMating_days
            + ActivityTimeTransportToSite_days
            + ActivityTimeMooringAttachment_days
            + ActivityTimeArrayCableLaying_days
            + ActivityTimeTrenching_days
            + ActivityTimeRockInstallation_days;
        private double TransitLoadout_days => _qPropTE["TransitLoadout"].ToDoubleWithinLimits(QUnitID.Time_Days);
        private double WeatherDowntime_days => _qPropTE["WeatherDowntime"].ToDoubleWithinLimits(QUnitID.Time_Days);
        /// <summary>
        /// Reads the "MobDemob" property.
        /// </summary>
        private double ModDemob_days => _qPropTE["MobDemob"].ToDoubleWithinLimits(QUnitID.Time_Days);
        /// <summary>
        /// Unlike the other readers, this does not apply limits.
        /// </summary>
        public double Total_days => _qPropTE["Total"].ToDouble(QUnitID.Time_Days);

        /// <summary>
        /// The default of 0 means an activity a subclass does not override is stored as 0 days.
        /// </summary>
        protected virtual double GetSurveying_days => 0;
        protected virtual double GetAnchorInstallation_days => 0;
        protected virtual double GetHullPreparation_days => 0;
        protected virtual double GetTurbineMating_days => 0;
        protected virtual double GetTransportToSite_days => 0;
        protected virtual double GetMooringAttachment_days => 0;
        protected virtual double GetArrayCableLaying_days => 0;
        protected virtual double GetTrenching_days => 0;
        protected virtual double GetRockInstallation_days => 0;
        protected abstract double MobDemobDuration_days { get; }
        protected virtual double GetTransitLoadout_days => 0;

        /// <summary>
        /// Rounds with Maths.RoundUp to one decimal place, then stores the result within the
        /// property's limits.
        /// </summary>
        private void CalculateActivity(QValue property, double duration_days)
        {
            var activity = Maths.RoundUp(duration_days, 1);
            property.ParseWithinLimits(activity, QUnitID.Time_Days);
        }

        [QValueCalculation("Surveying")]
        private void CalculateSurveying(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetSurveying_days);
        }

        [QValueCalculation("AnchorInstallation")]
        private void CalculateAnchorInstallation(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetAnchorInstallation_days);
        }

        [QValueCalculation("HullPreparation")]
        private void CalculateHullPreparation(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetHullPreparation_days);
        }

        [QValueCalculation("TurbineMating")]
        private void CalculateTurbineMating(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetTurbineMating_days);
        }

        [QValueCalculation("TransportToSite")]
        private void CalculateTransportToSite(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetTransportToSite_days);
        }

        [QValueCalculation("MooringAttachment")]
        private void CalculateMooringAttachment(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetMooringAttachment_days);
        }

        [QValueCalculation("ArrayCableLaying")]
        private void CalculatePowerCableLaying(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetArrayCableLaying_days);
        }

        [QValueCalculation("Trenching")]
        private void CalculateTrenching(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetTrenching_days);
        }

        [QValueCalculation("RockInstallation")]
        private void CalculateRockInstallation(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            CalculateActivity(args.Result, GetRockInstallation_days);
        }

        [QValueCalculation(
            "TransitLoadout", 
            "Surveying", 
            "AnchorInstallation", 
            "HullPreparation", 
            "TurbineMating", 
            "TransportToSite", 
            "MooringAttachment", 
            "ArrayCableLaying", 
            "Trenching", 
            "RockInstallation")]
        private void CalculateTransitLoadout(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            var result = args.Result;
            // A vessel with no activity time gets no transit or loadout, whatever the subclass
            // returns. The zero is stored with Parse rather than within limits.
            if (ActivityTime_days > 0)
            {
                var days = Maths.RoundUp(GetTransitLoadout_days, 1);
                result.ParseWithinLimits(days, QUnitID.Time_Days);
            }
            else
            {
                result.Parse(0, QUnitID.Time_Days);
            }
        }

        [QValueCalculation(
            "WeatherDowntime", 
            "Surveying",
            "AnchorInstallation", 
            "HullPreparation", 
            "TurbineMating",
            "TransportToSite",
            "MooringAttachment",
            "ArrayCableLaying",
            "Trenching",
            "RockInstallation",
            "TransitLoadout")]
        private void CalculateWeatherDowntime(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            // Example: 20 activity days plus 2 transit days at 15 % downtime gives 22 × 0.15 = 3.3
            // days.
            var days = Maths.Round((ActivityTime_days + TransitLoadout_days) * (Adapter.WeatherDowntime_pct / 100.0), 1);
            args.Result.ParseWithinLimits(days, QUnitID.Time_Days);
        }

        [QValueCalculation(
            "MobDemob",
            "Surveying",
            "AnchorInstallation",
            "HullPreparation",
            "TurbineMating",
            "TransportToSite",
            "MooringAttachment",
            "ArrayCableLaying",
            "Trenching",
            "RockInstallation",
            "TransitLoadout")]
        private void CalculateMobDemob(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            var result = args.Result;
            // Mobilisation is dropped only when both activity and transit are zero (by
            // Maths.Equal); weather downtime is not part of this test.
            if (Maths.Equal(ActivityTime_days + TransitLoadout_days, 0))
            {
                result.Parse(0, QUnitID.Time_Days);
            }
            else
            {
                var days = Maths.Round(MobDemobDuration_days, 1);
                result.ParseWithinLimits(days, QUnitID.Time_Days);
            }
        }

        [QValueCalculation(
            "Total", 
            "Surveying", 
            "AnchorInstallation", 
            "HullPreparation", 
            "TurbineMating", 
            "TransportToSite", 
            "MooringAttachment", 
            "ArrayCableLaying", 
            "Trenching",
            "RockInstallation",
            "TransitLoadout", 
            "WeatherDowntime", 
            "MobDemob")]
        private void CalculateTotal(IQValueCalculationArgs<IWindFarmOffshoreInstallationVesselAdapter> args)
        {
            // Adds the four stored groups and rounds to one decimal place; the result is stored
            // without limits.
            var value = Maths.Round(ActivityTime_days + TransitLoadout_days + WeatherDowntime_days + ModDemob_days, 1);
            args.Result.Parse(value, QUnitID.Time_Days);
        }

        /// <summary>
        /// Example: 160.934 km gives 10 hours one way. A return trip then takes 20 hours, which is
        /// about 0.83 days.
        /// </summary>
        public static double GetSingleTripTime_hrs(double tripDistance_km) => tripDistance_km / 16.0934;
        protected double GetSingleTripTime_hrs() => GetSingleTripTime_hrs(Adapter.DistanceToOperationsBase_km);
        protected double GetReturnTripTime_hrs() => 2 * this.GetSingleTripTime_hrs();
        protected double GetReturnTripTime_days() => this.GetReturnTripTime_hrs() / 24;

        #region IQTE

        /// <summary>
        /// Runs every registered calculation for this vessel.
        /// </summary>
        void IQTechnicalEngine.Calculate() => base.TechnicalCalculationManager.Calculate();
        /// <summary>
        /// The setter replaces the whole property collection that all the readers above use.
        /// </summary>
        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        #endregion
        #region IRecalculable members

        /// <summary>
        /// Recalculates only the named value through the same calculation manager.
        /// </summary>
        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate) => base.TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);

        #endregion
    }
}
