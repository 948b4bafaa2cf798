/*
 * Event signatures: one passes a single component, the other an array of calculated components.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public delegate void StateChangedEvent(QFieldDevComponent component);
    public delegate void SubProjectCalculatedEvent(QFieldDevComponent[] components);
}
