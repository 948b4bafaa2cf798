using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;
using System.ComponentModel;

namespace RalnoTo.Questor.Presentation
{
    public class frmProductionFacilitiesGasCompression : frmGasCompression
    {
        private QValueTextBox qTxtElevation;
        private Container components = null;

        public frmProductionFacilitiesGasCompression()
        {
            InitializeComponent();
        }
        public frmProductionFacilitiesGasCompression(QFieldDevSubComponent qfdc, QFieldDevComponent parentComponent, QFieldDevProject project)
            : base(qfdc, parentComponent, project)
        {
            InitializeComponent();

            DimensionSheet(qfdc);
        }
        private void DimensionSheet(QFieldDevSubComponent qfdc)
        {
            GasCompression gasComp = (GasCompression)qfdc;

            this.qTxtElevation.QValue = gasComp.Properties["Elevation"];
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
            this.qTxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpDeratingFactor.SuspendLayout();
            this.grpWeights.SuspendLayout();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeratingFactor
            // 
            this.grpDeratingFactor.Controls.Add(this.qTxtElevation);
            this.grpDeratingFactor.Controls.SetChildIndex(this.qTxtElevation, 0);
            // 
            // grpWeights
            // 
            this.grpWeights.Size = new System.Drawing.Size(870, 114);
            // 
            // qvalcntPigging
            // 
            this.qvalcntPigging.Visible = false;
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Size = new System.Drawing.Size(882, 612);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 612);
            this.cmdOK.Location = new System.Drawing.Point(720, 8);
            this.cmdCancel.Location = new System.Drawing.Point(799, 8);
            // 
            // qTxtElevation
            // 
            this.qTxtElevation.Caption = "Elevation";
            this.qTxtElevation.Location = new System.Drawing.Point(572, 28);
            this.qTxtElevation.Margin1 = 60;
            this.qTxtElevation.Margin2 = 150;
            this.qTxtElevation.Name = "qTxtElevation";
            this.qTxtElevation.QValue = null;
            this.qTxtElevation.ReadOnly = true;
            this.qTxtElevation.Size = new System.Drawing.Size(196, 24);
            this.qTxtElevation.TabIndex = 1;
            // 
            // frmProductionFacilitiesGasCompression
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(882, 650);
            this.Name = "frmProductionFacilitiesGasCompression";
            this.grpDeratingFactor.ResumeLayout(false);
            this.grpWeights.ResumeLayout(false);
            this.grpWeights.PerformLayout();
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
