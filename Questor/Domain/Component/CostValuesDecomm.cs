/*
 * Defines the string identifiers for the cost rows of a decommissioning estimate. They are grouped
 * under headings for materials, fabrication, decommissioning and removal, design and project
 * management, insurance and certification, contingency and scrap, with subtotal and running-total
 * keys between the groups.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
	internal static class CostValuesDecomm
	{
		public const string Materials = "Materials";
		public const string MatSubTotal = "MatSubTotal";
		public const string MatPadEyes = "MatPadEyes";
		public const string MatTempPiping = "MatTempPiping";
		public const string MatBraceLift = "MatBraceLift";
		public const string MatSeafasten = "MatSeafasten";
		public const string MatFreight = "MatFreight";

		public const string Fabrication = "Fabrication";
		public const string FabSubTotal = "FabSubTotal";
		public const string FabPadEyes = "FabPadEyes";
		public const string FabTempPiping = "FabTempPiping";
		public const string FabBraceLift = "FabBraceLift";
		public const string FabSeafasten = "FabSeafasten";
		public const string FabFreight = "FabFreight";

		/// <summary>
		/// Unlike the other values, this one is readable text with spaces and a slash, so anything
		/// compared with it must use exactly this string.
		/// </summary>
		public const string Decommissioning = "Decommissioning / removal";
		public const string DC_SubTotal = "DC_SubTotal";
		public const string DC_Labour = "DC_Labour";
		public const string DC_PumpFlush = "DC_PumpFlush";
		public const string DC_Inert = "DC_Inert";
		/// <summary>
		/// The value is not the constant's name, so any code that matches rows by string must use
		/// DC_MultiServiceDSV.
		/// </summary>
		public const string DC_SupportVessel = "DC_MultiServiceDSV";
		public const string DC_Tanker = "DC_Tanker";
		public const string DC_HeavyLiftSpread = "DC_HeavyLiftSpread";
		public const string DC_TransportSpread = "DC_TransportSpread";
		public const string DC_LandDump = "DC_LandDump";
		public const string DC_WasteDisposal = "DC_WasteDisposal";

		/// <summary>
		/// The constant named Design does not have the value Design; DM_Design does, so the two are
		/// easy to mix up.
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

		public const string ScrapHeading = "Scrap";
		public const string ScrapItem = "ScrapItem";


	}
}
