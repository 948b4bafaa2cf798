using System;
using System.Xml;
using System.Text;
using System.Globalization;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Unit within a unit category that represents a scalar quantity.  For example,
    /// "metre" "m" "1" "0".
    /// </summary>
    /// <remarks>
    /// This object is immutable.
    /// </remarks>
    [XmlDefaultAttribute(Ignore=true)]
    [System.Diagnostics.DebuggerDisplay("{_sAbbr}")]
    public class QUnit
    {
        #region Construction

        /// <summary>
        /// Constructs a unit object with contents defined by the XML node.
        /// </summary>
        /// <param name="xmlnodQUnit">Element or document node containing the unit tags.</param>
        internal QUnit(XmlNode xmlnodQUnit)
        {
            // Get the unit attributes.
            XmlAttribute xmlattID = (XmlAttribute)xmlnodQUnit.Attributes.GetNamedItem(_c_sID);

            // The UID is cast to QUnitID without checking, so any integer is accepted.
            _qunid = (QUnitID)Int32.Parse(xmlattID.Value);


            // Get the unit child nodes.
            _sName = xmlnodQUnit.SelectSingleNode(_c_sNAME).InnerText;
            _sAbbr = xmlnodQUnit.SelectSingleNode(_c_sABBR).InnerText;
            // The invariant culture keeps a decimal point such as 0.3048 from being misread in
            // locales that use a comma.
            _dMultiplier = Double.Parse(xmlnodQUnit.SelectSingleNode(_c_sMULTIPLIER).InnerText,CultureInfo.InvariantCulture);
            _dOffset = Double.Parse(xmlnodQUnit.SelectSingleNode(_c_sOFFSET).InnerText,CultureInfo.InvariantCulture);
        }

        #endregion


        #region Public methods

        /// <summary>
		/// Converts a value not in the SI system to an SI unit.
		/// </summary>
		/// <param name="qunDst">Target unit to convert to.</param>
		/// <param name="dValue">Converts a source value to a target one.</param>
		/// <returns>Converted value resulting from the attempt to convert dValue to target.</returns>
		public double Convert(QUnit qunDst, double dValue)
		{
			// Identical units return the value unchanged, which also skips the API formulas.
			if (qunDst.ID == this.ID)
			{
				return (dValue);
			}
			else if (qunDst.ID == QUnitID.Liquid_density_Degrees_API)
			{
				// If the value is invalid, return invalid but do not attempt
				// to calculate.
				if (dValue == 0.0) return(0.0);

				// Convert to API.
				double dPartial = (dValue + _dOffset) * _dMultiplier / 997.95;
				return (141.5 / dPartial - 131.5);
			}
			else if (this.ID == QUnitID.Liquid_density_Degrees_API)
			{
    			// Convert from API.
				return ((141.5 / (dValue + 131.5)) * 997.95 / qunDst.Multiplier - qunDst.Offset);
			}				
			else
			{
				// A linear conversion through the base unit: base = (v + offset) * multiplier. The
				// destination value is base / multiplier - offset.
				return ((dValue + _dOffset) * _dMultiplier / qunDst.Multiplier - qunDst.Offset);
			}
		}
        #endregion


        #region Overloads

        public override string ToString()
        {
            // Throws if Abbr is null. In practice it is always set from the XML.
            if (_sAbbr.Length > 0)
                return ((new StringBuilder(_sAbbr)).Append(" (").Append(_sName).Append(")").ToString());

            return (_sName);
        }

        #endregion


        #region Public properties

        /// <summary>
        /// Gets the unit identifier.
        /// </summary>
        [XmlElement("UnitID")]
        public QUnitID ID
        {
            get
            {
                return (_qunid);
            }
        }

        /// <summary>
        /// Gets the name of the unit.
        /// </summary>
        [XmlElement("Name")]
        public string Name
        {
            get
            {
                return (_sName);
            }
        }

        /// <summary>
        /// Gets the abbreviated form of the unit.
        /// </summary>
        [XmlElement("Abbr")]
        public string Abbr
        {
            get
            {
                return (_sAbbr);
            }
        }

        /// <summary>
        /// Multiplier between this unit and a unit within its category.
        /// </summary>
        [XmlElement("Multiplier")]
        public double Multiplier
        {
            get
            {
                return (_dMultiplier);
            }
        }
        
        /// <summary>
        /// Offset between this unit and the default unit within its category.
        /// </summary>
        [XmlElement("Offset")]
        public double Offset
        {
            get
            {
                return (_dOffset);
            }
        }

        #endregion

        #region Private fields

        // XmlAttributes
        private const string _c_sID = "UID";

        // XmlElement identifiers
        private const string _c_sNAME = "Name";
		private const string _c_sABBR = "Abbr";
		private const string _c_sMULTIPLIER = "Multiplier";
        private const string _c_sOFFSET = "Offset";


        private readonly QUnitID _qunid;
        private readonly string _sName;
        private readonly string _sAbbr;
        private readonly double _dMultiplier;
        private readonly double _dOffset;

        #endregion
	}
}
