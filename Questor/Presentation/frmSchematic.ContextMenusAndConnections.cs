/*
 * Builds the schematic's right-click menus for links and nodes, checks whether a proposed dock or
 * link connection is allowed, and handles docking, link double-clicks, the Delete and S shortcut
 * keys, and link tooltips. The link menu depends on whether the link is an offshore or onshore
 * pipeline link, and it reads the matching content object from the link's Tag. Each pipeline or
 * power cable in the link gets its own submenu with edit, ghost and delete items. The node menu
 * stores the clicked node in _NodeContext and maps undock menu item indexes to dock connections in
 * _UndockList, so the click handlers read state set while the menu was built. Tooltip lines come
 * from small static helpers that convert a value to its unit category's default unit and then
 * round it.
 */
using System.Linq;

namespace RalnoTo.Questor.Presentation
{
	partial class frmSchematic
	{
		/// <summary>
		/// Formats a QValue as a line "Name: value abbr", expressed in the value's category default
		/// unit. The leading newline lets callers append it straight after the alias in a tooltip.
		/// </summary>
		private static string GetPropertyText(RalnoTo.Questor.Core.QValue value, RalnoTo.Questor.Core.QPrecision precision)
		{
			RalnoTo.Questor.Core.QUnit displayUnit = value.QUnitCategory.DefaultQUnit;
			return $"{System.Environment.NewLine}{value.DisplayName}: {value.ToDouble(precision, displayUnit.ID)} {displayUnit.Abbr}";
		}

		/// <summary>
		/// The caller must pass the length in kilometres. It is shown in the LengthLong category's
		/// default unit.
		/// </summary>
		private static string GetLengthText(double length_km, RalnoTo.Questor.Core.QPrecision precision)
		{
			return $"{System.Environment.NewLine}Length: {RoundAndUnitise(length_km, RalnoTo.Questor.Core.QUnitID.Length_Kilometres, RalnoTo.Questor.Core.QUnitCategoryID.LengthLong, precision)}";
		}

		private static string GetFlowrateText(
			string flowTypeText,
			double totalFlowrate,
			RalnoTo.Questor.Core.QUnitCategoryID flowrateUnitCategory,
			RalnoTo.Questor.Core.QUnitID flowrateUnit,
			RalnoTo.Questor.Core.QPrecision precision)
		{
			// Starts empty so that a zero or negative flowrate adds nothing to the tooltip.
			var flowrateText = string.Empty;
			// Example: a gas flow of 0 adds no line. A gas flow of 12.3456 at three significant
			// figures, with a default unit equal to the given one, adds "Gas flowrate: 12.3" and
			// the abbreviation.
			if (totalFlowrate > 0)
			{
				flowrateText = $"{System.Environment.NewLine}{flowTypeText}: {RoundAndUnitise(totalFlowrate, flowrateUnit, flowrateUnitCategory, precision)}";
			}

			return flowrateText;
		}

		/// <summary>
		/// Looks up the unit category in the core unit database, converts the value from valueUnit
		/// into that category's default unit, rounds it, and returns "value abbr".
		/// </summary>
		private static string RoundAndUnitise(
			double value,
			RalnoTo.Questor.Core.QUnitID valueUnit,
			RalnoTo.Questor.Core.QUnitCategoryID unitCategory,
			RalnoTo.Questor.Core.QPrecision precision)
		{
			var qUnitCategory = RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategory);
			var displayUnit = qUnitCategory.DefaultQUnit;
			// Conversion happens before rounding, so the significant figures apply to the number
			// as it is displayed, not to the stored unit.
			string valueToDisplay = precision.Round(qUnitCategory.Convert(valueUnit, displayUnit.ID, value)).ToString();
			string abbr = displayUnit.Abbr;
			return string.Format("{0} {1}", valueToDisplay, abbr);
		}

		/// <summary>
		/// Builds the link context menu. Both end nodes' Tags are expected to be components, and
		/// their types decide which section is added. "Delete link" is always added at the end, so
		/// a link that is neither kind of pipeline link gets only that item.
		/// </summary>
		private void schMain_LinkContextMenuRequest(object sender, LinkContextMenuRequestEventArgs e)
		{
			var ctxmnu = new System.Windows.Forms.ContextMenu();

			LinkConnection lnk = e.LinkSelected;
			var source = (RalnoTo.Questor.Domain.Component.QFieldDevComponent)lnk.StartNode.Tag;
			var dest = (RalnoTo.Questor.Domain.Component.QFieldDevComponent)lnk.EndNode.Tag;

			if (RalnoTo.Questor.Domain.Project.QFieldDevProject.IsPipelineOffshoreLink(source.ComponentType, dest.ComponentType))
			{
				// For offshore pipeline links the link Tag holds an OffshoreLinkContent with a
				// pipeline and a power cable collection.
				var content = (OffshoreLinkContent)lnk.Tag;

				var menuItemShowAllLink = new System.Windows.Forms.MenuItem("Show all pipelines and power cables in link", LinkContextMenu_EditAllPipelines_Click)
				{
					DefaultItem = true,
				};
				ctxmnu.MenuItems.Add(menuItemShowAllLink);

				this.AddMoveLinkContextMenuItems(ctxmnu, lnk);

				// The info box toggle only appears when the link has an info box. Its check mark
				// mirrors VisibilityRequested. It is disabled while all info boxes are hidden, or
				// when the link carries neither pipelines nor power cables.
				if (lnk.InfoBox != null)
				{
					System.Windows.Forms.MenuItem menuItemShowInfoBox = ctxmnu.MenuItems.Add("Show link information", LinkContextMenu_InfoBox_Click);
					menuItemShowInfoBox.Checked = ((InfoBox) lnk.InfoBox).VisibilityRequested;
					bool linkIsEmpty = !content.Pipeline.Components.Any() && !content.PowerCable.Components.Any();
					menuItemShowInfoBox.Enabled = !this.schMain.HideAllInfoBoxes && !linkIsEmpty;
				}

				var menuItemAddPipeline = new System.Windows.Forms.MenuItem("Add pipeline...", LinkContextMenu_AddPipeline_Click);
				ctxmnu.MenuItems.Add(menuItemAddPipeline);

				var menuItemAddPowerCable = new System.Windows.Forms.MenuItem("Add power cable...", LinkContextMenu_AddPowerCable_Click);
				ctxmnu.MenuItems.Add(menuItemAddPowerCable);

				// One submenu per pipeline, then one per power cable, all placed after the add
				// items.
				foreach (var linkingComponent in content.Pipeline.Components)
				{
					ctxmnu.MenuItems.Add(this.CreateLinkingComponentContextMenu(linkingComponent));
				}

				foreach (var linkingComponent in content.PowerCable.Components)
				{
					ctxmnu.MenuItems.Add(this.CreateLinkingComponentContextMenu(linkingComponent));
				}

				// Separator before the "Delete link" item added below.
				ctxmnu.MenuItems.Add("-");
			}

			// Onshore links get the same layout as offshore ones but only for pipelines: there is
			// no "Add power cable" item and no power cable submenus.
			if (RalnoTo.Questor.Domain.Project.QFieldDevProject.IsPipelineOnshoreLink(source.ComponentType, dest.ComponentType))
			{
				var content = (OnshoreLinkContent)lnk.Tag;

				var menuItemShowAllLink = new System.Windows.Forms.MenuItem("Show all pipelines in link", LinkContextMenu_EditAllPipelines_Click)
				{
					DefaultItem = true,
				};
				ctxmnu.MenuItems.Add(menuItemShowAllLink);

				this.AddMoveLinkContextMenuItems(ctxmnu, lnk);

				if (lnk.InfoBox != null)
				{
					System.Windows.Forms.MenuItem menuItemShowInfoBox = ctxmnu.MenuItems.Add("Show link information", LinkContextMenu_InfoBox_Click);
					menuItemShowInfoBox.Checked = ((InfoBox) lnk.InfoBox).VisibilityRequested;
					// An onshore link counts as empty when it has no pipelines.
					bool linkIsEmpty = !content.Pipeline.Components.Any();
					menuItemShowInfoBox.Enabled = !this.schMain.HideAllInfoBoxes && !linkIsEmpty;
				}

				var menuItemAddPipeline = new System.Windows.Forms.MenuItem("Add pipeline...", LinkContextMenu_AddPipeline_Click);
				ctxmnu.MenuItems.Add(menuItemAddPipeline);

				foreach (var linkingComponent in content.Pipeline.Components)
				{
					ctxmnu.MenuItems.Add(this.CreateLinkingComponentContextMenu(linkingComponent));
				}

				ctxmnu.MenuItems.Add("-");
			}

			var menuItemDeleteLink = new System.Windows.Forms.MenuItem("Delete link", LinkContextMenu_Delete_Click);
			ctxmnu.MenuItems.Add(menuItemDeleteLink);

			// The menu is handed back through the event args, and the caller shows it.
			e.ContextMenu = ctxmnu;
		}

		/// <summary>
		/// Adds two items, one for each end of the link, labelled with that end's component alias.
		/// The start end comes first and the end node second. The handlers tell them apart by which
		/// click handler is attached.
		/// </summary>
		private void AddMoveLinkContextMenuItems(System.Windows.Forms.ContextMenu ctxmnu, LinkConnection lnk)
		{
			var moveSrcLinkCtxMnuItem = new System.Windows.Forms.MenuItem("Change link end (" + ((RalnoTo.Questor.Domain.Component.QFieldDevComponent) lnk.StartNode.Tag).Alias + ")", LinkContextMenu_MoveSource_Click);
			ctxmnu.MenuItems.Add(moveSrcLinkCtxMnuItem);

			var moveDestLinkCtxMnuItem = new System.Windows.Forms.MenuItem("Change link end (" + ((RalnoTo.Questor.Domain.Component.QFieldDevComponent) lnk.EndNode.Tag).Alias + ")", LinkContextMenu_MoveDestination_Click);
			ctxmnu.MenuItems.Add(moveDestLinkCtxMnuItem);
		}

		/// <summary>
		/// Builds the submenu for one pipeline or cable in a link, captioned with its escaped
		/// alias. The decommissioning item appears only for decommissioning cost engines. Ghost
		/// CAPEX is always offered here, while OPEX and decommissioning ghosting depend on the
		/// component's flags.
		/// </summary>
		private System.Windows.Forms.MenuItem CreateLinkingComponentContextMenu(RalnoTo.Questor.Domain.Component.QFieldDevComponent component)
		{
			var componentMenu = new System.Windows.Forms.MenuItem(CreateMenuItemText(component));

			var itemEdit = componentMenu.MenuItems.Add("Edit / view cost estimate", LinkContextMenu_EditLinkingComponent_Click);
			itemEdit.DefaultItem = true;

			if (component is RalnoTo.Questor.Domain.Component.IQDecommCostEngine || component is RalnoTo.Questor.Domain.Component.IQDecommDefaultCostEngine)
			{
				componentMenu.MenuItems.Add("Edit / view decommissioning", LinkContextMenu_EditDecommLinkingComponent_Click);
			}

			// "-" each one separately, for some reason they cause windows do crash unless on separate commands
			componentMenu.MenuItems.Add("-");

			// Ghost option
			var itemGhostCapex = componentMenu.MenuItems.Add("Ghost CAPEX", LinkContextMenu_GhostCapex_Click);
			// The check mark shows the current ghost state. The click handler flips it.
			itemGhostCapex.Checked = component.GhostedCapex;
			// The component is stored in Tag because the ghost handlers are shared by every
			// submenu and find their target through the clicked item.
			itemGhostCapex.Tag = component;

			if (component.IsOpexGhostable)
			{
				var itemGhostOpex = componentMenu.MenuItems.Add("Ghost OPEX", LinkContextMenu_GhostOpex_Click);
				itemGhostOpex.Checked = component.GhostedOpex;
				itemGhostOpex.Tag = component;
			}

			if (component.IsDecommGhostable)
			{
				var itemGhostDecomm = componentMenu.MenuItems.Add("Ghost decommissioning", LinkContextMenu_GhostDecomm_Click);
				itemGhostDecomm.Checked = component.GhostedDecomm;
				itemGhostDecomm.Tag = component;
			}

			// another "-" on its own
			componentMenu.MenuItems.Add("-");

			componentMenu.MenuItems.Add("Delete", LinkContextMenu_DeleteLinkingComponent_Click);

			return componentMenu;
		}

		/// <summary>
		/// Toggles CAPEX ghosting for the component held in the menu item's Tag. Ghosting removes
		/// the component from the cost tree list and clears its Tag. Un-ghosting adds it back and,
		/// for cost engines, replays Component_Calculated so its costs reappear. In both cases the
		/// total and all links are refreshed afterwards.
		/// </summary>
		private void LinkContextMenu_GhostCapex_Click(object sender, System.EventArgs e)
		{
			var component = ((System.Windows.Forms.MenuItem) sender).Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;

			if (component != null)
			{
				// Switch ghost on/off
				component.GhostedCapex = !component.GhostedCapex;

				if (component.GhostedCapex)
				{
					// component only gets ghosted if the capex is ghosted
					this.RemoveFromTreeList(component);
					// Tag is cleared only after RemoveFromTreeList has run, in case that call
					// needs it.
					component.Tag = null;
				}
				else
				{
					this.AddToTreeList(component);

					if (component is RalnoTo.Questor.Domain.Component.IQCostEngine)
					{
						// Pushes the component's current calculation results into the tree entry
						// that was just re-created.
						Component_Calculated(component);
					}
				}

				// Totals are recomputed after the tree list changes, so the ghosted component's
				// cost is included or left out.
				UpdateTotal();

				RefreshAllLinks(true); // update the topics and sizing & costing requirements
			}
		}

		/// <summary>
		/// OPEX ghosting only flips the flag and refreshes links. Unlike CAPEX, it leaves the tree
		/// list and total untouched here.
		/// </summary>
		private void LinkContextMenu_GhostOpex_Click(object sender, System.EventArgs e)
		{
			var component = ((System.Windows.Forms.MenuItem) sender).Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
			if (component != null)
			{
				// Switch ghost on/off
				component.GhostedOpex = !component.GhostedOpex;
				RefreshAllLinks(true);
			}
		}

		/// <summary>
		/// Decommissioning ghosting works like the OPEX toggle: it flips the flag and refreshes
		/// every link.
		/// </summary>
		private void LinkContextMenu_GhostDecomm_Click(object sender, System.EventArgs e)
		{
			var component = ((System.Windows.Forms.MenuItem) sender).Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
			if (component != null)
			{
				// Switch ghost on/off
				component.GhostedDecomm = !component.GhostedDecomm;
				RefreshAllLinks(true);
			}
		}

		/// <summary>
		/// WinForms menus treat '&amp;' as a mnemonic marker, so doubling it shows a literal
		/// ampersand. For example, the alias "A&amp;B" becomes "A&amp;&amp;B" and displays as
		/// "A&amp;B".
		/// </summary>
		private static string CreateMenuItemText(RalnoTo.Questor.Domain.Component.QFieldDevComponent component)
		{
			return component.Alias.Replace("&", "&&");
		}

		/// <summary>
		/// Builds the node context menu. Component-specific items appear only when exactly one node
		/// is selected. With several nodes selected, show/hide info box items are added unless info
		/// boxes are hidden globally. Any non-empty selection gets Duplicate and Delete. An empty
		/// selection yields an empty menu.
		/// </summary>
		private void schMain_NodeContextMenuRequest(object sender, NodeContextMenuRequestEventArgs e)
		{
			var ctxmnu = new System.Windows.Forms.ContextMenu();
			if (e.NodesSelected.Count == 1)
			{
				Node nodeSelected = e.NodesSelected.GetByIndex(0);
				// The handlers for these items act on _NodeContext, so it must be set before the
				// menu is shown.
				_NodeContext = nodeSelected;

				var component = _NodeContext.Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
				if (component != null)
				{
					// Cost engines get "Edit / view cost estimate", while onshore sinks and
					// sources get "Edit item". Both use the same handler, and other components get
					// no edit item.
					if (component is RalnoTo.Questor.Domain.Component.IQCostEngine)
					{
						var itemEdit = new System.Windows.Forms.MenuItem("Edit / view cost estimate", NodeContextMenu_Edit_Click);
						itemEdit.DefaultItem = true;
						ctxmnu.MenuItems.Add(itemEdit);
					}
					else if (component is RalnoTo.Questor.Domain.Component.SinkOnshore || component is RalnoTo.Questor.Domain.Component.SourceOnshore)
					{
						var itemEdit = new System.Windows.Forms.MenuItem("Edit item", NodeContextMenu_Edit_Click);
						itemEdit.DefaultItem = true;
						ctxmnu.MenuItems.Add(itemEdit);
					}

					if (component is RalnoTo.Questor.Domain.Component.IQDecommCostEngine || component is RalnoTo.Questor.Domain.Component.IQDecommDefaultCostEngine)
					{
						var itemEditDecomm = new System.Windows.Forms.MenuItem("Edit / view decommissioning", NodeContextMenu_EditDecomm_Click);
						ctxmnu.MenuItems.Add(itemEditDecomm);
					}

					var itemRename = new System.Windows.Forms.MenuItem("Rename", NodeContextMenu_Rename_Click);
					ctxmnu.MenuItems.Add(itemRename);

					// Each dock connection becomes an "Undock from" item. _UndockList is rebuilt
					// on every menu request, keyed by menu item index. _IndexOfFirstUndockMenuItem
					// records where these items begin. For example, if three items come first, the
					// first undock item has index 3.
					var connected = nodeSelected.GetConnections((int)ConnectionType.Dock);
					_UndockList.Clear();
					_IndexOfFirstUndockMenuItem = ctxmnu.MenuItems.Count;
					foreach (Connection dockConnection in connected)
					{
						Node connectedNode;
						// The selected node can sit at either end of a dock connection, so the
						// opposite end is taken as the docked partner.
						if (dockConnection.StartNode == nodeSelected)
						{
							connectedNode = dockConnection.EndNode;
						}
						else
						{
							connectedNode = dockConnection.StartNode;
						}

						var dockedComponent = (RalnoTo.Questor.Domain.Component.QFieldDevComponent) connectedNode.Tag;
						string itemText = "Undock from " + dockedComponent.Alias;
						// Ampersands in the alias are doubled, as in CreateMenuItemText.
						var item = ctxmnu.MenuItems.Add(itemText.Replace("&", "&&"), NodeContextMenu_Undock_Click);
						_UndockList.Add(item.Index, dockConnection);
					}

					// The info box item is checked when visibility is requested, and disabled
					// while all info boxes are hidden.
					if (nodeSelected.InfoBox != null)
					{
						var itemInfoBox = ctxmnu.MenuItems.Add("Show component information", NodeContextMenu_InfoBox_Click);
						itemInfoBox.Checked = ((InfoBox) nodeSelected.InfoBox).VisibilityRequested;
						itemInfoBox.Enabled = !this.schMain.HideAllInfoBoxes;
					}

					// Only components that support an alternative image get the "Rotated" toggle,
					// checked when the alternative is in use.
					var alternativeRotationComponent = component as RalnoTo.Questor.Domain.Component.IUiAlternativeImage;
					if (alternativeRotationComponent != null)
					{
						var itemRotation = ctxmnu.MenuItems.Add("Rotated", NodeContextMenu_Rotated_Click);
						itemRotation.Checked = alternativeRotationComponent.IsAlternative;
					}
					// Ghost
					// Separator
					if (component.IsCapexGhostable || component.IsOpexGhostable || component.IsDecommGhostable)
					{
						// The separator is added only when at least one ghost item follows it.
						var itemStarter = new System.Windows.Forms.MenuItem("-");
						ctxmnu.MenuItems.Add(itemStarter);
					}

					if (component.IsCapexGhostable)
					{
						// Ghost option
						var itemGhost = new System.Windows.Forms.MenuItem("Ghost CAPEX", NodeContextMenu_GhostCapex_Click);
						itemGhost.Checked = component.GhostedCapex;
						ctxmnu.MenuItems.Add(itemGhost);
					}

					if (component.IsOpexGhostable)
					{
						// Ghost option
						System.Windows.Forms.MenuItem itemGhostOpex = new System.Windows.Forms.MenuItem("Ghost OPEX", NodeContextMenu_GhostOpex_Click);
						itemGhostOpex.Checked = component.GhostedOpex;
						ctxmnu.MenuItems.Add(itemGhostOpex);
					}

					if (component.IsDecommGhostable)
					{
						// Ghost option
						System.Windows.Forms.MenuItem itemGhostDecomm = new System.Windows.Forms.MenuItem("Ghost decommissioning", NodeContextMenu_GhostDecomm_Click);
						itemGhostDecomm.Checked = component.GhostedDecomm;
						ctxmnu.MenuItems.Add(itemGhostDecomm);
					}
				}
			}
			if (e.NodesSelected.Count > 1 && !this.schMain.HideAllInfoBoxes)
			{
				// A separator is added only when items already exist, which avoids a leading
				// separator for multi-selections.
				if (ctxmnu.MenuItems.Count > 0) ctxmnu.MenuItems.Add("-");
				ctxmnu.MenuItems.Add("Show component information", NodeContextMenu_ShowAllInfoBox_Click);
				ctxmnu.MenuItems.Add("Hide component information", NodeContextMenu_HideAllInfoBox_Click);
			}
			if (e.NodesSelected.Count > 0)
			{
				// The same guard applies here, so a multi-selection with info boxes hidden starts
				// directly with Duplicate.
				if (ctxmnu.MenuItems.Count > 0) ctxmnu.MenuItems.Add("-");
				ctxmnu.MenuItems.Add("Duplicate", NodeContextMenu_Duplicate_Click);
				ctxmnu.MenuItems.Add("-");
				ctxmnu.MenuItems.Add("Delete", NodeContextMenu_Delete_Click);
			}
			e.ContextMenu = ctxmnu;
		}

		/// <summary>
		/// After one end of a link moves, applies pending changes to the fixed end, the old end and
		/// the new end. Only then does it recalculate the whole project, so the calculation sees
		/// the new connectivity.
		/// </summary>
		private void MoveLinkApplyChanges(
			RalnoTo.Questor.Domain.Component.QFieldDevComponent fixedEndpoint,
			RalnoTo.Questor.Domain.Component.QFieldDevComponent changedEndpointOld,
			RalnoTo.Questor.Domain.Component.QFieldDevComponent changedEndpointNew)
		{
			fixedEndpoint.ApplyChanges();
			changedEndpointOld.ApplyChanges();
			changedEndpointNew.ApplyChanges();

			_qproject.CalculateAll();
		}

		/// <summary>
		/// Delete acts on the first match in this order: the selected link, then the selected info
		/// box (only if it is a canvas info box), then the selected nodes. Totals and the cost
		/// tree's scroll position are reset only when a link or nodes were reported as deleted.
		/// Alt+S or Ctrl+S reveals the support tools menu.
		/// </summary>
		private void schMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				bool nodesOrLinksDeleted = false;
				if (this.schMain.SelectedLink != null)
				{
					nodesOrLinksDeleted = this.DeleteLink(this.schMain.SelectedLink);
				}
				else if (this.schMain.SelectedInfoBox != null)
				{
					var canvasInfoBox = this.schMain.SelectedInfoBox as RalnoTo.Questor.Presentation.CanvasInfoBox;
					if (canvasInfoBox != null)
					{
						this.DeleteCanvasInfoBox(canvasInfoBox);
					}
				}
				else
				{
					NodeList selectedNodes = this.schMain.SelectedNodes;
					if (selectedNodes.Count > 0)
					{
						nodesOrLinksDeleted = this.DeleteNodes(selectedNodes);
					}
				}

				if (nodesOrLinksDeleted)
				{
					this.UpdateTotal();
					// Scrolls the cost summary back to the top, since deleted rows may have been
					// in view.
					this.treelstCostSummary.TopVisibleNodeIndex = 0; // reset view
				}
			}

			if (e.KeyCode == System.Windows.Forms.Keys.S)
			{
				if (e.Alt || e.Control)
				{
					this.SupportToolsMenuVisible(true);
				}
			}

		}

		/// <summary>
		/// Dock connections get docking rules. Every other connection type is validated as a link.
		/// </summary>
		private void schMain_ValidateConnection(object sender, ValidateConnectionEventArgs e)
		{
			switch( e.Type )
			{
				case ConnectionType.Dock:
					ValidateDockedConnection(e);
					break;
				default:
					ValidateLinkConnection(e);
					break;
			}
		}

		/// <summary>
		/// Leaves IsValid untouched when the end is not a component. A string code on the start
		/// node decides the allowed destination type: the listed codes need a TOPSIDES destination,
		/// "TX" needs a substructure, and any other code is rejected.
		/// </summary>
		private void ValidateDockedConnection(ValidateConnectionEventArgs e)
		{
			var destination = e.End.Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
			if (destination != null)
			{
				string ghostCode = e.Start.Tag as string;
				if (ghostCode != null)
				{
					switch (ghostCode)
					{
						case "JK": // semisub
						case "BA": // buoy arch
						case "TA": // tower arch
						case "SE":
						case "TL": // tower link
						case "SB": // spar buoy
						case "GB":// GBS
						case "CYL": // Cylindrical hull
							e.IsValid = destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES;
							break;
						case "TX": // TLP
							e.IsValid = destination.IsSubstructure();
							break;
						default:
							e.IsValid = false;
							break;
					}
				}
				else
				{
					// Between two components, docking is allowed only between topsides and a
					// substructure, in either order. It also needs IsLinkValid to accept either
					// direction.
					var source = (RalnoTo.Questor.Domain.Component.QFieldDevComponent) e.Start.Tag;
					if ((source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES && destination.IsSubstructure()) ||
						(destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES && source.IsSubstructure()))
					{
						e.IsValid = source.IsLinkValid(destination, RalnoTo.Questor.Domain.Component.LinkDirection.OUTPUT) ||
							source.IsLinkValid(destination, RalnoTo.Questor.Domain.Component.LinkDirection.INPUT);
					}
					else
					{
						e.IsValid = false;
					}
				}
			}
		}

		/// <summary>
		/// When End is null, checks only whether the start component may begin a link. For example,
		/// a mooring with 1 inbound and 0 outbound links has 1 &lt; 2 and is accepted, while 1 + 1
		/// is rejected. With a destination, the rules are tested top to bottom and the first match
		/// wins. Pairs not listed fall back to requiring both OUTPUT from the source and INPUT to
		/// the destination.
		/// </summary>
		private void ValidateLinkConnection(ValidateConnectionEventArgs e)
		{
			var source = e.Start.Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
			if (source != null)
			{
				if (e.End == null)
				{
					if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.Mooring)
					{
						// Mooring system only gets 2 plugs
						e.IsValid = source.InboundLinks.Count + source.OutboundLinks.Count < 2;
					}
					else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.BunkeringBuoy)
					{
						// A bunkering buoy can never start a link, though the rules below let some
						// components link to it.
						e.IsValid = false;
					}
					else
					{
						// a link can originate (or terminate) from any component except offshore substructures.
						e.IsValid = !source.IsSubstructure();
					}
				}
				else
				{
					var destination = e.End.Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
					if (destination != null)
					{
						// Connected nodes are compared by ID, so an existing link in either stored
						// direction blocks a second one.
						if (e.Start.GetConnectedNodes((int)ConnectionType.Link).Contains(e.End.ID))
						{
							// Never allow a second link between two nodes that are already linked
							e.IsValid = false;
						}
						else if (e.MovingLink && !RalnoTo.Questor.Domain.Project.QFieldDevProject.IsPipelineOffshoreLink(source.ComponentType, destination.ComponentType) && !RalnoTo.Questor.Domain.Project.QFieldDevProject.IsPipelineOnshoreLink(source.ComponentType, destination.ComponentType))
						{
							// Moving a link end is only allowed when the resulting pair still
							// forms an offshore or onshore pipeline link.
							e.IsValid = false;
						}
						else if ((source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES && destination.IsSubstructure()) ||
							(destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES && source.IsSubstructure()))
						{
							// Never allow links between a topside and a substructure
							e.IsValid = false;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES)
						{
							// Two topsides can be linked
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.SubseaTemplate)
						{
							// Topside can be linked to subsea template
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.BunkeringBuoy)
						{
							// The listed pairs are accepted outright and skip the generic
							// IsLinkValid checks. Order matters: the topsides-substructure
							// rejection above runs first.
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.Substation)
						{
							// Only allow one infield cable link to topside
							if (destination.InboundLinks.Count > 0)
								e.IsValid = false;
							else
								e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.Mooring && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES)
						{
							// Mooring system only gets 2 plugs
							e.IsValid = source.InboundLinks.Count + source.OutboundLinks.Count < 2;
						}
						else if (destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.Mooring && source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES)
						{
							// Mooring system only gets 2 plugs
							e.IsValid = destination.InboundLinks.Count + destination.OutboundLinks.Count < 2;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.Substation && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.WindTurbine)
						{
							// Power cable from Substation to Wind Turbine
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.PIPELINE && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.PIPELINE)
						{
							// pipeline to pipeline link
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.DrillingRig && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES
							|| source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.DrillingRig && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.BunkeringBuoy
							|| source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.DrillingRig && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.SubseaTemplate
							|| source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.DrillingRig && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.Hub)
						{
							// A drilling rig may link to topsides, a bunkering buoy, a subsea
							// template or a hub, but only as the link's source.
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.WindFarmOnshore && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.ONSHORESOURCE)
						{
							// link for onshore sources
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.Hub && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.Hub)
						{
							// Hub-to-hub links are accepted in either direction, since both ends
							// share a type.
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.WindTurbine && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.WindTurbine)
						{
							// Wind turbine to wind turbine links are accepted.
							e.IsValid = true;
						}
						else if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.WINDFARMOFFSHORE && destination.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.WindTurbine)
						{
							// An offshore wind farm may link to a wind turbine. The reverse
							// direction falls through to the generic test.
							e.IsValid = true;
						}
						else
						{
							// Otherwise, run the simple tests
							e.IsValid = source.IsLinkValid(destination, RalnoTo.Questor.Domain.Component.LinkDirection.OUTPUT) &&
								destination.IsLinkValid(source, RalnoTo.Questor.Domain.Component.LinkDirection.INPUT);
						}
					}
				}
			}
		}

		/// <summary>
		/// Shows a wait cursor while the project link is created, the whole project is recalculated
		/// and all messages are refreshed.
		/// </summary>
		private void schMain_DockConnectionCreated(object sender, DockConnectionCreatedEventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.PerformDocking(e.DockConnectionAdded);

			this._qproject.CalculateAll();
			this.RefreshAllMessages();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Creates the project link with the topsides end first when the start node is topsides,
		/// and otherwise passes the end node's component first. ForeNode is set to the node whose
		/// component was passed first.
		/// </summary>
		private void PerformDocking(DockConnection connection)
		{
			var source = (RalnoTo.Questor.Domain.Component.QFieldDevComponent)connection.StartNode.Tag;
			var destination = (RalnoTo.Questor.Domain.Component.QFieldDevComponent)connection.EndNode.Tag;

			if (source.ComponentType == RalnoTo.Questor.Domain.Component.ComponentType.TOPSIDES)
			{
				this._qproject.CreateLink(source, destination);
				connection.ForeNode = connection.StartNode;
			}
			else
			{
				this._qproject.CreateLink(destination, source);
				connection.ForeNode = connection.EndNode;
			}
		}

		/// <summary>
		/// Double-clicking an arrow edits the component on it. Otherwise an offshore or onshore
		/// pipeline link opens its pipeline dialog modally. The link is then refreshed with
		/// recalculation, and all messages are updated, whenever both ends are components, even if
		/// no dialog opened.
		/// </summary>
		private void schMain_LinkDoubleClick(object sender, LinkDoubleClickEventArgs e)
		{
			var sourceComponent = e.LinkSelected.StartNode.Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
			var destinationComponent = e.LinkSelected.EndNode.Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
			if (destinationComponent != null && sourceComponent != null)
			{
				if (e.Arrow != null)
				{
					var component = e.Arrow.Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
					if (component != null)
					{
						this.EditComponent(component);
					}
				}
				else if (RalnoTo.Questor.Domain.Project.QFieldDevProject.IsPipelineOffshoreLink(sourceComponent.ComponentType, destinationComponent.ComponentType))
				{
					var content = (OffshoreLinkContent)e.LinkSelected.Tag;

					using (var linkPipelinesForm = new frmPipeline(this, sourceComponent, destinationComponent, content, _qproject, frmPipeline.AdditionalOperation.None))
					{
						linkPipelinesForm.ShowDialog(this);
					}
				}
				else if (RalnoTo.Questor.Domain.Project.QFieldDevProject.IsPipelineOnshoreLink(sourceComponent.ComponentType, destinationComponent.ComponentType))
				{
					// An onshore link may have no content yet. One is created and stored in the
					// link's Tag so the dialog and later menus share it.
					var content = e.LinkSelected.Tag as OnshoreLinkContent;
					if (content == null)
					{
						content = new OnshoreLinkContent();
						e.LinkSelected.Tag = content;
					}

					using (var linkPipelinesForm = new frmPipelineOnshore(this, sourceComponent, destinationComponent, content, _qproject, false))
					{
						linkPipelinesForm.ShowDialog(this);
					}
				}

				this.RefreshLink(e.LinkSelected, /*recalculate*/true);

				// Link might have changed so update all the tooltips
				this.RefreshAllMessages();
			}
		}

		/// <summary>
		/// Both connection points are picked from the same start and end pair, and each helper
		/// decides its own side.
		/// </summary>
		private void schMain_PickNodeConnectionPointsForLink(object sender, PickNodeConnectionPointsForLinkEventArgs e)
		{
			e.ConnectionPointOnStartNode = this.PickConnectionPointForStartNode(e.StartNode, e.EndNode);
			e.ConnectionPointOnEndNode = this.PickConnectionPointForEndNode(e.StartNode, e.EndNode);
		}

		/// <summary>
		/// Tooltip text is set only when an arrow is hovered. Pipelines show length, any positive
		/// flowrates and nominal diameter. Offshore power cables show their Length and Power
		/// properties. Every figure is rounded to three significant figures.
		/// </summary>
		private void schMain_LinkTooltipRequest(object sender, LinkTooltipRequestEventArgs e)
		{
			var link = e.Arrow;
			if (link != null)
			{
				var component = link.Tag as RalnoTo.Questor.Domain.Component.QFieldDevComponent;
				var pipeline = component as RalnoTo.Questor.Domain.Component.IComponentPipeline;
				var linkCaption = new System.Text.StringBuilder();
				if (component != null)
				{
					linkCaption.Append(component.Alias);
				}

				if (pipeline != null)
				{
					var precision = new RalnoTo.Questor.Core.QPrecision(RalnoTo.Questor.Core.QPrecisionType.SignificantFigures, 3);
					linkCaption.Append(GetLengthText(pipeline.LengthKm(), precision));

					// The liquid flow label is read from the component's properties rather than
					// fixed in code.
					var flowName = (component as RalnoTo.Questor.Domain.Component.IQTechnicalEngine).Properties["HCLiquidFlowName"]; // can vary between dense or diluted oil
					linkCaption.Append(GetFlowrateText(flowName.ToString(), pipeline.FlowHCLiquidm3pers(), RalnoTo.Questor.Core.QUnitCategoryID.LiquidVolumeFlow, RalnoTo.Questor.Core.QUnitID.Liquid_volume_flow_Cubic_metres_per_second, precision));
					linkCaption.Append(GetFlowrateText("Gas flowrate", pipeline.FlowGasMMscfd(), RalnoTo.Questor.Core.QUnitCategoryID.GasStandardFlow, RalnoTo.Questor.Core.QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, precision));
					linkCaption.Append(GetFlowrateText("Water flowrate", pipeline.FlowWaterm3pers(), RalnoTo.Questor.Core.QUnitCategoryID.LiquidVolumeFlow, RalnoTo.Questor.Core.QUnitID.Liquid_volume_flow_Cubic_metres_per_second, precision));

					// The nominal diameter is rounded with the same precision and labelled with
					// the default PipelineDiameter unit abbreviation.
					linkCaption.AppendFormat("{0}Nominal diameter: {1} {2}",
						System.Environment.NewLine,
						precision.Round(pipeline.DiameterNominal()),
						RalnoTo.Questor.QuestorShared.UnitHandler.DefaultUnitAbbreviation(RalnoTo.Questor.Core.QUnitCategoryID.PipelineDiameter));
				}
				else
				{
					// Components that are neither pipelines nor offshore power cables show only
					// their alias.
					var cable = component as RalnoTo.Questor.Domain.Component.PowerCableOffshore;
					if (cable != null)
					{
						var precision = new RalnoTo.Questor.Core.QPrecision(RalnoTo.Questor.Core.QPrecisionType.SignificantFigures, 3);
						var properties = cable.Properties;
						linkCaption.Append(GetPropertyText(properties["Length"], precision));
						linkCaption.Append(GetPropertyText(properties["Power"], precision));
					}
				}

				((TooltipRequestEventArgs)e).Text = linkCaption.ToString();
			}
		}
	}
}
