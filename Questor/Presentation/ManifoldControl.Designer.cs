using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    public class ManifoldControl : ComponentContainer
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public bool ShowNoOfInlets { get; set; } = true;
        public bool ShowFlowrate { get; set; } = true;

        #region Constructors (1)

        public ManifoldControl()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Protected Methods (1)

        protected override void InitializeControls(QFieldDevComponent component)
        {
            Manifold manifold = component as Manifold;
            if(manifold != null)
            {
                this.lblFluidType.Text = manifold.Alias;
                QProperties props = manifold.Properties;
                
                qvaltxtInlets.Visible = ShowNoOfInlets;
                qvaltxtFlowRate.Visible = ShowFlowrate;
                qvaltxtInlets.QValue = this.ShowNoOfInlets ? props["NumberOfInlets"] : null;
                qvaltxtFlowRate.QValue = this.ShowFlowrate ? props[FlowRateQValueName] : null;
                qvalchkSelected.QValue = props["Selected"];
                qvaltxtOpPressure.QValue = props["OperatingPressure"];
                qvaltxtDesPressure.QValue = props["DesignPressure"];
                qvaltxtWeight.QValue = props["Weight"];
            }
            else
            {
                lblFluidType.Text = "<Fluid type>";
                qvaltxtInlets.QValue = null;
                qvaltxtFlowRate.QValue = null;
                qvalchkSelected.QValue = null;
                qvaltxtOpPressure.QValue = null;
                qvaltxtDesPressure.QValue = null;
                qvaltxtWeight.QValue = null;
            }
        }

        #endregion Protected Methods

        #region Properties (1)

        public string FlowRateQValueName
        {
            get;
            set;
        }


        #endregion Properties

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFluidType = new System.Windows.Forms.Label();
            this.qvaltxtFlowRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOpPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDesPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtInlets = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkSelected = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.qvaltxtFlowRate);
            this.qvalcntMain.Controls.Add(this.qvaltxtWeight);
            this.qvalcntMain.Controls.Add(this.qvaltxtOpPressure);
            this.qvalcntMain.Controls.Add(this.qvaltxtDesPressure);
            this.qvalcntMain.Controls.Add(this.qvaltxtInlets);
            this.qvalcntMain.Controls.Add(this.qvalchkSelected);
            this.qvalcntMain.Controls.Add(this.lblFluidType);
            this.qvalcntMain.Size = new System.Drawing.Size(720, 28);
            // 
            // lblFluidType
            // 
            this.lblFluidType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblFluidType.Location = new System.Drawing.Point(4, 3);
            this.lblFluidType.Name = "lblFluidType";
            this.lblFluidType.Size = new System.Drawing.Size(85, 28);
            this.lblFluidType.TabIndex = 0;
            this.lblFluidType.Text = "<Fluid type>";
            // 
            // qvaltxtFlowRate
            // 
            this.qvaltxtFlowRate.Caption = "";
            this.qvaltxtFlowRate.Location = new System.Drawing.Point(167, 3);
            this.qvaltxtFlowRate.Margin1 = 5;
            this.qvaltxtFlowRate.Margin2 = 60;
            this.qvaltxtFlowRate.Name = "qvaltxtFlowRate";
            this.qvaltxtFlowRate.ReadOnly = true;
            this.qvaltxtFlowRate.Size = new System.Drawing.Size(129, 24);
            this.qvaltxtFlowRate.TabIndex = 1;
            // 
            // qvaltxtWeight
            // 
            this.qvaltxtWeight.Caption = "";
            this.qvaltxtWeight.Location = new System.Drawing.Point(624, 3);
            this.qvaltxtWeight.Margin1 = 15;
            this.qvaltxtWeight.Margin2 = 75;
            this.qvaltxtWeight.Name = "qvaltxtWeight";
            this.qvaltxtWeight.Size = new System.Drawing.Size(106, 24);
            this.qvaltxtWeight.TabIndex = 5;
            // 
            // qvaltxtOpPressure
            // 
            this.qvaltxtOpPressure.Caption = "";
            this.qvaltxtOpPressure.Location = new System.Drawing.Point(368, 3);
            this.qvaltxtOpPressure.Margin1 = 12;
            this.qvaltxtOpPressure.Margin2 = 72;
            this.qvaltxtOpPressure.Name = "qvaltxtOpPressure";
            this.qvaltxtOpPressure.Size = new System.Drawing.Size(116, 24);
            this.qvaltxtOpPressure.TabIndex = 3;
            // 
            // qvaltxtDesPressure
            // 
            this.qvaltxtDesPressure.Caption = "";
            this.qvaltxtDesPressure.Location = new System.Drawing.Point(496, 3);
            this.qvaltxtDesPressure.Margin1 = 12;
            this.qvaltxtDesPressure.Margin2 = 72;
            this.qvaltxtDesPressure.Name = "qvaltxtDesPressure";
            this.qvaltxtDesPressure.Size = new System.Drawing.Size(116, 24);
            this.qvaltxtDesPressure.TabIndex = 4;
            // 
            // qvaltxtInlets
            // 
            this.qvaltxtInlets.Caption = "";
            this.qvaltxtInlets.Location = new System.Drawing.Point(95, 3);
            this.qvaltxtInlets.Margin1 = 20;
            this.qvaltxtInlets.Margin2 = 60;
            this.qvaltxtInlets.Name = "qvaltxtInlets";
            this.qvaltxtInlets.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtInlets.TabIndex = 0;
            // 
            // qvalchkSelected
            // 
            this.qvalchkSelected.Caption = "";
            this.qvalchkSelected.Location = new System.Drawing.Point(302, 3);
            this.qvalchkSelected.Name = "qvalchkSelected";
            this.qvalchkSelected.Size = new System.Drawing.Size(50, 18);
            this.qvalchkSelected.TabIndex = 2;
            // 
            // ManifoldControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(720, 28);
            this.Name = "ManifoldControl";
            this.Size = new System.Drawing.Size(720, 28);
            this.qvalcntMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFluidType;
        private QValueTextBox qvaltxtFlowRate;
        private QValueTextBox qvaltxtWeight;
        private QValueTextBox qvaltxtOpPressure;
        private QValueTextBox qvaltxtDesPressure;
        private QValueTextBox qvaltxtInlets;
        private QValueCheckBox qvalchkSelected;
    }
}
