/*
 * Calculates an owner's cost for a project as a share of its total capex, from either a percentage
 * or an entered cost in millions. Each instance works on its own clone of a property template
 * loaded once from an embedded XML resource. Every call to Calculate re-reads capex from the
 * project, applies the defaults to any unlocked values, and uses value locks to record which input
 * the user entered. Callers read the results through the read-only properties, or through
 * Recalculate, which returns the changed values.
 */
#region Using directives

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Specialized;
using System.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

#endregion

namespace RalnoTo.Questor.Domain.Component {
	public sealed class OwnersCost : IRecalculable, ICloneable {

		#region PropertyName

		public static class PropertyName {
			public const string OwnersCost = "OwnersCost";
			public const string OwnersCostMillions = "OwnersCostMillions";
			public const string OwnersCostPercentage = "OwnersCostPercentage";
			public const string OwnersCostEnabled = "OwnersCostEnabled";
			public const string CalculationMethod = "CalculationMethod";
			public const string TotalCapexCost = "TotalCapexCost";
			public const string TotalCapexCostMillions = "TotalCapexCostMillions";
		}
		#endregion

		#region Members
		private bool _defaultIsEnabled;
		private double _defaultPercentage = 10.0;
		/// <summary>
		/// Template shared by every instance, built once by the static constructor; instances clone
		/// it and must not change it.
		/// </summary>
		private static QProperties _PropertyListForType;
		private Project.QFieldDevProject _project;
		/// <summary>
		/// Divisor between currency values and their millions form, so a capex of 250,000,000 shows
		/// as 250.
		/// </summary>
		private const int _millionMultiplier = 1000000;
		#endregion

	    public enum CalculationMethod {
	        Percentage,
	        Cost
	    }

		#region Static Constructor

		/// <summary>
		/// Sets the template QProperties instance that is cloned for all instances of this type.
		/// </summary>
		static OwnersCost() {
			InitPropertiesType();
		}

		#endregion Static Constructor

		#region Constructor(s)

		/// <summary>
		/// Creates an instance of the OwnersCost class.
		/// </summary>
		/// <param name="project"></param>
		public OwnersCost( Project.QFieldDevProject project ) {
			
			_project = project;
			// Cloning gives each instance its own values and locks; the constructor then calls
			// Calculate, which reads the project's components, so the project must be non-null.
			Properties = _PropertyListForType.Clone() as QProperties;
			
			Calculate();
		}
		#endregion

		#region Methods

		public void Calculate() {
			QValue flagEnabled = Properties[ PropertyName.OwnersCostEnabled ];
			QValue calcMethod = Properties[ PropertyName.CalculationMethod ];
			QValue cost = Properties[ PropertyName.OwnersCost ];
			QValue percentage = Properties[ PropertyName.OwnersCostPercentage ];
			QValue capexCost = Properties[ PropertyName.TotalCapexCost ];
			QValue capexCostMillions = Properties[ PropertyName.TotalCapexCostMillions ];
			QValue costMillions = Properties[ PropertyName.OwnersCostMillions ];

			// The enabled flag and calculation method take the defaults on every run unless an
			// earlier edit has locked them.
			if ( !flagEnabled.IsLocked ) flagEnabled.Parse( _defaultIsEnabled );

			// Capex is refreshed on every run, so changes to the project's components reach the
			// cost without any other call.
			double totalCapexCost = GetTotalCapexCost();
			capexCost.Parse( totalCapexCost );
			capexCostMillions.Parse( totalCapexCost / _millionMultiplier );

			if ( !calcMethod.IsLocked ) calcMethod.Parse( (int)CalculationMethod.Percentage );

			// if the flag is disabled, reset all props and unlock them
			if ( flagEnabled.ToBoolean() == false ) {
				// unlock whether this value is calculated or user entered, since we are resetting these
				calcMethod.IsLocked = cost.IsLocked = percentage.IsLocked = costMillions.IsLocked = false;
				// Cost and cost in millions are zeroed, percentage goes back to the default, and
				// the method is unlocked, so it returns to Percentage on the next run.
				cost.Parse( 0.0 );
				costMillions.Parse( 0.0 );
				percentage.Parse( _defaultPercentage );
			} 
			else {
				if (calcMethod.ToInt() == (int)CalculationMethod.Percentage) {
					// A locked millions value left over from Cost mode is moved onto the
					// percentage; this run leaves the cost unchanged, and the next run computes it
					// from the kept percentage.
					if (costMillions.IsLocked) { /* this happens when switching calc methods */
						costMillions.IsLocked = false;
						percentage.IsLocked = true;
					} else {
						// An unlocked percentage is reset to the default before use, so cost = capex
						// * percentage / 100; with 10 % and capex 250,000,000 that gives 25,000,000,
						// or 25 in millions.
						double percentageValue = _defaultPercentage;
						if (!percentage.IsLocked) percentage.Parse(percentageValue);
						percentageValue = percentage.ToDouble();
						double calculatedCost = totalCapexCost * percentageValue / 100.0;
						cost.Parse(calculatedCost);
						costMillions.Parse(calculatedCost / _millionMultiplier);
					}
				}
				else {
					/* lock millions value since we are calculating percentage */
					costMillions.IsLocked = true; 
					// On a switch from Percentage mode the percentage lock is dropped and this run
					// recomputes nothing, so the previous cost stays until the next Calculate.
					if (percentage.IsLocked) { /* this happens when switching calc methods */
						percentage.IsLocked = false; 
					} else {
						double percentageValue = _defaultPercentage;
						if (costMillions.IsLocked) { /* this happens when user enters new cost value */
							// The entered millions value sets the cost, and the percentage is
							// derived from it: 30 millions on capex 200,000,000 gives cost
							// 30,000,000 and percentage 30,000,000 * 100 / 200,000,000 = 15.
							double calculatedCost = costMillions.ToDouble() * _millionMultiplier;
							cost.Parse(calculatedCost);
							percentageValue = (calculatedCost * 100) / totalCapexCost;
						}
						else { /* this happens when something changes capex value */
							double calculatedCost = totalCapexCost * percentageValue / 100.0;
							cost.Parse(calculatedCost);
							costMillions.Parse(calculatedCost / _millionMultiplier);
						}
						percentage.Parse(percentageValue);
					}
				}
			}

			// if anything is locked, the flag is locked
			if( calcMethod.IsLocked || costMillions.IsLocked || percentage.IsLocked ) {
				// Locking the flag stops the next run from overwriting the enabled state with the
				// default while the user's values are in effect.
				flagEnabled.IsLocked = true;
			}
		}

		/// <summary>
		/// Only stores the default and does not recalculate, so Calculate or Recalculate must run
		/// before the change shows.
		/// </summary>
		public void SetDefaultIsOwnersCostEnabled( bool enabled ) {
			_defaultIsEnabled = enabled;
		}

		/// <summary>
		/// Only stores the default; it takes effect on the next Calculate, and only where the
		/// percentage is unlocked or the feature is disabled.
		/// </summary>
		public void SetDefaultPercentage( double percentage ) {
			_defaultPercentage = percentage;
		}

		/// <summary>
		/// Keys are the two methods in enum order, Percentage then Cost, and each has an empty
		/// display text.
		/// </summary>
		public static ListDictionary UICalculationMethods() {
			return new ListDictionary {
				{ OwnersCost.CalculationMethod.Percentage, string.Empty },
				{ OwnersCost.CalculationMethod.Cost, string.Empty }
			};
		}
		#endregion Methods

		#region Properties

		public Project.QFieldDevProject Project {
			get { return _project; }
			set { 
				_project = value; 
				// Setting the project recomputes at once, because capex depends on its components.
				Calculate();
			}
		}

		public QProperties Properties { get; private set; }

		public bool IsEnabled {
			get {
				return Properties[ PropertyName.OwnersCostEnabled ].ToBoolean();
			}
		}

		public double Cost {
			get { 
				return Properties[ PropertyName.OwnersCost ].ToDouble();
			} 
		}
		
		public double CapexCost {
			get { 
				return Properties[ PropertyName.TotalCapexCost ].ToDouble();
			} 
		}

		public double Percentage {
			get { 
				double percentage = Properties[ PropertyName.OwnersCostPercentage ].ToDouble();
				// When the feature is disabled this reports 0 even though the stored percentage
				// holds the default.
				return IsEnabled ? percentage : 0.0;
			} 
		}

		public CalculationMethod CalcMethod {
			get { 
				return (CalculationMethod)Properties[ PropertyName.CalculationMethod ].ToInt();
			} 
		}

		#endregion Properties

		#region Interface Implementations

		#region IRecalculable Members

		public QValueList Recalculate(QValue ValueToRecalculate) {
			Calculate();

			// Capex values are left out of the returned list, while the five values that Calculate
			// can change are included.
			return new QValueList(new QValue[] {
				Properties["OwnersCost"],
				Properties["OwnersCostEnabled"],
				Properties["CalculationMethod"],
				Properties["OwnersCostPercentage"],
				Properties["OwnersCostMillions"]
			});
		}

		#endregion

		#region Clone Members

		public OwnersCost Clone() {
			// The constructor runs Calculate with default settings; the property clone, the value
			// copies, the copied locks and the copied defaults then overwrite that result, and
			// nothing recalculates afterwards.
			OwnersCost Result = new OwnersCost( _project );

			Result.Properties = Properties.Clone() as QProperties;

			foreach (QValue qv in Result.Properties) {
				qv.Assign(Properties[ qv.Name ]);
				qv.IsLocked = Properties[ qv.Name ].IsLocked;
			}
			Result._defaultIsEnabled = _defaultIsEnabled;
			Result._defaultPercentage = _defaultPercentage;

			return Result;
		}

		#endregion

		#region ICloneable Members

		object ICloneable.Clone() {
			return Clone();
		}

		#endregion
		#endregion

		#region Calculate Helpers

		private static void InitPropertiesType() {
			_PropertyListForType = new QProperties();
			// The resource name is the class's namespace followed by OwnersCost.QProperties.xml;
			// the template values are created from its QProperties root element.
			Stream XMLStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(OwnersCost).Namespace + ".OwnersCost.QProperties.xml");
			XmlDocument XmlDoc = new XmlDocument();
			XmlDoc.Load(XMLStream);
			XmlNode PropertyNodes = XmlDoc.SelectSingleNode("QProperties");
			_PropertyListForType.CreatePropertiesFromXML(PropertyNodes, typeof(PropertyName));
		}

		private double GetTotalCapexCost() {
			// Sums the root cost of each component that implements IQCostEngine and is not marked
			// GhostedCapex; with no such components the total is 0.
			return _project.Components.Where( s => !s.GhostedCapex ).OfType<IQCostEngine>().Sum( ce => (double)ce.RootCostValue.CostValue );
		}
		#endregion Calculate Helpers
	}

}
