/*
 * Sorts the specific termination kinds into four general categories, maps older stored riser codes
 * onto the current specific kinds, and builds the ordered option lists and English labels that a
 * user picks from. A chosen general type limits which specific types are valid: the acceptability
 * check reads both values and, when they disagree, overwrites the specific value with its
 * category's default. The membership tests are the single place that decides which specific kinds
 * belong to which category, and the category mapping, the option lists and the lock check all rely
 * on them. The legacy maps turn an older integer code into a specific kind that can then be
 * checked and labelled like any other.
 */
namespace RalnoTo.Questor.Offshore
{
	public static class RiserTypes
	{
		/// <summary>
		/// Works out the general category by trying the riser, pipeline tie-in and subsea tie-in
		/// tests in that order, returning at the first match. Any value matching none of them gets
		/// ShoreApproach, so the three shore approach kinds land there, and so does any other
		/// value, DummyProtection among them.
		/// </summary>
		public static TerminationTypeGeneral CalculateDefaultTerminationTypeGeneral(TerminationTypeSpecific terminationTypeSpecific)
		{
			if (IsTerminationSpecificTypeARiser(terminationTypeSpecific))
			{
				return TerminationTypeGeneral.Riser;
			}

			if (IsTerminationSpecificTypeAPipelineTieIn(terminationTypeSpecific))
			{
				return TerminationTypeGeneral.PipelineTieIn;
			}

			if (IsTerminationSpecificTypeASubseaTieIn(terminationTypeSpecific))
			{
				return TerminationTypeGeneral.SubseaTieIn;
			}

			return TerminationTypeGeneral.ShoreApproach;
		}

		/// <summary>
		/// Runs one check per category on the same pair of values. Each check acts only when the
		/// general type equals its own category, and the general value itself is never changed, so
		/// at most one check can rewrite the specific value. Example: general Riser with specific
		/// Fjord makes the riser check write RiserSteelFixed, and the other three checks then do
		/// nothing.
		/// </summary>
		public static void CalculateAcceptabilityOfTerminationSpecificType(Core.QValue terminationGeneralTypeQValue, Core.QValue terminationTypeSpecificQValue)
		{
			CalculateAcceptabilityOfTerminationSpecificRiserType(terminationGeneralTypeQValue, terminationTypeSpecificQValue);

			CalculateAcceptabilityOfTerminationSpecificPipelineTieInType(terminationGeneralTypeQValue, terminationTypeSpecificQValue);

			CalculateAcceptabilityOfTerminationSpecificSubseaTieInType(terminationGeneralTypeQValue, terminationTypeSpecificQValue);

			CalculateAcceptabilityOfTerminationSpecificShoreApproachType(terminationGeneralTypeQValue, terminationTypeSpecificQValue);
		}

		private static void CalculateAcceptabilityOfTerminationSpecificRiserType(Core.QValue terminationGeneralTypeQValue, Core.QValue terminationTypeSpecificQValue)
		{
			// Both values are read fresh as integers; casting to the enum does no range check, so
			// an unknown integer simply fails every membership test.
			var terminationTypeGeneral = terminationGeneralTypeQValue.ToInt();
			var terminationTypeSpecific = (TerminationTypeSpecific)terminationTypeSpecificQValue.ToInt();

			if (terminationTypeGeneral == (int)TerminationTypeGeneral.Riser && !IsTerminationSpecificTypeARiser(terminationTypeSpecific))
			{
				// The lock is cleared before the reset, so a locked specific type that no longer
				// fits the chosen general type is still replaced. The replacement,
				// RiserSteelFixed, is the first entry in the riser option list.
				terminationTypeSpecificQValue.IsLocked = false;
				terminationTypeSpecificQValue.Parse((int)TerminationTypeSpecific.RiserSteelFixed);
			}
		}

		private static void CalculateAcceptabilityOfTerminationSpecificPipelineTieInType(Core.QValue terminationGeneralTypeQValue, Core.QValue terminationTypeSpecificQValue)
		{
			var terminationTypeGeneral = terminationGeneralTypeQValue.ToInt();
			var terminationTypeSpecific = (TerminationTypeSpecific)terminationTypeSpecificQValue.ToInt();

			if (terminationTypeGeneral == (int)TerminationTypeGeneral.PipelineTieIn && !IsTerminationSpecificTypeAPipelineTieIn(terminationTypeSpecific))
			{
				// Same reset pattern as the riser check; HotTap is the first pipeline tie-in
				// option and the only one offered at both ends.
				terminationTypeSpecificQValue.IsLocked = false;
				terminationTypeSpecificQValue.Parse((int)TerminationTypeSpecific.PipelineTieInHotTap);
			}
		}

		private static void CalculateAcceptabilityOfTerminationSpecificShoreApproachType(Core.QValue terminationGeneralTypeQValue, Core.QValue terminationTypeSpecificQValue)
		{
			var terminationTypeGeneral = terminationGeneralTypeQValue.ToInt();
			var terminationTypeSpecific = (TerminationTypeSpecific)terminationTypeSpecificQValue.ToInt();

			if (terminationTypeGeneral == (int)TerminationTypeGeneral.ShoreApproach && !IsTerminationSpecificTypeAShoreApproach(terminationTypeSpecific))
			{
				// Falls back to ShelvingBeach, which is also the first shore approach option and
				// the default used by the legacy shore approach map.
				terminationTypeSpecificQValue.IsLocked = false;
				terminationTypeSpecificQValue.Parse((int)TerminationTypeSpecific.ShoreApproachShelvingBeach);
			}
		}

		private static void CalculateAcceptabilityOfTerminationSpecificSubseaTieInType(Core.QValue terminationGeneralTypeQValue, Core.QValue terminationTypeSpecificQValue)
		{
			var terminationTypeGeneral = terminationGeneralTypeQValue.ToInt();
			var terminationTypeSpecific = (TerminationTypeSpecific)terminationTypeSpecificQValue.ToInt();

			if (terminationTypeGeneral == (int)TerminationTypeGeneral.SubseaTieIn && !IsTerminationSpecificTypeASubseaTieIn(terminationTypeSpecific))
			{
				// ConnectorHub is the only subsea tie-in kind, so any other specific value under a
				// SubseaTieIn general type is replaced by it.
				terminationTypeSpecificQValue.IsLocked = false;
				terminationTypeSpecificQValue.Parse((int)TerminationTypeSpecific.SubseaTieInConnectorHub);
			}
		}

		/// <summary>
		/// True for eight kinds: the six steel and flexible riser kinds, TopTension and
		/// SingleLegHybrid. This set must agree with the riser options listed further down and with
		/// the cases that RiserLength computes a length for.
		/// </summary>
		private static bool IsTerminationSpecificTypeARiser(TerminationTypeSpecific terminationTypeSpecific)
		{
			if (terminationTypeSpecific is TerminationTypeSpecific.RiserSteelFixed or
				TerminationTypeSpecific.RiserSteelRetrofit or
				TerminationTypeSpecific.RiserSteelCatenary or
				TerminationTypeSpecific.RiserJTube or
				TerminationTypeSpecific.RiserFlexibleLazyS or
				TerminationTypeSpecific.RiserSteelLazyWave or
				TerminationTypeSpecific.RiserTopTension or
				TerminationTypeSpecific.RiserSingleLegHybrid)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// True for the four pipeline tie-in kinds; the exporting end lists only two of them, but
		/// this test accepts all four at either end.
		/// </summary>
		private static bool IsTerminationSpecificTypeAPipelineTieIn(TerminationTypeSpecific terminationTypeSpecific)
		{
			if (terminationTypeSpecific is TerminationTypeSpecific.PipelineTieInHotTap or
				TerminationTypeSpecific.PipelineTieInToYPiece or
				TerminationTypeSpecific.PipelineTieInManifoldPullIn or
				TerminationTypeSpecific.PipelineTieInLayAwayConnection)
			{
				return true;
			}

			return false;
		}

		private static bool IsTerminationSpecificTypeASubseaTieIn(TerminationTypeSpecific terminationTypeSpecific)
		{
			// Only ConnectorHub counts, which matches the single entry in the subsea tie-in option
			// list.
			if (terminationTypeSpecific is TerminationTypeSpecific.SubseaTieInConnectorHub)
			{
				return true;
			}

			return false;
		}

		private static bool IsTerminationSpecificTypeAShoreApproach(TerminationTypeSpecific terminationTypeSpecific)
		{
			// Used only by the shore approach acceptability check; the default category mapping
			// does not call it and sends any unmatched value to ShoreApproach without it.
			if (terminationTypeSpecific is TerminationTypeSpecific.ShoreApproachShelvingBeach or
				TerminationTypeSpecific.ShoreApproachCliffSeaWall or
				TerminationTypeSpecific.ShoreApproachFjord)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The riser set from the riser test with RiserFlexibleLazyS left out, giving seven kinds.
		/// </summary>
		public static bool IsTerminationSpecificTypeANonFlexibleRiser(TerminationTypeSpecific terminationTypeSpecific)
		{
			if (terminationTypeSpecific is TerminationTypeSpecific.RiserSteelFixed or
				TerminationTypeSpecific.RiserSteelRetrofit or
				TerminationTypeSpecific.RiserSteelCatenary or
				TerminationTypeSpecific.RiserSteelLazyWave or
				TerminationTypeSpecific.RiserJTube or
				TerminationTypeSpecific.RiserTopTension or
				TerminationTypeSpecific.RiserSingleLegHybrid)
			{
				return true;
			}

			return false;
		}

		public static TerminationTypeSpecific MapLegacyPipelineExportRiserType(Core.QValue legacyExportRiserTypeQValue)
		{
			// The stored integer is cast straight to the legacy enum, so an integer with no named
			// member reaches the default branch and throws.
			var legacyExportRiserType = (LegacyPipelineExportingEndRiserType)legacyExportRiserTypeQValue.ToInt();

			switch (legacyExportRiserType)
			{
				case LegacyPipelineExportingEndRiserType.RigidSteel:
					return TerminationTypeSpecific.RiserSteelFixed;
				case LegacyPipelineExportingEndRiserType.NewSteelRetrofit:
					return TerminationTypeSpecific.RiserSteelRetrofit;
				case LegacyPipelineExportingEndRiserType.SteelCatenary:
					return TerminationTypeSpecific.RiserSteelCatenary;
				// Lazy Wave not supported for the Exporting End
				case LegacyPipelineExportingEndRiserType.FlexibleSLay:
					return TerminationTypeSpecific.RiserFlexibleLazyS;
				case LegacyPipelineExportingEndRiserType.HotTap:
					return TerminationTypeSpecific.PipelineTieInHotTap;
				// Pipeline to Y-Piece not supported for the Exporting End
				// Manifold Pull-In not supported for the Exporting End
				case LegacyPipelineExportingEndRiserType.LayAwayConnection:
					return TerminationTypeSpecific.PipelineTieInLayAwayConnection;
				// All legacy shore approach codes become ShelvingBeach; the more specific cliff
				// and fjord kinds come from the separate shore approach map.
				case LegacyPipelineExportingEndRiserType.ShoreApproach:
					return TerminationTypeSpecific.ShoreApproachShelvingBeach;
				default:
					throw new System.ArgumentOutOfRangeException(legacyExportRiserType.ToString(), "Unhandled legacy pipeline export end riser type.");
			}
		}

		public static TerminationTypeSpecific MapLegacyPipelineReceivingRiserType(Core.QValue legacyReceivingRiserTypeQValue)
		{
			// The local keeps an export-style name but holds the receiving end code. This map
			// covers the three tie-in codes and the lazy wave code that the exporting end map has
			// no case for.
			var legacyExportRiserType = (LegacyPipelineReceivingEndRiserType)legacyReceivingRiserTypeQValue.ToInt();

			switch (legacyExportRiserType)
			{
				case LegacyPipelineReceivingEndRiserType.RigidSteel:
					return TerminationTypeSpecific.RiserSteelFixed;
				case LegacyPipelineReceivingEndRiserType.NewSteelRetrofit:
					return TerminationTypeSpecific.RiserSteelRetrofit;
				case LegacyPipelineReceivingEndRiserType.SteelCatenary:
					return TerminationTypeSpecific.RiserSteelCatenary;
				case LegacyPipelineReceivingEndRiserType.SteelLazyWave:
					return TerminationTypeSpecific.RiserSteelLazyWave;
				case LegacyPipelineReceivingEndRiserType.FlexibleSLay:
					return TerminationTypeSpecific.RiserFlexibleLazyS;
				case LegacyPipelineReceivingEndRiserType.HotTap:
					return TerminationTypeSpecific.PipelineTieInHotTap;
				case LegacyPipelineReceivingEndRiserType.PipelineToYPiece:
					return TerminationTypeSpecific.PipelineTieInToYPiece;
				case LegacyPipelineReceivingEndRiserType.ManifoldPullIn:
					return TerminationTypeSpecific.PipelineTieInManifoldPullIn;
				case LegacyPipelineReceivingEndRiserType.LayAwayConnection:
					return TerminationTypeSpecific.PipelineTieInLayAwayConnection;
				case LegacyPipelineReceivingEndRiserType.ShoreApproach:
					return TerminationTypeSpecific.ShoreApproachShelvingBeach;
				default:
					throw new System.ArgumentOutOfRangeException(legacyExportRiserType.ToString(), "Unhandled legacy pipeline receiving end riser type.");
			}
		}

		public static TerminationTypeSpecific MapLegacyPipelineShoreApproach(Core.QValue legacyShoreApproachQValue)
		{
			// Unlike the other legacy maps this one never throws: CliffSeaWall and Fjord map
			// across, and every other integer, unknown ones included, becomes ShelvingBeach.
			var legacyShoreApproach = (LegacyPipelineShoreApproach)legacyShoreApproachQValue.ToInt();

			switch (legacyShoreApproach)
			{
				case LegacyPipelineShoreApproach.CliffSeaWall:
					return TerminationTypeSpecific.ShoreApproachCliffSeaWall;
				case LegacyPipelineShoreApproach.Fjord:
					return TerminationTypeSpecific.ShoreApproachFjord;
				default:
					return TerminationTypeSpecific.ShoreApproachShelvingBeach;
			}
		}

		public static TerminationTypeSpecific MapLegacySubseaRiserType(Core.QValue subseaRiserTypeQValue)
		{
			// Beach, cliff and fjord codes become shore approach kinds, and the hybrid tower code
			// becomes RiserSingleLegHybrid. No code here maps to a pipeline tie-in or subsea
			// tie-in kind.
			var legacySubseaRiserType = (LegacySubseaRiserType)subseaRiserTypeQValue.ToInt();

			switch (legacySubseaRiserType)
			{
				case LegacySubseaRiserType.RiserSteelFixed:
					return TerminationTypeSpecific.RiserSteelFixed;
				case LegacySubseaRiserType.RiserSteelRetroFit:
					return TerminationTypeSpecific.RiserSteelRetrofit;
				case LegacySubseaRiserType.RiserJTube:
					return TerminationTypeSpecific.RiserJTube;
				case LegacySubseaRiserType.RiserSteelCatenary:
					return TerminationTypeSpecific.RiserSteelCatenary;
				case LegacySubseaRiserType.RiserSteelLazyWave:
					return TerminationTypeSpecific.RiserSteelLazyWave;
				case LegacySubseaRiserType.RiserFlexibleLazyS:
					return TerminationTypeSpecific.RiserFlexibleLazyS;
				case LegacySubseaRiserType.RiserTopTension:
					return TerminationTypeSpecific.RiserTopTension;
				case LegacySubseaRiserType.RiserHybridTower:
					return TerminationTypeSpecific.RiserSingleLegHybrid;
				case LegacySubseaRiserType.RiserBeach:
					return TerminationTypeSpecific.ShoreApproachShelvingBeach;
				case LegacySubseaRiserType.RiserCliff_SeaWall:
					return TerminationTypeSpecific.ShoreApproachCliffSeaWall;
				case LegacySubseaRiserType.RiserFjord:
					return TerminationTypeSpecific.ShoreApproachFjord;
				default:
					throw new System.ArgumentOutOfRangeException(legacySubseaRiserType.ToString(), "Unhandled legacy subsea riser type.");
			}
		}

		/// <summary>
		/// Compares the categories of the two specific types rather than the types themselves.
		/// Example: default RiserSteelFixed (Riser) against current HotTap (PipelineTieIn) gives
		/// true; default DummyProtection against current Fjord gives false, because both fall to
		/// ShoreApproach.
		/// </summary>
		public static bool IsForcedLockingOfTerminationTypeGeneralRequired(TerminationTypeSpecific defaultTerminationTypeSpecific, TerminationTypeSpecific currentTerminationTypeSpecific)
		{
			var defaultTerminationTypeGeneral = CalculateDefaultTerminationTypeGeneral(defaultTerminationTypeSpecific);

			var currentTerminationTypeGeneral = CalculateDefaultTerminationTypeGeneral(currentTerminationTypeSpecific);

			if (defaultTerminationTypeGeneral != currentTerminationTypeGeneral)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// True when either of the two legacy values is locked, and false only when both are
		/// unlocked.
		/// </summary>
		public static bool LegacyValueLocking(Core.QValue legacyQValue1, Core.QValue legacyQValue2)
		{
			if (legacyQValue1.IsLocked || legacyQValue2.IsLocked)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Offers Riser, PipelineTieIn and ShoreApproach, but not SubseaTieIn. ListDictionary
		/// enumerates entries in the order they were added, so this is also the display order.
		/// </summary>
		public static System.Collections.Specialized.ListDictionary UiTerminationGeneralTypes()
		{
			var terminationGeneralUiTypes = new System.Collections.Specialized.ListDictionary
			{
				{ TerminationTypeGeneral.Riser, TerminationGeneralTypeStringEn(TerminationTypeGeneral.Riser) },
				{ TerminationTypeGeneral.PipelineTieIn, TerminationGeneralTypeStringEn(TerminationTypeGeneral.PipelineTieIn) },
				{ TerminationTypeGeneral.ShoreApproach, TerminationGeneralTypeStringEn(TerminationTypeGeneral.ShoreApproach) },
			};

			return terminationGeneralUiTypes;
		}

		/// <summary>
		/// Each flag adds categories independently and each category is added at most once, so Add
		/// never meets a duplicate key. Traces: sink only gives Riser, ShoreApproach, SubseaTieIn;
		/// landfall only gives ShoreApproach; existing subsea only gives SubseaTieIn; all false
		/// gives Riser alone. PipelineTieIn is never offered by this overload.
		/// </summary>
		public static System.Collections.Specialized.ListDictionary UiTerminationGeneralTypes(bool isSubseaTiebackToSink, bool isSubseaTiebackToLandfall, bool isExistingSubsea)
		{
			var terminationGeneralUiTypes = new System.Collections.Specialized.ListDictionary();

			// Only add subsea types for router sinking to subsea case
			// Only add shore approach types for landfall to shore approach case
			// This will allow the user to eliminate all non-applicable riser types
			if (!isSubseaTiebackToLandfall && !isExistingSubsea)
			{
				terminationGeneralUiTypes.Add(TerminationTypeGeneral.Riser, TerminationGeneralTypeStringEn(TerminationTypeGeneral.Riser));
			}
			// Landfall removes Riser above and keeps ShoreApproach here, so a landfall tieback is
			// limited to shore approach options.
			if (isSubseaTiebackToSink || isSubseaTiebackToLandfall)
			{
				terminationGeneralUiTypes.Add(TerminationTypeGeneral.ShoreApproach, TerminationGeneralTypeStringEn(TerminationTypeGeneral.ShoreApproach));
			}
			// Existing subsea also removes Riser above, which leaves SubseaTieIn as the only
			// option in that case.
			if (isSubseaTiebackToSink || isExistingSubsea)
			{
				terminationGeneralUiTypes.Add(TerminationTypeGeneral.SubseaTieIn, TerminationGeneralTypeStringEn(TerminationTypeGeneral.SubseaTieIn));
			}

			return terminationGeneralUiTypes;
		}

		/// <summary>
		/// The general categories are tested in the same order as the default category mapping, and
		/// any value other than Riser, PipelineTieIn or SubseaTieIn gets the shore approach list.
		/// </summary>
		public static System.Collections.Specialized.ListDictionary UiTerminationSpecificTypes(TerminationTypeGeneral terminationTypeGeneral, bool isReceivingEnd, bool isSubsea)
		{
			if (terminationTypeGeneral == TerminationTypeGeneral.Riser)
			{
				return UiTerminationRiserTypes(isSubsea);
			}

			if (terminationTypeGeneral == TerminationTypeGeneral.PipelineTieIn)
			{
				return UiTerminationPipelineTieInTypes(isReceivingEnd);
			}

			if (terminationTypeGeneral == TerminationTypeGeneral.SubseaTieIn)
			{
				return UiTerminationSubseaTieInTypes();
			}

			return UiTerminationShoreApproachTypes();
		}

		private static System.Collections.Specialized.ListDictionary UiTerminationRiserTypes(bool isSubsea)
		{
			var terminationSpecificUiTypes = new System.Collections.Specialized.ListDictionary();

			// Steel fixed is added first, so it heads the list and matches the default written by
			// the riser acceptability check.
			terminationSpecificUiTypes.Add(TerminationTypeSpecific.RiserSteelFixed, TerminationSpecificTypeStringEn(TerminationTypeSpecific.RiserSteelFixed));
			terminationSpecificUiTypes.Add(TerminationTypeSpecific.RiserSteelRetrofit, TerminationSpecificTypeStringEn(TerminationTypeSpecific.RiserSteelRetrofit));
			terminationSpecificUiTypes.Add(TerminationTypeSpecific.RiserSteelCatenary, TerminationSpecificTypeStringEn(TerminationTypeSpecific.RiserSteelCatenary));
			terminationSpecificUiTypes.Add(TerminationTypeSpecific.RiserSteelLazyWave, TerminationSpecificTypeStringEn(TerminationTypeSpecific.RiserSteelLazyWave));

			terminationSpecificUiTypes.Add(TerminationTypeSpecific.RiserFlexibleLazyS, TerminationSpecificTypeStringEn(TerminationTypeSpecific.RiserFlexibleLazyS));

			// J-tube and top tension are offered only in the subsea case, giving eight riser
			// options there and six otherwise. The riser test accepts all eight whichever case
			// applies.
			if (isSubsea)
			{
				terminationSpecificUiTypes.Add(TerminationTypeSpecific.RiserJTube, TerminationSpecificTypeStringEn(TerminationTypeSpecific.RiserJTube));
				terminationSpecificUiTypes.Add(TerminationTypeSpecific.RiserTopTension, TerminationSpecificTypeStringEn(TerminationTypeSpecific.RiserTopTension));
			}

			// Added after the subsea-only pair, so single leg hybrid stays last in both the
			// six-option and the eight-option list.
			terminationSpecificUiTypes.Add(TerminationTypeSpecific.RiserSingleLegHybrid, TerminationSpecificTypeStringEn(TerminationTypeSpecific.RiserSingleLegHybrid));

			return terminationSpecificUiTypes;
		}

		private static System.Collections.Specialized.ListDictionary UiTerminationPipelineTieInTypes(bool isReceivingEnd)
		{
			var terminationSpecificUiTypes = new System.Collections.Specialized.ListDictionary();

			terminationSpecificUiTypes.Add(TerminationTypeSpecific.PipelineTieInHotTap, TerminationSpecificTypeStringEn(TerminationTypeSpecific.PipelineTieInHotTap));
			// The receiving end gets four options and the exporting end two, the same split as the
			// two legacy maps, where Y-piece and manifold pull-in appear only in the receiving end
			// map.
			if (isReceivingEnd)
			{
				terminationSpecificUiTypes.Add(TerminationTypeSpecific.PipelineTieInToYPiece, TerminationSpecificTypeStringEn(TerminationTypeSpecific.PipelineTieInToYPiece));
				terminationSpecificUiTypes.Add(TerminationTypeSpecific.PipelineTieInManifoldPullIn, TerminationSpecificTypeStringEn(TerminationTypeSpecific.PipelineTieInManifoldPullIn));
			}
			terminationSpecificUiTypes.Add(TerminationTypeSpecific.PipelineTieInLayAwayConnection, TerminationSpecificTypeStringEn(TerminationTypeSpecific.PipelineTieInLayAwayConnection));

			return terminationSpecificUiTypes;
		}

		private static System.Collections.Specialized.ListDictionary UiTerminationShoreApproachTypes()
		{
			// The three shore approach kinds, in the same order the acceptability check and the
			// legacy maps use, with ShelvingBeach first.
			var terminationSpecificUiTypes = new System.Collections.Specialized.ListDictionary
			{
				{ TerminationTypeSpecific.ShoreApproachShelvingBeach, TerminationSpecificTypeStringEn(TerminationTypeSpecific.ShoreApproachShelvingBeach) },
				{ TerminationTypeSpecific.ShoreApproachCliffSeaWall, TerminationSpecificTypeStringEn(TerminationTypeSpecific.ShoreApproachCliffSeaWall) },
				{ TerminationTypeSpecific.ShoreApproachFjord, TerminationSpecificTypeStringEn(TerminationTypeSpecific.ShoreApproachFjord) },
			};

			return terminationSpecificUiTypes;
		}

		private static System.Collections.Specialized.ListDictionary UiTerminationSubseaTieInTypes()
		{
			// A one-entry list, since ConnectorHub is the only kind the subsea tie-in test
			// accepts.
			var terminationSpecificUiTypes = new System.Collections.Specialized.ListDictionary
			{
				{ TerminationTypeSpecific.SubseaTieInConnectorHub, TerminationSpecificTypeStringEn(TerminationTypeSpecific.SubseaTieInConnectorHub) },
			};

			return terminationSpecificUiTypes;
		}

		public static string TerminationGeneralTypeStringEn(TerminationTypeGeneral terminationTypeGeneral)
		{
			// Covers all four general categories, including SubseaTieIn, which the parameterless
			// option list leaves out; any other value throws.
			switch (terminationTypeGeneral)
			{
				case TerminationTypeGeneral.Riser:
					return "Riser";
				case TerminationTypeGeneral.PipelineTieIn:
					return "Pipeline tie-in";
				case TerminationTypeGeneral.ShoreApproach:
					return "Shore approach";
				case TerminationTypeGeneral.SubseaTieIn:
					return "Subsea tie-in";
				default:
					throw new System.ArgumentOutOfRangeException(terminationTypeGeneral.ToString(), "Unknown termination general type.");
			}
		}

		public static string TerminationSpecificTypeStringEn(TerminationTypeSpecific terminationTypeSpecific)
		{
			// Gives an English label for each of the sixteen kinds that belong to a category.
			// DummyProtection has no case, so passing it throws, and so does any other unlisted
			// value.
			switch (terminationTypeSpecific)
			{
				case TerminationTypeSpecific.RiserSteelFixed:
					return "Steel fixed";
				case TerminationTypeSpecific.RiserSteelRetrofit:
					return "Steel retrofit";
				case TerminationTypeSpecific.RiserSteelCatenary:
					return "Steel catenary";
				case TerminationTypeSpecific.RiserSteelLazyWave:
					return "Steel lazy wave";
				case TerminationTypeSpecific.RiserJTube:
					return "J-tube";
				case TerminationTypeSpecific.RiserFlexibleLazyS:
					return "Flexible lazy S";
				case TerminationTypeSpecific.RiserTopTension:
					return "Top tension";
				case TerminationTypeSpecific.RiserSingleLegHybrid:
					return "Single leg hybrid";
				case TerminationTypeSpecific.PipelineTieInHotTap:
					return "Hot tap";
				case TerminationTypeSpecific.PipelineTieInToYPiece:
					return "Pipeline to 'Y' piece";
				case TerminationTypeSpecific.PipelineTieInManifoldPullIn:
					return "Manifold pull-in";
				case TerminationTypeSpecific.PipelineTieInLayAwayConnection:
					return "Lay-away connection";
				case TerminationTypeSpecific.ShoreApproachShelvingBeach:
					return "Shelving beach";
				case TerminationTypeSpecific.ShoreApproachCliffSeaWall:
					return "Cliff / sea wall";
				case TerminationTypeSpecific.ShoreApproachFjord:
					return "Fjord";
				case TerminationTypeSpecific.SubseaTieInConnectorHub:
					return "Connector hub";
				default:
					throw new System.ArgumentOutOfRangeException(terminationTypeSpecific.ToString(), "Unknown termination specific type.");
			}
		}
	}
}
