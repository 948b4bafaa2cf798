using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;

using log4net;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess.Exceptions;

namespace RalnoTo.Questor.DataAccess
{
    #region Base Class

    /// <summary>
    /// Base class for all DB Reader implementations.
    /// </summary>
    public abstract partial class DBReader
    {
        /// <summary>
        /// The regional extension name for S America.
        /// </summary>
        private const string RegionAbbrSAmerica = "SAmerica";

        ///<summary>
        /// A revised view of the main database table grouped by 
        /// DataItem to make item look up easier.
        ///</summary>
        protected DataView mainCostView = null;

        /// <summary>
        /// Cost and technical item tables
        /// </summary>
        internal DataTableCollection qDataSets = new DataTableCollection();

        #region Private Contracting Strategy (CS) variables

        /// <summary>
        /// Contracting strategy info that stores all the default contracting
        /// strategies in the entire cost database.
        /// </summary>
        protected ContractingStrategyInfo _CSInfo;

        #endregion

        #region Private Technical Data variables

        /// <summary>
        /// Technical data info used in reading and writing technical data items.
        /// </summary>
        protected TechnicalDbInfo _TechInfo;

        #endregion

        /// <summary>
        /// A precision entry representing a rounding of 5 significant figures.
        /// </summary>
        private static readonly QPrecision _qprc5SF = new QPrecision(QPrecisionType.SignificantFigures, 5);

        #region Public properties

        /// <summary>
        /// Sets and retrieved the name of the Questor database. If it contains a path
        /// make sure to use the short form.
        /// </summary>
        public string Name
        {
            get
            {
                return this._dbName;
            }
            set
            {
                // Only the file name is kept, so a full path passed in is cut down to its last
                // segment.
                this._dbName = Path.GetFileName(value);
            }
        }
        private string _dbName;

        /// <summary>
        /// The type of the Questor database
        /// </summary>
        public DatabaseType QuestorDatabaseType
        {
            set;
            get;
        }

        /// <summary>
        /// Public CS info property used to edit all default contracting strategies.
        /// </summary>
        public ContractingStrategyInfo CSInfo
        {
            get
            {
                return this._CSInfo;
            }
        }

        /// <summary>
        /// Public property for the stored technical data info.
        /// </summary>
        public TechnicalDbInfo TechInfo
        {
            get
            {
                return this._TechInfo;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Get the value of a cost factor item in the question's current units
        /// </summary>
        /// <param name="qDataItem">The item of data to be read</param>
        /// <returns>The value read from DB in unit requested. If not found a DataNotFoundException is thown. </returns>
        public double GetItem(DataItem qDataItem)
        {
            // QUnitID.Dimensionless_Dimensionless is passed as the return unit; what conversion to it yields is
            // decided by the unit category.
            return this.GetItem(qDataItem, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Used to read an item from the table ad return value in the required units
        /// </summary>
        /// <param name="qDataItem">An enum holding the ID of the item to be read from the database.</param>
        /// <param name="returnUnit">An enum to indicate the unit to return for returned data item.
        /// Item exists in this unit.</param>
        /// <returns></returns>
        public double GetItem(DataItem qDataItem, QUnitID returnUnit)
        {
            double dRetVal;
            // Find works because the main cost view is sorted on the data ID column (see
            // BuildmainCostView). A negative index means the item has no row.
            int i = this.mainCostView.Find(qDataItem);

            if (i >= 0)
            {
                if (this.mainCostView[i][DB.ColumnDataValue] != DBNull.Value)
                {
                    dRetVal = Convert.ToDouble(this.mainCostView[i][DB.ColumnDataValue]);
                    // Unit and unit category come from the row, so each item carries its own
                    // stored unit, and conversion goes from that unit to the requested one.
                    QUnitID dbUnit = (QUnitID) this.mainCostView[i][DB.ColumnUnitID];
                    QUnitCategoryID unitCategoryID = (QUnitCategoryID) this.mainCostView[i][DB.ColumnUnitTypeID];

                    try
                    {
                        QUnitCategory unitCategory =
                            CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategoryID);

                        // Currency values use a rate conversion and are not rounded. All other
                        // values are converted and then rounded to 5 significant figures, so
                        // 123456.7 comes back as 123460.
                        if (this.ItemIsCurrency(this.mainCostView[i]))
                        {
                            dRetVal = unitCategory.ConvertUnitRate(dbUnit, returnUnit, dRetVal);
                        }
                        else
                        {
                            dRetVal = unitCategory.Convert(dbUnit, returnUnit, dRetVal);
                            dRetVal = _qprc5SF.Round(dRetVal);
                        }
                    }
                    catch (Exception exce)
                    {
                        throw new UnitConversionException("Error converting units for " + qDataItem.ToString() + " from Unit (" + dbUnit.ToString() + ") to Unit (" + returnUnit.ToString() + ") in UnitCategory (" + unitCategoryID.ToString() +")", exce);
                    }
                }
                else
                {
                    throw new DataIsNullException("DataItem " + qDataItem.ToString() + " is null.");
                }
            }
            else
            {
                throw new DataNotFoundException("Cannot find item from database : " + qDataItem.ToString());
            }
            
            return dRetVal;
        }

        /// <summary>
        /// Used to read an item from the table into a QValue passed in
        /// </summary>
        /// <param name="qDataItem">An enum holding the ID of the item to be read from the database.</param>
        /// <param name="qValToRead">The QValue to read the data item into. The Qvalue receives both a unit and a 
        /// numerical value. The method's return type is void.</param>
        public void GetItem(DataItem qDataItem, QValue qValToRead)
        {
            // The QValue's current unit is used as the target, and the same unit is passed back to
            // Parse, so the QValue keeps its unit and takes the converted number.
            double dRetVal = this.GetItem(qDataItem, qValToRead.QUnit.ID);
            qValToRead.Parse(dRetVal, qValToRead.QUnit.ID);
        }

        /// <summary>
        /// Returns the boolean value stored in the database for the specified data item.
        /// </summary>
        /// <param name="qDataItem">An enum holding the ID of the item to be read from the database.</param>
        /// <returns>The boolean value stored in the database for the specified data item.</returns>
        /// <exception cref="DataIsNotBooleanException">The data item in the database does not contain a boolean value.</exception>
        public bool GetItemAsBool(DataItem qDataItem)
        {
            try
            {
                double dValue = this.GetItem(qDataItem, QUnitID.Dimensionless_Dimensionless);
                // Booleans are stored as numbers: 0 is false and -1 is true, with a tolerance of
                // 1e-10. Any other value is rejected.
                if (this.ApproxEquals(dValue, 0))
                {
                    return false;
                }
                else if (this.ApproxEquals(dValue, -1))
                {
                    return true;
                }
                else
                {
                    throw new DataIsNotBooleanException("Data item is not a boolean: " + qDataItem.ToString() + "=" + ((int)qDataItem).ToString() + ".");
                }
            }
            catch (Exception exce)
            {
                throw new DataIsNotBooleanException("An error occurred reading boolean data item " + qDataItem.ToString() + "=" + ((int)qDataItem).ToString() + ".", exce);
            }
        }

        /// <summary>
        /// Compares two values for equality within a predefined tolerance.
        /// </summary>
        /// <param name="value1">First value.</param>
        /// <param name="value2">Second value.</param>
        /// <returns>True if the values are equal within the predefined tolerance, 
        /// otherwise false.</returns>
        private bool ApproxEquals(double value1, double value2)
        {
            // An absolute tolerance is used, so it suits only values near the small integers
            // compared here.
            const double epsilon = 1.0E-10;
            return Math.Abs(value1 - value2) < epsilon;
        }

        /// <summary>
        /// Determines whether a row of the main cost table holds a currency value.
        /// </summary>
        /// <param name="rowItem">The row to inspect.</param>
        /// <returns>True if the row holds a currency value, otherwise false.</returns>
        private bool ItemIsCurrency(DataRowView rowItem)
        {
            bool isCurrency = false;
            // Technical and project-default databases are never treated as currency, whatever
            // their currency column holds.
            if (this.QuestorDatabaseType == DatabaseType.TECHGLOBAL || this.QuestorDatabaseType == DatabaseType.PROJECTDEFAULT)
            {
                isCurrency = false;
            }
            else
            {
                try
                {
                    isCurrency = (bool)rowItem[DB.ColumnIsCurrency];
                }
                catch (Exception exce)
                {
                    Trace.WriteLine(rowItem.ToString() + " currency column not found " + exce.ToString());
                }
            }

            return isCurrency;
        }

        /// <summary>
        /// Generically reads a value from a table.
        /// </summary>
        /// <typeparam name="TTableColumn">The type of column to match.</typeparam>
        /// <param name="nDataItem"></param>
        /// <param name="nColumnToMatchID"></param>
        /// <param name="nColumnToReturnID"></param>
        /// <param name="returnUnit"></param>
        /// <returns></returns>
        public double GetMaxFromTable<TTableColumn>(DataItem nDataItem, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID, QUnitID returnUnit) 
            where TTableColumn : IConvertible
        {
            // The comparison delegate picks the limit: a < b keeps the larger value (max), and a >
            // b in GetMinFromTable keeps the smaller one.
            return this.GetLimitFromTable(nDataItem, nColumnToMatchID, nColumnToReturnID, returnUnit, (a, b) => a < b);
        }

        /// <summary>
        /// Generically reads a value from a table.
        /// </summary>
        /// <typeparam name="TTableColumn">The type of column to match.</typeparam>
        /// <param name="nDataItem"></param>
        /// <param name="nColumnToMatchID"></param>
        /// <param name="nColumnToReturnID"></param>
        /// <param name="returnUnit"></param>
        /// <returns></returns>
        public double GetMinFromTable<TTableColumn>(DataItem nDataItem, TTableColumn nColumnToMatchID, TTableColumn nColumnToReturnID, QUnitID returnUnit) 
            where TTableColumn : IConvertible
        {
            return this.GetLimitFromTable(nDataItem, nColumnToMatchID, nColumnToReturnID, returnUnit, (a, b) => a > b);
        }

        /// <summary>
        /// Reads text values from the Questor cost DB with no unit conversion.
        /// </summary>
        /// <param name="tableName">The table to find the <see cref="Match"/> in.</param>
        /// <param name="dValueToMatch">Query for the closest match to this value.</param>
        /// <param name="sourceUnit">The unit of <paramref name="dValueToMatch"/>.</param>
        /// <param name="nColumnToMatchID">The column to query.</param>
        /// <param name="nColumnToReturnID">The column from which to read a value.</param>
        /// <returns>The nearest matched/interpolated item from the table, else string.Empty.</returns>
        private string ReadTableText(string tableName, double dValueToMatch, QUnitID sourceUnit, int nColumnToMatchID, int nColumnToReturnID)
        {
            // The match value is converted into the match column's unit before the lookup. Only
            // the returned text involves no conversion.
            DBReader.MetaData mdColToMatch = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(tableName)], nColumnToMatchID);
            string sColToMatch = mdColToMatch.ColumnName;
            LookupTypes lookUp = (LookupTypes) mdColToMatch.LookupID;
            QUnitID dbUnitID = (QUnitID) mdColToMatch.UnitID;
            QUnitCategoryID dbUnitTypeID = (QUnitCategoryID) mdColToMatch.UnitType;

            QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(dbUnitTypeID);
            dValueToMatch = unitCategory.Convert(sourceUnit, dbUnitID, dValueToMatch);

            // Switching ColumnEnum replaces the metadata with that of the return column, so the
            // lookup type must be read before this line.
            mdColToMatch.ColumnEnum = nColumnToReturnID;
            string returnCol = mdColToMatch.ColumnName;
            DBReader.Table table = new DBReader.Table(this.qDataSets[tableName], sColToMatch, returnCol, dValueToMatch);
            table.Lookup = lookUp;
            return table.MatchValueForText();
        }

        /// <summary>
        /// Reads text values from the Questor cost DB with no unit conversion.
        /// </summary>
        /// <param name="tableName">The table to find the <see cref="Match"/> in.</param>
        /// <param name="dValueToMatch">Query for the closest match to this value.</param>
        /// <param name="nColumnToMatchID">The column to query.</param>
        /// <param name="nColumnToReturnID">The column from which to read a value.</param>
        /// <returns>The nearest matched/interpolated item from the table, else string.Empty.</returns>
        private string ReadTableText(string tableName, double dValueToMatch, int nColumnToMatchID, int nColumnToReturnID)
        {
            return this.ReadTableText(tableName, dValueToMatch, QUnitID.Dimensionless_Dimensionless, nColumnToMatchID, nColumnToReturnID);
        }

        /// <summary>
        /// Reads text values from the Questor cost DB with no unit conversion.
        /// </summary>
        /// <param name="tableName">The table to find the <see cref="Match"/> in.</param>
        /// <param name="sValueToMatch">Query for the closest match to this value.</param>
        /// <param name="nColumnToMatchID">The column to query.</param>
        /// <param name="nColumnToReturnID">The column from which to read a value.</param>
        /// <returns>The nearest matched/interpolated item from the table, else string.Empty.</returns>
        private string ReadTableText(string tableName, string sValueToMatch, int nColumnToMatchID, int nColumnToReturnID)
        {
            // The lookup type of the match column decides the search, but for a string value only
            // the text comparison is used.
            DBReader.MetaData mdColMatch = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(tableName)], nColumnToMatchID);
            string sColToMatch = mdColMatch.ColumnName;
            LookupTypes lookUp = (LookupTypes) mdColMatch.LookupID;

            mdColMatch.ColumnEnum = nColumnToReturnID;
            string returnCol = mdColMatch.ColumnName;
            DBReader.Table table = new DBReader.Table(this.qDataSets[tableName], sColToMatch, returnCol, sValueToMatch);
            table.Lookup = lookUp;
            return table.MatchValueForText();
        }

        /// <summary>
        /// Reads boolean values from the cost database.
        /// </summary>
        /// <param name="tableName">The table to find the <see cref="Match"/> in.</param>
        /// <param name="sValueToMatch">Query for the closest match to this value.</param>
        /// <param name="nColumnToMatchID">The column to query.</param>
        /// <param name="nColumnToReturnID">The column from which to read a value.</param>
        /// <returns>The nearest matched/interpolated item from the table, else <see cref="System.Boolean">false</see>.</returns>
        private bool ReadTableBool(string tableName, string sValueToMatch, int nColumnToMatchID, int nColumnToReturnID)
        {
            // The return column must hold booleans. A missing match returns false.
            DBReader.MetaData mdColMatch = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(tableName)], nColumnToMatchID);
            string sColToMatch = mdColMatch.ColumnName;
            LookupTypes lookUp = (LookupTypes) mdColMatch.LookupID;

            mdColMatch.ColumnEnum = nColumnToReturnID;
            string returnCol = mdColMatch.ColumnName;
            DBReader.Table table = new DBReader.Table(this.qDataSets[tableName], sColToMatch, returnCol, sValueToMatch);
            table.Lookup = lookUp;
            return table.MatchValueForBool();
        }

        /// <summary>
        /// Checks to see if the data item exists 
        /// (both in the database and if it is not null)
        /// </summary>
        /// <param name="qDataItem">The data item to check</param>
        /// <param name="qunid">The qunit id to check the item in</param>
        /// <returns>True if it exists and is not null false otherwise</returns>
        public bool IsDataItemPresent(DataItem qDataItem, QUnitID qunid)
        {
            // The null check runs only when the item has a row, because an item that is not found
            // is absent whether or not it would read as null.
            bool missing = this.IsDataItemMissing(qDataItem, qunid);
            bool isnull = true;
            if (!missing)
            {
                isnull = this.IsDataItemNull(qDataItem, qunid);
            }

            bool present = true;
            if (missing || isnull)
            {
                present = false;
            }

            return present;
        }

        /// <summary>
        /// Returns a listdictionary of key:value pairs given a lookup table.
        /// </summary>
        /// <param name="qDataItem">The lookup DataItem. Its pointer will be used to locate the lookup table.</param>
        /// <param name="nColumnKey">The index of the 'Key' column in the lookup table.</param>
        /// <param name="nColumnValue">The index of the 'Value' column in the lookup table.</param>
        /// <param name="nColumnSortKey">The index of the column in the lookup table to use when 
        /// sorting, -1 to sort on rowID. Values are normally sorted ascending.</param>
        /// <returns>A ListDictionary (<see cref="System.Collections.Specialized.ListDictionary"/>)
        /// containing the mappings between the given tableColumns</returns>
        public ListDictionary GetDictionaryList(DataItem qDataItem, int nColumnKey, int nColumnValue, int nColumnSortKey)
        {
            // The item's row holds the name of its lookup table in the pointer column. If the item
            // has no row, dr[0] throws IndexOutOfRangeException.
            DataRow[] dr = this.mainCostView.Table.Select( DB.ColumnDataID + "=" + ((int)qDataItem).ToString() );
            string sLookupTable = dr[0][DB.ColumnPointer].ToString();
            DataTable dt = this.qDataSets[dr[0][DB.ColumnPointer].ToString()];

            DataRow[] drTable;
            // A sort key of -1 falls back to the LookUpRowID column, so the lookup table must have
            // that column.
            if (nColumnSortKey > -1)
            {
                DBReader.MetaData mdSort = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(sLookupTable)], nColumnSortKey);
                drTable = dt.Select("", mdSort.ColumnName + " ASC");
            }
            else
            {
                drTable = dt.Select("", "LookUpRowID ASC");
            }

            DBReader.MetaData mdKey = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(sLookupTable)], nColumnKey);
            DBReader.MetaData mdValue = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(sLookupTable)], nColumnValue);
            
            // If a metadata column name is not found among the table columns, the index stays 0
            // and the first column is used.
            int iLookupKeyColumn = 0;
            int iLookupValueColumn = 0;
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                if (dt.Columns[c].ColumnName == mdKey.ColumnName)
                {
                    iLookupKeyColumn = c;
                }
                if (dt.Columns[c].ColumnName == mdValue.ColumnName)
                {
                    iLookupValueColumn = c;
                }
            }

            ListDictionary returnval = new ListDictionary();
            // The loop count comes from the table, while the rows come from the sorted Select.
            // Both cover every row because the filter is empty. A repeated key makes
            // ListDictionary.Add throw ArgumentException.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                returnval.Add(drTable[i][iLookupKeyColumn].ToString(), drTable[i][iLookupValueColumn].ToString());
            }
            return returnval;
        }

        /// <summary>
        /// Checks to see if the item exists but its value is null
        /// </summary>
        /// <param name="qDataItem">The item to check</param>
        /// <param name="qunid">The qunit category to check the item in</param>
        /// <returns>True if it exists and is null false otherwise</returns>
        private bool IsDataItemNull(DataItem qDataItem, QUnitID qunid)
        {
            try
            {
                // A row whose value is DBNull counts as null without attempting a conversion.
                // Otherwise a full read is tried so that a null raised deeper still counts.
                int i = this.mainCostView.Find(qDataItem);
                if (i >= 0 && this.mainCostView[i][DB.ColumnDataValue] == DBNull.Value)
                {
                    return true;
                }

                this.GetItem(qDataItem, qunid);
                return false;
            }
            catch (UnitConversionException)
            {
                return false;
            }
            catch (DataIsNullException)
            {
                return true;
            }
        }

        /// <summary>
        /// Checks to see if the data item exists in the database
        /// </summary>
        /// <param name="qDataItem"></param>
        /// <param name="qunid"></param>
        /// <returns>True if it does not exist in the database, false otherwise</returns>
        private bool IsDataItemMissing(DataItem qDataItem, QUnitID qunid)
        {
            try
            {
                int i = this.mainCostView.Find(qDataItem);
                // A present row with a null value counts as existing. Only DataNotFoundException
                // from GetItem marks the item as missing; other exception types propagate.
                if (i >= 0 && this.mainCostView[i][DB.ColumnDataValue] == DBNull.Value)
                {
                    return false;
                }

                this.GetItem(qDataItem, qunid);
                return false;
            }
            catch (DataIsNullException)
            {
                // Means it exists but it is empty
                return false;
            }
            catch (UnitConversionException)
            {
                // This is no longer a valid data item
                return false;
            }
            catch (DataNotFoundException)
            {
                // This exception was indeed fired because the data item is missing
                return true;
            }
        }


        /// <summary>
        /// Redirect call
        /// </summary>
        /// <param name="BasinId"></param>
        /// <param name="BasinDataToGet"></param>
        /// <param name="offshore"></param>
        /// <returns></returns>
        public object GetDefaultBasinData(int BasinId, BasinDefaultItem BasinDataToGet, bool offshore)
        {
            DataTable dt;

            if (offshore)
            {
                dt = this.qDataSets["BasinDefaults"];
            }
            else
            {
                dt = this.qDataSets["BasinDefaultsOnshore"];
            }
            
            if (BasinId != -1)
            {
                // The filter is set on the shared default view and stays on it. With BasinId -1 no
                // filter is set here, so the view shows whatever filter it already has, and row 0
                // of that view is read.
                dt.DefaultView.RowFilter = "BasinID=" + BasinId.ToString();
            }
            DataView dv = dt.DefaultView;
            

            string colName;
            colName = this.GetBasinDataColumnName(BasinDataToGet);
            object retVal;
            try
            {
                // Only the first row that passes the filter is used. An empty view or an unknown
                // column is reported as DataNotFoundException.
                retVal = dv[0][colName];
            }
            catch (Exception exce)
            {
                throw new DataNotFoundException("Default basin data " + BasinDataToGet.ToString() + " in basin ID " + BasinId.ToString() + " could not be found.", exce);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the database column name for a given <see cref="BasinDefaultItem">item of default basin data</see>.
        /// </summary>
        /// <param name="BasinDataToGet"><see cref="BasinDefaultItem"/></param>
        /// <returns>Database column name</returns>
        private string GetBasinDataColumnName(BasinDefaultItem BasinDataToGet)
        {
            string colName;
            switch (BasinDataToGet)
            {
                case BasinDefaultItem.MainProductID:
                    colName = "MainProductID";
                    break;
                case BasinDefaultItem.OilReserves:
                    colName = "OilReserves";
                    break;
                case BasinDefaultItem.GasReserves:
                    colName = "GasReserves";
                    break;
                case BasinDefaultItem.GOR:
                    colName = "GOR";
                    break;
                case BasinDefaultItem.LGR:
                    colName = "LGR";
                    break;
                case BasinDefaultItem.ResDepthTop:
                    colName = "ReservoirDepth_Top";
                    break;
                case BasinDefaultItem.NetThick:
                    colName = "Net Thickness";
                    break;
                case BasinDefaultItem.ResPressure:
                    colName = "ReservoirPressure";
                    break;
                case BasinDefaultItem.ResLength:
                    colName = "ReservoirLength";
                    break;
                case BasinDefaultItem.ResWidth:
                    colName = "ReservoirWidth";
                    break;
                case BasinDefaultItem.OilWellProdLow:
                    colName = "OilWellProductivityLow";
                    break;
                case BasinDefaultItem.OilPeakWellFlowLow:
                    colName = "OilPeakWellFlowLow";
                    break;
                case BasinDefaultItem.GasWellProdLow:
                    colName = "GasWellProductivityLow";
                    break;
                case BasinDefaultItem.GasPeakWellFlowLow:
                    colName = "GasPeakWellFlowLow";
                    break;
                case BasinDefaultItem.OilWellProdMed:
                    colName = "OilWellProductivityMedium";
                    break;
                case BasinDefaultItem.OilPeakWellFlowMed:
                    colName = "OilPeakWellFlowMedium";
                    break;
                case BasinDefaultItem.GasWellProdMed:
                    colName = "GasWellProductivityMedium";
                    break;
                case BasinDefaultItem.GasPeakWellFlowMed:
                    colName = "GasPeakWellFlowMedium";
                    break;
                case BasinDefaultItem.OilWellProdHigh:
                    colName = "OilWellProductivityHigh";
                    break;
                case BasinDefaultItem.OilPeakWellFlowHigh:
                    colName = "OilPeakWellFlowHigh";
                    break;
                case BasinDefaultItem.GasWellProdHigh:
                    colName = "GasWellProductivityHigh";
                    break;
                case BasinDefaultItem.GasPeakWellFlowHigh:
                    colName = "GasPeakWellFlowHigh";
                    break;
                case BasinDefaultItem.OilDensity:
                    colName = "OilDensity";
                    break;
                case BasinDefaultItem.CO2Content:
                    colName = "CO2Content";
                    break;
                case BasinDefaultItem.H2SContent:
                    colName = "H2SContent";
                    break;
                case BasinDefaultItem.WaterDepth:
                    colName = "WaterDepth";
                    break;
                case BasinDefaultItem.MinMonthlyAmbientTemperature:
                    colName = "AmbientTempMin";
                    break;
                case BasinDefaultItem.MaxMonthlyAmbientTemperature:
                    colName = "AmbientTempMax";
                    break;
                case BasinDefaultItem.ElectricalGenerationEmissions:
                    colName = "EnergyEmissions";
                    break;
                // Only the items listed here map to columns, and any other BasinDefaultItem is
                // rejected.
                default:
                    throw new ArgumentOutOfRangeException("BasinDataToGet", BasinDataToGet, "Unknown item of basin data requested.");
            }
            return colName;
        }

        /// <summary>
        /// Gets the default basin details from the database
        /// </summary>
        /// <param name="BasinId">The basin ID from database</param>
        /// <param name="BasinDataToGet">Data item ID</param>
        /// <param name="RequiredUnitCat">Required unit from unit cat</param>
        /// <param name="RequiredUnit">Required unit</param>
        /// <returns>Value</returns>
        public double GetDefaultBasinData(int BasinId, BasinDefaultItem BasinDataToGet, QUnitCategoryID RequiredUnitCat, QUnitID RequiredUnit, bool offshore)
        {
            object valNotDefined = this.GetDefaultBasinData(BasinId, BasinDataToGet, offshore);
            double retVal;
            try
            {
                // The stored value is parsed from its text form with the current culture, so a
                // DBNull (empty text) fails and is reported as not found.
                retVal = Double.Parse(valNotDefined.ToString());
                // The unit row is found by position: the enum value minus 3 indexes the default
                // view of BasinDefaultUnit, and column 4 holds the unit ID. An item with enum
                // value 3 reads row 0. Reordering either the enum or that table changes which unit
                // is applied.
                QUnitID unit = (QUnitID) this.qDataSets["BasinDefaultUnit"].DefaultView[(int) BasinDataToGet - 3][4];

                retVal = CoreUnitDatabase.Convert(RequiredUnitCat, unit, RequiredUnit, retVal);
            }
            catch (Exception exce)
            {
                throw new DataNotFoundException("Default basin data " + BasinDataToGet.ToString() + " in basin ID " + BasinId.ToString() + " could not be found.", exce);
            }
            return retVal;
        }

        /// <summary>
        /// Returns a <see cref="System.Collections.Specialized.ListDictionary"/> of key:value 
        /// pairs from a specified table for key and value columns above, e.g.
        /// <code>
        /// SELECT [+ValueColumnID+] FROM [+Table+] WHERE [+FilterColumnID+] = [+FilterValue+]
        /// </code>
        /// </summary>
        /// <param name="tableName">The lookup table in the cost database.</param>
        /// <param name="nColumntoreturn">The 'value' column.</param>
        /// <param name="nFilter">The filter value to apply to the lookup table.</param>
        /// <param name="sFiltercolumn">The column with which to filter the table.</param>
        /// <returns>Key:Value table e.g. OilLevelOfTechKnow &lt;LookUpTypes,LOT.Name&gt;</returns>
        public ListDictionary GetFilteredList(string tableName, int nColumntoreturn, int nFilter, string sFiltercolumn)
        {
            DataTable dt = this.qDataSets[tableName];

            ListDictionary returnval = new ListDictionary();

            // A filter of -1 leaves the default view's filter as it is. A filter value sets it on
            // the shared view, where it stays for later callers.
            if (nFilter != -1)
            {
                dt.DefaultView.RowFilter = sFiltercolumn + "=" + nFilter.ToString();
            }
            DataView dv = dt.DefaultView;
            for (int i = 0; i < dv.Count; i++)
            {
                // Column 0 is the key, and the value comes from nColumntoreturn. A repeated key
                // makes ListDictionary.Add throw.
                returnval.Add(dv[i][0], dv[i][nColumntoreturn]);
            }
            return returnval;
        }


        /// <summary>
        /// Returns a <see cref="System.Collections.Specialized.ListDictionary"/> of key:value 
        /// pairs from a specified table for key and value columns above, e.g.
        /// <code>
        /// SELECT [+ValueColumnID+] FROM [+Table+] WHERE [+FilterColumnID+] = [+FilterValue+]
        /// </code>
        /// </summary>
        /// <param name="tableName">The lookup table in the cost database.</param>
        /// <param name="nColumntoreturn">The 'value' column.</param>
        /// <param name="nFilter">The filter value to apply to the lookup table.</param>
        /// <param name="sFiltercolumn">The column with which to filter the table.</param>
        /// <param name="showLegacyEntries"></param>
        /// <returns>Key:Value table e.g. OilLevelOfTechKnow &lt;LookUpTypes,LOT.Name&gt;</returns>
        public ListDictionary GetFilteredList(string tableName, int nColumntoreturn, int nFilter, string sFiltercolumn, bool showLegacyEntries)
        {
            if (showLegacyEntries)
            {
                // we don't need to filter the table for legacy options
                return this.GetFilteredList(tableName, nColumntoreturn, nFilter, sFiltercolumn);
            }
            else
            {
                DataTable dt = this.qDataSets[tableName];

                ListDictionary returnval = new ListDictionary();

                if (nFilter != -1)
                {
                    dt.DefaultView.RowFilter = sFiltercolumn + "=" + nFilter.ToString();
                }

                // Here showLegacyEntries is always false, so the clause is
                // DisallowProjectCreation=False. It is appended to any existing filter of the shared
                // view, in a view of its own.
                string legacyFilter = "DisallowProjectCreation=" + showLegacyEntries.ToString();
                string filter = dt.DefaultView.RowFilter;
                DataView dv = new DataView(dt, String.IsNullOrEmpty(filter) ? legacyFilter : filter + " and " + legacyFilter, dt.DefaultView.Sort, DataViewRowState.CurrentRows);

                for (int i = 0; i < dv.Count; i++)
                {
                    returnval.Add(dv[i][0], dv[i][nColumntoreturn]);
                }
                return returnval;
            }
        }

        /// <summary>
        /// Returns the Currency Name from the Contracting Strategy table.
        /// </summary>
        /// <returns>Currency Name.</returns>
        public string GetCurrencyName()
        {
            DataView dv = this.qDataSets["Overall"].DefaultView;

            string returnVal;
            // An empty Overall table yields an empty string instead of an exception;
            // GetContractingStrategyName and GetCurrencySymbol do the same.
            if (dv.Count > 0)
            {
                returnVal = dv[0]["CurrencyName"].ToString();
            }
            else
            {
                returnVal = "";
            }
            return returnVal;
        }

        /// <summary>
        /// Used to return the name of the current Contacting Strage defined for this field/country
        /// </summary>
        /// <returns>A string representing the name of the Contracting Stratgey</returns>
        public string GetContractingStrategyName()
        {
            DataView dv = this.qDataSets["Overall"].DefaultView;

            string returnVal;
            if (dv.Count > 0)
            {
                returnVal = dv[0]["ContractingStrategyName"].ToString();
            }
            else
            {
                returnVal = "";
            }
            return returnVal;
        }

        /// <summary>
        /// Gets the currency symbol using the dataset.
        /// </summary>
        /// <returns>The currency symbol for the current base of Inflation Database.</returns>
        public string GetCurrencySymbol()
        {
            DataView dv = this.qDataSets["Overall"].DefaultView;

            string returnVal;
            if (dv.Count > 0)
            {
                returnVal = dv[0]["CurrencySymbol"].ToString();
            }
            else
            {
                returnVal = "";
            }

            return returnVal;
        }

        #region Contracting Strategies

        /// <summary>
        /// Gets the default procurement strategy for an offshore cost centre.
        /// </summary>
        /// <param name="costCentreName">The name of the cost database cost centre.</param>
        /// <param name="country">The country for which to return default values.</param>
        /// <returns>The default procurement strategy for the offshore cost centre.</returns>
        public string GetDefaultContractingStrategyOffshore(string costCentreName, string country, bool offshore)
        {
            string returnVal = "";
            // An unknown cost centre name returns an empty string without touching the database.
            switch (costCentreName)
            {
                case "Contingency_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreContingency, country, offshore);
                    break;
                case "Equipment_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreEquipment, country, offshore);
                    break;
                case "Materials_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreMaterials, country, offshore);
                    break;
                case "Fabrication_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreFabrication, country, offshore);
                    break;
                case "Linepipe_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreLinePipe, country, offshore);
                    break;
                case "Installation_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreInstallation, country, offshore);
                    break;
                case "DesMan_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreDesMan, country, offshore);
                    break;
                case "Opex_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreOpex, country, offshore);
                    break;
                case "Certification_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreCertification, country, offshore);
                    break;
                case "Freight_OFF":
                    returnVal = this.GetDefaultContractingStrategyOffshore(CostCentresOffshore.CostCentreOffshoreFreight, country, offshore);
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// Gets the default procurement strategy for the specified cost centre.
        /// </summary>
        /// <param name="costCentre">The cost centre to determine procurement strategy for.</param>
        /// <param name="country">The country for which to determine the procurement strategy.</param>
        /// <param name="offshoreCase">True is offshore case else onshore.</param>
        /// <returns>The procurement strategy for the specified cost centre.</returns>
        public string GetDefaultContractingStrategyOffshore(CostCentresOffshore costCentre, string country, bool offshoreCase)
        {
            DataRow dr = this.GetCountryRowForProcurementStrategy(country, offshoreCase);
            int defaultRegion = 0;
            // A row with errors leaves the region at 0, and the name lookup then returns whatever
            // region has ID 0, or an empty string if none does.
            if (!dr.HasErrors)
            {
                switch (costCentre)
                {
                    case CostCentresOffshore.CostCentreOffshoreContingency:
                        defaultRegion = (int)dr["Contingency_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreEquipment:
                        defaultRegion = (int)dr["Equipment_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreMaterials:
                        defaultRegion = (int)dr["Materials_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreFabrication:
                        defaultRegion = (int)dr["Fabrication_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreLinePipe:
                        defaultRegion = (int)dr["Linepipe_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreInstallation:
                        defaultRegion = (int)dr["Installation_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreDesMan:
                        defaultRegion = (int)dr["DesMan_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreOpex:
                        defaultRegion = (int)dr["Opex_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreCertification:
                        defaultRegion = (int)dr["Certification_OFF"];
                        break;
                    case CostCentresOffshore.CostCentreOffshoreFreight:
                        defaultRegion = (int)dr["Freight_OFF"];
                        break;
                }
            }

            // Offshore cost centres resolve to region names from QuestorRegion, and onshore ones
            // from QuestorOnshoreRegion.
            return this.GetQuestorRegion(defaultRegion);
        }

        /// <summary>
        /// Returns the default onshore terrain ID stored in the country's row, taken from the
        /// offshore or onshore defaults table according to offshoreCase.
        /// </summary>
        public int GetDefaultTerrainType(string country, bool offshoreCase)
        {
            DataRow dr = this.GetCountryRowForProcurementStrategy(country, offshoreCase);
            // The terrain column is cast directly, so a DBNull value throws InvalidCastException.
            int defaultRegion = (int) dr["OnshoreTerrain"];

            return defaultRegion;
        }

        /// <summary>
        /// Gets the default procurement strategy for the specified cost centre.
        /// </summary>
        /// <param name="costCentre">The cost centre to determine procurement strategy for.</param>
        /// <param name="country">The country for which to determine the procurement strategy.</param>
        /// <param name="offshoreCase">True is offshore case else onshore.</param>
        /// <returns>The procurement strategy for the specified cost centre.</returns>
        public string GetDefaultContractingStrategyOnshore(CostCentresOnshore costCentre, string country, bool offshoreCase)
        {
            DataRow dr = this.GetCountryRowForProcurementStrategy(country, offshoreCase);
            int defaultRegion = 0;
            if (!dr.HasErrors)
            {
                switch (costCentre)
                {
                    case CostCentresOnshore.CostCentreOnshoreContingency:
                        defaultRegion = (int)dr["Contingency_ON"];
                        break;
                    case CostCentresOnshore.CostCentreOnshoreEquipment:
                        defaultRegion = (int)dr["Equipment_ON"];
                        break;
                    case CostCentresOnshore.CostCentreOnshoreMaterials:
                        defaultRegion = (int)dr["Materials_ON"];
                        break;
                    case CostCentresOnshore.CostCentreOnshoreFabrication:
                        defaultRegion = (int)dr["Fabrication_ON"];
                        break;
                    case CostCentresOnshore.CostCentreOnshoreLinePipe:
                        defaultRegion = (int)dr["Linepipe_ON"];
                        break;
                    case CostCentresOnshore.CostCentreOnshoreConstruction:
                        defaultRegion = (int)dr["Construction_ON"];
                        break;
                    case CostCentresOnshore.CostCentreOnshoreManagement:
                        defaultRegion = (int)dr["DesMan_ON"];
                        break;
                    case CostCentresOnshore.CostCentreOnshoreCertification:
                        defaultRegion = (int)dr["Certification_ON"];
                        break;
                    case CostCentresOnshore.CostCentreOnshoreOpex:
                        defaultRegion = (int)dr["Opex_ON"];
                        break;
                }
            }

            return this.GetQuestorOnshoreRegion(defaultRegion);
        }

        /// <summary>
        /// Gets the default procurement strategy for an onshore cost centre.
        /// </summary>
        /// <param name="costCentreName">The name of the onshore cost centre.</param>
        /// <param name="country">The country for which to get default values.</param>
        /// <returns>The default procurement strategy of the specified onshore cost centre.</returns>
        public string GetDefaultContractingStrategyOnshore(string costCentreName, string country, bool offshore)
        {
            string returnVal = "";
            // An unknown cost centre name returns an empty string. DesMan_ON maps to the
            // management cost centre.
            switch (costCentreName)
            {
                case "Contingency_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreContingency, country, offshore);
                    break;
                case "Equipment_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreEquipment, country, offshore);
                    break;
                case "Materials_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreMaterials, country, offshore);
                    break;
                case "Fabrication_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreFabrication, country, offshore);
                    break;
                case "Linepipe_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreLinePipe, country, offshore);
                    break;
                case "Construction_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreConstruction, country, offshore);
                    break;
                case "DesMan_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreManagement, country, offshore);
                    break;
                case "Certification_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreCertification, country, offshore);
                    break;
                case "Opex_ON":
                    returnVal = this.GetDefaultContractingStrategyOnshore(CostCentresOnshore.CostCentreOnshoreOpex, country, offshore);
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// Gets a cost database table based on choosing FALSE for <paramref name="offshoreCase">offshoreCase</paramref>.
        /// </summary>
        /// <param name="country"></param>
        /// <param name="offshoreCase"></param>
        /// <returns></returns>
        private DataRow GetCountryRowForProcurementStrategy(string country, bool offshoreCase)
        {
            string tableName;
            if (offshoreCase)
            {
                tableName = "DefaultCostDatabasesOffshore";
            }
            else
            {
                tableName = "DefaultCostDatabasesOnshore";
            }

            // The country is passed through HelperSQL.SafeCondition before going into the quoted
            // filter. An unknown country gives an empty array, so [0] throws
            // IndexOutOfRangeException. With duplicates, the first row wins.
            return this.qDataSets[tableName].Select("CountryName = '"+HelperSQL.SafeCondition(country)+"'")[0];
        }

        /// <summary>
        /// Converts a regionID to a region name
        /// </summary>
        /// <param name="regionID">The regionID</param>
        /// <returns>The region's name</returns>
        private string GetQuestorRegion(int regionID)
        {
            DataTable dt = this.qDataSets["QuestorRegion"];
            string regionName = "";

            // The loop does not stop at the first match, so with duplicate IDs the last row wins.
            // An unknown ID gives an empty string.
            foreach (DataRow dr in dt.Rows)
            {
                if ((int)dr["QuestorRegionID"] == regionID)
                {
                    regionName = dr["QuestorRegionName"].ToString();
                }
            }

            return regionName;
        }

        /// <summary>
        /// Converts a regionID to a region name
        /// </summary>
        /// <param name="regionID">The regionID</param>
        /// <returns>The region's name</returns>
        private string GetQuestorOnshoreRegion(int regionID)
        {
            DataTable dt = this.qDataSets["QuestorOnshoreRegion"];
            string regionName = "";

            foreach (DataRow dr in dt.Rows)
            {
                if ((int)dr["QuestorRegionID"] == regionID)
                {
                    regionName = dr["QuestorRegionName"].ToString();
                }
            }

            return regionName;
        }

        #endregion
        #region Cost Data

        /// <summary>
        /// Returns the filename of the Cost database given the region name.
        /// </summary>
        /// <param name="region">Region name.</param>
        /// <param name="offshore">Flag to determine which filename prefix to use.</param>
        /// <returns>Cost database filename appended to DLL path location.</returns>
        public string GetQuestorCostDBFilename(string region, bool offshore)
        {
            DataTable dt = this.qDataSets["QuestorRegion"];
            string fileSuffix = ".qfc";
            string filePrefix = "OffCost";

            if (!offshore)
            {
                dt = this.qDataSets["QuestorOnshoreRegion"];
                fileSuffix = ".qnc";
                filePrefix = "OnCost";
            }

            string sSortFileName = "";
            foreach ( DataRow dr in dt.Rows )
            {
                // The comparison is exact and case-sensitive, and the first matching row wins.
                if ( dr["QuestorRegionName"].ToString() == region )
                {
                    sSortFileName = dr["RegionFilename"].ToString();
                    break;
                }
            }

            // backwards compatibility for improper file save names which would not work on UNIX filesystems
            if ((offshore) && (sSortFileName.Length == 0) && (this.IsRegionNameOldOffshoreSAmerica(region)))
            {
                sSortFileName = DBReader.RegionAbbrSAmerica;
            }

            // return the file name if found, else throw an ApplicationException
            if (sSortFileName != "")
            {
                // Cost files are resolved under a CostData folder beside this assembly, not beside
                // the working directory. For example, offshore region file X gives
                // CostData\OffCostX.qfc.
                string assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string facDir = "CostData";
                string facPath = Path.Combine(assemblyLocation, facDir);
                string facFilename = filePrefix + sSortFileName + fileSuffix;

                return Path.Combine(facPath, facFilename);
            }
            else
            {
                throw new ApplicationException("Region " + region + " was not found in "+dt.TableName+".");
            }
        }

        /// <summary>
        /// Gets a regional technical database filename.
        /// </summary>
        /// <param name="country">The country to retrieve the technical database name for.</param>
        /// <param name="currentProjectOffshore"></param>
        /// <param name="primaryProjectOffshore"></param>
        /// <returns>The full Questor regional technical database name for a country.</returns>
        public string GetQuestorTechDBFilename(string country, bool currentProjectOffshore, bool primaryProjectOffshore)
        {
            // The country row is chosen by the primary project's offshore flag, while the column
            // and region table follow the current project's flag, so an onshore project can sit
            // inside an offshore primary project.
            DataRow dr = this.GetCountryRowForProcurementStrategy(country, primaryProjectOffshore);
            string technicalDataColumn = "TechnicalDataRegion_OFF";
            string regionTable = "QuestorRegion";
            string dbTypePrefix = "Off";
            string fileSuffix = ".qft";

            if (!currentProjectOffshore)
            {
                technicalDataColumn = "TechnicalDataRegion_ON";
                dbTypePrefix = "On";
                fileSuffix = ".qnt";
                regionTable = "QuestorOnshoreRegion";
            }

            int tdbRegionID = (int)dr[technicalDataColumn];
            DataRow[] drs = this.qDataSets[regionTable].Select("QuestorRegionID = " + tdbRegionID.ToString());
            // An unknown region ID gives no rows, so drs[0] throws IndexOutOfRangeException before
            // the empty-name check below can run.
            string tdbRegionFilename = drs[0]["RegionFilename"].ToString();

            string assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string tecDirName = "TechData";
            string tecDir = Path.Combine(assemblyLocation, tecDirName);
            // For example, onshore region file X gives TechData\OnTechX.qnt.
            string tecDBfilename = dbTypePrefix + "Tech" + tdbRegionFilename + fileSuffix;

            string tdbRegionFullPath = Path.Combine(tecDir, tecDBfilename);

            if (tdbRegionFilename == "")
            {
                throw new ApplicationException("Country " + country + " was not found in " + dr.Table.TableName + ".");
            }
            else
            {
                return tdbRegionFullPath;
            }
        }

        /// <summary>
        /// Gets a regional technical database name.
        /// </summary>
        /// <param name="country">The country to get the technical database name for.</param>
        /// <returns>The regional technical database name (not the full path to it).</returns>
        public string GetQuestorTechDBName(string country, bool currentProjectOffshore, bool primaryProjectOffshore)
        {
            DataRow dr = this.GetCountryRowForProcurementStrategy(country, primaryProjectOffshore);
            string technicalDataColumn = "TechnicalDataRegion_OFF";
            string regionTable = "QuestorRegion";
            if (!currentProjectOffshore)
            {
                technicalDataColumn = "TechnicalDataRegion_ON";
                regionTable = "QuestorOnshoreRegion";
            }

            int tdbRegionID = (int)dr[technicalDataColumn];
            // As in GetQuestorTechDBFilename, an unknown region ID throws on drs[0] rather than
            // reaching the empty-name check.
            DataRow[] drs = this.qDataSets[regionTable].Select("QuestorRegionID = " + tdbRegionID.ToString());
            string tdbRegionName = drs[0]["QuestorRegionName"].ToString();
            
            if (tdbRegionName == "")
            {
                throw new ApplicationException("Country " + country + " was not found in " + dr.Table.TableName+ ".");
            }
            else
            {
                return tdbRegionName;
            }
        }

        /// <summary>
        /// Helper function for quickly locating a technical database for given region.
        /// </summary>
        /// <param name="region">The name of the region for which to locate the technical database.</param>
        /// <param name="offshore">Whether it is the offshore technical database to return. If FALSE it is 
        /// the onshore technical database that will be located.</param>
        /// <returns>Technical database filename with full path.</returns>
        public string GetTechDBFilenameFromRegion(string region, bool offshore)
        {
            DataTable dt = this.qDataSets["QuestorRegion"];
            string dbTypePrefix = "Off";
            string fileSuffix = ".qft";
            if (!offshore)
            {
                dbTypePrefix = "On";
                dt = this.qDataSets["QuestorOnshoreRegion"];
                fileSuffix = ".qnt";
            }
            
            string regionFilename = "";
            foreach( DataRow dr in dt.Rows )
            {
                if( dr["QuestorRegionName"].ToString() == region )
                {
                    regionFilename = dr["RegionFilename"].ToString();
                    break;
                }
            }

            // backwards compatibility for improper file save names which would not work on UNIX filesystems
            if ((offshore) && (regionFilename.Length == 0) && (this.IsRegionNameOldOffshoreSAmerica(region)))
            {
                regionFilename = DBReader.RegionAbbrSAmerica;
            }

            if (regionFilename.Length == 0)
            {
                throw new ApplicationException("Regional technical database: Cannot find '" + region + "' in '"+ dt.TableName +"' table of project defaults database.");
            }
            else
            {
                // The path is built the same way as in GetQuestorTechDBFilename, but from the
                // region name instead of a country.
                return Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "TechData"), dbTypePrefix + "Tech" + regionFilename + fileSuffix);
            }
        }

        /// <summary>
        /// Compares the region name to "S. America" ignoring case, under the invariant culture.
        /// </summary>
        private bool IsRegionNameOldOffshoreSAmerica(string RegionName)
        {
            return (String.Compare(RegionName, "S. America", true, CultureInfo.InvariantCulture) == 0);
        }

        /// <summary>
        /// Returns onshore terrain types as <see cref="ListDictionary"/> interpretable by a
        /// DropDownList.
        /// </summary>
        /// <returns>Onshore Terrain Values as a ListDictionary</returns>
        public ListDictionary GetOnshoreTerrainTypes()
        {
            DataTable dt = this.qDataSets["OnshoreTerrain"];
            ListDictionary ldTerrain = new ListDictionary();

            foreach (DataRow dr in dt.Rows)
            {
                ldTerrain.Add(dr["TerrainId"], dr["TerrainDescription"]);
            }

            return ldTerrain;
        }

        /// <summary>
        /// The sort column goes straight into the sort expression, so it must be a valid column
        /// name of the table.
        /// </summary>
        public DataRow[] GetRows(string tableName, string sortColumn, bool bAsc)
        {
            DataTable dt = this.qDataSets[tableName];
            if (bAsc)
            {
                return dt.Select("", sortColumn + " ASC");
            }
            else
            {
                return dt.Select("", sortColumn + " DESC");
            }
        }

        /// <summary>
        /// The value is quoted but not escaped, so a value containing a single quote breaks the
        /// filter expression.
        /// </summary>
        public DataRow[] GetRows(string tableName, string filterColumn, string filterValue)
        {
            DataTable dt = this.qDataSets[tableName];
            return dt.Select(filterColumn + "='" + filterValue + "'");
        }

        /// <summary>
        /// Numeric variant: the value is used unquoted.
        /// </summary>
        public DataRow[] GetRows(string tableName, string filterColumn, int filterValue)
        {
            DataTable dt = this.qDataSets[tableName];
            return dt.Select(filterColumn + "=" + filterValue.ToString());
        }

        #endregion

        /// <summary>
        /// Reads the default concept number from concept selection tables
        /// </summary>
        /// <param name="distToInfrastructure">Distance to Infrastructure</param>
        /// <param name="numberOfWells">Number of wells</param>
        /// <param name="waterDepth">Water depth</param>
        /// <param name="oil">Denotes whether the concept selection table to be used is for oil or gas production.</param>
        /// <returns>Default concept number</returns>
        public int ReadDefaultConcept(QValue distToInfrastructure, int numberOfWells, QValue waterDepth, bool oil)
        {
            string tablename;
            if (oil)
            {
                tablename = "OilConceptSelection";
            }
            else
            {
                tablename = "GasConceptSelection";
            }

            int concept;
            DataTable conceptSelection = this.qDataSets[tablename];

            // Water depth is compared in metres and distance in kilometres, so the table's bounds
            // must be stored in those units.
            double waterDepthMetres = waterDepth.ToDouble(QUnitID.Length_Metres);
            double distanceToInfrastructureMetres = distToInfrastructure.ToDouble(QUnitID.Length_Kilometres);


            // Each band is inclusive at its lower bound and exclusive at its upper bound, so a
            // value equal to one band's upper bound falls into the next band.
            string preWHFilter = "NumberOfWellsLower <= " + numberOfWells.ToString() + " AND NumberOfWellsUpper > " + numberOfWells.ToString();
            string postWHFilter = "WaterDepthLower <= " + HelperSQL.safeReal(waterDepthMetres) + " AND WaterDepthUpper > " + HelperSQL.safeReal(waterDepthMetres);
            string tiebackFilter = "DistanceToInfrastructureLower <= " + HelperSQL.safeReal(distanceToInfrastructureMetres) + " AND DistanceToInfrastructureUpper > " + HelperSQL.safeReal(distanceToInfrastructureMetres);
            
            string filter;
            double drilling0 = (double)conceptSelection.Compute("MIN(WaterDepthLower)", "");
            double drillingISum = (double)conceptSelection.Compute("MAX(WaterDepthUpper)", "");

            // Values outside the table's overall range are clamped to the edge bands. Below the
            // minimum the filter becomes lower bound <= min + 0.1, and above the maximum it
            // becomes upper bound >= max - 0.1. With a minimum of 0 m, a depth of -5 m selects
            // bands whose lower bound is at most 0.1.
            if (waterDepthMetres < drilling0)
            {
                postWHFilter = "WaterDepthLower <=" + HelperSQL.safeReal(drilling0 + 0.1);
            }
            else if (waterDepthMetres > drillingISum)
            {
                postWHFilter = "WaterDepthUpper >=" + HelperSQL.safeReal(drillingISum - 0.1);
            }

            double tieback0 = (double)conceptSelection.Compute("MIN(DistanceToInfrastructureLower)", "");
            double tiebackISum = (double)conceptSelection.Compute("MAX(DistanceToInfrastructureUpper)", "");

            if (distanceToInfrastructureMetres < tieback0)
            {
                tiebackFilter = "DistanceToInfrastructureLower <=" + HelperSQL.safeReal(tieback0 + 0.1);
            }
            else if (distanceToInfrastructureMetres > tiebackISum)
            {
                tiebackFilter = "DistanceToInfrastructureUpper >=" + HelperSQL.safeReal(tiebackISum - 0.1);
            }

            double presum0 = Convert.ToDouble(conceptSelection.Compute("MIN(NumberOfWellsLower)", ""));
            double presumISum = Convert.ToDouble(conceptSelection.Compute("MAX(NumberOfWellsUpper)", ""));

            // The same clamping applies to well counts, using the 0.1 margin although the counts
            // are integers.
            if (numberOfWells < presum0)
            {
                preWHFilter = "NumberOfWellsLower <=" + HelperSQL.safeReal(presum0 + 0.1);
            }
            else if (numberOfWells > presumISum)
            {
                preWHFilter = "NumberOfWellsUpper >=" + HelperSQL.safeReal(presumISum - 0.1);
            }

            filter = preWHFilter + " AND " + postWHFilter + " AND " + tiebackFilter;


            // Exactly one row must satisfy all three bands. Gaps give no match and overlaps give
            // several, and both throw DataNotFoundException.
            DataRow[] foundRow = conceptSelection.Select(filter);

            if (foundRow.Length == 1)
            {
                concept = (int)foundRow[0]["ConceptNumber"];
            }
            else 
            {
                if (foundRow.Length == 0)
                {
                   throw new DataNotFoundException("Cannot find matching concept for given data");
                }
                else if (foundRow.Length > 1)
                {
                    throw new DataNotFoundException("Found more than one matching concept for given data");
                }
                else
                {
                    throw new DataNotFoundException("Cannot find matching concept for given data");
                }
            }
            
            return concept;
        }

        /// <summary>
        /// Reads the concept name, description and component types and counts using the concept number 
        /// passed in.
        /// </summary>
        /// <param name="conceptNumber">The concept number.</param>
        /// <param name="oil">Denotes whether the concept is an oil or gas production concept.</param>
        /// <returns>The concept name, description and component counts.</returns>
        public ConceptInfo ReadConceptDetails(int conceptNumber, bool oil)
        {
            string tablename;
            ConceptInfo returnVal = new ConceptInfo();

            if (oil)
            {
                tablename = "OilConcept";
            }
            else
            {
                tablename = "GasConcept";
            }
                
            // The concept number must be unique in the table. Null text fields become empty
            // strings and null counts become 0.
            DataRow[] foundRow = this.qDataSets[tablename].Select("ConceptNumber = " + conceptNumber.ToString());

            if (foundRow.Length == 1)
            {
                returnVal.ID = conceptNumber;
                returnVal.Description = (foundRow[0]["ConceptDescription"] == System.DBNull.Value) ? "" : foundRow[0]["ConceptDescription"].ToString();
                returnVal.Name = (foundRow[0]["ConceptName"] == System.DBNull.Value) ? "" : foundRow[0]["ConceptName"].ToString();
                // Non-null count columns are cast directly to int, so they must be stored as
                // 32-bit integers.
                returnVal.DrillingCount = (foundRow[0]["Drilling"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["Drilling"];
                returnVal.GBSCount = (foundRow[0]["GBS"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["GBS"];
                returnVal.GBSType = (foundRow[0]["GBSType"] == System.DBNull.Value) ? "" : foundRow[0]["GBSType"].ToString();
                returnVal.JacketCount = (foundRow[0]["Jacket"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["Jacket"];
                returnVal.PrimaryExportMethod = (foundRow[0]["ExportMethod"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["ExportMethod"];
                returnVal.SecondaryExportMethod = (foundRow[0]["DisposalMethod"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["DisposalMethod"];
                returnVal.OtherTopsidesCount = (foundRow[0]["OtherTopsides"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["OtherTopsides"];
                returnVal.OtherTopsidesType = (foundRow[0]["OtherTopsidesType"] == System.DBNull.Value) ? "" : foundRow[0]["OtherTopsidesType"].ToString();
                returnVal.SemiCount = (foundRow[0]["SemiSub"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["SemiSub"];
                returnVal.SparBuoyCount = (foundRow[0]["SparBuoy"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["SparBuoy"];
                returnVal.SubseaCount = (foundRow[0]["Subsea"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["Subsea"];
                returnVal.TankerCount = (foundRow[0]["Tanker"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["Tanker"];
                returnVal.CylindricalHullCount = (foundRow[0]["CylindricalHull"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["CylindricalHull"];
                returnVal.TLPCount = (foundRow[0]["TLP"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["TLP"];
                returnVal.WellheadPlatformCount = (foundRow[0]["WellheadPlatforms"] == System.DBNull.Value) ? 0 : (int)foundRow[0]["WellheadPlatforms"];
                returnVal.WellheadPlatformType = (foundRow[0]["WellheadPlatformType"] == System.DBNull.Value) ? "" : foundRow[0]["WellheadPlatformType"].ToString();
            }
            else if (foundRow.Length > 1)
            {
                throw new DataNotFoundException("More than one record for " + conceptNumber.ToString() + " in " + tablename);
            }
            else 
            {
                throw new DataNotFoundException("Cannot find data for " + conceptNumber.ToString() + " in " + tablename);
            }
            
            return returnVal;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Helper function that returns the cost main view table
        /// </summary>
        /// <returns>Dataview of the cost main view table</returns>
        protected DataView BuildmainCostView()
        {
            DataTable dt = this.qDataSets[DB.CostTable];
            // The view is sorted on the data ID column, which GetItem's Find relies on. It covers
            // current rows only, so deleted rows are excluded.
            return (new DataView(dt, "", dt.Columns[DB.ColumnDataID].ColumnName, DataViewRowState.CurrentRows));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Reads a value from a cost database table by matching a string and converts it to the return unit.
        /// </summary>
        /// <param name="tableName">The table to read from.</param>
        /// <param name="sValueToMatch">The value to match.</param>
        /// <param name="nColumnToMatchID">The column to query.</param>
        /// <param name="nColumnToReturnID">The column from which to read a value.</param>
        /// <param name="returnUnit">The unit of the returned value.</param>
        /// <returns>The matched value in the return unit.</returns>
        private double ReadTable(string tableName, string sValueToMatch, int nColumnToMatchID, int nColumnToReturnID, QUnitID returnUnit)
        {
            // The string match is converted into the return unit, using the rate conversion for
            // currency columns and the plain conversion otherwise. Unlike GetItem, the result is
            // not rounded.
            DBReader.MetaData mdColMatch = new MetaData(this.qDataSets[DB.MetaTableName(tableName)], nColumnToMatchID);
            string sColToMatch = mdColMatch.ColumnName;
            LookupTypes lookUp = (LookupTypes)mdColMatch.LookupID;

            mdColMatch.ColumnEnum = nColumnToReturnID;
            string returnCol = mdColMatch.ColumnName;
            bool isCurrency = mdColMatch.IsCurrency;

            DBReader.Table table = new Table(this.qDataSets[tableName], sColToMatch, returnCol, sValueToMatch);
            table.Lookup = lookUp;
            // Match returns 0 when a string or exact match finds no row, and that 0 is still
            // passed through unit conversion.
            double retVal = table.Match();

            QUnitID dbUnitID = (QUnitID)mdColMatch.UnitID;
            QUnitCategoryID unitCategoryID = (QUnitCategoryID)mdColMatch.UnitType;
            try
            {
                QUnitCategory unitCategory =
                    CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategoryID);

                if (isCurrency)
                {
                    retVal = unitCategory.ConvertUnitRate(dbUnitID, returnUnit, retVal);
                }
                else
                {
                    retVal = unitCategory.Convert(dbUnitID, returnUnit, retVal);
                }
            }
            catch (Exception exce)
            {
                throw new UnitConversionException("Error converting units for column " + mdColMatch.ColumnName + " from Unit (" + dbUnitID.ToString() + ") to Unit (" + returnUnit.ToString() + ") in UnitCategory (" + unitCategoryID.ToString() + ")", exce);
            }

            return retVal;
        }

        /// <summary>
        /// Reads a value from a cost database table by matching a number, without unit conversion.
        /// </summary>
        /// <param name="tableName">The table to read from.</param>
        /// <param name="dValueToMatch">The value to match.</param>
        /// <param name="nColumnToMatchID">The column to query.</param>
        /// <param name="nColumnToReturnID">The column from which to read a value.</param>
        /// <returns>The matched value.</returns>
        private double ReadTable(string tableName, double dValueToMatch, int nColumnToMatchID, int nColumnToReturnID)
        {
            // With both units Unknown, the input and the result are passed to the unit category as
            // Unknown.
            return this.ReadTable(tableName, dValueToMatch, nColumnToMatchID, QUnitID.Dimensionless_Dimensionless, nColumnToReturnID, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Reads a value from a cost database table by matching a number and converts it to the return unit.
        /// </summary>
        /// <param name="tableName">The table to read from.</param>
        /// <param name="dValueToMatch">The value to match.</param>
        /// <param name="nColumnToMatchID">The column to query.</param>
        /// <param name="nColumnToReturnID">The column from which to read a value.</param>
        /// <param name="returnUnit">The unit of the returned value.</param>
        /// <returns>The matched value in the return unit.</returns>
        private double ReadTable(string tableName, double dValueToMatch, int nColumnToMatchID, int nColumnToReturnID, QUnitID returnUnit)
        {
            return this.ReadTable(tableName, dValueToMatch, nColumnToMatchID, QUnitID.Dimensionless_Dimensionless, nColumnToReturnID, returnUnit);
        }

        /// <summary>
        /// Reads a value from a cost database table by matching a number given in the source unit
        /// and converts the result to the return unit.
        /// </summary>
        /// <param name="tableName">The table to read from.</param>
        /// <param name="dValueToMatch">The value to match.</param>
        /// <param name="nColumnToMatchID">The column to query.</param>
        /// <param name="sourceUnit">The unit of <paramref name="dValueToMatch"/>.</param>
        /// <param name="nColumnToReturnID">The column from which to read a value.</param>
        /// <param name="returnUnit">The unit of the returned value.</param>
        /// <returns>The matched value in the return unit.</returns>
        private double ReadTable(string tableName, double dValueToMatch, int nColumnToMatchID, QUnitID sourceUnit, int nColumnToReturnID, QUnitID returnUnit)
        {
            DBReader.MetaData mdColMatch = new DBReader.MetaData(this.qDataSets[DB.MetaTableName(tableName)], nColumnToMatchID);
            string sColToMatch = mdColMatch.ColumnName;
            LookupTypes lookUp = (LookupTypes)mdColMatch.LookupID;

            QUnitID dbUnitID = (QUnitID)mdColMatch.UnitID;
            QUnitCategoryID dbUnitTypeID = (QUnitCategoryID)mdColMatch.UnitType;

            QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(dbUnitTypeID);
            try
            {
                // The match value is first converted from the caller's unit into the column's
                // stored unit, so table bounds are always compared in database units.
                dValueToMatch = unitCategory.Convert(sourceUnit, dbUnitID, dValueToMatch);
            }
            catch (Exception exce)
            {
                throw new UnitConversionException("Error converting units for matching column " + mdColMatch.ColumnName + " from Unit (" + sourceUnit.ToString() + ") to Unit (" + dbUnitID.ToString() + ") in UnitCategory (" + unitCategory.Name + ")", exce);
            }

            mdColMatch.ColumnEnum = nColumnToReturnID;
            string returnCol = mdColMatch.ColumnName;
            bool isCurrency = mdColMatch.IsCurrency;

            DBReader.Table table = new Table(this.qDataSets[tableName], sColToMatch, returnCol, dValueToMatch);
            table.Lookup = lookUp;
            double retVal = table.Match();

            // These are the properties of the return column, read after ColumnEnum was switched.
            // The match column's unit was used above.
            QUnitID retunitID = (QUnitID)mdColMatch.UnitID;
            QUnitCategoryID returnUnitCategoryID = (QUnitCategoryID)mdColMatch.UnitType;
            try
            {
                QUnitCategory returnUnitCategory =
                    CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(returnUnitCategoryID);

                if (isCurrency)
                {
                    retVal = returnUnitCategory.ConvertUnitRate(retunitID, returnUnit, retVal);
                }
                else
                {
                    retVal = returnUnitCategory.Convert(retunitID, returnUnit, retVal);
                }
            }
            catch (Exception exce)
            {
                throw new UnitConversionException("Error converting units for column " + mdColMatch.ColumnName + " from Unit (" + retunitID.ToString() + ") to Unit (" + returnUnit.ToString() + ") in UnitCategory (" + returnUnitCategoryID.ToString() + ")", exce);
            }

            return retVal;
        }

        /// <summary>
        /// A class to help make searching the meta data easier.
        /// </summary>
        private class MetaData
        {
            /// <summary>
            /// The meta data table.
            /// </summary>
            private readonly DataTable _dtMeta;

            /// <summary>
            /// The column identifier (holds the row number in the column table).
            /// </summary>
            private int _nColumnEnum;

            /// <summary>
            /// Gets or sets the column identifier (which holds the row number in the column table).
            /// </summary>
            public int ColumnEnum
            {
                get
                {
                    return this._nColumnEnum;
                }

                set
                {
                    // Setting ColumnEnum re-reads the name, unit, unit type, lookup type and
                    // currency flag. Callers read the match column's properties before switching
                    // to the return column.
                    this._nColumnEnum = value;
                    this.FindRow();
                }
            }

            /// <summary>
            /// Gets or sets the UnitTypeID.
            /// </summary>
            public int UnitType { get; private set; }

            /// <summary>
            /// Gets or sets the UnitID.
            /// </summary>
            public int UnitID { get; private set; }

            /// <summary>
            /// Gets or sets the LookUpType.
            /// </summary>
            public int LookupID { get; private set; }

            /// <summary>
            /// Gets or sets the ColumnName.
            /// </summary>
            public string ColumnName { get; private set; }

            /// <summary>
            /// Gets or sets whether the column holds a currency.
            /// </summary>
            public bool IsCurrency { get; private set; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="dtMetaData">Meta data table.</param>
            /// <param name="nColEnum">Column enum.</param>
            public MetaData(DataTable dtMetaData, int nColEnum)
            {
                this._dtMeta = dtMetaData;
                this._nColumnEnum = nColEnum;
                this.FindRow();
            }

            /// <summary>
            /// Sets the private fields based on the column passed in.
            /// </summary>
            private void FindRow()
            {
                foreach (DataRow dr in this._dtMeta.Rows)
                {
                    // The first metadata row whose column ID matches wins. If no row matches, the
                    // properties keep their earlier values; after a ColumnEnum change that means
                    // they still describe the previous column.
                    if (this._nColumnEnum == (int)dr[DB.MetaColumnColumnID])
                    {
                        this.ColumnName = dr[DB.MetaColumnColumnName].ToString();
                        this.UnitType = (int) dr[DB.MetaColumnUnitTypeID];
                        this.UnitID = (int) dr[DB.MetaColumnUnitID];
                        this.LookupID = (int) dr[DB.MetaColumnLookUpType];
                        try
                        {
                            // Metadata tables without the currency column are tolerated, and
                            // IsCurrency then keeps its earlier value, which is false on first
                            // lookup.
                            this.IsCurrency = (bool)dr[DB.MetaIsCurrency];
                        }
                        catch
                        {
                            // don't want to do anything if not currency
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A class to help with the location of values in a table.
        /// </summary>
        private class Table
        {
            /// <summary>
            /// Whether the entry to match is a numeric.
            /// </summary>
            private readonly bool _bIsNumeric;

            /// <summary>
            /// The dataview.
            /// </summary>
            private readonly DataView _dv;

            /// <summary>
            /// Name of the column to match.
            /// </summary>
            private readonly string _sColumnToMatch;

            /// <summary>
            /// Name of the column to return.
            /// </summary>
            private readonly string _sColumnToReturn;

            /// <summary>
            /// Value to match in the column if numeric.
            /// </summary>
            private readonly double _dValueToMatch;

            /// <summary>
            /// Value to match in the column if string.
            /// </summary>
            private readonly string _sValueToMatch;

            /// <summary>
            /// The constructor for matching strings.
            /// </summary>
            /// <param name="costDataTable">Data table.</param>
            /// <param name="sColumnToMatch">Name of column to match.</param>
            /// <param name="sColumnToReturn">Name of column to return.</param>
            /// <param name="sValueToMatch">Value to match.</param>
            public Table(DataTable costDataTable, string sColumnToMatch, string sColumnToReturn, string sValueToMatch)
            {
                this._bIsNumeric = false;
                this._sColumnToMatch = sColumnToMatch;               // col to match
                this._sColumnToReturn = sColumnToReturn;             // return col
                this._dValueToMatch = 0;                             // dummy value
                this._sValueToMatch = sValueToMatch;                 // value to match

                // The table's shared DefaultView is re-sorted by the match column in ascending
                // order. Every Find* helper and the min/max helpers depend on this order, and the
                // sort stays on the view for any later user of the same table.
                this._dv = costDataTable.DefaultView;
                this._dv.Sort = sColumnToMatch + " ASC";
            }

            /// <summary>
            /// The constructor for matching doubles/numbers.
            /// </summary>
            /// <param name="costDataTable">Data table.</param>
            /// <param name="sColumnToMatch">Name of column to match.</param>
            /// <param name="sColumnToReturn">Name of column to return.</param>
            /// <param name="dValueToMatch">Value to match.</param>
            public Table(DataTable costDataTable, string sColumnToMatch, string sColumnToReturn, double dValueToMatch)
            {
                this._bIsNumeric = true;
                this._sColumnToMatch = sColumnToMatch;               // col to match
                this._sColumnToReturn = sColumnToReturn;             // return col
                this._dValueToMatch = dValueToMatch;                 // value to match
                this._sValueToMatch = "";                            // dummy string

                // The sort is ascending on the match column. FindNextBiggest, FindNextLowest and
                // InterpolateExtrapolate assume the rows are in increasing order of match value.
                this._dv = costDataTable.DefaultView;
                this._dv.Sort = sColumnToMatch + " ASC";
            }

            /// <summary>
            /// Gets or sets the LookUpType.
            /// </summary>
            public LookupTypes Lookup { get; set; }

            /// <summary>
            /// Returns the value from the return column in the last row of the DataView.
            /// e.g. ReturnMin();
            /// Max value of the return column.
            /// </summary>
            /// <returns>The maximum value in the return column.</returns>
            private double MaxRowReturn()
            {
                return Convert.ToDouble(this._dv[this._dv.Count - 1][this._sColumnToReturn]);
            }

            /// <summary>
            /// Returns the value from the return column in the first row of the DataView.
            /// e.g. ReturnMin();
            /// Min value of the return column.
            /// </summary>
            /// <returns>The minimum value in the return column.</returns>
            private double MinRowReturn()
            {
                return Convert.ToDouble(this._dv[0][this._sColumnToReturn]);
            }

            /// <summary>
            /// Returns the value from the Match column in the last row of the DataView.
            /// e.g. ReturnMin();
            /// Max value of the match column.
            /// </summary>
            /// <returns>The maximum value in the match column.</returns>
            private double MaxRowMatch()
            {
                return Convert.ToDouble(this._dv[this._dv.Count - 1][this._sColumnToMatch]);
            }

            /// <summary>
            /// Returns the value from the Match column in the first row of the DataView.
            /// e.g. ReturnMin();
            /// Min value of the match column.
            /// </summary>
            /// <returns>The minimum value in the match column.</returns>
            private double MinRowMatch()
            {
                return Convert.ToDouble(this._dv[0][this._sColumnToMatch]);
            }

            /// <summary>
            /// Find the next lowest row.
            /// </summary>
            /// <returns>Index of relevant row.</returns>
            private int FindNextLowest()
            {
                int rowFound = -1;
                // This scans from the end backwards, so on a view sorted ascending it returns the
                // largest row whose match value is at most the value. It returns -1 when every row
                // is above the value.
                for (int n = this._dv.Count - 1; n >= 0; n--)
                {
                    if (Convert.ToDouble(this._dv[n][this._sColumnToMatch]) <= this._dValueToMatch)
                    {
                        rowFound = n;
                        break;
                    }
                }

                return rowFound;
            }

            /// <summary>
            /// Finds the next highest/next biggest row.
            /// </summary>
            /// <returns>Index of relevant row.</returns>
            private int FindNextBiggest()
            {
                int rowFound = -1;
                // This scans forwards, so it returns the first and smallest row whose match value
                // is at least the value. It returns -1 when every row is below the value.
                for (int n = 0; n < this._dv.Count; n++)
                {
                    if (Convert.ToDouble(this._dv[n][this._sColumnToMatch]) >= this._dValueToMatch)
                    {
                        rowFound = n;
                        break;
                    }
                }

                return rowFound;
            }

            /// <summary>
            /// Finds a literal string comparison. Will not match on doubles or real
            /// numbers.
            /// </summary>
            /// <returns>Index of relevant row.</returns>
            private int FindStringMatch()
            {
                int rowFound = -1;
                // The comparison is case-insensitive under the invariant culture, and the first
                // matching row in sort order wins when there are duplicates.
                CultureInfo ci = CultureInfo.InvariantCulture;
                string sValueToMatch = Convert.ToString(this._sValueToMatch, ci);

                for (int n = 0; n < this._dv.Count; n++)
                {
                    string value = Convert.ToString(this._dv[n][this._sColumnToMatch], ci);
                    if (String.Compare(sValueToMatch, value, true, ci) == 0)
                    {
                        rowFound = n;
                        break;
                    }
                }

                return rowFound;
            }

            /// <summary>
            /// Finds a comparison between the value to match and the value in the inspected column.
            /// Will exactly match doubles.
            /// </summary>
            /// <returns>Index of relevant row.</returns>
            private int FindExactMatch()
            {
                int rowFound = -1;
                for (int n = 0; n < this._dv.Count; n++)
                {
                    // This is an exact double equality, so a value converted from another unit can
                    // miss a row it was meant to hit. When nothing matches, the result is -1.
                    if (Convert.ToDouble(this._dv[n][this._sColumnToMatch]) == this._dValueToMatch)
                    {
                        rowFound = n;
                        break;
                    }
                }
                return rowFound;
            }

            /// <summary>
            /// Attempts to find the item in an interpolated extrapolated manner.
            /// </summary>
            /// <returns>Matched item from the specified index.</returns>
            private double InterpolateExtrapolate()
            {
                double dMatchCellLow = this.MinRowMatch();
                double dMatchCellHigh = this.MaxRowMatch();
                double dReturnCellLow = this.MinRowReturn();
                double dReturnCellHigh = this.MaxRowReturn();
                double dUpper = 0.0;
                double dCurReturnUpper = 0.0;
                double dLower = 0.0;
                double dCurReturnLower = 0.0;
                bool bInterpolate;
                double dMatch = 0.0;

                // Below the lowest match value the line through the first two rows (index 0 and 1)
                // is extended downwards, so the view needs at least two rows here.
                if (this._dValueToMatch < dMatchCellLow)                          // extrapolate
                {
                    dUpper = dMatchCellLow;
                    dCurReturnUpper = dReturnCellLow;
                    dLower = Convert.ToDouble(this._dv[1][this._sColumnToMatch]);
                    dCurReturnLower = Convert.ToDouble(this._dv[1][this._sColumnToReturn]);
                    bInterpolate = true;
                }
                else if (this._dValueToMatch == dMatchCellLow)         // exact match (bottom)
                {
                    dMatch = dReturnCellLow;
                    bInterpolate = false;
                }
                else if (this._dValueToMatch == dMatchCellHigh)        // exact match (top)
                {
                    dMatch = dReturnCellHigh;
                    bInterpolate = false;
                }
                else if (this._dValueToMatch > dMatchCellHigh)         // extrapolate
                {
                    // Above the highest match value the line through the last two rows is extended
                    // upwards. With match rows 10, 20, 30 returning 100, 200, 250, a value of 40
                    // gives 250 + (40 - 30) / (20 - 30) * (200 - 250) = 300.
                    dUpper = dMatchCellHigh;
                    dCurReturnUpper = dReturnCellHigh;
                    dLower = Convert.ToDouble(this._dv[this._dv.Count - 2][this._sColumnToMatch]);
                    dCurReturnLower = Convert.ToDouble(this._dv[this._dv.Count - 2][this._sColumnToReturn]);
                    bInterpolate = true;
                }
                else                                                        // normal interpolate
                {
                    // Strictly inside the range, FindNextBiggest returns the first row whose match
                    // value is at least the value, and it cannot be row 0 here because the value
                    // is above the minimum. That row and the one before it bracket the value.
                    int nRowHigh = this.FindNextBiggest();
                    dUpper = Convert.ToDouble(this._dv[nRowHigh][this._sColumnToMatch]);
                    dCurReturnUpper = Convert.ToDouble(this._dv[nRowHigh][this._sColumnToReturn]);
                    dLower = Convert.ToDouble(this._dv[nRowHigh - 1][this._sColumnToMatch]);
                    dCurReturnLower = Convert.ToDouble(this._dv[nRowHigh - 1][this._sColumnToReturn]);
                    bInterpolate = true;
                }

                if (bInterpolate)
                {
                    // Linear interpolation anchored on the upper point: result = upper return +
                    // (value - upper) / (lower - upper) * (lower return - upper return). With
                    // match rows 10 and 20 returning 100 and 200, a value of 15 gives 200 + (15 -
                    // 20) / (10 - 20) * (100 - 200) = 200 + 0.5 * -100 = 150. The same formula
                    // extrapolates when the value lies outside the two anchor rows.
                    dMatch = dCurReturnUpper + ((this._dValueToMatch - dUpper) / (dLower - dUpper)) * (dCurReturnLower - dCurReturnUpper);
                }

                // not all the lookups allow extrapolation
                switch (this.Lookup)
                {
                    case LookupTypes.LookupInterp:      // interpolate but don't let extrapolate
                        if (this._dValueToMatch < dMatchCellLow)
                        {
                            dMatch = dReturnCellLow;
                        }
                        else if (this._dValueToMatch > dMatchCellHigh)
                        {
                            dMatch = dReturnCellHigh;
                        }
                        break;

                    case LookupTypes.LookupInterpExtrapHi:      // interpolate but only let extrapolate to high
                        if (this._dValueToMatch < dMatchCellLow) // extrapolate off the bottom.. dont extrapolate!
                        {
                            dMatch = dReturnCellLow;
                        }
                        break;

                    case LookupTypes.LookupInterpExtrapHiLowPos:    // Interpolate but only extrapolate to high.. and no negatives on low
                        // This floor applies to any negative result, including one from normal
                        // interpolation, and not only to results off the bottom of the table.
                        if (dMatch < 0.0)                 // extrapolate off the bottom.. dont extrapolate!
                        {
                            dMatch = 0.0;
                        }
                        break;

                    case LookupTypes.LookupExact:
                    case LookupTypes.LookupNextBig:
                    case LookupTypes.LookupInterpExtrapHiLow:
                    case LookupTypes.LookupNextLow:
                        break;

                    // Any lookup type not listed above throws here, so a new LookupTypes value
                    // needs a case in this switch as well as in Match.
                    default:                            // some LookupTypes have not been handled!
                        throw new ApplicationException("Unknown lookup type requested in " + this._dv.Table.TableName + " for column " + this._sColumnToMatch + ".");
                }

                return dMatch;
            }

            /// <summary>
            /// Matches the value in a cost database table dependent upon the Lookup property. Property CostItemNumeric determines
            /// whether to search for numerics or strings.
            /// </summary>
            /// <returns>The matched item from the cost database table.</returns>
            public double Match()
            {
                double retVal = 0;
                int rowFound;
                // Numeric matches depend on Lookup, while string matches ignore Lookup and use
                // only the case-insensitive text comparison.
                if (this._bIsNumeric)
                {
                    switch (this.Lookup)
                    {
                        //LookupExact needs no modifications. Will look for the exact number, 
                        //proving the number does exist in the table.
                        //Will return 0 if not found.
                        case LookupTypes.LookupExact:
                            rowFound = this.FindExactMatch();
                            if (rowFound != -1)
                            {
                                retVal = Convert.ToDouble(this._dv[rowFound][this._sColumnToReturn]);
                            }
                            break;
                        case LookupTypes.LookupInterp:
                            retVal = this.InterpolateExtrapolate();
                            break;
                        // The best-fit lookup is not calculated and always yields 0.
                        case LookupTypes.LookupInterpExtrapBestFit:           // default to zero
                            retVal = 0.0;
                            break;
                        case LookupTypes.LookupInterpExtrapHi:
                            retVal = this.InterpolateExtrapolate();
                            break;
                        case LookupTypes.LookupInterpExtrapHiLow:
                            retVal = this.InterpolateExtrapolate();
                            break;
                        case LookupTypes.LookupInterpExtrapHiLowPos:
                            retVal = this.InterpolateExtrapolate();
                            break;
                        //LookupNextBig needs to find the next highest value above the actual given value.
                        //If none found searches for the highest value in the table.
                        case LookupTypes.LookupNextBig:
                            // When no row reaches the value, the result falls back to the return
                            // value of the last, highest row instead of 0.
                            rowFound = this.FindNextBiggest();
                            if (rowFound != -1)
                            {
                                object oResult = this._dv[rowFound][this._sColumnToReturn];
                                try
                                {
                                    retVal = Convert.ToDouble(oResult);
                                }
                                catch (InvalidCastException)
                                {
                                    throw new DataIsNullException(String.Format("Data item in table {0} ", this._dv.Table.TableName));
                                }
                            }
                            else
                            {
                                retVal = this.MaxRowReturn();
                            }
                            break;
                        // When every row is above the value, the result stays 0. No fallback to
                        // the lowest row is applied.
                        case LookupTypes.LookupNextLow:
                            rowFound = this.FindNextLowest();
                            if (rowFound != -1)
                            {
                                retVal = Convert.ToDouble(this._dv[rowFound][this._sColumnToReturn]);
                            }
                            break;
                    }
                }
                else      // string search (not numeric)
                {
                    rowFound = this.FindStringMatch();
                    if (rowFound != -1)
                    {
                        retVal = Convert.ToDouble(this._dv[rowFound][this._sColumnToReturn]);
                    }
                }

                return retVal;
            }

            /// <summary>
            /// Searches the main cost database and returns a string.
            /// </summary>
            /// <returns>String representing the chosen item in the cost database.</returns>
            public string MatchValueForText()
            {
                string retVal = "";
                int rowFound;
                if (this._bIsNumeric)
                {
                    switch (this.Lookup)
                    {
                        //LookupExact needs no modifications. Will look for the exact number, 
                        //proving the number does exist in the table.
                        //Will return an empty string if not found.
                        case LookupTypes.LookupExact:
                            rowFound = this.FindExactMatch();
                            if (rowFound != -1)
                            {
                                // A direct cast is used, so the return column must hold strings. A
                                // DBNull cell throws InvalidCastException instead of giving an
                                // empty string.
                                retVal = (string)this._dv[rowFound][this._sColumnToReturn];
                            }
                            break;
                        //LookupNextBig needs to find the next highest value above the actual given value.
                        case LookupTypes.LookupNextBig:
                            rowFound = this.FindNextBiggest();
                            if (rowFound != -1)
                            {
                                retVal = (string)this._dv[rowFound][this._sColumnToReturn];
                            }
                            break;
                        case LookupTypes.LookupNextLow:
                            rowFound = this.FindNextLowest();
                            if (rowFound != -1)
                            {
                                retVal = (string)this._dv[rowFound][this._sColumnToReturn];
                            }
                            break;
                        // Interpolating lookups make no sense for text, so they are rejected.
                        default:
                            throw new DataOperationInvalidException();
                    }
                }
                else      // string search (not numeric)
                {
                    rowFound = this.FindStringMatch();
                    if (rowFound != -1)
                    {
                        retVal = (string) this._dv[rowFound][this._sColumnToReturn];
                    }
                }

                return retVal;
            }

            /// <summary>
            /// Searches the main cost database and returns a boolean.
            /// </summary>
            /// <returns>Boolean representing the chosen item in the cost database.</returns>
            public bool MatchValueForBool()
            {
                bool retVal = false;
                int rowFound;
                if (this._bIsNumeric)
                {
                    switch (this.Lookup)
                    {
                        //LookupExact needs no modifications. Will look for the exact number, 
                        //proving the number does exist in the table.
                        //Will return false if not found.
                        case LookupTypes.LookupExact:
                            rowFound = this.FindExactMatch();
                            if (rowFound != -1)
                            {
                                // A direct cast is used, so the return column must be a boolean
                                // column. When no row is found, the result is false.
                                retVal = (bool)this._dv[rowFound][this._sColumnToReturn];
                            }
                            break;
                        //LookupNextBig needs to find the next highest value above the actual given value.
                        case LookupTypes.LookupNextBig:
                            rowFound = this.FindNextBiggest();
                            if (rowFound != -1)
                            {
                                retVal = (bool)this._dv[rowFound][this._sColumnToReturn];
                            }
                            break;
                        case LookupTypes.LookupNextLow:
                            rowFound = this.FindNextLowest();
                            if (rowFound != -1)
                            {
                                retVal = (bool)this._dv[rowFound][this._sColumnToReturn];
                            }
                            break;
                        default:
                            throw new DataOperationInvalidException();
                    }
                }
                else      // string search (not numeric)
                {
                    rowFound = this.FindStringMatch();
                    if (rowFound != -1)
                    {
                        retVal = (bool)this._dv[rowFound][this._sColumnToReturn];
                    }
                }

                return retVal;
            }
        }

        #endregion
    }

    #endregion
}
