/*
 * Edits the production, water-injection and gas-injection well counts of the project's field
 * development profile. The constructor first clones the profile through the DomainManager and then
 * binds the three text boxes to the profile's properties. OK validates the container. If no value
 * is critical, OK logs the form data, recalculates the production profile and resets the last
 * clone. Cancel restores the profile from the clone, so the clone taken at construction has to
 * stay in place until one of the two buttons is used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Second step of the new field data sequence (after the field information): the numbers of
	/// production, water injection and gas injection wells of the field development profile.
	/// </summary>
	public class frmNoWells : frmProjectNotesDialog
	{
		private QValueTextBox qvaltxtProducingWells;
		private QValueTextBox qvaltxtWaterInjectors;
		private QValueTextBox qvaltxtGasInjectors;
		private QValueContainer qValueContainer;
		private System.ComponentModel.Container components = null;
		private DomainManager _domainManager = null;
		private ProductionProfile _profile = null;

		public frmNoWells(DomainManager domainManager, QFieldDevProject Project)
			: base()
		{
			InitializeComponent();

			base.SpecificProject = Project;
			_profile = Project.FieldDevProfile;
			_domainManager = domainManager;
			// Cancel restores the profile from this clone; OK discards it.
			_domainManager.CloneProfile(_profile);

			QProperties qpropFieldDevLevel = _profile.Properties;
			// Each text box is bound to a profile property looked up by its key in the Properties
			// collection.
			this.qvaltxtProducingWells.QValue = qpropFieldDevLevel["NumberProducingWells"];
			this.qvaltxtWaterInjectors.QValue = qpropFieldDevLevel["NumberWaterInjectors"];
			this.qvaltxtGasInjectors.QValue = qpropFieldDevLevel["NumberGasInjectors"];
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.qValueContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
			this.qvaltxtProducingWells = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWaterInjectors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtGasInjectors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValueContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// qValueContainer
			// 
			this.qValueContainer.ComponentForSynchronisation = null;
			this.qValueContainer.Controls.Add(this.qvaltxtGasInjectors);
			this.qValueContainer.Controls.Add(this.qvaltxtWaterInjectors);
			this.qValueContainer.Controls.Add(this.qvaltxtProducingWells);
			this.qValueContainer.Location = new System.Drawing.Point(4, 4);
			this.qValueContainer.Name = "qValueContainer";
			this.qValueContainer.QValue = null;
			this.qValueContainer.Size = new System.Drawing.Size(320, 92);
			this.qValueContainer.TabIndex = 0;
			// 
			// qvaltxtProducingWells
			// 
			this.qvaltxtProducingWells.Caption = "Production wells";
			this.qvaltxtProducingWells.Location = new System.Drawing.Point(8, 8);
			this.qvaltxtProducingWells.Margin1 = 170;
			this.qvaltxtProducingWells.Margin2 = 240;
			this.qvaltxtProducingWells.Name = "qvaltxtProducingWells";
			this.qvaltxtProducingWells.QValue = null;
			this.qvaltxtProducingWells.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtProducingWells.TabIndex = 0;
			// 
			// qvaltxtWaterInjectors
			// 
			this.qvaltxtWaterInjectors.Caption = "Water injection wells";
			this.qvaltxtWaterInjectors.Location = new System.Drawing.Point(8, 36);
			this.qvaltxtWaterInjectors.Margin1 = 170;
			this.qvaltxtWaterInjectors.Margin2 = 240;
			this.qvaltxtWaterInjectors.Name = "qvaltxtWaterInjectors";
			this.qvaltxtWaterInjectors.QValue = null;
			this.qvaltxtWaterInjectors.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtWaterInjectors.TabIndex = 1;
			// 
			// qvaltxtGasInjectors
			// 
			this.qvaltxtGasInjectors.Caption = "Gas injection wells";
			this.qvaltxtGasInjectors.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtGasInjectors.Margin1 = 170;
			this.qvaltxtGasInjectors.Margin2 = 240;
			this.qvaltxtGasInjectors.Name = "qvaltxtGasInjectors";
			this.qvaltxtGasInjectors.QValue = null;
			this.qvaltxtGasInjectors.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtGasInjectors.TabIndex = 2;
			// 
			// frmNoWells
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(328, 138);
			this.ControlBox = false;
			this.Controls.Add(this.qValueContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNoWells";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Number of wells";
			this.Controls.SetChildIndex(this.qValueContainer, 0);
			this.qValueContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnOK(CancelEventArgs e)
		{
			QValueControl[] invalidControls;
			// Only a critical value keeps the dialog open.
			if (this.qValueContainer.Validate(out invalidControls) == QValueStatusLevel.Critical)
			{
				string text = "The following values are invalid:" + Environment.NewLine;
				foreach (QValueControl control in invalidControls)
				{
					QValueTextBox textBox = control as QValueTextBox;
					// A text box contributes its caption and any other control contributes its
					// value's name. A bad producer count therefore adds a line such as "
					// Production wells: " followed by the status text.
					string name = textBox != null ? textBox.Caption : control.QValue.Name;
					text += ("  " + name + ": " + control.QValue.Status.Text + Environment.NewLine);
				}
				MessageBox.Show(this, text, "Number of wells");
				// Cancelling the event keeps the dialog open and leaves the clone untouched, so a
				// later Cancel can still restore the original profile.
				e.Cancel = true;
			}
			else
			{
				base.LogFormData(qValueContainer);
				// What follows the counts (unlocked injectors, wellhead conditions) is worked out again, as Open does.
				_profile.RecalculateProductionProfile();
				_domainManager.ResetLastClone();
			}
		}

		protected override void OnCancel(CancelEventArgs e)
		{
			// Puts back the profile state captured by CloneProfile in the constructor.
			_domainManager.UndoProfileClone(_profile);
		}
	}
}
