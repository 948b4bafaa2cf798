using System;
using System.Xml;
using System.Collections.Generic;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Representation of a core unit category.
    /// </summary>
	internal class CoreUnitCategory
	{
    	#region Construction

        /// <summary>
        /// Constructs a unit category object with contents defined by the XML node.
        /// </summary>
        /// <param name="xmlnodCategory">Element containing core unit category descriptions.</param>
        internal CoreUnitCategory(XmlNode xmlnodCategory)
		{
			// Get the UnitCategory attributes.
            XmlAttribute xmlattID = (XmlAttribute)xmlnodCategory.Attributes.GetNamedItem(_c_sID);
            // The CID attribute is required. If it is missing, xmlattID is null and reading Value
            // throws.
            _nID = Int32.Parse(xmlattID.Value);

            
            // Get the UnitCategory child nodes.
            _sName = xmlnodCategory.SelectSingleNode(_c_sNAME).InnerText;
            // The Group ID is only stored here. It is resolved to a name on each read of Group,
            // which throws if that group is not in the core database.
            _nGroupID = Int32.Parse(xmlnodCategory.SelectSingleNode(_c_sGROUP).InnerText);


            // Get all units in this category.
            foreach (XmlNode nodeUnit in xmlnodCategory.SelectNodes(_c_sUNIT))
				this.ReadQUnit(nodeUnit);
		}

		#endregion

        
        #region Reading the core database

        private void ReadQUnit(XmlNode xmlnodQUnit)
        {
            QUnit qunit = new QUnit(xmlnodQUnit);

            // Duplicate UID values in one category throw ArgumentException, which aborts the
            // category load.
            _QUnitsCollection.Add(qunit.ID, qunit);
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Retrieves a unit within this unit category.
        /// </summary>
        /// <param name="qunid">The unit defined by <see cref="QUnitID"/> to access within the unit category.</param>
        /// <returns>The requested unit.</returns>
        public QUnit GetQUnit(QUnitID qunid)
        {
            // An unknown unit throws KeyNotFoundException.
            return (_QUnitsCollection[qunid]);
        }

        /// <summary>
        /// Converts a quantity of one unit within a category to a quantity of another unit within it.
        /// </summary>
        /// <param name="qunidSrc">The unit defined by <see cref="QUnitID"/> to be converted from.</param>
        /// <param name="qunidDst">The unit defined by <see cref="QUnitID"/> to be converted to.</param>
        /// <param name="dValueSrc">Source value to be converted.</param>
        public double Convert(QUnitID qunidSrc, QUnitID qunidDst, double dValueSrc)
        {
            return (this.GetQUnit(qunidSrc).Convert(this.GetQUnit(qunidDst), dValueSrc));
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the unit category identifier.
        /// </summary>
        internal int ID
		{
    		get
    		{
        		return (_nID);
    		}
		}

        /// <summary>
        /// Gets the name of the unit category.
        /// </summary>
        internal string Name
        {
            get
            {
                return (_sName);
            }
        }

        /// <summary>
        /// Gets the name of the unit category's group.
        /// </summary>
        internal string Group
        {
            get
            {
                return (CoreUnitDatabase.GetGroup(_nGroupID));
            }
        }

        #endregion


        #region Overloads

        #region Overloads of Object
        /// <summary>
        /// Contrasts two CoreUnitCategory objects and determines equality
        /// based on their IDs.
        /// </summary>
        /// <param name="obj"><see cref="CoreUnitCategory"/> to calculate equality on.</param>
        /// <returns>True if the unit categories' IDs are equal.</returns>
        public override bool Equals(Object obj)
        {
            if (!(obj is CoreUnitCategory))
                return (false);

            return (_nID == ((CoreUnitCategory)obj).ID);
        }

        /// <summary>
        /// Constructs a hash code for this unit category based on this unit category's
        /// ID.
        /// </summary>
        /// <returns>The hash code for this <see cref="CoreUnitCategory"/>.</returns>
        /// <remarks>This overloading allows objects to be hashed.</remarks>
        public override int GetHashCode()
        {
            // Hashes the decimal string of the ID. This stays consistent with Equals, which
            // compares IDs only.
            return (_nID.ToString().GetHashCode());
        }

        /// <summary>
        /// Returns a string that represents the unit category.
        /// </summary>
        /// <returns>A string that represents the unit category.</returns>
        public override string ToString()
        {
            return (_sName);
        }

        #endregion

        #endregion


        #region Private fields

        // XmlAttributes
        private const string _c_sID = "CID";

        // XmlElement identifiers
        private const string _c_sNAME = "Name";
		private const string _c_sGROUP = "Group";
		private const string _c_sUNIT = "Unit";

        // Unit properties
        private readonly int _nID;
        private readonly string _sName;
        private readonly int _nGroupID;

        // Associated units
        private Dictionary<QUnitID, QUnit> _QUnitsCollection = new Dictionary<QUnitID,QUnit>();

        #endregion
    }
}
