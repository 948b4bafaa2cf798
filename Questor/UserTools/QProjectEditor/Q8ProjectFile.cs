/*
 * Loads a version-8 project XML file from a contents folder, reads its version number and four
 * database-name properties into the base class, and writes those four names back on save.
 * OnProjectOpen must run first, because OnProjectSave edits the XmlDocument that open loaded and
 * then rewrites the whole file from it. Properties are stored as key/value items under the
 * production profile. A shared helper finds each value element in two steps, and both the reader
 * and the writer use it. As a result, a missing property reads as the supplied default and is left
 * untouched on save.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;



namespace RalnoTo.Questor.UserTools.QProjectEditor
{
  internal class Q8ProjectFile : QProjectFile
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

    internal Q8ProjectFile()
    {
    }

    protected override void OnProjectOpen(string PathToProjectContents)
    {
      // Fallback for a file with no version property: its text form becomes the reader's default
      // and is parsed straight back into this field.
      _ProjectVersion = 8.0;

      string projectFilePathAndName = System.IO.Path.Combine(PathToProjectContents, _PROJECT_FILENAME_V8);

      _ProjectDocument.Load(projectFilePathAndName);
			// Attempt to read Quest(F) project version
			string version = ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyVersion, _ProjectVersion.ToString());
			// Double.Parse throws FormatException on non-numeric version text, which makes the
			// open fail.
			_ProjectVersion = Double.Parse(version, CultureInfo.InvariantCulture);

      // A null default leaves a name null when its item is missing from the file.
      OffshoreCostDbName =  ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyOffshoreContractingStrategy, null);
      OffshoreTechDbName =  ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyOffshoreTechnicalDBName, null);
      OnshoreCostDbName =   ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyOnshoreContractingStrategy, null);
      OnshoreTechDbName =   ReadProjectFieldLevelProperty(_ProjectDocument, _PropertyOnshoreTechnicalDBName, null);
    }

    protected override void OnProjectSave(string PathToProjectContents)
    {
      // Only the four database names are written; the version item keeps whatever the file held.
      WriteProjectFieldLevelProperty(_ProjectDocument, _PropertyOffshoreContractingStrategy,  OffshoreCostDbName);
      WriteProjectFieldLevelProperty(_ProjectDocument, _PropertyOffshoreTechnicalDBName,      OffshoreTechDbName);
      WriteProjectFieldLevelProperty(_ProjectDocument, _PropertyOnshoreContractingStrategy,   OnshoreCostDbName);
      WriteProjectFieldLevelProperty(_ProjectDocument, _PropertyOnshoreTechnicalDBName,       OnshoreTechDbName);

      XmlTextWriter writer = new XmlTextWriter(System.IO.Path.Combine(PathToProjectContents, _PROJECT_FILENAME_V8), null);
      // Formatting.None writes the tree without added indentation or line breaks.
      writer.Formatting = Formatting.None;
      _ProjectDocument.Save(writer);
      writer.Close();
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

      // A missing item, or an item without a value/Value child, is not created, so the new value
      // is dropped.
      if(RetrievedNode != null)
      {
        RetrievedNode.InnerText = PropertyValue;
      }
    }

    /// <summary>
    /// Two-step lookup: first the item whose key child text equals the name, then that item's
    /// value/Value child. It returns null if either step finds nothing.
    /// </summary>
    private static XmlNode GetProjectFieldLevelPropertyValueElement(XmlDocument ProjectXml, string QValuePropertyName)
    {
      XmlNode PropertyValueElement = null;
      // Matches, for example,
      // <QFieldDevProject><ProductionProfile><Properties><item><key>OnshoreTechnicalDBName</key><value><Value>name</Value></value></item>.
      string Xpath = "QFieldDevProject/ProductionProfile/Properties/item[key='" + QValuePropertyName + "']";
      XmlNode ItemValueElement = ProjectXml.SelectSingleNode(Xpath);
      if(ItemValueElement != null)
      {
        Xpath = "value/Value";
        PropertyValueElement = ItemValueElement.SelectSingleNode(Xpath);
      }      

      return PropertyValueElement;
    }
  }
}
