/*
 * Shows a CO2 processing system as a schematic and opens modal editors for its equipment and
 * streams. A double-click on a node, link or info box leads to ShowEquipmentProperties or
 * ShowStreamProperties. OK recalculates the system; Cancel re-fetches the edited component by name
 * into the schematic tag. A product-spec change reconfigures the system, then redraws the
 * schematic. The toolbar buttons are enabled only while processing is occurring. Window position
 * and size are restored on load and saved on close under one settings key.
 */
using System;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Measures;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.GeneralProperties;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A form that displays a CO2 processing system and allows the individual streams and pieces of equipment to be opened for editing.
	/// </summary>
	public partial class Co2ProcessingForm : frmQValueSubComponentBase
	{
		/// <summary>
		/// Set once in the constructor and shared by every handler: it supplies the spec value, the
		/// schematic drawing and the sub-project lookups.
		/// </summary>
		private Co2Processing Co2Processing { get; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="co2Processing">The CO2 processing system</param>
		/// <param name="host">The host component for the CO2 processing system</param>
		public Co2ProcessingForm(Co2Processing co2Processing, QFieldDevComponent host) : base(co2Processing, host)
		{
			InitializeComponent();
			ContextMenu = null;
			Co2Processing = co2Processing;
			var masterProps = (IQTechnicalEngine) co2Processing;
			// Overrides the designer's false setting before the spec value is bound.
			qvalcboProductSpec.UseEnumeration = true;
			qvalcboProductSpec.QValue = masterProps.Properties["ProductSpec"];

			// Draws the schematic and sets the toolbar state for the current configuration without
			// calling Reconfigure.
			ProductSpecChanged();
		}

		/// <summary>
		/// Shared by both combo handlers: Reconfigure must run before ProductSpecChanged so that
		/// the redraw shows the new configuration.
		/// </summary>
		private void UpdateProductSpec()
		{
			Co2Processing.Reconfigure();
			ProductSpecChanged();
		}

		/// <summary>
		/// The three toolbar buttons all follow IsProcessingOccurring, so print, preview and copy
		/// are unavailable while it is false.
		/// </summary>
		private void ProductSpecChanged()
		{
			qvalcboProductSpec.RefreshControl();
			Co2ProcessingSchematic.Draw(Co2Processing, schMain);
			var isProcessingOccurring = Co2Processing.IsProcessingOccurring;
			tbnPrint.Enabled = isProcessingOccurring;
			tbnPrintPreview.Enabled = isProcessingOccurring;
			tbnCopyToClipboard.Enabled = isProcessingOccurring;
		}

		/// <summary>
		/// The report is built from the live schematic and the system and is disposed once the
		/// print or preview dialog closes. With no printer available, only a warning is shown.
		/// </summary>
		private void DoPrintReport(bool preview)
		{
			if (ReportDocument.PrinterAvailable)
			{
				using (var report = new Co2ProcessingReport(schMain, Co2Processing))
				{
					report.DocumentName = "QUE$TOR CO2 Processing Report";
					if (preview)
					{
						report.ShowPrintPreviewDialog(this);
					}
					else
					{
						report.ShowPrintDialog(this);
					}
				}
			}
			else
			{
				MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// A null node or a tag that is not ICo2Equipment does nothing, while an equipment type
		/// without a matching form throws. The name is read before the dialog opens, so the Cancel
		/// lookup uses the name the component had then. Dialog results other than OK or Cancel
		/// change nothing.
		/// </summary>
		private void ShowEquipmentProperties(Node node)
		{
			var co2Equipment = node?.Tag as ICo2Equipment;
			if (co2Equipment != null)
			{
				string subComponentName;
				DialogResult dlgResult;
				switch (co2Equipment)
				{
					case Co2Cooling cooling:
					{
						subComponentName = cooling.Name;
						using (var frm = new Co2CoolingForm(cooling, Co2Processing))
						{
							dlgResult = frm.ShowDialog();
						}

						break;
					}
					case Co2Compression compression:
					{
						subComponentName = compression.Name;
						using (var frm = new Co2CompressionForm(compression, Co2Processing))
						{
							dlgResult = frm.ShowDialog();
						}

						break;
					}
					case Co2Liquefaction liquefaction:
					{
						subComponentName = liquefaction.Name;
						using (var frm = new Co2LiquefactionForm(liquefaction, Co2Processing))
						{
							dlgResult = frm.ShowDialog();
						}

						break;
					}
					case Co2Pumping pumping:
					{
						subComponentName = pumping.Name;
						using (var frm = new Co2PumpingForm(pumping, Co2Processing))
						{
							dlgResult = frm.ShowDialog();
						}

						break;
					}
					default:
						throw new InvalidOperationException("Unknown CO2 processing equipment type");
				}

				if (dlgResult == DialogResult.OK)
				{
					Co2Processing.CalculateMeOnly();
				}
				else if (dlgResult == DialogResult.Cancel)
				{
					// After Cancel, the node's tag becomes whatever SubProject.FindComponentByName
					// returns for the saved name, replacing the object the dialog edited.
					node.Tag = Co2Processing.SubProject.FindComponentByName(subComponentName);
				}
			}
		}

		/// <summary>
		/// Follows the same OK and Cancel handling as equipment, but a link tag that is not a
		/// Co2Stream is ignored rather than thrown on.
		/// </summary>
		private void ShowStreamProperties(LinkConnection link)
		{
			if (link?.Tag is Co2Stream co2Stream)
			{
				var subComponentName = co2Stream.Name;
				using (var frm = new Co2StreamForm(co2Stream, Co2Processing))
				{
					var dlgResult = frm.ShowDialog();
					if (dlgResult == DialogResult.OK)
					{
						Co2Processing.CalculateMeOnly();
					}
					else if (dlgResult == DialogResult.Cancel)
					{
						link.Tag = Co2Processing.SubProject.FindComponentByName(subComponentName);
					}
				}
			}
		}

		#region Event handling
		/// <summary>
		/// The form is hidden while the saved location and size under _settingsName are applied,
		/// falling back to centring on the parent.
		/// </summary>
		private void Co2ProcessingForm_Load(object sender, EventArgs e)
		{
			var settings = new QSettings(QSettingType.UserSettings, UserData.QuestorSettingsFilename);
			Visible = false;
			settings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent, _settingsName);
			Visible = true;
		}

		/// <summary>
		/// Uses the same key as the load handler, so the next opening restores this placement.
		/// </summary>
		private void Co2ProcessingForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			var settings = new QSettings(QSettingType.UserSettings, UserData.QuestorSettingsFilename);
			settings.SetFormLocationAndSizeSettings(this, _settingsName);
			settings.WriteSettings();
		}

		private void qvalcboProductSpec_ValueChanged(object sender, EventArgs e)
		{
			UpdateProductSpec();
		}

		/// <summary>
		/// The system is reconfigured only when the spec becomes unlocked; locking it has no
		/// effect.
		/// </summary>
		private void qvalcboProductSpec_LockStatusChanged(object sender, EventArgs e)
		{
			if (sender is QValueControl qvalCntl)
			{
				if (!qvalCntl.QValue.IsLocked)
				{
					UpdateProductSpec();
				}
			}
		}

		/// <summary>
		/// Dispatches on the Tag strings set in the designer; an unmatched tag does nothing. The
		/// finally block restores the cursor even if printing throws.
		/// </summary>
		private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				switch (e.Button.Tag.ToString())
				{
					case "Print":
						DoPrintReport(false);
						break;
					case "PrintPreview":
						DoPrintReport(true);
						break;
					case "CopyToClipboard":
						schMain.CopyToClipboard();
						break;
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void schMain_InfoBoxDoubleClick(object sender, InfoBoxDoubleClickEventArgs e)
		{
			var infoBoxSelected = e.InfoBoxSelected;
			// A node info box leads to its node through the connection point's parent node, a link
			// info box leads to its link, and any other box is ignored.
			if (infoBoxSelected is NodeInfoBox nodeInfoBox)
			{
				var nodeSelected = nodeInfoBox.AssociatedConnectionPoint.ParentNode;
				ShowEquipmentProperties(nodeSelected);
			}
			else if (infoBoxSelected is LinkInfoBox linkInfoBox)
			{
				ShowStreamProperties(linkInfoBox.AssociatedLink);
			}
		}

		private void schMain_NodeDoubleClick(object sender, NodeDoubleClickEventArgs e)
		{
			ShowEquipmentProperties(e.NodeSelected);
		}

		private void schMain_LinkDoubleClick(object sender, LinkDoubleClickEventArgs e)
		{
			ShowStreamProperties(e.LinkSelected);
		}
		#endregion Event handling
	}
}
