/*
 * Shows a PLET's settings (whether it is required, valve, soil conditions, pressure rating,
 * trawler protection and jumper type) in three check boxes and three combo boxes. They sit in a
 * group box that fills the inherited qvalcntMain container. InitializeControls either clears every
 * field or reads each one from a named entry of the component's Properties. For the pressure
 * rating, the combo's item list is rebuilt from the value's unit each time before the value is
 * shown.
 */
#region Using Directives
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain;

#endregion

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Summary description for OffshorePipelinePletControl.
    /// </summary>
    internal class OffshorePipelinePletControl : ComponentContainer
    {
        /// <summary>
        /// qvalcntMain is not created in this class, so it must already exist when
        /// InitializeComponent runs after the base constructor.
        /// </summary>
        public OffshorePipelinePletControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Populates control fields with data 
        /// </summary>
        protected override void InitializeControls(QFieldDevComponent component)
        {
            // With no component loaded, every field is cleared so no values from a previously
            // shown component remain visible.
            if (component == null)
            {
                // The designer also starts every field with a null QValue, so this returns the
                // control to its initial empty state.
                qvalchkPletEnabled.QValue = null;
                qvalchkValve.QValue = null;
                qvalcboSoilConditions.QValue = null;
                qvalcboPressureRating.QValue = null;
                qvalchkTrawlerProtection.QValue = null;
                qvalcboJumperType.QValue = null;

                return;
            }
            // The cast assumes every component passed here also implements IQTechnicalEngine; any
            // other component throws InvalidCastException.
            QProperties properties = ((IQTechnicalEngine)component).Properties;

            // Each string key must match the property name used by the component's Properties
            // collection.
            qvalchkPletEnabled.QValue = properties["Enabled"];
            qvalchkValve.QValue       = properties["ValveSelected"];

            // UseEnumeration is set before QValue on each combo, since the designer leaves it
            // false.
            qvalcboSoilConditions.UseEnumeration = true;
            qvalcboSoilConditions.QValue         = properties["SoilConditions"];

            // This one QValue supplies both the unit for the item list and the value to show.
            QValue pResQValue = properties["PressureRating"];

            // Pressure-rating choices depend on the value's unit, so the item list is rebuilt from
            // this value's UnitID before the value is assigned; assigning first could leave the
            // combo showing choices for another unit.
            qvalcboPressureRating.Items = DesignPressure.UIDesignPressureTypes(pResQValue.UnitID);

            qvalcboPressureRating.UseEnumeration = true;
            qvalcboPressureRating.QValue         = pResQValue;
            // Three decimal places, matching the designer setting; reapplied after the item list
            // is replaced.
            qvalcboPressureRating.Precision      = new QValueControls.Precision(QPrecisionType.DecimalPlaces, 3);

            // Trawler protection is a plain check box, so it needs no UseEnumeration step.
            qvalchkTrawlerProtection.QValue        = properties["TrawlerProtection"];

            qvalcboJumperType.UseEnumeration = true;
            qvalcboJumperType.QValue         = properties["JumperType"];            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is only assigned in the designer and may still be null here.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base class releases its own resources whether or not managed disposal was
            // requested.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpPlet = new System.Windows.Forms.GroupBox();
            this.qvalcboJumperType = new QValueControls.QValueComboBox();
            this.qvalcboPressureRating = new QValueControls.QValueComboBox();
            this.qvalcboSoilConditions = new QValueControls.QValueComboBox();
            this.qvalchkTrawlerProtection = new QValueControls.QValueCheckBox();
            this.qvalchkValve = new QValueControls.QValueCheckBox();
            this.qvalchkPletEnabled = new QValueControls.QValueCheckBox();
            this.qvalcntMain.SuspendLayout();
            this.grpPlet.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpPlet);
            this.qvalcntMain.Size = new System.Drawing.Size(288, 150);
            // 
            // grpPlet
            // 
            this.grpPlet.Controls.Add(this.qvalcboJumperType);
            this.grpPlet.Controls.Add(this.qvalcboPressureRating);
            this.grpPlet.Controls.Add(this.qvalcboSoilConditions);
            this.grpPlet.Controls.Add(this.qvalchkTrawlerProtection);
            this.grpPlet.Controls.Add(this.qvalchkValve);
            this.grpPlet.Controls.Add(this.qvalchkPletEnabled);
            this.grpPlet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPlet.Location = new System.Drawing.Point(0, 0);
            this.grpPlet.Name = "grpPlet";
            this.grpPlet.Size = new System.Drawing.Size(288, 150);
            this.grpPlet.TabIndex = 5;
            this.grpPlet.TabStop = false;
            // 
            // qvalcboJumperType
            // 
            this.qvalcboJumperType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.qvalcboJumperType.Caption = "Jumper type";
            this.qvalcboJumperType.Location = new System.Drawing.Point(8, 120);
            this.qvalcboJumperType.Margin1 = 115;
            this.qvalcboJumperType.Margin2 = 265;
            this.qvalcboJumperType.Name = "qvalcboJumperType";
            this.qvalcboJumperType.QValue = null;
            this.qvalcboJumperType.Size = new System.Drawing.Size(270, 24);
            this.qvalcboJumperType.TabIndex = 5;
            this.qvalcboJumperType.UseEnumeration = false;
            // 
            // qvalcboPressureRating
            // 
            this.qvalcboPressureRating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.qvalcboPressureRating.Caption = "Pressure rating";
            this.qvalcboPressureRating.Location = new System.Drawing.Point(8, 72);
            this.qvalcboPressureRating.Margin1 = 115;
            this.qvalcboPressureRating.Margin2 = 220;
            this.qvalcboPressureRating.Name = "qvalcboPressureRating";
            this.qvalcboPressureRating.Precision = new Precision(QPrecisionType.DecimalPlaces, 3);
            this.qvalcboPressureRating.QValue = null;
            this.qvalcboPressureRating.Size = new System.Drawing.Size(270, 24);
            this.qvalcboPressureRating.TabIndex = 3;
            this.qvalcboPressureRating.UseEnumeration = false;
            // 
            // qvalcboSoilConditions
            // 
            this.qvalcboSoilConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.qvalcboSoilConditions.Caption = "Soil conditions";
            this.qvalcboSoilConditions.Location = new System.Drawing.Point(8, 46);
            this.qvalcboSoilConditions.Margin1 = 115;
            this.qvalcboSoilConditions.Margin2 = 265;
            this.qvalcboSoilConditions.Name = "qvalcboSoilConditions";
            this.qvalcboSoilConditions.QValue = null;
            this.qvalcboSoilConditions.Size = new System.Drawing.Size(270, 24);
            this.qvalcboSoilConditions.TabIndex = 2;
            this.qvalcboSoilConditions.UseEnumeration = false;
            // 
            // qvalchkTrawlerProtection
            // 
            this.qvalchkTrawlerProtection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.qvalchkTrawlerProtection.Caption = "Trawler protection";
            this.qvalchkTrawlerProtection.Location = new System.Drawing.Point(8, 98);
            this.qvalchkTrawlerProtection.Name = "qvalchkTrawlerProtection";
            this.qvalchkTrawlerProtection.QValue = null;
            this.qvalchkTrawlerProtection.Size = new System.Drawing.Size(148, 18);
            this.qvalchkTrawlerProtection.TabIndex = 4;
            // 
            // qvalchkValve
            // 
            this.qvalchkValve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.qvalchkValve.Caption = "Valve";
            this.qvalchkValve.Location = new System.Drawing.Point(8, 24);
            this.qvalchkValve.Name = "qvalchkValve";
            this.qvalchkValve.QValue = null;
            this.qvalchkValve.Size = new System.Drawing.Size(148, 18);
            this.qvalchkValve.TabIndex = 1;
            // 
            // qvalchkPletEnabled
            // 
            this.qvalchkPletEnabled.Caption = "PLET required";
            this.qvalchkPletEnabled.Location = new System.Drawing.Point(6, 0);
            this.qvalchkPletEnabled.Name = "qvalchkPletEnabled";
            this.qvalchkPletEnabled.QValue = null;
            this.qvalchkPletEnabled.Size = new System.Drawing.Size(119, 19);
            this.qvalchkPletEnabled.TabIndex = 0;
            // 
            // OffshorePipelinePletControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OffshorePipelinePletControl";
            this.Size = new System.Drawing.Size(288, 150);
            this.qvalcntMain.ResumeLayout(false);
            this.grpPlet.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private IContainer components;
        /// <summary>
        /// The group box is docked to fill qvalcntMain, and both are sized 288 by 150, so the
        /// fields stay laid out at the container's full width.
        /// </summary>
        private GroupBox grpPlet;
        private QValueComboBox qvalcboJumperType;
        private QValueComboBox qvalcboPressureRating;
        private QValueComboBox qvalcboSoilConditions;
        private QValueCheckBox qvalchkTrawlerProtection;
        private QValueCheckBox qvalchkValve;
        private QValueCheckBox qvalchkPletEnabled;
    }
}
