/*
 * Handles two jobs of the schematic editor form: copying links, with the components they carry,
 * onto duplicated nodes, and turning schematic toolbar clicks into new nodes or drawing modes. The
 * duplication methods share one dictionary keyed by original component ID. Each entry holds the
 * original and its copy, so a component reached through several links is copied once and later
 * links can find its copy. Project links are created before canvas links are drawn, and text
 * properties and Opex keys that mention an old ID are then rewritten to the new one. Each toolbar
 * handler first unpushes the other buttons on its bar, reads the checked items of its drop-down
 * option menus to choose an image entry, and hands schMain a new node tagged with the button's
 * tag; the menu click handlers at the end keep the checked states those handlers read, either as
 * independent toggles or as one-of-many choices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using static RalnoTo.Questor.Lng.MarineInfrastructure;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Represents the Schematic edit window.
    /// </summary>
    internal partial class frmSchematic : QuestorForm
    {
        /// <summary>
        /// Copies each component carried by originalLink that the dictionary has not seen yet. Each
        /// copy is registered with the project and with duplicateLink's content, recorded in
        /// duplicateComponents, and linked in the project between the two components at the ends of
        /// duplicateLink; duplicateLink is redrawn at the end. duplicateLink must already exist on
        /// the canvas and carry an ILinkContent tag.
        /// </summary>
        private void DuplicatePipelineLink(LinkConnection originalLink, LinkConnection duplicateLink, Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
        {

            // Both links keep their content in Tag; a link whose Tag is not an ILinkContent fails
            // this cast with InvalidCastException.
            ILinkContent originalLinkContent = (ILinkContent)originalLink.Tag;
            ILinkContent duplicateLinkContent = (ILinkContent)duplicateLink.Tag;

            // Both end components are read from duplicateLink's nodes, so the copies created below
            // attach to the duplicate link's ends rather than to originalLink's ends.
            QFieldDevComponent originalStartComponent = (QFieldDevComponent)duplicateLink.StartNode.Tag;
            QFieldDevComponent originalEndComponent = (QFieldDevComponent)duplicateLink.EndNode.Tag;

            foreach (QFieldDevComponent component in originalLinkContent.All.Components)
            {
                // Components already in the dictionary were copied while an earlier link was
                // handled and are skipped here, so a component shared by several links is not
                // copied a second time.
                if (!duplicateComponents.ContainsKey(component.ID))
                {
                    // The domain manager builds the copy, which is then added to the project and
                    // to the duplicate link's content below.
                    QFieldDevComponent duplicatedComponent = _domainManager.CreateDuplicateComponent(component);

                    //SetFlowType is needed because IComponentPipeline.CopyFrom doesn't handle FlowType
                    IComponentPipeline duplicateComponentPipeline = duplicatedComponent as IComponentPipeline;
                    if (duplicateComponentPipeline != null)
                    {
                        duplicateComponentPipeline.SetFlowType(duplicateComponentPipeline.FlowType());
                    }
                    // The copy is added to the project before any link to it is created, since
                    // CreateLink below connects it to other project components.
                    _qproject.AddComponent(duplicatedComponent);
                    duplicateLinkContent.Add(duplicatedComponent);
                    Tuple<QFieldDevComponent, QFieldDevComponent> component1 = new Tuple<QFieldDevComponent, QFieldDevComponent>(component, duplicatedComponent);
                    // Dictionary.Add throws on a repeated key; the ContainsKey check above keeps
                    // each original ID added only once.
                    duplicateComponents.Add(component.ID, component1);

                    // Keeps the original flow direction. If the component's first inbound link is
                    // the component at originalLink's start, the copy is wired start, copy, end;
                    // otherwise it is wired end, copy, start. For example, with originalLink drawn
                    // from A to B and the pipeline fed from A, the copy gets project links A2 to
                    // copy and copy to B2, where A2 and B2 sit at duplicateLink's ends. The
                    // component needs at least one inbound link for index 0 to exist.
                    if (component.InboundLinks[0] == (QFieldDevComponent)originalLink.StartNode.Tag)
                    {
                        _qproject.CreateLink(originalStartComponent, duplicatedComponent);
                        _qproject.CreateLink(duplicatedComponent, originalEndComponent);
                    }
                    else
                    {
                        _qproject.CreateLink(originalEndComponent, duplicatedComponent);
                        _qproject.CreateLink(duplicatedComponent, originalStartComponent);
                    }
                }
            }
            // Redraws the duplicate link so it reflects the components just added to its content.
            this.RefreshLink(duplicateLink);
        }


        /// <summary>
        /// Recreates a link that carries no components, first in the project and then on the
        /// canvas, between the copies of its end components where copies exist. Once both ends have
        /// been copied, it rewrites each copy's references to the other end's ID. newStart and
        /// newEnd are the canvas nodes the new diagram link is drawn between.
        /// </summary>
        private void DuplicateNonComponentContainingLink(LinkConnection originalLink, Node newStart, Node newEnd, Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
        {
            QFieldDevComponent duplicatedStart, duplicatedEnd, originalDestinationComponent, originalSourceComponent;

            // Works out the flow direction from the project's outbound links. When the start
            // component's outbound links contain the end component, the start component is stored
            // as originalDestinationComponent and the end as originalSourceComponent; otherwise
            // the roles are swapped. The pair is then used in that order as link start and link
            // end below.
            if (((QFieldDevComponent)originalLink.StartNode.Tag).OutboundLinks.Contains((QFieldDevComponent)originalLink.EndNode.Tag))
            {
                originalDestinationComponent = (QFieldDevComponent)originalLink.StartNode.Tag;
                originalSourceComponent = (QFieldDevComponent)originalLink.EndNode.Tag;
            }
            else
            {
                originalDestinationComponent = (QFieldDevComponent)originalLink.EndNode.Tag;
                originalSourceComponent = (QFieldDevComponent)originalLink.StartNode.Tag;
            }


            // An end that was not copied keeps the original component, so a duplicated node can be
            // joined to an unchanged neighbour; for example, copying only A of a link from A to B
            // links A2 to the original B.
            if(duplicateComponents.ContainsKey(originalDestinationComponent.ID))
            {
                duplicatedStart = duplicateComponents[originalDestinationComponent.ID].Item2; 
            }
            else
            {
                duplicatedStart = originalDestinationComponent;
            }

            if (duplicateComponents.ContainsKey(originalSourceComponent.ID))
            {
                duplicatedEnd = duplicateComponents[originalSourceComponent.ID].Item2;
            }
            else
            {
                duplicatedEnd = originalSourceComponent;
            }

            // Nothing is created if the project already holds this link, if the start side rejects
            // the other as an output, or if CreateLink reports failure. The canvas link is drawn
            // only after the project link succeeds, which keeps the diagram and the model in step.
            if (!_qproject.LinkExists(duplicatedStart, duplicatedEnd))
            {
                if (duplicatedStart.IsLinkValid(duplicatedEnd, LinkDirection.OUTPUT))
                {
                    if (_qproject.CreateLink(duplicatedStart, duplicatedEnd))
                    {
                        // The returned link is not needed here; DuplicateLink returns an existing
                        // canvas link instead of adding a second one.
                        DuplicateLink(originalLink, (Node)originalLink.StartNode, (Node)originalLink.EndNode, (Node)newStart, (Node)newEnd);
                    }
                }         
            }
                
            // ID rewriting runs only when both ends were copied, and it runs even when no new link
            // was created above. For example, with A copied to A2 and B to B2, A2's text
            // properties that name B are changed to name B2, and B2's that name A are changed to
            // name A2.
            if (duplicateComponents.ContainsKey(originalDestinationComponent.ID) && duplicateComponents.ContainsKey(originalSourceComponent.ID))
            {
                UpdateIdInQValues(duplicatedStart, originalSourceComponent.ID, duplicatedEnd.ID);
                UpdateIdInQValues(duplicatedEnd, originalDestinationComponent.ID, duplicatedStart.ID);
            }
        }

        /// <summary>
        /// Replaces oldId with newId in every non-empty text property of component when it is an
        /// IQTechnicalEngine, then does the same in all components of its subproject, recursing to
        /// any depth. Non-text properties are left unchanged, and components that are not technical
        /// engines are left unchanged too, though their subprojects are still visited.
        /// </summary>
        private void UpdateIdInQValues(QFieldDevComponent component, string oldId, string newId)
        {
            IQTechnicalEngine technicalEngine = component as IQTechnicalEngine;
            if (technicalEngine != null)
            {
                foreach (QValue value in technicalEngine.Properties)
                {
                    if (value.IsText)
                    {
                        string stringValue = value.ToString();
                        // Contains and Replace match substrings, so every occurrence of oldId
                        // inside a longer text is rewritten; for example, "to A1 via A1" with A1
                        // replaced by A7 becomes "to A7 via A7".
                        if (!string.IsNullOrEmpty(stringValue) && stringValue.Contains(oldId))
                        {
                            string updatedValue = stringValue.Replace(oldId, newId);
                            // ForceParse stores the edited text back into the same QValue, so the
                            // change is made in place on the component's property.
                            value.ForceParse(updatedValue);
                        }

                    }
                }
            }

            if (component.SubProject != null)
            {
                foreach (QFieldDevComponent innerComponent in component.SubProject.Components)
                {
                    UpdateIdInQValues(innerComponent, oldId, newId);
                }
            }
        }

        /// <summary>
        /// Draws a canvas link between duplicateStart and duplicateEnd that copies originalLink's
        /// type, connection point IDs and appearance, and returns it. If the two nodes are already
        /// connected, it returns the existing connection of duplicateStart whose end node is
        /// duplicateEnd instead.
        /// </summary>
        private LinkConnection DuplicateLink(LinkConnection originalLink, Node originalStart, Node originalEnd, Node duplicateStart, Node duplicateEnd)
        {
            // Connection is judged by whether duplicateEnd's ID is among duplicateStart's
            // connected nodes, which keeps a second link from being drawn when duplication reaches
            // the same pair twice.
            if (!duplicateStart.GetConnectedNodes(1).Contains(duplicateEnd.ID))
            {
                string originalStartConnectionId = originalLink.StartConnectionPoint.ID;
                string originalEndConnectionId = originalLink.EndConnectionPoint.ID;

                // Connection points are matched by ID, so the duplicate attaches at the same
                // points on the new nodes as the original did on the old ones; this relies on the
                // new nodes offering connection points with those IDs.
                LinkConnection duplicateLink = schMain.AddLink(originalLink.Type, duplicateStart.GetConnectionPoint(originalStartConnectionId), duplicateEnd.GetConnectionPoint(originalEndConnectionId));

                duplicateLink.Color = originalLink.Color;
                duplicateLink.ColorWhenSelected = originalLink.ColorWhenSelected;
                duplicateLink.Width = originalLink.Width;
                duplicateLink.WidthWhenSelected = originalLink.WidthWhenSelected;
                duplicateLink.DirectionArrowhead = originalLink.DirectionArrowhead;

                // An info box is added only if the original link had one. InitLinkLabel sets up
                // the new box before the original's offset and visibility are copied onto it.
                LinkInfoBox originalLinkInfoBox = originalLink.InfoBox;
                if (originalLinkInfoBox != null)
                {
                    LinkInfoBox duplicateLinkInfoBox = duplicateLink.AddInfoBox();
                    InitLinkLabel(duplicateLinkInfoBox);

                    duplicateLinkInfoBox.Offset = originalLinkInfoBox.Offset;
                    duplicateLinkInfoBox.Visible = originalLinkInfoBox.Visible;
                }

                return duplicateLink;
            }
            else
            {
                // Looks up the link already joining the pair, so callers get a usable link in
                // either branch.
                foreach (LinkConnection link in duplicateStart.GetConnections(1))
                {
                    if (link.EndNode == duplicateEnd) // don't have to check start node as duplicate doesn't allow duplicate links. If the end node is the right one then it must be the right connection
                    {
                        return link;
                    }
                }
            }
            // Reached only when the pair counts as connected but no connection of duplicateStart
            // ends at duplicateEnd; callers must allow for null.
            return null;
        }

        /// <summary>
        /// Fetches the values in Opex associated to a component, using its ID as part of the key.
        /// <para>Duplicates these values only replacing the old ID by the new one in the key.</para>
        /// <param>This is used when duplicating a Schematic component.</param>
        /// </summary>
        private void DuplicateComponentSpecificValuesInOpex(QFieldDevComponent originalComponent, QFieldDevComponent duplicateComponent)
        {
            List<OpexValue> listOfDuplicatedValues = new List<OpexValue>();

            string searchPatternOnId = originalComponent.ID;
            OpexStore opexStore = _qproject.Opex;

            // Each Opex value whose key contains the original ID as a substring is cloned, and the
            // clone's Key property is parsed with the new ID. For example, the key "Cost_C4_Fuel"
            // with C4 copied as C9 yields a new value keyed "Cost_C9_Fuel" beside the original.
            foreach (OpexValue iterator in opexStore.Values)
            {
                if (iterator.Key.Contains(searchPatternOnId))
                {
                    string duplicateComponentId = duplicateComponent.ID;
                    string updatedOpexKey = iterator.Key.Replace(searchPatternOnId, duplicateComponentId);
                    // Cloning leaves the original value and its key unchanged, so the original
                    // component and its copy each keep their own Opex entries.
                    OpexValue updatedOpexKeyValue = iterator.Clone();
                    updatedOpexKeyValue.Properties["Key"].Parse(updatedOpexKey);
                    listOfDuplicatedValues.Add(updatedOpexKeyValue);
                }
            }

            //Can't combine previous loop with this loop since we can't change variable
            //opexStore.Values while it's being iterated though because it would throw a runtime exception.
            foreach (OpexValue iterator in listOfDuplicatedValues)
            {
                opexStore.Add(iterator);
            }
        }

        #region Properties

        /// <summary>
        /// Returns the static field _Instance as it currently stands; this part neither sets it nor
        /// checks it for null.
        /// </summary>
        public static frmSchematic Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// Gets the name of the project loaded in the workarea.
        /// </summary>
        private string ProjectName
		{
			get
			{
                // Reads the ProjectName item of the project's field development profile and
                // returns its text form.
                return _qproject.FieldDevProfile.Properties.Items("ProjectName").ToString();
			}
		}

        /// <summary>
        /// Gets or sets the value representing the state of the "Schematic Overview" button in the schematic toolbar.
        /// </summary>
        public bool SchematicOverviewVisible { get; private set; }

        #endregion

        #region Event Handlers

        #region Schematic Toolbars

        #region Offshore
        /// <summary>
        /// Starts placement of an offshore node. The button's Tag string selects the image entry
        /// the node is built from, and the new node is tagged with that same button tag. A tag not
        /// listed in the switch does nothing beyond unpushing the other buttons.
        /// </summary>
        private void tbrSchematicOffshore_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            Node aNode;
            // Unpushing every other button makes the bar behave like one-of-many choices, leaving
            // only the clicked button's state untouched.
            foreach (ToolBarButton button in tbrSchematicOffshore.Buttons)
            {
                if (!ReferenceEquals(button, e.Button))
                {
                    button.Pushed = false;
                }
            }

            // Tag holds the string that names the component kind; ToString throws
            // NullReferenceException for a button whose Tag is null.
            switch (e.Button.Tag.ToString())
            {
                case "TX":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    // The key lists the checked topsides functions in the fixed order C, D, P, Q,
                    // W; for example, Compression and Production checked gives "TX_CP".
                    // mnuTX_Function_Click refuses to uncheck the last function, so a letter
                    // follows "TX_" whenever at least one function starts checked.
                    string key = "TX_";
                    if (mnuTX_Compression.Checked)
                        key += "C";
                    if (mnuTX_Drilling.Checked)
                        key += "D";
                    if (mnuTX_Production.Checked)
                        key += "P";
                    if (mnuTX_Quarters.Checked)
                        key += "Q";
                    if (mnuTX_Wellhead.Checked)
                        key += "W";

                    // Add a topside
                    aNode = CreateNode(_ImageInfoList[key]);
                    aNode.Tag = e.Button.Tag;
                    // After AddNode, the status bar text set above prompts the user to position
                    // the node with a left click.
                    schMain.AddNode(aNode);
                    break;
                case "JK":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    // The jacket variant is the checked item of the jacket drop-down, or the
                    // default type when no item is checked.
                    SpecificType jacketType = SelectedJacketType();

                    // Add a jacket
                    aNode = CreateNode(GetImageInfo(jacketType));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "BA":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    aNode = CreateNode(GetImageInfo(ComponentType.BARGE));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "GB":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    SpecificType gbsType = SelectedGbsType();

                    // Add a GBS
                    aNode = CreateNode(GetImageInfo(gbsType));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "DR":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    
					// Add a drilling node
					string DR_GhostableID = GetImageInfoIdFromGhostableComponentType(ComponentType.DRILLING, typeof(RalnoTo.Questor.Domain.Component.Drilling));
					// Drilling nodes take their image entry through an ID looked up from the
					// component type and the Drilling domain class, rather than through
					// GetImageInfo.
					aNode = CreateNode(_ImageInfoList[DR_GhostableID]);
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;

                case "OL":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    SpecificType olType = SelectedOffshoreLoadingType();

                    //Add Offshore Loading
                    aNode = CreateNode(GetImageInfo(olType));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "SI":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a sink
                    aNode = CreateNode(GetImageInfo(ComponentType.SOURCE));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "SR":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a source
                    aNode = CreateNode(GetImageInfo(ComponentType.SINK));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "SS":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a subsea tree
                    aNode = CreateNode(GetImageInfo(ComponentType.SUBSEA));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "TA":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a tanker
                    aNode = CreateNode(GetImageInfo(ComponentType.TANKER));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "CYL":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a cylindrical hull
                    aNode = CreateNode(GetImageInfo(ComponentType.CYLINDRICALHULL));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "SE":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a semisubmersible
                    aNode = CreateNode(GetImageInfo(ComponentType.SEMISUB));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "SB":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    SpecificType SparType = SelectedSparType();

                    // Add a Spar node
                    aNode = CreateNode(GetImageInfo(SparType));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "TL":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    SpecificType TlpType = SelectedTlpType();

                    // Add a TLP node
                    aNode = CreateNode(GetImageInfo(TlpType));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;

                case "UD":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a plant facility
                    aNode = CreateNode(GetImageInfo(ComponentType.USERDEFINED));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;

                case "BridgeLink":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a generic bridge link
                    aNode = CreateNode(GetImageInfo(ComponentType.BRIDGELINK));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                
                case "OffWind": 
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add a power cable offshore
                    aNode = CreateNode(GetImageInfo(ComponentType.POWERCABLEOFFSHORE));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
            }
        }
        #endregion

        #region Onshore
        /// <summary>
        /// Follows the same flow as the offshore bar for onshore components: the other buttons are
        /// unpushed, the Tag string picks the image entry, and the new node, tagged with the button
        /// tag, is given to schMain.
        /// </summary>
        private void tbrSchematicOnshore_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            Node aNode;
            foreach (ToolBarButton button in tbrSchematicOnshore.Buttons)
            {
                if (!ReferenceEquals(button, e.Button))
                {
                    button.Pushed = false;
                }
            }

            switch (e.Button.Tag.ToString())
            {
                case "WG":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add wellsite node
                    aNode = CreateNode(GetImageInfo(ComponentType.ONSHOREWELL));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "DN":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add drilling node
                    string DN_GhostableID = GetImageInfoIdFromGhostableComponentType(ComponentType.ONSHOREDRILL, typeof(RalnoTo.Questor.Domain.Component.DrillingOnshore));
					aNode = CreateNode(_ImageInfoList[DN_GhostableID]);
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "PF":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    // Appends the checked platform functions in the order M, C, P; for example,
                    // Manifold and Processing checked gives "PF-MP".
                    string key = "PF-";
                    if (mnuPF_Manifold.Checked)
                        key += "M";
                    if (mnuPF_Compression.Checked)
                        key += "C";
                    if (mnuPF_Processing.Checked)
                        key += "P";

                    // Add a generic platform node
                    aNode = CreateNode(_ImageInfoList[key]);
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;

                case "TF":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    SpecificType terminalType = SelectedTerminalType();

                    // Add a Terminal node
                    aNode = CreateNode(GetImageInfo(terminalType));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "IS":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    
                    // Add infrastructure
                    aNode = CreateNode(GetImageInfo(ComponentType.ONSHOREINFRA));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "UDN":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add plant facility
                    aNode = CreateNode(GetImageInfo(ComponentType.ONSHOREUSER));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "SCN":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add sink
                    aNode = CreateNode(GetImageInfo(ComponentType.SINK));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "SKN":
                    qsbrMain.Text = "Position node and click left mouse button.";

                    // Add source
                    aNode = CreateNode(GetImageInfo(ComponentType.SOURCE));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
            }
        }
        #endregion

        #region LNGRegasOnshore
        private void tbrSchematicLNGRegasOnshore_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            Node aNode;
            foreach (ToolBarButton button in tbrSchematicLNGRegasOnshore.Buttons)
            {
                if (!ReferenceEquals(button, e.Button))
                {
                    button.Pushed = false;
                }
            }

            switch (e.Button.Tag.ToString())
            {
                case "LNGRegasOnshore":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    // Builds the key from the two options in the order P then J. Both checked
                    // gives "LNGRTF_PJ" and processing alone gives "LNGRTF_P"; with neither
                    // checked the key stays the seven-character "LNGRTF_".
                    string key = "LNGRTF_";
                    if (mnuLngRtfLngProcessing.Checked)
                        key += "P";
                    if (mnuLngRtfMarineInfrastructure.Checked)
                        key += "J";
                    // A length of 7 means no option letter was appended, so the bare "LNGRTF"
                    // entry is used instead.
                    if (key.Length == 7)
                    {
                        key = "LNGRTF";
                    }
                    // Add a LNG Regas Node
                    aNode = CreateNode(_ImageInfoList[key]);
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
            }
        }
        #endregion


        #region LngLiquefactionOnshore
        private void tbrSchematicLngLiquefactionOnshore_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            Node aNode;
            foreach (ToolBarButton button in tbrSchematicLngLiquefactionOnshore.Buttons)
            {
                if (!ReferenceEquals(button, e.Button))
                {
                    button.Pushed = false;
                }
            }

            switch (e.Button.Tag.ToString())
            {
                case "LngLiquefactionOnshore":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    // The two checked states are passed together with a fixed berth type of
                    // NoMarineInfrastructure, and GetLiquefactionImageInfo chooses the image entry
                    // from these three values.
                    bool hasProcessing = mnuLngLiqProcessing.Checked;
                    bool hasMarineInfrastructure = mnuLngLiqMarineInfrastructure.Checked;
                    LngMarineInfrastructureBerthType berthType = LngMarineInfrastructureBerthType.NoMarineInfrastructure;

                    var result = GetLiquefactionImageInfo(hasProcessing, hasMarineInfrastructure, berthType);
                    // Add a node
                    aNode = CreateNode(result);
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
            }
        }
        #endregion

        #region Common Button Bar
        private void tbrSchematicCommon_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Hide Labels is a stand-alone toggle. Clicking it leaves the other buttons' pushed
            // states alone, and clicking any other button unpushes every button except Hide
            // Labels.
            if (!ReferenceEquals(e.Button, tbnHideLabels))
            {
                foreach (ToolBarButton button in tbrSchematicCommon.Buttons)
                {
                    if (ReferenceEquals(button, tbnHideLabels)) continue; // Skip "Hide Labels" button

                    if (!ReferenceEquals(button, e.Button))
                    {
                        button.Pushed = false;
                    }
                }
            }

            switch (e.Button.Tag.ToString())
            {
                case "Link":
					// The Link button is a toggle: pushing it puts the canvas into link-drawing
					// mode with LinkType.HthenV, and releasing it cancels any link in progress.
					if (e.Button.Pushed)
					{
						qsbrMain.Text = "Select start point, then end point for link.";
						schMain.AddLink(LinkType.HthenV);
						// Application flow is now in the hands of the user.
					}
					else
					{
						schMain.AddLinkAbort();
						qsbrMain.Text = "Ready.";    // Overall app is back in control
					}
					break;
                case "Landfall":
                    qsbrMain.Text = "Position node and click left mouse button.";
                    Node aNode = CreateNode(GetImageInfo(ComponentType.LANDFALL));
                    aNode.Tag = e.Button.Tag;
                    schMain.AddNode(aNode);
                    break;
                case "Annotation":
                    // The annotation box starts with empty text and is placed on the canvas only
                    // if the user confirms the edit dialog. On cancel the box is dropped and the
                    // Annotation button is released, so the bar is not left pushed.
                    CanvasInfoBox annotationInfoBox = schMain.CreateCanvasInfoBox();
                    annotationInfoBox.Text = string.Empty;
                    if (EditAnnotation("Add annotation", annotationInfoBox) == DialogResult.OK)
                    {
                        qsbrMain.Text = "Position annotation and click left mouse button.";
						schMain.AddCanvasInfoBox(annotationInfoBox);
						// Application flow is now in the hands of the user.
					}
					else
					{
                        tbnAnnotation.Pushed = false;
						// Overall app is back in control
					}
					break;
                case "HideLabels":
                    // The button's pushed state is copied straight to the canvas: pushed hides
                    // every info box and released shows them again.
                    schMain.HideAllInfoBoxes = e.Button.Pushed;
                    break;
            }
        }

        /// <summary>
        /// Shortcut for editing an existing box under the "Edit annotation" caption.
        /// </summary>
        private DialogResult EditAnnotation(InfoBox ibx)
        {
            return this.EditAnnotation("Edit annotation", ibx);
        }

        /// <summary>
        /// Shows the annotation dialog modally over this form, seeded with the box's current text,
        /// and writes the edited text back only when the result is OK. The dialog is disposed on
        /// exit and its result is returned to the caller.
        /// </summary>
        private DialogResult EditAnnotation(string Caption, InfoBox ibx)
        {
            DialogResult dlgRslt;

            using (frmAnnotationEdit frmAnnotationEdit = new frmAnnotationEdit(ibx.Text))
            {
                frmAnnotationEdit.Caption = Caption;
                dlgRslt =  frmAnnotationEdit.ShowDialog(this);
                if (dlgRslt == DialogResult.OK)
                {
                    //Assigns text
                    ibx.Text = frmAnnotationEdit.AnnotationText;
                }
            }

            return dlgRslt;
        }

        /// <summary>
        /// Opens the alias dialog for qfdc. When the user confirms, it refreshes the component's
        /// info box and, for cost engines, the first column of the component's cost summary row;
        /// the dialog result is returned either way.
        /// </summary>
        private DialogResult RenameComponent(string Caption, QFieldDevComponent qfdc)
        {
            DialogResult dlgRslt = DialogResult.None;
            using (frmAliasEdit frmae = new frmAliasEdit("Rename component", qfdc))
            {
                dlgRslt = frmae.ShowDialog(this);
                if (dlgRslt == DialogResult.OK)
                {
                    RefreshComponentInfoBox(qfdc);
                    //Refresh the cost summary
                    if (qfdc is IQCostEngine)
                    {
                        treelstCostSummary.BeginUpdate();
                        // A cost engine's Tag holds its cost summary TreeListNode, and a null tag
                        // is skipped. BeginUpdate and EndUpdate wrap the change so the tree
                        // updates once.
                        TreeListNode tln = (TreeListNode)qfdc.Tag;
                        if (tln != null)
                            tln.SetValue(0, qfdc.Alias);
                        treelstCostSummary.EndUpdate();
                    }
                }
            }
            return dlgRslt;
        }

        #endregion

        #region SubToolbars Handling

        #region Jackets
        /// <summary>
        /// Returns the jacket type of the first checked drop-down item, looked up by its full text,
        /// or REED_36 when no item is checked. ctxmnuJK_Click leaves only the clicked item checked.
        /// </summary>
        private SpecificType SelectedJacketType()
        {
            SpecificType specificType = Jacket.REED_36;
            foreach (MenuItem item in tbnJacket.DropDownMenu.MenuItems)
            {
                if (item.Checked)
                {
                    specificType = Jacket.TypeID(item.Text);
                    break;
                }
            }
            return specificType;
        }
        #endregion

        #region GBS
        /// <summary>
        /// Same pattern as SelectedJacketType with GBSA as default, but the last 4 characters of
        /// the item text are cut off before the lookup. Every item text must be at least 4
        /// characters long, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private SpecificType SelectedGbsType()
        {
            SpecificType specificType = GBS.GBSA;
            foreach (MenuItem item in tbnGBS.DropDownMenu.MenuItems)
            {
                if (item.Checked)
                {
                    specificType = GBS.TypeID(item.Text.Substring(0, item.Text.Length - 4));
                    break;
                }
            }
            return specificType;
        }
        #endregion

        #region Spar
        /// <summary>
        /// Default is Dry35K; the last 10 characters of the checked item's text are removed before
        /// SparBuoy.TypeID looks it up.
        /// </summary>
        private SpecificType SelectedSparType()
        {
            SpecificType specificType = SparBuoy.Dry35K;
            foreach (MenuItem item in tbnSparBuoy.DropDownMenu.MenuItems)
            {
                if (item.Checked)
                {
                    specificType = SparBuoy.TypeID(item.Text.Substring(0, item.Text.Length - 10));
                    break;
                }
            }
            return specificType;
        }
        #endregion

        #region TLP
        /// <summary>
        /// Default is Dry48K; TLP types are looked up by the item's full text.
        /// </summary>
        private SpecificType SelectedTlpType()
        {
            SpecificType specificType = TLP.Dry48K;
            foreach (MenuItem item in tbnTLP.DropDownMenu.MenuItems)
            {
                if (item.Checked)
                {
                    specificType = TLP.TypeID(item.Text);
                    break;
                }
            }
            return specificType;
        }
        #endregion

        #region Offshore Loading
        /// <summary>
        /// Default is CalmBuoy; the last 17 characters of the checked item's text are dropped
        /// before the lookup.
        /// </summary>
        private SpecificType SelectedOffshoreLoadingType()
        {
            SpecificType specificType = OffshoreLoading.CalmBuoy;
            foreach (MenuItem item in tbnOffshoreLoading.DropDownMenu.MenuItems)
            {
                if (item.Checked)
                {
                    specificType = OffshoreLoading.TypeID(item.Text.Substring(0, item.Text.Length - 17));
                    break;
                }
            }
            return specificType;
        }
        #endregion

        #region Terminal
        /// <summary>
        /// Default is CrudeTank; the last 9 characters of the checked item's text are dropped
        /// before Terminal.TypeID looks it up.
        /// </summary>
        private SpecificType SelectedTerminalType()
        {
            SpecificType specificType = Terminal.CrudeTank;
            foreach (MenuItem item in this.btnTerminal.DropDownMenu.MenuItems)
            {
                if (item.Checked)
                {
                    specificType = Terminal.TypeID(item.Text.Substring(0, item.Text.Length - 9));
                    break;
                }
            }
            return specificType;
        }
        #endregion
        #endregion

        #endregion

        #region ToolBarButton_Click - A SearchReplace helper method
        /// <summary>
        /// Method that caters for all toolbar button clicks, performing the click action tied to the tag set on each button instance.
        /// </summary>
        private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Forwards each known tag to the matching menu click handler, with this form as sender
            // and empty event args, so toolbar and menu share one code path; unrecognised tags are
            // ignored.
            switch (e.Button.Tag.ToString())
            {
                case "ProjectNewOffshore":
                    mnuFileNew_Click(this, EventArgs.Empty);
                    break;
                case "ProjectOpen":
                    mnuFileOpen_Click(this, EventArgs.Empty);
                    break;
                case "ProjectSave":
                    mnuFileSave_Click(this, EventArgs.Empty);
                    break;
                case "Print":
                    mnuFilePrint_Click(this, System.EventArgs.Empty);
                    break;
                case "PrintPreview":
                    mnuFilePrintPreview_Click(this, EventArgs.Empty);
                    break;
                case "ExportExcel":
                    mnuFileExportExcel_Click(this, EventArgs.Empty);
                    break;
                case "EditFieldLevel":
                    mnuEditProjectDefaults_Click(this, EventArgs.Empty);
                    break;
                case "EditProductionProfile":
                    mnuEditProductionProfile_Click(this, EventArgs.Empty);
                    break;
                case "EditConcept":
                    mnuEditConcept_Click(this, System.EventArgs.Empty);
                    break;
                case "ProjectNotes":
                    mnuEditProjectNotes_Click(this, EventArgs.Empty);
                    break;
                case "UnitEditor":
                    mnuToolsUnitEditor_Click(this, EventArgs.Empty);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Toggles one topsides function. If that would leave no function checked, it shows a
        /// warning and toggles the item back, so the last checked function cannot be unchecked.
        /// </summary>
        private void mnuTX_Function_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = (MenuItem)sender;
            mnuItem.Checked = !mnuItem.Checked;

            if (!mnuTX_Compression.Checked && !mnuTX_Drilling.Checked && !mnuTX_Production.Checked && !mnuTX_Quarters.Checked && !mnuTX_Wellhead.Checked)
            {
                MessageBox.Show("At least one topsides function must be selected.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mnuItem.Checked = !mnuItem.Checked;
            }
        }

        /// <summary>
        /// Makes the jacket drop-down act as one-of-many choices: every sibling is unchecked, the
        /// clicked item is checked, and its text becomes the button tooltip. SelectedJacketType
        /// reads this checked item, and the GBS, spar, TLP, offshore loading and terminal handlers
        /// below do the same for their own buttons.
        /// </summary>
        private void ctxmnuJK_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = (MenuItem)sender;
            foreach (MenuItem mi in mnuItem.Parent.MenuItems)
            {
                mi.Checked = false;
            }
            mnuItem.Checked = true;
            tbnJacket.ToolTipText = mnuItem.Text;
        }

        private void ctxmnuGB_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = (MenuItem)sender;
            foreach (MenuItem mi in mnuItem.Parent.MenuItems)
            {
                mi.Checked = false;
            }
            mnuItem.Checked = true;
            tbnGBS.ToolTipText = mnuItem.Text;
        }

        private void ctxmnuSpar_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = (MenuItem)sender;
            foreach (MenuItem mi in mnuItem.Parent.MenuItems)
            {
                mi.Checked = false;
            }
            mnuItem.Checked = true;
            tbnSparBuoy.ToolTipText = mnuItem.Text;
        }

        private void ctxmnuTLP_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = (MenuItem)sender;
            foreach (MenuItem mi in mnuItem.Parent.MenuItems)
            {
                mi.Checked = false;
            }
            mnuItem.Checked = true;
            tbnTLP.ToolTipText = mnuItem.Text;
        }

        private void ctxmnuOL_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = (MenuItem)sender;
            foreach (MenuItem mi in mnuItem.Parent.MenuItems)
            {
                mi.Checked = false;
            }
            mnuItem.Checked = true;
            tbnOffshoreLoading.ToolTipText = mnuItem.Text;
        }

        private void ctxmnuTF_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = (MenuItem)sender;
            foreach (MenuItem mi in mnuItem.Parent.MenuItems)
            {
                mi.Checked = false;
            }
            mnuItem.Checked = true;
            this.btnTerminal.ToolTipText = mnuItem.Text;
        }

        /// <summary>
        /// Plain toggle with no minimum; when neither regas option is checked, the toolbar handler
        /// falls back to the "LNGRTF" key.
        /// </summary>
        private void mnuLngRtfMenuOption_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = (MenuItem)sender;
            mnuItem.Checked = !mnuItem.Checked;
        }

        /// <summary>
        /// Plain toggle; the liquefaction toolbar handler reads the checked states of the
        /// processing and marine infrastructure items directly.
        /// </summary>
        private void mnuLngLiquefactionMenuOption_Click(object sender, EventArgs e)
        {
            var mnuItem = (MenuItem)sender;
            mnuItem.Checked = !mnuItem.Checked;
        }

        #endregion
    }
}
