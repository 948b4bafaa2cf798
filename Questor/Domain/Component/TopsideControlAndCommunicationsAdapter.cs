/*
 * Presents a topside's properties to control and communications code as typed values. The
 * constructor caches the topside's property collection. Each getter reads its key from that
 * collection on every call and holds no value of its own.
 */
using RalnoTo.Questor.Core;


namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsideControlAndCommunicationsAdapter : ITopsideControlAndCommunicationsAdapter, ICompAdapter
    {
        public TopsideControlAndCommunicationsAdapter(Topside component) { _Topside = component; _Topside_TE = component; _TopsideProp = _Topside_TE.Properties; }

        #region Public TopsideControlAndCommunicationsAdapter Properties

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

        public Topside.TopsideSubstructureType SubstructureType
        {
            // The stored integer is cast straight to the enum, the same reading SchedulingTimes
            // uses to decide whether a substructure is fixed.
            get { return (Topside.TopsideSubstructureType)_TopsideProp["SubstructureType1"].ToInt(); }
        }

        public Topside.TopsideSubstructureSubType SubstructureSubType
        {
            get { return (Topside.TopsideSubstructureSubType)_TopsideProp["SubstructureSubType"].ToInt(); }
        }

        public bool IntegrateExistingSystems
        {
            get
            {
                // Unlike the other flags, a null value here gives false instead of being
                // converted.
                var prop = _TopsideProp["IntegrateExistingSystems"];
                return prop.IsNull ? false : prop.ToBoolean();
            }
        }

        #endregion Public TopsideControlAndCommunicationsAdapter Properties

        #region Protected Data

        /// <summary>
        /// The same topside is held both as Topside and as IQTechnicalEngine; the getters read only
        /// the property collection taken through the latter.
        /// </summary>
        private Topside _Topside;

        QProperties _TopsideProp;
        IQTechnicalEngine _Topside_TE;

        #endregion Protected Data
    }
}
