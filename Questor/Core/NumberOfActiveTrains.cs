using System;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Calculates the number of compressor trains active, according to known quantity of trains and the duty of each train.
	/// 
	/// Calculation taken from:
	/// Compression System Model Q-2005 Version 1.0
	/// </summary>
	public static class NumberOfActiveTrains
	{
		/// <summary>
		/// Calculates the number of compressor trains active, according to known quantity of trains and the duty of each train.
		/// </summary>
		/// <param name="DutyPerTrainPc">A double value representing the stage duty for each compressor train, expresed as a percentage with 100 as 100%.</param>
		/// <param name="NumberOfTrainsInstalled">An integer value representing the total number of trains associated with the compression stage.</param>
		/// <returns>An integer value.</returns>
		public static int Calculate(double DutyPerTrainPc, int NumberOfTrainsInstalled)
		{
			// Required duty defaults to 100%, the whole stage duty.
			return Calculate(DutyPerTrainPc, NumberOfTrainsInstalled, 100.0);
		}

		/// <param name="RequiredDutyPc">A double value representing a desired stage duty, expressed as a percentage with 100 as 100%.</param>
		public static int Calculate(double DutyPerTrainPc, int NumberOfTrainsInstalled, double RequiredDutyPc)
		{
			// Zero or negative per-train duty returns 0 trains instead of dividing by zero.
			if (DutyPerTrainPc <= 0.0) return 0;

			//
			// 0.96 is apparently a magic number that enables this calc to work.
			//
			int NumActiveTrains = Maths.RoundUp(RequiredDutyPc * 0.96 / DutyPerTrainPc);
			// The 0.96 factor lets a stage just over whole-train capacity use fewer trains. At 48%
			// per train, 100·0.96/48 is exactly 2, against 2.08 without the factor. The result is
			// capped at the installed count.
			if (NumActiveTrains > NumberOfTrainsInstalled)
				return NumberOfTrainsInstalled;
          
			return NumActiveTrains;
		}
	}
}
