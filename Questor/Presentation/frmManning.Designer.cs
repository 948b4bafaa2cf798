using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	public partial class frmManning : CoreUI.frmQValueSubComponentBase
	{

            private QValueTextBox qtxtTotalBeds;
            private QValueTextBox qtxtBaseCrewDay;
            private QValueTextBox qtxtOperatingCrewDay;
            private QValueTextBox qtxtDrillingCrewNight;
            private QValueTextBox qtxtSpareBeds;
            private QValueTextBox qtxtMarineCrewDay;
            private System.Windows.Forms.Label label5;
            private QValueTextBox qtxtDrillingCrewDay;
            private System.Windows.Forms.GroupBox grpLine;
            private QValueTextBox qtxtMarineCrewNight;
            private System.Windows.Forms.Label label4;
            private QValueTextBox qtxtMaintenanceCrewNight;
            private QValueTextBox qtxtCateringCrewDay;
            private QValueTextBox qtxtMaintenanceCrewDay;
            private QValueTextBox qtxtCateringCrewNight;
            private QValueTextBox qtxtBaseCrewNight;
            private QValueTextBox qtxtOperatingCrewNight;
            private QValueTextBox qtxtTotalCrewDay;
            private QValueTextBox qtxtTotalCrewNight;
            /// <summary> 
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.Container components = null;

            /// <summary> 
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                  if (disposing && (components != null))
                  {
                        components.Dispose();
                  }
                  base.Dispose(disposing);
            }			

	      #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                  this.qtxtBaseCrewDay = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtDrillingCrewNight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtMarineCrewDay = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtDrillingCrewDay = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtMarineCrewNight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtMaintenanceCrewNight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtCateringCrewDay = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtMaintenanceCrewDay = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtCateringCrewNight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtOperatingCrewNight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtBaseCrewNight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.label4 = new System.Windows.Forms.Label();
                  this.grpLine = new System.Windows.Forms.GroupBox();
                  this.label5 = new System.Windows.Forms.Label();
                  this.qtxtSpareBeds = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtOperatingCrewDay = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtTotalBeds = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtTotalCrewDay = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qtxtTotalCrewNight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                  this.qvalcntMain.SuspendLayout();
                  this.pnlButtons.SuspendLayout();
                  this.SuspendLayout();
                  // 
                  // qvalcntMain
                  // 
                  this.qvalcntMain.Controls.Add(this.qtxtTotalCrewNight);
                  this.qvalcntMain.Controls.Add(this.qtxtTotalCrewDay);
                  this.qvalcntMain.Controls.Add(this.qtxtTotalBeds);
                  this.qvalcntMain.Controls.Add(this.qtxtBaseCrewDay);
                  this.qvalcntMain.Controls.Add(this.qtxtOperatingCrewDay);
                  this.qvalcntMain.Controls.Add(this.qtxtDrillingCrewNight);
                  this.qvalcntMain.Controls.Add(this.qtxtSpareBeds);
                  this.qvalcntMain.Controls.Add(this.qtxtMarineCrewDay);
                  this.qvalcntMain.Controls.Add(this.label5);
                  this.qvalcntMain.Controls.Add(this.qtxtDrillingCrewDay);
                  this.qvalcntMain.Controls.Add(this.grpLine);
                  this.qvalcntMain.Controls.Add(this.qtxtMarineCrewNight);
                  this.qvalcntMain.Controls.Add(this.label4);
                  this.qvalcntMain.Controls.Add(this.qtxtMaintenanceCrewNight);
                  this.qvalcntMain.Controls.Add(this.qtxtCateringCrewDay);
                  this.qvalcntMain.Controls.Add(this.qtxtMaintenanceCrewDay);
                  this.qvalcntMain.Controls.Add(this.qtxtCateringCrewNight);
                  this.qvalcntMain.Controls.Add(this.qtxtBaseCrewNight);
                  this.qvalcntMain.Controls.Add(this.qtxtOperatingCrewNight);
                  this.qvalcntMain.Size = new System.Drawing.Size(318, 330);
                  // 
                  // qtxtBaseCrewDay
                  // 
                  this.qtxtBaseCrewDay.Caption = "Base crew";
                  this.qtxtBaseCrewDay.Location = new System.Drawing.Point(12, 32);
                  this.qtxtBaseCrewDay.Margin1 = 150;
                  this.qtxtBaseCrewDay.Margin2 = 200;
                  this.qtxtBaseCrewDay.Name = "qtxtBaseCrewDay";
                  this.qtxtBaseCrewDay.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtBaseCrewDay.QValue = null;
                  this.qtxtBaseCrewDay.Size = new System.Drawing.Size(208, 24);
                  this.qtxtBaseCrewDay.TabIndex = 3;
                  this.qtxtBaseCrewDay.TabStop = false;
                  // 
                  // qtxtDrillingCrewNight
                  // 
                  this.qtxtDrillingCrewNight.Caption = "";
                  this.qtxtDrillingCrewNight.Location = new System.Drawing.Point(228, 128);
                  this.qtxtDrillingCrewNight.Margin1 = 20;
                  this.qtxtDrillingCrewNight.Margin2 = 70;
                  this.qtxtDrillingCrewNight.Name = "qtxtDrillingCrewNight";
                  this.qtxtDrillingCrewNight.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtDrillingCrewNight.QValue = null;
                  this.qtxtDrillingCrewNight.Size = new System.Drawing.Size(80, 24);
                  this.qtxtDrillingCrewNight.TabIndex = 10;
                  this.qtxtDrillingCrewNight.TabStop = false;
                  // 
                  // qtxtMarineCrewDay
                  // 
                  this.qtxtMarineCrewDay.Caption = "Marine crew";
                  this.qtxtMarineCrewDay.Location = new System.Drawing.Point(12, 160);
                  this.qtxtMarineCrewDay.Margin1 = 150;
                  this.qtxtMarineCrewDay.Margin2 = 200;
                  this.qtxtMarineCrewDay.Name = "qtxtMarineCrewDay";
                  this.qtxtMarineCrewDay.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtMarineCrewDay.QValue = null;
                  this.qtxtMarineCrewDay.Size = new System.Drawing.Size(208, 24);
                  this.qtxtMarineCrewDay.TabIndex = 11;
                  this.qtxtMarineCrewDay.TabStop = false;
                  // 
                  // qtxtDrillingCrewDay
                  // 
                  this.qtxtDrillingCrewDay.Caption = "Drilling crew";
                  this.qtxtDrillingCrewDay.Location = new System.Drawing.Point(12, 128);
                  this.qtxtDrillingCrewDay.Margin1 = 150;
                  this.qtxtDrillingCrewDay.Margin2 = 200;
                  this.qtxtDrillingCrewDay.Name = "qtxtDrillingCrewDay";
                  this.qtxtDrillingCrewDay.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtDrillingCrewDay.QValue = null;
                  this.qtxtDrillingCrewDay.Size = new System.Drawing.Size(208, 24);
                  this.qtxtDrillingCrewDay.TabIndex = 9;
                  this.qtxtDrillingCrewDay.TabStop = false;
                  // 
                  // qtxtMarineCrewNight
                  // 
                  this.qtxtMarineCrewNight.Caption = "";
                  this.qtxtMarineCrewNight.Location = new System.Drawing.Point(228, 160);
                  this.qtxtMarineCrewNight.Margin1 = 20;
                  this.qtxtMarineCrewNight.Margin2 = 70;
                  this.qtxtMarineCrewNight.Name = "qtxtMarineCrewNight";
                  this.qtxtMarineCrewNight.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtMarineCrewNight.QValue = null;
                  this.qtxtMarineCrewNight.Size = new System.Drawing.Size(80, 24);
                  this.qtxtMarineCrewNight.TabIndex = 12;
                  this.qtxtMarineCrewNight.TabStop = false;
                  // 
                  // qtxtMaintenanceCrewNight
                  // 
                  this.qtxtMaintenanceCrewNight.Caption = "";
                  this.qtxtMaintenanceCrewNight.Location = new System.Drawing.Point(228, 96);
                  this.qtxtMaintenanceCrewNight.Margin1 = 20;
                  this.qtxtMaintenanceCrewNight.Margin2 = 70;
                  this.qtxtMaintenanceCrewNight.Name = "qtxtMaintenanceCrewNight";
                  this.qtxtMaintenanceCrewNight.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtMaintenanceCrewNight.QValue = null;
                  this.qtxtMaintenanceCrewNight.Size = new System.Drawing.Size(80, 24);
                  this.qtxtMaintenanceCrewNight.TabIndex = 8;
                  this.qtxtMaintenanceCrewNight.TabStop = false;
                  // 
                  // qtxtCateringCrewDay
                  // 
                  this.qtxtCateringCrewDay.Caption = "Catering / cleaning staff";
                  this.qtxtCateringCrewDay.Location = new System.Drawing.Point(12, 192);
                  this.qtxtCateringCrewDay.Margin1 = 150;
                  this.qtxtCateringCrewDay.Margin2 = 200;
                  this.qtxtCateringCrewDay.Name = "qtxtCateringCrewDay";
                  this.qtxtCateringCrewDay.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtCateringCrewDay.QValue = null;
                  this.qtxtCateringCrewDay.Size = new System.Drawing.Size(208, 24);
                  this.qtxtCateringCrewDay.TabIndex = 13;
                  this.qtxtCateringCrewDay.TabStop = false;
                  // 
                  // qtxtMaintenanceCrewDay
                  // 
                  this.qtxtMaintenanceCrewDay.Caption = "Maintenance crew";
                  this.qtxtMaintenanceCrewDay.Location = new System.Drawing.Point(12, 96);
                  this.qtxtMaintenanceCrewDay.Margin1 = 150;
                  this.qtxtMaintenanceCrewDay.Margin2 = 200;
                  this.qtxtMaintenanceCrewDay.Name = "qtxtMaintenanceCrewDay";
                  this.qtxtMaintenanceCrewDay.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtMaintenanceCrewDay.QValue = null;
                  this.qtxtMaintenanceCrewDay.Size = new System.Drawing.Size(208, 24);
                  this.qtxtMaintenanceCrewDay.TabIndex = 7;
                  this.qtxtMaintenanceCrewDay.TabStop = false;
                  // 
                  // qtxtCateringCrewNight
                  // 
                  this.qtxtCateringCrewNight.Caption = "";
                  this.qtxtCateringCrewNight.Location = new System.Drawing.Point(228, 192);
                  this.qtxtCateringCrewNight.Margin1 = 20;
                  this.qtxtCateringCrewNight.Margin2 = 70;
                  this.qtxtCateringCrewNight.Name = "qtxtCateringCrewNight";
                  this.qtxtCateringCrewNight.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtCateringCrewNight.QValue = null;
                  this.qtxtCateringCrewNight.Size = new System.Drawing.Size(80, 24);
                  this.qtxtCateringCrewNight.TabIndex = 14;
                  this.qtxtCateringCrewNight.TabStop = false;
                  // 
                  // qtxtOperatingCrewNight
                  // 
                  this.qtxtOperatingCrewNight.Caption = "";
                  this.qtxtOperatingCrewNight.Location = new System.Drawing.Point(228, 64);
                  this.qtxtOperatingCrewNight.Margin1 = 20;
                  this.qtxtOperatingCrewNight.Margin2 = 70;
                  this.qtxtOperatingCrewNight.Name = "qtxtOperatingCrewNight";
                  this.qtxtOperatingCrewNight.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtOperatingCrewNight.QValue = null;
                  this.qtxtOperatingCrewNight.Size = new System.Drawing.Size(80, 24);
                  this.qtxtOperatingCrewNight.TabIndex = 6;
                  this.qtxtOperatingCrewNight.TabStop = false;
                  // 
                  // qtxtBaseCrewNight
                  // 
                  this.qtxtBaseCrewNight.Caption = "";
                  this.qtxtBaseCrewNight.Location = new System.Drawing.Point(228, 32);
                  this.qtxtBaseCrewNight.Margin1 = 20;
                  this.qtxtBaseCrewNight.Margin2 = 70;
                  this.qtxtBaseCrewNight.Name = "qtxtBaseCrewNight";
                  this.qtxtBaseCrewNight.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtBaseCrewNight.QValue = null;
                  this.qtxtBaseCrewNight.Size = new System.Drawing.Size(80, 24);
                  this.qtxtBaseCrewNight.TabIndex = 4;
                  this.qtxtBaseCrewNight.TabStop = false;
                  // 
                  // label4
                  // 
                  this.label4.Location = new System.Drawing.Point(260, 8);
                  this.label4.Name = "label4";
                  this.label4.Size = new System.Drawing.Size(40, 16);
                  this.label4.TabIndex = 2;
                  this.label4.Text = "Night";
                  // 
                  // grpLine
                  // 
                  this.grpLine.Location = new System.Drawing.Point(12, 220);
                  this.grpLine.Name = "grpLine";
                  this.grpLine.Size = new System.Drawing.Size(288, 4);
                  this.grpLine.TabIndex = 18;
                  this.grpLine.TabStop = false;
                  // 
                  // label5
                  // 
                  this.label5.Location = new System.Drawing.Point(172, 8);
                  this.label5.Name = "label5";
                  this.label5.Size = new System.Drawing.Size(36, 16);
                  this.label5.TabIndex = 1;
                  this.label5.Text = "Day";
                  // 
                  // qtxtSpareBeds
                  // 
                  this.qtxtSpareBeds.Caption = "Spare beds";
                  this.qtxtSpareBeds.Location = new System.Drawing.Point(12, 260);
                  this.qtxtSpareBeds.Margin1 = 150;
                  this.qtxtSpareBeds.Margin2 = 200;
                  this.qtxtSpareBeds.Name = "qtxtSpareBeds";
                  this.qtxtSpareBeds.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtSpareBeds.QValue = null;
                  this.qtxtSpareBeds.Size = new System.Drawing.Size(232, 24);
                  this.qtxtSpareBeds.TabIndex = 17;
                  this.qtxtSpareBeds.TabStop = false;
                  // 
                  // qtxtOperatingCrewDay
                  // 
                  this.qtxtOperatingCrewDay.Caption = "Operating crew";
                  this.qtxtOperatingCrewDay.Location = new System.Drawing.Point(12, 64);
                  this.qtxtOperatingCrewDay.Margin1 = 150;
                  this.qtxtOperatingCrewDay.Margin2 = 200;
                  this.qtxtOperatingCrewDay.Name = "qtxtOperatingCrewDay";
                  this.qtxtOperatingCrewDay.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtOperatingCrewDay.QValue = null;
                  this.qtxtOperatingCrewDay.Size = new System.Drawing.Size(208, 24);
                  this.qtxtOperatingCrewDay.TabIndex = 5;
                  this.qtxtOperatingCrewDay.TabStop = false;
                  // 
                  // qtxtTotalBeds
                  // 
                  this.qtxtTotalBeds.Caption = "Total beds";
                  this.qtxtTotalBeds.Location = new System.Drawing.Point(12, 292);
                  this.qtxtTotalBeds.Margin1 = 150;
                  this.qtxtTotalBeds.Margin2 = 200;
                  this.qtxtTotalBeds.Name = "qtxtTotalBeds";
                  this.qtxtTotalBeds.QValue = null;
                  this.qtxtTotalBeds.Size = new System.Drawing.Size(232, 24);
                  this.qtxtTotalBeds.TabIndex = 18;
                  this.qtxtTotalBeds.TabStop = false;
                  // 
                  // qtxtTotalCrewDay
                  // 
                  this.qtxtTotalCrewDay.Caption = "Total crew";
                  this.qtxtTotalCrewDay.Location = new System.Drawing.Point(100, 228);
                  this.qtxtTotalCrewDay.Margin1 = 62;
                  this.qtxtTotalCrewDay.Margin2 = 110;
                  this.qtxtTotalCrewDay.Name = "qtxtTotalCrewDay";
                  this.qtxtTotalCrewDay.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtTotalCrewDay.QValue = null;
                  this.qtxtTotalCrewDay.ReadOnly = true;
                  this.qtxtTotalCrewDay.Size = new System.Drawing.Size(120, 24);
                  this.qtxtTotalCrewDay.TabIndex = 15;
                  this.qtxtTotalCrewDay.TabStop = false;
                  // 
                  // qtxtTotalCrewNight
                  // 
                  this.qtxtTotalCrewNight.Caption = "";
                  this.qtxtTotalCrewNight.Location = new System.Drawing.Point(228, 228);
                  this.qtxtTotalCrewNight.Margin1 = 20;
                  this.qtxtTotalCrewNight.Margin2 = 70;
                  this.qtxtTotalCrewNight.Name = "qtxtTotalCrewNight";
                  this.qtxtTotalCrewNight.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                  this.qtxtTotalCrewNight.QValue = null;
                  this.qtxtTotalCrewNight.ReadOnly = true;
                  this.qtxtTotalCrewNight.Size = new System.Drawing.Size(80, 24);
                  this.qtxtTotalCrewNight.TabIndex = 16;
                  this.qtxtTotalCrewNight.TabStop = false;
                  // 
                  // frmManning
                  // 
                  this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                  this.ClientSize = new System.Drawing.Size(318, 368);
                  this.Name = "frmManning";
                  this.Text = "Manning";
                  this.qvalcntMain.ResumeLayout(false);
                  this.pnlButtons.ResumeLayout(false);
                  this.ResumeLayout(false);
                 
            }
	      #endregion
	}
}
