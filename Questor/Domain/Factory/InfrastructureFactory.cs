/*
 * Builds infrastructure components and gives each one two adapters: one that computes
 * infrastructure inputs from the rest of the project, and one that supplies decommissioning
 * values. The inputs adapter keeps no cached results. Each getter rescans the project's components
 * and field-development profile on every read, then parses the value into a pre-typed entry in its
 * own defaults table. The decommissioning adapter reads cost categories from the infrastructure's
 * own cost tree and matching percentages from the project's onshore decommissioning defaults. The
 * one order dependency is that UnconnectedProductionFacilities only holds a result after LinesPF
 * has been read.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Factory
{
	/// <summary>
	/// Component factory for onshore infrastructure; both Create overloads produce an
	/// Infrastructure with the same two adapters attached.
	/// </summary>
	class InfrastructureFactory : ComponentFactory
	{
		internal InfrastructureFactory()
			: base()
		{ }

		/// <summary>
		/// Creates an infrastructure item from a display name only; componentSpecific is not used.
		/// The inputs adapter depends only on the project, but the decommissioning adapter needs
		/// the finished object, so it is attached after construction.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
		{
			Infrastructure infrastructure = new Infrastructure(DisplayName);
			infrastructure.Adapter = new InfrastructureAdapter(Project);
			SetDecommAdapter(infrastructure, Project);
			return infrastructure;
		}

		/// <summary>
		/// Same as the other overload, except the caller supplies the ID, for example when an
		/// existing component is rebuilt under a known identity.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
		{
			Infrastructure infrastructure = new Infrastructure(DisplayName, ID);

			infrastructure.Adapter = new InfrastructureAdapter(Project);
			SetDecommAdapter(infrastructure, Project);
			return infrastructure;
		}

		/// <summary>
		/// Links a new decommissioning adapter to both the project and this infrastructure
		/// instance, so its cost getters read this component's own cost tree.
		/// </summary>
		private void SetDecommAdapter(Infrastructure infrastructure, QFieldDevProject Project)
		{
			InfrastructureDecommAdapter adapter = new InfrastructureDecommAdapter(Project, infrastructure);
			infrastructure.DecommAdapter = adapter;
		}

		/// <summary>
		/// Derives infrastructure inputs (distances, power line lengths, manhours, counts and
		/// flags) from the project's other onshore components, so they need not be entered by hand.
		/// </summary>
		class InfrastructureAdapter : IInfrastructureAdapter
		{
			private QFieldDevProject _Project;
			private QProperties _Defaults;
			/// <summary>
			/// Count of distribution-only production facilities that found no production facility
			/// neighbour across a pipeline; reset and rebuilt by each LinesPF read.
			/// </summary>
			private int _unconnectedProductionDistribution;
			/// <summary>
			/// Builds the defaults table whose entries fix the type and unit category of each
			/// returned QValue; the getters later parse their results into these entries.
			/// </summary>
			public InfrastructureAdapter(QFieldDevProject Project)
			{
				_Project = Project;

				_Defaults = new QProperties();

				QValue val;

				// Distances are declared in the medium-length category and seeded as 0 km.
				val = _Defaults.CreateProperty("DistancePFToTF", QValueType.Real, QUnitCategoryID.LengthMedium);
				val.Parse(0.0, QUnitID.Length_Kilometres);

				val = _Defaults.CreateProperty("DistancePFToWG", QValueType.Real, QUnitCategoryID.LengthMedium);
				val.Parse(0.0, QUnitID.Length_Kilometres);

				val = _Defaults.CreateProperty("PowerFromGridRequired", QValueType.Boolean, QUnitCategoryID.Dimensionless);
				val.Parse(false);

                val = _Defaults.CreateProperty("LinesPF", QValueType.Real, QUnitCategoryID.LengthMedium);
                val.Parse(0.0, QUnitID.Length_Kilometres);

				val = _Defaults.CreateProperty("ProductionFacilityManhours", QValueType.Real, QUnitCategoryID.ManHours);
				val.Parse(0.0);

				val = _Defaults.CreateProperty("TerminalFacilityManhours", QValueType.Real, QUnitCategoryID.ManHours);
				val.Parse(0.0);

				val = _Defaults.CreateProperty("RegasificationFacilityManhours", QValueType.Real, QUnitCategoryID.ManHours);
				val.Parse(0.0);

				val = _Defaults.CreateProperty("WellManhours", QValueType.Real, QUnitCategoryID.ManHours);
			}

			/// <summary>
			/// Looks only at the first inbound link; a null first link yields false rather than an
			/// error.
			/// </summary>
			private bool IsInboundLinkOfType(QFieldDevComponent qfdc, ComponentType CompType)
			{
				bool bRet = false;

				QFieldDevComponent linkedComp = qfdc.InboundLinks[0];
				if (linkedComp != null)
				{
					bRet = (linkedComp.ComponentType == CompType);
				}

				return bRet;
			}

			/// <summary>
			/// Outbound counterpart of IsInboundLinkOfType, again testing only the first link.
			/// </summary>
			private bool IsOutboundLinkOfType(QFieldDevComponent qfdc, ComponentType CompType)
			{
				bool bRet = false;

				QFieldDevComponent linkedComp = qfdc.OutboundLinks[0];
				if (linkedComp != null)
				{
					bRet = (linkedComp.ComponentType == CompType);
				}

				return bRet;
			}

			/// <summary>
			/// True only for a production facility whose Power subcomponent has Type
			/// DistributionOnly, meaning it generates none of its own power. Any other component
			/// type, or a missing subcomponent, gives false.
			/// </summary>
			private bool PowerRequiredFromPF(QFieldDevComponent qfdc)
			{
				bool bRet = false;

				ProductionFacility pf = qfdc as ProductionFacility;
				if (pf != null)
				{
					QFieldDevSubComponent pfPower = pf.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Power);

					if (pfPower != null)
					{

						if (((IQTechnicalEngine)pfPower).Properties["Type"].ToInt() == (int)PowerGenerationType.DistributionOnly)
						{
							bRet = true;
						}
					}
				}

				return bRet;
			}

			private bool PowerRequiredFromTF(QFieldDevComponent qfdc)
			{
				bool bRet = false;

				Terminal tm = qfdc as Terminal;
				if (tm != null)
				{
					// Terminals keep their power setting on the PowerGeneration subcomponent
					// rather than a Power one; otherwise the test matches PowerRequiredFromPF.
					QFieldDevSubComponent tmUtilities = tm.GetSubComponent(Terminal.TerminalSubComponent.PowerGeneration);

					if (tmUtilities != null)
					{
						if (((IQTechnicalEngine)tmUtilities).Properties["Type"].ToInt() == (int)PowerGenerationType.DistributionOnly)
						{
							bRet = true;
						}
					}
				}

				return bRet;
			}

			/// <summary>
			/// Terrain from the field profile, read as an enum integer.
			/// </summary>
			public TerrainType Terrain
			{
				get
				{
					// When Terrain is null and OffOn is true, the profile defaults are refreshed
					// and Terrain is read again. If it is still null, Grassland is parsed in
					// before the conversion.
					QValue val = _Project.FieldDevProfile.Properties["Terrain"];
					if (val.IsNull)
					{
						// NOTE: other values are onshore profile excluded, ie not visible, profile will not default anything, so can not use GetItem
						if (_Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean())
						{
							// Refreshing may set Terrain. If it stays null, fall back to grassland
							// (light vegetation, slight slopes).
							_Project.FieldDevProfile.RefreshFieldLevelDefaults();
							val = _Project.FieldDevProfile.Properties["Terrain"];
							if (val.IsNull)
							{
								val.Parse((int)TerrainType.Grassland);
							}
						}
					}
					return (TerrainType)val.ToInt();
				}
			}

			public bool MainProduct
			{
				get
				{
					// Passes the profile's MainProduct flag through as a boolean.
					return _Project.FieldDevProfile.Properties["MainProduct"].ToBoolean();
				}
			}

			public QValue Elevation
			{
				get
				{
					// Returns the profile's Elevation value directly; no units conversion or
					// defaulting is applied here.
					return _Project.FieldDevProfile.Properties["Elevation"];
				}
			}

			/// <summary>
			/// Longest pipeline running directly between an onshore production facility and an
			/// onshore terminal facility, in either direction, in kilometres.
			/// </summary>
			public QValue DistancePFToTF
			{
				get
				{
					QValue val = _Defaults["DistancePFToTF"];

					double d = 0.0;
					bool bTermFacilityExists = false;
					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.PIPELINE)
						{
							// The flag is set by any pipeline, whatever it connects. A project
							// whose pipelines link no PF and TF pair therefore returns 0, not the
							// database default.
							bTermFacilityExists = true;
							// Each pipeline's link types are read only from its first inbound and
							// first outbound link.
							if ((IsInboundLinkOfType(qfdc, ComponentType.ONSHOREPRODFAC) && IsOutboundLinkOfType(qfdc, ComponentType.ONSHORETERMFAC)) ||
								(IsInboundLinkOfType(qfdc, ComponentType.ONSHORETERMFAC) && IsOutboundLinkOfType(qfdc, ComponentType.ONSHOREPRODFAC)))
							{
								// Keeping the maximum means that with pipelines of 4 km and 7 km
								// between PF/TF pairs, the result is 7 km.
								double dLength = ((IQTechnicalEngine)qfdc).Properties["Length"].ToDouble(QUnitID.Length_Kilometres);
								if (dLength > d)
								{
									d = dLength;
								}
							}
						}
					}

					// NOTE: no pipeline in the project, use the technical profile default
					if (!bTermFacilityExists)
					{
						// With no pipelines at all, the technical onshore default TF distance is
						// used instead, in kilometres.
						d = DataAccess.JetDBReader.TechnicalOnshore.GetItem(DataAccess.DataItem.TF, QUnitID.Length_Kilometres);
					}

					val.Parse(d, QUnitID.Length_Kilometres);

					return val;
				}
			}

			/// <summary>
			/// Road distance from production facilities to wellpad groups, as computed by
			/// PFToWG_RoadLength_km.
			/// </summary>
			public QValue DistancePFToWG
			{
				get
				{
					QValue val = _Defaults["DistancePFToWG"];

					double d = 0.0;
                    d = PFToWG_RoadLength_km();

					val.Parse(d, QUnitID.Length_Kilometres);
					return val;
				}
			}

            /// <summary>
            /// Takes the smaller of the grid-layout estimate and the summed flowline lengths, then
            /// rounds up. With no wellpads the estimate is 0, so the result is 0 whatever the
            /// flowlines measure.
            /// </summary>
            private double PFToWG_RoadLength_km()
            {
                double estimatedLength = PFToWG_RoadLength_Estimate_km();
                double actualLength = PFToWG_Sum_LinkLengths_km();

                return Maths.RoundUp(Math.Min(estimatedLength, actualLength));
            }

            /// <summary>
            /// Estimates road length by laying N wellpads out in a grid over the reservoir
            /// rectangle and adding up the spacing along rows, along the last row, and one
            /// intermediate run.
            /// </summary>
            private double PFToWG_RoadLength_Estimate_km()
            {
                // Reservoir length and width are read in kilometres at three decimal places.
                QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
                double L = _Project.FieldDevProfile.Properties["ResLength"].ToDouble(precision, QUnitID.Length_Kilometres);
                double W = _Project.FieldDevProfile.Properties["ResWidth"].ToDouble(precision, QUnitID.Length_Kilometres);
                // Swapping puts the longer side in L, so L/W is at least 1 and the column count
                // below stays at or under sqrt(N).
                if (L < W)
                {
                    var tmp = L;
                    L = W;
                    W = tmp;
                }

                int N = WellpadCount();
                double sum = 0;

                if (N > 0)
                {
                    // Columns are chosen so the grid's aspect roughly follows the reservoir. For
                    // example, L=4, W=2, N=8 gives sqrt(8/2)=2 columns and 8/2=4 rows.
                    int number_of_columns = Maths.RoundUp(Math.Sqrt((double)N / (L / W)));
                    number_of_columns = Math.Max(1, number_of_columns);
                    int number_of_rows = Maths.RoundUp((double)N / (double)number_of_columns);
                    number_of_rows = Math.Max(1, number_of_rows);

                    // In the example, row_separation=2/2=1 and column_separation=4/4=1. That makes
                    // spacing_on_boundary=1*3=3 and spacing_intermediate=1*1=1.
                    double row_separation = W / number_of_columns;
                    double column_separation = L / number_of_rows;
                    double spacing_on_boundary = column_separation * (number_of_rows - 1);
                    double spacing_intermediate = row_separation * (number_of_columns - 1);

                    // In the example, preceding rows = 8/4 = 2, and 8-4*2 = 0 wellpads are left
                    // over. The Max raises that to 1, so the last-row term adds nothing.
                    int number_of_preceding_rows = Maths.RoundDown((double)N / (double)number_of_rows);
                    number_of_preceding_rows = Math.Max(1, number_of_preceding_rows);
                    int number_left_in_last_row = N - (number_of_rows * number_of_preceding_rows);
                    number_left_in_last_row = Math.Max(1, number_left_in_last_row);

                    // Example total: 2*3 + 0*1 + 1 = 7 km.
                    sum = (number_of_preceding_rows * spacing_on_boundary + (number_left_in_last_row - 1) * column_separation + spacing_intermediate);
                }

                return sum;
            }

            /// <summary>
            /// Total wellpads across every wellpad group in the project.
            /// </summary>
            private int WellpadCount()
            {
                int count = _Project.Components.OfType<WellpadGroup>().Sum(wpg => wpg.Wellpads.Count());
                return count;
            }

            /// <summary>
            /// Sums flowline bundle lengths in kilometres for wellpads that are connected to a
            /// production facility through their group.
            /// </summary>
            private double PFToWG_Sum_LinkLengths_km()
            {
                double sum = 0.0;

                foreach (QFieldDevComponent iComp in _Project.Components)
                {
                    if (iComp is ProductionFacility)
                    {
                        ProductionFacility pf = (ProductionFacility)iComp;
                        string iD = pf.ID;
                        foreach (QFieldDevComponent qfdc in pf.InboundLinks)
                        {
                            if (qfdc is WellpadGroup)
                            {
                                IComponentWellpadGroup wellpadgroup = (IComponentWellpadGroup)qfdc;
                                foreach (QFieldDevSubComponent pfdsc in qfdc.SubProject.SubComponents)
                                {
                                    if (pfdsc is Wellpad)
                                    {
                                        QProperties props = ((IQTechnicalEngine)pfdsc).Properties;
                                        // A wellpad counts only when its Connection_PF_Guid
                                        // matches this facility's ID. A group linked to several
                                        // facilities therefore adds each wellpad just once, to its
                                        // own facility.
                                        if (iD == props.Items("Connection_PF_Guid").ToString())
                                        {
                                            // The length comes from the flowline bundle associated
                                            // with the wellpad, not from the link between the
                                            // group and the facility.
                                            double L = ((IQTechnicalEngine)(pfdsc as Wellpad).AssociatedFlowlineBundle).Properties.Items("Length").ToDouble(QUnitID.Length_Kilometres);
                                            sum += L;
                                        }

                                    }

                                }
                            }
                        }
                    }
                }

                return sum;
            }

			/// <summary>
			/// True when any onshore production or terminal facility is distribution-only and so
			/// must draw power from outside.
			/// </summary>
			public QValue PowerFromGridRequired
			{
				get
				{
					bool bRet = false;
					// Scanning stops at the first distribution-only facility found; the component
					// order does not change the result.
					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.ONSHOREPRODFAC)
						{
							bRet = PowerRequiredFromPF(qfdc);

							if (bRet)
							{
								break;
							}
						}
						else if (qfdc.ComponentType == ComponentType.ONSHORETERMFAC)
						{
							bRet = PowerRequiredFromTF(qfdc);

							if (bRet)
							{
								break;
							}
						}
					}

					QValue val = _Defaults["PowerFromGridRequired"];
					val.Parse(bRet);
					return val;
				}
			}

			/// <summary>
			/// Total power transmission line length needed by distribution-only production
			/// facilities, in kilometres.
			/// </summary>
			public QValue LinesPF
			{
				get
				{
                    double d = PFPowerLineLengthKm();

					QValue val = _Defaults["LinesPF"];
					val.Parse(d, QUnitID.Length_Kilometres);
					return val;
				}
			}

            /// <summary>
            /// Adds one line length for each distribution-only production facility. Facilities that
            /// generate their own power add nothing.
            /// </summary>
            private double PFPowerLineLengthKm()
            {
                double sum = 0.0;
                double aLength = 0.0;

                // The counter is reset here, so UnconnectedProductionFacilities always reflects
                // the most recent LinesPF read.
                _unconnectedProductionDistribution = 0;
                foreach (QFieldDevComponent qfdc in _Project.Components)
                {
                    if (qfdc.ComponentType == ComponentType.ONSHOREPRODFAC)
                    {
                        ProductionFacility pf = (ProductionFacility)qfdc;
                        if (IsDistributionOnly(pf))
                        {
                            aLength = ExaminePFNeighboursForPowerTransmissionLinesKm(pf);
                            sum += aLength;
                            // and go on to next PF
                        }
                    }
                }

                return sum;
            }

            /// <summary>
            /// Reads the power generation and distribution type through the component's power
            /// interface.
            /// </summary>
            private bool IsDistributionOnly(ProductionFacility prodFac)
            {
                bool isDistOnly = ((IComponentPowerGenAndDist)prodFac).PowerGenerationAndDistribution() == PowerGenerationType.DistributionOnly;

                return isDistOnly;
            }

            /// <summary>
            /// Finds the shortest pipeline to a neighbouring production facility, looking at
            /// upstream neighbours through inbound pipelines and downstream neighbours through
            /// outbound ones. Neighbours that generate power are preferred over distribution-only
            /// ones, even when they are further away.
            /// </summary>
            private double ExaminePFNeighboursForPowerTransmissionLinesKm(ProductionFacility prodFac)
            {
                double sumNonDist = 0.0;
                double sumDist = 0.0;
                double currSum = 0.0;

                double min = 0.0;

                // look at inbound neighbours
                foreach (QFieldDevComponent pipeLine in prodFac.InboundLinks)
                {
                    // Only pipelines are followed, and only production facilities on their far
                    // side count; terminals and other components are ignored.
                    if (pipeLine.ComponentType == ComponentType.PIPELINE)
                    {
                        // get any production facility neighbours that are powered by this one
                        foreach (QFieldDevComponent qfdc in pipeLine.InboundLinks)
                        {
                            if (qfdc.ComponentType == ComponentType.ONSHOREPRODFAC)
                            {
                                currSum = ((IComponentPipeline)pipeLine).LengthKm();

                                min = (min <= 0) ? currSum : Math.Min(min, currSum);

                                ProductionFacility neighbPF = (ProductionFacility)qfdc;
                                if (IsDistributionOnly(neighbPF))
                                {
                                    // Zero marks "nothing found yet", so a zero-length pipeline
                                    // never becomes the stored minimum and can be replaced by a
                                    // longer one.
                                    sumDist = (sumDist <= 0) ? currSum : Math.Min(sumDist, currSum);
                                }
                                else
                                {
                                    sumNonDist = (sumNonDist <= 0) ? currSum : Math.Min(sumNonDist, currSum);
                                }
                            }
                        }
                    }
                }

                // NOTE: QUE-166131: get shortest outbound link length instead of the longest
                // look at outbound neighbours
                foreach (QFieldDevComponent pipeLine in prodFac.OutboundLinks)
                {
                    if (pipeLine.ComponentType == ComponentType.PIPELINE)
                    {
                        // get any production facility neighbours that are powered by this one
                        foreach (QFieldDevComponent qfdc in pipeLine.OutboundLinks)
                        {
                            // The outbound pass applies the same shortest-length rule as the
                            // inbound pass and keeps both running minima.
                            if (qfdc.ComponentType == ComponentType.ONSHOREPRODFAC)
                            {
                                currSum = ((IComponentPipeline)pipeLine).LengthKm();

                                if ((currSum < min) || (min <= 0))
                                {
                                    min = currSum;
                                }

                                ProductionFacility neighbPF = (ProductionFacility)qfdc;
                                if (IsDistributionOnly(neighbPF))
                                {
                                    // Example: an inbound 5 km pipeline to a generating facility
                                    // and an outbound 3 km pipeline to a distribution-only one
                                    // give sumNonDist=5 and sumDist=3. The result is then 5.
                                    if ((currSum < sumDist) || (sumDist <= 0))
                                    {
                                        sumDist = currSum;
                                    }
                                }
                                else
                                {
                                    if ((currSum < sumNonDist) || (sumNonDist <= 0))
                                    {
                                        sumNonDist = currSum;
                                    }
                                }
                            }
                        }
                    }
                }

                // A line to a generating neighbour, if any exists, is the one costed.
                if (sumNonDist > 0)
                {
                    return sumNonDist;
                }

                // NOTE: QUE-166131 if a distribution only is attached to another distributor only PF only count this once.
                if (sumDist > 0)
                {
                    return sumDist;
                }

                // With no production facility neighbour over any pipeline, the facility is counted
                // as unconnected and adds no line length.
                _unconnectedProductionDistribution += 1;
                return 0;
            }

			/// <summary>
			/// Holds the count from the last LinesPF read; it is 0 before any such read.
			/// </summary>
			public int UnconnectedProductionFacilities
			{
				get
				{
					return _unconnectedProductionDistribution;
				}
			}

			/// <summary>
			/// Sums construction manhours over all onshore production facilities; 0 when there are
			/// none.
			/// </summary>
			public QValue ProductionFacilityManhours
			{
				get
				{
					double d = 0.0;
					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.ONSHOREPRODFAC)
						{
							d += ((IOnshoreComponent)qfdc).Construction_Manhours;
						}
					}

					QValue val = _Defaults["ProductionFacilityManhours"];
					val.Parse(d, QUnitID.Man_time_Man_hours);
					return val;
				}
			}

			/// <summary>
			/// Terminal counterpart of ProductionFacilityManhours, summing over onshore terminal
			/// facilities.
			/// </summary>
			public QValue TerminalFacilityManhours
			{
				get
				{
					double d = 0.0;
					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.ONSHORETERMFAC)
						{
							d += ((IOnshoreComponent)qfdc).Construction_Manhours;
						}
					}

					QValue val = _Defaults["TerminalFacilityManhours"];
					val.Parse(d, QUnitID.Man_time_Man_hours);
					return val;
				}
			}

			/// <summary>
			/// Counts onshore LNG regasification components, whatever their power setting.
			/// </summary>
			public int NumberOfRegasificationFacilities
			{
				get
				{
					int i = 0;
					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.LNGREGASONSHORE)
						{
							++i;
						}
					}

					return i;
				}
			}

			/// <summary>
			/// The subset of regasification facilities that are distribution-only and so need power
			/// supplied to them.
			/// </summary>
			public int DistributionOnlyRegasificationFacilities
			{
				get
				{
					int i = 0;
					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.LNGREGASONSHORE)
						{
							LngRegasOnshore regasFac = (LngRegasOnshore)qfdc;
							if (IsDistributionOnly(regasFac))
							{
								++i;
							}
						}
					}

					return i;
				}
			}

			/// <summary>
			/// Overload for regasification facilities, using the same power-interface test as the
			/// production facility version.
			/// </summary>
			private bool IsDistributionOnly(LngRegasOnshore regasFac)
			{
				bool isDistOnly = ((IComponentPowerGenAndDist)regasFac).PowerGenerationAndDistribution() == PowerGenerationType.DistributionOnly;
				return isDistOnly;
			}

			/// <summary>
			/// Sums construction manhours over onshore LNG regasification facilities.
			/// </summary>
			public QValue RegasificationFacilityManhours
			{
				get
				{
					double d = 0.0;
					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.LNGREGASONSHORE)
						{
							d += ((IOnshoreComponent)qfdc).Construction_Manhours;
						}
					}

					QValue val = _Defaults["RegasificationFacilityManhours"];
					val.Parse(d, QUnitID.Man_time_Man_hours);
					return val;
				}
			}

			/// <summary>
			/// Sums construction manhours over onshore well components.
			/// </summary>
			public QValue WellManhours
			{
				get
				{
					double d = 0.0;
					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.ONSHOREWELL)
						{
							d += ((IOnshoreComponent)qfdc).Construction_Manhours;
						}
					}

					QValue val = _Defaults["WellManhours"];
					val.Parse(d, QUnitID.Man_time_Man_hours);
					return val;
				}
			}

			/// <summary>
			/// ORs the RailExport flag across every terminal facility, so a single terminal with
			/// rail export makes this true.
			/// </summary>
			public bool RailExportRequired
			{
				get
				{
					bool b = false;

					foreach (QFieldDevComponent qfdc in _Project.Components)
					{
						if (qfdc.ComponentType == ComponentType.ONSHORETERMFAC)
						{
							b |= ((IComponentTerminal)qfdc).RailExport;
						}
					}

					return b;
				}
			}
		}

		/// <summary>
		/// Supplies decommissioning inputs for one infrastructure instance: capex by category from
		/// its cost tree, plus the onshore default percentage and scrap settings for the
		/// ONSHOREINFRA component type.
		/// </summary>
		class InfrastructureDecommAdapter : ICompDecommValuesAdapter
		{
			QFieldDevProject _project;
			Infrastructure _Infrastructure;
			/// <summary>
			/// The enum name serves as the lookup key in the onshore decommissioning defaults.
			/// </summary>
			string ComponentTypeName = ComponentType.ONSHOREINFRA.ToString();
			
			public InfrastructureDecommAdapter(QFieldDevProject Project,
				Infrastructure Infrastructure)
			{
				_project = Project;
				_Infrastructure = Infrastructure;
			}

			#region ICompDecommValuesAdapter Members

			bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
			{
				// Reports whether detailed decommissioning is switched on for the infrastructure
				// component type in the onshore defaults.
				get { return _project.DecommissioningDefaultsOnshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
			}

			double ICompDecommValuesAdapter.CapexEquipment
			{
				// Capex getters pull one named category each from the infrastructure's root cost
				// value.
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("Equipment"); }
			}

			double ICompDecommValuesAdapter.CapexMaterials
			{
				// The capex category key here is MaterialsAndConstruction, while the matching
				// percentage key below is Materials.
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("MaterialsAndConstruction"); }
			}

			double ICompDecommValuesAdapter.CapexPrefabrication
			{
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("Prefabrication"); }
			}

			double ICompDecommValuesAdapter.CapexFabrication
			{
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("Fabrication"); }
			}

			double ICompDecommValuesAdapter.CapexConstruction
			{
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("Construction"); }
			}

			double ICompDecommValuesAdapter.CapexInstallation
			{
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("Installation"); }
			}

			double ICompDecommValuesAdapter.CapexHookupAndCom
			{
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("HUC"); }
			}

			double ICompDecommValuesAdapter.CapexDesignAndPm
			{
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("DesignProjMan"); }
			}

			double ICompDecommValuesAdapter.CapexInsuranceAndCertification
			{
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("InsCert"); }
			}

			double ICompDecommValuesAdapter.CapexContingency
			{
				get { return ((IQCostEngine)_Infrastructure).RootCostValue.ExtractCost("ContingTot"); }
			}


			double ICompDecommValuesAdapter.PercentageEquipment
			{
				// Percentage getters read the default percentage for this component type and
				// category from the onshore decommissioning defaults.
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
                // Scrap weight in tonnes as computed by the infrastructure itself.
                get { return _Infrastructure.ScrapSteelWeightTe(); }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get 
                {
                    // Only a Scrap value of exactly 1 counts as scrapped; any other value, such as
                    // 0 or 0.5, returns false.
                    if (_project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Scrap") == 1)
                    {
                        return true;
                    }
                    return false;
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                get
                {
                    // The scrap rate per tonne comes from the infrastructure's onshore cost
                    // database, not from the project's decommissioning defaults.
                    return _Infrastructure.CostOnshoreDatabase.GetItem(DataAccess.DataItem.ScrapRateOnshoreModuleOnshore);
                }
            }

			#endregion ICompDecommValuesAdapter Members
		}
	}
}
