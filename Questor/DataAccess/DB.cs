/*
 * Gathers the table and column names that the data-access code builds SQL from and reads rows by,
 * each exposed through a read-only static property over a private constant. DBInfo.GetInfo builds
 * its SELECT from OverallTable and the strategy-name and version columns. DatabaseUpdater uses
 * CostTable or TechnicalTable as its master table, DataPointer to find further tables, DataID or
 * LookUpRowID as join keys and UserEdited as the row filter. MetaTableName and ColumnGUID are the
 * only members that build text rather than return a constant as it is. The class holds no state,
 * so call order does not matter.
 */
namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// Access properties for retrieving data from the database.
    /// </summary>
    public static class DB
    {
        #region Constants

        /// <summary>
        /// DatabaseUpdater compares table names with == and Array.IndexOf, both exact and
        /// case-sensitive, so this text must match the stored DataPointer values, case included.
        /// </summary>
        private const string c_sTECHTABLENAME = "TechnicalData";
        private const string c_sCOSTTABLENAME = "CostData";
        private const string c_sPROJECTDEFAULTTABLENAME = "BasinDefaults";

		//columns
		private const string c_sENUMNAME_COL = "enumName";
        /// <summary>
        /// Properties return these names without brackets, and DatabaseUpdater splices them
        /// straight into its SELECT and UPDATE text.
        /// </summary>
        private const string c_sDATA_ID_COL = "DataID";
        private const string c_sDATA_COL = "DataValue";
        private const string c_sUNIT_TYPE_COL = "UnitTypeID";
        private const string c_sUNIT_COL = "UnitID";
        /// <summary>
        /// Same text as c_sCOMPONENTCENTREID_COL, so ColumnComponentID and ColumnComponentCentreID
        /// return equal strings, and renaming the column means changing both constants.
        /// </summary>
        private const string c_sCOMPONENT_COL = "ComponentCentreID";
        private const string c_sPOINTER_COL = "DataPointer";
        private const string c_sISCURRENCY_COL = "IsCurrency";
        private const string c_sDATATEXTREMINDER_COL = "DataTextReminder";
        /// <summary>
        /// Same text as c_sOVERALLCOSTCENTREID_COL, so a rename of CostCentreID must touch both
        /// constants.
        /// </summary>
        private const string c_sCOSTCENTREID_COL = "CostCentreID";
        private const string c_sCOMPONENTCENTREID_COL = "ComponentCentreID";
        private const string c_sWORLDWIDESOURCING_COL = "WorldwideSourcing";
        private const string c_sUSEREDITED_COL = "UserEdited";
        private const string c_sUSEREDITNAME_COL = "UserEditName";
        private const string c_sUSEREDITTIME_COL = "UserEditTime";
        private const string c_sDATATYPEID_COL = "DataTypeID";
        private const string c_sVERSIONIN_COL = "VersionIn";
        private const string c_sVERSIONOUT_COL = "VersionOut";
        private const string c_sORIGINALVALUE_COL = "OriginalValue";
        private const string c_sUSEREDITCOMMENT_COL = "UserEditComment";
        private const string c_sSHOWTOUSER_COL = "ShowToUser";
        private const string c_sALLOWZERO_COL = "AllowZero";
        private const string c_sALLOWNULL_COL = "AllowNull";
        private const string c_sLOOKUPROWID_COL = "LookUpRowID";
		
		//meta columns and table name addition
		private const string c_sMETA_SUFFIX = "Meta";
		/// <summary>
		/// Several meta columns repeat data-column text (enumName, UnitTypeID, UnitID, IsCurrency)
		/// through separate constants, so changing one side leaves the other as it was.
		/// </summary>
		private const string c_sMETA_ENUM_NAME = "enumName";
		private const string c_sMETA_LOOKUPID = "EnumValue";
		private const string c_sMETA_NAME_COL = "ColumnName";
		private const string c_sMETA_UNIT_TYPE_COL = "UnitTypeID";
		private const string c_sMETA_UNIT_COL = "UnitID";
		private const string c_sMETA_LOOKUP_TYPE_COL = "LookUpID";
		private const string c_sMETA_ISCURRENCY_COL = "IsCurrency";
		
		//overall table and columns
		private const string c_sOVERALLTABLE = "Overall";
        /// <summary>
        /// DBInfo.GetInfo reads the strategy name and version columns from the first row its reader
        /// returns.
        /// </summary>
        private const string c_sCONTRACTINGSTRATEGYNAME_COL = "ContractingStrategyName";
        private const string c_sCURRENCYNAME_COL = "CurrencyName";
        private const string c_sCURRENCYSYMBOL_COL = "CurrencySymbol";
        private const string c_sCURRENCYCONVERSIONFACTOR_COL = "CurrencyConversion";
        private const string c_sLASTMODIFIED_COL = "LastModified";
		private const string c_sLASTMODIFIEDBY_COL = "LastModifiedBy";
		private const string c_sCREATEDBY_COL = "CreatedBy";
		private const string c_sCREATEDTIME_COL = "CreatedTime";
        /// <summary>
        /// When both version columns are null or 0, or no row is read, GetInfo reports version 8.0.
        /// </summary>
        private const string c_sVERSIONMAJOR_COL = "VersionMajor";
        private const string c_sVERSIONMINOR_COL = "VersionMinor";
        private const string c_sVERSIONREVISION_COL = "VersionRevision";
		private const string c_sGUID_COL = "GUID";
		private const string c_sISTEMPLATE_COL = "IsTemplate";
        private const string c_sREGION_ID_COL = "RegionID";
		
		//overall cost centre table and columns
		private const string c_sOVERALLCOSTCENTRETABLE = "OverallCostCentres";
		private const string c_sOVERALLCOSTCENTREID_COL = "CostCentreID";
		private const string c_sFROMCSNAME_COL = "FromCSName";
		private const string c_sFROMCSFILE_COL = "FromCSFile";
		private const string c_sFROMCSGUID_COL = "FromCSGUID";
		/// <summary>
		/// The text lacks the "From" that the constant names carry.
		/// </summary>
		private const string c_sFROMTEMPLATEFILE_COL = "TemplateFile";
		private const string c_sFROMTEMPLATENAME_COL = "TemplateName";
		private const string c_sFROMCURRENCYCONVERSION_COL = "ExchangeRate";
		private const string c_sFROMCURRENCYABBR_COL = "CurrencyAbbr";
        private const string c_sFROMREGION_ID_COL = "FromCSRegionID";



        #endregion


        #region Overall Table

        /// <summary>
        /// "Overall"
        /// </summary>
        public static string OverallTable
		{
            // DatabaseUpdater lists this table with OverallCostCentreTable as tables it skips when
            // they appear in DataPointer, matched by exact text.
            get { return c_sOVERALLTABLE; }
        }

        /// <summary>
        /// "ContractingStrategyName"
        /// </summary>
        public static string ColumnContractingStrategyName
		{
            // GetInfo stores this field through ToString as DatabaseInfo.Name, so a DBNull value
            // yields an empty name.
            get { return c_sCONTRACTINGSTRATEGYNAME_COL; }
        }

        /// <summary>
        /// "CurrencyName"
        /// </summary>
        public static string ColumnCurrencyName
		{
            get { return c_sCURRENCYNAME_COL; }
        }

        /// <summary>
        /// "CurrencySymbol"
        /// </summary>
        public static string ColumnCurrencySymbol
		{
            get { return c_sCURRENCYSYMBOL_COL; }
        }

        /// <summary>
        /// "CurrencyConversion"
        /// </summary>
        public static string ColumnCurrencyConversionFactor
		{
            // The cost-centre table's exchange column has different text, "ExchangeRate", served
            // by ColumnFromCurrencyConversion.
            get { return c_sCURRENCYCONVERSIONFACTOR_COL; }
        }

        /// <summary>
        /// "LastModified"
        /// </summary>
        public static string ColumnLastModified
		{
            get { return c_sLASTMODIFIED_COL; }
        }

		/// <summary>
		/// "LastModifiedBy"
		/// </summary>
		public static string ColumnLastModifiedBy
		{
			get { return c_sLASTMODIFIEDBY_COL; }
		}

		/// <summary>
		/// "CreatedTime"
		/// </summary>
		public static string ColumnCreatedTime
		{
			get { return c_sCREATEDTIME_COL; }
		}

		/// <summary>
        /// "CreatedBy"
        /// </summary>
        public static string ColumnCreatedBy
		{
            get { return c_sCREATEDBY_COL; }
        }

		/// <summary>
		/// "GUID"
		/// </summary>
		public static string ColumnGUID
		{
			// The brackets are part of the returned text, so this form suits SQL text. A lookup by
			// plain column name, such as a DataRow or reader indexer, needs ColumnGUIDNoBrackets
			// instead.
			get { return ("[" + c_sGUID_COL + "]"); }
		}

		/// <summary>
		/// "IsTemplate"
		/// </summary>
		public static string ColumnIsTemplate
		{
			get { return c_sISTEMPLATE_COL; }
		}

        /// <summary>
        /// "RegionID"
        /// </summary>
        public static string ColumnRegionID
        {
            get { return c_sREGION_ID_COL; }
        }

		/// <summary>
		/// "GUID" without square brackets around it
		/// </summary>
		public static string ColumnGUIDNoBrackets
		{
			// Use this form where a column is found by name rather than parsed as SQL.
			get { return c_sGUID_COL; }
		}

        /// <summary>
        /// "VersionMajor"
        /// </summary>
        public static string ColumnVersionMajor
        {
            // GetInfo turns DBNull here into 0, and CompareVersions decides on the major numbers
            // before looking at the minors.
            get { return c_sVERSIONMAJOR_COL; }
        }

        /// <summary>
        /// "VersionMinor"
        /// </summary>
        public static string ColumnVersionMinor
        {
            // CompareVersions consults the minor number only when the majors are equal.
            get { return c_sVERSIONMINOR_COL; }
        }

        /// <summary>
        /// "VersionRevision"
        /// </summary>
        public static string ColumnVersionRevision
        {
            // Not read by GetInfo, so the revision never affects CompareVersions.
            get { return c_sVERSIONREVISION_COL; }
        }

		#endregion


		#region Overall Cost Centre Table

		/// <summary>
		/// "OverallCostCentres"
		/// </summary>
		public static string OverallCostCentreTable
		{
			// Also in DatabaseUpdater's skip list for tables named by DataPointer.
			get { return c_sOVERALLCOSTCENTRETABLE; }
		}

		/// <summary>
		/// "CostCentreID"
		/// </summary>
		public static string ColumnOverallCostCentreID
		{
			// Returns the same text as ColumnCostCentreID.
			get { return c_sOVERALLCOSTCENTREID_COL; }
		}

		/// <summary>
		/// "FromCSName"
		/// </summary>
		public static string ColumnFromCSName
		{
			get { return c_sFROMCSNAME_COL; }
		}

		/// <summary>
		/// "FromCSFile"
		/// </summary>
		public static string ColumnFromCSFile
		{
			get { return c_sFROMCSFILE_COL; }
		}

		/// <summary>
		/// "FromCSGUID"
		/// </summary>
		public static string ColumnFromCSGUID
		{
			get { return c_sFROMCSGUID_COL; }
		}

		/// <summary>
		/// "TemplateFile"
		/// </summary>
		public static string ColumnFromTemplateFile
		{
			get { return c_sFROMTEMPLATEFILE_COL; }
		}

		/// <summary>
		/// "TemplateName"
		/// </summary>
		public static string ColumnFromTemplateName
		{
			get { return c_sFROMTEMPLATENAME_COL; }
		}

		/// <summary>
		/// "ExchangeRate"
		/// </summary>
		public static string ColumnFromCurrencyConversion
		{
			get { return c_sFROMCURRENCYCONVERSION_COL; }
		}

		/// <summary>
		/// "CurrencyAbbr"
		/// </summary>
		public static string ColumnFromCurrencyAbbr
		{
			get { return c_sFROMCURRENCYABBR_COL; }
		}

        /// <summary>
        /// "FromCSRegionID"
        /// </summary>
        public static string ColumnFromRegionID
        {
            get { return c_sFROMREGION_ID_COL; }
        }


		#endregion


		#region Data Tables

        /// <summary>
        /// "CostData"
        /// </summary>
        public static string CostTable
        {
            // Master table for both cost updaters, whose DataPointer column lists further tables
            // to update and whose rows join on DataID.
            get { return c_sCOSTTABLENAME; }
        }

        /// <summary>
        /// "TechnicalData"
        /// </summary>
        public static string TechnicalTable
        {
            // Master table for both technical updaters, handled the same way as CostTable.
            get { return c_sTECHTABLENAME; }
        }

        /// <summary>
        /// "BasinDefaults"
        /// </summary>
        public static string ProjectDefaultsTable
        {
            get { return c_sPROJECTDEFAULTTABLENAME; }
        }

        #endregion


		#region Data Columns

        /// <summary>
        /// "DataValue"
        /// </summary>
        public static string ColumnDataValue
        {
            get { return c_sDATA_COL; }
        }

        /// <summary>
        /// "DataPointer"
        /// </summary>
        public static string ColumnPointer
        {
            // DatabaseUpdater selects the distinct non-null values of this column from the
            // destination's master table and treats each as a table name to update.
            get { return c_sPOINTER_COL; }
        }

        /// <summary>
        /// "DataID"
        /// </summary>
        public static string ColumnDataID
        {
            // GetKeyColumn returns this as the join key only for the master table. UpdateTable
            // removes it, matched case-insensitively, from the SET list so the key is not
            // assigned.
            get { return c_sDATA_ID_COL; }
        }

        /// <summary>
        /// "UnitTypeID"
        /// </summary>
        public static string ColumnUnitTypeID
        {
            // Same text as MetaColumnUnitTypeID, but held in a separate constant.
            get { return c_sUNIT_TYPE_COL; }
        }

        /// <summary>
        /// "UnitID"
        /// </summary>
        public static string ColumnUnitID
        {
            get { return c_sUNIT_COL; }
        }

        /// <summary>
        /// "ComponentCentreID"
        /// </summary>
        public static string ColumnComponentID
        {
            // Returns the same text as ColumnComponentCentreID.
            get { return c_sCOMPONENT_COL; }
        }

        /// <summary>
        /// "IsCurrency"
        /// </summary>
        public static string ColumnIsCurrency
        {
            get { return c_sISCURRENCY_COL; }
        }

        /// <summary>
        /// "WorldwideSourcing"
        /// </summary>
        public static string ColumnWorldwideSourcing
        {
            get { return c_sWORLDWIDESOURCING_COL; }
        }

        /// <summary>
        /// "enumName"
        /// </summary>
        public static string ColumnEnumName
        {
            get { return c_sENUMNAME_COL; }
        }

        /// <summary>
        /// "DataTextReminder"
        /// </summary>
        public static string ColumnDataTextReminder
        {
            get { return c_sDATATEXTREMINDER_COL; }
        }

        /// <summary>
        /// "CostCentreID"
        /// </summary>
        public static string ColumnCostCentreID
        {
            get { return c_sCOSTCENTREID_COL; }
        }

        /// <summary>
        /// "UserEdited"
        /// </summary>
        public static string ColumnUserEdited
        {
            // GenerateUpdateSQL requires this column to be TRUE in the source table's row, so only
            // rows flagged in the source are copied into the destination.
            get { return c_sUSEREDITED_COL; }
        }

        /// <summary>
        /// "UserEditName"
        /// </summary>
        public static string ColumnUserEditName
        {
            get { return c_sUSEREDITNAME_COL; }
        }

        /// <summary>
        /// "UserEditTime"
        /// </summary>
        public static string ColumnUserEditTime
        {
            get { return c_sUSEREDITTIME_COL; }
        }

        /// <summary>
        /// "DataTypeID"
        /// </summary>
        public static string ColumnDataTypeID
        {
            get { return c_sDATATYPEID_COL; }
        }

        /// <summary>
        /// "VersionIn"
        /// </summary>
        public static string ColumnVersionIn
        {
            get { return c_sVERSIONIN_COL; }
        }

        /// <summary>
        /// "VersionOut"
        /// </summary>
        public static string ColumnVersionOut
        {
            get { return c_sVERSIONOUT_COL; }
        }

        /// <summary>
        /// "OriginalValue"
        /// </summary>
        public static string ColumnOriginalValue
        {
            get { return c_sORIGINALVALUE_COL; }
        }

        /// <summary>
        /// "UserEditComment"
        /// </summary>
        public static string ColumnUserEditComment
        {
            get { return c_sUSEREDITCOMMENT_COL; }
        }

        /// <summary>
        /// "ShowToUser"
        /// </summary>
        public static string ColumnShowToUser
        {
            get { return c_sSHOWTOUSER_COL; }
        }

        /// <summary>
        /// "AllowZero"
        /// </summary>
        public static string ColumnAllowZero
        {
            get { return c_sALLOWZERO_COL; }
        }

        /// <summary>
        /// "AllowNull"
        /// </summary>
        public static string ColumnAllowNull
        {
            get { return c_sALLOWNULL_COL; }
        }

        /// <summary>
        /// "ComponentCentreID"
        /// </summary>
        public static string ColumnComponentCentreID
        {
            get { return c_sCOMPONENTCENTREID_COL; }
        }

        /// <summary>
        /// "LookUpRowID"
        /// </summary>
        public static string ColumnLookupRowID
        {
            // GetKeyColumn falls back to this key for unrecognised tables, and GetKeyColumn("")
            // also yields it. UpdateTable therefore drops any LookUpRowID column from every
            // table's SET list.
            get { return c_sLOOKUPROWID_COL; }
        }

        #endregion


		#region Meta Tables

		/// <summary>
		/// Builds the name of a data table's corrosponding meta table name
		/// </summary>
		/// <param name="sTableName">The source database table name</param>
		/// <returns>The source table name with the constant c_sMETA_SUFFIX added</returns>
		public static string MetaTableName(string sTableName)
		{
			// Plain concatenation with no separator: "CostData" gives "CostDataMeta". A null name
			// gives just "Meta", because C# concatenation treats null as empty.
			return (sTableName + c_sMETA_SUFFIX);
		}

		#endregion


		#region Meta Columns

		/// <summary>
		/// "enumName"
		/// </summary>
		public static string MetaEnumName
		{
			get { return c_sMETA_ENUM_NAME; }
		}

		/// <summary>
		/// "ColumnName"
		/// </summary>
		public static string MetaColumnColumnName
		{
			get { return c_sMETA_NAME_COL; }
		}

		/// <summary>
		/// "LookUpID"
		/// </summary>
		public static string MetaColumnLookUpType
		{
			get { return c_sMETA_LOOKUP_TYPE_COL; }
		}

		/// <summary>
		/// "EnumValue"
		/// </summary>
		public static string MetaColumnColumnID
		{
			get { return c_sMETA_LOOKUPID; }
		}

		/// <summary>
		/// "UnitID"
		/// </summary>
		public static string MetaColumnUnitID
		{
			get { return c_sMETA_UNIT_COL; }
		}

		/// <summary>
		/// "UnitTypeID"
		/// </summary>
		public static string MetaColumnUnitTypeID
		{
			get { return c_sMETA_UNIT_TYPE_COL; }
		}

        /// <summary>
        /// "IsCurrency"
        /// </summary>
        public static string MetaIsCurrency
        {
            // Same text as ColumnIsCurrency, from a separate constant.
            get { return c_sMETA_ISCURRENCY_COL; }
        }

		#endregion

    }
}
