/*
 * Turns the non-ghosted components of an emissions input into rows for the emissions sheet. Each
 * static collector filters externalData.Components by type and by GhostedOpex being false, then
 * builds immutable info objects from the component counts. The pipeline collector returns one
 * count-and-length pair, and opex can override the length. The drilling collector gives one row
 * per drilling with leaking wells. The equipment collector gives one row per facility component,
 * with Show flags, and keeps only rows whose counts sum above zero. No state is kept between
 * calls, so each call reads the components again.
 */
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Emissions
{
    /// <summary>
    /// Counts gas export and gas-injection pipelines for venting emissions, skipping components whose
    /// GhostedOpex is set.
    /// </summary>
    internal static class GasPipelineVentingInformationCollector
    {
        /// <summary>
        /// OfType matches by runtime type, so subclasses of TComponent would pass as well; null
        /// entries are dropped by OfType. The query is deferred and runs only when the caller
        /// enumerates it.
        /// </summary>
        private static IEnumerable<TComponent> GetComponents<TComponent>(GhgExternalData externalData) where TComponent : QFieldDevComponent
        {
            return externalData.Components.OfType<TComponent>().Where(c => c.GhostedOpex == false);
        }

        /// <summary>
        /// Returns the number of offshore gas export and gas-injection pipelines. When offshore opex
        /// exists, the length comes from opex and the component lengths are ignored.
        /// </summary>
        public static GasPipelineVentingInformation GetOffshoreGasPipelines(GhgExternalData externalData)
        {
            // Use pipeline length & count:
            var count = 0;
            // Both totals start at zero, so with no matching pipeline and no offshore opex the
            // result is a count of 0 and a length of 0.
            var length_km = 0d;
            // The explicit Pipeline type in the foreach adds no filtering, because GetComponents
            // already yields only Pipeline instances.
            foreach (Pipeline pipeline in GetComponents<Pipeline>(externalData))
            {
                // Only the Gas and GasInjection flows are counted; any other flow leaves both
                // totals unchanged. Example: Gas 10 km, Oil 5 km and GasInjection 3 km in that
                // order give count 2 and length 3 when there is no offshore opex.
                switch (pipeline.Flow)
                {
                    case Component.PipeSize.FlowType.Gas:
                    case Component.PipeSize.FlowType.GasInjection:
                        count++;
                        // Each matching pipeline overwrites the length, so without offshore opex
                        // the length is that of the last match, not a sum.
                        length_km = ((IComponentPipeline)pipeline).LengthKm();
                        break;
                }
            }
            // Only Opex.Offshore is null-checked, so externalData.Opex itself must be set before
            // this is called.
            if (null != externalData.Opex.Offshore)
            {
                // Opex takes precedence even when no pipeline matched, so the count can be 0 with
                // a nonzero length.
                length_km = externalData.Opex.Offshore.GasGasInjectionPipelineLength_km();
            }
            // The count always comes from the components, while the length may come from opex, so
            // the two values can describe different sources.
            return new GasPipelineVentingInformation(count, length_km);
        }

        /// <summary>
        /// Onshore counterpart of the offshore count; the length follows the same rules for last
        /// match and opex precedence.
        /// </summary>
        public static GasPipelineVentingInformation GetOnshoreGasPipelines(GhgExternalData externalData)
        {
            // Use pipeline length & count:
            var count = 0;
            var length_km = 0d;
            // The same filtering as offshore, but on PipelineOnshore components; the Pipeline
            // components used offshore are not read here.
            foreach (PipelineOnshore pipelineOnshore in GetComponents<PipelineOnshore>(externalData))
            {
                // Flow selection matches the offshore method. Example: two Gas pipelines of 4 km
                // and 7 km give count 2 and length 7 when there is no onshore opex.
                switch (pipelineOnshore.Flow)
                {
                    case Component.PipeSize.FlowType.Gas:
                    case Component.PipeSize.FlowType.GasInjection:
                        count++;
                        // LengthKm is called directly on the onshore pipeline, with no cast to
                        // IComponentPipeline as the offshore path uses.
                        length_km = pipelineOnshore.LengthKm();
                        break;
                }
            }
            // Only the Onshore branch of opex is consulted here; offshore opex has no effect on
            // onshore pipelines.
            if (null != externalData.Opex.Onshore)
            {
                length_km = externalData.Opex.Onshore.GasGasInjectionPipelineLength_km();
            }
            return new GasPipelineVentingInformation(count, length_km);
        }
    }

    /// <summary>
    /// Immutable pair of a pipeline count and a length in km, as produced by the gas pipeline
    /// collector.
    /// </summary>
    internal class GasPipelineVentingInformation
    {
        /// <summary>
        /// Values are stored as given with no range check.
        /// </summary>
        public GasPipelineVentingInformation(int countOf, double length_km)
        {
            CountOf = countOf;
            Length_km = length_km;
        }

        public int CountOf { get; }
        public double Length_km { get; }
    }

    /// <summary>
    /// One drilling component's count of oil and gas wells that leak gas, for one row of the
    /// emissions sheet.
    /// </summary>
    internal class DrillingFugitivesInformation
    {
        /// <summary>
        /// Stores its arguments unchanged; the drilling collector supplies a fixed type label and
        /// the offshore flag, and the alias and ID come from the component.
        /// </summary>
        public DrillingFugitivesInformation(string componentType, bool componentOffshore, string componentAlias, string componentId, int countFugitiveOilWells, int countFugitiveGasWells)
        {
            Type = componentType;
            Offshore = componentOffshore;
            Alias = componentAlias;
            Id = componentId;
            CountFugitiveOilWells = countFugitiveOilWells;
            CountFugitiveGasWells = countFugitiveGasWells;
        }

        /// <summary>
        /// A display label chosen by the collector, such as "Offshore drilling", not the
        /// component's .NET type.
        /// </summary>
        public string Type { get; }
        public bool Offshore { get; }
        public string Alias { get; }
        public string Id { get; }
        public int CountFugitiveOilWells { get; }
        public int CountFugitiveGasWells { get; }
    }

    /// <summary>
    /// Leak-prone equipment counts for one facility component, with flags for which categories the
    /// sheet shows.
    /// </summary>
    internal class FugitivesEquipmentInformation
    {
        /// <summary>
        /// Every Show flag is set to true, so all six categories are displayed; the topside and
        /// production facility collectors use this constructor.
        /// </summary>
        public FugitivesEquipmentInformation(string componentType, bool componentOffshore, string componentAlias, string componentId,
            int gasTurbineCount, int compressorCount, int oilProcessingSeparatorsCount, int gasProcessingGasDehydratorsCount,
            int oilProcessingOilDehydratorsCount, int othersEtcPseudoCount)
        {
            Type = componentType;
            Offshore = componentOffshore;
            Alias = componentAlias;
            Id = componentId;
            CountGasTurbines = gasTurbineCount;
            CountCompressors = compressorCount;
            CountOilProcessingSeparators = oilProcessingSeparatorsCount;
            CountGasProcessingGasDehydrators = gasProcessingGasDehydratorsCount;
            CountOilProcessingOilDehydrators = oilProcessingOilDehydratorsCount;
            CountPseudoOthers = othersEtcPseudoCount;
            ShowGasTurbines = true;
            ShowCompressors = true;
            ShowOilProcessingSeparators = true;
            ShowGasProcessingGasDehydrators = true;
            ShowOilProcessingOilDehydrators = true;
            ShowOthersEtc = true;
        }

        /// <summary>
        /// When showProcessingEquipment is false, separators, dehydrators and the others row are
        /// hidden, but turbines and compressors still show.
        /// </summary>
        public FugitivesEquipmentInformation(string componentType, bool componentOffshore, string componentAlias, string componentId,
            int gasTurbineCount, int compressorCount, int oilProcessingSeparatorsCount, int gasProcessingGasDehydratorsCount,
            int oilProcessingOilDehydratorsCount, int othersEtcPseudoCount, bool showProcessingEquipment)
        {
            // The counts are stored just as in the first constructor; only the four processing
            // Show flags differ.
            Type = componentType;
            Offshore = componentOffshore;
            Alias = componentAlias;
            Id = componentId;
            CountGasTurbines = gasTurbineCount;
            CountCompressors = compressorCount;
            CountOilProcessingSeparators = oilProcessingSeparatorsCount;
            CountGasProcessingGasDehydrators = gasProcessingGasDehydratorsCount;
            CountOilProcessingOilDehydrators = oilProcessingOilDehydratorsCount;
            CountPseudoOthers = othersEtcPseudoCount;
            ShowGasTurbines = true;
            ShowCompressors = true;
            // One argument drives separators, both dehydrator kinds and the others row together,
            // so they cannot be hidden separately through this constructor.
            ShowOilProcessingSeparators = showProcessingEquipment;
            ShowGasProcessingGasDehydrators = showProcessingEquipment;
            ShowOilProcessingOilDehydrators = showProcessingEquipment;
            ShowOthersEtc = showProcessingEquipment;
        }

        public string Type { get; }
        public bool Offshore { get; }
        public string Alias { get; }
        public string Id { get; }
        public int CountGasTurbines { get; }
        public bool ShowGasTurbines { get; }
        public int CountCompressors { get; }
        /// <summary>
        /// Settable only so a collector can hide compressors after construction, as terminals do.
        /// </summary>
        public bool ShowCompressors { get; set; }
        public int CountOilProcessingSeparators { get; }
        public bool ShowOilProcessingSeparators { get; }
        public int CountGasProcessingGasDehydrators { get; }
        public bool ShowGasProcessingGasDehydrators { get; }
        public int CountOilProcessingOilDehydrators { get; }
        public bool ShowOilProcessingOilDehydrators { get; }
        /// <summary>
        /// Set to the placeholder 1 for topsides and production facilities and to 0 for onshore
        /// pipelines and terminals.
        /// </summary>
        public int CountPseudoOthers { get; }
        public bool ShowOthersEtc { get; }

        /// <summary>
        /// Uses counts only, not the Show flags, so hidden categories still count toward whether
        /// the component is listed.
        /// </summary>
        public bool AnyItemsToShow()
        {
            // A plain sum of the six counts. Example: a terminal with 0 turbines and 2 compressors
            // sums to 2 and is listed even though its compressors are hidden.
            return CountGasTurbines + CountCompressors + CountOilProcessingSeparators + CountGasProcessingGasDehydrators + CountOilProcessingOilDehydrators + CountPseudoOthers > 0;
        }
    }

    /// <summary>
    /// Lists drilling components with at least one leaking oil or gas well.
    /// </summary>
    internal static class DrillingFugitivesInformationCollector
    {
        /// <summary>
        /// Same type and GhostedOpex filter as the other collectors, repeated as a private helper
        /// in each class.
        /// </summary>
        private static IEnumerable<TComponent> GetComponents<TComponent>(GhgExternalData externalData) where TComponent : QFieldDevComponent
        {
            return externalData.Components.OfType<TComponent>().Where(c => c.GhostedOpex == false);
        }

        /// <summary>
        /// Offshore rows come from Drilling components and are labelled "Offshore drilling" with
        /// Offshore set to true.
        /// </summary>
        public static List<DrillingFugitivesInformation> GetOffshoreDrillingFugitivesInformation(GhgExternalData ghgExternalData)
        {
            IEnumerable<Drilling> drilligs = GetComponents<Drilling>(ghgExternalData);
            var infoList = new List<DrillingFugitivesInformation>();
            foreach (var drilling in drilligs)
            {
                // Both counts are read through the IComponentDrilling helpers below, which lets
                // Drilling and DrillingOnshore share them.
                int fugitiveOilWellsCount = GetFugitiveOilWellsCount(drilling);
                int fugitiveGasWellsCount = GetFugitiveGasWellsCount(drilling);
                // One row is built for every non-ghosted drilling before the zero-count filter
                // runs.
                DrillingFugitivesInformation info = new DrillingFugitivesInformation("Offshore drilling", true, drilling.Alias, drilling.ID, fugitiveOilWellsCount, fugitiveGasWellsCount);
                infoList.Add(info);
            }
            // Drillings with no leaking wells are dropped, so the list may be empty.
            return infoList.Where(d => d.CountFugitiveOilWells > 0 || d.CountFugitiveGasWells > 0).ToList();
        }

        /// <summary>
        /// Onshore counterpart built from DrillingOnshore components, labelled "Onshore drilling"
        /// with Offshore set to false; the same zero-count filter is applied.
        /// </summary>
        public static List<DrillingFugitivesInformation> GetOnshoreDrillingFugitivesInformation(GhgExternalData ghgExternalData)
        {
            IEnumerable<DrillingOnshore> drillings = GetComponents<DrillingOnshore>(ghgExternalData);
            var infoList = new List<DrillingFugitivesInformation>();
            foreach (var drilling in drillings)
            {
                int fugitiveOilWellsCount = GetFugitiveOilWellsCount(drilling);
                int fugitiveGasWellsCount = GetFugitiveGasWellsCount(drilling);
                DrillingFugitivesInformation info = new DrillingFugitivesInformation("Onshore drilling", false, drilling.Alias, drilling.ID, fugitiveOilWellsCount, fugitiveGasWellsCount);
                infoList.Add(info);
            }
            return infoList.Where(d => d.CountFugitiveOilWells > 0 || d.CountFugitiveGasWells > 0).ToList();
        }

        /// <summary>
        /// Thin wrapper over the component's own count; any IComponentDrilling is accepted, so the
        /// offshore and onshore loops both call it.
        /// </summary>
        private static int GetFugitiveOilWellsCount(IComponentDrilling drilling)
        {
            return drilling.CountOfFugitiveOilWells();
        }

        private static int GetFugitiveGasWellsCount(IComponentDrilling drilling)
        {
            return drilling.CountOfFugitiveGasWells();
        }
    }

    /// <summary>
    /// Builds one equipment row per topside, production facility, onshore pipeline or terminal, and
    /// keeps only rows for which AnyItemsToShow is true.
    /// </summary>
    internal static class FugitivesEquipmentInformationCollector
    {
        private static IEnumerable<TComponent> GetComponents<TComponent>(GhgExternalData externalData) where TComponent : QFieldDevComponent
        {
            return externalData.Components.OfType<TComponent>().Where(c => c.GhostedOpex == false);
        }

        /// <summary>
        /// Topsides always pass the AnyItemsToShow filter, because their others count is fixed at
        /// 1.
        /// </summary>
        public static List<FugitivesEquipmentInformation> GetTopsidesFugitivesEquipment(GhgExternalData ghgExternalData)
        {
            IEnumerable<Topside> topsides = GetComponents<Topside>(ghgExternalData);
            var infoList = new List<FugitivesEquipmentInformation>();
            foreach (var topside in topsides)
            {
                // Turbine and compressor counts fall back to 0 for types without those interfaces,
                // whereas the three processing counts need Topside to implement IEquipmentCount.
                int gasTurbineCount = GetGasTurbineCount(topside);
                int compressorCount = GetCompressorCount(topside);
                int oilProcessingSeparatorCount = GetOilProcessingSeparatorsCount(topside);
                int gasProcessingGasDehydratorCount = GetGasProcessingGasDehydratorsCount(topside);
                int oilProcessingOilDehydratorCount = GetOilProcessingOilDehydratorsCount(topside);
                // A fixed placeholder of 1 for the others row, not a measured count.
                int othersEtcPseudoCount = 1;
                FugitivesEquipmentInformation info = new FugitivesEquipmentInformation("Topsides", true, topside.Alias, topside.ID,
                    gasTurbineCount, compressorCount, oilProcessingSeparatorCount, gasProcessingGasDehydratorCount, oilProcessingOilDehydratorCount, othersEtcPseudoCount);
                infoList.Add(info);
            }
            // The filter keeps each topside, because the placeholder makes the sum at least 1.
            return infoList.Where(t => t.AnyItemsToShow()).ToList();
        }

        /// <summary>
        /// Same counts as for topsides but labelled "Production facility" with Offshore set to
        /// false.
        /// </summary>
        public static List<FugitivesEquipmentInformation> GetProductionFacilitiesFugitivesEquipment(GhgExternalData ghgExternalData)
        {
            IEnumerable<ProductionFacility> productionFacilities = GetComponents<ProductionFacility>(ghgExternalData);
            var infoList = new List<FugitivesEquipmentInformation>();
            foreach (var productionFacility in productionFacilities)
            {
                int gasTurbineCount = GetGasTurbineCount(productionFacility);
                int compressorCount = GetCompressorCount(productionFacility);
                int oilProcessingSeparatorCount = GetOilProcessingSeparatorsCount(productionFacility);
                int gasProcessingGasDehydratorCount = GetGasProcessingGasDehydratorsCount(productionFacility);
                int oilProcessingOilDehydratorCount = GetOilProcessingOilDehydratorsCount(productionFacility);
                // The same placeholder as for topsides, so every non-ghosted production facility
                // survives the AnyItemsToShow filter.
                int othersEtcPseudoCount = 1;
                FugitivesEquipmentInformation info = new FugitivesEquipmentInformation("Production facility", false, productionFacility.Alias, productionFacility.ID,
                    gasTurbineCount, compressorCount, oilProcessingSeparatorCount, gasProcessingGasDehydratorCount, oilProcessingOilDehydratorCount, othersEtcPseudoCount);
                infoList.Add(info);
            }
            return infoList.Where(t => t.AnyItemsToShow()).ToList();
        }

        /// <summary>
        /// Onshore pipelines show only turbines and compressors; they are listed only when at least
        /// one of those counts is above zero.
        /// </summary>
        public static List<FugitivesEquipmentInformation> GetPipelineOnshoreFugitivesEquipment(GhgExternalData ghgExternalData)
        {
            // Only turbine and compressor counts are read for onshore pipelines; the processing
            // counts are not looked up.
            IEnumerable<PipelineOnshore> pipelineOnshores = GetComponents<PipelineOnshore>(ghgExternalData);
            var infoList = new List<FugitivesEquipmentInformation>();
            foreach (var pipelineOnshore in pipelineOnshores)
            {
                int gasTurbineCount = GetGasTurbineCount(pipelineOnshore);
                int compressorCount = GetCompressorCount(pipelineOnshore);
                FugitivesEquipmentInformation info = new FugitivesEquipmentInformation("Pipeline onshore", false, pipelineOnshore.Alias, pipelineOnshore.ID,
                    gasTurbineCount, compressorCount, 0, 0, 0, 0, false);
                infoList.Add(info);
            }
            // An onshore pipeline with zero turbines and zero compressors is dropped, since its
            // placeholder is 0.
            return infoList.Where(t => t.AnyItemsToShow()).ToList();
        }

        /// <summary>
        /// Built like onshore pipelines, with compressors hidden through the settable
        /// ShowCompressors.
        /// </summary>
        public static List<FugitivesEquipmentInformation> GetTerminalFacilitiesFugitivesEquipment(GhgExternalData ghgExternalData)
        {
            IEnumerable<Terminal> terminals = GetComponents<Terminal>(ghgExternalData);
            var infoList = new List<FugitivesEquipmentInformation>();
            foreach (var terminal in terminals)
            {
                int gasTurbineCount = GetGasTurbineCount(terminal);
                // Compressors are counted even though they are hidden, because AnyItemsToShow
                // reads counts, not flags.
                int compressorCount = GetCompressorCount(terminal);
                // Terminals hide compressors, yet a compressor count above zero still keeps the
                // terminal listed with only turbines shown.
                FugitivesEquipmentInformation fugitivesEquipmentInformation = new FugitivesEquipmentInformation("Terminal", false, terminal.Alias, terminal.ID, gasTurbineCount, compressorCount, 0, 0, 0, 0, false)
                {
                    ShowCompressors = false
                };
                // The object initializer has already cleared ShowCompressors before the row is
                // stored.
                infoList.Add(fugitivesEquipmentInformation);
            }
            // Example: a terminal with 0 turbines and 3 compressors is kept, and only its turbine
            // count of 0 is shown.
            return infoList.Where(t => t.AnyItemsToShow()).ToList();
        }

        /// <summary>
        /// Components that do not implement IGasTurbineCount contribute 0.
        /// </summary>
        private static int GetGasTurbineCount(QFieldDevComponent component)
        {
            // jetCount holds the gas turbine count and stays 0 unless the type test below
            // succeeds.
            var jetCount = 0;
            // The pattern test is false for null as well as for types without IGasTurbineCount, so
            // both cases give 0.
            if (component is IGasTurbineCount jetCountable)
            {
                jetCount = jetCountable.GasTurbineCount;
            }
            return jetCount;
        }

        /// <summary>
        /// Components that do not implement ICompressorCount contribute 0.
        /// </summary>
        private static int GetCompressorCount(QFieldDevComponent component)
        {
            var compressorCount = 0;
            // The same fallback as for turbines: a null component or a type without
            // ICompressorCount gives 0.
            if (component is ICompressorCount compressorCountable)
            {
                compressorCount = compressorCountable.CompressorCount;
            }
            return compressorCount;
        }

        /// <summary>
        /// Unlike the turbine and compressor helpers, this one has no fallback, so only
        /// IEquipmentCount types can be passed, which is why only topsides and production
        /// facilities call it.
        /// </summary>
        private static int GetOilProcessingSeparatorsCount(IEquipmentCount equipmentCount)
        {
            return equipmentCount.OilProcessingSeparators;
        }

        private static int GetGasProcessingGasDehydratorsCount(IEquipmentCount equipmentCount)
        {
            return equipmentCount.GasProcessingGasDehydrators;
        }

        private static int GetOilProcessingOilDehydratorsCount(IEquipmentCount equipmentCount)
        {
            return equipmentCount.OilProcessingOilDehydrators;
        }
    }
}
