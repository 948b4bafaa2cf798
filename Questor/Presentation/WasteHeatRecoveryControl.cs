/*
 * Shows a waste heat recovery component as a checkbox and two labelled value fields in a group
 * box, with each field bound to one named property of the component. The constructor builds the
 * controls. Assigning ComponentForSynchronisation gives the component to the container and links
 * each field to its property. RefreshValues later reloads the displayed values through the
 * container. Reassigning the property rebinds all three controls to the new component.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;


namespace RalnoTo.Questor.Presentation
{
    internal class WasteHeatRecoveryControl : UserControl
    {
        private WasteHeatRecovery _wasteHeatRecovery;
        private IQTechnicalEngine _wasteHeatRecoveryTE;

        private IContainer components = null;

        public WasteHeatRecoveryControl()
        {
            InitializeComponent();
        }

        [Browsable(false), DefaultValue(null)]
        public WasteHeatRecovery ComponentForSynchronisation
        {
            get { return _wasteHeatRecovery; }
            // The value must implement IRecalculable, or the cast below throws. Assigning null
            // throws when its properties are read, so always assign a real component.
            set
            {
                _wasteHeatRecovery = value;
                // The same object is held as an IQTechnicalEngine so that its Properties table can
                // be read; both fields are set before the binding call below reads them.
                _wasteHeatRecoveryTE = _wasteHeatRecovery;

                InitializeQValueControls();
            }
        }

        /// <summary>
        /// Only meaningful once a component has been assigned.
        /// </summary>
        public void RefreshValues()
        {
            qvalContainer.RefreshValues();
        }

        #region Q-value overrides

        /// <summary>
        /// Property keys are looked up by string and must match the component's property names
        /// exactly.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Initialize the qvaluecontainer with the main component.
            qvalContainer.ComponentForSynchronisation = (IRecalculable)_wasteHeatRecovery;

            // Link all the qvalue controls with the property on the component.
            QProperties properties = _wasteHeatRecoveryTE.Properties;
            qvalchkWasteHeatRecoverySelection.QValue = properties["Selected"];
            // The key is DesignHeatRecoveredPerUnit, which differs from the control's shorter
            // name.
            qvaltxtDesignHeatPerUnit.QValue = properties["DesignHeatRecoveredPerUnit"];
            qvaltxtTotalWeight.QValue = properties["TotalWeight"];

        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // base.Dispose also disposes the child controls held in Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are laid out 24 pixels apart at heights 0, 24 and 48, with tab order top to bottom,
        /// so the last row ends at 72, inside the 78-pixel group. Layout is suspended while
        /// children are added and resumed without an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvalContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.grpWasteHeatRecovery = new System.Windows.Forms.GroupBox();
            this.qvaltxtTotalWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDesignHeatPerUnit = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkWasteHeatRecoverySelection = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalContainer.SuspendLayout();
            this.grpWasteHeatRecovery.SuspendLayout();
            this.SuspendLayout();
            //
            // qvalContainer
            //
            this.qvalContainer.AccessibleDescription = "";
            this.qvalContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                    | System.Windows.Forms.AnchorStyles.Left)
                                    | System.Windows.Forms.AnchorStyles.Right)));
            this.qvalContainer.Controls.Add(this.grpWasteHeatRecovery);
            this.qvalContainer.Location = new System.Drawing.Point(0, 0);
            this.qvalContainer.Name = "qvalContainer";
            this.qvalContainer.Size = new System.Drawing.Size(322, 100);
            this.qvalContainer.TabIndex = 0;
            //
            // grpWasteHeatRecovery
            //
            this.grpWasteHeatRecovery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                    | System.Windows.Forms.AnchorStyles.Right)));
            this.grpWasteHeatRecovery.Controls.Add(this.qvaltxtTotalWeight);
            this.grpWasteHeatRecovery.Controls.Add(this.qvaltxtDesignHeatPerUnit);
            this.grpWasteHeatRecovery.Controls.Add(this.qvalchkWasteHeatRecoverySelection);
            this.grpWasteHeatRecovery.Location = new System.Drawing.Point(3, 8);
            this.grpWasteHeatRecovery.Name = "grpWasteHeatRecovery";
            this.grpWasteHeatRecovery.Size = new System.Drawing.Size(316, 78);
            this.grpWasteHeatRecovery.TabIndex = 0;
            this.grpWasteHeatRecovery.TabStop = false;
            this.grpWasteHeatRecovery.Text = "                     ";
            //
            // qvaltxtTotalWeight
            //
            this.qvaltxtTotalWeight.Caption = "Total heat recovery weight";
            this.qvaltxtTotalWeight.Location = new System.Drawing.Point(8, 48);
            this.qvaltxtTotalWeight.Margin1 = 176;
            this.qvaltxtTotalWeight.Margin2 = 246;
            this.qvaltxtTotalWeight.Name = "qvaltxtTotalWeight";
            this.qvaltxtTotalWeight.Size = new System.Drawing.Size(296, 24);
            this.qvaltxtTotalWeight.TabIndex = 2;
            this.qvaltxtTotalWeight.TabStop = false;
            //
            // qvaltxtDesignHeatPerUnit
            //
            this.qvaltxtDesignHeatPerUnit.Caption = "Design heat recovered per unit";
            this.qvaltxtDesignHeatPerUnit.Location = new System.Drawing.Point(8, 24);
            this.qvaltxtDesignHeatPerUnit.Margin1 = 176;
            this.qvaltxtDesignHeatPerUnit.Margin2 = 246;
            this.qvaltxtDesignHeatPerUnit.Name = "qvaltxtDesignHeatPerUnit";
            this.qvaltxtDesignHeatPerUnit.Size = new System.Drawing.Size(296, 24);
            this.qvaltxtDesignHeatPerUnit.TabIndex = 1;
            this.qvaltxtDesignHeatPerUnit.TabStop = false;
            //
            // qvalchkWasteHeatRecoverySelection
            //
            this.qvalchkWasteHeatRecoverySelection.Caption = "Waste heat recovery";
            this.qvalchkWasteHeatRecoverySelection.Location = new System.Drawing.Point(8, 0);
            this.qvalchkWasteHeatRecoverySelection.Name = "qvalchkWasteHeatRecoverySelection";
            this.qvalchkWasteHeatRecoverySelection.Size = new System.Drawing.Size(208, 22);
            this.qvalchkWasteHeatRecoverySelection.TabIndex = 0;
            //
            // WasteHeatRecoveryControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.qvalContainer);
            this.Name = "WasteHeatRecoveryControl";
            this.Size = new System.Drawing.Size(322, 103);
            this.qvalContainer.ResumeLayout(false);
            this.grpWasteHeatRecovery.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private QValueContainer qvalContainer;

        private System.Windows.Forms.GroupBox grpWasteHeatRecovery;
        private QValueCheckBox qvalchkWasteHeatRecoverySelection;
        private QValueTextBox qvaltxtDesignHeatPerUnit;
        private QValueTextBox qvaltxtTotalWeight;
    }
}
