/*
 * Builds a CAPEX-per-period breakdown from component activity costs and optional project cost
 * schedules, shown as a stacked bar chart with a black cumulative line on the second Y axis and as
 * a read-only spreadsheet below it. Changing either combo box calls CreateBreakdown, which
 * rebuilds componentList (one key per series) through SetComponentType, sizes the chart from
 * NumberInSeries, fills the component, project and cumulative series, and labels the X axis. It
 * then calls DisplayTabularBreakdown, which reads the chart values back into the sheet and adds
 * sum formulas. Because NumberInSeries counts componentList, SetComponentType must run before any
 * series index is used. The toolbar prints, previews or exports the table to Excel, and
 * right-click menus copy the chart or the table.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

using SoftwareFX.ChartFX; 
using FarPoint.Win.Spread;
using FarPoint.Win;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Project;


namespace RalnoTo.Questor.Domain.Scheduling
{
	/// <summary>
	/// Dialog showing the CAPEX breakdown per period as a chart and a table.
	/// </summary>
	public class CapexBreakdown : RalnoTo.Questor.CoreUI.frmProjectNotesDialog
	{
		#region member variables
		private const double HiddenValue = 1e108;//value the chart treats as a masked point
		/// <summary>
		/// Inputs whose activities give the interval costs; each one feeds one series when grouped
		/// by component, or shares its type's series when grouped by type.
		/// </summary>
		private Component[] _components;
		private ProjectCostsSchedule[] _projectCosts;
		/// <summary>
		/// Schedule length in days; CreateBreakdown turns it into whole months and years to get the
		/// number of points, adding the start offset in calendar view.
		/// </summary>
		private double _numberOfDays = 0;
		private double _startYear = 0;//now just for labelling the graph x-axis
		/// <summary>
		/// One-based start month; CreateBreakdown converts _startMonth - 1 months to days, so a
		/// value of 1 gives an offset of zero days.
		/// </summary>
		private double _startMonth = 0;
		private bool _isCalendarView = false;//determines if graph axis is labelled by calendar date, rather than period number
		/// <summary>
		/// Chooses whether the currency symbol comes from the offshore or the onshore cost reader.
		/// </summary>
		private bool _offshoreCase = false;
		/// <summary>
		/// Filled only in calendar view, with one entry per point, by CreateBreakdown;
		/// DisplayTabularBreakdown reads it for the period header row.
		/// </summary>
		private string[] _periodLabel;
		/// <summary>
		/// Used only to build the default Excel file name; the static CreateBreakdown factory
		/// passes an empty name.
		/// </summary>
		private string _projectName = "";
		/// <summary>
		/// One entry per data series; a key's position in sorted order is its chart series index,
		/// as found by GetComponentSeries.
		/// </summary>
		private SortedList componentList = new System.Collections.SortedList();
		/// <summary>
		/// Two leading columns (name, total) and five leading rows come before the data; these must
		/// agree with colFirstPeriod and rowFirstComponent below.
		/// </summary>
		private int tableColumnOffset = 2;
		private int tableRowOffset = 5;
		/// <summary>
		/// Sheet layout: column 0 holds names, column 1 row totals, and periods start at column 2.
		/// Row 0 holds period headers, row 1 is a thin separator, row 2 the totals, row 3 the
		/// cumulative totals, row 4 a separator, and component rows start at row 5.
		/// </summary>
		private int colComponentName = 0;
		private int colTotals = 1;
		private int colFirstPeriod = 2;
		private int rowSepOne = 1;
		private int rowPeriod = 0;
		private int rowTotal = 2;
		private int rowCumulative = 3;
		private int rowSepTwo = 4;
		private int rowFirstComponent = 5;
		/// <summary>
		/// While true, cmbGrouping_SelectedIndexChanged does not rebuild; it is set only around the
		/// grouping selection in the constructor.
		/// </summary>
		private bool _ignoreMe = false;
		/// <summary>
		/// Bars per series for the current period view; set by CreateBreakdown and shared with the
		/// label and table code.
		/// </summary>
		private int _numberOfPoints;
		private GraphGroup _graphGrouping = GraphGroup.ByType;

		private System.Windows.Forms.MenuItem mnuCopy;
		private System.Windows.Forms.ToolBar tbrMain;
		private System.Windows.Forms.ToolBarButton tbnSep1;
		private System.Windows.Forms.ToolBarButton tbnPrint;
		private System.Windows.Forms.ToolBarButton tbnPrintPreview;
		private System.Windows.Forms.ImageList imgCS;
		private System.Windows.Forms.MenuItem mnuCopyAsImage;
		private System.Windows.Forms.MenuItem mnuCopyAsTabData;
		private System.Windows.Forms.ContextMenu ctxCopy;
		private FarPoint.Win.Spread.FpSpread fpCapexBreakdown;
		private FarPoint.Win.Spread.SheetView capexSheet;
		private System.ComponentModel.IContainer components;
		private SoftwareFX.ChartFX.Chart cfxCapex;
		private System.Windows.Forms.ToolBarButton tbnExportToExcel;
		private System.Windows.Forms.ComboBox cmbGraphView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbGrouping;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// Order must match the cmbGrouping items and the case numbers in CreateBreakdown, since
		/// the selected index is cast to this enum.
		/// </summary>
		private enum GraphGroup
		{
			ByType,
			ByComponent
		}

		/// <summary>
		/// Order must match the cmbGraphView items ("Yearly", "Quarterly", "Monthly") and the
		/// switch cases in CreateBreakdown.
		/// </summary>
		private enum GraphView
		{
			Yearly,
			Quarterly,
			Monthly
		}
		#endregion

		/// <summary>
		/// The inputs must be stored before the first combo selection, because that selection's
		/// handler builds the whole breakdown from them.
		/// </summary>
		public CapexBreakdown(Component[] components, ProjectCostsSchedule[] projectCosts, double numberOfDays, double startYear, double startMonth, bool isCalendarView, bool offshoreCase, string ProjectName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_components = components;
			_projectCosts = projectCosts;
			_numberOfDays = numberOfDays;
			_startYear = startYear;
			_startMonth = startMonth;
			_isCalendarView = isCalendarView;
			_offshoreCase = offshoreCase;
			_projectName = ProjectName;//needed for default excel filename

			// This fires cmbGraphView_SelectedIndexChanged and builds the chart and table once.
			// cmbGrouping has no selection yet (-1), so CreateBreakdown's grouping switch falls to
			// default and keeps the field's initial ByType.
			cmbGraphView.SelectedIndex = (int)GraphView.Yearly;

			//NB, because we're doing cmbGraphView first, the grouping selectedIndexChanged fires twice, causing the graph to be re-drawn twice
			_ignoreMe = true;
			// This only shows the grouping already in use; the chart is not built a second time.
			cmbGrouping.SelectedIndex = (int)GraphGroup.ByType;
			_ignoreMe = false;

			HelpTopic = @".\QUESTOR_Offshore\Modelling_an_Offshore_Field\Scheduling\29_3_Capex_Breakdown_Graphs.htm";		
		}

		#region Dispose()
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only the designer container is disposed here; the chart, sheet and context menu
				// are handled by the base class, if at all.
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion 

		#region Create methods
		/// <summary>
		/// Because the project name is empty, a later export defaults to " - CAPEX breakdown.xls"
		/// in the user's data folder.
		/// </summary>
		public static CapexBreakdown CreateBreakdown(Component[] components, ProjectCostsSchedule[] projectCosts, double numberOfDays, double startYear, double startMonth, bool isCalendarView, bool offshoreCase)
		{
			string projectName = "";

			return new RalnoTo.Questor.Domain.Scheduling.CapexBreakdown(components, projectCosts, numberOfDays, startYear, startMonth, isCalendarView, offshoreCase, projectName);			
		}

		/// <summary>
		/// Returns the dialog's own chart object, so legend changes made here also appear in the
		/// dialog. The chart data must already have been built by the constructor.
		/// </summary>
		public static SoftwareFX.ChartFX.Chart CreateBreakdownChart(RalnoTo.Questor.Domain.Scheduling.CapexBreakdown breakdown)
		{
			SoftwareFX.ChartFX.Chart chart = breakdown.cfxCapex;	
			chart.ClearData((ClearDataFlag)512);

			//renumber series so legend numbers ascend
			int i = 0;
			// Series on Y2 (the cumulative line set up in InitializeGraph) and series with an
			// empty legend are skipped. i counts only the kept series, so SerLeg entries run 0, 1,
			// 2, … without gaps.
			foreach (SoftwareFX.ChartFX.SeriesAttributes series in chart.Series)
			{
				if (series.YAxis == YAxis.Y1 && !series.Legend.Equals(""))
					chart.SerLeg[i++] = series.Legend;
			}
			
			chart.SerLegBoxObj.ToolBorder = ToolBorder.Flat3D;
			chart.SerLegBox = true;

			return chart;
		}

		/// <summary>
		/// Hands out the dialog's live spread control, with the formulas and formatting from
		/// DisplayTabularBreakdown.
		/// </summary>
		public static FarPoint.Win.Spread.FpSpread CreateBreakdownSheet(RalnoTo.Questor.Domain.Scheduling.CapexBreakdown breakdown)
		{
			return breakdown.fpCapexBreakdown;	
		}
		#endregion

		#region InitializeGraph
		/// <summary>
		/// Runs on every rebuild, after SetComponentType, because the line series index comes from
		/// NumberInSeries. With 3 component types plus project costs, series 0–2 are components, 3
		/// is project costs, and 4 is the cumulative line styled here.
		/// </summary>
		private void InitializeGraph()
		{
			//labelling
			cfxCapex.AxisY.LabelsFormat.Decimals = 2;

			//to stop the chart from complaining aboout MouseDownX Y
			cfxCapex.Highlight.Enabled = false;

			//set 2ndY line series
			SoftwareFX.ChartFX.SeriesAttributes seriesAttributes = cfxCapex.Series[NumberInSeries()];
			seriesAttributes.Gallery = SoftwareFX.ChartFX.Gallery.Lines;
			seriesAttributes.YAxis = SoftwareFX.ChartFX.YAxis.Y2;
			seriesAttributes.LineWidth = 2;
			seriesAttributes.MarkerShape = MarkerShape.None;
			seriesAttributes.Color = Color.Black;

			//handle 2ndY Axis
			SoftwareFX.ChartFX.Axis axis = cfxCapex.Axis[1];//AxisID.Y2
			axis.Visible = true;
			// Component costs are divided by 1,000,000 in CreateBreakdown, hence "MM"; both axis
			// titles use the same symbol.
			string currencySymbol = GetCurrencySymbol();
			string units = "(" + currencySymbol + "MM)";
			axis.Title.Text = "Cumulative cost " + units;
			cfxCapex.AxisY.Title.Text = "Interval cost " + units;

			//formatting of sheet
			System.Drawing.Color grey = Color.LightGray;
			// Sheet colours and widths are set here, before DisplayTabularBreakdown resizes the
			// sheet; the colours are set per whole column and row.
			capexSheet.GrayAreaBackColor = Color.LightGoldenrodYellow;
			capexSheet.Columns[colComponentName].BackColor = grey;
			capexSheet.Rows[rowPeriod].BackColor = grey;
			capexSheet.Columns[colComponentName].Width = 150;
			capexSheet.Columns[colTotals].Width = 70;
		}

		/// <summary>
		/// Offshore and onshore cases read the symbol from different cost readers; both the chart
		/// titles and the table headers go through this method.
		/// </summary>
		private string GetCurrencySymbol()
		{
			string currencySymbol;
			if (_offshoreCase)
			{
				currencySymbol = JetDBReader.Cost.GetCurrencySymbol();
			}
			else
			{
				currencySymbol = JetDBReader.CostOnshore.GetCurrencySymbol();
			}

			return currencySymbol;
		}
		#endregion

		#region FormatTable
		/// <summary>
		/// Called only from DisplayTabularBreakdown, after the row and column counts are set and at
		/// least one component exists. Later border assignments replace earlier ones on the same
		/// cells, so the order is broad ranges first, then corner cells; reordering changes the
		/// frame.
		/// </summary>
		private void FormatTable()
		{
			//set up presentation of sheet 
			int lastCol = (capexSheet.ColumnCount -1);
			int lastRow = (capexSheet.RowCount -1);

			//set outside borders black for the sheet
			FarPoint.Win.LineBorder sBorder = new FarPoint.Win.LineBorder(Color.Black, 0);
			// Thin outline for the whole sheet first; the thick lines assigned below overwrite it
			// where they overlap.
			capexSheet.Cells[0,0, lastRow, lastCol].Border = sBorder;

			//display item costs to 3 decimal places
			FarPoint.Win.Spread.CellType.NumberCellType sNCT = new FarPoint.Win.Spread.CellType.NumberCellType();
			sNCT.DecimalPlaces = 3;
			// Runs from the total row to the end, so totals, cumulative values and component costs
			// all show 3 decimals.
			capexSheet.Cells[rowTotal, colTotals, lastRow, lastCol].CellType = sNCT;

			//format the top row as text, for word wrap
			FarPoint.Win.Spread.CellType.TextCellType sTCT = new FarPoint.Win.Spread.CellType.TextCellType();
			capexSheet.Rows[rowPeriod].CellType = sTCT;

			//add text to title column
			string currencySymbol = GetCurrencySymbol();
			capexSheet.Cells[rowTotal, colComponentName].Text = "Total cost (" + currencySymbol + "MM)";
			capexSheet.Cells[rowCumulative, colComponentName].Text = "Cumulative cost (" + currencySymbol + "MM)";
			capexSheet.Cells[rowPeriod, colComponentName].Text = "Period";
			
			//define lines
			FarPoint.Win.LineBorder startColumn = new FarPoint.Win.LineBorder(Color.Black, 2, true, false, false, false);//left
			FarPoint.Win.LineBorder totalColumn = new FarPoint.Win.LineBorder(Color.Black, 2, false, false, true, false);//right
			FarPoint.Win.LineBorder topRow = new FarPoint.Win.LineBorder(Color.Black, 2, false, true, false, false);//top
			FarPoint.Win.LineBorder sepRow = new FarPoint.Win.LineBorder(Color.Black, 2, false, false, false, true);//bottom
			FarPoint.Win.LineBorder twoedges1 = new FarPoint.Win.LineBorder(Color.Black, 2, true, true, false, false);//left top
			FarPoint.Win.LineBorder twoedges2 = new FarPoint.Win.LineBorder(Color.Black, 2, false, true, true, false);//top right
			FarPoint.Win.LineBorder twoedges3 = new FarPoint.Win.LineBorder(Color.Black, 2, true, false, false, true);//left bottom
			FarPoint.Win.LineBorder twoedges4 = new FarPoint.Win.LineBorder(Color.Black, 2, false, false, true, true);//right bottom
			FarPoint.Win.LineBorder twoedges5 = new FarPoint.Win.LineBorder(Color.Black, 2, false, true, false, true);//top bottom
			FarPoint.Win.LineBorder threeedges2 = new FarPoint.Win.LineBorder(Color.Black, 2, true, true, false, true);
			FarPoint.Win.LineBorder threeedges3 = new FarPoint.Win.LineBorder(Color.Black, 2, false, true, true, true);

			//set grid lines
			capexSheet.Cells[rowPeriod, colComponentName, lastRow, colComponentName].Border = startColumn;
			capexSheet.Cells[rowPeriod, colTotals, lastRow, colTotals].Border = totalColumn;
			capexSheet.Cells[rowCumulative, colComponentName, rowCumulative, lastCol].Border = sepRow;
			// Without project costs, the last row is the last component, which only needs a bottom
			// line.
			if (_projectCosts == null || _projectCosts.Length == 0)
			{
				capexSheet.Cells[lastRow, colComponentName, lastRow, lastCol].Border = sepRow;
			}
			capexSheet.Cells[rowTotal, colComponentName, rowTotal, lastCol].Border = topRow;
			capexSheet.Cells[rowPeriod, colComponentName, rowPeriod, lastCol].Border = twoedges5;
			capexSheet.Cells[rowSepTwo, colComponentName, rowSepTwo, lastCol].Border = sepRow;
			capexSheet.Cells[rowPeriod, lastCol, lastRow, lastCol].Border = totalColumn;
			capexSheet.Cells[rowTotal, colComponentName].Border = twoedges1;
			capexSheet.Cells[rowCumulative, colComponentName].Border = twoedges3;
			capexSheet.Cells[rowTotal, colTotals].Border = twoedges2;
			capexSheet.Cells[rowCumulative, colTotals].Border = twoedges4;
			capexSheet.Cells[rowPeriod, colComponentName].Border = threeedges2;
			capexSheet.Cells[rowPeriod, colTotals].Border = threeedges3;
			capexSheet.Cells[rowTotal, lastCol].Border = twoedges2;
			capexSheet.Cells[rowCumulative, lastCol].Border = twoedges4;
			capexSheet.Cells[rowPeriod, lastCol].Border = threeedges3;
			capexSheet.Cells[lastRow, lastCol].Border = twoedges4;
			capexSheet.Cells[rowSepTwo, lastCol].Border = twoedges4;
			capexSheet.Cells[rowSepTwo, colComponentName].Border = twoedges3;
			capexSheet.Cells[rowSepTwo, colTotals].Border = twoedges4;
			capexSheet.Cells[lastRow, colComponentName].Border = twoedges3;
			capexSheet.Cells[lastRow, colTotals].Border = twoedges4;
			// With project costs, the last row is the project costs series (the last data series),
			// so it is boxed top and bottom, overriding the corner borders set just above.
			if (_projectCosts != null && _projectCosts.Length > 0)
			{
				capexSheet.Cells[lastRow, colComponentName, lastRow, lastCol].Border = twoedges5;
				capexSheet.Cells[lastRow, colComponentName].Border = threeedges2;
				capexSheet.Cells[lastRow, lastCol].Border = threeedges3;
				capexSheet.Cells[lastRow, colTotals].Border = threeedges3;
			}

			//fix first cols and rows
			capexSheet.FrozenColumnCount = (colFirstPeriod);
			capexSheet.FrozenRowCount = (rowSepTwo +1);

			//set row heights
			capexSheet.Rows[rowSepOne].Height = 5f;
			capexSheet.Rows[rowSepOne].BackColor = Color.LightGoldenrodYellow;
			capexSheet.Rows[rowSepTwo].Height = 7f;
			capexSheet.Rows[rowSepTwo].BackColor = Color.LightGoldenrodYellow;
			capexSheet.Rows[rowSepTwo].Locked = true;//can't select separator row

			//align period figures to be centered
			capexSheet.Cells[rowPeriod, colFirstPeriod, rowPeriod, capexSheet.ColumnCount -1].HorizontalAlignment = CellHorizontalAlignment.Center;
			capexSheet.Cells[rowPeriod, colFirstPeriod, rowPeriod, capexSheet.ColumnCount -1].VerticalAlignment = CellVerticalAlignment.Center;

			//lock everything
			capexSheet.Cells[0,0, capexSheet.RowCount-1, capexSheet.ColumnCount -1].Locked = true;

			//set first column
			capexSheet.Cells[rowFirstComponent, colTotals, lastRow, lastCol].BackColor = Color.White;
		}
		#endregion 

		#region DisplayTabularBreakdown
		/// <summary>
		/// Copies the chart's data series into the sheet after CreateBreakdown closes the chart
		/// data. The sheet gets points + 2 columns and series + 5 rows; for example, 3 yearly
		/// points and 4 series give 5 columns and 9 rows. The cumulative chart series (index
		/// nSeries) is not copied; the sheet rebuilds it with formulas.
		/// </summary>
		private void DisplayTabularBreakdown()
		{
			int nSeries = NumberInSeries();
			capexSheet.ColumnCount = _numberOfPoints + tableColumnOffset;
			capexSheet.RowCount = nSeries + tableRowOffset;

			//populate grid with chart data
			for (int i = colFirstPeriod; i < _numberOfPoints + colFirstPeriod; i++)
			{
				if (_isCalendarView)
				{
					// Relies on CreateBreakdown having filled _periodLabel in calendar view before
					// calling this method.
					capexSheet.Cells[rowPeriod, i].Text = _periodLabel[i - colFirstPeriod];
				}
				else
				{
					// Period numbers are one-based: column 2 shows "1".
					capexSheet.Cells[rowPeriod, i].Text = Convert.ToString(i - colFirstPeriod + 1);
				}

				for (int j = rowFirstComponent; j < (nSeries + rowFirstComponent); j++)
				{
					// SetCumulativeCost replaced zero values with HiddenValue so the chart hides
					// them; they go back to 0 here so the sheet sums give real totals.
					if (cfxCapex.Value[j - rowFirstComponent, i - colFirstPeriod] == HiddenValue)
					{
						capexSheet.Cells[j, i].Value = 0;//don't mask during summation
					}
					else
					{
						capexSheet.Cells[j, i].Value = cfxCapex.Value[j - rowFirstComponent, i - colFirstPeriod];
					}

					capexSheet.Cells[j, i].Locked = true;
				}
			}
			
			//overwrite top 2 rows with formulas
			for (int i = colFirstPeriod; i < _numberOfPoints + colFirstPeriod; i++)
			{
				Cell totalCost = capexSheet.Cells[rowTotal, i];
				Cell thisPeriodCumulative = capexSheet.Cells[rowCumulative, i];
				Cell prevPeriodCumulative = capexSheet.Cells[rowCumulative, i-1];
				Cell firstComponentCost = capexSheet.Cells[rowFirstComponent, i];
				Cell lastComponentCost = capexSheet.Cells[(capexSheet.RowCount-1), i];

				SpreadHelper.SetFormula(totalCost, "Sum(" + firstComponentCost.ToString() + ":" + lastComponentCost.ToString() + ")");
                SpreadHelper.SetFormula(thisPeriodCumulative, "Sum(" + totalCost.ToString() + "," + prevPeriodCumulative.ToString() + ")");
			}
			
			//handle row one labels
			if (_components.Length > 0)//make a blank empty chart work
			{
				//loop over rows with formulas
				for (int i = rowTotal; i < capexSheet.RowCount; i++)
				{
					// Row totals go on the total row (giving the grand total) and on every
					// component row; the cumulative row and separator rows are skipped, and
					// rowSepOne lies before the loop start.
					if (i != rowSepTwo && i != rowCumulative)
					{
						Cell rowTotalCost = capexSheet.Cells[i, colTotals];
						Cell rowFirstCost = capexSheet.Cells[i, colFirstPeriod];
						Cell rowLastCost = capexSheet.Cells[i, (capexSheet.ColumnCount-1)];
						SpreadHelper.SetFormula(rowTotalCost, "Sum(" + rowFirstCost.ToString() + ":" + rowLastCost.ToString() + ")");

						// Row names come from the chart legends, so the project costs row reads
						// "Project costs".
						if (i > rowSepTwo)
						{
							capexSheet.Cells[i, colComponentName].Text = cfxCapex.Series[i - rowFirstComponent].Legend;
						}
					}
				}
				FormatTable();//coloured lines, shading, headers, etc.
			}
			fpCapexBreakdown.Refresh();
		}
		#endregion 

		#region CreateBreakdown methods
		#region CreateBreakdown
		/// <summary>
		/// Rebuilds the chart and table from scratch for the current view and grouping. The order
		/// matters: componentList first, then the series count, then values, project costs, the
		/// cumulative line, axis labels, and finally the table read back from the chart.
		/// </summary>
		private void CreateBreakdown()
		{
			//grouping
			Docked stackMode = Docked.Bottom;
			int groupIndex = cmbGrouping.SelectedIndex;
			// During construction the index is -1 and nothing changes here, so the field's ByType
			// and the bottom legend are used.
			switch (groupIndex)
			{
				case 0:
					_graphGrouping = GraphGroup.ByType;
					stackMode = Docked.Bottom;
					break;
				case 1:
					_graphGrouping = GraphGroup.ByComponent;
					stackMode = Docked.Left;
					break;
				default:
					break;
			}

			cfxCapex.ClearData((ClearDataFlag)67108864);
			cfxCapex.Titles[0].Text = "CAPEX breakdown";
			cfxCapex.SerLegBox = true;
			cfxCapex.SerLegBoxObj.ToolBorder = ToolBorder.Flat3D;
			// The legend sits along the bottom for types and on the left for the longer list of
			// components.
			cfxCapex.SerLegBoxObj.Docked = stackMode;

			// set up the series labels;
			SetComponentType();

			//set up graph visual defaults
			InitializeGraph();

			//calculate the number of bars
			double startDay = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, _startMonth - 1);
			double numberOfDaysToDisplay = _numberOfDays;
			// In calendar view, periods count from day 0 and the start offset is added to the
			// span. Otherwise, periods are shifted by startDay (see the period bounds below), and
			// the span stays the schedule length.
			if (_isCalendarView)
			{
				numberOfDaysToDisplay += (int)Maths.Round(startDay, 0);
			}

			// Days are rounded up to whole months, and months up to whole years, so that the last
			// year's costs are shown: 30 months gives 3 points, and 24.3 gives 3.
			double numberOfMonthsToDisplay = Maths.RoundUp(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, numberOfDaysToDisplay), 0);
			int numberOfYearsToDisplay = (int)Maths.RoundUp(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Years, numberOfMonthsToDisplay), 0);

			// Year labels thin out past 10 years: 25 years gives 25 / 10 = 2 (integer division),
			// so every second year is labelled.
			int numberOfSkipYears = 1;
			if (numberOfYearsToDisplay > 10)
			{
				numberOfSkipYears = numberOfYearsToDisplay / 10;
			}

			//graph viewing options
			double daysInPeriod = 0;//to be determined by graph view option
			// Monthly and quarterly axis steps are multiples of the year step, so labels still
			// fall on year boundaries.
			int gsIndex = cmbGraphView.SelectedIndex;
			switch (gsIndex)
			{
				case 0:
					daysInPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Years, QUnitID.Time_Days, 1);
					_numberOfPoints = numberOfYearsToDisplay;//includes points where no production
					cfxCapex.AxisX.Title.Text = "Years";
					cfxCapex.AxisX.Step = numberOfSkipYears;
					break;
				case 1:
					daysInPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 1) * 3;
					// Integer truncation: 31 months gives 10 quarters, so a part quarter at the
					// end is dropped.
					_numberOfPoints = (int)(numberOfMonthsToDisplay / 3);
					cfxCapex.AxisX.Title.Text = "Quarters";
					cfxCapex.AxisX.Step = 4 * numberOfSkipYears;//interval between years = 4
					break;
				case 2:
					daysInPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 1);
					_numberOfPoints = (int)numberOfMonthsToDisplay;
					cfxCapex.AxisX.Title.Text = "Months";
					cfxCapex.AxisX.Step = 12 * numberOfSkipYears;//interval between years = 12
					break;
			}

			// One slot more than the data series, for the cumulative line that SetCumulativeCost
			// fills at index NumberInSeries().
			cfxCapex.OpenData(SoftwareFX.ChartFX.COD.Values, NumberInSeries() + 1, _numberOfPoints);			
					
			//populate series for each component
			foreach (Component component in _components)
			{
				int componentSeries;
				string name;
				//based on grouping get appropriate componentSeries and Name
				if (_graphGrouping == GraphGroup.ByType && component != null)
				{
					componentSeries = GetComponentSeries(component.ComponentType);
					name = RalnoTo.Questor.Domain.Project.QFieldDevProject.ComponentName(component.ComponentType);//ie caisson
				}
				else
				{
					componentSeries = GetComponentSeries(component.ID);
					name = component.Name;
				}

				// The legend is reassigned for every component of a shared series, always with the
				// same type name.
				cfxCapex.Series[componentSeries].Legend = name;

				// The colour scheme switches once the chart has more than 15 series.
				if (cfxCapex.NSeries > 15)
				{
					cfxCapex.Scheme = Scheme.CX;
				}
				else
				{
					cfxCapex.Scheme = Scheme.VC6;
				}

				//process component activity costs 
				foreach (Activity activity in component.Activities)
				{
					// Each point covers [start, end) days for one period. In non-calendar yearly
					// view with startDay = S, point 2 spans 2·year+S to 3·year+S. The activity's
					// cost there, in millions, is added with += so components sharing a series
					// accumulate.
					for (double point = 0; point < _numberOfPoints; point++)
					{
						//SOLUTION TO ALIGNING REVENUE AND PRODUCTION: store period start/end in days for both BOTH cashflow and production, rather than points.
						double periodStart;
						double periodEnd;
						if (_isCalendarView)
						{
							periodStart = point * daysInPeriod;
							periodEnd = (point+1) * daysInPeriod;
						}
						else
						{
							periodStart = point * daysInPeriod + startDay;
							periodEnd = (point+1) * daysInPeriod + startDay ;
						}
						double costPeriod = activity.CostPeriod(periodStart,periodEnd) / 1000000; 
	
						cfxCapex.Value[componentSeries, (int)point] += costPeriod; 
					}
				}
			}

			//project costs
			if (_projectCosts != null && _projectCosts.Length > 0)
			{
				SetProjectCosts(_numberOfPoints, daysInPeriod, startDay);
			}

			//calculate cumulative cost of prior components
			SetCumulativeCost(_numberOfPoints);

			cfxCapex.CloseData(SoftwareFX.ChartFX.COD.Values);
			
			// customise the X axis scale if dates are displayed
			if (_isCalendarView)
			{
				double year = _startYear;
				double period = 1;
				string label = "";
				int displayEvery = (int)cfxCapex.AxisX.Step;
				cfxCapex.AxisX.Min = 1;
				cfxCapex.AxisX.Label.Clear();
				double initialYear = _startYear;
				cfxCapex.AxisX.Position = SoftwareFX.ChartFX.AxisPosition.Near;
				cfxCapex.AxisX.LabelsFormat.Decimals = 0;// prevents axis labels displaying in scientific notation
				cfxCapex.AxisX.Style = (SoftwareFX.ChartFX.AxisStyle)512;
				cfxCapex.AxisX.Line.Color = Color.Black;
				cfxCapex.AxisX.Grid.Color = Color.Black;
				string[] periodLabel = new string[_numberOfPoints];

				for (int labelIndex=0; labelIndex < _numberOfPoints; labelIndex++)
				{
					// groupIndex is reused here to hold the period-view index, not the grouping.
					groupIndex = cmbGraphView.SelectedIndex;
					switch (groupIndex)
					{
						// Yearly
						case 0:
							cfxCapex.AxisX.CustomSteps = new double[]{1};
							cfxCapex.AxisX.FirstLabel = 1;
							label = Convert.ToString(year);
							periodLabel[labelIndex] = label;
							
							if ((Math.IEEERemainder(year,numberOfSkipYears)) == 0)
							{
								cfxCapex.AxisX.Label[labelIndex] = label;
							}
							year++;
							break;
						case 1:	
							// Quarterly
							cfxCapex.AxisX.CustomSteps = new double[]{4};
							cfxCapex.AxisX.FirstLabel = 4;
							label = Convert.ToString(year);
							periodLabel[labelIndex] = label + " Q" + period.ToString();
							
							if (period == 4)
							{
								year++;
								period = 0;
							}
							period++;

							if ((Math.IEEERemainder(year,numberOfSkipYears)) == 0)
							{
								cfxCapex.AxisX.Label[labelIndex] = label;
							}
							break;
						case 2:
							// Monthly
							cfxCapex.AxisX.CustomSteps = new double[]{12};
							cfxCapex.AxisX.FirstLabel = 12;
							label = Convert.ToString(year);
							periodLabel[labelIndex] = label + " M" + period.ToString();
							
							if (period == 12)
							{
								year++;
								period = 0;
							}
							period++;
							
							if ((Math.IEEERemainder(year,numberOfSkipYears)) == 0)
							{
								cfxCapex.AxisX.Label[labelIndex] = label;
							}
							break;
						default:
							break;
					}
				}
				// Kept for DisplayTabularBreakdown, which writes these labels into the header row.
				_periodLabel = periodLabel;
			}
			else
			{
				//sequential period numbering
				for ( int i =0; i < _numberOfPoints; i++)
				{
					cfxCapex.AxisX.Label[i] = Convert.ToString(i + 1);
				}
			}

			//pour data into tabular form
			DisplayTabularBreakdown();
		}
		#endregion

		#region SetProjectCosts
		/// <summary>
		/// Writes into the last data series, NumberInSeries() - 1, which NumberInSeries reserved
		/// for project costs. It uses the same period bounds as the component loop and sums
		/// CostPeriod over every schedule. The value is assigned, not added, and is not divided by
		/// 1,000,000 as component costs are.
		/// </summary>
		private void SetProjectCosts(int numberOfPoints, double daysInPeriod, double startOffset)
		{
			int lastSeries = NumberInSeries() - 1;
			cfxCapex.Series[lastSeries].Legend = "Project costs";

			for (int point = 0; point < numberOfPoints; point++)
			{
				double startDay;
				double endDay;
				if (_isCalendarView)
				{
					startDay = point * daysInPeriod;
					endDay = (point + 1) * daysInPeriod;
				}
				else
				{
					startDay = point * daysInPeriod + startOffset;
					endDay = (point + 1) * daysInPeriod + startOffset;
				}
				double costPeriod = _projectCosts.Sum(i => i.CostPeriod(startDay, endDay));

				cfxCapex.Value[lastSeries,point] = costPeriod;
			}
		}
		#endregion 

		#region SetCumulativeCost
		/// <summary>
		/// Keeps one running total across points, adding every data series at each point, and
		/// stores it in the series after the last data series. Each zero value is added first and
		/// then replaced with HiddenValue, so the mask never enters the total. Example: two series
		/// with point 0 = [1, 0] and point 1 = [2, 3] give cumulative values 1 and 6, and point 0
		/// of series 1 is hidden.
		/// </summary>
		private void SetCumulativeCost(int max)
		{
			double cumulativeCost = 0;//set for series
			int maxIndex = NumberInSeries();//index of the cumulative series follows the last data series
			
			for (int index = 0; index < max;  index++)
			{
				for (int seriesCount = 0; seriesCount < maxIndex;  seriesCount++)
				{
					cumulativeCost += cfxCapex.Value[seriesCount, index];

					//mask out each field point whose value is 0 
					if (cfxCapex.Value[seriesCount, index] == 0)
					{
						cfxCapex.Value[seriesCount, index] = HiddenValue;
					}
				}
				//fill in cumulative series, becomes point object in SeriesAttributes rows and columns are mixed up	
				cfxCapex.Value[maxIndex,index] = cumulativeCost;
			}			
		}
		#endregion 

		#region SetComponentType
		/// <summary>
		/// Called at the start of each rebuild; clearing first keeps the list from growing across
		/// view changes. By type, keys are ComponentType values with duplicates and nulls skipped.
		/// By component, keys are type + name + "§" + ID, so SortedList orders series by type, then
		/// name. A repeated key makes SortedList.Add throw.
		/// </summary>
		private void SetComponentType()
		{
			componentList.Clear();//i.e. re-entrant
			if (_graphGrouping == GraphGroup.ByType)
			{
				foreach (Component component in _components)
				{
					if (component != null)
					{
						if (!componentList.ContainsKey(component.ComponentType))
						{
							componentList.Add(component.ComponentType, component.ComponentType.ToString());
						}
					}
				}
			}
			else//group by component
			{
				foreach (Component component in _components)
				{
					string key = component.ComponentType.ToString() + component.Name + "§" + component.ID;
					componentList.Add(key, component.Name);
				}
			}
		}
		#endregion 

		#region GetComponentSeries
		/// <summary>
		/// Returns the key's zero-based position in sorted order, which is its series index, or -1
		/// when the type is not in the list.
		/// </summary>
		private int GetComponentSeries(RalnoTo.Questor.Domain.Component.ComponentType type)
		{
			int count = 0;

			foreach (DictionaryEntry entry in componentList)
			{
				if ((RalnoTo.Questor.Domain.Component.ComponentType) entry.Key == (RalnoTo.Questor.Domain.Component.ComponentType) type)
				{
					return count;
				}
				count++;
			}
			
			return -1;
		}

		/// <summary>
		/// The ID is the text after the last "§", so a "§" inside a component name does not break
		/// the match; keys with no "§" after the first character yield an empty ID.
		/// </summary>
		private int GetComponentSeries(string ID)
		{
			int count = 0;
			foreach (DictionaryEntry entry in componentList)
			{
				string key = (string)entry.Key;
				string componentID = string.Empty;
				if (key.IndexOf("§") > 0)
				{
					componentID = key.Substring(key.LastIndexOf("§")+1);
				}
				if (componentID == ID)
				{
					return count;
				}
				count++;
			}
			
			return -1;
		}
		#endregion 

		#region NumberInSeries
		/// <summary>
		/// Data series count: one per componentList entry, plus one when project costs exist. The
		/// cumulative line uses this value as its own index.
		/// </summary>
		private int NumberInSeries()
		{
			//determine the total series: list contains an entry for each series
			int total = componentList.Count;
			
			//add project costs series
			if (_projectCosts != null && _projectCosts.Length > 0)
			{
				total +=1;
			}
		
			return total;
		}
		#endregion 

		#region DoPrint, DoPrintPreview
		/// <summary>
		/// The report section receives the live chart and sheet, so it prints whatever the current
		/// view and grouping show; the document is disposed when the dialog closes.
		/// </summary>
		private void DoPrint()
		{
			if (ReportDocument.PrinterAvailable)
			{
				//Create instance of print document subclass:
				using (SchedulingReportDocument report = new SchedulingReportDocument(
					new ReportDocumentSection[]{ 
					new SchedulingCapexBreakdownReportSection(cfxCapex, fpCapexBreakdown)}))
				{
					report.DocumentName = "QUE$TOR Scheduling Report";

					//Show print dialog:
					report.ShowPrintDialog(this);
				}
			}
			else
			{
				MessageBox.Show(this,
					"There is currently no printer set up. Add a printer and try again.",
					System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Same report as DoPrint, shown in a preview dialog instead.
		/// </summary>
		private void DoPrintPreview()
		{
			if (ReportDocument.PrinterAvailable)
			{
				//Create instance of print document subclass:
				using (SchedulingReportDocument report = new SchedulingReportDocument(
					new ReportDocumentSection[]{ 
					new SchedulingCapexBreakdownReportSection(cfxCapex, fpCapexBreakdown)}))
				{
					//Create print preview
					report.DocumentName = "QUE$TOR Scheduling Report";
					report.ShowPrintPreviewDialog(this);
				}
			}
			else
			{
				MessageBox.Show(this,
					"There is currently no printer set up. Add a printer and try again.",
					System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion 

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. The sheet's ReferenceStyle is set twice, and the later A1Style
		/// assignment is the one that remains.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			SoftwareFX.ChartFX.TitleDockable titleDockable1 = new SoftwareFX.ChartFX.TitleDockable();
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CapexBreakdown));
			this.cfxCapex = new SoftwareFX.ChartFX.Chart();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.fpCapexBreakdown = new FarPoint.Win.Spread.FpSpread();
			this.capexSheet = new FarPoint.Win.Spread.SheetView();
			this.tbrMain = new System.Windows.Forms.ToolBar();
			this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
			this.tbnPrint = new System.Windows.Forms.ToolBarButton();
			this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
			this.tbnExportToExcel = new System.Windows.Forms.ToolBarButton();
			this.imgCS = new System.Windows.Forms.ImageList(this.components);
			this.ctxCopy = new System.Windows.Forms.ContextMenu();
			this.mnuCopyAsImage = new System.Windows.Forms.MenuItem();
			this.mnuCopyAsTabData = new System.Windows.Forms.MenuItem();
			this.mnuCopy = new System.Windows.Forms.MenuItem();
			this.cmbGraphView = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbGrouping = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlButtons.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpCapexBreakdown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.capexSheet)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.None;
			this.pnlButtons.Location = new System.Drawing.Point(0, 643);
			this.pnlButtons.Size = new System.Drawing.Size(784, 38);
			this.pnlButtons.TabIndex = 2;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(890, 8);
			this.cmdOK.Visible = false;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(969, 8);
			this.cmdCancel.Text = "Close";
			// 
			// cfxCapex
			// 
			this.cfxCapex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cfxCapex.AxisX.Title.Text = "Months";
			this.cfxCapex.AxisY.LabelsFormat.Decimals = 1;
			this.cfxCapex.AxisY.Title.Text = "Interval cost ($MM)";
			this.cfxCapex.ContextMenus = false;
			this.cfxCapex.Location = new System.Drawing.Point(8, 12);
			this.cfxCapex.Name = "cfxCapex";
			this.cfxCapex.NSeries = 4;
			this.cfxCapex.NValues = 8;
			this.cfxCapex.SerLegBox = true;
			this.cfxCapex.SerLegBoxObj.ToolBorder = SoftwareFX.ChartFX.ToolBorder.Flat3D;
			this.cfxCapex.Size = new System.Drawing.Size(772, 387);
			this.cfxCapex.Stacked = SoftwareFX.ChartFX.Stacked.Normal;
			this.cfxCapex.TabIndex = 0;
			titleDockable1.Text = "CAPEX breakdown ";
			this.cfxCapex.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] {
																				  titleDockable1});
			this.cfxCapex.MouseUp += new SoftwareFX.ChartFX.MouseEventHandlerX(this.cfxCapex_MouseUp);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.fpCapexBreakdown);
			this.groupBox1.Controls.Add(this.cfxCapex);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(4, 24);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(788, 619);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// fpCapexBreakdown
			// 
			this.fpCapexBreakdown.AccessibleDescription = "";
			this.fpCapexBreakdown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fpCapexBreakdown.BackColor = System.Drawing.SystemColors.Info;
			this.fpCapexBreakdown.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
			this.fpCapexBreakdown.FocusRenderer = defaultFocusIndicatorRenderer1;
			// 
			// 
			// 
			this.fpCapexBreakdown.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpCapexBreakdown.HorizontalScrollBar.Name = "";
			this.fpCapexBreakdown.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			this.fpCapexBreakdown.HorizontalScrollBar.TabIndex = 5;
			this.fpCapexBreakdown.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpCapexBreakdown.Location = new System.Drawing.Point(8, 403);
			this.fpCapexBreakdown.Name = "fpCapexBreakdown";
			this.fpCapexBreakdown.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
			this.fpCapexBreakdown.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpCapexBreakdown.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																						  this.capexSheet});
			this.fpCapexBreakdown.Size = new System.Drawing.Size(772, 210);
			this.fpCapexBreakdown.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpCapexBreakdown.TabIndex = 4;
			// 
			// 
			// 
			this.fpCapexBreakdown.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpCapexBreakdown.VerticalScrollBar.Name = "";
			this.fpCapexBreakdown.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			this.fpCapexBreakdown.VerticalScrollBar.TabIndex = 6;
			this.fpCapexBreakdown.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpCapexBreakdown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fpCapexBreakdown_MouseUp);
			// 
			// capexSheet
			// 
			this.capexSheet.Reset();
			this.capexSheet.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.capexSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.capexSheet.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.capexSheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.capexSheet.ColumnHeader.Visible = false;
			this.capexSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGoldenrodYellow);
			this.capexSheet.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.capexSheet.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.capexSheet.RowHeader.Visible = false;
			this.capexSheet.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.capexSheet.SheetCornerStyle.Parent = "CornerDefault";
			this.capexSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGoldenrodYellow);
			this.capexSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1Style;
			// 
			// tbrMain
			// 
			this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.tbnSep1,
																					   this.tbnPrint,
																					   this.tbnPrintPreview,
																					   this.tbnExportToExcel});
			this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
			this.tbrMain.DropDownArrows = true;
			this.tbrMain.ImageList = this.imgCS;
			this.tbrMain.Location = new System.Drawing.Point(0, 0);
			this.tbrMain.Name = "tbrMain";
			this.tbrMain.ShowToolTips = true;
			this.tbrMain.Size = new System.Drawing.Size(796, 28);
			this.tbrMain.TabIndex = 4;
			this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
			// 
			// tbnSep1
			// 
			this.tbnSep1.Name = "tbnSep1";
			this.tbnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbnPrint
			// 
			this.tbnPrint.ImageIndex = 0;
			this.tbnPrint.Name = "tbnPrint";
			this.tbnPrint.Tag = "Print";
			this.tbnPrint.ToolTipText = "Print the CAPEX breakdown graph and table";
			// 
			// tbnPrintPreview
			// 
			this.tbnPrintPreview.ImageIndex = 1;
			this.tbnPrintPreview.Name = "tbnPrintPreview";
			this.tbnPrintPreview.Tag = "PrintPreview";
			this.tbnPrintPreview.ToolTipText = "Display a print preview of the CAPEX breakdown graph and table";
			// 
			// tbnExportToExcel
			// 
			this.tbnExportToExcel.ImageIndex = 2;
			this.tbnExportToExcel.Name = "tbnExportToExcel";
			this.tbnExportToExcel.Tag = "ExportToExcel";
			this.tbnExportToExcel.ToolTipText = "Export table to excel";
			// 
			// imgCS
			// 
			this.imgCS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCS.ImageStream")));
			this.imgCS.TransparentColor = System.Drawing.Color.Magenta;
			this.imgCS.Images.SetKeyName(0, "");
			this.imgCS.Images.SetKeyName(1, "");
			this.imgCS.Images.SetKeyName(2, "");
			// 
			// ctxCopy
			// 
			this.ctxCopy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuCopyAsImage,
																					this.mnuCopyAsTabData,
																					this.mnuCopy});
			// 
			// mnuCopyAsImage
			// 
			this.mnuCopyAsImage.Index = 0;
			this.mnuCopyAsImage.Text = "Copy as image";
			this.mnuCopyAsImage.Click += new System.EventHandler(this.mnuCopyAsImage_Click);
			// 
			// mnuCopyAsTabData
			// 
			this.mnuCopyAsTabData.Index = 1;
			this.mnuCopyAsTabData.Text = "Copy as tabular data";
			this.mnuCopyAsTabData.Click += new System.EventHandler(this.mnuCopyAsTabData_Click);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Index = 2;
			this.mnuCopy.Text = "Copy";
			this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
			// 
			// cmbGraphView
			// 
			this.cmbGraphView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGraphView.Items.AddRange(new object[] {
															  "Yearly",
															  "Quarterly",
															  "Monthly"});
			this.cmbGraphView.Location = new System.Drawing.Point(162, 4);
			this.cmbGraphView.Name = "cmbGraphView";
			this.cmbGraphView.Size = new System.Drawing.Size(128, 21);
			this.cmbGraphView.TabIndex = 1;
			this.cmbGraphView.SelectedIndexChanged += new System.EventHandler(this.cmbGraphView_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(88, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 16);
			this.label1.TabIndex = 7;
			this.label1.Text = "Period view:";
			// 
			// cmbGrouping
			// 
			this.cmbGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrouping.Items.AddRange(new object[] {
															 "By type",
															 "By component"});
			this.cmbGrouping.Location = new System.Drawing.Point(405, 4);
			this.cmbGrouping.Name = "cmbGrouping";
			this.cmbGrouping.Size = new System.Drawing.Size(128, 21);
			this.cmbGrouping.TabIndex = 3;
			this.cmbGrouping.SelectedIndexChanged += new System.EventHandler(this.cmbGrouping_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(295, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(117, 16);
			this.label2.TabIndex = 9;
			this.label2.Text = "Component grouping:";
			// 
			// CapexBreakdown
			// 
			this.AcceptButton = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.ClientSize = new System.Drawing.Size(796, 681);
			this.ControlBox = false;
			this.Controls.Add(this.cmbGrouping);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbGraphView);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbrMain);
			this.Controls.Add(this.groupBox1);
			this.MinimizeBox = false;
			this.Name = "CapexBreakdown";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CAPEX breakdown";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.tbrMain, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cmbGraphView, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cmbGrouping, 0);
			this.pnlButtons.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpCapexBreakdown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.capexSheet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Dispatches on the Tag strings set in InitializeComponent: "Print", "PrintPreview" and
		/// "ExportToExcel".
		/// </summary>
		private void tbrMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(e.Button.Tag.ToString())
			{
				case "Print":
					DoPrint();
					break;

				case "PrintPreview":
					DoPrintPreview();
					break;

				case "ExportToExcel":

					string sFileName = "";
					sFileName = _projectName;
					sFileName = System.IO.Path.Combine(UserData.GetOtherDataFolder(), sFileName + " - CAPEX breakdown.xls");


					using (SaveFileDialog saveFileDialog = new SaveFileDialog())
					{
						saveFileDialog.Filter="Microsoft Excel Workbook|*.xls";
						saveFileDialog.RestoreDirectory=true;
						saveFileDialog.InitialDirectory = UserData.GetOtherDataFolder();
						saveFileDialog.FileName = sFileName;
						saveFileDialog.Title="Export to Microsoft Excel workbook";
						if(saveFileDialog.ShowDialog()==DialogResult.OK)
						{
							string dataFile=saveFileDialog.FileName;	
							if(dataFile!=string.Empty)
							{
								string sDirectory = dataFile;
								// The folder is remembered only when a backslash occurs after
								// index 1. For example, "C:\a.xls" has one at index 2, so "C:" is
								// stored.
								if (sDirectory.LastIndexOf(@"\") > 1)
								{
									sDirectory = sDirectory.Substring(0, sDirectory.LastIndexOf(@"\"));
									UserData.SetOtherDataFolder(sDirectory);
								}

								// These settings change the dialog's own sheet and stay in effect
								// after the export.
								fpCapexBreakdown.Sheets[0].ColumnHeaderVisible=false;
								fpCapexBreakdown.Sheets[0].RowHeaderVisible=false;
								fpCapexBreakdown.Sheets[0].VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
								fpCapexBreakdown.Sheets[0].HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
								fpCapexBreakdown.Sheets[0].PrintInfo.ShowColumnHeader  = PrintHeader.UseSpreadDefault; 
								fpCapexBreakdown.Sheets[0].PrintInfo.ShowRowHeader  = PrintHeader.UseSpreadDefault; 
								fpCapexBreakdown.Sheets[0].PrintInfo.ShowGrid=false;
								fpCapexBreakdown.Sheets[0].PrintInfo.Orientation  = FarPoint.Win.Spread.PrintOrientation.Landscape;
								fpCapexBreakdown.Sheets[0].PrintInfo.RepeatColStart=0;
								fpCapexBreakdown.Sheets[0].PrintInfo.RepeatColEnd=1;
								// About 20 period columns per page width, rounded up: 45 columns
								// gives (45 - 2) / 20 = 2.15, so 3 pages wide.
								int iSmartWidth = Maths.RoundUp((fpCapexBreakdown.Sheets[0].Columns.Count - 2) / 20d);
								fpCapexBreakdown.Sheets[0].PrintInfo.SmartPrintPagesWide = iSmartWidth;
								fpCapexBreakdown.Sheets[0].PrintInfo.SmartPrintPagesTall = 10;   
								fpCapexBreakdown.Sheets[0].PrintInfo.UseSmartPrint = true;
							
								// Moves the active cell to the top-left before saving.
								fpCapexBreakdown.Sheets[0].SetActiveCell(0, 0);
				
								try
								{
									// A failed save shows the exception message and leaves the
									// handler; nothing is retried.
									fpCapexBreakdown.SaveExcel(dataFile);
								}
								catch(Exception ex)
								{
									MessageBox.Show(this,"Unable to save export file." + Environment.NewLine + "  (" +
										ex.Message + ")", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}

							}
						}
					}
					break;
			}
		}

		#region Event handlers
		/// <summary>
		/// Every view change rebuilds the chart and table in full, with a wait cursor during the
		/// rebuild.
		/// </summary>
		private void cmbGraphView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			CreateBreakdown();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Skipped while the constructor sets the initial grouping, because the view selection has
		/// already built the chart.
		/// </summary>
		private void cmbGrouping_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!_ignoreMe)
			{
				Cursor.Current = Cursors.WaitCursor;
				CreateBreakdown();
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion 

		#region Copy event handlers
		/// <summary>
		/// Puts the chart image on the clipboard, matching the "Copy as image" menu text.
		/// </summary>
		private void mnuCopyAsImage_Click(object sender, System.EventArgs e)
		{
			cfxCapex.Export(SoftwareFX.ChartFX.FileFormat.ImageClipboard);
		}

		/// <summary>
		/// Exports the chart data as tab-delimited text for the "Copy as tabular data" item.
		/// </summary>
		private void mnuCopyAsTabData_Click(object sender, System.EventArgs e)
		{
			cfxCapex.Export(SoftwareFX.ChartFX.FileFormat.TabDelimited);
		}

		/// <summary>
		/// One context menu serves both controls; a right-click on the chart shows only the two
		/// chart copy items.
		/// </summary>
		private void cfxCapex_MouseUp(object sender, SoftwareFX.ChartFX.MouseEventArgsX e)
		{
			if (e.Button == MouseButtons.Right)
			{
				mnuCopyAsImage.Visible = true;
				mnuCopyAsTabData.Visible = true;
				mnuCopy.Visible = false;
				ctxCopy.Show(cfxCapex, new System.Drawing.Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Copies from the active sheet, which is capexSheet, the only sheet added in
		/// InitializeComponent.
		/// </summary>
		private void mnuCopy_Click(object sender, System.EventArgs e)
		{
			fpCapexBreakdown.ActiveSheet.ClipboardCopy();
		}

		/// <summary>
		/// A right-click on the table shows only the plain Copy item, which copies from the sheet.
		/// </summary>
		private void fpCapexBreakdown_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				mnuCopyAsImage.Visible = false;
				mnuCopyAsTabData.Visible = false;
				mnuCopy.Visible = true;
				ctxCopy.Show(fpCapexBreakdown, new System.Drawing.Point(e.X, e.Y));
			}
		}
		#endregion 
	}
}
