namespace RalnoTo.Questor.Offshore
{
	/// <summary>
	/// Riser length estimates in metres, one formula per termination type, from water depth in
	/// metres and nominal diameter in inches.
	/// </summary>
	public static class RiserLength
	{
		/// <summary>
		/// Only steel catenary and steel lazy wave use the diameter. Tie-ins, shore approaches,
		/// connector hubs and dummy protection ends have no riser, so they return 0; an enum value not listed throws.
		/// </summary>
		public static double CalculateRiserLengthM(TerminationTypeSpecific terminationTypeSpecific, double waterDepth_m, double riserNominalDiameter_in)
		{
			switch (terminationTypeSpecific)
			{
				case TerminationTypeSpecific.RiserSteelFixed:
				case TerminationTypeSpecific.RiserSteelRetrofit:
				case TerminationTypeSpecific.RiserTopTension:
					return CalculateSteelFixedRetrofitAndTopTensionRiserLengthM(waterDepth_m);
				case TerminationTypeSpecific.RiserFlexibleLazyS:
					return CalculateFlexibleLazySRiserLengthM(waterDepth_m);
				case TerminationTypeSpecific.RiserSteelLazyWave:
					return CalculateSteelLazyWaveRiserLengthM(waterDepth_m, riserNominalDiameter_in);
				case TerminationTypeSpecific.RiserSteelCatenary:
					return CalculateSteelCatenaryRiserLengthM(waterDepth_m, riserNominalDiameter_in);
				case TerminationTypeSpecific.RiserJTube:
					return CalculateJTubeRiserLengthM(waterDepth_m);
				case TerminationTypeSpecific.RiserSingleLegHybrid:
					return CalculateSingleLegHybridRiserLengthM(waterDepth_m);
				case TerminationTypeSpecific.PipelineTieInHotTap:
				case TerminationTypeSpecific.PipelineTieInToYPiece:
				case TerminationTypeSpecific.PipelineTieInManifoldPullIn:
				case TerminationTypeSpecific.PipelineTieInLayAwayConnection:
				case TerminationTypeSpecific.ShoreApproachShelvingBeach:
				case TerminationTypeSpecific.ShoreApproachCliffSeaWall:
				case TerminationTypeSpecific.ShoreApproachFjord:
				case TerminationTypeSpecific.SubseaTieInConnectorHub:
				case TerminationTypeSpecific.DummyProtection:
					return 0.0;
				default:
					throw new System.ArgumentOutOfRangeException(terminationTypeSpecific.ToString(), "Unhandled termination specific type in RiserLength.CalculateRiserLengthM()");
			}
		}

		private static double CalculateSteelFixedRetrofitAndTopTensionRiserLengthM(double waterDepth_m)
		{
			// The allowance is read from the technical data store in metres on every call. Steel
			// fixed, retrofit and top tension risers all get the same allowance.
			double requiredAdditionalRiserLength_m = DataAccess.JetDBReader.Technical.GetItem(DataAccess.DataItem.RiserLengthAdditional, Core.QUnitID.Length_Metres);

			return waterDepth_m + requiredAdditionalRiserLength_m;
		}

		private static double CalculateSteelCatenaryRiserLengthM(double waterDepth_m, double riserNominalDiameter_in)
		{
			// assumed bend angle 20 deg from horizontal
			double bendAngle_rad = 20.0 * (System.Math.PI / 180.0);
			// calculate min bend radius for given riser
			double minBendRadius_m = riserNominalDiameter_in * 7.3817 - 1.2016;
			// approximate catenary length
			double catenaryLength_m = waterDepth_m * 0.2;

			// A straight run from the seabed bend up to the surface, tilted 20 degrees, plus a
			// quarter arc at 1.2 times the bend radius, plus the catenary allowance. For a 10 in
			// riser the bend radius is 72.6 m.
			double supportedRiserLength_m = ((waterDepth_m - minBendRadius_m * 1.2) / System.Math.Cos(bendAngle_rad)) + ((System.Math.PI / 2.0) * (minBendRadius_m * 1.2) + catenaryLength_m);

			// Depth correction. Log needs depth above zero. For depths below about 36 m the
			// correction is negative.
			double additionalRiserLength_m = 214.05 * System.Math.Log(waterDepth_m) - 766.66;

			// Rounded up to a whole metre.
			return Core.Maths.RoundUp(supportedRiserLength_m + additionalRiserLength_m, 0);
		}

		private static double CalculateSteelLazyWaveRiserLengthM(double waterDepth_m, double riserNominalDiameter_in)
		{
			// assumed bend angle 12 deg from horizontal
			double bendAngle_rad = 12.0 * (System.Math.PI / 180.0);
			// min bend radius to achieve 12 deg of bend
			double minBendRadius_m = CalculateSlwrMinimumBendRadiusM(riserNominalDiameter_in);
			// slr supported riser length
			double supportedRiserLength_m = CalculateSlwrSupportedRiserLengthM(riserNominalDiameter_in, waterDepth_m);
			// catenary distance between bend and top of riser base
			double distBendToRiserBase_m = ((waterDepth_m - minBendRadius_m * 1.2) / System.Math.Cos(bendAngle_rad)) + supportedRiserLength_m;

			// Same style of log correction as the catenary, with its own constants. Depth must be
			// above zero.
			double riserLength_m = (214.01 * System.Math.Log(waterDepth_m) - 789) + distBendToRiserBase_m;

			//Lazy wave must be longer than vertical
			return (System.Math.Max(riserLength_m, waterDepth_m * 1.2));
		}

		/// <summary>
		/// Public so callers can reuse the lazy wave arc length outside the full riser calculation.
		/// </summary>
		public static double CalculateSlwrSupportedRiserLengthM(double riserNominalDiameter_in, double riserBaseWaterDepth_m)
		{
			// calculate min bend radius for given riser
			double minBendRadius_m = CalculateSlwrMinimumBendRadiusM(riserNominalDiameter_in);
			// riser spends up/down time at arc of 45deg
			double arcTime45deg = (10.0 * System.Math.PI / 4.0) * (minBendRadius_m * 1.2);
			// approximate the up/down time
			double approxUpDownTime = riserBaseWaterDepth_m * 0.2;

			return arcTime45deg + approxUpDownTime;
		}

		/// <summary>
		/// Goes negative for diameters under about 0.163 in. The steel catenary formula uses the
		/// same fit inline.
		/// </summary>
		public static double CalculateSlwrMinimumBendRadiusM(double riserNominalDiameter_in)
		{
			return riserNominalDiameter_in * 7.3817 - 1.2016;
		}

		/// <summary>
		/// Fixed length that does not depend on any input.
		/// </summary>
		public static double CalculateBuoyancyModuleLengthM()
		{
			return 2.9972;
		}

		/// <summary>
		/// The two branches meet at 600 m. The quadratic gives 600 × (1.825 − 0.378) = 868.2 m, and
		/// the linear branch starts at 870 m, so the length jumps by 1.8 m at the boundary.
		/// </summary>
		public static double CalculateFlexibleLazySRiserLengthM(double waterDepth_m)
		{
			if (waterDepth_m < 600.0)
			{
				return waterDepth_m * (1.825 - 0.00063 * waterDepth_m);
			}
			else
			{
				return 870.0 + (waterDepth_m - 600.0) * 1.01;
			}
		}

		private static double CalculateJTubeRiserLengthM(double waterDepth_m)
		{
			// J-tube length is depth plus 6%.
			return waterDepth_m * 1.06;
		}

		private static double CalculateSingleLegHybridRiserLengthM(double waterDepth_m)
		{
			// The depth minus 100 m term wins only above 200 m. At 150 m, 75 m (half the depth)
			// beats 50 m.
			return System.Math.Max(waterDepth_m - 100.0, waterDepth_m * 0.5);
		}
	}
}
