using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
	/// <summary>
	/// Base class for turbine lookups; the location picks both the cost database and the table
	/// layout.
	/// </summary>
	public abstract class TurbineData
	{
		protected TurbineData(DevelopmentLocation location)
		{
			IsOffshore = location == DevelopmentLocation.Offshore;
		}

		protected TurbineData(bool isOffshore)
		{
			IsOffshore = isOffshore;
		}

		protected bool IsOffshore { get; }

		/// <summary>
		/// Onshore reads the onshore cost database, and offshore reads the general cost database.
		/// </summary>
		protected DBReader CostDatabase { get { return !IsOffshore ? JetDBReader.CostOnshore : JetDBReader.Cost; } }

		protected abstract DataItem Table { get; }

		/// <summary>
		/// Subclasses give column indices that match the selected table, and these change with the
		/// location.
		/// </summary>
		protected abstract int IdColumn { get; }

		protected abstract int NameColumn { get; }

		protected abstract int PowerColumn { get; }

		#region Public Methods

		public ListDictionary GetTurbineDriverList()
		{
			return CostDatabase.GetDictionaryList(Table, IdColumn, NameColumn, PowerColumn);
		}

		public QValueEnumOption[] GetTurbineEnumOptionsList()
		{
			ListDictionary dictionaryList = GetTurbineDriverList();
			List<QValueEnumOption> options = new List<QValueEnumOption>(dictionaryList.Count);
			foreach (System.Collections.DictionaryEntry e in dictionaryList)
			{
				// The keys are expected to be numeric strings; a key that is not a number makes
				// Int32.Parse throw.
				options.Add(new QValueEnumOption(Int32.Parse((String)e.Key), (String)e.Value));
			}
			return options.ToArray();
		}

		public void InitTurbineProperty(QValue property)
		{
			QValueEnumOptionList options = (property.EnumOptions);

			// Fills the options only if the list exists and is empty, so options already present
			// are not duplicated, and a null list is left as it is.
			if (options != null && options.Count == 0)
			{
				options.AddRange(GetTurbineEnumOptionsList());
			}
		}

		public double GetMaximumPower(QUnitID resultUnit)
		{
			// Reads the largest value in the power column.
			return CostDatabase.GetMaxFromTable<int>(Table, PowerColumn, PowerColumn, resultUnit);
		}

		public double GetPower(int turbineId, QUnitID resultUnit)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, PowerColumn, resultUnit);
		}

		public int SelectModel(double power, QUnitID powerUnit)
		{
			// Finds a model by power and casts the id column value to an int.
			return (int)CostDatabase.GetItemFromTable<int>(Table, power, PowerColumn, powerUnit, IdColumn, QUnitID.Dimensionless_Dimensionless);
		}

		#endregion
	}

	/// <summary>
	/// Generator drive lookup; onshore uses the fault tolerant table and its own columns.
	/// </summary>
	public class TurbineGeneratorDriveData : TurbineData
	{
		#region Constructors

		public TurbineGeneratorDriveData(DevelopmentLocation location) : base(location)
		{
		}

		public TurbineGeneratorDriveData(bool isOffshore) : base(isOffshore)
		{
		}

		#endregion

		#region IConcreteTurbineData

		protected override DataItem Table
		{
			// Table and column choices must switch on the same flag, or the ids would be read from
			// the wrong table.
			get { return !IsOffshore ? DataItem.TurbineGeneratorDriveFaultTolerant : DataItem.Name_TurbineGeneratorDrive; }
		}

		protected override int IdColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbine.ID : (int) TurbineGeneratorDrive.ID; }
		}

		protected override int NameColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbine.Name : (int) TurbineGeneratorDrive.Name; }
		}

		protected override int PowerColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbine.Power : (int) TurbineGeneratorDrive.Power; }
		}

		#endregion

		#region Proprietary methods

		/// <summary>Get the generator set area in generic/customer specific (non area system) units.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <param name="resultUnit">The unit of which the return value is expected.</param>
		/// <returns>The generator set area in the specified unit.</returns>
		public double GetGeneratorSetArea(int turbineId, QUnitID resultUnit)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, GeneratorSetAreaColumn, resultUnit);
		}

		/// <summary>Get the generator set cost in generic/customer specific (pseudo-)currency.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <returns>The generator set cost in the (pseudo accounting.)currency of the cost database.</returns>
		public double GetGeneratorSetCost(int turbineId)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, GeneratorSetCostColumn, QUnitID.Dimensionless_Dimensionless);
		}

		/// <summary>Get the generator set weight in generic/customer specific (non area system) units.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <param name="resultUnit">The unit of which the return value is expected.</param>
		/// <returns>The generator set weight in the specified unit.</returns>
		public double GetGeneratorSetWeight(int turbineId, QUnitID resultUnit)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, GeneratorSetWeightColumn, resultUnit);
		}

		#endregion

		#region Table Columns

		private int GeneratorSetAreaColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbine.GeneratorSetArea : (int) TurbineGeneratorDrive.GeneratorSetArea; }
		}

		private int GeneratorSetCostColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbine.GeneratorSetCost : (int) TurbineGeneratorDrive.GeneratorSetCost; }
		}

		private int GeneratorSetWeightColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbine.GeneratorSetWeight : (int) TurbineGeneratorDrive.GeneratorSetWeight; }
		}

		#endregion
	}

	/// <summary>
	/// Mechanical drive lookup, which also covers compressor set figures.
	/// </summary>
	public class TurbineMechanicalDriveData : TurbineData
	{
		#region Constructors

		public TurbineMechanicalDriveData(DevelopmentLocation location) : base(location)
		{
		}

		public TurbineMechanicalDriveData(bool isOffshore) : base(isOffshore)
		{
		}

		#endregion

		#region IConcreteTurbineData

		protected override DataItem Table
		{
			get { return !IsOffshore ? DataItem.TurbineMechanicalDriveFaultTolerant : DataItem.Name_TurbineMechanicalDrive; }
		}

		protected override int IdColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.ID : (int) TurbineMechanicalDrive.ID; }
		}

		protected override int NameColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.Name : (int) TurbineMechanicalDrive.Name; }
		}

		protected override int PowerColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.Power : (int) TurbineMechanicalDrive.Power; }
		}

		#endregion

		#region Public methods

		/// <summary>Get the turbine skid area in generic/customer specific (non area system) units.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <param name="resultUnit">The unit of which the return value is expected.</param>
		/// <returns>The turbine skid area in the specified unit.</returns>
		public double GetTurbineArea(int turbineId, QUnitID resultUnit)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, TurbineAreaColumn, resultUnit);
		}

		/// <summary>Get the turbine skid cost in generic/customer specific (pseudo-)currency.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <returns>The turbine skid cost in the (pseudo-)currency of the cost database.</returns>
		public double GetTurbineCost(int turbineId)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, TurbineCostColumn, QUnitID.Dimensionless_Dimensionless);
		}

		/// <summary>Get the turbine skid weight in generic/customer specific (non area system) units.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <param name="resultUnit">The unit of which the return value is expected.</param>
		/// <returns>The turbine skid weight in the specified unit.</returns>
		public double GetTurbineWeight(int turbineId, QUnitID resultUnit)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, TurbineWeightColumn, resultUnit);
		}

		/// <summary>Get the compressor set area in generic/customer specific (non area system) units.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <param name="resultUnit">The unit of which the return value is expected.</param>
		/// <returns>The compressor set area in the specified unit.</returns>
		public double GetCompressorSetArea(int turbineId, QUnitID resultUnit)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, CompressorSetAreaColumn, resultUnit);
		}

		/// <summary>Get the compressor set cost in generic/customer specific (pseudo-)currency.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <returns>The compressor set cost in the (pseudo-)currency of the cost database.</returns>
		public double GetCompressorSetCost(int turbineId)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, CompressorSetCostColumn, QUnitID.Dimensionless_Dimensionless);
		}

		/// <summary>Get the compressor set weight in generic/customer specific (non area system) units.</summary>
		/// <param name="turbineId">The ID of the selected turbine.</param>
		/// <param name="resultUnit">The unit of which the return value is expected.</param>
		/// <returns>The compressor set weight in the specified unit.</returns>
		public double GetCompressorSetWeight(int turbineId, QUnitID resultUnit)
		{
			return CostDatabase.GetItemFromTable<int>(Table, turbineId, IdColumn, QUnitID.Dimensionless_Dimensionless, CompressorSetWeightColumn, resultUnit);
		}

		#endregion

		#region Table Columns

		private int TurbineAreaColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.TurbineArea : (int) TurbineMechanicalDrive.TurbineArea; }
		}

		private int TurbineCostColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.TurbineCost : (int) TurbineMechanicalDrive.TurbineCost; }
		}

		private int TurbineWeightColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.TurbineWeight : (int) TurbineMechanicalDrive.TurbineWeight; }
		}

		private int CompressorSetAreaColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.CompressorSetArea : (int) TurbineMechanicalDrive.CompressorSetArea; }
		}

		private int CompressorSetCostColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.CompressorSetCost : (int) TurbineMechanicalDrive.CompressorSetCost; }
		}

		private int CompressorSetWeightColumn
		{
			get { return !IsOffshore ? (int) FaultTolerantTurbineMechanicalDrive.CompressorSetWeight : (int) TurbineMechanicalDrive.CompressorSetWeight; }
		}

		#endregion
	}
}
