using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    ///     This is the base class for all FieldDevelopment components.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Alias}")]
    public abstract class QFieldDevComponent : ICostSummary
    {
        /// <summary>
        ///     Identifier for Alias QValue.
        /// </summary>
        public const string AliasId = "Alias";

        private const string VERSION = "1.0";

        readonly Dictionary<string, QMessageEventArgs> _QMessageList =
            new Dictionary<string, QMessageEventArgs>();

        /// <summary>
        ///     The name to display in the GUI etc.
        /// </summary>
        protected string _sName = "";

        /// <summary>
        ///     Properties
        /// </summary>
        protected QProperties _qPropTE = new QProperties();

        /// <summary>
        ///     Decommissioning properties
        /// </summary>
        protected QProperties _decommQPropTE = new QProperties();

        /// <summary>
        ///     The root cap ex cost value.
        /// </summary>
        protected QCostValue _qcvalRoot;

        /// <summary>
        ///     The Type of this component
        /// </summary>
        protected ComponentType _ct;

        readonly SortedList _CostValueList = new SortedList();

        private List<string> inboundLinkRefs;

        /// <summary>
        ///     The specific type of the component.
        /// </summary>
        protected SpecificType _st = SpecificType.NotApplicable;

        /// <summary>
        ///     The Inbound Components list.
        /// </summary>
        protected List<QFieldDevComponent> _inNeighbourComponents = new List<QFieldDevComponent>();

        /// <summary>
        ///     The Outbound Components list.
        /// </summary>
        protected List<QFieldDevComponent> _outNeighbourComponents = new List<QFieldDevComponent>();

        private List<string> outboundLinkRefs;

        /// <summary>
        ///     The calculation state.
        /// </summary>
        protected CalculationState _calculationState = CalculationState.NOT_CALCULATED;

        /// <summary>
        ///     Does calculation.
        /// </summary>
        protected bool doCalculation = true;

        /// <summary>
        ///     Indicates whether this component has outbound dependencies.
        /// </summary>
        protected bool _hasOutBoundDependencies;

        /// <summary>
        ///     The ID, Guid as a string.
        /// </summary>
        protected Guid _id;

        /// <summary>
        ///     The _loading.
        /// </summary>
        protected bool _bLoading;

        /// <summary>
        ///     The _loading x.
        /// </summary>
        protected int _LoadingX;

        /// <summary>
        ///     The _loading y.
        /// </summary>
        protected int _LoadingY;

        /// <summary>
        ///     The _quantity dp.
        /// </summary>
        protected int _quantityDp;

        private StateChangedEvent stateChanged;

        /// <summary>
        ///     The _dummy.
        /// </summary>
        private bool _dummy;

        /// <summary>
        ///     The CalculatedEvent.
        /// </summary>
        protected CalculatedEvent calculated;

        /// <summary>
        ///     The _dev sub project.
        /// </summary>
        private QFieldDevSubProject _devSubProject;

        /// <summary>
        ///     The tag.
        /// </summary>
        private object tag;
        /// <summary>
        /// The version of the QFieldDevComponent, used for loading and migration purposes.
        /// </summary>
        public string Version { get; set; } = VERSION;

        /// <summary>
        /// The _db cost reader.
        /// </summary>
        private readonly DBReader _dbCostReader;
        /// <summary>
        /// The _db tech reader.
        /// </summary>
        private readonly DBReader _dbTechReader;
        /// <summary>
        /// The _db on tech reader.
        /// </summary>
        private readonly DBReader _dbOnTechReader;
        /// <summary>
        /// The _db on cost reader.
        /// </summary>
        private readonly DBReader _dbOnCostReader;
        /// <summary>
        /// The _db tech global.
        /// </summary>
        private readonly DBReader _dbTechGlobal;

        /// <summary>
        /// The _decomm qval root.
        /// </summary>
        protected QCostValue _decommQcvalRoot;

        /// <summary>
        /// The _decomm sub project.
        /// </summary>
        protected QFieldDevSubProject _decommSubProject;

        /// <summary>
        /// The _use detailed decommissioning.
        /// </summary>
        private bool _UseDetailedDecomm;

        private RalnoTo.Questor.QuestorShared.Decommission _DefaultDecommEngine;

        /// <summary>
        /// The _component migrators.
        /// </summary>
        private List<IComponentMigrator> _componentMigrators;

        /// <summary>
        /// Gets the component location.
        /// </summary>
        public abstract ComponentLocationType ComponentLocation { get; }

        /// <summary>
        /// The raise message.
        /// 
        /// </summary>
        /// <param name="Args">
        /// The args.
        /// </param>
        /// <returns>
        /// Returns - QMessageEventArgs.
        /// </returns>
        public QMessageEventArgs RaiseMessage(QMessageEventArgs Args)
        {
            // Messages are de-duplicated by text. A later message with the same text but a
            // different type keeps the first one. The passed args are returned either way.
            string key = Args.Text;
            if (!_QMessageList.ContainsKey(key))
            {
                _QMessageList.Add(key, Args);
            }

            return Args;
        }

        /// <summary>
        /// The raise calculation failure message.
        /// 
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <returns>
        /// Returns - QMessageEventArgs.
        /// </returns>
        protected QMessageEventArgs RaiseCalculationFailureMessage(string message)
        {
            var warningArgs = new QMessageEventArgs(
                QMessageType.Error,
                message + " (no weight has been calculated)");
            return RaiseMessage(warningArgs);
        }

        /// <summary>
        /// Clears the message list of all messages
        /// </summary>
        void ClearMessageList()
        {
            _QMessageList.Clear();
        }

        /// <summary>
        /// The component's current indicators - these are reset on every call to Calculate
        /// </summary>
        public QMessageEventArgs[] MessageList =>
            _QMessageList.Values.ToArray();


        /// <summary>
        /// Use SubProject instead - retained for backwards compatibility
        /// </summary>
        protected QFieldDevSubProject subProject
        {
            get => SubProject;
            set => SubProject = value;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="QFieldDevComponent" /> class.
        /// </summary>
        /// <param name="DisplayName">
        ///     The display name.
        /// </param>
        protected QFieldDevComponent(string DisplayName)
        {
            _sName = DisplayName;
            // A fresh id is given first, and the ID constructor overwrites it. An id string that
            // is not a valid Guid throws FormatException there and from the ID setter.
            _id = Guid.NewGuid();
            _dbCostReader = JetDBReader.Cost;
            _dbTechReader = JetDBReader.Technical;
            _dbOnCostReader = JetDBReader.CostOnshore;
            _dbOnTechReader = JetDBReader.TechnicalOnshore;
            _dbTechGlobal = JetDBReader.TechnicalGlobal;
            // Properties must exist before the alias is set, because SetDefaultAlias indexes the
            // Alias value directly.
            EnsureCommonPropertiesExist(_qPropTE);
            SetDefaultAlias();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="QFieldDevComponent" /> class.
        /// </summary>
        /// <param name="DisplayName">
        ///     The display name.
        /// </param>
        /// <param name="ID">
        ///     The id.
        /// </param>
        protected QFieldDevComponent(string DisplayName, string ID)
            : this(DisplayName)
        {
            _id = new Guid(ID);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="QFieldDevComponent" /> class.
        /// </summary>
        /// <param name="DisplayName">
        ///     The display name.
        /// </param>
        /// <param name="sub">
        ///     The sub.
        /// </param>
        protected QFieldDevComponent(string DisplayName, QFieldDevSubProject sub)
            : this(DisplayName)
        {
            SubProject = sub;
        }

        void SetDefaultAlias()
        {
            _qPropTE[AliasId].Parse(_sName);
        }

        /// <summary>
        /// The init capex properties from resource.
        /// </summary>
        /// <param name="propertyNames">
        /// The property Names.
        /// </param>
        /// <param name="resourcePath">
        /// The resource Path.
        /// </param>
        protected void InitCapexPropertiesFromResource(Type propertyNames, string resourcePath)
        {
            var qProperties = InitProperties(propertyNames, type => GetPropertiesFromResource(resourcePath, type), _cacheCapexPropertiesByType);
            RefreshUnitCategoriesForProperties(qProperties, null);
        }

        /// <summary>
        /// The init decom properties from resource.
        /// </summary>
        /// <param name="propertyNames">
        /// The property names.
        /// </param>
        /// <param name="resourcePath">
        /// The resource path.
        /// </param>
        protected void InitDecomPropertiesFromResource(Type propertyNames, string resourcePath)
        {
            var qProperties = InitProperties(propertyNames, type => GetPropertiesFromResource(resourcePath, type), _cacheDecomPropertiesByType);
            RefreshUnitCategoriesForProperties(null, qProperties);
        }

        /// <summary>
        ///     The init capex properties.
        /// </summary>
        /// <param name="propertyNames">
        ///     The property names.
        /// </param>
        protected void InitCapexPropertiesFromAttributes(Type propertyNames)
        {
            var qProperties = InitProperties(propertyNames, type => GetPropertiesFromAttributes(type), _cacheCapexPropertiesByType);
            RefreshUnitCategoriesForProperties(qProperties, null);
        }

        /// <summary>
        ///     The init decom properties.
        /// </summary>
        /// <param name="propertyNames">
        ///     The property names.
        /// </param>
        protected void InitDecomPropertiesFromAttributes(Type propertyNames)
        {
            var qProperties = InitProperties(propertyNames, type => GetPropertiesFromAttributes(type), _cacheDecomPropertiesByType);
            RefreshUnitCategoriesForProperties(null, qProperties);
        }

        /// <summary>
        /// The cache is keyed only by the property-names type. For a type already cached, a
        /// different resource path or initializer is ignored and the first result is returned.
        /// </summary>
        QProperties InitProperties(
            Type propertyNames, Func<Type, QProperties> propertyInitialization, Dictionary<Type, QProperties> cache)
        {
            QProperties properties;
            if (cache.ContainsKey(propertyNames))
            {
                properties = cache[propertyNames];
            }
            else
            {
                properties = propertyInitialization(propertyNames);
                cache.Add(propertyNames, properties);
            }

            return properties;
        }

        /// <summary>
        /// The get properties from attributes.
        /// </summary>
        /// <param name="propertyNames">
        /// The property names.
        /// </param>
        /// <returns>
        /// Returns - QProperties.
        /// </returns>
        public static QProperties GetPropertiesFromAttributes(Type propertyNames)
        {
            return new QProperties(propertyNames);
        }

        /// <summary>
        /// The get properties from resource.
        /// </summary>
        /// <param name="ResourcePath">
        /// The resource path.
        /// </param>
        /// <param name="PropertyNames">
        /// The property names.
        /// </param>
        /// <returns>
        /// Returns - QProperties.
        /// </returns>
        public static QProperties GetPropertiesFromResource(string ResourcePath, Type PropertyNames)
        {
            var qProperties = new QProperties();

            var doc = GetEmbeddedResourceXMLDoc(PropertyNames.Assembly, ResourcePath);
            XmlNode node = doc.SelectSingleNode("QProperties");
            qProperties.CreatePropertiesFromXML(node, PropertyNames);

            return qProperties;
        }

        static XmlDocument GetEmbeddedResourceXMLDoc(Assembly assembly, string Identifier)
        {
            Stream stream = GetEmbeddedResourceStream(assembly, Identifier);

            var xmlDoc = new XmlDocument();
            // If Load throws, the stream is not closed.
            xmlDoc.Load(stream);
            stream.Close();

            return xmlDoc;
        }

        static Stream GetEmbeddedResourceStream(Assembly assembly, string Identifier)
        {
            // The StreamReader is only used to reach the base stream. The manifest stream is
            // returned as is, and the caller closes it.
            return new StreamReader(assembly.GetManifestResourceStream(Identifier)).BaseStream;
        }

        /// <summary>
        /// These four properties are added to every component's main property set, including sets
        /// cloned from a shared cache. Because of that, the ghosting and alias accessors can rely
        /// on them existing. The name strings must match those used by GhostedCapex, GhostedOpex,
        /// GhostedDecomm and the Is…GhostingProperty checks.
        /// </summary>
        static void EnsureCommonPropertiesExist(QProperties Properties)
        {
            if (!Properties.ItemExists(AliasId))
            {
                Properties.CreateProperty(AliasId, QValueType.Text, QUnitCategoryID.Dimensionless);
            }

            const string ghostedCapexQValueName = "QFieldDevComponentGhostedCapex";
            if (!Properties.ItemExists(ghostedCapexQValueName))
            {
                Properties.CreateProperty(ghostedCapexQValueName, QValueType.Boolean, QUnitCategoryID.Dimensionless);
                Properties[ghostedCapexQValueName].DisplayName = "Ghosted CAPEX";
            }

            const string ghostedOpexQValueName = "QFieldDevComponentGhostedOpex";
            if (!Properties.ItemExists(ghostedOpexQValueName))
            {
                Properties.CreateProperty(ghostedOpexQValueName, QValueType.Boolean, QUnitCategoryID.Dimensionless);
                Properties[ghostedOpexQValueName].DisplayName = "Ghosted OPEX";
            }

            // This name contains a dot, unlike the capex and opex names. Saved projects and every
            // lookup use it exactly as written.
            const string GhostedDecommQValueName = "QFieldDevComponent.GhostedDecomm";
            if (!Properties.ItemExists(GhostedDecommQValueName))
            {
                Properties.CreateProperty(GhostedDecommQValueName, QValueType.Boolean, QUnitCategoryID.Dimensionless);
                Properties[GhostedDecommQValueName].DisplayName = "Ghosted decommissioning";
            }
        }

        /// <summary>
        /// The init technical calculations.
        /// </summary>
        /// <param name="adapter">
        /// The adapter.
        /// </param>
        /// <typeparam name="TAdapter">
        /// The adapter type.
        /// </typeparam>
        protected void InitTechnicalCalculations<TAdapter>(Func<TAdapter> adapter)
            where TAdapter : ICompAdapter
        {
            var componentType = GetType();
            InitTechnicalCalculations(componentType, adapter);
        }

        /// <summary>
        /// The init technical calculations.
        /// </summary>
        /// <param name="componentType">
        /// The component Type.
        /// </param>
        /// <param name="adapter">
        /// The adapter.
        /// </param>
        /// <typeparam name="TAdapter">
        /// The adapter type.
        /// </typeparam>
        protected void InitTechnicalCalculations<TAdapter>(Type componentType, Func<TAdapter> adapter)
            where TAdapter : ICompAdapter
        {
            var calculationManager = new QValueCalculationManager<TAdapter>(componentType, this, adapter);
            // The double cast through object converts the generic manager to the ICompAdapter
            // form. It succeeds only if the concrete manager type implements that interface
            // variant.
            TechnicalCalculationManager = (IQValueCalculationManager<ICompAdapter>)(object)calculationManager;
        }

        /// <summary>
        /// /// Derived FDC can check the type of the Component and refuse a link to be established if the link is meaningless
        /// /// no exception is thrown soas not to break the builder user experience
        /// 
        /// </summary>
        /// <param name="component">
        /// The component.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <returns>
        /// Returns - bool.
        /// </returns>
        protected virtual bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            return true;
        }

        /// <summary>
        /// Derived FDC can determine which calculate mechanism to use. Indicates if the calculation is special case or normal
        /// </summary>
        /// <returns>
        /// Returns - bool.
        /// </returns>
        public virtual bool CheckSpecialCases()
        {
            return false;
        }

        /// <summary>
        /// The is link valid.
        /// </summary>
        /// <param name="component">
        /// The component.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <returns>
        /// Returns - bool.
        /// </returns>
        public bool IsLinkValid(QFieldDevComponent component, LinkDirection direction)
        {
            return ValidateLink(component, direction);
        }

        bool DetermineCalcReadiness()
        {
            // Only NOT_CALCULATED does a dependency check. CALCULATED and SPECIAL_CASE_CALCULATED
            // return false so a finished component is not calculated twice, and
            // CHECKING_SPECIAL_CASE returns true without looking at any neighbour.
            switch (_calculationState)
            {
                default:
                    return false;
                case CalculationState.CALCULATED:
                    return false;
                case CalculationState.SPECIAL_CASE_CALCULATED:
                    return false;
                case CalculationState.NOT_CALCULATED:
                    bool ReadyToCalc = true;
                    //go thru inbound and outbound links and determine what they are in the process of calculating
                    foreach (QFieldDevComponent neighbour in _inNeighbourComponents)
                    {
                        switch (neighbour.CalcState)
                        {
                            case CalculationState.CALCULATED:
                                ReadyToCalc = ReadyToCalc && true;
                                break;
                            case CalculationState.SPECIAL_CASE_CALCULATED:
                                ReadyToCalc = ReadyToCalc && true;
                                break;
                            case CalculationState.NOT_CALCULATED:
                                // Any inbound neighbour that is not finished moves this component
                                // to AWAITING_DEPENDENCIES. Once moved, later calls return false
                                // from the default case until something resets the state to
                                // NOT_CALCULATED.
                                _calculationState = CalculationState.AWAITING_DEPENDENCIES;
                                ReadyToCalc = false;
                                break;
                            default:
                                _calculationState = CalculationState.AWAITING_DEPENDENCIES;
                                ReadyToCalc = false;
                                break;
                        }

                        // The outbound check sits inside the inbound loop. It therefore runs once
                        // per inbound neighbour, and never runs at all when the component has no
                        // inbound neighbours, in which case the component counts as ready whatever
                        // its outbound neighbours' states.
                        if (_hasOutBoundDependencies)
                        {
                            foreach (QFieldDevComponent neighbourOutbound in _outNeighbourComponents)
                            {
                                switch (neighbourOutbound.CalcState)
                                {
                                    case CalculationState.CALCULATED:
                                        ReadyToCalc = ReadyToCalc && true;
                                        break;
                                    case CalculationState.SPECIAL_CASE_CALCULATED:
                                        ReadyToCalc = ReadyToCalc && true;
                                        break;
                                    case CalculationState.NOT_CALCULATED:
                                        _calculationState = CalculationState.AWAITING_DEPENDENCIES;
                                        ReadyToCalc = false;
                                        break;
                                    default:
                                        _calculationState = CalculationState.AWAITING_DEPENDENCIES;
                                        ReadyToCalc = false;
                                        break;
                                }
                            }
                        }
                    }

                    // The result is true only if every inspected neighbour is CALCULATED or
                    // SPECIAL_CASE_CALCULATED. The "&& true" branches leave the running result as
                    // it is.
                    return ReadyToCalc;
                case CalculationState.CHECKING_SPECIAL_CASE:
                    return true;
            }
        }

        /// <summary>
        /// The raise calculated event.
        /// </summary>
        protected void RaiseCalculatedEvent()
        {
            Calculated?.Invoke(this);
        }

        void NotifyStateChange()
        {
            // Marks every downstream component for recalculation. Update recurses through their
            // own outbound links in turn.
            foreach (QFieldDevComponent outboundLink in _outNeighbourComponents)
            {
                outboundLink.Update();
            }
        }

        /// <summary>
        /// The remove invalid sub component proxies.
        /// </summary>
        /// <param name="enumType">
        ///     The enum Type.
        /// </param>
        protected void RemoveInvalidSubComponentProxies(Type enumType)
        {
            // The SubProject property is used here, so a sub project may be created on demand.
            // FindComponentProxyFromID is assumed to return a proxy for every link id.
            QFieldDevSubProject subProject = SubProject;
            var removeThese = new ArrayList();
            if (subProject.PersisterComponentValueList != null)
            {
                foreach (QfdcPersisterProxy proxy in subProject.PersisterComponentValueList)
                {
                    // A proxy whose saved sub-component type is no longer in the enum is removed.
                    // Its id is first taken out of every linked proxy's link lists so no dangling
                    // references remain.
                    if (!Enum.IsDefined(enumType, proxy.SubComponentType))
                    {
                        //It's not defined, destroy the links
                        foreach (string link in proxy.InboundLinkReferences)
                        {
                            subProject.FindComponentProxyFromID(link)
                                      .OutboundLinkReferences.Remove(proxy.ID);
                        }

                        foreach (string link in proxy.OutboundLinkReferences)
                        {
                            subProject.FindComponentProxyFromID(link)
                                      .InboundLinkReferences.Remove(proxy.ID);
                        }

                        removeThese.Add(proxy);
                    }
                }

                // Removal happens after the loop because the list being enumerated cannot be
                // modified inside it.
                foreach (QfdcPersisterProxy removed in removeThese)
                {
                    subProject.PersisterComponentValueList.Remove(removed);
                }
            }
        }

        /// <summary>
        /// The refresh unit categories.
        /// </summary>
        /// <param name="qProperties">
        /// The properties.
        /// </param>
        /// <param name="qDecommProperties">
        /// The decomm properties.
        /// </param>
        protected void RefreshUnitCategoriesForProperties(QProperties qProperties, QProperties qDecommProperties)
        {
            if (qProperties != null)
            {
                // The cached set is cloned so each component gets its own values. Editing _qPropTE
                // never changes the shared cache entry or other components of the same type.
                _qPropTE = (QProperties)qProperties.Clone();
                RefreshUnitCategories(_qPropTE);
                // The common properties and the alias must be re-added after the clone, because
                // the loaded set replaces the one built in the constructor.
                EnsureCommonPropertiesExist(_qPropTE);
                SetDefaultAlias();
            }

            if (qDecommProperties != null)
            {
                _decommQPropTE = (QProperties)qDecommProperties.Clone();
                RefreshUnitCategories(_decommQPropTE);
            }
        }

        void RefreshUnitCategories(QProperties qProperties)
        {
            QUnitDatabase unitDb = CoreUnitDatabase.QUnitDatabase;
            foreach (QValue tempValue in qProperties)
            {
                QUnitCategory tempCategory = tempValue.QUnitCategory;

                if (tempCategory != null && tempCategory.ID != QUnitCategoryID.Dimensionless)
                {
                    QUnitCategory temp = unitDb.GetQUnitCategory(tempCategory.ID);
                    tempValue.ChangeUnitCategory(temp);
                }
            }
        }

        /// <summary>
        /// The is cost centre procured in region.
        /// </summary>
        /// <param name="ProjectRegionText">
        /// The project region text.
        /// </param>
        /// <param name="CostCentre">
        /// The cost centre.
        /// </param>
        /// <returns>
        /// Returns - bool.
        /// </returns>
        protected bool IsCostCentreProcuredInRegion(string ProjectRegionText, CostCentresOnshore CostCentre)
        {
            bool procuredInRegion = false;
            ListDictionary Regions = JetDBReader.ProjectDefaults.GetFilteredList("Region");
            ListDictionary ProcuredRegions = JetDBReader.ProjectDefaults.GetFilteredList("QuestorOnshoreRegion");
            string ProcuredRegionCategory = string.Empty;
            switch (CostCentre)
            {
                case CostCentresOnshore.CostCentreOnshoreEquipment:
                    ProcuredRegionCategory = JetDBReader.CostOnshore.CSInfo.Equipment_ON.Name;
                    break;
                case CostCentresOnshore.CostCentreOnshoreMaterials:
                    ProcuredRegionCategory = JetDBReader.CostOnshore.CSInfo.Materials_ON.Name;
                    break;
                case CostCentresOnshore.CostCentreOnshoreLinePipe:
                    ProcuredRegionCategory = JetDBReader.CostOnshore.CSInfo.Linepipe_ON.Name;
                    break;
            }

            // Region text that is missing from either list throws. A cost centre outside the three
            // handled cases looks up an empty category name.
            var projectRegion = (Region)GetRegionIdFromValue(Regions, ProjectRegionText);
            var procuredRegion = (ProcurementRegionOnshore)GetRegionIdFromValue(ProcuredRegions, ProcuredRegionCategory);

            // The category is procured in region when its procurement region lies in the project's
            // region. A worldwide project is never treated as procured in region.
            switch (projectRegion)
            {
                case Region.Africa:
                    procuredInRegion = procuredRegion == ProcurementRegionOnshore.Africa;
                    break;
                case Region.Australasia:
                    procuredInRegion = procuredRegion == ProcurementRegionOnshore.Australasia;
                    break;
                case Region.CIS:
                    procuredInRegion = procuredRegion == ProcurementRegionOnshore.Russia;
                    break;
                case Region.Europe:
                    procuredInRegion = procuredRegion == ProcurementRegionOnshore.WesternEurope ||
                                       procuredRegion == ProcurementRegionOnshore.EasternEurope;
                    break;
                case Region.FarEast:
                    procuredInRegion = procuredRegion == ProcurementRegionOnshore.China ||
                                       procuredRegion == ProcurementRegionOnshore.Asia ||
                                       procuredRegion == ProcurementRegionOnshore.SouthEastAsia;
                    break;
                case Region.LatinAmerica:
                    procuredInRegion = procuredRegion == ProcurementRegionOnshore.CentralAndSouthAmerica;
                    break;
                case Region.MiddleEast:
                    procuredInRegion = procuredRegion == ProcurementRegionOnshore.MiddleEast;
                    break;
                case Region.NorthAmerica:
                    procuredInRegion = procuredRegion == ProcurementRegionOnshore.NorthAmerica;
                    break;
            }

            return procuredInRegion;
        }

        int GetRegionIdFromValue(ListDictionary Regions, string RegionText)
        {
            foreach (DictionaryEntry item in Regions)
            {
                // Matching is exact and case-sensitive. The first entry with equal text wins.
                if (item.Value.ToString().CompareTo(RegionText) == 0) return (int)item.Key;
            }
            throw new ApplicationException("Unable to locate region text (" + RegionText + ") in list of regions.");
        }

        /// <summary>
        /// Adds a component migrator.
        /// </summary>
        /// <param name="migrator">
        /// The migrator.
        /// </param>
        protected void AddMigrator(IComponentMigrator migrator)
        {
            if (_componentMigrators == null)
            {
                _componentMigrators = new List<IComponentMigrator>();
            }

            _componentMigrators.Add(migrator);
        }

        /// <summary>
        /// The execute migrators.
        /// </summary>
        void ExecuteMigrators()
        {
            if (_componentMigrators == null)
            {
                return;
            }

            foreach (IComponentMigrator migrator in _componentMigrators)
            {
                migrator.Execute();
            }

            // Migrators run once. The list is dropped after they execute, so later calculations
            // skip them.
            _componentMigrators = null;
        }

        /// <summary>
        ///     Clears the sorted list
        /// </summary>
        public void CostValueIndexedListClear()
        {
            _CostValueList.Clear();
        }

        /// <summary>
        ///     Adds the named cost value to the indexed list provided that is not already added
        /// </summary>
        /// <param name="CostValue">
        ///     The cost value.
        /// </param>
        /// <returns>
        ///     Returns - QCostValue.
        /// </returns>
        public QCostValue CostValueIndexedListAdd(QCostValue CostValue)
        {
            // The first cost value added under a name wins. Later ones with the same name are not
            // stored, but the argument is still returned.
            if (!_CostValueList.Contains(CostValue.Name))
            {
                _CostValueList.Add(CostValue.Name, CostValue);
            }

            return CostValue;
        }

        /// <summary>
        ///     Returns a cost value previously created from the constructor or indexed list
        /// </summary>
        /// <param name="CostValueName">
        ///     Name of the cost value.
        /// </param>
        /// <returns>
        ///     Returns - QCostValue.
        /// </returns>
        public QCostValue GetCostValue(string CostValueName)
        {
            // SortedList returns null for an unknown name, so callers must check.
            // GetCostValueQuantity throws instead.
            return (QCostValue)_CostValueList[CostValueName];
        }

        /// <summary>
        ///     Returns the quantity of the named cost value
        /// </summary>
        /// <param name="CostValueName">
        ///     The cost value name.
        /// </param>
        /// <param name="UnitRequired">
        ///     The unit required.
        /// </param>
        /// <returns>a value.</returns>
        public double GetCostValueQuantity(string CostValueName, QUnitID UnitRequired)
        {
            var cost = (QCostValue)_CostValueList[CostValueName];
            if (cost == null)
            {
                throw new ApplicationException("Unable to find cost value (" + CostValueName + ") in indexed list.");
            }

            return cost.ToDoubleQuantity(UnitRequired);
        }

        /// <summary>
        /// The round cost summary costs.
        /// </summary>
        /// <param name="costs">
        /// The costs.
        /// </param>
        /// <returns>
        /// Returns - IDictionary.
        /// </returns>
        IDictionary<SummaryCostType, CostSummaryInfo> RoundCostSummaryCosts(IDictionary<SummaryCostType, CostSummaryInfo> costs)
        {
            var roundedCosts = new Dictionary<SummaryCostType, CostSummaryInfo>();
            foreach (var kvpCostSummaryEntry in costs)
            {
                var cost = kvpCostSummaryEntry.Value;
                // Costs are rounded to the nearest thousand before totalling. For example, 12,499
                // becomes 12,000 and 12,500 becomes 13,000 or 12,000 depending on Maths.Round's
                // midpoint rule.
                double roundedValue = Maths.Round(cost.Cost, -3);
                roundedCosts.Add(kvpCostSummaryEntry.Key, new CostSummaryInfo(cost.Name, roundedValue));
            }

            return roundedCosts;
        }

        /// <summary>
        /// The calculate cost summary total.
        /// </summary>
        /// <param name="costs">
        /// The costs.
        /// </param>
        /// <returns>
        /// Returns - IDictionary.
        /// </returns>
        IDictionary<SummaryCostType, CostSummaryInfo> CalculateCostSummaryTotal(IDictionary<SummaryCostType, CostSummaryInfo> costs)
        {
            // Any engine-supplied Total is discarded, and the new total is the sum of the rounded
            // sections. For example, rounded sections of 12,000 and 3,000 give a Total of 15,000
            // even if the engine reported 15,499.
            if (costs.ContainsKey(SummaryCostType.Total))
            {
                costs.Remove(SummaryCostType.Total);
            }

            double total = costs.Values.Sum(costInfo => costInfo.Cost);
            costs.Add(SummaryCostType.Total, new CostSummaryInfo("Total", total));

            return costs;
        }

        /// <summary>
        /// Processes the cost summary to match the requirements for all costs summaries embedded within documents.
        /// The order is important, do not change the computation of the total cost, before removing the entry from the dictionary.
        /// </summary>
        /// <param name="costSummary">
        /// The cost summary.
        /// </param>
        /// <returns>
        /// Returns - IDictionary.
        /// </returns>
        IDictionary<SummaryCostType, CostSummaryInfo> PrepareCostSummary(
            IDictionary<SummaryCostType, CostSummaryInfo> costSummary)
        {
            // Rounding must come first so the total equals the sum of the figures shown in the
            // report.
            IDictionary<SummaryCostType, CostSummaryInfo> roundedCosts = RoundCostSummaryCosts(costSummary);
            return CalculateCostSummaryTotal(roundedCosts);
        }

        /// <summary>
        ///     Name of the component.
        /// </summary>
        public string Name
        {
            get => _sName;
            set => _sName = value;
        }

        /// <summary>
        ///     The user assigned alias.
        /// </summary>
        public string Alias
        {
            get => _qPropTE[AliasId].ToString();
            set => _qPropTE[AliasId].Parse(value);
        }

        /// <summary>
        ///     Gets the technical calculation manager.
        /// </summary>
        protected IQValueCalculationManager<ICompAdapter> TechnicalCalculationManager { get; private set; }

        /// <summary>
        ///     Indicates whether or not to perform Calculation.
        /// </summary>
        public bool Calculation
        {
            get => doCalculation;
            set => doCalculation = value;
        }

        /// <summary>
        ///     The Type of this component.
        /// </summary>
        public ComponentType ComponentType
        {
            get => _ct;
            set => _ct = value;
        }

        /// <summary>
        ///     The more specific Type of this component e.g. compass platform vs spider platform.
        /// </summary>
        public virtual SpecificType SpecificType
        {
            get => _st;
            set => _st = value;
        }

        /// <summary>
        ///     indicates if the project is being loaded for the first time.
        /// </summary>
        public bool Loading
        {
            get => _bLoading;
            set => _bLoading = value;
        }

        /// <summary>
        ///     X-Pos of the component when the project is being loaded for the first time
        /// </summary>
        public int LoadingX
        {
            get => _LoadingX;
            set => _LoadingX = value;
        }

        /// <summary>
        ///     Y-Pos of the component when the project is being loaded for the first time
        /// </summary>
        public int LoadingY
        {
            get => _LoadingY;
            set => _LoadingY = value;
        }

        /// <summary>
        ///     Calculation state of the component (see CalculationState for details)
        /// </summary>
        public CalculationState CalcState
        {
            get => _calculationState;
            set => _calculationState = value;
        }

        /// <summary>
        ///     The Inbound Component list.
        /// </summary>
        public List<QFieldDevComponent> InboundLinks => _inNeighbourComponents;

        /// <summary>
        ///     The Outbound Component list.
        /// </summary>
        public List<QFieldDevComponent> OutboundLinks => _outNeighbourComponents;

        /// <summary>
        /// Gets or sets the inbound link references.
        /// </summary>
        public List<string> InboundLinkReferences
        {
            
            get => inboundLinkRefs;
            set => inboundLinkRefs = value;
        }

        /// <summary>
        /// Gets or sets the outbound link references.
        /// </summary>
        public List<string> OutboundLinkReferences
        {
            get => outboundLinkRefs;
            set => outboundLinkRefs = value;
        }

        /// <summary>
        ///     Gets or sets the tag.
        /// </summary>
        public object Tag
        {
            get => tag;
            set => tag = value;
        }

        #region --- cost reader ---

        /// <summary>
        /// Gets or sets the sub project.
        /// </summary>
        public QFieldDevSubProject SubProject
        {
            get
            {
                // The sub project is created lazily on first access. The base returns null, so the
                // getter keeps returning null and calling the factory until a derived class
                // supplies one.
                if (_devSubProject == null)
                {
                    _devSubProject = CreateSubProjectOnAccess();
                }

                return _devSubProject;
            }

            set => _devSubProject = value;
        }

        /// <summary>
        /// The create sub project on access.
        /// </summary>
        /// <returns>
        /// Returns - QFieldDevSubProject.
        /// </returns>
        protected virtual QFieldDevSubProject CreateSubProjectOnAccess()
        {
            return null;
        }

        /// <summary>
        /// Gets or sets the decomm sub project.
        /// </summary>
        public QFieldDevSubProject DecommSubProject
        {
            get => _decommSubProject;
            set => _decommSubProject = value;
        }

        /// <summary>
        /// The default decommissioning of the components that carry one (the onshore pipeline, the
        /// terminal, the wellpad group, the infrastructure): the onshore decommissioning options'
        /// percentages of the cost sheet, as the production facility's.
        /// </summary>
        protected void CalculateDefaultDecommissioning(ICompDecommValuesAdapter adapter)
        {
            if (_DefaultDecommEngine == null)
            {
                _DefaultDecommEngine = new RalnoTo.Questor.QuestorShared.Decommission(Name, true, true, true, false, false, true, true);
            }
            _DefaultDecommEngine.Adapter = adapter;
            _DefaultDecommEngine.CostEngineCalculate();
        }

        /// <summary>The default decommissioning's cost sheet; null until it is first calculated.</summary>
        protected QCostValue DefaultDecommCosts
        {
            get { return _DefaultDecommEngine?.DecommCosts; }
            set { _DefaultDecommEngine.DecommCosts = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether use detailed decommissioning.
        /// </summary>
        public bool UseDetailedDecommissioning
        {
            get => _UseDetailedDecomm;
            set => _UseDetailedDecomm = value;
        }

        /// <summary>
        ///     The component ID.
        /// </summary>
        public string ID
        {
            get => _id.ToString();
            set => _id = new Guid(value);
        }

        /// <summary>
        /// The component's technical properties, the set its IQTechnicalEngine works on.
        /// </summary>
        public QProperties Properties => _qPropTE;

        /// <summary>
        /// TechnicalDatabase.
        /// </summary>
        public DBReader TechnicalDatabase => _dbTechReader;

        /// <summary>
        /// CostDatabase.
        /// </summary>
        public DBReader CostDatabase => _dbCostReader;

        /// <summary>
        /// TechnicalOnshoreDatabase.
        /// </summary>
        public DBReader TechnicalOnshoreDatabase => _dbOnTechReader;

        /// <summary>
        /// CostOnshoreDatabase.
        /// </summary>
        public DBReader CostOnshoreDatabase => _dbOnCostReader;

        /// <summary>
        /// TechnicalGlobalDatabase.
        /// </summary>
        public DBReader TechnicalGlobalDatabase => _dbTechGlobal;

        /// <summary>
        /// Gets or sets a value indicating whether dummy.
        /// </summary>
        public bool Dummy
        {
            get => _dummy;
            set => _dummy = value;
        }

        /// <summary>
        ///     Gets or sets the quantity dp.
        /// </summary>
        public virtual int QuantityDP
        {
            get => _quantityDp;
            set => _quantityDp = value;
        }

        /// <summary>
        ///     Whether the component is valid for calculation or not
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The sub project is checked only when the main properties are valid and the field
                // is set. No sub project is created for this check.
                bool valid = _qPropTE.IsValid;
                if (valid && _devSubProject != null)
                {
                    valid &= _devSubProject.IsValid;
                }

                return valid;
            }
        }

        /// <summary>
        /// List of cost values that have been modified, but not yet applied (e.g. when loading a project we lose the component context to access the mutable cost engine)
        /// </summary>
        public List<QCostValueProxy> DeferredCostValues => _DeferredCostValues;

        /// <summary>
        /// List of cost values that have been modified, but not yet applied (e.g. when loading a project we lose the component context to access the mutable cost engine)
        /// </summary>
        public List<QCostValueProxy> DeferredDecommCostValues => _DeferredDecommCostValues;

        /// <summary>
        /// List of cost values that have been modified, but not yet applied (e.g. when loading a project we lose the component context to access the mutable cost engine)
        /// </summary>
        public List<QCostValueProxy> DeferredDecommDefaultCostValues => _DeferredDecommDefaultCostValues;

        readonly List<QCostValueProxy> _DeferredCostValues = new List<QCostValueProxy>();
        readonly List<QCostValueProxy> _DeferredDecommCostValues = new List<QCostValueProxy>();
        readonly List<QCostValueProxy> _DeferredDecommDefaultCostValues = new List<QCostValueProxy>();

        /// <summary>
        ///     Indicates whether or not this object has Cap Ex Elements. (Used during project loading to determine if deferred cost
        ///     values should be applied if this is true
        /// </summary>
        public virtual bool HasCostSheet => this is IQCostEngine;

        /// <summary>
        /// Gets or sets the project contingency.
        /// </summary>
        public Func<Contingency> ProjectContingency { get; set; }

        /// <summary>
        /// Gets or sets the components of the project, sorted as the project sorts them.
        /// </summary>
        public Func<IEnumerable<QFieldDevComponent>> ProjectComponents { get; set; }

        /// <summary>
        /// The project's components of this kind that take a share of the field, in the project's order (this
        /// one alone outside a project), as the drillings share the field's wells and design rates.
        /// </summary>
        protected List<T> FieldSharers<T>(Func<T, bool> takesShare) where T : QFieldDevComponent
        {
            var sharers = (ProjectComponents?.Invoke() ?? new QFieldDevComponent[0]).OfType<T>().Where(takesShare).ToList();
            return sharers.Contains(this) ? sharers : new List<T> { (T)this };
        }

        /// <summary>
        /// A field count over the sharers, the first taking the remainder, as the concept divides the wells:
        /// 20 producers over 18 drillings give 3 to the first, 1 to each other.
        /// </summary>
        protected int Share<T>(int fieldCount, List<T> sharers) where T : QFieldDevComponent
            => fieldCount / sharers.Count + (sharers[0] == this ? fieldCount % sharers.Count : 0);

        /// <summary>
        /// This component's wells of a kind over the field's wells of that kind, its share of the field's rate of that kind
        /// (3 of 20 producers carry 3/20 of the oil); 0 when the field has none.
        /// </summary>
        protected double WellShare(string wells, QValue fieldWells)
            => fieldWells.ToInt() > 0 ? (double)_qPropTE[wells].ToInt() / fieldWells.ToInt() : 0.0;

        /// <summary>
        /// Ends the cost sheet with its contingency, as the topside's ends: the sub-total of the
        /// lines above and the contingency group, whose percentage line is charged on that sub-total.
        /// </summary>
        protected void AddContingencyLines()
        {
            _qcvalRoot.AddLineItem("SubTotalMinusContingency", "", QCostValue.QCostValueType.CostOnlyInvisible);
            _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal)
                .AddLineItem("Contingency", "Contingency", QCostValue.QCostValueType.Percent).PercentageOf = "SubTotalMinusContingency";
        }

        /// <summary>
        /// Costs the lines of <see cref="AddContingencyLines"/> at the project's contingency
        /// percentage (the regional one read from the given cost data by default).
        /// </summary>
        protected void CalculateContingency(DBReader costReader)
        {
            QCostValue subTotal = _qcvalRoot.ReturnQCostValue("SubTotalMinusContingency");
            subTotal.CostValue = _qcvalRoot.SubOrdinateCostsUpTo(subTotal.Name);
            QCostValue contingency = _qcvalRoot.ReturnQCostValue("Contingency");
            contingency.Percentage = ProjectContingency().Calculate(costReader, CostDataItems.Contingency);
            contingency.CostValue = Maths.Round(contingency.Percentage / 100.0 * (double)subTotal.CostValue, -3);
        }

        /// <summary>
        /// Apply previously deferred cost values now that we have the component context that can access the mutable cost engine
        /// </summary>
        public void ApplyDeferredCostValues()
        {
            // The root is unlocked before applying because UpdateCostData has to write to values
            // that were locked on load. It is not re-locked afterwards.
            if (_qcvalRoot != null)
            {
                // to apply deferred cost values, the parent cost value must be unlocked
                _qcvalRoot.UnlockAll();
                foreach (var proxy in _DeferredCostValues)
                {
                    var temp = ReturnQCostValueByProxyName(_qcvalRoot, proxy.Name);
                    // A proxy whose name no longer exists in the cost tree is skipped silently.
                    temp?.UpdateCostData(proxy);
                }

                // note, we don't re-lock the parent cost value as the component state has been loaded and we don't need it anymore
            }

            // This recurses into sub-project components so nested cost sheets also receive their
            // deferred values. SubProject is read through the field, so no sub project is created
            // here.
            if (_devSubProject != null)
            {
                foreach (QFieldDevComponent component in _devSubProject.Components)
                {
                    component.ApplyDeferredCostValues();
                }
            }

            // now process the decom versions of the above cost values
            if (_decommQcvalRoot != null)
            {
                // to apply deferred cost values, the parent cost value must be unlocked
                _decommQcvalRoot.UnlockAll();
                foreach (var proxy in _DeferredDecommCostValues)
                {
                    var temp = ReturnQCostValueByProxyName(_decommQcvalRoot, proxy.Name);
                    temp?.UpdateCostData(proxy);
                }

                // note, we don't re-lock the parent cost value as the component state has been loaded and we don't need it anymore
            }

            // It could be that we have a normal upstream cost engine with an embedded default decommissioning cost engine
            if (this is IQDecommDefaultCostEngine decommDefaultEngine)
            {
                // these are the deferred default system cost values
                var defaultTempRoot = decommDefaultEngine.RootCostValue;
                // RootCostValue is assumed to be non-null for a default decommissioning engine.
                // This is called even if there are no deferred default values.
                defaultTempRoot.UnlockAll();
                foreach (var proxy in _DeferredDecommDefaultCostValues)
                {
                    var temp = ReturnQCostValueByProxyName(defaultTempRoot, proxy.Name);
                    temp?.UpdateCostData(proxy);
                }

                // note, we don't re-lock the parent cost value as the component state has been loaded and we don't need it anymore
            }

            if (_decommSubProject != null)
            {
                foreach (QFieldDevComponent component in _decommSubProject.Components)
                {
                    component.ApplyDeferredCostValues();
                }
            }
        }

        /// <summary>
        /// Returns the referenced QCostValue
        /// </summary>
        /// <param name="parentCostValue">
        /// The parent cost value.
        /// </param>
        /// <param name="proxyName">
        /// The proxy Name.
        /// </param>
        /// <returns>
        /// Returns - QCostValue.
        /// </returns>
        protected virtual QCostValue ReturnQCostValueByProxyName(QCostValue parentCostValue, string proxyName)
        {
            return QCostValue.ReturnQCostValue(parentCostValue, proxyName);
        }

        #endregion

        /// <summary>
        ///     Establishes a link between two neighbouring components.
        /// </summary>
        /// <param name="neighbour">
        ///     The QFieldDevComponent this FDC will connect to.
        /// </param>
        /// <param name="direction">
        ///     The direction.
        /// </param>
        /// <returns>
        ///     The LinkDir.
        /// </returns>
        public virtual LinkDirection AttachNeighbourComponent(QFieldDevComponent neighbour, LinkDirection direction)
        {
            // A null neighbour and a link refused by ValidateLink raise the same exception. A
            // direction that is neither INPUT nor OUTPUT passes validation but adds nothing.
            if (neighbour == null)
            {
                throw new QInvalidLinkException("Attempt to link components that were not meant to be linked");
            }

            // This means the parameter's (the component passed in) output is connecting to us input.
            if (ValidateLink(neighbour, direction))
            {
                // Only this side of the link is recorded. The caller must attach the reverse
                // direction on the neighbour. Duplicates are not checked.
                if (direction == LinkDirection.INPUT)
                    _inNeighbourComponents.Add(neighbour);
                else if (direction == LinkDirection.OUTPUT) _outNeighbourComponents.Add(neighbour);
            }
            else
            {
                //Throw invalid link exception here
                throw new QInvalidLinkException("Attempt to link components that were not meant to be linked");
            }

            return direction;
        }

        /// <summary>
        ///     Detaches the specified neighbouring component from this one.
        /// </summary>
        /// <param name="neighbour">
        ///     The neighbour.
        /// </param>
        public virtual void DetachNeighbourComponent(QFieldDevComponent neighbour)
        {
            if (neighbour == null)
            {
                throw new QInvalidLinkException("Attempt to unlink invalid components");
            }

            // Only the first matching entry in each list is removed, and the break and return keep
            // the enumeration from continuing after the list changes.
            foreach (QFieldDevComponent component in _inNeighbourComponents)
            {
                if (component == neighbour)
                {
                    _inNeighbourComponents.Remove(component);
                    break;
                }
            }

            foreach (QFieldDevComponent component in _outNeighbourComponents)
            {
                if (component == neighbour)
                {
                    _outNeighbourComponents.Remove(component);
                    return;
                }
            }
        }

        /// <summary>
        ///     Returns the required link list based on the link direction parameter provided.
        /// </summary>
        /// <param name="direction">
        ///     The direction.
        /// </param>
        /// <returns>
        ///     Returns - List.
        /// </returns>
        public List<QFieldDevComponent> ComponentList(LinkDirection direction)
        {
            List<QFieldDevComponent> componentList;

            // Any direction other than INPUT returns the outbound list.
            if (direction == LinkDirection.INPUT)
                componentList = _inNeighbourComponents;
            else
                componentList = _outNeighbourComponents;

            return componentList;
        }

        /// <summary>
        ///     Enable/disable it's own calculation
        /// </summary>
        public void CalculationOn()
        {
            doCalculation = true;
        }

        /// <summary>
        ///     Enable/disable it's own calculation
        /// </summary>
        public void CalculationOff()
        {
            doCalculation = false;
        }

        internal void PrepareToRecalculate()
        {
            _calculationState = CalculationState.NOT_CALCULATED;
        }

        /// <summary>
        ///     Forces the component associated with this FDC to calculate
        /// </summary>
        public void Calculate()
        {
            // Calculation off means the state is left alone, so neighbours waiting on this
            // component stay waiting.
            if (!doCalculation) return;

            // While a project is loading, the component is marked CALCULATED without running any
            // engine. This lets dependants become ready, and the engines run later.
            if (_bLoading)
            {
                _calculationState = CalculationState.CALCULATED;
                return;
            }

            if (DetermineCalcReadiness())
            {
                CalculateMeOnly();
            }
        }

        /// <summary>
        /// Calculates only the component passed into this method. <see cref="Calculate"/> also calculates its neighbouring components.
        /// </summary>
        public void CalculateMeOnly()
        {
            // Messages are cleared first so MessageList only holds messages raised during this
            // calculation. Migrators run next so that loaded projects are converted before any
            // engine reads their properties.
            ClearMessageList();
            ExecuteMigrators();

            // The engines run in a fixed order: technical, capex cost, decommissioning technical,
            // decommissioning cost, default decommissioning cost. This lets each cost engine read
            // the technical results produced before it.
            if (this is IQTechnicalEngine engine)
            {
                // Only the capex and opex ghost flags are normalised here. The decommissioning
                // flag is left as loaded.
                SetGhostOption(engine.Properties, "QFieldDevComponentGhostedCapex");
                SetGhostOption(engine.Properties, "QFieldDevComponentGhostedOpex");
                engine.Calculate();
            }

            if (this is IQCostEngine qCostEngine)
            {
                qCostEngine.Calculate();
            }

            if (this is IQDecommTechnicalEngine qDecommTechnicalEngine)
            {
                qDecommTechnicalEngine.Calculate();
            }

            if (this is IQDecommCostEngine qDecommCostEngine)
            {
                qDecommCostEngine.Calculate();
            }

            if (this is IQDecommDefaultCostEngine qDecommDefaultCostEngine)
            {
                qDecommDefaultCostEngine.Calculate();
            }

            // The event fires before the state is set, so Calculated handlers still see the
            // previous state.
            RaiseCalculatedEvent();

            _calculationState = CalculationState.CALCULATED;
        }

        /// <summary>
        /// A null flag becomes false. A true flag is locked so the user cannot clear it from the
        /// property grid. A false flag is not unlocked here.
        /// </summary>
        void SetGhostOption(QProperties qProperties, string QValueName)
        {
            if (qProperties.ItemExists(QValueName))
            {
                var gotResPropertyValue = qProperties[QValueName];
                if (gotResPropertyValue.IsNull)
                {
                    gotResPropertyValue.Parse(false);
                }
                else
                {
                    if (gotResPropertyValue.ToBoolean())
                    {
                        gotResPropertyValue.IsLocked = true;
                    }
                }
            }
        }

        /// <summary>
        ///     Is Substructure : returns true if it is, else returns false.
        /// </summary>
        public bool IsSubstructure()
        {
            if (!(this is IComponentSubstructure))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///     Enables or disables a self calculation automation
        /// </summary>
        /// <param name="calcFlag">Calculation state</param>
        public void SetCalculationFlag(bool calcFlag)
        {
            doCalculation = calcFlag;
            // The flag is pushed to every sub-component of both sub projects. Components in them
            // that are not sub-components would fail the cast.
            if (_devSubProject != null)
            {
                foreach (QFieldDevSubComponent component in _devSubProject.SubComponents)
                {
                    component.SetCalculationFlag(calcFlag);
                }
            }

            if (_decommSubProject != null)
            {
                foreach (QFieldDevSubComponent component in _decommSubProject.SubComponents)
                {
                    component.SetCalculationFlag(calcFlag);
                }
            }
        }

        /// <summary>
        ///     Notification that the cost sheet has been changed, allows derived FDCs to do recalculations etc...
        /// </summary>
        public virtual void CostSheetChanged()
        {
        }

        /// <summary>
        ///     Indicates whether this component has outbound dependencies.
        /// </summary>
        public virtual bool HasOutboundDependencies
        {
            set => _hasOutBoundDependencies = value;
        }

        /// <summary>
        ///     Gets the super structure to which this substructure component is attached
        /// </summary>
        /// <returns>
        ///     The super structure.
        /// </returns>
        public QFieldDevComponent GetSuperStructure()
        {
            // Inbound links are searched before outbound ones, and the first TOPSIDES neighbour
            // found is returned. Null means no topsides is linked. Calling this on a
            // non-substructure throws.
            if (IsSubstructure())
            {
                foreach (QFieldDevComponent inboundLink in InboundLinks)
                {
                    if (inboundLink.ComponentType == ComponentType.TOPSIDES)
                    {
                        return inboundLink;
                    }
                }

                foreach (QFieldDevComponent outboundLink in OutboundLinks)
                {
                    if (outboundLink.ComponentType == ComponentType.TOPSIDES)
                    {
                        return outboundLink;
                    }
                }

                return null;
            }
            else
            {
                throw new ApplicationException(
                    "Cannot find superstructure of a component that is not a substructure");
            }
        }

        /// <summary>
        ///     The linked to component.
        /// </summary>
        /// <param name="componentToFind">
        ///     The component to find.
        /// </param>
        /// <returns>
        ///     The Boolean.
        /// </returns>
        internal bool LinkedToComponent(QFieldDevComponent componentToFind)
        {
            var alreadyVisited = new List<QFieldDevComponent>();
            return IsLinkedToComponent(componentToFind, alreadyVisited);
        }

        bool IsLinkedToComponent(QFieldDevComponent componentToFind, List<QFieldDevComponent> alreadyVisited)
        {
            bool isLinked = false;
            // The visited list is shared across the whole recursion, so each component is entered
            // at most once even when links form cycles.
            alreadyVisited.Add(this);

            if (_inNeighbourComponents.Contains(componentToFind))
            {
                isLinked = true;
            }
            else if (_outNeighbourComponents.Contains(componentToFind))
            {
                isLinked = true;
            }
            else
            {
                foreach (QFieldDevComponent component in _inNeighbourComponents)
                {
                    if (!alreadyVisited.Contains(component))
                    {
                        isLinked = isLinked || component.IsLinkedToComponent(componentToFind, alreadyVisited);
                    }
                }

                if (!isLinked)
                {
                    foreach (QFieldDevComponent component in _outNeighbourComponents)
                    {
                        if (!alreadyVisited.Contains(component))
                        {
                            isLinked = isLinked || component.IsLinkedToComponent(componentToFind, alreadyVisited);
                        }
                    }
                }
            }

            return isLinked;
        }

        /// <summary>
        ///     Forces the component to behave as though it's calculated.
        /// </summary>
        internal void ForceCalculate()
        {
            // This raises Calculated once here and again inside CalculateMeOnly. The final state
            // is SPECIAL_CASE_CALCULATED, which overwrites the CALCULATED set by CalculateMeOnly.
            RaiseCalculatedEvent();
            CalculateMeOnly();
            _calculationState = CalculationState.SPECIAL_CASE_CALCULATED;
        }

        /// <summary>
        ///     Notify that a property has changed
        /// </summary>
        public void Update()
        {
            // Propagation stops at components that are already NOT_CALCULATED. This ends the walk
            // on cyclic links and prevents duplicate visits.
            if (_calculationState != CalculationState.NOT_CALCULATED)
            {
                _calculationState = CalculationState.NOT_CALCULATED;
                NotifyStateChange();
            }
        }

        /// <summary>
        ///     The component will not do anything until ApplyChanges is called
        /// </summary>
        public virtual void ApplyChanges()
        {
            // The state is reset unconditionally, unlike Update. As a result, outbound neighbours
            // are always notified and the StateChanged handler is always invoked.
            _calculationState = CalculationState.NOT_CALCULATED;
            NotifyStateChange();
            stateChanged?.Invoke(this);
        }

        /// <summary>
        ///     Indicates whether the component is locked, so it won't be recalculated
        /// </summary>
        /// <returns>
        ///     Returns - bool.
        /// </returns>
        public bool IsLocked()
        {
            // The component counts as locked if any engine's property set or any container's sub
            // project is locked.
            if (this is IQTechnicalEngine engine && engine.Properties.IsLocked)
            {
                return true;
            }

            if (this is IQDecommTechnicalEngine decommEngine && decommEngine.Properties.IsLocked)
            {
                return true;
            }

            if (this is IContainerComponent && _devSubProject != null && _devSubProject.IsLocked)
            {
                return true;
            }

            if (this is IQDecommContainerComponent && _decommSubProject != null && _decommSubProject.IsLocked)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The validate.
        /// </summary>
        public void Validate()
        {
            _qPropTE.Validate();
            QFieldDevSubProject subProject = _devSubProject;
            if (subProject != null)
            {
                foreach (var fieldDevComponent in subProject.Components)
                {
                    fieldDevComponent.Validate();
                }
            }
        }

        /// <summary>
        /// Can your FieldDevelopment decommission cost engine or your default decommission cost engine be ghosted?
        /// </summary>
        public bool IsDecommGhostable => IsComponentTypeDecommGhostable(GetType());

        /// <summary>
        /// These caches are static and shared by every component type. They have no locking, so
        /// concurrent first initialisation of a type could add the same key twice and throw.
        /// </summary>
        static readonly Dictionary<Type, QProperties> _cacheCapexPropertiesByType = new Dictionary<Type, QProperties>();

        static readonly Dictionary<Type, QProperties> _cacheDecomPropertiesByType = new Dictionary<Type, QProperties>();

        /// <summary>
        /// The is component type decomm ghostable.
        /// </summary>
        /// <param name="componentType">
        /// The component Type.
        /// </param>
        /// <returns>
        /// The Boolean.
        /// </returns>
        public static bool IsComponentTypeDecommGhostable(Type componentType)
        {
            // A field development component is ghostable if it either has a decommissioning cost engine or default decommissioning cost engine.
            bool hasDecommCostEngine = typeof(IQDecommCostEngine).IsAssignableFrom(componentType);

            // Can use a default, whilst still hiding the default decommissioning costing cost to the user
            bool hasDecommDefaultCostEngine = typeof(IQDecommDefaultCostEngine).IsAssignableFrom(componentType);
            // Decommissioning can be ghosted when either decommissioning cost engine is present.
            return hasDecommCostEngine || hasDecommDefaultCostEngine;
        }

        /// <summary>
        /// Can your FieldDevelopment capex cost engine be ghosted?
        /// </summary>
        public bool IsCapexGhostable => IsComponentTypeCapexGhostable(GetType());

        /// <summary>
        /// The is component type capex ghostable.
        /// </summary>
        /// <param name="componentType">
        /// The component Type.
        /// </param>
        /// <returns>
        /// The Boolean.
        /// </returns>
        public static bool IsComponentTypeCapexGhostable(Type componentType)
        {
            // Capex and opex ghosting need a capex cost engine on the type. Only attributes
            // declared directly on the type are read, because inherit is false.
            bool unghostableViaCapexUnghostableAttribute =
                    componentType.GetCustomAttributes(typeof(CapexUnghostableAttribute), false).Length > 0;

            bool hasCapexCostEngine = typeof(IQCostEngine).IsAssignableFrom(componentType);

            bool isCapexGhostable = !unghostableViaCapexUnghostableAttribute && hasCapexCostEngine;

            return isCapexGhostable;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ghosted capex.
        /// </summary>
        public bool GhostedCapex
        {
            get => GetGhostedOption(_qPropTE, "QFieldDevComponentGhostedCapex");
            set => SetGhostedOption(_qPropTE, "QFieldDevComponentGhostedCapex", value);
        }

        /// <summary>
        /// Can your FieldDevelopment opex cost engine be ghosted?
        /// </summary>
        public bool IsOpexGhostable => IsComponentTypeOpexGhostable(GetType());

        /// <summary>
        /// The is component type opex ghostable.
        /// </summary>
        /// <param name="componentType">
        /// The component Type.
        /// </param>
        /// <returns>
        /// The Boolean.
        /// </returns>
        public static bool IsComponentTypeOpexGhostable(Type componentType)
        {
            bool unghostableViaOpexUnghostableAttribute =
                    componentType.GetCustomAttributes(typeof(OpexUnghostableAttribute), false).Length > 0;

            bool hasOpexCostEngine = typeof(IQCostEngine).IsAssignableFrom(componentType);

            bool isOpexGhostable = !unghostableViaOpexUnghostableAttribute && hasOpexCostEngine;

            return isOpexGhostable;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ghosted opex.
        /// </summary>
        public bool GhostedOpex
        {
            get => GetGhostedOption(_qPropTE, "QFieldDevComponentGhostedOpex");
            set => SetGhostedOption(_qPropTE, "QFieldDevComponentGhostedOpex", value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether ghosted decomm.
        /// </summary>
        public bool GhostedDecomm
        {
            get => GetGhostedOption(_qPropTE, "QFieldDevComponent.GhostedDecomm");
            set => SetGhostedOption(_qPropTE, "QFieldDevComponent.GhostedDecomm", value);
        }

        /// <summary>
        /// Gets a value indicating whether is ghosted.
        /// </summary>
        public bool IsGhosted => GhostedCapex || GhostedOpex || GhostedDecomm;

        /// <summary>
        /// A component without the ghost property reads as not ghosted.
        /// </summary>
        bool GetGhostedOption(QProperties qProperties, string GhostedOptionQValueName)
        {
            bool ghostedOption = false;
            if (qProperties.ItemExists(GhostedOptionQValueName))
            {
                ghostedOption = qProperties[GhostedOptionQValueName].ToBoolean();
            }

            return ghostedOption;
        }

        /// <summary>
        /// The value is force-parsed, so it is written even when the QValue is locked. The lock
        /// then follows the value: ghosted means locked, unghosted means unlocked. A missing
        /// property is ignored silently.
        /// </summary>
        void SetGhostedOption(QProperties qProperties, string GhostedOptionQValueName, bool Value)
        {
            if (qProperties.ItemExists(GhostedOptionQValueName))
            {
                var GhostedOption = qProperties[GhostedOptionQValueName];
                GhostedOption.ForceParse(Value);
                GhostedOption.IsLocked = Value;
            }
        }

        /// <summary>
        /// Override in derived classes to return false if the component is not required for the locked values report.  The default behaviour is to include the component in the report.
        /// </summary>
        /// <returns>
        /// A <see cref="bool"/>.
        /// </returns>
        public virtual bool IncludeInLockedValuesReport()
        {
            return true;
        }

        /// <summary>
        /// Does the given property name equate to the FieldDevelopment capex cost engine ghosting property?
        /// </summary>
        /// <param name="propertyName">
        /// The QValue name.
        /// </param>
        /// <returns>
        /// The Boolean.
        /// </returns>
        public bool IsCapexGhostingProperty(string propertyName)
        {
            const string ghostedCapexQValueName = "QFieldDevComponentGhostedCapex";
            return propertyName == ghostedCapexQValueName;
        }

        /// <summary>
        /// Does the given property name equate to the FieldDevelopment opex cost engine ghosting property?
        /// </summary>
        /// <param name="propertyName">
        /// The QValue name.
        /// </param>
        /// <returns>
        /// The Boolean.
        /// </returns>
        public bool IsOpexGhostingProperty(string propertyName)
        {
            const string ghostedOpexQValueName = "QFieldDevComponentGhostedOpex";
            return propertyName == ghostedOpexQValueName;
        }

        /// <summary>
        /// Does the given property name equate to the FieldDevelopment decomm cost engine ghosting property?
        /// </summary>
        /// <param name="propertyName">
        /// The QValue name.
        /// </param>
        /// <returns>
        /// The Boolean.
        /// </returns>
        public bool IsDecommGhostingProperty(string propertyName)
        {
            const string ghostedDecommQValueName = "QFieldDevComponent.GhostedDecomm";
            return propertyName == ghostedDecommQValueName;
        }
        /// <summary>
        /// The state changed event
        /// </summary>
        internal StateChangedEvent StateChanged { get => stateChanged; set => stateChanged = value; }

        /// <summary>
        /// The calculated event.
        /// </summary>
        public CalculatedEvent Calculated { get => calculated; set => calculated = value; }

        /// <summary>
        /// The index position of a component type for a cost summary section of a report.
        /// </summary>
        /// <returns>
        /// Returns - int.
        /// </returns>
        public int CostSummaryPosition()
        {
            return CostSummaryDetails.CostSummaryPosition(this);
        }

        /// <summary>
        /// The type of summary to produce for capex / decomm
        /// </summary>
        /// <returns>
        /// Returns - CostSummaryReportType.
        /// </returns>
        public CostSummaryReportType CostSummaryType()
        {
            return CostSummaryDetails.CostSummaryType(this);
        }

        /// <summary>
        ///     Provide a simple version of a Cost Engine's Cost Summary
        /// </summary>
        /// <returns>
        /// The CAPEX cost summary.
        /// </returns>
        public IDictionary<SummaryCostType, CostSummaryInfo> CapexCostSummary =>
            PrepareCostSummary(OnCapexCostSummary());

        /// <summary>
        ///     Provide a simple version of a Cost Engine's Cost Summary
        /// </summary>
        /// <returns>Returns - IDictionary.</returns>
        protected virtual IDictionary<SummaryCostType, CostSummaryInfo> OnCapexCostSummary()
        {
            var costSummaries = new Dictionary<SummaryCostType, CostSummaryInfo>();
            if (this is IQCostEngine)
            {
                // This Total entry is only a placeholder. PrepareCostSummary removes it and
                // replaces it with the sum of the sections.
                costSummaries.Add(SummaryCostType.Total,
                                  new CostSummaryInfo(_qcvalRoot.DisplayName,
                                                      Convert.ToDouble(_qcvalRoot.CostValue)));
                foreach (QCostValue cost in _qcvalRoot.LineItems.Values)
                {
                    // Constant line items are left out of the summary.
                    if (cost.Type != QCostValue.QCostValueType.CostOnlyInvisible)
                    {
                        string name = cost.Name;
                        // The combined design and project management line item is split into two
                        // summary rows. The lookup assumes both child items exist; a missing one
                        // gives a null cast and then a NullReferenceException.
                        if (name == "DesignProjMan")
                        {
                            var cost11 = (QCostValue)cost.LineItems[
                                CapexSummarySection.MapTypeToName[SummaryCostType.Design]];
                            costSummaries.Add(SummaryCostType.Design,
                                              new CostSummaryInfo(cost11.DisplayName,
                                                                  Convert.ToDouble(cost11.CostValue)));
                            var cost22 = (QCostValue)cost.LineItems[
                                CapexSummarySection.MapTypeToName[SummaryCostType.ProjectManagement]];
                            costSummaries.Add(SummaryCostType.ProjectManagement,
                                              new CostSummaryInfo(cost22.DisplayName,
                                                                  Convert.ToDouble(cost22.CostValue)));
                        }
                        else if (CapexSummarySection.MapNameToType.ContainsKey(name))
                        {
                            SummaryCostType type = CapexSummarySection.MapNameToType[name];
                            double cost3 = Convert.ToDouble(cost.CostValue);
                            // Adding a second line item that maps to an already used type throws,
                            // because Dictionary.Add rejects duplicate keys.
                            costSummaries.Add(type, new CostSummaryInfo(cost.DisplayName, cost3));
                        }
                    }
                }
            }

            return costSummaries;
        }

        /// <summary>
        ///     Provide a simple version of a Comm Engine's Cost Summary
        /// </summary>
        /// <returns>
        /// The decom cost summary.
        /// </returns>
        public IDictionary<SummaryCostType, CostSummaryInfo> DecomCostSummary =>
            PrepareCostSummary(OnDecomCostSummary());

        /// <summary>
        ///     Provide a simple version of a Comm Engine's Cost Summary
        /// </summary>
        /// <returns>Returns - IDictionary.</returns>
        protected virtual IDictionary<SummaryCostType, CostSummaryInfo> OnDecomCostSummary()
        {
            var costSummaries = new Dictionary<SummaryCostType, CostSummaryInfo>();

            // Detailed decommissioning reads the decommissioning cost engine. Otherwise the
            // default engine is used and its items are folded into two rows: removal and scrap.
            if (UseDetailedDecommissioning)
            {
                var decommEngine = this as IQDecommCostEngine;
                QCostValue decommCostValue = decommEngine?.RootCostValue;
                if (decommCostValue != null)
                {
                    costSummaries.Add(SummaryCostType.Total,
                                      new CostSummaryInfo(decommCostValue.DisplayName,
                                                          Convert.ToDouble(decommCostValue.CostValue)));
                    foreach (QCostValue cost in decommCostValue.LineItems.Values)
                    {
                        if (cost.Type != QCostValue.QCostValueType.CostOnlyInvisible)
                        {
                            string name = cost.Name;
                            if (name == "DesignProjMan")
                            {
                                var cost11 = (QCostValue)cost.LineItems[
                                    CapexSummarySection.MapTypeToName[SummaryCostType.Design]];
                                costSummaries.Add(SummaryCostType.Design,
                                                  new CostSummaryInfo("Design", Convert.ToDouble(cost11.CostValue)));
                                var cost22 = (QCostValue)cost.LineItems[
                                    CapexSummarySection.MapTypeToName[SummaryCostType.ProjectManagement]];
                                costSummaries.Add(SummaryCostType.ProjectManagement,
                                                  new CostSummaryInfo("Project management",
                                                                      Convert.ToDouble(cost22.CostValue)));
                            }
                            else if (DecomSummarySection.MapNameToType.ContainsKey(name))
                            {
                                double cost3 = Convert.ToDouble(cost.CostValue);
                                SummaryCostType type = DecomSummarySection.MapNameToType[name];
                                costSummaries.Add(type, new CostSummaryInfo(cost.DisplayName, cost3));
                            }
                        }
                    }
                }
            }
            else
            {
                // In the default-decommissioning path, nothing is reported until the component has
                // calculated. Both NOT_CALCULATED and AWAITING_DEPENDENCIES yield an empty
                // summary.
                switch (CalcState)
                {
                    case CalculationState.NOT_CALCULATED:
                        return costSummaries;

                    case CalculationState.AWAITING_DEPENDENCIES:
                        // No need to loop
                        return costSummaries;
                }

                var decommEngine = this as IQDecommDefaultCostEngine;
                QCostValue defaultDecommCostValue = decommEngine?.RootCostValue;
                if (defaultDecommCostValue != null)
                {
                    costSummaries.Add(SummaryCostType.Total,
                                      new CostSummaryInfo(defaultDecommCostValue.DisplayName,
                                                          Convert.ToDouble(defaultDecommCostValue.CostValue)));

                    double otherDecommCosts = 0;
                    double scrapCost = 0;
                    foreach (QCostValue cost in defaultDecommCostValue.LineItems.Values)
                    {
                        if (cost.Type != QCostValue.QCostValueType.CostOnlyInvisible)
                        {
                            {
                                // The scrap line item is recognised by its summary name plus "T".
                                // Every other non-constant item is added to the removal total. For
                                // example, items of 100, 50 and a scrap item of -20 give removal
                                // 150 and scrap -20.
                                if (cost.Name != DecomSummarySection.MapTypeToName[SummaryCostType.Scrap] + "T")
                                    otherDecommCosts += Convert.ToDouble(cost.CostValue);
                                else
                                    scrapCost = Convert.ToDouble(cost.CostValue);
                            }
                        }
                    }

                    {
                        string name = DecomSummarySection.MapTypeToName[SummaryCostType.DecommissioningRemoval];
                        costSummaries.Add(SummaryCostType.DecommissioningRemoval,
                                          new CostSummaryInfo(name, otherDecommCosts));
                    }

                    {
                        string name = DecomSummarySection.MapTypeToName[SummaryCostType.Scrap];
                        costSummaries.Add(SummaryCostType.Scrap, new CostSummaryInfo(name, scrapCost));
                    }
                }
            }

            return costSummaries;
        }

        /// <summary>
        /// The cost value migrator.
        /// 
        /// </summary>
        protected abstract class CostValueMigrator
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CostValueMigrator"/> class.
            /// 
            /// </summary>
            /// <param name="costEngine">
            /// The cost Engine. 
            /// </param>
            protected CostValueMigrator(IQCostEngine costEngine)
            {
                CostEngine = costEngine;
            }

            /// <summary>
            /// The cost engine.
            /// </summary>
            protected IQCostEngine CostEngine { get; }

            /// <summary>
            /// The set quantity.
            /// 
            /// </summary>
            /// <param name="rootCostValue">
            /// The root cost value. 
            /// </param>
            /// <param name="lineItemName">
            /// The line item name. 
            /// </param>
            /// <param name="value">
            /// The value. 
            /// </param>
            protected static void SetQuantity(QCostValue rootCostValue, string lineItemName, double value)
            {
                QCostValue costValue = rootCostValue.ReturnQCostValue(lineItemName);
                costValue.Quantity = value;
                // Values written by migration are locked so the next calculation keeps them
                // instead of recomputing them.
                costValue.LockQuantity = true;
            }

            /// <summary>
            /// The set unit rate.
            /// 
            /// </summary>
            /// <param name="rootCostValue">
            /// The root cost value. 
            /// </param>
            /// <param name="lineItemName">
            /// The line item name. 
            /// </param>
            /// <param name="value">
            /// The value. 
            /// </param>
            protected static void SetUnitRate(QCostValue rootCostValue, string lineItemName, double value)
            {
                QCostValue costValue = rootCostValue.ReturnQCostValue(lineItemName);
                costValue.UnitRate = value;
                costValue.LockUnitRate = true;
            }
        }

        /// <summary>
        /// The cost value display name migrator.
        /// </summary>
        protected class CostValueDisplayNameMigrator : IComponentMigrator
        {
            private readonly QCostValue _costValue;

            private readonly string _newName;

            /// <summary>
            /// Initializes a new instance of the <see cref="CostValueDisplayNameMigrator"/> class.
            /// </summary>
            /// <param name="costValue">
            /// The cost value.
            /// </param>
            /// <param name="newName">
            /// The new name.
            /// </param>
            public CostValueDisplayNameMigrator(QCostValue costValue, string newName)
            {
                _costValue = costValue;
                _newName = newName;
            }

            /// <summary>
            /// The execute.
            /// </summary>
            void IComponentMigrator.Execute()
            {
                _costValue.DisplayName = _newName;
            }
        }

        /// <summary>
        /// The component migrator base.
        /// </summary>
        /// <typeparam name="TComponent">
        /// Any field development component which has a technical engine
        /// </typeparam>
        protected abstract class ComponentMigrator<TComponent>
            : IComponentMigrator
            where TComponent : QFieldDevComponent, IQTechnicalEngine
        {
            /// <summary>
            /// Instances are keyed by component and migrator type across all components, so
            /// repeated GetInstance calls during a load share one migrator. The entry is removed
            /// when it executes, and the static dictionary holds the component until then.
            /// </summary>
            static readonly Dictionary<(TComponent, Type), ComponentMigrator<TComponent>>
                _instances =
                    new Dictionary<(TComponent, Type),
                        ComponentMigrator<TComponent>>();

            /// <summary>
            /// The temp properties.
            /// </summary>
            protected readonly QProperties TempProperties = new QProperties();

            /// <summary>
            /// Initializes a new instance of the <see cref="ComponentMigrator{TComponent}"/> class.
            /// 
            /// </summary>
            /// <param name="component">
            /// The component.
            /// </param>
            protected ComponentMigrator(TComponent component)
            {
                Component = component;
            }

            /// <summary>
            /// The execute migration.
            /// </summary>
            protected abstract void ExecuteMigration();

            /// <summary>
            /// The component.
            /// </summary>
            protected TComponent Component { get; }

            /// <summary>
            /// Migrates a property (QValue) from a temporary source.
            /// </summary>
            /// <param name="propertyName">
            /// The property name.
            /// </param>
            /// <returns>
            /// Returns - QValue.
            /// </returns>
            public virtual QValue GetMigratedProperty(string propertyName)
            {
                return null;
            }

            /// <summary>
            /// Creates an instance of the migrator for an component.
            /// </summary>
            /// <param name="component">
            /// The component.
            /// </param>
            /// <param name="ctorMigrator">
            /// The constructor.
            /// </param>
            /// <typeparam name="TMigrator">
            /// The object type
            /// </typeparam>
            /// <returns>
            /// Returns - TMigrator.
            /// </returns>
            public static TMigrator GetInstance<TMigrator>(TComponent component,
                                                           Func<TComponent, TMigrator> ctorMigrator)
                where TMigrator : ComponentMigrator<TComponent>
            {
                TMigrator instance;
                if (_instances.ContainsKey((component, typeof(TMigrator))))
                {
                    instance = (TMigrator)_instances[(component, typeof(TMigrator))];
                }
                else
                {
                    instance = ctorMigrator(component);
                    _instances.Add((component, typeof(TMigrator)), instance);
                    component.AddMigrator(instance);
                }

                return instance;
            }

            /// <summary>
            /// Executes the migration.
            /// </summary>
            public void Execute()
            {
                ExecuteMigration();

                // GetType() here must equal the TMigrator used in GetInstance; otherwise the entry
                // is never removed.
                _instances.Remove((Component, GetType()));
            }
        }

        /// <summary>
        /// The sub component migrator base.
        /// </summary>
        /// <typeparam name="TComponent">
        /// The component type
        /// </typeparam>
        /// <typeparam name="TSubComponent">
        /// The sub component type
        /// </typeparam>
        protected abstract class SubComponentMigrator<TComponent, TSubComponent>
            : IComponentMigrator
            where TComponent : QFieldDevComponent, IQTechnicalEngine, IContainerComponent
            where TSubComponent : QFieldDevSubComponent, IQTechnicalEngine
        {
            static readonly Dictionary<(TComponent, Type), SubComponentMigrator<TComponent, TSubComponent>>
                _instances =
                    new Dictionary<(TComponent, Type),
                        SubComponentMigrator<TComponent, TSubComponent>>();
            readonly IReadOnlyDictionary<string, string> _propertyMapping;

            /// <summary>
            /// The temp properties.
            /// </summary>
            protected readonly QProperties TempProperties = new QProperties();

            /// <summary>
            /// Initializes a new instance of the <see cref="SubComponentMigrator{TComponent,TSubComponent}"/> class.
            /// 
            /// </summary>
            /// <param name="component">
            /// The component. 
            /// </param>
            /// <param name="subComponentType">
            /// The sub component type. 
            /// </param>
            /// <param name="subComponentName">
            /// The sub component name. 
            /// </param>
            /// <param name="propertyMapping">
            /// The property mapping. 
            /// </param>
            protected SubComponentMigrator(TComponent component,
                                           int subComponentType,
                                           string subComponentName,
                                           IReadOnlyDictionary<string, string> propertyMapping)
            {
                Component = component;
                var containerComponent = (IContainerComponent)component;
                // The replacement sub-component is created when the migrator is constructed, so
                // mapped properties can be filled before Execute runs.
                SubComponent =
                    (TSubComponent)containerComponent.CreateSubComponent(subComponentType, subComponentName);
                _propertyMapping = propertyMapping;
            }

            /// <summary>
            /// The component.
            /// </summary>
            protected TComponent Component { get; }

            /// <summary>
            /// The sub component.
            /// </summary>
            public TSubComponent SubComponent { get; }

            /// <summary>
            /// Migrates a property (QValue) from a temporary source.
            /// </summary>
            /// <param name="propertyName">
            /// The property Name.
            /// </param>
            /// <returns>
            /// Returns - QValue.
            /// </returns>
            public virtual QValue GetMigratedProperty(string propertyName)
            {
                if (_propertyMapping.ContainsKey(propertyName))
                {
                    var engine = (IQTechnicalEngine)SubComponent;
                    string mappedPropertyName = _propertyMapping[propertyName];
                    return engine.Properties[mappedPropertyName];
                }

                return null;
            }

            /// <summary>
            /// The custom execute.
            /// </summary>
            protected virtual void CustomExecute()
            {
            }

            /// <summary>
            /// Creates an instance of the migrator for an component.
            /// </summary>
            /// <param name="component">
            /// The component.
            /// </param>
            /// <param name="ctorMigrator">
            /// The constructor.
            /// </param>
            /// <typeparam name="TMigrator">
            /// The object type.
            /// </typeparam>
            /// <returns>
            /// Returns - TMigrator.
            /// </returns>
            public static TMigrator GetInstance<TMigrator>(TComponent component,
                                                           Func<TComponent, TMigrator> ctorMigrator)
                where TMigrator : SubComponentMigrator<TComponent, TSubComponent>
            {
                TMigrator instance;
                if (_instances.ContainsKey((component, typeof(TMigrator))))
                {
                    instance = (TMigrator)_instances[(component, typeof(TMigrator))];
                }
                else
                {
                    instance = ctorMigrator(component);
                    _instances.Add((component, typeof(TMigrator)), instance);
                    component.AddMigrator(instance);
                }

                return instance;
            }

            /// <summary>
            /// The execute.
            /// </summary>
            public void Execute()
            {
                CustomExecute();

                // Only the first existing sub-component of this type is replaced. CustomExecute
                // runs before the swap, so it still sees the old sub-component in the sub project.
                var subComponent = Component.SubProject.FindComponentByType<TSubComponent>();
                if (subComponent != null)
                {
                    Component.SubProject.RemoveComponent(subComponent);
                }

                Component.SubProject.AddComponent(SubComponent);

                _instances.Remove((Component, GetType()));
            }
        }

        /// <summary>
        /// The property name.
        /// </summary>
        private static class PropertyName
        {
            // Capex
            /// <summary>
            /// Alias.
            /// </summary>
            public const string Alias = "Alias";

            /// <summary>
            /// QFieldDevComponentGhostedCapex.
            /// </summary>
            public const string QFieldDevComponentGhostedCapex = "QFieldDevComponentGhostedCapex";

            /// <summary>
            /// QFieldDevComponentGhostedOpex.
            /// </summary>
            public const string QFieldDevComponentGhostedOpex = "QFieldDevComponentGhostedOpex";

            /// <summary>
            /// QFieldDevComponent.GhostedDecomm.
            /// </summary>
            public const string QFieldDevComponentGhostedDecomm = "QFieldDevComponent.GhostedDecomm";
        }
    }
}
