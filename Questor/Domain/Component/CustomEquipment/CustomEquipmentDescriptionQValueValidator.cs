/*
 * Flags a value as critical with the text "Cannot be blank." when its text is null, empty or only
 * white space; otherwise the status is left as it was.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.CustomEquipment
{
    internal class CustomEquipmentDescriptionQValueValidator : IQValueValidator
    {
        public void Validate(QValueValidatorOptions e)
        {
            if (String.IsNullOrWhiteSpace(e.QValueToValidate.ToString()))
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Cannot be blank.";
            }
        }
    }
}
