/*
 * Chooses a preferred marine transport method for a topside from its deck configuration and, for
 * integrated decks, from how many function flags are set. It also exposes the topside's own
 * transport properties and the regional distance table. The interface members are explicit, so
 * they are used only through ISubstructureTransportAdapter.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsidesTransportAdapter : ISubstructureTransportAdapter
    {
        private Topside Topsides { get; }
        private IQTechnicalEngine TopsidesTE
        {
            get { return Topsides; }
        }

        public TopsidesTransportAdapter(Topside topsides)
        {
            Topsides = topsides;
        }

        private int FunctionCount
        {
            get { return CountBits((int)Topsides.GetFunctions()); }
        }

        /// <summary>
        /// Counts set bits by clearing the lowest set bit on each pass. Example: 0b1011 becomes
        /// 0b1010, then 0b1000, then 0, giving 3.
        /// </summary>
        private static int CountBits(int value)
        {
            int bits = 0;
            for (; value != 0; value &= value - 1)
            {
                bits++;
            }
            return bits;
        }

        SubstructureTransportMethod ISubstructureTransportAdapter.PreferredTransportMethod
        {
            get
            {
                var configuration = (Topside.DeckConfiguration)TopsidesTE.Properties["Configuration"].ToInt();
                switch (configuration)
                {
                    case Topside.DeckConfiguration.Integrated:
                        // An integrated deck with more than one function goes by semi-submersible
                        // heavy transport vessel; one or no function is self-propelled.
                        return FunctionCount > 1 ? SubstructureTransportMethod.SemiSubHTV : SubstructureTransportMethod.SelfPropelled;
                    case Topside.DeckConfiguration.Modular:
                        return SubstructureTransportMethod.CargoBargeTow;
                    case Topside.DeckConfiguration.Pancake:
                        return SubstructureTransportMethod.SelfPropelled;
                    case Topside.DeckConfiguration.PreAssembledUnits:
                        return SubstructureTransportMethod.SelfPropelled;
                    case Topside.DeckConfiguration.Compact:
                        return SubstructureTransportMethod.SelfPropelled;
                    default:
                        // Any configuration value not listed above throws instead of picking a
                        // method.
                        throw new InvalidOperationException(string.Format("Unknown deck configuration {0}", configuration));
                }
            }
        }

        QValue ISubstructureTransportAdapter.TransportMethodProperty { get { return TopsidesTE.Properties["MarineTransportMethod"]; } }

        QValue ISubstructureTransportAdapter.TransportDistanceProperty { get { return TopsidesTE.Properties["MarineTransportDistance"]; } }

        int? ISubstructureTransportAdapter.CargoBargeTrips { get { return TopsidesTE.Properties["MarineTransportCargoBargeTrips"].ToInt(); } }

        /// <summary>
        /// Returns the tech database's regional transport distance item, not a value stored on the
        /// topside.
        /// </summary>
        DataItem ISubstructureTransportAdapter.RegionalDistance { get { return TechDb.TransportDistanceRegional; } }
    }
}
