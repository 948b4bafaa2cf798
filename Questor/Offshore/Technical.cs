/*
 * Picks a default pipe-lay vessel for a pipeline from its diameter, water depth, length and
 * coating flags, using limits read from the global technical database. A reel ship is chosen only
 * for bare pipe within one of six diameter and length limit pairs; otherwise tiered diameter and
 * depth envelopes pick a laybarge type. Every choice then passes through ValidateLayVessel, which
 * swaps a vessel with no day rate in the regional cost database for another that has one, or for
 * None. UIValidLayVessels applies the same day-rate check to build a list of selectable vessels
 * with English names.
 */
using System;
using System.Collections.Specialized;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Offshore
{
	/// <summary>
	/// LAY VESSEL SELECTION
	/// 
	/// Laybarges:
	/// 		SLay, SLayDP, JLay, Solitaire
	/// Reel Barges:
	/// 		Reel Lay, Reel Lay DP, Steel Reel Lay
	/// 
	/// Input Parameters:
	/// 		Pipeline Size: Diameter
	/// 		Water Depth: (at route start)
	/// 		Pipeline Length:
	/// 		Weight Coating: Yes/No (True/False)
	/// 	
	/// Output Parameters:
	/// 		LayVessel: ETechnicalType
	/// 
	/// </summary>
	internal class Technical
	{
		/// <summary>
		/// The regional database supplies day rates for the validity check; the global database
		/// supplies the selection limits.
		/// </summary>
		readonly DBReader _costRegionalDatabase;
		readonly DBReader _technicalGlobalDatabase;		

		internal Technical(DBReader costRegionalDatabase,
			DBReader technicalGlobalDatabase)
		{
			_costRegionalDatabase = costRegionalDatabase;
			_technicalGlobalDatabase = technicalGlobalDatabase;
		}

		/// <summary>
		/// None is always valid, so None passes validation and appears in the selection list.
		/// </summary>
		private bool IsLayVesselValid( LinePipeLayVessel vessel )
		{
			// if none selected always return true
			if (vessel == LinePipeLayVessel.None)
			{
				return true;
			}
			// normal check against the valid day rates.
			var dayrate = new DayRate(_costRegionalDatabase);
			return dayrate.LaybargeVesselDayRateExists(vessel);
		}

		/// <summary>
		/// Keeps the requested vessel if valid; otherwise takes the first valid vessel with a
		/// higher enum value, then the lowest valid nonzero value below it, and None if neither
		/// exists. For instance, if value 3 is invalid, 4, 5 and so on are tried before 1 and 2.
		/// </summary>
		private LinePipeLayVessel ValidateLayVessel( LinePipeLayVessel unValidatedLinePipeLayVessel )
		{
			var returnedLayVessel = LinePipeLayVessel.None;
			if (IsLayVesselValid(unValidatedLinePipeLayVessel))
			{
				returnedLayVessel = unValidatedLinePipeLayVessel;
			}
			else
			{
				var foundOne = false;
				var vesselTypes = Enum.GetValues(LinePipeLayVessel.None.GetType());
				foreach (int vesselType in vesselTypes)
				{
					var layVessel = (LinePipeLayVessel)vesselType;
					if (vesselType > (int)unValidatedLinePipeLayVessel &&
						IsLayVesselValid(layVessel))
					{
						returnedLayVessel = layVessel;
						foundOne = true;
						break;
					}
				}
				if (!foundOne)
				{
					// This pass starts from the lowest value, so it returns the lowest valid
					// vessel below the request, not the nearest one.
					foreach (int vesselType in vesselTypes)
					{
						var layVessel = (LinePipeLayVessel)vesselType;
						if (vesselType != 0 && vesselType < (int)unValidatedLinePipeLayVessel && IsLayVesselValid(layVessel))
						{
							returnedLayVessel = layVessel;
							foundOne = true;
							break;
						}
					}
				}
				if (!foundOne)
				{
					returnedLayVessel = LinePipeLayVessel.None;
				}
			}
			return returnedLayVessel;
		}

		/// <summary>
		/// Weight coating or pipe-in-pipe insulation rules out the reel ship. Otherwise tiers are
		/// tried in order and the first tier whose diameter and depth limits both hold (inclusive)
		/// for any of its pairs wins: set 1 gives SLay, set 2 SLayDP, set 3 JLay.
		/// </summary>
		internal LinePipeLayVessel DefaultLayVessel(double diameterInches, double waterDepthM, double lengthKm,
			bool isWeightCoating, bool isTherePipeInPipeInsulation)
		{
			LinePipeLayVessel defaultLayVessel;
			if (UseReelShip(lengthKm, diameterInches) && !isWeightCoating && !isTherePipeInPipeInsulation)
			{
				defaultLayVessel = LinePipeLayVessel.ReelShipSteel;
			}
			else if ((diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSLayMaxDiameterInches, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSLayMaxWaterDepthM, QUnitID.Length_Metres))
				||
				(diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSLayDPMaxDiameterInches, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSLayDPMaxWaterDepthM, QUnitID.Length_Metres))
				||
				(diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselJLayMaxDiameterInches, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselJLayMaxWaterDepthM, QUnitID.Length_Metres)))
			{
				defaultLayVessel = LinePipeLayVessel.SLay;
			}
			else if ((diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSLayDPMaxDiameterInches2, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSLayDPMaxWaterDepthM2, QUnitID.Length_Metres))
				||
				(diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselJLayMaxDiameterInches2, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselJLayMaxWaterDepthM2, QUnitID.Length_Metres)))
			{
				defaultLayVessel = LinePipeLayVessel.SLayDP;
			}
			else if ((diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSLayDPMaxDiameterInches3, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSLayDPMaxWaterDepthM3, QUnitID.Length_Metres))
				||
				(diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselJLayMaxDiameterInches3, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselJLayMaxWaterDepthM3, QUnitID.Length_Metres)))
			{
				defaultLayVessel = LinePipeLayVessel.JLay;
			}
			else if ((diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSolitaireMaxDiameterInches, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSolitaireMaxWaterDepthM, QUnitID.Length_Metres))
				||
				(diameterInches <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSolitaireMaxDiameterInches2, QUnitID.Length_Inches) &&
				waterDepthM <= _technicalGlobalDatabase.GetItem(DataItem.LayVesselSolitaireMaxWaterDepthM2, QUnitID.Length_Metres)))
			{
				defaultLayVessel = LinePipeLayVessel.Solitaire;
			}
			else
			{
				// Anything beyond every envelope also gets Solitaire, so the Solitaire limits do
				// not change the result.
				defaultLayVessel = LinePipeLayVessel.Solitaire;
			}

			return ValidateLayVessel(defaultLayVessel);
		}

		/// <summary>
		/// The six limit pairs are tried in order, and the first whose diameter limit covers the
		/// pipe decides alone: for instance, if pair 1 allows 6 in and pair 2 allows 10 in up to 20
		/// km, an 8 in pipe 25 km long gives false without trying later pairs.
		/// </summary>
		private bool UseReelShip(double lengthKm, double diameterInches)
		{
			var diameterInchesMax = DataItem.LayVesselReelShipMaxDiameterInches;
			var lengthKmMax = DataItem.LayVesselReelShipMaxLengthKm;

			// Index 0 has no case, so it uses the unsuffixed limits set before the loop.
			for (var reelshipIndex = 0; reelshipIndex < 6; reelshipIndex++)
			{

				switch (reelshipIndex)
				{
					case 1:
						diameterInchesMax = DataItem.LayVesselReelShipMaxDiameterInches2;
						lengthKmMax = DataItem.LayVesselReelShipMaxLengthKm2;
						break;
					case 2:
						diameterInchesMax = DataItem.LayVesselReelShipMaxDiameterInches3;
						lengthKmMax = DataItem.LayVesselReelShipMaxLengthKm3;
						break;
					case 3:
						diameterInchesMax = DataItem.LayVesselReelShipMaxDiameterInches4;
						lengthKmMax = DataItem.LayVesselReelShipMaxLengthKm4;
						break;
					case 4:
						diameterInchesMax = DataItem.LayVesselReelShipMaxDiameterInches5;
						lengthKmMax = DataItem.LayVesselReelShipMaxLengthKm5;
						break;
					case 5:
						diameterInchesMax = DataItem.LayVesselReelShipMaxDiameterInches6;
						lengthKmMax = DataItem.LayVesselReelShipMaxLengthKm6;
						break;
				}

				var reelShipMaxDiameterInches = _technicalGlobalDatabase.GetItem(diameterInchesMax, QUnitID.Length_Inches);
				var reelShipMaxLengthKm = _technicalGlobalDatabase.GetItem(lengthKmMax, QUnitID.Length_Kilometres);

				if (diameterInches <= reelShipMaxDiameterInches)
				{
					if (lengthKm <= reelShipMaxLengthKm)
					{
						return true;
					}
					return false;
				}
			}

			return false;

		}

		/// <summary>
		/// Keys are enum values and values are English names, added in ascending enum order; None
		/// is always included.
		/// </summary>
		internal ListDictionary UIValidLayVessels()
		{
			var lidValidLayVessels = new ListDictionary();
			var vesselTypes = Enum.GetValues(LinePipeLayVessel.None.GetType());
			foreach (int vesselType in vesselTypes)
			{
				var layVessel = (LinePipeLayVessel)vesselType;
				if (IsLayVesselValid(layVessel))
				{
					lidValidLayVessels.Add(layVessel,
						OffshoreInstallation.LayVesselTypeStringEn(layVessel));
				}
			}
			return lidValidLayVessels;
		}
	}
}
