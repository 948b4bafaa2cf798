/*
 * Loads a version-10 project XML file from a contents folder, reads its version number and four
 * database-name properties into the base class, and writes those four names back on save.
 * OnProjectOpen must run before OnProjectSave, because save edits the same XmlDocument that open
 * loaded and then rewrites it whole, keeping the rest of the file as read. Each property is a
 * QValue element found by its Name attribute. Reading and writing share one lookup helper, so a
 * property missing from the file reads as the given default and is skipped on save.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;



namespace RalnoTo.Questor.UserTools.QProjectEditor
{
  internal class Q10ProjectFile : QProjectFile
  {
    private const string _PropertyVersion = "QuestorVersionNumber";
    private const string _PropertyOffshoreContractingStrategy = "OffshoreContractingStrategy";
    private const string _PropertyOffshoreTechnicalDBName =     "OffshoreTechnicalDBName";
    private const string _PropertyOnshoreContractingStrategy =  "OnshoreContractingStrategy";
    private const string _PropertyOnshoreTechnicalDBName =      "OnshoreTechnicalDBName";

		/// <summary>
		/// Holds the version parsed at open; it stays 0 until OnProjectOpen runs.
		/// </summary>
		private double _ProjectVersion;
 		private XmlDocument _ProjectDocument = new XmlDocument();

    internal Q10ProjectFile()
    {
    }

    protected override void OnProjectOpen(string PathToProjectContents)
    {
      // Fallback for a file with no version property: its text form is passed to the reader as the
      // default and then parsed straight back.
      _ProjectVersion = 8.0;

      string projectFilePathAndName = System.IO.Path.Combine(PathToProjectContents, _PROJECT_FILENAME_V10);

      _ProjectDocument.Load(projectFilePathAndName);
			// Attempt to read Quest(F) project version
			string version = ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyVersion, _ProjectVersion.ToString());
			// Double.Parse throws FormatException if the stored version text is not a number, so
			// the open fails rather than guessing.
			_ProjectVersion = Double.Parse(version, CultureInfo.InvariantCulture);

      // A null default means a property absent from the file leaves the matching name null.
      OffshoreCostDbName =  ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyOffshoreContractingStrategy, null);
      OffshoreTechDbName =  ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyOffshoreTechnicalDBName, null);
      OnshoreCostDbName =   ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyOnshoreContractingStrategy, null);
      OnshoreTechDbName =   ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyOnshoreTechnicalDBName, null);
    }

    protected override void OnProjectSave(string PathToProjectContents)
    {
      // Only these four names are written back; a save never changes the stored version value.
      WriteProjectFieldLevelProperty(_ProjectDocument, _PropertyOffshoreContractingStrategy,  OffshoreCostDbName);
      WriteProjectFieldLevelProperty(_ProjectDocument, _PropertyOffshoreTechnicalDBName,      OffshoreTechDbName);
      WriteProjectFieldLevelProperty(_ProjectDocument, _PropertyOnshoreContractingStrategy,   OnshoreCostDbName);
      WriteProjectFieldLevelProperty(_ProjectDocument, _PropertyOnshoreTechnicalDBName,       OnshoreTechDbName);

      string projectFilePathAndName = System.IO.Path.Combine(PathToProjectContents, _PROJECT_FILENAME_V10);
      _ProjectDocument.Save(projectFilePathAndName);
    }

		protected override double ProjectVersion
    {
			get{return _ProjectVersion;}
    }
    
    private static string ReadProjectFieldLevelProperty(XmlDocument ProjectXml, string QValuePropertyName, string DefaultPropertyValue)
    {
      //By default, return the supplied default -> we've not been able to read the value!!
      string PropertyValue = DefaultPropertyValue;
      
      XmlNode RetrievedNode = GetProjectFieldLevelPropertyValueElement(ProjectXml, QValuePropertyName);

      if(RetrievedNode != null)
      {
        PropertyValue = RetrievedNode.InnerText;
      }

      return PropertyValue;
    }
    
    private static void WriteProjectFieldLevelProperty(XmlDocument ProjectXml, string QValuePropertyName, string PropertyValue)
    {
      XmlNode RetrievedNode = GetProjectFieldLevelPropertyValueElement(ProjectXml, QValuePropertyName);

      // A property absent from the loaded file is not created, so any value set for it is dropped.
      if(RetrievedNode != null)
      {
        RetrievedNode.InnerText = PropertyValue;
      }
    }

    private static XmlNode GetProjectFieldLevelPropertyValueElement(XmlDocument ProjectXml, string QValuePropertyName)
    {
      // Matches, for example, <Project><FieldLevel><Properties><QValue
      // Name="OnshoreTechnicalDBName">name</QValue>; SelectSingleNode returns the first match, or
      // null if there is none.
      string Xpath = "Project/FieldLevel/Properties/QValue[@Name='" + QValuePropertyName + "']";
      return ProjectXml.SelectSingleNode(Xpath);
    }
  }
}
