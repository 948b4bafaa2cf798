/*
 * Checks a pump differential pressure against a limit chosen from how the product is exported:
 * 1000 psi when the export adapter reports pipeline transport, and 88 psi otherwise. The adapter
 * and product type are fixed at construction, but the export method is read from the adapter on
 * each Validate call. Values above the limit get a warning, and negative values get a critical
 * status.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Pump Differential Pressure value validator, class used to clean up Cost onshore pump code.
    /// </summary>
    class PumpDifferentialPressureQValueValidator : IQValueValidator
    {
        IProductExportAdapter _ProductExportAdapter;
        ProductType _productType;

        public PumpDifferentialPressureQValueValidator(IProductExportAdapter ProductExportAdapter, ProductType productType)
        {
            _ProductExportAdapter = ProductExportAdapter;
            _productType = productType;

        }



        public void Validate(QValueValidatorOptions e)
        {
            //Get product type
            double REC_PUMP_MAX_PRESSURE_PSI;
            // Product types other than oil, NGL, LPG and gasoline keep Marine here, so they fall
            // to the 88 psi limit.
            ProductTransportType productType = ProductTransportType.Marine;
            if (_productType == ProductType.Oil)
            {
                productType = _ProductExportAdapter.ExportMethodOil;
            }
            else if (_productType == ProductType.NGL)
            {
                productType = _ProductExportAdapter.ExportMethodNGL;
            }
            else if (_productType == ProductType.LPG)
            {
                productType = _ProductExportAdapter.ExportMethodLPG;
            }
            else if (_productType == ProductType.Gasoline)
            {
                productType = _ProductExportAdapter.ExportMethodGasoline;
            }

            //Set Pressure Limit
            if (productType == ProductTransportType.Pipeline)
            {
                REC_PUMP_MAX_PRESSURE_PSI = 1000; //Recommended max pressure for a pipeline
            }
            else
            {
                REC_PUMP_MAX_PRESSURE_PSI = 88; //mostly used for Oil or condsensate products
            }


            if (!e.QValueToValidate.IsNull)
            {
                QPrecision formattedPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
                QValue qValue = (QValue)e.QValueToValidate;
                // The comparison is done in psi, while the limit is converted into the entered
                // unit only for the message; for a value in bar, 1000 psi shows as about 68.948.
                double valueDoublePSI = e.QValueToValidate.ToDouble(QUnitID.Pressure_change_pound_per_square_inch);
                double recMaxPressureSI = CoreUnitDatabase.Convert(QUnitCategoryID.PressureChange, QUnitID.Pressure_change_pound_per_square_inch, qValue.UnitID, REC_PUMP_MAX_PRESSURE_PSI);
                // The upper-limit test comes first, but it cannot hide the negative case, because
                // a negative value never exceeds a positive limit.
                if (valueDoublePSI > REC_PUMP_MAX_PRESSURE_PSI)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = string.Format("{0} {1} or less is expected ", formattedPrecision.Round(recMaxPressureSI), qValue.QUnit.Abbr);
                }
                else if (valueDoublePSI < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be negative.";
                }
            }

        }
    }
}
