/*
 * Default gas lift ratio of 600 scf per bbl, compiled into callers as a constant.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Offshore
{
    public static class GasLift
    {
        public const double DefaultGasLiftRatioScfPerBbl = 600;
    }
}
