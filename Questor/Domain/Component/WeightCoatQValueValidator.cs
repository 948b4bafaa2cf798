using System;
using System.Text;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Warns when weight coat is selected on pipe under 6 in. Deselecting it, or a null value,
    /// gives no status.
    /// </summary>
    class WeightCoatQValueValidator : IQValueValidator
    {
        private QValue _Diameter;
        /// <summary>
        /// Initializes a new instance of the <see cref="WeightCoatQValueValidator"/> class.
        /// </summary>
        /// <param name="Diameter">The diameter.</param>
        public WeightCoatQValueValidator(QValue Diameter)
        {
            this._Diameter = Diameter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {
                //Check that we have a valid value for the variable shown
                double diameterin = _Diameter.ToDouble(QUnitID.Length_Inches);
                QUnit qUnit = _Diameter.QUnit;

                if (e.QValueToValidate.ToBoolean())
                {
                    if (diameterin < 6)
                    {
                        // The 6 in threshold is shown in the diameter's own unit, for example
                        // about 152.4 for millimetres.
                        double SelectedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, qUnit.ID, 6);

                        e.StatusLevel = QValueStatusLevel.Warning;
                        e.StatusText = "Typically a weight coat is not required for diameters below " + SelectedValue + " " + qUnit.Abbr;
                    }
                }
            }
        }
    }
}
