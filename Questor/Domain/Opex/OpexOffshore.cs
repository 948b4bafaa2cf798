/*
 * Costs offshore operations as an OPEX segment. The segment adds offshore quantity rows for
 * helicopter, vessel and rig days after the base class's common rows, and provides typed accessors
 * that add up each row through the base Total. Insurance percentage and currency come from each
 * component's cost database. When a component has no database, they fall back to 0.0 and an empty
 * string. Rows are found by private string keys. Rig keys join a rig prefix with a well type name,
 * so the row list and the accessors must build exactly the same string.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The OPEX of the offshore facilities, costed from the offshore cost database.
	/// </summary>
	public class OpexOffshore : OpexBase
	{
		/// <summary>
		/// The well kinds whose maintenance the GHG emissions report counts rig time for.
		/// </summary>
		public enum OffshoreWellType
		{
			/// <summary>
			/// Each member produces three rig rows in QuantityItems, and its name becomes part of
			/// both the row key and the label, so renaming a member changes stored keys as well as
			/// the labels shown.
			/// </summary>
			OilProduction,
			GasProduction,
			WaterInjection,
			GasInjection
		}

		public OpexOffshore(Opex owner)
			: base(owner, "Offshore", "Offshore", CostSummaryReportType.Offshore)
		{
		}

		/// <summary>
		/// The vessel and rig days of the operations, per year, after the common quantities.
		/// </summary>
		protected override IEnumerable<Tuple<string, string, string, double>> QuantityItems
		{
			get
			{
				// The common rows are yielded first, so the offshore rows always follow them in
				// the sheet order.
				foreach (var item in CommonQuantityItems())
				{
					yield return item;
				}
				// Each tuple holds the key that Total looks up, the display label, the unit and
				// the value 0.0; every offshore row here is in days.
				yield return Tuple.Create(Helicopter, "Helicopter", "days", 0.0);
				yield return Tuple.Create(HelicopterSmall, "Helicopter (small)", "days", 0.0);
				yield return Tuple.Create(PersonnelTransportBoat, "Personnel transport boat", "days", 0.0);
				yield return Tuple.Create(CrewTransferVessel, "Crew transfer vessel", "days", 0.0);
				yield return Tuple.Create(SupplyBoat, "Supply boat", "days", 0.0);
				yield return Tuple.Create(RescueAndRecoveryBoat, "Rescue and recovery boat", "days", 0.0);
				yield return Tuple.Create(PlatformsDSV, "Platforms diving support vessel", "days", 0.0);
				yield return Tuple.Create(SubseaDSV, "Subsea diving support vessel", "days", 0.0);
				yield return Tuple.Create(SubseaCSV, "Subsea construction support vessel", "days", 0.0);
				yield return Tuple.Create(PipelinesSurvey, "Pipelines survey vessel", "days", 0.0);
				yield return Tuple.Create(PowerCablesSurvey, "Power cables survey vessel", "days", 0.0);
				yield return Tuple.Create(WindFarmSOV, "Wind farm service operation vessel", "days", 0.0);
				// Four well types times three rig kinds give twelve rows; for GasProduction the
				// platform row's key is "PlatformRigGasProduction" and its label is "Platform rig,
				// GasProduction wells".
				foreach (OffshoreWellType wellType in Enum.GetValues(typeof(OffshoreWellType)))
				{
					yield return Tuple.Create(PlatformRig + wellType, "Platform rig, " + wellType + " wells", "days", 0.0);
					yield return Tuple.Create(JackupRig + wellType, "Jackup / TSV rig, " + wellType + " wells", "days", 0.0);
					yield return Tuple.Create(SubseaRig + wellType, "Subsea rig, " + wellType + " wells", "days", 0.0);
				}
			}
		}

		/// <summary>
		/// These keys are shared by QuantityItems and the accessors below, so a key changed in one
		/// place must also change in the other.
		/// </summary>
		private const string Helicopter = "Helicopter";
		private const string HelicopterSmall = "HelicopterSmall";
		private const string PersonnelTransportBoat = "PersonnelTransportBoat";
		private const string CrewTransferVessel = "CrewTransferVessel";
		private const string SupplyBoat = "SupplyBoat";
		private const string RescueAndRecoveryBoat = "RescueAndRecoveryBoat";
		private const string PlatformsDSV = "PlatformsDSV";
		private const string SubseaDSV = "SubseaDSV";
		private const string SubseaCSV = "SubseaCSV";
		private const string PipelinesSurvey = "PipelinesSurvey";
		private const string PowerCablesSurvey = "PowerCablesSurvey";
		private const string WindFarmSOV = "WindFarmSOV";
		private const string PlatformRig = "PlatformRig";
		private const string JackupRig = "JackupRig";
		private const string SubseaRig = "SubseaRig";

		// Days over the field life; a transport is selected when it has days.
		public bool HelicopterSelected() => HelicopterDurationDays() > 0.0;
		public double HelicopterDurationDays() => Total(Helicopter);
		public bool HelicopterSmallSelected() => HelicopterSmallDurationDays() > 0.0;
		public double HelicopterSmallDurationDays() => Total(HelicopterSmall);
		public bool PersonnelTransportBoatSelected() => PersonnelTransportBoatDurationDays() > 0.0;
		public double PersonnelTransportBoatDurationDays() => Total(PersonnelTransportBoat);
		public bool CrewTransferVesselSelected() => CrewTransferVesselDurationDays() > 0.0;
		public double CrewTransferVesselDurationDays() => Total(CrewTransferVessel);
		/// <summary>
		/// The supply boat and the vessels below have only a day total and no selected flag.
		/// </summary>
		public double SupplyBoatDurationDays() => Total(SupplyBoat);
		public bool RescueAndRecoveryBoatSelected() => RescueAndRecoveryBoatDurationDays() > 0.0;
		public double RescueAndRecoveryBoatDurationDays() => Total(RescueAndRecoveryBoat);
		public double TotalPlatformsDSVDays() => Total(PlatformsDSV);
		public double TotalSubseaDSVDays() => Total(SubseaDSV);
		public double TotalSubseaCSVDays() => Total(SubseaCSV);
		public double TotalPipelinesSurveyDays() => Total(PipelinesSurvey);
		public double TotalPowerCablesSurveyDays() => Total(PowerCablesSurvey);
		public double TotalWindFarmServiceOperationVesselDays() => Total(WindFarmSOV);
		/// <summary>
		/// Rig totals are rounded to whole days by Math.Round, which rounds halves to even, before
		/// the cast to int: 2.5 becomes 2 and 3.5 becomes 4.
		/// </summary>
		public int PlatformRigDuration_days(OffshoreWellType wellType) => (int)Math.Round(Total(PlatformRig + wellType));
		public int JackupRigDuration_days(OffshoreWellType wellType) => (int)Math.Round(Total(JackupRig + wellType));
		public int SubseaRigDuration_days(OffshoreWellType wellType) => (int)Math.Round(Total(SubseaRig + wellType));

		/// <summary>
		/// A component without a cost database adds 0.0 percent instead of causing a null
		/// dereference.
		/// </summary>
		protected override double InsurancePercent(QFieldDevComponent component)
		{
			DBReader db = component.CostDatabase;
			return db == null ? 0.0 : db.GetItem(DataItem.CostInsuranceAsPercentage);
		}

		/// <summary>
		/// A component without a cost database gets an empty currency symbol.
		/// </summary>
		protected override string Currency(QFieldDevComponent component)
		{
			DBReader db = component.CostDatabase;
			return db == null ? string.Empty : db.GetCurrencySymbol();
		}
	}
}
