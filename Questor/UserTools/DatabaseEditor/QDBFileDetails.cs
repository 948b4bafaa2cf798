/*
 * Describes a QUE$TOR database file by its location (onshore or offshore), its type (technical,
 * cost or contracting strategy) and a variant. It maps these values to file extensions,
 * file-dialog filters, default file names and a display label. An instance is built either from
 * explicit enum values or from a path, in which case ParseFileExtension derives location and type
 * from the extension. The instance methods pass the stored location and type on to the static
 * helpers, which callers can also use without an instance.
 */
using System;
using System.Linq;
using System.IO;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
    public class QDBFileDetails
    {
        /// <summary>
        /// Location, type and variant are set only by the constructors and ParseFileExtension; the
        /// public properties expose them read-only.
        /// </summary>
        private QDBType _QDBType;
        private QDBLocation _QDBLocation;
        private QDBVariant _QDBVariant; 

        /// <summary>
        /// Each constant keeps its leading '.', because ParseFileExtension compares them against
        /// Path.GetExtension output, which includes the dot.
        /// </summary>
        private const string _OFFSHORE_TECHDB_DEFAULT_EXTENSION = ".qft";
        private const string _ONSHORE_TECHDB_DEFAULT_EXTENSION = ".qnt";
        private const string _ONSHORE_CONTACTING_STRATEGY_DEFAULT_EXTENSION = ".qns";
        private const string _OFFSHORE_CONTRACTING_STRATEGY_DEFAULT_EXTENSION = ".qcs";
        private const string _OFFSHORE_COST_DATABASE_DEFAULT_EXTENSION = ".qfc";
        private const string _ONSHORE_COST_DATABASE_DEFAULT_EXTENSION = ".qnc";
        /// <summary>
        /// Base names used by DefaultFileNameWithExtension; every non-technical type is saved under
        /// the Cost name.
        /// </summary>
        private const string _COST_DB_NAME = "Cost";
        private const string _TECH_DB_NAME = "Technical";

        /// <summary>
        /// Chains to the two-argument constructor, which sets the variant to Normal; this body then
        /// overwrites it with the given variant.
        /// </summary>
        public QDBFileDetails(QDBType type, QDBLocation location, QDBVariant variant) : this(type, location)
        {
            _QDBVariant = variant;
        }

        /// <summary>
        /// Stays empty for the enum-based constructors; only the path constructor and the
        /// QDBFileSpec setter give it a value.
        /// </summary>
        private string _QDBFileSpec = String.Empty;
        public QDBFileDetails(QDBType type, QDBLocation location)
        {
            _QDBType = type;
            _QDBLocation = location;
            _QDBVariant = QDBVariant.Normal;
        }

        /// <summary>
        /// Derive kind from file path
        /// </summary>
        public QDBFileDetails(string path)
        {
            // Sets location and type from the extension; an unrecognised extension leaves both at
            // their enum default values.
            ParseFileExtension(path);
            _QDBVariant = QDBVariant.Normal;
            _QDBFileSpec = path;
        }

        /// <summary>
        /// Get default file extension based on this instance's type
        /// </summary>
        /// <returns>Default file extension including '.'</returns>
        public string DefaultFileExtension()
        {
            return DefaultFileExtension(this._QDBLocation, this._QDBType);
        }

        /// <summary>
        /// Get default file filter based on current instance's Type
        /// </summary>
        public string DefaultFileFilter()
        {
            return DefaultFileFilter(this._QDBLocation, this._QDBType);
        }

        /// <summary>
        /// Return the Default Filename for saving, for the appropriate parameters
        /// </summary>
        /// <returns>Eg. "Cost.qnc", "Technical.qnt"</returns>
        public static string DefaultFileNameWithExtension(QDBLocation location, QDBType type, bool savingToProject)
        {
            // Technical databases keep their own type, so Onshore gives "Technical.qnt" and
            // Offshore gives "Technical.qft".
            if (type == QDBType.TechnicalDatabase)
            {
                return _TECH_DB_NAME + DefaultFileExtension(location, type);
            }
            else
            {
                // Both cost and contracting strategy types are remapped here. Onshore with
                // savingToProject true gives "Cost.qnc", and with false it gives "Cost.qns".
                if (savingToProject)
                {
                    type = QDBType.CostDatabase;
                }
                else
                {
                    type = QDBType.ContractingStrategy;
                }

                return _COST_DB_NAME + DefaultFileExtension(location, type);
            }
        }
        
        /// <summary>
        /// Get default file extension for the given file type
        /// </summary>
        /// <param name="type">QDB file type</param>
        /// <returns>Default file extension including '.'</returns>
        public static string DefaultFileExtension(QDBLocation location, QDBType type)
        {
            string strExt = string.Empty;
            // Any location other than Offshore takes the onshore branch. The type checks are
            // independent ifs, so a type that matches none of them returns the empty string.
            if (location == QDBLocation.Offshore)
            {
                if (type == QDBType.ContractingStrategy)
                {
                    // The offshore contracting strategy extension is read from ApplicationData,
                    // and DefaultFileFilter reads the same value so the saved extension and the
                    // dialog pattern agree.
                    strExt = ApplicationData.GetOffshoreContractingStrategyDefExt;
                }
                if (type == QDBType.CostDatabase)
                {
                    strExt = _OFFSHORE_COST_DATABASE_DEFAULT_EXTENSION;
                }
                if (type == QDBType.TechnicalDatabase)
                {
                    strExt = _OFFSHORE_TECHDB_DEFAULT_EXTENSION;
                }
            }
            else
            {
                if (type == QDBType.ContractingStrategy)
                {
                    strExt = _ONSHORE_CONTACTING_STRATEGY_DEFAULT_EXTENSION;
                }
                if (type == QDBType.CostDatabase)
                {
                    strExt = _ONSHORE_COST_DATABASE_DEFAULT_EXTENSION;
                }
                if (type == QDBType.TechnicalDatabase)
                {
                    strExt = _ONSHORE_TECHDB_DEFAULT_EXTENSION;
                }
            }
            return strExt;
        }

        public static string DefaultFileFilterForImport(QDBLocation location, QDBType type)
        {
            // Cost databases are imported from procurement strategy files, so CostDatabase is
            // mapped to ContractingStrategy before the filter is built. Offshore with CostDatabase
            // therefore yields the offshore procurement strategy filter; other types pass through
            // unchanged.
            if (type == QDBType.CostDatabase)
            {
                type = QDBType.ContractingStrategy;
            }
            return DefaultFileFilter(location, type);
        }

        /// <summary>
        /// Get default file filter (which also includes allowed extensions) based on the given type
        /// </summary>
        public static string DefaultFileFilter(QDBLocation location, QDBType type)
        {
            // Each filter has the form "description|pattern", which file dialogs split into the
            // text shown and the wildcard applied. A type that matches no branch returns an empty
            // string.
            string strFilter = string.Empty;
            if (location == QDBLocation.Offshore)
            {
                if (type == QDBType.ContractingStrategy)
                {
                    // Built from the same ApplicationData value as DefaultFileExtension, so the
                    // pattern matches the extension used when saving this type.
                    strFilter =
                         "QUE$TOR Offshore procurement strategies (*" + ApplicationData.GetOffshoreContractingStrategyDefExt + ")|*" + ApplicationData.GetOffshoreContractingStrategyDefExt;
                }
                if (type == QDBType.CostDatabase)
                {
                    strFilter =
                        "QUE$TOR Offshore cost databases (*.qfc)|*.qfc";
                }
                if (type == QDBType.TechnicalDatabase)
                {
                    strFilter =
                        "QUE$TOR Offshore technical databases (*.qft)|*.qft";
                }
            }
            else
            {
                if (type == QDBType.ContractingStrategy)
                {
                    strFilter =
                         "QUE$TOR Onshore procurement strategies (*.qns)|*.qns";
                }
                if (type == QDBType.CostDatabase)
                {
                    strFilter =
                        "QUE$TOR Onshore cost databases (*.qnc)|*.qnc";
                }
                if (type == QDBType.TechnicalDatabase)
                {
                    strFilter =
                        "QUE$TOR Onshore technical databases (*.qnt)|*.qnt";
                }
            }
            return strFilter;
        }

        /// <summary>
        /// Work out the QDB type from the given filename
        /// </summary>
        /// <param name="path">Path to QDB file that we have the extension of</param>
        private void ParseFileExtension(string path)
        {
            // The switch compares strings exactly, so letter case must match. For example,
            // "Cost.QNC" falls through every case and assigns nothing.
            string strExtension = System.IO.Path.GetExtension(path);
            switch (strExtension)
            {
                case _ONSHORE_TECHDB_DEFAULT_EXTENSION:
                    {
                        _QDBLocation = QDBLocation.Onshore;
                        _QDBType = QDBType.TechnicalDatabase;
                        break;
                    }
                case _OFFSHORE_TECHDB_DEFAULT_EXTENSION:
                    {
                        _QDBLocation = QDBLocation.Offshore;
                        _QDBType = QDBType.TechnicalDatabase;
                        break;
                    }
                case _OFFSHORE_CONTRACTING_STRATEGY_DEFAULT_EXTENSION:
                    {
                        _QDBLocation = QDBLocation.Offshore;
                        _QDBType = QDBType.ContractingStrategy;
                        break;
                    }
                case _ONSHORE_CONTACTING_STRATEGY_DEFAULT_EXTENSION:
                    {
                        _QDBLocation = QDBLocation.Onshore;
                        _QDBType = QDBType.ContractingStrategy;
                        break;
                    }
                case _OFFSHORE_COST_DATABASE_DEFAULT_EXTENSION:
                    {
                        _QDBLocation = QDBLocation.Offshore;
                        _QDBType = QDBType.CostDatabase;
                        break;
                    }
                case _ONSHORE_COST_DATABASE_DEFAULT_EXTENSION:
                    {
                        _QDBLocation = QDBLocation.Onshore;
                        _QDBType = QDBType.CostDatabase;
                        break;
                    }
            }
        }

        public QDBLocation Location { get { return _QDBLocation; } }


        public QDBType Type { get { return _QDBType; } }


        public QDBVariant Variant { get { return _QDBVariant; } }

        /// <summary>
        /// Generates a suitable label to accompany the save buttons for saving DBs
        /// </summary>
        public string Label
        {
            get
            {
                string strLabel = String.Empty;
                // Onshore and Offshore append the enum member name as it stands. Any other
                // location appends nothing, so the label then begins with the leading space of the
                // type text.
                switch (_QDBLocation)
                {
                    case QDBLocation.Onshore:
                        {
                            strLabel += _QDBLocation.ToString();
                            break;
                        }
                    case QDBLocation.Offshore:
                        {
                            strLabel += _QDBLocation.ToString();
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                // For example, Onshore with CostDatabase and RegasOnshore gives "Onshore cost
                // database (LNG regasification)", and Offshore with TechnicalDatabase and Normal
                // gives "Offshore technical database".
                switch (_QDBType)
                {
                    case QDBType.ContractingStrategy:
                        {
                            strLabel += " procurement strategy";
                            break;  
                        }
                    case QDBType.CostDatabase:
                        {
                            strLabel += " cost database";
                            break;
                        }
                    case QDBType.TechnicalDatabase:
                        {
                            strLabel += " technical database";
                            break;
                        }
                }

                // Only RegasOnshore adds a suffix; Normal and any other variant leave the label as
                // built so far.
                switch (_QDBVariant)
                {
                    case QDBVariant.Normal:
                        {
                            break;
                        }
                    case QDBVariant.RegasOnshore:
                        {
                            strLabel += " (LNG regasification)";
                            break;
                        }
                }

                return strLabel;
            }
        }

        /// <summary>
        /// Read-write, unlike location and type. Setting it does not re-parse the extension, so
        /// Location and Type keep their earlier values.
        /// </summary>
        public string QDBFileSpec { get { return _QDBFileSpec; } set { _QDBFileSpec = value; } }

        /// <summary>
        /// IsOffshore and IsOnshore each compare against a single value, so both are false for any
        /// other location.
        /// </summary>
        public bool IsOffshore { get { return _QDBLocation == QDBLocation.Offshore; } }
        public bool IsOnshore { get { return _QDBLocation == QDBLocation.Onshore; } }
        public bool IsRegasOnshore { get { return _QDBVariant == QDBVariant.RegasOnshore; } }
    }
}
