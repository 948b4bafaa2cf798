/*
 * Shows and edits a gas processing stream's data in a dialog. The constructor builds the controls,
 * takes the stream's property set and binds seven value boxes to named entries in it.
 * SetupControls also decides which boxes are visible and editable. Pressing OK, or unlocking a
 * value in the main container, recalculates the subcomponent, and an unlock also rebinds the
 * boxes.
 */
namespace RalnoTo.Questor.Presentation;

public class frmGasProcessingStream : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
{
	private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlow;

	private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTemperature;

	private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPressure;

	private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtH2S;

	private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCO2;

	private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSG;

	private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMolWeight;

	private System.ComponentModel.IContainer components;

	private RalnoTo.Questor.Domain.Component.GasProcessingStream _gasProcessingStream;

	/// <summary>
	/// SetupControls reads the stream's properties from here by key, such as "Flow" or "SG", each
	/// time it binds the boxes.
	/// </summary>
	private RalnoTo.Questor.Core.QProperties _prop;


	private System.Windows.Forms.GroupBox grpStreamData;

	public frmGasProcessingStream(RalnoTo.Questor.Domain.Component.QFieldDevSubComponent subComponent)
		: base(subComponent)
	{
		InitializeComponent();
		// The as-cast yields null for any other subcomponent type, and the next line then throws.
		_gasProcessingStream = subComponent as RalnoTo.Questor.Domain.Component.GasProcessingStream;
		_prop = _gasProcessingStream.Properties;
		// Has to run after _prop is set, because every binding indexes it.
		SetupControls();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Besides the layout, this attaches MainContainerUnlock to the container's LockStatusChanged
	/// event once per form instance.
	/// </summary>
	private void InitializeComponent()
	{
		qvaltxtFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
		qvaltxtTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
		qvaltxtPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
		qvaltxtH2S = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
		qvaltxtCO2 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
		qvaltxtSG = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
		qvaltxtMolWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
		grpStreamData = new System.Windows.Forms.GroupBox();
		base.pnlButtons.SuspendLayout();
		grpStreamData.SuspendLayout();
		SuspendLayout();
		base.pnlButtons.Location = new System.Drawing.Point(0, 202);
		base.pnlButtons.Size = new System.Drawing.Size(266, 38);
		base.cmdOK.Location = new System.Drawing.Point(102, 8);
		base.cmdCancel.Location = new System.Drawing.Point(182, 8);
		qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(MainContainerUnlock);
		qvaltxtFlow.Caption = "Flow";
		qvaltxtFlow.Location = new System.Drawing.Point(12, 24);
		qvaltxtFlow.Margin1 = 90;
		qvaltxtFlow.Margin2 = 165;
		qvaltxtFlow.Name = "qtxtFlow";
		qvaltxtFlow.QValue = null;
		qvaltxtFlow.Size = new System.Drawing.Size(236, 20);
		qvaltxtFlow.TabIndex = 1;
		qvaltxtTemperature.Caption = "Temperature";
		qvaltxtTemperature.Location = new System.Drawing.Point(12, 52);
		qvaltxtTemperature.Margin1 = 90;
		qvaltxtTemperature.Margin2 = 165;
		qvaltxtTemperature.Name = "qtxtTemperature";
		qvaltxtTemperature.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
		qvaltxtTemperature.QValue = null;
		qvaltxtTemperature.Size = new System.Drawing.Size(236, 20);
		qvaltxtTemperature.TabIndex = 2;
		qvaltxtPressure.Caption = "Pressure";
		qvaltxtPressure.Location = new System.Drawing.Point(12, 80);
		qvaltxtPressure.Margin1 = 90;
		qvaltxtPressure.Margin2 = 165;
		qvaltxtPressure.Name = "qtxtPressure";
		qvaltxtPressure.QValue = null;
		qvaltxtPressure.Size = new System.Drawing.Size(236, 20);
		qvaltxtPressure.TabIndex = 3;
		qvaltxtH2S.Caption = "H2S";
		qvaltxtH2S.Location = new System.Drawing.Point(12, 136);
		qvaltxtH2S.Margin1 = 90;
		qvaltxtH2S.Margin2 = 165;
		qvaltxtH2S.Name = "qtxtH2S";
		qvaltxtH2S.QValue = null;
		qvaltxtH2S.Size = new System.Drawing.Size(236, 20);
		qvaltxtH2S.TabIndex = 6;
		qvaltxtCO2.Caption = "CO2";
		qvaltxtCO2.Location = new System.Drawing.Point(12, 164);
		qvaltxtCO2.Margin1 = 90;
		qvaltxtCO2.Margin2 = 165;
		qvaltxtCO2.Name = "qtxtCO2";
		qvaltxtCO2.QValue = null;
		qvaltxtCO2.Size = new System.Drawing.Size(236, 20);
		qvaltxtCO2.TabIndex = 7;
		qvaltxtSG.Caption = "Density";
		qvaltxtSG.Location = new System.Drawing.Point(12, 108);
		qvaltxtSG.Margin1 = 90;
		qvaltxtSG.Margin2 = 165;
		qvaltxtSG.Name = "qtxtSG";
		qvaltxtSG.QValue = null;
		qvaltxtSG.Size = new System.Drawing.Size(224, 20);
		qvaltxtSG.TabIndex = 5;
		qvaltxtMolWeight.Caption = "Mol. weight";
		qvaltxtMolWeight.Location = new System.Drawing.Point(12, 108);
		qvaltxtMolWeight.Margin1 = 90;
		qvaltxtMolWeight.Margin2 = 165;
		qvaltxtMolWeight.Name = "qtxtMolWeight";
		qvaltxtMolWeight.QValue = null;
		qvaltxtMolWeight.Size = new System.Drawing.Size(236, 20);
		qvaltxtMolWeight.TabIndex = 4;
		grpStreamData.Controls.Add(qvaltxtPressure);
		grpStreamData.Controls.Add(qvaltxtH2S);
		grpStreamData.Controls.Add(qvaltxtCO2);
		grpStreamData.Controls.Add(qvaltxtSG);
		grpStreamData.Controls.Add(qvaltxtMolWeight);
		grpStreamData.Controls.Add(qvaltxtFlow);
		grpStreamData.Controls.Add(qvaltxtTemperature);
		grpStreamData.FlatStyle = System.Windows.Forms.FlatStyle.System;
		grpStreamData.Location = new System.Drawing.Point(8, 4);
		grpStreamData.Name = "grpStreamData";
		grpStreamData.Size = new System.Drawing.Size(252, 196);
		grpStreamData.TabIndex = 7;
		grpStreamData.TabStop = false;
		grpStreamData.Text = "Stream data";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.ClientSize = new System.Drawing.Size(266, 240);
		qvalcntMain.Controls.Add(grpStreamData);
		base.Name = "frmGasProcessingStream";
		Text = "Gas processing stream";
		base.Controls.SetChildIndex(base.pnlButtons, 0);
		base.pnlButtons.ResumeLayout(false);
		qvalcntMain.ResumeLayout(false);
		ResumeLayout(false);
	}

	private void SetupControls()
	{
		// The name is lowercased, so a stream named "Stream 12" gives the title "Gas processing
		// stream 12".
		Text = "Gas processing " + _gasProcessingStream.Name.ToLower();
		// The SG and MolWeight fields share one position on the form, so exactly one is shown:
		// density for a liquid stream, molecular weight otherwise.
		if (_gasProcessingStream.IsLiquid)
		{
			qvaltxtSG.Visible = true;
			qvaltxtMolWeight.Visible = false;
		}
		else
		{
			qvaltxtSG.Visible = false;
			qvaltxtMolWeight.Visible = true;
		}
		// Both SG and MolWeight are bound whatever their visibility, so the hidden box still holds
		// its property.
		qvaltxtFlow.QValue = _prop["Flow"];
		qvaltxtTemperature.QValue = _prop["Temperature"];
		qvaltxtPressure.QValue = _prop["Pressure"];
		qvaltxtSG.QValue = _prop["SG"];
		qvaltxtMolWeight.QValue = _prop["MolWeight"];
		qvaltxtH2S.QValue = _prop["H2S"];
		qvaltxtCO2.QValue = _prop["CO2"];
		// The name comparison is exact and case-sensitive, so only a stream named exactly "Stream
		// 12" has all fields made read-only.
		if (_gasProcessingStream.Name.Equals("Stream 12"))
		{
			// ReadOnly is only ever set to true, so repeated calls after an unlock never make
			// these boxes editable again.
			qvaltxtFlow.ReadOnly = true;
			qvaltxtTemperature.ReadOnly = true;
			qvaltxtPressure.ReadOnly = true;
			qvaltxtSG.ReadOnly = true;
			qvaltxtMolWeight.ReadOnly = true;
			qvaltxtH2S.ReadOnly = true;
			qvaltxtCO2.ReadOnly = true;
		}
	}

	protected override void OnOK(System.ComponentModel.CancelEventArgs e)
	{
		base.OnOK(e);
		// Runs after the base OK handling so the recalculation sees the values as committed.
		_subComponent.CalculateMeOnly();
	}

	/// <summary>
	/// Runs when qvalcntMain raises LockStatusChanged.
	/// </summary>
	private void MainContainerUnlock(object sender, System.EventArgs e)
	{
		// Only an unlock recalculates and refreshes; locking a value leaves the stream and the
		// fields unchanged. The cast assumes every LockStatusChanged sender is a QValueControl.
		if (!((RalnoTo.Questor.Presentation.QValueControls.QValueControl)sender).QValue.IsLocked)
		{
			_subComponent.CalculateMeOnly();
			// Re-binds every field to the properties so values changed by the recalculation appear
			// in the dialog.
			SetupControls();
		}
	}
}
