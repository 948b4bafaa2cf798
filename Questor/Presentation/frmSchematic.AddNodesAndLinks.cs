/*
 * Handles schematic-diagram and cost-tree events for the form, keeping diagram nodes and links in
 * step with project components and project links. Adding a node creates a project component from
 * the node's string tag and swaps that tag for the component; later link, move and double-click
 * handlers cast node tags back to components. Adding a link sorts the endpoint types into link
 * categories, each deciding whether a project link, link content, style or dialog is applied.
 * Moving a pipeline link rewires the components held in its content and rolls back if the network
 * turns circular. Other handlers save a diagnostic copy of the project and sort and draw the cost
 * summary tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using FarPoint.Win.Spread;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.FaultHandling;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Schematic View/Presentation Form
	/// </summary>
	internal partial class frmSchematic : QuestorForm
	{
        /// <summary>
        /// Saves the open project into the diagnostic attachment folder and reports the file name
        /// back through e.Filename. For example, a project file named Field.qpr gives
        /// Field.analysis.qpr, and an unsaved project gives Unsaved.analysis.qpr. If no project is
        /// open, nothing is saved and e.Filename is left unchanged. The new FilePath and
        /// ProjectName stay set on the project after the handler returns.
        /// </summary>
        private void diagnostic_CreateEmailAttachmentFile(object sender, DiagnosticFileEventArgs e)
        {
            QFieldDevProject project = DomainManager.Instance().Project;
            if (project != null)
            {
                string path = DomainManager.Instance().ProjectFilename;
                if (path == string.Empty)
                    path = "Unsaved";
                // Only the base name of the current file is kept, so the copy always lands in
                // e.PathForFile rather than next to the original.
                string filename = Path.GetFileNameWithoutExtension(path) + ".analysis" + ".qpr";
                string pathForFile = Path.Combine(e.PathForFile, filename);

                //To make the QPR save to the diagnostics/attachment directory,
                //the Project's Filepath needs to be the attachments directory.
                project.FilePath = Path.GetDirectoryName(pathForFile);

                //Set the both the Filepath and FieldDevProfile ProjectName to just the filename.
                //That is how the save dialog will preset the filename.
                project.FieldDevProfile.Properties["ProjectName"].Parse(Path.GetFileNameWithoutExtension(pathForFile));

                // The finally block restores the cursor even if SaveProject throws; in that case
                // e.Filename is not set.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    SaveProject();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                e.Filename = filename;
            }
        }

        /// <summary>
        /// Reuses the Save As menu handler, so the user picks the location through the usual save
        /// dialog.
        /// </summary>
        private void diagnostic_CreateSavedFile(object sender, EventArgs e)
        {
            mnuFileSaveAs_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Right-aligns cells only in the column at absolute index 1; every other column keeps its
        /// default appearance.
        /// </summary>
        private void treelstCostSummary_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if (e.Column.AbsoluteIndex == 1)
			{ // Value Coumn
				e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			}
		}

		/// <summary>
		/// Component nodes get their image from GetTreeComponentImage, the three cost group nodes
		/// get fixed indexes, and any other node gets -1.
		/// </summary>
		private void treelstCostSummary_GetSelectImage(object sender, GetSelectImageEventArgs e)
		{
			QFieldDevComponent qfdc = e.Node.Tag as QFieldDevComponent;

			if (qfdc != null)
			{
				e.NodeImageIndex = GetTreeComponentImage(qfdc);
			}
            else if (e.Node == _CostSummaryRootNode)
            {
                e.NodeImageIndex = 13;
            }
            else if (e.Node == _PreSanctionCostsNode)
            {
                e.NodeImageIndex = 23;
            }
            else if (e.Node == _PostSanctionCostsNode)
            {
                e.NodeImageIndex = 24;
            }
            else
			{
				e.NodeImageIndex = -1;
			}
		}

		/// <summary>
		/// Custom sort for the cost tree, with the branches tested in order. Level-2 nodes compare
		/// equal, so their order is left alone. The pre-sanction node outranks everything, and the
		/// post-sanction node outranks all but the pre-sanction node. For those nodes the sign
		/// follows the sort direction: -1 when Node1 is the outranking node under ascending order,
		/// 1 under descending. In other columns e.Result is not touched, so the default comparison
		/// applies.
		/// </summary>
		private void treelstCostSummary_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
            if (e.Node1.Level == 2) // Ignore cost group sub categories
            {
                e.Result = 0;
            }
			else if (e.Node1 == e.Node2) // Same node
			{
				e.Result = 0;
			}
            else if (e.Node1 == _PreSanctionCostsNode)
            {
                e.Result = e.SortOrder == SortOrder.Ascending ? -1 : 1;
            }
            else if (e.Node2 == _PreSanctionCostsNode)
            {
                e.Result = e.SortOrder == SortOrder.Ascending ? 1 : -1;
            }
            else if (e.Node1 == _PostSanctionCostsNode && e.Node2 != _PreSanctionCostsNode)
            {
                e.Result = e.SortOrder == SortOrder.Ascending ? -1 : 1;
            }
            else if (e.Node2 == _PostSanctionCostsNode && e.Node1 != _PreSanctionCostsNode)
            {
                e.Result = e.SortOrder == SortOrder.Ascending ? 1 : -1;
            }
			else if (e.Column.AbsoluteIndex == 1) // Value coumn
			{
				// Preset to 0 so that a failed conversion in the catch still leaves the two values
				// equal here.
				e.Result = 0;
				try
				{
					// For example, values "1200" and "950" convert to 1200.0 and 950.0, giving 1;
					// text such as "n/a" throws and leaves 0.
					double x1 = Convert.ToDouble(e.NodeValue1);
					double x2 = Convert.ToDouble(e.NodeValue2);
					if (x1 == x2)
					{
						e.Result = 0;
					}
					else if (x1 > x2)
					{
						e.Result = 1;
					}
					else
					{
						e.Result = -1;
					}
				}
				catch
				{
					// if they can't be converted to doubles, leave this as a 
					// string compare by returning 0.
				}
			}
		}

		/// <summary>
		/// Runs after the diagram has copied nodes. Components are duplicated first because
		/// DuplicateLinks reads the filled duplicatedComponents map, keyed by string, to join the
		/// new components. Only then are per-component values copied, tree nodes added and values
		/// calculated. A whole-project calculation runs once at the end. When aborted, only the
		/// status text is reset.
		/// </summary>
		private void schMain_DuplicateNodesFinished(object sender, DuplicateNodesFinishedEventArgs e)
		{
			if (!e.Aborted)
			{
				Cursor.Current = Cursors.WaitCursor;
				Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicatedComponents = 
					new Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>>();
				// add nodes
				DuplicateNodeComponents(e.Mapping, duplicatedComponents);

				// add links
				DuplicateLinks(e.Mapping, duplicatedComponents);

				// set assumptions and treelist for all duplicated component
				foreach( var values in duplicatedComponents.Values)
				{
					QFieldDevComponent original = values.Item1;
					QFieldDevComponent duplicate = values.Item2;

					// Opex values are copied before the component's own calculation so that
					// CalculateMeOnly works on the copied inputs; deferred cost values are applied
					// after that calculation.
					DuplicateComponentSpecificValuesInOpex(original, duplicate);
					TreeListNode newCostNode = AddToTreeList(duplicate);
					duplicate.CalculateMeOnly();
					duplicate.ApplyDeferredCostValues();
					if( newCostNode != null)
					{
						newCostNode.Expanded = true;
					}
				}
				// recalculate project
				_qproject.CalculateAll();
				RefreshAllMessages();
				Cursor.Current = Cursors.Default;
			}
			qsbrMain.Text = "Ready";
		}

		/// <summary>
		/// Turns a newly dropped diagram node into a project component. The node's string tag picks
		/// the ComponentType, and NextComponentID gives the new ID for that type. A tag that
		/// matches no case returns at once, which also skips the toolbar and status reset at the
		/// end. On success the string tag is replaced by the component itself, which the link, move
		/// and double-click handlers rely on when they cast node tags.
		/// </summary>
		private void schMain_AddNodeFinished(object sender, AddNodeFinishedEventArgs e)
		{
			Node newNode = e.NodeAdded;
			QFieldDevComponent qfdc;
			// Add QFDC
			if (newNode != null && newNode.Tag != null)
			{

				Cursor.Current = Cursors.WaitCursor;
				switch (newNode.Tag.ToString())
				{
					// A new topsides node also gets an inactive stub link drawn between its own
					// top and bottom connection points.
					case "TX": // Topside
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.TOPSIDES, _qproject.NextComponentID(ComponentType.TOPSIDES), _qproject, "");
						AddTopsidesStub(newNode);
						break;
					case "JK": // Jacket
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.JACKET, _qproject.NextComponentID(ComponentType.JACKET), _qproject, "");
						break;
					case "BA": // Barge
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.BARGE, _qproject.NextComponentID(ComponentType.BARGE), _qproject, "");
						break;
                    case "TA": // Tanker
                        qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.TANKER, _qproject.NextComponentID(ComponentType.TANKER), _qproject, "");
                        break;
					case "CYL": // Cylindrical Hull
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.CYLINDRICALHULL, _qproject.NextComponentID(ComponentType.CYLINDRICALHULL), _qproject, "");
						break;
					case "SS": // Subsea
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.SUBSEA, _qproject.NextComponentID(ComponentType.SUBSEA), _qproject, "");
						break;
					case "GB": // GBS
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.GBS, _qproject.NextComponentID(ComponentType.GBS), _qproject, "");
						break;
					case "DR": // Drilling
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.DRILLING, _qproject.NextComponentID(ComponentType.DRILLING), _qproject, "");
						break;
					case "OL": // Offshore Loading
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.OFFSHORELOADING, _qproject.NextComponentID(ComponentType.OFFSHORELOADING), _qproject, "");
						break;
					case "SE": // Semisubmersible
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.SEMISUB, _qproject.NextComponentID(ComponentType.SEMISUB), _qproject, "");
						break;
					case "SI": // Sink
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.SINK, _qproject.NextComponentID(ComponentType.SINK), _qproject, "");
						break;
					case "SR": // Source
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.SOURCE, _qproject.NextComponentID(ComponentType.SOURCE), _qproject, "");
						break;
					case "SB":
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.SPARBUOY, _qproject.NextComponentID(ComponentType.SPARBUOY), _qproject, "");
						break;
					case "TL":
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.TLP, _qproject.NextComponentID(ComponentType.TLP), _qproject, "");
						break;
					case "UD": // User Defined
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.USERDEFINED, _qproject.NextComponentID(ComponentType.USERDEFINED), _qproject, "");
						break;
					case "BridgeLink":
						qfdc = (QFieldDevComponent) _domainManager.CreateComponent(ComponentType.BRIDGELINK, _qproject.NextComponentID(ComponentType.BRIDGELINK), _qproject, "");
						break;
					case "OffWind":
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.WINDFARMOFFSHORE, _qproject.NextComponentID(ComponentType.WINDFARMOFFSHORE), _qproject, "");
						break;
					case "WG": // WaterInjection
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.ONSHOREWELL, _qproject.NextComponentID(ComponentType.ONSHOREWELL), _qproject, "");
						break;
					case "DN": // Disposal Well
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.ONSHOREDRILL, _qproject.NextComponentID(ComponentType.ONSHOREDRILL), _qproject, "");
						break;
					case "PF": // Production Facility
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.ONSHOREPRODFAC, _qproject.NextComponentID(ComponentType.ONSHOREPRODFAC), _qproject, "");
						break;
					case "TF": // Terminal Facility
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.ONSHORETERMFAC, _qproject.NextComponentID(ComponentType.ONSHORETERMFAC), _qproject, "");
						break;
					case "IS": // Infrastructure
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.ONSHOREINFRA, _qproject.NextComponentID(ComponentType.ONSHOREINFRA), _qproject, "");
						break;
					case "UDN": // Onshore Injection Well
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.ONSHOREUSER, _qproject.NextComponentID(ComponentType.ONSHOREUSER), _qproject, "");
						break;
					case "Landfall": // Onshore Landfall
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.LANDFALL, _qproject.NextComponentID(ComponentType.LANDFALL), _qproject, "");
						break;
					case "SCN": // Onshore Source
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.ONSHORESOURCE, _qproject.NextComponentID(ComponentType.ONSHORESOURCE), _qproject, "");
						break;
					case "SKN": // Onshore Sink
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.ONSHORESINK, _qproject.NextComponentID(ComponentType.ONSHORESINK), _qproject, "");
                        break;
					case "LNGRegasOnshore": // LNG Regasification Terminal
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.LNGREGASONSHORE, _qproject.NextComponentID(ComponentType.LNGREGASONSHORE), _qproject, "");
						break;
					case "LngLiquefactionOnshore": // LNG Liquefaction Terminal
						qfdc = (QFieldDevComponent)_domainManager.CreateComponent(ComponentType.LNGLIQONSHORE, _qproject.NextComponentID(ComponentType.LNGLIQONSHORE), _qproject, "");
						break;
					default:
						return;

				}

                // The ten types below take options from the current menu selections, for example
                // the checked topsides function items. All other types keep the defaults from
                // CreateComponent.
                switch (qfdc.ComponentType)
                {
                    case ComponentType.TOPSIDES:
                    case ComponentType.JACKET:
                    case ComponentType.GBS:
                    case ComponentType.SPARBUOY:
                    case ComponentType.TLP:
                    case ComponentType.OFFSHORELOADING:
                    case ComponentType.ONSHOREPRODFAC:
                    case ComponentType.ONSHORETERMFAC:
                    case ComponentType.LNGREGASONSHORE:
                    case ComponentType.LNGLIQONSHORE:
                        ModifyNewComponent(qfdc); 
                        break;
                }

                // turn on calculations

                qfdc.CalculationOn();

                _qproject.AddComponent(qfdc);
                newNode.Tag = qfdc;
                TreeListNode newCostNode = AddToTreeList(qfdc);
                AddInfoBox(newNode, qfdc);
                qfdc.ApplyChanges();

				// Ensure the new calculation component node will be visible
				if (newCostNode != null){
					newCostNode.Expanded = true;
					treelstCostSummary.FocusedNode = newCostNode;
				}

				// Update error, warning and message counts
				RefreshAllMessages();
				Cursor.Current = Cursors.Default;

			}
			// These resets run whether or not a component was created, so the toolbar buttons
			// return to their default state after every drop that reaches this point.
			ResetSchematicOffshoreToolbarButtons();
			ResetSchematicOnshoreToolbarButtons();
			ResetSchematicLNGRegasOnshoreToolbarButtons();
			ResetSchematicLngLiquefactionOnshoreToolbarButtons();
			ResetSchematicCommonToolbarButtons();
			qsbrMain.Text = "Ready";

        }

		/// <summary>
		/// Draws a direct link from the node's top connection point to its own bottom one, with no
		/// arrowhead and marked inactive; no project link is created for it.
		/// </summary>
		private void AddTopsidesStub(Node NewNode)
		{
			LinkConnection tp = schMain.AddLink(LinkType.Direct,
												NewNode.GetConnectionPoint("LinkPointTop"),
												NewNode.GetConnectionPoint("LinkPointBottom"));
			tp.DirectionArrowhead = Arrowhead.None;
			tp.Active = false;
		}

		/// <summary>
		/// Picks the info box offset by component type. The default is (50, -50). ONSHOREDRILL and
		/// ONSHOREPRODFAC move it to (20, -50), and ONSHOREWELL flips it below and to the left at
		/// (-20, 50).
		/// </summary>
		private void AddInfoBox(Node NewNode, QFieldDevComponent qfdc)
		{
			int offX, offY;

			offX = 50;
			offY = -50;

			switch (qfdc.ComponentType)
			{
				case ComponentType.ONSHOREDRILL:
					offX = 20;
					break;
				case ComponentType.ONSHOREWELL:
					offX = -20;
					offY = 50;
					break;
				case ComponentType.ONSHOREPRODFAC:
					offX = 20;
					break;
			}

			AddInfoBox(NewNode, qfdc, new Size(offX, offY));
		}

		/// <summary>
		/// Adds an info box only when the node has a "Label" connection point; otherwise the call
		/// does nothing. The box content is refreshed before it is made visible.
		/// </summary>
		private void AddInfoBox(Node NewNode, QFieldDevComponent qfdc, System.Drawing.Size Offset)
		{
			ConnectionPoint cp = NewNode.GetConnectionPoint("Label");
			if (cp != null)
			{
				NodeInfoBox ib = NewNode.AddInfoBox(cp);
				ib.Offset = Offset;
				RefreshComponentInfoBox(qfdc);
				ib.Visible = true;
			}
		}

		/// <summary>
		/// Sends each type to its own setup method. It has the same ten cases as the switch in
		/// schMain_AddNodeFinished, so a type added there also needs a case here or it gets no
		/// menu-driven setup.
		/// </summary>
		private void ModifyNewComponent(QFieldDevComponent qfdc)
		{
			switch (qfdc.ComponentType)
			{
				case ComponentType.TOPSIDES:
					ModifyNewTopside(qfdc);
					break;
				case ComponentType.JACKET:
					ModifyNewJacket(qfdc);
					break;
				case ComponentType.GBS:
					ModifyNewGBS(qfdc);
					break;
				case ComponentType.SPARBUOY:
					ModifyNewSparBuoy(qfdc);
					break;
				case ComponentType.TLP:
					ModifyNewTLP(qfdc);
					break;
				case ComponentType.OFFSHORELOADING:
					ModifyNewOffshoreLoading(qfdc);
					break;
				case ComponentType.ONSHORETERMFAC:
					ModifyNewTerminal(qfdc);
					break;
				case ComponentType.ONSHOREPRODFAC:
					ModifyNewProductionFacility(qfdc);
					break;
				case ComponentType.LNGREGASONSHORE:
					ModifyNewLNGRegasOnshore(qfdc);
					break;
				case ComponentType.LNGLIQONSHORE:
					ModifyNewLngLiquefactionOnshore(qfdc);
					break;
			}
		}

		/// <summary>
		/// Copies the five topsides function menu check states onto the new topsides. The as-cast
		/// leaves any other component type untouched.
		/// </summary>
		private void ModifyNewTopside(QFieldDevComponent qfdc)
		{
			Topside ts = qfdc as Topside;
			if (ts != null)
			{
				ts.FunctionCompression = mnuTX_Compression.Checked;
				ts.FunctionDrilling = mnuTX_Drilling.Checked;
				ts.FunctionProduction = mnuTX_Production.Checked;
				ts.FunctionQuarters = mnuTX_Quarters.Checked;
				ts.FunctionWellhead = mnuTX_Wellhead.Checked;
			}
		}

		/// <summary>
		/// Sets the jacket subtype from the current jacket type selection.
		/// </summary>
		private void ModifyNewJacket(QFieldDevComponent qfdc)
		{
			Jacket jk = qfdc as Jacket;
			if (jk != null)
			{
                jk.SpecificJacketType = SelectedJacketType();
			}
		}

		/// <summary>
		/// Sets the GBS subtype from the current GBS type selection.
		/// </summary>
		private void ModifyNewGBS(QFieldDevComponent qfdc)
		{
			GBS bs = qfdc as GBS;
			if (bs != null)
			{
                bs.SpecificGBSType = SelectedGbsType();
			}
		}

		/// <summary>
		/// Sets the spar buoy subtype from the current spar type selection.
		/// </summary>
		private void ModifyNewSparBuoy(QFieldDevComponent qfdc)
		{
			SparBuoy sp = qfdc as SparBuoy;
			if (sp != null)
			{
                sp.SpecificType = SelectedSparType();
			}
		}

		/// <summary>
		/// Sets the TLP subtype from the current TLP type selection.
		/// </summary>
		private void ModifyNewTLP(QFieldDevComponent qfdc)
		{
			TLP tl = qfdc as TLP;
			if (tl != null)
			{
                tl.SpecificType = SelectedTlpType();
			}
		}

		/// <summary>
		/// Sets the offshore loading subtype from the current loading type selection.
		/// </summary>
		private void ModifyNewOffshoreLoading(QFieldDevComponent qfdc)
		{
			OffshoreLoading ol = qfdc as OffshoreLoading;
			if (ol != null)
			{
                ol.SpecificType = SelectedOffshoreLoadingType();
			}
		}

		/// <summary>
		/// Sets the terminal subtype from the current terminal type selection.
		/// </summary>
		private void ModifyNewTerminal(QFieldDevComponent qfdc)
		{
			Terminal tml = qfdc as Terminal;
			if (tml != null)
			{
                tml.SpecificType = SelectedTerminalType();
			}
		}

		/// <summary>
		/// Copies the manifold, processing and compression menu check states; the Processing menu
		/// item sets FunctionProduction.
		/// </summary>
		private void ModifyNewProductionFacility(QFieldDevComponent qfdc)
		{
			ProductionFacility pf = qfdc as ProductionFacility;
			if (pf != null)
			{
				pf.FunctionManifold = mnuPF_Manifold.Checked;
				pf.FunctionProduction = mnuPF_Processing.Checked;
				pf.FunctionCompression = mnuPF_Compression.Checked;
			}
		}

        /// <summary>
        /// The subtype is always the fixed LngRegasOnshore value; only the two function flags come
        /// from the menu.
        /// </summary>
        private void ModifyNewLNGRegasOnshore(QFieldDevComponent qfdc)
		{
			LngRegasOnshore lng = qfdc as LngRegasOnshore;
			if (lng != null)
			{
				lng.SpecificType = SpecificType.LngRegasOnshore;
				lng.FunctionLngProcessing = mnuLngRtfLngProcessing.Checked;
                lng.FunctionMarineInfrastructure = mnuLngRtfMarineInfrastructure.Checked;
			}
		}

        /// <summary>
        /// The subtype is always the fixed LngLiqOnshore value; processing and marine
        /// infrastructure come from the menu check states.
        /// </summary>
        private void ModifyNewLngLiquefactionOnshore(QFieldDevComponent qfdc)
        {
            LngLiquefactionOnshore lng = qfdc as LngLiquefactionOnshore;
            if (lng != null)
            {
                lng.SpecificType = SpecificType.LngLiqOnshore;
                lng.FunctionProcessing = mnuLngLiqProcessing.Checked;
                lng.FunctionMarineInfrastructure = mnuLngLiqMarineInfrastructure.Checked;
            }
        }

		/// <summary>
		/// The node tag is read with an as-cast, so a node without a component tag passes null to
		/// EditComponent.
		/// </summary>
		private void schMain_NodeDoubleClick(object sender, NodeDoubleClickEventArgs e)
		{
			QFieldDevComponent qfdc = e.NodeSelected.Tag as QFieldDevComponent;
			EditComponent(qfdc);
		}

        /// <summary>
        /// Registers a link the user has just drawn. Both node tags are hard-cast to
        /// QFieldDevComponent. The first matching category wins, so the order of the tests matters.
        /// Loading, wellpad, subsea, drilling, bridge and uncategorised links create a project
        /// link, and a failure there throws ApplicationException. Offshore and onshore pipeline
        /// links only attach link content to the diagram link.
        /// </summary>
        private void schMain_AddLinkFinished(object sender, AddLinkFinishedEventArgs e)
		{
			// Always release the link button
			tbnLink.Pushed = false;

		    LinkConnection lnk = e.Link;
		    if( lnk != null)
			{
				Cursor.Current = Cursors.WaitCursor;

				// Get the from and to objects from the connected nodes
				QFieldDevComponent startModel = (QFieldDevComponent) lnk.StartNode.Tag;
				QFieldDevComponent endModel = (QFieldDevComponent) lnk.EndNode.Tag;

				// Loading links get both a project link and an OffshoreLinkContent tag.
				if (QFieldDevProject.IsOffshoreLoadingLink(startModel.ComponentType, endModel.ComponentType))
				{
					if (!_qproject.CreateLink(startModel, endModel))
					{
						throw new ApplicationException("Cannot create offshore loading link in project");
					}

					var ol = new OffshoreLinkContent();
					lnk.Tag = ol;

                    startModel.ApplyChanges();
				}
				else if (QFieldDevProject.IsPipelineOffshoreLink(startModel.ComponentType, endModel.ComponentType))
				{
					var pf = new OffshoreLinkContent();
				    lnk.Tag = pf;
                }

                else if (QFieldDevProject.IsPipelineOnshoreLink(startModel.ComponentType, endModel.ComponentType))
                {
                    OnshoreLinkContent olc = new OnshoreLinkContent();                    

                    // Only when one end is infrastructure; that end is read through
                    // IQTechnicalEngine to check its Type property.
                    if ((ComponentType.ONSHOREINFRA == startModel.ComponentType) || (ComponentType.ONSHOREINFRA == endModel.ComponentType))
                    {
                        IQTechnicalEngine infra;

                        if (ComponentType.ONSHOREINFRA == startModel.ComponentType)
                        {
                            infra = startModel as IQTechnicalEngine;
                        }
                        else
                        {
                            infra = endModel as IQTechnicalEngine;
                        }

                        bool popupPipelineForm = false;

                        // always popup pipeline form for desalination pipelines (defaulted as fresh water)
                        if (infra.Properties["Type"]?.ToInt() == (int)InfrastructureType.Desalination)
                        {
                            popupPipelineForm = true;
                        }

                        if (popupPipelineForm)
                        {
                            // The pipeline dialog is modal and receives the new OnshoreLinkContent
                            // before it is stored on the link.
                            using (Form pipelineFrm = new frmPipelineOnshore(this, startModel, endModel, olc, _qproject, true, true))
                            {
                                pipelineFrm.ShowDialog(this);
                            }
                        }
                    }

                    lnk.Tag = olc;
                }

                else if (QFieldDevProject.IsWellpadLink(startModel.ComponentType, endModel.ComponentType))
                {
                    SetWellpadLinkStyle(lnk);
                    if (!_qproject.CreateLink(startModel, endModel))
                    {
                        throw new ApplicationException("Cannot create wellpad link in project");
                    }
                    startModel.ApplyChanges();
                }
                else if (QFieldDevProject.IsSubseaLink(startModel.ComponentType, endModel.ComponentType))
                {
                    SetSubseaLinkStyle(lnk);
                    if (!_qproject.CreateLink(startModel, endModel))
                    {
                        throw new ApplicationException("Cannot create subsea link in project");
                    }
                    startModel.ApplyChanges();
                }
                else if (QFieldDevProject.IsOffshoreDrillingLink(startModel.ComponentType, endModel.ComponentType))
                {
                    SetDrillingLinkStyle(lnk);
                    if (!_qproject.CreateLink(startModel, endModel))
                    {
                        throw new ApplicationException("Cannot create offshore drilling link in project");
                    }
                    startModel.ApplyChanges();
                }
                else if (QFieldDevProject.IsBridgeLinkLink(startModel.ComponentType, endModel.ComponentType))
                {
                    SetBridgeLinkLinkStyle(lnk);
                    // Ensure Bridge Link is not used as opex chain start
					if (startModel.ComponentType == ComponentType.BRIDGELINK)
                    {
                        if (!_qproject.CreateLink(endModel, startModel))
                        {
                            throw new ApplicationException("Cannot create link to a bridge link in project");
                        }
                    }
                    else
                    {
                        if (!_qproject.CreateLink(startModel, endModel))
                        {
                            throw new ApplicationException("Cannot create link to a bridge link in project");
                        }
                    }
                    startModel.ApplyChanges();
                }
                else if (QFieldDevProject.IsOnshoreDrillingLink(startModel.ComponentType, endModel.ComponentType))
                {
                    SetDrillingLinkStyle(lnk);
                    if (!_qproject.CreateLink(startModel, endModel))
                    {
                        throw new ApplicationException("Cannot create onshore drilling link in project");
                    }
                    startModel.ApplyChanges();
                }
                else
                {
                    if (!_qproject.CreateLink(startModel, endModel))
                    {
                        throw new ApplicationException("Cannot create link in project");
                    }
                    startModel.ApplyChanges();
                }
                RefreshLink(e.Link);
				// Update error, warning and message counts
				RefreshAllMessages();
				Cursor.Current = Cursors.Default;
			}
			qsbrMain.Text = "Ready";
		}

		/// <summary>
		/// Allowed only when the old and new link are both offshore pipelines or both onshore
		/// pipelines; any other move is aborted. The content moves to the new link. Each component
		/// it holds is rewired from the moved endpoint to the new one, with the unchanged endpoint
		/// as the fixed end. If MoveLinkApplyChanges throws QInvalidNetworkException, the move is
		/// aborted and every recorded undo action runs in order.
		/// </summary>
		private void schMain_MoveLinkFinished(object sender, MoveLinkFinishedEventArgs e)
		{
		    if (e.NewLink != null)
		    {
		        Cursor.Current = Cursors.WaitCursor;

		        LinkConnection oConLink = e.PreviousLink;
		        // Get the from and to objects from the connected nodes
		        QFieldDevComponent oConFrom = (QFieldDevComponent) oConLink.StartNode.Tag;
		        QFieldDevComponent oConTo = (QFieldDevComponent) oConLink.EndNode.Tag;
		        QFieldDevComponent moveFrom = (QFieldDevComponent) e.NewLink.StartNode.Tag;
		        QFieldDevComponent moveTo = (QFieldDevComponent) e.NewLink.EndNode.Tag;

		        if ((QFieldDevProject.IsPipelineOffshoreLink(oConFrom.ComponentType, oConTo.ComponentType) &&
		             QFieldDevProject.IsPipelineOffshoreLink(moveFrom.ComponentType, moveTo.ComponentType)) ||
		            (QFieldDevProject.IsPipelineOnshoreLink(oConFrom.ComponentType, oConTo.ComponentType) &&
		             QFieldDevProject.IsPipelineOnshoreLink(moveFrom.ComponentType, moveTo.ComponentType)))
		        {
                    // Move the link content over to the new link
                    ILinkContent tempContContent = (ILinkContent)oConLink.Tag;
                    e.NewLink.Tag = tempContContent;

                    List<Action> undoActions = new List<Action>();
                    foreach (QFieldDevComponent comp in tempContContent.All.Components)
                    {
                        // If the start node stayed the same, the end moved: the old start is fixed
                        // and oConTo is replaced by moveTo. Otherwise the start moved: oConTo is
                        // fixed and oConFrom is replaced by moveFrom.
                        if (oConFrom == moveFrom)
                        {
                            undoActions.AddRange(MoveLinkComponentConnectionUpdate(comp, oConFrom, oConTo, moveTo));
                        }
                        else
                        {
                            undoActions.AddRange(MoveLinkComponentConnectionUpdate(comp, oConTo, oConFrom, moveFrom));
                        }                                
                    }

                    try
                    {
                        if (oConFrom == moveFrom)
                        {
                            MoveLinkApplyChanges(oConFrom, oConTo, moveTo);
                        }
                        else
                        {
                            MoveLinkApplyChanges(oConTo, oConFrom, moveFrom);
                        }
                    }
                    catch (QInvalidNetworkException)
                    {
                        MessageBox.Show(this, "Circular network detected. Restoring previous configuration.", "Error moving link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.AbortOperation = true;
                        foreach (Action rollback in undoActions)
                        {
                            rollback();
                        }
                    }
		        }
		        else
		        {
		            e.AbortOperation = true;
		        }
				RefreshLink(e.NewLink);
				// Update error, warning and message counts
				RefreshAllMessages();
				Cursor.Current = Cursors.Default;
			}
			qsbrMain.Text = "Ready";
		}

        /// <summary>
        /// Moves one link-content component from the old changed endpoint to the new one and
        /// returns the two actions that reverse it. The link direction is read from the fixed end.
        /// For example, with fixed end A, old end B and new end C: if A lists P among its outbound
        /// links, link P to B becomes P to C, and the undo removes P to C and recreates P to B.
        /// Otherwise link B to P becomes C to P.
        /// </summary>
        private IEnumerable<Action> MoveLinkComponentConnectionUpdate(
            QFieldDevComponent componentInLink,
            QFieldDevComponent fixedEndpoint, QFieldDevComponent changedEndpointOld, QFieldDevComponent changedEndpointNew
		)
		{
			var undo = new List<Action>();

            // attach the link to the new endpoint
            if (fixedEndpoint.OutboundLinks.Contains(componentInLink))
            {
				_qproject.RemoveLink(componentInLink, changedEndpointOld);
				_qproject.CreateLink(componentInLink, changedEndpointNew);
				// The undo actions are listed as remove-new then recreate-old, mirroring the
				// forward steps in reverse, and the caller runs them in that order.
				undo.Add(() => _qproject.RemoveLink(componentInLink, changedEndpointNew));
				undo.Add(() => _qproject.CreateLink(componentInLink, changedEndpointOld));
            }

            else
            {
				_qproject.RemoveLink(changedEndpointOld, componentInLink);
				_qproject.CreateLink(changedEndpointNew, componentInLink);
				undo.Add(() => _qproject.RemoveLink(changedEndpointNew, componentInLink));
				undo.Add(() => _qproject.CreateLink(changedEndpointOld, componentInLink));
            }

			return undo;
        }
	}
}
