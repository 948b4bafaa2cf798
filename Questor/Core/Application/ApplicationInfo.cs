using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace RalnoTo.Questor.Core.Application
{
	public static class ApplicationInfo
	{
		public static string GetAssemblyPath(Assembly assembly)
		{
			return Path.GetDirectoryName(assembly.Location);
		}

		public static XmlElement CreateXmlVersionElement(XmlDocument xmldoc)
		{
			System.Xml.XmlElement	xmlen;
			xmlen = xmldoc.CreateElement("QuestorVersion");
			xmlen.SetAttribute("Major", VersionMajor.ToString());
			xmlen.SetAttribute("Minor", VersionMinor.ToString());
			xmlen.SetAttribute("ServicePack", VersionServicePack.ToString());
			xmlen.SetAttribute("Build", VersionRevision.ToString());
			return xmlen;
		}

		public static string CompanyName
		{
			get
			{
				return ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(ExecutingAssembly, typeof(AssemblyCompanyAttribute))).Company;
			}
		}

		public static string CopyrightMessage
		{ 
			get
			{
				return ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(ExecutingAssembly, typeof(AssemblyCopyrightAttribute))).Copyright;
			}
		}

		public static string ProductName
		{ 
			get
			{
				return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(ExecutingAssembly, typeof(AssemblyProductAttribute))).Product;
			}
		}

		public static string ProductYear
		{
			get { return "2025"; }
		}

		private static string QuarterRelease
		{
			get { return "Q3"; }
		}

		/// <summary>
		/// Returns the name of the program and the version number of the cost database.
		/// </summary>
		public static string ProductNameWithCostDatabaseVersion
		{
			get
			{
				// With a product name of X this gives "X 2025 Q3". No part of the assembly version
				// is included.
				return ProductName + " " + ProductYear + " " + QuarterRelease;
			}
		}

		public static string VersionText
		{
			get
			{
				Version	v = Version;
				return string.Format("{0}.{1}", v.Major, v.Minor);
			}
		}

		public static string VersionTextFull
		{
			get
			{
				Version	v = Version;
				return string.Format("{0}.{1}.{2}.{3}", v.Major, v.Minor, v.Build, v.Revision);
			}
		}

		public static int VersionMajor
		{
			get
			{
				return Version.Major;
			}
		}

		public static int VersionMinor
		{
			get
			{
				return Version.Minor;
			}
		}

		public static int VersionServicePack
		{
			get
			{
				return Version.Build;
			}
		}

		public static int VersionRevision
		{
			get
			{
				return Version.Revision;
			}
		}

		private static Version Version
		{
			get
			{
				return ExecutingAssembly.GetName().Version;
			}
		}

		private static Assembly ExecutingAssembly
		{ 
            get 
			{
                // Resolves to the assembly compiled with this class, not necessarily the
                // application's entry executable.
                return Assembly.GetExecutingAssembly();
            } 
        }

		public static string HelpFile
		{
			get { return "QUESTOR.chm"; }
		}
	}
}
