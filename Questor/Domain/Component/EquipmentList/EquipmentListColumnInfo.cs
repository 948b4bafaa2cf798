/*
 * Plain record tying an equipment list column to its value type, unit category and unit.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public class EquipmentListColumnInfo
    {
        public EquipmentListColumn ID;
        public EquipmentItemValueType Type;
        public QUnitCategory UnitCategory;
        public QUnit Unit;
    }
}
