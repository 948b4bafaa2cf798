/*
 * Keeps a project's cost items in a pre-sanction and a post-sanction group, together with
 * top-level totals held as QValue properties. Those properties are cloned from a template that the
 * static constructor loads once from an embedded XML resource. Two delegates, given at
 * construction or through ChangeProject, yield the component and decomm totals. Calculate divides
 * these by a million into the properties, adds the enabled ones into TotalCapexCost, and then
 * recalculates every item. Items start from the defaults manager's defaults, are replaced when
 * read from a project file, and can be written back as user defaults.
 */
namespace RalnoTo.Questor.Domain.Component.ProjectCosts
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using Common.Persistence.Attribute.Xml;
    using Core;
    using DataAccess;

    [XmlDefault(Ignore = true)]
    public class ProjectCosts: IRecalculable
    {
        /// <summary>
        /// A single template is shared by all instances; each instance works on its own clone of
        /// it.
        /// </summary>
        private static QProperties _propertyListForType;
        /// <summary>
        /// Read in the constructor, so a clone reads it again rather than copying it.
        /// </summary>
        private readonly double _currencyConversionFactor;
        /// <summary>
        /// Divides raw totals into millions in Calculate and FromOwnersCosts, and multiplies MCosts
        /// back out in Costs.
        /// </summary>
        private const double MillionMultiplier = 1e6;
        private const string FixedOwnersCostName = "Fixed owner's costs";
        private const string VariableOwnersCostsName = "Variable owner's costs";

        public QProperties Properties { get; private set; }

        public double TotalCosts
        {
            // Holds whatever the last Calculate stored, in millions. For example, it is 150 when
            // both flags are on for totals of 120,000,000 and 30,000,000.
            get { return Properties[PropertyName.TotalCapexCost].ToDouble(); }
        }

        public double MCosts
        {
            // The sum of the enabled items of both groups; a group without enabled items adds 0.
            get { return PreSanctionCosts.ProjectCosts + PostSanctionCosts.ProjectCosts; }
        }

        public double Costs
        {
            // For example, an MCosts of 2.5 gives 2,500,000.
            get { return MCosts * MillionMultiplier; }
        }

        public SanctionProjectCosts PreSanctionCosts { get; private set; }
        public SanctionProjectCosts PostSanctionCosts { get; private set; }

        /// <summary>
        /// The items as the project file stores them, each item's values with their units and locks.
        /// </summary>
        [XmlElement("PreSanctionCosts")]
        public IList PersistablePreSanctionCosts
        {
            // Builds a fresh ArrayList on each read, so changing it does not touch the items.
            get { return new ArrayList(PreSanctionCosts.Select(i => i.Properties.Persistable()).ToArray()); }
            // Through ReadItems, this replaces the default items the constructor created with the
            // stored ones.
            set { ReadItems(PreSanctionCosts, ProjectCostType.PreSanctionCost, value); }
        }

        [XmlElement("PostSanctionCosts")]
        public IList PersistablePostSanctionCosts
        {
            get { return new ArrayList(PostSanctionCosts.Select(i => i.Properties.Persistable()).ToArray()); }
            set { ReadItems(PostSanctionCosts, ProjectCostType.PostSanctionCost, value); }
        }

        public bool IsEnabled
        {
            // True when at least one item in either group is enabled; empty groups give false.
            get { return PreSanctionCosts.IsEnabled || PostSanctionCosts.IsEnabled; }
        }

        public double Start
        {
            get
            {
                // The nullable cast makes Min return null instead of throwing when no item is
                // enabled, so an empty group is left out.
                double? preStart = PreSanctionCosts.Where(i => i.Enabled).Min(i => (double?)i.Start);
                double? postStart = PostSanctionCosts.Where(i => i.Enabled).Min(i => (double?)i.Start);

                // The result is 0 only when neither group has an enabled item.
                if (preStart.HasValue && postStart.HasValue)
                    return Math.Min(preStart.Value, postStart.Value);
                return preStart ?? postStart ?? 0.0;
            }
        }

        public double CurrencyConversionFactor
        {
            get { return _currencyConversionFactor; }
        }

        private Func<double> _getTotalCosts;
        private Func<double> _getDecommCosts;
        private static void InitPropertiesType()
        {
            _propertyListForType = new QProperties();

            // If the name matches no embedded resource, the stream is null and loading throws.
            // This fails the static constructor and with it every later use of the type.
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "RalnoTo.Questor.Domain.Component.ProjectCosts.ProjectCostsQProperties.xml");

            // Load the XML document from the resource stream.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(stream);

            // Get the top node
            XmlNode topNode = xmlDoc.SelectSingleNode("QProperties");

            // Create the list of QProperties
            _propertyListForType.CreatePropertiesFromXML(topNode, typeof(PropertyName));
        }

        static ProjectCosts()
        {
            // Runs once, before the type is first used, so every constructor finds the template
            // ready.
            InitPropertiesType();
        }

        /// <summary>
        /// These names are the keys the code uses to look up Properties.
        /// </summary>
        public static class PropertyName
        {
            public const string TotalCapexCost = "TotalCapexCost";

            public const string TotalComponentCapex = "TotalComponentCapex";
            public const string TotalComponentCapexEnabled = "TotalComponentCapexEnabled";

            public const string TotalDecommCapex = "TotalDecommCapex";
            public const string TotalDecommCapexEnabled = "TotalDecommCapexEnabled";
        }

        public bool IsLocked
        {
            // True if the top-level properties or any item in either group is locked.
            get { return Properties.IsLocked || PreSanctionCosts.IsLocked || PostSanctionCosts.IsLocked; }
        }

        /// <summary>
        /// Only carried over by Clone.
        /// </summary>
        private bool _capexEnabled = true;
        public ProjectCosts(Func<double> getTotalCosts, Func<double> getDecommCosts)
        {
            // Uses JetDBReader.Cost when it is set and falls back to CostOnshore otherwise.
            _currencyConversionFactor = (JetDBReader.Cost ?? JetDBReader.CostOnshore).CSInfo.CurrencyConversionFactor;
            Properties = (QProperties)_propertyListForType.Clone();

            PreSanctionCosts = new SanctionProjectCosts(ProjectCostType.PreSanctionCost);
            PostSanctionCosts = new SanctionProjectCosts(ProjectCostType.PostSanctionCost);

            ProjectCostDefaults defaults = ProjectCostsDefaultsManager.Instance.GetDefaultProjectCosts();
            // Post-sanction defaults are built first. Each item is initialised from its default
            // with the currency factor, corrected, and calculated before it is added.
            foreach (ProjectCostItemDefault defaultItem in defaults.DefaultPostSanctionCosts) 
            {
                ProjectCostItem item = new ProjectCostItem(this, ProjectCostType.PostSanctionCost);
                defaultItem.InitProperties(item.Properties, CurrencyConversionFactor);

                ProjectCostItem.CorrectProperties(item.Properties, item.CostType, _currencyConversionFactor);
                item.Calculate();

                PostSanctionCosts.Add(item);
            }

            foreach (ProjectCostItemDefault defaultItem in defaults.DefaultPreSanctionCosts)
            {
                ProjectCostItem item = new ProjectCostItem(this, ProjectCostType.PreSanctionCost);
                defaultItem.InitProperties(item.Properties, CurrencyConversionFactor);

                ProjectCostItem.CorrectProperties(item.Properties, item.CostType, _currencyConversionFactor);
                item.Calculate();

                PreSanctionCosts.Add(item);
            }

            // With the parameterless constructor these are null. ChangeProject must set them
            // before Calculate or Recalculate, which invoke them directly.
            _getTotalCosts = getTotalCosts;
            _getDecommCosts = getDecommCosts;
        }

        /// <summary>
        /// For the project file's reader; the project it is put on hands over its totals with
        /// ChangeProject.
        /// </summary>
        public ProjectCosts() : this(null, null)
        {
        }

        /// <summary>
        /// Replaces the items with the stored ones.
        /// </summary>
        private void ReadItems(SanctionProjectCosts costs, ProjectCostType type, IList stored)
        {
            // Clearing first means the stored list fully replaces the group, and an empty list
            // leaves it empty. Each stored entry must be an IDictionary, or the foreach cast
            // throws InvalidCastException.
            costs.Clear();
            foreach (IDictionary values in stored)
            {
                // Each item starts from its type's property set and is then overwritten with the
                // stored values.
                ProjectCostItem item = new ProjectCostItem(this, type);
                item.Properties.UpdateProperties(values);
                costs.Add(item);
            }
        }

        public QValueList Recalculate(QValue valueToRecalculate)
        {
            // Calculate runs first, so every value returned below is current.
            Calculate();

            // The list starts with the five top-level values, followed by every property of each
            // pre-sanction item and then of each post-sanction item, in list order.
            QValueList changeList = new QValueList(Properties[PropertyName.TotalCapexCost],
                Properties[PropertyName.TotalComponentCapex],
                Properties[PropertyName.TotalDecommCapex],
                Properties[PropertyName.TotalComponentCapexEnabled],
                Properties[PropertyName.TotalDecommCapexEnabled]);

            PreSanctionCosts.ForEach(delegate(ProjectCostItem item)
            {
                changeList.Append(item.Properties.Cast<QValue>().ToArray());
            });

            PostSanctionCosts.ForEach(delegate(ProjectCostItem item)
            {
                changeList.Append(item.Properties.Cast<QValue>().ToArray());
            });

            return changeList;
        }

        public void Calculate()
        {
            QValue totalComponentCapexMillions = Properties[PropertyName.TotalComponentCapex];
            QValue totalDecommCapexMillions = Properties[PropertyName.TotalDecommCapex];
            QValue totalComponentCapexEnabled = Properties[PropertyName.TotalComponentCapexEnabled];
            QValue totalDecommCapexEnabled = Properties[PropertyName.TotalDecommCapexEnabled];

            QValue totalCosts = Properties[PropertyName.TotalCapexCost];

            totalComponentCapexEnabled.ForceParse(true);
            totalDecommCapexEnabled.ForceParse(false);

            double totalToSanction = 0.0;
            // The delegate's raw total is stored in millions, so 120,000,000 becomes 120.
            double componentCapex = GetTotalCapexCost() / MillionMultiplier;
            totalComponentCapexMillions.Parse(componentCapex);

            double decomCapex = GetTotalDecomCapexCost() / MillionMultiplier;
            totalDecommCapexMillions.Parse(decomCapex);

            // The flags decide which millions totals count. With component 120 and decomm 30, only
            // the component flag gives 150? No: only the component flag gives 120, and both flags
            // give 150.
            if (totalComponentCapexEnabled.ToBoolean())
                totalToSanction += componentCapex;
            if (totalDecommCapexEnabled.ToBoolean())
                totalToSanction += decomCapex;

            totalCosts.Parse(totalToSanction);

            // Items are recalculated after the totals are written, so any item reading this
            // object's totals sees the fresh values.
            PreSanctionCosts.ForEach(delegate(ProjectCostItem c)
            {
                c.Calculate();
                
            });

            PostSanctionCosts.ForEach(delegate(ProjectCostItem c)
            {
                c.Calculate();
            });
        }

        public ProjectCosts Clone()
        {
            // The constructor first gives the new object the default items. The next lines replace
            // both groups with copies of this object's items, bound to the new object.
            var result = new ProjectCosts(_getTotalCosts, _getDecommCosts)
            {
                Properties = (QProperties) Properties.Clone(),
                _capexEnabled = _capexEnabled
            };
            result.PostSanctionCosts = PostSanctionCosts.Clone(result);
            result.PreSanctionCosts = PreSanctionCosts.Clone(result);

            // Afterwards each property's value and lock are copied from this object by name.
            foreach (QValue val in result.Properties)
            {
                val.Assign(Properties[val.Name]);
                val.IsLocked = Properties[val.Name].IsLocked;
            }
            return result;
        }

        /// <summary>
        /// Only swaps the delegates; no recalculation happens until Calculate is called.
        /// </summary>
        public void ChangeProject(Func<double> totalCapex, Func<double> totalDecom)
        {
            _getTotalCosts = totalCapex;
            _getDecommCosts = totalDecom;
        }

        public void FromOwnersCosts(OwnersCost ownersCost)
        {
            // Both groups are emptied, so the result is a single post-sanction item built from the
            // owner's cost.
            PreSanctionCosts.Clear();
            PostSanctionCosts.Clear();
            
            ProjectCostItem item = new ProjectCostItem(this, ProjectCostType.PostSanctionCost);
            QValue name = item.Properties["ProjectCostItemName"];
            QValue method = item.Properties["CalculationMethod"];
            QValue enabled = item.Properties["ProjectCostItemEnabled"];
   
            enabled.Parse(true);
            enabled.IsLocked = true;
            // For the fixed path the cost is stored in millions and locked, so a Cost of 5,000,000
            // becomes 5.
            if (ownersCost.CalcMethod == OwnersCost.CalculationMethod.Cost)
            {
                name.Parse(FixedOwnersCostName);
                method.Parse((int)ProjectCostItem.CalculationMethod.Cost); // Cost by definition

                QValue millions = item.Properties["ProjectCostItemMillions"];
                millions.Parse(ownersCost.Cost / MillionMultiplier);
                millions.IsLocked = true;
            }
            else // Calculation method is per cent
            {
                // For the percentage path the percentage is copied as given and locked.
                name.Parse(VariableOwnersCostsName);
                method.Parse((int)ProjectCostItem.CalculationMethod.Percentage); // Percentage by definition

                QValue percentage = item.Properties["ProjectCostItemPercentage"];
                percentage.Parse(ownersCost.Percentage);
                percentage.IsLocked = true;
            }

            QValue dist = item.Properties["DistributionType"];
            // The item's schedule is set to the uniform distribution.
            dist.Parse((int)ProjectCostItem.ScheduleDistribution.UNI);

            // Together with the enabled flag and the value field, the name and method end up
            // locked.
            name.IsLocked = method.IsLocked = true;

            // The item is calculated before it is added, like the items built in the constructor.
            item.Calculate();
            
            PostSanctionCosts.Add(item);
        }

        public void AsDefaults()
        {
            // The user default lists are overwritten with the current items in order,
            // post-sanction first. Then the two enabled flags are stored, the user data is marked,
            // and the defaults are saved.
            ProjectCostDefaults defaults = ProjectCostsDefaultsManager.Instance.GetUserDefaults();
            defaults.DefaultPostSanctionCosts.Clear();
            defaults.DefaultPreSanctionCosts.Clear();
            foreach(ProjectCostItem item in PostSanctionCosts)
                defaults.DefaultPostSanctionCosts.Add(item.AsDefault());
            foreach(ProjectCostItem item in PreSanctionCosts)
                defaults.DefaultPreSanctionCosts.Add(item.AsDefault());
            defaults.EnabledTotalCosts = Properties[PropertyName.TotalComponentCapexEnabled].ToBoolean();
            defaults.EnabledDecommCosts = Properties[PropertyName.TotalDecommCapexEnabled].ToBoolean();
            Core.Application.UserData.SetProjectCostDefaults(true);
            ProjectCostsDefaultsManager.Instance.SaveUserDefinedDefaults();
        }

        public void AdjustToDefaults()
        {
            AdjustCostsToDefaults(PreSanctionCosts, ProjectCostType.PreSanctionCost);
            AdjustCostsToDefaults(PostSanctionCosts, ProjectCostType.PostSanctionCost);
        }

        private double GetTotalCapexCost()
        {
            return _getTotalCosts();
        }

        private double GetTotalDecomCapexCost()
        {
            return _getDecommCosts();
        }

        private static void AdjustCostsToDefaults(SanctionProjectCosts costs, ProjectCostType type)
        {
            // A mutable copy of the default names for this cost type; it grows inside the loop.
            List<string> defaultNames = ProjectCostsDefaultsManager.Instance.UINames(type).Values.Cast<string>().ToList();
            foreach (var costItem in costs)
            {
                // Items with the name text "Select cost ..." or with a name already known are
                // skipped. Because each added name joins the list, two new items named X in one
                // group add only the first.
                if (costItem.Name == "Select cost ..." || defaultNames.Any(i => i == costItem.Name))
                    continue;

                defaultNames.Add(costItem.Name);
                ProjectCostsDefaultsManager.Instance.AddUserDefault( costItem.AsDefault(), type, true );
            }
        }
    }

    #region SanctionGroupCosts
    /// <summary>
    /// Class which contains project cost items.
    /// </summary>
    public class SanctionProjectCosts : List<ProjectCostItem>
    {
        /// <summary>
        /// Only passed on when the group is cloned.
        /// </summary>
        private readonly ProjectCostType _type;

        public SanctionProjectCosts(ProjectCostType type)
        {
            _type = type;
        }

        /// <summary>
        /// True if any cost item is enabled.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.Any(item => item.Enabled); }
        }

        public double ProjectCosts
        {
            get 
            {
                // Disabled items add 0, and an empty group gives 0.
                return this.Sum(item => item.Enabled ? item.Cost : 0);
            }
          
        }

        public bool IsLocked
        {
            get { return this.Any(item => item.IsLocked); }
        }

        /// <summary>
        /// Each item is cloned against the given owner, so the copy belongs to that ProjectCosts
        /// and keeps the original order.
        /// </summary>
        public SanctionProjectCosts Clone(Domain.Component.ProjectCosts.ProjectCosts projectCosts)
        {
            var clone = new SanctionProjectCosts(_type);
            foreach (ProjectCostItem item in this)
            {
                clone.Add(item.Clone(projectCosts));
            }
            return clone;
        }
    }
    #endregion
}
