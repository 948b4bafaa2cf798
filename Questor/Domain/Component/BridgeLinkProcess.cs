using System;
using System.Collections.Generic;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
    /// Class ro realize Bridge Link Process component.
    /// </summary>
	public class BridgeLinkProcess : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent
    {

        #region Constructor

        // lock to type properties and initialize it at constructor
        private static QProperties _PropertyListForType;

        // the id used for an endpoint that is not defined
        internal static readonly string _UndefinedEndpoint;

        static BridgeLinkProcess()
        {
            // Guid.Empty as text stands in for a missing endpoint id in EndpointIds.
            _UndefinedEndpoint = Guid.Empty.ToString();
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Process.QProperties.xml",
                                                            typeof(PropertyName));
        }


        public enum BridgeLinkProcessSubComponent
        {
            Flowline = 1000           
        };

        public static class PropertyName
		{
            public const string DryWeight = "DryWeight";
            public const string OperatingWeight = "OperatingWeight";
        }

        //For instance properties
        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        ///  public constructor for default primary constructor
        /// </summary>
        /// <param name="displayName"> display name </param>        
        public BridgeLinkProcess(string displayName)
            : base(displayName)
        {
            Init(displayName);
        }

        /// <summary>
        /// Other constructors that are used when restoring a saved model
        /// </summary>
        /// <param name="displayName">the component instance name</param>
        /// <param name="adapter">the adapter to use with the new component</param>
        internal BridgeLinkProcess(string displayName, IBridgeLinkProcessAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            // Set here only; the public constructor leaves the adapter null, and EndpointIds then
            // gives two undefined endpoints.
            _Adapter = adapter;

            Init(displayName);
        }

        /// <summary>
        /// Common constructor initialization code run by all constructors
        /// </summary>
        /// <param name="displayName">the component instance name</param>
        private void Init(string displayName)
        {
            InitPropertiesInstance();

            // The sub-project name joins the display name and the component ID, e.g. "BL1" with ID
            // 7 gives "BL17SubProject".
            subProject = new QFieldDevSubProject(displayName + ID + "SubProject");
        }

        #endregion

        #region Data

        private IBridgeLinkProcessAdapter _Adapter;

        #endregion

        // we have to make sure flowline names are unique
        private string EnsureFlowlineNameUnique(string Name)
        {
            string newName = Name;
            int cnt = 1;
            // Tries the base name first, then "Name (1)", "Name (2)" and so on, until no
            // sub-component of the sub-project has that name. For example, if "Flowline 3" and
            // "Flowline 3 (1)" both exist, the result is "Flowline 3 (2)".
            while (subProject.FindSubComponentByName(newName) != null)
            {
                // Suffixes are always built from the original name, so they never stack into "Name
                // (1) (2)".
                newName = $"{Name} ({cnt++})";
            }

            return newName;
        }

        // Add a default flowline with the next free name to this bridge link process
        public BridgeLinkFlowline CreateFlowline()
        {
            // The counter only grows, because CreateSubComponent increments it and deletion never
            // decrements it, so numbers of deleted flowlines are not reused. The uniqueness check
            // still covers names taken by other means.
            var name = $"Flowline {_NextFlowlineNumber}";

            name = EnsureFlowlineNameUnique(name);

            // Creating the flowline advances _NextFlowlineNumber, so the name must be built before
            // this call.
            var flowline = (BridgeLinkFlowline)CreateSubComponent((int)BridgeLinkProcessSubComponent.Flowline, name);

            subProject.AddComponent(flowline);

            // Calculates the new flowline once it is in the sub-project, so its weights are set
            // before it is returned.
            flowline.Calculate();

            return flowline;
        }

        // Delete the specific flowline from this bridge link process
        public void DeleteFlowline(BridgeLinkFlowline flowline)
        {
            subProject.RemoveComponent(flowline);
        }

        // Get all the flowlines from this bridge link process
        public BridgeLinkFlowline[] GetFlowlines()
        {
            List<BridgeLinkFlowline> flowlines = new List<BridgeLinkFlowline>();
            foreach (var comp in subProject.Components)
            {
                if (comp is BridgeLinkFlowline flowline)
                {
                    flowlines.Add(flowline);
                }
            }
            return flowlines.ToArray();
        }

        public IBridgeLinkProcessAdapter Adapter
        {
            get { return _Adapter; }
        }

        // We always return exactly two endpoints, even if the ids are the special UndefinedEndpoint
        public string[] EndpointIds
        {
            get
            {
                SortedDictionary<string, IPipelineEndpoint> endpoints = _Adapter?.PipelineEndpoints ?? new SortedDictionary<string, IPipelineEndpoint>();
                var ids = new List<string>(2);

                // fill with special undefined enpoint if we are missing endpoints
                for (var i = 2 - endpoints.Count; i > 0; i--)
                {
                    ids.Add(_UndefinedEndpoint);
                }

                // Padding ids come first and real ids follow in the dictionary's sorted key order,
                // so a single endpoint always lands at index 1.
                foreach (KeyValuePair<string, IPipelineEndpoint> endpoint in endpoints)
                {
                    ids.Add(endpoint.Key);
                }

                return ids.ToArray();
            }
        }

        #region Results

        // Repeated values for convenience

        public double DryWeightTe => _qPropTE[PropertyName.DryWeight].ToDouble(QUnitID.Mass_Tonnes);

        public double OperatingWeightTe => _qPropTE[PropertyName.OperatingWeight].ToDouble(QUnitID.Mass_Tonnes);

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // The project holds process sub-components like Flowline

            subProject.CalculateAll();

            // Runs after the sub-project calculation, so the totals use freshly calculated
            // flowline weights.
            CalculateWeights();
        }

        //Calculate weights of flowlines
        private void CalculateWeights()
        {
            double conDryWeight = 0;
            double conOperWeight = 0;

            // Only flowlines count toward the totals; other sub-components are skipped. With no
            // flowlines both totals are stored as 0 tonnes.
            foreach (var subComp in subProject.SubComponents)
            {
                if (subComp is BridgeLinkFlowline flowline)
                {
                    var dryWeight = flowline.DryWeightTe;
                    conDryWeight += dryWeight;
                    var operWeight = flowline.OperatingWeightTe;
                    conOperWeight += operWeight;
                }
            }

            // Totals are stored in tonnes, the same unit DryWeightTe and OperatingWeightTe read
            // back.
            _qPropTE[PropertyName.DryWeight].Parse(conDryWeight, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.OperatingWeight].Parse(conOperWeight, QUnitID.Mass_Tonnes);
        }


        /// <summary>
        /// QProperties for Technical Engine
        ///  The setter could be null for components with fixed structures
        /// </summary>
        /// <return> QProperties </return>
        /// <remarks>
        ///  This property should be overridden for specific components
        ///	 if process outputs modified.
        /// </remarks>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IQSubComponentManager Members

        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent whatsCreated = null;

            // define subcomponents here
            if (subComponentType == (int)BridgeLinkProcessSubComponent.Flowline)
            {
                var flowlineComp = new BridgeLinkFlowline(name);
                var flowlineAdapter = new BridgeLinkFlowlineAdapter(this);
                flowlineComp.Adapter = flowlineAdapter;
                whatsCreated = flowlineComp;
                // Advances the counter for every flowline created, including those made directly
                // through this method rather than CreateFlowline.
                _NextFlowlineNumber++;
            }
            else
                throw new ApplicationException("Invalid bridge link process sub component");

            if (whatsCreated != null)
                whatsCreated.SubComponentSubType = subComponentType;

            return whatsCreated;
        }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            // Do nothing
        }

        // Flowlines are created on demand by CreateFlowline, so there is no fixed configuration
        void IContainerComponent.CreateConfiguration()
        {
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            RemoveInvalidSubComponentProxies(typeof(BridgeLinkProcessSubComponent));
        }

        #endregion
        
        int _NextFlowlineNumber = 1;
    }

}
