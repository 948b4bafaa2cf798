/*
 * Declares shared value types for the data-access layer: numeric ids for basin default items, two
 * separate number ranges of cost-centre codes for offshore and onshore, and plain structs that
 * carry cost-centre, concept and contracting-strategy descriptions. The numbers behind the enum
 * members are what callers compare and store, so they must stay stable. The structs only hold
 * fields and have no behaviour.
 */
using System.Collections;						// ArrayList
using RalnoTo.Questor.DataAccess.Exceptions;

namespace RalnoTo.Questor.DataAccess
{
	/// <summary>
	/// Basin Default items. Must match DBReader::basinDefaultCodes
	/// </summary>
	public enum BasinDefaultItem
	{
		/// <summary>
		/// Every id is given explicitly, so reordering members keeps their values; the ids run 2 to
		/// 19, then 33 to 43.
		/// </summary>
		MainProductID = 2,
		OilReserves = 3,
		GasReserves = 4,
		GOR = 5,
		LGR = 6,
		ResDepthTop = 7,
		NetThick = 8,
		ResPressure = 9,
		ResLength = 10,
		ResWidth = 11,
		OilWellProdMed = 12,
		OilPeakWellFlowMed = 13,
		GasWellProdMed = 14,
		GasPeakWellFlowMed = 15,
		OilDensity = 16,
		CO2Content = 17,
		H2SContent = 18,
		WaterDepth = 19,
		OilWellProdLow = 33,
		OilPeakWellFlowLow = 34,
		GasWellProdLow = 35,
		GasPeakWellFlowLow = 36,
		OilWellProdHigh = 37,
		OilPeakWellFlowHigh = 38,
		GasWellProdHigh = 39,
		GasPeakWellFlowHigh = 40,
	    MinMonthlyAmbientTemperature = 41,
	    MaxMonthlyAmbientTemperature = 42,
        ElectricalGenerationEmissions = 43, // kWh/MJ
		// The same ids under the names that other callers use; new ids where no member matches.
		GORijs = GOR,
		GasPeakWellFlowMedium = GasPeakWellFlowMed,
		GasWellProdMedium = GasWellProdMed,
		OilPeakWellFlowMedium = OilPeakWellFlowMed,
		OilWellProdMedium = OilWellProdMed,
	}


	/// <summary>
	/// CostCentre (Modal) values. Offshore
	/// </summary>
	public enum CostCentresOffshore {
		/// <summary>
		/// Values are implicit, 0 to 10, so inserting or moving a member shifts every later value.
		/// </summary>
		CostCentreOffshoreNone,	// None must be 0 becauase it is used to iterate the list.
		CostCentreOffshoreContingency,
		CostCentreOffshoreCertification,
		CostCentreOffshoreEquipment,
		CostCentreOffshoreLinePipe,
		CostCentreOffshoreDesMan,
		CostCentreOffshoreMaterials,
		CostCentreOffshoreOpex,
		CostCentreOffshoreFabrication,
		CostCentreOffshoreInstallation,
		CostCentreOffshoreFreight

	};

	/// <summary>
	/// CostCentre (Modal) constants Onshore
	/// </summary>
	public enum CostCentresOnshore {
		/// <summary>
		/// Starting at 200 gives values 200 to 210, apart from the offshore range of 0 to 10;
		/// values after the first are implicit, so inserting or moving a member shifts every later
		/// value.
		/// </summary>
		CostCentreOnshoreNone=200,
		CostCentreOnshoreContingency,
		CostCentreOnshoreEquipment,
		CostCentreOnshoreLinePipe,
		CostCentreOnshoreManagement,
		CostCentreOnshoreMaterials,
		CostCentreOnshoreOpex,
		CostCentreOnshoreFabrication,
		CostCentreOnshoreConstruction,
		CostCentreOnshoreScheduling,
		CostCentreOnshoreCertification
	};

	/// <summary>
	/// Description of a cost centre.
	/// </summary>
	public struct CostCentreInfo
	{
		/// <summary>
		/// Being a struct, an assigned or passed value is a copy, so changing a field on the copy
		/// leaves the original unchanged; the same holds for the structs below.
		/// </summary>
		public string Name;
		public string GUID;
		public string File;
		public string TemplateFile;
		public string TemplateName;
		public double CurrencyConversion;
		public string CurrencyAbbr;
		public string CurrencyName;
	}

	/// <summary>
	/// Description of a concept.
	/// </summary>
	public struct ConceptInfo
	{
		public string Description;
		public string Name;
		public int ID;
		
		/// <summary>
		/// Counts are plain ints, and the default struct value leaves every count at 0 and every
		/// text field null.
		/// </summary>
		public int DrillingCount;

		public string GBSType;
		public int JacketCount;
		public int PrimaryExportMethod;
		public int SecondaryExportMethod;

		public int OtherTopsidesCount;
		public string OtherTopsidesType;
		public int SemiCount;
		public int SparBuoyCount;
		public int TankerCount;
		public int CylindricalHullCount;

		public int TLPCount;
		public int GBSCount;
		public int SubseaCount;

		public int WellheadPlatformCount;
		public string WellheadPlatformType;

		public int OffshoreLoadingCount;
	};
	/// <summary>
	/// Description of a contracting strategy.
	/// </summary>
	public struct ContractingStrategyData
	{
		/// <summary>
		/// Each cost centre has three fields: a text value, a currency number and a currency
		/// abbreviation; the _OFF groups cover ten offshore centres.
		/// </summary>
		public string Contingency_OFF;
		public double ContingencyCurrency_OFF;
		public string ContingencyCurrencyAbbr_OFF;

		public string Equipment_OFF;
		public double EquipmentCurrency_OFF;
		public string EquipmentCurrencyAbbr_OFF;

		public string Materials_OFF;
		public double MaterialsCurrency_OFF;
		public string MaterialsCurrencyAbbr_OFF;

		public string Fabrication_OFF;
		public double FabricationCurrency_OFF;
		public string FabricationCurrencyAbbr_OFF;

		public string Linepipe_OFF;
		public double LinepipeCurrency_OFF;
		public string LinepipeCurrencyAbbr_OFF;

		public string DesMan_OFF;
		public double DesManCurrency_OFF;
		public string DesManCurrencyAbbr_OFF;

		public string Installation_OFF;
		public double InstallationCurrency_OFF;
		public string InstallationCurrencyAbbr_OFF;

		public string Freight_OFF;
		public double FreightCurrency_OFF;
		public string FreightCurrencyAbbr_OFF;

		public string Certification_OFF;
		public double CertificationCurrency_OFF;
		public string CertificationCurrencyAbbr_OFF;

		public string Opex_OFF;
		public double OpexCurrency_OFF;
		public string OpexCurrencyAbbr_OFF;

		/// <summary>
		/// The _ON groups cover nine onshore centres and use DesMan where the onshore enum has
		/// Management; the enum's Scheduling has no group here.
		/// </summary>
		public string Contingency_ON;
		public double ContingencyCurrency_ON;
		public string ContingencyCurrencyAbbr_ON;

		public string Equipment_ON;
		public double EquipmentCurrency_ON;
		public string EquipmentCurrencyAbbr_ON;

		public string Materials_ON;
		public double MaterialsCurrency_ON;
		public string MaterialsCurrencyAbbr_ON;

		public string Fabrication_ON;
		public double FabricationCurrency_ON;
		public string FabricationCurrencyAbbr_ON;

		public string Linepipe_ON;
		public double LinepipeCurrency_ON;
		public string LinepipeCurrencyAbbr_ON;

		public string DesMan_ON;
		public double DesManCurrency_ON;
		public string DesManCurrencyAbbr_ON;

		public string Certification_ON;
		public double CertificationCurrency_ON;
		public string CertificationCurrencyAbbr_ON;

		public string Construction_ON;
		public double ConstructionCurrency_ON;
		public string ConstructionCurrencyAbbr_ON;

		public string Opex_ON;
		public double OpexCurrency_ON;
		public string OpexCurrencyAbbr_ON;
	};
}
