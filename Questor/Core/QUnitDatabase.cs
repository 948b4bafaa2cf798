using System;
using System.Collections.Generic;
using System.Xml;
using System.Security.Permissions;
using System.IO;
using System.Reflection;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Defines a custom database of units and categories.
	/// </summary>
	public class QUnitDatabase
	{
	   #region Member Variables

      private const string _c_sATTRIBUTE_ID = "QID";
      private const string _c_sELEMENT_QUNIT_SET = "QUnitSet";
      private const string _c_sELEMENT_QUNIT_MASTER = "QUnitMaster";
      private const string _c_sELEMENT_INFO = "Info";
      private const string _c_sELEMENT_VERSION = "Version";
      private const string _c_sELEMENT_NAME = "Name";
      private const string _c_sELEMENT_READ_ONLY = "ReadOnly";
      private const string _c_sELEMENT_DESCRIPTION = "Description";
		private const string _c_sELEMENT_HISTORY = "History";
		private const string _c_sELEMENT_QUNIT_CATEGORIES = "QUnitCategories";
		private const string _c_sELEMENT_QUNIT_CATEGORY = "QUnitCategory";

		/// <summary>
		/// These repeat the two category element names above; these copies are the ones used to
		/// read the master file, while the others are used for user sets.
		/// </summary>
		private const string _c_sQUNIT_CATEGORIES = "QUnitCategories";
		private const string _c_sQUNIT_CATEGORY = "QUnitCategory";

		/// <summary>
		/// The resource name is CoreUnitDatabase.EmbeddedUnitDataPath followed by this file name.
		/// </summary>
		private const string _c_sFILE_MASTER = "Master.qum.xml";

		// Path to the on-disk user database.
		private string _sPathUserDatabase;

		private UnitSetType _Type;
		private BuiltInUnitSet _BuiltInSet;
		/// <summary>
		/// Read from the master file's Info/Version.
		/// </summary>
		private VersionUnit _veruMaster;
		/// <summary>
		/// Read from the loaded set's Info/Version.
		/// </summary>
		private VersionUnit _veruUser;

		private string _sName;
		private string _sDescription = string.Empty;
		private bool _bReadOnly = false;
		private QUnitDatabaseHistory _hist;

		/// <summary>
		/// Store the QUnitCategory objects (which themselves store the QUnit objects) in a Dictionary.
		/// </summary>
		private Dictionary<QUnitCategoryID,QUnitCategory> _QUnitCategories = new Dictionary<QUnitCategoryID,QUnitCategory>(50);

		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// Initializes the <see cref="QUnitDatabase"/> class from a user database.
		/// </summary>
		/// <param name="sPathUser">The path of the user unit manager database.</param>
		public QUnitDatabase(string sPathUser)
		{
			this.LoadUserSet(sPathUser);
		}

		/// <summary>
		/// Initializes the <see cref="QUnitDatabase"/> class from a built in database.
		/// </summary>
		/// <param name="UnitSet">The built in unit set.</param>
		public QUnitDatabase(BuiltInUnitSet UnitSet)
		{
			LoadBuiltInSet(UnitSet);
		}

		#endregion Constructor

		/// <summary>
		/// Read the master database from the embedded resource.
		/// </summary>
		private void LoadMasterSet()
		{
         // Every category and every unit comes from this master resource. A user or built-in set
         // can only choose the default unit of a category the master already defines.
         XmlDocument doc = CoreUnitDatabase.GetEmbeddedResourceXMLDoc(Assembly.GetExecutingAssembly(), CoreUnitDatabase.EmbeddedUnitDataPath + _c_sFILE_MASTER);
			XmlNode xmlnodMaster = doc.SelectSingleNode(_c_sELEMENT_QUNIT_MASTER);

			this._veruMaster = new VersionUnit(xmlnodMaster.SelectSingleNode("Info/Version"));

         foreach (XmlNode xmlnodQUnitCategory in xmlnodMaster.SelectNodes(_c_sQUNIT_CATEGORIES + "/" + _c_sQUNIT_CATEGORY))
				this.ReadQUnitCategory(xmlnodQUnitCategory);
			}

      /// <summary>
      /// Inits the database from an XML document that is an on-drive file or an embedded resource.
      /// </summary>
      /// <param name="xmldocUserSet">Usually a user set loaded from disk, but can also be a built in set
      /// embedded in the exe.</param>
      private void LoadUnitSetFromXML(XmlDocument xmldocUserSet)
      {
         // The dictionary must be cleared before LoadMasterSet runs. ReadQUnitCategory uses
         // Dictionary.Add, so reloading into a filled dictionary would throw on the first category
         // ID.
         _QUnitCategories.Clear();

         // First load the master database.
         LoadMasterSet();

         // Read the user file in.
         XmlNode xmlnodQUnitSet = xmldocUserSet.SelectSingleNode(_c_sELEMENT_QUNIT_SET);

         // Info, Version, Name and Description are required. If any one is missing, reading
         // InnerText throws NullReferenceException.
         XmlNode xmlnodInfo = xmlnodQUnitSet.SelectSingleNode(_c_sELEMENT_INFO);
         this._veruUser = new VersionUnit(xmlnodInfo.SelectSingleNode(_c_sELEMENT_VERSION));
         this._sName = xmlnodInfo.SelectSingleNode(_c_sELEMENT_NAME).InnerText;
         this._sDescription = xmlnodInfo.SelectSingleNode(_c_sELEMENT_DESCRIPTION).InnerText;

         // Read only is an optional XML element that defaults to false
         // if it is missing. For backwards compatibility.
         XmlNode xmlnodROnly = xmlnodInfo.SelectSingleNode(_c_sELEMENT_READ_ONLY);
         // Only the exact text "1" means read-only. "true", "yes" or " 1" all load as false.
         if (xmlnodROnly == null)
            this._bReadOnly = false;
         else
            this._bReadOnly = (xmlnodROnly.InnerText == "1");

         // Read the history.
         this._hist = new QUnitDatabaseHistory(xmlnodInfo.SelectSingleNode(_c_sELEMENT_HISTORY));

         //
         // Read categories.
         //
         // This is very simple: just set the category default units.
         foreach (XmlNode xmlnodQUnitCategory in xmlnodQUnitSet.SelectNodes(_c_sELEMENT_QUNIT_CATEGORIES + "/" + _c_sELEMENT_QUNIT_CATEGORY))
         {
            // QID must be present and parse as an int, otherwise this throws. A set that names a
            // category missing from the master is skipped without error.
            QUnitCategoryID qunitcatid = (QUnitCategoryID) int.Parse(xmlnodQUnitCategory.Attributes.GetNamedItem(_c_sATTRIBUTE_ID).Value);
            if (this._QUnitCategories.ContainsKey(qunitcatid))
            {
               QUnitCategory qunitcat = this._QUnitCategories[qunitcatid];
               // The inner text is the default unit ID. EnsureDefaultUnitAllowed decides what
               // happens to a unit the category does not allow.
               QUnitID qunitidDefault = (QUnitID) int.Parse(xmlnodQUnitCategory.InnerText);

					qunitcat.EnsureDefaultUnitAllowed(qunitidDefault);
            }
         }
      }

      /// <summary>
      /// Loads a built in set of units.
      /// </summary>
      public void LoadBuiltInSet(BuiltInUnitSet UnitSet)
      {
         // Built-in sets have no file. UnitSetInfoUser throws for them rather than returning this
         // empty path.
         _sPathUserDatabase = string.Empty;

         XmlDocument doc = CoreUnitDatabase.GetEmbeddedResourceXMLDoc(
            Assembly.GetExecutingAssembly(), BuiltInUnitSetInfo.EmbeddedResourceName(UnitSet));
         this.LoadUnitSetFromXML(doc);

         // Type is recorded only after a successful load. If parsing throws, the old Type remains
         // but the categories have already been cleared.
         _Type = UnitSetType.BuiltIn;
         _BuiltInSet = UnitSet;
      }

      /// <summary>
      /// Loads a user set of units.
      /// </summary>
      public void LoadUserSet(string sPathUserDatabase)
      {
         // The path is stored before the file is read, so it changes even if the load then throws.
         _sPathUserDatabase = sPathUserDatabase;

         // Parse the XML in the user database.
         XmlDocument doc = new XmlDocument();
         doc.Load(sPathUserDatabase);

         this.LoadUnitSetFromXML(doc);
         _Type = UnitSetType.User;
      }

      /// <summary>
      /// Writes a database to disk as a user file.
      /// </summary>
      public void SaveUserSet(string sPathUserDatabase)
      {
         // Saving changes the stored path but not Type, so a built-in set saved here still reports
         // BuiltIn.
         _sPathUserDatabase = sPathUserDatabase;

         XmlDocument xmldoc = new XmlDocument();

         // Insert the <xml> declaration with encoding.
         xmldoc.AppendChild(xmldoc.CreateXmlDeclaration("1.0", "UTF-16", "yes"));

         // Insert the <QUnitSet> stuff.
         XmlNode xmlnodQUnitSet = xmldoc.AppendChild(xmldoc.CreateElement(_c_sELEMENT_QUNIT_SET));

         // Insert the <Info> stuff.
         XmlNode xmlnodInfo = xmlnodQUnitSet.AppendChild(xmldoc.CreateElement(_c_sELEMENT_INFO));

         // Written as "1"/"0" because the loader treats only "1" as true.
         xmlnodInfo.AppendChild(xmldoc.CreateElement(_c_sELEMENT_READ_ONLY)).InnerText =
            (_bReadOnly ? "1" : "0");
         xmlnodInfo.AppendChild(xmldoc.CreateElement(_c_sELEMENT_NAME)).InnerText = _sName;
         xmlnodInfo.AppendChild(xmldoc.CreateElement(_c_sELEMENT_DESCRIPTION)).InnerText = _sDescription;
         xmlnodInfo.AppendChild(this._hist.WriteHistoryFragment(xmldoc));
         // The master version is written, not _veruUser. After a reload, VersionUser equals the
         // master version at the time of saving.
         xmlnodInfo.AppendChild(this._veruMaster.CreateVersionFragment(xmldoc));

         // Insert the <QUnitCategories> stuff
         XmlNode xmlnodQUnitCategories = xmlnodQUnitSet.AppendChild(xmldoc.CreateElement(_c_sELEMENT_QUNIT_CATEGORIES));

         // Write a stub branch for each category.
         // Written Items of the form:
         //   <QUnitCategory QID="">6</QUnitCategory>
         //
         // qucat.ID        ... QUnitCategory.QID
         // qucat.DefaultQUnit.ID ... QUnitCategory.innerText
         foreach (QUnitCategory qucat in this._QUnitCategories.Values)
         {
            // One entry is written for every category in the master, not only those named in the
            // loaded set. Entries appear in dictionary order.
            XmlElement xmlelemQUnitCategory = xmldoc.CreateElement(_c_sELEMENT_QUNIT_CATEGORY);

            xmlelemQUnitCategory.SetAttribute(_c_sATTRIBUTE_ID, ((int)qucat.ID).ToString());
            xmlelemQUnitCategory.InnerText = ((int)qucat.DefaultQUnit.ID).ToString();

            xmlnodQUnitCategories.AppendChild(xmlelemQUnitCategory);
         }

         xmldoc.Save(sPathUserDatabase);
      }

      /// <summary>
      /// Returns the QUnitCategory object, keyed by QUnitCategoryID
      /// This object holds information about the QUnits in the category.
      /// </summary>
      /// <param name="qucid">QUnitCategoryID to search by.</param>
      /// <returns>QUnitCategory object, else throws and exception.</returns>
      public QUnitCategory GetQUnitCategory(QUnitCategoryID qucid)
      {
			// Throws KeyNotFoundException for an ID the master does not define.
			return this._QUnitCategories[qucid];
         
      }

      /// <summary>
      /// Add category strides to dict.
      /// </summary>
      /// <param name="xmlnodQUnitCategory">Category node from Master Database.</param>
      /// <returns>A QUnitCategory class object.</returns>
      internal QUnitCategory ReadQUnitCategory(XmlNode xmlnodQUnitCategory)
      {
         QUnitCategory qunitcat = new QUnitCategory(xmlnodQUnitCategory);

         // Add throws ArgumentException if the master repeats a category ID.
         this._QUnitCategories.Add(qunitcat.ID, qunitcat);

         return qunitcat;
      }

      #region public properties

      /// <summary>
      /// Returns an array of the QUnitCategories.
      /// </summary>
      public QUnitCategory[] QUnitCategoryList
		{
			get
			{
            // A new array is built on every read, so callers may change it freely.
            QUnitCategory[] arr = new QUnitCategory[this._QUnitCategories.Count];

            long i = this._QUnitCategories.Count;
            foreach (QUnitCategory qunitcat in this._QUnitCategories.Values)
            {
               // The array is filled from the end, so it holds the categories in reverse
               // dictionary order. For example, categories enumerated A, B, C come back as [C, B,
               // A].
               arr[--i] = qunitcat;
            }

            return arr;
			}
		}
      
      /// <summary>
      /// Gets or sets the name of the unit data.
      /// </summary>
      public string Name
      {
         get { return this._sName; }
         set { this._sName = value; }
      }

      /// <summary>
      /// Gets or sets the description of the unit data.
      /// </summary>
      public string Description
      {
         get { return this._sDescription; }
         set { this._sDescription = value; }
      }

      /// <summary>
      /// Gets or sets a value indicating whether users
      /// can overwrite this database or not.
      /// </summary>
      public bool ReadOnly
      {
         get { return this._bReadOnly; }
         set { this._bReadOnly = value; }
      }

      /// <summary>
      /// Gets a value indicating the history of the unit data.
      /// </summary>
      public QUnitDatabaseHistory History
      {
         get { return this._hist; }
      }

      /// <summary>
      /// Gets a value indicating the version of the master unit data.
      /// </summary>
      public VersionUnit VersionMaster
      {
         get { return this._veruMaster; }
      }

      /// <summary>
      /// Gets a value indicating the version of the user unit data.
      /// </summary>
      public VersionUnit VersionUser
      {
         get { return this._veruUser; }
      }

      /// <summary>
      /// Gets a value indicating the type of unit set.
      /// </summary>
      public UnitSetType Type
      {
         get { return this._Type; }
      }

      /// <summary>
      /// Gets a value indicating the built in unit set info.
      /// </summary>
      public BuiltInUnitSetInfo UnitSetInfoBuiltIn
      {
         get
         {
            // A new info object is built on each read.
            if (this._Type == UnitSetType.BuiltIn)
               return new BuiltInUnitSetInfo(_BuiltInSet);
            else
               throw new ApplicationException("Unit set is not built in type.");
         }
      }

      /// <summary>
      /// Gets a value indicating the path to the user unit set file.
      /// </summary>
      public string UnitSetInfoUser
      {
         get
         {
            if (this._Type == UnitSetType.User)
               return this._sPathUserDatabase;
            else
               throw new ApplicationException("Unit set is not user type.");
         }
      }
      #endregion
   }

   /// <summary>
   /// Defines a customized exception in the units of measure class.
   /// </summary>
	public class UnitsOfMeasureException : ApplicationException
	{
		/// <summary>
		/// Creates a customized exception.
		/// </summary>
		/// <param name="sMessage">The exception message.</param>
		public UnitsOfMeasureException(string sMessage) : base(sMessage) { }

		/// <summary>
		/// Creates a customized exception.
		/// </summary>
		/// <param name="sMessage">The exception message.</param>
		/// <param name="innerException">The inner exception.</param>
		public UnitsOfMeasureException(string sMessage, Exception innerException) : base(sMessage, innerException) { }
	}
}
