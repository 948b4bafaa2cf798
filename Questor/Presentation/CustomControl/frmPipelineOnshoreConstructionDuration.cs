/*
 * Shows one onshore pipeline's construction durations as a grid of terrain rows and columns. Each
 * box reads a named property from the pipeline's technical engine. The constructor passes the
 * pipeline to the base form, the designer code builds the grid inside a group box on the base
 * panel, and InitializeQValueControls then binds each box to its property by key. No arithmetic
 * happens in this form, so every figure shown is whatever the bound property holds.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// Dialog listing construction days per terrain row, with a Total row at the bottom. Only the
	/// spread-count and mob/demob boxes of the terrain rows are editable; every other box is
	/// read-only.
	/// </summary>
	class frmPipelineOnshoreConstructionDuration : frmQValueComponentExtraInputBase
	{
		/// <summary>
		/// This is the only child added here to the base panel qvalcntMain. At 500 by 260 it fills
		/// that 506 by 266 panel, set 3 pixels in from the top-left corner.
		/// </summary>
		private System.Windows.Forms.GroupBox grpConstructionDays;
		/// <summary>
		/// The crossing-days column sits at x 184, just right of the lay-pipe column at x 112. Both
		/// columns share the one construction duration heading.
		/// </summary>
		private QValueTextBox qvtxtCrossDur_Total;
		private QValueTextBox qvtxtCrossDur_Arctic;
		private QValueTextBox qvtxtCrossDur_Mountains;
		private QValueTextBox qvtxtCrossDur_Jungle;
		private QValueTextBox qvtxtCrossDur_Swamp;
		private QValueTextBox qvtxtCrossDur_Desert;
		private QValueTextBox qvtxtCrossDur_Urban;
		private QValueTextBox qvtxtCrossDur_Grass;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label lblMobDemob;
		private System.Windows.Forms.Label lblConsDur;
		private System.Windows.Forms.Label lblNumberSpread;
		private System.Windows.Forms.Label lblTotalDays;
		/// <summary>
		/// The Total-row boxes sit at y 232, one gap below the arctic row at y 200, and all of them
		/// are read-only.
		/// </summary>
		private QValueTextBox qvtxtLayPipeDur_Total;
		private QValueTextBox qvtxtTotDur_Total;
		private QValueTextBox qvtxtMob_Total;
		private QValueTextBox qvtxtNoRigs_Total;
		private System.Windows.Forms.Label lblTerrainArctic;
		private QValueTextBox qvtxtLayPipeDur_Arctic;
		private QValueTextBox qvtxtTotDur_Arctic;
		private QValueTextBox qvtxtMob_Arctic;
		/// <summary>
		/// This box is editable, as are the other spread and mob/demob terrain boxes, but each has
		/// TabStop false. The Tab key skips them, so the user reaches them only by clicking.
		/// </summary>
		private QValueTextBox qvtxtNoRigs_Arctic;
		private System.Windows.Forms.Label lblTerrainMountain;
		private QValueTextBox qvtxtLayPipeDur_Mountains;
		private QValueTextBox qvtxtTotDur_Mountains;
		private QValueTextBox qvtxtMob_Mountains;
		private QValueTextBox qvtxtNoRigs_Mountains;
		private System.Windows.Forms.Label lblTerrainJungle;
		private QValueTextBox qvtxtLayPipeDur_Jungle;
		private QValueTextBox qvtxtTotDur_Jungle;
		private QValueTextBox qvtxtMob_Jungle;
		private QValueTextBox qvtxtNoRigs_Jungle;
		private System.Windows.Forms.Label lblTerrainSwamp;
		private QValueTextBox qvtxtLayPipeDur_Swamp;
		private QValueTextBox qvtxtTotDur_Swamp;
		private QValueTextBox qvtxtMob_Swamp;
		private QValueTextBox qvtxtNoRigs_Swamp;
		private QValueTextBox qvtxtLayPipeDur_Desert;
		private QValueTextBox qvtxtLayPipeDur_Urban;
		private System.Windows.Forms.Label lblTerrainUrban;
		private System.Windows.Forms.Label lblTerrainDesert;
		/// <summary>
		/// The terrain rows run from top to bottom as grassland, desert, urban, swamp, jungle,
		/// mountain and arctic, at y 56 to 200 in 24-pixel steps.
		/// </summary>
		private System.Windows.Forms.Label lblTerrainGrass;
		/// <summary>
		/// The GDU controls give one shared value for grassland, desert and urban together. They
		/// sit on the desert row, and the "}" label groups those three rows.
		/// </summary>
		private QValueTextBox qvtxtTotDur_GDU;
		private QValueTextBox qvtxtMob_GDU;
		private QValueTextBox qvtxtLayPipeDur_Grass;
		private QValueTextBox qvtxtNoRigs_GDU;
		/// <summary>
		/// This is a 42-point grey brace at x 246, spanning y 52 to 120. It sits between the
		/// crossing column and the spread column, level with the grassland, desert and urban rows.
		/// </summary>
		private System.Windows.Forms.Label lblBracket;
        private Label lblCrossing;
        private Label lblLayPipe;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The pipeline is passed to the base form; the property bindings below read from the base
        /// field _qfdc.
        /// </summary>
        public frmPipelineOnshoreConstructionDuration(PipelineOnshore pipeline)
			: base(pipeline)
		{
			// The designer code resizes and moves qvalcntMain, pnlButtons, cmdOK and cmdCancel, so
			// the base constructor must already have created them.
			InitializeComponent();
			// This must run after InitializeComponent, because the designer code sets every QValue
			// to null and would wipe bindings made earlier.
			InitializeQValueControls();
		}

		/// <summary>
		/// Binds all 34 boxes in one pass. The cast throws InvalidCastException if the base form's
		/// _qfdc does not implement IQTechnicalEngine.
		/// </summary>
		private void InitializeQValueControls()
		{
			// The keys below must match the property names on the engine exactly. A misspelt key
			// compiles but leaves that box bound to the wrong value.
			QProperties qprops = ((IQTechnicalEngine) _qfdc).Properties;

			// Spread counts have one GDU value for three terrains, but each of those terrains
			// keeps its own lay-pipe and crossing days.
			qvtxtNoRigs_GDU.QValue = qprops["GrasslandDesertUrbanNumberOfRigs"];
			qvtxtNoRigs_Swamp.QValue = qprops["SwampNumberOfRigs"];
			qvtxtNoRigs_Mountains.QValue = qprops["MountainsNumberOfRigs"];
			qvtxtNoRigs_Jungle.QValue = qprops["JungleNumberOfRigs"];
			qvtxtNoRigs_Arctic.QValue = qprops["ArcticNumberOfRigs"];
			// The Total-row boxes are read-only here, so they only show what the properties hold.
			qvtxtNoRigs_Total.QValue = qprops["TotalNumberOfRigs"];
			// Mob/demob follows the same pattern as the spread counts, with five terrain boxes
			// plus a total. The GDU box stands in for grassland, desert and urban.
			qvtxtMob_GDU.QValue = qprops["GrasslandDesertUrbanMobDemob"];
			qvtxtMob_Swamp.QValue = qprops["SwampMobDemob"];
			qvtxtMob_Mountains.QValue = qprops["MountainsMobDemob"];
			qvtxtMob_Jungle.QValue = qprops["JungleMobDemob"];
			qvtxtMob_Arctic.QValue = qprops["ArcticMobDemob"];
			qvtxtMob_Total.QValue = qprops["TotalMobDemob"];
			// Lay-pipe and crossing days are listed per terrain, grassland, desert and urban
			// separately, so these two columns have seven terrain rows while the others have five.
			qvtxtLayPipeDur_Grass.QValue = qprops["GrasslandLayPipeDuration"];
			qvtxtLayPipeDur_Desert.QValue = qprops["DesertLayPipeDuration"];
			qvtxtLayPipeDur_Urban.QValue = qprops["UrbanLayPipeDuration"];
			qvtxtLayPipeDur_Swamp.QValue = qprops["SwampLayPipeDuration"];
			qvtxtLayPipeDur_Mountains.QValue = qprops["MountainsLayPipeDuration"];
			qvtxtLayPipeDur_Jungle.QValue = qprops["JungleLayPipeDuration"];
			qvtxtLayPipeDur_Arctic.QValue = qprops["ArcticLayPipeDuration"];
			// The Total row keeps lay-pipe and crossing days in two separate boxes, matching the
			// two columns above them.
			qvtxtLayPipeDur_Total.QValue = qprops["TotalLayPipeDuration"];
			qvtxtCrossDur_Grass.QValue = qprops["GrasslandCrossingDuration"];
			qvtxtCrossDur_Desert.QValue = qprops["DesertCrossingDuration"];
			qvtxtCrossDur_Urban.QValue = qprops["UrbanCrossingDuration"];
			qvtxtCrossDur_Swamp.QValue = qprops["SwampCrossingDuration"];
			qvtxtCrossDur_Mountains.QValue = qprops["MountainsCrossingDuration"];
			qvtxtCrossDur_Jungle.QValue = qprops["JungleCrossingDuration"];
			qvtxtCrossDur_Arctic.QValue = qprops["ArcticCrossingDuration"];
			qvtxtCrossDur_Total.QValue = qprops["TotalCrossingDuration"];
			// Total duration per row shares the GDU grouping of the spread and mob/demob columns.
			qvtxtTotDur_GDU.QValue = qprops["GrasslandDesertUrbanTotalDuration"];
			qvtxtTotDur_Swamp.QValue = qprops["SwampTotalDuration"];
			qvtxtTotDur_Mountains.QValue = qprops["MountainsTotalDuration"];
			qvtxtTotDur_Jungle.QValue = qprops["JungleTotalDuration"];
			qvtxtTotDur_Arctic.QValue = qprops["ArcticTotalDuration"];
			// This fills the bottom-right box of the grid, at x 416, y 232.
			qvtxtTotDur_Total.QValue = qprops["TotalTotalDuration"];
		}

		/// <summary>
		/// Disposing the designer container also releases components added to it; base.Dispose runs
		/// in both the disposing and finalizer paths.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The check stops a NullReferenceException when no designer container exists.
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
            this.grpConstructionDays = new System.Windows.Forms.GroupBox();
            this.qvtxtCrossDur_Total = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtCrossDur_Arctic = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtCrossDur_Mountains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtCrossDur_Jungle = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtCrossDur_Swamp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtCrossDur_Desert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtCrossDur_Urban = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtCrossDur_Grass = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblMobDemob = new System.Windows.Forms.Label();
            this.lblConsDur = new System.Windows.Forms.Label();
            this.lblNumberSpread = new System.Windows.Forms.Label();
            this.lblTotalDays = new System.Windows.Forms.Label();
            this.qvtxtLayPipeDur_Total = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtTotDur_Total = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtMob_Total = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtNoRigs_Total = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblTerrainArctic = new System.Windows.Forms.Label();
            this.qvtxtLayPipeDur_Arctic = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtTotDur_Arctic = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtMob_Arctic = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtNoRigs_Arctic = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblTerrainMountain = new System.Windows.Forms.Label();
            this.qvtxtLayPipeDur_Mountains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtTotDur_Mountains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtMob_Mountains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtNoRigs_Mountains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblTerrainJungle = new System.Windows.Forms.Label();
            this.qvtxtLayPipeDur_Jungle = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtTotDur_Jungle = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtMob_Jungle = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtNoRigs_Jungle = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblTerrainSwamp = new System.Windows.Forms.Label();
            this.qvtxtLayPipeDur_Swamp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtTotDur_Swamp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtMob_Swamp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtNoRigs_Swamp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtLayPipeDur_Desert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtLayPipeDur_Urban = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblTerrainUrban = new System.Windows.Forms.Label();
            this.lblTerrainDesert = new System.Windows.Forms.Label();
            this.lblTerrainGrass = new System.Windows.Forms.Label();
            this.qvtxtTotDur_GDU = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtMob_GDU = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtLayPipeDur_Grass = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtNoRigs_GDU = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblBracket = new System.Windows.Forms.Label();
            this.lblCrossing = new System.Windows.Forms.Label();
            this.lblLayPipe = new System.Windows.Forms.Label();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpConstructionDays.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpConstructionDays);
            this.qvalcntMain.Size = new System.Drawing.Size(506, 266);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 266);
            this.pnlButtons.Size = new System.Drawing.Size(506, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(344, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(423, 8);
            // 
            // grpConstructionDays
            // 
            this.grpConstructionDays.Controls.Add(this.qvtxtCrossDur_Total);
            this.grpConstructionDays.Controls.Add(this.qvtxtCrossDur_Arctic);
            this.grpConstructionDays.Controls.Add(this.qvtxtCrossDur_Mountains);
            this.grpConstructionDays.Controls.Add(this.qvtxtCrossDur_Jungle);
            this.grpConstructionDays.Controls.Add(this.qvtxtCrossDur_Swamp);
            this.grpConstructionDays.Controls.Add(this.qvtxtCrossDur_Desert);
            this.grpConstructionDays.Controls.Add(this.qvtxtCrossDur_Urban);
            this.grpConstructionDays.Controls.Add(this.qvtxtCrossDur_Grass);
            this.grpConstructionDays.Controls.Add(this.lblTotal);
            this.grpConstructionDays.Controls.Add(this.lblMobDemob);
            this.grpConstructionDays.Controls.Add(this.lblConsDur);
            this.grpConstructionDays.Controls.Add(this.lblNumberSpread);
            this.grpConstructionDays.Controls.Add(this.lblTotalDays);
            this.grpConstructionDays.Controls.Add(this.qvtxtLayPipeDur_Total);
            this.grpConstructionDays.Controls.Add(this.qvtxtTotDur_Total);
            this.grpConstructionDays.Controls.Add(this.qvtxtMob_Total);
            this.grpConstructionDays.Controls.Add(this.qvtxtNoRigs_Total);
            this.grpConstructionDays.Controls.Add(this.lblTerrainArctic);
            this.grpConstructionDays.Controls.Add(this.qvtxtLayPipeDur_Arctic);
            this.grpConstructionDays.Controls.Add(this.qvtxtTotDur_Arctic);
            this.grpConstructionDays.Controls.Add(this.qvtxtMob_Arctic);
            this.grpConstructionDays.Controls.Add(this.qvtxtNoRigs_Arctic);
            this.grpConstructionDays.Controls.Add(this.lblTerrainMountain);
            this.grpConstructionDays.Controls.Add(this.qvtxtLayPipeDur_Mountains);
            this.grpConstructionDays.Controls.Add(this.qvtxtTotDur_Mountains);
            this.grpConstructionDays.Controls.Add(this.qvtxtMob_Mountains);
            this.grpConstructionDays.Controls.Add(this.qvtxtNoRigs_Mountains);
            this.grpConstructionDays.Controls.Add(this.lblTerrainJungle);
            this.grpConstructionDays.Controls.Add(this.qvtxtLayPipeDur_Jungle);
            this.grpConstructionDays.Controls.Add(this.qvtxtTotDur_Jungle);
            this.grpConstructionDays.Controls.Add(this.qvtxtMob_Jungle);
            this.grpConstructionDays.Controls.Add(this.qvtxtNoRigs_Jungle);
            this.grpConstructionDays.Controls.Add(this.lblTerrainSwamp);
            this.grpConstructionDays.Controls.Add(this.qvtxtLayPipeDur_Swamp);
            this.grpConstructionDays.Controls.Add(this.qvtxtTotDur_Swamp);
            this.grpConstructionDays.Controls.Add(this.qvtxtMob_Swamp);
            this.grpConstructionDays.Controls.Add(this.qvtxtNoRigs_Swamp);
            this.grpConstructionDays.Controls.Add(this.qvtxtLayPipeDur_Desert);
            this.grpConstructionDays.Controls.Add(this.qvtxtLayPipeDur_Urban);
            this.grpConstructionDays.Controls.Add(this.lblTerrainUrban);
            this.grpConstructionDays.Controls.Add(this.lblTerrainDesert);
            this.grpConstructionDays.Controls.Add(this.lblTerrainGrass);
            this.grpConstructionDays.Controls.Add(this.qvtxtTotDur_GDU);
            this.grpConstructionDays.Controls.Add(this.qvtxtMob_GDU);
            this.grpConstructionDays.Controls.Add(this.qvtxtLayPipeDur_Grass);
            this.grpConstructionDays.Controls.Add(this.qvtxtNoRigs_GDU);
            this.grpConstructionDays.Controls.Add(this.lblBracket);
            this.grpConstructionDays.Controls.Add(this.lblCrossing);
            this.grpConstructionDays.Controls.Add(this.lblLayPipe);
            this.grpConstructionDays.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpConstructionDays.Location = new System.Drawing.Point(3, 3);
            this.grpConstructionDays.Name = "grpConstructionDays";
            this.grpConstructionDays.Size = new System.Drawing.Size(500, 260);
            this.grpConstructionDays.TabIndex = 1;
            this.grpConstructionDays.TabStop = false;
            // 
            // qvtxtCrossDur_Total
            // 
            this.qvtxtCrossDur_Total.Caption = "";
            this.qvtxtCrossDur_Total.Location = new System.Drawing.Point(184, 232);
            this.qvtxtCrossDur_Total.Margin1 = 15;
            this.qvtxtCrossDur_Total.Margin2 = 65;
            this.qvtxtCrossDur_Total.Name = "qvtxtCrossDur_Total";
            this.qvtxtCrossDur_Total.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtCrossDur_Total.QValue = null;
            this.qvtxtCrossDur_Total.ReadOnly = true;
            this.qvtxtCrossDur_Total.Size = new System.Drawing.Size(65, 24);
            this.qvtxtCrossDur_Total.TabIndex = 43;
            this.qvtxtCrossDur_Total.TabStop = false;
            // 
            // qvtxtCrossDur_Arctic
            // 
            this.qvtxtCrossDur_Arctic.Caption = "";
            this.qvtxtCrossDur_Arctic.Location = new System.Drawing.Point(184, 200);
            this.qvtxtCrossDur_Arctic.Margin1 = 15;
            this.qvtxtCrossDur_Arctic.Margin2 = 65;
            this.qvtxtCrossDur_Arctic.Name = "qvtxtCrossDur_Arctic";
            this.qvtxtCrossDur_Arctic.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtCrossDur_Arctic.QValue = null;
            this.qvtxtCrossDur_Arctic.ReadOnly = true;
            this.qvtxtCrossDur_Arctic.Size = new System.Drawing.Size(65, 24);
            this.qvtxtCrossDur_Arctic.TabIndex = 37;
            this.qvtxtCrossDur_Arctic.TabStop = false;
            // 
            // qvtxtCrossDur_Mountains
            // 
            this.qvtxtCrossDur_Mountains.Caption = "";
            this.qvtxtCrossDur_Mountains.Location = new System.Drawing.Point(184, 176);
            this.qvtxtCrossDur_Mountains.Margin1 = 15;
            this.qvtxtCrossDur_Mountains.Margin2 = 65;
            this.qvtxtCrossDur_Mountains.Name = "qvtxtCrossDur_Mountains";
            this.qvtxtCrossDur_Mountains.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtCrossDur_Mountains.QValue = null;
            this.qvtxtCrossDur_Mountains.ReadOnly = true;
            this.qvtxtCrossDur_Mountains.Size = new System.Drawing.Size(65, 24);
            this.qvtxtCrossDur_Mountains.TabIndex = 31;
            this.qvtxtCrossDur_Mountains.TabStop = false;
            // 
            // qvtxtCrossDur_Jungle
            // 
            this.qvtxtCrossDur_Jungle.Caption = "";
            this.qvtxtCrossDur_Jungle.Location = new System.Drawing.Point(184, 152);
            this.qvtxtCrossDur_Jungle.Margin1 = 15;
            this.qvtxtCrossDur_Jungle.Margin2 = 65;
            this.qvtxtCrossDur_Jungle.Name = "qvtxtCrossDur_Jungle";
            this.qvtxtCrossDur_Jungle.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtCrossDur_Jungle.QValue = null;
            this.qvtxtCrossDur_Jungle.ReadOnly = true;
            this.qvtxtCrossDur_Jungle.Size = new System.Drawing.Size(65, 24);
            this.qvtxtCrossDur_Jungle.TabIndex = 25;
            this.qvtxtCrossDur_Jungle.TabStop = false;
            // 
            // qvtxtCrossDur_Swamp
            // 
            this.qvtxtCrossDur_Swamp.Caption = "";
            this.qvtxtCrossDur_Swamp.Location = new System.Drawing.Point(184, 128);
            this.qvtxtCrossDur_Swamp.Margin1 = 15;
            this.qvtxtCrossDur_Swamp.Margin2 = 65;
            this.qvtxtCrossDur_Swamp.Name = "qvtxtCrossDur_Swamp";
            this.qvtxtCrossDur_Swamp.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtCrossDur_Swamp.QValue = null;
            this.qvtxtCrossDur_Swamp.ReadOnly = true;
            this.qvtxtCrossDur_Swamp.Size = new System.Drawing.Size(65, 24);
            this.qvtxtCrossDur_Swamp.TabIndex = 19;
            this.qvtxtCrossDur_Swamp.TabStop = false;
            // 
            // qvtxtCrossDur_Desert
            // 
            this.qvtxtCrossDur_Desert.Caption = "";
            this.qvtxtCrossDur_Desert.Location = new System.Drawing.Point(184, 80);
            this.qvtxtCrossDur_Desert.Margin1 = 15;
            this.qvtxtCrossDur_Desert.Margin2 = 65;
            this.qvtxtCrossDur_Desert.Name = "qvtxtCrossDur_Desert";
            this.qvtxtCrossDur_Desert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtCrossDur_Desert.QValue = null;
            this.qvtxtCrossDur_Desert.ReadOnly = true;
            this.qvtxtCrossDur_Desert.Size = new System.Drawing.Size(65, 24);
            this.qvtxtCrossDur_Desert.TabIndex = 9;
            this.qvtxtCrossDur_Desert.TabStop = false;
            // 
            // qvtxtCrossDur_Urban
            // 
            this.qvtxtCrossDur_Urban.Caption = "";
            this.qvtxtCrossDur_Urban.Location = new System.Drawing.Point(184, 104);
            this.qvtxtCrossDur_Urban.Margin1 = 15;
            this.qvtxtCrossDur_Urban.Margin2 = 65;
            this.qvtxtCrossDur_Urban.Name = "qvtxtCrossDur_Urban";
            this.qvtxtCrossDur_Urban.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtCrossDur_Urban.QValue = null;
            this.qvtxtCrossDur_Urban.ReadOnly = true;
            this.qvtxtCrossDur_Urban.Size = new System.Drawing.Size(65, 24);
            this.qvtxtCrossDur_Urban.TabIndex = 12;
            this.qvtxtCrossDur_Urban.TabStop = false;
            // 
            // qvtxtCrossDur_Grass
            // 
            this.qvtxtCrossDur_Grass.Caption = "";
            this.qvtxtCrossDur_Grass.Location = new System.Drawing.Point(184, 56);
            this.qvtxtCrossDur_Grass.Margin1 = 15;
            this.qvtxtCrossDur_Grass.Margin2 = 65;
            this.qvtxtCrossDur_Grass.Name = "qvtxtCrossDur_Grass";
            this.qvtxtCrossDur_Grass.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtCrossDur_Grass.QValue = null;
            this.qvtxtCrossDur_Grass.ReadOnly = true;
            this.qvtxtCrossDur_Grass.Size = new System.Drawing.Size(65, 24);
            this.qvtxtCrossDur_Grass.TabIndex = 6;
            this.qvtxtCrossDur_Grass.TabStop = false;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(424, 8);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(68, 44);
            this.lblTotal.TabIndex = 3;
            this.lblTotal.Text = "Total duration ( days )";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMobDemob
            // 
            this.lblMobDemob.Location = new System.Drawing.Point(360, 8);
            this.lblMobDemob.Name = "lblMobDemob";
            this.lblMobDemob.Size = new System.Drawing.Size(64, 44);
            this.lblMobDemob.TabIndex = 2;
            this.lblMobDemob.Text = "Mob / demob ( days )";
            this.lblMobDemob.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConsDur
            // 
            this.lblConsDur.Location = new System.Drawing.Point(118, 8);
            this.lblConsDur.Name = "lblConsDur";
            this.lblConsDur.Size = new System.Drawing.Size(138, 24);
            this.lblConsDur.TabIndex = 0;
            this.lblConsDur.Text = "Construction duration ( days )";
            this.lblConsDur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumberSpread
            // 
            this.lblNumberSpread.Location = new System.Drawing.Point(288, 8);
            this.lblNumberSpread.Name = "lblNumberSpread";
            this.lblNumberSpread.Size = new System.Drawing.Size(64, 32);
            this.lblNumberSpread.TabIndex = 1;
            this.lblNumberSpread.Text = "Number of spreads";
            this.lblNumberSpread.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalDays
            // 
            this.lblTotalDays.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotalDays.Location = new System.Drawing.Point(16, 232);
            this.lblTotalDays.Name = "lblTotalDays";
            this.lblTotalDays.Size = new System.Drawing.Size(90, 20);
            this.lblTotalDays.TabIndex = 41;
            this.lblTotalDays.Text = "Total";
            this.lblTotalDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qvtxtLayPipeDur_Total
            // 
            this.qvtxtLayPipeDur_Total.Caption = "";
            this.qvtxtLayPipeDur_Total.Location = new System.Drawing.Point(112, 232);
            this.qvtxtLayPipeDur_Total.Margin1 = 15;
            this.qvtxtLayPipeDur_Total.Margin2 = 65;
            this.qvtxtLayPipeDur_Total.Name = "qvtxtLayPipeDur_Total";
            this.qvtxtLayPipeDur_Total.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtLayPipeDur_Total.QValue = null;
            this.qvtxtLayPipeDur_Total.ReadOnly = true;
            this.qvtxtLayPipeDur_Total.Size = new System.Drawing.Size(65, 24);
            this.qvtxtLayPipeDur_Total.TabIndex = 42;
            this.qvtxtLayPipeDur_Total.TabStop = false;
            // 
            // qvtxtTotDur_Total
            // 
            this.qvtxtTotDur_Total.Caption = "";
            this.qvtxtTotDur_Total.Location = new System.Drawing.Point(416, 232);
            this.qvtxtTotDur_Total.Margin1 = 15;
            this.qvtxtTotDur_Total.Margin2 = 65;
            this.qvtxtTotDur_Total.Name = "qvtxtTotDur_Total";
            this.qvtxtTotDur_Total.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtTotDur_Total.QValue = null;
            this.qvtxtTotDur_Total.ReadOnly = true;
            this.qvtxtTotDur_Total.Size = new System.Drawing.Size(65, 24);
            this.qvtxtTotDur_Total.TabIndex = 46;
            this.qvtxtTotDur_Total.TabStop = false;
            // 
            // qvtxtMob_Total
            // 
            this.qvtxtMob_Total.Caption = "";
            this.qvtxtMob_Total.Location = new System.Drawing.Point(348, 232);
            this.qvtxtMob_Total.Margin1 = 15;
            this.qvtxtMob_Total.Margin2 = 65;
            this.qvtxtMob_Total.Name = "qvtxtMob_Total";
            this.qvtxtMob_Total.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtMob_Total.QValue = null;
            this.qvtxtMob_Total.ReadOnly = true;
            this.qvtxtMob_Total.Size = new System.Drawing.Size(65, 24);
            this.qvtxtMob_Total.TabIndex = 45;
            this.qvtxtMob_Total.TabStop = false;
            // 
            // qvtxtNoRigs_Total
            // 
            this.qvtxtNoRigs_Total.Caption = "";
            this.qvtxtNoRigs_Total.Location = new System.Drawing.Point(276, 232);
            this.qvtxtNoRigs_Total.Margin1 = 15;
            this.qvtxtNoRigs_Total.Margin2 = 65;
            this.qvtxtNoRigs_Total.Name = "qvtxtNoRigs_Total";
            this.qvtxtNoRigs_Total.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtNoRigs_Total.QValue = null;
            this.qvtxtNoRigs_Total.ReadOnly = true;
            this.qvtxtNoRigs_Total.Size = new System.Drawing.Size(65, 24);
            this.qvtxtNoRigs_Total.TabIndex = 44;
            this.qvtxtNoRigs_Total.TabStop = false;
            // 
            // lblTerrainArctic
            // 
            this.lblTerrainArctic.BackColor = System.Drawing.SystemColors.Control;
            this.lblTerrainArctic.Location = new System.Drawing.Point(16, 200);
            this.lblTerrainArctic.Name = "lblTerrainArctic";
            this.lblTerrainArctic.Size = new System.Drawing.Size(90, 20);
            this.lblTerrainArctic.TabIndex = 35;
            this.lblTerrainArctic.Text = "Arctic / Tundra";
            this.lblTerrainArctic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qvtxtLayPipeDur_Arctic
            // 
            this.qvtxtLayPipeDur_Arctic.Caption = "";
            this.qvtxtLayPipeDur_Arctic.Location = new System.Drawing.Point(112, 200);
            this.qvtxtLayPipeDur_Arctic.Margin1 = 15;
            this.qvtxtLayPipeDur_Arctic.Margin2 = 65;
            this.qvtxtLayPipeDur_Arctic.Name = "qvtxtLayPipeDur_Arctic";
            this.qvtxtLayPipeDur_Arctic.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtLayPipeDur_Arctic.QValue = null;
            this.qvtxtLayPipeDur_Arctic.ReadOnly = true;
            this.qvtxtLayPipeDur_Arctic.Size = new System.Drawing.Size(65, 24);
            this.qvtxtLayPipeDur_Arctic.TabIndex = 36;
            this.qvtxtLayPipeDur_Arctic.TabStop = false;
            // 
            // qvtxtTotDur_Arctic
            // 
            this.qvtxtTotDur_Arctic.Caption = "";
            this.qvtxtTotDur_Arctic.Location = new System.Drawing.Point(416, 200);
            this.qvtxtTotDur_Arctic.Margin1 = 15;
            this.qvtxtTotDur_Arctic.Margin2 = 65;
            this.qvtxtTotDur_Arctic.Name = "qvtxtTotDur_Arctic";
            this.qvtxtTotDur_Arctic.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtTotDur_Arctic.QValue = null;
            this.qvtxtTotDur_Arctic.ReadOnly = true;
            this.qvtxtTotDur_Arctic.Size = new System.Drawing.Size(65, 24);
            this.qvtxtTotDur_Arctic.TabIndex = 40;
            this.qvtxtTotDur_Arctic.TabStop = false;
            // 
            // qvtxtMob_Arctic
            // 
            this.qvtxtMob_Arctic.Caption = "";
            this.qvtxtMob_Arctic.Location = new System.Drawing.Point(348, 200);
            this.qvtxtMob_Arctic.Margin1 = 15;
            this.qvtxtMob_Arctic.Margin2 = 65;
            this.qvtxtMob_Arctic.Name = "qvtxtMob_Arctic";
            this.qvtxtMob_Arctic.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtMob_Arctic.QValue = null;
            this.qvtxtMob_Arctic.Size = new System.Drawing.Size(65, 24);
            this.qvtxtMob_Arctic.TabIndex = 39;
            this.qvtxtMob_Arctic.TabStop = false;
            // 
            // qvtxtNoRigs_Arctic
            // 
            this.qvtxtNoRigs_Arctic.Caption = "";
            this.qvtxtNoRigs_Arctic.Location = new System.Drawing.Point(276, 200);
            this.qvtxtNoRigs_Arctic.Margin1 = 15;
            this.qvtxtNoRigs_Arctic.Margin2 = 65;
            this.qvtxtNoRigs_Arctic.Name = "qvtxtNoRigs_Arctic";
            this.qvtxtNoRigs_Arctic.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtNoRigs_Arctic.QValue = null;
            this.qvtxtNoRigs_Arctic.Size = new System.Drawing.Size(65, 24);
            this.qvtxtNoRigs_Arctic.TabIndex = 38;
            this.qvtxtNoRigs_Arctic.TabStop = false;
            // 
            // lblTerrainMountain
            // 
            this.lblTerrainMountain.BackColor = System.Drawing.SystemColors.Control;
            this.lblTerrainMountain.Location = new System.Drawing.Point(16, 176);
            this.lblTerrainMountain.Name = "lblTerrainMountain";
            this.lblTerrainMountain.Size = new System.Drawing.Size(90, 20);
            this.lblTerrainMountain.TabIndex = 29;
            this.lblTerrainMountain.Text = "Mountain";
            this.lblTerrainMountain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qvtxtLayPipeDur_Mountains
            // 
            this.qvtxtLayPipeDur_Mountains.Caption = "";
            this.qvtxtLayPipeDur_Mountains.Location = new System.Drawing.Point(112, 176);
            this.qvtxtLayPipeDur_Mountains.Margin1 = 15;
            this.qvtxtLayPipeDur_Mountains.Margin2 = 65;
            this.qvtxtLayPipeDur_Mountains.Name = "qvtxtLayPipeDur_Mountains";
            this.qvtxtLayPipeDur_Mountains.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtLayPipeDur_Mountains.QValue = null;
            this.qvtxtLayPipeDur_Mountains.ReadOnly = true;
            this.qvtxtLayPipeDur_Mountains.Size = new System.Drawing.Size(65, 24);
            this.qvtxtLayPipeDur_Mountains.TabIndex = 30;
            this.qvtxtLayPipeDur_Mountains.TabStop = false;
            // 
            // qvtxtTotDur_Mountains
            // 
            this.qvtxtTotDur_Mountains.Caption = "";
            this.qvtxtTotDur_Mountains.Location = new System.Drawing.Point(416, 176);
            this.qvtxtTotDur_Mountains.Margin1 = 15;
            this.qvtxtTotDur_Mountains.Margin2 = 65;
            this.qvtxtTotDur_Mountains.Name = "qvtxtTotDur_Mountains";
            this.qvtxtTotDur_Mountains.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtTotDur_Mountains.QValue = null;
            this.qvtxtTotDur_Mountains.ReadOnly = true;
            this.qvtxtTotDur_Mountains.Size = new System.Drawing.Size(65, 24);
            this.qvtxtTotDur_Mountains.TabIndex = 34;
            this.qvtxtTotDur_Mountains.TabStop = false;
            // 
            // qvtxtMob_Mountains
            // 
            this.qvtxtMob_Mountains.Caption = "";
            this.qvtxtMob_Mountains.Location = new System.Drawing.Point(348, 176);
            this.qvtxtMob_Mountains.Margin1 = 15;
            this.qvtxtMob_Mountains.Margin2 = 65;
            this.qvtxtMob_Mountains.Name = "qvtxtMob_Mountains";
            this.qvtxtMob_Mountains.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtMob_Mountains.QValue = null;
            this.qvtxtMob_Mountains.Size = new System.Drawing.Size(65, 24);
            this.qvtxtMob_Mountains.TabIndex = 33;
            this.qvtxtMob_Mountains.TabStop = false;
            // 
            // qvtxtNoRigs_Mountains
            // 
            this.qvtxtNoRigs_Mountains.Caption = "";
            this.qvtxtNoRigs_Mountains.Location = new System.Drawing.Point(276, 176);
            this.qvtxtNoRigs_Mountains.Margin1 = 15;
            this.qvtxtNoRigs_Mountains.Margin2 = 65;
            this.qvtxtNoRigs_Mountains.Name = "qvtxtNoRigs_Mountains";
            this.qvtxtNoRigs_Mountains.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtNoRigs_Mountains.QValue = null;
            this.qvtxtNoRigs_Mountains.Size = new System.Drawing.Size(65, 24);
            this.qvtxtNoRigs_Mountains.TabIndex = 32;
            this.qvtxtNoRigs_Mountains.TabStop = false;
            // 
            // lblTerrainJungle
            // 
            this.lblTerrainJungle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTerrainJungle.Location = new System.Drawing.Point(16, 152);
            this.lblTerrainJungle.Name = "lblTerrainJungle";
            this.lblTerrainJungle.Size = new System.Drawing.Size(90, 20);
            this.lblTerrainJungle.TabIndex = 23;
            this.lblTerrainJungle.Text = "Jungle";
            this.lblTerrainJungle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qvtxtLayPipeDur_Jungle
            // 
            this.qvtxtLayPipeDur_Jungle.Caption = "";
            this.qvtxtLayPipeDur_Jungle.Location = new System.Drawing.Point(112, 152);
            this.qvtxtLayPipeDur_Jungle.Margin1 = 15;
            this.qvtxtLayPipeDur_Jungle.Margin2 = 65;
            this.qvtxtLayPipeDur_Jungle.Name = "qvtxtLayPipeDur_Jungle";
            this.qvtxtLayPipeDur_Jungle.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtLayPipeDur_Jungle.QValue = null;
            this.qvtxtLayPipeDur_Jungle.ReadOnly = true;
            this.qvtxtLayPipeDur_Jungle.Size = new System.Drawing.Size(65, 24);
            this.qvtxtLayPipeDur_Jungle.TabIndex = 24;
            this.qvtxtLayPipeDur_Jungle.TabStop = false;
            // 
            // qvtxtTotDur_Jungle
            // 
            this.qvtxtTotDur_Jungle.Caption = "";
            this.qvtxtTotDur_Jungle.Location = new System.Drawing.Point(416, 152);
            this.qvtxtTotDur_Jungle.Margin1 = 15;
            this.qvtxtTotDur_Jungle.Margin2 = 65;
            this.qvtxtTotDur_Jungle.Name = "qvtxtTotDur_Jungle";
            this.qvtxtTotDur_Jungle.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtTotDur_Jungle.QValue = null;
            this.qvtxtTotDur_Jungle.ReadOnly = true;
            this.qvtxtTotDur_Jungle.Size = new System.Drawing.Size(65, 24);
            this.qvtxtTotDur_Jungle.TabIndex = 28;
            this.qvtxtTotDur_Jungle.TabStop = false;
            // 
            // qvtxtMob_Jungle
            // 
            this.qvtxtMob_Jungle.Caption = "";
            this.qvtxtMob_Jungle.Location = new System.Drawing.Point(348, 152);
            this.qvtxtMob_Jungle.Margin1 = 15;
            this.qvtxtMob_Jungle.Margin2 = 65;
            this.qvtxtMob_Jungle.Name = "qvtxtMob_Jungle";
            this.qvtxtMob_Jungle.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtMob_Jungle.QValue = null;
            this.qvtxtMob_Jungle.Size = new System.Drawing.Size(65, 24);
            this.qvtxtMob_Jungle.TabIndex = 27;
            this.qvtxtMob_Jungle.TabStop = false;
            // 
            // qvtxtNoRigs_Jungle
            // 
            this.qvtxtNoRigs_Jungle.Caption = "";
            this.qvtxtNoRigs_Jungle.Location = new System.Drawing.Point(276, 152);
            this.qvtxtNoRigs_Jungle.Margin1 = 15;
            this.qvtxtNoRigs_Jungle.Margin2 = 65;
            this.qvtxtNoRigs_Jungle.Name = "qvtxtNoRigs_Jungle";
            this.qvtxtNoRigs_Jungle.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtNoRigs_Jungle.QValue = null;
            this.qvtxtNoRigs_Jungle.Size = new System.Drawing.Size(65, 24);
            this.qvtxtNoRigs_Jungle.TabIndex = 26;
            this.qvtxtNoRigs_Jungle.TabStop = false;
            // 
            // lblTerrainSwamp
            // 
            this.lblTerrainSwamp.BackColor = System.Drawing.SystemColors.Control;
            this.lblTerrainSwamp.Location = new System.Drawing.Point(16, 128);
            this.lblTerrainSwamp.Name = "lblTerrainSwamp";
            this.lblTerrainSwamp.Size = new System.Drawing.Size(90, 20);
            this.lblTerrainSwamp.TabIndex = 17;
            this.lblTerrainSwamp.Text = "Swamp";
            this.lblTerrainSwamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qvtxtLayPipeDur_Swamp
            // 
            this.qvtxtLayPipeDur_Swamp.Caption = "";
            this.qvtxtLayPipeDur_Swamp.Location = new System.Drawing.Point(112, 128);
            this.qvtxtLayPipeDur_Swamp.Margin1 = 15;
            this.qvtxtLayPipeDur_Swamp.Margin2 = 65;
            this.qvtxtLayPipeDur_Swamp.Name = "qvtxtLayPipeDur_Swamp";
            this.qvtxtLayPipeDur_Swamp.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtLayPipeDur_Swamp.QValue = null;
            this.qvtxtLayPipeDur_Swamp.ReadOnly = true;
            this.qvtxtLayPipeDur_Swamp.Size = new System.Drawing.Size(65, 24);
            this.qvtxtLayPipeDur_Swamp.TabIndex = 18;
            this.qvtxtLayPipeDur_Swamp.TabStop = false;
            // 
            // qvtxtTotDur_Swamp
            // 
            this.qvtxtTotDur_Swamp.Caption = "";
            this.qvtxtTotDur_Swamp.Location = new System.Drawing.Point(416, 128);
            this.qvtxtTotDur_Swamp.Margin1 = 15;
            this.qvtxtTotDur_Swamp.Margin2 = 65;
            this.qvtxtTotDur_Swamp.Name = "qvtxtTotDur_Swamp";
            this.qvtxtTotDur_Swamp.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtTotDur_Swamp.QValue = null;
            this.qvtxtTotDur_Swamp.ReadOnly = true;
            this.qvtxtTotDur_Swamp.Size = new System.Drawing.Size(65, 24);
            this.qvtxtTotDur_Swamp.TabIndex = 22;
            this.qvtxtTotDur_Swamp.TabStop = false;
            // 
            // qvtxtMob_Swamp
            // 
            this.qvtxtMob_Swamp.Caption = "";
            this.qvtxtMob_Swamp.Location = new System.Drawing.Point(348, 128);
            this.qvtxtMob_Swamp.Margin1 = 15;
            this.qvtxtMob_Swamp.Margin2 = 65;
            this.qvtxtMob_Swamp.Name = "qvtxtMob_Swamp";
            this.qvtxtMob_Swamp.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtMob_Swamp.QValue = null;
            this.qvtxtMob_Swamp.Size = new System.Drawing.Size(65, 24);
            this.qvtxtMob_Swamp.TabIndex = 21;
            this.qvtxtMob_Swamp.TabStop = false;
            // 
            // qvtxtNoRigs_Swamp
            // 
            this.qvtxtNoRigs_Swamp.Caption = "";
            this.qvtxtNoRigs_Swamp.Location = new System.Drawing.Point(276, 128);
            this.qvtxtNoRigs_Swamp.Margin1 = 15;
            this.qvtxtNoRigs_Swamp.Margin2 = 65;
            this.qvtxtNoRigs_Swamp.Name = "qvtxtNoRigs_Swamp";
            this.qvtxtNoRigs_Swamp.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtNoRigs_Swamp.QValue = null;
            this.qvtxtNoRigs_Swamp.Size = new System.Drawing.Size(65, 24);
            this.qvtxtNoRigs_Swamp.TabIndex = 20;
            this.qvtxtNoRigs_Swamp.TabStop = false;
            // 
            // qvtxtLayPipeDur_Desert
            // 
            this.qvtxtLayPipeDur_Desert.Caption = "";
            this.qvtxtLayPipeDur_Desert.Location = new System.Drawing.Point(112, 80);
            this.qvtxtLayPipeDur_Desert.Margin1 = 15;
            this.qvtxtLayPipeDur_Desert.Margin2 = 65;
            this.qvtxtLayPipeDur_Desert.Name = "qvtxtLayPipeDur_Desert";
            this.qvtxtLayPipeDur_Desert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtLayPipeDur_Desert.QValue = null;
            this.qvtxtLayPipeDur_Desert.ReadOnly = true;
            this.qvtxtLayPipeDur_Desert.Size = new System.Drawing.Size(65, 24);
            this.qvtxtLayPipeDur_Desert.TabIndex = 8;
            this.qvtxtLayPipeDur_Desert.TabStop = false;
            // 
            // qvtxtLayPipeDur_Urban
            // 
            this.qvtxtLayPipeDur_Urban.Caption = "";
            this.qvtxtLayPipeDur_Urban.Location = new System.Drawing.Point(112, 104);
            this.qvtxtLayPipeDur_Urban.Margin1 = 15;
            this.qvtxtLayPipeDur_Urban.Margin2 = 65;
            this.qvtxtLayPipeDur_Urban.Name = "qvtxtLayPipeDur_Urban";
            this.qvtxtLayPipeDur_Urban.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtLayPipeDur_Urban.QValue = null;
            this.qvtxtLayPipeDur_Urban.ReadOnly = true;
            this.qvtxtLayPipeDur_Urban.Size = new System.Drawing.Size(65, 24);
            this.qvtxtLayPipeDur_Urban.TabIndex = 11;
            this.qvtxtLayPipeDur_Urban.TabStop = false;
            // 
            // lblTerrainUrban
            // 
            this.lblTerrainUrban.BackColor = System.Drawing.SystemColors.Control;
            this.lblTerrainUrban.Location = new System.Drawing.Point(16, 104);
            this.lblTerrainUrban.Name = "lblTerrainUrban";
            this.lblTerrainUrban.Size = new System.Drawing.Size(90, 20);
            this.lblTerrainUrban.TabIndex = 10;
            this.lblTerrainUrban.Text = "Urban";
            this.lblTerrainUrban.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTerrainDesert
            // 
            this.lblTerrainDesert.BackColor = System.Drawing.SystemColors.Control;
            this.lblTerrainDesert.Location = new System.Drawing.Point(16, 80);
            this.lblTerrainDesert.Name = "lblTerrainDesert";
            this.lblTerrainDesert.Size = new System.Drawing.Size(90, 20);
            this.lblTerrainDesert.TabIndex = 7;
            this.lblTerrainDesert.Text = "Desert";
            this.lblTerrainDesert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTerrainGrass
            // 
            this.lblTerrainGrass.BackColor = System.Drawing.SystemColors.Control;
            this.lblTerrainGrass.Location = new System.Drawing.Point(16, 56);
            this.lblTerrainGrass.Name = "lblTerrainGrass";
            this.lblTerrainGrass.Size = new System.Drawing.Size(90, 20);
            this.lblTerrainGrass.TabIndex = 4;
            this.lblTerrainGrass.Text = "Grassland";
            this.lblTerrainGrass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qvtxtTotDur_GDU
            // 
            this.qvtxtTotDur_GDU.Caption = "";
            this.qvtxtTotDur_GDU.Location = new System.Drawing.Point(416, 80);
            this.qvtxtTotDur_GDU.Margin1 = 15;
            this.qvtxtTotDur_GDU.Margin2 = 65;
            this.qvtxtTotDur_GDU.Name = "qvtxtTotDur_GDU";
            this.qvtxtTotDur_GDU.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtTotDur_GDU.QValue = null;
            this.qvtxtTotDur_GDU.ReadOnly = true;
            this.qvtxtTotDur_GDU.Size = new System.Drawing.Size(65, 24);
            this.qvtxtTotDur_GDU.TabIndex = 16;
            this.qvtxtTotDur_GDU.TabStop = false;
            // 
            // qvtxtMob_GDU
            // 
            this.qvtxtMob_GDU.Caption = "";
            this.qvtxtMob_GDU.Location = new System.Drawing.Point(348, 80);
            this.qvtxtMob_GDU.Margin1 = 15;
            this.qvtxtMob_GDU.Margin2 = 65;
            this.qvtxtMob_GDU.Name = "qvtxtMob_GDU";
            this.qvtxtMob_GDU.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtMob_GDU.QValue = null;
            this.qvtxtMob_GDU.Size = new System.Drawing.Size(65, 24);
            this.qvtxtMob_GDU.TabIndex = 15;
            this.qvtxtMob_GDU.TabStop = false;
            // 
            // qvtxtLayPipeDur_Grass
            // 
            this.qvtxtLayPipeDur_Grass.Caption = "";
            this.qvtxtLayPipeDur_Grass.Location = new System.Drawing.Point(112, 56);
            this.qvtxtLayPipeDur_Grass.Margin1 = 15;
            this.qvtxtLayPipeDur_Grass.Margin2 = 65;
            this.qvtxtLayPipeDur_Grass.Name = "qvtxtLayPipeDur_Grass";
            this.qvtxtLayPipeDur_Grass.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtLayPipeDur_Grass.QValue = null;
            this.qvtxtLayPipeDur_Grass.ReadOnly = true;
            this.qvtxtLayPipeDur_Grass.Size = new System.Drawing.Size(65, 24);
            this.qvtxtLayPipeDur_Grass.TabIndex = 5;
            this.qvtxtLayPipeDur_Grass.TabStop = false;
            // 
            // qvtxtNoRigs_GDU
            // 
            this.qvtxtNoRigs_GDU.Caption = "";
            this.qvtxtNoRigs_GDU.Location = new System.Drawing.Point(276, 80);
            this.qvtxtNoRigs_GDU.Margin1 = 15;
            this.qvtxtNoRigs_GDU.Margin2 = 65;
            this.qvtxtNoRigs_GDU.Name = "qvtxtNoRigs_GDU";
            this.qvtxtNoRigs_GDU.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.None, 0);
            this.qvtxtNoRigs_GDU.QValue = null;
            this.qvtxtNoRigs_GDU.Size = new System.Drawing.Size(65, 24);
            this.qvtxtNoRigs_GDU.TabIndex = 14;
            this.qvtxtNoRigs_GDU.TabStop = false;
            // 
            // lblBracket
            // 
            this.lblBracket.Font = new System.Drawing.Font("Microsoft Sans Serif", 42F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBracket.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblBracket.Location = new System.Drawing.Point(246, 52);
            this.lblBracket.Name = "lblBracket";
            this.lblBracket.Size = new System.Drawing.Size(24, 68);
            this.lblBracket.TabIndex = 13;
            this.lblBracket.Text = "}";
            // 
            // lblCrossing
            // 
            this.lblCrossing.AutoSize = true;
            this.lblCrossing.Location = new System.Drawing.Point(199, 40);
            this.lblCrossing.Name = "lblCrossing";
            this.lblCrossing.Size = new System.Drawing.Size(52, 13);
            this.lblCrossing.TabIndex = 48;
            this.lblCrossing.Text = "Crossings";
            // 
            // lblLayPipe
            // 
            this.lblLayPipe.AutoSize = true;
            this.lblLayPipe.Location = new System.Drawing.Point(132, 40);
            this.lblLayPipe.Name = "lblLayPipe";
            this.lblLayPipe.Size = new System.Drawing.Size(47, 13);
            this.lblLayPipe.TabIndex = 47;
            this.lblLayPipe.Text = "Lay pipe";
            // 
            // frmPipelineOnshoreConstructionDuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 304);
            this.Name = "frmPipelineOnshoreConstructionDuration2";
            this.Text = "Construction duration summary";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpConstructionDays.ResumeLayout(false);
            this.grpConstructionDays.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
