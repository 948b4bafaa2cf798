using System;
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The OPEX of the onshore facilities, costed from the onshore cost database.
	/// </summary>
	public class OpexOnshore : OpexBase
	{
		/// <summary>
		/// The kinds of onshore logistics the GHG emissions report counts.
		/// </summary>
		public enum VehicleType
		{
			Car,
			Pickup4WD,
			Truck
		}

		public enum PersonnelType
		{
			Expatriate,
			Management,
			OtherLabour
		}

		public enum PersonnelTransportMethod
		{
			Road,
			Rail,
			Air
		}

		public enum OnshoreWellType
		{
			OilProduction,
			WaterInjection,
			GasInjection
		}

		public OpexOnshore(Opex owner)
			: base(owner, "Onshore", "Onshore", CostSummaryReportType.Onshore)
		{
		}

		/// <summary>
		/// The travel, vehicle and well rig quantities, per year, after the common quantities.
		/// The transport method row holds the PersonnelTransportMethod value; expatriates start
		/// by air, the others by road.
		/// </summary>
		protected override IEnumerable<Tuple<string, string, string, double>> QuantityItems
		{
			get
			{
				foreach (var item in CommonQuantityItems())
				{
					yield return item;
				}
				foreach (PersonnelType personnel in Enum.GetValues(typeof(PersonnelType)))
				{
					var method = personnel == PersonnelType.Expatriate ? PersonnelTransportMethod.Air : PersonnelTransportMethod.Road;
					yield return Tuple.Create(TransportMethod + personnel, personnel + " transport method", "0 road, 1 rail, 2 air", (double)method);
					yield return Tuple.Create(PersonYears + personnel, personnel + " passengers", "persons", 0.0);
					yield return Tuple.Create(TransportDistance + personnel, personnel + " transport distance per passenger", "km", 0.0);
				}
				foreach (VehicleType vehicle in Enum.GetValues(typeof(VehicleType)))
				{
					yield return Tuple.Create(Vehicles + vehicle, vehicle + " vehicles", "vehicles", 0.0);
				}
				foreach (OnshoreWellType wellType in Enum.GetValues(typeof(OnshoreWellType)))
				{
					yield return Tuple.Create(WellRig + wellType, "Well maintenance rig, " + wellType + " wells", "days", 0.0);
				}
			}
		}

		private const string TransportMethod = "TransportMethod";
		private const string PersonYears = "PersonYears";
		private const string TransportDistance = "TransportDistance";
		private const string Vehicles = "Vehicles";
		private const string WellRig = "WellRig";

		/// <summary>
		/// The method the first production year names.
		/// </summary>
		public PersonnelTransportMethod PersonnelTransportationMethod(PersonnelType personnel)
		{
			return (PersonnelTransportMethod)(int)Math.Round(GetValue(TransportMethod + personnel, 1));
		}

		/// <summary>Passengers each year summed over the field life.</summary>
		public double PersonnelNumberOfPersonYears(PersonnelType personnel) => Total(PersonYears + personnel);

		/// <summary>The mean yearly distance per passenger.</summary>
		public double PersonnelTransportDistancePerYear_km(PersonnelType personnel) =>
			FieldLife > 0 ? Total(TransportDistance + personnel) / FieldLife : 0.0;

		/// <summary>Vehicles each year summed over the field life.</summary>
		public double NumberOfVehicleYears(VehicleType vehicle) => Total(Vehicles + vehicle);

		public double WellMaintenanceDuration_days(OnshoreWellType wellType) => Total(WellRig + wellType);
	}
}
