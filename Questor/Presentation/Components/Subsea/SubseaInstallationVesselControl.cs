/*
 * Shows one component's installation figures as a column of value boxes under a label carrying the
 * component's alias, with a read-only total box at the bottom. The designer half builds that
 * column; InitializeControls, an override the base container calls with the current component,
 * fills it. It casts the component to IQTechnicalEngine, then either clears every box or binds
 * each box to the property with the matching key.
 */
using System;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.Components.Subsea
{
    public partial class SubseaInstallationVesselControl : ComponentContainer
    {
        /// <summary>
        /// Initializes a new instance of the SubseaInstallationVesselControl class.
        /// </summary>
        public SubseaInstallationVesselControl()
        {
            InitializeComponent();
        }

        protected override void InitializeControls(RalnoTo.Questor.Domain.Component.QFieldDevComponent component)
        {
            IQTechnicalEngine comp = component as IQTechnicalEngine;
            

            // The as-cast above yields null both for a null component and for one that does not
            // implement IQTechnicalEngine, so both cases clear the column and restore the
            // placeholder label.
            if (comp == null)
            {
                lblVesselName.Text = "<Vessel name>";

                qvaltxtTemplate.QValue = null;
                qvaltxtSatellite.QValue = null;
                qvaltxtCluster.QValue = null;
                qvaltxtManifold.QValue = null;
                qvaltxtEquipment.QValue = null;
                qvaltxtRiser.QValue = null;
                qvaltxtFlowline.QValue = null;
                qvaltxtPlet.QValue = null;
                qvaltxtTestAndComm.QValue = null;
                qvaltxtUmbilical.QValue = null;
                qvaltxtTrenching.QValue = null;
                qvaltxtSurveying.QValue = null;
                qvaltxtDredging.QValue = null;
                qvaltxtRockInstallation.QValue = null;
                qvaltxtShoreApproach.QValue = null;
                qvaltxtTransitLoadout.QValue = null;
                qvaltxtWeatherDowntime.QValue = null;
                qvaltxtMobDemob.QValue = null;
                qvaltxtTotal.QValue = null;
            }
            else
            {
                // Hyphens are swapped for non-breaking hyphens so the narrow label does not wrap
                // the alias at a hyphen, for example "V-12" stays on one line.
                string vesselName = component.Alias.Replace('-', '‑');
                lblVesselName.Text = vesselName;

                QProperties q = comp.Properties;

                // Each key must match a property name in the engine's property set; the boxes
                // format to one decimal place as set in the designer.
                qvaltxtTemplate.QValue = q["Template"];
                qvaltxtSatellite.QValue = q["Satellite"];
                qvaltxtCluster.QValue = q["Cluster"];
                qvaltxtManifold.QValue = q["Manifold"];
                qvaltxtEquipment.QValue = q["Equipment"];
                qvaltxtRiser.QValue = q["Riser"];
                qvaltxtFlowline.QValue = q["Flowline"];
                qvaltxtPlet.QValue = q["PLET"];
                qvaltxtTestAndComm.QValue = q["TestingAndCommissioning"];
                qvaltxtUmbilical.QValue = q["Umbilical"];
                qvaltxtTrenching.QValue = q["Trenching"];
                qvaltxtSurveying.QValue = q["Surveying"];
                qvaltxtDredging.QValue = q["Dredging"];
                qvaltxtRockInstallation.QValue = q["RockInstallation"];
                qvaltxtShoreApproach.QValue = q["ShoreApproach"];
                qvaltxtTransitLoadout.QValue = q["TransitLoadout"];
                qvaltxtWeatherDowntime.QValue = q["WeatherDowntime"];
                qvaltxtMobDemob.QValue = q["MobDemob"];
                qvaltxtTotal.QValue = q["Total"];
            }

            // Keeps the read-only total out of the tab order after each binding.
            qvaltxtTotal.TabStop = false;
        }
    }
}
