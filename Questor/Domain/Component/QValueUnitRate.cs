using System;

using RalnoTo.Questor.Core;

#nullable disable
namespace RalnoTo.Questor.Domain.Component
{
    //! <summary>
    //! A utility wrapper class to handle the parsing and conversion of a QValue 
    //! containing a Value to be associated with a value which is a metric like a % return,
    //! where conversion between different QUnitss have to be handled specially
    //! </summary>
    public class QValueUnitRate
    {
        /// <summary>
        /// Holds the QValue stored under sName so that rates can be converted in and out of it.
        /// </summary>
        public QValueUnitRate(QProperties qProp, string sName)
        {
            if (qProp.ItemExists(sName))
            {
                _qVal = qProp.Items(sName);
            }
            else
            {
                // An unknown name fails at once, so _qVal is never null after construction.
                throw new ArgumentOutOfRangeException(nameof(sName), sName, "This name does not exist in this QProperty collection.");
            }
        }

        //! <summary>
        //! convert incoming rate to the default units of the QValue and then
        //! use standard QValue parse method
        //! </summary>
        public void Parse(double unitRate, QUnitID qUnitID)
        {
            QUnitID unitId = _qVal.UnitID; // ie the existing units
            // Converts the rate into the value's current units first, so Parse receives a figure
            // already in those units.
            double dblRateInRefUnits = _qVal.QUnitCategory.ConvertUnitRate(qUnitID, unitId, unitRate);
            _qVal.Parse(dblRateInRefUnits, _qVal.UnitID);
        }

        //! <summary>
        //! convert existing value into default UOM from previous and return as a double
        //! </summary>
        public double ToDouble()
        {
            // With no unit given, the value is returned in its category's default unit.
            QUnitID qUnitID = _qVal.QUnitCategory.DefaultQUnit.ID;
            return ToDouble(qUnitID);
        }

        public double ToDouble(QUnitID qUnitID)
        {
            QUnitID unitId = _qVal.UnitID;
            // Reads the stored figure in its own unit before converting, so only one rate
            // conversion is applied.
            double dblRateInOldUnits = _qVal.ToDouble(unitId); // ie the existing units

            return _qVal.QUnitCategory.ConvertUnitRate(unitId, qUnitID, dblRateInOldUnits);
        }

        //! <summary>
        //! The QValue instance
        //! </summary>
        private QValue _qVal;
    }
}  
