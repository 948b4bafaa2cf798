/*
 * Holds a three-part version number (major, minor, service pack) that is read either from the
 * Major, Minor and ServicePack attributes of an XML element or from dotted text. It can write the
 * number back as a Version element inside a document fragment. Both constructors build the dotted
 * text once, and ToString and GetHashCode then reuse it. All fields are readonly, so a value never
 * changes after construction.
 */
using System;
using System.Xml;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// A version list.
    /// </summary>
    public struct VersionUnit
    {
        #region Construction

        /// <summary>
        /// Constructs a version unit object with contents defined by the XML node.
        /// </summary>
        /// <param name="xmlnodVersion">Element containing the version node.</param>
        public VersionUnit(XmlNode xmlnodVersion)
		{
			// Each of the three attributes must exist and hold an integer, or construction throws.
			_nMajor = Int32.Parse(xmlnodVersion.Attributes.GetNamedItem(_c_sATTRIBUTE_VERSION_MAJOR).Value);
			_nMinor = Int32.Parse(xmlnodVersion.Attributes.GetNamedItem(_c_sATTRIBUTE_VERSION_MINOR).Value);
            _nServicePack = Int32.Parse(xmlnodVersion.Attributes.GetNamedItem(_c_sATTRIBUTE_VERSION_SERVICE_PACK).Value);

            // The text is rebuilt from the parsed integers, so it is normalized; for example,
            // Major="1" Minor="02" ServicePack="3" gives "1.2.3".
            _sVersion = _nMajor.ToString() + '.' + _nMinor.ToString() + '.' + _nServicePack.ToString();
		}

        public VersionUnit(string sVersion)
        {
            string[] sarrTokens = sVersion.Split('.');

            _nMajor = Int32.Parse(sarrTokens[0]);
            _nMinor = Int32.Parse(sarrTokens[1]);
            _nServicePack = Int32.Parse(sarrTokens[2]);

            _sVersion = _nMajor.ToString() + '.' + _nMinor.ToString() + '.' + _nServicePack.ToString();
        }
        #endregion


        #region Persistence

        public XmlDocumentFragment CreateVersionFragment(XmlDocument xmldoc)
        {
            XmlDocumentFragment xmldfVersion = xmldoc.CreateDocumentFragment();

            // Can't use AppendChild helper because of the attributes.
            XmlElement xmlelemVersion = xmldoc.CreateElement(_c_sELEMENT_VERSION);
            // These attribute names are the ones the XmlNode constructor reads, so the written
            // element can be parsed back.
            xmlelemVersion.SetAttribute(_c_sATTRIBUTE_VERSION_MAJOR, _nMajor.ToString());
            xmlelemVersion.SetAttribute(_c_sATTRIBUTE_VERSION_MINOR, _nMinor.ToString());
            xmlelemVersion.SetAttribute(_c_sATTRIBUTE_VERSION_SERVICE_PACK, _nServicePack.ToString());

            xmldfVersion.AppendChild(xmlelemVersion);

            return (xmldfVersion);
        }

        #endregion


        #region Overloads

        public override string ToString()
        {
            return (_sVersion);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is VersionUnit))
                return (false);

            VersionUnit verCompare = (VersionUnit)obj;

            // The comparison uses the three numbers rather than the text; any object that is not a
            // VersionUnit yields false.
            return (_nMajor == verCompare.Major && _nMinor == verCompare.Minor && _nServicePack == verCompare.ServivePack);
        }

        public override int GetHashCode()
        {
            // Hashing the normalized text agrees with Equals, because equal numbers always produce
            // identical text.
            return (this.ToString().GetHashCode());
        }

        #endregion


        #region Private constants

        // XmlElement names
        private const string _c_sELEMENT_VERSION = "Version";

        // XmlAttribute names
        private const string _c_sATTRIBUTE_VERSION_MAJOR = "Major";
        private const string _c_sATTRIBUTE_VERSION_MINOR = "Minor";
        private const string _c_sATTRIBUTE_VERSION_SERVICE_PACK = "ServicePack";

        #endregion


        #region Public properties

        public int Major
        {
            get
            {
                return(_nMajor);
            }
        }

        public int Minor
        {
            get
            {
                return(_nMinor);
            }
        }

        public int ServivePack
        {
            get
            {
                return(_nServicePack);
            }
        }

        #endregion


        #region Private fields

        private readonly int _nMajor;
        private readonly int _nMinor;
        private readonly int _nServicePack;
        private readonly string _sVersion;

        #endregion
    }
}
