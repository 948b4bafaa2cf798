/*
 * Supplies a construction camp's presence and personnel to the shared camp-building base class,
 * which sizes the admin offices from them. The public constructor leaves the adapter unset, so
 * EnsureAdapter has to run before Present or CampPersonnel is read. When no adapter is given, the
 * default one reports no camp and null personnel.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Used when no adapter is given: it reports no construction camp and a null personnel value.
  /// </summary>
  internal class DefaultInfrastructureAdminAdapter : IInfrastructureAdminAdapter
  {
    public bool ConstructionCampPresent
    {
      get { return false; }
    }

    public QValue ConstructionCampPersonnel
    {
      get { return null; }
    }
  }

  /// <summary>
  /// Company administration offices for the construction: present with a construction camp, sized
  /// by the personnel the camp holds.
  /// </summary>
  public class InfrastructureAdmin : InfrastructureCampBuilding
  {
    private static QProperties _PropertyListForType;
    private IInfrastructureAdminAdapter _Adapter;

    static InfrastructureAdmin()
    {
      _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Admin.QProperties.xml", typeof (PropertyName));
    }

    public InfrastructureAdmin(string DisplayName) : base(DisplayName, PropertyName.AdminSelected, _PropertyListForType)
    {
    }

    internal InfrastructureAdmin(string DisplayName, IInfrastructureAdminAdapter Adapter) : base(DisplayName, Adapter, PropertyName.AdminSelected, _PropertyListForType)
    {
      _Adapter = Adapter;
    }

    protected override bool Present
    {
      get { return _Adapter.ConstructionCampPresent; }
    }

    protected override QValue CampPersonnel
    {
      get { return _Adapter.ConstructionCampPersonnel; }
    }

    protected override void EnsureAdapter()
    {
      // Only the public constructor leaves _Adapter null. Filling it here lets Present and
      // CampPersonnel read from it.
      if (_Adapter == null)
      {
        _Adapter = new DefaultInfrastructureAdminAdapter();
      }
    }

    #region [Constant name strings]

    public static class PropertyName
    {
      public const string AdminSelected = "AdminSelected";
      /// <summary>
      /// Reuses the base class's personnel total name, so both refer to the same property.
      /// </summary>
      public const string PersonnelTotal = PersonnelTotalName;
    }

    #endregion
  }
}
