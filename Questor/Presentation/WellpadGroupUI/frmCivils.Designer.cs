namespace RalnoTo.Questor.Presentation.WellpadGroupUI
{
    class frmCivils : RalnoTo.Questor.CoreUI.frmQValueComponentExtraInputBase
    {
        private System.ComponentModel.Container components = null;
        private RalnoTo.Questor.Domain.Component.WellpadGroup _WellpadGroup;

        public frmCivils()
        {
            InitializeComponent();
        }

        public frmCivils(RalnoTo.Questor.Domain.Component.WellpadGroup Component)
            : base(Component)
        {
            InitializeComponent();
            _WellpadGroup = Component;

            InitializeQValueControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeQValueControls()
        {
            this.ComponentForSynchronisation = _WellpadGroup;

            this.qvaltxtFoundations.QValue = _Properties["Civils_TotalFoundationArea"];
            this.qvaltxtBuildings.QValue = _Properties["Civils_BuildingsArea"];
            this.qvaltxtVehicularAccess.QValue = _Properties["Civils_VehicularAccessArea"];
            this.qvaltxtTotalFacilitiesPlotArea.QValue = _Properties["Civils_TotalFacilitiesPlotArea"];
            this.qvaltxtTotalDrillingPlotArea.QValue = _Properties["Civils_TotalDrillingPlotArea"];
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvaltxtFoundations = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBuildings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtVehicularAccess = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTotalFacilitiesPlotArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTotalDrillingPlotArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.qvaltxtFoundations);
            this.qvalcntMain.Controls.Add(this.qvaltxtBuildings);
            this.qvalcntMain.Controls.Add(this.qvaltxtVehicularAccess);
            this.qvalcntMain.Controls.Add(this.qvaltxtTotalDrillingPlotArea);
            this.qvalcntMain.Controls.Add(this.qvaltxtTotalFacilitiesPlotArea);
            this.qvalcntMain.Size = new System.Drawing.Size(285, 151);
            this.qvalcntMain.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 151);
            this.pnlButtons.Size = new System.Drawing.Size(285, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(123, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(202, 8);
            // 
            // qvaltxtFoundations
            // 
            this.qvaltxtFoundations.Caption = "Total foundations";
            this.qvaltxtFoundations.Location = new System.Drawing.Point(7, 7);
            this.qvaltxtFoundations.Margin1 = 130;
            this.qvaltxtFoundations.Margin2 = 200;
            this.qvaltxtFoundations.Name = "qvaltxtFoundations";
            this.qvaltxtFoundations.QValue = null;
            this.qvaltxtFoundations.Size = new System.Drawing.Size(266, 24);
            this.qvaltxtFoundations.TabIndex = 0;
            // 
            // qvaltxtBuildings
            // 
            this.qvaltxtBuildings.Caption = "Buildings";
            this.qvaltxtBuildings.Location = new System.Drawing.Point(7, 35);
            this.qvaltxtBuildings.Margin1 = 130;
            this.qvaltxtBuildings.Margin2 = 200;
            this.qvaltxtBuildings.Name = "qvaltxtBuildings";
            this.qvaltxtBuildings.QValue = null;
            this.qvaltxtBuildings.Size = new System.Drawing.Size(266, 24);
            this.qvaltxtBuildings.TabIndex = 1;
            // 
            // qvaltxtVehicularAccess
            // 
            this.qvaltxtVehicularAccess.Caption = "Vehicular access";
            this.qvaltxtVehicularAccess.Location = new System.Drawing.Point(7, 63);
            this.qvaltxtVehicularAccess.Margin1 = 130;
            this.qvaltxtVehicularAccess.Margin2 = 200;
            this.qvaltxtVehicularAccess.Name = "qvaltxtVehicularAccess";
            this.qvaltxtVehicularAccess.QValue = null;
            this.qvaltxtVehicularAccess.Size = new System.Drawing.Size(266, 24);
            this.qvaltxtVehicularAccess.TabIndex = 2;
            // 
            // qvaltxtTotalFacilitiesPlotArea
            // 
            this.qvaltxtTotalFacilitiesPlotArea.Caption = "Total facilities plot area";
            this.qvaltxtTotalFacilitiesPlotArea.Location = new System.Drawing.Point(7, 91);
            this.qvaltxtTotalFacilitiesPlotArea.Margin1 = 130;
            this.qvaltxtTotalFacilitiesPlotArea.Margin2 = 200;
            this.qvaltxtTotalFacilitiesPlotArea.Name = "qvaltxtTotalFacilitiesPlotArea";
            this.qvaltxtTotalFacilitiesPlotArea.QValue = null;
            this.qvaltxtTotalFacilitiesPlotArea.Size = new System.Drawing.Size(266, 24);
            this.qvaltxtTotalFacilitiesPlotArea.TabIndex = 3;
            // 
            // qvaltxtTotalDrillingPlotArea
            // 
            this.qvaltxtTotalDrillingPlotArea.Caption = "Total drilling plot area";
            this.qvaltxtTotalDrillingPlotArea.Location = new System.Drawing.Point(7, 119);
            this.qvaltxtTotalDrillingPlotArea.Margin1 = 130;
            this.qvaltxtTotalDrillingPlotArea.Margin2 = 200;
            this.qvaltxtTotalDrillingPlotArea.Name = "qvaltxtTotalDrillingPlotArea";
            this.qvaltxtTotalDrillingPlotArea.QValue = null;
            this.qvaltxtTotalDrillingPlotArea.Size = new System.Drawing.Size(266, 24);
            this.qvaltxtTotalDrillingPlotArea.TabIndex = 4;
            // 
            // frmCivils
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(285, 189);
            this.Name = "frmCivils";
            this.Text = "Civils";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFoundations;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBuildings;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtVehicularAccess;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalFacilitiesPlotArea;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalDrillingPlotArea;
    }
}
