namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Indicating that the Opex of this class could not be ghosted.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class OpexUnghostableAttribute : System.Attribute
	{
	}

	/// <summary>
	/// Indicating that the Capex of this class could not be ghosted.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class CapexUnghostableAttribute : System.Attribute
	{
	}

	/// <summary>
	/// Helper class for tallying machines in various ways.
	/// </summary>
	public static class MachineCounter
	{
		/// <summary>
		/// Count gas turbines.
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public static int GasTurbineCount(QFieldDevComponent component)
		{
			// A component without a sub-project counts zero. Sub-components that do not implement
			// IGasTurbineCount add nothing. The component itself must not be null.
			int gtc = 0;
			if (component.SubProject == null)
			{
				gtc = 0;
			}
			else
			{
				QFieldDevSubComponent[] components = component.SubProject.SubComponents;
				foreach (QFieldDevSubComponent subComponent in components)
				{
					IGasTurbineCount gasTurbine = subComponent as IGasTurbineCount;
					if (gasTurbine != null)
					{
						gtc += gasTurbine.GasTurbineCount;
					}
				}
			}
			return gtc;
		}

		/// <summary>
		/// Count compressors.
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public static int CompressorCount(QFieldDevComponent component)
		{
			// Same rule as GasTurbineCount: no sub-project gives zero, and only sub-components
			// implementing ICompressorCount are summed.
			int mc = 0;
			if (component.SubProject == null)
			{
				mc = 0;
			}
			else
			{
				QFieldDevSubComponent[] components = component.SubProject.SubComponents;
				foreach (QFieldDevSubComponent subComponent in components)
				{
					ICompressorCount comp = subComponent as ICompressorCount;
					if (comp != null)
					{
						mc += comp.CompressorCount;
					}
				}
			}
			return mc;
		}
	}

	#region SummaryCost database class

	/// <summary>
	/// Static data class to summarize Cost Summary output
	/// </summary>
	public static class CostSummaryDetails
	{
		/// <summary>
		/// Returned by CostSummaryPosition for types that have no row in any report. Callers must
		/// test for it before using the result as an index.
		/// </summary>
		private const int NOTINREPORT = -1;

		/// <summary>
		/// Offshore report entry positions for display in Cost Summary
		/// </summary>
		private enum ReportPositionOffshore : int
		{
			/// <summary>
			/// Member order is the row order in the report. The row count is the number of names,
			/// so members must stay consecutive from zero or indices will not fit the count.
			/// </summary>
			Topside = 0,
			PowerCable,
			BridgeLink,
			Substructures,
			Pipelines,
			OffshoreLoading,
			Drilling,
			Subsea,
			WindFarmOffshore,
			UserDefined
		}

		/// <summary>
		/// Return the number of rows in the Offshore report
		/// </summary>
		/// <returns>number of rows</returns>
		public static int OffshoreReportPositionCount()
		{
			// Counts names, not the highest value. Adding a member adds a row.
			return typeof(ReportPositionOffshore).GetEnumNames().Length;
		}

		/// <summary>
		/// Onshore report entry positions for display in Cost summary
		/// </summary>
		private enum ReportPositionOnshore : int
		{
			Drilling = 0,
			WellPadGroup,
			ProductionFacilities,
			Terminals,
			Pipelines,
			Infrastructure,
			UserDefined
		}

		/// <summary>
		/// Returns the number of rows in the onshore report
		/// </summary>
		/// <returns>number of rows</returns>
		public static int OnshoreReportPositionCount()
		{
			return typeof(ReportPositionOnshore).GetEnumNames().Length;
		}

		// Update this enum to add more LNG rows as required.
		private enum ReportPositionLngRegasOnshore : int
		{
			/// <summary>
			/// With one member this report has exactly one row, at index 0.
			/// </summary>
			LngRegasOnshore = 0
		}

		private enum ReportPositionLngLiquefactionOnshore : int
		{
			LngLiquefactionOnshore = 0
		}

		public static int LngRegasReportPositionCount()
		{
			return typeof(ReportPositionLngRegasOnshore).GetEnumNames().Length;
		}

		public static int LngLiqReportPositionCount()
		{
			return typeof(ReportPositionLngLiquefactionOnshore).GetEnumNames().Length;
		}

		/// <summary>
		/// Return the index into the report for a given field development component
		/// </summary>
		/// <param name="qfdc">a field development component (topsides, sub structure, pipeline etc)</param>
		/// <returns>index for use in the report</returns>
		public static int CostSummaryPosition(QFieldDevComponent qfdc)
		{
			// NOTE: this method uses the fact that the ReportPosition values
			// correspond to the row titles of the output report!!!

			// check if the component is either Substructure or Piled Substructure
			// handle these differently due to the ability to place components in the substructure
			if (qfdc.IsSubstructure())
			{
				// Checked before the ComponentType switch so a substructure always lands on this
				// row, whatever its ComponentType.
				return (int)ReportPositionOffshore.Substructures;
			}

			// Indices from different reports overlap: offshore Topside and onshore Drilling are
			// both 0. A position is only meaningful together with the report type from
			// CostSummaryType.
			switch (qfdc.ComponentType)
			{
				case ComponentType.TOPSIDES: // 0
					return (int)ReportPositionOffshore.Topside;
				case ComponentType.POWERCABLEOFFSHORE: // 1
					return (int)ReportPositionOffshore.PowerCable;
				case ComponentType.BRIDGELINK: // 2
					return (int)ReportPositionOffshore.BridgeLink;
				case ComponentType.PIPELINE: // 4
					return (int)ReportPositionOffshore.Pipelines;
				case ComponentType.OFFSHORELOADING: // 5
					return (int)ReportPositionOffshore.OffshoreLoading;
				case ComponentType.DRILLING: // 6
					return (int)ReportPositionOffshore.Drilling;
				case ComponentType.SUBSEA: // 7
					return (int)ReportPositionOffshore.Subsea;
				case ComponentType.USERDEFINED:
				{
					return (int)ReportPositionOffshore.UserDefined;
				}
				case ComponentType.WINDFARMOFFSHORE: // 8
					return (int)ReportPositionOffshore.WindFarmOffshore;

				case ComponentType.ONSHOREDRILL: // 0
					return (int)ReportPositionOnshore.Drilling;
				case ComponentType.ONSHOREWELL: // 1
					return (int)ReportPositionOnshore.WellPadGroup;
				case ComponentType.ONSHOREPRODFAC: // 2
					return (int)ReportPositionOnshore.ProductionFacilities;
				case ComponentType.ONSHORETERMFAC: // 3
					return (int)ReportPositionOnshore.Terminals;
				case ComponentType.ONSHOREPIPE: // 4
					return (int)ReportPositionOnshore.Pipelines;
				case ComponentType.ONSHOREINFRA: // 5
					return (int)ReportPositionOnshore.Infrastructure;
				case ComponentType.ONSHOREUSER: // 6
					return (int)ReportPositionOnshore.UserDefined;

				case ComponentType.LNGREGASONSHORE:
					return (int)ReportPositionLngRegasOnshore.LngRegasOnshore;

				case ComponentType.LNGLIQONSHORE:
					return (int)ReportPositionLngLiquefactionOnshore.LngLiquefactionOnshore;

				default:
					break;
			}

			// Any ComponentType not listed above ends up here.
			return NOTINREPORT;
		}

		/// <summary>
		/// Work out the Report type based on the component's ComponentType
		/// </summary>
		/// <param name="qfdc">a field deveopment component (topsides, sub structure, pipeline etc)</param>
		/// <returns>index for use in the report array</returns>
		public static CostSummaryReportType CostSummaryType(QFieldDevComponent qfdc)
		{
			// check if the component is either Substructure or Piled Substructure
			// handle these differently due to the ability to place components in the substructure
			if (qfdc.IsSubstructure())
			{
				return CostSummaryReportType.Offshore;
			}

			// Must cover the same types as CostSummaryPosition. A type handled in one switch but
			// not the other gets a row index with no matching report, or a report with no row.
			switch (qfdc.ComponentType)
			{
				case ComponentType.DRILLING:
				case ComponentType.OFFSHORELOADING:
				case ComponentType.PIPELINE:
				case ComponentType.SUBSEA:
				case ComponentType.TOPSIDES:
				case ComponentType.USERDEFINED:
				case ComponentType.BRIDGELINK:
				case ComponentType.POWERCABLEOFFSHORE:
				case ComponentType.WINDFARMOFFSHORE:
					return CostSummaryReportType.Offshore;

				case ComponentType.ONSHOREDRILL:
				case ComponentType.ONSHOREWELL:
				case ComponentType.ONSHOREPRODFAC:
				case ComponentType.ONSHORETERMFAC:
				case ComponentType.ONSHOREINFRA:
				case ComponentType.ONSHOREPIPE:
				case ComponentType.ONSHOREUSER:
					return CostSummaryReportType.Onshore;

				case ComponentType.LNGREGASONSHORE:
					return CostSummaryReportType.LngRegasOnshore;
                case ComponentType.LNGLIQONSHORE:
                    return CostSummaryReportType.LngLiquefactionOnshore;
				default:
					break;
			}

			// Unlisted types get no report, matching NOTINREPORT from CostSummaryPosition.
			return CostSummaryReportType.None;
		}
	}

	#endregion
}
