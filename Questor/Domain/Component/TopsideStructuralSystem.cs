/*
 * Builds the structural section of a topside's equipment list from its flare structure and
 * quarters sub-components, and sizes electrical buildings from a weight taken from the topside's
 * cost model. GetEquipment passes the topside given at construction to the static
 * GenerateStructuralSystem. All entries go into a single subsystem, also named "Structural". The
 * section is returned only if it holds subsystems.
 */
using System;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    class TopsideStructuralSystem : IEquipmentSystem
    {
        private readonly Topside _topside;

        public TopsideStructuralSystem(Topside topside)
        {
            _topside = topside;
        }

        public EquipmentSystem GetEquipment()
        {
            return GenerateStructuralSystem(_topside);
        }

        public static EquipmentSystem GenerateStructuralSystem(Topside topside)
        {
            EquipmentSystem subEquipment = null;
            subEquipment = new EquipmentSystem("Structural");

            EquipmentSubSystem sub = new EquipmentSubSystem("Structural");

            // Each sub-component is optional and a null result skips it. A non-null result is cast
            // to its concrete type, and the cast throws InvalidCastException if the topside
            // returns another type for that key.
            QFieldDevSubComponent subComponent = topside.GetSubComponent(Topside.TopsidesSubComponent.FlareStructure);
            if (subComponent != null)
            {
                TopsideFlareStructure flare = (TopsideFlareStructure)subComponent;
                sub.AddEquipmentItem(flare.GetEquipmentItem());
            }

            subComponent = topside.GetSubComponent(Topside.TopsidesSubComponent.Quarters);
            if (subComponent != null)
            {
                TopsideQuarters quarters = (TopsideQuarters)subComponent;
                sub.AddEquipmentItem(quarters.GetEquipmentItem());
                // Add the helideck if there is one
                QValue value = ((IQTechnicalEngine)quarters).Properties["HelideckWeight"];
                if (value.ToDouble(QUnitID.Mass_Tonnes) > 0)
                {
                    EquipmentItem item = sub.CreateEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, "Helideck");
                    item.AddData(EquipmentListColumn.DryWeight, value);
                }
            }
            // Add electrical buildings
            if (((IQTechnicalEngine)topside).Properties["ElectricalBuildingsSelection"].ToBoolean() == true)
            {
                double electricalBuildingsWeight = topside.GetCostValueQuantity("ElectricalBuildings", QUnitID.Mass_Tonnes);
                // A zero weight passes this check but yields a count of zero below, so no item is
                // added; a negative weight is skipped here.
                if (electricalBuildingsWeight >= 0)
                {
                    // One building per 400 t of total weight. For example, 1000 t gives 2.5
                    // buildings, which RoundUp turns into a whole count.
                    int electricalBuildingCount = RalnoTo.Questor.Core.Maths.RoundUp(electricalBuildingsWeight / 400);
                    if (electricalBuildingCount > 0)
                    {
                        // The dimensions are for one building and use its share of the weight.
                        // With 3 buildings at 1000 t: 333.3 / 0.4 ≈ 833.3, cube root ≈ 9.41, × 3.7
                        // × 2 ≈ 69.6 m long, so about 41.8 m wide and 24.4 m high.
                        double length = Math.Pow((electricalBuildingsWeight / electricalBuildingCount) / 0.4, 1.0 / 3) * 3.7 * 2;
                        double width = length * 0.6;
                        double height = length * 0.35;

                        EquipmentItem item = sub.CreateEquipmentItem();
                        item.AddData(EquipmentListColumn.Description, "Electrical buildings");
                        item.AddData(EquipmentListColumn.ItemCount, electricalBuildingCount);
                        // The dry weight is the total for all buildings, while the width, length
                        // and height describe a single one.
                        item.AddData(EquipmentListColumn.DryWeight, QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, electricalBuildingsWeight);
                        item.AddData(EquipmentListColumn.Width, QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, width);
                        item.AddData(EquipmentListColumn.Length, QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, length);
                        item.AddData(EquipmentListColumn.Height, QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, height);
                    }
                }
            }

            subEquipment.AddEquipmentSubSystem(sub);

            if (subEquipment.SubSystems.Length > 0)
                return subEquipment;
            else
                return null;
        }
    }
}
