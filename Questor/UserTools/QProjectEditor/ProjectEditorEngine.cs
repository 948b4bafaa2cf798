/*
 * Opens a compressed project archive into a temporary folder, lets callers swap the databases it
 * holds, and writes the archive back. Open rejects a read-only archive, extracts it, and reads the
 * project descriptor through QProjectFile.OpenProjectFile, which picks a q10 or q8 reader by which
 * descriptor file is present. It then builds a QFileInfo for whichever of four fixed database
 * entries exist. UpdateFile changes or appends a QFileInfo and raises ProjectIsDirty. Save copies
 * changed databases into the folder, records their names in the descriptor, renames the old
 * archive to .bak and recompresses; Close deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.UserTools.DatabaseEditor;

namespace RalnoTo.Questor.UserTools.QProjectEditor
{
	// The idea here is to have some class encapsulate the information
	// about a single file since there will be multiple files from a project
	// and we don't need in memory copies of an entire database.

	public delegate void Dirty(bool yes);

	/// <summary>
	/// The three progress delegates share one signature, and their QProjectProgressEventArgs carry
	/// an item count and a caption.
	/// </summary>
	public delegate void SetupProgressEventHandler(object sender, QProjectProgressEventArgs args);
	public delegate void ProgressMadeEventhandler(object sender, QProjectProgressEventArgs args);
	public delegate void ProgressCompleteEventHander(object sender, QProjectProgressEventArgs args);
	
    /// <summary>
    /// Holds one opened project: the archive path, the temporary folder it was extracted to, the
    /// parsed descriptor and one QFileInfo per database slot. Open must run before any lookup,
    /// UpdateFile or Save, since these all read _QProjectFiles.
    /// </summary>
    public class QProject
    {
		#region Events
		/// <summary>
		/// UpdateFile raises this with true and Save with false, invoking it directly, so a handler
		/// must be subscribed before either is called.
		/// </summary>
		public event Dirty ProjectIsDirty;

		public event SetupProgressEventHandler SetupProgress;
		public event ProgressMadeEventhandler ProgressMade;
		public event ProgressCompleteEventHander ProgressComplete;

        /// <summary>
        /// Raises SetupProgress with the total number of items and an empty caption; the null check
        /// lets the event go unsubscribed.
        /// </summary>
        private void RaiseSetupProgress(int numberOfItems)
        {
            if (SetupProgress != null)
            {
                SetupProgress(this, new QProjectProgressEventArgs(numberOfItems, string.Empty));
            }
        }

        private void RaiseProgressMade(int numberOfItems, string newCaption)
        {
            if (ProgressMade != null)
            {
                ProgressMade(this, new QProjectProgressEventArgs(numberOfItems, newCaption));
            }
        }

        /// <summary>
        /// Completion carries zero items and an empty caption, so handlers should not read a count
        /// from it.
        /// </summary>
        private void RaiseProgressComplete()
        {
            if (ProgressComplete != null)
            {
                ProgressComplete(this, new QProjectProgressEventArgs(0, string.Empty));
            }
        }

		#endregion

		#region Private Data Members

		// Some constants
        private const string _QUESTOR_PROJECT_FILENAME = "q8project.xml";
        /// <summary>
        /// Fixed entry names looked for inside the extracted archive; the extension separates
        /// offshore and onshore, cost and technical databases.
        /// </summary>
        private const string _OffshoreCostDbFilename = "Cost.qfc";
        private const string _OffshoreTechDbFilename = "Technical.qft";
        private const string _OnshoreCostDbFilename = "Cost.qnc";
        private const string _OnshoreTechDbFilename = "Technical.qnt";
        /// <summary>
        /// _UNKNOWN_DATABASE_NAME is returned by GetXmlData when a key matches but has no Value
        /// child; _NO_DATABASE is returned by GetDBNameFromDetails when no slot matches.
        /// </summary>
        private string _UNKNOWN_DATABASE_NAME = "Unknown database name.";
        private string _NO_DATABASE = "No file exists.";

        // Project members
        private string _CDbOffshore;
        /// <summary>
        /// Display names copied from the descriptor at open; LookupDatabaseName hands them to each
        /// QFileInfo. Save writes new names to _ProjectFile instead, so these keep the values read
        /// at open.
        /// </summary>
        private string _CDbOnshore;
        private string _TeDbOffshore;
        private string _TeDbOnshore;

        private double _ProjectVersion;
        private bool _IsDirty;

        // Project members
        private string _ProjectPath;
        private string _ProjectFilesFolder;
        /// <summary>
        /// Null until Open; holds the slots found in the archive plus any UpdateFile appends, in
        /// that order.
        /// </summary>
        private QFileInfo[] _QProjectFiles;
        /// <summary>
        /// A non-null descriptor is the sign that extraction happened, which Close uses to decide
        /// whether a temporary folder must be deleted.
        /// </summary>
        private QProjectFile _ProjectFile;
		#endregion

		///<summary>Constructor for existing Project File (a .QZP)</summary>
		public QProject(string projectFile)
		{
            // Only stores the archive path; nothing is read from disk until Open.
            _ProjectPath = projectFile;
		}

		///<summary>Destructor</summary>
		~QProject()
		{
            // Runs Close so the temporary folder is removed even if the owner never closed the
            // project.
            Close();
		}

		/// <summary>
		/// Returns true on success; every failure comes back as an exception from the read-only
		/// check, extraction or the descriptor reader.
		/// </summary>
		public bool Open()
		{
            // Can't open project if its read-only, which may reflect the real state.
            FileInfo fi = new FileInfo(_ProjectPath);
            // Masking isolates the ReadOnly bit so other attributes such as Archive don't affect
            // the test. Save later renames and rewrites this file, so a read-only archive is
            // refused before any extraction.
            if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                throw new ApplicationException("You may not have the appropriate permissions to open the file, or the file may be read-only '" + _ProjectPath + "'.");
            }

            GetProjectFilesFromZip();

			return true;
		}

		public void Close()
		{
            // _ProjectFilesFolder is only set once Open has extracted, so deletion is skipped for
            // a project that was never opened.
            if (_ProjectFile != null)
            {
                // Destroy the temp directory we were using to store all the individual files.
                FileUtility.DeleteTempDirectory(_ProjectFilesFolder);
            }

            // reset our list of project files.
            _ProjectFile = null;
            // Clearing the path means this object cannot be opened again; a fresh QProject is
            // needed.
            _ProjectPath = null;
            _ProjectFilesFolder = null;
            _IsDirty = false;
		}

		///<summary>This ensures that each DB in the project is found, that they all have matching pairs,
		///ensures that onshore/offshore match. Will NOT ensure that currency and costruncies match.</summary>
		public bool IsValidSelection()
		{
			// True only when both locations pass their pairing check.
			bool blnOffshore = IsValidOffshoreSelection();
			bool blnOnshore = IsValidOnshoreSelection();

			return blnOffshore && blnOnshore;
		}

		///<summary>This checks for an offshore DB of each type. Will NOT ensure that currency and costruncies match.</summary>
		public bool IsValidOffshoreSelection()
		{
			bool blnOS_ContractingStrategy_exists = DBExists(QDBType.OffshoreContractingStrategy, QDBLocation.Offshore);
			bool blnOS_TechnicalDB_exists = DBExists(QDBType.OffshoreTechnicalDb, QDBLocation.Offshore);

			// True when the cost and technical databases are both present or both absent. Cost
			// present with no technical gives false, and a project with neither also passes.
			return (blnOS_ContractingStrategy_exists == blnOS_TechnicalDB_exists);
		}

		///<summary>This checks for an onshore DB of each type.</summary>
		public bool IsValidOnshoreSelection()
		{
			// The type values match the offshore check; only the location changes, since slots are
			// matched on the type and location pair.
			bool blnONS_ContractingStrategy_exists = DBExists(QDBType.OffshoreContractingStrategy, QDBLocation.Onshore);
			bool blnONS_TechnicalDB_exists = DBExists(QDBType.OffshoreTechnicalDb, QDBLocation.Onshore);

			return (blnONS_ContractingStrategy_exists == blnONS_TechnicalDB_exists);
		}

		/// <summary>
		/// Order matters: dirty databases are copied into the folder and named in the descriptor,
		/// the descriptor is saved, the old archive becomes the backup, then the folder is
		/// compressed to the original path.
		/// </summary>
		public bool Save()
		{
            // Add files that have changed to the temp directory 
            // and update internal project variables with new filenames
            foreach (QFileInfo file in _QProjectFiles)
            {
                // A slot is dirty when its path or name differs from the values captured at
                // construction; slots appended by UpdateFile start with an empty snapshot, so they
                // count as dirty.
                if (file.IsDirty)
                {
                    // The copy lands under the slot's default file name, so the archive keeps its
                    // fixed entry names whatever the source file was called.
                    AddFileToProject(file);

                    QDBFileDetails fileDetails = file.FileDetails;
                    // ContractedDevelopment shares the cost branch with
                    // OffshoreContractingStrategy, so both record their name as the cost database
                    // of their location.
                    switch (fileDetails.Type)
                    {
                        case QDBType.OffshoreContractingStrategy:
                        case QDBType.ContractedDevelopment:
                            switch (fileDetails.Location)
                            {
                                case QDBLocation.Offshore:
                                    // file.Name is the display name, either the contracting
                                    // strategy name or the technical file name, not a path; it is
                                    // what LookupDatabaseName returns on the next open.
                                    _ProjectFile.OffshoreCostDbName = file.Name;
                                    break;
                                case QDBLocation.Onshore:
                                    _ProjectFile.OnshoreCostDbName = file.Name;
                                    break;
                                default:
                                    // Debug.Assert only fires in debug builds; in release an
                                    // unknown location is passed over and no name is recorded.
                                    Debug.Assert(false, "Notify development: Unknown database name for type DB.");
                                    break;
                            }

                            break;
                        case QDBType.OffshoreTechnicalDb:
                            switch (fileDetails.Location)
                            {
                                case QDBLocation.Offshore:
                                    _ProjectFile.OffshoreTechDbName = file.Name;
                                    break;
                                case QDBLocation.Onshore:
                                    _ProjectFile.OnshoreTechDbName = file.Name;
                                    break;
                                default:
                                    Debug.Assert(false, "Notify development: Unknown database name for technical DB.");
                                    break;
                            }
                            break;
                        case QDBType.Unknown:
                        default:
                            Debug.Assert(false, "Unknown database type.");
                            break;
                    }
                }
            }

            // Save the new project file based on updates.
            _ProjectFile.Save();

            // Create backup file
            string pathToBackup = Path.ChangeExtension(_ProjectPath, ".bak");
            // An existing backup is set to Normal before deletion because File.Delete fails on a
            // read-only file, and File.Move fails when the target exists. For example, "Field.qzp"
            // is moved to "Field.bak".
            if (System.IO.File.Exists(pathToBackup))
            {
                File.SetAttributes(pathToBackup, FileAttributes.Normal);
                File.Delete(pathToBackup);
            }

            // rename current file to provide backup 
            System.IO.File.Move(_ProjectPath, pathToBackup);

            // compress temp files into the project file
            QCompression.AddFiles(_ProjectPath, _ProjectFilesFolder);

            // Runs only after the archive has been rebuilt, so an exception earlier leaves the
            // project marked dirty.
            ProjectIsDirty(false);
            _IsDirty = false;

            return true;
		}

		/// <summary>
		/// Points the slot for dbType and dbLocation at a new database file, reading its name,
		/// template flag, version and currency from the file itself.
		/// </summary>
		public void UpdateFile(string filename, QDBType dbType, QDBLocation dbLocation)
		{
            QDBFileDetails currentDetails = new QDBFileDetails(filename);
            QDBFile currentDB = new QDBFile(currentDetails);

			//See what QDBType we are working with  
			if (dbType == QDBType.ContractedDevelopment)
			{
				// ContractedDevelopment is folded into OffshoreContractingStrategy so that both
				// cost kinds find and fill the same slot.
				dbType = QDBType.OffshoreContractingStrategy;
			}
			
			QFileInfo projectFile = FindLoadedQFile(dbType, dbLocation);

			string dbCurrencyName = string.Empty;
			string dbCurrencySymbol = string.Empty;

			// The currency is read only for cost databases, and the branch is chosen from the
			// details parsed from the new file name, not from the dbType argument; the reader type
			// follows that file's location.
			if (currentDetails.Type == QDBType.OffshoreContractingStrategy || currentDetails.Type == QDBType.ContractedDevelopment)
			{
				if (currentDetails.Location == QDBLocation.Offshore)
				{
					JetDBReader tempDB = new JetDBReader(filename, DatabaseType.OffshoreCostDb);
					dbCurrencyName = tempDB.GetCurrencyName();
					dbCurrencySymbol = tempDB.GetCurrencySymbol();
				}
				else
				{
					JetDBReader tempDB = new JetDBReader(filename, DatabaseType.OnshoreCostDb);
					dbCurrencyName = tempDB.GetCurrencyName();
					dbCurrencySymbol = tempDB.GetCurrencySymbol();
				}
			}

			// No existing slot: the array grows by one and the new entry goes last. newItem is
			// true, so its snapshot is blank and Save treats it as dirty.
			if (projectFile == null)
			{
				QFileInfo[] newInfo = new QFileInfo [_QProjectFiles.Length + 1];
				_QProjectFiles.CopyTo(newInfo, 0);
				projectFile = new QFileInfo(filename, currentDB.ContractingStrategyName, new QDBFileDetails(dbType, dbLocation), dbCurrencyName, dbCurrencySymbol, currentDB.IsTemplate, QDBFile.VersionNumber(filename), true);
				newInfo[newInfo.Length - 1] = projectFile;
				_QProjectFiles = newInfo;		
			}
			else
			{
				// A non-template technical database is named after its file, so
				// "C:\Data\North.qft" becomes "North"; every other case takes the contracting
				// strategy name stored in the database.
				if (dbType == QDBType.OffshoreTechnicalDb && currentDB.IsTemplate == false) 
				{
					projectFile.Name = Path.GetFileNameWithoutExtension(filename);
				}
				else
				{
					projectFile.Name = currentDB.ContractingStrategyName;
				}

				// Changing FileName away from the snapshot is what makes IsDirty report true for
				// an existing slot.
				projectFile.FileName = filename;
				projectFile.IsTemplate = currentDB.IsTemplate;
				projectFile.Version = QDBFile.VersionNumber(filename);
				projectFile.CurrencyName = dbCurrencyName;
				projectFile.CurrencySymbol = dbCurrencySymbol;
			}
			ProjectIsDirty(true);
			_IsDirty = true;
		}

		/// <summary>
		/// Linear search returning the first slot whose type and location both match, or null when
		/// none does.
		/// </summary>
		public QFileInfo GetDBFromDetails(QDBType dbtype, QDBLocation dblocation)
		{
			// lookup the file
			foreach (QFileInfo file in _QProjectFiles)
			{
				if (dbtype == file.FileDetails.Type &&
					dblocation == file.FileDetails.Location)
				{
					return file;
				}
			}
			return null;
		}

		/// <summary>
		/// Used by the pairing checks, where a missing slot is a normal outcome rather than an
		/// error.
		/// </summary>
		private bool DBExists(QDBType dbtype, QDBLocation dblocation)
		{
			return (GetDBFromDetails(dbtype, dblocation) != null);
		}

		///<summary>This will return the cost db name of the given location as read from the project file</summary>
		public string GetTempCostDBFilename(QDBLocation location)
		{
			// Any location other than Offshore is treated as onshore. The name comes from the
			// descriptor as read at open and is not changed by UpdateFile or Save.
			return (location == QDBLocation.Offshore) ? _CDbOffshore : _CDbOnshore;
		}

		///<summary>This will return the filename given the details, or blank if that file does not exist.</summary>
		public string GetDBFilenameFromDetails(QDBType dbtype, QDBLocation dblocation)
		{
			QFileInfo projectFile = GetDBFromDetails(dbtype, dblocation);
			// An empty string means there is no slot for this pair; callers test for that rather
			// than for null.
			return (projectFile == null) ? string.Empty : projectFile.FileName;
		}

		///<summary>This will return the database name given the details, or a no-file message if that file does not exist.</summary>
		public string GetDBNameFromDetails(QDBType dbType, QDBLocation dbLocation)
		{
			QFileInfo projectFile = GetDBFromDetails(dbType, dbLocation);
			// The no-file message stands in for a name, so callers should compare against it
			// rather than test for empty.
			return (projectFile == null) ? _NO_DATABASE : projectFile.Name;
		}

		public bool GetDBIsTemplateFromDetails(QDBType dbType, QDBLocation dbLocation)
		{
			QFileInfo projectFile = GetDBFromDetails(dbType, dbLocation);
			// A missing slot reports false, the same as an existing non-template database.
			return (projectFile == null) ? false : projectFile.IsTemplate;
		}

		public double ProjectVersionNumber
		{
            get{return _ProjectVersion;}
		}

        public string ProjectFileName
        {
            get{return _ProjectPath;}
        }

        /// <summary>
        /// Null before Open and again after Close.
        /// </summary>
        public string TemporaryProjectFilesFolder
        {
            get{return _ProjectFilesFolder;}
        }

		/// <summary>
		/// Set by UpdateFile and cleared by Save and Close; it does not re-check the individual
		/// slots.
		/// </summary>
		public bool Dirty
		{
			get { return _IsDirty; }
		}

		public bool HasProjectFileChanged(QDBType dbType, QDBLocation dbLocation)
		{
			QFileInfo fi = FindLoadedQFile(dbType, dbLocation);
			// True only when a slot exists and its name or path differs from the values captured
			// at construction. A slot appended by UpdateFile has an empty snapshot, so it reports
			// a change.
			return (fi != null && (fi.Name != fi.PreviousName || fi.FileName != fi.PreviousFilename));
		}
#region private functions
		/// <summary>
		/// Same first-match search as GetDBFromDetails, used by UpdateFile and
		/// HasProjectFileChanged.
		/// </summary>
		private QFileInfo FindLoadedQFile(QDBType dbType, QDBLocation dbLocation)
		{
			foreach (QFileInfo projectFile in _QProjectFiles)
			{
				if (projectFile.FileDetails.Type == dbType &&
					projectFile.FileDetails.Location == dbLocation)
				{
					return projectFile;
				}
			}

			return null;
		}
#endregion	
			
		#region static members
        /// <summary>This is a static version of the Update File function. It will find the xml tag
        /// for the database details and return that tag.</summary>
		public static string GetXMLTagForDatabase(QDBType dbType, QDBLocation dbLocation)
		{
			// Any location other than Offshore yields an onshore tag, and any type other than
			// OffshoreTechnicalDb yields the contracting strategy tag.
			if (dbLocation == QDBLocation.Offshore)
			{
				if (dbType == QDBType.OffshoreTechnicalDb)
				{
					return "OffshoreTechnicalDBName";
				}
				else
				{
					return "OffshoreContractingStrategy";
				}
			}
			else
			{
				if (dbType == QDBType.OffshoreTechnicalDb)
				{
					return "OnshoreTechnicalDBName";
				}
				else
				{
					return "OnshoreContractingStrategy";
				}
			}
		}

        /// <summary>
        /// The XPath selects elements with a child key element whose text equals searchName. The
        /// first match is scanned for a child named Value, compared ignoring case. Null means no
        /// key matched; the unknown-name message means a key matched without a Value. For example,
        /// &lt;add&gt;&lt;key&gt;A&lt;/key&gt;&lt;value&gt;B&lt;/value&gt;&lt;/add&gt; yields "B".
        /// </summary>
        private string GetXmlData(XmlDocument xmlDoc, string searchName)
        {
            XmlNodeList nl = xmlDoc.SelectNodes("//*[key='" + searchName + "']");
            if (nl.Count > 0)
            {
                    XmlNode childNode = nl[0].FirstChild;
    
                    while (childNode != null)
                    {
                        if (string.Compare(childNode.Name, "Value", true) == 0)
                        {
                            // Returns the markup of the Value element's first child, which for
                            // plain text is the text itself.
                            return childNode.ChildNodes[0].InnerXml;
                        }
                        childNode = childNode.NextSibling;
                    }

                    return this._UNKNOWN_DATABASE_NAME;
             }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Overwrite is true so a replacement database replaces the entry already extracted there.
        /// Attributes are reset to Normal so a read-only source does not leave a read-only copy
        /// that a later Save or Close cannot replace or delete.
        /// </summary>
        private void AddFileToProject(QFileInfo QFile)
        {
            string defaultFilename = QDBFileDetails.DefaultFileNameWithExtension(
                QFile.FileDetails.Location, QFile.FileDetails.Type, true);
            string destFile = Path.Combine(_ProjectFilesFolder, defaultFilename);
            File.Copy(QFile.FileName, destFile, true);
            File.SetAttributes(destFile, FileAttributes.Normal);
        }

        /// <summary>
        /// The steps run in order: create the temporary folder, extract into it, parse the
        /// descriptor, cache its names, then read the databases.
        /// </summary>
        private void GetProjectFilesFromZip()
        {
            // Create a folder to temporarily store the unzipped files.
            _ProjectFilesFolder = FileUtility.CreateTempDirectory();

            // Decompress the contents of the Project
            QCompression.ExtractAllFiles(_ProjectPath, _ProjectFilesFolder);

            // Open the project file and get it's contents
            _ProjectFile = QProjectFile.OpenProjectFile(_ProjectFilesFolder);
            // These fields must be set before the ReadDatabase calls below, because
            // LookupDatabaseName reads them to name each database.
            _ProjectVersion = _ProjectFile.ProjectVersionNumber;
            _CDbOffshore = _ProjectFile.OffshoreCostDbName;
            _TeDbOffshore = _ProjectFile.OffshoreTechDbName;
            _CDbOnshore = _ProjectFile.OnshoreCostDbName;
            _TeDbOnshore = _ProjectFile.OnshoreTechDbName;

            // create a list of the files we need
            System.Collections.Generic.List<QFileInfo> allProjectFiles = new System.Collections.Generic.List<QFileInfo>(4);

            // Absent entries are skipped, so the array holds between zero and four slots in this
            // fixed order.
            ReadDatabase(_ProjectFilesFolder, _OffshoreCostDbFilename, allProjectFiles);
            ReadDatabase(_ProjectFilesFolder, _OffshoreTechDbFilename, allProjectFiles);
            ReadDatabase(_ProjectFilesFolder, _OnshoreCostDbFilename, allProjectFiles);
            ReadDatabase(_ProjectFilesFolder, _OnshoreTechDbFilename, allProjectFiles);

            // this array is retained for the object, the list is for any future expandability
            _QProjectFiles = allProjectFiles.ToArray();
        }

        // parse out all the information needed to address the database
        // and then set it up in the project
        private QFileInfo ReadDatabase(string ProjectFilesFolder, string DatabaseFilename, System.Collections.Generic.List<QFileInfo> DbList)
        {
            // Adds a slot to DbList and returns it when the entry exists, or returns null and adds
            // nothing when it does not.
            QFileInfo fileInfo = null;

            string dbFile = Path.Combine(ProjectFilesFolder, DatabaseFilename);
            if (File.Exists(dbFile))
            {
                bool isTemplate;
                // Get the details from the file name
                QDBFileDetails fileDetails = new QDBFileDetails(dbFile);
                // A project's cost database ("Cost.qfc", "Cost.qnc") is its procurement strategy,
                // the type the procurement databases look it up and replace it by.
                if (fileDetails.Type == QDBType.CostDatabase)
                {
                    fileDetails = new QDBFileDetails(QDBType.ContractingStrategy, fileDetails.Location);
                }

                // Only technical databases read a template flag from the file; all other types are
                // marked as non-templates.
                if (fileDetails.Type == QDBType.OffshoreTechnicalDb)
                {
                    // Check the Contracting Strategy flag to see if it is or not (read from the flag so it works on DBs already created)
                    isTemplate = QDBFile.IsTemplateDatabase(dbFile);
                }
                else
                {
                    isTemplate = false;
                }

                string dbCurrencyName = string.Empty;
                string dbCurrencySymbol = string.Empty;

                // Currency is read only when the parsed type is OffshoreContractingStrategy; other
                // types keep empty currency strings.
                if (fileDetails.Type == QDBType.OffshoreContractingStrategy)
                {
                    if (fileDetails.Location == QDBLocation.Offshore)
                    {
                        JetDBReader tempDB = new JetDBReader(dbFile, DatabaseType.OffshoreCostDb);
                        dbCurrencyName = tempDB.GetCurrencyName();
                        dbCurrencySymbol = tempDB.GetCurrencySymbol();
                    }
                    else
                    {
                        JetDBReader tempDB = new JetDBReader(dbFile, DatabaseType.OnshoreCostDb);
                        dbCurrencyName = tempDB.GetCurrencyName();
                        dbCurrencySymbol = tempDB.GetCurrencySymbol();
                    }
                }

                // parse the DB name from the correct location
                string dbName = LookupDatabaseName(DatabaseFilename);

                // Get the version number of the file
                double version = 0;
                // If the version cannot be read it stays 0, so one unreadable version does not
                // stop the project from opening.
                try
                {
                    version = QDBFile.VersionNumber(dbFile);
                }
#pragma warning disable EmptyGeneralCatchClause
                catch
                {
                }
#pragma warning restore EmptyGeneralCatchClause

                // FileName is the bare entry name, such as "Cost.qfc", not a path into the
                // temporary folder. newItem is false, so the snapshot equals these values and the
                // slot starts clean.
                fileInfo = new QFileInfo(DatabaseFilename, dbName, fileDetails, dbCurrencyName, dbCurrencySymbol, isTemplate, version, false);

                DbList.Add(fileInfo);
            }

            return fileInfo;
        }

        /// <summary>
        /// Picks the descriptor name cached at open from the location and type parsed from the
        /// entry name; any type other than OffshoreTechnicalDb gets the cost name for its location.
        /// </summary>
        private string LookupDatabaseName(string fileName)
        {
            QDBFileDetails fileDetails = new QDBFileDetails(fileName);

            // Get the correct XML attribute name to get the correct data from the file
            if (fileDetails.Location == QDBLocation.Offshore)
            {
                if (fileDetails.Type == QDBType.OffshoreTechnicalDb)
                {
                    return _TeDbOffshore;
                }
                else
                {
                    return _CDbOffshore;
                }
            }
            else
            {
                if (fileDetails.Type == QDBType.OffshoreTechnicalDb)
                {
                    return _TeDbOnshore;
                }
                else
                {
                    return _CDbOnshore;
                }
            }
        }
        
		///<summary>Returns a temporary directory name</summary>
        private string CreateTempDirectory()
        {
            string tempFilename = Path.GetTempFileName();
            File.Delete(tempFilename);		// temp file is created automaticlaly
            Directory.CreateDirectory(tempFilename);
            return tempFilename;
        }

		///<summary>Returns a temporary file</summary>
        private string CreateTempFile()
        {
            string tempFilename = Path.GetTempFileName();
            File.Delete(tempFilename);		// temp file is created automaticlaly
			return tempFilename;
        }
		#endregion
    }
    
    /// <summary>
    /// One database slot of a project: its current path, name, currency, template flag and version,
    /// plus a snapshot of the values it was built with, so changes can be detected.
    /// </summary>
    public class QFileInfo
    {
		#region Private Data Members
		private string _Filename;
		private string _Name;
        private bool _IsTemplate;

		// pertinent info lifted from the file
		private QFileInfo _Master;
		private double _dbVersion;  // Note: applys only to the computer
									// that last saved the DB, and isn't part of the design.
		private string _currencyName;
		private string _currencySymbol;

		// bundles up ids for database info
		private QDBFileDetails _FileDetails;
		#endregion

		/// <summary>
		/// Used only to build the snapshot, whose fields are filled by LoadParams.
		/// </summary>
		private QFileInfo() { }

		public QFileInfo(string filename, string name, QDBFileDetails fileDetails, 
			string currencyName, string currencySymbol, bool isTemplate, double dbVersion, bool newItem)
		{
            LoadParams(filename, name, fileDetails, currencyName, currencySymbol, isTemplate, dbVersion);

            // The snapshot is built from the constructor arguments, not from this instance, so
            // later property changes never reach it.
            _Master = new QFileInfo();

			// ensure that new items are excluded from the master list.
			if (newItem)
			{
				// A new item's snapshot has empty strings, no details and version 0, so any
				// non-empty path or name makes it dirty.
				_Master.LoadParams("", "", null, "", "", false, 0);
			}
			else
			{
				_Master.LoadParams(filename, name, fileDetails, currencyName, currencySymbol, isTemplate, dbVersion);
			}
		}

		private void LoadParams(string filename, string name, QDBFileDetails fileDetails,
			string currencyName, string currencySymbol, bool isTemplate, double dbVersion)
		{
			_Filename = filename;
			_Name = name;
			_FileDetails = fileDetails;
			_IsTemplate = isTemplate;
			_dbVersion = dbVersion;
			_currencyName = currencyName;
			_currencySymbol = currencySymbol;
		}

		public bool IsDirty
		{
			// Compares the current path and name with the snapshot, ordinal and case-sensitive;
			// template flag, version and currency changes are not counted.
			get { return (FileName != PreviousFilename || Name != PreviousName); }
		}

		public string FileName
		{
            get{return _Filename;}
            set{_Filename = value;}
		}

        public bool IsTemplate
        {
            get { return _IsTemplate; }
            set { _IsTemplate = value; }
        }

		public double Version
		{
            get{return _dbVersion;}
            set{_dbVersion = value;}
		}

		public string CurrencyName
		{
            get{return _currencyName;}
            set{_currencyName = value;}
		}

		public string CurrencySymbol
		{
            get{return _currencySymbol;}
            set{_currencySymbol = value;}
		}

		public string PreviousName
		{
            get{return _Master.Name;}
		}

		public string PreviousFilename
		{
            get{return _Master.FileName;}
		}
		
		public string Name
		{
            get{return _Name;}
            set{_Name = value;}
		}

		/// <summary>
		/// Reads the same field as Version; it has no setter.
		/// </summary>
		public double DatabaseVersion
		{
            get{return _dbVersion;}
		}

		public QDBFileDetails FileDetails
		{
            get{return _FileDetails;}
            set{_FileDetails = value;}
		}
	}

	/// <summary>
	/// Immutable progress payload; the internal constructor means only this assembly creates it.
	/// </summary>
	public class QProjectProgressEventArgs : EventArgs
	{
        private readonly int _NumberOfItems;
        private readonly string _NewCaption;

        internal QProjectProgressEventArgs(int numberOfItems, string newCaption)
		{
            _NumberOfItems = numberOfItems;
            _NewCaption = newCaption;
		}

		public int NumberOfItems
		{
            get{return _NumberOfItems;}
		}

		public string NewCaption
		{
            get{return _NewCaption;}
		}
	}

    #region QProject File Format information

    /// <summary>
    /// Base for the project descriptor readers. OpenProjectFile chooses the subclass, Open and Save
    /// call the subclass hooks with the folder, and the four database names are held here. Their
    /// getters require an open project but their setters do not.
    /// </summary>
    abstract class QProjectFile
    {
        #region Private/Constant members
        protected const string _PROJECT_FILENAME_V8 = "q8project.xml";
        protected const string _PROJECT_FILENAME_V10 = "q10project.xml";

        /// <summary>
        /// Subclass hooks: OnProjectOpen runs while the folder is already set, so IsOpen is true
        /// inside it.
        /// </summary>
        protected abstract void OnProjectOpen(string PathToProjectContents);
        protected abstract void OnProjectSave(string PathToProjectContents);

        private string _ProjectFilesFolder;
        private bool _Modified;

        private string _OffshoreCostDbName;
        private string _OffshoreTechDbName;
        private string _OnshoreCostDbName;
        private string _OnshoreTechDbName;
        #endregion

        #region Construction

        public QProjectFile()
        {
        }

        ~QProjectFile()
        {
            this.Close();
        }

        /// <exception cref="System.ApplicationException" />
        public static QProjectFile OpenProjectFile(string ProjectFilesFolder)
        {
            // The q10 descriptor is checked first, so a folder holding both descriptors opens as
            // q10. If neither exists an ApplicationException is thrown before any reader is
            // created.
            QProjectFile projectFile;
            // Try the newer format first
            if (System.IO.File.Exists(System.IO.Path.Combine(ProjectFilesFolder, QProjectFile._PROJECT_FILENAME_V10)))
            {
                projectFile = new Q10ProjectFile();
            }
            // Then the older one.
            else if (System.IO.File.Exists(System.IO.Path.Combine(ProjectFilesFolder, QProjectFile._PROJECT_FILENAME_V8)))
            {
                projectFile = new Q8ProjectFile();
            }
            else
            {
                throw new ApplicationException("Unknown project version.");
            }

            // The new reader is opened before it is returned, so callers get a descriptor that is
            // already loaded.
            projectFile.Open(ProjectFilesFolder);
            return projectFile;
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Closing first clears any earlier folder. The folder is set before the hook, and Modified
        /// is cleared after it, so changes made while loading do not count as modifications.
        /// </summary>
        public void Open (string ProjectFilesFolder)
        {
            // Ensure that we are not already open
            this.Close();

            _ProjectFilesFolder = ProjectFilesFolder;

            this.OnProjectOpen(_ProjectFilesFolder);

            _Modified = false;
        }

        /// <exception cref="System.InvalidOperationException" />
        public void Save()
        {
            // Save needs an open folder; otherwise an InvalidOperationException is thrown before
            // the subclass hook runs.
            if (!this.IsOpen)
            {
                throw new System.InvalidOperationException("Cannot save - no project file open.");
            }

            this.OnProjectSave(_ProjectFilesFolder);

            _Modified = false;
        }

        /// <summary>
        /// Only clears fields and touches no files; the cached database names are kept.
        /// </summary>
        public void Close()
        {
            _ProjectFilesFolder = null;
            _Modified = false;
        }
        #endregion

        #region Public Properties
        public bool Modified
        {
            [DebuggerStepThrough]
            get { return _Modified; }

        }

        /// <summary>
        /// Open means a folder path is set, whether or not the descriptor has been read
        /// successfully.
        /// </summary>
        public bool IsOpen
        {
            [DebuggerStepThrough]
            get { return (_ProjectFilesFolder != null); }
        }

        /// <exception cref="System.InvalidOperationException" />
        public double ProjectVersionNumber
        {
            [DebuggerStepThrough]
            get
            {
                // The guard runs before the subclass's ProjectVersion is read, so subclasses are
                // only asked while a folder is set.
                if (!this.IsOpen) {
                    throw new System.InvalidOperationException ("No project file open.");
                }

                // read the version number - to be returned quickly when asked
                return this.ProjectVersion;
            }
        }

        /// <exception cref="System.InvalidOperationException" />
        public string OffshoreCostDbName
        {
            [DebuggerStepThrough]
            get
            {
                // The getters refuse to read while closed, but the setters store a value at any
                // time.
                if (!this.IsOpen) {
                    throw new System.InvalidOperationException ("No project file open.");
                }

                return _OffshoreCostDbName;
            }

            set
            {
                _OffshoreCostDbName = value;
            }
        }

        /// <exception cref="System.InvalidOperationException" />
        public string OffshoreTechDbName
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.IsOpen) {
                    throw new System.InvalidOperationException ("No project file open.");
                }

                return _OffshoreTechDbName;
            }

            set
            {
                _OffshoreTechDbName = value;
            }
        }

        /// <exception cref="System.InvalidOperationException" />
        public string OnshoreCostDbName
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.IsOpen) {
                    throw new System.InvalidOperationException ("No project file open.");
                }

                return _OnshoreCostDbName;
            }

            set
            {
                _OnshoreCostDbName = value;
            }
        }

        /// <exception cref="System.InvalidOperationException" />
        public string OnshoreTechDbName
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.IsOpen) {
                    throw new System.InvalidOperationException ("No project file open.");
                }

                return _OnshoreTechDbName;
            }

            set
            {
                _OnshoreTechDbName = value;
            }
        }
        #endregion

        #region Protected Virtual Properties
        /// <exception cref="System.InvalidOperationException" />
        protected abstract double ProjectVersion
        {
            // Supplied by each subclass and read only through ProjectVersionNumber, after the open
            // check.
            get;
        }
        #endregion
    }
    #endregion QProject File Format information
}
