/*
 * Validators that check the vapouriser count for each vapouriser kind on an Lng.Vapourisation
 * component. Each reads its values from the component's QProperties, obtained once in the
 * constructor. The three count validators work the same way. If the matching "Required" flag is
 * false, they set the options to Normal and stop. Otherwise a count below 1 sets Critical with a
 * message. When the kind is required and the count is at least 1, neither StatusLevel nor
 * StatusText is written, so whatever the caller left in the options stands. The primary-method
 * validator always reports Normal.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class OpenRackNumberOfVapourisersQValueValidator : IQValueValidator
    {
        #region OpenRackNumberOfVapourisersQValueValidator

        readonly Lng.Vapourisation _vapourisation;
        readonly QProperties _qProp;


        public OpenRackNumberOfVapourisersQValueValidator(Lng.Vapourisation vapourisation)
        {
            _vapourisation = vapourisation;
            // The component must implement IQTechnicalEngine: the as-cast gives null otherwise,
            // and reading Properties then throws here at construction rather than during
            // validation.
            _qProp = (_vapourisation as IQTechnicalEngine).Properties;
        }
        #endregion

        #region IQValueValidator Members

        public void Validate(QValueValidatorOptions e)
        {
            // The count is read before the flag is checked, so it is converted even when the flag
            // turns out false.
            int n = _qProp["OpenRackNumberOfVapourisers"].ToInt();

            if (!_qProp["OpenRackRequired"].ToBoolean())
            {
                e.StatusLevel = QValueStatusLevel.Normal;
                return;
            }
            else
            {
                // Example: required true with a count of 0 gives Critical; a count of 2 leaves the
                // options as the caller set them.
                if (n < 1)
                {
                    e.StatusText = "There must be at least 1 open rack vapouriser";
                    e.StatusLevel = QValueStatusLevel.Critical;
                }
            }
        }
        #endregion
    }


    internal class SubmergedCombustionNumberOfVapourisersQValueValidator : IQValueValidator
    {
        #region SubmergedCombustionNumberOfVapourisersQValueValidator

        readonly Lng.Vapourisation _vapourisation;
        readonly QProperties _qProp;


        public SubmergedCombustionNumberOfVapourisersQValueValidator(Lng.Vapourisation vapourisation)
        {
            _vapourisation = vapourisation;
            _qProp = (_vapourisation as IQTechnicalEngine).Properties;
        }
        #endregion

        #region IQValueValidator Members

        public void Validate(QValueValidatorOptions e)
        {
            int n = _qProp["SubmergedCombustionNumberOfVapourisers"].ToInt();

            if (!_qProp["SubmergedCombustionRequired"].ToBoolean())
            {
                e.StatusLevel = QValueStatusLevel.Normal;
                return;
            }
            else
            {
                if (n < 1)
                {
                    e.StatusText = "There must be at least 1 submerged combustion vapouriser";
                    e.StatusLevel = QValueStatusLevel.Critical;
                }
            }
        }
        #endregion
    }


    internal class IntermediateFluidNumberOfVapourisersQValueValidator : IQValueValidator
    {
        #region IntermediateFluidNumberOfVapourisersQValueValidator

        readonly Lng.Vapourisation _vapourisation;
        readonly QProperties _qProp;


        public IntermediateFluidNumberOfVapourisersQValueValidator(Lng.Vapourisation vapourisation)
        {
            _vapourisation = vapourisation;
            _qProp = (_vapourisation as IQTechnicalEngine).Properties;
        }
        #endregion

        #region IQValueValidator Members

        public void Validate(QValueValidatorOptions e)
        {
            // The intermediate-fluid count comes from the NumberOfHeatExchangers property, not
            // from a property named after intermediate-fluid vapourisers.
            int n = _qProp["NumberOfHeatExchangers"].ToInt();

            if (!_qProp["IntermediateFluidRequired"].ToBoolean())
            {
                e.StatusLevel = QValueStatusLevel.Normal;
                return;
            }
            else
            {
                if (n < 1)
                {
                    e.StatusText = "There must be at least 1 intermediate fluid vapouriser";
                    e.StatusLevel = QValueStatusLevel.Critical;
                }
            }
        }
        #endregion
    }

    internal class PrimaryMethodQValueValidator : IQValueValidator
    {
        #region PrimaryMethodQValueValidator
        readonly Lng.Vapourisation _vapourisation;
        readonly QProperties _qProp;


        public PrimaryMethodQValueValidator(Lng.Vapourisation vapourisation)
        {
            _vapourisation = vapourisation;
            _qProp = (_vapourisation as IQTechnicalEngine).Properties;
        }

        #endregion



        #region IQValueValidator Members

        public void Validate(QValueValidatorOptions e)
        {
                // No property is read; the primary method is accepted whatever its value.
                e.StatusLevel = QValueStatusLevel.Normal;
        }
        #endregion
    }
}
