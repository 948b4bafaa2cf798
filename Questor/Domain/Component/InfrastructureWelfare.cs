/*
 * Supplies the operations camp's welfare need and personnel to the shared camp-building base
 * class, which sizes the welfare buildings from them. The public constructor leaves the adapter
 * unset, so EnsureAdapter has to run before Present or CampPersonnel is read. When no adapter is
 * given, the default one reports no welfare requirement and null personnel.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Used when no adapter is given: welfare is never required and the personnel value is null.
  /// </summary>
  internal class DefaultInfrastructureWelfareAdapter : IInfrastructureWelfareAdapter
  {
    public bool WelfareRequired
    {
      get { return false; }
    }

    public QValue OperationsCampPersonnel
    {
      get { return null; }
    }
  }

  /// <summary>
  /// Schools, places of worship and community buildings for the operations staff: present where
  /// the staff live in an operations camp, sized by its personnel.
  /// </summary>
  public class InfrastructureWelfare : InfrastructureCampBuilding
  {
    private static QProperties _PropertyListForType;
    private IInfrastructureWelfareAdapter _Adapter;

    static InfrastructureWelfare()
    {
      _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Welfare.QProperties.xml", typeof (PropertyName));
    }

    public InfrastructureWelfare(string DisplayName) : base(DisplayName, PropertyName.WelfareSelected, _PropertyListForType)
    {
    }

    internal InfrastructureWelfare(string DisplayName, IInfrastructureWelfareAdapter Adapter) : base(DisplayName, Adapter, PropertyName.WelfareSelected, _PropertyListForType)
    {
      _Adapter = Adapter;
    }

    protected override bool Present
    {
      get { return _Adapter.WelfareRequired; }
    }

    protected override QValue CampPersonnel
    {
      get { return _Adapter.OperationsCampPersonnel; }
    }

    protected override void EnsureAdapter()
    {
      // Only the public constructor leaves _Adapter null. Filling it here lets Present and
      // CampPersonnel read from it.
      if (_Adapter == null)
      {
        _Adapter = new DefaultInfrastructureWelfareAdapter();
      }
    }

    #region [Constant name strings]

    public static class PropertyName
    {
      public const string WelfareSelected = "WelfareSelected";
      /// <summary>
      /// Reuses the base class's personnel total name, so both refer to the same property.
      /// </summary>
      public const string PersonnelTotal = PersonnelTotalName;
    }

    #endregion
  }
}
