/*
 * Link directions: input, output or both, with the first two members in upper case.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public enum LinkDirection
    {
        INPUT,
        OUTPUT,
        Bidirectional
    }
}
