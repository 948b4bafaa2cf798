/*
 * Sizes a pump set from flow capacity, differential pressure and efficiency. The constructors
 * store the inputs, compute hydraulic power, and then derive the number of trains and a sparing
 * percentage from that power. Property setters only store values, so after changing inputs a
 * caller must rerun CalculatePumpPower, CalculateTraining and CalculateSparing in that order,
 * since each step reads the field set by the step before it.
 */
using System;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using System.Windows.Forms;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using Core = RalnoTo.Questor.Core;


namespace RalnoTo.Questor.Domain.Component
{
	public class Pumps
	{
		private double _pumpDifferentialPressure_bar;
		private double _capacity_barrels_per_day;
		private double _pumpEfficiency;
		private RalnoTo.Questor.DataAccess.DBReader _dbTechGlobal;
		private double _pumpPower_megawatts;
		private int _sparing;
		private bool _gasEngine;
		private int _training;
		private double _maxDifferentialPressure_bar;
		
		/// <summary>
		/// The max differential pressure is assigned only after the chained constructor has already
		/// run the calculations, so training and sparing are calculated again here.
		/// </summary>
		public Pumps (RalnoTo.Questor.DataAccess.DBReader dbTechGlobal, double PumpDiffPressure_bar, double Capacity_barrels_per_day, double pumpEfficiency, bool GasEngine, double MaxDifferentialPressure_bar) : this(dbTechGlobal, PumpDiffPressure_bar, Capacity_barrels_per_day, pumpEfficiency, GasEngine)
		{
			_maxDifferentialPressure_bar = MaxDifferentialPressure_bar;
			this.CalculateTraining();
			this.CalculateSparing();
		}
		
		
		public Pumps (RalnoTo.Questor.DataAccess.DBReader dbTechGlobal, double PumpDiffPressure_bar, double Capacity_barrels_per_day, double pumpEfficiency, bool GasEngine)
		{
			this._pumpDifferentialPressure_bar = PumpDiffPressure_bar;
			this._capacity_barrels_per_day = Capacity_barrels_per_day;
			this._pumpEfficiency = pumpEfficiency;
			this._gasEngine = GasEngine;
			this._dbTechGlobal = dbTechGlobal;
			
			
			// Order matters here: training reads the power computed just before it, and sparing
			// reads the training.
			this.CalculatePumpPower();
			this.CalculateTraining();
			this.CalculateSparing();
			
		}
		
		public double Capacity_barrels_per_day {
			get {return _capacity_barrels_per_day;}
			set {_capacity_barrels_per_day = value;}
		}
		
		public bool GasEngine {
			get {return _gasEngine;}
			set {_gasEngine = value;}
		}
		
		public double PumpDifferentialPressure_bar {
			get {return _pumpDifferentialPressure_bar;}
			set {_pumpDifferentialPressure_bar = value;}
		}
		
		public double PumpPower_megawatts {
			get {return _pumpPower_megawatts;}
			set {_pumpPower_megawatts = value;}
		}
		
		public int Training {
			get {return _training;}
			set {_training = value;}
		}
		
		public int Sparing {
			get {return _sparing;}
			set {_sparing = value;}
		}
		
		public void CalculateTraining()
		{
			double value = this._pumpPower_megawatts;
			// When the differential pressure is above the maximum, trains are sized on the power
			// at that maximum instead of the stored power; the maximum stays 0 unless the
			// six-argument constructor assigns it.
			if (this._pumpDifferentialPressure_bar > this._maxDifferentialPressure_bar)
			{
				value = CalcPumpPower_megawatts(this._maxDifferentialPressure_bar);
			}
			
			// training = int(max(pumpPower_megawatts/5+2,2))
			this._training = (int)Math.Max(value / 5 + 2, 2);
		}
		
		public void CalculateSparing()
		{
			// sparing = 100 / max (training-1,1)
			this._sparing = 100 / Math.Max(this._training - 1, 1);
			
		}
		
		public void CalculatePumpPower ()
		{
			this._pumpPower_megawatts = CalcPumpPower_megawatts(this._pumpDifferentialPressure_bar);
		}
		private double CalcPumpPower_megawatts(double pumpDifferentialPressure_bar)
		{
			// Barrels per day are converted to m³/s, and m³/s times bar equals 0.1 MW, which is
			// why the result is divided by 10. For example, 0.2 m³/s at 100 bar with efficiency
			// 0.8 gives 2.5 MW.
			return Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolumeFlow).Convert(QUnitID.Liquid_volume_flow_Barrels_per_day, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, this._capacity_barrels_per_day) * pumpDifferentialPressure_bar / 10 / this._pumpEfficiency;
		}
	}
}
