/*
 * Works out the figures on a component's cost sheet by walking a tree of QCostValue lines from the
 * component's root and, for each line's type, calling the calculation delegate registered under
 * that line's name. User-locked quantities, unit rates, percentages and cost-only totals are
 * copied out of the tree before it is rebuilt and written back afterwards, and display names are
 * re-applied the same way. ResetQCostValues fixes that order: store locks, clear the index, make a
 * new root, run the caller's builder, index the lines, bind the component, restore locks.
 * CostComponent needs a bound component first, and every line it reaches needs a delegate in the
 * matching dictionary, or the lookup throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Offshore
{
	public class CostValueHandler
	{
		/// <summary>
		/// Returns a value for the line named in args, in the unit given by args.
		/// </summary>
		public delegate double CostCalculation(CostCalculationArgs args);

		/// <summary>
		/// A locked value with the unit category and user comment it had when stored;
		/// GetQuantityFromCostSheet reads Value as being in the category's default unit.
		/// </summary>
		struct CostValueData
		{
			public double Value;
			public QUnitCategory UnitCategory;
			public UserComment UserComment;
		}

		/// <summary>
		/// Display names are kept across resets: StoreLockedValues never clears this dictionary,
		/// and RestoreLockedValues applies it after the lock dictionaries.
		/// </summary>
		readonly Dictionary<string, string> _displayNames = new Dictionary<string, string>();
		/// <summary>
		/// Each lock dictionary is keyed by line name and holds one kind of lock; StoreLockedValues
		/// clears and refills all four together.
		/// </summary>
		readonly Dictionary<string, CostValueData> _lockedCostOnly = new Dictionary<string, CostValueData>();
		readonly Dictionary<string, CostValueData> _lockedPercentages = new Dictionary<string, CostValueData>();
		readonly Dictionary<string, CostValueData> _lockedQuantities = new Dictionary<string, CostValueData>();
		readonly Dictionary<string, CostValueData> _lockedUnitRates = new Dictionary<string, CostValueData>();

		/// <summary>
		/// Delegates are keyed by line name; Dictionary.Add throws on a repeated name, so call
		/// ClearCostCalculations before registering again.
		/// </summary>
		readonly Dictionary<string, CostCalculation> _costQuantityCalculations = new Dictionary<string, CostCalculation>();
		readonly Dictionary<string, CostCalculation> _costUnitRateCalculations = new Dictionary<string, CostCalculation>();
		readonly Dictionary<string, CostCalculation> _costPercentageCalculations = new Dictionary<string, CostCalculation>();
		readonly Dictionary<string, CostCalculation> _costOnlyCalculations = new Dictionary<string, CostCalculation>();

		QFieldDevComponent _component;
		QCostValue _rootCostValue;

		/// <summary>
		/// When true, GetUnitRate rounds every unit rate the delegates return.
		/// </summary>
		bool RoundUnitRates { get; }

		public CostValueHandler() : this(false)
		{
		}

		public CostValueHandler(bool roundUnitRates)
		{
			RoundUnitRates = roundUnitRates;
		}

		public void SetComponent(QFieldDevComponent component)
		{
			_component = component;
			// Throws InvalidCastException if the component does not implement IQCostEngine.
			_rootCostValue = ((IQCostEngine)component).RootCostValue;
		}

		public QCostValue InitialiseRootCostValue()
		{
			var costValue = new QCostValue();
			// A fresh root has no line items; lines are added later by the builder callback.
			costValue.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);
			return costValue;
		}

		public void ResetQCostValues(QFieldDevComponent component, Action createCostValues)
		{
			var engine = component as IQCostEngine;
			if (engine == null)
			{
				throw new ArgumentException("component must support IQCostEngine", "component");
			}

			// Locks must be read from the old tree before it is replaced; if no component is bound
			// yet this returns without clearing, so stored locks stay ready to restore.
			StoreLockedValues();

			// remove any existing QCostValues
			component.CostValueIndexedListClear();
			engine.RootCostValue = InitialiseRootCostValue();

			if (createCostValues != null)
			{
				createCostValues();
			}
			// The lines built by the shared structure cost sheet are indexed here, so GetCostValue finds them.
			IndexLineItems(component, engine.RootCostValue);

			// Rebinding after the rebuild points _rootCostValue at the new root, which
			// RestoreLockedValues searches by name.
			SetComponent(component);

			// Locks and display names whose line no longer exists in the new tree are skipped.
			RestoreLockedValues();
		}

		/// <summary>
		/// Depth-first, adding every descendant line but not the root itself.
		/// </summary>
		static void IndexLineItems(QFieldDevComponent component, QCostValue costValue)
		{
			foreach (QCostValue line in costValue.LineItems.Values)
			{
				component.CostValueIndexedListAdd(line);
				IndexLineItems(component, line);
			}
		}

		public void ClearCostCalculations()
		{
			_costQuantityCalculations.Clear();
			_costUnitRateCalculations.Clear();
			_costPercentageCalculations.Clear();
			_costOnlyCalculations.Clear();
		}

		public void AddCostQuantityCalculations(string costValueName, CostCalculation costCalculation)
		{
			_costQuantityCalculations.Add(costValueName, costCalculation);
		}

		public void AddCostUnitRateCalculations(string costValueName, CostCalculation costCalculation)
		{
			_costUnitRateCalculations.Add(costValueName, costCalculation);
		}

		public void AddCostPercentageCalculations(string costValueName, CostCalculation costCalculation)
		{
			_costPercentageCalculations.Add(costValueName, costCalculation);
		}

		public void AddCostOnlyCalculations(string costValueName, CostCalculation costCalculation)
		{
			_costOnlyCalculations.Add(costValueName, costCalculation);
		}

		/// <summary>
		/// Lines are costed in the root's LineItems order; Percent and CostOnlyInvisible lines read
		/// other lines' CostValue as it stands at that moment.
		/// </summary>
		public void CostComponent()
		{
			foreach (QCostValue qCostValue in _rootCostValue.LineItems.Values)
			{
				CostLineItem(qCostValue, _rootCostValue);
			}
		}

		void CostLineItem(QCostValue costValue, QCostValue parentCostValue)
		{
			// Arguments are built for every line, including group lines that never use them.
			var args = GetCostCalculationArguments(costValue);
			switch (costValue.Type)
			{
				case QCostValue.QCostValueType.GroupTotal:
					foreach (QCostValue qCostValue in costValue.LineItems.Values)
					{
						CostLineItem(qCostValue, costValue);
					}
					break;
				case QCostValue.QCostValueType.UnitRateQuantity:
					costValue.Quantity = GetQuantity(args);
					costValue.UnitRate = GetUnitRate(args);
					break;

				case QCostValue.QCostValueType.Percent:
					// A missing base line, or one with no CostValue yet, gives a base of 0, so the
					// line costs 0.
					var valueToChargePercentageAgainst = CalculatePercentageOfValue(costValue.PercentageOf);
					costValue.Percentage = GetCostPercentage(args);
					// Percentage is a whole-number percent: 5 on a base of 1,234,567 gives
					// 61,728.35 before Maths.Round with -3 digits.
					var value = Maths.Round((costValue.Percentage / 100.0) * valueToChargePercentageAgainst, -3);
					costValue.CostValue = value;
					break;
				case QCostValue.QCostValueType.CostOnly:
					costValue.CostValue = GetCostOnly(args);
					break;

				case QCostValue.QCostValueType.CostOnlySubComponent:
					// The sub-component is looked up by this line's name, and its root CostValue
					// must already hold its total.
					var subComponent = _component.SubProject.FindComponentByName(costValue.Name);
					// the quantity is calculated in the sub component
					costValue.CostValue = ((IQCostEngine)subComponent).RootCostValue.CostValue;
					break;
				case QCostValue.QCostValueType.CostOnlyInvisible:
					// The parent line works out this value from its subordinate lines up to the
					// one with this name.
					costValue.CostValue = parentCostValue.SubOrdinateCostsUpTo(costValue.Name);
					break;
				case QCostValue.QCostValueType.QuantityAndCostOnlySubComponent:
					CostQuantityAndCostOnlySubComponent(costValue);
					break;
				case QCostValue.QCostValueType.GroupTitle:
					// Nothing to do
					break;
				default:
					// Any type not listed throws, so a new QCostValueType needs a case here and in
					// StoreLockedValues.
					throw new ArgumentOutOfRangeException(costValue.Type.ToString(), "Unhandled cost value type in CostValueHandler.CostLineItem");
			}
		}

		static CostCalculationArgs GetCostCalculationArguments(QCostValue costValue)
		{
			if (costValue.QuantityUnit == null)
			{
				// A line with no quantity unit is calculated as dimensionless.
				return new CostCalculationArgs(QUnitID.Dimensionless_Dimensionless, costValue.Name);
			}
			return new CostCalculationArgs(costValue.QuantityUnit.ID, costValue.Name);
		}

		double GetQuantity(CostCalculationArgs args)
		{
			return _costQuantityCalculations[args.CostValueName](args);
		}

		double GetUnitRate(CostCalculationArgs args)
		{
			var temp = _costUnitRateCalculations[args.CostValueName](args);
			// A result of 9,999.4 takes the significant-figure branch; 10,000 and above go to
			// Maths.Round with -2 digits.
			if (RoundUnitRates)
			{
				if (temp < 10000)
				{
					return Maths.RoundSigFig(temp, 3);
				}
				return Maths.Round(temp, -2);
			}
			return temp;
		}

		double GetCostPercentage(CostCalculationArgs args)
		{
			return _costPercentageCalculations[args.CostValueName](args);
		}

		double GetCostOnly(CostCalculationArgs args)
		{
			return _costOnlyCalculations[args.CostValueName](args);
		}

		double CalculatePercentageOfValue(string percentageOfCostValueName)
		{
			// Looks up the base line by name from the root, so it can sit anywhere in the tree.
			var percentageOfValue =_rootCostValue.ReturnQCostValue(percentageOfCostValueName);
			if (percentageOfValue == null || percentageOfValue.CostValue == null)
			{
				return 0.0;
			}
			return (double)percentageOfValue.CostValue;
		}

		/// <summary>
		/// A locked quantity is converted from its category's default unit into unitId; otherwise
		/// the registered delegate is called with unitId. Locks are those captured by the last
		/// StoreLockedValues, not the current tree.
		/// </summary>
		public double GetQuantityFromCostSheet(string costValueName, QUnitID unitId)
		{
			// hold values
			if (_lockedQuantities.ContainsKey(costValueName))
			{
				var costValueData = _lockedQuantities[costValueName];
				var quantity = costValueData.Value;
				var unitCategory = costValueData.UnitCategory;
				var defaultUnit = unitCategory.DefaultQUnit;
				// unitId must belong to the locked line's unit category.
				var newUnit = unitCategory.GetQUnit(unitId);
				return defaultUnit.Convert(newUnit, quantity);
			}

			var args = new CostCalculationArgs(unitId, costValueName);
			return GetQuantity(args);
		}

		public void SetDisplayName(string costValueName, string displayName)
		{
			// The name must exist in the current tree; the name is applied now and also remembered
			// so it survives the next reset.
			_rootCostValue.ReturnQCostValue(costValueName).DisplayName = displayName;
			// Remove then Add overwrites an earlier display name for the same line.
			if (_displayNames.ContainsKey(costValueName))
			{
				_displayNames.Remove(costValueName);
			}
			_displayNames.Add(costValueName, displayName);
		}

		/// <summary>
		/// Default does nothing; a derived handler fills in QuantityAndCostOnlySubComponent lines,
		/// using Component.
		/// </summary>
		public virtual void CostQuantityAndCostOnlySubComponent(QCostValue costValue) { }

		protected QFieldDevComponent Component => _component;

		public void StoreLockedValues()
		{
			// Nothing is bound yet, so there is no tree to read locks from.
			if (_rootCostValue == null)
			{
				return;
			}

			_lockedCostOnly.Clear();
			_lockedPercentages.Clear();
			_lockedQuantities.Clear();
			_lockedUnitRates.Clear();
			StoreLockedValues(_rootCostValue); // recursive
		}




		/// <summary>
		/// Walks down through GroupTotal lines only; locked lines with the same name make
		/// Dictionary.Add throw.
		/// </summary>
		void StoreLockedValues(QCostValue costValue)
		{
			var name = costValue.Name;
			switch (costValue.Type)
			{
				case QCostValue.QCostValueType.GroupTotal:
					foreach (QCostValue qCostValue in costValue.LineItems.Values)
					{
						StoreLockedValues(qCostValue);
					}
					break;
				case QCostValue.QCostValueType.UnitRateQuantity:
					if (costValue.LockQuantity)
					{
						_lockedQuantities.Add(name, new CostValueData() { Value = costValue.Quantity, UnitCategory = costValue.QuantityUnitCategory, UserComment = costValue.UserComments[CostValueUserCommentColumn.Quantity] });
					}

					if (costValue.LockUnitRate)
					{
						_lockedUnitRates.Add(name, new CostValueData() { Value = costValue.UnitRate, UnitCategory = costValue.QuantityUnitCategory, UserComment = costValue.UserComments[CostValueUserCommentColumn.UnitRate] });
					}
					break;
				case QCostValue.QCostValueType.Percent:
					if (costValue.LockQuantity)
					{
						// Percent lines use the LockQuantity flag and the Quantity comment column
						// for their locked percentage.
						_lockedPercentages.Add(name, new CostValueData() { Value = costValue.Percentage, UnitCategory = costValue.QuantityUnitCategory, UserComment = costValue.UserComments[CostValueUserCommentColumn.Quantity] });
					}

					break;
				case QCostValue.QCostValueType.CostOnly:
					if (costValue.LockTotal)
					{
						// A line with LockTotal set needs a non-null CostValue, as the cast throws
						// otherwise.
						_lockedCostOnly.Add(name, new CostValueData() { Value = (double)costValue.CostValue, UnitCategory = costValue.QuantityUnitCategory, UserComment = costValue.UserComments[CostValueUserCommentColumn.CostOnly] });
					}

					break;
				// These types take their values from other lines or components and carry no lock
				// of their own.
				case QCostValue.QCostValueType.CostOnlySubComponent:
				case QCostValue.QCostValueType.CostOnlyInvisible:
				case QCostValue.QCostValueType.GroupTitle:
				case QCostValue.QCostValueType.QuantityAndCostOnlySubComponent:
					break;
				default:
					throw new ArgumentOutOfRangeException(costValue.Type.ToString(), "Unhandled cost value type in CostValueHandler.StoreLockedQCostValues()");
			}
		}

		/// <summary>
		/// Each restored value also sets its lock flag and puts back the stored user comment, so
		/// the next StoreLockedValues sees it as locked again.
		/// </summary>
		public void RestoreLockedValues()
		{
			foreach (var lockedCostValueKeyPair in _lockedCostOnly)
			{
				var costValue = _rootCostValue.ReturnQCostValue(lockedCostValueKeyPair.Key);
				if (costValue != null)
				{
					costValue.CostValue = lockedCostValueKeyPair.Value.Value;
					costValue.LockTotal = true;
					costValue.UserComments[CostValueUserCommentColumn.CostOnly] = lockedCostValueKeyPair.Value.UserComment;
				}
			}
			foreach (var lockedPercentageKeyPair in _lockedPercentages)
			{
				var costValue = _rootCostValue.ReturnQCostValue(lockedPercentageKeyPair.Key);
				if (costValue != null)
				{
					costValue.Percentage = lockedPercentageKeyPair.Value.Value;
					costValue.LockQuantity = true;
					costValue.UserComments[CostValueUserCommentColumn.Quantity] = lockedPercentageKeyPair.Value.UserComment;
				}
			}
			foreach (var lockedQuantityKeyPair in _lockedQuantities)
			{
				var costValue = _rootCostValue.ReturnQCostValue(lockedQuantityKeyPair.Key);
				if (costValue != null)
				{
					costValue.Quantity = lockedQuantityKeyPair.Value.Value;
					costValue.LockQuantity = true;
					costValue.UserComments[CostValueUserCommentColumn.Quantity] = lockedQuantityKeyPair.Value.UserComment;

				}
			}
			foreach (var lockedUnitRateKeyPair in _lockedUnitRates)
			{
				var costValue = _rootCostValue.ReturnQCostValue(lockedUnitRateKeyPair.Key);
				if (costValue != null)
				{
					costValue.UnitRate = lockedUnitRateKeyPair.Value.Value;
					costValue.LockUnitRate = true;
					costValue.UserComments[CostValueUserCommentColumn.UnitRate] = lockedUnitRateKeyPair.Value.UserComment;
				}
			}
			foreach (var displayKeyPair in _displayNames)
			{
				var costValue = _rootCostValue.ReturnQCostValue(displayKeyPair.Key);
				if (costValue != null)
				{
					costValue.DisplayName = displayKeyPair.Value;
				}
			}
		}
	}
}
