/*
 * Builds contracting-strategy database files by copying a template file to get its schema and
 * emptying every table. It then fills the file one cost area at a time from per-area template
 * files, scaling currency values on the way. CopyDatabaseItems drives each area. It copies the
 * area's CostData rows, then the lookup tables those rows point to with their meta tables, then
 * one OverallCostCentres row recording where the area came from. PopulateOverallTable writes the
 * single Overall row last. GetInfo reads those records back, and CreateUsingExisting uses them to
 * rebuild a file. The cross-file statements run on the source connection and reach the target
 * through a bracketed Jet external-database prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using OleDb; // stand-in for System.Data.OleDb (Jet), stubs/OleDb
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;

using RalnoTo.Questor.Core.Application;


namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// Holds no instance state. Every method works on database files named by its arguments, plus
    /// the two readers that the static constructor sets on JetDBReader.
    /// </summary>
    public static class ContractingStrategy
    {
        #region Constructors

        /// <summary>
        /// If anything in here throws, the runtime reports a TypeInitializationException on this
        /// and every later use of the class for the rest of the process.
        /// </summary>
        static ContractingStrategy()
        {
           // Both default databases are expected next to the executing assembly.
           string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // This static constructor runs before the first use of the class, so
            // JetDBReader.ProjectDefaults is set before GetCostCentreInfo falls back to it.
            JetDBReader.SetJetProjDefDBReader(Path.Combine(directory, "QUESTOR8ProjectDefaults.mdb"));
            JetDBReader.SetJetGlobalTechnicalDBReader(Path.Combine(directory, "TechGlobal.mdb"));         
        }

        #endregion

        #region Interface

        /// <summary>
        /// Builds the offshore strategy file from ten cost areas. Each csdata.*_OFF value is a
        /// template name resolved through projDefReader with the offshore flag. Each *Currency_OFF
        /// value is that template's own rate, and currencyConversionFactor is the rate the new file
        /// is expressed in. currencySymbol is stored as every area's FromCurrencyAbbr, and
        /// regionName becomes the strategy name in Overall.
        /// </summary>
        public static void CreateOffshore(
            DBReader projDefReader,
            string NewProcurementStrategyFileName,
            ContractingStrategyData csdata,
            double currencyConversionFactor,
            string regionName, string currencyName,
            string currencySymbol)
        {
            // All ten template paths are resolved before the target file is touched, so the file
            // is overwritten only after every lookup has returned.
            string equipmentTemplateFileName  = projDefReader.GetQuestorCostDBFilename(csdata.Equipment_OFF, true);
            string contingencyTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Contingency_OFF, true);
            string materialsTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Materials_OFF, true);
            string fabricationTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Fabrication_OFF, true);
            string linepipeTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Linepipe_OFF, true);
            string desManTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.DesMan_OFF, true);
            string installationTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Installation_OFF, true);
            string opexTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Opex_OFF, true);
            string certificationTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Certification_OFF, true);
            string freightTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Freight_OFF, true);

            // This must run before any copying. It overwrites NewProcurementStrategyFileName and
            // empties all of its tables.
            CreateBlankContractingStrategy(equipmentTemplateFileName, NewProcurementStrategyFileName, true);

            // Each call opens its own connection to one template and appends to the shared target.
            // The cost-area ID keeps the CostData rows apart. A lookup meta table used by more
            // than one area ends up holding whatever the last area to copy it brought.
            CopyDatabaseItems(equipmentTemplateFileName, CostCentresOffshore.CostCentreOffshoreEquipment, NewProcurementStrategyFileName, csdata.EquipmentCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(materialsTemplateFileName, CostCentresOffshore.CostCentreOffshoreMaterials, NewProcurementStrategyFileName, csdata.MaterialsCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(fabricationTemplateFileName, CostCentresOffshore.CostCentreOffshoreFabrication, NewProcurementStrategyFileName, csdata.FabricationCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(linepipeTemplateFileName, CostCentresOffshore.CostCentreOffshoreLinePipe, NewProcurementStrategyFileName, csdata.LinepipeCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(desManTemplateFileName, CostCentresOffshore.CostCentreOffshoreDesMan, NewProcurementStrategyFileName, csdata.DesManCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(installationTemplateFileName, CostCentresOffshore.CostCentreOffshoreInstallation, NewProcurementStrategyFileName, csdata.InstallationCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(contingencyTemplateFileName, CostCentresOffshore.CostCentreOffshoreContingency, NewProcurementStrategyFileName, csdata.ContingencyCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(opexTemplateFileName, CostCentresOffshore.CostCentreOffshoreOpex, NewProcurementStrategyFileName, csdata.OpexCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(certificationTemplateFileName, CostCentresOffshore.CostCentreOffshoreCertification, NewProcurementStrategyFileName, csdata.CertificationCurrency_OFF, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(freightTemplateFileName, CostCentresOffshore.CostCentreOffshoreFreight, NewProcurementStrategyFileName, csdata.FreightCurrency_OFF, currencyConversionFactor, currencySymbol);
            
            // The Overall row is written last because CreateBlankContractingStrategy emptied
            // Overall. Each CopyDatabaseItems call reads its strategy name and GUID from the
            // source template's Overall table, not from this file.
            PopulateOverallTable(NewProcurementStrategyFileName, regionName, currencyName, currencySymbol, currencyConversionFactor, true);
        }

        /// <summary>
        /// Builds the onshore strategy file from nine cost areas. It has no installation or freight
        /// areas but adds construction. Every lookup, connection and password uses the onshore
        /// database type, and the file is written beside the offshore name with a ".qns" extension.
        /// </summary>
        public static void CreateOnshore(
            DBReader projDefReader, 
            string NewProcurementStrategyFileName, 
            ContractingStrategyData csdata, 
            double currencyConversionFactor, 
            string regionName, string currencyName,
            string currencySymbol)
        {
            // Passing false to GetQuestorCostDBFilename selects the onshore template set for each
            // area name.
            string equipmentTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Equipment_ON, false);
            string contingencyTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Contingency_ON, false);
            string materialsTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Materials_ON, false);
            string fabricationTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Fabrication_ON, false);
            string linepipeTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Linepipe_ON, false);
            string desManTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.DesMan_ON, false);
            string certificationTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Certification_ON, false);
            string constructionTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Construction_ON, false);
            string opexTemplateFileName = projDefReader.GetQuestorCostDBFilename(csdata.Opex_ON, false);

            // The onshore file takes the offshore name with ".qcs" replaced by ".qns". If the name
            // has no ".qcs", the onshore database overwrites the file at the given path.
            string onshoreFileName = NewProcurementStrategyFileName.Replace(".qcs", ".qns");

            // The equipment template supplies the schema for the blank file, so it must contain
            // every table that the other cost areas copy into.
            CreateBlankContractingStrategy(equipmentTemplateFileName, onshoreFileName, false);

            // The arguments are the same as the offshore sequence, except that the rates come from
            // the *Currency_ON fields and the cost-area IDs from CostCentresOnshore.
            CopyDatabaseItems(equipmentTemplateFileName, CostCentresOnshore.CostCentreOnshoreEquipment, onshoreFileName, csdata.EquipmentCurrency_ON, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(materialsTemplateFileName, CostCentresOnshore.CostCentreOnshoreMaterials, onshoreFileName, csdata.MaterialsCurrency_ON, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(fabricationTemplateFileName, CostCentresOnshore.CostCentreOnshoreFabrication, onshoreFileName, csdata.FabricationCurrency_ON, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(linepipeTemplateFileName, CostCentresOnshore.CostCentreOnshoreLinePipe, onshoreFileName, csdata.LinepipeCurrency_ON, currencyConversionFactor, currencySymbol);
            // The onshore design/management area is stored under CostCentreOnshoreManagement.
            // GetInfo maps it back to DesMan_ON through ID 204.
            CopyDatabaseItems(desManTemplateFileName, CostCentresOnshore.CostCentreOnshoreManagement, onshoreFileName, csdata.DesManCurrency_ON, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(certificationTemplateFileName, CostCentresOnshore.CostCentreOnshoreCertification, onshoreFileName, csdata.CertificationCurrency_ON, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(constructionTemplateFileName, CostCentresOnshore.CostCentreOnshoreConstruction, onshoreFileName, csdata.ConstructionCurrency_ON, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(contingencyTemplateFileName, CostCentresOnshore.CostCentreOnshoreContingency, onshoreFileName, csdata.ContingencyCurrency_ON, currencyConversionFactor, currencySymbol);
            CopyDatabaseItems(opexTemplateFileName, CostCentresOnshore.CostCentreOnshoreOpex, onshoreFileName, csdata.OpexCurrency_ON, currencyConversionFactor, currencySymbol);
            // The onshore file is written with the onshore password and database type throughout.
            PopulateOverallTable(onshoreFileName, regionName, currencyName, currencySymbol, currencyConversionFactor, false);
        }

        /// <summary>
        /// Rebuilds a strategy from origin details that were read back. Template names are resolved
        /// under CostDataFolder rather than through the project defaults database. Each cost area
        /// reuses its stored template rate and currency abbreviation.
        /// </summary>
        private static void Create(ContractingStrategyInfo csInfo, string NewProcurementStrategyFileName, bool IsOffshore)
        {
            // Every template path in this method is built from this folder and the stored template
            // file name.
            string folder = CostDataFolder;
            // This starting value is overwritten in both branches before any copy uses it.
            double currencyConversionFactor = 1.0;

            // IsOffshore selects the set of cost areas, the database type and the password. The
            // same flag is used for the source templates and for the target file.
            if (IsOffshore)
            {
                // Path.Combine returns the second argument unchanged when it is already rooted, so
                // a stored absolute TemplateFile bypasses the CostData folder.
                string equipmentTemplateFileName = Path.Combine(folder, csInfo.Equipment_OFF.TemplateFile);
                string contingencyTemplateFileName = Path.Combine(folder, csInfo.Contingency_OFF.TemplateFile);
                string materialsTemplateFileName = Path.Combine(folder, csInfo.Materials_OFF.TemplateFile);
                string fabricationTemplateFileName = Path.Combine(folder, csInfo.Fabrication_OFF.TemplateFile);
                string linepipeTemplateFileName = Path.Combine(folder, csInfo.Linepipe_OFF.TemplateFile);
                string desManTemplateFileName = Path.Combine(folder, csInfo.DesMan_OFF.TemplateFile);
                string installationTemplateFileName = Path.Combine(folder, csInfo.Installation_OFF.TemplateFile);
                string opexTemplateFileName = Path.Combine(folder, csInfo.Opex_OFF.TemplateFile);
                string certificationTemplateFileName = Path.Combine(folder, csInfo.Certification_OFF.TemplateFile);
                string freightTemplateFileName = Path.Combine(folder, csInfo.Freight_OFF.TemplateFile);

                // The new file is passed through as given, with no ".qns" renaming, unlike
                // CreateOnshore.
                CreateBlankContractingStrategy(equipmentTemplateFileName, NewProcurementStrategyFileName, true);

                // The factor is the one stored in the source strategy's Overall row. Each cost
                // area is then converted from its template's stored rate to that factor.
                currencyConversionFactor = csInfo.CurrencyConversionFactor;

                // Here each area's own stored rate and abbreviation are passed. The scale for one
                // area is therefore 1 / stored rate × the file's factor, so an area stored at 3.0
                // in a file at 1.5 is scaled by 0.5.
                CopyDatabaseItems(equipmentTemplateFileName, CostCentresOffshore.CostCentreOffshoreEquipment, NewProcurementStrategyFileName, csInfo.Equipment_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Equipment_OFF.CurrencyAbbr);
                CopyDatabaseItems(materialsTemplateFileName, CostCentresOffshore.CostCentreOffshoreMaterials, NewProcurementStrategyFileName, csInfo.Materials_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Materials_OFF.CurrencyAbbr);
                CopyDatabaseItems(fabricationTemplateFileName, CostCentresOffshore.CostCentreOffshoreFabrication, NewProcurementStrategyFileName, csInfo.Fabrication_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Fabrication_OFF.CurrencyAbbr);
                CopyDatabaseItems(linepipeTemplateFileName, CostCentresOffshore.CostCentreOffshoreLinePipe, NewProcurementStrategyFileName, csInfo.Linepipe_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Linepipe_OFF.CurrencyAbbr);
                CopyDatabaseItems(desManTemplateFileName, CostCentresOffshore.CostCentreOffshoreDesMan, NewProcurementStrategyFileName, csInfo.DesMan_OFF.CurrencyConversion, currencyConversionFactor, csInfo.DesMan_OFF.CurrencyAbbr);
                CopyDatabaseItems(installationTemplateFileName, CostCentresOffshore.CostCentreOffshoreInstallation, NewProcurementStrategyFileName, csInfo.Installation_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Installation_OFF.CurrencyAbbr);
                CopyDatabaseItems(contingencyTemplateFileName, CostCentresOffshore.CostCentreOffshoreContingency, NewProcurementStrategyFileName, csInfo.Contingency_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Contingency_OFF.CurrencyAbbr);
                CopyDatabaseItems(opexTemplateFileName, CostCentresOffshore.CostCentreOffshoreOpex, NewProcurementStrategyFileName, csInfo.Opex_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Opex_OFF.CurrencyAbbr);
                CopyDatabaseItems(certificationTemplateFileName, CostCentresOffshore.CostCentreOffshoreCertification, NewProcurementStrategyFileName, csInfo.Certification_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Certification_OFF.CurrencyAbbr);
                CopyDatabaseItems(freightTemplateFileName, CostCentresOffshore.CostCentreOffshoreFreight, NewProcurementStrategyFileName, csInfo.Freight_OFF.CurrencyConversion, currencyConversionFactor, csInfo.Freight_OFF.CurrencyAbbr);
            }
            else
            {
                // The onshore branch covers the same nine areas as CreateOnshore, with
                // design/management again going to the Management cost centre.
                string equipmentTemplateFileName = Path.Combine(folder, csInfo.Equipment_ON.TemplateFile);
                string contingencyTemplateFileName = Path.Combine(folder, csInfo.Contingency_ON.TemplateFile);
                string materialsTemplateFileName = Path.Combine(folder, csInfo.Materials_ON.TemplateFile);
                string fabricationTemplateFileName = Path.Combine(folder, csInfo.Fabrication_ON.TemplateFile);
                string linepipeTemplateFileName = Path.Combine(folder, csInfo.Linepipe_ON.TemplateFile);
                string desManTemplateFileName = Path.Combine(folder, csInfo.DesMan_ON.TemplateFile);
                string certificationTemplateFileName = Path.Combine(folder, csInfo.Certification_ON.TemplateFile);
                string constructionTemplateFileName = Path.Combine(folder, csInfo.Construction_ON.TemplateFile);
                string opexTemplateFileName = Path.Combine(folder, csInfo.Opex_ON.TemplateFile);

                // The onshore blank also takes its schema from the equipment template.
                CreateBlankContractingStrategy(equipmentTemplateFileName, NewProcurementStrategyFileName, false);

                // The onshore branch uses the same factor source as the offshore one.
                currencyConversionFactor = csInfo.CurrencyConversionFactor;

                // As in the offshore branch, each area converts from its own stored rate to the
                // file's factor.
                CopyDatabaseItems(equipmentTemplateFileName, CostCentresOnshore.CostCentreOnshoreEquipment, NewProcurementStrategyFileName, csInfo.Equipment_ON.CurrencyConversion, currencyConversionFactor, csInfo.Equipment_ON.CurrencyAbbr);
                CopyDatabaseItems(materialsTemplateFileName, CostCentresOnshore.CostCentreOnshoreMaterials, NewProcurementStrategyFileName, csInfo.Materials_ON.CurrencyConversion, currencyConversionFactor, csInfo.Materials_ON.CurrencyAbbr);
                CopyDatabaseItems(fabricationTemplateFileName, CostCentresOnshore.CostCentreOnshoreFabrication, NewProcurementStrategyFileName, csInfo.Fabrication_ON.CurrencyConversion, currencyConversionFactor, csInfo.Fabrication_ON.CurrencyAbbr);
                CopyDatabaseItems(linepipeTemplateFileName, CostCentresOnshore.CostCentreOnshoreLinePipe, NewProcurementStrategyFileName, csInfo.Linepipe_ON.CurrencyConversion, currencyConversionFactor, csInfo.Linepipe_ON.CurrencyAbbr);
                CopyDatabaseItems(desManTemplateFileName, CostCentresOnshore.CostCentreOnshoreManagement, NewProcurementStrategyFileName, csInfo.DesMan_ON.CurrencyConversion, currencyConversionFactor, csInfo.DesMan_ON.CurrencyAbbr);
                CopyDatabaseItems(certificationTemplateFileName, CostCentresOnshore.CostCentreOnshoreCertification, NewProcurementStrategyFileName, csInfo.Certification_ON.CurrencyConversion, currencyConversionFactor, csInfo.Certification_ON.CurrencyAbbr);
                CopyDatabaseItems(constructionTemplateFileName, CostCentresOnshore.CostCentreOnshoreConstruction, NewProcurementStrategyFileName, csInfo.Construction_ON.CurrencyConversion, currencyConversionFactor, csInfo.Construction_ON.CurrencyAbbr);
                CopyDatabaseItems(contingencyTemplateFileName, CostCentresOnshore.CostCentreOnshoreContingency, NewProcurementStrategyFileName, csInfo.Contingency_ON.CurrencyConversion, currencyConversionFactor, csInfo.Contingency_ON.CurrencyAbbr);
                CopyDatabaseItems(opexTemplateFileName, CostCentresOnshore.CostCentreOnshoreOpex, NewProcurementStrategyFileName, csInfo.Opex_ON.CurrencyConversion, currencyConversionFactor, csInfo.Opex_ON.CurrencyAbbr);
            }

            // The rebuilt file takes the source strategy's name and currency. Its GUID and
            // timestamps are new.
            PopulateOverallTable(NewProcurementStrategyFileName, csInfo.Name, csInfo.CurrencyName, csInfo.CurrencySymbol, currencyConversionFactor, IsOffshore);
        }

        /// <summary>
        /// Rebuilds existingFilename's strategy into newFilename. Both files are opened as the same
        /// database type, chosen by offshore. The rates are re-read from the current template files
        /// rather than taken from the stored copies.
        /// </summary>
        public static void CreateUsingExisting(string newFilename, string existingFilename, bool offshore)
        {
            // Passing true leaves the stored FromCurrencyConversion and FromCurrencyAbbr columns
            // out of the query. GetCostCentreInfo then reads each rate and symbol directly from
            // the template file.
            bool defaultExchangeRate = true;

           // Passing true here makes GetCostCentreInfo take each area's rate, symbol and currency
           // name from that area's template Overall row.
           ContractingStrategyInfo csInfo = ContractingStrategy.GetInfo(existingFilename, offshore, defaultExchangeRate);

           // Create overwrites newFilename. If newFilename is the same path as existingFilename,
           // the source has already been read into csInfo before the copy replaces it.
           Create(csInfo, newFilename, offshore);
        }

        /// <summary>
        /// This overload keeps the rate and abbreviation stored in each OverallCostCentres row.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Required to catch unexpected exceptions")]
        public static ContractingStrategyInfo GetInfo(string ProcurementStrategyFileName, bool IsOffshore)
        {
            // Passing false puts the two From currency columns into the OverallCostCentres query,
            // so GetCostCentreInfo finds them in the schema.
            bool defaultExchangeRate = false;

            return ContractingStrategy.GetInfo(ProcurementStrategyFileName, IsOffshore, defaultExchangeRate);
        }

        /// <summary>
        /// Reads the first Overall row into the top-level fields of the result, then reads every
        /// OverallCostCentres row into the per-area fields. IsOffshore picks the database type used
        /// to open the file. UseDefaultExchangeRate chooses between the stored rate and the
        /// template rate for each area.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Required to catch unexpected exceptions")]
        public static ContractingStrategyInfo GetInfo(string ProcurementStrategyFileName, bool IsOffshore, bool UseDefaultExchangeRate)
        {
            // The connection has no mode, so reading does not demand exclusive or write access.
            OleDbConnection connection = new OleDbConnection(GetProcurementStrategyNoModeConnectionString(ProcurementStrategyFileName, IsOffshore).ConnectionString);

            // The info object is created before the try, so it is the one returned once both
            // readers have finished.
            ContractingStrategyInfo csInfo = new ContractingStrategyInfo();

            try
            {
                // Opening fails if the file is missing or if the connection's type does not match
                // the file.
                connection.Open();

                
                // Only the first row of Overall is read. A file built by PopulateOverallTable has
                // exactly one row because the blank file's Overall was emptied first.
                string sqlOverall = "SELECT " + DB.ColumnContractingStrategyName + ", " + DB.ColumnCurrencyName + ", " + DB.ColumnCurrencySymbol + ", " + DB.ColumnCurrencyConversionFactor + ", " + DB.ColumnCreatedTime + ", " + DB.ColumnCreatedBy + ", " + DB.ColumnLastModified + ", " + DB.ColumnLastModifiedBy + ", " + DB.ColumnGUID + ", " + DB.ColumnVersionMajor + ", " + DB.ColumnVersionMinor + ", " + DB.ColumnVersionRevision + " FROM " + DB.OverallTable;
                OleDbCommand command = new OleDbCommand(sqlOverall, connection);
                
                OleDbDataReader reader = command.ExecuteReader();
                // Read's result is not checked. If Overall is empty, the next field access throws,
                // and the exception is rethrown after the connection is closed.
                reader.Read();

                // Null text columns become empty strings rather than nulls.
                csInfo.Name = reader[DB.ColumnContractingStrategyName] == DBNull.Value ? "" : reader[DB.ColumnContractingStrategyName].ToString();
                csInfo.CurrencyName = reader[DB.ColumnCurrencyName] == DBNull.Value ? "" : reader[DB.ColumnCurrencyName].ToString();
                csInfo.CurrencySymbol = reader[DB.ColumnCurrencySymbol] == DBNull.Value ? "" : reader[DB.ColumnCurrencySymbol].ToString();
                // The cast needs a Jet Double column. For a null factor, 1.0 is used, which leaves
                // values unscaled.
                csInfo.CurrencyConversionFactor = reader[DB.ColumnCurrencyConversionFactor] == DBNull.Value ? 1.0 : (double)reader[DB.ColumnCurrencyConversionFactor];
                // A null timestamp is replaced with the time of this read, so two reads of the
                // same file can report different Created values.
                csInfo.Created = reader[DB.ColumnCreatedTime] == DBNull.Value ? System.DateTime.Now : (DateTime)reader[DB.ColumnCreatedTime];
                csInfo.CreatedBy = reader[DB.ColumnCreatedBy] == DBNull.Value ? "" : reader[DB.ColumnCreatedBy].ToString();
                csInfo.LastModified = reader[DB.ColumnLastModified] == DBNull.Value ? System.DateTime.Now : (DateTime)reader[DB.ColumnLastModified];
                csInfo.LastModifiedBy = reader[DB.ColumnLastModifiedBy] == DBNull.Value ? "" : reader[DB.ColumnLastModifiedBy].ToString();
                // This reads the GUID by a different column constant than the one listed in the
                // SELECT.
                csInfo.GUID = reader[DB.ColumnGUIDNoBrackets] == DBNull.Value ? "" : reader[DB.ColumnGUIDNoBrackets].ToString();

                // A null version part becomes 0. Files written by PopulateOverallTable never set
                // VersionRevision, so they read back with a revision of 0.
                if (reader[DB.ColumnVersionMajor] == DBNull.Value)
                {
                    csInfo.VersionMajor = 0;
                }
                else
                {
                    // Version columns are cast straight to short, so they must be Jet Integer
                    // (16-bit) fields.
                    csInfo.VersionMajor = (short)reader[DB.ColumnVersionMajor];
                }
                if (reader[DB.ColumnVersionMinor] == DBNull.Value)
                {
                    csInfo.VersionMinor = 0;
                }
                else
                {
                    csInfo.VersionMinor = (short)reader[DB.ColumnVersionMinor];
                }
                if (reader[DB.ColumnVersionRevision] == DBNull.Value)
                {
                    csInfo.VersionRevision = 0;
                }
                else
                {
                    csInfo.VersionRevision = (short)reader[DB.ColumnVersionRevision];
                }
                 

                // The first reader is closed before the second command is run on the same
                // connection.
                reader.Close();

                // When the two From currency columns are left out, GetCostCentreInfo sees they are
                // absent from the schema and falls back to the template file's own Overall row.
                if (UseDefaultExchangeRate)
                {
                    // This variant leaves out FromCurrencyConversion and FromCurrencyAbbr.
                    sqlOverall = "SELECT " + DB.ColumnOverallCostCentreID + ", " + DB.ColumnFromCSName + ", " + DB.ColumnFromCSFile + ", " + DB.ColumnFromCSGUID + ", " + DB.ColumnFromTemplateFile + ", " + DB.ColumnFromTemplateName + " FROM " + DB.OverallCostCentreTable;
                }
                else
                {
                    // This variant includes the stored rate and abbreviation that
                    // CopyDatabaseItems wrote for each area.
                    sqlOverall = "SELECT " + DB.ColumnOverallCostCentreID + ", " + DB.ColumnFromCSName + ", " + DB.ColumnFromCSFile + ", " + DB.ColumnFromCSGUID + ", " + DB.ColumnFromTemplateFile + ", " + DB.ColumnFromTemplateName + ", " + DB.ColumnFromCurrencyConversion + ", " + DB.ColumnFromCurrencyAbbr + " FROM " + DB.OverallCostCentreTable;
                }

                // The second command reuses the same open connection and variables.
                command = new OleDbCommand(sqlOverall, connection); ;
                reader = command.ExecuteReader();
                // Each row is one cost area. If two rows share an ID, the later row overwrites the
                // earlier one's CostCentreInfo.
                while (reader.Read())
                {
                    // The IDs below 200 are offshore cost areas and those from 201 upward are
                    // onshore. Any ID that has no case, including 209, is skipped.
                    switch (Convert.ToInt32(reader[DB.ColumnOverallCostCentreID].ToString()))
                    {
                        // The case order does not matter. Each offshore ID fills exactly one *_OFF
                        // field and passes true, so any re-lookup and template read uses the
                        // offshore database type.
                        case 2:     // Certification Offshore    
                            csInfo.Certification_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 1:     // Contingency
                            csInfo.Contingency_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 3:     // Equipment  
                            csInfo.Equipment_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 5:     // DesMan 
                            csInfo.DesMan_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 8:     // Fabrication 
                            csInfo.Fabrication_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 10:    // Freight 
                            csInfo.Freight_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 9:     // Installation
                            csInfo.Installation_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 4:     // Linepipe
                            csInfo.Linepipe_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 6:     // Materials 
                            csInfo.Materials_OFF = GetCostCentreInfo(reader, true);
                            break;
                        case 7:     // Opex
                            csInfo.Opex_OFF = GetCostCentreInfo(reader, true);
                            break;

                        // The onshore IDs pass false, so template re-lookups and template reads
                        // use the onshore database type and password.
                        case 201:   // Contingency
                            csInfo.Contingency_ON = GetCostCentreInfo(reader, false);
                            break;
                        case 202:   // Equipment
                            csInfo.Equipment_ON = GetCostCentreInfo(reader, false);
                            break;
                        case 204:   // DesMan
                            csInfo.DesMan_ON = GetCostCentreInfo(reader, false);
                            break;
                        case 210:   // Certification
                            csInfo.Certification_ON = GetCostCentreInfo(reader, false);
                            break;
                        case 207:   // Fabrication
                            csInfo.Fabrication_ON = GetCostCentreInfo(reader, false);
                            break;
                        case 208:   // Construction  
                            csInfo.Construction_ON = GetCostCentreInfo(reader, false);
                            break;
                        case 203:   // Linepipe 
                            csInfo.Linepipe_ON = GetCostCentreInfo(reader, false);
                            break;
                        case 205:   // Materials 
                            csInfo.Materials_ON = GetCostCentreInfo(reader, false);
                            break;
                        case 206:   // Opex 
                            csInfo.Opex_ON = GetCostCentreInfo(reader, false);
                            break;
                        // ID 209 is matched so that it is passed over without touching any field.
                        case 209:   // Legacy project/development costs 
                            break;
                    }
                }
                // Both readers have been closed by this point, so the finally below only has the
                // connection left to close.
                reader.Close();
             }
            catch (Exception)
            {
                // The exception is rethrown with its original stack, and the finally block still
                // closes the connection.
                throw;
            }
            finally
            {
                // The connection is closed on success and on failure alike.
                connection.Close();
            }

            // Areas that had no row keep whatever value ContractingStrategyInfo gives them by
            // default.
            return csInfo;
        }

        /// <summary>
        /// Builds one area's origin record from the reader's current row. It may open the area's
        /// template file to fill in the currency fields. offshore selects the database type used
        /// for that template and for the project-defaults lookup.
        /// </summary>
        private static CostCentreInfo GetCostCentreInfo(OleDbDataReader reader, bool offshore)
        {
            CostCentreInfo info = new CostCentreInfo();

            // ToString is called without a DBNull check, so a null column becomes an empty string.
            info.Name = reader[DB.ColumnFromCSName].ToString();
            // These are the source strategy's file path and GUID, as written by
            // BuildSqlToUpdateCostCentresTable.
            info.File = reader[DB.ColumnFromCSFile].ToString();
            info.GUID = reader[DB.ColumnFromCSGUID].ToString();
            info.TemplateName = reader[DB.ColumnFromTemplateName].ToString();
            info.TemplateFile = reader[DB.ColumnFromTemplateFile].ToString();

            // The template existence check and the template reads below both resolve against this
            // folder.
            string dataFolder = CostDataFolder;
            
            // If the recorded template file is not in CostData, it is looked up again by template
            // name through the project defaults reader, and only its file name is kept.
            if (!File.Exists(Path.Combine(dataFolder, info.TemplateFile)))
            {
                // For example, a stored file that no longer exists under CostData is replaced by
                // the file name of whatever the project defaults map the template name to. That
                // name is then expected to exist under CostData too.
                string fileFullPath = JetDBReader.ProjectDefaults.GetQuestorCostDBFilename(info.TemplateName, offshore);
                info.TemplateFile = Path.GetFileName(fileFullPath);
            }

            // The schema describes the columns of the running SELECT, which shows whether GetInfo
            // chose the variant with the From currency columns.
            DataTable schemaTable = reader.GetSchemaTable();

            if (DoesColumnExist(schemaTable, DB.ColumnFromCurrencyConversion))
            {
                // The cast needs a Jet Double. A null value in this column throws
                // InvalidCastException.
                info.CurrencyConversion = (double)reader[DB.ColumnFromCurrencyConversion];
            }
            else
            {
                // -1.0 is overwritten straight away by the rate read from the template file.
                info.CurrencyConversion = -1.0;

                // From here on the template's Overall row supplies the rate, the currency name and
                // the symbol, which is stored as CurrencyAbbr.
                string templateFilePath = info.TemplateFile;
                string currencyAbbreviation;
                string currencyName;
                double currencyConversion;

                // The template is opened with the same offshore flag, so its password and type
                // must match that flag.
                GetCurrencyConversionInfo(Path.Combine(dataFolder, templateFilePath), offshore, out currencyAbbreviation, out currencyName, out currencyConversion);
                info.CurrencyConversion = currencyConversion;
                info.CurrencyName = currencyName;
                info.CurrencyAbbr = currencyAbbreviation;
            }

            // The abbreviation stored on the row takes precedence, while the currency name always
            // comes from the template file.
            if (DoesColumnExist(schemaTable, DB.ColumnFromCurrencyAbbr))
            {
                // A null stored abbreviation becomes an empty string through DBNull's ToString.
                info.CurrencyAbbr = reader[DB.ColumnFromCurrencyAbbr].ToString();
                string templateFilePath = info.TemplateFile;
                // This opens the template file a second time, just for the currency name.
                string currencyName = GetCurrencyName(Path.Combine(dataFolder, templateFilePath), offshore);
                info.CurrencyName = currencyName;
            }

            // When the row has the rate column but not the abbreviation column, CurrencyName and
            // CurrencyAbbr are left unset.
            return info;
        }

        /// <summary>
        /// Scans the schema rows in order and stops at the first match. The comparison is ordinal
        /// and case-sensitive, and an empty schema gives false.
        /// </summary>
        private static bool DoesColumnExist(DataTable schemaTable, string columnName)
        {
            bool columnExists = false;

            foreach (DataRow row in schemaTable.Rows)
            {
                // Each schema-table row describes one result column, and its name sits in the
                // column named by DB.MetaColumnColumnName.
                if (row[DB.MetaColumnColumnName].ToString() == columnName)
                {
                    columnExists = true;
                    break;
                }
            }

            return columnExists;
        }

        /// <summary>
        /// Creates NewFileName as a copy of DatabaseToCopyFrom with every user table emptied but
        /// its structure kept. IsOffshore sets the database type for the read-write connection, so
        /// it must match the copied template.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void CreateBlankContractingStrategy(string DatabaseToCopyFrom, string NewFileName, bool IsOffshore)
        {
            // File.Copy with overwrite cannot replace a read-only file, so the read-only flag is
            // cleared first.
            if (File.Exists(NewFileName) && (File.GetAttributes(NewFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
               // SetAttributes replaces the whole attribute set, so hidden or system flags are
               // cleared along with read-only.
               File.SetAttributes(NewFileName, FileAttributes.Archive);
            }

            // The equipment template is copied so the new file gets its schema. All of its table
            // rows are then deleted, leaving an empty database with the right structure.
            File.Copy(DatabaseToCopyFrom, NewFileName, true);

            // Have to do this again in case file permissions grabbed from Perforce.
            if ((File.GetAttributes(NewFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // The copied file can pick up read-only from its source, and the read-write
                // connection below needs it writable.
                File.SetAttributes(NewFileName, FileAttributes.Archive);
            }
            // The copy keeps the template's own password, so the type chosen here has to be the
            // one that opens that template.
            OleDbConnection connectionReadWrite = new OleDbConnection(GetProcurementStrategyReadWriteConnectionString(NewFileName, IsOffshore).ConnectionString);

            try
            {
                // Opening in read-write mode fails if another process holds the copied file
                // exclusively.
                connectionReadWrite.Open();
                // Every user table is emptied, including Overall and OverallCostCentres. This lets
                // the later inserts add exactly one row per cost area and one Overall row.
                DeleteDataTables(connectionReadWrite);
            }
            finally
            {
                // The connection is closed here whether or not every delete succeeded, which can
                // leave a partly emptied file behind.
                connectionReadWrite.Close();
            }
        }

        /// <summary>
        /// Used wherever this class writes through its own connection: emptying a blank file and
        /// inserting the Overall row.
        /// </summary>
        private static OleDbConnectionStringBuilder GetProcurementStrategyReadWriteConnectionString(string FileName, bool IsOffshore)
        {
            DatabaseType type = CostDatabaseType(IsOffshore);

            return JetDbHelper.ConnectionStringReadWrite(FileName, type);
        }

        /// <summary>
        /// Follows the same type selection as the other builders but asks JetDbHelper for a
        /// read-only mode.
        /// </summary>
        private static OleDbConnectionStringBuilder GetProcurementStrategyReadOnlyConnectionString(string FileName, bool IsOffshore)
        {
            DatabaseType type = CostDatabaseType(IsOffshore);

            return JetDbHelper.ConnectionStringReadOnly(FileName, type);
        }

        /// <summary>
        /// Used for every read and for the cross-file copies, which all run on a connection to the
        /// source file.
        /// </summary>
        private static OleDbConnectionStringBuilder GetProcurementStrategyNoModeConnectionString(string FileName, bool IsOffshore)
        {
            DatabaseType type = CostDatabaseType(IsOffshore);

            return JetDbHelper.ConnectionStringNoMode(FileName, type);
        }

        /// <summary>
        /// Every connection string and builder in this class goes through this mapping, so the flag
        /// alone picks the database type.
        /// </summary>
        private static DatabaseType CostDatabaseType(bool IsOffshore)
        {
            DatabaseType type;
       
            if (IsOffshore)
            {
                type = DatabaseType.COST_OFFSHORE;
            }
            else
            {
                type = DatabaseType.COST_ONSHORE;
            }

            return type;
        }

        /// <summary>
        /// Deletes the rows of every user table on the open connection. The restriction array fills
        /// the catalog, schema, table name and table type slots of the OLE DB Tables schema. Only
        /// "TABLE" is given, so views and system tables are left out.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void DeleteDataTables(OleDbConnection connection)
        {
            // There is a bug in Jet where it does not return the correct column order from GetOleDbSchemaTable!!
            object[] restrictions = new object[] { null, null, null, "TABLE" };
            // The result holds one row per user table, whatever order Jet returns them in.
            DataTable tables = connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, restrictions);

            // Deleting rows rather than dropping tables keeps the columns and indexes that the
            // later INSERT statements depend on.
            foreach (DataRow row in tables.Rows)
            {
                // The name is read by column name rather than position.
                DeleteTable(row["TABLE_NAME"].ToString(), connection);
            }
        }

        /// <summary>
        /// Runs one unfiltered delete, so the table is left with no rows but keeps its definition.
        /// </summary>
        private static void DeleteTable(string tableName, OleDbConnection connection)
        {
            // The table name is put into the SQL without brackets, so a name containing spaces
            // would make this command fail.
            string deleteCommand = "DELETE * FROM " + tableName;
            // Any failure here propagates to CreateBlankContractingStrategy, and its finally then
            // closes the connection.
            OleDbCommand command = new OleDbCommand(deleteCommand, connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Copies one offshore cost area from SourceDatabaseFileName into the target.
        /// LocalDbCurrency is the source's rate, RequiredCurrencyFactor the target's, and
        /// CurrencyAbbr is recorded with the origin row. Every statement runs on a connection to
        /// the source file.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void CopyDatabaseItems(string SourceDatabaseFileName, CostCentresOffshore CostCentreToCopy, string ProcurementStrategyFileName, double LocalDbCurrency, double RequiredCurrencyFactor, string CurrencyAbbr)
        {
            // The source is opened without a mode, so several areas can read the same template
            // without requesting exclusive access.
            OleDbConnection connectionForSourceItems = new OleDbConnection(GetProcurementStrategyNoModeConnectionString(SourceDatabaseFileName, true).ConnectionString);

            try
            {
                connectionForSourceItems.Open();

                // Template values are first divided by their own rate and then multiplied by the
                // target factor. For example, a template rate of 2.0 and a target factor of 1.5
                // give 0.75, so a cost of 100 becomes 75. A LocalDbCurrency of zero yields
                // infinity, and that value is written into the SQL.
                double currencyConversion = (1.0 / LocalDbCurrency) * RequiredCurrencyFactor;

                // The cost rows are copied before the lookup tables and before the origin row is
                // recorded. CopyTablesToNewProcurementStrategy reads the pointer list from the
                // source CostData rows, not from the new file.
                UpdateCurrencyValuesInMainTable(connectionForSourceItems, CostCentreToCopy, currencyConversion, ProcurementStrategyFileName);
                CopyTablesToNewContractingStrategy(connectionForSourceItems, CostCentreToCopy, ProcurementStrategyFileName, currencyConversion);
                // The unconverted template rate, not the combined factor, is stored as
                // FromCurrencyConversion. GetInfo reads this stored rate back when a file is
                // rebuilt.
                UpdateCostCentresTable(CostCentreToCopy, connectionForSourceItems, ProcurementStrategyFileName, SourceDatabaseFileName, LocalDbCurrency, CurrencyAbbr);
            }
            finally
            {
                // This one connection carried all three statements, so closing it ends the area's
                // copy.
                connectionForSourceItems.Close();
            }
        }

        /// <summary>
        /// This is the onshore counterpart. It differs only in the cost-area enum and in the
        /// onshore type and password for both the source and the target.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void CopyDatabaseItems(string SourceDatabaseFileName, CostCentresOnshore CostCentreToCopy, string ProcurementStrategyFileName, double LocalDbCurrency, double RequiredCurrencyFactor, string CurrencyAbbr)
        {
            // Onshore templates are opened with the onshore database type.
            OleDbConnection connectionForSourceItems = new OleDbConnection(GetProcurementStrategyNoModeConnectionString(SourceDatabaseFileName, false).ConnectionString);

            try
            {
                connectionForSourceItems.Open();

                // This uses the same conversion as the offshore overload, (1 / template rate) ×
                // target factor. For example, 1 / 4.0 × 2.0 gives 0.5.
                double currencyConversion = (1.0 / LocalDbCurrency) * RequiredCurrencyFactor;

                // The cost rows, then the lookup tables, then the origin row, in the same order as
                // the offshore overload.
                UpdateCurrencyValuesInMainTable(connectionForSourceItems, CostCentreToCopy, currencyConversion, ProcurementStrategyFileName);
                CopyTablesToNewContractingStrategy(connectionForSourceItems, CostCentreToCopy, ProcurementStrategyFileName, currencyConversion);
                UpdateCostCentresTable(CostCentreToCopy, connectionForSourceItems, ProcurementStrategyFileName, SourceDatabaseFileName, LocalDbCurrency, CurrencyAbbr);
            }
            finally
            {
                // The connection is closed even when a copy step throws, leaving the target partly
                // filled.
                connectionForSourceItems.Close();
            }
        }

        /// <summary>
        /// Returns the CurrencyName of the first Overall row in the given cost database. This is a
        /// separate connection that is opened and closed on each call.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Required to catch unexpected exceptions")]
        private static string GetCurrencyName(string CostDatabaseFileName, bool IsOffshore)
        {
            // The offshore flag must match the file's type, or opening fails.
            OleDbConnectionStringBuilder builder = GetProcurementStrategyNoModeConnectionString(CostDatabaseFileName, IsOffshore);

            string sqlSelectCurrencyName = "SELECT " + DB.ColumnCurrencyName + " FROM Overall";
            string currencyName;
          
            // Starting with null lets the finally block tell whether the connection was ever
            // created.
            OleDbConnection connection = null;
            try
            {
                connection = new OleDbConnection(builder.ConnectionString);
                connection.Open();

                OleDbCommand command = new OleDbCommand(sqlSelectCurrencyName, connection);
                // The table name is written as the literal Overall here rather than taken from
                // DB.OverallTable.
                OleDbDataReader reader = command.ExecuteReader();

                reader.Read();
                // If Overall has no rows, this access throws. A null name becomes an empty string.
                currencyName = reader[DB.ColumnCurrencyName].ToString();
                reader.Close();
            }
            finally
            {
                // The null check covers a failure inside the OleDbConnection constructor.
                if (connection != null)
                {
                    connection.Close();
                }
            }

            // currencyName is definitely assigned here, because reaching this line means the try
            // completed.
            return currencyName;
        }
    
        /// <summary>
        /// Reads the rate, currency name and symbol from the first Overall row of a cost database.
        /// The symbol is returned as the abbreviation. The out values are assigned only when the
        /// try completes, and any exception propagates.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Required to catch unexpected exceptions")]
        private static void GetCurrencyConversionInfo(string CostDatabaseFileName, bool IsOffshore, out string currencyAbbr, out string currencyName, out double currencyConversion)
        {
            OleDbConnectionStringBuilder builder = GetProcurementStrategyNoModeConnectionString(CostDatabaseFileName, IsOffshore);

            // The three columns are selected by name and read back by name below, so their order
            // in the SELECT does not matter.
            string sqlSelectCurrencyStuff = "SELECT " + DB.ColumnCurrencyConversionFactor + ", " + DB.ColumnCurrencyName + ", " + DB.ColumnCurrencySymbol + " FROM Overall";
            OleDbDataReader reader;
            OleDbConnection connection = null;

            try
            {
                connection = new OleDbConnection(builder.ConnectionString);
                connection.Open();

                OleDbCommand command = new OleDbCommand(sqlSelectCurrencyStuff, connection);
                reader = command.ExecuteReader();

                reader.Read();
                currencyConversion = Convert.ToDouble(reader[DB.ColumnCurrencyConversionFactor]);
                // The symbol column is what GetCostCentreInfo stores as CurrencyAbbr.
                currencyAbbr = reader[DB.ColumnCurrencySymbol].ToString();
                currencyName = reader[DB.ColumnCurrencyName].ToString();
                reader.Close();
            }
            finally
            {
                // The connection is closed whether or not the reads succeeded.
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Appends the scaled offshore CostData rows of one area to the target. The statement runs
        /// on the source connection.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void UpdateCurrencyValuesInMainTable(OleDbConnection Connection, CostCentresOffshore CostCentreToCopy, double CurrencyConversion, string ProcurementStrategyFileName)
        {
            // The enum's integer value is the CostCentreID used in the source's CostData filter.
            string updateCommand = BuildSqlToUpdateCurrencyValueInMainTable(ProcurementStrategyFileName, true, (int)CostCentreToCopy, CurrencyConversion);

            // A failure here propagates to CopyDatabaseItems, which closes the source connection.
            OleDbCommand command = new OleDbCommand(updateCommand, Connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// The onshore counterpart, which addresses the target with the onshore password.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void UpdateCurrencyValuesInMainTable(OleDbConnection Connection, CostCentresOnshore CostCentreToCopy, double CurrencyConversion, string ProcurementStrategyFileName)
        {
            // The onshore enum value is the CostCentreID filter, and false selects the onshore
            // password.
            string updateCommand = BuildSqlToUpdateCurrencyValueInMainTable(ProcurementStrategyFileName, false, (int)CostCentreToCopy, CurrencyConversion);

            OleDbCommand command = new OleDbCommand(updateCommand, Connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Builds a single INSERT…SELECT that copies one area's CostData rows into the target file.
        /// For example, with a factor of 0.5, a row with IsCurrency true and DataValue 40 arrives
        /// as 20, while a row with IsCurrency false and DataValue 40 stays 40. OriginalValue is
        /// copied without scaling.
        /// </summary>
        private static string BuildSqlToUpdateCurrencyValueInMainTable(string ProcurementStrategyFileName, bool IsOffshore, int CostCentreToCopyId, double CurrencyConversion)
        {
            // The prefix carries the target path and password, and IsOffshore picks which
            // password.
            string connectionString = GenerateInternalConnectionString(ProcurementStrategyFileName, IsOffshore);

            // The SELECT runs on the source connection and the INSERT reaches the target file
            // through the bracketed Jet external-database prefix, so rows move between files
            // without a second connection. Only rows whose IsCurrency flag is true are scaled; all
            // other values are copied unchanged.
            string sql =
                "INSERT INTO " + connectionString + DB.CostTable + " " +
                "(" + DB.ColumnEnumName + ", " + DB.ColumnDataTextReminder + ", " + DB.ColumnDataID + ", " + DB.ColumnDataValue + ", " + DB.ColumnUnitTypeID + ", " + DB.ColumnUnitID + ", " + DB.ColumnPointer + ", " + DB.ColumnCostCentreID + ", " + DB.ColumnComponentCentreID + ", " + DB.ColumnUserEdited + ", " + DB.ColumnUserEditName + ", " + DB.ColumnUserEditTime + ", " + DB.ColumnDataTypeID + ", " + DB.ColumnVersionIn + ", " + DB.ColumnVersionOut + ", " + DB.ColumnOriginalValue + ", " + DB.ColumnUserEditComment + ", " + DB.ColumnShowToUser + ", " + DB.ColumnAllowZero + ", " + DB.ColumnAllowNull + ", " + DB.ColumnWorldwideSourcing + ", " + DB.ColumnIsCurrency + ")" +
                " SELECT " +
	            "" + DB.ColumnEnumName + ", " + DB.ColumnDataTextReminder + ", " + DB.ColumnDataID + ", " +
                "Iif(" + DB.ColumnIsCurrency + ", " + DB.ColumnDataValue + " * " + HelperSQL.safeReal(CurrencyConversion) + ", " + DB.ColumnDataValue + ")" +
                ", " + DB.ColumnUnitTypeID + ", " + DB.ColumnUnitID + ", " + DB.ColumnPointer + ", " + DB.ColumnCostCentreID + ", " + DB.ColumnComponentCentreID + ", " + DB.ColumnUserEdited + ", " + DB.ColumnUserEditName + ", " + DB.ColumnUserEditTime + ", " + DB.ColumnDataTypeID + ", " + DB.ColumnVersionIn + ", " + DB.ColumnVersionOut + ", " + DB.ColumnOriginalValue + ", " + DB.ColumnUserEditComment + ", " + DB.ColumnShowToUser + ", " + DB.ColumnAllowZero + ", " + DB.ColumnAllowNull + ", " + DB.ColumnWorldwideSourcing + ", " + DB.ColumnIsCurrency +
                " FROM CostData WHERE CostCentreID = " + CostCentreToCopyId.ToString();

            // The FROM side names CostData with no prefix, so it reads from the file of the
            // connection that runs the statement.
            return sql;
        }

        /// <summary>
        /// Returns the "[MS Access; ...]." prefix for FileName. IsOffshore picks the password, so
        /// it must match how the target file was created.
        /// </summary>
        private static string GenerateInternalConnectionString(string FileName, bool IsOffshore)
        {
            string password;

            if (IsOffshore)
            {
                // The offshore and onshore files use different passwords, taken from DACodes.
                password = DACodes.Cost;
            }
            else
            {
                password = DACodes.CostOn;
            }

            // This builds a Jet "[MS Access; database=...;PWD=...]." prefix. When it is put in
            // front of a table name, a statement on one connection can address a table in another
            // file.
            string connectionString = "[MS Access; database=" + FileName + ";PWD=" + password + "].";

            // The trailing dot lets callers append a table name directly.
            return connectionString;
        }

        /// <summary>
        /// Records where one offshore area came from by inserting one OverallCostCentres row into
        /// the target. The template origin is read from the source first, and the SQL then runs on
        /// the source connection.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void UpdateCostCentresTable(CostCentresOffshore CostCentreToCopy, OleDbConnection Connection, string ProcurementStrategyFileName, string SourceDatabaseFileName, double ExchangeRate, string CurrencyAbbr)
        {
            string fromTemplateFile;
            string fromTemplateName;
            int fromTemplateId;

            // This queries the source file, which may be a template itself or a strategy that was
            // derived from one.
            GetTemplateInformation(Connection, CostCentreToCopy, out fromTemplateFile, out fromTemplateName, out fromTemplateId);

            // The target prefix is built with the offshore password.
            string updateCommand = BuildSqlToUpdateCostCentresTable(GenerateInternalConnectionString(ProcurementStrategyFileName, true), (int)CostCentreToCopy, SourceDatabaseFileName, fromTemplateFile, fromTemplateName, fromTemplateId, ExchangeRate, CurrencyAbbr);

            // The insert copies the source's strategy name and GUID straight out of its Overall
            // table.
            OleDbCommand command = new OleDbCommand(updateCommand, Connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// The onshore counterpart, which uses the onshore password for the target prefix.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void UpdateCostCentresTable(CostCentresOnshore CostCentreToCopy, OleDbConnection Connection, string ProcurementStrategyFileName, string SourceDatabaseFileName, double ExchangeRate, string CurrencyAbbr)
        {
            string fromTemplateFile;
            string fromTemplateName;
            int fromTemplateId;

            // The template origin is read from the source connection in the same way as for
            // offshore areas.
            GetTemplateInformation(Connection, CostCentreToCopy, out fromTemplateFile, out fromTemplateName, out fromTemplateId);

            string updateCommand = BuildSqlToUpdateCostCentresTable(GenerateInternalConnectionString(ProcurementStrategyFileName, false), (int)CostCentreToCopy, SourceDatabaseFileName, fromTemplateFile, fromTemplateName, fromTemplateId, ExchangeRate, CurrencyAbbr);

            OleDbCommand command = new OleDbCommand(updateCommand, Connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Builds an INSERT into the target's OverallCostCentres that selects from the source's
        /// Overall. It yields one row per source Overall row. The cost-area ID, source path,
        /// template file and name, rate, abbreviation and region ID are literals, while the
        /// strategy name and GUID come from the source columns. Null strings are written as empty
        /// text.
        /// </summary>
        private static string BuildSqlToUpdateCostCentresTable(string TargetConnectionString, int CostCentreToCopyId, string SourceDatabaseFileName, string FromTemplateFile, string FromTemplateName, int FromTemplateId, double ExchangeRate, string CurrencyAbbr)
        {
            // The rate written here is the source's own rate (LocalDbCurrency), not the combined
            // scale applied to the values.
            string exchangeRateAsString = HelperSQL.safeReal(ExchangeRate);
            string sql =
                "INSERT INTO " + TargetConnectionString + "OverallCostCentres " +
                "(" + DB.ColumnOverallCostCentreID + ", " + DB.ColumnFromCSName + ", " + DB.ColumnFromCSFile + ", " + DB.ColumnFromCSGUID + ", " + DB.ColumnFromTemplateFile + ", " + DB.ColumnFromTemplateName + ", " + DB.ColumnFromCurrencyConversion + ", " + DB.ColumnFromCurrencyAbbr + ", " + DB.ColumnFromRegionID + ")" +
                " SELECT " + CostCentreToCopyId.ToString() + ", " + DB.ColumnContractingStrategyName + ", " + "'" + HelperSQL.SafeCondition(SourceDatabaseFileName) + "', " + DB.ColumnGUID + ", " + "'" + HelperSQL.SafeCondition(FromTemplateFile ?? string.Empty) + "', " + " '" + HelperSQL.SafeCondition(FromTemplateName ?? string.Empty) + "', " + exchangeRateAsString + ", " + "'" + HelperSQL.SafeCondition(CurrencyAbbr ?? string.Empty) + "', " + FromTemplateId.ToString() + " FROM Overall";
            
            // String literals go through HelperSQL.SafeCondition and the rate through
            // HelperSQL.safeReal before being joined into the statement.
            return sql;
        }

        /// <summary>
        /// Offshore wrapper that fixes the flag to true, so the lookup copies use the offshore
        /// password for the target.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void CopyTablesToNewContractingStrategy(OleDbConnection Connection, CostCentresOffshore CostCentreToCopy, string ProcurementStrategyFileName, double CurrencyConversion)
        {
            int costCentreToCopyId = (int)CostCentreToCopy;
            bool IsOffshore = true;

            CopyTablesToNewProcurementStrategy(Connection, IsOffshore, costCentreToCopyId, ProcurementStrategyFileName, CurrencyConversion);
        }

        /// <summary>
        /// Onshore wrapper that fixes the flag to false, so the lookup copies use the onshore
        /// password.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void CopyTablesToNewContractingStrategy(OleDbConnection Connection, CostCentresOnshore CostCentreToCopy, string ProcurementStrategyFileName, double CurrencyConversion)
        {
            int costCentreToCopyId = (int)CostCentreToCopy;
            bool IsOffshore = false;

            CopyTablesToNewProcurementStrategy(Connection, IsOffshore, costCentreToCopyId, ProcurementStrategyFileName, CurrencyConversion);
        }

        /// <summary>
        /// For each lookup table that one area's cost rows point to, appends its rows to the
        /// same-named table in the target, scaling currency columns, and then replaces the target's
        /// meta table with the source's.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Required so an SQL error is not thrown and is silently passed over")]
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void CopyTablesToNewProcurementStrategy(OleDbConnection Connection, bool IsOffshore, int CostCentreToCopyId, string ProcurementStrategyFileName, double CurrencyConversion)
        {
            // Each distinct non-null Pointer in this cost area names a lookup table whose rows and
            // metadata must also be copied.
            string getListOfTablesInCostCentreQuery = "SELECT DISTINCT " + DB.ColumnPointer + " FROM " + DB.CostTable + " WHERE " + DB.ColumnCostCentreID + " = " + CostCentreToCopyId.ToString() + " AND " + DB.ColumnPointer + " Is NOT Null";
            // The pointer query runs against the source file's CostData.
            OleDbCommand pointersCommand = new OleDbCommand(getListOfTablesInCostCentreQuery, Connection);
            OleDbDataReader pointersReader = pointersCommand.ExecuteReader();
            List<string> pointersList = new List<string>();

            while (pointersReader.Read())
            {
                // A Pointer value is used directly as a table name in the SQL below.
                pointersList.Add(pointersReader[DB.ColumnPointer].ToString());
            }

            // All pointers are collected and the reader is closed before any other command uses
            // this connection.
            pointersReader.Close();

            // Each lookup table is handled in full, first its rows and then its metadata, before
            // the next one starts.
            foreach (string sLookupTable in pointersList)
            {
                // The meta table lists each column of the lookup table and whether it holds
                // currency. Only those columns are scaled when the rows are copied.
                OleDbCommand currenciesCommand = new OleDbCommand("SELECT " + DB.MetaColumnColumnName + ", " + DB.MetaIsCurrency + " FROM " + DB.MetaTableName(sLookupTable), Connection);
                // DB.MetaTableName gives the meta table's name for this lookup table, and that
                // table is read from the source file.
                OleDbDataReader currenciesReader = currenciesCommand.ExecuteReader();

                // The list order here sets the column order in both halves of the generated
                // INSERT.
                List<ColumnCurrencyInfo> currencyFields = new List<ColumnCurrencyInfo>();

                while (currenciesReader.Read())
                {
                    // Both fields of the struct are assigned before it is used, so C# accepts the
                    // local without a constructor call.
                    ColumnCurrencyInfo field;
                    
                    // Convert.ToBoolean accepts Jet Yes/No values and numbers, treating non-zero
                    // as true. A null flag throws.
                    field.IsCurrency = Convert.ToBoolean(currenciesReader[DB.MetaIsCurrency]);
                    field.FieldName = currenciesReader[DB.MetaColumnColumnName].ToString();

                    currencyFields.Add(field);
                }

                currenciesReader.Close();

                // The column list comes from the meta table, plus the three user-edit columns,
                // which are always appended. A column that appears in the meta table but not in
                // the lookup table makes this INSERT fail.
                OleDbCommand copyLookupTableCommand = new OleDbCommand(GenerateInsertSqlForLookupTables(ProcurementStrategyFileName, sLookupTable, currencyFields, CurrencyConversion, IsOffshore), Connection);
                // The rows are appended, so lookup rows already in the target table stay.
                copyLookupTableCommand.ExecuteNonQuery();

                // The target meta table is emptied and then refilled, so a lookup table shared by
                // several cost areas ends up with a single copy of its metadata.
                UpdateMetaTable(DB.MetaTableName(sLookupTable), ProcurementStrategyFileName, Connection, IsOffshore);
            }
        }

        /// <summary>
        /// Makes the target's copy of one meta table match the source's copy. It runs on the source
        /// connection with the target addressed by prefix.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void UpdateMetaTable(string TableName, string ProcurementStrategyFileName, OleDbConnection Connection, bool IsOffshore)
        {
            // The prefix built here is used both for the delete and for the insert that follows.
            string connectionString = GenerateInternalConnectionString(ProcurementStrategyFileName, IsOffshore);

            // Clearing the target first keeps the SELECT * insert from adding duplicate metadata
            // rows.
            string deleteMetaDataAMTFileCommand = "DELETE * FROM " + connectionString + TableName;

            // The delete addresses the target through the prefix and so never touches the source's
            // meta table.
            OleDbCommand deleteMetaDataAMTFileOleDbCommand = new OleDbCommand(deleteMetaDataAMTFileCommand, Connection);
            deleteMetaDataAMTFileOleDbCommand.ExecuteNonQuery();
            
            // Insert Command
            OleDbCommand metaDataTransferCommand = new OleDbCommand(GenerateInsertSQLForMetaTables(ProcurementStrategyFileName, TableName, IsOffshore), Connection);
            
            // This insert is produced by GenerateInsertSQLForMetaTables.
            metaDataTransferCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Offshore overload that converts the enum to its integer cost-area ID.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Will be removed with the relocation of metadata")]
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void GetTemplateInformation(OleDbConnection Connection, CostCentresOffshore CostCentre, out string TemplateFile, out string TemplateName, out int TemplateId)
        {
            int CostCentreId = (int)CostCentre;
            GetTemplateInformation(Connection, CostCentreId, out TemplateFile, out TemplateName, out TemplateId);
        }

        /// <summary>
        /// Onshore overload that converts the enum to its integer cost-area ID.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Will be removed with the relocation of metadata")]
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void GetTemplateInformation(OleDbConnection Connection, CostCentresOnshore CostCentre, out string TemplateFile, out string TemplateName, out int TemplateId)
        {
            int CostCentreId = (int)CostCentre;
            GetTemplateInformation(Connection, CostCentreId, out TemplateFile, out TemplateName, out TemplateId);
        }

        /// <summary>
        /// Returns the template file name, template name and region ID that UpdateCostCentresTable
        /// records for an area. All of it is read from the source connection's file.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Will be removed with the relocation of metadata")]
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void GetTemplateInformation(OleDbConnection Connection, int CostCentreId, out string TemplateFile, out string TemplateName, out int TemplateId)
        {
            // A template file describes itself, so its own file name and strategy name are
            // recorded. A derived file instead passes on the origin that was stored for this cost
            // area.
            bool isTemplate = (bool)(new OleDbCommand("SELECT " + DB.ColumnIsTemplate + " FROM " + DB.OverallTable, Connection).ExecuteScalar());

            // The first Overall row decides the flag. Files written by PopulateOverallTable store
            // FALSE, so they take the else branch.
            if (isTemplate)
            {
                // DataSource is the file path from the connection string, and only the file name
                // part is kept.
                TemplateFile = Connection.DataSource.ToString();
                TemplateFile = Path.GetFileName(TemplateFile);

                OleDbCommand command = new OleDbCommand("SELECT " + DB.ColumnContractingStrategyName + " FROM " + DB.OverallTable, Connection);
                // A null name comes back as DBNull, and the string cast then throws
                // InvalidCastException. An empty Overall gives null, which
                // BuildSqlToUpdateCostCentresTable turns into empty text.
                TemplateName = (string)command.ExecuteScalar();
            }
            else
            {
                // This looks up the area's row by cost-area ID. If there is no such row,
                // ExecuteScalar returns null and an empty file name is recorded.
                OleDbCommand command1 = new OleDbCommand("SELECT " + DB.ColumnFromTemplateFile + " FROM " + DB.OverallCostCentreTable + " WHERE " + DB.ColumnCostCentreID + "=" + CostCentreId.ToString(), Connection);
                TemplateFile = (string)command1.ExecuteScalar();

                OleDbCommand command2 = new OleDbCommand("SELECT " + DB.ColumnFromTemplateName + " FROM " + DB.OverallCostCentreTable + " WHERE " + DB.ColumnCostCentreID + "=" + CostCentreId.ToString(), Connection);
                // The template name is fetched with a second query that uses the same filter.
                TemplateName = (string)command2.ExecuteScalar();
            }

            // If RegionID is missing or its cast fails, rid stays 0 and that 0 is written as
            // FromRegionID.
            string sql = "SELECT " + DB.ColumnRegionID + " FROM " + DB.OverallTable;
            // The 0 set here stands unless the query below returns an Int32.
            int rid = 0;

            try
            {
                 // The unboxing cast succeeds only for a Jet Long Integer. Any other type, a null,
                 // a missing column or an empty table lands in the catch.
                 rid = (int)new OleDbCommand(sql, Connection).ExecuteScalar();    
            }
            catch
            {
                // Silently fail in the event the RegionID is not present in the original Onshore Cost Database
            }

            // TemplateId is written into OverallCostCentres as the FromRegionID.
            TemplateId = rid;
        }

        /// <summary>
        /// Builds an INSERT…SELECT that copies every row of TableName into the target's table of
        /// the same name. Columns A (currency) and B with factor f give "INSERT INTO [prefix]T ( A,
        /// B, &lt;3 edit columns&gt;) SELECT A*f, B, &lt;3 edit columns&gt; FROM T". An empty list
        /// copies only the three edit columns.
        /// </summary>
        private static string GenerateInsertSqlForLookupTables(string ProcurementStrategyFileName, string TableName, List<ColumnCurrencyInfo> CurrencyFields, double CurrencyConversionFactor, bool IsOffshore)
        {
            string connectionString = GenerateInternalConnectionString(ProcurementStrategyFileName, IsOffshore);

            // The prefix puts the insert into the target file.
            string insertCommand = "INSERT INTO " + connectionString + TableName + " ( ";

            foreach (ColumnCurrencyInfo field in CurrencyFields)
            {
                // Field names are inserted as they are, without brackets.
                insertCommand = insertCommand + field.FieldName;
                insertCommand = insertCommand + ", ";
            }

            // The three user-edit columns come after the meta-listed ones, in the same order as in
            // the SELECT list.
            insertCommand = insertCommand + DB.ColumnUserEdited + ", " + DB.ColumnUserEditName + ", " + DB.ColumnUserEditTime;

            // Column order in the SELECT list matches the insert column list one for one.
            insertCommand = insertCommand + ") SELECT ";

            foreach (ColumnCurrencyInfo field in CurrencyFields)
            {
                if (field.IsCurrency)
                {
                    // The factor is written as SQL text by HelperSQL.safeReal, so the same
                    // multiplier is applied to every currency column of every copied row.
                    insertCommand = insertCommand + field.FieldName + "*" + HelperSQL.safeReal(CurrencyConversionFactor);
                }
                else
                {
                    // A non-currency column is copied without change.
                    insertCommand = insertCommand + field.FieldName;
                }

                insertCommand = insertCommand + ", ";
            }

            // The user-edit values are carried over unchanged.
            insertCommand = insertCommand + DB.ColumnUserEdited + ", " + DB.ColumnUserEditName + ", " + DB.ColumnUserEditTime;

            // The FROM clause has no prefix, so rows are read from the source connection's file.
            insertCommand = insertCommand + " FROM " + TableName;

            return insertCommand;
        }

        /// <summary>
        /// Builds an insert that appends every row of the source meta table to the target's table
        /// of the same name. UpdateMetaTable empties the target first.
        /// </summary>
        private static string GenerateInsertSQLForMetaTables(string ProcurementStrategyFileName, string metaTableName, bool IsOffshore)
        {
            // IsOffshore picks the target password and must match the target file.
            string connectionString = GenerateInternalConnectionString(ProcurementStrategyFileName, IsOffshore);

            // SELECT * relies on the source and target meta tables having the same column order
            // and count.
            string sqlToTransferMetaData = "INSERT INTO " + connectionString + metaTableName + " SELECT * FROM " + metaTableName;

            return sqlToTransferMetaData;
        }

        /// <summary>
        /// Inserts the single Overall row into the finished strategy file with a new GUID, the
        /// current user and time, IsTemplate FALSE and the application's major and minor version.
        /// Failures are traced and then rethrown.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Required to catch unexpected exceptions")]
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive")]
        private static void PopulateOverallTable(string ProcurementStrategyFileName, string RegionName, string CurrencyName, string CurrencySymbol, double CurrencyConversionFactor, bool IsOffshore)
        {
            // The same user name fills both CreatedBy and LastModifiedBy.
            string userName = Core.Application.UserData.GetUserName();

            // Here, unlike the copy steps, the connection is to the target file itself.
            OleDbConnection connection = new OleDbConnection(GetProcurementStrategyReadWriteConnectionString(ProcurementStrategyFileName, IsOffshore).ConnectionString);

            try
            {
                // Only the major and minor parts are written. GetInfo reads the missing revision
                // back as 0.
                int majorVersion = ApplicationInfo.VersionMajor;
                int minorVersion = ApplicationInfo.VersionMinor;

                // en-US formatting makes the #...# date literals parse as month/day in Jet
                // whatever the machine's culture is.
                CultureInfo culture = new CultureInfo("en-US", false);

                System.DateTime now = DateTime.Now;
                // This reads the clock a second time rather than using now. CreatedTime and
                // LastModified are both set from this string.
                string nowString = System.DateTime.Now.ToString(culture);

                // The connection is opened only after the values are prepared, just before the
                // single insert.
                connection.Open();

                // Guid.ToString gives the hyphenated form without braces, so the braces are added
                // here. Writing FALSE to IsTemplate makes GetTemplateInformation treat this file
                // as a derived strategy when it is later used as a source.
                string updateCommand = "INSERT INTO " + DB.OverallTable + " (" + DB.ColumnContractingStrategyName + ", " + DB.ColumnCurrencyName + ", " + DB.ColumnCurrencySymbol + ", " + DB.ColumnCurrencyConversionFactor + ", " + DB.ColumnGUID + ", " + DB.ColumnCreatedTime + ", " + DB.ColumnCreatedBy + ", " + DB.ColumnLastModified + ", " + DB.ColumnLastModifiedBy + ", " + DB.ColumnIsTemplate + ", " + DB.ColumnVersionMajor + ", " + DB.ColumnVersionMinor + ")" +

                " VALUES (" + "'" + HelperSQL.SafeCondition(RegionName) + "', " + "'" + HelperSQL.SafeCondition(CurrencyName) + "', " + "'" + HelperSQL.SafeCondition(CurrencySymbol) + "', " + HelperSQL.safeReal(CurrencyConversionFactor) + ", " + "'{" + Guid.NewGuid().ToString() + "}'" + ", " + "#" + nowString + "#" + ", " + "'" + HelperSQL.SafeCondition(userName) + "'" + ", " + "#" + nowString + "#" + ", " + "'" + HelperSQL.SafeCondition(userName) + "'" + ", " + "FALSE" + ", " + majorVersion.ToString() + ", " + minorVersion.ToString() + ")";

                OleDbCommand command = new OleDbCommand(updateCommand, connection);   
                // The insert adds one row to the emptied Overall, so the file ends with exactly
                // one.
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The exception details go to any attached trace listeners, and the same exception
                // is then rethrown.
                Trace.WriteLine("Could not populate overall table" + Environment.NewLine + "SQL = " + Environment.NewLine + e.ToString());
                throw;
            }
            finally
            {
                // The connection is closed after success, and after the rethrow too.
                connection.Close();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Recomputed on each read from the executing assembly's location. For an assembly in
        /// &lt;dir&gt;, it returns &lt;dir&gt;\CostData.
        /// </summary>
        private static string CostDataFolder
        {
            get
            {
                // Templates are expected in a CostData folder under the assembly directory. Both
                // Create and GetCostCentreInfo rely on this path.
                string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The folder name is fixed. Templates looked up through the project defaults must
                // also be present here to be found on a rebuild.
                string folder = "CostData";
                return Path.Combine(directory, folder);
            }
        }

        #endregion

        #region Structure/s

        /// <summary>
        /// Column name and currency flag for one lookup-table column, as read from its meta table.
        /// </summary>
        private struct ColumnCurrencyInfo
        {
            /// <summary>
            /// This name is placed straight into the lookup-table SQL, both in the insert column
            /// list and in the select list.
            /// </summary>
            public string FieldName;
            /// <summary>
            /// When true, the column's value is multiplied by the area's currency factor during the
            /// copy.
            /// </summary>
            public bool IsCurrency;
        }

        #endregion
    }
}
