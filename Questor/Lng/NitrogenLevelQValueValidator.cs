/*
 * Checks a nitrogen level percentage in stages. A negative value or one above 10 % is critical and
 * ends the check at once. A value above the adapter's maximum nitrogen content gets a warning. A
 * value below the inlet stream's inerts percentage is critical. A later stage overwrites an
 * earlier status, so a below-inlet critical replaces a maximum-content warning.
 */
namespace RalnoTo.Questor.Lng
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.Domain.Component;

    class NitrogenLevelQValueValidator : RalnoTo.Questor.Core.IQValueValidator
    {
        public NitrogenLevelQValueValidator(ILngProcessingNitrogenInjectionAdapter Adapter)
        {
            _Adapter = Adapter;
        }

        private readonly ILngProcessingNitrogenInjectionAdapter _Adapter;

        #region IQValueValidator Members

        public void Validate(QValueValidatorOptions e)
        {
            double pct = e.QValueToValidate.ToDouble();
            if (pct < 0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Nitrogen content percentage cannot be negative.";
                return;
            }

            // This ceiling does not depend on the adapter; for example, 12 is critical here even
            // when the adapter maximum is 4.
            if (pct > 10)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = string.Format("Nitrogen content percentage cannot be above {0} %.", 10.0.ToString());
                return;
            }

            // more general warning, not necessarily in response to the 10% cap above.
            double maxN2Pct = _Adapter.MaximumNitrogenContent;
            if (pct > maxN2Pct)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = string.Format("Above sales gas specification maximum nitrogen content of {0} %.", _qprc3SF.Round(maxN2Pct).ToString());
            }

            // Outlet N2 is equal to injection rate but if exists higher level in inlet, then 
            // injection rate cannot be below existing inert level in inlet.
            LngProcessingStreamLiquid inletStream = _Adapter.InletStream;
            // With no inlet stream, as with the default adapter, the lower-bound check is skipped
            // and any earlier warning stands.
            if (inletStream != null)
            {
                double minN2Pct = ((IQTechnicalEngine)inletStream).Properties["CompositionInertsPercent"].ToDouble();
                if (pct < minN2Pct)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = string.Format("Nitrogen level after injection cannot be below inlet level of {0} %.", _qprc3SF.Round(minN2Pct).ToString());
                }
            }
        }

        /// <summary>
        /// Shared by all validators; it rounds the percentages shown in messages to three
        /// significant figures.
        /// </summary>
        private static QPrecision _qprc3SF = new QPrecision(QPrecisionType.SignificantFigures, 3);
        #endregion
    }
}
