/*
 * Shows and edits the road sub-component in a dialog, binding each of its named properties to a
 * value control. The constructor first lets the designer code build the controls, then casts the
 * sub-component and stores it through the Road setter, which fills both fields. Only then does
 * InitializeQValueControls look up each key in the properties of that one object and assign it to
 * its control. The controls sit in eight rows, one for each of five routes and three named other
 * roads, each with a length box, a Type combo and a Terrain combo, plus a read-only total.
 */
namespace RalnoTo.Questor.Presentation
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using RalnoTo.Questor.CoreUI;
	using RalnoTo.Questor.Presentation.QValueControls;


	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.Domain.Component;

	/// <summary>
	/// Dialog for editing the road infrastructure sub-component.
	/// </summary>
	public class frmRoad : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		/// <summary>
		/// The sub-component being edited, kept under its concrete type so it can be set as the
		/// container's synchronisation target.
		/// </summary>
		private InfrastructureRoad _Road;
		/// <summary>
		/// The same object seen through IQTechnicalEngine, which must be implemented by
		/// InfrastructureRoad for the setter's assignment to compile; every bound value is read
		/// from its Properties.
		/// </summary>
		private IQTechnicalEngine _RoadTE;

		/// <summary>
		/// Has no text of its own; qvalChkRoad is placed at (8, 0), on the group's top border.
		/// </summary>
		private GroupBox grpRoad;
		private QValueTextBox qvalTxtRTFRoad;
		private QValueTextBox qvalTxtTotal;
		private Label lblDistances;
		private QValueTextBox qvaltxtOtherRoads1;
		private QValueTextBox qvalTxtPFWells;
		private QValueTextBox qvalTxtPFTF;
		private QValueTextBox qvalTxtTFRoad;
		private QValueTextBox qvalTxtPFRoad;
		private QValueCheckBox qvalChkRoad;

		/// <summary>
		/// Every row keeps one layout: length box at x 26, Type combo at x 332, Terrain combo at x
		/// 491, with tab indexes running length, type, terrain (for example 4, 5, 6 for the first
		/// row).
		/// </summary>
		private QValueComboBox qvalcboPFRoadTerrain;
		private System.Windows.Forms.Label lblTerrain;
		private QValueComboBox qvalcboOtherRoads1Terrain;
		private QValueComboBox qvalcboRTFRoadTerrain;
		private QValueComboBox qvalcboPFWellsTerrain;
		private QValueComboBox qvalcboPFTFTerrain;
		private QValueComboBox qvalcboTFRoadTerrain;
		/// <summary>
		/// Each alias box sits at x 4 to the left of its length box and takes the tab index just
		/// before it, for example 19 before 20.
		/// </summary>
		private QValueTextBox qvaltxtOtherRoads1Alias;
		private QValueTextBox qvaltxtOtherRoads3Alias;
		private QValueComboBox qvalcboOtherRoads3Terrain;
		private QValueTextBox qvaltxtOtherRoads3;
		private QValueTextBox qvaltxtOtherRoads2Alias;
		private QValueComboBox qvalcboOtherRoads2Terrain;
		private QValueTextBox qvaltxtOtherRoads2;
		private QValueComboBox qvalcboOtherRoads3Type;
		private QValueComboBox qvalcboOtherRoads2Type;
		private QValueComboBox qvalcboOtherRoads1Type;
		private QValueComboBox qvalcboRTFRoadType;
		private QValueComboBox qvalcboPFWellsType;
		private QValueComboBox qvalcboPFTFType;
		private QValueComboBox qvalcboTFRoadType;
		private QValueComboBox qvalcboPFRoadType;
		private System.Windows.Forms.Label lblType;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A null subComponent passes the cast, leaves _RoadTE null, and then fails when
		/// InitializeQValueControls reads _RoadTE.Properties.
		/// </summary>
		public frmRoad(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) 
			: base(subComponent, parentComponent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Throws InvalidCastException if the sub-component is not an InfrastructureRoad, so
			// this dialog only works for road sub-components.
			_Road = (InfrastructureRoad)subComponent;
			// Goes through the Road setter so that _RoadTE points at the same object. This must
			// run before InitializeQValueControls, which reads _RoadTE.Properties and would fail
			// on a null field.
			Road = _Road;

			// Runs after InitializeComponent because it binds values to controls that the designer
			// code creates.
			InitializeQValueControls(); 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null here and the
				// check keeps Dispose from throwing.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base dispose runs in both cases so that the base class can release its own
			// controls.
			base.Dispose( disposing );
		}

		private void InitializeQValueControls()
		{
			// The property keys below are plain strings. A misspelled key is not caught at compile
			// time and only shows up when the dialog opens.
			QProperties pProps = _RoadTE.Properties;

			// Ties the container to the road sub-component, so that edits made in the bound
			// controls are synchronised against it.
			qvalcntMain.ComponentForSynchronisation = _Road;

			// Each route has one key stem shared by its three controls; the wellpads row uses the
			// stem PFToWG.
			qvalChkRoad.QValue		= pProps["RoadSelected"];
			qvalTxtPFRoad.QValue	= pProps["PFToRoads"];
			qvalTxtTFRoad.QValue	= pProps["TFToRoads"];
			qvalTxtPFTF.QValue		= pProps["PFToTF"];
			qvalTxtPFWells.QValue	= pProps["PFToWG"];
			qvalTxtRTFRoad.QValue	= pProps["RTFToRoads"];
			qvaltxtOtherRoads1.QValue = pProps["OtherRoads1"];
			qvaltxtOtherRoads2.QValue = pProps["OtherRoads2"];
			qvaltxtOtherRoads3.QValue = pProps["OtherRoads3"];
			// The designer makes the Total box read-only, so the total is shown here but never
			// entered.
			qvalTxtTotal.QValue = pProps["Total"];

			// The designer leaves UseEnumeration false. Each combo is switched to enumeration mode
			// before its QValue is assigned, and the same order is kept for every combo below.
			qvalcboPFRoadType.UseEnumeration	= true;
			// Type and terrain keys append "Type" or "Terrain" to the row's length key, so
			// PFToRoads gives PFToRoadsType and PFToRoadsTerrain.
			qvalcboPFRoadType.QValue			= pProps["PFToRoadsType"];

			qvalcboTFRoadType.UseEnumeration	= true;
			qvalcboTFRoadType.QValue			= pProps["TFToRoadsType"];

			qvalcboPFTFType.UseEnumeration		= true;
			qvalcboPFTFType.QValue				= pProps["PFToTFType"];

			qvalcboPFWellsType.UseEnumeration	= true;
			qvalcboPFWellsType.QValue			= pProps["PFToWGType"];

			qvalcboRTFRoadType.UseEnumeration	= true;
			qvalcboRTFRoadType.QValue			= pProps["RTFToRoadsType"];

			qvalcboOtherRoads1Type.UseEnumeration = true;
			qvalcboOtherRoads1Type.QValue = pProps["OtherRoads1Type"];
			qvalcboOtherRoads2Type.UseEnumeration = true;
			qvalcboOtherRoads2Type.QValue = pProps["OtherRoads2Type"];
			qvalcboOtherRoads3Type.UseEnumeration = true;
			qvalcboOtherRoads3Type.QValue = pProps["OtherRoads3Type"];

			qvalcboPFRoadTerrain.UseEnumeration=true;
			qvalcboPFRoadTerrain.QValue=pProps["PFToRoadsTerrain"];

			qvalcboTFRoadTerrain.UseEnumeration=true;
			qvalcboTFRoadTerrain.QValue=pProps["TFToRoadsTerrain"];

			qvalcboPFTFTerrain.UseEnumeration=true;
			qvalcboPFTFTerrain.QValue=pProps["PFToTFTerrain"];

			qvalcboPFWellsTerrain.UseEnumeration=true;
			qvalcboPFWellsTerrain.QValue=pProps["PFToWGTerrain"];

			qvalcboRTFRoadTerrain.UseEnumeration=true;
			qvalcboRTFRoadTerrain.QValue=pProps["RTFToRoadsTerrain"];

			qvalcboOtherRoads1Terrain.UseEnumeration=true;
			qvalcboOtherRoads1Terrain.QValue=pProps["OtherRoads1Terrain"];

			qvalcboOtherRoads2Terrain.UseEnumeration=true;
			qvalcboOtherRoads2Terrain.QValue=pProps["OtherRoads2Terrain"];

			qvalcboOtherRoads3Terrain.UseEnumeration=true;
			qvalcboOtherRoads3Terrain.QValue=pProps["OtherRoads3Terrain"];

			// The aliases are the user-entered names of the three extra roads. They are bound as
			// plain text with no enumeration.
			qvaltxtOtherRoads1Alias.QValue = pProps["OtherRoads1Alias"];
			// Alias keys follow the same pattern, the other-road key plus "Alias".
			qvaltxtOtherRoads2Alias.QValue = pProps["OtherRoads2Alias"];
			qvaltxtOtherRoads3Alias.QValue = pProps["OtherRoads3Alias"];

		}

		/// <summary>
		/// The setter stores one object under both field types. Replacing the road after
		/// construction does not rebind the controls, because only the constructor calls
		/// InitializeQValueControls.
		/// </summary>
		public InfrastructureRoad Road
		{
			get { return _Road; }
			set 
			{ 
				_Road = value;
				// The assignment stores the same reference in both fields, so any later change to
				// _Road made without this setter would leave _RoadTE pointing at the old object.
				_RoadTE = value; 
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpRoad = new System.Windows.Forms.GroupBox();
			this.qvalcboOtherRoads3Type = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboOtherRoads2Type = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboOtherRoads1Type = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboRTFRoadType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboPFWellsType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboPFTFType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboTFRoadType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboPFRoadType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.qvaltxtOtherRoads3Alias = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcboOtherRoads3Terrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtOtherRoads3 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOtherRoads2Alias = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcboOtherRoads2Terrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtOtherRoads2 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOtherRoads1Alias = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcboOtherRoads1Terrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboRTFRoadTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboPFWellsTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboPFTFTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboTFRoadTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboPFRoadTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalTxtRTFRoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblTerrain = new System.Windows.Forms.Label();
			this.lblDistances = new System.Windows.Forms.Label();
			this.qvaltxtOtherRoads1 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtPFWells = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtPFTF = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtTFRoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtPFRoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkRoad = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpRoad.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpRoad);
			this.qvalcntMain.Size = new System.Drawing.Size(664, 280);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 280);
			this.pnlButtons.Size = new System.Drawing.Size(664, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(502, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(581, 8);
			// 
			// grpRoad
			// 
			this.grpRoad.Controls.Add(this.qvalcboOtherRoads3Type);
			this.grpRoad.Controls.Add(this.qvalcboOtherRoads2Type);
			this.grpRoad.Controls.Add(this.qvalcboOtherRoads1Type);
			this.grpRoad.Controls.Add(this.qvalcboRTFRoadType);
			this.grpRoad.Controls.Add(this.qvalcboPFWellsType);
			this.grpRoad.Controls.Add(this.qvalcboPFTFType);
			this.grpRoad.Controls.Add(this.qvalcboTFRoadType);
			this.grpRoad.Controls.Add(this.qvalcboPFRoadType);
			this.grpRoad.Controls.Add(this.lblType);
			this.grpRoad.Controls.Add(this.qvaltxtOtherRoads3Alias);
			this.grpRoad.Controls.Add(this.qvalcboOtherRoads3Terrain);
			this.grpRoad.Controls.Add(this.qvaltxtOtherRoads3);
			this.grpRoad.Controls.Add(this.qvaltxtOtherRoads2Alias);
			this.grpRoad.Controls.Add(this.qvalcboOtherRoads2Terrain);
			this.grpRoad.Controls.Add(this.qvaltxtOtherRoads2);
			this.grpRoad.Controls.Add(this.qvaltxtOtherRoads1Alias);
			this.grpRoad.Controls.Add(this.qvalcboOtherRoads1Terrain);
			this.grpRoad.Controls.Add(this.qvalcboRTFRoadTerrain);
			this.grpRoad.Controls.Add(this.qvalcboPFWellsTerrain);
			this.grpRoad.Controls.Add(this.qvalcboPFTFTerrain);
			this.grpRoad.Controls.Add(this.qvalcboTFRoadTerrain);
			this.grpRoad.Controls.Add(this.qvalcboPFRoadTerrain);
			this.grpRoad.Controls.Add(this.qvalTxtRTFRoad);
			this.grpRoad.Controls.Add(this.qvalTxtTotal);
			this.grpRoad.Controls.Add(this.lblTerrain);
			this.grpRoad.Controls.Add(this.lblDistances);
			this.grpRoad.Controls.Add(this.qvaltxtOtherRoads1);
			this.grpRoad.Controls.Add(this.qvalTxtPFWells);
			this.grpRoad.Controls.Add(this.qvalTxtPFTF);
			this.grpRoad.Controls.Add(this.qvalTxtTFRoad);
			this.grpRoad.Controls.Add(this.qvalTxtPFRoad);
			this.grpRoad.Controls.Add(this.qvalChkRoad);
			this.grpRoad.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpRoad.Location = new System.Drawing.Point(8, 8);
			this.grpRoad.Name = "grpRoad";
			this.grpRoad.Size = new System.Drawing.Size(651, 268);
			this.grpRoad.TabIndex = 0;
			this.grpRoad.TabStop = false;
			// 
			// qvalcboOtherRoads3Type
			// 
			this.qvalcboOtherRoads3Type.Caption = "";
			this.qvalcboOtherRoads3Type.Location = new System.Drawing.Point(332, 209);
			this.qvalcboOtherRoads3Type.Margin1 = 20;
			this.qvalcboOtherRoads3Type.Margin2 = 150;
			this.qvalcboOtherRoads3Type.Name = "qvalcboOtherRoads3Type";
			this.qvalcboOtherRoads3Type.QValue = null;
			this.qvalcboOtherRoads3Type.Size = new System.Drawing.Size(153, 24);
			this.qvalcboOtherRoads3Type.TabIndex = 29;
			this.qvalcboOtherRoads3Type.UseEnumeration = false;
			// 
			// qvalcboOtherRoads2Type
			// 
			this.qvalcboOtherRoads2Type.Caption = "";
			this.qvalcboOtherRoads2Type.Location = new System.Drawing.Point(332, 185);
			this.qvalcboOtherRoads2Type.Margin1 = 20;
			this.qvalcboOtherRoads2Type.Margin2 = 150;
			this.qvalcboOtherRoads2Type.Name = "qvalcboOtherRoads2Type";
			this.qvalcboOtherRoads2Type.QValue = null;
			this.qvalcboOtherRoads2Type.Size = new System.Drawing.Size(153, 24);
			this.qvalcboOtherRoads2Type.TabIndex = 25;
			this.qvalcboOtherRoads2Type.UseEnumeration = false;
			// 
			// qvalcboOtherRoads1Type
			// 
			this.qvalcboOtherRoads1Type.Caption = "";
			this.qvalcboOtherRoads1Type.Location = new System.Drawing.Point(332, 160);
			this.qvalcboOtherRoads1Type.Margin1 = 20;
			this.qvalcboOtherRoads1Type.Margin2 = 150;
			this.qvalcboOtherRoads1Type.Name = "qvalcboOtherRoads1Type";
			this.qvalcboOtherRoads1Type.QValue = null;
			this.qvalcboOtherRoads1Type.Size = new System.Drawing.Size(153, 24);
			this.qvalcboOtherRoads1Type.TabIndex = 21;
			this.qvalcboOtherRoads1Type.UseEnumeration = false;
			// 
			// qvalcboRTFRoadType
			// 
			this.qvalcboRTFRoadType.Caption = "";
			this.qvalcboRTFRoadType.Location = new System.Drawing.Point(332, 136);
			this.qvalcboRTFRoadType.Margin1 = 20;
			this.qvalcboRTFRoadType.Margin2 = 150;
			this.qvalcboRTFRoadType.Name = "qvalcboRTFRoadType";
			this.qvalcboRTFRoadType.QValue = null;
			this.qvalcboRTFRoadType.Size = new System.Drawing.Size(153, 24);
			this.qvalcboRTFRoadType.TabIndex = 17;
			this.qvalcboRTFRoadType.UseEnumeration = false;
			// 
			// qvalcboPFWellsType
			// 
			this.qvalcboPFWellsType.Caption = "";
			this.qvalcboPFWellsType.Location = new System.Drawing.Point(332, 112);
			this.qvalcboPFWellsType.Margin1 = 20;
			this.qvalcboPFWellsType.Margin2 = 150;
			this.qvalcboPFWellsType.Name = "qvalcboPFWellsType";
			this.qvalcboPFWellsType.QValue = null;
			this.qvalcboPFWellsType.Size = new System.Drawing.Size(153, 24);
			this.qvalcboPFWellsType.TabIndex = 14;
			this.qvalcboPFWellsType.UseEnumeration = false;
			// 
			// qvalcboPFTFType
			// 
			this.qvalcboPFTFType.Caption = "";
			this.qvalcboPFTFType.Location = new System.Drawing.Point(332, 88);
			this.qvalcboPFTFType.Margin1 = 20;
			this.qvalcboPFTFType.Margin2 = 150;
			this.qvalcboPFTFType.Name = "qvalcboPFTFType";
			this.qvalcboPFTFType.QValue = null;
			this.qvalcboPFTFType.Size = new System.Drawing.Size(153, 24);
			this.qvalcboPFTFType.TabIndex = 11;
			this.qvalcboPFTFType.UseEnumeration = false;
			// 
			// qvalcboTFRoadType
			// 
			this.qvalcboTFRoadType.Caption = "";
			this.qvalcboTFRoadType.Location = new System.Drawing.Point(332, 64);
			this.qvalcboTFRoadType.Margin1 = 20;
			this.qvalcboTFRoadType.Margin2 = 150;
			this.qvalcboTFRoadType.Name = "qvalcboTFRoadType";
			this.qvalcboTFRoadType.QValue = null;
			this.qvalcboTFRoadType.Size = new System.Drawing.Size(153, 24);
			this.qvalcboTFRoadType.TabIndex = 8;
			this.qvalcboTFRoadType.UseEnumeration = false;
			// 
			// qvalcboPFRoadType
			// 
			this.qvalcboPFRoadType.Caption = "";
			this.qvalcboPFRoadType.Location = new System.Drawing.Point(332, 40);
			this.qvalcboPFRoadType.Margin1 = 20;
			this.qvalcboPFRoadType.Margin2 = 150;
			this.qvalcboPFRoadType.Name = "qvalcboPFRoadType";
			this.qvalcboPFRoadType.QValue = null;
			this.qvalcboPFRoadType.Size = new System.Drawing.Size(153, 24);
			this.qvalcboPFRoadType.TabIndex = 5;
			this.qvalcboPFRoadType.UseEnumeration = false;
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(352, 16);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(57, 16);
			this.lblType.TabIndex = 2;
			this.lblType.Text = "Type";
			// 
			// qvaltxtOtherRoads3Alias
			// 
			this.qvaltxtOtherRoads3Alias.Caption = "";
			this.qvaltxtOtherRoads3Alias.Location = new System.Drawing.Point(4, 209);
			this.qvaltxtOtherRoads3Alias.Margin1 = 20;
			this.qvaltxtOtherRoads3Alias.Margin2 = 185;
			this.qvaltxtOtherRoads3Alias.Name = "qvaltxtOtherRoads3Alias";
			this.qvaltxtOtherRoads3Alias.QValue = null;
			this.qvaltxtOtherRoads3Alias.Size = new System.Drawing.Size(208, 24);
			this.qvaltxtOtherRoads3Alias.TabIndex = 27;
			// 
			// qvalcboOtherRoads3Terrain
			// 
			this.qvalcboOtherRoads3Terrain.Caption = "";
			this.qvalcboOtherRoads3Terrain.Location = new System.Drawing.Point(491, 209);
			this.qvalcboOtherRoads3Terrain.Margin1 = 20;
			this.qvalcboOtherRoads3Terrain.Margin2 = 150;
			this.qvalcboOtherRoads3Terrain.Name = "qvalcboOtherRoads3Terrain";
			this.qvalcboOtherRoads3Terrain.QValue = null;
			this.qvalcboOtherRoads3Terrain.Size = new System.Drawing.Size(154, 24);
			this.qvalcboOtherRoads3Terrain.TabIndex = 30;
			this.qvalcboOtherRoads3Terrain.UseEnumeration = false;
			// 
			// qvaltxtOtherRoads3
			// 
			this.qvaltxtOtherRoads3.Caption = "Other roads 3";
			this.qvaltxtOtherRoads3.Location = new System.Drawing.Point(26, 209);
			this.qvaltxtOtherRoads3.Margin1 = 200;
			this.qvaltxtOtherRoads3.Margin2 = 260;
			this.qvaltxtOtherRoads3.Name = "qvaltxtOtherRoads3";
			this.qvaltxtOtherRoads3.QValue = null;
			this.qvaltxtOtherRoads3.Size = new System.Drawing.Size(300, 24);
			this.qvaltxtOtherRoads3.TabIndex = 28;
			this.qvaltxtOtherRoads3.TabStop = false;
			// 
			// qvaltxtOtherRoads2Alias
			// 
			this.qvaltxtOtherRoads2Alias.Caption = "";
			this.qvaltxtOtherRoads2Alias.Location = new System.Drawing.Point(4, 185);
			this.qvaltxtOtherRoads2Alias.Margin1 = 20;
			this.qvaltxtOtherRoads2Alias.Margin2 = 185;
			this.qvaltxtOtherRoads2Alias.Name = "qvaltxtOtherRoads2Alias";
			this.qvaltxtOtherRoads2Alias.QValue = null;
			this.qvaltxtOtherRoads2Alias.Size = new System.Drawing.Size(208, 24);
			this.qvaltxtOtherRoads2Alias.TabIndex = 23;
			// 
			// qvalcboOtherRoads2Terrain
			// 
			this.qvalcboOtherRoads2Terrain.Caption = "";
			this.qvalcboOtherRoads2Terrain.Location = new System.Drawing.Point(491, 185);
			this.qvalcboOtherRoads2Terrain.Margin1 = 20;
			this.qvalcboOtherRoads2Terrain.Margin2 = 150;
			this.qvalcboOtherRoads2Terrain.Name = "qvalcboOtherRoads2Terrain";
			this.qvalcboOtherRoads2Terrain.QValue = null;
			this.qvalcboOtherRoads2Terrain.Size = new System.Drawing.Size(154, 24);
			this.qvalcboOtherRoads2Terrain.TabIndex = 26;
			this.qvalcboOtherRoads2Terrain.UseEnumeration = false;
			// 
			// qvaltxtOtherRoads2
			// 
			this.qvaltxtOtherRoads2.Caption = "Other roads 2";
			this.qvaltxtOtherRoads2.Location = new System.Drawing.Point(26, 185);
			this.qvaltxtOtherRoads2.Margin1 = 200;
			this.qvaltxtOtherRoads2.Margin2 = 260;
			this.qvaltxtOtherRoads2.Name = "qvaltxtOtherRoads2";
			this.qvaltxtOtherRoads2.QValue = null;
			this.qvaltxtOtherRoads2.Size = new System.Drawing.Size(300, 24);
			this.qvaltxtOtherRoads2.TabIndex = 24;
			this.qvaltxtOtherRoads2.TabStop = false;
			// 
			// qvaltxtOtherRoads1Alias
			// 
			this.qvaltxtOtherRoads1Alias.Caption = "";
			this.qvaltxtOtherRoads1Alias.Location = new System.Drawing.Point(4, 160);
			this.qvaltxtOtherRoads1Alias.Margin1 = 20;
			this.qvaltxtOtherRoads1Alias.Margin2 = 185;
			this.qvaltxtOtherRoads1Alias.Name = "qvaltxtOtherRoads1Alias";
			this.qvaltxtOtherRoads1Alias.QValue = null;
			this.qvaltxtOtherRoads1Alias.Size = new System.Drawing.Size(208, 24);
			this.qvaltxtOtherRoads1Alias.TabIndex = 19;
			// 
			// qvalcboOtherRoads1Terrain
			// 
			this.qvalcboOtherRoads1Terrain.Caption = "";
			this.qvalcboOtherRoads1Terrain.Location = new System.Drawing.Point(491, 160);
			this.qvalcboOtherRoads1Terrain.Margin1 = 20;
			this.qvalcboOtherRoads1Terrain.Margin2 = 150;
			this.qvalcboOtherRoads1Terrain.Name = "qvalcboOtherRoads1Terrain";
			this.qvalcboOtherRoads1Terrain.QValue = null;
			this.qvalcboOtherRoads1Terrain.Size = new System.Drawing.Size(154, 24);
			this.qvalcboOtherRoads1Terrain.TabIndex = 22;
			this.qvalcboOtherRoads1Terrain.UseEnumeration = false;
			// 
			// qvalcboRTFRoadTerrain
			// 
			this.qvalcboRTFRoadTerrain.Caption = "";
			this.qvalcboRTFRoadTerrain.Location = new System.Drawing.Point(491, 136);
			this.qvalcboRTFRoadTerrain.Margin1 = 20;
			this.qvalcboRTFRoadTerrain.Margin2 = 150;
			this.qvalcboRTFRoadTerrain.Name = "qvalcboRTFRoadTerrain";
			this.qvalcboRTFRoadTerrain.QValue = null;
			this.qvalcboRTFRoadTerrain.Size = new System.Drawing.Size(154, 24);
			this.qvalcboRTFRoadTerrain.TabIndex = 18;
			this.qvalcboRTFRoadTerrain.UseEnumeration = false;
			// 
			// qvalcboPFWellsTerrain
			// 
			this.qvalcboPFWellsTerrain.Caption = "";
			this.qvalcboPFWellsTerrain.Location = new System.Drawing.Point(491, 112);
			this.qvalcboPFWellsTerrain.Margin1 = 20;
			this.qvalcboPFWellsTerrain.Margin2 = 150;
			this.qvalcboPFWellsTerrain.Name = "qvalcboPFWellsTerrain";
			this.qvalcboPFWellsTerrain.QValue = null;
			this.qvalcboPFWellsTerrain.Size = new System.Drawing.Size(154, 24);
			this.qvalcboPFWellsTerrain.TabIndex = 15;
			this.qvalcboPFWellsTerrain.UseEnumeration = false;
			// 
			// qvalcboPFTFTerrain
			// 
			this.qvalcboPFTFTerrain.Caption = "";
			this.qvalcboPFTFTerrain.Location = new System.Drawing.Point(491, 88);
			this.qvalcboPFTFTerrain.Margin1 = 20;
			this.qvalcboPFTFTerrain.Margin2 = 150;
			this.qvalcboPFTFTerrain.Name = "qvalcboPFTFTerrain";
			this.qvalcboPFTFTerrain.QValue = null;
			this.qvalcboPFTFTerrain.Size = new System.Drawing.Size(154, 24);
			this.qvalcboPFTFTerrain.TabIndex = 12;
			this.qvalcboPFTFTerrain.UseEnumeration = false;
			// 
			// qvalcboTFRoadTerrain
			// 
			this.qvalcboTFRoadTerrain.Caption = "";
			this.qvalcboTFRoadTerrain.Location = new System.Drawing.Point(491, 64);
			this.qvalcboTFRoadTerrain.Margin1 = 20;
			this.qvalcboTFRoadTerrain.Margin2 = 150;
			this.qvalcboTFRoadTerrain.Name = "qvalcboTFRoadTerrain";
			this.qvalcboTFRoadTerrain.QValue = null;
			this.qvalcboTFRoadTerrain.Size = new System.Drawing.Size(154, 24);
			this.qvalcboTFRoadTerrain.TabIndex = 9;
			this.qvalcboTFRoadTerrain.UseEnumeration = false;
			// 
			// qvalcboPFRoadTerrain
			// 
			this.qvalcboPFRoadTerrain.Caption = "";
			this.qvalcboPFRoadTerrain.Location = new System.Drawing.Point(491, 40);
			this.qvalcboPFRoadTerrain.Margin1 = 20;
			this.qvalcboPFRoadTerrain.Margin2 = 150;
			this.qvalcboPFRoadTerrain.Name = "qvalcboPFRoadTerrain";
			this.qvalcboPFRoadTerrain.QValue = null;
			this.qvalcboPFRoadTerrain.Size = new System.Drawing.Size(154, 24);
			this.qvalcboPFRoadTerrain.TabIndex = 6;
			this.qvalcboPFRoadTerrain.UseEnumeration = false;
			// 
			// qvalTxtRTFRoad
			// 
			this.qvalTxtRTFRoad.Caption = "Regasification facilities to road network";
			this.qvalTxtRTFRoad.Location = new System.Drawing.Point(26, 136);
			this.qvalTxtRTFRoad.Margin1 = 200;
			this.qvalTxtRTFRoad.Margin2 = 260;
			this.qvalTxtRTFRoad.Name = "qvalTxtRTFRoad";
			this.qvalTxtRTFRoad.QValue = null;
			this.qvalTxtRTFRoad.Size = new System.Drawing.Size(300, 24);
			this.qvalTxtRTFRoad.TabIndex = 16;
			this.qvalTxtRTFRoad.TabStop = false;
			// 
			// qvalTxtTotal
			// 
			this.qvalTxtTotal.Caption = "Total road length";
			this.qvalTxtTotal.Location = new System.Drawing.Point(126, 239);
			this.qvalTxtTotal.Margin1 = 100;
			this.qvalTxtTotal.Margin2 = 160;
			this.qvalTxtTotal.Name = "qvalTxtTotal";
			this.qvalTxtTotal.QValue = null;
			this.qvalTxtTotal.ReadOnly = true;
			this.qvalTxtTotal.Size = new System.Drawing.Size(200, 24);
			this.qvalTxtTotal.TabIndex = 31;
			this.qvalTxtTotal.TabStop = false;
			// 
			// lblTerrain
			// 
			this.lblTerrain.Location = new System.Drawing.Point(511, 16);
			this.lblTerrain.Name = "lblTerrain";
			this.lblTerrain.Size = new System.Drawing.Size(57, 16);
			this.lblTerrain.TabIndex = 3;
			this.lblTerrain.Text = "Terrain";
			// 
			// lblDistances
			// 
			this.lblDistances.Location = new System.Drawing.Point(230, 16);
			this.lblDistances.Name = "lblDistances";
			this.lblDistances.Size = new System.Drawing.Size(69, 16);
			this.lblDistances.TabIndex = 1;
			this.lblDistances.Text = "Length";
			// 
			// qvaltxtOtherRoads1
			// 
			this.qvaltxtOtherRoads1.Caption = "Other roads 1";
			this.qvaltxtOtherRoads1.Location = new System.Drawing.Point(26, 160);
			this.qvaltxtOtherRoads1.Margin1 = 200;
			this.qvaltxtOtherRoads1.Margin2 = 260;
			this.qvaltxtOtherRoads1.Name = "qvaltxtOtherRoads1";
			this.qvaltxtOtherRoads1.QValue = null;
			this.qvaltxtOtherRoads1.Size = new System.Drawing.Size(300, 24);
			this.qvaltxtOtherRoads1.TabIndex = 20;
			this.qvaltxtOtherRoads1.TabStop = false;
			// 
			// qvalTxtPFWells
			// 
			this.qvalTxtPFWells.Caption = "Production facilities to wellpads";
			this.qvalTxtPFWells.Location = new System.Drawing.Point(26, 112);
			this.qvalTxtPFWells.Margin1 = 200;
			this.qvalTxtPFWells.Margin2 = 260;
			this.qvalTxtPFWells.Name = "qvalTxtPFWells";
			this.qvalTxtPFWells.QValue = null;
			this.qvalTxtPFWells.Size = new System.Drawing.Size(300, 24);
			this.qvalTxtPFWells.TabIndex = 13;
			this.qvalTxtPFWells.TabStop = false;
			// 
			// qvalTxtPFTF
			// 
			this.qvalTxtPFTF.Caption = "Production facilities to terminal facilities";
			this.qvalTxtPFTF.Location = new System.Drawing.Point(26, 88);
			this.qvalTxtPFTF.Margin1 = 200;
			this.qvalTxtPFTF.Margin2 = 260;
			this.qvalTxtPFTF.Name = "qvalTxtPFTF";
			this.qvalTxtPFTF.QValue = null;
			this.qvalTxtPFTF.Size = new System.Drawing.Size(300, 24);
			this.qvalTxtPFTF.TabIndex = 10;
			this.qvalTxtPFTF.TabStop = false;
			// 
			// qvalTxtTFRoad
			// 
			this.qvalTxtTFRoad.Caption = "Terminal facilities to road network";
			this.qvalTxtTFRoad.Location = new System.Drawing.Point(26, 64);
			this.qvalTxtTFRoad.Margin1 = 200;
			this.qvalTxtTFRoad.Margin2 = 260;
			this.qvalTxtTFRoad.Name = "qvalTxtTFRoad";
			this.qvalTxtTFRoad.QValue = null;
			this.qvalTxtTFRoad.Size = new System.Drawing.Size(300, 24);
			this.qvalTxtTFRoad.TabIndex = 7;
			this.qvalTxtTFRoad.TabStop = false;
			// 
			// qvalTxtPFRoad
			// 
			this.qvalTxtPFRoad.Caption = "Production facilities to road network";
			this.qvalTxtPFRoad.Location = new System.Drawing.Point(26, 40);
			this.qvalTxtPFRoad.Margin1 = 200;
			this.qvalTxtPFRoad.Margin2 = 260;
			this.qvalTxtPFRoad.Name = "qvalTxtPFRoad";
			this.qvalTxtPFRoad.QValue = null;
			this.qvalTxtPFRoad.Size = new System.Drawing.Size(300, 24);
			this.qvalTxtPFRoad.TabIndex = 4;
			this.qvalTxtPFRoad.TabStop = false;
			// 
			// qvalChkRoad
			// 
			this.qvalChkRoad.Caption = "Road";
			this.qvalChkRoad.Location = new System.Drawing.Point(8, 0);
			this.qvalChkRoad.Name = "qvalChkRoad";
			this.qvalChkRoad.QValue = null;
			this.qvalChkRoad.Size = new System.Drawing.Size(80, 16);
			this.qvalChkRoad.TabIndex = 0;
			// 
			// frmRoad
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(664, 318);
			this.Name = "frmRoad";
			this.Text = "Road";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpRoad.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
