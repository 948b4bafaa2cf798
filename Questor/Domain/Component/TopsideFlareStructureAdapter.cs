/*
 * Presents a topside's properties to flare structure code as typed values, along with flare
 * capacities from two sources. Service flags and water depth come from the cached property
 * collection. Utilities flare capacity comes from the utilities subcomponent when one exists, and
 * topsides flare capacity is computed by a flare design calculation. Apart from the property
 * collection nothing is cached, so each access repeats its lookup or calculation.
 */
using RalnoTo.Questor.Core;



using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsideFlareStructureAdapter : ITopsideFlareStructureAdapter, ICompAdapter
    {
        public TopsideFlareStructureAdapter(Topside component) { _Topside = component; _Topside_TE = component; _TopsideProp = _Topside_TE.Properties; }

        #region Public TopsideFlareStructureAdapter Properties


        public bool Wellhead
        {
            get { return _TopsideProp["Wellhead"].ToBoolean(); }
        }

        public bool Production
        {
            get { return _TopsideProp["Production"].ToBoolean(); }
        }

        public bool Drilling
        {
            get { return _TopsideProp["Drilling"].ToBoolean(); }
        }

        public bool Compression
        {
            get { return _TopsideProp["Compression"].ToBoolean(); }
        }

        public bool Quarters
        {
            get { return _TopsideProp["Quarters"].ToBoolean(); }
        }

        public bool HasUtilitiesFlareCapacity
        {
            get
            {
                // True exactly when a utilities subcomponent exists, whether or not its
                // FlareAndVent value is set.
                var utilities = (TopsideUtilities)_Topside.GetSubComponent(Topside.TopsidesSubComponent.Utilities);

                if (utilities != null)
                    return true;

                return false;
            }
        }

        public double UtilitiesFlareCapacity_MMscfd
        {
            get
            {
                var utilities = (TopsideUtilities)_Topside.GetSubComponent(Topside.TopsidesSubComponent.Utilities);

                // Read in million standard cubic feet per day. With no utilities subcomponent the
                // capacity is 0, matching HasUtilitiesFlareCapacity being false.
                if (utilities != null)
                    return ((IQTechnicalEngine)utilities).Properties["FlareAndVent"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

                return 0;
            }
        }

        public double TopsidesFlareCapacity_MMscfd
        {
            get
            {
                // A new calculator is built on every read, and the flow rate is computed from the
                // topside each time.
                var calc = new TopsideFlareDesign();
                return calc.Flowrate_MMscfd(_Topside);
            }
        }

        public double WaterDepth_m
        {
            // Water depth converted to metres.
            get { return _TopsideProp["WaterDepth"].ToDouble(QUnitID.Length_Metres); }
        }

        public bool TestSeparation
        {
            // Taken from the topside itself, not from the property collection.
            get { return _Topside.HasTestSeparator; }
        }

        #endregion Public TopsideFlareStructureAdapter Properties

        #region Protected Data

        private Topside _Topside;

        QProperties _TopsideProp;
        IQTechnicalEngine _Topside_TE;

        #endregion Protected Data
    }
}
