/*
 * Builds the "Process support utilities" equipment list from the property bag of a
 * TopsideUtilities object. GetEquipment hands the stored utilities to a generator, which creates
 * one system and calls seven Add methods in a fixed order. Each Add method reads a "...Used" flag
 * and, when it is set, builds a subsystem of items, sets its dry-weight and power totals, and
 * attaches it. The two CreateItem overloads write the same description, count and capacity
 * columns. The skid overload multiplies the item count by the skid count and divides the per-item
 * capacity by it.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsideUtilitiesProcessSupportSystem : IEquipmentSystem
    {
        /// <summary>
        /// Set once by the constructor and may be null; every Add method returns early on null, so
        /// GetEquipment then yields null.
        /// </summary>
        private readonly TopsideUtilities _utilities;

        public TopsideUtilitiesProcessSupportSystem (TopsideUtilities utilities)
        {
            _utilities = utilities;
        }

        /// <summary>
        /// Builds a new EquipmentSystem on each call rather than caching one, so later changes to
        /// the utilities properties show up in the next result.
        /// </summary>
        public EquipmentSystem GetEquipment ()
        {
            return GenerateProcessSupportUtilities (_utilities);
        }

        private static EquipmentSystem GenerateProcessSupportUtilities (TopsideUtilities utilities)
        {
            // process support utilities
            EquipmentSystem processSupport = null;

            // All seven Add methods write into this one system, and the order of the calls below
            // is the order in which the subsystems are handed to it.
            processSupport = new EquipmentSystem("Process support utilities");

            AddProducedWater (utilities, processSupport);
            AddHeatingMedium (utilities, processSupport);
            AddCoolingMedium (utilities, processSupport);
            AddFlareAndVent (utilities, processSupport);
            AddSeawaterLift (utilities, processSupport);
            AddFuelGas (utilities, processSupport);
            AddChemicalInjectionAndStorage (utilities, processSupport);

            // Callers get null instead of an empty system when no flag is set or the utilities are
            // null, so they must check for null.
            if (processSupport.SubSystems.Length > 0)
                return processSupport;
            return null;
        }

        /// <summary>
        /// Stores the count and capacity exactly as given, with no skid scaling; only the fuel gas
        /// subsystem uses this overload.
        /// </summary>
        private static EquipmentItem CreateItem (string description, int itemCount, double capacityPerItem, EquipmentSubSystem subSystem)
        {
            EquipmentItem item = subSystem.CreateEquipmentItem();
            item.AddData(EquipmentListColumn.Description, description);
            item.AddData(EquipmentListColumn.ItemCount, itemCount);
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerItem);
            return item;
        }

        /// <summary>
        /// Spreads one item over several skids. For example, skidCount 2, itemCount 2 and capacity
        /// 100 give ItemCount 4 and CapacityPerItem 50. The division is done in double, so a skid
        /// count of zero gives ItemCount 0 and a capacity of positive infinity rather than an
        /// exception.
        /// </summary>
        private static EquipmentItem CreateItem (string description, int skidCount, int itemCount, double capacityPerItem, EquipmentSubSystem subSystem)
        {
            EquipmentItem item = subSystem.CreateEquipmentItem();
            item.AddData(EquipmentListColumn.Description, description);
            item.AddData(EquipmentListColumn.ItemCount, itemCount * skidCount);
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerItem / skidCount);
            return item;
        }


        private static void AddProducedWater (TopsideUtilities utilities, EquipmentSystem system)
        {
            // The same null guard opens every Add method, so each can be called on its own without
            // the generator's context.
            if (utilities == null) return;

            QProperties prop = utilities.Properties;

            // The subsystem and all its items exist only when this flag reads true; otherwise the
            // system is left untouched.
            if (prop["ProducedWaterUsed"].ToBoolean())
            {
                EquipmentSubSystem producedWater = new EquipmentSubSystem("Produced water");
                // One skid count is read here and shared by every item in the subsystem, so all
                // items scale together.
                int count = prop["ProducedWaterSkids"].ToInt();

                // hp hydrocyclone
                // description, skidCount, numberOfItems, capacityPerItem

                CreateItem("HP hydrocyclone", count, 1, 100, producedWater)
                    .AddCapacityData(prop["ProducedWater"]);

                // mp hydrocyclone
                // description, skidCount, numberOfItems, capacityPerItem

                CreateItem("MP hydrocyclone", count, 1, 100, producedWater);

                // produced water flash drum
                // description, skidCount, numberOfItems, capacityPerItem

                CreateItem("Produced water flash drum", count, 1, 100, producedWater);

                // oily water recycle pump
                // description, skidCount, numberOfItems, capacityPerItem

                CreateItem("Oily water recycle pump", count, 2, 100, producedWater);

                // totals
                producedWater.SetTotal(EquipmentListColumn.DryWeight, prop["ProducedWaterWeight"]);
                // Dry weight is passed as the raw property value, while power comes from a
                // separate megawatt figure on the utilities with its unit category and unit given
                // explicitly; the heating, cooling, flare and fuel gas subsystems follow the same
                // split.
                producedWater.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerProducedWater_MW);

                // add equipment to the package
                system.AddEquipmentSubSystem(producedWater);
            }
        }

        /// <summary>
        /// Same pattern as produced water, but the fired heater carries the HeatingMedium property
        /// as a remark instead of as capacity data.
        /// </summary>
        private static void AddHeatingMedium (TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null) return;

            QProperties prop = utilities.Properties;

            if (prop["HeatingMediumUsed"].ToBoolean())
            {
                EquipmentSubSystem equipment = new EquipmentSubSystem("Heating medium");
                // Shared skid count for all six heating items; the two pump lines ask for 2 items
                // per skid, so 3 skids list 6 pumps at about 33.3% each.
                int count = prop["HeatingMediumSkids"].ToInt();

                // heating medium fired heater package
                // description, skidCount, numberOfItems, capacityPerItem

                CreateItem("Fired heater package", count, 1, 100, equipment)
                     .AddData(EquipmentListColumn.Remarks, prop["HeatingMedium"]);

                // heating medium make-up tank
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Heating medium make-up tank", count, 1, 100, equipment);

                // heating medium make-up pump
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Heating medium make-up pump", count, 2, 100, equipment);

                // expansion vessel
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Expansion vessel", count, 1, 100, equipment);

                // heating medium filter
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Heating medium filter", count, 1, 100, equipment);

                // heating medium circulation pump
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Heating medium circulation pump", count, 2, 100, equipment);

                // Totals are set on the subsystem as a whole, not summed from the items, which
                // carry no weight or power of their own here.
                equipment.SetTotal(EquipmentListColumn.DryWeight, prop["HeatingMediumWeight"]);
                equipment.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerHeatingMedium_MW);

                system.AddEquipmentSubSystem(equipment);
            }
        }

        /// <summary>
        /// Four items with skid scaling; the seawater / CCCW exchanger carries the CoolingMedium
        /// property as a remark.
        /// </summary>
        private static void AddCoolingMedium (TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null) return;

            QProperties prop = utilities.Properties;

            // cooling medium package
            if (prop["CoolingMediumUsed"].ToBoolean())
            {
                EquipmentSubSystem equipment = new EquipmentSubSystem("Cooling medium");
                // A fractional or missing skid value is turned into an int by ToInt before it is
                // used as the multiplier and divisor in CreateItem.
                int count = prop["CoolingMediumSkids"].ToInt();

                // cccw expansion tank
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("CCCW expansion / make-up tank", count, 1, 100, equipment);

                // seawater/cccw exchanger
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Seawater / CCCW exchanger", count, 1, 100, equipment)
                    .AddData(EquipmentListColumn.Remarks, prop["CoolingMedium"]);

                // cccw circulation pump
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("CCCW circulation pump", count, 2, 100, equipment);

                // cooling medium filter
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Cooling medium filter", count, 1, 100, equipment);

                // totals
                equipment.SetTotal(EquipmentListColumn.DryWeight, prop["CoolingMediumWeight"]);
                // Power uses the megawatt figure held on the utilities, in the same unit as the
                // other subsystems.
                equipment.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerCoolingMedium_MW);

                // The subsystem is attached only after its items and totals are set.
                system.AddEquipmentSubSystem(equipment);
            }
        }

        /// <summary>
        /// Lists eleven flare and vent items, all skid-scaled; none of them gets capacity or remark
        /// data.
        /// </summary>
        private static void AddFlareAndVent (TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null) return;

            QProperties prop = utilities.Properties;

            if (prop["FlareAndVentUsed"].ToBoolean())
            {
                EquipmentSubSystem equipment = new EquipmentSubSystem("Flare and vent");
                // Every flare item, including the HP and LP pumps at 2 per skid, uses this single
                // count.
                int count = prop["FlareAndVentSkids"].ToInt();

                // hp flare
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("HP flare tip", count, 1, 100, equipment);

                // hp flare drum
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("HP flare drum", count, 1, 100, equipment);

                // hp flare drum pump
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("HP flare drum pump", count, 2, 100, equipment);

                // hp ignition system
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("HP ignition system", count, 1, 100, equipment);

                // lp flare
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("LP flare tip", count, 1, 100, equipment);

                // lp flare drum
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("LP flare drum", count, 1, 100, equipment);

                // lp flare drum pump
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("LP flare drum pump", count, 2, 100, equipment);

                // lp ignition system
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("LP ignition system", count, 1, 100, equipment);

                // vent
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Vent tip", count, 1, 100, equipment);

                // vent ko drum
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Vent KO drum", count, 1, 100, equipment);

                // halon snuffing system
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Halon snuffing system", count, 1, 100, equipment);

                // As with the other subsystems, weight and power are given as subsystem totals.
                equipment.SetTotal(EquipmentListColumn.DryWeight, prop["FlareAndVentWeight"]);
                equipment.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerFlareAndVent_MW);

                system.AddEquipmentSubSystem(equipment);
            }
        }

        /// <summary>
        /// Both the lift pump and the coarse filter package take their capacity from the same
        /// SeawaterLift property.
        /// </summary>
        private static void AddSeawaterLift (TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null) return;

            QProperties prop = utilities.Properties;

            if (prop["SeawaterLiftUsed"].ToBoolean())
            {
                EquipmentSubSystem equipment = new EquipmentSubSystem("Seawater lift");
                // With 1 skid, the lift and jockey pumps each list 2 items at 100%; with 2 skids
                // they list 4 items at 50%.
                int count = prop["SeawaterLiftSkids"].ToInt();

                // seawater lift pump
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Seawater lift pump", count, 2, 100, equipment)
                    .AddCapacityData(prop["SeawaterLift"]);

                // chlorination package
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Chlorination package", count, 1, 100, equipment);

                // coarse filtration package
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Coarse seawater filter package", count, 1, 100, equipment)
                    .AddCapacityData(prop["SeawaterLift"]);

                // jockey pump
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Jockey pump", count, 2, 100, equipment);

                // caisson
                // description, skidCount, numberOfItems, capacityPerItem
                CreateItem("Caisson", count, 1, 100, equipment);

                // Unlike every other subsystem, power here is the raw SeawaterLiftPower property,
                // not a megawatt figure with an explicit unit, and it is set before the weight.
                equipment.SetTotal(EquipmentListColumn.Power, prop["SeawaterLiftPower"]);
                equipment.SetTotal(EquipmentListColumn.DryWeight, prop["SeawaterLiftWeight"]);

                system.AddEquipmentSubSystem(equipment);
            }
        }

        /// <summary>
        /// Has no skid property; the three items are listed once each at 100% through the overload
        /// without skids.
        /// </summary>
        private static void AddFuelGas (TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null) return;

            QProperties prop = utilities.Properties;

            if (prop["FuelGasUsed"].ToBoolean())
            {
                EquipmentSubSystem equipment = new EquipmentSubSystem("Fuel gas");

                // Each item gets ItemCount 1 and CapacityPerItem 100 unchanged.
                CreateItem("Fuel gas heater", 1, 100, equipment);
                CreateItem("KO drum", 1, 100, equipment);
                CreateItem("Fuel gas filter", 1, 100, equipment);

                equipment.SetTotal(EquipmentListColumn.DryWeight, prop["FuelGasWeight"]);
                // Power comes from the fuel gas megawatt figure on the utilities.
                equipment.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerFuelGas_MW);

                system.AddEquipmentSubSystem(equipment);
            }
        }

        /// <summary>
        /// Items here carry only a description (and one remark), with no count or capacity columns,
        /// so the items are created directly instead of through CreateItem.
        /// </summary>
        private static void AddChemicalInjectionAndStorage (TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null) return;

            QProperties prop = utilities.Properties;

            // As elsewhere, nothing is added unless the flag property reads true.
            if (prop["ChemInjAndStorageUsed"].ToBoolean())
            {
                EquipmentSubSystem equipment = new EquipmentSubSystem("Chemical injection and storage");

                EquipmentItem cem = equipment.CreateEquipmentItem();
                cem.AddData(EquipmentListColumn.Description, "Chemical injection dosing pumps");
                // The remark is a fixed text rather than a value taken from the properties.
                cem.AddData(EquipmentListColumn.Remarks, "Chemical injection is provided to the wellheads, oil and gas processing, gas compression and water injection systems where appropriate.");

                EquipmentItem pcsf = equipment.CreateEquipmentItem();
                pcsf.AddData(EquipmentListColumn.Description, "Chemical injection pump suction filters");

                EquipmentItem cst = equipment.CreateEquipmentItem();
                cst.AddData(EquipmentListColumn.Description, "Chemical storage tanks");

                // Dry weight and power totals are the only numbers this subsystem carries.
                equipment.SetTotal(EquipmentListColumn.DryWeight, prop["ChemInjAndStorageWeight"]);
                equipment.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerChemicalInjectionAndStorage_MW);

                system.AddEquipmentSubSystem(equipment);
            }
        }
    }
}
