/*
 * Turns a topside deck's equipment list into bulk material and steel weights, using per-item
 * factors from the technical database. Calculate drives a run. It asks CalcBulkWeightsFromFactors
 * for equipment fabrication and for the four material types. Each material total comes from
 * CalculateBulkWeight_te, which walks every equipment item, takes a factor from GetBulkFactor,
 * multiplies it by that item's cost sheet weight, and then applies the tanker and compact
 * adjustments. Each result is stored in the topside properties, and the four material totals are
 * read back and summed. CalcSteelWeight then fills two steel fields, which Calculate copies into
 * the properties last. OperatingWeightTe reuses the same item walk with operating weight factors
 * and adds the topside's materials weight.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
   /// <summary>
   /// Computes the bulk material weights of a topside deck (equipment fabrication, piping,
   /// electrical, instruments, others, primary and secondary steel) and the operating weight.
   /// Results are written back into the topside property bag, so Calculate must run before anything
   /// reads those properties.
   /// </summary>
   internal class Bulks
   {

      #region Properties
      /// <summary>
      /// Read on every access from the stored integer property, so a change to the topside inputs
      /// is seen without rebuilding this object.
      /// </summary>
      private Topside.TopsideSubstructureType SubStructure
      {
         // The stored integer is cast straight to the enum. A value outside the enum is not
         // rejected here; it reaches the default branches of the steel switches and causes an
         // ArgumentOutOfRangeException there.
         get { return (Topside.TopsideSubstructureType)_topsideProps["SubstructureType1"].ToInt(); }
      }

      /// <summary>
      /// Read from the stored integer on every access, like SubStructure. It decides the curve only
      /// for GBS in the modular branch, for GBS and Jacket in the integrated branch, and for every
      /// substructure other than Barge and CylindricalHull in the pre-assembled units branch. The
      /// pancake and compact routes do not consult it, though every steel exception message
      /// includes it.
      /// </summary>
      private Topside.TopsideSubstructureSubType SubStructureSubType
      {
         // The cast does not check the value. In the GBS and Jacket choices an unknown subtype
         // falls to the else side, which is the non-tripod curve or the lite-top jacket curve. In
         // the pre-assembled units switch it reaches the default and throws.
         get { return (Topside.TopsideSubstructureSubType)_topsideProps["SubstructureSubType"].ToInt(); }
      }

      /// <summary>
      /// Besides choosing the steel route, the same value decides in CalculateBulkWeight_te whether
      /// the compact reduction is applied to the material sums. Each read goes back to the property
      /// bag, so the steel route and the material reduction follow the same setting only while the
      /// property is left unchanged during a calculation.
      /// </summary>
      private Topside.DeckConfiguration DeckConfiguration
      {
         // Selects which steel method CalcSteelWeight uses: the pancake factor route or one of the
         // chart lookups for Modular, Integrated, Compact and PreAssembledUnits.
         get { return (Topside.DeckConfiguration)_topsideProps["Configuration"].ToInt(); }
      }

      #endregion

      #region Domain Level Methods

      /// <summary>
      /// Scales bulk weights down for compact decks according to total equipment weight, using
      /// linear interpolation over a fixed table.
      /// </summary>
      private static class CompactFactor
      {
         /// <summary>
         /// Bulk types with no row in the table, for example OperatingWeightFactor or PrimarySteel,
         /// are returned unchanged.
         /// </summary>
         public static double Apply(double bulkWeight_te, TopsideBulkType bulkType, double equipmentWeight_te)
         {
            // Whether a reduction applies depends on the bulk type alone. The equipment weight
            // only sets how large the reduction is. Only the five bulk types keyed in
            // Factor_teperte are ever reduced.
            if (Factor_teperte.ContainsKey(bulkType))
            {
               // Interpolates between the weight breakpoints. For piping at 25 te equipment weight
               // the factor is halfway between 0.31 and 0.75, which is 0.53, so 100 te of piping
               // becomes 53 te.
               var factor = Interpolation.OneDimensional(equipmentWeight_te, EquipmentWeight_te, Factor_teperte[bulkType]);
               // Every row value lies between 0.16 and 1.0. For equipment weights between 10 and
               // 100 te the interpolated factor therefore stays in that span, and a positive bulk
               // weight is not increased. Below 10 te or above 100 te the result is whatever
               // Interpolation.OneDimensional returns outside its breakpoints.
               return bulkWeight_te * factor;
            }
            // The input is returned unchanged rather than zero. This lets unkeyed types such as
            // OperatingWeightFactor pass through the compact step in CalculateBulkWeight_te with
            // their value intact.
            return bulkWeight_te;
         }

         /// <summary>
         /// Breakpoints in tonnes, in ascending order. Every factor row must have exactly one entry
         /// per breakpoint, five in all.
         /// </summary>
         private static readonly double[] EquipmentWeight_te = new[] {10.0, 20, 30, 40, 100};

         /// <summary>
         /// Every row ends at 1.0 at 100 te, so large compact decks receive little or no reduction,
         /// while small ones are cut to as low as 0.16 for piping and others.
         /// </summary>
         private static readonly IReadOnlyDictionary<TopsideBulkType, double[]> Factor_teperte =
            new Dictionary<TopsideBulkType, double[]>
            {
               {TopsideBulkType.SecondarySteel, new [] {0.25, 0.40, 0.75, 0.95, 1.0}},
               {TopsideBulkType.Piping, new [] {0.16, 0.31, 0.75, 0.9, 1.0}},
               {TopsideBulkType.Electrical, new [] {0.5, 0.6, 0.8, 0.95, 1.0}},
               {TopsideBulkType.Instruments, new [] {0.55, 0.65, 0.8, 0.95, 1.0}},
               {TopsideBulkType.Others, new [] {0.16, 0.31, 0.75, 0.9, 1.0}},
            };
      }
      /// <summary>
      /// The topside whose cost sheet weights, equipment weight, building weights, bridge link load
      /// and sub-components feed every calculation here. Only the public constructor assigns it,
      /// and no member of this class replaces it afterwards.
      /// </summary>
      private Topside _topside;
      /// <summary>
      /// The technical database that supplies every bulk factor and steel chart. It is taken from
      /// the topside once, at construction. This instance keeps using that object even if the
      /// topside later returns a different one.
      /// </summary>
      private DBReader techRegion;
      /// <summary>
      /// Output of CalcSteelWeight, in tonnes. Calculate copies it into PrimarySteelMaterials
      /// straight after the call. Between runs it keeps the last value computed.
      /// </summary>
      private double primarySteelWeightTe;
      /// <summary>
      /// Output of CalcSteelWeight, in tonnes, copied into SecondarySteelMaterials by Calculate. In
      /// the chart branches it starts as the value that went into the primary steel x value, and
      /// only afterwards receives the tanker factor.
      /// </summary>
      private double secondarySteelWeightTe;
      /// <summary>
      /// The topside's property bag. It serves as input (substructure, subtype and configuration
      /// codes) and as output for every weight Calculate produces. Calculate reads some of its own
      /// outputs back from here, so the stored values are the ones that feed the steel calculation.
      /// </summary>
      private QProperties _topsideProps;

      /// <summary>
      /// Kept private so an instance always holds a topside, its properties and its technical
      /// database.
      /// </summary>
      private Bulks()
      {
         
      }

      /// <summary>
      /// Caches the property bag and the technical database from the topside. All later lookups use
      /// these cached references.
      /// </summary>
      public Bulks(Topside topside)
      {
         // Holds the topside for all later calls. A null topside is not checked here; it fails
         // with a NullReferenceException on the next line, when Properties is read.
         _topside = topside;
         // The topside is cast to IQTechnicalEngine to reach its Properties. An object that does
         // not implement that interface throws InvalidCastException here, before any field after
         // this one is set.
         _topsideProps = ((IQTechnicalEngine)_topside).Properties;
         // Every factor and chart lookup in the class goes through this reference, including those
         // made by GetPressureDependentBulkFactor and GetCO2MembraneBulkFactor.
         techRegion = topside.TechnicalDatabase;
      }

      /// <summary>
      /// Calculates various bulk weights for particularly deck configuration and substructure combination
      /// </summary>
      /// <param name="type">Bulk type</param>
      /// <returns>Weight in TE</returns>
      private double CalcBulkWeightsFromFactors(TopsideBulkType type)
      {
         // For Equipment the result is the equipment weight less the five items listed below.
         // Every other bulk type is a factor-weighted sum over the cost sheet.
         double weightCalculatedFromBulkWeight = 0;
         // Equipment fabrication is the only bulk type not built from factors. No case in
         // GetBulkFactor handles TopsideBulkType.Equipment, so sending it to
         // CalculateBulkWeight_te would yield 0 for every item and a total of 0.
         if (type == TopsideBulkType.Equipment)
         {
            // The five deductions are read from the cost sheet for this calculation only and are
            // not stored. The same five items still take part in the factor sums for piping,
            // electrical, instruments, others and operating weight.
            var drillingFacilitiesWeight = _topside.GetWeightFromCostSheet(TopsideEquipmentItems.DrillingFacilities);
            var quartersWeight = _topside.GetWeightFromCostSheet(TopsideEquipmentItems.Quarters);
            var blastWallWeight = _topside.GetWeightFromCostSheet(TopsideEquipmentItems.BlastWall);
            var flareStructureWeight = _topside.GetWeightFromCostSheet(TopsideEquipmentItems.FlareStructure);
            // Electrical buildings is the last of the five deductions. A new building type would
            // need to be read here and subtracted below. CalcSteelWeight makes its own separate
            // deduction from topside properties, so that one would need changing too.
            var electricalBuildingsWeight = _topside.GetWeightFromCostSheet(TopsideEquipmentItems.ElectricalBuildings);

            // The five subtracted items are taken off one at a time from the cost sheet. For
            // example, 1000 te of equipment less 200 te of drilling and 150 te of quarters, with
            // the rest at zero, leaves 650 te for fabrication.
            weightCalculatedFromBulkWeight = _topside.EquipmentWeight;
            // No floor is applied, so deductions larger than the equipment weight give a negative
            // fabrication weight. For example, 100 te of equipment with 120 te of drilling
            // facilities gives -20 te, which is then stored as it is.
            weightCalculatedFromBulkWeight -= drillingFacilitiesWeight;
            weightCalculatedFromBulkWeight -= quartersWeight;
            weightCalculatedFromBulkWeight -= blastWallWeight;
            weightCalculatedFromBulkWeight -= flareStructureWeight;
            weightCalculatedFromBulkWeight -= electricalBuildingsWeight;
         }
         else
         {
            // Every non-Equipment type goes through the item walk, including SecondarySteel from
            // the pancake branch. Any tanker or compact adjustment made inside
            // CalculateBulkWeight_te is therefore already in the returned value.
            weightCalculatedFromBulkWeight = CalculateBulkWeight_te(type);
         }

         // Returned in tonnes and unrounded. Calculate stores it through Parse with Mass_Tonnes.
         return weightCalculatedFromBulkWeight;
      }

      /// <summary>
      /// Calculates primary and secondary steel weight
      /// </summary>
      /// <param name="totalMaterials">Total materials weight in TE</param>
      private void CalcSteelWeight(double totalMaterials)
      {
         // Both fields are reset first so that a branch that sets neither leaves them at zero
         // rather than keeping the previous run's values.
         primarySteelWeightTe = 0;
         secondarySteelWeightTe = 0;

         // The full equipment weight is read once and reused in every branch. The buildings
         // deduction just below differs from the fabrication deduction in
         // CalcBulkWeightsFromFactors: blast wall is left in, and no result is clamped at zero.
         var equipmentWeight = _topside.EquipmentWeight;
         // Drilling, quarters, flare and electrical buildings are taken out here through the
         // topside properties, not the cost sheet. Only this reduced weight plus the materials
         // weight is used as the x value for the secondary steel charts.
         var equipmentWeightWithoutBuildings = equipmentWeight - _topside.DrillingFacilitiesWeight - _topside.QuartersWeight - _topside.FlareWeight - _topside.ElectricBuildingWeight;
         // The x value for the secondary steel charts, equipment without buildings plus bulk
         // materials. For example, 650 te plus 300 te of materials gives 950 te.
         var equipmentWeightForCalc = equipmentWeightWithoutBuildings + totalMaterials;

         // Bridge link load is added to the weight that primary steel must carry in every chart
         // branch. It is not added in the pancake branch or in the high-pressure correction.
         var bridgeLinkWeightToSupport_te = _topside.GetBridgeLinkWeightToSupport_Te();

         // Declared outside the configuration branches so that the common assignment after them
         // can read whichever value a branch set.
         var secondaryFromChart = 0.0;
         var primaryFromChart = 0.0;

         // Pancake decks take secondary steel from the item factors instead of a chart. Primary
         // steel exists only on tankers.
         if (DeckConfiguration == Topside.DeckConfiguration.Pancake)
         {
            // The pancake route reuses the item walk with SecondarySteel factors. Because the
            // configuration is Pancake here, CalculateBulkWeight_te applies no compact reduction,
            // and its tanker switch does not touch SecondarySteel. The 1.3 below is therefore the
            // only tanker adjustment on this route.
            secondarySteelWeightTe = CalcBulkWeightsFromFactors(TopsideBulkType.SecondarySteel);

            // On a pancake deck every substructure other than Tanker ends with zero primary steel
            // and no exception, including integers outside the enum, unlike the chart branches.
            // The high-pressure factor applied later leaves that zero as zero.
            if (SubStructure == Topside.TopsideSubstructureType.Tanker)
            {
               // Tanker primary steel is 4.3 % of the full equipment weight. For example, 1000 te
               // gives 43 te. Secondary steel is raised by 30 %.
               primarySteelWeightTe = equipmentWeight * 0.043;
               // Applied to the factor sum just computed. For example, 200 te of secondary steel
               // becomes 260 te. The chart branches use 1.2 instead of this factor.
               secondarySteelWeightTe *= 1.3;
            }
            else
               primarySteelWeightTe = 0;
         }
         else
         {
            // The chart branches below follow one order: secondary steel from a chart, then
            // primary steel from a chart evaluated at a weight that already includes that
            // secondary steel. Secondary steel must therefore be computed first.
            if (DeckConfiguration == Topside.DeckConfiguration.Modular)
            {
               // Looks up secondary steel from the modular table at equipmentWeightForCalc. Both
               // the input and the result are in tonnes.
               secondaryFromChart = techRegion.GetItemFromTable<TabTXSecondaryModular>(
                  TabTXSecondaryModular.Eocwkge,
                  equipmentWeightForCalc,
                  TabTXSecondaryModular.Eocwkgecatgo_te,
                  QUnitID.Mass_Tonnes,
                  TabTXSecondaryModular.Eocwkgecatgo_k,
                  QUnitID.Mass_Tonnes);

               // Left unassigned. The switch assigns it on every path that does not throw, which
               // satisfies the compiler's definite-assignment rule before the lookup below.
               TabTXPrimaryModular primaryWeightEquation;
               // The substructure, and for GBS the subtype, selects which primary-weight curve of
               // the modular table is used. Any other substructure throws an exception.
               switch (SubStructure)
               {
                  // For GBS the subtype chooses between the tripod and non-tripod curves of the
                  // modular table.
                  case Topside.TopsideSubstructureType.GBS:
                     // Any subtype other than GBSTripod takes the non-tripod curve, including a
                     // subtype that belongs to another substructure.
                     if (SubStructureSubType == Topside.TopsideSubstructureSubType.GBSTripod)
                        primaryWeightEquation = TabTXPrimaryModular.GbstripodmFixedPlatformG_te;
                     else
                        primaryWeightEquation = TabTXPrimaryModular.GbsnotripodmFixedPlatformG_te;

                     break;
                  // The modular branch does not consult the jacket subtype; every jacket uses one
                  // curve, unlike the integrated branch.
                  case Topside.TopsideSubstructureType.Jacket:
                     primaryWeightEquation = TabTXPrimaryModular.JacketmFixedPlatformG_te;
                     break;
                  // TLP and spar buoy share one curve.
                  case Topside.TopsideSubstructureType.TLP:
                  // Falls through from TLP, so both substructures select the floating facilities
                  // curve.
                  case Topside.TopsideSubstructureType.SparBuoy:
                     primaryWeightEquation = TabTXPrimaryModular.FloatingFacilitiesTLPsparH_te;
                     break;
                  // Reached by every other substructure, such as Tanker, Barge or CylindricalHull,
                  // and by integers outside the enum. The message carries both the substructure
                  // name and the subtype name.
                  default:
                     throw new ArgumentOutOfRangeException("Substructure", SubStructure, "Substructure and subtype not allowed for modular deck: " + SubStructure.ToString() + "." + SubStructureSubType.ToString());
               }


               // Unlike the secondary chart input, this uses the full equipment weight, buildings
               // included, plus materials, secondary steel and bridge link load.
               var weightWithoutSteel = equipmentWeight + totalMaterials + secondaryFromChart + bridgeLinkWeightToSupport_te;
               // Evaluated after secondary steel, because weightWithoutSteel includes
               // secondaryFromChart. The arguments follow the same pattern as the secondary
               // lookup: the x column and x value, a further column of the table, the x unit, then
               // the chosen curve and the result unit.
               primaryFromChart = techRegion.GetItemFromTable<TabTXPrimaryModular>(
                  TabTXPrimaryModular.ModularTotalG_te,
                  weightWithoutSteel,
                  TabTXPrimaryModular.ModularTotalG_k,
                  QUnitID.Mass_Tonnes,
                  primaryWeightEquation,
                  QUnitID.Mass_Tonnes);

            }
            else if (DeckConfiguration == Topside.DeckConfiguration.Integrated)
            {
               // The integrated and compact branches read the same secondary steel table.
               secondaryFromChart = techRegion.GetItemFromTable<TabTXSecondaryIntegratedMeta>(
                  TabTXSecondaryIntegratedMeta.Eocwkge,
                  equipmentWeightForCalc,
                  TabTXSecondaryIntegratedMeta.Eocwkgecatgo_te,
                  QUnitID.Mass_Tonnes,
                  TabTXSecondaryIntegratedMeta.Eocwkgecatgo_k,
                  QUnitID.Mass_Tonnes);

               // Initialised to zero because the switch assigns it on every path except the
               // throwing one.
               TabTXPrimaryIntegratedLW primaryWeightEquation = 0;
               // Set only for non-standard jackets. It moves the lookup below to the lite-top
               // column set, because the x column differs there as well as the curve.
               bool isJacket = false;
               // Uses the same substructure groups as the modular branch, but here the jacket
               // subtype also affects the choice.
               switch (SubStructure)
               {
                  // GBS is split by tripod subtype as in the modular branch, but the curves come
                  // from TabTXPrimaryIntegratedLW.
                  case Topside.TopsideSubstructureType.GBS:
                     // Any subtype other than GBSTripod, whatever it is, takes the without-tripod
                     // standard-top curve.
                     if (SubStructureSubType == Topside.TopsideSubstructureSubType.GBSTripod)
                        primaryWeightEquation = TabTXPrimaryIntegratedLW.MetaGbswithTripodStdTop_te;
                     else
                        primaryWeightEquation = TabTXPrimaryIntegratedLW.MetaGbswithoutTripodStdTop_te;
                     break;
                  // For jackets the subtype picks both the curve and the column set.
                  case Topside.TopsideSubstructureType.Jacket:
                     // Only JacketStandard keeps the standard columns. Every other subtype,
                     // including ones unrelated to jackets, takes the lite-top path.
                     if (SubStructureSubType == Topside.TopsideSubstructureSubType.JacketStandard)
                        primaryWeightEquation = TabTXPrimaryIntegratedLW.MetaJacket_te;
                     else
                     {
                        // A jacket that is not the standard subtype uses the lite-top curve, which
                        // sits in a different column set of the table. The flag sends the lookup
                        // to those columns.
                        isJacket = true;
                        primaryWeightEquation = TabTXPrimaryIntegratedLW.MetaJacketLiteTop_te;
                     }
                     break;
                  // TLP and SparBuoy share the standard-top curve here as well.
                  case Topside.TopsideSubstructureType.TLP:
                  case Topside.TopsideSubstructureType.SparBuoy:
                     primaryWeightEquation = TabTXPrimaryIntegratedLW.MetaTLPsparStdTop_te;
                     break;
                  // Rejects the same substructures as the modular branch, with a message that
                  // names the integrated deck.
                  default:
                     throw new ArgumentOutOfRangeException("Substructure", SubStructure, "Substructure and subtype not allowed for integrated deck: " + SubStructure.ToString() + "." + SubStructureSubType.ToString());
               }

               // The same x value as the modular branch: full equipment weight, materials, chart
               // secondary steel and bridge link load. For example, 1000 + 300 + 80 + 20 gives
               // 1400 te.
               var weightWithoutSteel = equipmentWeight + totalMaterials + secondaryFromChart + bridgeLinkWeightToSupport_te;
               // Chooses between the lite-top and the standard column sets of the same table.
               if (isJacket)
               {
                  // The lookup is made with int-typed column identifiers so that columns of one
                  // enum can be read through a single generic path. The casts must match the enum
                  // values in the table.
                  primaryFromChart = techRegion.GetItemFromTable<int>(
                     TabTXPrimaryIntegratedLW.JacketLiteTopMetaJacketLiteTopG_te,
                     weightWithoutSteel,
                     (int)TabTXPrimaryIntegratedLW.JacketLiteTopMetaJacketLiteTopTotalG_te,
                     QUnitID.Mass_Tonnes,
                     (int)primaryWeightEquation,
                     QUnitID.Mass_Tonnes);
               }
               else
               {
                  // Standard integrated columns, used for GBS, standard jackets, TLP and spar
                  // buoys.
                  primaryFromChart = techRegion.GetItemFromTable<int>(
                     TabTXPrimaryIntegratedLW.MetaIntegratedG_te,
                     weightWithoutSteel,
                     (int)TabTXPrimaryIntegratedLW.MetaIntegratedTotalG_te,
                     QUnitID.Mass_Tonnes,
                     (int)primaryWeightEquation,
                     QUnitID.Mass_Tonnes);
               }
            }
            else if (DeckConfiguration == Topside.DeckConfiguration.Compact)
            {
               // The same call as in the integrated branch. The compact difference comes from the
               // reduction applied next, not from a different table. This branch never consults
               // the substructure or subtype, so it cannot throw for them.
               secondaryFromChart = techRegion.GetItemFromTable<TabTXSecondaryIntegratedMeta>(
                  TabTXSecondaryIntegratedMeta.Eocwkge,
                  equipmentWeightForCalc, 
                  TabTXSecondaryIntegratedMeta.Eocwkgecatgo_te, 
                  QUnitID.Mass_Tonnes, 
                  TabTXSecondaryIntegratedMeta.Eocwkgecatgo_k,
                  QUnitID.Mass_Tonnes);

               // Compact decks reduce secondary steel with the compact factor, at the full
               // equipment weight, before it is fed into the primary steel weight.
               secondaryFromChart = CompactFactor.Apply(secondaryFromChart, TopsideBulkType.SecondarySteel, _topside.EquipmentWeight);

               // Built from the reduced secondary steel, so the compact factor also lowers the
               // primary steel x value. For example, 100 te of chart secondary steel at 25 te
               // equipment weight is cut by a factor of 0.575 to 57.5 te before it is added here.
               var weightWithoutSteel = equipmentWeight + totalMaterials + secondaryFromChart + bridgeLinkWeightToSupport_te;

               // Compact decks always use the jacket lite-top curve, whatever the substructure.
               primaryFromChart = techRegion.GetItemFromTable<TabTXPrimaryIntegratedLW>(
                  TabTXPrimaryIntegratedLW.JacketLiteTopMetaJacketLiteTopG_te, 
                  weightWithoutSteel, 
                  TabTXPrimaryIntegratedLW.JacketLiteTopMetaJacketLiteTopTotalG_te, 
                  QUnitID.Mass_Tonnes,
                  TabTXPrimaryIntegratedLW.MetaJacketLiteTop_te, 
                  QUnitID.Mass_Tonnes);
            }
            else if (DeckConfiguration == Topside.DeckConfiguration.PreAssembledUnits)
            {
               // Pre-assembled units read secondary steel from the module frame columns.
               secondaryFromChart = techRegion.GetItemFromTable<TabTXSecondaryPau>(
                  TabTXSecondaryPau.EocwkgeModuleFrame, 
                  equipmentWeightForCalc,
                  TabTXSecondaryPau.ModuleFrameG_te,
                  QUnitID.Mass_Tonnes,
                  TabTXSecondaryPau.ModuleFrameG_k,
                  QUnitID.Mass_Tonnes);


               // Left unassigned. Every path either sets it or throws, which the compiler requires
               // before the lookup below.
               TabTXPrimaryPau primaryWeightEquation;
               // Barge and cylindrical hull are chosen by substructure alone. All other
               // substructures are chosen by subtype, and a subtype not listed causes an
               // exception.
               if (SubStructure == Topside.TopsideSubstructureType.Barge)
                  primaryWeightEquation = TabTXPrimaryPau.BargeH_te;
               else if (SubStructure == Topside.TopsideSubstructureType.CylindricalHull)
                  primaryWeightEquation = TabTXPrimaryPau.ModularCHfixedpipebridges_te;
               else
               {
                  // Reached for every substructure other than Barge and CylindricalHull, so the
                  // subtype alone picks the curve. The substructure is not checked against the
                  // subtype here; a Jacket with a TankerConversion subtype, for example, takes the
                  // tanker conversion curve.
                  switch (SubStructureSubType)
                  {
                     // The semisub conversion and newbuild subtypes map to separate curves.
                     case Topside.TopsideSubstructureSubType.SemiSubConversion:
                        primaryWeightEquation = TabTXPrimaryPau.Semisub_LA_Conversions_te;
                        break;
                     case Topside.TopsideSubstructureSubType.SemiSubNewbuild:
                        primaryWeightEquation = TabTXPrimaryPau.Semisub_LA_newbuilds_te;
                        break;
                     // The three tanker subtypes each have their own curve: conversion, ship-shape
                     // newbuild and custom newbuild.
                     case Topside.TopsideSubstructureSubType.TankerConversion:
                        primaryWeightEquation = TabTXPrimaryPau.TankerLAConversionsshipshapeaft_te;
                        break;
                     case Topside.TopsideSubstructureSubType.TankerNewbuildShipShape:
                        primaryWeightEquation = TabTXPrimaryPau.TankerLAnewbuildsshipshESP_te;
                        break;
                     case Topside.TopsideSubstructureSubType.TankerNewBuildCustom:
                        primaryWeightEquation = TabTXPrimaryPau.TankerLAnewbuildscustomaft_te;
                        break;
                     // Any other subtype throws, including GBS and Jacket subtypes. The exception
                     // carries SubStructure as its actual value, and both names in its message.
                     default:
                        throw new ArgumentOutOfRangeException("Substructure", SubStructure, "Substructure and subtype not allowed for pre-assembled units: " + SubStructure.ToString() + "." + SubStructureSubType.ToString());
                  }
               }
               // Same composition as in the other chart branches: full equipment weight,
               // materials, chart secondary steel and bridge link load.
               double weightWithoutSteel = equipmentWeight + totalMaterials + secondaryFromChart + bridgeLinkWeightToSupport_te;
               // Reads the module frame columns, matching the secondary lookup of this branch.
               primaryFromChart = techRegion.GetItemFromTable<TabTXPrimaryPau>(
                  TabTXPrimaryPau.ModuleFrameH_te,
                  weightWithoutSteel,
                  TabTXPrimaryPau.ModuleFrameTotalH_te,
                  QUnitID.Mass_Tonnes,
                  primaryWeightEquation,
                  QUnitID.Mass_Tonnes);

            }

            // Both chart branches end here. A deck configuration that matches none of the branches
            // leaves both values at zero.
            primarySteelWeightTe = primaryFromChart;
            // Copied unchanged; the tanker factor below scales these fields, not the chart values.
            secondarySteelWeightTe = secondaryFromChart;

            // Tanker hulls raise both steel weights by 20 %. For example, 100 te of primary steel
            // becomes 120 te. This comes after the charts, so the raised secondary steel does not
            // change the primary lookup.
            if (SubStructure == Topside.TopsideSubstructureType.Tanker)
            {
               primarySteelWeightTe *= 1.2;
               // For example, 80 te of chart secondary steel becomes 96 te, and 96 te is what gets
               // stored.
               secondarySteelWeightTe *= 1.2;
            }
         }

         // The high-pressure correction scales only primary steel. It runs after every
         // configuration and after any tanker factor, and it reads the secondary steel value that
         // already includes those adjustments.
         if (_topside.IsHighPressureEnvironment)
         {
            // The x value here excludes bridge link load, unlike the chart branches.
            var weightWithoutSteel = equipmentWeight + secondarySteelWeightTe + totalMaterials;
            // For example, 1000 te of equipment, 96 te of secondary steel and 300 te of materials
            // give an x value of 1396 te. The factor is read as dimensionless and then multiplies
            // whatever primary steel the chosen route produced.
            var factor = techRegion.GetItemFromTable<TabTXPrimarySteelHpHtFactors>(
               TabTXPrimarySteelHpHtFactors.TotalEbAndSEcB, 
               weightWithoutSteel, 
               TabTXPrimarySteelHpHtFactors.TotalEbAndSEcBkteAndFactor,
               QUnitID.Mass_Tonnes,
               TabTXPrimarySteelHpHtFactors.TotalEbAndSEcBkFactorFunction,
               QUnitID.Dimensionless_Dimensionless);

            // The factor is dimensionless, read as a scalar. For example, 120 te times a factor of
            // 1.1 gives 132 te.
            primarySteelWeightTe *= factor;
         }
      }

      /// <summary>
      /// Sums the bulk factor times the weight for every equipment item in the enum. Items that
      /// return a factor of 0 add nothing, so new enum members with no case in GetBulkFactor are
      /// silently left out of the sum.
      /// </summary>
      private double CalculateBulkWeight_te(TopsideBulkType bulk)
      {
         // Running total in tonnes across all equipment items.
         double sum = 0.0;
         // Walks every value of TopsideEquipmentItems on every call, whether or not the topside
         // has that item. An absent item contributes only what its cost sheet weight and factor
         // multiply to.
         foreach (TopsideEquipmentItems item in Enum.GetValues(typeof(TopsideEquipmentItems)))
         {
            // The factor is fetched before the weight. For Utilities, GetBulkFactor itself reads
            // the Utilities cost sheet weight and divides by it, and the next step multiplies by
            // that same weight again.
            var factor = GetBulkFactor(bulk, item);
            // Multiphase metering is counted per meter rather than by weight, so its factor is
            // applied to the meter count. For example, 3 meters times a factor of 2 gives 6 te.
            if (item == TopsideEquipmentItems.MultiphaseMetering)
            {
               // The cost sheet weight is not read for this item. A meter count of zero removes it
               // from every sum.
               int multiphaseMeterCount = _topside.MultiphaseMeterCount();
               sum += multiphaseMeterCount * factor;
            }
            else
            {
               // For Utilities this is the weight GetBulkFactor divided by, so the product
               // restores the weighted sum of its sub-items whenever that weight is non-zero.
               var weight = _topside.GetWeightFromCostSheet(item);
               sum += weight * factor;
            }
         }


         // Tanker adjustments apply only to piping (times 1.5) and electrical (times 1.2). Other
         // bulk types are left unchanged.
         if (SubStructure == Topside.TopsideSubstructureType.Tanker)
         {
            // Only piping and electrical are adjusted. SecondarySteel, Instruments, Others and
            // OperatingWeightFactor pass through, so a tanker's operating weight is not raised
            // here.
            switch (bulk)
            {
               case TopsideBulkType.Piping:
                  // For example, 100 te of piping becomes 150 te.
                  sum *= 1.5;
                  break;
               case TopsideBulkType.Electrical:
                  // For example, 50 te of electrical becomes 60 te.
                  sum *= 1.2;
                  break;
            }
         }

         // The compact reduction is applied after the tanker factor. It has no effect on
         // OperatingWeightFactor, which has no row in the table.
         if (DeckConfiguration == Topside.DeckConfiguration.Compact)
         {
            // Uses the full equipment weight, not the reduced value that CalcSteelWeight builds.
            // For example, a compact tanker deck with 100 te of piping and 25 te of equipment
            // gives 100 × 1.5 = 150 te, then 150 × 0.53 = 79.5 te.
            sum = CompactFactor.Apply(sum, bulk, _topside.EquipmentWeight);
         }
         
         // Returned in tonnes after both adjustments. Calculate stores it for the four material
         // types, and CalcSteelWeight uses it for pancake secondary steel.
         return sum;
      }

      /// <summary>
      /// Calculate bulk factor based on bulk type and equipment type
      /// Get factor from DBE
      /// </summary>
      /// <param name="bulk"></param>
      /// <param name="items"></param>
      /// <returns></returns>
      private double GetBulkFactor(TopsideBulkType bulk, TopsideEquipmentItems items)
      {
         // Pairs with no case here return 0, and so drop out of the sums.
         double factor = 0.0;
         // Each case resolves one item to one database column per bulk type. The exceptions are
         // Wellhead and WellheadManifoldingAccessories (pressure dependent), GPSweetMemMem
         // (membrane stage count), DrillingFacilities operating weight, Utilities (weighted
         // sub-items) and Package (fixed values).
         switch (items)
         {
            // Platform trees and spools read fixed columns that do not depend on pressure, unlike
            // the wellhead cases that follow.
            case TopsideEquipmentItems.PlatformXmasTreesAndSpools:
               switch (bulk)
               {
                  // Primary and secondary steel share one factor column.
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     // The OwfSum columns are the ones OperatingWeightTe ends up using. The item's
                     // weight times this factor is its share of operating weight.
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     // Piping, electrical, instruments and others each have their own column, and
                     // the same pattern repeats in most cases below.
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsOther);
                     break;
               }

               break;

            // Every bulk type for wellheads depends on pressure. The high-pressure flag therefore
            // changes the material sums through these columns, as well as changing primary steel
            // through the correction in CalcSteelWeight.
            case TopsideEquipmentItems.Wellhead:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     // For wellhead items the factor columns switch to their high-pressure
                     // versions when the topside is in a high-pressure environment.
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadWtBulkSum, 
                               TabTXSecondaryBulksBasebulks.WellheadWtBulkSumHighpressure);
                     break;

                  case TopsideBulkType.OperatingWeightFactor:
                     // The operating weight factor for wellheads also switches with pressure, so
                     // OperatingWeightTe follows the same flag.
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadOwfSum, 
                               TabTXSecondaryBulksBasebulks.WellheadOwfSumHighpressure);
                     break;

                  case TopsideBulkType.Piping:
                     factor = GetPressureDependentBulkFactor(
                              TabTXSecondaryBulksBasebulks.WellheadPiping, 
                              TabTXSecondaryBulksBasebulks.WellheadPipingHighpressure);
                     break;

                  case TopsideBulkType.Electrical:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadElectrical, 
                               TabTXSecondaryBulksBasebulks.WellheadElectricalHighpressure);
                     break;

                  case TopsideBulkType.Instruments:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadIecsInstruments, 
                               TabTXSecondaryBulksBasebulks.WellheadIecsInstrumentsHighpressure);
                     break;

                  case TopsideBulkType.Others:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadOther, 
                               TabTXSecondaryBulksBasebulks.WellheadOtherHighpressure);
                     break;

               }
               break;

            // Manifolds and accessories follow the same pressure-dependent pattern as wellheads,
            // with their own pair of columns for each bulk type.
            case TopsideEquipmentItems.WellheadManifoldingAccessories:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsWtBulkSum, 
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsWtBulkSumHighpressure);
                     break;

                  case TopsideBulkType.OperatingWeightFactor:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsOwfSum, 
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsOwfSumHighpressure);
                     break;

                  case TopsideBulkType.Piping:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsPiping, 
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsPipingHighpressure);
                     break;

                  case TopsideBulkType.Electrical:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsElectrical, 
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsElectricalHighpressure);
                     break;

                  case TopsideBulkType.Instruments:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsInstruments, 
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsInstrumentsHighpressure);
                     break;

                  case TopsideBulkType.Others:
                     factor = GetPressureDependentBulkFactor(
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsOther, 
                               TabTXSecondaryBulksBasebulks.WellheadManifoldsOtherHighpressure);
                     break;
               }

               break;

            // Factors here are per meter, because CalculateBulkWeight_te multiplies them by the
            // meter count. In the other cases factors are per tonne of item weight.
            case TopsideEquipmentItems.MultiphaseMetering:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MmMeterWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     // The operating weight contribution of metering also scales with the meter
                     // count, not with a weight.
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MmMeterOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MmMeterPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MmMeterElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MmMeterInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MmMeterOther);
                     break;
               }

               break;

            // Manifold pigging reads the MpPig columns, with no pressure or stage dependency.
            case TopsideEquipmentItems.ManifoldPigging:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MpPigWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MpPigOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MpPigPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MpPigElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MpPigInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MpPigOther);
                     break;
               }

               break;

            // The oil processing items from here through OPPheCooling read one fixed column per
            // bulk type, with no pressure or stage dependency.
            case TopsideEquipmentItems.OPSeparation:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpseparationWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpseparationOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpseparationPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpseparationElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpseparationInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpseparationOthers);
                     break;
               }

               break;

            // Dehydration reads the Opdehydration columns.
            case TopsideEquipmentItems.OPDehydration:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpdehydrationWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpdehydrationOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpdehydrationPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpdehydrationElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpdehydrationInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpdehydrationOthers);
                     break;
               }

               break;

            // Heating reads the Opheating columns; the plate heat exchanger heating and cooling
            // items below have separate columns.
            case TopsideEquipmentItems.OPHeating:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpheatingWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpheatingOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpheatingPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpheatingElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpheatingInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpheatingOthers);
                     break;
               }
               break;

            // Cooling is split into two items with separate columns, this one and OPSATCooling.
            case TopsideEquipmentItems.OPFFCooling:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpffcoolingWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpffcoolingOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpffcoolingPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpffcoolingElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpffcoolingInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpffcoolingOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.OPSATCooling:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpsatcoolingWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpsatcoolingOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpsatcoolingPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpsatcoolingElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpsatcoolingInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpsatcoolingOthers);
                     break;
               }

               break;

            // Plate heat exchanger heating reads the Oppheheating-prefixed columns.
            case TopsideEquipmentItems.OPPheHeating:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheheatingWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheheatingOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheheatingPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheheatingElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheheatingInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheheatingOthers);
                     break;
               }
               break;

            // Each bulk type here reads a column whose name begins with OppheatingOwfSum,
            // including the operating weight factor from OppheatingOwfSumOwfSum.
            case TopsideEquipmentItems.OPPheCooling:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheatingOwfSumWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheatingOwfSumOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheatingOwfSumPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheatingOwfSumElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheatingOwfSumInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OppheatingOwfSumOthers);
                     break;
               }
               break;

            // Oil export reads the Oilexport columns; instruments use OilexportIecsInstruments.
            case TopsideEquipmentItems.OilExport:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OilexportWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OilexportOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OilexportPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OilexportElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OilexportIecsInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OilexportOther);
                     break;
               }

               break;

            // Export oil pigging reads the Opigel columns.
            case TopsideEquipmentItems.ExportOilPigging:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpigelWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpigelOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpigelPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpigelElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpigelInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OpigelOther);
                     break;
               }

               break;

            // The dry oil tank reads the Odrybuffer columns.
            case TopsideEquipmentItems.DryOilTank:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OdrybufferWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OdrybufferOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OdrybufferPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OdrybufferElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OdrybufferInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OdrybufferOthers);
                     break;
               }

               break;

            // Gas processing items from here read fixed columns, except GPSweetMemMem, which
            // depends on the membrane stage count.
            case TopsideEquipmentItems.GPCoolingAir:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpcoolingairWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpcoolingairOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpcoolingairPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpcoolingairElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpcoolingairInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpcoolingairOther);
                     break;
               }

               break;

            // Cooling water reads the Gpseacooling columns.
            case TopsideEquipmentItems.GPCoolingWater:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpseacoolingWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpseacoolingOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpseacoolingPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpseacoolingElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpseacoolingInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpseacoolingOthers);
                     break;
               }

               break;

            // Mercury removal reads the Mercuryremoval columns.
            case TopsideEquipmentItems.GPMercuryRemoval:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MercuryremovalWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MercuryremovalOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MercuryremovalPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MercuryremovalElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MercuryremovalInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MercuryremovalOthers);
                     break;
               }

               break;

            // The pre-treatment columns for piping, electrical, instruments and others carry Iecs
            // in their names, while steel and operating weight do not.
            case TopsideEquipmentItems.GPSweetMemPre:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetmempreWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetmempreOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetmempreIecsPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetmempreIecsElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetmempreIecsInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetmempreIecsOther);
                     break;
               }

               break;

            // Each bulk type here picks a single-stage or two-stage column through
            // GetCO2MembraneBulkFactor. An unsupported stage count throws, which ends the whole
            // item walk for any bulk type. The column names are used as the table defines them.
            case TopsideEquipmentItems.GPSweetMemMem:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = GetCO2MembraneBulkFactor(
                        TabTXSecondaryBulksBasebulks.Oco2membraneWtBulkSum, 
                        TabTXSecondaryBulksBasebulks.CHANGEDEQ);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = GetCO2MembraneBulkFactor(
                        TabTXSecondaryBulksBasebulks.CHANGEDFB, 
                        TabTXSecondaryBulksBasebulks.CHANGEDJT);
                     break;
                  case TopsideBulkType.Piping:
                     factor = GetCO2MembraneBulkFactor(
                        TabTXSecondaryBulksBasebulks.Oco2membranePiping, 
                        TabTXSecondaryBulksBasebulks.CHANGEDER);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = GetCO2MembraneBulkFactor(
                        TabTXSecondaryBulksBasebulks.CHANGEDES, 
                        TabTXSecondaryBulksBasebulks.CHANGEDET);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = GetCO2MembraneBulkFactor(
                        TabTXSecondaryBulksBasebulks.CHANGEDEU, 
                        TabTXSecondaryBulksBasebulks.CHANGEDEV);
                     break;
                  case TopsideBulkType.Others:
                     factor = GetCO2MembraneBulkFactor(
                        TabTXSecondaryBulksBasebulks.CHANGEDEW, 
                        TabTXSecondaryBulksBasebulks.CHANGEDEX);
                     break;

               }
               break;

            // Amine sweetening reads the Gpsweetamine columns.
            case TopsideEquipmentItems.GPSweetAmine:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetamineWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetamineOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetaminePiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetamineElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetamineInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetamineOther);
                     break;
               }

               break;

            // The ZnO vessel and the ZnO bed are separate items with separate columns, so each has
            // its own cost sheet weight.
            case TopsideEquipmentItems.GPSweetZnOVessel:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetvesselWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetvesselOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetvesselPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetvesselElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetvesselInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetvesselOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.GPSweetZnOBed:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetbedWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetbedOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetbedPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetbedElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetbedInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpsweetbedOthers);
                     break;
               }

               break;

            // Glycol dehydration reads the Gpglycol columns.
            case TopsideEquipmentItems.GPDehyGlycol:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpglycolWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpglycolOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpglycolPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpglycolElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpglycolInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpglycolOthers);
                     break;
               }

               break;

            // The mol sieve vessel and the mol sieve bed are separate items with separate columns,
            // like the ZnO pair.
            case TopsideEquipmentItems.GPDehyMolSieveVessel:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievevesselWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievevesselOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievevesselPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievevesselElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievevesselInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievevesselOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.GPDehyMolSieveBed:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievebedWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievebedOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievebedPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievebedElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievebedInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmolsievebedOthers);
                     break;
               }

               break;

            // The three dewpointing items, LTS, refrigeration and turbo, each have their own
            // column set.
            case TopsideEquipmentItems.GPDewpointingLTS:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpltsWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpltsOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpltsPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpltsElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpltsInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpltsOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.GPDewpointingRefrig:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GprefrigWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GprefrigOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GprefrigPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GprefrigElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GprefrigInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GprefrigOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.GPDewpointingTurbo:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpdpturboWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpdpturboOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpdpturboPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpdpturboElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpdpturboInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpdpturboOthers);
                     break;
               }

               break;

            // Stabilisation reads the Gpstabu columns.
            case TopsideEquipmentItems.GPStabilisation:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpstabuWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpstabuOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpstabuPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpstabuElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpstabuInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpstabuOthers);
                     break;
               }

               break;

            // The cases here are listed in a different order, with Piping last; case order in a
            // switch does not change the result.
            case TopsideEquipmentItems.GPMetering:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmeteringWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmeteringOwfSum);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmeteringElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmeteringInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmeteringOther);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GpmeteringPiping);
                     break;
               }

               break;

            // The centrifugal compressor items are split by turbine drive and electric drive, each
            // with its own columns.
            case TopsideEquipmentItems.GCCentrifugalTurbine:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengturbWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengturbOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengturbPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengturbElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengturbInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengturbOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.GCCentrifugalElectric:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengelecWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengelecOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengelecPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengelecElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengelecInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocengelecOthers);
                     break;
               }

               break;

            // The reciprocating compressor items are likewise split by gas engine drive and
            // electric drive.
            case TopsideEquipmentItems.GCReciprocatingGasEngine:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengreciprocatingWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengreciprocatingOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengreciprocatingPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengreciprocatingElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengreciprocatingInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengreciprocatingOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.GCReciprocatingElectric:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengelecWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengelecOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengelecPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengelecElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengelecInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoengelecOthers);
                     break;
               }

               break;

            // The scrubber, cooler and export pigging items each have their own gas compression
            // column sets.
            case TopsideEquipmentItems.GCScrubber:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocscrubberWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocscrubberOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocscrubberPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocscrubberElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocscrubberInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocscrubberOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.GCCooler:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoccoolerWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoccoolerOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoccoolerPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoccoolerElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoccoolerInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseoccoolerOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.GcExportPigging:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocpigelWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocpigelOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocpigelPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocpigelElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocpigelInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.GaseocpigelOthers);
                     break;
               }

               break;

            // The water injection items from here read fixed columns, one item per treatment stage
            // or drive type.
            case TopsideEquipmentItems.WIFineFilter:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscfinefilterWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscfinefilterOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscfinefilterPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscfinefilterElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscfinefilterInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscfinefilterOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.WIDeaerator:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscdeaeratorWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscdeaeratorOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscdeaeratorPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscdeaeratorElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscdeaeratorInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscdeaeratorOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.WISulphateRemoval:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscsrWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscsrOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscsrPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscsrElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscsrInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscsrOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.WIUltrafiltration:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscufWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscufOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscufPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscufElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscufInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscufOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.WIMediaFilters:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscmfWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscmfOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscmfPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscmfElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscmfInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscmfOthers);
                     break;
               }

               break;

            // The injection pumps are split by turbine drive and electric drive.
            case TopsideEquipmentItems.WIPumpTurbineDrive:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpturbineWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpturbineOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpturbinePiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpturbineElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpturbineInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpturbineOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.WIPumpElectricDrive:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecOthers);
                     break;
               }

               break;

            // The air-cooled and water-cooled VFD items have separate column sets.
            case TopsideEquipmentItems.WIAirCooledVFD:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumOthers);
                     break;
               }
               break;

            case TopsideEquipmentItems.WIWaterCooledVFD:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumOthers);
                     break;
               }
               break;

            // Comms and control reads the Iecsiecs columns.
            case TopsideEquipmentItems.CommsControl:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IecsiecsWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IecsiecsOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IecsiecsPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IecsiecsElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IecsiecsInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IecsiecsOthers);
                     break;
               }

               break;
            // Drilling facilities weight is subtracted from equipment fabrication, but the item
            // still adds to every material sum through these factors.
            case TopsideEquipmentItems.DrillingFacilities:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MdfWtBulkSum);
                     break;
                  // Only the operating weight factor comes from outside the database. Steel and
                  // the four material types still read Mdf columns.
                  case TopsideBulkType.OperatingWeightFactor:
                     // The operating weight factor for drilling comes from the drilling facilities
                     // object instead of the database. If that object is null the factor is 0.
                     var drillingFacilities = _topside.DrillingFacilities;
                     if (drillingFacilities != null)
                        factor = drillingFacilities.OperatingWeightFactor;
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MdfPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MdfElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MdfInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.MdfOthers);
                     break;
               }
               break;

            // Quarters are also subtracted from equipment fabrication, yet they contribute to the
            // material sums through these columns.
            case TopsideEquipmentItems.Quarters:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeQuartersWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeQuartersOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeQuartersPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeQuartersElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeQuartersInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeQuartersOther);
                     break;
               }

               break;

            // Blast wall is subtracted from equipment fabrication, but it is left in the equipment
            // weight that CalcSteelWeight uses for the secondary steel charts.
            case TopsideEquipmentItems.BlastWall:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeBlastwallWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeBlastwallOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeBlastwallPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeBlastwallElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeBlastwallInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeBlastwallOthers);
                     break;
               }

               break;

            // The braces give this case its own scope for the locals below. Its factor is
            // computed, not read directly.
            case TopsideEquipmentItems.Utilities:
            {
               // Utilities is a weighted combination of its sub line items. If the sub-component
               // is missing, the factor is 0.
               var utilities = (TopsideUtilities)this._topside.GetSubComponent(Topside.TopsidesSubComponent.Utilities);

               // The utilities sub-component is cast without a type check. The cast does not fail
               // for null, which is what this test handles.
               if (utilities == null)
               {
                  factor = 0.0;
                  // Leaves the outer switch at once, so the division below is skipped.
                  break;
               }

               // Used below as the divisor. The summed sub-item weight is turned back into one
               // factor per tonne of utilities weight, because the caller multiplies by the same
               // cost sheet weight.
               var equipmentWeight_te = this._topside.GetWeightFromCostSheet(items);
               // Weighted sum of sub-item weights, in tonnes, for the requested bulk type.
               var weight_te = 0.0;
               // Despite its name, this holds each sub-item's cost sheet weight in turn.
               var weightFactor = 0.0;
               // Holds the database factor that pairs with the current sub-item weight.
               var bulkFactor = 0.0;

               // Each branch visits the same 21 utilities sub-items in the same order, differing
               // only in the column suffix. A bulk type with no branch leaves weight_te at 0.
               switch (bulk)
               {
                  // Primary and secondary steel share the WtBulkSum columns here as well.
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     // Each group of three lines reads one sub-item weight and its factor, then
                     // adds their product. For example, 100 te of produced water at 0.3 adds 30
                     // te.
                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ProducedWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.HeatingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.CoolingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FlareAndVent);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SeawaterLift);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FuelGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     // Chemical injection and storage follows the same pattern; every sub-item is
                     // looked up by its own TULineItems value.
                     weightFactor =  utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ChemicalInjectionAndStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ClosedDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.OpenDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.DieselStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.AviationFuel);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InstrumentAndPlantAir);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InertGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinertgasWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.PotableWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SewageTreatment);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Firefighting);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Other);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.MechanicalHandling);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Hvac);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.LifeBoats);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FastRescueCraft);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftWtBulkSum);
                     weight_te += weightFactor * bulkFactor;

                     // After the steel branch, weight_te holds the 21-item weighted sum, which is
                     // divided below.
                     break;

                  // The OwfSum columns give the utilities share of operating weight through the
                  // same ratio.
                  case TopsideBulkType.OperatingWeightFactor:
                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ProducedWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.HeatingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.CoolingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FlareAndVent);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SeawaterLift);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FuelGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor =  utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ChemicalInjectionAndStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ClosedDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.OpenDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.DieselStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.AviationFuel);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InstrumentAndPlantAir);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InertGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinertgasOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.PotableWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SewageTreatment);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Firefighting);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Other);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.MechanicalHandling);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Hvac);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.LifeBoats);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FastRescueCraft);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftOwfSum);
                     weight_te += weightFactor * bulkFactor;

                     break;

                  // The Piping columns, same 21 sub-items.
                  case TopsideBulkType.Piping:
                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ProducedWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.HeatingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.CoolingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FlareAndVent);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SeawaterLift);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FuelGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor =  utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ChemicalInjectionAndStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstoragePiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ClosedDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.OpenDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.DieselStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.AviationFuel);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InstrumentAndPlantAir);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InertGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinertgasPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.PotableWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SewageTreatment);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Firefighting);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Other);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.MechanicalHandling);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Hvac);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.LifeBoats);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsPiping);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FastRescueCraft);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftPiping);
                     weight_te += weightFactor * bulkFactor;
                     break;

                  // The Electrical columns, same 21 sub-items.
                  case TopsideBulkType.Electrical:
                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ProducedWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.HeatingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.CoolingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FlareAndVent);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SeawaterLift);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FuelGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor =  utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ChemicalInjectionAndStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ClosedDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.OpenDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.DieselStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.AviationFuel);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InstrumentAndPlantAir);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InertGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinertgasElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.PotableWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SewageTreatment);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Firefighting);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Other);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.MechanicalHandling);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Hvac);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.LifeBoats);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsElectrical);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FastRescueCraft);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftElectrical);
                     weight_te += weightFactor * bulkFactor;

                     break;

                  // The Instruments columns, same 21 sub-items.
                  case TopsideBulkType.Instruments:
                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ProducedWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.HeatingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.CoolingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FlareAndVent);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SeawaterLift);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FuelGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor =  utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ChemicalInjectionAndStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ClosedDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.OpenDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.DieselStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.AviationFuel);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InstrumentAndPlantAir);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InertGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinertgasInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.PotableWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SewageTreatment);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Firefighting);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Other);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.MechanicalHandling);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Hvac);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.LifeBoats);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsInstruments);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FastRescueCraft);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftInstruments);
                     weight_te += weightFactor * bulkFactor;

                     break;

                  // The Others columns, same 21 sub-items.
                  case TopsideBulkType.Others:
                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ProducedWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.HeatingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.CoolingMedium);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FlareAndVent);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SeawaterLift);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FuelGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor =  utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ChemicalInjectionAndStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.ClosedDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.OpenDrains);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.DieselStorage);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.AviationFuel);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InstrumentAndPlantAir);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.InertGas);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsinertgasOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.PotableWater);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.SewageTreatment);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Firefighting);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Other);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.MechanicalHandling);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.Hvac);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.LifeBoats);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsOthers);
                     weight_te += weightFactor * bulkFactor;

                     weightFactor = utilities.GetWeightFromCostSheet(TopsideUtilities.TULineItems.FastRescueCraft);
                     bulkFactor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftOthers);
                     weight_te += weightFactor * bulkFactor;

                     break;
               }

               // A zero utilities weight yields a factor of 0 rather than a division by zero. For
               // example, 40 te of weighted sub-items over 200 te of utilities gives a factor of
               // 0.2.
               if (equipmentWeight_te == 0)
                  factor = 0;
               else
                  factor = weight_te / equipmentWeight_te;

            }
            // Ends the Utilities case after the ratio is set or the null check has returned 0.
            break;

            // Flare structure is subtracted from equipment fabrication, and still adds to the
            // material sums through these columns.
            case TopsideEquipmentItems.FlareStructure:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeFlarestructureWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeFlarestructureOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeFlarestructurePiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeFlarestructureElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeFlarestructureInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeFlarestructureOthers);
                     break;
               }

               break;

            // The power items (generation, distribution, emergency, solar, UPS and battery) each
            // read their own Ipsd column set.
            case TopsideEquipmentItems.PowerGeneration:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.PowerDistribution:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPowerdistWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPowerdistOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPowerdistPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPowerdistElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPowerdistInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdPowerdistOthers);
                     break;
               }

               break;
            case TopsideEquipmentItems.PowerEmergency:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdEmergencyWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdEmergencyOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdEmergencyPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdEmergencyElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdEmergencyInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdEmergencyOthers);
                     break;
               }
               break;

            // The solar panel and solar battery items have separate column sets.
            case TopsideEquipmentItems.AuxiliarySolarPVPanelSystem:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.AuxiliarySolarPVBatterySystem:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.Ups:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdUpsWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdUpsOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdUpsPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdUpsElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdUpsInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdUpsOthers);
                     break;
               }

               break;
            case TopsideEquipmentItems.BatterySystem:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdBatterysystemWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdBatterysystemOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdBatterysystemPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdBatterysystemElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdBatterysystemInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.IpsdBatterysystemOthers);
                     break;
               }
               break;

            // The heat recovery and OTSG items from here read Otsg-prefixed column sets.
            case TopsideEquipmentItems.WasteHeatRecovery:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWasteheatWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWasteheatOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWasteheatPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWasteheatElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWasteheatInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWasteheatOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.OtsgUnit:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgOtsgunitWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgOtsgunitOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgOtsgunitPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgOtsgunitElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgOtsgunitInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgOtsgunitOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.OtsgPlant:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWtebploantWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWtebploantOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWtebploantPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWtebploantElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWtebploantInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgWtebploantOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.OtsgSteamGen:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsOthers);
                     break;
               }

               break;

            // Electrical buildings are subtracted from equipment fabrication, and still add to the
            // material sums through these columns.
            case TopsideEquipmentItems.ElectricalBuildings:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeEbuildingWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeEbuildingOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeEbuildingPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeEbuildingElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeEbuildingInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.AmeEbuildingOthers);
                     break;
               }

               break;
            // The three subsea support items, DEH, EHTF and MPP, each read their own Subsea column
            // set.
            case TopsideEquipmentItems.FacilitiesForSubseaDeh:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseadehWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseadehOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseadehPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseadehElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseadehInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseadehOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.FacilitiesForSubseaEhtf:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaEhtfWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaEhtfOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaEhtfPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaEhtfElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaEhtfInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaEhtfOthers);
                     break;
               }

               break;

            case TopsideEquipmentItems.FacilitiesForSubseaMpp:

               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaMmWtBulkSum);
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaMmOwfSum);
                     break;
                  case TopsideBulkType.Piping:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaMmPiping);
                     break;
                  case TopsideBulkType.Electrical:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaMmElectrical);
                     break;
                  case TopsideBulkType.Instruments:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaMmInstruments);
                     break;
                  case TopsideBulkType.Others:
                     factor = techRegion.GetItem(TabTXSecondaryBulksBasebulks.SubseaMmOthers);
                     break;
               }

               break;

            // Packages contribute no bulk materials, and their own weight counts fully toward
            // operating weight.
            case TopsideEquipmentItems.Package:
               switch (bulk)
               {
                  case TopsideBulkType.PrimarySteel:
                  case TopsideBulkType.SecondarySteel:
                  case TopsideBulkType.Piping:
                  case TopsideBulkType.Electrical:
                  case TopsideBulkType.Instruments:
                  case TopsideBulkType.Others:
                     // Fixed at 0, so a package adds nothing to steel or the four material sums,
                     // whatever its weight.
                     factor = 0;
                     break;
                  case TopsideBulkType.OperatingWeightFactor:
                     // A factor of 1 adds the package's full cost sheet weight to the operating
                     // weight sum. For example, a 50 te package adds 50 te.
                     factor = 1;
                     break;
               }
               break;
         }

         // Returns 0.0 for any item or bulk type not matched above.
         return factor;
      }

      /// <summary>
      /// Chooses between the high-pressure and normal factor columns according to the topside
      /// pressure environment.
      /// </summary>
      private double GetPressureDependentBulkFactor(DataItem lowPressureDataItem, DataItem highPressureDataItem)
      {
         // The flag is read on each call, so the wellhead factors and the primary steel correction
         // in CalcSteelWeight follow the same flag within a run.
         if (_topside.IsHighPressureEnvironment)
            return techRegion.GetItem(highPressureDataItem);

         // The normal-pressure column, used whenever the flag is not set.
         return techRegion.GetItem(lowPressureDataItem);
      }

      /// <summary>
      /// A missing gas processing object, or 0 or 1 stages, uses the single-stage column. Two
      /// stages use the two-stage column. Any other count throws an exception.
      /// </summary>
      private double GetCO2MembraneBulkFactor(DataItem SingleStage, DataItem TwoStage)
      {
         // Assigned on every path that does not throw, before the lookup at the end.
         DataItem dataItem;
         // The gas processing object is read once per call.
         GasProcessing gasProc = this._topside.GasProcessing;

         // Without a gas processing object the single-stage column is used, and no exception is
         // raised.
         if (gasProc == null)
            dataItem = SingleStage;
         else
         {
            switch (gasProc.CO2MembraneStages)
            {
               // A stage count of zero is treated the same as one stage.
               case 0:
               case 1:
                  dataItem = SingleStage;
                  break;

               case 2:
                  dataItem = TwoStage;
                  break;

               // Any count other than 0, 1 or 2 throws, including negative values. This ends the
               // item walk that asked for the factor.
               default:
                  throw new ArgumentOutOfRangeException(
                  "Unknown number of stages for CO2 membrane process in topsides bulk factors.");
            }
         }

         // Unlike the other GetItem calls in this class, this lookup passes the dimensionless unit
         // explicitly.
         return techRegion.GetItem(dataItem, QUnitID.Dimensionless_Dimensionless);
      }


      /// <summary>
      /// Calculates Bulk weights for entire deck
      /// </summary>
      public void Calculate()
      {
         // Starts at zero and is set once the four material properties are stored. It is the only
         // materials figure passed to CalcSteelWeight.
         double totalMaterials = 0.0;

         /// _topsideprops[x] type is always TYPE_WEIGHT for all these so SetBestUnit would be weird to use here for specifying a particular unit
         /// So use below math to produce answer in units that are required.
         double equipmentFabWtBulkSum_te = CalcBulkWeightsFromFactors(TopsideBulkType.Equipment);
         // Each result is stored in tonnes straight after it is computed. totalMaterials later
         // reads these stored values back.
         _topsideProps["EquipmentFabrication"].Parse(equipmentFabWtBulkSum_te, QUnitID.Mass_Tonnes);

         // The four material types are independent of each other and of equipment fabrication, but
         // all four must be stored before totalMaterials is read. Piping already includes tanker
         // ×1.5 and any compact reduction.
         double pipGenWtBulkSum_te = CalcBulkWeightsFromFactors(TopsideBulkType.Piping);
         _topsideProps["PipingMaterials"].Parse(pipGenWtBulkSum_te, QUnitID.Mass_Tonnes);

         // Electrical already includes tanker ×1.2 and any compact reduction.
         double EleWtBulkSum_te = CalcBulkWeightsFromFactors(TopsideBulkType.Electrical);
         _topsideProps["ElectricalMaterials"].Parse(EleWtBulkSum_te, QUnitID.Mass_Tonnes);

         // Instruments receive no tanker factor, only the compact reduction when it applies.
         double InstWtBulkSum_te = CalcBulkWeightsFromFactors(TopsideBulkType.Instruments);
         _topsideProps["InstrumentMaterials"].Parse(InstWtBulkSum_te, QUnitID.Mass_Tonnes);

         // Others receive no tanker factor, and on compact decks they use the same reduction row
         // as piping.
         double OthWtBulkSum_te = CalcBulkWeightsFromFactors(TopsideBulkType.Others);
         _topsideProps["OtherMaterials"].Parse(OthWtBulkSum_te, QUnitID.Mass_Tonnes);

         // Sums piping, electrical, instruments and others as stored. Equipment fabrication is not
         // included. Steel depends on this total, so it must be calculated last.
         totalMaterials = _topsideProps["PipingMaterials"].ToDouble(QUnitID.Mass_Tonnes) + _topsideProps["ElectricalMaterials"].ToDouble(QUnitID.Mass_Tonnes) + _topsideProps["InstrumentMaterials"].ToDouble(QUnitID.Mass_Tonnes) + _topsideProps["OtherMaterials"].ToDouble(QUnitID.Mass_Tonnes);

         // Must come after the four stores, because totalMaterials is built from them. On a
         // pancake deck it also runs a further item walk for the secondary steel factors.
         CalcSteelWeight(totalMaterials);
         // If CalcSteelWeight throws for an unsupported substructure, the two steel stores here
         // are skipped and those properties keep earlier values. The material properties above are
         // already updated by then.
         _topsideProps["PrimarySteelMaterials"].Parse(primarySteelWeightTe, QUnitID.Mass_Tonnes);
         // Stores the secondary steel after any compact reduction and tanker factor.
         _topsideProps["SecondarySteelMaterials"].Parse(secondarySteelWeightTe, QUnitID.Mass_Tonnes);
      }

      /// <summary>
      /// Get bulk factors for operating weights by summing weights of all equipments in topside
      /// </summary>
      /// <returns>Operating weights in TE</returns>
      internal double OperatingWeightTe()
      {
         // Operating weight is the operating weight factor sum over all items plus the topside
         // materials weight.
         Object sum = 0.0;

         //NOw, add the result from the bulks factor * weight return the sum
         sum = (double)sum + CalculateBulkWeight_te(TopsideBulkType.OperatingWeightFactor);

         // The running total was started as a boxed double, so this unboxing cast matches its
         // type.
         double operatingWeightTe = (double)sum;

         // Added once, after the factor sum, so no operating weight factor, tanker factor or
         // compact step touches it. For example, 900 te of weighted equipment plus 400 te of
         // materials gives 1300 te.
         double materialsWeight = _topside.MaterialsWeight;

         operatingWeightTe += materialsWeight;

         // Returned in tonnes; this method does not store it in the property bag.
         return operatingWeightTe;
      }
      #endregion
   }
}
