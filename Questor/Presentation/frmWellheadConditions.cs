/*
 * Edits a project's production profile wellhead values in a dialog. The constructor clones the
 * profile through DomainManager before binding the text boxes to the profile's properties. Each
 * edit or unlock makes the profile recalculate its wellhead conditions and then refreshes the
 * displayed values. OK either lists the invalid values and keeps the dialog open, or logs the form
 * data and calls ResetLastClone. Cancel passes the profile to UndoProfileClone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Spring 2009 changes: values now entered in this form are now copied into FieldDevLevel -> since output of this form
	///  can be directly feeded into LPWells as input (any direction is possible)
	/// </summary>
	public class frmWellheadConditions : frmProjectNotesDialog
	{
		private QValueTextBox qvaltxtDesignPressure;
		private QValueTextBox qvaltxtFlowingPressure;
		private QValueTextBox qvaltxtFlowingTemperature;
		private QValueTextBox qvaltxtGasLiftPressure;
		private QValueTextBox qvaltxtWaterInjectionPressure;
		private QValueTextBox qvaltxtGasInjectionPressure;
		private QValueContainer qValueContainer;
		private System.ComponentModel.Container components = null;
		private QProperties _qpropFieldDevLevel;
		private DomainManager _domainManager = null;
		private ProductionProfile _profile = null;
		private bool _oilCase = true;

		public frmWellheadConditions(DomainManager domainManager, QFieldDevProject Project) 
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			base.SpecificProject = Project;
			_profile = Project.FieldDevProfile;
			_qpropFieldDevLevel = _profile.Properties;
			_domainManager = domainManager;
			// The clone is taken before any control is bound or edited, so Cancel's
			// UndoProfileClone and OK's ResetLastClone both act on this starting state.
			_domainManager.CloneProfile(_profile);
			
			// MainProduct read as a boolean. When false, the gas lift box is hidden and left
			// unbound, keeping the null QValue set by the designer.
			_oilCase = _qpropFieldDevLevel["MainProduct"].ToBoolean();

			this.qvaltxtDesignPressure.QValue = _qpropFieldDevLevel["DesignWellheadPressure"];
			this.qvaltxtFlowingPressure.QValue = _qpropFieldDevLevel["FlowingWellheadPressure"];
			this.qvaltxtFlowingTemperature.QValue = _qpropFieldDevLevel["FlowingWellheadTemperature"];
			this.qvaltxtWaterInjectionPressure.QValue = _qpropFieldDevLevel["WaterInjectionPressure"];

			if (_oilCase)
				this.qvaltxtGasLiftPressure.QValue = _qpropFieldDevLevel["GasLiftPressure"];   
			else
				this.qvaltxtGasLiftPressure.Visible = false;

			this.qvaltxtGasInjectionPressure.QValue = _qpropFieldDevLevel["GasInjectionPressure"];
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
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
		private void InitializeComponent()
		{
			this.qValueContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
			this.qvaltxtGasInjectionPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWaterInjectionPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtGasLiftPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFlowingTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFlowingPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDesignPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValueContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// qValueContainer
			// 
			this.qValueContainer.ComponentForSynchronisation = null;
			this.qValueContainer.Controls.Add(this.qvaltxtGasInjectionPressure);
			this.qValueContainer.Controls.Add(this.qvaltxtWaterInjectionPressure);
			this.qValueContainer.Controls.Add(this.qvaltxtGasLiftPressure);
			this.qValueContainer.Controls.Add(this.qvaltxtFlowingTemperature);
			this.qValueContainer.Controls.Add(this.qvaltxtFlowingPressure);
			this.qValueContainer.Controls.Add(this.qvaltxtDesignPressure);
			this.qValueContainer.Location = new System.Drawing.Point(4, 4);
			this.qValueContainer.Name = "qValueContainer";
			this.qValueContainer.QValue = null;
			this.qValueContainer.Size = new System.Drawing.Size(320, 176);
			this.qValueContainer.TabIndex = 0;
			this.qValueContainer.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qValueContainer_ValueChanged);
			this.qValueContainer.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qValueContainer_LockStatusChanged);
			// 
			// qvaltxtGasInjectionPressure
			// 
			this.qvaltxtGasInjectionPressure.Caption = "Gas injection pressure";
			this.qvaltxtGasInjectionPressure.Location = new System.Drawing.Point(8, 120);
			this.qvaltxtGasInjectionPressure.Margin1 = 170;
			this.qvaltxtGasInjectionPressure.Margin2 = 240;
			this.qvaltxtGasInjectionPressure.Name = "qvaltxtGasInjectionPressure";
			this.qvaltxtGasInjectionPressure.QValue = null;
			this.qvaltxtGasInjectionPressure.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtGasInjectionPressure.TabIndex = 4;
			// 
			// qvaltxtWaterInjectionPressure
			// 
			this.qvaltxtWaterInjectionPressure.Caption = "Water injection pressure";
			this.qvaltxtWaterInjectionPressure.Location = new System.Drawing.Point(8, 92);
			this.qvaltxtWaterInjectionPressure.Margin1 = 170;
			this.qvaltxtWaterInjectionPressure.Margin2 = 240;
			this.qvaltxtWaterInjectionPressure.Name = "qvaltxtWaterInjectionPressure";
			this.qvaltxtWaterInjectionPressure.QValue = null;
			this.qvaltxtWaterInjectionPressure.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtWaterInjectionPressure.TabIndex = 3;
			// 
			// qvaltxtGasLiftPressure
			// 
			this.qvaltxtGasLiftPressure.Caption = "Gas lift pressure";
			this.qvaltxtGasLiftPressure.Location = new System.Drawing.Point(8, 148);
			this.qvaltxtGasLiftPressure.Margin1 = 170;
			this.qvaltxtGasLiftPressure.Margin2 = 240;
			this.qvaltxtGasLiftPressure.Name = "qvaltxtGasLiftPressure";
			this.qvaltxtGasLiftPressure.QValue = null;
			this.qvaltxtGasLiftPressure.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtGasLiftPressure.TabIndex = 5;
			// 
			// qvaltxtFlowingTemperature
			// 
			this.qvaltxtFlowingTemperature.Caption = "Flowing wellhead temperature";
			this.qvaltxtFlowingTemperature.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtFlowingTemperature.Margin1 = 170;
			this.qvaltxtFlowingTemperature.Margin2 = 240;
			this.qvaltxtFlowingTemperature.Name = "qvaltxtFlowingTemperature";
			this.qvaltxtFlowingTemperature.QValue = null;
			this.qvaltxtFlowingTemperature.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtFlowingTemperature.TabIndex = 2;
			// 
			// qvaltxtFlowingPressure
			// 
			this.qvaltxtFlowingPressure.Caption = "Flowing wellhead pressure";
			this.qvaltxtFlowingPressure.Location = new System.Drawing.Point(8, 36);
			this.qvaltxtFlowingPressure.Margin1 = 170;
			this.qvaltxtFlowingPressure.Margin2 = 240;
			this.qvaltxtFlowingPressure.Name = "qvaltxtFlowingPressure";
			this.qvaltxtFlowingPressure.QValue = null;
			this.qvaltxtFlowingPressure.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtFlowingPressure.TabIndex = 1;
			// 
			// qvaltxtDesignPressure
			// 
			this.qvaltxtDesignPressure.Caption = "Design wellhead pressure";
			this.qvaltxtDesignPressure.Location = new System.Drawing.Point(8, 8);
			this.qvaltxtDesignPressure.Margin1 = 170;
			this.qvaltxtDesignPressure.Margin2 = 240;
			this.qvaltxtDesignPressure.Name = "qvaltxtDesignPressure";
			this.qvaltxtDesignPressure.QValue = null;
			this.qvaltxtDesignPressure.Size = new System.Drawing.Size(308, 20);
			this.qvaltxtDesignPressure.TabIndex = 0;
			// 
			// frmWellheadConditions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(328, 222);
			this.ControlBox = false;
			this.Controls.Add(this.qValueContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmWellheadConditions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wellhead conditions";
			this.Shown += new System.EventHandler(this.frmWellheadConditions_Shown);
			this.Controls.SetChildIndex(this.qValueContainer, 0);
			this.qValueContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only the change to unlocked triggers a recalculation and a refresh of every value.
		/// Locking a value changes nothing here.
		/// </summary>
		private void qValueContainer_LockStatusChanged(object sender, EventArgs e)
		{
			QValueControl control = sender as QValueControl;
			if (control != null)
			{
				if (!control.QValue.IsLocked)
				{
					this._profile.CalculateWellheadConditions();
					this.qValueContainer.RefreshValues();
				}
			}
		}

		private void qValueContainer_ValueChanged(object sender, EventArgs e)
		{
			QValueControl control = sender as QValueControl;
			if (control != null)
			{
				// Every edit recalculates the whole profile, so the other displayed values can
				// change after a single entry.
				this._profile.CalculateWellheadConditions();
				this.qValueContainer.RefreshValues(control);
			}
		}

		protected override void OnOK(CancelEventArgs e)
		{
			QValueControl[] invalidControls;
			// Only Critical status stops the dialog from closing. Lower status levels are
			// accepted.
			if (this.qValueContainer.Validate(out invalidControls) == QValueStatusLevel.Critical)
			{
				string text = "The following values are invalid:" + Environment.NewLine;
				foreach (QValueControl control in invalidControls)
				{
					QValue qv = control.QValue;
					string name = qv.Name;
					// The label uses the text box caption for text boxes. Other controls use
					// DisplayName when it is non-empty, and fall back to Name otherwise.
					QValueTextBox castedControl = control as QValueTextBox;
					if (castedControl != null)
					{
						name = castedControl.Caption;
					}
					else
					{
						if (qv.DisplayName != string.Empty)
						{
							name = qv.DisplayName;
						}
					}
					// Each invalid value adds an indented line, e.g. "  Gas lift pressure: "
					// followed by its status text.
					text += ("  " + name + ": " + qv.Status.Text + Environment.NewLine);
				}
				MessageBox.Show(this, text, "Wellhead conditions");
				// Keeps the dialog open. The clone is not reset, so a later Cancel can still undo
				// the edits.
				e.Cancel = true;
			}
			else
			{	
				base.LogFormData(qValueContainer);
				// After a valid OK, the clone is dropped so the edited profile stands.
				_domainManager.ResetLastClone();
			}

		}

		protected override void OnCancel(CancelEventArgs e)
		{
			_domainManager.UndoProfileClone(_profile);
		}

        private void frmWellheadConditions_Shown(object sender, EventArgs e)
        {
			// Logs the values as first shown. OnOK logs them again on acceptance.
			base.LogFormData(qValueContainer);
        }
    }
}
