namespace RalnoTo.Questor.Presentation
{
    partial class frmProcess
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.qvalcboDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox();
            this.qvaltxtPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.cmdRemoveFlowline = new System.Windows.Forms.Button();
            this.cmdAddFlowline = new System.Windows.Forms.Button();
            this.xtlFlowlines = new DevExpress.XtraTreeList.TreeList();
            this.cmdChangeFlowDirection = new System.Windows.Forms.Button();
            this.qvalcboFlowType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.lblRighthandComponentAlias = new System.Windows.Forms.Label();
            this.lblLefthandComponentAlias = new System.Windows.Forms.Label();
            this.grpFlowlineDetail = new System.Windows.Forms.GroupBox();
            this.qvaltxtWaterFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlFlowlines)).BeginInit();
            this.grpFlowlineDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpFlowlineDetail);
            this.qvalcntMain.Controls.Add(this.lblLefthandComponentAlias);
            this.qvalcntMain.Controls.Add(this.lblRighthandComponentAlias);
            this.qvalcntMain.Controls.Add(this.cmdRemoveFlowline);
            this.qvalcntMain.Controls.Add(this.cmdChangeFlowDirection);
            this.qvalcntMain.Controls.Add(this.cmdAddFlowline);
            this.qvalcntMain.Controls.Add(this.xtlFlowlines);
            this.qvalcntMain.Size = new System.Drawing.Size(715, 438);
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 438);
            this.pnlButtons.Size = new System.Drawing.Size(715, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(3467, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(3546, 8);
            // 
            // qvalcboDiameter
            // 
            this.qvalcboDiameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.qvalcboDiameter.Caption = "Diameter";
            this.qvalcboDiameter.Location = new System.Drawing.Point(6, 154);
            this.qvalcboDiameter.Margin1 = 100;
            this.qvalcboDiameter.Margin2 = 200;
            this.qvalcboDiameter.Name = "qvalcboDiameter";
            this.qvalcboDiameter.Size = new System.Drawing.Size(267, 24);
            this.qvalcboDiameter.TabIndex = 5;
            this.qvalcboDiameter.UseEnumeration = true;
            // 
            // qvaltxtPressure
            // 
            this.qvaltxtPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.qvaltxtPressure.Caption = "Pressure";
            this.qvaltxtPressure.Location = new System.Drawing.Point(6, 127);
            this.qvaltxtPressure.Margin1 = 100;
            this.qvaltxtPressure.Margin2 = 200;
            this.qvaltxtPressure.Name = "qvaltxtPressure";
            this.qvaltxtPressure.Size = new System.Drawing.Size(267, 24);
            this.qvaltxtPressure.TabIndex = 4;
            // 
            // qvaltxtOilFlowrate
            // 
            this.qvaltxtOilFlowrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.qvaltxtOilFlowrate.Caption = "Oil flowrate";
            this.qvaltxtOilFlowrate.Location = new System.Drawing.Point(6, 46);
            this.qvaltxtOilFlowrate.Margin1 = 100;
            this.qvaltxtOilFlowrate.Margin2 = 200;
            this.qvaltxtOilFlowrate.Name = "qvaltxtOilFlowrate";
            this.qvaltxtOilFlowrate.Size = new System.Drawing.Size(267, 24);
            this.qvaltxtOilFlowrate.TabIndex = 1;
            // 
            // cmdRemoveFlowline
            // 
            this.cmdRemoveFlowline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoveFlowline.Location = new System.Drawing.Point(455, 202);
            this.cmdRemoveFlowline.Name = "cmdRemoveFlowline";
            this.cmdRemoveFlowline.Size = new System.Drawing.Size(101, 25);
            this.cmdRemoveFlowline.TabIndex = 5;
            this.cmdRemoveFlowline.Text = "&Remove flowline";
            this.cmdRemoveFlowline.UseVisualStyleBackColor = true;
            this.cmdRemoveFlowline.Click += new System.EventHandler(this.cmdRemoveFlowline_Click);
            // 
            // cmdAddFlowline
            // 
            this.cmdAddFlowline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddFlowline.Location = new System.Drawing.Point(348, 202);
            this.cmdAddFlowline.Name = "cmdAddFlowline";
            this.cmdAddFlowline.Size = new System.Drawing.Size(101, 25);
            this.cmdAddFlowline.TabIndex = 4;
            this.cmdAddFlowline.Text = "&Add flowline";
            this.cmdAddFlowline.UseVisualStyleBackColor = true;
            this.cmdAddFlowline.Click += new System.EventHandler(this.cmdAddFlowline_Click);
            // 
            // xtlFlowlines
            // 
            this.xtlFlowlines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtlFlowlines.Location = new System.Drawing.Point(149, 22);
            this.xtlFlowlines.Name = "xtlFlowlines";
            this.xtlFlowlines.OptionsCustomization.AllowFilter = false;
            this.xtlFlowlines.OptionsCustomization.AllowQuickHideColumns = false;
            this.xtlFlowlines.Size = new System.Drawing.Size(406, 178);
            this.xtlFlowlines.TabIndex = 2;
            this.xtlFlowlines.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlFlowlines_FocusedNodeChanged);
            this.xtlFlowlines.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.xtlFlowlines_CustomDrawNodeCell);
            // 
            // cmdChangeFlowDirection
            // 
            this.cmdChangeFlowDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdChangeFlowDirection.Location = new System.Drawing.Point(149, 202);
            this.cmdChangeFlowDirection.Name = "cmdChangeFlowDirection";
            this.cmdChangeFlowDirection.Size = new System.Drawing.Size(127, 25);
            this.cmdChangeFlowDirection.TabIndex = 3;
            this.cmdChangeFlowDirection.Text = "&Change flow direction";
            this.cmdChangeFlowDirection.UseVisualStyleBackColor = true;
            this.cmdChangeFlowDirection.Click += new System.EventHandler(this.cmdChangeFlowDirection_Click);
            // 
            // qvalcboFlowType
            // 
            this.qvalcboFlowType.Caption = "Flow type";
            this.qvalcboFlowType.Location = new System.Drawing.Point(6, 19);
            this.qvalcboFlowType.Margin1 = 100;
            this.qvalcboFlowType.Name = "qvalcboFlowType";
            this.qvalcboFlowType.Size = new System.Drawing.Size(267, 24);
            this.qvalcboFlowType.TabIndex = 0;
            this.qvalcboFlowType.UseEnumeration = false;
            // 
            // lblRighthandComponentAlias
            // 
            this.lblRighthandComponentAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRighthandComponentAlias.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRighthandComponentAlias.Location = new System.Drawing.Point(561, 23);
            this.lblRighthandComponentAlias.Name = "lblRighthandComponentAlias";
            this.lblRighthandComponentAlias.Size = new System.Drawing.Size(142, 171);
            this.lblRighthandComponentAlias.TabIndex = 1;
            this.lblRighthandComponentAlias.Text = "lblRighthandComponentAlias";
            this.lblRighthandComponentAlias.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRighthandComponentAlias.UseMnemonic = false;
            // 
            // lblLefthandComponentAlias
            // 
            this.lblLefthandComponentAlias.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLefthandComponentAlias.Location = new System.Drawing.Point(8, 22);
            this.lblLefthandComponentAlias.Name = "lblLefthandComponentAlias";
            this.lblLefthandComponentAlias.Size = new System.Drawing.Size(135, 171);
            this.lblLefthandComponentAlias.TabIndex = 0;
            this.lblLefthandComponentAlias.Text = "lblLefthandComponentAlias";
            this.lblLefthandComponentAlias.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLefthandComponentAlias.UseMnemonic = false;
            // 
            // grpFlowlineDetail
            // 
            this.grpFlowlineDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFlowlineDetail.Controls.Add(this.qvalcboFlowType);
            this.grpFlowlineDetail.Controls.Add(this.qvaltxtWaterFlowrate);
            this.grpFlowlineDetail.Controls.Add(this.qvaltxtGasFlowrate);
            this.grpFlowlineDetail.Controls.Add(this.qvaltxtOilFlowrate);
            this.grpFlowlineDetail.Controls.Add(this.qvaltxtPressure);
            this.grpFlowlineDetail.Controls.Add(this.qvalcboDiameter);
            this.grpFlowlineDetail.Location = new System.Drawing.Point(150, 233);
            this.grpFlowlineDetail.Name = "grpFlowlineDetail";
            this.grpFlowlineDetail.Size = new System.Drawing.Size(406, 193);
            this.grpFlowlineDetail.TabIndex = 6;
            this.grpFlowlineDetail.TabStop = false;
            this.grpFlowlineDetail.Text = "<Flowline name> detail";
            // 
            // qvaltxtWaterFlowrate
            // 
            this.qvaltxtWaterFlowrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.qvaltxtWaterFlowrate.Caption = "Water flowrate";
            this.qvaltxtWaterFlowrate.Location = new System.Drawing.Point(6, 73);
            this.qvaltxtWaterFlowrate.Margin1 = 100;
            this.qvaltxtWaterFlowrate.Margin2 = 200;
            this.qvaltxtWaterFlowrate.Name = "qvaltxtWaterFlowrate";
            this.qvaltxtWaterFlowrate.Size = new System.Drawing.Size(267, 24);
            this.qvaltxtWaterFlowrate.TabIndex = 2;
            // 
            // qvaltxtGasFlowrate
            // 
            this.qvaltxtGasFlowrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.qvaltxtGasFlowrate.Caption = "Gas flowrate";
            this.qvaltxtGasFlowrate.Location = new System.Drawing.Point(6, 100);
            this.qvaltxtGasFlowrate.Margin1 = 100;
            this.qvaltxtGasFlowrate.Margin2 = 200;
            this.qvaltxtGasFlowrate.Name = "qvaltxtGasFlowrate";
            this.qvaltxtGasFlowrate.Size = new System.Drawing.Size(267, 24);
            this.qvaltxtGasFlowrate.TabIndex = 3;
            // 
            // frmProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 476);
            this.Name = "frmProcess";
            this.Text = "Bridge process";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlFlowlines)).EndInit();
            this.grpFlowlineDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox qvalcboDiameter;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPressure;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilFlowrate;
        private System.Windows.Forms.Button cmdRemoveFlowline;
        private System.Windows.Forms.Button cmdAddFlowline;
        private DevExpress.XtraTreeList.TreeList xtlFlowlines;
        private System.Windows.Forms.Button cmdChangeFlowDirection;
        private System.Windows.Forms.Label lblLefthandComponentAlias;
        private System.Windows.Forms.Label lblRighthandComponentAlias;
        private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboFlowType;
        private System.Windows.Forms.GroupBox grpFlowlineDetail;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasFlowrate;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterFlowrate;
    }
}
