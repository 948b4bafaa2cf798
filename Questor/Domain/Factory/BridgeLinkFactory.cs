/*
 * Creates bridge link components and gives each one two adapters that read live data on every
 * access. The installation adapter takes the highest tug, barge and heavy-lift vessel day rates
 * from the topsides linked to the bridge, in either direction. The decommissioning adapter reads
 * the link's own capex by cost category from its root cost value. It pairs each category with a
 * percentage from the project's offshore decommissioning defaults, using the same key and the
 * BRIDGELINK type name. Both Create overloads differ only in whether the caller supplies the ID.
 */
using System.ComponentModel;
using System;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Factory
{
    internal class BridgeLinkFactory : ComponentFactory
	{
		private class BridgeLinkAdapter : IBridgeLinkAdapter
		{
		    /// <summary>
		    /// Selects which superstructure day-rate method GetTopsideUnitRate calls, so one helper
		    /// serves all three maxima in UnitRatesFromTopsides.
		    /// </summary>
		    private enum InstallationUnitRateType
		    {
		        Tugs,
		        Barge,
		        Install
		    }

		    private QFieldDevProject _project;
			private BridgeLink _bridgeLink;

			public BridgeLinkAdapter(QFieldDevProject Project, BridgeLink BridgeStructure)
			{
				this._project = Project;
				this._bridgeLink = BridgeStructure;
			}

            /// <summary>
            /// Rebuilds the topside list on every call, so the answer follows link changes made
            /// after the adapter was created.
            /// </summary>
            public bool HasAttachedTopside
            {
                get { return AttachedTopsides.Count > 0; }
            }

            /// <summary>
            /// Each rate is the maximum over all attached topsides, starting from 0. For example,
            /// topsides with tug rates 12 and 20 give Tugs = 20. With no attached topside all three
            /// rates stay 0. Because the start is 0, a negative rate never lowers the result.
            /// </summary>
            public InstallationUnitRates UnitRatesFromTopsides
            {
                get
                {
                    var unitRates = new InstallationUnitRates();
                    unitRates.Tugs = 0.0;
                    unitRates.Barge = 0.0;
                    unitRates.Install = 0.0;
                    if (HasAttachedTopside)
                    {
                        foreach (var topside in this.AttachedTopsides)
                        {
                            var tugs = GetTopsideUnitRate(topside, InstallationUnitRateType.Tugs);
                            unitRates.Tugs = Math.Max(unitRates.Tugs, tugs);

                            var barge = GetTopsideUnitRate(topside, InstallationUnitRateType.Barge);
                            unitRates.Barge = Math.Max(unitRates.Barge, barge);

                            var install = GetTopsideUnitRate(topside, InstallationUnitRateType.Install);
                            unitRates.Install = Math.Max(unitRates.Install, install);
                        }
                    }
                    return unitRates;
                }
            }

		    /// <summary>
		    /// Calls the rate through IComponentSuperstructure, which Topside implements. Each rate
		    /// type maps to exactly one of the three day-rate methods.
		    /// </summary>
		    private double GetTopsideUnitRate(Topside topside, InstallationUnitRateType UnitRateType)
		    {
		        double rate;
		        IComponentSuperstructure superstructure = topside;
                switch (UnitRateType)
                {
                    case InstallationUnitRateType.Tugs:
                        rate = superstructure.LargeAhtsUnitRatePerDay();
                        break;
                    case InstallationUnitRateType.Barge:
                        rate = superstructure.BargeUnitRatePerDay();
                        break;
                    case InstallationUnitRateType.Install:
                        rate = superstructure.InstallationHeavyLiftVesselUnitRatePerDay();
                        break;
                    default:
                        // Reached only for a value outside the three members, such as an integer
                        // cast to the enum.
                        throw new ArgumentOutOfRangeException("UnitRateType", UnitRateType, "Unknown unit rate type");
                }
                return rate;
		    }

            /// <summary>
            /// Gathers topsides from both inbound and outbound links into a new list on each
            /// access. A topside linked both ways is added twice, which leaves the maxima
            /// unchanged. The cast throws InvalidCastException if a TOPSIDES-typed component is not
            /// a Topside. The 5 is only the starting capacity.
            /// </summary>
            private IList<Topside> AttachedTopsides
            {
                get 
                {
                    var topsides =new List<Topside>(5);
                    foreach (var c in this._bridgeLink.InboundLinks)
                    {
                        if (c.ComponentType == ComponentType.TOPSIDES)
                        {
                            topsides.Add((Topside)c);
                        }
                    }
                    foreach (var c in this._bridgeLink.OutboundLinks)
                    {
                        if (c.ComponentType == ComponentType.TOPSIDES)
                        {
                            topsides.Add((Topside)c);
                        }
                    }
                    return topsides;
                }
            }
        }

		internal BridgeLinkFactory()
		{
		}

		/// <summary>
		/// Builds the link with a generated identity. It then sets the installation adapter and
		/// specific type, and finally attaches the decommissioning adapter.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
		{
			BridgeLink bridgeLink = new BridgeLink(DisplayName);
			this.SetBridgeLinkDetails(bridgeLink, Project, componentSpecific);
            this.SetDecommAdapter(bridgeLink, Project);
			return bridgeLink;
		}

		/// <summary>
		/// Same steps as the other overload, but the caller-supplied ID is passed to the BridgeLink
		/// constructor.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
		{
			BridgeLink bridgeLink = new BridgeLink(DisplayName, ID);
			this.SetBridgeLinkDetails(bridgeLink, Project, componentSpecific);
            this.SetDecommAdapter(bridgeLink, Project);
			return bridgeLink;
		}

		private void SetBridgeLinkDetails(BridgeLink bridgeLink, QFieldDevProject Project, object componentSpecific)
		{
			// Both adapters hold a reference back to this same link, so their values reflect its
			// later state, not a snapshot.
			this.SetBridgeLinkAdapter(bridgeLink, Project);
			this.SetBridgeLinkType(bridgeLink, componentSpecific);
		}

		private void SetBridgeLinkAdapter(BridgeLink bridgeLink, QFieldDevProject Project)
		{
			BridgeLinkFactory.BridgeLinkAdapter bridgeLinkAdapter = new BridgeLinkFactory.BridgeLinkAdapter(Project, bridgeLink);
			bridgeLink.Adapter = bridgeLinkAdapter;
		}

		/// <summary>
		/// componentSpecific is ignored, so every bridge link gets SpecificType.BridgeLink.
		/// </summary>
		private void SetBridgeLinkType(BridgeLink bridgeLink, object componentSpecific)
		{
			bridgeLink.SpecificType = SpecificType.BridgeLink;
		}

		private void SetDecommAdapter(BridgeLink bridgeLink, QFieldDevProject Project)
		{
			BridgeLinkFactory.BridgeLinkDecommAdapter bridgeLinkDecommAdapter = new BridgeLinkFactory.BridgeLinkDecommAdapter(Project, bridgeLink);
			bridgeLink.DecommAdapter = bridgeLinkDecommAdapter;
		}

		/// <summary>
		/// Supplies decommissioning inputs for one bridge link. Capex values come from the link's
		/// cost tree and percentages come from the project defaults, and every property is
		/// recomputed when read.
		/// </summary>
		private class BridgeLinkDecommAdapter : ICompDecommValuesAdapter
		{
			private QFieldDevProject _project;
			private BridgeLink _bridgeLink;
			/// <summary>
			/// The lookup key is the enum name, so renaming ComponentType.BRIDGELINK changes which
			/// default rows are found.
			/// </summary>
			private string ComponentTypeName = ComponentType.BRIDGELINK.ToString();

			public BridgeLinkDecommAdapter(QFieldDevProject Project, BridgeLink bridgeLink)
			{
				this._project = Project;
				this._bridgeLink = bridgeLink;
			}
			/// <summary>
			/// Asks the project defaults whether bridge links use detailed decommissioning, keyed
			/// by the enum-name string.
			/// </summary>
			bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
				}
			}
			/// <summary>
			/// Each Capex property extracts one category from the link's root cost value. The keys
			/// "HUC", "DesignProjMan", "InsCert" and "ContingTot" back the hook-up, design/PM,
			/// insurance/certification and contingency properties.
			/// </summary>
			double ICompDecommValuesAdapter.CapexEquipment
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("Equipment");
				}
			}
			double ICompDecommValuesAdapter.CapexMaterials
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("Materials");
				}
			}
			double ICompDecommValuesAdapter.CapexPrefabrication
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("Prefabrication");
				}
			}
			double ICompDecommValuesAdapter.CapexFabrication
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("Fabrication");
				}
			}
			double ICompDecommValuesAdapter.CapexConstruction
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("Construction");
				}
			}
			double ICompDecommValuesAdapter.CapexInstallation
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("Installation");
				}
			}
			double ICompDecommValuesAdapter.CapexHookupAndCom
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("HUC");
				}
			}
			double ICompDecommValuesAdapter.CapexDesignAndPm
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("DesignProjMan");
				}
			}
			double ICompDecommValuesAdapter.CapexInsuranceAndCertification
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("InsCert");
				}
			}
			double ICompDecommValuesAdapter.CapexContingency
			{
				get
				{
					return ((IQCostEngine)this._bridgeLink).RootCostValue.ExtractCost("ContingTot");
				}
			}
			/// <summary>
			/// Each Percentage property reads the defaults row for this component type, using the
			/// same category key as its Capex counterpart, so a key change must be made in both
			/// places.
			/// </summary>
			double ICompDecommValuesAdapter.PercentageEquipment
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment");
				}
			}
			double ICompDecommValuesAdapter.PercentageMaterials
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials");
				}
			}
			double ICompDecommValuesAdapter.PercentagePrefabrication
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication");
				}
			}
			double ICompDecommValuesAdapter.PercentageFabrication
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication");
				}
			}
			double ICompDecommValuesAdapter.PercentageConstruction
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction");
				}
			}
			double ICompDecommValuesAdapter.PercentageInstallation
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation");
				}
			}
			double ICompDecommValuesAdapter.PercentageHookupAndCom
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC");
				}
			}
			double ICompDecommValuesAdapter.PercentageDesignAndPm
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan");
				}
			}
			double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert");
				}
			}
			double ICompDecommValuesAdapter.PercentageContingency
			{
				get
				{
					return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot");
				}
			}
			/// <summary>
			/// Taken directly from the link rather than from the defaults table.
			/// </summary>
			double ICompDecommValuesAdapter.ScrapMaterialWeight_te
			{
				get
				{
					return this._bridgeLink.ScrapMaterialWeight_te;
				}
			}
			/// <summary>
			/// True only when the "Scrap" default is exactly 1.0. Any other value, such as 0 or
			/// 0.5, gives false.
			/// </summary>
			bool ICompDecommValuesAdapter.IsMaterialScrapped
			{
				get
				{
					if (this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0)
					{
						return true;
					}
					return false;
				}
			}
			/// <summary>
			/// The scrap rate is the cost database's structural-steel-for-topsides item, in tonnes,
			/// from the link's own cost database, not a value held on the link.
			/// </summary>
			double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
			{
				get
				{
					return this._bridgeLink.CostDatabase.GetItem(DataItem.CostCBSStructuralSteelForTopsides, QUnitID.Mass_Tonnes);
				}
			}
		}
	}
}
