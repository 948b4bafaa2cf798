/*
 * Binds one pipeline offshore installation sub-component to the controls laid out in the designer
 * part of this form. The constructor passes the sub-component and its parent pipeline to the base
 * form, builds the controls, and then fills them. Four value boxes get property values looked up
 * by key. Each vessel control gets the vessel object returned for one sub-component enum value.
 */
using Core = RalnoTo.Questor.Core;
using Domain = RalnoTo.Questor.Domain;

namespace RalnoTo.Questor.Presentation
{
    public partial class frmOffshorePipelineInstallation : CoreUI.frmQValueSubComponentBase
    {
        /// <summary>
        /// Holds the same object given to the base constructor, typed so that GetVessel can be
        /// called on it.
        /// </summary>
        Domain.Component.PipelineOffshoreInstallation _installation;

        public frmOffshorePipelineInstallation(Domain.Component.PipelineOffshoreInstallation subComponent, Domain.Component.Pipeline parentComponent)
            : base(subComponent, parentComponent)
        {
            // Must come before InitializeQValueControls, because the controls it assigns are
            // created here; until then those fields are null.
            InitializeComponent();

            _installation = subComponent;
            base.ComponentForSynchronisation = subComponent;

            InitializeQValueControls();
        }

        private void InitializeQValueControls()
        {
            // Properties are fetched by string key, so each key must match the property name
            // exactly; a spelling slip compiles without error.
            Core.QProperties props = _installation.Properties;
            qvaltxtDistanceToSupplyBase.QValue = props["DistanceToSupplyBase"];
            qvaltxtDistanceToSpoolbase.QValue = props["DistanceToSpoolbase"];
            qvaltxtWeatherDowntimeSmallVessel.QValue = props["WeatherDowntimePercentageSmallVessel"];
            qvaltxtWeatherDowntimeLargeVessel.QValue = props["WeatherDowntimePercentageLargeVessel"];

            //Pipelay
            pivReelLay.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.ReelLay);
            pivSLayWithoutDP.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.SLayWithoutDP);
            pivSLayWithDP.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.SLayWithDP);
            pivJLay.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.JLay);
            // pivUltraDeep shows the vessel for the GlobalHighSpec member; the control name and
            // the enum name differ.
            pivUltraDeep.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.GlobalHighSpec);
            
            //Installation
            pivDSV.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.DSV);
            pivCSV.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.CSV);

            //Additional
            pivTrench.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.Trench);
            pivSurvey.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.Survey);
            pivDredge.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.Dredge);
            pivRockInstall.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.RockInstall);
            
            //Supply
            pivSupply.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.Supply);
            pivBarge.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.Barge);
            // pivMediumAhts sits on the Supply tab, so that tab shows three vessel controls.
            pivMediumAhts.Component = _installation.GetVessel(Domain.Component.PipelineOffshoreInstallationSubComponent.MediumAhts);
        }
    }
}
