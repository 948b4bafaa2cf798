/*
 * Adapts a Terminal for control and communications use by forwarding the total inlet rate it
 * reports.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
  internal class TerminalControlAndCommunicationsAdapter : ITerminalControlAndCommunicationsAdapter
  {
    private Terminal _Terminal;
    private IQTechnicalEngine _Terminal_TE;

    public TerminalControlAndCommunicationsAdapter(Terminal Component)
    {
      this._Terminal = Component;
      // Same object as _Terminal, held through its IQTechnicalEngine interface.
      this._Terminal_TE = Component;
    }

    #region ITerminalControlAndCommunicationsAdapter Members

    public double TotalInletRate_Mbbld
    {
      get { return this._Terminal.TotalInletRate_Mbbld; }
    }

    #endregion
  }
}
