/*
 * Builds venting emission rows for each kind of field component and appends them to a
 * caller-supplied list of VentingInformation. Each public Get...Data method takes the non-ghosted
 * components of one type, ordered by alias. It tags their rows with a fixed type label and an
 * offshore flag, then hands them to shared helpers for gas processing (acid gas removal and
 * dehydration), product storage, dry oil tanks or flash tank losses. Flash, storage and dry-tank
 * methane all come from the same flash gas-oil ratio, multiplied by a volume or rate and the
 * tank-vent methane fraction, then passed through the CH4 conversion. The methods only append to
 * the list, so the order in which they are called fixes the order of the rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Emissions
{
    internal static class GhgEmissionsReportVenting
    {
        /// <summary>
        /// Share of flash gas volume counted as methane. The flash tank, product storage and dry
        /// oil tank calculations all use it, so changing it moves all three.
        /// </summary>
        private const double AverageTankVentCH4Volume_frac = 0.274;

        /// <summary>
        /// Keeps every non-ghosted component of the type. The tanker, offshore loading, cylindrical
        /// hull, barge, GBS and terminal reports use this overload.
        /// </summary>
        private static IEnumerable<TComponent> GetComponents<TComponent>(GhgExternalData externalData)
            where TComponent : QFieldDevComponent =>
            GetComponents<TComponent>(externalData, _ => true);

        /// <summary>
        /// Components with GhostedOpex set are dropped before the caller's filter runs, and the
        /// rest are ordered by Alias, so rows for one component type reach the list in alias order.
        /// The sequence is lazy and is only evaluated when the caller iterates it.
        /// </summary>
        private static IEnumerable<TComponent> GetComponents<TComponent>(
            GhgExternalData externalData,
            Func<TComponent, bool> includeComponent)
            where TComponent : QFieldDevComponent =>
            externalData.Components
                .OfType<TComponent>()
                .Where(c => !c.GhostedOpex && includeComponent(c))
                .OrderBy(c => c.Alias);

        /// <summary>
        /// Only topsides with FunctionProduction set are reported. For each one, the gas processing
        /// rows (acid gas, then dehydration) are added before the dry oil tank row, so a topside
        /// adds between zero and three rows.
        /// </summary>
        public static void GetTopsidesData(List<VentingInformation> ventingData, GhgExternalData externalData)
        {
            var componentType = "Topsides";
            var componentIsOffshore = true;

            foreach (var component in
                GetComponents<Topside>(externalData, t => t.FunctionProduction))
            {
                var componentID = component.ID;
                var componentAlias = component.Alias;

                GetGasProcessingData(
                    component.GasProcessing,
                    ventingData,
                    componentType,
                    componentIsOffshore,
                    componentID,
                    componentAlias);

                GetTopsidesDryOilTankData(
                    component,
                    ventingData,
                    componentType,
                    componentIsOffshore,
                    componentID,
                    componentAlias,
                    externalData.IsOilProject);
            }
        }

        /// <summary>
        /// Every non-ghosted tanker is passed on with its ProductionRate. A tanker with a zero or
        /// negative rate adds no row, because the flash tank helper skips it.
        /// </summary>
        public static void GetTankerData(List<VentingInformation> ventingData, GhgExternalData externalData)
        {
            var componentType = "Tanker";
            var componentIsOffshore = true;

            foreach (var component in GetComponents<Tanker>(externalData))
            {
                var componentID = component.ID;
                var componentAlias = component.Alias;
                var productionFlowRate_Mbbl_d =
                    component.Properties["ProductionRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                AddFlashTankLossesToVentingData(
                    ventingData,
                    externalData,
                    componentType,
                    componentIsOffshore,
                    componentID,
                    componentAlias,
                    productionFlowRate_Mbbl_d);
            }
        }

        /// <summary>
        /// Only loading units with StorageRequired add a row. The rate is derived as storage
        /// capacity over days of storage; for example, 600000 bbl over 6 days gives 100000 per day
        /// before the flash loss calculation.
        /// </summary>
        public static void GetOffshoreLoadingData(List<VentingInformation> ventingData, GhgExternalData externalData)
        {
            var componentType = "Offshore loading";
            var componentIsOffshore = true;

            foreach (var component in GetComponents<OffshoreLoading>(externalData))
            {
                var componentID = component.ID;
                var componentAlias = component.Alias;
                var properties = component.Properties;

                if (properties["StorageRequired"].ToBoolean())
                {
                    var daysStorage = properties["DaysStorage"].ToDouble(QUnitID.Time_Days);
                    var storageCapacity = properties["StorageCapacity"]
                        .ToDouble(QUnitID.Liquid_volume_Oil_barrels);
                    var productionFlowRate = 0.0;

                    // Guards the division: with zero or negative days, no rate is derived and
                    // nothing is added.
                    if (daysStorage > 0.0)
                    {
                        productionFlowRate = storageCapacity / daysStorage;

                        AddFlashTankLossesToVentingData(
                            ventingData,
                            externalData,
                            componentType,
                            componentIsOffshore,
                            componentID,
                            componentAlias,
                            productionFlowRate);
                    }
                }
            }
        }

        /// <summary>
        /// Storage capacity only gates the row here. The rate used is the hull's own
        /// ProductionRate, so a hull with capacity but a zero rate still adds nothing.
        /// </summary>
        public static void GetCylindricalHullData(List<VentingInformation> ventingData, GhgExternalData externalData)
        {
            var componentType = "Cylindrical hull";
            var componentIsOffshore = true;

            foreach (var component in GetComponents<CylindricalHull>(externalData))
            {
                var componentID = component.ID;
                var componentAlias = component.Alias;
                var properties = component.Properties;
                var storageCapacity = properties["StorageCapacity"].ToDouble(QUnitID.Liquid_volume_Oil_barrels);

                if (storageCapacity > 0.0)
                {
                    var productionFlowRate = properties["ProductionRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                    AddFlashTankLossesToVentingData(
                        ventingData,
                        externalData,
                        componentType,
                        componentIsOffshore,
                        componentID,
                        componentAlias,
                        productionFlowRate);
                }
            }
        }

        /// <summary>
        /// Gated on StorageRequired like offshore loading, but the rate is read directly from
        /// ProductionRate instead of being derived from capacity.
        /// </summary>
        public static void GetBargeData(List<VentingInformation> ventingData, GhgExternalData externalData)
        {
            var componentType = "Barge";
            var componentIsOffshore = true;

            foreach (var component in GetComponents<Barge>(externalData))
            {
                var componentID = component.ID;
                var componentAlias = component.Alias;
                var properties = component.Properties;

                if (properties["StorageRequired"].ToBoolean())
                {
                    var productionFlowRate = properties["ProductionRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                    AddFlashTankLossesToVentingData(
                        ventingData,
                        externalData,
                        componentType,
                        componentIsOffshore,
                        componentID,
                        componentAlias,
                        productionFlowRate);
                }
            }
        }

        /// <summary>
        /// A GBS with storage takes its rate from the ExportRate of the oil export unit on the
        /// topside above it. If the superstructure is not a Topside, or it has no OilExport
        /// subcomponent, the GBS adds no row even when it has storage capacity.
        /// </summary>
        public static void GetGbsData(List<VentingInformation> ventingData, GhgExternalData externalData)
        {
                var componentType = "GBS";
                var componentIsOffshore = true;

            foreach (var component in GetComponents<GBS>(externalData))
            {
                var componentID = component.ID;
                var componentAlias = component.Alias;

                if (component.Properties["StorageCapacity"].ToDouble(QUnitID.Liquid_volume_Oil_barrels) > 0.0)
                {
                    var topsides = component.GetSuperStructure() as Topside;

                    if (topsides != null)
                    {
                        var oilExport = topsides.GetSubComponent(Topside.TopsidesSubComponent.OilExport) as OilExport;

                        if (oilExport != null)
                        {
                            var productionFlowRate = oilExport.Properties["ExportRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                            AddFlashTankLossesToVentingData(
                                ventingData,
                                externalData,
                                componentType,
                                componentIsOffshore,
                                componentID,
                                componentAlias,
                                productionFlowRate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Onshore counterpart of the topsides report. Only production facilities with
        /// FunctionProduction are included, rows are tagged as not offshore, and product storage
        /// takes the place of the dry oil tank.
        /// </summary>
        public static void GetProductionFacilityData(List<VentingInformation> ventingData, GhgExternalData externalData)
        {
            var componentType = "Production facility";
            var componentIsOffshore = false;

            foreach (var component in
                GetComponents<ProductionFacility>(externalData, t => t.FunctionProduction))
            {
                var componentID = component.ID;
                var componentAlias = component.Alias;

                GetGasProcessingData(
                    component.GasProcessing,
                    ventingData,
                    componentType,
                    componentIsOffshore,
                    componentID,
                    componentAlias);

                // The pattern match both tests for a ProductStorage subcomponent and binds it. A
                // missing subcomponent, or one of another type, skips the storage row.
                if (component.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductStorage)
                    is ProductStorage productStorage)
                {
                    GetProductStorageData(
                        productStorage,
                        ventingData,
                        componentType,
                        componentIsOffshore,
                        componentID,
                        componentAlias,
                        externalData.IsOilProject);
                }
            }
        }

        /// <summary>
        /// Terminals get no gas processing here. They contribute only a product storage row, and
        /// only when their storage subcomponent is a ProductStorage.
        /// </summary>
        public static void GetTerminalsData(List<VentingInformation> ventingData, GhgExternalData externalData)
        {
            var componentType = "Terminal";
            var componentIsOffshore = false;

            foreach (var component in GetComponents<Terminal>(externalData))
            {
                var componentID = component.ID;
                var componentAlias = component.Alias;

                if (component.GetSubComponent(Terminal.TerminalSubComponent.ProductStorage)
                    is ProductStorage productStorage)
                {
                    GetProductStorageData(
                        productStorage,
                        ventingData,
                        componentType,
                        componentIsOffshore,
                        componentID,
                        componentAlias,
                        externalData.IsOilProject);
                }
            }
        }

        /// <summary>
        /// Calls the acid gas and dehydration calculations independently, so a unit with both adds
        /// two rows, acid gas first. A null gas processing unit adds nothing.
        /// </summary>
        private static void GetGasProcessingData(
            GasProcessing gasProcessing,
            List<VentingInformation> ventingData,
            string componentType,
            bool componentOffshore,
            string componentID,
            string componentAlias)
        {
            if (gasProcessing is null)
            {
                return;
            }

            if (gasProcessing.AcidGasUnit() != null)
            {
                GetAcidGasProcessData(
                    gasProcessing,
                    ventingData,
                    componentType,
                    componentOffshore,
                    componentID,
                    componentAlias);
            }

            if (gasProcessing.DehydratorPresent())
            {
                GetDehydrationProcessData(
                    gasProcessing,
                    ventingData,
                    componentType,
                    componentOffshore,
                    componentID,
                    componentAlias);
            }
        }

        /// <summary>
        /// Adds one Acid gas removal row from the flow and the CO2 and H2S percentages of stream 3.
        /// Methane venting gets an extra loss fraction that depends on the sulphur removal process;
        /// that fraction stays zero unless a sulphur remover exists and ProcessSulphurRemoval is
        /// set.
        /// </summary>
        private static void GetAcidGasProcessData(
            GasProcessing gasProcessing,
            List<VentingInformation> ventingData,
            string componentType,
            bool componentOffshore,
            string componentID,
            string componentAlias)
        {
            var process = "Acid gas removal";
            var sulphurRemovalProcessLoss_fracMo = 0.0;
            var sulphurRemover = gasProcessing.SulphurRemoverUnit();

            if (sulphurRemover != null
                && gasProcessing.Properties["ProcessSulphurRemoval"].ToBoolean())
            {
                // The stored integer is cast straight to the enum. An integer that matches no
                // listed process reaches the default arm and throws, with the component alias in
                // the message.
                var sulphurRemovalProcess =
                    (SulphurRemovalProcess)sulphurRemover.Properties["SulpurRemovalProcess"].ToInt();

                sulphurRemovalProcessLoss_fracMo = sulphurRemovalProcess switch
                {
                    SulphurRemovalProcess.None => 0.000,
                    SulphurRemovalProcess.AmineNaturalShellEffectLicense => 0.010,
                    SulphurRemovalProcess.OatRedoxFromMullerLicense => 0.015,
                    SulphurRemovalProcess.Katasulf => 0.005,
                    // The Claus and tail gas units take the acid gas after its removal, so they
                    // lose no further methane.
                    SulphurRemovalProcess.Incineration or SulphurRemovalProcess.Claus
                        or SulphurRemovalProcess.ClausAndTailGas or SulphurRemovalProcess.TailGasUnitOnly => 0.000,
                    _ => throw new InvalidOperationException(
                        $"Unexpected sulphur removal process selected {sulphurRemovalProcess} " +
                        $"in AGR for {componentAlias}"),
                };
            }

            var stream3Properties = gasProcessing.GetStream3.Properties;
            var flow_MMscf_d = stream3Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            var co2_pct = stream3Properties["CO2"].ToDouble(QUnitID.Gas_concentration_Percentage);
            var h2s_pct = stream3Properties["H2S"].ToDouble(QUnitID.Gas_concentration_Percentage);

            // Percentages become fractions; for example, 5 % CO2 gives 0.05.
            var co2_fracMo = co2_pct / 100.0;
            var h2S_fracMo = h2s_pct / 100.0;

            // The MMscf/d flow is scaled to Mscf/d. H2S is taken out of the CO2 share, and the clamp
            // stops a stream with more H2S than CO2 from giving negative venting.
            var ventingCO2_te = Math.Max(
                GhgEmissionsConversions.CO2EmissionsConversion_te(
                    flow_MMscf_d * 1000.0 * (co2_fracMo - h2S_fracMo) * 0.040000000000000036), 0.0);
            // Methane takes the share left after CO2 and H2S, plus the sulphur removal loss. For
            // 100 MMscf/d with 5 % CO2, 1 % H2S and Katasulf, the argument is
            // 100*1000*(1-0.05-0.01+0.005)*0.04, about 3780. Without the sulphur loss it is about
            // 3760, and the matching CO2 argument is 100*1000*0.04*0.04, about 160.
            var ventingCH4_te = Math.Max(
                GhgEmissionsConversions.CH4EmissionsConversion_te(
                    flow_MMscf_d * 1000.0 * (1.0 - co2_fracMo - h2S_fracMo + sulphurRemovalProcessLoss_fracMo) * 0.040000000000000036),
                0.0);

            var ventingInfo = new VentingInformation(
                componentType,
                componentOffshore,
                componentID,
                componentAlias,
                process,
                ventingCO2_te,
                ventingCH4_te);
            ventingData.Add(ventingInfo);
        }

        /// <summary>
        /// Maps each dehydration process and the offshore flag to the name of the per-MMscf
        /// emissions property used in the venting expressions; five processes and two locations
        /// give ten names. Any other process value throws, naming the component alias.
        /// </summary>
        private static string GetDehydrationEmissionProperty(
            GasDehydrationProcess dehydrationProcess,
            bool offshore,
            string componentAlias)
        {
            return dehydrationProcess switch
            {
                GasDehydrationProcess.MolecularSieve => offshore
                    ? "CO2EmissionsFromOffshoreVentingMoleSieve_g_MMscf"
                    : "CO2EmissionsFromOnshoreVentingMoleSieve_g_MMscf",
                GasDehydrationProcess.TEGColdFinger => offshore
                    ? "CO2EmissionsFromOffshoreVentingColdFinger_g_MMscf"
                    : "CO2EmissionsFromOnshoreVentingColdFinger_g_MMscf",
                GasDehydrationProcess.TEGConventional => offshore
                    ? "CO2EmissionsFromOffshoreVentingConventional_g_MMscf"
                    : "CO2EmissionsFromOnshoreVentingConventional_g_MMscf",
                GasDehydrationProcess.TEGDrizo => offshore
                    ? "CO2EmissionsFromOffshoreVentingDrizo_g_MMscf"
                    : "CO2EmissionsFromOnshoreVentingDrizo_g_MMscf",
                GasDehydrationProcess.TEGStrippingGas => offshore
                    ? "CO2EmissionsFromOffshoreVentingStrippingGas_g_MMscf"
                    : "CO2EmissionsFromOnshoreVentingStrippingGas_g_MMscf",
                _ => throw new InvalidOperationException(
                    $"Unexpected process selected {dehydrationProcess} in dehydration for {componentAlias}"),
            };
        }

        /// <summary>
        /// Adds one Dehydration row from stream 4. Unlike the other helpers, it passes text
        /// expressions instead of numbers: each is a formatted number times the property name
        /// chosen for the process, divided by 1e6.
        /// </summary>
        private static void GetDehydrationProcessData(
            GasProcessing gasProcessing,
            List<VentingInformation> ventingData,
            string componentType,
            bool componentOffshore,
            string componentID,
            string componentAlias)
        {
            var process = "Dehydration";
            var stream4Properties = gasProcessing.GetStream4.Properties;
            var flow_MMscf_d = stream4Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            var co2_pct = stream4Properties["CO2"].ToDouble(QUnitID.Gas_concentration_Percentage);

            // An integer that matches no handled process makes GetDehydrationEmissionProperty
            // throw, so no row is added for it.
            var dehydrationProcess = (GasDehydrationProcess)gasProcessing.Properties[
                "DehydrationProcess"].ToInt();
            var dehydrationEmissionProperty =
                GetDehydrationEmissionProperty(dehydrationProcess, componentOffshore, componentAlias);
            // The methane expression uses the flow alone, clamped at zero. InvariantCulture keeps
            // a dot as the decimal separator whatever the current culture; for example, 160
            // MMscf/d offshore with a molecular sieve gives
            // 160*CO2EmissionsFromOffshoreVentingMoleSieve_g_MMscf/1e6.
            var ventingCH4 =
                $"{Math.Max(flow_MMscf_d, 0.0).ToString(CultureInfo.InvariantCulture)}*" +
                $"{dehydrationEmissionProperty}/1e6";
            // The CO2 part scales the flow by 1/16 and by the CO2 fraction times 44.01, e.g. 160
            // MMscf/d at 10 % CO2 gives 160/16*0.1*44.01 = 44.01 before the factor.
            var ventingCO2 =
                $"{Math.Max(flow_MMscf_d / 16.0 * (co2_pct / 100.0) * 44.01, 0.0).ToString(CultureInfo.InvariantCulture)}*" +
                $"{dehydrationEmissionProperty}/1e6";
            var ventingInfo = new VentingInformation(
                componentType,
                componentOffshore,
                componentID,
                componentAlias,
                process,
                ventingCO2, ventingCH4);
            ventingData.Add(ventingInfo);
        }

        /// <summary>
        /// Adds at most one Product storage row for the whole storage unit, summing the derived
        /// rates of five products: oil, NGL, LPG, gasoline, and oil with water. The row carries
        /// methane only; CO2 is null.
        /// </summary>
        private static void GetProductStorageData(
            ProductStorage productStorage,
            List<VentingInformation> ventingData,
            string componentType,
            bool componentOffshore,
            string componentID,
            string componentAlias,
            bool isOilProject)
        {
            var oilProductionFlowRate_Mbbl_d = GetStorageRate_Mbbl_d(
                productStorage,
                ProductStorage.PropertyName.OilTankVolume,
                ProductStorage.PropertyName.OilStorageCapacity,
                ProductStorage.PropertyName.OilStorageTime);
            var nglProductionFlowRate_Mbbl_d = GetStorageRate_Mbbl_d(
                productStorage,
                ProductStorage.PropertyName.NGLVesselVolume,
                ProductStorage.PropertyName.NGLStorageCapacity,
                ProductStorage.PropertyName.NGLStorageTime);
            var lpgProductionFlowRate_Mbbl_d = GetStorageRate_Mbbl_d(
                productStorage,
                ProductStorage.PropertyName.LPGVesselVolume,
                ProductStorage.PropertyName.LPGStorageCapacity,
                ProductStorage.PropertyName.LPGStorageTime);
            var gasolineProductionFlowRate_Mbbl_d = GetStorageRate_Mbbl_d(
                productStorage,
                ProductStorage.PropertyName.GasolineTankVolume,
                ProductStorage.PropertyName.GasolineStorageCapacity,
                ProductStorage.PropertyName.GasolineStorageTime);
            var oilAndWaterProductionFlowRate_Mbbl_d = GetStorageRate_Mbbl_d(
                productStorage,
                ProductStorage.PropertyName.OilAndWaterTankVolume,
                ProductStorage.PropertyName.OilAndWaterStorageCapacity,
                ProductStorage.PropertyName.OilAndWaterStorageTime);

            var totalproductionFlowRate_Mbbl_d = oilProductionFlowRate_Mbbl_d +
                                                 nglProductionFlowRate_Mbbl_d +
                                                 lpgProductionFlowRate_Mbbl_d +
                                                 gasolineProductionFlowRate_Mbbl_d +
                                                 oilAndWaterProductionFlowRate_Mbbl_d;

            // A storage unit whose five rates all come to zero adds no row. For example, 50000 bbl
            // of oil over 5 days plus 20000 bbl of NGL over 2 days gives 10000 + 10000 = 20000,
            // which is multiplied by the flash GOR and 0.274 before conversion.
            if (totalproductionFlowRate_Mbbl_d > 0.0)
            {
                var ventingCH4_te = GhgEmissionsConversions.CH4EmissionsConversion_te(
                    FlashGOR_scf_bbl(isOilProject) * totalproductionFlowRate_Mbbl_d
                                                   * AverageTankVentCH4Volume_frac);

                var ventingInfo = new VentingInformation(
                    componentType,
                    componentOffshore,
                    componentID,
                    componentAlias,
                    "Product storage",
                    null,
                    ventingCH4_te);
                ventingData.Add(ventingInfo);
            }
        }

        /// <summary>
        /// Derives one product's daily rate as capacity over storage time; for example, 30000 bbl
        /// over 3 days gives 10000. It returns zero when the volume property is null or the storage
        /// time is zero or negative, which also keeps the division from running on a zero time.
        /// </summary>
        private static double GetStorageRate_Mbbl_d(
            ProductStorage productstorage,
            string volumePropertyName,
            string storageCapacityPropertyName,
            string storageTimePropertyName)
        {
            var properties = productstorage.Properties;
            var productionFlowRate_Mbbl_d = 0.0;

            if (!properties[volumePropertyName].IsNull)
            {
                var storageCapacity = properties[storageCapacityPropertyName].ToDouble(QUnitID.Liquid_volume_Oil_barrels);
                var storageTime = properties[storageTimePropertyName].ToDouble(QUnitID.Time_Days);

                if (storageTime > 0.0)
                {
                    productionFlowRate_Mbbl_d = storageCapacity / storageTime;
                }
            }

            return productionFlowRate_Mbbl_d;
        }

        /// <summary>
        /// Adds a Dry oil tank row when the topside's oil export unit has the dry oil tank selected
        /// with a positive capacity. Instead of a daily rate, this uses the capacity read in cubic
        /// metres and divided by 1000; for example, 5000 m3 gives 5 times the flash GOR times 0.274
        /// before conversion.
        /// </summary>
        private static void GetTopsidesDryOilTankData(
            Topside topsides,
            List<VentingInformation> ventingData,
            string componentType,
            bool componentOffshore,
            string componentID,
            string componentAlias,
            bool isOilProject)
        {
            // The subcomponent is taken as IQTechnicalEngine only to read its Properties. A
            // missing oil export ends the method without adding a row.
            var oilExport = topsides.GetSubComponent(Topside.TopsidesSubComponent.OilExport) as IQTechnicalEngine;
            if (oilExport is null)
            {
                return;
            }

            var properties = oilExport.Properties;
            if (properties["DryOilTankSelected"].ToBoolean())
            {
                var storageCapacity = properties["DryOilTankStorageCapacity"]
                    .ToDouble(QUnitID.Liquid_volume_Cubic_metre);

                if (storageCapacity > 0.0)
                {
                    var ventingCH4 = GhgEmissionsConversions.CH4EmissionsConversion_te(
                        FlashGOR_scf_bbl(isOilProject) * storageCapacity * AverageTankVentCH4Volume_frac / 1000.0);

                    var ventingInfo = new VentingInformation(
                        componentType,
                        componentOffshore,
                        componentID,
                        componentAlias,
                        "Dry oil tank",
                        null,
                        ventingCH4);
                    ventingData.Add(ventingInfo);
                }
            }
        }

        /// <summary>
        /// Computes the flash gas-oil ratio from a fixed API gravity and separator pressure pair
        /// chosen by project type. No field data enters it, so all flash, storage and dry tank rows
        /// in one project use the same value; for an oil project (43 and 14.7) it comes to about
        /// 4.24.
        /// </summary>
        private static double FlashGOR_scf_bbl(bool isOilProject)
        {
            // There are two sets of constants here depending on whether the field is an oil field or a gas field.
            var apiGravity = isOilProject ? 43 : 58.1;
            var separatorPressure_psisg = isOilProject ? 14.7 : 79.8;

            // Inside the logarithm, the separator pressure plus 14.7 is divided by 114.7. For the
            // oil case, log10(29.4/114.7) is about -0.591, so the bracket is about 0.817 and the
            // result about 0.735.
            var pbSat_psisg = 0.9 * (1.0 + 5.912 * 0.00001 * apiGravity
                                         * 122.0 * Math.Log10((separatorPressure_psisg + 14.7) / 114.7));
            // Both gravities chosen above exceed 30, so the first coefficient of each pair applies
            // in either case.
            var a = apiGravity > 30 ? 0.0178 : 0.0362;
            var b = apiGravity > 30 ? 1.187 : 1.0937;
            var c = apiGravity > 30 ? 23.931 : 25.724;

            // Oil case traced: 0.0178 * 0.735 * 29.4^1.187 (about 55.3) * exp(23.931*43/582)
            // (about 5.86) gives about 4.24.
            var flashGOR = a * pbSat_psisg * Math.Pow(separatorPressure_psisg + 14.7, b)
                           * Math.Exp(c * apiGravity / (460.0 + 122));

            return flashGOR;
        }

        /// <summary>
        /// Shared by the tanker, offshore loading, cylindrical hull, barge and GBS reports; it
        /// turns a daily rate into a methane-only Flash tank losses row. Rates of zero or below add
        /// nothing, so callers can pass unchecked rates. For example, a rate of 10000 with the
        /// oil-project GOR of about 4.24 gives 4.24*10000*0.274, about 11620, before the CH4
        /// conversion.
        /// </summary>
        private static void AddFlashTankLossesToVentingData(
            List<VentingInformation> ventingData,
            GhgExternalData externalData,
            string componentType,
            bool componentOffshore,
            string componentID,
            string componentAlias,
            double productionFlowRate_Mbbl_d)
        {
            if (productionFlowRate_Mbbl_d > 0.0)
            {
                var ventingCH4 = GhgEmissionsConversions.CH4EmissionsConversion_te(
                    FlashGOR_scf_bbl(externalData.IsOilProject) * productionFlowRate_Mbbl_d
                                                                * AverageTankVentCH4Volume_frac);

                var ventingInfo = new VentingInformation(
                    componentType,
                    componentOffshore,
                    componentID,
                    componentAlias,
                    "Flash tank losses",
                    null,
                    ventingCH4);

                ventingData.Add(ventingInfo);
            }
        }
    }
}
