using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    /// <summary>
    /// Defines a value for an equipment item list column.
    /// </summary>
    public abstract class EquipmentItemValue
    {
        #region Fields...

        /// <summary>
        /// Set once in the constructor and never changed, so a value stays tied to the column it
        /// was created for.
        /// </summary>
        private EquipmentListColumn _column;
        /// <summary>
        /// Only the Create factories assign this, so a value built directly through a subclass
        /// constructor keeps the enum default.
        /// </summary>
        private EquipmentItemValueType _type;

        #endregion

        #region Constructors...

        /// <summary>
        /// Required by inherited classes.
        /// </summary>
        /// <param name="column">The equipment list column for this value.</param>
        protected EquipmentItemValue(EquipmentListColumn column)
        {
            _column = column;
        }

        #endregion

        #region Create methods...

        /// <summary>
        /// Creates a new instance of the <see cref="EquipmentItemValueText"/> class.
        /// </summary>
        /// <param name="column">The equipment list column for this value.</param>
        /// <param name="value">The value as text.</param>
        public static EquipmentItemValueText Create(EquipmentListColumn column, string value)
        {
            // Create value.
            EquipmentItemValueText returnValue;
            // Determine type.
            EquipmentItemValueType type = ComponentEquipmentList.GetTypeForColumn(column);
            // Validate type.
            if (type == EquipmentItemValueType.Text)
                returnValue = new EquipmentItemValueText(column,value);
            else
                throw new ArgumentException("Equipment item column ("+column.ToString()+") does not have type of text.","column");
            // Set type of value.
            returnValue._type = type;
            // Return.
            return returnValue;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EquipmentItemValueNumber"/> class.
        /// </summary>
        /// <param name="column">The equipment list column for this value.</param>
        /// <param name="value">The value as an integer.</param>
        public static EquipmentItemValueNumber Create(EquipmentListColumn column, int value)
        {
            // Create value.
            EquipmentItemValueNumber returnValue;
            // Determine type.
            EquipmentItemValueType type = ComponentEquipmentList.GetTypeForColumn(column);
            // Validate type.
            if (type == EquipmentItemValueType.Number)
                returnValue = new EquipmentItemValueNumber(column,value);
            else
                throw new ArgumentException("Equipment item column ("+column.ToString()+") does not have type of integer.","column");
            // Set type of value.
            returnValue._type = type;
            // Return.
            return returnValue;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EquipmentItemValueNumber"/> class.
        /// </summary>
        /// <param name="column">The equipment list column for this value.</param>
        /// <param name="value">The value as a real.</param>
        public static EquipmentItemValueNumber Create(EquipmentListColumn column, double value)
        {
            // Create value.
            EquipmentItemValueNumber returnValue;
            // Determine type.
            EquipmentItemValueType type = ComponentEquipmentList.GetTypeForColumn(column);
            // Validate type.
            if (type == EquipmentItemValueType.Number)
                returnValue = new EquipmentItemValueNumber(column,value);
            else
                throw new ArgumentException("Equipment item column ("+column.ToString()+") does not have type of real.","column");
            // Set type of value.
            returnValue._type = type;
            // Return.
            return returnValue;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EquipmentItemValue"/> class.
        /// The type of the object will be based on the type of the value passed in.
        /// </summary>
        /// <param name="column">The equipment list column for this value.</param>
        /// <param name="value">The value.</param>
        public static EquipmentItemValue Create(EquipmentListColumn column, QValue value)
        {
            // Create value.
            EquipmentItemValue returnValue;
            // Determine type.
            EquipmentItemValueType type = ComponentEquipmentList.GetTypeForColumn(column);
            // Determine which class to create based on type.
            switch (type)
            {
                // A QValue for a unit column is wrapped with its unit, so the list can show it in
                // the column's unit category.
                case EquipmentItemValueType.NumberWithUnit:
                    returnValue = new EquipmentItemValueNumberWithUnit(column,value);
                    break;

                case EquipmentItemValueType.Number:
                    returnValue = new EquipmentItemValueNumber(column,value);
                    break;

                // Text columns store the QValue's string form, so any unit or numeric type on the
                // value is lost here.
                case EquipmentItemValueType.Text:
                    returnValue = new EquipmentItemValueText(column,value.ToString());
                    break;

                // Reached only if GetTypeForColumn returns a type not listed above; unknown
                // columns already throw inside GetTypeForColumn.
                default:
                    throw new ArgumentException("Equipment item column ("+column.ToString()+") is of an unsupported type.","column");
            }
            // Set type of value.
            returnValue._type = type;
            // Return.
            return returnValue;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EquipmentItemValue"/> class.
        /// The type will be <see cref="EquipmentItemValueType.NumberWithUnit"/>
        /// </summary>
        /// <param name="column">The equipment list column for this value.</param>
        /// <param name="unitCategory">The category of the value.</param>
        /// <param name="unit">The unit of the value.</param>
        /// <param name="value">The value for the item.</param>
        public static EquipmentItemValue Create(EquipmentListColumn column, QUnitCategoryID unitCategory, QUnitID unit, double value)
        {
            // Create value.
            EquipmentItemValue returnValue;
            // Determine type.
            EquipmentItemValueType type = ComponentEquipmentList.GetTypeForColumn(column);
            // Determine if column supports number with unit.
            if (type == EquipmentItemValueType.NumberWithUnit)
                returnValue = new EquipmentItemValueNumberWithUnit(column,unitCategory,unit,value);
            else
                throw new ArgumentException("Equipment item column ("+column.ToString()+") does not support values with a unit.","column");
            // Set type of value.
            returnValue._type = type;
            // Return.
            return returnValue;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EquipmentItemValue"/> class.
        /// The type of the object will be based on the type of the column.
        /// </summary>
        /// <param name="column">The equipment list column for this value.</param>
        /// <param name="valuePerItem">The value for each item.</param>
        /// <param name="numItems">The number of items to be specified.</param>
        public static EquipmentItemValue Create(EquipmentListColumn column, QValue valuePerItem, int numItems)
        {
            // Create value.
            EquipmentItemValue returnValue;
            // Determine type.
            EquipmentItemValueType type = ComponentEquipmentList.GetTypeForColumn(column);
            // Determine which class to create based on type.
            switch (type)
            {
                // Per-item form: the subclass receives both the per-item value and the count, so a
                // column total can be derived from them.
                case EquipmentItemValueType.NumberWithUnit:
                    returnValue = new EquipmentItemValueNumberWithUnit(column,valuePerItem,numItems);
                    break;

                case EquipmentItemValueType.Number:
                    returnValue = new EquipmentItemValueNumber(column,valuePerItem,numItems);
                    break;

                // Text columns are rejected here because a per-item value with a count has no
                // meaning for text.
                default:
                    throw new ArgumentException("Equipment item column ("+column.ToString()+") is of an unsupported type.","column");
            }
            // Set type of value.
            returnValue._type = type;
            // Return.
            return returnValue;
        }

        #endregion

        #region Properties...

        /// <summary>
        /// <see cref="EquipmentItemValue.Column"/>
        /// </summary>
        public EquipmentListColumn Column
        {
            get { return _column; }
        }

        /// <summary>
        /// <see cref="EquipmentItemValue.Type"/>
        /// </summary>
        public EquipmentItemValueType Type
        {
            get { return _type; }
        }

        #endregion
    }
}
