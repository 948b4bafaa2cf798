/*
 * Checks a per-tank LNG design capacity against fixed volume limits, with a warning ceiling that
 * depends on the containment tank type. The constructor keeps the containment-type QValue itself
 * rather than its current number, and builds three liquid-volume limits: a critical floor of 0 m3,
 * a critical ceiling of 500,000 m3, and a warning ceiling left unset. Validate resets the status
 * to Normal and sets the warning ceiling for the current tank type. It then compares the value
 * against the limits in turn, so only the first limit broken sets the status and text.
 */
using System.Collections.Specialized;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Lng
{

	internal class DesignCapacityPerTankQValueValidator : IQValueValidator
	{
        /// <summary>
        /// Read at each Validate call, so a later change to the containment type changes the
        /// warning ceiling with no new validator.
        /// </summary>
        private QValue _containmentType;
        private QProperties _rangeProp = new QProperties();

		public DesignCapacityPerTankQValueValidator(QValue containmentType)
		{
		    _containmentType = containmentType;
			_rangeProp.CreateProperty("minCritical", QValueType.Real, QUnitCategoryID.LiquidVolume).Parse(0, QUnitID.Liquid_volume_Cubic_metre);
			_rangeProp.CreateProperty("maxCritical", QValueType.Real, QUnitCategoryID.LiquidVolume).Parse(500000, QUnitID.Liquid_volume_Cubic_metre);
            _rangeProp.CreateProperty("maxWarning", QValueType.Real, QUnitCategoryID.LiquidVolume);
        }

	    public void Validate(QValueValidatorOptions e)
		{
			// Resetting first means a value that passes every check clears any status left by an
			// earlier run.
			e.StatusLevel = QValueStatusLevel.Normal;
			e.StatusText = "";

			QValue QNetwork = e.QValueToValidate;
			QValue dMinCritical = _rangeProp["minCritical"] as QValue;
			QValue dMaxCritical = _rangeProp["maxCritical"] as QValue;
            QValue dMaxWarning = _rangeProp["maxWarning"] as QValue;

            // Set the max warning bases on Containment Type
            switch (_containmentType.ToInt())
            {
                case (int)LngStorage.LngContainmentTankType.Double:
                    dMaxWarning.Parse(160000, QUnitID.Liquid_volume_Cubic_metre);
                    break;
                case (int)LngStorage.LngContainmentTankType.Full:
	                dMaxWarning.Parse(270000, QUnitID.Liquid_volume_Cubic_metre);
                    break;
                case (int)LngStorage.LngContainmentTankType.Membrane:
                    dMaxWarning.Parse(200000, QUnitID.Liquid_volume_Cubic_metre);
                    break;
                case (int)LngStorage.LngContainmentTankType.Single:
                    dMaxWarning.Parse(140000, QUnitID.Liquid_volume_Cubic_metre);
                    break;
            }
           

			// All comparisons are made in the unit the value is shown in, so the m3 limits are
			// converted to match and the messages quote that unit.
			QUnitID qunitNetwork = QNetwork.QUnit.ID;
			string unitAbbrNetwork = QNetwork.QUnit.Abbr;

			ListDictionary lstDictionaryContainmentType = LngStorage.UIContainmentTankTypeEN();

			// The test is <=, so exactly 0 is critical as well as negatives.
			if (QNetwork.ToDouble(qunitNetwork) <= dMinCritical.ToDouble(qunitNetwork))
			{
				e.StatusLevel = QValueStatusLevel.Critical;
				e.StatusText = "Must be higher than " + dMinCritical.ToDouble(qunitNetwork).ToString() + " " + unitAbbrNetwork + ".";
			}
			else if (QNetwork.ToDouble(qunitNetwork) > dMaxCritical.ToDouble(qunitNetwork))
			{
				e.StatusLevel = QValueStatusLevel.Critical;
				e.StatusText = StaticRangeQValueValidator.CreateMessage("Must be #limit# or less.", QNetwork, qunitNetwork, dMaxCritical.ToDouble(qunitNetwork));
			}
			else if (QNetwork.ToDouble(qunitNetwork) > dMaxWarning.ToDouble(qunitNetwork))
			{
				e.StatusLevel = QValueStatusLevel.Warning;
				// The dictionary is keyed by the enum value, so the stored int is cast back to the
				// enum to find the English type name.
				e.StatusText = (lstDictionaryContainmentType[(LngStorage.LngContainmentTankType)_containmentType.ToInt()] + " containment tanks have not been built to this size.");
			}
		}

		
	}
}
