/*
 * Estimates the daily fuel use of a project's offshore drilling rigs, in tonnes per day. Each
 * non-ghosted Drilling component is classed by rig type: floaters are folded into one combined
 * petroleum category, and any ultra-deepwater rig sets a flag. The combined category then picks a
 * fuel rate from the technical database. The ultra-deepwater rate is used only when no listed
 * category matched, and the result is zero otherwise.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Emissions
{
    internal static class GhgEmissionsProjectData
    {
        public static double OffshoreSubseaDrillingRigFuelConsumption_te_day(IEnumerable<QFieldDevComponent> components)
        {
            // All fuel rates come from the technical database reader and are requested in tonnes
            // per day.
            DBReader dbReader = JetDBReader.Technical;

            // Determine the highest priority petroleum category:
            DrillingFloaterPetroCategory category = default(DrillingFloaterPetroCategory);

            // Deepwater/ shelfwater?
            bool isDeepwater = false;
           
            // Components with ghosted opex are skipped, so they change neither the category nor
            // the deepwater flag; an empty sequence leaves both at their starting values.
            foreach (Drilling drilling in components.OfType<Drilling>().Where(d => d.GhostedOpex == false))
            {
                // Deepwater/ shelfwater - categorize by rig specific type:
                DrillingRigSpecificType rigSpecificType = drilling.RigSpecific();
                 // Rig types other than the two cases below are ignored.
                 switch (rigSpecificType)
                {
                    case DrillingRigSpecificType.Floater:
                        DrillingFloaterPetroCategory thisCategory = drilling.DrillingFlPetroCategory();
                        // Keeps whichever of the running category and this rig's category
                        // Drilling.MaxPriorityDrillingFloaterCategory ranks higher, so several
                        // floaters yield one category.
                        category = Drilling.MaxPriorityDrillingFloaterCategory(category, thisCategory);
                        break;
                    case DrillingRigSpecificType.UltraDeepwater:
                        isDeepwater = true;
                        break;
                }
            }

            double consumption;
            switch (category)
            {
                case DrillingFloaterPetroCategory.PetroCategory5000:
                    consumption = dbReader.GetItem(DataItem.DrillingFloaterFuelConsumption_PetroCategory5000, QUnitID.Mass_flow_Tonnes_per_day);
                    break;

                case DrillingFloaterPetroCategory.PetroCategory10000:
                    consumption = dbReader.GetItem(DataItem.DrillingFloaterFuelConsumption_PetroCategory10000, QUnitID.Mass_flow_Tonnes_per_day);
                    break;

                case DrillingFloaterPetroCategory.PetroCategory20000:
                    consumption = dbReader.GetItem(DataItem.DrillingFloaterFuelConsumption_PetroCategory20000, QUnitID.Mass_flow_Tonnes_per_day);
                    break;

                case DrillingFloaterPetroCategory.PetroCategory30000:
                    consumption = dbReader.GetItem(DataItem.DrillingFloaterFuelConsumption_PetroCategory30000, QUnitID.Mass_flow_Tonnes_per_day);
                    break;

                case DrillingFloaterPetroCategory.PetroCategoryCrgt30000:
                    consumption = dbReader.GetItem(DataItem.DrillingFloaterFuelConsumption_PetroCategoryCrgt30000, QUnitID.Mass_flow_Tonnes_per_day);
                    break;

                case DrillingFloaterPetroCategory.PetroCategoryCrgt30000deepwater:
                    consumption = dbReader.GetItem(DataItem.DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater, QUnitID.Mass_flow_Tonnes_per_day);
                    break;

                case DrillingFloaterPetroCategory.PetroCategoryCrgt30000deepwaterNG:
                    consumption = dbReader.GetItem(DataItem.DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG, QUnitID.Mass_flow_Tonnes_per_day);
                    break;
                // Reached only when the combined category matches none of the cases above, so any
                // matched floater category takes precedence over the ultra-deepwater flag.
                default:
                    consumption = isDeepwater ? dbReader.GetItem(DataItem.DrillingUltraDeepwaterFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day) : 0;
                    break;
            }

            return consumption;
        }
    }
}
