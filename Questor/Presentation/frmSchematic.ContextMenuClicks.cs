/*
 * Handles the schematic form's context-menu and main-menu clicks. Node menus edit, rename, ghost,
 * undock, show or hide info boxes, duplicate and delete components. Link menus add, edit or delete
 * the pipelines and power cables carried by a link, and tools menus open external programs and
 * dialogs. Most handlers take the selection from schMain or treelstCostSummary and cast the node's
 * Tag to the QFieldDevComponent it holds. They act through the project or other form helpers and
 * then redraw. Link handlers tell offshore from onshore links by the two end components' types,
 * and they find the chosen pipeline or cable by matching the parent menu item's text against
 * CreateMenuItemText.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Licensing;

namespace RalnoTo.Questor.Presentation
{
	internal partial class frmSchematic : QuestorForm
	{
		/// <summary>
		/// Parses text in the "{X=10,Y=20}" form produced by Point.ToString and scrolls the
		/// schematic so that this point is the top-left of the visible area.
		/// </summary>
		private void SetVisibleAreaTopLeft(string topleft)
		{
		    //Convert topleft to a Int-Array...
		    int x = 0;
		    // Used when the text has no "{X=" or no "Y=": the view then starts at x 0 and y -50.
		    int y = -50;
		    int slashPos = -1;
		    Point newTopLeft;
		    if (topleft.IndexOf("{X=") > -1)
		    {
		        topleft = topleft.Replace("{X=", "");
		        // The comma splits the two numbers. With no comma, slashPos is -1 and the
		        // Substring call throws, and int.Parse throws on non-numeric text.
		        slashPos = topleft.IndexOf(",");
		        x = int.Parse(topleft.Substring(0, slashPos), CultureInfo.InvariantCulture);
		        if (topleft.IndexOf("Y=") > -1)
		        {
		            topleft = topleft.Replace("Y=", "");
		            topleft = topleft.Replace("}", "");
		            // Example: "{X=10,Y=20}" becomes "10,Y=20}" with slashPos 2, so x is 10. It
		            // then becomes "10,20", and Substring(3, 2) gives y = 20.
		            y = int.Parse(topleft.Substring(slashPos + 1, topleft.Length - slashPos - 1), CultureInfo.InvariantCulture);
		        }
		    }
		    newTopLeft = new Point(x, y);
		    schMain.SetVisibleAreaTopLeft(newTopLeft);
		    schMain.Refresh();
		}

		#region Private methods
		/// <summary>
		/// Opens the cost sheet for the first selected node only, even if several are selected; the
		/// cast throws if that node's Tag is not a QFieldDevComponent.
		/// </summary>
		private void NodeContextMenu_Edit_Click(object sender, EventArgs e)
		{
			if (schMain.SelectedNodes.Count > 0)
			{
				QFieldDevComponent qComp = (QFieldDevComponent)(schMain.SelectedNodes.GetByIndex(0).Tag);
				EditComponent(qComp);
			}
		}

		/// <summary>
		/// Opens the decommissioning cost sheet for the first selected node.
		/// </summary>
		private void NodeContextMenu_EditDecomm_Click(object sender, EventArgs e)
		{
			if (schMain.SelectedNodes.Count > 0)
			{
				QFieldDevComponent qComp = (QFieldDevComponent)(schMain.SelectedNodes.GetByIndex(0).Tag);
				ShowCostDecommSheet(qComp);
			}
		}

		/// <summary>
		/// Same as the node edit handler, but the component comes from the first selected row of
		/// the cost summary tree list.
		/// </summary>
		private void TListContextMenu_Edit_Click(object sender, EventArgs e)
		{
			if (treelstCostSummary.Selection.Count > 0)
			{
				QFieldDevComponent qComp = (QFieldDevComponent)(treelstCostSummary.Selection[0].Tag);
				EditComponent(qComp);
			}
		}

		private void TListContextMenu_EditDecomm_Click(object sender, EventArgs e)
		{
			if (treelstCostSummary.Selection.Count > 0)
			{
				QFieldDevComponent qComp = (QFieldDevComponent)(treelstCostSummary.Selection[0].Tag);
				ShowCostDecommSheet(qComp);
			}
		}

		/// <summary>
		/// Runs only when exactly one node is selected. A Tag that is not a component is ignored
		/// rather than throwing.
		/// </summary>
		private void NodeContextMenu_Rename_Click(object sender, EventArgs e)
		{
			if (schMain.SelectedNodes.Count == 1)
			{
				QFieldDevComponent qComp = schMain.SelectedNodes.GetByIndex(0).Tag as QFieldDevComponent;
				if (qComp != null)
				{
					RenameComponent("Rename component", qComp);
					schMain.Refresh();
				}
			}
		}

		/// <summary>
		/// Toggles whether the first selected component's capex counts toward the totals.
		/// </summary>
		private void NodeContextMenu_GhostCapex_Click(object sender, EventArgs e)
		{
			if (schMain.SelectedNodes.Count > 0)
			{
				QFieldDevComponent comp = (QFieldDevComponent)(schMain.SelectedNodes.GetByIndex(0).Tag);
				comp.GhostedCapex = !comp.GhostedCapex;

				if(comp.GhostedCapex)
				{
					// A ghosted component leaves the cost tree list, and its own Tag is cleared
					// after that removal.
					RemoveFromTreeList(comp);	// Do not include in calculations
					comp.Tag = null;
				}
				else
				{
					// when no longer ghosted, calculate it's costs
					AddToTreeList(comp);
					// Only components that calculate costs are recalculated at once; other
					// components are just added back to the list.
					if(comp is IQCostEngine)
					{
						Component_Calculated(comp);
					}
				}

				// Runs in both branches so that the total matches the component's new inclusion.
				UpdateTotal();
				RefreshNodeImage(comp);
			}
		}

		/// <summary>
		/// Only the node image changes here; unlike capex ghosting, the tree list and total are not
		/// touched.
		/// </summary>
		private void NodeContextMenu_GhostOpex_Click(object sender, EventArgs e)
		{
			if (schMain.SelectedNodes.Count > 0)
			{
				QFieldDevComponent comp = (QFieldDevComponent)(schMain.SelectedNodes.GetByIndex(0).Tag);
				comp.GhostedOpex = !comp.GhostedOpex;
				RefreshNodeImage(comp);
			}
		}

		private void NodeContextMenu_GhostDecomm_Click(object sender, EventArgs e)
		{
			if (schMain.SelectedNodes.Count > 0)
			{
				QFieldDevComponent comp = (QFieldDevComponent)(schMain.SelectedNodes.GetByIndex(0).Tag);
				comp.GhostedDecomm = !comp.GhostedDecomm;
				RefreshNodeImage(comp);
			}
		}

		/// <summary>
		/// Maps the clicked item to its DockConnection by offset: the item's index minus
		/// _IndexOfFirstUndockMenuItem indexes _UndockList. The undock items must therefore sit
		/// together, in the same order as the list.
		/// </summary>
		private void NodeContextMenu_Undock_Click(object sender, EventArgs e)
		{
			MenuItem mnuItem = (MenuItem)sender;
			DockConnection dockConnection = (DockConnection)_UndockList.GetByIndex(mnuItem.Index - _IndexOfFirstUndockMenuItem);	//Lets find the DockConnection to remove... Here it is!
			QFieldDevComponent fromComp = (QFieldDevComponent)(dockConnection.StartNode.Tag);
			QFieldDevComponent toComp = (QFieldDevComponent)(dockConnection.EndNode.Tag);
		    if (fromComp.ComponentType == ComponentType.PIPELINE)
            {
                _qproject.RemoveLink(fromComp, toComp);
            }
            else
            {
                _qproject.RemoveLink(fromComp, toComp);
			}
			// The project link is removed first, then the diagram connection. After that the whole
			// project is recalculated and its messages refreshed.
			schMain.DeleteConnection(dockConnection.ID);
			_qproject.CalculateAll();
			RefreshAllMessages();
		}

		/// <summary>
		/// The menu item's check mark drives the info box's visibility. The mark is toggled only
		/// when the node has an info box, so it is left unchanged otherwise.
		/// </summary>
		private void NodeContextMenu_InfoBox_Click(object sender, EventArgs e)
		{
			MenuItem mnuItm = (MenuItem)sender;
			if (_NodeContext.InfoBox != null)
			{
				mnuItm.Checked = !mnuItm.Checked;
				_NodeContext.InfoBox.Visible = mnuItm.Checked;
				schMain.Refresh();
			}
		}

		/// <summary>
		/// Only components that implement IUiAlternativeImage can switch image. A missing or other
		/// component leaves the check mark alone.
		/// </summary>
		private void NodeContextMenu_Rotated_Click(object sender, EventArgs e)
		{
			MenuItem mnuItm = (MenuItem)sender;
			QFieldDevComponent comp = _NodeContext.Tag as QFieldDevComponent;
			IUiAlternativeImage aComp = comp as IUiAlternativeImage;
            if( aComp != null )
			{
				mnuItm.Checked = !mnuItm.Checked;
				aComp.IsAlternative = mnuItm.Checked;
				RefreshNodeImage(comp);
			}
		}

		// Shows all infoboxes on the selected components
		private void NodeContextMenu_ShowAllInfoBox_Click(object sender, EventArgs e)
		{
			SetNodeInfoBoxVisibility(schMain.SelectedNodes, true);

		}
	
		// Hides all infoboxes on the selected components
		private void NodeContextMenu_HideAllInfoBox_Click(object sender, EventArgs e)
		{
			SetNodeInfoBoxVisibility(schMain.SelectedNodes, false);
		}

		/// <summary>
		/// SetNodeInfoBoxVisibility
		/// </summary>
		/// <remarks>
		/// All InfoBoxs for the nodes in the provided nodelist will be set to 
		/// visible or not according to the infoboxVisible flag.
		/// </remarks>
		private void SetNodeInfoBoxVisibility(NodeList nodes, bool infoboxVisible)
		{
			// Nodes without an info box are skipped; one Refresh after the loop redraws them all.
			foreach(Node node in nodes)
			{
				if(node.InfoBox != null)
				{
					node.InfoBox.Visible = infoboxVisible;
				}
			}
            schMain.Refresh();
		}

		private void NodeContextMenu_Duplicate_Click(object sender, EventArgs e)
		{
			if (schMain.SelectedNodes.Count > 0)
			{
				// The duplicates are placed by the next left click, so the status bar prompts for
				// it.
				schMain.DuplicateNodes(schMain.SelectedNodes);
				qsbrMain.Text = "Position duplicates and click left mouse button.";
			}
		}

		private void NodeContextMenu_Delete_Click(object sender, EventArgs e)
		{
			// The total is updated and the cost list scrolled back to its first row only when
			// DeleteNodes reports a deletion.
			if (DeleteNodes(schMain.SelectedNodes))
			{
				UpdateTotal();
				treelstCostSummary.TopVisibleNodeIndex = 0;
			}
		}

		/// <summary>
		/// Deletes the pipeline or power cable named by the clicked submenu from the selected link,
		/// after a Yes/No confirmation that defaults to No.
		/// </summary>
		private void LinkContextMenu_DeleteLinkingComponent_Click(object sender, EventArgs e)
		{
			LinkConnection link = schMain.SelectedLink;
			if (link != null)
			{
				Cursor.Current = Cursors.WaitCursor;

				QFieldDevComponent fromComp = (QFieldDevComponent)link.StartNode.Tag;
				QFieldDevComponent toComp = (QFieldDevComponent)link.EndNode.Tag;

                // An offshore link can carry pipelines and power cables. A pipeline match is tried
                // first, and the power cable lookup runs only when no pipeline label matches.
                if (QFieldDevProject.IsPipelineOffshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					// get the pipeline or power from the menu item
					Pipeline p = GetPipelineFromMenuItem((MenuItem)sender, link);
					if (p != null)
					{
						string sLabel = p.Alias;
						if (MessageBox.Show(this, "Are you sure you want to delete the pipeline '" + sLabel + "'?", "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							// this is a component - remove it from the project
							Cursor.Current = Cursors.WaitCursor;

							// The end components are read before the pipeline leaves the project,
							// so that they can still be told to re-apply their changes afterwards.
							QFieldDevComponent inBoundComponent = p.InBoundComponent;
							QFieldDevComponent outBoundComponent = p.OutBoundComponent;

							_qproject.RemoveComponent(p);
							RemoveFromTreeList(p);

							// The pipeline is removed from the project, from the cost list and
							// from the link's own content, so that all three stay in step.
							OffshoreLinkContent offshorelinkContent = (OffshoreLinkContent)link.Tag;
							offshorelinkContent.Pipeline.Remove(p);

							// Force the inbound and outbound components to realign with the pipeline
							inBoundComponent.ApplyChanges();
							outBoundComponent.ApplyChanges();
							RefreshAllMessages();

							Cursor.Current = Cursors.Default;
						}
					}
					else
					{
						PowerCableOffshore pc = GetPowerCableFromMenuItem((MenuItem)sender, link);
						if (pc != null)
						{
							string sLabel = pc.Alias;
							if (MessageBox.Show(this, "Are you sure you want to delete the power cable '" + sLabel + "'?", "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
							{
								// this is a component - remove it from the project
								Cursor.Current = Cursors.WaitCursor;

								// For a power cable, the end components are taken as the first
								// entries of its inbound and outbound links.
								QFieldDevComponent inBoundComponent = pc.InboundLinks[0];
								QFieldDevComponent outBoundComponent = pc.OutboundLinks[0];

								_qproject.RemoveComponent(pc);
								RemoveFromTreeList(pc);

								OffshoreLinkContent offshorelinkContent = (OffshoreLinkContent)link.Tag;
								offshorelinkContent.PowerCable.Remove(pc);

								// Force the inbound and outbound components to realign with the power cable
								inBoundComponent.ApplyChanges();
								outBoundComponent.ApplyChanges();
								RefreshAllMessages();

								Cursor.Current = Cursors.Default;
							}
						}
					}
				}
                else if (QFieldDevProject.IsPipelineOnshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					PipelineOnshore component = GetPipelineOnshoreFromMenuItem((MenuItem)sender, link);
					string sLabel = component.Alias;
					if (MessageBox.Show(this, "Are you sure you want to delete the pipeline '" + sLabel + "'?", "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						// this is a component - remove it from the project
						Cursor.Current = Cursors.WaitCursor;

						QFieldDevComponent inBoundComponent = component.InBoundComponent;
						QFieldDevComponent outBoundComponent = component.OutBoundComponent;

						_qproject.RemoveComponent(component);
						RemoveFromTreeList(component);

						OnshoreLinkContent onshorelinkContent = (OnshoreLinkContent)link.Tag;
						onshorelinkContent.Pipeline.Remove(component);

						// Force the inbound and outbound components to realign with the pipeline
						inBoundComponent.ApplyChanges();
						outBoundComponent.ApplyChanges();
						RefreshAllMessages();

						Cursor.Current = Cursors.Default;
					}
				}
			}
			// Redraws the link so that its label reflects any removed component.
			RefreshLink(link);
		}

		private void LinkContextMenu_EditLinkingComponent_Click(object sender, EventArgs e)
		{
			// code factored into routine EditLinkingComponent
			EditLinkingComponent(sender, false);
		}

		private void LinkContextMenu_EditDecommLinkingComponent_Click(object sender, EventArgs e)
		{
			// code factored into routine EditLinkingComponent
			EditLinkingComponent(sender, true);
		}

		/// <summary>
		/// Shared by the edit and edit-decommissioning handlers. It uses the same offshore and
		/// onshore lookup as deletion, with the pipeline first, and the flag chooses which cost
		/// sheet opens.
		/// </summary>
		private void EditLinkingComponent(object sender, bool decommissioning)
		{
			LinkConnection link = schMain.SelectedLink;
			if (link != null)
			{
				Cursor.Current = Cursors.WaitCursor;

				QFieldDevComponent fromComp = (QFieldDevComponent)link.StartNode.Tag;
				QFieldDevComponent toComp = (QFieldDevComponent)link.EndNode.Tag;

                if (QFieldDevProject.IsPipelineOffshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					// get the pipeline or power from the menu item
					Pipeline p = GetPipelineFromMenuItem((MenuItem)sender, link);
					if (p != null)
					{
						EditComponent(p, decommissioning);
					}
					else
					{
						PowerCableOffshore pc = GetPowerCableFromMenuItem((MenuItem)sender, link);
						if (pc != null)
						{
							EditComponent(pc, decommissioning);
						}
					}
				}
                else if (QFieldDevProject.IsPipelineOnshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					PipelineOnshore component = GetPipelineOnshoreFromMenuItem((MenuItem)sender, link);
					EditComponent(component, decommissioning);
				}
			}
			RefreshLink(link);
		}

		/// <summary>
		/// A null component, as when no menu label matched, opens nothing. Otherwise the flag
		/// chooses the decommissioning sheet or the normal cost sheet.
		/// </summary>
		private void EditComponent(QFieldDevComponent component, bool decommissioning)
		{
			if (component != null)
			{
				if (decommissioning)
				{
					ShowCostDecommSheet(component);
				}
				else
				{
					ShowCostSheet(component);
				}
			}
		}

		// /*=========================================================================
		// ' GetPipelineFromMenuItem
		// '--------------------------
		// 'GetPipelineFromMenuItem returns the Pipeline component which is linked to
		// 'to componentinterface connection to which the menu item ref is attached.
		// '=========================================================================*/
		private Pipeline GetPipelineFromMenuItem(MenuItem mnuitm, LinkConnection link)
		{
			Pipeline retVal = null;
			String pipeLabel = ((MenuItem)mnuitm.Parent).Text.ToString();
			foreach (Pipeline pipe in ((OffshoreLinkContent)(link.Tag)).Pipeline.Components)
			{
				String label = CreateMenuItemText(pipe);		//Format is: Pipeline component label - Pipeline material CmpID
				if (pipeLabel == label)
				{
					retVal = pipe;
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Same label matching as the pipeline lookup, over the offshore link's power cables.
		/// </summary>
		private PowerCableOffshore GetPowerCableFromMenuItem(MenuItem mnuitm, LinkConnection link)
		{
			PowerCableOffshore retVal = null;
			String powerCableLabel = ((MenuItem)mnuitm.Parent).Text.ToString();
			foreach (PowerCableOffshore pc in ((OffshoreLinkContent)(link.Tag)).PowerCable.Components)
			{
				String label = CreateMenuItemText(pc);
				if (powerCableLabel == label)
				{
					retVal = pc;
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Same label matching, over the pipelines of an onshore link's content.
		/// </summary>
		private PipelineOnshore GetPipelineOnshoreFromMenuItem(MenuItem mnuitm, LinkConnection link)
		{
			PipelineOnshore retVal = null;
			String pipeLabel = ((MenuItem)mnuitm.Parent).Text.ToString();

			foreach (PipelineOnshore pipe in ((OnshoreLinkContent)(link.Tag)).Pipeline.Components)
			{
				String label = CreateMenuItemText(pipe);		//Format is: Pipeline component label - Pipeline material CmpID
				if (pipeLabel == label)
				{
					retVal = pipe;
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Opens the pipeline dialog to add a pipeline. Offshore links open frmPipeline in
		/// AddPipeline mode. Onshore links open frmPipelineOnshore with true, where the edit-all
		/// handler passes false.
		/// </summary>
		private void LinkContextMenu_AddPipeline_Click(object sender, EventArgs e)
		{
			LinkConnection link = schMain.SelectedLink;
			if (link != null)
			{
				Cursor.Current = Cursors.WaitCursor;

				QFieldDevComponent fromComp = (QFieldDevComponent)link.StartNode.Tag;
				QFieldDevComponent toComp = (QFieldDevComponent)link.EndNode.Tag;

                if (QFieldDevProject.IsPipelineOffshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					OffshoreLinkContent offshorelinkContent = (OffshoreLinkContent)link.Tag;
					using (Form frmPipeLine = new frmPipeline(this, fromComp, toComp,
															  offshorelinkContent, _qproject,
															  frmPipeline.AdditionalOperation.AddPipeline))
					{
						// Modal; the using block disposes the dialog once it closes.
						frmPipeLine.ShowDialog(this);
					}
				}
                else if (QFieldDevProject.IsPipelineOnshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					OnshoreLinkContent onshorelinkContent = (OnshoreLinkContent)link.Tag;

					using (Form frmPipeLine = new frmPipelineOnshore(this, fromComp, toComp, onshorelinkContent, _qproject, true))

						frmPipeLine.ShowDialog(this);
				}
				Cursor.Current = Cursors.Default;
			}

			// Runs after the dialog so that the link's drawing and the project messages show what
			// was added.
			RefreshLink(link);
			RefreshAllMessages();
		}

		/// <summary>
		/// Power cables exist only on offshore links. For any other link, nothing opens, but the
		/// link and messages are still refreshed.
		/// </summary>
		private void LinkContextMenu_AddPowerCable_Click(object sender, EventArgs e)
		{
			LinkConnection link = schMain.SelectedLink;
			if (link != null)
			{
				Cursor.Current = Cursors.WaitCursor;

				QFieldDevComponent fromComp = (QFieldDevComponent)link.StartNode.Tag;
				QFieldDevComponent toComp = (QFieldDevComponent)link.EndNode.Tag;

                if (QFieldDevProject.IsPipelineOffshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					OffshoreLinkContent offshorelinkContent = (OffshoreLinkContent)link.Tag;
					using (Form frmPipeLine = new frmPipeline(this, fromComp, toComp,
															  offshorelinkContent, _qproject,
															  frmPipeline.AdditionalOperation.AddPowerCable))
					{
						frmPipeLine.ShowDialog(this);
					}
				}
				Cursor.Current = Cursors.Default;
			}

			RefreshLink(link);
			RefreshAllMessages();
		}

		/// <summary>
		/// Opens the same pipeline dialogs without an add operation (None, or false for onshore),
		/// so existing components are edited. Only the link is refreshed afterwards, not the
		/// messages.
		/// </summary>
		private void LinkContextMenu_EditAllPipelines_Click(object sender, EventArgs e)
		{
			LinkConnection link = schMain.SelectedLink;
			if (link != null)
			{
				QFieldDevComponent fromComp = (QFieldDevComponent) link.StartNode.Tag;
				QFieldDevComponent toComp = (QFieldDevComponent) link.EndNode.Tag;
                
                
                if (QFieldDevProject.IsPipelineOffshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					OffshoreLinkContent offshorelinkContent = (OffshoreLinkContent)link.Tag;
					using (Form frmPipeLine = new frmPipeline(this, fromComp, toComp,
															  offshorelinkContent, _qproject,
															  frmPipeline.AdditionalOperation.None))
					{
						frmPipeLine.ShowDialog(this);
					}
				}
                else if (QFieldDevProject.IsPipelineOnshoreLink(fromComp.ComponentType, toComp.ComponentType))
				{
					OnshoreLinkContent onshorelinkContent = (OnshoreLinkContent) link.Tag;
					using (Form frmPipeLine = new frmPipelineOnshore(this, fromComp, toComp, onshorelinkContent, _qproject, false))
						frmPipeLine.ShowDialog(this);
				}
			}

			RefreshLink(link);
		}

		/// <summary>
		/// Lets the user drag the link's start end to another node; the destination handler below
		/// does the same for its end.
		/// </summary>
		private void LinkContextMenu_MoveSource_Click(object sender, EventArgs e)
		{
			LinkConnection link = schMain.SelectedLink;
			if (link != null)
			{
				schMain.MoveLink(link, link.StartConnectionPoint);
			}
		}

		private void LinkContextMenu_MoveDestination_Click(object sender, EventArgs e)
		{
			LinkConnection link = schMain.SelectedLink;
			if (link != null)
			{
				schMain.MoveLink(link, link.EndConnectionPoint);
			}
		}

		/// <summary>
		/// Same check-mark toggle as the node info box, applied to the selected link's info box.
		/// </summary>
		private void LinkContextMenu_InfoBox_Click(object sender, EventArgs e)
		{
			MenuItem mnuItm = (MenuItem)sender;

			LinkConnection link = schMain.SelectedLink;
			if (link.InfoBox != null)
			{
				mnuItm.Checked = !mnuItm.Checked;
				link.InfoBox.Visible = mnuItm.Checked;
				schMain.Refresh();
			}
		}

		private void LinkContextMenu_Delete_Click(object sender, EventArgs e)
		{
			// The total is updated only when DeleteLink reports that the link was deleted.
			if (DeleteLink(schMain.SelectedLink))
			{
				UpdateTotal();
			}
		}

		/// <summary>
		/// Visibility is recomputed each time the menu opens, so an external tool added to or
		/// removed from the tools folder shows up without a restart.
		/// </summary>
		private void mnuTools_DropDownOpening(object sender, EventArgs e)
		{
			//---> External programs 
			mnuToolsUnitEditor.Visible = this.FileExistsInExeFolder(_EXE_UNIT_EDITOR);
			mnuToolsCostDatabseEditor.Visible = this.FileExistsInExeFolder(_EXE_DATABASE_EDITOR);
			mnuToolsProjectEditor.Visible = this.FileExistsInExeFolder(_EXE_PROJECT_EDITOR);
			mnuToolsProjectViewer.Visible = this.FileExistsInExeFolder(_EXE_PROJECT_VIEWER);
			//---> External programs 
		}

		private bool FileExistsInExeFolder(string FileName)
		{
		    // The bare file name is resolved through AppLauncher to a full tool path before
		    // File.Exists is checked.
		    return File.Exists(AppLauncher.FullyQualifiedToolFileName(FileName));			
		}

		private void mnuOptionsGhostOptions_Click(object sender, EventArgs e)
		{
			frmGhostOptions ghostOptionsForm = new frmGhostOptions();
			ghostOptionsForm.ShowForm();
		}

		private void mnuToolsUnitEditor_Click(object sender, EventArgs e)
		{
			this.LaunchUnitEditor();
		}

		private void mnuToolsCostDatabseEditor_Click(object sender, EventArgs e)
		{
			this.LaunchDatabaseEditor();
		}

		private void mnuToolsNetworkLicenceManagement_Click(object sender, EventArgs e)
		{
            // Builds one Feature entry for every possible licensable feature and hands the list to
            // the borrow-management dialog.
            LicenceEngine licencer = LicenceEngine.Engine;

            var licences = new List<Feature>();
            foreach (LicensableFeature feature in UtilOblatraCommon.GetAllPossibleFeatures())
            {
                var licenceFeature = new Feature
                {
                    Type = feature.Type,
                    DisplayName = feature.DisplayName,
                    Name = feature.Name,
                    Version = feature.Version
                };

                // Only features whose licence is held get LicenceHeld set and their expiry; the
                // others are still listed without them.
                if (licencer.LicenceAlreadyHeld(feature.Type))
                {
                    licenceFeature.LicenceHeld = true;
                    licenceFeature.Expiry = licencer.GetExpiryInfo(feature.Type);
                }

                licences.Add(licenceFeature);
            }

            LicenceManager.BorrowManagement(this, licences);
		}

		private void mnuToolsUserSettings_Click(object sender, EventArgs e)
		{
		    // Opens the user settings file in Notepad; its path joins the user settings folder and
		    // the settings file name.
		    string userSettingsFolder = QSettings.GetUserSettingsFolder();
		    string fnNameSeconds = UserData.QuestorSettingsFilename;
		    AppLauncher.LaunchNotepad(Path.Combine(userSettingsFolder, fnNameSeconds), this);
		}

		private void mnuToolsNetFrameworkTest_Click(object sender, EventArgs e)
		{
			this.LaunchNetFrameworkTest();
		}

		private void mnuEditProjectProperties_Click(object sender, EventArgs e)
		{
			// Does nothing without an open project.
			if (_qproject != null)
			{
				using (frmProjectProperties frmProjectPropertiesDialog = new frmProjectProperties(_domainManager, _qproject.FieldDevProfile))
				{
					// Only an OK result applies the databases changed in the dialog to the open
					// project and checks the menu item.
					if( frmProjectPropertiesDialog.ShowDialog(this) == DialogResult.OK )
					{
						this.UpdateDatabasesInOpenProject(frmProjectPropertiesDialog.ChangedDatabases);
						this.mnuEditProjectProperties.Checked = true;
					}
				}
			}
		}
		#endregion
	}
}
