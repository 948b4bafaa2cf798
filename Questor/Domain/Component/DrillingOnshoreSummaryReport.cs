/*
 * Builds a summary report for an onshore drilling component: well counts by type, drilling and
 * completion days per rig class, and a cost breakdown split into drilling and completion columns.
 * All results are written into this report's own property set. IQTechnicalEngine.Calculate does
 * nothing, so CalculateReportValues runs every step. It reads wells and input counts from the
 * drilling component and cost line items by name from its root cost value. Each step stores values
 * in _qPropTE under PropertyName keys, and later steps read them back, so the order of the steps
 * matters. The per-class day counts drive both the ratio that splits shared cost items and the
 * per-day averages, and most money values are rounded to thousands as they are stored.
 */
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Drilling component report that summarises all wells and their costs.
    /// </summary>
    internal class DrillingOnshoreSummaryReport : QFieldDevSubComponent, IQTechnicalEngine
    {
        /// <summary>
        /// The drilling component this report summarises. Its wells, IsExplorationType flag, Alias
        /// and onshore cost database are read each time CalculateReportValues runs.
        /// </summary>
        private readonly DrillingOnshore _drilling;
        /// <summary>
        /// Technical properties of the drilling component, read only for the input well counts.
        /// They use their own keys, such as WIWells, GIWells and Disposal, rather than the
        /// PropertyName keys.
        /// </summary>
        private readonly QProperties _drillingProperties;
        /// <summary>
        /// Root of the drilling component's cost tree. Every ExtractCost call and freight
        /// percentage lookup in this class starts here, and line items are read by name during each
        /// calculation, not in the constructor.
        /// </summary>
        private readonly QCostValue _drillingCostRoot;

        /// <summary>
        /// The base name comes from the drilling component. Alias is copied later, in
        /// CalculateReportValues, rather than here.
        /// </summary>
        public DrillingOnshoreSummaryReport(DrillingOnshore drilling) : base(drilling.Name)
        {
            _drilling = drilling;
            // Both sources are reached through explicit interface casts, so DrillingOnshore must
            // implement IQTechnicalEngine and IQCostEngine, or these casts throw
            // InvalidCastException.
            _drillingProperties = ((IQTechnicalEngine)_drilling).Properties;
            _drillingCostRoot = ((IQCostEngine)drilling).RootCostValue;
            // Given typeof(PropertyName), whose constants carry QValueDefinition attributes and
            // serve as every key this class reads or writes on _qPropTE.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
        }

        /// <summary>
        /// Empty. Report values are filled only by CalculateReportValues, so calling Calculate
        /// leaves whatever values _qPropTE already holds.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Do nothing. The per-well components do this already.
        }

        /// <summary>
        /// Exposes the report's own property set (_qPropTE), not the drilling component's.
        /// Assigning it replaces the set that every calculation step below writes into.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// The step order is required. Cost splits and averages read back the well counts and day
        /// totals, and the final totals need both the drilling/completion subtotals and the
        /// non-drilling items.
        /// </summary>
        public void CalculateReportValues()
        {
            // Copied on every run, so the report carries the drilling component's current alias.
            Alias = _drilling.Alias;
            CalculateWellCounts();
            CalculateActivityDurations();
            CalculateDrillingAndCompletionCosts();
            CalculateNonDrillingAndCompletionCosts();
            CalculateTotalAndAverageCosts();
        }

        /// <summary>
        /// Summary report needs the well counts by well type.
        /// Fields are hidden depending on whether we're in an exploration model or an appraisal/development model.
        /// </summary>
        private void CalculateWellCounts()
        {
            int totalWellCount;
            // In an exploration model, only the exploration/appraisal count is stored. The four
            // development counts are reset to null, so exactly one set of counts carries a value.
            if (_drilling.IsExplorationType)
            {
                _qPropTE[PropertyName.ProductionWells].ResetToNull();
                _qPropTE[PropertyName.WaterInjWells].ResetToNull();
                _qPropTE[PropertyName.GasInjWells].ResetToNull();
                _qPropTE[PropertyName.DisposalWells].ResetToNull();
                // Read from the drilling component's own property of the same name, then stored as
                // the report value and used as the total.
                int explorationAppraisalWells = _drillingProperties["ExplorationAppraisalWells"].ToInt();
                _qPropTE[PropertyName.ExplorationAppraisalWells].Parse(explorationAppraisalWells);
                totalWellCount = explorationAppraisalWells;
            }
            else
            {
                // Source keys differ from the report keys (WIWells, GIWells, Disposal), so a key
                // rename on the drilling side must be matched here.
                int productionWells = _drillingProperties["ProductionWells"].ToInt();
                int waterInjWells = _drillingProperties["WIWells"].ToInt();
                int gasInjWells = _drillingProperties["GIWells"].ToInt();
                int disposalWells = _drillingProperties["Disposal"].ToInt();

                _qPropTE[PropertyName.ProductionWells].Parse(productionWells);
                _qPropTE[PropertyName.WaterInjWells].Parse(waterInjWells);
                _qPropTE[PropertyName.GasInjWells].Parse(gasInjWells);
                _qPropTE[PropertyName.DisposalWells].Parse(disposalWells);
                // Cleared, so a development model never shows an exploration/appraisal count.
                _qPropTE[PropertyName.ExplorationAppraisalWells].ResetToNull();

                // Example: 6 production, 2 water injection, 1 gas injection and 1 disposal well
                // give a total of 10. That total is the divisor for every per-well average later
                // on.
                totalWellCount = productionWells + waterInjWells + gasInjWells + disposalWells;
            }
            _qPropTE[PropertyName.TotalWellCount].Parse(totalWellCount);
        }

        /// <summary>
        /// Onshore drillings have no rig class results. We aggregate the non-overlapping hours into the most appropriate day rate bucket.
        /// </summary>
        private void CalculateActivityDurations()
        {
            // Materialised once because each of the five class calls below filters the wells
            // twice. Without the list, AllWells would be enumerated ten times.
            List<DrillingPerWellOnshore> wells = _drilling.AllWells.ToList();

            // Drilling and completion rigs are matched separately. A well drilled with a class A
            // rig and completed with a class B rig adds its drilling days to class A and its
            // completion days to class B. A well whose rig matches none of the five classes adds
            // nothing.
            GetRigClassActivityDurations(wells, (w) => w.DrillingRig == DrillingOnshoreRigClass.ClassA,
                PropertyName.ClassADrillingDays, (w) => w.CompletionRig == DrillingOnshoreRigClass.ClassA,
                PropertyName.ClassACompletionDays);
            GetRigClassActivityDurations(wells, (w) => w.DrillingRig == DrillingOnshoreRigClass.ClassB,
                PropertyName.ClassBDrillingDays, (w) => w.CompletionRig == DrillingOnshoreRigClass.ClassB,
                PropertyName.ClassBCompletionDays);
            GetRigClassActivityDurations(wells, (w) => w.DrillingRig == DrillingOnshoreRigClass.ClassC,
                PropertyName.ClassCDrillingDays, (w) => w.CompletionRig == DrillingOnshoreRigClass.ClassC,
                PropertyName.ClassCCompletionDays);
            GetRigClassActivityDurations(wells, (w) => w.DrillingRig == DrillingOnshoreRigClass.ClassD,
                PropertyName.ClassDDrillingDays, (w) => w.CompletionRig == DrillingOnshoreRigClass.ClassD,
                PropertyName.ClassDCompletionDays);
            GetRigClassActivityDurations(wells, (w) => w.DrillingRig == DrillingOnshoreRigClass.ClassE,
                PropertyName.ClassEDrillingDays, (w) => w.CompletionRig == DrillingOnshoreRigClass.ClassE,
                PropertyName.ClassECompletionDays);

            // Totals are built from the stored, already rounded class values, so these calls must
            // come after all five class calls above.
            CalculateTotalRigActivityDuration(PropertyName.TotalDrillingDays, PropertyName.ClassADrillingDays, PropertyName.ClassBDrillingDays,
                PropertyName.ClassCDrillingDays, PropertyName.ClassDDrillingDays, PropertyName.ClassEDrillingDays);
            CalculateTotalRigActivityDuration(PropertyName.TotalCompletionDays, PropertyName.ClassACompletionDays, PropertyName.ClassBCompletionDays,
                PropertyName.ClassCCompletionDays, PropertyName.ClassDCompletionDays, PropertyName.ClassECompletionDays);
        }

        /// <summary>
        /// Works out the total duration of the drilling and completions for the wells using the specified filters.
        /// </summary>
        private void GetRigClassActivityDurations(IEnumerable<DrillingPerWellOnshore> wells, System.Func<DrillingPerWellOnshore, bool> drillingFilter,
            string drillingPropertyName, System.Func<DrillingPerWellOnshore, bool> completionFilter, string completionPropertyName)
        {
            // A class with no matching wells sums to 0 days. The fractional sum for the whole
            // class goes through Maths.RoundUp once, not per well; for example, wells of 12.4 and
            // 3.3 days are summed to 15.7 before rounding.
            double drillingDuration = wells.Where(drillingFilter).Sum((w) => w.DrillingDuration_days);
            _qPropTE[drillingPropertyName].Parse(Maths.RoundUp(drillingDuration));

            // Completion days use the completion rig filter and each well's
            // CompletionDuration_days, rounded the same way as drilling days.
            double completionDuration = wells.Where(completionFilter).Sum((w) => w.CompletionDuration_days);
            _qPropTE[completionPropertyName].Parse(Maths.RoundUp(completionDuration));
        }

        /// <summary>
        /// Onshore drillings have no rig class results. We sum the per-class activity we have to give a total activity duration (in days).
        /// </summary>
        private void CalculateTotalRigActivityDuration(string totalActivityDurationPropertyName, string classAActivityDurationPropertyName,
            string classBActivityDurationPropertyName,
            string classCActivityDurationPropertyName, string classDActivityDurationPropertyName, string classEActivityDurationPropertyName)
        {
            // Read back as integers from _qPropTE rather than recomputed from the wells, so each
            // total equals the sum of the stored per-class days.
            int classAActivityDuration = _qPropTE[classAActivityDurationPropertyName].ToInt();
            int classBActivityDuration = _qPropTE[classBActivityDurationPropertyName].ToInt();
            int classCActivityDuration = _qPropTE[classCActivityDurationPropertyName].ToInt();
            int classDActivityDuration = _qPropTE[classDActivityDurationPropertyName].ToInt();
            int classEActivityDuration = _qPropTE[classEActivityDurationPropertyName].ToInt();

            int totalActivityDuration = classAActivityDuration + classBActivityDuration + classCActivityDuration
                + classDActivityDuration + classEActivityDuration;
            _qPropTE[totalActivityDurationPropertyName].Parse(totalActivityDuration);
        }

        private void CalculateDrillingAndCompletionCosts()
        {
            // The symbol comes from the onshore cost database and is stored as text, together with
            // the per-well and per-day variants built by appending a suffix.
            string currencySymbol = _drilling.CostOnshoreDatabase.GetCurrencySymbol();
            _qPropTE[PropertyName.CurrencySymbol].Parse(currencySymbol);
            _qPropTE[PropertyName.CurrencySymbolPerWell].Parse(currencySymbol + "/well");
            _qPropTE[PropertyName.CurrencySymbolPerDay].Parse(currencySymbol + "/day");

            // These three steps read cost line items. The construction step also reads the
            // per-class day values, so CalculateActivityDurations must already have run.
            CalculateDrillingAndCompletionEquipmentCosts();
            CalculateDrillingAndCompletionMaterialCosts();
            CalculateDrillingAndCompletionConstructionCosts();

            // The DesAndPM, InsAndCert and Conting line items are aggregates of the drilling and completion costs which
            // weren't calculated separately.
            // Use their ratio to figure out the individual components so we can put them into drilling/completion columns.
            int totalDrillingDays = _qPropTE[PropertyName.TotalDrillingDays].ToInt();
            // These are the rounded day totals stored by CalculateActivityDurations.
            int totalCompletionDays = _qPropTE[PropertyName.TotalCompletionDays].ToInt();
            double totalActivityDuration = totalDrillingDays + totalCompletionDays;

            double drillingFactor;
            // Example: 30 drilling days and 10 completion days give a factor of 0.75. A design and
            // project management item of 400,000 then splits into 300,000 for drilling and 100,000
            // for completion before rounding.
            if (totalActivityDuration > 0)
            {
                drillingFactor = (double)totalDrillingDays / (double)totalActivityDuration;
            }
            else
            {
                // Doesn't actually matter what we return here since all values will be 0 and calculate as such.
                drillingFactor = 1;
            }

            // The names passed here are cost-sheet line item names, not PropertyName keys. With
            // the factor of 1 from the no-days branch, each item goes wholly to the drilling
            // column and completion gets 0.
            CalculateDrillingAndCompletionCostShares("DesignProjMan", drillingFactor, PropertyName.DrillingDesAndPMCost, PropertyName.CompletionDesAndPMCost);
            CalculateDrillingAndCompletionCostShares("InsCert", drillingFactor, PropertyName.DrillingInsAndCertCost, PropertyName.CompletionInsAndCertCost);
            CalculateDrillingAndCompletionCostShares("Conting", drillingFactor, PropertyName.DrillingContingencyCost, PropertyName.CompletionContingencyCost);

            // Must follow all six component writes above, because the column subtotals are read
            // back from _qPropTE.
            CalculateDrillingAndCompletionTotals();

            // Per-well averages divide by TotalWellCount, and per-day averages divide by the
            // separate drilling or completion day total. A zero divisor stores 0.
            CalculateAverageCost(PropertyName.DrillingSubTotalCost, PropertyName.TotalWellCount, PropertyName.DrillingCostPerWell);
            CalculateAverageCost(PropertyName.CompletionSubTotalCost, PropertyName.TotalWellCount, PropertyName.CompletionCostPerWell);
            CalculateAverageCost(PropertyName.DrillingSubTotalCost, PropertyName.TotalDrillingDays, PropertyName.DrillingCostPerDay);
            CalculateAverageCost(PropertyName.CompletionSubTotalCost, PropertyName.TotalCompletionDays, PropertyName.CompletionCostPerDay);
        }

        private void CalculateDrillingAndCompletionEquipmentCosts()
        {
            // Drilling equipment is the wellhead costs added together and multiplied by the freight factor.
            double productionWellheadCost = _drillingCostRoot.ExtractCost("ProductionWellsWellhead");
            double expApWellheadCost = _drillingCostRoot.ExtractCost("ExpAppWellheadCount");
            double fourWellHostWellheadCost = _drillingCostRoot.ExtractCost("HostFourWellsWellhead");
            double threeWellHostWellheadCost = _drillingCostRoot.ExtractCost("HostThreeWellsWellhead");
            double twoWellHostWellheadCost = _drillingCostRoot.ExtractCost("HostTwoWellsWellhead");
            double oneWellHostWellheadCost = _drillingCostRoot.ExtractCost("HostOneWellsWellhead");
            double noWellHostWellheadCost = _drillingCostRoot.ExtractCost("HostNoneWellsWellhead");
            double waterInjectionWellheadCost = _drillingCostRoot.ExtractCost("WaterInjectionWellsWellhead");
            double gasInjectionWellheadCost = _drillingCostRoot.ExtractCost("GasInjectionWellsWellhead");
            double disposalWellheadCost = _drillingCostRoot.ExtractCost("DisposalWellsWellhead");
            double drillingEquipmentCostExFreight = productionWellheadCost + expApWellheadCost + fourWellHostWellheadCost + threeWellHostWellheadCost
                + twoWellHostWellheadCost + oneWellHostWellheadCost + noWellHostWellheadCost
                + waterInjectionWellheadCost + gasInjectionWellheadCost + disposalWellheadCost;
            // The freight percentage comes from the EquipmentFreight cost value. For example, 5
            // gives a factor of 1.05, so 2,000,000 of wellhead cost becomes 2,100,000 before
            // rounding to thousands.
            double equipmentFreightRatePercent = _drilling.ReturnQCostValue(_drillingCostRoot, "EquipmentFreight").Percentage;
            double equipmentFreightFactor = 1.0 + equipmentFreightRatePercent / 100.0;
            // Freight is applied to the summed ex-freight cost, and the result is rounded once,
            // not per line item.
            double drillingEquipmentCostIncFreight = RoundedToThousands(drillingEquipmentCostExFreight  * equipmentFreightFactor);
            _qPropTE[PropertyName.DrillingEquipmentCost].Parse(drillingEquipmentCostIncFreight);

            // Completion equipment is the xmas tree and completion subsea costs added together and multiplied by the freight factor.
            double productionXmasTreeCost = _drillingCostRoot.ExtractCost("ProductionWellsXmasTree");
            double productionCompletionCost = _drillingCostRoot.ExtractCost("ProductionWellsCompletion");
            double fourWellHostXmasTreeCost = _drillingCostRoot.ExtractCost("HostFourWellsXmasTree");
            double fourWellHostCompletionCost = _drillingCostRoot.ExtractCost("HostFourWellsCompletion");
            double threeWellHostXmasTreeCost = _drillingCostRoot.ExtractCost("HostThreeWellsXmasTree");
            double threeWellHostCompletionCost = _drillingCostRoot.ExtractCost("HostThreeWellsCompletion");
            double twoWellHostXmasTreeCost = _drillingCostRoot.ExtractCost("HostTwoWellsXmasTree");
            double twoWellHostCompletionCost = _drillingCostRoot.ExtractCost("HostTwoWellsCompletion");
            double oneWellHostXmasTreeCost = _drillingCostRoot.ExtractCost("HostOneWellsXmasTree");
            double oneWellHostCompletionCost = _drillingCostRoot.ExtractCost("HostOneWellsCompletion");
            double noWellHostXmasTreeCost = _drillingCostRoot.ExtractCost("HostNoneWellsXmasTree");
            double noWellHostCompletionCost = _drillingCostRoot.ExtractCost("HostNoneWellsCompletion");
            // Steam injection valves and the beam and downhole pumps count as completion
            // equipment. Disposal wells add only a tree cost here; their wellhead went to the
            // drilling column above.
            double steamInjCompletionCost = _drillingCostRoot.ExtractCost("SteamInjectionValves");
            double waterInjectionXmasTreeCost = _drillingCostRoot.ExtractCost("WaterInjectionWellsXmasTree");
            double waterInjectionCompletionCost = _drillingCostRoot.ExtractCost("WaterInjectionWellsCompletion");
            double gasInjectionXmasTreeCost = _drillingCostRoot.ExtractCost("GasInjectionWellsXmasTree");
            double gasInjectionCompletionCost = _drillingCostRoot.ExtractCost("GasInjectionWellsCompletion");
            double disposalXmasTreeCost = _drillingCostRoot.ExtractCost("DisposalWellsXmasTree");
            double beamPumpCost = _drillingCostRoot.ExtractCost("BeamPumps");
            double downholePumpCost = _drillingCostRoot.ExtractCost("DownholePumps");
            double completionEquipmentCostExFreight = productionXmasTreeCost + productionCompletionCost + fourWellHostXmasTreeCost
                + fourWellHostCompletionCost + threeWellHostXmasTreeCost + threeWellHostCompletionCost + twoWellHostXmasTreeCost
                + twoWellHostCompletionCost + oneWellHostXmasTreeCost + oneWellHostCompletionCost + noWellHostXmasTreeCost
                + noWellHostCompletionCost + steamInjCompletionCost
                + waterInjectionXmasTreeCost + waterInjectionCompletionCost + gasInjectionXmasTreeCost + gasInjectionCompletionCost
                + disposalXmasTreeCost + beamPumpCost + downholePumpCost;
            // Reuses the equipment freight factor computed for the drilling column, so both
            // equipment columns carry the same freight rate.
            double completionEquipmentCostIncFreight  = RoundedToThousands(completionEquipmentCostExFreight  * equipmentFreightFactor);
            _qPropTE[PropertyName.CompletionEquipmentCost].Parse(completionEquipmentCostIncFreight);
        }

        private void CalculateDrillingAndCompletionMaterialCosts()
        {
            // Drilling materials is the sum of the drilling casing etc costs multiplied by the freight factor.
            double thirtyTwoInchCasungCost = _drillingCostRoot.ExtractCost("ThirtyTwoInchCasing");
            double thirtyInchCasungCost = _drillingCostRoot.ExtractCost("ThirtyInchCasing");
            double twentySixInchCasungCost = _drillingCostRoot.ExtractCost("TwentySixInchCasing");
            double twentyFourInchCasungCost = _drillingCostRoot.ExtractCost("TwentyFourInchCasing");
            double twentyInchCasungCost = _drillingCostRoot.ExtractCost("TwentyInchCasing");
            double sixteenInchCasingCost = _drillingCostRoot.ExtractCost("SixteenInchCasing");
            double thirteenAndThreeEightsCasingCost = _drillingCostRoot.ExtractCost("ThirteenAndThreeEightsCasing");
            double nineAndFiveEightsCasingCost = _drillingCostRoot.ExtractCost("NineAndFiveEightsCasing");
            double sevenInchLiningCost = _drillingCostRoot.ExtractCost("SevenInchLining");
            double fiveInchLiningCost = _drillingCostRoot.ExtractCost("FiveInchLining");
            double cementCost = _drillingCostRoot.ExtractCost("Cement");
            double mudCost = _drillingCostRoot.ExtractCost("Mud");
            double brineCost = _drillingCostRoot.ExtractCost("Brine");
            double bitsCost = _drillingCostRoot.ExtractCost("Bits");
            double drillingMaterialsCostExFreight = thirtyTwoInchCasungCost + thirtyInchCasungCost + twentySixInchCasungCost + twentyFourInchCasungCost
                + twentyInchCasungCost + sixteenInchCasingCost + thirteenAndThreeEightsCasingCost + nineAndFiveEightsCasingCost
                + sevenInchLiningCost + fiveInchLiningCost + cementCost + mudCost + brineCost + bitsCost;
            // Materials use their own MaterialsFreight percentage, separate from equipment
            // freight. The same factor is applied to the completion tubing below.
            double materialsFreightRatePercent = _drilling.ReturnQCostValue(_drillingCostRoot, "MaterialsFreight").Percentage;
            double materialsFreightFactor = 1.0 + materialsFreightRatePercent / 100.0;
            double drillingMaterialCostIncFreight = RoundedToThousands(drillingMaterialsCostExFreight * materialsFreightFactor);
            _qPropTE[PropertyName.DrillingMaterialsCost].Parse(drillingMaterialCostIncFreight);

            // Completion materials is the sum of the completion tubing costs multiplied by the freight factor.
            double fiveInchTubingCost = _drillingCostRoot.ExtractCost("FiveInchTubing");
            double threeAndAHalfInchTubingCost = _drillingCostRoot.ExtractCost("ThreeAndAHalfInchTubing");
            // Only the two tubing sizes count as completion materials. Every casing, liner,
            // cement, mud, brine and bit cost above goes to drilling.
            double completionMaterialsCostExFreight = fiveInchTubingCost + threeAndAHalfInchTubingCost;
            double completionMaterialCostIncFreight = RoundedToThousands(completionMaterialsCostExFreight * materialsFreightFactor);
            _qPropTE[PropertyName.CompletionMaterialsCost].Parse(completionMaterialCostIncFreight);
        }

        /// <summary>
        /// Each rig class's five day-rate line items are split between drilling and completion by
        /// that class's own day ratio, so classes with different drilling/completion mixes split
        /// differently.
        /// </summary>
        private void CalculateDrillingAndCompletionConstructionCosts()
        {
            // Construction services costs are the sum of all the days per rig multiplied by the day rate per component, split into drilling and completion.
            CostSplit classACost = GetRigClassCosts("ClassARigHire", "ClassADrillCrew", "ClassAConsumables", "ClassADrillCamp", "ClassATransportation",
                PropertyName.ClassADrillingDays, PropertyName.ClassACompletionDays);
            CostSplit classBCost = GetRigClassCosts("ClassBRigHire", "ClassBDrillCrew", "ClassBConsumables", "ClassBDrillCamp", "ClassBTransportation",
                PropertyName.ClassBDrillingDays, PropertyName.ClassBCompletionDays);
            CostSplit classCCost = GetRigClassCosts("ClassCRigHire", "ClassCDrillCrew", "ClassCConsumables", "ClassCDrillCamp", "ClassCTransportation",
                PropertyName.ClassCDrillingDays, PropertyName.ClassCCompletionDays);
            CostSplit classDCost = GetRigClassCosts("ClassDRigHire", "ClassDDrillCrew", "ClassDConsumables", "ClassDDrillCamp", "ClassDTransportation",
                PropertyName.ClassDDrillingDays, PropertyName.ClassDCompletionDays);
            CostSplit classECost = GetRigClassCosts("ClassERigHire", "ClassEDrillCrew", "ClassEConsumables", "ClassEDrillCamp", "ClassETransportation",
                PropertyName.ClassEDrillingDays, PropertyName.ClassECompletionDays);

            // Some of the other line items are drilling specific.
            double loggingServicesCost = _drillingCostRoot.ExtractCost("DrillingServicesLogging");
            // Logging, cementing and testing services have no completion share and go wholly to
            // the drilling column.
            double cementingServicesCost = _drillingCostRoot.ExtractCost("DrillingServicesCementing");
            double testingServicesCost = _drillingCostRoot.ExtractCost("DrillingServicesTesting");
            double drillingOnlyCosts = loggingServicesCost + cementingServicesCost + testingServicesCost;

            // Long-form drilling costs is the ratio-based slice of costs per rig class, plus the drilling-only costs.
            double drillingConstructionCost = classACost.DrillingCost + classBCost.DrillingCost + classCCost.DrillingCost
                + classDCost.DrillingCost + classECost.DrillingCost
                + drillingOnlyCosts;
            // Rounded once after all classes and services are added, so the per-class shares keep
            // their fractions until this point.
            double drillingConstructionCostRounded = RoundedToThousands(drillingConstructionCost);
            _qPropTE[PropertyName.DrillingConstructionCost].Parse(drillingConstructionCostRounded);

            double completionConstructionCost = classACost.CompletionCost + classBCost.CompletionCost + classCCost.CompletionCost
                + classDCost.CompletionCost + classECost.CompletionCost;
            // Completion receives only the per-class shares, with no service items, and is also
            // rounded once after summing.
            double completionConstructionCostRounded = RoundedToThousands(completionConstructionCost);
            _qPropTE[PropertyName.CompletionConstructionCost].Parse(completionConstructionCostRounded);
        }

        /// <summary>
        /// Returns one class's construction cost split by its stored day counts. For example, 20
        /// drilling days and 5 completion days split a 1,000,000 total into 800,000 for drilling
        /// and 200,000 for completion. When there are days, the two factors sum to 1, so the whole
        /// cost is kept.
        /// </summary>
        private CostSplit GetRigClassCosts(string classRigHireCostValue, string classRigDrillHireCostValue, string classRigConsumablesCostValue,
            string classRigDrillCampCostValue, string classRigTransportationCostValue, string drillingPropertyName, string completionPropertyName)
        {
            double totalConstructionCost = GetRigClassTotalConstructionCost(classRigHireCostValue, classRigDrillHireCostValue, classRigConsumablesCostValue,
                classRigDrillCampCostValue, classRigTransportationCostValue);
            
            int drillingDays = _qPropTE[drillingPropertyName].ToInt();
            int completionDays = _qPropTE[completionPropertyName].ToInt();
            // totalDays is a double, so the divisions below are floating point rather than integer
            // division.
            double totalDays = drillingDays + completionDays;
            double drillingCostFactor, completionCostFactor;
            // With no days for this class, both factors are 0, so this class adds nothing to
            // either column.
            if (totalDays > 0)
            {
                drillingCostFactor = drillingDays / totalDays;
                completionCostFactor = completionDays / totalDays;
            }
            else
            {
                // Doesn't actually matter what we return here since all values will be 0 and calculate as such.
                drillingCostFactor = 0;
                completionCostFactor = 0;
            }
            double drillingCost = totalConstructionCost * drillingCostFactor;
            double completionCost = totalConstructionCost * completionCostFactor;
            return new CostSplit(drillingCost, completionCost);
        }

        /// <summary>
        /// Adds the five named line items for one rig class. The caller supplies the names, e.g.
        /// ClassARigHire through ClassATransportation.
        /// </summary>
        private double GetRigClassTotalConstructionCost(string classRigHireCostValue, string classRigDrillHireCostValue, string classRigConsumablesCostValue,
            string classRigDrillCampCostValue, string classRigTransportationCostValue)
        {
            double rigHireCost = _drillingCostRoot.ExtractCost(classRigHireCostValue);
            double rigDrillHireCost = _drillingCostRoot.ExtractCost(classRigDrillHireCostValue);
            double consumablesCost = _drillingCostRoot.ExtractCost(classRigConsumablesCostValue);
            double drillCampCost = _drillingCostRoot.ExtractCost(classRigDrillCampCostValue);
            double transportationCost = _drillingCostRoot.ExtractCost(classRigTransportationCostValue);
            double totalCost = rigHireCost + rigDrillHireCost + consumablesCost + drillCampCost + transportationCost;
            return totalCost;
        }

        /// <summary>
        /// Splits one aggregated cost-sheet item by the drilling factor and gives completion the
        /// remainder (1 - factor). Each share is rounded on its own, so the two stored shares need
        /// not add up exactly to the rounded item.
        /// </summary>
        private void CalculateDrillingAndCompletionCostShares(string costSheetLineItemName, double drillingFactor, string drillingPropertyName, string completionPropertyName)
        {
            double totalCost = _drillingCostRoot.ExtractCost(costSheetLineItemName);
            double drillingCost = totalCost * drillingFactor;
            double drillingCostRounded = RoundedToThousands(drillingCost);
            _qPropTE[drillingPropertyName].Parse(drillingCostRounded);

            double completionCost = totalCost * (1 - drillingFactor);
            double completionCostRounded = RoundedToThousands(completionCost);
            _qPropTE[completionPropertyName].Parse(completionCostRounded);
        }

        private void CalculateDrillingAndCompletionTotals()
        {
            CalculateCostBreakdownColumnTotal(PropertyName.DrillingEquipmentCost, PropertyName.DrillingMaterialsCost, PropertyName.DrillingConstructionCost,
                PropertyName.DrillingDesAndPMCost, PropertyName.DrillingInsAndCertCost, PropertyName.DrillingContingencyCost, PropertyName.DrillingSubTotalCost);
            CalculateCostBreakdownColumnTotal(PropertyName.CompletionEquipmentCost, PropertyName.CompletionMaterialsCost, PropertyName.CompletionConstructionCost,
                PropertyName.CompletionDesAndPMCost, PropertyName.CompletionInsAndCertCost, PropertyName.CompletionContingencyCost, PropertyName.CompletionSubTotalCost);
        }

        /// <summary>
        /// Adds the six stored component values of one column, so every component must be written
        /// first. The subtotal itself is stored without further rounding.
        /// </summary>
        private void CalculateCostBreakdownColumnTotal(string equipmentCostName, string materialsCostName, string constructionCostName,
            string desAndPMCostName, string insAndCertCostName, string contingencyCostName, string subTotalCostName)
        {
            double equipmentCost = _qPropTE[equipmentCostName].ToDouble();
            double materialsCost = _qPropTE[materialsCostName].ToDouble();
            double constructionCost = _qPropTE[constructionCostName].ToDouble();
            double desAndPMCost = _qPropTE[desAndPMCostName].ToDouble();
            double insAndCertCost = _qPropTE[insAndCertCostName].ToDouble();
            double contingencyCost = _qPropTE[contingencyCostName].ToDouble();
            double subTotalCost = equipmentCost + materialsCost + constructionCost + desAndPMCost + insAndCertCost + contingencyCost;
            _qPropTE[subTotalCostName].Parse(subTotalCost);
        }

        /// <summary>
        /// Reads a stored total and a stored count by key and writes the rounded average. The count
        /// is read as an integer.
        /// </summary>
        private void CalculateAverageCost(string totalCostName, string numberOfItemsName, string averageCostName)
        {
            double totalValue = _qPropTE[totalCostName].ToDouble();
            int numberOfItems = _qPropTE[numberOfItemsName].ToInt();
            double averageValue = AverageValueInThousands(totalValue, numberOfItems);
            _qPropTE[averageCostName].Parse(averageValue);
        }

        private double AverageValueInThousands(double totalValue, int numberOfItems)
        {
            // Guards the division for models with no wells or no days. The average is then stored
            // as 0 instead of the infinity or NaN that dividing a double by zero would give.
            if (numberOfItems <= 0)
            {
                return 0;
            }

            // Example: a 12,345,000 total over 10 wells gives 1,234,500 before rounding to
            // thousands.
            double averageValue = (double)totalValue / (double)numberOfItems;
            return RoundedToThousands(averageValue);
        }

        private double RoundedToThousands(double valueToRound)
        {
            // Passes -3 as the digit count to Maths.Round. Every money value this class rounds
            // goes through here.
            return Maths.Round(valueToRound, -3);
        }

        /// <summary>
        /// Costs outside the drilling/completion columns: rig moves, mob/demob and other costs.
        /// Each is rounded to thousands and kept as a separate report line.
        /// </summary>
        private void CalculateNonDrillingAndCompletionCosts()
        {
            double classAInfieldRigMovementCost = _drillingCostRoot.ExtractCost("ClassAInfieldRigMovement");
            double classBInfieldRigMovementCost = _drillingCostRoot.ExtractCost("ClassBInfieldRigMovement");
            double classCInfieldRigMovementCost = _drillingCostRoot.ExtractCost("ClassCInfieldRigMovement");
            double classDInfieldRigMovementCost = _drillingCostRoot.ExtractCost("ClassDInfieldRigMovement");
            double classEInfieldRigMovementCost = _drillingCostRoot.ExtractCost("ClassEInfieldRigMovement");
            // Infield rig moves are summed over all five rig classes and rounded once.
            double infieldRigMovesCost = classAInfieldRigMovementCost + classBInfieldRigMovementCost + classCInfieldRigMovementCost
                + classDInfieldRigMovementCost + classEInfieldRigMovementCost;
            double infieldRigMovesCostRounded = RoundedToThousands(infieldRigMovesCost);
            _qPropTE[PropertyName.InfieldRigMovesCost].Parse(infieldRigMovesCostRounded);

            double rigMobDemobCost = _drillingCostRoot.ExtractCost("MobDemob");
            double rigMobDemobCostRounded = RoundedToThousands(rigMobDemobCost);
            _qPropTE[PropertyName.RigMobDemobCost].Parse(rigMobDemobCostRounded);

            double otherCosts = _drillingCostRoot.ExtractCost("OtherCosts");
            double otherCostsRounded = RoundedToThousands(otherCosts);
            _qPropTE[PropertyName.OtherCosts].Parse(otherCostsRounded);
        }

        /// <summary>
        /// Must run last, because it reads the two column subtotals and the three non-drilling
        /// items written by the earlier steps.
        /// </summary>
        private void CalculateTotalAndAverageCosts()
        {
            double drillingSubTotal = _qPropTE[PropertyName.DrillingSubTotalCost].ToDouble();
            double completionSubTotal = _qPropTE[PropertyName.CompletionSubTotalCost].ToDouble();
            double infieldRigMovesCost = _qPropTE[PropertyName.InfieldRigMovesCost].ToDouble();
            double rigMobDemobCost = _qPropTE[PropertyName.RigMobDemobCost].ToDouble();
            double otherCosts = _qPropTE[PropertyName.OtherCosts].ToDouble();

            // Example: subtotals of 20,000,000 and 8,000,000, plus 1,500,000, 700,000 and 300,000,
            // give 30,500,000. With 10 wells, that averages 3,050,000 per well.
            double totalCost = drillingSubTotal + completionSubTotal + infieldRigMovesCost + rigMobDemobCost + otherCosts;
            _qPropTE[PropertyName.TotalCost].Parse(totalCost);

            CalculateAverageCost(PropertyName.TotalCost, PropertyName.TotalWellCount, PropertyName.AverageCostPerWell);

            // The per-day average combines drilling and completion days but divides the whole
            // total, including rig moves, mob/demob and other costs. A zero day count stores 0.
            int totalCostDays = _qPropTE[PropertyName.TotalDrillingDays].ToInt() + _qPropTE[PropertyName.TotalCompletionDays].ToInt();
            double averageCostPerDay = AverageValueInThousands(totalCost, totalCostDays);
            _qPropTE[PropertyName.AverageCostPerDay].Parse(averageCostPerDay);
        }

        /// <summary>
        /// Immutable pair holding one rig class's drilling and completion construction shares,
        /// returned by GetRigClassCosts.
        /// </summary>
        private struct CostSplit
        {
            public double DrillingCost { get; }
            public double CompletionCost { get; }

            public CostSplit(double drillingCost, double completionCost)
            {
                DrillingCost = drillingCost;
                CompletionCost = completionCost;
            }
        }

        /// <summary>
        /// Keys for every report value. Each constant's QValueDefinition repeats the key and adds a
        /// display label and a value type: Integer for counts and days, Text for currency symbols,
        /// Real for costs. Every entry keeps the attribute's first argument equal to the constant's
        /// value.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition("ProductionWells", "Production wells", QValueType.Integer)]
            public const string ProductionWells = "ProductionWells";
            [QValueDefinition("WaterInjWells", "Water injection wells", QValueType.Integer)]
            public const string WaterInjWells = "WaterInjWells";
            [QValueDefinition("GasInjWells", "Gas injection wells", QValueType.Integer)]
            public const string GasInjWells = "GasInjWells";
            [QValueDefinition("DisposalWells", "Disposal wells", QValueType.Integer)]
            public const string DisposalWells = "DisposalWells";
            [QValueDefinition("ExplorationAppraisalWells", "Exploration / appraisal wells", QValueType.Integer)]
            public const string ExplorationAppraisalWells = "ExplorationAppraisalWells";
            [QValueDefinition("TotalWellCount", "Total well count", QValueType.Integer)]
            public const string TotalWellCount = "TotalWellCount";
            /// <summary>
            /// Day counts are Integer because GetRigClassActivityDurations stores rounded sums and
            /// the totals add those integers.
            /// </summary>
            [QValueDefinition("ClassADrillingDays", "Class rig A drilling days", QValueType.Integer)]
            public const string ClassADrillingDays = "ClassADrillingDays";
            [QValueDefinition("ClassACompletionDays", "Class rig A completion days", QValueType.Integer)]
            public const string ClassACompletionDays = "ClassACompletionDays";
            [QValueDefinition("ClassBDrillingDays", "Class rig B drilling days", QValueType.Integer)]
            public const string ClassBDrillingDays = "ClassBDrillingDays";
            [QValueDefinition("ClassBCompletionDays", "Class rig B completion days", QValueType.Integer)]
            public const string ClassBCompletionDays = "ClassBCompletionDays";
            [QValueDefinition("ClassCDrillingDays", "Class rig C drilling days", QValueType.Integer)]
            public const string ClassCDrillingDays = "ClassCDrillingDays";
            [QValueDefinition("ClassCCompletionDays", "Class rig C completion days", QValueType.Integer)]
            public const string ClassCCompletionDays = "ClassCCompletionDays";
            [QValueDefinition("ClassDDrillingDays", "Class rig D drilling days", QValueType.Integer)]
            public const string ClassDDrillingDays = "ClassDDrillingDays";
            [QValueDefinition("ClassDCompletionDays", "Class rig D completion days", QValueType.Integer)]
            public const string ClassDCompletionDays = "ClassDCompletionDays";
            [QValueDefinition("ClassEDrillingDays", "Class rig E drilling days", QValueType.Integer)]
            public const string ClassEDrillingDays = "ClassEDrillingDays";
            [QValueDefinition("ClassECompletionDays", "Class rig E completion days", QValueType.Integer)]
            public const string ClassECompletionDays = "ClassECompletionDays";
            [QValueDefinition("TotalDrillingDays", "Total drilling days", QValueType.Integer)]
            public const string TotalDrillingDays = "TotalDrillingDays";
            [QValueDefinition("TotalCompletionDays", "Total completion days", QValueType.Integer)]
            public const string TotalCompletionDays = "TotalCompletionDays";
            /// <summary>
            /// Text values filled from the onshore cost database's currency symbol and its per-well
            /// and per-day forms.
            /// </summary>
            [QValueDefinition("CurrencySymbol", "Project currency symbol", QValueType.Text)]
            public const string CurrencySymbol = "CurrencySymbol";
            [QValueDefinition("CurrencySymbolPerWell", "Project currency symbol per well", QValueType.Text)]
            public const string CurrencySymbolPerWell = "CurrencySymbolPerWell";
            [QValueDefinition("CurrencySymbolPerDay", "Project currency symbol per day", QValueType.Text)]
            public const string CurrencySymbolPerDay = "CurrencySymbolPerDay";
            /// <summary>
            /// Cost values are Real. The component lines are stored rounded to thousands, while
            /// subtotals and TotalCost are plain sums of stored values.
            /// </summary>
            [QValueDefinition("DrillingEquipmentCost", "Drilling equipment cost", QValueType.Real)]
            public const string DrillingEquipmentCost = "DrillingEquipmentCost";
            [QValueDefinition("CompletionEquipmentCost", "Completion equipment cost", QValueType.Real)]
            public const string CompletionEquipmentCost = "CompletionEquipmentCost";
            [QValueDefinition("DrillingMaterialsCost", "Drilling materials cost", QValueType.Real)]
            public const string DrillingMaterialsCost = "DrillingMaterialsCost";
            [QValueDefinition("CompletionMaterialsCost", "Completion materials cost", QValueType.Real)]
            public const string CompletionMaterialsCost = "CompletionMaterialsCost";
            [QValueDefinition("DrillingConstructionCost", "Drilling construction cost", QValueType.Real)]
            public const string DrillingConstructionCost = "DrillingConstructionCost";
            [QValueDefinition("CompletionConstructionCost", "Completion construction cost", QValueType.Real)]
            public const string CompletionConstructionCost = "CompletionConstructionCost";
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
            /// These three non-drilling items are added to the two column subtotals to form
            /// TotalCost.
            /// </summary>
            [QValueDefinition("InfieldRigMovesCost", "In-field rig down / relocation / rig up", QValueType.Real)]
            public const string InfieldRigMovesCost = "InfieldRigMovesCost";
            [QValueDefinition("RigMobDemobCost", "Rig mob / demob", QValueType.Real)]
            public const string RigMobDemobCost = "RigMobDemobCost";
            [QValueDefinition("OtherCosts", "Other costs", QValueType.Real)]
            public const string OtherCosts = "OtherCosts";
            [QValueDefinition("TotalCost", "Total cost", QValueType.Real)]
            public const string TotalCost = "TotalCost";
            [QValueDefinition("AverageCostPerWell", "Average cost per well", QValueType.Real)]
            public const string AverageCostPerWell = "AverageCostPerWell";
            [QValueDefinition("AverageCostPerDay", "Average cost per day", QValueType.Real)]
            public const string AverageCostPerDay = "AverageCostPerDay";
        }
    }
}
