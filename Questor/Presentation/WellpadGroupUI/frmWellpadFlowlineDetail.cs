/*
 * Several wellpad flowlines are edited together in one dialog. Each multi-value control is bound
 * to the same named property on every flowline, in flowline order. The public constructor lays out
 * the form, places the buttons and then binds the controls: it sets the synchronisation set, fills
 * the diameter list, writes default pressures, and binds the lock radio before reading it.
 * RefreshPressureLock runs again on every value or lock change to decide which pressure box is
 * editable. Resize recalculates each flowline and reloads its values without marking them
 * modified. OK runs the wall-thickness check before the base commit, and Cancel undoes each
 * flowline against its paired bundle.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.ComponentModel;

using log4net;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation.WellpadGroupUI
{
    // ***************************************************************
    public class frmWellpadFlowlineDetail : frmMultiQValueSubComponentBase
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Index-aligned with _FlowlineList: OnCancel pairs _BundleList[i] with _FlowlineList[i],
        /// so this array must be at least as long as the flowline array.
        /// </summary>
        private readonly WellpadFlowlineBundle[] _BundleList;
        /// <summary>
        /// Set once by the public constructor. Every control's QValueList is built from this array
        /// in its order, and several methods read only element 0.
        /// </summary>
        private readonly WellpadFlowline[] _FlowlineList;

        private GroupBox qb1;
        private MultiQValueTextBox mqvaltxtLength;
        private MultiQValueTextBox mqvaltxtFlowrateHCLiquid;
        private MultiQValueTextBox mqvaltxtFlowrateWater;
        private MultiQValueTextBox mqvaltxtFlowrateGas;
        private MultiQValueTextBox mqvaltxtPressureIn;
        private MultiQValueTextBox mqvaltxtPressureOut;
        private MultiQValueTextBox mqvaltxtTemperatureIn;
        /// <summary>
        /// Wired to cmdResize_Click in InitializeComponent.
        /// </summary>
        private Button cmdResize;
        /// <summary>
        /// Shares its location (12, 265) with mqvaltxtCladdingThickness, and
        /// SetCorrosionAllowanceOrCladdingThicknessDisplay shows only one of the two.
        /// </summary>
        private MultiQValueTextBox mqvaltxtCorrosionAllowance;
        private MultiQValueTextBox mqvaltxtWallThickness;
        /// <summary>
        /// Offers Inlet and Outlet. Its first QValue decides which pressure box RefreshPressureLock
        /// leaves editable.
        /// </summary>
        private MultiQValueRadioButton mqvalradLockedPressure;
        private MultiQValueTextBox mqvaltxtCladdingThickness;
        /// <summary>
        /// Gets its item list from the first flowline's DiameterList in UpdateDiameterComboBox,
        /// before any QValues are bound to it.
        /// </summary>
        private DiameterMultiQValueComboBox mqvalcboNominalDiameter;
        private MultiQValueTextBox mqvaltxtTemperatureOut;

        /// <summary>
        /// When true, the next CheckDiameterAndWallThickness call does no check and clears the
        /// flag, so it swallows exactly one check.
        /// </summary>
        private bool _UnLocking;

        // ***************************************************************
        private frmWellpadFlowlineDetail()
        {
            InitializeComponent();
            // This must follow InitializeComponent because it reads the form and button widths.
            // The designer places OK and Cancel at negative X, so without this call they would lie
            // outside the visible area.
            PlaceCommandButtons();
        }

        /// <summary>
        /// Edits the given flowlines together; bundles[i] holds flowlines[i]. The description
        /// names the product in the title.
        /// </summary>
        public frmWellpadFlowlineDetail(WellpadFlowline[] flowlines, WellpadFlowlineBundle[] bundles, string description)
            : this()
        {
            // Both arrays are stored before InitializeQValueControls runs, because that method
            // reads _FlowlineList from the first binding on.
            _FlowlineList = flowlines;
            _BundleList = bundles;
            // For example, with description "Oil" the designer title "[Product] wellpad flowlines"
            // becomes "Oil wellpad flowlines".
            Text = Text.Replace("[Product]", description);
            InitializeQValueControls();
        }
        // ***************************************************************

        // ***************************************************************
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
        // ***************************************************************

        // ***************************************************************
        private void InitializeQValueControls()
        {
            // The synchronisation set is assigned before any control is bound, so every control
            // below works on the same flowlines.
            base.ComponentsForSynchronisation = _FlowlineList;

            // The three flowrates and the length are read-only in the designer. The two pressure
            // boxes get their ReadOnly state later from RefreshPressureLock.
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtFlowrateHCLiquid, "HCLiquidFlow" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtFlowrateWater, "WaterFlow" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtFlowrateGas, "GasFlow" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtLength, "Length" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtPressureIn, "PressureIn" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtPressureOut, "PressureOut" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtTemperatureIn, "InletTemperature" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtTemperatureOut, "PipelineTemperature" );

            // The combo box must be filled with the diameter list before its QValues are bound on
            // the next call.
            UpdateDiameterComboBox();
            
            InitialiseFlowlineControl( _FlowlineList, mqvalcboNominalDiameter, "Diameter" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtCorrosionAllowance, "CorrosionAllowance" );
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtCladdingThickness, "CladdingThickness" );

            // Wall thickness must be bound before OK or Resize, because
            // CheckDiameterAndWallThickness skips its check while this QValueList is null.
            InitialiseFlowlineControl( _FlowlineList, mqvaltxtWallThickness, "WallThickness" );

            // The keys are the two enum values cast to int. The labels are empty because the radio
            // sits to the left of the pressure boxes, whose captions are padded with leading
            // spaces.
            ListDictionary options = new ListDictionary();
            options.Add((int)PipelinePressureLocked.Inlet, string.Empty);
            options.Add((int)PipelinePressureLocked.Outlet, string.Empty);
            mqvalradLockedPressure.Options = options;

            // Default pressures are written into every flowline before the lock radio is bound.
            // RefreshPressureLock then reads a lock choice that has already been set.
            foreach( WellpadFlowline flowline in _FlowlineList )
            {
                // The cast to IQTechnicalEngine is what exposes the Properties collection; the
                // same cast is used for every property read in this form.
                PipelineSizing.SetDefaultPressures( ((IQTechnicalEngine)flowline).Properties );
            }
            InitialiseFlowlineControl( _FlowlineList, mqvalradLockedPressure, "PipelinePressureLocked" );

            // Visibility is set after all bindings, so the field that ends up hidden is still
            // bound.
            SetCorrosionAllowanceOrCladdingThicknessDisplay();

            // Pressure lock
            RefreshPressureLock();
        }
        // ***************************************************************

        private void UpdateDiameterComboBox()
        {
            // The list and current value come from the first flowline only, so at least one
            // flowline is required here.
            QProperties flowlineProps = ((IQTechnicalEngine)_FlowlineList[0]).Properties;
            // The combo is given the first flowline's diameter list together with that flowline's
            // own Diameter QValue.
            mqvalcboNominalDiameter.Initialize(_FlowlineList[0].DiameterList, flowlineProps["Diameter"]);
        }

        /// <summary>
        /// If the first flowline's material is clad, the cladding box is shown and the corrosion
        /// box is hidden; otherwise the reverse. With no flowlines, the corrosion allowance stays
        /// visible.
        /// </summary>
        private void SetCorrosionAllowanceOrCladdingThicknessDisplay()
        {
            bool corrosionAllowanceVisible = true;
            bool claddingThicknessVisible = false;
            // The length check keeps an empty list from indexing. Only the first flowline's
            // material decides which thickness field is shown.
            if( _FlowlineList.Length > 0 && ((Material)((IQTechnicalEngine)_FlowlineList[0]).Properties["Material"].ToInt()).IsClad() )
            {
                corrosionAllowanceVisible = false;
                claddingThicknessVisible = true;
            }
            mqvaltxtCorrosionAllowance.Visible = corrosionAllowanceVisible;
            mqvaltxtCladdingThickness.Visible = claddingThicknessVisible;
        }

        /// <summary>
        /// As an example, with a form 322 wide and buttons 75 wide, Cancel's Left is 322 - 75 - 20
        /// = 227 and OK's Left is 227 - 75 - 8 = 144.
        /// </summary>
        private void PlaceCommandButtons()
        {
            // align cancel and ok buttons to the right.
            cmdCancel.Left = this.Width - cmdCancel.Width - 20;
            // OK sits 8 pixels left of Cancel, which is 20 pixels in from the form's right edge.
            cmdOK.Left     = cmdCancel.Left - cmdOK.Width - 8;
        }
        // ***************************************************************

        // ***************************************************************
        private void InitialiseFlowlineControl(	WellpadFlowline[] FlowlineList, 
                                                MultiQValueControl MQValueCtl, 
                                                string PropertyName 
                                              )
        {
            // Entry i holds the property of flowline i, so the control's QValueList follows the
            // flowline order.
            QValue[] flowlineProps = new QValue[FlowlineList.Length];

            // i advances once per flowline, so the array is filled exactly. An empty flowline list
            // gives the control an empty QValueList.
            int i = 0;
            foreach( WellpadFlowline flowline in FlowlineList )
            {
                flowlineProps[i++] = ((IQTechnicalEngine)flowline).Properties[PropertyName];
            }

            MQValueCtl.QValueList = flowlineProps;
            // Validation runs after the new list is assigned, so it checks the values just bound.
            MQValueCtl.ValidateQValues();
        }
        // ***************************************************************
        
        private void RefreshPressureLock()
        {
            // Only the first flowline's lock choice is read. Any value other than the two cases
            // leaves both pressure boxes' ReadOnly state unchanged.
            PipelinePressureLocked lockedPressure = (PipelinePressureLocked)mqvalradLockedPressure.QValueList[0].ToInt();
            // For example, with Outlet chosen the outlet box becomes editable and the inlet box
            // read-only; Inlet gives the reverse.
            switch (lockedPressure)
            {
                case PipelinePressureLocked.Inlet:
                    mqvaltxtPressureIn.ReadOnly = false;
                    mqvaltxtPressureOut.ReadOnly = true;
                    break;
                case PipelinePressureLocked.Outlet:
                    mqvaltxtPressureOut.ReadOnly = false;
                    mqvaltxtPressureIn.ReadOnly = true;
                    break;
            }
        }

        // ***************************************************************
        private void CheckDiameterAndWallThickness( bool checkDiameterOnly )
        {
            // *** Check diameter and wall thickness
            if (_UnLocking)
            {
                _UnLocking = false;
                return;
            }

            // The message is passed by ref so that CheckMinimumWallThickness can write its
            // explanation into it. The question is appended to that text afterwards.
            string errorMessage = "";
            // When checkDiameterOnly is true, no check runs. The call still consumes a pending
            // _UnLocking.
            if( !checkDiameterOnly )
            {
                errorMessage = "";
                // The null checks skip the wall-thickness check while either control is unbound.
                // Only the first flowline's diameter and thickness are compared.
                if(    mqvalcboNominalDiameter.QValueList != null
                    && mqvaltxtWallThickness.QValueList   != null
                    && PipelineSizing.CheckMinimumWallThickness( mqvalcboNominalDiameter.QValueList[0],
                                                                 mqvaltxtWallThickness.QValueList[0],
                                                                 ref errorMessage, false )
                    == false )
                {
                    // The question follows the text the check wrote, so the dialog shows the
                    // reason first and then asks whether to continue.
                    errorMessage += "Do you wish to continue with the entered wall thickness?";
                    DialogResult result = MessageBox.Show( this, errorMessage, "QUE$TOR", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation );
                    // On Yes, nothing is changed and the entered wall thickness stays in the
                    // control.
                    if( result == DialogResult.No )
                    {
                        // On "No", the wall thickness is unlocked and rebound from the flowline
                        // properties, so the entered value is no longer held.
                        mqvaltxtWallThickness.LockStatus = MultiLockStatus.Unlocked;
                        // Rebinding replaces the control's QValueList with the flowlines' current
                        // WallThickness values and validates them again.
                        InitialiseFlowlineControl( _FlowlineList, mqvaltxtWallThickness, "WallThickness" );
                    }
                }
            }
        }


        /// <summary>
        /// The wall-thickness prompt runs before the base class commits, and it cannot cancel the
        /// OK.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            // False selects the full diameter and wall-thickness check, which can show the Yes/No
            // prompt.
            bool checkDiameterOnly = false;
            CheckDiameterAndWallThickness( checkDiameterOnly );

            // Must set something to make sure that the changes is done (dirty fix)
            doClone = true;
            // doClone is true only while base.OnOK runs and is reset at once afterwards, so later
            // base calls see it false.
            base.OnOK (e);
            doClone = false;
        }

        protected override void OnCancel(CancelEventArgs e)
        {
            // Changes are undone in reverse order, last flowline first, each against its own
            // bundle's subproject.
            for( int i = _FlowlineList.Length - 1; i >= 0; i-- )
            {
                // Flowline i is undone together with bundle i and that bundle's SubProject.
                WellpadFlowlineBundle bundle = _BundleList[i];
                WellpadFlowline flowline = _FlowlineList[i];
                // reload original records
                DomainManager.Instance().UndoChanges( flowline, bundle.SubProject, bundle );
            }
        }
        // ***************************************************************

        // ***************************************************************
        private void ResizePipeline()
        {
            // True here means CheckDiameterAndWallThickness shows no prompt; it only clears a
            // pending _UnLocking.
            bool checkDiameterOnly = true;
            // The check runs before the recalculation below, so the prompt concerns the values as
            // entered.
            CheckDiameterAndWallThickness( checkDiameterOnly );

            foreach (WellpadFlowline flowline in _FlowlineList)
            {
                // Each flowline is recalculated on its own.
                flowline.CalculateMeOnly();
            }
            // Values are refreshed from the recalculated flowlines and then marked unmodified, so
            // the results do not count as user edits.
            mqvalcntMain.RefreshValues();
            mqvalcntMain.ResetModified();
        }

        /// <summary>
        /// Handles the Resize pipeline button; all the work is in ResizePipeline.
        /// </summary>
        private void cmdResize_Click(object sender, System.EventArgs e)
        {
            ResizePipeline();
        }

        /// <summary>
        /// Wired to mqvalcntMain.ValueChanged in InitializeComponent.
        /// </summary>
        private void mqvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            // Value and lock changes both re-apply which pressure box is editable.
            RefreshPressureLock();
        }

        /// <summary>
        /// Wired to mqvalcntMain.LockStatusChanged in InitializeComponent, so changing a lock also
        /// re-applies which pressure box is editable.
        /// </summary>
        private void mqvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            RefreshPressureLock();
        }

        // ***************************************************************

        // ***************************************************************
        private void InitializeComponent()
        {
            qb1 = new System.Windows.Forms.GroupBox();
            mqvaltxtTemperatureOut = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvaltxtCladdingThickness = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvaltxtTemperatureIn = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvaltxtFlowrateWater = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvalradLockedPressure = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueRadioButton();
            mqvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvaltxtFlowrateHCLiquid = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvaltxtFlowrateGas = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvaltxtPressureIn = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvaltxtPressureOut = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            cmdResize = new System.Windows.Forms.Button();
            mqvaltxtCorrosionAllowance = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvaltxtWallThickness = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
            mqvalcboNominalDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox();
            mqvalcntMain.SuspendLayout();
            pnlButtons.SuspendLayout();
            qb1.SuspendLayout();
            SuspendLayout();
            // 
            // mqvalcntMain
            // 
            mqvalcntMain.Controls.Add(qb1);
            mqvalcntMain.QValueList = new RalnoTo.Questor.Core.QValue[0];
            mqvalcntMain.Size = new System.Drawing.Size(314, 332);
            mqvalcntMain.TabIndex = 0;
            mqvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(mqvalcntMain_ValueChanged);
            mqvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(mqvalcntMain_LockStatusChanged);
            // 
            // pnlButtons
            // 
            pnlButtons.Location = new System.Drawing.Point(0, 332);
            pnlButtons.Size = new System.Drawing.Size(314, 38);
            // 
            // cmdOK
            // 
            cmdOK.Location = new System.Drawing.Point(-1085, 8);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(-1006, 8);
            // 
            // qb1
            // 
            qb1.Controls.Add(mqvaltxtTemperatureOut);
            qb1.Controls.Add(mqvaltxtCladdingThickness);
            qb1.Controls.Add(mqvaltxtTemperatureIn);
            qb1.Controls.Add(mqvaltxtFlowrateWater);
            qb1.Controls.Add(mqvalradLockedPressure);
            qb1.Controls.Add(mqvaltxtLength);
            qb1.Controls.Add(mqvaltxtFlowrateHCLiquid);
            qb1.Controls.Add(mqvaltxtFlowrateGas);
            qb1.Controls.Add(mqvaltxtPressureIn);
            qb1.Controls.Add(mqvaltxtPressureOut);
            qb1.Controls.Add(cmdResize);
            qb1.Controls.Add(mqvaltxtCorrosionAllowance);
            qb1.Controls.Add(mqvaltxtWallThickness);
            qb1.Controls.Add(mqvalcboNominalDiameter);
            qb1.Location = new System.Drawing.Point(8, 4);
            qb1.Name = "qb1";
            qb1.Size = new System.Drawing.Size(300, 321);
            qb1.TabIndex = 0;
            qb1.TabStop = false;
            // 
            // mqvaltxtTemperatureOut
            // 
            mqvaltxtTemperatureOut.Caption = "Fluid temperature out";
            mqvaltxtTemperatureOut.Location = new System.Drawing.Point(12, 183);
            mqvaltxtTemperatureOut.Margin1 = 135;
            mqvaltxtTemperatureOut.Margin2 = 210;
            mqvaltxtTemperatureOut.Name = "mqvaltxtTemperatureOut";
            mqvaltxtTemperatureOut.Size = new System.Drawing.Size(276, 24);
            mqvaltxtTemperatureOut.TabIndex = 8;
            // 
            // mqvaltxtCladdingThickness
            // 
            mqvaltxtCladdingThickness.Caption = "Cladding thickness";
            mqvaltxtCladdingThickness.Location = new System.Drawing.Point(12, 265);
            mqvaltxtCladdingThickness.Margin1 = 135;
            mqvaltxtCladdingThickness.Margin2 = 210;
            mqvaltxtCladdingThickness.Name = "mqvaltxtCladdingThickness";
            mqvaltxtCladdingThickness.ReadOnly = true;
            mqvaltxtCladdingThickness.Size = new System.Drawing.Size(276, 24);
            mqvaltxtCladdingThickness.TabIndex = 11;
            // 
            // mqvaltxtTemperatureIn
            // 
            mqvaltxtTemperatureIn.Caption = "Fluid temperature in";
            mqvaltxtTemperatureIn.Location = new System.Drawing.Point(12, 159);
            mqvaltxtTemperatureIn.Margin1 = 135;
            mqvaltxtTemperatureIn.Margin2 = 210;
            mqvaltxtTemperatureIn.Name = "mqvaltxtTemperatureIn";
            mqvaltxtTemperatureIn.Size = new System.Drawing.Size(276, 24);
            mqvaltxtTemperatureIn.TabIndex = 7;
            // 
            // mqvaltxtFlowrateWater
            // 
            mqvaltxtFlowrateWater.Caption = "Water flowrate";
            mqvaltxtFlowrateWater.Location = new System.Drawing.Point(12, 37);
            mqvaltxtFlowrateWater.Margin1 = 135;
            mqvaltxtFlowrateWater.Margin2 = 210;
            mqvaltxtFlowrateWater.Name = "mqvaltxtFlowrateWater";
            mqvaltxtFlowrateWater.ReadOnly = true;
            mqvaltxtFlowrateWater.Size = new System.Drawing.Size(276, 24);
            mqvaltxtFlowrateWater.TabIndex = 1;
            // 
            // mqvalradLockedPressure
            // 
            mqvalradLockedPressure.ColumnCount = 1;
            mqvalradLockedPressure.LayoutOrder = RalnoTo.Questor.Presentation.QValueControls.QValueRadioButtonLayoutOrder.VerticalOrdered;
            mqvalradLockedPressure.Location = new System.Drawing.Point(6, 99);
            mqvalradLockedPressure.Name = "mqvalradLockedPressure";
            mqvalradLockedPressure.RowCount = 2;
            mqvalradLockedPressure.Size = new System.Drawing.Size(36, 56);
            mqvalradLockedPressure.TabIndex = 4;
            // 
            // mqvaltxtLength
            // 
            mqvaltxtLength.Caption = "Length";
            mqvaltxtLength.Location = new System.Drawing.Point(12, 85);
            mqvaltxtLength.Margin1 = 135;
            mqvaltxtLength.Margin2 = 210;
            mqvaltxtLength.Name = "mqvaltxtLength";
            mqvaltxtLength.ReadOnly = true;
            mqvaltxtLength.Size = new System.Drawing.Size(276, 24);
            mqvaltxtLength.TabIndex = 3;
            // 
            // mqvaltxtFlowrateHCLiquid
            // 
            mqvaltxtFlowrateHCLiquid.Caption = "Liquid flowrate";
            mqvaltxtFlowrateHCLiquid.Location = new System.Drawing.Point(12, 13);
            mqvaltxtFlowrateHCLiquid.Margin1 = 135;
            mqvaltxtFlowrateHCLiquid.Margin2 = 210;
            mqvaltxtFlowrateHCLiquid.Name = "mqvaltxtFlowrateHCLiquid";
            mqvaltxtFlowrateHCLiquid.ReadOnly = true;
            mqvaltxtFlowrateHCLiquid.Size = new System.Drawing.Size(276, 24);
            mqvaltxtFlowrateHCLiquid.TabIndex = 0;
            // 
            // mqvaltxtFlowrateGas
            // 
            mqvaltxtFlowrateGas.Caption = "Gas flowrate";
            mqvaltxtFlowrateGas.Location = new System.Drawing.Point(12, 61);
            mqvaltxtFlowrateGas.Margin1 = 135;
            mqvaltxtFlowrateGas.Margin2 = 210;
            mqvaltxtFlowrateGas.Name = "mqvaltxtFlowrateGas";
            mqvaltxtFlowrateGas.ReadOnly = true;
            mqvaltxtFlowrateGas.Size = new System.Drawing.Size(276, 24);
            mqvaltxtFlowrateGas.TabIndex = 2;
            // 
            // mqvaltxtPressureIn
            // 
            mqvaltxtPressureIn.Caption = "           Pressure in";
            mqvaltxtPressureIn.Location = new System.Drawing.Point(12, 109);
            mqvaltxtPressureIn.Margin1 = 135;
            mqvaltxtPressureIn.Margin2 = 210;
            mqvaltxtPressureIn.Name = "mqvaltxtPressureIn";
            mqvaltxtPressureIn.Size = new System.Drawing.Size(276, 24);
            mqvaltxtPressureIn.TabIndex = 5;
            // 
            // mqvaltxtPressureOut
            // 
            mqvaltxtPressureOut.Caption = "           Pressure out";
            mqvaltxtPressureOut.Location = new System.Drawing.Point(12, 135);
            mqvaltxtPressureOut.Margin1 = 135;
            mqvaltxtPressureOut.Margin2 = 210;
            mqvaltxtPressureOut.Name = "mqvaltxtPressureOut";
            mqvaltxtPressureOut.Size = new System.Drawing.Size(276, 24);
            mqvaltxtPressureOut.TabIndex = 6;
            // 
            // cmdResize
            // 
            cmdResize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdResize.Location = new System.Drawing.Point(90, 209);
            cmdResize.Name = "cmdResize";
            cmdResize.Size = new System.Drawing.Size(120, 23);
            cmdResize.TabIndex = 9;
            cmdResize.Text = "Resize pipeline";
            cmdResize.Click += new System.EventHandler(cmdResize_Click);
            // 
            // mqvaltxtCorrosionAllowance
            // 
            mqvaltxtCorrosionAllowance.Caption = "Corrosion allowance";
            mqvaltxtCorrosionAllowance.Location = new System.Drawing.Point(12, 265);
            mqvaltxtCorrosionAllowance.Margin1 = 135;
            mqvaltxtCorrosionAllowance.Margin2 = 210;
            mqvaltxtCorrosionAllowance.Name = "mqvaltxtCorrosionAllowance";
            mqvaltxtCorrosionAllowance.Size = new System.Drawing.Size(276, 24);
            mqvaltxtCorrosionAllowance.TabIndex = 12;
            // 
            // mqvaltxtWallThickness
            // 
            mqvaltxtWallThickness.Caption = "Wall thickness";
            mqvaltxtWallThickness.Location = new System.Drawing.Point(12, 293);
            mqvaltxtWallThickness.Margin1 = 135;
            mqvaltxtWallThickness.Margin2 = 210;
            mqvaltxtWallThickness.Name = "mqvaltxtWallThickness";
            mqvaltxtWallThickness.Size = new System.Drawing.Size(276, 24);
            mqvaltxtWallThickness.TabIndex = 13;
            // 
            // mqvalcboNominalDiameter
            // 
            mqvalcboNominalDiameter.Caption = "Nominal diameter";
            mqvalcboNominalDiameter.Location = new System.Drawing.Point(12, 240);
            mqvalcboNominalDiameter.Margin1 = 135;
            mqvalcboNominalDiameter.Margin2 = 210;
            mqvalcboNominalDiameter.Name = "mqvalcboNominalDiameter";
            mqvalcboNominalDiameter.QValueList = new RalnoTo.Questor.Core.QValue[0];
            mqvalcboNominalDiameter.Size = new System.Drawing.Size(276, 24);
            mqvalcboNominalDiameter.TabIndex = 10;
            mqvalcboNominalDiameter.UseEnumeration = true;
            mqvalcboNominalDiameter.UseTextKey = false;
            // 
            // frmWellpadFlowlineDetail
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(314, 370);
            Name = "frmWellpadFlowlineDetail";
            Text = "[Product] wellpad flowlines";
            mqvalcntMain.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            qb1.ResumeLayout(false);
            ResumeLayout(false);
        }
        // ***************************************************************

    }
    // ***************************************************************
}
