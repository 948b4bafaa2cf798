/*
 * Presents an oil export to the pigging interface as a single launcher on an oil line, with no
 * receiver and never selected. Availability, design pressure and line diameter are read from the
 * wrapped export on each access; the labels and flags are fixed.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    class OilExportPiggingAdapter : IPiggingAdapter, ICompAdapter
    {
        private OilExport _oilExport;

        internal OilExportPiggingAdapter(OilExport oilExport)
        {
            _oilExport = oilExport;
        }

        #region IPiggingAdapter Members

        bool IPiggingAdapter.IsPiggingAvailable
        {
            get { return _oilExport.IsPiggingAvailable; }
        }

        bool IPiggingAdapter.IsPiggingSelected
        {
            get { return false; }
        }

        string IPiggingAdapter.PiggingSelectedDisplayName
        {
            get { return "Pig launcher"; }
        }

        string IPiggingAdapter.PiggingWeightDisplayName
        {
            get { return "Pig launcher weight"; }
        }

        string IPiggingAdapter.EquipmentListDescription
        {
            get { return "Oil export pig launcher"; }
        }

        string IPiggingAdapter.EquipmentListRemarks
        {
            get { return string.Empty; }
        }

        bool IPiggingAdapter.IsFlowOil
        {
            get { return true; }
        }

        bool IPiggingAdapter.HasReceiver
        {
            get { return false; }
        }

        double IPiggingAdapter.DesignPressureBarg
        {
            // Derived on each read from the export's discharge pressure in bara through the shared
            // design pressure calculation.
            get { return QuestorShared.DesignPressure.CalculateDesignPressure_barg(_oilExport.DischargePressureBara); }
        }

        IEnumerable<double> IPiggingAdapter.LineDiametersInch
        {
            // A new one-element array is built on each read, holding the export line diameter.
            get { return new[] { _oilExport.ExportLineDiameterInch }; }
        }

        #endregion
    }
}
