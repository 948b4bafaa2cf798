/*
 * Holds a field development project's components, cost settings and persisted profiles, and drives
 * how the component networks are recalculated. CalculateComponentNetwork picks either a full
 * recalculation through CalculateAll or the base network calculation. Both paths end in
 * PostCalculate, which recomputes onshore infrastructure components and then project costs. Static
 * link predicates decide from two endpoint types which kind of link joins them, and
 * NextComponentID pairs ComponentName with a free number taken from ComponentsSorted. Many members
 * read FieldDevProfile.Properties, which only the two-argument constructor sets, so that profile
 * must be assigned before they are used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Project
{
    [XmlDefault(Ignore = true)]
    public class QFieldDevProject : QProject
    {
        /// <summary>
        /// Returns one more than the highest number found in the names of the
        /// components that start with the given component name, so that a new
        /// component never reuses the name of an existing one.
        /// </summary>
        /// <param name="componentName"></param>
        /// <returns></returns>
        private int NextComponentNumber(string componentName)
        {
            int max = 0;
            foreach (QFieldDevComponent component in ComponentsSorted)
            {
                // StartsWith uses the default culture-sensitive comparison, so the prefix must
                // match the stored name from its first character.
                if (component.Name.StartsWith(componentName))
                {
                    // Strips every occurrence of the prefix and parses the rest; a matching name
                    // whose remainder is not an integer is skipped. Example:
                    // prefix "Topsides " with "Topsides 3" and "Topsides12" gives max 12.
                    int number;
                    if (int.TryParse(component.Name.Replace(componentName, ""), out number))
                    {
                        max = Math.Max(number, max);
                    }
                }
            }
            // Yields 1 when nothing matches or no remainder parses. With names made by
            // NextComponentID, "Topsides  3" leaves " 3", which int.TryParse accepts despite the
            // leading space, and "Topsides 12" leaves "12", so the result is 13.
            return max + 1;
        }
        #region Project Cost related public properties

        public Component.OwnersCost OwnersCost { get; set; }
        [XmlElement("ProjectCosts")]
        public Component.ProjectCosts.ProjectCosts ProjectCost { get; set; }
        /// <summary>
        /// Contingency and the four decommissioning defaults start as fresh instances, so they are
        /// non-null after construction unless a setter assigns null; OwnersCost and FieldDevProfile
        /// have no initializer.
        /// </summary>
        [XmlElement("Contingency")]
        public Component.Contingency Contingency { get; set; } = new Component.Contingency();

        /// <summary>
        /// Each decommissioning default gets its own DecommTypeValues object, so editing the
        /// offshore values cannot change the onshore or LNG ones.
        /// </summary>
        [XmlElement("DecommissioningDefaultsOffshore")]
        public Component.DecommTypeValues DecommissioningDefaultsOffshore { get; set; } = new Component.DecommTypeValues();
        [XmlElement("DecommissioningDefaultsOnshore")]
        public Component.DecommTypeValues DecommissioningDefaultsOnshore { get; set; } = new Component.DecommTypeValues();
        [XmlElement("DecommissioningDefaultsLngRegas")]
        public Component.DecommTypeValues DecommissioningDefaultsLngRegas { get; set; } = new Component.DecommTypeValues();
        // OnShore LNG
        [XmlElement("DecommissioningDefaultsLngLiquefaction")]
        public Component.DecommTypeValues DecommissioningDefaultsLngLiquefaction { get; set; } = new Component.DecommTypeValues();

        #endregion Project Cost related public properties

        public QFieldDevProject(string projectName, Component.ProductionProfile profile)
            : base(projectName)
        {
            this.FieldDevProfile = profile;
            // The two cost methods are passed as delegates bound to this instance rather than as
            // computed values, so ProjectCosts reaches this project's totals through them.
            ProjectCost = new Component.ProjectCosts.ProjectCosts(this.GetTotalCapexCosts, this.GetTotalDecommCosts);
        }

        /// <summary>
        /// Required for Merge Logic
        /// </summary>
        public QFieldDevProject()
        {
            // Sets up ProjectCost the same way as the named constructor but leaves FieldDevProfile
            // unset.
            ProjectCost = new Component.ProjectCosts.ProjectCosts(this.GetTotalCapexCosts, this.GetTotalDecommCosts);
            // Empties both sanction cost lists of whatever the ProjectCosts constructor put there,
            // so the merge fills them from an empty start.
            ProjectCost.PreSanctionCosts.Clear();
            ProjectCost.PostSanctionCosts.Clear();
        }

        /// <summary>
        /// Recalculates project costs whenever the base class invokes this hook.
        /// </summary>
        protected override void PreComponent_Calculated()
        {
            ProjectCost.Calculate();
        }

        #region CalcProject

        /// <summary>
        /// This fires the required calculations for infrastructure.
        /// </summary>
        private void CalculateInfrastructureComponents()
        {
            // Walks every network, not only one, so each onshore infrastructure component in the
            // project is recomputed.
            foreach (FieldDevelopmentNetwork fdn in NetworkList)
            {
                foreach (QFieldDevComponent component in fdn.ComponentsSorted)
                {
                    if (component.ComponentType == ComponentType.ONSHOREINFRA)
                    {
                        // The state is reset before Calculate so the component is computed from a
                        // not-calculated state whatever it held before.
                        component.CalcState = CalculationState.NOT_CALCULATED;
                        component.Calculate();
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a change to this component needs the whole project recomputed: drilling
        /// of either kind always does, and other types never do except subsea.
        /// </summary>
        private bool IsFullCalculationRequired(QFieldDevComponent component)
        {
            if (component.ComponentType == ComponentType.DRILLING ||
                component.ComponentType == ComponentType.ONSHOREDRILL)
            {
                return true;
            }
            else if (component.ComponentType == ComponentType.SUBSEA)
            {
                // A subsea component with no inbound links, or whose inbound links include no
                // offshore drilling component, needs a full calculation; one fed by offshore
                // drilling does not. Example: subsea fed only by topsides returns true, subsea fed
                // by drilling returns false.
                if (component.InboundLinks.Count == 0) return true;
                else
                {
                    foreach (QFieldDevComponent comp in component.InboundLinks)
                    {
                        if (comp.ComponentType == ComponentType.DRILLING)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        private void PostCalculate()
        {
            // Infrastructure is recomputed before project costs, so ProjectCost.Calculate runs on
            // freshly computed infrastructure components.
            CalculateInfrastructureComponents();
            ProjectCost.Calculate();
        }

        private static bool IsAnEndpoint(ComponentType requiredType, ComponentType endpoint1, ComponentType endpoint2)
        {
            return endpoint1 == requiredType || endpoint2 == requiredType;
        }

        public override void CalculateComponentNetwork(QFieldDevComponent component)
        {
            // Full recalculation already runs PostCalculate inside CalculateAll, so on this path
            // PostCalculate runs twice: once there and again below.
            if (IsFullCalculationRequired(component))
            {
                CalculateAll();
            }
            else
            {
                base.CalculateComponentNetwork(component);
            }
            PostCalculate();
        }

        public override void CalculateAll()
        {
            // The WellDistribution object is not kept; only its constructor's work on the profile
            // and networks is used, and it runs before the base recalculation.
            new WellDistribution(FieldDevProfile, NetworkList);
            base.CalculateAll();
            PostCalculate();
        }

        #endregion CalcProject

        #region Class methods

        /// <summary>
        /// Symmetric in start and end. With a landfall end, only topsides, offshore source or
        /// offshore wind farm at the other end make it offshore (Landfall–Topsides true,
        /// Landfall–Production facility false, Landfall–Landfall false). Without landfall, both
        /// ends must be in the offshore endpoint set (Topsides–Sink true, Topsides–Subsea false).
        /// </summary>
        public static bool IsPipelineOffshoreLink(ComponentType start, ComponentType end)
        {
            if (IsAnEndpoint(ComponentType.LANDFALL, start, end))
            {
                //OnShore pipework to Landfall only Offshore when connected to Offshore parts
                return IsAnEndpoint(ComponentType.TOPSIDES, start, end) ||
                    IsAnEndpoint(ComponentType.SOURCE, start, end) ||
                    IsAnEndpoint(ComponentType.WINDFARMOFFSHORE, start, end);
            }
            else //Not connected to Landfall
            {
                //Offshore pipework to connect to anything if not Landfall
                return (CanAlwaysBePipelineOffshoreEndpoint(start) && CanAlwaysBePipelineOffshoreEndpoint(end));
            }
        }

        /// <summary>
        /// Tells if the given component type can be an end of an offshore pipeline.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static bool CanAlwaysBePipelineOffshoreEndpoint(ComponentType type)
        {
            // Landfall is deliberately absent here; links touching it are decided by the landfall
            // branch of IsPipelineOffshoreLink.
            switch (type)
            {
                case ComponentType.OFFSHORELOADING:
                case ComponentType.SINK:
                case ComponentType.SOURCE:
                case ComponentType.TOPSIDES:
                case ComponentType.USERDEFINED:
                case ComponentType.WINDFARMOFFSHORE:
                    return true;

                default:
                    return false;
            }
        }

        public static bool IsOffshoreLoadingLink(ComponentType start, ComponentType end)
        {
            // Needs one offshore loading end and one topsides end, in either order; two offshore
            // loading ends give false.
            return IsAnEndpoint(ComponentType.OFFSHORELOADING, start, end) && IsAnEndpoint(ComponentType.TOPSIDES, start, end);
        }

        public static bool IsPipelineOnshoreLink(ComponentType start, ComponentType end)
        {
            // Both ends must be onshore endpoints; landfall is in this set, so Landfall–Production
            // facility is an onshore pipeline while Landfall–Topsides is offshore.
            return (CanAlwaysBePipelineOnshoreEndpoint(start) && CanAlwaysBePipelineOnshoreEndpoint(end));
        }

        /// <summary>
        /// Tells if the given component type can be an end of an onshore pipeline.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static bool CanAlwaysBePipelineOnshoreEndpoint(ComponentType type)
        {
            // LNG regasification can be an onshore pipeline end, but LNG liquefaction is not in
            // this set.
            switch (type)
            {
                case ComponentType.ONSHOREPRODFAC:
                case ComponentType.ONSHORETERMFAC:
                case ComponentType.ONSHOREUSER:
                case ComponentType.ONSHORESOURCE:
                case ComponentType.ONSHORESINK:
                case ComponentType.LANDFALL:
                case ComponentType.LNGREGASONSHORE:
                    return true;

                default:
                    return false;
            }
        }

        public static bool IsOffshoreDrillingLink(ComponentType start, ComponentType end)
        {
            // Any link with an offshore drilling end counts, including drilling–subsea, which
            // IsSubseaLink excludes.
            return IsAnEndpoint(ComponentType.DRILLING, start, end);
        }

        public static bool IsOnshoreDrillingLink(ComponentType start, ComponentType end)
        {
            // Requires onshore drilling at one end and a wellpad group at the other.
            return IsAnEndpoint(ComponentType.ONSHOREDRILL, start, end)
                 && IsAnEndpoint(ComponentType.ONSHOREWELL, start, end);
        }

        public static bool IsSubseaLink(ComponentType start, ComponentType end)
        {
            // Subsea links exclude those touching offshore drilling, so a subsea–drilling link is
            // classed only as an offshore drilling link.
            return IsAnEndpoint(ComponentType.SUBSEA, start, end)
                    && !IsAnEndpoint(ComponentType.DRILLING, start, end);
        }

        public static bool IsBridgeLinkLink(ComponentType start, ComponentType end)
        {
            // Any link with a bridge link at either end counts.
            return IsAnEndpoint(ComponentType.BRIDGELINK, start, end);
        }

        public static bool IsWellpadLink(ComponentType start, ComponentType end)
        {
            // Excluding onshore drilling keeps wellpad–drilling links under IsOnshoreDrillingLink
            // rather than here.
            return IsAnEndpoint(ComponentType.ONSHOREWELL, start, end)
                && !IsAnEndpoint(ComponentType.ONSHOREDRILL, start, end);
        }

        #region "Versioning"
        /// <summary>
        /// Compares this project's stored version against the given text; the result describes the
        /// project version relative to VersionToCompare.
        /// </summary>
        public VersionComparison CompareVersions(string VersionToCompare)
        {
            string projectVersion = FieldDevProfile.Properties["QuestorVersionNumber"].ToString();
            // When the stored value's text is null, the project is treated as version 8.0.
            if (projectVersion == null)
            {
                projectVersion = "8.0";
            }
            return QFieldDevProject.CompareVersions(projectVersion, VersionToCompare);
        }

        public static VersionComparison CompareVersions(string ProjectVersion, string ComparisonVersion)
        {
            var currentCulture = System.Globalization.CultureInfo.InvariantCulture;

            // Versions compare part by part as integers with the invariant culture, missing parts
            // counting as 0, so "8.10" is higher than "8.2"; non-numeric text throws FormatException.
            var VersionParts = ProjectVersion.Split('.');
            var VersionPartsToCompare = ComparisonVersion.Split('.');
            // Runs to the longer part count with missing parts as 0, so "8.1" and "8.1.0" compare
            // equal, and "8.1" against "8.1.1" is older.
            for (int i = 0; i < Math.Max(VersionParts.Length, VersionPartsToCompare.Length); i++)
            {
                // The first differing part decides, and later parts are not read or parsed once a
                // result is returned.
                var VersionNumber = i < VersionParts.Length ? Convert.ToInt32(VersionParts[i], currentCulture) : 0;
                var VersionNumberToCompare = i < VersionPartsToCompare.Length ? Convert.ToInt32(VersionPartsToCompare[i], currentCulture) : 0;
                if (VersionNumber > VersionNumberToCompare)
                {
                    return VersionComparison.ProjectVersionNewer;
                }
                if (VersionNumber < VersionNumberToCompare)
                {
                    return VersionComparison.ProjectVersionOlder;
                }
            }

            return VersionComparison.ProjectVersionEqual;
        }

        /// <summary>
        /// Returns -1 for null or empty text. Otherwise it parses the first dot-separated part with
        /// the current culture, e.g. "8.3" gives 8; text such as "x.3" throws FormatException.
        /// </summary>
        public static int GetMajorVersion(string VersionText)
        {
            int MajorVersion = -1;
            if (!string.IsNullOrEmpty(VersionText))
            {
                var VersionPart = VersionText.Split('.');
                // Split always returns at least one element, so any non-empty text reaches the
                // parse.
                if (VersionPart.Length >= 1)
                {
                    MajorVersion = Convert.ToInt32(VersionPart[0]);
                }
            }
            return MajorVersion;
        }

        /// <summary>
        /// Returns -1 for null or empty text or when there is no dot, e.g. "8" gives -1 and "8.3"
        /// gives 3; a non-numeric second part throws FormatException.
        /// </summary>
        public static int GetMinorVersion(string VersionText)
        {
            int MinorVersion = -1;
            if (!string.IsNullOrEmpty(VersionText))
            {
                var VersionPart = VersionText.Split('.');
                if (VersionPart.Length >= 2)
                {
                    MinorVersion = Convert.ToInt32(VersionPart[1]);
                }
            }
            return MinorVersion;
        }
        #endregion "Versioning"
        #endregion Class methods

        /// <summary>
        /// Performs validation across the entire project
        /// </summary>
        public void Validate()
        {
            // Profile properties are validated before any component, then each component in
            // Components order.
            FieldDevProfile.Properties.Validate();

            foreach (var component in this.Components)
            {
                component.Validate();
            }
        }

        #region Component related

        /// <summary>
        /// gets all the components sorted by location, type and name.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<QFieldDevComponent> ComponentsSorted
        {
            get
            {
                // Lazy query, re-sorted on each enumeration. Location and type sort by their name
                // text, not numeric value, so "LocationTypeOffshore" comes before
                // "LocationTypeOnshore", and components of the same location and type are ordered
                // by Alias.
                return Components
                    .OrderBy(c => c.ComponentLocation.ToString())
                    .ThenBy(c => c.ComponentType.ToString())
                    .ThenBy(c => c.Alias);
            }
        }

        /// <summary>
        /// What is the next component of the given type (e.g. Wellpad, Production Facility etc.)
        /// </summary>
        public string NextComponentID(ComponentType type)
        {
            // Builds the display name for a new component. ComponentName already ends in a space,
            // so numbers below 10 get a second space ("Topsides  1") and 10 upward get one
            // ("Topsides 10").
            string id;

            string componentName = ComponentName(type);
            // Matching against names already in the project keeps the new number above every
            // parsable existing one, even if lower numbers have gone unused.
            int next_id = NextComponentNumber(componentName);
            if (next_id < 10)
            {
                id = componentName + " " + next_id;
            }
            else
            {
                id = componentName + next_id;
            }

            return id;
        }

        /// <summary>
        /// Maps a component type to its display text; any type not listed gives "Unknown
        /// component".
        /// </summary>
        public static string ComponentName(ComponentType type)
        {
            string name;
            switch (type)
            {
                case ComponentType.TOPSIDES: name = "Topsides"; break;
                case ComponentType.JACKET: name = "Jacket"; break;
                case ComponentType.BARGE: name = "Barge"; break;
                case ComponentType.BRIDGELINK: name = "Bridge link"; break;
                case ComponentType.DRILLING: name = "Offshore drilling"; break;
                case ComponentType.GBS: name = "GBS"; break;
                case ComponentType.OFFSHORELOADING: name = "Offshore loading"; break;
                case ComponentType.PIPELINE: name = "Offshore pipeline"; break;
                case ComponentType.POWERCABLEOFFSHORE: name = "Offshore power cable"; break;
                case ComponentType.SEMISUB: name = "Semi-sub"; break;
                case ComponentType.SINK: name = "Offshore sink"; break;
                case ComponentType.SOURCE: name = "Offshore source"; break;
                case ComponentType.SPARBUOY: name = "Spar buoy"; break;
                case ComponentType.SUBSEA: name = "Subsea"; break;
                case ComponentType.TANKER: name = "Tanker"; break;
                case ComponentType.CYLINDRICALHULL: name = "Cylindrical hull"; break;
                case ComponentType.TLP: name = "TLP"; break;
                case ComponentType.USERDEFINED: name = "Offshore user defined"; break;
                case ComponentType.WINDFARMOFFSHORE: name = "Offshore wind farm"; break;
                case ComponentType.ONSHOREWELL: name = "Wellpad group"; break;
                case ComponentType.ONSHOREDRILL: name = "Onshore drilling"; break;
                case ComponentType.ONSHOREPRODFAC: name = "Production facility"; break;
                case ComponentType.ONSHORETERMFAC: name = "Terminal"; break;
                case ComponentType.ONSHOREINFRA: name = "Infrastructure"; break;
                case ComponentType.ONSHOREUSER: name = "Onshore user defined"; break;
                case ComponentType.ONSHOREPIPE: name = "Onshore pipeline"; break;
                case ComponentType.LANDFALL: name = "Landfall"; break;
                case ComponentType.ONSHORESOURCE: name = "Onshore source"; break;
                case ComponentType.ONSHORESINK: name = "Onshore sink"; break;
                case ComponentType.LNGLIQONSHORE: name = "LNG liquefaction onshore"; break;
                case ComponentType.LNGREGASONSHORE: name = "LNG regasification onshore"; break;
                default: name = "Unknown component"; break;
            }
            // Every result ends in a space, and NextComponentNumber uses this spaced text as its
            // prefix.
            return name + " ";
        }

        #endregion Component related

        #region Public Properties 

        [XmlElement("ProductionProfile")]
        public Component.ProductionProfile FieldDevProfile { get; set; }

        /// <summary>
        /// The three profile stores start as empty OpexStore objects and their setters reject null,
        /// so the getters never return null.
        /// </summary>
        private OpexStore _investmentProfile = new OpexStore();
        [XmlElement("InvestmentProfile")]
        public OpexStore InvestmentProfile
        {
            get
            {
                return _investmentProfile;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", "Project IPP cannot be null.");
                }

                _investmentProfile = value;
            }
        }

        private OpexStore _ghgEmissions = new OpexStore();
        [XmlElement("GhgEmissions")]
        public OpexStore GhgEmissions
        {
            get
            {
                return _ghgEmissions;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", "Project GhgEmissions cannot be null.");
                }

                _ghgEmissions = value;
            }
        }

        private OpexStore _opex = new OpexStore();
        [XmlElement("Opex")]
        public OpexStore Opex
        {
            get
            {
                return _opex;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", "Project OPEX cannot be null.");
                }

                _opex = value;
            }
        }

        /// <summary>
        /// Tells if there are any offshore devs
        /// </summary>
        public bool HasOffshoreComponents
        {
            // True as soon as one component has the offshore location; an empty project gives
            // false.
            get
            {
                foreach (var comp in this.Components)
                {
                    if (comp.ComponentLocation == ComponentLocationType.LocationTypeOffshore)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Tells if there are any onshore devs
        /// </summary>
        public bool HasOnshoreComponents
        {
            get
            {
                // LNG regasification and liquefaction components are left out, so a project whose
                // onshore components are all LNG gives false; the two LNG properties below cover
                // those.
                return this.Components.Any(c => c.ComponentLocation == ComponentLocationType.LocationTypeOnshore
                    && c.ComponentType != ComponentType.LNGREGASONSHORE
                    && c.ComponentType != ComponentType.LNGLIQONSHORE);
            }
        }

        /// <summary>
        /// Tells if there are any LNG regasification components
        /// </summary>
        public bool HasLngRegasificationComponents
        {
            // Matches on type only, whatever the component's location.
            get
            {
                foreach (var comp in this.Components)
                {
                    if (comp.ComponentType == ComponentType.LNGREGASONSHORE)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Tells if there are any LNG liquefaction components
        /// </summary>
        public bool HasLngLiquefactionComponents
        {
            get
            {
                foreach (var comp in this.Components)
                {
                    if (comp.ComponentType == ComponentType.LNGLIQONSHORE)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public object Scheduling { get; set; }
        /// <summary>
        /// The values the user set in the schedule (its LockedValues), as the save writes them;
        /// File > Open puts them back on the opened project's schedule.
        /// </summary>
        [XmlElement("Scheduling")]
        public IList SchedulingValues { get; set; }
        [XmlElement("Notes")]
        public object Notes { get; set; }

        public object MessageList { get; set; }

        /// <summary>
        /// Unlike CompareVersions there is no 8.0 fallback here; an empty version text gives -1.
        /// </summary>
        public int MajorVersion
        {
            get
            {
                return GetMajorVersion(FieldDevProfile.Properties["QuestorVersionNumber"].ToString());
            }
        }

        public int MinorVersion
        {
            get
            {
                return GetMinorVersion(FieldDevProfile.Properties["QuestorVersionNumber"].ToString());
            }
        }

        /// <summary>
        /// Tells if a specific cost summary report type is required
        /// </summary>
        /// <param name="costSummaryReportType"></param>
        /// <returns></returns>
        public bool CostSummaryReportContainsComponents(CostSummaryReportType costSummaryReportType)
        {
            var result = false;
            foreach (var qDevComponent in Components)
            {
                // Only cost-engine components are checked, and the cast requires each of them to
                // also implement ICostSummary.
                if (qDevComponent is IQCostEngine)
                {
                    if (((ICostSummary)qDevComponent).CostSummaryType() == costSummaryReportType)
                    {
                        result = true;
                        break;
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Tells if the combined reporting view is required (alongside offshore/onshore views)
        /// </summary>
        /// <returns></returns>
        public bool CostSummaryCombinedRequired()
        {
            // True when the cost-engine components do not all share one report type. The first
            // with a type other than None sets the baseline, and any later cost-engine component
            // whose type differs, None included, gives true. Example: None, A, B gives true at B,
            // and A, A gives false.
            var result = false;
            var first = true;
            var firstCostSummaryReportType = CostSummaryReportType.None;
            // Walks Components in stored order, so which component sets the baseline depends on
            // that order.
            foreach (var qDevComponent in Components)
            {
                if (qDevComponent is IQCostEngine)
                {
                    if (first)
                    {
                        //Starting from first available Cost Summary Report required
                        if ((qDevComponent.CostSummaryType() != CostSummaryReportType.None))
                        {
                            //Set to first Cost Summary Report required (offshore or onshore),then look for report mismatch
                            firstCostSummaryReportType = qDevComponent.CostSummaryType();
                            first = false;
                        }
                    }
                    else
                    {
                        if (qDevComponent.CostSummaryType() != firstCostSummaryReportType)
                        {
                            //Mismatch so both views required
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        #endregion Public Properties

        public string ProjectName
        {
            get
            {
                // Reads the name from the production profile, not the name passed to the
                // constructor.
                return FieldDevProfile.Properties["ProjectName"].ToString();
            }
        }

        public string RegionName
        {
            get
            {
                return FieldDevProfile.Properties["Region"].ToString();
            }
        }

        public string MainProductName
        {
            get
            {
                // A true MainProduct flag gives "Oil" and a false one gives "Gas".
                string prodName = "Oil";
                if (!(FieldDevProfile.Properties["MainProduct"].ToBoolean()))
                {
                    prodName = "Gas";
                }
                return prodName;
            }
        }

        public string CurrencyName
        {
            get
            {
                string name = string.Empty;
                // Offshore cost data takes precedence over onshore; with neither loaded the name
                // is empty.
                if (JetDBReader.Cost != null)
                {
                    name = JetDBReader.Cost.GetCurrencyName();
                }
                else if (JetDBReader.CostOnshore != null)
                {
                    name = JetDBReader.CostOnshore.GetCurrencyName();
                }

                return name;
            }
        }

        public string CurrencySymbol
        {
            get
            {
                string symbol = string.Empty;
                // Uses the same precedence as CurrencyName: offshore cost data first, then
                // onshore, otherwise an empty string.
                if (JetDBReader.Cost != null)
                {
                    symbol = JetDBReader.Cost.GetCurrencySymbol();
                }
                else if (JetDBReader.CostOnshore != null)
                {
                    symbol = JetDBReader.CostOnshore.GetCurrencySymbol();
                }

                return symbol;
            }
        }

        public string OffshoreContractingStrategyName
        {
            get
            {
                string name = string.Empty;

                // Returns the offshore strategy only while offshore cost data is loaded, and an
                // empty string otherwise.
                if (JetDBReader.Cost != null)
                {
                    name = FieldDevProfile.Properties["OffshoreContractingStrategy"].ToString();
                }

                return name;
            }
        }

        public string OnshoreContractingStrategyName
        {
            get
            {
                string name = string.Empty;

                // Returns the onshore strategy only while onshore cost data is loaded, and an
                // empty string otherwise.
                if (JetDBReader.CostOnshore != null)
                {
                    name = FieldDevProfile.Properties["OnshoreContractingStrategy"].ToString();                    
                }

                return name;
            }
        }        
    }
}
