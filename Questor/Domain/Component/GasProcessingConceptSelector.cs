using System;
using RalnoTo.Questor.Core;
using System.Collections.Specialized;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// This class creates the collection of all available gas processing product specifications and the defaults for 
	/// each product specification.
	///
	/// For each gas processing case it first generates the collection of available product specifications. Then if the 
	/// user selects one (say Gas Grid) then the defaults for the Grid product specification will be immediately available 
	/// for the user to see and then edit (if neccessary) before commencing calculations. Note that these defaults overwrite
	/// and user entered data for these properties!!
	/// 
	/// The defaults are the same for each Case ie if the user selects Pipeline for the GB case he will get the same values as 
	/// for the OF case. (This we may alter at some stage.)
	/// </summary>
	public class GasProcessingConceptSelector
	{
		#region Constants

		/// <summary>
		/// String for 'Pipeline'
		/// </summary>
		public const string PipelineString = "Pipeline";

		/// <summary>
		/// String for 'Gas Grid'
		/// </summary>
		public const string GasGridString = "Gas Grid";

		/// <summary>
		/// String for 'Gas Reinjection'
		/// </summary>
		public const string GasReinjectionString = "Gas Reinjection";

		/// <summary>
		/// String for 'Gas + Condensate'
		/// </summary>
		public const string CombinedGasAndCondensateString = "Gas + Condensate";

		/// <summary>
		/// String for 'Flare / Fuel'
		/// </summary>
		public const string FlareFuelString = "Flare / Fuel";

		/// <summary>
		/// String for 'Industrial'
		/// </summary>
		public const string IndustrialString = "Industrial";

		/// <summary>
		/// String for 'LNG'
		/// </summary>
		public const string LNGString = "LNG";

		#endregion

		#region Fields
		private readonly bool _isOilCase;
		private readonly bool _isProductionFacility;
		private readonly GasProcessing _gasProcessing;
		/// <summary>
		/// Set only by GenerateConfiguration. SetDefaultsFromSelectedConcept leaves it unchanged.
		/// </summary>
		private GasProcessingConcepts _currentConcept;
		private readonly ListDictionary _uiProductSpecs;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for deriving the processing concepts and product specs and providing the
		/// necessary functionality to calculate defualts based on the input case and process selected
		/// </summary>
		/// <param name="gasProcessing">The GasProcessing object</param>
		/// <param name="OilCase">Is this an oil or gas case?</param>
		/// <param name="productionFacility">Is this a production facilty or stand-alone case?</param>
		public GasProcessingConceptSelector(GasProcessing gasProcessing, bool OilCase, bool productionFacility)
		{
			_gasProcessing = gasProcessing;
			_isOilCase = OilCase;
			_isProductionFacility = productionFacility;
			// Built once, because both flags are readonly and the list cannot change for this
			// instance.
			_uiProductSpecs = UIProductSpec();
		}
		#endregion
		#region Properties

		/// <summary>
		/// Property which retrieves the ListDictionary containing available Product Specs
		/// </summary>
		public ListDictionary AvailableProductSpecs
		{
			get { return _uiProductSpecs; }
		}
		#endregion

		/// <summary>
		///  Method that creates the list dictionary of product specs based on whether this is an Oil or a Gas case.
		/// </summary>
		/// <returns>Returns a list dictionary of product specs.</returns>
		public ListDictionary UIProductSpec()
		{
			// ListDictionary keeps insertion order, so the order of the Add calls is the order in
			// which the specs are listed. Adding the same key twice throws ArgumentException.
			var ldProductSpecs = new ListDictionary();
			if (_isProductionFacility)
			{
				// Industrial is offered only for production facilities.
				ldProductSpecs.Add(GasProcessingConcepts.Industrial, IndustrialString);
			}
			ldProductSpecs.Add(GasProcessingConcepts.Pipeline, PipelineString);
			ldProductSpecs.Add(GasProcessingConcepts.GasGrid, GasGridString);
			// This condition reduces to _isProductionFacility, so LNG is listed for oil and gas
			// production facilities alike and never for stand-alone cases.
			if ((_isProductionFacility) || ((_isProductionFacility) && (!_isOilCase)))
			{
				ldProductSpecs.Add(GasProcessingConcepts.LNG, LNGString);
			}
			ldProductSpecs.Add(GasProcessingConcepts.GasReinjection, GasReinjectionString);
			ldProductSpecs.Add(GasProcessingConcepts.FlareFuel, FlareFuelString);
			// Gas + Condensate is offered only for gas cases.
			if (!_isOilCase)
			{
				ldProductSpecs.Add(GasProcessingConcepts.CombinedGasAndCondensate, CombinedGasAndCondensateString);
			}
			return ldProductSpecs;
		}

		/// <summary>
		/// FlareFuel is the only concept without acid gas removal. An unknown value throws instead
		/// of defaulting, so a new enum member must be added to this switch.
		/// </summary>
		internal static bool IsAcidGasRemovalInConcept(GasProcessingConcepts concept)
		{
			switch (concept)
			{
				case GasProcessingConcepts.FlareFuel:
					return false;
				case GasProcessingConcepts.GasReinjection:
				case GasProcessingConcepts.GasGrid:
				case GasProcessingConcepts.Pipeline:
				case GasProcessingConcepts.CombinedGasAndCondensate:
				case GasProcessingConcepts.LNG:
				case GasProcessingConcepts.Industrial:
					return true;
				default:
					throw new ArgumentOutOfRangeException("concept", concept,
							"Unknown concept in GasProcessingConceptSelector.IsAcidGasRemovalInConcept");
			}
		}

		/// <summary>
		/// Reinjection leaves CO2 in the gas, which matches its 100 % CO2 limit in GetCO2Spec_pct.
		/// </summary>
		internal static bool IsCO2RemovedInAgrByConcept(GasProcessingConcepts concept)
		{
			switch (concept)
			{
				case GasProcessingConcepts.Pipeline:
				case GasProcessingConcepts.GasGrid:
				case GasProcessingConcepts.CombinedGasAndCondensate:
				case GasProcessingConcepts.FlareFuel:
				case GasProcessingConcepts.LNG:
				case GasProcessingConcepts.Industrial:
					return true;
				case GasProcessingConcepts.GasReinjection:
					return false;
				default:
					throw new ArgumentOutOfRangeException("concept", concept,
							"Unknown concept in GasProcessingConceptSelector.IsCO2RemovedInAgrByConcept");
			}
		}

		/// <summary>
		/// Method to generate the presets to main properties based on user selection of product specification. 
		/// </summary>
		/// <param name="CurrentConcept">The users selected product specification.</param>
		public void GenerateConfiguration(GasProcessingConcepts CurrentConcept)
		{
			// Every value written below overwrites what the user entered for these properties.
			QProperties gasProcessingProp = _gasProcessing.Properties;
			// default is to switch on refrigeration for any one above a certain temperature
			bool aboveRefrigerationTemperature =
					(_gasProcessing.GetStream1.Properties["Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade) > 50);
			// A locked subtype on an existing cooler unit wins. Otherwise the plant adapter's air
			// cooler flag picks air or water.
			HeatExchanger.HeatExchangerType defaultCoolerType;
			if (_gasProcessing.CoolerUnit() != null)
			{
				if (_gasProcessing.CoolerUnit().Properties["HeatExchangerSubType"].IsLocked)
				{
					defaultCoolerType = (HeatExchanger.HeatExchangerType)(_gasProcessing.CoolerUnit().Properties["HeatExchangerSubType"].ToInt());
				}
				else
				{
					defaultCoolerType = (_gasProcessing.Adapter.AirCooler) ? HeatExchanger.HeatExchangerType.FinFan : HeatExchanger.HeatExchangerType.ShellAndTube;
				}
			}
			else
			{
				// With no cooler unit, the choice is first written to the plant property and then
				// read back, so the default is whatever the property actually stored.
				if (_gasProcessing.Adapter.AirCooler)
				{
					gasProcessingProp["HeatExchangerSubType"].Parse((int)HeatExchanger.HeatExchangerType.FinFan);
				}
				else
				{
					gasProcessingProp["HeatExchangerSubType"].Parse((int)HeatExchanger.HeatExchangerType.ShellAndTube);
				}

				// Any stored value other than FinFan falls back to ShellAndTube.
				switch ((int)(gasProcessingProp["HeatExchangerSubType"].ToInt()))
				{
					case (int)HeatExchanger.HeatExchangerType.FinFan:
						defaultCoolerType = HeatExchanger.HeatExchangerType.FinFan;
						break;
					case (int)HeatExchanger.HeatExchangerType.ShellAndTube:
					default:
						defaultCoolerType = HeatExchanger.HeatExchangerType.ShellAndTube;
						break;
				}
			}

			_currentConcept = CurrentConcept;
			bool acidGasAvailable = IsAcidGasRemovalInConcept(CurrentConcept);
			// The CO2 limit is written for every concept before the switch, including FlareFuel.
			// For example, LNG gets 0.005 %.
			gasProcessingProp["CO2LeftPercent"].Parse(GetCO2Spec_pct(CurrentConcept), QUnitID.Gas_concentration_Percentage);

			switch (CurrentConcept)
			{
				case GasProcessingConcepts.CombinedGasAndCondensate:
					// Cooling is switched on only when stream 1 is above 50 °C. At 60 °C it is on,
					// and at exactly 50 °C it is off.
					gasProcessingProp["ProcessCooling"].Parse(aboveRefrigerationTemperature);
					gasProcessingProp["HeatExchangerSubType"].Parse((int)defaultCoolerType);
					gasProcessingProp["ProcessAcidGasRemoval"].Parse(acidGasAvailable);
					gasProcessingProp["H2SLeftppm"].Parse(4, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["ProcessDehydration"].Parse(true);
					gasProcessingProp["WaterRate"].Parse(3, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["ProcessDewpointControl"].Parse(false);
					gasProcessingProp["ProcessGasMetering"].Parse(true);
					gasProcessingProp["ProcessSulphurRemoval"].Parse(_isProductionFacility);
					gasProcessingProp["ProcessDeethaniser"].Parse(false);
					gasProcessingProp["ProcessStabiliser"].Parse(false);
					break;

				// FlareFuel writes no H2S limit, water rate, dewpoint or cooler type, so those
				// properties keep their earlier values.
				case GasProcessingConcepts.FlareFuel:
					// Changed for Capex24 "no process cooling allowed for Flare Fuel"
					gasProcessingProp["ProcessCooling"].Parse(false);
					gasProcessingProp["ProcessAcidGasRemoval"].Parse(acidGasAvailable);
					gasProcessingProp["ProcessDehydration"].Parse(false); //no treatment for FuelGas
					gasProcessingProp["ProcessDewpointControl"].Parse(false); //no treatment for FuelGas
					gasProcessingProp["ProcessSulphurRemoval"].Parse(_isProductionFacility);
					gasProcessingProp["ProcessGasMetering"].Parse(false);
					gasProcessingProp["ProcessDeethaniser"].Parse(false);
					gasProcessingProp["ProcessStabiliser"].Parse(false);
					// A deethaniser is added when NGL or LPG is exported. A stabiliser is added
					// for LPG or gasoline export, but only when NGL is not exported. Here this
					// applies only to gas-case production facilities.
					if (!_isOilCase && _isProductionFacility)
					{
						if (_gasProcessing.Adapter.IsExportingNGL || _gasProcessing.Adapter.IsExportingLPG)
						{
							gasProcessingProp["ProcessDeethaniser"].Parse(true);
						}
						if (_gasProcessing.Adapter.IsExportingLPG || _gasProcessing.Adapter.IsExportingGasoline)
						{
							if (!_gasProcessing.Adapter.IsExportingNGL)
							{
								gasProcessingProp["ProcessStabiliser"].Parse(true);
							}
						}
					}
					break;

				case GasProcessingConcepts.GasGrid:
					gasProcessingProp["ProcessCooling"].Parse(aboveRefrigerationTemperature);
					gasProcessingProp["HeatExchangerSubType"].Parse((int)defaultCoolerType);
					gasProcessingProp["ProcessAcidGasRemoval"].Parse(acidGasAvailable);
					gasProcessingProp["H2SLeftppm"].Parse(4, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["ProcessDehydration"].Parse(true);
					gasProcessingProp["WaterRate"].Parse(1.5, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["ProcessDewpointControl"].Parse(true);
					gasProcessingProp["DewpointTemperature"].Parse(-20, QUnitID.Temperature_Degrees_Centigrade);
					gasProcessingProp["ProcessGasMetering"].Parse(true);
					gasProcessingProp["ProcessSulphurRemoval"].Parse(_isProductionFacility);
					gasProcessingProp["ProcessDeethaniser"].Parse(false);
					gasProcessingProp["ProcessStabiliser"].Parse(false);
					// For Grid, Pipeline and Industrial this block also runs for oil cases, unlike
					// FlareFuel, Reinjection and LNG.
					if (_isProductionFacility)
					{
						// Dewpoint control was set to true just above, so this check always passes
						// at this point.
						if (gasProcessingProp["ProcessDewpointControl"].ToBoolean())
						{
							if (_gasProcessing.Adapter.IsExportingNGL || _gasProcessing.Adapter.IsExportingLPG)
							{
								gasProcessingProp["ProcessDeethaniser"].Parse(true);
							}
						}
						if (_gasProcessing.Adapter.IsExportingLPG || _gasProcessing.Adapter.IsExportingGasoline)
						{
							if (!_gasProcessing.Adapter.IsExportingNGL)
							{
								gasProcessingProp["ProcessStabiliser"].Parse(true);
							}
						}
					}
					break;

				case GasProcessingConcepts.GasReinjection:
					gasProcessingProp["ProcessCooling"].Parse(aboveRefrigerationTemperature);
					gasProcessingProp["HeatExchangerSubType"].Parse((int)defaultCoolerType);
					gasProcessingProp["ProcessAcidGasRemoval"].Parse(acidGasAvailable);
					gasProcessingProp["H2SLeftppm"].Parse(100, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["ProcessDehydration"].Parse(true);
					gasProcessingProp["WaterRate"].Parse(3, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["ProcessDewpointControl"].Parse(false);
					gasProcessingProp["ProcessGasMetering"].Parse(false);
					gasProcessingProp["ProcessSulphurRemoval"].Parse(_isProductionFacility);
					gasProcessingProp["ProcessDeethaniser"].Parse(false);
					gasProcessingProp["ProcessStabiliser"].Parse(false);
					if (!_isOilCase && _isProductionFacility)
					{
						if (_gasProcessing.Adapter.IsExportingNGL || _gasProcessing.Adapter.IsExportingLPG)
						{
							gasProcessingProp["ProcessDeethaniser"].Parse(true);
						}
						if (_gasProcessing.Adapter.IsExportingLPG || _gasProcessing.Adapter.IsExportingGasoline)
						{
							if (!_gasProcessing.Adapter.IsExportingNGL)
							{
								gasProcessingProp["ProcessStabiliser"].Parse(true);
							}
						}
					}
					break;

				case GasProcessingConcepts.Pipeline:
					gasProcessingProp["ProcessCooling"].Parse(aboveRefrigerationTemperature);
					gasProcessingProp["HeatExchangerSubType"].Parse((int)defaultCoolerType);
					gasProcessingProp["ProcessAcidGasRemoval"].Parse(acidGasAvailable);
					gasProcessingProp["H2SLeftppm"].Parse(4, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["ProcessDehydration"].Parse(true);
					gasProcessingProp["WaterRate"].Parse(3, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["ProcessDewpointControl"].Parse(true);
					gasProcessingProp["DewpointTemperature"].Parse(-5, QUnitID.Temperature_Degrees_Centigrade);
					gasProcessingProp["ProcessGasMetering"].Parse(true);
					gasProcessingProp["ProcessSulphurRemoval"].Parse(_isProductionFacility);
					gasProcessingProp["ProcessDeethaniser"].Parse(false);
					gasProcessingProp["ProcessStabiliser"].Parse(false);
					if (_isProductionFacility)
					{
						if (gasProcessingProp["ProcessDewpointControl"].ToBoolean())
						{
							if (_gasProcessing.Adapter.IsExportingNGL || _gasProcessing.Adapter.IsExportingLPG)
							{
								gasProcessingProp["ProcessDeethaniser"].Parse(true);
							}
						}
						if (_gasProcessing.Adapter.IsExportingLPG || _gasProcessing.Adapter.IsExportingGasoline)
						{
							if (!_gasProcessing.Adapter.IsExportingNGL)
							{
								gasProcessingProp["ProcessStabiliser"].Parse(true);
							}
						}
					}
					break;

				case GasProcessingConcepts.LNG:
					gasProcessingProp["ProcessCooling"].Parse(aboveRefrigerationTemperature);
					gasProcessingProp["HeatExchangerSubType"].Parse((int)defaultCoolerType);
					gasProcessingProp["ProcessAcidGasRemoval"].Parse(acidGasAvailable);
					gasProcessingProp["H2SLeftppm"].Parse(4, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["ProcessDehydration"].Parse(true);
					gasProcessingProp["WaterRate"].Parse(0.03, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["ProcessDewpointControl"].Parse(true);

					// No data... maybe system comparability or SUMR2 is below 4mg/m3 under these conditions?
					gasProcessingProp["DewpointTemperature"].Parse(-60, QUnitID.Temperature_Degrees_Centigrade);
					gasProcessingProp["ProcessSulphurRemoval"].Parse(_isProductionFacility);
					gasProcessingProp["ProcessGasMetering"].Parse(true);
					gasProcessingProp["ProcessDeethaniser"].Parse(false);
					gasProcessingProp["ProcessStabiliser"].Parse(false);
					if (!_isOilCase && _isProductionFacility)
					{
						if (gasProcessingProp["ProcessDewpointControl"].ToBoolean())
						{
							if (_gasProcessing.Adapter.IsExportingNGL || _gasProcessing.Adapter.IsExportingLPG)
							{
								gasProcessingProp["ProcessDeethaniser"].Parse(true);
							}
						}
						if (_gasProcessing.Adapter.IsExportingLPG || _gasProcessing.Adapter.IsExportingGasoline)
						{
							if (!_gasProcessing.Adapter.IsExportingNGL)
							{
								gasProcessingProp["ProcessStabiliser"].Parse(true);
							}
						}
					}
					break;

				case GasProcessingConcepts.Industrial:
					gasProcessingProp["ProcessCooling"].Parse(aboveRefrigerationTemperature);
					gasProcessingProp["HeatExchangerSubType"].Parse((int)defaultCoolerType);
					gasProcessingProp["ProcessAcidGasRemoval"].Parse(acidGasAvailable);
					gasProcessingProp["H2SLeftppm"].Parse(50, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["ProcessSulphurRemoval"].Parse(_isProductionFacility);
					gasProcessingProp["ProcessDehydration"].Parse(true);
					gasProcessingProp["WaterRate"].Parse(5, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["ProcessDewpointControl"].Parse(true);
					gasProcessingProp["DewpointTemperature"].Parse(5, QUnitID.Temperature_Degrees_Centigrade);
					gasProcessingProp["ProcessDeethaniser"].Parse(false);
					gasProcessingProp["ProcessStabiliser"].Parse(false);
					if (_isProductionFacility)
					{
						if (gasProcessingProp["ProcessDewpointControl"].ToBoolean())
						{
							if (_gasProcessing.Adapter.IsExportingNGL || _gasProcessing.Adapter.IsExportingLPG)
							{
								gasProcessingProp["ProcessDeethaniser"].Parse(true);
							}
						}
						if (_gasProcessing.Adapter.IsExportingLPG || _gasProcessing.Adapter.IsExportingGasoline)
						{
							if (!_gasProcessing.Adapter.IsExportingNGL)
							{
								gasProcessingProp["ProcessStabiliser"].Parse(true);
							}
						}
					}
					// Metering is written after the export checks. Those checks do not read it, so
					// the order has no effect.
					gasProcessingProp["ProcessGasMetering"].Parse(true);
					break;
			} //switch
		}

		/// <summary>
		/// This method resets the main properties to the default values from a given product specification.
		/// </summary>
		/// <param name="CurrentConcept">The users selected product specification.</param>
		public void SetDefaultsFromSelectedConcept(GasProcessingConcepts CurrentConcept)
		{
			// Only the spec limits are reset here. Process switches and the cooler type are left
			// unchanged, and FlareFuel gets only its CO2 limit.
			QProperties gasProcessingProp = _gasProcessing.Properties;

			gasProcessingProp["CO2LeftPercent"].Parse(GetCO2Spec_pct(CurrentConcept), QUnitID.Gas_concentration_Percentage);
			switch (CurrentConcept)
			{
				case GasProcessingConcepts.CombinedGasAndCondensate:
					gasProcessingProp["H2SLeftppm"].Parse(4, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["WaterRate"].Parse(3, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					break;

				case GasProcessingConcepts.GasGrid:
					gasProcessingProp["H2SLeftppm"].Parse(4, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["WaterRate"].Parse(1.5, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["DewpointTemperature"].Parse(-20, QUnitID.Temperature_Degrees_Centigrade);
					break;

				case GasProcessingConcepts.GasReinjection:
					gasProcessingProp["H2SLeftppm"].Parse(100, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["WaterRate"].Parse(3, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					break;

				case GasProcessingConcepts.Pipeline:
					gasProcessingProp["H2SLeftppm"].Parse(4, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["WaterRate"].Parse(3, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["DewpointTemperature"].Parse(-5, QUnitID.Temperature_Degrees_Centigrade);
					break;

				case GasProcessingConcepts.Industrial:
					gasProcessingProp["H2SLeftppm"].Parse(50, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["WaterRate"].Parse(5, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
					gasProcessingProp["DewpointTemperature"].Parse(5, QUnitID.Temperature_Degrees_Centigrade);
					break;

				case GasProcessingConcepts.LNG:
					gasProcessingProp["H2SLeftppm"].Parse(4, QUnitID.Gas_concentration_Parts_per_million);
					gasProcessingProp["WaterRate"].Parse(0.03, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);

					// No data...max system comparability?
					gasProcessingProp["DewpointTemperature"].Parse(-60, QUnitID.Temperature_Degrees_Centigrade);
					
					break;

				case GasProcessingConcepts.FlareFuel:
					break;
			}
		}

		/// <summary>
		/// Returns the mole % of CO2 limit for the given gas processing concept.
		/// These can all be optimised with additional information such as reservoir data.
		/// </summary>
		public static double GetCO2Spec_pct(GasProcessingConcepts concept)
		{
			// A value of 100 mole % means no effective CO2 limit. An unknown concept throws
			// ArgumentException here, not ArgumentOutOfRangeException as in the other lookups.
			switch (concept)
			{
				case GasProcessingConcepts.CombinedGasAndCondensate:
					return 4;
				case GasProcessingConcepts.FlareFuel:
					return 100;
				case GasProcessingConcepts.GasGrid:
					return 2.5;
				case GasProcessingConcepts.GasReinjection:
					return 100;
				case GasProcessingConcepts.Pipeline:
					return 4;
				case GasProcessingConcepts.Industrial:
					return 5;
				case GasProcessingConcepts.LNG:
					return 0.005;
				default:
					throw new ArgumentException("Unknown gas processing concept", "concept");
			}
		}

		/// <summary>
		/// Return the applicable specification for mercury removal (ug/m3).
		/// </summary>
		public static double GetMercuryRemovalSpec_ug_nm3(GasProcessingConcepts concept)
		{
			// Returns the mercury limit in µg per normal m3, and LNG has the tightest limit. For
			// example, Pipeline gets 1 and Reinjection gets 1000.
			switch (concept)
			{
				case GasProcessingConcepts.GasReinjection:
				case GasProcessingConcepts.CombinedGasAndCondensate:
				case GasProcessingConcepts.FlareFuel:
					return 1000; //CONSTANT
				case GasProcessingConcepts.GasGrid:
				case GasProcessingConcepts.Pipeline:
				case GasProcessingConcepts.Industrial:
					return 1; //CONSTANT
				case GasProcessingConcepts.LNG:
					return 0.01; //CONSTANT
				default:
					throw new ArgumentOutOfRangeException("concept", concept, "Unknown gas processing concept");
			}
		}
		/// <summary>
		/// Property which gets the current concept from another class.
		/// </summary>
		public GasProcessingConcepts CurrentConcept
		{
			// This holds the enum default until GenerateConfiguration has run.
			get { return _currentConcept; }
		}			
	} // class
} //namespace
