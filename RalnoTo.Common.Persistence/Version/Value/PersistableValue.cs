/*
 * Holds one <persistable> entry of the version configuration: the assembly and class names and
 * current version of a persistable type, with zero or more <previous-version> children in
 * PreviousVersion. A PersistenceValue holds an array of these; missing attributes and children
 * stay null.
 */
using System;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Common.Persistence.Version.Value {
	[XmlRoot("persistable")]
	internal class PersistableValue {
		private String assemblyName;
		private String className;
		private String currentVersion;
		
		private PreviousVersionValue[] previousVersion;

		public PersistableValue() {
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

		[XmlAttribute("currentVersion")]
		public String CurrentVersion {
			get { return currentVersion; }
			set { currentVersion = value; }
		}

		[XmlElement("previous-version")]
		public PreviousVersionValue[] PreviousVersion {
			get { return previousVersion; }
			set { previousVersion = value; }
		}
	}
}
