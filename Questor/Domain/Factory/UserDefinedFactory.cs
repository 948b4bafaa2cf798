/*
 * Builds user-defined offshore components and wires in the two adapters they read project data
 * through. Both Create overloads construct the component and pass it to SetUserDefinedDetails.
 * That method attaches a currency adapter, runs the defaults step with the project's production
 * profile, and then attaches a decommissioning adapter bound to both the project and the new
 * component. The nested adapters keep only references and compute every value when it is read, so
 * results follow later changes to the project, the cost tables or the component's costs.
 */
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Factory
{
	/// <summary>
	/// Concrete ComponentFactory whose Create overrides always return a UserDefined instance typed
	/// as QFieldDevComponent.
	/// </summary>
	class UserDefinedFactory : ComponentFactory
	{
		internal UserDefinedFactory() { }

		/// <summary>
		/// The component gets an identifier from its display-name-only constructor; all other setup
		/// is shared with the overload that takes an ID.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
		{
			UserDefined comp = new UserDefined(DisplayName);
			SetUserDefinedDetails(comp, Project, componentSpecific);
			return comp;
		}


		/// <summary>
		/// Same as the other overload, but the caller supplies the ID, for example when rebuilding
		/// a component that already has one.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
		{
			UserDefined comp = new UserDefined(DisplayName, ID);
			SetUserDefinedDetails(comp, Project, componentSpecific);
			return comp;
		}

		/// <summary>
		/// The currency adapter is assigned first, then defaults are loaded, then the
		/// decommissioning adapter is attached. Reading project.FieldDevProfile means a null
		/// project fails here, before the decommissioning adapter is set.
		/// </summary>
		private void SetUserDefinedDetails(UserDefined udc, QFieldDevProject project, object componentSpecific)
		{
			// Adapter
			IUserDefinedAdapter Adapter
				= new UserDefinedAdapter(project);

			udc.Adapter = Adapter;

			LoadComponentDefaults(udc, project.FieldDevProfile, componentSpecific);
			SetDecommAdapter(udc, project);
		}

		private void LoadComponentDefaults(UserDefined userDefined, ProductionProfile profile, object componentSpecific)
		{
		}

		/// <summary>
		/// The adapter holds the component itself, so its capex and scrap values come from that
		/// component's own cost data.
		/// </summary>
		private void SetDecommAdapter(UserDefined userDefined, QFieldDevProject Project)
		{
			UserDefinedDecommAdapter DecommAdapter = new UserDefinedDecommAdapter(Project, userDefined);
			userDefined.DecommAdapter = DecommAdapter;
		}


		/// <summary>
		/// Exposes currency details from the offshore cost tables held by the static
		/// JetDBReader.Cost. Each property performs a fresh lookup rather than returning a stored
		/// value.
		/// </summary>
		private class UserDefinedAdapter : IUserDefinedAdapter
		{
			private QFieldDevProject _project;

			public UserDefinedAdapter(QFieldDevProject project)
			{
				_project = project;
			}

			public string CurrencyAbbreviation
			{
				get
				{
					return JetDBReader.Cost.GetCurrencySymbol();
				}
			}

			public string CurrencyName
			{
				get
				{
					return JetDBReader.Cost.GetCurrencyName();
				}
			}

			public double CurrencyExchangeRate
			{
				get
				{
					// Conversion factor applied between currencies, read from the cost tables'
					// CSInfo.
					return JetDBReader.Cost.CSInfo.CurrencyConversionFactor;
				}
			}
		}


		/// <summary>
		/// Pairs each cost category with two values: the component's capex from its root cost
		/// value, and a defaults figure from the project's offshore decommissioning table. Both
		/// lookups use the same keys, such as "Equipment" or "HUC".
		/// </summary>
		private class UserDefinedDecommAdapter : ICompDecommValuesAdapter
		{
			private QFieldDevProject _project;
			private UserDefined _UserDefined;
			/// <summary>
			/// The enum member's name is the row key in the offshore decommissioning defaults, so
			/// every percentage and flag below is looked up for the USERDEFINED type.
			/// </summary>
			private string ComponentTypeName = ComponentType.USERDEFINED.ToString();
			
			public UserDefinedDecommAdapter(QFieldDevProject Project, UserDefined UserDefined)
			{
				this._project      = Project;
				this._UserDefined = UserDefined;
			}

			#region ICompDecommValuesAdapter Members
			/// <summary>
			/// Members are implemented explicitly, so they can be reached only through an
			/// ICompDecommValuesAdapter reference, not through the adapter class.
			/// </summary>
			bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
			{
				get { return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
			}

			double ICompDecommValuesAdapter.CapexEquipment
			{
				// The cast requires UserDefined to implement IQCostEngine; otherwise it throws
				// InvalidCastException when the property is read.
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("Equipment"); }
			}

			double ICompDecommValuesAdapter.CapexMaterials
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("Materials"); }
			}

			double ICompDecommValuesAdapter.CapexPrefabrication
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("Prefabrication"); }
			}

			double ICompDecommValuesAdapter.CapexFabrication
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("Fabrication"); }
			}

			double ICompDecommValuesAdapter.CapexConstruction
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("Construction"); }
			}

			double ICompDecommValuesAdapter.CapexInstallation
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("Installation"); }
			}

			double ICompDecommValuesAdapter.CapexHookupAndCom
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("HUC"); }
			}

			double ICompDecommValuesAdapter.CapexDesignAndPm
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("DesignProjMan"); }
			}

			double ICompDecommValuesAdapter.CapexInsuranceAndCertification
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("InsCert"); }
			}

			double ICompDecommValuesAdapter.CapexContingency
			{
				get { return ((IQCostEngine)_UserDefined).RootCostValue.ExtractCost("ContingTot"); }
			}

			double ICompDecommValuesAdapter.PercentageEquipment
			{
				// Returns the raw stored number for this category, with no scaling or range check
				// applied here.
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment"); }
			}

			double ICompDecommValuesAdapter.PercentageMaterials
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials"); }
			}

			double ICompDecommValuesAdapter.PercentagePrefabrication
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication"); }
			}

			double ICompDecommValuesAdapter.PercentageFabrication
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication"); }
			}

			double ICompDecommValuesAdapter.PercentageConstruction
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction"); }
			}

			double ICompDecommValuesAdapter.PercentageInstallation
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation"); }
			}

			double ICompDecommValuesAdapter.PercentageHookupAndCom
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC"); }
			}

			double ICompDecommValuesAdapter.PercentageDesignAndPm
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan"); }
			}

			double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert"); }
			}

			double ICompDecommValuesAdapter.PercentageContingency
			{
				get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot"); }
			}

			double ICompDecommValuesAdapter.ScrapMaterialWeight_te
			{
				// Delegates to the component's own scrap steel weight, in tonnes.
				get { return _UserDefined.ScrapSteelWeightTe() ; }
			}
			
			bool ICompDecommValuesAdapter.IsMaterialScrapped
			{
				get { 
						// Only a stored value of exactly 1 counts as scrapped. Values such as 0, 2
						// or 0.5 all return false.
						if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1)
						    return true;
					else
						return false;
				}
			}

			double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
			{
				// Read from the component's CostDatabase with tonnes as the unit, so the rate is
				// per tonne.
				get { return _UserDefined.CostDatabase.GetItem( DataItem.TransportationCost_ConstantPerMass, QUnitID.Mass_Tonnes); }
			}


			#endregion
		}
	}
}
