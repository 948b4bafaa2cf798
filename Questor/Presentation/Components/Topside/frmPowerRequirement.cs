/*
 * Shows a power-requirement component's values in a dialog by binding each labelled text box to
 * one entry of the component's property sheet. The constructor hands the component to the base
 * form, builds the controls, keeps the component, and then binds the boxes; the binding needs both
 * the controls and the stored component, so it must come last.
 */
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.Components.Topside
{
    public partial class frmPowerRequirement : frmQValueComponentExtraInputBase
    {
        /// <summary>
        /// The component whose Properties supply every bound value; it is set once in the
        /// constructor.
        /// </summary>
        readonly PowerRequirements _powerRequirement;

        public frmPowerRequirement(PowerRequirements parentComponent) : base(parentComponent)
        {
            InitializeComponent();
            _powerRequirement = parentComponent;
            Dimensionsheet();
        }

        private void Dimensionsheet()
        {
            // Each box is bound by an exact string key into the component's properties, so a
            // renamed property key must be renamed here too.
            QProperties dimSheet = _powerRequirement.Properties;
            qtxtOilProcessing.QValue = dimSheet["OilCondProcessing"];
            qtxtOilExportPump.QValue = dimSheet["OilCondExportPump"];
            qtxtGasProcessing_GasCooling.QValue = dimSheet["GasCooling"];
            qtxtGasProcessing_GasDehydration.QValue = dimSheet["GasDehydration"];
            qtxtGasProcessing_AcidGasRemoval.QValue = dimSheet["AcidGasRemoval"];
            qtxtGasProcessing_DewpointControl.QValue = dimSheet["DewpointControl"];
            qtxtGasProcessing_Stabilisation.QValue = dimSheet["Stabilisation"];
            qtxtExportCompression.QValue = dimSheet["ExportCompresion"];
            qtxtFlashGasCompression.QValue = dimSheet["FlashGasCompression"];
            qtxtGasInjectionGasCompression.QValue = dimSheet["GasInjectionCompression"];
            qtxtGasLiftGasCompression.QValue = dimSheet["GasLiftCompression"];
            qtxtWaterInjectionPower.QValue = dimSheet["WaterInjectionPower"];
            qtxtCustomEquipment.QValue = dimSheet["CustomEquipment"];
            qtxtDrilling.QValue = dimSheet["Drilling"];
            qtxtDownholeEquipment.QValue = dimSheet["DownholeEquipment"];
            qtxtQuarters.QValue = dimSheet["Quarters"];
            qtxtUtilities.QValue = dimSheet["Utilities"];
            qtxtSeawaterLift.QValue = dimSheet["SeawaterLift"];
            qtxtBaseLoad.QValue = dimSheet["BaseLoad"];
            qtxtSubsea.QValue = dimSheet["Subsea"];
            qtxtExternalPower.QValue = dimSheet["ExternalPower"];
            // The designer marks this box read-only, so the total is shown but not edited here.
            qtxtTotalDemand.QValue = dimSheet["RequirementTotalDemand"];
        }
    }
}
