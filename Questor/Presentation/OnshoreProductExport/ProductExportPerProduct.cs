/*
 * A Windows Forms control that shows and edits the export values of one product of a ProductExport
 * component. The caller sets Product and ProductExportComponent, then calls RefreshControlQValues,
 * which binds every control to that product's values and sets whether the pipeline sizing button
 * is visible. Clicking that button opens a sizing dialog on a pipeline object built for the same
 * product. On OK the pipeline is saved, the synchronisation component recalculates, and the
 * container redraws. On any other result the properties are restored from a clone taken before the
 * dialog, and the controls are rebound. _Product and _ProductExport are shared by the refresh, the
 * button logic and the click handler.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.OnshoreProductExport
{
	/// <summary>
	/// Summary description for ProductExportPerProduct.
	/// </summary>
	public class ProductExportPerProduct : UserControl
	{
		/// <summary>
		/// Starts as true, so length edits are allowed unless a caller turns them off. The value is
		/// copied to the dialog's AllowLengthEdit on each click.
		/// </summary>
		private bool _AllowExportPipelineEdit = true;
		/// <summary>
		/// Chooses which per-product values RefreshControlQValues fetches and which branch
		/// SetPipelineExportButton takes. If it is never set, it keeps the enum's default value.
		/// </summary>
		private ProductType _Product;
		/// <summary>
		/// Both RefreshControlQValues and the click handler dereference this without a null check,
		/// so it must be set before either runs.
		/// </summary>
		private ProductExport _ProductExport;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds all three groups. After a confirmed pipeline dialog, its synchronisation component
		/// recalculates and its RefreshValues redraws the bound values.
		/// </summary>
		private QValueContainer qvalcntMain;
		private GroupBox grpDetails;
		private SubComponentButton subcmdPipeline;
		private QValueTextBox qvaltxtPumpDiffPressure;
		private QValueTextBox qvaltxtTotalPumpPower;
		private GroupBox grpDriver;
		private Label lblDriverType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradDriverType;
		private Label lblPercentage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDeratedPower;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboDriverTurbineType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDeratingFactor;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDriverRating;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberOfPumps;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDeratingBasedOn;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtElevation;
		private QValueTextBox qvaltxtDutyPerPump;
		private GroupBox grpWeights;
		private QValueTextBox qvaltxtMeteringWeight;
		private QValueTextBox qvaltxtMeteringCapacity;
		private QValueTextBox qvaltxtPumpDriverWeight;
		private QValueTextBox qvaltxtPumpWeight;
		private QValueTextBox qvaltxtExportRate;
		private QValueCheckBox qvalChkMetering;
		private QValueTextBox qvaltxtLoadingArmCount;


		public ProductExportPerProduct()
		{
			// The controls are created empty and show nothing until RefreshControlQValues binds
			// them.
			InitializeComponent();
		}

		/// <summary>
		/// Setting this changes no control; RefreshControlQValues must run afterwards for the new
		/// product to show.
		/// </summary>
		public ProductType Product
		{
			get { return _Product;}
			set { _Product = value; }
		}

		/// <summary>
		/// As with Product, assigning a new component does not rebind the controls by itself.
		/// </summary>
		public ProductExport ProductExportComponent
		{
			get { return _ProductExport; }
			set { _ProductExport = value; }
		}
		
		#region Question Values
		
		#region Output
		/// <summary>
		/// Each property below reads or replaces the QValue of one control, so an assignment
		/// rebinds just that control.
		/// </summary>
		private QValue ExportRate
		{
			get { return this.qvaltxtExportRate.QValue; }
			set { this.qvaltxtExportRate.QValue = value; }
		}
		
		private QValue PumpDifferentialPressure
		{
			get { return this.qvaltxtPumpDiffPressure.QValue; }
			set { this.qvaltxtPumpDiffPressure.QValue = value; }
		}
		
		private QValue TotalPumpPower
		{
			get { return this.qvaltxtTotalPumpPower.QValue; }
			set { this.qvaltxtTotalPumpPower.QValue = value; }
		}			
		
		#endregion
		#region Input

		private QValue LoadingArmCount
		{
			get { return this.qvaltxtLoadingArmCount.QValue; }
			set { this.qvaltxtLoadingArmCount.QValue = value; }
		}
		
		private QValue IsMeteringSelected
		{
			get { return this.qvalChkMetering.QValue; }
			set { this.qvalChkMetering.QValue = value; }
		}
			
		/// <summary>
		/// Training is bound to qvaltxtNumberOfPumps, captioned "Number of pumps", so the property
		/// and control names differ.
		/// </summary>
		private QValue Training
		{
			get { return this.qvaltxtNumberOfPumps.QValue; }
			set {this.qvaltxtNumberOfPumps.QValue = value; }
		}
			
		/// <summary>
		/// Sparing is bound to qvaltxtDutyPerPump, captioned "Design duty / pump".
		/// </summary>
		private QValue Sparing
		{
			get { return this.qvaltxtDutyPerPump.QValue; }
			set {this.qvaltxtDutyPerPump.QValue = value; }
		}

		private QValue DeratingFactor
		{
			get { return this.qvaltxtDeratingFactor.QValue; }
			set {this.qvaltxtDeratingFactor.QValue = value; }
		}

		private QValue DriverType
		{
			get { return this.qvalradDriverType.QValue; }
			set 
			{
				// Each assignment rebuilds the radio buttons from the driver type list, with one
				// button per entry.
				ListDictionary driverTypes = ProductExport.UIDriverTypes();
				this.qvalradDriverType.DimensionQRadioButton(driverTypes, driverTypes.Count, 1, 130, 20, 100, 20, value); 
			}
		}

        private QValue DeratingBasedOn
        {
            get { return this.qvaltxtDeratingBasedOn.QValue; }
            set { this.qvaltxtDeratingBasedOn.QValue = value; }
        }
        
        private QValue DeratedPower
        {
			get { return this.qvaltxtDeratedPower.QValue; }
			set {this.qvaltxtDeratedPower.QValue = value; }
		}

        private QValue Elevation
        {
            get { return this.qvaltxtElevation.QValue; }
            set { this.qvaltxtElevation.QValue = value; }
        }
        
        private QValue DriverTurbineType
		{
			get { return this.qvalcboDriverTurbineType.QValue; }
			set 
			{
				// Enumeration mode must be switched on before the value is assigned, because the
				// designer leaves it off.
				this.qvalcboDriverTurbineType.UseEnumeration = true;
				this.qvalcboDriverTurbineType.QValue = value; 
			}
		}

		private QValue DriverRating
		{
			get { return this.qvaltxtDriverRating.QValue; }
			set {this.qvaltxtDriverRating.QValue = value; }
		}

		#endregion
		#region Technical Development
		
		private QValue PumpWeight
		{
			get { return this.qvaltxtPumpWeight.QValue; }
			set { this.qvaltxtPumpWeight.QValue = value; }
		}
				
		private QValue PumpDriverWeight
		{
			get { return this.qvaltxtPumpDriverWeight.QValue; }
			set { this.qvaltxtPumpDriverWeight.QValue = value; }
		}
		
		private QValue MeteringWeight
		{
			get { return this.qvaltxtMeteringWeight.QValue; }
			set { this.qvaltxtMeteringWeight.QValue = value; }
		}

		private QValue MeteringCapacity
		{
			get { return this.qvaltxtMeteringCapacity.QValue; }
			set { this.qvaltxtMeteringCapacity.QValue = value; }
		}

		#endregion

		#endregion
		#region Control Values

		/// <summary>
		/// True shows the pipeline sizing button. SetPipelineExportButton overwrites this on every
		/// refresh.
		/// </summary>
		public bool PipelineExport
		{
			// No field backs this property; it reads and writes the button's Visible flag
			// directly.
			get { return subcmdPipeline.Visible; }
			set { subcmdPipeline.Visible = value; }
		}

		public bool AllowExportPipelineLengthEdit
		{
			get { return _AllowExportPipelineEdit; }
			set { _AllowExportPipelineEdit = value; }
		}

		/// <summary>
		/// The click handler uses this on OK, so it has to be set before the pipeline dialog can be
		/// confirmed.
		/// </summary>
		public IRecalculable ComponentForSynchronisation
		{
			get { return this.qvalcntMain.ComponentForSynchronisation; }
			set { this.qvalcntMain.ComponentForSynchronisation = value; }
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Product and ProductExportComponent must both be set before this is called. Every control
		/// is rebound to the current values for that product.
		/// </summary>
		public void RefreshControlQValues()
		{
			// ProductExport must implement IQTechnicalEngine, or this cast throws an
			// InvalidCastException.
			QProperties p = ((IQTechnicalEngine)this._ProductExport).Properties;

            // Every manager call below passes _Product, so each control shows the value for the
            // current product only.
            ProductExport.ProductExportQValueManager Q = this._ProductExport.QValueManager;
            this.ExportRate = Q.ExportRateQValue(this._Product);
            this.PumpDifferentialPressure = Q.PumpDifferentialPressureQValue(this._Product);
			this.TotalPumpPower           = Q.TotalPumpPowerQValue(this._Product);
			this.LoadingArmCount          = Q.LoadingArmCountQValue(this._Product);
			this.IsMeteringSelected       = Q.IsMeteringSelectedQValue(this._Product);
			this.DriverRating             = Q.DriverRatingQValue(this._Product);
			this.DriverTurbineType        = Q.DriverTurbineTypeQValue(this._Product);
			// Derating basis and elevation come from the shared properties rather than from the
			// per-product manager, so every product shows the same values.
			this.DeratingBasedOn          = p["DeratingBasedOn"];
			this.Elevation                = p["Elevation"];
            this.DeratingFactor           = Q.DeratingFactorQValue(this._Product);
			this.DeratedPower             = Q.DeratedPowerQValue(this._Product);
			this.PumpDriverWeight         = Q.PumpDriverWeightQValue(this._Product);
			this.Training                 = Q.TrainingQValue(this._Product);
			this.Sparing                  = Q.SparingQValue(this._Product);
			this.MeteringWeight           = Q.MeteringWeightQValue(this._Product);
			this.MeteringCapacity         = Q.MeteringCapacityQValue(this._Product);
			this.PumpWeight				  = Q.PumpWeightQValue(this._Product);
			this.DriverType				  = Q.DriverTypeQValue(this._Product);

			// Runs last so the button visibility matches the product just bound.
			SetPipelineExportButton();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// For example, when _Product is ProductType.LPG, the button is shown only if
		/// IsLPGPipelineExport is true.
		/// </summary>
		private void SetPipelineExportButton()
		{
			// Products not listed here leave the button visibility as it was.
			switch (_Product)
			{
				case ProductType.Oil:
					PipelineExport = this._ProductExport.IsOilPipelineExport;
					break;
				case ProductType.NGL:
					PipelineExport = this._ProductExport.IsNGLPipelineExport;
					break;
				case ProductType.LPG:
					PipelineExport = this._ProductExport.IsLPGPipelineExport;
					break;
				case ProductType.Gasoline:
					PipelineExport = this._ProductExport.IsGasolinePipelineExport;
					break;
				case ProductType.Water:
					PipelineExport = this._ProductExport.IsWaterPipelineExport;
					break;
			}
		}

		#endregion

		private void subcmdPipeline_Click(object sender, EventArgs e)
		{
			// This local hides the PipelineExport property inside this method, so PipelineExport
			// here always means the pipeline object, not the button visibility.
			ProductExport.ProductExportPipeline PipelineExport = new ProductExport.ProductExportPipeline(this._ProductExport, this._Product);
			// The clone is taken before the dialog opens so that a cancel can put back the
			// properties exactly as they were, whatever the dialog changed through the pipeline
			// object.
			QProperties ExportProperties         = (QProperties) ((IQTechnicalEngine)this._ProductExport).Properties.Clone();

			//Present Pipeline Sizing Utility
			frmPipelineDetail frmPipeline = new frmPipelineDetail(PipelineExport);
			// The flag is read only when the dialog opens, so changing
			// AllowExportPipelineLengthEdit affects the next opening only.
			frmPipeline.AllowLengthEdit  = this._AllowExportPipelineEdit;

			// The using block disposes the dialog after either branch, and also if Save or
			// Recalculate throws.
			using(frmPipeline)
			{
				// Any result other than OK, including closing the window, takes the restore
				// branch.
				if (frmPipeline.ShowDialog(this) == DialogResult.OK)
				{
					// Save must run before the recalculation so that it works from the sized
					// pipeline results.
					PipelineExport.Save();
					// The recalculation is driven from the pump differential pressure value.
					// ComponentForSynchronisation must be set by then, or this line throws a
					// NullReferenceException.
					this.qvalcntMain.ComponentForSynchronisation.Recalculate(PumpDifferentialPressure);
					// This redraws the container's values after the recalculation; the controls
					// keep their existing bindings.
					this.qvalcntMain.RefreshValues();
				}
				else
				{
					((IQTechnicalEngine)this._ProductExport).Properties = ExportProperties;
					// Rebinding after the restore makes each control show the values from the
					// restored properties rather than values the dialog may have changed.
					this.RefreshControlQValues();
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose call. The child controls are
			// disposed through base.Dispose, which handles the Controls collection.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Called on both paths, so the base control releases its own handle and children even
			// when disposing is false.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
			this.grpDetails = new System.Windows.Forms.GroupBox();
			this.qvaltxtLoadingArmCount = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkMetering = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtExportRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.subcmdPipeline = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.qvaltxtPumpDiffPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTotalPumpPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpDriver = new System.Windows.Forms.GroupBox();
			this.lblDriverType = new System.Windows.Forms.Label();
			this.qvalradDriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.lblPercentage = new System.Windows.Forms.Label();
			this.qvaltxtDeratedPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcboDriverTurbineType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtDeratingFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDriverRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNumberOfPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDeratingBasedOn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDutyPerPump = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpWeights = new System.Windows.Forms.GroupBox();
			this.qvaltxtMeteringWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMeteringCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPumpDriverWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPumpWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.grpDetails.SuspendLayout();
			this.grpDriver.SuspendLayout();
			this.grpWeights.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.ComponentForSynchronisation = null;
			this.qvalcntMain.ComponentForUnlockAll = null;
			this.qvalcntMain.Controls.Add(this.grpDetails);
			this.qvalcntMain.Controls.Add(this.grpDriver);
			this.qvalcntMain.Controls.Add(this.grpWeights);
			this.qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
			this.qvalcntMain.Name = "qvalcntMain";
			this.qvalcntMain.Size = new System.Drawing.Size(396, 584);
			this.qvalcntMain.TabIndex = 0;
			// 
			// grpDetails
			// 
			this.grpDetails.Controls.Add(this.qvaltxtLoadingArmCount);
			this.grpDetails.Controls.Add(this.qvalChkMetering);
			this.grpDetails.Controls.Add(this.qvaltxtExportRate);
			this.grpDetails.Controls.Add(this.subcmdPipeline);
			this.grpDetails.Controls.Add(this.qvaltxtPumpDiffPressure);
			this.grpDetails.Controls.Add(this.qvaltxtTotalPumpPower);
			this.grpDetails.Location = new System.Drawing.Point(8, 8);
			this.grpDetails.Name = "grpDetails";
			this.grpDetails.Size = new System.Drawing.Size(380, 168);
			this.grpDetails.TabIndex = 0;
			this.grpDetails.TabStop = false;
			this.grpDetails.Text = "Details";
			// 
			// qvaltxtLoadingArmCount
			// 
			this.qvaltxtLoadingArmCount.Caption = "Loading arms";
			this.qvaltxtLoadingArmCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.qvaltxtLoadingArmCount.Location = new System.Drawing.Point(8, 116);
			this.qvaltxtLoadingArmCount.Margin2 = 275;
			this.qvaltxtLoadingArmCount.Name = "qvaltxtLoadingArmCount";
			this.qvaltxtLoadingArmCount.Size = new System.Drawing.Size(358, 22);
			this.qvaltxtLoadingArmCount.TabIndex = 4;
			// 
			// qvalChkMetering
			// 
			this.qvalChkMetering.Caption = "Metering";
			this.qvalChkMetering.Location = new System.Drawing.Point(8, 143);
			this.qvalChkMetering.Name = "qvalChkMetering";
			this.qvalChkMetering.Size = new System.Drawing.Size(186, 16);
			this.qvalChkMetering.TabIndex = 5;
			// 
			// qvaltxtExportRate
			// 
			this.qvaltxtExportRate.Caption = "Export rate";
			this.qvaltxtExportRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.qvaltxtExportRate.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtExportRate.Margin2 = 275;
			this.qvaltxtExportRate.Name = "qvaltxtExportRate";
			this.qvaltxtExportRate.Size = new System.Drawing.Size(358, 22);
			this.qvaltxtExportRate.TabIndex = 0;
			// 
			// subcmdPipeline
			// 
			this.subcmdPipeline.Caption = "Size export pipeline";
			this.subcmdPipeline.Location = new System.Drawing.Point(30, 39);
			this.subcmdPipeline.Name = "subcmdPipeline";
			this.subcmdPipeline.Size = new System.Drawing.Size(136, 20);
			this.subcmdPipeline.TabIndex = 1;
			this.subcmdPipeline.Click += new System.EventHandler(this.subcmdPipeline_Click);
			// 
			// qvaltxtPumpDiffPressure
			// 
			this.qvaltxtPumpDiffPressure.Caption = "Pump differential pressure";
			this.qvaltxtPumpDiffPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.qvaltxtPumpDiffPressure.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtPumpDiffPressure.Margin2 = 275;
			this.qvaltxtPumpDiffPressure.Name = "qvaltxtPumpDiffPressure";
			this.qvaltxtPumpDiffPressure.Size = new System.Drawing.Size(358, 22);
			this.qvaltxtPumpDiffPressure.TabIndex = 2;
			// 
			// qvaltxtTotalPumpPower
			// 
			this.qvaltxtTotalPumpPower.Caption = "Total pump power";
			this.qvaltxtTotalPumpPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.qvaltxtTotalPumpPower.Location = new System.Drawing.Point(8, 90);
			this.qvaltxtTotalPumpPower.Margin2 = 275;
			this.qvaltxtTotalPumpPower.Name = "qvaltxtTotalPumpPower";
			this.qvaltxtTotalPumpPower.Size = new System.Drawing.Size(358, 22);
			this.qvaltxtTotalPumpPower.TabIndex = 3;
			// 
			// grpDriver
			// 
			this.grpDriver.Controls.Add(this.lblDriverType);
			this.grpDriver.Controls.Add(this.qvalradDriverType);
			this.grpDriver.Controls.Add(this.lblPercentage);
			this.grpDriver.Controls.Add(this.qvaltxtDeratedPower);
			this.grpDriver.Controls.Add(this.qvalcboDriverTurbineType);
			this.grpDriver.Controls.Add(this.qvaltxtDeratingFactor);
			this.grpDriver.Controls.Add(this.qvaltxtDriverRating);
			this.grpDriver.Controls.Add(this.qvaltxtNumberOfPumps);
			this.grpDriver.Controls.Add(this.qvaltxtDeratingBasedOn);
			this.grpDriver.Controls.Add(this.qvaltxtElevation);
			this.grpDriver.Controls.Add(this.qvaltxtDutyPerPump);
			this.grpDriver.Location = new System.Drawing.Point(9, 184);
			this.grpDriver.Name = "grpDriver";
			this.grpDriver.Size = new System.Drawing.Size(380, 263);
			this.grpDriver.TabIndex = 1;
			this.grpDriver.TabStop = false;
			this.grpDriver.Text = "Driver";
			// 
			// lblDriverType
			// 
			this.lblDriverType.AutoSize = true;
			this.lblDriverType.Location = new System.Drawing.Point(8, 16);
			this.lblDriverType.Name = "lblDriverType";
			this.lblDriverType.Size = new System.Drawing.Size(58, 13);
			this.lblDriverType.TabIndex = 0;
			this.lblDriverType.Text = "Driver type";
			// 
			// qvalradDriverType
			// 
			this.qvalradDriverType.Location = new System.Drawing.Point(8, 32);
			this.qvalradDriverType.Name = "qvalradDriverType";
			this.qvalradDriverType.Size = new System.Drawing.Size(364, 28);
			this.qvalradDriverType.TabIndex = 1;
			// 
			// lblPercentage
			// 
			this.lblPercentage.AutoSize = true;
			this.lblPercentage.Location = new System.Drawing.Point(290, 189);
			this.lblPercentage.Name = "lblPercentage";
			this.lblPercentage.Size = new System.Drawing.Size(15, 13);
			this.lblPercentage.TabIndex = 10;
			this.lblPercentage.Text = "%";
			// 
			// qvaltxtDeratedPower
			// 
			this.qvaltxtDeratedPower.Caption = "Derated power";
			this.qvaltxtDeratedPower.Location = new System.Drawing.Point(8, 110);
			this.qvaltxtDeratedPower.Margin2 = 275;
			this.qvaltxtDeratedPower.Name = "qvaltxtDeratedPower";
			this.qvaltxtDeratedPower.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtDeratedPower.TabIndex = 4;
			// 
			// qvalcboDriverTurbineType
			// 
			this.qvalcboDriverTurbineType.Caption = "Driver model";
			this.qvalcboDriverTurbineType.Location = new System.Drawing.Point(8, 211);
			this.qvalcboDriverTurbineType.Margin2 = 300;
			this.qvalcboDriverTurbineType.Name = "qvalcboDriverTurbineType";
			this.qvalcboDriverTurbineType.Size = new System.Drawing.Size(360, 24);
			this.qvalcboDriverTurbineType.TabIndex = 8;
			this.qvalcboDriverTurbineType.UseEnumeration = false;
			// 
			// qvaltxtDeratingFactor
			// 
			this.qvaltxtDeratingFactor.Caption = "Derating factor";
			this.qvaltxtDeratingFactor.Location = new System.Drawing.Point(8, 60);
			this.qvaltxtDeratingFactor.Margin2 = 275;
			this.qvaltxtDeratingFactor.Name = "qvaltxtDeratingFactor";
			this.qvaltxtDeratingFactor.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtDeratingFactor.TabIndex = 2;
			// 
			// qvaltxtDriverRating
			// 
			this.qvaltxtDriverRating.Caption = "Driver rating";
			this.qvaltxtDriverRating.Location = new System.Drawing.Point(8, 238);
			this.qvaltxtDriverRating.Margin2 = 275;
			this.qvaltxtDriverRating.Name = "qvaltxtDriverRating";
			this.qvaltxtDriverRating.ReadOnly = true;
			this.qvaltxtDriverRating.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtDriverRating.TabIndex = 9;
			// 
			// qvaltxtNumberOfPumps
			// 
			this.qvaltxtNumberOfPumps.Caption = "Number of pumps";
			this.qvaltxtNumberOfPumps.Location = new System.Drawing.Point(8, 160);
			this.qvaltxtNumberOfPumps.Margin2 = 275;
			this.qvaltxtNumberOfPumps.Name = "qvaltxtNumberOfPumps";
			this.qvaltxtNumberOfPumps.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtNumberOfPumps.TabIndex = 6;
			// 
			// qvaltxtDeratingBasedOn
			// 
			this.qvaltxtDeratingBasedOn.Caption = "Derating based on";
			this.qvaltxtDeratingBasedOn.Location = new System.Drawing.Point(8, 85);
			this.qvaltxtDeratingBasedOn.Margin2 = 275;
			this.qvaltxtDeratingBasedOn.Name = "qvaltxtDeratingBasedOn";
			this.qvaltxtDeratingBasedOn.ReadOnly = true;
			this.qvaltxtDeratingBasedOn.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtDeratingBasedOn.TabIndex = 3;
			// 
			// qvaltxtElevation
			// 
			this.qvaltxtElevation.Caption = "Elevation";
			this.qvaltxtElevation.Location = new System.Drawing.Point(8, 135);
			this.qvaltxtElevation.Margin2 = 275;
			this.qvaltxtElevation.Name = "qvaltxtElevation";
			this.qvaltxtElevation.ReadOnly = true;
			this.qvaltxtElevation.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtElevation.TabIndex = 5;
			// 
			// qvaltxtDutyPerPump
			// 
			this.qvaltxtDutyPerPump.Caption = "Design duty / pump";
			this.qvaltxtDutyPerPump.Location = new System.Drawing.Point(8, 186);
			this.qvaltxtDutyPerPump.Margin2 = 275;
			this.qvaltxtDutyPerPump.Name = "qvaltxtDutyPerPump";
			this.qvaltxtDutyPerPump.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtDutyPerPump.TabIndex = 7;
			// 
			// grpWeights
			// 
			this.grpWeights.Controls.Add(this.qvaltxtMeteringWeight);
			this.grpWeights.Controls.Add(this.qvaltxtMeteringCapacity);
			this.grpWeights.Controls.Add(this.qvaltxtPumpDriverWeight);
			this.grpWeights.Controls.Add(this.qvaltxtPumpWeight);
			this.grpWeights.Location = new System.Drawing.Point(9, 455);
			this.grpWeights.Name = "grpWeights";
			this.grpWeights.Size = new System.Drawing.Size(380, 121);
			this.grpWeights.TabIndex = 2;
			this.grpWeights.TabStop = false;
			this.grpWeights.Text = "Weights";
			// 
			// qvaltxtMeteringWeight
			// 
			this.qvaltxtMeteringWeight.Caption = "Metering weight";
			this.qvaltxtMeteringWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.qvaltxtMeteringWeight.Location = new System.Drawing.Point(8, 94);
			this.qvaltxtMeteringWeight.Margin2 = 275;
			this.qvaltxtMeteringWeight.Name = "qvaltxtMeteringWeight";
			this.qvaltxtMeteringWeight.Size = new System.Drawing.Size(358, 22);
			this.qvaltxtMeteringWeight.TabIndex = 3;
			// 
			// qvaltxtMeteringCapacity
			// 
			this.qvaltxtMeteringCapacity.Caption = "Metering capacity";
			this.qvaltxtMeteringCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.qvaltxtMeteringCapacity.Location = new System.Drawing.Point(8, 68);
			this.qvaltxtMeteringCapacity.Margin2 = 275;
			this.qvaltxtMeteringCapacity.Name = "qvaltxtMeteringCapacity";
			this.qvaltxtMeteringCapacity.Size = new System.Drawing.Size(358, 22);
			this.qvaltxtMeteringCapacity.TabIndex = 2;
			// 
			// qvaltxtPumpDriverWeight
			// 
			this.qvaltxtPumpDriverWeight.Caption = "Pump driver weight";
			this.qvaltxtPumpDriverWeight.Location = new System.Drawing.Point(8, 42);
			this.qvaltxtPumpDriverWeight.Margin2 = 275;
			this.qvaltxtPumpDriverWeight.Name = "qvaltxtPumpDriverWeight";
			this.qvaltxtPumpDriverWeight.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtPumpDriverWeight.TabIndex = 1;
			// 
			// qvaltxtPumpWeight
			// 
			this.qvaltxtPumpWeight.Caption = "Pump weight";
			this.qvaltxtPumpWeight.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtPumpWeight.Margin2 = 275;
			this.qvaltxtPumpWeight.Name = "qvaltxtPumpWeight";
			this.qvaltxtPumpWeight.Size = new System.Drawing.Size(358, 24);
			this.qvaltxtPumpWeight.TabIndex = 0;
			// 
			// ProductExportPerProduct
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.qvalcntMain);
			this.Name = "ProductExportPerProduct";
			this.Size = new System.Drawing.Size(396, 584);
			this.qvalcntMain.ResumeLayout(false);
			this.grpDetails.ResumeLayout(false);
			this.grpDriver.ResumeLayout(false);
			this.grpDriver.PerformLayout();
			this.grpWeights.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
   }
}
