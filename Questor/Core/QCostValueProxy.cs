/*
 * Carries one cost value's figures, lock flags and user comments between a QCostValue and its
 * saved XML form. When a live QCostValue is wrapped, each getter reads straight from it, so saving
 * captures its current state. When built with no argument, the getters return whatever the setters
 * stored during loading. Setters only fill the proxy's own fields and never write into a wrapped
 * value. A loaded proxy is applied later by QCostValue.UpdateCostData. That method clears the
 * target's locks, copies these values in and then restores the locks from the Locked properties,
 * because the target's setters ignore writes while locked.
 */
using System;
using RalnoTo.Common.Persistence;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Questor.Core
{
	//Persistence Helper for QCostValue
	//More performant to just make this a big Persistence type
	[XmlDefault(Ignore=true)]
	public class QCostValueProxy : IPersistable
	{
		/// <summary>
		/// Format tag stamped by both constructors; loading may replace it through the Version
		/// setter.
		/// </summary>
		private const string VERSION="1.1";
		/// <summary>
		/// Wrapped cost value. It is null for a proxy being filled from storage, which switches
		/// every getter to the backing fields below.
		/// </summary>
		private QCostValue _qcvalue;
		private string _version;
		private string _Name;
		private string _displayName;
		private string _quantityUnitOfMeasure;
		private double _cost;
		private double _unitRate;
		private double _quantity;
		private double _percentage;
		private double _productivityTerrainFactor;
		private double _manHoursPerUnit;
		private double _manHours;
		private double _manHourCostTerrainFactor;
		private double _unitRatePerManHour;

		//capex
		private double _CapexCost = 0;
		private double _CapexPc = 0;
				
		private int _unit;
		private bool _lockedQuantity;
		private bool _lockedProductivityTerrainFactor;
		private bool _lockedManHoursPerUnit;
		private bool _lockedManHourCostTerrainFactor;
		private bool _lockedUnitRatePerManHour;
		private bool _lockedUnitRate;

		//capex
		private bool _lockedCapexCost = false;
		private bool _lockedCapexPc = false;

		/// <summary>
		/// At the moment it is defined that a locked total means that both unit and quantity are locked (so all the child components are locked too and hence the managers
		/// will lock the elimination of scope factors on any of its children).
		/// </summary>
		private bool _lockedTotal;
		private CostValueUserCommentDictionary _userComments;

		#region Constructors

		/// <summary>
		/// Loading path: with no wrapped value, all getters fall back to the fields assigned during
		/// loading.
		/// </summary>
		public QCostValueProxy()
		{
			_version = VERSION;
		}

		/// <summary>
		/// Saving path: values are read from qcvalue at the moment each getter runs, not copied
		/// here.
		/// </summary>
		public QCostValueProxy(QCostValue qcvalue)
		{
			_version = VERSION;
			_qcvalue = qcvalue;
		}

		#endregion

		#region Properties

		public string Version
		{
			get {return _version;}
			set{_version = value;}
		}

		/// <summary>
		/// Unlike the other properties, Name always comes from _Name even when a value is wrapped,
		/// so a saving proxy carries a name only if one is assigned.
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		[XmlElement("Unit")]
		public int Unit
		{
			get
			{
				// A wrapped value with no quantity unit, such as one set up by the Init overload
				// without a unit category, saves 0.
				if (_qcvalue == null) return _unit;
				if (_qcvalue.QuantityUnit != null) return (int)_qcvalue.QuantityUnit.ID;
				return 0;
			}
			set { _unit = value; }
		}

		[XmlElement("Cost")]
		public double Cost
		{
			get 
			{
				if (_qcvalue == null) return _cost;
				// Reading CostValue makes the wrapped value recompute its total for its type. The
				// unboxing cast needs the stored object to be a boxed double, and a null total
				// saves as 0.
				if (_qcvalue.CostValue != null) return (double)_qcvalue.CostValue;
				return 0;
			}
			set {_cost = value;}
		}

		[XmlElement("UnitRate")]
		public double UnitRate
		{
			get 
			{
				if (_qcvalue == null) return _unitRate;
				return (double)_qcvalue.UnitRate;
			}
			set{_unitRate = value;}
		}

		[XmlElement("CapexCost")]
		public double CapexCost
		{
			get 
			{
				if (_qcvalue == null) return _CapexCost;
				return (double)_qcvalue.CapexCost;
			}
			set{_CapexCost = value;}
		}

		/// <summary>
		/// UpdateCostData reads CapexPc only for CapexPercentage-type values.
		/// </summary>
		[XmlElement("CapexPc")]
		public double CapexPc
		{
			get 
			{
				if (_qcvalue == null) return _CapexPc;
				return (double)_qcvalue.CapexPercentage;
			}
			set{_CapexPc = value;}
		}

		[XmlElement("Quantity")]
		public double Quantity
		{
			get
			{
				if (_qcvalue == null) return _quantity;
				return (double)_qcvalue.Quantity;
			}
			set{_quantity = value;}
		}

		/// <summary>
		/// On load this is applied only to Percent-type values, and the cost value's Percentage
		/// setter is gated by its quantity lock.
		/// </summary>
		[XmlElement("Percentage")]
		public double Percentage
		{
			get
			{
				if (_qcvalue == null) return _percentage;
				return (double)_qcvalue.Percentage;
			}
			set{_percentage = value;}
		}

		[XmlElement("DisplayName")]
		public string DisplayName
		{
			get
			{
				if (_qcvalue == null) return _displayName;
				return _qcvalue.DisplayName;
			}
			set{_displayName = value;}
		}

		[XmlElement("ProductivityTerrainFactor")]
		public double ProductivityTerrainFactor
		{
			get
			{
				if (_qcvalue == null) return _productivityTerrainFactor;
				return (double)_qcvalue.ProductivityTerrainFactor;
			}
			set{_productivityTerrainFactor = value;}
		}

		[XmlElement("ManHoursPerUnit")]
		public double ManHoursPerUnit
		{
			get
			{
				if (_qcvalue == null) return _manHoursPerUnit;
				return (double)_qcvalue.ManHoursPerUnit;
			}
			set{_manHoursPerUnit = value;}
		}

		[XmlElement("ManHours")]
		public double ManHours
		{
			get
			{
				if (_qcvalue == null) return _manHours;
				return (double)_qcvalue.ManHours;
			}
			set{_manHours = value;}
		}

		[XmlElement("ManHourCostTerrainFactor")]
		public double ManHourCostTerrainFactor
		{
			get
			{
				if (_qcvalue == null) return _manHourCostTerrainFactor;
				return (double)_qcvalue.ManHourCostTerrainFactor;
			}
			set{_manHourCostTerrainFactor = value;}
		}

		[XmlElement("UnitRatePerManHour")]
		public double UnitRatePerManHour
		{
			get
			{
				if (_qcvalue == null) return _unitRatePerManHour;
				return (double)_qcvalue.UnitRatePerManHour;
			}
			set { _unitRatePerManHour = value; }
		}

		[XmlElement("QuantityUnitOfMeasure")]
		public string QuantityUnitOfMeasure
		{
			get
			{
				if (_qcvalue == null) return _quantityUnitOfMeasure;
				// The wrapped value returns its unit's abbreviation, except for a dimensionless
				// unit, where its stored free-text unit is returned instead.
				return _qcvalue.QuantityUnitOfMeasure;
			}
			set { _quantityUnitOfMeasure = value; }
		}

		/// <summary>
		/// The Locked flags are applied after the values on load, so a flag saved as true still
		/// lets its value be restored.
		/// </summary>
		[XmlElement("LockedQuantity")]
		public bool LockedQuantity
		{
			get
			{
				if (_qcvalue == null) return _lockedQuantity;
				return _qcvalue.LockQuantity;
			}
			set{_lockedQuantity = value;}
		}
		
		[XmlElement("LockedProductivityTerrainFactor")]
		public bool LockedProductivityTerrainFactor
		{
			get
			{
				if (_qcvalue == null) return _lockedProductivityTerrainFactor;
				return _qcvalue.LockProductivityTerrainFactor;
			}
			set{_lockedProductivityTerrainFactor = value;}
		}

		[XmlElement("LockedManHoursPerUnit")]
		public bool LockedManHoursPerUnit
		{
			get
			{
				if (_qcvalue == null) return _lockedManHoursPerUnit;
				return _qcvalue.LockManHoursPerUnit;
			}
			set{_lockedManHoursPerUnit = value;}
		}

		[XmlElement("LockedManHourCostTerrainFactor")]
		public bool LockedManHourCostTerrainFactor
		{
			get
			{
				if (_qcvalue == null) return _lockedManHourCostTerrainFactor;
				return _qcvalue.LockManHourCostTerrainFactor;
			}
			set{_lockedManHourCostTerrainFactor = value;}
		}

		[XmlElement("LockedUnitRatePerManHour")]
		public bool LockedUnitRatePerManHour
		{
			get
			{
				if (_qcvalue == null) return _lockedUnitRatePerManHour;
				return _qcvalue.LockUnitRatePerManHour;
			}
			set{_lockedUnitRatePerManHour = value;}
		}

		[XmlElement("LockedUnitRate")]
		public bool LockedUnitRate
		{
			get
			{
				if (_qcvalue == null) return _lockedUnitRate;
				return _qcvalue.LockUnitRate;
			}
			set{_lockedUnitRate = value;}
		}

		[XmlElement("LockedCapexCost")]
		public bool LockedCapexCost
		{
			get
			{
				if (_qcvalue == null) return _lockedCapexCost;
				return _qcvalue.LockCapexCost;
			}
			set{_lockedCapexCost = value;}
		}

		[XmlElement("LockedCapexPc")]
		public bool LockedCapexPc
		{
			get
			{
				if (_qcvalue == null) return _lockedCapexPc;
				return _qcvalue.LockCapexPercentage;
			}
			set{_lockedCapexPc = value;}
		}

		[XmlElement("LockedTotalCost")]
		public bool LockedTotalCost
		{
			get
			{
				if (_qcvalue == null) return _lockedTotal;
				return _qcvalue.LockTotal;
			}
			set{_lockedTotal = value;}
		}

		[XmlElement("UserComment")]
		public CostValueUserCommentDictionary UserComments
		{
			get
			{
				// A loaded proxy without comments hands back a new empty dictionary, so
				// UpdateCostData never assigns null comments from an unwrapped proxy.
				if (_qcvalue == null)
				{
					if (_userComments == null)
						_userComments = new CostValueUserCommentDictionary();
					return _userComments;
				}
				return _qcvalue.UserComments;
			}
			set{_userComments = value;}
		}


		#endregion
	}
}
