/*
 * Edits a topside flare structure through a dialog with two text boxes, for gas design capacity
 * and weight, and two radio-button groups, for flare type and flare tower type. The constructor
 * first builds the layout, then casts the sub-component and registers it for synchronisation.
 * Last, it binds each control to an entry of the structure's Properties, looked up by string key.
 * Both radio groups take their options from lists that the structure supplies.
 */
using System.Collections.Specialized;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Dialog for a flare structure sub-component; the constructor casts the sub-component to
    /// TopsideFlareStructure, so any other type throws InvalidCastException.
    /// </summary>
    public class frmFlareStructure : frmQValueSubComponentBase
    {
        private System.Windows.Forms.GroupBox grpFlareType;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qrdoFlareType;
        private System.Windows.Forms.GroupBox grpFlareTowerType;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qrdoFlareTowerType;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qTxtGasFlow;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qTxtWeight;

        private System.ComponentModel.Container components;
        /// <summary>
        /// Holds the same object as _subComponent, typed for flare access; it is set in the
        /// constructor before SetupControls reads it.
        /// </summary>
        private TopsideFlareStructure _FlareStructure;

        public frmFlareStructure(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
            : base(subComponent, parentComponent)
        {
            InitializeComponent();
            // Must follow InitializeComponent so the controls exist before SetupControls binds
            // them.
            this._FlareStructure = (TopsideFlareStructure)_subComponent;
            // Registers the flare structure as the component to synchronise, before the controls
            // are bound.
            this.ComponentForSynchronisation = _FlareStructure;
            SetupControls();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form always gets to release its
            // own resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Places the new controls inside qvalcntMain and pnlButtons from the base form, with
        /// layout suspended until all positions are set; each QValue starts null until
        /// SetupControls binds it.
        /// </summary>
        private void InitializeComponent()
        {
            RalnoTo.Questor.Presentation.QValueControls.Precision precision1 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
            qTxtGasFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qrdoFlareType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            grpFlareType = new System.Windows.Forms.GroupBox();
            grpFlareTowerType = new System.Windows.Forms.GroupBox();
            qrdoFlareTowerType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            qTxtWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qvalcntMain.SuspendLayout();
            pnlButtons.SuspendLayout();
            grpFlareType.SuspendLayout();
            grpFlareTowerType.SuspendLayout();
            SuspendLayout();
            //
            //qvalcntMain
            //
            qvalcntMain.Controls.Add(qTxtWeight);
            qvalcntMain.Controls.Add(grpFlareTowerType);
            qvalcntMain.Controls.Add(qTxtGasFlow);
            qvalcntMain.Controls.Add(grpFlareType);
            qvalcntMain.Size = new System.Drawing.Size(298, 290);
            //
            //pnlButtons
            //
            pnlButtons.Location = new System.Drawing.Point(0, 290);
            pnlButtons.Size = new System.Drawing.Size(298, 38);
            //
            //cmdOK
            //
            cmdOK.Location = new System.Drawing.Point(-308, 8);
            //
            //cmdCancel
            //
            cmdCancel.Location = new System.Drawing.Point(-229, 8);

            //
            //qTxtGasFlow
            //
            qTxtGasFlow.Caption = "Gas design capacity";
            qTxtGasFlow.Location = new System.Drawing.Point(8, 12);
            qTxtGasFlow.Margin1 = 140;
            qTxtGasFlow.Margin2 = 205;
            qTxtGasFlow.Name = "qTxtGasFlow";
            qTxtGasFlow.QValue = null;
            qTxtGasFlow.Size = new System.Drawing.Size(280, 24);
            qTxtGasFlow.TabIndex = 1;
            qTxtGasFlow.TabStop = false;
            //
            //qrdoFlareType
            //
            qrdoFlareType.Location = new System.Drawing.Point(12, 29);
            qrdoFlareType.Name = "qrdoFlareType";
            qrdoFlareType.QValue = null;
            qrdoFlareType.Size = new System.Drawing.Size(220, 99);
            qrdoFlareType.TabIndex = 1;
            //
            //grpFlareType
            //
            grpFlareType.Controls.Add(qrdoFlareType);
            grpFlareType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpFlareType.Location = new System.Drawing.Point(6, 35);
            grpFlareType.Name = "grpFlareType";
            grpFlareType.Size = new System.Drawing.Size(280, 146);
            grpFlareType.TabIndex = 2;
            grpFlareType.TabStop = false;
            grpFlareType.Text = "Flare type";
            //
            //grpFlareTowerType
            //
            grpFlareTowerType.Controls.Add(qrdoFlareTowerType);
            grpFlareTowerType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpFlareTowerType.Location = new System.Drawing.Point(8, 187);
            grpFlareTowerType.Name = "grpFlareTowerType";
            grpFlareTowerType.Size = new System.Drawing.Size(280, 67);
            grpFlareTowerType.TabIndex = 3;
            grpFlareTowerType.TabStop = false;
            grpFlareTowerType.Text = "Flare tower type";
            //
            //qrdoFlareTowerType
            //
            qrdoFlareTowerType.Location = new System.Drawing.Point(10, 19);
            qrdoFlareTowerType.Name = "qrdoFlareTowerType";
            qrdoFlareTowerType.QValue = null;
            qrdoFlareTowerType.Size = new System.Drawing.Size(220, 37);
            qrdoFlareTowerType.TabIndex = 1;

            qTxtWeight.Caption = "Weight";
            qTxtWeight.Location = new System.Drawing.Point(8, 263);
            qTxtWeight.Margin1 = 140;
            qTxtWeight.Margin2 = 220;
            qTxtWeight.Name = "qTxtWeight";
            precision1.Digits = 4;
            precision1.Type = RalnoTo.Questor.Core.QPrecisionType.SignificantFigures;
            qTxtWeight.Precision = precision1;
            qTxtWeight.QValue = null;
            qTxtWeight.Size = new System.Drawing.Size(280, 24);
            qTxtWeight.TabIndex = 4;
            qTxtWeight.TabStop = false;
            //
            //frmFlareStructure
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(298, 328);
            Name = "frmFlareStructure";
            Text = "Flare structure";
            qvalcntMain.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            grpFlareType.ResumeLayout(false);
            grpFlareTowerType.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private void SetupControls()
        {
            QProperties properties = _FlareStructure.Properties;

            qTxtGasFlow.QValue = properties["FlareGasFlow"];

            ListDictionary flareTypeOptionsList = _FlareStructure.UIFlareTypes();
            // Option count comes from the list, so the group lays the options out in one column
            // with one row per option; the property keys must match names in the structure's
            // Properties.
            qrdoFlareType.DimensionQRadioButton(flareTypeOptionsList, 1, flareTypeOptionsList.Count, 100, 20, 150, 15, properties["FlareType"]);

            ListDictionary flareTowerTypeOtionsList = _FlareStructure.UIFlareTowerTypes();
            // Tower types get the same one-column, row-per-option layout as flare types.
            qrdoFlareTowerType.DimensionQRadioButton(flareTowerTypeOtionsList, 1, flareTowerTypeOtionsList.Count, 100, 20, 200, 15, properties["FlareTowerType"]);

            // Weight keeps four design-significant digits, set in InitializeComponent.
            qTxtWeight.QValue = properties["Weight"];
        }
    }
}
