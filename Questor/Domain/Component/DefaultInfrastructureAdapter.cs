/*
 * Supplies a fixed set of default infrastructure inputs through the IInfrastructureAdapter
 * interface. The constructor builds one QProperties set that holds each default as a typed value
 * with a unit category. Every property except Terrain and UnconnectedProductionFacilities looks up
 * its entry in that set by name. The boolean and integer properties convert the stored value, and
 * the rest return the stored QValue.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using DataAccessDB = RalnoTo.Questor.DataAccess.DB;

namespace RalnoTo.Questor.Domain.Component
{
	public class DefaultInfrastructureAdapter : IInfrastructureAdapter
	{
		/// <summary>
		/// Keyed by property name, so each name used in a getter must match a name created in the
		/// constructor.
		/// </summary>
		private QProperties _Defaults;

		public DefaultInfrastructureAdapter() 
		{
			_Defaults = new QProperties();
			// Boolean entries pass 0 as their unit category and are parsed directly from a bool.
			_Defaults.CreateProperty("MainProduct", QValueType.Boolean, 0).Parse(true);
			// Non-zero lengths are parsed with an explicit unit: elevation is 100 metres in the
			// medium-length category, and the distances below are 150 kilometres in the
			// long-length category.
			_Defaults.CreateProperty("Elevation", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(100.0, QUnitID.Length_Metres);
			_Defaults.CreateProperty("DistancePFToTF", QValueType.Real, QUnitCategoryID.LengthLong).Parse(150.0, QUnitID.Length_Kilometres);
			_Defaults.CreateProperty("DistancePFToWG", QValueType.Real, QUnitCategoryID.LengthLong).Parse(150.0, QUnitID.Length_Kilometres);
			_Defaults.CreateProperty("PowerFromGridRequired", QValueType.Boolean, 0).Parse(false);
			// Zero defaults are parsed without naming a unit.
			_Defaults.CreateProperty("LinesPF", QValueType.Real, QUnitCategoryID.LengthLong).Parse(0.0);
			_Defaults.CreateProperty("ProductionFacilityManhours", QValueType.Real, QUnitCategoryID.ManHours).Parse(0.0);
			_Defaults.CreateProperty("TerminalFacilityManhours", QValueType.Real, QUnitCategoryID.ManHours).Parse(0.0);			
			// Counts are stored as Real values and turned into ints by the ToInt call in their
			// getters.
			_Defaults.CreateProperty("NumberOfRegasificationFacilities", QValueType.Real, QUnitCategoryID.LengthLong).Parse(0.0);
			_Defaults.CreateProperty("DistributionOnlyRegasificationFacilities", QValueType.Real, QUnitCategoryID.LengthLong).Parse(0.0);
			_Defaults.CreateProperty("RegasificationFacilityManhours", QValueType.Real, QUnitCategoryID.ManHours).Parse(0.0);
			_Defaults.CreateProperty("WellManhours", QValueType.Real, QUnitCategoryID.ManHours).Parse(0.0);
			_Defaults.CreateProperty("RailExportRequired", QValueType.Boolean, 0).Parse(false);
		}

		public bool MainProduct 
		{ 
			get { return _Defaults["MainProduct"].ToBoolean(); } 
		}
		public TerrainType Terrain 
		{ 
			// Terrain is not held in the property set and is always Grassland.
			get { return TerrainType.Grassland; } 
		}
		public QValue Elevation 
		{ 
			get { return _Defaults["Elevation"]; } 
		}
		public QValue DistancePFToTF 
		{ 
			get { return _Defaults["DistancePFToTF"]; } 
		}
		public QValue DistancePFToWG
		{
			get { return _Defaults["DistancePFToTF"]; }
		}
		public QValue PowerFromGridRequired
		{
			get { return _Defaults["PowerFromGridRequired"]; }
		}
		public QValue LinesPF
		{
			get { return _Defaults["LinesPF"]; }
		}
		public int UnconnectedProductionFacilities
		{
			// Fixed at one and not read from the property set.
			get { return 1; }
		}
		public QValue ProductionFacilityManhours
		{
			get { return _Defaults["ProductionFacilityManhours"]; }
		}
		public QValue TerminalFacilityManhours
		{
			get { return _Defaults["TerminalFacilityManhours"]; }
		}
		public int NumberOfRegasificationFacilities
		{
			// Converts the stored Real default of 0.0 to an int.
			get { return _Defaults["NumberOfRegasificationFacilities"].ToInt(); }
		}
		public int DistributionOnlyRegasificationFacilities
		{
			get { return _Defaults["DistributionOnlyRegasificationFacilities"].ToInt(); }
		}
		public QValue RegasificationFacilityManhours
		{
			get { return _Defaults["RegasificationFacilityManhours"]; }
		}
		public QValue WellManhours
		{
			get { return _Defaults["WellManhours"]; }
		}
		public bool RailExportRequired
		{
			get { return _Defaults["RailExportRequired"].ToBoolean(); }
		}
	}
}
