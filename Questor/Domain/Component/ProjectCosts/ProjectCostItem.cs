/*
 * Models one project cost line as a set of named, lockable property values. It keeps the item's
 * cost, its percentage of the project total, its enablement and its schedule split consistent with
 * a defaults entry looked up by name and cost type. A property template for the whole type is
 * loaded once from an embedded XML resource, and each item gets its own clone of it. Calculate
 * looks up the defaults, fills whichever of cost or percentage is not held by a lock from the
 * other, then sets the distribution, period splits and duration. Recalculate runs it and returns
 * the touched values. AsDefault and CorrectProperties map between an item's properties and a
 * defaults entry, and Clone copies an item into another ProjectCosts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.ProjectCosts {
    public class ProjectCostItem : IRecalculable {
        #region static fields

        /// <summary>
        /// Calculation method choices offered to the user interface, each mapped to an empty label;
        /// filled once by the static constructor and handed out as the same instance by
        /// UICalculationMethods.
        /// </summary>
        private static readonly ListDictionary _CalculationMethods;
        /// <summary>
        /// Property template shared by the whole type and built from the embedded XML; each
        /// constructor works on a clone of it rather than on the template itself.
        /// </summary>
        private static QProperties _propertyListForType;

        #endregion

        #region fields

        private readonly ProjectCosts _projectCosts;
        /// <summary>
        /// Enablement written at the start of every Calculate; Clone copies it to the new item.
        /// </summary>
        private bool _defaultIsEnabled = false;
        /// <summary>
        /// Percentage given to an item whose name is empty or the placeholder; Clone copies it.
        /// </summary>
        private double _defaultPercentage = 10.0;
        /// <summary>
        /// Taken once from ProjectCosts in the constructor and not updated afterwards; it
        /// multiplies stored default values into costs, and AsDefault divides costs back by it.
        /// </summary>
        private double _currencyConversionFactor;

        #endregion

        #region static methods

        /// <summary>
        /// Reads the root QProperties node of the embedded resource and builds the template from it
        /// using the PropertyName constants; it runs only from the static constructor.
        /// </summary>
        private static void InitPropertiesType() {
            _propertyListForType = new QProperties();
            const string resXmlDefaultsName = "RalnoTo.Questor.Domain.Component.ProjectCosts.ProjectCostItemQProperties.xml";
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resXmlDefaultsName);

            var doc = new XmlDocument();
            doc.Load(stream);

            XmlNode node = doc.SelectSingleNode("QProperties");

            _propertyListForType.CreatePropertiesFromXML(node, typeof(PropertyName));
        }

        /// <summary>
        /// Runs once, before the type is first used, so the template exists before any constructor
        /// clones it.
        /// </summary>
        static ProjectCostItem() {
            _CalculationMethods = new ListDictionary
                                      {
                                          {CalculationMethod.Percentage, string.Empty},
                                          {CalculationMethod.Cost, string.Empty}
                                      };

            InitPropertiesType();
        }

        #endregion

        //----------------------------------------------
        //
        // CONSTRUCTORS
        //
        //----------------------------------------------

        #region constructors

        public ProjectCostItem(ProjectCosts costs, ProjectCostType type)
            : this(costs, type, null) {
        }

        /// <summary>
        /// A non-null validator gives the item a fresh unused default name and then guards later
        /// edits of that name; without one, the name is left as cloned from the template.
        /// </summary>
        public ProjectCostItem(ProjectCosts costs, ProjectCostType type, IQValueValidator nameValidator) {
            _projectCosts = costs;

            _currencyConversionFactor = _projectCosts.CurrencyConversionFactor;
            Properties = (QProperties)_propertyListForType.Clone();

            CostType = type;
            if (nameValidator != null) {
                Properties[PropertyName.ProjectCostItemName].Parse(NewDefaultName(type));
                Properties[PropertyName.ProjectCostItemName].Validator = nameValidator;
            }

            // Calculate reads Properties, CostType and the conversion factor, so it can only run
            // after those are set.
            Calculate();

            // Id is one more than the largest Id among existing items of the same cost type, or 0
            // when there are none; for example, pre-sanction ids 0 and 3 give 4. Pre-sanction
            // items are numbered apart from all other types, so the same Id can occur in both
            // lists.
            var newId = 0;

            switch (type) {
                case ProjectCostType.PreSanctionCost:
                    if (costs.PreSanctionCosts.Count > 0) {
                        newId = costs.PreSanctionCosts.Max(i => i.Id) + 1;
                    }
                    break;
                default:
                    if (costs.PostSanctionCosts.Count > 0) {
                        newId = costs.PostSanctionCosts.Max(i => i.Id) + 1;
                    }
                    break;
            }

            Id = newId;
        }

        #endregion

        //----------------------------------------------
        //
        // PROPERTIES
        //
        //----------------------------------------------

        #region properties

        public ProjectCostType CostType { get; private set; }

        public QProperties Properties { get; set; }

        public bool Enabled {
            get { return Properties[PropertyName.ProjectCostItemEnabled].ToBoolean(); }
        }

        public string Name {
            get { return Properties[PropertyName.ProjectCostItemName].ToString(); }
        }

        public double Cost {
            get { return Properties[PropertyName.ProjectCostItemMillions].ToDouble(); }
        }

        public double Start {
            get { return Properties[PropertyName.Start].ToDouble(); }
        }

        public double End {
            get { return Properties[PropertyName.End].ToDouble(); }
        }

        public int Id { get; private set; }

        #endregion

        //----------------------------------------------
        //
        // PUBLIC FUNCTIONS
        //
        //----------------------------------------------

        #region public methods

        #region IRecalculable Members

        public QValueList Recalculate(QValue valueToRecalculate) {
            // Recomputes every derived value first, then returns all values Calculate may have
            // changed so the caller can refresh them.
            Calculate();

            QValueList calculatedValues = new QValueList(
                Properties[PropertyName.ProjectCostItemEnabled],
                Properties[PropertyName.CalculationMethod],
                Properties[PropertyName.ProjectCostItemPercentage],
                Properties[PropertyName.ProjectCostItemMillions],
                Properties[PropertyName.ProjectCostItemName],
                Properties[PropertyName.ScheduleDistribution],
                Properties[PropertyName.ScheduleDuration]);

            return calculatedValues;
        }
        #endregion

        #region methods

        public void Calculate() {
            QValue qvalName = Properties[PropertyName.ProjectCostItemName];
            QValue qvalEnabled = Properties[PropertyName.ProjectCostItemEnabled];
            QValue qvalCalculationMethod = Properties[PropertyName.CalculationMethod];
            QValue qvalCostPercentage = Properties[PropertyName.ProjectCostItemPercentage];
            QValue qvalCostMillions = Properties[PropertyName.ProjectCostItemMillions];
            QValue qvalScheduleDistribution = Properties[PropertyName.ScheduleDistribution];
            QValue qvalScheduleDuration = Properties[PropertyName.ScheduleDuration];

            // Enablement is reset to the starting default before the branches below decide it.
            qvalEnabled.Parse(_defaultIsEnabled);

            var name = qvalName.IsNull ? null : qvalName.ToString();

            // An unknown name gets a fresh defaults entry (Percentage, value 10, UNI), so the rest
            // of the method always has one to read.
            var defaults = ProjectCostsDefaultsManager.Instance.GetDefaults(name, CostType);
            if (defaults == null){
                defaults = new ProjectCostItemDefault();
                defaults.Distribution = ScheduleDistribution.UNI;
            }


            // An empty or placeholder name marks a blank item: every lock is cleared, and the item
            // is disabled with zero cost and the default percentage.
            if (string.IsNullOrEmpty(name) || name == EmptyCostItem) {
                qvalEnabled.IsLocked = qvalName.IsLocked = qvalCalculationMethod.IsLocked = qvalCostMillions.IsLocked = qvalCostPercentage.IsLocked = false;

                qvalEnabled.Parse(false);
                qvalName.Parse(EmptyCostItem);
                qvalCostMillions.Parse(0.0);
                qvalCostPercentage.Parse(_defaultPercentage);

            }
            else {
                // The project total is the base for converting in both directions between cost and
                // percentage.
                double totalCapexCost = _projectCosts.TotalCosts;
                qvalCalculationMethod.Parse((int)CalculationMethod.Percentage);

                if (!qvalEnabled.IsLocked)
                    qvalEnabled.Parse(true);

                // A locked method is the user's own choice, so the defaults' method is not applied
                // over it.
                if (!qvalCalculationMethod.IsLocked) {
                    qvalCalculationMethod.Parse((int)defaults.CalculationMethod);
                }
                var iCalcMethod = qvalCalculationMethod.ToInt();

                // True when the item's method equals the defaults' method; together with the locks
                // it decides which helper runs below.
                bool diffMethod = iCalcMethod == (int)defaults.CalculationMethod;

                // Percentage method: the percentage is the input, so a lock on cost moves to
                // percentage. With percentage locked or the method matching the defaults,
                // CalculateCosts uses defaults.Value as the percentage, e.g. 10 on a total of 200
                // gives a cost of 20. Otherwise CalculatePercentage uses defaults.Value times the
                // factor as the cost, e.g. 5 × 2 = 10 on 200 gives 5%.
                if (iCalcMethod == (int)CalculationMethod.Percentage) {
                    if (qvalCostMillions.IsLocked) {
                        qvalCostMillions.IsLocked = false;
                        qvalCostPercentage.IsLocked = true;
                    }
                    if (qvalCostPercentage.IsLocked || diffMethod)
                        CalculateCosts(qvalCostMillions, qvalCostPercentage, defaults.Value, totalCapexCost);
                    else
                        CalculatePercentage(qvalCostMillions, qvalCostPercentage,
                                            defaults.Value * _currencyConversionFactor, totalCapexCost);
                }
                else {
                    // Cost method: a lock on percentage moves to cost. With cost locked or the
                    // method matching the defaults, CalculatePercentage derives the percentage
                    // from the converted default cost; otherwise CalculateCosts applies
                    // defaults.Value as a percentage.
                    if (qvalCostPercentage.IsLocked) {
                        qvalCostPercentage.IsLocked = false;
                        qvalCostMillions.IsLocked = true;
                    }
                    if (qvalCostMillions.IsLocked || diffMethod)
                        CalculatePercentage(qvalCostMillions, qvalCostPercentage,
                                            defaults.Value * _currencyConversionFactor, totalCapexCost);
                    else
                        CalculateCosts(qvalCostMillions, qvalCostPercentage, defaults.Value, totalCapexCost);
                }
            }

            // The distribution is always taken from the defaults, and SetDistribution then fills
            // the period splits for it.
            qvalScheduleDistribution.Parse((int)defaults.Distribution);
            SetDistribution(defaults);

            // For CBD, the duration stays as it is while End has a value and is cleared when End
            // is null; every other distribution takes the duration from the defaults.
            if (qvalScheduleDistribution.ToInt() == (int)ScheduleDistribution.CBD) {
                if (Properties[PropertyName.End].IsNull) {
                    qvalScheduleDuration.ResetToNull();
                }
            }
            else {
                qvalScheduleDuration.Parse(defaults.ScheduleDuration);
            }
        }

        /// <summary>
        /// Fills the period cost and time shares for the current distribution. A fixed distribution
        /// reads periods one and two from the technical data table, keyed by the enum member's
        /// name, so renaming a member changes the lookup. User takes them from the defaults entry,
        /// and period three is recomputed either way.
        /// </summary>
        public void SetDistribution(ProjectCostItemDefault defaults) {
            var scheduleDistribution = (ScheduleDistribution)Properties[PropertyName.ScheduleDistribution].ToInt();

            var strScheduleDistribution = scheduleDistribution.ToString();
            int i;

            int periodOneCost;
            int periodTwoCost;

            int periodOneTime;
            int periodTwoTime;

            if (scheduleDistribution != ScheduleDistribution.User) {
                periodOneCost =
                    (int)JetDBReader.TechnicalGlobal.GetItemFromTable<DataItem>(DataTable.ProjectCostItemDefinitions,
                        strScheduleDistribution,
                        DataGroup.ProjectCostDefinitionGroup, DataItem.PeriodOneCost,
                        QUnitID.Dimensionless_Dimensionless);
                periodTwoCost =
                    (int)JetDBReader.TechnicalGlobal.GetItemFromTable<DataItem>(DataTable.ProjectCostItemDefinitions,
                        strScheduleDistribution,
                        DataGroup.ProjectCostDefinitionGroup, DataItem.PeriodTwoCost,
                        QUnitID.Dimensionless_Dimensionless);
                i = (int)JetDBReader.TechnicalGlobal.GetItemFromTable<DataItem>(DataTable.ProjectCostItemDefinitions,
                    strScheduleDistribution,
                    DataGroup.ProjectCostDefinitionGroup, DataItem.PeriodThreeCost, QUnitID.Dimensionless_Dimensionless);

                periodOneTime =
                    (int)JetDBReader.TechnicalGlobal.GetItemFromTable<DataItem>(DataTable.ProjectCostItemDefinitions,
                        strScheduleDistribution,
                        DataGroup.ProjectCostDefinitionGroup, DataItem.PeriodOneTime,
                        QUnitID.Dimensionless_Dimensionless);
                periodTwoTime =
                    (int)JetDBReader.TechnicalGlobal.GetItemFromTable<DataItem>(DataTable.ProjectCostItemDefinitions,
                        strScheduleDistribution,
                        DataGroup.ProjectCostDefinitionGroup, DataItem.PeriodTwoTime,
                        QUnitID.Dimensionless_Dimensionless);
                i = (int)JetDBReader.TechnicalGlobal.GetItemFromTable<DataItem>(DataTable.ProjectCostItemDefinitions,
                    strScheduleDistribution,
                    DataGroup.ProjectCostDefinitionGroup, DataItem.PeriodThreeTime, QUnitID.Dimensionless_Dimensionless);
            }
            else {
                periodOneCost = defaults.PeriodOneCost;
                periodTwoCost = defaults.PeriodTwoCost;
                periodOneTime = defaults.PeriodOneTime;
                periodTwoTime = defaults.PeriodTwoTime;
            }

            Properties[PropertyName.PeriodOneCost].Parse(periodOneCost);
            Properties[PropertyName.PeriodTwoCost].Parse(periodTwoCost);
            // Period three is 100 minus the other two, floored at 0: 30 and 50 give 20, 60 and 50
            // give 0. The int cast drops any fraction.
            var costRemainder = (int)RemainderPercent(Properties[PropertyName.PeriodOneCost],
                Properties[PropertyName.PeriodTwoCost]);
            Properties[PropertyName.PeriodThreeCost].Parse(costRemainder);

            Properties[PropertyName.PeriodOneTime].Parse(periodOneTime);
            Properties[PropertyName.PeriodTwoTime].Parse(periodTwoTime);
            var timeRemainder = (int)RemainderPercent(Properties[PropertyName.PeriodOneTime],
                Properties[PropertyName.PeriodTwoTime]);
            Properties[PropertyName.PeriodThreeTime].Parse(timeRemainder);
        }

        /// <summary>
        /// Both values are read as dimensionless shares in percent; the result is never negative.
        /// </summary>
        private double RemainderPercent(QValue qvalPercentageOne, QValue qvalPercentageTwo) {
            var dblPercentageOne = qvalPercentageOne.ToDouble(QUnitID.Dimensionless_Dimensionless);
            var dblPercentageTwo = qvalPercentageTwo.ToDouble(QUnitID.Dimensionless_Dimensionless);
            return Math.Max(0, 100 - dblPercentageOne - dblPercentageTwo);
        }

        /// <summary>
        /// Returns post-sanction names for PostSanctionCost and pre-sanction names for any other
        /// type.
        /// </summary>
        public static ListDictionary UINames(ProjectCostType type) {
            if (type == ProjectCostType.PostSanctionCost) {
                return UIPostSanctionNames();
            }
            return UIPreSanctionNames();
        }

        /// <summary>
        /// Builds a new dictionary on each call, so a caller may change it freely; CBD is offered
        /// only for post-sanction costs.
        /// </summary>
        public static ListDictionary UIDistribution(ProjectCostType type) {
            var uiDistribution = new ListDictionary {
                {ScheduleDistribution.CBD, "CBD"},
                {ScheduleDistribution.DPD, "DPD"},
                {ScheduleDistribution.TRI, "TRI"},
                {ScheduleDistribution.UNI, "UNI"},
                {ScheduleDistribution.User, "User"}
            };

            if (type != ProjectCostType.PostSanctionCost) {
                uiDistribution.Remove(ScheduleDistribution.CBD);
            }

            return uiDistribution;
        }

        /// <summary>
        /// Returns the shared static dictionary itself, so a change made by one caller is seen by
        /// every later caller.
        /// </summary>
        public static ListDictionary UICalculationMethods() {
            return _CalculationMethods;
        }

        /// <summary>
        /// The constructor runs Calculate and assigns an Id against the target ProjectCosts; the
        /// initializer then swaps in a clone of this item's properties and this item's Id. The loop
        /// copies each value and its lock flag from the source by name. The conversion factor stays
        /// the one from the target ProjectCosts.
        /// </summary>
        public ProjectCostItem Clone(ProjectCosts projectCosts) {
            var result = new ProjectCostItem(projectCosts, CostType) {Properties = (QProperties)Properties.Clone(), Id = Id};
            foreach (QValue value in result.Properties) {
                value.Assign(Properties[value.Name]);
                value.IsLocked = Properties[value.Name].IsLocked;
            }
            result._defaultIsEnabled = _defaultIsEnabled;
            result._defaultPercentage = _defaultPercentage;
            return result;
        }

        /// <summary>
        /// Captures the item's current settings as a defaults entry, the reverse of
        /// ProjectCostItemDefault.InitProperties.
        /// </summary>
        public ProjectCostItemDefault AsDefault() {
            var defaults = new ProjectCostItemDefault {
                CalculationMethod = (CalculationMethod)Properties[PropertyName.CalculationMethod].ToInt(),
                CostType = CostType,
                Distribution = (ScheduleDistribution)Properties[PropertyName.ScheduleDistribution].ToInt(),
                Name = Properties[PropertyName.ProjectCostItemName].ToString(),
                ScheduleDuration = Properties[PropertyName.ScheduleDuration].ToDouble()
            };
            // An item using the Cost method stores its cost divided by the conversion factor, e.g.
            // 20 with factor 2 stores 10. An item using the Percentage method stores the
            // percentage unchanged.
            defaults.Value = defaults.CalculationMethod == CalculationMethod.Cost
            ? Properties[PropertyName.ProjectCostItemMillions].ToDouble() / _currencyConversionFactor
            : Properties[PropertyName.ProjectCostItemPercentage].ToDouble();
            defaults.PeriodOneCost = Properties[PropertyName.PeriodOneCost].ToInt();
            defaults.PeriodTwoCost = Properties[PropertyName.PeriodTwoCost].ToInt();
            defaults.PeriodThreeCost = Properties[PropertyName.PeriodThreeCost].ToInt();

            defaults.PeriodOneTime = Properties[PropertyName.PeriodOneTime].ToInt();
            defaults.PeriodTwoTime = Properties[PropertyName.PeriodTwoTime].ToInt();
            defaults.PeriodThreeTime = Properties[PropertyName.PeriodThreeTime].ToInt();

            return defaults;
        }

        /// <summary>
        /// Locks each stored value that differs from the defaults entry for its name and type, so a
        /// later Calculate treats it as a user choice. Nothing happens when the name is null, empty
        /// or unknown, and this method only sets locks, never clears them.
        /// </summary>
        public static void CorrectProperties(QProperties properties, ProjectCostType type, double currencyConversionFactor) {
            var qvalName = properties[PropertyName.ProjectCostItemName];
            if (qvalName.IsNull) {
                return;
            }

            var name = qvalName.ToString();
            if (string.IsNullOrEmpty(name)) {
                return;
            }
            var defaults = ProjectCostsDefaultsManager.Instance.GetDefaults(name, type);
            if (defaults == null){
                return;
            }


            var calcMethod = properties[PropertyName.CalculationMethod].ToInt();
            var distribution = (ScheduleDistribution) properties[PropertyName.ScheduleDistribution].ToInt();


            if (calcMethod != (int) defaults.CalculationMethod) {
                properties[PropertyName.CalculationMethod].IsLocked = true;
            }
            // Costs are compared after applying the conversion factor and percentages as stored,
            // both by exact floating-point equality.
            if (calcMethod == (int) CalculationMethod.Cost && properties[PropertyName.ProjectCostItemMillions].ToDouble() != defaults.Value * currencyConversionFactor) {
                properties[PropertyName.ProjectCostItemMillions].IsLocked = true;
            }
            if (calcMethod == (int) CalculationMethod.Percentage && properties[PropertyName.ProjectCostItemPercentage].ToDouble() != defaults.Value) {
                properties[PropertyName.ProjectCostItemPercentage].IsLocked = true;
            }
            if (distribution != defaults.Distribution) {
                properties[PropertyName.ScheduleDistribution].IsLocked = true;
            }
            if (properties[PropertyName.ScheduleDuration].ToDouble() != defaults.ScheduleDuration) {
                properties[PropertyName.ScheduleDuration].IsLocked = true;
            }

            // For User distribution, all four entered period shares are locked together when any
            // one differs from the defaults; the |= keeps any lock already set.
            if (distribution == ScheduleDistribution.User) {
                var periodOneCost = properties[PropertyName.PeriodOneCost];
                var periodTwoCost = properties[PropertyName.PeriodTwoCost];
                var periodOneTime = properties[PropertyName.PeriodOneTime];
                var periodTwoTime = properties[PropertyName.PeriodTwoTime];
                var isCorrectNeeded =
                    periodOneCost.ToInt() != defaults.PeriodOneCost ||
                    periodTwoCost.ToInt() != defaults.PeriodTwoCost ||
                    periodOneTime.ToInt() != defaults.PeriodOneTime ||
                    periodTwoTime.ToInt() != defaults.PeriodTwoTime;


                periodOneCost.IsLocked |= isCorrectNeeded;
                periodTwoCost.IsLocked |= isCorrectNeeded;
                periodOneTime.IsLocked |= isCorrectNeeded;
                periodTwoTime.IsLocked |= isCorrectNeeded;
            }
        }

        #endregion

        private static ListDictionary UIPreSanctionNames() {
            return ProjectCostsDefaultsManager.Instance.UINames(ProjectCostType.PreSanctionCost);
        }

        private static ListDictionary UIPostSanctionNames() {
            return ProjectCostsDefaultsManager.Instance.UINames(ProjectCostType.PostSanctionCost);
        }

        /// <summary>
        /// Picks the first free name among those the defaults manager knows for the type: if "New
        /// costs item" and "New costs item 1" are taken, the result is "New costs item 2".
        /// </summary>
        private static string NewDefaultName(ProjectCostType type) {
            var names = ProjectCostsDefaultsManager.Instance.UINames(type).Values.Cast<string>();
            if (!names.Contains(DefaulName)) {
                return DefaulName;
            }

            int count = 1;
            string result = DefaulName + " " + count;
            while (names.Contains(result)) {
                count++;
                result = DefaulName + " " + count;
            }
            return result;
        }

        #region functions
        /// <summary>
        /// Sets the cost and derives its share of the total, reading the cost back from the QValue
        /// so any change made by Parse carries through. A zero total gives 0% instead of dividing
        /// by zero; cost 30 on a total of 120 gives 25.
        /// </summary>
        private static void CalculatePercentage(QValue qvalCostMillions, QValue qvalCostPercentage, double defaultCosts,
                                                double totalCapexCost) {
            qvalCostMillions.Parse(defaultCosts);
            var dblCostMillions = qvalCostMillions.ToDouble();
            var dblCostPercentage = totalCapexCost == 0 ? 0 : (dblCostMillions * 100) / totalCapexCost;
            qvalCostPercentage.Parse(dblCostPercentage);
        }

        /// <summary>
        /// Sets the percentage and derives the cost from it: 25% of 120 gives 30, and a zero total
        /// gives a cost of 0.
        /// </summary>
        private static void CalculateCosts(QValue qvalCostMillions, QValue qvalCostPercentage, double defaultPercentage,
                                           double totalCapexCost) {
            qvalCostPercentage.Parse(defaultPercentage);
            var dblCostPercentage = qvalCostPercentage.ToDouble();
            var dblCostMillions = totalCapexCost * dblCostPercentage / 100;
            qvalCostMillions.Parse(dblCostMillions);
        }
        #endregion

        #endregion

        #region Nested types
        /// <summary>
        /// Keys into Properties; ScheduleDistribution and ScheduleDuration map to the stored names
        /// DistributionType and Duration.
        /// </summary>
        public static class PropertyName {
            public const string CalculationMethod = "CalculationMethod";
            public const string ProjectCostItemEnabled = "ProjectCostItemEnabled";
            public const string ProjectCostItemMillions = "ProjectCostItemMillions";
            public const string ProjectCostItemName = "ProjectCostItemName";
            public const string ProjectCostItemPercentage = "ProjectCostItemPercentage";
            public const string End = "End";
            public const string PeriodOneCost = "PeriodOneCost";
            public const string PeriodOneTime = "PeriodOneTime";
            public const string PeriodThreeCost = "PeriodThreeCost";
            public const string PeriodThreeTime = "PeriodThreeTime";
            public const string PeriodTwoCost = "PeriodTwoCost";
            public const string PeriodTwoTime = "PeriodTwoTime";
            public const string ScheduleDistribution = "DistributionType";
            public const string ScheduleDuration = "Duration";
            public const string Start = "Start";
        }

        /// <summary>
        /// Stored in Properties as its int value: Percentage is 0, Cost is 1.
        /// </summary>
        public enum CalculationMethod {
            Percentage,
            Cost
        }

        /// <summary>
        /// Stored as an int starting at 1, so DPD is 1 and CBD is 5; the member names also serve as
        /// keys into the technical data table.
        /// </summary>
        public enum ScheduleDistribution {
            DPD = 1,
            UNI,
            TRI,
            User,
            CBD
        }
        #endregion

        /// <summary>
        /// Reports the lock state of the whole property set rather than of any single value.
        /// </summary>
        public bool IsLocked {
            get { return Properties.IsLocked; }
        }

        /// <summary>
        /// Placeholder name for an unselected item; Calculate treats it like an empty name, and the
        /// name validator rejects it.
        /// </summary>
        public const string EmptyCostItem = "Select cost ...";
        private const string DefaulName = "New costs item";
    }
}
