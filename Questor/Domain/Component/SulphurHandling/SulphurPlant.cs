/*
 * Sizes a sulphur solidification, storage and handling plant from a daily sulphur quantity, and
 * sums its weight, footprint and power. The constructor clamps the quantity at zero, adds a 10%
 * margin, and passes that design flow to each sub-calculator except cooling water, which takes the
 * solidification unit's floored flow. Each sub-calculator keeps one stored flow and derives its
 * sizes on demand through expression-bodied properties, and the plant totals add those properties
 * together. GetEquipment turns the same sub-calculators into an equipment list under two
 * emphasized headers.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using System;
using System.Collections.Generic;
using Math = System.Math;

namespace RalnoTo.Questor.Domain.Component.SulphurHandling
{
	/// <summary>
	/// Provides calculators for sulphur solidification, storage and handling plant, including the required equipment items.
	/// </summary>
	public class SulphurPlant : IEquipmentSubSystem
	{
		/// <summary>
		/// Sulphur quantity in te/d.
		/// </summary>
		public double Quantity_teday { get; }

		/// <summary>
		/// Adds a 10% margin: a quantity of 100 te/d gives a design flow of 110 te/d, which is what
		/// the sub-calculators are sized on.
		/// </summary>
		private double DesignFlow_teday => Quantity_teday * 1.1d;
		private const double SulphurDensity_kgm3 = 1819.0d;

		public SulphurLiquidStorage LiquidStorage { get; }
		public SulphurSolidification Solidification { get; }
		public SulphurLiquidFiltration LiquidFiltration { get; }
		public SulphurPumps SulphurPumping { get; }
		public CoolingWater WaterCooling { get; }
		public SulphurSolidStorage SolidStorage { get; }
		public SulphurConveyors Conveyors { get; }

		/// <summary>
		/// Converts a mass flow to a liquid volume flow through the fixed density: 110 te/d × 1000
		/// / 1819 ≈ 60.47 m3/d.
		/// </summary>
		private static double GetVolumeFlow_m3day(double sulphurFlow_teday) =>
			sulphurFlow_teday * 1000.0d / SulphurDensity_kgm3;

		/// <remarks>
		/// This is an estimate of the total cooling requirements of the sulphur solidification unit itself,
		/// therefore it does not include the cooling requirements of the additional sulphur plant equipment.
		/// </remarks>
		public double CoolingMedium_MW
		{
			get
			{
				// The three terms are each the design flow times constant factors over 32.065.
				// Because the plant design flow is used, and not the solidification unit's 48 te/d
				// floor, the result is zero at zero quantity.
				double Q1GJday = DesignFlow_teday * 43.0d * 17.0d / 32.065d;
				double Q2GJday = DesignFlow_teday * 35.0d * 58.0d / 32.065d;
				double Q3GJday = DesignFlow_teday * 1000.0d * 9.8d / 32.065d;

				// The sum is divided by 86400 and then by 0.5, which doubles it. At 110 te/d the
				// terms are about 2507.7, 6964.0 and 33619.2, summing to 43090.9, and the result
				// is about 0.997 MW.
				return (Q1GJday + Q2GJday + Q3GJday) / 86400.0d / 0.5d;
			}
		}

		/// <summary>
		/// The solidification unit is kept apart from the storage and handling figures so that each
		/// part can also be read on its own.
		/// </summary>
		public double TotalWeight_te => Solidification.Weight_te + StorageAndHandlingWeight_te;
		/// <summary>
		/// Sulphur pumps, cooling water pumps and filter pumps count every installed pump here. The
		/// power total below counts only a single pump for the sulphur and cooling water pumps.
		/// </summary>
		public double StorageAndHandlingWeight_te =>
			LiquidStorage.TankWeight_te
			+ LiquidFiltration.UnitWeight_te + LiquidFiltration.PumpingWeight_te
			+ SulphurPumping.Weight_te
			+ WaterCooling.TankWeight_te + WaterCooling.PumpWeight_te
			+ SolidStorage.SiloWeight_te
			+ Conveyors.Weight_te;
		public double TotalFootprintArea_m2 => Solidification.FootprintArea_m2 + StorageAndHandlingFootprintArea_m2;
		public double StorageAndHandlingFootprintArea_m2 =>
			LiquidStorage.TankFootprintArea_m2
			+ LiquidFiltration.UnitFootprintArea_m2 + LiquidFiltration.PumpingFootprintArea_m2
			+ SulphurPumping.FootprintArea_m2
			+ WaterCooling.TankFootprintArea_m2 + WaterCooling.PumpingFootprintArea_m2
			+ SolidStorage.SiloFootprintArea_m2
			+ Conveyors.FootprintArea_m2;
		public double TotalPower_kW => Solidification.Power_kW + StorageAndHandlingPower_kW;
		/// <summary>
		/// Liquid storage and solid storage add no power. Filter pumps add power for every active
		/// pump, while sulphur pumping and cooling water each add one pump's power.
		/// </summary>
		public double StorageAndHandlingPower_kW =>
			LiquidFiltration.PumpingPower_kW
			+ SulphurPumping.Power_kW
			+ WaterCooling.PumpingPower_kW
			+ Conveyors.Power_kW;

		public SulphurPlant(double sulphurQuantity_teday)
		{
			// Negative quantities become zero. Every sub-calculator then sees a zero flow, and its
			// guarded properties report zero counts and sizes.
			Quantity_teday = Math.Max(0.0d, sulphurQuantity_teday);

			LiquidStorage = new SulphurLiquidStorage(DesignFlow_teday);
			// Solidification must be built before WaterCooling, which reads its
			// DesignFlowActual_teday. At 10 te/d the design flow is 11, but cooling water is sized
			// for the 48 te/d unit floor.
			Solidification = new SulphurSolidification(DesignFlow_teday);
			LiquidFiltration = new SulphurLiquidFiltration(DesignFlow_teday);
			SulphurPumping = new SulphurPumps(DesignFlow_teday);
			WaterCooling = new CoolingWater(Solidification.DesignFlowActual_teday);
			SolidStorage = new SulphurSolidStorage(DesignFlow_teday);
			Conveyors = new SulphurConveyors(DesignFlow_teday);
		}

		/// <summary>
		/// Gets a list of all equipment items.
		/// </summary>
		/// <returns>A list of equipment items.</returns>
		public EquipmentSubSystem GetEquipment()
		{
			// Items are appended in listing order: the solidification header and unit, then the
			// storage header followed by the storage and handling items.
			var equipment = new EquipmentSubSystem("Sulphur plant");

			// Header rows come from CreateEquipmentItem, carry only a description, and are marked
			// Emphasized so that they stand apart from real equipment.
			var solidificationHeader = equipment.CreateEquipmentItem();
			solidificationHeader.AddData(EquipmentListColumn.Description, "Sulphur solidification");
			solidificationHeader.Emphasized = true;
			equipment.AddEquipmentItem(Solidification.GetEquipmentItem());

			var storageHeader = equipment.CreateEquipmentItem();
			storageHeader.AddData(EquipmentListColumn.Description, "Sulphur storage and handling");
			storageHeader.Emphasized = true;
			equipment.AddEquipmentItem(LiquidStorage.GetEquipmentItem());
			// Filtration yields its pump row and then its filter row; cooling water below yields
			// its pump row and then its tank row.
			equipment.AddEquipmentItems(LiquidFiltration.GetEquipmentItems());
			equipment.AddEquipmentItem(SulphurPumping.GetEquipmentItem());
			equipment.AddEquipmentItems(WaterCooling.GetEquipmentItems());
			equipment.AddEquipmentItem(SolidStorage.GetEquipmentItem());
			equipment.AddEquipmentItem(Conveyors.GetEquipmentItem());

			return equipment;
		}

		/// <summary>
		/// Shared pump correlation used by filtration, sulphur pumping and cooling water. Weight is
		/// linear in flow with a 0.04 te offset, footprint is a fixed 2 m2, and power is 0.0083 kW
		/// per m3/d. At 60.47 m3/d this gives about 0.055 te and 0.50 kW, and zero flow gives zero
		/// for all three.
		/// </summary>
		private class Pump
		{
			public Pump(double flow_m3day)
			{
				Flow_m3day = Math.Max(0.0d, flow_m3day);
			}

			private double Flow_m3day { get; }
			public double Weight_te => Flow_m3day > 0.0d ? 0.00025d * Flow_m3day + 0.04d : 0.0d;
			public double FootprintArea_m2 => Flow_m3day > 0.0d ? 2.0d : 0.0d;
			public double Power_kW => 0.0083d * Flow_m3day;
		}

		/// <summary>
		/// A single heated tank sized for two days of liquid sulphur with a 60 m3 floor. At 110
		/// te/d it holds 2 × 60.47 ≈ 120.9 m3, giving a diameter of about 5.95 m and a height of
		/// about 4.35 m.
		/// </summary>
		public class SulphurLiquidStorage : IEquipmentItem
		{
			private const int StorageTime_day = 2;
			private const double MinimumTankVolume_m3 = 60.0d;
			private const double HeightDiameterRatio = 0.73d;

			private const double CorrosionAllowance_mm = 3.175d;
			private const double FlangePlateWidth_m = 0.25d;
			private const double FlangePlateWallThickness_m = 0.01d;
			private const double ExternalShellWallThickness_m = 0.003175d;

			internal SulphurLiquidStorage(double sulphurDesignFlow_teday)
			{
				DesignFlow_teday = Math.Max(0.0d, sulphurDesignFlow_teday);
			}


			public double DesignFlow_teday { get; }

			private double VolumeFlow_m3day => GetVolumeFlow_m3day(DesignFlow_teday);
			private double SulphurVolume_m3 => VolumeFlow_m3day * StorageTime_day;
			/// <summary>
			/// The 60 m3 minimum applies only when there is flow, so zero flow gives zero volume,
			/// and with it zero diameter, weight and footprint.
			/// </summary>
			private double DesignVolume_m3 => DesignFlow_teday > 0.0d ? Math.Max(SulphurVolume_m3, MinimumTankVolume_m3) : 0.0d;

			/// <summary>
			/// Solves V = π·D²·H/4 with H = 0.73·D for D, that is D = (4V / (π·0.73))^(1/3).
			/// </summary>
			private double TankDiameter_m => Math.Pow(DesignVolume_m3 * 4.0d / (Math.PI * HeightDiameterRatio), 1 / 3.0d);
			private double TankHeight_m => TankDiameter_m * HeightDiameterRatio;
			/// <summary>
			/// A thickness in millimetres from diameter, liquid height less 0.333 m and density,
			/// plus the corrosion allowance, doubled and converted to metres. At D 5.95 and H 4.35:
			/// 1.343 + 3.175 = 4.518 mm, doubled to 0.00904 m.
			/// </summary>
			private double TankWallThickness_m => (4.9d * TankDiameter_m * (TankHeight_m - 0.333d) * (SulphurDensity_kgm3 / 1000.0d) / 158.6d + CorrosionAllowance_mm) * 2.0d / 1000d;
			private double TankShellSurfaceArea_m2 => Math.PI * TankDiameter_m * TankHeight_m;
			/// <summary>
			/// The roof and the floor are each a circle of π·D²/4, hence the factor 2.
			/// </summary>
			private double TankRoofFloorSurfaceArea_m2 => 2.0d * Math.PI * Math.Pow(TankDiameter_m, 2) / 4.0d;
			private double TankSteelVolume_m3 => (TankShellSurfaceArea_m2 + TankRoofFloorSurfaceArea_m2) * TankWallThickness_m;

			/// <summary>
			/// Area of an annulus one flange width wide all round the tank.
			/// </summary>
			private double FlangePlateSurfaceArea_m2 => Math.PI * (Math.Pow(TankDiameter_m + FlangePlateWidth_m * 2, 2d) - Math.Pow(TankDiameter_m, 2d)) / 4.0d;
			private double FlangePlateVolume_m3 => FlangePlateSurfaceArea_m2 * FlangePlateWallThickness_m;

			private double ExternalShellSurfaceArea_m2 => (TankShellSurfaceArea_m2 + TankRoofFloorSurfaceArea_m2);
			/// <summary>
			/// The jacket area is the shell area times the flange width plus the roof and floor
			/// area times 0.15, all scaled by 0.7. It is added to the outer shell area before the
			/// wall thickness is applied.
			/// </summary>
			private double SteamJacketSurfaceArea_m2 => (TankShellSurfaceArea_m2 * FlangePlateWidth_m + TankRoofFloorSurfaceArea_m2 * 0.15d) * 0.7d;
			private double ExternalShellVolume_m3 => (ExternalShellSurfaceArea_m2 + SteamJacketSurfaceArea_m2) * ExternalShellWallThickness_m;

			/// <summary>
			/// Insulation mass is the tank area times a thickness of 8 × 0.0254 m times 128,
			/// divided by 1000 to give tonnes.
			/// </summary>
			private double InsulationWeight_te => (TankShellSurfaceArea_m2 + TankRoofFloorSurfaceArea_m2) * 8.0d * 0.0254d * 128d / 1000d; // Mineral wool

			/// <summary>
			/// All steel volumes are converted to tonnes at 7.9 per m3, and insulation is added.
			/// The guard returns zero for no flow.
			/// </summary>
			public double TankWeight_te => DesignFlow_teday > 0.0d ? (TankSteelVolume_m3 + FlangePlateVolume_m3 + ExternalShellVolume_m3) * 7.9d + InsulationWeight_te : 0.0d; // te
			/// <summary>
			/// Footprint is a square with side D + 12 flange widths, that is D + 3 m. At D 5.95 m
			/// this is about 80.1 m2.
			/// </summary>
			public double TankFootprintArea_m2 => DesignFlow_teday > 0.0d ? Math.Pow(TankDiameter_m + FlangePlateWidth_m * 12.0d, 2.0d) : 0.0d; // m2

			public EquipmentItem GetEquipmentItem()
			{
				var item = new EquipmentItem();
				item.AddData(EquipmentListColumn.Description, "Liquid sulphur storage tank");
				// One tank when there is flow, none otherwise. The capacity column shows the
				// design volume, including the 60 m3 floor.
				item.AddData(EquipmentListColumn.ItemCount, DesignFlow_teday > 0.0d ? 1 : 0);
				item.AddData(EquipmentListColumn.CapacityPerItem_pct, DesignFlow_teday > 0.0d ? 100.0d : 0.0d);
				item.AddCapacityData(QUnitCategoryID.OilVolume, QUnitID.Liquid_volume_Cubic_metre, DesignVolume_m3);
				return item;
			}
		}

		/// <summary>
		/// Units are sized on the design flow raised to at least 48 te/d and split into units of at
		/// most 144 te/d. At 110 te/d the ratio is 0.76; at 300 te/d it is 2.08, which goes to
		/// Maths.RoundUp for the unit count.
		/// </summary>
		public class SulphurSolidification : IEquipmentItem
		{
			/// <summary>
			/// A sulphur solidification unit is a skid-packaged modified spray tower. Its capacity is dependent 
			/// on the type of sulphur forming equipment selected. The design flow of a unit ranges from a 
			/// minimum of 48 te/d up to 144 te/d.
			/// </summary>
			private const double MinimumDesignFlow_teday = 48.0d;
			private const double MaximumDesignFlow_teday = 144.0d;

			private const double FootprintArea_m2teday = 0.5d;

			private const double Power_kWteday = 0.05416666666666667d;

			internal SulphurSolidification(double sulphurDesignFlow_teday)
			{
				DesignFlow_teday = Math.Max(0.0d, sulphurDesignFlow_teday);
			}

			public double DesignFlow_teday { get; }
			/// <summary>
			/// For small sulphur plants, the minimum production capacity is 48 te/d.
			/// </summary>
			public double DesignFlowActual_teday => DesignFlow_teday > 0.0d ? Math.Max(DesignFlow_teday, MinimumDesignFlow_teday) : 0.0d;
			public int UnitCount => Maths.RoundUp(DesignFlowActual_teday / MaximumDesignFlow_teday);
			public double CapacityPerUnit_pct => UnitCount > 0 ? 100d / UnitCount : 0.0d;

			/// <summary>
			/// Weight is a quarter of the floored flow times 1.2^0.6 (about 1.1156). At 110 te/d
			/// this is 27.5 × 1.1156 ≈ 30.7 te, with a 55 m2 footprint and about 5.96 kW.
			/// </summary>
			public double Weight_te => DesignFlowActual_teday / 4 * Math.Pow(1.2, 0.6d);
			public double FootprintArea_m2 => DesignFlowActual_teday * FootprintArea_m2teday;
			public double Power_kW => DesignFlowActual_teday * Power_kWteday;

			public EquipmentItem GetEquipmentItem()
			{
				var item = new EquipmentItem();
				item.AddData(EquipmentListColumn.Description, "Solidification unit");
				item.AddData(EquipmentListColumn.ItemCount, UnitCount);
				item.AddData(EquipmentListColumn.CapacityPerItem_pct, CapacityPerUnit_pct);
				return item;
			}
		}

		/// <summary>
		/// Cartridge filtration sized by area. The required area is the hourly flow over 0.363,
		/// split into trains of at most 120 m2, each with one pump, plus one standby filter. At 110
		/// te/d: 4.583 te/h / 0.363 ≈ 12.63 m2, and 12.63 / 120 ≈ 0.105 goes to Maths.RoundUp.
		/// </summary>
		public class SulphurLiquidFiltration
		{
			/// <summary>
			/// Sizing factor for cartridge filter, based on sulphur filtration ratio.
			/// </summary>
			private const double FilterArea_tehrm2 = 0.363d;
			private const double MaxFilterAreaPerTrain_m2 = 120.0d; // m2

			internal SulphurLiquidFiltration(double sulphurDesignFlow_teday)
			{
				DesignFlow_teday = Math.Max(0.0d, sulphurDesignFlow_teday);
				// ActiveFilterCount depends only on DesignFlow_teday, so that property must be set
				// first. Each active filter's pump is sized for its share of the volume flow.
				var activeFilter = ActiveFilterCount;
				var flow_m3day = activeFilter > 0 ? GetVolumeFlow_m3day(DesignFlow_teday) / activeFilter : 0.0d;
				Pump = new Pump(flow_m3day);
			}


			public double DesignFlow_teday { get; }
			private double DesignFlow_tehr => DesignFlow_teday / 24d;
			private double RequiredFilterArea_m2 => DesignFlow_tehr / FilterArea_tehrm2;

			/// <summary>
			/// Number of equipment trains (filter + pump) required under normal operation. A standby unit exists in any case.
			/// </summary>
			private int ActiveFilterCount => Maths.RoundUp(RequiredFilterArea_m2 / MaxFilterAreaPerTrain_m2);
			private double CapacityPerFilter_pct => ActiveFilterCount > 0 ? 100d / ActiveFilterCount : 0.0d;
			private double FilterAreaPerFilter_m2 => ActiveFilterCount > 0 ? RequiredFilterArea_m2 / ActiveFilterCount : 0.0d;
			/// <summary>
			/// Total number of filters including redundant unit.
			/// </summary>
			public int TotalFilterCount => ActiveFilterCount > 0 ? ActiveFilterCount + 1 : 0;

			/// <summary>
			/// Per-filter weight comes from the lookup table and is multiplied by the total count,
			/// including the standby filter. With one active filter at 12.63 m2, the lookup falls
			/// between 11.14 m2 (2.13 te) and 15.33 m2 (2.22 te).
			/// </summary>
			public double UnitWeight_te => FilterAreaPerFilter_m2 > 0.0d ? WeightLookup.GetWeight_te(FilterAreaPerFilter_m2) * TotalFilterCount : 0.0d;
			/// <summary>
			/// A power law on the whole required area, independent of the filter count. Math.Pow(0,
			/// 0.6441) is 0, so zero flow gives zero footprint.
			/// </summary>
			public double UnitFootprintArea_m2 =>
				1.8264d * Math.Pow(RequiredFilterArea_m2, 0.6441d);

			private Pump Pump { get; }

			/// <summary>
			/// One pump per active filter. Unlike the filters, the pumps get no standby unit.
			/// </summary>
			public int PumpCount => ActiveFilterCount;
			public double CapacityPerPump_pct => PumpCount > 0 ? 100d / PumpCount : 0.0d;
			public double PumpingWeight_te => Pump.Weight_te * PumpCount;
			public double PumpingFootprintArea_m2 => Pump.FootprintArea_m2 * PumpCount;
			public double PumpingPower_kW => Pump.Power_kW * PumpCount;

			public IEnumerable<EquipmentItem> GetEquipmentItems()
			{
				var pump = new EquipmentItem();
				pump.AddData(EquipmentListColumn.Description, "Liquid sulphur filter pump");
				pump.AddData(EquipmentListColumn.ItemCount, PumpCount);
				pump.AddData(EquipmentListColumn.CapacityPerItem_pct, CapacityPerPump_pct);

				var filter = new EquipmentItem();
				filter.AddData(EquipmentListColumn.Description, "Liquid sulphur filter");
				filter.AddData(EquipmentListColumn.ItemCount, TotalFilterCount);
				filter.AddData(EquipmentListColumn.CapacityPerItem_pct, CapacityPerFilter_pct);

				return new[] { pump, filter };
			}

			/// <summary>
			/// The two arrays are parallel, 17 entries each, with the areas ascending from 0.01 to
			/// 120.97 m2, just above the 120 m2 per-train limit.
			/// </summary>
			private static class WeightLookup
			{
				/// <summary>
				/// Filter weight against filtration area per filter.
				/// </summary>
				private static readonly double[] Area_m2 = new double[]
				{
					0.01d,
					4.35d,
					5.79d,
					7.24d,
					9.42,
					11.14,
					15.33,
					18.11,
					20.9,
					28.2,
					32.9,
					37.6,
					47,
					56.93,
					78.27,
					92.5,
					120.97
				};
				private static readonly double[] Weight_te = new double[]
				{
					1.17,
					1.17,
					1.22,
					1.30,
					1.38,
					2.13,
					2.22,
					2.27,
					2.36,
					2.44,
					2.47,
					2.54,
					2.81,
					2.95,
					3.04,
					6.58,
					7.43
				};

				public static double GetWeight_te(double areaPerFilter_m2)
				{
					// Only called when the per-filter area is positive, because UnitWeight_te
					// guards on it.
					return Interpolation.OneDimensional(areaPerFilter_m2, Area_m2, Weight_te);
				}
			}
		}

		/// <summary>
		/// Two pumps, each sized for the full sulphur volume flow and each listed at 100%. Weight
		/// and footprint count both pumps, while power counts one.
		/// </summary>
		public class SulphurPumps : IEquipmentItem
		{
			internal SulphurPumps(double sulphurDesignFlow_teday)
			{
				DesignFlow_teday = Math.Max(0.0d, sulphurDesignFlow_teday);
				Pump = new Pump(GetVolumeFlow_m3day(DesignFlow_teday));
			}

			public double DesignFlow_teday { get; }
			private Pump Pump { get; }

			public int PumpCount => DesignFlow_teday > 0.0d ? 2 : 0;
			public double CapacityPerPump_pct => DesignFlow_teday > 0.0d ? 100 : 0;
			public double Weight_te => Pump.Weight_te * PumpCount;
			public double FootprintArea_m2 => Pump.FootprintArea_m2 * PumpCount;
			public double Power_kW => Pump.Power_kW;

			public EquipmentItem GetEquipmentItem()
			{
				var item = new EquipmentItem();
				item.AddData(EquipmentListColumn.Description, "Sulphur pump");
				item.AddData(EquipmentListColumn.ItemCount, PumpCount);
				item.AddData(EquipmentListColumn.CapacityPerItem_pct, CapacityPerPump_pct);
				return item;
			}
		}

		/// <summary>
		/// Built from the solidification unit's floored flow. Throughput is 3.33 m3/h per te/d, and
		/// storage holds 1.5 h of it with a 10% margin. At 48 te/d: 159.84 m3/h, about 263.7 m3
		/// stored, and a tank about 6.07 m across.
		/// </summary>
		public class CoolingWater
		{
			private const double WaterStorageTime_hr = 1.5d;
			private const double HeightDiameterRatio = 1.5d;

			internal CoolingWater(double sulphurDesignFlow_teday)
			{
				DesignFlow_teday = Math.Max(0.0d, sulphurDesignFlow_teday);
				// Converts m3/h to m3/d for the shared pump correlation. At 48 te/d this is 3836
				// m3/d, about 1.0 te and 31.8 kW per pump. DesignFlow_teday must be set before
				// this line.
				Pump = new Pump(WaterThroughput_m3hr * 24.0d);
			}

			public double DesignFlow_teday { get; }

			private double WaterThroughput_m3hr => DesignFlow_teday * 3.33d;
			private double WaterStorage_m3 => WaterThroughput_m3hr * WaterStorageTime_hr * 1.1d;

			private double Diameter_m => Math.Pow(WaterStorage_m3 * 4d / (Math.PI * HeightDiameterRatio), 1 / 3.0d);
			/// <summary>
			/// Shell area π·D·(1.5·D) plus π/2·D² for the two ends, times 0.00635 m plate, 7.86 and
			/// 1.2. There is no guard, but zero flow gives D = 0 and so zero weight.
			/// </summary>
			public double TankWeight_te => (Math.PI * Diameter_m * (HeightDiameterRatio * Diameter_m) + Math.PI / 2.0d * Math.Pow(Diameter_m, 2.0d)) * 0.00635d * 7.86d * 1.2d;
			/// <summary>
			/// At D 6.07 m the footprint is (6.07 + 3)² ≈ 82.3 m2.
			/// </summary>
			public double TankFootprintArea_m2 => DesignFlow_teday > 0.0d
				? Math.Pow(Diameter_m +   3d, 2.0d) // 1.5m margin on each side
				: 0.0d;

			private Pump Pump { get; }

			public int PumpCount => DesignFlow_teday > 0.0d ? 2 : 0;
			public double CapacityPerPump_pct => DesignFlow_teday > 0.0d ? 100 : 0;
			public double PumpWeight_te => Pump.Weight_te * PumpCount;
			public double PumpingFootprintArea_m2 => Pump.FootprintArea_m2 * PumpCount;
			public double PumpingPower_kW => Pump.Power_kW;

			public IEnumerable<EquipmentItem> GetEquipmentItems()
			{
				var pump = new EquipmentItem();
				pump.AddData(EquipmentListColumn.Description, "Cooling water pump");
				pump.AddData(EquipmentListColumn.ItemCount, PumpCount);
				pump.AddData(EquipmentListColumn.CapacityPerItem_pct, CapacityPerPump_pct);

				var tank = new EquipmentItem();
				tank.AddData(EquipmentListColumn.Description, "Cooling water tank");
				tank.AddData(EquipmentListColumn.ItemCount, DesignFlow_teday > 0.0d ? 1 : 0);
				tank.AddData(EquipmentListColumn.CapacityPerItem_pct, DesignFlow_teday > 0.0d ? 100.0d : 0.0d);

				return new[] { pump, tank };
			}
		}

		/// <summary>
		/// Solid storage holds five days of the liquid volume flow divided by the packing factor,
		/// split into silos of at most 272 m3. At 110 te/d: 60.47 / 0.7333 ≈ 82.46 m3/d, times 5 is
		/// about 412.3 m3, and 412.3 / 272 ≈ 1.52 goes to Maths.RoundUp.
		/// </summary>
		public class SulphurSolidStorage : IEquipmentItem
		{
			private const double PackingFactor = 0.7333333333333333d;
			/// <summary>
			/// Five days of production are stored in silos.
			/// </summary>
			private const double StorageTime_day = 5.0d;
			/// <summary>
			/// Largest silo volume in m3.
			/// </summary>
			private const double MaximumSiloVolume_m3 = 272.0d;

			internal SulphurSolidStorage(double sulphurDesignFlow_teday)
			{
				DesignFlow_teday = Math.Max(0.0d, sulphurDesignFlow_teday);
			}

			public double DesignFlow_teday { get; }
			private double VolumeFlow_m3day => GetVolumeFlow_m3day(DesignFlow_teday);
			private double EffectiveSolidSulphurFlow_m3day => VolumeFlow_m3day / PackingFactor;
			private double StorageVolume_m3 => EffectiveSolidSulphurFlow_m3day * StorageTime_day;

			public int SiloCount => Maths.RoundUp(StorageVolume_m3 / MaximumSiloVolume_m3);
			public double CapacityPerSilo_pct => SiloCount > 0 ? 100d / SiloCount : 0.0d;
			/// <summary>
			/// Volume is shared equally between silos. With two silos at 110 te/d, each holds about
			/// 206.2 m3.
			/// </summary>
			private double StorageVolumePerSilo_m3 => SiloCount > 0 ? StorageVolume_m3 / SiloCount : 0.0d;

			/// <summary>
			/// External column silo weight estimated using a linear correlation with silo volume.
			/// </summary>
			public double SiloWeight_te => SiloCount * (0.0837d * StorageVolumePerSilo_m3 + 7.2201d);

			/// <summary>
			/// External column silo footprint of 15 m2 per silo.
			/// </summary>
			public double SiloFootprintArea_m2 => 15.0d * SiloCount;

			public EquipmentItem GetEquipmentItem()
			{
				var item = new EquipmentItem();
				item.AddData(EquipmentListColumn.Description, "Storage silo");
				item.AddData(EquipmentListColumn.ItemCount, SiloCount);
				item.AddData(EquipmentListColumn.CapacityPerItem_pct, CapacityPerSilo_pct);
				return item;
			}
		}

		public class SulphurConveyors : IEquipmentItem
		{
			public double DesignFlow_teday { get; }

			internal SulphurConveyors(double sulphurDesignFlow_teday)
			{
				DesignFlow_teday = Math.Max(0.0d, sulphurDesignFlow_teday);
			}

			/// <summary>
			/// Conveyor length scales slightly against capacity.
			/// </summary>
			private double Length_m => DesignFlow_teday > 0.0d ? 100.0d + DesignFlow_teday * 0.4d : 0.0d;

			/// <summary>
			/// Weight, footprint and power estimation derived from correlations with length.
			/// </summary>
			public double Weight_te => Length_m / 10.0d * 0.9d;
			public double FootprintArea_m2 => Length_m * 1.5d * 0.4d;
			public double Power_kW => Length_m / 10.0d * 3.0d;

			/// <summary>
			/// The row carries only a description, with no item count or capacity, unlike the other
			/// sub-calculators.
			/// </summary>
			public EquipmentItem GetEquipmentItem()
			{
				var item = new EquipmentItem();
				item.AddData(EquipmentListColumn.Description, "Transportation and loading conveyors");
				return item;
			}
		}
	}
}
