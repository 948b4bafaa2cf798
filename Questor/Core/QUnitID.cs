/*
 * Gives every unit of measure the program knows a fixed integer ID, packing the units of one
 * physical quantity into their own block of one thousand values, such as 1000 for lengths and 4000
 * for masses. In many blocks the first member is the block's base and the rest are written as that
 * base plus an offset, so Mass_Kilograms + 70 makes 4070; other blocks spell out literal numbers
 * instead. For most members, integer division by 1000 gives the block, e.g. 4070 / 1000 = 4; fuel
 * consumption is the exception, spanning 73000 and 74000. The enum holds no logic, so any
 * conversion or grouping happens in code that reads these values.
 */
namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Units measurement identifiers.
	/// </summary>
	/// <remarks>QUnitManager assumes certain groupings eg. 1xxx - Length, 62xxx Power/Mass etc.</remarks>
	public enum QUnitID
	{
		#region Dimensionless
		/// <summary>
		/// Dimensionless units
		/// </summary>
		Dimensionless_Dimensionless = 0,
		#endregion

		#region Length

		//1000...1999

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Metres = 1000,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Kilometres = Length_Metres + 10,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Millimetres = Length_Metres + 20,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Centimetres = Length_Metres + 30,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Feet = Length_Metres + 40,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Yards = Length_Metres + 50,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Miles = Length_Metres + 60,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Inches = Length_Metres + 70,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Microns = Length_Metres + 80,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Thousandth_of_inches = Length_Metres + 90,

		/// <summary>
		/// Length culture measurement
		/// </summary>
		Length_Nautical_mile = Length_Metres + 100,

		#endregion Length

		#region Area

		//2000...2999

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Square_metre = 2000,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Square_kilometre = Area_Square_metre + 10,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Square_centimetre = Area_Square_metre + 20,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Square_millimetre = Area_Square_metre + 30,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Square_mile = Area_Square_metre + 40,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Square_yard = Area_Square_metre + 50,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Square_foot = Area_Square_metre + 60,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Square_inch = Area_Square_metre + 70,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Hectare = Area_Square_metre + 80,

		/// <summary>
		/// Area culture measurement
		/// </summary>
		Area_Acre = Area_Square_metre + 90,

		#endregion Area

		#region Volume
		//3000...3999
		/// <summary>
		/// Volume culture measurement
		/// </summary>
		Volume_Cubic_metre = 3000,

		/// <summary>
		/// Volume culture measurement
		/// </summary>
		Volume_Cubic_centimetre = Volume_Cubic_metre + 10,

		/// <summary>
		/// Volume culture measurement
		/// </summary>
		Volume_Litre = Volume_Cubic_metre + 20,

		/// <summary>
		/// Volume culture measurement
		/// </summary>
		Volume_Millilitres = Volume_Cubic_metre + 30,

		/// <summary>
		/// Volume culture measurement
		/// </summary>
		Volume_Cubic_yard = Volume_Cubic_metre + 40,

		/// <summary>
		/// Volume culture measurement
		/// </summary>
		Volume_Cubic_feet = Volume_Cubic_metre + 50,

		/// <summary>
		/// Volume culture measurement
		/// </summary>
		Volume_Cubic_inches = Volume_Cubic_metre + 60,

		/// <summary>
		/// Volume culture measurement
        /// Measurement of volume is of a liquid in barrels.
		/// Represents the 'Oil barrel (BBL)' unit type.
        /// 
        /// 'The barrel (abbreviated bbl for "barrel barrel", sometimes spelt bl) is a unit of measurement for volume, but in different contexts can be different exact values...  1 oil barrel = 158.9873 L'                   
		/// </summary>
		Volume_Oil_barrels = Volume_Cubic_metre + 70,

		#endregion Volume

		#region Mass
		//4000...4999
		/// <summary>
		/// Mass culture measurement
		/// </summary>
		Mass_Kilograms = 4000,

		/// <summary>
		/// Mass culture measurement
		/// </summary>
		Mass_Tonnes = Mass_Kilograms + 10,

		/// <summary>
		/// Mass culture measurement
		/// </summary>
		Mass_Grammes = Mass_Kilograms + 20,

		/// <summary>
		/// Mass culture measurement
		/// </summary>
		Mass_Pounds = Mass_Kilograms + 30,

		/// <summary>
		/// Mass culture measurement
		/// </summary>
		Mass_Stones = Mass_Kilograms + 40,

		/// <summary>
		/// Mass culture measurement
		/// </summary>
		Mass_Tons = Mass_Kilograms + 50,

		/// <summary>
		/// Mass culture measurement
		/// </summary>
		Mass_US_Tons = Mass_Kilograms + 60,

		/// <summary>
		/// Evaluates to 4000 + 70 = 4070, the highest value in the mass block; the values 4080 to
		/// 4999 hold no member.
		/// </summary>
		Mass_Kilopounds = Mass_Kilograms + 70,
		#endregion Mass

		#region Energy
		//5000...5999
		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Joule = 5000,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Kilojoule = Energy_Joule + 10,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Megajoule = Energy_Joule + 20,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_British_thermal_unit = Energy_Joule + 30,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Thousand_British_thermal_unit = Energy_Joule + 33,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Calorie_international = Energy_Joule + 40,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Kilocalorie_international = Energy_Joule + 50,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Kilowatt_hour = Energy_Joule + 60,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Megawatt_hour = Energy_Joule + 63,

		/// <summary>
		/// Energy culture measurement
		/// </summary>
		Energy_Feet_pounds = Energy_Joule + 70,

		#endregion Energy

		#region Time

		//6000...6999

		/// <summary>
		/// Time culture measurement
		/// </summary>
		Time_Seconds = 6000,

		/// <summary>
		/// Time culture measurement
		/// </summary>
		Time_Minutes = Time_Seconds + 10,

		/// <summary>
		/// Time culture measurement
		/// </summary>
		Time_Hours = Time_Seconds + 20,

		/// <summary>
		/// Time culture measurement
		/// </summary>
		Time_Days = Time_Seconds + 30,

		/// <summary>
		/// Time culture measurement
		/// </summary>
		Time_Weeks = Time_Seconds + 40,

		/// <summary>
		/// Time culture measurement
		/// </summary>
		Time_Months = Time_Seconds + 50,

		/// <summary>
		/// Time culture measurement
		/// </summary>
		Time_Years = Time_Seconds + 60,

		#endregion

		#region Mechanical Power
		//7000...7999

		/// <summary>
		/// Mechanical_power culture measurement
		/// </summary>
		Mechanical_power_Watts = 7000,

		/// <summary>
		/// Mechanical_power culture measurement
		/// </summary>
		Mechanical_power_Kilowatts = Mechanical_power_Watts + 10,

		/// <summary>
		/// Mechanical_power culture measurement
		/// </summary>
		Mechanical_power_Megawatts = Mechanical_power_Watts + 20,

		/// <summary>
		/// Mechanical_power culture measurement
		/// </summary>
		Mechanical_power_Horse_power_Imperial_550_ft_lbs = Mechanical_power_Watts + 30,

		/// <summary>
		/// Mechanical_power culture measurement
		/// </summary>
		Mechanical_power_British_thermal_units_per_second = Mechanical_power_Watts + 40,

		/// <summary>
		/// Mechanical_power culture measurement
		/// </summary>
		Mechanical_power_British_thermal_units_per_minute = Mechanical_power_Watts + 50,

		/// <summary>
		/// Mechanical_power culture measurement
		/// </summary>
		Mechanical_power_British_thermal_units_per_hour = Mechanical_power_Watts + 60,
		/// <summary>
		/// Mechanical_power culture measurement
		/// </summary>
		Mechanical_power_Foot_pounds_per_second = Mechanical_power_Watts + 70,

		#endregion power

		#region Temperature
		//8000...8999

		/// <summary>
		/// Temperature culture measurement
		/// </summary>
		Temperature_Kelvin = 8000,
		/// <summary>
		/// Temperature culture measurement
		/// </summary>
		Temperature_Degrees_Centigrade = Temperature_Kelvin + 10,
		/// <summary>
		/// Temperature culture measurement
		/// </summary>
		Temperature_Rankine = Temperature_Kelvin + 20,
		/// <summary>
		/// Temperature culture measurement
		/// </summary>
		Temperature_Degrees_Fahrenheit = Temperature_Kelvin + 30,
		#endregion temperature

		#region Pressure
		//9000...9999
		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Newtons_per_square_metre = 9000,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Kilonewtons_per_square_metre = Pressure_Newtons_per_square_metre + 10,
		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Newtons_per_square_millimetre = Pressure_Newtons_per_square_metre + 20,
		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Kilogram_force_per_square_centimetre = Pressure_Newtons_per_square_metre + 30,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Pounds_per_square_inch_absolute = Pressure_Newtons_per_square_metre + 40,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Atmospheres = Pressure_Newtons_per_square_metre + 50,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Bars_absolute = Pressure_Newtons_per_square_metre + 60,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Millibars_absolute = Pressure_Newtons_per_square_metre + 70,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Millimetres_water = Pressure_Newtons_per_square_metre + 80,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Millimetres_mercury = Pressure_Newtons_per_square_metre + 90,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Inches_water = Pressure_Newtons_per_square_metre + 100,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Inches_mercury = Pressure_Newtons_per_square_metre + 110,

		/// <summary>
		/// Pressure culture measurement
		/// </summary>
		Pressure_Torr = Pressure_Newtons_per_square_metre + 120,

		#endregion Pressure

		#region Design Pressure
		/// <summary>
		/// Design pressure has its own block at 10000, separate from the absolute pressure block at
		/// 9000 and the pressure change block at 68000. A newton-per-square-metre unit therefore
		/// has a different ID in each of the three, 9000, 10000 and 68000, and an equality test
		/// between them is false.
		/// </summary>
		Design_pressure_Newtons_per_square_metre = 10000,
		/// <summary>
		/// Evaluates to 10010. This member and the psi member at 10020 are the only gauge-named
		/// units among the pressure blocks, while the 9000 block names its psi, bar and millibar
		/// members absolute.
		/// </summary>
		Design_pressure_Bar_gauge = Design_pressure_Newtons_per_square_metre + 10,
		Design_pressure_Pounds_per_square_inch_gauge = Design_pressure_Newtons_per_square_metre + 20,
		/// <summary>
		/// Offsets keep stepping by 10 from the 10000 base, so this member is 10030.
		/// </summary>
		Design_pressure_kilonewton_per_square_metre = Design_pressure_Newtons_per_square_metre + 30,
		/// <summary>
		/// Evaluates to 10040. The 9000 pressure block has no meganewton member; the only other one
		/// is under Stress at 28030.
		/// </summary>
		Design_pressure_meganewton_per_square_metre = Design_pressure_Newtons_per_square_metre + 40,
		/// <summary>
		/// Evaluates to 10050. Stress has a member with the same unit name at 28020 and the 9000
		/// block has one at 9020, each with its own ID.
		/// </summary>
		Design_pressure_newton_per_square_millimetre = Design_pressure_Newtons_per_square_metre + 50,
		Design_pressure_kilogram_force_per_square_centimetre = Design_pressure_Newtons_per_square_metre + 60,
		/// <summary>
		/// Evaluates to 10070, the last design pressure member; the 9000 block has an inch-mercury
		/// member at 9110 under a different ID.
		/// </summary>
		Design_pressure_inch_mercury = Design_pressure_Newtons_per_square_metre + 70,
		#endregion Design Presssure

		#region Pressure_per_length

		//11000...11999

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Newtons_per_square_metre_per_metre = 11000,
		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Newtons_per_square_metre_per_kilometre = Pressure_per_length_Newtons_per_square_metre_per_metre + 10,

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Bars_per_metre = Pressure_per_length_Newtons_per_square_metre_per_metre + 20,

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Bars_per_100_metres = Pressure_per_length_Newtons_per_square_metre_per_metre + 30,

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Bars_per_kilometre = Pressure_per_length_Newtons_per_square_metre_per_metre + 40,

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Millibars_per_metre = Pressure_per_length_Newtons_per_square_metre_per_metre + 50,

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Millimetres_water_per_metre = Pressure_per_length_Newtons_per_square_metre_per_metre + 60,

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Pounds_per_square_inch_per_foot = Pressure_per_length_Newtons_per_square_metre_per_metre + 70,

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Pounds_per_square_inch_per_100_feet = Pressure_per_length_Newtons_per_square_metre_per_metre + 80,

		/// <summary>
		/// Pressure per length culture measurement
		/// </summary>
		Pressure_per_length_Pounds_per_square_inch_per_mile = Pressure_per_length_Newtons_per_square_metre_per_metre + 90,

		#endregion Pressure_per_length

		#region Man_Time

		//12000...12999

		/// <summary>
		/// Man_time culture measurement
		/// </summary>
		Man_time_Man_seconds = 12000,

		/// <summary>
		/// Man_time culture measurement
		/// </summary>
		Man_time_Man_minutes = Man_time_Man_seconds + 10,

		/// <summary>
		/// Man_time culture measurement
		/// </summary>
		Man_time_Man_hours = Man_time_Man_seconds + 20,

		/// <summary>
		/// Man_time culture measurement
		/// </summary>
		Man_time_Man_days = Man_time_Man_seconds + 30,

		/// <summary>
		/// Man_time culture measurement
		/// </summary>
		Man_time_Man_weeks = Man_time_Man_seconds + 40,

		/// <summary>
		/// Man_time culture measurement
		/// </summary>
		Man_time_Man_months = Man_time_Man_seconds + 50,

		/// <summary>
		/// Man_time culture measurement
		/// </summary>
		Man_time_Man_years = Man_time_Man_seconds + 60,

		#endregion Man_Time

		#region Man_Time_per_Mass

		//13000...13999

		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_seconds_per_kilogram = 13000,

		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_hours_per_kilogram = Man_time_per_mass_Man_seconds_per_kilogram + 10,

		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_hours_per_tonne = Man_time_per_mass_Man_seconds_per_kilogram + 20,

		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_days_per_kilogram = Man_time_per_mass_Man_seconds_per_kilogram + 30,

		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_days_per_tonne = Man_time_per_mass_Man_seconds_per_kilogram + 40,

		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_hours_per_pound = Man_time_per_mass_Man_seconds_per_kilogram + 50,

		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_hours_per_ton = Man_time_per_mass_Man_seconds_per_kilogram + 60,

		/// <summary>
		/// The +63 offset gives 13063, which fits between the per-ton member at 13060 and the
		/// days-per-pound member at 13070 without renumbering either neighbour.
		/// </summary>
		Man_time_per_mass_man_hour_per_US_ton = Man_time_per_mass_Man_seconds_per_kilogram + 63,

		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_days_per_pound = Man_time_per_mass_Man_seconds_per_kilogram + 70,
		/// <summary>
		/// Man_time_per_mass culture measurement
		/// </summary>
		Man_time_per_mass_Man_days_per_ton = Man_time_per_mass_Man_seconds_per_kilogram + 80,

		#endregion Man_Time_per_Mass

		#region Man_Time_per_Length
		//14000...14999
		/// <summary>
		/// Man_time_per culture measurement
		/// </summary>
		Man_time_per_length_Man_seconds_per_metre = 14000,

		/// <summary>
		/// Man_time_per culture measurement
		/// </summary>
		Man_time_per_length_Man_hours_per_metre = Man_time_per_length_Man_seconds_per_metre + 10,

		/// <summary>
		/// Man_time_per culture measurement
		/// </summary>
		Man_time_per_length_Man_hours_per_foot = Man_time_per_length_Man_seconds_per_metre + 20,

		/// <summary>
		/// Man_time_per culture measurement
		/// </summary>
		Man_time_per_length_Man_hours_per_kilometre = Man_time_per_length_Man_seconds_per_metre + 30,

		/// <summary>
		/// Man_time_per culture measurement
		/// </summary>
		Man_time_per_length_Man_hours_per_mile = Man_time_per_length_Man_seconds_per_metre + 40,

		#endregion Man_Time_per_Length

		#region Mass_flow
		//15000...15999
		Mass_flow_Kilograms_per_second = 15000,

		/// <summary>
		/// All later mass flow members are written as 15000 plus a multiple of 10, so this one is
		/// 15010 and the list ends at 15110 with tons per day.
		/// </summary>
		Mass_flow_Kilograms_per_hour = Mass_flow_Kilograms_per_second + 10,

		Mass_flow_Kilograms_per_day = Mass_flow_Kilograms_per_second + 20,

		/// <summary>
		/// Tonnes take 15030 to 15050 and tons take 15090 to 15110. The ID alone tells the two
		/// apart, with the same split as the Mass block's Tonnes at 4010 and Tons at 4050.
		/// </summary>
		Mass_flow_Tonnes_per_second = Mass_flow_Kilograms_per_second + 30,

		Mass_flow_Tonnes_per_hour = Mass_flow_Kilograms_per_second + 40,

		Mass_flow_Tonnes_per_day = Mass_flow_Kilograms_per_second + 50,

		/// <summary>
		/// Pound members take 15060 to 15080, between the tonne and ton groups.
		/// </summary>
		Mass_flow_Pounds_per_second = Mass_flow_Kilograms_per_second + 60,

		Mass_flow_Pounds_per_hour = Mass_flow_Kilograms_per_second + 70,

		Mass_flow_Pounds_per_day = Mass_flow_Kilograms_per_second + 80,

		/// <summary>
		/// Evaluates to 15090, the first of the three ton members.
		/// </summary>
		Mass_flow_Tons_per_second = Mass_flow_Kilograms_per_second + 90,

		Mass_flow_Tons_per_hour = Mass_flow_Kilograms_per_second + 100,

		/// <summary>
		/// Evaluates to 15110, the highest mass flow value.
		/// </summary>
		Mass_flow_Tons_per_day = Mass_flow_Kilograms_per_second + 110,
		#endregion Mass_flow

		#region Liquid_volume

		/// <summary>
		/// Liquid volume starts its block at 16000. Its twenty members step by 10 up to 16190.
		/// </summary>
		Liquid_volume_Cubic_metre = 16000,

		/// <summary>
		/// Evaluates to 16010. Volume_Litre in the 3000 block is 3020, so the two litre members
		/// have the same unit name but different IDs.
		/// </summary>
		Liquid_volume_Litre = Liquid_volume_Cubic_metre + 10,

		Liquid_volume_Cubic_centimetre = Liquid_volume_Cubic_metre + 20,

		Liquid_volume_Millilitres = Liquid_volume_Cubic_metre + 30,

		/// <summary>
		/// The thousands, millions and billions of cubic metres take 16040, 16050 and 16060,
		/// directly after the small metric units.
		/// </summary>
		Liquid_volume_Thousands_of_cubic_metres = Liquid_volume_Cubic_metre + 40,

		Liquid_volume_Millions_of_cubic_metres = Liquid_volume_Cubic_metre + 50,

		Liquid_volume_Billions_of_cubic_metres = Liquid_volume_Cubic_metre + 60,

		/// <summary>
		/// Cubic feet start the imperial group at 16070, followed by cubic inches at 16080 and
		/// cubic yards at 16090.
		/// </summary>
		Liquid_volume_Cubic_feet = Liquid_volume_Cubic_metre + 70,

		Liquid_volume_Cubic_inches = Liquid_volume_Cubic_metre + 80,

		Liquid_volume_Cubic_yard = Liquid_volume_Cubic_metre + 90,

		/// <summary>
		/// The scaled cubic-feet members run from 16100 to 16130, ending with trillions.
		/// </summary>
		Liquid_volume_Thousands_of_cubic_feet = Liquid_volume_Cubic_metre + 100,

		Liquid_volume_Millions_of_cubic_feet = Liquid_volume_Cubic_metre + 110,

		Liquid_volume_Billions_of_cubic_feet = Liquid_volume_Cubic_metre + 120,

		Liquid_volume_Trillions_of_cubic_feet = Liquid_volume_Cubic_metre + 130,

		/// <summary>
		/// Evaluates to 16140. Volume_Oil_barrels at 3070 is a separate ID for the barrel in the
		/// general volume block.
		/// </summary>
		Liquid_volume_Oil_barrels = Liquid_volume_Cubic_metre + 140,

		Liquid_volume_Thousands_of_barrels = Liquid_volume_Cubic_metre + 150,

		/// <summary>
		/// Barrel multiples run 16150, 16160, 16170 for thousands, millions and billions.
		/// </summary>
		Liquid_volume_Millions_of_barrels = Liquid_volume_Cubic_metre + 160,

		Liquid_volume_Billions_of_barrels = Liquid_volume_Cubic_metre + 170,

		/// <summary>
		/// The double underscore in U_S__ and U_K__ is part of the member name. A lookup by name,
		/// such as Enum.Parse, must match it exactly, so "Liquid_volume_U_S__gallons" maps to
		/// 16180.
		/// </summary>
		Liquid_volume_U_S__gallons = Liquid_volume_Cubic_metre + 180,

		/// <summary>
		/// Evaluates to 16190, the last liquid volume member.
		/// </summary>
		Liquid_volume_U_K__gallons = Liquid_volume_Cubic_metre + 190,

		#endregion Liquid volume

		#region Liquid volume flow
		//17000...17999

		Liquid_volume_flow_Cubic_metres_per_second = 17000,

		/// <summary>
		/// Liquid volume flow members are 17000 plus an offset, so this one is 17010.
		/// </summary>
		Liquid_volume_flow_Cubic_metres_per_minute = Liquid_volume_flow_Cubic_metres_per_second + 10,

		Liquid_volume_flow_Cubic_metres_per_hour = Liquid_volume_flow_Cubic_metres_per_second + 20,

		/// <summary>
		/// Evaluates to 17030, the last plain metric member before the inserted
		/// thousand-cubic-metre member.
		/// </summary>
		Liquid_volume_flow_Cubic_metres_per_day = Liquid_volume_flow_Cubic_metres_per_second + 30,

		/// <summary>
		/// The +33 offset gives 17033, placed between cubic metres per day at 17030 and cubic feet
		/// per second at 17040 without shifting either.
		/// </summary>
		Liquid_volume_flow_Thousand_cubic_metre_per_day = Liquid_volume_flow_Cubic_metres_per_second + 33,

		/// <summary>
		/// Cubic feet members take 17040 to 17070, covering second, minute, hour and day.
		/// </summary>
		Liquid_volume_flow_Cubic_feet_per_second = Liquid_volume_flow_Cubic_metres_per_second + 40,

		Liquid_volume_flow_Cubic_feet_per_minute = Liquid_volume_flow_Cubic_metres_per_second + 50,

		Liquid_volume_flow_Cubic_feet_per_hour = Liquid_volume_flow_Cubic_metres_per_second + 60,

		Liquid_volume_flow_Cubic_feet_per_day = Liquid_volume_flow_Cubic_metres_per_second + 70,

		/// <summary>
		/// US gallon members take 17080 to 17100 and UK gallon members take 17110 to 17130, with
		/// the same three time bases in each.
		/// </summary>
		Liquid_volume_flow_U_S__gallons_per_second = Liquid_volume_flow_Cubic_metres_per_second + 80,

		Liquid_volume_flow_U_S__gallons_per_minute = Liquid_volume_flow_Cubic_metres_per_second + 90,

		Liquid_volume_flow_U_S__gallons_per_hour = Liquid_volume_flow_Cubic_metres_per_second + 100,

		Liquid_volume_flow_U_K__gallons_per_second = Liquid_volume_flow_Cubic_metres_per_second + 110,

		Liquid_volume_flow_U_K__gallons_per_minute = Liquid_volume_flow_Cubic_metres_per_second + 120,

		Liquid_volume_flow_U_K__gallons_per_hour = Liquid_volume_flow_Cubic_metres_per_second + 130,

		/// <summary>
		/// Barrel members take 17140 to 17180, after both gallon groups.
		/// </summary>
		Liquid_volume_flow_Barrels_per_hour = Liquid_volume_flow_Cubic_metres_per_second + 140,

		Liquid_volume_flow_Barrels_per_day = Liquid_volume_flow_Cubic_metres_per_second + 150,

		Liquid_volume_flow_Thousand_barrels_per_day = Liquid_volume_flow_Cubic_metres_per_second + 160,

		Liquid_volume_flow_Million_barrels_per_day = Liquid_volume_flow_Cubic_metres_per_second + 170,

		/// <summary>
		/// Evaluates to 17180, the highest value in the liquid volume flow block.
		/// </summary>
		Liquid_volume_flow_Billion_barrels_per_day = Liquid_volume_flow_Cubic_metres_per_second + 180,

		#endregion Liquid volume flow

		#region Gas volume flow

		/// <summary>
		/// Gas volume flow takes 18000 to 18050. It has no per-minute members, unlike liquid volume
		/// flow at 17010 and 17050.
		/// </summary>
		Gas_volume_flow_Cubic_metres_per_second = 18000,

		Gas_volume_flow_Cubic_metres_per_hour = Gas_volume_flow_Cubic_metres_per_second + 10,

		Gas_volume_flow_Cubic_metres_per_day = Gas_volume_flow_Cubic_metres_per_second + 20,

		Gas_volume_flow_Cubic_feet_per_second = Gas_volume_flow_Cubic_metres_per_second + 30,

		Gas_volume_flow_Cubic_feet_per_hour = Gas_volume_flow_Cubic_metres_per_second + 40,

		/// <summary>
		/// Evaluates to 18050, the last gas volume flow member.
		/// </summary>
		Gas_volume_flow_Cubic_feet_per_day = Gas_volume_flow_Cubic_metres_per_second + 50,
		#endregion Gas volume flow

		#region Molar flow
		//19000...19999

		Molar_flow_Kilogram_moles_per_second = 19000,

		/// <summary>
		/// Kilogram-mole members take 19000 to 19020 and pound-mole members take 19030 to 19050,
		/// each over second, hour and day.
		/// </summary>
		Molar_flow_Kilogram_moles_per_hour = Molar_flow_Kilogram_moles_per_second + 10,

		Molar_flow_Kilogram_moles_per_day = Molar_flow_Kilogram_moles_per_second + 20,

		Molar_flow_Pound_moles_per_second = Molar_flow_Kilogram_moles_per_second + 30,

		Molar_flow_Pound_moles_per_hour = Molar_flow_Kilogram_moles_per_second + 40,

		/// <summary>
		/// Evaluates to 19050, the last molar flow member.
		/// </summary>
		Molar_flow_Pound_moles_per_day = Molar_flow_Kilogram_moles_per_second + 50,

		#endregion Molar flow

		#region Gas standard flow

		//20000...20999

		Gas_standard_flow_Standard_cubic_metres_per_second = 20000,

		/// <summary>
		/// From here the gas standard flow block uses literal numbers rather than base plus offset.
		/// Changing the 20000 value above would therefore not move these members.
		/// </summary>
		Gas_standard_flow_Thousand_standard_cubic_metres_per_second = 20010,

		Gas_standard_flow_Thousand_standard_cubic_metres_per_hour = 20020,

		Gas_standard_flow_Thousand_standard_cubic_metres_per_day = 20030,

        /// <summary>
        /// 20035 sits between the per-day member at 20030 and the million-per-second member at
        /// 20040, off the step-of-10 grid.
        /// </summary>
        Gas_standard_flow_Thousand_standard_cubic_metres_per_year = 20035,

        Gas_standard_flow_Million_standard_cubic_metres_per_second = 20040,

		Gas_standard_flow_Million_standard_cubic_metres_per_hour = 20050,

		Gas_standard_flow_Million_standard_cubic_metres_per_day = 20060,

        /// <summary>
        /// 20065 and the billion member at 20067 both fit between 20060 and 20070, because literal
        /// values need not be multiples of 10.
        /// </summary>
        Gas_standard_flow_Million_standard_cubic_metres_per_year = 20065,

        Gas_standard_flow_Billion_standard_cubic_metres_per_year = 20067,

        /// <summary>
        /// The cubic-feet members start at 20070, so each metric-to-imperial pair differs by an
        /// irregular amount.
        /// </summary>
        Gas_standard_flow_Standard_cubic_feet_per_second = 20070,

		Gas_standard_flow_Thousand_standard_cubic_feet_per_second = 20080,

		Gas_standard_flow_Thousand_standard_cubic_feet_per_hour = 20090,

		Gas_standard_flow_Thousand_standard_cubic_feet_per_day = 20100,

        /// <summary>
        /// 20105 fits between the thousand-per-day member at 20100 and the million-per-second
        /// member at 20110.
        /// </summary>
        Gas_standard_flow_Thousand_standard_cubic_feet_per_year = 20105,

        Gas_standard_flow_Million_standard_cubic_feet_per_second = 20110,

		Gas_standard_flow_Million_standard_cubic_feet_per_hour = 20120,

		Gas_standard_flow_Million_standard_cubic_feet_per_day = 20130,

		/// <summary>
		/// The million and billion per-year cubic-feet members sit on the grid at 20140 and 20150,
		/// unlike the cubic-metre members at 20065 and 20067.
		/// </summary>
		Gas_standard_flow_Million_standard_cubic_feet_per_year = 20140,

		Gas_standard_flow_Billion_standard_cubic_feet_per_year = 20150,
		#endregion Gas standard flow

		#region Normal flow
		/// <summary>
		/// The normal-cubic-metre members keep the Gas_standard_flow_ prefix and stay inside the
		/// 20000 block. Each one is its standard-cubic-metre counterpart plus 160: 20000→20160,
		/// 20035→20195, 20067→20227. Region markers do not affect values.
		/// </summary>
		Gas_standard_flow_normal_cubic_metres_per_second = 20160,

		Gas_standard_flow_Thousand_normal_cubic_metres_per_second = 20170,

		Gas_standard_flow_Thousand_normal_cubic_metres_per_hour = 20180,

		Gas_standard_flow_Thousand_normal_cubic_metres_per_day = 20190,

        /// <summary>
        /// 20195 mirrors the standard member at 20035 plus 160, so it sits off the grid in the same
        /// way.
        /// </summary>
        Gas_standard_flow_Thousand_normal_cubic_metres_per_year = 20195,

        Gas_standard_flow_Million_normal_cubic_metres_per_second = 20200,

		Gas_standard_flow_Million_normal_cubic_metres_per_hour = 20210,

		Gas_standard_flow_Million_normal_cubic_metres_per_day = 20220,

        Gas_standard_flow_Million_normal_cubic_metres_per_year = 20225,

        /// <summary>
        /// Evaluates to 20227, the highest value in the 20000 block, from 20067 + 160.
        /// </summary>
        Gas_standard_flow_Billion_normal_cubic_metres_per_year = 20227,
		#endregion Gas normal flow

		#region Liquid density
		//21000...21999

		Liquid_density_Kilograms_per_cubic_metre = 21000,

		/// <summary>
		/// Liquid density members step by 10 from 21000 to 21070.
		/// </summary>
		Liquid_density_Grams_per_litre = Liquid_density_Kilograms_per_cubic_metre + 10,

		Liquid_density_Tonnes_per_cubic_metre = Liquid_density_Kilograms_per_cubic_metre + 20,

		Liquid_density_Pounds_per_cubic_foot = Liquid_density_Kilograms_per_cubic_metre + 30,

		Liquid_density_Tons_per_cubic_foot = Liquid_density_Kilograms_per_cubic_metre + 40,

		/// <summary>
		/// Specific gravity at 21050 and degrees API at 21060 share the 21xxx range with the
		/// mass-per-volume members. A range test on 21000 to 21999 therefore includes them.
		/// </summary>
		Liquid_density_Specific_gravity_w_r_t__water = Liquid_density_Kilograms_per_cubic_metre + 50,

		Liquid_density_Degrees_API = Liquid_density_Kilograms_per_cubic_metre + 60,

		/// <summary>
		/// Evaluates to 21070, the last liquid density member.
		/// </summary>
		Liquid_density_pound_per_thousand_barrel = Liquid_density_Kilograms_per_cubic_metre + 70,
		#endregion Liquid density

		#region Solid density
		//22000...22999

		Solid_density_Kilograms_per_cubic_metre = 22000,

		/// <summary>
		/// Solid density repeats the first five liquid density unit names at 22000 to 22040, with
		/// the same offsets, and has no specific-gravity or API members.
		/// </summary>
		Solid_density_Grams_per_litre = Solid_density_Kilograms_per_cubic_metre + 10,

		Solid_density_Tonnes_per_cubic_metre = Solid_density_Kilograms_per_cubic_metre + 20,

		Solid_density_Pounds_per_cubic_foot = Solid_density_Kilograms_per_cubic_metre + 30,

		/// <summary>
		/// Evaluates to 22040, the last solid density member.
		/// </summary>
		Solid_density_Tons_per_cubic_foot = Solid_density_Kilograms_per_cubic_metre + 40,

		#endregion Solid density

		#region Gas density
		//23000...23999

		Gas_density_Kilograms_per_cubic_metre = 23000,

		/// <summary>
		/// Gas density uses the same offsets 0 to 40 as liquid and solid density. Kilograms per
		/// cubic metre is therefore 21000, 22000 or 23000 depending on the block.
		/// </summary>
		Gas_density_Grams_per_litre = Gas_density_Kilograms_per_cubic_metre + 10,

		Gas_density_Tonnes_per_cubic_metre = Gas_density_Kilograms_per_cubic_metre + 20,
		
		Gas_density_Pounds_per_cubic_foot = Gas_density_Kilograms_per_cubic_metre + 30,
		
		Gas_density_Tons_per_cubic_foot = Gas_density_Kilograms_per_cubic_metre + 40,

		/// <summary>
		/// Specific gravity relative to air is 23050, at the same offset 50 as the water-based
		/// member at 21050.
		/// </summary>
		Gas_density_Specific_gravity_w_r_t__air = Gas_density_Kilograms_per_cubic_metre + 50,

		#endregion Gas density

		#region Weight_per_area
		//24000...24999
		Weight_per_area_Kilograms_per_square_metre = 24000,

		/// <summary>
		/// Weight per area members step by 10 from 24000 to 24050.
		/// </summary>
		Weight_per_area_Tonnes_per_square_metre = Weight_per_area_Kilograms_per_square_metre + 10,

		Weight_per_area_Tonnes_per_square_kilometre = Weight_per_area_Kilograms_per_square_metre + 20,

		Weight_per_area_Pounds_per_square_foot = Weight_per_area_Kilograms_per_square_metre + 30,
		
		Weight_per_area_Tons_per_square_foot = Weight_per_area_Kilograms_per_square_metre + 40,
		
		/// <summary>
		/// Evaluates to 24050, the last weight-per-area member.
		/// </summary>
		Weight_per_area_Tons_per_square_mile = Weight_per_area_Kilograms_per_square_metre + 50,
		#endregion Weight_per_area
		
		#region Weight_per_length
		//25000...25999
		Weight_per_length_Kilograms_per_metre = 25000,

		/// <summary>
		/// Weight per length members step by 10 from 25000 to 25050.
		/// </summary>
		Weight_per_length_Kilograms_per_kilometre = Weight_per_length_Kilograms_per_metre + 10,

		Weight_per_length_Tonnes_per_kilometre = Weight_per_length_Kilograms_per_metre + 20,

		Weight_per_length_Pounds_per_foot = Weight_per_length_Kilograms_per_metre + 30,
		
		Weight_per_length_Pounds_per_mile = Weight_per_length_Kilograms_per_metre + 40,
		
		Weight_per_length_Tons_per_mile = Weight_per_length_Kilograms_per_metre + 50,
		#endregion Weight_per_length

		#region Speed
		//26000...26999

		Speed_Metres_per_second = 26000,
		/// <summary>
		/// Speed members step by 10 from 26000, eleven in all, ending with knots at 26100.
		/// </summary>
		Speed_Metres_per_hour = Speed_Metres_per_second + 10,

		Speed_Metres_per_day = Speed_Metres_per_second + 20,
		
		Speed_Kilometres_per_hour = Speed_Metres_per_second + 30,
		
		Speed_Kilometres_per_day = Speed_Metres_per_second + 40,
		
		Speed_Feet_per_second = Speed_Metres_per_second + 50,
		
		Speed_Feet_per_hour = Speed_Metres_per_second + 60,

		Speed_Feet_per_day = Speed_Metres_per_second + 70,
		
		Speed_Miles_per_hour = Speed_Metres_per_second + 80,
		
		Speed_Miles_per_day = Speed_Metres_per_second + 90,
		
		/// <summary>
		/// Evaluates to 26100, the highest speed value.
		/// </summary>
		Speed_Knots = Speed_Metres_per_second + 100,
		#endregion Speed

		#region Lay rate
		//27000...27999

		Lay_rate_Seconds_per_metre = 27000,

		/// <summary>
		/// Lay rate uses the literals 27000, 27010 and 27020 rather than an offset expression.
		/// </summary>
		Lay_rate_Days_per_kilometre = 27010,
		
		Lay_rate_Days_per_mile = 27020,

		#endregion Lay rate

		#region Stress
		//28000...28999
		
		Stress_Newtons_per_square_metre = 28000,

		/// <summary>
		/// Stress members step by 10 from 28000 to 28040.
		/// </summary>
		Stress_Kilonewtons_per_square_metre = Stress_Newtons_per_square_metre + 10,
		
		Stress_Newtons_per_square_millimetre = Stress_Newtons_per_square_metre + 20,
		
		Stress_Meganewtons_per_square_metre = Stress_Newtons_per_square_metre + 30,
		
		/// <summary>
		/// Evaluates to 28040. The psi member here has no absolute or gauge suffix, unlike its
		/// counterparts at 9040 and 10020.
		/// </summary>
		Stress_Pounds_per_square_inch = Stress_Newtons_per_square_metre + 40,
		#endregion Stress

		#region Radiation
		//29000...29999
		
		Radiation_Watts_per_square_metre = 29000,

		/// <summary>
		/// Evaluates to 29010, the second and last radiation member.
		/// </summary>
		Radiation_British_thermal_units_per_hour_per_square_foot = Radiation_Watts_per_square_metre + 10,
		#endregion Radiation

		#region Specific Heat Capacity
		//30000...30999
		
		Specific_heat_capacity_Joules_per_kilogram_per_Kelvin = 30000,

		/// <summary>
		/// Specific heat capacity uses the literals 30000 to 30030.
		/// </summary>
		Specific_heat_capacity_Kilojoules_per_kilogram_per_Kelvin = 30010,
		
		Specific_heat_capacity_British_thermal_units_per_pound_per_degree_Fahrenheit = 30020,
		
		Specific_heat_capacity_Calories_per_gram_per_degree_Centigrade = 30030,
		#endregion Specific Heat Capacity

		#region Heat Duty
		//31000...31999
		
		Heat_duty_Watts = 31000,

		/// <summary>
		/// Heat duty repeats the watt-based unit names of mechanical power, but as 31000 plus an
		/// offset. Watts are 7000 there and 31000 here.
		/// </summary>
		Heat_duty_Kilowatts = Heat_duty_Watts + 10,
		
		Heat_duty_Megawatts = Heat_duty_Watts + 20,
		
		Heat_duty_British_thermal_units_per_second = Heat_duty_Watts + 30,
		
		Heat_duty_British_thermal_units_per_minute = Heat_duty_Watts + 40,
		
		Heat_duty_British_thermal_units_per_hour = Heat_duty_Watts + 50,

		/// <summary>
		/// The thousand and million BTU-per-hour members take 31060 and 31070.
		/// </summary>
		Heat_duty_Thousands_British_thermal_units_per_hour = Heat_duty_Watts + 60,

		Heat_duty_Millions_British_thermal_units_per_hour = Heat_duty_Watts + 70,
		#endregion Heat Duty

		#region Heat Transfer Coefficient
		//32000...32999
		
		Heat_transfer_coefficient_Watts_per_square_metre_Kelvin = 32000,

		/// <summary>
		/// Evaluates to 32010. The kilowatt member at 32013 fits between this one and the Btu
		/// member at 32020.
		/// </summary>
		Heat_transfer_coefficient_Watts_per_square_metre_degree_Centigrade = 32010,

		Heat_transfer_coefficient_kilowatts_per_square_metre_degree_Centigrade = 32013,

		/// <summary>
		/// Evaluates to 32020, the last heat transfer coefficient member.
		/// </summary>
		Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit = 32020,
		#endregion Heat transfer coefficient

		#region Heat Transfer Resistance
		//33000...33999
		
		Heat_transfer_resistance_Square_metre_Kelvin_per_Watt = 33000,
		
		/// <summary>
		/// Heat transfer resistance uses the literals 33000 to 33020.
		/// </summary>
		Heat_transfer_resistance_Square_metre_degree_Centigrade_per_Watt = 33010,
		
		Heat_transfer_resistance_Hour_square_feet_degree_Fahrenheit_per_Btu = 33020,
		#endregion Heat Transfer Resistance

		#region Thermal Conductivity
		//34000...34999
		
		Thermal_conductivity_Watts_per_metre_per_Kelvin = 34000,

		/// <summary>
		/// Evaluates to 34010, the second and last thermal conductivity member.
		/// </summary>
		Thermal_conductivity_British_thermal_units_per_hour_per_foot_per_degree_Fahrenheit = 34010,
		#endregion Thermal Conductivity

		#region Viscosity
		//35000...35999
		
		Viscosity_Newton_second_per_square_metre = 35000,

		/// <summary>
		/// Viscosity uses the literals 35000 to 35030.
		/// </summary>
		Viscosity_Centipoise = 35010,

		Viscosity_Millipascal_seconds = 35020,

		Viscosity_Pounds_per_second_per_foot = 35030,
		#endregion Viscosity

		#region Oil well productivity
		//36000...36999
		
		Oil_well_productivity_Cubic_metres_per_well = 36000,

		/// <summary>
		/// 36002 and 36004 place the thousands and millions of cubic metres between 36000 and the
		/// barrel member at 36010, so the barrel members stay at 36010 to 36030.
		/// </summary>
		Oil_well_productivity_Thousands_of_cubic_metres_per_well = 36002,
		
		Oil_well_productivity_Millions_of_cubic_metres_per_well = 36004,

		Oil_well_productivity_Barrels_per_well = 36010,
		
		Oil_well_productivity_Thousands_of_barrels_per_well = 36020,
		
		Oil_well_productivity_Millions_of_barrel_per_well = 36030,
		#endregion Oil well productivity

		#region Oil well peak flow
		//37000...37999
		
		Oil_well_peak_flow_Cubic_metres_per_second = 37000,

		/// <summary>
		/// Oil well peak flow uses literal values in the 37000 block.
		/// </summary>
		Oil_well_peak_flow_Cubic_metres_per_day = 37010,
		
		Oil_well_peak_flow_Thousands_of_cubic_metres_per_day = 37020,

		/// <summary>
		/// 37024 fits between the thousands-per-day member at 37020 and the barrels-per-day member
		/// at 37030.
		/// </summary>
		Oil_well_peak_flow_Millions_of_cubic_metres_per_year = 37024,

		Oil_well_peak_flow_Barrels_per_day = 37030,
		
		Oil_well_peak_flow_Thousands_of_barrels_per_day = 37040,
		
		Oil_well_peak_flow_Thousands_of_barrels_per_year = 37050,
		
		/// <summary>
		/// Evaluates to 37060, the highest oil-well peak-flow value.
		/// </summary>
		Oil_well_peak_flow_Millions_of_barrels_per_year = 37060,
		#endregion Oil well peak flow

		#region Oil reservoir drainage factor
		//38000...38999
		
		Oil_reservoir_drainage_factor_Cubic_metres_per_square_metre = 38000,

		/// <summary>
		/// 38007 places the million-cubic-metre member between 38000 and the barrel members, which
		/// start at 38010.
		/// </summary>
		Oil_reservoir_drainage_factor_Million_cubic_metre_per_square_kilometre = 38007,

		Oil_reservoir_drainage_factor_Millions_of_barrels_per_square_kilometre = 38010,
		
		Oil_reservoir_drainage_factor_Millions_of_barrels_per_square_mile = 38020,
		
		Oil_reservoir_drainage_factor_Thousands_of_barrels_per_acre = 38030,
		
		Oil_reservoir_drainage_factor_Millions_of_barrels_per_acre = 38040,
		#endregion Oil reservoir drainage factor

		#region Gas oil ratio
		//39000...39999
		
        // 'Gas Oil Ratio (GOR) where Oil is the Liquid, not Gas'
		Gas_oil_ratio_Standard_cubic_metres_per_cubic_metre = 39000,

		/// <summary>
		/// The gas-oil ratio members per barrel take 39010 and 39020.
		/// </summary>
		Gas_oil_ratio_Standard_cubic_metres_per_barrel = 39010,

		Gas_oil_ratio_Standard_cubic_feet_per_barrel = 39020,

		/// <summary>
		/// The normal-cubic-metre ratios jump to 39070 and 39080; no member takes 39030 to 39060.
		/// </summary>
		Gas_oil_ratio_normal_cubic_metres_per_cubic_metre = 39070,

		Gas_oil_ratio_normal_cubic_metres_per_barrel = 39080,

        #endregion Gas oil ratio

		#region Gas well productivity
		//40000...40999
		
		Gas_well_productivity_Standard_cubic_metres_per_well = 40000,

		/// <summary>
		/// Standard-cubic-metre members take 40000 to 40030, and standard-cubic-feet members take
		/// 40040 to 40070.
		/// </summary>
		Gas_well_productivity_Thousands_of_standard_cubic_metres_per_well = 40010,
		
		Gas_well_productivity_Millions_of_standard_cubic_metres_per_well = 40020,
		
		Gas_well_productivity_Billions_of_standard_cubic_metres_per_well = 40030,
		
		Gas_well_productivity_Standard_cubic_feet_per_well = 40040,
		
		Gas_well_productivity_Thousands_of_standard_cubic_feet_per_well = 40050,
		
		Gas_well_productivity_Millions_of_standard_cubic_feet_per_well = 40060,
		
		Gas_well_productivity_Billions_of_standard_cubic_feet_per_well = 40070,

		/// <summary>
		/// Normal-cubic-metre members are each 100 above the standard member with the same
		/// multiplier: 40000→40100, 40010→40110, 40020→40120, 40030→40130.
		/// </summary>
		Gas_well_productivity_normal_cubic_metres_per_well = 40100,
		
		Gas_well_productivity_Thousands_of_normal_cubic_metres_per_well = 40110,

		Gas_well_productivity_Millions_of_normal_cubic_metres_per_well = 40120,
		
		Gas_well_productivity_Billions_of_normal_cubic_metres_per_well = 40130,
		#endregion Gas well productivity

		#region Gas well peak flow
		//41000...41999
		
		Gas_well_peak_flow_Standard_cubic_metres_per_second = 41000,

		/// <summary>
		/// Standard-cubic-metre peak-flow members take 41000 to 41040, and cubic-feet members take
		/// 41050 to 41100.
		/// </summary>
		Gas_well_peak_flow_Thousands_of_standard_cubic_metres_per_day = 41010,
		
		Gas_well_peak_flow_Millions_of_standard_cubic_metres_per_day = 41020,
		
		Gas_well_peak_flow_Millions_of_standard_cubic_metres_per_year = 41030,
		
		Gas_well_peak_flow_Billions_of_standard_cubic_metres_per_year = 41040,
		
		Gas_well_peak_flow_Standard_cubic_feet_per_day = 41050,

		Gas_well_peak_flow_Thousands_of_standard_cubic_feet_per_day = 41060,

		Gas_well_peak_flow_Millions_of_standard_cubic_feet_per_day = 41070,

		Gas_well_peak_flow_Billions_of_standard_cubic_feet_per_day = 41080,
		
		Gas_well_peak_flow_Millions_of_standard_cubic_feet_per_year = 41090,
		
		/// <summary>
		/// Evaluates to 41100, the last standard peak-flow member.
		/// </summary>
		Gas_well_peak_flow_Billions_of_standard_cubic_feet_per_year = 41100,
		#endregion Gas well peak flow

		#region Normalflow
		/// <summary>
		/// Normal-cubic-metre peak-flow members stay inside the 41000 block, each 200 above its
		/// standard counterpart: 41000→41200, 41040→41240.
		/// </summary>
		Gas_well_peak_flow_normal_cubic_metres_per_second = 41200,

		Gas_well_peak_flow_Thousands_of_normal_cubic_metres_per_day = 41210,
		
		Gas_well_peak_flow_Millions_of_normal_cubic_metres_per_day = 41220,
		
		Gas_well_peak_flow_Millions_of_normal_cubic_metres_per_year = 41230,
		
		/// <summary>
		/// Evaluates to 41240, from the standard billions-per-year member at 41040 plus 200.
		/// </summary>
		Gas_well_peak_flow_Billions_of_normal_cubic_metres_per_year = 41240,
		#endregion Normaflow

		#region Gas reservoir drainage factor
		//42000...42999
		
		Gas_reservoir_drainage_factor_Standard_cubic_metres_per_square_metre = 42000,

		/// <summary>
		/// Gas reservoir drainage factor members step by 10 from 42000 to 42050.
		/// </summary>
		Gas_reservoir_drainage_factor_Billions_of_standard_cubic_metres_per_square_kilometre = 42010,
		
		Gas_reservoir_drainage_factor_Billions_of_standard_cubic_feet_per_square_kilometre = 42020,
		
		Gas_reservoir_drainage_factor_Billions_of_standard_cubic_feet_per_square_mile = 42030,
		
		Gas_reservoir_drainage_factor_Millions_of_standard_cubic_feet_per_acre = 42040,
		
		Gas_reservoir_drainage_factor_Billions_of_standard_cubic_feet_per_acre = 42050,
		#endregion Gas reservoir drainage factor

		#region Normal drainage factor
		/// <summary>
		/// Evaluates to 42060, the standard member at 42000 plus 60; the next member follows the
		/// same rule, 42010 + 60 = 42070.
		/// </summary>
		Gas_reservoir_drainage_factor_normal_cubic_metres_per_square_metre = 42060,
		
		Gas_reservoir_drainage_factor_Billions_of_normal_cubic_metres_per_square_kilometre = 42070,
		#endregion Normal drainage factor

		#region Liquid gas ratio
		//43000...43999
		
		Liquid_gas_ratio_Cubic_metres_per_standard_cubic_metre = 43000,

		/// <summary>
		/// Liquid-gas ratio members with standard gas volumes take 43000 to 43050.
		/// </summary>
		Liquid_gas_ratio_Cubic_metres_per_thouand_standard_cubic_metres = 43010,
		
		Liquid_gas_ratio_Cubic_metres_per_million_standard_cubic_metres = 43020,
		
		Liquid_gas_ratio_Barrels_per_standard_cubic_foot = 43030,
		
		Liquid_gas_ratio_Barrels_per_thousand_standard_cubic_feet = 43040,
		
		Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet = 43050,
		#endregion Liquid gas ratio

		#region Normal gas
		/// <summary>
		/// Normal-cubic-metre ratios are each the standard counterpart plus 60: 43000→43060,
		/// 43010→43070, 43020→43080.
		/// </summary>
		Liquid_gas_ratio_Cubic_metres_per_normal_cubic_metre = 43060,
		
		Liquid_gas_ratio_Cubic_metres_per_thousand_normal_cubic_metres = 43070,
		
		Liquid_gas_ratio_Cubic_metres_per_million_normal_cubic_metres = 43080,
		#endregion Normal gas

		#region Gas standard volume
		//45000...45999
		
		Gas_standard_volume_Standard_cubic_metres = 45000,

		/// <summary>
		/// No member takes 44000 to 44999, so the values jump from 43080 to this block at 45000.
		/// </summary>
		Gas_standard_volume_Thousand_standard_cubic_metres = 45010,
		
		Gas_standard_volume_Million_standard_cubic_metres = 45020,

		Gas_standard_volume_Billion_standard_cubic_metres = 45030,
		
		Gas_standard_volume_Standard_cubic_feet = 45040,
		
		Gas_standard_volume_Thousand_standard_cubic_feet = 45050,
		
		Gas_standard_volume_Millions_standard_cubic_feet = 45060,
		
		Gas_standard_volume_Billions_standard_cubic_feet = 45070,

		/// <summary>
		/// Evaluates to 45080, the last standard-volume member.
		/// </summary>
		Gas_standard_volume_Trillions_standard_cubic_feet = 45080,
		#endregion Gas standard volume

		#region Gas Normal volume
		/// <summary>
		/// Normal-volume members are each 100 above the standard-cubic-metre member with the same
		/// multiplier: 45000→45100, 45030→45130.
		/// </summary>
		Gas_normal_volume_normal_cubic_metres = 45100,
		
		Gas_normal_volume_Thousand_normal_cubic_metres = 45110,
		
		Gas_normal_volume_Million_normal_cubic_metres = 45120,

		Gas_normal_volume_Billion_normal_cubic_metres = 45130,
		#endregion Gas normal volume

		#region Gas concentration
		//46000...46999
		
		Gas_concentration_Percentage = 46000,
		
		/// <summary>
		/// Parts per million has four separate IDs, under different quantities: 46010 here, 61000,
		/// 71000 and 72020.
		/// </summary>
		Gas_concentration_Parts_per_million = 46010,
		#endregion Gas concentration

		#region Transformer_rating_volt_amps
		//47000...47999

		Transformer_rating_volt_amps = 47000,

		/// <summary>
		/// Evaluates to 47010, the second and last transformer rating member.
		/// </summary>
		Transformer_rating_kilovolt_amps = 47010,

		#endregion Transformer_rating_volt_amps

		#region Voltage
		//48000...48999

		Voltage_Volts = 48000,

		/// <summary>
		/// Voltage uses the literals 48000, 48010 and 48020.
		/// </summary>
		Voltage_kiloVolts = 48010,
		

        Voltage_MegaVolts = 48020,

		#endregion Voltage
		
		#region Mass per power
		//49000...49999

		Mass_per_power_Kilograms_per_Watt = 49000,
		
		/// <summary>
		/// Mass per power uses the literals 49000 to 49020.
		/// </summary>
		Mass_per_power_Tonnes_per_Megawatt = 49010,
		
		Mass_per_power_Tons_per_horsepower = 49020,
		#endregion Mass per power

		#region Temperature Delta
		//50000...50999

		Temperature_delta_Degrees_Centigrade = 50000,
	
		/// <summary>
		/// Temperature differences form their own block at 50000, apart from the absolute
		/// temperatures at 8000 to 8030. Celsius and Fahrenheit temperatures convert with an
		/// offset, while differences convert by a factor alone, and the separate IDs let code tell
		/// the two cases apart.
		/// </summary>
		Temperature_delta_Degrees_Fahrenheit = 50010,
		#endregion Temperature Delta

		#region Water content of gas
		//51000...51999

		Water_content_of_gas_Kilogram_per_standard_cubic_metre = 51000,
	
		/// <summary>
		/// Evaluates to 51010. The kilogram-per-million-standard-cubic-foot member at 51017 fits
		/// between this one and the pound member at 51020.
		/// </summary>
		Water_content_of_gas_Kilogram_per_million_standard_cubic_metre = 51010,

		Water_content_of_gas_Kilogram_per_million_standard_cubic_foot = 51017,

		Water_content_of_gas_Pound_per_standard_cubic_foot = 51020,
		
		Water_content_of_gas_Pound_per_million_standard_cubic_foot = 51030,

		/// <summary>
		/// The normal-cubic-metre members take 51040 and 51050, after the pound members.
		/// </summary>
		Water_content_of_gas_Kilogram_per_normal_cubic_metre = 51040,

		Water_content_of_gas_Kilogram_per_million_normal_cubic_metre = 51050,

		#endregion Water content of gas

		#region Man time per year
		//52000...52999

		Man_time_per_year_mhr_per_year = 52000,
	
		/// <summary>
		/// Evaluates to 52010. No member takes 53000 to 54999, so the next block starts at 55000.
		/// </summary>
		Man_time_per_year_mday_per_year = 52010,
		#endregion Man_time_per_year
		
		#region Man time per area
		//55000..55999
		
		Man_time_per_area_Man_time_per_square_metre = 55000,
		
		/// <summary>
		/// Man time per area uses the literals 55000 to 55020.
		/// </summary>
		Man_time_per_area_Man_time_per_square_foot = 55010,

		Man_time_per_area_Man_time_per_square_yard = 55020,
		#endregion Man time per area

		#region Man time per volume
		//56000...56999

		Man_time_per_volume_Man_time_per_cubic_metre = 56000,
		
		/// <summary>
		/// Evaluates to 56010, the second and last man-time-per-volume member.
		/// </summary>
		Man_time_per_volume_Man_time_per_cubic_foot = 56010,
		#endregion Man time per volume

		#region Heating_value_mass
		//57000...57999

		Heating_value_mass_joule_per_kilogram = 57000,

		/// <summary>
		/// Heating value by mass uses the literals 57000 to 57040.
		/// </summary>
		Heating_value_mass_kilojoule_per_kilogram = 57010,
		
		Heating_value_mass_British_thermal_unit_per_pound = 57020,
		
		Heating_value_mass_calorie_per_pound = 57030,

		Heating_value_mass_kilocalorie_per_pound = 57040,
		#endregion Heating_value_mass

		#region Heating value - standard volume gas
		//58000...58999

		Heating_value_standard_volume_gas_joules_per_standard_cubic_metre = 58000,

		/// <summary>
		/// Standard-volume heating values take 58000 to 58040.
		/// </summary>
		Heating_value_standard_volume_gas_kilojoules_per_standard_cubic_metre = 58010,
		
		Heating_value_standard_volume_gas_megajoules_per_standard_cubic_metre = 58020,
		
		Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot = 58030,

		Heating_value_standard_volume_gas_Thousand_British_thermal_unit_per_standard_cubic_foot = 58040,
		
		/// <summary>
		/// Normal-cubic-metre heating values are each 50 above the standard counterpart:
		/// 58000→58050, 58010→58060, 58020→58070.
		/// </summary>
		Heating_value_standard_volume_gas_joules_per_normal_cubic_metre = 58050,
		
		Heating_value_standard_volume_gas_kilojoules_per_normal_cubic_metre = 58060,
		
		Heating_value_standard_volume_gas_megajoules_per_normal_cubic_metre = 58070,
		#endregion Heating value - standard volume gas

		#region Temperature gradient
		//59000...59999

		Temperature_gradient_degree_Centigrade_per_metre = 59000,

		/// <summary>
		/// Temperature gradient uses the literals 59000 to 59030.
		/// </summary>
		Temperature_gradient_degree_Centigrage_per_100_metre = 59010,

		Temperature_gradient_degree_Fahrenheit_per_foot = 59020,
		
		Temperature_gradient_degree_Fahrenheit_per_100_foot = 59030,
		#endregion Temperature gradient

		#region Bulk factor
		//60000..60999
		
		Bulk_factor_tankage_density_kilogram_per_cubic_metre = 60000,

		/// <summary>
		/// Bulk factor uses the literals 60000 to 60040.
		/// </summary>
		Bulk_factor_tankage_density_tonne_per_cubic_metre = 60010,

		Bulk_factor_tankage_density_tonne_per_hundred_cubic_metre = 60020,

		Bulk_factor_tankage_density_ton_per_cubic_foot = 60030,

		Bulk_factor_tankage_density_ton_per_thousand_cubic_foot = 60040,

		#endregion bulk factor

		/// <summary>
		/// This member stands alone at 61000 outside any region, and it is the only member in the
		/// 61000 block.
		/// </summary>
		Liquid_concentration_parts_per_million = 61000,

		#region Power per mass
		//62000...62999
		Power_per_mass_watt_per_kilogram = 62000,
		
		/// <summary>
		/// Power per mass uses the literals 62000 to 62060.
		/// </summary>
		Power_per_mass_kilowatt_per_kilogram = 62010,
		
		Power_per_mass_kilowatt_per_tonne = 62020,
		
		Power_per_mass_megawatt_per_tonne = 62030,
		
		Power_per_mass_horse_power_imperial_550_ft_lbs_per_ton = 62040,
		
		Power_per_mass_British_thermal_unit_per_minute_per_pound = 62050,
		
		Power_per_mass_British_thermal_unit_per_minute_per_ton = 62060,
		#endregion Power per mass

		#region Area per mass
		//63000...63999
		
		Area_per_mass_square_metre_per_kg = 63000,

		/// <summary>
		/// Area per mass uses the literals 63000 to 63030.
		/// </summary>
		Area_per_mass_square_metre_per_tonne = 63010,

		Area_per_mass_square_foot_per_ton = 63020,

		Area_per_mass_square_yard_per_ton = 63030,

		#endregion Area per mass

		#region Man time per day
		//64000...64999
		
		Man_time_per_day_mhr_per_day = 64000,
		
		/// <summary>
		/// Evaluates to 64010, the second and last man-time-per-day member.
		/// </summary>
		Man_time_per_day_mday_per_day = 64010,
		#endregion Man time per day

		#region Volume per mass
		//65000...65999

		Volume_per_mass_Cubic_metre_per_kilogram = 65000,
		
		/// <summary>
		/// Volume per mass uses the literals 65000 to 65030.
		/// </summary>
		Volume_per_mass_Cubic_metre_per_te = 65010,

		Volume_per_mass_Cubic_foot_per_pound = 65020,

		Volume_per_mass_Cubic_foot_per_ton = 65030,
		#endregion Volume per mass

		#region Construction rate
		//66000...66999
		
		Construction_rate_length_second_per_meter = 66000,
		
		/// <summary>
		/// Construction rate uses the literals 66000 to 66020.
		/// </summary>
		Construction_rate_length_day_per_meter = 66010,
		
		Construction_rate_length_day_per_foot = 66020,		
		#endregion Construction rate

		#region LNGFlowrate
		//67000...67999
		
		LNG_flowrate_cubic_metre_per_second = 67000,
		
		/// <summary>
		/// 67007 and 67037 are off the step-of-10 grid, placed just below 67010 and 67040.
		/// </summary>
		LNG_flowrate_cubic_metre_per_hour = 67007,
		
		LNG_flowrate_cubic_metre_per_day = 67010,
		
		LNG_flowrate_thousand_cubic_metre_per_day = 67020,
		
		LNG_flowrate_million_cubic_metre_per_year = 67030,
		
		LNG_flowrate_cubic_foot_per_second = 67037,
		
		LNG_flowrate_cubic_foot_per_day = 67040,
		
		LNG_flowrate_thousand_cubic_foot_per_day = 67050,
		
		LNG_flowrate_million_cubic_foot_per_year = 67060,
		
		LNG_flowrate_barrel_per_day = 67070,
		
		LNG_flowrate_thousand_barrel_per_day = 67080,
		
		LNG_flowrate_million_barrel_per_year = 67090,
		
		/// <summary>
		/// After 67090 the values jump to 67201, 67211, 67221 and 67231, ending in 1 rather than 0.
		/// They still lie inside 67000 to 67999 and keep ascending.
		/// </summary>
		LNG_flowrate_million_barrel_per_day = 67201,
		
		LNG_flowrate_billion_barrel_per_day = 67211,
		
		LNG_flowrate_U_S__gallon_per_minute = 67221,
		
		LNG_flowrate_U_S__gallon_per_hour = 67231,
		#endregion LNG flowrate

		#region Pressure change
		//68000...68999
		
		Pressure_change_newton_per_square_metre = 68000,
		
		/// <summary>
		/// Pressure change uses literals from 68000 in steps of 10, following the order of the 9000
		/// pressure block as far as torr.
		/// </summary>
		Pressure_change_kilonewton_per_square_metre = 68010,
		
		Pressure_change_newton_per_square_millimetre = 68020,
		
		Pressure_change_kilogram_force_per_square_centimetre = 68030,
		
		Pressure_change_pound_per_square_inch = 68040,
		
		Pressure_change_atmosphere = 68050,
		
		Pressure_change_bar = 68060,
		
		Pressure_change_millibar = 68070,
		
		Pressure_change_millimetre_water = 68080,
		
		Pressure_change_millimetre_mercury = 68090,
		
		Pressure_change_inch_water = 68100,
		
		Pressure_change_inch_mercury = 68110,
		
		/// <summary>
		/// Evaluates to 68120, matching the torr member's offset of 120 in the 9000 block.
		/// </summary>
		Pressure_change_torr = 68120,

		/// <summary>
		/// Among the pressure blocks, only this one has pascal, kilopascal and megapascal members,
		/// at 68130 to 68150.
		/// </summary>
		Pressure_change_Pascal = 68130,

		Pressure_change_kilopascal = 68140,

		Pressure_change_megapascal = 68150,
		#endregion Pressure change

		#region Material volume per length
		//69000...69999
		
		Material_volume_per_length_cubic_metre_per_metre = 69000,
		
		/// <summary>
		/// Material volume per length uses the literals 69000 to 69030.
		/// </summary>
		Material_volume_per_length_cubic_metre_per_100_metre = 69010,
		
		Material_volume_per_length_cubic_foot_per_foot = 69020,
		
		Material_volume_per_length_cubic_foot_per_100_foot = 69030,
		#endregion Material volume per length

		#region Mass per time
		//70000...70999
		
		Mass_per_time_kilogram_per_second = 70000,
		
		/// <summary>
		/// Mass per time repeats unit names from mass flow under new IDs: kilograms per second is
		/// 15000 there and 70000 here, and tonnes per hour is 15040 there and 70010 here.
		/// </summary>
		Mass_per_time_tonne_per_hour = 70010,
		
		Mass_per_time_tonne_per_day = 70020,
		
		Mass_per_time_ton_per_hour = 70030,
		
		Mass_per_time_ton_per_day = 70040,
		#endregion Mass per time

		#region Chemical injection dosage rate
		//71000...71999
		
		Chemical_injection_dosage_rate_parts_per_million = 71000,
		#endregion Chemical dosage rate

		#region Mercury concentration in gas
		//72000...72999

		Mercury_concentration_in_gas_microgram_per_normal_cubic_metre = 72000,
		
		/// <summary>
		/// Mercury concentration uses the literals 72000 to 72030.
		/// </summary>
		Mercury_concentration_in_gas_nanogram_per_normal_cubic_metre = 72010,
		
		Mercury_concentration_in_gas_parts_per_million = 72020,
		
		Mercury_concentration_in_gas_parts_per_billion = 72030,
		#endregion Mercury concentration in gas

		#region Fuel consumption
		//73000...74999
		
		Fuel_consumption_mass_in_kilograms_per_100_kilometres = 73000,
		
		/// <summary>
		/// At 74000, this member's value / 1000 is 74, unlike the 73 of the other member in its
		/// region, so a test for 73 alone misses it.
		/// </summary>
		Fuel_consumption_volume_in_litres_per_100_kilometres = 74000,
		#endregion Fuel consumption

		#region Emissions per gas volume
		//75000...75999
		
		Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet = 75000,
		
		/// <summary>
		/// Evaluates to 75010, the second and last emissions-per-gas-volume member.
		/// </summary>
		Emissions_per_gas_volume_in_grams_per_million_standard_cubic_metre = 75010,
		#endregion Emissions per gas volume

		#region Emissions per event
		//76000...76999
		
		Emissions_per_event_gram_per_event = 76000,
		
		/// <summary>
		/// Emissions per event take 76000 to 76020: gram, kilogram, pound.
		/// </summary>
		Emissions_per_event_kilogram_per_event = 76010,
		
		Emissions_per_event_pound_per_event = 76020,
		#endregion Emissions per event

		#region Emissions per length per year
		//77000...77999
		
		Emissions_per_length_per_year_kilograms_per_kilometre_per_year = 77000,
		
		/// <summary>
		/// Emissions per length per year take 77000 to 77020.
		/// </summary>
		Emissions_per_length_per_year_grams_per_kilometre_per_year = 77010,
		
		Emissions_per_length_per_year_grams_per_mile_per_year = 77020,
		#endregion Emissions per length per year
		
		#region Emissions per unit per year
		//78000...78999
		
		Emissions_per_unit_per_year_grams_per_unit_per_year = 78000,
		
		/// <summary>
		/// Emissions per unit per year take 78000 to 78020, in the same gram, kilogram, pound
		/// order.
		/// </summary>
		Emissions_per_unit_per_year_kilogram_per_unit_per_year = 78010,
		
		Emissions_per_unit_per_year_pound_per_unit_per_year = 78020,
		#endregion Emissions per unit per year

		#region Emissions per year
		//79000...79999
		
		Emissions_per_year_grams_per_year = 79000,
		
		/// <summary>
		/// Emissions per year take 79000 to 79020, in the same order as the blocks above.
		/// </summary>
		Emissions_per_year_kilogram_per_year = 79010,
		
		Emissions_per_year_pound_per_year = 79020,
		#endregion Emissions per year

		#region Emissions per unit of energy
		//80000...80999
		
		Emissions_per_unit_of_energy_grams_per_kilowatt_hour = 80000,
		
		/// <summary>
		/// Evaluates to 80010, between the gram member at 80000 and the pound member at 80020.
		/// </summary>
		Emissions_per_unit_of_energy_kilogram_per_kilowatt_hour = 80010,
		
		/// <summary>
		/// This last member has no trailing comma, so adding a member after it needs a comma here
		/// first.
		/// </summary>
		Emissions_per_unit_of_energy_pound_per_kilowatt_hour = 80020
		#endregion Emissions per unit of energy
	}
}
