/*
 * Named cross-section values in square millimetres, from 35 to 3200, used both as dictionary keys
 * and as stored areas in the capability table. Because that table is keyed by double, a subclass
 * must pass these exact values; a literal that differs in any bit is not found and is skipped.
 */
namespace RalnoTo.Questor.Domain.Component {
	public partial class ConductorArea {
		/// <summary>
		/// Nested and protected so only ConductorArea and its subclasses reach the constants.
		/// </summary>
		protected static class Area_mm2 {
			// IEC 60287, Table 4, Copper Stranded
			public const double Area0035 = 35.00;
			public const double Area0050 = 50.00;
			public const double Area0070 = 70.00;
			public const double Area0095 = 95.00;
			public const double Area0120 = 120.00;
			public const double Area0150 = 150.00;
			public const double Area0185 = 185.00;
			public const double Area0240 = 240.00;
			public const double Area0300 = 300.00;
			public const double Area0400 = 400.00;
			public const double Area0500 = 500.00;
			public const double Area0630 = 630.00;
			public const double Area0800 = 800.00;
			public const double Area1000 = 1000.00;
			public const double Area1200 = 1200.00;
			public const double Area1400 = 1400.00;
			public const double Area1600 = 1600.00;
			public const double Area1800 = 1800.00;
			public const double Area2000 = 2000.00;
			public const double Area2200 = 2200.00;
			public const double Area2400 = 2400.00;
			public const double Area2600 = 2600.00;
			public const double Area2800 = 2800.00;
			public const double Area3000 = 3000.00;
			public const double Area3200 = 3200.00;
		}
	}
}
