/*
 * Creates onshore LNG liquefaction components and attaches an adapter that reads site conditions
 * from the project's field development profile on each access. Terrain, elevation and the monthly
 * ambient temperatures fall back to InshoreWater, 0 m and 0 °C when the profile value is null. The
 * situation is fixed to Liquefaction and the cooling water temperature to 0.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Factory
{
  class LngLiquefactionOnshoreFactory : ComponentFactory
  {
    #region Adapter Class
    private class LngLiquefactionOnshoreAdapter : ILngLiquefactionOnshoreAdapter
    {
      private QFieldDevProject _Project;
      private LngLiquefactionOnshore _LiquefactionOnshore;

      public LngLiquefactionOnshoreAdapter(QFieldDevProject Project, LngLiquefactionOnshore LiquefactionOnshore)
      {
        this._Project = Project;
        this._LiquefactionOnshore = LiquefactionOnshore;
      }

      public string Region { get { return this._Project.FieldDevProfile.Properties["Region"].ToString(); } }

      bool ILngLiquefactionOnshoreAdapter.MainProduct 
      { 
        get { return this._Project.FieldDevProfile.Properties["MainProduct"].ToBoolean(); } 
      }

      LngSituationType ILngLiquefactionOnshoreAdapter.LngLiquefactionSituation
      {
        get { return LngSituationType.Liquefaction; }
      }

      /// <summary>
      /// The stored integer is cast straight to TerrainType, and the cast does not check that the
      /// value is a defined member.
      /// </summary>
      TerrainType ILngLiquefactionOnshoreAdapter.Terrain
      {
        get { TerrainType terrain = TerrainType.InshoreWater;
              QValue terrainQ = this._Project.FieldDevProfile.Properties.Items("Terrain");
              if (!terrainQ.IsNull)
              {
                terrain = (TerrainType)terrainQ.ToInt();
              }
              return terrain; }
      }

      double ILngLiquefactionOnshoreAdapter.ElevationM
      {
        get { double elevation = 0.0;
              QValue elevationQ = this._Project.FieldDevProfile.Properties.Items("Elevation");
              if (!elevationQ.IsNull)
              {
                elevation = elevationQ.ToDouble(QUnitID.Length_Metres);
              }
              return  elevation; }
      }

      /// <summary>
      /// A null profile value gives 0 °C. Otherwise the value is converted to degrees Centigrade;
      /// the maximum temperature below follows the same rule.
      /// </summary>
      double ILngLiquefactionOnshoreAdapter.MinMonthlyAmbientTemperature_DegC
      {
        get { double temp = 0.0;
              QValue tempQ = this._Project.FieldDevProfile.Properties["MinMonthlyAmbientTemperature"];
              if (tempQ.IsNull)
              {
                temp = 0.0;
              }
              else
              {
                temp = tempQ.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
              }
              return temp; }
      }

      double ILngLiquefactionOnshoreAdapter.MaxMonthlyAmbientTemperature_DegC
      {
        get { double temp = 0.0;
              QValue tempQ = this._Project.FieldDevProfile.Properties["MaxMonthlyAmbientTemperature"];
              if (tempQ.IsNull)
              {
                temp = 0.0;
              }
              else
              {
                temp = tempQ.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
              }
              return temp; }
      }

      /// <summary>
      /// Always 0 °C, whatever the profile holds.
      /// </summary>
      double ILngLiquefactionOnshoreAdapter.CoolingWaterTemperature_DegC
      {
        get { return 0.0; }
      }
    }
    #endregion

    internal LngLiquefactionOnshoreFactory()
    {
    }

    #region Factory Overloads
    /// <summary>
    /// Both overloads build the component, attach a new adapter bound to it, and ignore
    /// componentSpecific. They differ only in whether the ID is supplied.
    /// </summary>
    public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
    {
      LngLiquefactionOnshore liquefactionOnshore = new LngLiquefactionOnshore(DisplayName);
      LngLiquefactionOnshoreAdapter componentAdapter = new LngLiquefactionOnshoreAdapter(Project, liquefactionOnshore);
      liquefactionOnshore.Adapter = componentAdapter;
      return liquefactionOnshore;
    }

    public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
    {
      LngLiquefactionOnshore liquefactionOnshore = new LngLiquefactionOnshore(DisplayName, ID);
      LngLiquefactionOnshoreAdapter componentAdapter = new LngLiquefactionOnshoreAdapter(Project, liquefactionOnshore);
      liquefactionOnshore.Adapter = componentAdapter;
      return liquefactionOnshore;
    }
    #endregion
  }
}
