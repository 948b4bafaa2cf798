/*
 * Shows and edits the inputs of a mooring: mooring type, anchor type, soil, environmental
 * conditions and the mooring line size, count and lengths, each as a QValue combo box or text box.
 * SetUpMooringInput must run before the control is used, because it stores the adapter, the anchor
 * lists for each line type and the recalculating component, and then fills every control from the
 * adapter. The anchor combo depends on the mooring type combo. It is rebuilt whenever that combo's
 * value or lock status changes, and each rebuild first passes the adapter's anchor value to the
 * component for recalculation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Complex control for presenting Allowed anchors to the user, based on selected Mooring type
	/// </summary>
	public class QValMooringInput : UserControl
	{
		/// <summary>
		/// Source of every value shown; its anchor type is read again each time the anchor combo is
		/// rebuilt.
		/// </summary>
		private IMooringAdapter _mooringAdapter;
		/// <summary>
		/// Anchor choices keyed by mooring line type; the anchor combo only ever shows the list for
		/// the selected type.
		/// </summary>
		private Dictionary<MooringLine,ListDictionary> _anchorTypesForEachMooringType;
		/// <summary>
		/// Recalculates a QValue before it is shown, both when the anchor combo is rebuilt and when
		/// the mooring type is unlocked.
		/// </summary>
		private IRecalculable _Component;
		private System.Windows.Forms.GroupBox grpMooringType;
		private System.Windows.Forms.GroupBox grpEnvironment;
		private System.Windows.Forms.GroupBox grpMooringChains;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qValCboEnvironment;
		private QValueTextBox qValTxtWaveHeight;
		private QValueTextBox qValTxtTidalCurrent;
		private QValueTextBox qValTxtWindSpeed;
		private QValueComboBox qValCboMooringChainSize;
		private QValueTextBox qValTxtNumberOfMooringLines;
		private QValueComboBox qValCboSoil;
		private QValueComboBox qValCboAnchorType;
		private QValueComboBox qValCboMooringType;
		private QValueTextBox qValTxtMooringLineChainLength;
		private QValueTextBox qValTxtMooringLineRopeLength;
		private QValueTextBox qValTxtMooringLineWireLength;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor
		/// </summary>
		public QValMooringInput()
		{
			InitializeComponent();
		}

		/// <param name="MooringAdapter">The Mooring Adapter containing the list of valid Mooring Types, valid Anchors for each
		/// Mooring Type, Soil types, Environmental conditions</param>
		/// <param name="MooringTypes">The valid CALM mooring types, for passing to the Mooring Type combo box</param>
		/// <param name="AnchorTypesForEachMooringType">The valid anchors for each MooringType</param>
		/// <param name="SoilTypes">The valid Soil types, for passing to the Soil Type combo box</param>
		/// <param name="EnvironmentTypes">The valid Environmental conditions, for passing to the Environmental Condition combo box</param>
		/// <param name="MooringChainSizes">The available chain sizes, for passing to the Mooring Chain size combo box</param>
		internal void SetUpMooringInput(IMooringAdapter MooringAdapter,
			ListDictionary MooringTypes,
			Dictionary<MooringLine, ListDictionary> AnchorTypesForEachMooringType,
			ListDictionary SoilTypes,
			ListDictionary EnvironmentTypes,
			ListDictionary MooringChainSizes,
            IRecalculable Component)
		{
			// The three fields are set first because SetUpAnchorTypeCombo, called below, reads all
			// of them.
			_mooringAdapter = MooringAdapter;
			_anchorTypesForEachMooringType = AnchorTypesForEachMooringType;
			_Component = Component;
			//
			// Set up combos for mooring type
			//
			qValCboMooringType.UseEnumeration = false;
			qValCboMooringType.Items = MooringTypes;		// Fill combo with valid mooring types
			qValCboMooringType.QValue = MooringAdapter.MooringType;	// Set combo to appropriate value
			// Runs only after the mooring type combo holds its value, since the anchor list is
			// chosen from that value.
			SetUpAnchorTypeCombo();
			//
			// Set up combos for soil type
			//
			qValCboSoil.UseEnumeration = false;
			qValCboSoil.Items = SoilTypes;								// Fill combo with valid soil types
			qValCboSoil.QValue = MooringAdapter.SoilCondition;			// Set combo to appropriate value
			//
			// Set up combos for environment type
			//
			qValCboEnvironment.UseEnumeration = false;
			qValCboEnvironment.Items = EnvironmentTypes;					// Fill combo with valid env. types
			qValCboEnvironment.QValue = MooringAdapter.EnvironConditions;	// Set combo to appropriate value
            //
            // Set up QValueTextboxes
            //
            qValTxtWaveHeight.QValue = MooringAdapter.WaveHeight;
			qValTxtWindSpeed.QValue = MooringAdapter.WindSpeed;
			qValTxtTidalCurrent.QValue = MooringAdapter.TidalCurrent;
            //
            // Set up combos for mooring line
            //
			qValCboMooringChainSize.UseEnumeration = false;
			qValCboMooringChainSize.Items = MooringChainSizes;			// Fill combo with valid chain sizes
			qValCboMooringChainSize.QValue = MooringAdapter.SizeOfChain;	// Set combo to appropriate value

			qValTxtNumberOfMooringLines.QValue = MooringAdapter.NumberOfLines;
            qValTxtMooringLineChainLength.QValue = MooringAdapter.MooringLine_ChainLength;
			qValTxtMooringLineRopeLength.QValue = MooringAdapter.MooringLine_RopeLength;
			qValTxtMooringLineWireLength.QValue = MooringAdapter.MooringLine_WireLength;
		}

		private void SetUpAnchorTypeCombo()
		{
			// Maps the string form of the selected mooring type to its MooringLine, which decides
			// which anchor list is offered.
			MooringLine MooringLineType = MooringTypeLineId(qValCboMooringType.QValue.ToString());
			SetUpAnchorTypeCombo(qValCboAnchorType, MooringLineType);
		}

		private void SetUpAnchorTypeCombo(QValueComboBox AnchorTypesCombo, MooringLine MooringLineType)
		{
			ListDictionary AnchorTypesList = new ListDictionary();
			// Linear search for the entry whose key matches; if none matches, the list stays the
			// empty one created above.
			foreach (KeyValuePair<MooringLine, ListDictionary> lineTypes in _anchorTypesForEachMooringType)
			{
				if (lineTypes.Key == MooringLineType)
				{
					AnchorTypesList = lineTypes.Value;
					break;
				}
			}
			// An unknown line type and a line type with an empty list both end here, so the anchor
			// combo is never filled with no choices.
			if (AnchorTypesList.Count < 1)
			{
				throw new ArgumentOutOfRangeException("No valid anchor types exist for mooring type " + MooringLineType.ToString());
			}

			// The adapter's current anchor value goes to the component for recalculation before
			// the combo shows it, so the combo displays the recalculated state.
			QValue curAnchorType = _mooringAdapter.AnchorType;
			// recalculate it in order to provide correct value
			_Component.Recalculate(curAnchorType);

			AnchorTypesCombo.UseEnumeration = false;
			// The items are replaced before the value is set, so the value is selected against the
			// list for the current line type.
			AnchorTypesCombo.Items = AnchorTypesList;						// Fill combo with valid anchor types
			AnchorTypesCombo.QValue = curAnchorType;	// Set combo to appropriate value
		}

		/// <summary>
		/// A different mooring type can allow different anchors, so the anchor combo is rebuilt
		/// from the new selection.
		/// </summary>
		private void qValCboMooringType_ValueChanged(object sender, EventArgs e)
		{
			SetUpAnchorTypeCombo();
		}

		private void qValCboMooringType_LockStatusChanged(object sender, EventArgs e)
		{
			// reassure our contet is actual for the moment
			QValue qVal = (sender as QValueComboBox).QValue;
			// Only an unlocked value is recalculated; a locked value is left as it is. The anchor
			// combo is rebuilt in both cases.
			if (!qVal.IsLocked)
			{
				_Component.Recalculate(qVal);	
			}
			SetUpAnchorTypeCombo();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            RalnoTo.Questor.Presentation.QValueControls.Precision precisionRopeLength = new RalnoTo.Questor.Presentation.QValueControls.Precision();
            RalnoTo.Questor.Presentation.QValueControls.Precision precisionChainSize = new RalnoTo.Questor.Presentation.QValueControls.Precision();
            RalnoTo.Questor.Presentation.QValueControls.Precision precisionChainLength = new RalnoTo.Questor.Presentation.QValueControls.Precision();
            RalnoTo.Questor.Presentation.QValueControls.Precision precisionWireLength = new RalnoTo.Questor.Presentation.QValueControls.Precision();
            this.grpMooringType = new System.Windows.Forms.GroupBox();
            this.qValCboSoil = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qValCboAnchorType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qValCboMooringType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.grpEnvironment = new System.Windows.Forms.GroupBox();
            this.qValTxtTidalCurrent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qValTxtWindSpeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qValCboEnvironment = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qValTxtWaveHeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpMooringChains = new System.Windows.Forms.GroupBox();
            this.qValTxtMooringLineRopeLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qValTxtNumberOfMooringLines = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qValCboMooringChainSize = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qValTxtMooringLineChainLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qValTxtMooringLineWireLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpMooringType.SuspendLayout();
            this.grpEnvironment.SuspendLayout();
            this.grpMooringChains.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMooringType
            // 
            this.grpMooringType.Controls.Add(this.qValCboSoil);
            this.grpMooringType.Controls.Add(this.qValCboAnchorType);
            this.grpMooringType.Controls.Add(this.qValCboMooringType);
            this.grpMooringType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpMooringType.Location = new System.Drawing.Point(4, 0);
            this.grpMooringType.Name = "grpMooringType";
            this.grpMooringType.Size = new System.Drawing.Size(296, 94);
            this.grpMooringType.TabIndex = 0;
            this.grpMooringType.TabStop = false;
            // 
            // qValCboSoil
            // 
            this.qValCboSoil.Caption = "Soil condition";
            this.qValCboSoil.Location = new System.Drawing.Point(8, 64);
            this.qValCboSoil.Margin1 = 130;
            this.qValCboSoil.Margin2 = 260;
            this.qValCboSoil.Name = "qValCboSoil";
            this.qValCboSoil.QValue = null;
            this.qValCboSoil.Size = new System.Drawing.Size(280, 24);
            this.qValCboSoil.TabIndex = 3;
            this.qValCboSoil.UseEnumeration = false;
            // 
            // qValCboAnchorType
            // 
            this.qValCboAnchorType.Caption = "Anchor type";
            this.qValCboAnchorType.Location = new System.Drawing.Point(8, 40);
            this.qValCboAnchorType.Margin1 = 130;
            this.qValCboAnchorType.Margin2 = 260;
            this.qValCboAnchorType.Name = "qValCboAnchorType";
            this.qValCboAnchorType.QValue = null;
            this.qValCboAnchorType.Size = new System.Drawing.Size(280, 24);
            this.qValCboAnchorType.TabIndex = 2;
            this.qValCboAnchorType.UseEnumeration = false;
            // 
            // qValCboMooringType
            // 
            this.qValCboMooringType.Caption = "Mooring type";
            this.qValCboMooringType.Location = new System.Drawing.Point(8, 16);
            this.qValCboMooringType.Margin1 = 130;
            this.qValCboMooringType.Margin2 = 260;
            this.qValCboMooringType.Name = "qValCboMooringType";
            this.qValCboMooringType.QValue = null;
            this.qValCboMooringType.Size = new System.Drawing.Size(280, 24);
            this.qValCboMooringType.TabIndex = 1;
            this.qValCboMooringType.UseEnumeration = false;
            this.qValCboMooringType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qValCboMooringType_ValueChanged);
            this.qValCboMooringType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qValCboMooringType_LockStatusChanged);
            // 
            // grpEnvironment
            // 
            this.grpEnvironment.Controls.Add(this.qValTxtTidalCurrent);
            this.grpEnvironment.Controls.Add(this.qValTxtWindSpeed);
            this.grpEnvironment.Controls.Add(this.qValCboEnvironment);
            this.grpEnvironment.Controls.Add(this.qValTxtWaveHeight);
            this.grpEnvironment.Location = new System.Drawing.Point(4, 98);
            this.grpEnvironment.Name = "grpEnvironment";
            this.grpEnvironment.Size = new System.Drawing.Size(296, 120);
            this.grpEnvironment.TabIndex = 1;
            this.grpEnvironment.TabStop = false;
            this.grpEnvironment.Text = "Environment";
            // 
            // qValTxtTidalCurrent
            // 
            this.qValTxtTidalCurrent.Caption = "Tidal current";
            this.qValTxtTidalCurrent.Location = new System.Drawing.Point(8, 90);
            this.qValTxtTidalCurrent.Margin1 = 130;
            this.qValTxtTidalCurrent.Margin2 = 220;
            this.qValTxtTidalCurrent.Name = "qValTxtTidalCurrent";
            this.qValTxtTidalCurrent.QValue = null;
            this.qValTxtTidalCurrent.Size = new System.Drawing.Size(280, 24);
            this.qValTxtTidalCurrent.TabIndex = 3;
            // 
            // qValTxtWindSpeed
            // 
            this.qValTxtWindSpeed.Caption = "Wind speed";
            this.qValTxtWindSpeed.Location = new System.Drawing.Point(8, 66);
            this.qValTxtWindSpeed.Margin1 = 130;
            this.qValTxtWindSpeed.Margin2 = 220;
            this.qValTxtWindSpeed.Name = "qValTxtWindSpeed";
            this.qValTxtWindSpeed.QValue = null;
            this.qValTxtWindSpeed.Size = new System.Drawing.Size(280, 24);
            this.qValTxtWindSpeed.TabIndex = 2;
            // 
            // qValCboEnvironment
            // 
            this.qValCboEnvironment.Caption = "Conditions";
            this.qValCboEnvironment.Location = new System.Drawing.Point(8, 16);
            this.qValCboEnvironment.Margin1 = 130;
            this.qValCboEnvironment.Margin2 = 260;
            this.qValCboEnvironment.Name = "qValCboEnvironment";
            this.qValCboEnvironment.QValue = null;
            this.qValCboEnvironment.Size = new System.Drawing.Size(280, 24);
            this.qValCboEnvironment.TabIndex = 0;
            this.qValCboEnvironment.UseEnumeration = false;
            // 
            // qValTxtWaveHeight
            // 
            this.qValTxtWaveHeight.Caption = "Wave height";
            this.qValTxtWaveHeight.Location = new System.Drawing.Point(8, 42);
            this.qValTxtWaveHeight.Margin1 = 130;
            this.qValTxtWaveHeight.Margin2 = 220;
            this.qValTxtWaveHeight.Name = "qValTxtWaveHeight";
            this.qValTxtWaveHeight.QValue = null;
            this.qValTxtWaveHeight.Size = new System.Drawing.Size(280, 24);
            this.qValTxtWaveHeight.TabIndex = 1;
            // 
            // grpMooringChains
            // 
            this.grpMooringChains.Controls.Add(this.qValTxtMooringLineWireLength);
            this.grpMooringChains.Controls.Add(this.qValTxtMooringLineRopeLength);
            this.grpMooringChains.Controls.Add(this.qValTxtNumberOfMooringLines);
            this.grpMooringChains.Controls.Add(this.qValCboMooringChainSize);
            this.grpMooringChains.Controls.Add(this.qValTxtMooringLineChainLength);
            this.grpMooringChains.Location = new System.Drawing.Point(4, 220);
            this.grpMooringChains.Name = "grpMooringChains";
            this.grpMooringChains.Size = new System.Drawing.Size(296, 144);
            this.grpMooringChains.TabIndex = 2;
            this.grpMooringChains.TabStop = false;
            // 
            // qValTxtMooringLineRopeLength
            // 
            this.qValTxtMooringLineRopeLength.Caption = "Rope length";
            this.qValTxtMooringLineRopeLength.Location = new System.Drawing.Point(8, 90);
            this.qValTxtMooringLineRopeLength.Margin1 = 130;
            this.qValTxtMooringLineRopeLength.Margin2 = 220;
            this.qValTxtMooringLineRopeLength.Name = "qValTxtMooringLineRopeLength";
            precisionRopeLength.Digits = 0;
            precisionRopeLength.Type = QPrecisionType.None;
            this.qValTxtMooringLineRopeLength.Precision = precisionRopeLength;
            this.qValTxtMooringLineRopeLength.QValue = null;
            this.qValTxtMooringLineRopeLength.Size = new System.Drawing.Size(280, 24);
            this.qValTxtMooringLineRopeLength.TabIndex = 3;
            // 
            // qValTxtNumberOfMooringLines
            // 
            this.qValTxtNumberOfMooringLines.Caption = "Number of mooring lines";
            this.qValTxtNumberOfMooringLines.Location = new System.Drawing.Point(8, 42);
            this.qValTxtNumberOfMooringLines.Margin1 = 130;
            this.qValTxtNumberOfMooringLines.Margin2 = 220;
            this.qValTxtNumberOfMooringLines.Name = "qValTxtNumberOfMooringLines";
            this.qValTxtNumberOfMooringLines.QValue = null;
            this.qValTxtNumberOfMooringLines.Size = new System.Drawing.Size(280, 24);
            this.qValTxtNumberOfMooringLines.TabIndex = 1;
            // 
            // qValCboMooringChainSize
            // 
            this.qValCboMooringChainSize.Caption = "Mooring chain size";
            this.qValCboMooringChainSize.Location = new System.Drawing.Point(8, 16);
            this.qValCboMooringChainSize.Margin1 = 130;
            this.qValCboMooringChainSize.Margin2 = 220;
            this.qValCboMooringChainSize.MaxDropDownItems = 16;
            this.qValCboMooringChainSize.Name = "qValCboMooringChainSize";
            precisionChainSize.Digits = 3;
            precisionChainSize.Type = QPrecisionType.DecimalPlaces;
            this.qValCboMooringChainSize.Precision = precisionChainSize;
            this.qValCboMooringChainSize.QValue = null;
            this.qValCboMooringChainSize.Size = new System.Drawing.Size(280, 24);
            this.qValCboMooringChainSize.TabIndex = 0;
            this.qValCboMooringChainSize.UseEnumeration = false;
            // 
            // qValTxtMooringLineChainLength
            // 
            this.qValTxtMooringLineChainLength.Caption = "Chain length";
            this.qValTxtMooringLineChainLength.Location = new System.Drawing.Point(8, 66);
            this.qValTxtMooringLineChainLength.Margin1 = 130;
            this.qValTxtMooringLineChainLength.Margin2 = 220;
            this.qValTxtMooringLineChainLength.Name = "qValTxtMooringLineChainLength";
            precisionChainLength.Digits = 0;
            precisionChainLength.Type = QPrecisionType.None;
            this.qValTxtMooringLineChainLength.Precision = precisionChainLength;
            this.qValTxtMooringLineChainLength.QValue = null;
            this.qValTxtMooringLineChainLength.Size = new System.Drawing.Size(280, 24);
            this.qValTxtMooringLineChainLength.TabIndex = 2;
            // 
            // qValTxtMooringLineWireLength
            // 
            this.qValTxtMooringLineWireLength.Caption = "Wire length";
            this.qValTxtMooringLineWireLength.Location = new System.Drawing.Point(8, 114);
            this.qValTxtMooringLineWireLength.Margin1 = 130;
            this.qValTxtMooringLineWireLength.Margin2 = 220;
            this.qValTxtMooringLineWireLength.Name = "qValTxtMooringLineWireLength";
            precisionWireLength.Digits = 0;
            precisionWireLength.Type = QPrecisionType.None;
            this.qValTxtMooringLineWireLength.Precision = precisionWireLength;
            this.qValTxtMooringLineWireLength.QValue = null;
            this.qValTxtMooringLineWireLength.Size = new System.Drawing.Size(280, 24);
            this.qValTxtMooringLineWireLength.TabIndex = 4;
            // 
            // QValMooringInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMooringChains);
            this.Controls.Add(this.grpEnvironment);
            this.Controls.Add(this.grpMooringType);
            this.Name = "QValMooringInput";
            this.Size = new System.Drawing.Size(304, 370);
            this.grpMooringType.ResumeLayout(false);
            this.grpEnvironment.ResumeLayout(false);
            this.grpMooringChains.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
