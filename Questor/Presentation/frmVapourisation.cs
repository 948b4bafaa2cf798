/*
 * A Windows Forms editor for a vapourisation sub-component, grouped into process, open rack,
 * submerged combustion, intermediate fluid and gas metering panels. Most values come from the
 * vapourisation's own properties. The air blower values come from the export gas component of its
 * gas compression, and the medium temperatures come from its heat exchanger. The constructor
 * builds the layout, places the command buttons and then binds the values. The Recalc button and
 * the submerged combustion and intermediate fluid checkboxes recalculate the vapourisation first,
 * then the dependent component, and finally rebind and refresh the controls so the new results
 * show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;

using Lng = RalnoTo.Questor.Lng;
using Component = RalnoTo.Questor.Domain.Component;
using Domain = RalnoTo.Questor.Domain;
using Core = RalnoTo.Questor.Core;
using Presentation = RalnoTo.Questor.Presentation;

namespace RalnoTo.Questor.Presentation
{
	public class frmVapourisation : frmQValueSubComponentBase
	{
		/// <summary>
		/// _Vapourisation and _VapourisationTE hold the same object: one type reaches its linked
		/// components, the other its property table.
		/// </summary>
		Lng.Vapourisation _Vapourisation;
		Component.IQTechnicalEngine _VapourisationTE;

		FixedGroupBox grpProcess;
		FixedGroupBox grpOpenRack;
		QValueTextBox qvaltxtOpenRackVapourisers;
		QValueTextBox qvaltxtOpenRackDesignDuty;
		QValueTextBox qvaltxtSubmergedCombustionVapourisers;
		QValueTextBox qvaltxtHeatExchangers;
		QValueTextBox qvaltxtSubmergedCombustionDesignDuty;
		QValueTextBox qvaltxtHeatExchangerDesignDuty;
		QValueTextBox qvaltxtGasExportFlowrate;
		FixedGroupBox grpGasMetering;
		QValueTextBox qvaltxtMeteringWeight;
		QValueTextBox qvaltxtMeteringCapacity;
		FixedGroupBox grpSubmergedCombustion;
		Label lblPercentOpenRack;
		Label lblPercentSubmergedCombustion;
		QValueCheckBox qvalchkGasMetering;
		Label lblPercentHeatExchanger;
		QValueCheckBox qvalchkOpenRack;
		QValueCheckBox qvalchkSubmergedCombustion;
		QValueCheckBox qvalchkIntermediateFluid;
		QValueComboBox qvalcboPrimaryMethod;
		FixedGroupBox grpSeawaterPumps;
		QValueTextBox qvaltxtPumpWeight;
		QValueTextBox qvaltxtDesignDutyPerPump;
		QValueTextBox qvaltxtNumberOfPumps;
		QValueTextBox qvaltxtTotalPumpPower;
		QValueTextBox qvaltxtPumpDifferentialPressure;
		QValueTextBox qvaltxtSeawaterFlowrate;
		FixedGroupBox grpIntakeStation;
		FixedGroupBox grpFuelGas;
		FixedGroupBox grpAirBlowers;
		QValueTextBox qvaltxtSubmergedCombustionWeight;
		QValueTextBox qvaltxtGasRequirement;
		QValueTextBox qvaltxtOpenRackWeight;
		QValueTextBox qvaltxtAirBlowerDesignQuantity;
		QValueTextBox qvaltxtAirBlowerDischargePressure;
		QValueTextBox qvaltxtAirBlowerSuctionPressure;
		QValueTextBox qvaltxtAirBlowerPower;
		QValueTextBox qvaltxtIntakeStationFilterWeight;
		QValueTextBox qvaltxtLngCapacity;
		private Button cmdRecalc;
        private Label label1;
		QValueTextBox qvaltxtAirBlowerWeight;
		QValueTextBox qvaltxtEchangerWeight;
		QValueTextBox qvaltxtHeatExMediumInletTemperature;
		QValueTextBox qvaltxtHeatExMediumOutletTemperature;
		FixedGroupBox grpIntermediateFluid;
		FixedGroupBox grpHeatingMedium;
		QValueTextBox qvaltxtHeatingMediumDuty;
		/// <summary> Required designer variable. </summary>
		private Container components = null;

		#region Constructor

		/// <summary>
		/// Builds the layout and places the buttons but binds no values, so both component fields
		/// stay null here.
		/// </summary>
		frmVapourisation()
		{
			InitializeComponent();

			PositionCommandButtons();
		}

		public frmVapourisation(
			Lng.Vapourisation SubComponent,
			Component.QFieldDevComponent Component
			)
			: base(SubComponent, Component)
		{
			InitializeComponent();

			_Vapourisation = SubComponent;
			_VapourisationTE = SubComponent;

			PositionCommandButtons();
			// Binding must follow the field assignments above, because InitializeQValueControls
			// reads both fields.
			InitializeQValueControls();

		}

		/// <summary>
		/// Lays out the buttons right to left from the form's right edge: Cancel sits 12 px in, and
		/// OK and Recalc each sit 6 px left of the previous one. For example, with Width 1014 and
		/// 75 px buttons, Cancel is at 927, OK at 846 and Recalc at 765. This overrides the fixed
		/// locations set in InitializeComponent.
		/// </summary>
		private void PositionCommandButtons()
		{
			cmdCancel.Left = Width - cmdCancel.Width - 12;
			cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
			cmdRecalc.Left = cmdOK.Left - cmdRecalc.Width - 6;
		}

		#endregion
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region InitializeQValueControls

		/// <summary>
		/// Runs at construction and again after every recalculation. Each call fetches the property
		/// objects afresh and reassigns every control's QValue.
		/// </summary>
		private void InitializeQValueControls()
		{
			// cache of the vapouriser and gascompressor properties
			Core.QProperties _VapouriserProperties = _VapourisationTE.Properties;
			Core.QProperties _GasCompressorProperties = null;
			Core.QProperties _HeatExMediumProperties;

			// Both the gas compression and its export gas component may be absent; either one
			// missing leaves the air blower properties null.
			if(_Vapourisation.GasCompression != null)
			{
				Component.QFieldDevComponent _ExportGasComponent = _Vapourisation.GasCompression.ExportGas();
				if(_ExportGasComponent != null)
				{
					_GasCompressorProperties = (_ExportGasComponent as Component.IQTechnicalEngine).Properties;
				}
			}

			_HeatExMediumProperties = null;
			// The heat exchanger is optional; when it is absent the medium temperature boxes are
			// cleared further down.
			if(_Vapourisation.HeatExchanger != null) _HeatExMediumProperties = (_Vapourisation.HeatExchanger as Component.IQTechnicalEngine).Properties;
 
			base.ComponentForSynchronisation = _Vapourisation;

			//  process
			qvalcboPrimaryMethod.Items = Lng.Vapourisation.UIRegasProcessTypeEN();
			qvalcboPrimaryMethod.UseEnumeration = true;
			qvalcboPrimaryMethod.QValue  = _VapouriserProperties.Items("RegasProcess");
			qvaltxtLngCapacity.QValue	 = _VapouriserProperties.Items("Capacity");
			qvaltxtGasExportFlowrate.QValue = _VapouriserProperties.Items("GasExportFlowrate");
			// The equivalent gas flowrate is displayed only; the user cannot edit it.
			qvaltxtGasExportFlowrate.ReadOnly = true;
			
			//  open rack
			qvalchkOpenRack.QValue = _VapouriserProperties.Items("OpenRackRequired");
			qvalchkSubmergedCombustion.QValue = _VapouriserProperties.Items("SubmergedCombustionRequired");
			qvalchkIntermediateFluid.QValue = _VapouriserProperties.Items("IntermediateFluidRequired");
			qvaltxtOpenRackVapourisers.QValue = _VapouriserProperties.Items("OpenRackNumberOfVapourisers");
			qvaltxtOpenRackDesignDuty.QValue = _VapouriserProperties.Items("OpenRackDesignDutyPerVapouriser");
			qvaltxtOpenRackWeight.QValue = _VapouriserProperties.Items("OpenRackWeight");

			//  seawater pumps
			qvaltxtSeawaterFlowrate.QValue = _VapouriserProperties.Items("SeawaterFlowrate");
			qvaltxtPumpDifferentialPressure.QValue = _VapouriserProperties.Items("SeawaterPumpDifferentialPressure");
			qvaltxtTotalPumpPower.QValue = _VapouriserProperties.Items("SeawaterTotalPumpPower");
			qvaltxtNumberOfPumps.QValue = _VapouriserProperties.Items("NumberOfSeawaterPumps");
			qvaltxtDesignDutyPerPump.QValue = _VapouriserProperties.Items("DesignDutyPerSeawaterPump");
			qvaltxtPumpWeight.QValue = _VapouriserProperties.Items("SeawaterPumpWeight");

			//  Intake station filter
			qvaltxtIntakeStationFilterWeight.QValue = _VapouriserProperties.Items("IntakeStationFilterWeight");

			//  submerged combustion
			qvaltxtSubmergedCombustionVapourisers.QValue = _VapouriserProperties.Items("SubmergedCombustionNumberOfVapourisers");
			qvaltxtSubmergedCombustionDesignDuty.QValue	= _VapouriserProperties.Items("SubmergedCombustionDesignDutyPerVapouriser");
			qvaltxtSubmergedCombustionWeight.QValue = _VapouriserProperties.Items("SubmergedCombustionWeight");
			
			//  fuel gas
			qvaltxtGasRequirement.QValue = _VapouriserProperties.Items("SubmergedCombustionFuelGasRequirement");
               
			//  air blowers
			if (_GasCompressorProperties != null)
			{
				qvaltxtAirBlowerDesignQuantity.QValue = _GasCompressorProperties.Items("DesignQuantity");
				qvaltxtAirBlowerSuctionPressure.QValue = _GasCompressorProperties.Items("ExportGasSuctionPressure");
				qvaltxtAirBlowerDischargePressure.QValue = _GasCompressorProperties.Items("DischargePressure");
				qvaltxtAirBlowerPower.QValue = _GasCompressorProperties.Items("Power");
				qvaltxtAirBlowerWeight.QValue = _GasCompressorProperties.Items("CompressorWeight");
			}
			else
			{
				// Setting null on a rebind removes values left over from an earlier binding after
				// the compressor component disappears.
				qvaltxtAirBlowerDesignQuantity.QValue = null;
				qvaltxtAirBlowerSuctionPressure.QValue = null;
				qvaltxtAirBlowerDischargePressure.QValue = null;
				qvaltxtAirBlowerPower.QValue = null;
				qvaltxtAirBlowerWeight.QValue = null;
			}

			//  intermediate fluid
			qvaltxtHeatExchangers.QValue = _VapouriserProperties.Items("NumberOfHeatExchangers");
			qvaltxtHeatExchangerDesignDuty.QValue = _VapouriserProperties.Items("DesignDutyPerHeatExchanger");
			if (_HeatExMediumProperties != null)
			{
				// These two values are read through the indexer rather than Items(...).
				qvaltxtHeatExMediumInletTemperature.QValue = _HeatExMediumProperties["SATTin_s"];
				qvaltxtHeatExMediumOutletTemperature.QValue = _HeatExMediumProperties["SATTout_s"];
			}
			else
			{
				qvaltxtHeatExMediumInletTemperature.QValue = null;
				qvaltxtHeatExMediumOutletTemperature.QValue = null;
			}

			qvaltxtEchangerWeight.QValue = _VapouriserProperties.Items("HeatExchangerWeight");
			qvaltxtHeatingMediumDuty.QValue = _VapouriserProperties.Items("HeatingMediumRequirementDuty");

			//  Gas metering
			qvalchkGasMetering.QValue = _VapouriserProperties.Items("GasMetering");
			qvaltxtMeteringCapacity.QValue = _VapouriserProperties.Items("GasMeteringCapacity");
			qvaltxtMeteringWeight.QValue = _VapouriserProperties.Items("GasMeteringWeight");
		}

		#endregion

		/// <summary>
		/// Recalculates only the gas compression component, not its neighbours. The rebind and
		/// refresh run even when there is no gas compression, so the blower boxes are cleared.
		/// </summary>
		private void RecalulateGasCompression()
		{
			if(_Vapourisation.GasCompression != null)
			{
				_Vapourisation.GasCompression.CalculateMeOnly();
			}
			// Refresh
			InitializeQValueControls();
			this.RefreshControls();
		}

		/// <summary>
		/// Same pattern as RecalulateGasCompression, applied to the heat exchanger that supplies
		/// the medium temperatures.
		/// </summary>
		private void RecalculateHeatExchangers()
		{
			if(_Vapourisation.HeatExchanger!=null)
			{
				_Vapourisation.HeatExchanger.CalculateMeOnly();
			}
			// Refresh
			InitializeQValueControls();
			this.RefreshControls();
		}

        /// <summary>
        /// Creates and nests the group boxes and value controls, hooks the Recalc and checkbox
        /// events, and suspends layout until every child is added. It must run before
        /// PositionCommandButtons, which reads the button and form widths set here.
        /// </summary>
        private void InitializeComponent()
        {
			this.grpProcess = new FixedGroupBox();
            this.qvaltxtLngCapacity = new QValueTextBox();
			this.qvalcboPrimaryMethod = new QValueComboBox();
			this.qvaltxtGasExportFlowrate = new QValueTextBox();
			this.grpOpenRack = new FixedGroupBox();
			this.grpIntakeStation = new FixedGroupBox();
			this.qvaltxtIntakeStationFilterWeight = new QValueTextBox();
			this.grpSeawaterPumps = new FixedGroupBox();
			this.label1 = new Label();
			this.qvaltxtPumpWeight = new QValueTextBox();
			this.qvaltxtDesignDutyPerPump = new QValueTextBox();
			this.qvaltxtNumberOfPumps = new QValueTextBox();
			this.qvaltxtTotalPumpPower = new QValueTextBox();
			this.qvaltxtPumpDifferentialPressure = new QValueTextBox();
			this.qvaltxtSeawaterFlowrate = new QValueTextBox();
			this.qvalchkOpenRack = new QValueCheckBox();
			this.lblPercentOpenRack = new Label();
			this.qvaltxtOpenRackDesignDuty = new QValueTextBox();
			this.qvaltxtOpenRackVapourisers = new QValueTextBox();
			this.qvaltxtOpenRackWeight = new QValueTextBox();
			this.grpIntermediateFluid = new FixedGroupBox();
			this.grpHeatingMedium = new FixedGroupBox();
			this.qvaltxtHeatingMediumDuty = new QValueTextBox();
			this.qvaltxtHeatExMediumOutletTemperature = new QValueTextBox();
			this.qvaltxtHeatExMediumInletTemperature = new QValueTextBox();
			this.qvaltxtEchangerWeight = new QValueTextBox();
			this.qvalchkIntermediateFluid = new QValueCheckBox();
			this.lblPercentHeatExchanger = new Label();
			this.qvaltxtHeatExchangerDesignDuty = new QValueTextBox();
			this.qvaltxtHeatExchangers = new QValueTextBox();
			this.grpSubmergedCombustion = new FixedGroupBox();
            this.qvaltxtSubmergedCombustionWeight = new QValueTextBox();
			this.grpAirBlowers = new FixedGroupBox();
			this.qvaltxtAirBlowerWeight = new QValueTextBox();
			this.qvaltxtAirBlowerPower = new QValueTextBox();
			this.qvaltxtAirBlowerDischargePressure = new QValueTextBox();
			this.qvaltxtAirBlowerSuctionPressure = new QValueTextBox();
			this.qvaltxtAirBlowerDesignQuantity = new QValueTextBox();
			this.grpFuelGas = new FixedGroupBox();
			this.qvaltxtGasRequirement = new QValueTextBox();
			this.qvalchkSubmergedCombustion = new QValueCheckBox();
			this.lblPercentSubmergedCombustion = new Label();
			this.qvaltxtSubmergedCombustionDesignDuty = new QValueTextBox();
			this.qvaltxtSubmergedCombustionVapourisers = new QValueTextBox();
			this.grpGasMetering = new FixedGroupBox();
			this.qvalchkGasMetering = new QValueCheckBox();
			this.qvaltxtMeteringWeight = new QValueTextBox();
			this.qvaltxtMeteringCapacity = new QValueTextBox();
			this.cmdRecalc = new Button();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpProcess.SuspendLayout();
			this.grpOpenRack.SuspendLayout();
			this.grpIntakeStation.SuspendLayout();
			this.grpSeawaterPumps.SuspendLayout();
			this.grpIntermediateFluid.SuspendLayout();
			this.grpHeatingMedium.SuspendLayout();
			this.grpSubmergedCombustion.SuspendLayout();
			this.grpAirBlowers.SuspendLayout();
			this.grpFuelGas.SuspendLayout();
			this.grpGasMetering.SuspendLayout();
            // 
            // qvalcntMain
            // 
			this.qvalcntMain.Controls.Add(this.grpGasMetering);
			this.qvalcntMain.Controls.Add(this.grpSubmergedCombustion);
			this.qvalcntMain.Controls.Add(this.grpIntermediateFluid);
			this.qvalcntMain.Controls.Add(this.grpOpenRack);
			this.qvalcntMain.Controls.Add(this.grpProcess);
            this.qvalcntMain.Name = "qvalcntMain";
			this.qvalcntMain.Size = new System.Drawing.Size(1006, 458);
            // 
            // pnlButtons
            // 
			this.pnlButtons.Controls.Add(this.cmdRecalc);
			this.pnlButtons.Location = new System.Drawing.Point(0, 458);
            this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(1006, 38);
            this.pnlButtons.TabIndex = 1;
            this.pnlButtons.Controls.SetChildIndex(this.cmdRecalc, 0);
			this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
			this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            // 
            // cmdOK
			this.cmdOK.Location = new System.Drawing.Point(1328, 8);
			this.cmdOK.Name = "cmdOK";
            // 
            // cmdCancel
			this.cmdCancel.Location = new System.Drawing.Point(1408, 8);
			this.cmdCancel.Name = "cmdCancel";
            // 
            // grpProcess
            // 
			this.grpProcess.Controls.Add(this.qvaltxtLngCapacity);
			this.grpProcess.Controls.Add(this.qvalcboPrimaryMethod);
			this.grpProcess.Controls.Add(this.qvaltxtGasExportFlowrate);
			this.grpProcess.FlatStyle = FlatStyle.System;
			this.grpProcess.Location = new System.Drawing.Point(8, 12);
			this.grpProcess.Name = "grpProcess";
			this.grpProcess.Size = new System.Drawing.Size(656, 80);
			this.grpProcess.TabIndex = 0;
			this.grpProcess.TabStop = false;
			this.grpProcess.Text = "Process";
			// 
			// qvaltxtLngCapacity
			// 
			this.qvaltxtLngCapacity.Caption = "LNG flowrate";
			this.qvaltxtLngCapacity.Location = new System.Drawing.Point(352, 24);
			this.qvaltxtLngCapacity.Margin1 = 130;
			this.qvaltxtLngCapacity.Margin2 = 205;
			this.qvaltxtLngCapacity.Name = "qvaltxtLngCapacity";
			this.qvaltxtLngCapacity.QValue = null;
			this.qvaltxtLngCapacity.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtLngCapacity.TabIndex = 2;
			this.qvaltxtLngCapacity.TabStop = false;
            // 
            // qvalcboPrimaryMethod
            // 
			this.qvalcboPrimaryMethod.Caption = "Primary vapouriser";
			this.qvalcboPrimaryMethod.Location = new System.Drawing.Point(16, 24);
			this.qvalcboPrimaryMethod.Margin1 = 130;
			this.qvalcboPrimaryMethod.Margin2 = 296;
			this.qvalcboPrimaryMethod.Name = "qvalcboPrimaryMethod";
			this.qvalcboPrimaryMethod.QValue = null;
			this.qvalcboPrimaryMethod.Size = new System.Drawing.Size(336, 24);
			this.qvalcboPrimaryMethod.TabIndex = 1;
			this.qvalcboPrimaryMethod.UseEnumeration = false;
			// 
			// qvaltxtGasExportFlowrate
			// 
			this.qvaltxtGasExportFlowrate.Caption = "Equivalent gas flowrate";
			this.qvaltxtGasExportFlowrate.Location = new System.Drawing.Point(352, 48);
			this.qvaltxtGasExportFlowrate.Margin1 = 130;
			this.qvaltxtGasExportFlowrate.Margin2 = 205;
			this.qvaltxtGasExportFlowrate.Name = "qvaltxtGasExportFlowrate";
			this.qvaltxtGasExportFlowrate.QValue = null;
			this.qvaltxtGasExportFlowrate.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtGasExportFlowrate.TabIndex = 3;
			this.qvaltxtGasExportFlowrate.TabStop = false;
			// 
			// grpOpenRack
			// 
			this.grpOpenRack.Controls.Add(this.grpIntakeStation);
			this.grpOpenRack.Controls.Add(this.grpSeawaterPumps);
			this.grpOpenRack.Controls.Add(this.qvalchkOpenRack);
			this.grpOpenRack.Controls.Add(this.lblPercentOpenRack);
			this.grpOpenRack.Controls.Add(this.qvaltxtOpenRackDesignDuty);
			this.grpOpenRack.Controls.Add(this.qvaltxtOpenRackVapourisers);
			this.grpOpenRack.Controls.Add(this.qvaltxtOpenRackWeight);
			this.grpOpenRack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpOpenRack.Location = new System.Drawing.Point(8, 100);
			this.grpOpenRack.Name = "grpOpenRack";
			this.grpOpenRack.Size = new System.Drawing.Size(328, 348);
			this.grpOpenRack.TabIndex = 4;
			this.grpOpenRack.TabStop = false;
			this.grpOpenRack.Text = "Open rack";
			// 
			// grpIntakeStation
			// 
			this.grpIntakeStation.Controls.Add(this.qvaltxtIntakeStationFilterWeight);
			this.grpIntakeStation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpIntakeStation.Location = new System.Drawing.Point(8, 280);
			this.grpIntakeStation.Name = "grpIntakeStation";
			this.grpIntakeStation.Size = new System.Drawing.Size(312, 56);
			this.grpIntakeStation.TabIndex = 16;
			this.grpIntakeStation.TabStop = false;
			this.grpIntakeStation.Text = "Filter station";
			// 
			// qvaltxtIntakeStationFilterWeight
			// 
			this.qvaltxtIntakeStationFilterWeight.Caption = "Filter weight";
			this.qvaltxtIntakeStationFilterWeight.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtIntakeStationFilterWeight.Margin1 = 130;
			this.qvaltxtIntakeStationFilterWeight.Margin2 = 205;
			this.qvaltxtIntakeStationFilterWeight.Name = "qvaltxtIntakeStationFilterWeight";
			this.qvaltxtIntakeStationFilterWeight.QValue = null;
			this.qvaltxtIntakeStationFilterWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtIntakeStationFilterWeight.TabIndex = 17;
			this.qvaltxtIntakeStationFilterWeight.TabStop = false;
			// 
			// grpSeawaterPumps
			// 
			this.grpSeawaterPumps.Controls.Add(this.label1);
			this.grpSeawaterPumps.Controls.Add(this.qvaltxtPumpWeight);
			this.grpSeawaterPumps.Controls.Add(this.qvaltxtDesignDutyPerPump);
			this.grpSeawaterPumps.Controls.Add(this.qvaltxtNumberOfPumps);
			this.grpSeawaterPumps.Controls.Add(this.qvaltxtTotalPumpPower);
			this.grpSeawaterPumps.Controls.Add(this.qvaltxtPumpDifferentialPressure);
			this.grpSeawaterPumps.Controls.Add(this.qvaltxtSeawaterFlowrate);
			this.grpSeawaterPumps.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpSeawaterPumps.Location = new System.Drawing.Point(8, 96);
			this.grpSeawaterPumps.Name = "grpSeawaterPumps";
			this.grpSeawaterPumps.Size = new System.Drawing.Size(312, 176);
			this.grpSeawaterPumps.TabIndex = 9;
			this.grpSeawaterPumps.TabStop = false;
			this.grpSeawaterPumps.Text = "Seawater pumps";
			// 
            // label1
            // 
			this.label1.Location = new System.Drawing.Point(214, 120);
            this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 16);
			this.label1.TabIndex = 16;
			this.label1.Text = "%";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// qvaltxtPumpWeight
			// 
			this.qvaltxtPumpWeight.Caption = "Pump weight";
			this.qvaltxtPumpWeight.Location = new System.Drawing.Point(8, 144);
			this.qvaltxtPumpWeight.Margin1 = 130;
			this.qvaltxtPumpWeight.Margin2 = 205;
			this.qvaltxtPumpWeight.Name = "qvaltxtPumpWeight";
			this.qvaltxtPumpWeight.QValue = null;
			this.qvaltxtPumpWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtPumpWeight.TabIndex = 15;
			this.qvaltxtPumpWeight.TabStop = false;
			// 
			// qvaltxtDesignDutyPerPump
			// 
			this.qvaltxtDesignDutyPerPump.Caption = "Design duty / pump";
			this.qvaltxtDesignDutyPerPump.Location = new System.Drawing.Point(8, 120);
			this.qvaltxtDesignDutyPerPump.Margin1 = 130;
			this.qvaltxtDesignDutyPerPump.Margin2 = 205;
			this.qvaltxtDesignDutyPerPump.Name = "qvaltxtDesignDutyPerPump";
			this.qvaltxtDesignDutyPerPump.QValue = null;
			this.qvaltxtDesignDutyPerPump.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtDesignDutyPerPump.TabIndex = 14;
			this.qvaltxtDesignDutyPerPump.TabStop = false;
			// 
			// qvaltxtNumberOfPumps
			// 
			this.qvaltxtNumberOfPumps.Caption = "Number of pumps";
			this.qvaltxtNumberOfPumps.Location = new System.Drawing.Point(8, 96);
			this.qvaltxtNumberOfPumps.Margin1 = 130;
			this.qvaltxtNumberOfPumps.Margin2 = 205;
			this.qvaltxtNumberOfPumps.Name = "qvaltxtNumberOfPumps";
			this.qvaltxtNumberOfPumps.QValue = null;
			this.qvaltxtNumberOfPumps.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtNumberOfPumps.TabIndex = 13;
			this.qvaltxtNumberOfPumps.TabStop = false;
			// 
			// qvaltxtTotalPumpPower
			// 
			this.qvaltxtTotalPumpPower.Caption = "Total pump power";
			this.qvaltxtTotalPumpPower.Location = new System.Drawing.Point(8, 72);
			this.qvaltxtTotalPumpPower.Margin1 = 130;
			this.qvaltxtTotalPumpPower.Margin2 = 205;
			this.qvaltxtTotalPumpPower.Name = "qvaltxtTotalPumpPower";
			this.qvaltxtTotalPumpPower.QValue = null;
			this.qvaltxtTotalPumpPower.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtTotalPumpPower.TabIndex = 12;
			this.qvaltxtTotalPumpPower.TabStop = false;
			// 
			// qvaltxtPumpDifferentialPressure
			// 
			this.qvaltxtPumpDifferentialPressure.Caption = "Pump differential pressure";
			this.qvaltxtPumpDifferentialPressure.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtPumpDifferentialPressure.Margin1 = 130;
			this.qvaltxtPumpDifferentialPressure.Margin2 = 205;
			this.qvaltxtPumpDifferentialPressure.Name = "qvaltxtPumpDifferentialPressure";
			this.qvaltxtPumpDifferentialPressure.QValue = null;
			this.qvaltxtPumpDifferentialPressure.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtPumpDifferentialPressure.TabIndex = 11;
			this.qvaltxtPumpDifferentialPressure.TabStop = false;
			// 
			// qvaltxtSeawaterFlowrate
			// 
			this.qvaltxtSeawaterFlowrate.Caption = "Seawater flowrate";
			this.qvaltxtSeawaterFlowrate.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtSeawaterFlowrate.Margin1 = 130;
			this.qvaltxtSeawaterFlowrate.Margin2 = 205;
			this.qvaltxtSeawaterFlowrate.Name = "qvaltxtSeawaterFlowrate";
			this.qvaltxtSeawaterFlowrate.QValue = null;
			this.qvaltxtSeawaterFlowrate.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtSeawaterFlowrate.TabIndex = 10;
			this.qvaltxtSeawaterFlowrate.TabStop = false;
			// 
			// qvalchkOpenRack
			// 
			this.qvalchkOpenRack.Caption = "";
			this.qvalchkOpenRack.Location = new System.Drawing.Point(128, 0);
			this.qvalchkOpenRack.Name = "qvalchkOpenRack";
			this.qvalchkOpenRack.QValue = null;
			this.qvalchkOpenRack.Size = new System.Drawing.Size(48, 16);
			this.qvalchkOpenRack.TabIndex = 5;
			// 
			// lblPercentOpenRack
			// 
			this.lblPercentOpenRack.Location = new System.Drawing.Point(222, 50);
			this.lblPercentOpenRack.Name = "lblPercentOpenRack";
			this.lblPercentOpenRack.Size = new System.Drawing.Size(16, 16);
			this.lblPercentOpenRack.TabIndex = 5;
			this.lblPercentOpenRack.Text = "%";
			this.lblPercentOpenRack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// qvaltxtOpenRackDesignDuty
			// 
			this.qvaltxtOpenRackDesignDuty.Caption = "Design duty / vapouriser";
			this.qvaltxtOpenRackDesignDuty.Location = new System.Drawing.Point(16, 48);
			this.qvaltxtOpenRackDesignDuty.Margin1 = 130;
			this.qvaltxtOpenRackDesignDuty.Margin2 = 205;
			this.qvaltxtOpenRackDesignDuty.Name = "qvaltxtOpenRackDesignDuty";
			this.qvaltxtOpenRackDesignDuty.QValue = null;
			this.qvaltxtOpenRackDesignDuty.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtOpenRackDesignDuty.TabIndex = 7;
			this.qvaltxtOpenRackDesignDuty.TabStop = false;
			// 
			// qvaltxtOpenRackVapourisers
			// 
			this.qvaltxtOpenRackVapourisers.Caption = "Number of vapourisers";
			this.qvaltxtOpenRackVapourisers.Location = new System.Drawing.Point(16, 24);
			this.qvaltxtOpenRackVapourisers.Margin1 = 130;
			this.qvaltxtOpenRackVapourisers.Margin2 = 205;
			this.qvaltxtOpenRackVapourisers.Name = "qvaltxtOpenRackVapourisers";
			this.qvaltxtOpenRackVapourisers.QValue = null;
			this.qvaltxtOpenRackVapourisers.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtOpenRackVapourisers.TabIndex = 6;
			this.qvaltxtOpenRackVapourisers.TabStop = false;
			// 
			// qvaltxtOpenRackWeight
			// 
			this.qvaltxtOpenRackWeight.Caption = "Total vapouriser weight";
			this.qvaltxtOpenRackWeight.Location = new System.Drawing.Point(16, 72);
			this.qvaltxtOpenRackWeight.Margin1 = 130;
			this.qvaltxtOpenRackWeight.Margin2 = 205;
			this.qvaltxtOpenRackWeight.Name = "qvaltxtOpenRackWeight";
			this.qvaltxtOpenRackWeight.QValue = null;
			this.qvaltxtOpenRackWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtOpenRackWeight.TabIndex = 8;
			this.qvaltxtOpenRackWeight.TabStop = false;
			// 
			// grpIntermediateFluid
			// 
			this.grpIntermediateFluid.Controls.Add(this.grpHeatingMedium);
			this.grpIntermediateFluid.Controls.Add(this.qvaltxtHeatExMediumOutletTemperature);
			this.grpIntermediateFluid.Controls.Add(this.qvaltxtHeatExMediumInletTemperature);
			this.grpIntermediateFluid.Controls.Add(this.qvaltxtEchangerWeight);
			this.grpIntermediateFluid.Controls.Add(this.qvalchkIntermediateFluid);
			this.grpIntermediateFluid.Controls.Add(this.lblPercentHeatExchanger);
			this.grpIntermediateFluid.Controls.Add(this.qvaltxtHeatExchangerDesignDuty);
			this.grpIntermediateFluid.Controls.Add(this.qvaltxtHeatExchangers);
			this.grpIntermediateFluid.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpIntermediateFluid.Location = new System.Drawing.Point(672, 96);
			this.grpIntermediateFluid.Name = "grpIntermediateFluid";
			this.grpIntermediateFluid.Size = new System.Drawing.Size(328, 352);
			this.grpIntermediateFluid.TabIndex = 36;
			this.grpIntermediateFluid.TabStop = false;
			this.grpIntermediateFluid.Text = "Intermediate fluid";
			// 
			// grpHeatingMedium
			// 
			this.grpHeatingMedium.Controls.Add(this.qvaltxtHeatingMediumDuty);
			this.grpHeatingMedium.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpHeatingMedium.Location = new System.Drawing.Point(8, 152);
			this.grpHeatingMedium.Name = "grpHeatingMedium";
			this.grpHeatingMedium.Size = new System.Drawing.Size(312, 56);
			this.grpHeatingMedium.TabIndex = 43;
			this.grpHeatingMedium.TabStop = false;
			this.grpHeatingMedium.Text = "Heating medium";
			// 
			// qvaltxtHeatingMediumDuty
			// 
			this.qvaltxtHeatingMediumDuty.Caption = "Duty";
			this.qvaltxtHeatingMediumDuty.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtHeatingMediumDuty.Margin1 = 150;
			this.qvaltxtHeatingMediumDuty.Margin2 = 225;
			this.qvaltxtHeatingMediumDuty.Name = "qvaltxtHeatingMediumDuty";
			this.qvaltxtHeatingMediumDuty.QValue = null;
			this.qvaltxtHeatingMediumDuty.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtHeatingMediumDuty.TabIndex = 44;
			this.qvaltxtHeatingMediumDuty.TabStop = false;
			// 
			// qvaltxtHeatExMediumOutletTemperature
			// 
			this.qvaltxtHeatExMediumOutletTemperature.Caption = "Medium outlet temperature";
			this.qvaltxtHeatExMediumOutletTemperature.Location = new System.Drawing.Point(16, 96);
			this.qvaltxtHeatExMediumOutletTemperature.Margin1 = 150;
			this.qvaltxtHeatExMediumOutletTemperature.Margin2 = 225;
			this.qvaltxtHeatExMediumOutletTemperature.Name = "qvaltxtHeatExMediumOutletTemperature";
			this.qvaltxtHeatExMediumOutletTemperature.QValue = null;
			this.qvaltxtHeatExMediumOutletTemperature.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtHeatExMediumOutletTemperature.TabIndex = 41;
			this.qvaltxtHeatExMediumOutletTemperature.TabStop = false;
			// 
			// qvaltxtHeatExMediumInletTemperature
			// 
			this.qvaltxtHeatExMediumInletTemperature.Caption = "Medium inlet temperature";
			this.qvaltxtHeatExMediumInletTemperature.Location = new System.Drawing.Point(16, 72);
			this.qvaltxtHeatExMediumInletTemperature.Margin1 = 150;
			this.qvaltxtHeatExMediumInletTemperature.Margin2 = 225;
			this.qvaltxtHeatExMediumInletTemperature.Name = "qvaltxtHeatExMediumInletTemperature";
			this.qvaltxtHeatExMediumInletTemperature.QValue = null;
			this.qvaltxtHeatExMediumInletTemperature.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtHeatExMediumInletTemperature.TabIndex = 40;
			this.qvaltxtHeatExMediumInletTemperature.TabStop = false;
			// 
			// qvaltxtEchangerWeight
			// 
			this.qvaltxtEchangerWeight.Caption = "Total exchanger weight";
			this.qvaltxtEchangerWeight.Location = new System.Drawing.Point(16, 120);
			this.qvaltxtEchangerWeight.Margin1 = 150;
			this.qvaltxtEchangerWeight.Margin2 = 225;
			this.qvaltxtEchangerWeight.Name = "qvaltxtEchangerWeight";
			this.qvaltxtEchangerWeight.QValue = null;
			this.qvaltxtEchangerWeight.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtEchangerWeight.TabIndex = 42;
			this.qvaltxtEchangerWeight.TabStop = false;
			// 
			// qvalchkIntermediateFluid
			// 
			this.qvalchkIntermediateFluid.Caption = "";
			this.qvalchkIntermediateFluid.Location = new System.Drawing.Point(128, 0);
			this.qvalchkIntermediateFluid.Name = "qvalchkIntermediateFluid";
			this.qvalchkIntermediateFluid.QValue = null;
			this.qvalchkIntermediateFluid.Size = new System.Drawing.Size(48, 16);
			this.qvalchkIntermediateFluid.TabIndex = 37;
			this.qvalchkIntermediateFluid.ValueChanged += new Presentation.QValueControls.ValueChangedEventHandler(qvalchkIntermediateFluid_ValueChanged);
			// 
			// lblPercentHeatExchanger
			// 
			this.lblPercentHeatExchanger.Location = new System.Drawing.Point(242, 50);
			this.lblPercentHeatExchanger.Name = "lblPercentHeatExchanger";
			this.lblPercentHeatExchanger.Size = new System.Drawing.Size(16, 16);
			this.lblPercentHeatExchanger.TabIndex = 7;
			this.lblPercentHeatExchanger.Text = "%";
			this.lblPercentHeatExchanger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// qvaltxtHeatExchangerDesignDuty
			// 
			this.qvaltxtHeatExchangerDesignDuty.Caption = "Design duty / heat exchanger";
			this.qvaltxtHeatExchangerDesignDuty.Location = new System.Drawing.Point(16, 48);
			this.qvaltxtHeatExchangerDesignDuty.Margin1 = 150;
			this.qvaltxtHeatExchangerDesignDuty.Margin2 = 225;
			this.qvaltxtHeatExchangerDesignDuty.Name = "qvaltxtHeatExchangerDesignDuty";
			this.qvaltxtHeatExchangerDesignDuty.QValue = null;
			this.qvaltxtHeatExchangerDesignDuty.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtHeatExchangerDesignDuty.TabIndex = 39;
			this.qvaltxtHeatExchangerDesignDuty.TabStop = false;
			// 
			// qvaltxtHeatExchangers
			// 
			this.qvaltxtHeatExchangers.Caption = "Number of heat exchangers";
			this.qvaltxtHeatExchangers.Location = new System.Drawing.Point(16, 24);
			this.qvaltxtHeatExchangers.Margin1 = 150;
			this.qvaltxtHeatExchangers.Margin2 = 225;
			this.qvaltxtHeatExchangers.Name = "qvaltxtHeatExchangers";
			this.qvaltxtHeatExchangers.QValue = null;
			this.qvaltxtHeatExchangers.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtHeatExchangers.TabIndex = 38;
			this.qvaltxtHeatExchangers.TabStop = false;
			// 
			// grpSubmergedCombustion
			// 
			this.grpSubmergedCombustion.Controls.Add(this.qvaltxtSubmergedCombustionWeight);
			this.grpSubmergedCombustion.Controls.Add(this.grpAirBlowers);
			this.grpSubmergedCombustion.Controls.Add(this.grpFuelGas);
			this.grpSubmergedCombustion.Controls.Add(this.qvalchkSubmergedCombustion);
			this.grpSubmergedCombustion.Controls.Add(this.lblPercentSubmergedCombustion);
			this.grpSubmergedCombustion.Controls.Add(this.qvaltxtSubmergedCombustionDesignDuty);
			this.grpSubmergedCombustion.Controls.Add(this.qvaltxtSubmergedCombustionVapourisers);
			this.grpSubmergedCombustion.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpSubmergedCombustion.Location = new System.Drawing.Point(344, 100);
			this.grpSubmergedCombustion.Name = "grpSubmergedCombustion";
			this.grpSubmergedCombustion.Size = new System.Drawing.Size(320, 348);
			this.grpSubmergedCombustion.TabIndex = 18;
			this.grpSubmergedCombustion.TabStop = false;
			this.grpSubmergedCombustion.Text = "Submerged combustion";
			// 
			// qvaltxtSubmergedCombustionWeight
			// 
			this.qvaltxtSubmergedCombustionWeight.Caption = "Total vapouriser weight";
			this.qvaltxtSubmergedCombustionWeight.Location = new System.Drawing.Point(16, 72);
			this.qvaltxtSubmergedCombustionWeight.Margin1 = 130;
			this.qvaltxtSubmergedCombustionWeight.Margin2 = 205;
			this.qvaltxtSubmergedCombustionWeight.Name = "qvaltxtSubmergedCombustionWeight";
			this.qvaltxtSubmergedCombustionWeight.QValue = null;
			this.qvaltxtSubmergedCombustionWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtSubmergedCombustionWeight.TabIndex = 22;
			this.qvaltxtSubmergedCombustionWeight.TabStop = false;
			// 
			// grpAirBlowers
			// 
			this.grpAirBlowers.Controls.Add(this.qvaltxtAirBlowerWeight);
			this.grpAirBlowers.Controls.Add(this.qvaltxtAirBlowerPower);
			this.grpAirBlowers.Controls.Add(this.qvaltxtAirBlowerDischargePressure);
			this.grpAirBlowers.Controls.Add(this.qvaltxtAirBlowerSuctionPressure);
			this.grpAirBlowers.Controls.Add(this.qvaltxtAirBlowerDesignQuantity);
			this.grpAirBlowers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpAirBlowers.Location = new System.Drawing.Point(8, 160);
			this.grpAirBlowers.Name = "grpAirBlowers";
			this.grpAirBlowers.Size = new System.Drawing.Size(304, 152);
			this.grpAirBlowers.TabIndex = 25;
			this.grpAirBlowers.TabStop = false;
			this.grpAirBlowers.Text = "Air blowers";
			// 
			// qvaltxtAirBlowerWeight
			// 
			this.qvaltxtAirBlowerWeight.Caption = "Total blower weight";
			this.qvaltxtAirBlowerWeight.Location = new System.Drawing.Point(8, 120);
			this.qvaltxtAirBlowerWeight.Margin1 = 130;
			this.qvaltxtAirBlowerWeight.Margin2 = 205;
			this.qvaltxtAirBlowerWeight.Name = "qvaltxtAirBlowerWeight";
			this.qvaltxtAirBlowerWeight.QValue = null;
			this.qvaltxtAirBlowerWeight.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtAirBlowerWeight.TabIndex = 30;
			this.qvaltxtAirBlowerWeight.TabStop = false;
			// 
			// qvaltxtAirBlowerPower
			// 
			this.qvaltxtAirBlowerPower.Caption = "Power";
			this.qvaltxtAirBlowerPower.Location = new System.Drawing.Point(8, 96);
			this.qvaltxtAirBlowerPower.Margin1 = 130;
			this.qvaltxtAirBlowerPower.Margin2 = 205;
			this.qvaltxtAirBlowerPower.Name = "qvaltxtAirBlowerPower";
			this.qvaltxtAirBlowerPower.QValue = null;
			this.qvaltxtAirBlowerPower.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtAirBlowerPower.TabIndex = 29;
			this.qvaltxtAirBlowerPower.TabStop = false;
			// 
			// qvaltxtAirBlowerDischargePressure
			// 
			this.qvaltxtAirBlowerDischargePressure.Caption = "Discharge pressure";
			this.qvaltxtAirBlowerDischargePressure.Location = new System.Drawing.Point(8, 72);
			this.qvaltxtAirBlowerDischargePressure.Margin1 = 130;
			this.qvaltxtAirBlowerDischargePressure.Margin2 = 205;
			this.qvaltxtAirBlowerDischargePressure.Name = "qvaltxtAirBlowerDischargePressure";
			this.qvaltxtAirBlowerDischargePressure.QValue = null;
			this.qvaltxtAirBlowerDischargePressure.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtAirBlowerDischargePressure.TabIndex = 28;
			this.qvaltxtAirBlowerDischargePressure.TabStop = false;
			// 
			// qvaltxtAirBlowerSuctionPressure
			// 
			this.qvaltxtAirBlowerSuctionPressure.Caption = "Suction pressure";
			this.qvaltxtAirBlowerSuctionPressure.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtAirBlowerSuctionPressure.Margin1 = 130;
			this.qvaltxtAirBlowerSuctionPressure.Margin2 = 205;
			this.qvaltxtAirBlowerSuctionPressure.Name = "qvaltxtAirBlowerSuctionPressure";
			this.qvaltxtAirBlowerSuctionPressure.QValue = null;
			this.qvaltxtAirBlowerSuctionPressure.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtAirBlowerSuctionPressure.TabIndex = 27;
			this.qvaltxtAirBlowerSuctionPressure.TabStop = false;
			// 
			// qvaltxtAirBlowerDesignQuantity
			// 
			this.qvaltxtAirBlowerDesignQuantity.Caption = "Design quantity";
			this.qvaltxtAirBlowerDesignQuantity.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtAirBlowerDesignQuantity.Margin1 = 130;
			this.qvaltxtAirBlowerDesignQuantity.Margin2 = 205;
			this.qvaltxtAirBlowerDesignQuantity.Name = "qvaltxtAirBlowerDesignQuantity";
			this.qvaltxtAirBlowerDesignQuantity.QValue = null;
			this.qvaltxtAirBlowerDesignQuantity.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtAirBlowerDesignQuantity.TabIndex = 26;
			this.qvaltxtAirBlowerDesignQuantity.TabStop = false;
			// 
			// grpFuelGas
			// 
			this.grpFuelGas.Controls.Add(this.qvaltxtGasRequirement);
			this.grpFuelGas.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFuelGas.Location = new System.Drawing.Point(8, 96);
			this.grpFuelGas.Name = "grpFuelGas";
			this.grpFuelGas.Size = new System.Drawing.Size(304, 56);
			this.grpFuelGas.TabIndex = 23;
			this.grpFuelGas.TabStop = false;
			this.grpFuelGas.Text = "Fuel gas";
			// 
			// qvaltxtGasRequirement
			// 
			this.qvaltxtGasRequirement.Caption = "Gas requirement";
			this.qvaltxtGasRequirement.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtGasRequirement.Margin1 = 130;
			this.qvaltxtGasRequirement.Margin2 = 205;
			this.qvaltxtGasRequirement.Name = "qvaltxtGasRequirement";
			this.qvaltxtGasRequirement.QValue = null;
			this.qvaltxtGasRequirement.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtGasRequirement.TabIndex = 24;
			this.qvaltxtGasRequirement.TabStop = false;
			// 
			// qvalchkSubmergedCombustion
			// 
			this.qvalchkSubmergedCombustion.Caption = "";
			this.qvalchkSubmergedCombustion.Location = new System.Drawing.Point(128, 0);
			this.qvalchkSubmergedCombustion.Name = "qvalchkSubmergedCombustion";
			this.qvalchkSubmergedCombustion.QValue = null;
			this.qvalchkSubmergedCombustion.Size = new System.Drawing.Size(48, 16);
			this.qvalchkSubmergedCombustion.TabIndex = 19;
			this.qvalchkSubmergedCombustion.ValueChanged += new Presentation.QValueControls.ValueChangedEventHandler(qvalchkSubmergedCombustion_ValueChanged);
			// 
			// lblPercentSubmergedCombustion
			// 
			this.lblPercentSubmergedCombustion.Location = new System.Drawing.Point(222, 48);
			this.lblPercentSubmergedCombustion.Name = "lblPercentSubmergedCombustion";
			this.lblPercentSubmergedCombustion.Size = new System.Drawing.Size(16, 16);
			this.lblPercentSubmergedCombustion.TabIndex = 6;
			this.lblPercentSubmergedCombustion.Text = "%";
			this.lblPercentSubmergedCombustion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// qvaltxtSubmergedCombustionDesignDuty
			// 
			this.qvaltxtSubmergedCombustionDesignDuty.Caption = "Design duty / vapouriser";
			this.qvaltxtSubmergedCombustionDesignDuty.Location = new System.Drawing.Point(16, 48);
			this.qvaltxtSubmergedCombustionDesignDuty.Margin1 = 130;
			this.qvaltxtSubmergedCombustionDesignDuty.Margin2 = 205;
			this.qvaltxtSubmergedCombustionDesignDuty.Name = "qvaltxtSubmergedCombustionDesignDuty";
			this.qvaltxtSubmergedCombustionDesignDuty.QValue = null;
			this.qvaltxtSubmergedCombustionDesignDuty.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtSubmergedCombustionDesignDuty.TabIndex = 21;
			this.qvaltxtSubmergedCombustionDesignDuty.TabStop = false;
			// 
			// qvaltxtSubmergedCombustionVapourisers
			// 
			this.qvaltxtSubmergedCombustionVapourisers.Caption = "Number of vapourisers";
			this.qvaltxtSubmergedCombustionVapourisers.Location = new System.Drawing.Point(16, 24);
			this.qvaltxtSubmergedCombustionVapourisers.Margin1 = 130;
			this.qvaltxtSubmergedCombustionVapourisers.Margin2 = 205;
			this.qvaltxtSubmergedCombustionVapourisers.Name = "qvaltxtSubmergedCombustionVapourisers";
			this.qvaltxtSubmergedCombustionVapourisers.QValue = null;
			this.qvaltxtSubmergedCombustionVapourisers.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtSubmergedCombustionVapourisers.TabIndex = 20;
			this.qvaltxtSubmergedCombustionVapourisers.TabStop = false;
			// 
			// grpGasMetering
			// 
			this.grpGasMetering.Controls.Add(this.qvalchkGasMetering);
			this.grpGasMetering.Controls.Add(this.qvaltxtMeteringWeight);
			this.grpGasMetering.Controls.Add(this.qvaltxtMeteringCapacity);
			this.grpGasMetering.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGasMetering.Location = new System.Drawing.Point(672, 12);
			this.grpGasMetering.Name = "grpGasMetering";
			this.grpGasMetering.Size = new System.Drawing.Size(328, 80);
			this.grpGasMetering.TabIndex = 32;
			this.grpGasMetering.TabStop = false;
			this.grpGasMetering.Text = "Gas metering";
			// 
			// qvalchkGasMetering
			// 
			this.qvalchkGasMetering.Caption = "";
			this.qvalchkGasMetering.Location = new System.Drawing.Point(128, 0);
			this.qvalchkGasMetering.Name = "qvalchkGasMetering";
			this.qvalchkGasMetering.QValue = null;
			this.qvalchkGasMetering.Size = new System.Drawing.Size(48, 16);
			this.qvalchkGasMetering.TabIndex = 33;
			// 
			// qvaltxtMeteringWeight
			// 
			this.qvaltxtMeteringWeight.Caption = "Metering weight";
			this.qvaltxtMeteringWeight.Location = new System.Drawing.Point(16, 48);
			this.qvaltxtMeteringWeight.Margin1 = 150;
			this.qvaltxtMeteringWeight.Margin2 = 225;
			this.qvaltxtMeteringWeight.Name = "qvaltxtMeteringWeight";
			this.qvaltxtMeteringWeight.QValue = null;
			this.qvaltxtMeteringWeight.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtMeteringWeight.TabIndex = 35;
			this.qvaltxtMeteringWeight.TabStop = false;
			// 
			// qvaltxtMeteringCapacity
			// 
			this.qvaltxtMeteringCapacity.Caption = "Metering capacity";
			this.qvaltxtMeteringCapacity.Location = new System.Drawing.Point(16, 24);
			this.qvaltxtMeteringCapacity.Margin1 = 150;
			this.qvaltxtMeteringCapacity.Margin2 = 225;
			this.qvaltxtMeteringCapacity.Name = "qvaltxtMeteringCapacity";
			this.qvaltxtMeteringCapacity.QValue = null;
			this.qvaltxtMeteringCapacity.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtMeteringCapacity.TabIndex = 34;
			this.qvaltxtMeteringCapacity.TabStop = false;
			// 
			// cmdRecalc
			// 
			this.cmdRecalc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdRecalc.Location = new System.Drawing.Point(760, 8);
			this.cmdRecalc.Name = "cmdRecalc";
			this.cmdRecalc.TabIndex = 2;
			this.cmdRecalc.Text = "Recalc";
			this.cmdRecalc.Click += new System.EventHandler(this.cmdRecalc_Click);
			// 
			// frmVapourisation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1006, 496);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "frmVapourisation";
			this.Text = "Vapourisation";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpProcess.ResumeLayout(false);
			this.grpOpenRack.ResumeLayout(false);
			this.grpIntakeStation.ResumeLayout(false);
			this.grpSeawaterPumps.ResumeLayout(false);
			this.grpIntermediateFluid.ResumeLayout(false);
			this.grpHeatingMedium.ResumeLayout(false);
			this.grpSubmergedCombustion.ResumeLayout(false);
			this.grpAirBlowers.ResumeLayout(false);
			this.grpFuelGas.ResumeLayout(false);
			this.grpGasMetering.ResumeLayout(false);
        }

		private void cmdRecalc_Click(object sender, EventArgs e)
		{
			// The vapourisation is recalculated first so that the gas compression and heat
			// exchanger then compute from its new results.
			_Vapourisation.CalculateMeOnly();

			RecalulateGasCompression();
			// Each recalculation step rebinds and refreshes on its own, so a Recalc rebinds the
			// controls twice.
			RecalculateHeatExchangers();
		}

		private void qvalchkSubmergedCombustion_ValueChanged(object sender, EventArgs e)
		{
			// Toggling submerged combustion recalculates the vapourisation and then only the gas
			// compression side, which feeds the air blower group.
			_Vapourisation.CalculateMeOnly();

			RecalulateGasCompression();
		}

		private void qvalchkIntermediateFluid_ValueChanged(object sender, EventArgs e)
		{
			// Toggling intermediate fluid recalculates the vapourisation and then only the heat
			// exchanger, which feeds the medium temperatures.
			_Vapourisation.CalculateMeOnly();

			RecalculateHeatExchangers();
		}
	}
}
