/*
 * Part of the schematic form: it groups schematic components into blocks, styles links, and builds
 * print sheets, reports and Excel export selections. It also switches menus and toolbar buttons,
 * tests whether a project holds locked or entered data, toggles the overview pane and copies
 * selected nodes. Most methods read the shared form state: the project in _qproject, the single
 * component held in _qfdcClone when one is being edited, and the diagram in schMain. Duplication
 * runs as two passes over the same node mapping. DuplicateNodeComponents creates and attaches the
 * new components, and DuplicateLinks then rebuilds dock and link connections between the copied
 * nodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
	internal partial class frmSchematic : QuestorForm
	{
		/// <summary>
		/// Builds a block around a subsea component and claims its unclaimed DRILLING inbound
		/// links. Both the subsea component and each claimed link are appended to the caller's
		/// foundComponents, so a later block sharing that list skips them. Example: inbound links
		/// D1 (DRILLING), D2 (DRILLING, already in the list) and P (another type) give
		/// LinkedDrilling = [D1], and the list gains the subsea component and D1.
		/// </summary>
		private GUIBlock ConstructSubseaBlock(QFieldDevComponent subsea, System.Collections.ArrayList foundComponents)
		{
			GUIBlock result = default(GUIBlock);
			result.MainComponent = subsea;
			result.LinkedDrilling = new System.Collections.ArrayList();
			// Recording the main component before the loop marks it as taken for any later block
			// that is built with the same list.
			foundComponents.Add(subsea);
			foreach (QFieldDevComponent item in subsea.InboundLinks)
			{
				if (!IsProcessed(item, foundComponents) && item.ComponentType == ComponentType.DRILLING)
				{
					foundComponents.Add(item);
					result.LinkedDrilling.Add(item);
				}
			}
			return result;
		}

		/// <summary>
		/// Same as the subsea block, but it gathers onshore drilling rather than offshore drilling centres.
		/// </summary>
		private GUIBlock ConstructWellpadGroupBlock(QFieldDevComponent wellpadGroup, System.Collections.ArrayList foundComponents)
		{
			GUIBlock result = default(GUIBlock);
			result.MainComponent = wellpadGroup;
			result.LinkedDrilling = new System.Collections.ArrayList();
			foundComponents.Add(wellpadGroup);
			foreach (QFieldDevComponent item in wellpadGroup.InboundLinks)
			{
				// Only ONSHOREDRILL components are claimed here; links of other types stay
				// available to other blocks.
				if (!IsProcessed(item, foundComponents) && item.ComponentType == ComponentType.ONSHOREDRILL)
				{
					foundComponents.Add(item);
					result.LinkedDrilling.Add(item);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true only when the topside has the wellhead function and has neither production
		/// nor compression. The quarters and drilling results are not used, so a wellhead platform
		/// that also has quarters or drilling still counts. The component must be a Topside; for
		/// any other type the 'as' cast gives null and the first interface call throws.
		/// </summary>
		private bool IsWellhead(QFieldDevComponent component)
		{
			Topside topside = component as Topside;
			bool result;
			bool hasWellhead = ((IComponentSuperstructure)topside).functionWellhead();
			bool hasCompression = ((IComponentSuperstructure)topside).functionCompression();
			bool hasProduction = ((IComponentSuperstructure)topside).functionProduction();
			((IComponentSuperstructure)topside).functionQuarters();
			((IComponentSuperstructure)topside).functionDrilling();
			if (hasWellhead && !hasProduction && !hasCompression)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns true if any entry in the list equals the component under QFieldDevComponent's ==
		/// operator. An empty list gives false. The loop visits every entry even after a match, and
		/// an entry that is not a QFieldDevComponent makes the cast throw.
		/// </summary>
		private bool IsProcessed(QFieldDevComponent component, ArrayList foundComponents)
		{
			bool result = false;
			foreach (object foundComponent in foundComponents)
			{
				if ((QFieldDevComponent)foundComponent == component)
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Subsea and wellpad links share the blue style; drilling links are green and bridge links
		/// purple. Every style draws the link 1 pixel wide, widening to 2 when it is selected.
		/// </summary>
		private void SetSubseaLinkStyle(LinkConnection lnk)
		{
			lnk.Color = Color.Blue;
			lnk.ColorWhenSelected = Color.LightBlue;
			lnk.Width = 1;
			lnk.WidthWhenSelected = 2;
		}

		private void SetWellpadLinkStyle(LinkConnection lnk)
		{
			lnk.Color = Color.Blue;
			lnk.ColorWhenSelected = Color.LightBlue;
			lnk.Width = 1;
			lnk.WidthWhenSelected = 2;
		}

		private void SetDrillingLinkStyle(LinkConnection lnk)
		{
			lnk.Color = Color.Green;
			lnk.ColorWhenSelected = Color.LightGreen;
			lnk.Width = 1;
			lnk.WidthWhenSelected = 2;
		}

		private void SetBridgeLinkLinkStyle(LinkConnection lnk)
		{
			lnk.Color = Color.Purple;
			lnk.ColorWhenSelected = Color.Magenta;
			lnk.Width = 1;
			lnk.WidthWhenSelected = 2;
		}

		/// <summary>
		/// Lays a profile out as a one-sheet spreadsheet. Row 0 holds the title in column 0. Rows 1
		/// to 3 hold the period index, the value and the running total, starting at column 1.
		/// Example: [10, 20, 5] gives 4 columns, indices 0,1,2 and totals 10,30,35. An empty array
		/// leaves only the title cell.
		/// </summary>
		private FpSpread CreateProductionProfilePrintSheet(Array profile, string title)
		{
			FpSpread fpSpread = new FpSpread();
			SheetView sheetView = new SheetView(title);
			sheetView.ColumnCount = profile.Length + 1;
			sheetView.RowCount = 4;
			sheetView.Cells[0, 0].Value = title;
			double cumulative = 0.0;
			for (int i = 0; i < profile.Length; i++)
			{
				sheetView.Cells[1, i + 1].Value = i;
				sheetView.Cells[2, i + 1].Value = profile.GetValue(i);
				// The element is unboxed straight to double, so the array must hold doubles; a
				// boxed int or decimal throws InvalidCastException.
				cumulative += (double)profile.GetValue(i);
				sheetView.Cells[3, i + 1].Value = cumulative;
			}
			fpSpread.Sheets.Add(sheetView);
			return fpSpread;
		}

		/// <summary>
		/// Sets the listed menu items and toolbar buttons to the given flag. Buttons tagged
		/// ExportExcel, Print, PrintPreview, ProjectNotes or UnitEditor are enabled whatever the
		/// flag is. Untagged buttons follow the flag.
		/// </summary>
		private void SetAllMenu(bool enabled)
		{
			mnuEditConcept.Enabled = enabled;
			mnuFileNew.Enabled = enabled;
			mnuFileOpen.Enabled = enabled;
			mnuFileSave.Enabled = enabled;
			mnuFileSaveAs.Enabled = enabled;
			mnuEditConcept.Enabled = enabled;
			mnuEditProductionProfile.Enabled = enabled;
			mnuEditProjectDefaults.Enabled = enabled;
			mnuEditProjectProperties.Enabled = enabled;
			mnuEditOpex.Enabled = enabled;
			mnuEditGhgEmissions.Enabled = enabled;
			mnuEditScheduling.Enabled = enabled;
			mnuEditIProfile.Enabled = enabled;
			mnuOptionsProjectCosts.Enabled = enabled;
			mnuOptionsContingency.Enabled = enabled;
			mnuOptionsDecommOffshore.Enabled = enabled;
			mnuOptionsDecommOnshore.Enabled = enabled;
			mnuOptionsDecommLngRegas.Enabled = enabled;
			mnuRecentProjects.Enabled = enabled;
			foreach (ToolBarButton button in tbrMain.Buttons)
			{
				if (button.Tag != null)
				{
					string tag = button.Tag.ToString();
					if (tag == "ExportExcel" || tag == "Print" || tag == "PrintPreview" || tag == "ProjectNotes" || tag == "UnitEditor")
					{
						button.Enabled = true;
					}
					else
					{
						button.Enabled = enabled;
					}
				}
				else
				{
					button.Enabled = enabled;
				}
			}
		}

		/// <summary>
		/// Clears the check marks of these four Edit items only; other menu checks keep their
		/// state.
		/// </summary>
		private void ResetEditMenuChecks()
		{
			mnuEditConcept.Checked = false;
			mnuEditProductionProfile.Checked = false;
			mnuEditProjectDefaults.Checked = false;
			mnuEditProjectProperties.Checked = false;
		}

		/// <summary>
		/// Calculation is switched on before CalculateAll is called; without a project nothing
		/// happens.
		/// </summary>
		private void CalculateProject()
		{
			if (_qproject != null)
			{
				_qproject.CalculationOn();
				_qproject.CalculateAll();
			}
		}

		/// <summary>
		/// Returns the report items chosen by the user, or null when there is no project or the
		/// dialog is cancelled. With a component open in _qfdcClone, a single-component dialog
		/// yields one ComponentReportItem. Otherwise the report wizard offers every Excel section
		/// built from the project and the schematic.
		/// </summary>
		private ReportItem[] CreateExcelExportList()
		{
			ReportItem[] result = null;
			if (_qproject != null)
			{
				if (_qfdcClone != null)
				{
					// The decommissioning cost option is offered only when the cost sheet
					// currently shown is the decommissioning one.
					bool includeDecommCost = _costSheetType == CostSheetType.DecommissioningCost;
					bool includeEquipmentList = false;
					string alias = _qfdcClone.Alias;
					bool useDetailedDecommissioning = _qfdcClone.UseDetailedDecommissioning;
					// Only topsides components offer the equipment list option.
					if (_qfdcClone.ComponentType == ComponentType.TOPSIDES)
					{
						includeEquipmentList = true;
					}
					// This flag is true for any component that implements IEquipmentList, whatever
					// its ComponentType.
					bool isSubsea = _qfdcClone is IEquipmentList;
					using (frmComponentReport reportForm = new frmComponentReport(alias, includeDecommCost, useDetailedDecommissioning, includeEquipmentList, isSubsea))
					{
						if (reportForm.ShowDialog(this) == DialogResult.OK)
						{
							ComponentReportItem componentReportItem = new ComponentReportItem(alias, _qfdcClone);
							componentReportItem.InputSheetSelected = reportForm.Input;
							componentReportItem.CostSheetSelected = reportForm.Cost;
							componentReportItem.DecommInputSheetSelected = reportForm.DecommissioningInput;
							componentReportItem.DecommCostSheetSelected = reportForm.DecommissioningCost;
							componentReportItem.EquipmentListSelected = reportForm.EquipmentList;
							result = new ReportItem[1] { componentReportItem };
						}
					}
				}
				else
				{
					using (ReportWizard reportWizard = new ReportWizard())
					{
						ReportItem[] allExcelReportSections = ExportToExcelHelper.GetAllExcelReportSections(_qproject, schMain);
						reportWizard.Caption = "Excel workbook report";
						if (reportWizard.Display(this, allExcelReportSections, out ReportItem[] items) == DialogResult.OK)
						{
							result = items;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Wraps a single section in a one-element array so both overloads share one print path.
		/// </summary>
		private void SummaryReport(string DocumentName, ReportDocumentSection reportSection)
		{
			SummaryReport(DocumentName, new ReportDocumentSection[1] { reportSection });
		}

		/// <summary>
		/// Each section becomes an OverallReportItem under the same document name, and the combined
		/// report is shown in print preview. With no printer available only a warning is shown. The
		/// report document is disposed once the preview dialog closes.
		/// </summary>
		private void SummaryReport(string DocumentName, ReportDocumentSection[] ReportSections)
		{
			if (ReportDocument.PrinterAvailable)
			{
				ReportItem[] items = new ReportItem[ReportSections.Length];
				int index = 0;
				foreach (ReportDocumentSection section in ReportSections)
				{
					items[index++] = new OverallReportItem(DocumentName, section);
				}
				using (ReportDocument reportDocument = new OverallReport(items))
				{
					reportDocument.DocumentName = DocumentName;
					reportDocument.ShowPrintPreviewDialog(this);
				}
			}
			else
			{
				MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Writes a plain-text dump of the schematic and the project networks to a fixed file, then
		/// opens that file through the shell. The dump has three parts: each node with its
		/// connections, each connection with link-type tags, and each network's components with
		/// their outbound and inbound link names. Counters start at 1. _qproject must be a non-null
		/// QProject, or the cast or enumeration fails.
		/// </summary>
		private void DebugShowVisualNetwork()
		{
			StringBuilder stringBuilder = new StringBuilder(string.Empty);
			int index = 0;
			foreach (Node node in schMain.Nodes)
			{
				index++;
				stringBuilder.Append("Node (" + GetComponentNameFromNodeID(node.ID) + ") : " + index.ToString() + Environment.NewLine);
				int connectionIndex = 0;
				foreach (Connection connection in node.GetConnections((int)ConnectionType.AllConnections))
				{
					connectionIndex++;
					stringBuilder.Append("Node (" + GetComponentNameFromNodeID(node.ID) + ") : " + index.ToString() + "Connection (" + connection.ID.ToString() + " : " + connectionIndex.ToString() + Environment.NewLine);
				}
			}
			index = 0;
			foreach (Connection connection in schMain.Connections)
			{
				index++;
				QFieldDevComponent startComponent = null;
				// Link-type tags are added only when both ends carry components; other connections
				// are listed by end names alone.
				if (connection.StartNode.Tag is QFieldDevComponent)
				{
					startComponent = connection.StartNode.Tag as QFieldDevComponent;
				}
				QFieldDevComponent endComponent = null;
				if (connection.EndNode.Tag is QFieldDevComponent)
				{
					endComponent = connection.EndNode.Tag as QFieldDevComponent;
				}
				if (startComponent != null && endComponent != null)
				{
					bool isPipelineLink = QFieldDevProject.IsPipelineOffshoreLink(startComponent.ComponentType, endComponent.ComponentType);
					bool isSubseaLink = QFieldDevProject.IsSubseaLink(startComponent.ComponentType, endComponent.ComponentType);
					bool isDrillingLink = QFieldDevProject.IsOffshoreDrillingLink(startComponent.ComponentType, endComponent.ComponentType);
					stringBuilder.Append("Connection : " + index.ToString() + " - [" + GetComponentNameFromNodeID(connection.StartNode.ID) + ", " + GetComponentNameFromNodeID(connection.EndNode.ID) + "]" + (isPipelineLink ? "[Pipeline Link]" : "") + (isSubseaLink ? "[Subsea Link]" : "") + (isDrillingLink ? "[Drilling Link]" : "") + Environment.NewLine);
				}
				else
				{
					stringBuilder.Append("Connection : " + index.ToString() + " - [" + GetComponentNameFromNodeID(connection.StartNode.ID) + ", " + GetComponentNameFromNodeID(connection.EndNode.ID) + "]" + Environment.NewLine);
				}
			}
			stringBuilder.Append(Environment.NewLine);
			index = 0;
			foreach (FieldDevelopmentNetwork network in ((QProject)_qproject).NetworkList)
			{
				index++;
				stringBuilder.Append("***********************************************" + Environment.NewLine);
				stringBuilder.Append("Network : " + index.ToString() + " contains " + network.ComponentCount.ToString() + " components." + Environment.NewLine);
				stringBuilder.Append("-----------------------------------------------" + Environment.NewLine);
				foreach (QFieldDevComponent component in network.ComponentsSorted)
				{
					stringBuilder.Append(component.Name + Environment.NewLine);
					stringBuilder.Append("Outbound - ");
					foreach (QFieldDevComponent outboundLink in component.OutboundLinks)
					{
						stringBuilder.Append("[" + outboundLink.Name + "] ");
					}
					stringBuilder.Append(Environment.NewLine);
					stringBuilder.Append("Inbound - ");
					foreach (QFieldDevComponent inboundLink in component.InboundLinks)
					{
						stringBuilder.Append("[" + inboundLink.Name + "] ");
					}
					stringBuilder.Append(Environment.NewLine);
				}
				stringBuilder.Append("***********************************************" + Environment.NewLine);
			}
			StreamWriter streamWriter = new StreamWriter("C:\\TEST.TXT");
			streamWriter.Write(stringBuilder.ToString());
			streamWriter.Close();
			// UseShellExecute makes the system open the text file with its associated program
			// instead of running it as an executable.
			Process process = new Process();
			process.StartInfo.RedirectStandardOutput = false;
			process.StartInfo.FileName = "C:\\TEST.TXT";
			process.StartInfo.UseShellExecute = true;
			process.Start();
		}

		/// <summary>
		/// Looks the node up through the schematic's Nodes indexer by ID. It returns the component
		/// name, or an empty string when the node's tag is not a component, including a null tag.
		/// </summary>
		private string GetComponentNameFromNodeID(int ID)
		{
			if (schMain.Nodes[ID].Tag is QFieldDevComponent)
			{
				return (schMain.Nodes[ID].Tag as QFieldDevComponent).Name;
			}
			return string.Empty;
		}

		/// <summary>
		/// At least one of the manifold, processing or compression items must be checked; otherwise
		/// an owner-less warning is shown and false is returned.
		/// </summary>
		private bool CheckPFValidity()
		{
			if (mnuPF_Manifold.Checked || mnuPF_Processing.Checked || mnuPF_Compression.Checked)
			{
				return true;
			}
			MessageBox.Show("At least one production facility function must be selected.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}

		/// <summary>
		/// Points context help at the application help file. The topic is chosen by the project's
		/// OffOn property: true picks the offshore schematic page and false the onshore one. With
		/// no project, or if reading the property throws, the offshore page set above stays in
		/// place.
		/// </summary>
		private void SetDefaultHelpProvider()
		{
			hlpProvider.HelpNamespace = global::RalnoTo.Questor.Core.Application.ApplicationInfo.HelpFile;
			string navigatorUrlForHelpKeyword = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\Component_Data\\Field_Development_Schematic.htm";
			try
			{
				if (_qproject != null)
				{
					if (_qproject.FieldDevProfile.Properties.Items("OffOn").ToBoolean())
					{
						navigatorUrlForHelpKeyword = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\Component_Data\\Field_Development_Schematic.htm";
					}
					else
					{
						navigatorUrlForHelpKeyword = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\Component_Data\\Onshore_Capital_Cost_Estimation_-_FDS.htm";
					}
				}
			}
			catch
			{
			}
			hlpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			hlpProvider.SetHelpKeyword(this, navigatorUrlForHelpKeyword);
		}

		/// <summary>
		/// Switches save, print and export, the whole Edit and Reports menus, and the matching
		/// toolbar buttons together with the presence of a project.
		/// </summary>
		private void SetMenusOnActiveProject(bool HaveActiveProject)
		{
			mnuFileSave.Enabled = HaveActiveProject;
			mnuFileSaveAs.Enabled = HaveActiveProject;
			mnuFilePrintPreview.Enabled = HaveActiveProject;
			mnuFilePrint.Enabled = HaveActiveProject;
			mnuFileExportExcel.Enabled = HaveActiveProject;
			mnuEdit.Enabled = HaveActiveProject;
			mnuReports.Enabled = HaveActiveProject;
			tbnMainProjectSave.Enabled = HaveActiveProject;
			tbnMainPrint.Enabled = HaveActiveProject;
			tbnMainPrintPreview.Enabled = HaveActiveProject;
			tbnMainEditFieldLevel.Enabled = HaveActiveProject;
			tbnMainEditProductionProfile.Enabled = HaveActiveProject;
			tbnMainEditConcept.Enabled = HaveActiveProject;
			tbnMainUserNotes.Enabled = HaveActiveProject;
		}

		/// <summary>
		/// Returns true at the first sign of user data. The checks run in order: non-empty opex,
		/// investment profile or GHG emissions data, then any locked field-level property, then any
		/// locked component. False is returned only when all of them fail.
		/// </summary>
		public static bool IsProjectLocked(QFieldDevProject project)
		{
			if (!project.Opex.IsEmpty)
			{
				return true;
			}
			if (!project.InvestmentProfile.IsEmpty)
			{
				return true;
			}
			if (!project.GhgEmissions.IsEmpty)
			{
				return true;
			}
			if (AnyPropertyLocked(project.FieldDevProfile, project.FieldDevProfile.Properties))
			{
				return true;
			}
			foreach (QFieldDevComponent component in project.Components)
			{
				if (IsComponentLocked(component))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks each engine interface the component implements, technical and cost, plus their
		/// decommissioning variants, for locked values. It then recurses into SubProject for
		/// container components and into DecommSubProject for decommissioning containers, so a
		/// locked value at any nesting depth makes the top-level component count as locked.
		/// </summary>
		private static bool IsComponentLocked(QFieldDevComponent component)
		{
			if (component is IQTechnicalEngine iQTechnicalEngine && AnyPropertyLocked(component, iQTechnicalEngine.Properties))
			{
				return true;
			}
			if (component is IQCostEngine iQCostEngine && iQCostEngine.RootCostValue.AnyLocked)
			{
				return true;
			}
			if (component is IQDecommTechnicalEngine iQDecommTechnicalEngine && AnyPropertyLocked(component, iQDecommTechnicalEngine.Properties))
			{
				return true;
			}
			if (component is IQDecommCostEngine iQDecommCostEngine && iQDecommCostEngine.RootCostValue.AnyLocked)
			{
				return true;
			}
			if (component is IQDecommDefaultCostEngine iQDecommDefaultCostEngine && iQDecommDefaultCostEngine.RootCostValue.AnyLocked)
			{
				return true;
			}
			if (component is IContainerComponent && component.SubProject != null)
			{
				foreach (QFieldDevComponent subComponent in component.SubProject.Components)
				{
					if (IsComponentLocked(subComponent))
					{
						return true;
					}
				}
			}
			if (component is IQDecommContainerComponent && component.DecommSubProject != null)
			{
				foreach (QFieldDevComponent decommComponent in component.DecommSubProject.Components)
				{
					if (IsComponentLocked(decommComponent))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if any property is locked and is not excluded for this component by
		/// QValuesExcludedHelper; an empty property set gives false.
		/// </summary>
		private static bool AnyPropertyLocked(object component, QProperties properties)
		{
			foreach (QValue item in properties)
			{
				if (!LockedValues.QValuesExcludedHelper.ShouldBeExcluded(component, item) && item.IsLocked)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Flips the overview flag, redraws the pane, then writes the new value to the user
		/// settings file under _SETTING_FDS_SCHEMATIC_OVERVIEW.
		/// </summary>
		private void ToggleSchematicOverview()
		{
			SchematicOverviewVisible = !SchematicOverviewVisible;
			RefreshOverview();
			RalnoTo.Questor.Core.Application.QSettings.WriteSingleSetting(RalnoTo.Questor.Core.Application.QSettingType.User, RalnoTo.Questor.Core.Application.UserData.QuestorSettingsFilename, _SETTING_FDS_SCHEMATIC_OVERVIEW, SchematicOverviewVisible);
		}

		/// <summary>
		/// The pane is hidden entirely while a single component is being edited. When it is shown,
		/// its height is the width plus the title height, which leaves a square area for the
		/// overview. Example: width 200 and title 20 give height 220. When it is collapsed, only
		/// the title strip plus 2 pixels remains and the overview is detached from the schematic.
		/// </summary>
		private void RefreshOverview()
		{
			if (_qfdcClone != null)
			{
				panOverview.Visible = false;
				return;
			}
			if (SchematicOverviewVisible)
			{
				lblOverviewVisibility.Text = "Hide";
				panOverview.Height = panOverview.Width + panOverviewTitle.Height;
				schematicOverview.Dock = DockStyle.Fill;
				schematicOverview.AssociatedSchematic = schMain;
				schematicOverview.Visible = true;
				schematicOverview.BringToFront();
			}
			else
			{
				lblOverviewVisibility.Text = "Show";
				panOverview.Height = panOverviewTitle.Height + 2;
				schematicOverview.AssociatedSchematic = null;
				schematicOverview.Visible = false;
			}
			panOverview.Visible = true;
		}

		/// <summary>
		/// First duplication pass. For each mapped node it creates a copy of the original's
		/// component and adds it to the project. It then tags the duplicate node with the copy,
		/// refreshes its info box and, for topsides, adds the stub. Each original tag must be a
		/// QFieldDevComponent. Dictionary.Add throws if two mapped nodes share an original
		/// component ID.
		/// </summary>
		private void DuplicateNodeComponents(IDictionary<int, DuplicateNodesFinishedEventArgs.DuplicateNodeMapping> mapping, Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
		{
			foreach (KeyValuePair<int, DuplicateNodesFinishedEventArgs.DuplicateNodeMapping> item in mapping)
			{
				Node original = item.Value.Original;
				Node duplicate = item.Value.Duplicate;
				QFieldDevComponent originalComponent = (QFieldDevComponent)original.Tag;
				QFieldDevComponent duplicateComponent = _domainManager.CreateDuplicateComponent(originalComponent);
				((QProject)_qproject).AddComponent(duplicateComponent);
				duplicate.Tag = duplicateComponent;
				RefreshComponentInfoBox(duplicateComponent);
				if (originalComponent.ComponentType == ComponentType.TOPSIDES)
				{
					AddTopsidesStub(duplicate);
				}
				duplicateComponents.Add(originalComponent.ID, new Tuple<QFieldDevComponent, QFieldDevComponent>(originalComponent, duplicateComponent));
			}
		}

		/// <summary>
		/// Second pass: dock links are copied first, then every non-self link of each original
		/// node. If both ends were copied, the link joins the two duplicates. If only the start was
		/// copied, it runs from the duplicate to the original end; otherwise it runs from the
		/// original start to the duplicate. Links with offshore or onshore pipeline content, or of
		/// the listed drilling, subsea, loading, bridge or wellpad kinds, are copied; all others
		/// are not.
		/// </summary>
		private void DuplicateLinks(IDictionary<int, DuplicateNodesFinishedEventArgs.DuplicateNodeMapping> mapping, Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
		{
			foreach (KeyValuePair<int, DuplicateNodesFinishedEventArgs.DuplicateNodeMapping> item in mapping)
			{
				Node original = item.Value.Original;
				Node duplicate = item.Value.Duplicate;
				DuplicateDockLinks(mapping, original, duplicate);
				foreach (LinkConnection connection in original.GetConnections((int)ConnectionType.Link))
				{
					Node startNode = connection.StartNode;
					Node endNode = connection.EndNode;
					if (startNode != endNode)
					{
						QFieldDevComponent startComponent = (QFieldDevComponent)startNode.Tag;
						QFieldDevComponent endComponent = (QFieldDevComponent)endNode.Tag;
						Node newEnd;
						Node newStart;
						if (mapping.ContainsKey(startNode.ID) && mapping.ContainsKey(endNode.ID))
						{
							// Both ends are in the mapping, so the current original is one end;
							// the other end is swapped for its own duplicate.
							if (original == startNode)
							{
								newStart = duplicate;
								newEnd = mapping[endNode.ID].Duplicate;
							}
							else
							{
								newStart = mapping[startNode.ID].Duplicate;
								newEnd = duplicate;
							}
						}
						else if (mapping.ContainsKey(startNode.ID))
						{
							newStart = duplicate;
							newEnd = endNode;
						}
						else
						{
							newStart = startNode;
							newEnd = duplicate;
						}
						if (connection.Tag is OffshoreLinkContent)
						{
							DuplicateOffshorePipelineLink(connection, newStart, newEnd, duplicateComponents);
						}
						else if (connection.Tag is OnshoreLinkContent)
						{
							DuplicateOnshorePipelineLink(connection, newStart, newEnd, duplicateComponents);
						}
						else if (QFieldDevProject.IsOffshoreDrillingLink(startComponent.ComponentType, endComponent.ComponentType) || QFieldDevProject.IsSubseaLink(startComponent.ComponentType, endComponent.ComponentType) || QFieldDevProject.IsOffshoreLoadingLink(startComponent.ComponentType, endComponent.ComponentType) || QFieldDevProject.IsBridgeLinkLink(startComponent.ComponentType, endComponent.ComponentType) || QFieldDevProject.IsOnshoreDrillingLink(startComponent.ComponentType, endComponent.ComponentType) || QFieldDevProject.IsWellpadLink(startComponent.ComponentType, endComponent.ComponentType))
						{
							DuplicateNonComponentContainingLink(connection, newStart, newEnd, duplicateComponents);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies a dock only when the original node is its start and the docked partner was copied
		/// too, so each dock pair is created once, from its start side. The existence check skips
		/// partners already docked to the duplicate. The new dock reuses the same connection point
		/// IDs on the duplicate nodes.
		/// </summary>
		private void DuplicateDockLinks(IDictionary<int, DuplicateNodesFinishedEventArgs.DuplicateNodeMapping> mapping, Node originalNode, Node duplicateNode)
		{
			foreach (Connection connection in originalNode.GetConnections((int)ConnectionType.Dock))
			{
				if (connection.StartNode == originalNode && mapping.ContainsKey(connection.EndNode.ID))
				{
					Node duplicate = mapping[connection.EndNode.ID].Duplicate;
					if (!duplicateNode.GetConnectedNodes((int)ConnectionType.Dock).Contains(duplicate.ID))
					{
						string startPointId = connection.StartConnectionPoint.ID;
						string endPointId = connection.EndConnectionPoint.ID;
						DockConnection dockConnection = schMain.DockNodes(duplicateNode.GetConnectionPoint(startPointId), duplicate.GetConnectionPoint(endPointId));
						PerformDocking(dockConnection);
					}
				}
			}
		}

		/// <summary>
		/// Copies the link between the new ends and makes sure its tag is an OffshoreLinkContent,
		/// creating a fresh one if the copied tag is not, before the pipeline data is copied onto
		/// it. A loading link, judged by the original end types, also goes through the
		/// non-component link copy.
		/// </summary>
		private void DuplicateOffshorePipelineLink(LinkConnection originalLink, Node newStart, Node newEnd, Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
		{
			Node startNode = originalLink.StartNode;
			Node endNode = originalLink.EndNode;
			LinkConnection linkConnection = DuplicateLink(originalLink, startNode, endNode, newStart, newEnd);
			if (!(linkConnection.Tag is OffshoreLinkContent offshoreLinkContent))
			{
				offshoreLinkContent = new OffshoreLinkContent();
				linkConnection.Tag = offshoreLinkContent;
			}
			DuplicatePipelineLink(originalLink, linkConnection, duplicateComponents);
			QFieldDevComponent startComponent = (QFieldDevComponent)startNode.Tag;
			QFieldDevComponent endComponent = (QFieldDevComponent)endNode.Tag;
			if (QFieldDevProject.IsOffshoreLoadingLink(startComponent.ComponentType, endComponent.ComponentType))
			{
				DuplicateNonComponentContainingLink(originalLink, newStart, newEnd, duplicateComponents);
			}
		}

		/// <summary>
		/// Onshore counterpart of the offshore copy: the same link and tag handling, with no
		/// loading-link step.
		/// </summary>
		private void DuplicateOnshorePipelineLink(LinkConnection originalLink, Node newStart, Node newEnd, Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
		{
			LinkConnection newLink = DuplicateLink(originalLink, originalLink.StartNode, originalLink.EndNode, newStart, newEnd);
			if (!(newLink.Tag is OnshoreLinkContent onshoreLinkContent))
			{
				onshoreLinkContent = new OnshoreLinkContent();
				newLink.Tag = onshoreLinkContent;
			}
			DuplicatePipelineLink(originalLink, newLink, duplicateComponents);
		}
	}
}
