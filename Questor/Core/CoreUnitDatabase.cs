using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// The backbone of the Questor measurement unit database.  QUnit database (*.qud.xml) objects
    /// reference <see cref="CoreUnitDatabase"/> objects in order to provide base context for
    /// available units.
    /// </summary>
    public static class CoreUnitDatabase
    {
        #region Construction and destruction

        /// <summary>
        /// Any load failure is wrapped in UnitsOfMeasureException. Because it escapes a static
        /// constructor, callers see TypeInitializationException, and the type stays unusable for
        /// the rest of the AppDomain.
        /// </summary>
        static CoreUnitDatabase()
        {
            _UnitGroupCollection = new Dictionary<int, string>(11);
            _CoreUnitCategories = new Dictionary<int, CoreUnitCategory>(50);

            try
            {
                // Initialize core unit database.
                CoreUnitDatabase.ReadCoreUnitDatabase(_c_sFILE_UNITCORE);
            }
            catch (Exception exc)
            {
                throw (new UnitsOfMeasureException("Unable to load core unit database.", exc));
            }
        }

        #endregion


        #region Private static methods

        private static void ReadCoreUnitDatabase(string sFilename)
        {
            // Retrieve all nodes.
            XmlNode xmlnodCore = GetEmbeddedResourceXMLDoc(Assembly.GetExecutingAssembly(), _c_sPATH_EMBEDDED_DATA + sFilename).SelectSingleNode(_c_sELEMENT_UNITCORE);
            // The Info/Version element is required; if it is missing, VersionUnit throws on the
            // null node.
            _veru = new VersionUnit(xmlnodCore.SelectSingleNode("Info/Version"));

            // Add all the groups.
            foreach (XmlNode xmlnodGroup in xmlnodCore.SelectNodes("Groups/Group"))
            {
                string sGroupID = xmlnodGroup.Attributes.GetNamedItem(_c_sATTRIBUTE_GROUP_ID).Value;

                // Groups must come before categories, because a category's Group property looks up
                // these IDs. Duplicate GID values throw.
                _UnitGroupCollection.Add(Int32.Parse(sGroupID), xmlnodGroup.InnerText);
            }

            // Add all the categories.
            foreach (XmlNode xmlnodCategory in xmlnodCore.SelectNodes("Categories/Category"))
            {
                CoreUnitCategory cuc = new CoreUnitCategory(xmlnodCategory);

                // Duplicate CID values throw, and the whole static initialization fails.
                _CoreUnitCategories.Add(cuc.ID, cuc);
            }
        }

        internal static XmlDocument GetEmbeddedResourceXMLDoc(Assembly assembly, string Identifier)
        {
            Stream sm = GetEmbeddedResourceStream(assembly, Identifier);

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(sm);
            sm.Close();

            return (xmldoc);
        }

        /// <remarks>Requires a using System.IO;</remarks>
        internal static Stream GetEmbeddedResourceStream(Assembly assembly, string Identifier)
        {
            // Wrapping the stream in a StreamReader adds nothing, because BaseStream is the same
            // manifest stream. If the resource name is wrong, GetManifestResourceStream returns
            // null and the StreamReader constructor throws ArgumentNullException.
            return (new StreamReader(assembly.GetManifestResourceStream(Identifier)).BaseStream);
        }

        #endregion


        #region Public methods / static methods

        /// <summary>
        /// Loads a unit set.
        /// </summary>
        /// <param name="sPathUserUnitSet">Path to a unit set that the user provides.</param>
        /// <returns>The datastore containing the unit set.</returns>
        public static QUnitDatabase LoadUnitSet(string sPathUserUnitSet)
        {
            try
            {
                // Each load replaces the shared _qud that the static Convert and
                // GetCategoriesInGroup overloads use. The last set loaded wins for every caller.
                _qud = new QUnitDatabase(sPathUserUnitSet);
            }
            catch (Exception exc)
            {
                throw (new UnitsOfMeasureException("Unable to load user unit database (" + sPathUserUnitSet + ").", exc));
            }

            return (_qud);
        }

        /// <summary>
        /// Loads a built-in unit set.
        /// </summary>
        /// <param name="UnitSet">Built-in unit set to load.</param>
        /// <returns>The datastore containing the unit set.</returns>
        public static QUnitDatabase LoadUnitSet(BuiltInUnitSet UnitSet)
        {
            try
            {
                _qud = new QUnitDatabase(UnitSet);
            }
            catch (Exception exc)
            {
                throw (new UnitsOfMeasureException("Unable to load built-in unit database (" + BuiltInUnitSetInfo.Text(UnitSet) + ").", exc));
            }

            return (_qud);
        }

        #endregion


        #region Internal methods

        /// <summary>
        /// Retrieves a unit category from the core unit database.
        /// </summary>
        /// <param name="nCoreUnitCategoryID">Identifier to access the unit category.</param>
        /// <returns>The referenced <see cref="CoreUnitCategory"/>.</returns>
        internal static CoreUnitCategory GetCoreUnitCategory(int nCoreUnitCategoryID)
        {
            return (_CoreUnitCategories[nCoreUnitCategoryID]);
        }

        /// <summary>
        /// Gets the list of all groups for all of the categories within this unit set.
        /// </summary>
        /// <returns>The list of groups.</returns>
        public static IList GetGroupList()
        {
            // Groups come back in dictionary enumeration order, not sorted by ID.
            string[] sArr = new string[_UnitGroupCollection.Count];

            _UnitGroupCollection.Values.CopyTo(sArr, 0);

            return (sArr);
        }

        /// <summary>
        /// Retrieves a group from the core unit database.
        /// </summary>
        /// <param name="nGroupID">Identifier to access the group name.</param>
        /// <returns>The group name.</returns>
        internal static string GetGroup(int nGroupID)
        {
            return (_UnitGroupCollection[nGroupID]);
        }

        #endregion


        #region Public methods

        public static IList<QUnitCategory> GetCategoriesInGroup(string GroupName)
        {
            List<QUnitCategory> list = new List<QUnitCategory>();

            // Throws NullReferenceException until a unit set has been loaded.
            foreach (QUnitCategory qunitcat in _qud.QUnitCategoryList)
            {
                if (qunitcat.Group == GroupName)
                    list.Add(qunitcat);
            }

            return (list);
        }

        #endregion


        #region Static convenience methods

        /// <summary>
        /// Converts one unit quantity to another <em>within the same category</em>.
        /// </summary>
        /// <param name="qucid">Category containing the units.</param>
        /// <param name="qunidSrc">Unit to convert from.</param>
        /// <param name="qunidDst">Unit to convert to.</param>
        /// <param name="dValueSrc">Value to convert.</param>
        /// <returns>Converted value.</returns>
        /// <remarks>
        /// Conversions to and from rate units MUST be specified in the same terms.  For example, the
        /// following command:
        /// 
        /// Convert(QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_U_S__gallons_per_second, dRate);
        /// 
        /// Would correctly convert an m^3/s quantity to a gal/s quantity because the <see cref="QUnitCategoryID.LiquidVolumeFlow"/>.  This allows a
        /// designer to produce intuitive units such as "Liquid_volume_flow_U_S__gallons_per_second" or "Liquid_volume_flow_Cubic_metres_per_second".</remarks>
        public static double Convert(QUnitCategoryID qucid, QUnitID qunidSrc, QUnitID qunidDst, double dValueSrc)
        {
            // Uses the unit set loaded most recently, so results change whenever LoadUnitSet is
            // called.
            return (_qud.GetQUnitCategory(qucid).Convert(qunidSrc, qunidDst, dValueSrc));
        }

        /// <summary>
        /// Converts one unit quantity to the default unit in its category.
        /// </summary>
        /// <param name="qucid">Category containing the units.</param>
        /// <param name="qunidSrc">Unit to convert from.</param>
        /// <param name="dValueSrc">Value to convert.</param>
        /// <returns>Converted value.</returns>
        /// <remarks>
        /// Conversions to and from rate units MUST be specified in the same terms.  For example, the
        /// following command:
        /// 
        /// Convert(QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_U_S__gallons_per_second, dRate);
        /// 
        /// Would correctly convert an m^3/s quantity to a gal/s quantity because the <see cref="QUnitCategoryID.LiquidVolumeFlow"/>.  This allows a
        /// designer to produce intuitive units such as "Liquid_volume_flow_U_S__gallons_per_second" or "Liquid_volume_flow_Cubic_metres_per_second".</remarks>
        public static double Convert(QUnitCategoryID qucid, QUnitID qunidSrc, double dValueSrc)
        {
            QUnitCategory qunitcat = _qud.GetQUnitCategory(qucid);
            return (qunitcat.Convert(qunidSrc, qunitcat.DefaultQUnit.ID, dValueSrc));
        }

        /// <summary>
        /// Converts one unit quantity to another <em>within the same category</em>.
        /// </summary>
        /// <param name="cucid">Category containing the units.</param>
        /// <param name="qunidSrc">Unit to convert from.</param>
        /// <param name="qunidDst">Unit to convert to.</param>
        /// <param name="dValueSrc">Value to convert.</param>
        /// <returns>Converted value.</returns>
        /// <remarks>
        /// Conversions to and from rate units MUST be specified in the same terms.  For example, the
        /// following command:
        /// 
        /// Convert(QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_U_S__gallons_per_second, dRate);
        /// 
        /// Would correctly convert an m^3/s quantity to a gal/s quantity because the <see cref="QUnitCategoryID.LiquidVolumeFlow"/>.  This allows a
        /// designer to produce intuitive units such as "Liquid_volume_flow_U_S__gallons_per_second" or "Liquid_volume_flow_Cubic_metres_per_second".</remarks>
        public static double Convert(CoreUnitCategoryID cucid, QUnitID qunidSrc, QUnitID qunidDst, double dValueSrc)
        {
            // This overload goes straight to the core category, so it works without any loaded
            // unit set and ignores the allowed-unit lists.
            return (GetCoreUnitCategory((int)cucid).Convert(qunidSrc, qunidDst, dValueSrc));
        }

        public static double ConvertUnitRate(CoreUnitCategoryID cucid, QUnitID qunidSrc, QUnitID qunidDst, double dValueSrc)
        {
            CoreUnitCategory cuc = GetCoreUnitCategory((int)cucid);
            // Source and destination are swapped on purpose. The value is treated as a rate per
            // unit, so converting per-src into per-dst uses the reverse factor. For example, 2 per
            // foot becomes about 6.56 per metre.
            if (qunidSrc != qunidDst)
                return (cuc.Convert(qunidDst, qunidSrc, dValueSrc));
            else
                return (dValueSrc);
        }
        #endregion


        #region Public properties

        public static QUnitDatabase QUnitDatabase
        {
            get
            {
                return (_qud);
            }
        }

        internal static string EmbeddedUnitDataPath
        {
            get
            {
                return (_c_sPATH_EMBEDDED_DATA);
            }
        }
        #endregion


        #region Private properties / fields

        // File names
        internal const string _c_sPATH_EMBEDDED_DATA = "RalnoTo.Questor.Core.UnitsOfMeasure.EmbeddedUnitData.";
        private const string _c_sFILE_UNITCORE = "UnitCore.xml";
        private const string _c_sFILE_MASTER_QUNIT = "Master.qum.xml";

        // XmlElement identifiers
        private const string _c_sELEMENT_UNITCORE = "UnitCore";
        private const string _c_sELEMENT_INFO = "Info";
        private const string _c_sELEMENT_VERSION = "Version";
        private const string _c_sELEMENT_GROUPS = "Groups";
        private const string _c_sELEMENT_GROUP = "Group";
        private const string _c_sELEMENT_CATEGORIES = "Categories";
        private const string _c_sELEMENT_CATEGORY = "Category";

        // XmlAttribute values
        private const string _c_sATTRIBUTE_GROUP_ID = "GID";


        private static VersionUnit _veru;


        // Unit categories and groupings
        private static Dictionary<int, string> _UnitGroupCollection;
        private static Dictionary<int, CoreUnitCategory> _CoreUnitCategories;

        // Default, core unit database
        private static QUnitDatabase _qud;
        #endregion
    }
}
