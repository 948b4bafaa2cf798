using System;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Common.Persistence.Impl {

	/// <summary>
	/// This class is a holder for encrypted data and the corresponding tags to make the
	/// XPathFileLocation function correctly.
	/// </summary>
	[XmlRoot("encrypted-data")]
	internal class EncryptedValue : IPersistable {
        /// <summary>
        /// Both byte arrays may stay null; the string properties then return null and the
        /// serializer sees no text or hash element.
        /// </summary>
        private byte[] data;
        private byte[] hash;
        private byte[] iv;

        [XmlText]
        public string DataAsString {
            get { 
                return data != null ? Convert.ToBase64String(data) : null; 
            }
            set {
                // A null string leaves the stored bytes unchanged, so reading an absent hash
                // element keeps whatever the constructor set.
                if (value != null) {
                    data = Convert.FromBase64String(value);
                }
            }
        }

        [XmlIgnore]
        public byte[] DataAsBytes {
            get { return data; }
            set { data = value; }
        }

        [XmlElement("hash")]
        public string HashAsString {
            get { 
                return hash !=  null ? Convert.ToBase64String(hash) : null; 
            }
            // Base64 text that is not well formed throws FormatException from
            // Convert.FromBase64String here.
            set {                
                if (value != null) {
                    hash = Convert.FromBase64String(value);
                }
            }
        }

        [XmlIgnore]
        public byte[] HashAsBytes {
            get { return hash; }
            set { hash = value; }
        }

        /// <summary>
        /// The IV the data was encrypted with; data written without one was encrypted with the
        /// algorithm's own IV.
        /// </summary>
        [XmlAttribute("iv")]
        public string IVAsString {
            get { return iv != null ? Convert.ToBase64String(iv) : null; }
            set {
                if (value != null) {
                    iv = Convert.FromBase64String(value);
                }
            }
        }

        [XmlIgnore]
        public byte[] IVAsBytes {
            get { return iv; }
            set { iv = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public EncryptedValue() {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Encrypted data</param>
        /// <param name="hash">Data hash</param>
        public EncryptedValue(byte[] data, byte[] hash) {
            this.data = data;
            this.hash = hash;
        }

        #region IPersistable Members

        /// <summary>
        /// The stored version is fixed at "1.0"; values read from XML are discarded so this wrapper
        /// never triggers a migration.
        /// </summary>
        public string Version {
            get { return "1.0"; }
            set { /* Ignore. */ }
        }

        #endregion
    }
}
