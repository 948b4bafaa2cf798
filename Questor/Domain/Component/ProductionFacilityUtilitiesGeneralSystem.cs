/*
 * Turns the settings of a ProductionFacilityUtilities object into a "General utilities" equipment
 * system for the equipment list. Each Add method reads one "...Present" flag from the utilities'
 * property bag. When the flag is set, it builds a subsystem with a fixed list of items, sets its
 * dry-weight total from a matching "...Weight" property and its power total from a kilowatt
 * property, then appends it. The call order in GenerateGeneralUtilities fixes the order of
 * subsystems. GetEquipment is the instance entry point for the static generator.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ProductionFacilityUtilitiesGeneralSystem : IEquipmentSystem
    {
        /// <summary>
        /// The utilities object this system reads each time GetEquipment runs; the constructor
        /// stores it as given, including null.
        /// </summary>
        readonly ProductionFacilityUtilities _utilities;

        public ProductionFacilityUtilitiesGeneralSystem(ProductionFacilityUtilities utilities)
        {
            _utilities = utilities;
        }

        /// <summary>
        /// Regenerates the whole system on every call, so changes made to the utilities' properties
        /// in between are reflected.
        /// </summary>
        public EquipmentSystem GetEquipment()
        {
            return GenerateGeneralUtilities(_utilities);
        }

        /// <summary>
        /// Null utilities is accepted: every Add method then returns early, no subsystem is added,
        /// and the result is null.
        /// </summary>
        public static EquipmentSystem GenerateGeneralUtilities(ProductionFacilityUtilities utilities)
        {
            EquipmentSystem generalUtilities = null;
            generalUtilities = new EquipmentSystem("General utilities");

            // Each call below appends at most one subsystem, so there are at most eight, in this
            // order.
            AddClosedDrains(utilities, generalUtilities);
            AddOpenDrains(utilities, generalUtilities);
            AddDieselSystem(utilities, generalUtilities);
            AddInstrumentAndPlantAir(utilities, generalUtilities);
            AddInertGas(utilities, generalUtilities);
            AddPlantWater(utilities, generalUtilities);
            AddPlantSteam(utilities, generalUtilities);
            AddFirefighting(utilities, generalUtilities);

            // Returns null rather than an empty system when no utility flag is set, so callers
            // must handle a null result.
            return generalUtilities.SubSystems.Length == 0 ? null : generalUtilities;
        }

        /// <summary>
        /// Creates the item through the subsystem and fills three columns, description, count and
        /// per-item capacity percentage, on the returned item. The callers below ignore the return
        /// value.
        /// </summary>
        static EquipmentItem CreateItem(string description, int itemCount, double capacityPerItem,
            EquipmentSubSystem subSystem)
        {
            EquipmentItem item = subSystem.CreateEquipmentItem();
            item.AddData(EquipmentListColumn.Description, description);
            item.AddData(EquipmentListColumn.ItemCount, itemCount);
            // Every caller passes 100 here. For example, ("Closed drain pump", 2, 100) describes
            // two pumps, each rated at 100 percent capacity.
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerItem);
            return item;
        }

        static void AddClosedDrains(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            // This null check is repeated in each Add method, so each can be called on its own
            // without failing on null utilities.
            if (utilities == null)
            {
                return;
            }

            QProperties props = utilities.Properties;
            // The indexer result is read with ToBoolean; only a true value produces the subsystem.
            if (props["ClosedDrainsPresent"].ToBoolean())
            {
                EquipmentSubSystem closedDrains =
                    new EquipmentSubSystem("Closed drains");
                CreateItem("Closed drain vessel", 1, 100, closedDrains);
                CreateItem("Closed drain pump", 2, 100, closedDrains);
                CreateItem("Reclaimed oil tank", 1, 100, closedDrains);
                CreateItem("Reclaimed oil return pump", 2, 100, closedDrains);
                // The dry-weight total takes the property value itself, whereas the power total
                // below is given an explicit category and unit together with a kilowatt number.
                closedDrains.SetTotal(EquipmentListColumn.DryWeight, props["ClosedDrainsWeight"]);
                closedDrains.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerClosedDrains_kW);

                // The subsystem is added only after its items and totals are set, so no partly
                // built subsystem is appended.
                system.AddEquipmentSubSystem(closedDrains);
            }
        }

        static void AddOpenDrains(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // The open drains subsystem pairs each of its three drains tanks with a return pump
            // counted as two.
            if (props["OpenDrainsPresent"].ToBoolean())
            {
                EquipmentSubSystem openDrains =
                    new EquipmentSubSystem("Open drains");
                CreateItem("Oily water tank", 1, 100, openDrains);
                CreateItem("Oily water return pump", 2, 100, openDrains);
                CreateItem("Non-hazardous open drains tank", 1, 100, openDrains);
                CreateItem("Non-hazardous open drains tank return pump", 2, 100, openDrains);
                CreateItem("Hazardous open drains tank", 1, 100, openDrains);
                CreateItem("Hazardous open drains tank return pump", 2, 100, openDrains);
                CreateItem("Oily water separation tank", 1, 100, openDrains);
                // Dry weight for this subsystem comes from the "OpenDrainsWeight" property, and
                // power from PowerOpenDrains_kW.
                openDrains.SetTotal(EquipmentListColumn.DryWeight, props["OpenDrainsWeight"]);
                openDrains.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerOpenDrains_kW);

                system.AddEquipmentSubSystem(openDrains);

            }
        }

        static void AddDieselSystem(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // The flag and weight names here are longer than the subsystem title,
            // "DieselFuelStorageAndDistribution", and both must match the property names exactly.
            if (props["DieselFuelStorageAndDistributionPresent"].ToBoolean())
            {
                EquipmentSubSystem dieselSystem =
                    new EquipmentSubSystem("Diesel system");
                CreateItem("Diesel storage tank", 1, 100, dieselSystem);
                CreateItem("Diesel transfer pump", 2, 100, dieselSystem);
                CreateItem("Diesel filter", 1, 100, dieselSystem);
                // The weight is read from "DieselFuelStorageAndDistributionWeight"; power comes
                // from the matching kilowatt property on the utilities object.
                dieselSystem.SetTotal(EquipmentListColumn.DryWeight, props["DieselFuelStorageAndDistributionWeight"]);
                dieselSystem.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerDieselFuelStorageAndDistribution_kW);

                system.AddEquipmentSubSystem(dieselSystem);
            }
        }

        static void AddInstrumentAndPlantAir(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // The flag is named "InstrumentPlantAirPresent", while the subsystem title is
            // "Instrument and plant air".
            if (props["InstrumentPlantAirPresent"].ToBoolean())
            {
                EquipmentSubSystem plantAirSystem =
                    new EquipmentSubSystem("Instrument and plant air");
                CreateItem("Filter / silencer", 1, 100, plantAirSystem);
                CreateItem("Air compressor", 1, 100, plantAirSystem);
                CreateItem("Plant air receiver", 1, 100, plantAirSystem);
                // The air dryer and the filter are listed as two units each; the other items in
                // this subsystem are single units.
                CreateItem("Instrument air dryer", 2, 100, plantAirSystem);
                CreateItem("Filter", 2, 100, plantAirSystem);
                CreateItem("Instrument air receiver", 1, 100, plantAirSystem);
                plantAirSystem.SetTotal(EquipmentListColumn.DryWeight, props["InstrumentPlantAirWeight"]);
                plantAirSystem.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerInstrumentPlantAir_kW);

                system.AddEquipmentSubSystem(plantAirSystem);
            }
        }

        static void AddInertGas(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // The inert gas subsystem lists only a storage vessel and a distribution system, one
            // of each.
            if (props["InertGasPresent"].ToBoolean())
            {
                EquipmentSubSystem inertGasSystem =
                    new EquipmentSubSystem("Inert gas");
                CreateItem("Inert gas storage vessel", 1, 100, inertGasSystem);
                CreateItem("Inert gas distribution system", 1, 100, inertGasSystem);
                inertGasSystem.SetTotal(EquipmentListColumn.DryWeight, props["InertGasWeight"]);
                inertGasSystem.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerInertGas_kW);

                system.AddEquipmentSubSystem(inertGasSystem);
            }
        }

        static void AddPlantWater(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // Plant water, like plant steam below, lists a single treatment or generation unit and
            // a single distribution unit.
            if (props["PlantWaterPresent"].ToBoolean())
            {
                EquipmentSubSystem plantWaterSystem =
                    new EquipmentSubSystem("Plant water");
                CreateItem("Water treatment system", 1, 100, plantWaterSystem);
                CreateItem("Water distribution system", 1, 100, plantWaterSystem);
                plantWaterSystem.SetTotal(EquipmentListColumn.DryWeight, props["PlantWaterWeight"]);
                plantWaterSystem.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerPlantWater_kW);

                system.AddEquipmentSubSystem(plantWaterSystem);
            }
        }

        static void AddPlantSteam(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // Same pattern as plant water, with its own flag, weight property and
            // PowerPlantSteam_kW.
            if (props["PlantSteamPresent"].ToBoolean())
            {
                EquipmentSubSystem plantSteamSystem =
                    new EquipmentSubSystem("Plant steam");
                CreateItem("Steam generation system", 1, 100, plantSteamSystem);
                CreateItem("Steam distribution system", 1, 100, plantSteamSystem);
                plantSteamSystem.SetTotal(EquipmentListColumn.DryWeight, props["PlantSteamWeight"]);
                plantSteamSystem.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerPlantSteam_kW);

                system.AddEquipmentSubSystem(plantSteamSystem);
            }
        }

        static void AddFirefighting(ProductionFacilityUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
            {
                return;
            }
            QProperties props = utilities.Properties;
            // Firefighting differs from the other subsystems: its items are created directly and
            // not through CreateItem.
            if (props["FirefightingPresent"].ToBoolean())
            {
                EquipmentSubSystem firefighting = new EquipmentSubSystem("Firefighting");
                // These items carry only a description; no item count or capacity percentage is
                // set, so those columns stay empty for firefighting rows.
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Fire water pumps, diesel engine, drive trains");
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Deluge system");
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Fire water tanks");
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Fire alarm control / monitoring system");
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Sprinkler system");
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Foam system");
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Dry chemical powder system");
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Fire monitors, hydrants, valves, hoses, reels");
                firefighting.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Cabinets, fire extinguishers, fire outfits");
                // Totals are still set for the subsystem as a whole, even though individual items
                // have no quantities.
                firefighting.SetTotal(EquipmentListColumn.DryWeight, props["FirefightingWeight"]);
                firefighting.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerSmall, QUnitID.Mechanical_power_Kilowatts, utilities.PowerFirefighting_kW);

                // Firefighting is added last, so when present it is the final subsystem in the
                // list.
                system.AddEquipmentSubSystem(firefighting);
            }
        }
    }
}
