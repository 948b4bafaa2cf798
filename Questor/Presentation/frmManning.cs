/*
 * Binds the manning editor to a TopsideQuarters sub-component. The constructor builds the designer
 * controls, casts the base class's _subComponent to TopsideQuarters, sets it as
 * ComponentForSynchronisation, and then gives each text box the matching named entry of the
 * quarters' Properties. Day and night boxes for each crew sit on one row, and both total-crew
 * boxes are read-only.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
    public partial class frmManning : CoreUI.frmQValueSubComponentBase
    {
        private TopsideQuarters _quarters;

        public frmManning(Domain.Component.QFieldDevSubComponent subComponent)
            : base(subComponent)
        {
            InitializeComponent();

            // The cast throws InvalidCastException if the sub-component passed in is not a
            // TopsideQuarters.
            _quarters = (TopsideQuarters)_subComponent;
            ComponentForSynchronisation = _quarters;

            // Must run after InitializeComponent, or the text boxes are still null, and after the
            // cast, because it reads _quarters.
            SetupControls();            
        }

       private void SetupControls()
        {
            RalnoTo.Questor.Core.QProperties qProperties = ((IQTechnicalEngine)_quarters).Properties;

            qtxtBaseCrewDay.QValue = qProperties["BaseCrewDay"];
            qtxtBaseCrewNight.QValue = qProperties["BaseCrewNight"];

            qtxtOperatingCrewDay.QValue = qProperties["OperatingCrewDay"];
            qtxtOperatingCrewNight.QValue = qProperties["OperatingCrewNight"];

            qtxtMaintenanceCrewDay.QValue = qProperties["MaintenanceCrewDay"];
            qtxtMaintenanceCrewNight.QValue = qProperties["MaintenanceCrewNight"];

            qtxtDrillingCrewDay.QValue = qProperties["DrillingCrewDay"];
            qtxtDrillingCrewNight.QValue = qProperties["DrillingCrewNight"];

            qtxtMarineCrewDay.QValue = qProperties["MarineCrewDay"];
            qtxtMarineCrewNight.QValue = qProperties["MarineCrewNight"];


            qtxtCateringCrewDay.QValue = qProperties["CateringCleaningCrewDay"];
            qtxtCateringCrewNight.QValue = qProperties["CateringCleaningCrewNight"];

            qtxtTotalCrewDay.QValue = qProperties["TotalCrewDay"];
            qtxtTotalCrewNight.QValue = qProperties["TotalCrewNight"];

            qtxtSpareBeds.QValue = qProperties["SpareBeds"];
            // The total-beds box shows NumRequiredBeds. Unlike the other boxes, the designer sets
            // no Precision for it.
            qtxtTotalBeds.QValue = qProperties["NumRequiredBeds"];

        }



    }
}
