/*
 * Provides a dialog for viewing and editing the depth-time curves and the learning curve of a
 * DrillingOnshore object, using a two-row editable grid above a line chart. The rig class, profile
 * and stage combo boxes together pick one curve: SelectCurve maps that choice to a property name
 * held in _qvn, FormatSheet loads the property's array into the grid, and UpdateGraph plots the
 * grid. Editing the grid writes the whole row back into the property and locks it. The lock menu
 * and the two factor boxes make the DrillingOnshore object recalculate, and the grid is then
 * reloaded. Combo changes and OK are refused while a factor value is invalid, and the form's
 * location and size are restored on load and saved on close.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using SoftwareFX.ChartFX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    internal partial class frmDrillingOnshoreCurves : frmProjectNotesDialog
    {
        /// <summary>
        /// Member order must match the item order of cboRig, because the selected index is cast
        /// straight to this enum; index 0 is "A-class" and index 4 is "E-class".
        /// </summary>
        private enum RigClass { A, B, C, D, E };
        /// <summary>
        /// Member order matches cboProfile's items (Deviated, Horizontal, Vertical), so a combo
        /// index and an enum value convert into each other by a plain cast.
        /// </summary>
        private enum Profile { Deviated, Horizontal, Vertical };
        /// <summary>
        /// Member order matches cboStage's items, so DrillingOnshore is index 1, the "Drilling"
        /// item, and Learning is index 3.
        /// </summary>
        private enum Stage { Completion, DrillingOnshore, Exploration, Learning };
        /// <summary>
        /// Key under which the form's location and size are read on load and written on close.
        /// </summary>
        private const string FormNameForSetting = "DrillingOnshoreCurvesEditorUI";
        /// <summary>
        /// The object whose curve properties, factors and recalculation this dialog edits; it is
        /// set once in the parameterised constructor and used by every later step.
        /// </summary>
        private DrillingOnshore _drillingOnshore;
        /// <summary>
        /// Depths in the reservoir-depth display unit. They label row 0 of the grid and give the y
        /// values of non-learning curves, indexed by data column minus one.
        /// </summary>
        private double[] _drillDepths;
        /// <summary>
        /// Well counts that take the place of the depths, both as row 0 labels and as x values,
        /// when the learning curve is shown.
        /// </summary>
        private double[] _wellNos;
        /// <summary>
        /// Name of the property holding the curve now shown. SelectCurve sets it, and the grid
        /// edit, lock menu and refresh paths all read and write that property through it.
        /// </summary>
        private string _qvn = "";
        /// <summary>
        /// True only while the constructor sets the three combo boxes, so their change handlers
        /// just record the index instead of validating and reloading a curve.
        /// </summary>
        private bool _start;
        /// <summary>
        /// Set by SelectCurve when the Learning stage is chosen; it switches the labels, the source
        /// array and the axis layout in FormatSheet and UpdateGraph.
        /// </summary>
        private bool _learn;
        /// <summary>
        /// Unit of the reservoir depth property. Its ID picks the depth array and the y-axis step,
        /// and its abbreviation appears in the axis and row labels.
        /// </summary>
        private QUnit displayUnit;
        /// <summary>
        /// Last accepted index of each combo box, restored when a change is refused because a
        /// factor is invalid.
        /// </summary>
        private int _lastSelectedRigIndex;
        private int _lastSelectedProfileIndex;
        private int _lastSelectedStageIndex;
        /// <summary>
        /// Re-entrancy flag. Setting a combo back to its last index raises its change handler
        /// again, and this flag makes that nested call skip validation and SelectCurve.
        /// </summary>
        private bool _resetInvalidIndex;

        /// <summary>
        /// Cell type for unlocked curve values. _ctNumLock uses the same number format with the
        /// lock icon as background, and FormatSheet configures both on every load.
        /// </summary>
        private NumberCellType _ctNum = new NumberCellType();
        private NumberCellType _ctNumLock = new NumberCellType();
        /// <summary>
        /// The grid's active sheet, captured by FormatSheet. UpdateGraph and the edit handlers
        /// depend on it, so FormatSheet must run before them.
        /// </summary>
        private SheetView _sheet;

        /// <summary>
        /// Builds the controls only; the parameterised constructor chains here before it loads any
        /// data.
        /// </summary>
        public frmDrillingOnshoreCurves()
        {
            InitializeComponent();
            fpCurve_Sheet1.DefaultStyle.BackColor = Color.White;
        }
        public frmDrillingOnshoreCurves(DrillingOnshore drillingOnshore)
            : this()
        {
            // add in a menu for copying (copies to clipboard)
            var mnuCopy = new ToolStripMenuItem("&Copy");
            // The copy handler exports the chart only when the menu was opened over a chart
            // control.
            mnuCopy.Click += mnuChartCopy_Click;
            ctxmnuChart.Items.Add(mnuCopy);

            _drillingOnshore = drillingOnshore;
            // The properties collection is looked up by name throughout the dialog; here it
            // supplies the stored rig class, well profile and depth unit.
            QProperties p = ((IQTechnicalEngine)drillingOnshore).Properties;
            displayUnit = p["ReservoirDepth"].QUnit; // unit of the reservoir depth, as displayed based on user unit settings
            _drillDepths = DrillingOnshore.CurveDrillingDepths(displayUnit.ID);
            _wellNos = DrillingOnshore.CurveLearningWellCount;

            // assign values and display data

            _start = true;
            // The stored rig class integer becomes the combo index unchanged, so for example 2
            // selects "C-class".
            cboRig.SelectedIndex = p["RigClassType"].ToInt();
            // Several stored profile types collapse onto one combo entry: build-and-hold and
            // build-and-drop both show as Deviated. A stored type not listed here leaves
            // cboProfile unchanged.
            switch ((DrillingProfileType)p["WellProfile"].ToInt())
            {
                case DrillingProfileType.HorizontalAtTVD:
                    cboProfile.SelectedIndex = (int)Profile.Horizontal;
                    break;
                case DrillingProfileType.BuildAndHold:
                case DrillingProfileType.BuildAndDrop:
                    cboProfile.SelectedIndex = (int)Profile.Deviated;
                    break;
                case DrillingProfileType.Vertical:
                    cboProfile.SelectedIndex = (int)Profile.Vertical;
                    break;
            }
            // The dialog always opens on the drilling stage, whatever curve was viewed before.
            cboStage.SelectedIndex = (int)Stage.DrillingOnshore;
            // Cleared before SelectCurve so that later combo changes go through validation.
            // SelectCurve is called once here because the handlers only recorded indices while
            // _start was true.
            _start = false;

            SelectCurve();
        }

        /// <summary>
        /// Maps the three combo selections to one curve property name in _qvn and a group-box
        /// title, then loads that curve's factors, values and lock state into the form. For
        /// example, B-class, Horizontal and Completion give "ClassBHorizontalCompletionArray". The
        /// exploration curve depends only on the rig class, so all three profiles of a class share
        /// it. A combination that no branch covers leaves _qvn at its previous value, and
        /// GetSelectedCurve throws if _qvn names no curve type.
        /// </summary>
        private void SelectCurve()
        {
            QProperties p = ((IQTechnicalEngine)_drillingOnshore).Properties;

            RigClass rigClass = (RigClass)cboRig.SelectedIndex;
            Profile wellGeometry = (Profile)cboProfile.SelectedIndex;
            Stage selectedStage = (Stage)cboStage.SelectedIndex;

            // _learn is reset on every selection, and only the Learning stage sets it again.
            _learn = false;
            string displayText = string.Empty;
            // Learning uses one shared property whatever the rig class or profile.
            if (selectedStage == Stage.Learning)
            {
                _qvn = "OnshoreLearningArray";
                displayText = "Learning curve";
                _learn = true;
            }
            else
            {
                switch ((int)rigClass)
                {
                    case (int)RigClass.A:
                        switch (wellGeometry)
                        {
                            case Profile.Deviated:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassADeviatedCompletionArray";
                                        displayText = "A-class deviated completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassADeviatedDrillingArray";
                                        displayText = "A-class deviated drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassAExplorationArray";
                                        displayText = "A-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Horizontal:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassAHorizontalCompletionArray";
                                        displayText = "A-class horizontal completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassAHorizontalDrillingArray";
                                        displayText = "A-class horizontal drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassAExplorationArray";
                                        displayText = "A-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Vertical:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassAVerticalCompletionArray";
                                        displayText = "A-class vertical completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassAVerticalDrillingArray";
                                        displayText = "A-class vertical drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassAExplorationArray";
                                        displayText = "A-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                        }
                        break;
                    case (int)RigClass.B:
                        switch (wellGeometry)
                        {
                            case Profile.Deviated:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassBDeviatedCompletionArray";
                                        displayText = "B-class deviated completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassBDeviatedDrillingArray";
                                        displayText = "B-class deviated drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassBExplorationArray";
                                        displayText = "B-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Horizontal:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassBHorizontalCompletionArray";
                                        displayText = "B-class horizontal completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassBHorizontalDrillingArray";
                                        displayText = "B-class horizontal drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassBExplorationArray";
                                        displayText = "B-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Vertical:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassBVerticalCompletionArray";
                                        displayText = "B-class vertical completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassBVerticalDrillingArray";
                                        displayText = "B-class vertical drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassBExplorationArray";
                                        displayText = "B-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                        }
                        break;
                    case (int)RigClass.C:
                        switch (wellGeometry)
                        {
                            case Profile.Deviated:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassCDeviatedCompletionArray";
                                        displayText = "C-class deviated completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassCDeviatedDrillingArray";
                                        displayText = "C-class deviated drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassCExplorationArray";
                                        displayText = "C-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Horizontal:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassCHorizontalCompletionArray";
                                        displayText = "C-class horizontal completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassCHorizontalDrillingArray";
                                        displayText = "C-class horizontal drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassCExplorationArray";
                                        displayText = "C-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Vertical:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassCVerticalCompletionArray";
                                        displayText = "C-class vertical completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassCVerticalDrillingArray";
                                        displayText = "C-class vertical drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassCExplorationArray";
                                        displayText = "C-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                        }
                        break;
                    case (int)RigClass.D:
                        switch (wellGeometry)
                        {
                            case Profile.Deviated:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassDDeviatedCompletionArray";
                                        displayText = "D-class deviated completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassDDeviatedDrillingArray";
                                        displayText = "D-class deviated drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassDExplorationArray";
                                        displayText = "D-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Horizontal:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassDHorizontalCompletionArray";
                                        displayText = "D-class horizontal completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassDHorizontalDrillingArray";
                                        displayText = "D-class horizontal drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassDExplorationArray";
                                        displayText = "D-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Vertical:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassDVerticalCompletionArray";
                                        displayText = "D-class vertical completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassDVerticalDrillingArray";
                                        displayText = "D-class vertical drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassDExplorationArray";
                                        displayText = "D-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                        }
                        break;
                    case (int)RigClass.E:
                        switch (wellGeometry)
                        {
                            case Profile.Deviated:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassEDeviatedCompletionArray";
                                        displayText = "E-class deviated completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassEDeviatedDrillingArray";
                                        displayText = "E-class deviated drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassEExplorationArray";
                                        displayText = "E-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Horizontal:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassEHorizontalCompletionArray";
                                        displayText = "E-class horizontal completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassEHorizontalDrillingArray";
                                        displayText = "E-class horizontal drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassEExplorationArray";
                                        displayText = "E-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                            case Profile.Vertical:
                                switch (selectedStage)
                                {
                                    case Stage.Completion:
                                        _qvn = "ClassEVerticalCompletionArray";
                                        displayText = "E-class vertical completion curve";
                                        break;
                                    case Stage.DrillingOnshore:
                                        _qvn = "ClassEVerticalDrillingArray";
                                        displayText = "E-class vertical drilling curve";
                                        break;
                                    case Stage.Exploration:
                                        _qvn = "ClassEExplorationArray";
                                        displayText = "E-class exploration / appraisal curve";
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }

            gbValues.Text = displayText;

            // The enum value is found by matching _qvn against the array property name of each
            // curve type.
            DrillingOnshoreCurveType selectedCurveType = GetSelectedCurve(_qvn);

            qvaltxtFactor.QValue = _drillingOnshore.CurveFactorQValue(selectedCurveType);
            // The NPT factor box is hidden when this curve type yields a null NPT factor.
            qvaltxtNptFactor.QValue = _drillingOnshore.CurveNptFactorQValue(selectedCurveType);
            qvaltxtNptFactor.Visible = qvaltxtNptFactor.QValue != null;

            // The array and the lock flag come from the property named by _qvn. FormatSheet sizes
            // the grid from the array length, and UpdateGraph then plots from the grid, not from
            // this array.
            double[] values = (double[])p[_qvn].ToArray();
            bool locked = p[_qvn].IsLocked;
            FormatSheet(values, locked);
            UpdateGraph();
        }

        /// <summary>
        /// Plots the curve from grid row 1 rather than from the property, so edits show at once;
        /// FormatSheet must already have set _sheet. Learning curves plot the factor against the
        /// well count. The other curves plot time on x against depth on y, with the depth axis
        /// running from the last depth up to 0.
        /// </summary>
        private void UpdateGraph()
        {
            double dMax = 0.0;
            // Column 0 holds the row titles, so there is one data point fewer than there are
            // columns; for example, 11 columns give 10 points.
            int columns = _sheet.ColumnCount - 1;
            Stage selectedStage = (Stage)cboStage.SelectedIndex;
            int seriesNumber=0;
            // Every stage maps to series 0, the chart's single series (NSeries is 1 in
            // InitializeComponent).
            switch (selectedStage)
            {
                case Stage.Completion:
                    seriesNumber = 0;
                    break;
                case Stage.DrillingOnshore:
                    seriesNumber = 0;
                    break;
                case Stage.Exploration:
                    seriesNumber = 0;
                    break;
                case Stage.Learning:
                    seriesNumber = 0;
                    break;
            }
            // The OpenData/CloseData pairs bracket the writes to Value and XValue; the sizes
            // passed are 1 series and "columns" points.
            chartDrillCurve.ClearData(ClearDataFlag.Values);
            chartDrillCurve.OpenData(COD.Values, 1, columns);
            chartDrillCurve.OpenData(COD.XValues, 1, columns);

            // Default titles for the depth curves; the learning branch below overwrites them.
            chartDrillCurve.AxisX.Title.Text = "Time ( days )";
            chartDrillCurve.AxisY.Title.Text = "Drilled depth ( " + displayUnit.Abbr + " )";

            // switch x and y axis when creating learning curve
            if (_learn)
            {
                chartDrillCurve.AxisX.Position = AxisPosition.Near;
                chartDrillCurve.AxisX.Title.Text = "Number of wells";
                chartDrillCurve.AxisY.Title.Text = "Learning factor";

                chartDrillCurve.DataStyle = DataStyle.MarkCurve;
                // Point i-1 takes its x from _wellNos and its y from row 1, column i, so _wellNos
                // must be at least as long as the data row. dMax tracks the largest factor for
                // axis scaling.
                for (int i = 1; i < _sheet.ColumnCount; i++)
                {
                    chartDrillCurve.XValue[seriesNumber, i - 1] = (int)_wellNos[i - 1];
                    chartDrillCurve.Value[seriesNumber, i - 1] = Convert.ToDouble(_sheet.Cells[1, i].Value);

                    if (Convert.ToDouble(_sheet.Cells[1, i].Value) > dMax)
                    {
                        dMax = Convert.ToDouble(_sheet.Cells[1, i].Value);
                    }
                }
                //Format X axis
                chartDrillCurve.AxisX.ForceZero = false;
                // Fixed x range of 1 to 100 wells, with a step of 2.
                chartDrillCurve.AxisX.Min = 1;
                chartDrillCurve.AxisX.Max = 100;
                chartDrillCurve.AxisX.Step = 2;

                //FormatY axis
                chartDrillCurve.AxisY.ForceZero = false;
                chartDrillCurve.AxisY.Min = 0;
                // Y scaling follows dMax: 8 gives a step of 0.5 and one decimal, 15 gives a step
                // of 1, 30 gives 5, and 60 gives 10. Above 10 the labels have no decimals.
                chartDrillCurve.AxisY.Max = Maths.RoundUp(dMax, 0);
                chartDrillCurve.AxisY.Step = dMax > 10 ? 1.0 : 0.5;
                if (dMax > 10)
                {
                    chartDrillCurve.AxisY.Step = dMax > 20 ? 5.0 : 1.0;

                }
                if (dMax > 50)
                {
                    chartDrillCurve.AxisY.Step = dMax > 50 ? 10.0 : 5.0;
                }
                chartDrillCurve.AxisY.LabelsFormat.Decimals = dMax <= 10 ? 1 : 0;
            }
            else
            {
                // Empty cells are written back to the grid as 0, so the grid and the chart agree
                // after this pass. The depth is truncated to an int for the y value, and dMax
                // tracks the largest time.
                for (int i = 1; i < _sheet.ColumnCount; i++)
                {
                    if (_sheet.Cells[1, i].Value == null)
                    {
                        double emptyTime = 0;
                        _sheet.Cells[1, i].Value = emptyTime;
                        chartDrillCurve.XValue[seriesNumber, i] = emptyTime;
                    }
                    else
                    {
                        chartDrillCurve.XValue[seriesNumber, i] = (double)_sheet.Cells[1, i].Value;
                    }
                    chartDrillCurve.Value[seriesNumber, i] = (int)_drillDepths[i - 1];

                    if (Convert.ToDouble(_sheet.Cells[1, i].Value) > dMax)
                    {
                        dMax = (double)_sheet.Cells[1, i].Value;
                    }
                }
                //Format X axis
                chartDrillCurve.AxisX.Position = AxisPosition.Far;
                chartDrillCurve.AxisX.Min = 0;
                // The x step depends on the largest time: 37 days gives 5, 150 gives 10, 700 gives
                // 50, 1500 gives 100, and 2000 or more gives 500.
                chartDrillCurve.AxisX.Max = Maths.RoundUp(dMax, -1);
                if (dMax < 50)
                {
                    chartDrillCurve.AxisX.Step = 5;
                }
                else if (dMax < 200)
                {
                    chartDrillCurve.AxisX.Step = 10;
                }
                else if (dMax < 1000)
                {
                    chartDrillCurve.AxisX.Step = 50;
                }
                else if (dMax < 2000)
                {
                    chartDrillCurve.AxisX.Step = 100;
                }
                else
                {
                    chartDrillCurve.AxisX.Step = 500;
                }

                //FormatY axis
                chartDrillCurve.AxisY.ForceZero = true;
                chartDrillCurve.AxisY.Title.Text = "Drilled depth ( " + displayUnit.Abbr + ")";
                // Min takes the last depth and Max is 0, so the depth axis runs from that last
                // depth up to the surface at 0.
                chartDrillCurve.AxisY.Min = _drillDepths[_drillDepths.Length - 1];
                chartDrillCurve.AxisY.Max = 0;
                // Metres use a step of 1000 and any other unit uses 5000.
                chartDrillCurve.AxisY.Step = displayUnit.ID == QUnitID.Length_Metres ? 1000 : 5000;
                chartDrillCurve.AxisY.LabelsFormat.Decimals = 0;
            }

            chartDrillCurve.CloseData(COD.Values);
            chartDrillCurve.CloseData(COD.XValues);

            // Every data editor colour, text included, is set to the chart's back colour, so the
            // editor shows no visible text or grid lines against the chart.
            chartDrillCurve.DataEditor = true;
            chartDrillCurve.DataEditorObj.ShowHeader = true;
            var myDataEditor = chartDrillCurve.DataEditorObj;
            myDataEditor.VerticalGridColor = chartDrillCurve.BackColor;
            myDataEditor.Interlaced = Interlaced.Alternate;
            myDataEditor.BackColor = chartDrillCurve.BackColor;
            myDataEditor.BackColorDataAlternate = chartDrillCurve.BackColor;
            myDataEditor.BackColorData = chartDrillCurve.BackColor;
            myDataEditor.BackColorHeader = chartDrillCurve.BackColor;
            myDataEditor.TextColorHeader = chartDrillCurve.BackColor;
            myDataEditor.TextColorData = chartDrillCurve.BackColor;
            myDataEditor.TextColorDataAlternate = chartDrillCurve.BackColor;
            myDataEditor.BackColorDataAlternate = chartDrillCurve.BackColor;
            chartDrillCurve.Refresh();

        }

        /// <summary>
        /// Rebuilds the two-row grid for one curve. Row 0 holds the depth or well-count labels and
        /// is locked, row 1 holds the editable curve values, and column 0 holds the row titles. The
        /// curve length sets the column count, so 10 values give 11 columns. The locked flag
        /// chooses the lock-icon cell type with the centred "Locked" style; otherwise the plain
        /// type with the right-aligned "Unlocked" style is used.
        /// </summary>
        private void FormatSheet(double[] curve, bool locked)
        {
            int len = curve.Length + 1;
            int iWidth = 50;

            // Depths are used by default and are swapped for well counts on the learning stage.
            // Row 0 reads this array at column minus one, so it needs at least curve.Length
            // entries.
            double[] doubleArrayToDisplay = _drillDepths;
            _sheet = fpCurve.ActiveSheet;

            var columnQData = "Drilled depth ( " + displayUnit.Abbr + " )";
            var columnTimeUnits = "Time ( days )";

            if (_learn)  //Switch data for learning curve
            {
                doubleArrayToDisplay = _wellNos;
                columnQData = "Number of wells";
                columnTimeUnits = "Learning factor";
            }

            _sheet.ColumnCount = len;

            //Format top two rows 
            _sheet.Rows[0].Locked = true;
            _sheet.Rows[1].Locked = false;
            _sheet.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Right;
            _sheet.Rows[0, 1].VerticalAlignment = CellVerticalAlignment.Bottom;
            _sheet.Rows[0, 1].VerticalAlignment = CellVerticalAlignment.Bottom;

            _sheet.RowHeader.Visible = false;

            //Add styles for formatting

            var styleHeaderLeft = new NamedStyle("HeaderLeft");
            styleHeaderLeft.Font = new Font("SansSerif", 8f, FontStyle.Regular);
            styleHeaderLeft.HorizontalAlignment = CellHorizontalAlignment.Left;
            styleHeaderLeft.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            styleHeaderLeft.BackColor = Color.Gainsboro;
            fpCurve.NamedStyles.Add(styleHeaderLeft);

            var styleHeaderLeftNoTop = new NamedStyle("HeaderLeftNoTop");
            styleHeaderLeftNoTop.Font = new Font("SansSerif", 8f, FontStyle.Regular);
            styleHeaderLeftNoTop.HorizontalAlignment = CellHorizontalAlignment.Left;
            styleHeaderLeftNoTop.Border = new LineBorder(Color.Black, 1, true, false, true, true);
            styleHeaderLeftNoTop.BackColor = Color.Gainsboro;
            fpCurve.NamedStyles.Add(styleHeaderLeftNoTop);

            var styleHeader = new NamedStyle("Header");
            styleHeader.Font = new Font("SansSerif", 8f, FontStyle.Bold);
            styleHeader.HorizontalAlignment = CellHorizontalAlignment.Center;
            styleHeader.Border = new LineBorder(Color.Black, 1, false, true, true, true);
            styleHeader.BackColor = Color.Gainsboro;
            fpCurve.NamedStyles.Add(styleHeader);

            var styleLocked = new NamedStyle("Locked");
            styleLocked.Font = new Font("SansSerif", 8f, FontStyle.Bold);
            styleLocked.ForeColor = Color.Blue;
            styleLocked.HorizontalAlignment = CellHorizontalAlignment.Center;
            styleLocked.Border = new LineBorder(Color.Black, 1, false, false, true, true);
            fpCurve.NamedStyles.Add(styleLocked);

            var styleUnlocked = new NamedStyle("Unlocked");
            styleUnlocked.Font = new Font("SansSerif", 8f, FontStyle.Regular);
            styleUnlocked.ForeColor = Color.Blue;
            styleUnlocked.HorizontalAlignment = CellHorizontalAlignment.Right;
            styleUnlocked.Border = new LineBorder(Color.Black, 1, false, false, true, true);
            fpCurve.NamedStyles.Add(styleUnlocked);

            //Apply styles to sheet
            _sheet.Columns[0].Width = 111;
            _sheet.Cells[0, 0].ParentStyleName = "HeaderLeft";
            _sheet.Cells[0, 0].Locked = true;
            _sheet.Cells[0, 0].Value = columnQData;

            _sheet.Cells[1, 0].ParentStyleName = "HeaderLeftNoTop";
            _sheet.Cells[1, 0].Locked = true;
            _sheet.Cells[1, 0].Value = columnTimeUnits;

            // Two decimals, with a range of 0 up to 9 for learning factors or up to 999 otherwise.
            _ctNum.DecimalPlaces = 2;
            _ctNum.MinimumValue = 0;

            // set learning maxValue to 9 ( because of 1 digit + 1 decimal place +.)
            if (_learn) _ctNum.MaximumValue = 9;
            else _ctNum.MaximumValue = 999;

            _ctNum.Separator = ",";
            _ctNum.ShowSeparator = true;
            _ctNum.BackgroundImage = null;

            _ctNumLock.DecimalPlaces = 2;
            _ctNumLock.MinimumValue = 0;

             // set learning maxValue to 9 ( because of 1 digit + 1 decimal place +.)
            if (_learn) _ctNumLock.MaximumValue = 9;
            else _ctNumLock.MaximumValue = 999;
        
            _ctNumLock.Separator = ",";
            _ctNumLock.ShowSeparator = true;
            // The first imgDR image, the lock icon, marks the row as locked. fpCurve_CellClick
            // compares cell types with _ctNumLock to read the lock state back.
            _ctNumLock.BackgroundImage = new Picture(imgDR.Images[0]);

            _sheet.Cells[1, 1, 1, len - 1].CellType = _ctNum;
            if (locked)
            {
                _sheet.Cells[1, 1, 1, len - 1].CellType = _ctNumLock;
                _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Center;
                _sheet.Cells[1, 1, 1, len - 1].ParentStyleName = "Locked";
            }
            else
            {
                _sheet.Cells[1, 1, 1, len - 1].CellType = _ctNum;
                _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Right;
                _sheet.Cells[1, 1, 1, len - 1].ParentStyleName = "Unlocked";
            }

            _sheet.Rows[0].ParentStyleName = "Header";

            //Add data values

            for (int i = 1; i < len; i++)
            {
                _sheet.Cells[0, i].Column.Width = iWidth;
                _sheet.Cells[0, i].Value = doubleArrayToDisplay[i - 1];
                // Values are rounded to the cell type's two decimal places, so 3.14159 becomes
                // 3.14.
                _sheet.Cells[1, i].Value = Maths.Round(curve[i - 1], _ctNum.DecimalPlaces);
            }
            // Puts the active cell on the row 1 title cell.
            _sheet.SetActiveCell(1, 0);

            fpCurve.EditModeReplace = true;
        }

        /// <summary>
        /// Searches the DrillingOnshoreCurveType values in order for the one whose array property
        /// has the given name, compared case-insensitively with the invariant culture. It throws
        /// ArgumentOutOfRangeException when no type matches, for example when the name is still
        /// empty.
        /// </summary>
        private DrillingOnshoreCurveType GetSelectedCurve(string SelectedCurveQValueName)
        {
            var selectedCurveTypeValue = default(DrillingOnshoreCurveType);
            bool valueExists = false;
            var drillingCurveTypes = Enum.GetValues(typeof(DrillingOnshoreCurveType));
            for (int i = 0; i < drillingCurveTypes.Length; i++)
            {
                DrillingOnshoreCurveType curveType = (DrillingOnshoreCurveType)drillingCurveTypes.GetValue(i);
                if (string.Compare(_drillingOnshore.CurveArrayQValue(curveType).Name, SelectedCurveQValueName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    selectedCurveTypeValue = curveType;
                    valueExists = true;
                    break;
                }
            }
            if (valueExists == false)
            {
                throw new ArgumentOutOfRangeException("SelectedCurveQValueName", SelectedCurveQValueName,"Could not find selected drilling curve type.");
            }
            return selectedCurveTypeValue;
        }

        private void frmDrillingOnshoreCurves_Load(object sender, EventArgs e)
        {
            QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            // The form is hidden while the saved location and size are applied, then shown again.
            Visible = false;
            settings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent, FormNameForSetting);
            Visible = true;
        }

        private void frmDrillingOnshoreCurves_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stores the current location and size under the same key used on load, then writes
            // the user settings file.
            QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            settings.SetFormLocationAndSizeSettings(this, FormNameForSetting);
            settings.WriteSettings();
        }

        private void mnuChartCopy_Click(object sender, EventArgs e)
        {
            if (ctxmnuChart.SourceControl is Chart)
            {
                ((Chart)ctxmnuChart.SourceControl).Export(FileFormat.Bitmap);
            }
        }

        /// <summary>
        /// All three combo handlers follow the same pattern. During construction they only record
        /// the index. Otherwise the change is accepted and the curve reloaded when the shown
        /// factors are valid; if not, the combo is set back to the last accepted index. For
        /// example, with an invalid adjustment factor, choosing Learning shows the error and
        /// returns the combo to the previous stage.
        /// </summary>
        private void cboStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_start == false)
            {
                if (_resetInvalidIndex == false &&
                    AreCurrentCurveFactorsValid())
                {
                    SelectCurve();
                }
                else
                {
                    // Setting the index re-enters this handler. The flag sends that nested call to
                    // this branch, where the index already equals the last one.
                    _resetInvalidIndex = true;
                    cboStage.SelectedIndex = _lastSelectedStageIndex;
                }
                _resetInvalidIndex = false;

                // Save the last stage the user selected.
                _lastSelectedStageIndex = cboStage.SelectedIndex;
            }
            else
            {
                _lastSelectedStageIndex = cboStage.SelectedIndex;
            }
        }

        /// <summary>
        /// Same pattern as the stage handler, applied to the well profile.
        /// </summary>
        private void cboProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_start == false)
            {
                if (_resetInvalidIndex == false &&
                    AreCurrentCurveFactorsValid())
                {
                    SelectCurve();
                }
                else
                {
                    _resetInvalidIndex = true;
                    cboProfile.SelectedIndex = _lastSelectedProfileIndex;
                }
                _resetInvalidIndex = false;
                
                // Save the last profile the user selected.
                _lastSelectedProfileIndex = cboProfile.SelectedIndex;
            }
            else
            {
                _lastSelectedProfileIndex = cboProfile.SelectedIndex;
            }
        }

        /// <summary>
        /// Same pattern as the stage handler, applied to the rig class.
        /// </summary>
        private void cboRig_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_start == false)
            {
                if (_resetInvalidIndex == false &&
                    AreCurrentCurveFactorsValid())
                {
                    SelectCurve();
                }
                else
                {
                    _resetInvalidIndex = true;
                    cboRig.SelectedIndex = _lastSelectedRigIndex;
                }
                _resetInvalidIndex = false;

                // Save the last rig that the user selected.
                _lastSelectedRigIndex = cboRig.SelectedIndex;
            }
            else
            {
                _lastSelectedRigIndex = cboRig.SelectedIndex;
            }
        }

        /// <summary>
        /// Checks only the two factors of the curve now shown; the message builder ignores a null
        /// NPT factor. When a factor is invalid, the message is shown and focus moves to that box
        /// before false is returned.
        /// </summary>
        private bool AreCurrentCurveFactorsValid()
        {
            QValue curveFactor = qvaltxtFactor.QValue;
            QValue nptFactor = qvaltxtNptFactor.QValue;
            var factorList = new List<QValue> { curveFactor, nptFactor };
            var formatMessage = CreateCurveFactorErrorMessage(factorList);
            var areFactorsValid = String.IsNullOrEmpty(formatMessage);
            if (areFactorsValid == false)
            {
                ShowModalErrorMessage(formatMessage);
                TrySelectInvalidFactor();
            }
            return areFactorsValid;
        }

        /// <summary>
        /// Focuses the first box whose value is null or invalid, checking the adjustment factor
        /// before the NPT factor.
        /// </summary>
        private void TrySelectInvalidFactor()
        {
            var factorControls = new List<QValueTextBox>();
            factorControls.Add(qvaltxtFactor);
            factorControls.Add(qvaltxtNptFactor);
            foreach (var control in factorControls)
            {
                QValue controlFactor = control.QValue;
                if (controlFactor == null ||
                    controlFactor.IsValid == false)
                {
                    control.Focus();
                    break;
                }
            }
        }

        private void fpCurve_Change(object sender, ChangeEventArgs e)
        {
            UpdateGraph();
            int num = _sheet.ColumnCount - 1;
            _sheet.Cells[1, 1, 1, num].ParentStyleName = "Locked";
            _sheet.Cells[1, 1, 1, num].CellType = _ctNumLock;
            double[] Values = new double[num];
            for (int i = 1; i <= num; i++)
            {
                Values[i - 1] = Convert.ToDouble(_sheet.Cells[1, i].Value);
            }
            ((IQTechnicalEngine)_drillingOnshore).Properties[_qvn].IsLocked = false;
            ((IQTechnicalEngine)_drillingOnshore).Properties[_qvn].Parse(Values);
            ((IQTechnicalEngine)_drillingOnshore).Properties[_qvn].IsLocked = true;

            _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Center;
        }

        private void fpCurve_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The whole data row always shares one cell type, so checking the first data cell
                // is enough to read the lock state.
                bool b = _sheet.Cells[1, 1].CellType == _ctNumLock;
                ctxmnuLockLocked.Checked = b;

                // The lock menu opens at the mouse position within the grid.
                ctxmnuLock.Show(fpCurve, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Checked still holds the state shown when the menu opened, so the property's lock is set
        /// to the opposite. Unlocking restyles the row, recalculates from the property and reloads
        /// the curve through SelectCurve. Locking only restyles the row and leaves the values as
        /// they are.
        /// </summary>
        private void ctxmnuLockLocked_Click(object sender, EventArgs e)
        {
            bool isLocked = ctxmnuLockLocked.Checked;
            int num = _sheet.ColumnCount - 1;

            QValue qv = ((IQTechnicalEngine)_drillingOnshore).Properties[_qvn];
            qv.IsLocked = !isLocked;
            if (isLocked == true)
            {
                _sheet.Cells[1, 1, 1, num].CellType = _ctNum;

                _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Right;
                _sheet.Cells[1, 1, 1, num].ParentStyleName = "Unlocked";

                _drillingOnshore.Recalculate(qv);
                SelectCurve();
            }
            else
            {
                _sheet.Cells[1, 1, 1, num].CellType = _ctNumLock;
                _sheet.Rows[1].HorizontalAlignment = CellHorizontalAlignment.Center;
                _sheet.Cells[1, 1, 1, num].ParentStyleName = "Locked";
            }
            fpCurve.Refresh();
        }

        /// <summary>
        /// Both factor boxes share this handler; the sender decides which value drives the
        /// recalculation.
        /// </summary>
        private void qvaltxtFactor_ValueChanged(object sender, EventArgs e)
        {
            QValueTextBox qvaltxtControlFactor = (QValueTextBox)sender;
            RecalculateFromControl(qvaltxtControlFactor);
        }

        /// <summary>
        /// Only a change to unlocked triggers a recalculation; the box then reloads its own value
        /// after the recalculation.
        /// </summary>
        private void qvaltxtFactor_LockStatusChanged(object sender, EventArgs e)
        {
            QValueTextBox qvaltxtControlFactor = (QValueTextBox)sender;
            if (qvaltxtControlFactor.QValue.IsLocked == false)
            {
                RecalculateFromControl(qvaltxtControlFactor);
                qvaltxtControlFactor.RefreshValue();
            }
        }

        /// <summary>
        /// Recalculation runs first so that RefreshCurveData reads the updated curve array.
        /// </summary>
        private void RecalculateFromControl(QValueTextBox qvaltxtControlFactor)
        {
            _drillingOnshore.Recalculate(qvaltxtControlFactor.QValue);
            RefreshCurveData();
        }

        /// <summary>
        /// Reloads the current curve and its lock flag into the grid and the chart. Unlike
        /// SelectCurve, it leaves the combos and the factor boxes untouched.
        /// </summary>
        private void RefreshCurveData()
        {
            QValue qvCurve = ((IQTechnicalEngine)_drillingOnshore).Properties[_qvn];

            double[] values = (double[])qvCurve.ToArray();

            FormatSheet(values, qvCurve.IsLocked);
            UpdateGraph();
        }

        /// <summary>
        /// Unlike the combo checks, OK validates the factors of every curve type, not only the one
        /// shown. Setting Cancel keeps the dialog open.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            var formatMessage = CreateCurveFactorErrorMessage();
            if (String.IsNullOrEmpty(formatMessage) == false)
            {
                ShowModalErrorMessage(formatMessage);
                e.Cancel = true;
            }
        }

        private void ShowModalErrorMessage(String errorMessage)
        {
            MessageBox.Show(this, errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Gathers the adjustment and NPT factors of every curve type. An NPT factor already in the
        /// list is not added again, and null entries pass through to be skipped by the overload
        /// below.
        /// </summary>
        private String CreateCurveFactorErrorMessage()
        {
            var factorList = new List<QValue>();
            var allDrillingOnshoreCurveTypes = Enum.GetValues(typeof(DrillingOnshoreCurveType));
            foreach (DrillingOnshoreCurveType curveType in allDrillingOnshoreCurveTypes)
            {
                var curveFactor = _drillingOnshore.CurveFactorQValue(curveType);
                factorList.Add(curveFactor);
                var nptFactor = _drillingOnshore.CurveNptFactorQValue(curveType);
                if (factorList.Contains(nptFactor) == false)
                {
                    factorList.Add(nptFactor);
                }
            }
            return CreateCurveFactorErrorMessage(factorList);
           
        }

        /// <summary>
        /// Returns an error message when at least one of the QValues in the supplied list is invalid, 
        /// otherwise the empty string (String.Empty) is returned.
        /// </summary>
        /// <param name="factors">An enumerable collection of QValues to check if they are valid.</param>
        /// <returns>An updated message when at least one of the QValues are invalid, otherwise an 
        /// empty string.</returns>
        private String CreateCurveFactorErrorMessage(IEnumerable<QValue> factors)
        {
            String formatMessage = String.Empty;
            // The query is deferred and runs twice, once for Any and once for the loop. Null
            // entries are filtered out before IsValid is read.
            var invalidFactors = from QValue f in factors
                                 where f != null 
                                 where f.IsValid == false
                                 select f;
            var hasInvalidFactors = invalidFactors.Any();
            if (hasInvalidFactors)
            {
                // With two invalid values, the result is this header line followed by each display
                // name on its own line, indented by two spaces.
                formatMessage = "The following values are invalid:" + Environment.NewLine;
                foreach (var invalidFactor in invalidFactors)
                {
                    formatMessage += "  " + invalidFactor.DisplayName + Environment.NewLine;
                }
            }
            return formatMessage;
        }

    }
}
