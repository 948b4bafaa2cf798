/*
 * Builds the "Process support utilities" equipment list for a production facility. GetEquipment
 * hands the two stored objects to GenerateProcessSupportUtilities, which runs a fixed series of
 * adders that all append to one shared EquipmentSystem. The produced water subsystem comes whole
 * from its own object. Every other subsystem is switched on by a "...Present" flag in
 * utilities.Properties, takes its dry weight from a property and its power from a kW member of
 * utilities, and is filled with items through one of two CreateItem overloads, one of which scales
 * by skid count.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Lists the process support utility subsystems, including produced water, which comes from its
    /// own object rather than from utilities.
    /// </summary>
    internal class ProductionFacilityUtilitiesProcessSupportSystem : IEquipmentSystem
    {
        /// <summary>
        /// May be null, since no check is made here; each utilities-based adder then returns early,
        /// so only produced water can appear.
        /// </summary>
        readonly ProductionFacilityUtilities _utilities;
        /// <summary>
        /// May also be null; AddProducedWater then adds nothing.
        /// </summary>
        readonly ProductionFacilityProducedWater _producedWater;

        /// <summary>
        /// Only stores the references; properties are read when GetEquipment runs, so changes made
        /// to them after construction still show up.
        /// </summary>
        public ProductionFacilityUtilitiesProcessSupportSystem(ProductionFacilityUtilities utilities,
            ProductionFacilityProducedWater producedWater)
        {
            _utilities = utilities;
            _producedWater = producedWater;
        }

        /// <summary>
        /// Builds a new EquipmentSystem on each call; nothing is cached between calls.
        /// </summary>
        public EquipmentSystem GetEquipment()
        {
            return GenerateProcessSupportUtilities(_utilities, _producedWater);
        }

        /// <summary>
        /// Produced water is added first and does not depend on utilities. The result is null only
        /// when no subsystem at all was added.
        /// </summary>
        static EquipmentSystem GenerateProcessSupportUtilities(ProductionFacilityUtilities utilities,
            ProductionFacilityProducedWater producedWater)
        {
            EquipmentSystem processSupportUtilities = null;
            processSupportUtilities = new EquipmentSystem("Process support utilities");

            // The call order here is the order the subsystems are listed in the result.
            AddProducedWater(producedWater, processSupportUtilities);
            AddHeatingMedium(utilities, processSupportUtilities);
            AddCoolingMedium(utilities, processSupportUtilities);
            AddFlareAndVent(utilities, processSupportUtilities);
            AddSteamGeneration(utilities, processSupportUtilities);
            AddFuelGas(utilities, processSupportUtilities);
            AddChemicalInjectionAndStorage(utilities, processSupportUtilities);

            // Example: with both inputs null, or utilities present with every flag false and no
            // produced water, SubSystems is empty and the caller gets null.
            return processSupportUtilities.SubSystems.Length == 0 ? null : processSupportUtilities;
        }

        /// <summary>
        /// Records count and capacity unchanged; it is used for subsystems that are not scaled by
        /// skids.
        /// </summary>
        static EquipmentItem CreateItem(string description, int itemCount, double capacityPerItem,
            EquipmentSubSystem subSystem)
        {
            EquipmentItem item = subSystem.CreateEquipmentItem();
            item.AddData(EquipmentListColumn.Description, description);
            item.AddData(EquipmentListColumn.ItemCount, itemCount);
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerItem);
            return item;
        }

        /// <summary>
        /// Splits a per-skid item across skids. Example: 3 skids of 2 items at 100 gives 6 items at
        /// about 33.3 each. Zero skids divides by zero, giving an infinite capacity and a count of
        /// 0.
        /// </summary>
        static EquipmentItem CreateItem(string description, int skidCount, int itemCount, double capacityPerItem,
            EquipmentSubSystem subSystem)
        {
            EquipmentItem item = subSystem.CreateEquipmentItem();
            item.AddData(EquipmentListColumn.Description, description);
            // Integer product of per-skid count and skid count, so the column holds the total
            // across all skids, e.g. 2 pumps per skid on 2 skids gives 4.
            item.AddData(EquipmentListColumn.ItemCount, itemCount * skidCount);
            // capacityPerItem is a double, so this is floating-point division: 100 over 3 skids
            // gives about 33.33, not 33.
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerItem / skidCount);
            return item;
        }

        static void AddProducedWater(ProductionFacilityProducedWater producedWater, EquipmentSystem system)
        {
            if (producedWater != null)
            {
                // Adds whatever GetEquipment returns for produced water, without setting any
                // totals on it here.
                system.AddEquipmentSubSystem(producedWater.GetEquipment());
            }
        }

        static void AddHeatingMedium(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            // Returns early, so null utilities adds no heating medium subsystem.
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // A false or missing-as-false flag skips the whole subsystem, including its skid, duty
            // and weight properties.
            if (props["HeatingMediumPresent"].ToBoolean())
            {
                EquipmentSubSystem heatingMedium =
                    new EquipmentSubSystem("Heating medium");
                // The skid count comes from a property and scales every item in this subsystem
                // through the skid-aware CreateItem overload.
                int skids = props["HeatingMediumSkids"].ToInt();
                // The Duty column is added only to the heater item, which is why the returned item
                // is used here.
                CreateItem("Fired heater package", skids, 1, 100, heatingMedium).AddData(
                    EquipmentListColumn.Duty, props["HeatingMediumDuty"]);
                // Every remaining item also passes the same skid count, so all of them scale
                // together.
                CreateItem("Heating medium make-up tank", skids, 1, 100, heatingMedium);
                // Two pumps per skid; with 2 skids this lists 4 pumps at 50 each.
                CreateItem("Heating medium make-up pump", skids, 2, 100, heatingMedium);
                CreateItem("Expansion vessel", skids, 1, 100, heatingMedium);
                CreateItem("Heating medium filter", skids, 1, 100, heatingMedium);
                CreateItem("Heating medium circulation pump", skids, 2, 100, heatingMedium);
                // The dry weight total is read straight from a property, so it does not change
                // with the skid count in this code.
                heatingMedium.SetTotal(EquipmentListColumn.DryWeight, props["HeatingMediumWeight"]);
                // Power is recorded in kW from the utilities member, independent of the skid
                // count.
                heatingMedium.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerHeatingMedium_kW);

                system.AddEquipmentSubSystem(heatingMedium);
            }
        }

        /// <summary>
        /// Follows the same pattern as AddHeatingMedium, with its own property keys.
        /// </summary>
        static void AddCoolingMedium(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            if (props["CoolingMediumPresent"].ToBoolean())
            {
                EquipmentSubSystem coolingMedium =
                    new EquipmentSubSystem("Cooling medium");
                // The cooling subsystem is scaled by skids the same way as heating medium.
                int skids = props["CoolingMediumSkids"].ToInt();
                // The first item gets no duty column.
                CreateItem("CCCW expansion / make-up tank", skids, 1, 100, coolingMedium);
                // Duty goes onto the exchanger item, not onto the first item listed.
                CreateItem("Water / CCCW exchanger", skids, 1, 100, coolingMedium).AddData(
                    EquipmentListColumn.Duty, props["CoolingMediumDuty"]);
                // With 3 skids this lists 6 pumps at about 33.3 each.
                CreateItem("CCCW circulation pump", skids, 2, 100, coolingMedium);
                CreateItem("Cooling medium filter", skids, 1, 100, coolingMedium);
                coolingMedium.SetTotal(EquipmentListColumn.DryWeight, props["CoolingMediumWeight"]);
                coolingMedium.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerCoolingMedium_kW);

                system.AddEquipmentSubSystem(coolingMedium);
            }
        }

        static void AddFlareAndVent(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // The flag, weight and power all use the "ReliefFlare" names, while the subsystem is
            // titled "Flare and vent".
            if (props["ReliefFlarePresent"].ToBoolean())
            {
                // Not scaled by skids: every count and capacity below is fixed.
                EquipmentSubSystem reliefFlare = new EquipmentSubSystem("Flare and vent");
                // HP and LP trains are listed with the same four items each: tip, drum, two drum
                // pumps and an ignition system.
                CreateItem("HP flare tip", 1, 100, reliefFlare);
                CreateItem("HP flare drum", 1, 100, reliefFlare);
                CreateItem("HP flare drum pump", 2, 100, reliefFlare);
                CreateItem("HP ignition system", 1, 100, reliefFlare);
                CreateItem("LP flare tip", 1, 100, reliefFlare);
                CreateItem("LP flare drum", 1, 100, reliefFlare);
                CreateItem("LP flare drum pump", 2, 100, reliefFlare);
                CreateItem("LP ignition system", 1, 100, reliefFlare);
                // The vent and snuffing items come after both flare trains.
                CreateItem("Vent tip", 1, 100, reliefFlare);
                CreateItem("Vent KO drum", 1, 100, reliefFlare);
                CreateItem("Halon snuffing system", 1, 100, reliefFlare);
                // Weight and power totals cover the whole subsystem, not individual items.
                reliefFlare.SetTotal(EquipmentListColumn.DryWeight, props["ReliefFlareWeight"]);
                reliefFlare.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerReliefFlare_kW);

                system.AddEquipmentSubSystem(reliefFlare);
            }
        }

        static void AddSteamGeneration(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // Steam generation needs both the presence flag and a non-null SteamGeneration object;
            // if either is missing, nothing is added.
            if (props["SteamGenerationPresent"].ToBoolean())
            {
                // The items come from this object rather than being built here.
                var steamGeneration = utilities.SteamGeneration;
                if (steamGeneration != null)
                {
                    // A direct cast, so a SteamGeneration object that does not implement
                    // IEquipmentSubSystem throws InvalidCastException; the subsystem title also
                    // comes from this object.
                    var equipment = ((IEquipmentSubSystem)steamGeneration).GetEquipment();
                    // Totals are set on the equipment that SteamGeneration provides, replacing any
                    // total it already carried for these columns.
                    equipment.SetTotal(EquipmentListColumn.DryWeight, props["SteamGenerationWeight"]);
                    equipment.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerSteamGeneration_kW);

                    // Only added once its totals are set, so the listed subsystem always carries
                    // this facility's weight and power.
                    system.AddEquipmentSubSystem(equipment);
                }
            }
        }

        static void AddFuelGas(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            if (props["FuelGasPresent"].ToBoolean())
            {
                EquipmentSubSystem fuelGas =
                    new EquipmentSubSystem("Fuel gas");
                // Three single items at fixed capacity, no skid scaling.
                CreateItem("Fuel gas heater", 1, 100, fuelGas);
                CreateItem("KO drum", 1, 100, fuelGas);
                CreateItem("Fuel gas filter", 1, 100, fuelGas);
                fuelGas.SetTotal(EquipmentListColumn.DryWeight, props["FuelGasWeight"]);
                // Power is taken in kW from utilities like every other subsystem here.
                fuelGas.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerFuelGas_kW);
                system.AddEquipmentSubSystem(fuelGas);
            }
        }

        static void AddChemicalInjectionAndStorage(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            if (props["ChemicalStorageAndDistributionPresent"].ToBoolean())
            {
                EquipmentSubSystem chemicalInjection = new EquipmentSubSystem("Chemical injection and storage");
                // The items in this subsystem carry only descriptions, with no count or capacity;
                // this item is kept in a variable so a second column can be added to it.
                var chemicalInjectionDosingPumpsItem = chemicalInjection.CreateEquipmentItem();
                chemicalInjectionDosingPumpsItem.AddData(EquipmentListColumn.Description, "Chemical injection dosing pumps");
                // The remark is attached only to the dosing pumps item.
                chemicalInjectionDosingPumpsItem.AddData(EquipmentListColumn.Remarks, "Chemical injection is provided to the wellheads, oil and gas processing, gas compression and water injection systems where appropriate.");
                // Created and described in one step since nothing else is written to these items.
                chemicalInjection.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Chemical injection pump suction filters");
                chemicalInjection.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Chemical storage tanks");
                // Weight and power property keys use the "ChemicalStorageAndDistribution" stem,
                // matching the presence flag.
                chemicalInjection.SetTotal(EquipmentListColumn.DryWeight, props["ChemicalStorageAndDistributionWeight"]);
                chemicalInjection.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerChemicalStorageAndDistribution_kW);
                // This is the last subsystem, so it is listed at the end of the system.
                system.AddEquipmentSubSystem(chemicalInjection);
            }
        }
    }
}
