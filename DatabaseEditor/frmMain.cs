using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using SelectionChangedEventArgs = FarPoint.Win.Spread.SelectionChangedEventArgs;
using System.Collections.Generic;

using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.FaultHandling;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.DataAccess;


namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// Main Form for the Database editor
	/// 
	/// </summary>
	internal class frmMain : RalnoTo.Questor.CoreUI.QuestorForm
	{
		#region Constants

		/// <summary>
		/// Settings file name (within Application Data folder) for saving session-specific settings.
		/// </summary>
		private const string _SETTINGS_FILENAME = "DatabaseEditor.settings";

		/// <summary>
		/// A filter to show all files.
		/// </summary>
		private const string _ALL_FILES_FILE_FILTER = "All files (*.*)|*.*";

		/// <summary>
		/// This is shown when saving would overwrite a template. Yes leads to Save As; No abandons
		/// the save.
		/// </summary>
		const string _SAVE_TEMPLATE_ERROR = "The selected database is a template. Do you want to save this database to a new location?";


		/// <summary>
		/// A regional data item header is column 0.
		/// </summary>
		private const int _TITLE_DATA_COLUMN = 0; 

		/// <summary>
		/// A regional currency item header is column 1.
		/// </summary>
		private const int _CURRENCY_DATA_COLUMN = 1;

		/// <summary>
		/// A regional Unit item header is column 2.
		/// </summary>
		private const int _UNITS_DATA_COLUMN = 2;

		/// <summary>
		/// A regional time data item header is column 3.
		/// </summary>
		private const int _FIRSTDATA_DATA_COLUMN = 3;

		/// <summary>
		/// Edit comment data is column 7
		/// </summary>
		private const int _EDITCOMMENT_COLUMN = 7;

		/// <summary>
		/// Edited by data is column 9
		/// </summary>
		private const int _EDITEDBY_COLUMN = 9;

		/// <summary>
		/// Edit time information column
		/// </summary>
		private const int _EDITTIME_COLUMN = 10;

		/// <summary>
		/// These three columns are the indexes for the table in the index sheet
		/// </summary>
		private const int _FIRST_INDEX_COLUMN = 2;
		private const int _SECOND_INDEX_COLUMN = 3;
		private const int _THIRD_INDEX_COLUMN = 4;

		/// <summary>
		/// The description combo shows this label for index rows whose description is empty.
		/// SelectTable, LinkClicked and MatchPrintOptions map it back to an empty text before
		/// matching.
		/// </summary>
		private const string _MAIN_DATA_TABLE = "Main data table";


		#endregion

		#region Class level data

		/// <summary>
		/// Current active procurement or vendor database
		/// </summary>
		private QDBFile _currentDatabase;


		/// <summary>
		/// Current active data table
		/// </summary>
		private QDBTable _currentTable;


		/// <summary>
		/// Set to true when the current database is a procurement strategy type database.
		/// </summary>
		private bool _isProcurementStrategy = false;

		/// <summary>
		/// The cell last entered on the data sheet. The paste timer and RefreshDisplay use it to
		/// restore the active cell.
		/// </summary>
		private QLastActiveCell _lastActiveCell;

		/// <summary>
		/// Deferred column width changes to be applied after the columns have been (potentially) changed.
		/// </summary>
		private Dictionary<Column, float> _deferredColumnWidths = new Dictionary<Column, float>();

		/// <summary>
		/// The list of search results.
		/// </summary>
		private List<string> _matches = new List<string>();

		/// <summary>
		/// True until a search dialog returns OK, and set again whenever a database's combos are
		/// filled. Display last requires it to be false.
		/// </summary>
		private bool _firstSearch = true;

		/// <summary>
		/// Starts true, so Display last refuses before any search has found something.
		/// </summary>
		private bool _noResults = true;

		/// <summary>
		/// Names of the main data tables
		/// </summary>
		private List<string> _MainDataTables;

		/// <summary>
		/// Set when an edit lands in a unit column; AuditTrail then stamps every visible data
		/// column and clears it.
		/// </summary>
		private bool _auditRow = false;

		/// <summary>
		/// Show audit trail flag
		/// </summary>
		private bool _auditTrail = false;

        /// <summary>
        /// Do not format row and columns ( used for gradient calcs )
        /// </summary>
        private bool _noFormat = false;

		/// <summary>
		/// Last edit row and column on the data sheet
		/// </summary>
		private int _lastEditRow = -1;

		/// <summary>
		/// Last edit col on the data sheet
		/// </summary>
		private int _lastEditCol = -1;

		private bool _firstDataTable = false;


		/// <summary>
		/// Filled once in the constructor. It is the floor and 100% reference for data column
		/// widths.
		/// </summary>
		private float _BaseDataColumnWidth = 0;
		#endregion

		/// <summary>
		/// Current user preferences.
		/// </summary>
		private QSettings _UserSettings;

		/// <summary>
		/// Written into the audit editor cells.
		/// </summary>
		private string _UserName;

		/// <summary>
		/// Singleton instance of the main form.
		/// </summary>
		private static frmMain _Instance;

		/// <summary>
		/// Create a new instance of the database editor.
		/// </summary>
		public frmMain()
		{
			// Enforce singleton pattern, and hide this window on startup.
			_Instance = this;
            

            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_UserSettings = new QSettings( QSettingType.User, _SETTINGS_FILENAME );
            // Base Data Column Width
            SetBaseDataColumnWidth();
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			frmUnhandledException.Register();
			Application.EnableVisualStyles();
			Application.Run( new frmMain() );
		}

		#region Form_Load

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			Text = AppSetting.Title;

			SetupHelp();

			// The sheets must be active before any display, because DisplayTableData writes into
			// ActiveSheet.
			this.fpsIndex.ActiveSheet = this.fpsIndex_tables1;
			this.fpsTable.ActiveSheet = this.fpsTable_tables1;

			SetupMenuBars();

			SetupStatusBar();

			// Clear the default report footer
			//
			ReportHeaderFooter Footer = ReportDocument.DefaultFooter;
			Footer.Left = string.Empty;
			Footer.Right = string.Empty;
			ReportDocument.DefaultFooter = Footer; //only accepts values as a complete struct

			// The form is hidden while the saved location and size are applied, and shown again
			// after the main controls are hidden.
			Visible = false;

			_UserSettings.GetFormLocationAndSizeSettings( this, FormStartPosition.CenterScreen );
			// The splitter position is fixed after restoring settings, whatever was saved or set
			// in the designer.
			splitContainer1.SplitterDistance = 220;

			_UserName = UserData.GetUserName();


			// The main controls stay hidden until a database loads; FillComboBoxes shows them.
			ShowHideControls( ControlsVisible.No, IsSearching.No );

			this.Visible = true;
			
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// File | New ... or File | Open ... or File | Close
				WizardResult res = frmWizard.ShowWizard( this );

				switch ( res )
				{
					case WizardResult.CreateNewDb:
					{
						QDBFileDetails FileDetails;

						if ( frmOpenDb.ShowNew( this, out FileDetails ) )
						{
							switch ( FileDetails.Type )
							{
								case QDBType.ProcurementDB:
									NewProcurementStrategy( FileDetails );
									break;

								case QDBType.VendorDB:
									// Not a valid scenario, creating template from template
									throw new ArgumentOutOfRangeException( "res", res, "Cannot create procurement strategy from cost template file." );

								case QDBType.TechDB:
									NewTechnicalDatabase( FileDetails );
									break;

								default:
									throw new ArgumentOutOfRangeException( "res", res, "Unknown type of file to create." );
							}
						}
						else
						{
							// frmOpenDb probably cancelled
							ShowHideControls( ControlsVisible.No, IsSearching.No );
						}
					}
						break;

					case WizardResult.OpenDb:
					{
						QDBFileDetails FileDetails;

						if ( frmOpenDb.ShowOpen( this, out FileDetails ) )
						{
							switch ( FileDetails.Type )
							{
								case QDBType.ProcurementDB:
									OpenProcurementStrategy( FileDetails );
									break;

								case QDBType.VendorDB:
									throw new ArgumentOutOfRangeException( "res", res, "Cannot open cost template file." );

								case QDBType.TechDB:
									OpenTechnicalDatabase( FileDetails );
									break;

								default:
									throw new ArgumentOutOfRangeException( "res", res, "Unknown type of file to open." );
							}
						}
						else
						{
							// frmOpenDb probably cancelled
							ShowHideControls( ControlsVisible.No, IsSearching.No );
						}
					}
						break;

					case WizardResult.Cancel:
					{
						// User cancelled, do nothing.
						ShowHideControls( ControlsVisible.No, IsSearching.No );
					}
						break;
				}

				// Initialize the Tooltip
				ToolTip toolTip1 = new ToolTip();
				toolTip1.AutoPopDelay = 3000;
				toolTip1.InitialDelay = 1000;
				toolTip1.ReshowDelay = 500;
				toolTip1.ShowAlways = true;
				// Set up the ToolTip text for the Control
				toolTip1.SetToolTip(tbColumnWidth, "Increase or decrease column width to maximize visible number of columns");

			}
			finally
			{
				// The cursor is reset even when a wizard branch throws.
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion
      
		#region Setup methods

		private void SetupHelp()
		{
			HelpProperty.Topic( this, this.helpProvider, @".\Tools\Database_Editor\32_1_Description.htm" );
		}

		private void SetupMenuBars()
		{
			this.toolStripBtnSave.Image					= GetMenuBarImage( MenuBarButton.Save );
			this.toolStripBtnNew.Image					= GetMenuBarImage( MenuBarButton.New );
			this.toolStripBtnOpen.Image					= GetMenuBarImage( MenuBarButton.Open );
			this.toolStripBtnPrint.Image				= GetMenuBarImage( MenuBarButton.Print );
			this.toolStripBtnPrintPreview.Image			= GetMenuBarImage( MenuBarButton.PrintPreview );
			this.toolStripBtnSearch.Image				= GetMenuBarImage( MenuBarButton.Search );
			this.toolStripBtnBack.Image					= GetMenuBarImage( MenuBarButton.SearchDisplayLast );
			this.toolStripBtnLog.Image					= GetMenuBarImage( MenuBarButton.ShowLog );
			this.toolStripBtnViewProcurementStrategy.Image = GetMenuBarImage( MenuBarButton.ViewProcurementStrategy );

			this.toolStripMenuItemFileNew.Image							= GetMenuBarImage( MenuBarButton.New );
			this.toolStripMenuItemFileOpen.Image						= GetMenuBarImage( MenuBarButton.Open );
			this.toolStripMenuItemFileSave.Image						= GetMenuBarImage( MenuBarButton.Save );
			this.toolStripMenuItemFilePrint.Image						= GetMenuBarImage( MenuBarButton.Print );
			this.toolStripMenuItemFilePrintPreview.Image				= GetMenuBarImage( MenuBarButton.PrintPreview );
			this.toolStripMenuItemToolsItemSearchNew.Image				= GetMenuBarImage( MenuBarButton.Search );
			this.toolStripMenuItemToolsItemSearchDisplayLast.Image		= GetMenuBarImage( MenuBarButton.SearchDisplayLast );
			this.toolStripMenuItemToolsModificationLog.Image			= GetMenuBarImage( MenuBarButton.ShowLog );
			this.toolStripMenuItemToolsViewProcurementStrategy.Image	= GetMenuBarImage( MenuBarButton.ViewProcurementStrategy );

			this.toolStripMenuItemToolsViewProcurementStrategy.Visible = false;
			this.toolStripBtnViewProcurementStrategy.Visible = false;
		}

		/// <summary>
		/// Get the toolbar image for a menu bar button.
		/// </summary>
		private Image GetMenuBarImage( MenuBarButton ToolBarId )
		{
			int imageIndex;

			// The enum values are not image positions, so each button maps to its own index in
			// imgToolbar. The order must match the designer's images 0 to 8.
			switch ( ToolBarId )
			{
				case MenuBarButton.New:
					imageIndex = 0;
					break;

				case MenuBarButton.Open:
					imageIndex = 1;
					break;

				case MenuBarButton.Save:
					imageIndex = 2;
					break;

				case MenuBarButton.Print:
					imageIndex = 3;
					break;

				case MenuBarButton.PrintPreview:
					imageIndex = 4;
					break;

				case MenuBarButton.Search:
					imageIndex = 5;
					break;

				case MenuBarButton.SearchDisplayLast:
					imageIndex = 6;
					break;

				case MenuBarButton.ShowLog:
					imageIndex = 7;
					break;

				case MenuBarButton.ViewProcurementStrategy:
					imageIndex = 8;
					break;

				default:
					throw new ArgumentOutOfRangeException( "ToolbarId", ToolBarId, "Unknown Toolbar image requested" );
			}

			return imgToolbar.Images[ imageIndex ];
		}

		private void FillComboBoxes()
		{
			// A newly loaded database starts as if no search had been made.
			this._firstSearch = true;
			this.cboItemType.Items.Clear();
			this.cboComponentType.Items.Clear();
			this.cboTableDescription.Items.Clear();


			ShowHideControls( ControlsVisible.No, IsSearching.No );


			// Only columns 2 to 4 of the index sheet are read; each list keeps distinct texts. The
			// continue inside the switch moves to the next column, as break would.
			for ( int r = 0; r < fpsIndex.ActiveSheet.Rows.Count; r++ )
			{
				for ( int c = _FIRST_INDEX_COLUMN; c < fpsIndex.ActiveSheet.Columns.Count; c++ )
				{
					switch ( c )
					{
						case _FIRST_INDEX_COLUMN:
							if ( this.cboItemType.Items.Contains( fpsIndex.ActiveSheet.Cells[ r, c ].Text ) )
								continue;
							else
								this.cboItemType.Items.Add( fpsIndex.ActiveSheet.Cells[ r, c ].Text );
							break;

						case _SECOND_INDEX_COLUMN:
							if ( this.cboComponentType.Items.Contains( fpsIndex.ActiveSheet.Cells[ r, c ].Text ) )
								continue;
							else
								this.cboComponentType.Items.Add( fpsIndex.ActiveSheet.Cells[ r, c ].Text );
							break;

						case _THIRD_INDEX_COLUMN:
							if ( !this.cboTableDescription.Items.Contains( fpsIndex.ActiveSheet.Cells[ r, c ].Text ) )
								this.cboTableDescription.Items.Add( fpsIndex.ActiveSheet.Cells[ r, c ].Text );
							break;

						default:
							continue;
					}
				}
			}

			// Setting Sorted after filling sorts the items already added. The description list's
			// order is left to the component handler.
			this.cboItemType.Sorted = true;
			this.cboComponentType.Sorted = true;

			// This selection starts the whole cascade: component list, description list, then
			// SelectTable. The description list's sort order is decided in the component handler,
			// not here.
			this.cboItemType.SelectedIndex = 0;			
			
			ShowHideControls( ControlsVisible.Yes, IsSearching.No );
		}

		private void UpdateUIDatabase()
		{
			SetupGrids();
			SetupMenus();
			SetupStatusBar();
			SetupTitles();
		}

		private void SetupTitles()
		{
			if ( null == _currentDatabase )
			{
				Text = AppSetting.Title;
				return;
			}

			string Title = _currentDatabase.DatabaseLocation;

			if ( Title.Length > 0 )
				Title = " - " +Title;


			if ( _currentDatabase.IsReadOnly )
				Title = Title + " (Read Only)";

			Text = AppSetting.Title + Title;
		}

		private void SetupGrids()
		{
			// This local hides the form's Visible property inside this method.
			bool Visible = ( null != _currentDatabase );

			fpsIndex.Visible = Visible;
			fpsTable.Visible = Visible;

			if ( Visible )
				DisplayTableData( _currentDatabase.TableList, fpsIndex, _currentDatabase.IsReadOnly, true );
		}

		private void SetupMenus()
		{
			toolStripMenuItemFileNew.Visible = true;
			toolStripMenuItemFileNew.Enabled = true;

			toolStripMenuItemFileOpen.Visible = true;
			toolStripMenuItemFileOpen.Enabled = true;

			toolStripMenuItemFileSave.Visible = true;
			toolStripMenuItemFileSave.Enabled = true;

			toolStripMenuItemFileSaveAs.Visible = true;
			toolStripMenuItemFileSaveAs.Enabled = true;

			this.toolStripMenuItemFileExit.Visible = true;
			this.toolStripMenuItemFileExit.Enabled = true;

			if ( null == _currentDatabase )
			{
				toolStripMenuItemFileClose.Visible = false;
				toolStripMenuItemFileClose.Enabled = false;

				this.toolStripMenuItemToolsViewProcurementStrategy.Visible = false;
				this.toolStripBtnViewProcurementStrategy.Visible = false;
			}
			else
			{
				toolStripMenuItemFileClose.Visible = true;
				toolStripMenuItemFileClose.Enabled = true;

				if ( _currentDatabase.IsTechDB )
				{
					this.toolStripMenuItemToolsViewProcurementStrategy.Visible = false;
					this.toolStripBtnViewProcurementStrategy.Visible = false;
				}
				else
				{
					// The command is offered only when a non-technical database is open and its
					// opened path still exists, because ViewProcurementStrategy reads that path.
					if ( System.IO.File.Exists( _currentDatabase.DatabaseOpenedPath ) )
					{
						this.toolStripMenuItemToolsViewProcurementStrategy.Visible = true;
						this.toolStripBtnViewProcurementStrategy.Visible = true;
					}
					else
					{
						this.toolStripMenuItemToolsViewProcurementStrategy.Visible = false;
						this.toolStripBtnViewProcurementStrategy.Visible = false;
					}
				}
			}
		}

		private void SetupStatusBar()
		{
			if ( null == _currentTable )
			{
				toolStripStatusLabelLastEdited.Text = "";
				return;
			}

			// The active cell is used to index the header table directly, so it must lie within
			// the header's rows and columns.
			int	row		= fpsTable.ActiveSheet.ActiveRowIndex;
			int col		= fpsTable.ActiveSheet.ActiveColumnIndex;
			QDBTable.LastEditInfo info = _currentTable.CellEditInfo( row, col );


			bool isReadOnlyColumn   =( ( QDBColumn ) _currentTable.HeaderTable.Columns[ col ] ).ReadOnly;
			bool isUnitsColumn		=( ( QDBColumn ) _currentTable.HeaderTable.Columns[ col ] ).UnitColumn;
			bool isReadOnlyRow		=( ( QDBRow ) _currentTable.HeaderTable.Rows[ row ] ).ReadOnly;

            
			// If the column or row is read only no need to display last edit info, 
			//  clear out the last edit information,
			if( isReadOnlyColumn || isUnitsColumn || isReadOnlyRow )
				toolStripStatusLabelLastEdited.Text = "";
			else
				toolStripStatusLabelLastEdited.Text = "Last edited by: " + info.LastEditedBy + ", Time: " + info.LastEdited;
		}

		private void LoadInDatabase( QDBFile fileToOpen )
		{
			// Open the database requested
			_currentDatabase = fileToOpen;

			SetupMenus();
			SetupGrids();
			// Displaying the index sheet only queued its widths, and this call applies them.
			ApplyColumnWidthChange();
			SetupStatusBar();
			panInputs.Refresh();
			// This replaces the title SetupTitles set during SetupGrids.
			Text = TitleText( fileToOpen);

			lblDatabaseVariant.Text = _currentDatabase.FileDetails.Label;
		}

		private string TitleText( QDBFile fileToOpen )
		{
			return TitleText( fileToOpen, false );
		}

		/// <summary>
		/// This gives a long or short title. Example: file Rig2 based on strategy Rig1 gives
		/// "&lt;title&gt; - Rig2 procurement strategy  ( based upon Rig1 procurement strategy )".
		/// The short form, used on printed pages, drops the application title and the template
		/// hint.
		/// </summary>
		private string TitleText( QDBFile fileToOpen, bool bShortTitle )
		{
			// open file
			string strOpenFileName = fileToOpen.DatabaseOpenedPath;
			string strCSName       = fileToOpen.ContractingStrategyName;
			// The database type is taken from the opened path, not from the loaded file's own
			// details.
			QDBFileDetails savingFileDetails = new QDBFileDetails( fileToOpen.DatabaseOpenedPath );
			QDBType nType          = savingFileDetails.Type;
			string strShortFileName = System.IO.Path.GetFileNameWithoutExtension( fileToOpen.DatabaseOpenedPath );
			string strProcurementDB = " procurement strategy ";
			if ( savingFileDetails.Type == QDBType.VendorDB )
				strProcurementDB = " cost database ";
			if ( savingFileDetails.Type == QDBType.TechDB )
				strProcurementDB = " technical database ";

			string strTitle;
			if ( bShortTitle ) 
				strTitle = "";
			else
				strTitle = AppSetting.Title + " - ";

			if ( fileToOpen.IsTemplate )
				return strTitle + strCSName + strProcurementDB + "template " + ( bShortTitle ? "" : " ( save under a new name ) " );
			else if ( strShortFileName == strCSName )
				return strTitle + strShortFileName + strProcurementDB;
			else 
				return strTitle + strShortFileName + strProcurementDB + " ( based upon " + strCSName + strProcurementDB + ")";
		}

		/// <summary>
		/// The user has changed the cell they are in on the index sheet.  Update the display.
		/// </summary>
		/// <param name="rowCount">The number of rows selected - should only be 1.</param>
		/// <param name="rowIndex">The row index of the newly selected row.</param>
		private void HandleIndexCellChange( int rowCount, int rowIndex )
		{
			// -1 is treated like a multi-row selection.
			if ( rowCount > 1 || rowCount == -1 )
			{
				// We don't support showing multiple tabs - disable the table display.
				fpsTable.Visible = false;
				_currentTable = null;
			}
			else
			{
				int tableIdColumn = _currentDatabase.TableList.HeaderTable.IDColumn;

				// no id column
				if ( tableIdColumn == -1 )
				{
					fpsTable.Visible = false;
					_currentTable = null;
					SetupStatusBar();
					return;
				}

				// Get the value of the table id column in that row.
				int id = ( int ) fpsIndex.ActiveSheet.Cells[ rowIndex, tableIdColumn ].Value;

				QDBTable newTable = _currentDatabase[ id ];

				if ( newTable == null )
				{
					fpsTable.Visible = false;
					_currentTable = null;
				}

				// Display the data table.
				if ( DisplayTableData( newTable, fpsTable, _currentDatabase.IsReadOnly, false ) )
				{
					fpsTable.Visible = true;
					_currentTable = newTable;
				}
				else
				{
					fpsTable.Visible = false;
					_currentTable = null;
				}
			}

			SetupStatusBar();
		}
        #endregion

		/// <summary>
		/// Show the main controls or not.
		/// </summary>
		private void ShowHideControls( ControlsVisible ShowControls, IsSearching IsSearchOperation )
		{
			// The trackbar is hidden during the switch and shown again only together with the main
			// controls.
			tbColumnWidth.Visible = false;
			this.Refresh();
			bool bMainControlsVisible = ( ShowControls == ControlsVisible.Yes );
			bool bIsSearching = ( IsSearchOperation == IsSearching.Yes );
			panTable.Visible = bMainControlsVisible;
			splitContainer1.Visible = bMainControlsVisible;
			panInputs.Visible = bMainControlsVisible;
			

			if ( bIsSearching )
			{
				// Override previous select, which might have turned these controls to invisible.
				panTable.Visible = true;
				panMatches.Visible = true;
			}
			else
			{
				panMatches.Visible = false;
			}
			tbColumnWidth.Visible = bMainControlsVisible;
		}

		
		/// <summary>
		/// Prompt the user to pick a contracting strategy file to open.
		/// </summary>
		/// <param name="FileDetails">Contains the QDB path to the database user chose.</param>
		private static void GetExistingProcurementStrategyPath( QDBFileDetails FileDetails, string Title )
		{
			// An empty QDBFileSpec signals cancel; callers test its length.
			using ( frmProcurementStrategySelection dialog = new frmProcurementStrategySelection( FileDetails.IsOffshore, Title ) )
			{
				if ( DialogResult.OK == dialog.ShowDialog() )
				{
					FileDetails.QDBFileSpec = dialog.Filename;

                    // Save users directory where they found the file
                    UserData.SetContractingStrategyFolder( System.IO.Path.GetDirectoryName( dialog.Filename ) );
				}
				else
				{
					FileDetails.QDBFileSpec = string.Empty;
				}
			} // using ( dialog )
		}

		/// <summary>
		/// Prompt the user to pick a save location for the database.
		/// </summary>
		/// <param name="FileDetails">A QDBFileDetails structure with a template URI in it.  The user location filename will be here on return, or string.empty if the user aborted.</param>
		private static void GetSaveAsProcurementStrategyPath( QDBFileDetails FileDetails )
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.InitialDirectory = UserData.GetContractingStrategyFolder();
			// FilterIndex is one-based, so 1 selects the database filter ahead of the all-files
			// one.
			dlg.Filter		= FileDetails.DefaultFileFilter() + "|" + _ALL_FILES_FILE_FILTER;
			dlg.DefaultExt	= FileDetails.DefaultFileExtension();
			dlg.FilterIndex = 1;
			// The remembered folder comes from UserData, not from the process's current directory.
			dlg.RestoreDirectory = true;
			dlg.Title = "Save database";

			if ( DialogResult.OK == dlg.ShowDialog() )
			{
				FileDetails.QDBFileSpec = dlg.FileName;

                // Save the directory the user selected
                UserData.SetContractingStrategyFolder( System.IO.Path.GetDirectoryName( dlg.FileName ) );
			}
			else
			{
				FileDetails.QDBFileSpec = string.Empty;
			}
		}

		/// <summary>
		/// Prompt the user to pick a Technical DB to open.
		/// </summary>
		/// <param name="FileDetails">Contains the QDB path to the DB user chose.</param>
		private static void GetExistingTechnicalDatabasePath( QDBFileDetails FileDetails, string Title )
		{
			// Unlike the procurement dialog, this one does not store the chosen folder.
			using ( frmTechnicalDatabaseSelection dialog = new frmTechnicalDatabaseSelection( FileDetails.IsOffshore, Title ) )
			{
				if ( DialogResult.OK == dialog.ShowDialog() )
				{
					FileDetails.QDBFileSpec = dialog.Filename;
				}
				else
				{
					FileDetails.QDBFileSpec = string.Empty;
				}
			} // using ( dialog )
		}

		/// <summary>
		/// Prompt the user to pick a save location for the database.
		/// </summary>
		/// <param name="FileDetails">A QDBFileDetails structure with a template URI in it.  The user location filename will be here on return, or string.empty if the user aborted.</param>
		private static void GetSaveAsTechnicalDatabasePath( QDBFileDetails FileDetails )
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.InitialDirectory = UserData.GetTechnicalDatabaseUserFolder();
			dlg.Filter		= FileDetails.DefaultFileFilter() + "|" + _ALL_FILES_FILE_FILTER;
			dlg.DefaultExt	= FileDetails.DefaultFileExtension();
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
			dlg.Title = "Save Database";

			if ( DialogResult.OK == dlg.ShowDialog() )
			{
				FileDetails.QDBFileSpec = dlg.FileName;

                // Save the directory the user selected
                UserData.SetTechnicalDatabaseUserFolder( System.IO.Path.GetDirectoryName( dlg.FileName ) );
			}
			else
			{
				FileDetails.QDBFileSpec = string.Empty;
			}
		}

		/// <summary>
		///  Loads a QDBTable into an fpSpread for display.
		/// </summary>
		/// <param name="tableToDisplay">The table definition to be displayed.</param>
		/// <param name="wkBookToUse">The Spreadsheet to display it in.</param>
		/// <param name="readOnly">True if the table can no longer be modified.</param>
		/// <returns>True if the table was displayed.</returns>
		private static bool DisplayTableData( QDBTable tableToDisplay, FpSpread wkBookToUse, bool readOnly, bool Sort )
		{
			if ( null == tableToDisplay )
			{
				wkBookToUse.Visible = false;
				return false;
			}
			
			//' Process for displaying a table:
			//'
			//' a) Set up the data access objects
			//' b) Load the formatting styles - done programatically
			//' c) Iterate through the cells and set the formatting and cell type
			//' d) Set control properties - titles.
			wkBookToUse.Visible = true;
			// process for displaying a table:
			// a) Set up the data access objects
			SheetView mySheetView = wkBookToUse.ActiveSheet;
			QDBTableHeader tableHeader = tableToDisplay.HeaderTable;

			
			#region c) Build style sheets.

			// Style for numbers
			NumberCellType dataCellType = new NumberCellType();
			dataCellType.ShowSeparator = true;
			// Numbers are limited to plus or minus 1e12.
			dataCellType.MaximumValue = 1e12;
			dataCellType.MinimumValue = -1e12;

			// Style for headers etc.
			GeneralCellType headerCellType = new GeneralCellType();

			// Style for editing comments
			TextCellType commentTextCellType = new TextCellType();
			commentTextCellType.WordWrap = true;
			// Notes are limited to 8192 characters.
			commentTextCellType.MaxLength = 8192;
			NamedStyle commentStyle = new NamedStyle("CommentStyle");
			commentStyle.ForeColor = Color.Blue;
			commentStyle.BackColor = Color.White;
			commentStyle.CellType = commentTextCellType;
			commentStyle.Locked = false;
			commentStyle.HorizontalAlignment = CellHorizontalAlignment.Left;

			mySheetView.NamedStyles.Add( commentStyle );

			// Style for Booleans
			DbCheckBoxCellType boolDataCellType = new DbCheckBoxCellType();
			boolDataCellType.ThreeState = false;

			// Set the data for this workbook to the table's data
			wkBookToUse.DataSource = tableToDisplay.DataTable;
			
			
			if ( Sort )
				mySheetView.OperationMode = OperationMode.SingleSelect;

			// pick a default in case nothing else matches the conditional below
			mySheetView.Cells[ 0, 0, 
				mySheetView.GetLastNonEmptyRow( NonEmptyItemFlag.Data ), 
				mySheetView.GetLastNonEmptyColumn( NonEmptyItemFlag.Data ) ].CellType = headerCellType;


			#endregion

			#region d) Cell headers

			// Step 1 Headers
			// Column by column load in the title and maximum / minimum based on the data type we find
			// in row 1.
			for ( int columnIndex = 0; columnIndex < tableHeader.Columns.Count - 1; columnIndex++ )
			{
				// 'If its a comment column we want to set that up as a text field.  And we always want
				//  headers to be uppercase.
				string headerTitle = ( ( QDBColumn ) tableHeader.Columns[ columnIndex ] ).Title.ToUpper();
				mySheetView.ColumnHeader.Columns[columnIndex].Label = headerTitle;
				mySheetView.ColumnHeader.Columns[columnIndex].Visible = ( ( QDBColumn ) tableHeader.Columns[ columnIndex ] ).Visible;


				// Row visibility is decided only in this branch, from the row's VisibleToUser
				// flag.
				if ( ( ( QDBColumn ) tableHeader.Columns[ columnIndex ] ).UnitColumn )
				{
					for ( int rowIndex = 0; rowIndex < mySheetView.Rows.Count; rowIndex++ )
					{
						mySheetView.Cells[ rowIndex, columnIndex ].BackColor = Color.White;

						// 'If the cell is read only, lock it.
						if ( readOnly )
							mySheetView.Cells[ rowIndex, columnIndex ].Locked = true;

						// 'Set the data row Type and properties.

						// 'Show the row if its visible to users.
						if ( ( ( QDBRow ) tableHeader.Rows[ rowIndex ] ).VisibleToUser )
						{
							mySheetView.Rows[ rowIndex ].Visible = true;
							

							// 'If the Unit is dimensioneless there is nothing to see, and 
							//  'nothing to enter - set the cell type to Generic and locked.

							if ( ( ( QDBRow ) tableHeader.Rows[ rowIndex ] ).IsDimensionless )
							{
								mySheetView.Cells[ rowIndex, columnIndex ].CellType	= headerCellType;
								mySheetView.Cells[ rowIndex, columnIndex ].Locked		= true;
							}
							// 'If the unit is not dimensionless, present a combo
							//  'box.
							else
							{
								ComboBoxCellType columnDataType = new ComboBoxCellType();
								columnDataType.Editable = false;
								columnDataType.MaxDrop = 5;
								
								// The dropdown is not editable, so only units from the row's list
								// can be chosen; up to 5 show at once.
								columnDataType.Items = ( ( QDBRow ) tableHeader.Rows[ rowIndex ] ).UnitList;

								mySheetView.Cells[ rowIndex, columnIndex ].CellType   = columnDataType;
								mySheetView.Cells[ rowIndex, columnIndex ].Locked     = false;
							}

						}

							// 'If the row isn't visible, hide it, and don't
							//  'bother with the rest of the row.
						else
						{
							mySheetView.Rows[ rowIndex ].Visible = false;
						}

					} // ( end for )



				} // ( is unit column )
				else
				{
					for ( int rowIndex = 0; rowIndex < mySheetView.Rows.Count; rowIndex++ )
					{
						// determine title of the row
						string Title = mySheetView.Cells[ rowIndex, _TITLE_DATA_COLUMN ].Text.ToUpper();

						// 'Set the data row Type and properties.
						FarPoint.Win.Spread.Cell cell = mySheetView.Cells[ rowIndex, columnIndex ];

                        
                        // Only alignment and back colour survive from this block; every branch
                        // below replaces the cell type.
                        if ( headerTitle.ToUpper() == "NAME" )
                        {
                            cell.CellType = headerCellType;
                            cell.HorizontalAlignment = CellHorizontalAlignment.Left;
                            cell.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            cell.CellType = dataCellType;
                            cell.HorizontalAlignment = CellHorizontalAlignment.Right;
                            cell.BackColor = Color.White;
                        }

						// if this row is a comment row, 
						//  set it as a comment editing box,
						//  else if its a boolean set to check box
						//  else if the row is read only indicate that too.
						if ( ( ( QDBRow ) tableHeader.Rows[ rowIndex ] ).DataType == QDBDataType.Bool && !( ( QDBRow ) tableHeader.Rows[ rowIndex ] ).ReadOnly && !( ( QDBColumn ) tableHeader.Columns[ columnIndex ] ).ReadOnly )
						{
							if ( headerTitle == "NOTES" || Title == "NOTES" )
							{
								// 'Text display
								mySheetView.Cells[ rowIndex, columnIndex ].CellType = commentTextCellType;
								mySheetView.Cells[ rowIndex, columnIndex ].StyleName = "CommentStyle";
							}
							else
							{
								// ' Boolean
								mySheetView.Cells[ rowIndex, columnIndex ].CellType = boolDataCellType;
							}
							
						}
						else if ( ( !( ( QDBRow ) tableHeader.Rows[ rowIndex ] ).ReadOnly ) && ( !( ( QDBColumn ) tableHeader.Columns[ columnIndex ] ).ReadOnly ) )
						{
							if ( headerTitle == "NOTES" || Title == "NOTES" )
							{
								// 'Text display
								mySheetView.Cells[ rowIndex, columnIndex ].CellType = commentTextCellType;
								mySheetView.Cells[ rowIndex, columnIndex ].StyleName = "CommentStyle";
							}
							else
								mySheetView.Cells[ rowIndex, columnIndex ].CellType = dataCellType;
						}
						else if ( ( ( QDBColumn ) tableHeader.Columns[ columnIndex ] ).ValueColumn )
						{
							int dataTypeID;
							// The bound DataTable must have a "DataTypeID" column. A value that is
							// not an integer falls back to the general type.
							if ( int.TryParse( tableToDisplay.DataTable.Rows[ rowIndex ][ "DataTypeID" ].ToString(), out dataTypeID ) )
								mySheetView.Cells[ rowIndex, columnIndex ].CellType = GetCellType( ( QDBDataType ) dataTypeID );
							else
								mySheetView.Cells[ rowIndex, columnIndex ].CellType = headerCellType;
						}
						else
						{
							mySheetView.Cells[ rowIndex, columnIndex ].CellType = headerCellType;
						}
					} // for

				} // while

			} // for

			#endregion

			#region e) Cell lock and fonts

			Font formFont = new Font( "Arial", 8, FontStyle.Bold );
			Font unformFont = new Font( "Arial", 8, FontStyle.Regular );

			for ( int r = 0; r < mySheetView.Rows.Count; r++ )
			{
				for ( int c = 0; c < mySheetView.Columns.Count; c++ )
				{
					// 'Lock cell if either the table is write protected, or the cell is write protected,
					//  'or the row is dimensionless and its a unit column (and that unit is dimensionless?).
					bool isLocked = ( ( ( QDBColumn ) tableHeader.Columns[ c ] ).ReadOnly ||
										( ( QDBRow    ) tableHeader.Rows  [ r ] ).ReadOnly ||
										readOnly	||
										( ( ( QDBRow    ) tableHeader.Rows  [ r ] ).IsDimensionless && ( ( QDBColumn ) tableHeader.Columns[ c ] ).UnitColumn ) );
				
					mySheetView.Cells[ r, c ].Locked= isLocked;
							
					// 'Set the cell color to alert the user when thier edit has changed data.
					if ( isLocked )
						// 'Color locked cell forground black
						mySheetView.Cells[ r, c ].ForeColor = Color.Black;
					else
						// 'Color input cell forground blue
						mySheetView.Cells[ r, c ].ForeColor = Color.Blue;

					// 'Format cell in bold font if the cell has been edited.
					if ( tableToDisplay.CellEdited( r, c ) )
						mySheetView.Cells[ r, c ].Font = formFont;
					else
						mySheetView.Cells[ r, c ].Font = unformFont;

				} // for c
			} // for r

			#endregion

            #region f) Header properties and column widths
			// Step 3 For each column in every sheet, set the column width and alignment,
			//  and put a border on it.
			for ( int columnIndex = 0; columnIndex < mySheetView.Columns.Count; columnIndex++ )
			{
				// Example: a preferred width of 80 queues 130, or 80 for the currency column.
				int padding = 50;
				if ( columnIndex == _CURRENCY_DATA_COLUMN )
					padding = 0;
				// Widths are only queued here, not applied. This method is static, so it reaches
				// the form's dictionary through _Instance, and the singleton must exist before any
				// table is displayed. UpdateColumnsWidth applies the queued widths later. Example:
				// a preferred width of 80 queues 130, or 80 for the currency column.
				_Instance._deferredColumnWidths[ mySheetView.Columns[ columnIndex ] ] = mySheetView.GetPreferredColumnWidth( columnIndex, false, false, false ) + padding;

				switch ( columnIndex )
				{
					case _TITLE_DATA_COLUMN:
						mySheetView.Columns[ columnIndex ].HorizontalAlignment = CellHorizontalAlignment.Left;
						break;
                    
					case _CURRENCY_DATA_COLUMN:
					case _UNITS_DATA_COLUMN:
                        mySheetView.Columns[ columnIndex ].HorizontalAlignment = CellHorizontalAlignment.Center;
						break;

					default:
                        mySheetView.Columns[ columnIndex ].HorizontalAlignment = CellHorizontalAlignment.Right;
						break;
				}

                // Only the left and top edges are drawn; FormatSheet adds the right and bottom
                // edges of the visible block.
                mySheetView.Columns[ columnIndex ].Border = new FarPoint.Win.LineBorder( Color.Black, 1, true, true, false, false );
			}
			#endregion

			mySheetView.RowHeader.Visible = false;

			// Set focus back to the top left.
			mySheetView.ActiveRowIndex = 0;
			mySheetView.ActiveColumnIndex = 0;

			// Sorting from the rightmost visible column to the left makes the leftmost visible
			// column the last sort applied, and so the primary order.
			if ( Sort )
			{
				// Sort by name ascending by default
				for ( int i = wkBookToUse.ActiveSheet.Columns.Count - 1; i >= 0; i-- )
					if ( wkBookToUse.ActiveSheet.Columns[ i ].Visible )
						wkBookToUse.ActiveSheet.SortRows( i, true, false );
			}

			return true;
		}

		/// <summary>
		/// Get the data base cell type for a given Questor data item ID.
		/// </summary>
		/// <param name="dataType">The QUE$TOR data item type.</param>
		/// <returns>A spreadsheet Cell type for the data type.</returns>
		private static ICellType GetCellType( QDBDataType dataType )
		{
			ICellType cellType;

			switch ( dataType )
			{
				case QDBDataType.Null:
				case QDBDataType.Btrieve_Time:
				case QDBDataType.Single_Precision_Float:
				case QDBDataType.Double_Precision_Float:
				case QDBDataType.Long_Integer32:
					cellType = new NumberCellType()
						{
							ShowSeparator = true, 
							MaximumValue = 1e12, 
							MinimumValue = -1e12 
						};
					break;

				case QDBDataType.SmallInteger:
				case QDBDataType.LongInteger:
				case QDBDataType.Float:
					// These types show 0 decimal places.
					cellType = new NumberCellType()
						{
							ShowSeparator = true,
							DecimalPlaces = 0,
							MaximumValue = 1e12, 
							MinimumValue = -1e12
						};
					break;

				case QDBDataType.Bool:
					cellType = new DbCheckBoxCellType()
						{
							ThreeState = false
						};
					break;

				default:
					cellType = new GeneralCellType();
					break;
			}

			return cellType;
		}

		/// <summary>
		/// Load a new Procurement strategy database from a template.
		/// </summary>
		private bool NewProcurementStrategy( QDBFileDetails FileDetails )
		{
			return NewProcurementStrategy( FileDetails, "Select a procurement strategy database to use as a template" );
		}

		private bool NewProcurementStrategy( QDBFileDetails FileDetails, string Title )
		{
			bool doneIt = false;

			// Prompt save and abort if user decides to cancel.
			if ( PromptForSave() != DialogResult.Cancel )
			{
				GetExistingProcurementStrategyPath( FileDetails, Title );

				if ( FileDetails.QDBFileSpec.Length > 0 )
				{
					Cursor.Current = Cursors.WaitCursor;

					try
					{
						QDBFile fileToOpen = new QDBFile( FileDetails );

                        doneIt = false;

                        // A template is refused only when it is not a technical database.
                        if ( fileToOpen.IsTemplate && !fileToOpen.IsTechDB )
                        {
                            doneIt = false;

                            string msg = "Unable to open cost template database. You may only open QUE$TOR procurement strategies.";
                            MessageBox.Show( this, msg, AppSetting.Title,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information );
                        }
                        else
                        {
                            LoadInDatabase( fileToOpen );

                            FillComboBoxes();

                            // This flag decides which save dialog and folder SaveAsDB uses.
                            _isProcurementStrategy = true;
                            doneIt = true;
                        }
					}
					catch ( QDBConnectionException ex )
					{
						string msg = "Unable to open database. This file may be corrupt or not a valid QUE$TOR database.";
						msg = msg + Environment.NewLine + "  (" + ex.InnerException.Message + ")";

						MessageBox.Show( this, msg, AppSetting.Title,
							MessageBoxButtons.OK, MessageBoxIcon.Error );

						doneIt = false;
					}
					catch ( QDBFileException ex )
					{
						string msg = "Unable to open database. This file may be corrupt or not a valid QUE$TOR database.";
						msg = msg + Environment.NewLine + "  (" + ex.Message + ")";

						MessageBox.Show( this, msg, AppSetting.Title,
                            MessageBoxButtons.OK, MessageBoxIcon.Error );

						doneIt = false;
					}
					finally
					{
						Cursor.Current = Cursors.Default;

						// Any failure closes without prompting, including exceptions not caught
						// above, which still propagate after the close. A database loaded before
						// this call is dropped too; PromptForSave has already offered to save it.
						if ( !doneIt )
							CloseDB( true /* silent close */);
					}
				}

			}

			return doneIt;
		}

		/// <summary>
		/// Loat a new Technical Database from a template
		/// </summary>
		private bool NewTechnicalDatabase( QDBFileDetails FileDetails )
		{
			return NewTechnicalDatabase( FileDetails, "Select a technical database to use as a template" );
		}

		private bool NewTechnicalDatabase( QDBFileDetails FileDetails, string Title )
		{
			bool doneIt = false;

			// Prompt save and abort if user decides to cancel.
			if ( PromptForSave() != DialogResult.Cancel )
			{
				GetExistingTechnicalDatabasePath( FileDetails, Title );

				if ( FileDetails.QDBFileSpec.Length > 0 )
				{
					Cursor.Current = Cursors.WaitCursor;

					try
					{
						QDBFile fileToOpen = new QDBFile( FileDetails );

						// Unlike the procurement path, a failure here closes nothing, so the
						// database loaded before stays current.
						LoadInDatabase( fileToOpen );

						FillComboBoxes();

						_isProcurementStrategy = false;
						doneIt = true;
					}
					catch ( QDBConnectionException ex )
					{
						string msg = "Unable to open database. This file may be corrupt or not a valid QUE$TOR database.";
						msg = msg + Environment.NewLine + "  (" + ex.InnerException.Message + ")";

						MessageBox.Show( this, msg, AppSetting.Title,
							MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					catch ( QDBFileException ex )
					{
						string msg = "Unable to open database. This file may be corrupt or not a valid QUE$TOR database.";
						msg = msg + Environment.NewLine + "  (" + ex.Message + ")";

						MessageBox.Show( this, msg, AppSetting.Title,
							MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					finally
					{
						Cursor.Current = Cursors.Default;
					}
				}

			}

			return doneIt;
		}

		/// <summary>
		/// Open a procurement strategy database
		/// </summary>
		private bool OpenProcurementStrategy( QDBFileDetails fileDetails )
		{
			// that's done the prompting, opening, error handling, and also sets
			// up both the CS names and _isProcurementStrategy flag.

			if ( NewProcurementStrategy( fileDetails, "Select a procurement strategy database to open" ) )
			{
				// A template keeps an empty location, so its first Save goes through Save As and
				// cannot write over it.
				if ( !_currentDatabase.IsTemplate )
				{
					_currentDatabase.DatabaseLocation = _currentDatabase.DatabaseOpenedPath;
					_currentDatabase.SetDatabaseName( System.IO.Path.GetFileNameWithoutExtension( _currentDatabase.DatabaseOpenedPath ) );
				}

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Open a technical database
		/// </summary>
		private bool OpenTechnicalDatabase( QDBFileDetails fileDetails )
		{
			// that's done the prompting, opening, error handling, and also sets
			// up both the CS names and _isProcurementStrategy flag.

			if ( NewTechnicalDatabase( fileDetails, "Select a technical database to open" ) )
			{
				// For a technical database the folder is remembered only here, after a successful
				// non-template open; the selection dialog itself does not store it.
				if ( !_currentDatabase.IsTemplate )
				{
                    // save the directory the user selected
                    UserData.SetTechnicalDatabaseUserFolder( System.IO.Path.GetDirectoryName( _currentDatabase.DatabaseOpenedPath ) );

					_currentDatabase.DatabaseLocation = _currentDatabase.DatabaseOpenedPath;
				}

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Close the open database - returns true if the file was closed.  False if the user cancelled the
		/// close.
		/// </summary>
		private bool CloseDB()
		{
			return CloseDB( false );
		}

		/// <summary>
		/// Close the open database - returns true if the file was closed.  False if the user cancelled the
		/// close.
		/// </summary>
		/// <param name="SilentClose">If true, the user will not be prompted to save changes.  Used when opening new or template database files fails.</param>
		private bool CloseDB( bool SilentClose )
		{
			// Clearing _currentDatabase before UpdateUIDatabase hides both grids, resets menus and
			// restores the plain title. The method also returns true when nothing was open.
			if ( null != _currentDatabase )
			{
				if ( !SilentClose && ( DialogResult.Cancel == PromptForSave() ) )
				{
					// User canceled.
					return false;
				}


				_currentDatabase = null;

				UpdateUIDatabase();
				ShowHideControls( ControlsVisible.No, IsSearching.No );
				return true;
			}
			else
			{
				ShowHideControls( ControlsVisible.No, IsSearching.No );
				return true;
			}
		}

		/// <summary>
		///  Very common prompt to save current dataabase...
		/// </summary>
		private DialogResult PromptForSave()
		{
			// No is returned when there is nothing to save, so callers treat only Cancel as abort.
			DialogResult res = DialogResult.No;
			if ( ( null != _currentDatabase ) && !_currentDatabase.Saved )
			{
				res = MessageBox.Show( "Do you want to save your changes to the current database?",
					"Save changes",
					MessageBoxButtons.YesNoCancel );

				if ( res == DialogResult.Yes )
					SaveDB();
			}

			return res;
		}

		/// <summary>
		/// Save the current database file.   This will save to the current location but no prompting will
		/// be supplied if it cannot save to that location - hence the method is private even though the
		/// operation often meets the clients use case :(
		/// </summary>
		private void SaveDB()
		{
			if ( null == _currentDatabase )
			{
				return;
			}

			// if the user hasn't saved this yet save it for the first time.
			if ( _currentDatabase.DatabaseLocation.Length == 0 )
			{
				SaveAsDB();
				return;
			}

			// save - bad save path will throw an exception with a specific save error message.
			try
			{
				_currentDatabase.Save();
			}
			catch ( QDBSaveException ex )
			{
				// A save exception type not listed below goes straight to Save As without asking.
				switch ( ex.ExceptionType )
				{
					case QDBSaveExceptionType.AttemptToOverwriteTemplate:
					if ( MessageBox.Show( _SAVE_TEMPLATE_ERROR, "Save error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
						return;
					break;

					case QDBSaveExceptionType.SecurityException:
						if ( MessageBox.Show( "You may not have permissions to save to this folder or file. Do you want to choose another folder or file to save to?", "Save error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
							return;
						break;
				}

				// But the user is probably not allowed to save to the current location.
				SaveAsDB();
			}

			// Display the last table we were viewing before the change.
			if ( DisplayTableData( _currentTable, fpsTable, _currentDatabase.IsReadOnly, false ) )
			{
				fpsTable.Visible = true;
			}
			else
			{
				fpsTable.Visible = false;
				_currentTable = null;
			}
		}

		/// <summary>
		/// Save the current database file.   This will prompt to save to a new file name.
		/// </summary>
		private void SaveAsDB()
		{
			if ( null != _currentDatabase )
			{
				QDBFileDetails savingFileDetails = _currentDatabase.FileDetails;

				// This is kept so the original spec can be put back when the user cancels the
				// dialog.
				string fileToSaveAs = savingFileDetails.QDBFileSpec;

				if ( _isProcurementStrategy )
				{
					GetSaveAsProcurementStrategyPath( savingFileDetails );

					string strFileName = savingFileDetails.QDBFileSpec;
					// This strips the folder, then the last extension. Example: C:\Work\Rig2.v1.x
					// gives Rig2.v1. Because the tests are "> 0", a name with nothing before the
					// separator is left as it is.
					if ( strFileName.LastIndexOf( "\\" ) > 0 ) strFileName = strFileName.Substring( strFileName.LastIndexOf( "\\" ) + 1 );
					if ( strFileName.LastIndexOf( "." ) > 0 ) strFileName = strFileName.Substring( 0, strFileName.LastIndexOf( "." ) );
					_currentDatabase.SetDatabaseName( strFileName );
				}
				else
				{
					GetSaveAsTechnicalDatabasePath( savingFileDetails );
				}

				if ( savingFileDetails.QDBFileSpec.Length == 0 )
				{
					savingFileDetails.QDBFileSpec = fileToSaveAs;
					return;
				}

				Cursor.Current = Cursors.WaitCursor;
				
				// The location is set first so that SaveDB writes to the chosen path instead of
				// coming back here.
				_currentDatabase.DatabaseLocation = savingFileDetails.QDBFileSpec;
				// If this save fails again, SaveDB offers Save As once more. The two alternate
				// until a save succeeds or the user declines.
				SaveDB();

				// now load the selected into memory
				QDBFile selectedDBFile = new QDBFile( savingFileDetails );
                LoadInDatabase( selectedDBFile );

				FillComboBoxes();
                
				// The reloaded QDBFile is a new object, so the location is set again on it.
				_currentDatabase.DatabaseLocation = savingFileDetails.QDBFileSpec;

				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Exit the program.
		/// </summary>
		private void ExitProgram()
		{
			if ( CloseDB() )
				Application.Exit();
		}

		/// <summary>
		/// Singleton pattern so any data setting event can get a handle to this form.
		/// </summary>
		static public frmMain Instance
		{
			// DisplayTableData is static and queues widths through this instance, so the form must
			// be constructed before any table is shown.
			get	{ return _Instance; }
		}


		/// <summary>
		/// Subroutines that handle specific events etc...
		/// </summary>
		#region File Events

		// These are the FPWorksheet events that we use in this application.
		#region FPWorksheet Events

		private void fpsTable_ColumnWidthChanged( object sender, ColumnWidthChangedEventArgs e )
		{
			// In this handler columns only grow, because each new width is the larger of the
			// current width and the computed one. Notes columns use the base width as their floor.
			int padding = 5;
			
			// if its the unit column, recalc this too.
			SetUnitColumnWidth( fpsTable.ActiveSheet );

			//Get the column width
			float dataColumnWidth = GetBaseColumnWidth();

			//If there is a Notes column,recaculate the column width
			if ( HasNotesColumn( fpsTable.ActiveSheet ) )
			{
				for ( int i = _FIRSTDATA_DATA_COLUMN; i < fpsTable.ActiveSheet.Columns.Count; i++ )
				{
					// Current column width
					float columnWidth = fpsTable.ActiveSheet.Columns[ i ].Width;
					float PreferredWidth = fpsTable.ActiveSheet.GetPreferredColumnWidth( i, true ) + padding;
					string label = fpsTable.ActiveSheet.Columns[ i ].Label.ToUpper();

					if ( label == "NOTES" )
						_deferredColumnWidths[ fpsTable.ActiveSheet.Columns[ i ] ] = Math.Max( columnWidth, dataColumnWidth );
					else
						_deferredColumnWidths[ fpsTable.ActiveSheet.Columns[ i ] ] = Math.Max( columnWidth, PreferredWidth );
				}
			}
			else
			{
				for ( int i = _FIRSTDATA_DATA_COLUMN; i < fpsTable.ActiveSheet.Columns.Count; i++ )
				{
					// Current column width
					float CurrentWidth = fpsTable.ActiveSheet.Columns[ i ].Width;
					float PreferredWidth = dataColumnWidth;

					_deferredColumnWidths[ fpsTable.ActiveSheet.Columns[ i ] ] = Math.Max( CurrentWidth, PreferredWidth );
				}
			}
			ApplyRowHeightChange();
			UpdateColumnsWidth();
		}

		private void fpsTable_EditChange( object sender, EditorNotifyEventArgs e )
		{
			//We want the formatting to refresh after we make edit changes or press the ESC key
			this.fpsTable.Refresh();
		}

		private void fpsTable_EnterCell( object sender, EnterCellEventArgs e )
		{
			//We want the last editted date to refresh for the current cell whenever the active cell changes
			_lastActiveCell.Row = e.Row;
			// These coordinates are what the paste timer and RefreshDisplay use to restore the
			// active cell.
			_lastActiveCell.Col = e.Column;
			SetupStatusBar();
		}

		private void fpsTable_Change( object sender, ChangeEventArgs e )
		{
			RefreshDisplay( e.Row, e.Column );
		}

		private void fpsTable_ClipboardPasting( object sender, ClipboardPastingEventArgs e )
		{
			this.fpsTable.Refresh();
			// ClipboardPasting is raised before the pasted values land. The redraw and audit stamp
			// happen 250 ms later, at the cell entered last.
			tmrTimer.Interval = 250;
			tmrTimer.Enabled = true;
		}

		private void tmrTimer_Tick( object sender, EventArgs e )
		{
			// The timer is one-shot: it is disabled before the redisplay it triggers.
			tmrTimer.Enabled = false;
			RefreshDisplay( _lastActiveCell.Row, _lastActiveCell.Col );
		}

		private void RefreshDisplay( int lastEditRow, int lastEditCol )
		{
			//Check if it's the unit column
			bool unitColumn = ( ( QDBColumn ) _currentTable.HeaderTable.Columns[ lastEditCol ] ).UnitColumn;

			//Convert e.Row and e.Col to the object referenced by this event
			_lastEditRow = lastEditRow;
			_lastEditCol = lastEditCol;

			// A unit change is flagged so that AuditTrail, reached through FormatSheet below,
			// stamps the whole row.
			if ( unitColumn )
				_auditRow = true;

			fpsTable.SuspendLayout();

			//we want to bold the font whenever the cell has been edited, use original table sheet for that
			DisplayTableData( _currentTable, fpsTable, _currentDatabase.IsReadOnly, false );

			//re-do formating to include audit trail and recalc column and row width
			FormatSheet();
			// DisplayTableData moves the active cell to 0,0. The cell entered last is therefore
			// reactivated after layout resumes, and widths are recalculated after that.
			fpsTable.ResumeLayout();

			//Update the last editted date
			SetupStatusBar();

			//keeps the active row and column the same
			fpsTable.ActiveSheet.SetActiveCell( _lastActiveCell.Row, _lastActiveCell.Col );

			//Recalc Column width
			ApplyColumnWidthChange();
		}

		private void fpsTable_SelectionChanged( object sender, SelectionChangedEventArgs e )
		{
			//We want the last editted date to refresh whenever we click using a mouse
			SetupStatusBar();
		}

		#endregion

		#region Menu bar events

		/// <summary>
		/// Ending the edit commits the chosen unit straight away, without waiting for the cell to
		/// lose focus.
		/// </summary>
		private void fpsTable_ComboCloseUp( object sender, EditorNotifyEventArgs e )
		{
			//We want the formatting to refreash when we select a unit that does not require a new display
			this.fpsTable.StopCellEditing();
		}

		private void fpsTable_AutoSortedColumn( object sender, AutoSortedColumnEventArgs e )
		{
			this.FormatSheet();
		}

		

		private void mnuFileNew_Click( object sender, System.EventArgs e )
		{
			this.FileNew();
		}

		private void mnuFileOpen_Click( object sender, System.EventArgs e )
		{
			this.FileOpen();
		}

		private void mnuFileClose_Click( object sender, System.EventArgs e )
		{
			CloseDB();
		}

		private void mnuFileSave_Click( object sender, System.EventArgs e )
		{
			this.FileSave();
		}

		private void mnuFileSaveAs_Click( object sender, System.EventArgs e )
		{
			this.FileSaveAs();
		}

		private void mnuFilePrintPreview_Click( object sender, System.EventArgs e )
		{
			this.PrintPreview();
		}

		private void mnuFilePrint_Click( object sender, System.EventArgs e )
		{
			this.Print();
		}

		private void mnuFileExit_Click( object sender, System.EventArgs e )
		{
			// CloseDB runs again inside ExitProgram, but by then no database is open, so the user
			// is prompted only once.
			if ( CloseDB( false ) )
				ExitProgram();
			// If database doesn't close then don't quit
		}

		private void mnuNewSearch_Click( object sender, System.EventArgs e )
		{
			this.SearchNew();
		}

		//The first time the user opens this, it should search the previous locations.
		private void mnuDisplaySearch_Click( object sender, System.EventArgs e )
		{
			this.SearchDisplayLast();
		}

		private void mnuToolsShowLog_Click( object sender, System.EventArgs e )
		{
			this.ShowLog();
		}

		private void mnuHelpAbout_Click( object sender, System.EventArgs e )
		{
			frmAbout frm = new frmAbout();
			frm.ShowDialog( this );
		}

		private void mnuHelpTopics_Click( object sender, System.EventArgs e )
		{
			HelpProperty.ShowFormHelp( this, this.helpProvider );
		}

		private void mnuDebugIndexSheetVisible_Click(object sender, System.EventArgs e)
		{
		}

		private void toolStripMenuItemToolsViewProcurementStrategy_Click( object sender, System.EventArgs e )
		{
			this.ViewProcurementStrategy();
		}

		#endregion


		#region Tool Bar events

		// Copy -> paste -> new
		private void toolStripBtnNew_Click(object sender, System.EventArgs e)
		{
			this.FileNew();
		}

		private void toolStripBtnOpen_Click(object sender, System.EventArgs e)
		{
			this.FileOpen();
		}

		private void toolStripBtnSave_Click(object sender, System.EventArgs e)
		{
			this.FileSave();
		}

		private void toolStripBtnSearch_Click(object sender, System.EventArgs e)
		{
			this.SearchNew();
		}

		private void toolStripBtnBack_Click(object sender, System.EventArgs e)
		{
			SearchDisplayLast();
		}

		private void toolStripBtnPrint_Click(object sender, System.EventArgs e)
		{
			this.Print();
		}

		private void toolStripBtnPrintPreview_Click(object sender, System.EventArgs e)
		{
			this.PrintPreview();
		}

		private void toolStripBtnLog_Click(object sender, System.EventArgs e)
		{
			this.ShowLog();
		}

		private void toolStripBtnViewProcurementStrategy_Click( object sender, System.EventArgs e )
		{
			this.ViewProcurementStrategy();
		}

		#endregion

		#region Instrument sub-routines

		/// <summary>
		/// Create a new database
		/// </summary>
		private void FileNew()
		{
			QDBFileDetails fileDetails;
			if ( frmOpenDb.ShowNew( this, out fileDetails ) )
			{
				if ( QDBType.ProcurementDB == fileDetails.Type || QDBType.VendorDB == fileDetails.Type )
				{
					if ( NewProcurementStrategy( fileDetails ) )
					{
						ShowHideControls( ControlsVisible.Yes, IsSearching.No );
					}
				}

				if ( QDBType.TechDB == fileDetails.Type )
				{
					if ( NewTechnicalDatabase( fileDetails ) )
					{
						ShowHideControls( ControlsVisible.Yes, IsSearching.No );
					}
				}
			}
		}

		/// <summary>
		/// Open a existing database
		/// </summary>
		private void FileOpen()
		{
			QDBFileDetails fileDetails;
			if ( frmOpenDb.ShowOpen( this, out fileDetails ) )
			{
				if ( fileDetails.Type == QDBType.ProcurementDB || fileDetails.Type == QDBType.VendorDB )
				{
					if ( OpenProcurementStrategy( fileDetails ) )
					{
						ShowHideControls( ControlsVisible.Yes, IsSearching.No );
					}
				}

				if ( fileDetails.Type == QDBType.TechDB )
				{
					if ( OpenTechnicalDatabase( fileDetails ) )
					{
						ShowHideControls( ControlsVisible.Yes, IsSearching.No );
					}
				}
			}
		}

		/// <summary>
		/// Save the procurement
		/// </summary>
		private void FileSave()
		{
			// check for procurement file saving
			if ( null == _currentDatabase )
			{
				MessageBox.Show( "No database to save.",
					AppSetting.Title,
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			//Need to reload in order to show the blue text when it's save as opposed to when it's opened
			SaveDB();
			// After a save, lookup table names are hidden again, the sheet is reformatted and
			// widths are reapplied.
			HideLookupTableNamesFromMainTableDisplay();

			FormatSheet();
			ApplyColumnWidthChange();
		}

		/// <summary>
		/// Save As the procurement as a different name
		/// </summary>
		private void FileSaveAs()
		{
			if ( null == _currentDatabase )
			{
				MessageBox.Show( "No database to save.",
					AppSetting.Title,
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			SaveAsDB();
		}

		/// <summary>
		/// Search
		/// </summary>
		private void SearchNew()
		{
			if ( null == _currentDatabase )
			{
				MessageBox.Show( "No database to search on.",
					AppSetting.Title,
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			// Store current data table
			string strSearch = "";
			// Search displays every table and moves _currentTable. It is put back after the dialog
			// whether or not a search ran.
			QDBTable savedTable = _currentTable;


			// _firstSearch is handed to the search dialog, which decides how to start from it.
			frmSearch frmSearch = new frmSearch( _firstSearch, _currentDatabase );

			if ( frmSearch.ShowDialog() == DialogResult.OK )
			{
				this.panMatches.BackColor = SystemColors.Control;
				this._firstSearch = false;
				strSearch = frmSearch.txtSearch.Text;
				this.Search( strSearch );
			}

			// Restore current data table
			_currentTable = savedTable;
		}

		/// <summary>
		/// Search Display Last
		/// </summary>
		private void SearchDisplayLast()
		{
			// This needs a completed search with matches. The result controls stay in panMatches
			// until the next search clears them.
			if ( !this._firstSearch && !this._noResults )
			{
				this.lblSearching.Visible = false;
				this.pbarSearch.Visible = false;
				this.panMatches.BackColor = Color.White;
				ShowHideControls( ControlsVisible.No, IsSearching.Yes );
			}
			else
			{
				MessageBox.Show( this, "No results to display.",
					AppSetting.Title,
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// Show Log
		/// </summary>
		private void ShowLog()
		{
			if ( null == _currentDatabase )
			{
				MessageBox.Show( "Nothing to show modification log on.",
					AppSetting.Title,
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			QDBTable savedTable = _currentTable;

			frmModificationDates modDates = new frmModificationDates( _currentDatabase );
			modDates.ShowDialog();

			// Restore current data table
			_currentTable = savedTable;
		}

		private void ViewProcurementStrategy()
		{
			// This relies on SetupMenus showing the command only when a database is open.
			string cspath = _currentDatabase.DatabaseOpenedPath;
            frmViewContractingStrategy CSform = new frmViewContractingStrategy( ContractingStrategy.GetInfo( cspath, _currentDatabase.IsOffshoreDB ), cspath, _currentDatabase.IsOffshoreDB );
            CSform.ShowDialog();
        }

		private void SelectTable()
		{
			Cursor.Current = Cursors.WaitCursor;
			fpsTable.Visible = false;

			// Resetting to 100 raises ValueChanged only when the value differs, which reapplies
			// widths to the current sheet. ApplyColumnWidthChange runs again below for the new
			// table.
			tbColumnWidth.Value = 100;
			tbColumnWidth.Refresh();

            string selectedItem			= this.cboItemType.Text;
            string selectedComponent	= this.cboComponentType.Enabled ? this.cboComponentType.Text : "";
			string selectedDescription  = this.cboTableDescription.Enabled ? this.cboTableDescription.Text : "";
			selectedDescription = ( selectedDescription == _MAIN_DATA_TABLE ) ? "" : selectedDescription;

			for ( int i = 0; i < fpsIndex.ActiveSheet.Rows.Count; i++ )
			{
				// All three index texts must be equal. A disabled combo and the main data table
				// entry both count as an empty text. If several rows match, each is displayed in
				// turn and the last one wins.
				if ( fpsIndex.ActiveSheet.Cells[ i, _FIRST_INDEX_COLUMN ].Text == selectedItem &&
					fpsIndex.ActiveSheet.Cells[ i, _SECOND_INDEX_COLUMN ].Text == selectedComponent &&
					fpsIndex.ActiveSheet.Cells[ i, _THIRD_INDEX_COLUMN ].Text == selectedDescription )
				{
					HandleIndexCellChange( 1, i );
				}
			}

			FormatSheet();

			// The index sheet only serves as a lookup here; it shares panTable with the data
			// sheet.
			this.fpsIndex.Visible = false;
			Cursor.Current = Cursors.Default;

			ApplyColumnWidthChange();
			
			//This stops the display sheet from being visible twice if you try multiple datatables without refreshing
			this.fpsTable.Refresh();
			this.fpsTable.EditMode = false;
			this.fpsTable.EditModeReplace = true;
			this.fpsTable.Visible = true;
		}

		private void AuditTrail() 
		{
			int UserEditedRow = -1;
			int ownerRow = -1;
			int dateRow = -1;
			int col = 0;
			int row = 0;
		
			//find the editor rows
			for ( row = 0;row < fpsTable.ActiveSheet.Rows.Count;row++ )
			{
				// The match is exact and case-sensitive. The two rows after it must exist, because
				// they are written without a check.
				if ( fpsTable.ActiveSheet.Cells[ row, _TITLE_DATA_COLUMN ].Text == "UserEdited" ) 
				{
					UserEditedRow = row;
					ownerRow = row + 1;
					dateRow = row + 2;
					break;
				} // end if
			} // end for

			// One timestamp serves every cell stamped in this pass.
			DateTime now = DateTime.Now;


			// There are two audit layouts. A table with a row titled "UserEdited" keeps editor and
			// time in the two rows below it. Any other table uses columns 9 and 10.
			if ( UserEditedRow != -1 ) //table has editor rows --> just update columns
			{
				//Locked cells:
				GeneralCellType generalCellType = new GeneralCellType();
				fpsTable.ActiveSheet.Rows[ ownerRow ].CellType = generalCellType;
				fpsTable.ActiveSheet.Rows[ ownerRow ].Visible = _auditTrail;
				fpsTable.ActiveSheet.Cells[ ownerRow, _TITLE_DATA_COLUMN ].Text = "Editor";

				fpsTable.ActiveSheet.Rows[ dateRow ].CellType = generalCellType;
				fpsTable.ActiveSheet.Rows[ dateRow ].Visible = _auditTrail;
				fpsTable.ActiveSheet.Cells[ dateRow, _TITLE_DATA_COLUMN ].Text = "Last Edited";

				fpsTable.ActiveSheet.Cells[ ownerRow, _UNITS_DATA_COLUMN ].CellType = generalCellType;
				fpsTable.ActiveSheet.Cells[ dateRow,  _UNITS_DATA_COLUMN  ].CellType = generalCellType;
			
				if ( _lastEditRow != -1 && _lastEditCol != -1 )
				{
					// An edit in a unit column stamps every visible data column. Any other edit
					// stamps only the edited column.
					if ( _auditRow )
					{
						for ( col = _FIRSTDATA_DATA_COLUMN;col < fpsTable.ActiveSheet.Columns.Count;col++ )
						{
							if ( fpsTable.ActiveSheet.Columns[ col ].Visible )
							{
								fpsTable.ActiveSheet.Cells[ ownerRow, col ].Value =  _UserName;
						
								fpsTable.ActiveSheet.Cells[ dateRow, col ].Value = now;
							} //end if
						} //end for
					}
					else
					{
						fpsTable.ActiveSheet.Cells[ ownerRow, _lastEditCol ].Value = _UserName;
						fpsTable.ActiveSheet.Cells[ dateRow, _lastEditCol ].Value  = now;		
					}// end else
				}

			}
			else //table does not have edit rows --> add columns as done previously
			{
				fpsTable.ActiveSheet.Columns[ _EDITEDBY_COLUMN ].Visible = _auditTrail;
				fpsTable.ActiveSheet.ColumnHeader.Columns[ _EDITEDBY_COLUMN ].Label = "EDITOR";
						
				fpsTable.ActiveSheet.Columns[ _EDITTIME_COLUMN ].Visible = _auditTrail;
				fpsTable.ActiveSheet.ColumnHeader.Columns[ _EDITTIME_COLUMN ].Label = "LAST EDITED";
			
				if ( _lastEditRow != -1 && _lastEditCol != -1 )
				{
					fpsTable.ActiveSheet.Cells[ _lastEditRow, _EDITEDBY_COLUMN ].Value  = _UserName;
					fpsTable.ActiveSheet.Cells[ _lastEditRow, _EDITTIME_COLUMN ].Value = now;
				}// end if

			}//end else
			
			//reset row col
			_auditRow = false;
			_lastEditRow  = -1;
			_lastEditCol = -1;
			
		} //end subroutine


		private void FormatSheet()
		{

            if ( _noFormat )
                return;

			// add audit trail
			AuditTrail();	
 
			//Set the border for the whole data sheet
			this.fpsTable.ActiveSheet.Cells[ 0, 0, fpsTable.ActiveSheet.Rows.Count - 1, fpsTable.ActiveSheet.Columns.Count - 1 ].Border = new FarPoint.Win.LineBorder( Color.Black, 1, true, true, false, false );

			//Find the first visible column
			int lastVisibleColumn = fpsTable.ActiveSheet.Columns.Count - 1;
			// The sheet's last column is always hidden, so the column scan below always finds a
			// trailing hidden run. DisplayTableData also leaves that column without a label or
			// cell type.
			this.fpsTable.ActiveSheet.Columns[ lastVisibleColumn ].Visible = false;
			
			// The scan records the column just before the trailing run of hidden columns, starting
			// from column 2. Example: 11 columns with 6 to 10 hidden gives 5. A hidden column
			// followed by a visible one resets the value to 0 and the scan goes on.
			int firstVisibleColumn = 3;
			for ( int i = 2; i < fpsTable.ActiveSheet.Columns.Count; i++ )
			{
				if ( fpsTable.ActiveSheet.Columns[ i ].Visible == false )
				{
					firstVisibleColumn = i - 1;
					//See if that's the rest of the columns set to invisible
					for ( int all = i; all < fpsTable.ActiveSheet.Columns.Count; all++ )
					{
						if ( fpsTable.ActiveSheet.Columns[ all ].Visible )
						{
							//Not the rest of them, reset gesture
							firstVisibleColumn = 0;
							break;
						}
					}
					if ( firstVisibleColumn != 0 )
						break; 
				} //end if 
			} //end for

			//if the last column was set to visible -- probably every single column was set to visible, reset 
			// gesture to default
			if ( firstVisibleColumn == 0 )
			{
					//last chance, auditTrail visible?
					if ( _auditTrail )
						firstVisibleColumn = 3;
					else
						firstVisibleColumn = _EDITTIME_COLUMN;
			}
			
			// Get last visible row
			int lastVisibleRow = fpsTable.ActiveSheet.Rows.Count - 1;
			// When the last row is visible it is the bottom of the block. Otherwise the row before
			// the trailing run of hidden rows is used. Example: 21 rows with 15 to 20 hidden gives
			// 14.
			if ( !fpsTable.ActiveSheet.Rows[ lastVisibleRow ].Visible )
			{
				//find the first invisible row
				for ( int i = 1; i < fpsTable.ActiveSheet.Rows.Count; i++ )
				{
					if ( fpsTable.ActiveSheet.Rows[ i ].Visible == false )
					{
						lastVisibleRow = i - 1; // get last visible before the invisible ones
						//See if that's the rest of the rows set to invisible
						for ( int all = i; all < fpsTable.ActiveSheet.Rows.Count; all++ )
						{
							if ( fpsTable.ActiveSheet.Rows[ all ].Visible )
							{
								lastVisibleRow = 0;
								break;
							}
						}
						if ( lastVisibleRow != 0 )
							break; 
					} //end if 
				} //end for
			} //end if
        

			HideLookupTableNamesFromMainTableDisplay();

			if ( _firstDataTable )
			{
				this.fpsTable.ActiveSheet.ColumnHeader.Columns[ 0,firstVisibleColumn ].BackColor = Color.White;
				this.fpsTable.ActiveSheet.Columns[ _TITLE_DATA_COLUMN ].BackColor = Color.White;
				this.fpsTable.ActiveSheet.Cells[ 0, _TITLE_DATA_COLUMN, lastVisibleRow, firstVisibleColumn ].ForeColor = Color.Black;
			}

			// fill the last column wiht border on left
			this.fpsTable.ActiveSheet.Cells[ 0, firstVisibleColumn,lastVisibleRow,firstVisibleColumn ].Border = new FarPoint.Win.LineBorder( Color.Black,1,true,true,true,false);
			//fill last column header with border on left
			this.fpsTable.ActiveSheet.ColumnHeader.Columns[ firstVisibleColumn ].Border = new FarPoint.Win.LineBorder( Color.Black,1,true,true,true,false);

			// put bottom and left border in the bottom left corner
			this.fpsTable.ActiveSheet.Cells[ lastVisibleRow,0, lastVisibleRow,firstVisibleColumn ].Border = new FarPoint.Win.LineBorder( Color.Black,1,true,true,false,true);
			// put left and bottom border again in the bottom left corner
			this.fpsTable.ActiveSheet.Cells[ lastVisibleRow,firstVisibleColumn ].Border = new FarPoint.Win.LineBorder( Color.Black,1,true,true,true,true);


			if ( _firstDataTable )
				this.fpsTable.ActiveSheet.Cells[ 0, _UNITS_DATA_COLUMN,lastVisibleRow, _UNITS_DATA_COLUMN ].CellType =new FarPoint.Win.Spread.CellType.GeneralCellType();

		} //end FormatSheet

		private void HideLookupTableNamesFromMainTableDisplay()
		{
			//This stops the names of all the other tables from showing on the main data table
			if ( this.cboTableDescription.Text == _MAIN_DATA_TABLE )
			{
				for ( int r = 0; r < this.fpsTable.ActiveSheet.Rows.Count; r++ )
				{
					string rowName = this.fpsTable.ActiveSheet.Cells[ r, _TITLE_DATA_COLUMN ].Text;
					// This starts at 1 because index 0 is the main data table entry itself.
					for ( int i = 1; i < this.cboTableDescription.Items.Count; i++ )
					{
						if ( cboTableDescription.Items[ i ].ToString() == rowName )
						{
							this.fpsTable.ActiveSheet.Rows[ r ].Visible = false;
							break;
						}
					}
				}
			}
		}

		#endregion

		#region Devleoper methods ( Designer Generated Code )

            #region Combo Box events

            private void cboItemType_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                string selectedItem			= this.cboItemType.Text;
				string selectedComponent	= this.cboComponentType.Text;

                //If the series of refreshes is too long, the form refreshes the refresh
                this.Refresh();


                //Fill in cboComponentType.Items based on which ItemType was selected in cboItemType.Items
                this.cboComponentType.Items.Clear();
                for ( int r = 0; r < fpsIndex.ActiveSheet.Rows.Count; r++ )
                {
                    if ( fpsIndex.ActiveSheet.Cells[ r, _FIRST_INDEX_COLUMN ].Text == selectedItem && !cboComponentType.Items.Contains( fpsIndex.ActiveSheet.Cells[ r, _SECOND_INDEX_COLUMN ].Text ) )
                        this.cboComponentType.Items.Add( fpsIndex.ActiveSheet.Cells[ r, _SECOND_INDEX_COLUMN ].Text );
                }

                //If it's the first time the menu has loaded, don't display anything
                if ( this.cboComponentType.Items.Count > 0 )
                {
					// The previously selected component is kept if the new item type also has it;
					// otherwise the first entry is used.
					int comp_index = 0;

					for ( int i = 0; i < this.cboComponentType.Items.Count; i++ )
					{
						if ( string.CompareOrdinal( cboComponentType.Items[ i ].ToString(), selectedComponent ) == 0 )
						{
							comp_index = i;
							break;
						}
					}

					// Items.Clear above reset SelectedIndex to -1, so this assignment always
					// changes the index and raises the component handler. That handler fills the
					// description list and selects a table.
					this.cboComponentType.SelectedIndex = comp_index;
                    this.cboComponentType.BringToFront();
                    this.cboComponentType.Enabled = true;
                }

                    //If there is no ComponentType, lock the 2nd and 3rd menu
                else
                {
                    this.cboComponentType.Enabled = false;
                    this.cboTableDescription.Enabled = false;
                    this.cboTableDescription.Text = "";
                    this.lblTableDescription.Visible = false;

                    this.SelectTable();
                }
            }

            private void cboComponentType_SelectedIndexChanged( object sender, System.EventArgs e )
            {
				bool containsMainTable = false;

                string selectedItem			= this.cboItemType.Text;
                string selectedComponent	= this.cboComponentType.Text;

                //If the series of refreshes is too long, the form refreshes the refresh
                this.Refresh();


                //Fill in cboTableDescription.Items based on which ItemType/ComponentType were selected 
                //in the first and second menu
                
				this.cboTableDescription.Items.Clear();
                for ( int r = 0; r < fpsIndex.ActiveSheet.Rows.Count; r++ )
                {
                    if ( fpsIndex.ActiveSheet.Cells[ r, _FIRST_INDEX_COLUMN ].Text == selectedItem && fpsIndex.ActiveSheet.Cells[ r, _SECOND_INDEX_COLUMN ].Text == selectedComponent )
                    {
						string itemText = fpsIndex.ActiveSheet.Cells[ r, _THIRD_INDEX_COLUMN ].Text;

						if ( itemText != "" )
						{
							if ( !this.cboTableDescription.Items.Contains( itemText ) )
	                            this.cboTableDescription.Items.Add( itemText );
						}
						else
						{
							containsMainTable = true;
						}
                    }
                }

                //If it's the first time the menu has loaded, don't display anything
                if ( this.cboTableDescription.Items.Count > 0 )
                {
					if ( containsMainTable )
					{
						this.cboTableDescription.Sorted = false;
						// The main data table entry goes at index 0 and the list is left unsorted,
						// so it stays first. HideLookupTableNamesFromMainTableDisplay relies on
						// that position.
						this.cboTableDescription.Items.Insert( _TITLE_DATA_COLUMN, _MAIN_DATA_TABLE );
					}
					else
						this.cboTableDescription.Sorted = true;

					// After the Clear this always raises the description handler, which calls
					// SelectTable.
					this.cboTableDescription.SelectedIndex = 0;
                    this.cboTableDescription.BringToFront();
                    this.cboTableDescription.Enabled = true;
                    this.lblTableDescription.Visible = true;
                }

					//If there is no table description, only the main table may be offered
				else
				{
					if ( containsMainTable )
					{
						this.cboTableDescription.Sorted = false;
						this.cboTableDescription.Items.Insert( _TITLE_DATA_COLUMN, _MAIN_DATA_TABLE );
						this.cboTableDescription.SelectedIndex = 0;
						this.cboTableDescription.Enabled = true;
						this.lblTableDescription.Visible = true;
					}
					else
					{
						this.cboTableDescription.Enabled = false;
						this.cboTableDescription.Text = "";
						this.lblTableDescription.Visible = false;
						// With no descriptions and no main table there is no index change to
						// trigger the cascade, so the table is selected directly.
						this.SelectTable();
					}
				}
			}

            private void cboTableDescription_SelectedIndexChanged( object sender, System.EventArgs e )
            {
                //If the series of refreshes is too long, the form refreshes the refresh
                this.Refresh();

                //Simply pulls the correct table up
                this.SelectTable();
            }

            #endregion

            #region Column width events

            private void ApplyColumnWidthChange()
            {
                // if its the unit column, recalc this too.
                SetUnitColumnWidth( fpsTable.ActiveSheet );

                // Column width scaling 
                double dataColumnWidth = GetBaseColumnWidth();
                // The trackbar runs from 0 to 200 and 100 means no scaling. Example: value 150
                // with a base width of 80 gives 120. Columns never go below the base width, and in
                // a notes table never below their preferred width.
                double multipliedWidth = ( tbColumnWidth.Value / 100.0 ) * dataColumnWidth;  // so 100 gives 1.0 scale
                AlterColumnWidth( fpsTable.ActiveSheet, (float)multipliedWidth );

                ApplyRowHeightChange();
                UpdateColumnsWidth();

                this.fpsTable.Refresh();
            }

            private void SetUnitColumnWidth( SheetView sheetView )
            {
                //Get the width of the unit column
                float paddingPercent = 16;

                // Units columns get at least 50, plus 16 percent. Example: a preferred width of 40
                // gives 58, and 100 gives 116.
                float newWidth = sheetView.GetPreferredColumnWidth( _UNITS_DATA_COLUMN, false );
                if ( newWidth < 50 )
                    _deferredColumnWidths[ sheetView.Columns[ _UNITS_DATA_COLUMN ] ] = 50 * ( 1 + paddingPercent / 100 );
                else
                    _deferredColumnWidths[ sheetView.Columns[ _UNITS_DATA_COLUMN ] ] = newWidth * ( 1 + paddingPercent / 100 );
            }

            private void SetBaseDataColumnWidth()
            {
                // Column padding
                int padding = 5;
                FpSpread ss = new FpSpread();
                SheetView sheetView = new SheetView();
                ss.Sheets.Add( sheetView );
                // The base width is the measured width of a current date-time string plus 5, so it
                // follows the machine's date format. It is measured once, in the constructor.
                sheetView.Cells[ 0, 0 ].Value = DateTime.Now.ToString();
                _BaseDataColumnWidth = sheetView.GetPreferredColumnWidth( 0, false ) + padding;
            }

            private float GetBaseColumnWidth()
            {
                return _BaseDataColumnWidth;
            }


            private void AlterColumnWidth( SheetView sheetView, float dataColumnWidth )
            {
                // The notes column gets 2.6 times the scaled width but never less than the base
                // width. Example: 80 at 100% gives 208.
                float notesMultiplier = 2.6f;
                int padding = 5;
                float baseWidth = GetBaseColumnWidth();

                if ( HasNotesColumn( sheetView ) )
                {
                    //we need a column padding so that the selection box has a little bit space to expand
                   
                    for ( int i = 3; i < sheetView.Columns.Count; i++ )
                    {
                        float PreferredWidth = sheetView.GetPreferredColumnWidth( i, true ) + padding;

                        if ( sheetView.Columns[ i ].Label.ToUpper() == "NOTES" )
                            _deferredColumnWidths[ sheetView.Columns[ i ] ] = Math.Max( dataColumnWidth * notesMultiplier, baseWidth );
                        else
                            _deferredColumnWidths[ sheetView.Columns[ i ] ] = Math.Max( dataColumnWidth, PreferredWidth );
                    }
                }
                else
                {
                    for ( int i = 3; i < sheetView.Columns.Count; i++ )
                        _deferredColumnWidths[ sheetView.Columns[ i ] ] = Math.Max( dataColumnWidth, baseWidth );
                }
            }

            private bool HasNotesColumn( SheetView sheetView )
            {
                bool Notes = false;
                for ( int i = _FIRSTDATA_DATA_COLUMN; i < sheetView.Columns.Count; i++ )
                {
                    if ( sheetView.Columns[ i ].Label.ToUpper() == "NOTES" )
                    {
                        Notes = true;
                        break;
                    }
                }
                return Notes;
            }

            private void ApplyRowHeightChange()
            {
                for (int i = 0; i < fpsTable.ActiveSheet.Rows.Count; i++)
                {
					// Rows are fitted to their content so that word-wrapped notes show in full.
					FarPoint.Win.Spread.Row sheetRow = fpsTable.ActiveSheet.Rows[ i ];
					float preferredRowHeight = sheetRow.GetPreferredHeight();
					sheetRow.Height = preferredRowHeight;
                }
            }

            private void tbColumnWidth_ValueChanged(object sender, System.EventArgs e)
            {
                // actually recalc column widths here
                this.ApplyColumnWidthChange();
            }

			private void UpdateColumnsWidth()
			{
				// Apply column width changes after we've changed the columns.
				foreach ( Column columnToChange in _deferredColumnWidths.Keys )
				{
					columnToChange.Width = _deferredColumnWidths[ columnToChange ];
				}

				// Clearing leaves only widths queued from now on, so each pass never reapplies a
				// stale width.
				_deferredColumnWidths.Clear();
			}
        #endregion

        #region Search

			/// <summary>
			/// Increment the Progress Bar
			/// </summary>
			private void IncrementProgressBar() 
			{
            
				int lngProgress = this.pbarSearch.Value + 1;
				// Example: with Maximum 10 the bar stops at 9.
				if ( lngProgress < this.pbarSearch.Maximum ) 
					this.pbarSearch.Value = lngProgress;

				this.lblSearching.Refresh();
				this.pbarSearch.Refresh();

			} //End IncrementProgressBar()

			/// <summary>
			/// Clear the search results panel, keeping the search progress controls.
			/// </summary>
			private void ClearPanMatches() 
			{
				Label lblSearching = this.lblSearching;
				ProgressBar pbarSearch = this.pbarSearch;

				// Remove all result controls, then put the progress controls back.
				panMatches.Controls.Clear();
				// Clearing removes the previous results; the progress label and bar are added back
				// and repositioned.
				panMatches.Controls.Add( lblSearching );
				panMatches.Controls.Add( pbarSearch );

				// reset their locations
				lblSearching.Left = 20;
				lblSearching.Top = 20;
				lblSearching.Height = 20;
			
				pbarSearch.Left = 20;
				pbarSearch.Top = 40;

				panMatches.Refresh();

			}
		
			// This is the search of the whole system startd here.
			private void Search( string searchString ) 
			{
				ShowHideControls( ControlsVisible.No, IsSearching.Yes );

				ClearPanMatches();

                _matches.Clear();

				this.lblSearching.Text = "";
				this.lblSearching.Visible = true;
				this.pbarSearch.Visible = true;
				this.lblSearching.Visible = true;

                this.lblSearching.Text +=
                    "Searching for data items that match the search criteria << " + searchString + " >>";

				this.pbarSearch.Visible = true;

				Cursor.Current = Cursors.WaitCursor;

				// Split the search string into its criteria
				string[] criteria = this.SearchCriteria( searchString );
				int itemCount = cboItemType.Items.Count;
				int compCount = cboComponentType.Items.Count;
				int descCount = cboTableDescription.Items.Count;

                // Change the size of the progress bar to scale to the size of the matches display box
                pbarSearch.Width = Math.Min( panMatches.Width, lblSearching.Width );

				this.pbarSearch.Value = 0;
				// There is one progress step per index row. IncrementProgressBar never sets the
				// bar to its maximum.
				this.pbarSearch.Maximum = System.Convert.ToInt32( fpsIndex.ActiveSheet.Rows.Count );

				this.panMatches.BackColor = SystemColors.Control;

				this._MainDataTables = new List<string>();

				for ( int  i = 0; i < fpsIndex.ActiveSheet.Rows.Count; i++ )
				{
					string tableDescription = fpsIndex.ActiveSheet.Cells[ i, _THIRD_INDEX_COLUMN ].Text;
					if ( tableDescription != string.Empty )
						_MainDataTables.Add( tableDescription );
				}

				for ( int i = 0; i < fpsIndex.ActiveSheet.Rows.Count; i++ ) 
				{
					// Every table is displayed in turn, which changes _currentTable; SearchNew
					// restores it afterwards.
					HandleIndexCellChange( 1, i );

					// Select rows
					for ( int r = 0; r < fpsTable.ActiveSheet.Rows.Count; r++ ) 
					{
						string data = fpsTable.ActiveSheet.Cells[ r, _TITLE_DATA_COLUMN ].Value.ToString();
                        
						// Get the name premungled for case insensitivity
						string dataLower = data.ToLower();
						// determine if they all appear
						bool foundAll = false;
						for (int j = 0; j < criteria.Length; j ++ ) 
						{
							// string.IndexOf with an empty string returns 0. Empty pieces from
							// doubled delimiters therefore match every title and never exclude
							// one.
							if (dataLower.IndexOf( criteria[ j ].ToLower() ) != -1) 
							{
								foundAll = true;
							} 
							else 
							{
								foundAll = false;
								break;
							}
						}
						if ( foundAll ) 
						{
							string strItemType = fpsIndex.ActiveSheet.Cells[ i, _FIRST_INDEX_COLUMN ].Text;
							string strComponentType = fpsIndex.ActiveSheet.Cells[ i, _SECOND_INDEX_COLUMN ].Text;
							string strTableDescription = fpsIndex.ActiveSheet.Cells[ i, _THIRD_INDEX_COLUMN ].Text;
							// Titles equal to any table description are skipped, so lookup table
							// names listed in a main table never appear as matches.
							if ( !_MainDataTables.Contains( data ) )
							{
								// fixed width for formatting
								if ( data.Length < 30 )
								{
									// Short titles are padded to exactly 30 characters, for
									// example "Pump" plus 26 spaces. Titles of 30 or more are kept
									// whole.
									data += new string( ' ', 30 );
									data = data.Substring( 0, 30 );
								}
								// The fields are recovered later by splitting on ';', in the order
								// title, item, component, description.
								string matching = data + ";" + 
								                  strItemType + ";" + 
									              strComponentType + ";" + 
									              strTableDescription;
								this._matches.Add( matching );
							}
						}
					}

					IncrementProgressBar();
				} // for

				// Reset the search results progress bar
				this.pbarSearch.Value = 0;
				this.lblSearching.Visible = false;
				this.pbarSearch.Visible = false;

				if ( this._matches.Count == 0 ) 
				{
					// No matches - redisplay search results and abort.
					this.SelectTable();
					ShowHideControls( ControlsVisible.Yes, IsSearching.No );

					MessageBox.Show( this, "No matches were found. Refine your search criteria.",
						AppSetting.Title,
						MessageBoxButtons.OK, MessageBoxIcon.Warning );

					this._noResults = true;
				}
				else
				{
					this._noResults = false;
					DisplaySearchResults();

					Cursor.Current = Cursors.Default;
				}
			}

			/// <summary>
			/// Display the search results.
			/// </summary>
			private void DisplaySearchResults() 
			{
				this.pbarSearch.Maximum = this._matches.Count;

				Label lblDataItem = new Label();
				Label lblSourceTable= new Label();

				lblDataItem.Font = new System.Drawing.Font( System.Drawing.FontFamily.GenericSansSerif, 8, System.Drawing.FontStyle.Bold );
				lblSourceTable.Font = new System.Drawing.Font( System.Drawing.FontFamily.GenericSansSerif, 8, System.Drawing.FontStyle.Bold );


				lblDataItem.AutoSize = true;
				lblSourceTable.AutoSize = true;


				lblDataItem.Text = "Data item";
				lblSourceTable.Text = "Source table information";
				
				lblSourceTable.Height = 20;
				lblDataItem.Height = 20;
				lblDataItem.Name = "lblDataItem";
				lblSourceTable.Name = "lblSourceTable";

				this.panMatches.Controls.Add( lblDataItem );
				this.panMatches.Controls.Add( lblSourceTable );

				for (int i = 0; i < this._matches.Count; i++ ) 
				{
					LinkLabel matchLink = new LinkLabel();
					matchLink.Name = "Link" + i.ToString();
					matchLink.Height = 20;
					matchLink.Text = this.ItemStringForDisplay( _matches[ i ].ToString() );
					// The tag is the index into _matches that LinkClicked uses to recover the
					// fields.
					matchLink.Tag = i;
					matchLink.AutoSize = true;
					matchLink.VisitedLinkColor = Color.Purple;
					Label tableLabel = new Label();
					tableLabel.Name = "Label" + i.ToString();
					tableLabel.Text = this.TableStringForDisplay( _matches[ i ].ToString() );
					tableLabel.AutoSize = true;
					//-------------coordinates of each match
					if (i == 0) 
					{
						lblDataItem.Left = _EDITTIME_COLUMN;
						lblDataItem.Top = 20;
                        
						lblSourceTable.Top = 20;
                        
						// Links are placed at 10 pixels, the value of _EDITTIME_COLUMN, and rows
						// are 20 pixels apart from 50. Example: the fourth match sits at top 110.
						matchLink.Left = _EDITTIME_COLUMN;
						matchLink.Top = 50;
                        
					} 
					else 
					{
						matchLink.Left = _EDITTIME_COLUMN;
						matchLink.Top = ( i ) * 20 + 50;
					}
					tableLabel.Top = matchLink.Top;

					matchLink.LinkClicked += new LinkLabelLinkClickedEventHandler( this.LinkClicked );
					this.panMatches.Controls.Add( matchLink );
					this.panMatches.Controls.Add( tableLabel );

					this.pbarSearch.Value += 1;
				}

				//We want a fixed distance from panMatches so we can tel how long the table label is going to be 
				//when it's displayed, use the left of the UIMatchLink with the highest width value
				//we need that so that we know how far to put the label from the panel
				int windowWidth = 0;
				foreach ( Control itm in panMatches.Controls ) 
				{
					if ( itm is LinkLabel && itm.Width > windowWidth ) 
						windowWidth = itm.Width;
				}

				//Once you get the width, put set the label.left value to be 20 pixels farther than the width
				foreach ( Control itm in panMatches.Controls ) 
				{
					// Every label except the "Data item" header is moved to 20 pixels right of the
					// widest link, including the source table header.
					if ( itm is Label && itm.Name != "lblDataItem" )
						itm.Left = windowWidth + 20;
				}

				foreach ( Control itm in panMatches.Controls ) 
				{
					if ( itm is LinkLabel )
						itm.Left = _EDITTIME_COLUMN;
				}

				//tell the user if he can use links
				Label lblClick = new Label();
				lblClick.AutoSize = true;
				lblClick.Font = new System.Drawing.Font( System.Drawing.FontFamily.GenericSansSerif, 7, System.Drawing.FontStyle.Regular );
				lblClick.Text = "Click on a data item to open the source table";
				lblClick.Left = _EDITTIME_COLUMN;
				// The hint goes one row below the last match. Example: 3 matches put it at top
				// 110.
				lblClick.Top = ( this._matches.Count ) * 20 + 50;
				this.panMatches.Controls.Add( lblClick );

				panMatches.BackColor = Color.White;

			} //End DisplaySearchResults()

			/// <summary>
			/// split up the search criteria
			/// </summary>
			private string[] SearchCriteria( string searchString ) 
			{
				//Searches are divided on punctuation and spaces
				char[] delimiter = "+=*!£$%^&*(){}'@#~;:?/<>., ".ToCharArray();
				// Example: "gas, pump" splits into "gas", "" and "pump"; all non-empty pieces must
				// occur in the title, ignoring case.
				string[] searchPortions = searchString.Split( delimiter );

				return searchPortions;
			} //End SearchCriteria


			/// <summary>
			/// Return the item name, the first part of a delimited search result.
			/// </summary>
			private string ItemStringForDisplay( string delimitedItemCostCentreComponent ) 
			{
                //Removes ";ItemType;ComponentType;TableDescription" leaves just the ItemName
				char[] delimiter = new char[] { ';' };
				string[] justTitle = delimitedItemCostCentreComponent.Split( delimiter );

				// Element 0 is the title; the column constant is used here as a plain index 0.
				return justTitle[ _TITLE_DATA_COLUMN ].ToString();
			} //End ItemStringForDisplay


			/// <summary>
			/// This transforms the array back into the delimited string for the labels.
			/// </summary>
			private string TableStringForDisplay( string delimitedItemCostCentreComponent ) 
			{
				char[] delimiter = new char[] { ';' };
				string[] tableInfo = delimitedItemCostCentreComponent.Split( delimiter );
				string DisplayTable = "";
				//start from [1] because [0] is the ItemName

				for ( int i = 1; i < tableInfo.Length; i++ ) 
				{
					// An empty field adds no separator. Example: "Pump;Topsides;Pumps;" shows
					// "Topsides, Pumps", and "Pump;A;;D" shows "A, D".
					string bit = tableInfo[ i ];
                
					if ( i > 1 ) 
					{
						if ( bit.Length > 0 ) 
						{
							DisplayTable += ", ";
						}
					}

					DisplayTable += tableInfo[ i ];
				}

				return DisplayTable;

			}

			/// <summary>
			/// When someone clicks on a link it will have the data item on the left and 
			/// the table that it resides in to the right of the match - by taking the 
			/// search result string apart and using it to select the right cells the 
			/// relevant row will be displayed.
			/// </summary>
			private void LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
			{
				LinkLabel thisLink =( LinkLabel ) sender;
			
				string displayString = this._matches[ ( int ) thisLink.Tag ].ToString();

				char[] delimiter = new char[] { ';' };
				string[] justTitle = displayString.Split( delimiter );
                
				if (justTitle[ 3 ] == _MAIN_DATA_TABLE)
					justTitle[ 3 ] = "";

				for ( int item = 0; item < cboItemType.Items.Count; item++ ) 
				{
					if (string.Compare( cboItemType.Items[ item ].ToString(),justTitle[ 1 ].ToString(), true ) != -1 ) 
					{
						cboItemType.SelectedIndex = item;
						break;
					}
				}
                
				for ( int compo = 0; compo < cboComponentType.Items.Count; compo++ ) {
					if (string.Compare( cboComponentType.Items[ compo ].ToString(),justTitle[ 2 ].ToString(), true ) != -1 ) {     
						cboComponentType.SelectedIndex = compo; 
						break;
					}
				}

				// For a main-table match the stored description is empty, and no list entry equals
				// it. The fallback to index 0 below then picks the inserted main data table entry.
				cboTableDescription.SelectedIndex = -1;
                
				for ( int tab = 0; tab < cboTableDescription.Items.Count; tab++ ) 
				{
					if ( string.Compare( cboTableDescription.Items[ tab ].ToString(), justTitle[ 3 ].ToString(), true ) == 0 ) 
					{
						cboTableDescription.SelectedIndex = tab;
						break;
					}
				}
                
				// THis is important.
				if ( cboTableDescription.SelectedIndex == -1 && cboTableDescription.Items.Count > 0 )
					cboTableDescription.SelectedIndex = 0;

                //We have to put the search matches display sheet away so that the user can see the results
                this.panMatches.BackColor = SystemColors.Control;
				for ( int i = 0; i < this.fpsIndex.ActiveSheet.Rows.Count; i++ ) 
				{
                    if (this.fpsIndex.ActiveSheet.Cells[ i, _FIRST_INDEX_COLUMN ].Text == justTitle[ 1 ].ToString()
                        && this.fpsIndex.ActiveSheet.Cells[ i, _SECOND_INDEX_COLUMN ].Text == justTitle[ 2 ].ToString()
                        && this.fpsIndex.ActiveSheet.Cells[ i, _THIRD_INDEX_COLUMN ].Text == justTitle[ 3 ].ToString()
                        ) 
                    {
						HandleIndexCellChange(  1,  i );
						break;
					}
				}

				//Thoroughgoing format the sheet
				FormatSheet();

				//Get the clicked on value and select that row
				string clickedOn = justTitle[ _TITLE_DATA_COLUMN ].ToString().Trim();

				// Titles were padded to 30 characters when stored, so both sides are trimmed
				// before comparing.
				for ( int row = 0; row < this.fpsTable.ActiveSheet.Rows.Count; row++ ) 
				{
					if ( this.fpsTable.ActiveSheet.Cells[ row, _TITLE_DATA_COLUMN ].Text.Trim() == clickedOn ) 
					{
						fpsTable.SetViewportTopRow( 0, row );
						fpsTable.ActiveSheet.SetActiveCell( row, _TITLE_DATA_COLUMN );
						break;
					}
				}

				// show only match
				ShowHideControls( ControlsVisible.Yes, IsSearching.No );
				this.fpsTable.Focus();
			}

		#endregion



		#region PrintingDatabase

		/// <summary>
		/// Prints a report with each table in the App workbook on a page.
		/// </summary>
		private void Print()
		{
			if ( null != _currentDatabase )
			{
				FpSpread[] printArray = MatchPrintOptions();


				if ( printArray == null )
				{
					// User cancelled or printing failed.
					Cursor.Current = Cursors.Default;
					return;
				}
			
				try
				{
					if ( ReportDocument.PrinterAvailable ) 
					{
						using ( PrintDialog dialog = new PrintDialog() )
						{
							using ( DatabaseTablesReport printDocument = new DatabaseTablesReport( printArray, true ) )
							{
								dialog.Document = printDocument;

								this.panMatches.Visible = false;
								ShowHideControls( ControlsVisible.Yes, IsSearching.No );

								if ( dialog.ShowDialog( this ) == DialogResult.OK )
								{
									printDocument.DocumentName = AppSetting.QuestorTitle +  " database tables report";

									printDocument.PrintController = new PrintControllerWithStatusDialog( new StandardPrintController(), "Printing " + printDocument.DocumentName );
									printDocument.Print();

									if ( printDocument.Failed )
									{
										string ErrorMsg = string.Empty;

										foreach( string s in printDocument.ErrorMessages )
											ErrorMsg = ErrorMsg + s + Environment.NewLine;

										MessageBox.Show( this, "The following errors occurred while printing." + Environment.NewLine + Environment.NewLine + ErrorMsg, AppSetting.Title,
											MessageBoxButtons.OK, MessageBoxIcon.Stop );
									}

								}
							} // using ( PrintDocument )
                        }

					}
					else 
					{
						MessageBox.Show( this, 
							"There is currently no printer set up. Add a printer and try again.",
							AppSetting.Title,
							MessageBoxButtons.OK, MessageBoxIcon.Warning );
					}
				}
				catch ( Exception ) 
				{
					ShowHideControls( ControlsVisible.Yes, IsSearching.No );

					MessageBox.Show( "Error during printing.", AppSetting.Title,
						MessageBoxButtons.OK, MessageBoxIcon.Information );
				}

				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Prints a preview report with each table in the App workbook on a page.
		/// </summary>
		private void PrintPreview() 
		{
			if ( null != _currentDatabase )
			{
				FpSpread[] printArray = MatchPrintOptions();

				if ( printArray == null )
				{
					// User cancelled or printing failed.
					Cursor.Current = Cursors.Default;
					return;
				}

				try
				{
					if ( ReportDocument.PrinterAvailable ) 
					{
						using ( DatabaseTablesReport printDocument = new DatabaseTablesReport( printArray, true ) )
						{
							this.panMatches.Visible = false;
							ShowHideControls( ControlsVisible.Yes, IsSearching.No );

							printDocument.DocumentName = AppSetting.QuestorTitle +  " database tables report";
							printDocument.ShowPrintPreviewDialog( this );
						}
					}
					else 
					{
						MessageBox.Show( this, "There is currently no printer set up. Add a printer and try again.",
							AppSetting.Title,
							MessageBoxButtons.OK, MessageBoxIcon.Warning );
					}
				}
				catch ( Exception ) 
				{
					ShowHideControls( ControlsVisible.Yes, IsSearching.No );

					MessageBox.Show( "Error during printing.", AppSetting.Title,
						MessageBoxButtons.OK, MessageBoxIcon.Information );
				}
				Cursor.Current = Cursors.Default;
			}
		}


		/// <summary>
		/// Return a sheet that is appropriate to print
		/// </summary>
		private SheetView CopySheet( SheetView oldSheetView, string db, string item, string comp, string tableD )
		{
			//Create our new sheet
			SheetView sheetView = new SheetView();

			//Number of empty rows before the data begins
			int TopEmpty = 7;

			//Clear whatever allowance this thing used to have and build a
			//sheet with the number of rows and columns we are going to need
			sheetView.Rows.Remove( 0, sheetView.Rows.Count );
			sheetView.Columns.Remove( 0, sheetView.Columns.Count );

			int rows = oldSheetView.Rows.Count;
			int columns = oldSheetView.Columns.Count;

			// Rows 1 to 4 hold the database, item, component and description headings. Row 6 holds
			// the column labels, and source row r lands at r + 7.
			sheetView.Rows.Add( 0, rows + TopEmpty );
			sheetView.Columns.Add( 0, columns );

			//Style for the title heading
			Font titleFont = new Font( System.Drawing.FontFamily.GenericSansSerif, 10, FontStyle.Bold );
			Font oldSVfont = oldSheetView.Cells[ 0, 0 ].Font;

			sheetView.Cells[ 0, 0, TopEmpty, 0 ].Font = titleFont;

			sheetView.Cells[ 1, 0 ].Value = "Database: " + db;
			sheetView.Cells[ 1, 0 ].ColumnSpan = 8;

			sheetView.Cells[ 2, 0 ].Value = "Item Type: " + item;
			sheetView.Cells[ 2, 0 ].ColumnSpan = 8;

			sheetView.Cells[ 3, 0 ].Value = "Component Type: " + comp;
			sheetView.Cells[ 3, 0 ].ColumnSpan = 8;

			sheetView.Cells[ 4, 0 ].Value = "Table Description: " + ( ( tableD == "" ) ? (_MAIN_DATA_TABLE) : tableD );
			sheetView.Cells[ 4, 0 ].ColumnSpan = 8;

			

			// This covers the label row and every data row. Example: 10 source rows give rows 6 to
			// 16.
			sheetView.Cells[ TopEmpty - 1, 0, rows + ( TopEmpty - 1 ), columns - 1 ].Font = oldSVfont;
			sheetView.Cells[ TopEmpty - 1, 0, rows + ( TopEmpty - 1 ), columns - 1 ].ForeColor = Color.Black;
			sheetView.Cells[ TopEmpty - 1, 0, rows + ( TopEmpty - 1 ), columns - 1 ].BackColor = Color.White;
			
			//Style for numbers
			NumberCellType dataCellType = new NumberCellType();
			dataCellType.ShowSeparator = true;
			dataCellType.MaximumValue = 1e12;
			dataCellType.MinimumValue = - 1e12;

			//Style for the notes column
			TextCellType commentTextCellType = new TextCellType();
			commentTextCellType.WordWrap = true;
			commentTextCellType.MaxLength = 8192;

			NamedStyle commentStyle = new NamedStyle("CommentStyle");
			commentStyle.ForeColor = Color.Black;
			commentStyle.BackColor = Color.White;
			commentStyle.CellType = commentTextCellType;
			commentStyle.Locked = false;
			commentStyle.HorizontalAlignment = CellHorizontalAlignment.Left;

			
			FpSpread book = new FpSpread();
			book.Sheets.Add( sheetView );
			sheetView.NamedStyles.Add(commentStyle);

			//Setting the column headers
			for ( int c = 0; c < columns; c++ ) 
				sheetView.Columns[ c ].Label = oldSheetView.Columns[ c ].Label;
			

			//Copying the main sheet
			for ( int r = 0; r < rows; r++ ) 
			{
				string title = oldSheetView.Cells[ r, 0 ].Text.ToUpper();
				sheetView.Rows[ r + TopEmpty ].Visible = oldSheetView.Rows[ r ].Visible;

				for ( int c = 0; c < columns; c++ ) 
				{

					//Setting the column headers
					string headerTitle = oldSheetView.Columns[ c ].Label.ToUpper();

					//Setting the Document header
					if ( r == 0 ) 
					{
						// Labels are copied only while r is 0, so a source sheet with no rows gets
						// no label row.
						sheetView.Cells[ TopEmpty - 1, c ].Value = oldSheetView.ColumnHeader.Columns[ c ].Label;
						sheetView.Cells[ TopEmpty - 1, c ].HorizontalAlignment = CellHorizontalAlignment.Center;
						sheetView.Cells[ TopEmpty - 1, c ].Border = oldSheetView.Cells[ r, c ].Border;
					}

					sheetView.Columns[ c ].Visible = oldSheetView.Columns[ c ].Visible;
					sheetView.Columns[ c ].Width = oldSheetView.Columns[ c ].Width;

					//Put the value and border from the main sheet into this one
					sheetView.Cells[ r + TopEmpty, c ].Value = oldSheetView.Cells[ r, c ].Value;
					sheetView.Cells[ r + TopEmpty, c ].Border = oldSheetView.Cells[ r, c ].Border;

					//Justify text left and right
					switch ( c  ) 
					{
						case _TITLE_DATA_COLUMN:
							//currency, units, title
							sheetView.Cells[ r + TopEmpty, c ].HorizontalAlignment = CellHorizontalAlignment.Left;
							break;

						case _CURRENCY_DATA_COLUMN:
						case _UNITS_DATA_COLUMN:
							sheetView.Cells[ r + TopEmpty, c ].HorizontalAlignment = CellHorizontalAlignment.Center;
							break;

						default:
							
							//If it's a boolean, reset the cell type to general
							//that's what shows the text at the moment
							if (oldSheetView.Cells[ r, c ].CellType is FarPoint.Win.Spread.CellType.GeneralCellType) 
							{   
								sheetView.Cells[ r + TopEmpty, c ].CellType = oldSheetView.Cells[ r, c ].CellType;
							} 
							else if (oldSheetView.Cells[ r, c ].CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType)
							{     
								sheetView.Cells[ r + TopEmpty, c ].CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
								string val = oldSheetView.Cells[ r, c ].Value.ToString();
								double newNum = 0;
								if ( double.TryParse( val, out newNum ) ) 
								{
									// A numeric value of -1 prints as "True" and any other number
									// as "False". Values that are not numeric are copied as they
									// are.
									if ( newNum == -1)
										sheetView.Cells[ r + TopEmpty, c ].Value = "True";
									else                     
										sheetView.Cells[ r + TopEmpty, c ].Value = "False";
								} 
								else 
								{
									sheetView.Cells[ r + TopEmpty, c ].Value = oldSheetView.Cells[ r, c ].Value;
								}

							}
								//Set the comment style
							else if ( headerTitle == "NOTES" || title == "NOTES" )    
							{
								sheetView.Cells[ r + TopEmpty, c ].CellType = commentTextCellType;
								sheetView.Cells[ r + TopEmpty, c ].StyleName = "CommentStyle";
								sheetView.Cells[ r + TopEmpty, c ].Border = oldSheetView.Cells[ r, c ].Border;
							} 
							else 
							{
								sheetView.Cells[ r + TopEmpty, c ].HorizontalAlignment = CellHorizontalAlignment.Right;
								sheetView.Cells[ r + TopEmpty, c ].CellType = dataCellType;
							}//else
								                        
							break;
					}//switch

				} //end for

			} //end for

            
			return sheetView;
		}//End copySheet


		/// <summary>
		/// Runs the match frm window so the user can select the print properties
		/// </summary>
		private FpSpread[] MatchPrintOptions()
		{
			Cursor.Current = Cursors.WaitCursor;

			frmPrint match = new frmPrint( fpsIndex.ActiveSheet );

			DialogResult retVal = match.ShowDialog();
			// The option is read before the cancel check, but it is only used after that check
			// passes.
			PrintOptions printOption = match.PrintOption;
			string specificMatch = string.Empty;
			if ( printOption == PrintOptions.Item || printOption == PrintOptions.Component )
				specificMatch = match.SpecificTableMatch;

			if ( retVal == DialogResult.Cancel )
			{
				return null;
			}
				
			ArrayList printArrayList = new ArrayList();

			QDBTable savedTable = _currentTable;
			
			this.pbarSearch.Value = 0;
			this.pbarSearch.Maximum = fpsIndex.ActiveSheet.Rows.Count;

			Cursor.Current = Cursors.WaitCursor;


			bool shouldInclude = false;
			bool justCurrentSheet = false;

			if ( printOption != PrintOptions.Current )
			{
				ShowHideControls( ControlsVisible.No, IsSearching.Yes );
			}

			// Save user select table details
			string preferedItem			= this.cboItemType.Text;
			string preferedComponent	= this.cboComponentType.Text;
			string preferedDescription  = this.cboTableDescription.Text;

		
			// Sort by name, not TableID.
			SortInfo[] siA = new SortInfo[1];
			siA[ 0 ]= new  FarPoint.Win.Spread.SortInfo( 0, true, System.Collections.Comparer.Default );
			
			if ( printOption == PrintOptions.Item )
				fpsIndex.ActiveSheet.SortColumns( 1, 1, siA);


			for ( int i = 0; i < fpsIndex.ActiveSheet.Rows.Count; i++ )
			{
				shouldInclude = false;
					
				// Print by options ( Current, Component, Item, All )
				switch ( printOption ) 
				{						
					case PrintOptions.Current:
						// Current copies the table already displayed once, then leaves the loop.
						shouldInclude = true;
						justCurrentSheet = true;
						break;

					case PrintOptions.Component:
						if ( fpsIndex.ActiveSheet.Cells[ i, _SECOND_INDEX_COLUMN ].Text == specificMatch )
							shouldInclude = true;
						break;

					case PrintOptions.Item:
						if ( fpsIndex.ActiveSheet.Cells[ i, _FIRST_INDEX_COLUMN ].Text == specificMatch )
							shouldInclude = true;
						break;

					case PrintOptions.All:
						shouldInclude = true;
						break;

					default:
						throw new ArgumentOutOfRangeException( "printOption", printOption, "Unknown print option requested in MatchPrintOptions." );
				}


				if ( shouldInclude )
				{
					string currItem			= fpsIndex.ActiveSheet.Cells[ i, _FIRST_INDEX_COLUMN ].Text;
					string currComponent	= fpsIndex.ActiveSheet.Cells[ i, _SECOND_INDEX_COLUMN ].Text;
					string currDescription	= fpsIndex.ActiveSheet.Cells[ i, _THIRD_INDEX_COLUMN ].Text;
					
					if ( !justCurrentSheet )
					{
						// Setting the combos runs the same cascade as the user would, which
						// displays that table in fpsTable for copying. An empty description
						// selects the main data table entry.
						cboItemType.SelectedItem		= currItem;
						cboComponentType.SelectedItem	= currComponent;
						if ( currDescription == string.Empty )
							cboTableDescription.SelectedItem = _MAIN_DATA_TABLE;
						else
							cboTableDescription.SelectedItem = currDescription;
					}
					else
					{
						currItem		= preferedItem;
						currComponent	= preferedComponent;
						currDescription	= preferedDescription;
					}
					
					FormatSheet();
					
					SheetView sheetToCopy = this.fpsTable.ActiveSheet;
					FpSpread printableSheet = new FpSpread();

					SheetView copiedSheet = this.CopySheet( sheetToCopy, this.TitleText( _currentDatabase, true ), currItem, currComponent, currDescription );

					// The widths queued here for the print copy are applied by the
					// ApplyColumnWidthChange call after the loop, not straight away.
					this.MatchPrintOptionsColumnWidth( copiedSheet );

					printableSheet.Sheets.Add( copiedSheet );
					printArrayList.Add( printableSheet );


					if ( justCurrentSheet )
					{
						// Print 1 item if option is current
						pbarSearch.Value = pbarSearch.Maximum;
						break;
					}

				} // if include

				if ( !justCurrentSheet )
				{
					// Go back to the original selection
					this.cboItemType.SelectedItem			= preferedItem;
					this.cboComponentType.SelectedItem	    = preferedComponent;
					this.cboTableDescription.SelectedItem   = preferedDescription;

				}


				IncrementProgressBar();

			} // for

			// The table shown before printing is redisplayed, and widths, including those queued
			// for the print copies, are applied.
			_currentTable = savedTable;
			DisplayTableData( _currentTable, fpsTable, _currentDatabase.IsReadOnly, false );
			FormatSheet();

			panTable.Refresh();
			ApplyColumnWidthChange();

			FpSpread[] spreadArray = new FpSpread[ printArrayList.Count ];
			for ( int i = 0; i < printArrayList.Count; i++ )
			{
				spreadArray[ i ] =( FpSpread ) printArrayList[ i ];
			}

			
			return spreadArray;
		}

		/// <summary>
		/// define the column widths for match print options
		/// </summary>
		private void MatchPrintOptionsColumnWidth( SheetView printSheetView )
		{
			// if its the unit column, recalc this too.
			SetUnitColumnWidth( printSheetView );
            
			//Get the base width for the data columns
			
			float dataColumnWidth = GetBaseColumnWidth();
           
            
			AlterColumnWidth( printSheetView, dataColumnWidth );
			MatchPrintOptionsRowHeight( printSheetView );
		}

		/// <summary>
		/// define row heights for match print options
		/// </summary>
		private void MatchPrintOptionsRowHeight( SheetView printSheetView )
		{
			float paddingPercent = 15;

			//We want to calc all the rows' preferred width and add the top empty
			//rows so that they display correctly, first display one row down the 
			// line so it's a preferredWidth calc
			int headerrows = 6; //calculated just like you would for the normal table

			// Row 6 is the column-label row that CopySheet writes at TopEmpty - 1. It is sized to
			// fit without the extra, and rows 0 to 5 keep their default height.
			if ( printSheetView.Rows.Count > headerrows )
			{
				FarPoint.Win.Spread.Row headerRow = printSheetView.Rows[ headerrows ];

				//calc the rest the same way you would to make one observed perfectly
				float preferredRowHeight = headerRow.GetPreferredHeight();

				headerRow.Height = preferredRowHeight;
			}
            
			for ( int j = headerrows + 1; j < printSheetView.Rows.Count; j++ )
			{
				//One row at a time change their size - go with fpsTable
				FarPoint.Win.Spread.Row sheetRow = printSheetView.Rows[ j ];
                
				//We want to give this thing an extra 15 percent of height

				float preferredRowHeight = sheetRow.GetPreferredHeight();

				// Data rows get 15 percent extra height, but at least 20 when the preferred height
				// is over 20. Example: 16 gives 18.4, and 30 gives 50.
				float extra = preferredRowHeight * paddingPercent / 100;

				// now, we don't want this - small fonts seem to benefit from more space,
				// large fonts less - has to scale

				if ( preferredRowHeight > 20 )
					extra = Math.Max( extra, 20 );
            
				sheetRow.Height = preferredRowHeight + extra;
                               
			}
            
		}

		#endregion

		#endregion

		#endregion

		private void chkAudit_CheckedChanged(object sender, EventArgs e)
		{
			// Toggling only shows or hides the audit rows or columns. With no pending edit,
			// AuditTrail writes no new stamps.
			_auditTrail = chkAudit.Checked;
			FormatSheet();
		}
		#region values binded in the app for the case statement

		/// <summary>
		/// switches for matches on search results
		/// </summary>
		private enum ControlsVisible
		{
			Yes = 0, 
			No = 1
		}

		/// <summary>
		/// used to control certain visible settings for the searching
		/// </summary>
		private enum IsSearching 
		{
			Yes = 0,
			No = 1
		} 

		/// <summary>
		/// Menu bar and tool bar buttons that have an image
		/// </summary>
		private enum MenuBarButton
		{
			New                       =	1,
			Open                      =	50,
			Save                      =	101,
			Print                     =	200,
			PrintPreview              =	250,
			Search                    =	300,
			SearchDisplayLast         =	351,
			ShowLog                   =	400,
			ViewProcurementStrategy   =	450,
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmMain ) );
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFilePrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemToolsModificationLog = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemToolsViewProcurementStrategy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemToolsItemSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemToolsItemSearchNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemToolsItemSearchDisplayLast = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDebug = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDebugIndexSheet = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnNew = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnPrintPreview = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnBack = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnLog = new System.Windows.Forms.ToolStripButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panInputs = new System.Windows.Forms.Panel();
			this.panSeparator = new System.Windows.Forms.Panel();
			this.lblDatabaseType = new System.Windows.Forms.Label();
			this.lblDatabaseVariant = new System.Windows.Forms.Label();
			this.chkAudit = new System.Windows.Forms.CheckBox();
			this.lblScaleWidest = new System.Windows.Forms.Label();
			this.tbColumnWidth = new System.Windows.Forms.TrackBar();
			this.lblScaleNarrowest = new System.Windows.Forms.Label();
			this.lblScale = new System.Windows.Forms.Label();
			this.gbTableSelect = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.lblTableDescription = new System.Windows.Forms.Label();
			this.lblComponentType = new System.Windows.Forms.Label();
			this.lblItemType = new System.Windows.Forms.Label();
			this.cboTableDescription = new System.Windows.Forms.ComboBox();
			this.cboComponentType = new System.Windows.Forms.ComboBox();
			this.cboItemType = new System.Windows.Forms.ComboBox();
			this.panTable = new System.Windows.Forms.Panel();
			this.fpsTable = new FarPoint.Win.Spread.FpSpread();
			this.fpsTable_tables1 = new FarPoint.Win.Spread.SheetView();
			this.fpsIndex = new FarPoint.Win.Spread.FpSpread();
			this.fpsIndex_tables1 = new FarPoint.Win.Spread.SheetView();
			this.panMatches = new System.Windows.Forms.Panel();
			this.pbarSearch = new System.Windows.Forms.ProgressBar();
			this.lblSearching = new System.Windows.Forms.Label();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.imgToolbar = new System.Windows.Forms.ImageList( this.components );
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelLastEdited = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnViewProcurementStrategy = new System.Windows.Forms.ToolStripButton();
			this.tmrTimer = new System.Windows.Forms.Timer( this.components );
			this.menuStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panInputs.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this.tbColumnWidth ) ).BeginInit();
			this.gbTableSelect.SuspendLayout();
			this.panTable.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this.fpsTable ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.fpsTable_tables1 ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.fpsIndex ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.fpsIndex_tables1 ) ).BeginInit();
			this.panMatches.SuspendLayout();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemFile,
				this.toolStripMenuItemTools,
				this.toolStripMenuItemHelp,
				this.toolStripMenuItemDebug} );
			this.menuStrip1.Location = new System.Drawing.Point( 0, 0 );
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size( 645, 24 );
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// toolStripMenuItemFile
			// 
			this.toolStripMenuItemFile.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemFileNew,
				this.toolStripMenuItemFileOpen,
				this.toolStripMenuItemFileClose,
				this.toolStripSeparator5,
				this.toolStripMenuItemFileSave,
				this.toolStripMenuItemFileSaveAs,
				this.toolStripSeparator6,
				this.toolStripMenuItemFilePrintPreview,
				this.toolStripMenuItemFilePrint,
				this.toolStripSeparator7,
				this.toolStripMenuItemFileExit} );
			this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
			this.toolStripMenuItemFile.Size = new System.Drawing.Size( 35, 20 );
			this.toolStripMenuItemFile.Text = "&File";
			// 
			// toolStripMenuItemFileNew
			// 
			this.toolStripMenuItemFileNew.Name = "toolStripMenuItemFileNew";
			this.toolStripMenuItemFileNew.Size = new System.Drawing.Size( 171, 22 );
			this.toolStripMenuItemFileNew.Text = "&New database...";
			this.toolStripMenuItemFileNew.Click += new System.EventHandler( this.mnuFileNew_Click );
			// 
			// toolStripMenuItemFileOpen
			// 
			this.toolStripMenuItemFileOpen.Name = "toolStripMenuItemFileOpen";
			this.toolStripMenuItemFileOpen.Size = new System.Drawing.Size( 171, 22 );
			this.toolStripMenuItemFileOpen.Text = "&Open database...";
			this.toolStripMenuItemFileOpen.Click += new System.EventHandler( this.mnuFileOpen_Click );
			// 
			// toolStripMenuItemFileClose
			// 
			this.toolStripMenuItemFileClose.Name = "toolStripMenuItemFileClose";
			this.toolStripMenuItemFileClose.Size = new System.Drawing.Size( 171, 22 );
			this.toolStripMenuItemFileClose.Text = "&Close";
			this.toolStripMenuItemFileClose.Click += new System.EventHandler( this.mnuFileClose_Click );
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size( 168, 6 );
			// 
			// toolStripMenuItemFileSave
			// 
			this.toolStripMenuItemFileSave.Name = "toolStripMenuItemFileSave";
			this.toolStripMenuItemFileSave.Size = new System.Drawing.Size( 171, 22 );
			this.toolStripMenuItemFileSave.Text = "&Save";
			this.toolStripMenuItemFileSave.Click += new System.EventHandler( this.mnuFileSave_Click );
			// 
			// toolStripMenuItemFileSaveAs
			// 
			this.toolStripMenuItemFileSaveAs.Name = "toolStripMenuItemFileSaveAs";
			this.toolStripMenuItemFileSaveAs.Size = new System.Drawing.Size( 171, 22 );
			this.toolStripMenuItemFileSaveAs.Text = "Save &As...";
			this.toolStripMenuItemFileSaveAs.Click += new System.EventHandler( this.mnuFileSaveAs_Click );
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size( 168, 6 );
			// 
			// toolStripMenuItemFilePrintPreview
			// 
			this.toolStripMenuItemFilePrintPreview.Name = "toolStripMenuItemFilePrintPreview";
			this.toolStripMenuItemFilePrintPreview.Size = new System.Drawing.Size( 171, 22 );
			this.toolStripMenuItemFilePrintPreview.Text = "Print pre&view";
			this.toolStripMenuItemFilePrintPreview.Click += new System.EventHandler( this.mnuFilePrintPreview_Click );
			// 
			// toolStripMenuItemFilePrint
			// 
			this.toolStripMenuItemFilePrint.Name = "toolStripMenuItemFilePrint";
			this.toolStripMenuItemFilePrint.Size = new System.Drawing.Size( 171, 22 );
			this.toolStripMenuItemFilePrint.Text = "&Print";
			this.toolStripMenuItemFilePrint.Click += new System.EventHandler( this.mnuFilePrint_Click );
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size( 168, 6 );
			// 
			// toolStripMenuItemFileExit
			// 
			this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
			this.toolStripMenuItemFileExit.Size = new System.Drawing.Size( 171, 22 );
			this.toolStripMenuItemFileExit.Text = "E&xit";
			this.toolStripMenuItemFileExit.Click += new System.EventHandler( this.mnuFileExit_Click );
			// 
			// toolStripMenuItemTools
			// 
			this.toolStripMenuItemTools.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemToolsModificationLog,
				this.toolStripMenuItemToolsViewProcurementStrategy,
				this.toolStripMenuItemToolsItemSearch} );
			this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
			this.toolStripMenuItemTools.Size = new System.Drawing.Size( 44, 20 );
			this.toolStripMenuItemTools.Text = "&Tools";
			// 
			// toolStripMenuItemToolsModificationLog
			// 
			this.toolStripMenuItemToolsModificationLog.Name = "toolStripMenuItemToolsModificationLog";
			this.toolStripMenuItemToolsModificationLog.Size = new System.Drawing.Size( 215, 22 );
			this.toolStripMenuItemToolsModificationLog.Text = "Modification &log";
			this.toolStripMenuItemToolsModificationLog.Click += new System.EventHandler( this.mnuToolsShowLog_Click );
			// 
			// toolStripMenuItemToolsViewProcurementStrategy
			// 
			this.toolStripMenuItemToolsViewProcurementStrategy.Name = "toolStripMenuItemToolsViewProcurementStrategy";
			this.toolStripMenuItemToolsViewProcurementStrategy.Size = new System.Drawing.Size( 215, 22 );
			this.toolStripMenuItemToolsViewProcurementStrategy.Text = "View procurement strategy";
			this.toolStripMenuItemToolsViewProcurementStrategy.Click += new System.EventHandler( this.toolStripMenuItemToolsViewProcurementStrategy_Click );
			// 
			// toolStripMenuItemToolsItemSearch
			// 
			this.toolStripMenuItemToolsItemSearch.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemToolsItemSearchNew,
				this.toolStripMenuItemToolsItemSearchDisplayLast} );
			this.toolStripMenuItemToolsItemSearch.Name = "toolStripMenuItemToolsItemSearch";
			this.toolStripMenuItemToolsItemSearch.Size = new System.Drawing.Size( 215, 22 );
			this.toolStripMenuItemToolsItemSearch.Text = "&Search";
			// 
			// toolStripMenuItemToolsItemSearchNew
			// 
			this.toolStripMenuItemToolsItemSearchNew.Name = "toolStripMenuItemToolsItemSearchNew";
			this.toolStripMenuItemToolsItemSearchNew.Size = new System.Drawing.Size( 209, 22 );
			this.toolStripMenuItemToolsItemSearchNew.Text = "&New search";
			this.toolStripMenuItemToolsItemSearchNew.Click += new System.EventHandler( this.mnuNewSearch_Click );
			// 
			// toolStripMenuItemToolsItemSearchDisplayLast
			// 
			this.toolStripMenuItemToolsItemSearchDisplayLast.Name = "toolStripMenuItemToolsItemSearchDisplayLast";
			this.toolStripMenuItemToolsItemSearchDisplayLast.Size = new System.Drawing.Size( 209, 22 );
			this.toolStripMenuItemToolsItemSearchDisplayLast.Text = "Display &last search results";
			this.toolStripMenuItemToolsItemSearchDisplayLast.Click += new System.EventHandler( this.mnuDisplaySearch_Click );
			// 
			// toolStripMenuItemHelp
			// 
			this.toolStripMenuItemHelp.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemHelpTopics,
				this.toolStripSeparator11,
				this.toolStripMenuItemHelpAbout} );
			this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			this.toolStripMenuItemHelp.Size = new System.Drawing.Size( 40, 20 );
			this.toolStripMenuItemHelp.Text = "&Help";
			// 
			// toolStripMenuItemHelpTopics
			// 
			this.toolStripMenuItemHelpTopics.Name = "toolStripMenuItemHelpTopics";
			this.toolStripMenuItemHelpTopics.Size = new System.Drawing.Size( 137, 22 );
			this.toolStripMenuItemHelpTopics.Text = "&Help topics";
			this.toolStripMenuItemHelpTopics.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.toolStripMenuItemHelpTopics.Click += new System.EventHandler( this.mnuHelpTopics_Click );
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size( 134, 6 );
			// 
			// toolStripMenuItemHelpAbout
			// 
			this.toolStripMenuItemHelpAbout.Name = "toolStripMenuItemHelpAbout";
			this.toolStripMenuItemHelpAbout.Size = new System.Drawing.Size( 137, 22 );
			this.toolStripMenuItemHelpAbout.Text = "&About";
			this.toolStripMenuItemHelpAbout.Click += new System.EventHandler( this.mnuHelpAbout_Click );
			// 
			// toolStripMenuItemDebug
			// 
			this.toolStripMenuItemDebug.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemDebugIndexSheet} );
			this.toolStripMenuItemDebug.Name = "toolStripMenuItemDebug";
			this.toolStripMenuItemDebug.Size = new System.Drawing.Size( 50, 20 );
			this.toolStripMenuItemDebug.Text = "Debug";
			this.toolStripMenuItemDebug.Visible = false;
			// 
			// toolStripMenuItemDebugIndexSheet
			// 
			this.toolStripMenuItemDebugIndexSheet.Name = "toolStripMenuItemDebugIndexSheet";
			this.toolStripMenuItemDebugIndexSheet.Size = new System.Drawing.Size( 175, 22 );
			this.toolStripMenuItemDebugIndexSheet.Text = "Index sheet visible";
			this.toolStripMenuItemDebugIndexSheet.Click += new System.EventHandler( this.mnuDebugIndexSheetVisible_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
			// 
			// toolStripBtnNew
			// 
			this.toolStripBtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnNew.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnNew.Image" ) ) );
			this.toolStripBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnNew.Name = "toolStripBtnNew";
			this.toolStripBtnNew.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnNew.Tag = "New";
			this.toolStripBtnNew.Text = "toolStripButton1";
			this.toolStripBtnNew.ToolTipText = "Create a new technical database or procurement stategy";
			this.toolStripBtnNew.Click += new System.EventHandler( this.toolStripBtnNew_Click );
			// 
			// toolStripBtnOpen
			// 
			this.toolStripBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnOpen.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnOpen.Image" ) ) );
			this.toolStripBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnOpen.Name = "toolStripBtnOpen";
			this.toolStripBtnOpen.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnOpen.Tag = "Open";
			this.toolStripBtnOpen.Text = "toolStripButton2";
			this.toolStripBtnOpen.ToolTipText = "Open an existing technical database or procurement strategy";
			this.toolStripBtnOpen.Click += new System.EventHandler( this.toolStripBtnOpen_Click );
			// 
			// toolStripBtnSave
			// 
			this.toolStripBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnSave.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnSave.Image" ) ) );
			this.toolStripBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnSave.Name = "toolStripBtnSave";
			this.toolStripBtnSave.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnSave.Tag = "Save";
			this.toolStripBtnSave.Text = "toolStripButton3";
			this.toolStripBtnSave.ToolTipText = "Save current database";
			this.toolStripBtnSave.Click += new System.EventHandler( this.toolStripBtnSave_Click );
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
			// 
			// toolStripBtnPrint
			// 
			this.toolStripBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPrint.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnPrint.Image" ) ) );
			this.toolStripBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnPrint.Name = "toolStripBtnPrint";
			this.toolStripBtnPrint.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnPrint.Tag = "Print";
			this.toolStripBtnPrint.Text = "toolStripButton4";
			this.toolStripBtnPrint.ToolTipText = "Print database tables";
			this.toolStripBtnPrint.Click += new System.EventHandler( this.toolStripBtnPrint_Click );
			// 
			// toolStripBtnPrintPreview
			// 
			this.toolStripBtnPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPrintPreview.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnPrintPreview.Image" ) ) );
			this.toolStripBtnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnPrintPreview.Name = "toolStripBtnPrintPreview";
			this.toolStripBtnPrintPreview.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnPrintPreview.Tag = "PrintPreview";
			this.toolStripBtnPrintPreview.Text = "toolStripButton5";
			this.toolStripBtnPrintPreview.ToolTipText = "Print preview database tables";
			this.toolStripBtnPrintPreview.Click += new System.EventHandler( this.toolStripBtnPrintPreview_Click );
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
			// 
			// toolStripBtnSearch
			// 
			this.toolStripBtnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnSearch.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnSearch.Image" ) ) );
			this.toolStripBtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnSearch.Name = "toolStripBtnSearch";
			this.toolStripBtnSearch.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnSearch.Tag = "Search";
			this.toolStripBtnSearch.Text = "toolStripButton6";
			this.toolStripBtnSearch.ToolTipText = "Search the database";
			this.toolStripBtnSearch.Click += new System.EventHandler( this.toolStripBtnSearch_Click );
			// 
			// toolStripBtnBack
			// 
			this.toolStripBtnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnBack.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnBack.Image" ) ) );
			this.toolStripBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnBack.Name = "toolStripBtnBack";
			this.toolStripBtnBack.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnBack.Tag = "Back";
			this.toolStripBtnBack.Text = "toolStripButton7";
			this.toolStripBtnBack.ToolTipText = "Display the results of the previous search";
			this.toolStripBtnBack.Click += new System.EventHandler( this.toolStripBtnBack_Click );
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
			// 
			// toolStripBtnLog
			// 
			this.toolStripBtnLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnLog.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnLog.Image" ) ) );
			this.toolStripBtnLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnLog.Name = "toolStripBtnLog";
			this.toolStripBtnLog.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnLog.Tag = "Log";
			this.toolStripBtnLog.Text = "toolStripButton8";
			this.toolStripBtnLog.ToolTipText = "View modification log";
			this.toolStripBtnLog.Click += new System.EventHandler( this.toolStripBtnLog_Click );
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add( this.panInputs );
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add( this.panTable );
			this.splitContainer1.Size = new System.Drawing.Size( 645, 518 );
			this.splitContainer1.SplitterDistance = 221;
			this.splitContainer1.TabIndex = 1;
			// 
			// panInputs
			// 
			this.panInputs.Controls.Add( this.panSeparator );
			this.panInputs.Controls.Add( this.lblDatabaseType );
			this.panInputs.Controls.Add( this.lblDatabaseVariant );
			this.panInputs.Controls.Add( this.chkAudit );
			this.panInputs.Controls.Add( this.lblScaleWidest );
			this.panInputs.Controls.Add( this.tbColumnWidth );
			this.panInputs.Controls.Add( this.lblScaleNarrowest );
			this.panInputs.Controls.Add( this.lblScale );
			this.panInputs.Controls.Add( this.gbTableSelect );
			this.panInputs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panInputs.Location = new System.Drawing.Point( 0, 0 );
			this.panInputs.Name = "panInputs";
			this.panInputs.Size = new System.Drawing.Size( 645, 221 );
			this.panInputs.TabIndex = 0;
			// 
			// panSeparator
			// 
			this.panSeparator.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) 
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panSeparator.Location = new System.Drawing.Point( 10, 39 );
			this.panSeparator.Name = "panSeparator";
			this.panSeparator.Size = new System.Drawing.Size( 623, 4 );
			this.panSeparator.TabIndex = 8;
			// 
			// lblDatabaseType
			// 
			this.lblDatabaseType.AutoSize = true;
			this.lblDatabaseType.Location = new System.Drawing.Point( 12, 17 );
			this.lblDatabaseType.Name = "lblDatabaseType";
			this.lblDatabaseType.Size = new System.Drawing.Size( 79, 13 );
			this.lblDatabaseType.TabIndex = 7;
			this.lblDatabaseType.Text = "Database type:";
			// 
			// lblDatabaseVariant
			// 
			this.lblDatabaseVariant.AutoSize = true;
			this.lblDatabaseVariant.Location = new System.Drawing.Point( 109, 17 );
			this.lblDatabaseVariant.Name = "lblDatabaseVariant";
			this.lblDatabaseVariant.Size = new System.Drawing.Size( 96, 13 );
			this.lblDatabaseVariant.TabIndex = 5;
			this.lblDatabaseVariant.Text = "lblDatabaseVariant";
			// 
			// chkAudit
			// 
			this.chkAudit.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.chkAudit.AutoSize = true;
			this.chkAudit.Location = new System.Drawing.Point( 500, 173 );
			this.chkAudit.Name = "chkAudit";
			this.chkAudit.Size = new System.Drawing.Size( 133, 17 );
			this.chkAudit.TabIndex = 6;
			this.chkAudit.Text = "Show audit information";
			this.chkAudit.UseVisualStyleBackColor = true;
			this.chkAudit.CheckedChanged += new System.EventHandler( this.chkAudit_CheckedChanged );
			// 
			// lblScaleWidest
			// 
			this.lblScaleWidest.AutoSize = true;
			this.lblScaleWidest.Location = new System.Drawing.Point( 234, 174 );
			this.lblScaleWidest.Name = "lblScaleWidest";
			this.lblScaleWidest.Size = new System.Drawing.Size( 36, 13 );
			this.lblScaleWidest.TabIndex = 4;
			this.lblScaleWidest.Text = "200 %";
			// 
			// tbColumnWidth
			// 
			this.tbColumnWidth.Location = new System.Drawing.Point( 85, 171 );
			this.tbColumnWidth.Maximum = 200;
			this.tbColumnWidth.Name = "tbColumnWidth";
			this.tbColumnWidth.Size = new System.Drawing.Size( 143, 45 );
			this.tbColumnWidth.TabIndex = 3;
			this.tbColumnWidth.TickFrequency = 50;
			this.tbColumnWidth.Value = 100;
			this.tbColumnWidth.ValueChanged += new System.EventHandler( this.tbColumnWidth_ValueChanged );
			// 
			// lblScaleNarrowest
			// 
			this.lblScaleNarrowest.AutoSize = true;
			this.lblScaleNarrowest.Location = new System.Drawing.Point( 66, 174 );
			this.lblScaleNarrowest.Name = "lblScaleNarrowest";
			this.lblScaleNarrowest.Size = new System.Drawing.Size( 13, 13 );
			this.lblScaleNarrowest.TabIndex = 2;
			this.lblScaleNarrowest.Text = "0";
			// 
			// lblScale
			// 
			this.lblScale.AutoSize = true;
			this.lblScale.Location = new System.Drawing.Point( 21, 174 );
			this.lblScale.Name = "lblScale";
			this.lblScale.Size = new System.Drawing.Size( 34, 13 );
			this.lblScale.TabIndex = 1;
			this.lblScale.Text = "Scale";
			// 
			// gbTableSelect
			// 
			this.gbTableSelect.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) 
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.gbTableSelect.Controls.Add( this.lblTableDescription );
			this.gbTableSelect.Controls.Add( this.lblComponentType );
			this.gbTableSelect.Controls.Add( this.lblItemType );
			this.gbTableSelect.Controls.Add( this.cboTableDescription );
			this.gbTableSelect.Controls.Add( this.cboComponentType );
			this.gbTableSelect.Controls.Add( this.cboItemType );
			this.gbTableSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbTableSelect.Location = new System.Drawing.Point( 10, 49 );
			this.gbTableSelect.Name = "gbTableSelect";
			this.gbTableSelect.Size = new System.Drawing.Size( 623, 112 );
			this.gbTableSelect.TabIndex = 0;
			this.gbTableSelect.TabStop = false;
			this.gbTableSelect.Text = "Select a table to edit";
			// 
			// lblTableDescription
			// 
			this.lblTableDescription.AutoSize = true;
			this.lblTableDescription.Location = new System.Drawing.Point( 15, 78 );
			this.lblTableDescription.Name = "lblTableDescription";
			this.lblTableDescription.Size = new System.Drawing.Size( 88, 13 );
			this.lblTableDescription.TabIndex = 4;
			this.lblTableDescription.Text = "Table description";
			// 
			// lblComponentType
			// 
			this.lblComponentType.AutoSize = true;
			this.lblComponentType.Location = new System.Drawing.Point( 16, 51 );
			this.lblComponentType.Name = "lblComponentType";
			this.lblComponentType.Size = new System.Drawing.Size( 84, 13 );
			this.lblComponentType.TabIndex = 2;
			this.lblComponentType.Text = "Component type";
			// 
			// lblItemType
			// 
			this.lblItemType.AutoSize = true;
			this.lblItemType.Location = new System.Drawing.Point( 16, 24 );
			this.lblItemType.Name = "lblItemType";
			this.lblItemType.Size = new System.Drawing.Size( 50, 13 );
			this.lblItemType.TabIndex = 0;
			this.lblItemType.Text = "Item type";
			// 
			// cboTableDescription
			// 
			this.cboTableDescription.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) 
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cboTableDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTableDescription.FormattingEnabled = true;
			this.cboTableDescription.Location = new System.Drawing.Point( 165, 75 );
			this.cboTableDescription.MaxDropDownItems = 24;
			this.cboTableDescription.Name = "cboTableDescription";
			this.cboTableDescription.Size = new System.Drawing.Size( 437, 21 );
			this.cboTableDescription.TabIndex = 5;
			this.cboTableDescription.SelectedIndexChanged += new System.EventHandler( this.cboTableDescription_SelectedIndexChanged );
			// 
			// cboComponentType
			// 
			this.cboComponentType.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) 
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cboComponentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboComponentType.FormattingEnabled = true;
			this.cboComponentType.Location = new System.Drawing.Point( 165, 48 );
			this.cboComponentType.MaxDropDownItems = 24;
			this.cboComponentType.Name = "cboComponentType";
			this.cboComponentType.Size = new System.Drawing.Size( 437, 21 );
			this.cboComponentType.TabIndex = 3;
			this.cboComponentType.SelectedIndexChanged += new System.EventHandler( this.cboComponentType_SelectedIndexChanged );
			// 
			// cboItemType
			// 
			this.cboItemType.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) 
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cboItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboItemType.FormattingEnabled = true;
			this.cboItemType.Location = new System.Drawing.Point( 165, 21 );
			this.cboItemType.MaxDropDownItems = 24;
			this.cboItemType.Name = "cboItemType";
			this.cboItemType.Size = new System.Drawing.Size( 437, 21 );
			this.cboItemType.TabIndex = 1;
			this.cboItemType.SelectedIndexChanged += new System.EventHandler( this.cboItemType_SelectedIndexChanged );
			// 
			// panTable
			// 
			this.panTable.Controls.Add( this.fpsTable );
			this.panTable.Controls.Add( this.fpsIndex );
			this.panTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panTable.Location = new System.Drawing.Point( 0, 0 );
			this.panTable.Name = "panTable";
			this.panTable.Size = new System.Drawing.Size( 645, 293 );
			this.panTable.TabIndex = 4;
			// 
			// fpsTable
			// 
			this.fpsTable.AccessibleDescription = "";
			this.fpsTable.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.fpsTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpsTable.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection( "BackwardLineButton,ThumbTrack,ForwardLineButton" );
			this.fpsTable.HorizontalScrollBar.Name = "";
			this.fpsTable.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			this.fpsTable.HorizontalScrollBar.TabIndex = 7;
			this.fpsTable.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsTable.Location = new System.Drawing.Point( 0, 0 );
			this.fpsTable.Name = "fpsTable";
			this.fpsTable.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.fpsTable.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpsTable.Sheets.AddRange( new FarPoint.Win.Spread.SheetView[] {
				this.fpsTable_tables1} );
			this.fpsTable.Size = new System.Drawing.Size( 645, 293 );
			this.fpsTable.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpsTable.TabIndex = 0;
			this.fpsTable.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection( "BackwardLineButton,ThumbTrack,ForwardLineButton" );
			this.fpsTable.VerticalScrollBar.Name = "";
			this.fpsTable.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			this.fpsTable.VerticalScrollBar.TabIndex = 6;
			this.fpsTable.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsTable.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler( this.fpsTable_SelectionChanged );
			this.fpsTable.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler( this.fpsTable_EditChange );
			this.fpsTable.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler( this.fpsTable_ClipboardPasting );
			this.fpsTable.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler( this.fpsTable_ColumnWidthChanged );
			this.fpsTable.Change += new FarPoint.Win.Spread.ChangeEventHandler( this.fpsTable_Change );
			this.fpsTable.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler( this.fpsTable_EnterCell );
			this.fpsTable.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler( this.fpsTable_ComboCloseUp );
			// 
			// fpsTable_tables1
			// 
			this.fpsTable_tables1.Reset();
			this.fpsTable_tables1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpsTable_tables1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsTable_tables1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
			this.fpsTable_tables1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.fpsTable_tables1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpsTable_tables1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.fpsTable_tables1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.fpsTable_tables1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.fpsTable_tables1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.fpsTable_tables1.SheetCornerStyle.Parent = "CornerDefault";
			this.fpsTable_tables1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// fpsIndex
			// 
			this.fpsIndex.AccessibleDescription = "";
			this.fpsIndex.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.fpsIndex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpsIndex.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection( "BackwardLineButton,ThumbTrack,ForwardLineButton" );
			this.fpsIndex.HorizontalScrollBar.Name = "";
			this.fpsIndex.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
			this.fpsIndex.HorizontalScrollBar.TabIndex = 5;
			this.fpsIndex.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsIndex.Location = new System.Drawing.Point( 0, 0 );
			this.fpsIndex.Name = "fpsIndex";
			this.fpsIndex.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.fpsIndex.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpsIndex.Sheets.AddRange( new FarPoint.Win.Spread.SheetView[] {
				this.fpsIndex_tables1} );
			this.fpsIndex.Size = new System.Drawing.Size( 645, 293 );
			this.fpsIndex.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpsIndex.TabIndex = 1;
			this.fpsIndex.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection( "BackwardLineButton,ThumbTrack,ForwardLineButton" );
			this.fpsIndex.VerticalScrollBar.Name = "";
			this.fpsIndex.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
			this.fpsIndex.VerticalScrollBar.TabIndex = 6;
			this.fpsIndex.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// fpsIndex_tables1
			// 
			this.fpsIndex_tables1.Reset();
			this.fpsIndex_tables1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpsIndex_tables1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsIndex_tables1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
			this.fpsIndex_tables1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.fpsIndex_tables1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpsIndex_tables1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.fpsIndex_tables1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.fpsIndex_tables1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.fpsIndex_tables1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.fpsIndex_tables1.SheetCornerStyle.Parent = "CornerDefault";
			this.fpsIndex_tables1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// panMatches
			// 
			this.panMatches.AutoScroll = true;
			this.panMatches.Controls.Add( this.pbarSearch );
			this.panMatches.Controls.Add( this.lblSearching );
			this.panMatches.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panMatches.Location = new System.Drawing.Point( 0, 0 );
			this.panMatches.Name = "panMatches";
			this.panMatches.Size = new System.Drawing.Size( 645, 518 );
			this.panMatches.TabIndex = 2;
			// 
			// pbarSearch
			// 
			this.pbarSearch.Location = new System.Drawing.Point( 24, 57 );
			this.pbarSearch.Name = "pbarSearch";
			this.pbarSearch.Size = new System.Drawing.Size( 464, 12 );
			this.pbarSearch.TabIndex = 1;
			// 
			// lblSearching
			// 
			this.lblSearching.AutoSize = true;
			this.lblSearching.Location = new System.Drawing.Point( 25, 33 );
			this.lblSearching.Name = "lblSearching";
			this.lblSearching.Size = new System.Drawing.Size( 64, 13 );
			this.lblSearching.TabIndex = 0;
			this.lblSearching.Text = "Searching...";
			// 
			// imgToolbar
			// 
			this.imgToolbar.ImageStream = ( ( System.Windows.Forms.ImageListStreamer ) ( resources.GetObject( "imgToolbar.ImageStream" ) ) );
			this.imgToolbar.TransparentColor = System.Drawing.Color.Magenta;
			this.imgToolbar.Images.SetKeyName( 0, "" );
			this.imgToolbar.Images.SetKeyName( 1, "" );
			this.imgToolbar.Images.SetKeyName( 2, "" );
			this.imgToolbar.Images.SetKeyName( 3, "" );
			this.imgToolbar.Images.SetKeyName( 4, "" );
			this.imgToolbar.Images.SetKeyName( 5, "" );
			this.imgToolbar.Images.SetKeyName( 6, "" );
			this.imgToolbar.Images.SetKeyName( 7, "" );
			this.imgToolbar.Images.SetKeyName( 8, "ViewProcurementStrategy.ico" );
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add( this.statusStrip1 );
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.AutoScroll = true;
			this.toolStripContainer1.ContentPanel.Controls.Add( this.splitContainer1 );
			this.toolStripContainer1.ContentPanel.Controls.Add( this.panMatches );
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size( 645, 518 );
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point( 0, 0 );
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.Size = new System.Drawing.Size( 645, 589 );
			this.toolStripContainer1.TabIndex = 4;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add( this.menuStrip1 );
			this.toolStripContainer1.TopToolStripPanel.Controls.Add( this.toolStrip1 );
			// 
			// statusStrip1
			// 
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabelLastEdited} );
			this.statusStrip1.Location = new System.Drawing.Point( 0, 0 );
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size( 645, 22 );
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabelLastEdited
			// 
			this.toolStripStatusLabelLastEdited.Name = "toolStripStatusLabelLastEdited";
			this.toolStripStatusLabelLastEdited.Size = new System.Drawing.Size( 153, 17 );
			this.toolStripStatusLabelLastEdited.Text = "toolStripStatusLabelLastEdited";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripBtnNew,
				this.toolStripBtnOpen,
				this.toolStripBtnSave,
				this.toolStripSeparator8,
				this.toolStripBtnPrint,
				this.toolStripBtnPrintPreview,
				this.toolStripSeparator9,
				this.toolStripBtnSearch,
				this.toolStripBtnBack,
				this.toolStripSeparator10,
				this.toolStripBtnLog,
				this.toolStripBtnViewProcurementStrategy} );
			this.toolStrip1.Location = new System.Drawing.Point( 3, 24 );
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size( 228, 25 );
			this.toolStrip1.TabIndex = 1;
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size( 6, 25 );
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size( 6, 25 );
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size( 6, 25 );
			// 
			// toolStripBtnViewProcurementStrategy
			// 
			this.toolStripBtnViewProcurementStrategy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnViewProcurementStrategy.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "toolStripBtnViewProcurementStrategy.Image" ) ) );
			this.toolStripBtnViewProcurementStrategy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnViewProcurementStrategy.Name = "toolStripBtnViewProcurementStrategy";
			this.toolStripBtnViewProcurementStrategy.Size = new System.Drawing.Size( 23, 22 );
			this.toolStripBtnViewProcurementStrategy.Text = "toolStripButton1";
			this.toolStripBtnViewProcurementStrategy.ToolTipText = "View procurement strategy";
			this.toolStripBtnViewProcurementStrategy.Click += new System.EventHandler( this.toolStripBtnViewProcurementStrategy_Click );
			// 
			// tmrTimer
			// 
			this.tmrTimer.Interval = 1000;
			this.tmrTimer.Tick += new System.EventHandler( this.tmrTimer_Tick );
			// 
			// frmMain
			// 
			this.ClientSize = new System.Drawing.Size( 645, 589 );
			this.Controls.Add( this.toolStripContainer1 );
			this.Icon = ( ( System.Drawing.Icon ) ( resources.GetObject( "$this.Icon" ) ) );
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size( 600, 600 );
			this.Name = "frmMain";
			this.Text = "Form1";
			this.Load += new System.EventHandler( this.frmMain_Load );
			this.menuStrip1.ResumeLayout( false );
			this.menuStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout( false );
			this.splitContainer1.Panel2.ResumeLayout( false );
			this.splitContainer1.ResumeLayout( false );
			this.panInputs.ResumeLayout( false );
			this.panInputs.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this.tbColumnWidth ) ).EndInit();
			this.gbTableSelect.ResumeLayout( false );
			this.gbTableSelect.PerformLayout();
			this.panTable.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize ) ( this.fpsTable ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.fpsTable_tables1 ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.fpsIndex ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.fpsIndex_tables1 ) ).EndInit();
			this.panMatches.ResumeLayout( false );
			this.panMatches.PerformLayout();
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout( false );
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout( false );
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout( false );
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout( false );
			this.toolStripContainer1.PerformLayout();
			this.statusStrip1.ResumeLayout( false );
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout( false );
			this.toolStrip1.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		#region App Form  stuff
		// used by the UI and the elements need to be placed here - go to the design
		// view of the UI form to see what these do and click the little button to set what you want
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileNew;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFilePrintPreview;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFilePrint;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTools;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolsModificationLog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolsItemSearch;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolsItemSearchNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolsItemSearchDisplayLast;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpTopics;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDebug;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDebugIndexSheet;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ImageList imgToolbar;
		
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripBtnNew;
        private System.Windows.Forms.ToolStripButton toolStripBtnOpen;
		private System.Windows.Forms.ToolStripButton toolStripBtnSave;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripBtnPrint;
		private System.Windows.Forms.ToolStripButton toolStripBtnPrintPreview;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripBtnSearch;
		private System.Windows.Forms.ToolStripButton toolStripBtnBack;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStripBtnLog;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileOpen;
        
        private System.Windows.Forms.Panel panInputs;
        private System.Windows.Forms.CheckBox chkAudit;
        private System.Windows.Forms.Label lblScaleWidest;
        private System.Windows.Forms.TrackBar tbColumnWidth;
        private System.Windows.Forms.Label lblScaleNarrowest;
        private System.Windows.Forms.Label lblScale;
		private RalnoTo.Questor.CoreUI.FixedGroupBox gbTableSelect;
        private System.Windows.Forms.Label lblTableDescription;
        private System.Windows.Forms.Label lblComponentType;
        private System.Windows.Forms.Label lblItemType;
        private System.Windows.Forms.ComboBox cboTableDescription;
		private System.Windows.Forms.ComboBox cboComponentType;
		private System.Windows.Forms.ComboBox cboItemType;
        private System.Windows.Forms.Panel panMatches;
        private System.Windows.Forms.ProgressBar pbarSearch;
        private System.Windows.Forms.Label lblSearching;
        private System.Windows.Forms.Panel panTable;
		private FpSpread fpsTable;
		private SheetView fpsTable_tables1;
		private FpSpread fpsIndex;
		private SheetView fpsIndex_tables1;

		private ToolStripContainer toolStripContainer1;
        private Label lblDatabaseVariant;
		private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripSeparator toolStripSeparator10;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabelLastEdited;
        private ToolStripSeparator toolStripSeparator11;
        private Panel panSeparator;
    private Label lblDatabaseType;
    private Timer tmrTimer;
    private ToolStripMenuItem toolStripMenuItemToolsViewProcurementStrategy;
    private ToolStripButton toolStripBtnViewProcurementStrategy;
    /// <summary>
    /// control
    /// </summary>
    private System.ComponentModel.IContainer components;

    #endregion
	
}
}
