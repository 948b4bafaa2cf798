/*
 * Builds the product export equipment list from values already held in the export's engine
 * properties. GenerateSystem creates a Pumping, a Liquid metering and a Product loading subsystem
 * in that order, fills each through its Add method and then attaches it to the system. Pumping and
 * metering walk six products (oil, oil and water, NGL, LPG, gasoline and water) and add at most
 * one row per product, reading each value by name from the engine property set. Loading adds at
 * most one road loading-arm row. Rows appear only for equipment that is present, so a subsystem
 * can end up with no rows at all.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Onshore
{
    public partial class ProductExport
    {
        /// <summary>
        /// Holds no state: each method receives the export or the subsystem to fill as an argument,
        /// so every call to GenerateSystem rebuilds the list from the export's current property
        /// values.
        /// </summary>
        private static class EquipmentList
        {

            /// <summary>
            /// The subsystems are attached in a fixed order, which sets the order they appear in
            /// the list; the one subSystem variable is reused for each new subsystem only after the
            /// previous one has been attached.
            /// </summary>
            public static EquipmentSystem GenerateSystem(ProductExport export)
            {
                EquipmentSystem system = new EquipmentSystem("Product export");

                EquipmentSubSystem subSystem = new EquipmentSubSystem("Pumping");
                AddPumping(subSystem, export);
                system.AddEquipmentSubSystem(subSystem);
                
                subSystem = new EquipmentSubSystem("Liquid metering");
                AddLiquidMetering(subSystem, export);
                system.AddEquipmentSubSystem(subSystem);

                subSystem = new EquipmentSubSystem("Product loading");
                AddProductLoading(subSystem, export);
                system.AddEquipmentSubSystem(subSystem);

                // Returns null rather than an empty system when nothing ended up attached, so
                // callers have to check for null.
                if (system.SubSystems.Length == 0)
                {
                    return null;
                }

                return system;
            }

            private static void AddPumping(EquipmentSubSystem subSystem, ProductExport export)
            {
                // Casting to IQTechnicalEngine reaches the engine property set; keys are built as
                // product prefix, underscore and value name, such as Oil_PumpWeight.
                QProperties q = ((IQTechnicalEngine)export).Properties;

                // One call per product in this order, so pump rows run from oil to water; each
                // call passes that product's eight values plus its row description.
                AddPump(subSystem, q["Oil_PumpWeight"], q["Oil_PumpDriverWeight"], q["Oil_Training"], q["Oil_Sparing"], q["Oil_ExportRate"], q["Oil_TotalPumpPower"], q["Oil_DriverType"], q["Oil_DriverTurbineType"], "Oil export pump");
                AddPump(subSystem, q["OilAndWater_PumpWeight"], q["OilAndWater_PumpDriverWeight"], q["OilAndWater_Training"], q["OilAndWater_Sparing"], q["OilAndWater_ExportRate"], q["OilAndWater_TotalPumpPower"], q["OilAndWater_DriverType"], q["OilAndWater_DriverTurbineType"], "Oil and water export pump");
                AddPump(subSystem, q["NGL_PumpWeight"], q["NGL_PumpDriverWeight"], q["NGL_Training"], q["NGL_Sparing"], q["NGL_ExportRate"], q["NGL_TotalPumpPower"], q["NGL_DriverType"], q["NGL_DriverTurbineType"], "NGL export pump");
                AddPump(subSystem, q["LPG_PumpWeight"], q["LPG_PumpDriverWeight"], q["LPG_Training"], q["LPG_Sparing"], q["LPG_ExportRate"], q["LPG_TotalPumpPower"], q["LPG_DriverType"], q["LPG_DriverTurbineType"], "LPG export pump");
                AddPump(subSystem, q["Gasoline_PumpWeight"], q["Gasoline_PumpDriverWeight"], q["Gasoline_Training"], q["Gasoline_Sparing"], q["Gasoline_ExportRate"], q["Gasoline_TotalPumpPower"], q["Gasoline_DriverType"], q["Gasoline_DriverTurbineType"], "Gasoline export pump");
                AddPump(subSystem, q["Water_PumpWeight"], q["Water_PumpDriverWeight"], q["Water_Training"], q["Water_Sparing"], q["Water_ExportRate"], q["Water_TotalPumpPower"], q["Water_DriverType"], q["Water_DriverTurbineType"], "Water export pump");
            }

            /// <summary>
            /// Adds one pump row when pump weight plus driver weight is positive. Example: a 1200
            /// kg pump with an 800 kg driver gives a row with dry weight 2000 kg, while a product
            /// whose two weights are both zero gets no row, whatever its export rate or power.
            /// </summary>
            private static void AddPump(EquipmentSubSystem subSystem, QValue weightPump, QValue weightDriver, QValue training, QValue sparing, QValue capacity, QValue power, QValue driverType, QValue driverTurbineModel, string description)
            {
                // The sum is built on an unlocked clone of the pump weight rather than on the
                // engine's pump weight property itself.
                QValue weight = (QValue)weightPump.Clone();
                weight.IsLocked = false;
                weight += weightDriver;

                // Weight is the only gate: rate, power and driver values do not decide whether the
                // row is added.
                if (weight.ToDouble(QUnitID.Mass_Kilograms) > 0)
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, description);
                    // The item count column holds the product's training count and the capacity per item
                    // column its sparing percentage. Both are taken straight from the calculated QValues.
                    item.AddData(EquipmentListColumn.ItemCount, training);
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, sparing);
                    // Capacity is the product's export rate QValue, passed as it is.
                    item.AddCapacityData(capacity);
                    item.AddData(EquipmentListColumn.Power, power);
                    item.AddData(EquipmentListColumn.DryWeight, weight);

                    // Remarks carry the driver type as text; only for a gas turbine driver is the
                    // turbine model appended after a colon and a space.
                    string driverInformation = driverType.ToString();
                    if (driverType.ToInt() == (int)DriverType.GasTurbine)
                    {
                        driverInformation = driverInformation + ": " + driverTurbineModel;
                    }
                    item.AddData(EquipmentListColumn.Remarks, driverInformation);
                }
            }

            private static void AddLiquidMetering(EquipmentSubSystem subSystem, ProductExport export)
            {
                QProperties q = ((IQTechnicalEngine)export).Properties;

                AddMetering(subSystem, q["Oil_IsMeteringSelected"], q["Oil_MeteringWeight"], q["Oil_ExportRate"], "Oil export metering package");
                AddMetering(subSystem, q["OilAndWater_IsMeteringSelected"], q["OilAndWater_MeteringWeight"], q["OilAndWater_ExportRate"], "Oil and water export metering package");
                AddMetering(subSystem, q["NGL_IsMeteringSelected"], q["NGL_MeteringWeight"], q["NGL_ExportRate"], "NGL export metering package");
                AddMetering(subSystem, q["LPG_IsMeteringSelected"], q["LPG_MeteringWeight"], q["LPG_ExportRate"], "LPG export metering package");
                AddMetering(subSystem, q["Gasoline_IsMeteringSelected"], q["Gasoline_MeteringWeight"], q["Gasoline_ExportRate"], "Gasoline export metering package");
                AddMetering(subSystem, q["Water_IsMeteringSelected"], q["Water_MeteringWeight"], q["Water_ExportRate"], "Water export metering package");
            }

            /// <summary>
            /// Adds a metering row only when the product's metering flag is true; such a row is
            /// always one package at 100 % of the product's export rate, with no power entry.
            /// </summary>
            private static void AddMetering(EquipmentSubSystem subSystem, QValue isSelected, QValue weight, QValue capacity, string description)
            {
                if (isSelected.ToBoolean())
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, description);
                    item.AddData(EquipmentListColumn.ItemCount, 1);
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0);
                    item.AddCapacityData(capacity);
                    item.AddData(EquipmentListColumn.DryWeight, weight);
                }
            }

            /// <summary>
            /// Lists road loading arms only. With a count of 3 the row shows 3 items and the dry
            /// weight TotalLoadingArmWeight returns in kilograms for road transport and 3 arms; a
            /// count of zero or less adds no row and leaves this subsystem empty.
            /// </summary>
            private static void AddProductLoading(EquipmentSubSystem subSystem, ProductExport export)
            {
                int loadingArmsRoad = export.LoadingArmCount_Road;
                if (loadingArmsRoad > 0)
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, "Loading arms - Road");
                    item.AddData(EquipmentListColumn.ItemCount, loadingArmsRoad);
                    item.AddData(EquipmentListColumn.DryWeight, QUnitCategoryID.MassSmall, QUnitID.Mass_Kilograms, export.TotalLoadingArmWeight(ProductTransportType.Road, loadingArmsRoad, QUnitID.Mass_Kilograms));
                }
            }
        }
    }
}
