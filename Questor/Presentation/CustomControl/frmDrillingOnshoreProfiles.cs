using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using static RalnoTo.Questor.Domain.Component.ProductionProfile;

namespace RalnoTo.Questor.Presentation.CustomControl
{

	/// <summary>
	/// Dialog for editing the per-well onshore drilling profiles.
	/// </summary>
	internal class frmDrillingOnshoreProfiles : frmProjectNotesDialog
	{
		#region private data

		/// <summary>
		/// Column indices shared by the main and the totals sheet. Each combo column (well type,
		/// profile type, drill rig, completion rig, completion type) has a narrow column directly
		/// to its left whose cell type records the lock state of the combo value; ToggleCellLock,
		/// LockList and the lock menu reach it as Col - 1, so each pair must stay adjacent.
		/// </summary>
		private const int cWellNo		= 0;
		private const int cWellTypeLocked	= 1;
		private const int cWellType		= 2;
		private const int cTVD			= 3;
		private const int cKickOff		= 4;
		private const int cHorizDisp	= 5;
		private const int cProfileTypeLocked = 6;
		private const int cProfileType	= 7;
		private const int cHorizSection	= 8;
		private const int cMeasuredDepth = 9;
		private const int cMaxDeviation = 10;
		private const int cDrillRigLocked = 11;
		private const int cDrillRig		= 12;
		private const int cCompRigLocked = 13;
		private const int cCompRig		= 14;
		private const int cCompTypeLocked = 15;
		private const int cCompType		= 16;
		/// <summary>
		/// cPDDays holds the "DrillingDays" property and cPCDays the "CompletionDays" property,
		/// both read and written in QUnitID.Time_Weeks. As spreadsheet letters they are R and S
		/// (index 17 and 18), which the duration total formula in RefreshList sums; cMeasuredDepth
		/// is letter J (index 9).
		/// </summary>
		private const int cPDDays		= 17;
		private const int cPCDays		= 18;

		// All well titles
		const String cWellNoTitle_en = " Well";
		/// <summary>
		/// SplitTitle breaks each title at its first space into the two title rows; " Well" starts
		/// with a space, so its first row is empty and "Well" goes in the second.
		/// </summary>
		const String cWellTypeTitle_en = "Well type";
		/// <summary>
		/// Besides being a column title, "TVD" is the property name read from every well through
		/// drp[cTVDTitle_en], so changing this text changes which property is used.
		/// </summary>
		const String cTVDTitle_en = "TVD";
		const String cKickOffTitle_en = "Kick off";
		const String cHorizDispTitle_en = "Horizontal shift";
		const String cProfileTypeTitle_en = "Profile type";
		const String cHorizSectionTitle_en = "Horizontal section";
		const String cMeasuredDepthTitle_en = "Measured depth";
		const String cMaxDeviationTitle_en = "Max. dev.";
		const String cDrillingRigTitle_en = "DrillingOnshore Rig";
		const String cCompletionRigTitle_en = "Complet. Rig";
		const String cCompletionTypeTitle_en = "Completion Type";

		//Well Types
		const string cWT_P_en				= "Production";
		/// <summary>
		/// These short texts are the well type combo items; WellTypeEnum maps them back to the enum
		/// by exact, case-sensitive match, and RefreshList compares cell text with them to grey out
		/// columns, so a text change must be made in all three places at once.
		/// </summary>
		const string cWT_P_GL_en			= "Prod. GL";
		const string cWT_P_PUMP_en			= "Prod. Pump.";
		const string cWT_W_en				= "Water Inj.";
		const string cWT_G_en				= "Gas Inj.";
		const string cWT_E_en				= "Exploration";
		const string cWT_A_en				= "Appraisal";
		const string cWT_H_en				= "Prod. host";
		const string cWT_M_en				= "Prod. multi.";
		const string cWT_D_en				= "Disposal";

		const string cWT_P_L_en				= "Production";
		const string cWT_P_GL_L_en			= "Production ( gas lift )";
		const string cWT_P_PUMP_L_en		= "Production ( pumped )";
		const string cWT_W_L_en				= "Water injection";
		const string cWT_G_L_en				= "Gas injection";
		const string cWT_H_L_en				= "Production host";
		const string cWT_M_L_en				= "Production multilateral";
		const string cWT_D_L_en				= "Disposal";

		//Profile Types
		const string cPT_BD_en				= "BD";
		/// <summary>
		/// Profile combo items; ProfileTypeEnum maps them back by exact text, and any other text
		/// becomes build-and-hold.
		/// </summary>
		const string cPT_BH_en				= "BH";
		const string cPT_HTVD_en			= "HTVD";
		const string cPT_V_en				= "Vertical";

		const string cPT_BD_L_en			= "Build and drop";
		const string cPT_BH_L_en			= "Build and hold";
		const string cPT_HTVD_L_en			= "Horizontal at true vertical depth";
		const string cPT_V_L_en				= "Vertical";

		//Rig Classes
		const string cRC_A_en				= "A";
		/// <summary>
		/// One-letter rig classes used as the items of both rig combos. When a rig cell has no
		/// value, WriteList passes an empty string to RigClassEnum, which falls back to ClassA.
		/// </summary>
		const string cRC_B_en				= "B";
		const string cRC_C_en				= "C";
		const string cRC_D_en				= "D";
		const string cRC_E_en				= "E";

		const string cRC_A_L_en				= "A-class";
		const string cRC_B_L_en				= "B-class";
		const string cRC_C_L_en				= "C-class";
		const string cRC_D_L_en				= "D-class";
		const string cRC_E_L_en				= "E-class";

		#endregion
		
		#region Constructor(s)

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="drillingOnshore">Drilling component.</param>
		public frmDrillingOnshoreProfiles(DrillingOnshore drillingOnshore)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Stored first because everything below, including DimensionSheet, reads the component
			// through this field.
			_DrillingOnshore = drillingOnshore;

			// The multilateral count combo is filled with keys and values 0 to 4 only when it has
			// no items yet.
			if (!qvalcboMultis.HasItems)
			{
				ListDictionary dicEnums = new ListDictionary();
				for (int i = 0; i < 5; ++i)
				{
					dicEnums.Add(i, i);
				}
				qvalcboMultis.Items = dicEnums;
			}
			// Binds the combo to MultiLateralsPerHost; ChangeCell reads that property to decide
			// how many multilaterals a host well should get.
			qvalcboMultis.QValue = _DrillingOnshore.Properties["MultiLateralsPerHost"];
			var wellType = (DrillingOnshoreProductionType)_DrillingOnshore.Properties["ProductionWellType2"].ToInt();
			// Computed before DimensionSheet because RefreshList shows exploration wells with this
			// string and uses it as a combo item.
			_explorationAppraisalDisplayString = DrillingOnshore.ExplorationAppraisalDisplayString(wellType);

			// Builds both sheets; it needs _DrillingOnshore and
			// _explorationAppraisalDisplayString, so it must stay the last step of the
			// constructor.
			DimensionSheet();
		}

		#endregion
		
		#region OnPaint & Dispose
		/// <summary>
		/// Releases the designer container only on an explicit dispose; the base class does the
		/// rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			//Clean up corresponding to constructor logic
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose (disposing);
		}
		#endregion
		#region Conversion to and from string representations to allow display in spread in UI language
		/// <summary>
		/// Enum to combo text. An unknown value shows "BH", the same value ProfileTypeEnum returns
		/// for unknown text, so an unknown profile is stored back as build-and-hold after the next
		/// WriteList.
		/// </summary>
		private string ProfileTypeStringEn(DrillingProfileType dpt)
		{
			switch (dpt)
			{
				case DrillingProfileType.BuildAndDrop:
					return cPT_BD_en;
				case DrillingProfileType.BuildAndHold:
					return cPT_BH_en;
				case DrillingProfileType.HorizontalAtTVD:
					return cPT_HTVD_en;
				case DrillingProfileType.Vertical:
					return cPT_V_en;
				default:
					return cPT_BH_en;
			}
		}
		
		/// <summary>
		/// Inverse of ProfileTypeStringEn, used by WriteList; the switch matches the exact combo
		/// text.
		/// </summary>
		private int ProfileTypeEnum(string dpt)
		{
			switch (dpt)
			{
				case cPT_BD_en:
					return (int)DrillingProfileType.BuildAndDrop;
				case cPT_BH_en:
					return (int)DrillingProfileType.BuildAndHold;
				case cPT_HTVD_en:
					return (int)DrillingProfileType.HorizontalAtTVD;
				case cPT_V_en:
					return (int)DrillingProfileType.Vertical;
				default:
					return (int)DrillingProfileType.BuildAndHold;
			}

		}

		/// <summary>
		/// Exploration wells are shown with the string computed in the constructor instead of a
		/// fixed text; WellTypeEnum accepts both "Exploration" and "Appraisal" for the return trip.
		/// Unknown values show as production.
		/// </summary>
		private string WellTypeStringEn(DrillingWellType dwt)
		{
			switch (dwt)
			{
				case DrillingWellType.Production:
					return cWT_P_en;
				case DrillingWellType.WaterInjection:
					return cWT_W_en;
				case DrillingWellType.GasInjection:
					return cWT_G_en;
				case DrillingWellType.Exploration:
					return _explorationAppraisalDisplayString;
				case DrillingWellType.ProductionHost:
					return cWT_H_en;
				case DrillingWellType.ProductionMultilateral:
					return cWT_M_en;
				case DrillingWellType.Disposal:
					return cWT_D_en;
				default:
					return cWT_P_en;
			}
		}
		/// <summary>
		/// Text to well type for WriteList and SumUpWellTypes. Any unlisted text, the empty string
		/// included, becomes Production, so a blank well type cell is written back as a production
		/// well.
		/// </summary>
		private int WellTypeEnum(string dwt)
		{
			switch (dwt)
			{
				case cWT_P_en:
					return (int)DrillingWellType.Production;
				case cWT_W_en:
					return (int)DrillingWellType.WaterInjection;
				case cWT_G_en:
					return (int)DrillingWellType.GasInjection;
				case cWT_E_en:
				case cWT_A_en:
					return (int)DrillingWellType.Exploration;
				case cWT_H_en:
					return (int)DrillingWellType.ProductionHost;
				case cWT_M_en:
					return (int)DrillingWellType.ProductionMultilateral;
				case cWT_D_en:
					return (int)DrillingWellType.Disposal;
				default:
					return (int)DrillingWellType.Production;
			}
		}

		/// <summary>
		/// Enum to the one-letter combo text; unknown classes show as "A".
		/// </summary>
		private string RigClassStringEn(DrillingOnshoreRigClass drc)
		{
			switch (drc)
			{
				case DrillingOnshoreRigClass.ClassA:
					return cRC_A_en;
				case DrillingOnshoreRigClass.ClassB:
					return cRC_B_en;
				case DrillingOnshoreRigClass.ClassC:
					return cRC_C_en;
				case DrillingOnshoreRigClass.ClassD:
					return cRC_D_en;
				case DrillingOnshoreRigClass.ClassE:
					return cRC_E_en;
				default:
					return cRC_A_en;
			}
		}
		/// <summary>
		/// Inverse of RigClassStringEn for WriteList; unknown or empty text becomes ClassA.
		/// </summary>
		private int RigClassEnum(string drct)
		{
			switch (drct)
			{
				case cRC_A_en:
					return (int)DrillingOnshoreRigClass.ClassA;
				case cRC_B_en:
					return (int)DrillingOnshoreRigClass.ClassB;
				case cRC_C_en:
					return (int)DrillingOnshoreRigClass.ClassC;
				case cRC_D_en:
					return (int)DrillingOnshoreRigClass.ClassD;
				case cRC_E_en:
					return (int)DrillingOnshoreRigClass.ClassE;
				default:
					return (int)DrillingOnshoreRigClass.ClassA;
			}
		}

		private string CompletionTypeStringEn (DrillingCompletionType DrillCompletionType)
		{
			// Short completion type text comes from ListsUI; CompletionTypeEnum below is the
			// reverse used by WriteList, and CompletionTypeFullStringEn supplies the long form for
			// the tooltip.
			return ListsUI.DrillingCompletionTypeStringEn((DrillingCompletionType)DrillCompletionType);
		}

		private int CompletionTypeEnum(string DrillCompletionType)
		{
			return (int)ListsUI.CompletionTypeEnum(DrillCompletionType);
		}
		
		private string CompletionTypeFullStringEn(DrillingCompletionType DrillCompletionType)
		{
			return ListsUI.DrillingCompletionTypeFullStringEn((DrillingCompletionType)DrillCompletionType);
		}
		
		#endregion

		#region private methods

		#region Apply styles to the spread
		/// <summary> Defines the styles used in the spread. </summary>
		private void ApplyStyles()
		{
			// Title cell style.
			NamedStyle styleTitle = new NamedStyle("Titles");

			// Named styles are registered on the spreads and applied to cells by name through
			// ParentStyleName, so the names here must match the literals used in RefreshList and
			// ToggleCellLock. Title style is spread-locked so titles cannot be typed over.
			styleTitle.BackColor = Color.Gainsboro;
			styleTitle.ForeColor = Color.Black;
			styleTitle.Locked	= true;
            styleTitle.Font = new Font("SansSerif", 8F);
			styleTitle.HorizontalAlignment = CellHorizontalAlignment.Center ;
			styleTitle.VerticalAlignment = CellVerticalAlignment.Center ;
			styleTitle.Border = _lbLeftRight;						
			fpDrill.NamedStyles.Add(styleTitle);
			fpDrillTotal.NamedStyles.Add(styleTitle);
				
			//unLocked
			NamedStyle styleUnlocked = new NamedStyle("UnLocked");
			styleUnlocked.BackColor = Color.White;
			styleUnlocked.ForeColor = Color.Blue;
			styleUnlocked.Locked = false;
            styleUnlocked.Font = new Font("SansSerif", 8F);
			styleUnlocked.HorizontalAlignment = CellHorizontalAlignment.Right ;
			styleUnlocked.VerticalAlignment = CellVerticalAlignment.Center ;
			fpDrill.NamedStyles.Add(styleUnlocked);
		
			//Locked
			NamedStyle styleLocked = new NamedStyle("Locked");
			// "Locked" differs from "UnLocked" only by the bold font; Locked = false keeps the
			// cell editable. It marks a property whose value is locked in the model, not a
			// protected spread cell.
			styleLocked.BackColor = Color.White;
			styleLocked.ForeColor = Color.Blue;
			styleLocked.Locked = false;
			styleLocked.Font = new Font("SansSerif", 8F, FontStyle.Bold);
			styleLocked.HorizontalAlignment = CellHorizontalAlignment.Right ;
			styleLocked.VerticalAlignment = CellVerticalAlignment.Center ;
			fpDrill.NamedStyles.Add(styleLocked);
			fpDrillTotal.NamedStyles.Add(styleLocked);
			
			//Totals
			NamedStyle styleTotal = new NamedStyle("Totals");
			styleTotal.BackColor = Color.White;
			styleTotal.ForeColor = Color.Black;
			styleTotal.Locked = false;
			styleTotal.Font = new Font("SansSerif", 8F, FontStyle.Bold);
			styleTotal.HorizontalAlignment = CellHorizontalAlignment.Center ;
			styleTotal.VerticalAlignment = CellVerticalAlignment.Center ;
			fpDrill.NamedStyles.Add(styleTotal);
			fpDrillTotal.NamedStyles.Add(styleTotal);
			
			// Cells with combobox - Unlocked
			NamedStyle styleComboUnlocked = new NamedStyle("ComboUnlocked");
			styleComboUnlocked.BackColor = Color.White;
			styleComboUnlocked.ForeColor = Color.Blue;
			styleComboUnlocked.Locked = false;
			styleComboUnlocked.Font = new Font("SansSerif", 8F);
			styleComboUnlocked.HorizontalAlignment = CellHorizontalAlignment.Center ;
			styleComboUnlocked.VerticalAlignment = CellVerticalAlignment.Center ;
			fpDrill.NamedStyles.Add(styleComboUnlocked);
			
			// Cells with combobox - Locked
			NamedStyle styleComboLocked = new NamedStyle("ComboLocked");
			styleComboLocked.BackColor = Color.White;
			styleComboLocked.ForeColor = Color.Blue;
			styleComboLocked.Locked = false;
			styleComboLocked.Font = new Font("SansSerif", 8F, FontStyle.Bold);
			styleComboLocked.HorizontalAlignment = CellHorizontalAlignment.Center ;
			styleComboLocked.VerticalAlignment = CellVerticalAlignment.Center ;
			fpDrill.NamedStyles.Add(styleComboLocked);
			
			//  Empty (too small col width to diplay text
			NamedStyle styleEmpty = new NamedStyle("Empty");
			// Text and background share one colour so any value in a cell that does not apply to a
			// well type is hidden; RefreshList assigns it for those cells.
			styleEmpty.BackColor = Color.Gainsboro;
			styleEmpty.ForeColor = Color.Gainsboro;
			styleEmpty.Locked = true;
			styleEmpty.HorizontalAlignment = CellHorizontalAlignment.Center ;
			styleEmpty.VerticalAlignment = CellVerticalAlignment.Center ;
			fpDrill.NamedStyles.Add(styleEmpty);

			// Spread-locked, so the lock indicator cells of the completion rig and completion type
			// columns cannot be edited directly.
			NamedStyle styleForbidChange = new NamedStyle("ForbidChange");
			styleForbidChange.BackColor = Color.White;
			styleForbidChange.ForeColor = Color.Black;
			styleForbidChange.Locked = true;
			styleForbidChange.HorizontalAlignment = CellHorizontalAlignment.Center;
			styleForbidChange.VerticalAlignment = CellVerticalAlignment.Center;
			fpDrill.NamedStyles.Add(styleForbidChange);

			// Number cells for totals.
			_ctUnlocked.DecimalPlaces = 0;
			_ctUnlocked.Separator = ",";
			_ctUnlocked.ShowSeparator = true;
			// 'highlight down readings with image behind number cell
			_ctUnlocked.BackgroundImage = null;
			_ctTotals.DecimalPlaces = 0;
			_ctTotals.Separator = ",";
			_ctTotals.ShowSeparator = true;
			_ctTotals.BackgroundImage = null;
			// The locked number types carry a background image from imgDR to mark locked values.
			// Elsewhere lock state is read by comparing a cell's CellType reference with _ctLocked
			// or _ct1DpLocked, so these instances must stay the ones assigned to cells and must
			// not be replaced by copies.
			_ctLocked.DecimalPlaces = 0;
			_ctLocked.Separator = ",";
			_ctLocked.ShowSeparator = true;
			_ctLocked.BackgroundImage = new FarPoint.Win.Picture(imgDR.Images[0]);
			
			_ctWarning.DecimalPlaces = 0;
			_ctWarning.Separator = ",";
			_ctWarning.ShowSeparator = true;
			_ctWarning.BackgroundImage =  new FarPoint.Win.Picture(imgDR.Images[2]);
			_ctCritical.DecimalPlaces = 0;
			_ctCritical.Separator = ",";
			_ctCritical.ShowSeparator = true;
			_ctCritical.BackgroundImage = new FarPoint.Win.Picture(imgDR.Images[1]);
			// One-decimal number types for the two duration columns; LockList tests the duration
			// columns against _ct1DpLocked, not _ctLocked.
			_ct1DpUnlocked.DecimalPlaces = 1;
			_ct1DpUnlocked.Separator = ",";
			_ct1DpUnlocked.ShowSeparator = true;
			_ct1DpUnlocked.BackgroundImage = null;
			_ct1DpLocked.DecimalPlaces = 1;
			_ct1DpLocked.Separator = ",";
			_ct1DpLocked.ShowSeparator = true;
			_ct1DpLocked.BackgroundImage = new FarPoint.Win.Picture(imgDR.Images[0]);


			// Typing into a cell replaces its content instead of appending to it.
			fpDrill.EditModeReplace = true;
		}
		#endregion

		#region Split title to two rows
		/// <summary>
		/// Writes one title over rows 0 and 1 of the main or the totals sheet. Example: "Horizontal
		/// section" gives "Horizontal" and "section", "Max. dev." gives "Max." and "dev."; a title
		/// without a space fills row 0 and leaves row 1 empty.
		/// </summary>
		private void SplitTitle(int Col, string title, bool total)
		{
			int pos = title.IndexOf(" ");
			string title1 = title;
			string title2 = "";
			if (pos != -1) 
			{
				title1 = title.Substring(0, pos);
				title2 = title.Substring(pos+1,title.Length-pos-1);
			}
			if (total) 
			{
				DrillSheetTotal.Cells[0, Col].Value = title1;
				DrillSheetTotal.Cells[1, Col].Value = title2;
			} 
			else 
			{
				DrillSheet.Cells[0, Col].Value = title1;
				DrillSheet.Cells[1, Col].Value = title2;
			}
		}
		#endregion

		#region Init sheet - display units
		private void DisplayUnits()
		{
			// The first well's QValues act as unit holders for whole columns: RefreshList converts
			// every row into their unit IDs and the unit menu changes their units. This needs at
			// least one well, which RemoveWell keeps.
			DrillingPerWellOnshore drill =
				(DrillingPerWellOnshore)_DrillingOnshore.SubProject.SubComponents[0];
				// cTVDTitle_en is the property name here as well as the column title.
				_qvalTVD = drill.Properties[cTVDTitle_en];
				_qvalKO = drill.Properties["KickOff"];
				_qvalHD = drill.Properties["HorizontalDisplacement"];
				_qvalHS = drill.Properties["HorizontalSection"];
				_qvalMDep = drill.Properties["MeasuredDepth"];

			lblUnitTVD.BackColor = Color.Gainsboro;
			// The label texts show the current unit abbreviation; the fixed positions line up with
			// the column widths set in DimensionSheet, so changing a width means moving these
			// labels too.
			lblUnitTVD.Text = _qvalTVD.QUnit.Abbr;
			lblUnitTVD.Location = new System.Drawing.Point(152, 38);

			lblUnitKO.BackColor = Color.Gainsboro;
			lblUnitKO.Text = _qvalKO.QUnit.Abbr;
			lblUnitKO.Location = new System.Drawing.Point(207, 38);

			lblUnitHD.BackColor = Color.Gainsboro;
			lblUnitHD.Text = _qvalHD.QUnit.Abbr;
			lblUnitHD.Location = new System.Drawing.Point(260, 38);
			
			lblUnitHS.BackColor = Color.Gainsboro;
			lblUnitHS.Text = _qvalHS.QUnit.Abbr;
			lblUnitHS.Location = new System.Drawing.Point(389, 38);

			lblUnitMDep.BackColor = Color.Gainsboro;
			lblUnitMDep.Text = _qvalMDep.QUnit.Abbr;
			lblUnitMDep.Location = new System.Drawing.Point(443, 38);

			lblUnitMDev.BackColor = Color.Gainsboro;
			// Max. deviation gets a fixed "o" as its unit mark and, unlike the other unit labels,
			// no mouse handler for a unit menu.
			lblUnitMDev.Text = "o";
			lblUnitMDev.Location = new System.Drawing.Point(489, 38);

			String toolText = "";

			ToolTip toolTip1 = new ToolTip();
			ToolTip toolTip2 = new ToolTip();
			ToolTip toolTip3 = new ToolTip();
			ToolTip toolTip4 = new ToolTip();
			ToolTip toolTip5 = new ToolTip();
		// Set up the delays for the ToolTip.
			toolTip1.AutoPopDelay = 5000;
			toolTip2.AutoPopDelay = 5000;
			toolTip3.AutoPopDelay = 5000;
			toolTip4.AutoPopDelay = 5000;
			toolTip5.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 1000;
			toolTip2.InitialDelay = 1000;
			toolTip3.InitialDelay = 1000;
			toolTip4.InitialDelay = 1000;
			toolTip5.InitialDelay = 1000;
			toolTip1.ReshowDelay = 500;
			toolTip2.ReshowDelay = 500;
			toolTip3.ReshowDelay = 500;
			toolTip4.ReshowDelay = 500;
			toolTip5.ReshowDelay = 500;
		// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip1.ShowAlways = true;
			toolTip2.ShowAlways = true;
			toolTip3.ShowAlways = true;
			toolTip4.ShowAlways = true;
			toolTip5.ShowAlways = true;

			// Each icon over a combo column explains the abbreviations used in that combo.
			toolText = 
				"Water Inj. = Water injection" +
				Environment.NewLine + "Gas Inj. = Gas injection" +
				Environment.NewLine + "Exploration = Exploration" +
				Environment.NewLine + "Appraisal = Appraisal" +
				Environment.NewLine + "Prod. host = Production host" +
				Environment.NewLine + "Prod. multi. = Production multilateral";
			toolTip1.SetToolTip(picWT, toolText);
			picWT.Location = new System.Drawing.Point(75, 38);

			toolText = "BD = Build and drop" + Environment.NewLine + "BH = Build and hold" + Environment.NewLine + "HTVD = Horizontal at true vertical depth";
			toolTip2.SetToolTip(picPT, toolText);
			picPT.Location = new System.Drawing.Point(321, 38);

			// The same rig class text serves both the drilling rig and the completion rig icon.
			toolText = "A = A-class" + Environment.NewLine + "B = B-class" + Environment.NewLine + "C = C-class" + Environment.NewLine + "D = D-class" + Environment.NewLine + "E = E-class";
			toolTip3.SetToolTip(picDR, toolText);
			picDR.Location = new System.Drawing.Point(534, 38);
			toolTip4.SetToolTip(picCR, toolText);
			picCR.Location = new System.Drawing.Point(599, 38);

			// One line per completion type in the form "<short> = <full>", built from the same
			// ListsUI texts the combo shows.
			toolText = ToolTipCompletionTypeGet(DrillingCompletionType.OpenHole) + Environment.NewLine +
				ToolTipCompletionTypeGet(DrillingCompletionType.CasedHole) + Environment.NewLine +
				ToolTipCompletionTypeGet(DrillingCompletionType.SlottedLiner) + Environment.NewLine +
				ToolTipCompletionTypeGet(DrillingCompletionType.GravelPack) + Environment.NewLine +
				ToolTipCompletionTypeGet(DrillingCompletionType.FracPack);
			toolTip5.SetToolTip(picCT, toolText);
			picCT.Location = new System.Drawing.Point(672, 38);
		}

		private string ToolTipCompletionTypeGet(DrillingCompletionType CompletionType)
		{
			return CompletionTypeStringEn(CompletionType) + " = " + CompletionTypeFullStringEn(CompletionType);
		}
		#endregion

		#region Init total sheet
		/// <summary>
		/// Builds the one-row totals sheet with the same column widths as the main sheet, so its
		/// cells sit under the matching columns; DimensionSheet calls it on every rebuild. The two
		/// duration columns are merged visually: cPDDays gets width 0 and cPCDays 140, which equals
		/// the 70 + 70 of the two duration columns in the main sheet.
		/// </summary>
		private void TotalSheet()
		{
			// set up spread - total sheet
			fpDrillTotal.Sheets.Clear();
			DrillSheetTotal = new SheetView();
			DrillSheetTotal.RowCount = 1;
			DrillSheetTotal.Protect = true;
			//Total columns
			DrillSheetTotal.ColumnCount = 19;
			
			// Col sizes
			DrillSheetTotal.Columns[cWellNo].Width = 30;
			DrillSheetTotal.Columns[cWellTypeLocked].Width = 12;
			DrillSheetTotal.Columns[cWellType].Width = 80;
			DrillSheetTotal.Columns[cTVD].Width = 55;
			DrillSheetTotal.Columns[cKickOff].Width = 55;
			DrillSheetTotal.Columns[cHorizDisp].Width = 55;
			DrillSheetTotal.Columns[cProfileTypeLocked].Width = 12;
			DrillSheetTotal.Columns[cProfileType].Width = 60;
			DrillSheetTotal.Columns[cHorizSection].Width = 55;
			DrillSheetTotal.Columns[cMeasuredDepth].Width = 55;
			DrillSheetTotal.Columns[cMaxDeviation].Width = 35;
			DrillSheetTotal.Columns[cDrillRigLocked].Width = 12;
			DrillSheetTotal.Columns[cDrillRig].Width = 51;
			DrillSheetTotal.Columns[cCompRigLocked].Width = 12;
			DrillSheetTotal.Columns[cCompRig].Width = 54;
			DrillSheetTotal.Columns[cCompTypeLocked].Width = 12;
			DrillSheetTotal.Columns[cCompType].Width = 60;
			DrillSheetTotal.Columns[cPDDays].Width = 0;    // not in use or visible

			DrillSheetTotal.Columns[cPCDays].Width = 140;  // full width col - spanning totals row

			// Titles
			DrillSheetTotal.Rows[_FirstTitleRow].ParentStyleName = "Titles";
			DrillSheetTotal.Columns[0].ParentStyleName = "Titles";

			DrillSheetTotal.Rows[_FirstTitleRow].Height = 16;
			
			// Removes borders along the row so only the two total cells are framed.
			DrillSheetTotal.Cells[_FirstTitleRow,0,_FirstTitleRow,cPDDays].Border = _lbNone;
			// measured depth total cell
			DrillSheetTotal.Cells[_FirstTitleRow,cMeasuredDepth].Border = _lbLeftRight;
			DrillSheetTotal.Cells[_FirstTitleRow,cMeasuredDepth].BackColor = Color.White;
			DrillSheetTotal.Cells[_FirstTitleRow,cMeasuredDepth].ParentStyleName = "Totals";
			DrillSheetTotal.Cells[_FirstTitleRow,cMeasuredDepth].ParentStyleName = "Totals";
			DrillSheetTotal.Cells[_FirstTitleRow,cMeasuredDepth].CellType = _ctTotals;
			DrillSheetTotal.Cells[_FirstTitleRow,cMeasuredDepth].Locked = true;
				
			// duration total cell
			DrillSheetTotal.Cells[_FirstTitleRow,cPCDays,_FirstTitleRow,cPCDays].Border = _lbLeftRight;
			DrillSheetTotal.Cells[_FirstTitleRow,cPCDays,_FirstTitleRow,cPCDays].BackColor = Color.White;
			DrillSheetTotal.Cells[_FirstTitleRow,cPCDays,_FirstTitleRow,cPCDays].ParentStyleName = "Totals";
			DrillSheetTotal.Cells[_FirstTitleRow,cPCDays,_FirstTitleRow,cPCDays].CellType = _ctUnlocked;
			DrillSheetTotal.Cells[_FirstTitleRow,cPCDays,_FirstTitleRow,cPCDays].Locked = true;
			DrillSheetTotal.Cells[_FirstTitleRow,cPCDays,_FirstTitleRow,cPCDays].CellType = _ctTotals;
				
			// Column 0 of this single row labels the row as the total.
			DrillSheetTotal.Cells[_FirstTitleRow,0].Value = "Total";
			DrillSheetTotal.Cells[_FirstTitleRow,0].Font = new Font("SansSerif", 8F, FontStyle.Regular);
				
			DrillSheetTotal.ColumnHeaderVisible = false;
			DrillSheetTotal.RowHeaderVisible = false;
			DrillSheetTotal.HorizontalGridLine = new GridLine(GridLineType.None);
			DrillSheetTotal.VerticalGridLine = new GridLine(GridLineType.None);
			
			DrillSheetTotal.Rows[_FirstTitleRow].Locked = true;
			DrillSheetTotal.Columns[0].Locked = true;
			// Add the SheetView to the Spread
			int Width = 0;		//set spread width for display
			int i = 0;
			for (i = 0; i < 19; i++)
			{
				Width = Width + Convert.ToInt32(DrillSheetTotal.Columns[i].Width);
			}
			fpDrillTotal.Height = cPCDays;
			fpDrillTotal.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			fpDrillTotal.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			DrillSheetTotal.Protect = true;
			fpDrillTotal.Sheets.Add(DrillSheetTotal);
			fpDrillTotal.ActiveSheet.FrozenRowCount = 1;
		}		
		#endregion

		#region Dimension/Init Sheet

		/// <summary> Initializes the sheet content. </summary>
		private void DimensionSheet()
		{
			// set up spread
			fpDrill.Sheets.Clear();
			// Rebuilds everything from scratch: clears the sheets, creates a new sheet, registers
			// the styles, rebuilds the totals sheet, then refills. It runs from the constructor
			// and after each add or remove of a well, so any cell state not held in the well
			// properties is lost on those calls.
			DrillSheet = new SheetView();
			
			// Apply stored styles to a list of named styles
			ApplyStyles();
			TotalSheet();
				
			// Rows 0-1 hold titles, row 2 the unit and sum row, then one row per well; example: 5
			// wells give 8 rows, the wells in rows 3 to 7.
			int numRows = _FirstDataRow + _DrillingOnshore.SubProject.SubComponents.Length;
			DrillSheet.RowCount = numRows;
			DrillSheet.Protect = true;
			//Columns
			DrillSheet.ColumnCount = 19;

			// Col sizes
			DrillSheet.Columns[cWellNo].Width = 30;
			DrillSheet.Columns[cWellTypeLocked].Width = 12;
			DrillSheet.Columns[cWellType].Width = 80;
			DrillSheet.Columns[cTVD].Width = 55;
			DrillSheet.Columns[cKickOff].Width = 55;
			DrillSheet.Columns[cHorizDisp].Width = 55;
			DrillSheet.Columns[cProfileTypeLocked].Width = 12;
			DrillSheet.Columns[cProfileType].Width = 60;
			DrillSheet.Columns[cHorizSection].Width = 55;
			DrillSheet.Columns[cMeasuredDepth].Width = 55;
			DrillSheet.Columns[cMaxDeviation].Width = 35;
			DrillSheet.Columns[cDrillRigLocked].Width = 12;
			DrillSheet.Columns[cDrillRig].Width = 51;
			DrillSheet.Columns[cCompRigLocked].Width = 12;
			DrillSheet.Columns[cCompRig].Width = 54;
			DrillSheet.Columns[cCompTypeLocked].Width = 12;
			DrillSheet.Columns[cCompType].Width = 60;
			DrillSheet.Columns[cPDDays].Width = 70;
			DrillSheet.Columns[cPCDays].Width = 70;
			
			// Titles
			DrillSheet.Rows[_FirstTitleRow,_FirstUnitRow].ParentStyleName = "Titles";
			DrillSheet.Columns[0].ParentStyleName = "Titles";
			
			DrillSheet.Rows[_FirstTitleRow,numRows-1].Height = 16;
			
			// The narrow lock columns (1, 6, cDrillRigLocked, cCompRigLocked, cCompTypeLocked) get
			// no borders so they look like part of the combo column to their right.
			DrillSheet.Cells[_FirstTitleRow,0,_FirstTitleRow+1,cCompType].Border = _lbRightOnly;
			DrillSheet.Cells[_FirstTitleRow,cPDDays,_FirstTitleRow+1,cPCDays].Border = _lbNone;
			DrillSheet.Cells[_FirstTitleRow,cPCDays,_FirstTitleRow+1,cPCDays].Border = _lbRightOnly;
			DrillSheet.Cells[_FirstUnitRow,0,_FirstUnitRow,cCompType].Border = _lbRightOnly;
			DrillSheet.Cells[_FirstTitleRow,1,_FirstTitleRow+1,1].Border = _lbNone;
			DrillSheet.Cells[_FirstTitleRow,6,_FirstTitleRow+1,6].Border = _lbNone;
			DrillSheet.Cells[_FirstTitleRow, cDrillRigLocked, _FirstTitleRow + 1, cDrillRigLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstTitleRow, cCompRigLocked, _FirstTitleRow + 1, cCompRigLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstTitleRow, cCompTypeLocked, _FirstTitleRow + 1, cCompTypeLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstUnitRow,1,_FirstUnitRow,1].Border = _lbNone;
			DrillSheet.Cells[_FirstUnitRow,6,_FirstUnitRow,6].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow,1,numRows-1,1].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow,6,numRows-1,6].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow, cDrillRigLocked, numRows - 1, cDrillRigLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow, cCompRigLocked, numRows - 1, cCompRigLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow, cCompTypeLocked, numRows - 1, cCompTypeLocked].Border = _lbNone;

			// Distribute titles
			DrillSheet.Rows[_FirstTitleRow,_FirstUnitRow].ParentStyleName = "Titles";
			DrillSheet.Columns[0].ParentStyleName = "Titles";
			DrillSheet.Columns[0].Border = _lbTopOnly;
			
			DrillSheet.Rows[_FirstTitleRow,numRows-1].Height = 16;
			
			DrillSheet.Cells[_FirstUnitRow,1,_FirstUnitRow,1].Border = _lbNone;
			DrillSheet.Cells[_FirstUnitRow,6,_FirstUnitRow,6].Border = _lbNone;
			DrillSheet.Cells[_FirstUnitRow, cDrillRigLocked, _FirstUnitRow, cDrillRigLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstUnitRow, cCompRigLocked, _FirstUnitRow, cCompRigLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstUnitRow, cCompTypeLocked, _FirstUnitRow, cCompTypeLocked].Border = _lbNone;
			// Data cells from well type to completion type get a right border; the lock columns
			// are cleared again just below.
			DrillSheet.Cells[_FirstDataRow, cWellType, numRows - 1, cCompType].Border = _lbRightOnly;
			DrillSheet.Cells[_FirstDataRow,1,numRows-1,1].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow,6,numRows-1,6].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow, cDrillRigLocked, numRows - 1, cDrillRigLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow, cCompRigLocked, numRows - 1, cCompRigLocked].Border = _lbNone;
			DrillSheet.Cells[_FirstDataRow, cCompTypeLocked, numRows - 1, cCompTypeLocked].Border = _lbNone;
			
			SplitTitle(cWellNo, cWellNoTitle_en, false);
			SplitTitle(cWellType, cWellTypeTitle_en, false);
			DrillSheet.SetClip(_FirstTitleRow,1,_FirstTitleRow,2,"Test");
			SplitTitle(cTVD, cTVDTitle_en, false);
			SplitTitle(cKickOff, cKickOffTitle_en, false);
			SplitTitle(cHorizDisp, cHorizDispTitle_en, false);
			SplitTitle(cProfileType, cProfileTypeTitle_en, false);
			SplitTitle(cHorizSection, cHorizSectionTitle_en, false);
			SplitTitle(cMeasuredDepth, cMeasuredDepthTitle_en, false);
			SplitTitle(cMaxDeviation, cMaxDeviationTitle_en, false);
			SplitTitle(cDrillRig, cDrillingRigTitle_en, false);
			SplitTitle(cCompRig, cCompletionRigTitle_en, false);
			SplitTitle(cCompType, cCompletionTypeTitle_en, false);
			
			// DisplayUnits must run before RefreshList because RefreshList converts every value
			// into the units of the QValues that DisplayUnits loads.
			DisplayUnits();
			RefreshList();
						
			DrillSheet.ColumnHeaderVisible = false;
			DrillSheet.RowHeaderVisible = false;
			DrillSheet.HorizontalGridLine = new GridLine(GridLineType.None);
			DrillSheet.VerticalGridLine = new GridLine(GridLineType.None);
			// Row mode makes a click select the whole row, so ActiveRowIndex identifies the well
			// for RemoveWell and AddWell.
			DrillSheet.OperationMode = OperationMode.RowMode;
			
			DrillSheet.Rows[_FirstTitleRow,_FirstUnitRow].Locked = true;
			DrillSheet.Columns[0].Locked = true;
			
			// Add the SheetView to the Spread
			int Width = 0;		//set spread width for display
			int i = 0;
			for (i = 0; i < 19; i++)
			{
				Width = Width + Convert.ToInt32(DrillSheet.Columns[i].Width);
			}
			fpDrill.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// Width is the sum of the 19 column widths, 845 with the values above, plus 22, so the
			// spread is 867 wide.
			fpDrill.Width = Width + 22;								//adjust to suit
			fpDrill.Height = 450;
			DrillSheet.Protect = true;
			fpDrill.Sheets.Add(DrillSheet);
			
			// Group labels above the columns at fixed positions matching the column widths.
			lblWellType.Location = new System.Drawing.Point(38, 10);
			lblGeometry.Location = new System.Drawing.Point(295, 10);
			lblDrillingRig.Location = new System.Drawing.Point(512, 10);
			lblCompletionRig.Location = new System.Drawing.Point(574, 10);
			lblCompletionType.Location = new System.Drawing.Point(644, 10);
			panDur.Location = new System.Drawing.Point(712, 8);
			
			// freeze titles
			fpDrill.ActiveSheet.FrozenRowCount = 3;
			// Starts on the first well's well type cell, so AddWell and RemoveWell have a selected
			// well even before any click.
			DrillSheet.SetActiveCell(_FirstDataRow, 2);
		}
		#endregion

		#region Refresh spread
		private System.Collections.ArrayList OrderList()
		{
			// Returns the wells sorted first by the number in their "Well n" name, then by their
			// WellNo property. Each search restarts a full pass over the collection until the next
			// expected number (1, 2, 3, ...) is found; example: names 2, 1, 3 collect Well 1 in
			// the first pass and Wells 2 and 3 in the second. Numbers are expected to run from 1
			// without gaps, and the safety counter ends each search after 101 passes.
			int OldWellNo = 1;
			System.Collections.ArrayList FirstSubComp = new System.Collections.ArrayList();
			int safety = 0;
			while (true)
			{
				foreach(QFieldDevSubComponent drill in _DrillingOnshore.SubProject.SubComponents)
				{
					int ActualWellNo = drill.Properties["WellNo"].ToInt();
					int WellNo = Convert.ToInt32(drill.Name.Replace("Well ",""));
					if (WellNo != ActualWellNo)
					{
						drill.Properties["WellNo"].Parse(ActualWellNo);
					}
					if (WellNo == OldWellNo)
					{
						FirstSubComp.Add(drill);
						OldWellNo++;
					}
				}
				safety++;
				if (safety > 100 | FirstSubComp.Count >= _DrillingOnshore.SubProject.SubComponents.Length)
					break;
			}
			OldWellNo = 1;
			System.Collections.ArrayList SubComp = new System.Collections.ArrayList();
			safety = 0;
			while (true)
			{
				// Second ordering by the WellNo property, applied to the list from the first pass,
				// with the same restart and safety rules.
				for (int i = 0; i < FirstSubComp.Count; i++)
				{
					QFieldDevSubComponent drill = (QFieldDevSubComponent) FirstSubComp[i];
					int ActualWellNo = drill.Properties["WellNo"].ToInt();
					if (ActualWellNo == OldWellNo)
					{
						SubComp.Add(drill);
						OldWellNo++;
					}
				}
				
				safety++;
				if (safety > 100 | SubComp.Count >= FirstSubComp.Count)
					break;
			}
			return SubComp;
		}
		/// <summary> Fills Spread with project data ( from project.drillingonshore.subcomponents -> well) </summary>
		private void RefreshList()
		{
			//Refresh sheet
			try
			{
				// Fills each data row from OrderList, so row _FirstDataRow + n shows the well with
				// number n + 1, which ctxLockUnlock_Click and ChangeCell rely on. The whole fill
				// runs inside a try whose catch is empty, so an exception stops the remaining rows
				// and the totals without any message.
				int Row = 0;
				bool MainProduct = _DrillingOnshore.Properties["MainProduct"].ToBoolean();
				// Precision used for unlocked values: 3 decimal places, the same rounding
				// CompareValues and ConfirmChange use to decide whether a cell was changed.
				QPrecision p = new QPrecision(QPrecisionType.DecimalPlaces, 3);
				System.Collections.ArrayList SubComp = OrderList();
				int drillType = _DrillingOnshore.Properties["ProductionWellType2"].ToInt();
				foreach(QFieldDevSubComponent drill in SubComp)
				{
					QProperties drp    = drill.Properties;
					DrillSheet.Cells[_FirstDataRow+Row,0].Value 
						= drp["WellNo"].ToInt();
						DrillSheet.Cells[_FirstDataRow+Row,0].Locked = true;
					DrillSheet.Cells[_FirstDataRow+Row,0].Border = _lbTopRight;
					
					// Well type drop down combobox
					ComboBoxCellType _ctComboWellTypeUnlocked = (ComboBoxCellType)_cType.Clone();
					// Get the current value
					DrillingWellType CurrentWellType = (DrillingWellType)drp["WellType"].ToInt();

					bool Exploration = _DrillingOnshore.Exploration;
					// Item lists: the older exploration scenario offers all seven types; an
					// exploration project offers only the exploration entry and makes the cell
					// read-only and hides the multilateral count combo; otherwise the six types
					// without exploration.
					if (_DrillingOnshore.ExplorationScenarioPre9_5)
					{
						_ctComboWellTypeUnlocked.Items = new string[]{cWT_P_en, cWT_W_en, cWT_G_en, _explorationAppraisalDisplayString, cWT_H_en, cWT_M_en, cWT_D_en};
					}
					else if (Exploration)
					{
						qvalcboMultis.Visible = false;
						DrillSheet.Cells[_FirstDataRow + Row, cWellType].Locked = Exploration;
						_ctComboWellTypeUnlocked.Items = new string[]{_explorationAppraisalDisplayString};
					}
					else
					{
						_ctComboWellTypeUnlocked.Items = new string[]{cWT_P_en, cWT_W_en, cWT_G_en, cWT_H_en, cWT_M_en, cWT_D_en};
					}
					DrillSheet.Cells[_FirstDataRow + Row, cWellType].CellType = _ctComboWellTypeUnlocked;
					// Set text value
					DrillSheet.Cells[_FirstDataRow + Row, cWellType].Value 
						= WellTypeStringEn(CurrentWellType);
					
					// unlocked style
					DrillSheet.Cells[_FirstDataRow + Row, cWellTypeLocked].CellType 
						= drp["WellType"].IsLocked ? _ctLocked : _ctUnlocked;
					
					// set current cell to no border
					DrillSheet.Cells[_FirstDataRow + Row, cWellTypeLocked].Border = _lbTopOnly;

					// set background colour
					DrillSheet.Cells[_FirstDataRow + Row, cWellTypeLocked].BackColor = Color.White;
					
					// set to locked so can not adjust it - locked separately
					DrillSheet.Cells[_FirstDataRow + Row, cWellTypeLocked].Locked = true;
					
					// need to use the appropriate existing style name to preserve the drop down list
					// the 'ComboUnlocked' style seems to preserve it if the cell is locked
					DrillSheet.Cells[_FirstDataRow + Row, cWellType].ParentStyleName = drp["WellType"].IsLocked ? "ComboLocked" : "ComboUnlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cWellType].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cWellType].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cWellType].Border = _lbTopOnly;
					
					// Store the underlying well component in the tag of the well type cell
					DrillSheet.Cells[_FirstDataRow + Row, cWellType].Tag = drill;
					
					// Locked values are converted without the 3-decimal precision and so show
					// their full stored value; unlocked values are rounded for display. Example:
					// 1234.56789 shows as 1234.56789 when locked and 1234.568 when not.
					if (drp[cTVDTitle_en].IsLocked)
					{
						DrillSheet.Cells[_FirstDataRow + Row, cTVD].Value = drp[cTVDTitle_en].ToDouble(_qvalTVD.QUnit.ID);
					}
					else
					{
						DrillSheet.Cells[_FirstDataRow + Row, cTVD].Value = drp[cTVDTitle_en].ToDouble(p, _qvalTVD.QUnit.ID);
					}
					DrillSheet.Cells[_FirstDataRow + Row, cTVD].CellType = drp[cTVDTitle_en].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cTVD].ParentStyleName = drp[cTVDTitle_en].IsLocked ? "Locked" : "Unlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cTVD].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cTVD].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cTVD].Border = _lbTopRight;
					
					if (drp["KickOff"].IsLocked)
					{
						DrillSheet.Cells[_FirstDataRow + Row, cKickOff].Value = drp["KickOff"].ToDouble(_qvalKO.QUnit.ID);
					}
					else
					{
						DrillSheet.Cells[_FirstDataRow + Row, cKickOff].Value = drp["KickOff"].ToDouble(p, _qvalKO.QUnit.ID);
					}
					DrillSheet.Cells[_FirstDataRow + Row, cKickOff].CellType = drp["KickOff"].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cKickOff].ParentStyleName = drp["KickOff"].IsLocked ? "Locked" : "Unlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cKickOff].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cKickOff].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cKickOff].Border = _lbTopRight;
					
					if (drp["HorizontalDisplacement"].IsLocked)
					{
						DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].Value = drp["HorizontalDisplacement"].ToDouble(_qvalHD.QUnit.ID);
					}
					else
					{
						DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].Value = drp["HorizontalDisplacement"].ToDouble(p, _qvalHD.QUnit.ID);
					}
					DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].CellType = drp["HorizontalDisplacement"].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].ParentStyleName = drp["HorizontalDisplacement"].IsLocked ? "Locked" : "Unlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].Border = _lbTopRight;
					
					//-----------------
					// Prof Type dropdown
					ComboBoxCellType _ctComboProfTypeUnlocked = (ComboBoxCellType)_cType.Clone();
					// Four profile items; the cell holds the short code, which ProfileTypeEnum
					// turns back into the enum.
					_ctComboProfTypeUnlocked.Items = new string[]{cPT_BD_en, cPT_BH_en, cPT_HTVD_en, cPT_V_en};
					
					DrillSheet.Cells[_FirstDataRow + Row, cProfileType].CellType = _ctComboProfTypeUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cProfileType].Value 
						= ProfileTypeStringEn((DrillingProfileType)drp["WellProfile"].ToInt());
					DrillSheet.Cells[_FirstDataRow + Row, cProfileTypeLocked].CellType 
						= drp["WellProfile"].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cProfileTypeLocked].Border = _lbTopOnly;
					DrillSheet.Cells[_FirstDataRow + Row, cProfileTypeLocked].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cProfileTypeLocked].Locked = true;
					DrillSheet.Cells[_FirstDataRow + Row, cProfileType].ParentStyleName 
						= drp["WellProfile"].IsLocked ? "ComboLocked" : "ComboUnlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cProfileType].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cProfileType].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cProfileType].Border = _lbTopOnly;

					//-----------------
					DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].Value 
						= drp["HorizontalSection"].ToDouble(p, _qvalHS.QUnit.ID);
					
					// Unlike the other geometry columns, horizontal section is always rounded to 3
					// decimals, locked or not.
					DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].CellType 
						= drp["HorizontalSection"].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].ParentStyleName 
						= drp["HorizontalSection"].IsLocked ? "Locked" : "Unlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].Border = _lbTopRight;
					
					if (drp["MeasuredDepth"].IsLocked)
					{
						DrillSheet.Cells[_FirstDataRow + Row, cMeasuredDepth].Value 
							= drp["MeasuredDepth"].ToDouble(_qvalMDep.QUnit.ID);
					}
					else
					{
						DrillSheet.Cells[_FirstDataRow + Row, cMeasuredDepth].Value 
							= drp["MeasuredDepth"].ToDouble(p, _qvalMDep.QUnit.ID);
					}
					DrillSheet.Cells[_FirstDataRow + Row, cMeasuredDepth].CellType 
						= drp["MeasuredDepth"].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cMeasuredDepth].ParentStyleName 
						= drp["MeasuredDepth"].IsLocked ? "Locked" : "Unlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cMeasuredDepth].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cMeasuredDepth].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cMeasuredDepth].Border = _lbTopRight;

					// Maximum deviation is shown as an integer, in black, and is spread-locked, so
					// users cannot type it; it is refreshed from the well after recalculation.
					DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].Value
						= drp["MaximumDeviation"].ToInt();
					DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].CellType = _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].ParentStyleName = "Unlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].ForeColor = Color.Black;
					DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].Border = _lbTopRight;
					DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].Locked = true;
					
					
					//-----------------
					// Drill Rig
					ComboBoxCellType _ctComboRigClass = (ComboBoxCellType)_cType.Clone();
					_ctComboRigClass.Items = new string[]{cRC_A_en, cRC_B_en, cRC_C_en, cRC_D_en, cRC_E_en};
					
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRig].CellType = _ctComboRigClass;
					
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRig].Value = 
						RigClassStringEn((DrillingOnshoreRigClass)drp["DrillingRig"].ToInt());
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRigLocked].CellType 
						= drp["DrillingRig"].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRigLocked].Border = _lbTopOnly;
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRigLocked].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRigLocked].Locked = true;
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRig].ParentStyleName 
						= drp["DrillingRig"].IsLocked ? "ComboLocked" : "ComboUnlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRig].Border = _lbTopOnly;
					DrillSheet.Cells[_FirstDataRow + Row, cDrillRig].BackColor = Color.White;
					
					//-----------------
					// Comp rig
					DrillSheet.Cells[_FirstDataRow + Row, cCompRig].CellType = _ctComboRigClass;
					// An empty catch keeps filling the row when reading or converting the
					// completion rig fails; the cell then stays without a value.
					try
					{
						DrillSheet.Cells[_FirstDataRow + Row, cCompRig].Value = 
							RigClassStringEn(
							(DrillingOnshoreRigClass)drp["CompletionRig"].ToInt());
					}
					catch{}
				
					DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].CellType 
						= drp["CompletionRig"].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].Border = _lbTopOnly;
					DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].Locked = true;
					// The completion rig lock indicator gets the spread-locked style so it can
					// only change through the lock menu.
					DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].ParentStyleName = "ForbidChange";
					DrillSheet.Cells[_FirstDataRow + Row, cCompRig].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cCompRig].ParentStyleName 
						= drp["CompletionRig"].IsLocked ? "ComboLocked" : "ComboUnlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cCompRig].Border = _lbTopOnly;
					
					//-----------------
					// Comp Type
					ComboBoxCellType _ctComboCompTypeClass = (ComboBoxCellType)_cType.Clone();
					// Completion items are the values of ListsUI.UIDrillingCompletionTypes in
					// dictionary order.
					System.Collections.Specialized.ListDictionary dict = ListsUI.UIDrillingCompletionTypes();
					string[] completionTypeStrings = new string[dict.Count];
					dict.Values.CopyTo(completionTypeStrings, 0);

					_ctComboCompTypeClass.Items = completionTypeStrings;
					
					DrillSheet.Cells[_FirstDataRow + Row, cCompType].CellType = _ctComboCompTypeClass;
					try
					{
						DrillSheet.Cells[_FirstDataRow + Row, cCompType].Value 
							= CompletionTypeStringEn(
							(DrillingCompletionType)drp["CompletionType"].ToInt());
					}
					catch
					{
					}
					DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].CellType 
						= drp["CompletionType"].IsLocked ? _ctLocked : _ctUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].Border = _lbTopOnly;
					DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cCompType].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cCompType].ParentStyleName 
						= drp["CompletionType"].IsLocked ? "ComboLocked" : "ComboUnlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].ParentStyleName = "ForbidChange";
					DrillSheet.Cells[_FirstDataRow + Row, cCompType].Border = _lbTopOnly;
					
					//------------------
					// Drill Duration
					DrillSheet.Cells[_FirstDataRow + Row, cPCDays].Value 
						= drp["CompletionDays"].ToDouble(QUnitID.Time_Weeks);
					DrillSheet.Cells[_FirstDataRow + Row, cPCDays].CellType 
						= drp["CompletionDays"].IsLocked ? _ct1DpLocked : _ct1DpUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cPCDays].ParentStyleName 
						= drp["CompletionDays"].IsLocked ? "Locked" : "Unlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cPCDays].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cPCDays].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cPCDays].Border = _lbTopRight;
					
					DrillSheet.Cells[_FirstDataRow + Row, cPDDays].Value 
						= drp["DrillingDays"].ToDouble(QUnitID.Time_Weeks);
					DrillSheet.Cells[_FirstDataRow + Row, cPDDays].CellType 
						= drp["DrillingDays"].IsLocked ? _ct1DpLocked : _ct1DpUnlocked;
					DrillSheet.Cells[_FirstDataRow + Row, cPDDays].ParentStyleName 
						= drp["DrillingDays"].IsLocked ? "Locked" : "Unlocked";
					DrillSheet.Cells[_FirstDataRow + Row, cPDDays].ForeColor = Color.Blue;
					DrillSheet.Cells[_FirstDataRow + Row, cPDDays].BackColor = Color.White;
					DrillSheet.Cells[_FirstDataRow + Row, cPDDays].Border = _lbTopRight;
					//------------------
					// For exploratory wells do not have CompRig and CompType
					try
					{
						// Greys out cells that do not apply, decided by the displayed well type
						// text: exploration, appraisal and disposal rows lose completion rig,
						// completion type and completion days; multilateral rows lose kick off,
						// displacement, profile, horizontal section and max. deviation. A null
						// cell type removes the number or combo formatting and the "Empty" style
						// hides any text.
						string wellClass = DrillSheet.Cells[_FirstDataRow + Row, cWellType].Value.ToString();
						if (wellClass == cWT_E_en || wellClass == cWT_A_en)
						{
							DrillSheet.Cells[_FirstDataRow + Row, cCompRig].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cCompRig].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cCompRig].Border = _lbTopRight;
							DrillSheet.Cells[_FirstDataRow + Row, cCompRig].BackColor = Color.Gainsboro;

							DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].CellType = _ctUnlocked;
							DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].BackColor = Color.Gainsboro;

							DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].CellType = _ctUnlocked;
							DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].BackColor = Color.Gainsboro;

							DrillSheet.Cells[_FirstDataRow + Row, cCompType].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cCompType].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cCompType].Border = _lbTopRight;
							DrillSheet.Cells[_FirstDataRow + Row, cCompType].BackColor = Color.Gainsboro;

							// The completion days cell is set to 0 so the duration sum leaves it
							// out; the next WriteList sees the difference and writes 0 into the
							// CompletionDays property of that well.
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].Value = 0;
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].ForeColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].BackColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].ParentStyleName = "Empty";
						}
						else if (wellClass == cWT_D_en)
						{
							// for disposal wells do not have CompRig and CompType
							DrillSheet.Cells[_FirstDataRow + Row, cCompRig].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cCompRig].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cCompRig].Border = _lbTopRight;
							DrillSheet.Cells[_FirstDataRow + Row, cCompRig].BackColor = Color.Gainsboro;

							DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].CellType = _ctUnlocked;
							DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cCompRigLocked].BackColor = Color.Gainsboro;

							DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].CellType = _ctUnlocked;
							DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cCompTypeLocked].BackColor = Color.Gainsboro;

							DrillSheet.Cells[_FirstDataRow + Row, cCompType].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cCompType].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cCompType].Border = _lbTopRight;
							DrillSheet.Cells[_FirstDataRow + Row, cCompType].BackColor = Color.Gainsboro;

							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].Value = 0;
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].ForeColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].BackColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cPCDays].ParentStyleName = "Empty";
						}
						else if (wellClass == cWT_M_en) //Multilaterals can not set KO, HD, profile, HS, max. deviation
						{
							DrillSheet.Cells[_FirstDataRow + Row, cKickOff].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cKickOff].ForeColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cKickOff].BackColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cKickOff].ParentStyleName = "Empty";

							DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].ForeColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].BackColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cHorizDisp].ParentStyleName = "Empty";

							DrillSheet.Cells[_FirstDataRow + Row, cProfileType].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cProfileType].ForeColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cProfileType].BackColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cProfileType].Border = _lbTopRight;
							DrillSheet.Cells[_FirstDataRow + Row, cProfileType].ParentStyleName = "Empty";

							DrillSheet.Cells[_FirstDataRow + Row, cProfileTypeLocked].ParentStyleName = "Empty";
							DrillSheet.Cells[_FirstDataRow + Row, cProfileTypeLocked].CellType = _ctUnlocked;
							DrillSheet.Cells[_FirstDataRow + Row, cProfileTypeLocked].BackColor = Color.Gainsboro;

							DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].ForeColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].BackColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cHorizSection].ParentStyleName = "Empty";

							DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].CellType = null;
							DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].ForeColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].BackColor = Color.Gainsboro;
							DrillSheet.Cells[_FirstDataRow + Row, cMaxDeviation].ParentStyleName = "Empty";
						}
					}
					catch { }
					Row++;
					
				}
				
				// Sum of column J (measured depth) over the data rows, placed in row 2, column 7
				// with grey text. Spreadsheet rows are 1-based, so with 5 wells (Row = 5) the
				// formula is "Sum(J4:J8)", covering zero-based rows 3 to 7.
				RalnoTo.Questor.QuestorShared.SpreadHelper.SetFormula(DrillSheet.Cells[_FirstUnitRow, 7], "Sum(J" + (_FirstDataRow+1).ToString() + ":J" + (_FirstDataRow+Row).ToString() + ")"); 
				DrillSheet.Cells[_FirstUnitRow, 7].ForeColor = Color.Gainsboro;

				// Sums both duration columns R and S over all data rows and rounds the result up
				// to 0 decimals, e.g. 2.3 + 4.1 + 1.2 gives 8.
				RalnoTo.Questor.QuestorShared.SpreadHelper.SetFormula(DrillSheet.Cells[_FirstUnitRow, cPCDays], 
					RalnoTo.Questor.QuestorShared.SpreadHelper.RoundUp("Sum(R" + (_FirstDataRow+1).ToString() + ":S" + (_FirstDataRow+Row).ToString() + ")",0)); 
				
				// The totals sheet receives the formatted text of the two formula cells, a copy
				// made at refresh time, so it changes only when RefreshList runs again.
				DrillSheetTotal.Cells[_FirstTitleRow, cMeasuredDepth].Value 
					= DrillSheet.Cells[_FirstUnitRow, 7].Text;
				DrillSheetTotal.Cells[_FirstTitleRow, cPCDays].Value 
					= DrillSheet.Cells[_FirstUnitRow, cPCDays].Text;
			}
			catch
			{
			}
		}
		#endregion

		#region Conversion tool
		/// <summary> Compares a QValue with the value displayed in a spread cell (to 3 decimal places) and updates the QValue if they differ. </summary>
		/// <param name="qval">QValue to compare and update.</param>
		/// <param name="qun">Unit in which the comparison and update are made.</param>	
		/// <param name="Row">Data row index (relative to the first data row) of the changed cell</param>
		/// <param name="Col">Column in the spreadsheet in which was changed</param>
		private void CompareValues(QValue qval, QUnitID qun, int Row, int Col)
		{
			QPrecision p = new QPrecision(QPrecisionType.DecimalPlaces, 3);		
			double qvalue = qval.ToDouble(p, qun);
			double cellvalue = Convert.ToDouble(DrillSheet.Cells[_FirstDataRow + Row, Col].Value);
			if (qvalue != cellvalue)
				qval.Parse(cellvalue, qun);
		}
		#endregion

		#region Confirm change
		private bool ConfirmChange(int Row, int Col)
		{
			// Returns true when the edit must be processed. Non-numeric columns (combos, well
			// number, lock columns) always return true; for numeric columns the row's well, found
			// through the Tag of its well type cell, is compared with the cell at 3 decimals and
			// false is returned when they match, so a Change event without a real difference does
			// nothing. Row here is the absolute sheet row.
			QUnitID qun = _qvalTVD.QUnit.ID;
			string PrName = cTVDTitle_en;
			switch (Col)
			{
				case cTVD :
					qun = _qvalTVD.QUnit.ID;
					PrName = cTVDTitle_en;
					break;
				case cKickOff :
					qun = _qvalKO.QUnit.ID;
					PrName = "KickOff";
					break;
				case cHorizDisp :
					qun = _qvalHD.QUnit.ID;
					PrName = "HorizontalDisplacement";
					break;
				case cHorizSection :
					qun = _qvalHS.QUnit.ID;
					PrName = "HorizontalSection";
					break;
				case cMeasuredDepth :
					qun = _qvalMDep.QUnit.ID;
					PrName = "MeasuredDepth";
					break;
				case cMaxDeviation :
					qun = QUnitID.Dimensionless_Dimensionless;
					PrName = "MaximumDeviation";
					break;
				case cPDDays :
					qun = QUnitID.Time_Weeks;
					PrName = "DrillingDays";
					break;
				case cPCDays :
					qun = QUnitID.Time_Weeks;
					PrName = "CompletionDays";
					break;
				default :
					return true;
			}
			// This walks SubComponents to find the well stored in the Tag of the row's well type
			// cell, so the displayed row order is respected.
			foreach(QFieldDevSubComponent drill in _DrillingOnshore.SubProject.SubComponents)
			{
				// Reference comparison with the well object stored by RefreshList; if no well
				// matches, false is returned and ChangeCell ignores the edit.
				if ((object)drill == DrillSheet.Cells[Row, cWellType].Tag)
				{
					QProperties p = drill.Properties;
					QPrecision qp = new QPrecision(QPrecisionType.DecimalPlaces, 3);
					double qvalue = p[PrName].ToDouble(qp, qun);
					double cellvalue = Convert.ToDouble(DrillSheet.Cells[Row, Col].Value);
					if (qvalue != cellvalue)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			return false;
		}
		#endregion
		#region write list

		// Save data from the spread to the well components
		private void WriteList()
		{
			// Writes every data row back to the well stored in its well type Tag. Well number,
			// well type, profile, both rigs and completion type are parsed every time; numeric
			// values go through CompareValues, which is given the row relative to _FirstDataRow
			// because it adds that offset back.
			for(int Row = _FirstDataRow; Row < DrillSheet.RowCount; Row++)
			{
				QProperties p	 = ((QFieldDevSubComponent)fpDrill.ActiveSheet.Cells[Row, cWellType].Tag).Properties;
				p["WellNo"].Parse(Convert.ToInt32(DrillSheet.Cells[Row, cWellNo].Value));
				// The stored well type comes from the cell text, so a grey-out or item change that
				// alters the text also alters the stored type.
				p["WellType"].Parse(Convert.ToInt32(WellTypeEnum(DrillSheet.Cells[Row, cWellType].Value.ToString())));
				
				CompareValues(p[cTVDTitle_en], _qvalTVD.QUnit.ID, Row - _FirstDataRow, cTVD);
				CompareValues(p["KickOff"], _qvalKO.QUnit.ID, Row - _FirstDataRow, cKickOff);
				CompareValues(p["HorizontalDisplacement"], _qvalHD.QUnit.ID, Row - _FirstDataRow, cHorizDisp);
				p["WellProfile"].Parse(ProfileTypeEnum(DrillSheet.Cells[Row, cProfileType].Value.ToString()));
				CompareValues(p["HorizontalSection"], _qvalHS.QUnit.ID, Row - _FirstDataRow, cHorizSection);
				CompareValues(p["MeasuredDepth"], _qvalMDep.QUnit.ID, Row - _FirstDataRow, cMeasuredDepth);
				
				CompareValues(p["MaximumDeviation"], QUnitID.Dimensionless_Dimensionless, Row - _FirstDataRow, cMaxDeviation);
				
				// A rig or completion type cell without value is passed on as an empty string and
				// stored as the default of the reverse mapping.
				p["DrillingRig"].Parse(Convert.ToInt32(
					RigClassEnum(DrillSheet.Cells[Row, cDrillRig].Value != null ? 
						DrillSheet.Cells[Row, cDrillRig].Value.ToString() : "")));
				
				p["CompletionRig"].Parse(Convert.ToInt32(
					RigClassEnum(DrillSheet.Cells[Row, cCompRig].Value != null ? 
						DrillSheet.Cells[Row, cCompRig].Value.ToString() : "")));

				p["CompletionType"].Parse(Convert.ToInt32(
					CompletionTypeEnum(DrillSheet.Cells[Row, cCompType].Value != null ? 
						DrillSheet.Cells[Row, cCompType].Value.ToString() : "")));

				CompareValues(p["DrillingDays"], QUnitID.Time_Weeks, Row - _FirstDataRow, cPDDays);
				CompareValues(p["CompletionDays"], QUnitID.Time_Weeks, Row - _FirstDataRow, cPCDays);
			}
		}
		#endregion
		#region LockUnlock List
		private void UnLockList()
		{
			// Clears the lock flag of the 14 listed properties on every well before WriteList.
			// ToggleCellLock then calls LockList(false), which sets the flags again from the cell
			// types, so between those calls the sheet, not the properties, is the record of which
			// values are locked.
			int i = 0;
			foreach(QFieldDevSubComponent drill in _DrillingOnshore.SubProject.SubComponents)
			{
				QProperties p = drill.Properties;
				p["WellNo"].IsLocked = false;
				p["WellType"].IsLocked = false;
				
				p[cTVDTitle_en].IsLocked = false;
				p["KickOff"].IsLocked = false;
				p["HorizontalDisplacement"].IsLocked = false;
				p["WellProfile"].IsLocked = false;
				p["HorizontalSection"].IsLocked = false;
				p["MeasuredDepth"].IsLocked = false;
				p["MaximumDeviation"].IsLocked = false;
				p["DrillingRig"].IsLocked = false;
				p["CompletionRig"].IsLocked = false;
				p["CompletionType"].IsLocked = false;
				p["DrillingDays"].IsLocked = false;
				p["CompletionDays"].IsLocked = false;
				i++;
			}
		}
		/// <summary>Transfers the lock state of the cells to the well properties.</summary>
		/// <param name="force">When true, all properties take the global protection flag of the drilling profile.</param>
		private void LockList(bool force)
		{
			// With force the flags take the component's ProtectedDrillingProfile value; without it
			// each flag mirrors the cell type: combos are read from the lock column to their left,
			// durations against _ct1DpLocked, all others against _ctLocked.
			bool locked = false;
			if (force)
				locked = _DrillingOnshore.Properties["ProtectedDrillingProfile"].ToBoolean();
			for(int Row = _FirstDataRow; Row < DrillSheet.RowCount; Row++)
			{
				QProperties p	 = ((QFieldDevSubComponent)fpDrill.ActiveSheet.Cells[Row, cWellType].Tag).Properties;
				if (!force) // not force to make all locked
				{
					p["WellNo"].IsLocked = DrillSheet.Cells[Row, cWellNo].CellType == _ctLocked;
					p["WellType"].IsLocked = DrillSheet.Cells[Row, cWellTypeLocked].CellType == _ctLocked;
					p[cTVDTitle_en].IsLocked = DrillSheet.Cells[Row, cTVD].CellType == _ctLocked;
					p["KickOff"].IsLocked = DrillSheet.Cells[Row, cKickOff].CellType == _ctLocked;
					p["HorizontalDisplacement"].IsLocked = DrillSheet.Cells[Row, cHorizDisp].CellType == _ctLocked;
					p["WellProfile"].IsLocked = DrillSheet.Cells[Row, cProfileTypeLocked].CellType == _ctLocked;
					p["HorizontalSection"].IsLocked = DrillSheet.Cells[Row, cHorizSection].CellType ==  _ctLocked;
					p["MeasuredDepth"].IsLocked = DrillSheet.Cells[Row, cMeasuredDepth].CellType == _ctLocked;
					p["MaximumDeviation"].IsLocked = DrillSheet.Cells[Row, cMaxDeviation].CellType == _ctLocked;
					p["DrillingRig"].IsLocked = DrillSheet.Cells[Row, cDrillRigLocked].CellType == _ctLocked;
					p["CompletionRig"].IsLocked = DrillSheet.Cells[Row, cCompRigLocked].CellType == _ctLocked;
					p["CompletionType"].IsLocked = DrillSheet.Cells[Row, cCompTypeLocked].CellType == _ctLocked;
					p["DrillingDays"].IsLocked = DrillSheet.Cells[Row, cPDDays].CellType == _ct1DpLocked;
					p["CompletionDays"].IsLocked = DrillSheet.Cells[Row, cPCDays].CellType == _ct1DpLocked;
					
				}
				else //Force by the global lock
				{
					p["WellNo"].IsLocked = locked;
					p["WellType"].IsLocked = locked;
					p[cTVDTitle_en].IsLocked = locked;
					p["KickOff"].IsLocked = locked;
					p["HorizontalDisplacement"].IsLocked = locked;
					p["WellProfile"].IsLocked = locked;
					p["HorizontalSection"].IsLocked = locked;
					p["MeasuredDepth"].IsLocked = locked;
					p["MaximumDeviation"].IsLocked = locked;
					p["DrillingRig"].IsLocked = locked;
					p["CompletionRig"].IsLocked = locked;
					p["CompletionType"].IsLocked = locked;
					p["DrillingDays"].IsLocked = locked;
				}
			}
		}

		#endregion
		#region InitializeComponent
		/// <summary>
		/// Designer-generated layout and event wiring: Change and ComboCloseUp of the grid lead to
		/// ChangeCell, CellClick opens the lock menu, and mouse down on a unit label opens the unit
		/// menu. The positions given here to unit labels, group labels and icons are replaced at
		/// run time by DisplayUnits and DimensionSheet.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDrillingOnshoreProfiles));
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			this.fpDrill = new FarPoint.Win.Spread.FpSpread();
			this.ctxUnitList = new System.Windows.Forms.ContextMenu();
			this.lblUnitTVD = new System.Windows.Forms.Label();
			this.lblUnitKO = new System.Windows.Forms.Label();
			this.lblUnitHD = new System.Windows.Forms.Label();
			this.lblUnitHS = new System.Windows.Forms.Label();
			this.lblUnitMDep = new System.Windows.Forms.Label();
			this.imgDR = new System.Windows.Forms.ImageList(this.components);
			this.ctxLock = new System.Windows.Forms.ContextMenu();
			this.ctxLockUnlock = new System.Windows.Forms.MenuItem();
			this.btnAddWell = new System.Windows.Forms.Button();
			this.btnRemoveWell = new System.Windows.Forms.Button();
			this.eprDrill = new System.Windows.Forms.ErrorProvider(this.components);
			this.fpDrillTotal = new FarPoint.Win.Spread.FpSpread();
			this.fpDrillTotal_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.lblUnitMDev = new System.Windows.Forms.Label();
			this.lblWellType = new System.Windows.Forms.Label();
			this.lblGeometry = new System.Windows.Forms.Label();
			this.lblDrillingRig = new System.Windows.Forms.Label();
			this.lblCompletionRig = new System.Windows.Forms.Label();
			this.lblCompletionType = new System.Windows.Forms.Label();
			this.panDur = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.picWT = new System.Windows.Forms.PictureBox();
			this.picPT = new System.Windows.Forms.PictureBox();
			this.picCR = new System.Windows.Forms.PictureBox();
			this.picDR = new System.Windows.Forms.PictureBox();
			this.picCT = new System.Windows.Forms.PictureBox();
			this.qvalcboMultis = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.gbMultiChanges = new System.Windows.Forms.GroupBox();
			this.txtSpecific = new System.Windows.Forms.TextBox();
			this.optSpecific = new System.Windows.Forms.RadioButton();
			this.optAll = new System.Windows.Forms.RadioButton();
			this.optSelected = new System.Windows.Forms.RadioButton();
			this.pnlAdditional = new System.Windows.Forms.Panel();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpDrill)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eprDrill)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpDrillTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpDrillTotal_Sheet1)).BeginInit();
			this.panDur.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picWT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCT)).BeginInit();
			this.gbMultiChanges.SuspendLayout();
			this.pnlAdditional.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 611);
			this.pnlButtons.Size = new System.Drawing.Size(879, 31);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(3525, 4);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(3604, 4);
			// 
			// fpDrill
			// 
			this.fpDrill.AccessibleDescription = "";
			this.fpDrill.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.fpDrill.FocusRenderer = defaultFocusIndicatorRenderer1;
			this.fpDrill.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpDrill.HorizontalScrollBar.Name = "";
			this.fpDrill.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			this.fpDrill.HorizontalScrollBar.TabIndex = 0;
			this.fpDrill.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpDrill.Location = new System.Drawing.Point(5, 5);
			this.fpDrill.Name = "fpDrill";
			this.fpDrill.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.fpDrill.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpDrill.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
			this.fpDrill.Size = new System.Drawing.Size(688, 504);
			this.fpDrill.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpDrill.TabIndex = 6;
			this.fpDrill.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
			this.fpDrill.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpDrill.VerticalScrollBar.Name = "";
			this.fpDrill.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			this.fpDrill.VerticalScrollBar.TabIndex = 0;
			this.fpDrill.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpDrill_Change);
			this.fpDrill.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpDrill_CellClick);
			this.fpDrill.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpDrill_ComboCloseUp);
			this.fpDrill.Resize += new System.EventHandler(this.fpDrill_Resize);
			// 
			// lblUnitTVD
			// 
			this.lblUnitTVD.AutoSize = true;
			this.lblUnitTVD.BackColor = System.Drawing.Color.Gainsboro;
			this.lblUnitTVD.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUnitTVD.Location = new System.Drawing.Point(536, 112);
			this.lblUnitTVD.Name = "lblUnitTVD";
			this.lblUnitTVD.Size = new System.Drawing.Size(26, 13);
			this.lblUnitTVD.TabIndex = 6;
			this.lblUnitTVD.Text = "Unit";
			this.lblUnitTVD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitTVD_MouseDown);
			this.lblUnitTVD.MouseEnter += new System.EventHandler(this.lblUnitTVD_MouseEnter);
			this.lblUnitTVD.MouseLeave += new System.EventHandler(this.lblUnitTVD_MouseLeave);
			// 
			// lblUnitKO
			// 
			this.lblUnitKO.AutoSize = true;
			this.lblUnitKO.BackColor = System.Drawing.Color.Gainsboro;
			this.lblUnitKO.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUnitKO.Location = new System.Drawing.Point(536, 88);
			this.lblUnitKO.Name = "lblUnitKO";
			this.lblUnitKO.Size = new System.Drawing.Size(26, 13);
			this.lblUnitKO.TabIndex = 7;
			this.lblUnitKO.Text = "Unit";
			this.lblUnitKO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitKO_MouseDown);
			this.lblUnitKO.MouseEnter += new System.EventHandler(this.lblUnitKO_MouseEnter);
			this.lblUnitKO.MouseLeave += new System.EventHandler(this.lblUnitKO_MouseLeave);
			// 
			// lblUnitHD
			// 
			this.lblUnitHD.AutoSize = true;
			this.lblUnitHD.BackColor = System.Drawing.Color.Gainsboro;
			this.lblUnitHD.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUnitHD.Location = new System.Drawing.Point(576, 88);
			this.lblUnitHD.Name = "lblUnitHD";
			this.lblUnitHD.Size = new System.Drawing.Size(26, 13);
			this.lblUnitHD.TabIndex = 8;
			this.lblUnitHD.Text = "Unit";
			this.lblUnitHD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitHD_MouseDown);
			this.lblUnitHD.MouseEnter += new System.EventHandler(this.lblUnitHD_MouseEnter);
			this.lblUnitHD.MouseLeave += new System.EventHandler(this.lblUnitHD_MouseLeave);
			// 
			// lblUnitHS
			// 
			this.lblUnitHS.AutoSize = true;
			this.lblUnitHS.BackColor = System.Drawing.Color.Gainsboro;
			this.lblUnitHS.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUnitHS.Location = new System.Drawing.Point(576, 112);
			this.lblUnitHS.Name = "lblUnitHS";
			this.lblUnitHS.Size = new System.Drawing.Size(26, 13);
			this.lblUnitHS.TabIndex = 9;
			this.lblUnitHS.Text = "Unit";
			this.lblUnitHS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitHS_MouseDown);
			this.lblUnitHS.MouseEnter += new System.EventHandler(this.lblUnitHS_MouseEnter);
			this.lblUnitHS.MouseLeave += new System.EventHandler(this.lblUnitHS_MouseLeave);
			// 
			// lblUnitMDep
			// 
			this.lblUnitMDep.AutoSize = true;
			this.lblUnitMDep.BackColor = System.Drawing.Color.Gainsboro;
			this.lblUnitMDep.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUnitMDep.ForeColor = System.Drawing.Color.Black;
			this.lblUnitMDep.Location = new System.Drawing.Point(536, 128);
			this.lblUnitMDep.Name = "lblUnitMDep";
			this.lblUnitMDep.Size = new System.Drawing.Size(26, 13);
			this.lblUnitMDep.TabIndex = 10;
			this.lblUnitMDep.Text = "Unit";
			this.lblUnitMDep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitMDep_MouseDown);
			this.lblUnitMDep.MouseEnter += new System.EventHandler(this.lblUnitMDep_MouseEnter);
			this.lblUnitMDep.MouseLeave += new System.EventHandler(this.lblUnitMDep_MouseLeave);
			// 
			// imgDR
			// 
			this.imgDR.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDR.ImageStream")));
			this.imgDR.TransparentColor = System.Drawing.Color.Transparent;
			this.imgDR.Images.SetKeyName(0, "");
			this.imgDR.Images.SetKeyName(1, "");
			this.imgDR.Images.SetKeyName(2, "");
			// 
			// ctxLock
			// 
			this.ctxLock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ctxLockUnlock});
			// 
			// ctxLockUnlock
			// 
			this.ctxLockUnlock.Index = 0;
			this.ctxLockUnlock.Text = "Locked";
			this.ctxLockUnlock.Click += new System.EventHandler(this.ctxLockUnlock_Click);
			// 
			// btnAddWell
			// 
			this.btnAddWell.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnAddWell.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddWell.Location = new System.Drawing.Point(8, 17);
			this.btnAddWell.Name = "btnAddWell";
			this.btnAddWell.Size = new System.Drawing.Size(80, 23);
			this.btnAddWell.TabIndex = 0;
			this.btnAddWell.Text = "Add well";
			this.btnAddWell.Click += new System.EventHandler(this.btnAddWell_Click);
			// 
			// btnRemoveWell
			// 
			this.btnRemoveWell.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnRemoveWell.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRemoveWell.Location = new System.Drawing.Point(93, 17);
			this.btnRemoveWell.Name = "btnRemoveWell";
			this.btnRemoveWell.Size = new System.Drawing.Size(80, 23);
			this.btnRemoveWell.TabIndex = 1;
			this.btnRemoveWell.Text = "Remove well";
			this.btnRemoveWell.Click += new System.EventHandler(this.btnRemoveWell_Click);
			// 
			// eprDrill
			// 
			this.eprDrill.ContainerControl = this;
			this.eprDrill.Icon = ((System.Drawing.Icon)(resources.GetObject("eprDrill.Icon")));
			// 
			// fpDrillTotal
			// 
			this.fpDrillTotal.AccessibleDescription = "";
			this.fpDrillTotal.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.fpDrillTotal.FocusRenderer = defaultFocusIndicatorRenderer1;
			this.fpDrillTotal.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpDrillTotal.HorizontalScrollBar.Name = "";
			this.fpDrillTotal.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
			this.fpDrillTotal.HorizontalScrollBar.TabIndex = 5;
			this.fpDrillTotal.Location = new System.Drawing.Point(5, 464);
			this.fpDrillTotal.Name = "fpDrillTotal";
			this.fpDrillTotal.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.fpDrillTotal.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpDrillTotal.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
			this.fpDrillTotal.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpDrillTotal_Sheet1});
			this.fpDrillTotal.Size = new System.Drawing.Size(688, 49);
			this.fpDrillTotal.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpDrillTotal.TabIndex = 7;
			this.fpDrillTotal.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
			this.fpDrillTotal.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpDrillTotal.VerticalScrollBar.Name = "";
			this.fpDrillTotal.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
			this.fpDrillTotal.VerticalScrollBar.TabIndex = 6;
			this.fpDrillTotal.SetViewportTopRow(0, 0, 3);
			this.fpDrillTotal.SetActiveViewport(0, -1, 0);
			// 
			// fpDrillTotal_Sheet1
			// 
			this.fpDrillTotal_Sheet1.Reset();
			this.fpDrillTotal_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpDrillTotal_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpDrillTotal_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
			this.fpDrillTotal_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpDrillTotal_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpDrillTotal_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
			this.fpDrillTotal_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpDrillTotal_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpDrillTotal_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpDrillTotal_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
			this.fpDrillTotal_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpDrillTotal_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpDrillTotal_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpDrillTotal_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpDrillTotal_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpDrillTotal_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpDrillTotal_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpDrillTotal_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
			this.fpDrillTotal_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpDrillTotal_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpDrillTotal_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpDrillTotal_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
			this.fpDrillTotal_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpDrillTotal_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.FrozenRowCount = 3;
			this.fpDrillTotal_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpDrillTotal_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpDrillTotal_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpDrillTotal_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpDrillTotal_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDrillTotal_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpDrillTotal_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpDrillTotal_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.fpDrillTotal_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.fpDrillTotal_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			// 
			// lblUnitMDev
			// 
			this.lblUnitMDev.AutoSize = true;
			this.lblUnitMDev.BackColor = System.Drawing.Color.Gainsboro;
			this.lblUnitMDev.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUnitMDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUnitMDev.ForeColor = System.Drawing.Color.Black;
			this.lblUnitMDev.Location = new System.Drawing.Point(584, 128);
			this.lblUnitMDev.Name = "lblUnitMDev";
			this.lblUnitMDev.Size = new System.Drawing.Size(22, 12);
			this.lblUnitMDev.TabIndex = 15;
			this.lblUnitMDev.Text = "Unit";
			// 
			// lblWellType
			// 
			this.lblWellType.BackColor = System.Drawing.Color.Gainsboro;
			this.lblWellType.Location = new System.Drawing.Point(536, 144);
			this.lblWellType.Name = "lblWellType";
			this.lblWellType.Size = new System.Drawing.Size(90, 30);
			this.lblWellType.TabIndex = 16;
			this.lblWellType.Text = "Well type";
			this.lblWellType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblGeometry
			// 
			this.lblGeometry.BackColor = System.Drawing.Color.Gainsboro;
			this.lblGeometry.Location = new System.Drawing.Point(544, 176);
			this.lblGeometry.Name = "lblGeometry";
			this.lblGeometry.Size = new System.Drawing.Size(70, 30);
			this.lblGeometry.TabIndex = 17;
			this.lblGeometry.Text = "Geometry";
			this.lblGeometry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDrillingRig
			// 
			this.lblDrillingRig.BackColor = System.Drawing.Color.Gainsboro;
			this.lblDrillingRig.Location = new System.Drawing.Point(552, 208);
			this.lblDrillingRig.Name = "lblDrillingRig";
			this.lblDrillingRig.Size = new System.Drawing.Size(60, 31);
			this.lblDrillingRig.TabIndex = 18;
			this.lblDrillingRig.Text = "Drilling rig";
			this.lblDrillingRig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCompletionRig
			// 
			this.lblCompletionRig.BackColor = System.Drawing.Color.Gainsboro;
			this.lblCompletionRig.Location = new System.Drawing.Point(552, 240);
			this.lblCompletionRig.Name = "lblCompletionRig";
			this.lblCompletionRig.Size = new System.Drawing.Size(65, 30);
			this.lblCompletionRig.TabIndex = 19;
			this.lblCompletionRig.Text = "Completion rig";
			this.lblCompletionRig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCompletionType
			// 
			this.lblCompletionType.BackColor = System.Drawing.Color.Gainsboro;
			this.lblCompletionType.Location = new System.Drawing.Point(552, 272);
			this.lblCompletionType.Name = "lblCompletionType";
			this.lblCompletionType.Size = new System.Drawing.Size(65, 30);
			this.lblCompletionType.TabIndex = 20;
			this.lblCompletionType.Text = "Completion type";
			this.lblCompletionType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panDur
			// 
			this.panDur.BackColor = System.Drawing.Color.Gainsboro;
			this.panDur.Controls.Add(this.label8);
			this.panDur.Controls.Add(this.label5);
			this.panDur.Controls.Add(this.label2);
			this.panDur.Location = new System.Drawing.Point(664, 224);
			this.panDur.Name = "panDur";
			this.panDur.Size = new System.Drawing.Size(139, 47);
			this.panDur.TabIndex = 24;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Gainsboro;
			this.label8.Location = new System.Drawing.Point(76, 28);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 13);
			this.label8.TabIndex = 31;
			this.label8.Text = "Completion";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Gainsboro;
			this.label5.Location = new System.Drawing.Point(16, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 16);
			this.label5.TabIndex = 28;
			this.label5.Text = "Drilling";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			this.label2.Location = new System.Drawing.Point(32, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "Duration ( days )";
			// 
			// picWT
			// 
			this.picWT.BackColor = System.Drawing.Color.Gainsboro;
			this.picWT.Image = ((System.Drawing.Image)(resources.GetObject("picWT.Image")));
			this.picWT.Location = new System.Drawing.Point(728, 344);
			this.picWT.Name = "picWT";
			this.picWT.Size = new System.Drawing.Size(16, 16);
			this.picWT.TabIndex = 25;
			this.picWT.TabStop = false;
			// 
			// picPT
			// 
			this.picPT.BackColor = System.Drawing.Color.Gainsboro;
			this.picPT.Image = ((System.Drawing.Image)(resources.GetObject("picPT.Image")));
			this.picPT.Location = new System.Drawing.Point(752, 344);
			this.picPT.Name = "picPT";
			this.picPT.Size = new System.Drawing.Size(16, 16);
			this.picPT.TabIndex = 26;
			this.picPT.TabStop = false;
			// 
			// picCR
			// 
			this.picCR.BackColor = System.Drawing.Color.Gainsboro;
			this.picCR.Image = ((System.Drawing.Image)(resources.GetObject("picCR.Image")));
			this.picCR.Location = new System.Drawing.Point(776, 344);
			this.picCR.Name = "picCR";
			this.picCR.Size = new System.Drawing.Size(16, 16);
			this.picCR.TabIndex = 27;
			this.picCR.TabStop = false;
			// 
			// picDR
			// 
			this.picDR.BackColor = System.Drawing.Color.Gainsboro;
			this.picDR.Image = ((System.Drawing.Image)(resources.GetObject("picDR.Image")));
			this.picDR.Location = new System.Drawing.Point(800, 344);
			this.picDR.Name = "picDR";
			this.picDR.Size = new System.Drawing.Size(16, 16);
			this.picDR.TabIndex = 28;
			this.picDR.TabStop = false;
			// 
			// picCT
			// 
			this.picCT.BackColor = System.Drawing.Color.Gainsboro;
			this.picCT.Image = ((System.Drawing.Image)(resources.GetObject("picCT.Image")));
			this.picCT.Location = new System.Drawing.Point(824, 344);
			this.picCT.Name = "picCT";
			this.picCT.Size = new System.Drawing.Size(16, 16);
			this.picCT.TabIndex = 29;
			this.picCT.TabStop = false;
			// 
			// qvalcboMultis
			// 
			this.qvalcboMultis.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.qvalcboMultis.Caption = "Multilaterals per production host";
			this.qvalcboMultis.Location = new System.Drawing.Point(270, 18);
			this.qvalcboMultis.Margin1 = 180;
			this.qvalcboMultis.Margin2 = 220;
			this.qvalcboMultis.Name = "qvalcboMultis";
			this.qvalcboMultis.Size = new System.Drawing.Size(233, 24);
			this.qvalcboMultis.TabIndex = 2;
			this.qvalcboMultis.UseEnumeration = false;
			// 
			// gbMultiChanges
			// 
			this.gbMultiChanges.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.gbMultiChanges.Controls.Add(this.txtSpecific);
			this.gbMultiChanges.Controls.Add(this.optSpecific);
			this.gbMultiChanges.Controls.Add(this.optAll);
			this.gbMultiChanges.Controls.Add(this.optSelected);
			this.gbMultiChanges.Location = new System.Drawing.Point(517, 2);
			this.gbMultiChanges.Name = "gbMultiChanges";
			this.gbMultiChanges.Size = new System.Drawing.Size(354, 48);
			this.gbMultiChanges.TabIndex = 3;
			this.gbMultiChanges.TabStop = false;
			this.gbMultiChanges.Text = "Apply changes to single or multiple wells";
			// 
			// txtSpecific
			// 
			this.txtSpecific.Enabled = false;
			this.txtSpecific.Location = new System.Drawing.Point(267, 18);
			this.txtSpecific.MaxLength = 20;
			this.txtSpecific.Name = "txtSpecific";
			this.txtSpecific.Size = new System.Drawing.Size(80, 20);
			this.txtSpecific.TabIndex = 4;
			// 
			// optSpecific
			// 
			this.optSpecific.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optSpecific.Location = new System.Drawing.Point(104, 16);
			this.optSpecific.Name = "optSpecific";
			this.optSpecific.Size = new System.Drawing.Size(176, 24);
			this.optSpecific.TabIndex = 3;
			this.optSpecific.Text = "Specific wells (3, 5, 8-10 etc. )";
			this.optSpecific.CheckedChanged += new System.EventHandler(this.optSpecific_CheckedChanged);
			// 
			// optAll
			// 
			this.optAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optAll.Location = new System.Drawing.Point(64, 16);
			this.optAll.Name = "optAll";
			this.optAll.Size = new System.Drawing.Size(64, 24);
			this.optAll.TabIndex = 2;
			this.optAll.Text = "All";
			this.optAll.CheckedChanged += new System.EventHandler(this.optAll_CheckedChanged);
			// 
			// optSelected
			// 
			this.optSelected.Checked = true;
			this.optSelected.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optSelected.Location = new System.Drawing.Point(8, 16);
			this.optSelected.Name = "optSelected";
			this.optSelected.Size = new System.Drawing.Size(104, 24);
			this.optSelected.TabIndex = 1;
			this.optSelected.TabStop = true;
			this.optSelected.Text = "Single";
			this.optSelected.CheckedChanged += new System.EventHandler(this.optSelected_CheckedChanged);
			// 
			// pnlAdditional
			// 
			this.pnlAdditional.Controls.Add(this.btnAddWell);
			this.pnlAdditional.Controls.Add(this.btnRemoveWell);
			this.pnlAdditional.Controls.Add(this.qvalcboMultis);
			this.pnlAdditional.Controls.Add(this.gbMultiChanges);
			this.pnlAdditional.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlAdditional.Location = new System.Drawing.Point(0, 558);
			this.pnlAdditional.Name = "pnlAdditional";
			this.pnlAdditional.Size = new System.Drawing.Size(879, 53);
			this.pnlAdditional.TabIndex = 30;
			// 
			// frmDrillingOnshoreProfiles
			// 
			this.AcceptButton = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = null;
			this.ClientSize = new System.Drawing.Size(879, 642);
			this.ControlBox = false;
			this.Controls.Add(this.pnlAdditional);
			this.Controls.Add(this.picCT);
			this.Controls.Add(this.picDR);
			this.Controls.Add(this.picCR);
			this.Controls.Add(this.picPT);
			this.Controls.Add(this.picWT);
			this.Controls.Add(this.panDur);
			this.Controls.Add(this.fpDrillTotal);
			this.Controls.Add(this.lblCompletionType);
			this.Controls.Add(this.lblCompletionRig);
			this.Controls.Add(this.lblDrillingRig);
			this.Controls.Add(this.lblGeometry);
			this.Controls.Add(this.lblWellType);
			this.Controls.Add(this.lblUnitMDev);
			this.Controls.Add(this.lblUnitHS);
			this.Controls.Add(this.lblUnitMDep);
			this.Controls.Add(this.lblUnitHD);
			this.Controls.Add(this.lblUnitKO);
			this.Controls.Add(this.lblUnitTVD);
			this.Controls.Add(this.fpDrill);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(885, 39);
			this.Name = "frmDrillingOnshoreProfiles";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "";
			this.Text = "Onshore drilling profiles";
			this.Controls.SetChildIndex(this.fpDrill, 0);
			this.Controls.SetChildIndex(this.lblUnitTVD, 0);
			this.Controls.SetChildIndex(this.lblUnitKO, 0);
			this.Controls.SetChildIndex(this.lblUnitHD, 0);
			this.Controls.SetChildIndex(this.lblUnitMDep, 0);
			this.Controls.SetChildIndex(this.lblUnitHS, 0);
			this.Controls.SetChildIndex(this.lblUnitMDev, 0);
			this.Controls.SetChildIndex(this.lblWellType, 0);
			this.Controls.SetChildIndex(this.lblGeometry, 0);
			this.Controls.SetChildIndex(this.lblDrillingRig, 0);
			this.Controls.SetChildIndex(this.lblCompletionRig, 0);
			this.Controls.SetChildIndex(this.lblCompletionType, 0);
			this.Controls.SetChildIndex(this.fpDrillTotal, 0);
			this.Controls.SetChildIndex(this.panDur, 0);
			this.Controls.SetChildIndex(this.picWT, 0);
			this.Controls.SetChildIndex(this.picPT, 0);
			this.Controls.SetChildIndex(this.picCR, 0);
			this.Controls.SetChildIndex(this.picDR, 0);
			this.Controls.SetChildIndex(this.picCT, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.pnlAdditional, 0);
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpDrill)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eprDrill)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpDrillTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpDrillTotal_Sheet1)).EndInit();
			this.panDur.ResumeLayout(false);
			this.panDur.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picWT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCT)).EndInit();
			this.gbMultiChanges.ResumeLayout(false);
			this.gbMultiChanges.PerformLayout();
			this.pnlAdditional.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region Unit Labels Mouse Events
		private void LabelMouseDown()
		{
            // Builds the unit menu for _qvalActive, so the calling label handler must set it
            // first. The current unit becomes the default (bold) item, and _htbUnitMenu maps each
            // menu index to its unit for ctxUnitList_Click.
            _htbUnitMenu = new Hashtable(_qvalActive.QUnitCategory.AllowedUnits.Length);
			ctxUnitList.MenuItems.Clear();
			foreach(QUnit unit in _qvalActive.QUnitCategory.AllowedUnits)
			{
				MenuItem menuItem = ctxUnitList.MenuItems.Add(unit.ToString(), new EventHandler(ctxUnitList_Click));
				menuItem.DefaultItem = unit.ID == _qvalActive.QUnit.ID;
				_htbUnitMenu.Add(menuItem.Index, unit);
			}
		}

		private void lblUnitTVD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Each unit label sets the active value and label before the menu is built, so the
			// menu and the later click apply to this column.
			_qvalActive = _qvalTVD;
			_ActiveLabel = lblUnitTVD;
			LabelMouseDown();
			ctxUnitList.Show(lblUnitTVD, new Point( e.X, e.Y));
		}
		
		private void lblUnitKO_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_qvalActive = _qvalKO;
			_ActiveLabel = lblUnitKO;
			LabelMouseDown();
			ctxUnitList.Show(lblUnitKO, new Point( e.X, e.Y));
		}
		
		private void lblUnitHD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_qvalActive = _qvalHD;
			_ActiveLabel = lblUnitHD;
			LabelMouseDown();
			ctxUnitList.Show(lblUnitHD, new Point( e.X, e.Y));
		}
		
		private void lblUnitHS_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_qvalActive = _qvalHS;
			_ActiveLabel = lblUnitHS;
			LabelMouseDown();
			ctxUnitList.Show(lblUnitHS, new Point( e.X, e.Y));
		}
		
		private void lblUnitMDep_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_qvalActive = _qvalMDep;
			_ActiveLabel = lblUnitMDep;
			LabelMouseDown();
			ctxUnitList.Show(lblUnitMDep, new Point( e.X, e.Y));
		}
				
		private void lblUnitTVD_MouseEnter(object sender, System.EventArgs e)
		{
			// Hot-track colour and underline show that the label can be clicked; MouseLeave
			// restores both.
			lblUnitTVD.ForeColor = SystemColors.HotTrack;
			lblUnitTVD.Font = new Font(lblUnitTVD.Font, FontStyle.Underline);
		}
		
		private void lblUnitTVD_MouseLeave(object sender, System.EventArgs e)
		{
			lblUnitTVD.ForeColor = SystemColors.WindowText;
			lblUnitTVD.Font = new Font(lblUnitTVD.Font, FontStyle.Regular);
		}
		
		private void lblUnitKO_MouseEnter(object sender, System.EventArgs e)
		{
			lblUnitKO.ForeColor = SystemColors.HotTrack;
			lblUnitKO.Font = new Font(lblUnitKO.Font, FontStyle.Underline);
		}
		
		private void lblUnitKO_MouseLeave(object sender, System.EventArgs e)
		{
			lblUnitKO.ForeColor = SystemColors.WindowText;
			lblUnitKO.Font = new Font(lblUnitKO.Font, FontStyle.Regular);
		}
		
		private void lblUnitHD_MouseEnter(object sender, System.EventArgs e)
		{
			lblUnitHD.ForeColor = SystemColors.HotTrack;
			lblUnitHD.Font = new Font(lblUnitHD.Font, FontStyle.Underline);
		}
		
		private void lblUnitHD_MouseLeave(object sender, System.EventArgs e)
		{
			lblUnitHD.ForeColor = SystemColors.WindowText;
			lblUnitHD.Font = new Font(lblUnitHD.Font, FontStyle.Regular);
		}
		
		private void lblUnitHS_MouseEnter(object sender, System.EventArgs e)
		{
			lblUnitHS.ForeColor = SystemColors.HotTrack;
			lblUnitHS.Font = new Font(lblUnitHS.Font, FontStyle.Underline);
		}
		
		private void lblUnitHS_MouseLeave(object sender, System.EventArgs e)
		{
			lblUnitHS.ForeColor = SystemColors.WindowText;
			lblUnitHS.Font = new Font(lblUnitHS.Font, FontStyle.Regular);
		}
		
		private void lblUnitMDep_MouseEnter(object sender, System.EventArgs e)
		{
			lblUnitMDep.ForeColor = SystemColors.HotTrack;
			lblUnitMDep.Font = new Font(lblUnitMDep.Font, FontStyle.Underline);
		}
		
		private void lblUnitMDep_MouseLeave(object sender, System.EventArgs e)
		{
			lblUnitMDep.ForeColor = SystemColors.WindowText;
			lblUnitMDep.Font = new Font(lblUnitMDep.Font, FontStyle.Regular);
		}
		#endregion
		#region Locking/Unlocking Context Menu Routine
		private void ctxLockUnlock_Click(object sender, System.EventArgs e)
		{
            // _Row and _Col come from the right click in fpDrill_CellClick. The well number is
            // derived from the row: row 3 is well 1, which holds because RefreshList lists wells
            // in number order.
            int i = _Row - _FirstDataRow + 1;
			// Reads the current lock state the same way as fpDrill_CellClick: combos from the
			// column to their left, durations against the one-decimal type. ToggleCellLock then
			// applies the opposite state.
			bool check = DrillSheet.Cells[_Row, _Col].CellType == _ctLocked;
			if (_Col == cWellType || _Col == cProfileType || _Col == cDrillRig || _Col == cCompRig || _Col == cCompType)
			{
				check = DrillSheet.Cells[_Row, _Col - 1].CellType == _ctLocked;
			}
			if (_Col == cPDDays || _Col == cPCDays)
			{
				check = DrillSheet.Cells[_Row, _Col].CellType == _ct1DpLocked;
			}
			ctxLockUnlock.Checked = check;
			ToggleCellLock(_Row, _Col, !check);
			foreach(QFieldDevSubComponent drill in _DrillingOnshore.SubProject.SubComponents)
			{

				if (drill.Properties["WellNo"].ToInt() == i)
				{
					// Only the clicked well is recalculated, so a newly unlocked value can be
					// recomputed before the redraw.
					drill.CalculateMeOnly();
					break;
				}
			}
			RefreshList();
		}
		#endregion
		#region Unit Menu Routine
		private void ctxUnitList_Click(object sender, System.EventArgs e)
		{
			// Changes the unit of the shared column QValue; RefreshList then converts every row
			// into the new unit ID and the label shows the new abbreviation.
			MenuItem item = (MenuItem)sender;
			QUnit unit = (QUnit)_htbUnitMenu[item.Index];
			_qvalActive.ChangeUnit(unit.ID);
			_ActiveLabel.Text = unit.Abbr;
			RefreshList();
		}
		#endregion

		#region Cell change identification Spread ( 'onChange' & cell select / deselect)
		private void ChangeCell(int Row, int Col, bool Multichange)
		{
			try 
			{
				// Returns at once while ToggleCellLock is running; it holds this flag for the
				// whole of its LockList and RefreshList.
				if (_CellIsChanging) return;

				if (!ConfirmChange(Row, Col)) return;

				// Well number of the edited row; example: row 5 is well 3.
				int i = Row - _FirstDataRow + 1;

				// Enable all and refresh list
				UnLockList();
				WriteList();

				// Lock cell            
				ToggleCellLock(Row, Col, true);

				// Check for host <-> mult
				if (!Multichange) 
				{
					// Host handling runs only for the user's own edit, not for repeats from
					// ApplyMultipleChanges. The test is on the edited cell's text, so it fires
					// when a well type cell is set to the host type.
					string val = string.Empty;
					try 
					{
						val = fpDrill.ActiveSheet.Cells[Row, Col].Value.ToString();
					} 
					catch (NullReferenceException) 
					{}
					if (val == WellTypeStringEn(DrillingWellType.ProductionHost)) 
					{
						if (fpDrill.ActiveSheet.RowCount >= (Row + 1)) //only added covers when inserting before host
						{      
							// tobe starts as the wanted multilaterals per host and is reduced by
							// those the host already has. Example: 3 wanted and 1 present give 2
							// to add; for host well 5 with 7 wells in all, 5 + 2 + 1 = 8 > 7, so
							// the user is asked before the well count grows.
							int tobe = _DrillingOnshore.Properties["MultiLateralsPerHost"].ToInt();
							int currentMax = _DrillingOnshore.Properties["AllWells"].ToInt();
							QFieldDevSubComponent drillHost = (QFieldDevSubComponent)fpDrill.ActiveSheet.Cells[Row, Col].Tag;
							drillHost.Properties["MultiLateral"].Parse(tobe);
							//Parent values
							_HostHorizDisp_m = drillHost.Properties["HorizontalDisplacement"].ToDouble(QUnitID.Length_Metres);
							_HostsDepth_m = drillHost.Properties["MeasuredDepth"].ToDouble(QUnitID.Length_Metres);
							
							int initialWellNo = 0;
							int addMuls = _DrillingOnshore.CountHostsMultilaterals((DrillingPerWellOnshore)drillHost);
							tobe = tobe - addMuls;
							if (i + tobe + addMuls> currentMax) 
							{
								if (MessageBox.Show(this, "Adding multilaterals will increase total number of wells and may increase tranching." 
									+ Environment.NewLine +	"Do you wish to proceed?"
									, "QUE$TOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) 
								{
									initialWellNo = i;
									// Each call starts one number higher than the last result:
									// AddWell either turns the next plain production well at or
									// after that number into a multilateral or, if none is found,
									// inserts a new well, and it returns the number used through
									// ref.
									for(int j = 1 ; j < tobe + 1; j++ )
									{
										initialWellNo = initialWellNo +1; 
										AddWell(true, ref initialWellNo);
									}
								} 
								else 
								{
									return; // not confirm
								}
							} 
							else 
							{
								initialWellNo = i;
								for(int j = 1 ; j < tobe + 1; j++ )
								{
									initialWellNo = initialWellNo + 1;
									AddWell(true, ref initialWellNo);
								}
							}
						}
						// AddWell rebuilt the sheet, so the edited cell is made active again.
						fpDrill.ActiveSheet.SetActiveCell(Row, Col);
					}
				}
                        
				// Value and combo columns recalculate the edited well; duration columns are not
				// recalculated here.
				switch (Col)
				{
					case cWellType: case cTVD: case cKickOff:
					case cHorizDisp: case cProfileType: case cHorizSection: case cMeasuredDepth: case cMaxDeviation:
					case cDrillRig: case cCompRig: case cCompType:
						foreach(QFieldDevSubComponent drill in _DrillingOnshore.SubProject.SubComponents)
						{
							if (drill.Properties["WellNo"].ToInt() == i)
							{
								// NOTE: CalculateMeOnly doesn't recalculate other properties due to change in one property
								drill.CalculateMeOnly();
								break;
							}
						}

						// The well type text of the row identifies a horizontal host - multilateral connection
						string wellName = string.Empty;
						try 
						{
							wellName = fpDrill.ActiveSheet.Cells[Row, cWellType].Value.ToString();
						} 
						catch (NullReferenceException) {}
						// When a host's horizontal displacement changes, the host's measured depth
						// in metres is copied into HostsDepth of each multilateral row directly
						// below it, and each one is recalculated. The loop stops at the first row
						// that is not a multilateral or after the last data row, e.g. row 7 with 5
						// wells.
						if (wellName == WellTypeStringEn(DrillingWellType.ProductionHost) && Col == cHorizDisp) // Check horizontal displacement of host
						{      
							int rrow = Row + 1;

							// Get parent's depth 
							QFieldDevSubComponent drillHost = (QFieldDevSubComponent)fpDrill.ActiveSheet.Cells[Row, cWellType].Tag;
							_HostsDepth_m = drillHost.Properties["MeasuredDepth"].ToDouble(QUnitID.Length_Metres);

							do 
							{
								if (fpDrill.ActiveSheet.Cells[rrow, cWellType].Value.ToString() == WellTypeStringEn(DrillingWellType.ProductionMultilateral)) 
								{
									QFieldDevComponent drillMultilateral = (QFieldDevComponent)fpDrill.ActiveSheet.Cells[rrow, cWellType].Tag;
									drillMultilateral.Properties["HostsDepth"].Parse(_HostsDepth_m, QUnitID.Length_Metres);
									drillMultilateral.CalculateMeOnly();
									rrow = rrow + 1;
									
									if (rrow > _DrillingOnshore.SubProject.SubComponents.Length + _FirstDataRow - 1) // to avoid endless loop
										break;
								}
							} while (fpDrill.ActiveSheet.Cells[rrow, cWellType].Value.ToString() == WellTypeStringEn(DrillingWellType.ProductionMultilateral));
						}
						break;
				}

				// Redraws with the values recalculated above.
				RefreshList();

				// Change rest of data if there is no more multi change enabled and single cell change
				if (!optSelected.Checked && !Multichange) 
				{
					Cursor.Current = Cursors.WaitCursor;
					ApplyMultipleChanges(Row, Col);
					Cursor.Current = Cursors.Default;
				}
			}
			catch
			{
			}
		}
		private void ApplyMultipleChanges(int Row, int Col)
		{
			// Collects the target well numbers (1 to n for "All", the parsed list for "Specific")
			// and copies the edited cell's text into the same column of each target row before
			// running ChangeCell on it.
			int endWell = _DrillingOnshore.SubProject.SubComponents.Length;
			int w = 0;
			if (optAll.Checked)
			{
				_WellsToChange = new int[endWell];
				w = 0;
				for (w = 0; w < endWell; w++)
				{
					_WellsToChange[w] = w + 1;
				}
			}
			else if (optSpecific.Checked)
			{
				ParseSpecificWells();
			}

			for (int i = _WellsToChange.GetLowerBound(0); i < _WellsToChange.GetUpperBound(0) + 1; i ++ )
			{
				// Row of a well number: _FirstDataRow - 1 + number, e.g. well 1 is row 3.
				int tRow = _WellsToChange[i] + 2;

				// Well type edits are never repeated; the loop ends before the first target.
				if (Col == cWellType)
					break;

				fpDrill.ActiveSheet.Cells[tRow, Col].Text = fpDrill.ActiveSheet.Cells[Row, Col].Text;
				ChangeCell(tRow, Col, true);
			}
		}

		private void ParseSpecificWells()
		{
			// Turns text such as "3, 5, 8-10" into well numbers: commas split the sections, a dash
			// gives a range in either order ("10-8" also yields 8, 9, 10), a range with one side
			// missing gives just the number present ("7-" yields 7). Numbers above the well count
			// are dropped and duplicates are kept, so a well listed twice is changed twice.
			string theEnteredText = txtSpecific.Text;
            ArrayList values = new ArrayList();

			// First parse the string into "parts" based on comma
			Regex sectionSplitter = new Regex(",");
			string[] theSections = sectionSplitter.Split(theEnteredText);

			Regex ThereIsDash = new Regex("-");
			// Because \d* also matches an empty string, IsMatch succeeds for every section;
			// whether a number was found is decided by ParseInteger returning something other than
			// its default.
			Regex ThereIsNumber = new Regex(@"\d*");

			foreach (string next in theSections)
			{
				if (ThereIsDash.IsMatch(next))
				{
					string[] dashSplit = ThereIsDash.Split(next, 2);
					string firstNumber = dashSplit[0];
					int first = -1;
					int second = -1;
					// parse first
					if (ThereIsNumber.IsMatch(firstNumber))
					{
						first = ParseInteger(firstNumber, first);
					}

					// is there a second number
					string secondNumber = dashSplit[1];
					if (ThereIsNumber.IsMatch(secondNumber) )
					{
						second = ParseInteger(secondNumber, second);
					}

					// both first and second
					if (first > 0 && second > 0)
					{
						// Both ends are valid, so every number between them is added; example:
						// "8-10" adds 8, 9 and 10.
						int smallest = Math.Min(first, second);
						int largest = Math.Max(first, second);
						for (int ci = smallest; ci <= largest; ci++ )
							values.Add(ci);
					}
					else if (first > 0)
					{
						values.Add(first);
					}
					else if (second > 0)
					{
						values.Add(second);
					}
				}
				else // no dash
				{
					if (ThereIsNumber.IsMatch(next))
					{
						int value = ParseInteger(next, -1);
						if (value != -1)
							values.Add(value);
					}
				}
			}

			// Keep only well numbers that exist; _WellsToChange holds well numbers starting at 1
			int number = _DrillingOnshore.SubProject.SubComponents.Length;
            // Only numbers up to the current well count are kept, in the order entered.
            ArrayList looped = new ArrayList();
			for (int i = 0; i < values.Count; i++)
			{
				if ((int)values[i] <= number)
				{
					looped.Add(values[i]);
				}
			}
			_WellsToChange = new int[looped.Count];
			for (int i = 0; i < looped.Count; i++)
			{
				_WellsToChange[i] = (int)looped[i];
			}
		}
		
		private int ParseInteger(string containsInteger, int defaultValue)
		{
			// Returns the first run of digits as an integer, or defaultValue when there is none.
			// Example: " 12a3" gives 12. A run too large for int, such as "99999999999", throws
			// OverflowException inside Convert.ToInt32; it is caught and the search moves on to
			// the next match.
			Regex ThereIsNumber = new Regex(@"\d*");

			int first = defaultValue;
			MatchCollection firstNumberCollection = ThereIsNumber.Matches(containsInteger);
			foreach (var numberString in firstNumberCollection)
			{
				string s_firstnumber = ((System.Text.RegularExpressions.Match)numberString).Value.ToString();
				if (s_firstnumber != "")
				{
					try
					{
						first = Convert.ToInt32(s_firstnumber);
						break;
					}
					catch (System.Exception)
					{
						// unlikey that we will get here
					}
				}
			}
			return first;
		}

		#endregion

		#region ToggleCellLock

		private void ToggleCellLock(int Row, int Col, bool bLock)
		{
			// Holds _CellIsChanging for the whole method so ChangeCell ignores calls made
			// meanwhile. For combo columns the lock is stored in the indicator cell at Col - 1;
			// the edited cell itself also gets a number type here, but RefreshList sets the combo
			// type on every combo cell again, so only the indicator keeps the lock.
			_CellIsChanging = true;
			if (bLock)
			{
				switch (Col)
				{
					case cWellType: case cProfileType: case cDrillRig: case cCompRig: case cCompType:
						//lock lock field
						DrillSheet.Cells[Row, Col - 1].CellType = _ctLocked;
						DrillSheet.Cells[Row, Col].ParentStyleName = "ComboLocked";
						break;
				}
				if (Col == cPDDays || Col == cPCDays)
				{
					DrillSheet.Cells[Row, Col].CellType = _ct1DpLocked;
					DrillSheet.Cells[Row, Col].ParentStyleName = "Locked";
				}
				else
				{
					DrillSheet.Cells[Row, Col].CellType = _ctLocked;
					DrillSheet.Cells[Row, Col].ParentStyleName = "Locked";
				}
			}
			else
			{
				switch (Col)
				{
					case cWellType: case cProfileType: case cDrillRig: case cCompRig: case cCompType:
						//unlock lock field
						DrillSheet.Cells[Row, Col - 1].CellType = _ctUnlocked;
						DrillSheet.Cells[Row, Col].ParentStyleName = "ComboUnlocked";
						break;
				}
				if (Col == cPDDays || Col == cPCDays)
				{
					DrillSheet.Cells[Row, Col].CellType = _ct1DpUnlocked;
					DrillSheet.Cells[Row, Col].ParentStyleName = "Unlocked";
				}
				else
				{
					DrillSheet.Cells[Row, Col].CellType = _ctUnlocked;
					DrillSheet.Cells[Row, Col].ParentStyleName = "Unlocked";
				}
			}
			// Copies the new lock states from the cell types into the well properties, then
			// redraws from the properties.
			LockList(false);
			RefreshList();
			_CellIsChanging = false;
		}
		#endregion
		#region Spread Events
		private void fpDrill_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
		{
			// Typed edits and combo selections both go through ChangeCell as user edits.
			ChangeCell(e.Row, e.Column, false);
		}
		private void fpDrill_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			ChangeCell(e.Row, e.Column, false);
		}
		private void fpDrill_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			// A right click on any column from well type onwards opens the lock menu; the well
			// number and the first lock column do not. The menu check mark shows the current
			// state, read like ctxLockUnlock_Click reads it, and _Row and _Col are kept for that
			// handler.
			if(e.Button == System.Windows.Forms.MouseButtons.Right && e.Column >= cWellType)
			{
				ctxLockUnlock.Checked = DrillSheet.Cells[e.Row, e.Column].CellType == _ctLocked;
				if (e.Column == cWellType || e.Column == cProfileType || e.Column == cDrillRig || e.Column == cCompRig || e.Column == cCompType) 
				{
					ctxLockUnlock.Checked = DrillSheet.Cells[e.Row, e.Column - 1].CellType == _ctLocked;
				}
				if (e.Column == cPDDays || e.Column == cPCDays) 
				{
					ctxLockUnlock.Checked = DrillSheet.Cells[e.Row, e.Column].CellType == _ct1DpLocked;
				}
				_Row = e.Row;
				_Col = e.Column;
				ctxLock.Show(fpDrill, new System.Drawing.Point(e.X, e.Y));
			}
			else 
			{
				fpDrill.ActiveSheet.SetActiveCell(e.Row, e.Column);
			}
		}
		#endregion

		#region Add Remove Well
		private void btnAddWell_Click(object sender, System.EventArgs e)
		{
			// -1 is a placeholder; for a plain add AddWell takes the number from the active row.
			int i = -1;
			AddWell(false, ref i);
		}
		/// <summary></summary>
		/// <param name="name">Well name to test for existence.</param>
		/// <returns>True if a production well of the given name exists in project.</returns>
		private bool ComponentExistsAndIsProductionWell(string name)
		{
			// Only plain production wells count; hosts, multilaterals and other types return
			// false, so AddWell never converts them.
			foreach(QFieldDevComponent wk in _DrillingOnshore.SubProject.SubComponents)
			{
				if (wk.Name == name)
				{
					if ( ((IQTechnicalEngine) wk).Properties["WellType"].ToInt() == (int)DrillingWellType.Production)
					{
						return true;
					}
				}
			}
			return false;
		}

		private void AddWell(bool multiLateral, ref int WellNo)
		{
			//Get well number
			if(!multiLateral)
				WellNo = Convert.ToInt32(fpDrill.ActiveSheet.ActiveCell.Row.Index) - 1;
			//Clear error
			eprDrill.SetError(btnAddWell, "");
			eprDrill.SetError(btnRemoveWell, "");
			QProperties prop = _DrillingOnshore.Properties;
			// Well count after the addition.
			int max = prop["AllWells"].ToInt() + 1;
			
			if (WellNo < 1)
				WellNo = 1;

			bool findNext = true;
			// Step one - find the next existing production well at or after the well number
			while (multiLateral && WellNo < max)
			{
				if (!ComponentExistsAndIsProductionWell("Well " + WellNo.ToString()))
				{
					WellNo = WellNo + 1;
				}
				else
				{
					findNext = false;
					break;
				}
			}

			// Step two , did we find a single well number that fits in multi-lateral
			if (multiLateral && !findNext)
			{
				// Make the found production well a multilateral
				QFieldDevComponent drillHost = _DrillingOnshore.SubProject.FindComponentByName("Well " + WellNo.ToString());
				// Conversion: the found well becomes a locked multilateral with the host's
				// displacement and depth; no well is added, so the count does not change.
				drillHost.Properties["WellType"].Parse((int)DrillingWellType.ProductionMultilateral);
				drillHost.Properties["WellType"].IsLocked = true;
				drillHost.Properties["HorizontalDisplacement"].Parse(_HostHorizDisp_m, QUnitID.Length_Metres);
				drillHost.Properties["HostsDepth"].Parse(_HostsDepth_m, QUnitID.Length_Metres);
			}
				// Do new entry if not needed for multilateral or no gap available
			else
			{
				// New entry: tranches are set for the new count, the wells at or above WellNo move
				// up by one, and a new "Well n" is built as production, as exploration in a
				// post-9.5 exploration scenario, or as a multilateral carrying the host's values.
				CheckTranching(max, prop);
				RenumberWells(WellNo, true);
				DrillingWellType type = DrillingWellType.Production;
				if (_DrillingOnshore.Exploration && !_DrillingOnshore.ExplorationScenarioPre9_5)
				{
					type = DrillingWellType.Exploration;
				}
				if (multiLateral)
				{
                    type = DrillingWellType.ProductionMultilateral;
					_DrillingOnshore.BuildDrillPerWellCollection(_DrillingOnshore, 
                                                                 type, 
                                                                 "Well " + WellNo.ToString(),
						                                         WellNo, 
                                                                 max, 
                                                                 WellNo == 1,
                                                                 _HostHorizDisp_m, 
                                                                 _HostsDepth_m);
				}
				else
				{
					_DrillingOnshore.BuildDrillPerWellCollection(_DrillingOnshore, 
                                                                 type, 
                                                                 "Well " + WellNo.ToString(),
						                                         WellNo, 
                                                                 max, 
						                                         WellNo == 1);
				}
			}

			int selectWell = WellNo;
			// The well names are the source of truth here: each well's WellNo is set from its
			// "Well n" name, tranches are copied from the component and the well is recalculated.
			foreach(QFieldDevSubComponent drill in _DrillingOnshore.SubProject.SubComponents)
			{
				QProperties p = drill.Properties;
				p["Tranches"].Parse(prop["Tranches"].ToInt());
				WellNo = Convert.ToInt32(drill.Name.Replace("Well ",""));
				p["WellNo"].Parse(WellNo);
				drill.CalculateMeOnly();
			}
			// The sheet is rebuilt and the well types recounted, which also updates AllWells.
			DimensionSheet();
			SumUpWellTypes();
			// At this point WellNo holds the number of the last well visited by the loop above; it
			// is restored afterwards to the added or converted number that the caller continues
			// from.
			fpDrill.ActiveSheet.SetActiveCell(WellNo + _FirstDataRow - 1, 0);
			WellNo = selectWell;

		}

		private void CheckTranching(int allWells, QProperties prop)
		{
			_DrillingOnshore.SetTranches(allWells, prop["Tranches"]);
		}
		private void btnRemoveWell_Click(object sender, System.EventArgs e)
		{
			RemoveWell();
		}
		private void RemoveWell()
		{
			QProperties prop = _DrillingOnshore.Properties;
			// Removal is refused when it would leave no well.
			int max = prop["AllWells"].ToInt() - 1;
			eprDrill.SetError(btnRemoveWell, "");
			if(max==0)
			{
				MessageBox.Show(this, "There must be at least one well in the drilling profile.", "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			int index = -1;
			// Row mode keeps the active row; index 0 is well 1, and a negative index means a title
			// or unit row is selected.
			index = DrillSheet.ActiveRowIndex - _FirstDataRow;
			if(index<0)
			{
				MessageBox.Show(this, "Select a well to remove.", "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			if(MessageBox.Show(this, "Do you want to remove well " + (index + 1).ToString() + "?"
				, "QUE$TOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
				== DialogResult.No)
			{
				return;
			}
			if (_DrillingOnshore.SubProject.SubComponents.Length != 0)
			{
				// AllWells is set from the actual number of wells minus one, not from the stored
				// count.
				max = _DrillingOnshore.SubProject.SubComponents.Length - 1;
				prop["AllWells"].Parse(max);
			}
			CheckTranching(max, prop);

			// Removes "Well index + 1" and shifts the higher numbers down by one.
			RenumberWells(index + 1, false);
			//Removing wells executed: Refresh all wells and profiles calculated after change
			foreach(QFieldDevSubComponent wk in _DrillingOnshore.SubProject.SubComponents)
			{
				QFieldDevComponent dr = (QFieldDevComponent)wk;
				QProperties p = ((IQTechnicalEngine)dr).Properties;
				// Whichever well is now number 1 gets a vertical profile.
				if (p["WellNo"].ToInt() == 1)
				{
					p["WellProfile"].Parse((int)DrillingProfileType.Vertical);
				}
				p["Tranches"].Parse(prop["Tranches"].ToInt());
				dr.CalculateMeOnly();
			}
			DimensionSheet();
			SumUpWellTypes();
		}
		private void SumUpWellTypes()
		{
			// Counts the well types from the well type text of each data row, so it must run after
			// the sheet has been rebuilt. A row whose cell cannot be read counts as disposal.
			// Multilaterals have no total of their own here and only enter AllWells. Example: 3
			// production, 1 host and 2 multilateral rows give AllWells 6.
			int pw = 0; //production well
			int iw = 0; //injection well
			int giw = 0; //gas injection wells
			int ew = 0; //exploration / Apprasial wells
			int hw = 0; //host wells
			int mw = 0; //Multilateral wells
			int dw = 0; //Disposal wells
			for(int i = _FirstDataRow; i < _FirstDataRow + _DrillingOnshore.SubProject.SubComponents.Length; i++)
			{
				DrillingWellType mode = DrillingWellType.Disposal;
				try 
				{
					mode = (DrillingWellType) WellTypeEnum(DrillSheet.Cells[i, cWellType].Value.ToString());
				} 
				catch
				{
				}
				switch(mode)
				{
					case DrillingWellType.Production:
						pw++;
						break;
					case DrillingWellType.WaterInjection:
						iw++;
						break;
					case DrillingWellType.GasInjection:
						giw++;
						break;
					case DrillingWellType.Exploration:
						ew++;
						break;
					case DrillingWellType.ProductionHost:
						hw++;
						break;
                    case DrillingWellType.ProductionMultilateral:
						mw++;
						break;
					case DrillingWellType.Disposal:
						dw++;
						break;
				}
			}
			QProperties p = _DrillingOnshore.Properties;
			p["ProductionWells"].Parse(pw);
			p["WIWells"].Parse(iw);
			p["GIWells"].Parse(giw);
			p["ExplorationAppraisalWells"].Parse(ew);
			p["HostWells"].Parse(hw);
			p["Disposal"].Parse(dw);
			p["AllWells"].Parse(pw + iw + giw + ew + hw + mw + dw);
		}

		// Renames and renumbers the wells when a well is added or removed.
		// The well name ("Well n") carries the well number used to keep track of the wells.
		private void RenumberWells(int specifiedWellNo, bool add)
		{
			// Example with wells 1 to 5: adding at 3 renames wells 3, 4 and 5 to 4, 5 and 6 so a
			// new "Well 3" can be built; removing at 3 deletes Well 3 and renames 4 and 5 to 3 and
			// 4. Renamed wells are removed from and re-added to the sub-project with their new
			// name and WellNo.
			int addNumber = 1;
			if (!add)
				addNumber = -1;
			foreach(QFieldDevSubComponent wk in _DrillingOnshore.SubProject.SubComponents)
			{
				int WellNo = Convert.ToInt32(wk.Name.Replace("Well ",""));
				if(!add && (WellNo==specifiedWellNo))
				{
					_DrillingOnshore.SubProject.RemoveComponent((QFieldDevComponent)wk);
				}
				else if (WellNo >= specifiedWellNo)
				{
					// Physically remove and readd the objects into the drilling profile instance of QProject
					_DrillingOnshore.SubProject.RemoveComponent((QFieldDevComponent)wk);
					((IQTechnicalEngine)wk).Properties["WellNo"].Parse(WellNo + addNumber);
					wk.Name = "Well " + (WellNo + addNumber).ToString();
					_DrillingOnshore.SubProject.AddComponent((QFieldDevComponent)wk);
				}
			}

		}
		#endregion

		#region ResizeForm
		private void fpDrill_Resize(object sender, System.EventArgs e)
		{
			// Changing client height doesn't work because Formstyles is fixed
			// so rather add border to whole form and set width of internal controls
			int h = Height - ClientSize.Height;
			fpDrillTotal.Width = fpDrill.Width;
			fpDrillTotal.Top= fpDrill.Bottom + 2;
			Height = fpDrillTotal.Bottom + pnlAdditional.Height + pnlButtons.Height + h;
		}
		#endregion

		#region Multi stuff
		private void optSelected_CheckedChanged(object sender, EventArgs e)
		{
			// The three options keep each other exclusive by hand; only "Specific" enables the
			// text box and starts it at "1".
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked)
			{
				optAll.Checked = false;
				optSpecific.Checked = false;
				txtSpecific.Text = "";
				txtSpecific.Enabled = false;
			}
		}

		private void optAll_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked)
			{
				optSelected.Checked = false;
				optSpecific.Checked = false;
				txtSpecific.Text = "";
				txtSpecific.Enabled = false;
			}
		}

		private void optSpecific_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked)
			{
				optSelected.Checked = false;
				optAll.Checked = false;
				txtSpecific.Text = "1";
				txtSpecific.Enabled = true;
			}
		}
		#endregion
		#endregion

		#region Members

		private DrillingOnshore _DrillingOnshore = null;
		
		// Sheet for the first normal drilling wells content
		private SheetView DrillSheet;

		// Sheet for the total sums
		private SheetView DrillSheetTotal;
		
		/// <summary>
		/// Row layout: rows 0-1 titles, row 2 units and sum formulas, wells from row 3.
		/// ApplyMultipleChanges (+2), AddWell (-1) and the frozen row count (3) assume these
		/// values.
		/// </summary>
		private int _FirstTitleRow = 0;			// Titles of Well properties
		private int _FirstUnitRow = 2;			// Unit indicators
		private int _FirstDataRow = 3;			// First Data for Project collection
		private FpSpread fpDrill;
		private ContextMenu ctxUnitList;
		private Label lblUnitTVD;
		private Label lblUnitKO;
		private Label lblUnitHD;
		private Label lblUnitHS;
		private Label lblUnitMDep;
		private ImageList imgDR;
		private ContextMenu ctxLock;
		private MenuItem ctxLockUnlock;
		private Button btnAddWell;
		private Button btnRemoveWell;
		private ErrorProvider eprDrill;
		private FpSpread fpDrillTotal;
		private SheetView fpDrillTotal_Sheet1;
		
		/// <summary>
		/// Template combo type; RefreshList clones it for each combo cell so each can get its own
		/// items.
		/// </summary>
		private ComboBoxCellType _cType = new ComboBoxCellType();

		// Number cells for right aligning totals.
		private NumberCellType _ctTotals = new NumberCellType();
		/// <summary>
		/// Lock state is read by comparing a cell's CellType with these instances, so each must
		/// stay one shared object.
		/// </summary>
		private NumberCellType _ctLocked = new NumberCellType();
		private NumberCellType _ctUnlocked = new NumberCellType();
		private NumberCellType _ctWarning = new NumberCellType();
		private NumberCellType _ctCritical = new NumberCellType();
		private NumberCellType _ct1DpLocked = new NumberCellType();
		private NumberCellType _ct1DpUnlocked = new NumberCellType();

		// Border styles.
		private FarPoint.Win.LineBorder _lbNone = new FarPoint.Win.LineBorder(Color.Black, 1, false, false, false, false);
		/// <summary>
		/// LineBorder flags are in the order left, top, right, bottom.
		/// </summary>
		private FarPoint.Win.LineBorder _lbLeftOnly = new FarPoint.Win.LineBorder(Color.Black, 1, true, false, false, false);
		private FarPoint.Win.LineBorder _lbRightOnly= new FarPoint.Win.LineBorder(Color.Black, 1, false, false, true, false);
		private FarPoint.Win.LineBorder _lbTopOnly = new FarPoint.Win.LineBorder(Color.Black, 1, false, true, false, false);
		private FarPoint.Win.LineBorder _lbBottomOnly= new FarPoint.Win.LineBorder(Color.Black, 1, false, false, false, true);
		private FarPoint.Win.LineBorder _lbLeftRight = new FarPoint.Win.LineBorder(Color.Black, 1, true, false, true, false);
		private FarPoint.Win.LineBorder _lbTopLeft = new FarPoint.Win.LineBorder(Color.Black, 1, true, true, false, false);
		private FarPoint.Win.LineBorder _lbTopRight = new FarPoint.Win.LineBorder(Color.Black, 1, false, true, true, false);
		private FarPoint.Win.LineBorder _lbAll = new FarPoint.Win.LineBorder(Color.Black, 1, true, true, true, true);

		// The currently active unit label
		private Label _ActiveLabel = null;
		/// <summary>
		/// Maps unit menu item index to its unit; rebuilt by LabelMouseDown on every click of a
		/// unit label.
		/// </summary>
		private Hashtable _htbUnitMenu = null;

		/// <summary>
		/// Properties of the first well used as unit holders for the TVD, kick off, displacement,
		/// horizontal section and measured depth columns; _qvalActive is the one whose unit menu is
		/// open.
		/// </summary>
		QValue _qvalTVD = null;
		QValue _qvalKO = null;
		QValue _qvalHD = null;
		QValue _qvalHS = null;
		QValue _qvalMDep = null;
		QValue _qvalActive = null;

		/// <summary>
		/// Row and column of the last right click, used by ctxLockUnlock_Click.
		/// </summary>
		int _Row;
		int _Col;

		/// <summary>
		/// Host values in meters (QUnitID.Length_Metres), set in ChangeCell and used by AddWell for new or
		/// converted multilaterals.
		/// </summary>
		private double _HostHorizDisp_m = 0.0;
		private double _HostsDepth_m = 0.0;

		/// <summary>
		/// True while ToggleCellLock runs; ChangeCell returns at once while it is set.
		/// </summary>
		bool _CellIsChanging = false;

		/// <summary>
		/// Well numbers starting at 1 for ApplyMultipleChanges, filled from "All" or from the
		/// parsed "Specific" text.
		/// </summary>
		int[] _WellsToChange = null;

		// well types column headings
		private string _explorationAppraisalDisplayString;
		private Label lblWellType;
		private Label lblGeometry;
		private Label lblDrillingRig;
		private Label lblCompletionRig;
		private Label lblCompletionType;
		private Panel panDur;
		private Label label2;
		private Label label5;
		private Label label8;
		private PictureBox picWT; //picture/tool tip
		private PictureBox picPT; //picture/tool tip
		private PictureBox picCR; //picture/tool tip
		private PictureBox picDR; //picture/tool tip
		private PictureBox picCT; //picture/tool tip
		private QValueComboBox qvalcboMultis;
		private GroupBox gbMultiChanges;
		private RadioButton optSelected;
		private RadioButton optAll;
		private RadioButton optSpecific;
		private TextBox txtSpecific;
		private Label lblUnitMDev;
		private Panel pnlAdditional;
        private System.ComponentModel.IContainer components = null;

        #endregion  // private data
	}  // end class
}
