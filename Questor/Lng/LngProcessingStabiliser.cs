/*
 * Sizes a stabiliser column and its ancillary equipment, and splits an inlet liquid stream into an
 * LPG overheads stream and a gasoline bottoms stream. Each instance keeps the two outlet streams
 * as named components in its own subproject, which CreateConfiguration builds. The inlet stream
 * comes from an adapter, and a default adapter is used when none was given. Calculate runs one
 * fixed chain: outlet streams, unit count, column height, diameter, column weight and area,
 * condenser, reflux drum, reflux pump, reboiler, then totals. Each step reads values stored by
 * earlier steps through the shared property set, so the order matters.
 */
using System;
using System.Collections;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Lng
{
	public class LngProcessingStabiliser : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, ILngProcess, IContainerComponent, ILngStreamContainer
	{
		/// <summary>
		/// Subtype codes passed to CreateSubComponent; each one selects one of the two outlet
		/// streams.
		/// </summary>
		public enum LngProcessingStabiliserSubComponent
		{
			StreamLngLpg = 72000,
			StreamLngGasoline = 74000
		}
		
		/// <summary>
		/// Keys for indexing the shared property set; the type is also handed to the resource
		/// loader in the static constructor.
		/// </summary>
		public static class PropertyName
		{
			public const string Enabled = "Enabled";
			public const string NumberOfUnits = "NumberOfUnits";
			public const string ColumnHeight = "ColumnHeight";
			public const string ColumnDiameter = "ColumnDiameter";
			public const string ColumnWeight = "ColumnWeight";
			public const string ColumnArea = "ColumnArea";
			public const string CondenserWeight = "CondenserWeight";
			public const string CondenserArea = "CondenserArea";
			public const string RefluxDrumDiameter = "RefluxDrumDiameter";
			public const string RefluxDrumLength = "RefluxDrumLength";
			public const string RefluxDrumWeight = "RefluxDrumWeight";
			public const string RefluxDrumArea = "RefluxDrumArea";
			public const string RefluxPumpPower = "RefluxPumpPower";
			public const string RefluxPumpPerColumn = "RefluxPumpPerColumn";
			public const string RefluxPumpWeight = "RefluxPumpWeight";
			public const string RefluxPumpArea = "RefluxPumpArea";
			public const string ReboilerDuty = "ReboilerDuty";
			public const string ReboilerWeight = "ReboilerWeight";
			public const string ReboilerArea = "ReboilerArea";
			public const string TotalWeight = "TotalWeight";
			public const string TotalArea = "TotalArea";
			public const string TotalPower = "TotalPower";
			public const string TotalReboilerDuty = "TotalReboilerDuty";
		}

		/// <summary>
		/// Property definitions are loaded once per type from the embedded resource and shared by
		/// every instance.
		/// </summary>
		private static QProperties _PropertyListForType;
		/// <summary>
		/// Names under which the two outlet streams are stored in the subproject; every lookup by
		/// name relies on these exact strings.
		/// </summary>
		public const string _STREAM_LNG_LPG = "LPG stream";
		public const string _STREAM_LNG_GASOLINE = "Gasoline stream";
		/// <summary>
		/// Supplies the inlet stream and the component type used for cost lookups. It is null after
		/// the one-argument constructor until LoadDefaults installs the default adapter.
		/// </summary>
		private ILngProcessingStabiliserAdapter _Adapter;

		static LngProcessingStabiliser()
		{
			_PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Lng.LngProcessing.Stabiliser.QProperties.xml", typeof(PropertyName));
		}

		/// <summary>
		/// Refreshes the unit categories on the shared property definitions for this instance.
		/// </summary>
		private void InitPropertiesInstance()
		{
			base.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
		}

		public LngProcessingStabiliser(string displayName) : base(displayName)
		{
			Init(displayName);
		}

		public LngProcessingStabiliser(string displayName, ILngProcessingStabiliserAdapter adapter)
			: base(displayName, adapter as ICompAdapter)
		{
			_Adapter = adapter;
			Init(displayName);
		}

		/// <summary>
		/// The subproject must exist before CreateConfiguration runs, because that method clears it
		/// and adds the two outlet streams to it.
		/// </summary>
		void Init(string displayName)
		{
			InitPropertiesInstance();
			base.subProject = new QFieldDevSubProject(displayName + ID + "SubProject");
			((IContainerComponent)this).CreateConfiguration();
		}
		
		#region External

#region Calculation methods

		/// <summary>
		/// Entry point of every calculation. Installing a default adapter here keeps InletStream
		/// and CostRegional usable for instances built without one.
		/// </summary>
		private void LoadDefaults()
		{
			if(_Adapter == null)
			{
				_Adapter = new DefaultLngProcessingStabiliserAdapter();
			}

			CalculateStabiliser();
		}

		/// <summary>
		/// Percentages of each inlet component recovered into the LPG overheads; C5 at 0 sends all
		/// C5 to the gasoline bottoms. All six fields are set because the struct must be fully
		/// assigned before it is returned.
		/// </summary>
		private LngStreamComponents GetRecoveryFactors()
		{
			LngStreamComponents recoveryFactors;

			recoveryFactors.C1 = 99.99;
			recoveryFactors.C2 = 99.9;
			recoveryFactors.C3 = 97.0;
			recoveryFactors.C4 = 95.0;
			recoveryFactors.C5 = 0.0;
			recoveryFactors.N2 = 99.999;
			
			return recoveryFactors;
		}

		/// <summary>
		/// The streams are computed first because the unit count and all sizing below read the
		/// inlet and overheads flows.
		/// </summary>
		private void CalculateStabiliser()
		{
			//Lng1.2 CalculateEnabled
			CalculateEnabled(_qPropTE["Enabled"]);
			//Lng3.3 CalculateNumberOfUnits
			CalculateNumberOfUnits(_qPropTE["NumberOfUnits"]);
		} //CalculateStabiliser

		/// <summary>
		/// The LPG stream is computed before the gasoline stream, which is derived from it by
		/// subtraction.
		/// </summary>
		private QValueList CalculateEnabled(QValue Enabled)
		{
			Enabled.Parse(true);
			QValueList resultsAndWarnings = new QValueList(Enabled);
			CalculateStreamLPG();
			CalculateStreamGasoline();
			
			return resultsAndWarnings;
		} //CalculateEnabled

		/// <summary>
		/// Scales a copy of the inlet molar flows by the recovery factors, so the inlet stream
		/// itself stays unchanged. For example, an inlet C3 flow of 100 kgmol/h gives 97 kgmol/h of
		/// C3 in the LPG stream. When disabled, the stream is reset to null.
		/// </summary>
		private void CalculateStreamLPG()
		{
			LngProcessingStreamLiquid NGLmixed = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_LPG);
			if(_qPropTE["Enabled"].ToBoolean())
			{
				LngStreamComponents flows = _Adapter.InletStream.MolarFlows_kgmolhr;
				LngStreamComponents factors;

				factors = GetRecoveryFactors();
				
				flows.C1 *= factors.C1 / 100.0;
				flows.C2 *= factors.C2 / 100.0;
				flows.C3 *= factors.C3 / 100.0;
				flows.C4 *= factors.C4 / 100.0;
				flows.C5 *= factors.C5 / 100.0;
				flows.N2 *= factors.N2 / 100.0;
				NGLmixed.MolarFlows_kgmolhr = flows;
				NGLmixed.Temperature_degC = 7.0;
				NGLmixed.Pressure_bara = 5.0;
			}
			else
			{
				NGLmixed.ResetToNull();
			}
		} //CalculateStreamLPG

		/// <summary>
		/// Bottoms flows are the inlet flows minus the LPG flows, component by component, so the
		/// two outlets add back up to the inlet. With 100 kgmol/h of C3 in and 97 in the LPG, 3 go
		/// to gasoline. It reads the LPG stream, so it must run after CalculateStreamLPG.
		/// </summary>
		private void CalculateStreamGasoline()
		{
			LngProcessingStreamLiquid Condensate = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_GASOLINE);
			if(_qPropTE["Enabled"].ToBoolean())
			{
				LngProcessingStreamLiquid inlet = _Adapter.InletStream;
				LngProcessingStreamLiquid overheads = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_LPG);
				
				LngStreamComponents inletFlows = inlet.MolarFlows_kgmolhr;
				LngStreamComponents overheadsFlows = overheads.MolarFlows_kgmolhr;
				LngStreamComponents bottomsFlows;

				bottomsFlows.C1 = inletFlows.C1 - overheadsFlows.C1;
				bottomsFlows.C2 = inletFlows.C2 - overheadsFlows.C2;
				bottomsFlows.C3 = inletFlows.C3 - overheadsFlows.C3;
				bottomsFlows.C4 = inletFlows.C4 - overheadsFlows.C4;
				bottomsFlows.C5 = inletFlows.C5 - overheadsFlows.C5;
				bottomsFlows.N2 = inletFlows.N2 - overheadsFlows.N2;
				
				Condensate.MolarFlows_kgmolhr = bottomsFlows;
				Condensate.Temperature_degC = 83.0;
				Condensate.Pressure_bara = 5.5;
			}
			else
			{
				Condensate.ResetToNull();
			}
		} //CalculateStreamGasoline

		/// <summary>
		/// One column is used unless the tray diameter for the whole inlet flow exceeds 4 m; above
		/// that, two are used. 270 m3/h gives a diameter of about 3.40 m, so one unit; the switch
		/// to two starts just above about 373 m3/h. Zero flow or a disabled stabiliser resets the
		/// count to null.
		/// </summary>
		private QValueList CalculateNumberOfUnits(QValue NumberOfUnits)
		{
			//Lng3.2
			double totalInletFlow_m3PerHr = GetInletFlowrate_m3PerHr();
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();

			if(totalInletFlow_m3PerHr > 0 & enabled)
			{
				int noUnits = 0;
				double trayDiameter_m = CalculateTrayDiameter_m(totalInletFlow_m3PerHr);
				noUnits = 1;
				if(trayDiameter_m > 4.0)
				{
					noUnits = 2;
				}

				NumberOfUnits.Parse(noUnits);
			}
			else
			{
				NumberOfUnits.ResetToNull();
			}
			
			//Return results after all dependent calculations performed
			QValueList resultsAndWarnings = new QValueList(NumberOfUnits);
			resultsAndWarnings.Append(CalculateColumnHeight(_qPropTE.Items("ColumnHeight")));

			return resultsAndWarnings;
		} //CalculateNumberOfUnits

		/// <summary>
		/// Height is 20 trays at 0.6 m each (12 m) plus three tray diameters at the per-column
		/// flow. A 3.40 m tray gives 12 + 10.2 = 22.2 m. Because the 12 m term is fixed and
		/// positive, only the enabled flag decides the branch.
		/// </summary>
		private QValueList CalculateColumnHeight(QValue ColumnHeight)
		{
			//Lng3.4
			int noTrays = 20;
			double trayMultiplier = 0.6;
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
			
			double trayHeights = noTrays * trayMultiplier;
			
			if(trayHeights > 0 & enabled)
			{
				double trayDiameter_m = CalculateTrayDiameterForNumberOfColumns_m();
				trayHeights = trayHeights + (3.0 * trayDiameter_m);
				ColumnHeight.Parse(trayHeights, QUnitID.Length_Metres);
			}
			else
			{
				ColumnHeight.ResetToNull();
			}
			
			//Return results after all dependent calculations performed
			QValueList resultsAndWarnings = new QValueList(ColumnHeight);
			resultsAndWarnings.Append(CalculateColumnDiameter(_qPropTE.Items("ColumnDiameter")));

			return resultsAndWarnings;
		} //CalculateColumnHeight

		/// <summary>
		/// Column diameter is the per-column tray diameter plus twice 0.1 m, so 3.40 m becomes 3.60
		/// m. It depends on NumberOfUnits, which is set earlier in the chain.
		/// </summary>
		private QValueList CalculateColumnDiameter(QValue ColumnDiameter)
		{
			//Lng3.5
			double trayDiameter_m = CalculateTrayDiameterForNumberOfColumns_m();
			double colDiameter_m = 0.0;
			double noBluffBodies = 0.1;
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
			
			if(trayDiameter_m > 0 & enabled)
			{
				if(trayDiameter_m > 0)
				{
					colDiameter_m = trayDiameter_m + (2.0 * noBluffBodies);
				}
				ColumnDiameter.Parse(colDiameter_m, QUnitID.Length_Metres);
			}
			else
			{
				ColumnDiameter.ResetToNull();
			}
			
			//Return results after all dependent calculations performed
			QValueList resultsAndWarnings = new QValueList(ColumnDiameter);
			resultsAndWarnings.Append(CalculateColumnWeightAndArea(_qPropTE["ColumnWeight"], _qPropTE["ColumnArea"]));

			return resultsAndWarnings;
		} //CalculateColumnDiameter

		/// <summary>
		/// Splits the inlet flow evenly over the column count stored by CalculateNumberOfUnits.
		/// With a count of zero or less, the flow stays 0 and the returned diameter is 0.
		/// </summary>
		private double CalculateTrayDiameterForNumberOfColumns_m()
		{
			int noColumnsNumber = _qPropTE["NumberOfUnits"].ToInt();
			double flowratePerColumn = 0.0;
			if(noColumnsNumber > 0)
			{
				flowratePerColumn = GetInletFlowrate_m3PerHr() / noColumnsNumber;
			}
			return CalculateTrayDiameter_m(flowratePerColumn);
		}

		/// <summary>
		/// Weight comes from the vessel formula at the column diameter, height and design pressure,
		/// converted from kg to tonnes. Area is the footprint of a circle 2 m wider than the
		/// column: a 3.60 m column gives 5.6 squared times pi over 4, about 24.6 m2. Ancillary
		/// equipment and totals are chained from here, so they run only after the column values
		/// exist.
		/// </summary>
		private QValueList CalculateColumnWeightAndArea(QValue ColumnWeight, QValue ColumnArea)
		{
			//Lng3.6, Lng3.7
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
			double colHeight_m = _qPropTE["ColumnHeight"].ToDouble(QUnitID.Length_Metres);

			if(colHeight_m > 0 & enabled)
			{
				double designPressure_barg = CalculateColumnDesignPressureBarg();
				double colDiameter_m = _qPropTE["ColumnDiameter"].ToDouble(QUnitID.Length_Metres);

				double colWeight_te = Vessel.CalculateVesselWeightKg(colDiameter_m, colHeight_m, designPressure_barg) / 1000.0;

				ColumnWeight.Parse(colWeight_te, QUnitID.Mass_Tonnes);

				double noBluffBodies = 2.0;
				double colArea_m2 = 0.0;
				if(colDiameter_m > 0)
				{
					colArea_m2 = Math.Pow(colDiameter_m + noBluffBodies, 2.0) * Math.PI / 4.0;
				}
			    ColumnArea.Parse(colArea_m2, QUnitID.Area_Square_metre);
			}
			else
			{
				ColumnWeight.ResetToNull();
				ColumnArea.ResetToNull();
			}
			
			//Return results after all dependent calculations performed
			QValueList resultsAndWarnings = new QValueList(new QValue[] { ColumnWeight, ColumnArea });
			resultsAndWarnings.Append(CalculateAncillaryEquipment());

			resultsAndWarnings.Append(CalculateEquipmentTotals());

			return resultsAndWarnings;
		} //CalculateColumnWeightAndArea

		/// <summary>
		/// Runs condenser, reflux drum, reflux pump and reboiler in that order. Each one stores its
		/// per-column values in the shared property set for the totals that follow.
		/// </summary>
		private QValueList CalculateAncillaryEquipment()
		{
			QValueList resultsAndWarnings = new QValueList();
			resultsAndWarnings.Append(
				CalculateCondenser(_qPropTE["CondenserWeight"], _qPropTE["CondenserArea"])
			);
			resultsAndWarnings.Append(
				CalculateRefluxDrum(_qPropTE["RefluxDrumDiameter"], _qPropTE["RefluxDrumLength"], _qPropTE["RefluxDrumWeight"], _qPropTE["RefluxDrumArea"])
			);
			resultsAndWarnings.Append(
				CalculateRefluxPump(_qPropTE["RefluxPumpPower"], _qPropTE["RefluxPumpPerColumn"], _qPropTE["RefluxPumpWeight"], _qPropTE["RefluxPumpArea"])
			);
			resultsAndWarnings.Append(
				CalculateReboiler(_qPropTE["ReboilerDuty"], _qPropTE["ReboilerWeight"], _qPropTE["ReboilerArea"])
			);
			
			return resultsAndWarnings;
		} //CalculateAncillaryEquipment

		/// <summary>
		/// Sized per column from the inlet flow in barrels per day. For 100 m3/h on one column,
		/// that is about 15096 bpd, giving a length of about 0.797, an area of about 2.797 times
		/// 14.2 (about 39.7 m2) and a weight of about 7.17 t. Results are written into the property
		/// values passed in, and the method returns null.
		/// </summary>
		private QValueList CalculateCondenser(QValue CondenserWeight, QValue CondenserArea)
		{
			//Lng3.8, Lng3.9, Lng3.10
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
			double flowratePerCondenserBpd = GetFlowratePerCondenserBpd();

			if(flowratePerCondenserBpd > 0 & enabled)
			{
				double Width = 6.1;
				double Length = 0.19529 + 0.004895 * Math.Sqrt(flowratePerCondenserBpd);
				double Area = 0.0;
				if(Length > 0 || Width > 0)
				{
					Area = (Length + 2) * (2 * Width + 2);
				}
				CondenserArea.Parse(Area, QUnitID.Area_Square_metre);

				double Weight = 0.9572 + 0.00041178 * flowratePerCondenserBpd;
				CondenserWeight.Parse(Weight, QUnitID.Mass_Tonnes);
			}
			else
			{
				CondenserWeight.ResetToNull();
				CondenserArea.ResetToNull();
			}
			
			return null;
		} //CalculateCondenser

		/// <summary>
		/// The diameter is set so that a drum three diameters long, filled to the liquid level,
		/// holds two minutes of the per-column reflux flow; the volume is scaled by 4 / (3 pi) and
		/// its cube root taken. For 30 m3/h, that is 1 m3, doubled at a 50 percent level, giving
		/// about 0.95 m across and 2.84 m long. Diameter and length are read back after parsing, so
		/// later steps use the stored values.
		/// </summary>
		private QValueList CalculateRefluxDrum(QValue RefluxDrumDiameter, QValue RefluxDrumLength, QValue RefluxDrumWeight, QValue RefluxDrumArea)
		{
			//Lng3.11, Lng3.12, Lng3.13
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
			int noColumnsNumber = _qPropTE["NumberOfUnits"].ToInt();

			if(noColumnsNumber > 0 & enabled)
			{
				double overheadsFlowratePerUnit = GetOverheadsFlowrateForReflux_m3PerHr();
				double serviceFlowrate = 0.0;
				if(noColumnsNumber > 0)
				{
					serviceFlowrate = overheadsFlowratePerUnit / noColumnsNumber;
				}
				double residenceTime_min = 2.0;
				double refluxDrumLiquidLevelPercent = GetRefluxDrumLiquidLevelPercent();
				double RefluxDrumDiameter_m = Math.Pow(((serviceFlowrate / 3600.0) * (residenceTime_min * 60.0) / (refluxDrumLiquidLevelPercent / 100.0) * 4.0 / (3.0 * Math.PI)), (1.0 / 3.0));
				RefluxDrumDiameter.Parse(RefluxDrumDiameter_m, QUnitID.Length_Metres);

				double ratioLToD = 3.0;
				RefluxDrumDiameter_m = RefluxDrumDiameter.ToDouble(QUnitID.Length_Metres);
				double RefluxDrumLength_m = RefluxDrumDiameter_m * ratioLToD;
				RefluxDrumLength.Parse(RefluxDrumLength_m, QUnitID.Length_Metres);

				RefluxDrumLength_m = RefluxDrumLength.ToDouble(QUnitID.Length_Metres);
				double designPressure_barg = CalculateColumnDesignPressureBarg();
				double RefluxDrumWeight_te = Vessel.CalculateVesselWeightKg(RefluxDrumDiameter_m, RefluxDrumLength_m, designPressure_barg) / 1000.0;
				RefluxDrumWeight.Parse(RefluxDrumWeight_te, QUnitID.Mass_Tonnes);

				double noBluffBodies = 2.0;
				double RefluxDrumArea_m2 = 0.0;
				if(RefluxDrumDiameter_m > 0)
				{
					RefluxDrumArea_m2 = Math.Pow(RefluxDrumDiameter_m + noBluffBodies, 2.0) * Math.PI / 4.0;
				}
				RefluxDrumArea.Parse(RefluxDrumArea_m2, QUnitID.Area_Square_metre);
			}
			else
			{
				RefluxDrumWeight.ResetToNull();
				RefluxDrumArea.ResetToNull();
			}
			
			return null;
		} //CalculateRefluxDrum

		/// <summary>
		/// Power per pump comes from the per-column pumped flow, gravity, column height and
		/// overheads liquid density, and is stored in MW. Weight and area are looked up in the
		/// reflux pump table against the power in kW, read back from the stored value.
		/// </summary>
		private QValueList CalculateRefluxPump(QValue RefluxPumpPower, QValue RefluxPumpsPerColumn, QValue RefluxPumpWeight, QValue RefluxPumpArea)
		{
			//Lng3.14, Lng3.15
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
			double overheadsFlowrate = GetOverheadsFlowrate_m3PerHr();

			if(overheadsFlowrate > 0 & enabled)
			{
				double overheadsFlowrateForReflux = GetOverheadsFlowrateForReflux_m3PerHr();
				
				// The pumped flow is the overheads flow plus the reflux flow, which is 1.5 times
				// overheads. That makes 2.5 times the overheads flow in total.
				// This is split evenly over the columns, as the totals multiply by their number.
				int noColumns = _qPropTE["NumberOfUnits"].ToInt();
				double refluxFlowrate = 0.0;
				if(noColumns > 0)
				{
					refluxFlowrate = (overheadsFlowrate + overheadsFlowrateForReflux) / noColumns;
				}
				double columnHeight_m = _qPropTE["ColumnHeight"].ToDouble(QUnitID.Length_Metres);
				double gasolineDensity_kgPerM3 = Overheads.LiquidDensity_kgm3;

				double flowrateHead_kJPerKg = refluxFlowrate * 9.81 * columnHeight_m * gasolineDensity_kgPerM3 / 2.52E6;  // kJ/kg
				int RefluxPumpsPerColumn_int = 1;

				// The count is fixed at one pump per column. It is read back so that the division
				// below and the totals use the stored value.
				RefluxPumpsPerColumn.Parse(RefluxPumpsPerColumn_int);
				RefluxPumpsPerColumn_int = RefluxPumpsPerColumn.ToInt();

				double RefluxPumpPower_kW = 0.0;
				if(RefluxPumpsPerColumn_int > 0)
				{
					RefluxPumpPower_kW = flowrateHead_kJPerKg / RefluxPumpsPerColumn_int;
				}
				double RefluxPumpPower_MW = RefluxPumpPower_kW / 1000.0;
				RefluxPumpPower.Parse(RefluxPumpPower_MW, QUnitID.Mechanical_power_Megawatts);

				RefluxPumpPower_kW = RefluxPumpPower.ToDouble(QUnitID.Mechanical_power_Megawatts) * 1000.0;
				double RefluxPumpWeight_te = base.TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem._ELLETT_PUMPS_REFLUX, RefluxPumpPower_kW, (int)DataItem._ELLETT_PUMPS_REFLUX_POWERKW, QUnitID.Mechanical_power_Kilowatts, (int)DataItem._ELLETT_PUMPS_REFLUX_WEIGHTTE, QUnitID.Mass_Tonnes);
				RefluxPumpWeight.Parse(RefluxPumpWeight_te, QUnitID.Mass_Tonnes);
				double RefluxPumpArea_m2 = base.TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem._ELLETT_PUMPS_REFLUX, RefluxPumpPower_kW, (int)DataItem._ELLETT_PUMPS_REFLUX_POWERKW, QUnitID.Mechanical_power_Kilowatts, (int)DataItem._ELLETT_PUMPS_REFLUX_AREAM2, QUnitID.Area_Square_metre);
				RefluxPumpArea.Parse(RefluxPumpArea_m2, QUnitID.Area_Square_metre);
			}
			else
			{
				RefluxPumpWeight.ResetToNull();
				RefluxPumpArea.ResetToNull();
			}
			
			return null;
		} //CalculateRefluxPump

		/// <summary>
		/// Area and weight scale with the per-column inlet flow in barrels per day, with deltaT =
		/// 83 - 50 = 33, giving factors of 1.5 times 1.0033 for length and 1.25 times 1.0066 for
		/// weight. Duty is 2.14 / 13.16 times the per-column bottoms molar flow, so it needs the
		/// gasoline stream computed at the start of the chain.
		/// </summary>
		public QValueList CalculateReboiler(QValue ReboilerDuty, QValue ReboilerWeight, QValue ReboilerArea)
		{
			//Lng3.16, Lng3.17, Lng3.18
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
			double flowratePerCondenserBpd = GetFlowratePerCondenserBpd();

			if(flowratePerCondenserBpd > 0 & enabled)
			{
				
				double KettleExcessPercent = 50.0;
				double deltaT = 83 - KettleExcessPercent;
				double Width = 4.9;
				double Length = 0.1775 + 0.00007335 * flowratePerCondenserBpd * (1.0 + (0.1 * deltaT / 100.0)) * 1.5;
				double Area = 0.0;
				if(Length > 0 || Width > 0)
				{
					Area = (Length + 2) * (2 * Width);
				}
				ReboilerArea.Parse(Area, QUnitID.Area_Square_metre);

				double Weight = 0.1875 + 0.0003261 * flowratePerCondenserBpd * ((1.0 + (0.2 * deltaT / 100.0)) * 1.25);
				ReboilerWeight.Parse(Weight, QUnitID.Mass_Tonnes);

				double bottomsFlowrate = Bottoms.Flowrate_kgmolhr;
				double serviceFlowrate = 0.0;
				int noColumns = _qPropTE["NumberOfUnits"].ToInt();
				if(noColumns > 0)
				{
					serviceFlowrate = bottomsFlowrate / noColumns;
				}
				double duty_MW = 2.14 * serviceFlowrate / 13.16;

				ReboilerDuty.Parse(duty_MW, QUnitID.Heat_duty_Millions_British_thermal_units_per_hour);
			}
			else
			{
				ReboilerDuty.ResetToNull();
				ReboilerWeight.ResetToNull();
				ReboilerArea.ResetToNull();
			}
			
			return null;
		} //CalculateReboiler

		/// <summary>
		/// Multiplies each per-column weight, area, power and duty by the column count, and
		/// multiplies pump figures by pumps per column as well. It then sums weight and area across
		/// the five equipment kinds. All totals reset to null when disabled or when there are no
		/// columns.
		/// </summary>
		private QValueList CalculateEquipmentTotals()
		{
			int noColumnsNumber = _qPropTE["NumberOfUnits"].ToInt();
			bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
			
			if(noColumnsNumber > 0 & enabled)
			{
				double columnWeightPerUnit_te = _qPropTE["ColumnWeight"].ToDouble(QUnitID.Mass_Tonnes);
				double columnAreaPerUnit_m2 = _qPropTE["ColumnArea"].ToDouble(QUnitID.Area_Square_metre);
				double ColumnWeight_te = noColumnsNumber * columnWeightPerUnit_te;
				double ColumnArea_m2 = noColumnsNumber * columnAreaPerUnit_m2;
				
				double condenserWeightPerUnit_te = _qPropTE["CondenserWeight"].ToDouble(QUnitID.Mass_Tonnes);
				double condenserAreaPerUnit_m2 = _qPropTE["CondenserArea"].ToDouble(QUnitID.Area_Square_metre);
				double CondenserWeight_te = noColumnsNumber * condenserWeightPerUnit_te;
				double CondenserArea_m2 = noColumnsNumber * condenserAreaPerUnit_m2;
				
				double refluxDrumWeightPerUnit_te = _qPropTE["RefluxDrumWeight"].ToDouble(QUnitID.Mass_Tonnes);
				double refluxDrumAreaPerUnit_m2 = _qPropTE["RefluxDrumArea"].ToDouble(QUnitID.Area_Square_metre);
				double RefluxDrumWeight_te = noColumnsNumber * refluxDrumWeightPerUnit_te;
				double RefluxDrumArea_m2 = noColumnsNumber * refluxDrumAreaPerUnit_m2;
				
				int refluxPumpsPerColumn = _qPropTE["RefluxPumpPerColumn"].ToInt();
				double refluxPumpWeightPerUnit_te = _qPropTE["RefluxPumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
				double refluxPumpAreaPerUnit_m2 = _qPropTE["RefluxPumpArea"].ToDouble(QUnitID.Area_Square_metre);
				double refluxPumpPowerPerPump_MW = _qPropTE["RefluxPumpPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
				double RefluxPumpWeight_te = (double)noColumnsNumber * refluxPumpsPerColumn * refluxPumpWeightPerUnit_te;
				double RefluxPumpArea_m2 = (double)noColumnsNumber * refluxPumpsPerColumn * refluxPumpAreaPerUnit_m2;
				double RefluxPumpPower_MW = (double)noColumnsNumber * refluxPumpsPerColumn * refluxPumpPowerPerPump_MW;
				
				double reboilerWeightPerUnit_te = _qPropTE["ReboilerWeight"].ToDouble(QUnitID.Mass_Tonnes);
				double reboilerAreaPerUnit_m2 = _qPropTE["ReboilerArea"].ToDouble(QUnitID.Area_Square_metre);
				double reboilerDutyPerUnit_MW = _qPropTE["ReboilerDuty"].ToDouble(QUnitID.Heat_duty_Millions_British_thermal_units_per_hour);
				double ReboilerWeight_te = noColumnsNumber * reboilerWeightPerUnit_te;
				double ReboilerArea_m2 = noColumnsNumber * reboilerAreaPerUnit_m2;
				double ReboilerDuty_MW = noColumnsNumber * reboilerDutyPerUnit_MW;
				
				double TotalWeight_te = ColumnWeight_te + CondenserWeight_te + RefluxDrumWeight_te + RefluxPumpWeight_te + ReboilerWeight_te;
				double TotalArea_m2 = ColumnArea_m2 + CondenserArea_m2 + RefluxDrumArea_m2 + RefluxPumpArea_m2 + ReboilerArea_m2;
				
				_qPropTE[PropertyName.TotalWeight].Parse(TotalWeight_te, QUnitID.Mass_Tonnes);
				_qPropTE[PropertyName.TotalArea].Parse(TotalArea_m2, QUnitID.Area_Square_metre);
				_qPropTE[PropertyName.TotalPower].Parse(RefluxPumpPower_MW, QUnitID.Mechanical_power_Megawatts);
				_qPropTE[PropertyName.TotalReboilerDuty].Parse(ReboilerDuty_MW, QUnitID.Heat_duty_Millions_British_thermal_units_per_hour);
			}
			else
			{
				_qPropTE[PropertyName.TotalWeight].ResetToNull();
				_qPropTE[PropertyName.TotalArea].ResetToNull();
				_qPropTE[PropertyName.TotalPower].ResetToNull();
				_qPropTE[PropertyName.TotalReboilerDuty].ResetToNull();
			}
			
			return null;
		} //CalculateEquipmentTotals

#endregion

#region Common and helper methods

		/// <summary>
		/// Design pressure is 10 percent over 5 bara (5.5 bara), converted to gauge; both the
		/// column and reflux drum weights use it.
		/// </summary>
		double CalculateColumnDesignPressureBarg()
		{
			return Pressure.ConvertBaraToBarg(5.0 * 1.1);
		}
		
		double GetInletFlowrate_m3PerHr()
		{
			return InletStream.FlowrateLiquid_m3hr;
		}
		
		double GetOverheadsFlowrate_m3PerHr()
		{
			return Overheads.FlowrateGasLiquidEquivalent_m3hr;
		}
		
		/// <summary>
		/// Converts the per-column inlet flow to barrels per day as m3/h times 6.2898 times 24, so
		/// 100 m3/h on one column is about 15096 bpd. Zero columns yields 0, which makes the
		/// condenser and reboiler reset to null.
		/// </summary>
		double GetFlowratePerCondenserBpd()
		{
			int noColumns = _qPropTE["NumberOfUnits"].ToInt();
			double inletFlowrate = GetInletFlowrate_m3PerHr();
			double flowratePerColumn = 0.0;
			if(noColumns > 0)
			{
				flowratePerColumn = inletFlowrate / noColumns;
			}
			return flowratePerColumn * 6.2898 * 24.0;
		}
		
		/// <summary>
		/// A reflux ratio of 0.5 gives 1.5 times the overheads flow; the reflux drum and reflux
		/// pump both size from this value.
		/// </summary>
		double GetOverheadsFlowrateForReflux_m3PerHr()
		{
			double refluxRatio = 0.5;
			double overheadsFlowrate = GetOverheadsFlowrate_m3PerHr();
			double overheadsFlowrateForReflux_m3PerHr = (1.0 + refluxRatio) * overheadsFlowrate;
			return overheadsFlowrateForReflux_m3PerHr;
		}
		
		/// <summary>
		/// Divides the flow by 270, multiplies by 400 over the constant, and takes the square root,
		/// so 270 m3/h gives about 3.40 m. Zero or negative flow gives 0.
		/// </summary>
		double CalculateTrayDiameter_m(double Flowrate_m3PerHr)
		{
			double trayDiameter_m = 0.0;
			if(Flowrate_m3PerHr > 0)
			{
				double flowRate_m3_MIN = Flowrate_m3PerHr / 270.0;
				trayDiameter_m = Math.Pow((4.0 * flowRate_m3_MIN * 100 / 34.55751918948771875), (0.5));
			}
			return trayDiameter_m;
		}

		double GetRefluxDrumLiquidLevelPercent()
		{
			return 50;
		}
		
		/// <summary>
		/// Read from the adapter, so it is available only after an adapter has been set.
		/// </summary>
		LngProcessingStreamLiquid InletStream
		{
			get
			{
				return _Adapter.InletStream;
			}
		}

		/// <summary>
		/// Both outlet streams are looked up by name on each access, so they follow whichever
		/// streams CreateConfiguration last added.
		/// </summary>
		LngProcessingStreamLiquid Bottoms
		{
			get
			{
				return (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_GASOLINE);
			}
		}

		LngProcessingStreamLiquid Overheads
		{
			get
			{
				return (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_LPG);
			}
		}
		
		/// <summary>
		/// Regional cost table chosen by the adapter's component type.
		/// </summary>
		DBReader CostRegional
		{
			get
			{
				return DataReader.Cost(_Adapter.SpecificComponentType);
			}
		}
		
#endregion
		
#region Internal methods

		/// <summary>
		/// Exposes the overheads stream as the LPG export and the bottoms stream as the gasoline
		/// export.
		/// </summary>
		internal LngProcessingStreamLiquid LpgExportStream
		{
			get
			{
				return Overheads;
			}
		}

		internal LngProcessingStreamLiquid GasolineExportStream
		{
			get
			{
				return Bottoms;
			}
		}

		/// <summary>
		/// Weighted average of the regional cost rates of the five equipment kinds, weighted by
		/// their total weights and divided by the stored total weight. With 10 t of column at 100
		/// per tonne, 10 t of condenser at 200 and nothing else, it gives 150. When the total
		/// weight is zero or less, the tower vessel rate is returned alone.
		/// </summary>
		internal double UnitRatePerTe
		{
			get
			{
				double baseRatePerTe = CostRegional.GetItem(DataItem._COST_REGIONAL_TOWER_VESSEL, QUnitID.Mass_Tonnes);
				double CondenserRatePerTe = CostRegional.GetItem(DataItem._COST_REGIONAL_HEAT_EXCHANGER, QUnitID.Mass_Tonnes);
				double RefluxDrumRatePerTe = CostRegional.GetItem(DataItem._COST_REGIONAL_HORIZONTAL_VESSEL, QUnitID.Mass_Tonnes);
				double RefluxPumpRatePerTe = CostRegional.GetItem(DataItem._COST_REGIONAL_PUMP, QUnitID.Mass_Tonnes);
				double ReboilerRatePerTe = CostRegional.GetItem(DataItem._COST_REGIONAL_REBOILER, QUnitID.Mass_Tonnes);

				double overallRatePerTe = baseRatePerTe;
				double totalWeight_te = _qPropTE.Items(LngProcessingStabiliser.PropertyName.TotalWeight).ToDouble(QUnitID.Mass_Tonnes);

				if(totalWeight_te > 0.0)
				{
					int numberOfUnits = _qPropTE["NumberOfUnits"].ToInt();
					double columnWeight_te = _qPropTE["ColumnWeight"].ToDouble(QUnitID.Mass_Tonnes);
					double weightColumn_te = numberOfUnits * columnWeight_te;
					
					double condenserWeight_te = _qPropTE["CondenserWeight"].ToDouble(QUnitID.Mass_Tonnes);
					double weightCondenser_te = numberOfUnits * condenserWeight_te;
					
					double refluxDrumWeight_te = _qPropTE["RefluxDrumWeight"].ToDouble(QUnitID.Mass_Tonnes);
					double weightRefluxDrum_te = numberOfUnits * refluxDrumWeight_te;
					
					int refluxPumpsPerColumn = _qPropTE["RefluxPumpPerColumn"].ToInt();
					double refluxPumpWeight_te = _qPropTE["RefluxPumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
					double weightRefluxPump_te = (double)numberOfUnits * refluxPumpsPerColumn * refluxPumpWeight_te;
					
					double reboilerWeight_te = _qPropTE["ReboilerWeight"].ToDouble(QUnitID.Mass_Tonnes);
					double weightReboiler_te = numberOfUnits * reboilerWeight_te;
					
					overallRatePerTe = (
						weightColumn_te * baseRatePerTe +
						weightCondenser_te * CondenserRatePerTe +
						weightRefluxDrum_te * RefluxDrumRatePerTe +
						weightRefluxPump_te * RefluxPumpRatePerTe +
						weightReboiler_te * ReboilerRatePerTe
						) / totalWeight_te;
				}

				return overallRatePerTe;
			}
		}

#endregion
		
#endregion

		#region Implementations
		#region implements IQTechnicalEngine

		/// <summary>
		/// Runs the full calculation chain through LoadDefaults.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			LoadDefaults();
		} //((IQTechnicalEngine)this).Calculate

		QProperties IQTechnicalEngine.Properties
		{
			get
			{
				return(_qPropTE);
			}
			set
			{
				_qPropTE = value;
			}
		} //((IQTechnicalEngine)this).Properties

		#endregion

		#region Implements IRecalculable

		/// <summary>
		/// Returns null without recalculating anything.
		/// </summary>
		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			return null;
		} // IRecalculable.Recalculate
		#endregion
		#endregion

		#region [Implements ILngProcess]

		/// <summary>
		/// The enabled flag read by every sizing step.
		/// </summary>
		QValue ILngProcess.Enabled
		{
			get { return _qPropTE["Enabled"]; }
		}

		/// <summary>
		/// Event handler, to be registered with the sub project CalculatedEventHandler. It will be executed each time a sub project has been calculated
		/// </summary>
		/// <param name="subComponents">The components that have been re-calculated</param>
		public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
		{
		}

		#endregion
		#region Implements IContainerComponent
		#region Implements IHasSubComponents

		/// <summary>
		/// Creates the sub component of the specific type
		/// </summary>
		/// <param name="subComponentType">A number representing the type of sub component to create</param>
		/// <param name="name">The initial Name given to the new component</param>
		/// <returns>The new subcomponent</returns>
		public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
		{
			// Both subtypes create a plain liquid stream, and any other code throws
			// ApplicationException. The subtype code is stored on the new component.
			QFieldDevSubComponent newSubComponent = null;

			switch((LngProcessingStabiliserSubComponent)subComponentType)
			{
				case LngProcessingStabiliserSubComponent.StreamLngLpg:
					newSubComponent = new LngProcessingStreamLiquid(name);
					break;
				case LngProcessingStabiliserSubComponent.StreamLngGasoline:
					newSubComponent = new LngProcessingStreamLiquid(name);
					break;
				default:
					throw new ApplicationException("Invalid LNG processing stabiliser sub component");
			}

			if (newSubComponent != null)
			{
				newSubComponent.SubComponentSubType = subComponentType;
			}

			return newSubComponent;
		}

		/// <summary>
		/// Removes sub component proxies that do not have a corresponding sub component.
		/// </summary>
		public void RemoveInvalidSubComponentProxies()
		{
		}
		#endregion

		/// <summary>
		/// Creates the configuration of this compound, which means that all sub component stream objects shall be made and putted in place.
		/// </summary>
		public void CreateConfiguration()
		{
			// Clearing first lets a repeated call start from an empty subproject before the two
			// streams are added.
			subProject.Clear();

			LngProcessingStabiliser stabiliser = this;
			
			QFieldDevSubComponent component;

			component = stabiliser.CreateSubComponent(((int)LngProcessingStabiliserSubComponent.StreamLngLpg), LngProcessingStabiliser._STREAM_LNG_LPG);
			subProject.AddComponent(component);

			component = stabiliser.CreateSubComponent(((int)LngProcessingStabiliserSubComponent.StreamLngGasoline), LngProcessingStabiliser._STREAM_LNG_GASOLINE);
			subProject.AddComponent(component);
		}

		#endregion

		#region Implements ILngStreamContainer

		/// <summary>
		/// Gets the sub stream with the given name
		/// </summary>
		LngProcessingStreamLiquid ILngStreamContainer.GetStream(string StreamId)
		{
			// Returns null when no component has that name or when it is not a liquid stream.
			return subProject.FindComponentByName(StreamId) as LngProcessingStreamLiquid;
		}

		/// <summary>
		/// Gets all sub streams, or null when there are none
		/// </summary>
		LngProcessingStreamLiquid[] ILngStreamContainer.GetStreamList()
		{
			// Collects the liquid-stream children in an untyped list before converting them to a
			// typed array.
			ArrayList streams = new ArrayList();

			foreach(QFieldDevComponent childComponent in subProject.Components)
			{
				if(childComponent is LngProcessingStreamLiquid)
				{
					streams.Add(childComponent);
				}
			}

			LngProcessingStreamLiquid[] result = null;
			if(streams.Count > 0)
			{
				result = (LngProcessingStreamLiquid[])streams.ToArray(typeof(LngProcessingStreamLiquid));
			}

			return result;
		}

		/// <summary>
		/// Tells whether a sub stream with the given name exists
		/// </summary>
		bool ILngStreamContainer.StreamExists(string StreamId)
		{
			// True for any component with that name, whether or not it is a liquid stream.
			return subProject.FindComponentByName(StreamId) != null;
		}

		#endregion
	}
}
