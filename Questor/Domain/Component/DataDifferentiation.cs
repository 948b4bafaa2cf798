/*
 * Picks offshore or onshore lookup keys for gas compression data, using a flag fixed at
 * construction. It also holds the cost and technical readers it is given and returns them
 * unchanged.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary> A class to separate off-shore data from on-shore data in tools dealing with both</summary>
	public class DataDifferentiation
	{
		/// <summary>
		/// Set once in the constructor; every lookup below branches on it.
		/// </summary>
		private bool _isOffshore;
		private DBReader _dbCostReader;
		private DBReader _dbTechReader;

		#region Enums
		internal enum GasCompItem
		{
			GasEngines = 3,
			K_Scrubber_design_factor = 4,
		}

		internal enum GasEngineTable
		{
			IsoPowerRating = 1,
			GenSetWeight = 2,
			GenSetCost = 3,
			GenSetArea = 4,
		}
		#endregion
	
		internal DataDifferentiation(bool isOffshore, DBReader dbCostReader, DBReader dbTechReader)
		{
			_isOffshore = isOffshore;
			_dbCostReader = dbCostReader;
			_dbTechReader = dbTechReader;
		}

		internal DBReader CostReader
		{ 
			get	{ return _dbCostReader ; } 
		}

		internal DBReader TechReader
		{ 
			get	{ return _dbTechReader ; } 
		}

		#region Data item methods
		/// <summary>
		/// Maps a gas compression item to the data item of the active data set; for example,
		/// K_Scrubber_design_factor gives ScrubberDesignFactorK offshore and KScrubberDesignFactor
		/// onshore.
		/// </summary>
		internal DataItem GasCompDataItem(GasCompItem item)
		{
			if (_isOffshore)
			{
				switch (item)
				{
					case GasCompItem.GasEngines:
						return DataItem.GasENGCostData;
					case GasCompItem.K_Scrubber_design_factor:
						return DataItem.ScrubberDesignFactorK;
				}
			}
			else
			{
				switch (item)
				{
					case GasCompItem.GasEngines:
						return DataItem.GasEngineDatabase01; //No Offshore alternative
					case GasCompItem.K_Scrubber_design_factor:
						return DataItem.KScrubberDesignFactor;
				}
			}
			// Reached only for values outside the enum's named members, in either data set; they
			// fall back to the onshore gas engine item.
			return DataItem.GasEngineDatabase01;
		}

		/// <summary>
		/// Returns a fixed integer for each gas engine table item, with one set of numbers for
		/// offshore and another for onshore.
		/// </summary>
		internal int ColumnItem(GasEngineTable item)
		{
			if (_isOffshore)
			{
				switch (item)
				{
					case GasEngineTable.IsoPowerRating:
						return 6976;
					case GasEngineTable.GenSetWeight:
						return 7576;
					case GasEngineTable.GenSetCost:
						return 7676;
					case GasEngineTable.GenSetArea:
						return 7776;
				}
			}
			else
			{
				switch (item)
				{
					case GasEngineTable.IsoPowerRating:
						return 9605261;
					case GasEngineTable.GenSetWeight:
						return 9605861;
					case GasEngineTable.GenSetCost:
						return 9605961;
					case GasEngineTable.GenSetArea:
						return 9606061;
				}
			}
			// Values outside the named members fall back to the onshore IsoPowerRating number,
			// whichever data set is active.
			return 9605261;
		}
		#endregion
	}

}
