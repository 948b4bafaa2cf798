/*
 * Shows a dialog for editing a project's field-level production-profile values, with each value
 * control bound to an item of the profile's property set. The constructor binds the shared
 * controls first, then binds the controls that depend on the main product. Change handlers call
 * the profile's calculation methods and then redisplay the dependent controls. On acceptance, OnOK
 * validates every control in the container and checks the main product's well values. It then
 * recalculates the profile and logs the form data, which was also logged when the dialog was first
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// The base dialog supplies pnlButtons, cmdOK, cmdCancel, SpecificProject, the OnOK hook and
	/// LogFormData, all of which this form uses without declaring them.
	/// </summary>
	public class frmProjectDefaults : frmProjectNotesDialog
	{
		private System.ComponentModel.Container components;

		/// <summary>
		/// Bound in SetMainProductControls to OilReserves or GasReserves. A valid edit recalculates
		/// the reservoir extents, and an edit or unlock flags the profile's reserves as modified.
		/// </summary>
		private QValueTextBox qvaltxtReserves;

		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private GroupBox grpFieldData;
		/// <summary>
		/// Hosts the tab control, so Validate, IsValid and RefreshValues act on the value controls
		/// nested in it. It also raises LockStatusChanged for those controls.
		/// </summary>
		private QValueContainer qvalContainer;
		/// <summary>
		/// Bound to GOR or LGR, depending on the main product. Its caption is replaced at run time.
		/// </summary>
		private QValueTextBox qvaltxtRatio;
		private QValueTextBox qvaltxtReservoirDepth;
		private QValueTextBox qvaltxtReservoirPressure;
		private QValueTextBox qvaltxtReservoirLength;
		private QValueTextBox qvaltxtReservoirWidth;
		private QValueTextBox qvaltxtWaterDepth;
		private GroupBox grpGasData;
		private GroupBox grpLiquidData;
		private GroupBox grpWellData;
		private GroupBox grpMiscellaneous;
		private QValueTextBox qvaltxtOilDensity;
		private QValueTextBox qvaltxtGasMW;
		private QValueTextBox qvaltxtCO2;
		private QValueTextBox qvaltxtH2S;
		private QValueTextBox qvaltxtProductivity;
		private QValueTextBox qvaltxtPeakWellFlow;
		private QValueTextBox qvaltxtDistanceToIF;
		private QValueTextBox qvaltxtDistanceToDP;
		/// <summary>
		/// Choosing an item in either combo writes the default for that setting into the matching
		/// productivity or peak flow value of the main product.
		/// </summary>
		private QValueComboBox qvalcboProductivity;
		private QValueComboBox qvalcboPeakWellFlow;
		private GroupBox grpTemperature;
		private QValueTextBox qvaltxtMaxMonthlyAmbientTemperature;
		private Button cmdUpdateBasinDefaults;
		private QValueTextBox qvaltxtMaxDrillStep;
        private QValueTextBox qvaltxtInitialWaterCut;
        private Label lblPercentChar;
        /// <summary>
        /// Taken from _profile.Properties in the constructor. Lookups go through both its indexer
        /// and Items(), each by property name.
        /// </summary>
        private QProperties _qpropFieldDevLevel;
        private GroupBox bgBoeEquivalents;
        private Label lblBoeGasUnits;
        private Label lblBoeCondensateUnits;
        private Label lblBoeOilUnits;
        private QValueTextBox qvaltxtBoeGas;
        private QValueTextBox qvaltxtBoeCondensate;
        private QValueTextBox qvaltxtBoeOil;
        private QValueTextBox qvaltxtAverageSeawaterTemperature;
        private QValueTextBox qvaltxtReservoirTemperature;
		/// <summary>
		/// Every handler calls this one profile, so calculations and redisplay act on the same
		/// profile that the controls are bound to.
		/// </summary>
		private ProductionProfile _profile;

		public frmProjectDefaults(QFieldDevProject Project)
		{
			//
			// Required for Windows Form Designer support
            //
			InitializeComponent();

			// The project and its profile are assigned before any control is bound, because every
			// binding reads from the profile properties.
			SpecificProject = Project;

			_profile = Project.FieldDevProfile;

            _qpropFieldDevLevel = _profile.Properties;

			// The key strings must match the profile's property names. The reserves, ratio and
			// well items are left unbound here because their keys depend on MainProduct.
			qvaltxtReservoirDepth.QValue = _qpropFieldDevLevel["ResDepthTop"];
            qvaltxtReservoirPressure.QValue = _qpropFieldDevLevel["ResPressure"];
            qvaltxtReservoirTemperature.QValue = _qpropFieldDevLevel["ResTemperature"];
            qvaltxtReservoirLength.QValue = _qpropFieldDevLevel["ResLength"];
            qvaltxtReservoirWidth.QValue = _qpropFieldDevLevel["ResWidth"];
            qvaltxtWaterDepth.QValue = _qpropFieldDevLevel["WaterDepth"];
            qvaltxtOilDensity.QValue = _qpropFieldDevLevel["OilDensity"];
            qvaltxtInitialWaterCut.QValue = _qpropFieldDevLevel["InitialWaterCut"];
			qvaltxtGasMW.QValue = _qpropFieldDevLevel["GasMW"];
			qvaltxtCO2.QValue = _qpropFieldDevLevel["CO2Content"];
			qvaltxtH2S.QValue = _qpropFieldDevLevel["H2SContent"];
			qvaltxtDistanceToIF.QValue = _qpropFieldDevLevel["DistanceToInfrastructure"];
			qvaltxtDistanceToDP.QValue = _qpropFieldDevLevel["FieldLevelPrimaryDistanceToDP"];
			qvaltxtMaxDrillStep.QValue = _qpropFieldDevLevel["MaximumDrillingStepout"];
			qvaltxtMaxMonthlyAmbientTemperature.QValue = _qpropFieldDevLevel["MaxMonthlyAmbientTemperature"];
			qvaltxtAverageSeawaterTemperature.QValue = _qpropFieldDevLevel["AverageSeawaterTemperature"];

            qvaltxtBoeOil.QValue = _qpropFieldDevLevel["BoeOilEquivalent"];
            qvaltxtBoeCondensate.QValue = _qpropFieldDevLevel["BoeCondensateEquivalent"];
            qvaltxtBoeGas.QValue = _qpropFieldDevLevel["BoeGasEquivalent"];

			// This runs after the common bindings. The product-dependent controls are bound here,
			// since they depend on MainProduct.
			SetMainProductControls();
			// The button is hidden right after construction, so its click handler only runs if the
			// button is made visible again.
			cmdUpdateBasinDefaults.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base class handles
			// the rest in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Accepts the dialog only when validation reports no error and the main product's
        /// productivity and peak well flow are both above zero. Any failure sets e.Cancel so the
        /// dialog stays open.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            QValueControl[] qValueArray;
            // Returns the worst status among the controls. The out array lists the failing
            // controls, and the error branch below uses it to name them.
            QValueStatusLevel statlev = qvalContainer.Validate(out qValueArray);

            // Any status below Critical lets acceptance continue, so lower-level problems do not
            // block it here.
            if (statlev != QValueStatusLevel.Critical)
            {
                QValue mainProdProd;
                QValue mainProdPeakFlow;

                // A true MainProduct selects the oil items, matching the choice made in
                // SetMainProductControls.
                if (_qpropFieldDevLevel.Items("MainProduct").ToBoolean())
                {
                    mainProdProd = _qpropFieldDevLevel.Items("OilWellProd");
                    mainProdPeakFlow = _qpropFieldDevLevel.Items("OilPeakWellFlow");
                }
                else
                {
                    mainProdProd = _qpropFieldDevLevel.Items("GasWellProd");
                    mainProdPeakFlow = _qpropFieldDevLevel.Items("GasPeakWellFlow");
                }

                // Zero or negative values fail this check. Each value is read in its own current
                // unit, so no conversion takes place before the comparison.
                if (mainProdProd.ToDouble(mainProdProd.QUnit.ID) > 0 &&
                    mainProdPeakFlow.ToDouble(mainProdPeakFlow.QUnit.ID) > 0)
                {
                    // A ProfileRecalculationException shows its message and keeps the dialog open.
                    // Any other ApplicationException is caught silently and leaves e.Cancel
                    // unchanged, so the dialog closes and the finally block still logs the data.
                    try
                    {
                        // The profile is told that reserves changed only when one of these five
                        // controls was edited. This must happen before Recalculate so that the
                        // recalculation uses the new reserves.
                        if (qvaltxtReserves.IsModified ||
                            qvaltxtProductivity.IsModified ||
                            qvaltxtPeakWellFlow.IsModified ||
                            qvalcboProductivity.IsModified ||
                            qvalcboPeakWellFlow.IsModified)
                        {
                            _profile.Reserves_Modified();
                        }

                        // The parameterless overload is used here, unlike the per-item overload
                        // used by the depth and temperature handlers.
                        _profile.Recalculate();
                    }
                    catch (ProfileRecalculationException r)
                    {
                        MessageBox.Show(this, r.Message,
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        // Setting Cancel also stops the finally block from logging the form data.
                        e.Cancel = true;
                    }
                    catch (ApplicationException)
                    {
                    }
                    finally
                    {
                        // The form data is logged only when the dialog is actually being accepted,
                        // after the recalculation has run.
                        if (!e.Cancel)
                        {
                            base.LogFormData(qvalContainer);
                        }
                    }
                }
                else
                {
                    // This path is reached when either value is zero or negative. For example, a
                    // productivity of 0 with a peak flow of 500 fails the check.
                    MessageBox.Show(this, "The productivity and peak well flow must both contain positive values.",
                        "Field level data",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    // No recalculation has run on this path, but the unit updates below still
                    // happen.
                    e.Cancel = true;
                }

                // must always update the the units
                _qpropFieldDevLevel.Items("ActualOilReserves").ChangeUnit(_qpropFieldDevLevel.Items("OilReserves").QUnit);
                // Both unit updates run whenever validation was not Critical, including when the
                // dialog was cancelled above. Each actual reserves item takes the unit of its
                // matching entered reserves.
                _qpropFieldDevLevel.Items("ActualGasReserves").ChangeUnit(_qpropFieldDevLevel.Items("GasReserves").QUnit);
            }
            else
            {
                // Lists each failing control on its own line under a heading and blocks
                // acceptance.
                string sInvalidums = "The following values are invalid:" + Environment.NewLine;
                foreach (QValueControl qval in qValueArray)
                {
                    QValue qValue = qval.QValue;

                    string sName = qValue.Name;
                    // For a text box the list shows its caption, which for the ratio box is set at
                    // run time. Otherwise it shows DisplayName when that is not empty, and falls
                    // back to Name.
                    if (qval is QValueTextBox)
                    {
                        // A text box's caption is the label the user sees, such as "Water depth",
                        // and it takes priority over the value's own names.
                        sName = ((QValueTextBox)qval).Caption;
                    }
                    else if (qValue.DisplayName != string.Empty)
                    {
                        sName = qValue.DisplayName;
                    }

                    // Each entry is indented by two spaces, for example "  Water depth: " followed
                    // by the value's status text.
                    sInvalidums += "  " + sName + ": " + qValue.Status.Text + Environment.NewLine;
                }

                MessageBox.Show(this, sInvalidums,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                e.Cancel = true;
            }
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.qvaltxtReserves = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpFieldData = new System.Windows.Forms.GroupBox();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtReservoirWidth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtReservoirLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtReservoirTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtReservoirPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtReservoirDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRatio = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpGasData = new System.Windows.Forms.GroupBox();
            this.qvaltxtH2S = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCO2 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasMW = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpLiquidData = new System.Windows.Forms.GroupBox();
            this.lblPercentChar = new System.Windows.Forms.Label();
            this.qvaltxtInitialWaterCut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilDensity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpWellData = new System.Windows.Forms.GroupBox();
            this.qvalcboPeakWellFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboProductivity = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtPeakWellFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtProductivity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.bgBoeEquivalents = new System.Windows.Forms.GroupBox();
            this.lblBoeGasUnits = new System.Windows.Forms.Label();
            this.lblBoeCondensateUnits = new System.Windows.Forms.Label();
            this.lblBoeOilUnits = new System.Windows.Forms.Label();
            this.qvaltxtBoeGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBoeCondensate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBoeOil = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpTemperature = new System.Windows.Forms.GroupBox();
            this.qvaltxtAverageSeawaterTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMaxMonthlyAmbientTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpMiscellaneous = new System.Windows.Forms.GroupBox();
            this.qvaltxtMaxDrillStep = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDistanceToDP = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDistanceToIF = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.cmdUpdateBasinDefaults = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.qvalContainer.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpFieldData.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpGasData.SuspendLayout();
            this.grpLiquidData.SuspendLayout();
            this.grpWellData.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.bgBoeEquivalents.SuspendLayout();
            this.grpTemperature.SuspendLayout();
            this.grpMiscellaneous.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 371);
            this.pnlButtons.Size = new System.Drawing.Size(362, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-1128, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-1049, 8);
            // 
            // qvaltxtReserves
            // 
            this.qvaltxtReserves.Caption = "Recoverable reserves";
            this.qvaltxtReserves.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtReserves.Margin1 = 160;
            this.qvaltxtReserves.Margin2 = 235;
            this.qvaltxtReserves.Name = "qvaltxtReserves";
            this.qvaltxtReserves.QValue = null;
            this.qvaltxtReserves.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReserves.TabIndex = 0;
            this.qvaltxtReserves.TabStop = false;
            this.qvaltxtReserves.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtReserves_ValueChanged);
            // 
            // qvalContainer
            // 
            this.qvalContainer.ComponentForSynchronisation = null;
            this.qvalContainer.ComponentForUnlockAll = null;
            this.qvalContainer.Controls.Add(this.tabControl1);
            this.qvalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalContainer.Location = new System.Drawing.Point(0, 0);
            this.qvalContainer.Name = "qvalContainer";
            this.qvalContainer.QValue = null;
            this.qvalContainer.Size = new System.Drawing.Size(362, 409);
            this.qvalContainer.TabIndex = 8;
            this.qvalContainer.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalContainer_LockStatusChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(348, 360);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpFieldData);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(340, 334);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Field characteristics";
            // 
            // grpFieldData
            // 
            this.grpFieldData.Controls.Add(this.qvaltxtWaterDepth);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirWidth);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirLength);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirTemperature);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirPressure);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirDepth);
            this.grpFieldData.Controls.Add(this.qvaltxtRatio);
            this.grpFieldData.Controls.Add(this.qvaltxtReserves);
            this.grpFieldData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFieldData.Location = new System.Drawing.Point(8, 8);
            this.grpFieldData.Name = "grpFieldData";
            this.grpFieldData.Size = new System.Drawing.Size(324, 277);
            this.grpFieldData.TabIndex = 0;
            this.grpFieldData.TabStop = false;
            this.grpFieldData.Text = "Field data";
            // 
            // qvaltxtWaterDepth
            // 
            this.qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(12, 246);
            this.qvaltxtWaterDepth.Margin1 = 160;
            this.qvaltxtWaterDepth.Margin2 = 235;
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.QValue = null;
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtWaterDepth.TabIndex = 7;
            this.qvaltxtWaterDepth.TabStop = false;
            this.qvaltxtWaterDepth.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtWaterDepth_ValueChanged);
            // 
            // qvaltxtReservoirWidth
            // 
            this.qvaltxtReservoirWidth.Caption = "Reservoir width";
            this.qvaltxtReservoirWidth.Location = new System.Drawing.Point(12, 214);
            this.qvaltxtReservoirWidth.Margin1 = 160;
            this.qvaltxtReservoirWidth.Margin2 = 235;
            this.qvaltxtReservoirWidth.Name = "qvaltxtReservoirWidth";
            this.qvaltxtReservoirWidth.QValue = null;
            this.qvaltxtReservoirWidth.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirWidth.TabIndex = 6;
            this.qvaltxtReservoirWidth.TabStop = false;
            // 
            // qvaltxtReservoirLength
            // 
            this.qvaltxtReservoirLength.Caption = "Reservoir length";
            this.qvaltxtReservoirLength.Location = new System.Drawing.Point(12, 182);
            this.qvaltxtReservoirLength.Margin1 = 160;
            this.qvaltxtReservoirLength.Margin2 = 235;
            this.qvaltxtReservoirLength.Name = "qvaltxtReservoirLength";
            this.qvaltxtReservoirLength.QValue = null;
            this.qvaltxtReservoirLength.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirLength.TabIndex = 5;
            this.qvaltxtReservoirLength.TabStop = false;
            this.qvaltxtReservoirLength.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtReservoirLength_ValueChanged);
            // 
            // qvaltxtReservoirTemperature
            // 
            this.qvaltxtReservoirTemperature.Caption = "Reservoir temperature";
            this.qvaltxtReservoirTemperature.Location = new System.Drawing.Point(12, 150);
            this.qvaltxtReservoirTemperature.Margin1 = 160;
            this.qvaltxtReservoirTemperature.Margin2 = 235;
            this.qvaltxtReservoirTemperature.Name = "qvaltxtReservoirTemperature";
            this.qvaltxtReservoirTemperature.QValue = null;
            this.qvaltxtReservoirTemperature.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirTemperature.TabIndex = 4;
            this.qvaltxtReservoirTemperature.TabStop = false;
            // 
            // qvaltxtReservoirPressure
            // 
            this.qvaltxtReservoirPressure.Caption = "Reservoir pressure";
            this.qvaltxtReservoirPressure.Location = new System.Drawing.Point(12, 120);
            this.qvaltxtReservoirPressure.Margin1 = 160;
            this.qvaltxtReservoirPressure.Margin2 = 235;
            this.qvaltxtReservoirPressure.Name = "qvaltxtReservoirPressure";
            this.qvaltxtReservoirPressure.QValue = null;
            this.qvaltxtReservoirPressure.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirPressure.TabIndex = 3;
            this.qvaltxtReservoirPressure.TabStop = false;
            // 
            // qvaltxtReservoirDepth
            // 
            this.qvaltxtReservoirDepth.Caption = "Reservoir depth from LAT";
            this.qvaltxtReservoirDepth.Location = new System.Drawing.Point(12, 88);
            this.qvaltxtReservoirDepth.Margin1 = 160;
            this.qvaltxtReservoirDepth.Margin2 = 235;
            this.qvaltxtReservoirDepth.Name = "qvaltxtReservoirDepth";
            this.qvaltxtReservoirDepth.QValue = null;
            this.qvaltxtReservoirDepth.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirDepth.TabIndex = 2;
            this.qvaltxtReservoirDepth.TabStop = false;
            this.qvaltxtReservoirDepth.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtReservoirDepth_ValueChanged);
            // 
            // qvaltxtRatio
            // 
            this.qvaltxtRatio.Caption = "*GOR/LGR*";
            this.qvaltxtRatio.Location = new System.Drawing.Point(12, 56);
            this.qvaltxtRatio.Margin1 = 160;
            this.qvaltxtRatio.Margin2 = 235;
            this.qvaltxtRatio.Name = "qvaltxtRatio";
            this.qvaltxtRatio.QValue = null;
            this.qvaltxtRatio.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtRatio.TabIndex = 1;
            this.qvaltxtRatio.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpGasData);
            this.tabPage2.Controls.Add(this.grpLiquidData);
            this.tabPage2.Controls.Add(this.grpWellData);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(340, 334);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Fluid / profile characteristics";
            // 
            // grpGasData
            // 
            this.grpGasData.Controls.Add(this.qvaltxtH2S);
            this.grpGasData.Controls.Add(this.qvaltxtCO2);
            this.grpGasData.Controls.Add(this.qvaltxtGasMW);
            this.grpGasData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpGasData.Location = new System.Drawing.Point(8, 100);
            this.grpGasData.Name = "grpGasData";
            this.grpGasData.Size = new System.Drawing.Size(324, 120);
            this.grpGasData.TabIndex = 1;
            this.grpGasData.TabStop = false;
            this.grpGasData.Text = "Gas data @ STP";
            // 
            // qvaltxtH2S
            // 
            this.qvaltxtH2S.Caption = "H2S content";
            this.qvaltxtH2S.Location = new System.Drawing.Point(12, 88);
            this.qvaltxtH2S.Margin1 = 160;
            this.qvaltxtH2S.Margin2 = 235;
            this.qvaltxtH2S.Name = "qvaltxtH2S";
            this.qvaltxtH2S.QValue = null;
            this.qvaltxtH2S.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtH2S.TabIndex = 10;
            this.qvaltxtH2S.TabStop = false;
            this.qvaltxtH2S.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtH2S_ValueChanged);
            // 
            // qvaltxtCO2
            // 
            this.qvaltxtCO2.Caption = "CO2 content";
            this.qvaltxtCO2.Location = new System.Drawing.Point(12, 56);
            this.qvaltxtCO2.Margin1 = 160;
            this.qvaltxtCO2.Margin2 = 235;
            this.qvaltxtCO2.Name = "qvaltxtCO2";
            this.qvaltxtCO2.QValue = null;
            this.qvaltxtCO2.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtCO2.TabIndex = 9;
            this.qvaltxtCO2.TabStop = false;
            this.qvaltxtCO2.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtCO2_ValueChanged);
            // 
            // qvaltxtGasMW
            // 
            this.qvaltxtGasMW.Caption = "Gas molecular weight";
            this.qvaltxtGasMW.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtGasMW.Margin1 = 160;
            this.qvaltxtGasMW.Margin2 = 235;
            this.qvaltxtGasMW.Name = "qvaltxtGasMW";
            this.qvaltxtGasMW.QValue = null;
            this.qvaltxtGasMW.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtGasMW.TabIndex = 8;
            this.qvaltxtGasMW.TabStop = false;
            // 
            // grpLiquidData
            // 
            this.grpLiquidData.Controls.Add(this.lblPercentChar);
            this.grpLiquidData.Controls.Add(this.qvaltxtInitialWaterCut);
            this.grpLiquidData.Controls.Add(this.qvaltxtOilDensity);
            this.grpLiquidData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLiquidData.Location = new System.Drawing.Point(8, 8);
            this.grpLiquidData.Name = "grpLiquidData";
            this.grpLiquidData.Size = new System.Drawing.Size(324, 86);
            this.grpLiquidData.TabIndex = 0;
            this.grpLiquidData.TabStop = false;
            this.grpLiquidData.Text = "Liquid data";
            // 
            // lblPercentChar
            // 
            this.lblPercentChar.AutoSize = true;
            this.lblPercentChar.Location = new System.Drawing.Point(248, 58);
            this.lblPercentChar.Name = "lblPercentChar";
            this.lblPercentChar.Size = new System.Drawing.Size(15, 13);
            this.lblPercentChar.TabIndex = 10;
            this.lblPercentChar.Text = "%";
            // 
            // qvaltxtInitialWaterCut
            // 
            this.qvaltxtInitialWaterCut.Caption = "Initial water cut";
            this.qvaltxtInitialWaterCut.Location = new System.Drawing.Point(12, 54);
            this.qvaltxtInitialWaterCut.Margin1 = 160;
            this.qvaltxtInitialWaterCut.Margin2 = 235;
            this.qvaltxtInitialWaterCut.Name = "qvaltxtInitialWaterCut";
            this.qvaltxtInitialWaterCut.QValue = null;
            this.qvaltxtInitialWaterCut.Size = new System.Drawing.Size(241, 24);
            this.qvaltxtInitialWaterCut.TabIndex = 9;
            this.qvaltxtInitialWaterCut.TabStop = false;
            // 
            // qvaltxtOilDensity
            // 
            this.qvaltxtOilDensity.Caption = "Oil density @ STP";
            this.qvaltxtOilDensity.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtOilDensity.Margin1 = 160;
            this.qvaltxtOilDensity.Margin2 = 235;
            this.qvaltxtOilDensity.Name = "qvaltxtOilDensity";
            this.qvaltxtOilDensity.QValue = null;
            this.qvaltxtOilDensity.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtOilDensity.TabIndex = 8;
            this.qvaltxtOilDensity.TabStop = false;
            // 
            // grpWellData
            // 
            this.grpWellData.Controls.Add(this.qvalcboPeakWellFlow);
            this.grpWellData.Controls.Add(this.qvalcboProductivity);
            this.grpWellData.Controls.Add(this.qvaltxtPeakWellFlow);
            this.grpWellData.Controls.Add(this.qvaltxtProductivity);
            this.grpWellData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpWellData.Location = new System.Drawing.Point(8, 228);
            this.grpWellData.Name = "grpWellData";
            this.grpWellData.Size = new System.Drawing.Size(324, 92);
            this.grpWellData.TabIndex = 2;
            this.grpWellData.TabStop = false;
            this.grpWellData.Text = "Well data";
            // 
            // qvalcboPeakWellFlow
            // 
            this.qvalcboPeakWellFlow.Caption = "";
            this.qvalcboPeakWellFlow.Location = new System.Drawing.Point(86, 56);
            this.qvalcboPeakWellFlow.Margin1 = 12;
            this.qvalcboPeakWellFlow.Margin2 = 84;
            this.qvalcboPeakWellFlow.Name = "qvalcboPeakWellFlow";
            this.qvalcboPeakWellFlow.QValue = null;
            this.qvalcboPeakWellFlow.Size = new System.Drawing.Size(88, 24);
            this.qvalcboPeakWellFlow.TabIndex = 11;
            this.qvalcboPeakWellFlow.UseEnumeration = false;
            this.qvalcboPeakWellFlow.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboPeakWellFlow_ValueChanged);
            // 
            // qvalcboProductivity
            // 
            this.qvalcboProductivity.Caption = "";
            this.qvalcboProductivity.Location = new System.Drawing.Point(86, 24);
            this.qvalcboProductivity.Margin1 = 12;
            this.qvalcboProductivity.Margin2 = 84;
            this.qvalcboProductivity.Name = "qvalcboProductivity";
            this.qvalcboProductivity.QValue = null;
            this.qvalcboProductivity.Size = new System.Drawing.Size(88, 24);
            this.qvalcboProductivity.TabIndex = 10;
            this.qvalcboProductivity.UseEnumeration = false;
            this.qvalcboProductivity.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboProductivity_ValueChanged);
            // 
            // qvaltxtPeakWellFlow
            // 
            this.qvaltxtPeakWellFlow.Caption = "Peak well flow";
            this.qvaltxtPeakWellFlow.Location = new System.Drawing.Point(12, 56);
            this.qvaltxtPeakWellFlow.Margin1 = 180;
            this.qvaltxtPeakWellFlow.Margin2 = 235;
            this.qvaltxtPeakWellFlow.Name = "qvaltxtPeakWellFlow";
            this.qvaltxtPeakWellFlow.QValue = null;
            this.qvaltxtPeakWellFlow.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtPeakWellFlow.TabIndex = 9;
            this.qvaltxtPeakWellFlow.TabStop = false;
            // 
            // qvaltxtProductivity
            // 
            this.qvaltxtProductivity.Caption = "Productivity";
            this.qvaltxtProductivity.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtProductivity.Margin1 = 180;
            this.qvaltxtProductivity.Margin2 = 235;
            this.qvaltxtProductivity.Name = "qvaltxtProductivity";
            this.qvaltxtProductivity.QValue = null;
            this.qvaltxtProductivity.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtProductivity.TabIndex = 8;
            this.qvaltxtProductivity.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.bgBoeEquivalents);
            this.tabPage3.Controls.Add(this.grpTemperature);
            this.tabPage3.Controls.Add(this.grpMiscellaneous);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(340, 334);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Miscellaneous";
            // 
            // bgBoeEquivalents
            // 
            this.bgBoeEquivalents.Controls.Add(this.lblBoeGasUnits);
            this.bgBoeEquivalents.Controls.Add(this.lblBoeCondensateUnits);
            this.bgBoeEquivalents.Controls.Add(this.lblBoeOilUnits);
            this.bgBoeEquivalents.Controls.Add(this.qvaltxtBoeGas);
            this.bgBoeEquivalents.Controls.Add(this.qvaltxtBoeCondensate);
            this.bgBoeEquivalents.Controls.Add(this.qvaltxtBoeOil);
            this.bgBoeEquivalents.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bgBoeEquivalents.Location = new System.Drawing.Point(8, 221);
            this.bgBoeEquivalents.Name = "bgBoeEquivalents";
            this.bgBoeEquivalents.Size = new System.Drawing.Size(324, 107);
            this.bgBoeEquivalents.TabIndex = 2;
            this.bgBoeEquivalents.TabStop = false;
            this.bgBoeEquivalents.Text = "BOE equivalents";
            // 
            // lblBoeGasUnits
            // 
            this.lblBoeGasUnits.AutoSize = true;
            this.lblBoeGasUnits.Location = new System.Drawing.Point(251, 86);
            this.lblBoeGasUnits.Name = "lblBoeGasUnits";
            this.lblBoeGasUnits.Size = new System.Drawing.Size(57, 13);
            this.lblBoeGasUnits.TabIndex = 5;
            this.lblBoeGasUnits.Text = "BOE/Mscf";
            // 
            // lblBoeCondensateUnits
            // 
            this.lblBoeCondensateUnits.AutoSize = true;
            this.lblBoeCondensateUnits.Location = new System.Drawing.Point(251, 54);
            this.lblBoeCondensateUnits.Name = "lblBoeCondensateUnits";
            this.lblBoeCondensateUnits.Size = new System.Drawing.Size(48, 13);
            this.lblBoeCondensateUnits.TabIndex = 3;
            this.lblBoeCondensateUnits.Text = "BOE/bbl";
            // 
            // lblBoeOilUnits
            // 
            this.lblBoeOilUnits.AutoSize = true;
            this.lblBoeOilUnits.Location = new System.Drawing.Point(251, 22);
            this.lblBoeOilUnits.Name = "lblBoeOilUnits";
            this.lblBoeOilUnits.Size = new System.Drawing.Size(48, 13);
            this.lblBoeOilUnits.TabIndex = 1;
            this.lblBoeOilUnits.Text = "BOE/bbl";
            // 
            // qvaltxtBoeGas
            // 
            this.qvaltxtBoeGas.Caption = "Gas equivalent";
            this.qvaltxtBoeGas.Location = new System.Drawing.Point(12, 82);
            this.qvaltxtBoeGas.Margin1 = 160;
            this.qvaltxtBoeGas.Margin2 = 235;
            this.qvaltxtBoeGas.Name = "qvaltxtBoeGas";
            this.qvaltxtBoeGas.QValue = null;
            this.qvaltxtBoeGas.Size = new System.Drawing.Size(245, 24);
            this.qvaltxtBoeGas.TabIndex = 4;
            this.qvaltxtBoeGas.TabStop = false;
            // 
            // qvaltxtBoeCondensate
            // 
            this.qvaltxtBoeCondensate.Caption = "Condensate equivalent";
            this.qvaltxtBoeCondensate.Location = new System.Drawing.Point(12, 50);
            this.qvaltxtBoeCondensate.Margin1 = 160;
            this.qvaltxtBoeCondensate.Margin2 = 235;
            this.qvaltxtBoeCondensate.Name = "qvaltxtBoeCondensate";
            this.qvaltxtBoeCondensate.QValue = null;
            this.qvaltxtBoeCondensate.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtBoeCondensate.TabIndex = 2;
            this.qvaltxtBoeCondensate.TabStop = false;
            // 
            // qvaltxtBoeOil
            // 
            this.qvaltxtBoeOil.Caption = "Oil equivalent";
            this.qvaltxtBoeOil.Location = new System.Drawing.Point(12, 18);
            this.qvaltxtBoeOil.Margin1 = 160;
            this.qvaltxtBoeOil.Margin2 = 235;
            this.qvaltxtBoeOil.Name = "qvaltxtBoeOil";
            this.qvaltxtBoeOil.QValue = null;
            this.qvaltxtBoeOil.Size = new System.Drawing.Size(245, 24);
            this.qvaltxtBoeOil.TabIndex = 0;
            this.qvaltxtBoeOil.TabStop = false;
            // 
            // grpTemperature
            // 
            this.grpTemperature.Controls.Add(this.qvaltxtAverageSeawaterTemperature);
            this.grpTemperature.Controls.Add(this.qvaltxtMaxMonthlyAmbientTemperature);
            this.grpTemperature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpTemperature.Location = new System.Drawing.Point(8, 135);
            this.grpTemperature.Name = "grpTemperature";
            this.grpTemperature.Size = new System.Drawing.Size(324, 80);
            this.grpTemperature.TabIndex = 1;
            this.grpTemperature.TabStop = false;
            this.grpTemperature.Text = "Temperature";
            // 
            // qvaltxtAverageSeawaterTemperature
            // 
            this.qvaltxtAverageSeawaterTemperature.Caption = "Average seawater temperature";
            this.qvaltxtAverageSeawaterTemperature.Location = new System.Drawing.Point(12, 50);
            this.qvaltxtAverageSeawaterTemperature.Margin1 = 160;
            this.qvaltxtAverageSeawaterTemperature.Margin2 = 235;
            this.qvaltxtAverageSeawaterTemperature.Name = "qvaltxtAverageSeawaterTemperature";
            this.qvaltxtAverageSeawaterTemperature.QValue = null;
            this.qvaltxtAverageSeawaterTemperature.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtAverageSeawaterTemperature.TabIndex = 1;
            this.qvaltxtAverageSeawaterTemperature.TabStop = false;
            this.qvaltxtAverageSeawaterTemperature.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtAverageSeawaterTemperature_ValueChanged);
            // 
            // qvaltxtMaxMonthlyAmbientTemperature
            // 
            this.qvaltxtMaxMonthlyAmbientTemperature.Caption = "Maximum ambient temperature";
            this.qvaltxtMaxMonthlyAmbientTemperature.Location = new System.Drawing.Point(12, 20);
            this.qvaltxtMaxMonthlyAmbientTemperature.Margin1 = 160;
            this.qvaltxtMaxMonthlyAmbientTemperature.Margin2 = 235;
            this.qvaltxtMaxMonthlyAmbientTemperature.Name = "qvaltxtMaxMonthlyAmbientTemperature";
            this.qvaltxtMaxMonthlyAmbientTemperature.QValue = null;
            this.qvaltxtMaxMonthlyAmbientTemperature.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtMaxMonthlyAmbientTemperature.TabIndex = 0;
            this.qvaltxtMaxMonthlyAmbientTemperature.TabStop = false;
            // 
            // grpMiscellaneous
            // 
            this.grpMiscellaneous.Controls.Add(this.qvaltxtMaxDrillStep);
            this.grpMiscellaneous.Controls.Add(this.qvaltxtDistanceToDP);
            this.grpMiscellaneous.Controls.Add(this.qvaltxtDistanceToIF);
            this.grpMiscellaneous.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpMiscellaneous.Location = new System.Drawing.Point(8, 8);
            this.grpMiscellaneous.Name = "grpMiscellaneous";
            this.grpMiscellaneous.Size = new System.Drawing.Size(324, 120);
            this.grpMiscellaneous.TabIndex = 0;
            this.grpMiscellaneous.TabStop = false;
            this.grpMiscellaneous.Text = "Miscellaneous items";
            // 
            // qvaltxtMaxDrillStep
            // 
            this.qvaltxtMaxDrillStep.Caption = "Maximum drilling stepout";
            this.qvaltxtMaxDrillStep.Location = new System.Drawing.Point(12, 88);
            this.qvaltxtMaxDrillStep.Margin1 = 160;
            this.qvaltxtMaxDrillStep.Margin2 = 235;
            this.qvaltxtMaxDrillStep.Name = "qvaltxtMaxDrillStep";
            this.qvaltxtMaxDrillStep.QValue = null;
            this.qvaltxtMaxDrillStep.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtMaxDrillStep.TabIndex = 2;
            this.qvaltxtMaxDrillStep.TabStop = false;
            // 
            // qvaltxtDistanceToDP
            // 
            this.qvaltxtDistanceToDP.Caption = "Distance to delivery point";
            this.qvaltxtDistanceToDP.Location = new System.Drawing.Point(12, 56);
            this.qvaltxtDistanceToDP.Margin1 = 160;
            this.qvaltxtDistanceToDP.Margin2 = 235;
            this.qvaltxtDistanceToDP.Name = "qvaltxtDistanceToDP";
            this.qvaltxtDistanceToDP.QValue = null;
            this.qvaltxtDistanceToDP.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtDistanceToDP.TabIndex = 1;
            this.qvaltxtDistanceToDP.TabStop = false;
            // 
            // qvaltxtDistanceToIF
            // 
            this.qvaltxtDistanceToIF.Caption = "Distance to operations base";
            this.qvaltxtDistanceToIF.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtDistanceToIF.Margin1 = 160;
            this.qvaltxtDistanceToIF.Margin2 = 235;
            this.qvaltxtDistanceToIF.Name = "qvaltxtDistanceToIF";
            this.qvaltxtDistanceToIF.QValue = null;
            this.qvaltxtDistanceToIF.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtDistanceToIF.TabIndex = 0;
            this.qvaltxtDistanceToIF.TabStop = false;
            this.qvaltxtDistanceToIF.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtDistanceToIF_ValueChanged);
            // 
            // cmdUpdateBasinDefaults
            // 
            this.cmdUpdateBasinDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdUpdateBasinDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdUpdateBasinDefaults.Location = new System.Drawing.Point(51, 379);
            this.cmdUpdateBasinDefaults.Name = "cmdUpdateBasinDefaults";
            this.cmdUpdateBasinDefaults.Size = new System.Drawing.Size(128, 23);
            this.cmdUpdateBasinDefaults.TabIndex = 9;
            this.cmdUpdateBasinDefaults.Text = "Update basin defaults";
            this.cmdUpdateBasinDefaults.Click += new System.EventHandler(this.cmdUpdateBasinDefaults_Click);
            // 
            // frmProjectDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(362, 409);
            this.ControlBox = false;
            this.Controls.Add(this.cmdUpdateBasinDefaults);
            this.Controls.Add(this.qvalContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectDefaults";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field level data (offshore)";
            this.Shown += new System.EventHandler(this.frmProjectDefaults_Shown);
            this.Controls.SetChildIndex(this.qvalContainer, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.cmdUpdateBasinDefaults, 0);
            this.pnlButtons.ResumeLayout(false);
            this.qvalContainer.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpFieldData.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpGasData.ResumeLayout(false);
            this.grpLiquidData.ResumeLayout(false);
            this.grpLiquidData.PerformLayout();
            this.grpWellData.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.bgBoeEquivalents.ResumeLayout(false);
            this.bgBoeEquivalents.PerformLayout();
            this.grpTemperature.ResumeLayout(false);
            this.grpMiscellaneous.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Fills both combo boxes before binding their values, so each bound setting can be matched
		/// to an item. Both combos get the same settings list. A true MainProduct means oil: the
		/// reserves, ratio, productivity and peak flow controls are then bound to the oil items,
		/// and otherwise to the gas items. The ratio caption is also set here, and it replaces the
		/// designer placeholder.
		/// </summary>
		private void SetMainProductControls()
		{
			// The combo's items must be in place before QValue is assigned, so the bound setting
			// can be matched to an item. Each combo receives the result of its own call.
			qvalcboProductivity.Items = _profile.UIProductionAndFlowSettings();
			qvalcboProductivity.UseEnumeration = true;

			qvalcboPeakWellFlow.Items = _profile.UIProductionAndFlowSettings();
			qvalcboPeakWellFlow.UseEnumeration = true;

            // The indexer is used here, while OnOK reads the same flag through Items().
            if (_qpropFieldDevLevel["MainProduct"].ToBoolean())
			{
                qvaltxtReserves.QValue = _qpropFieldDevLevel["OilReserves"];
				// This caption also names the ratio box in the list of invalid values that OnOK
				// shows.
				qvaltxtRatio.Caption = "Gas oil ratio";
                qvaltxtRatio.QValue = _qpropFieldDevLevel["GOR"];
                qvaltxtProductivity.QValue = _qpropFieldDevLevel["OilWellProd"];
                qvaltxtPeakWellFlow.QValue = _qpropFieldDevLevel["OilPeakWellFlow"];
                qvalcboProductivity.QValue = _qpropFieldDevLevel["OilWellProdSetting"];
                qvalcboPeakWellFlow.QValue = _qpropFieldDevLevel["OilPeakWellFlowSetting"];
			}
			else
			{
                qvaltxtReserves.QValue = _qpropFieldDevLevel["GasReserves"];
				qvaltxtRatio.Caption = "Condensate gas ratio";
                qvaltxtRatio.QValue = _qpropFieldDevLevel["LGR"];
                qvaltxtProductivity.QValue = _qpropFieldDevLevel["GasWellProd"];
                qvaltxtPeakWellFlow.QValue = _qpropFieldDevLevel["GasPeakWellFlow"];
                qvalcboProductivity.QValue = _qpropFieldDevLevel["GasWellProdSetting"];
                qvalcboPeakWellFlow.QValue = _qpropFieldDevLevel["GasPeakWellFlowSetting"];
			}
		}

		/// <summary>
		/// An invalid reserves value leaves the reservoir extents untouched. A valid one
		/// recalculates them and redisplays length and width.
		/// </summary>
		private void qvaltxtReserves_ValueChanged(object sender, EventArgs e)
		{
			// The extents calculation can throw an ApplicationException, which is reported as a
			// warning and does not stop editing.
			try
			{
                if (qvaltxtReserves.IsValid)
                {
                    // Length and width are both redisplayed afterwards, because a reserves change
                    // can alter either of them.
                    _profile.CalculateResevoirExtents();
                    qvaltxtReservoirLength.RefreshValue();
                    qvaltxtReservoirWidth.RefreshValue();
                }
		}
			catch (ApplicationException ae)
			{
                MessageBox.Show(this, ae.Message,
				Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
		}

		/// <summary>
		/// Pressure is derived from depth first, and then the reservoir temperature is
		/// recalculated.
		/// </summary>
		private void qvaltxtReservoirDepth_ValueChanged(object sender, EventArgs e)
		{
            // Both steps are inside one try block, so if the pressure calculation throws, the
            // temperature is not recalculated.
            try
            {
                _profile.CalculateReservoirPressure();
                qvaltxtReservoirPressure.RefreshValue();

                // Passes the temperature item to the profile's per-item Recalculate overload, and
                // then redisplays the temperature control.
                _profile.Recalculate(_profile.Properties["ResTemperature"]);
                qvaltxtReservoirTemperature.RefreshValue();
            }
            catch (ApplicationException ae)
            {
                MessageBox.Show(this, ae.Message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
		}

		/// <summary>
		/// CO2 and H2S content both feed the gas molecular weight, so a change to either one
		/// recalculates it.
		/// </summary>
		private void qvaltxtCO2_ValueChanged(object sender, EventArgs e)
		{
			// This handler has no try block, so an exception from CalculateMolWeight is not caught
			// in this method.
			_profile.CalculateMolWeight();
			qvaltxtGasMW.RefreshValue();
		}

		/// <summary>
		/// Does the same as the CO2 handler, with the same refresh of the molecular weight control.
		/// </summary>
		private void qvaltxtH2S_ValueChanged(object sender, EventArgs e)
		{
			_profile.CalculateMolWeight();
			qvaltxtGasMW.RefreshValue();
		}

		/// <summary>
		/// A change to the length recalculates the extents and redisplays only the width, so the
		/// length the user typed is kept.
		/// </summary>
		private void qvaltxtReservoirLength_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// An invalid length skips the recalculation, so the width keeps its previous
				// value.
				if (qvaltxtReservoirLength.IsValid)
				{
                    _profile.CalculateResevoirExtents();
                    qvaltxtReservoirWidth.RefreshValue();
				}
			}
			catch (ApplicationException ae)
			{
                MessageBox.Show(this, ae.Message,
				Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Reacts only when a value is unlocked. The profile defaults are refreshed, so the
		/// unlocked value can take its default again.
		/// </summary>
		private void qvalContainer_LockStatusChanged(object sender, EventArgs e)
		{
			// When the sender is not a QValueControl, nothing happens.
			QValueControl qControl = sender as QValueControl;

			if (qControl != null)
			{
				// Locking a value needs no action. Only unlocking lets a default be restored.
				if (!qControl.QValue.IsLocked)
				{
					// Unlocking any of the reserve or well flow controls counts as a reserves
					// change. It is flagged before the defaults are refreshed.
					if (qControl == qvaltxtReserves ||
						qControl == qvaltxtProductivity ||
						qControl == qvaltxtPeakWellFlow ||
						qControl == qvalcboProductivity ||
						qControl == qvalcboPeakWellFlow)
					{
						// This has to run before RefreshFieldLevelDefaults, so the refresh sees
						// reserves as modified.
						_profile.Reserves_Modified();
					}

					_profile.RefreshFieldLevelDefaults();

					// The first refresh shows the restored defaults. The profile is recalculated
					// only if every value is then valid. The second refresh shows the recalculated
					// results.
					qvalContainer.RefreshValues();

					// Only recalculation errors are caught here. The second refresh below runs
					// whether or not the recalculation succeeded.
					try
					{
                        if (qvalContainer.IsValid)
                        {
                            _profile.Recalculate();
                        }
					}
					catch (ApplicationException ae)
					{
                        MessageBox.Show(this, ae.Message,
						Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
					}

					qvalContainer.RefreshValues();
				}
			}
		}

		/// <summary>
		/// The reservoir depth is validated again when the water depth changes. Reservoir
		/// temperature is recalculated afterwards.
		/// </summary>
		private void qvaltxtWaterDepth_ValueChanged(object sender, EventArgs e)
		{
            // Validation runs on the depth value itself, before the temperature is recalculated.
            qvaltxtReservoirDepth.QValue.Validate();
            _profile.Recalculate(_profile.Properties["ResTemperature"]);
            qvaltxtReservoirTemperature.RefreshValue();
		}

		/// <summary>
		/// Passes the seawater temperature item to the per-item Recalculate overload, then
		/// redisplays only the reservoir temperature control.
		/// </summary>
		private void qvaltxtAverageSeawaterTemperature_ValueChanged(object sender, EventArgs e)
		{
            _profile.Recalculate(_profile.Properties["AverageSeawaterTemperature"]);
            qvaltxtReservoirTemperature.RefreshValue();
		}

		/// <summary>
		/// Looks up the default for the chosen setting and writes it into the main product's
		/// productivity value.
		/// </summary>
		private void qvalcboProductivity_ValueChanged(object sender, EventArgs e)
		{
            // MainProduct is read on every change, so the target item always follows the current
            // main product.
            bool mainProductIsOil = _qpropFieldDevLevel["MainProduct"].ToBoolean();
			QValue productivity;

			if( mainProductIsOil )
			{
                productivity = _qpropFieldDevLevel["OilWellProd"];
			}
			else
			{
                productivity = _qpropFieldDevLevel["GasWellProd"];
			}

			// The default for the chosen setting is requested in the value's current unit category
			// and unit. Parsing it back in that same unit leaves the displayed unit unchanged.
			double value = _profile.GetDefaultProductivity(
				qvalcboProductivity.SelectedItemKey,
				mainProductIsOil, productivity.QUnitCategory.ID, productivity.QUnit.ID );
			
			// Replaces the current productivity with the default, whatever the user had entered
			// before.
			productivity.Parse( value, productivity.QUnit.ID );

			// Refreshes the whole container so the productivity text box and any other bound
			// control show the new value.
			qvalContainer.RefreshValues();
		}

		/// <summary>
		/// Mirrors the productivity combo handler, but uses the peak well flow items and
		/// GetDefaultPeakWellFlow.
		/// </summary>
		private void qvalcboPeakWellFlow_ValueChanged(object sender, EventArgs e)
		{
            bool mainProductIsOil = _qpropFieldDevLevel["MainProduct"].ToBoolean();
			QValue peakWellFlow;

			if( mainProductIsOil )
			{
                peakWellFlow = _qpropFieldDevLevel["OilPeakWellFlow"];
			}
			else
			{
                peakWellFlow = _qpropFieldDevLevel["GasPeakWellFlow"];
			}

			// Works the same way as the productivity combo, but for the peak well flow of the main
			// product.
			double value = _profile.GetDefaultPeakWellFlow(
				qvalcboPeakWellFlow.SelectedItemKey,
				mainProductIsOil, peakWellFlow.QUnitCategory.ID, peakWellFlow.QUnit.ID );
			
			// Replaces any peak flow the user entered with the default for the selected setting.
			peakWellFlow.Parse( value, peakWellFlow.QUnit.ID );

			qvalContainer.RefreshValues();
		}

		/// <summary>
		/// Overwrites field level values with the basin defaults, but only after the user confirms.
		/// </summary>
		private void cmdUpdateBasinDefaults_Click(object sender, EventArgs e)
		{
			// Only a Yes answer continues. No leaves every value as it was.
			if( MessageBox.Show( "This may change some field level values.  Do you want to continue?", "Update basin defaults", MessageBoxButtons.YesNo ) == DialogResult.Yes )
			{
				_profile.UpdateBasinDefaultValues();
				// Refreshes all controls, because the basin update can change values across every
				// tab.
				qvalContainer.RefreshValues();
			}
		}

		/// <summary>
		/// Copies the distance to the operations base into the distance to the delivery point, in
		/// the operations base unit. Any value already entered for the delivery point is replaced.
		/// For example, 40 in the base's unit becomes 40 in that same unit.
		/// </summary>
		private void qvaltxtDistanceToIF_ValueChanged(object sender, EventArgs e)
		{
			QValue qvIF = qvaltxtDistanceToIF.QValue;
			QValue qvDP = qvaltxtDistanceToDP.QValue;
			// The unit is read from the operations base value, so the delivery point value is
			// parsed in that unit rather than in its own.
			QUnitID unitID = qvIF.QUnit.ID;
			double value = qvIF.ToDouble(unitID);

			qvDP.Parse( value, unitID );

			// Reassigns the delivery point value to its control before redrawing it.
			qvaltxtDistanceToDP.QValue = qvDP;
			qvaltxtDistanceToDP.Refresh();
		}

		/// <summary>
		/// Logs the data as it stands when the dialog first appears. OnOK logs it again when the
		/// dialog is accepted.
		/// </summary>
		private void frmProjectDefaults_Shown(object sender, EventArgs e)
		{
			// Runs when the form is first displayed, after the constructor has bound every
			// control, so the log holds the starting values.
			base.LogFormData(qvalContainer);
		}
	}
}
