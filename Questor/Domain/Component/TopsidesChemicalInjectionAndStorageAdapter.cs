/*
 * Supplies topside flows, fixed storage periods and yes/no conditions to the chemical injection
 * and storage sizing, reading everything live from the wrapped utilities component and its
 * topside. ChemicalGroups hands this object to four group adapters. These read its public flags,
 * and its flows through the interface, to decide dosage levels. Each flow starts from a capacity
 * property and is replaced by a live stream flow when the matching subcomponent and stream exist.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Topsides implementation of IChemicalInjectionAndStorageAdapter which exposes
    /// Topsides related chemicals within their respective groups.
    /// </summary>
    internal class TopsidesChemicalInjectionAndStorageAdapter : IChemicalInjectionAndStorageAdapter
    {
        /// <summary>
        /// Sole state; every property reads through it on each access, so results follow the
        /// current topside.
        /// </summary>
        private readonly TopsideUtilities _utilities;

        /// <summary>
        /// Constructs an adapter containing access to Topsides chemical information.
        /// </summary>
        /// <param name="utilities">The underlying topsides utilities component used by the user interface.</param>
        public TopsidesChemicalInjectionAndStorageAdapter(TopsideUtilities utilities)
        {
            _utilities = utilities;
        }

        /// <summary>
        /// Determines if processing for production streams is selected.
        /// </summary>
        public bool IsProductionSelected
        {
            get { return _utilities.Adapter.Production; }
        }

        /// <summary>
        /// Determines if water injection for seawater and/or produced water is selected.
        /// </summary>
        public bool IsWaterInjectionSelected
        {
            // Cast to the interface because the flow members are implemented explicitly. A water
            // injection subcomponent with zero capacity counts as not selected.
            get { return ((IChemicalInjectionAndStorageAdapter)this).InjectionWaterFlow_Mbbld > 0; }
        }

        /// <summary>
        /// Determines whether produced water is present for flow.
        /// </summary>
        public bool HasProducedWater
        {
            // Produced water counts as present only when its flow is above zero, so a zero or
            // negative flow gives false.
            get { return ((IChemicalInjectionAndStorageAdapter)this).ProducedWaterFlow_Mbbld > 0; }
        }

        /// <summary>
        /// Determines if Topsides is on a floater.
        /// </summary>
        public bool IsOnFloater
        {
            get { return _utilities.IsOnFloater; }
        }

        /// <summary>
        /// Determines if there is an inbound Subsea connection to Topsides.
        /// </summary>
        public bool IsSubseaConnected
        {
            get { return _utilities.Adapter.IsSubseaConnected; }
        }

        /// <summary>
        /// Provides direct access to the Topsides self component.
        /// </summary>
        public Topside Topsides
        {
            get { return _utilities.Adapter.Topsides; }
        }

        #region IChemicalInjectionAndStorageAdapter Members

        IEnumerable<ChemicalInjectionGroupInfo> IChemicalInjectionAndStorageAdapter.ChemicalGroups
        {
            get
            {
                // Four new group adapters are built on each read, all sharing this object. They
                // are returned in a fixed order: oil processing, water injection, other, subsea.
                IChemicalInjectionGroupAdapter oilProcessingGroup = new TopsidesChemicalInjectionOilProcessingAdapter(this);
                IChemicalInjectionGroupAdapter waterInjectionGroup = new TopsidesChemicalInjectionWaterInjectionAdapter(this);
                IChemicalInjectionGroupAdapter otherGroup = new TopsidesChemicalInjectionOtherAdapter(this);
                IChemicalInjectionGroupAdapter subseaGroup = new TopsidesChemicalInjectionSubseaAdapter(this);

                return new[]
                           {
                               new ChemicalInjectionGroupInfo("Oil processing", oilProcessingGroup),
                               new ChemicalInjectionGroupInfo("Water injection", waterInjectionGroup),
                               new ChemicalInjectionGroupInfo("Other", otherGroup),
                               new ChemicalInjectionGroupInfo("Subsea", subseaGroup),
                           };
            }
        }

        double IChemicalInjectionAndStorageAdapter.ResupplyPeriod_day
        {
            // Fixed 14-day resupply and 14-day buffer periods, no plastic tanks and a fixed
            // ballast flow of 50 are reported whatever the topside holds.
            get { return 14.0; }
        }

        double IChemicalInjectionAndStorageAdapter.BufferPeriod_day
        {
            get { return 14.0; }
        }

        bool IChemicalInjectionAndStorageAdapter.PlasticTanks
        {
            get { return false; }
        }

        double IChemicalInjectionAndStorageAdapter.OilFlow_Mbbld
        {
            get
            {
                var topSides = _utilities.Adapter.Topsides;
                // Starts from the oil processing capacity in barrels per day, used when production
                // is off or there is no oil processing input stream.
                double oilTotalFlow_Mbbld = ((IQTechnicalEngine)topSides).Properties["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                if (((IComponentSuperstructure)topSides).functionProduction())
                {
                    var oilProcessing = topSides.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing) as OilProcessing;
                    if (oilProcessing != null)
                    {
                        var oilStreamIn = oilProcessing.InputStream;
                        if (oilStreamIn != null)
                        {
                            double oilVolumeFlow_m3perday = oilStreamIn.HCVolumeFlow;
                            // A present input stream overrides the capacity: its hydrocarbon
                            // volume flow is taken as cubic metres per day and converted to
                            // barrels per day.
                            oilTotalFlow_Mbbld = CoreUnitDatabase.Convert(QUnitCategoryID.OilFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, QUnitID.Liquid_volume_flow_Barrels_per_day, oilVolumeFlow_m3perday);
                        }       
                    }
                }        

                return oilTotalFlow_Mbbld;
            }
        }

        double IChemicalInjectionAndStorageAdapter.GasFlow_MMscfd
        {
            get 
            {
                Topside topSides = _utilities.Adapter.Topsides;
                // The fallback adds gas export or disposal capacity to gas injection capacity: for
                // example, 80 and 20 MMscfd give 100.
                double gasTotalFlow_MMscfd = ((IQTechnicalEngine)topSides).Properties["GasExportDisposeCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double giTotalFlow_MMscfd = ((IQTechnicalEngine)topSides).Properties["GICapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double total_MMscfd = gasTotalFlow_MMscfd + giTotalFlow_MMscfd;
                
                var gasProcessing = topSides.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing) as GasProcessing;
                // Unlike the oil flow, this override does not depend on the production flag; any
                // gas processing first stream replaces the summed capacity.
                if (gasProcessing != null)
                {
                    var gasStream = gasProcessing.GetStream1;
                    if (gasStream != null)
                    {
                        total_MMscfd = ((IQTechnicalEngine)gasStream).Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                }        

                return total_MMscfd; 
            }
        }

        double IChemicalInjectionAndStorageAdapter.InjectionWaterFlow_Mbbld
        {
            get 
            {
                var topSides = _utilities.Adapter.Topsides;
                double waterInjectionFlow_Mbbld = 0;

                // A missing water injection subcomponent leaves the flow at zero.
                var waterInjection = topSides.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection) as TopsideWaterInjection;
                if (waterInjection != null)
                {
                    waterInjectionFlow_Mbbld = ((IQTechnicalEngine)waterInjection).Properties["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                }

                return waterInjectionFlow_Mbbld; 
            }
        }

        double IChemicalInjectionAndStorageAdapter.ProducedWaterFlow_Mbbld
        {
            // Produced water is read from the utilities component itself, not from the topside.
            get { return ((IQTechnicalEngine)_utilities).Properties["ProducedWater"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day); }
        }

        double IChemicalInjectionAndStorageAdapter.BallastFlow_Mbbld
        {
            get { return 50.0; }
        }

        #endregion
    }
}
