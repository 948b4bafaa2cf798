/*
 * Builds a summary report for an offshore drilling component: well counts, drilling and completion
 * days per rig type, two cost columns (drilling and completion) with subtotals, and overall totals
 * and averages. All results go into the _qPropTE property bag under the keys declared in
 * PropertyName. The Drilling object supplies the inputs through three views held in fields: its
 * technical properties give the well counts, its wells give the per-well day figures, and its root
 * cost value gives the cost-sheet line items. CalculateReportValues runs the steps in a fixed
 * order because later steps read values that earlier steps stored in _qPropTE. Most money figures
 * pass through RoundedToThousands before they are stored, so later sums combine values that are
 * already rounded.
 */
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Report values in Properties are filled only by CalculateReportValues, so they reflect the
    /// Drilling inputs as of the last call to that method.
    /// </summary>
    internal class DrillingOffshoreSummaryReport : QFieldDevSubComponent, IQTechnicalEngine
    {
        /// <summary>
        /// Each constant is the key used with _qPropTE, and its QValueDefinition attribute gives
        /// the label and value type. The attribute's first argument repeats the constant's value,
        /// so keep the two equal when adding or renaming an entry.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Well counts and day counts are stored as Integer values. The day counts come from
            /// the rounded per-rig sums computed in CalculateActivityDurations.
            /// </summary>
            [QValueDefinition("ProductionWells", "Production wells", QValueType.Integer)]
            public const string ProductionWells = "ProductionWells";
            [QValueDefinition("WaterInjWells", "Water injection wells", QValueType.Integer)]
            public const string WaterInjWells = "WaterInjWells";
            [QValueDefinition("GasInjWells", "Gas injection wells", QValueType.Integer)]
            public const string GasInjWells = "GasInjWells";
            [QValueDefinition("ExplorationAppraisalWells", "Exploration / appraisal wells", QValueType.Integer)]
            public const string ExplorationAppraisalWells = "ExplorationAppraisalWells";
            [QValueDefinition("TotalWellCount", "Total well count", QValueType.Integer)]
            public const string TotalWellCount = "TotalWellCount";
            [QValueDefinition("PlatformDrillingDays", "Platform drilling days", QValueType.Integer)]
            public const string PlatformDrillingDays = "PlatformDrillingDays";
            [QValueDefinition("PlatformCompletionDays", "Platform completion days", QValueType.Integer)]
            public const string PlatformCompletionDays = "PlatformCompletionDays";
            [QValueDefinition("JackupDrillingDays", "Jackup drilling days", QValueType.Integer)]
            public const string JackupDrillingDays = "JackupDrillingDays";
            [QValueDefinition("JackupCompletionDays", "Jackup completion days", QValueType.Integer)]
            public const string JackupCompletionDays = "JackupCompletionDays";
            [QValueDefinition("FloaterDrillingDays", "Floater drilling days", QValueType.Integer)]
            public const string FloaterDrillingDays = "FloaterDrillingDays";
            [QValueDefinition("FloaterCompletionDays", "Floater completion days", QValueType.Integer)]
            public const string FloaterCompletionDays = "FloaterCompletionDays";
            [QValueDefinition("TotalDrillingDays", "Total drilling days", QValueType.Integer)]
            public const string TotalDrillingDays = "TotalDrillingDays";
            [QValueDefinition("TotalCompletionDays", "Total completion days", QValueType.Integer)]
            public const string TotalCompletionDays = "TotalCompletionDays";
            /// <summary>
            /// Text values hold currency labels derived from one symbol: a symbol S is stored as S,
            /// S/well and S/day.
            /// </summary>
            [QValueDefinition("CurrencySymbol", "Project currency symbol", QValueType.Text)]
            public const string CurrencySymbol = "CurrencySymbol";
            [QValueDefinition("CurrencySymbolPerWell", "Project currency symbol per well", QValueType.Text)]
            public const string CurrencySymbolPerWell = "CurrencySymbolPerWell";
            [QValueDefinition("CurrencySymbolPerDay", "Project currency symbol per day", QValueType.Text)]
            public const string CurrencySymbolPerDay = "CurrencySymbolPerDay";            
            [QValueDefinition("DrillingEquipmentCost", "Drilling equipment cost", QValueType.Real)]
            public const string DrillingEquipmentCost = "DrillingEquipmentCost";
            [QValueDefinition("CompletionEquipmentCost", "Completion equipment cost", QValueType.Real)]
            public const string CompletionEquipmentCost = "CompletionEquipmentCost";
            [QValueDefinition("DrillingMaterialsCost", "Drilling materials cost", QValueType.Real)]
            public const string DrillingMaterialsCost = "DrillingMaterialsCost";
            [QValueDefinition("CompletionMaterialsCost", "Completion materials cost", QValueType.Real)]
            public const string CompletionMaterialsCost = "CompletionMaterialsCost";
            [QValueDefinition("DrillingInstallationCost", "Drilling installation cost", QValueType.Real)]
            public const string DrillingInstallationCost = "DrillingInstallationCost";
            [QValueDefinition("CompletionInstallationCost", "Completion installation cost", QValueType.Real)]
            public const string CompletionInstallationCost = "CompletionInstallationCost";
            [QValueDefinition("DrillingDesAndPMCost", "Drilling design and project management cost", QValueType.Real)]
            public const string DrillingDesAndPMCost = "DrillingDesAndPMCost";
            [QValueDefinition("CompletionDesAndPMCost", "Completion design and project management cost", QValueType.Real)]
            public const string CompletionDesAndPMCost = "CompletionDesAndPMCost";
            [QValueDefinition("DrillingInsAndCertCost", "Drilling insurance and certification cost", QValueType.Real)]
            public const string DrillingInsAndCertCost = "DrillingInsAndCertCost";
            [QValueDefinition("CompletionInsAndCertCost", "Completion insurance and certification cost", QValueType.Real)]
            public const string CompletionInsAndCertCost = "CompletionInsAndCertCost";
            [QValueDefinition("DrillingContingencyCost", "Drilling contingency cost", QValueType.Real)]
            public const string DrillingContingencyCost = "DrillingContingencyCost";
            [QValueDefinition("CompletionContingencyCost", "Completion contingency cost", QValueType.Real)]
            public const string CompletionContingencyCost = "CompletionContingencyCost";
            [QValueDefinition("DrillingSubTotalCost", "Drilling sub total cost", QValueType.Real)]
            public const string DrillingSubTotalCost = "DrillingSubTotalCost";
            [QValueDefinition("CompletionSubTotalCost", "Completion sub total cost", QValueType.Real)]
            public const string CompletionSubTotalCost = "CompletionSubTotalCost";
            [QValueDefinition("DrillingCostPerWell", "Drilling cost per well", QValueType.Real)]
            public const string DrillingCostPerWell = "DrillingCostPerWell";
            [QValueDefinition("CompletionCostPerWell", "Completion cost per well", QValueType.Real)]
            public const string CompletionCostPerWell = "CompletionCostPerWell";
            [QValueDefinition("DrillingCostPerDay", "Drilling cost per day", QValueType.Real)]
            public const string DrillingCostPerDay = "DrillingCostPerDay";
            [QValueDefinition("CompletionCostPerDay", "Completion cost per day", QValueType.Real)]
            public const string CompletionCostPerDay = "CompletionCostPerDay";
            /// <summary>
            /// These three costs sit outside the drilling/completion split and are added directly
            /// into TotalCost.
            /// </summary>
            [QValueDefinition("InfieldRigMovesCost", "Infield rig moves", QValueType.Real)]
            public const string InfieldRigMovesCost = "InfieldRigMovesCost";
            [QValueDefinition("RigMobDemobCost", "Rig mob / demob", QValueType.Real)]
            public const string RigMobDemobCost = "RigMobDemobCost";
            [QValueDefinition("SitePreparationCost", "Site preparation", QValueType.Real)]
            public const string SitePreparationCost = "SitePreparationCost";
            /// <summary>
            /// TotalCost adds both subtotals and the three non-drilling costs. The two averages
            /// divide it by the well count or by all drilling plus completion days.
            /// </summary>
            [QValueDefinition("TotalCost", "Total cost", QValueType.Real)]
            public const string TotalCost = "TotalCost";
            [QValueDefinition("AverageCostPerWell", "Average cost per well", QValueType.Real)]
            public const string AverageCostPerWell = "AverageCostPerWell";
            [QValueDefinition("AverageCostPerDay", "Average cost per day", QValueType.Real)]
            public const string AverageCostPerDay = "AverageCostPerDay";
        }

        /// <summary>
        /// The source component. Its wells, exploration flag, cost database, cost lookup helper and
        /// alias are read on each report run.
        /// </summary>
        private readonly Drilling _drilling;
        /// <summary>
        /// Technical inputs of the drilling component, read by input names such as WIWells and
        /// GIWells that differ from this report's own keys.
        /// </summary>
        private readonly QProperties _drillingProperties;
        /// <summary>
        /// Root of the drilling cost tree. Every cost-sheet line item name passed to ExtractCost
        /// below is looked up from this value.
        /// </summary>
        private readonly QCostValue _DrillingCostRoot;

        /// <summary>
        /// The base receives the drilling name. The implicit conversions below compile only because
        /// Drilling implements both IQTechnicalEngine and IQCostEngine.
        /// </summary>
        public DrillingOffshoreSummaryReport(Drilling drilling) : base(drilling.Name)
        {
            _drilling = drilling;
            // The interface-typed locals give access to members that the drilling type may
            // implement explicitly.
            IQTechnicalEngine iqDrilling = _drilling;
            _drillingProperties = iqDrilling.Properties;
            IQCostEngine drillingCE = drilling;
            _DrillingCostRoot = drillingCE.RootCostValue;
            // Receives the PropertyName type, whose attributed constants are the keys that every
            // _qPropTE lookup in this class uses.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
        }

        /// <summary>
        /// Exactly one branch writes counts, so TotalWellCount is either the exploration/appraisal
        /// count alone or production plus water and gas injection wells. Example: a development
        /// component with 4 production, 2 WIWells and 1 GIWells stores a total of 7 and a null
        /// exploration count.
        /// </summary>
        private void CalculateWellCounts()
        {
            // The zero defaults keep the sum on the total line correct, because whichever branch
            // is not taken leaves its counts at zero.
            var producerCount = 0;
            var waterInjWellsCount = 0;
            var gasInjWellsCount = 0;
            var explorationAppraisalWellsCount = 0;

            if (_drilling.IsExplorationType)
            {
                // The property bag is reused across report runs. Resetting these to null clears
                // counts written earlier, for example while the component was a development type.
                _qPropTE[PropertyName.ProductionWells].ResetToNull();
                _qPropTE[PropertyName.WaterInjWells].ResetToNull();
                _qPropTE[PropertyName.GasInjWells].ResetToNull();

                // The input name and the report key are the same here, unlike the development
                // inputs below.
                explorationAppraisalWellsCount = _drillingProperties["ExplorationAppraisalWells"].ToInt();
                _qPropTE[PropertyName.ExplorationAppraisalWells].Parse(explorationAppraisalWellsCount);
            }
            else
            {
                producerCount = _drillingProperties["ProductionWells"].ToInt();
                waterInjWellsCount = _drillingProperties["WIWells"].ToInt();
                gasInjWellsCount = _drillingProperties["GIWells"].ToInt();
                _qPropTE[PropertyName.ProductionWells].Parse(producerCount);
                _qPropTE[PropertyName.WaterInjWells].Parse(waterInjWellsCount);
                _qPropTE[PropertyName.GasInjWells].Parse(gasInjWellsCount);
                // Clears any exploration count left by a previous run, for the same reason as the
                // resets in the other branch.
                _qPropTE[PropertyName.ExplorationAppraisalWells].ResetToNull();
            }

            // TotalWellCount feeds every per-well average. A total of zero makes those averages
            // 0.0 through GetAverageCost.
            var totalWellCount = producerCount + waterInjWellsCount + gasInjWellsCount + explorationAppraisalWellsCount;
            _qPropTE[PropertyName.TotalWellCount].Parse(totalWellCount);
        }

        /// <summary>
        /// Sums each rig type's drilling and completion days over all wells and rounds each sum
        /// with Maths.RoundUp. The totals are then added from these rounded sums, not rounded from
        /// the raw figures.
        /// </summary>
        private void CalculateActivityDurations()
        {
            var platformDrillingDays = Maths.RoundUp(RigActivityDuration_days("PlatformDrillingDays"));
            var platformCompletionDays = Maths.RoundUp(RigActivityDuration_days("PlatformCompletionDays"));
            // The jack-up input names use the JackUp capitalization, while the report keys use
            // Jackup.
            var jackupDrillingDays = Maths.RoundUp(RigActivityDuration_days("JackUpDrillingDays"));
            var jackupCompletionDays = Maths.RoundUp(RigActivityDuration_days("JackUpCompletionDays"));
            // The floater figures are read from the SemiSub well properties.
            var floaterDrillingDays = Maths.RoundUp(RigActivityDuration_days("SemiSubDrillingDays"));
            var floaterCompletionDays = Maths.RoundUp(RigActivityDuration_days("SemiSubCompletionDays"));

            // These totals drive DrillingFactor, the sub rig cost share, the per-day averages and
            // AverageCostPerDay. This method must therefore run before any cost calculation.
            var totalDrillingDays = platformDrillingDays + jackupDrillingDays + floaterDrillingDays;
            var totalCompletionDays = platformCompletionDays + jackupCompletionDays + floaterCompletionDays;

            // Stored per rig type because ActivityShareFactor reads them back by key to split each
            // rig type's day-rate costs.
            _qPropTE[PropertyName.PlatformDrillingDays].Parse(platformDrillingDays);
            _qPropTE[PropertyName.PlatformCompletionDays].Parse(platformCompletionDays);
            _qPropTE[PropertyName.JackupDrillingDays].Parse(jackupDrillingDays);
            _qPropTE[PropertyName.JackupCompletionDays].Parse(jackupCompletionDays);
            _qPropTE[PropertyName.FloaterDrillingDays].Parse(floaterDrillingDays);
            _qPropTE[PropertyName.FloaterCompletionDays].Parse(floaterCompletionDays);
            _qPropTE[PropertyName.TotalDrillingDays].Parse(totalDrillingDays);
            _qPropTE[PropertyName.TotalCompletionDays].Parse(totalCompletionDays);
        }

        /// <summary>
        /// Adds one per-well property across _drilling.AllWells, converting each value to days.
        /// With no wells the Sum is 0. Example: wells with 12.5 and 20.25 platform drilling days
        /// give 32.75, which the caller then rounds up.
        /// </summary>
        private double RigActivityDuration_days(string wellPropertyName)
        {
            return _drilling.AllWells.Sum(w => w.Properties[wellPropertyName].ToDouble(QUnitID.Time_Days));
        }

        /// <summary>
        /// Writes the currency labels, both full cost columns, and the per-well and per-day
        /// averages of each subtotal. The order matters: the three column builders store equipment,
        /// materials and installation, then the shared-cost splits store the remaining three rows,
        /// and only then can CalculateDrillingAndCompletionTotals add all six.
        /// </summary>
        private void CalculateDrillingAndCompletionCosts()
        {
            // The symbol comes from the component's cost database and is stored as plain text,
            // with suffixes for the per-well and per-day labels.
            var currencySymbol = _drilling.CostDatabase.GetCurrencySymbol();
            _qPropTE[PropertyName.CurrencySymbol].Parse(currencySymbol);
            _qPropTE[PropertyName.CurrencySymbolPerWell].Parse($"{currencySymbol}/well");
            _qPropTE[PropertyName.CurrencySymbolPerDay].Parse($"{currencySymbol}/day");

            CalculateDrillingAndCompletionEquipmentCosts();
            CalculateDrillingAndCompletionMaterialCosts();
            CalculateDrillingAndCompletionInstallationCosts();

            // Reads the day totals back from the property bag, so CalculateActivityDurations must
            // already have run.
            var totalDrillingDays = _qPropTE[PropertyName.TotalDrillingDays].ToInt();
            var totalCompletionDays = _qPropTE[PropertyName.TotalCompletionDays].ToInt();
            var totalOfDays = totalDrillingDays + totalCompletionDays;
            // DrillingFactor is the drilling share of all rig days. Example: 60 drilling and 20
            // completion days give 0.75. With no days at all it is 1.0, so the whole shared cost
            // goes to drilling and completion gets zero.
            var DrillingFactor = (totalOfDays > 0) ? (double)totalDrillingDays / (double)totalOfDays : 1.0;
            // Splits the DesignProjMan line item by DrillingFactor. Example: 400,000 at a factor
            // of 0.75 becomes 300,000 for drilling and 100,000 for completion, each rounded
            // separately.
            CalculateDrillingAndCompletionCostShares(   "DesignProjMan", 
                                                        DrillingFactor, 
                                                        PropertyName.DrillingDesAndPMCost, 
                                                        PropertyName.CompletionDesAndPMCost);
            CalculateDrillingAndCompletionCostShares(   "InsCert", 
                                                        DrillingFactor, 
                                                        PropertyName.DrillingInsAndCertCost, 
                                                        PropertyName.CompletionInsAndCertCost);
            CalculateDrillingAndCompletionCostShares(   "Conting", 
                                                        DrillingFactor, 
                                                        PropertyName.DrillingContingencyCost, 
                                                        PropertyName.CompletionContingencyCost);

            // Runs only after all twelve component rows are stored, because the totals read every
            // row back from the bag.
            CalculateDrillingAndCompletionTotals();

            // Per-well averages divide each subtotal by the combined well count. Per-day averages
            // divide by the matching day total only, so drilling cost per day ignores completion
            // days.
            CalculateAverageCost(PropertyName.DrillingSubTotalCost, PropertyName.TotalWellCount, PropertyName.DrillingCostPerWell);
            CalculateAverageCost(PropertyName.CompletionSubTotalCost, PropertyName.TotalWellCount, PropertyName.CompletionCostPerWell);
            CalculateAverageCost(PropertyName.DrillingSubTotalCost, PropertyName.TotalDrillingDays, PropertyName.DrillingCostPerDay);
            CalculateAverageCost(PropertyName.CompletionSubTotalCost, PropertyName.TotalCompletionDays, PropertyName.CompletionCostPerDay);
        }

        /// <summary>
        /// Wellhead items make up drilling equipment. Xmas tree, completion, Dhptg and DownholeESP
        /// items make up completion equipment. Both columns get the same freight uplift and are
        /// rounded after the uplift.
        /// </summary>
        private void CalculateDrillingAndCompletionEquipmentCosts()
        {
            var costWellheadSum = _DrillingCostRoot.ExtractCost("ProductionWellsWellhead")
                + _DrillingCostRoot.ExtractCost("ExpAppWellheadCount")
                + _DrillingCostRoot.ExtractCost("HostFourWellsWellhead")
                + _DrillingCostRoot.ExtractCost("HostThreeWellsWellhead")
                + _DrillingCostRoot.ExtractCost("HostTwoWellsWellhead")
                + _DrillingCostRoot.ExtractCost("HostOneWellsWellhead")
                + _DrillingCostRoot.ExtractCost("HostNoneWellsWellhead")
                + _DrillingCostRoot.ExtractCost("WaterInjectionWellsWellhead")
                + _DrillingCostRoot.ExtractCost("GasInjectionWellsWellhead");

            // Freight is a percentage line item. If ReturnQCostValue returns null, the ?. and ??
            // give 0.0, so no uplift is applied. Example: a wellhead sum of 2,000,000 with 5
            // percent freight gives 2,000,000 × 1.05 = 2,100,000.
            var equipmentFreightPercentageShare = _drilling.ReturnQCostValue(_DrillingCostRoot, "EquipmentFreight")?.Percentage ?? 0.0;
            var drillingEquipmentCost = costWellheadSum * (1 + equipmentFreightPercentageShare / 100);
            // Rounding happens after the freight uplift, so the stored figure already includes
            // freight.
            var roundedDrillingEquipmentCost = RoundedToThousands(drillingEquipmentCost);
            _qPropTE[PropertyName.DrillingEquipmentCost].Parse(roundedDrillingEquipmentCost);

            var costCompletionSum = _DrillingCostRoot.ExtractCost("ProductionWellsXmasTree")
                + _DrillingCostRoot.ExtractCost("ProductionWellsCompletion")
                + _DrillingCostRoot.ExtractCost("ProductionWellsDhptg")
                + _DrillingCostRoot.ExtractCost("ProductionWellsDownholeESP")
                + _DrillingCostRoot.ExtractCost("HostFourWellsXmasTree")
                + _DrillingCostRoot.ExtractCost("HostFourWellsCompletion")
                + _DrillingCostRoot.ExtractCost("HostFourWellsDhptg")
                + _DrillingCostRoot.ExtractCost("HostFourWellsDownholeESP")
                + _DrillingCostRoot.ExtractCost("HostThreeWellsXmasTree")
                + _DrillingCostRoot.ExtractCost("HostThreeWellsCompletion")
                + _DrillingCostRoot.ExtractCost("HostThreeWellsDhptg")
                + _DrillingCostRoot.ExtractCost("HostThreeWellsDownholeESP")
                + _DrillingCostRoot.ExtractCost("HostTwoWellsXmasTree")
                + _DrillingCostRoot.ExtractCost("HostTwoWellsCompletion")
                + _DrillingCostRoot.ExtractCost("HostTwoWellsDhptg")
                + _DrillingCostRoot.ExtractCost("HostTwoWellsDownholeESP")
                + _DrillingCostRoot.ExtractCost("HostOneWellsXmasTree")
                + _DrillingCostRoot.ExtractCost("HostOneWellsCompletion")
                + _DrillingCostRoot.ExtractCost("HostOneWellsDhptg")
                + _DrillingCostRoot.ExtractCost("HostOneWellsDownholeESP")
                + _DrillingCostRoot.ExtractCost("HostNoneWellsXmasTree")
                + _DrillingCostRoot.ExtractCost("HostNoneWellsCompletion")
                + _DrillingCostRoot.ExtractCost("HostNoneWellsDhptg")
                + _DrillingCostRoot.ExtractCost("HostNoneWellsDownholeESP")
                + _DrillingCostRoot.ExtractCost("WaterInjectionWellsXmasTree")
                + _DrillingCostRoot.ExtractCost("WaterInjectionWellsCompletion")
                + _DrillingCostRoot.ExtractCost("GasInjectionWellsXmasTree")
                + _DrillingCostRoot.ExtractCost("GasInjectionWellsCompletion");
            
            // Reuses the equipment freight percentage. Example: 800,000 at 5 percent becomes
            // 840,000 before rounding.
            var completionEquipmentCost = costCompletionSum * (1 + equipmentFreightPercentageShare / 100);
            var roundedCompletionEquipmentCost = RoundedToThousands(completionEquipmentCost);
            _qPropTE[PropertyName.CompletionEquipmentCost].Parse(roundedCompletionEquipmentCost);
        }

        /// <summary>
        /// The *InchCT size items, cement, mud, brine, bits, conductor weights and drilling
        /// template count as drilling materials. The last three names, including
        /// GasLiftValveMandrel, count as completion materials.
        /// </summary>
        private void CalculateDrillingAndCompletionMaterialCosts()
        {
            var costDrillingMaterialSum = _DrillingCostRoot.ExtractCost("ThirtyTwoInchCT")
                + _DrillingCostRoot.ExtractCost("ThirtyInchCT")
                + _DrillingCostRoot.ExtractCost("TwentySixInchCT")
                + _DrillingCostRoot.ExtractCost("TwentyFourInchCT")
                + _DrillingCostRoot.ExtractCost("TwentyInchCT")
                + _DrillingCostRoot.ExtractCost("SixteenInchCT")
                + _DrillingCostRoot.ExtractCost("ThirteenAndThreeEightsCT")
                + _DrillingCostRoot.ExtractCost("NineAndFiveEightsCT")
                + _DrillingCostRoot.ExtractCost("SevenInchCT")
                + _DrillingCostRoot.ExtractCost("Cement")
                + _DrillingCostRoot.ExtractCost("Mud")
                + _DrillingCostRoot.ExtractCost("Brine")
                + _DrillingCostRoot.ExtractCost("Bits")
                + _DrillingCostRoot.ExtractCost("ConductorWeights")
                + _DrillingCostRoot.ExtractCost("DrillingTemplate");
            
            var costCompletionMaterialSum = _DrillingCostRoot.ExtractCost("FiveInchCT ")
                + _DrillingCostRoot.ExtractCost("ThreeAndAHalfInchCT")
                + _DrillingCostRoot.ExtractCost("GasLiftValveMandrel");

            // Uses a separate MaterialsFreight percentage from the equipment freight. It is again
            // 0.0 when ReturnQCostValue returns null.
            var materialsFreightPercentageShare = _drilling.ReturnQCostValue(_DrillingCostRoot, "MaterialsFreight")?.Percentage ?? 0.0;

            // Example: drilling materials of 1,500,000 with 4 percent freight give 1,560,000
            // before RoundedToThousands.
            var drillingMaterialsCost = costDrillingMaterialSum * (1 + materialsFreightPercentageShare / 100);
            var roundedDrillingMaterialsCost = RoundedToThousands(drillingMaterialsCost);
            _qPropTE[PropertyName.DrillingMaterialsCost].Parse(roundedDrillingMaterialsCost);

            var completionMaterialsCost = costCompletionMaterialSum * (1 + materialsFreightPercentageShare / 100);
            var roundedCompletionMaterialsCost = RoundedToThousands(completionMaterialsCost);
            _qPropTE[PropertyName.CompletionMaterialsCost].Parse(roundedCompletionMaterialsCost);
        }

        /// <summary>
        /// Splits each rig type's day-rate costs between drilling and completion by that rig type's
        /// own day shares, and splits sub rig costs by the total days. Service and site survey
        /// items go only to drilling; subsea tree and IwocsRental items go only to completion.
        /// </summary>
        private void CalculateDrillingAndCompletionInstallationCosts()
        {
            #region fixed & variable rig moves
            // Floater day-rate items, weighted later by the floater day counts only.
            var costFloaterSum = _DrillingCostRoot.ExtractCost("FromFloatingBareRigCharter")
                + _DrillingCostRoot.ExtractCost("FromFloatingDrillCrew")
                + _DrillingCostRoot.ExtractCost("FromFloatingMarineCrew")
                + _DrillingCostRoot.ExtractCost("FromFloatingConsumables")
                + _DrillingCostRoot.ExtractCost("FromFloatingHelicopterServices")
                + _DrillingCostRoot.ExtractCost("FromFloatingSupplyBoats")
                + _DrillingCostRoot.ExtractCost("FromFloatingSupplyBase")
                + _DrillingCostRoot.ExtractCost("FromFloatingWow");
            
            // Jack-up day-rate items, weighted later by the jack-up day counts.
            var costJackupSum = _DrillingCostRoot.ExtractCost("FromJackupBareRigCharter")
                + _DrillingCostRoot.ExtractCost("FromJackupDrillCrew")
                + _DrillingCostRoot.ExtractCost("FromJackupMarineCrew")
                + _DrillingCostRoot.ExtractCost("FromJackupConsumables")
                + _DrillingCostRoot.ExtractCost("FromJackupHelicopterServices")
                + _DrillingCostRoot.ExtractCost("FromJackupSupplyBoats")
                + _DrillingCostRoot.ExtractCost("FromJackupSupplyBase")
                + _DrillingCostRoot.ExtractCost("FromJackUpWow");
            
            // Platform, PlatformTSV and TLPSpar items are pooled and all split by the platform day
            // counts, since this report keeps only platform day figures for them.
            var costPlatformSum = _DrillingCostRoot.ExtractCost("FromPlatformBareRigCharter")
                + _DrillingCostRoot.ExtractCost("FromPlatformDrillCrew")
                + _DrillingCostRoot.ExtractCost("FromPlatformMarineCrew")
                + _DrillingCostRoot.ExtractCost("FromPlatformConsumables")
                + _DrillingCostRoot.ExtractCost("FromPlatformHelicopterServices")
                + _DrillingCostRoot.ExtractCost("FromPlatformSupplyBoats")
                + _DrillingCostRoot.ExtractCost("FromPlatformSupplyBase")
                + _DrillingCostRoot.ExtractCost("FromPlatformWow")
                + _DrillingCostRoot.ExtractCost("FromPlatformTSVBareRigCharter")
                + _DrillingCostRoot.ExtractCost("FromPlatformTSVDrillCrew")
                + _DrillingCostRoot.ExtractCost("FromPlatformTSVMarineCrew")
                + _DrillingCostRoot.ExtractCost("FromPlatformTSVConsumables")
                + _DrillingCostRoot.ExtractCost("FromPlatformTSVHelicopterServices")
                + _DrillingCostRoot.ExtractCost("FromPlatformTSVSupplyBoats")
                + _DrillingCostRoot.ExtractCost("FromPlatformTSVSupplyBase")
                + _DrillingCostRoot.ExtractCost("FromPlatformTSVWow")
                + _DrillingCostRoot.ExtractCost("FromTLPSparBareRigCharter")
                + _DrillingCostRoot.ExtractCost("FromTLPSparDrillCrew")
                + _DrillingCostRoot.ExtractCost("FromTLPSparMarineCrew")
                + _DrillingCostRoot.ExtractCost("FromTLPSparConsumables")
                + _DrillingCostRoot.ExtractCost("FromTLPSparHelicopterServices")
                + _DrillingCostRoot.ExtractCost("FromTLPSparSupplyBoats")
                + _DrillingCostRoot.ExtractCost("FromTLPSparSupplyBase")
                + _DrillingCostRoot.ExtractCost("FromTLPSparWow");
            
            // These specialist service, coring and site survey items are added in full to drilling
            // installation cost, with no share factor.
            var costLogging = _DrillingCostRoot.ExtractCost("SpecialistServicesLogging");
            var costCementing = _DrillingCostRoot.ExtractCost("SpecialistServicesCementing");
            var costTesting = _DrillingCostRoot.ExtractCost("SpecialistServicesTesting");
            var costCoring = _DrillingCostRoot.ExtractCost("WellCoringServices");
            var costSiteSurveyVesselTransit = _DrillingCostRoot.ExtractCost("SiteSurveyVesselTransit");
            var costSiteSurveyVesselDuration = _DrillingCostRoot.ExtractCost("SiteSurveyVesselDuration");
            var costSiteSurveyVesselMobDemob = _DrillingCostRoot.ExtractCost("SiteSurveyVesselMobDemob");
            #endregion

            #region sub rig costs
            var costSubseaWellheadRental = _DrillingCostRoot.ExtractCost("SubseaWellheadRental");
            var costRovDrillRigSupport = _DrillingCostRoot.ExtractCost("RovDrillRigSupport");

            // Sub rig costs are shared by the combined drilling and completion days across all rig
            // types.
            var costSubRigSum = costSubseaWellheadRental + costRovDrillRigSupport;
            #endregion

            #region drilling & completion share costs
            // Added in full to completion installation cost only.
            var costXmasTreeSum = _DrillingCostRoot.ExtractCost("SubseaXmasCompletion");
            // Example of the split: floater costs of 1,000,000 with 30 drilling and 10 completion
            // floater days put 750,000 on the drilling side and 250,000 on the completion side. If
            // a rig type has zero days in both, both factors are 0.0 and its costs appear in
            // neither column.
            var costRentalSum = _DrillingCostRoot.ExtractCost("IwocsRental");

            //total drilling installation cost calc, includes sub rig costs
            var roundedDrillingInstallationCost = RoundedToThousands(costFloaterSum * ActivityShareFactor(PropertyName.FloaterDrillingDays, PropertyName.FloaterCompletionDays, true) +
                                            costJackupSum * ActivityShareFactor(PropertyName.JackupDrillingDays, PropertyName.JackupCompletionDays, true) +
                                            costPlatformSum * ActivityShareFactor(PropertyName.PlatformDrillingDays, PropertyName.PlatformCompletionDays, true) +
                                            (costLogging + costCementing + costTesting) +
                                            costCoring +
                                            (costSiteSurveyVesselTransit + costSiteSurveyVesselDuration + costSiteSurveyVesselMobDemob) +
                                            costSubRigSum * ActivityShareFactor(PropertyName.TotalDrillingDays, PropertyName.TotalCompletionDays, true));
            
            // Each side rounds its whole weighted sum once, not each part separately.
            _qPropTE[PropertyName.DrillingInstallationCost].Parse(roundedDrillingInstallationCost);

            //total completion installation cost calc, includes sub rig costs
            var roundedCompletionInstallationCost = RoundedToThousands(costFloaterSum * ActivityShareFactor(PropertyName.FloaterDrillingDays, PropertyName.FloaterCompletionDays, false) +
                                            costJackupSum * ActivityShareFactor(PropertyName.JackupDrillingDays, PropertyName.JackupCompletionDays, false) +
                                            costPlatformSum * ActivityShareFactor(PropertyName.PlatformDrillingDays, PropertyName.PlatformCompletionDays, false) +
                                            costSubRigSum * ActivityShareFactor(PropertyName.TotalDrillingDays, PropertyName.TotalCompletionDays, false) +
                                            costXmasTreeSum +
                                            costRentalSum);
            
            // Whenever a rig type has days, its two factors add to 1, so the two sides together
            // carry that rig type's full cost, apart from rounding.
            _qPropTE[PropertyName.CompletionInstallationCost].Parse(roundedCompletionInstallationCost);
            #endregion
        }

        /// <summary>
        /// Only floater and jack-up items feed rig moves and mob/demob. Each figure is rounded and
        /// stored so CalculateTotalAndAverageCosts can read it back.
        /// </summary>
        private void CalculateNonDrillingAndCompletionCosts()
        {
            var floaterInfieldRigMovesCost = _DrillingCostRoot.ExtractCost("FromFloatingInfieldRigMoves");
            var jackupInfieldRigMovesCost = _DrillingCostRoot.ExtractCost("FromJackUpInfieldRigMoves");
            var roundedInfieldRigMovesCost = RoundedToThousands(floaterInfieldRigMovesCost + jackupInfieldRigMovesCost);
            _qPropTE[PropertyName.InfieldRigMovesCost].Parse(roundedInfieldRigMovesCost);

            var floaterRigMobDemob = _DrillingCostRoot.ExtractCost("FromFloatingMobDemob");
            var jackupRigMobDemob = _DrillingCostRoot.ExtractCost("FromJackUpMobDemob");
            var roundedRigMobDemob = RoundedToThousands(floaterRigMobDemob + jackupRigMobDemob);
            _qPropTE[PropertyName.RigMobDemobCost].Parse(roundedRigMobDemob);

            // Site preparation is a single line item, rounded on its own.
            var roundedSitePreparationCost = RoundedToThousands(_DrillingCostRoot.ExtractCost("SitePreparation"));
            _qPropTE[PropertyName.SitePreparationCost].Parse(roundedSitePreparationCost);
        }

        /// <summary>
        /// Must run after the subtotals and non-drilling costs are stored, since it reads all five
        /// back from the bag. Example: subtotals of 5,000,000 and 3,000,000 plus 400,000 rig moves,
        /// 600,000 mob/demob and 100,000 site preparation give 9,100,000.
        /// </summary>
        private void CalculateTotalAndAverageCosts()
        {
            var drillingSubTotal = _qPropTE[PropertyName.DrillingSubTotalCost].ToDouble();
            var completionSubTotal = _qPropTE[PropertyName.CompletionSubTotalCost].ToDouble();
            var infieldRigMoves = _qPropTE[PropertyName.InfieldRigMovesCost].ToDouble();
            var rigMobDemob = _qPropTE[PropertyName.RigMobDemobCost].ToDouble();
            var sitePreparation = _qPropTE[PropertyName.SitePreparationCost].ToDouble();

            var roundedTotalCost = RoundedToThousands(drillingSubTotal + completionSubTotal + infieldRigMoves + rigMobDemob + sitePreparation);
            _qPropTE[PropertyName.TotalCost].Parse(roundedTotalCost);

            // Divides by TotalWellCount. With zero wells the stored average is 0.0.
            CalculateAverageCost(PropertyName.TotalCost, PropertyName.TotalWellCount, PropertyName.AverageCostPerWell);

            // The per-day average uses the rounded total over all drilling plus completion days.
            // Example: 9,100,000 over 80 days is 113,750 before RoundedToThousands.
            var totalDrillingDays = _qPropTE[PropertyName.TotalDrillingDays].ToInt();
            var totalCompletionDays = _qPropTE[PropertyName.TotalCompletionDays].ToInt();
            var totalAllDays = totalDrillingDays + totalCompletionDays;
            var averageCostPerDay = GetAverageCost(roundedTotalCost, totalAllDays);
            _qPropTE[PropertyName.AverageCostPerDay].Parse(averageCostPerDay);
        }

        /// <summary>
        /// Passes -3 as the digits argument to Maths.Round, placing the result at the thousands.
        /// Every stored money figure except the two subtotals goes through this method.
        /// </summary>
        private double RoundedToThousands(double valueToRound)
        {
            return Maths.Round(valueToRound, -3);
        }

        /// <summary>
        /// Returns the drilling or completion fraction of two day counts read from the bag.
        /// Example: 30 and 10 days give 0.75 for drilling and 0.25 for completion. When both counts
        /// are zero, either side gets 0.0.
        /// </summary>
        private double ActivityShareFactor(string drillingPropertyName, string completionPropertyName, bool isDrilling)
        {
            var days_Drilling = _qPropTE[drillingPropertyName].ToInt();
            var days_Completion = _qPropTE[completionPropertyName].ToInt();
            var totalDays = days_Drilling + days_Completion;
            if (totalDays > 0)
            {
                return isDrilling ? (double)days_Drilling / (double)totalDays : (double)days_Completion / (double)totalDays;
            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Splits one cost-sheet line item into two parts, using drillingFactor and its complement.
        /// Each part is rounded on its own, so the two stored parts may not add up exactly to the
        /// rounded line item.
        /// </summary>
        private void CalculateDrillingAndCompletionCostShares(  string costSheetLineItemName, 
                                                                double drillingFactor, 
                                                                string drillingPropertyName, 
                                                                string completionPropertyName)
        {
            var sharedCostSum = _DrillingCostRoot.ExtractCost(costSheetLineItemName);

            var roundedDrillingCost = RoundedToThousands(sharedCostSum * drillingFactor);
            _qPropTE[drillingPropertyName].Parse(roundedDrillingCost);
            
            var roundedCompletionCost = RoundedToThousands(sharedCostSum * (1.0 - drillingFactor));
            _qPropTE[completionPropertyName].Parse(roundedCompletionCost);
        }

        /// <summary>
        /// Builds both subtotal columns with the same six-row layout. All twelve component rows
        /// must be stored before this runs.
        /// </summary>
        private void CalculateDrillingAndCompletionTotals()
        {
            CalculateCostBreakdownColumnTotal(  PropertyName.DrillingEquipmentCost, 
                                                PropertyName.DrillingMaterialsCost, 
                                                PropertyName.DrillingInstallationCost, 
                                                PropertyName.DrillingDesAndPMCost, 
                                                PropertyName.DrillingInsAndCertCost, 
                                                PropertyName.DrillingContingencyCost, 
                                                PropertyName.DrillingSubTotalCost);

            CalculateCostBreakdownColumnTotal(  PropertyName.CompletionEquipmentCost, 
                                                PropertyName.CompletionMaterialsCost, 
                                                PropertyName.CompletionInstallationCost, 
                                                PropertyName.CompletionDesAndPMCost, 
                                                PropertyName.CompletionInsAndCertCost, 
                                                PropertyName.CompletionContingencyCost, 
                                                PropertyName.CompletionSubTotalCost);
        }

        /// <summary>
        /// Adds six stored values and writes the sum without rounding. The inputs are already
        /// rounded to thousands, so the sum stays at the thousands.
        /// </summary>
        private void CalculateCostBreakdownColumnTotal( string equipmentCostName, 
                                                        string materialsCostName, 
                                                        string installationCostName, 
                                                        string desAndPMCostName, 
                                                        string insAndCertCostName, 
                                                        string contingencyCostName, 
                                                        string subTotalCostName)
        {
            var equipmentCost = _qPropTE[equipmentCostName].ToDouble();
            var materialsCost = _qPropTE[materialsCostName].ToDouble();
            var installationCost = _qPropTE[installationCostName].ToDouble();
            var desAndPMCost = _qPropTE[desAndPMCostName].ToDouble();
            var insAndCertCost = _qPropTE[insAndCertCostName].ToDouble();
            var contingencyCost = _qPropTE[contingencyCostName].ToDouble();

            var subTotalCost = equipmentCost + materialsCost + installationCost + desAndPMCost + insAndCertCost + contingencyCost;

            _qPropTE[subTotalCostName].Parse(subTotalCost);
        }

        /// <summary>
        /// Reads a stored total and a stored integer count, divides them through GetAverageCost,
        /// and stores the result under averageCostName.
        /// </summary>
        private void CalculateAverageCost(string totalCostName, string numberOfItemsName, string averageCostName)
        {
            var totalCost = _qPropTE[totalCostName].ToDouble();
            var numberOfItems = _qPropTE[numberOfItemsName].ToInt();
            var averageCost = GetAverageCost(totalCost, numberOfItems);
            _qPropTE[averageCostName].Parse(averageCost);
        }

        /// <summary>
        /// Returns 0.0 for a zero count instead of dividing. Otherwise the quotient is rounded: for
        /// example, 8,000,000 over 7 wells is about 1,142,857 before rounding.
        /// </summary>
        private double GetAverageCost(double total, int count)
        {
            return count == 0 ? 0.0 : RoundedToThousands(total / count);
        }

        #region Implementation of IQEngine

        void IQTechnicalEngine.Calculate()
        {
        }

        /// <summary>
        /// Exposes the property bag that the Calculate* methods write to. Assigning through the
        /// setter replaces that bag, so later report runs write into the new one.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        #endregion Implementation of IQEngine

        /// <summary>
        /// Entry point for a report run. It copies the alias, then runs five steps in an order
        /// where each step reads only values stored by earlier ones. Reordering them would leave
        /// well counts, day totals or subtotals unset, or holding values from the previous run,
        /// when they are read.
        /// </summary>
        public void CalculateReportValues()
        {
            // Copied on every run, so the report shows the drilling component's current alias.
            Alias = _drilling.Alias;
            CalculateWellCounts();
            CalculateActivityDurations();
            CalculateDrillingAndCompletionCosts();
            CalculateNonDrillingAndCompletionCosts();
            CalculateTotalAndAverageCosts();
        }
    }
}
