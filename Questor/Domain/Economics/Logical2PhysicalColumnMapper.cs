/*
 * Translates the logical summary columns of an investment profile section into physical column
 * indices, with one abstract mapper per section type. The static CreateMapper on the base class
 * switches on the section type and calls the matching subclass's CreateMapper, which returns that
 * subclass's concrete mapping object. Offshore, Onshore and LngRegas each implement
 * MapLogicalColumnToPhysicalColumns as a switch that returns one index for most columns and
 * several for CxFacilities. The Summary mapper declares the column properties but throws on every
 * mapping request.
 */
using System;

namespace RalnoTo.Questor.Domain.Economics
{
	/// <summary>
	/// This class is used to Logical2Physical summary columns, which are only
	/// used by the user interface, within an investment profile section, which is
	/// used by document generation and which is NOT dependent on any version of the
	/// schema.  Because the number of summary columns never changes, regardless of
	/// the schema, this logical measure of the number of columns is safe.  However,
	/// each new version of the schema introduces new physical columns to the
	/// profile table, which renders the old physical column count meaningless.  As
	/// a result, we map only the logical columns to the physical columns and leave
	/// all aspects of report production (reports, excel outputs, notebooks, word processors)
	/// untouched.
	/// </summary>
	internal abstract class Logical2PhysicalColumnMapper
	{
		
		/// <summary>
		/// The TopSection label and value pairs are the columns of the upper part of the section,
		/// separate from the yearly columns used by the mapping method.
		/// </summary>
		public abstract int TopSectionColumn1_Label { get; }
		public abstract int TopSectionColumn1_Value { get; }
		public abstract int TopSectionColumn2_Label { get; }
		public abstract int TopSectionColumn2_Value { get; }
		public abstract int TopSectionColumn3_Label { get; }
		public abstract int TopSectionColumn3_Value { get; }
		public abstract int TopSectionColumn4_Label { get; }
		public abstract int TopSectionColumn4_Value { get; }
		public abstract int TopSectionColumn5_Label { get; }
		public abstract int TopSectionColumn5_Value { get; }
		/// <summary>
		/// Physical column of the year headings; every implemented mapping returns it alone for
		/// SummaryColumn.Years.
		/// </summary>
		public abstract int YearlyHeading { get; }
		/// <summary>
		/// Implementations return an array of physical column indices, usually with one element; a
		/// logical column without a case yields null, and the Summary mapper throws
		/// NotSupportedException instead.
		/// </summary>
		public abstract int[] MapLogicalColumnToPhysicalColumns(SummaryColumn LogicalColumn);

		public abstract int YearlyProjectCosts { get; }
		public abstract int YearlyEASeismic { get; }
		public abstract int YearlyEAExplore { get; }
		public abstract int YearlyEAAppraisal { get; }
		public abstract int YearlyDRTangible { get; }
		public abstract int YearlyDRIntangible { get; }

		/// <summary>
		/// Shared by all section types; each implemented mapping returns it for CxOther.
		/// </summary>
		public abstract int YearlyCapexOther { get; }

		public abstract int YearlyOpexFixed { get; }
		public abstract int YearlyOpexVariable { get; }
		public abstract int YearlyOpexTariffs { get; }
		public abstract int YearlyOpexLeases { get; }
		/// <summary>
		/// This opex column is distinct from YearlyCO2Emissions: the mappings return this one for
		/// OxCO2Emissions and YearlyCO2Emissions for EpCO2Emissions.
		/// </summary>
		public abstract int YearlyOpexCO2Emissions { get; }

		public abstract int YearlyDecomm { get; }
		public abstract int YearlyCO2Emissions { get; }

		public abstract int YearlyOilProfile { get; }
		public abstract int YearlyCondProfile { get; }
		public abstract int YearlyGasProfile { get; }
		
		/// <summary>
		/// Picks the mapper for a section type; any enum value other than the four handled cases
		/// throws ApplicationException rather than returning null.
		/// </summary>
		public static Logical2PhysicalColumnMapper CreateMapper
			(InvestmentProfileSectionType sectionType)
		{
			Logical2PhysicalColumnMapper mapper;
			switch (sectionType)
			{
				case InvestmentProfileSectionType.Summary:
					mapper = SummaryColumnMapper.CreateMapper();
					break;
				case InvestmentProfileSectionType.Offshore:
					mapper = OffshoreColumnMapper.CreateMapper();
					break;
				case InvestmentProfileSectionType.Onshore:
					mapper = OnshoreColumnMapper.CreateMapper();
					break;
				case InvestmentProfileSectionType.LngRegas:
					mapper = LngRegasColumnMapper.CreateMapper();
					break;
				default:
					throw new ApplicationException("Unknown or unsupported section type");
			}
			return mapper;
		}
	}
	 
	/// <summary>
	/// Adds five offshore capex columns; four of them make up the facilities total, and pipelines
	/// stay a separate logical column.
	/// </summary>
	internal abstract class OffshoreColumnMapper : Logical2PhysicalColumnMapper
	{

		public abstract int YearlyCapexSubsea { get; }
		public abstract int YearlyCapexPipelines { get; }
		public abstract int YearlyCapexTopsides { get; }
		public abstract int YearlyCapexStructures { get; }
		public abstract int YearlyCapexFloaters { get; }
	
		/// <summary>
		/// Most logical columns map to one physical column; CxFacilities is the one case that fans
		/// out to several.
		/// </summary>
		public override int[] MapLogicalColumnToPhysicalColumns(SummaryColumn LogicalColumn)
		{
			int[] ReturnValue = null;
			switch (LogicalColumn)
			{
				case SummaryColumn.Years:
					ReturnValue = new int[] { YearlyHeading };
					break;
				case SummaryColumn.ProjectCosts:
					ReturnValue = new int[] { YearlyProjectCosts };
					break;
				case SummaryColumn.EaSeismic:
					ReturnValue = new int[] { YearlyEASeismic };
					break;
				case SummaryColumn.EaExploration:
					ReturnValue = new int[] { YearlyEAExplore };
					break;
				case SummaryColumn.EaAppraisal:
					ReturnValue = new int[] { YearlyEAAppraisal };
					break;
				case SummaryColumn.DrTangible:
					ReturnValue = new int[] { YearlyDRTangible };
					break;
				case SummaryColumn.DrIntangible:
					ReturnValue = new int[] { YearlyDRIntangible };
					break;
				case SummaryColumn.CxFacilities:
					// Returns four indices in the order subsea, topsides, structures, floaters;
					// YearlyCapexPipelines is not among them because CxPipelines maps to it on its
					// own.
					ReturnValue = new int[] { YearlyCapexSubsea, YearlyCapexTopsides, YearlyCapexStructures, YearlyCapexFloaters };
					break;
				case SummaryColumn.CxPipelines:
					ReturnValue = new int[] { YearlyCapexPipelines };
					break;
				case SummaryColumn.CxOther:
					ReturnValue = new int[] { YearlyCapexOther };
					break;
				case SummaryColumn.OxFixed:
					ReturnValue = new int[] { YearlyOpexFixed };
					break;
				case SummaryColumn.OxVariable:
					ReturnValue = new int[] { YearlyOpexVariable };
					break;
				case SummaryColumn.OxTariffs:
					ReturnValue = new int[] { YearlyOpexTariffs };
					break;
				case SummaryColumn.OxLeases:
					ReturnValue = new int[] { YearlyOpexLeases };
					break;
				case SummaryColumn.OxCO2Emissions:
					ReturnValue = new int[] { YearlyOpexCO2Emissions };
					break;
				case SummaryColumn.DeAbandonment:
					ReturnValue = new int[] { YearlyDecomm };
					break;
				case SummaryColumn.EpCO2Emissions:
					ReturnValue = new int[] { YearlyCO2Emissions };
					break;
				case SummaryColumn.PpOil:
					ReturnValue = new int[] { YearlyOilProfile };
					break;
				case SummaryColumn.PpCondensate:
					ReturnValue = new int[] { YearlyCondProfile };
					break;
				case SummaryColumn.PpGas:
					ReturnValue = new int[] { YearlyGasProfile };
					break;
			}
			// Null when LogicalColumn has no case in the switch above.
			return ReturnValue;
		}

		/// <summary>
		/// Returns the concrete OffshoreColumnMapping, which supplies the abstract column indices.
		/// </summary>
		public static OffshoreColumnMapper CreateMapper()
		{
			return new OffshoreColumnMapping();
		}
	}
	 
	/// <summary>
	/// Adds five onshore capex columns; four of them form the facilities total, and CapexPipelines
	/// serves CxPipelines alone.
	/// </summary>
	internal abstract class OnshoreColumnMapper : Logical2PhysicalColumnMapper
	{
	
		public abstract int CapexProdfacils { get; }
		public abstract int CapexWPGroups { get; }
		public abstract int CapexTerminals { get; }
		public abstract int CapexPipelines { get; }
		public abstract int CapexInfrastructure { get; }
	
		public override int[] MapLogicalColumnToPhysicalColumns(SummaryColumn LogicalColumn)
		{
			int[] ReturnValue = null;
			switch (LogicalColumn)
			{
				case SummaryColumn.Years:
					ReturnValue = new int[] { YearlyHeading };
					break;
				case SummaryColumn.ProjectCosts:
					ReturnValue = new int[] { YearlyProjectCosts };
					break;
				case SummaryColumn.EaSeismic:
					ReturnValue = new int[] { YearlyEASeismic };
					break;
				case SummaryColumn.EaExploration:
					ReturnValue = new int[] { YearlyEAExplore };
					break;
				case SummaryColumn.EaAppraisal:
					ReturnValue = new int[] { YearlyEAAppraisal };
					break;
				case SummaryColumn.DrTangible:
					ReturnValue = new int[] { YearlyDRTangible };
					break;
				case SummaryColumn.DrIntangible:
					ReturnValue = new int[] { YearlyDRIntangible };
					break;
				case SummaryColumn.CxFacilities:
					// Array order is production facilities, terminals, WP groups, infrastructure,
					// which is not the order the properties are declared in.
					ReturnValue = new int[] { CapexProdfacils, CapexTerminals, CapexWPGroups, CapexInfrastructure };
					break;
				case SummaryColumn.CxPipelines:
					// Uses this class's own CapexPipelines, not a base-class yearly property.
					ReturnValue = new int[] { CapexPipelines };
					break;
				case SummaryColumn.CxOther:
					ReturnValue = new int[] { YearlyCapexOther };
					break;
				case SummaryColumn.OxFixed:
					ReturnValue = new int[] { YearlyOpexFixed };
					break;
				case SummaryColumn.OxVariable:
					ReturnValue = new int[] { YearlyOpexVariable };
					break;
				case SummaryColumn.OxTariffs:
					ReturnValue = new int[] { YearlyOpexTariffs };
					break;
				case SummaryColumn.OxLeases:
					ReturnValue = new int[] { YearlyOpexLeases };
					break;
				case SummaryColumn.OxCO2Emissions:
					ReturnValue = new int[] { YearlyOpexCO2Emissions };
					break;
				case SummaryColumn.DeAbandonment:
					ReturnValue = new int[] { YearlyDecomm };
					break;
				case SummaryColumn.EpCO2Emissions:
					ReturnValue = new int[] { YearlyCO2Emissions };
					break;
				case SummaryColumn.PpOil:
					ReturnValue = new int[] { YearlyOilProfile };
					break;
				case SummaryColumn.PpCondensate:
					ReturnValue = new int[] { YearlyCondProfile };
					break;
				case SummaryColumn.PpGas:
					ReturnValue = new int[] { YearlyGasProfile };
					break;
			}
			// Null when LogicalColumn has no case in the switch above.
			return ReturnValue;
		}

		/// <summary>
		/// Returns the concrete OnshoreColumnMapping, which supplies the abstract column indices.
		/// </summary>
		public static OnshoreColumnMapper CreateMapper()
		{
			return new OnshoreColumnMapping();
		}
	}
	
	/// <summary>
	/// LNG regas sections have a single facilities capex column and no pipelines column.
	/// </summary>
	internal abstract class LngRegasColumnMapper : Logical2PhysicalColumnMapper
	{
		public abstract int CapexFacilities { get; }		
		/// <summary>
		/// There is no CxPipelines case here, so a request for that column falls through and
		/// returns null.
		/// </summary>
		public override int[] MapLogicalColumnToPhysicalColumns(SummaryColumn LogicalColumn)
		{
			int[] ReturnValue = null;
			switch (LogicalColumn)
			{
				case SummaryColumn.Years:
					ReturnValue = new int[] { YearlyHeading };
					break;
				case SummaryColumn.ProjectCosts:
					ReturnValue = new int[] { YearlyProjectCosts };
					break;
				case SummaryColumn.EaSeismic:
					ReturnValue = new int[] { YearlyEASeismic };
					break;
				case SummaryColumn.EaExploration:
					ReturnValue = new int[] { YearlyEAExplore };
					break;
				case SummaryColumn.EaAppraisal:
					ReturnValue = new int[] { YearlyEAAppraisal };
					break;
				case SummaryColumn.DrTangible:
					ReturnValue = new int[] { YearlyDRTangible };
					break;
				case SummaryColumn.DrIntangible:
					ReturnValue = new int[] { YearlyDRIntangible };
					break;
				case SummaryColumn.CxFacilities:
					// CxFacilities maps to a single column here, where the offshore and onshore
					// mappers return four.
					ReturnValue = new int[] { CapexFacilities };
					break;
				case SummaryColumn.CxOther:
					ReturnValue = new int[] { YearlyCapexOther };
					break;
				case SummaryColumn.OxFixed:
					ReturnValue = new int[] { YearlyOpexFixed };
					break;
				case SummaryColumn.OxVariable:
					ReturnValue = new int[] { YearlyOpexVariable };
					break;
				case SummaryColumn.OxTariffs:
					ReturnValue = new int[] { YearlyOpexTariffs };
					break;
				case SummaryColumn.OxLeases:
					ReturnValue = new int[] { YearlyOpexLeases };
					break;
				case SummaryColumn.OxCO2Emissions:
					ReturnValue = new int[] { YearlyOpexCO2Emissions };
					break;
				case SummaryColumn.DeAbandonment:
					ReturnValue = new int[] { YearlyDecomm };
					break;
				case SummaryColumn.EpCO2Emissions:
					ReturnValue = new int[] { YearlyCO2Emissions };
					break;
				case SummaryColumn.PpOil:
					ReturnValue = new int[] { YearlyOilProfile };
					break;
				case SummaryColumn.PpCondensate:
					ReturnValue = new int[] { YearlyCondProfile };
					break;
				case SummaryColumn.PpGas:
					ReturnValue = new int[] { YearlyGasProfile };
					break;
			}
			// Null for CxPipelines and for any other logical column without a case above.
			return ReturnValue;
		}

		/// <summary>
		/// Returns the concrete LngRegasColumnMapping, which supplies the abstract column indices.
		/// </summary>
		public static LngRegasColumnMapper CreateMapper()
		{
			return new LngRegasColumnMapping();
		}
	}

	/// <summary>
	/// Declares facilities and pipelines capex as single columns, and the concrete
	/// SummaryColumnMapping supplies their indices, but this mapper offers no logical-to-physical
	/// translation.
	/// </summary>
	internal abstract class SummaryColumnMapper : Logical2PhysicalColumnMapper
	{
	
		public abstract int CapexFacilities { get; }
		public abstract int CapexPipelines { get; }
		
		public static SummaryColumnMapper CreateMapper()
		{
			return new SummaryColumnMapping();
		}

		/// <summary>
		/// Throws for every logical column, so callers must not request a column mapping from a
		/// mapper made for the Summary section type.
		/// </summary>
		public override int[] MapLogicalColumnToPhysicalColumns(SummaryColumn LogicalColumn)
		{
			throw new NotSupportedException();
		}
	}
}
