/*
 * A gas stabiliser subtype with no added behaviour; its constructor passes name, adapter and
 * process unchanged to the base.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    public class Deethaniser : GasStabiliser
    {
        public Deethaniser(string Name, IGasStabiliserAdapter adap, StabiliserProcess stabiliserProcess) : base(Name, adap, stabiliserProcess)
        {
        }
    }
}
