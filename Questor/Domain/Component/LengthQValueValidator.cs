/*
 * Checks a pipeline section length against fixed bounds and against the height difference between
 * inlet and outlet elevations captured at construction. Every value is converted to metres, and
 * the checks run in a set order. The first check that fails writes a status level and text into
 * the options object and ends the call. Any limit shown in a message is converted back to the
 * length's own unit and rounded to three decimal places. A null length leaves the options
 * untouched.
 */
using System;
using System.Text;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    class LengthQValueValidator : IQValueValidator
    {
        /// <summary>
        /// These elevations are read on each Validate call, not copied at construction.
        /// </summary>
        QValue _InletElevation;
        QValue _OutletElevation;

        public LengthQValueValidator(QValue InletElevation, QValue OutletElevation)
        {
            _InletElevation = InletElevation;
            _OutletElevation = OutletElevation;
        }
        public void Validate(QValueValidatorOptions e)
        {
            // This precision is used only to round the limits quoted in status messages.
            QPrecision qPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            if (e.QValueToValidate.IsNull == false)
            {
                double dblLengthInM = e.QValueToValidate.ToDouble(QUnitID.UnitOfLength_Meter);
                QUnit length_qunit = e.QValueToValidate.QUnit;

                // A zero or negative length is an error, and the quoted limit is 0 m converted to
                // the value's unit.
                if (dblLengthInM <= 0)
                {
                    double dblLengthMinInCurrentUnit = CoreUnitDatabase.Convert(CoreUnitCategoryID.UnitCategoryOfLength, QUnitID.UnitOfLength_Meter, length_qunit.ID, 0);
                    e.StatusLevel = QValueStatusLevel.Error;
                    e.StatusText = "Length must be greater than " + Maths.Round(dblLengthMinInCurrentUnit, qPrecision).ToString() + " " + length_qunit.Abbr;
                    return;
                }
                // A length above 1000 m gives only a warning. For a value entered in feet, the
                // text quotes about 3280.84 ft.
                if (dblLengthInM > 1000)
                {
                    double dblLengthMaxInCurrentUnit = CoreUnitDatabase.Convert(CoreUnitCategoryID.UnitCategoryOfLength, QUnitID.UnitOfLength_Meter, length_qunit.ID, 1000);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Length should be less than " + Maths.Round(dblLengthMaxInCurrentUnit, qPrecision).ToString() + " " + length_qunit.Abbr;
                    return;
                }

                // The elevation checks run only for lengths greater than 0 and up to 1000 m.
                double InletElevationInM = _InletElevation.ToDouble(QUnitID.UnitOfLength_Meter);
                // The difference is taken as an absolute value, so an inlet at 50 m with an outlet
                // at 250 m, or the reverse, both give 200 m.
                double ElevationChangeInM = System.Math.Abs(_OutletElevation.ToDouble(QUnitID.UnitOfLength_Meter) - InletElevationInM);
                double pllReducebyChangeInElevationMinimumInM = ElevationChangeInM;
                // The hypotenuse of a run ten times the rise is d·√101, about 10.05·d. For d = 200
                // this gives √(40000 + 4000000) ≈ 2010 m.
                double pllReducebyChangeInElevationProposedInM = System.Math.Pow(System.Math.Pow(ElevationChangeInM, 2) + System.Math.Pow(ElevationChangeInM * 10.0, 2), 0.5);

                // A section shorter than its vertical rise is an error. For example, a length of
                // 150 m with a 200 m change fails here.
                if (dblLengthInM < pllReducebyChangeInElevationMinimumInM)
                {
                    double pllReducebyChangeInElevationMinimumInCurrentUnit = CoreUnitDatabase.Convert(CoreUnitCategoryID.UnitCategoryOfLength, QUnitID.UnitOfLength_Meter, length_qunit.ID, pllReducebyChangeInElevationMinimumInM);
                    e.StatusLevel = QValueStatusLevel.Error;
                    e.StatusText = "Pipeline section length is less than the change in elevation (" + Maths.Round(pllReducebyChangeInElevationMinimumInCurrentUnit, qPrecision).ToString() + " " + length_qunit.Abbr + ").";
                    return;
                }
                // A length between the rise and about 10.05 times the rise gives a warning. With a
                // 200 m change, any length up to the 1000 m cap warns, because the proposed length
                // is about 2010 m.
                if (dblLengthInM < pllReducebyChangeInElevationProposedInM)
                {
                    double pllReducebyChangeInElevationMinimumInCurrentUnit = CoreUnitDatabase.Convert(CoreUnitCategoryID.UnitCategoryOfLength, QUnitID.UnitOfLength_Meter, length_qunit.ID, pllReducebyChangeInElevationProposedInM);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Pipeline section length should to be at least " + Maths.Round(pllReducebyChangeInElevationMinimumInCurrentUnit, qPrecision).ToString() + " " + length_qunit.Abbr + " to achieve the change in elevation with a 10% slope";
                }
            }
        }
    }
}
