/*
 * Runs the application's startup and opens the cost sheets for the main schematic form. It also
 * loads schematic image definitions from embedded XML and keeps toolbars and help links in step
 * with what is on screen. ShowCostSheet and ShowCostDecommSheet follow the same path: a licence
 * check, then a clone of the component through _domainManager, then an input sheet placed in
 * panInputs. After that the schematic is hidden, qCostSheet1 is shown, and the cost summary tree
 * is scrolled and focused on the component. Input sheets raise UpdateCost, which re-applies the
 * component and resets qCostSheet1, and PreApply can veto an apply when the first input sheet
 * reports a critical validation. SetComponentTag moves every schematic, link and tree reference
 * from one component instance to another.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Licensing;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.FaultHandling;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
namespace RalnoTo.Questor.Presentation
{
	internal partial class frmSchematic : QuestorForm
	{
		#region Toolbar methods

		private void SetupToolbarButtonMenusLNGRegasOnshore()
		{
			// Both LNG regasification onshore menu items start checked.
			mnuLngRtfMarineInfrastructure.Checked = true;
			mnuLngRtfLngProcessing.Checked = true;
		}
		private void SetupToolbarButtonMenusLngLiquefactionOnshore()
		{
			// Both LNG liquefaction onshore menu items start checked.
			mnuLngLiqProcessing.Checked = true;
			mnuLngLiqMarineInfrastructure.Checked = true;
		}

		#endregion

		#region private methods

		/// <summary>
		/// With a project open, the caption is the product name and project name joined by " - ",
		/// and the project name also becomes the centre text of the default report header; with no
		/// project only the product name is shown.
		/// </summary>
		private void SetTitleBarCaption() 
		{
			string questorTitle = Application.ProductName;
			if (_qproject != null)
			{
				string projectName = ProjectName;

				Text = questorTitle + " - " + projectName;

				// Set the default project name in Report Header
				ReportHeaderFooter hfDefault = ReportDocument.DefaultHeader;
				hfDefault.Centre = projectName;
				ReportDocument.DefaultHeader = hfDefault;
			}
			else
			{
				Text = questorTitle;
			}
		}

		/// <summary>
		/// Looks only at the direct children of _CostSummaryRootNode and matches by reference
		/// against the component's Tag, which SetComponentTag keeps pointing at its tree node.
		/// Returns null when no child matches, and callers must check for that.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode GetTreenodeFromComponent(QFieldDevComponent qfdc)
		{
			DevExpress.XtraTreeList.Nodes.TreeListNode tn = null;

			foreach(DevExpress.XtraTreeList.Nodes.TreeListNode n in _CostSummaryRootNode.Nodes)
			{
				if (n == qfdc.Tag)
				{
					tn =(DevExpress.XtraTreeList.Nodes.TreeListNode)n;
					break;
				}
			}

			return tn;
		}
		/// <summary>
		/// Returns the underlying resource stream; the StreamReader only wraps it and is not used
		/// to read. The identifier is the full manifest name, namespace plus file name, as built in
		/// ReadSchematicImageInfo.
		/// </summary>
		internal static Stream GetEmbeddedResourceStream(System.Reflection.Assembly assembly, string Identifier)
		{
			var reader = new System.IO.StreamReader(assembly.GetManifestResourceStream(Identifier));
			return reader.BaseStream;
		}
		/// <summary>
		/// A Bitmap built from a stream needs that stream to stay open for the bitmap's lifetime,
		/// so the stream is not closed here.
		/// </summary>
		internal static Bitmap GetEmbeddedResourceBitmap(System.Reflection.Assembly assembly, string Identifier)
		{
			return new Bitmap(GetEmbeddedResourceStream(assembly, Identifier));
		}

		/// <summary>
		/// The stream is closed once the document has been loaded, because the XmlDocument keeps no
		/// link to it.
		/// </summary>
		internal static XmlDocument GetEmbeddedResourceXMLDoc(System.Reflection.Assembly assembly, string Identifier)
		{
			Stream stream = GetEmbeddedResourceStream(assembly, Identifier);
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(stream);
			stream.Close();
			return xmlDoc;
		}

		/// <summary>
		/// Rebuilds _ImageInfoList from scratch out of the embedded XML file. Each element adds its
		/// normal ImageInfo, plus a ghost variant unless the element's Ghost attribute is "false".
		/// A missing Ghost attribute counts as true. A value that bool.Parse cannot read, or a name
		/// that is already in the dictionary, throws and stops the load part-way.
		/// </summary>
		private void ReadSchematicImageInfo(string Filename)
		{
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			string strNamespace = _cDEFAULT_NAMESPACE;
			XmlNode xnRoot = GetEmbeddedResourceXMLDoc(myAssembly, strNamespace + "." + Filename);
			XmlNode xnStyleRoot = xnRoot.SelectSingleNode(_cELEMENT_NODE_GRAPHICS);
			_ImageInfoList = new Dictionary<string, ImageInfo>();

			foreach(XmlNode xn in xnStyleRoot.SelectNodes(_cELEMENT_NODE))
			{
				ImageInfo ii = new ImageInfo(xn, false);
				_ImageInfoList.Add(ii.Name, ii);
				XmlAttribute xa = xn.Attributes["Ghost"];
				if (xa == null || bool.Parse(xa.Value))
				{
					ImageInfo iiGhost = new ImageInfo(xn, true);
					_ImageInfoList.Add(iiGhost.Name, iiGhost);
				}
			}
		}

		/// <summary>
		/// Connection point types are matched case-sensitively against "Link" and "Dock"; any other
		/// type string is skipped, so that point is not added to the node.
		/// </summary>
		private Node CreateNode(ImageInfo imginfo)
		{			
			Node n = schMain.CreateNode(imginfo.ImageBitmap);
			foreach (ImageInfoConnectionPoint imginfocp in imginfo.ConnectionPointList)
			{
				switch (imginfocp.Type)
				{
					case "Link":
						n.AddConnectionPoint(imginfocp.Name, imginfocp.Offset, ConnectionPointType.Link);
						break;
					case "Dock":
						n.AddConnectionPoint(imginfocp.Name, imginfocp.Offset, ConnectionPointType.Dock);
						break;
				}
			}
			return n;
		}

		/// <summary>
		/// WinForms docks controls from the back of the z-order forward, so the controls sent to
		/// the back claim their edges first. mainMenu1 is sent last, so it ends up outermost,
		/// followed by qsbrMain and then the toolbars and left panel. schMain and qCostSheet1 are
		/// brought to the front with Fill, so they take whatever space is left.
		/// </summary>
		private void ResetZOrders()
		{
			tbrSchematicOffshore.SendToBack();
			tbrSchematicOnshore.SendToBack();
			tbrSchematicLNGRegasOnshore.SendToBack();
			tbrSchematicLngLiquefactionOnshore.SendToBack();
			panLeft.SendToBack();
			tbrMain.SendToBack();
			
			schMain.BringToFront();
			qCostSheet1.BringToFront();
			schMain.Dock = DockStyle.Fill; 
			qCostSheet1.Dock = DockStyle.Fill;
			qsbrMain.SendToBack();

			mainMenu1.SendToBack();
		}

		/// <summary>
		/// Returns false for a null argument; otherwise it returns the HasOnshore flag of
		/// _qproject's field development profile.
		/// </summary>
		private bool ProjectHasLNGRegasOnshore(QFieldDevProject project)
		{
			bool hasLngRegasOnshore = false;

			if (project == null)
			{ hasLngRegasOnshore = false; }
			else
			{
				hasLngRegasOnshore =  _qproject.FieldDevProfile.HasOnshore;
			}
			return hasLngRegasOnshore;
		}

		/// <summary>
		/// Returns false for a null argument; otherwise it returns the HasOnshore flag of
		/// _qproject's field development profile.
		/// </summary>
		private bool ProjectHasLngLiquefactionOnshore(QFieldDevProject project)
		{
			bool hasLngLiquefactionOnshore = false;

			if (project == null)
			{ hasLngLiquefactionOnshore = false; }
			else
			{
				hasLngLiquefactionOnshore = _qproject.FieldDevProfile.HasOnshore;
			}
			return hasLngLiquefactionOnshore;
		}

		/// <summary>
		/// Onshore sinks and sources are edited in their own modal dialogs, and their changes are
		/// applied and messages refreshed only when the dialog returns OK. Every other component
		/// type goes to the cost sheet. A null component does nothing.
		/// </summary>
		private void EditComponent(QFieldDevComponent component)
		{
			if (component != null)
			{
				if (component.ComponentType == ComponentType.ONSHORESINK)
				{
					// Show dialog
					using(frmSinkOnshore f = new frmSinkOnshore(component))
					{
						if(f.ShowDialog() == DialogResult.OK)
						{
							component.ApplyChanges();
							RefreshAllMessages();
						}
					}
				}
				else if (component.ComponentType == ComponentType.ONSHORESOURCE)
				{
					// Show dialog
					using (frmSourceOnshore f = new frmSourceOnshore(component))
					{
						if(f.ShowDialog() == DialogResult.OK)
						{
							component.ApplyChanges();
							RefreshAllMessages();
						}
					}
				}
				else
				{
					// no sheet for transport so just show the Cost Sheet
					ShowCostSheet(component);
				}
			}
		}

		/// <summary>
		/// Adds nothing to the base Control.Refresh behaviour.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh ();
		}
		#endregion

		#region Main

		// Windows entry
		[STAThread]
		static void Main() 
		{
			// Logging is configured before anything else so that the debug calls below, and the
			// handler registered next, can write to the log.
			log4net.Config.DOMConfigurator.Configure();
			frmUnhandledException.Register(new UnrecoverableErrorEventHandler(frmUnhandledException_UnrecoverableError));
			Application.EnableVisualStyles();

			if (log.IsDebugEnabled)
			{
				// The full environment dump is built only when debug logging is on, because it
				// walks every environment variable.
				log.Debug("Startup Of QUE$TOR " + Core.Application.ApplicationInfo.VersionTextFull);

				LogEnvironment();
			}

			frmSchematic MainForm = new frmSchematic();
			log.Debug("Main form created");
			
			// Ensure that file operations occur in the correct folder
			log.Debug("Setting current directory");
			// The form has already been constructed at this point. Only work done after this line
			// resolves relative file paths against the executable's folder rather than the folder
			// the program was launched from.
			System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(Application.ExecutablePath));
			log.Debug("Set current directory");

			Application.Run(MainForm);
		}
 
		static void LogEnvironment()
		{
			// Each value is appended in turn. If one throws, the exception text is appended and
			// the remaining values in that block are skipped, but the environment variables are
			// still added and the whole text is logged as one debug entry.
			string results = "Environment startup log " + Environment.NewLine ;
			try
			{
				results += ("Machine name:    " + Environment.MachineName  + Environment.NewLine );
				results += ("User name:       " + Environment.UserName  + Environment.NewLine );
				results += ("OS version:      " + Environment.OSVersion.ToString()  + Environment.NewLine );
				results += ("OS 64 bit:       " + Environment.Is64BitOperatingSystem.ToString()  + Environment.NewLine );
				results += (".net version:    " + Environment.Version + Environment.NewLine );
				results += ("Current folder:  " + Environment.CurrentDirectory   + Environment.NewLine );
				results += ("System folder:   " + Environment.GetFolderPath( Environment.SpecialFolder.System )  + Environment.NewLine );
				results += ("User folder:     " + Environment.GetFolderPath( Environment.SpecialFolder.Personal )  + Environment.NewLine );
				results += ("Command line:    " + Environment.CommandLine  + Environment.NewLine );
				results += ("User interactive:" + Environment.UserInteractive.ToString()  + Environment.NewLine );
				results += ("Working set:     " + Environment.WorkingSet.ToString()  + Environment.NewLine );
				// The current culture formats this value with its own decimal separator, for
				// example "2004.1" or "2004,1", so the log shows which number format was in
				// effect.
				results += ("Number format:   " + (2004.10).ToString() + Environment.NewLine );
				results += ("Date format:     " + DateTime.Now.ToString()  + Environment.NewLine );
				results += ("Calendar:        " + System.Globalization.CultureInfo.CurrentCulture.Calendar.ToString()  );
			}
			catch (Exception ex)
			{
				results += ex.ToString();
			}
			results += Environment.NewLine ;
			results += IterateEnvironmentVariables() ;
			try
			{

				log.Debug(results);
			}
			catch (Exception)
			{

				throw;
			}
		}
 
		/// <summary>
		/// A variable whose value cannot be turned into text adds a "failed" line carrying the
		/// exception, and the loop moves on. A failure in the enumeration itself appends the
		/// exception after the lines already built. Each entry ends with a new line, and one more
		/// new line follows the last entry.
		/// </summary>
		static string IterateEnvironmentVariables()
		{
			string results = "";
			try
			{
				foreach( System.Collections.DictionaryEntry entry in Environment.GetEnvironmentVariables() )
				{
					try
					{
						results += String.Format("{0}: {1}", entry.Key.ToString(), entry.Value.ToString());
					}
					catch (Exception ex)
					{
						results += String.Format("{0} failed : error {1}",entry.Key.ToString(),ex.ToString());
					}
					results += Environment.NewLine ;
				}
			}
			catch (Exception ex)
			{
				results += ex.ToString();
			}
			results += Environment.NewLine ;
			return results;
		}
		#endregion

		/// <summary>
		/// Displays the component cost sheet.
		/// </summary>
		/// <param name="qfdc">The QFieldDevComponent</param>
		public QCostSheet ShowCostSheet(QFieldDevComponent qfdc)
		{
			Cursor.Current = Cursors.WaitCursor;
			bool bIsLicensedComponent;

			// Only components that implement ILicensedComponent ask the licence engine for their
			// required licence types; every other component passes the check.
			if (qfdc is ILicensedComponent)
			{
				bIsLicensedComponent = LicenceEngine.Engine.RequestLicences(new LicenceTypeList(((ILicensedComponent)qfdc).LicencesRequired), false);
			}
			else
			{
				bIsLicensedComponent = (!(qfdc is ILicensedComponent)) ? true : false;
			}
			Cursor.Current = Cursors.Default;
			if (!(bIsLicensedComponent))
			{
				MessageBox.Show(
					this,
					"Unable to show component details as the license check failed.", 
					Application.ProductName,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Hand);
				return null;
			}

			// Only the component types listed here have a cost sheet. For any other type the
			// method returns null without showing anything and without touching menus or layout,
			// so callers must treat null as "not shown", the same as a failed licence check.
			if ( qfdc.ComponentType != ComponentType.TOPSIDES && qfdc.ComponentType != ComponentType.JACKET && qfdc.ComponentType != ComponentType.GBS &&
				qfdc.ComponentType != ComponentType.SEMISUB && qfdc.ComponentType != ComponentType.TLP && qfdc.ComponentType != ComponentType.BARGE &&
				qfdc.ComponentType != ComponentType.TANKER && qfdc.ComponentType != ComponentType.CYLINDRICALHULL && qfdc.ComponentType != ComponentType.WINDFARMOFFSHORE && 
				qfdc.ComponentType != ComponentType.OFFSHORELOADING && 
				qfdc.ComponentType != ComponentType.BRIDGELINK &&
				qfdc.ComponentType != ComponentType.PIPELINE &&
				qfdc.ComponentType != ComponentType.POWERCABLEOFFSHORE &&
				qfdc.ComponentType != ComponentType.SPARBUOY &&
				qfdc.ComponentType != ComponentType.NOTSELECTED &&
				qfdc.ComponentType != ComponentType.SUBSEA &&
				qfdc.ComponentType != ComponentType.USERDEFINED &&
				qfdc.ComponentType != ComponentType.OFFSHORELOADING &&
				qfdc.ComponentType != ComponentType.SUBSEA &&
				qfdc.ComponentType != ComponentType.SUBSEA &&
				qfdc.ComponentType != ComponentType.ONSHOREDRILL && qfdc.ComponentType != ComponentType.ONSHOREINFRA && qfdc.ComponentType != ComponentType.ONSHOREPRODFAC &&
				qfdc.ComponentType != ComponentType.ONSHORETERMFAC && qfdc.ComponentType != ComponentType.ONSHOREUSER && qfdc.ComponentType != ComponentType.ONSHOREWELL &&
				qfdc.ComponentType != ComponentType.DRILLING && 
				qfdc.ComponentType != ComponentType.DRILLING &&
				qfdc.ComponentType != ComponentType.General&&
				qfdc.ComponentType != ComponentType.ContractorsAndFees &&
				qfdc.ComponentType != ComponentType.GHGEmissions &&

				((int)qfdc.ComponentType != (int)ComponentType.ONSHOREPIPE &&
				(int)qfdc.ComponentType != (int)ComponentType.ProductionOffshoreLNG &&
				(int)qfdc.ComponentType != (int)ComponentType.RegasificationOffshoreLNG &&
				(int)qfdc.ComponentType != (int)ComponentType.StorageOffshoreLNG && 
				(int)qfdc.ComponentType != (int)ComponentType.NGLRecoveryOffshoreLNG
				)

				&& (int)qfdc.ComponentType != (int)ComponentType.LNGREGASONSHORE
				&& (int)qfdc.ComponentType != (int)ComponentType.LNGLIQONSHORE)
			{
				return null;
			}
			else
			{
				log.Info(String.Format("Showing cost sheet for {0} [{1}]", qfdc.Alias, qfdc.ComponentType.ToString()));
				// Reset the save button state
				SetAllMenu(false);

				// Stores the component passed in, not the clone made below.
				_qfdcClone = qfdc;

				_costSheetType = CostSheetType.ComponentCost;
				Cursor.Current = Cursors.WaitCursor;
				RefreshOverview();
				try
				{
					// The component is cloned before its UI detail and input sheet are built and
					// before qCostSheet1 is reset for it.
					_domainManager.CloneComponent(qfdc);
					ComponentUIDetail component = ComponentUIFactory.GetComponentDetail(qfdc);
					AddInputPanel(component.InputSheet, qfdc);
					SetComponentHelp(component.InputSheet, component.HelpTopicInputSheet, qCostSheet1, component.HelpTopicCostSheet, component.HelpTopicDefault);
					// The Closed and PreApply handlers are added to qCostSheet1 each time a sheet
					// is opened. ClosedSub is wired only when the input sheet can take sub-sheet
					// notifications, which qCostSheet1_ClosedSub forwards to it.
					qCostSheet1.Closed += new ClosedEvent(CostSheet_Closed);
					qCostSheet1.PreApply += new CostSheetPreApplyEvent(CostSheet_PreApply);
                    if(component.InputSheet is ISubCostSheetNotifications)
                    {
                        qCostSheet1.ClosedSub += new SubComponentClosedEvent(qCostSheet1_ClosedSub);
                    }
					string ProjectWithHealthiness = ProjectName;
                    qCostSheet1.Reset(qfdc, ProjectWithHealthiness);

					// Aligns the cost sheet's top with the offshore toolbar's top, and the ribbon
					// and schematic are hidden so the cost sheet and input panel take their place.
					qCostSheet1.Top = tbrSchematicOffshore.Top;

					panRibbon.Visible = false;

					schMain.Visible = false;
					qCostSheet1.Visible = true;
					panInputs.Visible = true;

					// Before the tree is changed, the scroll position, the node's expanded state
					// and the focused node are saved in the _BeforeComponentEdit fields. The node
					// is then expanded, scrolled to the top and focused. BeginUpdate and EndUpdate
					// make these changes repaint once.
					DevExpress.XtraTreeList.Nodes.TreeListNode tn = GetTreenodeFromComponent(qfdc);
					if(tn != null)
					{
						treelstCostSummary.BeginUpdate();
						_BeforeComponentEditTopIndex = treelstCostSummary.TopVisibleNodeIndex;
						_BeforeComponentEditExpanded = tn.Expanded;
						_BeforeComponentEditSelectedNode = treelstCostSummary.FocusedNode;
						tn.Expanded = true;
						treelstCostSummary.TopVisibleNodeIndex = treelstCostSummary.GetVisibleIndexByNode(tn);
						treelstCostSummary.SetFocusedNode(tn);
						treelstCostSummary.EndUpdate();
					}
					return qCostSheet1;
				}
				catch (Exception ex)
				{
					// Menus are re-enabled so the form is not left locked. The original error is
					// kept as the inner exception.
					SetAllMenu(true);
					throw new ApplicationException("Could not open component.", ex);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Only the first control in panInputs is checked. A Critical validation result shows its
		/// reason and sets e.Cancel to stop the apply; any other status, or a panel with no input
		/// sheet, lets the apply go ahead.
		/// </summary>
		private void CostSheet_PreApply(object sender, CostSheetPreApplyEventArgs e)
		{
			// Need to interrogate all the input sheets to determine whether it is allowed to change the cost sheet
			if (panInputs.Controls.Count > 0)
			{
				QValueInputSheetBase theInputSheet = panInputs.Controls[0] as QValueInputSheetBase;
				if (theInputSheet != null)
				{
					string strErrorReason;
					if (theInputSheet.Validate(out strErrorReason) == QValueStatusLevel.Critical)
					{
						MessageBox.Show(this, strErrorReason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand); 
						e.Cancel = true;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Maps the cost sheet's cancel flag to a DialogResult for the input sheet: true becomes
		/// Cancel and false becomes OK. Nothing happens if the first control in panInputs cannot
		/// take sub-sheet notifications.
		/// </summary>
		private void qCostSheet1_ClosedSub(QFieldDevComponent component, bool Cancel)
        {
			if (panInputs.Controls.Count > 0)
			{
				ISubCostSheetNotifications subNotification = panInputs.Controls[0] as ISubCostSheetNotifications;
				if (subNotification != null)
				{
					subNotification.Closed(component, Cancel ? DialogResult.Cancel : DialogResult.OK);
				}
			}
		}

		private void AddInputPanel(QValueInputSheetBase inputSheet, QFieldDevComponent qfdc)
		{
			// Scaling comes first so that panInputs takes the sheet's DPI-adjusted size before the
			// sheet is docked to fill it.
			ScaleForScreenDpi(inputSheet);
			panInputs.Size = inputSheet.Size;
			panInputs.Controls.Add(inputSheet);
			inputSheet.Dock = DockStyle.Fill;
			// Each edit the user makes on the input sheet re-runs UserInput_UpdateCosts, which
			// applies the component and resets the cost sheet.
			inputSheet.UpdateCost += new UserUpdateCostEvent(UserInput_UpdateCosts);
			inputSheet.Visible = true;
			inputSheet.BringToFront();
		}

		private void AddDecommInputPanel(QValueInputSheetBase inputSheet)
		{
			ScaleForScreenDpi(inputSheet);
			panInputs.Size = inputSheet.Size;
			panInputs.Controls.Add(inputSheet);
			inputSheet.Dock = DockStyle.Fill;
			// Matches AddInputPanel, except that edits go to UserInput_UpdateDecommCosts, which
			// recalculates decommissioning before resetting the sheet.
			inputSheet.UpdateCost += new UserUpdateCostEvent(UserInput_UpdateDecommCosts);
			inputSheet.Visible = true;
			inputSheet.BringToFront();
		}

		/// <summary>
		/// Sets F1 help separately for the input sheet, the cost sheet and the form, so the topic
		/// shown depends on which of the three has focus.
		/// </summary>
		private void SetComponentHelp(QValueInputSheetBase inputSheet, string inputTopic, QCostSheet costSheet, string costTopic, string generalTopic)
		{
			hlpProvider.SetHelpNavigator(inputSheet, HelpNavigator.Topic);
			hlpProvider.SetHelpKeyword(inputSheet, inputTopic);
			hlpProvider.SetHelpNavigator(costSheet, HelpNavigator.Topic);
			hlpProvider.SetHelpKeyword(costSheet, costTopic);
			hlpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			hlpProvider.SetHelpKeyword(this, generalTopic);
		}

		public QCostSheet ShowCostDecommSheet(QFieldDevComponent qfdc)
		{
			Cursor.Current = Cursors.WaitCursor;
			bool bIsLicensedComponent;

			// Uses the same licence rule as ShowCostSheet, but there is no component-type check
			// afterwards, so any licensed component can open a decommissioning sheet.
			if (qfdc is ILicensedComponent)
			{
				bIsLicensedComponent = LicenceEngine.Engine.RequestLicences(new LicenceTypeList(((ILicensedComponent)qfdc).LicencesRequired), false);
			}
			else
			{
				bIsLicensedComponent = (!(qfdc is ILicensedComponent)) ? true : false;
			}
			Cursor.Current = Cursors.Default;
			if (!(bIsLicensedComponent))
			{
				MessageBox.Show(
					this,
					"Unable to show component decommissioning details as the license check failed.", 
					Application.ProductName,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Hand);
				return null;
			}

			// Reset the save button state
            SetAllMenu(false);

            _qfdcClone = qfdc;

            _costSheetType = CostSheetType.DecommissioningCost;
            Cursor.Current = Cursors.WaitCursor;
            RefreshOverview();

            try
            {
                log.Info(String.Format("Showing decommissioning cost sheet for {0} [{1}]", qfdc.Alias, qfdc.ComponentType.ToString()));
                _domainManager.CloneComponent(qfdc);
                // With simple decommissioning there is no input sheet: panInputs collapses to zero
                // height and help is chosen from the component's location.
                if (!qfdc.UseDetailedDecommissioning)
                {
                    // Choose not to use the detailed - it's just an override field now
                    panInputs.Height = 0;
                    LinkToSimpleDecommHelp(qfdc);
                }
                else
                {
                    ComponentUIDetail component = ComponentUIFactory.GetComponentDecommDetail(qfdc);
                    AddDecommInputPanel(component.InputSheet);
                    SetComponentHelp(component.InputSheet, component.HelpTopicInputSheet, qCostSheet1, component.HelpTopicCostSheet, component.HelpTopicDefault);
                }

                qCostSheet1.Closed += new ClosedEvent(CostDecommSheet_Closed);
                qCostSheet1.PreApply += new CostSheetPreApplyEvent(CostSheet_PreApply);
                string ProjectWithHealthiness = ProjectName;
                // The false passed here is passed as true by UserInput_UpdateDecommCosts when it
                // resets the sheet after an edit.
                qCostSheet1.ResetDecomm(qfdc, ProjectWithHealthiness, false);
                qCostSheet1.Top = tbrSchematicOffshore.Top;

                panRibbon.Visible = false;
                schMain.Visible = false;
                qCostSheet1.Visible = true;
                panInputs.Visible = true;

                // Saves and restores the cost summary tree the same way as ShowCostSheet.
                DevExpress.XtraTreeList.Nodes.TreeListNode tn = GetTreenodeFromComponent(qfdc);
                if (tn != null)
                {
                    treelstCostSummary.BeginUpdate();
                    _BeforeComponentEditTopIndex = treelstCostSummary.TopVisibleNodeIndex;
                    _BeforeComponentEditExpanded = tn.Expanded;
                    _BeforeComponentEditSelectedNode = treelstCostSummary.FocusedNode;
                    tn.Expanded = true;
                    treelstCostSummary.TopVisibleNodeIndex = treelstCostSummary.GetVisibleIndexByNode(tn);
                    treelstCostSummary.SetFocusedNode(tn);
                    treelstCostSummary.EndUpdate();
                }
                return qCostSheet1;
            }
            catch (Exception ex)
            {
                SetAllMenu(true);
                throw new ApplicationException("Could not open component.", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
		}

		/// <summary>
		/// Offshore components get the offshore topic. Onshore LNG regasification gets its own
		/// topic, LNG liquefaction gets none, and other onshore components get the onshore topic.
		/// Any other location gets none. When no topic is chosen, the help keywords already set on
		/// qCostSheet1 and the form stay as they were.
		/// </summary>
		private void LinkToSimpleDecommHelp(QFieldDevComponent simpleDecommComponent)
		{
			string helpID = string.Empty;
			switch (simpleDecommComponent.ComponentLocation)
			{
				case ComponentLocationType.LocationTypeOffshore:
					helpID = SchematicHelp.OffshoreSimpleDecommissioningCostSheet;
					break;
				case ComponentLocationType.LocationTypeOnshore:
					if (simpleDecommComponent.ComponentType == ComponentType.LNGREGASONSHORE)
						helpID = SchematicHelp.LngRegasOnSimpleDecommissioningCostSheet;
					else if (simpleDecommComponent.ComponentType == ComponentType.LNGLIQONSHORE)
					{
						// No simple decommissioning help topic
					}
					else
						helpID = SchematicHelp.OnshoreSimpleDecommissioningCostSheet;
					break;
				default:
					break;
			}

			if (helpID != string.Empty)
			{
				hlpProvider.SetHelpNavigator(qCostSheet1, HelpNavigator.Topic);
				hlpProvider.SetHelpKeyword(qCostSheet1, helpID);
				hlpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
				hlpProvider.SetHelpKeyword(this, helpID);
			}
		}

		/// <summary>
		/// Pipelines, offshore power cables and onshore pipelines live inside link contents rather
		/// than on schematic nodes, so every link is searched for them. All other types swap only
		/// the first node whose Tag matches. In both cases the tree node and the new component are
		/// then linked to each other.
		/// </summary>
		private void SetComponentTag(QFieldDevComponent component, QFieldDevComponent newComponent)
		{
			// Pipeline components do not have a representation on the schematic so need to come up with a different approach...
			DevExpress.XtraTreeList.Nodes.TreeListNode tn;
			// The link-based types visit every link connection and do not stop at the first match,
			// so a component held in several links is replaced in each of them.
			if (component.ComponentType == ComponentType.PIPELINE)
			{
				foreach (Connection cnnTemp in schMain.Connections)
				{
					if (cnnTemp is LinkConnection)
					{
						SetPipelineOffshoreTag((RalnoTo.Questor.Domain.Component.Pipeline)component,
												(RalnoTo.Questor.Domain.Component.Pipeline)newComponent,
												cnnTemp as LinkConnection);
					}
				}
			}
			else if (component.ComponentType == ComponentType.POWERCABLEOFFSHORE)
			{
				foreach (Connection cnnTemp in schMain.Connections)
				{
					if (cnnTemp is LinkConnection)
					{
						SetPowerCableOffshoreTag((RalnoTo.Questor.Domain.Component.PowerCableOffshore)component,
												(RalnoTo.Questor.Domain.Component.PowerCableOffshore)newComponent,
												cnnTemp as LinkConnection);
					}
				}
			}
			else if ((int)component.ComponentType == (int)ComponentType.ONSHOREPIPE)
			{
				foreach (Connection cnnTemp in schMain.Connections)
				{
					if (cnnTemp is LinkConnection)
					{
						SetPipelineOnshoreTag((RalnoTo.Questor.Domain.Component.PipelineOnshore)component,
												(RalnoTo.Questor.Domain.Component.PipelineOnshore)newComponent,
												cnnTemp as LinkConnection);
					}
				}
			}
			else
			{
				// Only the first schematic node whose Tag is the old component is retagged.
				foreach (Node schTemp in schMain.Nodes)
				{
					if (schTemp.Tag == component)
					{
						schTemp.Tag = newComponent;
						break;
					}
				}

			}

			// The tree node and the new component are pointed at each other, so
			// GetTreenodeFromComponent can find the node through the new instance. When the old
			// component had no tree node, the tree is left unchanged.
			tn = (DevExpress.XtraTreeList.Nodes.TreeListNode)component.Tag;
			if (tn != null)
			{
				newComponent.Tag = tn;
				tn.Tag = newComponent;
			}
		}

		/// <summary>
		/// Swaps the old pipeline for the new one in this link's offshore content and redraws the
		/// link. The new pipeline is added at the end of the list, so its position in the list can
		/// change. Links with other content, or without the old pipeline, are left alone.
		/// </summary>
		private void SetPipelineOffshoreTag(RalnoTo.Questor.Domain.Component.Pipeline pipelineToReplace, RalnoTo.Questor.Domain.Component.Pipeline newPipeline, LinkConnection lnk)
		{
			OffshoreLinkContent tag = lnk.Tag as OffshoreLinkContent;
			if (tag != null && tag.Pipeline.Contains(pipelineToReplace))
			{
				tag.Pipeline.Remove(pipelineToReplace);
				tag.Pipeline.Add(newPipeline);

				RefreshLink(lnk);
			}
		}

		/// <summary>
		/// Same swap as SetPipelineOffshoreTag, applied to the offshore link's power cable list.
		/// </summary>
		private void SetPowerCableOffshoreTag(RalnoTo.Questor.Domain.Component.PowerCableOffshore powerCableToReplace, RalnoTo.Questor.Domain.Component.PowerCableOffshore newPowerCable, LinkConnection lnk)
		{
			OffshoreLinkContent tag = lnk.Tag as OffshoreLinkContent;
			if (tag != null && tag.PowerCable.Contains(powerCableToReplace))
			{
				tag.PowerCable.Remove(powerCableToReplace);
				tag.PowerCable.Add(newPowerCable);

				RefreshLink(lnk);
			}
		}

		/// <summary>
		/// Same swap as SetPipelineOffshoreTag, applied to onshore link content.
		/// </summary>
		private void SetPipelineOnshoreTag(RalnoTo.Questor.Domain.Component.PipelineOnshore pipelineToReplace, RalnoTo.Questor.Domain.Component.PipelineOnshore newPipeline, LinkConnection lnk)
		{
			OnshoreLinkContent tag = lnk.Tag as OnshoreLinkContent;
			if (tag != null && tag.Pipeline.Contains(pipelineToReplace))
			{
				tag.Pipeline.Remove(pipelineToReplace);
				tag.Pipeline.Add(newPipeline);

				RefreshLink(lnk);
			}
		}

		/// <summary>
		/// Releases every button on the offshore schematic toolbar.
		/// </summary>
		private void ResetSchematicOffshoreToolbarButtons()
		{
			foreach (ToolBarButton tbnTemp in tbrSchematicOffshore.Buttons)
			{
				tbnTemp.Pushed = false;
			}
		}

		private void ResetSchematicOnshoreToolbarButtons()
		{
			foreach (ToolBarButton tbnTemp in tbrSchematicOnshore.Buttons)
			{
				tbnTemp.Pushed = false;
			}
		}

		private void ResetSchematicLNGRegasOnshoreToolbarButtons()
		{
			foreach (ToolBarButton tbnTemp in tbrSchematicLNGRegasOnshore.Buttons)
			{
				tbnTemp.Pushed = false;
			}
		}

		private void ResetSchematicLngLiquefactionOnshoreToolbarButtons()
		{
			foreach (ToolBarButton tbnTemp in tbrSchematicLngLiquefactionOnshore.Buttons)
			{
				tbnTemp.Pushed = false;
			}
		}

		/// <summary>
		/// Releases every common toolbar button except tbnHideLabels, which keeps its on/off state
		/// as a toggle.
		/// </summary>
		private void ResetSchematicCommonToolbarButtons()
		{
			foreach (ToolBarButton tbnTemp in tbrSchematicCommon.Buttons)
			{
				if (tbnTemp != tbnHideLabels)
				{
					tbnTemp.Pushed = false;
				}
			}
		}

		/// <summary>
		/// The empty project name and the true flag reset the cost sheet without the project health
		/// text, unlike the first Reset in ShowCostSheet.
		/// </summary>
		private void UserInput_UpdateCosts(QFieldDevComponent qfdc)
		{
			qfdc.ApplyChanges();
			qCostSheet1.Reset(qfdc, "", true); // No Health for CostSheet
			RefreshAllMessages();
		}

		private void UserInput_UpdateDecommCosts(QFieldDevComponent qfdc)
		{
			(qfdc as IQDecommTechnicalEngine).Calculate();
			(qfdc as IQDecommCostEngine).Calculate();
			qfdc.ApplyChanges();
			qCostSheet1.ResetDecomm(qfdc, "", true); // No Health for CostSheet
			RefreshAllMessages();
		}

		/// <summary>
		/// Does nothing when no project is open; otherwise a new options dialog is created for the
		/// current project on each click and opened on its offshore view, owned by this form.
		/// </summary>
		private void mnuOptionsDecommOffshore_Click(object sender, System.EventArgs e)
		{
			if (_qproject == null)
				return;

			frmDecomOptions frmDecommOptions = new frmDecomOptions(_qproject);
			frmDecommOptions.ShowOffshore(this);
		}

		private void mnuOptionsDecommOnshore_Click(object sender, System.EventArgs e)
		{
			if (_qproject == null)
				return;
			frmDecomOptions frmDecommOptions = new frmDecomOptions(_qproject);
			frmDecommOptions.ShowOnshore(this);
		}

		private void mnuOptionsDecommLngRegas_Click(object sender, System.EventArgs e)
		{
			if (_qproject == null)
				return;
			frmDecomOptions frmDecommOptions = new frmDecomOptions(_qproject);
			frmDecommOptions.ShowLngRegas(this);
		}

		private void mnuOptionsDecommLngLiquefaction_Click(object sender, System.EventArgs e)
		{
			if (_qproject == null)
				return;
			frmDecomOptions frmDecommOptions = new frmDecomOptions(_qproject);
			frmDecommOptions.ShowLngLiquefaction(this);
		}

		/// <summary>
		/// Builds all the schematic blocks (offshore, onshore, then LNG) before creating any of the
		/// pipeline, subsea, onshore drilling or bridge-link links.
		/// </summary>
		private void DrawProject()
		{
			CreateGUIBlocks();
			CreateOnshoreGUIBlocks();
			CreateLNGGUIBlocks();
			CreatePipelineLinks();
			CreateSubseaLinks();
			CreateOnshoreDrillingLinks();
			CreateBridgeLinkLinks();
		}
	}
}
