/*
 * String identifiers for the pipeline decommissioning cost breakdown, grouped by prefix: DC_ for
 * removal work items, DM_ for design and project management, IC_ for insurance and certification
 * and CG_ for contingency, with running totals placed before each later group.
 */
namespace RalnoTo.Questor.Domain.Component
{
	// Nested in Pipeline: the topside has its own CostValuesDecomm in this namespace.
	public partial class Pipeline
	{
	/// <summary>
	/// Helper class containing constants used in the cost model.
	/// </summary>
	internal static class CostValuesDecomm
	{
		public const string DecommissioningRemoval = "Decommissioning / removal";
		public const string DC_SubTotal = "DC_SubTotal";
		/// <summary>
		/// The stored value is DC_DSV, not the member name, so matches by value must use that
		/// string.
		/// </summary>
		public const string DC_SupportVessel = "DC_DSV";
		public const string DC_PiggingPumping = "DC_PiggingPumping";
		public const string DC_Flushing = "DC_Flushing";
		public const string DC_Jetting = "DC_Jetting";
		public const string DC_PipelaySpread = "DC_PipelaySpread";
		public const string DC_TankerSpread = "DC_TankerSpread";
		public const string DC_Surveys = "DC_Surveys";
		public const string DC_WasteDisposal = "DC_WasteDisposal";
		public const string DC_ShoreApproach = "DC_ShoreApproach";
		/// <summary>
		/// Design holds DesignProjMan, while the plain Design string belongs to DM_Design.
		/// </summary>
		public const string Design = "DesignProjMan";
		public const string DM_Design = "Design";
		public const string DM_ProjectManagement = "ProjMan";
		public const string TotalExcludingIcCg = "TotalExcludingIcCg";
		public const string InsuranceAndCertification = "InsCert";
		public const string IC_Certification = "IC_Certification";
		public const string IC_Insurance = "IC_Insurance";
		public const string TotalExcludingCg = "TotalExcludingCg";
		public const string Contingency = "ContingTot";
		public const string CG_Contingency = "CG_Contingency";
		/// <summary>
		/// ScrapHeading and Scrap share one string, so a lookup by value cannot tell them apart.
		/// </summary>
		public const string ScrapHeading = "Scrap";
		public const string Scrap = "Scrap";
	}
	}
}
