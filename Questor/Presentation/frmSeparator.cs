/*
 * Modal editor for one separator's design values. The public constructor binds each value control
 * to a named entry of the separator's property collection, starting with the type. When a value in
 * the main container is edited, or a value is unlocked, the separator alone is recalculated and
 * the controls are refreshed. The water content control is bound only for the four horizontal
 * three-phase types and is unbound otherwise. That choice is made again when the type changes,
 * when the type is unlocked, and after an unlock-all, which binds it briefly so the unlock reaches
 * it.
 */
namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Modal dialog that binds the separator's design properties to value controls and recalculates
	/// the separator as inputs change or are unlocked.
	/// </summary>
	internal class frmSeparator : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		/// <summary>
		/// The separator being edited. Only the public constructor sets it, and the title, every
		/// binding and every event handler read it.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.Separator _separator;

		/// <summary>
		/// Display this form as a modal dialog.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="sep"></param>
		/// <param name="oilpro"></param>
		/// <returns></returns>
		public static System.Windows.Forms.DialogResult Display(System.Windows.Forms.Form parent, RalnoTo.Questor.Domain.Component.Separator sep, RalnoTo.Questor.Domain.Component.OilProcessing oilpro)
		{
			// The form is disposed as soon as the dialog closes, and the caller gets only the
			// DialogResult.
			using (frmSeparator form = new frmSeparator(sep, oilpro))
				return form.ShowDialog(parent);
		}

        /// <summary>
        /// Leaves _separator null, so the binding and event code cannot run on a form built this
        /// way.
        /// </summary>
        private frmSeparator()
		{
			InitializeComponent();
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="frmSeparator"/> class.
		/// </summary>
		/// <param name="sep">The separator.</param>
		/// <param name="oilpro">The oilprocessingplant.</param>
		public frmSeparator(RalnoTo.Questor.Domain.Component.Separator sep, RalnoTo.Questor.Domain.Component.OilProcessing oilpro) 
			: base(sep, oilpro)
		{
			// Assigned first because the title line and InitializeQValueControls both read it.
			_separator = sep;

			InitializeComponent();
	
			// Set after InitializeComponent, which would otherwise overwrite the title with its
			// placeholder text.
			this.Text = "Separator properties: " + _separator.Alias;

			// The controls must already exist when this runs, so it comes after
			// InitializeComponent.
			InitializeQValueControls();
		}

        private void InitializeQValueControls()
        {
            // Each control below is bound to one entry looked up by its string key, so these keys
            // must match the names the separator's properties use.
            RalnoTo.Questor.Core.QProperties properties = _separator.Properties;

            // Sep type have to be set first because some properties depends on sep type.
            this.qvalcboType.UseEnumeration = true;
            // The designer leaves UseEnumeration false, so it is switched on here before the value
            // is bound.
            this.qvalcboType.QValue = properties["SeparatorType"];

            this.qvaltxtOperatingPressure.QValue = properties["Design_OpPressure"];
            this.qvaltxtNumberOfTrains.QValue = properties["NumberOfTrains"];
            this.qvaltxtDesignCapPerTrain.QValue = properties["CapacityPerTrain"];
            // Water content is bound or unbound here based on the SeparatorType entry already
            // bound above.
            RefreshWaterContent();

            this.qvaltxtDesignPressure.QValue = properties["Design_Pressure"];
            this.qvaltxtLDRatio.QValue = properties["LOverD"];

            this.qvaltxtSlugVolume.QValue = properties["Allowance_SlugVolume"];
            this.qvaltxtSurgeFactor.QValue = properties["Allowance_SurgeFactor"];
            this.qvaltxtOilResidence.QValue = properties["Allowance_TimeHC"];
            this.qvaltxtWaterResidence.QValue = properties["Allowance_TimeWater"];

            // These three controls are read-only in the designer, so the sizing results are shown
            // but cannot be edited.
            this.qvaltxtLength.QValue = properties["Col_Height"];
            this.qvaltxtDiameter.QValue = properties["Col_Diameter"];
            this.qvaltxtDryWeight.QValue = properties["Col_Weight"];

            // This call must be made to make the SepType-dependent properties look updated.
            RefreshWaterContent();
        }

        /// <summary>
        /// Binds or unbinds the water content control based on the current separator type. The type
        /// is read from the property collection, not from the combo box, so it reflects whatever
        /// CalculateMeOnly or an edit last stored there.
        /// </summary>
        private void RefreshWaterContent()
        {
            RalnoTo.Questor.Core.QProperties properties = _separator.Properties;

            // The stored property is read as an int and cast to the enum, so any other value ends
            // up in the default branch.
            RalnoTo.Questor.Domain.Component.Separator.SeparatorTypes sepType = (RalnoTo.Questor.Domain.Component.Separator.SeparatorTypes)(properties["SeparatorType"].ToInt());

            // For example, Horizontal_3Phase_Boot binds WaterContentInOil, while every type not
            // listed below clears the binding.
            switch (sepType)
            {
                case RalnoTo.Questor.Domain.Component.Separator.SeparatorTypes.Horizontal_3Phase_1Feed:
                case RalnoTo.Questor.Domain.Component.Separator.SeparatorTypes.Horizontal_3Phase_Boot:
                case RalnoTo.Questor.Domain.Component.Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir:
                case RalnoTo.Questor.Domain.Component.Separator.SeparatorTypes.Horizontal_3Phase_2Feed_Weir:
                {
                    this.qvaltxtWaterContent.QValue = properties["WaterContentInOil"];
                } break;

                default:
                {
                    // Unbinding the control hides the water content for separator types that do
                    // not use it.
                    this.qvaltxtWaterContent.QValue = null;
                } break;
            }
        }

		/// <summary>
		/// Handles value edits from controls in the main container.
		/// </summary>
		private void qvalcntMain_ValueChanged(object sender, System.EventArgs e)
		{
			// The separator is recalculated before refreshing so the controls show the new derived
			// values. The changed control is passed to RefreshValues.
			_separator.CalculateMeOnly();

            // If the sender is not a QValueControl, the separator is still recalculated, but no
            // control is refreshed.
            RalnoTo.Questor.Presentation.QValueControls.QValueControl qvalSrc = sender as RalnoTo.Questor.Presentation.QValueControls.QValueControl;
            if (qvalSrc != null)
            {
                this.qvalcntMain.RefreshValues(qvalSrc);
            }
		}

        /// <summary>
        /// Only unlocking does any work here. Locking a value leaves both the separator and the
        /// displayed values unchanged.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
        {
            RalnoTo.Questor.Presentation.QValueControls.QValueControl qvalSrc = sender as RalnoTo.Questor.Presentation.QValueControls.QValueControl;
            if (!qvalSrc.QValue.IsLocked)
            {
                _separator.CalculateMeOnly();
                // Unlocking can change any derived value, so every control is refreshed, not just
                // the source.
                this.qvalcntMain.RefreshValues();
            }
        }

		/// <summary>
		/// Only the water content binding is re-evaluated here. Its result depends on the type
		/// value already stored in the separator's properties.
		/// </summary>
		private void qvalcboType_ValueChanged(object sender, System.EventArgs e)
		{
			RefreshWaterContent();
		}

		private void qvalcboType_LockStatusChanged(object sender, System.EventArgs e)
		{
			// Locking the type does nothing. Only an unlock recalculates the type and rebinds
			// water content.
			if (!this.qvalcboType.QValue.IsLocked)
			{
				// The type's computed value may differ once unlocked, so recalculation has to come
				// before the water content binding is re-evaluated.
				_separator.CalculateMeOnly();
				RefreshWaterContent();
			}
		}

        private void qvalcntMain_PreUnlockAll(object sender, System.EventArgs e)
        {
            // The watercontent must be available after unlocking all.
            RalnoTo.Questor.Core.QProperties properties = _separator.Properties;
            // Bound regardless of separator type so unlock-all also reaches this value.
            // PostUnlockAll then restores the type-dependent binding.
            this.qvaltxtWaterContent.QValue = properties["WaterContentInOil"];
        }

        private void qvalcntMain_PostUnlockAll(object sender, System.EventArgs e)
		{
			// Undoes the unconditional binding made in PreUnlockAll.
			RefreshWaterContent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components held by the designer container are released only on an explicit dispose.
            // The base class is called in both cases so it can release its own resources.
            if(disposing)
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Designer container for non-visual components. The Dispose override checks it for null
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDesignCapPerTrain;
        private System.Windows.Forms.Label lblWaterContent;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberOfTrains;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOperatingPressure;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterContent;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDesignCapPerTrain;
        private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboType;
        private System.Windows.Forms.GroupBox grpResidenceTimes;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterResidence;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilResidence;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurgeFactor;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSlugVolume;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLDRatio;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDesignPressure;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDryWeight;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDiameter;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLength;
        private System.Windows.Forms.Label lblSurgeFactor;
        private System.Windows.Forms.GroupBox grpDetails;

        /// <summary>
        /// Designer layout. It creates the controls and places them in qvalcntMain and the two
        /// group boxes, adjusting the base class's button panel and buttons. It wires the container
        /// and type combo events and leaves every QValue null, so nothing is bound until
        /// InitializeQValueControls runs.
        /// </summary>
        private void InitializeComponent()
	{
            this.lblDesignCapPerTrain = new System.Windows.Forms.Label();
            this.lblWaterContent = new System.Windows.Forms.Label();
            this.qvaltxtNumberOfTrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOperatingPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterContent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDesignCapPerTrain = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDesignPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtLDRatio = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSlugVolume = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSurgeFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpResidenceTimes = new System.Windows.Forms.GroupBox();
            this.qvaltxtWaterResidence = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilResidence = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDiameter = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDryWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblSurgeFactor = new System.Windows.Forms.Label();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpResidenceTimes.SuspendLayout();
            this.grpDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpDetails);
            this.qvalcntMain.Controls.Add(this.qvalcboType);
            this.qvalcntMain.Controls.Add(this.grpResidenceTimes);
            this.qvalcntMain.Controls.Add(this.lblDesignCapPerTrain);
            this.qvalcntMain.Controls.Add(this.lblSurgeFactor);
            this.qvalcntMain.Controls.Add(this.lblWaterContent);
            this.qvalcntMain.Controls.Add(this.qvaltxtNumberOfTrains);
            this.qvalcntMain.Controls.Add(this.qvaltxtSurgeFactor);
            this.qvalcntMain.Controls.Add(this.qvaltxtSlugVolume);
            this.qvalcntMain.Controls.Add(this.qvaltxtLDRatio);
            this.qvalcntMain.Controls.Add(this.qvaltxtDesignPressure);
            this.qvalcntMain.Controls.Add(this.qvaltxtOperatingPressure);
            this.qvalcntMain.Controls.Add(this.qvaltxtWaterContent);
            this.qvalcntMain.Controls.Add(this.qvaltxtDesignCapPerTrain);
            this.qvalcntMain.Size = new System.Drawing.Size(293, 445);
            this.qvalcntMain.PreUnlockAll += new System.EventHandler(this.qvalcntMain_PreUnlockAll);
            this.qvalcntMain.PostUnlockAll += new System.EventHandler(this.qvalcntMain_PostUnlockAll);
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged); this.qvalcntMain.LockStatusChanged+=new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 445);
            this.pnlButtons.Size = new System.Drawing.Size(293, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(131, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(210, 8);
            // 
            // lblDesignCapPerTrain
            // 
            this.lblDesignCapPerTrain.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDesignCapPerTrain.Location = new System.Drawing.Point(238, 99);
            this.lblDesignCapPerTrain.Name = "lblDesignCapPerTrain";
            this.lblDesignCapPerTrain.Size = new System.Drawing.Size(20, 16);
            this.lblDesignCapPerTrain.TabIndex = 4;
            this.lblDesignCapPerTrain.Text = "%";
            // 
            // lblWaterContent
            // 
            this.lblWaterContent.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWaterContent.Location = new System.Drawing.Point(239, 126);
            this.lblWaterContent.Name = "lblWaterContent";
            this.lblWaterContent.Size = new System.Drawing.Size(48, 16);
            this.lblWaterContent.TabIndex = 6;
            this.lblWaterContent.Text = "vol. %";
            // 
            // qvaltxtNumberOfTrains
            // 
            this.qvaltxtNumberOfTrains.Caption = "Number of trains";
            this.qvaltxtNumberOfTrains.Location = new System.Drawing.Point(14, 68);
            this.qvaltxtNumberOfTrains.Margin1 = 160;
            this.qvaltxtNumberOfTrains.Margin2 = 220;
            this.qvaltxtNumberOfTrains.Name = "qvaltxtNumberOfTrains";
            this.qvaltxtNumberOfTrains.QValue = null;
            this.qvaltxtNumberOfTrains.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtNumberOfTrains.TabIndex = 2;
            this.qvaltxtNumberOfTrains.TabStop = false;
            // 
            // qvaltxtOperatingPressure
            // 
            this.qvaltxtOperatingPressure.Caption = "Operating pressure";
            this.qvaltxtOperatingPressure.Location = new System.Drawing.Point(14, 42);
            this.qvaltxtOperatingPressure.Margin1 = 160;
            this.qvaltxtOperatingPressure.Margin2 = 220;
            this.qvaltxtOperatingPressure.Name = "qvaltxtOperatingPressure";
            this.qvaltxtOperatingPressure.QValue = null;
            this.qvaltxtOperatingPressure.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtOperatingPressure.TabIndex = 1;
            this.qvaltxtOperatingPressure.TabStop = false;
            // 
            // qvaltxtWaterContent
            // 
            this.qvaltxtWaterContent.Caption = "Water content in outlet oil";
            this.qvaltxtWaterContent.Location = new System.Drawing.Point(14, 120);
            this.qvaltxtWaterContent.Margin1 = 160;
            this.qvaltxtWaterContent.Margin2 = 220;
            this.qvaltxtWaterContent.Name = "qvaltxtWaterContent";
            this.qvaltxtWaterContent.QValue = null;
            this.qvaltxtWaterContent.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtWaterContent.TabIndex = 5;
            this.qvaltxtWaterContent.TabStop = false;
            // 
            // qvaltxtDesignCapPerTrain
            // 
            this.qvaltxtDesignCapPerTrain.Caption = "Design capacity/separator";
            this.qvaltxtDesignCapPerTrain.Location = new System.Drawing.Point(14, 94);
            this.qvaltxtDesignCapPerTrain.Margin1 = 160;
            this.qvaltxtDesignCapPerTrain.Margin2 = 220;
            this.qvaltxtDesignCapPerTrain.Name = "qvaltxtDesignCapPerTrain";
            this.qvaltxtDesignCapPerTrain.QValue = null;
            this.qvaltxtDesignCapPerTrain.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtDesignCapPerTrain.TabIndex = 3;
            this.qvaltxtDesignCapPerTrain.TabStop = false;
            // 
            // qvaltxtDesignPressure
            // 
            this.qvaltxtDesignPressure.Caption = "Design pressure";
            this.qvaltxtDesignPressure.Location = new System.Drawing.Point(14, 146);
            this.qvaltxtDesignPressure.Margin1 = 160;
            this.qvaltxtDesignPressure.Margin2 = 220;
            this.qvaltxtDesignPressure.Name = "qvaltxtDesignPressure";
            this.qvaltxtDesignPressure.QValue = null;
            this.qvaltxtDesignPressure.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtDesignPressure.TabIndex = 7;
            this.qvaltxtDesignPressure.TabStop = false;
            // 
            // qvaltxtLDRatio
            // 
            this.qvaltxtLDRatio.Caption = "L/D ratio";
            this.qvaltxtLDRatio.Location = new System.Drawing.Point(14, 172);
            this.qvaltxtLDRatio.Margin1 = 160;
            this.qvaltxtLDRatio.Margin2 = 220;
            this.qvaltxtLDRatio.Name = "qvaltxtLDRatio";
            this.qvaltxtLDRatio.QValue = null;
            this.qvaltxtLDRatio.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtLDRatio.TabIndex = 8;
            this.qvaltxtLDRatio.TabStop = false;
            // 
            // qvaltxtSlugVolume
            // 
            this.qvaltxtSlugVolume.Caption = "Slug volume";
            this.qvaltxtSlugVolume.Location = new System.Drawing.Point(14, 198);
            this.qvaltxtSlugVolume.Margin1 = 160;
            this.qvaltxtSlugVolume.Margin2 = 220;
            this.qvaltxtSlugVolume.Name = "qvaltxtSlugVolume";
            this.qvaltxtSlugVolume.QValue = null;
            this.qvaltxtSlugVolume.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtSlugVolume.TabIndex = 9;
            this.qvaltxtSlugVolume.TabStop = false;
            // 
            // qvaltxtSurgeFactor
            // 
            this.qvaltxtSurgeFactor.Caption = "Surge factor";
            this.qvaltxtSurgeFactor.Location = new System.Drawing.Point(14, 224);
            this.qvaltxtSurgeFactor.Margin1 = 160;
            this.qvaltxtSurgeFactor.Margin2 = 220;
            this.qvaltxtSurgeFactor.Name = "qvaltxtSurgeFactor";
            this.qvaltxtSurgeFactor.QValue = null;
            this.qvaltxtSurgeFactor.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtSurgeFactor.TabIndex = 10;
            this.qvaltxtSurgeFactor.TabStop = false;
            // 
            // grpResidenceTimes
            // 
            this.grpResidenceTimes.Controls.Add(this.qvaltxtWaterResidence);
            this.grpResidenceTimes.Controls.Add(this.qvaltxtOilResidence);
            this.grpResidenceTimes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpResidenceTimes.Location = new System.Drawing.Point(8, 256);
            this.grpResidenceTimes.Name = "grpResidenceTimes";
            this.grpResidenceTimes.Size = new System.Drawing.Size(276, 76);
            this.grpResidenceTimes.TabIndex = 12;
            this.grpResidenceTimes.TabStop = false;
            this.grpResidenceTimes.Text = "Residence times";
            // 
            // qvaltxtWaterResidence
            // 
            this.qvaltxtWaterResidence.Caption = "Water";
            this.qvaltxtWaterResidence.Location = new System.Drawing.Point(6, 48);
            this.qvaltxtWaterResidence.Margin1 = 160;
            this.qvaltxtWaterResidence.Margin2 = 220;
            this.qvaltxtWaterResidence.Name = "qvaltxtWaterResidence";
            this.qvaltxtWaterResidence.QValue = null;
            this.qvaltxtWaterResidence.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtWaterResidence.TabIndex = 1;
            this.qvaltxtWaterResidence.TabStop = false;
            // 
            // qvaltxtOilResidence
            // 
            this.qvaltxtOilResidence.Caption = "Oil / condensate";
            this.qvaltxtOilResidence.Location = new System.Drawing.Point(6, 22);
            this.qvaltxtOilResidence.Margin1 = 160;
            this.qvaltxtOilResidence.Margin2 = 220;
            this.qvaltxtOilResidence.Name = "qvaltxtOilResidence";
            this.qvaltxtOilResidence.QValue = null;
            this.qvaltxtOilResidence.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtOilResidence.TabIndex = 0;
            this.qvaltxtOilResidence.TabStop = false;
            // 
            // qvalcboType
            // 
            this.qvalcboType.Caption = "Type";
            this.qvalcboType.Location = new System.Drawing.Point(14, 14);
            this.qvalcboType.Margin1 = 50;
            this.qvalcboType.Margin2 = 220;
            this.qvalcboType.Name = "qvalcboType";
            this.qvalcboType.QValue = null;
            this.qvalcboType.Size = new System.Drawing.Size(231, 24);
            this.qvalcboType.TabIndex = 0;
            this.qvalcboType.UseEnumeration = false;
            this.qvalcboType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboType_ValueChanged);
            this.qvalcboType.LockStatusChanged+=new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcboType_LockStatusChanged);
            // 
            // qvaltxtLength
            // 
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtLength.Margin1 = 160;
            this.qvaltxtLength.Margin2 = 220;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.QValue = null;
            this.qvaltxtLength.ReadOnly = true;
            this.qvaltxtLength.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtLength.TabIndex = 0;
            this.qvaltxtLength.TabStop = false;
            // 
            // qvaltxtDiameter
            // 
            this.qvaltxtDiameter.Caption = "Diameter";
            this.qvaltxtDiameter.Location = new System.Drawing.Point(6, 45);
            this.qvaltxtDiameter.Margin1 = 160;
            this.qvaltxtDiameter.Margin2 = 220;
            this.qvaltxtDiameter.Name = "qvaltxtDiameter";
            this.qvaltxtDiameter.QValue = null;
            this.qvaltxtDiameter.ReadOnly = true;
            this.qvaltxtDiameter.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtDiameter.TabIndex = 1;
            this.qvaltxtDiameter.TabStop = false;
            // 
            // qvaltxtDryWeight
            // 
            this.qvaltxtDryWeight.Caption = "Dry weight";
            this.qvaltxtDryWeight.Location = new System.Drawing.Point(6, 71);
            this.qvaltxtDryWeight.Margin1 = 160;
            this.qvaltxtDryWeight.Margin2 = 220;
            this.qvaltxtDryWeight.Name = "qvaltxtDryWeight";
            this.qvaltxtDryWeight.QValue = null;
            this.qvaltxtDryWeight.ReadOnly = true;
            this.qvaltxtDryWeight.Size = new System.Drawing.Size(264, 22);
            this.qvaltxtDryWeight.TabIndex = 2;
            this.qvaltxtDryWeight.TabStop = false;
            // 
            // lblSurgeFactor
            // 
            this.lblSurgeFactor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSurgeFactor.Location = new System.Drawing.Point(238, 227);
            this.lblSurgeFactor.Name = "lblSurgeFactor";
            this.lblSurgeFactor.Size = new System.Drawing.Size(48, 16);
            this.lblSurgeFactor.TabIndex = 11;
            this.lblSurgeFactor.Text = "%";
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.qvaltxtLength);
            this.grpDetails.Controls.Add(this.qvaltxtDiameter);
            this.grpDetails.Controls.Add(this.qvaltxtDryWeight);
            this.grpDetails.Location = new System.Drawing.Point(8, 338);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(276, 101);
            this.grpDetails.TabIndex = 13;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details (per separator)";
            // 
            // frmSeparator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 483);
            this.Name = "frmSeparator";
            this.Text = "Separator properties:  <Separator name>";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpResidenceTimes.ResumeLayout(false);
            this.grpDetails.ResumeLayout(false);
            this.ResumeLayout(false);
	}

        #endregion
    }
}
