/*
 * Carries the inputs for a metrics section in one object: the components, whether the field is an
 * oil field, the currency symbol and four Boe figures. All of them are set once in the
 * constructor, and the private setters keep them fixed afterwards. The components sequence itself
 * is held by reference, not copied.
 */
namespace RalnoTo.Questor.Domain.Component.Metrics
{
    using System.Collections.Generic;

  public class ComponentMetricsSectionArgs {
    public ComponentMetricsSectionArgs(IEnumerable<QFieldDevComponent> components, bool oilField,
      string currencySymbol, double boeEstimatedReserves, double boeOil, double boeGas, double boeCondensate) {
      Components = components;
      OilField = oilField;
      CurrencySymbol = currencySymbol;
      BoeEstimatedReserves = boeEstimatedReserves;
      BoeOil = boeOil;
      BoeGas = boeGas;
      BoeCondensate = boeCondensate;
    }

    public IEnumerable<QFieldDevComponent> Components { get; private set; }
    public bool OilField { get; private set; }
    public string CurrencySymbol { get; private set; }
    public double BoeEstimatedReserves { get; private set; }
    public double BoeOil { get; private set; }
    public double BoeGas { get; private set; }
    public double BoeCondensate { get; private set; }
  }
}
