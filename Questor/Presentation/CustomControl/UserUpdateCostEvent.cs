using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Raised by an input sheet when the user has applied new inputs of a component, so that
    /// its costs are calculated again.
    /// </summary>
    public delegate void UserUpdateCostEvent(QFieldDevComponent qfdc);
}
