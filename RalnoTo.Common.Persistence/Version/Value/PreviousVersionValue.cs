/*
 * Holds one <previous-version> entry of a PersistableValue: the version number, assembly and class
 * names of an older form of the type, and its <migration> children in Migration. Values are stored
 * unchecked, so absent attributes and children stay null.
 */
using System;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Common.Persistence.Version.Value {
	[XmlRoot("previous-version")]
	internal class PreviousVersionValue {
		private String versionNumber;
		private String assemblyName;
		private String className;

		private MigrationValue[] migration;

		public PreviousVersionValue()
		{
		}

		[XmlAttribute("versionNumber")]
		public String VersionNumber {
			get { return versionNumber; }
			set { versionNumber = value; }
		}
 
		[XmlAttribute("assemblyName")]
		public String AssemblyName {
			get { return assemblyName; }
			set { assemblyName = value; }
		}

		[XmlAttribute("className")]
		public String ClassName {
			get { return className; }
			set { className = value; }
		}

		[XmlElement("migration")]
		public MigrationValue[] Migration {
			get { return migration; }
			set { migration = value; }
		}
	}
}
