/*
 * Builds the cost line items for one pipeline termination under a given parent QCostValue. The
 * termination type picks which items are added, and the termination location picks what they are
 * named. The public entry method calls exactly one private builder. Each builder first fetches a
 * name dictionary for the location, then creates a titled group total under the parent, then adds
 * its line items to that total in a fixed order. The steel lazy-wave, rigid/J-tube, steel catenary
 * and single-leg hybrid builders pass insulation to a shared helper, which nests a sub-group at
 * export and receiving ends. Nothing is cached between calls, and every name dictionary is built
 * fresh.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// Static with no fields, so calls need no setup and cannot affect one another. Everything a
    /// call creates goes into the QCostValue tree the caller passes in.
    /// </summary>
    public static class TerminationCostValueHandler
    {
        #region Cost Value Term Names

        /// <summary>
        /// Keys for the per-location name dictionaries. Builders never hard-code item names and
        /// always look them up by one of these keys. Indexing a dictionary with a key it does not
        /// hold throws KeyNotFoundException, so a builder may only use keys that are present for
        /// every location it can be called with.
        /// </summary>
        private enum TerminationCostValueName
        {
            /// <summary>
            /// Read only by the single-leg hybrid builder, for its flexible linepipe item.
            /// </summary>
            SingleLegHybridFlexiblePipe = 2033,
            LinePipe = 2034,
            Coating = 2035,
            Insulation = 2036,
            Anodes = 2037,
            /// <summary>
            /// Read only by the rigid, retrofit and J-tube builder.
            /// </summary>
            Clamps = 2038,
            Strakes = 2039,
            /// <summary>
            /// The length-based buoyancy item, read only by the steel catenary builder.
            /// </summary>
            Buoyancy = 2040,
            FlexJoint = 2041,
            /// <summary>
            /// Read only by the flexible lazy-S builder, for its riser arch buoy item.
            /// </summary>
            RiserSystem = 2042,
            PipelineTieIn = 2043,
            /// <summary>
            /// Read only by the top-tension builder.
            /// </summary>
            TensioningEquipment = 2044,
            /// <summary>
            /// Read only by the single-leg hybrid builder.
            /// </summary>
            UpperAssembly = 2045,
            BuoyancyCans = 2046,
            LowerAssembly = 2047,
            Foundation = 2048,
            SpoolsFlgsFittings = 2049,
            ShoreApproachMaterials = 2050,
            Sesdvs = 2051,
            /// <summary>
            /// Read only in the export and receiving branch of the insulation helper. The subsea
            /// branch never needs it.
            /// </summary>
            InsulationTotal = 2052,
            /// <summary>
            /// Read only when the packing flag is true and the location is an export or receiving
            /// end.
            /// </summary>
            InsulationPacking = 2053,
            /// <summary>
            /// Read only by the steel lazy-wave builder, where it is counted as Dimensionless
            /// instead of by length.
            /// </summary>
            DistributedBuoyancyModules = 2054,
            BendStiffener = 2055,
            BendRestrictor = 2056
        }
        #endregion

        /// <summary>
        /// Checks terminationTypeSpecific first and terminationTypeGeneral only afterwards. A
        /// matching specific riser type therefore wins over a general type of PipelineTieIn or
        /// ShoreApproach. At most one builder runs per call. If neither argument matches any
        /// branch, the method returns without adding anything to parentQCostValue.
        /// isInsulationPackingLineItemRequired reaches only the four builders that use the
        /// insulation helper; the lazy-S, top-tension, tie-in and shore-approach builders never
        /// receive it.
        /// </summary>
        public static void CreateTerminationTypeDependentCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue,
            TerminationTypeGeneral terminationTypeGeneral, TerminationTypeSpecific terminationTypeSpecific, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName, bool isInsulationPackingLineItemRequired)
        {
            // Steel fixed, steel retrofit and J-tube risers share one item layout, and it is the
            // only layout that includes clamps.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSteelFixed ||
                terminationTypeSpecific == TerminationTypeSpecific.RiserSteelRetrofit ||
                terminationTypeSpecific == TerminationTypeSpecific.RiserJTube)
            {
                // The early return after each builder stops later checks from adding a second
                // group under the same parent.
                CreateRigidRetrofitJTubeTerminationQCostValues(terminationLocation, parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName,
                    isInsulationPackingLineItemRequired);
                return;
            }

            // Steel catenary is like the lazy-wave layout, but with length-based buoyancy in place
            // of distributed buoyancy modules.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSteelCatenary)
            {
                CreateSteelCatenaryTerminationQCostValues(terminationLocation, parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName,
                    isInsulationPackingLineItemRequired);
                return;
            }

            // Lazy-S is one of two riser types built without the insulation helper, so it gets no
            // packing flag.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserFlexibleLazyS)
            {
                CreateFlexibleLazySTerminationQCostValues(terminationLocation, parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);
                return;
            }

            // Top tension also skips the insulation helper and always adds a single flat
            // insulation item.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserTopTension)
            {
                CreateTopTensionTerminationQCostValues(terminationLocation, parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);
                return;
            }

            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSteelLazyWave)
            {
                CreateSteelLazyWaveTerminationQCostValues(terminationLocation, parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName,
                    isInsulationPackingLineItemRequired);
                return;
            }

            // Single-leg hybrid is the last specific type checked before the general types are
            // tried.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                CreateSingleLegHybridTerminationQCostValues(terminationLocation, parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName,
                    isInsulationPackingLineItemRequired);
                return;
            }

            // Reached only when the specific type is none of the six riser types tested above.
            if (terminationTypeGeneral == TerminationTypeGeneral.PipelineTieIn)
            {
                CreatePipelineTieInTerminationQCostValues(terminationLocation, parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);
                return;
            }

            // The last branch needs no return because nothing follows it. Any other general type
            // falls through and adds nothing.
            if (terminationTypeGeneral == TerminationTypeGeneral.ShoreApproach)
            {
                CreateShoreApproachQCostValues(terminationLocation, parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);
            }
        }

        #region Riser methods
        /// <summary>
        /// Follows the common riser opening of linepipe, coating, insulation and anodes. It then
        /// adds strakes, distributed buoyancy modules, flex-joint, spools and the shutdown valve
        /// item, in that order.
        /// </summary>
        private static void CreateSteelLazyWaveTerminationQCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName, bool isInsulationPackingLineItemRequired)
        {
            // The names are fetched before anything is added. An unhandled location therefore
            // throws here, before the parent gets a title and total with no items under them.
            var costValueNames = GetTerminationCostValueNames(terminationLocation, mainTerminationQCostValueNamePrefix);
            // Items below go under the returned group total, not under the parent, so they stay
            // grouped inside this termination.
            var terminationQCostValue = CreateMainTerminationQCostValue(parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);

            // AddLineItem returns the new item, so IndentLevel can be set in the same statement.
            // Level 2 is used for the plain line items that sit directly under the termination
            // total.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.LinePipe], "Riser linepipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Coating], "Coating", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;

            // Insulation sits between coating and anodes. At an export or receiving end the helper
            // inserts a nested title and total here instead of one item.
            CreateInsulationQCostValues(terminationQCostValue, costValueNames, terminationLocation, isInsulationPackingLineItemRequired);

            // The anodes item is kept in a variable because two properties are set on it. In every
            // builder that adds anodes, it is the only item given a RoundToDP value, which is 1.
            var anodesQCostValue = terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Anodes], "Anodes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            anodesQCostValue.IndentLevel = 2;
            anodesQCostValue.RoundToDP = 1;

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Strakes], "Strakes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            // The only builder that counts buoyancy as a Dimensionless quantity of modules rather
            // than by length.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.DistributedBuoyancyModules], "Distributed buoyancy modules", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.FlexJoint], "Flex-joint", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            // The shutdown valve item is always added last, after spools, in every builder in this
            // class.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.SpoolsFlgsFittings], "Spools, flanges & fittings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Sesdvs], "Subsea emergency shutdown valve system", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
        }

        /// <summary>
        /// Adds two items to the parent: a GroupTitle named prefix + "Title" and a GroupTotal named
        /// prefix + "Total", both showing the display name. It returns the total so callers can
        /// attach items under it. With prefix "P", the names are "PTitle" and "PTotal". The title
        /// is added first, so it comes before the total among the parent's items. These two names
        /// always use the prefix, even at export and receiving ends, where the line-item names
        /// ignore it.
        /// </summary>
        private static QCostValue CreateMainTerminationQCostValue(QCostValue baseQCostValue, string mainTerminationQCostValueNamePrefix, string mainTerminationQCostValueDisplayName)
        {
            var titleCostValueName = string.Format("{0}Title", mainTerminationQCostValueNamePrefix);
            var totalCostValueName = string.Format("{0}Total", mainTerminationQCostValueNamePrefix);
            // The title's return value is discarded and no indent is set on it; only the total is
            // used further.
            baseQCostValue.AddLineItem(titleCostValueName, mainTerminationQCostValueDisplayName, QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);
            return baseQCostValue.AddLineItem(totalCostValueName, mainTerminationQCostValueDisplayName, QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.Dimensionless);
        }

        /// <summary>
        /// Used for steel fixed, steel retrofit and J-tube risers. It adds linepipe, coating,
        /// insulation, anodes, length-based clamps, spools and the shutdown valve item. It adds no
        /// strakes, buoyancy or flex-joint.
        /// </summary>
        private static void CreateRigidRetrofitJTubeTerminationQCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName, bool isInsulationPackingLineItemRequired)
        {
            var costValueNames = GetTerminationCostValueNames(terminationLocation, mainTerminationQCostValueNamePrefix);
            var terminationQCostValue = CreateMainTerminationQCostValue(parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.LinePipe], "Riser linepipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Coating], "Coating", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;

            CreateInsulationQCostValues(terminationQCostValue, costValueNames, terminationLocation, isInsulationPackingLineItemRequired);

            var anodesQCostValue = terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Anodes], "Anodes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            anodesQCostValue.IndentLevel = 2;
            anodesQCostValue.RoundToDP = 1;

            // Clamps are priced by length (LengthMedium), not counted, and only this layout has
            // them.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Clamps], "Clamps", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.SpoolsFlgsFittings], "Spools, flanges & fittings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Sesdvs], "Subsea emergency shutdown valve system", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
        }

        /// <summary>
        /// Steel catenary layout: the common riser opening, then strakes, length-based buoyancy,
        /// flex-joint, spools and the shutdown valve item.
        /// </summary>
        private static void CreateSteelCatenaryTerminationQCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName, bool isInsulationPackingLineItemRequired)
        {
            var costValueNames = GetTerminationCostValueNames(terminationLocation, mainTerminationQCostValueNamePrefix);
            var terminationQCostValue = CreateMainTerminationQCostValue(parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.LinePipe], "Riser linepipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Coating], "Coating", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;

            CreateInsulationQCostValues(terminationQCostValue, costValueNames, terminationLocation, isInsulationPackingLineItemRequired);

            var anodesQCostValue = terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Anodes], "Anodes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            anodesQCostValue.IndentLevel = 2;
            anodesQCostValue.RoundToDP = 1;

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Strakes], "Strakes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            // Length-based buoyancy, unlike the counted distributed modules in the lazy-wave
            // layout.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Buoyancy], "Buoyancy", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.FlexJoint], "Flex-joint", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.SpoolsFlgsFittings], "Spools, flanges & fittings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Sesdvs], "Subsea emergency shutdown valve system", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
        }

        /// <summary>
        /// Takes no packing flag and adds no coating, insulation or anodes. After linepipe it adds
        /// the riser arch buoy system and spools, then a bend stiffener and restrictor at every
        /// location. This differs from the tie-in, shore-approach and single-leg hybrid builders,
        /// which add those two items only at the ends.
        /// </summary>
        private static void CreateFlexibleLazySTerminationQCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName)
        {
            var costValueNames = GetTerminationCostValueNames(terminationLocation, mainTerminationQCostValueNamePrefix);
            var terminationQCostValue = CreateMainTerminationQCostValue(parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.LinePipe], "Riser linepipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            // Counted as Dimensionless, one of the few riser items not priced by length or mass.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.RiserSystem], "Riser arch buoy systems", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.SpoolsFlgsFittings], "Spools, flanges & fittings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            // At a subsea location these look up prefix + "SubseaBendStiffener" and prefix +
            // "SubseaBendRestrictor" from the subsea dictionary.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BendStiffener], "Bend stiffener", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BendRestrictor], "Bend restrictor", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Sesdvs], "Subsea emergency shutdown valve system", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
        }

        /// <summary>
        /// Does not use the insulation helper. Insulation is therefore always one flat item at
        /// indent 2, even at an export or receiving end, and there is never a packing item. After
        /// anodes it adds tensioning equipment, buoyancy cans, lower assembly, foundation, spools
        /// and the shutdown valve item.
        /// </summary>
        private static void CreateTopTensionTerminationQCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName)
        {
            var costValueNames = GetTerminationCostValueNames(terminationLocation, mainTerminationQCostValueNamePrefix);
            var terminationQCostValue = CreateMainTerminationQCostValue(parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.LinePipe], "Riser linepipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Coating], "Coating", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            // Added directly from the Insulation key, so at an end this gets the same name that
            // the helper would give its nested insulation item.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Insulation], "Insulation", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;

            var anodesQCostValue = terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Anodes], "Anodes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            anodesQCostValue.IndentLevel = 2;
            anodesQCostValue.RoundToDP = 1;

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.TensioningEquipment], "Tensioning equipment", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            // Buoyancy cans and foundation are priced by mass (MassLarge), but only anodes get
            // RoundToDP.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BuoyancyCans], "Buoyancy cans", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.LowerAssembly], "Lower assembly", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Foundation], "Foundation", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.SpoolsFlgsFittings], "Spools, flanges & fittings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Sesdvs], "Subsea emergency shutdown valve system", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
        }

        /// <summary>
        /// Has two pipe items: a flexible linepipe under its own key, and the usual LinePipe key
        /// displayed as rigid linepipe. After insulation and anodes it adds upper assembly,
        /// buoyancy cans, lower assembly, foundation and spools. Bend stiffener and restrictor are
        /// added only at export or receiving ends, and the shutdown valve item comes last in every
        /// case.
        /// </summary>
        private static void CreateSingleLegHybridTerminationQCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName, bool isInsulationPackingLineItemRequired)
        {
            var costValueNames = GetTerminationCostValueNames(terminationLocation, mainTerminationQCostValueNamePrefix);
            var terminationQCostValue = CreateMainTerminationQCostValue(parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.SingleLegHybridFlexiblePipe], "Flexible linepipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            // Same key that other risers display as riser linepipe, so at subsea its name is the
            // bare prefix.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.LinePipe], "Rigid linepipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Coating], "Coating", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                .IndentLevel = 2;

            CreateInsulationQCostValues(terminationQCostValue, costValueNames, terminationLocation, isInsulationPackingLineItemRequired);

            var anodesQCostValue = terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Anodes], "Anodes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            anodesQCostValue.IndentLevel = 2;
            anodesQCostValue.RoundToDP = 1;

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.UpperAssembly], "Upper assembly", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BuoyancyCans], "Buoyancy cans", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.LowerAssembly], "Lower assembly", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Foundation], "Foundation", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.SpoolsFlgsFittings], "Spools, flanges & fittings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;

            // No MBR Radius data for subsea terminations
            if (terminationLocation == TerminationLocation.ExportEnd || terminationLocation == TerminationLocation.ReceivingEnd)
            {
                terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BendStiffener], "Bend stiffener", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                    .IndentLevel = 2;
                terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BendRestrictor], "Bend restrictor", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                    .IndentLevel = 2;
            }
            // Placed after the optional bend items so the shutdown valve item stays last whether
            // or not that branch ran.
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Sesdvs], "Subsea emergency shutdown valve system", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
        }

        /// <summary>
        /// At an export or receiving end this builds a nested insulation group. At any other
        /// location it adds one flat Insulation item at indent 2, and because the name lookup
        /// throws for other locations, only subsea reaches that branch. At the export end the names
        /// are ExportEndInsulationTitle, ExportEndInsulationTotal, ExportEndInsulation and, if
        /// requested, ExportEndInsulationPacking.
        /// </summary>
        private static void CreateInsulationQCostValues(QCostValue terminationQCostValue, Dictionary<TerminationCostValueName, string> terminationCostValueNames,
            TerminationLocation terminationLocation, bool isInsulationPackingLineItemRequired)
        {
            if (terminationLocation == TerminationLocation.ExportEnd || terminationLocation == TerminationLocation.ReceivingEnd)
            {
                // The title name appends "Title" to the Insulation entry instead of using its own
                // key, so it follows any change to that entry.
                terminationQCostValue.AddLineItem(terminationCostValueNames[TerminationCostValueName.Insulation] + "Title", "Insulation", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless)
                    .IndentLevel = 2;
                // Kept in a variable because the insulation and packing items are added under it,
                // not under the termination total. Unlike the main group totals, it is
                // LengthMedium, and no IndentLevel is set on it.
                var insulationQCostValue = terminationQCostValue.AddLineItem(terminationCostValueNames[TerminationCostValueName.InsulationTotal], "Insulation",
                    QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.LengthMedium);
                // The nested insulation item starts with the display name "None" and sits one
                // level deeper, at indent 3.
                insulationQCostValue.AddLineItem(terminationCostValueNames[TerminationCostValueName.Insulation], "None", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                    .IndentLevel = 3;
                // The packing item exists only when requested and only at an end. At subsea the
                // flag has no effect because this branch is skipped.
                if (isInsulationPackingLineItemRequired)
                    insulationQCostValue.AddLineItem(terminationCostValueNames[TerminationCostValueName.InsulationPacking], string.Empty, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                        .IndentLevel = 3;
            }
            else
            {
                terminationQCostValue.AddLineItem(terminationCostValueNames[TerminationCostValueName.Insulation], "Insulation", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                    .IndentLevel = 2;
            }
        }
        #endregion

        #region Pipeline tie-in methods
        /// <summary>
        /// Adds a Dimensionless pipeline tie-in item, then spools, then a bend stiffener and
        /// restrictor only at export or receiving ends, then the shutdown valve item. It adds no
        /// pipe, coating or anode items.
        /// </summary>
        private static void CreatePipelineTieInTerminationQCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName)
        {
            var costValueNames = GetTerminationCostValueNames(terminationLocation, mainTerminationQCostValueNamePrefix);
            var terminationQCostValue = CreateMainTerminationQCostValue(parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);

            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.PipelineTieIn], "Pipeline tie-in", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.SpoolsFlgsFittings], "Spools, flanges & fittings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;

            // No MBR Radius data for subsea terminations
            if (terminationLocation == TerminationLocation.ExportEnd || terminationLocation == TerminationLocation.ReceivingEnd)
            {
                terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BendStiffener], "Bend stiffener", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                    .IndentLevel = 2;
                terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BendRestrictor], "Bend restrictor", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                    .IndentLevel = 2;
            }
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Sesdvs], "Subsea emergency shutdown valve system", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
        }
        #endregion

        #region Shore Approach methods
        /// <summary>
        /// Adds a shore approach materials item whose value type depends on location, then bend
        /// items only at the ends, then the shutdown valve item.
        /// </summary>
        private static void CreateShoreApproachQCostValues(TerminationLocation terminationLocation, QCostValue parentQCostValue, string mainTerminationQCostValueNamePrefix,
            string mainTerminationQCostValueDisplayName)
        {
            var costValueNames = GetTerminationCostValueNames(terminationLocation, mainTerminationQCostValueNamePrefix);
            var terminationQCostValue = CreateMainTerminationQCostValue(parentQCostValue, mainTerminationQCostValueNamePrefix, mainTerminationQCostValueDisplayName);

            // Export and receiving ends get CostOnly; subsea gets UnitRateQuantity. For example,
            // ReceivingEnd produces a CostOnly item named
            // ReceivingEndTerminationShoreApproachMaterials.
            var shoreApproachMaterialsType = terminationLocation != TerminationLocation.Subsea
                ? QCostValue.QCostValueType.CostOnly
                : QCostValue.QCostValueType.UnitRateQuantity;
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.ShoreApproachMaterials], "Shore approach materials", shoreApproachMaterialsType, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
            // The same end-only rule for bend items as in the tie-in and single-leg hybrid
            // builders.
            if (terminationLocation == TerminationLocation.ExportEnd || terminationLocation == TerminationLocation.ReceivingEnd)
            {
                terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BendStiffener], "Bend stiffener", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                    .IndentLevel = 2;
                terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.BendRestrictor], "Bend restrictor", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium)
                    .IndentLevel = 2;
            }
            terminationQCostValue.AddLineItem(costValueNames[TerminationCostValueName.Sesdvs], "Subsea emergency shutdown valve system", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless)
                .IndentLevel = 2;
        }
        #endregion

        #region Cost value name methods
        /// <summary>
        /// Only export end, receiving end and subsea have name sets. Any other location throws
        /// ArgumentOutOfRangeException, whose parameter name is the location's text. The prefix is
        /// passed only to the subsea set, because the end sets use fixed names. Each call returns a
        /// new dictionary, so no builder shares or changes another's set.
        /// </summary>
        private static Dictionary<TerminationCostValueName, string> GetTerminationCostValueNames(TerminationLocation terminationLocation, string costValueNamePrefix)
        {
            switch (terminationLocation)
            {
                case TerminationLocation.ExportEnd:
                    return ExportEndTerminationCostValueNames();
                case TerminationLocation.ReceivingEnd:
                    return ReceivingEndTerminationCostValueNames();
                case TerminationLocation.Subsea:
                    return SubseaTerminationCostValueNames(costValueNamePrefix);
                default:
                    throw new ArgumentOutOfRangeException(terminationLocation.ToString(), "Unhandled termination location in TerminationCostValueHandler.GetTerminationCostValueNames");
            }
        }

        /// <summary>
        /// Fixed names that ignore the prefix, so each key gives the same name for every
        /// termination at this end. The set covers every key. Most names begin with ExportEnd, but
        /// LinePipe, RiserSystem and SpoolsFlgsFittings use shorter forms: ExpEndRiser,
        /// ExpEndRiserSystem and ExpSpoolsFlgsFittings.
        /// </summary>
        private static Dictionary<TerminationCostValueName, string> ExportEndTerminationCostValueNames()
        {
            return new Dictionary<TerminationCostValueName, string>
            {
                {TerminationCostValueName.SingleLegHybridFlexiblePipe, "ExportEndTerminationSingleLegHybridFlexiblePipe"},
                {TerminationCostValueName.LinePipe, "ExpEndRiser"},
                {TerminationCostValueName.Coating, "ExportEndTerminationCoating"},
                {TerminationCostValueName.InsulationTotal, "ExportEndInsulationTotal"},
                {TerminationCostValueName.Insulation, "ExportEndInsulation"},
                {TerminationCostValueName.InsulationPacking, "ExportEndInsulationPacking"},
                {TerminationCostValueName.Anodes, "ExportEndTerminationAnodes"},
                {TerminationCostValueName.Clamps, "ExportEndTerminationClamps"},
                {TerminationCostValueName.Strakes, "ExportEndTerminationStrakes"},
                {TerminationCostValueName.DistributedBuoyancyModules, "ExportEndDistributedBuoyancyModules"},
                {TerminationCostValueName.Buoyancy, "ExportEndTerminationBuoyancy"},
                {TerminationCostValueName.FlexJoint, "ExportEndTerminationFlexJoint"},
                {TerminationCostValueName.TensioningEquipment, "ExportEndTerminationTensioningEquipment"},
                {TerminationCostValueName.UpperAssembly, "ExportEndTerminationUpperAssembly"},
                {TerminationCostValueName.BuoyancyCans, "ExportEndTerminationBuoyancyCans"},
                {TerminationCostValueName.LowerAssembly, "ExportEndTerminationLowerAssembly"},
                {TerminationCostValueName.Foundation, "ExportEndTerminationFoundation"},
                {TerminationCostValueName.RiserSystem, "ExpEndRiserSystem"},
                {TerminationCostValueName.PipelineTieIn, "ExportEndTerminationPipelineTieIn"},
                {TerminationCostValueName.SpoolsFlgsFittings, "ExpSpoolsFlgsFittings"},
                {TerminationCostValueName.ShoreApproachMaterials, "ExportEndTerminationShoreApproachMaterials"},
                {TerminationCostValueName.BendStiffener, "ExportEndBendStiffener"},
                {TerminationCostValueName.BendRestrictor, "ExportEndBendRestrictor"},
                {TerminationCostValueName.Sesdvs, "ExportEndTerminationSESDVS"}
            };
        }

        /// <summary>
        /// Like the export set, this covers every key and ignores the prefix. The shorter forms are
        /// RecEndRiser, RecEndRiserSystem and RecSpoolsFlgsFittings. The two sets are not a plain
        /// prefix swap of each other (compare the DistributedBuoyancyModules entries), so each must
        /// be edited on its own.
        /// </summary>
        private static Dictionary<TerminationCostValueName, string> ReceivingEndTerminationCostValueNames()
        {
            return new Dictionary<TerminationCostValueName, string>
            {
                {TerminationCostValueName.SingleLegHybridFlexiblePipe, "ReceivingEndTerminationSingleLegHybridFlexiblePipe"},
                {TerminationCostValueName.LinePipe, "RecEndRiser"},
                {TerminationCostValueName.Coating, "ReceivingEndTerminationCoating"},
                {TerminationCostValueName.InsulationTotal, "ReceivingEndInsulationTotal"},
                {TerminationCostValueName.Insulation, "ReceivingEndInsulation"},
                {TerminationCostValueName.InsulationPacking, "ReceivingEndInsulationPacking"},
                {TerminationCostValueName.Anodes, "ReceivingEndTerminationAnodes"},
                {TerminationCostValueName.Clamps, "ReceivingEndTerminationClamps"},
                {TerminationCostValueName.Strakes, "ReceivingEndTerminationStrakes"},
                {TerminationCostValueName.DistributedBuoyancyModules, "ReceivingEndTerminationDistributedBuoyancyModules"},
                {TerminationCostValueName.Buoyancy, "ReceivingEndTerminationBuoyancy"},
                {TerminationCostValueName.FlexJoint, "ReceivingEndTerminationFlexJoint"},
                {TerminationCostValueName.TensioningEquipment, "ReceivingEndTerminationTensioningEquipment"},
                {TerminationCostValueName.UpperAssembly, "ReceivingEndTerminationUpperAssembly"},
                {TerminationCostValueName.BuoyancyCans, "ReceivingEndTerminationBuoyancyCans"},
                {TerminationCostValueName.LowerAssembly, "ReceivingEndTerminationLowerAssembly"},
                {TerminationCostValueName.Foundation, "ReceivingEndTerminationFoundation"},
                {TerminationCostValueName.RiserSystem, "RecEndRiserSystem"},
                {TerminationCostValueName.PipelineTieIn, "ReceivingEndTerminationPipelineTieIn"},
                {TerminationCostValueName.SpoolsFlgsFittings, "RecSpoolsFlgsFittings"},
                {TerminationCostValueName.ShoreApproachMaterials, "ReceivingEndTerminationShoreApproachMaterials"},
                {TerminationCostValueName.BendStiffener, "ReceivingEndBendStiffener"},
                {TerminationCostValueName.BendRestrictor, "ReceivingEndBendRestrictor"},
                {TerminationCostValueName.Sesdvs, "ReceivingEndTerminationSESDVS"}
            };
        }

        /// <summary>
        /// Builds names from the caller's prefix plus a suffix. With prefix "P", Coating becomes
        /// "PCoating", SpoolsFlgsFittings becomes "PSpoolsFlangesAndFittings" and Sesdvs becomes
        /// "PSESDVS". LinePipe maps to the bare prefix, so a subsea riser's linepipe item is named
        /// "P", while its group title and total are "PTitle" and "PTotal". No InsulationTotal or
        /// InsulationPacking entry is present, and the insulation helper's subsea branch reads
        /// neither.
        /// </summary>
        private static Dictionary<TerminationCostValueName, string> SubseaTerminationCostValueNames(string costValueNamePrefix)
        {
            return new Dictionary<TerminationCostValueName, string>
            {
                {TerminationCostValueName.SingleLegHybridFlexiblePipe, costValueNamePrefix + "SingleLegHybridFlexiblePipe"},
                {TerminationCostValueName.LinePipe, costValueNamePrefix ?? ""},
                {TerminationCostValueName.Coating, costValueNamePrefix + "Coating"},
                {TerminationCostValueName.Insulation, costValueNamePrefix + "Insulation"},
                {TerminationCostValueName.Anodes, costValueNamePrefix + "Anodes"},
                {TerminationCostValueName.Clamps, costValueNamePrefix + "Clamps"},
                {TerminationCostValueName.Strakes, costValueNamePrefix + "Strakes"},
                {TerminationCostValueName.Buoyancy, costValueNamePrefix + "Buoyancy"},
                {TerminationCostValueName.DistributedBuoyancyModules, costValueNamePrefix + "DistributedBuoyancyModules"},
                {TerminationCostValueName.FlexJoint, costValueNamePrefix + "FlexJoint"},
                {TerminationCostValueName.TensioningEquipment, costValueNamePrefix + "TensioningEquipment"},
                {TerminationCostValueName.UpperAssembly, costValueNamePrefix + "UpperAssembly"},
                {TerminationCostValueName.BuoyancyCans, costValueNamePrefix + "BuoyancyCans"},
                {TerminationCostValueName.LowerAssembly, costValueNamePrefix + "LowerAssembly"},
                {TerminationCostValueName.Foundation, costValueNamePrefix + "Foundation"},
                {TerminationCostValueName.RiserSystem, costValueNamePrefix + "RiserSystem"},
                {TerminationCostValueName.SpoolsFlgsFittings, costValueNamePrefix + "SpoolsFlangesAndFittings"},
                {TerminationCostValueName.BendStiffener, costValueNamePrefix + "SubseaBendStiffener"},
                {TerminationCostValueName.BendRestrictor, costValueNamePrefix + "SubseaBendRestrictor"},
                {TerminationCostValueName.Sesdvs, costValueNamePrefix + "SESDVS"}
            };
        }
        #endregion
    }
}
