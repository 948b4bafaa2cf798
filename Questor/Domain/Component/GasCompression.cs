/*
 * Models a gas compression system made of up to four compressor sub-components (flash, export,
 * lift and injection) held in a sub-project and chained in that fixed order.
 * IQTechnicalEngine.Calculate drives the work. It refreshes the derating inputs and decides from
 * the adapter's flows and capacities which compressors exist, inserting or removing them and
 * restitching links. It then sizes a gas export pipeline, calculates the sub-project and rolls the
 * compressors' weights, powers, areas, turbine cost rates and driver ratings up into this
 * component's named properties. Shared state lives in that property set and in the adapter, keyed
 * by plain strings, so a name created in the constructor must match every indexer that reads it.
 * Recalculate and RecalculateProcesses handle single edited values, and the nested
 * GasCompressionPipeline copies the Pipeline_ properties out, sizes them and copies them back.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;
using static RalnoTo.Questor.QuestorShared.PipelineAndFlowlineSharedValidation;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Gas compression component.
	/// </summary>
	[XmlDefault(Ignore=true)]
	public class GasCompression : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IRecalculable, IEquipmentSystem, IGasTurbineCount, ICompressorCount
	{
		#region Fields

		/// <summary>
		/// Unit in which every flow and capacity is read by the requirement checks, so the 0.01 and
		/// 0.0 limits there are in thousand standard cubic metres per day whatever unit the
		/// adapter's values carry.
		/// </summary>
		private QUnitID _GasFlowCalculationUnit = QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_day;

		/// <summary>
		/// GasCompSubBridge: Gas compression subbridge
		/// </summary>
		private IGasCompressionAdapter subBridge;

		/// <summary>
		/// Gas compression component constants
		/// </summary>
		public const string GasCompressionName = "Gas compression";

		/// <summary>
		/// Flash gas compression constants
		/// </summary>
		public const string FlashGasName = "Flash gas compressor";

		/// <summary>
		/// Export gas compression constants
		/// </summary>
		public const string ExportGasName = "Export gas compressor";

		/// <summary>
		/// Gas lift compression constants
		/// </summary>
		public const string LiftGasName = "Lift gas compressor";

		/// <summary>
		/// Gas injection compression constants
		/// </summary>
		public const string InjectionGasName = "Injection gas compressor";

		/// <summary>
		/// Maximum number of compression stages.
		/// </summary>
		public const int MaximumNumberOfCompressionStages = 4;

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="GasCompression" /> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="adapter">The gas compression adapter.</param>
		/// <param name="isOffshore">Whether the parent component is offshore.</param>
		/// <param name="isLNGPlant">Whether the parent component is an LNG plant.</param>
		public GasCompression( string name, IGasCompressionAdapter adapter, bool isOffshore,
			bool isLNGPlant )
			: base( name, new GasCompSubProject( "Gas Compression SubProject" ), adapter )
		{
			// The adapter is kept as subBridge, which every requirement check, the derating step
			// and the pipeline set-up read; the Adapter property exposes and replaces this same
			// field.
			subBridge = adapter;
			// Subscribes SubProjectCalculatedHandler to the sub-project's calculation event so it
			// is called with the calculated sub-components.
			subProject.SubProjectCalculated += SubProjectCalculatedHandler;

			#region Create local properties (not to be localized)

			// Every property below goes into the set that IQTechnicalEngine.Properties returns as
			// _qPropTE. Later code reads them back by these exact strings, so renaming one here
			// without changing its readers breaks the lookups.
			QProperties props = ( this as IQTechnicalEngine ).Properties;
			props.CreateProperty( "IsOffshore", QValueType.Boolean, QUnitCategoryID.Dimensionless );
			props.CreateProperty( "IsLNGPlant", QValueType.Boolean, QUnitCategoryID.Dimensionless );
			// The weight, power and area properties in this block are outputs. Calculate
			// overwrites them from the sub-components on each run, and the constructor only seeds
			// most of them with zero further down.
			props.CreateProperty( "TurbineWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "ScrubbersWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "ElectricWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "CoolerRequired", QValueType.Boolean, QUnitCategoryID.Dimensionless );
			props.CreateProperty( "CoolersWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "CoolersACHEWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "CoolersElectricalLoad", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "CoolersFoundationArea", QValueType.Real, QUnitCategoryID.AreaMedium );
			props.CreateProperty( "LiftInjTurbineWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "LiftInjScrubbersWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "LiftInjElectricWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "LiftInjCoolersWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "LiftInjCoolersACHEWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			// ExpFlashTurbineRate and LiftInjTurbineRate hold the turbine cost per tonne produced
			// by GetTurbineCosts: flash and export share the first rate, lift and injection the
			// second.
			props.CreateProperty( "ExpFlashTurbineRate", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "LiftInjTurbineRate", QValueType.Real, QUnitCategoryID.MassLarge );
			// Written by CalculateDeratingFactor on each Calculate and checked by the range
			// validator attached at the end of this constructor.
			props.CreateProperty( "DeratingFactor", QValueType.Real, QUnitCategoryID.Dimensionless );
			props.CreateProperty( "FlashPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "ExportPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "InjectionLiftPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "DeratingFactorTemp", QValueType.Real, QUnitCategoryID.Temperature );
			props.CreateProperty( "Elevation", QValueType.Real, QUnitCategoryID.LengthMedium );
			props.CreateProperty( "AftercoolerHeatDuty", QValueType.Real, QUnitCategoryID.HeatDuty );
			props.CreateProperty( "AftercoolerElectricalLoad", QValueType.Real, QUnitCategoryID.PowerLarge );
			// The four Required flags are written by the requirement checks, and Recalculate and
			// RecalculateProcesses read them back to add or remove the matching compressor when a
			// user edits them.
			props.CreateProperty( "FlashRequired", QValueType.Boolean, QUnitCategoryID.Dimensionless );
			props.CreateProperty( "ExportRequired", QValueType.Boolean, QUnitCategoryID.Dimensionless );
			props.CreateProperty( "InjectionRequired", QValueType.Boolean, QUnitCategoryID.Dimensionless );
			props.CreateProperty( "LiftRequired", QValueType.Boolean, QUnitCategoryID.Dimensionless );
			props.CreateProperty( "FlashWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "InjectionWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "LiftWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "ExportWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "TotalWeight", QValueType.Real, QUnitCategoryID.MassLarge );
			props.CreateProperty( "ElectricPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "FlashElectricPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "ExportElectricPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "LiftInjElectricPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "InjectionElectricPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "LiftElectricPower", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "Area", QValueType.Real, QUnitCategoryID.AreaMedium );
			// Driver ratings are set per system by CalculateSystemDriverRating: the turbine power
			// in megawatts for a turbine-driven compressor, null for any other driver or for an
			// absent compressor.
			props.CreateProperty( "FlashGasDriverRating", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "ExportGasDriverRating", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "GasLiftDriverRating", QValueType.Real, QUnitCategoryID.PowerLarge );
			props.CreateProperty( "GasInjectionDriverRating", QValueType.Real, QUnitCategoryID.PowerLarge );

			// The Pipeline_ properties are the parent-side copy of the export line.
			// GasCompressionPipeline pulls them into its own set with SetDefaults and writes the
			// sized results back with Save.
			QValueEnumOption[] pipelineMaterials = PipelineMaterialList.EnumOptionArray( PipelineMaterialList.All() );
			props.CreateProperty( PropertyName.Pipeline_Material, pipelineMaterials );
			// Stored in the liquid volume flow category, while the pipeline's own GasFlow uses the
			// gas standard flow category, so TransferValue moves the number only through its
			// core-category conversion branch.
			props.CreateProperty( GasCompression.PropertyName.Pipeline_GasFlowrate, QValueType.Real,
				QUnitCategoryID.LiquidVolumeFlow );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_HCLiquidFlowrate, QValueType.Real, QUnitCategoryID.LiquidVolumeFlow );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_WaterFlowrate, QValueType.Real, QUnitCategoryID.LiquidVolumeFlow );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_Length, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_PressureIn, QValueType.Real,
				QUnitCategoryID.Pressure );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_PressureOut, QValueType.Real,
				QUnitCategoryID.Pressure );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_Temperature, QValueType.Real,
				QUnitCategoryID.Temperature );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_NominalDiameter, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_CorrosionAllowance, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_CladdingThickness, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( GasCompression.PropertyName.Pipeline_WallThickness, QValueType.Real,
				QUnitCategoryID.LengthMedium );

			// These two options choose which end pressure pipeline sizing keeps fixed. The parent
			// value is copied into the pipeline, but GasCompressionPipeline.SetDefaults then
			// forces the pipeline's copy to Outlet.
			QValueEnumOption[] lockedPressureColumns = new QValueEnumOption[] 
 			{ 
  				new QValueEnumOption( (Int32)PipelinePressureLocked.Inlet, "Inlet pressure" ),
				new QValueEnumOption( (Int32)PipelinePressureLocked.Outlet, "Outlet pressure" )
  			};
  			QValue lockedPressure = props.CreateProperty( PropertyName.Pipeline_PressureLocked, lockedPressureColumns );
  			lockedPressure.DisplayName = "Fixed pressure when sizing";

			// Seeds the pipeline gas molecular weight from the adapter once at construction.
			// GetGasCompressionValueGasMW may later overwrite it with the adapter's PipelineGasMW.
			props.CreateProperty( PropertyName.Pipeline_GasMW, QValueType.Real, QUnitCategoryID.Dimensionless).Assign( 
				this.Adapter.GasMW );
			// These properties use the names that pipeline sizing reads (see Common). API starts
			// at 0 degrees API and buckle arrestors start off.
			props.CreateProperty( Common.API, QValueType.Real, QUnitCategoryID.DensityLiquid).
				Parse( 0, QUnitID.Liquid_density_Degrees_API );
			props.CreateProperty( Common.BuckleArrestors, QValueType.Boolean, QUnitCategoryID.Dimensionless).
				Parse( false );

			// Flow type choices for the line. The property is set to Gas right after creation, and
			// no code in this class selects another type.
			QValueEnumOption[] quxQValueEnumOption = 
			{ 
					new QValueEnumOption((Int32)FlowType.Oil, "Oil"),
					new QValueEnumOption((Int32)FlowType.Liquid, "Liquid"),
					new QValueEnumOption((Int32)FlowType.WaterInjection, "Water injection"),
					new QValueEnumOption((Int32)FlowType.GasInjection, "Gas injection"),
					new QValueEnumOption((Int32)FlowType.Methanol, "Methanol"),
					new QValueEnumOption((Int32)FlowType.Gas, "Gas"),
					new QValueEnumOption((Int32)FlowType.TwoPhase, "Two phase"),
					new QValueEnumOption((Int32)FlowType.GasLift, "Gas lift"),
					new QValueEnumOption((Int32)FlowType.NaturalGasLiquids, "NGL"),
					new QValueEnumOption((Int32)FlowType.LPG, "LPG"),
					new QValueEnumOption((Int32)FlowType.Gasoline, "Gasoline"),
					new QValueEnumOption((Int32)FlowType.Water, "Water"),
					new QValueEnumOption((Int32)FlowType.OilAndGas, "Oil and gas"),
					new QValueEnumOption((Int32)FlowType.OilAndWater, "Oil and water"),
					new QValueEnumOption((Int32)FlowType.Other, "Other"),
					new QValueEnumOption((Int32)FlowType.Condensate, "Condensate"),
					new QValueEnumOption((Int32)FlowType.LNG, "LNG")
			};
			props.CreateProperty( Common.FlowType, quxQValueEnumOption ).Parse( (Int32)FlowType.Gas );
			props.CreateProperty(Common.GasFlow, QValueType.Real, QUnitCategoryID.LiquidVolumeFlow );
			// Water depth starts at 0 m here; the pipeline object takes its own depth from the
			// adapter instead.
			props.CreateProperty( Common.WaterDepth, QValueType.Real, QUnitCategoryID.LengthMedium).
				Parse( 0.0, QUnitID.Length_Metres );
			// Sizing outputs and Beggs and Brill inputs are created without values; nothing in
			// this constructor fills them.
			props.CreateProperty( Common.StandardOD, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( Common.PLIDinMetres, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( Common.SuperficialGasVelocity, QValueType.Real,
				QUnitCategoryID.SpeedFluid );
			props.CreateProperty( Common.SuperficialLiquidVelocity, QValueType.Real,
				QUnitCategoryID.SpeedFluid );
			props.CreateProperty( Common.GasDensity, QValueType.Real,
				QUnitCategoryID.DensityGas );
			props.CreateProperty( Common.LiquidDensity, QValueType.Real,
				QUnitCategoryID.DensityLiquid );
			props.CreateProperty( Common.GasViscosity, QValueType.Real,
				QUnitCategoryID.ViscosityLiquid );
			props.CreateProperty( Common.LiquidViscosity, QValueType.Real,
				QUnitCategoryID.ViscosityLiquid );
			props.CreateProperty( Common.StartPressure, QValueType.Real,
				QUnitCategoryID.Pressure );
			props.CreateProperty( Common.InletElevationm, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( Common.OutletElevationm, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( Common.BBInputPipelength, QValueType.Real,
				QUnitCategoryID.LengthMedium );
			props.CreateProperty( Common.InclinationAngle, QValueType.Real,
				QUnitCategoryID.Dimensionless );
			props.CreateProperty( Common.CalculateInlet, QValueType.Boolean,
				QUnitCategoryID.Dimensionless );

			#endregion Create local properties (not to be localized)
			#region set properties

			// An offshore parent cannot also be an LNG plant. When both flags arrive true,
			// IsOffshore is kept and IsLNGPlant is stored false: (true, true) becomes IsOffshore
			// true and IsLNGPlant false.
			if ( isOffshore && isLNGPlant )
			{
				isLNGPlant = false;
			}
			// IsOffshore is read later through IsParentComponentOffshore. It decides pipeline
			// length, temperature, pressures, validators and line usage, and it is passed to each
			// new sub-component.
			props["IsOffshore"].Parse(isOffshore);
			props["IsLNGPlant"].Parse(isLNGPlant);

			// Ratings start at 0 kW so they hold a value before the first Calculate.
			// CalculateDriverRating later overwrites each one or resets it to null.
			props["FlashGasDriverRating"].Parse(0, QUnitID.Mechanical_power_Kilowatts);
			props["ExportGasDriverRating"].Parse(0, QUnitID.Mechanical_power_Kilowatts);
			props["GasLiftDriverRating"].Parse(0, QUnitID.Mechanical_power_Kilowatts);
			props["GasInjectionDriverRating"].Parse(0, QUnitID.Mechanical_power_Kilowatts);

			props["ElectricPower"].Parse(0, QUnitID.Mechanical_power_Kilowatts);
			props["TurbineWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["ScrubbersWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["ElectricWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			// Coolers start as required, and all four compressor kinds start as required until the
			// first requirement check overwrites the flags.
			props["CoolerRequired"].Parse( true );
			props["CoolersWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["CoolersACHEWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["CoolersElectricalLoad"].Parse( 0, QUnitID.Mechanical_power_Kilowatts );
			props["CoolersFoundationArea"].Parse( 0, QUnitID.Area_Square_metre );
			props["TurbineWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["LiftInjScrubbersWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["LiftInjElectricWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["LiftInjCoolersWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["LiftInjCoolersACHEWeight"].Parse( 0, QUnitID.Mass_Tonnes );

			props["LiftInjTurbineRate"].Parse( 0, QUnitID.Mass_Tonnes );
			props["ExpFlashTurbineRate"].Parse( 0, QUnitID.Mass_Tonnes );
			props["DeratingFactor"].Parse( 0, QUnitID.Dimensionless_Dimensionless );
			props["FlashPower"].Parse( 0, QUnitID.Mechanical_power_Kilowatts );
			props["ExportPower"].Parse( 0, QUnitID.Mechanical_power_Kilowatts );
			props["Elevation"].Parse( 0, QUnitID.Length_Metres);
			props["AftercoolerHeatDuty"].Parse( 0, QUnitID.Heat_duty_Kilowatts );
			props["AftercoolerElectricalLoad"].Parse( 0, QUnitID.Mechanical_power_Kilowatts );
			props["InjectionLiftPower"].Parse( 0, QUnitID.Mechanical_power_Kilowatts );
			// Starts at 30 degrees Celsius and is replaced with the adapter's ambient temperature
			// at the start of each Calculate.
			props["DeratingFactorTemp"].Parse( 30, QUnitID.Temperature_Degrees_Centigrade );
			props["FlashRequired"].Parse( true );
			props["ExportRequired"].Parse( true );
			props["InjectionRequired"].Parse( true );
			props["LiftRequired"].Parse( true );
			props["FlashWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["InjectionWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["LiftWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["ExportWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["TotalWeight"].Parse( 0, QUnitID.Mass_Tonnes );
			props["Area"].Parse( 0, QUnitID.Area_Square_metre );
			// Add a validator to the DeratingFactor.
			StaticRangeQValueValidator validator = new StaticRangeQValueValidator(QUnitID.Dimensionless_Dimensionless);
			// Three limits share one validator: below 0.5 gives a warning, 0 or less is critical
			// because the 0.0 minimum is exclusive, and above 1.3 gives a warning. For example 0.4
			// warns, 0.0 is critical, 1.4 warns and 0.8 passes.
			validator.AddLimit( StaticRangeQValueValidator.LimitType.Minimum,
				QValueStatusLevel.Warning,
				StaticRangeQValueValidator.ComparisonType.Inclusive,
				0.5,
				"The derating factor should be larger than #limit#" );
			validator.AddLimit( StaticRangeQValueValidator.LimitType.Minimum,
				QValueStatusLevel.Critical,
				StaticRangeQValueValidator.ComparisonType.Exclusive,
				0.0,
				"The derating factor must be larger than #limit#" );
			validator.AddLimit( StaticRangeQValueValidator.LimitType.Maximum,
				QValueStatusLevel.Warning,
				StaticRangeQValueValidator.ComparisonType.Inclusive,
				1.3,
				"The derating factor should be less than #limit#" );
			// Assigning the validator replaces any validator the property had. The values
			// CalculateDeratingFactor writes are then checked against these limits.
			props[ "DeratingFactor" ].Validator = validator;


			#endregion
		}

		#endregion Construction and Destruction

		#region IContainerComponent Members
		/// <summary>
		/// Creates the configuration.
		/// </summary>
		void IContainerComponent.CreateConfiguration()
		{
			// Should we have a flash gas compression system?
			if ( FlashGasIsRequired() )
			{
				// Insert returns the existing compressor early, so running configuration
				// repeatedly never creates a second flash compressor.
				InsertFlashGasCompression();
			}
			else
			{
				// We have a flash gas compression system but we don't need it, remove it.
				if ( FlashGas() != null )
				{
					// Flash sits first in the chain, so removing it leaves no previous neighbour
					// and no link is restitched.
					RemoveComponent( GasCompressionSubType.FlashGasCompressor );
				}
			}
			// Should we have an export gas
			if ( GasExportIsRequired() )
			{
				InsertExportGasCompression();
				// The warning is raised on each configuration pass that needs export compression
				// while the adapter has no export pipeline, unless the adapter suppresses it.
				// Configuration carries on either way.
				if ( Adapter.ExportGasPipeline == null && !Adapter.SuppressNoExportGasPipelineWarning )
				{
					QMessageEventArgs args = new QMessageEventArgs(
						QMessageType.Warning,
						"Export gas is selected but there is no gas export pipeline." );
					base.RaiseMessage( args );
				}
			}
			else
			{
				// We have an export gas compression system but we don't need it, remove it.
				if ( ExportGas() != null )
				{
					// Removing export while flash and a later compressor both exist links flash
					// straight to that later compressor.
					RemoveComponent( GasCompressionSubType.ExportGasCompressor );
				}
			}
			// Should we have lift gas?
			if ( GasLiftIsRequired() )
			{
				// Lift and injection need only the compression flag and a positive capacity, not
				// an export method.
				InsertLiftGasCompression();
			}
			else
			{
				// We have a gas lift system but we don't need it, remove it.
				if ( LiftGas() != null )
				{
					RemoveComponent( GasCompressionSubType.LiftGasCompressor );
				}
			}
			// And injection gas
			if ( GasInjectionIsRequired() )
			{
				InsertInjectionGasCompression();
			}
			else
			{
				// We have an gas injection system but we don't need it, remove it.
				if ( InjectionGas() != null )
				{
					// Injection is last in the chain, so its removal only drops the inbound link.
					RemoveComponent( GasCompressionSubType.InjectionGasCompressor );
				}
			}
		}

		/// <summary>
		/// Creates the sub component.
		/// </summary>
		/// <param name="subComponentType">Subcomponent type.</param>
		/// <param name="name">The name.</param>
		/// <returns>The created subcomponent.</returns>
		QFieldDevSubComponent IContainerComponent.CreateSubComponent( Int32 subComponentType, string name )
		{
			// Only the defined sub-types 1 to 4 reach AddSubComponent, which throws for anything
			// else. An undefined number such as 7 returns null here instead. The component is
			// built and tagged but is not added to the sub-project or linked here.
			if ( Enum.IsDefined( typeof( GasCompressionSubType ), subComponentType ) )
			{
				return AddSubComponent( (GasCompressionSubType)subComponentType );
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Removes the invalid sub component proxies.
		/// </summary>
		void IContainerComponent.RemoveInvalidSubComponentProxies()
		{
			base.RemoveInvalidSubComponentProxies( typeof( GasCompressionSubType ) );
		}
		/// <summary>
		/// Gets the previous component.
		/// </summary>
		/// <param name="ThisComponent">The this component.</param>
		/// <returns>Previous component.</returns>
		private GasCompGeneral GetPreviousComponent( GasCompGeneral ThisComponent )
		{
			// The chain order is flash, export, lift, injection, and the previous component is the
			// nearest earlier one that exists. For injection with only flash and export present,
			// the result is export; with only flash, it is flash. Injection is never anyone's
			// predecessor, so it is not looked up.
			GasCompFlash flash = (GasCompFlash)FlashGas();
			GasCompExport export = (GasCompExport)ExportGas();
			GasCompLift lift = (GasCompLift)LiftGas();

			// A sub-type outside the four falls to default and returns null, which leaves the
			// component unlinked on that side.
			switch ( (GasCompressionSubType)ThisComponent.SubComponentSubType )
			{
					// Flash gas compressor
				case GasCompressionSubType.FlashGasCompressor:
					return null;
					// Export gas compressor
				case GasCompressionSubType.ExportGasCompressor:
					if ( flash != null )
					{
						return flash;
					}
					return null;
					// Lift gas compressor
				case GasCompressionSubType.LiftGasCompressor:
					if ( export != null )
					{
						return export;
					}
					if ( flash != null )
					{
						return flash;
					}
					return null;
					// Injection gas compressor
				case GasCompressionSubType.InjectionGasCompressor:
					if ( lift != null )
					{
						return lift;
					}
					if ( export != null )
					{
						return export;
					}
					if ( flash != null )
					{
						return flash;
					}
					return null;
				default:
					return null;
			}
		}

		/// <summary>
		/// Gets the next component.
		/// </summary>
		/// <param name="ThisComponent">The this component.</param>
		/// <returns>Next component.</returns>
		private GasCompGeneral GetNextComponent( GasCompGeneral ThisComponent )
		{
			// Mirrors GetPreviousComponent: the next component is the nearest later one that
			// exists. For flash with only lift and injection present, the result is lift. Flash is
			// never a successor, so it is not looked up.
			GasCompExport export = (GasCompExport)ExportGas();
			GasCompLift lift = (GasCompLift)LiftGas();
			GasCompInjection injection = (GasCompInjection)InjectionGas();

			switch ( (GasCompressionSubType)ThisComponent.SubComponentSubType )
			{
					// Injection gas compressor
				case GasCompressionSubType.InjectionGasCompressor:
					return null;
					// Lift gas compressor
				case GasCompressionSubType.LiftGasCompressor:
					if ( injection != null )
					{
						return injection;
					}
					return null;
					// Gas export gas compressor
				case GasCompressionSubType.ExportGasCompressor:
					if ( lift != null )
					{
						return lift;
					}
					if ( injection != null )
					{
						return injection;
					}
					return null;
					// Flash gas compressor
				case GasCompressionSubType.FlashGasCompressor:
					if ( export != null )
					{
						return export;
					}
					if ( lift != null )
					{
						return lift;
					}
					if ( injection != null )
					{
						return injection;
					}
					return null;
				default:
					return null;
			}
		}

		#endregion IContainerComponent Members

		#region Private methods

		/// <summary>
		/// Returns whether the flash gas compressor is required.
		/// </summary>
		/// <returns>Whether flash gas compression is required.</returns>
		private bool FlashGasIsRequired()
		{
			// Both stage flows are read in the calculation unit. For example, stage 2 at 0.004 and
			// stage 3 at 0.005 sum to 0.009, which does not exceed 0.01, so no flash compressor is
			// configured even when an export method is set.
			double stage2 = subBridge.Stg2Q.ToDouble(_GasFlowCalculationUnit);
			double stage3 = subBridge.Stg3Q.ToDouble(_GasFlowCalculationUnit);
			// Flash compression is needed only when an export method is set and stage 2 plus stage
			// 3 flow exceeds 0.01 in thousand standard cubic metres per day. The small threshold stops
			// rounding noise from creating a flash system.
			bool rv = (subBridge.Gas_export_method.ToInt() != (int)Costing.ExportGasCompressionMethod.None && (stage2 + stage3 > 0.01));
			// The result is stored in FlashRequired and read back, so the flag shown to the user
			// and the configuration built from it agree. Flash, unlike the other three, does not
			// test the compression flag.
			_qPropTE["FlashRequired"].Parse(rv);
			rv = _qPropTE["FlashRequired"].ToBoolean();
			return rv;
		}
		/// <summary>
		/// Returns whether the export gas compressor is required.
		/// </summary>
		/// <returns>Whether export gas compression is required.</returns>
		private bool GasExportIsRequired()
		{
			// All three conditions must hold: compression on, a positive export capacity and an
			// export method other than None (0). For example, a capacity of 500 with method 0
			// still gives false.
			bool GasCompressionIsRequired = subBridge.compression.ToBoolean();
			double capacity = subBridge.Gas_export_capacity.ToDouble(_GasFlowCalculationUnit);
			int exportMethod = subBridge.Gas_export_method.ToInt();
			bool rv = GasCompressionIsRequired && capacity > 0.0 &&
				( exportMethod != (int)Costing.ExportGasCompressionMethod.None );
			// As with flash, the stored flag is what is returned, keeping ExportRequired and the
			// configuration in step.
			_qPropTE["ExportRequired"].Parse(rv);
			rv = _qPropTE["ExportRequired"].ToBoolean();
			return rv;
		}
		/// <summary>
		/// Returns whether the lift gas compressor is required.
		/// </summary>
		/// <returns>Whether the lift gas compressor is required</returns>
		private bool GasLiftIsRequired()
		{
			// For example, compression on with a lift capacity of 0 gives false, and
			// CreateConfiguration then removes any existing lift compressor.
			bool GasCompressionIsRequired = subBridge.compression.ToBoolean();
			double capacity = subBridge.Gas_lift_capacity.ToDouble(_GasFlowCalculationUnit);
			bool rv = GasCompressionIsRequired && capacity > 0.0;
			_qPropTE["LiftRequired"].Parse(rv);
			rv = _qPropTE["LiftRequired"].ToBoolean();
			return rv;
		}
		/// <summary>
		/// Returns whether the gas injector is required.
		/// </summary>
		/// <returns>Whether the qas injection compressor is required.</returns>
		private bool GasInjectionIsRequired()
		{
			// Same rule as lift, applied to the injection capacity: compression on and a capacity
			// above 0.
			bool GasCompressionIsRequired = subBridge.compression.ToBoolean();
			double capacity = subBridge.Gas_inj_capacity.ToDouble(_GasFlowCalculationUnit);
			bool rv = GasCompressionIsRequired && capacity > 0.0;
			_qPropTE["InjectionRequired"].Parse( rv );
			rv = _qPropTE["InjectionRequired"].ToBoolean();
			return rv;
		}

		/// <summary>
		/// Calculates the pipeline.
		/// </summary>
		/// <param name="ExportMethod">Export method.</param>
		private void CalculatePipeline( ProductTransportType ExportMethod )
		{
			// A fresh pipeline object is built on each call. Its constructor copies the parent's
			// Pipeline_ properties in, and Save at the end copies the results back, so state
			// carries between calls only through the parent's properties.
			GasCompressionPipeline gasPipeline = new GasCompressionPipeline(this);
			double length = 0d;
			int material = 0;

            // Calculate always passes Pipeline, so the Road and default branches serve other
            // callers. Every branch uses carbon steel X60.
            switch (ExportMethod)
            {
                case ProductTransportType.Road:
                    length = 0.0;
                    material = (int)Material.CarbonSteelX60;
                    break;
                case ProductTransportType.Pipeline: //Shorthand for Gathering pipeline
                    // Offshore takes PrimaryDistanceToDP and onshore takes DistanceToGasExport,
                    // both read in kilometres.
                    if (IsParentComponentOffshore)
                    {
                        length = Adapter.PrimaryDistanceToDP.ToDouble(QUnitID.Length_Kilometres);
                    }
                    else
                    {
                        length = Adapter.DistanceToGasExport.ToDouble(QUnitID.Length_Kilometres);
                    }
                    material = (int)Material.CarbonSteelX60;

					double pipeLength = 0.0;
					int pipeMaterial = (int)Material.CarbonSteelX60;
					// A positive length from the adapter's gas export pipeline overrides the
					// distance. Offshore with PrimaryDistanceToDP at 30 km and a 45 km export
					// pipeline gives 45 km; a 0 km export pipeline keeps 30 km.
					pipeLength = Adapter.GasExportPipelineLength_Kilometres;
					if (pipeLength > 0.0)
					{
						length = pipeLength;
						material = pipeMaterial;
					}
					break;
                default:
                    length = 0.0;
                    material = (int)Material.CarbonSteelX60;
                    break;
            }
			// The flow is assigned from the adapter's pipeline capacity as a QValue, so its unit
			// travels with it.
			gasPipeline.GasFlowrate.Assign( this.Adapter.Gas_pipeline_capacity );
			gasPipeline.Length.Parse( length, QUnitID.Length_Kilometres );
			gasPipeline.Material.Parse( material );
			// Offshore uses a fixed 4.0 degrees Celsius, and onshore reads the line-drop
			// temperature from the onshore technical database. Either one replaces the temperature
			// the pipeline copied in at construction.
			if (IsParentComponentOffshore)
			{
				double temp = 4.0;
				gasPipeline.Temperature.Parse( temp, QUnitID.Temperature_Degrees_Centigrade);
			}
			else
			{
				double temp = TechnicalOnshoreDatabase.GetItem( Costing.LineDropTemperature, QUnitID.Temperature_Degrees_Centigrade );
				gasPipeline.Temperature.Parse( temp, QUnitID.Temperature_Degrees_Centigrade );
			}

			// Sizing runs only for a positive length; a zero-length line is saved back unsized.
			// Before Calculate sizes the line, the outlet pressure is locked and set to
			// DefaultOutletPressure_bara, and offshore lines also get an inlet pressure.
			if ( gasPipeline.Length.ToDouble( QUnitID.Length_Kilometres )  > 0.0 )
			{
                gasPipeline.LockedPressure.Parse( (Int32) PipelinePressureLocked.Outlet );
				gasPipeline.PressureOut.Parse( DefaultOutletPressure_bara, QUnitID.Pressure_Bars_absolute );
				if ( IsParentComponentOffshore )
				{
					gasPipeline.PressureIn.Parse( DefaultInletPressure_bara, QUnitID.Pressure_Bars_absolute );
				}
				gasPipeline.Calculate();
			}
			// Save runs whether or not the line was sized, writing the pipeline values over the
			// parent's Pipeline_ properties.
			gasPipeline.Save();
		}

		/// <summary>
		/// Gets the pipeline output pressure.
		/// </summary>
		/// <returns>The pressure in bara.</returns>
		private double CalculateLoadingPressure_bar()
		{
			// Reads the adapter's pipeline output pressure in bar absolute, the same source
			// DefaultOutletPressure_bara uses offshore.
			double outletPressure = Adapter.dPipeline_output_pressure.ToDouble(QUnitID.Pressure_Bars_absolute);
			return outletPressure;
		}
		#endregion Private methods

		#region public IQTechnicalEngine Members

		/// <summary>
		/// Gets or sets the properties.
		/// </summary>
		/// <value>The properties.</value>
		QProperties IQTechnicalEngine.Properties
		{
			get
			{
				// Returns the shared property set. A replacement set must hold the same names for
				// the string lookups throughout this class to find their values.
				return _qPropTE;
			}
			set
			{
				_qPropTE = value;
			}
		}

		/// <summary>
		/// Calculates this instance.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			// The derating temperature property is refreshed from the adapter. Offshore elevation
			// is then forced to 0 m, while onshore copies the adapter's elevation.
			_qPropTE["DeratingFactorTemp"].Assign( subBridge.AmbiantTemperature );
			if ( _qPropTE["IsOffshore"].ToBoolean() )
			{
				_qPropTE["Elevation"].Parse( 0.0, QUnitID.Length_Metres);
			}
			else
			{
				_qPropTE["Elevation"].Assign( subBridge.Elevation );
			}
			// CalculateDeratingFactor reads ambient temperature and elevation straight from the
			// adapter, not from the two properties just set.
			this.CalculateDeratingFactor();
			((IContainerComponent)this).CreateConfiguration();
			// Pipeline sizing runs after configuration and before the sub-project calculation.
			this.CalculatePipeline( ProductTransportType.Pipeline ); //Shorthand for logical name Gathering pipeline
			// The roll-ups below read sub-component properties that CalculateAll has just
			// produced. Moving them before this call would total the previous run's values.
			subProject.CalculateAll();
			this.GetTotalWeights();
			this.GetTurbineCosts();
			this.GetDeratedPowersToMainComponent();
			this.GetAreas();
			// Driver clean-up and ratings follow CalculateAll because the ratings read each
			// turbine's power. Custom derated-power validators are set last, on the compressors
			// that exist after configuration.
			this.CalculateDrivers();
			this.CalculateDriverRating();
			this.SetCustomDeratedPowerValidators();
		}

		#endregion public IQTechnicalEngine Members

		#region private calculation methods

		/// <summary>
		/// Get total weights for all components and store in the corresponding QValues.
		/// </summary>
		private void GetTotalWeights()
		{
			// Flash and export gas totals
			double scrubberTotal = 0.0;
			// Flash and export feed the main weight properties, while lift and injection feed the
			// LiftInj properties, so each system counts in exactly one of the two groups.
			double coolerTotal = 0.0; // Shell and tube
			double acheTotal = 0.0; // Fin fan
			double turbineTotal = 0.0;
			double electricTotal = 0.0;

			// Lift and injection gas totals
			double liftInjScrubberTotal = 0.0;
			double liftInjCoolerTotal = 0.0;
			double liftInjAcheTotal = 0.0;
			double liftInjTurbineTotal = 0.0;
			double liftInjElectricTotal = 0.0;

			// Each system total is scrubbers plus shell-and-tube coolers plus fin-fan coolers plus
			// compressor. For example, flash with scrubbers 2 t, coolers 3 t, fin fans 1 t and a
			// 10 t compressor gives FlashWeight 16 t.
			double expFlGTotalWeight = 0.0;
			double expG1Weight = 0.0;
			double liftGasTotal = 0.0;
			double injWeight = 0.0;

			double electricPowerRequired = 0.0;
			double liftInjPowerReqMW = 0.0;
			double expGpowerReqMW = 0.0;
			double flashPowerReqMW = 0.0;
			double injPowerReqMW = 0.0;
			double liftPowerReqMW = 0.0;

			GasCompGeneral flashGas = FlashGas();
			if (flashGas != null)
			{
				QProperties flashGasProperties = ((IQTechnicalEngine)flashGas).Properties;
				scrubberTotal += flashGasProperties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				expFlGTotalWeight += flashGasProperties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				coolerTotal += flashGasProperties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				acheTotal += flashGasProperties["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
				// Add flash gas compression.
				expFlGTotalWeight += flashGasProperties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				expFlGTotalWeight += flashGasProperties["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
				expFlGTotalWeight += flashGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
				// The compressor weight goes to the electric or turbine bucket by driver type. A
				// gas-engine compressor counts in its system total but in neither bucket, and an
				// unknown driver value throws, stopping the whole roll-up.
				switch (flashGas.CompressorDriverType)
				{
					case DriverType.Electric:
						electricTotal += flashGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
						break;
					case DriverType.Turbine:
						turbineTotal += flashGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
						break;
					case DriverType.GasEngine:
						break;
					default:
						throw new InvalidOperationException("Unknown flash gas compression driver type " +
							flashGas.CompressorDriverType.ToString());
				}
				// This value comes from a method named in MW and is parsed as megawatts below.
				flashPowerReqMW = FlashGas().ElectricPowerRequired_MW();
				// Electric power required is summed over the present systems: flash at 1.2 MW and
				// export at 3.0 MW give ElectricPower 4.2 MW.
				electricPowerRequired += flashPowerReqMW;
			}
			GasCompGeneral exportGas = ExportGas();
			if (exportGas != null)
			{
				QProperties exportGasProperties = ((IQTechnicalEngine)exportGas).Properties;
				scrubberTotal += exportGasProperties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				expG1Weight += exportGasProperties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				coolerTotal += exportGasProperties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				acheTotal += exportGasProperties["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
				// Add export gas compression
				expG1Weight += exportGasProperties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				expG1Weight += exportGasProperties["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
				expG1Weight += exportGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
				switch (exportGas.CompressorDriverType)
				{
					case DriverType.Electric:
						electricTotal += exportGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
						break;
					case DriverType.Turbine:
						turbineTotal += exportGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
						break;
					case DriverType.GasEngine:
						break;
					default:
						throw new InvalidOperationException("Unknown export gas compression driver type " +
							exportGas.CompressorDriverType.ToString());
				}
				expGpowerReqMW = ExportGas().ElectricPowerRequired_MW();
				electricPowerRequired += expGpowerReqMW;
			}
			GasCompGeneral injection = InjectionGas();
			if (injection != null)
			{
				QProperties injectionGasProperties = ((IQTechnicalEngine)injection).Properties;
				liftInjScrubberTotal += injectionGasProperties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				injWeight += injectionGasProperties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				liftInjCoolerTotal += injectionGasProperties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				liftInjAcheTotal += injectionGasProperties["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
				// Add injection gas.
				injWeight += injectionGasProperties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				injWeight += injectionGasProperties["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
				injWeight += injectionGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
				// The same driver split applies to injection, but its compressor weight goes to
				// the LiftInj buckets.
				switch (injection.CompressorDriverType)
				{
					case DriverType.Electric:
						liftInjElectricTotal += injectionGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
						break;
					case DriverType.Turbine:
						liftInjTurbineTotal += injectionGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
						break;
					case DriverType.GasEngine:
						break;
					default:
						throw new InvalidOperationException("Unknown injection gas compression driver type " +
							injection.CompressorDriverType.ToString());
				}
				injPowerReqMW = InjectionGas().ElectricPowerRequired_MW();
				liftInjPowerReqMW = injPowerReqMW;
				electricPowerRequired += liftInjPowerReqMW;
			}
			GasCompGeneral lift = LiftGas();
			if (lift != null)
			{
				QProperties liftGasProperties = ((IQTechnicalEngine)lift).Properties;
				liftInjScrubberTotal += liftGasProperties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				liftGasTotal += liftGasProperties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				liftInjCoolerTotal += liftGasProperties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				liftInjAcheTotal += liftGasProperties["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
				// Add lift gas.
				liftGasTotal += liftGasProperties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
				liftGasTotal += liftGasProperties["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
				liftGasTotal += liftGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
				switch (lift.CompressorDriverType)
				{
					case DriverType.Electric:
						liftInjElectricTotal += liftGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
						break;
					case DriverType.Turbine:
						liftInjTurbineTotal += liftGasProperties["CompressorWeight"].ToDouble(QUnitID.Mass_Tonnes);
						break;
					case DriverType.GasEngine:
						break;
					default:
						throw new InvalidOperationException("Unknown lift gas compression driver type " +
							lift.CompressorDriverType.ToString());
				}
				liftPowerReqMW = LiftGas().ElectricPowerRequired_MW();
				liftInjPowerReqMW = liftPowerReqMW;
				electricPowerRequired += liftInjPowerReqMW;
			}
			// Every output is overwritten on each run, so a removed compressor's contribution
			// drops to zero instead of lingering.
			_qPropTE["CoolersWeight"].Parse( coolerTotal, QUnitID.Mass_Tonnes );
			_qPropTE["CoolersACHEWeight"].Parse( acheTotal, QUnitID.Mass_Tonnes );
			_qPropTE["ScrubbersWeight"].Parse( scrubberTotal, QUnitID.Mass_Tonnes );
			_qPropTE["ElectricWeight"].Parse( electricTotal, QUnitID.Mass_Tonnes );
			_qPropTE["TurbineWeight"].Parse( turbineTotal, QUnitID.Mass_Tonnes );
			//
			_qPropTE["LiftInjCoolersWeight"].Parse( liftInjCoolerTotal, QUnitID.Mass_Tonnes );
			_qPropTE["LiftInjCoolersACHEWeight"].Parse( liftInjAcheTotal, QUnitID.Mass_Tonnes );
			_qPropTE["LiftInjScrubbersWeight"].Parse( liftInjScrubberTotal, QUnitID.Mass_Tonnes );
			_qPropTE["LiftInjElectricWeight"].Parse( liftInjElectricTotal, QUnitID.Mass_Tonnes );
			_qPropTE["LiftInjTurbineWeight"].Parse( liftInjTurbineTotal, QUnitID.Mass_Tonnes );
			//
			_qPropTE["FlashWeight"].Parse( expFlGTotalWeight, QUnitID.Mass_Tonnes );
			_qPropTE["ExportWeight"].Parse( expG1Weight, QUnitID.Mass_Tonnes );
			_qPropTE["LiftWeight"].Parse( liftGasTotal, QUnitID.Mass_Tonnes );
			_qPropTE["InjectionWeight"].Parse( injWeight, QUnitID.Mass_Tonnes );
			// TotalWeight is the sum of the four system totals; for example 16 + 40 + 0 + 25 gives
			// 81 t.
			_qPropTE["TotalWeight"].Parse( expFlGTotalWeight + expG1Weight + liftGasTotal + injWeight, QUnitID.Mass_Tonnes );
			//
			_qPropTE["ElectricPower"].Parse( electricPowerRequired, QUnitID.Mechanical_power_Megawatts );
			_qPropTE["LiftInjElectricPower"].Parse( liftInjPowerReqMW, QUnitID.Mechanical_power_Megawatts );
			_qPropTE["ExportElectricPower"].Parse( expGpowerReqMW, QUnitID.Mechanical_power_Megawatts );
			_qPropTE["FlashElectricPower"].Parse(flashPowerReqMW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE["InjectionElectricPower"].Parse(injPowerReqMW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE["LiftElectricPower"].Parse(liftPowerReqMW, QUnitID.Mechanical_power_Megawatts);
		}
		/// <summary>
		/// Derives two turbine cost rates per tonne of turbine-driven compressor: one for flash and
		/// export, one for lift and injection.
		/// </summary>
		private void GetTurbineCosts()
		{
			//
			double turbineCostTotal = 0.0;
			double turbineWeightTotal = 0.0;
			double costRate = 0.0;
			//----------------------------------
			double flashGasTurbineCost = 0.0;
			double flashGasTurbineWeightTonnes = 0.0;
			double exportGasTurbineCost = 0.0;
			double exportGasTurbineWeightTonnes = 0.0;
			// Systems that are absent or not turbine-driven add zero cost and zero weight. For
			// example, flash at 500 over 20 t and export at 300 over 20 t give 800 / 40 = 20 per
			// tonne.
			GetSystemTurbineCostAndWeight( FlashGas(), out flashGasTurbineCost, out flashGasTurbineWeightTonnes );
			GetSystemTurbineCostAndWeight( ExportGas(), out exportGasTurbineCost, out exportGasTurbineWeightTonnes );
			turbineCostTotal = flashGasTurbineCost + exportGasTurbineCost;
			turbineWeightTotal = flashGasTurbineWeightTonnes + exportGasTurbineWeightTonnes;
			// A zero total weight, such as when neither system uses a turbine, sets the rate to 0
			// instead of dividing by zero.
			if ( turbineWeightTotal > 0.0 )
			{
				costRate = turbineCostTotal / turbineWeightTotal;
			}
			else
			{
				costRate = 0.0;
			}
			// The rate is written through a QValueUnitRate wrapper on the named property of this
			// component.
			new QValueUnitRate( ( (IQTechnicalEngine)this ).Properties, "ExpFlashTurbineRate" ).Parse( costRate, QUnitID.Mass_Tonnes );
			//----------------------------------------------
			turbineCostTotal = 0.0;
			turbineWeightTotal = 0.0;
			double liftGasTurbineCost = 0.0;
			double liftGasTurbineWeightTonnes = 0.0;
			double injectionGasTurbineCost = 0.0;
			double injectionGasTurbineWeightTonnes = 0.0;
			GetSystemTurbineCostAndWeight( LiftGas(), out liftGasTurbineCost, out liftGasTurbineWeightTonnes );
			GetSystemTurbineCostAndWeight( InjectionGas(), out injectionGasTurbineCost, out injectionGasTurbineWeightTonnes );
			turbineCostTotal = liftGasTurbineCost + injectionGasTurbineCost;
			turbineWeightTotal = liftGasTurbineWeightTonnes + injectionGasTurbineWeightTonnes;
			if ( turbineWeightTotal > 0.0 )
			{
				costRate = turbineCostTotal / turbineWeightTotal;
			}
			else
			{
				costRate = 0.0;
			}
			new QValueUnitRate( ( (IQTechnicalEngine)this ).Properties, "LiftInjTurbineRate" ).Parse( costRate, QUnitID.Mass_Tonnes );

		}

		/// <summary>
		/// Shared by both rate groups. Outputs start at zero and are filled only for a
		/// turbine-driven system, with TurbineCost read as a plain number and CompressorWeight in
		/// tonnes.
		/// </summary>
		private void GetSystemTurbineCostAndWeight( GasCompGeneral compressionSystem, out double cost, out double weight_te )
		{
			cost = 0.0;
			weight_te = 0.0;
			if ( compressionSystem != null && compressionSystem.CompressorDriverType == DriverType.Turbine )
			{
				QProperties compressorProperties = ( (IQTechnicalEngine)compressionSystem ).Properties;
				cost = compressorProperties["TurbineCost"].ToDouble( QUnitID.Dimensionless_Dimensionless );
				weight_te = compressorProperties["CompressorWeight"].ToDouble( QUnitID.Mass_Tonnes );
			}
		}


		/// <summary>
		/// Calculate the derating factor.
		/// </summary>
		private void CalculateDeratingFactor()
		{
			// A missing elevation QValue counts as 0 m; for example, 35 degrees Celsius with a
			// null elevation passes (35, 0) to TurbineDerating.Calculate.
			double ambientAirTemperatureC = Adapter.AmbiantTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
			double elevation = 0.0;
			QValue elevationValue = this.Adapter.Elevation;
			if (elevationValue != null)
			{
				elevation = elevationValue.ToDouble(QUnitID.Length_Metres);
			}
			double derating = TurbineDerating.Calculate(ambientAirTemperatureC, elevation);

			// The factor is stored as a plain number and checked by the validator attached in the
			// constructor.
			_qPropTE["DeratingFactor"].Parse(derating);
		}

		private void GetDeratedPowersToMainComponent()
		{
			// Shaft powers are rolled up in kilowatts. Flash and export are kept apart, while
			// injection and lift are summed: 2000 kW and 1500 kW give InjectionLiftPower 3500 kW.
			// Aftercooler heat duty and cooler electrical load are summed over every present
			// compressor.
			double flashGasPower = 0.0;
			double exportGasPower = 0.0;
			double snLiftPower = 0.0;
			double aftercoolerHeatDuty = 0.0;
			double aftercoolerElectricalLoad = 0.0;
			QFieldDevSubComponent flashGas = FlashGas();
			if (flashGas != null)
			{
				QProperties flashGasProperties = ((IQTechnicalEngine)flashGas).Properties;
				flashGasPower = flashGasProperties["Power"].ToDouble( QUnitID.Mechanical_power_Kilowatts);
				//
				aftercoolerHeatDuty += flashGasProperties["AftercoolerHeatDuty"].ToDouble( QUnitID.Heat_duty_Kilowatts );
				aftercoolerElectricalLoad += flashGasProperties["CoolersElectricalLoad"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			}
			QFieldDevSubComponent exportGas = ExportGas();
			if (exportGas != null)
			{
				QProperties exportGasProperties = ((IQTechnicalEngine)exportGas).Properties;
				exportGasPower = exportGasProperties["Power"].ToDouble( QUnitID.Mechanical_power_Kilowatts );
				//
				aftercoolerHeatDuty += exportGasProperties["AftercoolerHeatDuty"].ToDouble( QUnitID.Heat_duty_Kilowatts );
				aftercoolerElectricalLoad += exportGasProperties["CoolersElectricalLoad"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			}
			QFieldDevSubComponent injection = InjectionGas();
			if (injection != null)
			{
				QProperties injectionGasProperties = ((IQTechnicalEngine)injection).Properties;
				snLiftPower += injectionGasProperties["Power"].ToDouble( QUnitID.Mechanical_power_Kilowatts );
				//
				aftercoolerHeatDuty += injectionGasProperties["AftercoolerHeatDuty"].ToDouble( QUnitID.Heat_duty_Kilowatts );
				aftercoolerElectricalLoad += injectionGasProperties["CoolersElectricalLoad"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			}
			QFieldDevSubComponent lift = LiftGas();
			if (lift != null)
			{
				QProperties liftGasProperties = ((IQTechnicalEngine)lift).Properties;
				snLiftPower += liftGasProperties["Power"].ToDouble( QUnitID.Mechanical_power_Kilowatts );
				//
				aftercoolerHeatDuty += liftGasProperties["AftercoolerHeatDuty"].ToDouble( QUnitID.Heat_duty_Kilowatts );
				aftercoolerElectricalLoad += liftGasProperties["CoolersElectricalLoad"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			}
			_qPropTE["FlashPower"].Parse(flashGasPower, QUnitID.Mechanical_power_Kilowatts);
			_qPropTE["ExportPower"].Parse(exportGasPower, QUnitID.Mechanical_power_Kilowatts);
			_qPropTE["InjectionLiftPower"].Parse(snLiftPower, QUnitID.Mechanical_power_Kilowatts);
			_qPropTE["AftercoolerHeatDuty"].Parse( aftercoolerHeatDuty, QUnitID.Heat_duty_Kilowatts );
			_qPropTE["AftercoolerElectricalLoad"].Parse( aftercoolerElectricalLoad, QUnitID.Mechanical_power_Kilowatts );
		}

		private void GetAreas()
		{
			// Area is the plain sum of the present compressors' areas in square metres, 0 when
			// none exist.
			double area = 0.0;
			if (FlashGas() != null)
			{
				area += (FlashGas() as IQTechnicalEngine).Properties["Area"].ToDouble(QUnitID.Area_Square_metre);
			}
			if (ExportGas() != null)
			{
				area += (ExportGas() as IQTechnicalEngine).Properties["Area"].ToDouble(QUnitID.Area_Square_metre);
			}
			if (InjectionGas() != null)
			{
				area += (InjectionGas() as IQTechnicalEngine).Properties["Area"].ToDouble(QUnitID.Area_Square_metre);
			}
			if (LiftGas() != null)
			{
				area += (LiftGas() as IQTechnicalEngine).Properties["Area"].ToDouble(QUnitID.Area_Square_metre);
			}
			_qPropTE["Area"].Parse(area, QUnitID.Area_Square_metre);
		}

		private void SetCustomDeratedPowerValidators()
		{
			// Export Gas compressor
			GasCompExport export = (GasCompExport)ExportGas();
			if ( export != null )
			{
				export.SetCustomDeratedPowerValidator();
			}
			// Flash Gas compressor
			GasCompFlash flash = (GasCompFlash)FlashGas();
			if ( flash != null )
			{
				flash.SetCustomDeratedPowerValidator();
			}
			// Gas Lift compressor
			GasCompLift lift = (GasCompLift)LiftGas();
			if ( lift != null )
			{
				lift.SetCustomDeratedPowerValidator();
			}
			// Gas injection compressor
			GasCompInjection injection = (GasCompInjection)InjectionGas();
			if ( injection != null )
			{
				injection.SetCustomDeratedPowerValidator();
			}
		}
		#endregion private methods

		#region private methods

		/// <summary>
		/// Adds the sub component.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns>The added sub component.</returns>
		private QFieldDevSubComponent AddSubComponent( GasCompressionSubType type )
		{
			QFieldDevSubComponent subComponent;
			// Builds one compressor with its own adapter wrapping this component and the offshore
			// flag from the stored property. It does not add the compressor to the sub-project or
			// link it; the Insert methods do that.
			bool isOffshore = _qPropTE["IsOffshore"].ToBoolean();
			switch ( type )
			{
				case GasCompressionSubType.FlashGasCompressor:
					GasCompressionFlashAdapter subBridagefgc = new GasCompressionFlashAdapter( this );
					subComponent = new GasCompFlash( FlashGasName, subBridagefgc, isOffshore );
					break;
				case GasCompressionSubType.ExportGasCompressor:
					GasCompressionExportAdapter subBridgeegc = new GasCompressionExportAdapter( this );
					subComponent = new GasCompExport( ExportGasName, subBridgeegc, isOffshore );
					break;
				case GasCompressionSubType.LiftGasCompressor:
					GasCompressionLiftAdapter subBridgelgc = new GasCompressionLiftAdapter( this );
					subComponent = new GasCompLift( LiftGasName, subBridgelgc, isOffshore );
					break;
				case GasCompressionSubType.InjectionGasCompressor:
					GasCompressionInjectionAdapter subBridgeigc = new GasCompressionInjectionAdapter( this );
					subComponent = new GasCompInjection( InjectionGasName, subBridgeigc, isOffshore );
					break;
				default:
					throw new ApplicationException( "Invalid Gas Compression sub component added" );
			}
			// GetPreviousComponent and GetNextComponent switch on this tag. A component without it
			// would fall to their default case and stay unlinked.
			subComponent.SubComponentSubType = (Int32)type;
			return subComponent;
		}
		/// <summary>
		/// Removes the sub component.
		/// </summary>
		/// <param name="SubComponentType">Sub component type.</param>
		private void RemoveComponent( GasCompressionSubType SubComponentType )
		{
			GasCompGeneral prevComp = null;
			GasCompGeneral nextComp = null;
			GasCompGeneral removeComp = null;
			// An absent component makes this return at once, so repeating a removal does nothing.
			removeComp = GasCompressionSubComponent( SubComponentType );
			if ( removeComp == null )
			{
				return;
			}
			// Only the first outbound and first inbound link are taken as neighbours. Removing
			// export from flash, export, lift links flash to lift once export is gone.
			if ( removeComp.OutboundLinks.Count > 0 )
			{
				nextComp = (GasCompGeneral)removeComp.OutboundLinks[ 0 ];
			}
			if ( removeComp.InboundLinks.Count > 0 )
			{
				prevComp = removeComp.InboundLinks[ 0 ] as GasCompGeneral;
			}
			subProject.RemoveComponent( removeComp );
			// restitch ( processes and pipeline )
			if ( prevComp != null && nextComp != null )
			{
				subProject.CreateLink( prevComp, nextComp );
			}
		}
		/// <summary>
		/// Return the reference of the corresponding gas compressin a sub component.
		/// </summary>
		/// <param name="gasCompressionSubType"></param>
		/// <returns>The gas compression.</returns>
		private GasCompGeneral GasCompressionSubComponent( GasCompressionSubType gasCompressionSubType )
		{
			// Maps a sub-type to its finder and returns null when that compressor is absent; an
			// undefined value throws ArgumentOutOfRangeException.
			QFieldDevSubComponent subComponent = null;
			switch ( gasCompressionSubType )
			{
				case GasCompressionSubType.FlashGasCompressor:
					subComponent = this.FlashGas();
					break;
				case GasCompressionSubType.ExportGasCompressor:
					subComponent = this.ExportGas();
					break;
				case GasCompressionSubType.LiftGasCompressor:
					subComponent = this.LiftGas();
					break;
				case GasCompressionSubType.InjectionGasCompressor:
					subComponent = this.InjectionGas();
					break;
				default:
					throw new ArgumentOutOfRangeException(
						"gasCompressionSubType",
						gasCompressionSubType,
						"Unknown gas compression subcomponent type requested.");
			}

			return subComponent as GasCompGeneral;
		}
		/// <summary>
		/// UI method that returns a list with the possible coolers.
		/// </summary>
		/// <returns></returns>
		public ListDictionary UICoolerTypes()
		{
			// Keys are CoolerType values and the values are display text for a selection list.
			return new ListDictionary
			{
				{ CoolerType.ShellAndTube, "Shell && tube" },
				{ CoolerType.Air, "Fin fan" }
			};
		}

		/// <summary>
		/// UI method that returns a list with the possible compression stages.
		/// </summary>
		/// <returns></returns>
		public ListDictionary UICompressionStageCount()
		{
			ListDictionary compressionStages = new ListDictionary();

			// Keys run from 1 to MaximumNumberOfCompressionStages with the number as text, giving
			// entries 1 to 4.
			for ( int i = 1; i <= MaximumNumberOfCompressionStages; i++ )
			{
				compressionStages.Add( i, i.ToString() );
			}

			return compressionStages;
		}

		#endregion private methods

		#region public methods
		/// <summary>
		/// Gets a value for IsParentcomponentOffShore
		/// </summary>
		/// <returns></returns>
		internal bool IsParentComponentOffshore
		{
			get
			{
				// Reads the IsOffshore property rather than a field, so assigning a new property
				// set also changes this answer.
				return _qPropTE[ "IsOffshore" ].ToBoolean();
			}
		}
		/// <summary>
		/// Insert flash gas compressor
		/// </summary>
		/// <returns>Inserted flash gas compression component.</returns>
		public GasCompFlash InsertFlashGasCompression()
		{
			GasCompGeneral prevComp, nextComp;
			// An existing flash compressor is returned with its links untouched, so only a new one
			// is spliced in. With export present and no flash, the result is a single new flash to
			// export link.
			GasCompFlash newComp = (GasCompFlash)this.FlashGas();
			if ( newComp == null )
			{
				newComp = (GasCompFlash)AddSubComponent( GasCompressionSubType.FlashGasCompressor );
				subProject.AddComponent( (QFieldDevComponent)newComp );
			}
			else
			{
				// Prevent duplicates
				return newComp;
			}
			// Neighbours are looked up after the new compressor is added and tagged. The direct
			// link between them is removed before linking through the new one, so the chain never
			// holds a bypass.
			prevComp = GetPreviousComponent( newComp );
			nextComp = GetNextComponent( newComp );
			if ( prevComp != null && nextComp != null )
			{
				subProject.RemoveLink( prevComp, nextComp );
			}
			if ( prevComp != null )
			{
				subProject.CreateLink( prevComp, newComp );
			}
			if ( nextComp != null )
			{
				subProject.CreateLink( newComp, nextComp );
			}
			// Calculation is switched on only once the compressor is linked into the chain.
			newComp.CalculationOn();
			return newComp;
		}
		/// <summary>
		/// Insert export gas compressor 
		/// </summary>
		/// <returns>The inserted export gas compression.</returns>
		public GasCompExport InsertExportGasCompression()
		{
			GasCompGeneral prevComp, nextComp;
			// With flash and lift present, inserting export removes the flash to lift link and
			// creates flash to export and export to lift.
			GasCompExport newComp = (GasCompExport)this.ExportGas();
			if ( newComp == null )
			{
				newComp = (GasCompExport)AddSubComponent( GasCompressionSubType.ExportGasCompressor );
				subProject.AddComponent( (QFieldDevComponent)newComp );
			}
			else
			{
				// Prevent duplicates
				return newComp;
			}
			prevComp = GetPreviousComponent( newComp );
			nextComp = GetNextComponent( newComp );
			if ( prevComp != null && nextComp != null )
			{
				subProject.RemoveLink( prevComp, nextComp );
			}
			if ( prevComp != null )
			{
				subProject.CreateLink( prevComp, newComp );
			}
			if ( nextComp != null )
			{
				subProject.CreateLink( newComp, nextComp );
			}
			newComp.CalculationOn();
			return newComp;
		}
		/// <summary>
		/// Insert lift gas compressor.
		/// </summary>
		/// <returns>The inserted lift gas compression.</returns>
		public GasCompLift InsertLiftGasCompression()
		{
			GasCompGeneral prevComp, nextComp;
			// With export and injection present, inserting lift replaces export to injection with
			// export to lift and lift to injection.
			GasCompLift newComp = (GasCompLift)this.LiftGas();
			// Create the lift gas compression system.
			if ( newComp == null )
			{
				newComp = (GasCompLift)AddSubComponent( GasCompressionSubType.LiftGasCompressor );
				subProject.AddComponent( (QFieldDevComponent)newComp );
			}
			else
			{
				// Prevent duplicates
				return newComp;
			}
			prevComp = GetPreviousComponent( newComp );
			nextComp = GetNextComponent( newComp );
			if ( prevComp != null && nextComp != null )
			{
				subProject.RemoveLink( prevComp, nextComp );
			}
			if ( prevComp != null )
			{
				subProject.CreateLink( prevComp, newComp );
			}
			if ( nextComp != null )
			{
				subProject.CreateLink( newComp, nextComp );
			}
			newComp.CalculationOn();
			return newComp;
		}
		/// <summary>
		/// Insert injection gas compressor
		/// </summary>
		/// <returns>The added injection gas compression.</returns>
		public GasCompInjection InsertInjectionGasCompression()
		{
			GasCompGeneral prevComp, nextComp;
			// Injection has no next neighbour, so only a link from the nearest earlier compressor
			// is created.
			GasCompInjection newComp = (GasCompInjection)this.InjectionGas();
			if ( newComp == null )
			{
				newComp = (GasCompInjection)AddSubComponent( GasCompressionSubType.InjectionGasCompressor );
				subProject.AddComponent( (QFieldDevComponent)newComp );
			}
			else
			{
				// Prevent duplicates
				return newComp;
			}
			prevComp = GetPreviousComponent( newComp );
			nextComp = GetNextComponent( newComp );
			if ( prevComp != null && nextComp != null )
			{
				subProject.RemoveLink( prevComp, nextComp );
			}
			if ( prevComp != null )
			{
				subProject.CreateLink( prevComp, newComp );
			}
			if ( nextComp != null )
			{
				subProject.CreateLink( newComp, nextComp );
			}
			newComp.CalculationOn();
			return newComp;
		}
		/// <summary>
		/// Gets the export pipeline length (Km) from Gas Export pipeline
		/// </summary>
		/// <returns>The pipeline length in km.</returns>
		public double GasExportPipelineLength_Kilometres()
		{
			// Passes through the adapter's gas export pipeline length in kilometres, the same
			// figure CalculatePipeline uses to override the distance.
			return this.subBridge.GasExportPipelineLength_Kilometres;
		}
		/// <summary>
		/// Removes flash gas compressor
		/// </summary>
		public void RemoveFlashGasCompression()
		{
			// Does nothing when no flash compressor exists; otherwise it restitches neighbours
			// through RemoveComponent.
			RemoveComponent( GasCompressionSubType.FlashGasCompressor );
		}
		/// <summary>
		/// Removes export gas compressor
		/// </summary>
		public void RemoveExportGasCompression()
		{
			RemoveComponent( GasCompressionSubType.ExportGasCompressor );
		}
		/// <summary>
		/// Removes lift gas compressor
		/// </summary>
		public void RemoveLiftGasCompression()
		{
			RemoveComponent( GasCompressionSubType.LiftGasCompressor );
		}
		/// <summary>
		/// Removes injection gas compressor
		/// </summary>
		public void RemoveInjectionGasCompression()
		{
			RemoveComponent( GasCompressionSubType.InjectionGasCompressor );
		}
		/// <summary>
		///  Gets the flash gas compressor.
		/// </summary>
		/// <returns>Flash gas component.</returns>
		public GasCompGeneral FlashGas()
		{
			// Looks the compressor up by concrete type. The Insert methods never add a second one
			// of a type.
			return subProject.FindComponentByType( typeof( GasCompFlash ) ) as GasCompGeneral;
		}
		/// <summary>
		/// Gets the export gas compressor.
		/// </summary>
		/// <returns>Returns export gas compressor.</returns>
		public GasCompGeneral ExportGas()
		{
			return subProject.FindComponentByType( typeof( GasCompExport ) ) as GasCompGeneral;
		}
		/// <summary>
		/// Gets the lift gas compressor.
		/// </summary>
		/// <returns>Returns lift gas compressor.</returns>
		public GasCompGeneral LiftGas()
		{
			return subProject.FindComponentByType( typeof( GasCompLift ) ) as GasCompGeneral;
		}

		/// <summary>
		/// Gets a reference to the sub component system with the type provided
		/// </summary>
		/// <param name="systemType">Type of the system we want returned.</param>
		/// <returns>Gas compression system component.</returns>
		public GasCompGeneral GetCompressionSystem( GasCompressionSubType systemType )
		{
			// Same mapping as GasCompressionSubComponent but returning the finder's result
			// directly; undefined values throw.
			switch ( systemType )
			{
				case GasCompressionSubType.FlashGasCompressor:
					return FlashGas();
				case GasCompressionSubType.ExportGasCompressor:
					return ExportGas();
				case GasCompressionSubType.InjectionGasCompressor:
					return InjectionGas();
				case GasCompressionSubType.LiftGasCompressor:
					return LiftGas();
				default:
					throw new ArgumentOutOfRangeException( "systemType", systemType,
							"Unknown gas compression system type." );
			}
		}
		/// <summary>
		/// Gets the injection gas compressor.
		/// </summary>
		/// <returns>Returns injection gas compressor.</returns>
		public GasCompGeneral InjectionGas()
		{
			return subProject.FindComponentByType( typeof( GasCompInjection ) ) as GasCompGeneral;
		}

		/// <summary>
		/// Gets the total turbine and gas engine drive for the compression system.
		/// </summary>
		/// <returns>The total non electric drive power.</returns>
		public double GetNonElectricCompressionPower_MW()
		{
			// Turbine systems count their DeratedPower and gas-engine systems their Power, both in
			// megawatts, while electric systems are left out. For example, a 10 MW derated turbine
			// plus a 2 MW gas engine gives 12 MW.
			double compressionPower = this.SubProject.Components.OfType<GasCompGeneral>()
				.Where( compressionSystem => compressionSystem.CompressorDriverType == DriverType.Turbine )
				.Select( compressionSystem => ( (IQTechnicalEngine)compressionSystem ).Properties["DeratedPower"].ToDouble( QUnitID.Mechanical_power_Megawatts ) ).Sum();
			double gasEnginePower = this.SubProject.Components.OfType<GasCompGeneral>()
				.Where( compressionSystem => compressionSystem.CompressorDriverType == DriverType.GasEngine )
				.Select( compressionSystem => ( (IQTechnicalEngine)compressionSystem ).Properties["Power"].ToDouble( QUnitID.Mechanical_power_Megawatts ) ).Sum();
			return compressionPower + gasEnginePower;
		}

		/// <summary>
		/// Gets the total electric drive power for the compression system.
		/// </summary>
		/// <returns>The total electric drive power.</returns>
		public double GetTotalElectricCompressionPower_MW()
		{
			// Only electric-driven systems count, using Power in megawatts. With no electric
			// system the sum is 0.
			double electricPower = this.SubProject.Components.OfType<GasCompGeneral>()
				.Where( compressionSystem => compressionSystem.CompressorDriverType == DriverType.Electric )
				.Select( compressionSystem => ( (IQTechnicalEngine)compressionSystem ).Properties["Power"].ToDouble( QUnitID.Mechanical_power_Megawatts ) ).Sum();
			return electricPower;
		}
		#endregion public methods
		#region EventHandlers

		/// <summary>
		/// Handles the SubProjectCalculated event of the sub project.
		/// </summary>
		/// <param name="subComponents">The calculated sub components.</param>
		public void SubProjectCalculatedHandler( QFieldDevComponent[] subComponents )
		{
		}
		#endregion EventHandlers

		#region Properties

		/// <summary>
		/// GasCompressionSubBridge
		/// </summary>
		public IGasCompressionAdapter Adapter
		{
			get
			{
				// Replacing the adapter changes what later checks and calculations read.
				// Properties already assigned from the old adapter keep their values until the
				// next Calculate.
				return subBridge;
			}
			set
			{
				subBridge = value;
			}
		}

		/// <summary>
		/// Gets the default inlet pressure for a gas pipeline [bara].
		/// </summary>
		public double DefaultInletPressure_bara
		{
			get
			{
				// The inlet default always comes from the adapter; CalculatePipeline applies it
				// only to offshore lines.
				return Adapter.dPipeline_input_pressure.ToDouble( QUnitID.Pressure_Bars_absolute );
			}
		}
		/// <summary>
		/// Gets the default outlet pressure for a gas pipeline [bara].
		/// </summary>
		public double DefaultOutletPressure_bara
		{
			get
			{
				// Offshore reads the adapter's output pressure, and onshore reads the pipeline
				// exit pressure from the global technical database.
				if ( IsParentComponentOffshore )
				{
					return Adapter.dPipeline_output_pressure.ToDouble( QUnitID.Pressure_Bars_absolute );
				}
				else
				{
					return this.TechnicalGlobalDatabase.GetItem( Costing.Pipeline_exit_press, QUnitID.Pressure_Bars_absolute );
				}
			}
		}
		/// <summary>
		/// How much MMscfd is being flared by the compression systems if any.
		/// </summary>
		public double FlareFlowrate_MMscfd
		{
			get
			{
				// Takes the largest single flare rate over export, injection and lift, not their
				// sum, and flash is not considered. For example, 1.5, 0.8 and 2.0 MMscfd give 2.0.
				double totalFlareRate = 0.0;
				double exportFlareFlow = CalculateFlareRate_MMscfd( ExportGas() );
				totalFlareRate = Math.Max( totalFlareRate, exportFlareFlow );
				double injectionFlareFlowrate = CalculateFlareRate_MMscfd( InjectionGas() );
				totalFlareRate = Math.Max( totalFlareRate, injectionFlareFlowrate );
				double liftFlareFlowrate = CalculateFlareRate_MMscfd( LiftGas() );
				totalFlareRate = Math.Max( totalFlareRate, liftFlareFlowrate );
				return totalFlareRate;
			}
		}
		/// <summary>
		/// Calculate the flare flowrate by the compression system.
		/// </summary>
		/// <param name="compressor">The gas compression system.</param>
		/// <returns>The flare flowrate.</returns>
		private double CalculateFlareRate_MMscfd( GasCompGeneral compressor )
		{
			// An absent compressor yields 0, which never raises the running maximum.
			return compressor == null ? 0.0 : compressor.FlareRate_MMscfd;
		}
		#endregion

		#region Implementing IRecalculable
		/// <summary>
		/// Recalculates all QValues that are dependant on the one provided.
		/// </summary>
		/// <param name="ValueToRecalculate">The value to recalculate.</param>
		/// <returns>A list of recalculated QValues.</returns>
		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			QValueList ValuesToReturn = new QValueList();

			// An unlocked value triggers a full recalculation of this component and returns the
			// broad ChangedValues list. A locked value is returned first, followed only by the
			// values its edit affects.
			if (!ValueToRecalculate.IsLocked)
			{
				// QValue is not locked, changing values is ok.
				this.CalculateMeOnly();
				ValuesToReturn.Append(this.ChangedValues());
			}
			else
			{
				// Append our recalculated property.
				ValuesToReturn.Append(ValueToRecalculate);

				switch (ValueToRecalculate.Name)
				{
					// No Backcalc.
					case Common.DriverType:
					// A driver type change recalculates the component and then returns the driver
					// properties and ratings, so turbine fields are cleared for non-turbine
					// drivers.
					case Common.DriverTypeReciprocating:
						// Recalculate.
						this.CalculateMeOnly();
						ValuesToReturn.Append(this.CalculateDrivers());
						ValuesToReturn.Append(this.CalculateDriverRating());
						break;
					// A new turbine choice needs only the ratings refreshed, not a full
					// recalculation.
					case Common.TurbineId:
						ValuesToReturn.Append(this.CalculateDriverRating());
						break;
					case Common.FlashRequired:
						if (!ValueToRecalculate.IsLocked)
						{
							SetupFlashProcess();
						}
						break;
					case Common.ExportRequired:
						if (!ValueToRecalculate.IsLocked)
						{
							SetupExportGasProcess();
						}
						break;
					case Common.LiftRequired:
						if (!ValueToRecalculate.IsLocked)
						{
							SetupGasLiftProcess();
						}
						break;
					case Common.InjectionRequired:
						if (!ValueToRecalculate.IsLocked)
						{
							SetupGasInjectionProcess();
						}
						break;
				}
			}
			return ValuesToReturn;
		}

		/// <summary>
		/// Gets the changed values.
		/// </summary>
		/// <returns>
		/// List with the changed values.
		/// </returns>
		private QValueList ChangedValues()
		{
			// Returns the four driver ratings, then for each present compressor its power, stage,
			// driver and weight properties. Flash gives 14 values; the others give 17, adding
			// suction pressure, design quantity and discharge pressure. Absent compressors add
			// nothing.
			QValueList ValuesToReturn = new QValueList();

			// Gas compression properties.
			ValuesToReturn.Append( _qPropTE[Common.FlashGasDriverRating] );
			ValuesToReturn.Append( _qPropTE[Common.ExportGasDriverRating] );
			ValuesToReturn.Append( _qPropTE[Common.GasLiftDriverRating] );
			ValuesToReturn.Append( _qPropTE[Common.GasInjectionDriverRating] );
			// Flash gas properties
			IQTechnicalEngine flashGasTE = (IQTechnicalEngine)FlashGas();
			// Export gas properties
			IQTechnicalEngine exportGasTE = (IQTechnicalEngine)ExportGas();
			// Gas lift properties
			IQTechnicalEngine liftGasTE = (IQTechnicalEngine)LiftGas();
			// Injection gas properties.
			IQTechnicalEngine injectionGasTE = (IQTechnicalEngine)InjectionGas();
			if ( flashGasTE != null )
			{
				ValuesToReturn.Append( flashGasTE.Properties["Power"] );
				ValuesToReturn.Append( flashGasTE.Properties["CompressorType"] );
				ValuesToReturn.Append( flashGasTE.Properties["NumberOfCompressionStages"] );
				ValuesToReturn.Append( flashGasTE.Properties["DeratedPower"] );
				ValuesToReturn.Append( flashGasTE.Properties["DutyPerCompressor"] );
				ValuesToReturn.Append( flashGasTE.Properties["NumberOfCompressors"] );
				ValuesToReturn.Append( flashGasTE.Properties["DriverType"] );
				ValuesToReturn.Append( flashGasTE.Properties["DriverTypeReciprocating"] );
				ValuesToReturn.Append( flashGasTE.Properties["TurbineID"] );
				ValuesToReturn.Append( flashGasTE.Properties["ScrubbersWeight"] );
				ValuesToReturn.Append( flashGasTE.Properties["CompressorWeight"] );
				ValuesToReturn.Append( flashGasTE.Properties["CoolerType"] );
				ValuesToReturn.Append( flashGasTE.Properties["CoolersWeight"] );
				ValuesToReturn.Append( flashGasTE.Properties["CoolersACHEWeight"] );
			}
			if ( exportGasTE != null )
			{
				ValuesToReturn.Append( exportGasTE.Properties["SuctionPressure"] );
				ValuesToReturn.Append( exportGasTE.Properties["Power"] );
				ValuesToReturn.Append( exportGasTE.Properties["DesignQuantity"] );
				ValuesToReturn.Append( exportGasTE.Properties["DischargePressure"] );
				ValuesToReturn.Append( exportGasTE.Properties["CompressorType"] );
				ValuesToReturn.Append( exportGasTE.Properties["NumberOfCompressionStages"] );
				ValuesToReturn.Append( exportGasTE.Properties["DeratedPower"] );
				ValuesToReturn.Append( exportGasTE.Properties["DutyPerCompressor"] );
				ValuesToReturn.Append( exportGasTE.Properties["NumberOfCompressors"] );
				ValuesToReturn.Append( exportGasTE.Properties["DriverType"] );
				ValuesToReturn.Append( exportGasTE.Properties["DriverTypeReciprocating"] );
				ValuesToReturn.Append( exportGasTE.Properties["TurbineID"] );
				ValuesToReturn.Append( exportGasTE.Properties["ScrubbersWeight"] );
				ValuesToReturn.Append( exportGasTE.Properties["CompressorWeight"] );
				ValuesToReturn.Append( exportGasTE.Properties["CoolerType"] );
				ValuesToReturn.Append( exportGasTE.Properties["CoolersWeight"] );
				ValuesToReturn.Append( exportGasTE.Properties["CoolersACHEWeight"] );
			}
			if ( liftGasTE != null )
			{
				ValuesToReturn.Append( liftGasTE.Properties["SuctionPressure"] );
				ValuesToReturn.Append( liftGasTE.Properties["Power"] );
				ValuesToReturn.Append( liftGasTE.Properties["DesignQuantity"] );
				ValuesToReturn.Append( liftGasTE.Properties["DischargePressure"] );
				ValuesToReturn.Append( liftGasTE.Properties["CompressorType"] );
				ValuesToReturn.Append( liftGasTE.Properties["NumberOfCompressionStages"] );
				ValuesToReturn.Append( liftGasTE.Properties["DeratedPower"] );
				ValuesToReturn.Append( liftGasTE.Properties["DutyPerCompressor"] );
				ValuesToReturn.Append( liftGasTE.Properties["NumberOfCompressors"] );
				ValuesToReturn.Append( liftGasTE.Properties["DriverType"] );
				ValuesToReturn.Append( liftGasTE.Properties["DriverTypeReciprocating"] );
				ValuesToReturn.Append( liftGasTE.Properties["TurbineID"] );
				ValuesToReturn.Append( liftGasTE.Properties["ScrubbersWeight"] );
				ValuesToReturn.Append( liftGasTE.Properties["CompressorWeight"] );
				ValuesToReturn.Append( liftGasTE.Properties["CoolerType"] );
				ValuesToReturn.Append( liftGasTE.Properties["CoolersWeight"] );
				ValuesToReturn.Append( liftGasTE.Properties["CoolersACHEWeight"] );
			}
			if ( injectionGasTE != null )
			{
				ValuesToReturn.Append( injectionGasTE.Properties["SuctionPressure"] );
				ValuesToReturn.Append( injectionGasTE.Properties["Power"] );
				ValuesToReturn.Append( injectionGasTE.Properties["DesignQuantity"] );
				ValuesToReturn.Append( injectionGasTE.Properties["DischargePressure"] );
				ValuesToReturn.Append( injectionGasTE.Properties["CompressorType"] );
				ValuesToReturn.Append( injectionGasTE.Properties["NumberOfCompressionStages"] );
				ValuesToReturn.Append( injectionGasTE.Properties["DeratedPower"] );
				ValuesToReturn.Append( injectionGasTE.Properties["DutyPerCompressor"] );
				ValuesToReturn.Append( injectionGasTE.Properties["NumberOfCompressors"] );
				ValuesToReturn.Append( injectionGasTE.Properties["DriverType"] );
				ValuesToReturn.Append( injectionGasTE.Properties["DriverTypeReciprocating"] );
				ValuesToReturn.Append( injectionGasTE.Properties["TurbineID"] );
				ValuesToReturn.Append( injectionGasTE.Properties["ScrubbersWeight"] );
				ValuesToReturn.Append( injectionGasTE.Properties["CompressorWeight"] );
				ValuesToReturn.Append( injectionGasTE.Properties["CoolerType"] );
				ValuesToReturn.Append( injectionGasTE.Properties["CoolersWeight"] );
				ValuesToReturn.Append( injectionGasTE.Properties["CoolersACHEWeight"] );
			}
			return ValuesToReturn;
		}

		/// <summary>
		/// Recalculates the gas compression process.
		/// </summary>
		/// <param name="ValueToRecalculate">The value to recalculate.</param>
		/// <returns>A list of recalculated QValues.</returns>
		public QValueList RecalculateProcesses(QValue ValueToRecalculate)
		{
			// Acts on the edited Required flag whatever its lock state and returns only that
			// value.
			QValueList ValuesToReturn = new QValueList( ValueToRecalculate );

			switch (ValueToRecalculate.Name)
			{
				case Common.FlashRequired:
					this.SetupFlashProcess();
					break;
				case Common.ExportRequired:
					this.SetupExportGasProcess();
					break;
				case Common.LiftRequired:
					this.SetupGasLiftProcess();
					break;
				case Common.InjectionRequired:
					this.SetupGasInjectionProcess();
					break;
			}
			return ValuesToReturn;
		}

		private QValueList CalculateDrivers()
		{
			// Appends in the order flash, export, lift, injection; absent systems add empty lists.
			QValueList ValuesToReturn = new QValueList();
			ValuesToReturn.Append( CalculateDriversForSystem( FlashGas() ) );
			ValuesToReturn.Append( CalculateDriversForSystem( ExportGas() ) );
			ValuesToReturn.Append( CalculateDriversForSystem( LiftGas() ) );
			ValuesToReturn.Append( CalculateDriversForSystem( InjectionGas() ) );
			return ValuesToReturn;
		}

		private QValueList CalculateDriversForSystem( GasCompGeneral compressionSystem )
		{
			QValueList ValuesToReturn = new QValueList();
			if ( compressionSystem != null )
			{
				QProperties props = ( (IQTechnicalEngine)compressionSystem ).Properties;
				if ( compressionSystem.CompressorDriverType != DriverType.Turbine )
				{ // Not turbine, reset to null. Import from XML can have values for these in cases where they should be null
					props["TurbineID"].ResetToNull();
					props["DeratedPower"].ResetToNull();
				}
				// The four properties are returned whether or not they were reset, so the caller
				// refreshes them either way.
				ValuesToReturn.Append( props["TurbineID"] );
				ValuesToReturn.Append( props["DeratedPower"] );
				ValuesToReturn.Append( props["DriverType"] );
				ValuesToReturn.Append( props["DriverTypeReciprocating"] );
			}
			return ValuesToReturn;
		}

		private QValueList CalculateDriverRating()
		{
			QValueList ValuesToReturn = new QValueList();
			// Each system is paired with its own rating property on this component, so an absent
			// system clears only its own rating.
			ValuesToReturn.Append( CalculateSystemDriverRating( FlashGas(), _qPropTE["FlashGasDriverRating"] ) );
			ValuesToReturn.Append( CalculateSystemDriverRating( ExportGas(), _qPropTE["ExportGasDriverRating"] ) );
			ValuesToReturn.Append( CalculateSystemDriverRating( LiftGas(), _qPropTE["GasLiftDriverRating"] ) );
			ValuesToReturn.Append( CalculateSystemDriverRating( InjectionGas(), _qPropTE["GasInjectionDriverRating"] ) );
			return ValuesToReturn;
		}

		private QValueList CalculateSystemDriverRating( GasCompGeneral compressionSystem, QValue driverRatingProperty )
		{
			QValueList ValuesToReturn = new QValueList();
			if ( compressionSystem != null )
			{
				// A turbine rating takes GetTurbinePower_MW in megawatts, for example 12.5 MW.
				// Electric and gas-engine drives clear the rating.
				if ( compressionSystem.CompressorDriverType == DriverType.Turbine )
				{
					double nonElectricPower_MW = compressionSystem.GetTurbinePower_MW();
					driverRatingProperty.Parse( nonElectricPower_MW, QUnitID.Mechanical_power_Megawatts );
				}
				else
				{
					driverRatingProperty.ResetToNull();
				}
				// Only present systems report their rating. The absent branch below still clears
				// the value but adds nothing to the list.
				ValuesToReturn.Append( driverRatingProperty );
			}
			else
			{
				driverRatingProperty.ResetToNull(); // We need to set the non existing properties to null otherwise the turbine ids ends up in the EquipmentList
			}
			return ValuesToReturn;
		}

		private void SetupFlashProcess()
		{
			// Acts only when the flag and the configuration disagree. Required but absent inserts;
			// not required but present removes; only then does this component recalculate. A flag
			// that already matches does nothing.
			Boolean flashRequired = _qPropTE[Common.FlashRequired].ToBoolean();
			IQTechnicalEngine flash = (IQTechnicalEngine)this.FlashGas();
			if (flashRequired)
			{
				if (flash == null)
				{
					flash = this.InsertFlashGasCompression();
					this.CalculateMeOnly();
				}
			}
			else
			{
				if (flash != null)
				{
					this.RemoveFlashGasCompression();
					flash = null;
					this.CalculateMeOnly();
				}
			}
		}

		private void SetupExportGasProcess()
		{
			// Same rule for export; inserting it also splices it between flash and any later
			// compressor.
			Boolean exportRequired = _qPropTE[Common.ExportRequired].ToBoolean();
			IQTechnicalEngine export = (IQTechnicalEngine)this.ExportGas();
			if (exportRequired)
			{
				if (export == null)
				{
					export = this.InsertExportGasCompression();
					this.CalculateMeOnly();
				}
			}
			else
			{
				if (export != null)
				{
					this.RemoveExportGasCompression();
					export = null;
					this.CalculateMeOnly();
				}
			}
		}

		private void SetupGasLiftProcess()
		{
			// Same rule for lift, the third link in the chain.
			Boolean liftRequired = _qPropTE[Common.LiftRequired].ToBoolean();
			IQTechnicalEngine lift = (IQTechnicalEngine)this.LiftGas();
			if (liftRequired)
			{
				if (lift == null)
				{
					lift = this.InsertLiftGasCompression();
					this.CalculateMeOnly();
				}
			}
			else
			{
				if (lift != null)
				{
					this.RemoveLiftGasCompression();
					lift = null;
					this.CalculateMeOnly();
				}
			}
		}

		private void SetupGasInjectionProcess()
		{
			// Same rule for injection, the last link in the chain.
			Boolean injectionRequired = _qPropTE[Common.InjectionRequired].ToBoolean();
			IQTechnicalEngine injection = (IQTechnicalEngine)this.InjectionGas();
			if (injectionRequired)
			{
				if (injection == null)
				{
					injection = this.InsertInjectionGasCompression();
                    this.CalculateMeOnly();
				}
			}
			else
			{
				if (injection != null)
				{
					this.RemoveInjectionGasCompression();
					injection = null;
					this.CalculateMeOnly();
				}
			}
		}
		#endregion private methods

		#region IEquipmentSystem, IGasTurbineCount and ICompressorCount Members

		/// <summary>
		/// Gets the equipment list of the gas compression.
		/// </summary>
		/// <returns>The equipment system, or null when there are no sub systems.</returns>
		public EquipmentSystem GetEquipment()
		{
			// Delegates to the nested EquipmentList helper, which returns null when no sub-systems
			// were added.
			return EquipmentList.GenerateSystem( this );
		}

		/// <summary>
		/// Gets the number of gas turbines.
		/// </summary>
		int IGasTurbineCount.GasTurbineCount
		{
			get
			{
				// Counting is delegated to MachineCounter with this component.
				return MachineCounter.GasTurbineCount( this );
			}
		}

		/// <summary>
		/// Gets the number of compressors.
		/// </summary>
		int ICompressorCount.CompressorCount
		{
			get
			{
				// Compressor counting is delegated to MachineCounter in the same way.
				return MachineCounter.CompressorCount( this );
			}
		}

		#endregion IEquipmentSystem, IGasTurbineCount and ICompressorCount Members

		#region GasCompressionPipeline

		/// <summary>
		/// Gas export pipeline sized from the gas compression properties.
		/// </summary>
		public class GasCompressionPipeline
		{
			/// <summary>
			/// The pipeline keeps its own property set, separate from the parent's. The fields
			/// below point at entries in it so Save and SetDefaults can pair them with the parent's
			/// Pipeline_ values.
			/// </summary>
			private QProperties _qProperties;
			private IQTechnicalEngine _GasCompressionTE;
			private GasCompression _GasCompression;
			private QValue _qvalDiameter;
			private QValue _qvalLength;
			private QValue _qvalHCLiquidFlowrate;
			private QValue _qvalWaterFlowrate;
			private QValue _qvalGasFlowrate;
			private QValue _qvalMaterial;
			private QValue _qvalTemperature;
			private QValue _qvalPressureIn;
			private QValue _qvalPressureOut;
			private QValue _qvalLockedPressure;
			private QValue _qvalCorrosionAllowance;
			private QValue _qvalCladdingThickness;
			private QValue _qvalWallThickness;
			private QValue _qvalGasMW;

			/// <summary>
			/// Initializes a new instance of the <see cref="GasCompressionPipeline" /> class.
			/// </summary>
			/// <param name="gasComp">The gas compression component.</param>
			public GasCompressionPipeline( GasCompression gasComp )
			{
				// The same component is held twice: as a technical engine for property access, and
				// as GasCompression for the adapter and the offshore flag.
				_GasCompressionTE = gasComp;
				_GasCompression = gasComp;
				_qProperties = new QProperties();
				_qvalDiameter = _qProperties.CreateProperty( "Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter );
				_qvalLength = _qProperties.CreateProperty( "Length", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qvalHCLiquidFlowrate = _qProperties.CreateProperty( "HCLiquidFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow );
				_qvalWaterFlowrate = _qProperties.CreateProperty( "WaterFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow );
				_qvalGasFlowrate = _qProperties.CreateProperty( "GasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow );
				QValueEnumOption[] pipelineMaterials = PipelineMaterialList.EnumOptionArray( PipelineMaterialList.All() );
				_qvalMaterial = _qProperties.CreateProperty( "Material", pipelineMaterials );
				_qvalTemperature = _qProperties.CreateProperty( "PipelineTemperature", QValueType.Real, QUnitCategoryID.Temperature );

				// The starting temperature comes from the seabed item offshore or the line-drop
				// item onshore. SetDefaults at the end of this constructor may then copy the
				// parent's Pipeline_Temperature over it.
				DBReader technicalOnshoreDatabase = JetDBReader.TechnicalOnshore;
				DBReader technicalDatabase = JetDBReader.Technical;
				double temperature = 0.0;
				if ( gasComp.IsParentComponentOffshore )
				{
					temperature = technicalDatabase.GetItem( Costing.SeabedTemperature, QUnitID.Temperature_Degrees_Centigrade );
				}
				else
				{
					temperature = technicalOnshoreDatabase.GetItem( Costing.LineDropTemperature, QUnitID.Temperature_Degrees_Centigrade );
				}
				_qvalTemperature.Parse( temperature, QUnitID.Temperature_Degrees_Centigrade );

				_qvalPressureIn = _qProperties.CreateProperty( "PressureIn", QValueType.Real, QUnitCategoryID.Pressure );
				_qvalPressureOut = _qProperties.CreateProperty( "PressureOut", QValueType.Real, QUnitCategoryID.Pressure );
				QValueEnumOption[] lockedPressureColumns = new QValueEnumOption[]
				{
					new QValueEnumOption( (Int32)PipelinePressureLocked.Inlet, "Inlet pressure" ),
					new QValueEnumOption( (Int32)PipelinePressureLocked.Outlet, "Outlet pressure" )
				};
				// Uses the pipeline's own locked-pressure name, which differs from the parent's
				// Pipeline_PressureLocked.
				_qvalLockedPressure = _qProperties.CreateProperty( PropertyName.LockedPressure, lockedPressureColumns );
				_qvalLockedPressure.DisplayName = "Fixed pressure when sizing";
				_qvalCorrosionAllowance = _qProperties.CreateProperty( "CorrosionAllowance", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qvalCladdingThickness = _qProperties.CreateProperty( "CladdingThickness", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qvalWallThickness = _qProperties.CreateProperty( "WallThickness", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qvalGasMW = _qProperties.CreateProperty( "GasMW", QValueType.Real, QUnitCategoryID.Dimensionless );
				_qvalGasMW.DisplayName = "Gas molecular weight";
				// The gas molecular weight is assigned from the adapter's GasMW here and replaced
				// by the parent's value when SetDefaults copies it.
				_qvalGasMW.Assign( _GasCompression.Adapter.GasMW );
				// The API value comes from GetLiquidDensity_API, which returns 0.0, so the
				// pipeline starts at 0 degrees API.
				_qProperties.CreateProperty( "API", QValueType.Real, QUnitCategoryID.DensityLiquid ).
					Parse( GetLiquidDensity_API( gasComp.Adapter ), QUnitID.Liquid_density_Degrees_API );
				_qProperties.CreateProperty( "BuckleArrestors", QValueType.Boolean, QUnitCategoryID.Dimensionless ).
					Parse( false );

				QValueEnumOption[] flowTypeOptions =
				{
					new QValueEnumOption((Int32)FlowType.Oil, "Oil"),
					new QValueEnumOption((Int32)FlowType.Liquid, "Liquid"),
					new QValueEnumOption((Int32)FlowType.WaterInjection, "Water injection"),
					new QValueEnumOption((Int32)FlowType.GasInjection, "Gas injection"),
					new QValueEnumOption((Int32)FlowType.Methanol, "Methanol"),
					new QValueEnumOption((Int32)FlowType.Gas, "Gas"),
					new QValueEnumOption((Int32)FlowType.TwoPhase, "Two phase"),
					new QValueEnumOption((Int32)FlowType.GasLift, "Gas lift"),
					new QValueEnumOption((Int32)FlowType.NaturalGasLiquids, "NGL"),
					new QValueEnumOption((Int32)FlowType.LPG, "LPG"),
					new QValueEnumOption((Int32)FlowType.Gasoline, "Gasoline"),
					new QValueEnumOption((Int32)FlowType.Water, "Water"),
					new QValueEnumOption((Int32)FlowType.OilAndGas, "Oil and gas"),
					new QValueEnumOption((Int32)FlowType.OilAndWater, "Oil and water"),
					new QValueEnumOption((Int32)FlowType.Other, "Other"),
					new QValueEnumOption((Int32)FlowType.Condensate, "Condensate"),
					new QValueEnumOption((Int32)FlowType.LNG, "LNG")
				};
				_qProperties.CreateProperty( "FlowType", flowTypeOptions ).Parse( (Int32)FlowType.Gas );
				// Water depth is taken from the adapter in metres, unlike the parent's property,
				// which starts at 0.
				_qProperties.CreateProperty( "WaterDepth", QValueType.Real, QUnitCategoryID.LengthMedium ).
					Parse( _GasCompression.Adapter.WaterDepth_m, QUnitID.Length_Metres );
				_qProperties.CreateProperty( "StandardOD", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qProperties.CreateProperty( "PLIDinMetres", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qProperties.CreateProperty( "SuperficialGasVelocity", QValueType.Real, QUnitCategoryID.SpeedFluid );
				_qProperties.CreateProperty( "SuperficialLiquidVelocity", QValueType.Real, QUnitCategoryID.SpeedFluid );
				_qProperties.CreateProperty( "GasDensity", QValueType.Real, QUnitCategoryID.DensityGas );
				_qProperties.CreateProperty( "LiquidDensity", QValueType.Real, QUnitCategoryID.DensityLiquid );
				_qProperties.CreateProperty( "GasViscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid );
				_qProperties.CreateProperty( "LiquidViscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid );
				_qProperties.CreateProperty( "StartPressure", QValueType.Real, QUnitCategoryID.Pressure );
				_qProperties.CreateProperty( "InletElevationm", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qProperties.CreateProperty( "OutletElevationm", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qProperties.CreateProperty( "BBInputPipelength", QValueType.Real, QUnitCategoryID.LengthMedium );
				_qProperties.CreateProperty( "InclinationAngle", QValueType.Real, QUnitCategoryID.Dimensionless );
				_qProperties.CreateProperty( "CalculateInlet", QValueType.Boolean, QUnitCategoryID.Dimensionless );

				// The parent's Pipeline_PressureOut is overwritten with the default gas delivery
				// pressure before SetDefaults, so the pipeline starts with that outlet pressure.
				// Building a pipeline therefore changes the parent's property; CalculatePipeline
				// later replaces the pipeline's value when it sizes the line.
				double deliveryPressure = PipelineSizing.DefaultDeliveryPressureBara( FlowType.Gas, false );
				_GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_PressureOut].Parse( deliveryPressure, QUnitID.Pressure_Bars_absolute );
				// SetDefaults(false) copies the lock states too. Static validators are attached
				// once the values are in place.
				SetDefaults( false );
				InitStaticValidators();
			}

			private void InitStaticValidators()
			{
				// These validators need no other property. The onshore temperature and pressure
				// validators depend on material and flow type, so InitDynamicValidators attaches
				// them.
				_qProperties["GasFlow"].Validator = new GasFlowQValueValidator();
				_qProperties["Length"].Validator = new LengthQValueValidator();
				_qProperties["WallThickness"].Validator = new WallThicknessQValueValidator();
				if ( _GasCompression.IsParentComponentOffshore )
				{
					_qProperties["PipelineTemperature"].Validator = new FluidTemperatureQValueValidator();
					_qProperties["PressureIn"].Validator = new PressureQValueValidator();
					_qProperties["PressureOut"].Validator = new PressureQValueValidator();
				}
			}

			private void InitDynamicValidators()
			{
				// These validators take the current Material and related properties, so Calculate
				// attaches them after the diameter list is built.
				_qProperties["CorrosionAllowance"].Validator = new CorrosionAllowanceQValueValidator( _qProperties["Material"], _qProperties["WallThickness"] );
				if ( !_GasCompression.IsParentComponentOffshore )
				{
					_qProperties["PipelineTemperature"].Validator = new OnshoreFluidTemperatureQValueValidator( _qProperties["Material"], _qProperties["FlowType"] );
					_qProperties["PressureIn"].Validator = new OnshoreLinePressureQValueValidator( _qProperties["Material"] );
					_qProperties["PressureOut"].Validator = new OnshoreLinePressureQValueValidator( _qProperties["Material"] );
				}
			}

			/// <summary>
			/// Sizes the pipeline.
			/// </summary>
			public void Calculate()
			{
				// The diameter list comes first because it depends on material, then the
				// validators, then sizing for the line usage. Offshore lines also pass through
				// ResizeOffshorePipelineIfMaximumExceeded with that list.
				CreateDiameterList();
				InitDynamicValidators();
				LineUsage lineUsage = CalculateLineUsage();
				PipelineSizing.Calculate( _qProperties, false, false, lineUsage );
				if ( lineUsage == LineUsage.OffshorePipeline )
				{
					DiameterSizingHelper.ResizeOffshorePipelineIfMaximumExceeded( _qProperties, DiameterList );
				}
			}

			/// <summary>
			/// Creates the list of diameters available for the pipeline material.
			/// </summary>
			public void CreateDiameterList()
			{
				// The list is built for the current material and replaces the previous
				// DiameterList after the current diameter is passed to it.
				DiameterList diameters = DiameterHandler.CreateDiameterList( _qProperties["Material"] );
				diameters.ForceUnlockInvalidDiameter( _qProperties["Diameter"] );
				DiameterList = diameters;
			}

			private LineUsage CalculateLineUsage()
			{
				// Offshore parents size as offshore pipelines, and every other parent as onshore
				// pipelines.
				if ( _GasCompression.IsParentComponentOffshore )
				{
					return LineUsage.OffshorePipeline;
				}
				return LineUsage.OnshorePipeline;
			}

			/// <summary>
			/// Creates the default pressures.
			/// </summary>
			public void CreateDefaultPressures()
			{
				// Delegates to PipelineSizing on the pipeline's own property set.
				PipelineSizing.CreateDefaultPressures( _qProperties );
			}

			/// <summary>
			/// Sets the default pressures.
			/// </summary>
			public void SetDefaultPressures()
			{
				// Delegates to PipelineSizing on the pipeline's own property set.
				PipelineSizing.SetDefaultPressures( _qProperties );
			}

			/// <summary>
			/// Copies the pipeline values back to the gas compression component.
			/// </summary>
			public void Save()
			{
				// Copies the pipeline values over the parent's Pipeline_ properties with
				// IgnoreLock false, so each parent value is unlocked, written and then given the
				// pipeline value's lock state. Unlike SetDefaults, corrosion allowance, cladding
				// and wall thickness are copied back even for GRP.
				TransferValue( _qvalDiameter, GetGasCompressionValueDiameter(), false );
				TransferValue( _qvalLength, GetGasCompressionValueLength(), false );
				TransferValue( _qvalHCLiquidFlowrate, GetGasCompressionValueHCLiquidFlowrate(), false );
				TransferValue( _qvalWaterFlowrate, GetGasCompressionValueWaterFlowrate(), false );
				TransferValue( _qvalGasFlowrate, GetGasCompressionValueGasFlowrate(), false );
				TransferValue( _qvalMaterial, GetGasCompressionValueMaterial(), false );
				TransferValue( _qvalTemperature, GetGasCompressionValueTemperature(), false );
				TransferValue( _qvalPressureIn, GetGasCompressionValuePressureIn(), false );
				TransferValue( _qvalPressureOut, GetGasCompressionValuePressureOut(), false );
				TransferValue( _qvalLockedPressure, GetGasCompressionValueLockedPressure(), false );
				TransferValue( _qvalCorrosionAllowance, GetGasCompressionValueCorrosionAllowance(), false );
				TransferValue( _qvalCladdingThickness, GetGasCompressionValueCladdingThickness(), false );
				TransferValue( _qvalWallThickness, GetGasCompressionValueWallThickness(), false );
				TransferValue( _qvalGasMW, GetGasCompressionValueGasMW(), false );
			}

			/// <summary>
			/// Copies the gas compression values into the pipeline.
			/// </summary>
			/// <param name="IgnoreLocks">Whether the locks are left untouched.</param>
			public void SetDefaults( bool IgnoreLocks )
			{
				// Copies the parent's values into the pipeline. With IgnoreLocks true, destination
				// locks are neither cleared nor copied, and no unit change is applied.
				TransferValue( GetGasCompressionValueDiameter(), _qvalDiameter, IgnoreLocks );
				TransferValue( GetGasCompressionValueLength(), _qvalLength, IgnoreLocks );
				TransferValue( GetGasCompressionValueHCLiquidFlowrate(), _qvalHCLiquidFlowrate, IgnoreLocks );
				TransferValue( GetGasCompressionValueWaterFlowrate(), _qvalWaterFlowrate, IgnoreLocks );
				TransferValue( GetGasCompressionValueGasFlowrate(), _qvalGasFlowrate, IgnoreLocks );
				TransferValue( GetGasCompressionValueMaterial(), _qvalMaterial, IgnoreLocks );
				TransferValue( GetGasCompressionValueTemperature(), _qvalTemperature, IgnoreLocks );
				TransferValue( GetGasCompressionValuePressureIn(), _qvalPressureIn, IgnoreLocks );
				TransferValue( GetGasCompressionValuePressureOut(), _qvalPressureOut, IgnoreLocks );
				TransferValue( GetGasCompressionValueLockedPressure(), _qvalLockedPressure, IgnoreLocks );
				TransferValue( GetGasCompressionValueGasMW(), _qvalGasMW, IgnoreLocks );
				// For GRP the three thickness values are not copied in, so the pipeline keeps its
				// own.
				if ( !IsGlassReinforcedPlasticMaterial )
				{
					TransferValue( GetGasCompressionValueCorrosionAllowance(), _qvalCorrosionAllowance, IgnoreLocks );
					TransferValue( GetGasCompressionValueCladdingThickness(), _qvalCladdingThickness, IgnoreLocks );
					TransferValue( GetGasCompressionValueWallThickness(), _qvalWallThickness, IgnoreLocks );
				}
				// The locked pressure is forced to Outlet after the copy, overriding whatever the
				// parent held.
				_qvalLockedPressure.Parse( (Int32)PipelinePressureLocked.Outlet );
			}

			private QValue GetGasCompressionValueDiameter()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_NominalDiameter];
			}

			private QValue GetGasCompressionValueLength()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_Length];
			}

			private QValue GetGasCompressionValueHCLiquidFlowrate()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_HCLiquidFlowrate];
			}

			private QValue GetGasCompressionValueWaterFlowrate()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_WaterFlowrate];
			}

			private QValue GetGasCompressionValueGasFlowrate()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_GasFlowrate];
			}

			private QValue GetGasCompressionValueMaterial()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_Material];
			}

			private QValue GetGasCompressionValueTemperature()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_Temperature];
			}

			private QValue GetGasCompressionValuePressureIn()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_PressureIn];
			}

			private QValue GetGasCompressionValuePressureOut()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_PressureOut];
			}

			private QValue GetGasCompressionValueLockedPressure()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_PressureLocked];
			}

			private QValue GetGasCompressionValueCorrosionAllowance()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_CorrosionAllowance];
			}

			private QValue GetGasCompressionValueCladdingThickness()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_CladdingThickness];
			}

			private QValue GetGasCompressionValueWallThickness()
			{
				return _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_WallThickness];
			}

			private QValue GetGasCompressionValueGasMW()
			{
				// When both the parent's Pipeline_GasMW and the adapter's PipelineGasMW hold
				// values, the parent property is overwritten with the adapter value before being
				// returned; a null parent value stays null. This runs on every SetDefaults and
				// Save call.
				QValue gasMW = null;
				gasMW = _GasCompressionTE.Properties[GasCompression.PropertyName.Pipeline_GasMW];
				if ( gasMW != null && !gasMW.IsNull && _GasCompression.Adapter.PipelineGasMW != null && !_GasCompression.Adapter.PipelineGasMW.IsNull )
				{
					gasMW.Assign( _GasCompression.Adapter.PipelineGasMW );
				}
				return gasMW;
			}

			/// <summary>
			/// Cases are tried in order. A dimensionless source is assigned directly. A destination
			/// with the very same category object is assigned and, when locks are handled, switched
			/// to the source unit. Otherwise, when both share a core category, the number is
			/// converted into the destination unit: 10 km into metres stores 10000. If no case
			/// applies, only the lock state moves.
			/// </summary>
			private void TransferValue( QValue Src, QValue Dst, bool IgnoreLock )
			{
				if ( !IgnoreLock )
				{
					// Unlocking first lets the writes below replace a locked destination; the
					// source's lock is restored at the end.
					Dst.IsLocked = false;
				}
				if ( Src.QUnitCategory.ID == QUnitCategoryID.Dimensionless )
				{
					Dst.Assign( Src );
				}
				else if ( ReferenceEquals( Dst.QUnitCategory, Src.QUnitCategory ) )
				{
					Dst.Assign( Src );
					if ( !IgnoreLock )
					{
						Dst.ChangeUnit( Src.QUnit );
					}
				}
				else if ( Src.QUnitCategory.CoreCategoryID == Dst.QUnitCategory.CoreCategoryID )
				{
					double sourceValue = Src.ToDouble( Src.QUnit.ID );
					double convertedValue = CoreUnitDatabase.Convert( Src.QUnitCategory.CoreCategoryID, Src.QUnit.ID, Dst.QUnit.ID, sourceValue );
					Dst.Parse( convertedValue, Dst.QUnit.ID );
				}
				if ( !IgnoreLock )
				{
					Dst.IsLocked = Src.IsLocked;
				}
			}

			private double GetLiquidDensity_API( IGasCompressionAdapter adapter )
			{
				// Returns 0.0 for any adapter, which fixes the pipeline's starting API value.
				return 0.0;
			}

			/// <summary>
			/// Gets the list of diameters available for the pipeline.
			/// </summary>
			public DiameterList DiameterList
			{
				// Set only by CreateDiameterList, so it is null until Calculate or
				// CreateDiameterList has run.
				get;
				private set;
			}

			public QValue Diameter
			{
				get
				{
					return _qvalDiameter;
				}
			}

			public QValue Length
			{
				get
				{
					return _qvalLength;
				}
			}

			public QValue HCLiquidFlowrate
			{
				get
				{
					return _qvalHCLiquidFlowrate;
				}
			}

			public QValue WaterFlowrate
			{
				get
				{
					return _qvalWaterFlowrate;
				}
			}

			public QValue GasFlowrate
			{
				get
				{
					return _qvalGasFlowrate;
				}
			}

			public QValue Material
			{
				get
				{
					return _qvalMaterial;
				}
			}

			public QValue Temperature
			{
				get
				{
					return _qvalTemperature;
				}
			}

			public QValue PressureIn
			{
				get
				{
					return _qvalPressureIn;
				}
			}

			public QValue PressureOut
			{
				get
				{
					return _qvalPressureOut;
				}
			}

			public QValue LockedPressure
			{
				get
				{
					return _qvalLockedPressure;
				}
			}

			public QValue CorrosionAllowance
			{
				get
				{
					return _qvalCorrosionAllowance;
				}
			}

			public QValue CladdingThickness
			{
				get
				{
					return _qvalCladdingThickness;
				}
			}

			public QValue WallThickness
			{
				get
				{
					return _qvalWallThickness;
				}
			}

			public QValue DefaultPressureIn
			{
				get
				{
					return _qProperties["DefaultInletPressure"];
				}
			}

			public QValue DefaultPressureOut
			{
				get
				{
					return _qProperties["DefaultOutletPressure"];
				}
			}

			public QValue DefaultLockedPressure
			{
				get
				{
					// Created on demand: if the entry is absent, default pressures are set first
					// so the lookup has an entry to return.
					if ( !_qProperties.ItemExists( "DefaultPressureLocked" ) )
					{
						PipelineSizing.SetDefaultPressures( _qProperties );
					}
					return _qProperties["DefaultPressureLocked"];
				}
			}

			public QValue GasMW
			{
				get
				{
					return _qProperties["GasMW"];
				}
			}

			private bool IsGlassReinforcedPlasticMaterial
			{
				get
				{
					// Reads the material from the parent's Pipeline_Material, not the pipeline's
					// copy, so SetDefaults decides on the incoming value.
					PipeSize.Material material = (PipeSize.Material)GetGasCompressionValueMaterial().ToInt();
					if ( material == PipeSize.Material.Grp )
					{
						return true;
					}
					return false;
				}
			}

			/// <summary>
			/// Pipeline property names.
			/// </summary>
			private static class PropertyName
			{
				/// <summary>
				/// Name of the pipeline's locked-pressure property, distinct from the parent's
				/// Pipeline_PressureLocked.
				/// </summary>
				public const string LockedPressure = "PipelinePressureLocked";
			}
		}

		#endregion GasCompressionPipeline

		#region enums

		/// <summary>
		/// Sub type of gas compression component.
		/// </summary>
		public enum GasCompressionSubType
		{
			/// <summary>
			/// These numbers are stored in SubComponentSubType and checked by Enum.IsDefined in
			/// CreateSubComponent. Values 1 to 4 follow the chain order flash, export, lift,
			/// injection used for linking.
			/// </summary>
			FlashGasCompressor = 1,
			ExportGasCompressor = 2,
			LiftGasCompressor = 3,
			InjectionGasCompressor = 4
		}

		/// <summary>
		/// Types of coolers.
		/// </summary>
		public enum CoolerType
		{
			/// <summary>
			/// The keys offered by UICoolerTypes.
			/// </summary>
			Air = 0,
			ShellAndTube = 1
		}
		/// <summary>
		/// Type of drivers available for compression.
		/// </summary>
		public enum DriverType
		{
			/// <summary>
			/// Each switch in GetTotalWeights handles these three values and throws on any other,
			/// so a new driver needs each of those switches updated.
			/// </summary>
			Electric = 1,
			Turbine = 2,
			GasEngine = 3
		};
		#endregion enums

		#region EquipmentList
		/// <summary>
		/// Class containig specific methods to the Gas Compression EquipmentList
		/// </summary>
		private static class EquipmentList
		{
			/// <summary>
			/// Generates the system.
			/// </summary>
			/// <param name="gascomp">The gascomp.</param>
			public static EquipmentSystem GenerateSystem( GasCompression gascomp )
			{
				// Adds a sub-system per compressor kind in fixed order and then pigging from
				// export. Returns null when the system ends up with no sub-systems.
				EquipmentSystem system = new EquipmentSystem( GasCompressionName );
				EquipmentSubSystem subsystem = AddCompression( gascomp.FlashGas(), "Flash gas compression" );
				system.AddEquipmentSubSystem( subsystem );
				subsystem = AddCompression( gascomp.ExportGas(), "Export gas compression" );
				system.AddEquipmentSubSystem( subsystem );
				subsystem = AddCompression( gascomp.LiftGas(), "Gas lift compression" );
				system.AddEquipmentSubSystem( subsystem );
				subsystem = AddCompression( gascomp.InjectionGas(), "Gas injection compression" );
				system.AddEquipmentSubSystem( subsystem );
				AddPiggingToEquipmentList( gascomp, system );
				return ( system.SubSystems.Length > 0 ) ? system : null;
			}

			/// <summary>
			/// Adds the compression.
			/// </summary>
			/// <param name="compression">The compression.</param>
			/// <param name="description">The description.</param>
			/// <returns>An EquipmentSubSystem with the Compression</returns>
			private static EquipmentSubSystem AddCompression( GasCompGeneral compression, string description )
			{
				// The dry-weight total is compressor plus scrubbers plus the cooler quantity
				// property in tonnes: 10 + 2 + 4 gives 16 t. An absent compressor yields a
				// sub-system holding only its description.
				EquipmentSubSystem subsystem = new EquipmentSubSystem( description );

				if ( compression != null )
				{
					EquipmentItem[] compressionitems = compression.GetEquipmentItems();
					subsystem.AddEquipmentItems( compressionitems );

					QProperties compProperties = ( (IQTechnicalEngine)compression ).Properties;

					double total = 0.0;
					total += compProperties["CompressorWeight"].ToDouble( QUnitID.Mass_Tonnes );
					total += compProperties["ScrubbersWeight"].ToDouble( QUnitID.Mass_Tonnes );
					total += compression.CoolersQuantityProperty.ToDouble( QUnitID.Mass_Tonnes );

					// update the total row
					subsystem.SetTotal( EquipmentListColumn.DryWeight, QUnitCategoryID.MassLarge,
										QUnitID.Mass_Tonnes, total );
				}
				return subsystem;
			}

			/// <summary>
			/// Adds the piggingequipmentlistitems to the equipmentsystem.
			/// </summary>
			/// <param name="gasCompression">The gas compression.</param>
			/// <param name="system">The system.</param>
			private static void AddPiggingToEquipmentList( GasCompression gasCompression, EquipmentSystem system )
			{
				// Add the pigging equipment list items to the overall gas compression equipment list.
				GasCompExport exportGas = (GasCompExport)gasCompression.ExportGas();
				// Pigging comes only from the export compressor, and only when it exposes a
				// pigging sub-system.
				if ( exportGas != null )
				{
					IEquipmentSubSystem pigging = exportGas.Pigging;
					if ( pigging != null )
					{
						EquipmentSubSystem exportSubSystem = pigging.GetEquipment();
						system.AddEquipmentSubSystem( exportSubSystem );
					}
				}
			}
		}
		#endregion EquipmentList

		#region PropertiesNames
		/// <summary>
		/// Static class containing all properties names.
		/// </summary>
		public static class PropertyName
		{
			/// <summary>
			/// Name constants shared with the sub-components and with the property creation in this
			/// class; the Pipeline_ names key the parent-side copy of the export line.
			/// </summary>
			public const string IsOffshore = "IsOffshore";
			public const string IsLNGPlant = "IsLNGPlant";
			public const string AftercoolerHeatDuty = "AftercoolerHeatDuty";
			public const string AftercoolerElectricalLoad = "AftercoolerElectricalLoad";
			public const string AmbiantTemperature = "AmbiantTemperature";
			public const string Area = "Area";
			public const string CompressorWeight = "CompressorWeight";
			public const string CompressorType = "CompressorType";
			public const string CoolerRequired = "CoolerRequired";
			public const string CoolerType = "CoolerType";
			public const string CoolersWeight = "CoolersWeight";
			public const string CoolersACHEWeight = "CoolersACHEWeight";
			public const string CoolersElectricalLoad = "CoolersElectricalLoad";
			public const string CoolersFoundationArea = "CoolersFoundationArea";
			public const string CoolersCoolingDuty = "CoolersCoolingDuty";
			public const string DeratedPower = "DeratedPower";
			public const string DeratingFactor = "DeratingFactor";
			public const string DeratingFactorTemp = "DeratingFactorTemp";
			public const string DesignQuantity = "DesignQuantity";
			public const string DischargePressure = "DischargePressure";
			public const string DriverType = "DriverType";
			public const string DriverTypeReciprocating = "DriverTypeReciprocating";
			public const string ElectricPower = "ElectricPower";
			public const string ElectricWeight = "ElectricWeight";
			public const string Elevation = "Elevation";
			public const string ExpFlashTurbineRate = "ExpFlashTurbineRate";
			public const string ExportElectricPower = "ExportElectricPower";
			public const string ExportGasSuctionPressure = "ExportGasSuctionPressure";
			public const string ExportPower = "ExportPower";
			public const string ExportRequired = "ExportRequired";
			public const string ExportWeight = "ExportWeight";
			public const string FlashElectricPower = "FlashElectricPower";
			public const string FlashPower = "FlashPower";
			public const string FlashRequired = "FlashRequired";
			public const string FlashWeight = "FlashWeight";
			public const string GasInjectionCapacity = "GasInjectionCapacity";
			public const string GasInjectionPressure = "GasInjectionPressure";
			public const string GasLiftCapacity = "GasLiftCapacity";
			public const string GasMetering = "GasMetering";
			public const string GasPipelineCapacity = "GasPipelineCapacity";
			public const string GasProOutletPressure = "GasProOutletPressure";
			public const string InjectionLiftPower = "InjectionLiftPower";
			public const string InjectionRequired = "InjectionRequired";
			public const string InjectionWeight = "InjectionWeight";
			public const string InjectionElectricPower = "InjectionElectricPower";
			public const string LiftElectricPower = "LiftElectricPower";
			public const string LiftInjCoolerType = "LiftInjCoolerType";
			public const string LiftInjCoolersWeight = "LiftInjCoolersWeight";
			public const string LiftInjCoolersACHEWeight = "LiftInjCoolersACHEWeight";
			public const string LiftInjElectricPower = "LiftInjElectricPower";
			public const string LiftInjElectricWeight = "LiftInjElectricWeight";
			public const string LiftInjScrubbersWeight = "LiftInjScrubbersWeight";
			public const string LiftInjTurbineRate = "LiftInjTurbineRate";
			public const string LiftInjTurbineWeight = "LiftInjTurbineWeight";
			public const string LiftRequired = "LiftRequired";
			public const string LiftWeight = "LiftWeight";
			public const string ManifoldingOPPressureGasInjection = "ManifoldingOPPressureGasInjection";
			public const string NumberOfCompressionStages = "NumberOfCompressionStages";
			public const string NumberOfSeparationStages = "NumberOfSeparationStages";
			public const string OilField = "OilField";
			public const string OPStage1FlowRate = "OPStage1FlowRate";
			public const string OPStage1MW = "OPStage1MW";
			public const string OPStage1Pressure = "OPStage1Pressure";
			public const string OPStage1Temperature = "OPStage1Temperature";
			public const string OPStage2FlowRate = "OPStage2FlowRate";
			public const string OPStage2MW = "OPStage2MW";
			public const string OPStage2Pressure = "OPStage2Pressure";
			public const string OPStage2Temperature = "OPStage2Temperature";
			public const string OPStage3FlowRate = "OPStage3FlowRate";
			public const string OPStage3MW = "OPStage3MW";
			public const string OPStage3Pressure = "OPStage3Pressure";
			public const string OPStage3Temperature = "OPStage3Temperature";
			public const string PipelineInputPressure = "PipelineInputPressure";
			public const string Power = "Power";
			public const string PreviousPressureOut = "PreviousPressureOut";
			public const string ResevoirPressure = "ResevoirPressure";
			public const string ScrubbersWeight = "ScrubbersWeight";
			public const string ScrubberArea = "ScrubberArea";
			public const string SuctionPressure = "SuctionPressure";
			public const string TotalWeight = "TotalWeight";
			public const string TurbineCost = "TurbineCost";
			public const string TurbineID = "TurbineID";
			public const string TurbineWeight = "TurbineWeight";
			public const string Wellhead = "Wellhead";
			public const string NumberOfCompressors = "NumberOfCompressors";
			public const string DutyPerCompressor = "DutyPerCompressor";
			public const string CompressorsXCapPerCompressor = "CompressorsXCapPerCompressor";
			public const string FlashGasDriverRating = "FlashGasDriverRating";
			public const string ExportGasDriverRating = "ExportGasDriverRating";
			public const string GasLiftDriverRating = "GasLiftDriverRating";
			public const string GasInjectionDriverRating = "GasInjectionDriverRating";
			public const string Pipeline_Material = "Pipeline_Material";
			public const string Pipeline_GasFlowrate = "Pipeline_GasFlowrate";
			public const string Pipeline_HCLiquidFlowrate = "Pipeline_HCLiquidFlowrate";
			public const string Pipeline_WaterFlowrate = "Pipeline_WaterFlowrate";
			public const string Pipeline_Length = "Pipeline_Length";
			public const string Pipeline_PressureIn = "Pipeline_PressureIn";
			public const string Pipeline_PressureOut = "Pipeline_PressureOut";
			public const string Pipeline_Temperature = "Pipeline_Temperature";
			public const string Pipeline_NominalDiameter = "Pipeline_NominalDiameter";
			public const string Pipeline_CorrosionAllowance = "Pipeline_CorrosionAllowance";
			public const string Pipeline_CladdingThickness = "Pipeline_CladdingThickness";
			public const string Pipeline_WallThickness = "Pipeline_WallThickness";
			public const string Pipeline_PressureLocked = "Pipeline_PressureLocked";
			public const string Pipeline_GasMW = "Pipeline_GasMW";
		}

		/// <summary>
		/// Names shared with the sub-components and with pipeline sizing, which reads the line
		/// properties under these names.
		/// </summary>
		private static class Common
		{
			public const string DriverType = PropertyName.DriverType;
			public const string DriverTypeReciprocating = PropertyName.DriverTypeReciprocating;
			public const string TurbineId = PropertyName.TurbineID;
			public const string FlashRequired = PropertyName.FlashRequired;
			public const string ExportRequired = PropertyName.ExportRequired;
			public const string LiftRequired = PropertyName.LiftRequired;
			public const string InjectionRequired = PropertyName.InjectionRequired;
			public const string FlashGasDriverRating = PropertyName.FlashGasDriverRating;
			public const string ExportGasDriverRating = PropertyName.ExportGasDriverRating;
			public const string GasLiftDriverRating = PropertyName.GasLiftDriverRating;
			public const string GasInjectionDriverRating = PropertyName.GasInjectionDriverRating;

			/// <summary>
			/// These resolve to PipelineSizing's own constants, so both the parent's and the
			/// pipeline's sets use the names the sizing code reads.
			/// </summary>
			public const string API = PipelineSizing.PropertyName.Inputs.API;
			public const string BuckleArrestors = PipelineSizing.PropertyName.Inputs.BuckleArrestors;
			public const string FlowType = PipelineSizing.PropertyName.Inputs.FlowType;
			public const string GasFlow = PipelineSizing.PropertyName.Inputs.GasFlow;
			public const string WaterDepth = PipelineSizing.PropertyName.Inputs.WaterDepth;
			public const string StandardOD = PipelineSizing.PropertyName.Outputs.OuterDiameter;
			public const string PLIDinMetres = PipelineSizing.PropertyName.BeggsBrill.Input.InnerDiameterM;
			public const string SuperficialGasVelocity = PipelineSizing.PropertyName.BeggsBrill.Input.SuperficialGasV;
			public const string SuperficialLiquidVelocity = PipelineSizing.PropertyName.BeggsBrill.Input.SuperficialLiquidV;
			public const string GasDensity = PipelineSizing.PropertyName.BeggsBrill.Input.GasDensity;
			public const string LiquidDensity = PipelineSizing.PropertyName.BeggsBrill.Input.LiquidDensity;
			public const string GasViscosity = PipelineSizing.PropertyName.BeggsBrill.Input.GasViscosity;
			public const string LiquidViscosity = PipelineSizing.PropertyName.BeggsBrill.Input.LiquidViscosity;
			public const string StartPressure = PipelineSizing.PropertyName.BeggsBrill.Input.StartPressure;
			public const string InletElevationm = PipelineSizing.PropertyName.BeggsBrill.Input.InletElevation;
			public const string OutletElevationm = PipelineSizing.PropertyName.BeggsBrill.Input.OutletElevation;
			public const string BBInputPipelength = PipelineSizing.PropertyName.BeggsBrill.Input.PipeLength;
			public const string InclinationAngle = PipelineSizing.PropertyName.BeggsBrill.Input.InclinationAngle;
			public const string CalculateInlet = PipelineSizing.PropertyName.BeggsBrill.Input.CalculateInlet;
		}

		/// <summary>
		/// Data items and the export method option read by the compression and pipeline set-up.
		/// </summary>
		private static class Costing
		{
			/// <summary>
			/// Data item keys for the database reads in CalculatePipeline,
			/// DefaultOutletPressure_bara and the pipeline constructor; SeabedTemperature maps to
			/// the average seabed temperature item.
			/// </summary>
			public const DataItem LineDropTemperature = DataItem.LineDropTemperature;
			public const DataItem Pipeline_exit_press = DataItem.Pipeline_exit_press;
			public const DataItem SeabedTemperature = DataItem.AverageSeabedTemperature;

			/// <summary>
			/// The adapters' Gas_export_method options start at 1 (SelectedGasExportMethod), so 0
			/// means no method is set.
			/// </summary>
			public enum ExportGasCompressionMethod
			{
				None = 0
			}
		}
		#endregion PropertiesNames
	}
}
