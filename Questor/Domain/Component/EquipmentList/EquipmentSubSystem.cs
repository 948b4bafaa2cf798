/*
 * Groups equipment items under a title and gives per-column totals for them. A total can be stored
 * for a column, either given directly or taken from a cost sheet. GetTotal returns such a stored
 * total converted to the requested unit, and otherwise sums the items' data in that column. Items
 * can only be appended, and they are handed out as a copied array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public class EquipmentSubSystem
    {
        private string _title;
        private List<EquipmentItem> _items = new List<EquipmentItem>();
        private Dictionary<EquipmentListColumn, Total> _totals = new Dictionary<EquipmentListColumn, Total>();

        public EquipmentSubSystem(string title)
        {
            _title = title;
        }

        /// <summary>
        /// Create a new empty EquipmentItem and add it to the list.
        /// </summary>
        /// <returns>The newly created item.</returns>
        public EquipmentItem CreateEquipmentItem()
        {
            EquipmentItem item = new EquipmentItem();
            AddEquipmentItem(item);
            return item;
        }

        /// <summary>
        /// Add an EquipmentItem to the list.
        /// </summary>
        /// <param name="item">The item to add; may not be null.</param>
        public void AddEquipmentItem(EquipmentItem item)
        {
            if (item != null)
            {
                _items.Add(item);
            }
        }

        /// <summary>
        /// Add several EquipmentItems to the list.
        /// </summary>
        /// <param name="items">The items; may be null.</param>
        public void AddEquipmentItems(IEnumerable<EquipmentItem> items)
        {
            if (items != null)
            {
                _items.AddRange(items);
            }
        }

        /// <summary>
        /// The shown setters only store totals whose source is Specified or CostSheet, so any
        /// stored total takes precedence over the sum. Without one, items holding 2 and 3 in the
        /// requested unit give 5.
        /// </summary>
        public double GetTotal(EquipmentListColumn column, QUnitID unit)
        {
            if (_totals.ContainsKey(column) && _totals[column].Source != SubSystemTotalSource.Calculated)
            {
                return _totals[column].Value.ToDouble(unit);
            }
            return CalculateTotal(column, unit);
        }

        public void SetTotal(EquipmentListColumn column, QUnitCategoryID unitCategory, QUnitID unit, double total)
        {
            // UnsetTotal must run first because Dictionary.Add throws ArgumentException on an
            // existing key. As a result, a later total replaces an earlier one whatever its
            // source.
            EquipmentItemValueNumberWithUnit val = new EquipmentItemValueNumberWithUnit(column, unitCategory, unit, total);
            UnsetTotal(column);
            _totals.Add(column, new Total(SubSystemTotalSource.Specified, val));
        }

        public void SetTotal(EquipmentListColumn column, QValue total)
        {
            // The value is read in its own unit, so it is stored unconverted along with that unit.
            SetTotal(column, total.UnitCategoryID, total.UnitID, total.ToDouble(total.UnitID));
        }

        public void SetCostSheetTotal(EquipmentListColumn column, QUnitCategoryID unitCategory, QUnitID unit, double total)
        {
            EquipmentItemValueNumberWithUnit val = new EquipmentItemValueNumberWithUnit(column, unitCategory, unit, total);
            UnsetTotal(column);
            // Follows the same replace rule as SetTotal, but marks the total as coming from a cost
            // sheet.
            _totals.Add(column, new Total(SubSystemTotalSource.CostSheet, val));
        }

        public void UnsetTotal(EquipmentListColumn column)
        {
            if (_totals.ContainsKey(column))
            {
                _totals.Remove(column);
            }
        }

        public SubSystemTotalSource SourceOfTotal(EquipmentListColumn column)
        {
            if (_totals.ContainsKey(column))
            {
                return _totals[column].Source;
            }
            // With no stored total this reports Calculated, which matches GetTotal falling back to
            // the sum.
            return SubSystemTotalSource.Calculated;
        }

        private double CalculateTotal(EquipmentListColumn column, QUnitID unit)
        {
            double total = 0;

            // The column's value type decides the cast. Items lacking the datum count as 0, and an
            // empty list gives 0. Every datum present in the column must be of the matching class,
            // or the cast throws InvalidCastException.
            switch (ComponentEquipmentList.GetTypeForColumn(column))
            {
                case EquipmentItemValueType.Number:
                    total = _items.Sum(item => item.GetData(column) == null ? 0 : ((EquipmentItemValueNumber)item.GetData(column)).ToDouble());
                    break;

                case EquipmentItemValueType.NumberWithUnit:
                    // Each datum is converted to the requested unit before summing, so data
                    // entered in different units of the category add up.
                    total = _items.Sum(item => item.GetData(column) == null ? 0 : ((EquipmentItemValueNumberWithUnit)item.GetData(column)).ToDouble(unit));
                    break;

                // Text columns and any other type cannot be summed and throw ArgumentException.
                default:
                    throw new ArgumentException("Type of column does not support calculation of a total", "column");
            }
            return total;
        }

        public string Title
        {
            get { return _title; }
        }

        public EquipmentItem[] EquipmentItems
        {
            get
            {
                // Returns a copy, so changing the array does not change the subsystem's list.
                return _items.ToArray();
            }
        }

        /// <summary>
        /// An immutable pair of a total's source and value.
        /// </summary>
        private struct Total
        {
            private readonly SubSystemTotalSource _source;
            private readonly EquipmentItemValueNumberWithUnit _value;

            public Total(SubSystemTotalSource source, EquipmentItemValueNumberWithUnit value)
            {
                _source = source;
                _value = value;
            }

            public SubSystemTotalSource Source
            {
                get { return _source; }
            }

            public EquipmentItemValueNumberWithUnit Value
            {
                get { return _value; }
            }
        }
    }
}
