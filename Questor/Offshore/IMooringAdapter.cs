/*
 * Values that mooring code reads from a component. They cover wave, wind and tidal conditions,
 * water depth, soil, anchor and termination settings, line lengths, chain and wire sizes and line
 * counts, mostly as QValue objects. The vessel and size types come from MooringCalc.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using System;

namespace RalnoTo.Questor.Offshore
{
    public interface IMooringAdapter : ICompAdapter
    {
        QValue WaveHeight { get; }

        QValue WindSpeed { get; }

        QValue TidalCurrent { get; }

        QValue MooringType { get; }

        QValue WaterDepth { get; }

        QValue AnchorType { get; }

        QValue SoilCondition { get; }

        QValue EnvironConditions { get; }

        MooringCalc.MooringVesselTypes VesselType { get; }

        MooringCalc.MooringSizeType SizeType { get; }

        Boolean IsSizeOfChainLocked { get; }

        Boolean IsNoMoorLinesLocked { get; }

        /// <summary>
        /// These two weights in tonnes are the only settable members, so results can be written
        /// back through the adapter.
        /// </summary>
        double MooringWeight_tonnes { get; set; }

        double LineWeight_tonnes { get; set; }


        QValue MooringLine_ChainLength { get; }

        QValue MooringLine_WireLength { get; }

        QValue MooringLine_RopeLength { get; }

        QValue AnchorQuantity { get; }

        QValue SizeOfChain { get; }

        QValue SizeOfWirePET { get; }
       
        QValue NumberOfLines { get; }

        QValue MooringTermination { get; }

        Boolean HasDrillingFacilities { get; }
       

    }
}
