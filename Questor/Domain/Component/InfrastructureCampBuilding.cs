using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// A building of the infrastructure that serves a camp: present by the owner's rule, and sized by
  /// the personnel of that camp (the administration offices, the welfare buildings).
  /// </summary>
  public abstract class InfrastructureCampBuilding : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
  {
    public const string PersonnelTotalName = "PersonnelTotal";

    private readonly string _SelectedName;

    protected InfrastructureCampBuilding(string DisplayName, string SelectedName, QProperties PropertyListForType) : base(DisplayName)
    {
      _SelectedName = SelectedName;
      Init(PropertyListForType);
    }

    protected InfrastructureCampBuilding(string DisplayName, ICompAdapter Adapter, string SelectedName, QProperties PropertyListForType) : base(DisplayName, Adapter)
    {
      _SelectedName = SelectedName;
      Init(PropertyListForType);
    }

    /// <summary>Whether the owner calls for the building.</summary>
    protected abstract bool Present { get; }

    /// <summary>The personnel of the camp served; null without a camp.</summary>
    protected abstract QValue CampPersonnel { get; }

    /// <summary>Gives the building its owner's values, or the defaults when it has no owner.</summary>
    protected abstract void EnsureAdapter();

    void IQTechnicalEngine.Calculate()
    {
      EnsureAdapter();
      _qPropTE.Items(_SelectedName).Parse(Present);
      CalculatePersonnel();
    }

    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }

    private void Init(QProperties PropertyListForType)
    {
      RefreshUnitCategoriesForProperties(PropertyListForType, null);
      _qPropTE.Items(_SelectedName).Parse(false);
      _qPropTE.Items(PersonnelTotalName).Parse(0);
    }

    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      if (ValueToRecalculate.Name == _SelectedName)
      {
        return CalculatePersonnel();
      }
      if (ValueToRecalculate.Name == PersonnelTotalName)
      {
        // The head count is the user's to override: nothing derives from it.
        return new QValueList(ValueToRecalculate);
      }
      return null;
    }

    private QValueList CalculatePersonnel()
    {
      QValue personnel = _qPropTE.Items(PersonnelTotalName);
      if (_qPropTE.Items(_SelectedName).ToBoolean())
      {
        // The building serves the whole camp; no camp gives no personnel.
        QValue campPersonnel = CampPersonnel;
        personnel.Parse(campPersonnel == null ? 0 : campPersonnel.ToInt());
      }
      else
      {
        personnel.ResetToNull();
      }
      return new QValueList(personnel);
    }
  }
}
