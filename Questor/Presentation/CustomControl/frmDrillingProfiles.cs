using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using static RalnoTo.Questor.Domain.Component.ProductionProfile;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using System.Text.RegularExpressions;
using RalnoTo.Questor.Presentation.QValueControls;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win;
using System.ComponentModel;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Editor form for one drilling component. The same component is passed to the base form and
    /// kept in _Drilling, and every grid edit is written directly into that component's well
    /// subcomponents.
    /// </summary>
    internal class frmDrillingProfiles : frmQValueComponentExtraInputBase
    {
        #region Vars
        /// <summary>
        /// Container for the image list and error provider created by the designer; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Unit menu opened from the five geometry unit labels. LabelMouseDown refills its items,
        /// and every item's click goes to ctxUnitList_Click.
        /// </summary>
        private System.Windows.Forms.ContextMenu ctxUnitList;
        /// <summary>
        /// Clickable unit labels laid over the unit row of the grid, one per geometry column that
        /// has a unit menu. DisplayUnits sets their text and position, and each has its own
        /// MouseDown, MouseEnter and MouseLeave handlers.
        /// </summary>
        private System.Windows.Forms.Label lblUnitTVD;
        private System.Windows.Forms.Label lblUnitKO;
        private System.Windows.Forms.Label lblUnitHD;
        private System.Windows.Forms.Label lblUnitHS;
        private System.Windows.Forms.Label lblUnitMDep;
        /// <summary>
        /// Background images for the number cell types. ApplyStyles takes index 0 for both locked
        /// types, 2 for warning and 1 for critical, so reordering this list changes which marker
        /// each state shows.
        /// </summary>
        private System.Windows.Forms.ImageList imgDR;
        /// <summary>
        /// Right-click menu with the single lock toggle item. fpDrill_CellClick sets the item's
        /// check mark and shows it, and ctxLockUnlock_Click acts on the remembered cell.
        /// </summary>
        private System.Windows.Forms.ContextMenu ctxLock;
        private System.Windows.Forms.MenuItem ctxLockUnlock;
        /// <summary>
        /// Shows error icons next to the add and remove buttons. AddWell clears both, and
        /// RemoveWell sets its messages when a removal is refused.
        /// </summary>
        private System.Windows.Forms.ErrorProvider eprDrill;
        /// <summary>
        /// Main grid. Its sheet is replaced by DimensionSheet on every layout rebuild, so per-cell
        /// settings do not survive a well being added or removed.
        /// </summary>
        private FpSpread fpDrill;
        /// <summary>
        /// The edited drilling component. Its SubProject.SubComponents are the wells, each named
        /// "Well n", and several methods parse n out of those names with Convert.ToInt32.
        /// </summary>
        private RalnoTo.Questor.Domain.Component.Drilling _Drilling;
        /// <summary>
        /// Data sheet of fpDrill, created anew in DimensionSheet. It is the only sheet added to
        /// fpDrill, so fpDrill.ActiveSheet, used in some handlers, refers to the same instance.
        /// </summary>
        private SheetView DrillSheet;
        /// <summary>
        /// Single-row sheet of fpDrillTotal holding the measured-depth total and the three rig day
        /// totals, copied in as text at the end of RefreshList.
        /// </summary>
        private SheetView DrillSheetTotal;
        /// <summary>
        /// Column layout of the grid. Each combo column has a narrow lock indicator column directly
        /// to its left, and code reaches it as Col − 1. The six day columns come in
        /// drilling/completion pairs per rig, in the order platform, jackup, floater. The totals
        /// formulas and sheet widths depend on that order.
        /// </summary>
        private const int cWellNo = 0;
        private const int cWellTypeLocked = 1;
        private const int cWellType = 2;
        private const int cTVD = 3;
        private const int cKickOff = 4;
        private const int cHorizDisp = 5;
        private const int cProfileTypeLocked = 6;
        private const int cProfileType = 7;
        private const int cHorizSection = 8;
        /// <summary>
        /// Index 9 is column letter J, counting A as 0. That letter is hard-coded in the
        /// measured-depth Sum formula in RefreshList, so moving this column means changing the
        /// letter as well.
        /// </summary>
        private const int cMeasuredDepth = 9;
        private const int cMaxDeviation = 10;
        private const int cDrillRigLocked = 11;
        private const int cDrillRig = 12;
        private const int cCompRigLocked = 13;
        private const int cCompRig = 14;
        private const int cCompTypeLocked = 15;
        private const int cCompType = 16;
        /// <summary>
        /// Indexes 17 to 22 are letters R to W. The totals formulas in RefreshList sum R:S, T:U and
        /// V:W, so each rig's drilling and completion days add into one figure.
        /// </summary>
        private const int cPDDays = 17;
        private const int cPCDays = 18;
        private const int cJDDays = 19;
        private const int cJCDays = 20;
        private const int cSDDays = 21;
        private const int cSCDays = 22;

        /// <summary>
        /// Column titles. Lock indicator columns have no title; only the combo column next to each
        /// one is titled.
        /// </summary>
        private const string cWellNoTitle_en = " Well";
        private const string cWellTypeTitle_en = "Well type";
        private const string cTVDTitle_en = "TVD from LAT";
        private const string cKickOffTitle_en = "Kick off";
        private const string cHorizDispTitle_en = "Horizontal shift";
        private const string cProfileTypeTitle_en = "Profile type";
        private const string cHorizSectionTitle_en = "Horizontal section";
        private const string cMeasuredDepthTitle_en = "Measured depth";
        private const string cMaxDeviationTitle_en = "Max. dev.";
        private const string cDrillingRigTitle_en = "Drilling Rig";
        private const string cCompletionRigTitle_en = "Complet. Rig";
        private const string cCompletionTypeTitle_en = "Completion Type";

        /// <summary>
        /// Short well type texts are the combo items, and WellTypeEnum matches them exactly, so
        /// changing one here changes how sheet texts are read back. The _L_ texts are used only in
        /// the well type tooltip.
        /// </summary>
        private const string cWT_P_en = "Production";
        private const string cWT_W_en = "Water Inj.";
        private const string cWT_G_en = "Gas Inj.";
        /// <summary>
        /// Exploration and Appraisal both map to the one exploration/appraisal type in
        /// WellTypeEnum. Exploration is also a combo item for projects flagged
        /// ExplorationScenarioPre9_5.
        /// </summary>
        private const string cWT_E_en = "Exploration";
        private const string cWT_A_en = "Appraisal";
        private const string cWT_H_en = "Prod. host";
        private const string cWT_M_en = "Prod. multi.";
        private const string cWT_P_L_en = "Production";
        private const string cWT_W_L_en = "Water injection";
        private const string cWT_G_L_en = "Gas injection";
        private const string cWT_H_L_en = "Production host";
        private const string cWT_M_L_en = "Production multilateral";

        /// <summary>
        /// Profile codes shown in the profile combo and matched exactly by ProfileTypeEnum. The _L_
        /// texts feed the profile tooltip in DisplayUnits.
        /// </summary>
        private const string cPT_BD_en = "BD";
        private const string cPT_BH_en = "BH";
        private const string cPT_HTVD_en = "HTVD";
        private const string cPT_V_en = "Vertical";
        private const string cPT_BD_L_en = "Build and drop";
        private const string cPT_BH_L_en = "Build and hold";
        private const string cPT_HTVD_L_en = "Horizontal at true vertical depth";
        private const string cPT_V_L_en = "Vertical";

        /// <summary>
        /// Rig texts shared by the drilling and completion rig combos. RigTypeEnum matches them
        /// exactly and falls back to platform for any other text.
        /// </summary>
        private const string cRI_P_en = "Plat";
        private const string cRI_J_en = "Jack";
        private const string cRI_SS_en = "Float";
        private const string cRI_P_L_en = "Platform";
        private const string cRI_J_L_en = "Jackup";
        private const string cRI_SS_L_en = "Floater";
        /// <summary>
        /// Bottom panel docked under the grid with the well buttons, the infield move boxes, the
        /// multilateral count and the copy options. Its height enters the form height in
        /// fpDrill_Resize.
        /// </summary>
        private System.Windows.Forms.Panel pnlAdditional;
        private System.Windows.Forms.GroupBox gbInFieldMoves;
        /// <summary>
        /// Infield rig move counts for floaters and jackups, bound in the constructor to the
        /// component's InfieldSemiMovesCount and InfieldJackUpMovesCount values and reloaded by
        /// UpdateRigMoveCounts.
        /// </summary>
        private QValueTextBox qvalTxtSemiInFieldMoves;
        private QValueTextBox qvalTxtJackUpInFieldMoves;
        private System.Windows.Forms.Button btnRemoveWell;
        private System.Windows.Forms.GroupBox gbMultiChanges;
        /// <summary>
        /// Well list for the "Specific wells" option. It is enabled only while that option is
        /// checked, and ParseSpecificWells reads it on each multi-well copy.
        /// </summary>
        private System.Windows.Forms.TextBox txtSpecific;
        /// <summary>
        /// The three copy options. optSelected, captioned Single, keeps an edit to one row, while
        /// optAll and optSpecific make ChangeCell pass the edit on to ApplyMultipleChanges.
        /// </summary>
        private System.Windows.Forms.RadioButton optSpecific;
        private System.Windows.Forms.RadioButton optAll;
        private System.Windows.Forms.RadioButton optSelected;
        private System.Windows.Forms.Button btnAddWell;
        /// <summary>
        /// Multilaterals per production host, bound to the component's MultiLateralsPerHost value.
        /// RefreshList hides it in exploration projects not flagged ExplorationScenarioPre9_5.
        /// </summary>
        private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qcboMultis;
        private System.Windows.Forms.Label lblWellType;
        private System.Windows.Forms.Label lblGeometry;
        private System.Windows.Forms.Label lblDrillingRig;
        private System.Windows.Forms.Label lblCompletionRig;
        private System.Windows.Forms.Label lblCompletionType;
        private Label lblUnitMDev;
        /// <summary>
        /// Panel with the duration captions (platform, jackup and floater, each with drill and
        /// comp) that DimensionSheet places over the six day columns.
        /// </summary>
        private Panel panDur;
        private Label label2;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        /// <summary>
        /// Info icons over the unit row. Each carries a tooltip, set up in DisplayUnits, that
        /// expands the short combo texts of its column.
        /// </summary>
        private PictureBox picWT;
        private PictureBox picPT;
        private PictureBox picCR;
        private PictureBox picDR;
        private PictureBox picCT;
        /// <summary>
        /// Row layout: title rows 0–1, unit row 2, first well at row 3. A well's sheet row is its
        /// number + 2.
        /// </summary>
        private int _FirstTitleRow;
        /// <summary>
        /// Unit row. Besides the unit labels laid over it, it holds the hidden Sum formulas in the
        /// profile type and completion day cells that feed the totals strip.
        /// </summary>
        private int _FirstUnitRow = 2;
        /// <summary>
        /// Every conversion between a sheet row and a well number or list offset goes through this
        /// value, either as Row − _FirstDataRow or as the literal + 2 in ApplyMultipleChanges.
        /// </summary>
        private int _FirstDataRow = 3;

        /// <summary>
        /// Template combo type. RefreshList clones it for each combo cell so each cell gets its own
        /// Items list. The drilling and completion rig cells of one row share a single clone.
        /// </summary>
        private FarPoint.Win.Spread.CellType.ComboBoxCellType _cType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
        /// <summary>
        /// The locked, warning and critical types differ only in their background image from imgDR.
        /// Lock state is recognised by reference equality with _ctLocked or _ct1DpLocked, so these
        /// instances must not be cloned or replaced.
        /// </summary>
        private FarPoint.Win.Spread.CellType.NumberCellType _ctTotals = new FarPoint.Win.Spread.CellType.NumberCellType(); 
        private FarPoint.Win.Spread.CellType.NumberCellType _ctLocked = new FarPoint.Win.Spread.CellType.NumberCellType(); 
        private FarPoint.Win.Spread.CellType.NumberCellType _ctUnlocked = new FarPoint.Win.Spread.CellType.NumberCellType(); 
        private FarPoint.Win.Spread.CellType.NumberCellType _ctWarning = new FarPoint.Win.Spread.CellType.NumberCellType(); 
        private FarPoint.Win.Spread.CellType.NumberCellType _ctCritical = new FarPoint.Win.Spread.CellType.NumberCellType();
        private FarPoint.Win.Spread.CellType.NumberCellType _ct1DpLocked = new FarPoint.Win.Spread.CellType.NumberCellType(); 
        /// <summary>
        /// Day columns use the one-decimal pair, with image 0 on the locked one, like the
        /// whole-number types.
        /// </summary>
        private FarPoint.Win.Spread.CellType.NumberCellType _ct1DpUnlocked = new FarPoint.Win.Spread.CellType.NumberCellType();
        /// <summary>
        /// Shared border objects. The LineBorder flags are left, top, right and bottom in that
        /// order, so _lbTopRight draws the top and right edges. The same instances are assigned to
        /// many cells.
        /// </summary>
        private FarPoint.Win.LineBorder _lbNone = new FarPoint.Win.LineBorder(Color.Black, 1, false, false, false, false);
        private FarPoint.Win.LineBorder _lbLeftOnly = new FarPoint.Win.LineBorder(Color.Black, 1, true, false, false, false);
        private FarPoint.Win.LineBorder _lbRightOnly = new FarPoint.Win.LineBorder(Color.Black, 1, false, false, true, false);
        private FarPoint.Win.LineBorder _lbTopOnly = new FarPoint.Win.LineBorder(Color.Black, 1, false, true, false, false);
        private FarPoint.Win.LineBorder _lbBottomOnly = new FarPoint.Win.LineBorder(Color.Black, 1, false, false, false, true);
        private FarPoint.Win.LineBorder _lbLeftRight = new FarPoint.Win.LineBorder(Color.Black, 1, true, false, true, false);
        private FarPoint.Win.LineBorder _lbTopLeft = new FarPoint.Win.LineBorder(Color.Black, 1, true, true, false, false);
        private FarPoint.Win.LineBorder _lbTopRight = new FarPoint.Win.LineBorder(Color.Black, 1, false, true, true, false);
        private FarPoint.Win.LineBorder _lbAll = new FarPoint.Win.LineBorder(Color.Black, 1, true, true, true, true);

        /// <summary>
        /// Maps a unit menu item's Index to its QUnit. LabelMouseDown refills it, and
        /// ctxUnitList_Click reads it.
        /// </summary>
        private System.Collections.Hashtable _htbUnitMenu;
        /// <summary>
        /// Host well horizontal shift and measured depth in metres, captured in ChangeCell when a
        /// host is chosen or its shift changes. AddWell copies them into each new or converted
        /// multilateral.
        /// </summary>
        private double _HostHorizDisp_m;
        private double _HostsDepth_m;
        /// <summary>
        /// Geometry QValues of the well at index 0 of the collection. Their units are the display
        /// units of whole columns: RefreshList converts every row with them, and CompareValues and
        /// ConfirmChange read cells back in them.
        /// </summary>
        private QValue _qvalTVD;
        private QValue _qvalKO;
        private QValue _qvalHD;
        private QValue _qvalHS;
        private QValue _qvalMDep;
        /// <summary>
        /// The QValue whose unit menu is open. It is set by the label MouseDown handlers before the
        /// menu shows.
        /// </summary>
        private QValue _qvalActive;
        /// <summary>
        /// Sheet cell of the last right-click, stored before the lock menu opens and read by
        /// ctxLockUnlock_Click after it closes.
        /// </summary>
        private int _Row;
        private int _Col;
        /// <summary>
        /// Unit label whose menu is open. ctxUnitList_Click writes the chosen unit abbreviation
        /// into it.
        /// </summary>
        private System.Windows.Forms.Label _ActiveLabel;
        /// <summary>
        /// Re-entrancy flag. It is true while ToggleCellLock rewrites cells, so spread events
        /// raised by those writes return at once from ChangeCell.
        /// </summary>
        private bool _Changing;
        /// <summary>
        /// 1-based well numbers for the last multi-well copy.
        /// </summary>
        private int[] _WellsToChange;
        /// <summary>
        /// Display text of the exploration/appraisal well type for the component's rig type. It
        /// serves as combo item and display value, and RefreshList tests against it to grey out
        /// completion cells.
        /// </summary>
        private string _explorationAppraisalDisplayString;
        private FpSpread fpDrillTotal;
        /// <summary>
        /// Sheet created by the designer. TotalSheet clears fpDrillTotal's sheets and adds
        /// DrillSheetTotal in its place.
        /// </summary>
        private SheetView fpDrillTotal_Sheet1; 
        #endregion Vars

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because the rest uses its controls.
        /// _explorationAppraisalDisplayString must be set before DimensionSheet, because
        /// RefreshList compares well type texts with it.
        /// </summary>
        public frmDrillingProfiles(RalnoTo.Questor.Domain.Component.Drilling drilling)
            : base(drilling)
        {
            InitializeComponent();
            // Clears the form's context menu. The grid's lock menu and the unit menu are shown
            // from event handlers instead.
            ContextMenu = null;
            _Drilling = drilling;

            // The multilateral count per host can be 0 to 4.
            if (!qcboMultis.HasItems)
            {
                System.Collections.Specialized.ListDictionary ld = new System.Collections.Specialized.ListDictionary();
                for (int i = 0; i < 5; i++)
                    ld.Add(i, i);
                // Filled only while the combo has no items, so an existing list is kept.
                qcboMultis.Items = ld;
            }

            // Properties are reached through the IQTechnicalEngine cast. The same cast is used for
            // every component and well property access in this form.
            QProperties props = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)_Drilling).Properties;
            // The combo shows and edits the component's own value. ChangeCell later reads
            // MultiLateralsPerHost from the component when a host well type is chosen.
            qcboMultis.QValue = props["MultiLateralsPerHost"];
            // The exploration/appraisal display text depends on the rig type chosen for the
            // component.
            DrillingRigSpecificType rigType = (DrillingRigSpecificType)props["RigSpecific2"].ToInt();
            // Computed once here and reused by WellTypeStringEn and RefreshList for every row.
            _explorationAppraisalDisplayString = Drilling.ExplorationAppraisalDisplayString(rigType);
            // The two infield move boxes edit the component's own values. UpdateRigMoveCounts
            // reloads them after Installation has rederived them.
            qvalTxtJackUpInFieldMoves.QValue = props["InfieldJackUpMovesCount"];
            qvalTxtSemiInFieldMoves.QValue = props["InfieldSemiMovesCount"];
            // Builds the whole grid and fills it from the wells, so it comes last in the
            // constructor.
            DimensionSheet();
        }
        #endregion Constructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region English strings

        /// <summary>
        /// Maps a profile type to its short combo text. An unknown value shows as BH, the same
        /// fallback ProfileTypeEnum uses, so writing the row back stores build-and-hold.
        /// </summary>
        private string ProfileTypeStringEn(DrillingProfileType dpt)
        {
            switch (dpt)
            {
                case DrillingProfileType.BuildAndDrop: return cPT_BD_en;
                case DrillingProfileType.BuildAndHold: return cPT_BH_en;
                case DrillingProfileType.HorizontalAtTVD: return cPT_HTVD_en;
                case DrillingProfileType.Vertical: return cPT_V_en;
                default: return cPT_BH_en;
            }
        }

        /// <summary>
        /// Unknown text falls back to build-and-hold, matching the default in ProfileTypeStringEn.
        /// </summary>
        private int ProfileTypeEnum(string dpt)
        {
            switch (dpt)
            {
                case cPT_BD_en: return (int)DrillingProfileType.BuildAndDrop;
                case cPT_BH_en: return (int)DrillingProfileType.BuildAndHold;
                case cPT_HTVD_en: return (int)DrillingProfileType.HorizontalAtTVD;
                case cPT_V_en: return (int)DrillingProfileType.Vertical;
                default: return (int)DrillingProfileType.BuildAndHold;
            }
        }

        /// <summary>
        /// Maps a well type to its combo text. An unknown value shows as Production.
        /// </summary>
        private string WellTypeStringEn(DrillingWellType dwt)
        {
            switch (dwt)
            {
                case DrillingWellType.Production: return cWT_P_en;
                case DrillingWellType.WaterInjection: return cWT_W_en;
                case DrillingWellType.GasInjection: return cWT_G_en;
                // This text changes with the rig type, so it has no fixed constant.
                case DrillingWellType.ExplorationAppraisal: return _explorationAppraisalDisplayString;
                case DrillingWellType.ProductionHost: return cWT_H_en;
                case DrillingWellType.ProductionMultilateral: return cWT_M_en;
                default: return cWT_P_en;
            }
        }

        /// <summary>
        /// Both the "Exploration" and "Appraisal" texts map to the single exploration/appraisal
        /// type. Unknown text counts as production.
        /// </summary>
        private int WellTypeEnum(string dwt)
        {
            switch (dwt)
            {
                case cWT_P_en: return (int)DrillingWellType.Production;
                case cWT_W_en: return (int)DrillingWellType.WaterInjection;
                case cWT_G_en: return (int)DrillingWellType.GasInjection;
                case cWT_E_en:
                case cWT_A_en: return (int)DrillingWellType.ExplorationAppraisal;
                case cWT_H_en: return (int)DrillingWellType.ProductionHost;
                case cWT_M_en: return (int)DrillingWellType.ProductionMultilateral;
                default: return (int)DrillingWellType.Production;
            }
        }

        /// <summary>
        /// Maps a rig type to its short combo text. An unknown value shows as Plat.
        /// </summary>
        private string RigTypeStringEn(DrillingRigType drt)
        {
            switch (drt)
            {
                case DrillingRigType.Platform: return cRI_P_en;
                case DrillingRigType.JackUp: return cRI_J_en;
                case DrillingRigType.SemiSub: return cRI_SS_en;
                default: return cRI_P_en;
            }
        }

        /// <summary>
        /// Reads a rig combo text back to its enum value as an int. The text must match a cRI_
        /// short constant exactly, including case.
        /// </summary>
        private int RigTypeEnum(string dwt)
        {
            switch (dwt)
            {
                case cRI_P_en: return (int)DrillingRigType.Platform;
                case cRI_J_en: return (int)DrillingRigType.JackUp;
                case cRI_SS_en: return (int)DrillingRigType.SemiSub;
                default: return (int)DrillingRigType.Platform;
            }
        }

        /// <summary>
        /// Completion type texts come from ListsUI, so the combo items, the tooltip and the reverse
        /// lookup in CompletionTypeEnum share one source.
        /// </summary>
        private string CompletionTypeStringEn(DrillingCompletionType DrillCompletionType)
        {
            return ListsUI.DrillingCompletionTypeStringEn(DrillCompletionType);
        }

        /// <summary>
        /// Reverse lookup used by WriteList. The empty string passed for an empty cell goes to
        /// ListsUI.CompletionTypeEnum unchanged.
        /// </summary>
        private int CompletionTypeEnum(string DrillCompletionType)
        {
            return (int)ListsUI.CompletionTypeEnum(DrillCompletionType);
        }

        /// <summary>
        /// Full completion type name, used only for the tooltip text.
        /// </summary>
        private string CompletionTypeFullStringEn(DrillingCompletionType DrillCompletionType)
        {
            return ListsUI.DrillingCompletionTypeFullStringEn(DrillCompletionType);
        } 

        #endregion

        /// <summary>
        /// Applies necessary styles to Spread
        /// </summary>
        private void ApplyStyles()
        {
            // Titles
            FarPoint.Win.Spread.NamedStyle st = new FarPoint.Win.Spread.NamedStyle("Titles");
            // Grey, protected style for the title and unit rows and the well number column. It is
            // added to both spreads because each spread resolves ParentStyleName against its own
            // NamedStyles.
            st.BackColor = Color.Gainsboro;
            st.ForeColor = Color.Black;
            st.Locked = true;
            st.Font = new Font("SansSerif", 8, FontStyle.Regular);
            st.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            st.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            st.Border = _lbLeftRight;
            fpDrill.NamedStyles.Add(st);  // Document
            fpDrillTotal.NamedStyles.Add(st);

            // Unlocked
            FarPoint.Win.Spread.NamedStyle st1 = new FarPoint.Win.Spread.NamedStyle("UnLocked");
            // Look of editable numeric cells: regular font, blue text, right-aligned.
            st1.BackColor = Color.White;
            st1.ForeColor = Color.Blue;
            st1.Locked = false;
            st1.Font = new Font("SansSerif", 8, FontStyle.Regular);
            st1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            st1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpDrill.NamedStyles.Add(st1);


            // Locked
            FarPoint.Win.Spread.NamedStyle st2 = new FarPoint.Win.Spread.NamedStyle("Locked");
            st2.BackColor = Color.White;
            st2.ForeColor = Color.Blue;
            // Locked in a style means spreadsheet protection. A value locked in the model stays
            // editable, and only the bold font and the lock image mark it.
            st2.Locked = false;
            st2.Font = new Font("SansSerif", 8, FontStyle.Bold);
            st2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            st2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpDrill.NamedStyles.Add(st2);
            fpDrillTotal.NamedStyles.Add(st2);

            // Totals
            FarPoint.Win.Spread.NamedStyle st3 = new FarPoint.Win.Spread.NamedStyle("Totals");
            // Bold black centred style for the total cells in the strip.
            st3.BackColor = Color.White;
            st3.ForeColor = Color.Black;
            st3.Locked = false;
            st3.Font = new Font("SansSerif", 8, FontStyle.Bold);
            st3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            st3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpDrill.NamedStyles.Add(st3);
            fpDrillTotal.NamedStyles.Add(st3);

            // Combo
            FarPoint.Win.Spread.NamedStyle st4 = new FarPoint.Win.Spread.NamedStyle("ComboUnlocked");
            // Combo cells. ComboUnlocked and ComboLocked differ only in the bold font, mirroring
            // the numeric pair.
            st4.BackColor = Color.White;
            st4.ForeColor = Color.Blue;
            st4.Locked = false;
            st4.Font = new Font("SansSerif", 8, FontStyle.Regular);
            st4.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            st4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpDrill.NamedStyles.Add(st4);

            // ComboLocked
            FarPoint.Win.Spread.NamedStyle st5 = new FarPoint.Win.Spread.NamedStyle("ComboLocked");
            st5.BackColor = Color.White;
            st5.ForeColor = Color.Blue;
            st5.Locked = false;
            st5.Font = new Font("SansSerif", 8, FontStyle.Bold);
            st5.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            st5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpDrill.NamedStyles.Add(st5);

            // Empty
            FarPoint.Win.Spread.NamedStyle st6 = new FarPoint.Win.Spread.NamedStyle("Empty");
            // Grey text on grey with protection on, used for cells that do not apply to the row's
            // well type. With the sheet protected, such cells cannot be edited and their value is
            // hidden.
            st6.BackColor = Color.Gainsboro;
            st6.ForeColor = Color.Gainsboro;
            st6.Locked = true;
            st6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            st6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpDrill.NamedStyles.Add(st6);

            // Forbid Change
            FarPoint.Win.Spread.NamedStyle st7 = new FarPoint.Win.Spread.NamedStyle("ForbidChange");
            // Protected, black-on-white style for the completion rig and completion type indicator
            // cells.
            st7.BackColor = Color.White;
            st7.ForeColor = Color.Black;
            st7.Locked = true;
            st7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            st7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpDrill.NamedStyles.Add(st7);

            // 0 decimal
            _ctUnlocked.DecimalPlaces = 0;
            // All number types use a comma group separator. The whole-number types serve depths,
            // lengths and totals, and the one-decimal types serve the day columns.
            _ctUnlocked.Separator = ",";
            _ctUnlocked.ShowSeparator = true;
            _ctUnlocked.BackgroundImage = null;

            _ctTotals.DecimalPlaces = 0;
            _ctTotals.Separator = ",";
            _ctTotals.ShowSeparator = true;
            _ctTotals.BackgroundImage = null;

            _ctLocked.DecimalPlaces = 0;
            _ctLocked.Separator = ",";
            _ctLocked.ShowSeparator = true;
            // Image 0 is the lock marker. The user sees a model lock only through this background
            // and the bold font.
            _ctLocked.BackgroundImage = new FarPoint.Win.Picture(imgDR.Images[0]);

            _ctWarning.DecimalPlaces = 0;
            _ctWarning.Separator = ",";
            _ctWarning.ShowSeparator = true;
            // Warning uses image 2 and critical uses image 1.
            _ctWarning.BackgroundImage = new FarPoint.Win.Picture(imgDR.Images[2]);

            _ctCritical.DecimalPlaces = 0;
            _ctCritical.Separator = ",";
            _ctCritical.ShowSeparator = true;
            _ctCritical.BackgroundImage = new FarPoint.Win.Picture(imgDR.Images[1]);

            // 1 decimal
            _ct1DpUnlocked.DecimalPlaces = 1;
            // One-decimal types for the day columns. A value of 12.34 days displays as 12.3.
            _ct1DpUnlocked.Separator = ",";
            _ct1DpUnlocked.ShowSeparator = true;
            _ct1DpUnlocked.BackgroundImage = null;

            _ct1DpLocked.DecimalPlaces = 1;
            _ct1DpLocked.Separator = ",";
            _ct1DpLocked.ShowSeparator = true;
            _ct1DpLocked.BackgroundImage = new FarPoint.Win.Picture(imgDR.Images[0]);

            // Typing into a cell replaces its contents instead of appending to them.
            fpDrill.EditModeReplace = true;

        }

        /// <summary>
        /// Splits a title at its first space over the two title rows. Example: "Kick off" gives
        /// "Kick" over "off". " Well" starts with a space, so the first row is empty and "Well"
        /// sits in the second.
        /// </summary>
        private void SplitTitle(int Col, string title, bool total)
        {
            // Position of the first space. A value of -1 means a one-word title, which stays in
            // the first row with an empty second row.
            int iLoc = title.IndexOf(" ");
            string sLine1 = title;
            string sLine2 = "";
            if (iLoc != -1)
            {
                sLine1 = title.Substring(0, iLoc);
                // The rest after the first space stays whole: "TVD from LAT" gives "TVD" over
                // "from LAT".
                sLine2 = title.Substring(iLoc + 1, title.Length - iLoc - 1);
            }

            // Every call in this form passes false, so titles go to the data sheet.
            if (total)
            {
                DrillSheetTotal.Cells[0, Col].Value = sLine1;
                DrillSheetTotal.Cells[1, Col].Value = sLine2;
            }
            else
            {
                DrillSheet.Cells[0, Col].Value = sLine1;
                DrillSheet.Cells[1, Col].Value = sLine2;
            }
        }

        /// <summary>
        /// The first well supplies the QValues whose units set the unit of every row in the
        /// geometry columns. The label positions must line up with the column widths set in
        /// DimensionSheet.
        /// </summary>
        private void DisplayUnits()
        {
            // Takes index 0 of the collection, which need not be the lowest-numbered well. An
            // empty collection throws here.
            RalnoTo.Questor.Domain.Component.DrillingPerWell ft = (RalnoTo.Questor.Domain.Component.DrillingPerWell)_Drilling.SubProject.SubComponents[0];
            _qvalTVD = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)ft).Properties["TVD"];
            _qvalKO = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)ft).Properties["KickOff"];
            _qvalHD = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)ft).Properties["HorizontalDisplacement"];
            _qvalHS = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)ft).Properties["HorizontalSection"];
            _qvalMDep = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)ft).Properties["MeasuredDepth"];

            // Label positions are fixed pixels over the unit row. The TVD column starts 122 pixels
            // into the grid (30 + 12 + 80), and the grid sits at x = 5, so the column spans x 127
            // to 182 and the label at 152 lands inside it. Changing a column width shifts every
            // label to its right.
            lblUnitTVD.BackColor = Color.Gainsboro;
            lblUnitTVD.Text = _qvalTVD.QUnit.Abbr;
            // With 16-pixel rows and the grid at y = 5, the unit row begins at about y = 37, so
            // all these labels use y = 38.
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
            // Maximum deviation has a fixed unit label and no unit menu.
            lblUnitMDev.Text = "o";
            lblUnitMDev.Location = new System.Drawing.Point(489, 38);

            // Five tooltips with the same timing: 1 s before showing, 5 s visible and 0.5 s
            // between icons. ShowAlways shows them even when the form is not active.
            string s = "";
            ToolTip ttpWT = new ToolTip();
            ToolTip ttpPT = new ToolTip();
            ToolTip ttpDR = new ToolTip();
            ToolTip ttpCR = new ToolTip();
            ToolTip ttpCT = new ToolTip();
            ttpWT.AutoPopDelay = 5000;
            ttpPT.AutoPopDelay = 5000;
            ttpDR.AutoPopDelay = 5000;
            ttpCR.AutoPopDelay = 5000;
            ttpCT.AutoPopDelay = 5000;
            ttpWT.InitialDelay = 1000;
            ttpPT.InitialDelay = 1000;
            ttpDR.InitialDelay = 1000;
            ttpCR.InitialDelay = 1000;
            ttpCT.InitialDelay = 1000;
            ttpWT.ReshowDelay = 500;
            ttpPT.ReshowDelay = 500;
            ttpDR.ReshowDelay = 500;
            ttpCR.ReshowDelay = 500;
            ttpCT.ReshowDelay = 500;
            ttpWT.ShowAlways = true;
            ttpPT.ShowAlways = true;
            ttpDR.ShowAlways = true;
            ttpCR.ShowAlways = true;
            ttpCT.ShowAlways = true;

            // Well type legend. Production is not listed, and Exploration and Appraisal have no
            // long form, so their short text is repeated on both sides.
            s = cWT_W_en + " = " + cWT_W_L_en + Environment.NewLine +
                cWT_G_en + " = " + cWT_G_L_en + Environment.NewLine +
                cWT_E_en + " = " + cWT_E_en + Environment.NewLine +
                cWT_A_en + " = " + cWT_A_en + Environment.NewLine +
                cWT_H_en + " = " + cWT_H_L_en + Environment.NewLine +
                cWT_M_en + " = " + cWT_M_L_en;
            ttpWT.SetToolTip(picWT, s);
            picWT.Location = new System.Drawing.Point(75, 38);

            // The profile legend lists the three abbreviated codes and leaves Vertical out.
            s = cPT_BD_en + " = " + cPT_BD_L_en + Environment.NewLine +
                cPT_BH_en + " = " + cPT_BH_L_en + Environment.NewLine +
                cPT_HTVD_en + " = " + cPT_HTVD_L_en;
            ttpPT.SetToolTip(picPT, s);
            picPT.Location = new System.Drawing.Point(321, 38);

            s = cRI_P_en + " = " + cRI_P_L_en + Environment.NewLine +
                cRI_J_en + " = " + cRI_J_L_en + Environment.NewLine +
                cRI_SS_en + " = " + cRI_SS_L_en;
            // The drilling and completion rig icons share one legend text, because both combos
            // offer the same rig items.
            ttpDR.SetToolTip(picDR, s);
            picDR.Location = new System.Drawing.Point(534, 38);
            ttpCR.SetToolTip(picCR, s);
            picCR.Location = new System.Drawing.Point(599, 38);

            // The completion type tooltip lists only these five types. The combo takes its list
            // from ListsUI, which may hold more.
            s = ToolTipCompletionTypeGet(DrillingCompletionType.OpenHole) + Environment.NewLine +
                ToolTipCompletionTypeGet(DrillingCompletionType.CasedHole) + Environment.NewLine +
                ToolTipCompletionTypeGet(DrillingCompletionType.SlottedLiner) + Environment.NewLine +
                ToolTipCompletionTypeGet(DrillingCompletionType.GravelPack) + Environment.NewLine +
                ToolTipCompletionTypeGet(DrillingCompletionType.FracPack);
            ttpCT.SetToolTip(picCT, s);
            picCT.Location = new System.Drawing.Point(672, 38);
        }

        /// <summary>
        /// One legend line in the form "short text = full text", both taken from ListsUI.
        /// </summary>
        private string ToolTipCompletionTypeGet(RalnoTo.Questor.Domain.Component.ProductionProfile.DrillingCompletionType CompletionType)
        {
            return CompletionTypeStringEn(CompletionType) + " = " + CompletionTypeFullStringEn(CompletionType);
        }

        /// <summary>
        /// Builds the one-row totals strip under the grid. It has the same 23 columns and widths up
        /// to completion type, so the totals line up with the grid. Drilling-day columns have width
        /// 0 and completion-day columns are 80 wide. Each rig total (drill + completion) thus sits
        /// under its pair of 40-wide day columns.
        /// </summary>
        private void TotalSheet()
        {
            // The previous strip sheet is discarded, so the strip is rebuilt on every
            // DimensionSheet call.
            fpDrillTotal.Sheets.Clear();
            DrillSheetTotal = new FarPoint.Win.Spread.SheetView();
            // A single row. The code addresses it as _FirstTitleRow, which is 0.
            DrillSheetTotal.RowCount = 1;
            DrillSheetTotal.Protect = true;
            // Widths match the data sheet column for column through completion type, 705 pixels in
            // all. The three 80-wide total columns add 240, the same as six 40-wide day columns,
            // so both spreads have 945 pixels of cells.
            DrillSheetTotal.ColumnCount = 23;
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
            DrillSheetTotal.Columns[cPDDays].Width = 0;
            DrillSheetTotal.Columns[cPCDays].Width = 80;
            DrillSheetTotal.Columns[cJDDays].Width = 0;
            DrillSheetTotal.Columns[cJCDays].Width = 80;
            DrillSheetTotal.Columns[cSDDays].Width = 0;
            DrillSheetTotal.Columns[cSCDays].Width = 80;

            // Finish formatting
            DrillSheetTotal.Rows[_FirstTitleRow].ParentStyleName = "Titles";
            DrillSheetTotal.Columns[cWellNo].ParentStyleName = "Titles";
            DrillSheetTotal.Rows[_FirstTitleRow].Height = 16;

            // Outer borders
            DrillSheetTotal.Cells[_FirstTitleRow, cWellNo, _FirstTitleRow, cSCDays].Border = _lbNone;
            // All borders were cleared just above, and borders are drawn again only around the
            // measured-depth and day totals.
            DrillSheetTotal.Cells[_FirstTitleRow, cMeasuredDepth].Border = _lbLeftRight;
            DrillSheetTotal.Cells[_FirstTitleRow, cMeasuredDepth].BackColor = Color.White;
            DrillSheetTotal.Cells[_FirstTitleRow, cMeasuredDepth].ParentStyleName = "Totals";
            DrillSheetTotal.Cells[_FirstTitleRow, cMeasuredDepth].ParentStyleName = "Totals";
            DrillSheetTotal.Cells[_FirstTitleRow, cMeasuredDepth].CellType = _ctTotals;
            DrillSheetTotal.Cells[_FirstTitleRow, cMeasuredDepth].Locked = true;

            // The range from PC to SD days covers four columns, including the zero-width JD and SD
            // ones. The later _ctTotals assignment replaces the _ctUnlocked one just before it.
            DrillSheetTotal.Cells[_FirstTitleRow, cPCDays, _FirstTitleRow, cSDDays].Border = _lbLeftOnly;
            DrillSheetTotal.Cells[_FirstTitleRow, cPCDays, _FirstTitleRow, cSDDays].BackColor = Color.White;
            DrillSheetTotal.Cells[_FirstTitleRow, cPCDays, _FirstTitleRow, cSDDays].ParentStyleName = "Totals";
            DrillSheetTotal.Cells[_FirstTitleRow, cPCDays, _FirstTitleRow, cSDDays].CellType = _ctUnlocked;
            DrillSheetTotal.Cells[_FirstTitleRow, cPCDays, _FirstTitleRow, cSDDays].Locked = true;
            DrillSheetTotal.Cells[_FirstTitleRow, cPCDays, _FirstTitleRow, cSDDays].CellType = _ctTotals;

            DrillSheetTotal.Cells[_FirstTitleRow, cSCDays, _FirstTitleRow, cSCDays].Border = _lbLeftRight;
            DrillSheetTotal.Cells[_FirstTitleRow, cSCDays, _FirstTitleRow, cSCDays].BackColor = Color.White;
            DrillSheetTotal.Cells[_FirstTitleRow, cSCDays, _FirstTitleRow, cSCDays].ParentStyleName = "Totals";
            DrillSheetTotal.Cells[_FirstTitleRow, cSCDays, _FirstTitleRow, cSCDays].CellType = _ctUnlocked;
            DrillSheetTotal.Cells[_FirstTitleRow, cSCDays, _FirstTitleRow, cSCDays].Locked = true;
            DrillSheetTotal.Cells[_FirstTitleRow, cSCDays, _FirstTitleRow, cSCDays].CellType = _ctTotals;
            // Caption in the well number column.
            DrillSheetTotal.Cells[_FirstTitleRow, 0].Value = "Total";
            DrillSheetTotal.Cells[_FirstTitleRow, 0].Font = new Font("SansSerif", (float)8, FontStyle.Regular);

            // No headers or grid lines, so the strip reads as a continuation of the grid above.
            DrillSheetTotal.ColumnHeaderVisible = false;
            DrillSheetTotal.RowHeaderVisible = false;
            DrillSheetTotal.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            DrillSheetTotal.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);

            // Lock ListSheet 0
            DrillSheetTotal.Rows[_FirstTitleRow].Locked = true;
            DrillSheetTotal.Columns[cWellNo].Locked = true;
            int iWidth = 0;
            for (int i = 0; i < 23; i++)
            {
                iWidth += System.Convert.ToInt32(DrillSheetTotal.Columns[i].Width);
            }
            fpDrillTotal.Height = cPCDays;
            // No scroll bars. fpDrill_Resize keeps the strip's width equal to the grid's.
            fpDrillTotal.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpDrillTotal.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

            DrillSheetTotal.Protect = true;
            fpDrillTotal.Sheets.Add(DrillSheetTotal);
            fpDrillTotal.ActiveSheet.FrozenRowCount = 1; 
        }

        /// <summary>
        /// Sets column views in sheet
        /// </summary>
        private void DimensionSheet()
        {
            // Order matters: styles must exist before any ParentStyleName is set, and the totals
            // strip must exist before RefreshList writes totals into it.
            fpDrill.Sheets.Clear();
            DrillSheet = new FarPoint.Win.Spread.SheetView();
            ApplyStyles();
            TotalSheet();

            // Rows 0–1 hold the split titles, row 2 holds the units and hidden sum formulas, and
            // one row per well follows from row 3.
            int r = _FirstDataRow + _Drilling.SubProject.SubComponents.Length;
            // Example: 5 wells give 8 rows, with the wells in rows 3 to 7.
            DrillSheet.RowCount = r;
            // With protection on, cells flagged Locked reject edits: titles, well numbers,
            // indicator cells and Empty-styled cells.
            DrillSheet.Protect = true;
            // 23 columns, indexes 0 to 22, matching the column constants.
            DrillSheet.ColumnCount = 23;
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
            DrillSheet.Columns[cPDDays].Width = 40;
            DrillSheet.Columns[cPCDays].Width = 40;
            DrillSheet.Columns[cJDDays].Width = 40;
            DrillSheet.Columns[cJCDays].Width = 40;
            DrillSheet.Columns[cSDDays].Width = 40;
            DrillSheet.Columns[cSCDays].Width = 40;

            // Finish formatting
            DrillSheet.Rows[_FirstTitleRow, _FirstUnitRow].ParentStyleName = "Titles";
            DrillSheet.Columns[cWellNo].ParentStyleName = "Titles";
            // Every row, title and data alike, is 16 pixels high. The unit label positions in
            // DisplayUnits assume this.
            DrillSheet.Rows[_FirstTitleRow, r-1].Height = 16;

            // Outer borders
            DrillSheet.Cells[_FirstTitleRow, cWellNo, _FirstTitleRow + 1, cCompType].Border = _lbRightOnly;
            // In the title and unit rows, the day columns are borderless except for the right edge
            // of the last day column.
            DrillSheet.Cells[_FirstTitleRow, cPDDays, _FirstTitleRow + 1, cSDDays].Border = _lbNone;
            DrillSheet.Cells[_FirstTitleRow, cSCDays, _FirstTitleRow + 1, cSCDays].Border = _lbRightOnly;
            DrillSheet.Cells[_FirstUnitRow, cWellNo, _FirstUnitRow, cCompType].Border = _lbRightOnly;
            DrillSheet.Cells[_FirstUnitRow, cPDDays, _FirstUnitRow, cSDDays].Border = _lbNone;
            DrillSheet.Cells[_FirstUnitRow, cSCDays, _FirstUnitRow, cSCDays].Border = _lbRightOnly;

            // Inner borders
            DrillSheet.Cells[_FirstTitleRow, cWellTypeLocked, _FirstTitleRow + 1, cWellTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstTitleRow, cProfileTypeLocked, _FirstTitleRow + 1, cProfileTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstTitleRow, cDrillRigLocked, _FirstTitleRow + 1, cDrillRigLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstTitleRow, cCompRigLocked, _FirstTitleRow + 1, cCompRigLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstTitleRow, cCompTypeLocked, _FirstTitleRow + 1, cCompTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstUnitRow, cWellTypeLocked, _FirstUnitRow, cWellTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstUnitRow, cProfileTypeLocked, _FirstUnitRow, cProfileTypeLocked].Border = _lbNone;
            // Data rows get a right border on every cell. The lock indicator columns are then
            // cleared, so each indicator and its combo read as one cell.
            DrillSheet.Cells[_FirstDataRow, 0, r - 1, cSCDays].Border = _lbRightOnly;
            DrillSheet.Cells[_FirstDataRow, cWellTypeLocked, r - 1, cWellTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cProfileTypeLocked, r - 1, cProfileTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cDrillRigLocked, r - 1, cDrillRigLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cCompRigLocked, r - 1, cCompRigLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cCompTypeLocked, r - 1, cCompTypeLocked].Border = _lbNone;

            DrillSheet.Rows[_FirstTitleRow, _FirstUnitRow].ParentStyleName = "Titles";
            DrillSheet.Columns[cWellNo].ParentStyleName = "Titles";
            DrillSheet.Columns[cWellNo].Border = _lbTopOnly;
            DrillSheet.Rows[_FirstTitleRow, r - 1].Height = 16;
            DrillSheet.Cells[_FirstUnitRow, cWellTypeLocked, _FirstUnitRow, cWellTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstUnitRow, cProfileTypeLocked, _FirstUnitRow, cProfileTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstUnitRow, cDrillRigLocked, _FirstUnitRow, cDrillRigLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstUnitRow, cCompRigLocked, _FirstUnitRow, cCompRigLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstUnitRow, cCompTypeLocked, _FirstUnitRow, cCompTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cWellType, r - 1, cCompType].Border = _lbRightOnly;
            DrillSheet.Cells[_FirstDataRow, cWellTypeLocked, r - 1, cWellTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cProfileTypeLocked, r - 1, cProfileTypeLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cDrillRigLocked, r - 1, cDrillRigLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cCompRigLocked, r - 1, cCompRigLocked].Border = _lbNone;
            DrillSheet.Cells[_FirstDataRow, cCompTypeLocked, r - 1, cCompTypeLocked].Border = _lbNone;


            // Titles (Order is unimportant)
            SplitTitle(cWellNo, cWellNoTitle_en, false);
            SplitTitle(cWellType, cWellTypeTitle_en, false);
            DrillSheet.SetClip(_FirstTitleRow, cWellTypeLocked, _FirstTitleRow, cWellType, "Test");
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
            // DisplayUnits must run before RefreshList, because it sets _qvalTVD and the other
            // unit QValues that RefreshList converts every row with.
            DisplayUnits();
            RefreshList();

            DrillSheet.ColumnHeaderVisible = false;
            DrillSheet.RowHeaderVisible = false;
            DrillSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            DrillSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            // Row mode highlights the whole well row being edited.
            DrillSheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;

            // Lock title rows and well number column
            DrillSheet.Rows[_FirstTitleRow, _FirstUnitRow].Locked = true;
            // Well numbers are read-only. They change only through AddWell, RemoveWell and
            // RenumberWells.
            DrillSheet.Columns[cWellNo].Locked = true;
            int iWidth = 0;
            for (int i = 0; i < 23; i++)
            {
                iWidth += System.Convert.ToInt32(DrillSheet.Columns[i].Width);
            }
            fpDrill.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // Grid width is the sum of the column widths plus 22 pixels, the value of cSCDays.
            // With the widths above that is 945 + 22 = 967.
            fpDrill.Width = iWidth + cSCDays;
            // Fixed height. Changing the size raises fpDrill_Resize, which places the totals strip
            // and sizes the form.
            fpDrill.Height = 450;
          
            DrillSheet.Protect = true;
            fpDrill.Sheets.Add(DrillSheet);

            // Group captions over the title rows, placed above their columns by fixed x positions
            // like the unit labels.
            lblWellType.Location = new System.Drawing.Point(38, 10);
            lblGeometry.Location = new System.Drawing.Point(295, 10);
            lblDrillingRig.Location =  new System.Drawing.Point(512, 10);
            lblCompletionRig.Location = new System.Drawing.Point(574, 10);
            lblCompletionType.Location = new System.Drawing.Point(644, 10);

            // The day columns start 705 pixels into the grid, at x = 710 on the form, and the
            // duration panel sits over them from x = 724.
            panDur.Location = new Point(724, 8);
            // The three header rows stay visible while the well rows scroll.
            this.fpDrill.ActiveSheet.FrozenRowCount = 3;
            // The first well's type cell starts active. AddWell reads the active row to decide
            // where a new well goes.
            DrillSheet.SetActiveCell(_FirstDataRow, cWellType);
        }

        /// <summary>
        /// Applies cell value to other wells
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="Col"></param>
        private void ApplyMultipleChanges(int Row, int Col)
        {
            // Builds the 1-based well numbers to copy the edited cell to. Under the "Single"
            // option _WellsToChange keeps whatever the last call left in it.
            int all = _Drilling.SubProject.SubComponents.Length;
            // All: every well from 1 to N. Example: 4 wells give 1, 2, 3, 4.
            if (optAll.Checked)
            {
                _WellsToChange = new int[all];
                for (int i = 0; i < all; i++)
                {
                    _WellsToChange[i] = i + 1;
                }
            }
            else if (optSpecific.Checked)
            {
                // Specific: _WellsToChange is rebuilt from txtSpecific on every copy.
                ParseSpecificWells();
            }
            // The edited row is included in "All". Rewriting it makes ConfirmChange find no
            // difference, so that row is skipped.
            for (int i = _WellsToChange.GetLowerBound(0); i < _WellsToChange.GetUpperBound(0) + 1; i++)
            {
                // A well number maps to its sheet row as number + 2, since data starts at row 3.
                // Well 1 is row 3 and well 4 is row 6.
                int iRow = _WellsToChange[i] + 2;
                // Well type is never copied. The break leaves the loop before any row is written.
                if (Col == cWellType) break;  //do not apply a new production type to all wells
                // Copies the displayed text, not the value, so the target gets the number as
                // shown. Example: an unlocked 1234.5 shown as 1,230 arrives in the target as 1230.
                fpDrill.ActiveSheet.Cells[iRow, Col].Text = fpDrill.ActiveSheet.Cells[Row, Col].Text;
                // This runs after the source row's RefreshList, when _Changing is false again, so
                // each copy goes through ChangeCell in full: unlock, write, lock, recalculate and
                // refresh.
                ChangeCell(iRow, Col, true);
            }
        }

        /// <summary>
        /// Parses the "specific wells" text into 1-based well numbers. Example: "3, 5, 8-10" gives
        /// 3,5,8,9,10. A reversed range such as "10-8" gives the same numbers. "5-" gives just 5.
        /// Duplicates are kept, and numbers above the current well count are dropped.
        /// </summary>
        private void ParseSpecificWells()
        {
            string inputString = txtSpecific.Text;
            System.Collections.ArrayList listWells = new System.Collections.ArrayList();

            // Comma-separated parts. Spaces stay in place and are ignored later, because
            // ParseInteger takes only digits.
            Regex comma = new Regex(",");
            string[] parts = comma.Split(inputString);
            Regex dashed = new Regex(@"-");
            // \d* also matches empty text, so every part passes IsMatch. Which numbers are taken
            // is decided by ParseInteger.
            Regex digit = new Regex(@"\d*");

            foreach (string actualValue in parts)
            {
                // A part with a dash is a range. Any other part is a single well.
                if (dashed.IsMatch(actualValue))
                {
                    // Splits only at the first dash. In "2-4-6", the "4-6" part is read as 4.
                    string[] thestem = dashed.Split(actualValue, 2);
                    string number1part = thestem[0];
                    int number1 = -1;
                    int number2 = -1;
                    if (digit.IsMatch(number1part))
                    {
                        // ParseInteger returns -1 when a side holds no digits, so "-4" leaves
                        // number1 at -1 and takes well 4 alone.
                        number1 = ParseInteger(number1part, number1);
                    }
                  
                    string number2part = thestem[1];
                    if (digit.IsMatch(number2part))
                    {
                        number2 = ParseInteger(number2part, number2);
                    }
                    
                    // A range needs both ends positive. If only one end parses, that single well
                    // is taken.
                    if (number1 > 0 && number2 > 0)
                    {
                        int lowerValue = Math.Min(number1, number2);
                        int upperValue = Math.Max(number1, number2);
                        for (int val = lowerValue; val <= upperValue; val++)
                        {
                            listWells.Add(val);
                        }
                    }
                    else if (number1 > 0)
                    {
                        listWells.Add(number1);
                    }
                    else if (number2 > 0)
                    {
                        listWells.Add(number2);
                    }
      
                }
                else if (digit.IsMatch(actualValue))
                {
                    // Single number, added when the part holds any digits.
                    int numberToChange = -1; 
                    numberToChange = ParseInteger(actualValue, numberToChange);
                    if (numberToChange != -1)
                    {
                        listWells.Add(numberToChange);
                    }
                }

            }
            // Well numbers above this are dropped. The kept list stays in entry order, so "5, 2"
            // copies to well 5 before well 2.
            int iAll = _Drilling.SubProject.SubComponents.Length;
            System.Collections.ArrayList listWellsReady = new System.Collections.ArrayList();

            for (int i = 0; i < listWells.Count; i++)
            {  //create new arraylist with valid well numbers
                // The upper bound is the number of wells in the sub project at the time of the
                // call.
                if ((int)listWells[i] <= iAll)
                {
                    listWellsReady.Add(listWells[i]);
                }
            }
            _WellsToChange = new int[listWellsReady.Count];
            for (int i = 0; i < listWellsReady.Count; i++)
            {
                _WellsToChange[i] = (int)listWellsReady[i];
            }
            
        }

        /// <summary>
        /// Returns the first run of digits in the text, or defaultValue if there is none. Example:
        /// "w12x" gives 12. A run too large for Int32 is skipped and the next run is tried.
        /// </summary>
        private int ParseInteger(string containsInteger, int defaultValue)
        {
            // \d* also yields zero-length matches between non-digits, and the empty check below
            // skips them.
            Regex rawInteger = new Regex(@"\d*");
            int result = defaultValue;
            foreach (Match match in rawInteger.Matches(containsInteger))
            {
                string value = match.Value.ToString();
                if (value != "")
                {
                    try
                    {
                        result = Convert.ToInt32(value);
                        break;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // With no usable run, the caller's default is returned, which is -1 in every call
            // here.
            return result;
        }

        /// <summary>
        /// Order all subcomponents based on Collection number
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList OrderList()
        {
            // c is the next well number wanted. Each sweep walks the collection once and takes
            // every well whose name matches c, raising c each time. Example: the order Well 3,
            // Well 1, Well 2 takes wells 1 and 2 in the first sweep and well 3 in the second.
            int c = 1;
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            int n = 0;
            do
            {
                foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent child in _Drilling.SubProject.SubComponents)
                {
                    // The WellNo property, set against the number in the name.
                    int iWellProps = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)child).Properties["WellNo"].ToInt();
                    // Component names must have the form "Well n". Any other name makes
                    // Convert.ToInt32 throw.
                    int iWellNo = System.Convert.ToInt32(child.Name.Replace("Well ", ""));
                    if (iWellNo != iWellProps)
                    {   //safety method to re-align well name and ID
                        ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)child).Properties["WellNo"].Parse(iWellProps);
                    }
                    // Within one sweep, several wells can be taken if they appear in ascending
                    // order. Wells that appear earlier in the collection wait for the next sweep.
                    if (iWellNo == c)
                    {
                        al.Add(child);
                        c++;
                    }
                }
                // Up to 101 sweeps run. With a gap in the names, such as wells 1 and 3 only, c
                // stays at 2, later sweeps find nothing, and only well 1 is returned.
                n++;
            }
            while (n <= 100 && (al.Count < _Drilling.SubProject.SubComponents.Length));

            //second sort for renumbering issues
            c = 1;
            // The second pass orders the list by the WellNo property with the same sweep scheme.
            // When names and WellNo agree, the order is unchanged.
            System.Collections.ArrayList al2 = new System.Collections.ArrayList();
            n = 0;
            do
            {
                for (int i = 0; i < al.Count; i++)
                {
                    RalnoTo.Questor.Domain.Component.QFieldDevSubComponent comp = (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent)al[i];
                    if (((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)comp).Properties["WellNo"].ToInt() == c)
                    {
                        al2.Add(comp);
                        c++;
                    }
                }
                n++;
            } while (n <= 100 && (al2.Count < al.Count));
            // RefreshList puts these into sheet rows 3, 4, 5 and on, in this order.
            return al2;
        }

        /// <summary>
        /// Fills the spread with values
        /// </summary>
        private void RefreshList()
        {
            // An exception stops the fill at that well and leaves later rows and the totals as
            // they were. The empty catch below hides it.
            try
            {
                // x is the offset from the first data row and also counts the wells filled, which
                // sets the end of the Sum formula ranges.
                int x = 0;
                bool LegacyProject = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)_Drilling).Properties["MainProduct"].ToBoolean();
                // Unlocked values are shown rounded to 3 relative digits of precision. Locked
                // values are shown unrounded so the user sees exactly what was fixed.
                RalnoTo.Questor.Core.QPrecision Precision1 = new QPrecision(QPrecisionType.SignificantFigures, 3);

                System.Collections.ArrayList al = OrderList();
                foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent child in al)
                {
                    RalnoTo.Questor.Core.QProperties q = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)child).Properties;
                    // The well number column shows the WellNo property, which WriteList writes
                    // back as it is.
                    DrillSheet.Cells[_FirstDataRow + x, cWellNo].Value = q["WellNo"].ToInt();
                    DrillSheet.Cells[_FirstDataRow + x, cWellNo].Locked = true;
                    DrillSheet.Cells[_FirstDataRow + x, cWellNo].Border = _lbTopRight;

                    // Well Type
                    FarPoint.Win.Spread.CellType.ComboBoxCellType wt = (FarPoint.Win.Spread.CellType.ComboBoxCellType)_cType.Clone();
                    DrillingWellType dwt = (DrillingWellType)q["WellType"].ToInt();
                    // Exploration flag of the component. It decides the well type items unless
                    // ExplorationScenarioPre9_5 is set, which is tested first.
                    bool exploration = _Drilling.Exploration; 
                    // Projects whose exploration scenario predates 9.5 keep the single
                    // "Exploration" entry among the normal types. Newer exploration projects offer
                    // only the exploration/appraisal entry and lock the cell.
                    if (_Drilling.ExplorationScenarioPre9_5)
                    { //previous versions had only "Exploration"
                        // Six items, including Exploration, which WellTypeEnum reads back as the
                        // exploration/appraisal type.
                        wt.Items = new string[] { cWT_P_en, cWT_W_en, cWT_G_en, cWT_E_en, cWT_H_en, cWT_M_en };
                    }
                    else if (exploration)
                    {
                        // Exploration projects hide the multilateral count combo.
                        qcboMultis.Visible = false;
                        // Protects the well type cell, whose only item is the
                        // exploration/appraisal text.
                        DrillSheet.Cells[_FirstDataRow + x, cWellType].Locked = exploration;
                        wt.Items = new string[] { _explorationAppraisalDisplayString };
                    }
                    else
                    {
                        wt.Items = new string[] { cWT_P_en, cWT_W_en, cWT_G_en, cWT_H_en, cWT_M_en };
                    }

                    DrillSheet.Cells[_FirstDataRow + x, cWellType].CellType = wt;
                    // Shown through WellTypeStringEn. A type missing from this row's item list is
                    // still displayed as text.
                    DrillSheet.Cells[_FirstDataRow + x, cWellType].Value = WellTypeStringEn((DrillingWellType)dwt);
                    // The lock state of a combo is shown in the narrow column just left of it
                    // (combo column − 1). The numeric cell type _ctLocked carries the lock image.
                    // LockList and ToggleCellLock rely on this pairing.
                    DrillSheet.Cells[_FirstDataRow + x, cWellTypeLocked].CellType = q["WellType"].IsLocked ? _ctLocked : _ctUnlocked;
                    // Indicator cells are protected. Their lock image changes only through
                    // ToggleCellLock or the next refresh.
                    DrillSheet.Cells[_FirstDataRow + x, cWellTypeLocked].Border = _lbTopOnly;
                    DrillSheet.Cells[_FirstDataRow + x, cWellTypeLocked].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cWellTypeLocked].Locked = true;
                    // The combo's bold weight follows the model lock, mirroring the indicator
                    // beside it.
                    DrillSheet.Cells[_FirstDataRow + x, cWellType].ParentStyleName = q["WellType"].IsLocked ? "ComboLocked" : "ComboUnlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cWellType].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cWellType].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cWellType].Border = _lbTopOnly; 
                    // The row's well object is stored here. WriteList, LockList and the host logic
                    // read it back, so the row ↔ well link lives in this Tag.
                    DrillSheet.Cells[_FirstDataRow + x, cWellType].Tag = child; //well link

                    // TVD
                    if (q["TVD"].IsLocked)
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cTVD].Value = q["TVD"].ToDouble(_qvalTVD.QUnit.ID);
                    }
                    else
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cTVD].Value = q["TVD"].ToDouble(Precision1, _qvalTVD.QUnit.ID);
                    }
                    DrillSheet.Cells[_FirstDataRow + x, cTVD].CellType = q["TVD"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cTVD].ParentStyleName = q["TVD"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cTVD].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cTVD].BackColor = Color.White;
                    // Numeric cells get top and right borders. Combos get only a top border, so a
                    // combo joins its indicator.
                    DrillSheet.Cells[_FirstDataRow + x, cTVD].Border = _lbTopRight;
                  
                    // KickOff
                    if (q["KickOff"].IsLocked)
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cKickOff].Value = q["KickOff"].ToDouble(_qvalKO.QUnit.ID);
                    }
                    else
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cKickOff].Value = q["KickOff"].ToDouble(Precision1, _qvalKO.QUnit.ID);
                    }
                    DrillSheet.Cells[_FirstDataRow + x, cKickOff].CellType = q["KickOff"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cKickOff].ParentStyleName = q["KickOff"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cKickOff].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cKickOff].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cKickOff].Border = _lbTopRight;

                    // HorizontalDisplacement
                    if (q["HorizontalDisplacement"].IsLocked)
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].Value = q["HorizontalDisplacement"].ToDouble(_qvalHD.QUnit.ID);
                    }
                    else
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].Value = q["HorizontalDisplacement"].ToDouble(Precision1, _qvalHD.QUnit.ID);
                    }
                    DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].CellType = q["HorizontalDisplacement"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].ParentStyleName = q["HorizontalDisplacement"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].Border = _lbTopRight;

                    // Profile Type
                    FarPoint.Win.Spread.CellType.ComboBoxCellType pt = (FarPoint.Win.Spread.CellType.ComboBoxCellType)_cType.Clone();
                    // Four profile items, with Vertical last.
                    pt.Items = new string[] { cPT_BD_en, cPT_BH_en, cPT_HTVD_en, cPT_V_en };
                    DrillSheet.Cells[_FirstDataRow + x, cProfileType].CellType = pt;
                    // WellProfile is stored as an int and shown as its short code.
                    DrillSheet.Cells[_FirstDataRow + x, cProfileType].Value = ProfileTypeStringEn((DrillingProfileType)q["WellProfile"].ToInt());
                    DrillSheet.Cells[_FirstDataRow + x, cProfileTypeLocked].CellType = q["WellProfile"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cProfileTypeLocked].Border = _lbTopOnly;
                    DrillSheet.Cells[_FirstDataRow + x, cProfileTypeLocked].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cProfileTypeLocked].Locked = true;
                    DrillSheet.Cells[_FirstDataRow + x, cProfileType].ParentStyleName = q["WellProfile"].IsLocked ? "ComboLocked" : "ComboUnlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cProfileType].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cProfileType].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cProfileType].Border = _lbTopOnly;

                    // Horizontal Section
                    DrillSheet.Cells[_FirstDataRow + x, cHorizSection].Value = q["HorizontalSection"].ToDouble(Precision1, _qvalHS.QUnit.ID);
                    // Horizontal section is always shown rounded, locked or not, unlike TVD,
                    // kick-off, shift and measured depth.
                    DrillSheet.Cells[_FirstDataRow + x, cHorizSection].CellType = q["HorizontalSection"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cHorizSection].ParentStyleName = q["HorizontalSection"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cHorizSection].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cHorizSection].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cHorizSection].Border = _lbTopRight;

                    // MeasuredDepth
                    if (q["MeasuredDepth"].IsLocked)
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cMeasuredDepth].Value = q["MeasuredDepth"].ToDouble(_qvalMDep.QUnit.ID);
                    }
                    else
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cMeasuredDepth].Value = q["MeasuredDepth"].ToDouble(Precision1, _qvalMDep.QUnit.ID);
                    }
                    DrillSheet.Cells[_FirstDataRow + x, cMeasuredDepth].CellType = q["MeasuredDepth"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cMeasuredDepth].ParentStyleName = q["MeasuredDepth"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cMeasuredDepth].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cMeasuredDepth].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cMeasuredDepth].Border = _lbTopRight;

                    // MaxDeviation
                    DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].Value = q["MaximumDeviation"].ToInt();
                    // Maximum deviation is shown as an integer in a protected cell with black text
                    // and always the unlocked type. WriteList still writes it back through
                    // CompareValues.
                    DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].CellType = _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].ParentStyleName = "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].ForeColor = Color.Black;
                    DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].Border = _lbTopRight;
                    DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].Locked = true;

                    // Drilling Rig
                    FarPoint.Win.Spread.CellType.ComboBoxCellType dr = (FarPoint.Win.Spread.CellType.ComboBoxCellType)_cType.Clone();
                    // One clone serves both the drilling and the completion rig cells of this row,
                    // so both combos offer the same three rigs.
                    dr.Items = new string[] { cRI_P_en, cRI_J_en, cRI_SS_en };
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRig].CellType = dr;
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRig].Value = RigTypeStringEn((DrillingRigType)q["DrillingRig"].ToInt());
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRig].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRigLocked].CellType = q["DrillingRig"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRigLocked].Border = _lbTopOnly;
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRigLocked].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRigLocked].Locked = true;
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRig].ParentStyleName = q["DrillingRig"].IsLocked ? "ComboLocked" : "ComboUnlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cDrillRig].Border = _lbTopOnly; 

                    // Completion Rig
                    DrillSheet.Cells[_FirstDataRow + x, cCompRig].CellType = dr;
                    // Exceptions from reading the completion rig or completion type leave the cell
                    // without a value rather than stopping the row.
                    try
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cCompRig].Value = RigTypeStringEn((DrillingRigType)q["CompletionRig"].ToInt()); 
                    }
                    catch
                    { }
                    // The completion rig indicator follows the CompletionRig lock, which is
                    // separate from the DrillingRig lock.
                    DrillSheet.Cells[_FirstDataRow + x, cCompRigLocked].CellType = q["CompletionRig"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cCompRigLocked].Border = _lbTopOnly;
                    DrillSheet.Cells[_FirstDataRow + x, cCompRigLocked].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cCompRigLocked].Locked = true;
                    DrillSheet.Cells[_FirstDataRow + x, cCompRig].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cCompRig].ParentStyleName = q["CompletionRig"].IsLocked ? "ComboLocked" : "ComboUnlocked";
                    // Completion indicator cells use ForbidChange, while the drilling rig
                    // indicator keeps the default style.
                    DrillSheet.Cells[_FirstDataRow + x, cCompRigLocked].ParentStyleName = "ForbidChange";
                    DrillSheet.Cells[_FirstDataRow + x, cCompRig].Border = _lbTopOnly; 

                    // Completion Type
                    FarPoint.Win.Spread.CellType.ComboBoxCellType ct = (FarPoint.Win.Spread.CellType.ComboBoxCellType)_cType.Clone();
                    // Items are the values of ListsUI's completion type dictionary, in its order.
                    // The text from CompletionTypeStringEn must be one of them for the cell to
                    // show a valid choice.
                    System.Collections.Specialized.ListDictionary dctCompletion = ListsUI.UIDrillingCompletionTypes();
                    string[] list = new string[dctCompletion.Count];
                    dctCompletion.Values.CopyTo(list, 0);
                    ct.Items = list;
                    DrillSheet.Cells[_FirstDataRow + x, cCompType].CellType = ct;
                    try
                    {
                        DrillSheet.Cells[_FirstDataRow + x, cCompType].Value = CompletionTypeStringEn((DrillingCompletionType)q["CompletionType"].ToInt());
                    }
                    catch
                    { }
                    DrillSheet.Cells[_FirstDataRow + x, cCompTypeLocked].CellType = q["CompletionType"].IsLocked ? _ctLocked : _ctUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cCompTypeLocked].Border = _lbTopOnly;
                    DrillSheet.Cells[_FirstDataRow + x, cCompType].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cCompTypeLocked].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cCompType].ParentStyleName = q["CompletionType"].IsLocked ? "ComboLocked" : "ComboUnlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cCompTypeLocked].ParentStyleName = "ForbidChange";
                    DrillSheet.Cells[_FirstDataRow + x, cCompType].Border = _lbTopOnly;
            
                    //PlatformCompletionDays
                    DrillSheet.Cells[_FirstDataRow + x, cPCDays].Value = q["PlatformCompletionDays"].ToDouble(QUnitID.Time_Days);
                    // Day values are shown in days without rounding, through the one-decimal
                    // types.
                    DrillSheet.Cells[_FirstDataRow + x, cPCDays].CellType = q["PlatformCompletionDays"].IsLocked ? _ct1DpLocked : _ct1DpUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cPCDays].ParentStyleName = q["PlatformCompletionDays"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cPCDays].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cPCDays].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cPCDays].Border = _lbTopRight;

                    //JackUpCompletionDays
                    DrillSheet.Cells[_FirstDataRow + x, cJCDays].Value = q["JackUpCompletionDays"].ToDouble(QUnitID.Time_Days);
                    DrillSheet.Cells[_FirstDataRow + x, cJCDays].CellType = q["JackUpCompletionDays"].IsLocked ? _ct1DpLocked : _ct1DpUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cJCDays].ParentStyleName = q["JackUpCompletionDays"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cJCDays].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cJCDays].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cJCDays].Border = _lbTopRight;

                    //SemiSubCompletionDays
                    DrillSheet.Cells[_FirstDataRow + x, cSCDays].Value = q["SemiSubCompletionDays"].ToDouble(QUnitID.Time_Days);
                    DrillSheet.Cells[_FirstDataRow + x, cSCDays].CellType = q["SemiSubCompletionDays"].IsLocked ? _ct1DpLocked : _ct1DpUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cSCDays].ParentStyleName = q["SemiSubCompletionDays"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cSCDays].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cSCDays].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cSCDays].Border = _lbTopRight;

                    //PlatformDrillingDays
                    DrillSheet.Cells[_FirstDataRow + x, cPDDays].Value = q["PlatformDrillingDays"].ToDouble(QUnitID.Time_Days);
                    DrillSheet.Cells[_FirstDataRow + x, cPDDays].CellType = q["PlatformDrillingDays"].IsLocked ? _ct1DpLocked : _ct1DpUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cPDDays].ParentStyleName = q["PlatformDrillingDays"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cPDDays].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cPDDays].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cPDDays].Border = _lbTopRight;

                    //JackUpDrillingDays
                    DrillSheet.Cells[_FirstDataRow + x, cJDDays].Value = q["JackUpDrillingDays"].ToDouble(QUnitID.Time_Days);
                    DrillSheet.Cells[_FirstDataRow + x, cJDDays].CellType = q["JackUpDrillingDays"].IsLocked ? _ct1DpLocked : _ct1DpUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cJDDays].ParentStyleName = q["JackUpDrillingDays"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cJDDays].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cJDDays].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cJDDays].Border = _lbTopRight;

                    //SemiSubDrillingDays
                    DrillSheet.Cells[_FirstDataRow + x, cSDDays].Value = q["SemiSubDrillingDays"].ToDouble(QUnitID.Time_Days);
                    DrillSheet.Cells[_FirstDataRow + x, cSDDays].CellType = q["SemiSubDrillingDays"].IsLocked ? _ct1DpLocked : _ct1DpUnlocked;
                    DrillSheet.Cells[_FirstDataRow + x, cSDDays].ParentStyleName = q["SemiSubDrillingDays"].IsLocked ? "Locked" : "Unlocked";
                    DrillSheet.Cells[_FirstDataRow + x, cSDDays].ForeColor = Color.Blue;
                    DrillSheet.Cells[_FirstDataRow + x, cSDDays].BackColor = Color.White;
                    DrillSheet.Cells[_FirstDataRow + x, cSDDays].Border = _lbTopRight;

                    // A null well type value throws inside this try and is swallowed, which leaves
                    // the row without greying.
                    try
                    {
                        // Exploration/appraisal rows have no completion. Rig, type and completion
                        // day cells are greyed out, with the days set to 0 so the completion
                        // totals ignore them.
                        if (DrillSheet.Cells[_FirstDataRow + x, cWellType].Value.ToString() == _explorationAppraisalDisplayString)
                        {
                            // Cell type null removes the combo editor. Together with the "Empty"
                            // style, the cell cannot be edited.
                            DrillSheet.Cells[_FirstDataRow + x, cCompRig].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cCompRig].ParentStyleName = "Empty";
                            DrillSheet.Cells[_FirstDataRow + x, cCompRig].Border = _lbTopRight;
                            DrillSheet.Cells[_FirstDataRow + x, cCompRig].BackColor = Color.Gainsboro;

                            // The indicator gets the unlocked type and Empty style, so the next
                            // LockList reads the completion rig as unlocked.
                            DrillSheet.Cells[_FirstDataRow + x, cCompRigLocked].CellType = _ctUnlocked;
                            DrillSheet.Cells[_FirstDataRow + x, cCompRigLocked].ParentStyleName = "Empty";
                            DrillSheet.Cells[_FirstDataRow + x, cCompRigLocked].BackColor = Color.Gainsboro;

                            DrillSheet.Cells[_FirstDataRow + x, cCompType].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cCompType].ParentStyleName = "Empty";
                            DrillSheet.Cells[_FirstDataRow + x, cCompType].Border = _lbTopRight;
                            DrillSheet.Cells[_FirstDataRow + x, cCompType].BackColor = Color.Gainsboro;

                            DrillSheet.Cells[_FirstDataRow + x, cCompTypeLocked].CellType = _ctUnlocked;
                            DrillSheet.Cells[_FirstDataRow + x, cCompTypeLocked].ParentStyleName = "Empty";
                            DrillSheet.Cells[_FirstDataRow + x, cCompTypeLocked].BackColor = Color.Gainsboro;

                            DrillSheet.Cells[_FirstDataRow + x, cPCDays].Value = 0;
                            // With a null cell type, the next LockList reads this completion day
                            // value as unlocked, since it tests against _ct1DpLocked.
                            DrillSheet.Cells[_FirstDataRow + x, cPCDays].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cPCDays].ForeColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cPCDays].BackColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cPCDays].ParentStyleName = "Empty";

                            DrillSheet.Cells[_FirstDataRow + x, cJCDays].Value = 0;
                            DrillSheet.Cells[_FirstDataRow + x, cJCDays].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cJCDays].ForeColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cJCDays].BackColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cJCDays].ParentStyleName = "Empty";

                            DrillSheet.Cells[_FirstDataRow + x, cSCDays].Value = 0;
                            DrillSheet.Cells[_FirstDataRow + x, cSCDays].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cSCDays].ForeColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cSCDays].BackColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cSCDays].ParentStyleName = "Empty";
                        }
                        else if (DrillSheet.Cells[_FirstDataRow + x, cWellType].Value.ToString() == cWT_M_en)
                        {
                            // Multilateral rows grey out kick-off, shift, profile type, horizontal
                            // section and maximum deviation, while TVD, measured depth, rigs,
                            // completion and days stay editable. The null or unlocked types set
                            // here make the next LockList read these values as unlocked.
                            DrillSheet.Cells[_FirstDataRow + x, cKickOff].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cKickOff].ForeColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cKickOff].BackColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cKickOff].ParentStyleName = "Empty";

                            DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].ForeColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].BackColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cHorizDisp].ParentStyleName = "Empty";
                             
                            DrillSheet.Cells[_FirstDataRow + x, cProfileType].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cProfileType].ForeColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cProfileType].BackColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cProfileType].Border = _lbTopRight;
                            DrillSheet.Cells[_FirstDataRow + x, cProfileType].ParentStyleName = "Empty";

                            DrillSheet.Cells[_FirstDataRow + x, cProfileTypeLocked].ParentStyleName = "Empty";
                            DrillSheet.Cells[_FirstDataRow + x, cProfileTypeLocked].CellType = _ctUnlocked;
                            DrillSheet.Cells[_FirstDataRow + x, cProfileTypeLocked].BackColor = Color.Gainsboro;

                            DrillSheet.Cells[_FirstDataRow + x, cHorizSection].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cHorizSection].ForeColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cHorizSection].BackColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cHorizSection].ParentStyleName = "Empty";
                             
                            DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].CellType = null;
                            DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].ForeColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].BackColor = Color.Gainsboro;
                            DrillSheet.Cells[_FirstDataRow + x, cMaxDeviation].ParentStyleName = "Empty";

                        }

                    }
                    catch
                    {
                    }
                    // Next sheet row.
                    x++;
                }

                // Sum of measured depths. Sheet row indexes are 0-based and formula rows 1-based,
                // and column J is cMeasuredDepth. Example: 5 wells gives Sum(J4:J8). The result
                // sits in a hidden unit-row cell (grey on grey) and is then copied to the totals
                // sheet.
                SpreadHelper.SetFormula(DrillSheet.Cells[_FirstUnitRow, cProfileType], "Sum(J" + (_FirstDataRow + 1).ToString() + ":J" + (_FirstDataRow + x).ToString() + ")");
                // Grey text hides the formula result in the unit row.
                DrillSheet.Cells[_FirstUnitRow, cProfileType].ForeColor = Color.Gainsboro;

                //totals
                SpreadHelper.SetFormula(DrillSheet.Cells[_FirstUnitRow, cPCDays], SpreadHelper.RoundUp("Sum(R" + (_FirstDataRow + 1).ToString() + ":S" + (_FirstDataRow + x).ToString() + ")", 0));
                // Same pattern for jackup (T:U) and floater (V:W). Example with 5 wells:
                // Sum(R4:S8) adds the platform drilling and completion days of all five wells,
                // wrapped by SpreadHelper.RoundUp with 0 digits.
                SpreadHelper.SetFormula(DrillSheet.Cells[_FirstUnitRow, cJCDays], SpreadHelper.RoundUp("Sum(T" + (_FirstDataRow + 1).ToString() + ":U" + (_FirstDataRow + x).ToString() + ")", 0));
                SpreadHelper.SetFormula(DrillSheet.Cells[_FirstUnitRow, cSCDays], SpreadHelper.RoundUp("Sum(V" + (_FirstDataRow + 1).ToString() + ":W" + (_FirstDataRow + x).ToString() + ")", 0));
                // The totals sheet shows text copied from the formula cells. It updates only when
                // RefreshList runs.
                DrillSheetTotal.Cells[_FirstTitleRow, cMeasuredDepth].Value = DrillSheet.Cells[_FirstUnitRow, cProfileType].Text;
                DrillSheetTotal.Cells[_FirstTitleRow, cPCDays].Value = DrillSheet.Cells[_FirstUnitRow, cPCDays].Text;
                DrillSheetTotal.Cells[_FirstTitleRow, cJCDays].Value = DrillSheet.Cells[_FirstUnitRow, cJCDays].Text;
                DrillSheetTotal.Cells[_FirstTitleRow, cSCDays].Value = DrillSheet.Cells[_FirstUnitRow, cSCDays].Text;

            }
            catch
            {
            }
            // Runs even when the fill above fails, so the well counts and rig moves always follow
            // the current sheet.
            SumUpWellTypes();
        }

        /// <summary>
        /// compares sheet value to the QValue of the well subcomponent
        /// updates only when necessary
        /// </summary>
        /// <param name="qval">QValue component</param>
        /// <param name="qun">mandatory unit</param>
        /// <param name="Row">data sheet row number</param>
        /// <param name="Col">data sheet column number</param>
        private void CompareValues(QValue qval, RalnoTo.Questor.Core.QUnitID qun, int Row, int Col)
        {
            // Row is an offset from the first data row, not a sheet row. WriteList passes Row −
            // _FirstDataRow, and this line adds it back.
            RalnoTo.Questor.Core.QPrecision Precision1 = new QPrecision(QPrecisionType.SignificantFigures, 3);
            // Whatever the names say, sheetval holds the model value rounded to 3 significant
            // figures in unit qun, and subProjectval holds the cell value.
            double sheetval = qval.ToDouble(Precision1, qun);
            double subProjectval = System.Convert.ToDouble(DrillSheet.Cells[_FirstDataRow + Row, Col].Value);
            // Writes only on a difference. Example: an unlocked 1234.5 shows as 1230. An untouched
            // cell still holds 1230, equal to the rounded model, so 1234.5 survives. A locked cell
            // holds the full 1234.5, differs from 1230, and the same value is parsed back.
            if (sheetval != subProjectval)
            {
                // The cell value is taken as being in unit qun, the column's display unit.
                qval.Parse(subProjectval, qun);
            }
        }

        /// <summary>
        /// Row here is a sheet row. It returns true when the cell differs from the well's rounded
        /// value, or when the column is not numeric. Wells are matched by the well stored in the Tag
        /// of the row's well type cell.
        /// </summary>
        private bool ConfirmChange(int Row, int Col)
        {
            // Every listed column overwrites these defaults. Other columns return before the
            // defaults are used.
            QUnitID qun = _qvalTVD.QUnit.ID;
            string depComp = "TVD";
            switch (Col)
            {
                case cTVD:
                    qun = _qvalTVD.QUnit.ID;
                    depComp = "TVD";
                    break;
                case cKickOff:
                    qun = _qvalKO.QUnit.ID;
                    depComp = "KickOff";
                    break;
                case cHorizDisp:
                    qun = _qvalHD.QUnit.ID;
                    depComp = "HorizontalDisplacement";
                    break;
                case cHorizSection:
                    qun = _qvalHS.QUnit.ID;
                    depComp = "HorizontalSection";
                    break;
                case cMeasuredDepth:
                    qun = _qvalMDep.QUnit.ID;
                    depComp = "MeasuredDepth";
                    break;
                case cMaxDeviation:
                    qun = QUnitID.Dimensionless_Dimensionless;
                    depComp = "MaximumDeviation";
                    break;
                case cPDDays:
                    qun = QUnitID.Time_Days;
                    depComp = "PlatformDrillingDays";
                    break;
                case cPCDays:
                    qun = QUnitID.Time_Days;
                    depComp = "PlatformCompletionDays";
                    break;
                case cJDDays:
                    qun = QUnitID.Time_Days;
                    depComp = "JackUpDrillingDays";
                    break;
                case cJCDays:
                    qun = QUnitID.Time_Days;
                    depComp = "JackUpCompletionDays";
                    break;
                case cSDDays:
                    qun = QUnitID.Time_Days;
                    depComp = "SemiSubDrillingDays";
                    break;
                case cSCDays:
                    qun = QUnitID.Time_Days;
                    depComp = "SemiSubCompletionDays";
                    break;
                default:
                    // Combo and well number columns always count as changed.
                    return true;
            }
            // The row's well is found by reference to the Tag object, so a title row, whose Tag
            // holds no well, falls through to false.
            foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent q in _Drilling.SubProject.SubComponents)
            {
                if ((object)q == DrillSheet.Cells[Row, cWellType].Tag)
                {
                    RalnoTo.Questor.Core.QProperties QP = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)q).Properties;
                    RalnoTo.Questor.Core.QPrecision Precision1 = new QPrecision(QPrecisionType.SignificantFigures, 3);
                    // As in CompareValues, sheetval is the rounded model value and subprojectval
                    // the cell. Example: a model value of 1234.5 rounds to 1230, so a cell still
                    // showing 1230 gives false and ChangeCell stops without locking.
                    double sheetval = QP[depComp].ToDouble(Precision1, qun);
                    double subprojectval = System.Convert.ToDouble(DrillSheet.Cells[Row, Col].Value);
                    if (sheetval != subprojectval)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // False when the row holds no well.
            return false;
        }

        /// <summary>
        /// Saves values to subcomponents
        /// </summary>
        private void WriteList()
        {
            // Writes every data row, not only the edited one, so each row needs a well in its Tag.
            // A row without one throws on the property access.
            for (int Row = _FirstDataRow; Row < DrillSheet.RowCount; Row++)
            {
                RalnoTo.Questor.Core.QProperties drillingQP = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)(RalnoTo.Questor.Domain.Component.QFieldDevSubComponent)fpDrill.ActiveSheet.Cells[Row, cWellType].Tag).Properties;

                // Well number, well type, profile, rig and completion values are parsed on every
                // call. Only the numeric columns go through CompareValues.
                drillingQP["WellNo"].Parse(System.Convert.ToInt32(DrillSheet.Cells[Row, cWellNo].Value)); //WellNo
                drillingQP["WellType"].Parse(System.Convert.ToInt32(WellTypeEnum(DrillSheet.Cells[Row, cWellType].Value.ToString())));  //WellType
                // Row − _FirstDataRow turns the sheet row into the offset CompareValues expects.
                CompareValues(drillingQP["TVD"], _qvalTVD.QUnit.ID, Row - _FirstDataRow, cTVD);  //TVD
                CompareValues(drillingQP["KickOff"], _qvalKO.QUnit.ID, Row - _FirstDataRow, cKickOff);  //KO
                CompareValues(drillingQP["HorizontalDisplacement"], _qvalHD.QUnit.ID, Row - _FirstDataRow, cHorizDisp); //HD
                // Greyed profile cells keep their text value, so the profile is still parsed for
                // multilateral rows.
                drillingQP["WellProfile"].Parse(ProfileTypeEnum(DrillSheet.Cells[Row, cProfileType].Value.ToString()));  //Profile type
                CompareValues(drillingQP["HorizontalSection"], _qvalHS.QUnit.ID, Row - _FirstDataRow, cHorizSection); //HS
                CompareValues(drillingQP["MeasuredDepth"], _qvalMDep.QUnit.ID, Row - _FirstDataRow, cMeasuredDepth);  //MDep
                // Maximum deviation is compared as a plain number. CompareValues still rounds the
                // model value to 3 significant figures before comparing.
                CompareValues(drillingQP["MaximumDeviation"], QUnitID.Dimensionless_Dimensionless, Row - _FirstDataRow, cMaxDeviation);  //MaxDeviation
                // An empty combo cell maps to the first enum value through the default branch, for
                // example Platform for the rigs.
                drillingQP["DrillingRig"].Parse(System.Convert.ToInt32(RigTypeEnum(DrillSheet.Cells[Row, cDrillRig].Value != null ? DrillSheet.Cells[Row, cDrillRig].Value.ToString() : "")));  //Rig type
                // For an exploration/appraisal row the completion rig combo was removed, but the
                // value written earlier in RefreshList stays in the cell and is parsed back here.
                drillingQP["CompletionRig"].Parse(System.Convert.ToInt32(RigTypeEnum(DrillSheet.Cells[Row, cCompRig].Value != null ? DrillSheet.Cells[Row, cCompRig].Value.ToString() : "")));  //Comp rig
                drillingQP["CompletionType"].Parse(System.Convert.ToInt32(CompletionTypeEnum(DrillSheet.Cells[Row, cCompType].Value != null ? DrillSheet.Cells[Row, cCompType].Value.ToString() : "")));  //Comp type
                // Day values are compared and parsed in days, the unit RefreshList shows them in.
                CompareValues(drillingQP["PlatformDrillingDays"], QUnitID.Time_Days, Row - _FirstDataRow, cPDDays);
                CompareValues(drillingQP["PlatformCompletionDays"], QUnitID.Time_Days, Row - _FirstDataRow, cPCDays);
                CompareValues(drillingQP["JackUpDrillingDays"], QUnitID.Time_Days, Row - _FirstDataRow, cJDDays);
                CompareValues(drillingQP["JackUpCompletionDays"], QUnitID.Time_Days, Row - _FirstDataRow, cJCDays);
                CompareValues(drillingQP["SemiSubDrillingDays"], QUnitID.Time_Days, Row - _FirstDataRow, cSDDays);
                CompareValues(drillingQP["SemiSubCompletionDays"], QUnitID.Time_Days, Row - _FirstDataRow, cSCDays);
            }
        }

        /// <summary>
        /// Unlocks all values of the well subcomponents
        /// </summary>
        private void UnLockList()
        {
            int j = 0;
            // Clears the lock on the same 18 properties that LockList sets, for every well in the
            // collection.
            foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent q in _Drilling.SubProject.SubComponents)
            {
                RalnoTo.Questor.Core.QProperties drillingQP = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)q).Properties;
                drillingQP["WellNo"].IsLocked = false; //WellNo
                drillingQP["WellType"].IsLocked = false;
                drillingQP["TVD"].IsLocked = false; //TVD
                drillingQP["KickOff"].IsLocked = false; //KO
                drillingQP["HorizontalDisplacement"].IsLocked = false; //HD
                drillingQP["WellProfile"].IsLocked = false; //WellProfileType
                drillingQP["HorizontalSection"].IsLocked = false; //HS
                drillingQP["MeasuredDepth"].IsLocked = false; //MDep
                drillingQP["MaximumDeviation"].IsLocked = false; //MaxDeviation
                drillingQP["DrillingRig"].IsLocked = false; //Rig
                drillingQP["CompletionRig"].IsLocked = false; //CompRig
                drillingQP["CompletionType"].IsLocked = false; //CompRigType
                drillingQP["PlatformDrillingDays"].IsLocked = false;
                drillingQP["PlatformCompletionDays"].IsLocked = false;
                drillingQP["JackUpDrillingDays"].IsLocked = false;
                drillingQP["JackUpCompletionDays"].IsLocked = false;
                drillingQP["SemiSubDrillingDays"].IsLocked = false;
                drillingQP["SemiSubCompletionDays"].IsLocked = false;
                j++;
            }
        }

        /// <summary>
        /// Writes the lock states to the well subcomponents
        /// </summary>
        private void LockList(bool force)
        {
            // Without force, each model lock is copied from the sheet. With force, all 18
            // properties of every well take the component's ProtectedDrillingProfile flag.
            bool lockState = false;
            if (force)
            {
                // Only with force does the protected-profile flag decide the lock state.
                lockState = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)_Drilling).Properties["ProtectedDrillingProfile"].ToBoolean();
            }
            for (int Row = _FirstDataRow; Row < DrillSheet.RowCount; Row++)
            {

                // The row's well comes from the Tag set in RefreshList. The loop covers sheet rows
                // 3 to RowCount − 1.
                RalnoTo.Questor.Core.QProperties drillingQP = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)(RalnoTo.Questor.Domain.Component.QFieldDevSubComponent)fpDrill.ActiveSheet.Cells[Row, cWellType].Tag).Properties;
                if (!force)
                {
                    // The well number cell never gets _ctLocked from RefreshList, so this stays
                    // false after a refresh.
                    drillingQP["WellNo"].IsLocked = DrillSheet.Cells[Row, cWellNo].CellType == _ctLocked;
                    // Combo values: the lock is read from the indicator column left of the combo.
                    drillingQP["WellType"].IsLocked = DrillSheet.Cells[Row, cWellTypeLocked].CellType == _ctLocked;
                    // Numeric values: the lock is read from the value's own cell.
                    drillingQP["TVD"].IsLocked = DrillSheet.Cells[Row, cTVD].CellType == _ctLocked;
                    drillingQP["KickOff"].IsLocked = DrillSheet.Cells[Row, cKickOff].CellType == _ctLocked;
                    drillingQP["HorizontalDisplacement"].IsLocked = DrillSheet.Cells[Row, cHorizDisp].CellType == _ctLocked;
                    drillingQP["WellProfile"].IsLocked = DrillSheet.Cells[Row, cProfileTypeLocked].CellType == _ctLocked;
                    drillingQP["HorizontalSection"].IsLocked = DrillSheet.Cells[Row, cHorizSection].CellType == _ctLocked;
                    drillingQP["MeasuredDepth"].IsLocked = DrillSheet.Cells[Row, cMeasuredDepth].CellType == _ctLocked;
                    drillingQP["MaximumDeviation"].IsLocked = DrillSheet.Cells[Row, cMaxDeviation].CellType == _ctLocked;
                    drillingQP["DrillingRig"].IsLocked = DrillSheet.Cells[Row, cDrillRigLocked].CellType == _ctLocked;
                    drillingQP["CompletionRig"].IsLocked = DrillSheet.Cells[Row, cCompRigLocked].CellType == _ctLocked;
                    drillingQP["CompletionType"].IsLocked = DrillSheet.Cells[Row, cCompTypeLocked].CellType == _ctLocked;
                    // Day columns compare with _ct1DpLocked. A day cell carrying _ctLocked would
                    // read as unlocked here.
                    drillingQP["PlatformDrillingDays"].IsLocked = DrillSheet.Cells[Row, cPDDays].CellType == _ct1DpLocked;
                    drillingQP["PlatformCompletionDays"].IsLocked = DrillSheet.Cells[Row, cPCDays].CellType == _ct1DpLocked;
                    drillingQP["JackUpDrillingDays"].IsLocked = DrillSheet.Cells[Row, cJDDays].CellType == _ct1DpLocked;
                    drillingQP["JackUpCompletionDays"].IsLocked = DrillSheet.Cells[Row, cJCDays].CellType == _ct1DpLocked;
                    drillingQP["SemiSubDrillingDays"].IsLocked = DrillSheet.Cells[Row, cSDDays].CellType == _ct1DpLocked;
                    drillingQP["SemiSubCompletionDays"].IsLocked = DrillSheet.Cells[Row, cSCDays].CellType == _ct1DpLocked;
                }
                else
                {

                    // Forced mode ignores the sheet entirely.
                    drillingQP["WellNo"].IsLocked = lockState;
                    drillingQP["WellType"].IsLocked = lockState;
                    drillingQP["TVD"].IsLocked = lockState;
                    drillingQP["KickOff"].IsLocked = lockState;
                    drillingQP["HorizontalDisplacement"].IsLocked = lockState;
                    drillingQP["WellProfile"].IsLocked = lockState;
                    drillingQP["HorizontalSection"].IsLocked = lockState;
                    drillingQP["MeasuredDepth"].IsLocked = lockState;
                    drillingQP["MaximumDeviation"].IsLocked = lockState;
                    drillingQP["DrillingRig"].IsLocked = lockState;
                    drillingQP["CompletionRig"].IsLocked = lockState;
                    drillingQP["CompletionType"].IsLocked = lockState;
                    drillingQP["PlatformDrillingDays"].IsLocked = lockState;
                    drillingQP["PlatformCompletionDays"].IsLocked = lockState;
                    drillingQP["JackUpDrillingDays"].IsLocked = lockState;
                    drillingQP["JackUpCompletionDays"].IsLocked = lockState;
                    drillingQP["SemiSubDrillingDays"].IsLocked = lockState;
                    drillingQP["SemiSubCompletionDays"].IsLocked = lockState;
                }
            }

        }

        #region Code Generated By Windows Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer4 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDrillingProfiles));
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
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picWT = new System.Windows.Forms.PictureBox();
            this.picPT = new System.Windows.Forms.PictureBox();
            this.picCR = new System.Windows.Forms.PictureBox();
            this.picDR = new System.Windows.Forms.PictureBox();
            this.picCT = new System.Windows.Forms.PictureBox();
            this.pnlAdditional = new System.Windows.Forms.Panel();
            this.qcboMultis = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.gbInFieldMoves = new System.Windows.Forms.GroupBox();
            this.qvalTxtSemiInFieldMoves = new QValueTextBox();
            this.qvalTxtJackUpInFieldMoves = new QValueTextBox();
            this.btnRemoveWell = new System.Windows.Forms.Button();
            this.gbMultiChanges = new System.Windows.Forms.GroupBox();
            this.txtSpecific = new System.Windows.Forms.TextBox();
            this.optSpecific = new System.Windows.Forms.RadioButton();
            this.optAll = new System.Windows.Forms.RadioButton();
            this.optSelected = new System.Windows.Forms.RadioButton();
            this.btnAddWell = new System.Windows.Forms.Button();
            this.qvalcntMain.SuspendLayout();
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
            this.pnlAdditional.SuspendLayout();
            this.gbInFieldMoves.SuspendLayout();
            this.gbMultiChanges.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.fpDrillTotal);
            this.qvalcntMain.Controls.Add(this.pnlAdditional);
            this.qvalcntMain.Size = new System.Drawing.Size(978, 528);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 528);
            this.pnlButtons.Size = new System.Drawing.Size(978, 31);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(15778, 4);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(15857, 4);
            // 
            // fpDrill
            // 
            this.fpDrill.AccessibleDescription = "";
            this.fpDrill.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpDrill.FocusRenderer = defaultFocusIndicatorRenderer4;
            this.fpDrill.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpDrill.HorizontalScrollBar.Name = "";
            this.fpDrill.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpDrill.HorizontalScrollBar.TabIndex = 0;
            this.fpDrill.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpDrill.Location = new System.Drawing.Point(5, 5);
            this.fpDrill.Name = "fpDrill";
            this.fpDrill.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpDrill.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpDrill.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpDrill.Size = new System.Drawing.Size(688, 410);
            this.fpDrill.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpDrill.TabIndex = 0;
            this.fpDrill.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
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
            this.lblUnitTVD.Location = new System.Drawing.Point(762, 81);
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
            this.lblUnitKO.Location = new System.Drawing.Point(762, 57);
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
            this.lblUnitHD.Location = new System.Drawing.Point(802, 57);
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
            this.lblUnitHS.Location = new System.Drawing.Point(802, 81);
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
            this.lblUnitMDep.Location = new System.Drawing.Point(762, 97);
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
            // eprDrill
            // 
            this.eprDrill.ContainerControl = this;
            this.eprDrill.Icon = ((System.Drawing.Icon)(resources.GetObject("eprDrill.Icon")));
            // 
            // fpDrillTotal
            // 
            this.fpDrillTotal.AccessibleDescription = "";
            this.fpDrillTotal.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpDrillTotal.FocusRenderer = defaultFocusIndicatorRenderer4;
            this.fpDrillTotal.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpDrillTotal.HorizontalScrollBar.Name = "";
            this.fpDrillTotal.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.fpDrillTotal.HorizontalScrollBar.TabIndex = 5;
            this.fpDrillTotal.Location = new System.Drawing.Point(5, 416);
            this.fpDrillTotal.Name = "fpDrillTotal";
            this.fpDrillTotal.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpDrillTotal.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpDrillTotal.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpDrillTotal.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpDrillTotal_Sheet1});
            this.fpDrillTotal.Size = new System.Drawing.Size(699, 49);
            this.fpDrillTotal.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpDrillTotal.TabIndex = 1;
            this.fpDrillTotal.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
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
            this.fpDrillTotal_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpDrillTotal_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.fpDrillTotal_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpDrillTotal_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpDrillTotal_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpDrillTotal_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpDrillTotal_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpDrillTotal_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpDrillTotal_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpDrillTotal_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpDrillTotal_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpDrillTotal_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpDrillTotal_Sheet1.FrozenRowCount = 3;
            this.fpDrillTotal_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpDrillTotal_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpDrillTotal_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpDrillTotal_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpDrillTotal_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpDrillTotal_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            // 
            // lblUnitMDev
            // 
            this.lblUnitMDev.AutoSize = true;
            this.lblUnitMDev.BackColor = System.Drawing.Color.Gainsboro;
            this.lblUnitMDev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnitMDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitMDev.ForeColor = System.Drawing.Color.Black;
            this.lblUnitMDev.Location = new System.Drawing.Point(810, 97);
            this.lblUnitMDev.Name = "lblUnitMDev";
            this.lblUnitMDev.Size = new System.Drawing.Size(22, 12);
            this.lblUnitMDev.TabIndex = 15;
            this.lblUnitMDev.Text = "Unit";
            // 
            // lblWellType
            // 
            this.lblWellType.BackColor = System.Drawing.Color.Gainsboro;
            this.lblWellType.Location = new System.Drawing.Point(762, 113);
            this.lblWellType.Name = "lblWellType";
            this.lblWellType.Size = new System.Drawing.Size(90, 30);
            this.lblWellType.TabIndex = 16;
            this.lblWellType.Text = "Well type";
            this.lblWellType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGeometry
            // 
            this.lblGeometry.BackColor = System.Drawing.Color.Gainsboro;
            this.lblGeometry.Location = new System.Drawing.Point(770, 145);
            this.lblGeometry.Name = "lblGeometry";
            this.lblGeometry.Size = new System.Drawing.Size(70, 30);
            this.lblGeometry.TabIndex = 17;
            this.lblGeometry.Text = "Geometry";
            this.lblGeometry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDrillingRig
            // 
            this.lblDrillingRig.BackColor = System.Drawing.Color.Gainsboro;
            this.lblDrillingRig.Location = new System.Drawing.Point(778, 177);
            this.lblDrillingRig.Name = "lblDrillingRig";
            this.lblDrillingRig.Size = new System.Drawing.Size(56, 30);
            this.lblDrillingRig.TabIndex = 18;
            this.lblDrillingRig.Text = "Drilling rig";
            this.lblDrillingRig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompletionRig
            // 
            this.lblCompletionRig.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCompletionRig.Location = new System.Drawing.Point(778, 209);
            this.lblCompletionRig.Name = "lblCompletionRig";
            this.lblCompletionRig.Size = new System.Drawing.Size(65, 30);
            this.lblCompletionRig.TabIndex = 19;
            this.lblCompletionRig.Text = "Completion rig";
            this.lblCompletionRig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompletionType
            // 
            this.lblCompletionType.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCompletionType.Location = new System.Drawing.Point(778, 241);
            this.lblCompletionType.Name = "lblCompletionType";
            this.lblCompletionType.Size = new System.Drawing.Size(65, 30);
            this.lblCompletionType.TabIndex = 20;
            this.lblCompletionType.Text = "Completion type";
            this.lblCompletionType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panDur
            // 
            this.panDur.BackColor = System.Drawing.Color.Gainsboro;
            this.panDur.Controls.Add(this.label1);
            this.panDur.Controls.Add(this.label10);
            this.panDur.Controls.Add(this.label9);
            this.panDur.Controls.Add(this.label8);
            this.panDur.Controls.Add(this.label7);
            this.panDur.Controls.Add(this.label6);
            this.panDur.Controls.Add(this.label5);
            this.panDur.Controls.Add(this.label4);
            this.panDur.Controls.Add(this.label3);
            this.panDur.Controls.Add(this.label2);
            this.panDur.Location = new System.Drawing.Point(706, 284);
            this.panDur.Name = "panDur";
            this.panDur.Size = new System.Drawing.Size(224, 45);
            this.panDur.TabIndex = 24;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Gainsboro;
            this.label10.Location = new System.Drawing.Point(189, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 33;
            this.label10.Text = "Comp";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Gainsboro;
            this.label9.Location = new System.Drawing.Point(111, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 32;
            this.label9.Text = "Comp";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Gainsboro;
            this.label8.Location = new System.Drawing.Point(34, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "Comp";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gainsboro;
            this.label7.Location = new System.Drawing.Point(156, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 16);
            this.label7.TabIndex = 30;
            this.label7.Text = "Drill";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            this.label6.Location = new System.Drawing.Point(77, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 16);
            this.label6.TabIndex = 29;
            this.label6.Text = "Drill";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            this.label5.Location = new System.Drawing.Point(1, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 28;
            this.label5.Text = "Drill";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            this.label4.Location = new System.Drawing.Point(162, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Floater";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.Location = new System.Drawing.Point(85, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Jackup";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(12, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 25;
            this.label2.Text = "Platform";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.Location = new System.Drawing.Point(70, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Duration days";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // pnlAdditional
            // 
            this.pnlAdditional.Controls.Add(this.qcboMultis);
            this.pnlAdditional.Controls.Add(this.gbInFieldMoves);
            this.pnlAdditional.Controls.Add(this.btnRemoveWell);
            this.pnlAdditional.Controls.Add(this.gbMultiChanges);
            this.pnlAdditional.Controls.Add(this.btnAddWell);
            this.pnlAdditional.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAdditional.Location = new System.Drawing.Point(0, 471);
            this.pnlAdditional.Name = "pnlAdditional";
            this.pnlAdditional.Size = new System.Drawing.Size(978, 57);
            this.pnlAdditional.TabIndex = 0;
            // 
            // qcboMultis
            // 
            this.qcboMultis.Caption = "Multilaterals per production host";
            this.qcboMultis.Location = new System.Drawing.Point(409, 24);
            this.qcboMultis.Margin1 = 160;
            this.qcboMultis.Margin2 = 200;
            this.qcboMultis.Name = "qcboMultis";
            this.qcboMultis.QValue = null;
            this.qcboMultis.Size = new System.Drawing.Size(205, 21);
            this.qcboMultis.TabIndex = 3;
            this.qcboMultis.UseEnumeration = false;
            // 
            // gbInFieldMoves
            // 
            this.gbInFieldMoves.Controls.Add(this.qvalTxtSemiInFieldMoves);
            this.gbInFieldMoves.Controls.Add(this.qvalTxtJackUpInFieldMoves);
            this.gbInFieldMoves.Location = new System.Drawing.Point(170, 8);
            this.gbInFieldMoves.Name = "gbInFieldMoves";
            this.gbInFieldMoves.Size = new System.Drawing.Size(233, 46);
            this.gbInFieldMoves.TabIndex = 2;
            this.gbInFieldMoves.TabStop = false;
            this.gbInFieldMoves.Text = "Number of infield rig moves";
            // 
            // qvalTxtSemiInFieldMoves
            // 
            this.qvalTxtSemiInFieldMoves.Caption = "Floater";
            this.qvalTxtSemiInFieldMoves.Location = new System.Drawing.Point(127, 16);
            this.qvalTxtSemiInFieldMoves.Margin1 = 55;
            this.qvalTxtSemiInFieldMoves.Margin2 = 95;
            this.qvalTxtSemiInFieldMoves.Name = "qvalTxtSemiInFieldMoves";
            this.qvalTxtSemiInFieldMoves.QValue = null;
            this.qvalTxtSemiInFieldMoves.Size = new System.Drawing.Size(100, 20);
            this.qvalTxtSemiInFieldMoves.TabIndex = 1;
            this.qvalTxtSemiInFieldMoves.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.InFieldMoves_LockStatusChanged);
            // 
            // qvalTxtJackUpInFieldMoves
            // 
            this.qvalTxtJackUpInFieldMoves.Caption = "Jackup";
            this.qvalTxtJackUpInFieldMoves.Location = new System.Drawing.Point(6, 16);
            this.qvalTxtJackUpInFieldMoves.Margin1 = 55;
            this.qvalTxtJackUpInFieldMoves.Margin2 = 95;
            this.qvalTxtJackUpInFieldMoves.Name = "qvalTxtJackUpInFieldMoves";
            this.qvalTxtJackUpInFieldMoves.QValue = null;
            this.qvalTxtJackUpInFieldMoves.Size = new System.Drawing.Size(100, 20);
            this.qvalTxtJackUpInFieldMoves.TabIndex = 0;
            this.qvalTxtJackUpInFieldMoves.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.InFieldMoves_LockStatusChanged);
            // 
            // btnRemoveWell
            // 
            this.btnRemoveWell.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRemoveWell.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRemoveWell.Location = new System.Drawing.Point(89, 19);
            this.btnRemoveWell.Name = "btnRemoveWell";
            this.btnRemoveWell.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveWell.TabIndex = 1;
            this.btnRemoveWell.Text = "Remove well";
            this.btnRemoveWell.Click += new System.EventHandler(this.btnRemoveWell_Click);
            // 
            // gbMultiChanges
            // 
            this.gbMultiChanges.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.gbMultiChanges.Controls.Add(this.txtSpecific);
            this.gbMultiChanges.Controls.Add(this.optSpecific);
            this.gbMultiChanges.Controls.Add(this.optAll);
            this.gbMultiChanges.Controls.Add(this.optSelected);
            this.gbMultiChanges.Location = new System.Drawing.Point(616, 5);
            this.gbMultiChanges.Name = "gbMultiChanges";
            this.gbMultiChanges.Size = new System.Drawing.Size(354, 48);
            this.gbMultiChanges.TabIndex = 4;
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
            this.txtSpecific.TabIndex = 3;
            // 
            // optSpecific
            // 
            this.optSpecific.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optSpecific.Location = new System.Drawing.Point(104, 16);
            this.optSpecific.Name = "optSpecific";
            this.optSpecific.Size = new System.Drawing.Size(176, 24);
            this.optSpecific.TabIndex = 2;
            this.optSpecific.Text = "Specific wells (3, 5, 8-10 etc. )";
            this.optSpecific.CheckedChanged += new System.EventHandler(this.optSpecific_CheckedChanged);
            // 
            // optAll
            // 
            this.optAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optAll.Location = new System.Drawing.Point(64, 16);
            this.optAll.Name = "optAll";
            this.optAll.Size = new System.Drawing.Size(64, 24);
            this.optAll.TabIndex = 1;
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
            this.optSelected.TabIndex = 0;
            this.optSelected.TabStop = true;
            this.optSelected.Text = "Single";
            this.optSelected.CheckedChanged += new System.EventHandler(this.optSelected_CheckedChanged);
            // 
            // btnAddWell
            // 
            this.btnAddWell.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddWell.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAddWell.Location = new System.Drawing.Point(8, 19);
            this.btnAddWell.Name = "btnAddWell";
            this.btnAddWell.Size = new System.Drawing.Size(75, 23);
            this.btnAddWell.TabIndex = 0;
            this.btnAddWell.Text = "Add well";
            this.btnAddWell.Click += new System.EventHandler(this.btnAddWell_Click);
            // 
            // frmDrillingProfiles
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(978, 559);
            this.Controls.Add(this.picCT);
            this.Controls.Add(this.picDR);
            this.Controls.Add(this.picCR);
            this.Controls.Add(this.picPT);
            this.Controls.Add(this.picWT);
            this.Controls.Add(this.panDur);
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
            this.MinimumSize = new System.Drawing.Size(984, 38);
            this.Name = "frmDrillingProfiles";
            this.Tag = "";
            this.Text = "Drilling profiles";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.qvalcntMain, 0);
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
            this.Controls.SetChildIndex(this.panDur, 0);
            this.Controls.SetChildIndex(this.picWT, 0);
            this.Controls.SetChildIndex(this.picPT, 0);
            this.Controls.SetChildIndex(this.picCR, 0);
            this.Controls.SetChildIndex(this.picDR, 0);
            this.Controls.SetChildIndex(this.picCT, 0);
            this.qvalcntMain.ResumeLayout(false);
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
            this.pnlAdditional.ResumeLayout(false);
            this.gbInFieldMoves.ResumeLayout(false);
            this.gbMultiChanges.ResumeLayout(false);
            this.gbMultiChanges.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region unit changes

        /// <summary>
        /// Fills the unit menu with the units allowed for the clicked column's value. The menu
        /// index is the key to the unit in _htbUnitMenu, and the current unit is marked as default.
        /// </summary>
        private void LabelMouseDown()
        {
            // Allowed units of the active value's category, in that category's order, which
            // becomes the menu order.
            RalnoTo.Questor.Core.QUnit[] qun = _qvalActive.QUnitCategory.AllowedUnits;
            // Built fresh on each click, so menu indexes always match the current list.
            _htbUnitMenu = new System.Collections.Hashtable(_qvalActive.QUnitCategory.AllowedUnits.Length);
            // Old items are removed before the new ones are added.
            ctxUnitList.MenuItems.Clear();
            foreach (RalnoTo.Questor.Core.QUnit q in qun)
            {
                // Each item shows the unit's ToString text. All items share ctxUnitList_Click,
                // which tells them apart by Index.
                System.Windows.Forms.MenuItem mnu = ctxUnitList.MenuItems.Add(q.ToString(), new System.EventHandler(ctxUnitList_Click));
                mnu.DefaultItem = (q.ID == _qvalActive.QUnit.ID);
                // Index is the item's position in the menu, starting at 0.
                _htbUnitMenu.Add(mnu.Index, q);
            }
        }

        /// <summary>
        /// Any mouse button opens the unit menu at the pointer. _qvalActive and _ActiveLabel are
        /// set first because LabelMouseDown and ctxUnitList_Click read them.
        /// </summary>
        private void lblUnitTVD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _qvalActive = _qvalTVD;
            _ActiveLabel = lblUnitTVD;
            LabelMouseDown();
            ctxUnitList.Show(lblUnitTVD, new System.Drawing.Point(e.X, e.Y));
        }

        private void lblUnitKO_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _qvalActive = _qvalKO;
            _ActiveLabel = lblUnitKO;
            LabelMouseDown();
            ctxUnitList.Show(lblUnitKO, new System.Drawing.Point(e.X, e.Y));
        }

        private void lblUnitHD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _qvalActive = _qvalHD;
            _ActiveLabel = lblUnitHD;
            LabelMouseDown();
            ctxUnitList.Show(lblUnitHD, new System.Drawing.Point(e.X, e.Y));
        }

        private void lblUnitHS_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _qvalActive = _qvalHS;
            _ActiveLabel = lblUnitHS;
            LabelMouseDown();
            ctxUnitList.Show(lblUnitHS, new System.Drawing.Point(e.X, e.Y));
        }

        private void lblUnitMDep_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _qvalActive = _qvalMDep;
            _ActiveLabel = lblUnitMDep;
            LabelMouseDown();
            ctxUnitList.Show(lblUnitMDep, new System.Drawing.Point(e.X, e.Y));
        }

        #endregion unit changes

        #region mouse events

        /// <summary>
        /// Hover styling marks the unit labels as clickable: hot-track colour and underline on
        /// enter, window text colour and regular font on leave.
        /// </summary>
        private void lblUnitTVD_MouseEnter(object sender, System.EventArgs e)
        {
            lblUnitTVD.ForeColor = SystemColors.HotTrack;
            lblUnitTVD.Font = new System.Drawing.Font(lblUnitTVD.Font, System.Drawing.FontStyle.Underline);
        }

        private void lblUnitTVD_MouseLeave(object sender, System.EventArgs e)
        {
            lblUnitTVD.ForeColor = SystemColors.WindowText;
            // A new Font is built from the current one with only the style replaced, so size and
            // family are kept.
            lblUnitTVD.Font = new System.Drawing.Font(lblUnitTVD.Font, System.Drawing.FontStyle.Regular);
        }

        private void lblUnitKO_MouseEnter(object sender, System.EventArgs e)
        {
            lblUnitKO.ForeColor = SystemColors.HotTrack;
            lblUnitKO.Font = new System.Drawing.Font(lblUnitKO.Font, System.Drawing.FontStyle.Underline);
        }

        private void lblUnitKO_MouseLeave(object sender, System.EventArgs e)
        {
            lblUnitKO.ForeColor = SystemColors.WindowText;
            lblUnitKO.Font = new System.Drawing.Font(lblUnitKO.Font, System.Drawing.FontStyle.Regular);
        }

        private void lblUnitHD_MouseEnter(object sender, System.EventArgs e)
        {
            lblUnitHD.ForeColor = SystemColors.HotTrack;
            lblUnitHD.Font = new System.Drawing.Font(lblUnitHD.Font, System.Drawing.FontStyle.Underline);
        }

        private void lblUnitHD_MouseLeave(object sender, System.EventArgs e)
        {
            lblUnitHD.ForeColor = SystemColors.WindowText;
            lblUnitHD.Font = new System.Drawing.Font(lblUnitHD.Font, System.Drawing.FontStyle.Regular);
        }

        private void lblUnitHS_MouseEnter(object sender, System.EventArgs e)
        {
            lblUnitHS.ForeColor = SystemColors.HotTrack;
            lblUnitHS.Font = new System.Drawing.Font(lblUnitHS.Font, System.Drawing.FontStyle.Underline);
        }

        private void lblUnitHS_MouseLeave(object sender, System.EventArgs e)
        {
            lblUnitHS.ForeColor = SystemColors.WindowText;
            lblUnitHS.Font = new System.Drawing.Font(lblUnitHS.Font, System.Drawing.FontStyle.Regular);
        }

        private void lblUnitMDep_MouseEnter(object sender, System.EventArgs e)
        {
            lblUnitMDep.ForeColor = SystemColors.HotTrack;
            lblUnitMDep.Font = new System.Drawing.Font(lblUnitMDep.Font, System.Drawing.FontStyle.Underline);
        }

        private void lblUnitMDep_MouseLeave(object sender, System.EventArgs e)
        {
            lblUnitMDep.ForeColor = SystemColors.WindowText;
            lblUnitMDep.Font = new System.Drawing.Font(lblUnitMDep.Font, System.Drawing.FontStyle.Regular);
        }

        #endregion mouse events

        #region context events

        /// <summary>
        /// Toggles the lock of the right-clicked cell and recalculates that well, so an unlocked
        /// value is derived again. For combos the lock is read from the indicator column to the
        /// left. For day columns it is read from _ct1DpLocked.
        /// </summary>
        private void ctxLockUnlock_Click(object sender, System.EventArgs e)
        {
            // toggles the lock of the clicked cell and recalculates its well
            int Row = _Row - _FirstDataRow + 1;
            // Default test for numeric columns. The two tests below replace it for combo and day
            // columns.
            bool isCellLocked = DrillSheet.Cells[_Row, _Col].CellType == _ctLocked;

            // Right-clicking a narrow indicator column itself takes this numeric path on that
            // column. It toggles the same model lock as the combo next to it, because LockList
            // reads the combo's lock from the indicator.
            if (_Col == cWellType || _Col == cProfileType || _Col == cDrillRig || _Col == cCompRig || _Col == cCompType)
            {
                isCellLocked = DrillSheet.Cells[_Row, _Col - 1].CellType == _ctLocked;
            }
            if (_Col == cPDDays || _Col == cJDDays || _Col == cSDDays || _Col == cPCDays || _Col == cJCDays || _Col == cSCDays)
            {
                isCellLocked = DrillSheet.Cells[_Row, _Col].CellType == _ct1DpLocked;
            }
            // The check mark shows the state before the toggle.
            ctxLockUnlock.Checked = isCellLocked;
            // ToggleCellLock flips the marker, copies every marker to the models and refreshes.
            ToggleCellLock(_Row, _Col, !isCellLocked);
            // Row here is the 1-based well number matched against WellNo. Example: sheet row 5 is
            // well 3.
            foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent q in _Drilling.SubProject.SubComponents)
            {
                if (((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)q).Properties["WellNo"].ToInt() == Row)
                {
                    q.CalculateMeOnly(); //recalculate subcomponent
                    break;
                }
            }

            // Refreshed again after the recalculation, so the well's newly derived values appear.
            RefreshList();
        }

        /// <summary>
        /// Changes the display unit only on the first well's value that the column label belongs
        /// to. RefreshList then shows every row in that unit, and CompareValues parses edits back
        /// in it.
        /// </summary>
        private void ctxUnitList_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MenuItem mnu = (System.Windows.Forms.MenuItem)sender;
            // Index is the menu position, the key LabelMouseDown stored.
            RalnoTo.Questor.Core.QUnit qun = (RalnoTo.Questor.Core.QUnit)_htbUnitMenu[mnu.Index];
            _qvalActive.ChangeUnit(qun.ID);
            // The label shows the new unit's abbreviation at once.
            _ActiveLabel.Text = qun.Abbr;
            // The refresh converts every row of the column through that QValue's new unit.
            RefreshList();
        }

        #endregion context events

        #region fpSpread events

        /// <summary>
        /// Central edit handler, reached from both the cell-change and the combo-close events. The
        /// order matters. First all model locks are cleared. Then every row is pushed back into the
        /// wells. Then the edited cell is locked, and LockList(false) rebuilds every lock from the
        /// sheet's cell types. The sheet is therefore the only source of lock state during an edit.
        /// </summary>
        private void ChangeCell(int Row, int Col, bool Multichange)
        {
            // The outer catch swallows any failure, leaving the models as far as the steps got.
            try
            {
                // ToggleCellLock and RefreshList rewrite cells, which raises the spread events
                // again. While _Changing is set, those re-entrant calls are ignored.
                if (_Changing)
                {
                    // Row & Column loop is firing twice
                    // Changing property is used to block second attempt
                    return;
                }

                // Numeric cells whose value still equals the model's rounded value are skipped, so
                // a close-up or change with no real edit does not lock the cell. Columns that
                // ConfirmChange does not list, such as the combos, always pass.
                if (!ConfirmChange(Row, Col))
                {
                    return;
                }

                // Converts the sheet row to a 1-based well number. Sheet row 3 is well 1 and row 7
                // is well 5.
                int iWell = Row - _FirstDataRow + 1; //Subdrilling number
                // Locks must be cleared first so WriteList can overwrite values that were locked
                // before this edit.
                UnLockList(); //unlock the sheet
                // Pushes every row back. CompareValues writes a numeric value only where its cell
                // differs from the model's rounded value.
                WriteList();  //get sheet values into variables
                // Any value the user edits becomes locked, so later recalculation of the well
                // keeps it.
                ToggleCellLock(Row, Col, true);  //lock the current cell
                // Host handling runs only for the cell the user edited, never for copies made by
                // ApplyMultipleChanges.
                if (!Multichange) //apply to multiple wells
                {
                    // Host handling reads the edited cell's own value, so it runs only when that
                    // cell shows the host type, which only the well type column can hold.
                    string value = String.Empty;
                    try
                    {
                        // An empty cell leaves value empty, so nothing host-related runs.
                        value = fpDrill.ActiveSheet.Cells[Row, Col].Value.ToString();
                    }
                    catch (NullReferenceException) { }
                    // Choosing the host well type creates the missing multilaterals directly below
                    // the host.
                    if (value == WellTypeStringEn(DrillingWellType.ProductionHost))
                    {
                        if (fpDrill.ActiveSheet.RowCount >= Row + 1)
                        {
                            // Wanted multilaterals per host and the current total well count, both
                            // taken from the component.
                            int iMulti = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)_Drilling).Properties["MultiLateralsPerHost"].ToInt();
                            int iAllWells = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)_Drilling).Properties["AllWells"].ToInt();
                            // The cell Tag was set in RefreshList to the well subcomponent shown
                            // on this row.
                            DrillingPerWell dpw = (DrillingPerWell)fpDrill.ActiveSheet.Cells[Row, Col].Tag;
                            ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)dpw).Properties["MultiLateral"].Parse(iMulti);
                            // Host geometry is kept in metres in fields so AddWell can seed each
                            // new multilateral with it.
                            _HostHorizDisp_m = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)dpw).Properties["HorizontalDisplacement"].ToDouble(RalnoTo.Questor.Core.QUnitID.Length_Metres);
                            // Host geometry is read after WriteList, so it reflects the values in
                            // the sheet.
                            _HostsDepth_m = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)dpw).Properties["MeasuredDepth"].ToDouble(RalnoTo.Questor.Core.QUnitID.Length_Metres);
                            int iRemaining = 0;
                            // Multilaterals already belonging to this host, counted by the
                            // component.
                            int iExistingMultilaterals = _Drilling.CountHostsMultilaterals(dpw);
                            // Only the shortfall is added. Example: 3 per host with 1 existing
                            // adds 2 wells.
                            iMulti = iMulti - iExistingMultilaterals;
                            // Nothing is added when the host already has enough multilaterals.
                            if (iMulti > 0)
                            {
                                // Numbering would run past the current well count, so the user
                                // must confirm. Answering No abandons the rest of the change,
                                // including recalculation and refresh.
                                if (iWell + iMulti + iExistingMultilaterals > iAllWells)
                                {
                                    // Adding wells past AllWells can change the tranche count,
                                    // hence the confirmation.
                                    if (MessageBox.Show(this, "Adding multilaterals will increase total number of wells and may increase tranching." + Environment.NewLine + "Do you wish to proceed?",
                                        "QUE$TOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        // Each call to AddWell starts searching at the next number
                                        // after the host, or after the last multilateral added.
                                        iRemaining = iWell;
                                        // Example: the host is well 4 and two are needed. The
                                        // first AddWell call starts at 5, and the next starts one
                                        // after the position that call returns.
                                        for (int i = 1; i < iMulti + 1; i++)
                                        {
                                            iRemaining++;
                                            // AddWell may move iRemaining forward to the first
                                            // production well it converts, and it returns
                                            // iRemaining set to that position.
                                            AddWell(true, ref iRemaining);
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    // Within the current well count no confirmation is needed, and
                                    // the same loop runs.
                                    iRemaining = iWell;
                                    for (int i = 1; i < iMulti + 1; i++)
                                    {
                                        iRemaining++;
                                        AddWell(true, ref iRemaining);
                                    }
                                }
                            }
                        }
                        // AddWell moves the active cell, so the cursor is put back on the edited
                        // host cell.
                        fpDrill.ActiveSheet.SetActiveCell(Row, Col);
                    }
                }
                // Geometry, type and rig columns trigger a recalculation of this well only. Day
                // columns do not, since they are direct inputs.
                switch (Col)
                {
                    case cWellType:
                    case cTVD:
                    case cKickOff:
                    case cHorizDisp:
                    case cProfileType:
                    case cHorizSection:
                    case cMeasuredDepth:
                    case cMaxDeviation:
                    case cDrillRig:
                    case cCompRig:
                    case cCompType:
                        foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent q in _Drilling.SubProject.SubComponents)
                        {
                            // The well is found by its WellNo property, not by its position in the
                            // collection.
                            if (((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)q).Properties["WellNo"].ToInt() == iWell)
                            {
                                // Only this well is recalculated; other wells keep their values.
                                q.CalculateMeOnly(); //recalculate subcomponent
                                break;
                            }
                        }
                        
                        string welltype = String.Empty;
                        try
                        {
                            // Well type of the edited row, used to spot a host whose shift
                            // changed.
                            welltype = fpDrill.ActiveSheet.Cells[Row, cWellType].Value.ToString();
                        }
                        catch (NullReferenceException) { }

                        // A new horizontal shift on a host changes the host's measured depth.
                        // Every multilateral in the unbroken run of rows below it gets that depth
                        // and is recalculated.
                        if (welltype == WellTypeStringEn(DrillingWellType.ProductionHost) && Col == cHorizDisp)
                        { //update host depth of all following multilaterals
                            // The walk starts at the row under the host.
                            int firstMulti = Row + 1;
                            RalnoTo.Questor.Domain.Component.QFieldDevSubComponent dp = (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent)fpDrill.ActiveSheet.Cells[Row, cWellType].Tag;
                            // The host's measured depth after its recalculation, in metres.
                            _HostsDepth_m = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)dp).Properties["MeasuredDepth"].ToDouble(RalnoTo.Questor.Core.QUnitID.Length_Metres);
                            // Stops at the first row below the host that is not a multilateral.
                            while (fpDrill.ActiveSheet.Cells[firstMulti, cWellType].Value.ToString() == WellTypeStringEn(DrillingWellType.ProductionMultilateral))
                            {
                                // Each multilateral's HostsDepth takes the host's new depth, and
                                // that well is then recalculated.
                                RalnoTo.Questor.Domain.Component.QFieldDevComponent dpm = (RalnoTo.Questor.Domain.Component.QFieldDevComponent)(RalnoTo.Questor.Domain.Component.QFieldDevSubComponent)fpDrill.ActiveSheet.Cells[firstMulti, cWellType].Tag;
                                ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)dpm).Properties["HostsDepth"].Parse(_HostsDepth_m, RalnoTo.Questor.Core.QUnitID.Length_Metres);
                                dpm.CalculateMeOnly();
                                firstMulti++;
                                // Stops at the last data row so the walk never reads past the well
                                // list.
                                if (firstMulti > _Drilling.SubProject.SubComponents.Length + _FirstDataRow -1) break;             
                            }
                        }
                        break;
                }
                // The sheet is rebuilt from the model so derived values of the recalculated well
                // appear.
                RefreshList(); //fill the sheet with new values
                // Copying to other wells happens only after this row is final, and only for the
                // original edit. The copies call back in with Multichange set, which stops
                // recursion.
                if (optSelected.Checked == false && Multichange == false)
                {
                    // Shows a wait cursor while the edit is copied to the other wells.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // Copies the cell text as now shown in the row. Each target row then goes
                    // through ChangeCell, so it is locked and recalculated the same way.
                    ApplyMultipleChanges(Row, Col); //apply result to multiple wells
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            catch { }
        }

        /// <summary>
        /// Rig move counts are derived in the drilling component's installation step, so it runs
        /// before the two boxes reload.
        /// </summary>
        private void UpdateRigMoveCounts()
        {
            _Drilling.Installation();
            qvalTxtJackUpInFieldMoves.RefreshValue();
            qvalTxtSemiInFieldMoves.RefreshValue();
        }

        /// <summary>
        /// Changes the lock marker of one cell, copies all sheet lock markers to the models, and
        /// refreshes. _Changing blocks the events raised meanwhile. For combo columns both branches
        /// run: the indicator to the left gets the image, then the combo cell itself gets a numeric
        /// type. RefreshList then rebuilds every data cell type from the models.
        /// </summary>
        private void ToggleCellLock(int Row, int Col, bool bLock)
        {
            _Changing = true;
            if (bLock)
            {
                //Lock
                if (Col == cWellType || Col == cProfileType || Col == cDrillRig || Col == cCompRig || Col == cCompType)
                {
                    // Combo: the lock image goes on the indicator left of the combo, and the combo
                    // turns bold.
                    DrillSheet.Cells[Row, Col - 1].CellType = _ctLocked;
                    DrillSheet.Cells[Row, Col].ParentStyleName = "ComboLocked";
                }
                if (Col == cPDDays || Col == cJDDays || Col == cSDDays || Col == cPCDays || Col == cJCDays || Col == cSCDays)
                {
                    // Day columns take the one-decimal locked type, which LockList and the
                    // right-click menu test against.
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
                //Unlock
                if (Col == cWellType || Col == cProfileType || Col == cDrillRig || Col == cCompRig || Col == cCompType)
                {
                    // Unlock reverses the markers: the indicator gets the unlocked type and the
                    // combo goes back to regular weight.
                    DrillSheet.Cells[Row, Col - 1].CellType = _ctUnlocked;
                    DrillSheet.Cells[Row, Col].ParentStyleName = "ComboUnlocked";
                }
                if (Col == cPDDays || Col == cJDDays || Col == cSDDays || Col == cPCDays || Col == cJCDays || Col == cSCDays)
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
            // The sheet markers are the input here, so the marker must be set before LockList
            // runs.
            LockList(false);
            RefreshList();
            // Cleared only after the refresh, so every event raised by these writes is ignored.
            _Changing = false;
        }

        /// <summary>
        /// Raised after a typed cell edit is committed. The row and column are sheet coordinates,
        /// as ChangeCell expects.
        /// </summary>
        private void fpDrill_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            ChangeCell(e.Row, e.Column, false);
        }

        /// <summary>
        /// Raised when a combo list closes. Combo edits reach ChangeCell this way, and
        /// ConfirmChange always lets combo columns through.
        /// </summary>
        private void fpDrill_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            ChangeCell(e.Row, e.Column, false);
        }

        private void fpDrill_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // The lock menu is offered only for columns from well type onwards, since the well
            // number is not lockable. Left clicks just move the active cell.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Column >= cWellType)
            {
                // Default check mark from the cell's own type. The combo and day tests below
                // replace it.
                ctxLockUnlock.Checked = DrillSheet.Cells[e.Row, e.Column].CellType == _ctLocked;
                if (e.Column == cWellType || e.Column == cProfileType || e.Column == cDrillRig || e.Column == cCompRig || e.Column == cCompType)
                {
                    ctxLockUnlock.Checked = DrillSheet.Cells[e.Row, e.Column - 1].CellType == _ctLocked;
                }
                if (e.Column == cPDDays || e.Column == cJDDays || e.Column == cSDDays || e.Column == cPCDays || e.Column == cJCDays || e.Column == cSCDays)
                {
                    ctxLockUnlock.Checked = DrillSheet.Cells[e.Row, e.Column].CellType == _ct1DpLocked;
                }
                // Remembers the cell for ctxLockUnlock_Click, which runs after the menu closes.
                _Row = e.Row;
                _Col = e.Column;
                // Menu shown at the click point inside the grid.
                ctxLock.Show(fpDrill, new Point(e.X, e.Y));
            }
            else
            {
                // Any other click, including a right-click on the well number or the first
                // indicator column, makes that cell active.
                fpDrill.ActiveSheet.SetActiveCell(e.Row, e.Column);
            }
        }

        #endregion fpSpread events

        #region commandbutton events

        private void btnAddWell_Click(object sender, System.EventArgs e)
        {
            // A normal add ignores the incoming number, because AddWell derives it from the active
            // row.
            int wellNo = -1;
            AddWell(false, ref wellNo);
        }

        /// <summary>
        /// True only for an existing well with that name whose WellType value is 0. AddWell uses
        /// this to choose a well it may turn into a multilateral.
        /// </summary>
        private bool ComponentExistsAndIsProductionWell(string name)
        {
            // Searches all wells by exact name and returns true at the first match with WellType
            // 0.
            foreach (RalnoTo.Questor.Domain.Component.QFieldDevComponent q in _Drilling.SubProject.SubComponents)
            {
                if (q.Name == name && ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)q).Properties["WellType"].ToInt() == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For a normal add, wellNo is computed from the active row and the new well takes that
        /// number; later wells shift up by one. Example: with well 2 active (sheet row 4), the new
        /// well becomes well 3. For a multilateral, wellNo comes in as the wanted position and is
        /// moved forward to the first matching production well, which is converted in place. A new
        /// well is created only when no such well exists before AllWells + 1. On return wellNo is
        /// restored to the chosen position so the caller can continue from it.
        /// </summary>
        private void AddWell(bool multiLateral, ref int wellNo)
        {
            // Sheet row − 1 is one past the 1-based well number of the active row (row − 2), so
            // the new well goes right after the selection.
            if (!multiLateral) wellNo = System.Convert.ToInt32(fpDrill.ActiveSheet.ActiveCell.Row.Index) - 1;
            // Clears any error an earlier RemoveWell left on either button.
            eprDrill.SetError(btnAddWell, "");
            eprDrill.SetError(btnRemoveWell, "");
            RalnoTo.Questor.Core.QProperties dQP = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)_Drilling).Properties;

            // Well count after adding. Example: 6 wells give 7, so the multilateral search below
            // checks positions up to 6.
            int allWells = dQP["AllWells"].ToInt() + 1;
            // A selection in the title rows would give 0 or less, so the first well is used.
            if (wellNo < 1) wellNo = 1;

            bool createNewSubs = true;
            // Walks forward from wellNo to the first production well, which is reused as the
            // multilateral. Example: starting at 5 with wells 5 and 6 as injectors out of 6, the
            // loop reaches 7 and stops, so a new well is created at 7.
            while (multiLateral && wellNo < allWells)
            {
                //try others for availability
                if (!ComponentExistsAndIsProductionWell("Well " + wellNo.ToString()))
                {
                    wellNo = wellNo + 1;
                }
                else
                {
                    // A production well exists at wellNo, and it is converted below instead of a
                    // new well being created.
                    createNewSubs = false;
                    break;
                }
            }
            //reuse existing subcomponent if possible to prevent deleting it
            if (multiLateral && createNewSubs == false)
            {
                // The existing production well is kept and becomes a multilateral with locked
                // type. It takes the host's shift and depth, which avoids removing a component and
                // recreating it.
                RalnoTo.Questor.Domain.Component.QFieldDevComponent cf = _Drilling.SubProject.FindComponentByName("Well " + wellNo.ToString());
                ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)cf).Properties["WellType"].Parse(5);
                ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)cf).Properties["WellType"].IsLocked = true;
                ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)cf).Properties["HorizontalDisplacement"].Parse(_HostHorizDisp_m, RalnoTo.Questor.Core.QUnitID.Length_Metres);
                ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)cf).Properties["HostsDepth"].Parse(_HostsDepth_m, RalnoTo.Questor.Core.QUnitID.Length_Metres);
            }
            else
            {
                // Tranches must be set for the new total before the well is built, since the build
                // and the loop below read them.
                CheckTranching(allWells, dQP);
                // Shifts every well at or after wellNo up by one, freeing the name "Well n" for
                // the new well.
                RenumberWells(wellNo, true);
                // New wells start as production unless one of the cases below applies.
                RalnoTo.Questor.Domain.Component.DrillingWellType dwt = RalnoTo.Questor.Domain.Component.DrillingWellType.Production;
                // New wells in current exploration scenarios are exploration/appraisal. In other
                // cases they start as production.
                if (_Drilling.Exploration && !_Drilling.ExplorationScenarioPre9_5)
                {
                    dwt = DrillingWellType.ExplorationAppraisal;
                }
                if (multiLateral)
                {
                    // A multilateral type overrides the exploration default.
                    dwt = RalnoTo.Questor.Domain.Component.DrillingWellType.ProductionMultilateral;
                    // Multilaterals are built with the host shift and depth that ChangeCell stored
                    // in the fields.
                    _Drilling.BuildDrillPerWellCollection(_Drilling, dwt, "Well " + wellNo.ToString(), wellNo, allWells, wellNo == 1,
                        _HostHorizDisp_m, _HostsDepth_m);
                }
                else
                {
                    _Drilling.BuildDrillPerWellCollection(_Drilling, dwt, "Well " + wellNo.ToString(), wellNo, allWells, wellNo == 1);
                }
            }
            // pos keeps the chosen position, because the loop below overwrites wellNo.
            int pos = wellNo;
            // Every well is renumbered from its name and recalculated with the current tranche
            // count, so WellNo and name agree again after the shift.
            foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent q in _Drilling.SubProject.SubComponents)
            {
                ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)q).Properties["Tranches"].Parse(dQP["Tranches"].ToInt());
                // Each well's number is read from its name, as RenumberWells left it.
                wellNo= System.Convert.ToInt32(q.Name.Replace("Well ", ""));
                ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)q).Properties["WellNo"].Parse(wellNo);
                q.CalculateMeOnly();
            }
            // The row count changed, so the whole sheet layout is rebuilt, not just the values.
            DimensionSheet();
            // Counts are taken from the rebuilt sheet, so this must follow DimensionSheet. It also
            // sets AllWells, which the next AddWell reads.
            SumUpWellTypes();
            // Puts the cursor on the row of the last well visited in the loop above, in the well
            // number column.
            fpDrill.ActiveSheet.SetActiveCell((wellNo + _FirstDataRow - 1), 0);
            // Hands the chosen position back to the caller through the ref parameter.
            wellNo = pos;
        }

        /// <summary>
        /// Automatically calculating proper well tranching
        /// </summary>
        /// <param name="allWells">new total number of wells</param>
        /// <param name="prop">Drilling Profiles component properties</param>
        private void CheckTranching(int allWells, RalnoTo.Questor.Core.QProperties prop)
        {
            // The tranche count is recalculated from the new well total and written into the
            // component's Tranches value.
            _Drilling.SetTranches(allWells, prop["Tranches"]);
        }

        private void btnRemoveWell_Click(object sender, System.EventArgs e)
        {
            RemoveWell();
        }

        /// <summary>
        /// Removes the well on the active row after confirmation. At least one well must remain. A
        /// selection in the title rows is rejected. Afterwards the remaining wells are renumbered
        /// down, the first well's profile is forced to vertical, and every well is recalculated.
        /// </summary>
        private void RemoveWell()
        {
            RalnoTo.Questor.Core.QProperties dQP = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)_Drilling).Properties;
            // Count after removal. Removing the last remaining well is refused.
            int allWells = dQP["AllWells"].ToInt() - 1;
            eprDrill.SetError(btnRemoveWell, "");
            if (allWells == 0)
            {
                eprDrill.SetIconAlignment(btnRemoveWell, ErrorIconAlignment.MiddleRight);
                eprDrill.SetError(btnRemoveWell, "There must be at least one well in the drilling profile.");
                return;
            }
            // This is a 0-based index, so the well number shown to the user is wellNo + 1.
            int wellNo = DrillSheet.ActiveRowIndex - _FirstDataRow;
            if (wellNo < 0)
            {
                eprDrill.SetIconAlignment(btnRemoveWell, ErrorIconAlignment.MiddleRight);
                eprDrill.SetError(btnRemoveWell, "Select a well to remove.");
                return;
            }
            // Answering No stops before anything changes.
            if (MessageBox.Show(this, "Do you want to remove well " + (wellNo + 1).ToString() + "?", "Remove well", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            if (_Drilling.SubProject.SubComponents.Length != 0)
            { //safety method to give AllWells correct value
                // AllWells is reset from the actual number of subcomponents minus the one being
                // removed.
                allWells = _Drilling.SubProject.SubComponents.Length - 1;
                dQP["AllWells"].Parse(allWells);
            }
            // Tranches are set for the new total before the wells are recalculated with it.
            CheckTranching(allWells, dQP);
            // Removes the chosen well and moves every later well down one number. Example:
            // removing well 3 of 5 turns wells 4 and 5 into 3 and 4.
            RenumberWells(wellNo + 1, false);
            foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent q in _Drilling.SubProject.SubComponents)
            {
                RalnoTo.Questor.Domain.Component.QFieldDevComponent cp = (RalnoTo.Questor.Domain.Component.QFieldDevComponent)q;
                RalnoTo.Questor.Core.QProperties qp = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)cp).Properties;
                // The first well is always made vertical after a removal.
                if (qp["WellNo"].ToInt() == 1)
                {
                    qp["WellProfile"].Parse((int)DrillingProfileType.Vertical);
                }
                // Every remaining well takes the component's new tranche count and is
                // recalculated.
                qp["Tranches"].Parse(dQP["Tranches"].ToInt());
                cp.CalculateMeOnly();
            }
            // Rebuilt before SumUpWellTypes, which counts from the sheet rows.
            DimensionSheet();
            SumUpWellTypes();
        }

        /// <summary>
        /// Counts the wells of each type from the sheet combo texts and stores the counts on the
        /// drilling component. A cell that cannot be read counts as production. Multilaterals have
        /// no counter of their own but are included in AllWells. Rig move counts follow because
        /// they depend on these totals.
        /// </summary>
        private void SumUpWellTypes()
        {
            //From drilling Profiles sum up wells
            int iPW = 0;
            int iWI = 0;
            int iGI = 0;
            int iEA = 0;
            int iHost = 0;
            int iMLW = 0;
            // Rows 3 to 3 + N − 1. Example: 5 wells read rows 3 to 7.
            for (int r = _FirstDataRow, n = _FirstDataRow + _Drilling.SubProject.SubComponents.Length; r < n; r++)
            {
                DrillingWellType dwt = DrillingWellType.Production;
                try
                {
                    // Type from the combo text. An unreadable cell keeps the Production default.
                    dwt = (DrillingWellType)WellTypeEnum(DrillSheet.Cells[r, cWellType].Value.ToString());
                }
                catch { }
                switch (dwt)
                {
                    case DrillingWellType.Production:
                        iPW++;
                        break;
                    case DrillingWellType.WaterInjection:
                        iWI++;
                        break;
                    case DrillingWellType.GasInjection:
                        iGI++;
                        break;
                    case DrillingWellType.ExplorationAppraisal:
                        iEA++;
                        break;
                    case DrillingWellType.ProductionHost:
                        iHost++;
                        break;
                    case DrillingWellType.ProductionMultilateral:
                        iMLW++;
                        break;
                }
            }
            RalnoTo.Questor.Core.QProperties dQP = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)_Drilling).Properties;
            dQP["ProductionWells"].Parse(iPW);
            dQP["WIWells"].Parse(iWI);
            dQP["GIWells"].Parse(iGI);
            dQP["ExplorationAppraisalWells"].Parse(iEA);
            dQP["HostWells"].Parse(iHost);
            // Example: 3 production wells, 1 host and 2 multilaterals give AllWells = 6.
            dQP["AllWells"].Parse(iPW + iWI + iGI + iEA + iHost + iMLW);
            // Update Install Rig Moves
            UpdateRigMoveCounts();
        }

        /// <summary>
        /// Shifts well numbers and names by +1 when adding, or −1 when removing, for every well
        /// numbered at or above specifiedWellNo. When removing, the well with exactly that number
        /// is deleted instead. Each shifted well is taken out and added again so the project stores
        /// it under its new name.
        /// </summary>
        private void RenumberWells(int specifiedWellNo, bool add)
        {
            // +1 shifts wells up to make room for a new one, and −1 closes the gap left by a
            // removal.
            int op = 1;
            if (add == false)
            {
                op = -1;
            }

            foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent q in _Drilling.SubProject.SubComponents)
            {
                // Well numbers come from the names, not from the WellNo property.
                int iWellNo = Convert.ToInt32(q.Name.Replace("Well ", ""));
                // In remove mode, the well with the given number is dropped and not added back.
                if (!add && iWellNo == specifiedWellNo)
                {
                    _Drilling.SubProject.RemoveComponent((RalnoTo.Questor.Domain.Component.QFieldDevComponent)q);
                }
                else if (iWellNo >= specifiedWellNo)
                {
                    // Example: adding at 3 with wells 1 to 5 turns wells 3, 4 and 5 into 4, 5 and
                    // 6 and frees the name "Well 3".
                    _Drilling.SubProject.RemoveComponent((RalnoTo.Questor.Domain.Component.QFieldDevComponent)q);
                    ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)q).Properties["WellNo"].Parse(iWellNo + op);
                    ((RalnoTo.Questor.Domain.Component.QFieldDevComponent)q).Name = "Well " + (iWellNo + op).ToString();
                    _Drilling.SubProject.AddComponent((RalnoTo.Questor.Domain.Component.QFieldDevComponent)q);
                }
            }
        }

        /// <summary>
        /// Keeps the totals strip under the grid at the same width. The form height follows from
        /// the grid, strip, bottom panels and frame. iWID is the height of the window frame and
        /// title bar.
        /// </summary>
        private void fpDrill_Resize(object sender, System.EventArgs e)
        {
            // Frame height, the window height minus the client height, added back when sizing the
            // form.
            int iWID = Height - ClientSize.Height;
            fpDrillTotal.Width = fpDrill.Width;
            // The strip sits 2 pixels below the grid. With the grid at y = 5 and 450 high, that is
            // y = 457.
            fpDrillTotal.Top = fpDrill.Bottom + 2;
            this.Height = fpDrillTotal.Bottom + pnlAdditional.Height + pnlButtons.Height + iWID;
        }

        private void optSelected_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Clears the other two options, then empties and disables the well list.
                optAll.Checked = false;
                optSpecific.Checked = false;
                txtSpecific.Text = "";
                txtSpecific.Enabled = false;
            }
        }

        private void optAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                optSelected.Checked = false;
                optSpecific.Checked = false;
                txtSpecific.Text = "";
                txtSpecific.Enabled = false;
            }
        }

        private void optSpecific_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                optSelected.Checked = false;
                optAll.Checked = false;
                // Switching to specific wells starts the list at well 1.
                txtSpecific.Text = "1";
                // The well list becomes editable only under this option.
                txtSpecific.Enabled = true;
            }
        }

        #endregion commandbutton events

        /// <summary>
        /// Unlocking an infield move count lets it be derived again, so the counts are recalculated
        /// at once.
        /// </summary>
        private void InFieldMoves_LockStatusChanged(object sender, EventArgs e)
        {
            // Shared by both infield move boxes.
            QValueTextBox qvalTextBox = (QValueTextBox)sender;
            // Locking does nothing here; only an unlock triggers Installation and a reload of both
            // boxes.
            if (qvalTextBox.QValue.IsLocked == false)
            {
                UpdateRigMoveCounts();
            }
        }
    }
}
