/*
 * Holds the title, the systems and the column definitions for one component's equipment list. The
 * constructor defines eighteen columns; each gets its value type from GetTypeForColumn and its
 * unit from the default unit of its unit category. AddSystem ignores null, which matches the
 * custom equipment generator returning null when there are no items. GetTypeForColumn is static
 * because EquipmentItemValue.Create also calls it, to check that a value fits its column before
 * building it.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    /// <summary>
    /// An equipment list for a component.
    /// </summary>
    public sealed class ComponentEquipmentList
    {
        #region Fields...

        private string _title;
        /// <summary>
        /// Keeps systems in the order AddSystem received them; Systems exposes this list directly.
        /// </summary>
        private List<EquipmentSystem> _systems = new List<EquipmentSystem>();
        /// <summary>
        /// One entry per column, keyed by the column; GetColumn and Columns both read from it.
        /// </summary>
        private Dictionary<EquipmentListColumn,EquipmentListColumnInfo> _columns = new Dictionary<EquipmentListColumn,EquipmentListColumnInfo>();

        #endregion

        #region Constructors...

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="title">The title of the list.</param>
        public ComponentEquipmentList(string title)
        {
            DefineColumns();
            _title = title;
        }

        #endregion

        #region Methods...

        /// <summary>
        /// Adds a system to the list.
        /// </summary>
        /// <param name="equipmentSystem">The system to add.</param>
        public void AddSystem(EquipmentSystem equipmentSystem)
        {
            // Skipping null lets callers pass a generator's result straight in, even when a
            // component has no equipment.
            if (equipmentSystem != null)
                _systems.Add(equipmentSystem);
        }

        /// <summary>
        /// Defines the equipment columns.
        /// </summary>
        private void DefineColumns()
        {
            // Clearing first matters because DefineColumn uses Dictionary.Add, which throws on a
            // column that is already present.
            _columns.Clear();
            DefineColumn(EquipmentListColumn.HeadingSystem,         QUnitCategoryID.Dimensionless);
            DefineColumn(EquipmentListColumn.HeadingSubsystem,      QUnitCategoryID.Dimensionless);
            DefineColumn(EquipmentListColumn.Description,           QUnitCategoryID.Dimensionless);
            DefineColumn(EquipmentListColumn.ItemCount,             QUnitCategoryID.Dimensionless);
            DefineColumn(EquipmentListColumn.CapacityPerItem_pct,   QUnitCategoryID.Dimensionless);
            DefineColumn(EquipmentListColumn.Capacity,              QUnitCategoryID.Dimensionless);
            DefineColumn(EquipmentListColumn.CapacityUnit,          QUnitCategoryID.Dimensionless);
            // Text and count columns still get the Dimensionless category, so every column has a
            // unit, even one it never uses.
            DefineColumn(EquipmentListColumn.Duty,                  QUnitCategoryID.Energy);
            DefineColumn(EquipmentListColumn.Power,                 QUnitCategoryID.PowerLarge);
            DefineColumn(EquipmentListColumn.PressureOperating,     QUnitCategoryID.Pressure);
            DefineColumn(EquipmentListColumn.PressureDesign,        QUnitCategoryID.DesignPressure);
            DefineColumn(EquipmentListColumn.TemperatureOperating,  QUnitCategoryID.Temperature);
            DefineColumn(EquipmentListColumn.TemperatureDesign,     QUnitCategoryID.Temperature);
            DefineColumn(EquipmentListColumn.Length,                QUnitCategoryID.LengthMedium);
            DefineColumn(EquipmentListColumn.Width,                 QUnitCategoryID.LengthMedium);
            DefineColumn(EquipmentListColumn.Height,                QUnitCategoryID.LengthMedium);
            DefineColumn(EquipmentListColumn.DryWeight,             QUnitCategoryID.MassLarge);
            DefineColumn(EquipmentListColumn.Remarks,               QUnitCategoryID.Dimensionless);
        }

        private EquipmentListColumnInfo DefineColumn(EquipmentListColumn column, QUnitCategoryID unitCategory)
        {
            // The column takes its category's default unit; for example, DryWeight uses the
            // MassLarge default, which is the same category the custom equipment cost items use.
            QUnit unit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategory).DefaultQUnit;
            EquipmentListColumnInfo columnInfo= new EquipmentListColumnInfo
            {
                ID = column,
                Type = GetTypeForColumn(column),
                Unit = unit
            };
            // Add throws ArgumentException if the same column is defined twice.
            _columns.Add(column,columnInfo);
            return columnInfo;
        }

        /// <summary>
        /// Gets the type for a specific equipment item list column.
        /// </summary>
        public static EquipmentItemValueType GetTypeForColumn(EquipmentListColumn column)
        {
            // Every column that DefineColumns uses is in one of the three groups below, so the
            // constructor never reaches the default case; any other column value throws.
            switch (column)
            {
                case EquipmentListColumn.ItemCount:
                case EquipmentListColumn.CapacityPerItem_pct:
                case EquipmentListColumn.Capacity:
                    // Number columns hold bare counts or percentages, e.g. ItemCount 1 and
                    // CapacityPerItem_pct 100 for a custom item.
                    return EquipmentItemValueType.Number;

                case EquipmentListColumn.Duty:
                case EquipmentListColumn.Power:
                case EquipmentListColumn.PressureOperating:
                case EquipmentListColumn.PressureDesign:
                case EquipmentListColumn.TemperatureOperating:
                case EquipmentListColumn.TemperatureDesign:
                case EquipmentListColumn.Length:
                case EquipmentListColumn.Width:
                case EquipmentListColumn.Height:
                case EquipmentListColumn.DryWeight:
                    return EquipmentItemValueType.NumberWithUnit;

                case EquipmentListColumn.HeadingSystem:
                case EquipmentListColumn.HeadingSubsystem:
                case EquipmentListColumn.Description:
                case EquipmentListColumn.CapacityUnit:
                case EquipmentListColumn.Remarks:
                    return EquipmentItemValueType.Text;

                default:
                    throw new ArgumentException("No type associated with column.","column");
            }
        }

        public EquipmentListColumnInfo GetColumn(EquipmentListColumn column)
        {
            // The dictionary indexer throws KeyNotFoundException for a column that DefineColumns
            // did not add.
            return _columns[column];
        }

        #endregion

        #region Properties...'

        /// <summary>
        /// Gets the systems in this list.
        /// </summary>
        /// <returns>
        /// The systems in this list.
        /// </returns>
        public IEnumerable<EquipmentSystem> Systems
        {
            get { return _systems; }
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        public string Title
        {
            get { return _title; }
        }

        /// <summary>
        /// Gets the columns in this list.
        /// </summary>
        /// <returns>
        /// The columns in this list.
        /// </returns>
        public IEnumerable<EquipmentListColumnInfo> Columns
        {
            // Yields the column definitions held in the dictionary, one for each defined column.
            get { return _columns.Values; }
        }
        #endregion
    }
}
