/*
 * Lists a topside's ancillary utilities (mechanical handling, HVAC, lifeboats and fast rescue
 * craft) as one equipment-list section. GenerateAncillaryUtilities calls one Add method per group.
 * Each method reads a "...Used" flag from the utilities' technical-engine properties and adds a
 * subsystem only when that flag is true. Weights come from the matching properties, and power in
 * megawatts comes from the matching utilities member. If utilities is null, every Add method
 * returns without adding anything.
 */
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    class TopsideUtilitiesAncillariesSystem : IEquipmentSystem
    {
        /// <summary>
        /// Used as the name of the EquipmentSystem that GenerateAncillaryUtilities returns.
        /// </summary>
        public const string ANCILLARYEQUIPMENTLISTSECTION = "Ancillaries";

        private readonly TopsideUtilities _utilities;

        public TopsideUtilitiesAncillariesSystem(TopsideUtilities utilities)
        {
            _utilities = utilities;
        }

        public EquipmentSystem GetEquipment()
        {
            return GenerateAncillaryUtilities(_utilities);
        }

        private static EquipmentSystem GenerateAncillaryUtilities(TopsideUtilities utilities)
        {
            EquipmentSystem subEquipment = null;
            subEquipment = new EquipmentSystem(ANCILLARYEQUIPMENTLISTSECTION);
            // Mechanical Handling
            AddMechanicalHandling(utilities, subEquipment);
            // HVAC
            AddHVAC(utilities, subEquipment);
            // Lifeboats
            AddLifeboats(utilities, subEquipment);
            // Fast Rescue Craft
            AddFastRescueCraft(utilities, subEquipment);

            // Callers get null instead of a section with no subsystems, so they must check for it.
            if (subEquipment.SubSystems.Length > 0)
                return subEquipment;
            else
                return null;
        }

        private static void AddMechanicalHandling(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            // The explicit cast exposes the named properties and throws InvalidCastException if
            // utilities does not implement IQTechnicalEngine.
            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["MechanicalHandlingUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Mechanical handling");

                // Cranes and local lifting devices carry descriptions only. Their combined weight
                // and power are set once below as subsystem totals, not per item.
                EquipmentItem item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Cranes");

                item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Local lifting devices");

                sub.SetTotal(EquipmentListColumn.DryWeight, properties["MechanicalHandlingWeight"]);
                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerMechanicalHandling_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddHVAC(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["HVACUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("HVAC");

                EquipmentItem item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "HVAC packages");
                // Unlike mechanical handling, the HVAC weight sits on its single item, while power
                // is still recorded as a subsystem total.
                item.AddData(EquipmentListColumn.DryWeight, properties["HVACWeight"]);

                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerHVAC_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddLifeboats(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["LifeBoatsUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Lifeboats");

                EquipmentItem item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Lifeboats");
                // Lifeboats follow the HVAC pattern: one item holds the property weight, and the
                // power total comes from PowerLifeboats_MW.
                item.AddData(EquipmentListColumn.DryWeight, properties["LifeBoatsWeight"]);

                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerLifeboats_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }

        private static void AddFastRescueCraft(TopsideUtilities utilities, EquipmentSystem system)
        {
            if (utilities == null)
                return;

            QProperties properties = ((IQTechnicalEngine)utilities).Properties;
            if (properties["FastRescueCraftUsed"].ToBoolean() == true)
            {
                EquipmentSubSystem sub = new EquipmentSubSystem("Fast rescue craft");

                EquipmentItem item = sub.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Fast rescue craft");
                // Fast rescue craft use the same single-item layout as lifeboats, with their own
                // flag, weight property and power member.
                item.AddData(EquipmentListColumn.DryWeight, properties["FastRescueCraftWeight"]);

                sub.SetTotal(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, utilities.PowerFastRescueCraft_MW);

                system.AddEquipmentSubSystem(sub);
            }
        }
    }
}
