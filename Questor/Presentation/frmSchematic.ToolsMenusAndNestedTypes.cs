/*
 * Handles the schematic form's report, option and tool menu events, and defines nested types that
 * read schematic image definitions from XML. Report handlers build a report section from the
 * current project and pass it to SummaryReport, or show "Nothing to report on." when the project
 * has nothing to include. Option dialogs edit the project's cost or contingency data, then refresh
 * messages and the displayed total. A Ctrl+Alt+B key press on the components tab toggles whether
 * the project browser menu is shown. ImageInfo parses an image name, an image file and its
 * connection points, and loads the bitmap from embedded resources only on first use.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.FaultHandling;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.CostSheet;
using RalnoTo.Questor.Presentation.CostSheet.SummaryReport;
using log4net;
using Pipeline = RalnoTo.Questor.Domain.Component.Pipeline;
using QPrecision = RalnoTo.Questor.Core.QPrecision;
using QPrecisionType = RalnoTo.Questor.Core.QPrecisionType;

namespace RalnoTo.Questor.Presentation {
	internal partial class frmSchematic : QuestorForm {
		#region Fields

		private static readonly ILog log = LogManager.GetLogger(typeof(frmSchematic));
		private static readonly QPrecision _linkLabelLengthPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

		#endregion

		#region Reporting
		/// <summary>
		/// Does nothing when no project is open; a report is built only when the project holds LNG
		/// liquefaction onshore components.
		/// </summary>
		private void mnuReportsLngLiquOnshoreDecommissioningCostSummary_Click(object sender, EventArgs e) {
			if (_qproject != null) {
				if (_qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore)) {
					ReportDocumentSection costSummarySection = new CostSummaryReportSection(_qproject, true,
						ReportTemplateType.LngLiquefactionDecommissioningSummary);
					SummaryReport("QUE$TOR LNG Liquefaction cost summary", costSummarySection);
				}
				else {
					MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
				}
			}
		}

		private void mnuReportsDecommSummaryOffOn_Click(object sender, EventArgs e) {
			if (_qproject != null) {
				// The combined offshore and onshore report is offered only when the project says a
				// combined summary is required.
				if (_qproject.CostSummaryCombinedRequired()) {
					ReportDocumentSection costSummarySection = new CostSummaryReportSection(_qproject, true,
						ReportTemplateType.OverallDecommissioningSummary);
					SummaryReport("QUE$TOR combined decommissioning cost summary", costSummarySection);
				}
				else {
					MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
				}
			}
		}

		#endregion

		#region Tools Menu

		#region Project Browser
		private void mnuToolsProjectBrowser_Click(object sender, EventArgs e) {
			if (AllowProjectBrowsing && (_qproject != null)) {
				frmProjectBrowser projectBrowserForm = new frmProjectBrowser(_qproject);
				projectBrowserForm.Owner = this;
				projectBrowserForm.Show();
			}
		}

		/// <summary>
		/// Each Ctrl+Alt+B press flips the flag, so a second press hides the browser menu again,
		/// but the crash item stays visible once shown. SetProjectBrowsingMenu runs on every key
		/// press, not only on this combination, so the menu keeps matching the flag.
		/// </summary>
		private void tabComponents_KeyDown(object sender, KeyEventArgs e) {
			if (e.Alt && e.Control && e.KeyCode == Keys.B) {
				_AllowProjectBrowsingInRelease = !_AllowProjectBrowsingInRelease;

				// Unhide the crash
				mnuToolsCrash.Visible = true;
			}
			SetProjectBrowsingMenu();
		}

		/// <summary>
		/// Both the menu visibility and the browser click handler read this flag, so a hidden menu
		/// item also cannot open the browser.
		/// </summary>
		private bool AllowProjectBrowsing {
			get { return _AllowProjectBrowsingInRelease; }
		}

		private void SetProjectBrowsingMenu() {
			bool showItems = AllowProjectBrowsing;
			mnuToolsProjectBrowser.Visible = showItems;
		}

		#endregion

		#region SupportTools Menu

		/// <summary>
		/// Shows or hides the user settings and framework test items together.
		/// </summary>
		private void SupportToolsMenuVisible(bool IsVisible) {
			mnuToolsUserSettings.Visible = IsVisible;
			mnuToolsNetFrameworkTest.Visible = IsVisible;
		}

		#endregion

		private void mnuReportsLockedValues_Click(object sender, EventArgs e) {
			Cursor.Current = Cursors.WaitCursor;

			// The finally block restores the default cursor even if the report form throws, and
			// the using block disposes the modal form once it closes.
			try {
				using (frmLockedValuesReport lockedValuesReport = new frmLockedValuesReport(_qproject)) {
					lockedValuesReport.ShowDialog(this);
				}
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		#region Options Menu

		private void mnuOptionsProjectCosts_Click(object sender, EventArgs e) {
			using (frmProjectCost pc = new frmProjectCost(_qproject)) {
				pc.ShowDialog(this);
			}
			// Refreshes whatever the dialog returned, unlike the contingency handler, which
			// refreshes only on OK.
			RefreshAllMessages();
			UpdateTotal();
		}

		#endregion

		#region Reports Menu

		private void mnuReports_ProjectCosts_Click(object sender, EventArgs e) {
			if (_qproject != null) {
				ProjectCostsReportSection section = new ProjectCostsReportSection(_qproject.ProjectCost, true);
				SummaryReport("Project costs report", section);
			}
		}
		#endregion

		#region Tools Menu

		private void mnuToolsProjectEditor_Click(object sender, EventArgs e) {
			LaunchProjectEditor();
		}

		private void mnuToolsProjectViewer_Click(object sender, EventArgs e) {
			LaunchProjectViewer();
		}

		private void mnuToolsCrash_Click(object sender, EventArgs e) {
			try {
				// The catch wraps the first exception and rethrows, so this handler always ends
				// with an unhandled exception that carries an inner exception, which exercises
				// fault handling for nested errors.
				throw new ApplicationException("Test inner exception");
			}
			catch (Exception innerException) {
				throw new ApplicationException("Test exception", innerException);
			}
		}
		#endregion

		private void mnuOptionsContingency_Click(object sender, EventArgs e) {
			using (frmContingency contingencyForm = new frmContingency(_qproject.Contingency)) {
				// A cancelled dialog skips recalculation, leaving costs and totals as they were.
				if (contingencyForm.ShowDialog(this) == DialogResult.OK) {
					// costs should be recalculated to account for the change
					_qproject.CalculateAll();
					RefreshAllMessages();
					UpdateTotal();
				}
			}
		}

		private void qsbrMain_EmailClick(object sender, EventArgs e) {
			Enabled = false;
			Enabled = true;

			EmailSupport();
		}

		private void lblOverviewVisibility_Click(object sender, EventArgs e) {
			ToggleSchematicOverview();
		}

		private void lblOverviewVisibility_MouseEnter(object sender, EventArgs e) {
			lblOverviewVisibility.ForeColor = SystemColors.HotTrack;
			// The hover style makes the label look like a link; MouseLeave restores the colour and
			// regular style, each time building a new font from the current one.
			lblOverviewVisibility.Font = new Font(lblOverviewVisibility.Font, FontStyle.Underline);
		}

		private void lblOverviewVisibility_MouseLeave(object sender, EventArgs e) {
			lblOverviewVisibility.ForeColor = SystemColors.InactiveCaptionText;
			lblOverviewVisibility.Font = new Font(lblOverviewVisibility.Font, FontStyle.Regular);
		}

		#region Internal types
		#region ImageInfo
		/// <summary>
		/// Describes one schematic image read from an XML node: its name, the embedded file it
		/// comes from, and its connection points. When built as ghosted, the name gets a "_GHOSTED"
		/// suffix and the bitmap is drawn in a washed-out grey, so the normal and ghosted forms of
		/// one node can be told apart by name.
		/// </summary>
		internal class ImageInfo {
			private const string _cATTRIBUTE_NAME = "Name";
			private const string _cELEMENT_IMAGE_FILE = "ImageFile";
			private const string _cELEMENT_CONNECTION_POINTS = "ConnectionPoints";
			private const string _cELEMENT_CONNECTION_POINT = "ConnectionPoint";

			public readonly string Name;
			public readonly string ImageFilename;
			private Bitmap _ImageBitmap;
			private bool _ghosted;
			public readonly ArrayList ConnectionPointList;

			public ImageInfo(XmlNode xmlNode, bool ghosted) {
				_ghosted = ghosted;
				Name = xmlNode.Attributes.GetNamedItem(_cATTRIBUTE_NAME).Value;
				if (_ghosted) {
					Name += "_GHOSTED";
				}
				ImageFilename = xmlNode.SelectSingleNode(_cELEMENT_IMAGE_FILE).InnerText;
				_ImageBitmap = null;

				ConnectionPointList = new ArrayList();
				// The path is relative to this node; a node with no connection points yields an
				// empty list, not null.
				foreach (XmlNode connectionPointNode in xmlNode.SelectNodes(_cELEMENT_CONNECTION_POINTS + "/" + _cELEMENT_CONNECTION_POINT)) {
					ImageInfoConnectionPoint connectionPoint = new ImageInfoConnectionPoint(connectionPointNode);
					ConnectionPointList.Add(connectionPoint);
				}
			}

			public Bitmap ImageBitmap {
				get {
					// The bitmap is loaded and, if ghosted, converted only on first access; later
					// calls return the same cached object.
					if (_ImageBitmap == null) {
						Assembly thisExecutable = Assembly.GetExecutingAssembly();
						_ImageBitmap = GetEmbeddedResourceBitmap(thisExecutable, _cDEFAULT_NAMESPACE + ".gfx." + ImageFilename);
						if (_ghosted) {
							using (Graphics graphics = Graphics.FromImage(_ImageBitmap)) {
								// Each output colour channel becomes 0.3 R + 0.59 G + 0.11 B plus
								// 0.5, giving a lightened grey, and alpha is reduced by 0.13. For
								// example, pure red (1, 0, 0) gives 0.3 + 0.5 = 0.8 in every
								// channel, a light grey.
								ColorMatrix colorMatrix = new ColorMatrix(
									new[]
									{
										new[] {0.3f, 0.3f, 0.3f, 0, 0},
										new[] {0.59f, 0.59f, 0.59f, 0, 0},
										new[] {.11f, 0.11f, 0.11f, 0, 0},
										new[] {0.0f, 0.0f, 0.0f, 1, 0},
										new[] {0.5f, 0.5f, 0.5f, -0.13f, 1}});

								ImageAttributes imageAttributes = new ImageAttributes();
								imageAttributes.SetColorMatrix(colorMatrix);
								// Draws the bitmap onto itself through the matrix, so the cached
								// bitmap is converted in place rather than copied.
								graphics.DrawImage(_ImageBitmap,
									new Rectangle(0, 0, _ImageBitmap.Width, _ImageBitmap.Height),
									0, 0, _ImageBitmap.Width, _ImageBitmap.Height,
									GraphicsUnit.Pixel, imageAttributes);
							}
						}
					}
					return _ImageBitmap;
				}
			}
		}
		#endregion

		#region ImageInfoConnectionPoint
		/// <summary>
		/// One named connection point of an image, with its type and its pixel offset.
		/// </summary>
		private struct ImageInfoConnectionPoint {
			private const string _cATTRIBUTE_TYPE = "Type";
			private const string _cELEMENT_NAME = "Name";
			private const string _cELEMENT_OFFSET = "Offset";
			private const string _cATTRIBUTE_X = "X";
			private const string _cATTRIBUTE_Y = "Y";

			public readonly string Type;
			public readonly string Name;
			public readonly Size Offset;

			public ImageInfoConnectionPoint(XmlNode xmlNode) {
				Type = xmlNode.Attributes.GetNamedItem(_cATTRIBUTE_TYPE).Value;
				Name = xmlNode.SelectSingleNode(_cELEMENT_NAME).InnerText;
				XmlNode offsetNode = xmlNode.SelectSingleNode(_cELEMENT_OFFSET);
				// Parsing with the invariant culture keeps offsets independent of the user's
				// locale; a missing or non-integer X or Y throws here.
				int x = Int32.Parse(offsetNode.Attributes.GetNamedItem(_cATTRIBUTE_X).Value, CultureInfo.InvariantCulture);
				int y = Int32.Parse(offsetNode.Attributes.GetNamedItem(_cATTRIBUTE_Y).Value, CultureInfo.InvariantCulture);
				Offset = new Size(x, y);
			}
		}

		#endregion

		#region enums

		private enum ComponentToolBar {
			Offshore,
			Onshore,
			LNGRegasOnshore,
			LngLiquefactionOnshore
		}

		private enum CostSheetType {
			None,
			ComponentCost = 84,
			DecommissioningCost = 162
		}

		#endregion

		#region GUIBlock
		/// <summary>
		/// Groups a main component with its linked substructure and the list of drilling entries
		/// linked to it.
		/// </summary>
		private struct GUIBlock {
			public QFieldDevComponent MainComponent;
			public QFieldDevComponent LinkedSubstructure;
			public ArrayList LinkedDrilling;
		}
		#endregion
		#endregion
	}
}
