/*
 * Works out a subsea installation vessel's schedule in days as named technical values: fifteen
 * activity durations, transit and loadout, weather downtime, mobilisation and demobilisation, and
 * a total. Each value is filled by a method tagged with QValueCalculation, where the names after
 * the first are the values that method relies on. The activity and transit methods take their
 * durations from virtual getters that return zero here and that derived vessel types override.
 * Weather downtime and mob/demob are then derived from the stored activity and transit values, and
 * Total adds all four parts. The support members read rates from the technical database and gather
 * adapter line data for use by derived types.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Base component for all subsea installation vessel types.
	/// </summary>
	internal abstract class SubseaInstallationVessel : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
	{
		#region Construction

		/// <summary>
		/// Chains to the internal constructor with a null adapter, so members below that
		/// dereference Adapter directly need an instance built with a real adapter.
		/// </summary>
		public SubseaInstallationVessel(string name) : this(name, null) { }

		internal SubseaInstallationVessel(string name, ISubseaInstallationVesselAdapter adapter)
			: base(name, adapter)
		{
			// The lambda on the calculation setup reads this property each time it runs, so it
			// sees the adapter stored here.
			Adapter = adapter;

			InitCapexPropertiesFromAttributes(typeof(SubseaInstallationVesselPropertyName));
			// Registers the QValueCalculation methods declared on this base type, with the lambda
			// supplying the adapter that each method receives as args.Adapter.
			InitTechnicalCalculations<ISubseaInstallationVesselAdapter>(typeof(SubseaInstallationVessel), () => Adapter);
		}

		#endregion

		/// <summary>
		/// Shared by all fifteen activity calculations: the hook's duration is rounded up at one
		/// decimal and stored in days, so the getters below read the rounded figure rather than the
		/// raw hook value.
		/// </summary>
		private void CalculateActivity(QValue property, double duration_days)
		{
			const QUnitID unit = QUnitID.Time_Days;

			var activity_duration = Maths.RoundUp(duration_days, 1);
			property.Parse(activity_duration, unit);
		}

		#region Properties

		/// <summary>
		/// Picks which of the adapter's two weather downtime percentages applies.
		/// default(VesselSize) is 0, which is not a member, so a derived class returning it reaches
		/// the exception in CalculateWeatherDowntime.
		/// </summary>
		public enum VesselSize
		{
			Small = 1,
			Large = 2
		}

		public abstract VesselSize WeatherDowntimeVesselSize { get; }

		/// <summary>
		/// Raw mob/demob duration. It is rounded and stored only when the vessel has some activity
		/// or transit time.
		/// </summary>
		protected abstract double MobDemobDataItem_days { get; }

		protected ISubseaInstallationVesselAdapter Adapter { get; }

		/// <summary>
		/// These getters read values already stored in _qPropTE, not the virtual hooks, so they are
		/// meaningful only after the matching calculation has run.
		/// </summary>
		private double ActivityTimeTemplate_days { get { return _qPropTE["Template"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeSatellite_days { get { return _qPropTE["Satellite"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeCluster_days { get { return _qPropTE["Cluster"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeManifold_days { get { return _qPropTE["Manifold"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeEquipment_days { get { return _qPropTE["Equipment"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeRiser_days { get { return _qPropTE["Riser"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeFlowline_days { get { return _qPropTE["Flowline"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimePLET_days { get { return _qPropTE["PLET"].ToDouble(QUnitID.Time_Days); } }
		/// <summary>
		/// The only per-activity reading exposed publicly; like the private ones, it returns the
		/// stored value.
		/// </summary>
		public double ActivityTimeTestingAndCommissioning_days { get { return _qPropTE["TestingAndCommissioning"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeUmbilical_days { get { return _qPropTE["Umbilical"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeTrenching_days { get { return _qPropTE["Trenching"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeSurveying_days { get { return _qPropTE["Surveying"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeDredging_days { get { return _qPropTE["Dredging"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeRockInstallation_days { get { return _qPropTE["RockInstallation"].ToDouble(QUnitID.Time_Days); } }

		private double ActivityTimeShoreApproach_days { get { return _qPropTE["ShoreApproach"].ToDouble(QUnitID.Time_Days); } }

		/// <summary>
		/// Sum of the fifteen stored activity values. Weather downtime, mob/demob and Total all
		/// build on it.
		/// </summary>
		protected double ActivityTime_days
		{
			get
			{
				return ActivityTimeTemplate_days + ActivityTimeSatellite_days + ActivityTimeCluster_days + ActivityTimeManifold_days + ActivityTimeEquipment_days + ActivityTimeRiser_days + ActivityTimeFlowline_days + ActivityTimePLET_days + ActivityTimeTestingAndCommissioning_days + ActivityTimeUmbilical_days + ActivityTimeTrenching_days + ActivityTimeSurveying_days + ActivityTimeDredging_days + ActivityTimeRockInstallation_days + ActivityTimeShoreApproach_days; 
			}
		}

		private double TransitLoadout_days { get { return _qPropTE["TransitLoadout"].ToDouble(QUnitID.Time_Days); } }

		private double WeatherDowntime_days { get { return _qPropTE["WeatherDowntime"].ToDouble(QUnitID.Time_Days); } }

		/// <summary>
		/// Reads the value stored under "MobDemob" by CalculateMobDemob.
		/// </summary>
		private double ModDemob_days { get { return _qPropTE["MobDemob"].ToDouble(QUnitID.Time_Days); } }

		/// <summary>
		/// Public result of CalculateTotal, read back from the property set in days.
		/// </summary>
		public double Total_days { get { return _qPropTE["Total"].ToDouble(QUnitID.Time_Days); } }

		/// <summary>
		/// Default duration hooks. A derived vessel overrides only the ones it performs, and every
		/// other activity is stored as zero.
		/// </summary>
		protected virtual double GetTemplate_days { get { return 0.0; } }
		protected virtual double GetSatellite_days { get { return 0.0; } }
		protected virtual double GetCluster_days { get { return 0.0; } }
		protected virtual double GetManifold_days { get { return 0.0; } }
		protected virtual double GetEquipment_days { get { return 0.0; } }
		protected virtual double GetRiser_days { get { return 0.0; } }
		protected virtual double GetFlowline_days { get { return 0.0; } }
		protected virtual double GetPLET_days { get { return 0.0; } }
		protected virtual double GetTestingAndCommissioning_days { get { return 0.0; } }
		protected virtual double GetUmbilical_days { get { return 0.0; } }
		protected virtual double GetTrenching_days { get { return 0.0; } }
		protected virtual double GetSurveying_days { get { return 0.0; } }
		protected virtual double GetDredging_days { get { return 0.0; } }
		protected virtual double GetRockInstallation_days { get { return 0.0; } }
		protected virtual double GetShoreApproach_days { get { return 0.0; } }
		/// <summary>
		/// Hook for transit and loadout time, rounded up at one decimal by CalculateTransitLoadout.
		/// </summary>
		protected virtual double GetTransitLoadout_days { get { return 0.0; } }

		#endregion

		#region Calculations

		/// <summary>
		/// Activity calculations list no dependencies. Each fills the value named in its attribute
		/// from the matching hook.
		/// </summary>
		[QValueCalculation("Template")]
		private void CalculateTemplate(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetTemplate_days);
		}

		[QValueCalculation("Satellite")]
		private void CalculateSatellite(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetSatellite_days);
		}

		[QValueCalculation("Cluster")]
		private void CalculateCluster(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetCluster_days);
		}

		[QValueCalculation("Manifold")]
		private void CalculateManifold(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetManifold_days);
		}

		[QValueCalculation("Equipment")]
		private void CalculateEquipment(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetEquipment_days);
		}

		[QValueCalculation("Riser")]
		private void CalculateRiser(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetRiser_days);
		}

		[QValueCalculation("Flowline")]
		private void CalculateFlowline(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetFlowline_days);
		}

		[QValueCalculation("PLET")]
		private void CalculatePLET(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetPLET_days);
		}

		[QValueCalculation("TestingAndCommissioning")]
		private void CalculateTestingAndCommissioning(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetTestingAndCommissioning_days);
		}

		[QValueCalculation("Umbilical")]
		private void CalculateUmbilical(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetUmbilical_days);
		}

		[QValueCalculation("Trenching")]
		private void CalculateTrenching(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetTrenching_days);
		}

		[QValueCalculation("Surveying")]
		private void CalculateSurveying(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetSurveying_days);
		}

		[QValueCalculation("Dredging")]
		private void CalculateDredging(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetDredging_days);
		}

		[QValueCalculation("RockInstallation")]
		private void CalculateRockInstallation(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetRockInstallation_days);
		}

		[QValueCalculation("ShoreApproach")]
		private void CalculateShoreApproach(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			CalculateActivity(args.Result, GetShoreApproach_days);
		}

		/// <summary>
		/// Lists every activity as a dependency even though the base method reads only its hook, so
		/// an override of GetTransitLoadout_days may read stored activity values.
		/// </summary>
		[QValueCalculation("TransitLoadout",
			"Template",
			"Satellite",
			"Cluster",
			"Manifold",
			"Equipment",
			"Riser",
			"Flowline",
			"PLET",
			"TestingAndCommissioning",
			"Umbilical",
			"Trenching",
			"Surveying",
			"Dredging",
			"RockInstallation",
			"ShoreApproach")]
		private void CalculateTransitLoadout(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			const QUnitID unit = QUnitID.Time_Days;
			// Rounded up at one decimal, the same way as the activities.
			var transit_loadout_days = Maths.RoundUp(GetTransitLoadout_days, 1);
			args.Result.Parse(transit_loadout_days, unit);
		}

		[QValueCalculation("WeatherDowntime",
			"Template",
			"Satellite",
			"Cluster",
			"Manifold",
			"Equipment",
			"Riser",
			"Flowline",
			"PLET",
			"TestingAndCommissioning",
			"Umbilical",
			"Trenching",
			"Surveying",
			"Dredging",
			"RockInstallation",
			"ShoreApproach",
			"TransitLoadout")]
		private void CalculateWeatherDowntime(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			// Downtime is based on working time only: the stored activities plus transit, without
			// mob/demob.
			var totalTime_days = ActivityTime_days + TransitLoadout_days;

			double downtimePercentage;
			// The vessel size supplied by the derived class selects the small or large vessel
			// percentage from the adapter.
			switch (WeatherDowntimeVesselSize)
			{
				case VesselSize.Small:
					downtimePercentage = args.Adapter.WeatherDowntimePercentageSmallVessel;
					break;
				case VesselSize.Large:
					downtimePercentage = args.Adapter.WeatherDowntimePercentageLargeVessel;
					break;
				default:
					// Thrown for any size other than Small or Large, such as an uncast 0.
					throw new InvalidOperationException($"Invalid vessel size for weather downtime {WeatherDowntimeVesselSize}.");
			}

			// Uses Maths.Round at one decimal, not RoundUp as the activity and transit values do.
			var weatherDowntime_days = Maths.Round(SubseaInstallationCalculations.CalculateVesselWeatherDowntimeDays(totalTime_days, downtimePercentage), 1);
			args.Result.Parse(weatherDowntime_days, QUnitID.Time_Days);
		}

		/// <summary>
		/// Depends on every activity and on transit because the zero check below reads their stored
		/// values.
		/// </summary>
		[QValueCalculation("MobDemob",
			"Template",
			"Satellite",
			"Cluster",
			"Manifold",
			"Equipment",
			"Riser",
			"Flowline",
			"PLET",
			"TestingAndCommissioning",
			"Umbilical",
			"Trenching",
			"Surveying",
			"Dredging",
			"RockInstallation",
			"ShoreApproach",
			"TransitLoadout")]
		private void CalculateMobDemob(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			var result = args.Result;

			var totalTime_days = ActivityTime_days + TransitLoadout_days;
			// A vessel with no activity or transit time gets zero mob/demob instead of the data
			// item value.
			if (Maths.Equal(totalTime_days, 0.0))
			{
				result.Parse(0.0, QUnitID.Time_Days);
				return;
			}

			// Otherwise the derived class's data item is used as it stands, rounded at one
			// decimal, whatever the amount of work.
			var mobDemobDays = Maths.Round(MobDemobDataItem_days, 1);
			result.Parse(mobDemobDays, QUnitID.Time_Days);
		}

		[QValueCalculation("Total",
			"Template",
			"Satellite",
			"Cluster",
			"Manifold",
			"Equipment",
			"Riser",
			"Flowline",
			"PLET",
			"TestingAndCommissioning",
			"Umbilical",
			"Trenching",
			"Surveying",
			"Dredging",
			"RockInstallation",
			"ShoreApproach",
			"TransitLoadout",
			"WeatherDowntime",
			"MobDemob")]
		private void CalculateTotal(IQValueCalculationArgs<ISubseaInstallationVesselAdapter> args)
		{
			// Adds the four stored parts. For example, activities 10.2 + transit 3.5 + downtime
			// 1.4 + mob/demob 4.0 gives 19.1 days, and the dependency list makes all four
			// available first.
			var totalDuration = Maths.Round(ActivityTime_days + TransitLoadout_days + WeatherDowntime_days + ModDemob_days, 1);
			args.Result.Parse(totalDuration, QUnitID.Time_Days);
		}
		#endregion

		#region Support functions

		/// <summary>
		/// The database value is read in metres per hour and divided by 3600 for metres per second,
		/// so 360 m/h becomes 0.1 m/s. The three properties that follow use the same conversion.
		/// </summary>
		protected double SupportVesselSpeedOfLoweringSubseaItemOntoSeabedMPerS => TechnicalDatabase.GetItem(DataItem.SpeedOfLoweringSubseaItemOntoSeabed, QUnitID.Speed_Metres_per_hour) / 3600.0;
		protected double SupportVesselSpeedOfCraneRetrievalFromSeabedLoadedMPerS => TechnicalDatabase.GetItem(DataItem.SpeedOfCraneRetrievalFromSeabedLoaded, QUnitID.Speed_Metres_per_hour) / 3600.0;
		protected double SupportVesselSpeedOfCraneRetrievalFromSeabedEmptyMPerS => TechnicalDatabase.GetItem(DataItem.SpeedOfCraneRetrievalFromSeabedEmpty, QUnitID.Speed_Metres_per_hour) / 3600.0;
		protected double SupportVesselSpeedOfLoweringSpoolPieceToSeabedMPerS => TechnicalDatabase.GetItem(DataItem.SpeedOfLoweringSpoolPieceToSeabed, QUnitID.Speed_Metres_per_hour) / 3600.0;
		/// <summary>
		/// Read as a dimensionless factor, without conversion.
		/// </summary>
		protected double SupportVesselProductivityFactor => TechnicalDatabase.GetItem(DataItem.ProductivityFactor, QUnitID.Dimensionless_Dimensionless);

		protected double DpaToSpaTransitionM => TechnicalDatabase.GetItem(DataItem.DPAToSPATransition, QUnitID.Length_Metres);
		protected double RemoteOperatedVehicleUptimeFactor => TechnicalDatabase.GetItem(DataItem.ROVUptimeFactor, QUnitID.Dimensionless_Dimensionless);

		/// <summary>
		/// Sums NumberOfLines over the riser-flowline entries. OfType skips any collection item
		/// that is not a RiserFlowlineDetails.
		/// </summary>
		protected int GetTotalNumberOfRisingFlowlines()
		{
			return Adapter.RiserFlowlineDetailsCollection.OfType<RiserFlowlineDetails>().Sum(riserFlowlineDetails => riserFlowlineDetails.NumberOfLines);
		}

		/// <summary>
		/// Maps whole-inch diameter to total line length in km for one lay vessel. Three sources
		/// feed it: per-link flowlines, riser-flowline entries for that vessel, and umbilicals when
		/// this is the umbilical lay vessel. Equal diameters merge, so two 3 km lines at 8.4 in
		/// (key 8) plus one 1.5 km line at 8 in give 8 → 7.5.
		/// </summary>
		protected Dictionary<int, double> BuildDiameterLineLengthDictionary(LinePipeLayVessel layVessel)
		{
			var diameterLineLengthDictionary = new Dictionary<int, double>();

			var numberOfSubseaLinks = Adapter.NumberOfSubseaLinks;
			var linkProductionFlowline = Adapter.LinkProductionFlowlines;
			var linkWaterInjectionFlowline = Adapter.LinkWaterInjectionFlowlines;
			var linkGasInjectionFlowline = Adapter.LinkGasInjectionFlowlines;
			var linkTestServiceFlowline = Adapter.LinkTestServiceFlowlines;
			var linkGasLiftFlowline = Adapter.LinkGasLiftFlowlines;
			var linkChemicalInjectionFlowline = Adapter.LinkChemicalInjectionFlowlines;

			// Indexes each of the six link flowline lists up to NumberOfSubseaLinks, so every list
			// must hold at least that many entries.
			for (var index = 0; index < numberOfSubseaLinks; index++)
			{
				BuildDiameterLineLengthDictionaryByLayVessel(diameterLineLengthDictionary, linkProductionFlowline[index], layVessel);
				BuildDiameterLineLengthDictionaryByLayVessel(diameterLineLengthDictionary, linkWaterInjectionFlowline[index], layVessel);
				BuildDiameterLineLengthDictionaryByLayVessel(diameterLineLengthDictionary, linkGasInjectionFlowline[index], layVessel);
				BuildDiameterLineLengthDictionaryByLayVessel(diameterLineLengthDictionary, linkTestServiceFlowline[index], layVessel);
				BuildDiameterLineLengthDictionaryByLayVessel(diameterLineLengthDictionary, linkGasLiftFlowline[index], layVessel);
				BuildDiameterLineLengthDictionaryByLayVessel(diameterLineLengthDictionary, linkChemicalInjectionFlowline[index], layVessel);
			}

			foreach (RiserFlowlineDetailsIncLayVessel riserFlowlineDetails in Adapter.RiserFlowlineDetailsIncLayVesselCollection)
			{
				// A termination with no lines (its diameter left 0, which only a millimetre unit set
				// snaps to 2 in) adds no entry, as flowlines with no lines add none.
				if (riserFlowlineDetails.LayVessel == layVessel && riserFlowlineDetails.NumberOfLines > 0)
				{
					// Convert.ToInt32 rounds half to even, so 8.5 in gives key 8 and 9.5 in gives
					// key 10.
					var diameter = Convert.ToInt32(riserFlowlineDetails.LineDiameterIn);
					// Converts metres to km and multiplies by the line count, so 1200 m with 2
					// lines adds 2.4 km.
					double length = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, QUnitID.Length_Kilometres, riserFlowlineDetails.LengthM) * riserFlowlineDetails.NumberOfLines;
					if (diameterLineLengthDictionary.ContainsKey(diameter))
					{
						diameterLineLengthDictionary[diameter] = diameterLineLengthDictionary[diameter] + length;
					}
					else
					{
						diameterLineLengthDictionary.Add(diameter, length);
					}
				}
			}

			// Umbilical lengths count only toward the vessel the adapter assigns to umbilicals.
			// They are added as given, with keys already whole inches and values in km.
			if (layVessel == Adapter.UmbilicalLayVessel)
			{
				foreach (var umbilicalDiameterInchLengthKm in Adapter.UmbilicalDiameterInchLengthKm)
				{
					if (diameterLineLengthDictionary.ContainsKey(umbilicalDiameterInchLengthKm.Key))
					{
						diameterLineLengthDictionary[umbilicalDiameterInchLengthKm.Key] = diameterLineLengthDictionary[umbilicalDiameterInchLengthKm.Key] + umbilicalDiameterInchLengthKm.Value;
					}
					else
					{
						diameterLineLengthDictionary.Add(umbilicalDiameterInchLengthKm.Key, umbilicalDiameterInchLengthKm.Value);
					}
				}
			}

			return diameterLineLengthDictionary;
		}

		/// <summary>
		/// Gives a line-weighted mean over all riser-flowlines in km. For example, 2 lines at 1000
		/// m and 1 at 400 m give 2400 m, which is 2.4 km / 3 = 0.8 km. Returns 0 when there are no
		/// lines, which avoids dividing by zero.
		/// </summary>
		protected double CalculateAverageRiserFlowlineLengthKm()
		{
			var riserFlowlines = Adapter.RiserFlowlineDetailsCollection.OfType<RiserFlowlineDetails>();

			var totalLengthM = riserFlowlines.Sum(rf => rf.LengthM * rf.NumberOfLines);
			var totalLengthKm = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, QUnitID.Length_Kilometres, totalLengthM);

			var totalLines = riserFlowlines.Sum(rf => rf.NumberOfLines);

			return totalLines > 0 ? totalLengthKm / totalLines : 0;
		}

		/// <summary>
		/// Works like the km average, but only for entries laid by the given vessel, and the result
		/// stays in metres.
		/// </summary>
		protected double CalculateAverageRiserFlowlineLengthM(LinePipeLayVessel layVessel)
		{
			var riserFlowlines = Adapter.RiserFlowlineDetailsIncLayVesselCollection.OfType<RiserFlowlineDetailsIncLayVessel>().Where(r => r.LayVessel == layVessel);

			var totalLengthM = riserFlowlines.Sum(rf => rf.LengthM * rf.NumberOfLines);
			var totalLines = riserFlowlines.Sum(rf => rf.NumberOfLines);

			return totalLines > 0 ? totalLengthM / totalLines : 0;
		}

		/// <summary>
		/// Skips flowline data assigned to another lay vessel. Otherwise it adds Count × Length_km
		/// under the rounded nominal diameter.
		/// </summary>
		private static void BuildDiameterLineLengthDictionaryByLayVessel(Dictionary<int, double> diameterLineLengthDictionary, SubseaInstallationFlowlineData flowlineData, LinePipeLayVessel layVessel)
		{
			if (flowlineData.FlowlineLayVessel == layVessel)
			{
				BuildDiameterLineLengthDictionary(diameterLineLengthDictionary, flowlineData.NominalDiameter_in, flowlineData.Count, flowlineData.Length_km);
			}
		}

		/// <summary>
		/// The diameter is rounded before the line-count check, but entries with no lines add
		/// nothing, so no zero-length keys appear.
		/// </summary>
		private static void BuildDiameterLineLengthDictionary(Dictionary<int, double> diameterLineLengthDictionary, double nominalDiameter_in, int numberOfLines, double lineLength_km)
		{
			var diameter = Convert.ToInt32(nominalDiameter_in);
			if (numberOfLines > 0)
			{
				if (!diameterLineLengthDictionary.ContainsKey(diameter))
				{
					diameterLineLengthDictionary.Add(diameter, (numberOfLines * lineLength_km));
				}
				else
				{
					diameterLineLengthDictionary[diameter] += (numberOfLines * lineLength_km);
				}
			}
		}
		#endregion

		#region IQTechnicalEngine

		/// <summary>
		/// Runs every registered calculation through the manager, which orders them using the
		/// dependency names in the attributes.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			TechnicalCalculationManager.Calculate();
		}

		/// <summary>
		/// The property set that every getter in this class reads. Assigning a new set changes what
		/// they return.
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get
			{
				return _qPropTE;
			}
			set
			{
				_qPropTE = value;
			}
		}

		#endregion

		#region IRecalculable

		/// <summary>
		/// Recalculates only the value with the given name through the manager and returns the list
		/// the manager produces.
		/// </summary>
		QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
		{
			return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
		}

		#endregion
	}
}
