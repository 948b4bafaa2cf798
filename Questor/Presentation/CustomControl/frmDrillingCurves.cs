/*
 * Shows and edits the drilling time curves held by a Drilling object in a dialog. The rig, profile
 * and stage combos pick one curve property by name, and SelectCurve loads that curve's adjustment
 * and NPT factors into two value boxes, writes the curve into a two-row grid through FormatSheet,
 * and plots it through UpdateGraph. A grid edit is parsed back into the property and locks it.
 * Unlocking the curve through the context menu, or changing or unlocking a factor, calls
 * Drilling.Recalculate and reloads the grid and chart. _qvn, _learn and _sheet carry the current
 * curve between these methods, so SelectCurve or FormatSheet must run before any handler that
 * reads them. A combo change is refused while the shown factors are invalid, and OK is refused
 * while any curve type's factor is invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using SoftwareFX.ChartFX;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// The OK/Cancel panel and buttons (pnlButtons, cmdOK, cmdCancel) and the OnOK hook come from
    /// frmProjectNotesDialog, and both InitializeComponent and OnOK rely on them.
    /// </summary>
    internal class frmDrillingCurves : frmProjectNotesDialog
    {
        /// <summary>
        /// Key for the saved form location and size. Load reads it and FormClosed writes it, so
        /// both must use the same key.
        /// </summary>
        private const string FormNameForSetting = "DrillingOffshoreCurvesEditorUI";

        /// <summary>
        /// Set only by the constructor that takes a Drilling. Its Properties hold every curve array
        /// and factor that this form reads and writes.
        /// </summary>
        Drilling _drilling;
        /// <summary>
        /// Depth header for each curve column, in the display unit. Its last entry also becomes the
        /// deepest point of the chart's Y axis.
        /// </summary>
        double[] _drillDepths;
        /// <summary>
        /// Well-count header for each column of a learning curve, also used as the chart's X values
        /// in learning mode.
        /// </summary>
        double[] _wellNos;
        /// <summary>
        /// True only while the constructor sets the three combos.
        /// </summary>
        bool _start;
        /// <summary>
        /// Set by SelectCurve and read by FormatSheet and UpdateGraph, so SelectCurve must run
        /// before they do for a new curve.
        /// </summary>
        bool _learn;
        /// <summary>
        /// Unit of the ReservoirDepth property. It sets the unit of the depth array, the axis
        /// titles and the depth axis step.
        /// </summary>
        QUnit displayUnit;
        /// <summary>
        /// Last accepted combo indexes. A handler restores them when leaving the current curve is
        /// refused.
        /// </summary>
        private int _lastSelectedRigIndex;
        private int _lastSelectedProfileIndex;
        private int _lastSelectedStageIndex;
        /// <summary>
        /// True while a handler puts back a previous index. The nested SelectedIndexChanged call
        /// then skips validation and SelectCurve.
        /// </summary>
        private bool _resetInvalidIndex;

        /// <summary>
        /// Name of the current curve in _drilling.Properties. It stays empty until SelectCurve has
        /// matched a rig, profile and stage.
        /// </summary>
        private string _qvn = "";
        /// <summary>
        /// Active sheet of fpCurve, captured by FormatSheet. UpdateGraph and the grid and menu
        /// handlers assume it is already set.
        /// </summary>
        private SheetView _sheet;
        /// <summary>
        /// Editor for unlocked curve values. fpCurve_CellClick tells the lock state by comparing a
        /// cell's type against these two instances, so each must stay a single shared object.
        /// </summary>
        private FarPoint.Win.Spread.CellType.NumberCellType _ctNum = new FarPoint.Win.Spread.CellType.NumberCellType();
        private FarPoint.Win.Spread.CellType.NumberCellType _ctNumLock = new FarPoint.Win.Spread.CellType.NumberCellType();

        private System.ComponentModel.IContainer components;
        private Chart chartDrillCurve;
        private FpSpread fpCurve;
        private SheetView fpCurve_Sheet1;
        private ContextMenuStrip ctxmnuLock;
        private ToolStripMenuItem ctxmnuLockLocked;
        private ContextMenuStrip ctxmnuChart;
        private ImageList imgDR;
        private GroupBox grpDataNavigator;
        private TableLayoutPanel tableLayoutPanelDataNavigator;
        private Panel pnlStage;
        private ComboBox cboStage;
        private Label lblStage;
        private Panel pnlRigType;
        private ComboBox cboRig;
        private Label lblRig;
        private Panel pnlProfile;
        private ComboBox cboProfile;
        private Label lblProfile;
        private QValueTextBox qvaltxtFactor;
        private GroupBox gbValues;
        private QValueTextBox qvaltxtNptFactor;

        /// <summary>
        /// Builds the controls only. No curve is loaded until the constructor that takes a Drilling
        /// runs SelectCurve.
        /// </summary>
        public frmDrillingCurves()
        {
            InitializeComponent();

            fpCurve_Sheet1.DefaultStyle.BackColor = Color.White;
        }

        public frmDrillingCurves(Drilling drilling)
            : this()
        {
            // The chart's Copy item is added here in code rather than in InitializeComponent, and
            // it is wired to mnuChartCopy_Click.
            var mnuChartCopy = new ToolStripMenuItem("&Copy");
            mnuChartCopy.Click += mnuChartCopy_Click;
            ctxmnuChart.Items.Add(mnuChartCopy);

            _drilling = drilling;

            QProperties setting = _drilling.Properties;
            // For example, a ReservoirDepth in metres gives metre depths, metre axis titles and a
            // 1000 step on the depth axis.
            displayUnit = setting["ReservoirDepth"].QUnit;
            _drillDepths = Drilling.CurveDrillingDepths(displayUnit.ID);
            _wellNos = Drilling.CurveLearningWellCount;
            // While _start is true the combo handlers only record the last index. SelectCurve then
            // runs once, after all three combos are set, instead of once per assignment.
            _start = true;
            // RigSpecific's result is cast straight to the enum. A value that no case below lists
            // leaves cboRig without a new index.
            var rigType = (DrillingRigSpecificType)_drilling.RigSpecific();

            switch (rigType)
            {
                case DrillingRigSpecificType.AdaptedJackup:
                case DrillingRigSpecificType.Land:
                case DrillingRigSpecificType.Subsea:
                case DrillingRigSpecificType.FixedPlatformFull:
                case DrillingRigSpecificType.FixedPlatformTSV:
                case DrillingRigSpecificType.TLPSparPlatform:
                    // The combo index is cast from the private Rig enum, so these assignments rely
                    // on cboRig's items being in enum order: JackUp 0, Platform 1, Floater 2. Any
                    // rig type not listed leaves the combo at its previous index. The cases after
                    // each group's other-version types are this program's rig codes (its subsea
                    // wells floater is SemiSubmersible), which take the rig class their wells are
                    // drilled with (Drilling.SetRigType).
                    cboRig.SelectedIndex = (int)Rig.Platform;
                    break;
                case DrillingRigSpecificType.FixedPlatform:
                case DrillingRigSpecificType.WellHeadPlatform:
                case DrillingRigSpecificType.ConcreteGravityBased:
                case DrillingRigSpecificType.MobileOffshorePlatform:
                case DrillingRigSpecificType.FixedPlatformJU:
                case DrillingRigSpecificType.SubseaWellsJU:
                case DrillingRigSpecificType.ExplorationJU:
                case DrillingRigSpecificType.AppraisalJU:
                    cboRig.SelectedIndex = (int)Rig.JackUp;
                    break;
                case DrillingRigSpecificType.SemiSubmersible:
                case DrillingRigSpecificType.DrillShip:
                case DrillingRigSpecificType.TensionLegPlatform:
                case DrillingRigSpecificType.ExplorationFloater:
                case DrillingRigSpecificType.AppraisalFloater:
                    cboRig.SelectedIndex = (int)Rig.Floater;
                    break;
            }

            // WellProfile is stored as an integer. Only the four profile types listed set
            // cboProfile, and any other value leaves it unchanged.
            DrillingProfileType profile = (DrillingProfileType)setting["WellProfile"].ToInt();

            switch (profile)
            {
                case DrillingProfileType.BuildAndDrop:
                case DrillingProfileType.BuildAndHold:
                case DrillingProfileType.HorizontalAtTVD:
                    cboProfile.SelectedIndex = (int)Profile.Deviated;
                    break;
                case DrillingProfileType.Vertical:
                    cboProfile.SelectedIndex = (int)Profile.Vertical;
                    break;
            }

            // The stage combo always starts on Drilling, whatever the project settings hold.
            cboStage.SelectedIndex = (int)Stage.Drilling;

            // Clear the flag before SelectCurve so that later user changes to the combos are
            // validated and reload the curve.
            _start = false;

            // Loads the first curve once, after every combo holds its starting index.
            SelectCurve();
        }

        /// <summary>
        /// Maps the rig, profile and stage selection to a curve property name (_qvn) and a caption,
        /// then loads the factors, grid and chart for that curve. Exploration shares one curve
        /// across every rig and profile. Learning shares one curve between jackup and floater, and
        /// sets _learn so the grid and chart use well counts and learning factors instead of depths
        /// and days.
        /// </summary>
        private void SelectCurve()
        {
            QProperties setting = _drilling.Properties;
            // Each combo index is cast straight to its private enum. An index with no matching
            // case leaves _qvn as the previous call set it and sets an empty caption.
            Rig rig = (Rig)cboRig.SelectedIndex;
            Profile profile = (Profile)cboProfile.SelectedIndex;
            Stage stage = (Stage)cboStage.SelectedIndex;

            // Reset here so that a later non-learning curve does not keep the well-count layout
            // from an earlier learning curve.
            _learn = false;
            string s = string.Empty;

            // Example: Platform, Vertical and Drilling give "PlatformVerticalDrillingArray". Any
            // rig with Exploration gives "ExplorationArray". Jackup or Floater with Learning gives
            // "SemiSubJackUpLearningArray".
            switch (rig)
            {
                case Rig.Platform:
                    switch (profile)
                    {
                        case Profile.Deviated:
                            switch (stage)
                            {
                                case Stage.Completion:
                                    _qvn = "PlatformDeviatedCompletionArray";
                                    s = "Platform deviated completion curve";
                                    break;
                                case Stage.Drilling:
                                    _qvn = "PlatformDeviatedDrillingArray";
                                    s = "Platform deviated drilling curve";
                                    break;
                                case Stage.Exploration:
                                    _qvn = "ExplorationArray";
                                    s = "Exploration / appraisal curve";
                                    break;
                                case Stage.Learning:
                                    _qvn = "PlatformLearningArray";
                                    s = "Platform learning curve";
                                    _learn = true;
                                    break;
                            }
                            break;
                        case Profile.Vertical:
                            switch (stage)
                            {
                                case Stage.Completion:
                                    _qvn = "PlatformVerticalCompletionArray";
                                    s = "Platform vertical completion curve";
                                    break;

                                case Stage.Drilling:
                                    _qvn = "PlatformVerticalDrillingArray";
                                    s = "Platform vertical drilling curve";
                                    break;
                                case Stage.Exploration:
                                    _qvn = "ExplorationArray";
                                    s = "Exploration / appraisal curve";
                                    break;
                                case Stage.Learning:
                                    _qvn = "PlatformLearningArray";
                                    s = "Platform learning curve";
                                    _learn = true;
                                    break;
                            }
                            break;
                    }
                    break;

                case Rig.JackUp:
                    switch (profile)
                    {
                        case Profile.Deviated:
                            switch (stage)
                            {
                                case Stage.Completion:
                                    _qvn = "JackUpDeviatedCompletionArray";
                                    s = "Jackup deviated completion curve";
                                    break;
                                case Stage.Drilling:
                                    _qvn = "JackUpDeviatedDrillingArray";
                                    s = "Jackup deviated drilling curve";
                                    break;
                                case Stage.Exploration:
                                    _qvn = "ExplorationArray";
                                    s = "Exploration / appraisal curve";
                                    break;
                                case Stage.Learning:
                                    _qvn = "SemiSubJackUpLearningArray";
                                    s = "Jackup / floater learning curve";
                                    _learn = true;
                                    break;
                            }
                            break;
                        case Profile.Vertical:
                            switch (stage)
                            {
                                case Stage.Completion:
                                    _qvn = "JackUpVerticalCompletionArray";
                                    s = "Jackup vertical completion curve";
                                    break;
                                case Stage.Drilling:
                                    _qvn = "JackUpVerticalDrillingArray";
                                    s = "Jackup vertical drilling curve";
                                    break;
                                case Stage.Exploration:
                                    _qvn = "ExplorationArray";
                                    s = "Exploration / appraisal curve";
                                    break;
                                case Stage.Learning:
                                    _qvn = "SemiSubJackUpLearningArray";
                                    s = "Jackup / floater learning curve";
                                    _learn = true;
                                    break;
                            }
                            break;
                    }
                    break;

                case Rig.Floater:
                    switch (profile)
                    {
                        case Profile.Deviated:
                            switch (stage)
                            {
                                case Stage.Completion:
                                    _qvn = "SemiSubDeviatedCompletionArray";
                                    s = "Floater deviated completion curve";
                                    break;
                                case Stage.Drilling:
                                    _qvn = "SemiSubDeviatedDrillingArray";
                                    s = "Floater deviated drilling curve";
                                    break;
                                case Stage.Exploration:
                                    _qvn = "ExplorationArray";
                                    s = "Exploration / appraisal curve";
                                    break;
                                case Stage.Learning:
                                    _qvn = "SemiSubJackUpLearningArray";
                                    s = "Jackup / floater learning curve";
                                    _learn = true;
                                    break;
                            }
                            break;
                        case Profile.Vertical:
                            switch (stage)
                            {
                                case Stage.Completion:
                                    _qvn = "SemiSubVerticalCompletionArray";
                                    s = "Floater vertical completion curve";
                                    break;
                                case Stage.Drilling:
                                    _qvn = "SemiSubVerticalDrillingArray";
                                    s = "Floater vertical drilling curve";
                                    break;
                                case Stage.Exploration:
                                    _qvn = "ExplorationArray";
                                    s = "Exploration / appraisal curve";
                                    break;
                                case Stage.Learning:
                                    _qvn = "SemiSubJackUpLearningArray";
                                    s = "Jackup / floater learning curve";
                                    _learn = true;
                                    break;
                            }
                            break;
                    }
                    break;
            }

            // The caption becomes the title of the group box around the grid, chart and factor
            // boxes.
            gbValues.Text = s;

            // Throws when _qvn matches no curve type's array name. Every name assigned above must
            // therefore exist as a curve array on the drilling object.
            DrillingCurveType curveType = GetSelectedCurve(_qvn);

            // Binding a QValue to a box lets later edits raise ValueChanged and LockStatusChanged,
            // and both handlers recalculate the drilling model.
            qvaltxtFactor.QValue = _drilling.CurveFactorQValue(curveType);
            qvaltxtNptFactor.QValue = _drilling.CurveNptFactorQValue(curveType);
            // Some curve types have no NPT factor, so the box is hidden instead of left empty.
            qvaltxtNptFactor.Visible = qvaltxtNptFactor.QValue != null;

            // The array length sets the grid's column count, and through it the number of chart
            // points.
            double[] curve = (double[])setting[_qvn].ToArray();

            // The lock flag is read from the property, so the grid's locked styling follows the
            // stored state and not the last grid edit.
            bool locked = setting[_qvn].IsLocked;
            FormatSheet(curve, locked);

            // The chart is drawn after FormatSheet because UpdateGraph reads its values from the
            // grid, not from the property.
            UpdateGraph();
        }
        /// <summary>
        /// Rebuilds the chart from grid row 1. Column 0 holds the row caption, so there is one data
        /// point per remaining column.
        /// </summary>
        private void UpdateGraph()
        {
            double maxValue = 0;
            // For example, 12 curve values give 13 columns and 12 chart points.
            int totalValues = _sheet.ColumnCount - 1;
            Stage stage = (Stage)cboStage.SelectedIndex;
            // Every stage case picks series 0, so the chart holds one series.
            int series = 0;
            switch (stage)
            {
                case Stage.Completion:
                    series = 0;
                    break;
                case Stage.Drilling:
                    series = 0;
                    break;
                case Stage.Exploration:
                    series = 0;
                    break;
                case Stage.Learning:
                    series = 0;
                    break;

            }

            // The old values are cleared, then Values and XValues are opened with one series of
            // totalValues points. Each OpenData is paired with a CloseData after the points are
            // written.
            chartDrillCurve.ClearData(ClearDataFlag.Values);
            chartDrillCurve.OpenData(COD.Values, 1, totalValues);
            chartDrillCurve.OpenData(COD.XValues, 1, totalValues);

            // These are the depth-mode titles. The learning branch replaces both, and the depth
            // branch sets the Y title again.
            chartDrillCurve.AxisX.Title.Text = "Time ( days )";
            chartDrillCurve.AxisY.Title.Text = "Drilled depth ( " + displayUnit.Abbr + " )";

            // In learning mode, well count is plotted on X and factor on Y. Points are written at
            // i - 1, not i as in the depth branch.
            if (_learn)
            {
                chartDrillCurve.AxisX.Position = AxisPosition.Near;
                chartDrillCurve.AxisX.Title.Text = "Number of wells";
                chartDrillCurve.AxisY.Title.Text = "Learning factor";
                chartDrillCurve.DataStyle = DataStyle.Areas;

                for (int i = 1; i < _sheet.ColumnCount; i++)
                {
                    // For example, i = 1 writes point 0 with X = _wellNos[0] and Y = the factor in
                    // grid cell (1,1).
                    chartDrillCurve.XValue[series, i - 1] = (int)_wellNos[i - 1];
                    chartDrillCurve.Value[series, i - 1] = Convert.ToDouble(_sheet.Cells[1, i].Value);

                    if (Convert.ToDouble(_sheet.Cells[1, i].Value) > maxValue)
                    {
                        maxValue = Convert.ToDouble(_sheet.Cells[1, i].Value);
                    }
                }

                // The well-count axis is fixed at 1 to 40 with step 2, whatever the number of
                // columns.
                chartDrillCurve.AxisX.ForceZero = false;
                chartDrillCurve.AxisX.Min = 1;
                chartDrillCurve.AxisX.Max = 40;
                chartDrillCurve.AxisX.Step = 2;

                chartDrillCurve.AxisY.ForceZero = false;
                chartDrillCurve.AxisY.Min = 0;
                // Y axis step grows with the peak value. For example, a peak of 4.3 gives Max 5,
                // step 0.5 and one decimal; a peak of 15 gives step 1; a peak of 30 gives step 5;
                // anything above 50 gives step 10.
                chartDrillCurve.AxisY.Max = Maths.RoundUp(maxValue, 0);
                chartDrillCurve.AxisY.Step = (maxValue > 10) ? 1 : 0.5;
                if (maxValue > 10)
                {
                    chartDrillCurve.AxisY.Step = (maxValue > 20) ? 5 : 1;
                }
                if (maxValue > 50)
                {
                    chartDrillCurve.AxisY.Step = (maxValue > 50) ? 10 : 5;
                }

                chartDrillCurve.AxisY.LabelsFormat.Decimals = maxValue <= 10 ? 1 : 0;
            }
            else
            {
                // In depth mode the grid's day values go on X and the depths go on Y. This swaps
                // the grid's layout, where row 0 holds depths and row 1 holds days.
                for (int i = 1; i < _sheet.ColumnCount; i++)
                {
                    // An empty cell is written back as 0 so that the casts and the next Parse in
                    // fpCurve_Change see a number.
                    if (_sheet.Cells[1, i].Value == null)
                    {
                        double x = 0;
                        _sheet.Cells[1, i].Value = x;
                        chartDrillCurve.XValue[series, i] = x;
                    }
                    else
                    {
                        // The cast requires each filled cell to hold a boxed double, as
                        // FormatSheet and the number editor write it.
                        chartDrillCurve.XValue[series, i] = (double)_sheet.Cells[1, i].Value;
                    }
                    // Depths are cut to whole numbers before they are plotted.
                    chartDrillCurve.Value[series, i] = (int)_drillDepths[i - 1];

                    if (Convert.ToDouble(_sheet.Cells[1, i].Value) > maxValue)
                    {
                        maxValue = (double)_sheet.Cells[1, i].Value;
                    }
                }

                chartDrillCurve.AxisX.Position = AxisPosition.Far;
                chartDrillCurve.AxisX.Min = 0;
                // RoundUp with -1 presumably rounds up to the next ten. The X step is picked from
                // the same peak, for example 120 days gives step 10.
                chartDrillCurve.AxisX.Max = Maths.RoundUp(maxValue, -1);

                // Examples: a peak of 45 days gives step 5, 150 gives 10, 350 gives 50, 1500 gives
                // 100 and 2500 gives 500.
                if (maxValue < 50)
                {
                    chartDrillCurve.AxisX.Step = 5;
                }
                else if (maxValue < 200)
                {
                    chartDrillCurve.AxisX.Step = 10;
                }
                else if (maxValue < 1000)
                {
                    chartDrillCurve.AxisX.Step = 50;    
                }
                else if (maxValue < 2000)
                {
                    chartDrillCurve.AxisX.Step = 100;
                }
                else
                {
                    chartDrillCurve.AxisX.Step = 500;
                }

                chartDrillCurve.AxisY.ForceZero = true;
                chartDrillCurve.AxisY.Title.Text = "Drilled depth ( " + displayUnit.Abbr + ")";
                // Y runs from the deepest depth down to 0 at the top, so depth increases downward.
                chartDrillCurve.AxisY.Min = _drillDepths[_drillDepths.Length - 1];
                chartDrillCurve.AxisY.Max = 0;
                // Metres get a 1000 step on the depth axis, and every other unit gets a 5000 step.
                chartDrillCurve.AxisY.Step = (displayUnit.ID == QUnitID.Length_Metres ? 1000 : 5000);
                chartDrillCurve.AxisY.LabelsFormat.Decimals = 0;
            }

            // Closing commits the points written since OpenData. Values and XValues are closed in
            // the same order in which they were opened.
            chartDrillCurve.CloseData(COD.Values);
            chartDrillCurve.CloseData(COD.XValues);

            // Update grid
            chartDrillCurve.DataEditor = true;
            chartDrillCurve.DataEditorObj.ShowHeader = true;
            // Every data editor color is set to the chart's back color, so its header, grid lines
            // and text take the same color as its background.
            DataEditor de = chartDrillCurve.DataEditorObj;
            de.VerticalGridColor = chartDrillCurve.BackColor;
            de.Interlaced = Interlaced.Horizontal;
            de.BackColor = chartDrillCurve.BackColor;
            de.BackColorDataAlternate = chartDrillCurve.BackColor;
            de.BackColorData = chartDrillCurve.BackColor;
            de.BackColorHeader = chartDrillCurve.BackColor;
            de.TextColorHeader = chartDrillCurve.BackColor;
            de.TextColorData = chartDrillCurve.BackColor;
            de.TextColorDataAlternate = chartDrillCurve.BackColor;
            de.BackColorDataAlternate = chartDrillCurve.BackColor;

            // Redraws the chart with the new points and axes.
            chartDrillCurve.Refresh();
        }
        /// <summary>
        /// Rebuilds the two-row grid: row 0 holds locked headers (depths or well counts) and row 1
        /// holds editable curve values. Column 0 holds captions, so colCount is curve.Length + 1.
        /// The header arrays (_drillDepths or _wellNos) must have at least curve.Length entries.
        /// </summary>
        private void FormatSheet(double[] curve, bool locked)
        {
            // Column 0 holds the row captions. For example, 20 curve values give 21 columns.
            int colCount = curve.Length + 1;
            // Depth columns are 65 wide and well-count columns 43 wide.
            int colWidth = 65;
            double[] header = _drillDepths;
            // _sheet is refreshed here on every call, and the other methods use it after this
            // point.
            _sheet = fpCurve.ActiveSheet;

            string headerText = "Drilled depth ( " + displayUnit.Abbr + " )";
            string footerText = "Time ( days )";

            if (_learn)
            {
                colWidth = 43;
                header = _wellNos;
                headerText = "Number of wells";
                footerText = "Learning factor";
            }

            // add columns
            _sheet.ColumnCount = colCount;

            // Row 0 holds headers and is locked. Row 1 holds the values that can be edited.
            _sheet.Rows[0].Locked = true;
            _sheet.Rows[1].Locked = false;

            // setup the row visuals
            _sheet.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
            _sheet.Rows[0, 1].VerticalAlignment = CellVerticalAlignment.Center;
            _sheet.Rows[0, 1].VerticalAlignment = CellVerticalAlignment.Center;
            // With the row header hidden, the captions in column 0 serve as the row labels.
            _sheet.RowHeader.Visible = false;


            // Named styles are created and added again on every call, including each curve switch
            // and recalculation.
            FarPoint.Win.Spread.NamedStyle style0 = new FarPoint.Win.Spread.NamedStyle("HeaderLeft");
            // The style names "Locked" and "Unlocked" are used again by fpCurve_Change and
            // ctxmnuLockLocked_Click, so a new name must be changed in all three places.
            style0.Font = new Font("SansSerif", 8, FontStyle.Regular);
            style0.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            style0.Border = new FarPoint.Win.LineBorder(Color.Black, 1, true, true, true, true);
            style0.BackColor = Color.Gainsboro;

            fpCurve.NamedStyles.Add(style0);

            FarPoint.Win.Spread.NamedStyle style02 = new FarPoint.Win.Spread.NamedStyle("HeaderLeftNoTop");
            style02.Font = new Font("SansSerif", 8, FontStyle.Regular);
            style02.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            style02.Border = new FarPoint.Win.LineBorder(Color.Black, 1, true, false, true, true);
            style02.BackColor = Color.Gainsboro;

            fpCurve.NamedStyles.Add(style02);

            FarPoint.Win.Spread.NamedStyle style1 = new FarPoint.Win.Spread.NamedStyle("Header");
            style1.Font = new Font("SansSerif", 8, FontStyle.Bold);
            style1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            style1.Border = new FarPoint.Win.LineBorder(Color.Black, 1, false, true, true, true);
            style1.BackColor = Color.Gainsboro;

            fpCurve.NamedStyles.Add(style1);

            FarPoint.Win.Spread.NamedStyle style2 = new FarPoint.Win.Spread.NamedStyle("Locked");
            style2.Font = new Font("SansSerif", 8, FontStyle.Bold);
            style2.ForeColor = Color.Blue;
            style2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            style2.Border = new FarPoint.Win.LineBorder(Color.Black, 1, false, false, true, true);

            fpCurve.NamedStyles.Add(style2);

            FarPoint.Win.Spread.NamedStyle style3 = new FarPoint.Win.Spread.NamedStyle("Unlocked");
            style3.Font = new Font("SansSerif", 8, FontStyle.Regular);
            style3.ForeColor = Color.Blue;
            style3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            style3.Border = new FarPoint.Win.LineBorder(Color.Black, 1, false, false, true, true);

            fpCurve.NamedStyles.Add(style3);

            // Column 0 is widened to fit the caption text, and both caption cells are locked so
            // that only row 1's value cells can be edited.
            _sheet.Columns[0].Width = 111;
            _sheet.Cells[0, 0].ParentStyleName = "HeaderLeft";
            _sheet.Cells[0, 0].Locked = true;
            _sheet.Cells[0, 0].Value = headerText;

            _sheet.Cells[1, 0].ParentStyleName = "HeaderLeftNoTop";
            _sheet.Cells[1, 0].Locked = true;
            _sheet.Cells[1, 0].Value = footerText;

            // Both editors accept at least 0 and show two decimals. Their upper limit is set below
            // to match the curve kind.
            _ctNum.DecimalPlaces = 2;
            _ctNum.MinimumValue = 0;
            // Editable range is 0 to 9 for learning factors and 0 to 999 for day values, with two
            // decimals.
            if (_learn)
            {
                _ctNum.MaximumValue = 9;
            }
            else
            {
                _ctNum.MaximumValue = 999;
            }
            // A comma separator is shown in the values.
            _ctNum.Separator = ",";
            _ctNum.ShowSeparator = true;
            _ctNum.BackgroundImage = null;

            _ctNumLock.DecimalPlaces = 2;
            _ctNumLock.MinimumValue = 0;

            if (_learn)
            {
                _ctNumLock.MaximumValue = 9;
            }
            else
            {
                _ctNumLock.MaximumValue = 999;
            }


            // The locked editor's settings match _ctNum's, so locking changes only the icon and
            // style and never the allowed range.
            _ctNumLock.Separator = ",";
            _ctNumLock.ShowSeparator = true;
            // Locked cells differ from unlocked ones only by a background icon and style. The lock
            // state of the row is later read back from the cell type of cell (1,1).
            _ctNumLock.BackgroundImage = new FarPoint.Win.Picture(imgDR.Images[0]);

            // The unlocked editor is applied first, then the branch below sets the final editor,
            // alignment and style for the current lock state.
            _sheet.Cells[1, 1, 1, colCount - 1].CellType = _ctNum;

            // A locked row is right aligned in the bold blue "Locked" style. An unlocked row is
            // centered in the regular "Unlocked" style.
            if (locked)
            {
                _sheet.Cells[1, 1, 1, colCount - 1].CellType = _ctNumLock;
                _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Right;
                _sheet.Cells[1, 1, 1, colCount - 1].ParentStyleName = "Locked";
            }
            else
            {
                _sheet.Cells[1, 1, 1, colCount - 1].CellType = _ctNum;
                _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Center;
                _sheet.Cells[1, 1, 1, colCount - 1].ParentStyleName = "Unlocked";
            }

            // Gives row 0 the bold header style after row 1 has been styled.
            _sheet.Rows[0].ParentStyleName = "Header";
            for (int i = 1; i < colCount; i++)
            {
                _sheet.Cells[0, i].Column.Width = colWidth;
                // The header comes from _drillDepths or _wellNos according to _learn, one entry
                // per curve value.
                _sheet.Cells[0, i].Value = header[i - 1];
                // Values are rounded to the editor's two decimals, so a value shown and saved back
                // through the grid loses any further precision.
                _sheet.Cells[1, i].Value = Maths.Round(curve[i - 1], _ctNum.DecimalPlaces);
            }

            // The active cell is put on row 1's caption, so moving right from there starts on the
            // first editable value.
            _sheet.SetActiveCell(1, 0);
            // Typing into a cell replaces its content instead of adding to it.
            fpCurve.EditModeReplace = true;
        }

        /// <summary>
        /// Finds the curve type whose array QValue has the given name, ignoring case. The first
        /// match in enum order wins.
        /// </summary>
        private DrillingCurveType GetSelectedCurve(string SelectedCurveQValueName)
        {
            // This default is never returned. The method returns only a found match, and otherwise
            // it throws.
            DrillingCurveType result = DrillingCurveType.Exploration;
            bool curveFactorFound = false;

            // Enum.GetValues returns the values sorted by their underlying number, which is the
            // order the search follows.
            var allCurveTypes = System.Enum.GetValues(typeof(DrillingCurveType));
            for (int curveTypeOffset = 0; curveTypeOffset < allCurveTypes.Length; ++curveTypeOffset)
            {
                var currentCurveType = (DrillingCurveType)allCurveTypes.GetValue(curveTypeOffset);
                // Each curve type's array QValue is looked up on the drilling object and matched
                // by Name, so a curve type whose array name equals _qvn is found.
                QValue factorValue = _drilling.CurveArrayQValue(currentCurveType);
                if (string.Compare(factorValue.Name, SelectedCurveQValueName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    result = currentCurveType;
                    curveFactorFound = true;
                    break;
                }
            }

            if (curveFactorFound)
            {
                return result;
            }

            // Reached for any unmatched name, for example the empty _qvn that SelectCurve leaves
            // when no combo case matched.
            throw new ArgumentOutOfRangeException("SelectedCurveQValueName", SelectedCurveQValueName, "Could not find selected drilling curve type.");
        }

        private void frmDrillingCurves_Load(object sender, EventArgs e)
        {
            // User settings are read from the Questor settings file. FormClosed writes to the same
            // file under the same key.
            var qsettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            // The form is hidden while the saved location and size are applied, so it does not
            // visibly jump.
            Visible = false;
            // CenterParent is passed together with the form key, and the call then sets the form's
            // location and size.
            qsettings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent, FormNameForSetting);
            Visible = true;
        }

        private void frmDrillingCurves_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The current location and size are stored and then written to disk, so the next Load
            // can restore them.
            var qsettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            qsettings.SetFormLocationAndSizeSettings(this, FormNameForSetting);
            qsettings.WriteSettings();
        }

        private void mnuChartCopy_Click(object sender, EventArgs e)
        {
            // SourceControl is the control that opened the menu, and only a chart source is
            // exported, in the Unicode format.
            if (ctxmnuChart.SourceControl is Chart)
            {
                ((Chart)ctxmnuChart.SourceControl).Export(FileFormat.Unicode);
            }
        }

        private void cboStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: the user picks Learning while the adjustment factor is invalid. The error
            // is shown and the flag is set, and putting back the old index raises this handler
            // again. That nested call sees the flag and goes to the else branch, where it assigns
            // the index it already holds, so no further event fires. Both calls then clear the
            // flag.
            if (!_start)
            {
                // Leaving the current curve is only allowed while its factors are valid. Otherwise
                // the previous selection is restored.
                if (!_resetInvalidIndex && AreCurrentCurveFactorsValid())
                {
                    SelectCurve();
                }
                else
                {
                    _resetInvalidIndex = true;
                    // Should result in 'cboStage_SelectedIndexChanged' to be called again.
                    cboStage.SelectedIndex = _lastSelectedStageIndex;
                }

                _resetInvalidIndex = false;
                // Records the index that now stands, either the accepted new one or the restored
                // old one.
                _lastSelectedStageIndex = cboStage.SelectedIndex;
            }
            else
            {
                // During constructor setup the index is only recorded, and validation and
                // SelectCurve are skipped.
                _lastSelectedStageIndex = cboStage.SelectedIndex;
            }
        }

        private void cboProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same validate-or-restore flow as the stage handler, applied to the profile
            // combo.
            if (!_start)
            {
                if (!_resetInvalidIndex && AreCurrentCurveFactorsValid())
                {
                    SelectCurve();
                }
                else
                {
                    _resetInvalidIndex = true;
                    // Should result in 'cboProfile_SelectedIndexChanged' to be called again.
                    cboProfile.SelectedIndex = _lastSelectedProfileIndex;
                }

                _resetInvalidIndex = false;
                _lastSelectedProfileIndex = cboProfile.SelectedIndex;
            }
            else
            {
                _lastSelectedProfileIndex = cboProfile.SelectedIndex;
            }
        }

        private void cboRig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same validate-or-restore flow as the stage handler, applied to the rig
            // combo.
            if (!_start)
            {
                if (!_resetInvalidIndex && AreCurrentCurveFactorsValid())
                {
                    SelectCurve();
                }
                else
                {
                    _resetInvalidIndex = true;
                    // Should result in 'cboRig_SelectedIndexChanged' to be called again.
                    cboRig.SelectedIndex = _lastSelectedRigIndex;
                }

                _resetInvalidIndex = false;
                _lastSelectedRigIndex = cboRig.SelectedIndex;
            }
            else
            {
                _lastSelectedRigIndex = cboRig.SelectedIndex;
            }
        }

        /// <summary>
        /// Checks only the factors shown for the current curve. A hidden NPT factor is null and
        /// skipped. On failure it shows the error and focuses the first invalid box.
        /// </summary>
        private bool AreCurrentCurveFactorsValid()
        {
            QValue factor = qvaltxtFactor.QValue;
            QValue nptFactor = qvaltxtNptFactor.QValue;
            // The NPT entry can be null, and CreateCurveFactorErrorMessage skips nulls.
            var factors = new List<QValue>() { factor, nptFactor };

            string errMessage = CreateCurveFactorErrorMessage(factors);
            bool result = string.IsNullOrEmpty(errMessage);
            if (!result)
            {
                ShowModalErrorMessage(errMessage);
                TrySelectInvalidFactor();
            }

            return result;
        }

        /// <summary>
        /// Focuses the first invalid box, in the order adjustment factor then NPT factor. A box
        /// with no QValue is passed over.
        /// </summary>
        private void TrySelectInvalidFactor()
        {
            var factorControls = new List<QValueControl>();
            factorControls.Add(qvaltxtFactor);
            factorControls.Add(qvaltxtNptFactor);
            foreach (QValueControl control in factorControls)
            {
                QValue factor = control.QValue;
                if (factor != null && !factor.IsValid)
                {
                    control.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Any grid edit marks the whole curve as locked, both in the grid and on the property. The
        /// unlock is needed because Parse is applied to an unlocked value before it is locked
        /// again. The chart is redrawn first, from the edited cells.
        /// </summary>
        private void fpCurve_Change(object sender, ChangeEventArgs e)
        {
            // UpdateGraph runs first, and in depth mode it writes 0 into empty cells before they
            // are read below.
            UpdateGraph();

            // Here colCount counts only the value columns, 1 through ColumnCount - 1.
            int colCount = _sheet.ColumnCount - 1;
            _sheet.Cells[1, 1, 1, colCount].ParentStyleName = "Locked";
            _sheet.Cells[1, 1, 1, colCount].CellType = _ctNumLock;

            double[] curve = new double[colCount];
            for (int i = 1; i <= colCount; i++)
            {
                curve[i - 1] = Convert.ToDouble(_sheet.Cells[1, i].Value);
            }

            _drilling.Properties[_qvn].IsLocked = false;
            _drilling.Properties[_qvn].Parse(curve);
            _drilling.Properties[_qvn].IsLocked = true;

            // Right alignment matches the "Locked" style that FormatSheet uses.
            _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Right;
        }

        void fpCurve_CellClick(object sender, CellClickEventArgs e)
        {
            // Only a right click opens the lock menu. Its check mark shows the current lock state.
            if (e.Button == MouseButtons.Right)
            {
                // Lock state is inferred from the first value cell's cell type, matching how
                // FormatSheet and fpCurve_Change set the whole row.
                bool locked = (_sheet.Cells[1, 1].CellType == _ctNumLock);
                ctxmnuLockLocked.Checked = locked;
                // The menu opens at the click point, given relative to fpCurve.
                ctxmnuLock.Show(fpCurve, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Checked reflects the state before the click. A checked item means the curve was locked
        /// and is now being unlocked, so it is recalculated and reloaded.
        /// </summary>
        void ctxmnuLockLocked_Click(object sender, EventArgs e)
        {
            // Example: a checked item means the curve was locked. The property is unlocked, the
            // row is restyled, the model is recalculated and SelectCurve reloads everything.
            bool locked = ctxmnuLockLocked.Checked;
            int colCount = _sheet.ColumnCount - 1;

            QValue curve = _drilling.Properties[_qvn];
            curve.IsLocked = !locked;

            if (locked)
            {
                _sheet.Cells[1, 1, 1, colCount].CellType = _ctNum;
                _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Center;
                _sheet.Cells[1, 1, 1, colCount].ParentStyleName = "Unlocked";

                // Recalculate receives the curve property itself, so the model rebuilds the
                // unlocked curve.
                _drilling.Recalculate(curve);

                // SelectCurve reloads the factors as well as the grid and chart, so any factors
                // the recalculation changed are shown.
                SelectCurve();
            }
            else
            {
                // Locking keeps the shown values and changes only the editor, alignment and style.
                _sheet.Cells[1, 1, 1, colCount].CellType = _ctNumLock;
                _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Right;
                _sheet.Cells[1, 1, 1, colCount].ParentStyleName = "Locked";
            }

            fpCurve.Refresh();
        }
        /// <summary>
        /// Unlocking a factor recalculates the curve from it. Relocking leaves the values as they
        /// are.
        /// </summary>
        private void qvaltxtFactor_LockStatusChanged(object sender, EventArgs e)
        {
            // Both factor boxes share this handler, and sender tells which box changed.
            QValueTextBox control = (QValueTextBox)sender;
            if (!control.QValue.IsLocked)
            {
                RecalculateFromControl(control);
                // RefreshValue updates the box after the recalculation may have replaced its
                // value.
                control.RefreshValue();
            }
        }

        /// <summary>
        /// Shared by both factor boxes. Every value change triggers a full recalculation and a
        /// reload of the grid and chart.
        /// </summary>
        private void qvaltxtFactor_ValueChanged(object sender, EventArgs e)
        {
            QValueTextBox control = (QValueTextBox)sender;
            RecalculateFromControl(control);
        }

        /// <summary>
        /// Recalculates the drilling model from the changed factor, then reloads the current curve
        /// into the grid and chart.
        /// </summary>
        private void RecalculateFromControl(QValueTextBox qvaltxtControlFactor)
        {
            // Recalculates from the given factor, and then only the current curve (_qvn) is read
            // back.
            _drilling.Recalculate(qvaltxtControlFactor.QValue);
            RefreshCurveData();
        }

        /// <summary>
        /// Unlike SelectCurve, this leaves the combos, caption and factor boxes as they are and
        /// rebuilds only the grid and chart.
        /// </summary>
        private void RefreshCurveData()
        {
            QValue curve = _drilling.Properties[_qvn];
            double[] curveData = (double[])curve.ToArray();
            FormatSheet(curveData, curve.IsLocked);
            UpdateGraph();
        }

        /// <summary>
        /// Closing with OK is blocked while any curve type's factor is invalid, not only the
        /// displayed one.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            // Checks the factors of all curve types, including those not shown, and setting Cancel
            // keeps the dialog open.
            string errorMessage = CreateCurveFactorErrorMessage();
            if (!string.IsNullOrEmpty(errorMessage))
            {
                ShowModalErrorMessage(errorMessage);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The form is passed as owner, so the message box is modal to this dialog, and the product
        /// name is its title.
        /// </summary>
        private void ShowModalErrorMessage(string errorMessage)
        {
            MessageBox.Show(this, errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Collects the adjustment and NPT factors of every curve type. NPT factors already
        /// collected are not added again; nulls are filtered out later.
        /// </summary>
        private string CreateCurveFactorErrorMessage()
        {
            // Adjustment factors are added without a duplicate check. An NPT factor is added only
            // if it is not already listed, so a null NPT factor is added at most once.
            var factors = new List<QValue>();
            foreach (DrillingCurveType curveType in Enum.GetValues(typeof(DrillingCurveType)))
            {
                QValue factor = _drilling.CurveFactorQValue(curveType);
                factors.Add(factor);

                QValue nptFactor = _drilling.CurveNptFactorQValue(curveType);
                if (!factors.Contains(nptFactor))
                {
                    factors.Add(nptFactor);
                }
            }

            return CreateCurveFactorErrorMessage(factors);
        }

        private string CreateCurveFactorErrorMessage(IEnumerable<QValue> factors)
        {
            string result = string.Empty;
            // Null entries come from curve types without an NPT factor and are ignored.
            IEnumerable<QValue> invalidFactors = factors.Where(f => f != null).Where(f => f.IsValid == false);
            // The query is deferred, so Any and the foreach each filter the list again. Example
            // message: the heading line, then one line per invalid factor with two leading spaces
            // and its DisplayName.
            if (invalidFactors.Any())
            {
                result = "The following values are invalid:" + Environment.NewLine;
                foreach (QValue invalidFactor in invalidFactors)
                {
                    result += "  " + invalidFactor.DisplayName + Environment.NewLine;
                }
            }

            return result;
        }

        /// <summary>
        /// Disposes the components container, which owns both context menus and the image list,
        /// before the base class is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized resources and wires every event handler. The
        /// combo items come from resources, and their order must match the Rig, Profile and Stage
        /// enums.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDrillingCurves));
            DefaultFocusIndicatorRenderer focusIndicatorRenderer = new DefaultFocusIndicatorRenderer();
            DefaultScrollBarRenderer horizontalScrollBarRenderer = new DefaultScrollBarRenderer();
            DefaultScrollBarRenderer verticalScrollBarRenderer = new DefaultScrollBarRenderer();
            chartDrillCurve = new Chart();
            ctxmnuChart = new ContextMenuStrip(components);
            fpCurve = new FpSpread();
            fpCurve_Sheet1 = new SheetView();
            ctxmnuLock = new ContextMenuStrip(components);
            ctxmnuLockLocked = new ToolStripMenuItem();
            imgDR = new ImageList(components);
            grpDataNavigator = new GroupBox();
            tableLayoutPanelDataNavigator = new TableLayoutPanel();
            pnlStage = new Panel();
            cboStage = new ComboBox();
            lblStage = new Label();
            pnlRigType = new Panel();
            cboRig = new ComboBox();
            lblRig = new Label();
            pnlProfile = new Panel();
            cboProfile = new ComboBox();
            lblProfile = new Label();
            qvaltxtFactor = new QValueTextBox();
            gbValues = new GroupBox();
            qvaltxtNptFactor = new QValueTextBox();
            pnlButtons.SuspendLayout();
            ((ISupportInitialize)fpCurve).BeginInit();
            ((ISupportInitialize)fpCurve_Sheet1).BeginInit();
            ctxmnuLock.SuspendLayout();
            grpDataNavigator.SuspendLayout();
            tableLayoutPanelDataNavigator.SuspendLayout();
            pnlStage.SuspendLayout();
            pnlRigType.SuspendLayout();
            pnlProfile.SuspendLayout();
            gbValues.SuspendLayout();
            SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(pnlButtons, "pnlButtons");
            // 
            // cmdOK
            // 
            resources.ApplyResources(cmdOK, "cmdOK");
            // 
            // cmdCancel
            // 
            resources.ApplyResources(cmdCancel, "cmdCancel");
            // 
            // chartDrillCurve
            // 
            resources.ApplyResources(chartDrillCurve, "chartDrillCurve");
            chartDrillCurve.AxisX.Title.Text = "Days";
            chartDrillCurve.ContextMenus = false;
            chartDrillCurve.ContextMenuStrip = ctxmnuChart;
            chartDrillCurve.DataEditor = true;
            chartDrillCurve.Gallery = Gallery.Lines;
            chartDrillCurve.LineWidth = 3;
            chartDrillCurve.MarkerShape = MarkerShape.Diamond;
            chartDrillCurve.Name = "chartDrillCurve";
            // 
            // ctxmnuChart
            // 
            ctxmnuChart.Name = "ctxmnuLock";
            resources.ApplyResources(ctxmnuChart, "ctxmnuChart");
            // 
            // fpCurve
            // 
            resources.ApplyResources(fpCurve, "fpCurve");
            fpCurve.AutoClipboard = false;
            fpCurve.BorderStyle = BorderStyle.None;
            fpCurve.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            fpCurve.EditModePermanent = true;
            fpCurve.EditModeReplace = true;
            fpCurve.FocusRenderer = focusIndicatorRenderer;
            fpCurve.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            fpCurve.HorizontalScrollBar.ImeMode = (ImeMode)resources.GetObject("resource.ImeMode");
            fpCurve.HorizontalScrollBar.Name = "";
            fpCurve.HorizontalScrollBar.Renderer = horizontalScrollBarRenderer;
            fpCurve.HorizontalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex");
            fpCurve.MoveActiveOnFocus = false;
            fpCurve.Name = "fpCurve";
            fpCurve.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
            fpCurve.SelectionBlockOptions = SelectionBlockOptions.Cells;
            fpCurve.Sheets.AddRange(new SheetView[] { fpCurve_Sheet1 });
            fpCurve.Skin = DefaultSpreadSkins.Classic;
            fpCurve.TabStripPolicy = TabStripPolicy.Never;
            fpCurve.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            fpCurve.VerticalScrollBar.Name = "";
            fpCurve.VerticalScrollBar.Renderer = verticalScrollBarRenderer;
            fpCurve.VerticalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex1");
            fpCurve.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            fpCurve.Change += new ChangeEventHandler(fpCurve_Change);
            fpCurve.CellClick += new CellClickEventHandler(fpCurve_CellClick);
            fpCurve.SetViewportTopRow(0, 0, 1);
            fpCurve.SetActiveViewport(0, -1, -1);
            // 
            // fpCurve_Sheet1
            // 
            fpCurve_Sheet1.Reset();
            fpCurve_Sheet1.SheetName = "Sheet1";
            fpCurve_Sheet1.ReferenceStyle = ReferenceStyle.R1C1;
            fpCurve_Sheet1.ColumnCount = 0;
            fpCurve_Sheet1.ColumnHeader.RowCount = 0;
            fpCurve_Sheet1.RowCount = 2;
            fpCurve_Sheet1.ActiveColumnIndex = -1;
            fpCurve_Sheet1.ActiveRowIndex = -1;
            fpCurve_Sheet1.ActiveSkin = DefaultSkins.Classic;
            fpCurve_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            fpCurve_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = Color.Red;
            fpCurve_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            fpCurve_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            fpCurve_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            fpCurve_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = Color.Red;
            fpCurve_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            fpCurve_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = CellVerticalAlignment.General;
            fpCurve_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.ColumnHeader.AutoText = HeaderAutoText.Numbers;
            fpCurve_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            fpCurve_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
            fpCurve_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            fpCurve_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            fpCurve_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            fpCurve_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = Color.Red;
            fpCurve_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            fpCurve_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            fpCurve_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            fpCurve_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = Color.Red;
            fpCurve_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            fpCurve_Sheet1.FilterBarHeaderStyle.VerticalAlignment = CellVerticalAlignment.General;
            fpCurve_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.FrozenRowCount = 1;
            fpCurve_Sheet1.RowHeader.AutoText = HeaderAutoText.Blank;
            fpCurve_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            fpCurve_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
            fpCurve_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            fpCurve_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            fpCurve_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.SheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            fpCurve_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
            fpCurve_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            fpCurve_Sheet1.SheetCornerStyle.VerticalAlignment = CellVerticalAlignment.General;
            fpCurve_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            fpCurve_Sheet1.ReferenceStyle = ReferenceStyle.A1;
            // 
            // ctxmnuLock
            // 
            ctxmnuLock.Items.AddRange(new ToolStripItem[] { ctxmnuLockLocked });
            ctxmnuLock.Name = "ctxmnuLock";
            resources.ApplyResources(ctxmnuLock, "ctxmnuLock");
            // 
            // ctxmnuLockLocked
            // 
            ctxmnuLockLocked.Name = "ctxmnuLockLocked";
            resources.ApplyResources(ctxmnuLockLocked, "ctxmnuLockLocked");
            ctxmnuLockLocked.Click += new EventHandler(ctxmnuLockLocked_Click);
            // 
            // imgDR
            // 
            imgDR.ImageStream = (ImageListStreamer)resources.GetObject("imgDR.ImageStream");
            imgDR.TransparentColor = Color.Transparent;
            imgDR.Images.SetKeyName(0, "Locked.ico");
            // 
            // grpDataNavigator
            // 
            resources.ApplyResources(grpDataNavigator, "grpDataNavigator");
            grpDataNavigator.Controls.Add(tableLayoutPanelDataNavigator);
            grpDataNavigator.Name = "grpDataNavigator";
            grpDataNavigator.TabStop = false;
            // 
            // tableLayoutPanelDataNavigator
            // 
            resources.ApplyResources(tableLayoutPanelDataNavigator, "tableLayoutPanelDataNavigator");
            tableLayoutPanelDataNavigator.Controls.Add(pnlStage, 2, 0);
            tableLayoutPanelDataNavigator.Controls.Add(pnlRigType, 0, 0);
            tableLayoutPanelDataNavigator.Controls.Add(pnlProfile, 1, 0);
            tableLayoutPanelDataNavigator.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanelDataNavigator.Name = "tableLayoutPanelDataNavigator";
            // 
            // pnlStage
            // 
            pnlStage.Controls.Add(cboStage);
            pnlStage.Controls.Add(lblStage);
            resources.ApplyResources(pnlStage, "pnlStage");
            pnlStage.Name = "pnlStage";
            // 
            // cboStage
            // 
            resources.ApplyResources(cboStage, "cboStage");
            cboStage.DropDownStyle = ComboBoxStyle.DropDownList;
            cboStage.FormattingEnabled = true;
            cboStage.Items.AddRange(new object[] {
                resources.GetString("cboStage.Items"),
                resources.GetString("cboStage.Items1"),
                resources.GetString("cboStage.Items2"),
                resources.GetString("cboStage.Items3")});
            cboStage.Name = "cboStage";
            cboStage.SelectedIndexChanged += new EventHandler(cboStage_SelectedIndexChanged);
            // 
            // lblStage
            // 
            resources.ApplyResources(lblStage, "lblStage");
            lblStage.Name = "lblStage";
            // 
            // pnlRigType
            // 
            pnlRigType.Controls.Add(cboRig);
            pnlRigType.Controls.Add(lblRig);
            resources.ApplyResources(pnlRigType, "pnlRigType");
            pnlRigType.Name = "pnlRigType";
            // 
            // cboRig
            // 
            resources.ApplyResources(cboRig, "cboRig");
            cboRig.DropDownStyle = ComboBoxStyle.DropDownList;
            cboRig.FormattingEnabled = true;
            cboRig.Items.AddRange(new object[] {
                resources.GetString("cboRig.Items"),
                resources.GetString("cboRig.Items1"),
                resources.GetString("cboRig.Items2")});
            cboRig.Name = "cboRig";
            cboRig.SelectedIndexChanged += new EventHandler(cboRig_SelectedIndexChanged);
            // 
            // lblRig
            // 
            resources.ApplyResources(lblRig, "lblRig");
            lblRig.Name = "lblRig";
            // 
            // pnlProfile
            // 
            resources.ApplyResources(pnlProfile, "pnlProfile");
            pnlProfile.Controls.Add(cboProfile);
            pnlProfile.Controls.Add(lblProfile);
            pnlProfile.Name = "pnlProfile";
            // 
            // cboProfile
            // 
            resources.ApplyResources(cboProfile, "cboProfile");
            cboProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            cboProfile.FormattingEnabled = true;
            cboProfile.Items.AddRange(new object[] {
                resources.GetString("cboProfile.Items"),
                resources.GetString("cboProfile.Items1")});
            cboProfile.Name = "cboProfile";
            cboProfile.SelectedIndexChanged += new EventHandler(cboProfile_SelectedIndexChanged);
            // 
            // lblProfile
            // 
            resources.ApplyResources(lblProfile, "lblProfile");
            lblProfile.Name = "lblProfile";
            // 
            // qvaltxtFactor
            // 
            qvaltxtFactor.BackColor = SystemColors.Control;
            qvaltxtFactor.Caption = "Adjustment factor";
            resources.ApplyResources(qvaltxtFactor, "qvaltxtFactor");
            qvaltxtFactor.Margin1 = 100;
            qvaltxtFactor.Margin2 = 160;
            qvaltxtFactor.Name = "qvaltxtFactor";
            qvaltxtFactor.ValueChanged += new ValueChangedEventHandler(qvaltxtFactor_ValueChanged);
            qvaltxtFactor.LockStatusChanged += new LockStatusChangedEventHandler(qvaltxtFactor_LockStatusChanged);
            // 
            // gbValues
            // 
            resources.ApplyResources(gbValues, "gbValues");
            gbValues.Controls.Add(qvaltxtNptFactor);
            gbValues.Controls.Add(fpCurve);
            gbValues.Controls.Add(qvaltxtFactor);
            gbValues.Controls.Add(chartDrillCurve);
            gbValues.Name = "gbValues";
            gbValues.TabStop = false;
            // 
            // qvaltxtNptFactor
            // 
            qvaltxtNptFactor.BackColor = SystemColors.Control;
            qvaltxtNptFactor.Caption = "Non productive time factor";
            resources.ApplyResources(qvaltxtNptFactor, "qvaltxtNptFactor");
            qvaltxtNptFactor.Margin1 = 140;
            qvaltxtNptFactor.Margin2 = 200;
            qvaltxtNptFactor.Name = "qvaltxtNptFactor";
            qvaltxtNptFactor.ValueChanged += new ValueChangedEventHandler(qvaltxtFactor_ValueChanged);
            qvaltxtNptFactor.LockStatusChanged += new LockStatusChangedEventHandler(qvaltxtFactor_LockStatusChanged);
            // 
            // frmDrillingCurves
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(grpDataNavigator);
            Controls.Add(gbValues);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDrillingCurves";
            ShowInTaskbar = false;
            FormClosed += new FormClosedEventHandler(frmDrillingCurves_FormClosed);
            Load += new EventHandler(frmDrillingCurves_Load);
            Controls.SetChildIndex(gbValues, 0);
            Controls.SetChildIndex(grpDataNavigator, 0);
            Controls.SetChildIndex(pnlButtons, 0);
            pnlButtons.ResumeLayout(false);
            ((ISupportInitialize)fpCurve).EndInit();
            ((ISupportInitialize)fpCurve_Sheet1).EndInit();
            ctxmnuLock.ResumeLayout(false);
            grpDataNavigator.ResumeLayout(false);
            tableLayoutPanelDataNavigator.ResumeLayout(false);
            pnlStage.ResumeLayout(false);
            pnlStage.PerformLayout();
            pnlRigType.ResumeLayout(false);
            pnlRigType.PerformLayout();
            pnlProfile.ResumeLayout(false);
            pnlProfile.PerformLayout();
            gbValues.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Values equal the combo item indexes. Reordering either the items or the enum members
        /// changes which curve is selected.
        /// </summary>
        private enum Profile
        {
            Deviated = 0,
            Vertical = 1,
        }

        /// <summary>
        /// Values equal cboRig's item indexes. The constructor casts them into SelectedIndex and
        /// SelectCurve casts them back.
        /// </summary>
        private enum Rig
        {
            JackUp = 0,
            Platform = 1,
            Floater = 2,
        }

        /// <summary>
        /// Values equal cboStage's four item indexes. Learning is the only stage that switches the
        /// grid and chart to well counts.
        /// </summary>
        private enum Stage
        {
            Completion = 0,
            Drilling = 1,
            Exploration = 2,
            Learning = 3,
        }
    }
}
