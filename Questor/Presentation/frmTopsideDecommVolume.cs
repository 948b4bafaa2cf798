/*
 * Shows a dialog for the hazardous volumes of a topside decommissioning subcomponent: one arrival
 * pressure, sixteen equipment-area volumes and five material volumes. The public constructor first
 * builds the layout, then stores the subcomponent and binds each text box to a named entry in the
 * engine's property bag, and finally places the OK and Cancel buttons and sets the help topic. The
 * base form receives both the subcomponent and its parent topside.
 */
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// qvalcntMain, pnlButtons, cmdOK and cmdCancel are not declared here and come from the base
	/// form.
	/// </summary>
	public class frmTopsideDecommVolume : CoreUI.frmQValueDecommSubComponentBase
	{
		#region members

		private readonly Domain.Component.TopsideDecommVolume _decommVolume;
		private readonly Domain.Component.IQDecommTechnicalEngine _decommVolumeTE;

		#endregion

		/// <summary>
		/// Equipment rows are 24 pixels apart, so each box sits at y = 16 + 24 × TabIndex; the last
		/// row, at 376, ends at 400 inside the 406-pixel group.
		/// </summary>
		private System.Windows.Forms.GroupBox grpEquipment;
		private QValueControls.QValueTextBox qvaltxtUtilities;
		private QValueControls.QValueTextBox qvaltxtQuarters;
		private QValueControls.QValueTextBox qvaltxtDrilling;
		private QValueControls.QValueTextBox qvaltxtWaterInjection;
		private QValueControls.QValueTextBox qvaltxtGasCompressionInjLift;
		private QValueControls.QValueTextBox qvaltxtGasCompression;
		private QValueControls.QValueTextBox qvaltxtGasProcessing;
		private QValueControls.QValueTextBox qvaltxtOilExport;
		private QValueControls.QValueTextBox qvaltxtOilProcessing;
		private QValueControls.QValueTextBox qvaltxtWellhead;
		/// <summary>
		/// The group starts at y 472, just below the Equipment group (62 + 406 = 468), and its five
		/// rows run from 16 to 112.
		/// </summary>
		private System.Windows.Forms.GroupBox grpMaterials;
		private QValueControls.QValueTextBox qvaltxtInstruments;
		private QValueControls.QValueTextBox qvaltxtPiping;
		private QValueControls.QValueTextBox qvaltxtOthers;
		private QValueControls.QValueTextBox qvaltxtElectricals;
		private QValueControls.QValueTextBox qvaltxtSteel;
		private QValueControls.QValueTextBox qvaltxtCommsControl;
		private QValueControls.QValueTextBox qvaltxtPower;
		private QValueControls.QValueTextBox qvaltxtFlare;
		private QValueControls.QValueTextBox qvaltxtElectricalBuildings;
		private QValueControls.QValueTextBox qvaltxtFacForSubsea;
		private QValueControls.QValueTextBox qvaltxtBlastWall;
		/// <summary>
		/// This group spans y 10 to 56, leaving a 6-pixel gap above the Equipment group at 62.
		/// </summary>
		private System.Windows.Forms.GroupBox grpArrivalPressure;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtArrivalPressure;

		private System.ComponentModel.Container components;
		/// <summary>
		/// Designer-only constructor; it leaves the subcomponent fields unset and binds no values,
		/// so the dialog is only usable through the public constructor.
		/// </summary>
		private frmTopsideDecommVolume()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		public frmTopsideDecommVolume(RalnoTo.Questor.Domain.Component.TopsideDecommVolume subComponent, RalnoTo.Questor.Domain.Component.Topside component)
			: base(subComponent, component)
		{
			// The text boxes must exist before InitializeQValueControls assigns their QValue.
			this.InitializeComponent();

			_decommVolume = subComponent;
			// The same subcomponent is held twice, once as TopsideDecommVolume and once as
			// IQDecommTechnicalEngine, because the property bag is read only through the engine
			// interface.
			_decommVolumeTE = subComponent;

			// Must run after both fields are assigned, since the bindings read _decommVolume and
			// _decommVolumeTE.
			this.InitializeQValueControls();

			// Lay out the buttons after InitializeComponent, so the designer positions are
			// overwritten: Cancel is right-aligned with the Equipment group (8 + 336 = 344) and OK
			// sits 8 pixels to its left.
			cmdCancel.Left = this.grpEquipment.Right - cmdCancel.Width;
			// This uses the Cancel position set on the previous line, so the two lines cannot be
			// swapped.
			cmdOK.Left = cmdCancel.Left - cmdOK.Width - 8;

			HelpTopic = SchematicHelp.TopsideDecommissioningHazVolumes;
		}

		/// <summary>
		/// The designer components container may be null when no designer components were created,
		/// hence the check.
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
			// The base is disposed on both the disposing and finalizer paths, after this form's
			// own container.
			base.Dispose(disposing);
		}

		#region windows initialiser

		private void InitializeQValueControls()
		{
			// Set before the QValues are bound, so the base form synchronises against this
			// subcomponent.
			ComponentForSynchronisation = _decommVolume;

			// The bag is fetched once and used for all 22 lookups, one for each text box.
			Core.QProperties prop = _decommVolumeTE.Properties;
			// Each key must match a property name in the engine's property bag exactly; a renamed
			// or mistyped key breaks the binding for that field.
			qvaltxtArrivalPressure.QValue = prop["ArrivalPressure"];
			// This box is captioned "Manifolding" in the layout, although its key says wellhead.
			qvaltxtWellhead.QValue = prop["WellheadVolume"];
			qvaltxtOilProcessing.QValue = prop["OilProcessingVolume"];
			qvaltxtOilExport.QValue = prop["OilExportVolume"];
			qvaltxtGasProcessing.QValue = prop["GasProcessingVolume"];
			qvaltxtGasCompression.QValue = prop["GasCompressionVolume"];
			qvaltxtGasCompressionInjLift.QValue = prop["GasCompressionInjLiftVolume"];
			qvaltxtWaterInjection.QValue = prop["WaterInjectionVolume"];
			qvaltxtCommsControl.QValue = prop["CommsControlVolume"];
			qvaltxtDrilling.QValue = prop["DrillingVolume"];
			qvaltxtQuarters.QValue = prop["QuartersVolume"];
			qvaltxtBlastWall.QValue = prop["BlastWallVolume"];
			qvaltxtUtilities.QValue = prop["UtilitiesVolume"];
			qvaltxtFlare.QValue = prop["FlareVolume"];
			qvaltxtPower.QValue = prop["PowerVolume"];
			qvaltxtFacForSubsea.QValue = prop["FacilitiesForSubseaVolume"];
			qvaltxtElectricalBuildings.QValue = prop["ElectricalBuildingsVolume"];

			// The material keys carry a "Mat" prefix, which keeps them apart from the
			// equipment-area volumes above.
			qvaltxtSteel.QValue = prop["MatSteelVolume"];
			qvaltxtPiping.QValue = prop["MatPipingVolume"];
			qvaltxtElectricals.QValue = prop["MatElecVolume"];
			qvaltxtInstruments.QValue = prop["MatInstrumentVolume"];
			qvaltxtOthers.QValue = prop["MatOthersVolume"];
		}

		/// <summary>
		/// Suspends layout on the base containers, the three groups and the form, adds and
		/// positions every control, then resumes without forcing an immediate relayout. The main
		/// container (350 × 625) sits above the 38-pixel button panel at y 625, giving the
		/// 663-pixel client height.
		/// </summary>
		void InitializeComponent()
		{
			this.grpEquipment = new System.Windows.Forms.GroupBox();
			this.qvaltxtElectricalBuildings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFacForSubsea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFlare = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtQuarters = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDrilling = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCommsControl = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtGasCompressionInjLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtGasProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOilExport = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOilProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWellhead = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBlastWall = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpMaterials = new System.Windows.Forms.GroupBox();
			this.qvaltxtInstruments = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPiping = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOthers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtElectricals = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSteel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpArrivalPressure = new System.Windows.Forms.GroupBox();
			this.qvaltxtArrivalPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpEquipment.SuspendLayout();
			this.grpMaterials.SuspendLayout();
			this.grpArrivalPressure.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpArrivalPressure);
			this.qvalcntMain.Controls.Add(this.grpMaterials);
			this.qvalcntMain.Controls.Add(this.grpEquipment);
			this.qvalcntMain.Size = new System.Drawing.Size(350, 625);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 625);
			this.pnlButtons.Size = new System.Drawing.Size(350, 38);
			this.pnlButtons.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(190, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(270, 8);
			// 
			// grpEquipment
			// 
			this.grpEquipment.Controls.Add(this.qvaltxtElectricalBuildings);
			this.grpEquipment.Controls.Add(this.qvaltxtFacForSubsea);
			this.grpEquipment.Controls.Add(this.qvaltxtFlare);
			this.grpEquipment.Controls.Add(this.qvaltxtPower);
			this.grpEquipment.Controls.Add(this.qvaltxtUtilities);
			this.grpEquipment.Controls.Add(this.qvaltxtQuarters);
			this.grpEquipment.Controls.Add(this.qvaltxtDrilling);
			this.grpEquipment.Controls.Add(this.qvaltxtCommsControl);
			this.grpEquipment.Controls.Add(this.qvaltxtWaterInjection);
			this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionInjLift);
			this.grpEquipment.Controls.Add(this.qvaltxtGasCompression);
			this.grpEquipment.Controls.Add(this.qvaltxtGasProcessing);
			this.grpEquipment.Controls.Add(this.qvaltxtOilExport);
			this.grpEquipment.Controls.Add(this.qvaltxtOilProcessing);
			this.grpEquipment.Controls.Add(this.qvaltxtWellhead);
			this.grpEquipment.Controls.Add(this.qvaltxtBlastWall);
			this.grpEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpEquipment.Location = new System.Drawing.Point(8, 62);
			this.grpEquipment.Name = "grpEquipment";
			this.grpEquipment.Size = new System.Drawing.Size(336, 406);
			this.grpEquipment.TabIndex = 1;
			this.grpEquipment.TabStop = false;
			this.grpEquipment.Text = "Equipment";
			// 
			// qvaltxtElectricalBuildings
			// 
			this.qvaltxtElectricalBuildings.Caption = "Electrical buildings";
			this.qvaltxtElectricalBuildings.Location = new System.Drawing.Point(16, 376);
			this.qvaltxtElectricalBuildings.Margin1 = ((int)(200));
			this.qvaltxtElectricalBuildings.Margin2 = ((int)(275));
			this.qvaltxtElectricalBuildings.Name = "qvaltxtElectricalBuildings";
			this.qvaltxtElectricalBuildings.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtElectricalBuildings.TabIndex = 15;
			this.qvaltxtElectricalBuildings.TabStop = false;
			// 
			// qvaltxtFacForSubsea
			// 
			this.qvaltxtFacForSubsea.Caption = "Facilities for subsea";
			this.qvaltxtFacForSubsea.Location = new System.Drawing.Point(16, 352);
			this.qvaltxtFacForSubsea.Margin1 = ((int)(200));
			this.qvaltxtFacForSubsea.Margin2 = ((int)(275));
			this.qvaltxtFacForSubsea.Name = "qvaltxtFacForSubsea";
			this.qvaltxtFacForSubsea.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtFacForSubsea.TabIndex = 14;
			this.qvaltxtFacForSubsea.TabStop = false;
			// 
			// qvaltxtFlare
			// 
			this.qvaltxtFlare.Caption = "Flare structure";
			this.qvaltxtFlare.Location = new System.Drawing.Point(16, 304);
			this.qvaltxtFlare.Margin1 = ((int)(200));
			this.qvaltxtFlare.Margin2 = ((int)(275));
			this.qvaltxtFlare.Name = "qvaltxtFlare";
			this.qvaltxtFlare.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtFlare.TabIndex = 12;
			this.qvaltxtFlare.TabStop = false;
			// 
			// qvaltxtPower
			// 
			this.qvaltxtPower.Caption = "Power";
			this.qvaltxtPower.Location = new System.Drawing.Point(16, 328);
			this.qvaltxtPower.Margin1 = ((int)(200));
			this.qvaltxtPower.Margin2 = ((int)(275));
			this.qvaltxtPower.Name = "qvaltxtPower";
			this.qvaltxtPower.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtPower.TabIndex = 13;
			this.qvaltxtPower.TabStop = false;
			// 
			// qvaltxtUtilities
			// 
			this.qvaltxtUtilities.Caption = "Process utilities";
			this.qvaltxtUtilities.Location = new System.Drawing.Point(16, 280);
			this.qvaltxtUtilities.Margin1 = ((int)(200));
			this.qvaltxtUtilities.Margin2 = ((int)(275));
			this.qvaltxtUtilities.Name = "qvaltxtUtilities";
			this.qvaltxtUtilities.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtUtilities.TabIndex = 11;
			this.qvaltxtUtilities.TabStop = false;
			// 
			// qvaltxtQuarters
			// 
			this.qvaltxtQuarters.Caption = "Quarters and helideck";
			this.qvaltxtQuarters.Location = new System.Drawing.Point(16, 232);
			this.qvaltxtQuarters.Margin1 = ((int)(200));
			this.qvaltxtQuarters.Margin2 = ((int)(275));
			this.qvaltxtQuarters.Name = "qvaltxtQuarters";
			this.qvaltxtQuarters.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtQuarters.TabIndex = 9;
			this.qvaltxtQuarters.TabStop = false;
			// 
			// qvaltxtDrilling
			// 
			this.qvaltxtDrilling.Caption = "Drilling facilities";
			this.qvaltxtDrilling.Location = new System.Drawing.Point(16, 208);
			this.qvaltxtDrilling.Margin1 = ((int)(200));
			this.qvaltxtDrilling.Margin2 = ((int)(275));
			this.qvaltxtDrilling.Name = "qvaltxtDrilling";
			this.qvaltxtDrilling.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtDrilling.TabIndex = 8;
			this.qvaltxtDrilling.TabStop = false;
			// 
			// qvaltxtCommsControl
			// 
			this.qvaltxtCommsControl.Caption = "Control and communications";
			this.qvaltxtCommsControl.Location = new System.Drawing.Point(16, 184);
			this.qvaltxtCommsControl.Margin1 = ((int)(200));
			this.qvaltxtCommsControl.Margin2 = ((int)(275));
			this.qvaltxtCommsControl.Name = "qvaltxtCommsControl";
			this.qvaltxtCommsControl.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtCommsControl.TabIndex = 7;
			this.qvaltxtCommsControl.TabStop = false;
			// 
			// qvaltxtWaterInjection
			// 
			this.qvaltxtWaterInjection.Caption = "Water injection";
			this.qvaltxtWaterInjection.Location = new System.Drawing.Point(16, 160);
			this.qvaltxtWaterInjection.Margin1 = ((int)(200));
			this.qvaltxtWaterInjection.Margin2 = ((int)(275));
			this.qvaltxtWaterInjection.Name = "qvaltxtWaterInjection";
			this.qvaltxtWaterInjection.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtWaterInjection.TabIndex = 6;
			this.qvaltxtWaterInjection.TabStop = false;
			// 
			// qvaltxtGasCompressionInjLift
			// 
			this.qvaltxtGasCompressionInjLift.Caption = "Gas compression (injection / flash)";
			this.qvaltxtGasCompressionInjLift.Location = new System.Drawing.Point(16, 136);
			this.qvaltxtGasCompressionInjLift.Margin1 = ((int)(200));
			this.qvaltxtGasCompressionInjLift.Margin2 = ((int)(275));
			this.qvaltxtGasCompressionInjLift.Name = "qvaltxtGasCompressionInjLift";
			this.qvaltxtGasCompressionInjLift.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtGasCompressionInjLift.TabIndex = 5;
			this.qvaltxtGasCompressionInjLift.TabStop = false;
			// 
			// qvaltxtGasCompression
			// 
			this.qvaltxtGasCompression.Caption = "Gas compression (export / flash)";
			this.qvaltxtGasCompression.Location = new System.Drawing.Point(16, 112);
			this.qvaltxtGasCompression.Margin1 = ((int)(200));
			this.qvaltxtGasCompression.Margin2 = ((int)(275));
			this.qvaltxtGasCompression.Name = "qvaltxtGasCompression";
			this.qvaltxtGasCompression.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtGasCompression.TabIndex = 4;
			this.qvaltxtGasCompression.TabStop = false;
			// 
			// qvaltxtGasProcessing
			// 
			this.qvaltxtGasProcessing.Caption = "Gas processing";
			this.qvaltxtGasProcessing.Location = new System.Drawing.Point(16, 88);
			this.qvaltxtGasProcessing.Margin1 = ((int)(200));
			this.qvaltxtGasProcessing.Margin2 = ((int)(275));
			this.qvaltxtGasProcessing.Name = "qvaltxtGasProcessing";
			this.qvaltxtGasProcessing.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtGasProcessing.TabIndex = 3;
			this.qvaltxtGasProcessing.TabStop = false;
			// 
			// qvaltxtOilExport
			// 
			this.qvaltxtOilExport.Caption = "Oil export";
			this.qvaltxtOilExport.Location = new System.Drawing.Point(16, 64);
			this.qvaltxtOilExport.Margin1 = ((int)(200));
			this.qvaltxtOilExport.Margin2 = ((int)(275));
			this.qvaltxtOilExport.Name = "qvaltxtOilExport";
			this.qvaltxtOilExport.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtOilExport.TabIndex = 2;
			this.qvaltxtOilExport.TabStop = false;
			// 
			// qvaltxtOilProcessing
			// 
			this.qvaltxtOilProcessing.Caption = "Oil processing";
			this.qvaltxtOilProcessing.Location = new System.Drawing.Point(16, 40);
			this.qvaltxtOilProcessing.Margin1 = ((int)(200));
			this.qvaltxtOilProcessing.Margin2 = ((int)(275));
			this.qvaltxtOilProcessing.Name = "qvaltxtOilProcessing";
			this.qvaltxtOilProcessing.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtOilProcessing.TabIndex = 1;
			this.qvaltxtOilProcessing.TabStop = false;
			// 
			// qvaltxtWellhead
			// 
			this.qvaltxtWellhead.Caption = "Manifolding";
			this.qvaltxtWellhead.Location = new System.Drawing.Point(16, 16);
			this.qvaltxtWellhead.Margin1 = ((int)(200));
			this.qvaltxtWellhead.Margin2 = ((int)(275));
			this.qvaltxtWellhead.Name = "qvaltxtWellhead";
			this.qvaltxtWellhead.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtWellhead.TabIndex = 0;
			this.qvaltxtWellhead.TabStop = false;
			// 
			// qvaltxtBlastWall
			// 
			this.qvaltxtBlastWall.Caption = "Blast wall";
			this.qvaltxtBlastWall.Location = new System.Drawing.Point(16, 256);
			this.qvaltxtBlastWall.Margin1 = ((int)(200));
			this.qvaltxtBlastWall.Margin2 = ((int)(275));
			this.qvaltxtBlastWall.Name = "qvaltxtBlastWall";
			this.qvaltxtBlastWall.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtBlastWall.TabIndex = 10;
			this.qvaltxtBlastWall.TabStop = false;
			// 
			// grpMaterials
			// 
			this.grpMaterials.Controls.Add(this.qvaltxtInstruments);
			this.grpMaterials.Controls.Add(this.qvaltxtPiping);
			this.grpMaterials.Controls.Add(this.qvaltxtOthers);
			this.grpMaterials.Controls.Add(this.qvaltxtElectricals);
			this.grpMaterials.Controls.Add(this.qvaltxtSteel);
			this.grpMaterials.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMaterials.Location = new System.Drawing.Point(8, 472);
			this.grpMaterials.Name = "grpMaterials";
			this.grpMaterials.Size = new System.Drawing.Size(336, 142);
			this.grpMaterials.TabIndex = 2;
			this.grpMaterials.TabStop = false;
			this.grpMaterials.Text = "Material";
			// 
			// qvaltxtInstruments
			// 
			this.qvaltxtInstruments.Caption = "Instruments";
			this.qvaltxtInstruments.Location = new System.Drawing.Point(16, 88);
			this.qvaltxtInstruments.Margin1 = ((int)(200));
			this.qvaltxtInstruments.Margin2 = ((int)(275));
			this.qvaltxtInstruments.Name = "qvaltxtInstruments";
			this.qvaltxtInstruments.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtInstruments.TabIndex = 3;
			this.qvaltxtInstruments.TabStop = false;
			// 
			// qvaltxtPiping
			// 
			this.qvaltxtPiping.Caption = "Piping";
			this.qvaltxtPiping.Location = new System.Drawing.Point(16, 40);
			this.qvaltxtPiping.Margin1 = ((int)(200));
			this.qvaltxtPiping.Margin2 = ((int)(275));
			this.qvaltxtPiping.Name = "qvaltxtPiping";
			this.qvaltxtPiping.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtPiping.TabIndex = 1;
			this.qvaltxtPiping.TabStop = false;
			// 
			// qvaltxtOthers
			// 
			this.qvaltxtOthers.Caption = "Others";
			this.qvaltxtOthers.Location = new System.Drawing.Point(16, 112);
			this.qvaltxtOthers.Margin1 = ((int)(200));
			this.qvaltxtOthers.Margin2 = ((int)(275));
			this.qvaltxtOthers.Name = "qvaltxtOthers";
			this.qvaltxtOthers.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtOthers.TabIndex = 4;
			this.qvaltxtOthers.TabStop = false;
			// 
			// qvaltxtElectricals
			// 
			this.qvaltxtElectricals.Caption = "Electricals";
			this.qvaltxtElectricals.Location = new System.Drawing.Point(16, 64);
			this.qvaltxtElectricals.Margin1 = ((int)(200));
			this.qvaltxtElectricals.Margin2 = ((int)(275));
			this.qvaltxtElectricals.Name = "qvaltxtElectricals";
			this.qvaltxtElectricals.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtElectricals.TabIndex = 2;
			this.qvaltxtElectricals.TabStop = false;
			// 
			// qvaltxtSteel
			// 
			this.qvaltxtSteel.Caption = "Steel";
			this.qvaltxtSteel.Location = new System.Drawing.Point(16, 16);
			this.qvaltxtSteel.Margin1 = ((int)(200));
			this.qvaltxtSteel.Margin2 = ((int)(275));
			this.qvaltxtSteel.Name = "qvaltxtSteel";
			this.qvaltxtSteel.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtSteel.TabIndex = 0;
			this.qvaltxtSteel.TabStop = false;
			// 
			// grpArrivalPressure
			// 
			this.grpArrivalPressure.Controls.Add(this.qvaltxtArrivalPressure);
			this.grpArrivalPressure.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpArrivalPressure.Location = new System.Drawing.Point(8, 10);
			this.grpArrivalPressure.Name = "grpArrivalPressure";
			this.grpArrivalPressure.Size = new System.Drawing.Size(336, 46);
			this.grpArrivalPressure.TabIndex = 0;
			this.grpArrivalPressure.TabStop = false;
			// 
			// qvaltxtArrivalPressure
			// 
			this.qvaltxtArrivalPressure.Caption = "Arrival pressure";
			this.qvaltxtArrivalPressure.Location = new System.Drawing.Point(16, 16);
			this.qvaltxtArrivalPressure.Margin1 = ((int)(200));
			this.qvaltxtArrivalPressure.Margin2 = ((int)(275));
			this.qvaltxtArrivalPressure.Name = "qvaltxtArrivalPressure";
			this.qvaltxtArrivalPressure.Size = new System.Drawing.Size(312, 24);
			this.qvaltxtArrivalPressure.TabIndex = 0;
			this.qvaltxtArrivalPressure.TabStop = false;
			// 
			// frmTopsideDecommVolume
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(350, 663);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "frmTopsideDecommVolume";
			this.Text = "Hazardous volumes";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpEquipment.ResumeLayout(false);
			this.grpMaterials.ResumeLayout(false);
			this.grpArrivalPressure.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
