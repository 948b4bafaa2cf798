/*
 * Chooses and builds an oil-processing equipment train for an OilProcessing component from a named
 * processing concept. The constructor fills the list of concepts offered for the location and
 * oil/gas flags. GenerateConfiguration then routes to one of four generators by the component's
 * own offshore flag and the oil flag. Each generator conditions the inlet stream with an optional
 * cooler or heater, derives the separator count and stage pressures from the conditioned pressure,
 * and sets equipment flags. BuildConfiguration turns that plan into sub-components. The heater
 * outlet temperature reaches BuildConfiguration through a field, so a generator must run before
 * the build.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
	// It's not possible to change concepts betwixt Ofshore and Onshore as the code picks sensible ones by default
	public class OilProcessingConceptSelector
	{
		/// <summary>
		/// The numeric values are passed as the lookup key into the product-spec table and written
		/// to the component's LastConcept property, so renumbering a member changes which table row
		/// and stored value it maps to.
		/// </summary>
		public enum Concepts
		{
			FullyStabilised = 3,
			PartiallyStabilised = 2,
			LiveExport = 1,
			CombinedGasAndCondensate = 4,
			RefineryFullyStabilised = 5,
			/// <summary>
			/// No generator switch has a case for OffshoreDefault or OffshoreDefaultLab, so
			/// selecting either leaves the separator count at zero.
			/// </summary>
			OffshoreDefault = 6,
			OffshoreDefaultLab = 7
		}

		/// <summary>
		/// Records which exchanger, if any, the generators put ahead of the first separator;
		/// BuildConfiguration reads it to pick the exchanger sub-type and outlet temperature.
		/// </summary>
		private enum PreProcessingHeatExchangerType
		{
			None,
			Heater,
			Cooler
		}

		/// <summary>
		/// Set to FullyStabilised by the constructor and changed by CurrentConcept,
		/// CurrentConceptStruct and GenerateConfiguration; the gas generators switch on it and the
		/// dehydrator choice reads it.
		/// </summary>
		private Concepts _concept;
		private bool _isOilCase;
		/// <summary>
		/// Assigned only in the constructor; it shapes the allowed-concept list, while
		/// GenerateConfiguration routes on OP.IsOffshore instead.
		/// </summary>
		private bool _isOffshore;
		/// <summary>
		/// Rebuilt each time OilCase is set; it holds 3 to 5 entries depending on the oil and
		/// offshore flags.
		/// </summary>
		private Concept[] _allowedConcepts;
		private DBReader _techGlobal;

		/// <summary>
		/// Display names returned by Concept.ToString; FullyStabilised and LiveExport carry a
		/// different name onshore than offshore.
		/// </summary>
		public const string FullyStabilisedString = "Tanker / fully stabilised";
		public const string OnshoreFullyStabilisedString = "Terminal / fully stabilised";
		public const string RefineryFullyStabilisedString = "Refinery / fully stabilised";
		public const string PartiallyStabilisedString = "Pipeline / partially stabilised";
		public const string LiveExportString = "Live export";
		public const string ProductionFacilityLiveExportString = "Production facility / live export";
		public const string CombinedGasAndCondensateString = "Combined gas and condensate";


		/// <summary>
		/// One entry of the allowed-concept list: the enum value, its display text and a water
		/// content that FillAllowedConceptsArray sets to 0 for every entry.
		/// </summary>
		public struct Concept
		{
			internal Concepts concept;
			internal string name;			
			internal double waterContent;
			
			public Concepts ThisConcept { get { return concept; } }
			public override string ToString()
			{
				return name;
			}
			public double WaterContent
			{
				get
				{
					return waterContent;
				}
			}
		}
		/// <summary>
		/// Target for the pre-treatment cooler; BuildConfiguration also uses it as the
		/// after-first-separator target for medium-density oil.
		/// </summary>
		private const double PreProcessingHeatExchangerCoolerOutletTemp_DegC = 80.0;
		/// <summary>
		/// Bounds and step for the heater outlet search. The generators also compare inlet
		/// viscosity against the step value and stream pressure against the minimum value, so
		/// changing these constants moves those thresholds as well.
		/// </summary>
		private const double PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC = 50;
		private const double PreProcessingHeatExchangerHeaterOutletMaximumTemp_DegC = 120;
		private const double PreProcessingHeatExchangerHeaterOutletTempStep_DegC = 20;
		/// <summary>
		/// Written by GetPreHeaterOutletTemperature_DegC and read by BuildConfiguration for the
		/// heater's Tout_t. It keeps the last computed value between calls, so it only reflects the
		/// current plan when the heater branch ran during the same generation.
		/// </summary>
		private double PreProcessingHeatExchangerHeaterOutletTemp_DegC;


		/// <summary>
		/// _isOffshore must be assigned before OilCase, because the OilCase setter calls
		/// FillAllowedConceptsArray, which branches on _isOffshore.
		/// </summary>
		public OilProcessingConceptSelector(DBReader TechGlobal, bool OilCase, bool isOffshore)
			: base()
		{
			_techGlobal = TechGlobal;
			_concept = Concepts.FullyStabilised;
			_isOffshore = isOffshore;
			// Assigning through the property rather than the field is what builds the
			// allowed-concept array.
			this.OilCase = OilCase;
		}
		/// <summary>
		/// Finds the product-spec row whose OP_ProductSpecID equals the concept's numeric value and
		/// returns its dehydration column, read as an integer and widened to double. Every
		/// generator passes the result to BuildConfiguration as the output water percentage.
		/// </summary>
		private double GetDehydrationPercentage(Concepts concept)
		{	 
			return _techGlobal.GetItemFromTable<int>((DataItem)131000, (double)concept, (int)TabOilProcessingProductionSpec.OP_ProductSpecID, (int)TabOilProcessingProductionSpec.OP_ProductSpecDehydration, QUnitID.Dimensionless_Dimensionless );
		}
		/// <summary>
		/// Uses the same row lookup as GetDehydrationPercentage but reads the desalt column;
		/// Convert.ToBoolean maps any non-zero integer to true and 0 to false.
		/// </summary>
		private bool GetDesaltRequired(Concepts concept)
		{	 
			return Convert.ToBoolean(_techGlobal.GetItemFromTable<int>((DataItem)131000, (double)concept, (int)TabOilProcessingProductionSpec.OP_ProductSpecID, (int)TabOilProcessingProductionSpec.OP_ProductSpecDesaltReq, QUnitID.Dimensionless_Dimensionless));
		}

		/// <summary>
		/// Array sizes are: offshore oil 3, onshore oil 4, offshore gas 4, onshore gas 5. The gas
		/// case appends CombinedGasAndCondensate as the last entry. Onshore lists
		/// RefineryFullyStabilised first, so index 0 differs by location, which changes
		/// CurrentConceptStruct's fallback.
		/// </summary>
		private void FillAllowedConceptsArray()
		{
			if (_isOilCase)
			{
				if (_isOffshore)
				{
					_allowedConcepts = new Concept[3];
				}
				else
				{
					_allowedConcepts = new Concept[4];
				}
			}
			else
			{
				if (_isOffshore)
				{
					_allowedConcepts = new Concept[4];
				}
				else
				{
					_allowedConcepts = new Concept[5];
				}
			}

			// Entries are written through array indexing, which updates the struct elements in
			// place instead of updating copies.
			if (_isOffshore)
			{
				_allowedConcepts[0].concept = Concepts.FullyStabilised;
				_allowedConcepts[0].name = OilProcessingConceptSelector.FullyStabilisedString;
				_allowedConcepts[0].waterContent = 0;

				_allowedConcepts[1].concept = Concepts.PartiallyStabilised;
				_allowedConcepts[1].name = OilProcessingConceptSelector.PartiallyStabilisedString;
				_allowedConcepts[1].waterContent = 0;

				_allowedConcepts[2].concept = Concepts.LiveExport;
				_allowedConcepts[2].name = OilProcessingConceptSelector.LiveExportString;
				_allowedConcepts[2].waterContent = 0;

				// Index 3 exists only in the four-entry offshore gas array, so this write must
				// stay inside the gas-only check.
				if (!_isOilCase)
				{
					_allowedConcepts[3].concept = Concepts.CombinedGasAndCondensate;
					_allowedConcepts[3].name = OilProcessingConceptSelector.CombinedGasAndCondensateString;
					_allowedConcepts[3].waterContent = 0;
				}

			}
			else
			{
				_allowedConcepts[0].concept = Concepts.RefineryFullyStabilised;
				_allowedConcepts[0].name = OilProcessingConceptSelector.RefineryFullyStabilisedString;
				_allowedConcepts[0].waterContent = 0;

				_allowedConcepts[1].concept = Concepts.FullyStabilised;
				_allowedConcepts[1].name = OilProcessingConceptSelector.OnshoreFullyStabilisedString;
				_allowedConcepts[1].waterContent = 0;

				_allowedConcepts[2].concept = Concepts.PartiallyStabilised;
				_allowedConcepts[2].name = OilProcessingConceptSelector.PartiallyStabilisedString;
				_allowedConcepts[2].waterContent = 0;

				_allowedConcepts[3].concept = Concepts.LiveExport;
				_allowedConcepts[3].name = OilProcessingConceptSelector.ProductionFacilityLiveExportString;
				_allowedConcepts[3].waterContent = 0;

				if (!_isOilCase)
				{
					_allowedConcepts[4].concept = Concepts.CombinedGasAndCondensate;
					_allowedConcepts[4].name = OilProcessingConceptSelector.CombinedGasAndCondensateString;
					_allowedConcepts[4].waterContent = 0;
				}
			}

		}

		/// <summary>
		/// Steps up from the inlet in increments of 20 until the outlet reaches at least 50, then
		/// caps it at 120. For example, inlet 5 gives 25, then 45, then 65; inlet 40 gives 60;
		/// inlet 110 gives 130, capped to 120. The result is also stored in the heater field for
		/// BuildConfiguration.
		/// </summary>
		private double GetPreHeaterOutletTemperature_DegC(double inletTemperature_DegC)
		{
			double OutletTemp_DegC = inletTemperature_DegC + PreProcessingHeatExchangerHeaterOutletTempStep_DegC;
			// One step is added before the first check, so the outlet always ends at least 20
			// above the inlet unless the cap applies.
			while (OutletTemp_DegC < PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
			{
				OutletTemp_DegC += PreProcessingHeatExchangerHeaterOutletTempStep_DegC;
			}
			// Callers reach this only when the inlet is at most 120, so before capping the outlet
			// is at most 140.
			if (OutletTemp_DegC > PreProcessingHeatExchangerHeaterOutletMaximumTemp_DegC)
			{
				OutletTemp_DegC = PreProcessingHeatExchangerHeaterOutletMaximumTemp_DegC;
			}
			PreProcessingHeatExchangerHeaterOutletTemp_DegC = OutletTemp_DegC;
			return OutletTemp_DegC;
		}

		/// <summary>
		/// Public accessor which lets the UI control of this class present a set of choices to the user
		/// </summary>
		public Concepts CurrentConcept
		{
			get
			{
				return _concept;
			}
			set
			{
				_concept = value;
			}
		}

		/// <summary>
		/// Returns the allowed entry whose concept matches _concept, with the last match winning.
		/// When none matches, the first entry is returned instead, for example for
		/// RefineryFullyStabilised on an offshore selector or CombinedGasAndCondensate in the oil
		/// case. In that case the getter reports a different concept than CurrentConcept. The
		/// setter keeps only the enum value and ignores the name and water content.
		/// </summary>
		public Concept CurrentConceptStruct
		{
			get
			{
				Concept Result = _allowedConcepts[0];
				foreach (Concept SomeConcept in _allowedConcepts)
				{
					if (SomeConcept.concept == _concept)
					{
						Result = SomeConcept;
					}
				}
				return Result;
			}
			set
			{
				_concept = value.concept;
			}
		}
		/// <summary>
		/// Setting this rebuilds the allowed list but does not check _concept against the new list.
		/// </summary>
		public bool OilCase
		{
			get
			{
				return _isOilCase;
			}
			set
			{
				_isOilCase = value;
				FillAllowedConceptsArray();
			}
		}

		/// <summary>
		/// Returns the internal array itself, not a copy, so element changes made by a caller are
		/// seen by CurrentConceptStruct.
		/// </summary>
		[RalnoTo.Common.Persistence.Attribute.Xml.XmlIgnore]
		public Concept[] AllowedConcepts
		{
			get
			{
				return _allowedConcepts;
			}
		}
		/// <summary>
		/// Stores the concept, dispatches to one of four generators, then writes the concept's
		/// integer to OP's LastConcept property and locks SelectedConfiguration. The build step
		/// clears the separate ComponentLocked property on OP and its sub-components.
		/// </summary>
		public void GenerateConfiguration(OilProcessing OP, Concepts Concept)
		{
			// Must be assigned before dispatch, because the gas generators switch on _concept and
			// BuildConfiguration passes it to the dehydrator choice.
			_concept = Concept;

			// Routing follows the component's own offshore flag, not the one given to the
			// constructor.
			if (OP.IsOffshore)
			{
				if (_isOilCase)
				{
					GenerateOilCaseSeparators(OP, Concept);
				}
				else
				{
					GenerateGasCaseSeparators(OP, Concept);
				}
			}
			else
			{
				if (_isOilCase)
				{
					GenerateOnshoreOilCaseSeparators(OP, Concept);
				}
				else
				{
					GenerateOnshoreGasCaseSeparators(OP, Concept);
				}
			}

			((IQTechnicalEngine)OP).Properties["LastConcept"].Parse((int)Concept);
			((IQTechnicalEngine)OP).Properties["SelectedConfiguration"].IsLocked = true;
		}

		/// <summary>
		/// Offshore oil generator. It conditions the inlet stream, picks 1 to 3 separators and
		/// their pressures from the conditioned pressure, and hands the plan to BuildConfiguration.
		/// Concepts without a case here, such as CombinedGasAndCondensate, leave zero separators.
		/// </summary>
		private void GenerateOilCaseSeparators(OilProcessing OP, Concepts Concept)
		{
			int NumberOfSeparators = 0;
			bool HeatExchangerNeeded = false;									
			PreProcessingHeatExchangerType PreProcessingHeatExchanger = PreProcessingHeatExchangerType.None; 
			QStream UpStreamOilStream = OP._InputStream;
			QStream PreProcessedOilStream = null;
			double FirstSepPressureBar = 0.0;
			double SecondSepPressureBar = 0.0;
			double ThirdSepPressureBar = 0.0;
			// Cleared by the PartiallyStabilised and FullyStabilised cases; LiveExport and
			// unhandled concepts keep it true.
			bool ReboilerNeeded = true;
			bool DehydratorNeeded = false;
			// Viscosity at inlet conditions decides whether the feed is heated; the hydrocarbon
			// density is converted between liquid-density units before the call.
			double ViscosityAtInletTemperature = OilViscosity.Calculate(
				CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Grams_per_litre, UpStreamOilStream.HCDensity),
				UpStreamOilStream.Temperature);
			

			// A hot inlet above 120 is cooled to 80. This check comes before the viscosity check,
			// so a hot viscous feed is cooled and never heated. Both exchanger branches flash at
			// the inlet pressure less 0.5, so the exchanger's pressure drop carries into every
			// separator pressure.
			if (UpStreamOilStream.Temperature > PreProcessingHeatExchangerHeaterOutletMaximumTemp_DegC)
			{
				PreProcessingHeatExchanger = PreProcessingHeatExchangerType.Cooler; ;
				// Cool
				double OutletTemp_DegC = OilProcessingConceptSelector.PreProcessingHeatExchangerCoolerOutletTemp_DegC;
				double OutletPressure_BarG = UpStreamOilStream.Pressure - 0.5;
				PreProcessedOilStream = UpStreamOilStream.Flash(OutletTemp_DegC, OutletPressure_BarG);
			}
			else if (ViscosityAtInletTemperature > PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
			{
				// Heating applies when viscosity exceeds 20. The outlet temperature comes from
				// GetPreHeaterOutletTemperature_DegC, which also records it for
				// BuildConfiguration.
				PreProcessingHeatExchanger = PreProcessingHeatExchangerType.Heater; ;
				// Heat
				double OutletTemp_DegC = GetPreHeaterOutletTemperature_DegC(UpStreamOilStream.Temperature);
			
				double OutletPressure_BarG = UpStreamOilStream.Pressure - 0.5;
				PreProcessedOilStream = UpStreamOilStream.Flash(OutletTemp_DegC, OutletPressure_BarG);
			}
			else
			{
				// With no exchanger, the conditioned stream is the inlet stream object itself.
				PreProcessedOilStream = UpStreamOilStream;
			}

			// we will adust the pressure of the first separator this way....
			FirstSepPressureBar = PreProcessedOilStream.Pressure;
			
			// Stage pressures step down from the first separator, which starts at the conditioned
			// pressure. In three-stage splits the middle stage is the geometric mean of inlet and
			// last-stage pressures, because 15*sqrt(P/15) equals sqrt(15*P).
			switch (Concept)
			{
				case Concepts.LiveExport:
					// A pressure below 50 keeps a single separator. Otherwise a second stage runs
					// at the pressure divided by 2.5, so 100 gives 40.
					if (PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
					{
						NumberOfSeparators = 1;
					}
					else
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = PreProcessedOilStream.Pressure / 2.5;
					}
					break;

				case Concepts.PartiallyStabilised:
					// Below 15 there is one separator. From 15 up to 50 there are two, with the
					// second at P/2.5 capped at 15, so 30 gives 12. At 50 and above there are
					// three; 60 gives a middle stage of 15*sqrt(4) = 30 and a last stage of 15.
					if (PreProcessedOilStream.Pressure < 15.0)
					{
						NumberOfSeparators = 1;
						// Design pressure is 15 bar, but any more that 10 will cause NaN errors, so we have to set it to 10 bar.
						FirstSepPressureBar = Math.Min(FirstSepPressureBar, 10.0);
					}
					else if (PreProcessedOilStream.Pressure >= 15.0 && PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = Math.Min(PreProcessedOilStream.Pressure / 2.5, 15.0);
					}
					else
					{
						NumberOfSeparators = 3;
						SecondSepPressureBar = 15.0 * Math.Pow(PreProcessedOilStream.Pressure / 15.0, 0.5);
						ThirdSepPressureBar = 15.0;
					}
					ReboilerNeeded = false;
					break;

				case Concepts.FullyStabilised:
					// Below 6, the single separator is set to 1.5 rather than the inlet pressure.
					// From 6 up to 20 there are two stages ending at 1.5. At 20 and above there
					// are three; 24 gives a middle stage of 1.5*sqrt(16) = 6.
					if (PreProcessedOilStream.Pressure < 6.0)
					{
						NumberOfSeparators = 1;
						FirstSepPressureBar = 1.5;
					}
					else if (PreProcessedOilStream.Pressure >= 6.0 && PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = 1.5;
					}
					else
					{
						NumberOfSeparators = 3;
						SecondSepPressureBar = 1.5 * Math.Pow(PreProcessedOilStream.Pressure / 1.5, 0.5);
						ThirdSepPressureBar = 1.5;
					}
					ReboilerNeeded = false;
					DehydratorNeeded = true;
					break;
			}

			// && binds tighter than ||, so having a second stage is enough on its own to request
			// the exchanger after the first separator.
			HeatExchangerNeeded = (PreProcessedOilStream.Temperature <= 70.0  && Concept == Concepts.FullyStabilised) || NumberOfSeparators > 1;

			// Looked up for every concept, whether or not the switch handled it.
			double DehydrationPercentage = GetDehydrationPercentage(Concept);

			BuildConfiguration(OP, PreProcessingHeatExchanger, NumberOfSeparators, Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir, HeatExchangerNeeded, DehydratorNeeded,
				DehydrationPercentage, FirstSepPressureBar, SecondSepPressureBar, ThirdSepPressureBar, false, ReboilerNeeded);
		}

		/// <summary>
		/// Offshore gas generator. Conditioning and bands match the oil case, except that
		/// FullyStabilised at 20 and above adds a slug catcher. It switches on _concept, which
		/// GenerateConfiguration has just set equal to Concept.
		/// </summary>
		private void GenerateGasCaseSeparators(OilProcessing OP, Concepts Concept)
		{
			int NumberOfSeparators = 0;
			bool HeatExchangerNeeded = false;
			QStream UpStreamOilStream = OP._InputStream;
			QStream PreProcessedOilStream = null;
			PreProcessingHeatExchangerType PreProcessingHeatExchanger = PreProcessingHeatExchangerType.None;
			double FirstSepPressureBar = 0.0;
			double SecondSepPressureBar = 0.0;
			double ThirdSepPressureBar = 0.0;
			// A slug catcher also suppresses the exchanger after the first separator, because the
			// heat-exchanger flag computed after the switch is ANDed with this flag's negation.
			bool SlugCatcherNeeded = false;
			// Cleared by PartiallyStabilised and FullyStabilised; LiveExport and
			// CombinedGasAndCondensate keep it set.
			bool DesaltingNeeded = true;  //offshore default
			bool DehydratorNeeded = false;
			double ViscosityAtInletTemperature = OilViscosity.Calculate(
				CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Grams_per_litre, UpStreamOilStream.HCDensity),
				UpStreamOilStream.Temperature);
			
			if (UpStreamOilStream.Temperature > PreProcessingHeatExchangerHeaterOutletMaximumTemp_DegC)
			{
				PreProcessingHeatExchanger = PreProcessingHeatExchangerType.Cooler; ;
				// Cool
				double OutletTemp_DegC = OilProcessingConceptSelector.PreProcessingHeatExchangerCoolerOutletTemp_DegC;
				double OutletPressure_BarG = UpStreamOilStream.Pressure - 0.5;
				PreProcessedOilStream = UpStreamOilStream.Flash(OutletTemp_DegC, OutletPressure_BarG);
			}
			else if (ViscosityAtInletTemperature > PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
			{
				PreProcessingHeatExchanger = PreProcessingHeatExchangerType.Heater; ;
				// Heat
				double OutletTemp_DegC = GetPreHeaterOutletTemperature_DegC(UpStreamOilStream.Temperature);

				double OutletPressure_BarG = UpStreamOilStream.Pressure - 0.5;
				PreProcessedOilStream = UpStreamOilStream.Flash(OutletTemp_DegC, OutletPressure_BarG);
				
			}
			else
			{
				PreProcessedOilStream = UpStreamOilStream;
			}

			// we will adust the pressure of the first separator this way....
			FirstSepPressureBar = PreProcessedOilStream.Pressure;

			// The separator type stays three-phase weir for every offshore gas concept; the
			// CombinedGasAndCondensate case assigns the same value again.
			Separator.SeparatorTypes SepType = Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir;
			
			switch (_concept)
			{
				case Concepts.LiveExport:
					if (PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
					{
						NumberOfSeparators = 1;
					}
					else
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = PreProcessedOilStream.Pressure / 2.5;
					}
					break;

				case Concepts.PartiallyStabilised:
					// There is no three-stage branch here. Below 50 there is one separator capped
					// at 10; otherwise two, so 80 gives a second stage of min(32, 15) = 15.
					if (PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
					{
						NumberOfSeparators = 1;
						FirstSepPressureBar = Math.Min(10.0, FirstSepPressureBar);
					}
					else
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = Math.Min(PreProcessedOilStream.Pressure / 2.5, 15.0);
					}
					DesaltingNeeded = false;
					break;

				case Concepts.FullyStabilised:
					if (PreProcessedOilStream.Pressure < 6.0)
					{
						NumberOfSeparators = 1;
						FirstSepPressureBar = 1.5;
					}
					else if (PreProcessedOilStream.Pressure >= 6.0 && PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = 1.5;
					}
					else if (PreProcessedOilStream.Pressure >= PreProcessingHeatExchangerHeaterOutletTempStep_DegC && PreProcessedOilStream.Pressure < 90)
					{
						// From 20 up to 90 there is a single separator at conditioned pressure
						// behind a slug catcher. At 90 and above there are two, the second at P/3
						// capped at 30, so 120 gives 40, capped to 30.
						NumberOfSeparators = 1;
						SlugCatcherNeeded = true;
					}
					else
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = Math.Min(PreProcessedOilStream.Pressure / 3.0, 30);
						SlugCatcherNeeded = true;
					}
					DehydratorNeeded = true;  
					DesaltingNeeded = false;
					break;

				// One three-phase separator; desalting stays on and no dehydrator is flagged.
				case Concepts.CombinedGasAndCondensate:
					SepType = Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir; 
					NumberOfSeparators = 1;
					break;
			}

			// A few maximum driving temperature cases..
			HeatExchangerNeeded = (PreProcessedOilStream.Temperature <= 70.0 && Concept == Concepts.FullyStabilised || NumberOfSeparators > 1 ) && !SlugCatcherNeeded;
			double DehydrationPercentage = GetDehydrationPercentage(Concept);
			
			BuildConfiguration(OP, PreProcessingHeatExchanger, NumberOfSeparators, SepType, HeatExchangerNeeded, DehydratorNeeded,
				DehydrationPercentage, FirstSepPressureBar, SecondSepPressureBar, ThirdSepPressureBar, SlugCatcherNeeded, DesaltingNeeded);
		}
		
		#region Onshore case modifications
		/// <summary>
		/// Onshore oil generator. It uses the offshore oil pressure bands, but LiveExport uses
		/// two-phase separators, and PartiallyStabilised and FullyStabilised keep the reboiler flag
		/// set. RefineryFullyStabilised takes the offshore FullyStabilised flags: reboiler off,
		/// dehydrator on. CombinedGasAndCondensate has no case and gives zero separators.
		/// </summary>
		private void GenerateOnshoreOilCaseSeparators(OilProcessing OP, Concepts Concept)
		{
			int NumberOfSeparators = 0;
			bool HeatExchangerNeeded = false;															
			PreProcessingHeatExchangerType PreProcessingHeatExchanger = PreProcessingHeatExchangerType.None; 
			QStream UpStreamOilStream = OP._InputStream;
			QStream PreProcessedOilStream = null;
			double FirstSepPressureBar = 0.0;
			double SecondSepPressureBar = 0.0;
			double ThirdSepPressureBar = 0.0;
			bool ReboilerNeeded = true;
			bool DehydratorNeeded = false;
			Separator.SeparatorTypes SepType = Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir;
			double ViscosityAtInletTemperature = OilViscosity.Calculate(
				CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Grams_per_litre, UpStreamOilStream.HCDensity),
				UpStreamOilStream.Temperature);
			
			if (UpStreamOilStream.Temperature > PreProcessingHeatExchangerHeaterOutletMaximumTemp_DegC)
			{
				PreProcessingHeatExchanger = PreProcessingHeatExchangerType.Cooler;
				// Cool
				double OutletTemp_DegC = OilProcessingConceptSelector.PreProcessingHeatExchangerCoolerOutletTemp_DegC;
				double OutletPressure_BarG = UpStreamOilStream.Pressure - 0.5;
				PreProcessedOilStream = UpStreamOilStream.Flash(OutletTemp_DegC, OutletPressure_BarG);
			}
			else if (ViscosityAtInletTemperature > PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
			{
				PreProcessingHeatExchanger = PreProcessingHeatExchangerType.Heater; ;
				// Heat
				double OutletTemp_DegC = GetPreHeaterOutletTemperature_DegC(UpStreamOilStream.Temperature);
			
				double OutletPressure_BarG = UpStreamOilStream.Pressure - 0.5;
				PreProcessedOilStream = UpStreamOilStream.Flash(OutletTemp_DegC, OutletPressure_BarG);
			}
			else
			{
				PreProcessedOilStream = UpStreamOilStream;
			}

			// we will adust the pressure of the first separator this way....
			FirstSepPressureBar = PreProcessedOilStream.Pressure;
			
			switch (Concept)
			{
				case Concepts.LiveExport:
					if (PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
					{
						NumberOfSeparators = 1;
					}
					else
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = PreProcessedOilStream.Pressure / 2.5;
					}
					// The two-phase type applies to both the single-stage and the two-stage live
					// export layouts.
					SepType = Separator.SeparatorTypes.Horizontal_2Phase_1Feed;
					break;

				case Concepts.PartiallyStabilised:
					if (PreProcessedOilStream.Pressure < 15.0)
					{
						NumberOfSeparators = 1;
						// Design pressure is 15 bar, but any more that 10 will cause NaN errors, so we have to set it to 10 bar.
						FirstSepPressureBar = Math.Min(FirstSepPressureBar, 10.0);
					}
					else if (PreProcessedOilStream.Pressure >= 15.0 && PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = Math.Min(PreProcessedOilStream.Pressure / 2.5, 15.0);
					}
					else
					{
						NumberOfSeparators = 3;
						SecondSepPressureBar = 15.0 * Math.Pow(PreProcessedOilStream.Pressure / 15.0, 0.5);
						ThirdSepPressureBar = 15.0;
					}
					ReboilerNeeded = true;
					break;

				case Concepts.FullyStabilised:
					if (PreProcessedOilStream.Pressure < 6.0)
					{
						NumberOfSeparators = 1;
						FirstSepPressureBar = 1.5;
					}
					else if (PreProcessedOilStream.Pressure >= 6.0 && PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = 1.5;
					}
					else
					{
						NumberOfSeparators = 3;
						SecondSepPressureBar = 1.5 * Math.Pow(PreProcessedOilStream.Pressure / 1.5, 0.5);
						ThirdSepPressureBar = 1.5;
					}
					ReboilerNeeded = true;
					break;

				// The pressure split is identical to FullyStabilised above; only the reboiler and
				// dehydrator flags differ.
				case Concepts.RefineryFullyStabilised:
					if (PreProcessedOilStream.Pressure < 6.0)
					{
						NumberOfSeparators = 1;
						FirstSepPressureBar = 1.5;
					}
					else if (PreProcessedOilStream.Pressure >= 6.0 && PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = 1.5;
					}
					else
					{
						NumberOfSeparators = 3;
						SecondSepPressureBar = 1.5 * Math.Pow(PreProcessedOilStream.Pressure / 1.5, 0.5);
						ThirdSepPressureBar = 1.5;
					}
					ReboilerNeeded = false;
					DehydratorNeeded = true;
					break;
			}
			// A few maximum driving temperature cases..
			HeatExchangerNeeded = (PreProcessedOilStream.Temperature <= 70.0 && Concept == Concepts.FullyStabilised) || NumberOfSeparators > 1 ;

			double DehydrationPercentage =  GetDehydrationPercentage(Concept);

			
			BuildConfiguration(OP, PreProcessingHeatExchanger, NumberOfSeparators, SepType, HeatExchangerNeeded, DehydratorNeeded,
				DehydrationPercentage, FirstSepPressureBar, SecondSepPressureBar, ThirdSepPressureBar, false, ReboilerNeeded);
		}
		/// <summary>
		/// Onshore gas generator. LiveExport is one two-phase separator whatever the pressure, and
		/// RefineryFullyStabilised has its own bands. FullyStabilised keeps desalting on and flags
		/// no dehydrator, unlike its offshore counterpart.
		/// </summary>
		private void GenerateOnshoreGasCaseSeparators(OilProcessing OP, Concepts Concept)
		{
			int NumberOfSeparators = 0;
			bool HeatExchangerNeeded = false;
			QStream UpStreamOilStream = OP._InputStream;
			QStream PreProcessedOilStream = null;
			PreProcessingHeatExchangerType PreProcessingHeatExchanger = PreProcessingHeatExchangerType.None;
			double FirstSepPressureBar = 0.0;
			double SecondSepPressureBar = 0.0;
			double ThirdSepPressureBar = 0.0;
			bool SlugCatcherNeeded = false;
			bool DesaltingNeeded = true;
			bool DehydratorNeeded = false;
			Separator.SeparatorTypes SepType = Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir;
			double ViscosityAtInletTemperature = OilViscosity.Calculate(
				CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Grams_per_litre, UpStreamOilStream.HCDensity),
				UpStreamOilStream.Temperature);
			
			if (UpStreamOilStream.Temperature > PreProcessingHeatExchangerHeaterOutletMaximumTemp_DegC)
			{
				PreProcessingHeatExchanger = PreProcessingHeatExchangerType.Cooler;
				// Cool
				double OutletTemp_DegC = OilProcessingConceptSelector.PreProcessingHeatExchangerCoolerOutletTemp_DegC;
				double OutletPressure_BarG = UpStreamOilStream.Pressure - 0.5;
				PreProcessedOilStream = UpStreamOilStream.Flash(OutletTemp_DegC, OutletPressure_BarG);
			}
			else if (ViscosityAtInletTemperature > PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
			{
				PreProcessingHeatExchanger = PreProcessingHeatExchangerType.Heater; ;

				// Heat
				double OutletTemp_DegC = GetPreHeaterOutletTemperature_DegC(UpStreamOilStream.Temperature);

				double OutletPressure_BarG = UpStreamOilStream.Pressure - 0.5;
				PreProcessedOilStream = UpStreamOilStream.Flash(OutletTemp_DegC, OutletPressure_BarG);
			}
			else
			{
				PreProcessedOilStream = UpStreamOilStream;
			}

			// we will adust the pressure of the first separator this way....
			FirstSepPressureBar = PreProcessedOilStream.Pressure;
			
			switch (_concept)
			{
				case Concepts.LiveExport:
					NumberOfSeparators = 1;
					SepType = Separator.SeparatorTypes.Horizontal_2Phase_1Feed;
					break;

				case Concepts.PartiallyStabilised:
					if (PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
					{
						NumberOfSeparators = 1;
						FirstSepPressureBar = Math.Min(10.0, FirstSepPressureBar);
					}
					else
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = Math.Min(PreProcessedOilStream.Pressure / 2.5, 15.0);
					}
					DesaltingNeeded = false;
					break;

				case Concepts.FullyStabilised:
					if (PreProcessedOilStream.Pressure < 6.0)
					{
						NumberOfSeparators = 1;
						FirstSepPressureBar = 1.5;
					}
					else if (PreProcessedOilStream.Pressure >= 6.0 && PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = 1.5;
					}
					else if (PreProcessedOilStream.Pressure >= PreProcessingHeatExchangerHeaterOutletTempStep_DegC && PreProcessedOilStream.Pressure < 90)
					{
						NumberOfSeparators = 1;
						SlugCatcherNeeded = true;
					}
					else
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = Math.Min(PreProcessedOilStream.Pressure / 3.0, 30);
						SlugCatcherNeeded = true;
					}
					break;

				case Concepts.RefineryFullyStabilised:
					// Unlike the other concepts, a pressure of exactly 6 falls in the
					// single-separator band. The two-stage band puts the second stage at P/3
					// capped at 30, so 15 gives 5.
					if (PreProcessedOilStream.Pressure <= 6.0)
					{
						NumberOfSeparators = 1;
						FirstSepPressureBar = 1.5;
					}
					else if (PreProcessedOilStream.Pressure > 6.0 && PreProcessedOilStream.Pressure < PreProcessingHeatExchangerHeaterOutletTempStep_DegC)
					{
						NumberOfSeparators = 2;
						SecondSepPressureBar = Math.Min(PreProcessedOilStream.Pressure / 3.0, 30);
					}
					else
					{
						// Three stages at 20 and above, with the middle stage at the geometric
						// mean; 24 gives 6.
						NumberOfSeparators = 3;
						SecondSepPressureBar = 1.5 * Math.Pow(PreProcessedOilStream.Pressure / 1.5, 0.5);
						ThirdSepPressureBar = 1.5; 
					}
					// Desalting keeps its initial true value for this concept.
					DehydratorNeeded = true;						
					break;

				case Concepts.CombinedGasAndCondensate:
					SepType = Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir;
					NumberOfSeparators = 1;
					break;
			}

			// A few maximum driving temperature cases..
			HeatExchangerNeeded = (PreProcessedOilStream.Temperature <= 70.0 && Concept == Concepts.FullyStabilised || NumberOfSeparators > 1 ) &&  !SlugCatcherNeeded;

			double DehydrationPercentage =  GetDehydrationPercentage(Concept); 
			
			BuildConfiguration(OP, PreProcessingHeatExchanger, NumberOfSeparators, SepType, HeatExchangerNeeded, DehydratorNeeded,
				DehydrationPercentage, FirstSepPressureBar, SecondSepPressureBar, ThirdSepPressureBar, SlugCatcherNeeded, DesaltingNeeded);
		}
		#endregion // Onshore case modifications

		/// <summary>
		/// Rebuilds OP's sub-component chain from the plan. Each insert passes component as the
		/// predecessor and then advances it, so units follow insertion order. That order is:
		/// pre-treatment exchanger, separators with an optional exchanger after the first, one tail
		/// unit, then a run-down cooler. Equipment is added only when OP.IsOilProcessingOccurring;
		/// the test separator and unlocking run either way.
		/// </summary>
		private void BuildConfiguration(OilProcessing OP, 
			PreProcessingHeatExchangerType PreProcessingHeatExchanger, 
			int NumberOfSeparators,
			Separator.SeparatorTypes SepType, bool HeatExchangerNeeded, bool DesaltingNeeded, double OutputWaterPercentage,
			double FirstSepPressureBar, double SecondSepPressureBar, double ThirdSepPressureBar, bool ReboilerNeeded,
			bool DehydratorNeeded)
		{
			// Clears existing equipment and zeroes the separator and exchanger counts, so a
			// repeated call replaces the previous train.
			OP.ClearAllSubComponents();
			((IQTechnicalEngine)OP).Properties["SepCount"].Parse(0);
			((IQTechnicalEngine)OP).Properties["HExCount"].Parse(0);
			if (OP.IsOilProcessingOccurring)
			{
				// Starts as null for the first insert; every later insert follows the unit added
				// just before.
				QFieldDevSubComponent component = null;
				QFieldDevSubComponent lastComponent = null;
				QStream Stream = null;
				switch (PreProcessingHeatExchanger)
				{
					case PreProcessingHeatExchangerType.Cooler:
						lastComponent = OP.InsertComponentAfter(OilProcessing.OilProcessingSubComponentTypes.HeatExchanger, component);
						QProperties properties = ((IQTechnicalEngine)lastComponent).Properties;
						
						// Offshore coolers are shell-and-tube and onshore coolers fin-fan; the
						// heater below is shell-and-tube in both locations.
						int heatExchangerTypeValue = OP.IsOffshore ? (int)HeatExchanger.HeatExchangerType.ShellAndTube:(int)HeatExchanger.HeatExchangerType.FinFan;
						properties["HeatExchangerSubType"].Parse(heatExchangerTypeValue);
						properties["Tout_t"].Parse(PreProcessingHeatExchangerCoolerOutletTemp_DegC, QUnitID.Temperature_Degrees_Centigrade);
						component = lastComponent;
						break;

					case PreProcessingHeatExchangerType.Heater:
						lastComponent = OP.InsertComponentAfter(OilProcessing.OilProcessingSubComponentTypes.HeatExchanger, component);
						QProperties properties2 = ((IQTechnicalEngine)lastComponent).Properties;
						properties2["HeatExchangerSubType"].Parse((int)HeatExchanger.HeatExchangerType.ShellAndTube);
						// Uses the value stored by GetPreHeaterOutletTemperature_DegC during the
						// same generation.
						properties2["Tout_t"].Parse(PreProcessingHeatExchangerHeaterOutletTemp_DegC, QUnitID.Temperature_Degrees_Centigrade);
						component = lastComponent;
						break;
					case PreProcessingHeatExchangerType.None:
						break;
				}
				// The design pressure is chosen by stage number, and any stage past the second
				// uses the third pressure. Negative values are clamped to 0, so a first-stage
				// pressure of -0.3 is written as 0.
				for (int SeparatorCount = 1; SeparatorCount <= NumberOfSeparators; SeparatorCount++)
				{
					lastComponent = OP.InsertComponentAfter(OilProcessing.OilProcessingSubComponentTypes.Separator, component);
					((IQTechnicalEngine)lastComponent).Properties["SeparatorType"].Parse((int)SepType);
					(lastComponent as Separator).CalculateMaxWaterPercentOfHCLeftAfterSeparation();

					if (SeparatorCount == 1)
					{
						FirstSepPressureBar = Math.Max(0.0, FirstSepPressureBar);
						((IQTechnicalEngine)lastComponent).Properties["Design_OpPressure"].Parse(FirstSepPressureBar, QUnitID.Design_pressure_Bar_gauge);
					}
					else if (SeparatorCount == 2)
					{
						SecondSepPressureBar = Math.Max(0.0, SecondSepPressureBar);
						((IQTechnicalEngine)lastComponent).Properties["Design_OpPressure"].Parse(SecondSepPressureBar, QUnitID.Design_pressure_Bar_gauge);
					}
					else
					{
						ThirdSepPressureBar = Math.Max(0.0, ThirdSepPressureBar);
						((IQTechnicalEngine)lastComponent).Properties["Design_OpPressure"].Parse(ThirdSepPressureBar, QUnitID.Design_pressure_Bar_gauge);
					}
					component = lastComponent;

					// After the first separator another HEX may be needed. We adjust the temperature in accord with the reqs...mind you these are not being strictly enforced by the costing model
					if (SeparatorCount == 1 & HeatExchangerNeeded)
					{

						// The density band sets the target: below 0.85 gives 70, up to 0.9 gives
						// 80, and above that gives 90. The exchanger is inserted only when the
						// target exceeds OP's inlet temperature, so a hot feed gets none even with
						// the flag set. With density 0.88, an inlet at 60 gets an 80-degree
						// exchanger and an inlet at 85 gets none.
						double inletOilDensityAtDefaultTemperature = CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre,
															  QUnitID.Liquid_density_Grams_per_litre, OP.InputStream.LiquidDensity);
						double exportOilStreamTemperature = 0;

						// Just for a bit of help, none of these actual values are strictly enforced...
						if (inletOilDensityAtDefaultTemperature < 0.85)
						{
							exportOilStreamTemperature = 70;
						}
						else if (inletOilDensityAtDefaultTemperature <= 0.9)
						{
							exportOilStreamTemperature = PreProcessingHeatExchangerCoolerOutletTemp_DegC;
						}
						else
						{
							exportOilStreamTemperature = 90;
						}
						if (exportOilStreamTemperature > OP.InputStream.Temperature)
						{
							component = OP.InsertComponentAfter(OilProcessing.OilProcessingSubComponentTypes.HeatExchanger, component);
							((IQTechnicalEngine)component).Properties["Tout_t"].Parse(exportOilStreamTemperature, QUnitID.Temperature_Degrees_Centigrade);
						}
					
					}
				}
				// Only one tail unit is added: the reboiler takes precedence over desalting, and
				// desalting over the dehydrator. The unit fetched here becomes the predecessor for
				// the run-down cooler check.
				if (ReboilerNeeded)
				{
					OP.ToggleReboiler(false);
					component = OP.Reboiler();
				}
				else if (DesaltingNeeded)
				{
					Dehydrator dehy;
					DesaltingDehydrator desaltDehy;
					HeatExchanger hex;
					OP.ToggleDesalt(false);
					// Of the three out parameters, only the desalting dehydrator is kept as the
					// end of the chain.
					OP.DesaltPresent(out dehy, out desaltDehy, out hex); 
					component = desaltDehy;
				}
				else if (DehydratorNeeded)
				{
					// Reads the oil stream leaving the last unit to estimate its water cut; when
					// there is no stream, no dehydrator is added.
					Stream = OilProcessingEquipmentAdapter.GetOilStream(component, (QStream)null);
					if (Stream != null)
					{
						// Water as a percentage of total liquid volume, guarded against a zero
						// total; 90 of liquid and 10 of water give 10%.
						double PreDehydrationWaterPercent = (Stream.LiquidVolumeFlow + Stream.WaterVolumeFlow > 0) ?
							Stream.WaterVolumeFlow / (Stream.LiquidVolumeFlow + Stream.WaterVolumeFlow) * 100.0 : 0.0;
						// Picks a dehydrator type from the current and target water percentages,
						// location, concept and oil flag; None means nothing is inserted.
						DehydratorTypes dehyType = Dehydrator.BestDehyType(PreDehydrationWaterPercent, OutputWaterPercentage,
							OP.IsOffshore, _concept, _isOilCase);

						if (dehyType != DehydratorTypes.None)
						{
							OP.ToggleDehy(false);
							component = OP.FirstDehy();
							(component as Dehydrator).DehydratorType = dehyType;
						}
					}
				}
				(OP.SubProject as QProject).CalculateAll();
				// Read after the whole project has been recalculated, from whichever unit now ends
				// the chain.
				Stream = OilProcessingEquipmentAdapter.GetOilStream(component, (QStream)null);
				Dehydrator dehyComponent = component as Dehydrator;
				// Desalt, ESP and sand-desander dehydrators clear the stream, so no run-down
				// cooler follows them.
				if (dehyComponent != null)
				{
					switch (dehyComponent.DehydratorType)
					{
						case DehydratorTypes.DesaltDehy:
						case DehydratorTypes.ESP:
						case DehydratorTypes.SandDesander:
							Stream = null;
							break;
					}
				}
				// A chain end hotter than 50 gets a run-down cooler to 50. Onshore, it is switched
				// to fin-fan and updated before its own calculation.
				if (Stream != null && Stream.Temperature > PreProcessingHeatExchangerHeaterOutletMinimumTemp_DegC)
				{
					component = OP.InsertComponentAfter(OilProcessing.OilProcessingSubComponentTypes.HeatExchanger, component, "Run Down Cooler");
					((IQTechnicalEngine)component).Properties["Tout_t"].Parse(50, QUnitID.Temperature_Degrees_Centigrade);

					if (!OP.IsOffshore)
					{
						((IQTechnicalEngine)component).Properties["HeatExchangerSubType"].Parse((int)HeatExchanger.HeatExchangerType.FinFan);
						component.Update();
					}
					component.CalculateMeOnly();
				}
			}

			// The test separator is added after the main chain, even when no oil processing
			// occurs. Afterwards, OP and all its sub-components have ComponentLocked cleared.
			if (OP.Adapter.TestSeparatorRequired)
			{
				OP.InsertTestSeparator();
			}

			// Unlock all sub components and the oil processing component itself
			foreach (QFieldDevSubComponent component in  OP.SubProject.SubComponents )
			{
				(component as IQTechnicalEngine).Properties["ComponentLocked"].Parse(false);
			}
			(OP as IQTechnicalEngine).Properties["ComponentLocked"].Parse(false);
		}
	}
}
