/*
 * Implements the schematic form's info-box interactions, the cost summary tree and the deletion
 * and rebuilding of links and nodes. Right-click menus and double-clicks on annotations, component
 * labels and link labels are routed to edit, rename, hide or delete actions, and those actions
 * read schMain.SelectedInfoBox. Cost-engine components are tied to cost tree rows both ways: the
 * component's Tag holds its TreeListNode and the node's Tag holds the component.
 * RemoveFromTreeList and UpdateComponentNameInTreeList depend on that link. Schematic nodes carry
 * their component in Tag, and link connections carry an offshore or onshore link content that
 * holds the pipelines and power cables drawn on that link.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;

#endregion

namespace RalnoTo.Questor.Presentation
{
    internal partial class frmSchematic : QuestorForm
    {
        #region Event Handlers (8) 

        /// <summary>
        /// Runs once an annotation has been placed on the canvas. It resets the offshore, onshore,
        /// LNG regas, LNG liquefaction and common toolbar button groups, then puts the status bar
        /// back to "Ready".
        /// </summary>
        private void schMain_AddCanvasInfoBoxFinished(object sender, AddCanvasInfoBoxFinishedEventArgs e)
        {
            ResetSchematicOffshoreToolbarButtons();
            ResetSchematicOnshoreToolbarButtons();
            ResetSchematicLNGRegasOnshoreToolbarButtons();
            ResetSchematicLngLiquefactionOnshoreToolbarButtons();
            ResetSchematicCommonToolbarButtons();

            qsbrMain.Text = "Ready";
        }

        /// <summary>
        /// Builds a menu only for the three info-box kinds handled here. For any other kind
        /// e.ContextMenu is left as it was. The click handlers do not receive this box; they read
        /// schMain.SelectedInfoBox, so they expect the selection to still be the box that was
        /// right-clicked.
        /// </summary>
        private void schMain_InfoBoxContextMenuRequest(object sender, InfoBoxContextMenuRequestEventArgs e)
        {
            ContextMenu cm = new ContextMenu();

            InfoBox ib = e.InfoBoxSelected;

            if (ib is CanvasInfoBox)
            {
                // Marking the item as DefaultItem shows it in bold. It matches the action the
                // double-click handler performs for the same box kind.
                MenuItem mi = cm.MenuItems.Add("Edit annotation text", new EventHandler(InfoBoxContextMenu_Edit_Click));
                mi.DefaultItem = true;
                cm.MenuItems.Add("Delete annotation", new EventHandler(InfoBoxContextMenu_Delete_Click));
                e.ContextMenu = cm;
            }
            else if (ib is NodeInfoBox)
            {
                MenuItem mi = cm.MenuItems.Add("Rename", new EventHandler(InfoBoxContextMenu_Rename_Click));
                mi.DefaultItem = true;
                cm.MenuItems.Add("Hide component information", new EventHandler(InfoBoxContextMenu_Hide_Click));
                e.ContextMenu = cm;
            }
            else if (ib is LinkInfoBox)
            {
                // Link labels get only a hide action, because there is nothing to rename or edit
                // for them here.
                cm.MenuItems.Add("Hide link information", new EventHandler(InfoBoxContextMenu_Hide_Click));
                e.ContextMenu = cm;
            }
        }

        /// <summary>
        /// Double-clicking an annotation edits its text, and double-clicking a component label
        /// renames the component. Link labels are ignored. The canvas is refreshed only in the two
        /// handled cases.
        /// </summary>
        private void schMain_InfoBoxDoubleClick(object sender, InfoBoxDoubleClickEventArgs e)
        {
            InfoBox ib = e.InfoBoxSelected;
            if (ib is CanvasInfoBox)
            {
                EditAnnotation(ib);

                schMain.Refresh();
            }
            else if (ib is NodeInfoBox)
            {
                // The direct cast assumes the label's parent node Tag holds a QFieldDevComponent.
                // The context-menu rename handler checks this with "as" instead.
                QFieldDevComponent item = (QFieldDevComponent)((NodeInfoBox)ib).AssociatedConnectionPoint.ParentNode.Tag;
                RenameComponent("Rename component", item);

                schMain.Refresh();
            }
        }


        /// <summary>
        /// DeleteCanvasInfoBox asks for confirmation itself. This handler only checks that the
        /// selection is an annotation.
        /// </summary>
        private void InfoBoxContextMenu_Delete_Click(object sender, EventArgs e)
        {
            CanvasInfoBox cib = schMain.SelectedInfoBox as CanvasInfoBox;
            if (cib != null)
            {
                DeleteCanvasInfoBox(cib);
            }
        }

        private void InfoBoxContextMenu_Edit_Click(object sender, EventArgs e)
        {
            EditAnnotation(schMain.SelectedInfoBox);

            schMain.Refresh();
        }

        /// <summary>
        /// Hiding sets Visible to false and leaves the box in place. Each branch refreshes and
        /// returns, so at most one kind is handled, and any other selection does nothing.
        /// </summary>
        private void InfoBoxContextMenu_Hide_Click(object sender, EventArgs e)
        {
            InfoBox ib = schMain.SelectedInfoBox;

            NodeInfoBox nib = ib as NodeInfoBox;
            if (nib != null)
            {
                nib.Visible = false;

                schMain.Refresh();

                return;
            }

            LinkInfoBox lib = ib as LinkInfoBox;
            if (lib != null)
            {
                lib.Visible = false;

                schMain.Refresh();

                return;
            }
        }

        /// <summary>
        /// Both casts are checked. Nothing happens unless the selection is a component label whose
        /// parent node carries a component.
        /// </summary>
        private void InfoBoxContextMenu_Rename_Click(object sender, EventArgs e)
        {
            NodeInfoBox nib = schMain.SelectedInfoBox as NodeInfoBox;
            if (nib != null)
            {
                QFieldDevComponent item = nib.AssociatedConnectionPoint.ParentNode.Tag as QFieldDevComponent;
                if (item != null)
                {
                    RenameComponent("Rename component", item);

                    schMain.Refresh();
                }
            }
        }

        #endregion Event Handlers 

        #region Public methods (5) 

        /// <summary>
        /// Add to tree list.
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public TreeListNode AddToTreeList(QFieldDevComponent component)
        {
            // Only components that implement IQCostEngine and are not GhostedCapex get a row.
            // Everything else returns null and leaves component.Tag untouched. New rows go under
            // the cost summary root with the alias in column 0 and an empty cost in column 1.
            TreeListNode newNode = null;
            if (component is IQCostEngine && !component.GhostedCapex)
            {
                treelstCostSummary.BeginUnboundLoad();
                newNode = treelstCostSummary.AppendNode(new object[] { component.Alias, String.Empty }, _CostSummaryRootNode);
                // The two-way Tag link is what lets the remove and rename methods find this row
                // later from the component alone.
                component.Tag = newNode;
                newNode.Tag = component;
                treelstCostSummary.EndUnboundLoad();
            }

            return newNode;
        }

        /// <summary>
        /// Remove from tree list.
        /// </summary>
        /// <param name="component"></param>
        public void RemoveFromTreeList(QFieldDevComponent component)
        {
            // A component that never got a row has a null Tag here, so the method does nothing.
            // The cast assumes any non-null Tag is a TreeListNode.
            TreeListNode node = (TreeListNode)component.Tag;
            if (node != null)
            {
                treelstCostSummary.BeginUnboundLoad();

                treelstCostSummary.Nodes.Remove(node);

                treelstCostSummary.EndUnboundLoad();
            }
        }


        /// <summary>
        /// Update component name.
        /// </summary>
        /// <param name="component"></param>
        public void UpdateComponentNameInTreeList(QFieldDevComponent component)
        {
            // A null component or one without a tree row is skipped. Otherwise only column 0 (the
            // alias) is rewritten.
            if (component != null)
            {
                TreeListNode node = (TreeListNode)component.Tag;
                if (node != null)
                {
                    treelstCostSummary.BeginUpdate();

                    node.SetValue(0, component.Alias);

                    treelstCostSummary.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Update total.
        /// </summary>
        private void UpdateTotal()
        {
            // Adds up column 1 of the root's direct children, adds project cost when it is
            // enabled, and writes the result into the root's column 1. It then rebuilds the
            // sanction cost rows. Nothing happens until the root node exists. Grandchildren such
            // as individual project cost items are not summed here.
            if (_CostSummaryRootNode != null)
            {
                treelstCostSummary.BeginSort();

                Double total = 0.0;
                foreach (TreeListNode node in _CostSummaryRootNode.Nodes)
                {
                    // Special nodes 
                    if (node == _PreSanctionCostsNode || node == _PostSanctionCostsNode)
                        continue;

                    string sText = node.GetDisplayText(1);
                    // Rows whose cost is still blank, as new rows from AddToTreeList are, add
                    // nothing. Text that cannot be parsed is dropped by the catch below.
                    if (sText != "")
                    {
                        try
                        {
                            total += Convert.ToDouble(sText);
                        }
                        catch (Exception)
                        {
                            //just in case non-numeric value was put in here
                        }
                    }
                }
                
                // Calculate runs before MCosts is read, so the figure added to the total is
                // current.
                if (_qproject.ProjectCost.IsEnabled)
                {
                    _qproject.ProjectCost.Calculate();
                    total += _qproject.ProjectCost.MCosts;
                }
                _CostSummaryRootNode.SetValue(1, total.ToString("#,##0.000"));

                treelstCostSummary.EndSort();

                // The sanction rows are rebuilt after the total is set. They were skipped in the
                // loop, so their contents do not affect the sum above.
                UpdateCostTreeProjectCosts();
            }
        }

        /// <summary>
        /// Rebuilds one sanction cost row from scratch. The children are cleared on every call, so
        /// repeated updates do not pile up duplicates. A disabled set leaves the row hidden and
        /// empty. An enabled set shows its ProjectCosts subtotal and one child per enabled item.
        /// </summary>
        private void UpdateProjectCostsSummary(SanctionProjectCosts projectCosts, TreeListNode projectCostsNode)
        {
            projectCostsNode.Visible = projectCosts.IsEnabled;
            projectCostsNode.Nodes.Clear();

            if (!projectCosts.IsEnabled)
                return;

            projectCostsNode.SetValue(1, projectCosts.ProjectCosts.ToString("#,##0.000"));
            foreach (ProjectCostItem projectCostItem in projectCosts)
            {
                // The third argument becomes the new node's Tag, so each child row carries its
                // ProjectCostItem. Disabled items get no row.
                if (projectCostItem.Enabled)
                    projectCostsNode.TreeList.AppendNode(new object[] { projectCostItem.Name, projectCostItem.Cost.ToString("#,##0.000") }, projectCostsNode, projectCostItem);
            }
        }


        private void UpdateCostTreeProjectCosts()
        {
            UpdateProjectCostsSummary(_qproject.ProjectCost.PreSanctionCosts, _PreSanctionCostsNode);
            UpdateProjectCostsSummary(_qproject.ProjectCost.PostSanctionCosts, _PostSanctionCostsNode);
        }

        #endregion Public methods 

        #region Private methods (31) 

        /// <summary>
        /// Lowercases the whole string and uppercases its first character. It then restores
        /// capitals on the phrases "Project management" and "Certification" wherever their
        /// all-lowercase form appears. For example, "TOTAL CERTIFICATION" becomes "Total
        /// certification" and then "Total Certification". An empty string makes Substring throw,
        /// because there is no first character.
        /// </summary>
        private string ProperCase(string s)
        {
            s = s.ToLower();
            string r = s.Substring(0, 1).ToUpper() + s.Substring(1, (s.Length - 1));

            string find = "Project management";
            string replace = find.ToLower();
            // Replace is case-sensitive, so only the exact lowercase phrase is matched. A phrase
            // that starts the string is already capitalised by the line above and is not matched.
            r = r.Replace(replace, find);

            find = "Certification";
            replace = find.ToLower();
            r = r.Replace(replace, find);

            return r;
        }

        /// <summary>
        /// Colours the info box of every schematic node that carries a component, then redraws the
        /// canvas once at the end instead of once per node.
        /// </summary>
        private void RefreshProjectStatus()
        {
            foreach (Node nod in schMain.Nodes)
            {
                QFieldDevComponent comp = nod.Tag as QFieldDevComponent;
                if (comp != null)
                {
                    RefreshComponentStatus(comp, nod);
                }
            }
            schMain.Refresh();
        }

        /// <summary>
        /// Gold marks a locked component and lawn green an unlocked one. This overload does not
        /// redraw; RefreshProjectStatus refreshes after its loop.
        /// </summary>
        private void RefreshComponentStatus(QFieldDevComponent qfdc, Node nod)
        {
            if (qfdc.IsLocked())
            {
                nod.InfoBox.BackColor = System.Drawing.Color.Gold;
            }
            else
            {
                nod.InfoBox.BackColor = System.Drawing.Color.LawnGreen;
            }
        }

        /// <summary>
        /// Finds the node by searching the schematic and uses orange and green, not the gold and
        /// lawn green of the other overload. The component must be on the schematic, because a null
        /// node from the lookup would fail on nod.InfoBox. No redraw happens here.
        /// </summary>
        private void RefreshComponentStatus(QFieldDevComponent qfdc)
        {
            Node nod = GetSchematicNodeFromComponent(qfdc);

            if (qfdc.IsLocked())
            {
                nod.InfoBox.BackColor = System.Drawing.Color.Orange;
            }
            else
            {
                nod.InfoBox.BackColor = System.Drawing.Color.Green;
            }
        }

        /// <summary>
        /// Linear scan over schMain.Nodes that returns the first node whose Tag equals the
        /// component, or null if none does.
        /// </summary>
        private Node GetSchematicNodeFromComponent(QFieldDevComponent qfdcToFind)
        {
            Node nodeFound = null;

            foreach (Node nod in schMain.Nodes)
            {
                QFieldDevComponent comp = nod.Tag as QFieldDevComponent;
                if (comp != null && comp == qfdcToFind)
                {
                    nodeFound = nod;
                    break;
                }
            }

            return nodeFound;
        }

        private int GetTreeComponentImage(QFieldDevComponent qfdc)
        {
            // The returned values are indexes into the tree's component image list. Any type not
            // listed falls back to image 13, and both pipeline kinds share image 4.
            switch (qfdc.ComponentType)
            {
                case ComponentType.SOURCE:
                    return 0;
                case ComponentType.ONSHOREWELL:
                    return 22;
                case ComponentType.E_WellHeadSlots:
                    return 1;
                case ComponentType.JACKET:
                    return 2;
                case ComponentType.TOPSIDES:
                    return 3;
                case ComponentType.PIPELINE:
                case ComponentType.ONSHOREPIPE:
                    return 4;
                case ComponentType.POWERCABLEOFFSHORE:
                    return 5;
                case ComponentType.DRILLING:
                    return 6;
                case ComponentType.V_Drillship:
                    return 7;
                case ComponentType.TANKER:
                    return 8;
                case ComponentType.X_FPSO:
                    return 9;
                case ComponentType.GBS:
                    return 25;
                case ComponentType.TLP:
                    return 10;
                case ComponentType.Z_ExportTanker:
                    return 11;
                case ComponentType.SEMISUB:
                    return 12;
                case ComponentType.SPARBUOY:
                    return 26;
                case ComponentType.SUBSEA:
                    return 14;
                case ComponentType.ZE_SubseaManifold:
                    return 15;
                case ComponentType.ZF_SubseaFlowLine:
                    return 16;
                case ComponentType.ZG_SubseaUmbilical:
                    return 17;
                case ComponentType.ZH_SubseaUtilityLine:
                    return 18;
                case ComponentType.Winterisation:
                    return 19;
                case ComponentType.WINDFARMOFFSHORE:
                    return 20;
                case ComponentType.WindScenario:
                    return 21;
                default:
                    return 13;
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, and returns true only when the user
        /// chose Yes. It returns true even if linkToDelete was null and nothing was deleted. On
        /// Yes, the pipelines and power cables held by the link are removed from the cost tree and
        /// the project, then the project link and the schematic connection are removed. Finally
        /// both end components re-apply their changes.
        /// </summary>
        private bool DeleteLink(
            LinkConnection linkToDelete)
        {
            DialogResult dr = MessageBox.Show(this, "Are you sure you want to delete the selected link including any pipelines and power cables contained within?",
                                    "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                QFieldDevComponent from;
                QFieldDevComponent to;

                if (linkToDelete != null)
                {
                    // The end nodes' Tags are cast directly, so both ends are assumed to carry
                    // components.
                    from = (QFieldDevComponent)linkToDelete.StartNode.Tag;
                    to = (QFieldDevComponent)linkToDelete.EndNode.Tag;

                    // An offshore link contributes both its pipelines and its power cables, and an
                    // onshore link contributes only its pipelines. For example, an offshore link
                    // with two pipelines and one cable yields three components to remove.
                    List<QFieldDevComponent> componentsToDelete = new List<QFieldDevComponent>();

                    OffshoreLinkContent ilc = linkToDelete.Tag as OffshoreLinkContent;

                    if (ilc != null)
                    {
                        // The components are copied into the list before Clear, so they can still
                        // be removed from the tree and the project after the link content has been
                        // emptied.
                        componentsToDelete.AddRange(ilc.Pipeline.Components);
                        ilc.Pipeline.Clear();

                        componentsToDelete.AddRange(ilc.PowerCable.Components);
                        ilc.PowerCable.Clear();
                    }

                    OnshoreLinkContent onc = linkToDelete.Tag as OnshoreLinkContent;

                    if (onc != null)
                    {
                        componentsToDelete.AddRange(onc.Pipeline.Components);
                        onc.Pipeline.Clear();
                    }
                    foreach (QFieldDevComponent qfdc in componentsToDelete)
                    {
                        RemoveFromTreeList(qfdc);

                        _qproject.RemoveComponent(qfdc);
                    }

                    // Clear and delete the link.
                    if (_qproject.LinkExists(from, to))
                    {
                        _qproject.RemoveLink(from, to);
                    }
                    // The schematic connection is deleted whether or not the project had a link
                    // between the two components.
                    schMain.DeleteConnection(linkToDelete.ID);

                    // Only the two end components re-apply changes here. DeleteNodes instead
                    // recalculates the whole project.
                    from.ApplyChanges();
                    to.ApplyChanges();

                    RefreshAllMessages();
                }

                Cursor.Current = Cursors.Default;
            }

            return dr == DialogResult.Yes;
        }

        /// <summary>
        /// Deletes the selected nodes, their components and every pipeline or power cable linked to
        /// any of them, after one confirmation. It returns whether the user chose Yes. Nodes whose
        /// Tag is not a component are still passed to schMain.DeleteNodes but add nothing to the
        /// project removals.
        /// </summary>
        private bool DeleteNodes(NodeList NodesToDelete)
        {

            IEnumerable<QFieldDevComponent> qfdcs = NodesToDelete.Cast<Node>()
                .Where(n => n.Tag is QFieldDevComponent)
                .Select(n => (QFieldDevComponent)n.Tag);

            // Distinct matters when a pipeline joins two selected nodes. It appears in both nodes'
            // link lists but is listed and removed only once. This query is deferred and is re-run
            // by Any, by the message loop and by ToArray below.
            var qfdcLinks = qfdcs
                .SelectMany(l => l.InboundLinks.Union(l.OutboundLinks))
                .Distinct()
                .Where(c => c is Pipeline || c is PowerCableOffshore || c is PipelineOnshore);

            string sMessage = @"Are you sure you want to delete the selected components";

            if (qfdcLinks.Any())
            {
                sMessage += " and the following connected pipelines and power cables";
            }

            sMessage += @"?";
            // For example, with one connected pipeline aliased PL-1 the prompt reads
            // "...components and the following connected pipelines and power cables?" followed by
            // a new line, a tab and PL-1.
            foreach (QFieldDevComponent qfdc in qfdcLinks)
            {
                sMessage += Environment.NewLine + "\t" + qfdc.Alias;
            }
            

            DialogResult dr = MessageBox.Show(this, sMessage,
                                              "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                // ToArray fixes the set before any removal. Without it, the deferred query would
                // read InboundLinks and OutboundLinks while components are being removed.
                foreach (QFieldDevComponent qfdc in qfdcLinks.ToArray())
                {
                    RemoveFromTreeList(qfdc);
                    _qproject.RemoveComponent(qfdc);
                }
                
                // qfdcs is also deferred and reads the nodes' Tags at this point. That is why the
                // project removals run before schMain.DeleteNodes.
                foreach (QFieldDevComponent qfdc in qfdcs)
                {
                    RemoveFromTreeList(qfdc);

                    _qproject.RemoveComponent(qfdc);
                }

                schMain.DeleteNodes(NodesToDelete);
                
                // The whole project is recalculated after the removals, so remaining components
                // reflect the lost links before messages are refreshed.
                _qproject.CalculateAll();

                RefreshAllMessages();

                Cursor.Current = Cursors.Default;
            }

            return dr == DialogResult.Yes;
        }

        /// <summary>
        /// Confirms with No as the default, then deletes the annotation by ID and redraws. It
        /// returns whether the user chose Yes.
        /// </summary>
        private bool DeleteCanvasInfoBox(CanvasInfoBox InfoBoxToDelete)
        {
            DialogResult dr = MessageBox.Show(this, "Are you sure you want to delete the selected annotation?",
                "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                schMain.DeleteCanvasInfoBox(InfoBoxToDelete.ID);
                schMain.Refresh();

                Cursor.Current = Cursors.Default;
            }

            return dr == DialogResult.Yes;
        }

        /// <summary>
        /// This and the other Launch methods are thin wrappers. Each passes an executable and its
        /// error message to AppLauncher, with this form as owner.
        /// </summary>
        private void LaunchUnitEditor()
        {
            AppLauncher.LaunchApplicationTool(_EXE_UNIT_EDITOR, "Unable to start Unit Editor.", this);
        }

        private void LaunchProjectEditor()
        {
            AppLauncher.LaunchApplicationTool(_EXE_PROJECT_EDITOR, "Unable to start Project Editor.", this);
        }

        private void LaunchProjectViewer()
        {
            AppLauncher.LaunchApplicationTool(_EXE_PROJECT_VIEWER, "Unable to start Project viewer.", this);
        }

        /// <summary>
        /// Removes dummy pipelines in two passes. The first goes link by link, which also takes
        /// them out of each link's content. The second removes any remaining dummy components of
        /// type PIPELINE from the project. That second pass checks only ComponentType.PIPELINE.
        /// </summary>
        private void DeleteAllDummyPipelineComponents()
        {            
            foreach (Connection con in schMain.Connections)
            {
                if (con is LinkConnection)
                {
                    // The link's content type decides which cleanup runs. Links with any other Tag
                    // are left alone.
                    if (con.Tag is OffshoreLinkContent)
                        DeleteDummyPipelineOffshore(con as LinkConnection);
                    else if (con.Tag is OnshoreLinkContent)
                        DeleteDummyPipelineOnshore(con as LinkConnection);
                }
            }
            
            // Delete remaining Pipelines will be 'Dummy' type Not Linked to Network.
            foreach (QFieldDevComponent qfdc in _qproject.Components)
            {
                if (qfdc.ComponentType == ComponentType.PIPELINE && qfdc.Dummy == true)
                {
                    _qproject.RemoveComponent(qfdc);
                    this.RemoveFromTreeList(qfdc);                    
                }
            }
        }

        /// <summary>
        /// The cast passes a null Tag through as null, which skips the method. Each pipeline in the
        /// content is assumed to be a Pipeline.
        /// </summary>
        private void DeleteDummyPipelineOffshore(LinkConnection lnk)
        {
            OffshoreLinkContent ilc = (OffshoreLinkContent)lnk.Tag;

            if (ilc != null)
            {
                // Dummies are collected first and removed in a second loop, so ilc.Pipeline is not
                // changed while its Components are being enumerated.
                ArrayList arl = new ArrayList();
                
                foreach (Pipeline pl in ilc.Pipeline.Components)
                {
                    if (pl.Dummy)
                    {
                        arl.Add(pl);
                    }
                }

                foreach (Pipeline dummyPipeline in arl)
                {
                    // Each dummy is taken out of the link content, the project and the cost tree,
                    // in that order.
                    ilc.Pipeline.Remove(dummyPipeline);
                    _qproject.RemoveComponent(dummyPipeline);
                    RemoveFromTreeList(dummyPipeline);
                }
            }
        }

        /// <summary>
        /// Remove Onshore Pipeline tagged as "dummny".
        /// Only called after locator has finished
        /// </summary>
        /// <param name="lnk"></param>
        private void DeleteDummyPipelineOnshore(LinkConnection lnk)
        {
            OnshoreLinkContent ilc = (OnshoreLinkContent)lnk.Tag;

            if (ilc != null)
            {
                // As in the offshore version, matching pipes are gathered first so the content is
                // not changed during the enumeration that finds them.
                ArrayList arl = new ArrayList();

                foreach (PipelineOnshore pl in ilc.Pipeline.Components)
                {
                    if (pl.Dummy)
                    {
                        arl.Add(pl);
                    }
                }

                foreach (PipelineOnshore dummyPipeline in arl)
                {
                    ilc.Pipeline.Remove(dummyPipeline);
                    _qproject.RemoveComponent(dummyPipeline);
                    RemoveFromTreeList(dummyPipeline);
                }
            }
        }


        private void LaunchDatabaseEditor()
        {
            AppLauncher.LaunchApplicationTool(_EXE_DATABASE_EDITOR, "Unable to start Database Editor.", this);
        }

        private void LaunchNetFrameworkTest()
        {
            AppLauncher.LaunchApplicationTool(@"Support\netFrameworkTest.exe", "Unable to start netFrameworkTest.", this);
        }


        /// <summary>
        /// The start node's point depends only on the two component types through
        /// PickConnectionPointForNode.
        /// </summary>
        private ConnectionPoint PickConnectionPointForStartNode(Node nodStart, Node nodEnd)
        {
            return PickConnectionPointForNode(nodStart, nodEnd);
        }

        private ConnectionPoint PickConnectionPointForEndNode(Node nodStart, Node nodEnd)
        {
            // A flowline-to-flowline link gets special handling. The end flowline uses its "In"
            // point, while the start flowline, whose other end is neither a manifold nor a
            // template, gets "Out" from the general picker. So the flow runs Out to In. All other
            // pairs use the general picker with the roles swapped.
            QFieldDevComponent start = nodStart?.Tag as QFieldDevComponent;
            if (start != null)
            {
                QFieldDevComponent end = nodEnd?.Tag as QFieldDevComponent;
                if (end != null && (start.ComponentType == ComponentType.ZF_SubseaFlowLine && end.ComponentType == ComponentType.ZF_SubseaFlowLine))
                {
                    return nodEnd.GetConnectionPoint("In");
                }
            }
            return PickConnectionPointForNode(nodEnd, nodStart);
        }

        /// <summary>
        /// Chooses a named connection point on nodToPickFor from its own component type and the
        /// type at the other end. It returns null if either node is null or lacks a component.
        /// Types not listed use "Centre".
        /// </summary>
        private ConnectionPoint PickConnectionPointForNode(Node nodToPickFor, Node nodOtherEnd)
        {
            ConnectionPoint cpt = null;
            QFieldDevComponent component = nodToPickFor?.Tag as QFieldDevComponent;
            if (component != null)
            {
                QFieldDevComponent otherEnd = nodOtherEnd?.Tag as QFieldDevComponent;
                if (otherEnd != null)
                {
                    switch (component.ComponentType)
                    {
                        // An export tanker links to wellhead slots through "Drilling", to a well
                        // through "Centre", and to anything else through "LinkPointBottom".
                        case ComponentType.Z_ExportTanker:
                            switch (otherEnd.ComponentType)
                            {
                                case ComponentType.E_WellHeadSlots:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Drilling");
                                }
                                    break;
                                case ComponentType.D_Well:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Centre");
                                }
                                    break;
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("LinkPointBottom");
                                }
                                    break;
                            }
                            break;
                        case ComponentType.V_Drillship:
                            switch (otherEnd.ComponentType)
                            {
                                case ComponentType.E_WellHeadSlots:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Drilling");
                                }
                                    break;
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Centre");
                                }
                                    break;
                            }
                            break;
                        // The inner switches with only a default branch always give the same
                        // point: "Top" for wellhead slots, and "Base" for spar buoys and subsea
                        // wells.
                        case ComponentType.E_WellHeadSlots:
                            switch (otherEnd.ComponentType)
                            {
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Top");
                                }
                                    break;
                            }
                            break;
                        case ComponentType.SPARBUOY:
                            switch (otherEnd.ComponentType)
                            {
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Base");
                                }
                                    break;
                            }
                            break;
                        // For example, a terminal linked to a V_Drillship uses "OffshoreSide",
                        // while a terminal linked to a TOPSIDES component falls to the default
                        // branch and uses "OnshoreSide".
                        case ComponentType.ExportTerminal:
                            switch (otherEnd.ComponentType)
                            {
                                case ComponentType.Z_ExportTanker:
                                case ComponentType.G_Jacket:
                                case ComponentType.V_Drillship:
                                case ComponentType.SPARBUOY:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("OffshoreSide");
                                }
                                    break;
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("OnshoreSide");
                                }
                                    break;
                            }
                            break;
                        // A manifold receives subsea wells on "In" and sends everything else from
                        // "Out".
                        case ComponentType.ZE_SubseaManifold:
                            switch (otherEnd.ComponentType)
                            {
                                case ComponentType.ZD_SubseaWell:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("In");
                                }
                                    break;
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Out");
                                }
                                    break;
                            }
                            break;
                        case ComponentType.ZD_SubseaWell:
                            switch (otherEnd.ComponentType)
                            {
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Base");
                                }
                                    break;
                            }
                            break;
                        case ComponentType.ZG_SubseaUmbilical:
                            switch (otherEnd.ComponentType)
                            {
                                case ComponentType.ZF_SubseaFlowLine:
                                case ComponentType.ZI_SubseaTemplate:
                                case ComponentType.ExportTerminal:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("In");
                                }
                                    break;
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Out");
                                }
                                    break;
                            }
                            break;
                        // A flowline uses "In" toward a manifold or template and "Out" otherwise.
                        // This is why the start flowline in a flowline pair gets "Out".
                        case ComponentType.ZF_SubseaFlowLine:
                            switch (otherEnd.ComponentType)
                            {
                                case ComponentType.ZE_SubseaManifold:
                                case ComponentType.ZI_SubseaTemplate:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("In");
                                }
                                    break;
                                default:
                                {
                                    cpt = nodToPickFor.GetConnectionPoint("Out");
                                }
                                    break;
                            }
                            break;
                        default:
                        {
                            cpt = nodToPickFor.GetConnectionPoint("Centre");
                        }
                            break;
                    }
                }
            }
            return cpt;
        }

        /// <summary>
        /// Rebuilds schematic links from the project model. It walks each network's components in
        /// ComponentsSorted order. Pipelines and offshore power cables go through the offshore link
        /// builder and onshore pipes through the onshore one.
        /// </summary>
        private void CreatePipelineLinks()
        {
            IEnumerable<FieldDevelopmentNetwork> ifdn = this._qproject.NetworkList;
            foreach (FieldDevelopmentNetwork fdn in ifdn)
            {
                IEnumerable<QFieldDevComponent> ifdc = fdn.ComponentsSorted;
                foreach (QFieldDevComponent qfdc in ifdc)
                {
                    if (qfdc.ComponentType == ComponentType.PIPELINE || qfdc.ComponentType == ComponentType.POWERCABLEOFFSHORE)
                    {
                        CreatePipelineOffshoreLink(qfdc);
                    }
                    else if (qfdc.ComponentType == ComponentType.ONSHOREPIPE)
                    {
                        CreatePipelineOnshoreLink(qfdc);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the component's first inbound and first outbound linked components as the link
        /// ends, so it needs at least one of each. Their schematic nodes are looked up, and any
        /// existing connection between them is reused. Only when none exists is a new HthenV link
        /// created, with connection points chosen by the pickers and an empty OffshoreLinkContent.
        /// Several pipelines or cables between the same pair therefore share one link.
        /// </summary>
        private void CreatePipelineOffshoreLink(QFieldDevComponent component)
        {
            QFieldDevComponent inboundLink = component.InboundLinks[0];
            QFieldDevComponent outboundLink = component.OutboundLinks[0];

            Node inboundNode = FindComponentNode(inboundLink);
            Node outboundNode = FindComponentNode(outboundLink);

            Connection linkExists1 = this.schMain.LinkExists(inboundNode, outboundNode);

            if (linkExists1 == null)
            {
                ConnectionPoint inboundPoint = PickConnectionPointForStartNode(inboundNode, outboundNode);
                ConnectionPoint outboundPoint = PickConnectionPointForEndNode(inboundNode, outboundNode);

                linkExists1 = this.schMain.AddLink(LinkType.HthenV, inboundPoint, outboundPoint);
                OffshoreLinkContent content1 = new OffshoreLinkContent();
                linkExists1.Tag = content1;
            }

            // A reused link's Tag is cast directly, so it is assumed to already hold an
            // OffshoreLinkContent.
            OffshoreLinkContent content = (OffshoreLinkContent)linkExists1.Tag;

            // Pipelines go into the content's pipeline list and power cables into its cable list.
            // Any other component type is added to neither list.
            Pipeline p = component as Pipeline;
            if (p != null)
            {
                content.Pipeline.Add(p);
            }
            else
            {
                PowerCableOffshore pc = component as PowerCableOffshore;
                if (pc != null)
                {
                    content.PowerCable.Add(pc);
                }
            }
            // The component is offered to the cost tree whichever list it joined. AddToTreeList
            // itself decides whether it gets a row.
            AddToTreeList(component);
        }
        #endregion Private methods 
    }
}
