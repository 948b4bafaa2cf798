using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    internal class ProcessNitrogenInjectionUI : LngProcessUI
    {
        private GroupBox grpSpecification;
        private Label lblNitrogenLevelUnit;
        private QValueTextBox qvaltxtNitrogenLevel;
        private QValueComboBox qvalcboNitrogenSupply;

        private Container components = null;

        public ProcessNitrogenInjectionUI()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpSpecification = new System.Windows.Forms.GroupBox();
            this.qvalcboNitrogenSupply = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.lblNitrogenLevelUnit = new System.Windows.Forms.Label();
            this.qvaltxtNitrogenLevel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.grpSpecification.SuspendLayout();

            this.qvalcntMain.Controls.Add(this.grpSpecification);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(262, 106);
            this.qvalcntMain.Controls.SetChildIndex(this.grpSpecification, 0);
            // 
            // grpSpecification
            // 
            this.grpSpecification.Controls.Add(this.qvalcboNitrogenSupply);
            this.grpSpecification.Controls.Add(this.lblNitrogenLevelUnit);
            this.grpSpecification.Controls.Add(this.qvaltxtNitrogenLevel);
            this.grpSpecification.Location = new System.Drawing.Point(4, 20);
            this.grpSpecification.Name = "grpSpecification";
            this.grpSpecification.Size = new System.Drawing.Size(256, 84);
            this.grpSpecification.TabIndex = 24;
            this.grpSpecification.TabStop = false;
            this.grpSpecification.Text = "Specification";
            // 
            // qvalcboNitrogenSupply
            // 
            this.qvalcboNitrogenSupply.Caption = "Nitrogen supply";
            this.qvalcboNitrogenSupply.Location = new System.Drawing.Point(8, 52);
            this.qvalcboNitrogenSupply.Margin1 = 90;
            this.qvalcboNitrogenSupply.Margin2 = 240;
            this.qvalcboNitrogenSupply.Name = "qvalcboNitrogenSupply";
            this.qvalcboNitrogenSupply.QValue = null;
            this.qvalcboNitrogenSupply.Size = new System.Drawing.Size(240, 24);
            this.qvalcboNitrogenSupply.TabIndex = 2;
            this.qvalcboNitrogenSupply.UseEnumeration = false;
            // 
            // lblNitrogenLevelUnit
            // 
            this.lblNitrogenLevelUnit.Location = new System.Drawing.Point(176, 20);
            this.lblNitrogenLevelUnit.Name = "lblNitrogenLevelUnit";
            this.lblNitrogenLevelUnit.Size = new System.Drawing.Size(20, 23);
            this.lblNitrogenLevelUnit.TabIndex = 1;
            this.lblNitrogenLevelUnit.Text = "%";
            // 
            // qvaltxtNitrogenLevel
            // 
            this.qvaltxtNitrogenLevel.Caption = "Nitrogen level";
            this.qvaltxtNitrogenLevel.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtNitrogenLevel.Margin1 = 90;
            this.qvaltxtNitrogenLevel.Margin2 = 165;
            this.qvaltxtNitrogenLevel.Name = "qvaltxtNitrogenLevel";
            this.qvaltxtNitrogenLevel.QValue = null;
            this.qvaltxtNitrogenLevel.Size = new System.Drawing.Size(168, 24);
            this.qvaltxtNitrogenLevel.TabIndex = 0;
            this.qvaltxtNitrogenLevel.TabStop = false;
            // 
            // ProcessNitrogenInjectionUI
            // 
            this.Name = "ProcessNitrogenInjectionUI";
            this.Size = new System.Drawing.Size(264, 108);
            this.Title = "Nitrogen injection";
            this.qvalcntMain.ResumeLayout(false);
            this.grpSpecification.ResumeLayout(false);
        }

        protected override void InitialiseQValueControls()
        {
            Lng.LngProcessingNitrogenInjection process = Process as Lng.LngProcessingNitrogenInjection;

            if (Process == null)
            {
                qvaltxtNitrogenLevel.QValue = null;
                qvalcboNitrogenSupply.QValue = null;
            }
            else
            {
                Domain.Component.IQTechnicalEngine tp = process;

                qvaltxtNitrogenLevel.QValue = tp.Properties["NitrogenLevel"];
                qvalcboNitrogenSupply.UseEnumeration = true;
                qvalcboNitrogenSupply.Items = Lng.LngProcessingNitrogenInjection.UINitrogenSupply();
                qvalcboNitrogenSupply.QValue = tp.Properties["NitrogenSupply"];
            }
        }
    }
}
