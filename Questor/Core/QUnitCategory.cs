using System;
using System.Xml;
using System.Collections.Generic;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Describes a grouping for a set of units.  For example, a category might be
    /// "Force" and a unit within it could be "Pounds Force".
    /// </summary>
    public class QUnitCategory
	{
        #region Construction

        /// <summary>
        /// Constructs a unit category object with contents defined by the XML node.
        /// </summary>
        /// <param name="xmlnodMaster">Element containing unit category descriptions.</param>
        internal QUnitCategory(XmlNode xmlnodMaster)
		{
            // Get the UnitCategory attributes.
            XmlAttribute xmlattID = (XmlAttribute)xmlnodMaster.Attributes.GetNamedItem(_c_sATTRIBUTE_ID);
            XmlAttribute xmlattCoreCategory = (XmlAttribute)xmlnodMaster.Attributes.GetNamedItem(_c_sATTRIBUTE_CORE_CATEGORY_ID);

            // The core category must already exist in the core database, which has loaded by the
            // time CoreUnitDatabase is first touched.
            _cuc = CoreUnitDatabase.GetCoreUnitCategory(Int32.Parse(xmlattCoreCategory.Value));
			_qucid = (QUnitCategoryID)Int32.Parse(xmlattID.Value);


            // Get child nodes.
			_sName = xmlnodMaster.SelectSingleNode(_c_sELEMENT_NAME).InnerText;
			_sComment = xmlnodMaster.SelectSingleNode(_c_sELEMENT_COMMENT).InnerText;
			
            // String.Split always returns at least one element, so the check below is always true.
            // An empty list still fails in Int32.Parse.
            string[] sarrAffectedUnits = xmlnodMaster.SelectSingleNode(_c_sELEMENT_ALLOWED_UNITS).InnerText.Split(",".ToCharArray());

            
            if (sarrAffectedUnits.Length >= 1)
            {
                QUnit qunAlias;
                foreach (string sUnit in sarrAffectedUnits)
                {
                    qunAlias = _cuc.GetQUnit((QUnitID)Int32.Parse(sUnit));
                    // A unit listed twice throws ArgumentException.
                    _AllowedUnits.Add(qunAlias.ID, qunAlias);
                }

                // If DefaultUnitID is not one of the allowed units, the first allowed key in
                // dictionary order becomes the default instead.
                QUnitID qunidDefault = (QUnitID)Int32.Parse(xmlnodMaster.SelectSingleNode(_c_sELEMENT_DEFAULT_UNIT_ID).InnerText);
                this.EnsureDefaultUnitAllowed(qunidDefault);
            }
        }

        public void EnsureDefaultUnitAllowed(QUnitID qunid)
        {
            if (!_AllowedUnits.ContainsKey(qunid))
            {
                // When nothing is allowed, the default keeps its previous value, which is the enum
                // default on first use, and DefaultQUnit will then throw.
                if (_AllowedUnits.Count > 0)
                {
                    IEnumerator<QUnitID> qunidEnum = _AllowedUnits.Keys.GetEnumerator();
                    qunidEnum.MoveNext();

                    _qunidDefault = qunidEnum.Current;
                }
            }
            else
                _qunidDefault = qunid;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Converts a quantity of one unit within a category to a quantity of
        /// another unit within it.
        /// </summary>
        /// <param name="qunidSrc">Unit to convert from.</param>
        /// <param name="qunidDst">Unit to convert to.</param>
        /// <param name="dValueSrc">Value to convert.</param>
        /// <returns>Converted value.</returns>
        public double Convert(QUnitID qunidSrc, QUnitID qunidDst, double dValueSrc)
        {
            // Units outside the allowed list are still converted by taking them from the core
            // category. GetQUnit alone would throw for them.
            QUnit GetSafeUnit(QUnitID unit)
            {
                if (!_AllowedUnits.ContainsKey(unit))
                {
                    return _cuc.GetQUnit(unit);
                }
                return GetQUnit(unit);
            }

            if (qunidSrc != qunidDst)
            {
                QUnit qunitSrc = GetSafeUnit(qunidSrc);
                QUnit qunitDst = GetSafeUnit(qunidDst);

                return (qunitSrc.Convert(qunitDst, dValueSrc));
            }
            else
                return (dValueSrc);
        }

        public double ConvertUnitRate(QUnitID qunidSrc, QUnitID qunidDst, double dValueSrc)
        {
            // Source and destination are swapped, so the value converts as a per-unit rate,
            // matching CoreUnitDatabase.ConvertUnitRate.
            if (qunidSrc != qunidDst)
                return (this.Convert(qunidDst, qunidSrc, dValueSrc));
            else
                return (dValueSrc);
        }

        public QUnit GetQUnit(QUnitID qunid)
        {
            return (_AllowedUnits[qunid]);
        }
        #endregion


        #region Public properties

        /// <summary>
        /// Gets the unit category identifier.
        /// </summary>
        public QUnitCategoryID ID
		{
    		get
    		{
        		return (_qucid);
    		}
		}

        /// <summary>
        /// Gets the name of the unit category.
        /// </summary>
        public string Name
        {
            get
            {
                return (_sName);
            }
        }

        public CoreUnitCategoryID CoreCategoryID
        {
            get
            {
                return ((CoreUnitCategoryID)_cuc.ID);
            }
        }

        /// <summary>
        /// Gets the name of the category's group.
        /// </summary>
        public string Group
        {
            get
            {
                return (_cuc.Group);
            }
        }

        public string Comment
        {
            get
            {
                return (_sComment);
            }
        }

        public QUnit DefaultQUnit
        {
            get
            {
                // Throws if the default was set to a unit that is not in the allowed list.
                return (_AllowedUnits[_qunidDefault]);
            }
            set
            {
                // Not validated: a unit from outside the allowed list makes the getter throw
                // afterwards.
                _qunidDefault = value.ID;
            }
        }

        public QUnit[] AllowedUnits
        {
            get
            {
                QUnit[] qunitArr = new QUnit[_AllowedUnits.Count];

                // Returns a copy, so changes to the array do not affect the category.
                _AllowedUnits.Values.CopyTo(qunitArr, 0);

                return (qunitArr);
            }
        }
        #endregion


        #region Private fields

        // XmlAttributes
        private const string _c_sATTRIBUTE_ID = "QID";
        private const string _c_sATTRIBUTE_CORE_CATEGORY_ID = "CoreCategory";

        // XmlElement identifiers
        private const string _c_sELEMENT_NAME = "Name";
		private const string _c_sELEMENT_COMMENT = "Comment";
		private const string _c_sELEMENT_DEFAULT_UNIT_ID = "DefaultUnitID";
		private const string _c_sELEMENT_ALLOWED_UNITS = "AllowedUnits";


        private readonly QUnitCategoryID _qucid;
        private readonly string _sName;
        private readonly string _sComment;
        private readonly CoreUnitCategory _cuc;
        private QUnitID _qunidDefault;
        private readonly Dictionary<QUnitID, QUnit> _AllowedUnits = new Dictionary<QUnitID,QUnit>(5);

        #endregion
    }
}
