/*
 * Edits one stream's seven values in labelled text boxes. The public constructor binds each box to
 * the matching property of the OilProcessingStream and applies that property's read-only flag. It
 * also sets the title to the stream name and hands the stream to the base form as the component to
 * synchronise. The parameterless constructor only builds the layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation {
	internal class frmStream : frmQValueComponentExtraInputBase {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private QValueTextBox qvaltxtOilFlow;
		private QValueTextBox qvaltxtGasMW;
		private QValueTextBox qvaltxtOilDensity;
		private QValueTextBox qvaltxtPressure;
		private QValueTextBox qvaltxtTemperature;
		private QValueTextBox qvaltxtWaterFlow;
		private QValueTextBox qvaltxtGasFlow;

		/// <summary>
		/// Builds the layout without a stream, so no box has a value bound.
		/// </summary>
		private frmStream() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent must run before the bindings below, because it creates the text
		/// boxes they assign to.
		/// </summary>
		public frmStream(OilProcessingStream stream) : base(stream) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text = stream.StreamName;

			// Passes the same stream given to the base constructor on as the component for the
			// base form to synchronise.
			base.ComponentForSynchronisation = stream;

			// Each box gets its value object and then its read-only flag, both taken from the
			// stream, so the stream subclass decides which fields can be edited.
			qvaltxtOilFlow.QValue = stream.OilFlowProperty;
			qvaltxtOilFlow.ReadOnly = stream.IsOilFlowReadOnly;

			qvaltxtGasFlow.QValue = stream.GasFlowProperty;
			qvaltxtGasFlow.ReadOnly = stream.IsGasFlowReadOnly;

			qvaltxtWaterFlow.QValue = stream.WaterFlowProperty;
			qvaltxtWaterFlow.ReadOnly = stream.IsWaterFlowReadOnly;

			qvaltxtTemperature.QValue = stream.TemperatureProperty;
			qvaltxtTemperature.ReadOnly = stream.IsTemperatureReadOnly;

			qvaltxtPressure.QValue = stream.PressureProperty;
			qvaltxtPressure.ReadOnly = stream.IsPressureReadOnly;

			qvaltxtOilDensity.QValue = stream.OilDensityProperty;
			qvaltxtOilDensity.ReadOnly = stream.IsOilDensityReadOnly;

			qvaltxtGasMW.QValue = stream.GasMWProperty;
			qvaltxtGasMW.ReadOnly = stream.IsGasMWReadOnly;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Components created by the designer are released only on an explicit dispose; the
			// base class then releases its own resources.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.qvaltxtOilFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtGasFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWaterFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOilDensity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtGasMW = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.qvaltxtGasMW);
			this.qvalcntMain.Controls.Add(this.qvaltxtOilDensity);
			this.qvalcntMain.Controls.Add(this.qvaltxtPressure);
			this.qvalcntMain.Controls.Add(this.qvaltxtTemperature);
			this.qvalcntMain.Controls.Add(this.qvaltxtWaterFlow);
			this.qvalcntMain.Controls.Add(this.qvaltxtGasFlow);
			this.qvalcntMain.Controls.Add(this.qvaltxtOilFlow);
			this.qvalcntMain.Size = new System.Drawing.Size(310, 229);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 229);
			this.pnlButtons.Size = new System.Drawing.Size(310, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-368, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-289, 8);
			// 
			// qvaltxtOilFlow
			// 
			this.qvaltxtOilFlow.Caption = "Oil flow @T&&P";
			this.qvaltxtOilFlow.Location = new System.Drawing.Point(8, 12);
			this.qvaltxtOilFlow.Name = "qvaltxtOilFlow";
			this.qvaltxtOilFlow.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtOilFlow.TabIndex = 0;
			// 
			// qvaltxtGasFlow
			// 
			this.qvaltxtGasFlow.Caption = "Gas flow";
			this.qvaltxtGasFlow.Location = new System.Drawing.Point(8, 42);
			this.qvaltxtGasFlow.Name = "qvaltxtGasFlow";
			this.qvaltxtGasFlow.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtGasFlow.TabIndex = 1;
			// 
			// qvaltxtWaterFlow
			// 
			this.qvaltxtWaterFlow.Caption = "Water flow";
			this.qvaltxtWaterFlow.Location = new System.Drawing.Point(8, 72);
			this.qvaltxtWaterFlow.Name = "qvaltxtWaterFlow";
			this.qvaltxtWaterFlow.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtWaterFlow.TabIndex = 2;
			// 
			// qvaltxtTemperature
			// 
			this.qvaltxtTemperature.Caption = "Temperature";
			this.qvaltxtTemperature.Location = new System.Drawing.Point(8, 102);
			this.qvaltxtTemperature.Name = "qvaltxtTemperature";
			this.qvaltxtTemperature.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtTemperature.TabIndex = 3;
			// 
			// qvaltxtPressure
			// 
			this.qvaltxtPressure.Caption = "Pressure";
			this.qvaltxtPressure.Location = new System.Drawing.Point(8, 132);
			this.qvaltxtPressure.Name = "qvaltxtPressure";
			this.qvaltxtPressure.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtPressure.TabIndex = 4;
			// 
			// qvaltxtOilDensity
			// 
			this.qvaltxtOilDensity.Caption = "Oil density";
			this.qvaltxtOilDensity.Location = new System.Drawing.Point(8, 162);
			this.qvaltxtOilDensity.Name = "qvaltxtOilDensity";
			this.qvaltxtOilDensity.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtOilDensity.TabIndex = 5;
			// 
			// qvaltxtGasMW
			// 
			this.qvaltxtGasMW.Caption = "Gas MW";
			this.qvaltxtGasMW.Location = new System.Drawing.Point(8, 192);
			this.qvaltxtGasMW.Name = "qvaltxtGasMW";
			this.qvaltxtGasMW.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtGasMW.TabIndex = 6;
			// 
			// frmStreamNew
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 267);
			this.Name = "frmStreamNew";
			this.Text = "Stream <n>";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
