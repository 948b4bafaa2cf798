using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Base of the pressure vessel equipment (dehydrators, the mercury remover's adsorbent
	/// vessel ...). A derived vessel sets its Diameter, Height, design Pressure and Internals
	/// allowance and lets CalculateVessel give the Weight; the shell weight estimate is also
	/// shared by the vessel sizings that are no components.
	/// </summary>
	public abstract class Vessel : QFieldDevSubComponent
	{
		/// <summary>
		/// The shell materials a vessel weight is estimated for.
		/// </summary>
		public enum Material
		{
			CarbonSteel,
			StainlessSteel
		}

		private const double _SteelDensity_kg_m3 = 7850.0;

		/// <summary>Allowable stress of both shell materials, in MPa.</summary>
		private const double _AllowableStress_MPa = 141.0;

		/// <summary>The thinnest shell plate used, in m.</summary>
		private const double _MinimumWall_m = 0.0127;

		/// <summary>The vessel's properties; a derived vessel adds its own to them.</summary>
		protected QProperties _prop = new QProperties();

		protected Vessel(string name) : base(name)
		{
		}

		/// <summary>
		/// Starts a new property set holding the vessel properties, all zero.
		/// </summary>
		protected void CreateProperties()
		{
			_prop = new QProperties();
			_prop.CreateProperty("Diameter", QValueType.Real, QUnitCategoryID.LengthShort);
			_prop.CreateProperty("Height", QValueType.Real, QUnitCategoryID.LengthShort);
			_prop.CreateProperty("Pressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("Internals", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("Weight", QValueType.Real, QUnitCategoryID.MassLarge);
			_prop["Pressure"].Parse(0d, QUnitID.Pressure_Bars_absolute);
			_prop["Internals"].Parse(0d, QUnitID.Dimensionless_Dimensionless);
			ZeroThisComponent();
		}

		/// <summary>
		/// Sizes and weight back to zero.
		/// </summary>
		protected void ZeroThisComponent()
		{
			_prop["Diameter"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Height"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Weight"].Parse(0d, QUnitID.Mass_Tonnes);
		}

		/// <summary>
		/// The vessel weight from its diameter, height and design pressure (bara): the carbon steel
		/// shell increased by the internals allowance (0.25 adds 25 %).
		/// </summary>
		protected void CalculateVessel()
		{
			double diameter_m = _prop["Diameter"].ToDouble(QUnitID.Length_Metres);
			double height_m = _prop["Height"].ToDouble(QUnitID.Length_Metres);
			double designPressure_barg = Pressure.ConvertBaraToBarg(_prop["Pressure"].ToDouble(QUnitID.Pressure_Bars_absolute));
			double internals = _prop["Internals"].ToDouble(QUnitID.Dimensionless_Dimensionless);
			double weight_kg = CalculateVesselWeightKg(diameter_m, height_m, designPressure_barg) * (1.0 + internals);
			_prop["Weight"].Parse(weight_kg, QUnitID.Mass_Kilograms);
		}

		/// <summary>
		/// Carbon steel shell weight in kg of a vessel of the given diameter and height (tangent to
		/// tangent), both in m, at the given design pressure in barg.
		/// </summary>
		public static double CalculateVesselWeightKg(double diameter_m, double height_m, double designPressure_barg)
		{
			return CalculateVesselWeightKg(Material.CarbonSteel, diameter_m, height_m, designPressure_barg);
		}

		/// <summary>
		/// Shell weight in kg of a cylindrical vessel with two 2:1 ellipsoidal heads. The wall follows
		/// ASME VIII Div.1 (t = P.D / (2.S - 1.2.P) plus the corrosion allowance: 3 mm for carbon
		/// steel, 6 mm for stainless), never thinner than 12.7 mm; the heads add 0.69 D to the
		/// shell length. Diameter and height in m, design pressure in barg.
		/// </summary>
		public static double CalculateVesselWeightKg(Material material, double diameter_m, double height_m, double designPressure_barg)
		{
			if(diameter_m <= 0 || height_m <= 0)
			{
				return 0;
			}

			double pressure_MPa = Math.Max(designPressure_barg, 0) / 10.0;
			double corrosionAllowance_m = material == Material.StainlessSteel ? 0.006 : 0.003;
			double wall_m = Math.Max(pressure_MPa * diameter_m / (2.0 * _AllowableStress_MPa - 1.2 * pressure_MPa) + corrosionAllowance_m, _MinimumWall_m);

			return _SteelDensity_kg_m3 * Math.PI * diameter_m * wall_m * (height_m + 0.69 * diameter_m);
		}
	}
}
