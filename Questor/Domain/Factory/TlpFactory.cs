/*
 * Builds tension leg platform components, either new or reloaded with a stored ID, and wires each
 * one to its project. Both Create overloads run the same sequence: a TlpAdapter is attached, the
 * optional componentSpecific value is checked and applied as the TLP's SpecificType, and a
 * decommissioning adapter is attached last. The TlpAdapter answers water depth from the field
 * profile, and weight and riser figures from whatever superstructure the TLP currently has. The
 * decommissioning adapter takes capex figures from the TLP's own cost tree, and takes percentages,
 * the detailed flag and the scrap switch from the project's offshore decommissioning defaults
 * under the TLP type name.
 */
using System;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Factory
{
    //----------------------------------------------------------
    //
    // This class is a factory class for returning Tlp component
    //
    //----------------------------------------------------------

    internal class TlpFactory : ComponentFactory
    {
        //----------------------------------------------------------  
        internal TlpFactory()
            : base()
        {
        } //TlpFactory

        //----------------------------------------------------------
        public override QFieldDevComponent Create(string DisplayName,
            QFieldDevProject Project,
            object componentSpecific)
        {
            // The TLP gets its adapter and type before its decommissioning adapter, as in the
            // loading path.
            TLP Tlp = new TLP(DisplayName);

            // componentSpecific is handed on untouched, so an invalid type value throws here,
            // before the decommissioning adapter is attached, and no TLP is returned.
            SetTlpDetails(Tlp, Project, componentSpecific);
            // The decommissioning adapter stores the project and the TLP and computes nothing now;
            // each value is worked out only when it is read.
            SetDecommAdapter(Tlp, Project);         
            
            // The result is typed as the base component, so callers that need TLP members must
            // cast it back.
            return Tlp;
        } //Create

        //----------------------------------------------------------
        public override QFieldDevComponent Create(string DisplayName,
            string ID,
            QFieldDevProject Project,
            object componentSpecific)
        {
            // Loaded components go through the same setup as new ones, so a stored TLP keeps its
            // type from componentSpecific.
            TLP Tlp = new TLP(DisplayName, ID);

            // The stored ID goes only to the constructor; everything after this line matches the
            // new-component overload step for step.
            SetTlpDetails(Tlp, Project, componentSpecific);
            SetDecommAdapter(Tlp, Project); 
            
            return Tlp;
        } //Create

        //----------------------------------------------------------
        private void SetTlpDetails(TLP Tlp,
            QFieldDevProject Project,
            object componentSpecific)
        {
            // Assigning the adapter replaces whatever adapter the TLP already held.
            SetTlpAdapter(Tlp, Project);
            // The type is set after the adapter; with no specific type given, the TLP keeps the
            // type it already holds.
            SetTlpType(Tlp, componentSpecific);
        }//SetTlpDetails

        //----------------------------------------------------------
        private void SetTlpAdapter(TLP Tlp,
            QFieldDevProject Project)
        {
            // The adapter holds references, not copied values, so its answers follow later changes
            // to the project profile and to the TLP's links.
            TlpAdapter tlpAdapter = new TlpAdapter(Project, Tlp);
            Tlp.Adapter = tlpAdapter;
        }//SetTlpAdapter

        //----------------------------------------------------------
        //
        // Sets whether or not the Tlp is Anchored or Buoyant (Type)
        // 
        //----------------------------------------------------------
        private void SetTlpType(TLP Tlp,
            object componentSpecific)
        {
            // Null or an empty string means no type was passed, so nothing is set and nothing is
            // thrown.
            if (componentSpecific != null && componentSpecific.ToString() != String.Empty)
            {
                // Any other value must be a SpecificType, or the cast throws.
                SpecificType tlpSpecificType = (SpecificType)componentSpecific;

                // The switch sees only a value that passed the cast; for example,
                // SpecificType.MiniTLP reaches the shared case and is stored as it is.
                switch (tlpSpecificType)
                {
                    case SpecificType.TLP:
                    case SpecificType.MiniTLP:
                        Tlp.SpecificType = tlpSpecificType;
                        break;
                    // Only the TLP and mini TLP types are accepted; any other
                    // SpecificType value throws.
                    default:
                        // The exception carries the parameter label and the rejected value, so its
                        // message shows which type was refused.
                        throw new ArgumentOutOfRangeException(
                            "SpecificTlpType",
                            tlpSpecificType,
                            "Unknown TLP type in TlpFactory.SetTlpType");
                }
            }
        }//SetTlpType

        //----------------------------------------------------------
        private void SetDecommAdapter(TLP tlp,
            QFieldDevProject Project)
        {
            // Each TLP gets its own decommissioning adapter instance; no adapter is shared between
            // components.
            TLPDecommAdapter decommAdapter =
                new TLPDecommAdapter(Project, tlp);
            tlp.DecommAdapter = decommAdapter;
        } //SetDecommAdapter
  
        //----------------------------------------------------------
        #region private class TlpAdapter : ITlpAdapter

        private class TlpAdapter : ITlpAdapter
        {
            /// <summary>
            /// Project whose field profile supplies the water depth.
            /// </summary>
            private QFieldDevProject _project;
            /// <summary>
            /// TLP whose superstructure supplies the topsides weight and riser figures.
            /// </summary>
            private TLP _Tlp;

            //----------------------------------------------------------
            public TlpAdapter(QFieldDevProject Project,
                TLP Tlp)
            {
                _project = Project;
                _Tlp = Tlp;
            }

            #region ITlpAdapter Members

            /// <summary>
            /// These members are implemented explicitly, so they are reachable only through an
            /// ITlpAdapter reference and not through TlpAdapter itself.
            /// </summary>
            double ITlpAdapter.WaterDepth_m
            {
                get
                {
                    // Water depth is read in metres from the field profile on every access.
                    return _project.FieldDevProfile.Properties.Items("WaterDepth").ToDouble(QUnitID.Length_Metres);
                }
            }

            bool ITlpAdapter.HasLinkedTopsides
            {
                get
                {
                    // This is equivalent to testing GetSuperStructure() != null, and the
                    // superstructure is looked up anew on each read.
                    bool hasLinkedTopsides;
                    // Linked topsides means the TLP has a superstructure; without one no weight or
                    // riser count is taken from it.
                    if (_Tlp.GetSuperStructure() == null)
                        hasLinkedTopsides = false;
                    else
                        hasLinkedTopsides = true;
                    return hasLinkedTopsides;
                }
            }

            double ITlpAdapter.LinkedTopsidesOperatingWeightTe
            {
                get
                {
                    double LinkedTopsidesOperatingWeight;
                    // The superstructure is fetched again on every read rather than cached, so
                    // linking or unlinking topsides takes effect straight away.
                    QFieldDevComponent TopsidesBehindComp = _Tlp.GetSuperStructure();
                    // No superstructure gives a weight of zero tonnes.
                    if (TopsidesBehindComp == null)
                        LinkedTopsidesOperatingWeight = 0.0;
                    else
                        LinkedTopsidesOperatingWeight = (TopsidesBehindComp as IComponentSuperstructure).OperatingWeightTe();
                    // The weight is taken in tonnes straight from the superstructure, with no unit
                    // conversion here.
                    return LinkedTopsidesOperatingWeight;
                }
            }

            int ITlpAdapter.NumberOfRisers
            {
                get
                {
                    int NumberOfRisers;
                    // This is the same lookup as in the weight getter, so the two reads can
                    // disagree if the links change between them.
                    QFieldDevComponent TopsidesBehindComp = _Tlp.GetSuperStructure();
                    // No superstructure gives zero risers; otherwise the riser count equals the
                    // platform well count of the topsides.
                    if (TopsidesBehindComp == null)
                        NumberOfRisers = 0;
                    else
                        NumberOfRisers = (TopsidesBehindComp as IComponentSuperstructure).NumberOfPlatformWells();
                    // The count is passed through unchanged; for example, topsides with 12
                    // platform wells yield 12 risers.
                    return NumberOfRisers;

                }
            }
            #endregion
        }
        #endregion

        //-------------------------------------------------------------------
        private class TLPDecommAdapter : ICompDecommValuesAdapter
        {
            /// <summary>
            /// Project whose offshore decommissioning defaults and detailed flag are read.
            /// </summary>
            private QFieldDevProject _project;
            /// <summary>
            /// TLP whose cost tree, scrap weight and cost database supply the figures.
            /// </summary>
            private TLP _TLP;
            /// <summary>
            /// The TLP is looked up in the offshore decommissioning defaults, unlike the terminal,
            /// which uses the onshore set.
            /// </summary>
            string ComponentTypeName = ComponentType.TLP.ToString();

            //------------------------------------------------------
            public TLPDecommAdapter(QFieldDevProject Project,
                TLP TLP)
            {
                this._project = Project;
                this._TLP = TLP;
            } //TLPDecommAdapter

            #region ICompDecommValuesAdapter Members
            /// <summary>
            /// Whether detailed decommissioning applies is decided per type name in the offshore
            /// defaults, so it is the same for all TLPs built here in one project.
            /// </summary>
            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get
                {
                    // The type name key is fixed to TLP, so a MiniTLP is looked up under the same
                    // entry.
                    return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
                }
            }
 
            /// <summary>
            /// Casting to IQCostEngine gives the TLP's root cost node; each capex getter extracts
            /// one named category from that node at the moment it is read.
            /// </summary>
            double ICompDecommValuesAdapter.CapexEquipment 
            {
                get
                {
                    // Capex keys match those used for the terminal, so both components share one
                    // category set in their cost trees.
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("Equipment");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexMaterials 
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("Materials");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication 
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("Prefabrication");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexFabrication 
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("Fabrication");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexConstruction 
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("Construction");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexInstallation 
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("Installation");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom 
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("HUC");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm 
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("DesignProjMan");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("InsCert");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexContingency 
            {
                get
                {
                    return ((IQCostEngine)_TLP).RootCostValue.ExtractCost("ContingTot");                                    
                }
            }
      
            /// <summary>
            /// All TLPs share these percentages, since both the type name and the key are fixed;
            /// only the project's offshore defaults can change them.
            /// </summary>
            double ICompDecommValuesAdapter.PercentageEquipment 
            {
                get
                {
                    // Each percentage uses the same key as its capex figure, read from the
                    // offshore defaults for TLP.
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment");                    
                }
                
            }

            double ICompDecommValuesAdapter.PercentageMaterials 
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials");
                }
            }

            double ICompDecommValuesAdapter.PercentagePrefabrication 
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication");
                }
            }

            double ICompDecommValuesAdapter.PercentageFabrication 
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication");
                }
            }

            double ICompDecommValuesAdapter.PercentageConstruction 
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction");
                }
            }

            double ICompDecommValuesAdapter.PercentageInstallation 
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation");
                }
            }

                            double ICompDecommValuesAdapter.PercentageHookupAndCom 
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC");
                }
            }

            double ICompDecommValuesAdapter.PercentageDesignAndPm 
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan");
                }
            }

                       double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert");
                }
            }

            double ICompDecommValuesAdapter.PercentageContingency 
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot");
                }
            }

            /// <summary>
            /// The scrap weight comes from the TLP's own steel calculation, not from the defaults
            /// table.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te 
            {
                get
                {
                    return _TLP.ScrapSteelWeightTe();
                }
            }

            /// <summary>
            /// The float literal 1.0F widens to exactly 1.0, so this is an exact match with one.
            /// </summary>
            bool ICompDecommValuesAdapter.IsMaterialScrapped 
            {
                get
                {
                    // Scrapping is on only when the stored Scrap value is exactly 1.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0F)
                        return true;
                    // Any other stored value, including 0.99, leaves the material unscrapped.
                    return false;
                }
            }

            /// <summary>
            /// The cost item named here fixes which database entry is read, and the tonnes unit
            /// sets the per-tonne basis of the returned rate.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te 
            {
                get
                {
                    // The scrap rate comes from the general cost database of the TLP, with the
                    // unit given here.
                    return _TLP
                        .CostDatabase
                        .GetItem(DataAccess.DataItem.TLPFacCost_ProdPlatRegasPlatformOffshore_ServiceandUtilityRack_PlatformProcess_TLPTemplateConstuctedHull_kPEtwo_per_te, QUnitID.Mass_Tonnes);
                }
            }

             #endregion
        }
    }
}
