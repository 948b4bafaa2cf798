using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
  /// <summary>
  /// One row of an equipment list, mapping each column to at most one value.
  /// </summary>
  public class EquipmentItem {
    public EquipmentItem() {}

    /// <summary>
    /// Add information about the capacity of the equipment item.
    /// </summary>
    /// <param name="value">Contains the numeric value of the capacity in the unit of the value.</param>
    public void AddCapacityData(QValue value)
    {
      AddData(EquipmentListColumn.Capacity, value);
      // The unit text is taken from the QValue, so it names the unit of the stored capacity.
      AddData(EquipmentListColumn.CapacityUnit, value.QUnit.Abbr);
    }

    /// <summary>
    /// Add information about the capacity of the equipment item.
    /// </summary>
    /// <param name="categoryID">Determines the QUnitCategory ID of the unit.</param>
    /// <param name="unitID">Determines the unit.</param>
    /// <param name="value">Contains the numeric value of the capacity in the unit of the value.</param>
    public void AddCapacityData(QUnitCategoryID categoryID, QUnitID unitID, double value)
    {
      QUnitCategory cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(categoryID);
      // Capacity is stored in the category's default unit, so rows from different units match; for
      // example a value given in another unit is converted before storing.
      double valueInDefaultUnit = cat.Convert(unitID, cat.DefaultQUnit.ID, value);
      AddData(EquipmentListColumn.Capacity, valueInDefaultUnit);
      AddData(EquipmentListColumn.CapacityUnit, cat.DefaultQUnit.Abbr);
    }

    /// <summary>
    /// Add a datum to the equipment item.
    /// </summary>
    /// <param name="column">The data column.</param>
    /// <param name="value">The datum.</param>
    public void AddData(EquipmentListColumn column, string value)
    {
      EquipmentItemValue val = EquipmentItemValue.Create(column, value);
      // A text given again replaces the earlier one: the processing lists rename the items their
      // heat exchangers describe.
      _data[column] = val;
    }

    /// <summary>
    /// Add a datum to the equipment item.
    /// </summary>
    /// <param name="column">The data column.</param>
    /// <param name="value">The datum; may not be null.</param>
    public void AddData(EquipmentListColumn column, int value)
    {
      EquipmentItemValue val = EquipmentItemValue.Create(column, value);
      _data.Add(column, val);
    }

    /// <summary>
    /// Add a datum to the equipment item.
    /// </summary>
    /// <param name="column">The data column.</param>
    /// <param name="value">The datum; may not be null.</param>
    public void AddData(EquipmentListColumn column, double value)
    {
      EquipmentItemValue val = EquipmentItemValue.Create(column, value);
      _data.Add(column, val);
    }

    /// <summary>
    /// Add a datum to the equipment item.
    /// </summary>
    /// <param name="column">The data column.</param>
    /// <param name="value">The datum; may not be null.</param>
    public void AddData(EquipmentListColumn column, QValue value)
    {
      if (value == null)
      {
        throw new ArgumentNullException("value", string.Format("Cannot add null value to equipment list column {0}.", column.ToString()));
      }
      // A QValue holding no value adds nothing, so the column stays empty and counts as zero in
      // totals.
      if (!value.IsNull)
      {
        EquipmentItemValue val = EquipmentItemValue.Create(column, value);
        _data.Add(column, val);
      }
    }

    /// <summary>
    /// Add a datum to the equipment item.
    /// </summary>
    /// <param name="column">The data column.</param>
    /// <param name="unitCategory">The unit category ID.</param>
    /// <param name="unit">The unit ID.</param>
    /// <param name="value">The datum; may not be null.</param>
    public void AddData(EquipmentListColumn column, QUnitCategoryID unitCategory, QUnitID unit, double value)
    {
      EquipmentItemValue val = EquipmentItemValue.Create(column, unitCategory, unit, value);
      _data.Add(column, val);
    }

    /// <summary>
    /// Add a datum to the equipment item.
    /// </summary>
    /// <param name="column">The data column.</param>
    /// <param name="valuePerItem">The number per item; may not be null.</param>
    /// <param name="numItems">The number of items.</param>
    public void AddData(EquipmentListColumn column, QValue valuePerItem, int numItems)
    {
      if (valuePerItem == null)
      {
        throw new ArgumentNullException("valuePerItem", string.Format("Cannot add null value to equipment list column {0}.", column.ToString()));
      }
      if (!valuePerItem.IsNull)
      {
        EquipmentItemValue val = EquipmentItemValue.Create(column, valuePerItem, numItems);
        _data.Add(column, val);
      }
    }

    /// <summary>
    /// Get the datum at a particular column. Returns null if not there.
    /// </summary>
    /// <param name="column">The particular column</param>
    /// <returns>The datum; null if not there.</returns>
    public EquipmentItemValue GetData(EquipmentListColumn column)
    {
      EquipmentItemValue v;
      // TryGetValue leaves v null when the column is missing, so callers must check for null.
      _data.TryGetValue(column, out v);
      return v;
    }

    /// <summary>
    /// Get a list of data in the equipment item.
    /// </summary>
    public IEnumerable<EquipmentItemValue> Data
    {
      get { return _data.Values; }
    }
  
    /// <summary>
    /// Find out whether this item should be emphasized.
    /// </summary>
    public bool Emphasized
    {
      get { return _emphasized; }
      set { _emphasized = value; }
    }

    private bool _emphasized = false;

    private Dictionary<EquipmentListColumn, EquipmentItemValue> _data = new Dictionary<EquipmentListColumn, EquipmentItemValue>();
  }
}
