/*
 * Shows a read-only, two-column tree (name and value) of a loaded field development project: its
 * field profile, project costs, component networks with their sub-components, inputs, costs and
 * links, and the calculated schedule. The public RefreshBrowser overloads share one pattern: a
 * null parent clears the tree first, while a non-null parent appends under that node, which is how
 * the project overload nests the others under one root. Most nodes carry the domain object they
 * show in Tag. The cell-style handler colours nodes from that Tag by lock state, and F5 rebuilds
 * the tree from the current project, using the Tags to restore expansion and focus. Component
 * inputs are read by reflection from an Adapter property, and a right-click copies a node's
 * subtree as tab-indented text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;

namespace RalnoTo.Questor.Presentation
{
    internal class frmProjectBrowser : QuestorForm
	{
		/// <summary>
		/// Tree control that holds every node this form builds; each AppendNode call passes an
		/// object array whose first entry fills the Object column and whose second, if present,
		/// fills the Value column.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList xtlBrowser;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchObject;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchValue;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Text shown in the Value column in place of a null value, used for null QValues and for
		/// null objects or properties read by reflection.
		/// </summary>
		private const string _nullText = "<null>";

		#region Construction/Destruction/Initialization

		/// <summary>
		/// Only builds the controls; callers go through the public constructor so the tree is never
		/// shown empty of a project.
		/// </summary>
		private frmProjectBrowser()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Builds the whole tree for the given project straight away, clearing first because no
		/// parent node is passed.
		/// </summary>
		public frmProjectBrowser(QFieldDevProject Project) : this()
		{
			RefreshBrowser(Project);
		}

		#endregion Construction/Destruction/Initialization

		#region Public Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>		
		protected override void Dispose( bool disposing )
		{
			// The designer-created components container is only disposed on an explicit Dispose,
			// not from the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		public void RefreshBrowser(QFieldDevComponent qfdc)
		{
			// A null parent makes the overload below clear the tree and add the component as a
			// top-level node.
			RefreshBrowser(qfdc, (TreeListNode)null);
		}
		public void RefreshBrowser(QFieldDevComponent qfdc, TreeListNode Parent)
		{
			// Clearing only when no parent is given lets callers nest this component under an
			// existing node without losing the rest of the tree.
			if (Parent == null)
				Reset();
			if (qfdc != null)
			{
				// Batches the node additions so the tree does not update between them; the same
				// Begin/End pair wraps the network overload.
				xtlBrowser.BeginUnboundLoad();
				// Starts the traversal with a one-element path holding just this component.
				TraverseComponents(new [] {qfdc}, Parent);
                xtlBrowser.EndUnboundLoad();
			}
		}
		public void RefreshBrowser(FieldDevelopmentNetwork[] NetworkList)
		{
			RefreshBrowser(NetworkList, (TreeListNode)null);
		}
		public void RefreshBrowser(FieldDevelopmentNetwork[] NetworkList, TreeListNode Parent)
		{
			// Null parent clears the tree; a null list then leaves it empty.
			if (Parent == null)
				Reset();
			if (NetworkList != null)
			{
				xtlBrowser.BeginUnboundLoad();
				foreach (FieldDevelopmentNetwork network in NetworkList)
				{
					// Each component is traversed as its own top-level path, in the order
					// ComponentsSorted returns, under the same parent.
					foreach (QFieldDevComponent qfdc in network.ComponentsSorted)
						TraverseComponents(new [] {qfdc}, Parent);
				}
                xtlBrowser.EndUnboundLoad();
			}
		}
		public void RefreshBrowser(ProductionProfile Profile)
		{
			RefreshBrowser(Profile, (TreeListNode)null);
		}
		public void RefreshBrowser(ProductionProfile Profile, TreeListNode Parent)
		{
			// With a null parent the tree is cleared and "Field level" becomes a top-level node.
			if (Parent == null)
				Reset();
			TreeListNode NewNode = xtlBrowser.AppendNode(new object[] {"Field level"}, Parent);
			// Tagging with the properties object lets the cell-style handler colour this node gold
			// when those properties are locked.
			NewNode.Tag = Profile.Properties;
			AddQValues(Profile.Properties, NewNode);
		}
        public void RefreshBrowser(Domain.Component.ProjectCosts.ProjectCosts projectCosts, TreeListNode parent)
        {
            // Same clear-or-append rule as the other overloads: a null parent resets the tree
            // first.
            if (parent == null)
                Reset();
            // The main node shows MCosts in the Value column and is tagged with the ProjectCosts
            // object, which the cell-style handler checks for a lock.
            var mainNode = xtlBrowser.AppendNode(new object[] { "Project costs", projectCosts.MCosts }, parent);
            mainNode.Tag = projectCosts;

            var propertiesNode = xtlBrowser.AppendNode(new object[] { "Properties" }, mainNode);
            propertiesNode.Tag = projectCosts.Properties;
            AddQValues(projectCosts.Properties, propertiesNode);

            // Pre- and post-sanction costs are added in that order as siblings beneath the main
            // costs node.
            AddSanctionCosts(projectCosts.PreSanctionCosts, "Pre-sanction costs", mainNode);
            AddSanctionCosts(projectCosts.PostSanctionCosts, "Post-sanction costs", mainNode);
        }
        public void RefreshBrowser(Schedule schedule, TreeListNode Parent)
        {
            // A null parent clears the tree even when the schedule then turns out to be null and
            // nothing is added.
            if (Parent == null)
                Reset();

            // Nothing is shown unless the schedule exists and has a main project component.
            if (schedule != null && schedule.MainProjectComponent() != null)
            {
                var mainNode = xtlBrowser.AppendNode(new object[] { "Scheduling" }, Parent);
                // Both this node and the "Field level" node below are tagged with the schedule's
                // properties, so both share that object's lock colouring.
                mainNode.Tag = schedule.Properties;

                var mainProjectNode = xtlBrowser.AppendNode(new object[] { "Field level" }, mainNode);
                mainProjectNode.Tag = schedule.Properties;

                // This Properties node gets no Tag, so it is never coloured and F5 cannot restore
                // its expanded state.
                var propertiesNode = xtlBrowser.AppendNode(new object[] { "Properties" }, mainProjectNode);
                AddQValues(schedule.Properties, propertiesNode);

                //Pre-sanction project costs
                if (schedule.PreSanctionCosts.Activities.Length > 0)
                {
                    // Created only when there is at least one pre-sanction activity, so an empty
                    // list adds no heading.
                    var preSactionCostsNode = xtlBrowser.AppendNode(new object[] { "Pre-sanction project costs" }, mainNode);
                    preSactionCostsNode.Tag = schedule.PreSanctionCosts;

                    foreach (IActivity activity in schedule.PreSanctionCosts.Activities)
                    {
                        // Each activity node is tagged with the activity itself and lists that
                        // activity's properties as children.
                        var activityNode = xtlBrowser.AppendNode(new object[] { activity.ActivityName }, preSactionCostsNode);
                        activityNode.Tag = activity;
                        AddQValues(activity.Properties, activityNode);
                    }
                }

                //Post-sanction project costs
                if (schedule.PostSanctionCosts.Activities.Length > 0)
                {
                    // Mirrors the pre-sanction block for post-sanction activities.
                    var postSactionCostsNode = xtlBrowser.AppendNode(new object[] { "Post-sanction project costs" }, mainNode);
                    postSactionCostsNode.Tag = schedule.PostSanctionCosts;

                    foreach (IActivity activity in schedule.PostSanctionCosts.Activities)
                    {
                        var activityNode = xtlBrowser.AppendNode(new object[] { activity.ActivityName }, postSactionCostsNode);
                        activityNode.Tag = activity;
                        AddQValues(activity.Properties, activityNode);
                    }
                }

                // Every schedule component becomes a child of the main Scheduling node, after the
                // cost activity headings.
                foreach(var component in schedule.AllComponents())
                {
                    var componentNode = xtlBrowser.AppendNode(new object[] { component.Name }, mainNode);
                    componentNode.Tag = component;

                    // Component-level links are shown with their from and to ends as "component
                    // name: activity name", plus link type and lag.
                    if (component.ComponentLink.Count > 0)
                    {
                        foreach (ComponentActivityLink compLink in component.ComponentLink)
                        {
                            var compLinkNode = xtlBrowser.AppendNode(new object[] { "Linked activity" }, componentNode);
                            xtlBrowser.AppendNode(new object[] { "Linked from", compLink.From.Component.Name + ": " + compLink.From.ActivityName }, compLinkNode);
                            xtlBrowser.AppendNode(new object[] { "Linked to", compLink.To.Component.Name + ": " + compLink.To.ActivityName }, compLinkNode);
                            xtlBrowser.AppendNode(new object[] { "Type", compLink.LinkType.ToString() }, compLinkNode);
                            xtlBrowser.AppendNode(new object[] { "Lag", compLink.Lag.ToString() }, compLinkNode);
                        }
                    }

                    // Each activity of the component gets its own node, tagged so the cell-style
                    // handler and F5 restore can find it.
                    foreach (Activity activityCalc in component.Activities)
                    {
                        var activityNode = xtlBrowser.AppendNode(new object[] { activityCalc.ActivityName }, componentNode);
                        activityNode.Tag = activityCalc;

                        // An activity has at most one link here; when it is null no link node is
                        // added.
                        Link calcLink = activityCalc.ActivityLink;

                        if(calcLink != null)
                        {
                            var calcLinkNode = xtlBrowser.AppendNode(new object[] { "Linked activity" }, activityNode);
                            xtlBrowser.AppendNode(new object[] { "Linked activity", calcLink.LinkedToActivity.Component.Name + ": " + calcLink.LinkedToActivity.ActivityName }, calcLinkNode);
                            xtlBrowser.AppendNode(new object[] { "Type", calcLink.LinkType.ToString() }, calcLinkNode);
                            xtlBrowser.AppendNode(new object[] { "Lag", calcLink.Lag.ToString() }, calcLinkNode);
                        }

                        // The activity's properties are appended after any link node, so the link
                        // appears first among its children.
                        AddQValues(activityCalc.Properties, activityNode);
                    }
                }
            }
        }
		public void RefreshBrowser(QFieldDevProject Project)
		{
			// A null parent makes the overload below clear the tree before building the project
			// root.
			RefreshBrowser(Project, (TreeListNode)null);
		}
		public void RefreshBrowser(QFieldDevProject Project, TreeListNode Parent)
		{
			if (Parent == null)
				Reset();
			// The root node is captioned with the project's "ProjectName" property and gets no
			// Tag.
			TreeListNode RootNode = xtlBrowser.AppendNode(new object[] {Project.FieldDevProfile.Properties["ProjectName"].ToString()}, Parent);
			// All four sections are added under the root in this order: field profile, project
			// costs, networks, then schedule.
			RefreshBrowser(Project.FieldDevProfile, RootNode);
			RefreshBrowser(Project.ProjectCost, RootNode);
			RefreshBrowser(Project.NetworkList.ToArray(), RootNode);
            // The cast assumes Scheduling, when not null, is a Schedule instance.
            Schedule schedule = (Schedule)Project.Scheduling;
     
            if (schedule != null)
            {
                // The schedule is calculated before it is displayed, so this refresh runs the
                // calculation on the domain object each time.
                schedule.Calculate();
                RefreshBrowser(schedule, RootNode);
            }

			// Only the root is expanded; every section below it starts collapsed unless F5
			// restores it.
			RootNode.Expanded = true;
		}
		#endregion Public Methods
		#region Private methods
		private void Reset()
		{
			// Removes every node, which is why the overloads only call it when building from the
			// top.
			xtlBrowser.ClearNodes();
		}

        private void AddSanctionCosts(SanctionProjectCosts sanctionCosts, string displayName, TreeListNode parent)
        {
            // The section node shows the section's ProjectCosts value in the Value column and is
            // tagged with the section for lock colouring.
            var sanctionNode = xtlBrowser.AppendNode(new object[] {displayName, sanctionCosts.ProjectCosts}, parent);
            sanctionNode.Tag = sanctionCosts;

            // Each cost item is listed with its cost, then its own properties beneath it.
            foreach (ProjectCostItem projectCost in sanctionCosts)
            {
                //Display the total cost of each item
                var newNode = xtlBrowser.AppendNode(new object[] {projectCost.Name, projectCost.Cost}, sanctionNode);
                newNode.Tag = projectCost;

                //Add the properties of each item
                AddQValues(projectCost.Properties, newNode);
            }
        }

        /// <summary>
        /// Adds one component and, recursively, its sub-components and decommissioning
        /// sub-components. qfdcStack is the path from the top component down to the current one;
        /// only its last entry is displayed, and the path grows by one for each nesting level.
        /// </summary>
        private void TraverseComponents(QFieldDevComponent[] qfdcStack, TreeListNode Parent)
		{
            int Size = qfdcStack.Length;
			if (Size > 0) 
			{
                // The last entry of the path is the component being added at this level.
                QFieldDevComponent qfdc = qfdcStack[Size - 1];
				TreeListNode NewNode = AppendComponentToList(qfdcStack, Parent);
				QFieldDevSubProject subproject = qfdc.SubProject;
				if (subproject != null)
				{ 
					TreeListNode SubComponentNode = xtlBrowser.AppendNode(new object[] {"Sub-components"}, NewNode);
					SubComponentNode.Tag = subproject;
					//Create components
                    QFieldDevComponent[] NextQfdcStack = new QFieldDevComponent[Size + 1];
                    qfdcStack.CopyTo(NextQfdcStack, 0);
					foreach (QFieldDevComponent subQfdc in subproject.Components)
					{
                        NextQfdcStack[Size] = subQfdc; 
                        // Reusing the same array for every sibling is possible because the
                        // recursive call copies it before extending it further.
                        TraverseComponents(NextQfdcStack, SubComponentNode);
					}
				}
                // Decommissioning sub-components are traversed the same way as ordinary ones,
                // under their own heading after them.
                QFieldDevSubProject decommSubProject = qfdc.DecommSubProject;

                if (decommSubProject != null)
                {
                    TreeListNode SubComponentNode = xtlBrowser.AppendNode(new object[] { "Decomm sub-components" }, NewNode);
                    SubComponentNode.Tag = decommSubProject;
                    //Create components
                    QFieldDevComponent[] NextQfdcStack = new QFieldDevComponent[Size + 1];
                    qfdcStack.CopyTo(NextQfdcStack, 0);
                    foreach (QFieldDevComponent subQfdc in decommSubProject.Components)
                    {
                        NextQfdcStack[Size] = subQfdc;
                        TraverseComponents(NextQfdcStack, SubComponentNode);
                    }
                }
            }
		}
		/// <summary>
		/// Creates the node for the last component in the path and its detail children: properties,
		/// costs, inputs, decommissioning properties and costs, and links. Which sections appear
		/// depends on the interfaces the component implements, checked one by one with as-casts.
		/// Returns null only when the path is empty.
		/// </summary>
		private TreeListNode AppendComponentToList(QFieldDevComponent[] qfdcStack, TreeListNode Parent)
		{
			TreeListNode NewNode = null;
			int Size = qfdcStack.Length;
			if (Size > 0) 
			{
				QFieldDevComponent qdc = qfdcStack[Size - 1];
				String simpleAlias = qdc.Alias;
				string strID = qdc.Name + " - " + qdc.ID;
				// The Object column reads alias, then the runtime class name in brackets; the
				// Value column holds name and ID joined by " - ".
				NewNode = xtlBrowser.AppendNode(new object[] {simpleAlias + " - " + "[" + qdc.GetType().Name + "]", strID}, Parent);
				NewNode.Tag = qdc;
				//add property node to tree
				IQTechnicalEngine qdcProperty = qdc as IQTechnicalEngine;
				// Only components implementing IQTechnicalEngine get a Properties node.
				if (qdcProperty != null)
				{
					TreeListNode NewPropertyNode = xtlBrowser.AppendNode(new object[] {"Properties"}, NewNode);
					NewPropertyNode.Tag = qdcProperty.Properties;
					AddQValues(qdcProperty.Properties, NewPropertyNode);
				}
                IQCostEngine qdcCosts = qdc as IQCostEngine;
				if (qdcCosts != null)
				{
					TreeListNode NewCostsNode = xtlBrowser.AppendNode(new object[] {"Costs"}, NewNode);
					NewCostsNode.Tag = qdcCosts;
					// The cost tree is walked from its root cost value, recursively through line
					// items.
					AddCosts(qdcCosts.RootCostValue, NewCostsNode);
				}
				// Inputs are added for every component, but AddInputs only adds a node when the
				// component's type has an Adapter property.
				AddInputs(qdc, NewNode);
                IQDecommTechnicalEngine qdcdProperty = qdc as IQDecommTechnicalEngine;
                // A component can implement several of these interfaces, and each one adds its own
                // section, so a node may show both normal and decommissioning data.
                if (qdcdProperty != null)
                {
                    TreeListNode NewPropertyNode = xtlBrowser.AppendNode(new object[] { "Decomm properties"}, NewNode);
                    NewPropertyNode.Tag = qdcdProperty;
                    AddQValues(qdcdProperty.Properties, NewPropertyNode);
                }
                IQDecommCostEngine qdcdCosts = qdc as IQDecommCostEngine;
                if (qdcdCosts != null)
                {
                    TreeListNode NewCostsNode = xtlBrowser.AppendNode(new object[] { "Decomm costs"}, NewNode);
                    NewCostsNode.Tag = qdcdCosts;
                    AddCosts(qdcdCosts.RootCostValue, NewCostsNode);
                }
                IQDecommDefaultCostEngine qddforCosts = qdc as IQDecommDefaultCostEngine;
                if (qddforCosts != null)
                {
                    TreeListNode NewCostsNode = xtlBrowser.AppendNode(new object[] { "Default decomm costs"}, NewNode);
                    NewCostsNode.Tag = qddforCosts;
                    AddCosts(qddforCosts.RootCostValue, NewCostsNode);
                }
				// Link headings are added only when there is at least one link in that direction.
				if (qdc.InboundLinks.Count > 0)
				{
					TreeListNode InboundLinks = xtlBrowser.AppendNode(new object[] {"Inbound links"}, NewNode);
					InboundLinks.Tag = qdc.InboundLinks;
					AddLinks(qdc.InboundLinks, InboundLinks);
				}
				if (qdc.OutboundLinks.Count > 0)
				{
					TreeListNode OutboundLinks = xtlBrowser.AppendNode(new object[] {"Outbound links"}, NewNode);
					OutboundLinks.Tag = qdc.OutboundLinks;
					AddLinks(qdc.OutboundLinks, OutboundLinks);
				}
			}
			return NewNode;
		}
		/// <summary>
		/// Appends one child per QValue in the collection, showing name and a formatted value. A
		/// non-null value is its string form, followed by the unit abbreviation unless the unit is
		/// dimensionless, and for enums by the integer in brackets; for example a value 3 with unit
		/// abbreviation "m" shows as "3 m". A null collection adds nothing.
		/// </summary>
		private void AddQValues(QProperties Properties, TreeListNode Parent)
		{
			if (Properties != null)
			{
                foreach (QValue qv in Properties)
				{
					string strValue = _nullText;
					if (!qv.IsNull)
					{
						strValue = qv.ToString();
						if (qv.QUnit.ID != QUnitID.Dimensionless_Dimensionless)
							strValue = strValue + " " + qv.QUnit.Abbr;
                        if (qv.IsEnum)
                            strValue += " (" + qv.ToInt().ToString() + ")";
					}
					TreeListNode NewNode = xtlBrowser.AppendNode(new object[] {qv.Name, strValue}, Parent);
					// Tagging each value lets the cell-style handler mark locked values in white
					// on red.
					NewNode.Tag = qv;
				}
			}
		}

        /// <summary>
        /// Adds a node for one cost value and recurses into its line items, so the cost breakdown
        /// appears as nested nodes. The Value column starts with the cost (empty if it has none),
        /// then a bracketed detail depending on the cost type.
        /// </summary>
        private void AddCosts(QCostValue costValue, TreeListNode parent)
		{
			if (costValue != null)
			{
				string value = string.Empty;
				if (costValue.CostValue != null)
				{
					value = costValue.CostValue.ToString();
				}
                // Example for UnitRateQuantity: a cost of 500 with quantity 50, unit abbreviation
                // "t" and unit rate 10 shows "500 (50 t x 10)". Types not listed here add no
                // bracketed detail.
                switch (costValue.Type)
                {
                    case QCostValue.QCostValueType.UnitRateQuantity:
                        value += " (" + costValue.Quantity + " " + costValue.QuantityUnit.Abbr + " x " + costValue.UnitRate + ")";
                        break;
                    case QCostValue.QCostValueType.QuantityOnly:
                        value += " (" + costValue.Quantity + " " + costValue.QuantityUnit.Abbr + ")";
                        break;
                    case QCostValue.QCostValueType.Percent:
                        value += " (" + costValue.Percentage + " % of " + costValue.PercentageOf + ")";
                        break;
                    case QCostValue.QCostValueType.CapexPercentage:
                        value += " (" + costValue.CapexPercentage + " % of " + costValue.CapexCost + ")";
                        break;
                }

                // The Object column shows the display name with the internal name in brackets.
                string key = string.Format("{0} ({1})", costValue.DisplayName, costValue.Name);
				// The cost value is passed as the node's Tag through this AppendNode overload,
				// which the cell-style handler uses for lock colouring.
				TreeListNode NewNode = xtlBrowser.AppendNode(new object[] { key, value}, parent, costValue);
				// Line items are added as children of this cost node, to any depth.
				foreach (QCostValue lineItem in costValue.LineItems.Values)
				{
                    AddCosts(lineItem, NewNode);
				}
			}
		}
		/// <summary>
		/// Looks for a property named "Adapter" on the component's runtime type, public or not, and
		/// if found shows its value's readable properties under an "Inputs" node. Any exception
		/// while reading it becomes a "Failure getting inputs" child holding the exception text
		/// instead of stopping the refresh.
		/// </summary>
		private void AddInputs(QFieldDevComponent component, TreeListNode parent)
		{
            PropertyInfo adapterProp = GetTypeProperties(component.GetType()).FirstOrDefault(p => p.Name == "Adapter");

			if (adapterProp != null)
			{
                TreeListNode NewNode = xtlBrowser.AppendNode(new object[] { "Inputs" }, parent);
                try
                {
                    // The getter's declared return type, not the runtime type of the value,
                    // decides which properties are listed.
                    var adapterProperty = adapterProp.GetGetMethod(true).ReturnType;
                    // Reads the property through InvokeMember, whose flags include non-public
                    // members so a private Adapter can still be read.
                    var adapterInstance = adapterProp.DeclaringType.InvokeMember("Adapter", _inputAdapterPropertyBinding, null, component, null);
                    NewNode.Tag = adapterInstance;
                    BuildPropertyTreeForObject(adapterProperty, adapterInstance, NewNode);
                }
                catch (Exception ex)
                {
                    xtlBrowser.AppendNode(new object[] {"Failure getting inputs", ex.ToString()}, NewNode);
                }
			}            
		}

        /// <summary>
        /// Fills objNode with one child per readable property of objType read from objInstance.
        /// Properties typed as an interface, or whose type is named like QStream, become sub-trees
        /// when that type has properties; all others become leaf nodes with a text value. A null
        /// instance is shown as the null text in the node's own Value column.
        /// </summary>
        private void BuildPropertyTreeForObject(Type objType, object objInstance, TreeListNode objNode)
        {
            if (objInstance == null)
            {
                objNode.SetValue(1, _nullText);
                return;
            }

            // GetProperty makes InvokeMember read the property, and NonPublic lets it reach
            // private ones.
            const BindingFlags propertyBinding = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty;

            var inputProperties = GetTypeProperties(objType);
            foreach (PropertyInfo property in inputProperties)
            {
                // Write-only properties are skipped because there is nothing to show.
                if (!property.CanRead)
                    continue;

                string sName = property.Name;
                Type propType = property.PropertyType;
                var propertyProperties = GetTypeProperties(propType);

                // The QStream test compares type names, so a different type with the same name
                // also takes this branch.
                if ((propType.IsInterface || propType.Name == typeof(QStream).Name) && propertyProperties.Length > 0)
                {
                    TreeListNode propNode = xtlBrowser.AppendNode(new object[] { sName }, objNode);
                    try
                    {
                        // Exceptions from a getter come back wrapped by InvokeMember, so the inner
                        // exception is the one reported below.
                        var propInstance = property.DeclaringType.InvokeMember(sName, propertyBinding, null, objInstance, null);
                        BuildPropertyTreeForObject(propType, propInstance, propNode);
                    }
                    catch (Exception ex)
                    {
                        var inner = ex.InnerException ?? ex;
                        xtlBrowser.AppendNode(new object[] { "Failure getting property", inner.ToString() }, propNode);
                    }
                }
                else
                {
                    try
                    {
                        // Indexed properties are skipped silently because they cannot be read
                        // without arguments.
                        if (property.GetIndexParameters().Length == 0)
                        {
                            object propValue = property.DeclaringType.InvokeMember(sName, propertyBinding, null, objInstance, null);
                            string strValue;
                            if (propValue == null)
                                strValue = _nullText;
                            else if (!(propValue is string) && propValue is System.Collections.IEnumerable)
                            {
                                var propValueEnum = (System.Collections.IEnumerable)propValue;
                                if (propValueEnum.GetEnumerator() == null)
                                    strValue = "IEnumerable.GetEnumerator is null";
                                else
                                {
                                    strValue = "[";
                                    // Entries are joined with a trailing ";" each: a list holding
                                    // 1 and 2 shows as "[1;2;]", an empty one as "[]".
                                    foreach (object propEntry in propValueEnum)
                                    {
                                        strValue += propEntry + ";";
                                    }
                                    strValue += "]";
                                }
                            }
                            else
                                strValue = propValue.ToString();
                            // The leaf is tagged with the PropertyInfo, not the value, so it is
                            // never lock-coloured.
                            xtlBrowser.AppendNode(new object[] { sName, strValue }, objNode, property);
                        }
                    }
                    catch(Exception ex)
                    {
                        var inner = ex.InnerException ?? ex;
                        // A failed read still adds a row under the property's name, holding the
                        // error text as its value.
                        xtlBrowser.AppendNode(new object[] { sName, string.Format("Failed to read property: {0}", inner.ToString()) }, objNode);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the properties to list for a type. For an interface, GetProperties does not
        /// include members of inherited interfaces, so the interface and all its base interfaces
        /// are combined; for a class, public and non-public instance properties are returned.
        /// </summary>
        private static PropertyInfo[] GetTypeProperties(Type type)
        {
            if (type.IsInterface)
            {
                return new Type[] { type }.Concat(type.GetInterfaces()).SelectMany(i => i.GetProperties()).ToArray();
            }
            return type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

		/// <summary>
		/// Each linked component is shown with its alias and ID and tagged, so it gets the same
		/// lock colouring as a component node. A null collection adds nothing.
		/// </summary>
		private void AddLinks(IEnumerable<QFieldDevComponent> Links, TreeListNode Parent)
		{
			if (Links != null)
			{
				foreach (QFieldDevComponent qfdc in Links)
				{
					TreeListNode NewNode = xtlBrowser.AppendNode(
						new object[] {qfdc.Alias, qfdc.ID}, Parent);
					NewNode.Tag = qfdc;
				}
			}
		}

		/// <summary>
		/// Appends the node's text to CopyData, then that of every descendant depth-first, one line
		/// per node with columns separated by a tab. Indentation is Level minus one tabs, so levels
		/// 0 and 1 get none and level 3 gets two.
		/// </summary>
		private void CopyItemToClipboard(TreeListNode theNode, int Level, ref string CopyData)
		{
			string copyItem = null;
			string mvarTab = "\t";
			if (Level > 0)
			{
				for (int loop = 1; loop < Level; loop++)
				{
					copyItem = copyItem + mvarTab;
				}
			}
			// A null cell adds nothing, so a node with no Value entry produces just its name with
			// no trailing tab.
			if (theNode.GetValue(0) != null)
			{
				copyItem = copyItem + theNode.GetValue(0).ToString();
			}
			if (theNode.GetValue(1) != null)
			{
				copyItem = copyItem + mvarTab + theNode.GetValue(1).ToString();
			}
			// CopyData is passed by reference so every level of the recursion appends to the same
			// string.
			CopyData = CopyData + copyItem +Environment.NewLine;
			if (theNode.HasChildren)
			{
				foreach (TreeListNode childNode in theNode.Nodes)
				{
					CopyItemToClipboard(childNode, Level + 1, ref CopyData);
				}
			}
		}
		#endregion Private methods
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.xtlBrowser = new DevExpress.XtraTreeList.TreeList();
			this.lchObject = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.xtlBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// xtlBrowser
			// 
			this.xtlBrowser.Appearance.Empty.BackColor = Color.White;
			this.xtlBrowser.Appearance.Empty.ForeColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlBrowser.Appearance.Empty.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.Empty.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.EvenRow.BackColor = Color.Lavender;
			this.xtlBrowser.Appearance.EvenRow.ForeColor = Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlBrowser.Appearance.EvenRow.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.EvenRow.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.FocusedCell.BackColor = Color.MediumBlue;
			this.xtlBrowser.Appearance.FocusedCell.ForeColor = Color.White;
			this.xtlBrowser.Appearance.FocusedCell.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.FocusedCell.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.FocusedRow.BackColor = Color.MediumBlue;
			this.xtlBrowser.Appearance.FocusedRow.ForeColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlBrowser.Appearance.FocusedRow.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.FocusedRow.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.FooterPanel.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(204)), ((System.Byte)(187)));
			this.xtlBrowser.Appearance.FooterPanel.ForeColor = Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlBrowser.Appearance.FooterPanel.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.FooterPanel.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.GroupButton.BackColor = Color.Lavender;
			this.xtlBrowser.Appearance.GroupButton.ForeColor = Color.DarkBlue;
			this.xtlBrowser.Appearance.GroupButton.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.GroupButton.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.GroupFooter.BackColor = Color.FromArgb(((System.Byte)(223)), ((System.Byte)(214)), ((System.Byte)(197)));
			this.xtlBrowser.Appearance.GroupFooter.ForeColor = Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlBrowser.Appearance.GroupFooter.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.GroupFooter.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.HeaderPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.xtlBrowser.Appearance.HeaderPanel.ForeColor = Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlBrowser.Appearance.HeaderPanel.Options.UseFont = true;
			this.xtlBrowser.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.HideSelectionRow.BackColor = Color.MediumBlue;
			this.xtlBrowser.Appearance.HideSelectionRow.ForeColor = Color.White;
			this.xtlBrowser.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.HorzLine.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(204)), ((System.Byte)(187)));
			this.xtlBrowser.Appearance.HorzLine.ForeColor = Color.FromArgb(((System.Byte)(162)), ((System.Byte)(141)), ((System.Byte)(104)));
			this.xtlBrowser.Appearance.HorzLine.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.HorzLine.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.OddRow.BackColor = Color.White;
			this.xtlBrowser.Appearance.OddRow.ForeColor = Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlBrowser.Appearance.OddRow.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.OddRow.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.Preview.BackColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlBrowser.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.xtlBrowser.Appearance.Preview.ForeColor = Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.xtlBrowser.Appearance.Preview.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.Preview.Options.UseFont = true;
			this.xtlBrowser.Appearance.Preview.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.Row.BackColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlBrowser.Appearance.Row.ForeColor = Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlBrowser.Appearance.Row.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.Row.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.SelectedRow.BackColor = Color.MediumBlue;
			this.xtlBrowser.Appearance.SelectedRow.ForeColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlBrowser.Appearance.SelectedRow.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.SelectedRow.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.TreeLine.BackColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlBrowser.Appearance.TreeLine.ForeColor = Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.xtlBrowser.Appearance.TreeLine.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.TreeLine.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.VertLine.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(204)), ((System.Byte)(187)));
			this.xtlBrowser.Appearance.VertLine.ForeColor = Color.FromArgb(((System.Byte)(162)), ((System.Byte)(141)), ((System.Byte)(104)));
			this.xtlBrowser.Appearance.VertLine.Options.UseBackColor = true;
			this.xtlBrowser.Appearance.VertLine.Options.UseForeColor = true;
			this.xtlBrowser.Appearance.VertLine.Options.UseTextOptions = true;
			this.xtlBrowser.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.xtlBrowser.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.lchObject,
            this.lchValue});
			this.xtlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtlBrowser.LookAndFeel.UseDefaultLookAndFeel = false;
			this.xtlBrowser.LookAndFeel.UseWindowsXPTheme = true;
			this.xtlBrowser.Location = new Point(0, 0);
			this.xtlBrowser.Name = "xtlBrowser";
			this.xtlBrowser.OptionsCustomization.AllowFilter = false;
			this.xtlBrowser.OptionsView.EnableAppearanceEvenRow = true;
			this.xtlBrowser.OptionsView.EnableAppearanceOddRow = true;
			this.xtlBrowser.OptionsView.ShowHorzLines = false;
			this.xtlBrowser.OptionsView.ShowIndicator = false;
			this.xtlBrowser.OptionsView.ShowRoot = false;
			this.xtlBrowser.Size = new System.Drawing.Size(640, 414);
			this.xtlBrowser.TabIndex = 0;
			this.xtlBrowser.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.xtlBrowser_NodeCellStyle);
			this.xtlBrowser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlBrowser_MouseDown);
			// 
			// lchObject
			// 
			this.lchObject.Caption = "Object";
			this.lchObject.FieldName = "treeListColumn1";
			this.lchObject.Name = "lchObject";
			this.lchObject.OptionsColumn.AllowFocus = false;
			this.lchObject.OptionsColumn.AllowMove = false;
			this.lchObject.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.lchObject.OptionsColumn.ReadOnly = true;
			this.lchObject.OptionsColumn.ShowInCustomizationForm = false;
			this.lchObject.VisibleIndex = 0;
			// 
			// lchValue
			// 
			this.lchValue.Caption = "Value";
			this.lchValue.FieldName = "treeListColumn2";
			this.lchValue.Name = "lchValue";
			this.lchValue.OptionsColumn.AllowFocus = false;
			this.lchValue.OptionsColumn.AllowMove = false;
			this.lchValue.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.lchValue.OptionsColumn.ReadOnly = true;
			this.lchValue.OptionsColumn.ShowInCustomizationForm = false;
			this.lchValue.VisibleIndex = 1;
			// 
			// frmProjectBrowser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 414);
			this.Controls.Add(this.xtlBrowser);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProjectBrowser";
			this.ShowInTaskbar = false;
			this.Text = "QUE$TOR project browser";
			this.Load += new System.EventHandler(this.frmProjectBrowser_Load);
			this.Closed += new System.EventHandler(this.frmProjectBrowser_Closed);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmProjectBrowser_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.xtlBrowser)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Restores the window position and size saved under the "ProjectBrowser" key, the same key
		/// the Closed handler writes.
		/// </summary>
		private void frmProjectBrowser_Load(object sender, System.EventArgs e)
		{
			QSettings Settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
			// The form is hidden while the saved location and size are applied and shown again
			// afterwards.
			Visible = false;
			Settings.GetFormLocationAndSizeSettings(this, FormStartPosition.WindowsDefaultLocation, "ProjectBrowser"); 
			Visible = true;
		}

		private void frmProjectBrowser_Closed(object sender, System.EventArgs e)
		{
			// Saves the current position and size under the same key the Load handler reads and
			// writes the user settings file.
			QSettings Settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
			Settings.SetFormLocationAndSizeSettings(this, "ProjectBrowser");
			Settings.WriteSettings();
		}

        /// <summary>
        /// Yields every node in the list and all their descendants in depth-first pre-order: a node
        /// comes before its children. It runs lazily, so the tree is read only as the caller
        /// enumerates.
        /// </summary>
        private IEnumerable<TreeListNode> GetNodesRecursive(TreeListNodes nodeList)
        {
            foreach (TreeListNode tln in nodeList.OfType<TreeListNode>())
            {
                yield return tln;

                var recursiveList = GetNodesRecursive(tln.Nodes);
                foreach (TreeListNode tlnsubnode in recursiveList)
                    yield return tlnsubnode;
            }
        }

		/// <summary>
		/// F5 rebuilds the whole tree from the current project while trying to keep the view: it
		/// records the Tags of expanded nodes, the focused node's Tag and the top visible index,
		/// rebuilds, then reapplies them to the new nodes.
		/// </summary>
		private void frmProjectBrowser_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
                // ToList takes the snapshot now; the lazy sequence would otherwise be read after
                // the tree was cleared.
                var nodesExpanded = GetNodesRecursive(this.xtlBrowser.Nodes).Where(n => n.Expanded && n.Tag != null).Select(n => n.Tag).ToList();

                // This assumes a node has focus when F5 is pressed.
                var currentSelectedObject = this.xtlBrowser.FocusedNode.Tag;
                var topVisibleIndex = this.xtlBrowser.TopVisibleNodeIndex;

                QFieldDevProject theProject = DomainManager.Instance().Project;
                // With no current project the tree is left as it was, and the restore below
                // reapplies state to the existing nodes.
                if (theProject != null)
                    RefreshBrowser(theProject);

                foreach (TreeListNode node in GetNodesRecursive(this.xtlBrowser.Nodes))
                {
                    if(node.Tag != null)
                    {
                        // Matching is by the Tag objects themselves, so state comes back only for
                        // nodes whose domain objects survive the rebuild; nodes without a Tag
                        // always start collapsed.
                        if (nodesExpanded.Contains(node.Tag))
                            node.Expanded = true;

                        // Reference comparison: if several nodes share the same Tag, the last one
                        // found takes focus.
                        if(node.Tag == currentSelectedObject)
                            this.xtlBrowser.FocusedNode = node;
                    }
                }

                this.xtlBrowser.TopVisibleNodeIndex = topVisibleIndex;
			}
		}

		/// <summary>
		/// Colours a row from the type and lock state of its Tag, testing types in a fixed order
		/// where the first match decides. Locked containers and components get a gold background, a
		/// locked QValue white text on firebrick, and a cost value with any of its lock flags set
		/// white on red. Rows whose Tag matches none of these types keep the default look.
		/// </summary>
		private void xtlBrowser_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			object nodeValues = e.Node.Tag;

            QFieldDevComponent qcomp = nodeValues as QFieldDevComponent;
            if (qcomp != null)
            {
                if (qcomp.IsLocked())
                    e.Appearance.BackColor = Color.Gold;
            }
            else
            {
                QValue qval = nodeValues as QValue;
                if (qval != null)
                {
                    if (qval.IsLocked)
                    {
                        e.Appearance.BackColor = Color.Firebrick;
                        e.Appearance.ForeColor = Color.White;
                    }
                }
                else
                {
                    QProperties qprops = nodeValues as QProperties;
                    if (qprops != null)
                    {
                        if (qprops.IsLocked)
                            e.Appearance.BackColor = Color.Gold;
                    }
                    else
                    {
                        QProject qfdp = nodeValues as QProject;
                        if (qfdp != null)
                        {
                            if (qfdp.IsLocked)
                                e.Appearance.BackColor = Color.Gold;
                        }
                        else
                        {
                            QCostValue qcv = nodeValues as QCostValue;
                            if (qcv != null)
                            {
                                // Any single lock flag on the cost value is enough to colour it.
                                if (qcv.LockCapexCost || qcv.LockCapexPercentage || qcv.LockManHourCostTerrainFactor || qcv.LockManHoursPerUnit || qcv.LockProductivityTerrainFactor ||
                                    qcv.LockQuantity || qcv.LockTotal || qcv.LockUnitRate || qcv.LockUnitRatePerManHour)
                                {
                                    e.Appearance.BackColor = Color.Red;
                                    e.Appearance.ForeColor = Color.White;
                                }
                            }
                            else
                            {
                                Schedule sched = nodeValues as Schedule;
                                if (sched != null)
                                {
                                    if (sched.IsLocked)
                                        e.Appearance.BackColor = Color.Gold;
                                }
                                else
                                {
                                    RalnoTo.Questor.Domain.Scheduling.Component comp = nodeValues as RalnoTo.Questor.Domain.Scheduling.Component;
                                    if (comp != null)
                                    {
                                        if (comp.IsLocked)
                                            e.Appearance.BackColor = Color.Gold;
                                    }
                                    else
                                    {
                                        // Activity is tested before IActivity, so an object
                                        // matching both is handled by this branch.
                                        Activity activity = nodeValues as Activity;
                                        if (activity != null)
                                        {
                                            if (activity.IsLocked)
                                                e.Appearance.BackColor = Color.Gold;
                                        }
                                        else
                                        {
                                            ProjectCostsSchedule projectSchedule = nodeValues as ProjectCostsSchedule;
                                            if (projectSchedule != null)
                                            {
                                                if (projectSchedule.IsLocked)
                                                    e.Appearance.BackColor = Color.Gold;
                                            }
                                            else
                                            {
                                                IActivity iActivity = nodeValues as IActivity;
                                                if (iActivity != null)
                                                {
                                                    if (iActivity.IsLocked)
                                                        e.Appearance.BackColor = Color.Gold;
                                                }
                                                else
                                                {
                                                    Domain.Component.ProjectCosts.ProjectCosts projectCosts = nodeValues as Domain.Component.ProjectCosts.ProjectCosts;
                                                    if (projectCosts != null)
                                                    {
                                                        if (projectCosts.IsLocked)
                                                            e.Appearance.BackColor = Color.Gold;
                                                    }
                                                    else
                                                    {
                                                        SanctionProjectCosts spc = nodeValues as SanctionProjectCosts;
                                                        if (spc != null)
                                                        {
                                                            if (spc.IsLocked)
                                                                e.Appearance.BackColor = Color.Gold;
                                                        }
                                                        else
                                                        {
                                                            ProjectCostItem pci = nodeValues as ProjectCostItem;
                                                            if (pci != null)
                                                            {
                                                                // A cost item is coloured from the lock state of its
                                                                // properties, not from a flag on the item.
                                                                if (pci.Properties.IsLocked)
                                                                    e.Appearance.BackColor = Color.Gold;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
		}

		/// <summary>
		/// On a right-click, focuses the node under the pointer and offers a copy command; clicks
		/// on empty space show no menu.
		/// </summary>
		private void xtlBrowser_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ContextMenu popUpMenu = new ContextMenu();
				//Do a right-click selection on a row
				System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
                TreeListHitInfo TheHit = xtlBrowser.CalcHitInfo(point);
				if (TheHit.Node != null)
				{
					// Focusing the clicked node matters because the copy command works on the
					// focused node.
					xtlBrowser.FocusedNode = TheHit.Node;
					// Present Copy option
					MenuItem menuItemCopy = new MenuItem("Copy to clipboard", new EventHandler(this.ContextMenu_CopyData_Click));
					popUpMenu.MenuItems.Add(menuItemCopy);
				} // if theHit.Node
				
				if (popUpMenu.MenuItems.Count > 0)
				{
					popUpMenu.Show(xtlBrowser, new System.Drawing.Point(e.X, e.Y));
				}
			}
		}

		/// <summary>
		/// Copies the focused node and its whole subtree, starting at level 0 so the focused node
		/// has no indent, and puts the text on the clipboard in one call.
		/// </summary>
		private void ContextMenu_CopyData_Click(object sender, System.EventArgs e)
		{
			string CopyData = null;
			if (xtlBrowser.FocusedNode != null)
			{
				CopyItemToClipboard(xtlBrowser.FocusedNode, 0, ref CopyData);
				QClipboard.SetText(CopyData);
			}
		}

        /// <summary>
        /// Flags for reading the Adapter property: instance members, public or not, with
        /// GetProperty so InvokeMember performs a property read.
        /// </summary>
        private const System.Reflection.BindingFlags _inputAdapterPropertyBinding
            = System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.Public |
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.GetProperty;
    }
}
