/*
 * Exposes a spar buoy's installation inputs through ISparBuoyInstallationAdapter. Each value is
 * read on demand from the buoy itself, from its technical-engine property bag, or from its mooring
 * adapter, and is converted to a fixed unit such as kilometres or tonnes.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Domain.Component
{
	internal class SparBuoyInstallationAdapter : ISparBuoyInstallationAdapter
	{
		//Initialization
		public SparBuoyInstallationAdapter(SparBuoy sparBuoy)
		{
			SparBuoy = sparBuoy;
            // The same buoy is stored again as IQTechnicalEngine so that its Properties bag can be
            // indexed by key. This works because SparBuoy is assignable to that interface.
            SparTE = sparBuoy;
		}

        #region Private Properties
        private SparBuoy SparBuoy { get; }
        private IQTechnicalEngine SparTE { get; }
        #endregion

        AnchorType ISparBuoyInstallationAdapter.AnchorType => SparBuoy.AnchorType;

        double ISparBuoyInstallationAdapter.DistanceToSite_km => SparTE.Properties["DistInstallSite"].ToDouble(QUnitID.Length_Kilometres);

        double ISparBuoyInstallationAdapter.MooringInstallationDuration_days => SparBuoy.MooringInstallationDuration_days;

        double ISparBuoyInstallationAdapter.HullWeight_te => SparBuoy.GetHullStructureWeight(QUnitID.Mass_Tonnes);

        /// <summary>
        /// A null line count on the mooring adapter is reported as zero lines rather than passed to
        /// ToInt.
        /// </summary>
        int ISparBuoyInstallationAdapter.NumberOfMooringLines => SparBuoy.MoorAdapter.NumberOfLines.IsNull ? 0 : SparBuoy.MoorAdapter.NumberOfLines.ToInt();
	}
}
