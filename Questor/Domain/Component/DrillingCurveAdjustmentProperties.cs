/*
 * Maps each onshore drilling curve type to a pair of query property names: one names its curve
 * data array and one names its non-productive time adjustment factor. The pairs live in a single
 * static dictionary that is filled once when the class is initialized. The two forward methods
 * index that dictionary directly, while the two reverse methods scan every entry and compare the
 * stored strings. The table holds 36 entries: vertical, deviated and horizontal curves for
 * drilling and completion in classes A to E, then five exploration curves and one learning curve.
 * Every name is the enum member's name plus an Array or Factor suffix, so no two entries share a
 * name.
 */
using System;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Contains static mapping data between DrillingCurveType enums, curve property names, and non-productive time adjustment factor names.
  /// </summary>
  internal static class DrillingCurveAdjustmentProperties
  {
    /// <summary>
    /// Immutable pair of property names for one curve type. Because it is a struct stored by value
    /// in the dictionary, each lookup hands back a copy, and the getter-only properties can be set
    /// only in the constructor.
    /// </summary>
    private struct DrillingOnshoreCurvePropertyNames
    {
      public string CurveArray { get; }
      public string AdjustmentFactor { get; }

      /// <summary>
      /// The curveName argument becomes CurveArray. Both arguments are stored as given, with no
      /// check for null or empty names.
      /// </summary>
      public DrillingOnshoreCurvePropertyNames(string curveName, string adjustmentFactor)
      {
        CurveArray = curveName;
        AdjustmentFactor = adjustmentFactor;
      }
    }

    /// <summary>
    /// Return the name of the query property that stores the curve data
    /// for the specified curve type.
    /// </summary>
    /// <param name="drillCurveType">The drilling curve type to lookup.</param>
    /// <returns>String containing the query property name.</returns>
    public static string CurveDataPropertyName(DrillingOnshoreCurveType drillCurveType)
    {
      // Constant-time dictionary indexer lookup, so ClassCHorizontalCompletion yields
      // ClassCHorizontalCompletionArray. A curve type with no entry throws KeyNotFoundException
      // rather than returning null.
      return _propertyNames[drillCurveType].CurveArray;
    }

    /// <summary>
    /// Return the name of the query property that stores the non-productive time adjustment factor
    /// for the specified curve type.
    /// </summary>
    /// <param name="drillCurveType">The drilling curve type to lookup.</param>
    /// <returns>String containing the query property name.</returns>
    public static string AdjustmentFactorPropertyName(DrillingOnshoreCurveType drillCurveType)
    {
      // Same lookup as CurveDataPropertyName but reads the other half of the pair, so
      // ClassAExploration yields ClassAExplorationFactor. Unknown keys likewise throw
      // KeyNotFoundException.
      return _propertyNames[drillCurveType].AdjustmentFactor;
    }

    /// <summary>
    /// Reverse lookup (slow).
    /// </summary>
    /// <param name="adjustmentFactorPropertyName">Query property name for adjustment factor.</param>
    /// <returns>Curve type containing the specified adjustment factor parameter.</returns>
    public static DrillingOnshoreCurveType CurveTypeFromAdjustmentFactor(string adjustmentFactorPropertyName)
    {
      // A linear scan over all 36 entries, hence the slow label. It returns on the first matching
      // value, and that result is unambiguous only because every factor name in the table is
      // distinct.
      foreach (var kvp in _propertyNames)
      {
        // String equality here is ordinal and case-sensitive, and a null argument matches no entry
        // and falls through to the throw. For example, ClassBDeviatedDrillingFactor stops the scan
        // at the ClassBDeviatedDrilling entry, which is returned.
        if (kvp.Value.AdjustmentFactor == adjustmentFactorPropertyName)
          return kvp.Key;
      }

      // Reached only when no entry matched. The rejected name is attached as the exception's
      // actual value, so callers can see what was passed.
      throw new ArgumentOutOfRangeException(nameof(adjustmentFactorPropertyName), adjustmentFactorPropertyName,
        "Invalid adjustment factor property.");
    }

    /// <summary>
    /// Reverse lookup (slow).
    /// </summary>
    /// <param name="curveDataPropertyName">Query property name for curve property.</param>
    /// <returns>Curve type containing the specified property.</returns>
    public static DrillingOnshoreCurveType CurveTypeFromCurveData(string curveDataPropertyName)
    {
      // Mirror of CurveTypeFromAdjustmentFactor that matches on the array name instead, so
      // OnshoreLearningArray returns OnshoreLearning.
      foreach (var kvp in _propertyNames)
      {
        // An exact match is required, so passing a factor name such as
        // ClassAVerticalDrillingFactor finds nothing: the Array and Factor name sets never
        // overlap.
        if (kvp.Value.CurveArray == curveDataPropertyName)
          return kvp.Key;
      }

      // Thrown for a null, empty or unknown name, carrying the rejected value.
      throw new ArgumentOutOfRangeException(nameof(curveDataPropertyName), curveDataPropertyName,
        "Invalid curve data property.");
    }

    /// <summary>
    /// Lookup table to map query parameter names to a data structured enum.
    /// </summary>
    private static readonly Dictionary<DrillingOnshoreCurveType, DrillingOnshoreCurvePropertyNames> _propertyNames =
      new Dictionary<DrillingOnshoreCurveType, DrillingOnshoreCurvePropertyNames>()
      {
        {
          DrillingOnshoreCurveType.ClassAVerticalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassAVerticalDrillingArray", "ClassAVerticalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassAVerticalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassAVerticalCompletionArray", "ClassAVerticalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassADeviatedDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassADeviatedDrillingArray", "ClassADeviatedDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassADeviatedCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassADeviatedCompletionArray", "ClassADeviatedCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassAHorizontalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassAHorizontalDrillingArray", "ClassAHorizontalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassAHorizontalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassAHorizontalCompletionArray", "ClassAHorizontalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassBVerticalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassBVerticalDrillingArray", "ClassBVerticalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassBVerticalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassBVerticalCompletionArray", "ClassBVerticalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassBDeviatedDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassBDeviatedDrillingArray", "ClassBDeviatedDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassBDeviatedCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassBDeviatedCompletionArray", "ClassBDeviatedCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassBHorizontalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassBHorizontalDrillingArray", "ClassBHorizontalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassBHorizontalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassBHorizontalCompletionArray", "ClassBHorizontalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassCVerticalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassCVerticalDrillingArray", "ClassCVerticalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassCVerticalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassCVerticalCompletionArray", "ClassCVerticalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassCDeviatedDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassCDeviatedDrillingArray", "ClassCDeviatedDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassCDeviatedCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassCDeviatedCompletionArray", "ClassCDeviatedCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassCHorizontalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassCHorizontalDrillingArray", "ClassCHorizontalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassCHorizontalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassCHorizontalCompletionArray", "ClassCHorizontalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassDVerticalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassDVerticalDrillingArray", "ClassDVerticalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassDVerticalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassDVerticalCompletionArray", "ClassDVerticalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassDDeviatedDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassDDeviatedDrillingArray", "ClassDDeviatedDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassDDeviatedCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassDDeviatedCompletionArray", "ClassDDeviatedCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassDHorizontalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassDHorizontalDrillingArray", "ClassDHorizontalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassDHorizontalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassDHorizontalCompletionArray", "ClassDHorizontalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassEVerticalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassEVerticalDrillingArray", "ClassEVerticalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassEVerticalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassEVerticalCompletionArray", "ClassEVerticalCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassEDeviatedDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassEDeviatedDrillingArray", "ClassEDeviatedDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassEDeviatedCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassEDeviatedCompletionArray", "ClassEDeviatedCompletionFactor")
        },
        {
          DrillingOnshoreCurveType.ClassEHorizontalDrilling,
          new DrillingOnshoreCurvePropertyNames("ClassEHorizontalDrillingArray", "ClassEHorizontalDrillingFactor")
        },
        {
          DrillingOnshoreCurveType.ClassEHorizontalCompletion,
          new DrillingOnshoreCurvePropertyNames("ClassEHorizontalCompletionArray", "ClassEHorizontalCompletionFactor")
        },

        // Exploration curves
        {
          DrillingOnshoreCurveType.ClassAExploration,
          new DrillingOnshoreCurvePropertyNames("ClassAExplorationArray", "ClassAExplorationFactor")
        },
        {
          DrillingOnshoreCurveType.ClassBExploration,
          new DrillingOnshoreCurvePropertyNames("ClassBExplorationArray", "ClassBExplorationFactor")
        },
        {
          DrillingOnshoreCurveType.ClassCExploration,
          new DrillingOnshoreCurvePropertyNames("ClassCExplorationArray", "ClassCExplorationFactor")
        },
        {
          DrillingOnshoreCurveType.ClassDExploration,
          new DrillingOnshoreCurvePropertyNames("ClassDExplorationArray", "ClassDExplorationFactor")
        },
        {
          DrillingOnshoreCurveType.ClassEExploration,
          new DrillingOnshoreCurvePropertyNames("ClassEExplorationArray", "ClassEExplorationFactor")
        },

        // Learning curve
        {
          DrillingOnshoreCurveType.OnshoreLearning,
          new DrillingOnshoreCurvePropertyNames("OnshoreLearningArray", "OnshoreLearningFactor")
        },
      };
  }
}
