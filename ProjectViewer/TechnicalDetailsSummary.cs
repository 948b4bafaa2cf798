/*
 * Reads a project file's production profile properties into a label-keyed table of technical
 * values, each kept in its stored unit and converted to the default unit set. Parse streams the
 * file through GetPropertyElements, sets the concept name aside and maps each key to a label for
 * the oil or gas case. ExtractTechnicalValue then builds each value against two statically held
 * profiles: one rebuilt at every Parse for current units, and one created lazily after the default
 * unit set is loaded. ChangeDefaultUnitSet later rebuilds that default profile and reconverts
 * stored default-unit values.
 */
namespace RalnoTo.Questor.ProjectViewer
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Xml;
  using RalnoTo.Questor.Core;
  using RalnoTo.Questor.Domain.Component;
  using System.Xml.Linq;

  /// <summary>
  /// Represents the technical details summary. Inherits Dictionary of 
  /// TechnicalProperty.
  /// </summary>
  public class TechnicalDetailsSummary : Dictionary<string, TechnicalProperty>
  {
    /// <summary>
    /// Replaced at the start of each Parse and read by ExtractTechnicalValue; being static, it is
    /// shared by every instance.
    /// </summary>
    private static ProductionProfile ProfileWithCurrentUnitset { get; set; }
    private static ProductionProfile _profileWithDefaultUnitset = null;
    private static ProductionProfile ProfileWithDefaultUnitset {
      get {
        // The first read loads the default unit set before creating the profile; later reads
        // return the same instance.
        if (_profileWithDefaultUnitset == null)
        {
          LoadDefaultUnitSet();
          _profileWithDefaultUnitset = ProjectSummaryManager.CreateProductionProfile();  
        }
        return _profileWithDefaultUnitset; 
      }
    }

    /// <summary>
    /// Rebuilds the default profile from whatever unit set is loaded now, without calling
    /// LoadDefaultUnitSet, then converts each property that has a default-unit value from its
    /// previous DefaultUnitID into the unit of the new profile's value.
    /// </summary>
    public void ChangeDefaultUnitSet() {
      _profileWithDefaultUnitset = ProjectSummaryManager.CreateProductionProfile();

      foreach (TechnicalProperty prop in this.Values) {
        if (prop.ValueInDefaultUnit.HasValue)
        {
          QValue value = ProfileWithDefaultUnitset.Properties[prop.QValueName];
          value.Parse(prop.ValueInDefaultUnit.Value, prop.DefaultUnitID);

          prop.ValueInDefaultUnit = value.ToDouble(value.UnitID);
          prop.DefaultUnitID = value.UnitID;
          prop.DefaultUnitAbbr = value.QUnit.Abbr;
        }
      }
    }

    internal static TechnicalDetailsSummary Parse(XElement technicalDetails, string projectFile, bool oilCase, out string conceptName)
    {
      ProfileWithCurrentUnitset = ProjectSummaryManager.CreateProductionProfile();
      conceptName = null;

      var technicalDetailsSummary = new TechnicalDetailsSummary();
      XmlReaderSettings readerSettings = new XmlReaderSettings { IgnoreWhitespace = true };

      // The reader stays open for the whole loop because GetPropertyElements yields lazily from
      // it; conceptName stays null when the file has no ConceptName property.
      using (XmlReader xr = XmlReader.Create(projectFile, readerSettings))
      {
        foreach (var pn in GetPropertyElements(xr))
        {
          string name = pn.Attribute("Name").Value;

          if (name == "ConceptName")
          {
            conceptName = pn.Value;
            continue;
          }

          // A null label drops the property. Oil and gas variants share a label, so one of each
          // pair is kept: with oilCase true, OilPlateauRate becomes "Plateau rate" and
          // GasPlateauRate is dropped; a key appearing twice would make Add throw.
          string displayName = GetDisplayName(name, oilCase);

          if (displayName == null)
          {
            continue;
          }

          var technicalProperty = ExtractTechnicalValue(pn, name, displayName);
          // Runs after extraction so the integer type overrides the profile's type, and applies to
          // null properties too.
          CheckForSpecialCase(technicalProperty);
          technicalDetailsSummary.Add(displayName, technicalProperty);
        }
      }

      return technicalDetailsSummary;
    }

    /// <summary>
    /// Yields each value stored under the project's profile Properties (an item holding the
    /// value's name and its stored value, unit and null flag) as a QValue element with Name, Unit
    /// and Null attributes, stopping at the Properties end tag. Lazy, so the reader must stay open
    /// while enumerating.
    /// </summary>
    private static IEnumerable<XElement> GetPropertyElements(XmlReader reader)
    {
      reader.ReadToFollowing(ProjectXmlNames.ProductionProfile);
      reader.ReadToFollowing(ProjectXmlNames.Properties);

      // Reading through a subtree reader keeps the loop within the Properties element.
      using (reader = reader.ReadSubtree())
      {
        reader.ReadToFollowing(ProjectXmlNames.Item);

        while (!(reader.NodeType == XmlNodeType.EndElement && reader.LocalName == ProjectXmlNames.Properties))
        {
          // ReadFrom consumes the whole item and leaves the reader on the next node, either the
          // next item or the closing Properties tag that ends the loop; whitespace is ignored by
          // the reader settings, so no text node sits between them.
          XElement item = (XElement)XNode.ReadFrom(reader);
          XElement stored = item.Element("value");
          string unit = stored.Element("Unit").Value;
          // A value without unit is stored with unit 0 and gets no Unit attribute.
          yield return new XElement(ProjectXmlNames.QValue,
            new XAttribute("Name", item.Element("key").Value),
            new XAttribute(ProjectXmlNames.Null, stored.Element("IsNull").Value == "true" ? "1" : "0"),
            unit == "0" ? null : new XAttribute(ProjectXmlNames.Unit, unit),
            stored.Element("Value").Value);
        }
      }
    }

    private static void CheckForSpecialCase(TechnicalProperty property)
    {
      // Matched against display names, so the keys affected are OnstreamDays, PlateauDuration,
      // FieldLife and YearsToPlateau.
      var propertiesWithoutUnit = new string[] { "Number of onstream days", "Plateau duration", "Field life", "Years to plateau" };

      if (Array.IndexOf(propertiesWithoutUnit, property.Name) > -1)
      {
        property.Type = QValueType.Integer;
      }
    }

    private static string GetDisplayName(string name, bool oilCase)
    {
      switch (name)
      {
        case "AssociatedGasDesignRate":
          if (!oilCase) {
            return null;
          }
          return "Associated flowrate";
        case "AssociatedLiquidDesignRate":
          if (!oilCase) {
            return "Associated flowrate";
          }
          return null;
        case "CO2Content":
          return "CO2";
        case "OilDensity":
          return "Crude API";
        case "GasProductionDesignRate":
          if (!oilCase) {
            return "Design production flowrate";
          }
          return null;
        case "OilProductionDesignRate":
          if (!oilCase) {
            return null;
          }
          return "Design production flowrate";
        case "DistanceToInfrastructure":
          return "Distance to infrastructure";
        case "FieldLife":
          return "Field life";
        case "GasInjectionRate":
          return "Gas injection flowrate";
        case "NumberGasInjectors":
          return "Gas injection wells";
        case "LGR":
          if (!oilCase) {
            return "GOR/LGR";
          }
          return null;
        case "GOR":
          if (!oilCase) {
            return null;
          }
          return "GOR/LGR";
        case "H2SContent":
          return "H2S";
        case "MaximumDrillingStepout":
          return "Maximum drilling stepout";
        case "OnstreamDays":
          return "Number of onstream days";
        case "GasPeakWellFlow":
          if (!oilCase) {
            return "Well flow";
          }
          return null;
        case "OilPeakWellFlow":
          if (!oilCase) {
            return null;
          }
          return "Well flow";
        case "PlateauDuration":
          return "Plateau duration";
        case "OilPlateauRate":
          if (!oilCase) {
            return null;
          }
          return "Plateau rate";
        case "GasPlateauRate":
          if (!oilCase) {
            return "Plateau rate";
          }
          return null;
        case "NumberProducingWells":
          return "Production wells";
        case "OilWellProd":
          if (!oilCase) {
            return null;
          }
          return "Productivity";
        case "GasWellProd":
          if (!oilCase) {
            return "Productivity";
          }
          return null;
        case "OilReserves":
          if (!oilCase) {
            return null;
          }
          return "Recoverable reserves";
        case "GasReserves":
          if (!oilCase) {
            return "Recoverable reserves";
          }
          return null;
        case "ResDepthTop":
          return "Reservoir depth";
        case "ResLength":
          return "Reservoir length";
        case "ResPressure":
          return "Reservoir pressure";
        case "ResWidth":
          return "Reservoir width";
        case "WaterDepth":
          return "Water depth";
        case "WaterInjectionRate":
          return "Water injection flowrate";
        case "NumberWaterInjectors":
          return "Water injection wells";
        case "YearsToPlateau":
          return "Years to plateau";
      }
      return null;
    }

    /// <summary>
    /// A Null attribute of "1" marks the property null and leaves its value and unit fields unset;
    /// otherwise the value is read in its stored unit and converted into the default unit set.
    /// </summary>
    private static TechnicalProperty ExtractTechnicalValue(XElement propertyElement, string name, string displayName)
    {
      TechnicalProperty techProperty = new TechnicalProperty { Name = displayName };

      XAttribute xaNull = propertyElement.Attribute(ProjectXmlNames.Null);

      techProperty.QValueName = name;

      if (xaNull != null && xaNull.Value == "1")
      {
        techProperty.IsNull = true;
      }
      else
      {
        QValue profileValue = ProfileWithCurrentUnitset.Properties[name];
        QValue defaultProfileValue = ProfileWithDefaultUnitset.Properties[name];
         
        XAttribute unit = propertyElement.Attribute(ProjectXmlNames.Unit);

        // The stored unit number is cast to QUnitID and its abbreviation taken from the value's
        // unit category; with no Unit attribute, meaning stored unit 0, the current profile's unit
        // is used.
        if (unit != null)
        {
          techProperty.UnitID = (QUnitID)Convert.ToInt32(unit.Value);
          techProperty.UnitAbbr = profileValue.QUnitCategory.GetQUnit(techProperty.UnitID).Abbr;
        }
        else
        {
          techProperty.UnitID = profileValue.QUnit.ID;
          techProperty.UnitAbbr = profileValue.QUnit.Abbr;
        }

        // The element's text is parsed with invariant culture, e.g. "2500.5" gives 2500.5 on any
        // locale.
        techProperty.Value = double.Parse(propertyElement.FirstNode.ToString(), CultureInfo.InvariantCulture);
        techProperty.Type = profileValue.Type;

        // Parsing the value with its own unit into the default profile's QValue converts it; the
        // result is read back in that QValue's unit, and its ID and abbreviation are kept for
        // ChangeDefaultUnitSet.
        defaultProfileValue.Parse(techProperty.Value.Value, techProperty.UnitID);
        techProperty.DefaultUnitAbbr = defaultProfileValue.QUnit.Abbr;
        techProperty.DefaultUnitID = defaultProfileValue.UnitID;
        techProperty.ValueInDefaultUnit = defaultProfileValue.ToDouble(_profileWithDefaultUnitset.Properties[name].UnitID);
      }

      return techProperty;
    }

    /// <summary>
    /// Loads either the built-in default unit set or a custom one from a file path, as the
    /// manager's settings choose, into the shared unit database.
    /// </summary>
    internal static void LoadDefaultUnitSet() {
      if (ProjectSummaryManager.Instance.DefaultUnitSetInfo.IsDefaultBuiltIn)
      {
        CoreUnitDatabase.LoadUnitSet(ProjectSummaryManager.Instance.DefaultUnitSetInfo.BuiltInUnitSet);
      }
      else {
        CoreUnitDatabase.LoadUnitSet(ProjectSummaryManager.Instance.DefaultUnitSetInfo.PathToCustomUnitSet);
      }
    }

    /// <summary>
    /// Xml related names for the project file.
    /// </summary>
    private static class ProjectXmlNames
    {
      /// <summary>
      /// These names serve both to find elements in the project file and to build the intermediate
      /// QValue elements; XmlReader matches them case-sensitively, hence the lowercase item.
      /// </summary>
      public const string ProductionProfile = "ProductionProfile";
      public const string Properties = "Properties";
      public const string Item = "item";
      public const string QValue = "QValue";
      public const string Null = "Null";
      public const string Unit = "Unit";
    }
  }
}
