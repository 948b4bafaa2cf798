/*
 * Dialog that edits one pipeline of an LNG pumping product export and resizes it on demand. The
 * constructor builds the controls in code, resets the pipeline with SetDefaults(true) and binds
 * each control to one of the pipeline's values. Resize runs the pipeline's Calculate and refreshes
 * every control. A material change reloads the diameter list, and a change of fixed pressure
 * switches which pressure is editable. OK is refused while any value is critical.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog sizing the LNG product export pipeline. It edits the pipeline's own copy of the
	/// values, taken from the export engine when it opens; the caller saves them back on OK.
	/// </summary>
	public class frmLngPipelineDetail : frmQuestorDialog
	{
		private readonly LngPumpingProductExport.LngPumpingProductExportPipeline _Pipeline;

		private QValueContainer qvalcntMain;
		private QValueTextBox qvaltxtFlowrate;
		private QValueTextBox qvaltxtLength;
		private QValueTextBox qvaltxtTemperature;
		private QValueComboBox qvalcboMaterial;
		private QValueComboBox qvalcboLockedPressure;
		private QValueTextBox qvaltxtPressureIn;
		private QValueTextBox qvaltxtPressureOut;
		private DiameterQValueComboBox qvalcboNominalDiameter;
		private QValueTextBox qvaltxtWallThickness;
		private QValueTextBox qvaltxtCorrosionAllowance;
		private QValueTextBox qvaltxtCladdingThickness;
		private Button cmdResize;

		public frmLngPipelineDetail(LngPumpingProductExport productExport, LngPumpingProductExport.LngPumpingProductExportPipeline pipeline)
		{
			_Pipeline = pipeline;
			InitializeComponent();
			this.Text = "LNG export pipeline";
			// The pipeline starts from the engine's values, locked ones included.
			_Pipeline.SetDefaults(true);
			InitializeQValueControls();
		}

		private void InitializeQValueControls()
		{
			qvaltxtFlowrate.QValue = _Pipeline.Flowrate;
			qvaltxtLength.QValue = _Pipeline.Length;
			qvaltxtTemperature.QValue = _Pipeline.Temperature;
			qvalcboMaterial.QValue = _Pipeline.Material;
			qvalcboLockedPressure.QValue = _Pipeline.LockedPressure;
			qvaltxtPressureIn.QValue = _Pipeline.PressureIn;
			qvaltxtPressureOut.QValue = _Pipeline.PressureOut;
			// The diameter combo is given both the list to choose from and the pipeline's current
			// diameter.
			qvalcboNominalDiameter.Initialize(_Pipeline.DiameterList, _Pipeline.Diameter);
			qvaltxtWallThickness.QValue = _Pipeline.WallThickness;
			qvaltxtCorrosionAllowance.QValue = _Pipeline.CorrosionAllowance;
			qvaltxtCladdingThickness.QValue = _Pipeline.CladdingThickness;
			SetPressureLockDependentControls();
		}

		/// <summary>
		/// The fixed pressure is entered; the other one is the sizing result.
		/// </summary>
		private void SetPressureLockDependentControls()
		{
			// When LockedPressure equals Inlet, PressureIn is editable and PressureOut is
			// read-only. Any other value reverses this.
			bool inletFixed = _Pipeline.LockedPressure.ToInt() == (int)Domain.Component.PipeSize.PipelinePressureLocked.Inlet;
			qvaltxtPressureIn.ReadOnly = !inletFixed;
			qvaltxtPressureOut.ReadOnly = inletFixed;
		}

		private void cmdResize_Click(object sender, EventArgs e)
		{
			_Pipeline.Calculate();
			qvalcntMain.RefreshValues();
		}

		private void qvalcntMain_ValueChanged(object sender, EventArgs e)
		{
			// The sender is compared by reference with the two combos; edits in any other control
			// need no action here.
			if (sender == qvalcboMaterial)
			{
				// The diameters on offer depend on the material.
				qvalcboNominalDiameter.Initialize(_Pipeline.DiameterList, _Pipeline.Diameter);
			}
			else if (sender == qvalcboLockedPressure)
			{
				SetPressureLockDependentControls();
			}
		}

		/// <summary>
		/// Refuses OK while a value is invalid.
		/// </summary>
		protected override void OnOK(CancelEventArgs e)
		{
			// The base check runs first, and the values are validated only if it did not already
			// cancel. Only the Critical level blocks OK; lower levels let it through.
			base.OnOK(e);
			QValueControl[] invalidControls;
			if (!e.Cancel && qvalcntMain.Validate(out invalidControls) == QValueStatusLevel.Critical)
			{
				MessageBox.Show(this, "The pipeline has invalid values.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}
		}

		private QValueTextBox AddTextBox(string caption, ref int top)
		{
			// Every text box is 26 px below the one before it; top is passed by ref so the caller
			// keeps the running position.
			QValueTextBox box = new QValueTextBox { Caption = caption, Location = new System.Drawing.Point(8, top), Size = new System.Drawing.Size(320, 24), Margin1 = 170, Margin2 = 250 };
			qvalcntMain.Controls.Add(box);
			top += 26;
			return box;
		}

		private T AddComboBox<T>(T combo, string caption, ref int top) where T : QValueComboBox
		{
			combo.Caption = caption;
			combo.Location = new System.Drawing.Point(8, top);
			combo.Size = new System.Drawing.Size(320, 24);
			combo.Margin1 = 170;
			// Combos span the full 320 px width, whereas text boxes stop their value area at 250.
			combo.Margin2 = 320;
			qvalcntMain.Controls.Add(combo);
			top += 26;
			return combo;
		}

		/// <summary>
		/// Eleven rows from top 8 leave top at 8 + 11 * 26 = 294. The Resize button sits at 298,
		/// and the client height is 294 + 40 + 38 = 372.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvalcntMain = new QValueContainer();
			this.qvalcntMain.SuspendLayout();
			this.SuspendLayout();
			int top = 8;
			qvaltxtFlowrate = AddTextBox("Flowrate", ref top);
			qvaltxtLength = AddTextBox("Length", ref top);
			qvaltxtTemperature = AddTextBox("Fluid temperature", ref top);
			qvalcboMaterial = AddComboBox(new QValueComboBox { UseEnumeration = true }, "Material", ref top);
			qvalcboLockedPressure = AddComboBox(new QValueComboBox { UseEnumeration = true }, "Fixed pressure when sizing", ref top);
			qvaltxtPressureIn = AddTextBox("Inlet pressure", ref top);
			qvaltxtPressureOut = AddTextBox("Outlet pressure", ref top);
			qvalcboNominalDiameter = AddComboBox(new DiameterQValueComboBox(), "Nominal diameter", ref top);
			qvaltxtWallThickness = AddTextBox("Wall thickness", ref top);
			qvaltxtCorrosionAllowance = AddTextBox("Corrosion allowance", ref top);
			qvaltxtCladdingThickness = AddTextBox("Cladding thickness", ref top);
			this.cmdResize = new Button { Text = "Resize", Location = new System.Drawing.Point(253, top + 4), Size = new System.Drawing.Size(75, 23) };
			this.cmdResize.Click += new EventHandler(this.cmdResize_Click);
			this.qvalcntMain.Controls.Add(this.cmdResize);
			this.qvalcntMain.Dock = DockStyle.Fill;
			this.qvalcntMain.Name = "qvalcntMain";
			this.qvalcntMain.ValueChanged += new ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
			this.ClientSize = new System.Drawing.Size(340, top + 40 + 38);
			this.Controls.Add(this.qvalcntMain);
			this.qvalcntMain.BringToFront();
			this.Name = "frmLngPipelineDetail";
			this.qvalcntMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
