/*
 * Implements the operations-camp adapter interface with constant answers: it reports no
 * construction camp and zero men for each of its three headcount properties.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
  internal class DefaultInfrastructureOperationsCampAdapter : IInfrastructureOperationsCampAdapter
  {
    public bool ConstructionCampPresent
    {
      get { return false; }
    }

    public int MenPF
    {
      get { return 0; }
    }
  
    public int MenTF
    {
      get { return 0; }
    }
    
    public int MenRTF
    {
      get { return 0; }
    }
  }
}
