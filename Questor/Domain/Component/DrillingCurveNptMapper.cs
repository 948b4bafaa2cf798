/*
 * Links the three non-productive time factor query values to the curve types they govern, in both
 * directions. GetDrillingCurves turns a factor's name into the fixed list of curve types it
 * applies to, and GetNptFactorQValueId turns one curve type back into that factor name. The three
 * arrays and the switch cases must be kept in step. Each drilling, completion and exploration
 * curve appears in exactly one array, and the switch returns that array's factor name. The onshore
 * learning curve belongs to no factor and is rejected.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
  internal static class DrillingCurveNptMapper
  {
    /// <summary>
    /// The five exploration curves, one per class A to E, governed by NptExplorationFactor.
    /// </summary>
    private static readonly DrillingOnshoreCurveType[] NptExplorationCurves = {
      DrillingOnshoreCurveType.ClassAExploration, DrillingOnshoreCurveType.ClassBExploration, DrillingOnshoreCurveType.ClassCExploration, DrillingOnshoreCurveType.ClassDExploration,
      DrillingOnshoreCurveType.ClassEExploration
    };

    /// <summary>
    /// All 15 drilling curves, vertical, deviated and horizontal for classes A to E, governed by
    /// NptDrillingFactor.
    /// </summary>
    private static readonly DrillingOnshoreCurveType[] NptDrillingCurves = {
      DrillingOnshoreCurveType.ClassADeviatedDrilling,
      DrillingOnshoreCurveType.ClassAHorizontalDrilling,
      DrillingOnshoreCurveType.ClassAVerticalDrilling,
      DrillingOnshoreCurveType.ClassBDeviatedDrilling,
      DrillingOnshoreCurveType.ClassBHorizontalDrilling,
      DrillingOnshoreCurveType.ClassBVerticalDrilling,
      DrillingOnshoreCurveType.ClassCDeviatedDrilling,
      DrillingOnshoreCurveType.ClassCHorizontalDrilling,
      DrillingOnshoreCurveType.ClassCVerticalDrilling,
      DrillingOnshoreCurveType.ClassDDeviatedDrilling,
      DrillingOnshoreCurveType.ClassDHorizontalDrilling,
      DrillingOnshoreCurveType.ClassDVerticalDrilling,
      DrillingOnshoreCurveType.ClassEDeviatedDrilling,
      DrillingOnshoreCurveType.ClassEHorizontalDrilling,
      DrillingOnshoreCurveType.ClassEVerticalDrilling,
    };

    /// <summary>
    /// All 15 completion curves in the same class-by-direction layout, governed by
    /// NptCompletionFactor.
    /// </summary>
    private static readonly DrillingOnshoreCurveType[] NptCompletionCurves = {
      DrillingOnshoreCurveType.ClassADeviatedCompletion, DrillingOnshoreCurveType.ClassAHorizontalCompletion, DrillingOnshoreCurveType.ClassAVerticalCompletion,
      DrillingOnshoreCurveType.ClassBDeviatedCompletion, DrillingOnshoreCurveType.ClassBHorizontalCompletion, DrillingOnshoreCurveType.ClassBVerticalCompletion,
      DrillingOnshoreCurveType.ClassCDeviatedCompletion, DrillingOnshoreCurveType.ClassCHorizontalCompletion, DrillingOnshoreCurveType.ClassCVerticalCompletion,
      DrillingOnshoreCurveType.ClassDDeviatedCompletion, DrillingOnshoreCurveType.ClassDHorizontalCompletion, DrillingOnshoreCurveType.ClassDVerticalCompletion,
      DrillingOnshoreCurveType.ClassEDeviatedCompletion, DrillingOnshoreCurveType.ClassEHorizontalCompletion, DrillingOnshoreCurveType.ClassEVerticalCompletion,
    };

    /// <summary>
    /// Returns the same shared static array on each call, not a copy, so a caller that writes into
    /// it changes the result for every later caller.
    /// </summary>
    public static DrillingOnshoreCurveType[] GetDrillingCurves(QValue nptQValue)
    {
      // Only the query value's Name is inspected, and the string switch is an exact,
      // case-sensitive match.
      switch (nptQValue.Name)
      {
        case "NptDrillingFactor":
          return NptDrillingCurves;
        case "NptCompletionFactor":
          return NptCompletionCurves;
        case "NptExplorationFactor":
          return NptExplorationCurves;
        // Any other name is rejected with ArgumentException, including a curve-specific factor
        // such as ClassADeviatedDrillingFactor.
        default:
          throw new ArgumentException("Unknown non productive time factor in GetDrillingCurves", nameof(nptQValue));
      }
    }

    public static string GetNptFactorQValueId(DrillingOnshoreCurveType timeVsDepthCurveType)
    {
      // Inverse of GetDrillingCurves. For example, ClassDHorizontalCompletion falls through the
      // completion cases and returns NptCompletionFactor, and GetDrillingCurves on a value with
      // that name returns an array containing ClassDHorizontalCompletion.
      switch (timeVsDepthCurveType)
      {
        case DrillingOnshoreCurveType.ClassAExploration:
        case DrillingOnshoreCurveType.ClassBExploration:
        case DrillingOnshoreCurveType.ClassCExploration:
        case DrillingOnshoreCurveType.ClassDExploration:
        case DrillingOnshoreCurveType.ClassEExploration:
          return "NptExplorationFactor";

        case DrillingOnshoreCurveType.ClassAVerticalDrilling:
        case DrillingOnshoreCurveType.ClassADeviatedDrilling:
        case DrillingOnshoreCurveType.ClassAHorizontalDrilling:

        case DrillingOnshoreCurveType.ClassBVerticalDrilling:
        case DrillingOnshoreCurveType.ClassBDeviatedDrilling:
        case DrillingOnshoreCurveType.ClassBHorizontalDrilling:

        case DrillingOnshoreCurveType.ClassCVerticalDrilling:
        case DrillingOnshoreCurveType.ClassCDeviatedDrilling:
        case DrillingOnshoreCurveType.ClassCHorizontalDrilling:

        case DrillingOnshoreCurveType.ClassDVerticalDrilling:
        case DrillingOnshoreCurveType.ClassDDeviatedDrilling:
        case DrillingOnshoreCurveType.ClassDHorizontalDrilling:

        case DrillingOnshoreCurveType.ClassEVerticalDrilling:
        case DrillingOnshoreCurveType.ClassEDeviatedDrilling:
        case DrillingOnshoreCurveType.ClassEHorizontalDrilling:
          return "NptDrillingFactor";

        case DrillingOnshoreCurveType.ClassAVerticalCompletion:
        case DrillingOnshoreCurveType.ClassADeviatedCompletion:
        case DrillingOnshoreCurveType.ClassAHorizontalCompletion:

        case DrillingOnshoreCurveType.ClassBVerticalCompletion:
        case DrillingOnshoreCurveType.ClassBDeviatedCompletion:
        case DrillingOnshoreCurveType.ClassBHorizontalCompletion:

        case DrillingOnshoreCurveType.ClassCVerticalCompletion:
        case DrillingOnshoreCurveType.ClassCDeviatedCompletion:
        case DrillingOnshoreCurveType.ClassCHorizontalCompletion:

        case DrillingOnshoreCurveType.ClassDVerticalCompletion:
        case DrillingOnshoreCurveType.ClassDDeviatedCompletion:
        case DrillingOnshoreCurveType.ClassDHorizontalCompletion:

        case DrillingOnshoreCurveType.ClassEVerticalCompletion:
        case DrillingOnshoreCurveType.ClassEDeviatedCompletion:
        case DrillingOnshoreCurveType.ClassEHorizontalCompletion:
          return "NptCompletionFactor";

        // The learning curve has its own OnshoreLearningFactor in
        // DrillingCurveAdjustmentProperties but no shared non-productive time factor, so it gets
        // its own error message.
        case DrillingOnshoreCurveType.OnshoreLearning:
          throw new ArgumentException("Learning curve type is invalid GetNptFactorQValueId", nameof(timeVsDepthCurveType));

        // Catches any enum value not listed above, such as a curve type added to the enum without
        // a matching case here.
        default:
          throw new ArgumentException("Unknown drilling curve type in GetNptFactorQValueId", nameof(timeVsDepthCurveType));
      }
    }
  }
}
