using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    internal class ProcessDemethaniserUI : LngProcessUI
    {
        private GroupBox grpSpecification;
        private Label lblFeedToColumnUnit;
        private QValueTextBox qvaltxtFeedToColumn;

        private Container components = null;

        public ProcessDemethaniserUI()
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
            this.lblFeedToColumnUnit = new System.Windows.Forms.Label();
            this.qvaltxtFeedToColumn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.grpSpecification.SuspendLayout();

            this.qvalcntMain.Controls.Add(this.grpSpecification);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(262, 106);
            this.qvalcntMain.Controls.SetChildIndex(this.grpSpecification, 0);
            // 
            // grpSpecification
            // 
            this.grpSpecification.Controls.Add(this.lblFeedToColumnUnit);
            this.grpSpecification.Controls.Add(this.qvaltxtFeedToColumn);
            this.grpSpecification.Location = new System.Drawing.Point(4, 20);
            this.grpSpecification.Name = "grpSpecification";
            this.grpSpecification.Size = new System.Drawing.Size(256, 84);
            this.grpSpecification.TabIndex = 24;
            this.grpSpecification.TabStop = false;
            this.grpSpecification.Text = "Specification";
            // 
            // lblFeedToColumnUnit
            // 
            this.lblFeedToColumnUnit.Location = new System.Drawing.Point(176, 20);
            this.lblFeedToColumnUnit.Name = "lblFeedToColumnUnit";
            this.lblFeedToColumnUnit.Size = new System.Drawing.Size(20, 23);
            this.lblFeedToColumnUnit.TabIndex = 1;
            this.lblFeedToColumnUnit.Text = "%";
            // 
            // qvaltxtFeedToColumn
            // 
            this.qvaltxtFeedToColumn.Caption = "Feed to column";
            this.qvaltxtFeedToColumn.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtFeedToColumn.Margin1 = 90;
            this.qvaltxtFeedToColumn.Margin2 = 165;
            this.qvaltxtFeedToColumn.Name = "qvaltxtFeedToColumn";
            this.qvaltxtFeedToColumn.QValue = null;
            this.qvaltxtFeedToColumn.Size = new System.Drawing.Size(168, 24);
            this.qvaltxtFeedToColumn.TabIndex = 0;
            this.qvaltxtFeedToColumn.TabStop = false;
            // 
            // ProcessDemethaniserUI
            // 
            this.Name = "ProcessDemethaniserUI";
            this.Size = new System.Drawing.Size(264, 108);
            this.Title = "Demethaniser";
            this.qvalcntMain.ResumeLayout(false);
            this.grpSpecification.ResumeLayout(false);
        }

        protected override void InitialiseQValueControls()
        {
            Lng.LngProcessingDemethaniser process = Process as Lng.LngProcessingDemethaniser;

            if (process == null)
            {
                qvaltxtFeedToColumn.QValue = null;
            }
            else
            {
                Domain.Component.IQTechnicalEngine tp = process;

                qvaltxtFeedToColumn.QValue = tp.Properties["FeedToColumnPct"];
            }
        }
    }
}
