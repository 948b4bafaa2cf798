/*
 * Immutable record of one table row, an area in mm² with its AC and DC ratings, read by the
 * constructor into three parallel arrays.
 */
namespace RalnoTo.Questor.Domain.Component {
	public partial class ConductorArea {
		protected struct Capability {
			public Capability(double area_mm2, double ampacity_Ac_A, double ampacity_Dc_A) {
				Area_mm2 = area_mm2;
				Ampacity_Ac_A = ampacity_Ac_A;
				Ampacity_Dc_A = ampacity_Dc_A;
			}

			public double Area_mm2 { get; }
			public double Ampacity_Ac_A { get; }
			public double Ampacity_Dc_A { get; }
		}
	}
}
