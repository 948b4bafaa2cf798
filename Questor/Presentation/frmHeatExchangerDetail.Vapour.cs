/*
 * Lays out the heat exchanger detail form: five QValue inputs (tubeside and shellside pass combos,
 * inlet and outlet medium temperature, design pressure), a results list in a group box, and an
 * Apply button that starts hidden. Every input sends its ValueChanged and LockStatusChanged events
 * to the form's ValueChanged and LockChanged handlers.
 */
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Detail screen for heat exchangers.
	/// </summary>
	partial class frmHeatExchangerDetail
	{
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboShellsidePasses;
		private System.Windows.Forms.GroupBox grpResults;
		/// <summary>
		/// RefreshListView fills this list; its three columns hold the caption, the formatted value
		/// and the unit abbreviation.
		/// </summary>
		private System.Windows.Forms.ListView lvwResults;
		private System.Windows.Forms.ColumnHeader lchName;
		private System.Windows.Forms.ColumnHeader lchValue;
		private System.Windows.Forms.ColumnHeader lchUnit;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumTemperatureOut;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumTemperatureIn;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTubesidePasses;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPressureDesign;
		private System.Windows.Forms.Button cmdApply;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer generated code.
		/// </summary>
		private void InitializeComponent()
		{
      this.qvalcboShellsidePasses = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.grpResults = new System.Windows.Forms.GroupBox();
      this.lvwResults = new System.Windows.Forms.ListView();
      this.lchName = new System.Windows.Forms.ColumnHeader();
      this.lchValue = new System.Windows.Forms.ColumnHeader();
      this.lchUnit = new System.Windows.Forms.ColumnHeader();
      this.qvaltxtMediumTemperatureOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtMediumTemperatureIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcboTubesidePasses = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.qvaltxtPressureDesign = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.cmdApply = new System.Windows.Forms.Button();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.grpResults.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.qvaltxtPressureDesign);
      this.qvalcntMain.Controls.Add(this.qvalcboShellsidePasses);
      this.qvalcntMain.Controls.Add(this.grpResults);
      this.qvalcntMain.Controls.Add(this.qvaltxtMediumTemperatureOut);
      this.qvalcntMain.Controls.Add(this.qvaltxtMediumTemperatureIn);
      this.qvalcntMain.Controls.Add(this.qvalcboTubesidePasses);
      this.qvalcntMain.Size = new System.Drawing.Size(274, 367);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Controls.Add(this.cmdApply);
      this.pnlButtons.Location = new System.Drawing.Point(0, 329);
      this.pnlButtons.Size = new System.Drawing.Size(274, 38);
      this.pnlButtons.TabIndex = 1;
      this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
      this.pnlButtons.Controls.SetChildIndex(this.cmdApply, 0);
      this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new System.Drawing.Point(358, 8);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(437, 8);
      // 
      // qvalcboShellsidePasses
      // 
      this.qvalcboShellsidePasses.Caption = "Shellside passes";
      this.qvalcboShellsidePasses.Location = new System.Drawing.Point(8, 36);
      this.qvalcboShellsidePasses.Margin1 = 130;
      this.qvalcboShellsidePasses.Margin2 = 210;
      this.qvalcboShellsidePasses.Name = "qvalcboShellsidePasses";
      this.qvalcboShellsidePasses.QValue = null;
      this.qvalcboShellsidePasses.Size = new System.Drawing.Size(260, 24);
      this.qvalcboShellsidePasses.TabIndex = 1;
      this.qvalcboShellsidePasses.UseEnumeration = false;
      this.qvalcboShellsidePasses.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ValueChanged);
      this.qvalcboShellsidePasses.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.LockChanged);
      // 
      // grpResults
      // 
      this.grpResults.Controls.Add(this.lvwResults);
      this.grpResults.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpResults.Location = new System.Drawing.Point(8, 172);
      this.grpResults.Name = "grpResults";
      this.grpResults.Size = new System.Drawing.Size(260, 151);
      this.grpResults.TabIndex = 5;
      this.grpResults.TabStop = false;
      this.grpResults.Text = "Results";
      // 
      // lvwResults
      // 
      this.lvwResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lchName,
            this.lchValue,
            this.lchUnit});
      this.lvwResults.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvwResults.FullRowSelect = true;
      this.lvwResults.Location = new System.Drawing.Point(3, 16);
      this.lvwResults.MultiSelect = false;
      this.lvwResults.Name = "lvwResults";
      this.lvwResults.Size = new System.Drawing.Size(254, 132);
      this.lvwResults.TabIndex = 0;
      this.lvwResults.UseCompatibleStateImageBehavior = false;
      this.lvwResults.View = System.Windows.Forms.View.Details;
      // 
      // lchName
      // 
      this.lchName.Text = "Name";
      this.lchName.Width = 115;
      // 
      // lchValue
      // 
      this.lchValue.Text = "Value";
      this.lchValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.lchValue.Width = 64;
      // 
      // lchUnit
      // 
      this.lchUnit.Text = "Unit";
      this.lchUnit.Width = 65;
      // 
      // qvaltxtMediumTemperatureOut
      // 
      this.qvaltxtMediumTemperatureOut.Caption = "Medium temperature out";
      this.qvaltxtMediumTemperatureOut.Location = new System.Drawing.Point(8, 100);
      this.qvaltxtMediumTemperatureOut.Margin1 = 130;
      this.qvaltxtMediumTemperatureOut.Margin2 = 210;
      this.qvaltxtMediumTemperatureOut.Name = "qvaltxtMediumTemperatureOut";
      this.qvaltxtMediumTemperatureOut.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
      this.qvaltxtMediumTemperatureOut.QValue = null;
      this.qvaltxtMediumTemperatureOut.Size = new System.Drawing.Size(260, 32);
      this.qvaltxtMediumTemperatureOut.TabIndex = 3;
      this.qvaltxtMediumTemperatureOut.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ValueChanged);
      this.qvaltxtMediumTemperatureOut.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.LockChanged);
      // 
      // qvaltxtMediumTemperatureIn
      // 
      this.qvaltxtMediumTemperatureIn.Caption = "Medium temperature in";
      this.qvaltxtMediumTemperatureIn.Location = new System.Drawing.Point(8, 64);
      this.qvaltxtMediumTemperatureIn.Margin1 = 130;
      this.qvaltxtMediumTemperatureIn.Margin2 = 210;
      this.qvaltxtMediumTemperatureIn.Name = "qvaltxtMediumTemperatureIn";
      this.qvaltxtMediumTemperatureIn.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
      this.qvaltxtMediumTemperatureIn.QValue = null;
      this.qvaltxtMediumTemperatureIn.Size = new System.Drawing.Size(260, 32);
      this.qvaltxtMediumTemperatureIn.TabIndex = 2;
      this.qvaltxtMediumTemperatureIn.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ValueChanged);
      this.qvaltxtMediumTemperatureIn.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.LockChanged);
      // 
      // qvalcboTubesidePasses
      // 
      this.qvalcboTubesidePasses.Caption = "Tubeside passes";
      this.qvalcboTubesidePasses.Location = new System.Drawing.Point(8, 8);
      this.qvalcboTubesidePasses.Margin1 = 130;
      this.qvalcboTubesidePasses.Margin2 = 210;
      this.qvalcboTubesidePasses.Name = "qvalcboTubesidePasses";
      this.qvalcboTubesidePasses.QValue = null;
      this.qvalcboTubesidePasses.Size = new System.Drawing.Size(260, 24);
      this.qvalcboTubesidePasses.TabIndex = 0;
      this.qvalcboTubesidePasses.UseEnumeration = false;
      this.qvalcboTubesidePasses.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ValueChanged);
      this.qvalcboTubesidePasses.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.LockChanged);
      // 
      // qvaltxtPressureDesign
      // 
      this.qvaltxtPressureDesign.Caption = "Design pressure";
      this.qvaltxtPressureDesign.Location = new System.Drawing.Point(8, 136);
      this.qvaltxtPressureDesign.Margin1 = 130;
      this.qvaltxtPressureDesign.Margin2 = 210;
      this.qvaltxtPressureDesign.Name = "qvaltxtPressureDesign";
      this.qvaltxtPressureDesign.QValue = null;
      this.qvaltxtPressureDesign.Size = new System.Drawing.Size(252, 24);
      this.qvaltxtPressureDesign.TabIndex = 4;
      this.qvaltxtPressureDesign.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ValueChanged);
      this.qvaltxtPressureDesign.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.LockChanged);
      // 
      // cmdApply
      // 
      this.cmdApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cmdApply.Location = new System.Drawing.Point(192, 8);
      this.cmdApply.Name = "cmdApply";
      this.cmdApply.Size = new System.Drawing.Size(75, 23);
      this.cmdApply.TabIndex = 3;
      this.cmdApply.Text = "Apply";
      this.cmdApply.Visible = false;
      this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
      // 
      // frmHeatExchangerDetail
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(274, 367);
      this.Name = "frmHeatExchangerDetail";
      this.Text = "Heat exchanger detail";
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.grpResults.ResumeLayout(false);
      this.ResumeLayout(false);
		}
	}
}
