/*
 * Estimates the foundation and plot areas of an onshore pipeline station and turns them into a
 * blended materials unit rate. Attribute-tagged calculation methods each produce one area value.
 * They read station data from the adapter and from the technical database tables, and the later
 * values read earlier results through LocalInputs. Pumping, compression, the skids, power,
 * utilities and safety feed the total foundation area. That total drives the vehicular, buildings
 * and plot areas. The public accessors and GetMaterialsUnitRate read the stored results from
 * _qPropTE, so they only reflect the last run of CalculateTechnical or Recalculate.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A station civils sub-component that is also a technical engine (full or single-value
    /// recalculation) and the source of the civils materials rate.
    /// </summary>
    public class PipelineOnshoreStationCivils : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {

        public PipelineOnshoreStationCivils(string name, IPipelineOnshoreStationCivilsAdapter adapter)
            : base(name, adapter)
        {
            // The adapter is kept on this class as well as passed to the base, because the
            // calculations and GetMaterialsUnitRate reach it through the Adapter property.
            Adapter = adapter;
            // Hands the PropertyName type to the base, whose constants carry the QValueDefinition
            // attributes describing each area value.
            base.InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // The lambda reads Adapter when it is invoked, so the adapter each calculation
            // receives is the one held by this instance.
            base.InitTechnicalCalculations<IPipelineOnshoreStationCivilsAdapter>(() => Adapter);
        }

        /// <summary>
        /// Binds the shared validator entry NonNegativeCivils from the Core validators resource so
        /// it can be applied as an attribute to every value below.
        /// </summary>
        private class NonNegativeCivilsAttribute : QValueSharedValidatorAttribute
        {
            public NonNegativeCivilsAttribute() : base("Core", "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml", "NonNegativeCivils") { }
        }

        /// <summary>
        /// Each constant's string equals the name in its QValueDefinition, so the same constant
        /// works as the key into _qPropTE, LocalInputs and the calculation attributes. All sixteen
        /// values are real areas in the AreaMedium category and all carry NonNegativeCivils.
        /// </summary>
        public static class PropertyName
        {
            #region Q Values

            [QValueDefinition("FoundationArea_Pumping", "Foundation area liquid pumping", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_Pumping = "FoundationArea_Pumping";
            [QValueDefinition("FoundationArea_Compression", "Foundation area gas compression", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_Compression = "FoundationArea_Compression";
            [QValueDefinition("FoundationArea_ReducerSkid", "Foundation area reducer skid", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_ReducerSkid = "FoundationArea_ReducerSkid";
            [QValueDefinition("FoundationArea_MeteringSkid", "Foundation area metering skid", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_MeteringSkid = "FoundationArea_MeteringSkid";
            [QValueDefinition("FoundationArea_PigLauncherSkid", "Foundation area pig launcher skid", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_PigLauncherSkid = "FoundationArea_PigLauncherSkid";
            [QValueDefinition("FoundationArea_PigReceiverSkid", "Foundation area pig receiver skid", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_PigReceiverSkid = "FoundationArea_PigReceiverSkid";
            [QValueDefinition("FoundationArea_SectioningSkid", "Foundation area sectioning skid", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_SectioningSkid = "FoundationArea_SectioningSkid";
            [QValueDefinition("FoundationArea_PowerGeneration", "Foundation area power generation", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_PowerGeneration = "FoundationArea_PowerGeneration";
            [QValueDefinition("FoundationArea_PowerDistribution", "Foundation area power distribution", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_PowerDistribution = "FoundationArea_PowerDistribution";
            [QValueDefinition("FoundationArea_PowerUpsSystem", "Foundation area UPS system", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_PowerUpsSystem = "FoundationArea_PowerUpsSystem";
            [QValueDefinition("FoundationArea_Utilities", "Foundation area utilities", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_Utilities = "FoundationArea_Utilities";
            [QValueDefinition("FoundationArea_Safety", "Foundation area safety", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_Safety = "FoundationArea_Safety";
            /// <summary>
            /// The total is derived by CalculateTotalFoundation from the twelve foundation values
            /// above it.
            /// </summary>
            [QValueDefinition("FoundationArea_Total", "Total foundation area", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string FoundationArea_Total = "FoundationArea_Total";

            /// <summary>
            /// The plot values are all derived from FoundationArea_Total plus fixed areas and
            /// percentages from the onshore global table.
            /// </summary>
            [QValueDefinition("PlotArea_VehicularAccess", "Plot area vehicular access", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string PlotArea_VehicularAccess = "PlotArea_VehicularAccess";
            [QValueDefinition("PlotArea_Buildings", "Plot area buildings", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string PlotArea_Buildings = "PlotArea_Buildings";
            [QValueDefinition("PlotArea_Total", "Total plot area", QValueType.Real, QUnitCategoryID.AreaMedium), NonNegativeCivils]
            public const string PlotArea_Total = "PlotArea_Total";

            #endregion Q Values
        }

        /// <summary>
        /// Read-only after construction, and shared by the calculation callbacks and
        /// GetMaterialsUnitRate.
        /// </summary>
        public IPipelineOnshoreStationCivilsAdapter Adapter { get; }

        /// <summary>
        /// Sums the seven process and skid foundation areas in square metres, read from the stored
        /// property set rather than from LocalInputs. CalculateSafety uses it as the area its
        /// safety lookup scales from. Example: pumping 120, compression 0 and one reducer skid of
        /// 15 give 135 m2.
        /// </summary>
        public double SafetyRelatedArea_m2
        {
            get
            {
                return _qPropTE[PropertyName.FoundationArea_Pumping].ToDouble(QUnitID.Area_Square_metre)
                    + _qPropTE[PropertyName.FoundationArea_Compression].ToDouble(QUnitID.Area_Square_metre)
                    + _qPropTE[PropertyName.FoundationArea_ReducerSkid].ToDouble(QUnitID.Area_Square_metre)
                    + _qPropTE[PropertyName.FoundationArea_MeteringSkid].ToDouble(QUnitID.Area_Square_metre)
                    + _qPropTE[PropertyName.FoundationArea_PigLauncherSkid].ToDouble(QUnitID.Area_Square_metre)
                    + _qPropTE[PropertyName.FoundationArea_PigReceiverSkid].ToDouble(QUnitID.Area_Square_metre)
                    + _qPropTE[PropertyName.FoundationArea_SectioningSkid].ToDouble(QUnitID.Area_Square_metre);
            }
        }        

        #region Calculations

        [QValueCalculation(PropertyName.FoundationArea_Pumping)]
        private void CalculatePumping(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            // Starts at zero so that the six stream areas can be accumulated in turn.
            var area = 0.0;
            var pumping = args.Adapter.Pumping;
            // With no pumping data the value becomes null, not zero, so an absent pumping system
            // is kept distinct from one with zero area.
            if (pumping != null)
            {
                area += pumping.OilPumpingArea_m2;
                area += pumping.OilAndWaterPumpingArea_m2;
                area += pumping.NglPumpingArea_m2;
                area += pumping.LpgPumpingArea_m2;
                area += pumping.GasolinePumpingArea_m2;
                area += pumping.WaterPumpingArea_m2;
                // Example: oil 40 m2 and water 25 m2 with the other four streams at 0 give 65 m2.
                args.Result.Parse(area, QUnitID.Area_Square_metre);
            }
            else
                args.Result.ResetToNull();
        }

        [QValueCalculation(PropertyName.FoundationArea_Compression)]
        private void CalculateCompression(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            // The adapter supplies a nullable area here. A missing compression area gives null,
            // matching the pumping rule rather than the zero used for the power values.
            var area = args.Adapter.CompressionArea_m2;
            if (area != null)
                args.Result.Parse(area.Value, QUnitID.Area_Square_metre);
            else
                args.Result.ResetToNull();
        }

        /// <summary>
        /// The five skid calculations share one shape. When the station has the function, the skid
        /// area is looked up in the SkidArea table by nominal diameter in inches, from that
        /// function's column. Otherwise the value is null.
        /// </summary>
        [QValueCalculation(PropertyName.FoundationArea_ReducerSkid, QValueCalculationDatabase.Technical_Onshore)]
        private void CalculateReducerSkid(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            if (args.Adapter.HasFunctionReducer)
            {
                var diameter = args.Adapter.NominalDiameter_in;
                // The diameter is matched against DiameterCol in inches and the result is taken
                // from ReducerCol in square metres, so the table's own units do not leak into the
                // result.
                var skidArea = TechnicalOnshoreDatabase.GetItemFromTable(PipelineDataItems.SkidArea, diameter, PipelineColumnNames.DiameterCol, QUnitID.Length_Inches, PipelineColumnNames.ReducerCol, QUnitID.Area_Square_metre);
                args.Result.Parse(skidArea, QUnitID.Area_Square_metre);
            }
            else
                args.Result.ResetToNull();
        }
        [QValueCalculation(PropertyName.FoundationArea_MeteringSkid, QValueCalculationDatabase.Technical_Onshore)]
        private void CalculateMeteringSkid(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            if (args.Adapter.HasFunctionMetering)
            {
                var diameter = args.Adapter.NominalDiameter_in;
                // Same diameter row as the other skids; only the column, MeteringCol, differs.
                var skidArea = TechnicalOnshoreDatabase.GetItemFromTable(PipelineDataItems.SkidArea, diameter, PipelineColumnNames.DiameterCol, QUnitID.Length_Inches, PipelineColumnNames.MeteringCol, QUnitID.Area_Square_metre);
                args.Result.Parse(skidArea, QUnitID.Area_Square_metre);
            }
            else
                args.Result.ResetToNull();
        }
        [QValueCalculation(PropertyName.FoundationArea_PigLauncherSkid, QValueCalculationDatabase.Technical_Onshore)]
        private void CalculatePigLauncherSkid(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            if (args.Adapter.HasFunctionPigLauncher)
            {
                var diameter = args.Adapter.NominalDiameter_in;
                // Reads PigLauncherCol for the station's nominal diameter.
                var skidArea = TechnicalOnshoreDatabase.GetItemFromTable(PipelineDataItems.SkidArea, diameter, PipelineColumnNames.DiameterCol, QUnitID.Length_Inches, PipelineColumnNames.PigLauncherCol, QUnitID.Area_Square_metre);
                args.Result.Parse(skidArea, QUnitID.Area_Square_metre);
            }
            else
                args.Result.ResetToNull();
        }
        [QValueCalculation(PropertyName.FoundationArea_PigReceiverSkid, QValueCalculationDatabase.Technical_Onshore)]
        private void CalculatePigReceiverSkid(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            if (args.Adapter.HasFunctionPigReceiver)
            {
                var diameter = args.Adapter.NominalDiameter_in;
                // Reads PigReceiverCol for the station's nominal diameter.
                var skidArea = TechnicalOnshoreDatabase.GetItemFromTable(PipelineDataItems.SkidArea, diameter, PipelineColumnNames.DiameterCol, QUnitID.Length_Inches, PipelineColumnNames.PigReceiverCol, QUnitID.Area_Square_metre);
                args.Result.Parse(skidArea, QUnitID.Area_Square_metre);
            }
            else
                args.Result.ResetToNull();
        }
        [QValueCalculation(PropertyName.FoundationArea_SectioningSkid, QValueCalculationDatabase.Technical_Onshore)]
        private void CalculateSectioningSkid(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            if (args.Adapter.HasFunctionSectioning)
            {
                var diameter = args.Adapter.NominalDiameter_in;
                // Reads SectionatingCol for the station's nominal diameter.
                var skidArea = TechnicalOnshoreDatabase.GetItemFromTable(PipelineDataItems.SkidArea, diameter, PipelineColumnNames.DiameterCol, QUnitID.Length_Inches, PipelineColumnNames.SectionatingCol, QUnitID.Area_Square_metre);
                args.Result.Parse(skidArea, QUnitID.Area_Square_metre);
            }
            else
                args.Result.ResetToNull();
        }

        [QValueCalculation(PropertyName.FoundationArea_PowerGeneration)]
        private void CalculatePowerGeneration(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            // Only a station generating its own power takes generation foundation area. Distribution
            // only, or a missing area, gives 0 rather than null.
            var area = args.Adapter.PowerType == PowerGenerationType.GenerationAndDistribution ? args.Adapter.PowerGenerationArea_m2 ?? 0 : 0;
            // Always parses a number, so this value is never null and adds 0 to the total when no
            // generation area applies.
            args.Result.Parse(area, QUnitID.Area_Square_metre);
        }
        [QValueCalculation(PropertyName.FoundationArea_PowerDistribution)]
        private void CalculatePowerDistribution(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            // A missing distribution area becomes 0 rather than null, so the value is always
            // present for the total.
            var area = args.Adapter.PowerDistributionArea_m2 ?? 0D;
            args.Result.Parse(area, QUnitID.Area_Square_metre);
        }
        [QValueCalculation(PropertyName.FoundationArea_PowerUpsSystem)]
        private void CalculatePowerUpsSystem(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            // As with distribution, a missing UPS area is treated as 0.
            var area = args.Adapter.PowerUpsSystemArea_m2 ?? 0D;
            args.Result.Parse(area, QUnitID.Area_Square_metre);
        }
        [QValueCalculation(PropertyName.FoundationArea_Utilities, QValueCalculationDatabase.Technical_StationCiv)]
        private void CalculateUtilities(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            // Utilities are sized per tonne of equipment: each factor from the station civils
            // table is an area per tonne, fetched in m2 per tonne so that weight times factor
            // yields square metres.
            var database = args.Databases[QValueCalculationDatabase.Technical_StationCiv];
            var fuelGasPerMt = database.GetItem(PipelineStationCivilsDataItems.UtilityFuelGasItem, QUnitID.Area_per_mass_square_metre_per_tonne);
            var reliefFlarePerMt = database.GetItem(PipelineStationCivilsDataItems.UtilityReliefFlareItem, QUnitID.Area_per_mass_square_metre_per_tonne);
            var closedDrainsPerMt = database.GetItem(PipelineStationCivilsDataItems.UtilityClosedDrainItem, QUnitID.Area_per_mass_square_metre_per_tonne);
            var openDrainsPerMt = database.GetItem(PipelineStationCivilsDataItems.UtilityOpenDrainItem, QUnitID.Area_per_mass_square_metre_per_tonne);
            var iaPAirPerMt = database.GetItem(PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem, QUnitID.Area_per_mass_square_metre_per_tonne);
            var dieselStoragePerMt = database.GetItem(PipelineStationCivilsDataItems.UtilityDieselStorageItem, QUnitID.Area_per_mass_square_metre_per_tonne);

            // Each utility weight comes from the adapter in tonnes. Example: 12 te of fuel gas
            // equipment at 1.5 m2 per te gives 18 m2.
            var fuelGas = args.Adapter.UtilityFuelGasWeight_te * fuelGasPerMt;
            var reliefFlare = args.Adapter.UtilityReliefFlareWeight_te * reliefFlarePerMt;
            var closedDrains = args.Adapter.UtilityClosedDrainsWeight_te * closedDrainsPerMt;
            var openDrains = args.Adapter.UtilityOpenDrainsWeight_te * openDrainsPerMt;
            var iapAir = args.Adapter.UtilityInstrumentAndPlantAirWeight_te * iaPAirPerMt;
            var dieselStorage = args.Adapter.UtilityDieselStorageWeight_te * dieselStoragePerMt;

            // The six utility areas are summed directly. Example: 18 + 30 + 5 + 4 + 6 + 10 gives
            // 73 m2 of utilities foundation.
            var utilities = fuelGas + reliefFlare + closedDrains + openDrains + iapAir + dieselStorage;
            args.Result.Parse(utilities, QUnitID.Area_Square_metre);
        }

        /// <summary>
        /// Declares the seven process and skid areas as inputs, but the method reads them through
        /// SafetyRelatedArea_m2 from the stored property set, not from LocalInputs.
        /// </summary>
        [QValueCalculation(PropertyName.FoundationArea_Safety, QValueCalculationDatabase.Technical_StationCiv, new[] { PropertyName.FoundationArea_Pumping, PropertyName.FoundationArea_Compression, PropertyName.FoundationArea_ReducerSkid, PropertyName.FoundationArea_MeteringSkid, PropertyName.FoundationArea_PigLauncherSkid, PropertyName.FoundationArea_PigReceiverSkid, PropertyName.FoundationArea_SectioningSkid })]
        private void CalculateSafety(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            // Passes the summed process area in square metres to the shared SkidWeightCalculation
            // against the station safety table item, with its multiplier upper limit and
            // worst-case-per-km2 columns. The resulting area becomes the safety foundation value.
            var safetyArea = WeightLookupCalculations.SkidWeightCalculation<tblPLOnStationSafety>(args.Databases[QValueCalculationDatabase.Technical_StationCiv], DataItemId.ItemId_TblPLOnStationSafety_658700, SafetyRelatedArea_m2, tblPLOnStationSafety.MultiplierUpperLimit_m2, QUnitID.Area_Square_metre, tblPLOnStationSafety.AddWorstCasePerKm2, QUnitID.Area_Square_metre, out var worstCaseAdded);
            args.Result.Parse(safetyArea, QUnitID.Area_Square_metre);
        }

        [QValueCalculation(PropertyName.FoundationArea_Total, new[] { PropertyName.FoundationArea_Pumping, PropertyName.FoundationArea_Compression, PropertyName.FoundationArea_ReducerSkid, PropertyName.FoundationArea_MeteringSkid, PropertyName.FoundationArea_PigLauncherSkid, PropertyName.FoundationArea_PigReceiverSkid, PropertyName.FoundationArea_SectioningSkid, PropertyName.FoundationArea_PowerGeneration, PropertyName.FoundationArea_PowerDistribution, PropertyName.FoundationArea_PowerUpsSystem, PropertyName.FoundationArea_Utilities, PropertyName.FoundationArea_Safety })]
        private void CalculateTotalFoundation(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            // Adds all twelve foundation values in square metres, including safety, which is
            // itself derived from the first seven. Example: process 135, power 30, utilities 73
            // and safety 20 give 258 m2.
            var total = args.LocalInputs[PropertyName.FoundationArea_Pumping].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_Compression].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_ReducerSkid].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_MeteringSkid].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_PigLauncherSkid].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_PigReceiverSkid].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_SectioningSkid].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_PowerGeneration].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_PowerDistribution].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_PowerUpsSystem].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_Utilities].ToDouble(QUnitID.Area_Square_metre)
                        + args.LocalInputs[PropertyName.FoundationArea_Safety].ToDouble(QUnitID.Area_Square_metre);
            // The total is not rounded, unlike the plot values derived from it.
            args.Result.Parse(total, QUnitID.Area_Square_metre);
        }

        /// <summary>
        /// Reads the total foundation area from LocalInputs and the vehicular percentage and fixed
        /// area from the onshore global table.
        /// </summary>
        [QValueCalculation(PropertyName.PlotArea_VehicularAccess, QValueCalculationDatabase.Technical_Onshore, PropertyName.FoundationArea_Total)]
        private void CalculateVehicularAccess(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            var database = args.Databases[QValueCalculationDatabase.Technical_Onshore];
            var factor = database.GetItem((DataItem)tblPL_Global.VehicularPercentOfFoundation, QUnitID.Dimensionless_Dimensionless);
            var fixedArea = database.GetItem((DataItem)tblPL_Global.VehicularFixedAreaM2, QUnitID.Area_Square_metre);
            var totalFoundation = args.LocalInputs[PropertyName.FoundationArea_Total].ToDouble(QUnitID.Area_Square_metre);
            // Vehicular access is a fixed area plus a share of the foundation, passed through
            // Maths.RoundUp with 0 as its second argument. Example: fixed 50 m2 plus 0.25 of 258
            // m2 gives 114.5 before rounding.
            var vehicular = Maths.RoundUp(fixedArea + totalFoundation * factor, 0);
            args.Result.Parse(vehicular, QUnitID.Area_Square_metre);
        }

        [QValueCalculation(PropertyName.PlotArea_Buildings, QValueCalculationDatabase.Technical_Onshore, PropertyName.FoundationArea_Total)]
        private void CalculateBuildings(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            var database = args.Databases[QValueCalculationDatabase.Technical_Onshore];
            // The buildings share is read as a dimensionless factor, so it multiplies the
            // foundation area directly.
            var factor = database.GetItem((DataItem)tblPL_Global.BuildingsPercentOfFoundation, QUnitID.Dimensionless_Dimensionless);
            var fixedArea = database.GetItem((DataItem)tblPL_Global.BuildingsFixedAreaM2, QUnitID.Area_Square_metre);
            var totalFoundation = args.LocalInputs[PropertyName.FoundationArea_Total].ToDouble(QUnitID.Area_Square_metre);
            // Same formula as vehicular access with the buildings factor and fixed area, but
            // RoundUp is called without an explicit digits argument.
            var buildings = Maths.RoundUp(fixedArea + totalFoundation * factor);
            args.Result.Parse(buildings, QUnitID.Area_Square_metre);
        }

        /// <summary>
        /// Depends on the vehicular and buildings values as well as the total foundation, so those
        /// must be calculated before the plot total.
        /// </summary>
        [QValueCalculation(PropertyName.PlotArea_Total, QValueCalculationDatabase.Technical_Onshore, PropertyName.FoundationArea_Total, PropertyName.PlotArea_VehicularAccess, PropertyName.PlotArea_Buildings)]
        private void CalculateTotalPlot(IQValueCalculationArgs<IPipelineOnshoreStationCivilsAdapter> args)
        {
            var database = args.Databases[QValueCalculationDatabase.Technical_Onshore];
            var factor = database.GetItem((DataItem)tblPL_Global.PlotPercentOfFoundation, QUnitID.Dimensionless_Dimensionless);
            var fixedArea = database.GetItem((DataItem)tblPL_Global.PlotFixedAreaM2, QUnitID.Area_Square_metre);
            var totalFoundation = args.LocalInputs[PropertyName.FoundationArea_Total].ToDouble(QUnitID.Area_Square_metre);
            var vehicular = args.LocalInputs[PropertyName.PlotArea_VehicularAccess].ToDouble(QUnitID.Area_Square_metre);
            var buildings = args.LocalInputs[PropertyName.PlotArea_Buildings].ToDouble(QUnitID.Area_Square_metre);

            // The plot total adds its own share of the foundation and its own fixed area on top of
            // the vehicular and buildings areas. Example: 0.5 of 258 plus 100 plus 115 plus 80
            // gives 424 m2 before rounding.
            var total = factor * totalFoundation + fixedArea + vehicular + buildings;
            args.Result.Parse(Maths.RoundUp(total), QUnitID.Area_Square_metre);
        }

        /// <summary>
        /// The four area accessors below return the stored value converted to the requested unit.
        /// They trigger no calculation.
        /// </summary>
        public double TotalFoundationArea(RalnoTo.Questor.Core.QUnitID unit)
        {
            return _qPropTE[PropertyName.FoundationArea_Total].ToDouble(unit);
        }

        public double VehicularAccessArea(RalnoTo.Questor.Core.QUnitID unit)
        {
            return _qPropTE[PropertyName.PlotArea_VehicularAccess].ToDouble(unit);
        }

        public double BuildingsArea(RalnoTo.Questor.Core.QUnitID unit)
        {
            return _qPropTE[PropertyName.PlotArea_Buildings].ToDouble(unit);
        }
                
        public double TotalPlotArea(RalnoTo.Questor.Core.QUnitID unit)
        {
            return _qPropTE[PropertyName.PlotArea_Total].ToDouble(unit);
        }
        #endregion

        #region IQTechnicalEngine Members

        /// <summary>
        /// Runs every registered calculation through the manager and returns the values it reports.
        /// </summary>
        public QValueList CalculateTechnical()
        {
            return TechnicalCalculationManager.Calculate();
        }

        /// <summary>
        /// Replacing this property set changes what SafetyRelatedArea_m2, the area accessors and
        /// GetMaterialsUnitRate read.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        void IQTechnicalEngine.Calculate()
        {
            // The interface form runs the same calculation but drops the returned list.
            CalculateTechnical();
        }
        #endregion

        #region Related Cost

        /// <summary>
        /// Returns an area-weighted average of three cost-database rates, all fetched in the
        /// requested unit. The foundation rate, scaled by the foundation factor, is weighted by the
        /// total foundation area. The PowerGenerationRebar rate is weighted by vehicular access and
        /// the PowerDistributionRebar rate by buildings.
        /// </summary>
        public double GetMaterialsUnitRate(QUnitID unit)
        {
            var powerGenerationRate = CostOnshoreDatabase.GetItem((DataItem)tblPL_CosRelatedDrivers.PowerGenerationRebar, unit);
            var powerDistributionRate = CostOnshoreDatabase.GetItem((DataItem)tblPL_CosRelatedDrivers.PowerDistributionRebar, unit);
            var totalFoundationRate = CostOnshoreDatabase.GetItem((DataItem)tblPL_CosRelatedDrivers.FoundationSteel, unit);

            // All three areas are read in square metres, so the area units cancel in the weighted
            // average below and the result stays in the requested rate unit.
            var totalArea = TotalFoundationArea(QUnitID.Area_Square_metre);
            // Vehicular access and buildings are plot values, so the foundation area counts once
            // more in the weights beside them.
            var vehicularAccess = VehicularAccessArea(QUnitID.Area_Square_metre);
            var buildings = BuildingsArea(QUnitID.Area_Square_metre);
            // Without increased foundations the foundation rate is used as it stands.
            var overallFactor = 1.0D;
            if (Adapter.IncreasedFoundations)
            {
                // Increased foundations default to a factor of 1.7, replaced by the technical
                // database value when that item is present.
                overallFactor = 1.7D;
                if (TechnicalOnshoreDatabase.IsDataItemPresent(DataItemId.CapexControlModuleIncreasedFoundationFactor, QUnitID.Dimensionless_Dimensionless))
                    overallFactor = TechnicalOnshoreDatabase.GetItem(DataItemId.CapexControlModuleIncreasedFoundationFactor, QUnitID.Dimensionless_Dimensionless);
            }
                

            // When all three areas sum to zero the rate is 0, which also avoids dividing by zero.
            // Example: areas 100, 50 and 50 m2 with rates 10, 4 and 6 and factor 1 give (1000 +
            // 200 + 300) / 200 = 7.5. With factor 1.7 the result is (1700 + 200 + 300) / 200 = 11.
            if (totalArea + vehicularAccess + buildings != 0.0)
                return (totalArea * totalFoundationRate * overallFactor
                        + vehicularAccess * powerGenerationRate
                        + buildings * powerDistributionRate) / (totalArea + vehicularAccess + buildings);
            return 0.0;
        }
        #endregion

        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Only the value's name is passed on. The manager recalculates from that value and
            // returns the values it reports.
            return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }

        #endregion
    }
}
