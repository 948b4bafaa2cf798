/*
 * Computes the quantities that the pipeline's cost sheet lines need: item counts, lengths, masses
 * and vessel days for each riser end's termination hardware, installation vessel durations and
 * design man-hours. Each riser-end calculator reads technical properties from _qPropTE, and some
 * also read the riser properties held for that end. It passes these values, with the end's
 * termination type, to TerminationQuantityCalculator, and often converts the metric result into
 * args.RequiredUnit. The export-end and receiving-end methods mirror each other and differ mainly
 * in the property keys and cost sheet line ids they use. A few read back from the cost sheet:
 * buoyancy cans and receiving-end anodes take the riser length from its sheet line, and emergency
 * shutdown valve counts give way to a locked quantity.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using Material = RalnoTo.Questor.Domain.Component.PipeSize.Material;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Implements the ComponentPipeline interface
	/// </summary>
	public partial class Pipeline : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IComponentPipeline, IScheduleComponent, Domain.Component.Licensing.ILicensedComponent,
		IVersionCompatibilityMissingQValue, IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommDefaultCostEngine, IRecalculable, IContainerComponent,
		Domain.Component.Metrics.IComponentMetricsSectionProvider, ISubComponentCostSheetHost
	{
		/// <summary>
		/// Returns the export end's distributed buoyancy module count, made whole by ToInt. As a
		/// side effect it renames the calling cost sheet line (args.CostValueName) after the module
		/// outside diameter, so the label follows the current diameter each time the quantity is
		/// calculated.
		/// </summary>
		private double CalculateCostQuantityExportEndDistributedBuoyancyModules(CostCalculationArgs args)
		{
			UpdateSlwrDistributedBuoyancyModuleCostSheetDescription(args.CostValueName, _qPropTE["ExportEndSlwrBuoyancyModuleOutsideDiameter"]);
			return _qPropTE["ExportEndSlwrNumberOfBuoyancyModules"].ToInt();
		}

		/// <summary>
		/// Converts the module outside diameter to metres, turns it into a display name through
		/// TerminationQuantityCalculator and writes that name onto the given cost sheet line; both
		/// buoyancy module calculators share this step.
		/// </summary>
		private void UpdateSlwrDistributedBuoyancyModuleCostSheetDescription(string costSheetLineItemId, QValue outsideDiameter)
		{
			string displayName = TerminationQuantityCalculator.GetBuoyancyModuleDisplayName(outsideDiameter.ToDouble(QUnitID.Length_Metres));
			_costValueHandler.SetDisplayName(costSheetLineItemId, displayName);
		}

		/// <summary>
		/// Clamp length in metres depends on both the export end's specific termination type and
		/// the computed export-end riser length, and is returned without conversion to
		/// args.RequiredUnit.
		/// </summary>
		private double CalculateCostQuantityExportEndClamps(CostCalculationArgs args)
		{
			int terminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
			double exportEndRiserLengthM = CalculateExportEndRiserLengthM();

			return TerminationQuantityCalculator.CalculateRiserClampLengthM((TerminationTypeSpecific)terminationTypeSpecific, exportEndRiserLengthM);
		}

		/// <summary>
		/// Strake length comes from the specific termination type and the riser water depth in
		/// metres, and is returned in metres without conversion.
		/// </summary>
		private double CalculateCostQuantityExportEndStrakes(CostCalculationArgs args)
		{
			int terminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
			double riserWaterDepthM = _qPropTE["ExEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres);

			return TerminationQuantityCalculator.CalculateRiserStrakeLengthM((TerminationTypeSpecific)terminationTypeSpecific, riserWaterDepthM);
		}

		/// <summary>
		/// Static because the buoyancy length reads no pipeline property; the receiving-end
		/// calculator returns the same call's value.
		/// </summary>
		private static double CalculateCostQuantityExportEndBuoyancy(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserBuoyancyLengthM();
		}

		/// <summary>
		/// Flex joint, upper assembly, lower assembly and riser system counts are each decided by
		/// the specific termination type alone, with the stored integer cast straight to
		/// TerminationTypeSpecific.
		/// </summary>
		private double CalculateCostQuantityExportEndFlexJoint(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserFlexJointNumber((TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt());
		}

		private double CalculateCostQuantityExportEndUpperAssembly(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserUpperAssemblyNumber((TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt());
		}

		/// <summary>
		/// Buoyancy can weight is worked out in tonnes, then converted into the mass unit the sheet
		/// line asks for.
		/// </summary>
		private double CalculateCostQuantityExportEndBuoyancyCans(CostCalculationArgs args)
		{
			// The riser length is read from the ExpEndRiser cost sheet line in metres rather than
			// recomputed, so the can weight follows whatever quantity that line currently holds.
			double exportRiserLengthM = _costValueHandler.GetQuantityFromCostSheet("ExpEndRiser", QUnitID.Length_Metres);
			double exportRiserLengthSeaWater_m = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres,
																		  QUnitID.Length_Metres, exportRiserLengthM);
			// Pipe material comes from the single Material property shared by both ends, while
			// diameter, wall thickness and cladding come from the export-end riser properties, all
			// read in millimetres.
			Material riserMaterial = (Material)_qPropTE["Material"].ToInt();
			double riserOutsideDiameter_m = _exportEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Millimetres);
			double riserWallThickness_mm = _exportEndRiserProperties["WallThickness"].ToDouble(QUnitID.Length_Millimetres);
			double exportRiserCladdingThickness_mm = _exportEndRiserProperties["CladdingThickness"].ToDouble(QUnitID.Length_Millimetres);
			double cost_Te = TerminationQuantityCalculator.CalculateRiserBuoyancyCanWeightTe(
				(TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt(), riserMaterial, riserOutsideDiameter_m, riserWallThickness_mm,
				exportRiserCladdingThickness_mm, exportRiserLengthSeaWater_m);

			return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, cost_Te);
		}

		private double CalculateCostQuantityExportEndLowerAssembly(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserLowerAssemblyNumber((TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt());
		}

		/// <summary>
		/// Foundation weight is looked up in tonnes by specific termination type and then converted
		/// into args.RequiredUnit.
		/// </summary>
		private double CalculateCostQuantityExportEndFoundation(CostCalculationArgs args)
		{
			double cost_Te =
				TerminationQuantityCalculator.CalculateRiserFoundationWeightTe((TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt());
			return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, cost_Te);
		}

		/// <summary>
		/// Gives one set of spools, flanges and fittings when the export end terminates at a buoyed
		/// system, bundled or not; any other general termination type yields zero.
		/// </summary>
		private double CalculateCostQuantityExportEndSpoolsFlangesAndFittings(CostCalculationArgs args)
		{
			TerminationTypeGeneral terminationTypeGeneral = (TerminationTypeGeneral)_qPropTE["ExportEndTerminationTypeGeneral"].ToInt();
			switch (terminationTypeGeneral)
			{
				case TerminationTypeGeneral.ToBuoyedSystem:
				case TerminationTypeGeneral.ToBuoyedSystemBundle:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The general termination type is passed along with the specific one, so a bundle
		/// termination can change the stiffener length; the result in metres is converted into the
		/// line's unit.
		/// </summary>
		private double CalculateCostQuantityExportEndBendStiffener(CostCalculationArgs args)
		{
			int specificType = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
			TerminationTypeGeneral isBundle = (TerminationTypeGeneral)_qPropTE["ExportEndTerminationTypeGeneral"].ToInt();
			double length_m = TerminationQuantityCalculator.CalculateCostQuantityBendStiffenerLengthM((TerminationTypeSpecific)specificType, isBundle);

			return CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, args.RequiredUnit, length_m);
		}

		/// <summary>
		/// Bend restrictor length takes no input, so both ends get the same length before unit
		/// conversion.
		/// </summary>
		private double CalculateCostQuantityExportEndBendRestrictor(CostCalculationArgs args)
		{
			double length_m = TerminationQuantityCalculator.CalculateCostQuantityBendRestrictorLengthM();

			return CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, args.RequiredUnit, length_m);
		}

		/// <summary>
		/// The valve count derives from the specific termination type and whether the export-end
		/// riser has an ESD valve.
		/// </summary>
		private double CalculateCostQuantityExportEndSubseaEmergencyShutdownValveSystem(CostCalculationArgs args)
		{
			int terminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
			bool hasESDVs = _qPropTE["ExportEndRiserESDValve"].ToBoolean();
			int result = TerminationQuantityCalculator.CalculateTerminationSubseaEmergencyShutdownValveSystemQuantity(
				(TerminationTypeSpecific)terminationTypeSpecific, hasESDVs);

			// this is specifically needed because of the variable ESDV quantity - if the user has changed the ESDV values,
			// the option to lock quantity must be set
			QCostValue costValue = _qcvalRoot.ReturnQCostValue("ExportEndTerminationSESDVS");
			// A locked quantity on the ExportEndTerminationSESDVS line replaces the calculated
			// count, and the int cast truncates it, so a locked 2.7 gives 2; with no lock, or no
			// such line, the calculated count stands.
			if (costValue != null && costValue.LockQuantity)
				result = (int)costValue.Quantity;

			return result;
		}

		private double CalculateCostQuantityExportEndRiserSystems(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserSystemNumber((TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt());
		}

		/// <summary>
		/// The tie-in count depends on the general termination type, not the specific one.
		/// </summary>
		private double CalculateCostQuantityExportEndPipelineTieIn(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculatePipelineTieInNumber((TerminationTypeGeneral)_qPropTE["ExportEndTerminationTypeGeneral"].ToInt());
		}

		/// <summary>
		/// Gives the flexible pipe length for a single-leg hybrid riser from the receiving end's
		/// specific termination type, with 1 passed as the second argument.
		/// </summary>
		private double CalculateCostQuantityReceivingEndSingleLegHybridFlexiblePipe(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserSingleLegHybridRiserFlexiblePipeLengthM(
				(TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt(), 1);
		}

		/// <summary>
		/// Line pipe, coating and insulation packing all use the computed receiving-end riser
		/// length, converted from metres into args.RequiredUnit by
		/// CalculateRiserLengthInRequiredUnit.
		/// </summary>
		private double CalculateCostQuantityReceivingEndLinePipe(CostCalculationArgs args)
		{
			return CalculateRiserLengthInRequiredUnit(CalculateReceivingEndRiserLengthM(), args.RequiredUnit);
		}

		private double CalculateCostQuantityReceivingEndCoating(CostCalculationArgs args)
		{
			return CalculateRiserLengthInRequiredUnit(CalculateReceivingEndRiserLengthM(), args.RequiredUnit);
		}

		/// <summary>
		/// The insulation length is zero when the receiving-end insulation specific type equals
		/// 410, and the full riser length otherwise; both pass through the same conversion, so a
		/// zero stays zero in any length unit.
		/// </summary>
		private double CalculateCostQuantityReceivingEndInsulation(CostCalculationArgs args)
		{
			double riserLength_m = 0;

			if (_qPropTE["ReceivingEndInsulationSpecificType"].ToInt() != 410)
				riserLength_m = CalculateReceivingEndRiserLengthM();

			return CalculateRiserLengthInRequiredUnit(riserLength_m, args.RequiredUnit);
		}

		private double CalculateCostQuantityReceivingEndInsulationPacking(CostCalculationArgs args)
		{
			return CalculateRiserLengthInRequiredUnit(CalculateReceivingEndRiserLengthM(), args.RequiredUnit);
		}

		/// <summary>
		/// Anode mass is found in kilograms from the cathodic protection flag, the riser length and
		/// the riser diameter, then converted into the line's mass unit.
		/// </summary>
		private double CalculateCostQuantityReceivingEndAnodes(CostCalculationArgs args)
		{
			double riserLength_m = CalculateReceivingEndRiserLengthM();
			QCostValue costValue = _qcvalRoot.ReturnQCostValue("RecEndRiser");
			// When the RecEndRiser line's quantity is locked, its sheet value in metres replaces
			// the computed length; for example, a computed 1200 m with a locked 1500 m gives
			// anodes sized for 1500 m.
			if (costValue != null && costValue.LockQuantity)
				riserLength_m = _costValueHandler.GetQuantityFromCostSheet("RecEndRiser", QUnitID.Length_Metres);

			bool applyCathodicProtection = _qPropTE["CathodicProtection"].ToBoolean();
			double riserOuterDiameter_m = _receivingEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Millimetres);
			double weight_kg = TerminationQuantityCalculator.CalculateRiserAnodeWeightKg(applyCathodicProtection, riserLength_m, riserOuterDiameter_m);

			return CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Kilograms, args.RequiredUnit, weight_kg);
		}

		/// <summary>
		/// Mirrors the export-end module calculator, using the receiving-end diameter and count
		/// properties and renaming its own sheet line.
		/// </summary>
		private double CalculateCostQuantityReceivingEndDistributedBuoyancyModules(CostCalculationArgs args)
		{
			UpdateSlwrDistributedBuoyancyModuleCostSheetDescription(args.CostValueName, _qPropTE["ReceivingEndSlwrBuoyancyModuleOutsideDiameter"]);
			return _qPropTE["ReceivingEndSlwrNumberOfBuoyancyModules"].ToInt();
		}

		/// <summary>
		/// Maps a general insulation type to a density in kg/m³ from a table built on each call.
		/// None maps to 0.0, and a type absent from the table throws ArgumentException rather than
		/// returning a default.
		/// </summary>
		private static double GetInsulationDensity_kg_m3(InsulationGeneralType insulationType)
		{
			var insulationDensityByType = new System.Collections.Generic.Dictionary<InsulationGeneralType, double> {
				{ InsulationGeneralType.None, 0.0 },
				{ InsulationGeneralType.WetPuFoam, 700.0 },
				{ InsulationGeneralType.PipPuFoam, 500.0 },
				{ InsulationGeneralType.PipAerogel, 200.0 },
				{ InsulationGeneralType.PipItpIzoflex, 40.0 }
			};

			if (insulationDensityByType.TryGetValue(insulationType, out double density))
			{
				return density;
			}

			throw new ArgumentException("Invalid insulation type specified.");
		}

		/// <summary>
		/// Mirrors the export-end clamps, using the receiving end's specific termination type and
		/// computed riser length.
		/// </summary>
		private double CalculateCostQuantityReceivingEndClamps(CostCalculationArgs args)
		{
			int terminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
			double receivingEndRiserLengthM = CalculateReceivingEndRiserLengthM();

			return TerminationQuantityCalculator.CalculateRiserClampLengthM((TerminationTypeSpecific)terminationTypeSpecific, receivingEndRiserLengthM);
		}

		private double CalculateCostQuantityReceivingEndStrakes(CostCalculationArgs args)
		{
			int terminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
			double riserWaterDepthM = _qPropTE["ExEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres);

			return TerminationQuantityCalculator.CalculateRiserStrakeLengthM((TerminationTypeSpecific)terminationTypeSpecific, riserWaterDepthM);
		}

		private static double CalculateCostQuantityReceivingEndBuoyancy(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserBuoyancyLengthM();
		}

		private double CalculateCostQuantityReceivingEndFlexJoint(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserFlexJointNumber((TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt());
		}

		private double CalculateCostQuantityReceivingEndUpperAssembly(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserUpperAssemblyNumber((TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt());
		}

		/// <summary>
		/// Mirrors the export-end can weight, reading the riser length from the RecEndRiser sheet
		/// line and the dimensions from the receiving-end riser properties, then converting tonnes
		/// into args.RequiredUnit.
		/// </summary>
		private double CalculateCostQuantityReceivingEndBuoyancyCans(CostCalculationArgs args)
		{
			double receivingRiserLengthM = _costValueHandler.GetQuantityFromCostSheet("RecEndRiser", QUnitID.Length_Metres);
			double receivingRiserLengthSeaWater_m = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres,
																			 QUnitID.Length_Metres, receivingRiserLengthM);
			Material riserMaterial = (Material)_qPropTE["Material"].ToInt();
			double riserOutsideDiameter_m = _receivingEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Millimetres);
			double riserWallThickness_mm = _receivingEndRiserProperties["WallThickness"].ToDouble(QUnitID.Length_Millimetres);
			double receivingRiserCladdingThickness_mm = _receivingEndRiserProperties["CladdingThickness"].ToDouble(QUnitID.Length_Millimetres);
			double cost_Te = TerminationQuantityCalculator.CalculateRiserBuoyancyCanWeightTe(
				(TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt(), riserMaterial, riserOutsideDiameter_m, riserWallThickness_mm,
				receivingRiserCladdingThickness_mm, receivingRiserLengthSeaWater_m);

			return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, cost_Te);
		}

		private double CalculateCostQuantityReceivingEndLowerAssembly(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserLowerAssemblyNumber(
				(TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt());
		}

		private double CalculateCostQuantityReceivingEndFoundation(CostCalculationArgs args)
		{
			double cost_Te =
				TerminationQuantityCalculator.CalculateRiserFoundationWeightTe((TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt());
			return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, cost_Te);
		}

		/// <summary>
		/// As at the export end, this returns 1 for buoyed-system terminations, bundled or not, and
		/// 0 for anything else.
		/// </summary>
		private double CalculateCostQuantityReceivingEndSpoolsFlangesAndFittings(CostCalculationArgs args)
		{
			TerminationTypeGeneral terminationTypeGeneral = (TerminationTypeGeneral)_qPropTE["ReceivingEndTerminationTypeGeneral"].ToInt();
			switch (terminationTypeGeneral)
			{
				case TerminationTypeGeneral.ToBuoyedSystem:
				case TerminationTypeGeneral.ToBuoyedSystemBundle:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// As at the export end, a locked quantity on ReceivingEndTerminationSESDVS replaces the
		/// computed count, truncated to an int.
		/// </summary>
		private double CalculateCostQuantityReceivingEndSubseaEmergencyShutdownValveSystem(CostCalculationArgs args)
		{
			int terminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
			bool hasESDV = _qPropTE["ReceivingEndRiserESDValve"].ToBoolean();
			int result = TerminationQuantityCalculator.CalculateTerminationSubseaEmergencyShutdownValveSystemQuantity(
				(TerminationTypeSpecific)terminationTypeSpecific, hasESDV);

			// need to update this in case of changes - if ESDVs are changed - have to use lock to quantity cost to do so
			QCostValue costValue = _qcvalRoot.ReturnQCostValue("ReceivingEndTerminationSESDVS");
			if (costValue != null && costValue.LockQuantity)
				result = (int)costValue.Quantity;

			return result;
		}

		private double CalculateCostQuantityReceivingEndBendStiffener(CostCalculationArgs args)
		{
			int specificType = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
			TerminationTypeGeneral isBundle = (TerminationTypeGeneral)_qPropTE["ReceivingEndTerminationTypeGeneral"].ToInt();
			double length_m = TerminationQuantityCalculator.CalculateCostQuantityBendStiffenerLengthM((TerminationTypeSpecific)specificType, isBundle);

			return CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, args.RequiredUnit, length_m);
		}

		private double CalculateCostQuantityReceivingEndBendRestrictor(CostCalculationArgs args)
		{
			double length_m = TerminationQuantityCalculator.CalculateCostQuantityBendRestrictorLengthM();

			return CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, args.RequiredUnit, length_m);
		}

		/// <summary>
		/// The receiving-end riser system count comes from the specific termination type alone.
		/// </summary>
		private double CalculateCostQuantityReceivingEndRiserSystems(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculateRiserSystemNumber(
				(TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt());
		}

		private double CalculateCostQuantityReceivingEndPipelineTieIn(CostCalculationArgs args)
		{
			return TerminationQuantityCalculator.CalculatePipelineTieInNumber((TerminationTypeGeneral)_qPropTE["ReceivingEndTerminationTypeGeneral"].ToInt());
		}

		/// <summary>
		/// Shared helper that converts a length in metres into the requested length unit; the
		/// receiving-end line pipe, coating, insulation and packing calculators all go through it.
		/// </summary>
		private static double CalculateRiserLengthInRequiredUnit(double riserLength_m, QUnitID requiredUnit)
		{
			return CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, requiredUnit, riserLength_m);
		}

		/// <summary>
		/// Each vessel duration calculator asks the installation sub-component for one vessel's
		/// total days and rounds up with zero decimal places, so the sheet line is charged in whole
		/// days, such as 13 for 12.2.
		/// </summary>
		private double CalculateCostQuantityReelLayDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.ReelLay), 0);
		}

		private double CalculateCostQuantitySLayWithoutDpDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.SLayWithoutDP), 0);
		}

		private double CalculateCostQuantitySLayWithDpDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.SLayWithDP), 0);
		}

		private double CalculateCostQuantityJLayDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.JLay), 0);
		}

		private double CalculateCostQuantitySolitaireDuration(CostCalculationArgs args)
		{
			// The Solitaire line takes its days from the GlobalHighSpec vessel.
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.GlobalHighSpec), 0);
		}

		private double CalculateCostQuantityDsvDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.DSV), 0);
		}

		private double CalculateCostQuantityCsvDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.CSV), 0);
		}

		/// <summary>
		/// Unlike the other durations this value is not rounded: it is the DSV's
		/// TestingCommissioning days plus 12, so 5.5 days gives 17.5. If no DSV is returned, or it
		/// does not implement IQTechnicalEngine, the as cast yields null and the quantity is 0.
		/// </summary>
		private double CalculateCostQuantityTestCommEquip(CostCalculationArgs args)
		{
			//get dsv vessel data
			IQTechnicalEngine dsvTe = InstallationSubComponent.GetVessel(PipelineOffshoreInstallationSubComponent.DSV) as IQTechnicalEngine;

			if (dsvTe != null)
			{
				// 12 days are added for testing and commissioning on top of the vessel's own testing and commissioning duration
				return (dsvTe.Properties["TestingCommissioning"].ToDouble(QUnitID.Time_Days)) + 12;
			}
			else return 0;
		}

		private double CalculateCostQuantityDredgeVesselDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.Dredge), 0);
		}

		private double CalculateCostQuantityRockInstallVesselDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.RockInstall), 0);
		}

		private double CalculateCostQuantityTrenchDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.Trench), 0);
		}

		private double CalculateCostQuantitySurveyDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.Survey), 0);
		}

		private double CalculateCostQuantitySupplyVesselDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.Supply), 0);
		}

		private double CalculateCostQuantityBargeDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.Barge), 0);
		}

		private double CalculateCostQuantityMediumAhtsDuration(CostCalculationArgs args)
		{
			return Core.Maths.RoundUp(InstallationSubComponent.GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent.MediumAhts), 0);
		}

		/// <summary>
		/// Design man-hours are the pipeline's own design hours plus the PLET design hours, rounded
		/// up with RoundUp at -2; the first part has already been rounded to a whole number inside
		/// its own calculation.
		/// </summary>
		private double CalculateCostQuantityDesign(CostCalculationArgs args)
		{
			double technicalResult = CalculateDesignDurationWithoutPletsMhs();
			double pletsResult = CalculatePletsDesignDurationMhrs();
			return Core.Maths.RoundUp(technicalResult + pletsResult, -2);
		}

		/// <summary>
		/// Sums regional base hours, a per-metre rate times the pipeline length, a per-crossing
		/// rate times the crossing count, both termination ends' hours and the ESDV hours. For
		/// example, base 400, plus 0.05 h/m over 20000 m = 1000, plus 3 crossings at 40 = 120, plus
		/// ends of 150 and 150 and ESDV 30, gives 1850.
		/// </summary>
		private double CalculateDesignDurationWithoutPletsMhs()
		{
			double baseDesignDuration = RegionalTechnicalGetItem(DataItem.PipelineDurBaseDesignMHs, QUnitID.Man_time_Man_hours);
			// The pipeline length is read in metres, matching the per-metre rate read in man-hours
			// per metre.
			double lengthM = _qPropTE["Length"].ToDouble(QUnitID.Length_Metres);
			double lengthComplexityDesignDuration = RegionalTechnicalGetItem(DataItem.PipelineDesignMhsLinePipe, QUnitID.Man_time_per_length_Man_hours_per_metre) * lengthM;
			double numberOfPipelineCrossings = _qPropTE["NumberOfPipelineCrossings"].ToDouble();
			double pipelineCrossingsDesignDuration = RegionalTechnicalGetItem(DataItem.PipelineDesignMhsCrossings, QUnitID.Man_time_Man_hours) * numberOfPipelineCrossings;

			double exportEndTerminationDesignDuration = CalculateExportEndTerminationDesignDurationMhrs();
			double receivingEndTerminationDesignDuration = CalculateReceivingEndTerminationDesignDurationMhrs();
			double esdvDesignDurationMhrs = CalculateEsdvDesignDurationMhrs();

			// rounding to nearest whole number
			double designDuration_MHs = Core.Maths.Round(baseDesignDuration
														   + lengthComplexityDesignDuration + pipelineCrossingsDesignDuration
														   + exportEndTerminationDesignDuration + receivingEndTerminationDesignDuration
														   + esdvDesignDurationMhrs, 0);
			return designDuration_MHs;
		}
	}
}
