/*
 * Works out a platform's electrical power demand and related weights as named values in _qPropTE,
 * each filled by an attribute-tagged method that reads the adapter, other local values or the
 * solar source database. A sub-project holding one PowerShared component is built by
 * CreateConfiguration and reached through PowerGenerationAndDistribution. Calculate runs the local
 * calculations before calculating that sub-project, and Recalculate ends by recalculating two
 * PowerShared values. When an old file asks ProvideMissingQValue for values that now belong to
 * PowerShared, a detached PowerShared is built to hold them, and the next CreateConfiguration
 * adopts it. An optional solar PV chain feeds the equipment list from GetEquipment.
 */
#region

using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

#endregion

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// IQTechnicalEngine and IGasTurbineCount are implemented explicitly, so those members are
    /// reached only through the interfaces. subProject and SubProject are not declared here and are
    /// inherited.
    /// </summary>
    public class PowerRequirements : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent,
        IVersionCompatibilityMissingQValue, IRecalculable, EquipmentList.IEquipmentSystem, IGasTurbineCount
    {
        #region Fields
        /// <summary>
        /// Set only by ProvideMissingQValue while an old file supplies legacy values. While it is
        /// non-null, CreateConfiguration adopts this component instead of building a new one and
        /// then clears the field, and Calculate rebuilds the configuration first so the adoption
        /// happens before anything is calculated.
        /// </summary>
        PowerShared _VersionCompatibilityPowerShared;
        #endregion

        #region ctor

        /// <summary>
        /// Construction order matters: the property store is built from the PropertyName
        /// attributes, the calculations are registered, and only then is the sub-project created,
        /// so a new instance always has a non-null subProject holding one PowerShared.
        /// </summary>
        internal PowerRequirements( string name, IPowerRequirementsAdapter powerRequirementsAdapter ) : base( name )
        {
            // Adapter is get-only and set only here. Every later read of external data goes
            // through this one object.
            Adapter = powerRequirementsAdapter;

            // Uses the nested PropertyName class, whose constants carry QValueDefinition and
            // validator attributes, as the list of values this component holds.
            InitCapexPropertiesFromAttributes( typeof( PropertyName ) );

            // The lambda reads Adapter each time it is invoked instead of capturing a value now.
            InitTechnicalCalculations( () => Adapter );
            // Runs last, because CreateSubComponent passes this to the TopsidesPowerSharedAdapter
            // it builds.
            CreateConfiguration();
        }

        #endregion

        #region IQTechnicalEngine Implementation

        /// <summary>
        /// This is the same _qPropTE store that PowerType, AddSolarPVPowerEquipment and the private
        /// solar helpers index by PropertyName keys.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            // The setter replaces the whole store, so later reads of _qPropTE see the new object.
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Order: an adopted legacy PowerShared is placed first, then local values are calculated,
        /// and only after that is the sub-project calculated.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // If we are dealing with a (VERY OLD) version of 2005, we need to recreate the newly source controlled subprojects. 
            if( _VersionCompatibilityPowerShared != null )
                CreateConfiguration();

            // Run the calculations. 
            TechnicalCalculationManager.Calculate();

            ( (QProject)SubProject ).CalculateAll();
        }

        #endregion

        /// <summary>
        /// Single source of external inputs: incoming cable flags and powers, per-process loads,
        /// weights, bed count, solar area, ambient temperature and wind farm supply.
        /// </summary>
        public IPowerRequirementsAdapter Adapter { get; }

        /// <summary>
        /// Lazily rebuilds the configuration, so reading this property can create state.
        /// </summary>
        public PowerShared PowerGenerationAndDistribution
        {
            get
            {
                // Guards against subProject being null by building it before the lookup.
                if( subProject == null )
                    CreateConfiguration();

                // The as cast gives null instead of throwing if the component found is not a
                // PowerShared.
                return subProject.FindComponentByType( typeof( PowerShared ) ) as PowerShared;
            }
        }

        /// <summary>
        /// Type is stored as an integer by CalculateType and cast back to the enum here.
        /// </summary>
        public PowerGenerationType PowerType
        {
            get { return (PowerGenerationType)_qPropTE[PropertyName.Type].ToInt(); }
        }

        /// <summary>
        /// Returns a weight in tonnes by one of three paths. With no incoming cable and type
        /// DistributionOnly, the AC formula is applied to the derated power. When there is an
        /// incoming cable with positive total power, the AC and/or DC formula is applied to that
        /// total and the larger result is kept. Otherwise the result is 0. Example: a DC cable
        /// only, with 100 MW incoming, gives 30 + 1.5 × 100 = 180 te.
        /// </summary>
        public double ReceiverConverterWeight_te( double deratedPower_MW )
        {
            // True when either an AC or a DC incoming cable is present.
            bool powerSuppliedByExternalSource = Adapter.HasAnyPowerCableAcIncoming || Adapter.HasAnyPowerCableDcIncoming;
            // Named as it stands; it is true exactly when PowerType is DistributionOnly.
            bool powerProducedOnPlatfom = PowerType == PowerGenerationType.DistributionOnly;
            if( !powerSuppliedByExternalSource && powerProducedOnPlatfom )
            {
                // Zero power returns 0 rather than the fixed 10 te base of the AC formula.
                if( deratedPower_MW == 0 )
                    return 0;

                //Transormer and/or Topsides (gas turbines locations)
                return CalculateAcReceiverWeight_te( deratedPower_MW );
            }
            // Both formulas below take the AC and DC powers added together, not each cable's own
            // power.
            double totalPowerFromIncomingCable_MW = Adapter.PowerCableAcIncoming_MW + Adapter.PowerCableDcIncoming_MW;
            // A non-positive total falls through to 0 even when cable flags are set.
            if( totalPowerFromIncomingCable_MW > 0 )
            {
                // A weight stays 0 when its cable kind is absent, so Math.Max picks the weight of
                // the cable kind that is present.
                double receiverWeightAc = 0;
                double receiverWeightDc = 0;
                if( Adapter.HasAnyPowerCableAcIncoming )
                    receiverWeightAc = CalculateAcReceiverWeight_te( totalPowerFromIncomingCable_MW );

                if( Adapter.HasAnyPowerCableDcIncoming )
                    receiverWeightDc = CalculateDcReceiverWeight_te( totalPowerFromIncomingCable_MW );

                //Only one true incoming AC or DC cable is possible.
                return Math.Max( receiverWeightDc, receiverWeightAc );
            }
            // Reached, for example, with no incoming cable and type GenerationAndDistribution.
            return 0; 
        }

        /// <summary>
        /// Fixed 10 te plus 0.45 te per MW; for example, 20 MW gives 10 + 9 = 19 te.
        /// </summary>
        static double CalculateAcReceiverWeight_te( double power_MW )
        {
            return 10 + 0.45 * power_MW;
        }

        /// <summary>
        /// Fixed 30 te plus 1.5 te per MW; for example, 40 MW gives 30 + 60 = 90 te.
        /// </summary>
        static double CalculateDcReceiverWeight_te( double power_MW )
        {
            return 30 + 1.5 * power_MW;
        }

        /// <summary>
        /// True exactly when any DC incoming cable exists, matching the DC branch of
        /// ReceiverConverterWeight_te.
        /// </summary>
        public bool HasHvdcConverter
        {
            get { return Adapter.HasAnyPowerCableDcIncoming; }
        }

        /// <summary>
        /// Builds one "Power generation" system with a single sub-system taken from PowerShared.
        /// The solar rows are appended to that sub-system before it is added.
        /// </summary>
        public EquipmentSystem GetEquipment()
        {
            var equimentSystem = new EquipmentSystem( "Power generation" );
            // Goes through PowerGenerationAndDistribution, so the configuration is created here if
            // it is missing.
            var powerGenerationSubSystem = PowerGenerationAndDistribution.GetEquipment();
            AddSolarPVPowerEquipment( powerGenerationSubSystem );
            equimentSystem.AddEquipmentSubSystem( powerGenerationSubSystem );
            return equimentSystem;
        }
        /// <summary>
        /// Adds nothing unless AuxiliarySolarPVPower is true. Otherwise it adds a panel row and,
        /// when SolarPowerBattery is also true, a battery row. Each row takes its dry weight from
        /// the matching calculated weight value.
        /// </summary>
        void AddSolarPVPowerEquipment( EquipmentSubSystem subSystem )
        {
            if( _qPropTE[PropertyName.AuxiliarySolarPVPower].ToBoolean() )
            {
                // Reads stored values from _qPropTE, so they reflect the last calculation.
                QValue installedCapacity = _qPropTE[PropertyName.InstallaedCapacity];
                QValue solarPvPanelSystem = _qPropTE[PropertyName.SolarPVPanelSystem];
                // The panel count is derived from the stored installed capacity and Pmax, rounded
                // down, so it matches the count used in CalculateSolarPvPanelSystemWeight.
                var numOfSolarPanels = CalculateReCalculatedNumOfSolarPanels();
                EquipmentItem solarPowerGenerationSystem = subSystem.CreateEquipmentItem();
                solarPowerGenerationSystem.AddData( EquipmentListColumn.HeadingSubsystem, solarPvPanelSystem.DisplayName );
                solarPowerGenerationSystem.AddCapacityData( installedCapacity );
                solarPowerGenerationSystem.AddData( EquipmentListColumn.DryWeight, solarPvPanelSystem );
                solarPowerGenerationSystem.AddData( EquipmentListColumn.Description,
                    string.Format( "Includes inverter, charge controllers and {0} monocrystalline solar panels", numOfSolarPanels ) );

                // A battery row can only exist alongside a panel row, because this check sits
                // inside the solar check.
                if( _qPropTE[PropertyName.SolarPowerBattery].ToBoolean() )
                {
                    QValue solarPvBatterySystem = _qPropTE[PropertyName.SolarPVBatterySystem];
                    // Reads autonomy and depth of discharge from TechnicalDatabase, while
                    // CalculateSolarPvBatterySystemWeight reads the same item ids from the
                    // SolarSource database.
                    double batteryAutonomyInDays = TechnicalDatabase.GetItem( DataItemId.SolarPauxBatteryAutonomy, QUnitID.Time_Days );
                    var DepthOfDischarge = TechnicalDatabase.GetItem( DataItemId.SolarPauxDischargeCapacity, QUnitID.Dimensionless_Dimensionless );
                    // Capacity is daily DC energy × autonomy days / depth of discharge; for
                    // example, 100 kWh/day × 2 days / 0.5 = 400 kWh. This is the same expression
                    // as the battery weight before its × 15 / 1000 step.
                    double energyStoredInBattery = ActualEnergyDCStoredByBattery_kWhrperDay() * batteryAutonomyInDays / DepthOfDischarge;

                    EquipmentItem solarPowerBackupSystem = subSystem.CreateEquipmentItem();
                    solarPowerBackupSystem.AddData( EquipmentListColumn.HeadingSubsystem, solarPvBatterySystem.DisplayName );
                    solarPowerBackupSystem.AddCapacityData( QUnitCategoryID.Energy, QUnitID.Energy_Kilowatt_hour, energyStoredInBattery );
                    solarPowerBackupSystem.AddData( EquipmentListColumn.DryWeight, solarPvBatterySystem );
                    solarPowerBackupSystem.AddData( EquipmentListColumn.Description,
                        string.Format( "Includes batteries with {0} days of autonomy, cabinets and cabling", batteryAutonomyInDays ) );
                }
            }
        }

        /// <summary>
        /// Each call replaces subProject with a fresh sub-project, so any previous PowerShared and
        /// its values are dropped. The new sub-project always ends up with exactly one component.
        /// </summary>
        public void CreateConfiguration()
        {
            // The casts to QProject below rely on this object being a QProject.
            subProject = new QFieldDevSubProject( "SubProject" );
            ( (QProject)subProject ).Clear();
            QFieldDevSubComponent subComponent;

            // Adopting the legacy component keeps the values ProvideMissingQValue loaded into it.
            if( _VersionCompatibilityPowerShared != null )
            {
                subComponent = _VersionCompatibilityPowerShared;
                // Cleared so that later calls build a new PowerShared and Calculate stops
                // rebuilding the configuration.
                _VersionCompatibilityPowerShared = null;
            }
            else
                subComponent = CreateSubComponent( (int)SubComponent.GenerationAndDistribution, "Power generation and distribution" );

            ( (QProject)subProject ).AddComponent( subComponent );
        }

        /// <summary>
        /// Recognises only GenerationAndDistribution (1000). Any other type returns null with no
        /// subtype set, while CreateConfiguration always passes 1000.
        /// </summary>
        public QFieldDevSubComponent CreateSubComponent( int subComponentType, string name )
        {
            QFieldDevSubComponent subComponent = null;
            if( subComponentType == (int)SubComponent.GenerationAndDistribution )
            {
                // The PowerShared gets an adapter built over this component, which links the
                // sub-component back to this one.
                TopsidesPowerSharedAdapter powerAdapter = new TopsidesPowerSharedAdapter( this );
                subComponent = new PowerShared( name, powerAdapter );
            }
            // The subtype is recorded only on a successfully built component.
            if( subComponent != null )
                subComponent.SubComponentSubType = subComponentType;

            return subComponent;
        }

        //no sub compononents so no code is required
        public void RemoveInvalidSubComponentProxies()
        {
        }

        // the topsides costs its sub-components itself once they are calculated
        public void SubProjectCalculatedHandler( QFieldDevComponent[] subComponents )
        {
        }

        /// <summary>
        /// Get Qvalue from PowerShared when an old database version is opened
        /// </summary>
        public QValue ProvideMissingQValue( string QValueName )
        {
            // Stays null, and is returned as null, for any name that is not one of the ten legacy
            // names.
            QValue qValue = null;
            string qValueNameInPowerRequirements = null;
            // Maps each legacy name to the PowerShared property that now holds it. For example,
            // TotalGenSets maps to CapacityTraining and Compressor maps to DriverTurbineType.
            switch( QValueName )
            {
                case VersionCompatibilityPropertyName.GenSetWeight:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.WeightGeneratorSet;
                    break;
                case VersionCompatibilityPropertyName.DistributionWeight:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.WeightDistribution;
                    break;
                case VersionCompatibilityPropertyName.EmergencyPowerWeight:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.WeightEmergency;
                    break;
                case VersionCompatibilityPropertyName.DeratingFactor:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.DeratingFactor;
                    break;
                case VersionCompatibilityPropertyName.TotalPower:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.CapacityTotalPowerDerated;
                    break;
                case VersionCompatibilityPropertyName.DesignPower:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.CapacityDesignPower;
                    break;
                case VersionCompatibilityPropertyName.TotalGenSets:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.CapacityTraining;
                    break;
                case VersionCompatibilityPropertyName.DesignDutyPerGenSet:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.CapacitySparing;
                    break;
                case VersionCompatibilityPropertyName.DriverType:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.DriverType;
                    break;
                case VersionCompatibilityPropertyName.Compressor:
                    qValueNameInPowerRequirements = PowerShared.PropertyName.DriverTurbineType;
                    break;
            }
            if( qValueNameInPowerRequirements != null )
            {
                // The detached PowerShared is built once and reused, so every legacy value
                // requested during one load comes from the same component that CreateConfiguration
                // later adopts.
                if( _VersionCompatibilityPowerShared == null )
                {
                    var subComponent = CreateSubComponent( (int)SubComponent.GenerationAndDistribution, "Power generation and distribution" );
                    _VersionCompatibilityPowerShared = (PowerShared)subComponent;
                }
                // The QValue is taken from that component's own property store rather than from
                // _qPropTE.
                qValue = ( (IQTechnicalEngine)_VersionCompatibilityPowerShared ).Properties[qValueNameInPowerRequirements];
            }
            return qValue;
        }

        /// <summary>
        /// This Method will be called when a QValue with flag upToDate=false is present in a component
        /// This method will find out which QValues have to be recalculated based on the name of the QValue supplied or can return "null"
        /// I calculates the new value of the QValue supplied in some cases with the value of the supporting QValues
        /// </summary>
        public QValueList Recalculate( QValue ValueToRecalculate )
        {
            // Results are appended in order: the local recalculation of the named value, then
            // PowerShared's derating ambient temperature chain, then its emergency weight. Both
            // PowerShared steps run whatever value was passed in.
            QValueList recalculatedValues = new QValueList();
            recalculatedValues.Append( TechnicalCalculationManager.Calculate( ValueToRecalculate.Name ) );
            recalculatedValues.Append( CalculatePowerSharedPowersAndDrivers() );
            recalculatedValues.Append( CalculatePowerSharedEmergencyWeight() );
            return recalculatedValues;

        }

        /// <summary>
        /// This and the following single-source methods copy one adapter figure in MW into their
        /// named value through ParseWithinLimits. Their attributes list no local inputs.
        /// </summary>
        [QValueCalculation( PropertyName.OilCondProcessing )]
        private void CalculateOilCondProcessing( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.OilCondProcessing_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.OilCondExportPump )]
        private void CalculateOilCondExportPump( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.OilCondExportPump_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.GasCooling )]
        private void CalculateGasCooling( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.GasCooling_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.GasDehydration )]
        private void CalculateGasDehydration( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.GasDehydration_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.AcidGasRemoval )]
        private void CalculateAcidGasRemoval( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.AcidGasRemoval_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.DewpointControl )]
        private void CalculateDewpointControl( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.DewpointControl_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.Stabilisation )]
        private void CalculateStabilisation( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.Stabilisation_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.FlashGasCompression )]
        private void CalculateFlashGasCompression( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.FlashGasCompression_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.ExportCompresion )]
        private void CalculateExportCompresion( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.ExportCompression_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.GasLiftCompression )]
        private void CalculateGasLiftCompression( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.GasLiftCompression_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.GasInjectionCompression )]
        private void CalculateGasInjectionCompression( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.GasInjectionCompression_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.WaterInjectionPower )]
        private void CalculateWaterInjectionPower( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.WaterInjectionPower_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.CustomEquipment )]
        private void CalculateCustomEquipment( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.CustomEquipment_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.Quarters )]
        private void CalculateQuarters( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.Quarters_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.DownholeEquipment )]
        private void CalculateDownholeEquipment( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.DownholeEquipment_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.Utilities )]
        private void CalculateUtilities( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // Reads the adapter's UtilitiesPower, still treated as megawatts.
            args.Result.ParseWithinLimits( args.Adapter.UtilitiesPower, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.SeawaterLift )]
        private void CalculateSeawaterLift( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.SeawaterLiftPower, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.Drilling )]
        private void CalculateDrilling( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.Drilling_MW, QUnitID.Mechanical_power_Megawatts );
        }

        /// <summary>
        /// Base load in MW is 0 when spare generation capacity exists. Otherwise it is 0.00125 ×
        /// utility weight + 0.00075 × process weight + 0.002 × beds. For example, 2000 te, 4000 te
        /// and 100 beds give 2.5 + 3 + 0.2 = 5.7 MW.
        /// </summary>
        [QValueCalculation( PropertyName.BaseLoad )]
        private void CalculateBaseLoad( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            double baseLoadPower;
            // Reads the Adapter property directly rather than args.Adapter.
            if( Adapter.HasSparePowerGenerationCapacity )
                baseLoadPower = 0.0;
            else
            {
                double utilitiesWeightTonnes = Adapter.UtilityWeight_tonnes;
                double processEquipmentWeightTonnes = Adapter.ProcessEquipmentWeightTe;
                baseLoadPower = 0.00125 * utilitiesWeightTonnes + 0.00075 * processEquipmentWeightTonnes + 0.002 * Adapter.NumberOfBedsRequiringPower;
            }

            // Electrical buildings add 5%, so 5.7 MW becomes 5.985 MW; a zero base load stays 0.
            if( Adapter.HasElectricalBuildings )
                baseLoadPower *= 1.05;

            args.Result.ParseWithinLimits( baseLoadPower, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.Subsea )]
        private void CalculateSubsea( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.SubseaPower_MW, QUnitID.Mechanical_power_Megawatts );
        }

        [QValueCalculation( PropertyName.ExternalPower )]
        private void CalculateExternalPower( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            args.Result.ParseWithinLimits( args.Adapter.ExternalPower_MW, QUnitID.Mechanical_power_Megawatts );
        }

        /// <summary>
        /// The attribute names the result first and then its 21 local inputs. A new load must be
        /// added both here and to the sum below, or it will not be counted.
        /// </summary>
        [QValueCalculation( PropertyName.RequirementTotalDemand, PropertyName.OilCondExportPump, PropertyName.OilCondProcessing,
            PropertyName.GasCooling, PropertyName.GasDehydration, PropertyName.AcidGasRemoval, PropertyName.DewpointControl,
            PropertyName.Stabilisation, PropertyName.ExportCompresion, PropertyName.FlashGasCompression, PropertyName.GasInjectionCompression,
            PropertyName.GasLiftCompression, PropertyName.WaterInjectionPower, PropertyName.CustomEquipment, PropertyName.Quarters, PropertyName.Drilling,
            PropertyName.DownholeEquipment, PropertyName.Utilities, PropertyName.SeawaterLift, PropertyName.BaseLoad, PropertyName.Subsea, PropertyName.ExternalPower
        )]
        private void CalculateRequirementTotalDemand( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // Each input is converted to kilowatts before adding, so inputs shown in different
            // units still sum correctly. OffshoreWindFarmPower is not part of the sum.
            double totalPowerRequirement = 0;

            totalPowerRequirement += args.LocalInputs[PropertyName.OilCondExportPump].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.OilCondProcessing].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.GasCooling].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.GasDehydration].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.AcidGasRemoval].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.DewpointControl].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.Stabilisation].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.ExportCompresion].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.FlashGasCompression].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.GasInjectionCompression].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.GasLiftCompression].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.WaterInjectionPower].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.CustomEquipment].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.Quarters].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.Drilling].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.DownholeEquipment].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.Utilities].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.SeawaterLift].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.BaseLoad].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.Subsea].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            totalPowerRequirement += args.LocalInputs[PropertyName.ExternalPower].ToDouble( QUnitID.Mechanical_power_Kilowatts );


            args.Result.ParseWithinLimits( totalPowerRequirement, QUnitID.Mechanical_power_Kilowatts );
        }

        /// <summary>
        /// Depends only on BaseLoad and Drilling, so it is recalculated when either changes.
        /// </summary>
        [QValueCalculation( PropertyName.EmergencyPower, PropertyName.BaseLoad, PropertyName.Drilling )]
        private void CalculateEmergencyPower( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            double baseLoadPower = args.LocalInputs[PropertyName.BaseLoad].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            double drillingPower = args.LocalInputs[PropertyName.Drilling].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            // Emergency power is base load plus 8% of drilling; for example, 5000 kW + 0.08 ×
            // 10000 kW = 5800 kW.
            args.Result.ParseWithinLimits( baseLoadPower + drillingPower * 0.08, QUnitID.Mechanical_power_Kilowatts );
        }

        [QValueCalculation( PropertyName.Type )]
        void CalculateType( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // The result is stored as an integer and read back through PowerType.
            var type = Adapter.IsGenerationRequired ? PowerGenerationType.GenerationAndDistribution : PowerGenerationType.DistributionOnly;
            args.Result.Parse( (int)type );
        }

        /// <summary>
        /// The computed default is false. While it stays false, the solar values below that check
        /// it reset to null and AddSolarPVPowerEquipment adds no rows.
        /// </summary>
        [QValueCalculation( PropertyName.AuxiliarySolarPVPower )]
        void CalculateAuxiliarySolarPower( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {

            args.Result.Parse( false );
        }

        [QValueCalculation( PropertyName.SolarPowerBattery, PropertyName.AuxiliarySolarPVPower )]
        void CalculateSolarPowerBattery( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // With solar off, the battery value is reset to null rather than set to false.
            if( args.LocalInputs[PropertyName.AuxiliarySolarPVPower].ToBoolean() )
                args.Result.Parse( true );
            else
                args.Result.ResetToNull();
        }

        /// <summary>
        /// The empty input list means only the SolarSource database and the adapter feed this
        /// value.
        /// </summary>
        [QValueCalculation( PropertyName.SolarEnergyGeneratedPerPanel, QValueCalculationDatabase.SolarSource, new string[] { } )]
        void CalculateSolarEnergyGeneratedPerPanel( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // Irradiance is in W/m², and dividing it by 1000 scales the output by the ratio of
            // irradiance to 1000 W/m².
            var solarIrradianceNOCT = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxSolarIrradianceNOCT, QUnitID.Radiation_Watts_per_square_metre );
            double temperatureAtSTC = 25;
            //20 plus adjustment factor
            double ambientTempNOCT = args.Adapter.AmbientTemperature_degC + 31.25;
            // Percent per degree, divided by 100 below.
            var temperatureCoefficientOfMaximumPower = -0.31;
            var derating = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxDeratingFactor, QUnitID.Dimensionless_Dimensionless );
            // Pmax in W × (1 + (-0.31 / 100) × (ambient + 31.25 - 25)) × (1 - derating) ×
            // irradiance / 1000. For example, Pmax 400, ambient 20, derating 0.1 and irradiance
            // 800 give 400 × 0.918625 × 0.9 × 0.8 ≈ 264.56, stored with the kilowatt unit.
            double eSolarOutput_kWperPanel = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxPmax, QUnitID.Mechanical_power_Watts ) *
                                             ( 1 + temperatureCoefficientOfMaximumPower / 100 * ( ambientTempNOCT - temperatureAtSTC ) ) * ( 1 - derating ) *
                                             solarIrradianceNOCT / 1000;
            args.Result.ParseWithinLimits( eSolarOutput_kWperPanel, QUnitID.Mechanical_power_Kilowatts );
        }

        [QValueCalculation( PropertyName.MaximumNoOfPanelsAvailable, QValueCalculationDatabase.SolarSource, new string[] { } )]
        void CalculateMaximumNoOfPanelsAvailable( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // Available area comes from the adapter in square metres.
            double areaForSolarPanels = args.Adapter.AreaForSolarPanels_m2;
            double areaReductionDueToTilting = 0.15;
            // Each panel is counted as occupying 85% of its database surface, reduced for tilt.
            double areaOfSolarPanel = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxPanelSurfaceShape, QUnitID.Area_Square_metre ) * ( 1 - areaReductionDueToTilting );
            // Rounded down to whole panels; for example, 1000 m² / (2 m² × 0.85) ≈ 588.2 gives
            // 588.
            double maximumPanelsAvailable = Maths.RoundDown( areaForSolarPanels / areaOfSolarPanel );
            args.Result.ParseWithinLimits( maximumPanelsAvailable, QUnitID.Dimensionless_Dimensionless );
        }

        [QValueCalculation( PropertyName.PowerDemand, QValueCalculationDatabase.SolarSource, new[] { PropertyName.AuxiliarySolarPVPower, PropertyName.SolarPowerBattery, PropertyName.SolarEnergyGeneratedPerPanel, PropertyName.MaximumNoOfPanelsAvailable } )]
        void CalculateSolarPowerDemand( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // Null when solar is off; otherwise it scales the output of all panels that fit.
            bool auxiliarySolarEnabled = args.LocalInputs[PropertyName.AuxiliarySolarPVPower].ToBoolean();
            bool batteryEnabled = args.LocalInputs[PropertyName.SolarPowerBattery].ToBoolean();
            double eSolarOutput_kWperPanel = args.LocalInputs[PropertyName.SolarEnergyGeneratedPerPanel].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            var solarIrradianceNOCT_kwperPanel = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxSolarIrradianceNOCT, QUnitID.Radiation_Watts_per_square_metre );
            if( auxiliarySolarEnabled )
            {
                double maximumPanelEnergyGenerated_KWh = args.LocalInputs[PropertyName.MaximumNoOfPanelsAvailable].ToDouble( QUnitID.Dimensionless_Dimensionless ) * eSolarOutput_kWperPanel;
                double systemOutputWithBattery;
                if( batteryEnabled )
                {
                    // Daily operating hours, read as a dimensionless database item.
                    var psupplyDuration_hrPerDay = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxOperationTime, QUnitID.Dimensionless_Dimensionless );
                    var inverterEfficiency = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxInverterEfficiency, QUnitID.Dimensionless_Dimensionless );
                    // With a battery: panels' output / operating hours × inverter efficiency ×
                    // 0.97 / 24.
                    systemOutputWithBattery = 1 * ( maximumPanelEnergyGenerated_KWh / psupplyDuration_hrPerDay * inverterEfficiency * 0.97 / 24 );
                }
                else
                    systemOutputWithBattery = maximumPanelEnergyGenerated_KWh * 0.97 / solarIrradianceNOCT_kwperPanel * 1;
                // The result is halved, so the 188.6 example gives about 94.3 kW.
                double powerDemand_kW = systemOutputWithBattery / 2;
                args.Result.ParseWithinLimits( powerDemand_kW, QUnitID.Mechanical_power_Kilowatts );
            }
            else
                args.Result.ResetToNull();
        }

        /// <summary>
        /// Null when solar is off. Otherwise the panel count is rounded up and capped at
        /// MaximumNoOfPanelsAvailable, then multiplied by Pmax in watts and divided by 1000 to give
        /// kW.
        /// </summary>
        [QValueCalculation( PropertyName.InstallaedCapacity, QValueCalculationDatabase.SolarSource, new[] { PropertyName.AuxiliarySolarPVPower, PropertyName.PowerDemand, PropertyName.SolarPowerBattery, PropertyName.SolarEnergyGeneratedPerPanel, PropertyName.MaximumNoOfPanelsAvailable } )]
        void CalculateSolarInstalledCapacity( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            bool auxiliarySolarEnabled = args.LocalInputs[PropertyName.AuxiliarySolarPVPower].ToBoolean();
            bool batteryEnabled = args.LocalInputs[PropertyName.SolarPowerBattery].ToBoolean();
            double powerDemand_kW = args.LocalInputs[PropertyName.PowerDemand].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            double eSolarOutput_kWperPanel = args.LocalInputs[PropertyName.SolarEnergyGeneratedPerPanel].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            if( auxiliarySolarEnabled )
            {
                double maximumPanelsAvailable = args.LocalInputs[PropertyName.MaximumNoOfPanelsAvailable].ToDouble( QUnitID.Dimensionless_Dimensionless );
                var solarIrradianceNOCT_kwperPanel = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxSolarIrradianceNOCT, QUnitID.Radiation_Watts_per_square_metre );
                var solarPanelRatedPower = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxPmax, QUnitID.Mechanical_power_Watts );
                var usageTime_hrperDay = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxOperationTime, QUnitID.Dimensionless_Dimensionless );
                var inverterEfficiency = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxInverterEfficiency, QUnitID.Dimensionless_Dimensionless );
                // The battery count inverts the battery branch of CalculateSolarPowerDemand. When
                // PowerDemand holds its computed value, this gives about half the available
                // panels.
                double numOfPanelsWithBattery = Maths.RoundUp( powerDemand_kW / 1 * 24 / 0.97 / inverterEfficiency * usageTime_hrperDay / eSolarOutput_kWperPanel );
                // The no-battery count inverts the other branch the same way. For example, 588
                // available panels give about 294, and × 400 W / 1000 ≈ 117.6 kW.
                double numOfPanelsWithoutBattery = Maths.RoundUp( powerDemand_kW / 1 * solarIrradianceNOCT_kwperPanel / 0.97 / eSolarOutput_kWperPanel, 0 );
                // A user-entered demand above what fits is limited by the available panel count.
                double calculatedActualNumOfPanels = Math.Min( batteryEnabled ? numOfPanelsWithBattery : numOfPanelsWithoutBattery, maximumPanelsAvailable );
                double solarPanelCapacityInKw = calculatedActualNumOfPanels * solarPanelRatedPower / 1000;
                args.Result.ParseWithinLimits( solarPanelCapacityInKw, QUnitID.Mechanical_power_Kilowatts );
            }
            else
                args.Result.ResetToNull();
        }

        [QValueCalculation( PropertyName.SolarPVPanelSystem, QValueCalculationDatabase.SolarSource, new[] { PropertyName.SolarPowerBattery, PropertyName.AuxiliarySolarPVPower, PropertyName.PowerDemand, PropertyName.InstallaedCapacity, PropertyName.SolarEnergyGeneratedPerPanel } )]
        void CalculateSolarPvPanelSystemWeight( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // The total in tonnes is panels + charge controllers + inverter. It is null when solar
            // is off.
            bool auxiliarySolarEnabled = args.LocalInputs[PropertyName.AuxiliarySolarPVPower].ToBoolean();
            bool batteryEnabled = args.LocalInputs[PropertyName.SolarPowerBattery].ToBoolean();
            double powerDemand_kW = args.LocalInputs[PropertyName.PowerDemand].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            double eSolarOutput_kWperPanel = args.LocalInputs[PropertyName.SolarEnergyGeneratedPerPanel].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            double weightInTonne = 0.0;
            if( auxiliarySolarEnabled )
            {
                double solarIrradianceNOCT = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxSolarIrradianceNOCT, QUnitID.Radiation_Watts_per_square_metre );
                // The count comes from the stored installed capacity, not from LocalInputs.
                double calculatedActualNumOfPanels = CalculateReCalculatedNumOfSolarPanels();
                var depthOfDischarge = 1.0;
                var inverterEfficiency = 0.97;
                // The 24 and the depth of discharge cancel, so this equals the demand in kW.
                double energyProducedFromSolarPanels = powerDemand_kW / 1 * 24 * depthOfDischarge / 24;
                double energyNeededToGenerateByPanels = calculatedActualNumOfPanels * eSolarOutput_kWperPanel * inverterEfficiency / solarIrradianceNOCT * depthOfDischarge;
                // Inverter sizing uses demand with a battery and panel output otherwise, × 0.065 ×
                // 1.25. For example, 94.3 kW gives about 7.66 te.
                var weightOfInverter_te = ( ( batteryEnabled ? energyProducedFromSolarPanels : energyNeededToGenerateByPanels ) * 0.065 * 1.25 );
                // One controller per six panels, rounded up; 294 panels need 49, which weigh 49 ×
                // 7 / 1000 = 0.343 te.
                var numOfChargeControllers = Maths.RoundUp( calculatedActualNumOfPanels / 6, 0 );
                var weightPerChargeController_te = 7 * numOfChargeControllers / 1000;
                // At 34.4 kg per panel, 294 panels weigh about 10.11 te.
                var weightOfSolarPanel_te = calculatedActualNumOfPanels * ( 34.4 / 1000 );
                weightInTonne = weightOfSolarPanel_te + weightPerChargeController_te + weightOfInverter_te;
                args.Result.ParseWithinLimits( weightInTonne, QUnitID.Mass_Tonnes );
            }
            else
                args.Result.ResetToNull();
        }


        [QValueCalculation( PropertyName.SolarPVBatterySystem, QValueCalculationDatabase.SolarSource, new[] { PropertyName.SolarPowerBattery, PropertyName.PowerDemand } )]
        void CalculateSolarPvBatterySystemWeight( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // Depends only on the battery flag, so a null battery value also yields null here.
            bool batteryEnabled = args.LocalInputs[PropertyName.SolarPowerBattery].ToBoolean();
            double weightInTonne = 0.0;
            if( batteryEnabled )
            {
                double energyStoredInBattery = ActualEnergyDCStoredByBattery_kWhrperDay();
                var batteryAutonomy_day = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxBatteryAutonomy, QUnitID.Time_Days );
                var depthOfDischarge = args.Databases[QValueCalculationDatabase.SolarSource].GetItem( DataItemId.SolarPauxDischargeCapacity, QUnitID.Dimensionless_Dimensionless );
                // The weight is daily energy × autonomy / depth of discharge × 15 / 1000. For
                // example, 100 × 2 / 0.5 × 15 / 1000 = 6 te.
                weightInTonne = energyStoredInBattery * batteryAutonomy_day / depthOfDischarge * 15 / 1000;
                args.Result.ParseWithinLimits( weightInTonne, QUnitID.Mass_Tonnes );
            }
            else
                args.Result.ResetToNull();
        }

        [QValueCalculation( PropertyName.OffshoreWindFarmPower )]
        void CalculateOffshoreWindFarmPower( IQValueCalculationArgs<IPowerRequirementsAdapter> args )
        {
            // The value is cleared when no wind farm is connected.
            if( Adapter.HasWindFarmConnected )
                args.Result.Parse( Adapter.OffshoreWindFarmPowerSuppliedMW, QUnitID.Mechanical_power_Megawatts );
            else
                args.Result.ResetToNull();
        }

        /// <summary>
        /// Starts PowerShared's recalculation from its derating ambient temperature value.
        /// </summary>
        QValueList CalculatePowerSharedPowersAndDrivers()
        {
            return CalculatePowerShared( PowerShared.PropertyName.DeratingAmbientTemperature );
        }

        QValueList CalculatePowerSharedEmergencyWeight()
        {
            return CalculatePowerShared( PowerShared.PropertyName.WeightEmergency );
        }

        /// <summary>
        /// Resolves PowerShared through the lazy property, finds the named property in its store,
        /// and returns whatever that component's Recalculate yields.
        /// </summary>
        QValueList CalculatePowerShared( string powerSharedPropertyName )
        {
            var powerShared = PowerGenerationAndDistribution;
            var powerSharedProperties = ( (IQTechnicalEngine)powerShared ).Properties;
            return powerShared.Recalculate( powerSharedProperties[powerSharedPropertyName] );
        }

        private double CalculateReCalculatedNumOfSolarPanels()
        {
            // Read from _qPropTE, so this is the stored capacity, not a value in the middle of a
            // calculation.
            double installedCapacity = _qPropTE[PropertyName.InstallaedCapacity].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            double eSolarOutput_kWperPanel = TechnicalDatabase.GetItem( DataItemId.SolarPauxPmax, QUnitID.Mechanical_power_Watts );
            // Rounds down the kW back to whole panels; for example, 117.6 kW × 1000 / 400 W = 294.
            double numOfPanelsWithBattery = Maths.RoundDown( installedCapacity * 1000 / eSolarOutput_kWperPanel, 0 );
            return numOfPanelsWithBattery;
        }

        /// <summary>
        /// Daily energy in kWh is demand × 24 / 0.97, then divided again by the database inverter
        /// efficiency. For example, 10 kW with an efficiency of 0.95 gives 240 / 0.97 / 0.95 ≈
        /// 260.4.
        /// </summary>
        private double ActualEnergyDCStoredByBattery_kWhrperDay()
        {
            double usageTime_hrperDay = 24;
            double inverterEfficiency = 0.97;
            double deratedPower_kW = _qPropTE[PropertyName.PowerDemand].ToDouble( QUnitID.Mechanical_power_Kilowatts );
            double energyNeededToGenerateByPanels = deratedPower_kW / 1 * usageTime_hrperDay / inverterEfficiency;
            var databaseInverterEfficiency = TechnicalDatabase.GetItem( DataItemId.SolarPauxInverterEfficiency, QUnitID.Dimensionless_Dimensionless );
            return energyNeededToGenerateByPanels / databaseInverterEfficiency;
        }

        public enum DriverType
        {
            Turbine = 1,
            DieselGas = 2
        }

        /// <summary>
        /// Each constant's text is the key used in _qPropTE and LocalInputs. Changing the text
        /// changes the key for every lookup, and the attributes give each value its display name,
        /// type and unit category.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition( "OilCondProcessing", "Oil processing", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string OilCondProcessing = "OilCondProcessing";

            [QValueDefinition( "OilCondExportPump", "Oil export pumping", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string OilCondExportPump = "OilCondExportPump";

            [QValueDefinition( "GasCooling", "Gas cooling", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string GasCooling = "GasCooling";

            [QValueDefinition( "GasDehydration", "Gas dehydration", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string GasDehydration = "GasDehydration";

            [QValueDefinition( "AcidGasRemoval", "Acid gas removal", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string AcidGasRemoval = "AcidGasRemoval";

            [QValueDefinition( "DewpointControl", "Dewpoint control", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string DewpointControl = "DewpointControl";

            [QValueDefinition( "Stabilisation", "Stabilisation", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string Stabilisation = "Stabilisation";

            [QValueDefinition( "ExportCompresion", "Export compression", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string ExportCompresion = "ExportCompresion";

            [QValueDefinition( "FlashGasCompression", "Flash gas compression", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string FlashGasCompression = "FlashGasCompression";

            [QValueDefinition( "GasLiftCompression", "Gas lift compression", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string GasLiftCompression = "GasLiftCompression";

            [QValueDefinition( "GasInjectionCompression", "Gas injection compression", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string GasInjectionCompression = "GasInjectionCompression";

            [QValueDefinition( "WaterInjectionPower", "Water injection power", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string WaterInjectionPower = "WaterInjectionPower";

            [QValueDefinition( "CustomEquipment", "Custom equipment", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string CustomEquipment = "CustomEquipment";

            [QValueDefinition( "Quarters", "Quarters", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string Quarters = "Quarters";

            [QValueDefinition( "Drilling", "Drilling", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string Drilling = "Drilling";

            [QValueDefinition( "DownholeEquipment", "Downhole equipment", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string DownholeEquipment = "DownholeEquipment";

            [QValueDefinition( "Utilities", "Utilities", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string Utilities = "Utilities";

            [QValueDefinition( "SeawaterLift", "Seawater lift", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string SeawaterLift = "SeawaterLift";

            [QValueDefinition( "BaseLoad", "Base load", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string BaseLoad = "BaseLoad";

            [QValueDefinition( "Subsea", "Subsea", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string Subsea = "Subsea";

            [QValueDefinition( "ExternalPower", "External power", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string ExternalPower = "ExternalPower";

            /// <summary>
            /// Stored in the PowerLarge category, although CalculateRequirementTotalDemand writes
            /// it in kilowatts; ParseWithinLimits receives the unit with the number.
            /// </summary>
            [QValueDefinition( "RequirementTotalDemand", "Total demand", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string RequirementTotalDemand = "RequirementTotalDemand";

            [QValueDefinition( "EmergencyPower", "Emergency power", QValueType.Real, QUnitCategoryID.PowerLarge )]
            [QValueValidatorPowerRequirement]
            public const string EmergencyPower = "EmergencyPower";

            /// <summary>
            /// Has no power validator, unlike the demand entries above it.
            /// </summary>
            [QValueDefinition( "OffshoreWindFarmPower", "Offshore wind farm power", QValueType.Real, QUnitCategoryID.PowerLarge )]
            public const string OffshoreWindFarmPower = "OffshoreWindFarmPower";


            /// <summary>
            /// The two solar flags are boolean values with no unit category.
            /// </summary>
            [QValueDefinition( "AuxiliarySolarPVPower", "Auxiliary solar PV power", QValueType.Boolean )]
            public const string AuxiliarySolarPVPower = "AuxiliarySolarPVPower";

            [QValueDefinition( "SolarPowerBattery", "Solar PV battery system", QValueType.Boolean )]
            public const string SolarPowerBattery = "SolarPowerBattery";

            /// <summary>
            /// The solar power values use PowerSmall with a kW validator rather than the large
            /// power category.
            /// </summary>
            [QValueDefinition( "PowerDemand", "Auxiliary solar PV power demand", QValueType.Real, QUnitCategoryID.PowerSmall )]
            [QValueValidatorKwPowerRequirement]
            public const string PowerDemand = "PowerDemand";

            [QValueDefinition( "SolarEnergyGeneratedPerPanel", "Solar energy generated per panel", QValueType.Real, QUnitCategoryID.PowerSmall )]
            public const string SolarEnergyGeneratedPerPanel = "SolarEnergyGeneratedPerPanel";

            [QValueDefinition( "MaximumNoOfPanelsAvailable", "Maximum number of panels in available space", QValueType.Real, QUnitCategoryID.Dimensionless )]
            public const string MaximumNoOfPanelsAvailable = "MaximumNoOfPanelsAvailable";

            [QValueDefinition( "InstallaedCapacity", "Auxiliary solar PV installed capacity", QValueType.Real, QUnitCategoryID.PowerSmall )]
            [QValueValidatorKwPowerRequirement]
            public const string InstallaedCapacity = "InstallaedCapacity";

            [QValueDefinition( "SolarPVPanelSystem", "Auxiliary solar PV panel system", QValueType.Real, QUnitCategoryID.MassLarge )]
            [QValueValidatorMassTonnes]
            public const string SolarPVPanelSystem = "SolarPVPanelSystem";

            [QValueDefinition( "SolarPVBatterySystem", "Auxiliary solar PV battery system", QValueType.Real, QUnitCategoryID.MassLarge )]
            [QValueValidatorMassTonnes]
            public const string SolarPVBatterySystem = "SolarPVBatterySystem";

            /// <summary>
            /// Typed by the PowerGenerationType enum, and read back through PowerType.
            /// </summary>
            [QValueDefinition( "Type", "Type", typeof( PowerGenerationType ) )]
            public const string Type = "Type";
        }

        /// <summary>
        /// These are the ten legacy names recognised by ProvideMissingQValue.
        /// </summary>
        static class VersionCompatibilityPropertyName
        {
            public const string DeratingFactor = "DeratingFactor";
            public const string TotalPower = "TotalPower";
            public const string DesignPower = "DesignPower";
            public const string TotalGenSets = "TotalGenSets";
            public const string DesignDutyPerGenSet = "DesignDutyPerGenSet";
            public const string DriverType = "DriverType";
            public const string Compressor = "Compressor";
            public const string GenSetWeight = "GenSetWeight";
            public const string DistributionWeight = "DistributionWeight";
            public const string EmergencyPowerWeight = "EmergencyPowerWeight";
        }

        /// <summary>
        /// These values match literals written directly into the solar calculations above, such as
        /// 0.97, 1.25, 6, 0.15, 25, 0.065, 15, 34.4 and 7.
        /// </summary>
        static class SolarPV
        {
            public const Double PowerFactor = 1;
            public const Double InverterOverSizing = 1.25;
            public const Double NumberOfPanelsPerChargeController = 6;
            public const Double PowerSupplyDuration_hrPerDay = 24;
            public const Double InverterEfficiency = 0.97;
            public const Double TemperatureCoefficientOfPMax_pctperC = -0.31;
            public const Double ReducedAreaDueToPanelTiltAdjustment = 0.15;
            public const Double TemperatureAtSTC_C = 25;
            public const Double NominalOperatingCellTemperature_C = 45;
            public const Double AmbientTempNOCT_C = 20;
            public const Double SolarIrridianceSTC_Wperm2 = 1000;
            public const Double SolarIrradianceNOCT_Wperm2 = 800;
            public const Double WeightInverter_teperkW = 0.065;
            public const Double WeightBattery_teperkWh = 15;
            public const Double WeightOfSolarPanel_kg = 34.4;
            public const Double WeightPerChargeController_kg = 7;
        }

        /// <summary>
        /// 1000 is both the type code passed to CreateSubComponent and the SubComponentSubType
        /// stored on the PowerShared.
        /// </summary>
        public enum SubComponent
        {
            GenerationAndDistribution = 1000
        }

        /// <summary>
        /// Counting is delegated to MachineCounter, which is given this component.
        /// </summary>
        int IGasTurbineCount.GasTurbineCount
        {
            get { return MachineCounter.GasTurbineCount( this ); }
        }
    }
}
