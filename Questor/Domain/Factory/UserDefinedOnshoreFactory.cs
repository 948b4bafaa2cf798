/*
 * Builds user-defined onshore components and gives each one a currency-and-region adapter and a
 * decommissioning adapter. Both Create overloads construct the component and pass it to
 * SetUserDefinedDetails. That method sets the general adapter, runs the defaults step with the
 * project's production profile, and then attaches the decommissioning adapter. The adapters draw
 * on the onshore cost tables (JetDBReader.CostOnshore), the project's onshore decommissioning
 * defaults and the component's onshore cost database. Nothing is cached: each property reads
 * current data every time it is called.
 */
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Factory
{
	/// <summary>
	/// Concrete ComponentFactory whose Create overrides always return a UserDefinedOnshore
	/// instance.
	/// </summary>
	class UserDefinedOnshoreFactory : ComponentFactory
	{
		internal UserDefinedOnshoreFactory() { }

		/// <summary>
		/// The constructor that takes only a display name leaves the ID to the component; the rest
		/// of the setup is shared.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
		{
			UserDefinedOnshore comp = new UserDefinedOnshore(DisplayName);
			SetUserDefinedDetails(comp, Project, componentSpecific);
			return comp;
		}


		/// <summary>
		/// Used when the caller already has an ID to assign, for example when rebuilding a
		/// component that already exists.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
		{
			UserDefinedOnshore comp = new UserDefinedOnshore(DisplayName, ID);
			SetUserDefinedDetails(comp, Project, componentSpecific);
			return comp;
		}

		/// <summary>
		/// The order is adapter, then defaults, then decommissioning adapter. A null project throws
		/// at project.FieldDevProfile, which happens after the adapter has been assigned.
		/// </summary>
		private void SetUserDefinedDetails(UserDefinedOnshore udc, QFieldDevProject project, object componentSpecific)
		{
			// Adapter
			IUserDefinedOnshoreAdapter Adapter
				= new UserDefinedOnshoreAdapter(project);

			udc.Adapter = Adapter;

			// Passes the project's production profile along with the caller's componentSpecific
			// object unchanged.
			LoadComponentDefaults(udc, project.FieldDevProfile, componentSpecific);
			SetDecommAdapter(udc, project);
		}

		private void LoadComponentDefaults(UserDefinedOnshore UserDefinedOnshore, ProductionProfile profile, object componentSpecific)
		{
		}

		/// <summary>
		/// The adapter keeps the component reference, so the capex it reports tracks that
		/// component's current costs.
		/// </summary>
		private void SetDecommAdapter(UserDefinedOnshore userDefinedOnshore, QFieldDevProject Project)
		{
			UserDefinedOnshoreDecommAdapter DecommAdapter = new UserDefinedOnshoreDecommAdapter(Project, userDefinedOnshore);
			userDefinedOnshore.DecommAdapter = DecommAdapter;
		}


		/// <summary>
		/// Unlike the offshore adapter, this one also reports a region, taken from the project's
		/// field development profile. Its currency values come from the onshore cost tables.
		/// </summary>
		private class UserDefinedOnshoreAdapter : IUserDefinedOnshoreAdapter
		{
			private QFieldDevProject _project;

			public UserDefinedOnshoreAdapter(QFieldDevProject project)
			{
				_project = project;
			}

			public string Region
			{
				get 
				{
					// Looked up by the key "Region" and converted with ToString on every read. A
					// value changed in the profile shows up on the next access.
					return _project.FieldDevProfile.Properties["Region"].ToString();
				}
			}

			public string CurrencyAbbreviation
			{
				get
				{
					return JetDBReader.CostOnshore.GetCurrencySymbol();
				}
			}

			public string CurrencyName
			{
				get
				{
					return JetDBReader.CostOnshore.GetCurrencyName();
				}
			}

			public double CurrencyExchangeRate
			{
				get
				{
					// Currency conversion factor from the onshore cost tables' CSInfo.
					return JetDBReader.CostOnshore.CSInfo.CurrencyConversionFactor;
				}
			}
		}


		/// <summary>
		/// Matches each cost category in the component's root cost value with the value for the
		/// same key in the project's onshore decommissioning defaults. The keys are "Equipment",
		/// "Materials", "Prefabrication", "Fabrication", "Construction", "Installation", "HUC",
		/// "DesignProjMan", "InsCert" and "ContingTot".
		/// </summary>
		private class UserDefinedOnshoreDecommAdapter : ICompDecommValuesAdapter
		{
			private QFieldDevProject _project;
			private UserDefinedOnshore _UserDefinedOnshore;
			/// <summary>
			/// ONSHOREUSER, not USERDEFINED, is the row key here, so onshore components read their
			/// own rows in the onshore defaults table.
			/// </summary>
			private string ComponentTypeName = ComponentType.ONSHOREUSER.ToString();
			
			public UserDefinedOnshoreDecommAdapter(QFieldDevProject Project, UserDefinedOnshore UserDefinedOnshore)
			{
				this._project      = Project;
				this._UserDefinedOnshore = UserDefinedOnshore;
			}

			#region ICompDecommValuesAdapter Members
			/// <summary>
			/// Explicit interface members: callers must hold the adapter as an
			/// ICompDecommValuesAdapter to read them.
			/// </summary>
			bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
			{
				get { return _project.DecommissioningDefaultsOnshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
			}

			double ICompDecommValuesAdapter.CapexEquipment
			{
				// The cast requires UserDefinedOnshore to implement IQCostEngine; otherwise it
				// throws InvalidCastException on access.
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("Equipment"); }
			}

			double ICompDecommValuesAdapter.CapexMaterials
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("Materials"); }
			}

			double ICompDecommValuesAdapter.CapexPrefabrication
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("Prefabrication"); }
			}

			double ICompDecommValuesAdapter.CapexFabrication
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("Fabrication"); }
			}

			double ICompDecommValuesAdapter.CapexConstruction
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("Construction"); }
			}

			double ICompDecommValuesAdapter.CapexInstallation
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("Installation"); }
			}

			double ICompDecommValuesAdapter.CapexHookupAndCom
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("HUC"); }
			}

			double ICompDecommValuesAdapter.CapexDesignAndPm
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("DesignProjMan"); }
			}

			double ICompDecommValuesAdapter.CapexInsuranceAndCertification
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("InsCert"); }
			}

			double ICompDecommValuesAdapter.CapexContingency
			{
				get { return ((IQCostEngine)_UserDefinedOnshore).RootCostValue.ExtractCost("ContingTot"); }
			}

			double ICompDecommValuesAdapter.PercentageEquipment
			{
				// Percentages come from DecommissioningDefaultsOnshore, while the offshore factory
				// reads DecommissioningDefaultsOffshore.
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Equipment"); }
			}

			double ICompDecommValuesAdapter.PercentageMaterials
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Materials"); }
			}

			double ICompDecommValuesAdapter.PercentagePrefabrication
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Prefabrication"); }
			}

			double ICompDecommValuesAdapter.PercentageFabrication
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Fabrication"); }
			}

			double ICompDecommValuesAdapter.PercentageConstruction
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Construction"); }
			}

			double ICompDecommValuesAdapter.PercentageInstallation
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Installation"); }
			}

			double ICompDecommValuesAdapter.PercentageHookupAndCom
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "HUC"); }
			}

			double ICompDecommValuesAdapter.PercentageDesignAndPm
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "DesignProjMan"); }
			}

			double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "InsCert"); }
			}

			double ICompDecommValuesAdapter.PercentageContingency
			{
				get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "ContingTot"); }
			}

			double ICompDecommValuesAdapter.ScrapMaterialWeight_te
			{
				// Scrap weight in tonnes, computed by the component itself.
				get { return _UserDefinedOnshore.ScrapSteelWeightTe() ; }
			}
			
			bool ICompDecommValuesAdapter.IsMaterialScrapped
			{
				get { 
						// An exact comparison with 1: a stored 1 yields true, and any other
						// number, including 0.99, yields false.
						if (_project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Scrap") == 1)
						    return true;
					else
						return false;
				}
			}

			double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
			{
				// Per-tonne scrap rate from the component's onshore cost database. The offshore
				// factory reads its rate from a different item in a different database.
				get { return _UserDefinedOnshore.CostOnshoreDatabase.GetItem( DataItem.Tons_TotalMaterialScrapRate, QUnitID.Mass_Tonnes); }
			}


			#endregion
		}
	}
}
