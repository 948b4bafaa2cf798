/*
 * Sizes the vapour handling plant of an LNG terminal: a fuel gas design quantity, a gas
 * compression train, vapour return blowers when marine infrastructure is present, and a
 * recondenser vessel. LngVapourHandling owns a sub-project holding up to two GasCompression sub
 * components, keeps it configured through CreateConfiguration, writes adapter inputs into its own
 * property set, runs each sub component and copies selected results back. A full calculation runs
 * configuration, derating inputs, suction pressure, gas compression, blowers and recondenser in
 * that order. Recalculate reruns only the steps affected by one changed value. Values supplied for
 * projects saved in an older layout are held in a separate property bag, copied onto the sub
 * components on the next calculation, then dropped.
 */
#region Imports

using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using ProcessPropertyName = RalnoTo.Questor.Domain.Component.GasCompression.PropertyName;

#endregion

namespace RalnoTo.Questor.Lng
{
   /// <summary>
   /// A sub component that is also a container: it holds a private sub-project of GasCompression
   /// instances and acts as the adapter target for them, since each is built with an adapter
   /// wrapping this instance.
   /// </summary>
   public class LngVapourHandling :
        QFieldDevSubComponent,
        IQTechnicalEngine,
        IRecalculable,
        IContainerComponent, IVersionCompatibilityMissingQValue
    {
        /// <summary>Standard cubic feet in a million; the fuel gas design quantity below works in scf per day.</summary>
        private const double ScfPerMMscf = 1.0e6;

        /// <summary>
        /// The names of the two sub components, used for creation and for every lookup; a lookup by
        /// a changed string would not find a sub component created under the old one.
        /// </summary>
        private const string GAS_COMPRESSION = "Gas compression";
        private const string VAPOUR_RETURN_BLOWERS = "Vapour return blowers";

        /// <summary>
        /// Keys of this component's own properties; the type is also handed to the resource loader
        /// in the static constructor together with the embedded definition file.
        /// </summary>
        public static class PropertyName
        {
            public const string Elevation = "Elevation";
            public const string DeratingAmbientTemperature = "DeratingAmbientTemperature";
            public const string DesignQuantity = "DesignQuantity";
            public const string SuctionPressure = "SuctionPressure";
            public const string ReservoirPressure = "ReservoirPressure";
            public const string GasMW = "GasMW";
            public const string RecondenserGasFlow = "RecondenserGasFlow";
            public const string RecondenserLiquidFlow = "RecondenserLiquidFlow";
            public const string RecondenserWeight = "RecondenserWeight";
            public const string NumberOfRecondensers = "NumberOfRecondensers";
            public const string DesignDutyPerRecondenser = "DesignDutyPerRecondenser";
            public const string RecondenserArea = "RecondenserArea";
            public const string BlowerDesignQuantity = "BlowerDesignQuantity";
            public const string BlowerSuctionPressure = "BlowerSuctionPressure";
        }

        /// <summary>
        /// Names of values that older projects stored on this component but that now live on the
        /// gas compression or blower sub components; ProvideMissingQValue creates a holder for
        /// each, and the calculation methods copy them onto the sub components.
        /// </summary>
        private class CompatibilityPropertyNames
        {
            public const string VapourReturnBlowerDesignQuantity = "VapourReturnBlowerDesignQuantity";
            public const string VapourReturnBlowerSuctionPressure = "VapourReturnBlowerSuctionPressure";
            public const string VapourReturnBlowerDischargePressure = "VapourReturnBlowerDischargePressure";
            public const string VapourReturnBlowerPower = "VapourReturnBlowerPower";
            public const string VapourReturnBlowerWeight = "VapourReturnBlowerWeight";
            public const string NumberOfVapourReturnBlowers = "NumberOfVapourReturnBlowers";
            public const string DesignDutyPerVapourReturnBlower = "DesignDutyPerVapourReturnBlower";

            public const string DischargePressure = "DischargePressure";
            public const string Power = "Power";
            public const string DeratedPower = "DeratedPower";
            public const string NumberCompressors = "NumberCompressors";
            public const string DutyPercentPerCompressor = "DutyPercentPerCompressor";
            public const string DriverType = "DriverType";
            public const string TurbineModelId = "TurbineModelId";
            public const string TurbineRating = "TurbineRating";
            /// <summary>
            /// The key string differs from the member name: the stored value is matched by
            /// "WeightCompressorsTotal".
            /// </summary>
            public const string WeightCompressors = "WeightCompressorsTotal";
            public const string WeightScrubbers = "WeightScrubbersTotal";
            public const string DeratingFactor = "DeratingFactor";
            public const string GasCompressionDesignQuantity = "GasCompressionDesignQuantity";
            public const string GasCompressionSuctionPressure = "GasCompressionSuctionPressure";
        }
        #region Static Fields

        /// <summary>
        /// Property definitions shared by every instance and loaded once; the new modifier hides
        /// the base class field of the same name, so this type keeps its own list.
        /// </summary>
        new private static QProperties _PropertyListForType;

        #endregion

        #region Fields

        /// <summary>
        /// Source of every plant input (rates, capacities, pressures, the marine flag); it stays
        /// null when the name-only constructor is used, and every calculation method reads it.
        /// </summary>
        private ILngVapourHandlingAdapter _Adapter;
        /// <summary>
        /// Holds values supplied for older projects through ProvideMissingQValue; null until the
        /// first such request, and set back to null once both compatibility flags are true.
        /// </summary>
        private QProperties _compatibilityProps;
        /// <summary>
        /// Set once the gas compression results have been overwritten from the compatibility
        /// values; the bag is only discarded when the blower flag below is set as well.
        /// </summary>
        private bool _finishedGasCompressionCompatibility;
        private bool _finishedVapourReturnBlowerCompatibility;

        #endregion

        #region Constructors

        static LngVapourHandling()
        {
            // Reads the property definitions from the embedded XML resource, keyed by the
            // PropertyName constants.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Lng.LngVapourHandling.QProperties.xml", typeof(PropertyName));
        }

        private  void InitPropertiesInstance()
        {
            // Applies unit categories to the type-level list; the second argument is passed as
            // null.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);

        }

        /// <summary>
        /// Builds without an adapter, so IsComponentRequired leaves the blowers out when Init
        /// configures the sub-project.
        /// </summary>
        public LngVapourHandling(string displayName)
            : base(displayName)
        {
            Init();
        }

        /// <summary>
        /// Passes the adapter to the base as an ICompAdapter and keeps the typed reference for its
        /// LNG-specific members.
        /// </summary>
        public LngVapourHandling(string displayName, ILngVapourHandlingAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;
            Init();
        }

        /// <summary>
        /// Shared constructor tail: unit categories first, then a fresh sub-project is created and
        /// populated, and only after that is the calculated event subscribed.
        /// </summary>
        private void Init()
        {
            InitPropertiesInstance();

            // Creating the sub-project here means CreateConfiguration finds it already set and
            // does not create and subscribe a second one.
            subProject = new QFieldDevSubProject(Name + "SubProject");
            (this as IContainerComponent).CreateConfiguration();
            subProject.SubProjectCalculated += new SubProjectCalculatedEvent(this.SubProjectCalculatedHandler);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reached through IQTechnicalEngine.Calculate; runs the whole chain, not only defaults.
        /// </summary>
        private void LoadDefaults()
        {
            CalculateVapourHandling();
        }

        /// <summary>
        /// Builds one sub component of the requested kind; both kinds are GasCompression instances
        /// whose flag properties select what each computes.
        /// </summary>
        private QFieldDevSubComponent AddSubComponent(VapourHandlingSubComponentType subComponentType)
        {
            QFieldDevSubComponent newComponent = null;

            switch (subComponentType)
            {
                case VapourHandlingSubComponentType.VapourHandlingGasCompression:

                    LngVapourHandlingGasCompressionAdapter gasCompressionAdapter = new LngVapourHandlingGasCompressionAdapter(this);
                    // Configured as an export stage without a cooler; CalculateGasCompression and
                    // CalculateRecondenser later read it back through ExportGas.
                    GasCompression gasCompression = new GasCompression(GAS_COMPRESSION, gasCompressionAdapter, false, true);

                    (gasCompression as IQTechnicalEngine).Properties["ExportRequired"].Parse(true);
                    (gasCompression as IQTechnicalEngine).Properties["CoolerRequired"].Parse(false);
                    (gasCompression as IContainerComponent).CreateConfiguration();

                    newComponent = gasCompression;
                    break;

                case VapourHandlingSubComponentType.VapourHandlingVapourReturnBlowers:

                    LngVapourHandlingAirBlowerAdapter blowerAdapter = new LngVapourHandlingAirBlowerAdapter(this);
                    // Configured as a lift stage; CalculateVapourReturnBlowers reads it back
                    // through LiftGas.
                    GasCompression blowers = new GasCompression(VAPOUR_RETURN_BLOWERS, blowerAdapter, false, true);

                    (blowers as IQTechnicalEngine).Properties["LiftRequired"].Parse(true);
                    (blowers as IContainerComponent).CreateConfiguration();

                    newComponent = blowers;
                    break;

                default: throw new ApplicationException("Invalid vapour handling sub component");
            }

            if (newComponent != null)
            {
                // Records which enum value built the component.
                newComponent.SubComponentSubType = (int)subComponentType;
            }

            return newComponent;
        }

        /// <summary>
        /// Looks up by name only; enum values not listed fall through and report false, whereas
        /// GetSubComponent and IsComponentRequired throw for them.
        /// </summary>
        private bool SubComponentExists(VapourHandlingSubComponentType subComponentType)
        {
            bool exists = false;
            switch (subComponentType)
            {
                case VapourHandlingSubComponentType.VapourHandlingGasCompression:
                    exists = subProject.FindSubComponentByName(GAS_COMPRESSION) != null;
                    break;

                case VapourHandlingSubComponentType.VapourHandlingVapourReturnBlowers:
                    exists = subProject.FindSubComponentByName(VAPOUR_RETURN_BLOWERS) != null;
                    break;
            }

            return exists;

        }

        /// <summary>
        /// Pairs the two driver types with their display labels; a fresh dictionary is returned on
        /// each call.
        /// </summary>
        public static ListDictionary UIDriverTypes()
        {
            return new ListDictionary
            {
                {GasCompression.DriverType.Electric, "Electric"},
                {GasCompression.DriverType.Turbine, "Turbine"}
            };
        }



        #region CalculateVapourHandling function

        /// <summary>
        /// The order matters: configuration first so the sub components match the current marine
        /// flag, and the recondenser last because it reads what gas compression leaves behind.
        /// </summary>
        private void CalculateVapourHandling()
        {
            (this as IContainerComponent).CreateConfiguration();
            CalculateDeratingFactor();
            CalculateSuctionPressure();
            CalculateGasCompression(null);
            CalculateVapourReturnBlowers(null);
            // Needs the DesignQuantity that CalculateGasCompression copies back from the export
            // stage and the export stage's discharge pressure.
            CalculateRecondenser();
        }

        /// <summary>
        /// Computes no factor itself: stores the adapter's ambient temperature and elevation on
        /// this component, recomputes the design quantity, and returns all three values.
        /// </summary>
        private QValueList CalculateDeratingFactor()
        {
            QValue elevation = _qPropTE.Items(PropertyName.Elevation);
            QValue ambientTemp = _qPropTE.Items(PropertyName.DeratingAmbientTemperature);
            QValue designQuantity = _qPropTE.Items(PropertyName.DesignQuantity);

            //parse values from cache
            ambientTemp.Parse(_Adapter.AmbientTemperatureDegC, QUnitID.Temperature_Degrees_Centigrade);
            // Elevation is taken in metres and ambient temperature in degrees Celsius from the
            // adapter.
            elevation.Parse(_Adapter.ElevationMetres, QUnitID.Length_Metres);

            //create value list and return
            QValueList valueList = new QValueList();
            valueList.Append(ambientTemp);
            valueList.Append(elevation);
            valueList.Append(CalculateDesignQuantity(designQuantity));

            return valueList;
        }

        /// <summary>
        /// Computes the fuel gas design quantity in scf per day from reference data, then stores it
        /// in MMscfd on the passed property.
        /// </summary>
        private QValueList CalculateDesignQuantity(QValue DesignQuantity)
        {
            double unloadingRateMm3 = _Adapter.UnloadingRateMm3;
            double tankCapacity = _Adapter.TankCapacityM3;

            // The reference rate is read in MMscfd and scaled to scf per day, so fuelGas below is
            // in scf per day; a stored 1.5 gives 1,500,000.
            double FuelGasConstant = TechnicalGlobalDatabase.GetItem(DataItem.NaturalGasConstant, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * ScfPerMMscf;
            double GICConversionConstant = TechnicalGlobalDatabase.GetItem(DataItem.vNLGConversionFactor, QUnitID.Dimensionless_Dimensionless);
            double GICConversionExponent = TechnicalGlobalDatabase.GetItem(DataItem.vNLGConversionExponent, QUnitID.Dimensionless_Dimensionless);
            double CNGExportStorageReferenceNominalCapacity = TechnicalGlobalDatabase.GetItem(
                DataItem.NominalReferenceCNGExportStorageCapacity, QUnitID.Liquid_volume_Cubic_metre);
            double FuelGasCalorificValueReference = TechnicalGlobalDatabase.GetItem(DataItem.FuelGasCalorificValueReference, QUnitID.Dimensionless_Dimensionless);
            double FuelGasCalorificValueReferenceExponent = TechnicalGlobalDatabase.GetItem(
                DataItem.FuelGasCalorificValueReferenceExponent, QUnitID.Heating_value_standard_volume_gas_megajoules_per_standard_cubic_metre);
            double NominalReferenceCNGExportStorageCapacityExponent = TechnicalGlobalDatabase.GetItem(
                DataItem.NominalReferenceCNGExportStorageCapacityExponent, QUnitID.Dimensionless_Dimensionless);

            // Example: an unloading rate of 12 gives 12 * 1000 / 24 = 500.
            double lngLoadRateMM3 = unloadingRateMm3 * 1000.0 / 24.0;
            // Power-law scaling: the tank capacity over the reference storage capacity, raised to
            // its exponent, times a calorific term. A tank at twice the reference with an exponent
            // of 0.6 gives 2^0.6 ≈ 1.52 for the first factor; a tank equal to the reference gives
            // 1.
            double fuelGas = FuelGasConstant * Math.Pow(tankCapacity / CNGExportStorageReferenceNominalCapacity, NominalReferenceCNGExportStorageCapacityExponent) *
                Math.Pow(FuelGasCalorificValueReference, FuelGasCalorificValueReferenceExponent);

            // The pipeline share is added only with marine infrastructure; otherwise the design
            // quantity is the terminal fuel gas alone.
            double fuelGasPipeline = 0.0;
            if (_Adapter.MarineInfrastructurePresent)
            {
                // (LineDiameterInch + 4) * 0.0254 turns the diameter plus four inches into metres,
                // e.g. 20 in gives 24 * 0.0254 = 0.6096 m; times π it is a circumference, then
                // scaled by line length and load rate.
                fuelGasPipeline =
                    Math.PI * GICConversionConstant / 1000.0 * (_Adapter.LineDiameterInch + 4.0) * 0.0254 * _Adapter.LineLengthM
                        * GICConversionExponent * 0.01 * lngLoadRateMM3 * 0.36;
            }

            // Dividing by ScfPerMMscf stores the sum in MMscfd: 1,500,000 scf per day becomes 1.5.
            DesignQuantity.Parse((fuelGas + fuelGasPipeline) / ScfPerMMscf, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            return new QValueList(DesignQuantity);
        }

        /// <summary>
        /// Copies the adapter's suction pressure onto this component's SuctionPressure property and
        /// returns it as a one-item list.
        /// </summary>
        private QValueList CalculateSuctionPressure()
        {
            QValue surfaceLevelHydrostaticHeadBarg = _qPropTE[PropertyName.SuctionPressure];
            surfaceLevelHydrostaticHeadBarg.Parse(_Adapter.SuctionPressureBara, QUnitID.Design_pressure_Bar_gauge);
            return new QValueList(surfaceLevelHydrostaticHeadBarg);
        }



        /// <summary>
        /// Runs the gas compression sub component and copies its results back; the returned list
        /// mixes export stage values with the compression component's own.
        /// </summary>
        private QValueList CalculateGasCompression(QValue updatedQValue)
        {
            GasCompression compression = subProject.FindSubComponentByName(GAS_COMPRESSION) as GasCompression;
            // Reservoir pressure and molecular weight are stored here before the sub component
            // runs, since its adapter wraps this instance.
            _qPropTE[PropertyName.ReservoirPressure].Parse(_Adapter.ReservoirPressureBara, QUnitID.Design_pressure_Bar_gauge);
            _qPropTE[PropertyName.GasMW].Parse(_Adapter.GasMW);

            (compression as IContainerComponent).CreateConfiguration();
            (compression as GasCompression).CalculateMeOnly();
            QFieldDevComponent export = (compression as GasCompression).ExportGas();
            // gasExportPropTE is the compression component's own set, exportPropTE the export
            // stage's; both feed the returned list.
            QProperties gasExportPropTE = (compression as IQTechnicalEngine).Properties;
            QProperties exportPropTE = (export as IQTechnicalEngine).Properties;

            // Back populate the compatibility properties
            if (this._compatibilityProps != null &&
                this._compatibilityProps.Count > 0)
            {
                // Older-project values replace the freshly calculated export stage results; the
                // sub component is not run again in this method after the overwrite, so these
                // values are what the returned list shows.
                QValue deratingFactorProperty = this._compatibilityProps[CompatibilityPropertyNames.DeratingFactor];
                QValue designQuantity = this._compatibilityProps[CompatibilityPropertyNames.GasCompressionDesignQuantity];
                QValue suctionPressure = this._compatibilityProps[CompatibilityPropertyNames.GasCompressionSuctionPressure];
                QValue dischargePressure = this._compatibilityProps[CompatibilityPropertyNames.DischargePressure];
                QValue power = this._compatibilityProps[CompatibilityPropertyNames.Power];
                QValue deratedPower = this._compatibilityProps[CompatibilityPropertyNames.DeratedPower];
                QValue numberOfCompressors = this._compatibilityProps[CompatibilityPropertyNames.NumberCompressors];
                QValue dutyPercentPerCompressor = this._compatibilityProps[CompatibilityPropertyNames.DutyPercentPerCompressor];
                QValue driverType = this._compatibilityProps[CompatibilityPropertyNames.DriverType];
                QValue turbineModelId = this._compatibilityProps[CompatibilityPropertyNames.TurbineModelId];
                QValue turbineRating = this._compatibilityProps[CompatibilityPropertyNames.TurbineRating];
                QValue compressorsWeight = this._compatibilityProps[CompatibilityPropertyNames.WeightCompressors];
                QValue scrubbersWeight = this._compatibilityProps[CompatibilityPropertyNames.WeightScrubbers];

                // The three newer entries are synced only when a derating factor entry was
                // supplied.
                if (deratingFactorProperty != null)
                {
                    // 2.6 and later properties
                    SyncQValues(ref deratingFactorProperty, exportPropTE[ProcessPropertyName.DeratingFactor], deratingFactorProperty.IsLocked);
                    SyncQValues(ref designQuantity, exportPropTE[PropertyName.DesignQuantity], designQuantity.IsLocked);
                    SyncQValues(ref suctionPressure, exportPropTE[PropertyName.SuctionPressure], suctionPressure.IsLocked);
                }

                // 2.5 and earlier properties
                SyncQValues(ref dischargePressure, exportPropTE[ProcessPropertyName.DischargePressure], dischargePressure.IsLocked);
                SyncQValues(ref power, exportPropTE["Power"], power.IsLocked);
                SyncQValues(ref deratedPower, exportPropTE[ProcessPropertyName.DeratedPower], deratedPower.IsLocked);
                SyncQValues(ref numberOfCompressors, exportPropTE[ProcessPropertyName.NumberOfCompressors], numberOfCompressors.IsLocked);
                SyncQValues(ref dutyPercentPerCompressor, exportPropTE[ProcessPropertyName.DutyPerCompressor], dutyPercentPerCompressor.IsLocked);
                SyncQValues(ref driverType, exportPropTE[ProcessPropertyName.DriverType], driverType.IsLocked);
                SyncQValues(ref turbineModelId, exportPropTE["TurbineID"], turbineModelId.IsLocked);
                SyncQValues(ref turbineRating, exportPropTE[ProcessPropertyName.ExportGasDriverRating], turbineRating.IsLocked);
                SyncQValues(ref compressorsWeight, exportPropTE[ProcessPropertyName.CompressorWeight], compressorsWeight.IsLocked);
                SyncQValues(ref scrubbersWeight, exportPropTE[ProcessPropertyName.ScrubbersWeight], scrubbersWeight.IsLocked);

                // The bag survives until the blower half has also run, so with no marine
                // infrastructure it is kept.
                this._finishedGasCompressionCompatibility = true;

                if (this._finishedGasCompressionCompatibility &&
                    this._finishedVapourReturnBlowerCompatibility)
                {
                    this._compatibilityProps = null;
                }
            }

            // Replaces the value CalculateDesignQuantity wrote with the export stage's design
            // quantity; CalculateRecondenser reads this one.
            _qPropTE[PropertyName.DesignQuantity].Assign(exportPropTE[ProcessPropertyName.DesignQuantity]);

            // Every export result that may have changed, so the caller can refresh them all;
            // entries come from both property sets.
            QValueList updatedPropsTE = new QValueList(
                 exportPropTE[ProcessPropertyName.NumberOfCompressionStages], //int
                 exportPropTE["Power"], //double             
                 exportPropTE[ProcessPropertyName.DeratedPower], //double
                 exportPropTE["CompressorType"], //enumeration
                 exportPropTE[ProcessPropertyName.NumberOfCompressors], //int
                 exportPropTE[ProcessPropertyName.DutyPerCompressor], //double
                 exportPropTE[ProcessPropertyName.DriverType], //enumeration
                 exportPropTE[ProcessPropertyName.DriverTypeReciprocating], //boolean
                 exportPropTE["TurbineID"], //enumeration
                 gasExportPropTE[ProcessPropertyName.ExportGasDriverRating],
                 exportPropTE[ProcessPropertyName.CompressorWeight],
                 exportPropTE[ProcessPropertyName.CoolersWeight],
                 exportPropTE[ProcessPropertyName.ScrubbersWeight],
                 gasExportPropTE[ProcessPropertyName.TurbineWeight],
                 gasExportPropTE[ProcessPropertyName.ElectricWeight],
                 gasExportPropTE[ProcessPropertyName.CoolersWeight],
                 gasExportPropTE[ProcessPropertyName.ScrubbersWeight]);
            return updatedPropsTE;
        }

        /// <summary>
        /// Sizes the recondenser vessels from the design quantity plus nitrogen flow and returns
        /// the five stored values.
        /// </summary>
        private QValueList CalculateRecondenser()
        {
            // Without an export stage the area is cleared and null returned, leaving the other
            // recondenser values as they were.
            if (GasCompression.ExportGas() != null)
            {
                QValue TotalRecondenserGasFlow = _qPropTE[PropertyName.RecondenserGasFlow];
                QValue Number = _qPropTE[PropertyName.NumberOfRecondensers];
                QValue vDutyPer = _qPropTE[PropertyName.DesignDutyPerRecondenser];
                QValue Weight = _qPropTE[PropertyName.RecondenserWeight];
                QValue VesselArea = _qPropTE[PropertyName.RecondenserArea];

                // Read here but not used in the sizing below.
                double tankCapacity = _Adapter.TankCapacityM3;

                double loadRate = _qPropTE[PropertyName.DesignQuantity].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double n2Flow = _Adapter.N2FlowMMScfDay;
                // Gas flow is the design quantity plus nitrogen flow, both in MMscfd.
                TotalRecondenserGasFlow.Parse(loadRate + n2Flow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                // Later steps use the flow read back from the property.
                double gasFlow = TotalRecondenserGasFlow.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

                //Assume 7.5MMscfd per total unit size
                //Vessel length is: Straight tangent Length + End cap depth + 0.75*diameter + diameter
                double VesselDiameter = Math.Sqrt(gasFlow / 7.5) * 0.94;
                // Example: a gas flow of 30 MMscfd gives a diameter of √(30 / 7.5) * 0.94 = 1.88
                // and a length of 3 + 1.41 + 1.88 = 6.29.
                double VesselLength = 3.0 + (0.75 * VesselDiameter) + VesselDiameter;
                // One cell per three units of diameter, rounded by RoundUp: 1.88 / 3 ≈ 0.63.
                int NumberCells = Questor.Core.Maths.RoundUp(VesselDiameter / 3.0);
                Number.Parse(NumberCells);
                // Later steps use the count read back from the property rather than the local
                // result.
                NumberCells = Number.ToInt();

                // Equal share per vessel, e.g. 2 gives 50 percent; a zero count makes this double
                // division infinity, which the next line replaces by 0.
                double vLoadPercentage = 100.0 / NumberCells;
                if (NumberCells == 0) { vLoadPercentage = 0; }

                // Design pressure comes from the export stage's discharge pressure in barg.
                double vlaPressure = DesignPressure.CalculateDesignPressure_barg(((GasCompression.ExportGas() as IQTechnicalEngine).Properties[ProcessPropertyName.DischargePressure].ToDouble(QUnitID.Design_pressure_Bar_gauge)));

                // Mass of one vessel; it is multiplied by the stored count below.
                double vesselDesignMass = Vessel.CalculateVesselWeightKg(VesselDiameter, VesselLength, vlaPressure);



                TotalRecondenserGasFlow.Parse(gasFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                vDutyPer.Parse(vLoadPercentage, QUnitID.Dimensionless_Dimensionless);
                Weight.Parse(vesselDesignMass * Number.ToDouble(QUnitID.Dimensionless_Dimensionless), QUnitID.Mass_Kilograms);
                // The area uses the diameter plus 2: with 1.88 it is π / 4 * 3.88² ≈ 11.82 m².
                VesselArea.Parse(Math.PI * 0.25 * Math.Pow((VesselDiameter) + 2.0, 2.0), QUnitID.Area_Square_metre);

                // Flow, count, duty, weight and area, in that order.
                return new QValueList(TotalRecondenserGasFlow, Number, vDutyPer, Weight, VesselArea);
            }

            _qPropTE[PropertyName.RecondenserArea].ResetToNull();
            return null;

        }

        /// <summary>
        /// Sizes the vapour return blowers and returns seven lift stage results; the list is empty
        /// without marine infrastructure or without the blower sub component.
        /// </summary>
        private QValueList CalculateVapourReturnBlowers(QValue updatedQValue)
        {
            QValueList valueList = new QValueList();
            if (_Adapter.MarineInfrastructurePresent)
            {
                double ambientTemperature = TechnicalGlobalDatabase.GetItem(DataItem.AmbientReferenceTemperature, QUnitID.Temperature_Degrees_Centigrade);
                const double WORST_CASE_STANDARD_CONDITIONS = 288.71; //Kelvins

                double vLngLoadRatem3 = _Adapter.UnloadingRateMm3;
                // Scales the load rate by 288.71 K over the ambient reference in kelvin: at 15 °C
                // the ratio is 288.71 / 288.15 ≈ 1.0019, so 10,000 becomes about 10,019, stored as
                // 10.02 after dividing by 1000.
                double vBlowerDesignQuantitySm3 = vLngLoadRatem3 * (WORST_CASE_STANDARD_CONDITIONS / (273.15 + ambientTemperature));

                _qPropTE[PropertyName.BlowerDesignQuantity].Parse(vBlowerDesignQuantitySm3 / 1000.0, QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_hour);

                // Present only if CreateConfiguration added it; if absent, only the design
                // quantity above has been set.
                QFieldDevSubComponent blowers = base.SubProject.FindSubComponentByName(VAPOUR_RETURN_BLOWERS);
                if (blowers != null)
                {
                    (blowers as QFieldDevComponent).CalculateMeOnly();

                    QFieldDevComponent blowersExport = (blowers as GasCompression).LiftGas();
                    if (blowersExport != null)
                    {
                        // The adapter's suction pressure is reused for the blowers.
                        _qPropTE[PropertyName.BlowerSuctionPressure].Parse(_Adapter.SuctionPressureBara, QUnitID.Design_pressure_Bar_gauge);
                        
                        QProperties blowersExportPropTE = (blowersExport as IQTechnicalEngine).Properties;

                        // Back populate the compatibility properties
                        if (this._compatibilityProps != null &&
                            this._compatibilityProps.Count > 0)
                        {
                            // Older-project blower values replace the lift stage results; the flag
                            // then lets the bag be discarded once gas compression has also been
                            // synced.
                            QValue vapourReturnBlowerDesignQuantity = this._compatibilityProps[CompatibilityPropertyNames.VapourReturnBlowerDesignQuantity];
                            QValue vapourReturnBlowerSuctionPressure = this._compatibilityProps[CompatibilityPropertyNames.VapourReturnBlowerSuctionPressure];
                            QValue vapourReturnBlowerDischargePressure = this._compatibilityProps[CompatibilityPropertyNames.VapourReturnBlowerDischargePressure];
                            QValue vapourReturnBlowerPower = this._compatibilityProps[CompatibilityPropertyNames.VapourReturnBlowerPower];
                            QValue vapourReturnBlowerWeight = this._compatibilityProps[CompatibilityPropertyNames.VapourReturnBlowerWeight];
                            QValue numberOfVapourReturnBlowers = this._compatibilityProps[CompatibilityPropertyNames.NumberOfVapourReturnBlowers];
                            QValue designDutyPerVapourReturnBlower = this._compatibilityProps[CompatibilityPropertyNames.DesignDutyPerVapourReturnBlower];
                           
                            // 2.5 and earlier properties
                            SyncQValues(ref vapourReturnBlowerDesignQuantity, blowersExportPropTE[ProcessPropertyName.DesignQuantity], vapourReturnBlowerDesignQuantity.IsLocked);
                            SyncQValues(ref vapourReturnBlowerSuctionPressure, blowersExportPropTE[ProcessPropertyName.SuctionPressure], vapourReturnBlowerSuctionPressure.IsLocked);
                            SyncQValues(ref vapourReturnBlowerDischargePressure, blowersExportPropTE[ProcessPropertyName.DischargePressure], vapourReturnBlowerDischargePressure.IsLocked);
                            SyncQValues(ref vapourReturnBlowerPower, blowersExportPropTE["Power"], vapourReturnBlowerPower.IsLocked);
                            SyncQValues(ref vapourReturnBlowerWeight, blowersExportPropTE[ProcessPropertyName.CompressorWeight], vapourReturnBlowerWeight.IsLocked);
                            SyncQValues(ref numberOfVapourReturnBlowers, blowersExportPropTE[ProcessPropertyName.NumberOfCompressors], numberOfVapourReturnBlowers.IsLocked);
                            SyncQValues(ref designDutyPerVapourReturnBlower, blowersExportPropTE[ProcessPropertyName.DutyPerCompressor], designDutyPerVapourReturnBlower.IsLocked);

                            this._finishedVapourReturnBlowerCompatibility = true;

                            if (this._finishedGasCompressionCompatibility &&
                                this._finishedVapourReturnBlowerCompatibility)
                            {
                                this._compatibilityProps = null;
                            }
                        }


                        // Driver, count and duty are forced each run, overriding any values
                        // already on the lift stage: electric drive and one blower per vapour
                        // return arm.
                        blowersExportPropTE[ProcessPropertyName.DriverType].Parse((int)GasCompression.DriverType.Electric);

                        blowersExportPropTE[ProcessPropertyName.NumberOfCompressors].Parse(_Adapter.VapourReturnArms);

                        // Equal share per arm, e.g. 4 arms give 25 percent.
                        double blowerDutyPercPerArm = 100.0 / _Adapter.VapourReturnArms;
                        blowersExportPropTE[ProcessPropertyName.DutyPerCompressor].Parse(blowerDutyPercPerArm, QUnitID.Dimensionless_Dimensionless);

                        (blowers as QFieldDevComponent).CalculateMeOnly();

                        // Read after the second CalculateMeOnly, so these reflect the forced
                        // count, duty and driver.
                        QValue designQuantity = blowersExportPropTE[ProcessPropertyName.DesignQuantity];
                        QValue suctionPressure = blowersExportPropTE[ProcessPropertyName.SuctionPressure];
                        QValue dischargePressure = blowersExportPropTE[ProcessPropertyName.DischargePressure];
                        QValue power = blowersExportPropTE["Power"];
                        QValue numberOfVapourReturnBlowers2 = blowersExportPropTE[ProcessPropertyName.NumberOfCompressors];
                        QValue dutyPerVapourReturnBlower = blowersExportPropTE[ProcessPropertyName.DutyPerCompressor];
                        QValue vapourReturnBlowerWeight2 = blowersExportPropTE[ProcessPropertyName.CompressorWeight];

                        valueList = new QValueList(
                            designQuantity, //double
                            suctionPressure, //double
                            dischargePressure, //double
                            power, //double
                            numberOfVapourReturnBlowers2, //double
                            dutyPerVapourReturnBlower,//double
                            vapourReturnBlowerWeight2); //double
                    }

                }
                return valueList;
            }
            return valueList;
        }

        /// <summary>
        /// Copies a non-null, non-empty source onto the target; a null target or a null or empty
        /// source leaves the target untouched.
        /// </summary>
        private void SyncQValues(ref QValue source, QValue target, bool forceLock)
        {
            if (target != null && source != null && !source.IsNull)
            {
                // This assigning also copies the IsLocked property
                target.Assign(source);

                // If we are to keep the locked status, put the old value back 
                if (!forceLock)
                {
                    // Every caller passes the source's own IsLocked as forceLock, so both branches
                    // leave the target with the source's lock state.
                    target.IsLocked = source.IsLocked;
                }
                else
                {
                    target.IsLocked = forceLock;
                }
            }
        }

        #region Private Properties

        /// <summary>
        /// Regional cost and technical database readers for the adapter's specific component type;
        /// each access asks DataReader afresh.
        /// </summary>
        private DBReader CostRegional
        {
            get { return DataReader.Cost(_Adapter.SpecificComponentType); }
        }

        private DBReader TechRegional
        {
            get { return DataReader.Technical(_Adapter.SpecificComponentType); }
        }

        #endregion

        /// <summary>
        /// Passes the adapter's pipeline through; it throws if the adapter is null.
        /// </summary>
        public PipelineOnshore GasExportPipeline
        {
            get
            {
                return _Adapter.GasExportPipeline;
            }
        }
        #endregion

        #endregion
        #region IQTechnicalEngine members
        /// <summary>
        /// Full calculation through LoadDefaults.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// The setter replaces the whole set that the calculation methods write into.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }


        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Reruns only the steps that depend on the changed value, chosen by its name, and returns
        /// the values they touched; an unlisted name returns null. The name lists mix this
        /// component's keys with the gas compression keys.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList valueList = null;
            switch (ValueToRecalculate.Name)
            {
                                   
                case PropertyName.DeratingAmbientTemperature:
                case PropertyName.Elevation:
                //deratingfactor is now known as process functions deratingfactor (needed for backwards compability)
                case ProcessPropertyName.DeratingFactor:
                    // Derating inputs and design quantity first, then gas compression, which
                    // overwrites DesignQuantity with its export value.
                    valueList = CalculateDeratingFactor();
                    valueList.Append(CalculateGasCompression(ValueToRecalculate));
                    break;

                case PropertyName.DesignQuantity:
                    // A design quantity change reaches every step, so all run, recondenser last
                    // because it reads the export results.
                    valueList = CalculateDesignQuantity(_qPropTE[PropertyName.DesignQuantity]);
                    valueList.Append(CalculateGasCompression(ValueToRecalculate));
                    valueList.Append(CalculateVapourReturnBlowers(ValueToRecalculate));
                    valueList.Append(CalculateRecondenser());
                    break;

                //recalculate gas compression
                case "CompressorType":
                case ProcessPropertyName.SuctionPressure:
                case ProcessPropertyName.DischargePressure:
                case ProcessPropertyName.DutyPerCompressor:
                case "Power":
                case ProcessPropertyName.NumberOfCompressionStages:
                case ProcessPropertyName.NumberOfCompressors:
                case ProcessPropertyName.CompressorWeight:
                    
                // Compression sizing changes rerun gas compression and then the blowers; the
                // recondenser is not recalculated on this path.
                valueList = CalculateGasCompression(ValueToRecalculate);
                    valueList.Append(CalculateVapourReturnBlowers(ValueToRecalculate));
   
                    break;
                case "TurbineID":
                case ProcessPropertyName.ScrubbersWeight:
                case ProcessPropertyName.DriverType:
                case ProcessPropertyName.DriverTypeReciprocating:
                case ProcessPropertyName.DeratedPower:
                    // Driver, scrubber and derated power changes rerun gas compression only.
                    valueList = CalculateGasCompression(ValueToRecalculate);
                    break;


                //recalculate recondenser
                case PropertyName.RecondenserWeight:
                // Recondenser edits return its list directly; it may be null when no export stage
                // exists.
                case PropertyName.RecondenserGasFlow:
                case PropertyName.NumberOfRecondensers:
                case PropertyName.DesignDutyPerRecondenser:
                    return CalculateRecondenser();
            }
            return valueList;
        }
        #endregion


        public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            
        }

        #region IContainerComponent Members

        /// <summary>
        /// Undefined integers return null; the name argument is not used, since AddSubComponent
        /// applies the fixed names.
        /// </summary>
        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            if (Enum.IsDefined(typeof(VapourHandlingSubComponentType), subComponentType))
            {
                return AddSubComponent((VapourHandlingSubComponentType)subComponentType);
            }
            return null;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
        }

        #endregion
        /// <summary>
        /// Null when the requested sub component has not been created; throws for enum values other
        /// than the two handled.
        /// </summary>
        public QFieldDevSubComponent GetSubComponent(VapourHandlingSubComponentType subComponentType)
        {
            QFieldDevSubComponent subComponent = null;

            switch (subComponentType)
            {
                case VapourHandlingSubComponentType.VapourHandlingGasCompression:
                    subComponent = subProject.FindSubComponentByName(GAS_COMPRESSION);
                    break;

                case VapourHandlingSubComponentType.VapourHandlingVapourReturnBlowers:
                    subComponent = subProject.FindSubComponentByName(VAPOUR_RETURN_BLOWERS);
                    break;

                default:
                    throw new ApplicationException("Invalid vapour handling sub component");
            }

            return subComponent;
        }

        /// <summary>
        /// Brings the sub-project in line with what is required now, adding, reusing, linking and
        /// removing sub components.
        /// </summary>
        public void CreateConfiguration()
        {
            // Every enum value in declaration order; that order decides the link chain.
            Array values = Enum.GetValues(VapourHandlingSubComponentType.VapourHandlingGasCompression.GetType());
            QFieldDevSubComponent prevComponent = null;

            // Creates and subscribes a sub-project if none exists yet.
            if (subProject == null)
            {
                subProject = new QFieldDevSubProject(Name + "SubProject");
                subProject.SubProjectCalculated += new SubProjectCalculatedEvent(this.SubProjectCalculatedHandler);
            }

            // Existing links are cleared first, so the chain is rebuilt from scratch on every
            // call, for instance after the marine flag changes.
            subProject.BreakLinks();

            for (int i = 0; i < values.Length; i++)
            {
                var subComponentType = (VapourHandlingSubComponentType)values.GetValue(i);

                // A required type is added if absent or fetched if present, then linked after the
                // previous required type.
                if (IsComponentRequired(subComponentType))
                {
                    QFieldDevSubComponent curComponent;

                    if (!SubComponentExists(subComponentType))
                    {
                        curComponent = AddSubComponent(subComponentType);

                        if (curComponent != null)
                        {
                            subProject.AddComponent(curComponent);
                        }
                    }
                    else
                    {
                        curComponent = GetSubComponent(subComponentType);
                    }

                    if (prevComponent != null)
                    {
                        subProject.CreateLink(prevComponent, curComponent);
                    }

                    prevComponent = curComponent;
                }
                else // not required
                {
                    // Types no longer required are removed, so switching marine infrastructure off
                    // drops the blowers.
                    if (SubComponentExists(subComponentType))
                    {
                        subProject.RemoveComponent(GetSubComponent(subComponentType));
                    }
                }
            }
        }

        /// <summary>
        /// Gas compression is always required; the blowers only when an adapter exists and reports
        /// marine infrastructure.
        /// </summary>
        internal bool IsComponentRequired(VapourHandlingSubComponentType subComponentType)
        {
            bool required = false;

            switch (subComponentType)
            {
                case VapourHandlingSubComponentType.VapourHandlingGasCompression:
                    // Always show
                    required = true;
                    break;

                case VapourHandlingSubComponentType.VapourHandlingVapourReturnBlowers:
                    // The null check lets the name-only constructor configure the sub-project with
                    // gas compression alone.
                    if (_Adapter != null && _Adapter.MarineInfrastructurePresent)
                    {
                        required = true;
                    }
                    // Show is Marine Infrastructure used is set, 
                    // else hidden
                    break;

                default:
                    // Enum values beyond the two known kinds stop configuration with an exception.
                    throw new ApplicationException("Invalid vapour handling sub component");
            }

            return required;
        }

        /// <summary>
        /// Null when the sub component is missing or is not a GasCompression.
        /// </summary>
        public GasCompression GasCompression
        {
            get
            {
                QFieldDevSubComponent subComponent = null;

                subComponent = subProject.FindSubComponentByName(GAS_COMPRESSION);

                if (subComponent != null)
                    return subComponent as GasCompression;

                return null;
            }
        }

        /// <summary>
        /// Same lookup for the blower sub component; null whenever marine infrastructure is off.
        /// </summary>
        public GasCompression VapourReturnBlower
        {
            get
            {
                QFieldDevSubComponent subComponent = null;

                subComponent = subProject.FindSubComponentByName(VAPOUR_RETURN_BLOWERS);

                if (subComponent != null)
                    return subComponent as GasCompression;

                return null;
            }
        }

        #region IVersionCompatibilityMissingQValue Members

        ///<summary>
        ///For provding missing QValues for compatibility older project version
        ///</summary>
        public QValue ProvideMissingQValue(string QValueName)
        {
            // The bag is created on the first request; each known name gets a holder typed and
            // unit-categorised like the sub component value it will overwrite, and unknown names
            // return null.
            if (this._compatibilityProps == null)
            {
                this._compatibilityProps = new QProperties();
            }

            QValue missingValue = null;

            switch (QValueName)
            {
                case CompatibilityPropertyNames.VapourReturnBlowerDesignQuantity:
                    missingValue = this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.VapourReturnBlowerDesignQuantity,
                        QValueType.Real,
                        QUnitCategoryID.GasStandardFlow);
                    break;

                case CompatibilityPropertyNames.VapourReturnBlowerSuctionPressure:
                    missingValue = this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.VapourReturnBlowerSuctionPressure,
                        QValueType.Real,
                        QUnitCategoryID.Pressure);
                    break;

                case CompatibilityPropertyNames.DesignDutyPerVapourReturnBlower:
                    missingValue = this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.DesignDutyPerVapourReturnBlower,
                        QValueType.Real,
                        QUnitCategoryID.Dimensionless);
                    break;

                case CompatibilityPropertyNames.NumberOfVapourReturnBlowers:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.NumberOfVapourReturnBlowers,
                        QValueType.Integer,
                        QUnitCategoryID.Dimensionless);
                    break;

                case CompatibilityPropertyNames.VapourReturnBlowerDischargePressure:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.VapourReturnBlowerDischargePressure,
                        QValueType.Real,
                        QUnitCategoryID.Pressure);
                    break;
                    
                case CompatibilityPropertyNames.VapourReturnBlowerPower:
                    missingValue = this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.VapourReturnBlowerPower,
                        QValueType.Real,
                        QUnitCategoryID.PowerLarge);
                    break;

                case CompatibilityPropertyNames.VapourReturnBlowerWeight:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.VapourReturnBlowerWeight,
                        QValueType.Real,
                        QUnitCategoryID.MassLarge);
                    break;

                case CompatibilityPropertyNames.DeratedPower:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.DeratedPower,
                        QValueType.Real,
                        QUnitCategoryID.PowerLarge);
                    break;

                case CompatibilityPropertyNames.DischargePressure:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.DischargePressure,
                        QValueType.Real,
                        QUnitCategoryID.Pressure);
                    break;

                case CompatibilityPropertyNames.DriverType:
                    // Option 0, "None", is offered alongside the two driver types that
                    // UIDriverTypes lists.
                    QValueEnumOption[] list = new[]{
                            new QValueEnumOption(0, "None"),
                            new QValueEnumOption((int)GasCompression.DriverType.Electric, "Electric"),
                            new QValueEnumOption((int)GasCompression.DriverType.Turbine, "Turbine")
                        };

                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.DriverType, list);
                    break;

                case CompatibilityPropertyNames.DutyPercentPerCompressor:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.DutyPercentPerCompressor,
                        QValueType.Real,
                        QUnitCategoryID.Dimensionless);
                    break;

                case CompatibilityPropertyNames.NumberCompressors:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.NumberCompressors,
                        QValueType.Integer,
                        QUnitCategoryID.Dimensionless);
                    break;

                case CompatibilityPropertyNames.Power:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.Power,
                        QValueType.Real,
                        QUnitCategoryID.PowerLarge);
                    break;

                case CompatibilityPropertyNames.TurbineModelId:                    
                    // Need to create the QValueList here to make pull turbine model list from the gas

                    TurbineMechanicalDriveData turbineCompressionData = new TurbineMechanicalDriveData(DevelopmentLocation.Onshore);
                                      
                    // The turbine options are built from the onshore turbine mechanical drive
                    // data.
                    missingValue = this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.TurbineModelId, turbineCompressionData.GetTurbineEnumOptionsList());
                    break;

                case CompatibilityPropertyNames.TurbineRating:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.TurbineRating,
                        QValueType.Real,
                        QUnitCategoryID.PowerLarge);
                    break;

                case CompatibilityPropertyNames.WeightCompressors:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.WeightCompressors,
                        QValueType.Real,
                        QUnitCategoryID.MassLarge);
                    break;

                case CompatibilityPropertyNames.WeightScrubbers:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.WeightScrubbers,
                        QValueType.Real,
                        QUnitCategoryID.MassLarge);
                    break;

                case CompatibilityPropertyNames.DeratingFactor:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.DeratingFactor,
                        QValueType.Real,
                        QUnitCategoryID.Dimensionless);
                    break;

                case CompatibilityPropertyNames.GasCompressionDesignQuantity:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.GasCompressionDesignQuantity,
                        QValueType.Real,
                        QUnitCategoryID.GasStandardFlow);
                    break;

                case CompatibilityPropertyNames.GasCompressionSuctionPressure:
                    missingValue =
                        this._compatibilityProps.CreateProperty(
                        CompatibilityPropertyNames.GasCompressionSuctionPressure,
                        QValueType.Real,
                        QUnitCategoryID.Pressure);
                    break;
            }

            return missingValue;
        }

        #endregion
    }
}
