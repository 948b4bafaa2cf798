/*
 * Holds a contingency setting as a property set and turns it into a contingency value. Every
 * instance starts from a clone of one template built from an embedded XML resource. Calculate()
 * writes DefaultOption into the ContingencyOption property and then sets or clears the Contingency
 * property to match. The overload that takes a reader gives the number used in cost work: a
 * database item for Default, the stored value for Fixed and zero for None. The static constructor
 * builds the template before creating the shared Default instance, which clones it.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    [XmlDefault(Ignore = true)]
    public class Contingency : IRecalculable
    {
        /// <summary>
        /// Template filled once by InitPropertiesType; each constructor starts from a clone of it.
        /// </summary>
        private static QProperties _propertyListForType;

        public QProperties Properties { get; set; }

        /// <summary>
        /// The options as the project file stores them, each value with its unit and lock.
        /// </summary>
        [XmlElement("Properties")]
        public IDictionary PersistableProperties
        {
            get { return this.Properties.Persistable(); }
            set { this.Properties.UpdateProperties(value); }
        }

        private static void InitPropertiesType()
        {
            _propertyListForType = new QProperties();

            Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("RalnoTo.Questor.Domain.Component.Contingency.QProperties.xml");
            XmlDocument xmlDocument = new XmlDocument();
            // When the resource is missing, the template stays an empty QProperties.
            if (manifestResourceStream != null)
            {
                xmlDocument.Load(manifestResourceStream);
                XmlNode node = xmlDocument.SelectSingleNode("QProperties");
                _propertyListForType.CreatePropertiesFromXML(node, typeof(PropertyName));
            }
        }

        /// <summary>
        /// Order matters: the template must exist before new Contingency() clones it. Default then
        /// ignores the user-data option and is recalculated with ContingencyOption.Default.
        /// </summary>
        static Contingency()
    {
      InitPropertiesType();
      Default = new Contingency();
      Default.DefaultOption = ContingencyOption.Default;
      Default.Calculate();
    }

    /// <summary>
    /// Read back from the property, which Calculate overwrites from DefaultOption, so after
    /// Calculate this equals DefaultOption.
    /// </summary>
    public ContingencyOption Option => (ContingencyOption) this.Properties["ContingencyOption"].ToInt();

    public ContingencyOption DefaultOption { get; set; }

    public double DefaultFixedValue { get; set; }

    public Contingency()
    {
      this.Properties = (QProperties) Contingency._propertyListForType.Clone();
      this.DefaultFixedValue = Core.Application.UserData.GetContingencyFixedValue();
      this.DefaultOption = (ContingencyOption) Core.Application.UserData.GetContingencyOption();
      this.Calculate();
    }

    public Contingency(Contingency contingency)
    {
      this.Properties = (QProperties) contingency.Properties.Clone();
      this.DefaultFixedValue = contingency.DefaultFixedValue;
      this.DefaultOption = contingency.DefaultOption;
      this.Calculate();
    }

    /// <summary>
    /// The reverse of Calculate: it takes the defaults from loaded properties. Any option other
    /// than Fixed resets the fixed value to 20.0.
    /// </summary>
    public void SetDefaultsFromProperties()
    {
      this.DefaultOption = (ContingencyOption) this.Properties["ContingencyOption"].ToInt();
      if (this.DefaultOption == ContingencyOption.Fixed)
        this.DefaultFixedValue = this.Properties["Contingency"].ToDouble();
      else
        this.DefaultFixedValue = 20.0;
    }

    /// <summary>
    /// Returns the values a change touches: Contingency always, plus ContingencyOption when that
    /// was the value changed.
    /// </summary>
    public QValueList Recalculate(QValue valueToRecalculate)
    {
      QValueList qvalueList = new QValueList();
      qvalueList.Append(this.Properties["Contingency"]);
      this.Calculate();
      if (valueToRecalculate.Name == "ContingencyOption")
        qvalueList.Append(this.Properties["ContingencyOption"]);
      return qvalueList;
    }

    public void Calculate()
    {
      QValue property = this.Properties["Contingency"];
      // DefaultOption overrides whatever option the properties held, such as one just loaded. Call
      // SetDefaultsFromProperties first to keep a loaded option.
      this.Properties["ContingencyOption"].Parse((int) this.DefaultOption);
      switch (this.Option)
      {
        // Default and None both leave Contingency null; only Fixed stores a number.
        case ContingencyOption.Default:
          property.ResetToNull();
          break;
        case ContingencyOption.Fixed:
          property.Parse(this.DefaultFixedValue);
          break;
        case ContingencyOption.None:
          property.ResetToNull();
          break;
        default:
          throw new InvalidOperationException(string.Format("Unknown contingency option {0}", this.Option));
      }
    }

    /// <summary>
    /// Example: Fixed with a stored 15 returns 15, and None returns 0.0. Default reads
    /// contingencyItem from the reader as a dimensionless value.
    /// </summary>
    public double Calculate(DBReader costReader, DataItem contingencyItem)
    {
      switch (this.Option)
      {
        case ContingencyOption.Default:
          return costReader.GetItem(contingencyItem, QUnitID.Dimensionless_Dimensionless);
        case ContingencyOption.Fixed:
          return this.Properties["Contingency"].ToDouble();
        case ContingencyOption.None:
          return 0.0;
        default:
          throw new InvalidOperationException(string.Format("Unknown contingency option {0}", this.Option));
      }
    }

        public static Contingency Default { get; private set; }
        public static class PropertyName
        {
            public const string ContingencyOption = "ContingencyOption";
            public const string Contingency = "Contingency";
        }
    }
}
