/*
 * Shows a once-through steam generation component as a checkbox and six labelled value fields
 * inside a group box, with each field bound to one named property of the component. The
 * constructor builds the child controls. Assigning ComponentForSynchronisation then hands the
 * component to the container and links every field. RefreshValues later pulls fresh values through
 * the container. Reassigning the property rebinds all seven controls to the new component.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;


namespace RalnoTo.Questor.Presentation
{
	public class OnceThruSteamGenControl : UserControl
	{
		private OnceThruSteamGen _steamGeneration;
		private IQTechnicalEngine _steamGenerationTE;

		private IContainer components = null;

		public OnceThruSteamGenControl()
		{
			InitializeComponent();
		}

		[Browsable(false), DefaultValue(null)]
		public OnceThruSteamGen ComponentForSynchronisation
		{
			get { return _steamGeneration; }
			// The value must implement IRecalculable, or the cast in InitializeQValueControls
			// throws. Assigning null throws when its properties are read.
			set
			{
				_steamGeneration = value;
				// The same object is also kept as an IQTechnicalEngine so that
				// InitializeQValueControls can read its Properties table.
				_steamGenerationTE = _steamGeneration;

				// Both fields must be set before this call, because the binding method reads them.
				InitializeQValueControls();
			}
		}

		/// <summary>
		/// Pulls current component values into every bound field; only meaningful once a component
		/// has been assigned.
		/// </summary>
		internal void Refreshvalues()
		{
			qvalContainer.RefreshValues();
		}

		#region Q-value overrides

		/// <summary>
		/// Property keys are looked up by string, so each must match the component's property name
		/// exactly.
		/// </summary>
		private void InitializeQValueControls()
		{
			// Initialize the qvaluecontainer with the main component.
			qvalContainer.ComponentForSynchronisation = (IRecalculable)_steamGeneration;

			// Link all the qvalue controls with the property on the component.
			QProperties properties = _steamGenerationTE.Properties;
			qvalchkOtsgSelection.QValue = properties["Selected"];
			qvaltxtDesignElectricalPowerRecovered.QValue = properties["DesignElectricalPowerRecovered"];
			// This field is read-only in the designer, so it only shows the component's value.
			qvaltxtTotalElectricalPowerRecovered.QValue = properties["TotalElectricalPowerRecovered"];
			qValuetxtNumberOfSteamTurbine.QValue = properties["NumberOfSteamTurbine"];
			qvaltxtOtsgPlantWeight.QValue = properties["OtsgPlantWeight"];
			qvaltxtSteamGeneratorWeight.QValue = properties["SteamGeneratorWeight"];
			qvaltxtOtsgUnitWeight.QValue = properties["OtsgUnitWeight"];
			
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// base.Dispose also disposes the child controls held in Controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows sit 24 pixels apart, and tab order runs top to bottom: the checkbox is at 0, then
		/// fields at 24, 48, 72, 96, 120 and 144. The last row ends at 168, inside the 171-pixel
		/// group. Layout is suspended while children are added and resumed without forcing an
		/// immediate pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvalContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
			this.grpOtsg = new System.Windows.Forms.GroupBox();
			this.qValuetxtNumberOfSteamTurbine = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSteamGeneratorWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOtsgPlantWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOtsgUnitWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTotalElectricalPowerRecovered = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDesignElectricalPowerRecovered = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkOtsgSelection = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalContainer.SuspendLayout();
			this.grpOtsg.SuspendLayout();
			this.SuspendLayout();
			//
			// qvalContainer
			//
			this.qvalContainer.AccessibleDescription = "";
			this.qvalContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.qvalContainer.Controls.Add(this.grpOtsg);
			this.qvalContainer.Location = new System.Drawing.Point(0, 0);
			this.qvalContainer.Name = "qvalContainer";
			this.qvalContainer.Size = new System.Drawing.Size(322, 185);
			this.qvalContainer.TabIndex = 1;
			//
			// grpOtsg
			//
			this.grpOtsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.grpOtsg.Controls.Add(this.qValuetxtNumberOfSteamTurbine);
			this.grpOtsg.Controls.Add(this.qvaltxtSteamGeneratorWeight);
			this.grpOtsg.Controls.Add(this.qvaltxtOtsgPlantWeight);
			this.grpOtsg.Controls.Add(this.qvaltxtOtsgUnitWeight);
			this.grpOtsg.Controls.Add(this.qvaltxtTotalElectricalPowerRecovered);
			this.grpOtsg.Controls.Add(this.qvaltxtDesignElectricalPowerRecovered);
			this.grpOtsg.Controls.Add(this.qvalchkOtsgSelection);
			this.grpOtsg.Location = new System.Drawing.Point(3, 8);
			this.grpOtsg.Name = "grpOtsg";
			this.grpOtsg.Size = new System.Drawing.Size(316, 171);
			this.grpOtsg.TabIndex = 0;
			this.grpOtsg.TabStop = false;
			this.grpOtsg.Text = "                     ";
			//
			// qValuetxtNumberOfSteamTurbine
			//
			this.qValuetxtNumberOfSteamTurbine.Caption = "Number of steam turbines";
			this.qValuetxtNumberOfSteamTurbine.Location = new System.Drawing.Point(8, 120);
			this.qValuetxtNumberOfSteamTurbine.Margin1 = 176;
			this.qValuetxtNumberOfSteamTurbine.Margin2 = 246;
			this.qValuetxtNumberOfSteamTurbine.Name = "qValuetxtNumberOfSteamTurbine";
			this.qValuetxtNumberOfSteamTurbine.Size = new System.Drawing.Size(296, 24);
			this.qValuetxtNumberOfSteamTurbine.TabIndex = 5;
			this.qValuetxtNumberOfSteamTurbine.TabStop = false;
			//
			// qvaltxtSteamGeneratorWeight
			//
			this.qvaltxtSteamGeneratorWeight.Caption = "Steam turbine weight";
			this.qvaltxtSteamGeneratorWeight.Location = new System.Drawing.Point(8, 144);
			this.qvaltxtSteamGeneratorWeight.Margin1 = 176;
			this.qvaltxtSteamGeneratorWeight.Margin2 = 246;
			this.qvaltxtSteamGeneratorWeight.Name = "qvaltxtSteamGeneratorWeight";
			this.qvaltxtSteamGeneratorWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtSteamGeneratorWeight.TabIndex = 6;
			this.qvaltxtSteamGeneratorWeight.TabStop = false;
			//
			// qvaltxtOtsgPlantWeight
			//
			this.qvaltxtOtsgPlantWeight.Caption = "OTSG plant weight";
			this.qvaltxtOtsgPlantWeight.Location = new System.Drawing.Point(8, 96);
			this.qvaltxtOtsgPlantWeight.Margin1 = 176;
			this.qvaltxtOtsgPlantWeight.Margin2 = 246;
			this.qvaltxtOtsgPlantWeight.Name = "qvaltxtOtsgPlantWeight";
			this.qvaltxtOtsgPlantWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtOtsgPlantWeight.TabIndex = 4;
			this.qvaltxtOtsgPlantWeight.TabStop = false;
			//
			// qvaltxtOtsgUnitWeight
			//
			this.qvaltxtOtsgUnitWeight.Caption = "OTSG unit weight";
			this.qvaltxtOtsgUnitWeight.Location = new System.Drawing.Point(8, 72);
			this.qvaltxtOtsgUnitWeight.Margin1 = 176;
			this.qvaltxtOtsgUnitWeight.Margin2 = 246;
			this.qvaltxtOtsgUnitWeight.Name = "qvaltxtOtsgUnitWeight";
			this.qvaltxtOtsgUnitWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtOtsgUnitWeight.TabIndex = 3;
			this.qvaltxtOtsgUnitWeight.TabStop = false;
			//
			// qvaltxtTotalElectricalPowerRecovered
			//
			this.qvaltxtTotalElectricalPowerRecovered.Caption = "Total electrical power recovered";
			this.qvaltxtTotalElectricalPowerRecovered.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtTotalElectricalPowerRecovered.Margin1 = 176;
			this.qvaltxtTotalElectricalPowerRecovered.Margin2 = 246;
			this.qvaltxtTotalElectricalPowerRecovered.Name = "qvaltxtTotalElectricalPowerRecovered";
			this.qvaltxtTotalElectricalPowerRecovered.ReadOnly = true;
			this.qvaltxtTotalElectricalPowerRecovered.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtTotalElectricalPowerRecovered.TabIndex = 2;
			this.qvaltxtTotalElectricalPowerRecovered.TabStop = false;
			//
			// qvaltxtDesignElectricalPowerRecovered
			//
			this.qvaltxtDesignElectricalPowerRecovered.Caption = "Design electrical power recovered";
			this.qvaltxtDesignElectricalPowerRecovered.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtDesignElectricalPowerRecovered.Margin1 = 176;
			this.qvaltxtDesignElectricalPowerRecovered.Margin2 = 246;
			this.qvaltxtDesignElectricalPowerRecovered.Name = "qvaltxtDesignElectricalPowerRecovered";
			this.qvaltxtDesignElectricalPowerRecovered.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtDesignElectricalPowerRecovered.TabIndex = 1;
			this.qvaltxtDesignElectricalPowerRecovered.TabStop = false;
			//
			// qvalchkOtsgSelection
			//
			this.qvalchkOtsgSelection.Caption = "Once through steam generation";
			this.qvalchkOtsgSelection.Location = new System.Drawing.Point(8, 0);
			this.qvalchkOtsgSelection.Name = "qvalchkOtsgSelection";
			this.qvalchkOtsgSelection.Size = new System.Drawing.Size(208, 22);
			this.qvalchkOtsgSelection.TabIndex = 0;
			//
			// OnceThruSteamGenControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.qvalContainer);
			this.Name = "OnceThruSteamGenControl";
			this.Size = new System.Drawing.Size(322, 205);
			this.qvalContainer.ResumeLayout(false);
			this.grpOtsg.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private QValueContainer qvalContainer;

		private System.Windows.Forms.GroupBox grpOtsg;
		private QValueTextBox qvaltxtOtsgUnitWeight;
		private QValueTextBox qvaltxtOtsgPlantWeight;
		private QValueTextBox qvaltxtSteamGeneratorWeight;
		private QValueTextBox qvaltxtDesignElectricalPowerRecovered;
		private QValueCheckBox qvalchkOtsgSelection;
		private QValueTextBox qvaltxtTotalElectricalPowerRecovered;
		private QValueTextBox qValuetxtNumberOfSteamTurbine;
		
	}
}
