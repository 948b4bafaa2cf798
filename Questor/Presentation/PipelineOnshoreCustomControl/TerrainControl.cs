/*
 * Edits one terrain segment of an onshore pipeline section as a single row of value controls, each
 * bound to a named entry of the terrain's Properties. DimensionSheet must run first: it stores the
 * terrain and its parent section, fills the combo lists, converts the length to the caller's unit
 * and binds every control through RefreshView. Most other members dereference the stored terrain,
 * so calling them earlier throws. Typing a length raises LengthChanged with the value in the
 * control's own unit. Unlocking the length turns off section-wide length sharing and sets this
 * terrain to the section length left over after its siblings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using log4net;
using log4net.Config;

namespace RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl
{
	internal class TerrainControl : UserControl
	{
		#region Fields
		/// <summary>
		/// Terrain being edited; it stays null until DimensionSheet, which is what IsActive
		/// reports.
		/// </summary>
		private PipelineOnshoreSectionTerrain _PipelineOnshoreSectionTerrain = null;
		/// <summary>
		/// Parent section, read for its total length and its list of sibling terrains.
		/// </summary>
		private PipelineOnshoreSection _PipelineOnshoreSection = null;
		private QValueContainer qvalcntMain;
		private QValueTextBox qvtxtLength;
		private QValueComboBox qvcboConsType;
		private QValueComboBox qvcboTerrainType;
		private QValueTextBox qvtxtMinorRoad;
		private QValueTextBox qvtxtRailway;
		private QValueTextBox qvtxtMajorRoad;
		private QValueTextBox qvtxtMinorRiver;
		private QValueTextBox qvtxtMajorRiver;
		private QValueTextBox qvtxtEstuary;
		private QValueTextBox qvtxtLayDur;
		private QValueTextBox qvtxtCrossDur;
		private Label lblLengthUnit;
		private QValueTextBox qvtxtPipeline;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Read only inside DimensionSheet, so LastTerrain must be set before that call to make the
		/// length box read-only.
		/// </summary>
		private bool _LastTerrain = false;
		public event LengthChangedEvent LengthChanged;
		/// <summary>
		/// While true, qvtxtLength_ValueChanged does not raise LengthChanged.
		/// </summary>
		private bool _Dimensioning = true;

		#endregion

		#region Methods

		public TerrainControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Parses the value in the given unit into the terrain's Length property, then rebinds and
		/// repaints the box so it shows the new value.
		/// </summary>
		public void SetLength(Double Length, QUnit LengthUnit)
		{
			QProperties qProperties = _PipelineOnshoreSectionTerrain.Properties;

			qProperties["Length"].Parse(Length, LengthUnit.ID);
			this.qvtxtLength.QValue = qProperties["Length"];
			
			this.qvtxtLength.Refresh();
		}
	
		public Double GetLength(QUnit LengthUnit)
		{
			return _PipelineOnshoreSectionTerrain.Properties["Length"].ToDouble(LengthUnit.ID);
		}

		public bool GetLengthLocked()
		{
			return _PipelineOnshoreSectionTerrain.Properties["Length"].IsLocked;
		}

		public bool IsActive()
		{
			if(_PipelineOnshoreSectionTerrain != null)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Fields are assigned first because everything after them reads the terrain. ChangeUnit
		/// runs before RefreshView so the bound length already shows in LengthUnit.
		/// </summary>
		public void DimensionSheet(PipelineOnshoreSectionTerrain POST, PipelineOnshoreSection POS, QUnit LengthUnit)
		{
			_PipelineOnshoreSectionTerrain = POST;
			_PipelineOnshoreSection = POS;
			QProperties qProperties = _PipelineOnshoreSectionTerrain.Properties;
			this.qvcboTerrainType.Items = ListsUI.UITerrainsEn();
			this.qvcboTerrainType.UseEnumeration = true;
			this.qvcboConsType.Items = ListsUI.UIConstructionTypes();
			this.qvcboConsType.UseEnumeration = true;

			qProperties["Length"].ChangeUnit(LengthUnit);

			_Dimensioning = true;
			this.qvtxtLength.LockStatusChanged += new LockStatusChangedEventHandler(qvtxtLength_LockStatusChanged);
			this.qvtxtLength.ReadOnly = false;
			// The last terrain's length can't be typed into; the box is reset to editable first,
			// so a reused control does not keep an old read-only state.
			if (_LastTerrain)
			{
				this.qvtxtLength.ReadOnly = true;
			}
			_Dimensioning = false;
			RefreshView();

			// The label takes the unit of the value RefreshView just bound.
			this.lblLengthUnit.Text = this.qvtxtLength.QValue.QUnit.Abbr;
			this.qvalcntMain.ComponentForSynchronisation = (IRecalculable)_PipelineOnshoreSectionTerrain;
		}

		#endregion

		#region Properties

		public PipelineOnshoreSectionTerrain Component
		{
			get
			{
				return _PipelineOnshoreSectionTerrain;
			}
		}

		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
			this.qvtxtEstuary = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtPipeline = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblLengthUnit = new System.Windows.Forms.Label();
			this.qvcboConsType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvcboTerrainType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvtxtMinorRoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtRailway = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtMajorRoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtMinorRiver = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtMajorRiver = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtLayDur = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtCrossDur = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.qvtxtEstuary);
			this.qvalcntMain.Controls.Add(this.qvtxtPipeline);
			this.qvalcntMain.Controls.Add(this.lblLengthUnit);
			this.qvalcntMain.Controls.Add(this.qvcboConsType);
			this.qvalcntMain.Controls.Add(this.qvcboTerrainType);
			this.qvalcntMain.Controls.Add(this.qvtxtMinorRoad);
			this.qvalcntMain.Controls.Add(this.qvtxtRailway);
			this.qvalcntMain.Controls.Add(this.qvtxtMajorRoad);
			this.qvalcntMain.Controls.Add(this.qvtxtMinorRiver);
			this.qvalcntMain.Controls.Add(this.qvtxtMajorRiver);
			this.qvalcntMain.Controls.Add(this.qvtxtLayDur);
			this.qvalcntMain.Controls.Add(this.qvtxtLength);
			this.qvalcntMain.Controls.Add(this.qvtxtCrossDur);
			this.qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
			this.qvalcntMain.Name = "qvalcntMain";
			this.qvalcntMain.Size = new System.Drawing.Size(875, 24);
			this.qvalcntMain.TabIndex = 0;
			// 
			// qvtxtEstuary
			// 
			this.qvtxtEstuary.Caption = "";
			this.qvtxtEstuary.Location = new System.Drawing.Point(335, 0);
			this.qvtxtEstuary.Margin1 = 16;
			this.qvtxtEstuary.Margin2 = 46;
			this.qvtxtEstuary.Name = "qvtxtEstuary";
			this.qvtxtEstuary.Size = new System.Drawing.Size(48, 24);
			this.qvtxtEstuary.TabIndex = 3;
			this.qvtxtEstuary.TabStop = false;
			// 
			// qvtxtPipeline
			// 
			this.qvtxtPipeline.Caption = "";
			this.qvtxtPipeline.Location = new System.Drawing.Point(647, 0);
			this.qvtxtPipeline.Margin1 = 16;
			this.qvtxtPipeline.Margin2 = 46;
			this.qvtxtPipeline.Name = "qvtxtPipeline";
			this.qvtxtPipeline.Size = new System.Drawing.Size(48, 24);
			this.qvtxtPipeline.TabIndex = 9;
			this.qvtxtPipeline.TabStop = false;
			// 
			// lblLengthUnit
			// 
			this.lblLengthUnit.Location = new System.Drawing.Point(311, 4);
			this.lblLengthUnit.Name = "lblLengthUnit";
			this.lblLengthUnit.Size = new System.Drawing.Size(32, 20);
			this.lblLengthUnit.TabIndex = 11;
			this.lblLengthUnit.Text = "km";
			// 
			// qvcboConsType
			// 
			this.qvcboConsType.Caption = "";
			this.qvcboConsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.qvcboConsType.Location = new System.Drawing.Point(135, 0);
			this.qvcboConsType.Margin1 = 15;
			this.qvcboConsType.Margin2 = 100;
			this.qvcboConsType.Name = "qvcboConsType";
			this.qvcboConsType.Size = new System.Drawing.Size(105, 24);
			this.qvcboConsType.TabIndex = 1;
			this.qvcboConsType.UseEnumeration = false;
			// 
			// qvcboTerrainType
			// 
			this.qvcboTerrainType.Caption = "";
			this.qvcboTerrainType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.qvcboTerrainType.Location = new System.Drawing.Point(4, 0);
			this.qvcboTerrainType.Margin1 = 15;
			this.qvcboTerrainType.Margin2 = 130;
			this.qvcboTerrainType.Name = "qvcboTerrainType";
			this.qvcboTerrainType.Size = new System.Drawing.Size(131, 24);
			this.qvcboTerrainType.TabIndex = 0;
			this.qvcboTerrainType.UseEnumeration = false;
			// 
			// qvtxtMinorRoad
			// 
			this.qvtxtMinorRoad.Caption = "";
			this.qvtxtMinorRoad.Location = new System.Drawing.Point(543, 0);
			this.qvtxtMinorRoad.Margin1 = 16;
			this.qvtxtMinorRoad.Margin2 = 46;
			this.qvtxtMinorRoad.Name = "qvtxtMinorRoad";
			this.qvtxtMinorRoad.Size = new System.Drawing.Size(48, 24);
			this.qvtxtMinorRoad.TabIndex = 7;
			this.qvtxtMinorRoad.TabStop = false;
			// 
			// qvtxtRailway
			// 
			this.qvtxtRailway.Caption = "";
			this.qvtxtRailway.Location = new System.Drawing.Point(595, 0);
			this.qvtxtRailway.Margin1 = 16;
			this.qvtxtRailway.Margin2 = 46;
			this.qvtxtRailway.Name = "qvtxtRailway";
			this.qvtxtRailway.Size = new System.Drawing.Size(48, 24);
			this.qvtxtRailway.TabIndex = 8;
			this.qvtxtRailway.TabStop = false;
			// 
			// qvtxtMajorRoad
			// 
			this.qvtxtMajorRoad.Caption = "";
			this.qvtxtMajorRoad.Location = new System.Drawing.Point(491, 0);
			this.qvtxtMajorRoad.Margin1 = 16;
			this.qvtxtMajorRoad.Margin2 = 46;
			this.qvtxtMajorRoad.Name = "qvtxtMajorRoad";
			this.qvtxtMajorRoad.Size = new System.Drawing.Size(48, 24);
			this.qvtxtMajorRoad.TabIndex = 6;
			this.qvtxtMajorRoad.TabStop = false;
			// 
			// qvtxtMinorRiver
			// 
			this.qvtxtMinorRiver.Caption = "";
			this.qvtxtMinorRiver.Location = new System.Drawing.Point(439, 0);
			this.qvtxtMinorRiver.Margin1 = 16;
			this.qvtxtMinorRiver.Margin2 = 46;
			this.qvtxtMinorRiver.Name = "qvtxtMinorRiver";
			this.qvtxtMinorRiver.Size = new System.Drawing.Size(48, 24);
			this.qvtxtMinorRiver.TabIndex = 5;
			this.qvtxtMinorRiver.TabStop = false;
			// 
			// qvtxtMajorRiver
			// 
			this.qvtxtMajorRiver.Caption = "";
			this.qvtxtMajorRiver.Location = new System.Drawing.Point(387, 0);
			this.qvtxtMajorRiver.Margin1 = 16;
			this.qvtxtMajorRiver.Margin2 = 46;
			this.qvtxtMajorRiver.Name = "qvtxtMajorRiver";
			this.qvtxtMajorRiver.Size = new System.Drawing.Size(48, 24);
			this.qvtxtMajorRiver.TabIndex = 4;
			this.qvtxtMajorRiver.TabStop = false;
			// 
			// qvtxtLayDur
			// 
			this.qvtxtLayDur.Caption = "";
			this.qvtxtLayDur.Location = new System.Drawing.Point(701, 0);
			this.qvtxtLayDur.Margin1 = 16;
			this.qvtxtLayDur.Margin2 = 61;
			this.qvtxtLayDur.Name = "qvtxtLayDur";
			this.qvtxtLayDur.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
			this.qvtxtLayDur.Size = new System.Drawing.Size(85, 24);
			this.qvtxtLayDur.TabIndex = 10;
			this.qvtxtLayDur.TabStop = false;
			// 
			// qvtxtLength
			// 
			this.qvtxtLength.Caption = "";
			this.qvtxtLength.Location = new System.Drawing.Point(237, 0);
			this.qvtxtLength.Margin1 = 15;
			this.qvtxtLength.Margin2 = 70;
			this.qvtxtLength.Name = "qvtxtLength";
			this.qvtxtLength.Size = new System.Drawing.Size(71, 24);
			this.qvtxtLength.TabIndex = 2;
			this.qvtxtLength.TabStop = false;
			this.qvtxtLength.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvtxtLength_ValueChanged);
			// 
			// qvtxtCrossDur
			// 
			this.qvtxtCrossDur.Caption = "";
			this.qvtxtCrossDur.Location = new System.Drawing.Point(786, 0);
			this.qvtxtCrossDur.Margin1 = 16;
			this.qvtxtCrossDur.Margin2 = 61;
			this.qvtxtCrossDur.Name = "qvtxtCrossDur";
			this.qvtxtCrossDur.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
			this.qvtxtCrossDur.Size = new System.Drawing.Size(96, 24);
			this.qvtxtCrossDur.TabIndex = 11;
			this.qvtxtCrossDur.TabStop = false;
			// 
			// TerrainControl
			// 
			this.Controls.Add(this.qvalcntMain);
			this.Name = "TerrainControl";
			this.Size = new System.Drawing.Size(875, 24);
			this.qvalcntMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Acts only when the length becomes unlocked; locking it does nothing here.
		/// </summary>
		private void qvtxtLength_LockStatusChanged(object sender, EventArgs e)
		{
			if (!this.qvtxtLength.QValue.IsLocked)
			{
				_PipelineOnshoreSection.SharePipelineSectionLength(false);	// Turn off the length sharing
				WorkOutLength();
				_PipelineOnshoreSectionTerrain.Recalculate(this.qvtxtLength.QValue);
				// If conversion throws, 0 is reported; the finally block makes sure listeners are
				// told in either case.
				Double LengthValue = 0.0;
				QUnit LengthUnit = this.qvtxtLength.QValue.QUnit;
				try
				{
					LengthValue = this.qvtxtLength.QValue.ToDouble(LengthUnit);
				}
				catch
				{
					LengthValue = 0.0;
				}
				finally
				{
					LengthChanged(this.Name, LengthValue, LengthUnit);
				}
				RefreshView();
			}
		}

		#region PublicMethods

		/// <summary>
		/// Binds each control to its property by key; these keys must exist in the terrain's
		/// Properties.
		/// </summary>
		internal void RefreshView()
		{
			QProperties qProperties = _PipelineOnshoreSectionTerrain.Properties;

			this.qvcboTerrainType.QValue = qProperties["TerrainType"];
			this.qvcboConsType.QValue = qProperties["ConstructionType"];
			this.qvtxtLength.QValue = qProperties["Length"];
			this.qvtxtEstuary.QValue = qProperties["Estuary"];
			this.qvtxtMajorRiver.QValue = qProperties["MajorRiver"];
			this.qvtxtMinorRiver.QValue = qProperties["MinorRiver"];
			this.qvtxtMajorRoad.QValue = qProperties["MajorRoad"];
			this.qvtxtMinorRoad.QValue = qProperties["MinorRoad"];
			this.qvtxtRailway.QValue = qProperties["Railway"];
			this.qvtxtPipeline.QValue = qProperties["Pipeline"];
			this.qvtxtLayDur.QValue = qProperties["LayPipeDuration"];
			this.qvtxtCrossDur.QValue = qProperties["CrossingDuration"];
		}

		#endregion PublicMethods

		#region PrivateMethods

		/// <summary>
		/// Example: section length 10 km, sibling terrains 3 km and 2 km, result 5 km. Nothing here
		/// keeps the result from going negative when the siblings add up to more than the section.
		/// </summary>
		private void WorkOutLength()
		{
			QProperties qProperties = _PipelineOnshoreSection.Properties;
			QUnit qUnit = qProperties["Length"].QUnit;
			Double longLength = qProperties["Length"].ToDouble(qUnit);
			foreach (PipelineOnshoreSectionTerrain poSectionTerrain in _PipelineOnshoreSection.GetTerrains())
			{
				// Siblings are told apart by Name, so any terrain with the same Name as this one
				// is not subtracted.
				if (poSectionTerrain.Name != _PipelineOnshoreSectionTerrain.Name)
				{
					longLength -= poSectionTerrain.GetTerrainLength(qUnit);
				}
			}
			_PipelineOnshoreSectionTerrain.SetTerrainLength(longLength, qUnit, false);
        }

		#endregion PrivateMethods


		#region Event handlers

		/// <summary>
		/// Sends the edited length in the box's current unit, using 0 if conversion throws.
		/// </summary>
		private void qvtxtLength_ValueChanged(object sender, System.EventArgs e)
		{
            if (!_Dimensioning)
            {
                Double LengthValue = 0.0;
                QUnit LengthUnit = this.qvtxtLength.QValue.QUnit;
                try
                {
                    LengthValue = this.qvtxtLength.QValue.ToDouble(LengthUnit);
                }
                catch
                {
                    LengthValue = 0.0;
                }
                finally
                {
                    LengthChanged(this.Name, LengthValue, LengthUnit);
                }
            }
        }
		#endregion EventHandlers

		/// <summary>
		/// Write-only; the value matters only before DimensionSheet.
		/// </summary>
		public bool LastTerrain
		{
			set
			{
				this._LastTerrain = value;
			}
		}
	}
}
