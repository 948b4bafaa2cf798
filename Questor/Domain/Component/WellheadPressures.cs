/*
 * Estimates a default and a design wellhead pressure from reservoir pressure. For oil, the
 * hydrostatic head of a blended oil and gas column over the reservoir depth is subtracted first.
 * The result then loses standardOverPressure, is floored at that same value, and the design figure
 * is 5% above the default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core.Technical.HydraulicSystem;
using RalnoTo.Questor.Core.Technical.HydraulicSystem.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
	internal static class WellheadPressures
	{
		public static void Calculate(bool OilCase, 
		                             QValue reservoirPressure, 
		                             QValue reservoirDepth,
		                             QValue OilDensity,
		                             QValue gasOilRatio,
		                             out double defaultWhPBara, 
		                             out double designWhPBara)
		{
			double _reservoirPressure = reservoirPressure.ToDouble(Pressure.Bara);	//ppg_gradient_press

			if (OilCase)
			{
				double _reservoirDepth = reservoirDepth.ToDouble(Length.M);                                            //ppg_gradient_press

				// The gas gradient depends only on depth in metres; it is blended with the oil
				// density below.
				double gasGrad = 182.4 * _reservoirDepth / (2393.0 + 0.1185 * _reservoirDepth);	    //ppg_gradient_press

				double _OilDensity = OilDensity.ToDouble(Density.KgPerM3);		                                            //ppg_gradient_press

				double _gasOilRatio = gasOilRatio.ToDouble(GasDifferential.M3PerM3);		//ppg_gradient_press

				// froil weights oil density against gasGrad; with a zero gas-oil ratio it is
				// exactly 1, giving a pure oil column. Depth appears in a denominator, so it must
				// be non-zero.
				double froil = 5.6146 / (5.6146 + _gasOilRatio * (287.8 + 0.01425 * _reservoirDepth) / (29.25 * _reservoirDepth));                 //ppg_gradient_press
				double grad = _OilDensity * froil + (1 - froil) * gasGrad; //ppg_gradient_press
                // kg/m3 times m times 9.807 m/s2 gives Pa, and 1e-5 turns that into bar: 2000 m of
                // 800 kg/m3 fluid gives about 156.9 bar.
                double GHT = _reservoirDepth * grad * 9.807 * Math.Pow(10, -5);                                           //ppg_gradient_press

                _reservoirPressure -= GHT;
			}
			
			double standardOverPressure = Pressure.AtmospheresToBara.Calculate(1.0);
			// Writing standardOverPressure as s, a pressure of 100 gives 100 minus s, and any
			// pressure below 2s, even one made negative by a large head, gives s.
			defaultWhPBara = Math.Max(_reservoirPressure - standardOverPressure, standardOverPressure);                          //ppg_gradient_press                         
            // The design value is 5% above the default; for example, 98 becomes 102.9.
            designWhPBara = defaultWhPBara * 1.05; 
		}
	}
}
