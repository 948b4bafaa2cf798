/*
 * Checks a chosen mooring type against the water depth given to the constructor and flags a
 * warning if the depth lies outside the usual range for that type. The depth QValue is kept so
 * that both its value and its display unit can be read each time Validate runs. Validate turns the
 * value being checked into a mooring line kind, picks a depth band in metres, and compares the
 * depth in metres against it. The band limits are then shown in the depth's own unit, so the
 * message matches what the user entered.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor
{
    namespace Offshore
    {
        public class MooringTypeQValueValidator : IQValueValidator
        {
            #region Private Fields
            /// <summary>
            /// Read on each Validate call, so a later change to this depth value is seen by the
            /// next check.
            /// </summary>
            private readonly QValue _waterDepth;
            #endregion

            #region Public Constructors
            public MooringTypeQValueValidator(QValue WaterDepth) => this._waterDepth = WaterDepth;
            #endregion

            #region Public Methods
            public void Validate(QValueValidatorOptions e)
            {
                double minWaterDepth_m;
                double maxWaterDepth_m;
                // The value under check is passed as text and mapped to a line kind; only Chain,
                // ChainWire and ChainPoly have bands below.
                MooringCalc.MooringLine mooringLineType = MooringCalc.MooringTypeLineId(e.QValueToValidate.ToString());
                // Depth is compared in metres whatever unit the user chose, because the band
                // limits below are metre constants.
                double waterDepth_m = this._waterDepth.ToDouble(QUnitID.Length_Metres);
                switch (mooringLineType)
                {
                    case MooringCalc.MooringLine.Chain:
                        minWaterDepth_m = 5;
                        maxWaterDepth_m = 300;
                        break;
                    case MooringCalc.MooringLine.ChainWire:
                    case MooringCalc.MooringLine.ChainPoly:
                        minWaterDepth_m = 300;
                        maxWaterDepth_m = 4000;
                        break;
                    // Any other line kind is treated as a programming error, not a user warning,
                    // so the exception reaches the caller.
                    default:
                        throw new InvalidOperationException(String.Format("Unknown mooringLineType '{0}' in mooring type validator", mooringLineType));
                }
                string messageForUserTemplate = "The selected mooring type is typically found in water depths between {0} and {1}.";
                string minWaterDepth_m_formattedForUser = this.FormatForUserWaterDepthMetres(minWaterDepth_m);
                string maxWaterDepth_m_formattedForUser = this.FormatForUserWaterDepthMetres(maxWaterDepth_m);
                // Both limits are inclusive: 300 m passes for Chain and also for ChainWire or
                // ChainPoly. Inside the band, StatusLevel and StatusText on e are left as they
                // were.
                if (waterDepth_m < minWaterDepth_m)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = String.Format(messageForUserTemplate, minWaterDepth_m_formattedForUser, maxWaterDepth_m_formattedForUser);
                }
                if (waterDepth_m > maxWaterDepth_m)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = String.Format(messageForUserTemplate, minWaterDepth_m_formattedForUser, maxWaterDepth_m_formattedForUser);
                }
            }
            #endregion

            #region Private Methods
            private string FormatForUserWaterDepthMetres(double WaterDepth_m)
            {
                // Expresses a metre limit in the depth value's current unit, rounded to 4 decimal
                // places and formatted with the UI culture, then adds the unit abbreviation. For
                // example, with depth shown in feet, 300 m gives about 984.252 followed by that
                // unit's abbreviation.
                return Maths.Round(this._waterDepth.QUnitCategory.Convert(QUnitID.Length_Metres, this._waterDepth.QUnit.ID, WaterDepth_m), new QPrecision(QPrecisionType.DecimalPlaces, 4)).ToString(System.Threading.Thread.CurrentThread.CurrentUICulture) + " " + this._waterDepth.QUnit.Abbr;
            }
            #endregion
        }
    }
}
