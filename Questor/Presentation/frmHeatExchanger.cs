/*
 * A modal dialog edits a heat exchanger's properties by binding six QValue controls to named
 * entries of the component's property set. Display builds the form for a heat exchanger and its
 * oil processing component and shows it modally. When a value changes or a value is unlocked, the
 * exchanger recalculates itself, the type list is rebuilt, and every control is validated and
 * redrawn. The Details button opens a detail dialog after the domain manager takes a backup clone,
 * which is dropped on OK and restored on any other result.
 */
using System;
using System.Windows.Forms;
using garralin = RalnoTo.Questor;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	public class frmHeatExchanger : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		private garralin.Domain.Component.HeatExchanger _hx;
		private garralin.Domain.Component.OilProcessing _oilProcessing;

        #region Windows Form Designer generated code

        private Button cmdDetail;
		private System.ComponentModel.IContainer components;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcmbType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPressureDrop;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTemperatureOut;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTemperatureIn;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCapacity;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTrainsCount;
        private System.Windows.Forms.Label lblPercent;

        #endregion

        /// <summary>
        /// Hides the base Display; the using block disposes the form as soon as the modal dialog
        /// closes.
        /// </summary>
        public static new DialogResult Display(Form parent, garralin.Domain.Component.HeatExchanger heatEx, garralin.Domain.Component.OilProcessing oilpro)
        {
			using(frmHeatExchanger frm = new frmHeatExchanger(heatEx, oilpro))
			{
                return frm.ShowDialog(parent);
			}
		}

		private frmHeatExchanger()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The fields are set before InitializeComponent, and the control binding has to come after
		/// it, because that call creates the controls being bound.
		/// </summary>
		public frmHeatExchanger(garralin.Domain.Component.HeatExchanger heatEx, garralin.Domain.Component.OilProcessing oilpro) : base(heatEx, oilpro)
		{
			this._hx           = heatEx;
			this._oilProcessing = oilpro;

			InitializeComponent();

			this.Text = "Heat exchanger properties: " + this._hx.Alias;

			InitializeQValueControls();
		}

		private void InitializeQValueControls()
		{
			garralin.Core.QProperties properties = this._hx.Properties;

			//Setup our controls
			this.qvaltxtTrainsCount.QValue		= properties["NumberOfTrains"];
			this.qvaltxtCapacity.QValue		    = properties["CapacityPerTrain"];
			this.qvaltxtTemperatureIn.QValue  =	properties["Tin_t"];
			this.qvaltxtTemperatureOut.QValue =	properties["Tout_t"];
			this.qvaltxtPressureDrop.QValue   =	properties["PressureDropChange"];
			this.qvalcmbType.QValue			  =	properties["HeatExchangerSubType"];

			SetExchangerTypes();
		}

		/// <summary>
		/// Fills the combo with the types the exchanger offers and checks the current type against
		/// them. For example, if the stored type is not among offered types A and B, the value is
		/// unlocked and set to A. If no types are offered, the value is unlocked but left as it
		/// was.
		/// </summary>
		private void SetExchangerTypes()
		{
			System.Collections.Specialized.ListDictionary types = new System.Collections.Specialized.ListDictionary();
			
			garralin.Domain.Component.HeatExchanger.HeatExchangerType extype = (garralin.Domain.Component.HeatExchanger.HeatExchangerType)qvalcmbType.QValue.ToInt();
			bool found = false;
			foreach (garralin.Domain.Component.HeatExchanger.HeatExchangerListItem item in this._hx.HeatExchangerTypes)
			{
				types.Add(item.Type, item.Name);
				if (extype == item.Type) found = true;
			}

			qvalcmbType.UseEnumeration = true;
			qvalcmbType.Items = types;
			if (!found)
			{
				this.qvalcmbType.QValue.IsLocked = false;
				if (this._hx.HeatExchangerTypes.GetLength(0) > 0) this.qvalcmbType.QValue.Parse((int)this._hx.HeatExchangerTypes[0].Type);
			}

			qvalcmbType.RefreshControl();
		}

		private void cmdDetail_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			// Recalculates before cloning, so both the backup and the detail dialog start from
			// current values.
			this._hx.CalculateMeOnly();
			Cursor.Current = Cursors.Default;

			// Make backup copy of HX properties
			garralin.Domain.DomainManager domain = garralin.Domain.DomainManager.Instance();
			// The clone must exist before the detail dialog opens, because either branch below
			// consumes it.
			domain.CloneComponent(this._hx);
			
			if(frmHeatExchangerDetail.Display(this, this._hx) == DialogResult.OK)
			{
				domain.ResetLastClone();
			}
			else
			{
				//restore backup
				domain.UndoPropertiesFromClone(this._hx, this._oilProcessing);
			}

			ValidateAllControls();
		}

		private void qvalcntMain_ValueChanged(object sender, System.EventArgs e)
		{
			this._hx.CalculateMeOnly();
			QValueControl control = sender as QValueControl;
			if (control != null)
			{
				// A change from the type combo itself does not rebuild the type list; changes from
				// the other controls do.
				if (control != this.qvalcmbType) SetExchangerTypes();
				qvalcntMain.RefreshValues(control);
				ValidateAllControls();
			}
		}

		private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
		{
		    // Only unlocking recalculates; locking a value leaves everything else as it is.
		    if (!(sender as QValueControl).QValue.IsLocked) 
			{
				this._hx.CalculateMeOnly();
				SetExchangerTypes();
				qvalcntMain.RefreshValues();
				ValidateAllControls();
			}
		}

		/// <summary>
		/// Each control's value is validated first and then redrawn, so the validation result shows
		/// on screen.
		/// </summary>
		private void ValidateAllControls()
		{
			foreach (QValueControl qvc in qvalcntMain.QValueControls)
			{
				qvc.QValue.Validate();
				qvc.RefreshValue();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmdDetail = new System.Windows.Forms.Button();
            this.qvaltxtTrainsCount = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTemperatureIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTemperatureOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPressureDrop = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcmbType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.lblPercent = new System.Windows.Forms.Label();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.lblPercent);
            this.qvalcntMain.Controls.Add(this.qvalcmbType);
            this.qvalcntMain.Controls.Add(this.qvaltxtPressureDrop);
            this.qvalcntMain.Controls.Add(this.qvaltxtTemperatureOut);
            this.qvalcntMain.Controls.Add(this.qvaltxtTemperatureIn);
            this.qvalcntMain.Controls.Add(this.qvaltxtCapacity);
            this.qvalcntMain.Controls.Add(this.qvaltxtTrainsCount);
            this.qvalcntMain.Size = new System.Drawing.Size(285, 193);
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdDetail);
            this.pnlButtons.Location = new System.Drawing.Point(0, 193);
            this.pnlButtons.Size = new System.Drawing.Size(285, 38);
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdDetail, 0);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-711, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-632, 8);
            // 
            // cmdDetail
            // 
            this.cmdDetail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdDetail.Location = new System.Drawing.Point(40, 8);
            this.cmdDetail.Name = "cmdDetail";
            this.cmdDetail.Size = new System.Drawing.Size(75, 23);
            this.cmdDetail.TabIndex = 8;
            this.cmdDetail.Text = "Details...";
            this.cmdDetail.Click += new System.EventHandler(this.cmdDetail_Click);
            // 
            // qvaltxtTrainsCount
            // 
            this.qvaltxtTrainsCount.Caption = "Number of trains";
            this.qvaltxtTrainsCount.Location = new System.Drawing.Point(12, 12);
            this.qvaltxtTrainsCount.Name = "qvaltxtTrainsCount";
            this.qvaltxtTrainsCount.Size = new System.Drawing.Size(270, 22);
            this.qvaltxtTrainsCount.TabIndex = 0;
            // 
            // qvaltxtCapacity
            // 
            this.qvaltxtCapacity.Caption = "Design capacity per train";
            this.qvaltxtCapacity.Location = new System.Drawing.Point(12, 42);
            this.qvaltxtCapacity.Name = "qvaltxtCapacity";
            this.qvaltxtCapacity.Size = new System.Drawing.Size(230, 22);
            this.qvaltxtCapacity.TabIndex = 1;
            // 
            // qvaltxtTemperatureIn
            // 
            this.qvaltxtTemperatureIn.Caption = "Temperature in";
            this.qvaltxtTemperatureIn.Location = new System.Drawing.Point(12, 72);
            this.qvaltxtTemperatureIn.Name = "qvaltxtTemperatureIn";
            this.qvaltxtTemperatureIn.ReadOnly = true;
            this.qvaltxtTemperatureIn.Size = new System.Drawing.Size(270, 22);
            this.qvaltxtTemperatureIn.TabIndex = 3;
            // 
            // qvaltxtTemperatureOut
            // 
            this.qvaltxtTemperatureOut.Caption = "Temperature out";
            this.qvaltxtTemperatureOut.Location = new System.Drawing.Point(12, 102);
            this.qvaltxtTemperatureOut.Name = "qvaltxtTemperatureOut";
            this.qvaltxtTemperatureOut.Size = new System.Drawing.Size(270, 22);
            this.qvaltxtTemperatureOut.TabIndex = 4;
            // 
            // qvaltxtPressureDrop
            // 
            this.qvaltxtPressureDrop.Caption = "Pressure drop";
            this.qvaltxtPressureDrop.Location = new System.Drawing.Point(12, 132);
            this.qvaltxtPressureDrop.Name = "qvaltxtPressureDrop";
            this.qvaltxtPressureDrop.Size = new System.Drawing.Size(270, 22);
            this.qvaltxtPressureDrop.TabIndex = 5;
            // 
            // qvalcmbType
            // 
            this.qvalcmbType.Caption = "Type";
            this.qvalcmbType.Location = new System.Drawing.Point(12, 162);
            this.qvalcmbType.Margin2 = 260;
            this.qvalcmbType.Name = "qvalcmbType";
            this.qvalcmbType.Size = new System.Drawing.Size(268, 27);
            this.qvalcmbType.TabIndex = 6;
            this.qvalcmbType.UseEnumeration = false;
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(246, 45);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(11, 13);
            this.lblPercent.TabIndex = 2;
            this.lblPercent.Text = "%";
            // 
            // frmHeatExchanger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 231);
            this.Name = "frmHeatExchanger";
            this.Text = "Heat exchanger details";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
