/*
 * Shows an edit form for the emergency shelter, helideck and blast wall settings of a topside
 * quarters sub-component. The constructor builds the designer layout, then casts the sub-component
 * to TopsideQuarters. It registers that object with the base form for synchronisation. Finally it
 * binds each value control to a named entry of the object's Properties collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;


namespace RalnoTo.Questor.Presentation
{
	public class frmQuartersEmergency : frmQValueSubComponentBase
	{
		private GroupBox grpSpecific;
    private QValueTextBox qtxtWeightPerMan;
    private QValueTextBox qtxtNumberOfMen;
    private Label label1;
    private QValueCheckBox qchkHelideck;
    private GroupBox groupBox2;
    private QValueRadioButton qrdoEmergencyShelter;
    private Label label2;
    private GroupBox groupBox1;
    private QValueTextBox qtxtHelideckWeight;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private Container components = null;
		private GroupBox gbBlastWall;
		private QValueCheckBox qvalchkBlastWall;
    /// <summary>
    /// Holds the sub-component typed as TopsideQuarters; the constructor sets it once, and
    /// SetupControls reads it.
    /// </summary>
    private TopsideQuarters _quarters;

		public frmQuartersEmergency(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
			:base(subComponent, parentComponent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      // The cast throws InvalidCastException unless the sub-component passed in is a
      // TopsideQuarters.
      this._quarters = (TopsideQuarters) this._subComponent;
      // This cast throws InvalidCastException if TopsideQuarters does not implement IRecalculable.
      this.ComponentForSynchronisation = (IRecalculable) this._quarters;

      // This must follow the _quarters assignment, because binding reads _quarters.Properties.
      SetupControls();
		}
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, not on the finaliser path.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    private void InitializeComponent()
    {
      RalnoTo.Questor.Presentation.QValueControls.Precision precision1 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
      this.label1 = new System.Windows.Forms.Label();
      this.qchkHelideck = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.qtxtHelideckWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.qrdoEmergencyShelter = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.qtxtWeightPerMan = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qtxtNumberOfMen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpSpecific = new System.Windows.Forms.GroupBox();
      this.gbBlastWall = new System.Windows.Forms.GroupBox();
      this.qvalchkBlastWall = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.grpSpecific.SuspendLayout();
      this.gbBlastWall.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.gbBlastWall);
      this.qvalcntMain.Controls.Add(this.grpSpecific);
      this.qvalcntMain.Controls.Add(this.label1);
      this.qvalcntMain.Controls.Add(this.qchkHelideck);
      this.qvalcntMain.Controls.Add(this.groupBox2);
      this.qvalcntMain.Controls.Add(this.label2);
      this.qvalcntMain.Controls.Add(this.groupBox1);
      this.qvalcntMain.Size = new System.Drawing.Size(245, 420);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 420);
      this.pnlButtons.Size = new System.Drawing.Size(245, 38);
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new System.Drawing.Point(-476, 6);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(-392, 6);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(12, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(204, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "for non quarters platforms";
      // 
      // qchkHelideck
      // 
      this.qchkHelideck.Caption = "Helideck";
      this.qchkHelideck.Location = new System.Drawing.Point(20, 41);
      this.qchkHelideck.Name = "qchkHelideck";
      this.qchkHelideck.QValue = null;
      this.qchkHelideck.Size = new System.Drawing.Size(96, 16);
      this.qchkHelideck.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(12, 109);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(220, 40);
      this.label2.TabIndex = 3;
      this.label2.Text = "The weights used are equivalent rather than actual weights.";
      // 
      // qtxtHelideckWeight
      // 
      this.qtxtHelideckWeight.Caption = "Helideck weight";
      this.qtxtHelideckWeight.Location = new System.Drawing.Point(8, 28);
      this.qtxtHelideckWeight.Margin1 = 110;
      this.qtxtHelideckWeight.Margin2 = 165;
      this.qtxtHelideckWeight.Name = "qtxtHelideckWeight";
      this.qtxtHelideckWeight.QValue = null;
      this.qtxtHelideckWeight.Size = new System.Drawing.Size(200, 24);
      this.qtxtHelideckWeight.TabIndex = 0;
      this.qtxtHelideckWeight.TabStop = false;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.qtxtHelideckWeight);
      this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox1.Location = new System.Drawing.Point(12, 41);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(220, 60);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      // 
      // qrdoEmergencyShelter
      // 
      this.qrdoEmergencyShelter.Location = new System.Drawing.Point(12, 20);
      this.qrdoEmergencyShelter.Name = "qrdoEmergencyShelter";
      this.qrdoEmergencyShelter.QValue = null;
      this.qrdoEmergencyShelter.Size = new System.Drawing.Size(200, 100);
      this.qrdoEmergencyShelter.TabIndex = 0;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.qrdoEmergencyShelter);
      this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox2.Location = new System.Drawing.Point(12, 153);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(220, 128);
      this.groupBox2.TabIndex = 4;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Emergency shelter";
      // 
      // qtxtWeightPerMan
      // 
      this.qtxtWeightPerMan.Caption = "Weight per man";
      this.qtxtWeightPerMan.Location = new System.Drawing.Point(8, 52);
      this.qtxtWeightPerMan.Margin1 = 110;
      this.qtxtWeightPerMan.Margin2 = 165;
      this.qtxtWeightPerMan.Name = "qtxtWeightPerMan";
      this.qtxtWeightPerMan.QValue = null;
      this.qtxtWeightPerMan.Size = new System.Drawing.Size(200, 24);
      this.qtxtWeightPerMan.TabIndex = 1;
      this.qtxtWeightPerMan.TabStop = false;
      // 
      // qtxtNumberOfMen
      // 
      this.qtxtNumberOfMen.Caption = "Number of men";
      this.qtxtNumberOfMen.Location = new System.Drawing.Point(8, 24);
      this.qtxtNumberOfMen.Margin1 = 110;
      this.qtxtNumberOfMen.Margin2 = 165;
      this.qtxtNumberOfMen.Name = "qtxtNumberOfMen";
      precision1.Digits = 1;
      precision1.Type = RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces;
      this.qtxtNumberOfMen.Precision = precision1;
      this.qtxtNumberOfMen.QValue = null;
      this.qtxtNumberOfMen.Size = new System.Drawing.Size(200, 24);
      this.qtxtNumberOfMen.TabIndex = 0;
      this.qtxtNumberOfMen.TabStop = false;
      // 
      // grpSpecific
      // 
      this.grpSpecific.Controls.Add(this.qtxtWeightPerMan);
      this.grpSpecific.Controls.Add(this.qtxtNumberOfMen);
      this.grpSpecific.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpSpecific.Location = new System.Drawing.Point(12, 285);
      this.grpSpecific.Name = "grpSpecific";
      this.grpSpecific.Size = new System.Drawing.Size(220, 84);
      this.grpSpecific.TabIndex = 5;
      this.grpSpecific.TabStop = false;
      this.grpSpecific.Text = "User defined shelter";
      // 
      // gbBlastWall
      // 
      this.gbBlastWall.Controls.Add(this.qvalchkBlastWall);
      this.gbBlastWall.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.gbBlastWall.Location = new System.Drawing.Point(12, 372);
      this.gbBlastWall.Name = "gbBlastWall";
      this.gbBlastWall.Size = new System.Drawing.Size(220, 42);
      this.gbBlastWall.TabIndex = 6;
      this.gbBlastWall.TabStop = false;
      // 
      // qvalchkBlastWall
      // 
      this.qvalchkBlastWall.Caption = "Blast wall";
      this.qvalchkBlastWall.Location = new System.Drawing.Point(8, 16);
      this.qvalchkBlastWall.Name = "qvalchkBlastWall";
      this.qvalchkBlastWall.QValue = null;
      this.qvalchkBlastWall.Size = new System.Drawing.Size(147, 22);
      this.qvalchkBlastWall.TabIndex = 0;
      // 
      // frmQuartersEmergency
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(245, 458);
      this.Name = "frmQuartersEmergency";
      this.Text = "Emergency shelter & helideck";
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.grpSpecific.ResumeLayout(false);
      this.gbBlastWall.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion
    private void SetupControls()
    {
      // The designer places these buttons at negative x, off the visible panel, so they are moved
      // onto it here; this runs after InitializeComponent and so overrides those positions.
      this.cmdOK.Location = new Point(60, 8);
      this.cmdCancel.Location = new Point(148, 8);
      
      QProperties properties = this._quarters.Properties;

      // Property keys are matched by string, so each must match the name TopsideQuarters uses.
      qchkHelideck.QValue = properties["Helideck"];
      qtxtHelideckWeight.QValue = properties["HelideckWeight"];

			// Unlike the other controls, the radio button receives its property through
			// DimensionQRadioButton, which also takes the layout numbers for its options.
			qrdoEmergencyShelter .DimensionQRadioButton(1,5,100,20,150,15,properties["EmergencyShelterSize"]);
      // The designer gives this box integer precision, so the number of men is shown as a whole
      // number.
      qtxtNumberOfMen.QValue  = properties["EmergencyShelterNumMen"];
      qtxtWeightPerMan .QValue = properties["EmergencyShelterWeightPerMan"];
      // The blast wall check box is bound last; it sits in its own group box at the bottom of the
      // panel.
      qvalchkBlastWall.QValue = properties["BlastWall"];
    }
	}
}
