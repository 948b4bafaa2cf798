/*
 * Shows and edits one HeatExchanger in a modal dialog. The constructor uses HxType to choose which
 * input controls are visible and binds them to the exchanger's properties. RefreshListView then
 * fills the results list from the same property set. Each edit or unlock reruns the exchanger's
 * own calculation, rebuilds the result rows and refreshes the inputs, so the list and the controls
 * show the recalculated values. The three HxType cases in the constructor and in RefreshListView
 * must be kept in step, because both throw on any other type.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Detail screen for heat exchangers.
	/// </summary>
	public partial class frmHeatExchangerDetail : frmQValueSubComponentBase
	{
		#region Static methods

		/// <summary>
		/// Builds the form for hx, shows it modally over Parent and returns the button result; the
		/// using block disposes the form once it closes.
		/// </summary>
		public static DialogResult Display( Form Parent , HeatExchanger hx )
		{
			using ( var dialog = new frmHeatExchangerDetail( hx ) )
			{
				return dialog.ShowDialog( Parent );
			}
		}

		#endregion

		#region Private fields

		/// <summary>
		/// The exchanger being edited; every property binding, calculation and result row reads
		/// from it.
		/// </summary>
		private readonly HeatExchanger	_hx;

		#endregion

		#region Constructors

		/// <summary>
		/// Private so callers go through Display. It passes hx to the base form, which the Apply
		/// handler later uses as _subComponent.
		/// </summary>
		private frmHeatExchangerDetail( HeatExchanger hx )
			: base( hx )
		{
			InitializeComponent();

			// This must be set before the switch below and RefreshListView, both of which read
			// _hx.
			_hx = hx;

			// Convenient to have a copy of the properties:
			QProperties properties = _hx.Properties;

			// All heat exchanger types have both tubeside and shellside pass selections, then adjust the display
			// some more for the different heat exchanger types:
			qvaltxtMediumTemperatureOut.Visible = true;
			// These visibility defaults are turned off below for types that lack a control.
			qvalcboTubesidePasses.Visible = true;
			qvalcboShellsidePasses.Visible = true;

			// Binds the inputs to type-specific property keys; all three types share P_t for
			// design pressure.
			switch ( _hx.HxType )
			{
			// Fin-fan units have no outlet temperature or shellside passes, and the results are
			// shown per unit.
			case HeatExchanger.HeatExchangerType.FinFan:
				qvaltxtMediumTemperatureIn.QValue = properties[ "ACHETin_s" ];
				qvaltxtMediumTemperatureIn.Caption = "Air inlet temperature";
				qvaltxtMediumTemperatureOut.Visible = false;
				qvaltxtPressureDesign.QValue = properties[ "P_t" ];

				ListDictionary airCooledSupportedPasses = ConvertPassesToListDictionary( hx.NumTubesidePassesAvailable );
				qvalcboTubesidePasses.Items = airCooledSupportedPasses;
				qvalcboTubesidePasses.QValue = properties[ "ACHENpt" ];

				// Clearing QValue as well as hiding the control keeps it unbound to any property.
				qvalcboShellsidePasses.QValue = null;
				qvalcboShellsidePasses.Visible = false;

				grpResults.Text = "Results (per unit)";
				break;
			case HeatExchanger.HeatExchangerType.ShellAndTube:
				qvaltxtMediumTemperatureIn.QValue = properties[ "SATTin_s" ];
				qvaltxtMediumTemperatureOut.QValue = properties[ "SATTout_s" ];
				qvaltxtPressureDesign.QValue = properties[ "P_t" ];

				ListDictionary shellAndTubeSupportedTubesidePasses = ConvertPassesToListDictionary( hx.NumTubesidePassesAvailable );
				qvalcboTubesidePasses.Items = shellAndTubeSupportedTubesidePasses;
				qvalcboTubesidePasses.QValue = properties[ "SATNpt" ];

				ListDictionary shellAndTubeSupportedShellsidePasses = ConvertPassesToListDictionary( hx.NumShellsidePassesAvailable );
				qvalcboShellsidePasses.Items = shellAndTubeSupportedShellsidePasses;
				qvalcboShellsidePasses.QValue = properties[ "SATNps" ];

				grpResults.Text = "Results";
				break;
			// Plate-and-frame reuses the shell-and-tube temperature keys but has no pass
			// selections.
			case HeatExchanger.HeatExchangerType.PlateAndFrame:
				qvaltxtMediumTemperatureIn.QValue = properties[ "SATTin_s" ];
				qvaltxtMediumTemperatureOut.QValue = properties[ "SATTout_s" ];
				qvaltxtPressureDesign.QValue = properties[ "P_t" ];

				qvalcboTubesidePasses.QValue = null;
				qvalcboTubesidePasses.Visible = false;

				qvalcboShellsidePasses.QValue = null;
				qvalcboShellsidePasses.Visible = false;

				grpResults.Text = "Results";
				break;
			default:
				throw new ArgumentOutOfRangeException( "hxtype", _hx.HxType, "Unknown heat exchanger type." );
			}

			// Need to get all selections appropriate to the heat exchanger type, also need all the results too:
			RefreshListView();
		}

		/// <summary>
		/// Maps each pass count to its own text, e.g. {1, 2, 4} gives keys 1, 2, 4 with texts "1",
		/// "2", "4". A repeated count makes ListDictionary.Add throw an ArgumentException.
		/// </summary>
		private ListDictionary ConvertPassesToListDictionary( int[] passOptions )
		{
			ListDictionary listDictionary = new ListDictionary();

			foreach ( int i in passOptions )
			{
				listDictionary.Add( i, i.ToString() );
			}

			return listDictionary;
		}

		/// <summary>
		/// Runs only InitializeComponent and leaves _hx null, so handlers that read _hx cannot work
		/// on a form built this way.
		/// </summary>
		public frmHeatExchangerDetail()
		{
			InitializeComponent();
		}

		#endregion


		#region IDisposable stuff

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not during
			// finalization.
			if ( disposing )
				if ( components != null )
					components.Dispose();

			base.Dispose( disposing );
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Apply button just applies any changes to the subcomponent.
		/// </summary>
		private void cmdApply_Click( object sender , EventArgs e )
		{
			// Commits the pending edits to the heat exchanger held by the base form.
			_subComponent.ApplyChanges();
		}

		/// <summary>
		/// Called when all properties should be unlocked.
		/// </summary>
		protected override void OnUnlockAll()
		{
			// Unlocking can change computed values, so the result rows are rebuilt after the base
			// class handles the unlock.
			base.OnUnlockAll();

			RefreshListView();
		}

		#endregion

		/// <summary>
		/// Rebuilds every result row from the current property values; rows follow the order of the
		/// calls below.
		/// </summary>
		private void RefreshListView()
		{
			QProperties properties = _hx.Properties;

			// Clearing first stops repeated refreshes from piling up duplicate rows.
			lvwResults.Items.Clear();

			switch ( _hx.HxType )
			{
			case HeatExchanger.HeatExchangerType.FinFan:
				AddQValueToListView( "Number of units", properties[ "NoUnits" ] , null , lvwResults );
				AddQValueToListView( "Dry weight" , properties[ "Wt_d" ] , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Power required" , properties[ "Power" ] , _qprcFiveSigFig , lvwResults );
				break;
			case HeatExchanger.HeatExchangerType.ShellAndTube:
				AddQValueToListView( "Dry weight" , properties[ "Wt_d" ] , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Tube length" , properties[ "SATL" ] , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Shell internal diameter" , properties[ "Di_s" ] , _qprcFiveSigFig , lvwResults );
				// The duty shown is the share for one train, not the total Q_s.
				QValue shellDuty = CreateDutyPerTrain(properties["Q_s" ], properties[ "CapacityPerTrain" ] );
				AddQValueToListView( "Shell duty" , shellDuty , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Surface area" , properties[ "Area" ] , _qprcFiveSigFig , lvwResults );
				break;
			case HeatExchanger.HeatExchangerType.PlateAndFrame:
				AddQValueToListView( "Dry weight" , properties[ "Wt_d" ] , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Number of plates" , properties[ "PheNumberOfPlates" ] , null , lvwResults );
				AddQValueToListView( "Plate thickness" , properties[ "PhePlateThickness" ] , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Area per plate" , properties[ "PheAreaPerPlate" ] , _qprcFiveSigFig , lvwResults );
				QValue dutyPerTrain = CreateDutyPerTrain( properties[ "Q_s" ] , properties[ "CapacityPerTrain" ] );
				AddQValueToListView( "Duty" , dutyPerTrain , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Effective surface area" , properties[ "PheSurfaceArea" ] , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Length" , properties[ "PheLength" ] , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Width" , properties[ "PheWidth" ] , _qprcFiveSigFig , lvwResults );
				AddQValueToListView( "Height" , properties[ "PheHeight" ] , _qprcFiveSigFig , lvwResults );
				break;
			default:
				throw new ArgumentOutOfRangeException( "hxtype" , _hx.HxType , "Unknown heat exchanger type." );
			}
		}

		/// <summary>
		/// Shared five-significant-figure format; count results pass null instead and get the
		/// value's default formatting.
		/// </summary>
		private readonly static QPrecision _qprcFiveSigFig = new QPrecision( QPrecisionType.SignificantFigures , 5 );

		private void AddQValueToListView( string descriptor , QValue qValue , QPrecision qPrecision , ListView listView )
		{
			// Format of the value depends if we have precision specified or not:
			string qValueText;

			// A null precision selects QValue's default ToString.
			if ( null == qPrecision )
			{
				qValueText = qValue.ToString();
			}
			else
			{
				qValueText = qValue.ToString( qPrecision );
			}

			// Chuck the details into the list view:
			ListViewItem listViewItem = new ListViewItem( new string[] { descriptor , qValueText , qValue.QUnit.Abbr } );

			listView.Items.Add( listViewItem );
		}

		/// <summary>
		/// Returns a new, unbound property in the same unit as totalDuty. Its value is totalDuty
		/// multiplied by capacityPerTrain divided by 100; for example, 1000 kW at 50 % capacity
		/// gives 1000 × 0.5 = 500 kW.
		/// </summary>
		private QValue CreateDutyPerTrain( QValue totalDuty , QValue capacityPerTrain )
		{
			// Create the new unit:
			QValue dutyPerTrain = new QProperties().CreateProperty( "DutyPerTrain", totalDuty.Type, totalDuty.UnitCategoryID );
			dutyPerTrain.UnitID = totalDuty.UnitID;

			QUnitID unitID = totalDuty.QUnit.ID;

			// Get the values, and convert the capacity from a percentage (so we must divide by 100):
			double totalDutyValue = totalDuty.ToDouble( unitID );
			// Capacity is read as a dimensionless percentage, so 50 becomes 0.5.
			double capacityPerTrainValue = capacityPerTrain.ToDouble( QUnitID.Dimensionless_Dimensionless ) / 100.0;

			// Set the new duty value:
			dutyPerTrain.Parse( totalDutyValue * capacityPerTrainValue , unitID );

			return dutyPerTrain;
		}

		private void ValueChanged( object sender , EventArgs e )
		{
			QValueControl me = (QValueControl) sender;

			// An input with a critical status does not trigger a recalculation, so the results
			// keep their last values.
			if ( me.Status.Level != QValueStatusLevel.Critical )
			{
				// The calculation must run before the refresh so the rows show the new values.
				_hx.CalculateMeOnly();

				RefreshListView();

				// Allow control so it can also refresh its local values (e.g. if locked after a recalc then
				// all the other controls must update):
				qvalcntMain.RefreshValues( me );
			}
		}

		private void LockChanged( object sender , EventArgs e )
		{
			QValueControl me = (QValueControl) sender;

			// Only unlocking triggers a recalculation; locking a value leaves the results as they
			// are.
			if ( ! me.QValue.IsLocked )
			{
				_hx.CalculateMeOnly();

				RefreshListView();

				// Unlike ValueChanged, no source control is passed here.
				qvalcntMain.RefreshValues();
			}
		}
	}
}
