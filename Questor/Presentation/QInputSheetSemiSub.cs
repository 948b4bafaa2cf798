/*
 * Builds the input sheet for a Semisub component and links its controls to that component's data.
 * The constructor runs Init once, in a fixed order: read the component and its property set, build
 * the layout, set combo box options and enumeration flags, register the component for
 * recalculation on qvalcntMain, then bind every value control. Binding looks up each property by
 * string key and then hands the mooring adapter and option lists to the mooring control.
 * OnUnlockAll repeats the binding step, so the controls and the mooring setup are refreshed after
 * an unlock.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;



namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Input sheet for a semi-submersible component. The Primary tab binds each control to a named
    /// property of the component. The Mooring system tab passes the component's mooring adapter to
    /// a QValMooringInput.
    /// </summary>
    public class QInputSheetSemiSub : QValueInputSheetBase
    {
        private System.ComponentModel.Container components;
        /// <summary>
        /// Typed view of ThisComponent. It supplies the semi-sub type list, the mooring adapter and
        /// the mooring line and chain option lists.
        /// </summary>
        private Semisub _semiSubComponent;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private RalnoTo.Questor.CoreUI.FixedGroupBox grpMarineTransport;
        private QValueControls.QValueComboBox qvalcboMarineTransportMethod;
        private QValueControls.QValueTextBox qvaltxtMarineTransportDistance;
        private System.Windows.Forms.GroupBox groupBox1;
        private QValueControls.QValueCheckBox qvalchkDrillingFacilities;
        private QValueControls.QValueComboBox qvalcboSemiSubGeneration;
        private QValueControls.QValueTextBox qvaltxtWaterDepth;
        private QValueControls.QValueComboBox qvalcboSemiSubType;
        private QValueControls.QValueTextBox qvaltxtAdditionalLoad;
        private QValueControls.QValueTextBox qvaltxtSeaTrialLength;
        private QValueControls.QValueTextBox qvaltxtGeneralUpgrade;
        private QValueControls.QValueTextBox qvaltxtMarineUpgrade;
        private QValueControls.QValueTextBox qvaltxtNumberRisers;
        private QValueControls.QValueTextBox qvaltxtBuoyancyAid;
        private QValueControls.QValueTextBox qvaltxtDrillingUpgrade;
        private QValueControls.QValueTextBox qvaltxtTopsideWeight;
        private System.Windows.Forms.TabPage tabPage2;
        private QValMooringInput qvalMooringInput;
        private QValueControls.QValueTextBox qvaltxtSupportedLoad;
        private QValueControls.QValueCheckBox qvalchkExtremeSeaDesign;
        /// <summary>
        /// Property set that is indexed by key during binding. It comes from the IQTechnicalEngine
        /// view of the component, not from the Semisub cast.
        /// </summary>
        private QProperties _semiSubProperties;

        /// <summary>
        /// All setup happens in Init, which runs after the base constructor and reads ThisComponent
        /// instead of the parameter.
        /// </summary>
        public QInputSheetSemiSub(RalnoTo.Questor.Domain.Component.QFieldDevComponent component)
            : base(component)
        {
            Init();
        }

        private void Init()
        {
            // Both casts assume the component is a Semisub that also implements IQTechnicalEngine.
            // Otherwise the cast throws, or "as" gives null and reading Properties throws.
            _semiSubComponent = (Semisub)ThisComponent;
            _semiSubProperties = (ThisComponent as IQTechnicalEngine).Properties;

            // This must run before the lines below, because the designer code sets UseEnumeration
            // to false on both enumeration combo boxes.
            InitializeComponent();
            //control
            qvalcboSemiSubType.Items    = _semiSubComponent.UiSemiSubTypes();
            // After this line only the semi-sub type combo keeps the designer's UseEnumeration
            // false, and it is given an explicit Items list instead. The generation combo's flag
            // is switched on later, inside the binding method.
            qvalcboMarineTransportMethod.UseEnumeration = true;

            //[Recalculator]
            qvalcntMain.ComponentForSynchronisation = (IRecalculable)ThisComponent;

            // OnUnlockAll calls this again, so the binding must be safe to repeat.
            InitialiseQValueControls();
        }

        /// <summary>
        /// Binds sixteen value controls, each to one property key, then sets up the mooring
        /// control.
        /// </summary>
        private void InitialiseQValueControls()
        {
            // Each key must match a property name in the component's property set.
            qvalcboSemiSubType.QValue = _semiSubProperties["VesselType"];
            // The flag is set before this combo's QValue is assigned, and it is set again on every
            // rebind.
            qvalcboSemiSubGeneration.UseEnumeration = true;
            qvalcboSemiSubGeneration.QValue = _semiSubProperties["ConversionGeneration"];
            qvaltxtTopsideWeight.QValue = _semiSubProperties["TopsidesWeight"];
            qvaltxtWaterDepth.QValue = _semiSubProperties["WaterDepth"];
            qvalchkExtremeSeaDesign.QValue = _semiSubProperties["ExtremeSeaDesign"];
            qvaltxtNumberRisers.QValue = _semiSubProperties["NumberOfRisers"];
            // Several keys differ from their control names, so match by key when adding or
            // renaming: BuoyancyAid uses "Buoyancy", DrillingUpgrade uses
            // "DrillingWorkoverUpgrade", SeaTrialLength uses "SeaTrials" and SemiSubGeneration
            // uses "ConversionGeneration".
            qvaltxtBuoyancyAid.QValue = _semiSubProperties["Buoyancy"];
            qvaltxtGeneralUpgrade.QValue = _semiSubProperties["GeneralUpgrade"];
            qvaltxtMarineUpgrade.QValue = _semiSubProperties["MarineUpgrade"];
            qvaltxtDrillingUpgrade.QValue = _semiSubProperties["DrillingWorkoverUpgrade"];
            qvaltxtSeaTrialLength.QValue = _semiSubProperties["SeaTrials"];
            qvaltxtSupportedLoad.QValue = _semiSubProperties["SupportedLoad"];
            qvaltxtAdditionalLoad.QValue = _semiSubProperties["AdditionalLoad"];
            qvalchkDrillingFacilities.QValue = _semiSubProperties["DrillingFacilities"];
            qvalcboMarineTransportMethod.QValue = _semiSubProperties["MarineTransportMethod"];
            qvaltxtMarineTransportDistance.QValue = _semiSubProperties["MarineTransportDistance"];

            // Because this call sits inside the binding method, an unlock also hands the adapter
            // and option lists to the mooring control again.
            InitialiseMooringInputControl();
        }

        /// <summary>
        /// The adapter, line types and chain sizes come from the component. The anchor types per
        /// mooring type, soil types and environment conditions come from static calls on
        /// MooringCalc, Soil and Environment.
        /// </summary>
        private void InitialiseMooringInputControl()
        {
            // The same component is passed as the recalculation target, so mooring edits are
            // synchronised with the component used by qvalcntMain.
            qvalMooringInput.SetUpMooringInput(_semiSubComponent.MoorAdapter,
                _semiSubComponent.UiMooringLineTypes(),
                MooringCalc.UIAnchorTypesPerMooringType(), Soil.UISoilTypes(), Environment.UIConditions(),
                _semiSubComponent.UiMooringChainSizes(), ThisComponent as IRecalculable);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child resources are released only on the explicit dispose path, when disposing is
            // true. The base Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpMarineTransport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalcboMarineTransportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.qvalchkDrillingFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcboSemiSubGeneration = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboSemiSubType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtSupportedLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtAdditionalLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSeaTrialLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGeneralUpgrade = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMarineUpgrade = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtNumberRisers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBuoyancyAid = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDrillingUpgrade = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTopsideWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.qvalMooringInput = new RalnoTo.Questor.Presentation.QValMooringInput();
            this.qvalchkExtremeSeaDesign = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpMarineTransport.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            //
            // qvalcntMain
            //
            this.qvalcntMain.Controls.Add(this.tabControl1);
            this.qvalcntMain.Size = new System.Drawing.Size(324, 470);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(319, 484);
            this.tabControl1.TabIndex = 7;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.grpMarineTransport);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(311, 458);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Primary";
            //
            // grpMarineTransport
            //
            this.grpMarineTransport.Controls.Add(this.qvalcboMarineTransportMethod);
            this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
            this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpMarineTransport.Location = new System.Drawing.Point(4, 364);
            this.grpMarineTransport.Name = "grpMarineTransport";
            this.grpMarineTransport.Size = new System.Drawing.Size(304, 73);
            this.grpMarineTransport.TabIndex = 5;
            this.grpMarineTransport.TabStop = false;
            this.grpMarineTransport.Text = "Marine transport";
            //
            // qvalcboMarineTransportMethod
            //
            qvalcboMarineTransportMethod.Caption = "Method";
            this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(8, 19);
            qvalcboMarineTransportMethod.Margin1 = 140;
            qvalcboMarineTransportMethod.Margin2 = 270;
            this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
            this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(292, 24);
            this.qvalcboMarineTransportMethod.TabIndex = 0;
            qvalcboMarineTransportMethod.UseEnumeration = false;
            //
            // qvaltxtMarineTransportDistance
            //
            qvaltxtMarineTransportDistance.Caption = "Distance";
            this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(8, 44);
            qvaltxtMarineTransportDistance.Margin1 = 140;
            qvaltxtMarineTransportDistance.Margin2 = 220;
            this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
            this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtMarineTransportDistance.TabIndex = 1;
            this.qvaltxtMarineTransportDistance.TabStop = false;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.qvalchkExtremeSeaDesign);
            this.groupBox1.Controls.Add(this.qvalchkDrillingFacilities);
            this.groupBox1.Controls.Add(this.qvalcboSemiSubGeneration);
            this.groupBox1.Controls.Add(this.qvaltxtWaterDepth);
            this.groupBox1.Controls.Add(this.qvalcboSemiSubType);
            this.groupBox1.Controls.Add(this.qvaltxtSupportedLoad);
            this.groupBox1.Controls.Add(this.qvaltxtAdditionalLoad);
            this.groupBox1.Controls.Add(this.qvaltxtSeaTrialLength);
            this.groupBox1.Controls.Add(this.qvaltxtGeneralUpgrade);
            this.groupBox1.Controls.Add(this.qvaltxtMarineUpgrade);
            this.groupBox1.Controls.Add(this.qvaltxtNumberRisers);
            this.groupBox1.Controls.Add(this.qvaltxtBuoyancyAid);
            this.groupBox1.Controls.Add(this.qvaltxtDrillingUpgrade);
            this.groupBox1.Controls.Add(this.qvaltxtTopsideWeight);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 358);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            //
            // qvalchkDrillingFacilities
            //
            qvalchkDrillingFacilities.Caption = "Drilling facilities";
            this.qvalchkDrillingFacilities.Location = new System.Drawing.Point(7, 211);
            this.qvalchkDrillingFacilities.Name = "qvalchkDrillingFacilities";
            this.qvalchkDrillingFacilities.Size = new System.Drawing.Size(175, 17);
            this.qvalchkDrillingFacilities.TabIndex = 8;
            //
            // qvalcboSemiSubGeneration
            //
            qvalcboSemiSubGeneration.Caption = "Semi-sub generation";
            this.qvalcboSemiSubGeneration.Location = new System.Drawing.Point(8, 113);
            qvalcboSemiSubGeneration.Margin1 = 140;
            qvalcboSemiSubGeneration.Margin2 = 270;
            this.qvalcboSemiSubGeneration.Name = "qvalcboSemiSubGeneration";
            this.qvalcboSemiSubGeneration.Size = new System.Drawing.Size(292, 24);
            this.qvalcboSemiSubGeneration.TabIndex = 4;
            qvalcboSemiSubGeneration.UseEnumeration = false;
            //
            // qvaltxtWaterDepth
            //
            qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(8, 65);
            qvaltxtWaterDepth.Margin1 = 140;
            qvaltxtWaterDepth.Margin2 = 220;
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtWaterDepth.TabIndex = 2;
            //
            // qvalcboSemiSubType
            //
            qvalcboSemiSubType.Caption = "Semi-sub type";
            this.qvalcboSemiSubType.Location = new System.Drawing.Point(8, 15);
            qvalcboSemiSubType.Margin1 = 140;
            qvalcboSemiSubType.Margin2 = 270;
            this.qvalcboSemiSubType.Name = "qvalcboSemiSubType";
            this.qvalcboSemiSubType.Size = new System.Drawing.Size(292, 24);
            this.qvalcboSemiSubType.TabIndex = 0;
            qvalcboSemiSubType.UseEnumeration = false;
            //
            // qvaltxtSupportedLoad
            //
            qvaltxtSupportedLoad.Caption = "Supported load";
            this.qvaltxtSupportedLoad.Location = new System.Drawing.Point(8, 258);
            qvaltxtSupportedLoad.Margin1 = 140;
            qvaltxtSupportedLoad.Margin2 = 220;
            this.qvaltxtSupportedLoad.Name = "qvaltxtSupportedLoad";
            this.qvaltxtSupportedLoad.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtSupportedLoad.TabIndex = 10;
            //
            // qvaltxtAdditionalLoad
            //
            qvaltxtAdditionalLoad.Caption = "Additional load";
            this.qvaltxtAdditionalLoad.Location = new System.Drawing.Point(8, 282);
            qvaltxtAdditionalLoad.Margin1 = 140;
            qvaltxtAdditionalLoad.Margin2 = 220;
            this.qvaltxtAdditionalLoad.Name = "qvaltxtAdditionalLoad";
            this.qvaltxtAdditionalLoad.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtAdditionalLoad.TabIndex = 11;
            //
            // qvaltxtSeaTrialLength
            //
            qvaltxtSeaTrialLength.Caption = "Length of sea trials";
            this.qvaltxtSeaTrialLength.Location = new System.Drawing.Point(8, 330);
            qvaltxtSeaTrialLength.Margin1 = 140;
            qvaltxtSeaTrialLength.Margin2 = 220;
            this.qvaltxtSeaTrialLength.Name = "qvaltxtSeaTrialLength";
            this.qvaltxtSeaTrialLength.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtSeaTrialLength.TabIndex = 13;
            //
            // qvaltxtGeneralUpgrade
            //
            qvaltxtGeneralUpgrade.Caption = "General upgrade";
            this.qvaltxtGeneralUpgrade.Location = new System.Drawing.Point(8, 164);
            qvaltxtGeneralUpgrade.Margin1 = 140;
            qvaltxtGeneralUpgrade.Margin2 = 220;
            this.qvaltxtGeneralUpgrade.Name = "qvaltxtGeneralUpgrade";
            this.qvaltxtGeneralUpgrade.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtGeneralUpgrade.TabIndex = 6;
            //
            // qvaltxtMarineUpgrade
            //
            qvaltxtMarineUpgrade.Caption = "Marine upgrade";
            this.qvaltxtMarineUpgrade.Location = new System.Drawing.Point(8, 188);
            qvaltxtMarineUpgrade.Margin1 = 140;
            qvaltxtMarineUpgrade.Margin2 = 220;
            this.qvaltxtMarineUpgrade.Name = "qvaltxtMarineUpgrade";
            this.qvaltxtMarineUpgrade.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtMarineUpgrade.TabIndex = 7;
            //
            // qvaltxtNumberRisers
            //
            qvaltxtNumberRisers.Caption = "Number of risers";
            this.qvaltxtNumberRisers.Location = new System.Drawing.Point(8, 140);
            qvaltxtNumberRisers.Margin1 = 140;
            qvaltxtNumberRisers.Margin2 = 220;
            this.qvaltxtNumberRisers.Name = "qvaltxtNumberRisers";
            this.qvaltxtNumberRisers.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtNumberRisers.TabIndex = 5;
            //
            // qvaltxtBuoyancyAid
            //
            qvaltxtBuoyancyAid.Caption = "Buoyancy aid";
            this.qvaltxtBuoyancyAid.Location = new System.Drawing.Point(8, 306);
            qvaltxtBuoyancyAid.Margin1 = 140;
            qvaltxtBuoyancyAid.Margin2 = 220;
            this.qvaltxtBuoyancyAid.Name = "qvaltxtBuoyancyAid";
            this.qvaltxtBuoyancyAid.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtBuoyancyAid.TabIndex = 12;
            //
            // qvaltxtDrillingUpgrade
            //
            qvaltxtDrillingUpgrade.Caption = "Drilling upgrade";
            this.qvaltxtDrillingUpgrade.Location = new System.Drawing.Point(8, 234);
            qvaltxtDrillingUpgrade.Margin1 = 140;
            qvaltxtDrillingUpgrade.Margin2 = 220;
            this.qvaltxtDrillingUpgrade.Name = "qvaltxtDrillingUpgrade";
            this.qvaltxtDrillingUpgrade.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtDrillingUpgrade.TabIndex = 9;
            //
            // qvaltxtTopsideWeight
            //
            qvaltxtTopsideWeight.Caption = "Topsides operating weight";
            this.qvaltxtTopsideWeight.Location = new System.Drawing.Point(8, 41);
            qvaltxtTopsideWeight.Margin1 = 140;
            qvaltxtTopsideWeight.Margin2 = 220;
            this.qvaltxtTopsideWeight.Name = "qvaltxtTopsideWeight";
            this.qvaltxtTopsideWeight.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtTopsideWeight.TabIndex = 1;
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.qvalMooringInput);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(311, 414);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Mooring system";
            //
            // qvalMooringInput
            //
            this.qvalMooringInput.Location = new System.Drawing.Point(3, 12);
            this.qvalMooringInput.Name = "qvalMooringInput";
            this.qvalMooringInput.Size = new System.Drawing.Size(304, 369);
            this.qvalMooringInput.TabIndex = 1;
            //
            // qvalchkExtremeSeaDesign
            //
            qvalchkExtremeSeaDesign.Caption = "Extreme sea design";
            this.qvalchkExtremeSeaDesign.Location = new System.Drawing.Point(7, 90);
            this.qvalchkExtremeSeaDesign.Name = "qvalchkExtremeSeaDesign";
            this.qvalchkExtremeSeaDesign.Size = new System.Drawing.Size(175, 17);
            this.qvalchkExtremeSeaDesign.TabIndex = 3;
            //
            // QInputSheetSemiSub
            //
            this.Name = "QInputSheetSemiSub";
            this.Size = new System.Drawing.Size(324, 494);
            this.qvalcntMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpMarineTransport.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// After unlocking, every control is rebound and the mooring input is set up again, so the
        /// sheet shows the component's current values.
        /// </summary>
        protected override void OnUnlockAll()
        {
            // The base unlock runs first, so the rebinding below sees whatever state it leaves
            // behind.
            base.OnUnlockAll();
            InitialiseQValueControls();
        }
    }
}
