/*
 * Builds barge components and attaches two adapters to each one: one exposes water depth and
 * figures from a linked topside, and the other supplies decommissioning cost inputs. Both Create
 * overloads follow the same order: main adapter and specific type first, then the decommissioning
 * adapter. They differ only in whether an identifier is passed to the barge constructor. The
 * adapters keep references to the project and the barge and compute values in their getters, so
 * each property read queries the project or barge as it is at that moment.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
	/// <summary>
	/// This class is responsible for creating barge components
	/// </summary>
	
	internal class BargeFactory : ComponentFactory
	{
		
		internal BargeFactory()
		{
			
		}
		
		/// <summary>
		/// Creates a barge without passing an identifier; ComponentCreator sets the component type
		/// and project hooks on the result after this returns.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
		{			
			var barge = new Component.Barge(DisplayName);
			
			SetBargeDetails(barge, Project, componentSpecific);
			SetDecommAdapter(barge, Project);

			return barge;
		}

		/// <summary>
		/// Same steps as the overload above, but the caller's ID goes to the barge constructor;
		/// ComponentCreator checks that the ID parses as a GUID before calling this.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
		{
			var barge = new Component.Barge(DisplayName, ID);

			SetBargeDetails(barge, Project, componentSpecific);
			SetDecommAdapter(barge, Project);

			return barge;
		}

		private void SetBargeDetails(Barge barge, QFieldDevProject Project, object componentSpecific)
		{
			SetBargeAdapter(barge, Project);
			SetBargeType(barge, componentSpecific);
		}

		private void SetBargeAdapter(Barge barge, QFieldDevProject Project)
		{
			// The adapter holds the project and barge objects themselves, so its properties follow
			// later changes to either.
			var adapter = new BargeAdapter(Project, barge);

			barge.Adapter = adapter;
		}
		
		private void SetBargeType(Barge barge, object componentSpecific)
		{
			barge.SpecificType = SpecificType.Barge;
		}

		private void SetDecommAdapter(Barge barge, QFieldDevProject Project)
		{
			var decommAdapter = new BargeDecommAdapter(Project, barge);
			barge.DecommAdapter = decommAdapter;
		}

		//This class adapts over from the  "Component.Barge"
		private class BargeAdapter : IBargeAdapter, ICompAdapter
		{
			private QFieldDevProject _project;
			private Component.Barge _barge;
			
			public BargeAdapter(QFieldDevProject Project, Component.Barge barge)
			{
				this._project = Project;
				this._barge = barge;
			}

			#region IBargeAdapter Implementation

			/// <summary>
			/// Explicit interface members are reachable only through an IBargeAdapter reference.
			/// This one reads the project's WaterDepth property, converted to metres, on every
			/// access.
			/// </summary>
			double IBargeAdapter.WaterDepth_m
			{
				get { return _project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres); }
			}
			
			/// <summary>
			/// Resolves the barge's superstructure on every read and yields null when there is
			/// none, or when it does not implement IComponentSuperstructure, because the as-cast
			/// returns null instead of throwing.
			/// </summary>
			private IComponentSuperstructure LinkedTopside
			{
				get
				{
					IComponentSuperstructure tlp = null;
					
					QFieldDevComponent superStructure = _barge.GetSuperStructure();
					
					if (superStructure != null)
					{
						tlp = superStructure as IComponentSuperstructure;
					}

					return tlp;
				}
			}
			
			bool IBargeAdapter.HasLinkedTopsides
			{
				get 
				{
					return LinkedTopside == null ? false : true;
				}
			}

			double IBargeAdapter.OilProductionRate_bpd
			{
				get
				{
					// LinkedTopside is evaluated twice here, so the superstructure lookup runs
					// again to get the value; with no linked topside the rate is 0 rather than an
					// error.
					return LinkedTopside == null ? 0 : LinkedTopside.OilExportCapacityBblPerDay();
				}
			}
			
			double IBargeAdapter.TopsidesOperatingWeightTe
			{
				get
				{
					// Same pattern as the oil rate: 0 when no suitable superstructure is linked.
					return LinkedTopside == null ? 0 : LinkedTopside.OperatingWeightTe();
				}
			}

			#endregion		

		}
		
		//This class adapts over from the  "Component.Barge" for work on Decommissioning
		private class BargeDecommAdapter : ICompDecommValuesAdapter
		{
			private QFieldDevProject _project;
			private Component.Barge _Barge;
			/// <summary>
			/// Enum ToString gives the member name, BARGE, which keys every lookup in the offshore
			/// decommissioning defaults below.
			/// </summary>
			private string ComponentTypeName = ComponentType.BARGE.ToString();
			
			public BargeDecommAdapter(QFieldDevProject Project, Component.Barge Barge)
			{
				this._project = Project;
				this._Barge = Barge;
			}
			
			#region ICompDecommValuesAdapter Members

			bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
			{
				get { return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
			}
			
			double ICompDecommValuesAdapter.CapexEquipment
			{
				// Each Capex property casts the barge to IQCostEngine and pulls one category from
				// its root cost value. The key strings match the ones the Percentage properties
				// pass to the defaults, so Equipment pairs with Equipment, HUC with HUC, and so
				// on.
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("Equipment"); }
			}

			double ICompDecommValuesAdapter.CapexMaterials
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("Materials"); }
			}

			double ICompDecommValuesAdapter.CapexPrefabrication
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("Prefabrication"); }
			}


			double ICompDecommValuesAdapter.CapexFabrication
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("Fabrication"); }
			}


			double ICompDecommValuesAdapter.CapexConstruction
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("Construction"); }
			}


			double ICompDecommValuesAdapter.CapexInstallation
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("Installation"); }
			}


			double ICompDecommValuesAdapter.CapexHookupAndCom
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("HUC"); }
			}


			double ICompDecommValuesAdapter.CapexDesignAndPm
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("DesignProjMan"); }
			}


			double ICompDecommValuesAdapter.CapexInsuranceAndCertification
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("InsCert"); }
			}


			double ICompDecommValuesAdapter.CapexContingency
			{
				get { return ((IQCostEngine)_Barge).RootCostValue.ExtractCost("ContingTot"); }
			}


			double ICompDecommValuesAdapter.PercentageEquipment
			{
				// Percentages come from the project's offshore decommissioning defaults for the
				// BARGE type, not from the barge itself, so all barges in one project read the
				// same values.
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
				get
				{
					// Scrap weight comes from the barge's own steel weight calculation, in tonnes.
					return _Barge.ScrapSteelWeightTe();
				}
			}

			bool ICompDecommValuesAdapter.IsMaterialScrapped
			{
				get
				{
					// Exact comparison with 1: a stored 1 yields true, while 0 or any other value
					// such as 0.5 yields false.
					return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1;
				}
			}

			double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
			{
				get
				{
					// The rate is read from the barge's cost database as barge material cost per
					// tonne, the same mass unit as ScrapMaterialWeight_te.
					return _Barge.CostDatabase.GetItem(DataAccess.DataItem.BargeMaterialCost, QUnitID.Mass_Tonnes);
				}
			}

			#endregion
		}
	}
}
