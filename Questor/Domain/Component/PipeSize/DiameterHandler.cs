/*
 * Sends pipeline diameter work to a diameter list chosen from an integer material value. In unit
 * changes, unlocking and cost-sheet lookups, GRP and HDPE use their own lists and every other
 * material, Flexible included, uses the steel list. CreateDiameterList instead maps each named
 * steel grade, GRP, HDPE and Flexible to a new list and throws for anything else. The three static
 * lists are shared by all callers, and each call reads or changes only the QValue passed in.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipeSize;

public static class DiameterHandler {
    /// <summary>
    /// These shared instances handle unit changes and lookups, while CreateDiameterList returns a
    /// fresh list each time.
    /// </summary>
    private static readonly StandardSteelDiameterList Api5LDiameterList = new StandardSteelDiameterList();

    private static readonly StandardGrpDiameterList GrpDiameterList = new StandardGrpDiameterList();

    private static readonly StandardHdpeDiameterList HdpeDiameterList = new StandardHdpeDiameterList();

    /// <summary>
    /// The target unit is the value's own unit, so the unit does not change; the value is only
    /// snapped to the nearest listed size for its material in that unit, and a null value is left
    /// alone.
    /// </summary>
    public static void ChangeCalculatedDiameterToCurrentUnit(QValue diameterQValue, QValue materialQValue) {
        var material = (Material)materialQValue.ToInt();

        if (material == Material.Grp) {
            GrpDiameterList.ChangeDiameterUnit(diameterQValue, diameterQValue.QUnit.ID);
        } else if (material == Material.HDPE) {
            HdpeDiameterList.ChangeDiameterUnit(diameterQValue, diameterQValue.QUnit.ID);
        } else {
            Api5LDiameterList.ChangeDiameterUnit(diameterQValue, diameterQValue.QUnit.ID);
        }
    }

    /// <summary>
    /// Flexible is reached only here; every other method in this class sends it to the steel list.
    /// </summary>
    public static DiameterList CreateDiameterList(QValue materialQValue) {
        var material = (Material)materialQValue.ToInt();

        DiameterList list;
        switch (material) {
            case Material.CarbonSteelX60:
            case Material.Duplex:
            case Material.CRA:
            case Material.Clad316Stainless:
            case Material.Clad825Alloy:
            case Material.CarbonSteelX65:
            case Material.CarbonSteelX70:
            case Material.CarbonSteelX80:
            case Material.CarbonSteelX52:
                list = new StandardSteelDiameterList();

                break;

            case Material.Grp:
                list = new StandardGrpDiameterList();

                break;

            case Material.HDPE:
                list = new StandardHdpeDiameterList();

                break;

            case Material.Flexible:
                list = new FlexibleDiameterList();

                break;

            default:
                // A material not listed throws, unlike the other methods, which treat any unknown
                // material as steel.
                throw new ArgumentOutOfRangeException(nameof(material), material, "Unknown material for CreateDiameterList.");
        }

        return list;
    }

    /// <summary>
    /// Only a locked value is checked, and it stays locked only when the nearest listed size in its
    /// current unit matches the entered value.
    /// </summary>
    public static void ForceUnlockInvalidDiameter(QValue diameterQValue, QValue materialQValue) {
        var material = (Material)materialQValue.ToInt();
        if (material == Material.Grp) {
            GrpDiameterList.ForceUnlockInvalidDiameter(diameterQValue);
        } else if (material == Material.HDPE) {
            HdpeDiameterList.ForceUnlockInvalidDiameter(diameterQValue);
        } else {
            Api5LDiameterList.ForceUnlockInvalidDiameter(diameterQValue);
        }
    }

    /// <summary>
    /// No material check is made, so the caller chooses GRP by calling this method, and the steel
    /// list is never used.
    /// </summary>
    public static void SetNominalGrpDiameter(QValue diameterQValue, double minimumRequiredInnerDiameter_mm) {
        GrpDiameterList.SetNominalDiameter(diameterQValue, minimumRequiredInnerDiameter_mm);
    }

    /// <summary>
    /// Works like the GRP version but sizes against the HDPE list, again with no material check.
    /// </summary>
    public static void SetNominalHdpeDiameter(QValue diameterQValue, double minimumRequiredInnerDiameter_mm) {
        HdpeDiameterList.SetNominalDiameter(diameterQValue, minimumRequiredInnerDiameter_mm);
    }

    /// <summary>
    /// The GRP list works out the nominal size from the value; nothing is changed here.
    /// </summary>
    public static double GetNominalGrpDiameterMm(QValue diameterQValue) {
        return GrpDiameterList.GetNominalDiameterMm(diameterQValue);
    }

    public static double GetNominalHdpeDiameterMm(QValue diameterQValue) {
        return HdpeDiameterList.GetNominalDiameterMm(diameterQValue);
    }

    public static double GetNominalSteelDiameterInches(QValue diameterQValue) {
        // A value already in in_ca is returned as it is, without snapping it to a listed steel
        // size.
        return diameterQValue.QUnit.ID == QUnitID.Length_Inches
            ? diameterQValue.ToDouble(QUnitID.Length_Inches)
            : Api5LDiameterList.GetNominalDiameterInches(diameterQValue);
    }

    /// <summary>
    /// The result is in the default unit of the pipeline diameter category, snapped to the nearest
    /// listed size, with a tie going to the larger size.
    /// </summary>
    public static double GetDiameterInDefaultUnit(QValue diameterQValue, QValue materialQValue) {
        var material = (Material)materialQValue.ToInt();
        // HDPE goes through the HDPE list here, so HDPE diameters are snapped to HDPE sizes.
        return material == Material.Grp
            ? GrpDiameterList.GetDiameterForCostSheet(diameterQValue)
            : material == Material.HDPE
                ? HdpeDiameterList.GetDiameterForCostSheet(diameterQValue)
                : Api5LDiameterList.GetDiameterForCostSheet(diameterQValue);
    }
}
