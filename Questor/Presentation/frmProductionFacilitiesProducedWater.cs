/*
 * Shows a dialog that binds three QValue controls (design capacity, residual oil in water, gas
 * flotation unit) to properties of a produced water sub component. The constructor builds the
 * controls, then assigns the sub component through the ProducedWater setter. The setter also casts
 * the sub component to IQTechnicalEngine and binds the controls from that engine's property
 * collection. The component must be set before binding, because the binding reads the engine
 * reference that the setter stores.
 */
namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog for editing the produced water treatment of a production facility.
	/// </summary>
	public class frmProductionFacilitiesProducedWater : CoreUI.frmQValueSubComponentBase
	{
		#region Backing members

		/// <summary>
		/// The edited sub component; _ProducedWaterTE holds this same object under its technical
		/// engine type.
		/// </summary>
		private Domain.Component.ProductionFacilityProducedWater _ProducedWater;
		private Domain.Component.IQTechnicalEngine _ProducedWaterTE;

		#endregion

		#region Visual controls

		/// <summary>
		/// Configuration group box.
		/// </summary>
		private System.Windows.Forms.GroupBox grpConfiguration;
		/// <summary>
		/// Gas flotation unit QValue check box.
		/// </summary>
		private QValueControls.QValueCheckBox qvalchkGasFlotationUnit;
		/// <summary>
		/// Design capacity QValue text box.
		/// </summary>
		private QValueControls.QValueTextBox qvaltxtDesignCapacity;
		/// <summary>
		/// Residual oil in water QValue text box.
		/// </summary>
		private QValueControls.QValueTextBox qvalTxtResidualOilInWater;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        /// <param name="subComponent">Sub component to be displayed within the dialog.</param>
        /// <param name="parentComponent">Component aggregator containing the sub component.</param>
        public frmProductionFacilitiesProducedWater(Domain.Component.QFieldDevSubComponent subComponent,
                                                    Domain.Component.QFieldDevComponent parentComponent)
            : base(subComponent, parentComponent)
        {
            InitializeComponent();

            // A null subComponent passes this cast but then fails in InitializeQValueControls
            // below, because the setter leaves the engine reference null; a sub component of
            // another type throws InvalidCastException here.
            _ProducedWater = (Domain.Component.ProductionFacilityProducedWater)subComponent;
            ProducedWater = _ProducedWater;

            // For a non-null component this binds the controls a second time, since the setter
            // above has already bound them.
            InitializeQValueControls();
        }

		#endregion
        #region Destructor

		/// <summary>
		/// Clean-up Code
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

			// Base disposal runs whether or not disposing is true, after this form's own container
			// is released.
			base.Dispose( disposing );
		}

		#endregion

        #region Methods

        /// <summary>
        /// Initializes the state of the <see cref="QValueControls.QValueControl"/>s within this dialog.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Each control below is looked up by string key in this collection, so a renamed
            // property key must be changed here as well.
            Core.QProperties subCompProps = _ProducedWaterTE.Properties;

			// Set up the synch manager before setting the QValues.
			this.ComponentForSynchronisation = _ProducedWater;
			qvaltxtDesignCapacity.QValue = subCompProps["DesignCapacity"];
            qvalTxtResidualOilInWater.QValue = subCompProps["SpecificationConcentration"];
            qvalchkGasFlotationUnit.QValue = subCompProps["IsGasFlotationUnitSelected"];
        }

        #endregion

        #region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpConfiguration = new System.Windows.Forms.GroupBox();
			this.qvalTxtResidualOilInWater = new QValueControls.QValueTextBox();
			this.qvaltxtDesignCapacity = new QValueControls.QValueTextBox();
			this.qvalchkGasFlotationUnit = new QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpConfiguration.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpConfiguration);
			this.qvalcntMain.Size = new System.Drawing.Size(349, 167);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 167);
			this.pnlButtons.Size = new System.Drawing.Size(349, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdOK.Location = new System.Drawing.Point(358, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancel.Location = new System.Drawing.Point(437, 8);
			// 
			// grpConfiguration
			// 
			this.grpConfiguration.Controls.Add(this.qvalTxtResidualOilInWater);
			this.grpConfiguration.Controls.Add(this.qvaltxtDesignCapacity);
			this.grpConfiguration.Controls.Add(this.qvalchkGasFlotationUnit);
			this.grpConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpConfiguration.Location = new System.Drawing.Point(8, 12);
			this.grpConfiguration.Name = "grpConfiguration";
			this.grpConfiguration.Size = new System.Drawing.Size(333, 145);
			this.grpConfiguration.TabIndex = 0;
			this.grpConfiguration.TabStop = false;
			this.grpConfiguration.Text = "Configuration";
			// 
			// qvalTxtResidualOilInWater
			// 
			this.qvalTxtResidualOilInWater.Caption = "Residual oil in water";
			this.qvalTxtResidualOilInWater.Location = new System.Drawing.Point(12, 60);
			this.qvalTxtResidualOilInWater.Margin1 = 180;
			this.qvalTxtResidualOilInWater.Margin2 = 255;
			this.qvalTxtResidualOilInWater.Name = "qvalTxtResidualOilInWater";
			this.qvalTxtResidualOilInWater.QValue = null;
			this.qvalTxtResidualOilInWater.Size = new System.Drawing.Size(318, 24);
			this.qvalTxtResidualOilInWater.TabIndex = 1;
			// 
			// qvaltxtDesignCapacity
			// 
			this.qvaltxtDesignCapacity.Caption = "Design capacity";
			this.qvaltxtDesignCapacity.Location = new System.Drawing.Point(12, 30);
			this.qvaltxtDesignCapacity.Margin1 = 180;
			this.qvaltxtDesignCapacity.Margin2 = 255;
			this.qvaltxtDesignCapacity.Name = "qvaltxtDesignCapacity";
			this.qvaltxtDesignCapacity.QValue = null;
			this.qvaltxtDesignCapacity.Size = new System.Drawing.Size(318, 24);
			this.qvaltxtDesignCapacity.TabIndex = 0;
			// 
			// qvalchkGasFlotationUnit
			// 
			this.qvalchkGasFlotationUnit.Caption = "Induced gas flotation unit";
			this.qvalchkGasFlotationUnit.Location = new System.Drawing.Point(12, 104);
			this.qvalchkGasFlotationUnit.Name = "qvalchkGasFlotationUnit";
			this.qvalchkGasFlotationUnit.QValue = null;
			this.qvalchkGasFlotationUnit.Size = new System.Drawing.Size(215, 20);
			this.qvalchkGasFlotationUnit.TabIndex = 2;
			// 
			// frmProductionFacilitiesProducedWater
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(349, 205);
			this.Name = "frmProductionFacilitiesProducedWater";
			this.Text = "Produced water treatment";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpConfiguration.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="Domain.Component.ProductionFacilityProducedWater"/> that this dialog is 
        /// displaying/editing.
        /// </summary>
        public Domain.Component.ProductionFacilityProducedWater ProducedWater
        {
            get { return _ProducedWater; }
            set 
            { 
                _ProducedWater = value; 
                // The same object must also implement IQTechnicalEngine or this cast throws; null
                // passes through, which is why binding is skipped below.
                _ProducedWaterTE = (Domain.Component.IQTechnicalEngine)value;

                // Initialize the QValueControl's values.
                if (value != null)
                {
                    InitializeQValueControls();
                }
            }
        }

        #endregion
    }
}
