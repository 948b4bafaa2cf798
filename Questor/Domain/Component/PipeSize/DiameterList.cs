using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipeSize;

/// <summary>
///     Provides a method createing a list of selectable linepipe diameters.
/// </summary>
public abstract class DiameterList {
    protected abstract Dictionary<int, double> OnGetList(QUnitID unit);

    /// <summary>
    ///     Retrieves the list of selectable diameters.
    /// </summary>
    /// <param name="unit">The preferred unit of the diameter</param>
    /// <returns>Enumerator of diameter list</returns>
    public Dictionary<int, double> GetList(QUnitID unit) {
        return OnGetList(unit);
    }

    /// <summary>
    ///     Retrieves return task list of selectable diameters.
    /// </summary>
    /// <param name="unit">The preferred unit of the diameter</param>
    /// <returns>Enumerator of diameter list</returns>
    public ListDictionary GetDisplayList(QUnitID unit) {
        var list = new ListDictionary();
        // ListDictionary keeps insertion order, so the display order follows the order of the
        // source dictionary.
        foreach (var kvpMassFlowOption in GetList(unit)) {
            list.Add(kvpMassFlowOption.Key, kvpMassFlowOption.Value);
        }

        return list;
    }

    /// <summary>
    ///     Chage the displayed diameter's unit.
    /// </summary>
    /// <param name="diameterQValue">The diameter as QValue object</param>
    /// <param name="newUnitId">The unit that the diameter value is need to be forced</param>
    public void ChangeDiameterUnit(QValue diameterQValue, QUnitID newUnitId) {
        if (!diameterQValue.IsNull) {
            double diameter = GetDiameter(diameterQValue, newUnitId);

            // The value is snapped to the nearest listed size in newUnitId and stored in that
            // unit.
            diameterQValue.ForceParse(diameter, newUnitId);
        }
    }


    /// <summary>
    ///     Chage the displayed diameter's unit for an array of diameter QValue objects
    /// </summary>
    /// <param name="diameterQValueList">An array of diameters as QValue objects</param>
    /// <param name="newUnitId">The unit that the diameter value is need to be forced</param>
    public void ChangeDiameterUnit(QValue[] diameterQValueList, QUnitID newUnitId) {
        foreach (var diameterQValue in diameterQValueList) {
            ChangeDiameterUnit(diameterQValue, newUnitId);
        }
    }

    /// <summary>
    ///     If the diameter is in invalid linepipe database, unlock it
    /// </summary>
    /// <param name="diameterQValue">QValue that defines the diameter</param>
    public void ForceUnlockInvalidDiameter(QValue diameterQValue) {
        if (diameterQValue.IsLocked) {
            QUnitID unit = diameterQValue.QUnit.ID;
            double diameter = diameterQValue.ToDouble(unit);
            double lineDiameter = GetDiameter(diameterQValue, unit);
            // The lock stays only if the snapped size matches the entered value to two decimal
            // places of their ratio, as the inline comment states.
            diameterQValue.IsLocked = Maths.EqualDP(lineDiameter / diameter, 1, 2); // Check diameter difference as %1. 
        }
    }

    // For cost sheet, this object will be give calculated value. Mustn't changed.
    internal double GetDiameterForCostSheet(QValue diameterQValue) {
        QUnitID unitID =
            CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.PipelineDiameter).DefaultQUnit.ID;

        return GetDiameter(diameterQValue, unitID);
    }

    protected double GetDiameter(QValue diameterQValue, QUnitID unitId) {
        double currentDiameter = diameterQValue.ToDouble(unitId);

        Dictionary<int, double>.ValueCollection diameterList = GetList(unitId).Values;

        // This scan assumes the list is in ascending order. A value below the smallest size falls
        // back to the minimum, and one above the largest falls back to the maximum.
        double lowerSide = diameterList
            .TakeWhile(d => d <= currentDiameter)
            .DefaultIfEmpty(diameterList.Min())
            .Last();

        double higherSide = diameterList
            .SkipWhile(d => d < currentDiameter)
            .DefaultIfEmpty(diameterList.Max())
            .First();

        // On an exact tie between the two neighbours the larger size is chosen. An empty list
        // throws in Min or Max.
        return
            currentDiameter - lowerSide <
            higherSide - currentDiameter // Check which one of them is more close to diameter value.
                ? lowerSide
                : higherSide;
    }
}
