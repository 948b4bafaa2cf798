using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess.Exceptions;

namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// Table lookups of <see cref="DBReader"/>: a data item's row names its lookup table in the
    /// pointer column, and the columns are given by their ids in the table's meta table. Callers
    /// name the data item by a DataItem, by a member of another id enumeration or by its number.
    /// Written from the callers; the reading itself is done by ReadTable, ReadTableText and
    /// ReadTableBool.
    /// </summary>
    public abstract partial class DBReader
    {
        #region Public table lookups

        /// <summary>
        /// Gets the value of a data item named by its number or by a member of another id enumeration,
        /// in the return unit.
        /// </summary>
        public double GetItem(IConvertible nDataItemID, QUnitID returnUnit)
        {
            return this.GetItem(ItemID(nDataItemID), returnUnit);
        }

        /// <summary>
        /// Reads a value from the data item's table by matching a number, with no unit conversion.
        /// </summary>
        public double GetItemFromTable<TTableColumn>(IConvertible qDataItem, double dValueToMatch, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID)
            where TTableColumn : IConvertible
        {
            return this.ReadTable(this.LookupTableName(ItemID(qDataItem)), dValueToMatch, ColumnID(nColumnToMatchID), ColumnID(nColumnToReturnID));
        }

        /// <summary>
        /// Reads a value from the data item's table by matching a number, with no unit conversion.
        /// </summary>
        public double GetItemFromTable(IConvertible qDataItem, double dValueToMatch, IConvertible nColumnToMatchID, IConvertible nColumnToReturnID)
        {
            return this.GetItemFromTable<IConvertible>(qDataItem, dValueToMatch, nColumnToMatchID, nColumnToReturnID);
        }

        /// <summary>
        /// Reads a value from the data item's table by matching a number, converted to the return unit.
        /// </summary>
        public double GetItemFromTable<TTableColumn>(IConvertible qDataItem, double dValueToMatch, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID, QUnitID returnUnit)
            where TTableColumn : IConvertible
        {
            return this.ReadTable(this.LookupTableName(ItemID(qDataItem)), dValueToMatch, ColumnID(nColumnToMatchID), ColumnID(nColumnToReturnID), returnUnit);
        }

        /// <summary>
        /// Reads a value from the data item's table by matching a number, converted to the return unit.
        /// </summary>
        public double GetItemFromTable(IConvertible qDataItem, double dValueToMatch, IConvertible nColumnToMatchID, IConvertible nColumnToReturnID, QUnitID returnUnit)
        {
            return this.GetItemFromTable<IConvertible>(qDataItem, dValueToMatch, nColumnToMatchID, nColumnToReturnID, returnUnit);
        }

        /// <summary>
        /// Reads a value from the data item's table by matching a string, with no unit conversion.
        /// </summary>
        public double GetItemFromTable<TTableColumn>(IConvertible qDataItem, string sValueToMatch, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID)
            where TTableColumn : IConvertible
        {
            return this.GetItemFromTable(qDataItem, sValueToMatch, nColumnToMatchID, nColumnToReturnID, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Reads a value from the data item's table by matching a string, converted to the return unit.
        /// </summary>
        public double GetItemFromTable<TTableColumn>(IConvertible qDataItem, string sValueToMatch, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID, QUnitID returnUnit)
            where TTableColumn : IConvertible
        {
            return this.ReadTable(this.LookupTableName(ItemID(qDataItem)), sValueToMatch, ColumnID(nColumnToMatchID), ColumnID(nColumnToReturnID), returnUnit);
        }

        /// <summary>
        /// Reads a value from the data item's table by matching a number given in the source unit,
        /// converted to the return unit.
        /// </summary>
        public double GetItemFromTable<TTableColumn>(IConvertible qDataItem, double dValueToMatch, TTableColumn nColumnToMatchID, QUnitID sourceUnit, TTableColumn nColumnToReturnID, QUnitID returnUnit)
            where TTableColumn : IConvertible
        {
            return this.ReadTable(this.LookupTableName(ItemID(qDataItem)), dValueToMatch, ColumnID(nColumnToMatchID), sourceUnit, ColumnID(nColumnToReturnID), returnUnit);
        }

        /// <summary>
        /// Reads a value from the data item's table by matching a number given in the source unit,
        /// converted to the return unit.
        /// </summary>
        public double GetItemFromTable(IConvertible qDataItem, double dValueToMatch, IConvertible nColumnToMatchID, QUnitID sourceUnit, IConvertible nColumnToReturnID, QUnitID returnUnit)
        {
            return this.GetItemFromTable<IConvertible>(qDataItem, dValueToMatch, nColumnToMatchID, sourceUnit, nColumnToReturnID, returnUnit);
        }

        /// <summary>
        /// Reads a text value from the data item's table by matching a string.
        /// </summary>
        public string GetItemTextFromTable<TTableColumn>(IConvertible qDataItem, string sValueToMatch, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID)
            where TTableColumn : IConvertible
        {
            return this.ReadTableText(this.LookupTableName(ItemID(qDataItem)), sValueToMatch, ColumnID(nColumnToMatchID), ColumnID(nColumnToReturnID));
        }

        /// <summary>
        /// Reads a boolean value from the data item's table by matching a string.
        /// </summary>
        public bool GetItemAsBooleanFromTable<TTableColumn>(IConvertible qDataItem, string sValueToMatch, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID)
            where TTableColumn : IConvertible
        {
            return this.ReadTableBool(this.LookupTableName(ItemID(qDataItem)), sValueToMatch, ColumnID(nColumnToMatchID), ColumnID(nColumnToReturnID));
        }

        /// <summary>
        /// The largest value of a column of the data item's table, named by a member of another id
        /// enumeration or by its number.
        /// </summary>
        public double GetMaxFromTable<TTableColumn>(IConvertible qDataItem, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID, QUnitID returnUnit)
            where TTableColumn : IConvertible
        {
            return this.GetMaxFromTable(ItemID(qDataItem), nColumnToMatchID, nColumnToReturnID, returnUnit);
        }

        /// <summary>
        /// Key:value pairs of two columns of the data item's table, with the item and the columns
        /// named by members of id enumerations or by their numbers.
        /// </summary>
        public ListDictionary GetDictionaryList(IConvertible qDataItem, IConvertible nColumnKey, IConvertible nColumnValue, IConvertible nColumnSortKey)
        {
            return this.GetDictionaryList(ItemID(qDataItem), ColumnID(nColumnKey), ColumnID(nColumnValue), ColumnID(nColumnSortKey));
        }

        /// <summary>
        /// Reads every value of a column of the data item's table, smallest first, in the given unit.
        /// </summary>
        public List<double> GetList<TTableColumn>(IConvertible qDataItem, TTableColumn nColumnID, QUnitID returnUnit)
            where TTableColumn : IConvertible
        {
            string tableName = this.LookupTableName(ItemID(qDataItem));
            DBReader.MetaData metaData = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(tableName)], ColumnID(nColumnID));
            QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory((QUnitCategoryID)metaData.UnitType);

            List<double> values = new List<double>();
            foreach (DataRow row in this.qDataSets[tableName].Select("[" + metaData.ColumnName + "] IS NOT NULL", "[" + metaData.ColumnName + "] ASC"))
            {
                values.Add(unitCategory.Convert((QUnitID)metaData.UnitID, returnUnit, Convert.ToDouble(row[metaData.ColumnName], CultureInfo.InvariantCulture)));
            }
            return values;
        }

        /// <summary>
        /// Reads the distinct ids held in a column of the data item's table, smallest first.
        /// </summary>
        public int[] GetIdList<TTableColumn>(IConvertible qDataItem, TTableColumn nColumnID)
            where TTableColumn : IConvertible
        {
            string tableName = this.LookupTableName(ItemID(qDataItem));
            string column = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(tableName)], ColumnID(nColumnID)).ColumnName;

            SortedSet<int> ids = new SortedSet<int>();
            foreach (DataRow row in this.qDataSets[tableName].Rows)
            {
                if (row[column] != DBNull.Value)
                {
                    ids.Add(Convert.ToInt32(row[column], CultureInfo.InvariantCulture));
                }
            }
            return new List<int>(ids).ToArray();
        }

        /// <summary>
        /// Returns the first two columns of a table (id and name) as key:value pairs.
        /// </summary>
        public ListDictionary GetFilteredList(string tableName)
        {
            return this.GetFilteredList(tableName, 1, -1, "");
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// Finds the row whose match column holds the limit value (the comparison says when a row's
        /// value beats the limit so far) and returns that row's return column in the return unit.
        /// </summary>
        private double GetLimitFromTable<TTableColumn>(DataItem nDataItem, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID, QUnitID returnUnit, Func<double, double, bool> beats)
            where TTableColumn : IConvertible
        {
            string tableName = this.LookupTableName(nDataItem);
            DBReader.MetaData metaData = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(tableName)], ColumnID(nColumnToMatchID));
            string matchColumn = metaData.ColumnName;
            metaData.ColumnEnum = ColumnID(nColumnToReturnID);

            DataRow limitRow = null;
            double limit = 0.0;
            foreach (DataRow row in this.qDataSets[tableName].Rows)
            {
                if (row[matchColumn] == DBNull.Value)
                {
                    continue;
                }

                double value = Convert.ToDouble(row[matchColumn], CultureInfo.InvariantCulture);
                if (limitRow == null || beats(limit, value))
                {
                    limitRow = row;
                    limit = value;
                }
            }

            if (limitRow == null)
            {
                throw new DataNotFoundException("Table " + tableName + " of " + nDataItem.ToString() + " has no values in " + matchColumn + ".");
            }

            double retVal = Convert.ToDouble(limitRow[metaData.ColumnName], CultureInfo.InvariantCulture);
            QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory((QUnitCategoryID)metaData.UnitType);
            return metaData.IsCurrency
                ? unitCategory.ConvertUnitRate((QUnitID)metaData.UnitID, returnUnit, retVal)
                : unitCategory.Convert((QUnitID)metaData.UnitID, returnUnit, retVal);
        }

        /// <summary>
        /// Returns the name of the lookup table held in the data item's pointer column.
        /// </summary>
        private string LookupTableName(DataItem qDataItem)
        {
            int i = this.mainCostView.Find(qDataItem);
            if (i < 0 || this.mainCostView[i][DB.ColumnPointer] == DBNull.Value)
            {
                throw new DataNotFoundException("Cannot find table item from database : " + qDataItem.ToString());
            }

            return this.mainCostView[i][DB.ColumnPointer].ToString();
        }

        /// <summary>
        /// The data item of an item id: a DataItem, a member of another id enumeration or a number.
        /// </summary>
        private static DataItem ItemID(IConvertible item)
        {
            return (DataItem)ColumnID(item);
        }

        /// <summary>
        /// The column id of a column enumeration member or number.
        /// </summary>
        private static int ColumnID(IConvertible column)
        {
            return column.ToInt32(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
