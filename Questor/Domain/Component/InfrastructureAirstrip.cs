/*
 * Works out whether airstrips are needed, and how many, from whether the production and terminal
 * facilities have good access (PFAccessGood and TFAccessGood). Calculate first makes sure there is
 * an adapter, then writes the selection, then derives the number from it. Recalculate reruns the
 * number only when the selection changes and leaves a number the user edits as it is. With the
 * default adapter both facilities have good access, so the count is 0 and nothing is selected.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
  internal class DefaultInfrastructureAirstripAdapter : IInfrastructureAirstripAdapter
  {
    public bool PFAccessGood
    {
      get { return true; }
    }

    public bool TFAccessGood
    {
      get { return true; }
    }
  }

  /// <summary>
  /// Airstrips: one for each of the production and terminal facilities that has no good access.
  /// </summary>
  public class InfrastructureAirstrip : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
  {
    private static QProperties _PropertyListForType;
    private IInfrastructureAirstripAdapter _Adapter;

    static InfrastructureAirstrip()
    {
      _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Airstrip.QProperties.xml", typeof (PropertyName));
    }

    void IQTechnicalEngine.Calculate()
    {
      // The public constructor sets no adapter. The default one gives 0 remote facilities, so the
      // airstrip ends up unselected.
      if (_Adapter == null)
      {
        _Adapter = new DefaultInfrastructureAirstripAdapter();
      }
      // Calculation overwrites any selection the user made: it is selected exactly when at least
      // one facility lacks good access.
      _qPropTE.Items(PropertyName.AirstripSelected).Parse(RemoteFacilities > 0);
      CalculateNumber();
    }

    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }

    #region [Initialization]

    public InfrastructureAirstrip(string DisplayName) : base(DisplayName)
    {
      Init();
    }

    internal InfrastructureAirstrip(string DisplayName, IInfrastructureAirstripAdapter Adapter) : base(DisplayName, Adapter)
    {
      _Adapter = Adapter;
      Init();
    }

    private void Init()
    {
      // Starts unselected with a number of 0. When unselected, CalculateNumber clears the number
      // to null, so this 0 lasts only until the first calculation.
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);
      _qPropTE.Items(PropertyName.AirstripSelected).Parse(false);
      _qPropTE.Items(PropertyName.Number).Parse(0);
    }

    #endregion

    #region [Calculation]

    /// <summary>The production and terminal facilities without good access.</summary>
    private int RemoteFacilities
    {
      // Each facility without good access adds one. For example, poor PF access and good TF access
      // give 1 + 0 = 1, and poor access at both gives 2.
      get { return (_Adapter.PFAccessGood ? 0 : 1) + (_Adapter.TFAccessGood ? 0 : 1); }
    }

    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      switch (ValueToRecalculate.Name)
      {
        case PropertyName.AirstripSelected:
          return CalculateNumber();
        case PropertyName.Number:
          // The number is the user's to override: nothing derives from it.
          return new QValueList(ValueToRecalculate);
      }
      // Any other property name returns null rather than a list.
      return null;
    }

    private QValueList CalculateNumber()
    {
      QValue number = _qPropTE.Items(PropertyName.Number);
      if (_qPropTE.Items(PropertyName.AirstripSelected).ToBoolean())
      {
        // An airstrip the user selects where every facility has good access is still one airstrip.
        number.Parse(System.Math.Max(1, RemoteFacilities));
      }
      else
      {
        // Unselected means no airstrips, so the number is cleared to null rather than set to 0.
        number.ResetToNull();
      }
      return new QValueList(number);
    }

    #endregion

    #region [Constant name strings]

    public static class PropertyName
    {
      public const string AirstripSelected = "AirstripSelected";
      public const string Number = "Number";
    }

    #endregion
  }
}
