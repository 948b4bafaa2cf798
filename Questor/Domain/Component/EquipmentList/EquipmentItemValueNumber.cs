/*
 * Holds a plain numeric datum of an equipment item as a double, built from an int, a double or a
 * QValue and optionally multiplied by an item count.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public class EquipmentItemValueNumber : EquipmentItemValue
    {
        private double _value;

        internal EquipmentItemValueNumber(EquipmentListColumn column, int value)
            : base(column)
        {
            _value = value;
        }

        internal EquipmentItemValueNumber(EquipmentListColumn column, double value)
            : base(column)
        {
            _value = value;
        }

        internal EquipmentItemValueNumber(EquipmentListColumn column, QValue value)
            : base(column)
        {
            // Real values are read in their own unit, so no unit conversion takes place here.
            // Integer and Cardinal values go through ToInt, and any other type throws
            // ArgumentException.
            switch (value.Type)
            {
                case QValueType.Real:
                    _value = value.ToDouble(value.UnitID);
                    break;

                case QValueType.Integer:
                case QValueType.Cardinal:
                    _value = value.ToInt();
                    break;

                default:
                    throw new ArgumentException("Unsupported QValue type for an equipment list number.", "value");
            }
        }

        internal EquipmentItemValueNumber(EquipmentListColumn column, QValue valuePerItem, int numItems)
            : this(column, valuePerItem)
        {
            // The chained constructor first checks the type and reads the value, then this scales
            // it by the count. For example, 2.5 per item with numItems 4 gives 10.
            _value *= numItems;
        }

        public int ToInt()
        {
            // The cast truncates toward zero, so 7.9 gives 7 and -7.9 gives -7.
            return (int) _value;
        }

        public double ToDouble()
        {
            return _value;
        }

        public double ToDouble(QPrecision prc)
        {
            return prc.Round(_value);
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }
}
