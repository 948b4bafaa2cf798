/*
 * Lists a topside's general utilities as an equipment-list section covering drains, fuels, air,
 * inert gas, water, sewage and firefighting. GenerateGeneralUtilities calls nine Add methods in a
 * fixed order against one shared EquipmentSystem. Each method returns at once for a null
 * utilities. Otherwise it adds a subsystem only when its "...Used" property is true. Most items
 * are made through CreateItem with a description, a count and a capacity per item. Weight and
 * power are never set per item; each subsystem gets a dry-weight total from a "...Weight" property
 * and a power total in megawatts from a utilities member.
 */
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    class TopsideUtilitiesGeneralSystem : IEquipmentSystem
    {
        private readonly TopsideUtilities _utilities;

        public TopsideUtilitiesGeneralSystem(TopsideUtilities utilities)
        {
            _utilities = utilities;
        }

        public EquipmentSystem GetEquipment()
        {
            return GenerateGeneralUtilities(_utilities);
        }

        /// <summary>
        /// Each Add method adds at most one subsystem, so the section holds between zero and nine
        /// subsystems.
        /// </summary>
        public static EquipmentSystem GenerateGeneralUtilities(TopsideUtilities utilities)
        {
            EquipmentSystem subEquipment = null;
            subEquipment = new EquipmentSystem("General utilities");
            // Closed drains
            AddClosedDrains(utilities, subEquipment);
            // Open drains
            AddOpenDrains(utilities, subEquipment);
            // Diesel
            AddDieselSystem(utilities, subEquipment);
            // Aviation fuel
            AddAviationFuelSystem(utilities, subEquipment);
            // Instrument and plant air
            AddInstrumentAndPlantAir(utilities, subEquipment);
            // Inert gas
            AddInertGas(utilities, subEquipment);
            // Potable water
            AddPotableWater(utilities, subEquipment);
            // Sewage treatment
            AddSewageTreatment(utilities, subEquipment);
            // Firefighting system
            AddFirefighting(utilities, subEquipment);

            // When SubSystems is empty, null is returned instead of an empty section, so callers
            // must handle null.
            if (subEquipment.SubSystems.Length > 0)
                return subEquipment;
            else
                return null;
        }

        /// <summary>
        /// Adds an item to subSystem and fills in its description, count and capacity percent. For
        /// example, ("Closed drain pump", 2, 100) lists two pumps with 100 in the
        /// CapacityPerItem_pct column. The item is returned, but every caller in this class ignores
        /// it.
        /// </summary>
        private static EquipmentItem CreateItem(string description, int itemCount, double capacityPerItem, EquipmentSubSystem subSystem)
        {
            EquipmentItem item = subSystem.CreateEquipmentItem();
            item.AddData(EquipmentListColumn.Description, description);
            item.AddData(EquipmentListColumn.ItemCount, itemCount);
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerItem);

            return item;
        }

        private static void AddClosedDrains(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            // The explicit cast exposes the named properties and throws InvalidCastException if
            // utilities does not implement IQTechnicalEngine.
            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["ClosedDrainsUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Closed drains");

                // These items get counts and capacities only. The subsystem totals below hold all
                // the weight from ClosedDrainsWeight and all the power from PowerClosedDrains_MW.
                CreateItem("Closed drain vessel", 1, 100, sub);
                CreateItem("Closed drain pump", 2, 100, sub);
                CreateItem("Reclaimed oil tank", 1, 100, sub);
                CreateItem("Reclaimed oil return pump", 2, 100, sub);


                // The weight is passed as the property's QValue and keeps its own unit, while the
                // power is a plain double declared as megawatts.
                sub.SetTotal(EquipmentListColumn.DryWeight, properties["ClosedDrainsWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerClosedDrains_MW);
                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddOpenDrains(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["OpenDrainsUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Open drains");

                // Seven items: the single tanks and caissons each pair with a two-pump return
                // item, and every item is at 100 per item.
                CreateItem("Oily water tank", 1, 100, sub);
                CreateItem("Oily water return pump", 2, 100, sub);
                CreateItem("Non-hazardous caisson", 1, 100, sub);
                CreateItem("Non-hazardous caisson return pump", 2, 100, sub);
                CreateItem("Hazardous caisson", 1, 100, sub);
                CreateItem("Hazardous caisson return pump", 2, 100, sub);
                CreateItem("Oily water separation tank", 1, 100, sub);

                sub.SetTotal(EquipmentListColumn.DryWeight, properties["OpenDrainsWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerOpenDrains_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddDieselSystem(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            // The subsystem is named "Diesel system", but its flag, weight property and power
            // member all use the DieselStorage stem.
            if (properties["DieselStorageUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Diesel system");

                CreateItem("Inlet strainer", 1, 100, sub);
                CreateItem("Raw diesel fuel storage tank", 1, 100, sub);
                CreateItem("Diesel transfer pump", 2, 100, sub);
                CreateItem("Diesel centrifuge", 1, 100, sub);
                CreateItem("Diesel filter / coalescer", 1, 100, sub);
                CreateItem("Treated diesel tank", 1, 100, sub);

                sub.SetTotal(EquipmentListColumn.DryWeight, properties["DieselStorageWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerDieselStorage_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddAviationFuelSystem(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["AviationFuelUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Aviation fuel");

                // The storage tank and filter are single units, and both pump types are listed as
                // two units.
                CreateItem("Aviation fuel storage tank", 1, 100, sub);
                CreateItem("Aviation fuel charging pump", 2, 100, sub);
                CreateItem("Aviation fuel hand operated pump", 2, 100, sub);
                CreateItem("Filter / coalescer", 1, 100, sub);
                // The hose reel is created directly rather than through CreateItem, so it has a
                // description but no count or capacity.
                EquipmentItem item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Hose reel and earthing clip");

                sub.SetTotal(EquipmentListColumn.DryWeight, properties["AviationFuelWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerAviationFuel_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddInstrumentAndPlantAir(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            // The flag and weight use the InstrumentAndPlantAir stem, but the power comes from
            // PowerInstrumentPlantAir_MW.
            if (properties["InstrumentAndPlantAirUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Instrument and plant air");

                CreateItem("Filter / silencer", 1, 100, sub);
                CreateItem("Air compressor", 1, 100, sub);
                CreateItem("Plant air receiver", 1, 100, sub);
                // The dryers and filters are listed as pairs; the compressor and both receivers
                // are single units.
                CreateItem("Instrument air dryer", 2, 100, sub);
                CreateItem("Filter", 2, 100, sub);
                CreateItem("Instrument air receiver", 1, 100, sub);

                sub.SetTotal(EquipmentListColumn.DryWeight, properties["InstrumentAndPlantAirWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerInstrumentPlantAir_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddInertGas(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            // Four items: single filters and receiver around two pressure swing absorbers, with
            // weight and power held only as totals.
            if (properties["InertGasUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Inert gas");

                CreateItem("Air inlet filter", 1, 100, sub);
                CreateItem("Pressure swing absorber", 2, 100, sub);
                CreateItem("Inert gas receiver", 1, 100, sub);
                CreateItem("Inert gas outlet filter", 1, 100, sub);

                sub.SetTotal(EquipmentListColumn.DryWeight, properties["InertGasWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerInertGas_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddPotableWater(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            // Eight items, from the RO booster pumps and filters (two each) through to the single
            // UV steriliser.
            if (properties["PotableWaterUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Potable water");

                CreateItem("RO unit booster pump", 2, 100, sub);
                CreateItem("RO filter", 2, 100, sub);
                CreateItem("Reverse osmosis unit", 1, 100, sub);
                CreateItem("Palatability unit", 1, 100, sub);
                CreateItem("Potable water filter", 1, 100, sub);
                CreateItem("Potable water holding tank", 1, 100, sub);
                CreateItem("Sterile storage tank", 1, 100, sub);
                CreateItem("UV steriliser", 1, 100, sub);

                // As in every group here, the dry weight is a subsystem total read from
                // properties, not a sum of item weights.
                sub.SetTotal(EquipmentListColumn.DryWeight, properties["PotableWaterWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerPotableWater_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddSewageTreatment(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["SewageTreatmentUsed"].ToBoolean() == true)
            {
                // Three items: two comminutors, one surge tank and two sewage pumps.
                EquipmentSubSystem sub = new EquipmentSubSystem("Sewage treatment");

                CreateItem("Comminutor", 2, 100, sub);
                CreateItem("Sewage surge tank", 1, 100, sub);
                CreateItem("Sewage pump", 2, 100, sub);

                sub.SetTotal(EquipmentListColumn.DryWeight, properties["SewageTreatmentWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerSewageTreatment_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddFirefighting(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["FirefightingUsed"].ToBoolean() == true)
            {
                // Firefighting lists seven description-only items, reusing the item variable for
                // each, so no counts or capacities appear.
                EquipmentSubSystem sub = new EquipmentSubSystem("Firefighting");

                EquipmentItem item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Fire water pumps and caissons");

                item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Fire water ring main");

                item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Deluge and sprinkler systems");

                item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Fire alarm control / public address systems");

                item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Foam and dry chemical powder systems");

                item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Fire monitors, hydrants, valves, hoses, reels");

                item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Cabinets, fire extinguishers, fire outfits");

                // The weight from FirefightingWeight and the power from PowerFirefighting_MW cover
                // all seven items together.
                sub.SetTotal(EquipmentListColumn.DryWeight, properties["FirefightingWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerFirefighting_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

    }
}
