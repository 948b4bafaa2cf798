/*
 * Backs every camp input with three entries built once in the constructor: a false flag, a zero
 * distance and zero man-hours. All three distance properties read the one Distance entry and all
 * four man-hour properties read the one Manhours entry, so each group always reports the same
 * value.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// The fallback when no adapter is supplied: a new production area (so a camp is needed), no
  /// distances and no construction man-hours at any facility.
  /// </summary>
  internal class DefaultInfrastructureConstructionCampAdapter : IInfrastructureConstructionCampAdapter
  {
    private QProperties _Defaults;

    public DefaultInfrastructureConstructionCampAdapter()
    {
      _Defaults = new QProperties();
      // Distances are stored in kilometres and man-hours in man-hours. Callers convert through the
      // QValue to whatever unit they need.
      _Defaults.CreateProperty("ExistingProductionArea", QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(false);
      _Defaults.CreateProperty("Distance", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(0.0, QUnitID.Length_Kilometres);
      _Defaults.CreateProperty("Manhours", QValueType.Real, QUnitCategoryID.ManHours).Parse(0.0, QUnitID.Man_time_Man_hours);
    }

    public QValue ExistingProductionArea
    {
      get { return _Defaults["ExistingProductionArea"]; }
    }

    public QValue PopulationToPFDistance
    {
      get { return _Defaults["Distance"]; }
    }

    public QValue PopulationToTFDistance
    {
      get { return _Defaults["Distance"]; }
    }

    public QValue DistancePFToTF
    {
      get { return _Defaults["Distance"]; }
    }

    public QValue WellManhours
    {
      get { return _Defaults["Manhours"]; }
    }

    public QValue PFManhours
    {
      get { return _Defaults["Manhours"]; }
    }

    public QValue TFManhours
    {
      get { return _Defaults["Manhours"]; }
    }

    public QValue RTFManhours
    {
      get { return _Defaults["Manhours"]; }
    }
  }
}
