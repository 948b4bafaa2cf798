/*
 * Shows an uninterruptible power supply component as a checkbox and three labelled value fields in
 * a group box, with each field bound to one named property. Construction builds the controls.
 * Assigning ComponentForSynchronisation hands the component to the container and links the fields.
 * RefreshValues later reloads them through the container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;


namespace RalnoTo.Questor.Presentation
{
	internal class UpsControl : UserControl
	{
		private PowerUps _upsSystem;
		private IQTechnicalEngine _upsSystemTE;

		private IContainer components = null;

		public UpsControl()
		{
			InitializeComponent();
		}

		[Browsable(false), DefaultValue(null)]
		public PowerUps ComponentForSynchronisation
		{
			get { return _upsSystem; }
			// The value must implement IRecalculable, or the cast below throws; assigning null
			// throws when its properties are read.
			set
			{
				_upsSystem = value;
				// The same object is kept as an IQTechnicalEngine, which is where the Properties
				// table is read from; it must be set before InitializeQValueControls runs.
				_upsSystemTE = _upsSystem;

				InitializeQValueControls();
			}
		}

		/// <summary>
		/// Only meaningful once a component has been assigned.
		/// </summary>
		public void RefreshValues()
		{
			qvalContainer.RefreshValues();
		}

		#region Q-value overrides

		/// <summary>
		/// Property keys are looked up by string and must match the component's property names
		/// exactly.
		/// </summary>
		private void InitializeQValueControls()
		{
			// Initialize the qvaluecontainer with the main component.
			qvalContainer.ComponentForSynchronisation = (IRecalculable)_upsSystem;

			// Link all the qvalue controls with the property on the component.
			QProperties properties = _upsSystemTE.Properties;
			qvalchkUpsSystemSelection.QValue = properties["Selected"];
			qvaltxtUpsRating.QValue = properties["UpsRating"];
			qvaltxtUpsWeight.QValue = properties["UpsWeight"];
			qvaltxtBatterySystemWeight.QValue = properties["BatterySystemWeight"];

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
		/// Rows sit 24 pixels apart at 0, 24, 48 and 72, so the last field ends at 96, inside the
		/// 102-pixel group.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvalContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
			this.grpUpsSystem = new System.Windows.Forms.GroupBox();
			this.qvaltxtBatterySystemWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtUpsWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtUpsRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkUpsSystemSelection = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalContainer.SuspendLayout();
			this.grpUpsSystem.SuspendLayout();
			this.SuspendLayout();
			//
			// qvalContainer
			//
			this.qvalContainer.AccessibleDescription = "";
			this.qvalContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.qvalContainer.Controls.Add(this.grpUpsSystem);
			this.qvalContainer.Location = new System.Drawing.Point(0, 0);
			this.qvalContainer.Name = "qvalContainer";
			this.qvalContainer.Size = new System.Drawing.Size(332, 126);
			this.qvalContainer.TabIndex = 0;
			//
			// grpUpsSystem
			//
			this.grpUpsSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.grpUpsSystem.Controls.Add(this.qvaltxtBatterySystemWeight);
			this.grpUpsSystem.Controls.Add(this.qvaltxtUpsWeight);
			this.grpUpsSystem.Controls.Add(this.qvaltxtUpsRating);
			this.grpUpsSystem.Controls.Add(this.qvalchkUpsSystemSelection);
			this.grpUpsSystem.Location = new System.Drawing.Point(3, 8);
			this.grpUpsSystem.Name = "grpUpsSystem";
			this.grpUpsSystem.Size = new System.Drawing.Size(316, 102);
			this.grpUpsSystem.TabIndex = 0;
			this.grpUpsSystem.TabStop = false;
			this.grpUpsSystem.Text = "                     ";
			//
			// qvaltxtBatterySystemWeight
			//
			this.qvaltxtBatterySystemWeight.Caption = "Battery system weight";
			this.qvaltxtBatterySystemWeight.Location = new System.Drawing.Point(8, 72);
			this.qvaltxtBatterySystemWeight.Margin1 = 176;
			this.qvaltxtBatterySystemWeight.Margin2 = 246;
			this.qvaltxtBatterySystemWeight.Name = "qvaltxtBatterySystemWeight";
			this.qvaltxtBatterySystemWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtBatterySystemWeight.TabIndex = 3;
			//
			// qvaltxtUpsWeight
			//
			this.qvaltxtUpsWeight.Caption = "UPS weight";
			this.qvaltxtUpsWeight.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtUpsWeight.Margin1 = 176;
			this.qvaltxtUpsWeight.Margin2 = 246;
			this.qvaltxtUpsWeight.Name = "qvaltxtUpsWeight";
			this.qvaltxtUpsWeight.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtUpsWeight.TabIndex = 2;
			this.qvaltxtUpsWeight.TabStop = false;
			//
			// qvaltxtUpsRating
			//
			this.qvaltxtUpsRating.Caption = "UPS rating";
			this.qvaltxtUpsRating.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtUpsRating.Margin1 = 176;
			this.qvaltxtUpsRating.Margin2 = 246;
			this.qvaltxtUpsRating.Name = "qvaltxtUpsRating";
			this.qvaltxtUpsRating.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtUpsRating.TabIndex = 1;
			//
			// qvalchkUpsSystemSelection
			//
			this.qvalchkUpsSystemSelection.Caption = "Uninterruptible power supply";
			this.qvalchkUpsSystemSelection.Location = new System.Drawing.Point(8, 0);
			this.qvalchkUpsSystemSelection.Name = "qvalchkUpsSystemSelection";
			this.qvalchkUpsSystemSelection.Size = new System.Drawing.Size(208, 22);
			this.qvalchkUpsSystemSelection.TabIndex = 0;
			//
			// UpsControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.qvalContainer);
			this.Name = "UpsControl";
			this.Size = new System.Drawing.Size(322, 148);
			this.qvalContainer.ResumeLayout(false);
			this.grpUpsSystem.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private QValueContainer qvalContainer;

		private System.Windows.Forms.GroupBox grpUpsSystem;
		private QValueCheckBox qvalchkUpsSystemSelection;
		private QValueTextBox qvaltxtUpsRating;
		private QValueTextBox qvaltxtUpsWeight;
		private QValueTextBox qvaltxtBatterySystemWeight;
	}
}
