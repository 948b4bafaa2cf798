/*
 * Raises a warning on a field development component when a flexible riser's nominal diameter is
 * over 16 inches. Only the flexible lazy-S and single-leg hybrid riser types are checked. The
 * message text is built from the riser name and the 16-inch limit, and is sent through the
 * component's own message event.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor
{
    namespace Offshore
    {
        public static class RiserWarningHandler
        {
            #region Public Functions

            /// <summary>
            /// Checks whether riser nominal diameter exceeds criteria
            /// </summary>
            /// <param name="terminationTypeSpecific">Corresponding Riser Type</param>
            /// <param name="riserNominalDiameter_in">Nominal Diamater of a Riser in Inches</param>
            public static void CheckRiserDimensions(QFieldDevComponent component, TerminationTypeSpecific terminationTypeSpecific, double riserNominalDiameter_in, string riserIdString)
            {
                // An empty string means no limit was broken; either branch below fills it with the
                // start of the warning sentence.
                string limitIdString = string.Empty;
                // Strictly greater than 16, so a 16-inch riser raises no warning. All other
                // termination types are never checked.
                if (terminationTypeSpecific == TerminationTypeSpecific.RiserFlexibleLazyS && riserNominalDiameter_in > 16)
                {
                    limitIdString = $"Flexible {riserIdString} riser diameter exceeds";
                }
                else if (terminationTypeSpecific == TerminationTypeSpecific.RiserSingleLegHybrid && riserNominalDiameter_in > 16)
                {
                    limitIdString = $"The flexible portion of the {riserIdString} hybrid riser has a diameter exceeding";
                }

                if (limitIdString != string.Empty)
                {
                    // The template keeps the #limit# token for CreateMessage to fill. The diameter
                    // and the 16-inch limit are both passed in inches, together with the default
                    // unit of the short length category.
                    string lessThanMessage =
                        StaticRangeQValueValidator.CreateMessage(
                        $"{limitIdString} the largest flexible diameter currently available (#limit#)",
                        QUnitCategoryID.LengthShort,
                        CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthShort).DefaultQUnit.ID,
                        QUnitID.Length_Inches,
                        riserNominalDiameter_in,
                        QUnitID.Length_Inches,
                        16);

                    // Sent as a warning message on the component, not as an exception, so the
                    // calculation still goes on.
                    component.RaiseMessage(new QMessageEventArgs(QMessageType.Warning,
                        lessThanMessage));
                }
            }
            #endregion
        }
    }
}
