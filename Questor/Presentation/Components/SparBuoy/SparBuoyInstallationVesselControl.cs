/*
 * Fills the designer-built boxes with a component's figures. When InitializeControls gets an
 * IQTechnicalEngine, the label shows its alias and the seven boxes are bound to named properties,
 * ending with a read-only Total. Any other component, including null, puts back the placeholder
 * label and clears every box.
 */
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.Components.SparBuoy
{
    public partial class SparBuoyInstallationVesselControl : ComponentContainer
    {
        public SparBuoyInstallationVesselControl()
        {
            this.InitializeComponent();
        }

        protected override void InitializeControls(QFieldDevComponent component)
        {
            if (component is IQTechnicalEngine comp)
            {
                this.lblVesselName.Text = component.Alias;

                // The string keys are looked up in the component's Properties one by one, so each
                // key must match the property name exactly.
                var properties = comp.Properties;
                this.qvaltxtAnchorInstallation.QValue = properties["AnchorInstallation"];
                this.qvaltxtHullTransportToSite.QValue = properties["HullTransportToSite"];
                this.qvaltxtHullInstallation.QValue = properties["HullInstallation"];
                this.qvaltxtMooringAttachment.QValue = properties["MooringAttachment"];
                this.qvaltxtWeatherDowntime.QValue = properties["WeatherDowntime"];
                this.qvaltxtMobDemob.QValue = properties["MobDemob"];
                this.qvaltxtTotal.QValue = properties["Total"];
            }
            else
            {
                // Resets the label to the designer's placeholder so a vessel name from an earlier
                // binding does not remain on screen.
                this.lblVesselName.Text = @"<Vessel name>";
                this.qvaltxtAnchorInstallation.QValue = null;
                this.qvaltxtHullTransportToSite.QValue = null;
                this.qvaltxtHullInstallation.QValue = null;
                this.qvaltxtMooringAttachment.QValue = null;
                this.qvaltxtWeatherDowntime.QValue = null;
                this.qvaltxtMobDemob.QValue = null;
                this.qvaltxtTotal.QValue = null;
            }

            // Runs after either branch, which keeps the read-only Total out of the tab order as
            // the designer set it.
            this.qvaltxtTotal.TabStop = false;
        }
    }
}
