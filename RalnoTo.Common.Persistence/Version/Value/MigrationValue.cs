/*
 * Holds one <migration> entry of the version configuration: a destination version plus the
 * assembly, class and method names given as attributes. It is nested in
 * PreviousVersionValue.Migration; every property is a plain string, and any attribute absent from
 * the XML stays null.
 */
using System;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Common.Persistence.Version.Value {
	[XmlRoot("migration")]
	internal class MigrationValue {
		private String destinationVersion;
		private String assemblyName;
		private String className;
		private String methodName;


		public MigrationValue() {
		}


		[XmlAttribute("destinationVersion")]
		public String DestinationVersion {
			get {
				return destinationVersion;
			}
			set {
				destinationVersion = value;
			}				
		}


		[XmlAttribute("assemblyName")]
		public String AssemblyName {
			get {
				return assemblyName;
			}
			set {
				assemblyName = value;
			}				
		}


		[XmlAttribute("className")]
		public String ClassName {
			get {
				return className;
			}
			set {
				className = value;
			}				
		}


		[XmlAttribute("methodName")]
		public String MethodName {
			get {
				return methodName;
			}
			set {
				methodName = value;
			}				
		}
	}
}
