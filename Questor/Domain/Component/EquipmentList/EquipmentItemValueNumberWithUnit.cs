/*
 * Holds a number together with the unit it was given in, and converts it to another unit only when
 * it is read.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public class EquipmentItemValueNumberWithUnit : EquipmentItemValue
    {
        private double _value;
        private CoreUnitCategoryID _unitCategory;
        private QUnitID _unit;

        internal EquipmentItemValueNumberWithUnit(EquipmentListColumn column, QUnitCategoryID unitCategory, QUnitID unit, double value)
            : base(column)
        {
            _unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategory).CoreCategoryID;
            _unit = unit;
            _value = value;
        }

        internal EquipmentItemValueNumberWithUnit(EquipmentListColumn column, RalnoTo.Questor.Core.QValue value)
            : this(column, value.UnitCategoryID, value.UnitID, value.ToDouble(value.UnitID))
        {
        }

        internal EquipmentItemValueNumberWithUnit(EquipmentListColumn column, RalnoTo.Questor.Core.QValue valuePerItem, int numItems)
            : this(column, valuePerItem)
        {
            // Scales the per-item value after it is stored in its own unit. For example, 3 per
            // item with numItems 2 stores 6.
            _value *= numItems;
        }

        public double ToDouble(QUnitID unit)
        {
            return CoreUnitDatabase.Convert(_unitCategory, _unit, unit, _value);
        }

        public double ToDouble(QUnitID unit, QPrecision prc)
        {
            // Converts to the requested unit first and only then rounds.
            return prc.Round(ToDouble(unit));
        }

        public string ToString(QUnitID unit)
        {
            return ToDouble(unit).ToString();
        }
    }
}
