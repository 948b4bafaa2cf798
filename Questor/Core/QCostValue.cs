using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Specialized;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Encapsulates a cost value.
	/// </summary>
	[DebuggerDisplay( "Name: {_sName}, Display: {_sDisplayName}: CostValue {_oCostValue}" )]
	public sealed class QCostValue
	{
		#region Internal members

		/// <summary>
		/// Cost type.
		/// </summary>
		public enum QCostValueType
		{
			GroupTotal = 1,						// Group title and total
			UnitRateQuantity = 2,				// Unit rate, quantity and total
			Percent = 4,						// Percentage of...., percent, total
			CostOnly = 8,						// Cost value only
			CostOnlyInvisible = 16,				// Cost value only, does not appear in cost estimate, but appears in roll-up for sum of cost value, used to appear as a composite group
			CostOnlySubComponent = 32,			// Cost value only
			GroupTitle = 64,					// Group title
			UnitRateQuantityGroup = 128,		// Unit rate, quantity and total, with a blank space above - for spacing
			CostValue = 256,					// Cost value
			CapexPercentage = 512,
			QuantityAndCostOnlySubComponent = 1024,
			QuantityOnly = 2048,
			CostEngine = 65536
		};

		#endregion

		#region Private and Protected

		//used for cost file persistence
		private CostValueUserCommentDictionary _userComments = new CostValueUserCommentDictionary();

		//the cost line items for this item. maybe it is an item in a group of cost items
		private ListDictionary	_colLineItems;

		//the unit category of this value - will be null for any kind of ordinary cost value
		private QUnitCategory _quc;

		//the unit of this value
		private QUnit _qun;

		//the type of this cost value
		private QCostValueType _qctCostType;

		//the name of this cost item
		private string _sName;

		//the display name of this cost item
		private string _sDisplayName;

		//the cost of this item
		private object _oCostValue;

		//the unit rate for this item
		private double _dUnitRate;

		//to lock or unlock the unit rate
		private bool _bLockUnitRate;

		//the lock this item's total cost value so that its value cannot be changed, regardless of the sum of its parts
		private bool _bLockTotal;

		//the quantity for this item
		private double _dQuantity;

		//to lock or unlock the quantity
		private bool _bLockQuantity;

		//the productivity terrain factor for this item
		private double _dProductivityTerrainFactor = 1.0;

		//manhours per unit for this item
		private double _dManHoursPerUnit;

		//manhours for this item
		private double _dManHours;

		//the man-hour cost terrain factor for this item
		private double _dManHourCostTerrainFactor = 1.0;

		//to lock or unlock the man-hour cost terrain factor
		private bool _bLockManHourCostTerrainFactor;
		
		//the unit rate per man-hour
		private double _dUnitRatePerManHour;

		//to lock or unlock the productivity terrain factor
		private bool _bLockProductivityTerrainFactor;
		
		//to lock or unlock the man-hours per unit
		private bool _bLockManHoursPerUnit;
		
		//to lock or unlock the unit rate per man-hour
		private bool _bLockUnitRatePerManHour;

		//' indicates whether or not this value is the last item on a sub-cost sheet in a tree
		private bool _bLastSubSheetCostItem;
		
		//indicates whether or not this value has sub-cost-sheets
		private bool _bHasSubCostSheets;
		
		//excludes the value from the sub cost sheet in the tree structure
		private bool _bExcludeValueFromSubCostSheet;
		
		//data for persistence of the quantity unit of measure abbreviation		
		private string _sQuantityUnitOfMeasure = "";
		
		//used in on textbox on the cost value field
		private string _sQuantityUnitOfMeasureCategory;

		//this sets whether the value should be dispalyed - if false, its value should be ignored
		private bool _bTreatAsBoolean ;

		//indent level - a way to structure cost sheets
		private int _indentLevel;

		//a percentage value
		private double _dPercentage;

		//the cost key value to use in calculating a percentage
		private string _sPercentageOf;

		//cost component used in calc of 'capex-pc' cost type
		private double _dCapexCost;

		//lock the 'capex-pc' cost
		private bool _bLockCapexCost;
		
		//percentage component used in 'capex-pc' cost type calc
		private double _dCapexPercentage;

		//lock the 'capex-pc' percentage
		private bool _bLockCapexPercentage;

		//' indicates whether a new page should start in a cost sheet, straight after this item is printed
		private bool _PageBreak;

		// The number of decimal places to round the Quantity value to
		private int _roundToDP;

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger( typeof( QCostValue ) );

		#endregion //Private and Protected

		#region Public Properties

		/// <summary>
		/// Collection of CostValue Line Item 
		/// </summary>
		public System.Collections.Specialized.ListDictionary LineItems
		{
			get{ return _colLineItems; }
			set { _colLineItems = value; }
		}

		/// <summary>
		/// The Name of the Cost Value
		/// </summary>
		public string Name
		{
			get{ return _sName; }
			set { _sName = value; }
		}

		/// <summary>
		/// The Display Name of this CostValue
		/// </summary>
		public string DisplayName
		{
			get{ return _sDisplayName; }
			set { _sDisplayName = value; }
		}

		public bool PageBreak
		{
			get{ return _PageBreak; }
			set { _PageBreak = value; }
		}

		/// <summary>
		/// Sums child costs in insertion order, stopping before the first child named costValName;
		/// CostOnlyInvisible children are skipped. If no child has that name, every child is
		/// summed. Unless the total is locked, the sum also becomes this item's stored cost, so
		/// calling this overwrites the rolled-up total.
		/// </summary>
		public double SubOrdinateCostsUpTo( string costValName )
		{
			double val = 0.0;
			foreach ( QCostValue subQcost in _colLineItems.Values )
			{
				if (subQcost.Name == costValName) break;
				if (subQcost.Type != QCostValueType.CostOnlyInvisible) val += System.Convert.ToDouble( subQcost.CostValue );
			}
			if ( !_bLockTotal ) _oCostValue = val;
			return val;
		}


		/// <summary>
		/// Get the number of DP of the mass. This is added so that Mg can use 2 DP.
		/// </summary>
		public int UnitRateDecimalPlaces
		{
			// Two places only for the MassLarge category whose default unit is kilograms; every
			// other category, or no category at all, rounds the rate to whole numbers.
			get
			{
				if (_quc == null) return 0;
				// Using 2 DP in the mass value categories allows the total cost to be equal to the sum of the sub components
				if (_quc.ID != QUnitCategoryID.MassLarge) return 0;
				if (_quc.DefaultQUnit.ID != QUnitID.Mass_Kilograms) return 0;
				return 2;
			}
		}

		/// <summary>
		/// Cost Value - an object that depends on context
		///  Groups have object costs according to the sum of its component cost items
		///  Cost items have object costs according to their cost type
		/// </summary>
		public object CostValue
		{
			get
			{
				switch ( Type )
				{

					case QCostValueType.UnitRateQuantity:
						// Quantity is rounded to RoundToDP places and the rate to
						// UnitRateDecimalPlaces before multiplying, and the product is rounded
						// with -3. For example, a quantity of 12.345 at 0 d.p. becomes 12, times a
						// rate of 7 gives 84 before the final rounding. A locked total keeps its
						// stored value, so changing quantity or rate has no effect on it.
						if ( !_bLockTotal ) _oCostValue = Maths.Round( Maths.Round( _dQuantity, _roundToDP ) * Maths.Round( _dUnitRate, UnitRateDecimalPlaces ), -3 );
						break;

					case QCostValueType.CapexPercentage:
						
						// Recomputed on every read and ignores LockTotal, unlike the other
						// calculated types. Only the capex cost and percentage locks can hold this
						// value fixed. For example, a cost of 200000 at 15 percent gives 30000
						// before rounding.
						_oCostValue = Maths.Round( _dCapexCost * _dCapexPercentage / 100.0, -3 );
						break;

					case QCostValueType.UnitRateQuantityGroup:
						if ( !_bLockTotal ) _oCostValue = Maths.Round( Maths.Round( _dQuantity, _roundToDP ) * Maths.Round( _dUnitRate, UnitRateDecimalPlaces ), -3 );
						break;

					case QCostValueType.Percent:
						// Percent items are never recalculated here, so the stored value must be
						// set from outside through the setter or UpdateCostData.
						break;

					case QCostValueType.CostEngine:
						//do nothing
						break;

					default:
						// GroupTotal and the cost-only types roll up from their children only when
						// they have line items; a childless item returns whatever was last stored.
						// Reading CostValue on a group therefore recurses down the whole subtree.
						if ( _colLineItems.Count > 0 ) SumLineItems();
						break;
				}

				return _oCostValue;
			}
			set
			{
				// Writes are silently dropped while the total is locked, so unlock first when a
				// value must be forced in.
				if ( !_bLockTotal ) _oCostValue = value;
			}
		}

		/// <summary>
		/// Cost value type - what sort of cost item this is
		/// </summary>
		public QCostValueType Type
		{
			get
			{
				return _qctCostType;
			}
			set
			{
				_qctCostType = value;
			}
		}

		/// <summary>
		/// Percentage of - a key that is to be used in the calculation of the Percentage value
		/// </summary>
		public string PercentageOf
		{
			get
			{
				return _sPercentageOf;
			}
			set
			{
				_sPercentageOf = value;
			}
		}

		/// <summary>
		/// Percentage of some other cost value, as defined by the Percentage of key
		/// </summary>
		public double Percentage
		{
			get
			{
				return _dPercentage;
			}
			set
			{
				// This is gated by the quantity lock rather than a lock of its own, so
				// LockQuantity also freezes the percentage.
				if ( !_bLockQuantity ) _dPercentage = value;
			}
		}


		[XmlIgnore]
		public QUnit QuantityUnit
		{
			get
			{
				return _qun;
			}
		}

		public double Quantity
		{
			get
			{
				return _dQuantity;
			}
			set
			{
				if ( !_bLockQuantity ) _dQuantity = value;
			}
		}

		public double ProductivityTerrainFactor
		{
			get
			{
				return _dProductivityTerrainFactor;
			}
			set
			{
				if ( !_bLockProductivityTerrainFactor ) _dProductivityTerrainFactor = value;
			}
		}

		public double ManHoursPerUnit
		{
			get
			{
				return _dManHoursPerUnit;
			}
			set
			{
				if ( !_bLockManHoursPerUnit ) _dManHoursPerUnit = value;
			}
		}

		public double ManHours
		{
			get
			{
				return _dManHours;
			}
			set
			{
				// Man-hours has no lock, so this setter always applies.
				_dManHours = value;
			}
		}

		public double ManHourCostTerrainFactor
		{
			get
			{
				return _dManHourCostTerrainFactor;
			}
			set
			{
				if ( !_bLockManHourCostTerrainFactor ) _dManHourCostTerrainFactor = value;
			}
		}

		public double UnitRatePerManHour
		{
			get
			{
				return _dUnitRatePerManHour;
			}
			set
			{
				if ( !_bLockUnitRatePerManHour ) _dUnitRatePerManHour = value;
			}
		}

		//capex cost, used in calc of Capex-pc components
		public double CapexCost
		{
			get
			{
				return _dCapexCost;
			}
			set
			{
				if ( !_bLockCapexCost ) _dCapexCost = value;
			}
		}


		public double CapexPercentage
		{
			get
			{
				return _dCapexPercentage;
			}
			set
			{
				if ( !_bLockCapexPercentage ) _dCapexPercentage = value;
			}
		}

		/// <summary>
		/// This is used to show that this cost value has a special value, so the value of one of the unit lists is toggled
		/// to show that no snag, regulations, brown field, and so on, are to be considered for this value - 'no' currently means false.
		/// </summary>
		public bool TreatAsBoolean
		{
			get
			{
				return _bTreatAsBoolean;
			}
			set
			{
				_bTreatAsBoolean = value;
			}
		}

		/// <summary>
		/// Lock 'Quantity' so that it cannot be changed
		/// </summary>
		public bool LockQuantity
		{
			get
			{
				return _bLockQuantity;
			}
			set
			{
				_bLockQuantity = value;
			}
		}

		public bool LockProductivityTerrainFactor
		{
			get
			{
				return _bLockProductivityTerrainFactor;
			}
			set
			{
				_bLockProductivityTerrainFactor = value;
			}
		}

		public bool LockManHoursPerUnit
		{
			get
			{
				return _bLockManHoursPerUnit;
			}
			set
			{
				_bLockManHoursPerUnit = value;
			}
		}

		public bool LockManHourCostTerrainFactor
		{
			get
			{
				return _bLockManHourCostTerrainFactor;
			}
			set
			{
				_bLockManHourCostTerrainFactor = value;
			}
		}

		public bool LockUnitRatePerManHour
		{
			get
			{
				return _bLockUnitRatePerManHour;
			}
			set
			{
				_bLockUnitRatePerManHour = value;
			}
		}

		public bool LockCapexCost
		{
			get
			{
				return _bLockCapexCost;
			}
			set
			{
				_bLockCapexCost = value;
			}
		}

		public bool LockCapexPercentage
		{
			get
			{
				return _bLockCapexPercentage;
			}
			set
			{
				_bLockCapexPercentage = value;
			}
		}

		public bool LastSubSheetCostItem
		{
			get
			{
				return _bLastSubSheetCostItem;
			}
			set
			{
				_bLastSubSheetCostItem = value;
			}
		}

		public bool HasSubCostSheets
		{
			get
			{
				return _bHasSubCostSheets;
			}
			set
			{
				_bHasSubCostSheets = value;
			}
		}

		public bool ExcludeValueFromSubCostSheet
		{
			get
			{
				return _bExcludeValueFromSubCostSheet;
			}
			set
			{
				_bExcludeValueFromSubCostSheet = value;
			}
		}

		/// <summary>
		/// used for display and for persistence
		/// </summary>
		public string QuantityUnitOfMeasureCategory
		{
			get
			{
				return _sQuantityUnitOfMeasureCategory;
			}
			set
			{
				_sQuantityUnitOfMeasureCategory = value;
			}
		}

		/// <summary>
		/// If set, this value holds the whole value measured in a certain category - for example a sum of a pump power rating and a pipe diameter (though hardly likely)
		/// </summary>
		[XmlIgnore]
		public QUnitCategory QuantityUnitCategory
		{
			get{return _quc;}
			set{_quc = value;}
		}

		public QUnitCategoryID QuantityUnitCategoryID
		{
			// With no unit category, this reports Dimensionless rather than null.
			get{ return null != _quc ? _quc.ID : QUnitCategoryID.Dimensionless; }
			set
			{
				// Set the unit category for this value
				QUnitCategoryID qcid = value;
				// This replaces both the category and the current unit with the category's
				// default, discarding any earlier ChangeUnit.
				_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory( qcid );
				_qun = _quc.DefaultQUnit;
			}
		}

		public string QuantityUnitOfMeasure
		{
			get
			{ 
				// If there is a unit category, then return its units
				if ( null != _qun ) return ( (QUnitID.Dimensionless_Dimensionless == _qun.ID ) ? _sQuantityUnitOfMeasure : _qun.Abbr );
				return _sQuantityUnitOfMeasure;
			}
			
			set
			{
				_sQuantityUnitOfMeasure = value;
			} 
		}

		public double UnitRate
		{
			get
			{
				return _dUnitRate;
			}
			set
			{
				if ( !_bLockUnitRate ) _dUnitRate = value;
			}
		}

		public bool LockUnitRate
		{
			get
			{
				return _bLockUnitRate;
			}
			set
			{
				_bLockUnitRate = value;
			}
		}

		public bool LockTotal
		{
			get
			{
				return _bLockTotal;
			}
			set
			{
				_bLockTotal = value;
			}
		}

		public int IndentLevel
		{
			get
			{
				return _indentLevel;
			}
			set
			{
				_indentLevel = value;
			}
		}	
		
		public int RoundToDP
		{
			get { return _roundToDP ;}
			set { _roundToDP = value; }
		}
	
		/// <summary>
		/// True if this item or any descendant holds any lock. Recursion covers the whole subtree.
		/// </summary>
		public bool AnyLocked 
		{
			// " Lock - this cost value or any sub cost values
			get
			{
				if ( LineItemHasLockedValue () ) return true ;

				foreach ( QCostValue val in LineItems.Values  )
				{
					if ( val.AnyLocked ) return true ;
				}

				return false ;			

			}
		}

		/// <summary>
		/// User comments, used for cost file persistence
		/// </summary>
		public CostValueUserCommentDictionary UserComments
		{
			get { return _userComments; }
			set { _userComments = value; }
		}

		public bool LineItemHasLockedValue()
		{
			return LockQuantity || LockProductivityTerrainFactor || LockManHoursPerUnit || LockManHourCostTerrainFactor || LockUnitRatePerManHour || LockUnitRate || LockCapexCost || LockCapexPercentage || LockTotal;
		}

		/// <summary>
		/// Clears the quantity, man-hour, unit-rate and total locks here and in every descendant.
		/// The capex cost and capex percentage locks are left as they are.
		/// </summary>
		public void UnlockAll()
		{
			LockQuantity = false ;
			LockProductivityTerrainFactor = false ;
			LockManHoursPerUnit = false ;
			LockManHourCostTerrainFactor = false ;
			LockUnitRatePerManHour = false ;
			LockTotal = false ;
			LockUnitRate = false ;

			foreach( QCostValue val in LineItems.Values )
			{
				val.UnlockAll () ;
			}
		}

		#endregion //Public Properties

		#region Public Methods

		/// <summary>
		/// Initalise a cost value
		/// </summary>
		/// <param name="sName">name of cost value</param>
		/// <param name="sDisplayName">display name of the cost value</param>
		/// <param name="qctCostType">the type of cost value</param>
		public void Init( string sName, string sDisplayName, QCostValueType qctCostType )
		{
			_sName = sName;
			_sDisplayName = sDisplayName;
			_qctCostType = qctCostType;
		}
		
		public void Init( string sName, string sDisplayName, QCostValueType qctCostType, QUnitCategoryID qucid )
		{
			_sName = sName;
			_sDisplayName = sDisplayName;
			_qctCostType = qctCostType;
			// The unit comes from the category's default. Later quantities are taken to be in that
			// unit until ChangeUnit converts them.
			_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory( qucid );
			_qun = _quc.DefaultQUnit;
		}

		/// <summary>
		/// Add a child cost value to this cost value
		/// </summary>
		/// <param name="sName">name of cost value</param>
		/// <param name="sDisplayName">display name of cost value</param>
		/// <param name="qctCostType">cost value type</param>
		public QCostValue AddLineItem( string sName, string sDisplayName, QCostValueType qctCostType )
		{
			QCostValue qcost = new QCostValue();
			qcost.Init( sName, sDisplayName, qctCostType );
			// Children are keyed by name, so adding a second child with the same name throws.
			// ListDictionary keeps insertion order, and the roll-up and "up to" sums depend on
			// that order.
			_colLineItems.Add( sName, qcost );
			return qcost;
		}

		public QCostValue AddLineItem( string sName, string sDisplayName, QCostValueType qctCostType, QUnitCategoryID qucid )
		{
			QCostValue qcost = new QCostValue();
			qcost.Init( sName, sDisplayName, qctCostType, qucid );
			_colLineItems.Add( sName, qcost );
			return qcost;
		}

		public QCostValue AddLineItem( QCostValue costValue )
		{
			_colLineItems.Add( costValue.Name, costValue );
			return costValue;
		}

		/// <summary>
		/// Remove a child cost value
		/// </summary>
		/// <param name="sName">name of cost value to be removed</param>
		public void RemoveLineItem( string sName )
		{
			_colLineItems.Remove( sName );
		}

		/// <summary>
		/// Traverses a cost value, searching for a named cost value within, including those within line items
		/// </summary>
		public static QCostValue ReturnQCostValue( QCostValue qcval, string name )
		{
			QCostValue found = null;

			foreach ( QCostValue child in qcval.LineItems.Values )
			{
				if ( null != found ) break;
				if ( child.Name == name ) found = child;
				else
					found = ReturnQCostValue( child, name );
			}

			return found;
		}

		/// <summary>
		/// Traverses a cost value, searching for a named cost value within, including those within line items
		/// </summary>
		public QCostValue ReturnQCostValue( string name )
		{
			return ReturnQCostValue( this, name );
		}

		public double ToDoubleQuantity(QUnitID qunidDisplay)
		{
			// Converts from the current unit without changing the stored quantity. This needs a
			// unit category to have been set.
			return _quc.Convert(_qun.ID, qunidDisplay, _dQuantity);
		}

		public void SetQValToQCostValue( QCostValue qcval, string name, QValue qVal, ref double defaultValue, QUnitID defaultQUnitID )
		{
			QCostValue qcval1 = ReturnQCostValue( qcval, name );
			if ( null != qcval1 )
			{
				// A locked stored quantity wins: it is written into qVal and defaultValue is
				// overwritten in the caller's unit. Otherwise qVal takes defaultValue. When no
				// item has that name, neither is touched.
				if ( qcval1.LockQuantity )
				{
					qVal.Parse( qcval1.Quantity, qcval1.QuantityUnit.ID );
					defaultValue = qVal.ToDouble( defaultQUnitID );
				}
				else// Set to value dop
					qVal.Parse( defaultValue, defaultQUnitID );
			}
		}

		private void SumLineItems()
		{
			double dSum = 0.0;
			foreach ( QCostValue itemKey in _colLineItems.Values )
			{
				if ( itemKey.Type != QCostValueType.CostOnlyInvisible )
				{
					// Each child is rounded again before summing, so the total always equals the
					// sum of the displayed child values.
					dSum += Maths.Round( System.Convert.ToDouble( itemKey.CostValue ), -3 );
				}
			}
			if ( !_bLockTotal ) _oCostValue = dSum;
		}


		public void ChangeUnit( QUnitID qunidNew )
		{
			ConvertToUnit( qunidNew );
		}

		private void ConvertToUnit( QUnitID qunidDst )
		{
			// Convert this value.
			try
			{
				// Do the conversion.
				// Just using variables for clarity, and not to hide semantic errors.
				_dQuantity = _quc.Convert( _qun.ID, qunidDst, System.Convert.ToDouble( _dQuantity ) );

				// Set the unit to the new unit
				_qun = _quc.GetQUnit( qunidDst );
			}
			catch ( UnitsOfMeasureException err )
			{
				// Pass the QValueException out
				throw new QValueException( "Error converting QValue '" + _sName + "'.", err );
			}
		}

		/// <summary>
		/// Applies saved proxies keyed by name to this item and every descendant. An item with no
		/// entry keeps its current values.
		/// </summary>
		public void UpdateCosts( IDictionary costValues )
		{
			log.Debug("Updating CostValue name: "+Name);
			if (costValues == null) return;
			if ( costValues.Contains( Name ) )
			{
				log.Debug("Found");
				UpdateCostData( (QCostValueProxy) costValues[ Name ] );
			}
			//recurse Line Items
			foreach ( QCostValue val in LineItems.Values )
			{
				val.UpdateCosts( costValues );
			}
		}

		public void UpdateCostData( QCostValueProxy proxy )
		{
			switch ( Type )
			{
				case QCostValue.QCostValueType.UnitRateQuantity:
				case QCostValue.QCostValueType.UnitRateQuantityGroup:
				case QCostValue.QCostValueType.QuantityOnly:
					// Locks are cleared first so the setters below take effect, then restored from
					// the proxy. Reversing that order would drop any value that was locked when
					// the file was saved.
					LockQuantity = false;
					LockProductivityTerrainFactor = false;
					LockManHoursPerUnit = false;
					LockManHourCostTerrainFactor = false;
					LockUnitRatePerManHour = false;
					LockUnitRate = false;
					LockTotal = false;
					Quantity = proxy.Quantity;
					ProductivityTerrainFactor = proxy.ProductivityTerrainFactor;
					ManHoursPerUnit = proxy.ManHoursPerUnit;
					ManHours = proxy.ManHours;
					ManHourCostTerrainFactor = proxy.ManHourCostTerrainFactor;
					UnitRatePerManHour = proxy.UnitRatePerManHour;
					UnitRate = proxy.UnitRate;
					LockQuantity = proxy.LockedQuantity;
					LockProductivityTerrainFactor = proxy.LockedProductivityTerrainFactor;
					LockManHoursPerUnit = proxy.LockedManHoursPerUnit;
					LockManHourCostTerrainFactor = proxy.LockedManHourCostTerrainFactor;
					LockUnitRatePerManHour = proxy.LockedUnitRatePerManHour;
					LockUnitRate = proxy.LockedUnitRate;
					LockTotal = proxy.LockedTotalCost;
					// The display name is only taken when the proxy's name equals this item's
					// name.
					if ( proxy.DisplayName != null && Name == proxy.Name ) DisplayName = proxy.DisplayName;
					if ( proxy.QuantityUnitOfMeasure != null )
					{
						//this overwrites any changes to the Category in the template
						QuantityUnitOfMeasure = proxy.QuantityUnitOfMeasure;
					}
					break;
				case QCostValue.QCostValueType.CapexPercentage:
					LockCapexCost = false;
					LockCapexPercentage = false;
					CapexCost = proxy.CapexCost;
					CapexPercentage = proxy.CapexPc;

					LockCapexCost = proxy.LockedCapexCost;
					LockCapexPercentage = proxy.LockedCapexPc;

					//only for CapexPercentage cost values
					if ( proxy.DisplayName != null ) DisplayName = proxy.DisplayName;
					break;

				case QCostValue.QCostValueType.Percent:
					LockQuantity = false;
					LockUnitRate = false;
					LockTotal = false;
					Percentage = proxy.Percentage;
					// In this branch the saved cost is applied directly, because Percent items are
					// never recalculated.
					CostValue = proxy.Cost;
					LockQuantity = proxy.LockedQuantity;
					LockUnitRate = proxy.LockedUnitRate;
					LockTotal = proxy.LockedTotalCost;
					break;

				case QCostValue.QCostValueType.GroupTotal:
				case QCostValue.QCostValueType.CostOnly:
				case QCostValue.QCostValueType.CostOnlyInvisible:
				case QCostValue.QCostValueType.CostOnlySubComponent:
					LockTotal = false;
					CostValue = proxy.Cost;
					LockTotal = proxy.LockedTotalCost;
					break;
			}

			//set comments
			UserComments = proxy.UserComments;
		}

		#endregion

		//constructor
		public QCostValue()
		{
			_colLineItems = new System.Collections.Specialized.ListDictionary();
		}

		#region Reporting hack

		/// <summary>
		/// Used in reporting in lieu of a better mechanism to get at the costs.
		/// DO NOT CALL THIS IN NORMAL USAGE!
		/// </summary>
		/// <param name="lineItem">The line item name</param>
		/// <returns>The sum of the costs of all items with the name lineItem</returns>
		public double ExtractCost( string lineItem )
		{
			double cost = 0;
			// A direct child is matched exactly by key. The fallback search below ignores case and
			// looks into nested groups. A cost that was never assigned counts as zero.
			QCostValue subItem = LineItems[ lineItem ] as QCostValue;

			// Search for sub-sub LineItems
			if ( null == subItem )
			{
				subItem = ExtractSubCost( this, lineItem );
				if ( null != subItem ) cost = System.Convert.ToDouble( subItem.CostValue );
			}
			else cost = System.Convert.ToDouble( subItem.CostValue );

			// Return cost
			return cost;
		}

		private QCostValue ExtractSubCost( QCostValue qcv, string item )
		{
			// Search for items in sub-groups
			// ( items in sub groups are named as '<group name> - <item name>' with no quotes and no spaces
			QCostValue found = null;

			foreach ( QCostValue val in qcv.LineItems.Values )
			{
				// Found lets exit
				if ( null != found ) break;

				// Note case insensitive search
				if ( val.Name.ToLower() == item.ToLower() ) found = val;
				else
					// Recurse
					found = ExtractSubCost( val, item );
			}

			return found;
		}
		#endregion //Reporting Hack
	}
}
