/*
 * Flags water depths that do not suit the chosen riser type. When the value being validated is a
 * steel catenary or steel lazy wave riser, the separately held water depth is read in feet and
 * compared with fixed limits. The options object then receives a Critical or Warning status and a
 * message. Both riser types use the same limits and differ only in wording. The limits shown in
 * messages are converted into the depth value's own unit.
 */
using System;
using System.Text;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Offshore
{
  public class RiserTypeValidator : IQValueValidator
  {
    /// <summary>
    /// Water depth checked against the limits; the riser type comes from the options passed to
    /// Validate.
    /// </summary>
    private QValue _waterDepthQValue;
    
    public RiserTypeValidator(QValue waterDepthQValue)
    {
      _waterDepthQValue = waterDepthQValue;
    }

    public void Validate(QValueValidatorOptions e)
    {
      // Limits shown in messages are rounded to three decimal places.
      QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
      
      // A null riser type sets no status.
      if (!e.QValueToValidate.IsNull)
      {
        if (IsSteelCatenaryRiser(e.QValueToValidate))
        {
          // The limits are fixed in feet, so the depth is converted to feet before comparing,
          // whatever unit it is stored in.
          double waterDepth = _waterDepthQValue.ToDouble(QUnitID.Length_Feet);
          QUnit qUnit = _waterDepthQValue.QUnit;
          // Each critical check comes before its warning check. For example, 30 ft passes both the
          // 40 and 400 tests, but this branch comes first, so it is reported as Critical rather
          // than Warning. Depths from 400 to 2500 ft inclusive match no branch and set no status.
          if (waterDepth <= 40)
          {
            // Converts the 40 ft limit into the depth's own unit for display, so a depth held in
            // feet shows 40 ft.
            double minWaterDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, qUnit.ID, 40.0);
            e.StatusLevel = QValueStatusLevel.Critical;
            e.StatusText = string.Format("Water depth must be deeper than {0} {1} for a steel catenary riser",
              Maths.Round(minWaterDepth, precision), qUnit.Abbr);
          }
          else if (waterDepth < 400)
          {
            double minWaterDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, qUnit.ID, 400.0);
            e.StatusLevel = QValueStatusLevel.Warning;
            e.StatusText = string.Format("Steel catenary risers are typically not used in water depths less than {0} {1}", Maths.Round(minWaterDepth, precision), qUnit.Abbr);
          }
          else if (waterDepth >= 6000)
          {
            // The deep end uses the same ordering. 7000 ft exceeds both 6000 and 2500 and is
            // reported as Critical here, while 3000 ft falls through to the warning below.
            double maxWaterDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, qUnit.ID, 6000.0);
            e.StatusLevel = QValueStatusLevel.Critical;
            e.StatusText = string.Format("Water depth must be less than {0} {1} for a steel catenary riser",
              Maths.Round(maxWaterDepth, precision), qUnit.Abbr);
          }
          else if (waterDepth > 2500)
          {
            double maxWaterDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, qUnit.ID, 2500.0);
            e.StatusLevel = QValueStatusLevel.Warning;
            e.StatusText = string.Format("Steel catenary risers are typically not used in water depths greater than {0} {1}", Maths.Round(maxWaterDepth, precision), qUnit.Abbr);
          }
        }
        else if (IsSteelLazyWaveRiser(e.QValueToValidate))
        {
          // Uses the same limits and check order as the steel catenary branch.
          double waterDepth = _waterDepthQValue.ToDouble(QUnitID.Length_Feet);
          QUnit qUnit = _waterDepthQValue.QUnit;
          if (waterDepth <= 40)
          {
            double minWaterDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, qUnit.ID, 40.0);
            e.StatusLevel = QValueStatusLevel.Critical;
            e.StatusText = string.Format("Water depth must be deeper than {0} {1} for a steel lazy wave riser",
              Maths.Round(minWaterDepth, precision), qUnit.Abbr);
          }
          else if (waterDepth < 400)
          {
            double minWaterDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, qUnit.ID, 400.0);
            e.StatusLevel = QValueStatusLevel.Warning;
            e.StatusText = string.Format("Steel lazy wave risers are typically not used in water depths less than {0} {1}", Maths.Round(minWaterDepth, precision), qUnit.Abbr);
          }
          else if (waterDepth >= 6000)
          {
            double maxWaterDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, qUnit.ID, 6000.0);
            e.StatusLevel = QValueStatusLevel.Critical;
            e.StatusText = string.Format("Water depth must be less than {0} {1} for a steel lazy wave riser",
              Maths.Round(maxWaterDepth, precision), qUnit.Abbr);
          }
          else if (waterDepth > 2500)
          {
            double maxWaterDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, qUnit.ID, 2500.0);
            e.StatusLevel = QValueStatusLevel.Warning;
            e.StatusText = string.Format("Steel lazy wave risers are typically not used in water depths greater than {0} {1}", Maths.Round(maxWaterDepth, precision), qUnit.Abbr);
          }
        }
      }

    }
    
    /// <summary>
    /// True only when the integer form of the value equals the steel catenary enum member.
    /// </summary>
    private static bool IsSteelCatenaryRiser(QValue riserTypeQValue)
    {
      if (riserTypeQValue.ToInt() == (int)TerminationTypeSpecific.RiserSteelCatenary)
        return true;
      return false;
    }
    
    private static bool IsSteelLazyWaveRiser(QValue riserTypeQValue)
    {
      if (riserTypeQValue.ToInt() == (int)TerminationTypeSpecific.RiserSteelLazyWave)
        return true;
      return false;
    }
  }
}
