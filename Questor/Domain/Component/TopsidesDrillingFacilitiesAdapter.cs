/*
 * Exposes a topside's drilling-related inputs. Most values are read from the topside's property
 * set and converted to the units their names carry. The two maximum-depth values instead scan
 * Drilling elements linked into the topside and fall back to the reservoir depth when none has
 * wells.
 */
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    [XmlDefault(Ignore = true)]
    internal class TopsidesDrillingFacilitiesAdapter : ICompAdapter, ITopsideDrillingFacilitiesAdapter
    {
        private Topside _topsides;
        /// <summary>
        /// Captured once in the constructor, so every getter reads this collection instead of
        /// asking the topside again.
        /// </summary>
        private QProperties _topsideProp;
        public TopsidesDrillingFacilitiesAdapter(Topside topsides)
        {
            _topsides = topsides;
            _topsideProp = (topsides as IQTechnicalEngine).Properties;
        }
        public Topside.TopsideSubstructureType SubstructureType { get { return (Topside.TopsideSubstructureType)_topsideProp[Topside.PropertyName.SubstructureType1].ToInt(); } }
        
        public bool Drilling { get { return _topsideProp[Topside.PropertyName.FunctionDrilling].ToBoolean(); } }
        
        public int Wells { get { return _topsideProp[Topside.PropertyName.WellsPlatProd].ToInt(); } }
        
        public bool Quarters { get { return _topsideProp[Topside.PropertyName.FunctionQuarters].ToBoolean(); } }

        public bool TenderAssisted { get { return _topsideProp[Topside.PropertyName.DrillingTenderAssisted].ToBoolean(); } }

        public double ReservoirDepth_m { get { return _topsideProp[Topside.PropertyName.ReservoirDepth].ToDouble(QUnitID.Length_Metres); } }

        public double MaximumMeasuredDepth_m
        {
            get 
            {
                double max = 0.0;
                // Only inbound Drilling links with at least one well count. The query is deferred,
                // so it runs once for Any and again for Max.
                var drillingElements = _topsides.InboundLinks.OfType<Drilling>().Where(dr => dr.TotalWellCount > 0);
                if (drillingElements.Any())
                {
                    // Largest measured depth over all wells of those elements: wells of 2500 m and
                    // 3100 m on one and 2800 m on another give 3100 m.
                    max = drillingElements.Max(dr => dr.AllWells.Max(well => well.MeasuredDepth_m));
                }
                else
                {
                    // With no drilling wells linked, the reservoir depth in metres stands in.
                    max = ReservoirDepth_m;
                }
                return max;
            }
        }
        public double MaximumTrueVerticalDepth_m
        {
            get
            {
                double max = 0.0;
                var drillingElements = _topsides.InboundLinks.OfType<Drilling>().Where(dr => dr.TotalWellCount > 0);
                if (drillingElements.Any())
                {
                    // Same selection as above, but each element supplies its own maximum true
                    // vertical depth.
                    max = drillingElements.Max(dr => dr.GetMaximumTVD_m());
                }
                else
                {
                    max = ReservoirDepth_m;
                }
                return max;
            }
        }
        public double ReservoirPressure_bara { get { return _topsideProp[Topside.PropertyName.ReservoirPressure].ToDouble(QUnitID.Pressure_Bars_absolute); } }
    }
}
