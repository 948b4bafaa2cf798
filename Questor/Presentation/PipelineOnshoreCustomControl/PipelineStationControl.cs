/*
 * Shows one onshore pipeline station as a row of labels, function check boxes, fuel combo boxes
 * and sub-component buttons, each bound to a QValue from the station's properties. DimensionSheet
 * must run first: it stores the station and its pipeline, binds the controls and refreshes the
 * view, and every handler afterwards works on those two objects. Edits flow back as
 * recalculations. Function boxes recalculate only the station, booster/reducer boxes and unlocks
 * recalculate the station and all pipeline stations, and fuel combos recalculate the stations.
 * After each recalculation RefreshView re-reads values and shows or hides controls according to
 * which sub-components the station has.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.OnshoreProductExport;
using RalnoTo.Questor.Presentation.QValueControls;

#endregion

namespace RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl
{
    /// <summary>
    /// Control for defining pipeline onshore stations (boosters and reducers).
    /// </summary>
    internal class PipelineStationControl : UserControl
    {
        #region Fields (private)

        private QValueContainer qvalcntMain;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblStationNo;
        private System.Windows.Forms.Label lblTo;
        private QValueComboBox qvcboFuelGasCompression;
        private QValueComboBox qvcboFuel;
        private System.ComponentModel.Container components = null;
        private QValueCheckBox qvalchkFunctionBooster;
        private QValueCheckBox qvalchkFunctionReducer;
        private QValueCheckBox qvalchkFunctionMetering;
        private QValueCheckBox qvalchkFunctionPigLauncher;
        private QValueCheckBox qvalchkFunctionSectioning;
        private SubComponentButton cmpcmdCommsControl;
        private SubComponentButton cmpcmdUtilities;
        private SubComponentButton cmpcmdCivils;
        private SubComponentButton cmpcmdPower;
        private SubComponentButton cmpcmdGasCompression;
        private SubComponentButton cmpcmdProductExport;
        /// <summary>
        /// Station being displayed, set by DimensionSheet and null before that, so every handler
        /// depends on DimensionSheet having run.
        /// </summary>
        private PipelineOnshoreStation _POBRS;
        private QValueCheckBox qvalchkFunctionPigReceiver;
        /// <summary>
        /// Pipeline that owns the station; its CalculateStations is called whenever a change can
        /// affect more than this station.
        /// </summary>
        private PipelineOnshore _PO;

        /// <summary>
        /// True only while BoosterReducerCheckBoxChanged is being raised, so if a listener changes
        /// this control's booster or reducer value during the notification, the nested handler
        /// returns instead of recalculating and raising again.
        /// </summary>
        private bool _suppressBoostReduceEvents;

        #endregion

        #region Events (field-like)

        /// <summary>
        /// Raised with the station's Name after a booster or reducer box change has been
        /// recalculated and displayed.
        /// </summary>
        public event BoosterReducerCheckBoxChangedEvent BoosterReducerCheckBoxChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Full constructor.
        /// </summary>
        public PipelineStationControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

        #region Methods (protected)

        protected override void Dispose(bool disPOsing)
        {
            // Designer components are released only on explicit disposal, not on the finalizer
            // path.
            if (disPOsing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disPOsing);
        }

        #endregion

        #region Methods (public)

        /// <summary>
        /// Binds every control to the station's QValues by property name and keeps both arguments
        /// for later handlers and recalculations.
        /// </summary>
        public void DimensionSheet(PipelineOnshoreStation POBRS, PipelineOnshore PO)
        {
            _POBRS = POBRS;
            _PO = PO;

            // Should use Station to set up ALL controls, but this way we don't
            // have to keep up with the control types vs. QValue types.
            QProperties Properties = _POBRS.Properties;

            lblFrom.Text = Properties["From"].ToString();
            // StationNo goes through ToInt so the label shows a whole number.
            lblStationNo.Text = Properties["StationNo"].ToInt().ToString();
            // The station alias is shown as a hover tip on the station number label.
            SetupAliasToolTip();
            lblTo.Text = Properties["To"].ToString();

            qvalchkFunctionBooster.QValue = Properties["FunctionBooster"];
            qvalchkFunctionReducer.QValue = Properties["FunctionReducer"];
            qvalchkFunctionMetering.QValue = Properties["FunctionMetering"];
            qvalchkFunctionPigLauncher.QValue = Properties["FunctionPigLauncher"];
            qvalchkFunctionPigReceiver.QValue = Properties["FunctionPigReceiver"];
            qvalchkFunctionSectioning.QValue = Properties["FunctionSectioning"];

            // Enumeration mode is switched on here, overriding the false value set in
            // InitializeComponent, before the QValue is assigned.
            qvcboFuelGasCompression.UseEnumeration = true;
            qvcboFuelGasCompression.QValue = Properties["FuelSupplyGasCompression"];
            // The fuel combo gets its item list from the station before enumeration mode and the
            // value are set.
            qvcboFuel.Items = _POBRS.UIPowerFuelSupplyTypes();
            qvcboFuel.UseEnumeration = true;
            qvcboFuel.QValue = Properties["FuelSupplyPower"];

            // Applies the visibility rules and values now that the bindings exist.
            RefreshView();
        }

        /// <summary>
        /// Refresh the display.
        /// </summary>
        private void RefreshView()
        {
            // Booster and reducer boxes share the same position. Only the one matching
            // BoostReduceType is visible, so a Booster station hides the reducer box, and any
            // other type hides both.
            qvalchkFunctionBooster.Visible = _POBRS.BoostReduceType == StationBoostReduceType.Booster;
            qvalchkFunctionBooster.RefreshValue();

            qvalchkFunctionReducer.Visible = _POBRS.BoostReduceType == StationBoostReduceType.Reducer;
            qvalchkFunctionReducer.RefreshValue();

            qvalchkFunctionMetering.RefreshValue();
            qvalchkFunctionPigLauncher.RefreshValue();
            qvalchkFunctionPigReceiver.RefreshValue();
            qvalchkFunctionSectioning.RefreshValue();

            // Product export and gas compression buttons also share a column; each appears only
            // when its sub-component exists.
            cmpcmdProductExport.Visible = _POBRS.Pumping != null;

            // Each fuel combo follows its sub-component, so a compression fuel choice is offered
            // only when Compression exists and a power fuel choice only when Power exists.
            var compression = _POBRS.Compression != null;
            cmpcmdGasCompression.Visible = compression;
            qvcboFuelGasCompression.Visible = compression;
            cmpcmdCommsControl.Visible = _POBRS.ControlAndCommunications != null;
            cmpcmdUtilities.Visible = _POBRS.Utilities != null;

            var power = _POBRS.Power != null;
            cmpcmdPower.Visible = power;
            qvcboFuel.Visible = power;
            cmpcmdCivils.Visible = _POBRS.Civils != null;
            // Combo values are re-read after visibility is settled.
            qvcboFuelGasCompression.RefreshValue();
            qvcboFuel.RefreshValue();
        }

        /// <summary>
        /// Recalculates the pipeline stations and refreshes the display.
        /// </summary>
        public void RecalculateBoosters()
        {
            // Does nothing until DimensionSheet has supplied a pipeline.
            if (_PO != null)
            {
                _PO.CalculateStations();
                // Recalculating stations can change the alias, so the tooltip is set again.
                SetupAliasToolTip();
                RefreshView();
            }
        }

        private void SetupAliasToolTip()
        {
            var Alias = _POBRS.Alias;
            // Delays are in milliseconds: the tip appears after 1 s of hovering, stays 5 s, and
            // ShowAlways shows it even when the form is inactive.
            var toolTip1 = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                ReshowDelay = 500,
                ShowAlways = true
            };

            // Set up the ToolTip text for the Station Number Label.

            toolTip1.SetToolTip(lblStationNo, Alias);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        /// <remarks>
        /// All designer modifications to this method will be lost if you edit it manually.
        /// </remarks>
        private void InitializeComponent()
        {
            qvalcntMain = new QValueContainer();
            qvalchkFunctionMetering = new QValueCheckBox();
            qvalchkFunctionPigLauncher = new QValueCheckBox();
            qvalchkFunctionSectioning = new QValueCheckBox();
            qvalchkFunctionReducer = new QValueCheckBox();
            cmpcmdCivils = new SubComponentButton();
            cmpcmdCommsControl = new SubComponentButton();
            lblTo = new System.Windows.Forms.Label();
            lblStationNo = new System.Windows.Forms.Label();
            lblFrom = new System.Windows.Forms.Label();
            qvalchkFunctionBooster = new QValueCheckBox();
            cmpcmdPower = new SubComponentButton();
            qvcboFuelGasCompression = new QValueComboBox();
            qvcboFuel = new QValueComboBox();
            cmpcmdProductExport = new SubComponentButton();
            cmpcmdGasCompression = new SubComponentButton();
            cmpcmdUtilities = new SubComponentButton();
            qvalchkFunctionPigReceiver = new QValueCheckBox();
            qvalcntMain.SuspendLayout();
            SuspendLayout();
            // 
            // qvalcntMain
            // 
            qvalcntMain.Controls.Add(qvalchkFunctionMetering);
            qvalcntMain.Controls.Add(qvalchkFunctionPigReceiver);
            qvalcntMain.Controls.Add(qvalchkFunctionPigLauncher);
            qvalcntMain.Controls.Add(qvalchkFunctionSectioning);
            qvalcntMain.Controls.Add(qvalchkFunctionReducer);
            qvalcntMain.Controls.Add(cmpcmdCivils);
            qvalcntMain.Controls.Add(cmpcmdCommsControl);
            qvalcntMain.Controls.Add(lblTo);
            qvalcntMain.Controls.Add(lblStationNo);
            qvalcntMain.Controls.Add(lblFrom);
            qvalcntMain.Controls.Add(qvalchkFunctionBooster);
            qvalcntMain.Controls.Add(cmpcmdPower);
            qvalcntMain.Controls.Add(qvcboFuelGasCompression);
            qvalcntMain.Controls.Add(qvcboFuel);
            qvalcntMain.Controls.Add(cmpcmdProductExport);
            qvalcntMain.Controls.Add(cmpcmdGasCompression);
            qvalcntMain.Controls.Add(cmpcmdUtilities);
            qvalcntMain.Dock = DockStyle.Fill;
            qvalcntMain.Location = new Point(0, 0);
            qvalcntMain.Name = "qvalcntMain";
            qvalcntMain.Size = new Size(968, 72);
            qvalcntMain.TabIndex = 0;
            qvalcntMain.LockStatusChanged += qvalcntMain_LockStatusChanged;
            // 
            // qvalchkFunctionMetering
            // 
            qvalchkFunctionMetering.Caption = "Metering";
            qvalchkFunctionMetering.Location = new Point(232, 2);
            qvalchkFunctionMetering.Name = "qvalchkFunctionMetering";
            qvalchkFunctionMetering.Size = new Size(104, 16);
            qvalchkFunctionMetering.TabIndex = 5;
            qvalchkFunctionMetering.ValueChanged += qvalchkFunction_ValueChanged;
            // 
            // qvalchkFunctionPigLauncher
            // 
            qvalchkFunctionPigLauncher.Caption = "Pig launcher";
            qvalchkFunctionPigLauncher.Location = new Point(122, 24);
            qvalchkFunctionPigLauncher.Name = "qvalchkFunctionPigLauncher";
            qvalchkFunctionPigLauncher.Size = new Size(104, 16);
            qvalchkFunctionPigLauncher.TabIndex = 6;
            qvalchkFunctionPigLauncher.ValueChanged += qvalchkFunction_ValueChanged;
            // 
            // qvalchkFunctionPigReceiver
            // 
            qvalchkFunctionPigReceiver.Caption = "Pig receiver";
            qvalchkFunctionPigReceiver.Location = new Point(232, 24);
            qvalchkFunctionPigReceiver.Name = "qvalchkFunctionPigReceiver";
            qvalchkFunctionPigReceiver.Size = new Size(104, 16);
            qvalchkFunctionPigReceiver.TabIndex = 7;
            qvalchkFunctionPigReceiver.ValueChanged += qvalchkFunction_ValueChanged;
            // 
            // qvalchkFunctionSectioning
            // 
            qvalchkFunctionSectioning.Caption = "Sectioning";
            qvalchkFunctionSectioning.Location = new Point(122, 46);
            qvalchkFunctionSectioning.Name = "qvalchkFunctionSectioning";
            qvalchkFunctionSectioning.Size = new Size(104, 16);
            qvalchkFunctionSectioning.TabIndex = 8;
            qvalchkFunctionSectioning.ValueChanged += qvalchkFunction_ValueChanged;
            // 
            // qvalchkFunctionReducer
            // 
            qvalchkFunctionReducer.Caption = "Reducer";
            qvalchkFunctionReducer.Location = new Point(122, 2);
            qvalchkFunctionReducer.Name = "qvalchkFunctionReducer";
            qvalchkFunctionReducer.Size = new Size(104, 16);
            qvalchkFunctionReducer.TabIndex = 4;
            qvalchkFunctionReducer.ValueChanged += qvalchkBoostReduce_ValueChanged;
            // 
            // cmpcmdCivils
            // 
            cmpcmdCivils.Caption = "";
            cmpcmdCivils.Location = new Point(944, 2);
            cmpcmdCivils.Name = "cmpcmdCivils";
            cmpcmdCivils.Size = new Size(16, 20);
            cmpcmdCivils.TabIndex = 16;
            cmpcmdCivils.TabStop = false;
            cmpcmdCivils.Click += cmpcmdCivils_Click;
            // 
            // cmpcmdCommsControl
            // 
            cmpcmdCommsControl.Caption = "";
            cmpcmdCommsControl.Location = new Point(565, 2);
            cmpcmdCommsControl.Name = "cmpcmdCommsControl";
            cmpcmdCommsControl.Size = new Size(16, 20);
            cmpcmdCommsControl.TabIndex = 12;
            cmpcmdCommsControl.TabStop = false;
            cmpcmdCommsControl.Click += cmpcmdCommsControl_Click;
            // 
            // lblTo
            // 
            lblTo.AutoSize = true;
            lblTo.Location = new Point(88, 4);
            lblTo.Name = "lblTo";
            lblTo.Size = new Size(28, 13);
            lblTo.TabIndex = 2;
            lblTo.Text = "AAA";
            // 
            // lblStationNo
            // 
            lblStationNo.AutoSize = true;
            lblStationNo.Location = new Point(48, 4);
            lblStationNo.Name = "lblStationNo";
            lblStationNo.Size = new Size(25, 13);
            lblStationNo.TabIndex = 1;
            lblStationNo.Text = "000";
            // 
            // lblFrom
            // 
            lblFrom.AutoSize = true;
            lblFrom.Location = new Point(8, 4);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new Size(28, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "AAA";
            // 
            // qvalchkFunctionBooster
            // 
            qvalchkFunctionBooster.Caption = "Booster";
            qvalchkFunctionBooster.Location = new Point(122, 2);
            qvalchkFunctionBooster.Name = "qvalchkFunctionBooster";
            qvalchkFunctionBooster.Size = new Size(104, 16);
            qvalchkFunctionBooster.TabIndex = 3;
            qvalchkFunctionBooster.ValueChanged += qvalchkBoostReduce_ValueChanged;
            // 
            // cmpcmdPower
            // 
            cmpcmdPower.Caption = "";
            cmpcmdPower.Location = new Point(727, 2);
            cmpcmdPower.Name = "cmpcmdPower";
            cmpcmdPower.Size = new Size(16, 20);
            cmpcmdPower.TabIndex = 14;
            cmpcmdPower.TabStop = false;
            cmpcmdPower.Click += cmpcmdPower_Click;
            // 
            // qvcboFuelGasCompression
            // 
            qvcboFuelGasCompression.Caption = "";
            qvcboFuelGasCompression.Location = new Point(367, 0);
            qvcboFuelGasCompression.Margin1 = 15;
            qvcboFuelGasCompression.Margin2 = 140;
            qvcboFuelGasCompression.Name = "qvcboFuelGasCompression";
            qvcboFuelGasCompression.Size = new Size(140, 24);
            qvcboFuelGasCompression.TabIndex = 11;
            qvcboFuelGasCompression.UseEnumeration = false;
            qvcboFuelGasCompression.ValueChanged += ValueChanged;
            // 
            // qvcboFuel
            // 
            qvcboFuel.Caption = "";
            qvcboFuel.Location = new Point(752, 0);
            qvcboFuel.Margin1 = 15;
            qvcboFuel.Margin2 = 140;
            qvcboFuel.Name = "qvcboFuel";
            qvcboFuel.Size = new Size(140, 24);
            qvcboFuel.TabIndex = 15;
            qvcboFuel.UseEnumeration = false;
            qvcboFuel.ValueChanged += ValueChanged;
            // 
            // cmpcmdProductExport
            // 
            cmpcmdProductExport.Caption = "";
            cmpcmdProductExport.Location = new Point(345, 2);
            cmpcmdProductExport.Name = "cmpcmdProductExport";
            cmpcmdProductExport.Size = new Size(16, 20);
            cmpcmdProductExport.TabIndex = 9;
            cmpcmdProductExport.TabStop = false;
            cmpcmdProductExport.Click += cmpcmdProductExport_Click;
            // 
            // cmpcmdGasCompression
            // 
            cmpcmdGasCompression.Caption = "";
            cmpcmdGasCompression.Location = new Point(345, 1);
            cmpcmdGasCompression.Name = "cmpcmdGasCompression";
            cmpcmdGasCompression.Size = new Size(16, 20);
            cmpcmdGasCompression.TabIndex = 10;
            cmpcmdGasCompression.TabStop = false;
            cmpcmdGasCompression.Click += cmpcmdGasCompression_Click;
            // 
            // cmpcmdUtilities
            // 
            cmpcmdUtilities.Caption = "";
            cmpcmdUtilities.Location = new Point(652, 2);
            cmpcmdUtilities.Name = "cmpcmdUtilities";
            cmpcmdUtilities.Size = new Size(16, 20);
            cmpcmdUtilities.TabIndex = 13;
            cmpcmdUtilities.TabStop = false;
            cmpcmdUtilities.Click += cmpcmdUtilities_Click;
            // 
            // PipelineStationControl
            // 
            Controls.Add(qvalcntMain);
            Location = new Point(1000, 0);
            Name = "PipelineStationControl";
            Size = new Size(968, 72);
            qvalcntMain.ResumeLayout(false);
            qvalcntMain.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region Methods (private)

        private void UndoChanges(DomainManager domainManager)
        {
            domainManager.UndoChangesToComponentAndSubComponents(_POBRS, domainManager.Project);
            var gasCompression = _POBRS.Compression;
            gasCompression?.CalculateMeOnly();
        }

        /// <summary>
        /// Opens a modal editor for one sub-component. The getter runs at click time, so it reads
        /// the station's current sub-component. The factory builds the form, which using disposes.
        /// Only OK recalculates the station and refreshes the view; cancel changes nothing here.
        /// </summary>
        private void ShowSubComponentForm<TSubComponent>(Func<TSubComponent> subComponent, Func<TSubComponent, frmQValueSubComponentBase> form)
            where TSubComponent : QFieldDevSubComponent
        {
            // The wait cursor covers form construction. The finally block restores it even if the
            // getter, factory or dialog throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var value = subComponent();
                using (var connForm = form(value))
                {
                    if (connForm.ShowDialog() == DialogResult.OK)
                    {
                        _POBRS.CalculateMeOnly();
                        RefreshView();
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Event handling

        private void cmpcmdCommsControl_Click(object sender, EventArgs e)
        {
            // The comms, utilities, civils and power buttons each pass a getter for their
            // sub-component and a factory for its form.
            ShowSubComponentForm(() => _POBRS.ControlAndCommunications,
                subComponent => new frmPipelineOnshoreCommsControl(subComponent, _POBRS));
        }

        private void cmpcmdUtilities_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm(() => _POBRS.Utilities,
                subComponent => new frmPipelineOnshoreUtilities(subComponent, _POBRS));
        }

        private void cmpcmdCivils_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm(() => _POBRS.Civils,
                subComponent => new frmPipelineOnshoreCivils(subComponent, _POBRS));
        }

        private void cmpcmdPower_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm(() => _POBRS.Power,
                subComponent => new frmPipelineOnshorePower(subComponent, _POBRS));
        }

        /// <summary>
        /// Handler for the sub-component gas compression button.
        /// </summary>
        /// <param name="sender">
        /// Sub-component gas compression button.
        /// </param>
        /// <param name="e">
        /// Sub-component gas compression button arguments.
        /// </param>
        private void cmpcmdGasCompression_Click(object sender, EventArgs e)
        {
            // Without a compression system a message is shown instead of the form.
            if (_POBRS?.CompressionSystem == null)
            {
                MessageBox.Show(
                    "There is no gas flow in this pipeline. Booster gas compression is unavailable.",
                    "Booster gas compression", MessageBoxButtons.OK);
                return;
            }

            using (var gasCompressionForm = new frmPipelineOnshoreCompression(_POBRS?.Compression, _POBRS))
            {
                if (gasCompressionForm.ShowDialog() == DialogResult.OK)
                {
                    _POBRS.CalculateMeOnly();
                    RefreshView();
                    // Besides recalculating the station, an OK here also refreshes the schematic's
                    // messages for the station.
                    frmSchematic.RefreshMessages(_POBRS);
                }
            }
        }

        /// <summary>
        /// Handler for the sub-component product export button.
        /// </summary>
        /// <param name="sender">
        /// Sub-component product export button.
        /// </param>
        /// <param name="e">
        /// Sub-component product export button arguments.
        /// </param>
        private void cmpcmdProductExport_Click(object sender, EventArgs e)
        {
            var productExport = _POBRS.Pumping;
            if (productExport != null)
            {
                // The form opens only if at least one of the six liquid flags is set. For example,
                // a gas-only line with all six false gets the message.
                if (!productExport.OilPresent & !productExport.OilAndWaterPresent & !productExport.NGLPresent & !productExport.LPGPresent & !productExport.GasolinePresent & !productExport.WaterPresent)
                {
                    MessageBox.Show(
                        "There is no liquid flow in this pipeline. Product export is unavailable.",
                        "Product export", MessageBoxButtons.OK);
                }
                else
                {
                    var title = "Product export: " + _POBRS.Alias;
                    using (var productExportForm = new frmProductExport(productExport, _POBRS, title))
                    {
                        // The dialog is owned by this control.
                        if (productExportForm.ShowDialog(this) == DialogResult.OK)
                        {
                            _POBRS.CalculateMeOnly();
                            RefreshView();
                            frmSchematic.RefreshMessages(_POBRS);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Booster or reducer toggles change the station set, so the station and then every
        /// pipeline station are recalculated before the event is raised.
        /// </summary>
        private void qvalchkBoostReduce_ValueChanged(object sender, EventArgs e)
        {
            if (_suppressBoostReduceEvents)
            {
                return;
            }

            _POBRS.CalculateMeOnly();
            _PO.CalculateStations();
            RefreshView();

            _suppressBoostReduceEvents = true;
            BoosterReducerCheckBoxChanged(_POBRS.Name);
            _suppressBoostReduceEvents = false;
        }

        /// <summary>
        /// Other function boxes affect only this station, so only it is recalculated.
        /// </summary>
        private void qvalchkFunction_ValueChanged(object sender, EventArgs e)
        {
            _POBRS.CalculateMeOnly();
            RefreshView();
        }

        /// <summary>
        /// Raised by the container when a child's lock changes. Recalculation happens only when the
        /// sender is a QValueControl whose value became unlocked; locking leaves results unchanged.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            var qValueControl = sender as QValueControl;
            if (qValueControl != null && !qValueControl.QValue.IsLocked)
            {
                _POBRS.CalculateMeOnly();
                _PO.CalculateStations();
                RefreshView();
            }
        }

        /// <summary>
        /// Shared by both fuel combos. It recalculates all pipeline stations directly, without a
        /// separate station-only pass first.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            _PO.CalculateStations();
            RefreshView();
        }

        #endregion
    }
}
