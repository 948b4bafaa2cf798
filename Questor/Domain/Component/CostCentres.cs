/*
 * Tests a cost sheet line item id against the accepted spellings for insurance, certification and
 * contingency cost centres, and holds name constants for root subtotals. Each Is... method passes
 * its spelling list to DisplayStringCompare, which compares with current-culture, case-insensitive
 * rules, so results can vary with the thread's culture.
 */
using System;

namespace RalnoTo.Questor.Domain.Component;

public static class CostCentresInsCertification
{
    internal const string InsCert = "InsCert";

    public const string Insurance = "Insurance";

    public const string Insurance3 = "IC_Insurance";

    public const string Insurance4 = "ICInsurance";

    public const string Certification = "Certification";

    public const string Certification2 = "Cert";
    public const string Certification3 = "IC_Certification";
    public const string Certification4 = "ICCertification";

    /// <summary>
    /// Matches "Insurance", "IC_Insurance" or "ICInsurance" in any letter case, so "ic_insurance"
    /// returns true.
    /// </summary>
    public static bool IsInsurance(string CostSheetLineItemId) => DisplayStringCompare.IsAMatchCurrentCulture(CostSheetLineItemId, Insurance, Insurance3, Insurance4);

    /// <summary>
    /// Certification accepts four spellings, including the short "Cert"; the order of the arguments
    /// only decides which comparison ends the search.
    /// </summary>
    public static bool IsCertification(string CostSheetLineItemId) => DisplayStringCompare.IsAMatchCurrentCulture(CostSheetLineItemId, Certification, Certification3, Certification2, Certification4);
}

public static class CostCentresContingency
{
    internal const string ContingencyTotal = "ContingTot";
    public const string Contingency = "Contingency";
    public const string Contingency2 = "Conting";
    public const string Contingency3 = "CG_Contingency";
    public static bool IsContingency(string CostSheetLineItemId) => DisplayStringCompare.IsAMatchCurrentCulture(CostSheetLineItemId, Contingency, Contingency3, Contingency2);
}

internal static class DisplayStringCompare
{
    private static bool IsMatchCurrentCulture(string ComparisonString1, string ComparisonString2) => string.Compare(ComparisonString1, ComparisonString2, StringComparison.CurrentCultureIgnoreCase) == 0;

    /// <summary>
    /// Returns true at the first comparison string that compares equal, and stops there. With no
    /// comparison strings the loop never runs, so the result is false. Under string.Compare, a null
    /// DisplayString equals only a null comparison string.
    /// </summary>
    public static bool IsAMatchCurrentCulture(string DisplayString, params string[] ComparisonStrings)
    {
        bool match = false;
        foreach (var comparsionString in ComparisonStrings)
        {
            match = IsMatchCurrentCulture(DisplayString, comparsionString);
            if (match)
            {
                break;
            }
        }
        return match;
    }
}

public class CostCentresRootSubTotal
{
    public const string Fabrication = "FabricationSubTotal";
    public const string PreFabrication = "PrefabricationSubTotal";
    public const string Construction = "ConstructionSubTotal";
}
