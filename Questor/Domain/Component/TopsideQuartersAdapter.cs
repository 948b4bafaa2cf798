/*
 * Wraps one Topside and answers questions about its functions and equipment for a quarters
 * calculation, through the ITopsideQuartersAdapter interface. Five function flags and the
 * substructure settings come from the topside's own property collection. Most other getters fetch
 * one subcomponent with GetSubComponent, check its runtime type, and then read named properties or
 * call its methods. A missing subcomponent, or one of another type, gives zero, false or a fixed
 * default instead of an error. Active train counts pass a per-train design capacity and a train
 * count to NumberOfActiveTrains.Calculate.
 */
using System.Linq;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Implemention of TopsideQuarters
	/// 
	/// This was created to implement Topside for Quarters calculation.
	/// </summary>
	internal class TopsideQuartersAdapter : ITopsideQuartersAdapter, ICompAdapter
	{
		/// <summary>
		/// A refernce to the topside we are adapting.
		/// </summary>
		private Topside _Topside;

		/// <summary>
		/// a reference to the top sides properties
		/// </summary>
		private QProperties _TopsideProp;

		/// <summary>
		/// a reference to the top sides technicalengine
		/// </summary>
		private IQTechnicalEngine _Topside_TE;

		#region Ctor
		/// <summary>
		/// Creates an instance of TopsideQuartersAdapter
		/// </summary>
		/// <param name="component"></param>
		public TopsideQuartersAdapter(Topside component)
		{
			// The same object is held twice: as Topside for its subcomponents, power and
			// substructure, and as IQTechnicalEngine for its property collection.
			_Topside = component;
			_Topside_TE = component;
			// The property collection is fetched once here. If the topside's Properties later
			// returns a different object, the flag getters keep reading the one captured now.
			_TopsideProp = _Topside_TE.Properties;
		}
		#endregion

		#region ITopsideQuartersAdapter Members

		public bool QuartersOnly
		{
			get
			{
				// True only when Quarters is set and drilling, compression, production and
				// wellhead are all unset. For example, Quarters and Wellhead both set gives false.
				if (FunctionDrilling == false &&
					FunctionCompression == false &&
					FunctionProduction == false &&
					FunctionWellhead == false &&
					FunctionQuarters == true)
				{
					return true;
				}
				return false;
			}
		}

		public bool FunctionWellhead
		{
			get
			{
				// Each function flag is read by key from the cached topside properties and
				// converted with ToBoolean.
				return _TopsideProp["Wellhead"].ToBoolean();
			}
		}

		public bool FunctionProduction
		{
			get
			{
				return _TopsideProp["Production"].ToBoolean();
			}
		}

		public bool FunctionCompression
		{
			get
			{
				return _TopsideProp["Compression"].ToBoolean();
			}
		}

		public bool FunctionQuarters
		{
			get
			{
				return _TopsideProp["Quarters"].ToBoolean();
			}
		}

		public PowerShared Power
		{
			// Returns the topside's power generation and distribution object as it is, with no
			// checks.
			get { return _Topside.Power.PowerGenerationAndDistribution; }
		}

		public bool FunctionDrilling
		{
			get
			{
				return _TopsideProp["Drilling"].ToBoolean();
			}
		}

		public int NumGasExportTrainsActive       // NumberOfActiveTrains_Export
		{
			get
			{
				// Stays 0 unless the topside has a GasCompression subcomponent that returns an
				// export unit.
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
				if (subComp is GasCompression)
				{
					GasCompGeneral gasCompGeneral = ((GasCompression)subComp).ExportGas();
					if (gasCompGeneral != null)
					{
						// This is a direct cast, so an export unit that is not an
						// IQTechnicalEngine throws rather than giving 0.
						IQTechnicalEngine nonVacuumTE = (IQTechnicalEngine)gasCompGeneral;
						double designCap = nonVacuumTE.Properties["DutyPerCompressor"].ToDouble();
						int trains = nonVacuumTE.Properties["NumberOfCompressors"].ToInt();

						// The duty per compressor is the design capacity and the compressor count
						// is the number of trains. Both go to the shared active-train calculation.
						num = NumberOfActiveTrains.Calculate(designCap, trains);
					}
				}
				return num;
			}
		}

		public int NumGasInjectionTrainsActive        // NumberOfActiveTrains_Injection
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
				if (subComp is GasCompression)
				{
					// Same steps as the export count, but reads the unit returned by InjectionGas.
					GasCompGeneral gasCompGeneral = ((GasCompression)subComp).InjectionGas();
					if (gasCompGeneral != null)
					{
						IQTechnicalEngine nonVacuumTE = (IQTechnicalEngine)gasCompGeneral;
						double designCap = nonVacuumTE.Properties["DutyPerCompressor"].ToDouble();
						int trains = nonVacuumTE.Properties["NumberOfCompressors"].ToInt();
						num = NumberOfActiveTrains.Calculate(designCap, trains);
					}
				}
				return num;
			}
		}

		public int NumLiftGasTrainsActive         // NumberOfActiveTrains_Lift
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
				if (subComp is GasCompression)
				{
					// Same steps as the export count, but reads the unit returned by LiftGas.
					GasCompGeneral gasCompGeneral = ((GasCompression)subComp).LiftGas();
					if (gasCompGeneral != null)
					{
						IQTechnicalEngine nonVacuumTE = (IQTechnicalEngine)gasCompGeneral;
						double designCap = nonVacuumTE.Properties["DutyPerCompressor"].ToDouble();
						int trains = nonVacuumTE.Properties["NumberOfCompressors"].ToInt();

						num = NumberOfActiveTrains.Calculate(designCap, trains);
					}
				}
				return num;
			}
		}

		public int NumWaterInjectionPumps          // Pumps_WaterInjectionNum
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
				if (subComp is TopsideWaterInjection)
				{
					// The pump count is read straight from the NumberOfPumps property. It is 0
					// when the topside has no TopsideWaterInjection subcomponent.
					num = ((IQTechnicalEngine)subComp).Properties["NumberOfPumps"].ToInt();
				}
				return num;
			}
		}
		public int NumWellBays
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.Manifolding);
				// A missing or differently typed manifolding subcomponent gives 0 well bays.
				// Otherwise the count comes from Manifolding.WellBayCount.
				if (!(subComp is Manifolding))
				{
					num = 0;
				}
				else
				{
					num = ((Manifolding)subComp).WellBayCount;
				}
				return num;
			}
		}
		public int NumSeparationTrainsActive    // NumberOfActiveTrains_FirstStageSeparation
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing);
				// Gives zero unless the topside has OilProcessing with a first separation stage.
				if (!(subComp is OilProcessing))
				{
					num = 0;
				}
				else if (((OilProcessing)subComp).FirstSeparationStage() == null)
				{
					num = 0;
				}
				else
				{
					// Unlike the gas counts, capacity and train count come from OilProcessing
					// methods rather than from named properties.
					double designCap = ((OilProcessing)subComp).FirstSeparationStageCapacityPerTrain();
					int trains = ((OilProcessing)subComp).FirstSeparationStageNumberOfTrains();

					num = NumberOfActiveTrains.Calculate(designCap, trains);
				}
				return num;
			}
		}

		public int NumGasSweeteningTrainsActive   // NumberOfActiveTrains_GasSweetening 
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if (!(subComp is GasProcessing))
				{
					num = 0;
				}
				else if (((GasProcessing)subComp).AcidGasPresent() == false)
				{
					num = 0;
				}
				else
				{
					AcidGasRemover unit = ((GasProcessing)subComp).AcidGasUnit();
					// The capacity and the train count are read through the acid gas unit's
					// property collection.
					double designCap = ((IQTechnicalEngine)unit).Properties["AcidGasDesignCapPerTrain"].ToDouble();
					int trains = ((IQTechnicalEngine)unit).Properties["AcidGasRemovalTrains"].ToInt();

					num = NumberOfActiveTrains.Calculate(designCap, trains);
				}
				return num;
			}
		}

		public int NumGasDehydrationTrainsActive		 // NumberOfActiveTrains_GasDehydration
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if (!(subComp is GasProcessing))
				{
					num = 0;
				}
				else if (((GasProcessing)subComp).DehydratorPresent() == false)
				{
					num = 0;
				}
				else
				{
					GasDehydrator unit = ((GasProcessing)subComp).DehydratorUnit();
					double designCap = ((IQTechnicalEngine)unit).Properties["DehydrationDesignCapPerTrain"].ToDouble();
					int trains = ((IQTechnicalEngine)unit).Properties["DehydrationTrains"].ToInt();

					num = NumberOfActiveTrains.Calculate(designCap, trains);
				}
				return num;
			}
		}
		public bool Separation                    // Separation_Yes
		{
			get
			{
				bool rc = false;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing);
				// Uses the same two checks as NumSeparationTrainsActive. So this is true exactly
				// when that count goes through the calculation instead of being forced to 0.
				if (!(subComp is OilProcessing))
				{
					rc = false;
				}
				else if (((OilProcessing)subComp).FirstSeparationStage() == null)
				{
					rc = false;
				}
				else
				{
					rc = true;
				}
				return rc;
			}
		}
		public bool Dehydration                   // Dehydration_Yes
		{
			get
			{ 
				bool rc = false;
				// Checks the oil side's first dehydration stage (FirstDehy) on OilProcessing. Gas
				// dehydration is reported separately by GasDehydration.
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing);
				if (!(subComp is OilProcessing))
				{
					rc = false;
				}
				else if (((OilProcessing)subComp).FirstDehy() == null)
				{
					rc = false;
				}
				else
				{
					rc = true;
				}
				return rc;
			}
		}

		public bool GasCooling                    // GasCooling_Yes
		{
			get
			{
				bool rc = false;
				// True only when a GasProcessing subcomponent exists and reports a cooler present.
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if (!(subComp is GasProcessing))
				{
					rc = false;
				}
				else if (((GasProcessing)subComp).CoolerPresent() == false)
				{
					rc = false;
				}
				else
				{
					rc = true;
				}
				return rc;
			}
		}

		public bool GasSweeteningConventional     // GasSweeteningConventional_Yes
		{
			get
			{
				bool rc = false;
				// Checks the acid gas unit for null instead of calling AcidGasPresent. So this
				// flag and NumGasSweeteningTrainsActive use different tests.
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if (subComp is GasProcessing)
				{
					AcidGasRemover unit = ((GasProcessing)subComp).AcidGasUnit();
					if (unit != null)
					{
						rc = unit.IsConventionalSelected;
					}
				}
				return rc;
			}
		}

		public bool GasSweeteningMembrane         // GasSweeteningMembrane_Yes
		{
			get
			{
				bool rc = false;
				// Reads the same acid gas unit as the conventional flag, but returns its CO2
				// membrane selection.
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if (subComp is GasProcessing)
				{
					AcidGasRemover unit = ((GasProcessing)subComp).AcidGasUnit();
					if (unit != null)
					{
						rc = unit.IsCO2MembraneSelected;
					}
				}
				return rc;
			}
		}

		public bool GasDehydration                // GasDehydration_Yes
		{
			get
			{
				bool rc = false;
				// Uses the same gate as NumGasDehydrationTrainsActive, so the two agree on whether
				// a gas dehydrator exists.
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if (!(subComp is GasProcessing))
				{
					rc = false;
				}
				else if (((GasProcessing)subComp).DehydratorPresent() == false)
				{
					rc = false;
				}
				else
				{
					rc = true;
				}
				return rc;
			}
		}

		public bool GasDewpointing                // GasDewpointing_Yes
		{
			get
			{
				bool rc = false;
				// True only when a GasProcessing subcomponent exists and reports dewpointing
				// present.
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if (!(subComp is GasProcessing))
				{
					rc = false;
				}
				else if (((GasProcessing)subComp).DewpointPresent() == false)
				{
					rc = false;
				}
				else
				{
					rc = true;
				}
				return rc;
			}
		}
		public bool IsCo2ProcessingOccurring
		{
			get 
			{
				// A topside without a CO2 processing object reports no processing.
				if (_Topside.Co2Processing != null)
					return _Topside.Co2Processing.IsProcessingOccurring;
				return false;
			}
		}
		public double GasExportCompPower_MW       // Comp_GasExportPwr_MW
		{
			get
			{
				double rc = 0.0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
				if (subComp is GasCompression)
				{
					GasCompGeneral gasCompGeneral = ((GasCompression)subComp).ExportGas();
					if (gasCompGeneral != null)
					{
						rc = ((IQTechnicalEngine)gasCompGeneral).Properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
					}
				}
				return rc;
			}
		}
		public double GasInjectionCompPower_MW    // Comp_GasInjectionPwr_MW
		{
			get
			{
				double rc = 0.0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
				if (subComp is GasCompression)
				{
					GasCompGeneral gasCompGeneral = ((GasCompression)subComp).InjectionGas();
					if (gasCompGeneral != null)
					{
						// Same conversion for the injection compression unit's power.
						rc = ((IQTechnicalEngine)gasCompGeneral).Properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
					}
				}
				return rc;
			}
		}
		public double GasLiftCompPower_MW
		{
			get
			{
				double rc = 0.0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
				if (subComp is GasCompression)
				{
					GasCompGeneral gasCompGeneral = ((GasCompression)subComp).LiftGas();
					if (gasCompGeneral != null)
					{
						// Same conversion for the lift gas compression unit's power.
						rc = ((IQTechnicalEngine)gasCompGeneral).Properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
					}
				}
				return rc;
			}
		}
		public double OilExportPumpWt_te          // Pumps_OilExportWt_te
		{
			get
			{
				double rc = 0.0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.OilExport);
				if (subComp is OilExport)
				{
					// The pump weight is converted to tonnes. It is 0.0 when the topside has no
					// OilExport subcomponent.
					rc = ((IQTechnicalEngine)subComp).Properties["PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
				}
				return rc;
			}
		}
		public int WI_Deaerator                   // WI_Deareator
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
				if (subComp is TopsideWaterInjection)
				{
					// Returns a count of 0 or 1 rather than a bool: 1 only when the
					// VacuumDeaerator property is true.
					if (((IQTechnicalEngine)subComp).Properties["VacuumDeaerator"].ToBoolean() == true)
					{
						num = 1;
					}
				}
				return num;
			}
		}

		public int WI_FineFilters                 // WI_WIFineFilters
		{
			get
			{
				int num = 0;
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
				if (subComp is TopsideWaterInjection)
				{
					// Same 0 or 1 encoding, driven by the FineFilters property.
					if (((IQTechnicalEngine)subComp).Properties["FineFilters"].ToBoolean() == true)
					{
						num = 1;
					}
				}
				return num;
			}
		}
		public TopsideControlAndCommunications.MonitoringAndControl ControlSystem
		{
			get
			{
				QFieldDevSubComponent subComp = _Topside.GetSubComponent(Topside.TopsidesSubComponent.CommsControl);
				// The stored integer is cast to the enum with no range check. Without a
				// TopsideControlAndCommunications subcomponent, BasicLocalControl is returned.
				if (subComp is TopsideControlAndCommunications)
					return (TopsideControlAndCommunications.MonitoringAndControl)((IQTechnicalEngine)subComp).Properties["MonitoringAndControl"].ToInt();
				else
					return TopsideControlAndCommunications.MonitoringAndControl.BasicLocalControl;	// default
			}
		}
		public Topside.TopsideSubstructureType Substructure
		{
			// Reads the integer under the key SubstructureType1 and casts it to the enum. An
			// integer outside the enum gives an unnamed enum value.
			get { return (Topside.TopsideSubstructureType)_TopsideProp["SubstructureType1"].ToInt(); }
		}

		public Topside.TopsideSubstructureSubType SubstructureSubType
		{
			// Same unchecked integer-to-enum cast, for the subtype key.
			get { return (Topside.TopsideSubstructureSubType)_TopsideProp["SubstructureSubType"].ToInt(); }
		}
		public SemisubGen SemisubGeneration
		{
			get 
			{ 
				SemisubGen rc = default(SemisubGen);

				// The as-cast gives null for a missing or non-semisub substructure. That leaves
				// default(SemisubGen).
				IComponentSemisub semisubComp = _Topside.GetSubStructure() as IComponentSemisub;
				if (semisubComp != null)
				{
					rc = semisubComp.SemisubGeneration(); 
				}
				return rc;
			}
		}
		public bool IntegrateExistingSystems
		{
			get
			{
				QValue val = _TopsideProp["IntegrateExistingSystems"];

				// A null property value is treated as false before ToBoolean is called.
				if (val.IsNull)
					return false;
				else
					return val.ToBoolean();
			}
		}
		public int NumberOfRigs
		{
			get
			{
				// Get from the drilling facilities it there
				DrillingFacilities df = (DrillingFacilities)_Topside.GetSubComponent(Topside.TopsidesSubComponent.DrillingFacilities);
				if (df != null)
					return ((IQTechnicalEngine)df).Properties["Rigs"].ToInt();
				else
					return 1; // default
			}
		}
		public DrillingFacilitiesRigType RigType
		{
			get
			{
				// Get from the drilling facilities it there
				DrillingFacilities df = (DrillingFacilities)_Topside.GetSubComponent(Topside.TopsidesSubComponent.DrillingFacilities);
				// Uses the same lookup and cast as NumberOfRigs. When there are no drilling
				// facilities, FixedPlatformFull is returned.
				if (df != null)
					return (DrillingFacilitiesRigType)((IQTechnicalEngine)df).Properties["RigType"].ToInt();
				else
					return DrillingFacilitiesRigType.FixedPlatformFull; // default
			}
		}

		public bool IsHighPressureEnvironment
		{
			get
			{
                // Passes the topside's own high-pressure flag through unchanged.
                return _Topside.IsHighPressureEnvironment;
			}
		}
		#endregion
	}
}
