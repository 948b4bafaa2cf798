/*
 * Estimates onshore construction duration in days from the drilling engine's cost sheet. The rig
 * class property picks one of five sets of six cost line names. Each of those names, plus the
 * shared MobDemob line, is totalled across the cost tree and rounded up to whole hours. The
 * longest resulting duration is returned, and an unrecognised rig class throws.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal static class SchedulingConstructionDuration
    {
        public static Double Days(DrillingOnshore drilling)
        {
            // Each tuple lists one rig class's lines in a fixed order: rig hire, crew,
            // consumables, camp, transportation and infield movement. CalculateConstructionDays
            // reads them by Item1 to Item6, so this order must stay in step with it.
            var ClassARigHire = new Tuple<String, String, String, String, String, String>("ClassARigHire", "ClassADrillCrew", "ClassAConsumables", "ClassADrillCamp", "ClassATransportation", "ClassAInfieldRigMovement");
            var ClassBRigHire = new Tuple<String, String, String, String, String, String>("ClassBRigHire", "ClassBDrillCrew", "ClassBConsumables", "ClassBDrillCamp", "ClassBTransportation", "ClassBInfieldRigMovement");
            var ClassCRigHire = new Tuple<String, String, String, String, String, String>("ClassCRigHire", "ClassCDrillCrew", "ClassCConsumables", "ClassCDrillCamp", "ClassCTransportation", "ClassCInfieldRigMovement");
            var ClassDRigHire = new Tuple<String, String, String, String, String, String>("ClassDRigHire", "ClassDDrillCrew", "ClassDConsumables", "ClassDDrillCamp", "ClassDTransportation", "ClassDInfieldRigMovement");
            var ClassERigHire = new Tuple<String, String, String, String, String, String>("ClassERigHire", "ClassEDrillCrew", "ClassEConsumables", "ClassEDrillCamp", "ClassETransportation", "ClassEInfieldRigMovement");
            
            // The integer property is cast to the rig class enum. Any value outside ClassA to
            // ClassE falls to the default branch and throws.
            var rigCostValuePointers = GetRigCostValuePointers((DrillingOnshoreRigClass)((IQTechnicalEngine)drilling).Properties["RigClassType"].ToInt(),
                ClassARigHire, ClassBRigHire, ClassCRigHire, ClassDRigHire, ClassERigHire);

            return CalculateConstructionDays(drilling, rigCostValuePointers);
        }

        private static Tuple<String, String, String, String, String, String> GetRigCostValuePointers(DrillingOnshoreRigClass rigClass,
            Tuple<String, String, String, String, String, String> rigA,
            Tuple<String, String, String, String, String, String> rigB,
            Tuple<String, String, String, String, String, String> rigC,
            Tuple<String, String, String, String, String, String> rigD,
            Tuple<String, String, String, String, String, String> rigE)
        {
            switch (rigClass)
            {
                case DrillingOnshoreRigClass.ClassA:
                    return rigA;
                case DrillingOnshoreRigClass.ClassB:
                    return rigB;
                case DrillingOnshoreRigClass.ClassC:
                    return rigC;
                case DrillingOnshoreRigClass.ClassD:
                    return rigD;
                case DrillingOnshoreRigClass.ClassE:
                    return rigE;
                default:
                    throw new ArgumentOutOfRangeException("rigClass", rigClass, "Unknown rig type");
            }
        }

        private static Double CalculateConstructionDays(DrillingOnshore drilling, Tuple<String, String, String, String, String, String> rigCostValuePointers)
        {
            Double rigHire = GetDurationDaysFromCostSheet(drilling, rigCostValuePointers.Item1);
            Double crewCost = GetDurationDaysFromCostSheet(drilling, rigCostValuePointers.Item2);
            Double consumables = GetDurationDaysFromCostSheet(drilling, rigCostValuePointers.Item3);
            Double campCost = GetDurationDaysFromCostSheet(drilling, rigCostValuePointers.Item4);
            Double transportation = GetDurationDaysFromCostSheet(drilling, rigCostValuePointers.Item5);
            Double infieldRigMovement = GetDurationDaysFromCostSheet(drilling, rigCostValuePointers.Item6);
            // MobDemob carries no class prefix, so the same line is read whatever the rig class.
            Double mobDemob = GetDurationDaysFromCostSheet(drilling, "MobDemob");

            // Transportation and infield movement are summed into one entry, while the other lines
            // compete on their own. For example, rig hire 10, crew 12, transport 3 and movement 4
            // give 12.
            return new[]
                {
                    rigHire,
                    consumables,
                    campCost,
                    crewCost,
                    transportation + infieldRigMovement,
                    mobDemob
                }
                .Max();
        }

        private static Double GetDurationDaysFromCostSheet(DrillingOnshore drilling, String costValue)
        {
            var days = GetDurationDaysFromCostSheet(((IQCostEngine)drilling).RootCostValue, costValue);
            // The total is converted to hours and rounded up before converting back, so any part
            // hour counts as a full hour. For example, 2.01 days is 48.24 hours, which becomes 49
            // hours, about 2.0417 days.
            var daysFloor = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Hours, days);
            daysFloor = Maths.RoundUp(daysFloor, 0);
            days = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Hours, QUnitID.Time_Days, daysFloor);
            return days;
        }

        private static Double GetDurationDaysFromCostSheet(QCostValue qcvTop, String costValue)
        {
            Double ret = 0.0;

            // Nodes with children are searched recursively, and a matching leaf adds its quantity
            // converted to days. When nothing matches, the result is 0.
            foreach (QCostValue qcvCur in qcvTop.LineItems.Values)
            {
                if (qcvCur.LineItems.Count > 0)
                    ret += GetDurationDaysFromCostSheet(qcvCur, costValue);
                else if (qcvCur.Name == costValue)
                {
                    ret += CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, qcvCur.QuantityUnit.ID, QUnitID.Time_Days, qcvCur.Quantity);
                    // This ends the loop at this level, so later siblings and their subtrees are
                    // skipped. Matches already found under earlier siblings stay in the total.
                    break;
                }
            }
            return ret;
        }
    }
}
