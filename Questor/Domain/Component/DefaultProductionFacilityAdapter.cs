
/*
 * Supplies fixed facility inputs through IProductionFacilityAdapter, with each getter returning a
 * hard-coded constant, so every caller sees the same values.
 */
namespace RalnoTo.Questor.Domain.Component
{
	internal class DefaultProductionFacilityAdapter : IProductionFacilityAdapter, ICompAdapter
	{

        #region IProductionFacilityAdapter Members

        /// <summary>
        /// Implemented explicitly, so these getters can be reached only through an
        /// IProductionFacilityAdapter reference, not through the class type.
        /// </summary>
        double IProductionFacilityAdapter.WaterInjectionPressure_bara
        {
            get { return 125.0; }
        }

        double IProductionFacilityAdapter.DesignWellheadPressure_psig
        {
            get { return 2000.0; }
        }

        double IProductionFacilityAdapter.AmbientWaterTemperature_degC
        {
            get { return 10.0; }
        }

        double IProductionFacilityAdapter.MercuryConcentration_ug_nm3
        {
            get { return 0.0; }
        }

        double IProductionFacilityAdapter.Onstream_day_yr
        {
            get { return 350.0; }
        }


        #endregion

    }
}
