/*
 * Builds an input sheet that edits one onshore infrastructure component. The constructor checks
 * the component type, lays out the controls, then binds them through the Infrastructure property.
 * Binding gives each QValue control a named entry from the component's Properties collection and
 * fills the terrain list from project defaults. It also points the main container at the component
 * for synchronisation when the component can recalculate. Ten facility buttons each open a detail
 * form for one subcomponent through ShowSubComponentForm. Binding and every button handler read
 * the same shared component fields, _Infrastructure and _InfrastructureTE.
 */
namespace RalnoTo.Questor.Presentation.CustomControl
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using RalnoTo.Questor.CoreUI;
    using RalnoTo.Questor.Domain.Component;
    using RalnoTo.Questor.Presentation.QValueControls;

    /// <summary>
    /// Derives from QValueInputSheetBase, which supplies qvalcntMain, ShowSubComponentForm and the
    /// constructor that takes the component.
    /// </summary>
    public class QInputSheetInfrastructure : RalnoTo.Questor.Presentation.CustomControl.QValueInputSheetBase
    {
        private RalnoTo.Questor.Domain.Component.Infrastructure _Infrastructure;
        /// <summary>
        /// Holds the same object as _Infrastructure. The setter assigns an Infrastructure to it
        /// directly, so that assignment compiles only because Infrastructure converts to
        /// IQTechnicalEngine.
        /// </summary>
        private RalnoTo.Questor.Domain.Component.IQTechnicalEngine _InfrastructureTE;

        /// <summary>
        /// Holds ten subcomponent buttons, 132 pixels wide, in two columns of five at x 8 and x
        /// 168, with rows 20 pixels apart. The 4-pixel-wide grpFacilitiesSeparator at x 156 draws
        /// the line between the columns.
        /// </summary>
        private System.Windows.Forms.GroupBox grpFacilities;
        private System.Windows.Forms.GroupBox grpFacilitiesSeparator;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdRoad;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdRail;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdConstructionCamp;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdOperationsCamp;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdAdminOffices;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdPermanentHousing;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdMedical;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdPowerTransmission;
        private System.Windows.Forms.GroupBox grpLocation;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkExistingProduction;
        private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTerrain;
        private System.Windows.Forms.GroupBox grpDistances;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTfPopulationDistance;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPfPopulationDistance;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdWelfare;


        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkTFAccessGood;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkPFAccessGood;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdAirstrip;
        #region Infrastructure class

        /// <summary>
        /// Initializes the form controls.
        /// </summary>
        private void InitializeQValueControls()
        {
            // The property keys used below must match names in the component's property
            // collection; a misspelt key is only found at run time.
            RalnoTo.Questor.Core.QProperties properties = this._InfrastructureTE.Properties;

            // The container synchronises against the component only when it implements
            // IRecalculable; otherwise the cast yields null.
            this.qvalcntMain.ComponentForSynchronisation = this._Infrastructure as RalnoTo.Questor.Core.IRecalculable;

            // The designer sets UseEnumeration to false, so it is switched on here, before Items
            // and QValue are assigned, to make the terrain list an enumeration.
            this.qvalcboTerrain.UseEnumeration = true;
            // Runs on every non-null bind, so each new component reloads the terrain list from the
            // project defaults.
            this.qvalcboTerrain.Items =
                RalnoTo.Questor.DataAccess.JetDBReader.ProjectDefaults.GetOnshoreTerrainTypes();
            this.qvalcboTerrain.QValue = properties["Terrain"];

            // The remaining controls need no list, so only their QValue is set; each key pairs PF
            // or TF with the matching control.
            this.qvalchkExistingProduction.QValue = properties["ExistingProductionArea"];
            this.qvalchkPFAccessGood.QValue = properties["PFAccessGood"];
            this.qvalchkTFAccessGood.QValue = properties["TFAccessGood"];
            this.qvaltxtPfPopulationDistance.QValue = properties["DistancePopulationPF"];
            this.qvaltxtTfPopulationDistance.QValue = properties["DistancePopulationTF"];
        }

        #endregion

        /// <summary>
        /// The parameterless constructor builds the controls without binding a component; it only
        /// suits design-time use until Infrastructure is set.
        /// </summary>
        public QInputSheetInfrastructure()
        {
            // Both component fields stay null, so no control is bound and each keeps the null
            // QValue the designer gave it.
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives Component before the type check runs. If the object passes
        /// the check but is not an Infrastructure, the cast at the end yields null and the setter
        /// skips binding.
        /// </summary>
        public QInputSheetInfrastructure(RalnoTo.Questor.Domain.Component.QFieldDevComponent Component) :
            base(Component)
        {
            // Rejects any component whose type is not CT_INFRAS before the designer controls are
            // built, so the controls are never bound to the wrong kind of component.
            if (Component.ComponentType != ComponentType.ONSHOREINFRA)
            {
                throw new System.ArgumentException("Component is not infrastructure.");
            }
            InitializeComponent();
            // This assignment must come after InitializeComponent, because the setter binds
            // QValues onto controls that InitializeComponent creates; reversing the order would
            // dereference null control fields.
            this.Infrastructure = Component as RalnoTo.Questor.Domain.Component.Infrastructure;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on the disposing path, and the null check keeps
            // Dispose from dereferencing an unassigned container.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Stays null unless something assigns it; Dispose releases it only when it is set.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Infrastructure class

        /// <summary>
        /// Setting this property rebinds every input control to the new component's properties.
        /// Setting null clears the fields but leaves the controls bound to the previous component's
        /// values.
        /// </summary>
        public RalnoTo.Questor.Domain.Component.Infrastructure Infrastructure
        {
            // Returns null until a component has been assigned, for example after the
            // parameterless constructor.
            get => _Infrastructure;
            set
            {
                _Infrastructure = value;
                // The same object is held through two fields, the Infrastructure type for the
                // subcomponent getters and the technical engine interface for its Properties
                // collection.
                _InfrastructureTE = value;
                // Binding is skipped for null, since InitializeQValueControls reads Properties
                // from the engine field.
                if (value != null) InitializeQValueControls();
            }
        }

        #endregion

        /// <summary>
        /// Stacks three groups vertically in qvalcntMain: Facilities at y 4, Location at y 131 and
        /// Distances at y 272. The layout is suspended while the groups are filled and resumed
        /// without an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFacilities = new System.Windows.Forms.GroupBox();
			this.subcmdAirstrip = new SubComponentButton();
			this.subcmdWelfare = new SubComponentButton();
			this.subcmdPowerTransmission = new SubComponentButton();
			this.subcmdMedical = new SubComponentButton();
			this.subcmdPermanentHousing = new SubComponentButton();
			this.subcmdAdminOffices = new SubComponentButton();
			this.subcmdOperationsCamp = new SubComponentButton();
			this.subcmdConstructionCamp = new SubComponentButton();
			this.subcmdRail = new SubComponentButton();
			this.grpFacilitiesSeparator = new System.Windows.Forms.GroupBox();
			this.subcmdRoad = new SubComponentButton();
			this.grpLocation = new System.Windows.Forms.GroupBox();
			this.qvalchkTFAccessGood = new QValueCheckBox();
			this.qvalchkPFAccessGood = new QValueCheckBox();
			this.qvalchkExistingProduction = new QValueCheckBox();
			this.qvalcboTerrain = new QValueComboBox();
			this.grpDistances = new System.Windows.Forms.GroupBox();
			this.qvaltxtTfPopulationDistance = new QValueTextBox();
			this.qvaltxtPfPopulationDistance = new QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.grpFacilities.SuspendLayout();
			this.grpLocation.SuspendLayout();
			this.grpDistances.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpDistances);
			this.qvalcntMain.Controls.Add(this.grpLocation);
			this.qvalcntMain.Controls.Add(this.grpFacilities);
			this.qvalcntMain.Name = "qvalcntMain";
			this.qvalcntMain.Size = new System.Drawing.Size(324, 388);
			this.qvalcntMain.TabIndex = 0;
			// 
			// grpFacilities
			// 
			this.grpFacilities.Controls.Add(this.subcmdAirstrip);
			this.grpFacilities.Controls.Add(this.subcmdWelfare);
			this.grpFacilities.Controls.Add(this.subcmdPowerTransmission);
			this.grpFacilities.Controls.Add(this.subcmdMedical);
			this.grpFacilities.Controls.Add(this.subcmdPermanentHousing);
			this.grpFacilities.Controls.Add(this.subcmdAdminOffices);
			this.grpFacilities.Controls.Add(this.subcmdOperationsCamp);
			this.grpFacilities.Controls.Add(this.subcmdConstructionCamp);
			this.grpFacilities.Controls.Add(this.subcmdRail);
			this.grpFacilities.Controls.Add(this.grpFacilitiesSeparator);
			this.grpFacilities.Controls.Add(this.subcmdRoad);
			this.grpFacilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFacilities.Location = new System.Drawing.Point(4, 4);
			this.grpFacilities.Name = "grpFacilities";
			this.grpFacilities.Size = new System.Drawing.Size(316, 124);
			this.grpFacilities.TabIndex = 0;
			this.grpFacilities.TabStop = false;
			this.grpFacilities.Text = "Facilities";
			// 
			// subcmdAirstrip
			// 
			this.subcmdAirstrip.Caption = "Airstrip";
			this.subcmdAirstrip.Location = new System.Drawing.Point(168, 100);
			this.subcmdAirstrip.Name = "subcmdAirstrip";
			this.subcmdAirstrip.Size = new System.Drawing.Size(132, 20);
			this.subcmdAirstrip.TabIndex = 10;
			subcmdAirstrip.Click += subcmdAirstrip_Click;
			// 
			// subcmdWelfare
			// 
			this.subcmdWelfare.Caption = "Schools / worship";
			this.subcmdWelfare.Location = new System.Drawing.Point(168, 60);
			this.subcmdWelfare.Name = "subcmdWelfare";
			this.subcmdWelfare.Size = new System.Drawing.Size(132, 20);
			this.subcmdWelfare.TabIndex = 9;
			subcmdWelfare.Click += subcmdWelfare_Click;
			// 
			// subcmdPowerTransmission
			// 
			this.subcmdPowerTransmission.Caption = "Power transmission";
			this.subcmdPowerTransmission.Location = new System.Drawing.Point(168, 80);
			this.subcmdPowerTransmission.Name = "subcmdPowerTransmission";
			this.subcmdPowerTransmission.Size = new System.Drawing.Size(132, 20);
			this.subcmdPowerTransmission.TabIndex = 8;
			subcmdPowerTransmission.Click += subcmdPowerTransmission_Click;
			// 
			// subcmdMedical
			// 
			this.subcmdMedical.Caption = "Medical / hospital";
			this.subcmdMedical.Location = new System.Drawing.Point(168, 40);
			this.subcmdMedical.Name = "subcmdMedical";
			this.subcmdMedical.Size = new System.Drawing.Size(132, 20);
			this.subcmdMedical.TabIndex = 6;
			subcmdMedical.Click += subcmdMedical_Click;
			// 
            // subcmdPermanentHousing
            // 
            this.subcmdPermanentHousing.Caption = "Permanent housing";
            this.subcmdPermanentHousing.Location = new System.Drawing.Point(168, 20);
            this.subcmdPermanentHousing.Name = "subcmdPermanentHousing";
            this.subcmdPermanentHousing.Size = new System.Drawing.Size(132, 20);
            this.subcmdPermanentHousing.TabIndex = 5;
            subcmdPermanentHousing.Click += subcmdPermanentHousing_Click;
            // 
            // subcmdAdminOffices
            // 
            this.subcmdAdminOffices.Caption = "Administration offices";
            this.subcmdAdminOffices.Location = new System.Drawing.Point(8, 100);
            this.subcmdAdminOffices.Name = "subcmdAdminOffices";
            this.subcmdAdminOffices.Size = new System.Drawing.Size(132, 20);
            this.subcmdAdminOffices.TabIndex = 3;
            subcmdAdminOffices.Click += subcmdAdminOffices_Click;
            // 
            // subcmdOperationsCamp
            // 
            this.subcmdOperationsCamp.Caption = "Operations camp";
            this.subcmdOperationsCamp.Location = new System.Drawing.Point(8, 80);
            this.subcmdOperationsCamp.Name = "subcmdOperationsCamp";
            this.subcmdOperationsCamp.Size = new System.Drawing.Size(132, 20);
            this.subcmdOperationsCamp.TabIndex = 2;
            subcmdOperationsCamp.Click += subcmdOperationsCamp_Click;
            // 
            // subcmdConstructionCamp
            // 
            this.subcmdConstructionCamp.Caption = "Construction camp";
            this.subcmdConstructionCamp.Location = new System.Drawing.Point(8, 60);
            this.subcmdConstructionCamp.Name = "subcmdConstructionCamp";
            this.subcmdConstructionCamp.Size = new System.Drawing.Size(132, 20);
            this.subcmdConstructionCamp.TabIndex = 1;
            subcmdConstructionCamp.Click += subcmdConstructionCamp_Click;
            // 
            // subcmdRail
            // 
            this.subcmdRail.Caption = "Rail";
            this.subcmdRail.Location = new System.Drawing.Point(8, 40);
            this.subcmdRail.Name = "subcmdRail";
            this.subcmdRail.Size = new System.Drawing.Size(132, 20);
            this.subcmdRail.TabIndex = 0;
            subcmdRail.Click += subcmdRail_Click;
			// 
			// grpFacilitiesSeparator
			// 
			this.grpFacilitiesSeparator.Location = new System.Drawing.Point(156, 16);
			this.grpFacilitiesSeparator.Name = "grpFacilitiesSeparator";
			this.grpFacilitiesSeparator.Size = new System.Drawing.Size(4, 96);
			this.grpFacilitiesSeparator.TabIndex = 4;
			this.grpFacilitiesSeparator.TabStop = false;
			// 
			// subcmdRoad
			// 
			this.subcmdRoad.Caption = "Road";
			this.subcmdRoad.Location = new System.Drawing.Point(8, 20);
			this.subcmdRoad.Name = "subcmdRoad";
			this.subcmdRoad.Size = new System.Drawing.Size(132, 20);
			this.subcmdRoad.TabIndex = 0;
			this.subcmdRoad.Click += new System.EventHandler(this.subcmdRoad_Click);
			// 
			// grpLocation
			// 
			this.grpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.grpLocation.Controls.Add(this.qvalchkTFAccessGood);
			this.grpLocation.Controls.Add(this.qvalchkPFAccessGood);
			this.grpLocation.Controls.Add(this.qvalchkExistingProduction);
			this.grpLocation.Controls.Add(this.qvalcboTerrain);
			this.grpLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLocation.Location = new System.Drawing.Point(4, 131);
			this.grpLocation.Name = "grpLocation";
			this.grpLocation.Size = new System.Drawing.Size(616, 132);
			this.grpLocation.TabIndex = 2;
			this.grpLocation.TabStop = false;
			this.grpLocation.Text = "Location";
			// 
			// qvalchkTFAccessGood
			// 
			this.qvalchkTFAccessGood.Caption = "Terminal facility access good";
			this.qvalchkTFAccessGood.Location = new System.Drawing.Point(4, 96);
			this.qvalchkTFAccessGood.Name = "qvalchkTFAccessGood";
			this.qvalchkTFAccessGood.QValue = null;
			this.qvalchkTFAccessGood.Size = new System.Drawing.Size(292, 20);
			this.qvalchkTFAccessGood.TabIndex = 3;
			// 
			// qvalchkPFAccessGood
			// 
			this.qvalchkPFAccessGood.Caption = "Production facility access good";
			this.qvalchkPFAccessGood.Location = new System.Drawing.Point(4, 72);
			this.qvalchkPFAccessGood.Name = "qvalchkPFAccessGood";
			this.qvalchkPFAccessGood.QValue = null;
			this.qvalchkPFAccessGood.Size = new System.Drawing.Size(292, 20);
			this.qvalchkPFAccessGood.TabIndex = 2;
			// 
			// qvalchkExistingProduction
			// 
			this.qvalchkExistingProduction.Caption = "Field in existing oil or gas producing area";
			this.qvalchkExistingProduction.Location = new System.Drawing.Point(4, 48);
			this.qvalchkExistingProduction.Name = "qvalchkExistingProduction";
			this.qvalchkExistingProduction.QValue = null;
			this.qvalchkExistingProduction.Size = new System.Drawing.Size(292, 20);
			this.qvalchkExistingProduction.TabIndex = 1;
			// 
			// qvalcboTerrain
			// 
			this.qvalcboTerrain.Caption = "Terrain";
			this.qvalcboTerrain.Location = new System.Drawing.Point(4, 20);
			this.qvalcboTerrain.Margin1 = 150;
			this.qvalcboTerrain.Margin2 = 280;
			this.qvalcboTerrain.Name = "qvalcboTerrain";
			this.qvalcboTerrain.QValue = null;
			this.qvalcboTerrain.Size = new System.Drawing.Size(280, 24);
			this.qvalcboTerrain.TabIndex = 0;
			this.qvalcboTerrain.UseEnumeration = false;
			// 
			// grpDistances
			// 
			this.grpDistances.Controls.Add(this.qvaltxtTfPopulationDistance);
			this.grpDistances.Controls.Add(this.qvaltxtPfPopulationDistance);
			this.grpDistances.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDistances.Location = new System.Drawing.Point(4, 272);
			this.grpDistances.Name = "grpDistances";
			this.grpDistances.Size = new System.Drawing.Size(316, 80);
			this.grpDistances.TabIndex = 3;
			this.grpDistances.TabStop = false;
			this.grpDistances.Text = "Distances to major populations";
			// 
			// qvaltxtTfPopulationDistance
			// 
			this.qvaltxtTfPopulationDistance.Caption = "Terminal facility";
			this.qvaltxtTfPopulationDistance.Location = new System.Drawing.Point(8, 52);
			this.qvaltxtTfPopulationDistance.Margin1 = 175;
			this.qvaltxtTfPopulationDistance.Margin2 = 250;
			this.qvaltxtTfPopulationDistance.Name = "qvaltxtTfPopulationDistance";
			this.qvaltxtTfPopulationDistance.QValue = null;
			this.qvaltxtTfPopulationDistance.Size = new System.Drawing.Size(300, 24);
			this.qvaltxtTfPopulationDistance.TabIndex = 1;
			// 
			// qvaltxtPfPopulationDistance
			// 
			this.qvaltxtPfPopulationDistance.Caption = "Production facility";
			this.qvaltxtPfPopulationDistance.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtPfPopulationDistance.Margin1 = 175;
			this.qvaltxtPfPopulationDistance.Margin2 = 250;
			this.qvaltxtPfPopulationDistance.Name = "qvaltxtPfPopulationDistance";
			this.qvaltxtPfPopulationDistance.QValue = null;
			this.qvaltxtPfPopulationDistance.Size = new System.Drawing.Size(300, 24);
			this.qvaltxtPfPopulationDistance.TabIndex = 0;
			// 
			// QInputSheetInfrastructure
			// 
			this.Name = "QInputSheetInfrastructure";
			this.Size = new System.Drawing.Size(324, 412);
			this.qvalcntMain.ResumeLayout(false);
			this.grpFacilities.ResumeLayout(false);
			this.grpLocation.ResumeLayout(false);
			this.grpDistances.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Each button handler passes a getter delegate rather than the current subcomponent, so
		/// the subcomponent is read from _Infrastructure at click time and never held by this
		/// sheet. The factory builds the detail form from that subcomponent and the owning
		/// infrastructure.
		/// </summary>
		private void subcmdRoad_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.Road; },
				(subComponent) => new frmRoad(subComponent, _Infrastructure));
		}
		/// <summary>
		/// Rail follows the same pattern as Road: the getter reads Rail from whichever component is
		/// bound when it runs, and frmRail receives that component too.
		/// </summary>
		private void subcmdRail_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.Rail; },
				(subComponent) => new frmRail(subComponent, _Infrastructure));
		}
		private void subcmdConstructionCamp_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.ConstructionCamp; },
				(subComponent) => new frmConstructionCamp(subComponent, _Infrastructure));
		}
		/// <summary>
		/// The operations camp uses the same pattern, with frmOperationsCamp as the detail form.
		/// </summary>
		private void subcmdOperationsCamp_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.OperationsCamp; },
				(subComponent) => new frmOperationsCamp(subComponent, _Infrastructure));
		}
		private void subcmdAdminOffices_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.Admin; },
				(subComponent) => new frmAdmin(subComponent, _Infrastructure));
		}
		/// <summary>
		/// The Permanent housing button reads the Housing subcomponent, so the caption and the
		/// property name differ.
		/// </summary>
		private void subcmdPermanentHousing_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.Housing; },
				(subComponent) => new frmHousing(subComponent, _Infrastructure));
		}
		private void subcmdMedical_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.Medical; },
				(subComponent) => new frmMedical(subComponent, _Infrastructure));
		}
		/// <summary>
		/// The Schools / worship button maps to the Welfare subcomponent and frmWelfare.
		/// </summary>
		private void subcmdWelfare_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.Welfare; },
				(subComponent) => new frmWelfare(subComponent, _Infrastructure));
		}
		private void subcmdPowerTransmission_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm(
				delegate { return _Infrastructure.PowerTransmission; },
				(subComponent) => new frmPowerTransmission(subComponent, _Infrastructure));
		}

        /// <summary>
        /// The getters dereference _Infrastructure, so running one while no component is bound
        /// throws NullReferenceException. This matters for a sheet built with the parameterless
        /// constructor.
        /// </summary>
        private void subcmdAirstrip_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm(
                delegate { return _Infrastructure.Airstrip; },
                (subComponent) => new frmAirstrip(subComponent, _Infrastructure));
        }
    }
}
